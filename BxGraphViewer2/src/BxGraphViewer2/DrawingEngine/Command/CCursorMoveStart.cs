/*
 * Handles the start of a cursor move. When the X axis exists, it marks cursor A or B as selected
 * and redraws the cursor layer. Otherwise it clears the canvas with the no-data message. In both
 * cases the canvas is then painted into the buffer's graphics and the buffer is refreshed.
 */
using BxGraphViewer2.DrawingEngine.Item;
using System;

namespace BxGraphViewer2.DrawingEngine.Command
{
    /// <summary>
    /// カーソル移動開始コマンドクラス
    /// </summary>
    public class CCursorMoveStart : ADrawCommand
    {
        /// <summary>
        /// カーソルタイプ
        /// </summary>
        ECursorType _CursorType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sender">コマンドを発行するオブジェクト</param>
        /// <param name="type">カーソルタイプ</param>
        public CCursorMoveStart(string sender, ECursorType type)
            : base(sender, EDrawCommandType.CursorMoveStart)
        {
            _CursorType = type;
        }

        /// <summary>
        /// コマンドを実行する
        /// </summary>
        protected override void DoAction(CCanvasHelperParam param)
        {
            if (param.Canvas.AxisX.IsExists())
            {
                CABCursor cursor;
                // Any type other than A or B leaves cursor null; nothing is selected, but the
                // canvas is still repainted below.
                if (ECursorType.A == _CursorType)
                {
                    cursor = param.Canvas.CursorA;
                }
                else if (ECursorType.B == _CursorType)
                {
                    cursor = param.Canvas.CursorB;
                }
                else
                {
                    cursor = null;
                }

                if (cursor != null)
                {
                    cursor.Selected = true;
                    param.Canvas.DrawCursorLayer(true, true);
                }
            }
            else
            {
                param.Canvas.Clear(DrawingEngine.STR_CANVAS_NO_DATA);
            }

            // Painting follows the state change so the buffer holds the updated drawing, and
            // Refresh comes after it so it shows that content.
            param.Canvas.Paint(param.Buffer.Graphics);
            param.Buffer.Refresh();
        }
    }
}
