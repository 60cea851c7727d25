/*
 * X axis for elapsed time in seconds. The constructor sets the axis type, captions, white color
 * and a time-resolution range. Each wave gives its elapsed time as both key minimum and maximum.
 * GetString and UnitCaption both read TimeUnit from the shared settings on every call, so changing
 * that setting changes the labels without rebuilding the axis.
 */
using System;

using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile
{
    /// <summary>
    /// Elapsed time X axis
    /// </summary>
    public class CAxisXTime : AAxisX
    {

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="settings"></param>
        public CAxisXTime(CGraphCommon settings)
            : base(Properties.Resources.AxisTime, settings)
        {
            this._AxisType = EAxisType.X_Time;
            this._Caption = DrawingEngine.PROFILE_AXIS_X_TIME_CAPTION;
            this._UnitCaption = DrawingEngine.PROFILE_AXIS_X_TIME_UNIT_CAPTION; 
            this._Range = new CRangeX(EResolutionType.Time);
            this._Color = System.Drawing.Color.White;
            this._EnableHsWave = true;

        }  // End of Constructor

        #endregion

        #region Method

        /// <summary>
        /// Creates a new instance of this axis
        /// </summary>
        /// <returns></returns>
        protected override AAxis CreateMe()
        {
            return new CAxisXTime(this._Settings);
        }  // End of CreateMe()

        public override double GetKeyDataMin(IWaveData wave)
        {
            if (wave == null) return 0;
            return wave.dElapsedTime;
        }

        public override double GetKeyDataMax(IWaveData wave)
        {
            // Delegating keeps max equal to min, including the 0 returned for a null wave.
            return GetKeyDataMin(wave);
        }

        public override string GetKeyDataString(IWaveData wave)
        {
            if (wave == null) return "---";
            return GetString(wave.dElapsedTime);
        }

        /// <summary>
        /// Formats an elapsed time in seconds in the configured time unit
        /// </summary>
        /// <param name="value">Elapsed time in seconds</param>
        /// <returns></returns>
        public override string GetString(double value)
        {
            string result = "";
            // NaN, infinities and the double extremes all render as "---" instead of a time.
            if (double.IsNaN(value) || double.MaxValue == value || double.MinValue == value || double.IsInfinity(value))
            {
                return "---";
            }

            int hours, minutes, seconds;
            // The int cast truncates to whole milliseconds, for example 3725.9 s becomes 3725900
            // ms, which is 1 h 2 min 5.9 s.
            TimeSpan span = new TimeSpan(0, 0, 0, 0, (int)(value * 1000d));
            switch (this._Settings.TimeUnit)
            {
                case ETimeUnit.HMin:
                    // Days are folded into hours so totals over a day do not wrap, for example
                    // 90000 s gives "25:0". Fields are not zero-padded.
                    hours = span.Hours + span.Days * 24;
                    minutes = span.Minutes;
                    result = string.Format("{0}:{1}", hours, minutes);
                    break;
                case ETimeUnit.MinS:
                    // Total minutes with leftover whole seconds, for example 3725.9 s gives "62:5"
                    // and the fraction is dropped.
                    minutes = span.Minutes + span.Hours * 60 + span.Days * 24 * 60;
                    seconds = span.Seconds;
                    result = string.Format("{0}:{1}", minutes, seconds);
                    break;
                case ETimeUnit.Min:
                    minutes = span.Minutes + span.Hours * 60 + span.Days * 24 * 60;
                    // Only whole total minutes are shown, and remaining seconds are discarded.
                    result = string.Format("{0}", minutes);
                    break;
                case ETimeUnit.S:
                    // This format uses the raw seconds value rather than the TimeSpan, so
                    // sub-millisecond digits are kept.
                    result = value.ToString("F3");
                    break;
            }
            // A TimeUnit not listed above leaves the result as an empty string.
            return result;
        }  // End of GetString()

        #endregion

        #region Property

        public override string UnitCaption
        {
            get
            {
                // The getter always derives the caption from the current TimeUnit, so a value
                // passed to the setter is stored in the base class but never returned here.
                return this._Settings.GetUnitCaption(this._Settings.TimeUnit);
            }
            set
            {
                base.UnitCaption = value;
            }
        }

        #endregion

    }  // End of class

}  // End of Namespace
