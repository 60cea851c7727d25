/*
 * Plots the two lists returned by GetDataVI as one polyline, mapping the first list to x and the
 * second to either the y1 or the y2 axis through BaseDraw's linear coefficients. It reuses the x,
 * y1 and y2 buffers inherited from WaveDraw, so each call overwrites the points from the previous
 * call. Drawing is done by the base DrawData, which limits segments to the frame's horizontal
 * range.
 */
using System.Drawing;
using System.Collections.Generic;
using ResultModel;
using MelmeVo;
using BxGraphViewer.Life;

namespace BxGraphViewer.IVChar
{
	class DrawWaveIV :WaveDraw
	{
		public DrawWaveIV(IUiBase uiLife2)
			: base(uiLife2)
		{
		}

		/// <summary>
		/// Uses the color of the column at index 1 and a pen width of 1, so selectedColumn needs at
		/// least two entries.
		/// </summary>
		public void Draw(Graphics g, Size size, SelectedColumn[] selectedColumn, B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex, BaseDraw baseDraw)
		{
			Color col = m_UiLife2.GetColor(selectedColumn[1]);

			Draw(g, size, selectedColumn, b3k, monMinMaxIndex, baseDraw, col, 1);
		}

		public void Draw(Graphics g, Size size, SelectedColumn[] selectedColumn, B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex, BaseDraw baseDraw, Color col, float width)
		{
			if (b3k == null)
				return;

			List<float> src, dest;

			b3k.GetDataVI(monMinMaxIndex, float.MinValue, float.MaxValue, out src, out dest);

			MakeX(src, baseDraw);
			MakeY1(dest, baseDraw);

			Pen p = new Pen(col,width);

			DrawData(g, baseDraw.FrameStart, baseDraw.FrameEnd, p, x, y1);
		}

		/// <summary>
		/// Same steps as Draw, but scales the second list with the y2 coefficients so the curve
		/// sits on the secondary axis.
		/// </summary>
		public void DrawY2(Graphics g, Size size, SelectedColumn[] selectedColumn, B3kResultFile b3k, MonMinMaxIndex monMinMaxIndex, BaseDraw baseDraw, Color col, float width)
		{
			if (b3k == null)
				return;

			List<float> src, dest;

			b3k.GetDataVI(monMinMaxIndex, float.MinValue, float.MaxValue, out src, out dest);

			MakeX(src, baseDraw);
			MakeY2(dest, baseDraw);

			Pen p = new Pen(col, width);

			DrawData(g, baseDraw.FrameStart, baseDraw.FrameEnd, p, x, y2);
		}

		/// <summary>
		/// Maps each value v to v * xa + xb; for example xa = 2 and xb = 10 turn 3 into 16. The
		/// buffer is cleared first so that no stale points remain.
		/// </summary>
		private void MakeX(List<float> datax, BaseDraw baseDraw)
		{
			float a = baseDraw.xa;
			float b = baseDraw.xb;
			x.Clear();

			for (int i = 0; i < datax.Count; i++)
			{
				x.Add(datax[i] * a + b);
			}
		}

		private void MakeY1(List<float> datay, BaseDraw baseDraw)
		{
			float a = baseDraw.y1a;
			float b = baseDraw.y1b;
			y1.Clear();

			for (int i = 0; i < datay.Count; i++)
			{
				y1.Add(datay[i] * a + b);
			}
		}

		private void MakeY2(List<float> datay, BaseDraw baseDraw)
		{
			float a = baseDraw.y2a;
			float b = baseDraw.y2b;
			y2.Clear();

			for (int i = 0; i < datay.Count; i++)
			{
				y2.Add(datay[i] * a + b);
			}
		}
	}
}
