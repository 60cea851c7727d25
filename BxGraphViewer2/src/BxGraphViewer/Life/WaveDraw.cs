/*
 * Draws life-record series as line plots. Each Draw call turns LifeRec fields into screen
 * coordinates using BaseDraw's per-axis slope and offset, stores them in the shared x and y1–y4
 * buffers, and then passes each buffer pair to DrawData. The buffers are fields reused on every
 * call, so each Make step must run just before the DrawData call that reads its buffer. DrawWaveIV
 * fills the same buffers from another data source and reuses DrawData.
 */
using System.Drawing;
using System.Collections.Generic;
using MelmeVo;
using ResultModel;

namespace BxGraphViewer.Life
{
	public class WaveDraw
	{
		/// <summary>
		/// Screen-coordinate buffers, created once in the constructor and cleared and refilled by
		/// the Make methods. DrawData walks y by x's count, so a y list must be at least as long as
		/// the x list drawn with it.
		/// </summary>
		protected List<float> x;
		protected List<float> y1, y2, y3, y4;

		protected IUiBase m_UiLife2;

		public WaveDraw(IUiBase uiLife2)
		{
			Makewk();

			m_UiLife2 = uiLife2;
		}

		private void Makewk()
		{
			x = new List<float>();
			y1 = new List<float>();
			y2 = new List<float>();
			y3 = new List<float>();
			y4= new List<float>();
		}

		private void MakeX(List<LifeRec> list, BaseDraw baseDraw)
		{
			float a = baseDraw.xa;
			float b = baseDraw.xb;
			x.Clear();

			for (int i = 0; i < list.Count; i++)
			{
				x.Add(list[i].XData * a + b);
			}
		}

		private void MakeY1(List<LifeRec> list, BaseDraw baseDraw)
		{
			float a = baseDraw.y1a;
			float b = baseDraw.y1b;
			y1.Clear();

			for (int i = 0; i < list.Count; i++)
			{
				y1.Add((float)list[i].Y1Data * a + b);
			}
		}

		private void MakeY2(List<LifeRec> list, BaseDraw baseDraw)
		{
			float a = baseDraw.y2a;
			float b = baseDraw.y2b;
			y2.Clear();

			for (int i = 0; i < list.Count; i++)
			{
				y2.Add((float)list[i].Y2Data * a + b);
			}
		}
		/// <summary>
		/// Fills y2 from Y1Data rather than Y2Data, so the second list's first series is scaled
		/// onto the y2 axis.
		/// </summary>
		private void MakeY2Eff(List<LifeRec> list, BaseDraw baseDraw)
		{
			float a = baseDraw.y2a;
			float b = baseDraw.y2b;
			y2.Clear();

			for (int i = 0; i < list.Count; i++)
			{
				y2.Add((float)list[i].Y1Data * a + b);
			}
		}

		private void MakeY3(List<LifeRec> list, BaseDraw baseDraw)
		{
			float a = baseDraw.y3a;
			float b = baseDraw.y3b;
			y3.Clear();

			for (int i = 0; i < list.Count; i++)
			{
				y3.Add((float)list[i].Y3Data * a + b);
			}
		}

		private void MakeY4(List<LifeRec> list, BaseDraw baseDraw)
		{
			float a = baseDraw.y4a;
			float b = baseDraw.y4b;
			y4.Clear();

			for (int i = 0; i < list.Count; i++)
			{
				y4.Add((float)list[i].Y4Data * a + b);
			}
		}


		/// <summary>
		/// Y1 is always drawn in the column-1 color, and columns 2 to 4 are drawn only when they
		/// are not NONE. Because index 4 is always read, selectedColumn needs at least five
		/// entries.
		/// </summary>
		public void Draw(Graphics g, Size size, SelectedColumn[] selectedColumn, List<LifeRec> lifeRec, BaseDraw baseDraw)
		{
			if ((lifeRec == null) || (!m_UiLife2.HasData))
				return;

			MakeX(lifeRec, baseDraw);
			MakeY1(lifeRec, baseDraw);

			Color col = m_UiLife2.GetColor(selectedColumn[1]);
			Pen p = new Pen(col);

			DrawData(g, baseDraw.FrameStart, baseDraw.FrameEnd, p, x, y1);

			if (selectedColumn[2] != SelectedColumn.NONE)
			{
				MakeY2(lifeRec, baseDraw);

				col = m_UiLife2.GetColor(selectedColumn[2]);
				p = new Pen(col);
				DrawData(g, baseDraw.FrameStart, baseDraw.FrameEnd, p, x, y2);
			}
			if (selectedColumn[3] != SelectedColumn.NONE)
			{
				MakeY3(lifeRec, baseDraw);

				col = m_UiLife2.GetColor(selectedColumn[3]);
				p = new Pen(col);
				DrawData(g, baseDraw.FrameStart, baseDraw.FrameEnd, p, x, y3);
			}
			if (selectedColumn[4] != SelectedColumn.NONE)
			{
				MakeY4(lifeRec, baseDraw);

				col = m_UiLife2.GetColor(selectedColumn[4]);
				p = new Pen(col);
				DrawData(g, baseDraw.FrameStart, baseDraw.FrameEnd, p, x, y4);
			}

		}

		/// <summary>
		/// Nothing is drawn unless both lists are non-null and data is present.
		/// </summary>
		public void Draw(Graphics g, Size size, SelectedColumn[] selectedColumn, List<LifeRec> lifeRec1, List<LifeRec> lifeRec2, BaseDraw baseDraw)
		{
			if ((lifeRec1 == null)||(lifeRec2 == null) || (!m_UiLife2.HasData))
				return;

			MakeX(lifeRec1, baseDraw);
			MakeY1(lifeRec1, baseDraw);

			Color col = m_UiLife2.GetColor(selectedColumn[1]);
			Pen p = new Pen(col);

			DrawData(g, baseDraw.FrameStart, baseDraw.FrameEnd, p, x, y1);

			// x is rebuilt from lifeRec2 because its X values and count can differ from those of
			// lifeRec1.
			MakeX(lifeRec2, baseDraw);
			MakeY2Eff(lifeRec2, baseDraw);
			col = m_UiLife2.GetColor(selectedColumn[2]);
			p = new Pen(col);
			DrawData(g, baseDraw.FrameStart, baseDraw.FrameEnd, p, x, y2);
		}

		/// <summary>
		/// Draws a segment between each pair of adjacent points and stops at the first point to the
		/// right of end.X. It skips segments whose right point is at or left of start.X; for
		/// example, with start.X = 50 and points at 40 and 60, the segment is drawn because 60 &gt;
		/// 50. The early stop relies on x ascending, and with fewer than two points nothing is
		/// drawn.
		/// </summary>
		protected void DrawData(Graphics g, PointF start, PointF end, Pen p, List<float> x, List<float> y)
		{
			for (int i = 0; i < x.Count - 1; i++)
			{
				if (end.X < x[i])
					return;

				if (start.X < x[i + 1])
					g.DrawLine(p, x[i], y[i], x[i + 1], y[i + 1]);
			}
		}
	}
}
