/*
 * Draw command that redraws the strong-wave layer through DrawStrongLayer for a mouse-pick result
 * stored at construction. When no X axis exists, it clears the canvas with the no-data message
 * instead. In either case it then paints the canvas into the buffer and refreshes it.
 */
using System;
using BxGraphViewer2.DrawingEngine.MousePick;

namespace BxGraphViewer2.DrawingEngine.Command
{
    /// <summary>
    /// 強調波形描画コマンドクラス。
    /// </summary>
    public class CDrawStrongWave : ADrawCommand
    {
        /// <summary>
        /// Kept unchanged from construction and passed as the third argument to DrawStrongLayer
        /// when the command runs.
        /// </summary>
        private CMousePickResult _Active;

        /// <summary>
        /// CDrawStrongWaveのインスタンスを1件生成する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="active"></param>
        public CDrawStrongWave(string sender, CMousePickResult active)
            : base(sender, EDrawCommandType.DrawStrongWave)
        {
            this._Active = active;
        }

        /// <summary>
        /// 内部アクション.
        /// </summary>
        /// <param name="param"></param>
        protected override void DoAction(CCanvasHelperParam param)
        {
            // IsExists on the current X axis chooses between redrawing the layer and clearing the
            // canvas.
            if (param.Canvas.AxisX.IsExists())
            {
                // 強調波形レイヤの更新
                param.Canvas.DrawStrongLayer(null, null, this._Active);
            }
            else
            {
                param.Canvas.Clear(DrawingEngine.STR_CANVAS_NO_DATA);
            }

            // 結果を描画
            param.Canvas.Paint(param.Buffer.Graphics);
            // Runs after both branches, so the buffer is refreshed even when the canvas was only
            // cleared.
            param.Buffer.Refresh();
        }
    }
}
