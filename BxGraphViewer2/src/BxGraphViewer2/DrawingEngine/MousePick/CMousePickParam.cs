using System;
using System.Collections.Generic;
using System.Drawing;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.MousePick
{
	/// <summary>
	/// One legend series. PlotList and PlotListHs are lists of line segments, each mapping a pixel
	/// point to its record. Both start empty, never null.
	/// </summary>
	public class CMousePickParam
	{
		/// <summary>
		/// Y軸
		/// </summary>
		public IAxisY Y;
		/// <summary>
		/// 情報パネルに表示する文字
		/// </summary>
		public String Info   = "";
		/// <summary>
		/// 情報パネルに表示する文字
		/// </summary>
		public String Info2  = "";
		/// <summary>
		/// 凡例
		/// </summary>
		public String AxisName  = "";
		/// <summary>
		/// 全ての点を記録
		/// </summary>
		public List<Dictionary<PointF, IWaveData>> PlotList = new List<Dictionary<PointF, IWaveData>>();
		/// <summary>
		/// 全ての点を記録
		/// </summary>
		public List<Dictionary<PointF, IWaveData>> PlotListHs = new List<Dictionary<PointF, IWaveData>>();
	}
}
