namespace PfxControl
{
	/// <summary>
	///	Main から　受け取った情報
	/// </summary>
	public class StartInfo
	{
		/// <summary>
		/// start
		/// </summary>
		public bool		Go;
		/// <summary>
		/// 開始ファイル
		/// </summary>
		public string	StartFileName;
		/// <summary>
		/// Chamber name
		/// </summary>
		public string	ChamberName;
		/// <summary>
		/// 高優先タスク走行
		/// </summary>
		public bool		HiPriority;
	
		public StartInfo()
		{
		}
	}
}
