/*
 * Works out the upper bound of each graph axis from measured samples. ChangeMaxValue must run
 * first: it stores the drawer, custom settings and form info in fields that the private search
 * helpers then read. It walks the configured columns and picks a bound for each one: a time bound
 * (a fixed floor, extend steps or a time table), a scroll window, a rounded value bound or a fixed
 * default. The result has one bound per column, plus an extra copy for each auto-ranged DQ_DV or
 * DQ_DI column.
 */
using System;
using System.Collections.Generic;
using ResultModel;
using MelmeVo;

namespace PfxControl
{
    class DrawingCalculator
    {
        public const float _xAxisRate = 2.0f;
        public const float _yAxisVolume = 1.0f;

        /// <summary>横軸の値を表す軸ラベルの一番左側に表示する文字列</summary>
        public const string captionTime = "[h:min:s]";

        /// <summary>上限・下限でチャタリングするのを防ぐためのヒステリシスを加えた割合</summary>
        private const float hysteresis = 1.1f;

        /// <summary>
        /// Set by ChangeMaxValue; SeachTimeAuto reads timeTable from it.
        /// </summary>
        GraphDrawer drawer;

        /// <summary>
        /// Set by ChangeMaxValue and read by the search helpers for the app type, the extend mode
        /// and the user-defined a and b.
        /// </summary>
        GraphCustomData custom;
        FormSelectInfo formInfo;

        #region 表示データの最大値計算

        /// <summary>データリスト数から表示範囲時間を計算する</summary>
        private float SeachMaxSec(List<IKiValue> dataList)
        {
            // Starts at the 10 s floor and each sample can only raise it, so the result bounds the
            // largest sample.
            float maxTime = 10;   // 最低値10s
            if (dataList == null || dataList.Count == 0)
            {
                return maxTime;                
            }

            foreach (var data in dataList)
            {
                if (data == null) continue;
                if (formInfo.AppType == ApplicationType.AT_FAST_CHARGE)
                {
                    if (custom.ExtendMode == XAxisExtendMode.XM_MULTI)
                    {
                        // Steps up by ExtendRate until the sample fits, so the bound stays 10 plus
                        // whole steps: with ExtendRate 30 and a 75 s sample it goes 10, 40, 70,
                        // 100.
                        while (maxTime < data.ToFloat())
                        {
                            maxTime += (float)custom.ExtendRate;
                        }
                    }
                    else
                    {
                        // The running bound is passed in, so each call only has to grow it.
                        maxTime = SeachTimeAuto(data, maxTime);
                    }
                }
                else
                {
                    if (maxTime < data.ToFloat())
                    { maxTime = data.ToFloat(); }
                }
            }

            return maxTime;
        }

        /// <summary>自動選択モード時に必要なデータ時間を計算する</summary>
        private float SeachTimeAuto(IKiValue data, float maxTime)
        {
            if (data == null)
            {
                return maxTime;
            }

            // Table entries are tried in order from index 3 while the bound is still below the
            // sample.
            var i = 3;

            while (maxTime < data.ToFloat())
            {
                if (i >= drawer.timeTable.Length)
                {
                    // Past the table end, this finds the sample's leading digit in hours and the
                    // power of ten j below it. For 50000 s the quotients are 13 and then 1, so
                    // nextTime is 1 and j ends at 10.
                    var j = 1;
                    int nextTime = 11;
                    while (nextTime >= 10)
                    {
                        nextTime = (int)(data.ToFloat() / (3600 * j));
                        j *= 10;
                    }
                    j /= 10;
                    
                    // nextTime * j hourとしたときに見えやすいようにするために * hourする
                    if (nextTime == 2 || nextTime == 3)// 5刻み
                    {
                        // A leading digit of 2 or 3 is scaled by 2.5: for 7200 s, nextTime is 2
                        // and j is 1, giving a bound of 18000 s.
                        maxTime = nextTime * 3600 * j * 2.5f;
                    }
                    else
                    {
                        // Other digits are doubled: the 50000 s example gives 1 × 3600 × 10 × 2 =
                        // 72000 s, which ends the loop.
                        maxTime = nextTime * 3600 * j * 2;
                    }                
                }
                else
                {
                    maxTime = drawer.timeTable[i];                    
                }
                
                i++;
            }
            return maxTime;
        }

        /// <summary>データリスト数から表示範囲値を計算する</summary>
        private float SeachMaxValue(List<IKiValue> dataList)
        {
            float maxValue = float.MinValue;
            float minValue = float.MaxValue;

            if (dataList == null || dataList.Count == 0 || formInfo == null)
            {
                return 1;  // 最低値1
            }


            foreach (var data in dataList)
            {
                if (data == null) continue;
                float fData = data.ToFloat();
                maxValue = Math.Max(fData, maxValue);
                minValue = Math.Min(fData, minValue);
            }

            // 絶対値で微分値振り分け
            maxValue = Math.Max(Math.Abs(maxValue), Math.Abs(minValue));

            {
                //表示上限値計算
                float j;
                if (formInfo.AppType == ApplicationType.AT_FAST_CHARGE)
                {
                    // 表示上限値上げるときに適当な値段飛ばすために*10とか*5とか*2とかしてる
                    j = 1.0f;
                    // Rounds up to 1, 2 or 5 times 1, 10, 100 or 1000 using strict comparisons, so
                    // 3.2 gives 5 and exactly 20 gives 50, while anything under 1 gives 1.
                    for (int i = 1; i < 5; i++)
                    {
                        if (maxValue < 1.0f * j)
                        { return 1.0f * j; }
                        if (maxValue < 2.0f * j)
                        { return 2.0f * j; }
                        if (maxValue < 5.0f * j)
                        { return 5.0f * j; }
                        j *= 10;
                    }
                }
                else
                {
                    // Outside fast charge the plain magnitude is returned without rounding.
                    return Math.Abs(maxValue);
                }

                // Reached only when a fast-charge magnitude is 5000 or more, or when every sample
                // was null and the float.MaxValue sentinel survived; the sentinel case falls back
                // to 1.
                if (maxValue == float.MinValue || maxValue == float.MaxValue)
                {
                    return 1;
                }
                else
                {
                    return maxValue;
                }
            }
        }
        /// <summary>
        /// Sets the user-defined column's limit from a*x+b. It rounds up to 2, 5 or 10 times a
        /// power of ten by the leading digit. The largest rounded sample decides the result.
        /// </summary>
        private float SeachUserMaxValue(List<IKiValue> dataList)
        {
            float maxValue = 1.0f;
            if (dataList == null || dataList.Count == 0 || formInfo == null)
            {
                return maxValue;  // 最低値1
            }

            int nextValue;
            int k;
            foreach (var data in dataList)
            {
                if (data == null) continue;
                k = 1;
                nextValue = 11;
                // Divides the transformed sample by growing powers of ten until the quotient is a
                // single digit, and k then steps back to that power. For a*x+b = 37 the quotients
                // are 37 and 3, so k is 10 and the limit becomes 50.
                while (nextValue >= 10)
                {
                    nextValue = (int)(((data.ToFloat() * formInfo.UserDef_a) + formInfo.UserDef_b) / k);
                    k *= 10;
                }
                k /= 10;

                if (nextValue == 0 || nextValue == 1)// 2刻み
                {
                    maxValue = Math.Max(maxValue, k * 2);
                }
                else if (nextValue == 2 || nextValue == 3 || nextValue == 4)// 5刻み
                {
                    maxValue = Math.Max(maxValue, k * 5);
                }
                else
                {
                    // Transformed values of -1 or less stop at k = 1 with a negative digit and
                    // land here, giving 10.
                    maxValue = Math.Max(maxValue, k * 10);
                }
            }
            return maxValue;
        }
        #endregion

        /// <summary>グラフの左横軸：縦軸の最小、最大値を変更する。※値付きの時</summary>
        internal List<float> ChangeMaxValue(GraphDrawer drawer,
                                            List<List<IKiValue>> measuredList,
                                            GraphCustomData custom,
                                            FormSelectInfo formInfo)
        {
            // The search helpers read these fields, so they must be set before any of them runs.
            this.drawer = drawer; // 次回呼び出す時のために入れる
            this.custom = custom;
            this.formInfo = formInfo;

            var retAxisList = new List<float>();

            // j is a cursor into measuredList for value columns. It moves once per column and once
            // more for each DQ_DV or DQ_DI column, so such a column uses up two lists.
            int j = 0;
            // Any missing input yields null instead of a list.
            if (measuredList == null || custom == null || formInfo == null)
            {
                retAxisList = null;
                return null;
            }

            for (int i = 0; i < custom.CustomDataList.Count; i++)
            {
                float maxVal;

                if (formInfo.SelectedGraphColumnList[i] == SelectedColumn.TIME)
                {
                    if (measuredList.Count > 0 && 
                        custom.CustomDataList[i].IsAutoRange == RangeMode.RM_AUTO)
                    {
                        maxVal = SeachMaxSec(measuredList[i]);
                    }
                    else if (measuredList.Count > 0 &&
                        custom.CustomDataList[i].IsAutoRange == RangeMode.RM_SCROLL)
                    {
                        // Scroll mode writes the visible window into the first custom column, not
                        // the current one. The window is 0 to 10 when there are no samples,
                        // otherwise the first sample's time plus ScrollTimeSpan; the returned
                        // bound is a fixed 10.
                        if (measuredList[i] == null || measuredList[i].Count == 0)
                        {
                            maxVal = 10;
                            custom.CustomDataList[0].AxisMin = 0;
                            custom.CustomDataList[0].AxisMax = 10;
                        }
                        else
                        {
                            custom.CustomDataList[0].AxisMin = measuredList[i][0].ToFloat();
                            custom.CustomDataList[0].AxisMax = custom.CustomDataList[0].AxisMin + (float)custom.ScrollTimeSpan;
                            maxVal = 10;
                        }

                    }
                    else
                    {
                        maxVal = 10;
                    }
                }
                else
                {
                    if (measuredList.Count > 0 && custom.CustomDataList[i].IsAutoRange == RangeMode.RM_AUTO)
                    {
                        if (formInfo.SelectedGraphColumnList[i] == SelectedColumn.USER_DEFINE)
                        {
                            maxVal = SeachUserMaxValue(measuredList[j]);
                        }
                        else
                        {
                            maxVal = SeachMaxValue(measuredList[j]);
                            if (formInfo.SelectedGraphColumnList[i] == SelectedColumn.DQ_DV ||
                                formInfo.SelectedGraphColumnList[i] == SelectedColumn.DQ_DI)
                            {
                                // DQ_DV and DQ_DI columns add their bound here and again below,
                                // giving two equal entries.
                                retAxisList.Add(maxVal);
                                j++;
                            }
                        }
                    }
                    else
                    {
                        // Non-auto value columns get a bound of 1, and the DQ columns still
                        // advance j the same way as in the auto branch.
                        maxVal = 1;
                        if (formInfo.SelectedGraphColumnList[i] == SelectedColumn.DQ_DV || 
                            formInfo.SelectedGraphColumnList[i] == SelectedColumn.DQ_DI)
                        {
                            j++;
                        }
                    }
                }
                retAxisList.Add(maxVal);
                j++;
            }
            return retAxisList;
        }
    }
}
