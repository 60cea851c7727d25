/*
 * Defines the red current X axis of the IV measurement screen, whose range uses the current
 * resolution and which has high-speed waves turned off. Each sample's key value is the magnitude
 * of its dIvIon, which serves as both its minimum and its maximum, so negative currents widen the
 * range as much as positive ones do. The label text is the sample's own sIvIon string.
 * AutoRangeRegulation turns the entered maximum into a rounded axis top that splits evenly over
 * the SplitX grid divisions, and passes it to the range object with a lower bound of 0.
 */
using System;
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Iv
{
    /// <summary>
    /// X軸電流計算データクラス(IV計測画面用)
    /// </summary>
    public class CAxisXIvCurrent : AAxisX
    {
        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAxisXIvCurrent(CGraphCommon settings) :
            base(Properties.Resources.AxisCurr, settings)
        {
            _AxisType = EAxisType.X_IvCurrent;
            _Caption = DrawingEngine.IV_AXIS_X_CURR_CAPTION;
            _UnitCaption = DrawingEngine.IV_AXIS_X_CURR_UNIT_CAPTION;
            _Range = new CRangeX(EResolutionType.Curr);
            _Color = Color.Red;
            _EnableHsWave = false;
        }
        #endregion

        #region public member functions
        /// <summary>
        /// この軸の複製を生成する
        /// </summary>
        /// <returns>新規複製</returns>
        protected override AAxis CreateMe()
        {
            return new CAxisXIvCurrent(_Settings);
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
                // A missing sample yields 0 here, and "----" as its text in GetKeyDataString.
                return 0;
            }
            return Math.Abs(wave.dIvIon); // 絶対値比較でMaxを取る
        }
        /// <summary>
        /// 波形データから指定された軸種別ごとのデータの最大値を得る
        /// </summary>
        /// <param name="wave">データを取得する波形データ</param>
        /// <returns>指定された軸種別ごとのデータの最小値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            return GetKeyDataMin(wave); // GetKeyDataMin内で絶対値比較でMaxを取っている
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
                return "----";
            }
            return wave.sIvIon;
        }

        /// <summary>
        /// 軸レンジのオート計算処理を行う
        /// </summary>
        public override void AutoRangeRegulation()
        {
            // Autoレンジかつ、最大値が指定されている
            if ((_Range.AutoRange) && (false == CResolution.CheckValue(_InputMax)))
            {
                decimal sale = 1;
                decimal div = (decimal)_Settings.SplitX;
                // Decimal keeps the repeated divisions and multiplications by 10 exact. A zero or
                // negative maximum skips both loops below and leaves sale at 1.
                decimal tmp = (decimal)(double)_InputMax;

                // The two loops scale tmp into [1, 10) and keep the removed power of ten in sale.
                // For example, 3456 becomes 3.456 with sale 1000, and 0.042 becomes 4.2 with sale
                // 0.01.
                while (10 <= tmp)
                {
                    tmp /= 10;
                    sale *= 10;
                }
                while ((0 < tmp) && (1 > tmp))
                {
                    tmp *= 10;
                    sale /= 10;
                }

                // This is the value per division, raised by 0.05, rounded to one decimal with
                // decimal's default to-even rounding, then scaled back. With 3456 and SplitX 5:
                // 3.456 / 5 = 0.6912, plus 0.05 gives 0.7412, rounded to 0.7, times 5 is 3.5,
                // times 1000 is 3500.
                tmp /= div;
                tmp += 0.05m;
                decimal wk = Math.Round(tmp, 1);
                wk *= div;
                wk *= sale;

                _Range.AutoRangeRegulation(0, (double)wk);
            }
        }
        #endregion
    }
}
