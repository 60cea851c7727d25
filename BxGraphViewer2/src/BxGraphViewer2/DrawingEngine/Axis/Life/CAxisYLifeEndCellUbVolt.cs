/*
 * Supplies the Y axis for the life graph's cell-unbalance series, reading dLifeEndCellUbVolt and
 * sLifeEndCellUbVolt from each wave, with 0 or "---" when the wave is null.
 */
namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    /// <summary>
    /// 自然空冷時電圧振幅のY軸クラス
    /// </summary>
    public class CAxisYLifeEndCellUbVolt : AAxisY
    {
        public CAxisYLifeEndCellUbVolt(CGraphCommon settings)
            : base(Properties.Resources.AxisCutUB, settings, EAxisType.Y_LifeEndCellUbVolt, DrawingEngine.LIFE_AXIS_Y_END_CELL_UB_CAPTION, DrawingEngine.LIFE_AXIS_Y_END_CELL_UB_UNIT_CAPTION, System.Drawing.Color.DarkGreen, false)
        {
            // Unlike the capacity axis, the cancel value here is a fixed number rather than NaN.
            _DBColumnName = "CellUnbalance";
            _DBCancelCode = 214748.40625;
        }
        /// <summary>
        /// Returns a new axis of this type over the same settings object.
        /// </summary>
        protected override AAxis CreateMe()
        {
            return new CAxisYLifeEndCellUbVolt(_Settings);
        }
        public override double GetKeyDataMin(WaveData.IWaveData wave)
        {
            if (null == wave) { return 0; }
            return wave.dLifeEndCellUbVolt;
        }
        /// <summary>
        /// Min and max both return the single per-wave value.
        /// </summary>
        public override double GetKeyDataMax(WaveData.IWaveData wave)
        {
            if (null == wave) { return 0; }
            return wave.dLifeEndCellUbVolt;
        }
        public override string GetKeyDataString(WaveData.IWaveData wave)
        {
            if (null == wave) { return "---"; }
            return wave.sLifeEndCellUbVolt;
        }
    }
}
