/*
 * Moves the given CABCursor by a pixel amount fixed at construction. It then redraws the cursor
 * layer, paints the canvas into the buffer graphics and refreshes the buffer. With a null cursor
 * the command does nothing at all, not even a repaint.
 */
using System;
using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.DrawingEngine.Command
{
    /// <summary>
    /// カーソル移動コマンド
    /// </summary>
    public class CCursorMoving : ADrawCommand
    {
        #region field and property
        /// <summary>移動対象カーソル</summary>
        CABCursor _Cursor;
        /// <summary>移動量[Pix]</summary>
        double _Move;
        #endregion
        #region constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCursorMoving( string sender, CABCursor cursor, double move ) :
            base( sender, EDrawCommandType.CursorMoving )
        {
            _Cursor = cursor;
            // The amount goes to MoveFromMouce unchanged, and each execution of the command calls
            // it again with the same value.
            _Move = move;
        }
        #endregion
        #region override protected methods

        /// <summary>
        /// コマンドの処理を行う
        /// </summary>
        /// <param name="param">コマンドパラメータ</param>
        protected override void DoAction( CCanvasHelperParam param )
        {
            // 移動対象カーソルが存在する
            if( _Cursor != null )
            {
                // カーソルを移動する
                _Cursor.MoveFromMouce( _Move );
                // カーソル再描画の依頼をする
                param.Canvas.DrawCursorLayer( true, true );
                // ストロングレイヤ
                param.Canvas.Paint( param.Buffer.Graphics );
                // ダブルバッファ矩形更新の依頼をする
                param.Buffer.Refresh();
            }
        }
        #endregion
        #region public methods
        #endregion
    }
}
