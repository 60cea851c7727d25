/*
 * Full redraw command. It installs the X axis and the four Y axes on the canvas, then draws every
 * layer when the X axis has data or a no-data message when it does not. Finally it paints into the
 * buffer and refreshes it.
 */
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.DrawingEngine.Command {
	public class CDrawAll : ADrawCommand {
		private IAxisX _X;
		private CAxisYCollection _Y;

		public CDrawAll( string sender, IAxisX x, CAxisYCollection y ) : base( sender, EDrawCommandType.DrawAll ) {
			this._X = x;
			this._Y = y;
		}

		protected override void DoAction( CCanvasHelperParam param ) {
			param.Canvas.SetAxis( this._X, _Y[ EAxisYNum.Y1 ], this._Y[ EAxisYNum.Y2 ], this._Y[ EAxisYNum.Y3 ], this._Y[ EAxisYNum.Y4 ] );
			if ( param.Canvas.AxisX.IsExists() ) {
				param.Canvas.DrawGridLayer();
				param.Canvas.DrawWaveLayer();
				param.Canvas.DrawCursorLayer( false, true );
				param.Canvas.DrawCommentLayer( null );
				param.Canvas.DrawAnchorLayer( null );
				param.Canvas.DrawStrongLayer( null, null, null );
			} else {
				param.Canvas.Clear( DrawingEngine.STR_CANVAS_NO_DATA );
			}
			// Painting runs on both branches, so the cleared no-data canvas is shown as well.
			param.Canvas.Paint( param.Buffer.Graphics );
			param.Buffer.Refresh();
		}
	}
}
