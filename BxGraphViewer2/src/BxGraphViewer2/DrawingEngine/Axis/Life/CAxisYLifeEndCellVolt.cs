/*
 * Y axis for the end-of-life cell cutoff voltage. The constructor passes the axis resource, type,
 * captions and YellowGreen color to AAxisY, then names the database column the axis reads and its
 * cancel code. The key-data methods read one per-wave value, returning 0 or "---" when no wave is
 * given.
 */
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    /// <summary>
    /// End-of-life cell cutoff voltage Y axis
    /// </summary>
    public class CAxisYLifeEndCellVolt : AAxisY
    {
        public CAxisYLifeEndCellVolt(CGraphCommon settings)
            : base(
            Properties.Resources.AxisCellV, settings, 
            EAxisType.Y_LifeEndCellVolt, 
            DrawingEngine.LIFE_AXIS_Y_END_CELL_VOLT_CAPTION, 
            DrawingEngine.LIFE_AXIS_Y_END_CELL_VOLT_UNIT_CAPTION, 
            System.Drawing.Color.YellowGreen,
            false
            )
        {
            this._DBColumnName = "CellCutVoltage";
            this._DBCancelCode = 214748.40625;
        }

        /// <summary>
        /// Creates a new instance of this axis
        /// </summary>
        /// <returns></returns>
        protected override AAxis CreateMe()
        {
            // The new instance shares the same settings object, not a copy of it.
            return new CAxisYLifeEndCellVolt(this._Settings);
        }  // End of CreateMe()

        public override double GetKeyDataMin(IWaveData wave)
        {
            // Min and max both return the same stored value, so each wave gives one point rather
            // than a span on this axis.
            if (wave == null) return 0;
            return wave.dLifeEndCellVolt;
        }

        public override double GetKeyDataMax(IWaveData wave)
        {
            if (wave == null) return 0;
            return wave.dLifeEndCellVolt;
        }

        public override string GetKeyDataString(IWaveData wave)
        {
            if (wave == null) return "---";
            return wave.sLifeEndCellVolt;
        }

    }  // End of class

}  // End of Namespace
