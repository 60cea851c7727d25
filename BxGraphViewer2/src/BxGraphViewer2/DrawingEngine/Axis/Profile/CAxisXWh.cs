/*
 * Defines a purple X axis whose key value is the wave's dWh. Unlike the Y axes, it calls the base
 * constructor with only the resource and settings, then assigns the type, captions, range and
 * color fields directly, and it turns off _EnableHsWave. Its unit caption switches on the
 * settings' capacity unit in the same way as the life Wh axis. The maximum query delegates to the
 * minimum, so both give dWh, or 0 for a null wave.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile
{
    /// <summary>
    /// X軸_Whクラス。
    /// </summary>
    public class CAxisXWh : AAxisX
    {
        /// <summary>
        /// CAxisXWhのインスタンスを1件生成する.
        /// </summary>
        /// <param name="settings">表示設定</param>
        public CAxisXWh(CGraphCommon settings)
            : base(Properties.Resources.AxisXWh, settings)
        {
            // These fields are set after the base constructor has run, so anything the base
            // constructor derived from them would see their earlier values.
            this._AxisType = EAxisType.X_Wh;
            this._Caption = DrawingEngine.PROFILE_AXIS_X_WH_CAPTION;
            this._UnitCaption = DrawingEngine.PROFILE_AXIS_X_WH_UNIT_CAPTION;
            // Each constructor call builds its own CRangeX, so an axis made through CreateMe
            // starts with a new range and not this one's.
            this._Range = new CRangeX(EResolutionType.Wh);
            this._Color = Color.MediumPurple;

            this._EnableHsWave = false;
        }
        /// <summary>
        /// 単位名を取得する。
        /// </summary>
        public override string UnitCaption
        {
            get
            {
                string unit;
                // The switch is evaluated on each get, so a change to CapacityUnit is picked up on
                // the next read; L gives "[Wh/l]".
                switch (this._Settings.CapacityUnit)
                {
                    case ECapacityUnit.G:
                        unit = "[Wh/kg]";
                        break;
                    case ECapacityUnit.L:
                        unit = "[Wh/l]";
                        break;
                    default:
                        // Every other unit value uses the base class's caption.
                        unit = base.UnitCaption;
                        break;
                }
                return unit;
            }
        }

        protected override AAxis CreateMe()
        {
            // Creates a new axis sharing only the settings object; the range and other fields are
            // rebuilt by the constructor.
            return new CAxisXWh(this._Settings);
        }

        /// <summary>
        /// Waveから最小値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最小値</returns>
        public override double GetKeyDataMin(IWaveData wave)
        {
            if (wave == null) return 0;
            return wave.dWh;
        }
        /// <summary>
        /// Waveから最大値を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値</returns>
        public override double GetKeyDataMax(IWaveData wave)
        {
            // Delegating keeps minimum and maximum identical, including the 0 returned for a null
            // wave.
            return this.GetKeyDataMin(wave);
        }
        /// <summary>
        /// Waveから最大値の文字列を取得.
        /// </summary>
        /// <param name="wave">Wave</param>
        /// <returns>最大値の文字列</returns>
        public override string GetKeyDataString(IWaveData wave)
        {
            if (wave == null) return "---";
            // A null wave gives "---"; otherwise the wave's own formatted Wh string is returned.
            return wave.sWh;
        }
    }
}
