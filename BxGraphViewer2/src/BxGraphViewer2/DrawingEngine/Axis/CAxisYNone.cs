/*
 * Defines a Y axis with no measured quantity behind it. The constructor gives the base class a
 * grey color, an empty unit caption and the false flag, and names the database column "None".
 * Every query ignores the wave it is given, returning 0.0 for both minimum and maximum and "---"
 * as text.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis
{
    /// <summary>
    /// Y軸_Noneクラス。
    /// </summary>
    public class CAxisYNone : AAxisY
    {
        /// <summary>
        /// CAxisYNoneのインスタンスを1件生成する.
        /// </summary>
        /// <param name="settings">表示設定</param>
        public CAxisYNone(CGraphCommon settings)
            : base(Properties.Resources.AxisNone,
            settings, EAxisType.Y_None, DrawingEngine.AXIS_Y_NONE_CAPTION,
            "", Color.Gray, false)
        {
            this._DBColumnName = "None";
            // NaN never compares equal to any value, itself included, so an == test against this
            // cancel code can never match.
            this._DBCancelCode = double.NaN;
        }

        protected override AAxis CreateMe()
        {
            return new CAxisYNone(this._Settings);
        }

        /// <summary>
        /// Waveから最小値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最小値</returns>
        public override double GetKeyDataMin(IWaveData wave)
        {
            // The wave is not read at all, so a null wave and a real one give the same 0.0.
            return 0.0;
        }
        /// <summary>
        /// Waveから最大値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            return 0.0;
        }
        /// <summary>
        /// Waveから最大値の文字列を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値の文字列</returns>
        public override string GetKeyDataString(IWaveData wave)
        {
            // The same fixed text is returned for every wave.
            return "---";
        }
    }
}
