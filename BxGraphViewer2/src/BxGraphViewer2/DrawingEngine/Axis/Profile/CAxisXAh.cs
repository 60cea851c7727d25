/*
 * Horizontal axis keyed on each wave's Ah value, with its own CRangeX at Ah resolution. Both key
 * accessors return dAh, so a sample has no width on this axis. The unit caption follows the
 * capacity unit in the shared settings.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile
{
    /// <summary>
    /// X-axis(Ampere-hour capacity) for profile 
    /// </summary>
    public class CAxisXAh : AAxisX
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CAxisXAh(CGraphCommon settings)
            : base(Properties.Resources.AxisXAh, settings)
        {
            _AxisType = EAxisType.X_Ah;
            _Caption = DrawingEngine.PROFILE_AXIS_X_AH_CAPTION;
            _UnitCaption = DrawingEngine.PROFILE_AXIS_X_AH_UNIT_CAPTION;
            // Each instance owns a new range, which the AAxisX conversions and zoom read.
            _Range = new CRangeX(EResolutionType.Ah);
            _Color = Color.Magenta;
            _EnableHsWave = false;
        }

        /// <summary>
        /// Unit string
        /// </summary>
        public override string UnitCaption
        {
			get
			{
				string caption;
				// The G and L units switch the caption to per-kilogram and per-litre forms; any
				// other unit keeps the base caption.
				switch (_Settings.CapacityUnit)
				{
					case ECapacityUnit.G:
						caption = "[Ah/kg]";
						break;
					case ECapacityUnit.L:
						caption = "[Ah/l]";
						break;
					default:
						caption = base.UnitCaption;
						break;
				}
				return caption;
			}
        }

        /// <summary>
        /// Create this class
        /// </summary>
        protected override AAxis CreateMe()
        {
            // Builds a new axis with the same settings object.
            return new CAxisXAh(_Settings);
        }

        /// <summary>
        /// Waveform data minimum Key data
        /// </summary>
        public override double GetKeyDataMin(IWaveData wave)
        {
            // A null wave counts as 0 when sorting and positioning.
            if (null == wave)
            {
                return 0;
            }
            return wave.dAh;
        }

        /// <summary>
        /// Waveform data maximum Key data
        /// </summary>
        public override double GetKeyDataMax(IWaveData wave)
        {
            // Because min and max are the same value, ZoomIn spans from the first wave's Ah to the
            // last wave's Ah.
            return GetKeyDataMin(wave);
        }

        /// <summary>
        /// Data array Key data
        /// </summary>
        public override string GetKeyDataString(IWaveData wave)
        {
            if (null == wave)
            {
                // "---" stands in for a missing wave in the displayed text.
                return "---";
            }
            return wave.sAh; 
        }
    }
}
