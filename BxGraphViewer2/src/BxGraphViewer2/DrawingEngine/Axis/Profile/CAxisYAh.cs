/*
 * Plots each record's Ah value in magenta, with the high-speed pass turned off. A null record
 * reads as 0 with the text "---". GetKeyDataMax repeats the minimum because each record holds one
 * value, and CreateMe builds a fresh instance on the same settings.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile
{
    /// <summary>Y軸構成品(Ah)</summary>
    public class CAxisYAh : AAxisY
    {
        public CAxisYAh(CGraphCommon settings)
            : base(Properties.Resources.AxisAh, settings, EAxisType.Y_Ah, DrawingEngine.PROFILE_AXIS_Y_AH_CAPTION, DrawingEngine.PROFILE_AXIS_Y_AH_UNIT_CAPTION, Color.Magenta, false)
        {
        }

        public override string UnitCaption
        {
            get
            {
                // The unit label follows the capacity-unit setting each time it is read. G shows a
                // per-kilogram unit, L a per-litre unit, and any other setting falls back to the
                // base caption.
                switch (_Settings.CapacityUnit)
                {
                    case ECapacityUnit.G:
                        return "[Ah/kg]";
                    case ECapacityUnit.L:
                        return "[Ah/l]";
                    default:
                        return base.UnitCaption;
                }
            }
        }

        protected override AAxis CreateMe()
        {
            return new CAxisYAh(_Settings);
        }

        public override double GetKeyDataMin(IWaveData wave)
        {
            if (null == wave)
            {
                return 0;
            }
            else
            {
                return wave.dAh;
            }
        }
        public override double GetKeyDataMax(IWaveData wave)
        {
            return GetKeyDataMin(wave);
        }

        public override string GetKeyDataString(IWaveData wave)
        {
            if (null == wave)
            {
                return "---";
            }
            else
            {
                return wave.sAh;
            }
        }
    }
}
