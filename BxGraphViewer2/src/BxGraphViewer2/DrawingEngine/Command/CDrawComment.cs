/*
 * Redraws the comment layer, or clears the canvas with the no-data message when no X axis exists,
 * and then shows the result.
 */
using System.Windows.Forms;
using System.Drawing;
using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.DrawingEngine.Command
{
    public class CDrawComment : ADrawCommand
    {
        #region コンストラクタ
        public CDrawComment(string sender)
            : base(sender, EDrawCommandType.DrawComment)
        {
        }
        #endregion
        #region 実装
        protected override void DoAction(CCanvasHelperParam param)
        {
            if (param.Canvas.AxisX.IsExists())
            {
                param.Canvas.DrawCommentLayer(null);
            }
            else
            {
                param.Canvas.Clear(DrawingEngine.STR_CANVAS_NO_DATA);
            }
            // Painting runs after both branches, so the no-data message also reaches the buffer.
            param.Canvas.Paint(param.Buffer.Graphics);
            param.Buffer.Refresh();
        }
        #endregion
    }
}
