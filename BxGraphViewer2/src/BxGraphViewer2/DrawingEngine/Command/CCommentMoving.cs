/*
 * Redraws the emphasis layer for a comment that is being dragged, then paints the canvas and
 * refreshes the buffer so the move shows at once.
 */
using System.Windows.Forms;
using System.Drawing;
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.MousePick;

namespace BxGraphViewer2.DrawingEngine.Command
{
    public class CCommentMoving : ADrawCommand
    {
        #region フィールド
        private CGraphComment _Active = null;
        #endregion

        #region コンストラクタ
        public CCommentMoving(string sender, CGraphComment active):base (sender, EDrawCommandType.CommentMoving)
        {
            _Active = active;
        }
        #endregion

        #region 実装
        protected override void DoAction(CCanvasHelperParam param)
        {
            // Only the moving comment is passed to the emphasis layer; the other two arguments are
            // null.
            param.Canvas.DrawStrongLayer(null, _Active, null);
            param.Canvas.Paint(param.Buffer.Graphics);
            param.Buffer.Refresh();
        }

        #endregion
    }
}
