/*
 * Maps each wave to its dLifeEndVolt value for a lime-green Y axis, with caption and unit from
 * DrawingEngine constants. The constructor binds the axis to the CutVoltage database column with
 * NaN as its cancel code. Minimum and maximum both return the same field, so each wave adds a
 * single value to the range. The text comes from sLifeEndVolt, and a null wave gives 0 and "---".
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    /// <summary>
    /// Y軸_End電圧クラス。
    /// </summary>
    public class CAxisYLifeEndVolt : AAxisY
    {
        /// <summary>
        /// CAxisYLifeEndVoltのインスタンスを1件生成する.
        /// </summary>
        /// <param name="settings">表示設定</param>
        public CAxisYLifeEndVolt(CGraphCommon settings)
            : base(Properties.Resources.AxisVolt,
            settings, EAxisType.Y_LifeEndVolt, DrawingEngine.LIFE_AXIS_Y_END_VOLT_CAPTION,
            DrawingEngine.LIFE_AXIS_Y_END_VOLT_UNIT_CAPTION, Color.LimeGreen, false)
        {
            this._DBColumnName = "CutVoltage";
            // NaN is unequal to every value, itself included, so an equality test against this
            // cancel code never matches.
            this._DBCancelCode = double.NaN;
        }

        protected override AAxis CreateMe()
        {
            // Creates a new axis of this type sharing the same settings object; nothing else is
            // copied.
            return new CAxisYLifeEndVolt(this._Settings);
        }

        /// <summary>
        /// Waveから最小値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最小値</returns>
        public override double GetKeyDataMin(IWaveData wave)
        {
            // A null wave returns 0 rather than throwing.
            if (wave == null) return 0;
            return wave.dLifeEndVolt;
        }
        /// <summary>
        /// Waveから最大値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            if (wave == null) return 0;
            return wave.dLifeEndVolt;
        }
        /// <summary>
        /// Waveから最大値の文字列を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値の文字列</returns>
        public override string GetKeyDataString(IWaveData wave)
        {
            if (wave == null) return "---";
            return wave.sLifeEndVolt;
        }
    }
}
