/*
 * Supplies the Y axis for the profile graph's chamber temperature, reading dChamberTemperature
 * from each wave; unlike the life axes, its constructor leaves the column name and cancel value
 * unset.
 */
namespace BxGraphViewer2.DrawingEngine.Axis.Profile
{
    /// <summary>
    /// プロフィールグラフの温度のY軸クラス
    /// </summary>
    public class CAxisYChamber : AAxisY
    {
        public CAxisYChamber(CGraphCommon settings)
            : base(Properties.Resources.AxisTemp, settings, EAxisType.Y_Chamber, DrawingEngine.PROFILE_AXIS_Y_CHAMBER_CAPTION, DrawingEngine.PROFILE_AXIS_Y_CHAMBER_UNIT_CAPTION, System.Drawing.Color.PowderBlue, false)
        {
        }
        protected override AAxis CreateMe()
        {
            return new CAxisYChamber(_Settings);
        }
        public override double GetKeyDataMin(WaveData.IWaveData wave)
        {
            if (null == wave) { return 0; }
            return wave.dChamberTemperature;
        }
        public override double GetKeyDataMax(WaveData.IWaveData wave)
        {
            // Delegates to GetKeyDataMin so min and max always match, including 0 for a null wave.
            return GetKeyDataMin(wave);
        }
        public override string GetKeyDataString(WaveData.IWaveData wave)
        {
            if (null == wave) { return "---"; }
            return wave.sChamberTemperature;
        }
    }
}
