namespace BxGraphViewer2.DrawingEngine.Item
{
	/// <summary>
	/// 前回ズーム情報保持クラス。
	/// </summary>
	public class CZoomBack
	{
		/// <summary>
		/// Holds one earlier X range and the Y1 axis positions so a zoom can be undone; the fields
		/// are public and can be changed after construction.
		/// </summary>
		public double Min;
		public double Max;

		public float PosA;
		public float PosB;

		/// <summary>
		/// CZoomBackのインスタンスを1件生成する.
		/// </summary>
		/// <param name="min">X軸の最小値</param>
		/// <param name="max">X軸の最大値</param>
		/// <param name="posA">Y1軸の左位置</param>
		/// <param name="posB">Y1軸の右位置</param>
		public CZoomBack(double min, double max, float posA, float posB)
		{
			this.Min = min;
			this.Max = max;

			this.PosA = posA;
			this.PosB = posB;
		}
	}
}
