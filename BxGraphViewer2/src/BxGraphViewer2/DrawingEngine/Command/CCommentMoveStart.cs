/*
 * Starts a comment drag on the drawing canvas. When the X axis has data, it marks the given
 * comment as selected, redraws the comment layer, then redraws the strong layer with no anchor and
 * no pick result. Otherwise it wipes the canvas and shows the no-data message. On either path the
 * canvas is then painted into the buffer's graphics and the buffer is refreshed.
 */
using System;
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.MousePick;

namespace BxGraphViewer2.DrawingEngine.Command
{
    /// <summary>
    /// コメント移動開始コマンド
    /// </summary>
    public class CCommentMoveStart : ADrawCommand
    {
        #region field and property
        /// <summary>移動対象コメント</summary>
        CGraphComment _Active;
        #endregion
        #region constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCommentMoveStart( string sender, CGraphComment active ) :
            base( sender, EDrawCommandType.CommentMoveStart )
        {
            // The comment is held by reference, so setting Selected in DoAction changes the
            // caller's object.
            _Active = active;
        }
        #endregion
        #region override protected methods
        /// <summary>
        /// コマンドの処理を行う
        /// </summary>
        /// <param name="param">コマンドパラメータ</param>
        protected override void DoAction( CCanvasHelperParam param )
        {
            // The selection flag is set only when axis data exists; on the no-data path the
            // comment is left unchanged.
            if( param.Canvas.AxisX.IsExists() )
            {
                // 選択されたコメントを選択状態に変更する
                _Active.Selected = true;
                // コメントレイヤ
                param.Canvas.DrawCommentLayer( _Active );
                // ストロングレイヤ
                param.Canvas.DrawStrongLayer( ( CAnchor )null, _Active, ( CMousePickResult )null ); // コメント更新の依頼をする
            }
            else
            {
                // 表示キャンパスをクリアして、データなしの旨を描く
                param.Canvas.Clear( DrawingEngine.STR_CANVAS_NO_DATA );
            }
            // ストロングレイヤ
            param.Canvas.Paint( param.Buffer.Graphics );
            // ダブルバッファ矩形更新の依頼をする
            param.Buffer.Refresh();
        }
        #endregion
        #region public methods
        #endregion
    }
}
