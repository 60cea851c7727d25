/*
 * Maps each wave to its dLifeEndCellTemp value for a sky-blue Y axis, with caption and unit from
 * DrawingEngine constants. The constructor binds the axis to the CellCutTemperature database
 * column and sets 3276.7f as its cancel code. Minimum and maximum both return the same field, so a
 * wave adds one value to the axis range. The text comes from sLifeEndCellTemp, and a null wave
 * yields 0 and "---".
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    /// <summary>
    /// Y軸_End材温クラス。
    /// </summary>
    public class CAxisYLifeEndCellTemp : AAxisY
    {
        /// <summary>
        /// CAxisYLifeEndCellTempのインスタンスを1件生成する.
        /// </summary>
        /// <param name="settings">表示設定</param>
        public CAxisYLifeEndCellTemp(CGraphCommon settings)
            : base(Properties.Resources.AxisCellT,
            settings, EAxisType.Y_LifeEndCellTemp, DrawingEngine.LIFE_AXIS_Y_END_CELL_TEMP_CAPTION,
            DrawingEngine.LIFE_AXIS_Y_END_CELL_TEMP_UNIT_CAPTION, Color.SkyBlue, false)
        {
            this._DBColumnName = "CellCutTemperature";
            // The float literal is widened to double when it is assigned to the cancel-code field.
            this._DBCancelCode = 3276.7f;
        }

        protected override AAxis CreateMe()
        {
            // Creates a new axis of the same type over the shared settings; no other state of this
            // instance is carried over.
            return new CAxisYLifeEndCellTemp(this._Settings);
        }

        /// <summary>
        /// Waveから最小値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最小値</returns>
        public override double GetKeyDataMin(IWaveData wave)
        {
            // A null wave gives 0 for both minimum and maximum, so it never throws here.
            if (wave == null) return 0;
            return wave.dLifeEndCellTemp;
        }
        /// <summary>
        /// Waveから最大値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            if (wave == null) return 0;
            return wave.dLifeEndCellTemp;
        }
        /// <summary>
        /// Waveから最大値の文字列を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値の文字列</returns>
        public override string GetKeyDataString(IWaveData wave)
        {
            if (wave == null) return "---";
            // Uses the wave's ready-made string, so its formatting is decided by the wave and not
            // by this axis.
            return wave.sLifeEndCellTemp;
        }
    }
}
