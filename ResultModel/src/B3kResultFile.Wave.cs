using System;
using System.Collections.Generic;
using MelmeVo;

namespace ResultModel
{
    /// <summary>
    /// Wave series of a result file, as the older graph viewer reads them: one quantity over the
    /// whole record or over a time window, the points nearest a time, and the V-I points of a CV
    /// characteristic (charge side: current above 0, discharge side: current below 0).
    /// Rest samples are left out while EnableRest is false, and the current takes the polarity
    /// that CurrPol gives (IsCurrInvert).
    /// </summary>
    public partial class B3kResultFile
    {
        private List<VIDataRec> _VIPo = null;
        private List<VIDataRec> _VINe = null;

        /// <summary>
        /// One quantity over every drawn sample. IndexElapsedTime gives the elapsed time.
        /// </summary>
        public List<float> GetData(MonMinMaxIndex index)
        {
            return GetDataOp(index, float.MinValue, float.MaxValue, 0, 0);
        }

        /// <summary>
        /// One quantity over the samples from startIndex whose elapsed time lies in [start, end].
        /// For IndexElapsedTime the X quantity chosen by xAxis is given: 0 time, 1 Ah, 2 Wh.
        /// </summary>
        public List<float> GetDataOp(MonMinMaxIndex index, float start, float end, int startIndex, int xAxis)
        {
            List<IMonData> mons = GetMonDataes();
            List<float> ret = new List<float>();
            for (int i = Math.Max(0, startIndex); i < mons.Count; i++)
            {
                IMonData mon = mons[i];
                if (!IsDrawn(mon) || mon.fElapsedTime < start || mon.fElapsedTime > end)
                {
                    continue;
                }
                if (index == MonMinMaxIndex.IndexElapsedTime)
                {
                    ret.Add(xAxis == 1 ? mon.fAh : xAxis == 2 ? mon.fWh : mon.fElapsedTime);
                }
                else
                {
                    ret.Add(GetMonValue(mon, index));
                }
            }
            if (index == MonMinMaxIndex.IndexCurrent)
            {
                ret = GetInvertCurr(ret);
            }
            return ret;
        }

        /// <summary>
        /// The V-I points of one side (IndexVIPo*: charge, IndexVINe*: discharge) whose voltage lies
        /// in [min, max], ordered by current. Any other index gives empty lists.
        /// </summary>
        public void GetDataVI(MonMinMaxIndex index, float min, float max, out List<float> volt, out List<float> curr)
        {
            volt = new List<float>();
            curr = new List<float>();
            List<VIDataRec> recs = GetVIData(index);
            if (recs == null)
            {
                return;
            }
            foreach (VIDataRec rec in recs)
            {
                if (rec.Volt >= min && rec.Volt <= max)
                {
                    volt.Add(rec.Volt);
                    curr.Add(rec.Curr);
                }
            }
        }

        /// <summary>
        /// 充電側のV-Iデータ（X:電圧、Y:電流）
        /// </summary>
        public OneWaveDrawData GetOneWaveDrawDataChg()
        {
            return GetOneWaveDrawDataVI(MonMinMaxIndex.IndexVIPoVolt, SelectedColumn.VI_CHARGE);
        }

        /// <summary>
        /// 放電側のV-Iデータ（X:電圧、Y:電流）
        /// </summary>
        public OneWaveDrawData GetOneWaveDrawDataDis()
        {
            return GetOneWaveDrawDataVI(MonMinMaxIndex.IndexVINeVolt, SelectedColumn.VI_DISCHARGE);
        }

        /// <summary>
        /// Middle of the voltage span of all V-I points; 0 when there are none.
        /// </summary>
        public float GetVICenterVolt()
        {
            float min = float.MaxValue;
            float max = float.MinValue;
            foreach (List<VIDataRec> recs in new List<VIDataRec>[] { GetVIData(MonMinMaxIndex.IndexVIPoVolt), GetVIData(MonMinMaxIndex.IndexVINeVolt) })
            {
                foreach (VIDataRec rec in recs)
                {
                    min = Math.Min(min, rec.Volt);
                    max = Math.Max(max, rec.Volt);
                }
            }
            return min > max ? 0f : (min + max) / 2;
        }

        /// <summary>
        /// Voltage of the charge-side point at the given current (binary search by current).
        /// </summary>
        public float BinarySearchCurrPo(float curr)
        {
            return GetVoltAtCurr(GetVIData(MonMinMaxIndex.IndexVIPoVolt), curr);
        }

        /// <summary>
        /// Voltage of the discharge-side point at the given current.
        /// </summary>
        public float BinarySearchCurrNe(float curr)
        {
            return GetVoltAtCurr(GetVIData(MonMinMaxIndex.IndexVINeVolt), curr);
        }

        /// <summary>
        /// Elapsed time of the last drawn sample at or before time (the first sample for an
        /// earlier time); time itself when there are no samples.
        /// </summary>
        public float GetOnPoint(float time)
        {
            IMonData mon = GetMonOnPoint(time);
            return mon == null ? time : mon.fElapsedTime;
        }

        /// <summary>
        /// Same for the high-speed samples; NaN when the file has none.
        /// </summary>
        public float GetHSOnPoint(float time)
        {
            if (_MonDataHSLight == null) this.ReadMonHsData();
            float ret = float.NaN;
            foreach (MonDataHSLight hs in _MonDataHSLight)
            {
                if (float.IsNaN(ret) || hs.fElapsedTime <= time)
                {
                    ret = hs.fElapsedTime;
                }
                if (hs.fElapsedTime >= time)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The sample at or before time, as GetOnPoint finds it; null when there are none.
        /// </summary>
        public MonDataLight GetMonDataLightOnPoint(float time)
        {
            return GetMonOnPoint(time) as MonDataLight;
        }

        private IMonData GetMonOnPoint(float time)
        {
            IMonData found = null;
            foreach (IMonData mon in GetMonDataes())
            {
                if (!IsDrawn(mon))
                {
                    continue;
                }
                if (found != null && mon.fElapsedTime > time)
                {
                    break;
                }
                found = mon;
            }
            return found;
        }

        private bool IsDrawn(IMonData mon)
        {
            return _EnableRest || !mon.IsRest;
        }

        private static float GetMonValue(IMonData mon, MonMinMaxIndex index)
        {
            MonDataLight light = mon as MonDataLight;
            if (light != null)
            {
                return light.GetData(index);
            }
            switch (index)
            {
                case MonMinMaxIndex.IndexVolatege: return mon.fVoltage;
                case MonMinMaxIndex.IndexCurrent: return mon.fCurrent;
                case MonMinMaxIndex.IndexTemperature: return mon.fTemperature;
                case MonMinMaxIndex.IndexPower: return mon.fPower;
                case MonMinMaxIndex.IndexCapacityAh: return mon.fAh;
                case MonMinMaxIndex.IndexCapacityWh: return mon.fWh;
                case MonMinMaxIndex.IndexSOC: return mon.fSoc;
                case MonMinMaxIndex.IndexSOCBMS: return mon.fSocBMS;
                case MonMinMaxIndex.IndexChamberTemp: return mon.fChamberTemperature;
                default: return 0f;
            }
        }

        /// <summary>
        /// Builds both sides once from the monitor samples: each sample with a current above 0
        /// goes to the charge side, below 0 to the discharge side, each side sorted by current.
        /// </summary>
        private List<VIDataRec> GetVIData(MonMinMaxIndex index)
        {
            if (_VIPo == null)
            {
                _VIPo = new List<VIDataRec>();
                _VINe = new List<VIDataRec>();
                List<IMonData> mons = GetMonDataes();
                List<float> currs = new List<float>();
                foreach (IMonData mon in mons)
                {
                    currs.Add(GetMonValue(mon, MonMinMaxIndex.IndexCurrent));
                }
                currs = GetInvertCurr(currs);
                for (int i = 0; i < mons.Count; i++)
                {
                    if (currs[i] > 0)
                    {
                        _VIPo.Add(new VIDataRec(mons[i].fVoltage, currs[i]));
                    }
                    else if (currs[i] < 0)
                    {
                        _VINe.Add(new VIDataRec(mons[i].fVoltage, currs[i]));
                    }
                }
                _VIPo.Sort();
                _VINe.Sort();
            }
            switch (index)
            {
                case MonMinMaxIndex.IndexVIPoVolt:
                case MonMinMaxIndex.IndexVIPoCurr:
                    return _VIPo;
                case MonMinMaxIndex.IndexVINeVolt:
                case MonMinMaxIndex.IndexVINeCurr:
                    return _VINe;
                default:
                    return null;
            }
        }

        private OneWaveDrawData GetOneWaveDrawDataVI(MonMinMaxIndex index, SelectedColumn yName)
        {
            List<float> volt;
            List<float> curr;
            GetDataVI(index, float.MinValue, float.MaxValue, out volt, out curr);
            float max = curr.Count > 0 ? curr[curr.Count - 1] : 0f;
            float min = curr.Count > 0 ? curr[0] : 0f;
            OneWaveDrawData data = new OneWaveDrawData(SelectedColumn.IV, yName, max, min, volt, curr);
            data.YDataList2 = new List<float>();
            return data;
        }

        private float GetVoltAtCurr(List<VIDataRec> recs, float curr)
        {
            if (recs.Count == 0)
            {
                return float.NaN;
            }
            int mid = recs.Count / 2;
            return recs[BinarySearchCurr(recs, curr, mid, Math.Max(1, mid / 2))].Volt;
        }
    }
}
