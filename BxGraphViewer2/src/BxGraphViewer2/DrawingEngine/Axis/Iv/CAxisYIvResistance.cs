/*
 * Y axis that plots each wave's IV resistance, handing the AxisOhm resource, caption and unit
 * strings, orange colour and false to the AAxisY base. Min and max both return wave.dIvR, so each
 * wave sits at one value on this axis. A null wave reads as 0 and shows "----".
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;


namespace BxGraphViewer2.DrawingEngine.Axis.Iv
{
    public class CAxisYIvResistance : AAxisY
    {
        #region コンストラクタ、デストラクタ

        public CAxisYIvResistance(CGraphCommon settings)
            : base(Properties.Resources.AxisOhm, settings, EAxisType.Y_IvResistance, DrawingEngine.IV_AXIS_Y_RESISTANCE_CAPTION, DrawingEngine.IV_AXIS_Y_RESISTANCE_UNIT_CAPTION, Color.Orange, false)
        {
        }
        #endregion

        #region オーバーライド メソッド
        protected override AAxis CreateMe()
        {
            // Passes this axis's _Settings, so the new instance is built from the same settings
            // object.
            return new CAxisYIvResistance(_Settings);
        }
        public override double GetKeyDataMin(IWaveData wave)
        {
            if (wave == null)
            {
                return 0;
            }
            else
            {
                return wave.dIvR;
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
                return "----";
            }
            else
            {
                return wave.sIvR;
            }
        }
        #endregion
    }
}
