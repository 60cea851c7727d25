/*
 * Y axis for profile graphs that plots each wave's temperature, handing the AxisTemp resource,
 * captions, cyan colour and false to AAxisY. Min and max both return wave.dTemperature, so a wave
 * spans no range here.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile
{
    public class CAxisYTemp : AAxisY
    {

        #region コンストラクタ、デストラクタ

        public CAxisYTemp(CGraphCommon settings)
            : base(Properties.Resources.AxisTemp, settings, EAxisType.Y_Temp, DrawingEngine.PROFILE_AXIS_Y_TEMP_CAPTION, DrawingEngine.PROFILE_AXIS_Y_TEMP_UNIT_CAPTION, Color.Cyan, false)
        {
        }
        #endregion

        #region オーバーライド メソッド
        protected override AAxis CreateMe()
        {
            // The new instance is built from this axis's _Settings.
            return new CAxisYTemp(_Settings);
        }
        public override double GetKeyDataMin(IWaveData wave)
        {
            if (wave == null)
            {
                // A null wave counts as 0 for both min and max, since GetKeyDataMax delegates
                // here.
                return 0;
            }
            else
            {
                return wave.dTemperature;
            }
        }
        public override double GetKeyDataMax(IWaveData wave)
        {
            return GetKeyDataMin(wave);
        }
        public override string GetKeyDataString(IWaveData wave)
        {
            if (wave == null)
            {
                // This placeholder has three dashes, while the resistance axis uses four.
                return "---";
            }
            else
            {
                return wave.sTemperature;
            }
        }
        #endregion
    }

}
