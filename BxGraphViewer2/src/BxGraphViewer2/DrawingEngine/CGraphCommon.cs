/*
 * Holds the drawing settings shared by the canvas and the axes: colors, grid split counts, line
 * width, per-cell visibility flags, and the time and capacity units. WriteXml emits elements in
 * one fixed order, and ReadXml checks for them in that same order, so the two must change
 * together. When an element is absent, ReadXml leaves the field at its current value. Clone and
 * Merge both go through Copy, which writes into the destination's existing flag arrays rather than
 * replacing them. CreateCanvas hands this instance to a new canvas, and axis classes such as the
 * capacity axis read values like CapacityUnit from it.
 */
using MelmeVo;
using BxGraphViewer2.Svc.Settings;
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;

namespace BxGraphViewer2.DrawingEngine
{
    /// <summary>
    /// グラフ描画に係る全般的な情報を保持するクラス
    /// <para>グラフの境界線／背景の色情報、グラフ線の太さ、等を保持する</para>
    /// </summary>
    public class CGraphCommon : IXmlSerializable, ICloneable
    {
        

        /// <summary>
        /// 太い線を描画される場合の線幅のオフセット
        /// </summary>
        const float StrongLineWidthOffset = 1.0f;

        /// <summary>
        /// バックグラウンド色
        /// </summary>
        Color _BackColor = Color.MidnightBlue;
        /// <summary>
        /// グラフ外側の枠の色
        /// </summary>
        Color _GridOutsideColor = Color.Gray;
        /// <summary>
        /// グラフ内側の枠の色
        /// </summary>
        Color _GridInsideColor = Color.Gray;
        /// <summary>
        /// スケールの色
        /// </summary>
        Color _ScaleColor = Color.White;

        /// <summary>
        /// Y軸の分割数
        /// </summary>
        int _SplitY = 8;
        /// <summary>
        /// X軸の分割数
        /// </summary>
        int _SplitX = 8;
        /// <summary>
        /// 線の太さ
        /// </summary>
        float _LineWidth = 1.5f;

        /// <summary>
        /// セル電圧／最大値、最小値表示の有無
        /// </summary>
        bool _CellVoltMinMax = true;
        /// <summary>
        /// セル電圧／表示の有無
        /// </summary>
        bool[] _CellVoltEnable;

        /// <summary>
        /// セル温度／最大値、最小値表示の有無
        /// </summary>
        bool _CellTempMinMax = true;
        /// <summary>
        /// セル温度／表示の有無
        /// </summary>
        bool[] _CellTempEnable;

        /// <summary>
        /// X軸の単位を察する時間の単位
        /// </summary>
        ETimeUnit _TimeUnit = ETimeUnit.S;
        /// <summary>
        /// 容量EUの単位
        /// </summary>
        ECapacityUnit _CapacityUnit = ECapacityUnit.None;
        /// <summary>
        /// プロフィールグラフの縦軸目盛り単位が[1/L]のときの基準SOCとなる基準容量EU
        /// </summary>
        float _CapacityUnitVolume = 1.0f;
        /// <summary>
        /// プロフィールグラフの縦軸目盛り単位が[1/kg]のときの基準SOCとなる基準容量EU
        /// </summary>
        float _CapacityUnitMass = 1.0f;
        /// <summary>
        /// サイクル表示の極性
        /// </summary>
        ECurrentPolarity _CurrentPolarity;

        /// <summary>
        /// バックグラウンド色
        /// </summary>
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }
        /// <summary>
        /// グラフ外側の枠の色
        /// </summary>
        public Color GridOutsideColor
        {
            get { return _GridOutsideColor; }
            set { _GridOutsideColor = value; }
        }
        /// <summary>
        /// グラフ内側の枠の色
        /// </summary>
        public Color GridInsideColor
        {
            get { return _GridInsideColor; }
            set { _GridInsideColor = value; }
        }
        /// <summary>
        /// スケールの色
        /// </summary>
        public Color ScaleColor
        {
            get { return _ScaleColor; }
            set { _ScaleColor = value; }
        }

        /// <summary>
        /// Y軸の分割数
        /// </summary>
        public int SplitY
        {
            get { return _SplitY; }
            set { _SplitY = value; }
        }
        /// <summary>
        /// X軸の分割数
        /// </summary>
        public int SplitX
        {
            get { return _SplitX; }
            set { _SplitX = value; }
        }
        /// <summary>
        /// 線の太さ
        /// </summary>
        public float LineWidth
        {
            get { return _LineWidth; }
            set { _LineWidth = value; }
        }
        /// <summary>
        /// 太い線の太さ
        /// </summary>
        public float StrongLineWidth
        {
            // Derived on each call rather than stored, so it tracks LineWidth: with the default
            // 1.5 it returns 2.5. It has no setter and is not serialized.
            get { return _LineWidth + StrongLineWidthOffset; }
        }

        /// <summary>
        /// セル電圧／最大値、最小値表示の有無
        /// </summary>
        public bool CellVoltMinMax
        {
            get { return _CellVoltMinMax; }
            set { _CellVoltMinMax = value; }
        }
        /// <summary>
        /// セル電圧／表示の有無
        /// </summary>
        public bool[] CellVoltEnable
        {
            // There is only a getter, so callers change flags by writing into the returned array;
            // its length is fixed by the constructor.
            get { return _CellVoltEnable; }
        }

        /// <summary>
        /// セル温度／最大値、最小値表示の有無
        /// </summary>
        public bool CellTempMinMax
        {
            get { return _CellTempMinMax; }
            set { _CellTempMinMax = value; }
        }
        /// <summary>
        /// セル温度／表示の有無
        /// </summary>
        public bool[] CellTempEnable
        {
            // Works like CellVoltEnable, but the array is sized by MaxPfxOpTerms alone.
            get { return _CellTempEnable; }
        }

        /// <summary>
        /// X軸の単位を察する時間の単位
        /// </summary>
        public ETimeUnit TimeUnit
        {
            get { return _TimeUnit; }
            set { _TimeUnit = value; }
        }
        /// <summary>
        /// 容量EUの単位
        /// </summary>
        public ECapacityUnit CapacityUnit
        {
            get { return _CapacityUnit; }
            set { _CapacityUnit = value; }
        }
        /// <summary>
        /// プロフィールグラフの縦軸目盛り単位が[1/L]のときの基準SOCとなる基準容量EU
        /// </summary>
        public float CapacityUnitVolume
        {
            get { return _CapacityUnitVolume; }
            set { _CapacityUnitVolume = value; }
        }
        /// <summary>
        /// プロフィールグラフの縦軸目盛り単位が[1/kg]のときの基準SOCとなる基準容量EU
        /// </summary>
        public float CapacityUnitMass
        {
            get { return _CapacityUnitMass; }
            set { _CapacityUnitMass = value; }
        }

        /// <summary>
        /// サイクル表示の極性
        /// </summary>
        public ECurrentPolarity CurrentPolarity
        {
            get { return _CurrentPolarity; }
            set { _CurrentPolarity = value; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CGraphCommon()
        {
            //セル電圧／表示の初期化
            _CellVoltEnable = new bool[GlobalInfo.MaxPfxOpTerms + GlobalInfo.MaxOp03Terms];
            // The voltage array is sized by GlobalInfo.MaxPfxOpTerms plus GlobalInfo.MaxOp03Terms,
            // and the temperature array below by MaxPfxOpTerms; every flag starts false, so all
            // cells begin hidden.
            for (var i = 0; i < _CellVoltEnable.Length; i++)
            {
                _CellVoltEnable[i] = false;
            }

            //セル温度／表示の初期化
            _CellTempEnable = new bool[GlobalInfo.MaxPfxOpTerms];
            for (var i = 0; i < _CellTempEnable.Length; i++)
            {
                _CellTempEnable[i] = false;
            }
        }

        #region IXmlSerializable メンバ

        /// <summary>
        /// No schema is supplied, so null is returned.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Consumes its own GraphCommon start tag, then walks the children in the order WriteXml
        /// emits them. Each scalar block reads the text node and parses it, then takes two more
        /// reads to step onto and past the end tag, leaving reader.Name on the next element for the
        /// following check. A value that int.Parse, float.Parse or bool.Parse rejects throws out of
        /// this method.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            //開始タグ
            reader.ReadStartElement("GraphCommon");

            //Xの分割数
            if ("SplitX" == reader.Name)
            {
                // Example: for <SplitX>8</SplitX> the first read lands on the text "8", and the
                // next two reads move onto and then past </SplitX>.
                reader.Read();
                _SplitX = int.Parse(reader.Value);
                reader.Read(); reader.Read();
            }

            //Yの分割数
            if ("SplitY" == reader.Name)
            {
                reader.Read();
                _SplitY = int.Parse(reader.Value);
                reader.Read(); reader.Read();
            }

            //線の太さ
            if ("LineWidth" == reader.Name)
            {
                reader.Read();
                // float.Parse here and ToString in WriteXml both use the current culture, so
                // saving and loading must agree on the decimal separator.
                _LineWidth = float.Parse(reader.Value);
                reader.Read(); reader.Read();
            }

            //バックグラウンド色
            if ("BackColor" == reader.Name)
            {
                reader.Read();
                // The color content is handed to CXmlCommon.CnvColor, the reading side of
                // CXmlCommon.OutColor used in WriteXml.
                _BackColor = CXmlCommon.CnvColor(reader);
                reader.Read(); reader.Read();
            }

            //グラフ外側の枠の色
            if ("GridOutsideColor" == reader.Name)
            {
                reader.Read();
                _GridOutsideColor = CXmlCommon.CnvColor(reader);
                reader.Read(); reader.Read();
            }

            //グラフ内側の枠の色
            if ("GridInsideColor" == reader.Name)
            {
                reader.Read();
                _GridInsideColor = CXmlCommon.CnvColor(reader);
                reader.Read(); reader.Read();
            }

            //スケールの色
            if ("ScaleColor" == reader.Name)
            {
                reader.Read();
                _ScaleColor = CXmlCommon.CnvColor(reader);
                reader.Read(); reader.Read();
            }

            //セル電圧／最大値、最小値表示の有無
            if ("CellVoltMinMax" == reader.Name)
            {
                reader.Read();
                // bool.Parse accepts the "True"/"False" text that bool.ToString writes, ignoring
                // case.
                _CellVoltMinMax = bool.Parse(reader.Value);
                reader.Read(); reader.Read();
            }

            //セル温度／最大値、最小値表示の有無
            if ("CellTempMinMax" == reader.Name)
            {
                reader.Read();
                _CellTempMinMax = bool.Parse(reader.Value);
                reader.Read(); reader.Read();
            }

            //セル電圧／表示の有無
            while ("CellVoltEnable" == reader.Name)
            {
                // Each flag is an empty element carrying No and Enable attributes, and the loop
                // runs only while consecutive elements have this name. An index at or beyond the
                // array length is ignored rather than throwing. Example: No="3" Enable="True" sets
                // entry 3 when the array has more than three entries, and leaves the array
                // unchanged otherwise.
                string no = reader.GetAttribute("No");
                int iNo = int.Parse(no);
                string enable = reader.GetAttribute("Enable");
                bool bEnable = bool.Parse(enable);
                if (_CellVoltEnable.Length > iNo)
                {
                    _CellVoltEnable[iNo] = bEnable;
                }

                // A single Read moves past the self-closing element to its next sibling.
                reader.Read();
            }

            //セル温度／表示の有無
            while ("CellTempEnable" == reader.Name)
            {
                string no = reader.GetAttribute("No");
                int iNo = int.Parse(no);
                string enable = reader.GetAttribute("Enable");
                bool bEnable = bool.Parse(enable);
                // Same scheme as the voltage flags, bounded by the temperature array's own length.
                if (_CellTempEnable.Length > iNo)
                {
                    _CellTempEnable[iNo] = bEnable;
                }

                reader.Read();
            }

            //X軸の単位を察する時間の単位
            if ("TimeUnit" == reader.Name)
            {
                reader.Read();
                // The text is the enum name written by ToString in WriteXml;
                // CXmlCommon.CnvTimeUnit turns it into an ETimeUnit, and the two blocks below
                // follow the same pattern.
                _TimeUnit = CXmlCommon.CnvTimeUnit(reader.Value);
                reader.Read(); reader.Read();
            }

            //容量EUの単位
            if ("CapacityUnit" == reader.Name)
            {
                reader.Read();
                _CapacityUnit = CXmlCommon.CnvVolumeMassUnit(reader.Value);
                reader.Read(); reader.Read();
            }
            
            //サイクル表示の極性
            if ("CurrentPolarity" == reader.Name)
            {
                reader.Read();
                _CurrentPolarity = CXmlCommon.CnvCurrentPolarity(reader.Value);
                reader.Read(); reader.Read();
            }

            //終了タグ
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes only the child elements; the enclosing element comes from the caller, while
        /// ReadXml consumes it by the name GraphCommon. The order here is the order ReadXml
        /// requires.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            //Xの分割数
            writer.WriteElementString("SplitX", _SplitX.ToString());

            //Yの分割数
            writer.WriteElementString("SplitY", _SplitY.ToString());

            //線の太さ
            writer.WriteElementString("LineWidth", _LineWidth.ToString());

            //バックグラウンド色
            writer.WriteStartElement("BackColor");
            CXmlCommon.OutColor(writer, _BackColor);
            writer.WriteEndElement();

            //グラフ外側の枠の色
            writer.WriteStartElement("GridOutsideColor");
            CXmlCommon.OutColor(writer, _GridOutsideColor);
            writer.WriteEndElement();

            //グラフ内側の枠の色
            writer.WriteStartElement("GridInsideColor");
            CXmlCommon.OutColor(writer, _GridInsideColor);
            writer.WriteEndElement();

            //スケールの色
            writer.WriteStartElement("ScaleColor");
            CXmlCommon.OutColor(writer, _ScaleColor);
            writer.WriteEndElement();

            //セル電圧／最大値、最小値表示の有無
            writer.WriteElementString("CellVoltMinMax", _CellVoltMinMax.ToString());

            //セル温度／最大値、最小値表示の有無
            writer.WriteElementString("CellTempMinMax", _CellTempMinMax.ToString());

            //セル電圧／表示の有無
            for (var i = 0; i < _CellVoltEnable.Length; i++)
            {
                // Writes one self-closing element per index, so the full array is saved, hidden
                // cells included.
                writer.WriteStartElement("CellVoltEnable");
                writer.WriteAttributeString("No", i.ToString());
                writer.WriteAttributeString("Enable", _CellVoltEnable[i].ToString());
                writer.WriteEndElement();
            }

            //セル温度／表示の有無
            for (var i = 0; i < _CellTempEnable.Length; i++)
            {
                writer.WriteStartElement("CellTempEnable");
                writer.WriteAttributeString("No", i.ToString());
                writer.WriteAttributeString("Enable", _CellTempEnable[i].ToString());
                writer.WriteEndElement();
            }

            //X軸の単位を察する時間の単位
            writer.WriteElementString("TimeUnit", _TimeUnit.ToString());

            //容量EUの単位
            writer.WriteElementString("CapacityUnit", _CapacityUnit.ToString());

            //サイクル表示の極性
            writer.WriteElementString("CurrentPolarity", _CurrentPolarity.ToString());
        }

        #endregion

        /// <summary>
        /// キャンバスの作成
        /// </summary>
        ///  <param name="cursorVisible">カーソルを表示する場合、true。</param>
        /// <returns>作成したキャンバス</returns>
        public CCanvas CreateCanvas(bool cursorVisible)
        {
            // Uses a fixed 1000 x 1000 size and hands the canvas this settings instance itself,
            // not a clone.
            CCanvas crtv = new CCanvas(new System.Drawing.Size(1000, 1000), this, cursorVisible);

            return crtv;
        }

        /// <summary>
        /// 時間区分テキストを返す
        /// </summary>
        /// <param name="unit">取得する時間区分</param>
        /// <returns>時間区分文字列</returns>
        public string GetUnitCaption(ETimeUnit unit)
        {
            StringBuilder retVal = new StringBuilder();

            // Each known unit maps to a bracketed caption, so ETimeUnit.MinS gives "[min:s]"; any
            // other value appends nothing.
            switch (unit)
            {
                case ETimeUnit.HMin:
                    retVal.Append("[h:min]");
                    break;
                case ETimeUnit.MinS:
                    retVal.Append("[min:s]");
                    break;
                case ETimeUnit.Min:
                    retVal.Append("[min]");
                    break;
                case ETimeUnit.S:
                    retVal.Append("[s]");
                    break;
            }

            return retVal.ToString();
        }

        #region ICloneable メンバ

        /// <summary>
        /// クローンの作成
        /// </summary>
        /// <returns>クローンしたオブジェクト</returns>
        public object Clone()
        {
            // The new instance's constructor sizes the flag arrays first, which Copy needs because
            // it fills them in place.
            CGraphCommon retVal = new CGraphCommon();

            Copy(this, retVal);

            return retVal;
        }

        /// <summary>
        /// 引数として渡されたインスタンスを複写で取り込む
        /// </summary>
        /// <param name="settings">複写で取り込むインスタンス</param>
        public void Merge(CGraphCommon settings)
        {
            // Overwrites this instance's values with those of settings; the flag arrays keep their
            // identity, so code already holding them sees the new values.
            Copy(settings, this);
        }

        /// <summary>
        /// インスタンスを複写する
        /// </summary>
        /// <param name="src">複写元のインスタンス</param>
        /// <param name="dst">複写先のインスタンス</param>
        protected void Copy(CGraphCommon src, CGraphCommon dst)
        {
            // Copies through the public properties; CellVoltEnable and CellTempEnable have no
            // setters, which is why they are copied element by element below.
            dst.BackColor = src.BackColor;
            dst.GridInsideColor = src.GridInsideColor;
            dst.GridOutsideColor = src.GridOutsideColor;
            dst.ScaleColor = src.ScaleColor;
            dst.SplitX = src.SplitX;
            dst.SplitY = src.SplitY;
            dst.LineWidth = src.LineWidth;

            //サイクル表示の極性
            dst.CurrentPolarity = src.CurrentPolarity;
            //セル電圧／最大値、最小値表示の有無
            dst.CellVoltMinMax = src.CellVoltMinMax;
            // The loop runs to the destination's length and reads the same index from the source,
            // so the source array must be at least as long, as it is for any instance built by the
            // constructor.
            for (var i = 0; i < dst.CellVoltEnable.Length; i++)
            {
                dst.CellVoltEnable[i] = src.CellVoltEnable[i];
            }
            //セル温度／最大値、最小値表示の有無
            dst.CellTempMinMax = src.CellTempMinMax;
            //セル温度／表示の有無
            for (var i = 0; i < dst.CellTempEnable.Length; i++)
            {
                dst.CellTempEnable[i] = src.CellTempEnable[i];
            }
            //X軸の単位を察する時間の単位
            dst.TimeUnit = src.TimeUnit;
            //容量EUの単位
            dst.CapacityUnit = src.CapacityUnit;
            //プロフィールグラフの縦軸目盛り単位が[1/L]のときの基準SOCとなる基準容量EU
            dst.CapacityUnitVolume = src.CapacityUnitVolume;
            //プロフィールグラフの縦軸目盛り単位が[1/kg]のときの基準SOCとなる基準容量EU
            dst.CapacityUnitMass = src.CapacityUnitMass;
        }

        #endregion
    }
}
