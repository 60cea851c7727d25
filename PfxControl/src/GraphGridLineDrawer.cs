/*
 * Draws a dashed grid over a graph area with System.Drawing. DrawGridLine checks the point info,
 * builds the shared pen from the user's grid colour, then draws evenly spaced lines at fixed X
 * from the top to the bottom of the Y axis, followed by lines at fixed Y across the X axis range.
 * The fixed-Y lines are spaced upward from the bottom of the Y axis when the X axis sits at or
 * below that bottom, and otherwise in mirrored pairs above and below the X axis. The point and
 * interval fields are scratch state reused by each helper, and the helpers draw with the pen that
 * DrawGridLine sets, so they work only after it runs.
 */
using System.Drawing;

namespace PfxControl
{
    /// <summary>
    /// グラフグリッド表示を行うクラスです。
    /// </summary>
    class GraphGridLineDrawer
    {
        /// <summary>
        /// Scratch endpoints reused for every line; each helper sets one coordinate once per call
        /// (Top/Bottom get Y, Left/Right get X) and overwrites the other for each line.
        /// </summary>
        private PointF coordinatesOfTop;
        private PointF coordinatesOfBottom;
        private PointF coordinatesOfLeft;
        private PointF coordinatesOfRight;
        private Pen gridPen;
        private float gridWidth = 0.5f;  // 縦横の罫線幅
        /// <summary>
        /// Spacing between neighbouring lines, recomputed by each helper before its loop.
        /// </summary>
        private float interval;
        private Color gridColor;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        internal GraphGridLineDrawer()
        {
            this.coordinatesOfTop = new PointF();
            this.coordinatesOfBottom = new PointF();
            this.coordinatesOfLeft = new PointF();
            this.coordinatesOfRight = new PointF();
        }

        /// <summary>
        /// 水平罫線の表示を行います。
        /// </summary>
        /// <param name="graphics">描画オブジェクト</param>
        /// <param name="drawPointInfo">グラフの描画情報</param>
        /// <param name="gridLineCount">罫線の表示本数</param>
        private void DrawHorizontalLine(Graphics graphics, GraphDrawPointInfo drawPointInfo, int gridLineCount)
        {
            // Turns the requested line count into an interval count, so the loop draws exactly the
            // requested lines strictly inside the span; e.g. 3 lines over X from 0 to 400 gives 4
            // intervals of 100 and lines at 100, 200 and 300. A count of 0 becomes 1 interval and
            // draws nothing.
            gridLineCount++; 

            this.coordinatesOfTop.Y = (float)drawPointInfo.TopPointOfYAxis;
            this.coordinatesOfBottom.Y = (float)drawPointInfo.BottomPointOfYAxis;

            // 表示する罫線無しの場合と分岐
            if (gridLineCount >0)
            {
                // The guard above skips negative requests, which would make this divisor zero or
                // negative.
                this.interval = (drawPointInfo.RightPointOfXAxis - drawPointInfo.LeftPointOfXAxis) / (float)gridLineCount;
                for (int lineCount = 1; lineCount < gridLineCount; lineCount++)
                {
                    // Each line keeps X fixed and runs from the top to the bottom of the Y axis.
                    this.coordinatesOfTop.X = this.coordinatesOfBottom.X = drawPointInfo.LeftPointOfXAxis + (this.interval * lineCount);
                    graphics.DrawLine(this.gridPen, this.coordinatesOfTop, this.coordinatesOfBottom);
                }
            }
        }

        /// <summary>
        /// X軸上下線対象の罫線の表示を行います。
        /// </summary>
        /// <param name="graphics">描画オブジェクト</param>
        /// <param name="drawPointInfo">グラフの描画情報</param>
        /// <param name="gridLineCount">罫線の表示本数</param>
        private void DrawSiDeLineOfXAxisCenter(Graphics graphics, GraphDrawPointInfo drawPointInfo, int gridLineCount)
        {
            gridLineCount++;

            this.coordinatesOfLeft.X = (float)drawPointInfo.LeftPointOfXAxis;
            this.coordinatesOfRight.X = (float)drawPointInfo.RightPointOfXAxis;

            // 表示する罫線無しの場合と分岐
            if (gridLineCount > 0)
            {
                // Spacing comes only from the distance between the X axis and the top of the Y
                // axis; e.g. X axis at Y 200, top at 0 and 1 line gives interval 100, so lines at
                // Y 100 and 300.
                this.interval = (drawPointInfo.YCoordinatesOfXAxis - drawPointInfo.TopPointOfYAxis) / (float) gridLineCount;
                for (int lineCount = 1; lineCount < gridLineCount; lineCount++)
                {
                    this.coordinatesOfLeft.Y = this.coordinatesOfRight.Y = drawPointInfo.YCoordinatesOfXAxis - (this.interval * lineCount);
                    graphics.DrawLine(this.gridPen, this.coordinatesOfLeft, this.coordinatesOfRight);

                    // The mirrored line below the X axis uses the same spacing, so its position
                    // does not depend on the bottom of the Y axis.
                    this.coordinatesOfLeft.Y = this.coordinatesOfRight.Y = drawPointInfo.YCoordinatesOfXAxis + (this.interval * lineCount);
                    graphics.DrawLine(this.gridPen, this.coordinatesOfLeft, this.coordinatesOfRight);
                }
            }
        }

        /// <summary>
        /// X軸下のみ対象の罫線の表示を行います。
        /// </summary>
        /// <param name="graphics">描画オブジェクト</param>
        /// <param name="drawPointInfo">グラフの描画情報</param>
        /// <param name="gridLineCount">罫線の表示本数</param>
        private void DrawSiDeLineOfXAxisBottom(Graphics graphics, GraphDrawPointInfo drawPointInfo, int gridLineCount)
        {
            gridLineCount++;

            this.coordinatesOfLeft.X = (float)drawPointInfo.LeftPointOfXAxis;
            this.coordinatesOfRight.X = (float)drawPointInfo.RightPointOfXAxis;

            // 表示する罫線無しの場合と分岐
            if (gridLineCount > 0)
            {
                // Divides the full height of the Y axis; e.g. top 0, bottom 300 and 2 lines gives
                // interval 100, and lines at Y 200 and 100, counted up from the bottom.
                this.interval = (float)(drawPointInfo.BottomPointOfYAxis - drawPointInfo.TopPointOfYAxis) / (float)gridLineCount;
                for (int lineCount = 1; lineCount < gridLineCount; lineCount++)
                {
                    this.coordinatesOfLeft.Y = this.coordinatesOfRight.Y = drawPointInfo.BottomPointOfYAxis - (this.interval * lineCount);
                    graphics.DrawLine(this.gridPen, this.coordinatesOfLeft, this.coordinatesOfRight);
                }
            }
        }

        /// <summary>
        /// 罫線の表示を行います。
        /// </summary>
        /// <param name="userInfo">ユーザー情報オブジェクト</param>
        /// <param name="graphics">描画オブジェクト</param>
        /// <param name="drawPointInfo">グラフの描画情報</param>
        internal void DrawGridLine(
            ResultModel.UserDefineInfo userInfo,
            Graphics graphics,
            GraphDrawPointInfo drawPointInfo
            )
        {
            // Returns without drawing anything, and without creating a pen, when the point info is
            // in the error state.
            if (drawPointInfo.GraphDrawPointInfoStatus == GraphDrawPointInfo.ObjectStatus.S_ERROR)
            {
                return;
            }
            // ユーザー情報からグリッド線を描画する情報を取得
            gridColor = userInfo.Custom.GridColor;

            // ペンの生成
            gridPen = new Pen(this.gridColor, this.gridWidth);
            // 破線で罫線を描くように設定
            gridPen.DashPattern = new float[] { 1, 9 };

            // The pen set up above draws 1 unit on and 9 off, in multiples of its 0.5 width. Lines
            // at fixed X take their count from the Y-line division setting.
            this.DrawHorizontalLine(
                graphics,
                drawPointInfo,
                (int)userInfo.Custom.GridDivYLine // X線の分割数を表示罫線本数として設定する
            );

            // When the X axis lies at or below the bottom of the Y axis, the fixed-Y lines are
            // spaced upward from that bottom; otherwise they are mirrored around the X axis.
            if (drawPointInfo.YCoordinatesOfXAxis >= drawPointInfo.BottomPointOfYAxis)
            {
                this.DrawSiDeLineOfXAxisBottom(
                    graphics,
                    drawPointInfo,
                    (int)userInfo.Custom.GridDivXLine // Y線の分割数を表示罫線本数として設定する
                );
            }
            else
            {
                this.DrawSiDeLineOfXAxisCenter(
                    graphics,
                    drawPointInfo,
                    (int)userInfo.Custom.GridDivXLine // Y線の分割数を表示罫線本数として設定する
                );
            }


        }
    }
}
