/*
 * Computes axis ranges and tick positions for a graph whose column 0 is the X axis and whose
 * columns 1 to 4 are Y axes, each Y value stored at list index column minus 1. InitScaleInfo fixes
 * the order of the work. It resets the status and lists, then takes each axis's maximum and
 * minimum from fixed user limits or from measured data. It rescales the Y axes for the efficiency
 * view, rounds auto-range maxima up, and finally builds each axis's tick list from a division
 * count or a tick interval. Invalid settings set S_ERROR, which callers read through
 * GraphScaleLevelInfoStatus.
 */
using System;
using System.Collections.Generic;
using ResultModel;
using MelmeVo;

namespace PfxControl
{
    public class GraphScaleLevelInfo
    {
        /// <summary>
        /// Upper bound for the rounding loops: once the candidate reaches it, the loop stops and
        /// returns that candidate even if the measured value is larger.
        /// </summary>
        private const int LIMITVALUE = 858993459;

        private float maxScaleOfXAxis;
        public float MaxScaleOfXAxis
        {
            get
            {
                return maxScaleOfXAxis;
            }
            set
            {
                maxScaleOfXAxis = value;
            }
        }
        private float minScaleOfXAxis;
        public float MinScaleOfXAxis
        {
            get
            {
                return minScaleOfXAxis;
            }
            set
            {
                minScaleOfXAxis = value;
            }
        }
        /// <summary>
        /// Holds one entry per Y column in column order; NONE columns get 0 so that later columns
        /// keep their index.
        /// </summary>
        private List<float> maxScaleOfYAxisList = new List<float>();
        public List<float> MaxScaleOfYAxisList
        {
            get
            {
                return maxScaleOfYAxisList;
            }
        }
        private List<float> minScaleOfYAxisList = new List<float>();
        public List<float> MinScaleOfYAxisList
        {
            get
            {
                return minScaleOfYAxisList;
            }
        }
        /// <summary>
        /// Holds the midpoint of a fixed Y range, or 0 for auto-range and NONE columns.
        /// </summary>
        private List<float> centerScaleOfYAxisList = new List<float>();
        internal List<float> CenterScaleOfYAxisList
        {
            get
            {
                return centerScaleOfYAxisList;
            }
        }
        /// <summary>
        /// Holds one tick interval per processed column, appended in column order.
        /// </summary>
        private List<float> scaleIntervaList = new List<float>();
        public List<float> ScaleIntervaList
        {
            get
            {
                return scaleIntervaList;
            }
        }
        /// <summary>
        /// SetScaleList replaces these list objects instead of filling them. A list fetched through
        /// a property before InitScaleInfo is therefore cleared by ClearList and not refilled.
        /// </summary>
        private List<float> scaleLevelOfXAxisList = new List<float>();
        internal List<float> ScaleLevelOfXAxisList
        {
            get
            {
                return scaleLevelOfXAxisList;
            }
        }
        private List<float> scaleLevelOfY1AxisList = new List<float>();
        public List<float> ScaleLevelOfY1AxisList
        {
            get
            {
                return scaleLevelOfY1AxisList;
            }
        }
        private List<float> scaleLevelOfY2AxisList = new List<float>();
        public List<float> ScaleLevelOfY2AxisList
        {
            get
            {
                return scaleLevelOfY2AxisList;
            }
        }
        private List<float> scaleLevelOfY3AxisList = new List<float>();
        public List<float> ScaleLevelOfY3AxisList
        {
            get
            {
                return scaleLevelOfY3AxisList;
            }
        }
        private List<float> scaleLevelOfY4AxisList = new List<float>();
        public List<float> ScaleLevelOfY4AxisList
        {
            get
            {
                return scaleLevelOfY4AxisList;
            }
        }
        /// <summary>
        /// Holds one factor per Y axis, 100 divided by that axis's base value, or 1 when the base
        /// value is 0.
        /// </summary>
        private List<float> intervalOfEfficiency = new List<float>();
        public List<float> IntervalOfEfficiency
        {
            get
            {
                return intervalOfEfficiency;
            }
        }
        internal enum ObjectStatus
        {
            S_NORMAL = 0,
            S_ERROR  = 1
        }
        /// <summary>
        /// Candidate time-axis maxima tried in order by SearchMaxTimeOfAxis before it moves on to
        /// the ×2, ×2.5, ×2 progression.
        /// </summary>
        private readonly int[] timeExtension = { 1, 2, 5, 10, 20, 30, 60, 120, 300, 600, 1200, 1800, 3600 };
        private readonly float[] rangeTable = { 1, 2.5f, 5, 7.5f, 9 };

        private ObjectStatus objectStatus;
        internal ObjectStatus GraphScaleLevelInfoStatus
        {
            get
            {
                return objectStatus;
            }
        }
        //<summary>
        //目盛情報セット
        // </summary>
        private void SetScaleLevel(UserDefineInfo userInfo)
        {
            // For each selected column, NONE columns included, AxisScaleMode chooses between a
            // fixed number of divisions and a fixed tick interval.
            for (int listIndex = 0; listIndex < userInfo.Info.SelectedGraphColumnList.Count; listIndex++)
            {
                if (userInfo.Custom.CustomDataList[listIndex].AxisScaleMode)
                {
                    SetScaleDivision(listIndex, (int)userInfo.Custom.CustomDataList[listIndex].AxisScaleCount, userInfo.Custom.CustomDataList[listIndex].IsAutoRange);
                }
                else
                {
                    SetScaleInterval(listIndex, userInfo.Custom.CustomDataList[listIndex].AxisScaleInterval, userInfo.Custom.CustomDataList[listIndex].IsAutoRange);
                }
            }
        }

        /// <summary>
        /// A negative count sets S_ERROR and returns, and counts above 10 are capped at 10. The
        /// span is the larger of |max| and |min| for auto range, or max − min for fixed range. It
        /// is divided into count + 1 intervals, and count + 2 positions are requested. Example:
        /// fixed Y −50 to 150 with count 3 gives span 200 and interval 50, and SetScaleList then
        /// yields −50, 0, 50, 100, 150.
        /// </summary>
        private void SetScaleDivision(int customListIndex, int scaleCount, RangeMode rangeMode)
        {
            if(scaleCount <= -1)
            {
                objectStatus = ObjectStatus.S_ERROR;
                return;
            }
            if (scaleCount > 10)
            {
                scaleCount = 10;
            }
            float maxData;
            float scaleInterval;
            if (rangeMode == RangeMode.RM_AUTO)
            {
                maxData = SearchMaxValue(customListIndex);
            }
            else
            {
                if (customListIndex == 0)
                {
                    maxData = Math.Abs(maxScaleOfXAxis - minScaleOfXAxis);
                }
                else
                {
                    maxData = Math.Abs(maxScaleOfYAxisList[customListIndex - 1] - minScaleOfYAxisList[customListIndex - 1]);
                }
            }
            scaleInterval = maxData / (scaleCount + 1);
            scaleCount += 2;
            SetScaleList(scaleCount, scaleInterval, maxData, customListIndex, rangeMode);
            scaleIntervaList.Add(scaleInterval);
        }
        /// <summary>
        /// An interval that is not positive or exceeds the span is replaced by the span truncated
        /// to an integer. The position count is span / interval, rounded, plus 1. Example: fixed X
        /// 0 to 60 with interval 15 gives 5 positions: 0, 15, 30, 45, 60. Math.Round rounds halves
        /// to even, so span 25 with interval 10 gives 2 + 1 = 3 positions: 0, 10, 25.
        /// </summary>
        private void SetScaleInterval(int customListIndex, float scaleInterval, RangeMode rangeMode)
        {
            int scaleCount;
            float maxData;

            if (rangeMode == RangeMode.RM_AUTO)
            {
                maxData = SearchMaxValue(customListIndex);
            }
            else
            {
                if (customListIndex == 0)
                {
                    maxData = Math.Abs(maxScaleOfXAxis - minScaleOfXAxis);
                }
                else
                {
                    maxData = Math.Abs(maxScaleOfYAxisList[customListIndex - 1] - minScaleOfYAxisList[customListIndex - 1]);
                }
            }
            if (scaleInterval <= 0 || scaleInterval > maxData)
            {
                scaleInterval = (int)maxData;
            }
            scaleCount = (int)(Math.Round(maxData / scaleInterval) + 1);

            SetScaleList(scaleCount, scaleInterval, maxData, customListIndex, rangeMode);
            scaleIntervaList.Add(scaleInterval);
        }
        //<summary>
        //マイナスが多くても軸を大きい方に合わせる
        // </summary>
        private float SearchMaxValue(int customListIndex)
        {
            float maxData;
            float minData;
            if (customListIndex == 0)
            {
                maxData = maxScaleOfXAxis;
                minData = minScaleOfXAxis;
            }
            else
            {
                maxData = maxScaleOfYAxisList[customListIndex - 1];
                minData = minScaleOfYAxisList[customListIndex - 1];
            }

            if (maxData < Math.Abs(minData))
            {
                maxData = Math.Abs(minData);
            }
            return maxData;
        }
        ////<summary>
        //目盛り配列取出し
        // </summary>
        private void SetScaleList(int scaleCount, float scaleInterval, float maxScale, int customListIndex, RangeMode rangeMode)
        {
            List<float> scaleList = new List<float>();
            float minData = 0;
            int i;

            if (scaleCount <= 0)
            {
                scaleCount = 1;
            }

            // Auto X starts at the X minimum. Auto Y starts at −max, and the count doubles minus
            // one so the ticks mirror below zero. Fixed ranges start at the fixed minimum.
            // Example: auto Y max 50 with 4 divisions arrives as count 6 and interval 10, becomes
            // 11 positions, and yields −50, −40 … 40, 50.
            if (rangeMode == RangeMode.RM_AUTO)
            {
                if (customListIndex == 0)
                {
                    minData = minScaleOfXAxis;
                }
                else
                {
                    minData = -maxScaleOfYAxisList[customListIndex - 1];
                    scaleCount = scaleCount * 2 - 1;
                }
            }
            else if (rangeMode == RangeMode.RM_FIX && customListIndex != 0)
            {
                minData = minScaleOfYAxisList[customListIndex - 1];
            }
            else if (rangeMode == RangeMode.RM_FIX && customListIndex == 0)
            {
                minData = minScaleOfXAxis;
            }

            // Ticks stop before one would pass the axis maximum. The maximum is then always
            // appended as the last tick, so the final gap can differ from the interval.
            for (i = 0; i < scaleCount - 1; i++)
            {
                if(customListIndex == 0 && ((scaleInterval  * i) + minData) > maxScaleOfXAxis ||
                   customListIndex != 0 && ((scaleInterval  * i) + minData) > maxScaleOfYAxisList[customListIndex - 1])
                {
                    break;
                }
                scaleList.Add((scaleInterval * i) + minData);
            }

            if (customListIndex == 0)
            {
                scaleList.Add(maxScaleOfXAxis);
            }
            else
            {
                scaleList.Add(maxScaleOfYAxisList[customListIndex - 1]);
            }

            // Columns beyond index 4 have no tick list and set S_ERROR.
            switch (customListIndex)
            {
                case 0:
                    scaleLevelOfXAxisList = scaleList;
                    break;
                case 1:
                    scaleLevelOfY1AxisList = scaleList;
                    break;
                case 2:
                    scaleLevelOfY2AxisList = scaleList;
                    break;
                case 3:
                    scaleLevelOfY3AxisList = scaleList;
                    break;
                case 4:
                    scaleLevelOfY4AxisList = scaleList;
                    break;
                default:
                    objectStatus = ObjectStatus.S_ERROR;
                    break;
            }
        }
        //<summary>
        //プロットの最大最小値を求める
        // </summary>
        private void SaerchMaxOfAxis(UserDefineInfo userInfo, AxisValueData axisData)
        {
            // The branch order matters: NONE is tested first, then fixed range, then measured
            // data, so a fixed-range time column uses AxisMax and AxisMin. A fixed range whose max
            // is not above its min sets S_ERROR and returns at once, leaving later columns
            // unfilled; for a Y column its values are already appended by then.
            for (int selectedItemIndex = 0; selectedItemIndex < userInfo.Info.SelectedGraphColumnList.Count; selectedItemIndex++)
            {
                if (userInfo.Info.SelectedGraphColumnList[selectedItemIndex] == SelectedColumn.NONE && selectedItemIndex == 0)
                {
                    maxScaleOfXAxis = 0;
                    minScaleOfXAxis = 0;
                }
                else if (userInfo.Info.SelectedGraphColumnList[selectedItemIndex] == SelectedColumn.NONE && selectedItemIndex != 0)
                {
                    maxScaleOfYAxisList.Add(0);
                    minScaleOfYAxisList.Add(0);
                    centerScaleOfYAxisList.Add(0);
                }
                else if (userInfo.Custom.CustomDataList[selectedItemIndex].IsAutoRange == RangeMode.RM_FIX && selectedItemIndex == 0)
                {
                    maxScaleOfXAxis = userInfo.Custom.CustomDataList[selectedItemIndex].AxisMax;
                    minScaleOfXAxis = userInfo.Custom.CustomDataList[selectedItemIndex].AxisMin;
                    if (maxScaleOfXAxis <= minScaleOfXAxis)
                    {
                        objectStatus = ObjectStatus.S_ERROR;
                        Console.Out.WriteLine("X軸固定レンジエラー:最大値 < 最小値");
                        return;
                    }
                }
                else if (userInfo.Custom.CustomDataList[selectedItemIndex].IsAutoRange == RangeMode.RM_FIX && selectedItemIndex != 0)
                {
                    maxScaleOfYAxisList.Add(userInfo.Custom.CustomDataList[selectedItemIndex].AxisMax);
                    minScaleOfYAxisList.Add(userInfo.Custom.CustomDataList[selectedItemIndex].AxisMin);
                    centerScaleOfYAxisList.Add((userInfo.Custom.CustomDataList[selectedItemIndex].AxisMax + userInfo.Custom.CustomDataList[selectedItemIndex].AxisMin ) / 2);
                    if (userInfo.Custom.CustomDataList[selectedItemIndex].AxisMax <= userInfo.Custom.CustomDataList[selectedItemIndex].AxisMin)
                    {
                        objectStatus = ObjectStatus.S_ERROR;
                        Console.Out.WriteLine("Y軸固定レンジエラー:最大値 < 最小値");
                        return;
                    }
                }
                else if (userInfo.Info.SelectedGraphColumnList[selectedItemIndex] == SelectedColumn.TIME)
                {
                    maxScaleOfXAxis = axisData.XMax;
                    minScaleOfXAxis = 0;
                }
                else if (userInfo.Info.SelectedGraphColumnList[selectedItemIndex] != SelectedColumn.TIME && selectedItemIndex != 0)
                {
                    // An auto-range Y axis takes the larger magnitude of its measured max and min,
                    // with min and center left at 0 until ChangeMaxOfAxis mirrors the maximum.
                    maxScaleOfYAxisList.Add(CompareMaxValue(axisData.YMaxList[selectedItemIndex - 1], axisData.YMinList[selectedItemIndex - 1]));
                    minScaleOfYAxisList.Add(0);
                    centerScaleOfYAxisList.Add(0);
                }
                else
                {
                    maxScaleOfXAxis = axisData.XMax;
                    minScaleOfXAxis = 0;
                }

            }
        }
        private float CompareMaxValue(float maxData, float minData)
        {
            if (maxData < Math.Abs(minData))
            {
                maxData = Math.Abs(minData);
            }
            return maxData;
        }
        //<summary>
        //機能モード毎の目盛り拡張
        // </summary>
        private void ChangeMaxOfAxis(UserDefineInfo userInfo)
        {
            // Only selected auto-range columns are widened. A time column rounds the X maximum
            // with SearchMaxTimeOfAxis. A Y column is rounded up with SearchMaxValueOfAxis and its
            // minimum set to −max, making the axis symmetric about zero. A non-time column 0
            // rounds the X maximum the same way as a Y column.
            for (int selectedItemIndex = 0; selectedItemIndex < userInfo.Info.SelectedGraphColumnList.Count; selectedItemIndex++)
            {
                if (userInfo.Info.SelectedGraphColumnList[selectedItemIndex] != SelectedColumn.NONE && (userInfo.Custom.CustomDataList[selectedItemIndex].IsAutoRange != RangeMode.RM_FIX))
                {
                    if (userInfo.Info.SelectedGraphColumnList[selectedItemIndex] == SelectedColumn.TIME)
                    {
                        maxScaleOfXAxis = SearchMaxTimeOfAxis(maxScaleOfXAxis);
                    }
                    else if (userInfo.Info.SelectedGraphColumnList[selectedItemIndex] != SelectedColumn.TIME && selectedItemIndex != 0)
                    {
                        maxScaleOfYAxisList[selectedItemIndex - 1] = SearchMaxValueOfAxis(maxScaleOfYAxisList[selectedItemIndex - 1]);
                        minScaleOfYAxisList[selectedItemIndex - 1] = -maxScaleOfYAxisList[selectedItemIndex - 1];
                    }
                    else
                    {
                        maxScaleOfXAxis = SearchMaxValueOfAxis(maxScaleOfXAxis);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first timeExtension value not below the measured maximum, then continues ×2,
        /// ×2.5, ×2 from 3600. Examples: 250 gives 300, 5000 gives 7200, 10000 gives 18000, and
        /// zero or negative input gives 1.
        /// </summary>
        private float SearchMaxTimeOfAxis(float measMaxValue)
        {
            float i = 1;
            byte flg = 0;
            for (int j = 0; j < timeExtension.Length; j++)
            {
                if (measMaxValue <= i)
                {
                    flg = 1;
                    break;
                }
                i = timeExtension[j];
            }
            if (flg == 1)
            {
                return i;
            }
            flg = 1;
            while (i < LIMITVALUE)
            {
                if (measMaxValue <= i)
                {
                    break;
                }
                GetCompData(ref i, ref flg);
            }
            return i;
        }

        private float SearchMaxValueOfFreeTable(float measMaxValue)
        {
            float i = 1;
            int j = 1;
            while (i < LIMITVALUE)
            {
                for (int r = 0; r < rangeTable.Length; r++)
                {
                    i = rangeTable[r] * j;
                    if (measMaxValue < i)
                    {
                        return i;
                    }
                }
                j *= 10;
            }
            return 1;
        }

        /// <summary>
        /// Walks 1, 2, 5, 10, 20, 50 … and returns the first value strictly greater than the
        /// measured maximum. So 37 gives 50, exactly 50 gives 100, and zero or negative input gives
        /// 1.
        /// </summary>
        private float SearchMaxValueOfAxis(float measMaxValue)
        {
            float i = 1;
            byte flg = 1;
            while (i < LIMITVALUE)
            {
                if (measMaxValue < i)
                {
                    break;
                }
                GetCompData(ref i, ref flg);
            }
            return i;
        }

        public float ZoomOutOfYAxis(float measMaxValue)
        {
            return measMaxValue * 2;
        }

        public float ZoomInOfYAxis(float measMaxValue)
        {
            return measMaxValue / 2;
        }

        /// <summary>
        /// flg records the last step and picks the next multiplier: ×2 after a 1-step, ×2.5 after a
        /// 2-step, and ×2 after a 5-step. Starting from 1 this gives the series 1, 2, 5, 10, 20,
        /// 50.
        /// </summary>
        private void GetCompData(ref float data, ref byte flg)
        {
            if (flg == 1)
            {
                data = data * 2;
                flg = 2;
            }
            else if (flg == 2)
            {
                data = data * 2.5f;
                flg = 5;
            }
            else
            {
                data = data * 2;
                flg = 1;
            }
        }
        /// <summary>
        /// Scales each Y axis k by 100 / BaseCompData[k] (1 when that value is 0), then gives every
        /// Y axis the largest scaled maximum. Example: base 50 and max 120 give factor 2 and max
        /// 240. The search variable is int, so each maximum is truncated before comparison, and
        /// since allMax starts at 0, all-negative maxima yield 0. Minimums are scaled but not made
        /// equal.
        /// </summary>
        private void ChangeEfficiency(AxisValueData axisData)
        {
            float allMax = 0;
            // ①効率の時、管理する配列は0番目から始まるので注意
            for (int i = 1; i < maxScaleOfYAxisList.Count + 1; i++)
            {
                if (axisData.BaseCompData[i] != 0)
                {
                    intervalOfEfficiency.Add(100f / (float)axisData.BaseCompData[i]);
                }
                else
                {
                    intervalOfEfficiency.Add(1);
                }
            }
            for (int i = 0; i < intervalOfEfficiency.Count; i++)
            {
                maxScaleOfYAxisList[i] = maxScaleOfYAxisList[i] * intervalOfEfficiency[i];
                minScaleOfYAxisList[i] = minScaleOfYAxisList[i] * intervalOfEfficiency[i];
            }
            foreach (int data in maxScaleOfYAxisList)
            {
                allMax = Math.Max(allMax, data);
            }
            for (int i = 0; i < maxScaleOfYAxisList.Count; i++)
            {
                maxScaleOfYAxisList[i] = allMax;
            }
        }
        //<summary>
        //配列を空にする
        // </summary>
        private void ClearList()
        {
            maxScaleOfYAxisList.Clear();
            minScaleOfYAxisList.Clear();
            centerScaleOfYAxisList.Clear();
            scaleLevelOfXAxisList.Clear();
            scaleLevelOfY1AxisList.Clear();
            scaleLevelOfY2AxisList.Clear();
            scaleLevelOfY3AxisList.Clear();
            scaleLevelOfY4AxisList.Clear();
            intervalOfEfficiency.Clear();
            scaleIntervaList.Clear();
        }
        //<summary>
        //プロットエリアをセット
        // </summary>
        internal void InitScaleInfo(UserDefineInfo userInfo, AxisValueData axisData)
        {
            // S_NORMAL is set only here, so an earlier error is forgotten on every call. An error
            // while collecting ranges stops before any scaling, but errors in later steps let the
            // remaining steps still run.
            objectStatus = ObjectStatus.S_NORMAL;
            ClearList();
            SaerchMaxOfAxis(userInfo, axisData);
            if (objectStatus == ObjectStatus.S_ERROR)
            {
                return;
            }
            // Efficiency scaling runs before rounding, so the rounded maxima come from the scaled
            // values.
            if (userInfo.Info.ViewType == ViewTypeGraph.GT_EFFICIENCY)
            {
                ChangeEfficiency(axisData);
            }
            ChangeMaxOfAxis(userInfo);
            SetScaleLevel(userInfo);
        }
    }
}
