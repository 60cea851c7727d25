/*
 * Zooms the X axis in with a short animation and then redraws every layer of the canvas. When no X
 * axis exists, the canvas is cleared to the no-data message instead. In both cases the result is
 * finally painted to the buffer and refreshed.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace BxGraphViewer2.DrawingEngine.Command {
    /// <summary>
    /// XAxis Rangeを操作する、ズーム機能(IN)コマンド
    /// </summary>
    public class CXZoomIn : ADrawCommand {
        /// <summary>
        /// 新しいインスタンスを生成します
        /// </summary>
        /// <param name="sender"></param>
        public CXZoomIn( string sender )
            : base( sender, EDrawCommandType.XZoomIn ) {
        }

        protected override void DoAction( CCanvasHelperParam param ) {
            if ( param.Canvas.AxisX.IsExists() ) {
                param.Canvas.ZoomIn();

                bool tag = true;
                // ZoomInProc is called repeatedly until it returns false. Each step redraws the
                // cursor layer and, when a buffer exists, paints it, pumps the message queue and
                // waits 40 ms, so the steps show as an animation.
                while ( tag ) {
                    tag = param.Canvas.ZoomInProc();
                    param.Canvas.DrawCursorLayer( true, true );

                    if ( param.Buffer != null ) {
                        param.Canvas.Paint( param.Buffer.Graphics );
                        param.Buffer.Refresh();
                        Application.DoEvents();
                        Thread.Sleep( 40 );
                    }
                    
                }

                param.Canvas.DrawGridLayer();
                param.Canvas.DrawWaveLayer();
                param.Canvas.DrawStrongLayer( null, null, null );
                param.Canvas.DrawCommentLayer( null );
                param.Canvas.DrawCursorLayer( false, true );
                param.Canvas.DrawAnchorLayer( null );

            } else {
                param.Canvas.Clear( DrawingEngine.STR_CANVAS_NO_DATA );
            }
            param.Canvas.Paint( param.Buffer.Graphics );
            param.Buffer.Refresh();
        }
    }
}
