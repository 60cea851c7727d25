/*
 * Defines the yellow Y axis for the captured SOC on the profile screen. Each sample's dSocMeas
 * serves as both its minimum and its maximum, and sSocMeas is its display text. The constructor
 * only forwards the axis type, captions, color and a false flag to the base class and sets nothing
 * itself.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile
{
    /// <summary>
    /// Y軸捕捉SOC計算データクラス(プロファイル表示画面用)
    /// </summary>
    public class CAxisYSocMeas : AAxisY
    {
        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAxisYSocMeas(CGraphCommon settings) :
            base(Properties.Resources.AxisSoc,
                 settings,
                 EAxisType.Y_Soc,
                 DrawingEngine.PROFILE_AXIS_Y_SOC_MEAS_CAPTION,
                 DrawingEngine.PROFILE_AXIS_Y_SOC_MEAS_UNIT_CAPTION,
                 Color.Yellow,
                 false)
        {

        }
        #endregion

        #region protected member functions

        /// <summary>
        /// この軸の複製を生成する
        /// </summary>
        /// <returns>新規複製</returns>
        protected override AAxis CreateMe()
        {
            // The copy is built from the same settings object, which is shared by reference.
            return new CAxisYSocMeas(_Settings);
        }

        /// <summary>
        /// 波形データから指定された軸種別ごとのデータの最小値を得る
        /// </summary>
        /// <param name="wave">データを取得する波形データ</param>
        /// <returns>指定された軸種別ごとのデータの最小値</returns>
        public override double GetKeyDataMin(IWaveData wave)
        {
            if (null == wave)
            {
                // A null sample yields 0 here, and "---" as its text in GetKeyDataString.
                return 0;
            }
            return wave.dSocMeas;
        }
        /// <summary>
        /// 波形データから指定された軸種別ごとのデータの最大値を得る
        /// </summary>
        /// <param name="wave">データを取得する波形データ</param>
        /// <returns>指定された軸種別ごとのデータの最小値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            // Delegating keeps the null handling and the value identical for minimum and maximum,
            // so an edit to GetKeyDataMin changes both.
            return GetKeyDataMin(wave);
        }
        /// <summary>
        /// 波形データから指定された軸種別ごとのデータの文字列表現を得る
        /// </summary>
        /// <param name="wave">データを取得する波形データ</param>
        /// <returns>指定された軸種別ごとのデータの文字列表現</returns>
        public override string GetKeyDataString(IWaveData wave)
        {
            if (null == wave)
            {
                return "---";
            }
            return wave.sSocMeas;
        }

        #endregion
    }
}
