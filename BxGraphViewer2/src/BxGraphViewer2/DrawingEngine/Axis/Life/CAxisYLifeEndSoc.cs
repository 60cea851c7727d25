using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    /// <summary>
    /// Y-axis(SOC) for life cycle 
    /// </summary>
    public class CAxisYLifeEndSoc : AAxisY
    {
        /// <summary>
        /// Y-axis for the state of charge at the end of each life cycle, shown in yellow.
        /// </summary>
        public CAxisYLifeEndSoc(CGraphCommon settings) : base(Properties.Resources.AxisSoc, settings, EAxisType.Y_LifeEndSoc,
            DrawingEngine.LIFE_AXIS_Y_END_SOC_CAPTION, DrawingEngine.LIFE_AXIS_Y_END_SOC_UNIT_CAPTION, Color.Yellow, false)
        {
			// Read from the EndSOC column. The cancel code is NaN, so it never equals any stored
			// value.
			_DBColumnName = "EndSOC";
			_DBCancelCode = double.NaN;
        }

		/// <summary>
		/// Create this class
		/// </summary>
		protected override AAxis CreateMe()
		{
			return new CAxisYLifeEndSoc(_Settings);
		}

		/// <summary>
		/// Waveform data minimum Key data
		/// </summary>
		public override double GetKeyDataMin(IWaveData wave)
		{
			// A null wave maps to 0 so axis math can go on without a sample.
			if (null == wave)
			{
				return 0;
			}
			return wave.dLifeEndSoc;
		}

		/// <summary>
		/// Waveform data maximum Key data
		/// </summary>
		public override double GetKeyDataMax(IWaveData wave)
		{
			// Each cycle has one end SOC value, so the maximum key equals the minimum.
			if (null == wave)
			{
				return 0;
			}
			return wave.dLifeEndSoc;
		}

		/// <summary>
		/// Data array Key data
		/// </summary>
		public override string GetKeyDataString(IWaveData wave)
		{
			if (null == wave)
			{
				return "---";
			}
			return wave.sLifeEndSoc;
		}
    }
}
