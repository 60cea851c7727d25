namespace BxGraphViewer2.Svc {
	/// <summary>
	/// グラフペインのタブの種類
	/// </summary>
	public enum EGraphPaneTabType {
		/// <summary>
		/// One tab per graph kind: profile over time or capacity, IV resistance, and life cycle.
		/// </summary>
		ProfileTab,
		IvTab,
		LifeTab,
	}
}
