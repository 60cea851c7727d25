/*
 * Maps each wave to its dLifeWh value for a purple Y axis, bound to the Power database column with
 * NaN as its cancel code. Its unit caption follows the capacity unit in the shared settings on
 * every read: per-kilogram and per-litre captions for G and L, and the base caption otherwise.
 * Minimum and maximum return the same field, and a null wave yields 0 and "---".
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    /// <summary>
    /// Y軸_Whクラス。
    /// </summary>
    public class CAxisYLifeWh : AAxisY
    {
        /// <summary>
        /// CAxisYLifeWhのインスタンスを1件生成する.
        /// </summary>
        /// <param name="settings">表示設定</param>
        public CAxisYLifeWh(CGraphCommon settings)
            : base(Properties.Resources.AxisWh,
            settings, EAxisType.Y_LifeWh, DrawingEngine.LIFE_AXIS_Y_WH_CAPTION,
            DrawingEngine.LIFE_AXIS_Y_WH_UNIT_CAPTION, Color.MediumPurple, false)
        {
            this._DBColumnName = "Power";
            // NaN compares unequal to every value, itself included, so an == test against it never
            // matches.
            this._DBCancelCode = double.NaN;
        }

        /// <summary>
        /// 単位キャプションを取得する。
        /// </summary>
        public override string UnitCaption
        {
            get
            {
                string unit;
                // The switch runs on each get, so changing CapacityUnit in the shared CGraphCommon
                // changes the caption without rebuilding the axis; for example, G gives "[Wh/kg]".
                switch (this._Settings.CapacityUnit)
                {
                    case ECapacityUnit.G:
                        unit = "[Wh/kg]";
                        break;
                    case ECapacityUnit.L:
                        unit = "[Wh/l]";
                        break;
                    default:
                        // Every other ECapacityUnit value falls back to the base class's
                        // UnitCaption.
                        unit = base.UnitCaption;
                        break;
                }
                return unit;
            }
        }

        protected override AAxis CreateMe()
        {
            // Creates a new axis over the same settings, so the new axis also follows CapacityUnit
            // through that shared object.
            return new CAxisYLifeWh(this._Settings);
        }

        /// <summary>
        /// Waveから最小値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最小値</returns>
        public override double GetKeyDataMin(IWaveData wave)
        {
            // A null wave gives 0 for both minimum and maximum.
            if (wave == null) return 0;
            return wave.dLifeWh;
        }
        /// <summary>
        /// Waveから最大値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            if (wave == null) return 0;
            return wave.dLifeWh;
        }
        /// <summary>
        /// Waveから最大値の文字列を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値の文字列</returns>
        public override string GetKeyDataString(IWaveData wave)
        {
            if (wave == null) return "---";
            // The text comes preformatted from the wave, so it does not follow the capacity-unit
            // caption chosen above.
            return wave.sLifeWh;
        }
    }
}
