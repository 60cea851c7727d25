namespace BxGraphViewer2.Svc.Observer {
	/// <summary>
	/// 本アプリケーションのイベント通知仕様に則ったイベント管理を行ったり、
	/// イベント通知を行えるように実装するべきインターフェイス
	/// </summary>
	public interface IGVSubject {
		/// <summary>
		/// 監視者に通知を行う
		/// </summary>
		/// <param name="gvEvent">通知情報</param>
		void NotifyObservers( CGVEvent gvEvent );

		/// <summary>
		/// 監視者を追加
		/// </summary>
		/// <param name="gvObs">監視者</param>
		void AddObserver( IGVObserver gvObs );
	}
}
