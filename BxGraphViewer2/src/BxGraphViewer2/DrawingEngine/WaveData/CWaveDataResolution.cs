/*
 * Holds one observed value together with its resolution type. Assigning Value stores the result of
 * ChangeResolution, and the two format methods hand that stored value to the base class's
 * formatters.
 */
namespace BxGraphViewer2.DrawingEngine.WaveData
{
    /// <summary>
    /// 波形データ用解像度クラス
    /// </summary>
    public class CWaveDataResolution : CResolution
    {
        #region field and properties
        /// <summary>値(観測値を四捨五入した値)</summary>
        protected double m_Value = double.NaN;
        /// <summary>値を設定・取得する</summary>
        public double Value
        {
            // Until Value is first assigned, m_Value stays NaN, and both formatters receive NaN.
            get { return m_Value; }
            set { m_Value = ChangeResolution(value); }
        }
        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CWaveDataResolution(EResolutionType type)
            : base(type)
        {
        }
        /// <summary>
        /// CSTAR用time表記を得る
        /// </summary>
        /// <param name="unit">単位</param>
        /// <returns></returns>
        public string FormatTimeValue(ETimeUnit unit)
        {
            return FormatTimeValue(unit, m_Value);
        }
        /// <summary>
        /// CSTAR用float表記を得る
        /// </summary>
        /// <returns></returns>
        public string FormatFloatValue()
        {
            return FormatFloatValue(m_Value);
        }
        #endregion
        #endregion
    }
}
