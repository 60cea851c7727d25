/*
 * Command that applies a zoom step to one Y axis and redraws the canvas layers that depend on it.
 * When AxisX.IsExists is false, it shows the no-data message instead.
 */
using System;
using BxGraphViewer2.DrawingEngine.Axis;

namespace BxGraphViewer2.DrawingEngine.Command
{
	/// <summary>
	/// キャンバス内を描き直す
	/// </summary>
	public class CYZoom : ADrawCommand
	{
		private EAxisYNum _Num;
		private IAxisY _Y;
		private Int32 _Range;
		/// <summary>
		/// Y軸を拡大縮小する
		/// </summary>
		/// <param name="sender">指令者</param>
		/// <param name="num">Y軸番号</param>
		/// <param name="y">Y軸</param>
		/// <param name="range">ズーム量</param>
		public CYZoom(String sender,EAxisYNum num,IAxisY y,Int32 range) : base(sender, EDrawCommandType.YZoom)
		{
			_Num = num;
			_Y = y;
			_Range = range;
		}

		protected override void DoAction(CCanvasHelperParam param)
		{
			// The zoomed axis is written back to its slot before redrawing, and only that axis's
			// wave layer is redrawn. In both branches the canvas is painted into the buffer and
			// the buffer is refreshed.
			if (param.Canvas.AxisX.IsExists( ) )
			{
				_Y.Zoom(_Range);
				param.Canvas.AxisY[_Num] = _Y;
				param.Canvas.DrawGridLayer();
				param.Canvas.DrawWaveLayer(_Num);
				param.Canvas.DrawStrongLayer(null,null,null);
				param.Canvas.DrawCommentLayer(null);
				param.Canvas.DrawCursorLayer(false, true);
				param.Canvas.DrawAnchorLayer(null);
			}else{
				param.Canvas.Clear(DrawingEngine.STR_CANVAS_NO_DATA);
			}
			param.Canvas.Paint(param.Buffer.Graphics);
			param.Buffer.Refresh();
		}

	}
}
