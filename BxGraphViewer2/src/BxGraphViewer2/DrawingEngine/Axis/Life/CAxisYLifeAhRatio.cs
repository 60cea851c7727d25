/*
 * Maps each wave to its dLifeAhRatio value for a magenta Y axis, taking the caption and unit from
 * DrawingEngine constants. The empty constructor body leaves the database column and cancel code
 * as the base constructor sets them. Minimum and maximum both return the same field, so a wave
 * adds a single value to the axis range rather than a span. The text comes from sLifeAhRatio, and
 * a null wave yields 0 and "---".
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    /// <summary>
    /// Y軸_Ah比クラス。
    /// </summary>
    public class CAxisYLifeAhRatio : AAxisY
    {
        /// <summary>
        /// CAxisYLifeAhRatioのインスタンスを1件生成する.
        /// </summary>
        /// <param name="settings">表示設定</param>
        public CAxisYLifeAhRatio(CGraphCommon settings)
            : base(Properties.Resources.AxisAh_,
            settings, EAxisType.Y_LifeAhRatio, DrawingEngine.LIFE_AXIS_Y_AH_RATIO_CAPTION,
            DrawingEngine.LIFE_AXIS_Y_AH_RATIO_UNIT_CAPTION, Color.Magenta, false)
        {
        }

        protected override AAxis CreateMe()
        {
            // Builds a new axis of this type over the same settings object; nothing else of this
            // instance is copied here.
            return new CAxisYLifeAhRatio(this._Settings);
        }

        /// <summary>
        /// Waveから最小値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最小値</returns>
        public override double GetKeyDataMin(IWaveData wave)
        {
            // A null wave maps to 0 instead of throwing, so range code can call this without
            // checking first.
            if (wave == null) return 0;
            return wave.dLifeAhRatio;
        }
        /// <summary>
        /// Waveから最大値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            if (wave == null) return 0;
            return wave.dLifeAhRatio;
        }
        /// <summary>
        /// Waveから最大値の文字列を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値の文字列</returns>
        public override string GetKeyDataString(IWaveData wave)
        {
            // Returns the wave's own preformatted string rather than formatting dLifeAhRatio here.
            if (wave == null) return "---";
            return wave.sLifeAhRatio;
        }
    }
}
