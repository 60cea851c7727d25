/*
 * Y axis for per-cell battery voltage, working in one of two modes chosen by the CellVoltMinMax
 * setting. In min/max mode, range finding goes to the base axis and drawing to
 * DrawOneCollectionMinMax. Otherwise each cell enabled in CellVoltEnable is treated on its own.
 * The range is then the extreme over all such cells of every loaded collection, and each enabled
 * cell gets its own line and pick entry. In this mode, values flagged by CResolution.CheckValue
 * are skipped both in the range scans and in plotting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.MousePick;


namespace BxGraphViewer2.DrawingEngine.Axis.Profile
{
	/// <summary>
	/// 電池電圧チャート用Y軸
	/// </summary>
	public class CAxisYCellVolt : AAxisY
	{
		private List<List<float>> m_WaveDataMin = new List<List<float>>();
		private List<List<float>> m_WaveDataMax = new List<List<float>>();
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="settings">共通作図設定</param>
		public CAxisYCellVolt(CGraphCommon settings)
			: base( Properties.Resources.AxisCellV, settings, EAxisType.Y_CellVolt, DrawingEngine.PROFILE_AXIS_Y_CELL_VOLT_CAPTION, DrawingEngine.PROFILE_AXIS_Y_CELL_VOLT_UNIT_CAPTION, Color.YellowGreen, false)
		{

		}

		/// <summary>
		/// この軸のインスタンスを発行する
		/// </summary>
		/// <returns>インスタンス</returns>
		protected  override AAxis CreateMe()
		{
			return new CAxisYCellVolt(_Settings);
		}
		public    override double GetKeyDataMin(IWaveData wave)
		{
			if (wave == null) { return 0.0f; }
			return wave.dCellVoltageMin;
		}
		/// <summary>
		/// この軸の基準となる数値を返す
		/// </summary>
		/// <param name="wave">WAVEデータ</param>
		/// <returns>軸を決める値</returns>
		public override double GetKeyDataMax(IWaveData wave)
		{
			if (wave == null) { return 0.0f; }
			return wave.dCellVoltageMax;
		}
		/// <summary>
		///この軸の基準となる数値の文字列表現を返す
		/// </summary>
		/// <param name="wave">WAVEデータ</param>
		/// <returns>軸を決める値</returns>
		public override String GetKeyDataString(IWaveData wave)
		{
			if (wave == null) { return "---"; }
			return wave.sCellVoltageMin + " / " + wave.sCellVoltageMax;
		}

		/// <summary>
		/// 組数に限らずにセルのみMaxを返す
		/// </summary>
		/// <returns>セル最大値</returns>
		protected override double GetValueMax()
		{
			// Starts from Double.MinValue, which is returned unchanged when no collection is
			// loaded or no enabled cell has a usable value.
			double ret = Double.MinValue;
			if (_Settings.CellVoltMinMax)
			{
				ret = base.GetValueMax(); return ret;
			}

			List<IWaveData> wavedatalist;
			double          value;
			foreach (IWaveDataCollection key in _Collection)
			{
				wavedatalist = GetAllWaveDataList(key);

				foreach (IWaveData wave in wavedatalist)
				{
					// Precondition: each wave's dCellVoltage has at least as many entries as
					// CellVoltEnable, since i indexes both.
					bool[] a = _Settings.CellVoltEnable;
					for (int i=0;i < a.Length; i++)
					{
						if (a[i]) {
							value = wave.dCellVoltage[i];
							if (CResolution.CheckValue(value)) continue;
							ret = Math.Max(ret, value);
						}
					}

				}
			}
			return ret;
		}
		/// <summary>
		/// 組数に限らずにセルのみMinを返す
		/// </summary>
		/// <returns>セル最小値</returns>
		protected override double GetValueMin()
		{
			// Mirror of GetValueMax: starts from Double.MaxValue, which is kept when nothing
			// qualifies.
			double ret = Double.MaxValue;
			if (_Settings.CellVoltMinMax)
			{
				ret = base.GetValueMin(); return ret;
			}

			List<IWaveData> wavedatalist;
			double          value;
			foreach (IWaveDataCollection key in _Collection)
			{
				wavedatalist = GetAllWaveDataList(key);

				foreach (IWaveData wave in wavedatalist)
				{
					bool[] a = _Settings.CellVoltEnable;
					for (int i = 0; i < a.Length; i++)
					{
						if (a[i])
						{
							value = wave.dCellVoltage[i];
							if (CResolution.CheckValue(value)) continue;
							ret = Math.Min(ret, value);
						}
					}

				}
			}
			return ret;
		}
		/// <summary>
		/// データ組を生成する
		/// </summary>
		/// <param name="g">描画面</param>
		/// <param name="x">X軸情報</param>
		/// <param name="collection">WAVEデータ</param>
		/// <returns>データ組</returns>
		protected override List<CMousePickParam> DrawOneCollection(Graphics g, IAxisX x, IWaveDataCollection collection)
		{
			List<CMousePickParam> ret;

			// The mode is read on each draw, so a change to CellVoltMinMax takes effect on the
			// next redraw without rebuilding the axis.
			if (_Settings.CellVoltMinMax)
			{
				ret = DrawOneCollectionMinMax(g, x, collection, this._Plotter, this._Color);
			}
			else
			{
				ret = DrawOneCollectionCell(g, x, collection, this._Plotter, this._Color); 
			}
			return ret;
		}


		protected List<CMousePickParam> DrawOneCollectionCell(Graphics g, IAxisX x, IWaveDataCollection collection, CWavePlotter plotter, Color color)
		{
			List<CMousePickParam> ret;
			CMousePickParam       info;
			List<Dictionary<PointF, IWaveData>> points;

			ret = new List<CMousePickParam>();   // 空のリストを作る

			bool[] a = _Settings.CellVoltEnable;
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i])
				{
					info = new CMousePickParam();
					info.Y = this;
					// The legend name joins the axis caption with GetCellId of the cell index,
					// giving each enabled cell its own pick entry.
					info.AxisName = String.Format("{0} {1}", _Caption, GetCellId(i));

					// A disabled or non-normal collection draws nothing; its entry keeps empty
					// plot lists and is dropped below.
					if (collection.EnableWave && collection.NormalData)
					{
						points = CreatePlotListCell(collection.WaveData, this._Plotter, x, i);
						info.PlotList = points;
						foreach (Dictionary<PointF, IWaveData> pts in points) {
							DrawWave(g, pts, _Color, _Settings.LineWidth, _LineOption);
						}
					}

					if ((0 < info.PlotList.Count) || (0 < info.PlotListHs.Count))
					{
						ret.Add(info);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Splits one cell's samples into runs of screen points, one dictionary per stretch inside
		/// the Y range. Samples are skipped when the X or Y value is unusable or X lies outside the
		/// X axis range. A point outside the Y range closes the current run and is added to it. It
		/// also becomes the first point of the next run, stored with that run's first sample, so
		/// segments reach the edge. Example, range 0 to 3 and Y values 1, 5, 2: runs [p1, p5] and
		/// [p5, p2].
		/// </summary>
		private List<Dictionary<PointF, IWaveData>> CreatePlotListCell(List<IWaveData> data, CWavePlotter plotter, IAxisX axisX, int cell)
		{
			PointF pt;
			PointF ptBefore = PointF.Empty;
			Double xvalue;
			Double yvalue;
			List<Dictionary<PointF, IWaveData>> plist = new List<Dictionary<PointF, IWaveData>>();
			Dictionary<PointF, IWaveData> points = new Dictionary<PointF, IWaveData>();

			try
			{
				foreach (var d in data)
				{
					xvalue = axisX.GetKeyDataMin(d);
					yvalue = d.dCellVoltage[cell];
					if ((CResolution.CheckValue(xvalue)) ||
						( axisX.RangeMin > xvalue) || (axisX.RangeMax < xvalue) ||
						 CResolution.CheckValue(yvalue)) continue;

					pt = plotter.CnvValueToPointF(axisX.GetRatio(xvalue), GetRatio(yvalue));

					if ((this._Range.Min > yvalue) || (this._Range.Max < yvalue))
					{
						if (0 < points.Count)
						{
							if (!points.ContainsKey(pt)) { points.Add(pt, d); }
							plist.Add(points);
							points = new Dictionary<PointF,IWaveData>();
						}
						ptBefore = pt;
						continue;
					}
					if (points.Count == 0)
					{
						// While ptBefore is still empty, as before the first kept sample, the run
						// starts with no leading point.
						if ((!ptBefore.IsEmpty)&&(!points.ContainsKey(ptBefore))) { points.Add(ptBefore, d); }
					}

					if (!points.ContainsKey(pt)) { points.Add(pt, d); }
					ptBefore = pt;
				}
				if (0 < points.Count) {
					plist.Add(points);
				}
			}
			catch (Exception ex)
			{
				// On an exception the error is logged and the runs built so far are returned.
				Program.Logger.Error(ex);
			}
			return plist;
		}
	}
}
