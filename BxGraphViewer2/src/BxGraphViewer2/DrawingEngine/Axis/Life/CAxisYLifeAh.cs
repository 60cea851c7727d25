/*
 * Supplies the Y axis for the life graph's capacity series. Each wave contributes its dLifeAh
 * value. The caption follows the capacity unit held in the shared settings object. The constructor
 * gives the base class a fixed caption, color and axis type, and names the database column.
 * CreateMe builds a fresh axis over the same settings object. Min and max return the same value
 * because each wave yields one point on this axis.
 */
using BxGraphViewer2.DrawingEngine.WaveData;
using System.Drawing;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    //====================================
    /// <summary>
    /// ライフグラフの容量EUのY軸クラス
    /// </summary>
    public class CAxisYLifeAh : AAxisY
    {
        public CAxisYLifeAh(CGraphCommon settings)
            : base(Properties.Resources.AxisAh, settings, EAxisType.Y_LifeAh, DrawingEngine.LIFE_AXIS_Y_AH_CAPTION, DrawingEngine.LIFE_AXIS_Y_AH_UNIT_CAPTION, System.Drawing.Color.Magenta, false)
        {
            // The column name and cancel value are fields of the base class; for this axis the
            // cancel value is NaN.
            _DBColumnName = "Capacity";
            _DBCancelCode = double.NaN;
        }

        public override string UnitCaption
        {
            get
            {
                string unit;
                // Weight and volume units get their own per-kg and per-litre captions, so
                // CapacityUnit G yields "[Ah/kg]"; None and any other value fall back to the
                // caption passed to the base constructor.
                switch (_Settings.CapacityUnit)
                {
                    //容量EUの単位（重量）
                    case ECapacityUnit.G:
                        unit = "[Ah/kg]";
                        break;
                    //容量EUの単位（体積）
                    case ECapacityUnit.L:
                        unit = "[Ah/l]";
                        break;
                    //容量EUの単位（A時）
                    default:
                        unit = base.UnitCaption;
                        break;
                }
                return unit;
            }
        }

        /// <summary>
        /// クラスのインスタンスを作成
        /// </summary>
        /// <returns>クラスのインスタンス</returns>
        protected override AAxis CreateMe()
        {
            // Passes the current settings object itself, not a copy of it.
            return new CAxisYLifeAh(_Settings);
        }

        /// <summary>
        /// 対象キーの波形の最小値を返す
        /// </summary>
        /// <param name="wave"></param>
        /// <returns></returns>
        public override double GetKeyDataMin(IWaveData wave)
        {
            // A null wave gives 0 rather than dereferencing null.
            if (null == wave) { return 0; }
            return wave.dLifeAh;
        }
        /// <summary>
        /// 対象キーの波形の最大値を返す
        /// </summary>
        /// <param name="wave"></param>
        /// <returns></returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            if (null == wave) { return 0; }
            return wave.dLifeAh;
        }
        /// <summary>
        /// 対象キーの波形の値を文字列で返す
        /// </summary>
        /// <param name="wave"></param>
        /// <returns></returns>
        public override string GetKeyDataString(IWaveData wave)
        {
            // A null wave is shown as the placeholder "---".
            if (null == wave) { return "---"; }
            return wave.sLifeAh;
        }
    }
}
