/*
 * Command run when dragging a comment title ends: it clears the comment's selection and repaints
 * the comment and strong layers to the screen buffer.
 */
using System;

using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.DrawingEngine.Command
{
    /// <summary>
    /// コメタイトルドラッグ終了
    /// </summary>
    public class CCommentMoveEnd : ADrawCommand
    {
        CGraphComment _Comment;

        public CCommentMoveEnd(string sender, CGraphComment comment)
            : base(sender, EDrawCommandType.CommentMoveEnd)
        {
            _Comment = comment;
        }

        protected override void DoAction(CCanvasHelperParam param)
        {
            // Cleared first so the layer redraw that follows no longer shows the comment as
            // selected.
            _Comment.Selected = false;
            param.Canvas.DrawCommentLayer(null);

            param.Canvas.DrawStrongLayer(null, null,null);
            param.Canvas.Paint(param.Buffer.Graphics);
            param.Buffer.Refresh();
        }
    }
}
