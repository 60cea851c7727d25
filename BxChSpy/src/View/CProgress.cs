namespace BxChSpy.View
{
	/// <summary>
	/// 進捗状態。FProgress が Init と DoWork に渡し、DoWork が Completed を立てるまで呼び続ける
	/// </summary>
	public class CProgress
	{
		public int Value;
		public string Msg = "";
		public bool Completed;
	}
}
