/*
 * Defines the Y axis for the Life Wh-ratio series, drawn in medium purple. Each wave sample gives
 * its dLifeWhRatio value as both its lower and upper range bound, and its sLifeWhRatio text for
 * display.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;
using log4net;
using BxGraphViewer2.Properties;
using BxGraphViewer2.Svc;

namespace BxGraphViewer2.DrawingEngine.Axis.Life {
    /// <summary>
    /// LifeのWh比系列の軸を定義します
    /// </summary>
    public class CAxisYLifeWhRatio:AAxisY {
        public CAxisYLifeWhRatio( CGraphCommon settings )
            : base( Resources.AxisWh_, 
                    settings,
                    EAxisType.Y_LifeWhRatio,
                    DrawingEngine.LIFE_AXIS_Y_WH_RATIO_CAPTION,
                    DrawingEngine.LIFE_AXIS_Y_WH_RATIO_UNIT_CAPTION,
                    Color.MediumPurple, false ) {
        }

        /// <summary>
        /// Builds a new axis of the same kind that shares the current _Settings object.
        /// </summary>
        protected override AAxis CreateMe() {
            return new CAxisYLifeWhRatio( _Settings );
        }

        /// <summary>
        /// 表示期間内の最小値を取得します
        /// </summary>
        /// <returns></returns>
        public override double GetKeyDataMin( IWaveData wave ) {
            // A missing sample yields 0 for both range bounds instead of throwing.
            if ( wave == null ) {
                return 0;
            }
            return wave.dLifeWhRatio;
        }

        /// <summary>
        /// 表示期間内の最大を取得します
        /// </summary>
        /// <returns></returns>
        public override double GetKeyDataMax( IWaveData wave ) {
            if ( wave == null ) {
                return 0;
            }
            return wave.dLifeWhRatio;
        }

        public override string GetKeyDataString( IWaveData wave ) {
            // A null sample shows as the placeholder text "---".
            if ( wave == null ) {
                return "---";
            }
            return wave.sLifeWhRatio;
        }
    }
}
