/*
 * Gives Y axes their shared behaviour: a value range, conversion of measured values to vertical
 * plot ratios and back, and drawing of each data collection as line segments or min/max bands.
 * SetData stores the collections and passes their extreme values to the range. DrawOneCollection
 * then builds point segments with CreatePlotList and strokes them through DrawWave. The drawn
 * segments are returned inside a pick parameter, so DrawStrong can later redraw the same pixel
 * points with a thicker pen. Paging and zooming switch the range out of auto mode, and
 * AutoRangeRegulation respects that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MelmeVo;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.MousePick;

namespace BxGraphViewer2.DrawingEngine.Axis
{
    /// <summary>Y軸の構成要素(共通項目)</summary>
    public abstract class AAxisY : AAxis, IAxisY
    {
        protected CLineOption _LineOption;
        protected CWavePlotter _Plotter;
        /// <summary>
        /// Bounds every value-to-pixel conversion in this class, because GetRatio clamps values
        /// into it.
        /// </summary>
        protected CRangeY _Range;

        public CLineOption LineOption
        {
            get { return _LineOption; }
            set { _LineOption = value; }
        }
        public CWavePlotter Plotter
        {
            get { return _Plotter; }
            set { _Plotter = value; }
        }
        public CRangeY Range
        {
            get { return _Range; }
        }

        /// <summary>
        /// Each call replaces the stored collections and recomputes the minimum and maximum, which
        /// the range takes as its real bounds before any autorange or drawing.
        /// </summary>
        public override void SetData(List<IWaveDataCollection> collections)
        {
            _Collection = collections;
            _InputMin = GetValueMin();
            _InputMax = GetValueMax();
            _Range.SetRealValue(_InputMin, _InputMax);
        }

        public void SetSettings(CGraphCommon settings)
        {
            _Settings = settings;
        }

        protected override void Copy(AAxis src, AAxis dst)
        {
            // The base fields are copied first, then the Y-specific line option, plotter and range
            // are carried over.
            base.Copy(src, dst);

            AAxisY s = (AAxisY)src;
            AAxisY d = (AAxisY)dst;
            d.LineOption = s.LineOption;
            d.Plotter = s.Plotter;
            d._Range = _Range;     // 外部→直参照だが、自身はコピーレンジと共通とする
        }

        public AAxisY(System.Drawing.Bitmap icon, CGraphCommon settings, EAxisType type, string caption, string unit, Color color, bool hs)
            : base(icon, settings)
        {
            _AxisType = type;
            _Caption = caption;
            _UnitCaption = unit;
            _Color = color;
            _EnableHsWave = hs;
            // The range is built from the axis type and the settings' SplitY, so _Settings must be
            // non-null here. A later SetSettings only replaces _Settings and does not rebuild the
            // range.
            _Range = CRangeY.Create(_AxisType, _Settings.SplitY);
        }

        public List<CMousePickParam> Draw(Graphics graphics, IAxisX axisX, IWaveDataCollection collection)
        {
            // Goes through the overridable DrawOneCollection, so a subclass can change what is
            // drawn and returned.
            return DrawOneCollection(graphics, axisX, collection);
        }

        // 強調表示
        public void DrawStrong(Graphics g, CMousePickResult result)
        {
            // Reuses the pixel points stored when the collection was drawn, so no value conversion
            // runs here, and both normal and high-speed segments are emphasised.
            foreach (Dictionary<PointF, IWaveData> points in result.Param.PlotList)
            {
                DrawWave(g, points, _Color, _Settings.StrongLineWidth, _LineOption);
            }
            foreach (Dictionary<PointF, IWaveData> points in result.Param.PlotListHs)
            {
                DrawWave(g, points, _Color, _Settings.StrongLineWidth, _LineOption);
            }
        }

        protected virtual List<CMousePickParam> DrawOneCollection(Graphics g, IAxisX x, IWaveDataCollection collection)
        {
            List<CMousePickParam> items = new List<CMousePickParam>();
            // One pick parameter collects both the normal and the high-speed segment lists for
            // this axis.
            CMousePickParam item = new CMousePickParam();

            item.Y = this;
            item.AxisName = _Caption;

            if (collection.EnableWave)
            {
                List<Dictionary<PointF, IWaveData>> list;
                if (collection.NormalData)
                {
                    list = CreatePlotList(collection.WaveData, _Plotter, x);
                    item.PlotList = list;
                    foreach (Dictionary<PointF, IWaveData> points in list)
                    {
                        DrawWave(g, points, _Color, _Settings.LineWidth, _LineOption);
                    }
                }
                // The high-speed pass depends only on the axis flag and EnableWave, not on
                // NormalData.
                if (_EnableHsWave)
                {
                    list = CreatePlotList(collection.HsWaveData, _Plotter, x);
                    item.PlotListHs = list;
                    foreach (Dictionary<PointF, IWaveData> points in list)
                    {
                        DrawWave(g, points, _Color, _Settings.LineWidth, _LineOption);
                    }
                }
            }
            // The item is added only when at least one segment exists, so a collection with
            // nothing plotted yields an empty list.
            if (0 < item.PlotList.Count || 0 < item.PlotListHs.Count)
            {
                items.Add(item);
            }
            return items;
        }

        // min/maxプロット
        protected List<CMousePickParam> DrawOneCollectionMinMax(Graphics g, IAxisX x, IWaveDataCollection collection, CWavePlotter plotter, Color color)
        {
            // Fills one band per pair of consecutive valid records. No pick parameters are
            // produced, so the returned list stays empty.
            List<CMousePickParam> items = new List<CMousePickParam>();

            if (collection.EnableWave && collection.NormalData)
            {
                List<PointF[]> list = CreatePlotListMinMax(collection.WaveData, plotter, x);
                DrawWaveMinMax(g, list, color);
            }
            return items;
        }

        public void DrawSamplingMarker(Graphics g, PointF point, float penWidth)
        {
            using (Pen p = new Pen(_Color, penWidth))
            using (SolidBrush b = new SolidBrush(_Color))
            {
            float pl, pc, pr, pt, pb;

            // The marker is a 6-pixel box centred on the point: for a point at (10, 20), left is
            // 7, right 13, top 17 and bottom 23.
            pl = point.X - 3;
            pc = point.X;
            pr = pl + 6;
            pt = point.Y - 3;
            pb = pt + 6;
            // Marker types without a case here draw nothing.
            switch (_LineOption.SamplingMarkerType)
            {
                case ESamplingMarkerType.Rectangle:
                    g.DrawRectangle(p, pl, pt, 6, 6);
                    break;
                case ESamplingMarkerType.Triangle:
                    // The triangle points upward, with its apex at the top centre of the box.
                    List<PointF> pts = new List<PointF>();
                    pts.Add(new PointF(pl, pb));
                    pts.Add(new PointF(pr, pb));
                    pts.Add(new PointF(pc, pt));
                    g.DrawPolygon(p, pts.ToArray());
                    break;
                case ESamplingMarkerType.Cross:
                    g.DrawLine(p, new PointF(pl, pb), new PointF(pr, pt));
                    g.DrawLine(p, new PointF(pl, pt), new PointF(pr, pb));
                    break;
                case ESamplingMarkerType.FillEllipse:
                    g.FillRectangle(b, pl, pt, 6, 6);
                    break;
            }
            }
        }

        // レンジ自動調整
        public override void AutoRangeRegulation()
        {
            // Runs only in auto mode, so a range the user has paged or zoomed stays put.
            if (_Range.AutoRange)
            {
                _Range.AutoRangeRegulation();
            }
        }

        /// <summary>レンジ表示を上にめくる</summary>
        public void Up()
        {
            // Auto mode is switched off first so that a later AutoRangeRegulation call cannot undo
            // the manual change. Down and Zoom do the same.
            _Range.AutoRange = false;
            _Range.Up();
        }
        /// <summary>レンジ表示を下にめくる</summary>
        public void Down()
        {
            _Range.AutoRange = false;
            _Range.Down();
        }
        /// <summary>レンジ表示を変更する</summary>
        public void Zoom(int idx)
        {
            _Range.AutoRange = false;
            _Range.ChangeDivRange(idx);
        }

        public override double GetRatio(double value)
        {
            double ratio;
            double v;

            // value
            v = value;
            // Values outside the range are clamped first, so out-of-range samples land on the top
            // or bottom edge instead of leaving the plot.
            v = Math.Max(_Range.Min, v);
            v = Math.Min(_Range.Max, v);

            // The ratio is measured downward from Max: with Min 0, Max 10 and a span of 10, the
            // value 2.5 gives 0.75, and 12 clamps to 10 and gives 0.
            ratio = (_Range.Max - v) / _Range.GetRange();
            return ratio;
        }

        public override double GetValue(CWavePlotter plotter, double pos)
        {
            // Inverts GetRatio: a ratio of 0.75 with Max 10 and span 10 gives 2.5. A NaN ratio
            // from the plotter returns 0 instead.
            double v = 0;
            // XY座標→比率
            double ratio = plotter.CnvPointToValueY(pos);
            if (double.IsNaN(ratio) == false)
            {
                // 比率→測定値
                v = -1 * ratio * _Range.GetRange() + _Range.Max;
            }
            return v;
        }

        /// <summary>
        /// Splits the records into connected segments, each a dictionary from pixel point to the
        /// record drawn there, and starts a new segment wherever the line must break. Records with
        /// an invalid X or Y value, or with X outside the X axis range, are skipped without
        /// changing the previous-point state.
        /// </summary>
        private List<Dictionary<PointF, IWaveData>> CreatePlotList(List<IWaveData> data, CWavePlotter plotter, IAxisX axisX)
        {
            PointF p;
            PointF previousPoint = PointF.Empty;
            IWaveData   previous = null;
            // 瞬間値空隙検出
            double       transit = double.NaN;
            double tSubPrevTotalSec;
            // X軸範囲幅チェック
            double keyMin;
            double rangeMin;
            //
            List<Dictionary<PointF, IWaveData>> list = new List<Dictionary<PointF, IWaveData>>();
            Dictionary<PointF, IWaveData> points = new Dictionary<PointF, IWaveData>();

            try
            {
                foreach (IWaveData record in data)
                {
                    keyMin   = axisX.GetKeyDataMin(record);
                    rangeMin = GetKeyDataMin(record);
                    if (CResolution.CheckValue(keyMin))
                    {
                        // skip xaxis-invalid value
                        ;
                    }
                    else if (axisX.RangeMin > keyMin)
                    {
                        // skip xaxis-out of rangemin
                        ;
                    }
                    else if (axisX.RangeMax < keyMin)
                    {
                        // skip xaxis-out of rangemax
                        ;
                    }
                    else if (CResolution.CheckValue(rangeMin))
                    {
                        // skip yaxis-invalid value
                        ;
                    }
                    else
                    {
                        // The pixel point is computed before the Y range test. Because GetRatio
                        // clamps, an out-of-range value maps to the top or bottom edge.
                        p = plotter.CnvValueToPointF((float)axisX.GetRatio(keyMin), (float)GetRatio(rangeMin));
                        // An out-of-range value closes the current segment at that edge point. If
                        // no segment is open the value is not drawn, but it still becomes
                        // previousPoint below.
                        if ((_Range.Min > rangeMin) ||
                            (_Range.Max < rangeMin))
                        {
                            //     割愛
                            if (0 < points.Count)
                            {
                                // Duplicate pixel positions are dropped, and the first record at a
                                // pixel is kept.
                                if (!points.ContainsKey(p)) points.Add(p, record);
                                list.Add(points);
                                points = new Dictionary<PointF, IWaveData>();
                            }
                        }
                        else
                        {
                            // 瞬間値判定
                            if ((previous != null) && 
                                (record.HasHighSpeedData))
                            {
                                // Ch波形の時だけ時間を判定に使う
                                TimeSpan    tSubPrevTime = TimeSpan.Parse(ToTimeSpanFormat(previous.sElapsedTime));
                                TimeSpan    tFirstTime   = TimeSpan.Parse(ToTimeSpanFormat(record.sElapsedTime));

                                // Steps are compared in milliseconds as an absolute difference, so
                                // records out of time order still give a positive step.
                                tSubPrevTotalSec           = Math.Abs(tSubPrevTime.TotalMilliseconds - tFirstTime.TotalMilliseconds);
                                if (double.IsNaN(transit)) transit = tSubPrevTotalSec * 1.2;
                                if (transit < tSubPrevTotalSec)
                                {
                                    // 規定値以上の空隙が見つかったので割愛
                                    if (0 < points.Count)
                                    {
                                        // After a gap, the new segment starts at the current point
                                        // only, so the gap stays undrawn.
                                        list.Add(points);
                                        points = new Dictionary<PointF, IWaveData>();
                                    }
                                }
                                else
                                {
                                    // When a segment was just closed by an out-of-range value, the
                                    // clamped edge point is carried in so the line resumes from
                                    // the edge. It is stored under the current record.
                                    if ((0 == points.Count) &&
                                        (!previousPoint.IsEmpty))
                                    {
                                        // 空データ追加 // previousPoint
                                        if (!points.ContainsKey(previousPoint)) points.Add(previousPoint, record);
                                    }
                                }
                            }
                            else if (0 == points.Count)
                            {
                                // Records without high-speed data get the same reconnection but
                                // are never split by time gaps.
                                if ((!previousPoint.IsEmpty))
                                {
                                    // previousPoint添付
                                    if (!points.ContainsKey(previousPoint)) points.Add(previousPoint, record);
                                }
                            }

                            // 表示可能ならば描画位置を表示ポイントに追加
                            if (!points.ContainsKey(p)) points.Add(p, record);
                        }
                        // Both previous values advance for every record inside the X range,
                        // including those with an out-of-range Y value.
                        previousPoint = p;
                        previous     = record;
                    }
                }
                // The last open segment is flushed here.
                if (0 < points.Count)
                {
                    list.Add(points);
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and the segments completed so far are returned, for
                // example a time string TimeSpan.Parse cannot read. The open segment is lost.
                Program.Logger.Error(e);
            }
            return list;
        }

        /// <summary>
        /// Builds one quadrilateral per pair of consecutive valid records, ordered previous max,
        /// current max, current min, previous min. n valid records therefore give n-1 polygons.
        /// </summary>
        private List<PointF[]> CreatePlotListMinMax(List<IWaveData> data, CWavePlotter plotter, IAxisX axisX)
        {
            // min/maxプロット
            Double previousKeyMin = double.NaN;
            Double      previousY = double.NaN;
            Double            yYY = double.NaN;   // 対比用
            Double keyMin, yMin, yMax;
            PointF minT, minB, maxT, maxB;

            List<PointF[]> list = new List<PointF[]>();

            try
            {
                foreach (IWaveData record in data)
                {
                    keyMin = axisX.GetKeyDataMin(record);
                    yMin = GetKeyDataMin(record);
                    yMax = GetKeyDataMax(record);
                    if (CResolution.CheckValue(keyMin))
                    {
                        // ignord
                        ;
                    }
                    else if (CResolution.CheckValue(yMin))
                    {
                        // ignord
                        ;
                    }
                    else if (CResolution.CheckValue(yMax))
                    {
                        // ignord
                        ;
                    }
                    else
                    {
                        // 現在のデータ位置
                        maxT = plotter.CnvValueToPointF(  axisX.GetRatio(keyMin),       GetRatio(yMax));
                        minT = plotter.CnvValueToPointF(  axisX.GetRatio(keyMin),       GetRatio(yMin));
                        //
                        if (!double.IsNaN(previousKeyMin))
                        {
                            maxB = plotter.CnvValueToPointF(axisX.GetRatio(previousKeyMin), GetRatio(previousY));
                            minB = plotter.CnvValueToPointF(axisX.GetRatio(previousKeyMin), GetRatio(yYY));

                            list.Add(new PointF[] { maxB, maxT, minT, minB });
                        }
                        previousKeyMin = keyMin;
                        yYY = yMin;
                        previousY = yMax;
                    }
                }
            }
            catch (Exception e)
            {
                Program.Logger.Error(e);
            }
            return list;
        }

        protected void DrawWave(Graphics g, Dictionary<PointF, IWaveData> points, Color color, float penWidth, CLineOption option)
        {
            PointF[] pts;
            PointF[] wks;
            int count;
            int wCnt;
            int idx;
            Pen p = option.GetPen(color, penWidth);
            try
            {
                // Fewer than two points draw nothing, since a line needs two ends.
                if (1 < points.Count)
                {
                    count = points.Keys.Count;            // さくられた波形のトータル数
                    pts = new PointF[count];
                    // Points are drawn in the order the dictionary enumerates its keys, which is
                    // used as the plot order.
                    points.Keys.CopyTo(pts, 0);           // ...ポイントをコピー

                    // Drawの限界は1ブロック [64kbyte][8192個]なので、その範囲単位(8000個)で小分け描画していく
                    idx = 0;  // points index
                    // Chunks overlap by one point so the polylines join: 10000 points are drawn as
                    // indexes 0–7999 and then 7999–9999.
                    do
                    {
                        wCnt = Math.Min(8000, count);             // 8000個未満になるのをワーク設置
                        wks = new PointF[wCnt];
                        for (int i = 0; i < wCnt; i++, idx++)     // ...wCnt分だけ切り出して
                        {
                            wks[i] = pts[idx];                    // ...wCnt分だけ切り出して
                        }                                         // ...wCnt分だけ切り出して
                        g.DrawLines(p, wks);                      // 描く
                        count -= wCnt;                            // 残量分
                        if (0 < count)
                        {
                            idx--;                                // 前ブロックの終点から続けて描く
                            count++;
                        }
                    } while (0 < count);
                    // サンプリングポイント描画
                    if (option.EnableSamplingMarker)
                    {
                        // A marker goes on every stored point, including a carried-over edge
                        // point.
                        foreach (PointF point in points.Keys)
                        {
                            DrawSamplingMarker(g, point, penWidth);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Program.Logger.Error(err);
            }
        }

        protected void DrawWaveMinMax(Graphics graphics, List<PointF[]> points, Color color)
        {
            try
            {
                SolidBrush brushMin = new SolidBrush(Color);
                foreach (PointF[] data in points)
                {
                    // Each quadrilateral from CreatePlotListMinMax is filled as a solid polygon.
                    graphics.FillPolygon(brushMin, data);
                }
            }
            catch (Exception err)
            {
                Program.Logger.Error(err);
            }
        }

        /// <summary>
        /// Cells below MaxPfxOpTerms belong to column 1 and are split by MaxPfxOpTerm. Later cells
        /// are rebased and split by MaxOp03Term. Both numbers are 1-based: if MaxPfxOpTerm were 4
        /// and MaxPfxOpTerms 16, cell 5 would give Exp1#2-2.
        /// </summary>
        protected string GetCellId(int cellNo)
        {
            int columnNo;
            int numberOfParallelVal;
            int parallelValuesNum;

            // This test is the same as cellNo being below MaxPfxOpTerms.
            if (0 > cellNo - GlobalInfo.MaxPfxOpTerms)
            {
                // タイプ１
                columnNo = 1;
                numberOfParallelVal = cellNo / GlobalInfo.MaxPfxOpTerm + 1; // 何番目の並列※値のデータなのか
                parallelValuesNum = cellNo % GlobalInfo.MaxPfxOpTerm + 1; // 並列値のチャンネル番号
            }
            else
            {
                // タイプ２
                cellNo -= GlobalInfo.MaxPfxOpTerms;
                columnNo = 2;
                numberOfParallelVal = cellNo / GlobalInfo.MaxOp03Term + 1;
                parallelValuesNum = cellNo % GlobalInfo.MaxOp03Term + 1;
            }

            return String.Format("Exp{0}#{1}-{2}", columnNo, numberOfParallelVal, parallelValuesNum);
        }
        #region IAxiY メンバ

        /// <summary>
        /// These members forward to the range object, so axes that share it through Copy also share
        /// bounds and the auto flag.
        /// </summary>
        public override bool AutoRange
        {
            get { return _Range.AutoRange; }
            set { _Range.AutoRange = value; }
        }

        public override double RangeMin
        {
            get { return _Range.Min; }
        }

        public override double RangeMax
        {
            get { return _Range.Max; }
        }

        public override double GetRange()
        {
            return _Range.GetRange();
        }

        public override string GetString(double value)
        {
            return _Range.GetString(value);
        }

        public override string[] GetMeasureList()
        {
            return _Range.GetMeasureList();
        }
        public string[] GetRangeList()
        {
            return _Range.GetRangeList();
        }
        #endregion

        /// <summary>
        /// Rewrites an hours-based elapsed time into days form for TimeSpan.Parse: "0:17:32.017"
        /// becomes "0.00:17:32.017", and "25:03:04.5" becomes "1.01:03:04.5". A string without a
        /// colon makes Substring throw, and CreatePlotList catches that.
        /// </summary>
        private string ToTimeSpanFormat(string strTime)
        {
            // str format
            // 0:17:32.017
            int idx = strTime.IndexOf(':');
            string min = strTime.Substring(idx);
            string sString = strTime;
            int hour = int.Parse(sString.Split(':')[0]);
            int day = hour / 24; // 切り捨て除算のみで暗黙的にint型へ変更
            hour -= day * 24;

            string str = string.Format("{0}.{1:D2}{2}", day, hour, min);
            return str;
        }
    }
}
