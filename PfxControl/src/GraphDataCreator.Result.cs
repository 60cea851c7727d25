using System;
using System.Collections.Generic;
using ResultModel;
using MelmeVo;

namespace PfxControl
{
    /// <summary>
    /// Profile series taken from a stored result file (B3kResultFile), as the older graph viewer
    /// draws them. A sample is taken when its X quantity lies in xRange[0]..xRange[1]; the X
    /// quantity is chosen by xAxis: 0 elapsed time, 1 Ah, 2 Wh. Rest samples are left out while
    /// the file's EnableRest is false.
    /// </summary>
    public partial class GraphDataCreator
    {
        /// <summary>
        /// Gap in seconds that ends one block of high-speed samples.
        /// </summary>
        private const float HsBlockGap = 0.2f;

        /// <summary>
        /// One column over the samples in range; cell columns give cell cellNo.
        /// axisNo tells which axis the list is for (0: X, 1: Y); the values do not depend on it.
        /// </summary>
        public List<float> GetProfileData(B3kResultFile result, SelectedColumn column, int cellNo, List<float> xRange, int axisNo, int xAxis)
        {
            List<IMonData> mons = result.MonDataes;
            List<MonOpBoard> ops = IsCellColumn(column) ? result.MonOpBoard : null;
            bool invert = column == SelectedColumn.CURRENT && result.IsCurrInvert();
            List<float> ret = new List<float>();
            for (int i = 0; i < mons.Count; i++)
            {
                if (!IsInRange(result, mons[i], xRange, xAxis))
                {
                    continue;
                }
                if (ops != null)
                {
                    ret.Add(i < ops.Count ? GetProfileCellData(ops[i], column, cellNo) : float.NaN);
                }
                else
                {
                    float value = GetResultValue(result, mons[i], column);
                    ret.Add(invert ? -value : value);
                }
            }
            return ret;
        }

        /// <summary>
        /// Highest cell voltage (CELL_VOLTAGE) or temperature (CELL_TEMP) of each sample in range.
        /// </summary>
        public List<float> GetProfileCellMax(B3kResultFile result, SelectedColumn column, List<float> xRange, int xAxis)
        {
            SelectedColumn max = column == SelectedColumn.CELL_TEMP ? SelectedColumn.CELL_TEMP_MAX : SelectedColumn.CELL_VOLTAGE_MAX;
            return GetProfileData(result, max, 0, xRange, 1, xAxis);
        }

        /// <summary>
        /// Lowest cell voltage (CELL_VOLTAGE) or temperature (CELL_TEMP) of each sample in range.
        /// </summary>
        public List<float> GetProfileCellMin(B3kResultFile result, SelectedColumn column, List<float> xRange, int xAxis)
        {
            SelectedColumn min = column == SelectedColumn.CELL_TEMP ? SelectedColumn.CELL_TEMP_MIN : SelectedColumn.CELL_VOLTAGE_MIN;
            return GetProfileData(result, min, 0, xRange, 1, xAxis);
        }

        /// <summary>
        /// The high-speed samples whose time lies in xRange, one list per block (a gap above
        /// 0.2 s starts a new block). TIME, VOLTAGE and CURRENT have high-speed values; for any
        /// other column each block is null.
        /// </summary>
        public List<List<float>> GetProfileHsData(B3kResultFile result, SelectedColumn column, int cellNo, List<float> xRange, int axisNo)
        {
            List<List<float>> ret = new List<List<float>>();
            List<float> block = null;
            float before = float.NaN;
            result.ReadMonHsData();
            foreach (MonDataHSLight hs in result.MonDataHSLight)
            {
                if (hs.fElapsedTime < xRange[0] || hs.fElapsedTime > xRange[1])
                {
                    continue;
                }
                if (ret.Count == 0 || hs.fElapsedTime - before > HsBlockGap)
                {
                    block = IsHsColumn(column) ? new List<float>() : null;
                    ret.Add(block);
                }
                before = hs.fElapsedTime;
                if (block == null)
                {
                    continue;
                }
                switch (column)
                {
                    case SelectedColumn.TIME:
                        block.Add(hs.fElapsedTime);
                        break;
                    case SelectedColumn.VOLTAGE:
                        block.Add(hs.fVoltage);
                        break;
                    default:
                        block.Add(result.IsCurrInvert() ? -hs.fCurrent : hs.fCurrent);
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Appends the same columns of the next profile's file after data (OneWaveDrawData.Joint
        /// shifts its X on). With the cells shown as max/min only, Y takes the max and Y2 the min.
        /// </summary>
        public void Append2ProfileData(OneWaveDrawData data, B3kResultFile result, int cellNo, bool cellVoltOnlyMinMax, bool cellTempOnlyMinMax)
        {
            if (data == null || result == null || data.XDataList == null || data.XDataList.Count == 0)
            {
                return;
            }
            int xAxis = data.XName == SelectedColumn.CAPACITY_AH ? 1 : data.XName == SelectedColumn.CAPACITY_WH ? 2 : 0;
            List<float> all = new List<float>();
            all.Add(float.MinValue);
            all.Add(float.MaxValue);
            List<float> x = GetProfileData(result, data.XName, cellNo, all, 0, xAxis);
            List<float> y;
            List<float> y2 = new List<float>();
            if ((data.YName == SelectedColumn.CELL_VOLTAGE && cellVoltOnlyMinMax)
                || (data.YName == SelectedColumn.CELL_TEMP && cellTempOnlyMinMax))
            {
                y = GetProfileCellMax(result, data.YName, all, xAxis);
                y2 = GetProfileCellMin(result, data.YName, all, xAxis);
            }
            else
            {
                y = GetProfileData(result, data.YName, cellNo, all, 1, xAxis);
            }
            if (data.YDataList2 == null)
            {
                data.YDataList2 = new List<float>();
            }
            OneWaveDrawData next = new OneWaveDrawData(data.XName, data.YName, data.MaxValue, data.MinValue, x, y);
            next.YDataList2 = y2;
            data.Joint(next);
        }

        private static bool IsCellColumn(SelectedColumn column)
        {
            switch (column)
            {
                case SelectedColumn.CELL_VOLTAGE:
                case SelectedColumn.CELL_VOLTAGE_MIN:
                case SelectedColumn.CELL_VOLTAGE_MAX:
                case SelectedColumn.CELL_TEMP:
                case SelectedColumn.CELL_TEMP_MIN:
                case SelectedColumn.CELL_TEMP_MAX:
                    return true;
                default:
                    return false;
            }
        }

        private static bool IsHsColumn(SelectedColumn column)
        {
            return column == SelectedColumn.TIME || column == SelectedColumn.VOLTAGE || column == SelectedColumn.CURRENT;
        }

        private static bool IsInRange(B3kResultFile result, IMonData mon, List<float> xRange, int xAxis)
        {
            if (!result.EnableRest && mon.IsRest)
            {
                return false;
            }
            float x = xAxis == 1 ? mon.fAh : xAxis == 2 ? mon.fWh : mon.fElapsedTime;
            return x >= xRange[0] && x <= xRange[1];
        }

        private static float GetResultValue(B3kResultFile result, IMonData mon, SelectedColumn column)
        {
            switch (column)
            {
                case SelectedColumn.TIME: return mon.fElapsedTime;
                case SelectedColumn.CHARGE_DISCHARGE_COUNT: return result.B3kFileHeader.TotalCycle;
                case SelectedColumn.VOLTAGE: return mon.fVoltage;
                case SelectedColumn.CURRENT: return mon.fCurrent;
                case SelectedColumn.TEMP: return mon.fTemperature;
                case SelectedColumn.POWER: return mon.fPower;
                case SelectedColumn.CAPACITY_AH: return mon.fAh;
                case SelectedColumn.CAPACITY_WH: return mon.fWh;
                case SelectedColumn.SOC: return mon.fSoc;
                case SelectedColumn.SOCBMS: return mon.fSocBMS;
                case SelectedColumn.CHAMBER_TEMP: return mon.fChamberTemperature;
                default: return 0f;
            }
        }
    }
}
