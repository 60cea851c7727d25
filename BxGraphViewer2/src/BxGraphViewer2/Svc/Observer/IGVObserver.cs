namespace BxGraphViewer2.Svc.Observer {
	/// <summary>
	/// イベント処理の委譲先
	/// </summary>
	/// <param name="gvEvent">イベント情報</param>
	public delegate void DOnEvent( CGVEvent gvEvent );

	/// <summary>
	/// Mainから発行されるイベントを受け取れるインターフェイス
	/// </summary>
	public interface IGVObserver {
		/// <summary>
		/// イベント処理
		/// </summary>
		/// <param name="gvEvent">イベント情報</param>
		void OnEvent( CGVEvent gvEvent );
	}
}
