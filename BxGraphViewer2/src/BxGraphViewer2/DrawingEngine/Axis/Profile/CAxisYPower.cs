/*
 * Maps each wave to its dPower value for a pink Y axis, with caption and unit from DrawingEngine
 * constants. The empty constructor body leaves the database column and cancel code as the base
 * constructor sets them. Minimum and maximum both return dPower, so a wave contributes one value
 * to the range. The text is sPower, and a null wave yields 0 and "---".
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile
{
    /// <summary>
    /// Y軸_Powerクラス。
    /// </summary>
    public class CAxisYPower : AAxisY
    {
        /// <summary>
        /// CAxisYPowerのインスタンスを1件生成する.
        /// </summary>
        /// <param name="settings">表示設定</param>
        public CAxisYPower(CGraphCommon settings)
            : base(Properties.Resources.AxisPow,
            settings, EAxisType.Y_Power, DrawingEngine.PROFILE_AXIS_Y_POWER_CAPTION,
            DrawingEngine.PROFILE_AXIS_Y_POWER_UNIT_CAPTION, Color.Pink, false)
        {
        }

        protected override AAxis CreateMe()
        {
            // Creates a new axis of this type over the same settings object; nothing else is
            // copied.
            return new CAxisYPower(this._Settings);
        }

        /// <summary>
        /// Waveから最小値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最小値</returns>
        public override double GetKeyDataMin(IWaveData wave)
        {
            // A null wave maps to 0 instead of throwing.
            if (wave == null) return 0;
            return wave.dPower;
        }
        /// <summary>
        /// Waveから最大値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            if (wave == null) return 0;
            return wave.dPower;
        }
        /// <summary>
        /// Waveから最大値の文字列を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値の文字列</returns>
        public override string GetKeyDataString(IWaveData wave)
        {
            if (wave == null) return "---";
            return wave.sPower;
        }
    }
}
