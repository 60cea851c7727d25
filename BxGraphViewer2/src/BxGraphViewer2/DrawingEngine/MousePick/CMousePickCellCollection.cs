/*
 * Speeds up mouse picking by splitting the plot area into a fixed 20 by 20 grid of cells. Resize
 * lays the cells over the area. Add hands each plotted screen point to the cells that contain it.
 * Picking asks only the cells containing the mouse position. Add relies on the cell bounds set by
 * Resize, so Resize comes first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.MousePick
{
	public class CMousePickCellCollection
	{
		public const Int32 Margin     = 10;       // マウスポインター誤差
		public const Int32 CellSplitX = 20;       // すべての推移をカバーする最小方形の分割数
		public const Int32 CellSplitY = 20;       // すべての推移をカバーする最小方形の分割数
		private Point                 _Point;
		private Size                  _Size;
		private List<List<CMousePickCell>> _Cells;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CMousePickCellCollection()
		{
			_Cells = new List<List<CMousePickCell>>();
			for(int i = 0; i < CellSplitX; i++)
			{
				List<CMousePickCell> list = new List<CMousePickCell>();
				for(int j = 0; j < CellSplitY; j++)
				{
					list.Add( new CMousePickCell(Margin) );
				}
				_Cells.Add( list );
			}
		}
		/// <summary>
		/// リサイズ
		/// </summary>
		/// <param name="point">左上隅</param>
		/// <param name="size">広さ</param>
		public void Resize(Point point,Size size)
		{
			_Point = point;
			_Size = size;

			Point  cellpt;
			 Point  end = point;
			 end.X += size.Width;
			 end.Y += size.Height;
			 Point  cellend;
			 // Integer division drops the remainder: a 410 by 200 area gives cells of 20 by 10
			 // pixels.
			 Size   cellsize = new Size( size.Width/ CellSplitX,
										size.Height / CellSplitY);


			cellpt = point;
			// Each inner list is laid out as a row: X advances per cell and starts over for the
			// next row, while Y advances once per row.
			foreach (List<CMousePickCell> list in _Cells)
			{
				cellend = cellpt;
				foreach (CMousePickCell cell in list)
				{
					cell.Resize(cellend, cellsize);
					cellend.X += cellsize.Width;
				}
				cellpt.Y += cellsize.Height;
			}
		}
		/// <summary>
		/// フォーカスをクリアする
		/// </summary>
		public void Clear()
		{
			// Reapplies the last stored point and size; before any Resize call both are at their
			// default values.
			Resize(_Point,_Size);
		}
		/// <summary>
		/// パラメーターを登録する
		/// </summary>
		/// <param name="param">情報</param>
		public void Add(CMousePickParam param)
		{
			foreach (Dictionary<PointF, IWaveData> points in param.PlotList)
			{
				Add(param, points);
			}
			foreach (Dictionary<PointF, IWaveData> points in param.PlotListHs)
			{
				Add(param, points);
			}
			return;
		}

		private void Add(CMousePickParam param, Dictionary<PointF, IWaveData> points)
		{
			Point  pos;
 
			foreach (PointF plot in points.Keys)
			{
				pos = new Point((int)plot.X, (int)plot.Y);
				foreach (List<CMousePickCell> list in _Cells)
				{
					foreach (CMousePickCell cell in list)
					{
						// A point is given to every cell whose IsInner accepts it, not only to the
						// first.
						if( cell.IsInner(pos) )
						{
							cell.Add(param, plot, points[plot]);
						}
					}
				}
			}
		}
		/// <summary>
		/// 点があったらそれを持つパラメータを返す
		/// </summary>
		/// <param name="point">点</param>
		/// <returns>パラメータ</returns>
		public CMousePickResult Picking(Point point)
		{
			CMousePickResult ret = null;
			foreach (List<CMousePickCell> list in _Cells)
			{
				foreach (CMousePickCell cell in list)
				{
					if (cell.IsInner(point))
					{
						ret = cell.Picking(point);
						// The first non-null result wins, scanning row by row; null means no point
						// was hit.
						if (ret != null) break;
					}
				}
				if (ret != null) break;
			}
			return ret;
		}
	}

}
