/*
 * Draws measurement graphs onto a caller-supplied Graphics in two independent ways. DrawGraph and
 * DrawPileGraph store the area size, entry count and Graphics, clear the background, and compute
 * per-column maxima through DrawingCalculator. They then hand this object to the axis and wave
 * drawers, which can read the layout properties derived from that stored state.
 * InitializationOFGraphViewer instead fills drawPointInfo and scaleLevelInfo and paints axis,
 * frame, grid lines and scale. DrawOneWave, FillWaveRange, DrawSampling, DrawWave and the
 * time/pixel conversions read those two objects, so they should follow that initialization.
 */
using ResultModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using MelmeVo;


namespace PfxControl
{
    public class GraphDrawer
    {       
        /// <summary> X,Y軸を描画するオブジェクト </summary>
        private GraphAxisDrawer axisDrawer;
        /// <summary> 波形を描画するオブジェクト </summary>
        private GraphWaveDrawer waveDrawer;

        /// <summary> 描画領域 </summary>
        private Size drawAreaSize;

        /// <summary> 計算機能 </summary>
        private DrawingCalculator calculator;
        /// <summary>
        /// Per-column maxima from the calculator, replaced on every DrawGraph or DrawPileGraph call
        /// and exposed through MaxValueList.
        /// </summary>
        private List<float> maxValueList;
        /// <summary>
        /// Scratch list that DrawPileGraph fills for each data set after the first before merging
        /// it into maxValueList.
        /// </summary>
        private List<float> maxValueListTemp;

        /// <summary> 初期長さ </summary>
        private int startXPoint;
        /// <summary> Graphics </summary>
        private Graphics graphics;

        private ControlCenter controllCenter;

        public int[] timeTable = new int[] {2,5,10,20,30,60,120,300,600,1200,1800,3600 };
        internal Graphics Graphics
        {
            get
            {
                return graphics;
            }
        }

        /// <summary>
        /// (0,0)の座標
        /// </summary>
        internal int ZeroXpoint
        {
            // The origin sits a fixed 15 pixels in from the left edge.
            get
            {
                return 15;
            }
        }

        internal int ZeroYpoint
        {
            // Ten pixels above the bottom of the area. Size is a struct, so before the first
            // DrawGraph or DrawPileGraph call the height is 0 and this returns -10.
            get
            {
                return drawAreaSize.Height - 10;
            }
        }

        internal int FullXpoint
        {
            // The right end of the X axis, 25 pixels in from the right edge.
            get
            {
                return drawAreaSize.Width - 25;
            }
        }

        internal int FullYpoint
        {
            get
            {
                return 35;
            }
        }
        internal float MiddleYpoint
        {
            // Halfway between top and bottom: with height 300, ZeroYpoint is 290, and (35 - 290) /
            // 2 + 290 = 162.5.
            get
            {
                return (FullYpoint - ZeroYpoint) / 2f + ZeroYpoint;
            }
        }

        /// <summary>
        /// 描画領域Y方向ポイント間隔を取得します
        /// </summary>
        internal int IntervalYpoint
        {
            get
            {
                return 38;
            }
        }

        internal int StartXPoint
        {
            // Shifts the left end of the X axis right by 38 pixels per custom data entry: 3
            // entries give 3 * 38 - 20 = 94.
            get
            {
                return startXPoint * IntervalYpoint - 20;
            }           
        }

        internal List<float> MaxValueList
        {
            get
            {
                return maxValueList;
            }
        }

        internal int XAxisLength
        {
            // With width 500, FullXpoint is 475, and with 3 entries this is 475 - 94 = 381.
            get
            {
                return FullXpoint - StartXPoint;
            }
        }

        internal int YAxisLength
        {
            // Positive because pixel Y grows downward: with height 300 this is 290 - 35 = 255.
            get
            {
                return ZeroYpoint - FullYpoint;
            }
        }

        internal float YAxisHalfLength
        {
            // With height 300 this is 162.5 - 35 = 127.5, half of YAxisLength.
            get
            {
                return MiddleYpoint - FullYpoint;
            }
        }

        /// <summary>
        /// 制御センターの取得設定
        /// </summary>
        public ControlCenter ControllCenter
        {
            get
            {
                return controllCenter;
            }
            set
            {
                controllCenter = value;
            }
        }

        public float WaveWidth
        {
            // Forwards to the wave drawer; no copy is kept here.
            get { return waveDrawer.WaveWidth; }
            set { waveDrawer.WaveWidth = value; }
        }

        private GraphDrawPointInfo drawPointInfo;
        private GraphScaleLevelInfo scaleLevelInfo;

        private GraphGridLineDrawer gridLineDrawer;
        private GraphFrameDrawer frameDrawer;
        private GraphScaleDrawer scaleDrawer;
        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public GraphDrawer()
        {
            axisDrawer = new GraphAxisDrawer();
            waveDrawer = new GraphWaveDrawer();

            maxValueList = new List<float>();

            calculator = new DrawingCalculator();
            drawPointInfo = new GraphDrawPointInfo();
            scaleLevelInfo = new GraphScaleLevelInfo();
            frameDrawer = new GraphFrameDrawer();

            gridLineDrawer = new GraphGridLineDrawer();

            scaleDrawer = new GraphScaleDrawer();                        
        }

        /// <summary>
        /// Same setup as the parameterless constructor, except that the wave drawer receives the
        /// given width.
        /// </summary>
        public GraphDrawer(float waveWidth)
        {
            axisDrawer = new GraphAxisDrawer();
            waveDrawer = new GraphWaveDrawer(waveWidth);

            maxValueList = new List<float>();

            calculator = new DrawingCalculator();
            drawPointInfo = new GraphDrawPointInfo();
            scaleLevelInfo = new GraphScaleLevelInfo();
            frameDrawer = new GraphFrameDrawer();

            gridLineDrawer = new GraphGridLineDrawer();

            scaleDrawer = new GraphScaleDrawer(); 
        }

        /// <summary>
        /// グラフの描画を行います
        /// </summary>
        public void DrawGraph(FormSelectInfo formInfo, GraphCustomData custom,
                                            List<List<IKiValue>> measuredList, Size picBoxSize, Graphics graphics, Color axisColor)
        {
            // Missing inputs return before the Graphics is touched, so whatever was last painted
            // stays visible.
            if (formInfo == null || custom == null || measuredList == null)
            {
                return;
            }

            // With no custom entries or no selected columns, nothing is drawn and the previously
            // stored size, count and maxima are kept.
            if (custom.CustomDataList.Count == 0 || formInfo.SelectedGraphColumnList.Count == 0)
            {
                return;
            }

            // グラフ描画エリアのサイズを取得する
            drawAreaSize = picBoxSize;

            // グラフに最初から表示する測定ポイント数を取得する
            startXPoint = custom.CustomDataList.Count;

            // 描画領域を取得する
            this.graphics = graphics;

            //clear background
            RectangleF cF = this.graphics.VisibleClipBounds;
            // Filling the visible clip bounds erases the previous frame before the axes are drawn
            // again.
            this.graphics.FillRectangle(custom.GraphBackBrush, cF);

            // 最大値を算出する
            maxValueList = calculator.ChangeMaxValue(this, measuredList, custom, formInfo);

            //軸を描画する
            axisDrawer.DrawAxis(this, custom, formInfo, custom.AxisColor);

            // 波形を描画する
            if (measuredList.Count != 0 && measuredList[0].Count > 1)
            {
                //波形データがある場合のみ波形を描画する
                waveDrawer.DrawWave(this, measuredList, custom, formInfo);
            }               
        }

        /// <summary>
        /// 重なりグラフの描画を行います
        /// </summary>
        public void DrawPileGraph(FormSelectInfo formInfo, GraphCustomData custom,
                                            List<List<List<IKiValue>>> measuredList, Size picBoxSize, Graphics graphics, Color axisColor)
        {
            if (formInfo == null || custom == null || measuredList == null)
            {
                return;
            }

            // measuredList[0] is checked here because it is indexed below for the maxima and for
            // measuredList[0][0].
            if (measuredList.Count == 0 || measuredList[0].Count == 0 || custom.CustomDataList.Count == 0 || formInfo.SelectedGraphColumnList.Count == 0)
            {
                return;
            }

            // グラフ描画エリアのサイズを取得する
            drawAreaSize = picBoxSize;

            // グラフに最初から表示する測定ポイント数を取得する
            startXPoint = custom.CustomDataList.Count;

            // 描画領域を取得する
            this.graphics = graphics;

            //clear background
            RectangleF cF = this.graphics.VisibleClipBounds;
            this.graphics.FillRectangle(custom.GraphBackBrush, cF);

            // 最大値を算出する
            maxValueList = calculator.ChangeMaxValue(this, measuredList[0], custom, formInfo);

            // Takes the element-wise maximum across all data sets, so they share one scale: [5, 8]
            // and [7, 3] merge to [7, 8]. Each later set must yield at least as many maxima as the
            // first, or the index into maxValueList goes out of range.
            for (int i = 1; i < measuredList.Count; i++)
            {
                maxValueListTemp = calculator.ChangeMaxValue(this, measuredList[i], custom, formInfo);

                for (int j = 0; j < maxValueListTemp.Count; j++)
                {
                    if (maxValueList[j] < maxValueListTemp[j])
                    {
                        maxValueList[j] = maxValueListTemp[j];
                    }
                }
            }

            //軸を描画する
            axisDrawer.DrawAxis(this, custom, formInfo, custom.AxisColor);

            // 波形を描画する
            if (measuredList.Count != 0 && measuredList[0][0].Count > 1)
            {
                //波形データがある場合のみ波形を描画する
                foreach (List<List<IKiValue>> item in measuredList)
                {
                    // Sets are drawn in list order, so later sets are painted over earlier ones,
                    // all scaled by the merged maxima.
                    waveDrawer.DrawWave(this, item, custom, formInfo);
                }
            }
        }

        /// <summary>
        /// Clears the area, then computes pixel positions from the user settings and picture box
        /// size, and the scale levels from the axis data. Both results are stored for the later
        /// wave and conversion calls.
        /// </summary>
        public void InitializationOFGraphViewer(UserDefineInfo userInfo, 
            AxisValueData axisData, 
            Size picBoxSize, 
            Graphics graphics)
        {
            RectangleF areaSize = graphics.VisibleClipBounds;
            graphics.FillRectangle(userInfo.Custom.GraphBackBrush, areaSize);


            drawPointInfo.InitDrawPointInfo(userInfo, picBoxSize);
            scaleLevelInfo.InitScaleInfo(userInfo, axisData);

            // Painting order matters: frame, grid lines and scale are drawn after the axis and can
            // paint over it.
            axisDrawer.DrawAxis(userInfo, graphics, drawPointInfo);
            frameDrawer.DrawFrame(userInfo, graphics, drawPointInfo);
            gridLineDrawer.DrawGridLine(userInfo, graphics, drawPointInfo);
            scaleDrawer.DrawScale(userInfo, graphics, drawPointInfo, scaleLevelInfo);
        }

        public void DrawOneWave(UserDefineInfo userInfo, OneWaveDrawData waveData, Graphics graphics)
        {
            // Draws with isLife set to false.
            DrawOneWave(userInfo, waveData, graphics, false);
        }

        public void DrawOneWave(UserDefineInfo userInfo, OneWaveDrawData waveData, Graphics graphics, bool isLife)
        {
            // The wave drawer gets the current scale both as a property and as an argument, so it
            // sees any scale replaced by a later initialization.
            this.waveDrawer.ScaleLevelInfo = this.scaleLevelInfo;
            this.waveDrawer.DrawWave(userInfo, waveData, graphics, drawPointInfo, scaleLevelInfo, isLife);
        }

        public void FillWaveRange(UserDefineInfo userInfo, OneWaveDrawData waveData, Graphics graphics)
        {
            this.waveDrawer.ScaleLevelInfo = this.scaleLevelInfo;
            this.waveDrawer.FillWave(userInfo, waveData, graphics, drawPointInfo, scaleLevelInfo);
        }

        public void DrawSampling(UserDefineInfo userInfo, OneWaveDrawData waveData, Graphics graphics)
        {
            this.waveDrawer.DrawSampling(userInfo, waveData, graphics, drawPointInfo, scaleLevelInfo);
        }

        /// <summary>
        /// Inverse of GetPointFromTime, but the pixel span is the draw area width rather than the
        /// right minus left axis points. With a range of 0 to 10, width 400 and left 50: gain is 40
        /// and offset is 50, so x = 250 gives 5.
        /// </summary>
        public float GetTimeFromPoint(int x)
        {
            float ret = 0;

            float maxY = scaleLevelInfo.MaxScaleOfXAxis - scaleLevelInfo.MinScaleOfXAxis;

            // A zero-width time range would make the gain infinite, so 0 is returned instead.
            if (Math.Abs(maxY) < 0.00001)
            {
                return 0;
            }

            float gain = this.drawPointInfo.GetDrawAreaSize().Width / maxY;
            float offset = (this.drawPointInfo.LeftPointOfXAxis) - gain * scaleLevelInfo.MinScaleOfXAxis;

            ret = ((float)x - offset) / gain;

            return ret;
        }

        public float GetMaxScaleOfXAxis()
        {
            return this.scaleLevelInfo.MaxScaleOfXAxis;
        }

        public float GetMinScaleOfXAxis()
        {
            return this.scaleLevelInfo.MinScaleOfXAxis;
        }

        public int GetPointFromTime(float time)
        {
            int ret = 0;
            float maxY = scaleLevelInfo.MaxScaleOfXAxis - scaleLevelInfo.MinScaleOfXAxis;

            if (Math.Abs(maxY) < 0.00001)
            {
                return 0;
            }

            // With left 50, right 450 and a range of 0 to 10: gain is 40 and offset is 50, so time
            // 5 maps to pixel 250. The int cast truncates toward zero.
            float gain = (this.drawPointInfo.RightPointOfXAxis - this.drawPointInfo.LeftPointOfXAxis) / maxY;
            float offset = (float)(this.drawPointInfo.LeftPointOfXAxis) - gain * scaleLevelInfo.MinScaleOfXAxis;

            ret = (int)(time * gain + offset);

            return ret;
        }


        /// <summary>
        /// Linear map from a data value to a pixel coordinate.
        /// </summary>
        private float GetPoint(float val, float gain, float offset)
        {
            return (offset + val * gain);
        }


        /// <summary>
        /// Pixels per data unit for mapping [b1, b2] onto [a1, a2]. Equal b values give an infinite
        /// or NaN float result, not an exception.
        /// </summary>
        private float GetGain(int a1, int a2, float b1, float b2)
        {
            return ((float)(a2 - a1) / (b2 - b1));
        }

        /// <summary>
        /// The pixel position that data value 0 maps to.
        /// </summary>
        private float GetOffset(int a1, float b1, float gain)
        {
            return (float)(a1 - b1 * gain);
        }

        /// <summary>
        /// Clamps the point into the axis rectangle, so out-of-range samples are drawn on the
        /// border instead of outside it.
        /// </summary>
        private PointF XY2Point(float x, float y)
        {
            //引数の点X，Yが線GをはみだしたX×Yを調整出力する方法
            PointF p = new PointF((float)Math.Min(Math.Max(x, drawPointInfo.LeftPointOfXAxis), drawPointInfo.RightPointOfXAxis), (float)Math.Min(Math.Max(y, drawPointInfo.TopPointOfYAxis), drawPointInfo.BottomPointOfYAxis));

            return p;
        }
        /// <summary>
        /// グラフ線を描画する
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p"></param>
        /// <param name="axis"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void DrawWave(Graphics g, Pen p, int axis, List<float> x, List<float> y)
        {
            float gainX;
            float offsetX;
            float gainY;
            float offsetY;
            float scaleYMin = 0;
            float scaleYMax = 1;

            // 指定軸の最小値、最大値を求める
            switch (axis)
            {
                case 0:
                    scaleYMin = scaleLevelInfo.ScaleLevelOfY1AxisList[0];
                    scaleYMax = scaleLevelInfo.ScaleLevelOfY1AxisList[scaleLevelInfo.ScaleLevelOfY1AxisList.Count - 1];

                    break;
                case 1:
                    scaleYMin = scaleLevelInfo.ScaleLevelOfY2AxisList[0];
                    scaleYMax = scaleLevelInfo.ScaleLevelOfY2AxisList[scaleLevelInfo.ScaleLevelOfY2AxisList.Count - 1];
                    break;
                case 2:
                    scaleYMin = scaleLevelInfo.ScaleLevelOfY3AxisList[0];
                    scaleYMax = scaleLevelInfo.ScaleLevelOfY3AxisList[scaleLevelInfo.ScaleLevelOfY3AxisList.Count - 1];
                    break;
                case 3:
                    scaleYMin = scaleLevelInfo.ScaleLevelOfY4AxisList[0];
                    scaleYMax = scaleLevelInfo.ScaleLevelOfY4AxisList[scaleLevelInfo.ScaleLevelOfY4AxisList.Count - 1];
                    break;
            }

            gainX = this.GetGain(drawPointInfo.LeftPointOfXAxis, drawPointInfo.RightPointOfXAxis, this.scaleLevelInfo.MinScaleOfXAxis, this.scaleLevelInfo.MaxScaleOfXAxis);
            offsetX = this.GetOffset(drawPointInfo.LeftPointOfXAxis, this.scaleLevelInfo.MinScaleOfXAxis, gainX);
            // Gain is negative because the bottom pixel is larger than the top one. With bottom
            // 300, top 50 and a range of 0 to 100, gain is -2.5 and offset is 300, so y = 40 lands
            // at pixel 200.
            gainY = this.GetGain(drawPointInfo.BottomPointOfYAxis, drawPointInfo.TopPointOfYAxis, scaleYMin, scaleYMax);
            offsetY = GetOffset(drawPointInfo.BottomPointOfYAxis, scaleYMin, gainY);

            // Each pass draws the segment from sample i to i + 1. Drawing stops once either list
            // runs out, so at most min(x.Count, y.Count) - 1 segments are drawn.
            for (int i = 0; i < x.Count - 1; i++)
            {
                if (i >= y.Count - 1)
                {
                    return;
                }
                g.DrawLine(p, XY2Point(this.GetPoint(x[i], gainX, offsetX), this.GetPoint(y[i], gainY, offsetY)),
                             XY2Point(this.GetPoint(x[i + 1], gainX, offsetX), this.GetPoint(y[i + 1], gainY, offsetY)));
            }
        }
        /// <summary>
        /// Exposes the same pixel-position object that InitializationOFGraphViewer fills and the
        /// wave calls read.
        /// </summary>
        public GraphDrawPointInfo GraphDrawPointInfo
        {
            get
            {
                return this.drawPointInfo;
            }
        }

        /// <summary>
        /// Exposes the live scale object, so changes made by the caller affect later conversions
        /// and wave drawing.
        /// </summary>
        public GraphScaleLevelInfo GraphScaleLevelInfo
        {
            get
            {
                return this.scaleLevelInfo;
            }
        }
    }
}
