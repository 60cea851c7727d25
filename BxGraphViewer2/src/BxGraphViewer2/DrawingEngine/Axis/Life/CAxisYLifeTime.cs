/*
 * Defines the gray elapsed-time Y axis of the life display screen, mapped to the ElapsedTime
 * database column. Each sample's dLifeTime serves as both its minimum and its maximum, and
 * sLifeTime is its label. A null sample gives 0 and "---".
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
    /// <summary>
    /// Y軸経過時間計算データクラス(ライフ表示画面用)
    /// </summary>
    public class CAxisYLifeTime : AAxisY
    {
        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAxisYLifeTime(CGraphCommon settings) :
            base(Properties.Resources.AxisEtime,
                 settings,
                 EAxisType.Y_LifeTime,
                 DrawingEngine.LIFE_AXIS_Y_TIME_CAPTION,
                 DrawingEngine.LIFE_AXIS_Y_TIME_UNIT_CAPTION,
                 Color.Gray,
                 false)
        {
            // These two fields are set after the base constructor has run, so they override
            // whatever the base left in them.
            _DBColumnName = "ElapsedTime";
            // NaN compares unequal to every double, itself included, so this code can only be
            // detected with double.IsNaN and never with ==.
            _DBCancelCode = double.NaN;
        }
        #endregion

        #region protected member functions

        /// <summary>
        /// この軸の複製を生成する
        /// </summary>
        /// <returns>新規複製</returns>
        protected override AAxis CreateMe()
        {
            return new CAxisYLifeTime(_Settings);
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
                return 0;
            }
            return wave.dLifeTime;
        }
        /// <summary>
        /// 波形データから指定された軸種別ごとのデータの最大値を得る
        /// </summary>
        /// <param name="wave">データを取得する波形データ</param>
        /// <returns>指定された軸種別ごとのデータの最小値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            // This getter repeats the minimum logic instead of delegating to it, so a change to
            // one getter must be copied into the other.
            if (null == wave)
            {
                return 0;
            }
            return wave.dLifeTime;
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
            return wave.sLifeTime;
        }
        #endregion
    }
}
