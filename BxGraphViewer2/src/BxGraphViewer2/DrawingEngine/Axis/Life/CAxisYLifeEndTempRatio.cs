/*
 * Plots each record's end-temperature ratio in cyan, with the high-speed pass turned off. Each
 * record holds one value, so the maximum repeats the minimum and min/max bands have no height. A
 * null record reads as 0 and is labelled "---".
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    public class CAxisYLifeEndTempRatio : AAxisY
    {
        public CAxisYLifeEndTempRatio(CGraphCommon settings)
            : base(Properties.Resources.AxisCutTemp_, settings, EAxisType.Y_LifeEndTempRatio, DrawingEngine.LIFE_AXIS_Y_END_TEMP_RATIO_CAPTION, DrawingEngine.LIFE_AXIS_Y_END_TEMP_RATIO_UNIT_CAPTION, System.Drawing.Color.Cyan, false)
        {
        }

        protected override AAxis CreateMe()
        {
            // Each copy is a fresh instance built on the same settings object.
            return new CAxisYLifeEndTempRatio(_Settings);
        }

        public override double GetKeyDataMin(IWaveData wave)
        {
            if (null == wave)
            {
                return 0;
            }
            else
            {
                return wave.dLifeEndTempRatio;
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
                return wave.sLifeEndTempRatio;
            }
        }
    }
}
