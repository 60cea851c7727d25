/*
 * Draw command that moves cursor A or B to the X position of a given wave. DoAction reads the
 * wave's key value on the X axis currently shown, converts it to an axis ratio and then to a
 * plotter X coordinate, moves the chosen cursor there and redraws the cursor layer. When there is
 * no X axis, it clears the canvas with the no-data message instead. On both paths the canvas is
 * then painted into the buffer's Graphics and the buffer is refreshed.
 */
using System;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.DrawingEngine.Command
{
    /// <summary>
    /// カーソル強制移動描画コマンドクラス。
    /// </summary>
    public class CCursorForceMove : ADrawCommand
    {
        #region プロパティ

        /// <summary>
        /// Any value other than ECursorType.A selects cursor B in DoAction.
        /// </summary>
        private ECursorType _CursorType;
        private IWaveData _WaveData;
        #endregion

        /// <summary>
        /// CDrawForceCursorのインスタンスを1件生成する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="type"></param>
        /// <param name="waveData"></param>
        public CCursorForceMove(string sender, ECursorType type, IWaveData waveData)
            : base(sender, EDrawCommandType.CursorForceMove)
        {
            this._CursorType = type;
            this._WaveData = waveData;
        }

        /// <summary>
        /// 内部アクション。
        /// </summary>
        /// <param name="param"></param>
        protected override void DoAction(CCanvasHelperParam param)
        {
            double pos, xRatio;
            IAxisX axisX;
            CWavePlotter plotter;
            CABCursor cursor = null;

            if (param.Canvas.AxisX.IsExists())
            {
                // カーソル
                if (ECursorType.A == this._CursorType) cursor = param.Canvas.CursorA;
                else cursor = param.Canvas.CursorB;

                // 現在表示中のAxisXと、PlotterArea.
                axisX = param.Canvas.AxisX;
                plotter = param.Canvas.WavePlotter;

                // 指定されたWaveからAxisXの値を取得し、移動先位置を求める。
                pos = axisX.GetKeyDataMin(this._WaveData);
                // GetKeyDataMin supplies the wave's X value; the X axis class shown here,
                // CAxisXWh, returns the same value for both minimum and maximum. GetRatio places
                // that value along the axis, and GetPointX turns the ratio into a pixel X inside
                // the plot, reusing xRatio to hold the pixel value.
                xRatio = axisX.GetRatio(pos);
                xRatio = plotter.GetPointX(xRatio);

                // カーソルを移動.
                cursor.MoveFromMouce(xRatio);

                param.Canvas.DrawCursorLayer(false, true);
            }
            else
            {
                // Axisが無い時
                param.Canvas.Clear(DrawingEngine.STR_CANVAS_NO_DATA);
            }

            // 結果を描画
            param.Canvas.Paint(param.Buffer.Graphics);
            // Paint and Refresh run after both branches, so the buffer shows the result whether
            // the cursor moved or the canvas was cleared.
            param.Buffer.Refresh();
        }
    }
}
