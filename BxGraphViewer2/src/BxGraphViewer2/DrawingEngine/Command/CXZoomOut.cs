/*
 * Zooms the X axis out as a step animation, then redraws every layer at the final scale and shows
 * it. With no X axis it shows the no-data message instead.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace BxGraphViewer2.DrawingEngine.Command {
    /// <summary>
    /// 横軸をズームアウトして描画するコマンド
    /// </summary>
    public class CXZoomOut : ADrawCommand {
        #region コンストラクタ
        public CXZoomOut(string sender)
            : base(sender, EDrawCommandType.XZoomOut) {
        }
        #endregion
        #region 実装
        protected override void DoAction(CCanvasHelperParam param) {
            if (param.Canvas.AxisX.IsExists()) {
                param.Canvas.ZoomOut();
                bool isExist = true;
                // ZoomOutProc runs at least once and returns whether more steps remain. Each step
                // redraws only the cursor layer. When a buffer exists, each step also paints,
                // pumps UI messages and waits 40 ms, so each frame stays visible.
                while (isExist) {
                    isExist = param.Canvas.ZoomOutProc();
                    param.Canvas.DrawCursorLayer(true, true);
                    if (param.Buffer != null) {
                        param.Canvas.Paint(param.Buffer.Graphics);
                        param.Buffer.Refresh();
                        Application.DoEvents();
                        Thread.Sleep(40);
                    }
                }
                // Once the animation ends, the grid, wave, emphasis, comment, cursor and anchor
                // layers are rebuilt for the new range.
                param.Canvas.DrawGridLayer();
                param.Canvas.DrawWaveLayer();
                param.Canvas.DrawStrongLayer(null, null, null);
                param.Canvas.DrawCommentLayer(null);
                param.Canvas.DrawCursorLayer(false, true);
                param.Canvas.DrawAnchorLayer(null);
            }
            else {
                param.Canvas.Clear(DrawingEngine.STR_CANVAS_NO_DATA);
            }
            param.Canvas.Paint(param.Buffer.Graphics);
            param.Buffer.Refresh();
        }
        #endregion
    }
}
