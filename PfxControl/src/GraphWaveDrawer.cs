/*
 * Draws measured waveforms on a GDI+ Graphics surface in two ways. The live-test DrawWave stores
 * its GraphDrawer, custom data and form info in fields. For each Y column in a list of lists whose
 * first list holds the X values, it turns consecutive sample pairs into pixels through
 * GetInterval, GetDrawYPoint and GetDrawXPoint, then draws segments. The other entry points
 * (DrawWave, FillWave and DrawSampling with GraphDrawPointInfo and GraphScaleLevelInfo) first call
 * SetWaveColor and GetXPosInterval/GetYPosInterval, which fill the shared fields xPosInterval,
 * yPosInterval and centerValueOfYAxis that GetDrawPosition reads, so those calls must come before
 * any position is computed. CheckDrawData clamps points into the plot area, and DrawWaveLine
 * splits segments that cross its top or bottom limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

using MelmeVo;
using ResultModel;

namespace PfxControl
{
    /// <summary>
    /// グラフ描画クラス
    /// </summary>
    internal class GraphWaveDrawer
    {
        #region 内部変数
        /// <summary>
        /// グラフ目盛情報
        /// </summary>
        private GraphDrawer drawer;
        /// <summary>
        /// グラフィックスオブジェクト
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// カスタムデータ
        /// </summary>
        private GraphCustomData custom;
        /// <summary>
        /// フォームで選択した情報
        /// </summary>
        private FormSelectInfo formInfo;
        /// <summary>
        /// グラフスケール情報
        /// </summary>
        private GraphScaleLevelInfo scaleLevelInfo;
        /// <summary>
        /// X軸の座標一つ当たりの間隔（星取線描画用）
        /// </summary>
        private float xPosInterval;
        /// <summary>
        /// Y軸の座標一つ当たりの間隔（星取線描画用）
        /// </summary>
        private float yPosInterval;
        /// <summary>
        /// Y軸の中央値（星取線描画用）
        /// </summary>
        private float centerValueOfYAxis;

        /// <summary>
        /// 元にする描画位置
        /// </summary>
        private PointF originDrawPos;
        /// <summary>
        /// 描画位置
        /// </summary>
        private PointF nextDrawPos;
        /// <summary>
        /// ポイントのアレー
        /// </summary>
        private PointF[] fillPoints;
        /// <summary>
        /// 波形のペン
        /// </summary>
        private Pen wavePen;
        /// <summary>
        /// 波形の色
        /// </summary>
        private Color waveColor;
        /// <summary>
        /// 波形の幅
        /// </summary>
        private float waveWidth;
        /// <summary>
        /// 塗りつぶし色
        /// </summary>
        private SolidBrush fillColor;
        /// <summary>
        /// サンプリング色
        /// </summary>
        private SolidBrush samplingColor;
        /// <summary>
        /// サンプリング用の枠色
        /// </summary>
        private SolidBrush samplingFrameColor;
        /// <summary>
        /// サンプリング定数
        /// </summary>
        private readonly int Y_POINT_REVISION_OF_SAMPLING = 10;
        /// <summary>
        /// サンプリング定数
        /// </summary>
        private readonly int SAMPLING_DOT_SIZE = 1;
        /// <summary>
        /// サンプリング定数
        /// </summary>
        private readonly int LEFT_POINT_REVISION_OF_SAMPLING = 2;
        /// <summary>
        /// サンプリング定数
        /// </summary>
        private readonly int RIGHT_POINT_REVISION_OF_SAMPLING = -3;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GraphWaveDrawer()
        {
            // Default width for wavePen in the second drawing path; DrawOneWave ignores it and
            // uses each custom entry's LineWidth instead.
            waveWidth = 1.2f;  // それなりに不細工な波形の太さ
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="waveWidth">指定波形幅</param>
        public GraphWaveDrawer(float waveWidth)
        {
            // Lets the caller pick the width later applied to wavePen by DrawWave and
            // DrawSampling.
            this.waveWidth = waveWidth;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// グラフスケールレベル情報
        /// </summary>
        public GraphScaleLevelInfo ScaleLevelInfo
        {
            get { return scaleLevelInfo; }
            // GetDrawPosition reads this field, not the scale info passed to the drawing methods,
            // so in auto range its X origin (MinScaleOfXAxis) comes from whatever was assigned
            // here.
            set { scaleLevelInfo = value; }
        }

        /// <summary>
        /// 波形の幅
        /// </summary>
        public float WaveWidth
        {
            // A new value only affects pens built afterwards, because wavePen is recreated on each
            // DrawWave or DrawSampling call.
            get { return waveWidth; }
            set { waveWidth = value; }
        }

        #endregion

        #region メソッド群
        #region 1:試験データの渡されたリストを元に一つの波形を描くメソッド
        /// <summary>
        /// 波形描画（1:試験中用）
        /// </summary>
        /// <param name="waveDataX">X軸値</param>
        /// <param name="waveDataY">Y軸値</param>
        /// <param name="waveNum">波形番号</param>
        /// <param name="maxValueY">Y軸最大値</param>
        private void DrawOneWave(List<IKiValue> waveDataX, List<IKiValue> waveDataY,
                                 int waveNum, float maxValueY)
        {
            // Nullチェック
            if (waveDataX == null || waveDataY == null)
            {
                // Either list missing leaves nothing to pair, so the wave is silently skipped.
                return;
            }

            // 単位変換省略時は処理を終了
            if (maxValueY == 0 || drawer.MaxValueList[0] == 0 || waveDataX.Count == 0 || waveDataY.Count == 0)
            {
                // A zero maxValueY or a zero first entry of MaxValueList would be a divisor in the
                // auto-range scale factors, so nothing is drawn; empty lists also end here.
                return;
            }


            // Overwritten by GetInterval; it is the first index i whose segment from sample i-1 to
            // sample i is drawn.
            int start = 1;
            float intervalX;

            // Y軸の提供する高さ分をデータの最大値で除算し、描画倍率を取得しておく
            float intervalY;
            // Fixed range maps AxisMax - AxisMin onto the full Y height (twice YAxisHalfLength),
            // e.g. half length 100 over 0..50 gives 4 px per unit; otherwise half the height
            // covers 1.2 times maxValueY, e.g. max 50 gives 100/60 ≈ 1.67, so the peak reaches
            // five sixths of the half height.
            if (custom.CustomDataList[waveNum].IsAutoRange == RangeMode.RM_FIX)
            {
                if (custom.CustomDataList[waveNum].AxisMax - custom.CustomDataList[waveNum].AxisMin != 0)
                {
                    intervalY = (drawer.YAxisHalfLength * 2) / (custom.CustomDataList[waveNum].AxisMax - custom.CustomDataList[waveNum].AxisMin);
                }
                else
                {
                    // A zero-width range falls back to a span of 0.1 units so the factor stays
                    // finite.
                    intervalY = (drawer.YAxisHalfLength * 2) / 0.1f;
                }

            }
            else
            {
                // Y軸の半分の高さをデータの最大値で除算し、描画倍率を取得しておく
                intervalY = drawer.YAxisHalfLength / (maxValueY * 1.2f);
            }
            // Both points are reused across iterations; GetDrawYPoint writes their Y and
            // GetDrawXPoint their X through ref.
            PointF drawPoint = new PointF();
            PointF drawNextPoint = new PointF();

            // One pen per wave, colored and sized from this wave's own custom entry.
            Pen pen = new Pen(custom.CustomDataList[waveNum].LineColor,
                            custom.CustomDataList[waveNum].LineWidth);

            // 自動レンジ or 手動レンジで最大値を決められない場合は、X軸順番で描画ポイント数が決まる
            GetInterval(out intervalX, out start);

            // Each pass draws the segment from sample i-1 to sample i, which is why the loop never
            // starts below 1.
            for (int i = start; i < waveDataX.Count; i++)
            {
                // A null value at either end skips only this segment, leaving a gap in the line.
                if (waveDataY[i - 1] == null || waveDataY[i] == null ||
                    waveDataX[i - 1] == null || waveDataX[i] == null)
                {
                    continue;
                }

                // Y軸の項目に合わせ送られてきたデータを描画値に変換する
                GetDrawYPoint(waveDataY, i, intervalY, waveNum, ref drawPoint, ref drawNextPoint);

                // 軸の項目に合わせ送られてきたデータを描画値に変換する
                GetDrawXPoint(waveDataX, i, intervalX, ref drawPoint, ref drawNextPoint);
                // The log X mapping can give infinite or NaN X, for example Math.Log of 0 or a
                // base of 1, and such segments are skipped.
                if (float.IsInfinity(drawPoint.X) || float.IsNaN(drawPoint.X)
                    || float.IsInfinity(drawNextPoint.X) || float.IsNaN(drawNextPoint.X))
                {
                    continue;
                }

                // 線を引く
                graphics.DrawLine(pen, drawPoint, drawNextPoint);

                // When the X entry is in fixed range, drawing stops once a segment reaches the
                // right end FullXpoint, and the remaining samples are not drawn.
                if (custom.CustomDataList[0].IsAutoRange == RangeMode.RM_FIX)
                {
                    if (drawNextPoint.X >= drawer.FullXpoint)
                    {
                        break;
                    }
                }
            }
        }
        #endregion

        #region Y座標変換
        /// <summary>
        /// Y座標変換
        /// </summary>
        /// <param name="waveDataY">Y軸値</param>
        /// <param name="count">指定番号</param>
        /// <param name="intervalY">Y軸の間隔</param>
        /// <param name="waveNum">波形番号</param>
        /// <param name="drawPoint">描画ポイントX</param>
        /// <param name="drawNextPoint">描画ポイントY</param>
        private void GetDrawYPoint(List<IKiValue> waveDataY, int count, float intervalY,
                                   int waveNum, ref PointF drawPoint, ref PointF drawNextPoint)
        {
            // Values are negated because screen Y grows downward, so a larger value must give a
            // smaller pixel Y.
            float tmpWaveY = -waveDataY[count - 1].ToFloat();
            float tmpWaveNextY = -waveDataY[count].ToFloat();
            // COP/効率に入れたユーザ関数値とＸＹ座標とペアにして表示
            if (formInfo.SelectedGraphColumnList[waveNum] == SelectedColumn.USER_DEFINE)
            {
                // User-defined columns apply v*a - b to the already negated value, which equals
                // -(x*a + b) for the raw value x.
                tmpWaveY = (tmpWaveY * formInfo.UserDef_a - formInfo.UserDef_b);
                tmpWaveNextY = (tmpWaveNextY * formInfo.UserDef_a - formInfo.UserDef_b);
            }

            if (custom.CustomDataList[waveNum].IsAutoRange == RangeMode.RM_FIX)
            {
                // FullYpoint is the top of the axis, so AxisMax lands on the top and AxisMin on
                // the bottom. Example: AxisMax 50, value 20, intervalY 4 gives FullYpoint +
                // 4*(50-20) = FullYpoint + 120.
                drawPoint.Y = drawer.FullYpoint
                                + (intervalY * (custom.CustomDataList[waveNum].AxisMax + tmpWaveY));
                // Values above AxisMax are pinned to the top edge, and values below AxisMin to the
                // bottom edge at FullYpoint + 2*YAxisHalfLength.
                if (drawPoint.Y <= drawer.FullYpoint)
                {
                    drawPoint.Y = drawer.FullYpoint;
                }
                if (drawPoint.Y >= drawer.FullYpoint + (drawer.YAxisHalfLength * 2))
                {
                    drawPoint.Y = drawer.FullYpoint + (drawer.YAxisHalfLength * 2);
                }


                // Same mapping and clamping for the segment's end sample.
                drawNextPoint.Y = drawer.FullYpoint
                                + (intervalY * (custom.CustomDataList[waveNum].AxisMax + tmpWaveNextY));
                if (drawNextPoint.Y <= drawer.FullYpoint)
                {
                    drawNextPoint.Y = drawer.FullYpoint;
                }
                if (drawNextPoint.Y >= drawer.FullYpoint + (drawer.YAxisHalfLength * 2))
                {
                    drawNextPoint.Y = drawer.FullYpoint + (drawer.YAxisHalfLength * 2);
                }
            }
            else
            {
                // Auto range puts zero at MiddleYpoint with no clamping, so only values within 1.2
                // times the maximum stay inside the half height.
                drawPoint.Y = drawer.MiddleYpoint + (intervalY * tmpWaveY);
                drawNextPoint.Y = drawer.MiddleYpoint + (intervalY * tmpWaveNextY);
            }
        }
        #endregion

        #region X座標変換
        /// <summary>
        /// X座標変換（対数展開対応）
        /// </summary>
        /// <param name="waveDataX">X軸値</param>
        /// <param name="count">指定番号</param>
        /// <param name="intervalX">Ｘ軸間隔</param>
        /// <param name="drawPoint">描画ポイントX</param>
        /// <param name="drawNextPoint">描画ポイントY</param>
        private void GetDrawXPoint(List<IKiValue> waveDataX, int count, float intervalX,
                                   ref PointF drawPoint, ref PointF drawNextPoint)
        {
            // 通常トレースの場合（試験開始からの経過時間）
            if (formInfo.GraphMode == GraphMode.GM_NORMAL)
            {
                // Every wave takes its X rules from CustomDataList[0], the X entry. Auto range
                // measures X from zero.
                if (custom.CustomDataList[0].IsAutoRange == RangeMode.RM_AUTO)
                {
                    drawPoint.X = drawer.StartXPoint + (intervalX * waveDataX[count - 1].ToFloat());
                    drawNextPoint.X = drawer.StartXPoint + (intervalX * waveDataX[count].ToFloat());
                }
                else if (custom.CustomDataList[0].IsAutoRange == RangeMode.RM_SCROLL)
                {
                    // Scroll and fixed range both measure from AxisMin, e.g. AxisMin 100, value
                    // 130, intervalX 2 gives StartXPoint + 60; the two branches compute the same
                    // thing.
                    drawPoint.X = drawer.StartXPoint + (intervalX * (waveDataX[count - 1].ToFloat() - custom.CustomDataList[0].AxisMin));
                    drawNextPoint.X = drawer.StartXPoint + (intervalX * (waveDataX[count].ToFloat() - custom.CustomDataList[0].AxisMin));
                }
                else
                {
                    drawPoint.X = drawer.StartXPoint + (intervalX * (waveDataX[count - 1].ToFloat() - custom.CustomDataList[0].AxisMin));
                    drawNextPoint.X = drawer.StartXPoint + (intervalX * (waveDataX[count].ToFloat() - custom.CustomDataList[0].AxisMin));
                }
            }
            else
            {
                // Any other graph mode places sample indexes, not X values, on a logarithmic axis
                // whose base is the displayed span, so an index equal to the span lands at the
                // axis end.
                int graphCount;
                int tempCount;
                double displaySeconds;
                if (custom.CustomDataList[0].IsAutoRange == RangeMode.RM_AUTO)
                {
                    // Auto range uses the index itself and the list length as the span; this
                    // branch draws from count to count+1, while the linear branch draws from
                    // count-1 to count.
                    graphCount = count;
                    tempCount = count + 1;
                    displaySeconds = waveDataX.Count;
                }
                else if (custom.CustomDataList[0].IsAutoRange == RangeMode.RM_SCROLL)
                {
                    // Scroll and fixed range shift the index by AxisMin, so index AxisMin+1
                    // becomes 1, whose log is 0 and lands on StartXPoint.
                    graphCount = (int)(count - custom.CustomDataList[0].AxisMin);
                    tempCount = (int)(count - custom.CustomDataList[0].AxisMin + 1);
                    displaySeconds = custom.CustomDataList[0].AxisMax - custom.CustomDataList[0].AxisMin;
                }
                else
                {
                    graphCount = (int)(count - custom.CustomDataList[0].AxisMin);
                    tempCount = (int)(count - custom.CustomDataList[0].AxisMin + 1);
                    displaySeconds = custom.CustomDataList[0].AxisMax - custom.CustomDataList[0].AxisMin;
                }
                // Example: XAxisLength 600, span 100, graphCount 10 gives 600*log100(10) = 300,
                // the middle of the axis.
                float tempDrawPoint = (float)(drawer.XAxisLength * Math.Log(graphCount, displaySeconds));
                float tempDrawNextPoint = (float)(drawer.XAxisLength * Math.Log(tempCount, displaySeconds));
                drawPoint.X = drawer.StartXPoint + tempDrawPoint;
                drawNextPoint.X = drawer.StartXPoint + tempDrawNextPoint;
            }
        }
        #endregion

        #region X座標整形
        /// <summary>
        /// X座標整形
        /// 自動レンジ（サンプリング）、手動レンジの時は変換データ軸が物理量（時刻など）直線なのと、
        /// データ１点あたり１ポイントなのでアクセス回数２倍のほうがよい
        /// それ以上はループ用初期値nとｉの間隔算出を求める必要あり
        /// </summary>
        /// <param name="interval">間隔</param>
        /// <param name="cnt">連番</param>
        private void GetInterval(out float interval, out int cnt)
        {
            // Returns pixels per X unit and DrawOneWave's first loop index, both chosen by the X
            // entry's range mode.
            if (custom.CustomDataList[0].IsAutoRange == RangeMode.RM_AUTO)
            {
                // Auto range gives pixels per unit of the first maximum value, e.g. XAxisLength
                // 600 with max 300 gives 2 px per unit.
                interval = drawer.XAxisLength / drawer.MaxValueList[0];
                // Starting at 1 makes the first segment join samples 0 and 1.
                cnt = 1;
            }
            else if (custom.CustomDataList[0].IsAutoRange == RangeMode.RM_SCROLL)
            {
                // 変換データ
                interval = (drawer.XAxisLength) / (float)(custom.CustomDataList[0].AxisMax - custom.CustomDataList[0].AxisMin);
                // Scroll range spreads the axis length over AxisMax - AxisMin, e.g. 600 px over
                // 0..120 gives 5 px per unit.
                cnt = 1; //0は時系列なので飛ばす
            }
            else
            {
                // サンプリング有
                interval = (drawer.XAxisLength) / (custom.CustomDataList[0].AxisMax - custom.CustomDataList[0].AxisMin);
                // Fixed range treats AxisMin as a sample index: with AxisMin 50 the loop starts at
                // 51, so the first segment begins at sample 50 and earlier samples are not drawn.
                cnt = (int)custom.CustomDataList[0].AxisMin + 1;
            }
        }
        #endregion

        #region Ｙ座標整形
        /// <summary>
        /// Ｙ座標整形
        /// </summary>
        /// <param name="waveData">描画する値</param>
        /// <param name="waveNum">波形番号</param>
        /// <returns>整形された値</returns>
        private float ChangeWaveY(float waveData, int waveNum)
        {
            // 整形後の差波データ
            float ret;

            // Clamps a value into 1.2 times the entry's AxisMin..AxisMax, e.g. AxisMax 50 and
            // AxisMin -10 give -12..60, so 70 returns 60.
            if (waveData >= (custom.CustomDataList[waveNum].AxisMax * 1.2f))
            {
                ret = custom.CustomDataList[waveNum].AxisMax * 1.2f;
            }
            else if (waveData <= (custom.CustomDataList[waveNum].AxisMin * 1.2f))
            {
                ret = custom.CustomDataList[waveNum].AxisMin * 1.2f;
            }
            else
            {
                ret = waveData;
            }

            return ret;
        }

        /// <summary>
        /// Ｙ軸の最大値を取得
        /// </summary>
        /// <param name="waveNum">波形番号</param>
        /// <param name="n">列データ番号</param>
        /// <returns>Y軸の最大値</returns>
        private float GetMaxValue(int waveNum, int n)
        {
            // 最大値取得
            float maxValueY = 0;

            // Auto range takes column n's maximum from MaxValueList; otherwise the larger
            // magnitude of AxisMax and AxisMin is used, e.g. AxisMax 30 and AxisMin -80 give 80.
            if (custom.CustomDataList[waveNum].IsAutoRange == RangeMode.RM_AUTO)
            {
                maxValueY = drawer.MaxValueList[n];
            }
            else
            {
                if (custom.CustomDataList[waveNum].AxisMax > Math.Abs(custom.CustomDataList[waveNum].AxisMin))
                {
                    maxValueY = custom.CustomDataList[waveNum].AxisMax;
                }
                else
                {
                    maxValueY = Math.Abs(custom.CustomDataList[waveNum].AxisMin);
                }
            }

            return maxValueY;
        }
        #endregion

        #region 複数データの渡されたリストから波形を描く（試験中用）
        /// <summary>
        /// 波形描画（試験中用）
        /// </summary>
        /// <param name="graphDrawer"></param>
        /// <param name="measuredList"></param>
        /// <param name="customData"></param>
        /// <param name="formInfo"></param>
        internal void DrawWave(GraphDrawer graphDrawer, List<List<IKiValue>> measuredList,
                              GraphCustomData customData, FormSelectInfo formInfo)
        {
            // すべてのパラメータを保持
            this.drawer = graphDrawer;
            // The fields are assigned before the null checks, so the helpers always work on this
            // call's objects; the graphics surface comes from the GraphDrawer.
            this.graphics = drawer.Graphics;
            this.custom = customData;
            this.formInfo = formInfo;

            // Nullチェック
            if (drawer.MaxValueList == null || custom == null || formInfo == null
                || measuredList == null)
            {
                return;
            }
            // 最大値リストが空ならば処理終了
            if (drawer.MaxValueList.Count == 0 || measuredList.Count == 0)
            {
                // Empty lists leave nothing to draw.
                return;
            }

            // 波形番号
            int waveNum = 1;
            // waveNum indexes custom entries and starts at 1 because entry 0 belongs to the X
            // axis; measuredList[0] holds the X values shared by every wave.
            float maxValueY;

            // 受け取ってきた最大値分の回数だけ描画してゆく
            for (int n = 1; n < measuredList.Count; n++)
            {
                // n indexes both MaxValueList and measuredList, so those two lists line up column
                // for column.
                maxValueY = GetMaxValue(waveNum, n);

                // 波形を描画
                DrawOneWave(measuredList[0], measuredList[n], waveNum, maxValueY);

                // 複合チャンバの場合は２波形描画が必要
                if (customData.CustomDataList[waveNum].Caption == "cell\n[V]")
                {
                    // An entry whose Caption equals one of the two cell captions owns two
                    // consecutive data columns: n advances and the next column is drawn with the
                    // same entry and scale, so waveNum moves once for two columns.
                    n++;
                    // 波形を描画
                    DrawOneWave(measuredList[0], measuredList[n], waveNum, maxValueY);
                }
                else if (customData.CustomDataList[waveNum].Caption == "cell\n[℃]")
                {
                    n++;
                    // 波形を描画
                    DrawOneWave(measuredList[0], measuredList[n], waveNum, maxValueY);
                }
                // waveNum advances once per custom entry, while n may advance twice.
                waveNum++;
            }
        }

        #endregion

        #region 星取線（波形）
        /// <summary>
        /// ｘ軸の隣の座標までの間隔計算
        /// </summary>
        /// <param name="userInfo">ユーザ定義情報</param>
        /// <param name="waveData">波形データ</param>
        /// <param name="drawPointInfo">座標情報</param>
        /// <param name="scaleLevelInfo">スケール情報</param>
        private void GetXPosInterval(UserDefineInfo userInfo, OneWaveDrawData waveData,
                                     GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo)
        {
            // Pixels per X unit: draw-area width over the scale span, e.g. width 500 over 0..250
            // gives 2; the result is kept in xPosInterval for GetDrawPosition.
            xPosInterval = drawPointInfo.GetDrawAreaSize().Width
                         / (scaleLevelInfo.MaxScaleOfXAxis - scaleLevelInfo.MinScaleOfXAxis);
        }

        /// <summary>
        /// ｙ軸の隣の座標までの間隔計算
        /// </summary>
        /// <param name="userInfo">ユーザ定義情報</param>
        /// <param name="waveData">波形データ</param>
        /// <param name="drawPointInfo">座標情報</param>
        /// <param name="scaleLevelInfo">スケール情報</param>
        private void GetYPosInterval(UserDefineInfo userInfo, OneWaveDrawData waveData,
                                     GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo)
        {
            float max, min;

            // Finds the Y axis for this wave by matching YName against the selected columns from
            // index 1 (index 0 is X); the loop bound is the length of XCoordinatesOfGrapPos.
            int i = 0;
            // 対象Ｙ軸設定取得
            for (; i < drawPointInfo.XCoordinatesOfGrapPos.Length; i++)
            {
                if (waveData.YName == userInfo.Info.SelectedGraphColumnList[i + 1])
                {
                    break;
                }
            }
            // 合致しない場合
            if (drawPointInfo.XCoordinatesOfGrapPos.Length <= i)
            {
                // With no match, the first axis's settings are used.
                i = 0;
            }

            // 波形描画時のaxis設定情報取得
            max = scaleLevelInfo.MaxScaleOfYAxisList[i];
            min = scaleLevelInfo.MinScaleOfYAxisList[i];
            // The centre value is the offset GetDrawPosition subtracts, so it lands on the X-axis
            // row.
            centerValueOfYAxis = scaleLevelInfo.CenterScaleOfYAxisList[i];

            // Pixels per Y unit, e.g. height 400 over -50..150 gives 2.
            yPosInterval = drawPointInfo.GetDrawAreaSize().Height / (max - min);

            // 効率の+-補正
            if (userInfo.Info.ViewType == ViewTypeGraph.GT_EFFICIENCY)
            {
                // Efficiency views scale this factor by a per-axis multiplier from the scale info.
                yPosInterval *= scaleLevelInfo.IntervalOfEfficiency[i];
            }
        }

        /// <summary>
        /// 描画ポイント
        /// </summary>
        /// <param name="userInfo">ユーザ定義情報</param>
        /// <param name="xDataList">X軸リスト</param>
        /// <param name="yDataList">Y軸リスト</param>
        /// <param name="drawPointInfo">座標情報</param>
        /// <param name="drawCnt">描画カウント</param>
        /// <returns>描画Point</returns>
        private PointF GetDrawPosition(UserDefineInfo userInfo, List<float> xDataList,
                                    List<float> yDataList, GraphDrawPointInfo drawPointInfo, int drawCnt)
        {
            // Needs GetXPosInterval and GetYPosInterval to have run. Y is measured from
            // centerValueOfYAxis and subtracted from the X-axis row because screen Y grows
            // downward, e.g. centre 50, value 70 and yPosInterval 2 put the point 40 px above
            // YCoordinatesOfXAxis; nothing is clamped here.
            PointF drawPos = new PointF();

            // X軸描画位置算出
            if (userInfo.Custom.CustomDataList[0].IsAutoRange == RangeMode.RM_AUTO)
            {
                // The left edge stands for the scale minimum in auto range and for the first
                // entry's AxisMin otherwise.
                drawPos.X = drawPointInfo.LeftPointOfXAxis
                          + xPosInterval * (xDataList[drawCnt] - scaleLevelInfo.MinScaleOfXAxis);
            }
            else
            {
                drawPos.X = drawPointInfo.LeftPointOfXAxis
                          + xPosInterval * (xDataList[drawCnt] - userInfo.Custom.CustomDataList[0].AxisMin);
            }

            // Y軸描画位置算出
            drawPos.Y = drawPointInfo.YCoordinatesOfXAxis
                      - yPosInterval * (yDataList[drawCnt] - centerValueOfYAxis);

            return drawPos;
        }

        /// <summary>
        /// 描画データ位置判定
        /// </summary>
        /// <param name="drawPointInfo">指定情報</param>
        /// <param name="drawPoint">描画点</param>
        /// <returns>補正描画点</returns>
        private PointF CheckDrawData(GraphDrawPointInfo drawPointInfo, PointF drawPoint)
        {
            // x座標
            if (drawPoint.X > drawPointInfo.RightPointOfXAxis)
            {
                // Each coordinate is clamped on its own into the plot rectangle; PointF is a
                // struct, so the caller's value is unchanged and the clamped copy is returned.
                drawPoint.X = drawPointInfo.RightPointOfXAxis;
            }
            else if (drawPoint.X < drawPointInfo.LeftPointOfXAxis)
            {
                drawPoint.X = drawPointInfo.LeftPointOfXAxis;
            }

            // y座標
            if (drawPoint.Y < drawPointInfo.TopPointOfYAxis)
            {
                drawPoint.Y = drawPointInfo.TopPointOfYAxis;
            }
            else if (drawPoint.Y > drawPointInfo.BottomPointOfYAxis)
            {
                drawPoint.Y = drawPointInfo.BottomPointOfYAxis;
            }

            return drawPoint;
        }

        /// <summary>
        /// 波形の描画
        /// </summary>
        /// <param name="graphics">グラフィック</param>
        /// <param name="drawPointInfo">座標情報</param>
        /// <param name="startPos">開始フレーム</param>
        /// <param name="endPos">終了フレーム</param>
        private void DrawWaveLine(Graphics graphics, GraphDrawPointInfo drawPointInfo,
                                PointF startPos, PointF endPos)
        {
            // 傾き算出で0除算・傾き0にならないよう微調整
            if (endPos.X == startPos.X || endPos.Y == startPos.Y)
            {
                // Equal X would make the slope divide by zero, and equal Y would give a zero slope
                // that breaks the later X = (Y - b)/a; moving the end point by 0.0001 avoids both.
                endPos.X += 0.0001f;
                endPos.Y += 0.0001f;
            }

            // 表示範囲外を含み、かつ両点とも同じ側の範囲外ではない場合
            if (!(drawPointInfo.TopPointOfYAxis <= startPos.Y && startPos.Y <= drawPointInfo.BottomPointOfYAxis
               && drawPointInfo.TopPointOfYAxis <= endPos.Y && endPos.Y <= drawPointInfo.BottomPointOfYAxis)
             && !(drawPointInfo.TopPointOfYAxis > startPos.Y && drawPointInfo.TopPointOfYAxis > endPos.Y)
             && !(startPos.Y > drawPointInfo.BottomPointOfYAxis && endPos.Y > drawPointInfo.BottomPointOfYAxis))
            {
                // 上限越えと下限越えの組合せ
                if ((drawPointInfo.TopPointOfYAxis > startPos.Y && drawPointInfo.BottomPointOfYAxis < endPos.Y)
                 || (startPos.Y > drawPointInfo.BottomPointOfYAxis && drawPointInfo.TopPointOfYAxis > endPos.Y))
                {
                    // One end is above the top and the other below the bottom, so the line crosses
                    // both limits. Example: start (0,-20), end (10,120), top 0, bottom 100 give
                    // slope 14 and intercept -20, with crossings at X ≈ 1.43 (top) and 8.57
                    // (bottom).
                    PointF startPos1 = new PointF();
                    PointF startPos2 = new PointF();

                    // 傾き(a)と切片(b)求める
                    float a = (endPos.Y - startPos.Y) / (endPos.X - startPos.X);
                    float b = startPos.Y - (a * startPos.X);

                    // 変更ポイント１個目算出
                    if (startPos.Y > drawPointInfo.BottomPointOfYAxis)
                    {
                        // Start below the bottom: the first crossing is the bottom edge and the
                        // second the top edge.
                        startPos1.Y = drawPointInfo.BottomPointOfYAxis;   // 変更点
                        startPos2.Y = drawPointInfo.TopPointOfYAxis;      // 変更点
                    }
                    else if (startPos.Y < drawPointInfo.TopPointOfYAxis)
                    {
                        // Start above the top: the order of the two edges is reversed.
                        startPos1.Y = drawPointInfo.TopPointOfYAxis;      // 変更点
                        startPos2.Y = drawPointInfo.BottomPointOfYAxis;   // 変更点
                    }
                    else
                    {
                        // Any other combination draws nothing.
                        return;
                    }
                    // The start is clamped onto the edge it lies beyond, so the first stroke runs
                    // along that edge from the start's X to the crossing.
                    startPos = CheckDrawData(drawPointInfo, startPos);
                    // Each crossing X comes from the line equation solved for that edge's Y.
                    startPos1.X = (startPos1.Y - b) / a;   // 変更点
                    startPos2.X = (startPos2.Y - b) / a;   // 変更点

                    // 描画範囲を超えている無し確認
                    startPos1 = CheckDrawData(drawPointInfo, startPos1);
                    startPos2 = CheckDrawData(drawPointInfo, startPos2);

                    // 再構成後の線で波形描画
                    graphics.DrawLine(wavePen, startPos, startPos1);
                    // The second stroke is the in-range part between the two crossings; after the
                    // final clamp the remaining stroke runs along the opposite edge.
                    graphics.DrawLine(wavePen, startPos1, startPos2);

                    // 始点変更
                    startPos = startPos2;
                }
                // 上限越えか下限越えのどちらかだけ超えている場合
                else
                {
                    // Only one limit is crossed: the out-of-range end decides which edge holds the
                    // split point.
                    PointF startPos1 = new PointF();

                    // 傾き(a)と切片(b)求める
                    float a = (endPos.Y - startPos.Y) / (endPos.X - startPos.X);
                    float b = startPos.Y - (a * startPos.X);

                    // 変更ポイント１個目算出
                    if (drawPointInfo.TopPointOfYAxis > endPos.Y)
                    {
                        // End above the top with the start in range: the crossing is on the top
                        // edge, and the last stroke later runs along the top to the clamped end.
                        startPos1.Y = drawPointInfo.TopPointOfYAxis;
                    }
                    else if (drawPointInfo.TopPointOfYAxis > startPos.Y)
                    {
                        // Start above the top: it is clamped so the first stroke runs along the
                        // top edge to the crossing.
                        startPos1.Y = drawPointInfo.TopPointOfYAxis;
                        startPos = CheckDrawData(drawPointInfo, startPos);
                    }
                    else if (endPos.Y > drawPointInfo.BottomPointOfYAxis)
                    {
                        // The same two cases for the bottom edge.
                        startPos1.Y = drawPointInfo.BottomPointOfYAxis;
                    }
                    else if (startPos.Y > drawPointInfo.BottomPointOfYAxis)
                    {
                        startPos1.Y = drawPointInfo.BottomPointOfYAxis;
                        startPos = CheckDrawData(drawPointInfo, startPos);
                    }
                    else
                    {
                        return;
                    }
                    // Example: start (0,50), end (10,-50), top 0 give slope -10 and intercept 50,
                    // so the crossing X is 5.
                    startPos1.X = (startPos1.Y - b) / a;

                    // 限界点を超えているかの最終確認
                    startPos = CheckDrawData(drawPointInfo, startPos);
                    startPos1 = CheckDrawData(drawPointInfo, startPos1);

                    // 再構成後の線で波形描画
                    graphics.DrawLine(wavePen, startPos, startPos1);

                    // 始点変更
                    startPos = startPos1;
                }
            }

            // 表示範囲内に補正して描画
            startPos = CheckDrawData(drawPointInfo, startPos);
            // What remains is clamped and drawn; this also covers segments wholly in range and
            // segments wholly beyond one edge, which become a line along that edge.
            endPos = CheckDrawData(drawPointInfo, endPos);
            graphics.DrawLine(wavePen, startPos, endPos);
        }
        /// <summary>
        /// サンプリングドット描画
        /// </summary>
        /// <param name="graphics">描画ポイント</param>
        /// <param name="drawPointInfo">描画情報</param>
        /// <param name="drawPoint">描画点</param>
        private void DrawSamplingDot(Graphics graphics, GraphDrawPointInfo drawPointInfo, PointF drawPoint)
        {
            // Dots ignore the value's Y and sit in a row Y_POINT_REVISION_OF_SAMPLING px below the
            // plot bottom, one 1x1 rectangle per sample X.
            drawPoint.Y = drawPointInfo.BottomPointOfYAxis + Y_POINT_REVISION_OF_SAMPLING;
            graphics.FillRectangle(samplingColor, drawPoint.X, drawPoint.Y, (float)SAMPLING_DOT_SIZE, (float)SAMPLING_DOT_SIZE);
        }

        /// <summary>
        /// サンプリングフレーム描画
        /// </summary>
        /// <param name="graphics">描画ポイント</param>
        /// <param name="drawPointInfo">描画情報</param>
        private void DrawSamplingFrame(Graphics graphics, GraphDrawPointInfo drawPointInfo)
        {
            // Brackets mark both ends of the sampling row, offset by the constants; the bracket Y
            // also uses LEFT_POINT_REVISION_OF_SAMPLING.
            Font stringFont = new Font("Arial", 8f);
            PointF p = new PointF(drawPointInfo.LeftPointOfXAxis - LEFT_POINT_REVISION_OF_SAMPLING
                                , drawPointInfo.BottomPointOfYAxis + LEFT_POINT_REVISION_OF_SAMPLING);
            graphics.DrawString("[", stringFont, samplingFrameColor, p);
            p.X = drawPointInfo.RightPointOfXAxis + RIGHT_POINT_REVISION_OF_SAMPLING;
            graphics.DrawString("]", stringFont, samplingFrameColor, p);
        }

        /// <summary>
        /// 波形描画の色設定
        /// </summary>
        /// <param name="userInfo">ユーザ定義情報</param>
        /// <param name="waveData">描画する波形情報</param>
        /// <param name="drawPointInfo">描画座標情報</param>
        /// <param name="isLife">寿命</param>
        private void SetWaveColor(UserDefineInfo userInfo, OneWaveDrawData waveData,
                                  GraphDrawPointInfo drawPointInfo, bool isLife)
        {
            // 描画色を取得
            if (isLife)
            {
                // Life mode finds the color by matching YName against each entry's SelectedColumn;
                // otherwise the position in the form's selected-column list (from 1) indexes the
                // custom list directly. With no match, waveColor keeps its previous value.
                for (int i = 0; i < userInfo.Custom.CustomDataList.Count; i++)
                {
                    if (waveData.YName == userInfo.Custom.CustomDataList[i].SelectedColumn)
                    {
                        waveColor = userInfo.Custom.CustomDataList[i].LineColor;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 1; i < userInfo.Info.SelectedGraphColumnList.Count; i++)
                {
                    if (waveData.YName == userInfo.Info.SelectedGraphColumnList[i])
                    {
                        waveColor = userInfo.Custom.CustomDataList[i].LineColor;
                        break;
                    }
                }
            }

            // Brushes are rebuilt on every call: the fill uses the wave color, the sampling frame
            // uses the axis color and the sampling dots use the X entry's line color.
            fillColor = new SolidBrush(waveColor);
            samplingFrameColor = new SolidBrush(userInfo.Custom.AxisColor);
            samplingColor = new SolidBrush(userInfo.Custom.CustomDataList[0].LineColor);
        }
        #endregion

        #region 別の方法で波形の描画
        /// <summary>
        /// 波形の描画
        /// </summary>
        internal void DrawWave(UserDefineInfo userInfo, OneWaveDrawData waveData, Graphics graphics,
                              GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo, bool isLife)
        {
            // An error status in either info object, no Y column, or no X data means nothing is
            // drawn.
            if (drawPointInfo.GraphDrawPointInfoStatus == GraphDrawPointInfo.ObjectStatus.S_ERROR
             || scaleLevelInfo.GraphScaleLevelInfoStatus == GraphScaleLevelInfo.ObjectStatus.S_ERROR
             || waveData.YName == SelectedColumn.NONE
             || waveData.XDataList == null)
            {
                return;
            }

            // Order matters: the color must be set before the pen is built, and both intervals
            // must be set before any position is computed.
            SetWaveColor(userInfo, waveData, drawPointInfo, isLife);

            originDrawPos = new PointF();
            nextDrawPos = new PointF();
            wavePen = new Pen(waveColor, waveWidth);

            // X,Y軸の座標間隔算出
            GetXPosInterval(userInfo, waveData, drawPointInfo, scaleLevelInfo);
            GetYPosInterval(userInfo, waveData, drawPointInfo, scaleLevelInfo);

            // Segments join samples i and i+1, so fewer than two samples draw nothing; YDataList
            // is read at the same indexes as XDataList.
            for (int i = 0; i < waveData.XDataList.Count - 1; i++)
            {
                // 描画ポイント
                originDrawPos = GetDrawPosition(userInfo, waveData.XDataList, waveData.YDataList, drawPointInfo, i);
                nextDrawPos = GetDrawPosition(userInfo, waveData.XDataList, waveData.YDataList, drawPointInfo, i + 1);

                // DrawWaveLine clips the segment against the plot's top and bottom limits.
                DrawWaveLine(graphics, drawPointInfo, originDrawPos, nextDrawPos);
            }
        }
        #endregion

        #region 始点と終点を結び面積塗りつぶし
        /// <summary>
        /// 選択された面積の塗りつぶし
        /// </summary>
        /// <param name="userInfo">ユーザ定義情報</param>
        /// <param name="waveData">波形データ</param>
        /// <param name="graphics">グラフィック</param>
        /// <param name="drawPointInfo">座標情報</param>
        /// <param name="scaleLevelInfo">スケール情報</param>
        internal void FillWave(UserDefineInfo userInfo, OneWaveDrawData waveData, Graphics graphics,
                                GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo)
        {
            // DataBase Null or 該当データ無しは表示しない
            if (drawPointInfo.GraphDrawPointInfoStatus == GraphDrawPointInfo.ObjectStatus.S_ERROR
             || scaleLevelInfo.GraphScaleLevelInfoStatus == GraphScaleLevelInfo.ObjectStatus.S_ERROR
             || waveData.YName == SelectedColumn.NONE)
            {
                return;
            }
            // Nullチェック
            if (waveData.XDataList == null || waveData.YDataList == null
              || waveData.YDataList2 == null)
            {
                // The band lies between two curves, so both Y lists are required.
                return;
            }

            // Five points: the quadrilateral's four corners plus the first corner again to close
            // the outline.
            fillPoints = new PointF[5];         // 四辺形4点と始点

            SetWaveColor(userInfo, waveData, drawPointInfo, false);

            // X,Y軸の座標間隔算出
            GetXPosInterval(userInfo, waveData, drawPointInfo, scaleLevelInfo);
            GetYPosInterval(userInfo, waveData, drawPointInfo, scaleLevelInfo);

            // The shortest of the three lists bounds the loop, so uneven lists are cut to their
            // common length.
            int length = Math.Min(Math.Min(waveData.XDataList.Count, waveData.YDataList.Count), waveData.YDataList2.Count);
            // Corners run along YDataList from i to i+1, then back along YDataList2 from i+1 to i,
            // so the outline does not cross itself; each corner is clamped into the plot area.
            for (int i = 0; i < length - 1; i++)
            {
                // 2つのYデータ間の四辺形
                fillPoints[0] = CheckDrawData(drawPointInfo,
                                GetDrawPosition(userInfo, waveData.XDataList, waveData.YDataList, drawPointInfo, i));
                fillPoints[1] = CheckDrawData(drawPointInfo,
                                GetDrawPosition(userInfo, waveData.XDataList, waveData.YDataList, drawPointInfo, i + 1));
                fillPoints[2] = CheckDrawData(drawPointInfo,
                                GetDrawPosition(userInfo, waveData.XDataList, waveData.YDataList2, drawPointInfo, i + 1));
                fillPoints[3] = CheckDrawData(drawPointInfo,
                                GetDrawPosition(userInfo, waveData.XDataList, waveData.YDataList2, drawPointInfo, i));
                fillPoints[4] = fillPoints[0];
                // A pen in the fill color is made for each quadrilateral; the outline and the
                // Winding fill together shade the area between the two curves.
                Pen pen = new Pen(fillColor);
                graphics.DrawLine(pen, fillPoints[0], fillPoints[1]);
                graphics.DrawLine(pen, fillPoints[1], fillPoints[2]);
                graphics.DrawLine(pen, fillPoints[2], fillPoints[3]);
                graphics.DrawLine(pen, fillPoints[3], fillPoints[4]);
                graphics.FillPolygon(fillColor, fillPoints, FillMode.Winding);
            }
        }
        #endregion

        #region サンプリングの描画
        /// <summary>
        /// サンプリングの描画
        /// </summary>
        /// <param name="userInfo">ユーザ定義情報</param>
        /// <param name="waveData">波形データ</param>
        /// <param name="graphics">グラフィック</param>
        /// <param name="drawPointInfo">座標情報</param>
        /// <param name="scaleLevelInfo">スケール情報</param>
        internal void DrawSampling(UserDefineInfo userInfo, OneWaveDrawData waveData,
                                   Graphics graphics, GraphDrawPointInfo drawPointInfo, GraphScaleLevelInfo scaleLevelInfo)
        {
            if (drawPointInfo.GraphDrawPointInfoStatus == GraphDrawPointInfo.ObjectStatus.S_ERROR
             || scaleLevelInfo.GraphScaleLevelInfoStatus == GraphScaleLevelInfo.ObjectStatus.S_ERROR
             || waveData.YName == SelectedColumn.NONE
             || waveData.XDataList == null)
            {
                return;
            }

            SetWaveColor(userInfo, waveData, drawPointInfo, false);
            // The frame brackets are drawn once, before any dot.
            DrawSamplingFrame(graphics, drawPointInfo);

            originDrawPos = new PointF();
            wavePen = new Pen(waveColor, waveWidth);

            // X,Y軸の座標間隔算出
            GetXPosInterval(userInfo, waveData, drawPointInfo, scaleLevelInfo);
            GetYPosInterval(userInfo, waveData, drawPointInfo, scaleLevelInfo);

            // One dot per X sample; if YDataList is null, only the frame appears.
            for (int i = 0; i < waveData.XDataList.Count; i++)
            {
                if (waveData.YDataList != null)
                {
                    // 描画ポイント
                    originDrawPos = GetDrawPosition(userInfo, waveData.XDataList, waveData.YDataList, drawPointInfo, i);

                    // Clamping keeps the dot's X between the axis ends; its Y is replaced in
                    // DrawSamplingDot.
                    originDrawPos = CheckDrawData(drawPointInfo, originDrawPos);
                    DrawSamplingDot(graphics, drawPointInfo, originDrawPos);
                }
            }
        }
        #endregion
        #endregion
    }
}
