/*
 * Supplies the profile graph's energy (Wh) Y axis. Caption, unit caption, purple colour and axis
 * type are fixed in the base constructor. Each wave's Wh value is read for plotting and labels.
 * The unit caption follows the shared settings' capacity unit, so it changes without building a
 * new axis.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile {
    /// <summary>
    /// プロファイル解析の縦軸エネルギ量（Wh）を表すクラス
    /// 容量が変更された場合、波形データを変更する必要がある。
    /// </summary>
    public class CAxisYWh : AAxisY {
        public CAxisYWh(CGraphCommon settings)
            : base(
                global::BxGraphViewer2.Properties.Resources.AxisWh, 
                settings, 
                EAxisType.Y_Wh, 
                DrawingEngine.PROFILE_AXIS_Y_WH_CAPTION, 
                DrawingEngine.PROFILE_AXIS_Y_WH_UNIT_CAPTION, 
                Color.MediumPurple, 
                false) {
        }

        /// <summary>
        /// 単位系を表す文字列
        /// </summary>
        public override string UnitCaption {
            get {
                string ret;
                // G gives [Wh/kg] and L gives [Wh/l]; any other capacity unit falls back to the
                // unit caption passed to the base constructor.
                switch (_Settings.CapacityUnit) {
                    case ECapacityUnit.G:
                        ret = "[Wh/kg]";
                        break;
                    case ECapacityUnit.L:
                        ret = "[Wh/l]";
                        break;
                    default:
                        ret = base.UnitCaption;
                        break;
                }

                return ret;
            }
        }

        protected override AAxis CreateMe() {
            return new CAxisYWh(_Settings);
        }

        public override double GetKeyDataMin(IWaveData wave) {
            if(wave == null)
                return 0;
            return wave.dWh;
        }

        public override double GetKeyDataMax(IWaveData wave) {
            // A wave carries a single Wh value, so the key range's min and max are equal; a null
            // wave gives 0 for both.
            return GetKeyDataMin(wave);
        }

        public override string GetKeyDataString(IWaveData wave) {
            if (wave == null)
                return "---";
            return wave.sWh;
        }
    }
}
