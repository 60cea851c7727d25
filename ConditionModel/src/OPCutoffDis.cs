/*
 * Models one cell-term discharge cutoff as seven IKiValue items in Values, addressed by the slot
 * indexes the parameterless constructor sets. Items start from defaults and Pfx2500 templates,
 * then are filled from XML or a DAO recordset, or are cloned from another array. The string and
 * bool properties are the UI binding surface, and each enable flag also switches the enabled state
 * of the value it guards. Validation covers cut voltage and max temperature only while the cutoff
 * is enabled, and GetParameter packs the settings into a byte frame chosen by the term and a
 * counter.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Windows;

using dao;

using MelmeVo;

namespace ConditionModel
{
    [Serializable()]
    public class OPCutoffDis : AbstractCondition
    {
		/// <summary>項目の数</summary>
		private int iMaxItemNum = 7;
        /// <summary>付加状態（Byte目）</summary>
        private int iEnable;
        /// <summary>付加状態（Term）</summary>
        private int iTerm;
        /// <summary>付加状態（Cut Voltage）</summary>
        private int iCutVolt;
        /// <summary>付加状態（Max Temperature）</summary>
        private int iMaxTemp;
        /// <summary>付加状態（Temp Monitor）</summary>
        private int iTempEnable;
        /// <summary>付加状態（Unbalance Check）</summary>
        private int iUnbEnable;
        /// <summary>付加状態（Unbalance Margin）</summary>
        private int iUnbalanceMargin;

        /// <summary>
        /// Every other constructor chains here first, so the slot indexes are set before any Values
        /// entry is written; they also fix the XML read order, and iUnbalanceMargin sets a
        /// GetParameter offset.
        /// </summary>
        public OPCutoffDis()
        {
            iEnable = 0;
            iTerm = 1;
            iCutVolt = 2;
            iMaxTemp = 3;
            iTempEnable = 4;
            iUnbEnable = 5;
            iUnbalanceMargin = 6;
        }

        #region -------------- Ctrl --------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OPCutoffDis(string key, Pfx2500 pfx2500)
            : this()
        {
            // Ids 29001 to 29006 mark the items; the cut-voltage template clone is re-tagged
            // 29003, while the max-temperature and margin clones keep the Id of their Pfx2500
            // template.
            Values = new IKiValue[iMaxItemNum];
			Values[iEnable] = new DefaultValue(29001, "Enabled", true, 0);
			Values[iTerm] = new DefaultValue(29002, "Term", key, 20);
			Values[iCutVolt] = pfx2500.GetCellCutVoltClone();
            Values[iCutVolt].Id = 29003;
			Values[iMaxTemp] = pfx2500.GetCellMaxTempClone();
			Values[iTempEnable] = new DefaultValue(29005, "TempEnabled", true, 0);
			Values[iUnbEnable] = new DefaultValue(29006, "UnbEnabled", true, 0);
			Values[iUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();

			// The caption comes from the key, e.g. key "3" gives "OPCut3", which is the same
			// element name the XML constructor expects.
			SetCaption("OPCut" + key);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="val">この生成情報</param>
        public OPCutoffDis(IKiValue[] val)
            : this()
        {
			// Each item is cloned, so the new instance shares no IKiValue with val; val needs at
			// least seven entries in this slot order. No caption is set here.
			Values = new IKiValue[iMaxItemNum];
			Values[iEnable] = val[iEnable].Clone();
			Values[iTerm] = val[iTerm].Clone();
			Values[iCutVolt] = val[iCutVolt].Clone();
			Values[iMaxTemp] = val[iMaxTemp].Clone();
			Values[iTempEnable] = val[iTempEnable].Clone();
			Values[iUnbEnable] = val[iUnbEnable].Clone();
			Values[iUnbalanceMargin] = val[iUnbalanceMargin].Clone();
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="reader">XmlReader</param>
		/// <param name="key">Key</param>
		/// <param name="pfx2500"></param>
		public OPCutoffDis(XmlReader reader, string key, Pfx2500 pfx2500)
			: this()
		{
			Values = new IKiValue[iMaxItemNum];
			// The wrapper element must be named "OPCut" + key, or ReadStartElement throws
			// XmlException.
			reader.ReadStartElement("OPCut" + key);
			// Defaults are created first so that each slot holds an object whose ReadXml can
			// overwrite it.
			Values[iEnable] = new DefaultValue(29001, "Enabled", true, 0);
			Values[iTerm] = new DefaultValue(29002, "Term", key, 20);
			Values[iCutVolt] = pfx2500.GetCellCutVoltClone();
			Values[iMaxTemp] = pfx2500.GetCellMaxTempClone();
			Values[iTempEnable] = new DefaultValue(29005, "TempEnabled", true, 0);
			Values[iUnbEnable] = new DefaultValue(29006, "UnbEnabled", true, 0);
			Values[iUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();

			// Items read in slot order 0 to 6, so the XML must list them in that order; each item
			// must implement IXmlSerializable, or the cast throws InvalidCastException.
			for (int i = 0; i < iMaxItemNum; i++)
			{
				((IXmlSerializable)Values[i]).ReadXml(reader);
			}
			reader.ReadEndElement();
			SetCaption("OPCut" + key);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dbRs">レコードセット</param>
		/// <param name="key"></param>
		/// <param name="ProfileType"></param>
		/// <param name="pfx2500"></param>
		public OPCutoffDis(Recordset dbRs, string key, enumProfileType ProfileType, Pfx2500 pfx2500)
			: this()
		{
			Values = new IKiValue[iMaxItemNum];
			Values[iEnable] = new DefaultValue(29001, "Enabled", true, 0);
			Values[iTerm] = new DefaultValue(29002, "Term", key, 20);
			Values[iCutVolt] = pfx2500.GetCellCutVoltClone();
			Values[iMaxTemp] = pfx2500.GetCellMaxTempClone();
			Values[iTempEnable] = new DefaultValue(29005, "TempEnabled", true, 0);
			Values[iUnbEnable] = new DefaultValue(29006, "UnbEnabled", true, 0);
			Values[iUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();

			// Field names are prefix plus key, e.g. key "2" reads "CellMinVolt2"; the margin field
			// has no key suffix. Values go through the properties, so a rejected voltage or
			// temperature keeps the default text.
			CutVolt = dbRs.Fields["CellMinVolt" + key].Value.ToString();
			MaxTemp = dbRs.Fields["CellMaxTemp" + key].Value.ToString();
			// Enable flags are applied after the text values and also set the enabled state of cut
			// voltage, max temperature and margin; bool.Parse throws FormatException unless the
			// field text is "True" or "False" in any case.
			Enable = bool.Parse(dbRs.Fields["CellEnable" + key].Value.ToString());
			TempEnable = bool.Parse(dbRs.Fields["CellTempEnable" + key].Value.ToString());
			UnbEnable = bool.Parse(dbRs.Fields["CellUnbEnable" + key].Value.ToString());
			UnbMgn = dbRs.Fields["CellUnbMargin"].Value.ToString();

			SetCaption("OPCut" + key);
		}

        /// <summary>
        /// レコードの設定
        /// </summary>
        /// <param name="dbRs">レコードセット</param>
        /// <param name="key"></param>
        /// <param name="ProfileType"></param>
        public void setRecord(Recordset dbRs, string key, enumProfileType ProfileType)
        {
            // Writes the five keyed fields that the recordset constructor reads, using the same
            // prefix-plus-key names.
            dbRs.Fields["CellMinVolt" + key].Value = CutVolt;
            dbRs.Fields["CellMaxTemp" + key].Value = MaxTemp;
            dbRs.Fields["CellEnable" + key].Value = Enable;
            dbRs.Fields["CellTempEnable" + key].Value = TempEnable;
            dbRs.Fields["CellUnbEnable" + key].Value = UnbEnable;
        }
        #endregion
        #region -------------- delegate --------------

        /// <summary>
		/// UI用データ　Enableの取得
		/// </summary>
		public bool Enable
		{
			get
			{
				return Values[iEnable].Enabled;
			}
			set
			{
				// Cut voltage follows the master flag, so disabling the cutoff also disables its
				// voltage entry.
				Values[iEnable].Enabled = value;
                Values[iCutVolt].Enabled = value;
			}
		}

        public bool UnbEnable
        {
            get
            {
                return Values[iUnbEnable].Enabled;
            }
            set
            {
                // The margin item is enabled only together with the unbalance check.
                Values[iUnbEnable].Enabled = value;
                Values[iUnbalanceMargin].Enabled = value;
            }
        }

        public bool TempEnable
        {
            get
            {
                return Values[iTempEnable].Enabled;
            }
            set
            {
                // The max-temperature item follows the temperature monitor flag.
                Values[iTempEnable].Enabled = value;
                Values[iMaxTemp].Enabled = value;
            }
        }
		/// <summary>
		/// UI用データ　Termの取得
		/// </summary>
        public string Term
        {
            get
            {
                // Stored text may use '_' as separator but is shown with '-', e.g. "1_2" reads as
                // "1-2", the form GetParameter splits; the setter stores text unchanged.
                return Values[iTerm].Text.Replace('_', '-');
            }
            set
            {
                Values[iTerm].Text = value;
            }
        }
		/// <summary>
		/// UI用データ　CutVoltの取得
		/// </summary>
        public string CutVolt
        {
            get
            {
                return Values[iCutVolt].Text;
            }
            set
            {
                // The previous text is kept so that, if the item's Text setter throws on bad
                // input, the old value is put back and the exception is dropped; MaxTemp and
                // UnbMgn follow the same pattern.
                string strVal = this.CutVolt;

                try
                {
                    Values[iCutVolt].Text = value;
                }
                catch
                {
                    Values[iCutVolt].Text = strVal;
                }
            }
        }
		/// <summary>
		/// UI用データ　MaxTempの取得
		/// </summary>
        public string MaxTemp
        {
            get
            {
                return Values[iMaxTemp].Text;
            }
            set
            {
                string strVal = this.MaxTemp;

                try
                {
                    Values[iMaxTemp].Text = value;
                }
                catch
                {
                    Values[iMaxTemp].Text = strVal;
                }
            }
        }

        /// <summary>
        /// UI用データ　Unbalance Marginの取得
        /// </summary>
        public string UnbMgn
        {
            get
            {
                return Values[iUnbalanceMargin].Text;
            }
            set
            {
                string strVal = this.UnbMgn;

                try
                {
                    Values[iUnbalanceMargin].Text = value;
                }
                catch
                {
                    Values[iUnbalanceMargin].Text = strVal;
                }
            }
        }

		/// <summary>
		/// UI用データ　Enableの取得
		/// </summary>
		public IKiValue KiEnable
		{
			get
			{
				return Values[iEnable];
			}
		}

		/// <summary>
		/// UI用データ　Termの取得
		/// </summary>
		public IKiValue KiTerm
		{
			get
			{
				return Values[iTerm];
			}
		}

		/// <summary>
		/// UI用データ　CutVoltの取得
		/// </summary>
		public IKiValue KiCutVolt
		{
			get
			{
				return Values[iCutVolt];
			}
		}

		/// <summary>
		/// UI用データ　MaxTempの取得
		/// </summary>
		public IKiValue KiMaxTemp
		{
			get
			{
				return Values[iMaxTemp];
			}
		}

		/// <summary>
		/// UI用データ　Unbalance Marginの取得
		/// </summary>
        public IKiValue KiUnblanceMargin
        {
            get
            {
                return Values[iUnbalanceMargin];
            }
        }
        #endregion

		#region ICondition メンバ

        /// <summary>
        /// デフォルト値保持用インスタンス生成
        /// </summary>
        /// <remarks>テンプレートの追加</remarks>
        /// <returns>OPCutoffDisクラスのインスタンス</returns>
        public override IConditionModel Clone()
        {
            // Goes through the array constructor, so every item is cloned rather than shared.
            return new OPCutoffDis(Values);
        }


        /// <summary>
        /// This condition has no children, so every id yields null.
        /// </summary>
        public override IConditionModel GetChild(int id)
        {
            return null;
        }


        #endregion

        #region IDataErrorInfo メンバ

        public override void ChkErrMsg()
        {
            // Turns the Error message, if any, into an ArgumentException for callers that validate
            // by exception.
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        public override string Error
        {
            get
            {
                // A disabled cutoff reports no error; otherwise cut voltage is checked before max
                // temperature, and the first ArgumentException message is returned even when the
                // temperature monitor is off.
                if (Enable)
                {
                    try
                    {
                        Values[iCutVolt].ChkErrMsg();
                        Values[iMaxTemp].ChkErrMsg();
                    }
                    catch (ArgumentException ex)
                    {
                        return ex.Message;
                    }
                }

                return null;
            }
        }

        public override string this[string columnName]
        {
            get
            {
                // Per-column errors exist only for "CutVolt" and "MaxTemp" and only while enabled;
                // any other column and the disabled state give null.
                if (Enable)
                {
                    switch (columnName)
                    {
                        case "CutVolt":
                            return Values[iCutVolt].GetErrMsg();
                        case "MaxTemp":
                            return Values[iMaxTemp].GetErrMsg();
                        default:
                            break;
                    }
                    return null;
                }

                return null;
            }
        }
        #endregion

		#region-------- deserialization -------
        public override void OnDeserialized()
        {
        }
		#endregion

        #region -------------- Serialize --------------

        /// <summary>
        /// パラメータのバイナリ化　サブコンディション
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            string[] strTem = new string[2];

            // Term must look like "a-b" with both parts from 0 to 255, or Split indexing or
            // byte.Parse throws; the indexes are made zero-based, e.g. "1-3" gives 0 and 2.
            strTem = this.Term.Split('-');
            int iIdx1 = byte.Parse(strTem[0]) - 1;
            int iIdx2 = byte.Parse(strTem[1]) - 1;

            // A term other than "1-1" adds one to cnt. Trace: cnt 0 with "1-1" stays 0 and gives
            // the 8-byte frame; cnt 0 with "1-3" becomes 1 and gives the 30-byte frame; cnt 1 with
            // "1-3" becomes 2 and gives null.
            if ((iIdx1 != 0) || (iIdx2 != 0))
            {
                cnt++;
            }

            if (cnt > 1)
            {	// Cellの要素数2以上なら
                return null;
            }
            else if (0 == cnt)
            {	// Cellの要素数が1なら
                byte[] bin = new byte[8];
                bin[0] = 0x86;	// opk
                bin[1] = 0x58;	// X
                bin[2] = 0xFF;
                bin[3] = 0xFF;
                bin[4] = 0xFF;
                bin[5] = 0xFF;
                bin[6] = 0x00;	// Cell1:MinVolt ON/OFF
                bin[7] = 0x01;	// Cell2 > 0
                return bin;
            }

            byte[] param = new byte[30];
            param[0] = 0x9C;	// opk
            param[1] = 0x4D;	// X
            param[2] = 0x00;
            param[3] = 0x00;
            param[4] = 0x00;

            // Flag byte: 0x02 is enable, 0x04 is temperature monitor and 0x10 is unbalance check;
            // all three set gives 0x16.
            param[5] = 0x00;
            if (Enable)
            {
                param[5] |= 0x02;
            }
            if (TempEnable)
            {
                param[5] |= 0x04;
            }
            if (UnbEnable)
            {
                param[5] |= 0x10;
            }

            param[6] = 0x00;
            // The zero-based term indexes go into bytes 7 and 9, each cast to a byte.
            param[7] = (byte)iIdx1;
            param[8] = 0x00;
            param[9] = (byte)iIdx2;
            param[10] = 0x7F;    // Cell1
            param[11] = 0xFF;    // Cell1
            param[12] = 0xFF;    // Cell1
            param[13] = 0xFF;    // Cell1

            // SetSerializeCounter fixes where BinarySerialize starts writing: cut voltage at 14,
            // max temperature at 20 and margin at iUnbalanceMargin + 20, which is 26 with the slot
            // indexes set above.
            Values[iCutVolt].SetSerializeCounter(14);
            Values[iCutVolt].BinarySerialize(param);

            Values[iMaxTemp].SetSerializeCounter(20);
            Values[iMaxTemp].BinarySerialize(param);

            param[22] = 0x7F;
            param[23] = 0xFF;
            param[24] = 0xFF;
            param[25] = 0xFF;
            Values[iUnbalanceMargin].SetSerializeCounter(iUnbalanceMargin + 20);
            Values[iUnbalanceMargin].BinarySerialize(param);

            return param;
        }

        /// <summary>
        /// SettingListデータの取得
        /// </summary>
        public IKiValue GetSettingList()
        {
            // Summary item with Id 0 whose text joins cut voltage and max temperature, e.g. "2.5 /
            // 60".
            return new DefaultValue(0, "MINVOLT_TEMP", this.Values[(int)iCutVolt].Text + " / " + this.Values[(int)iMaxTemp].Text, 25);
        }

        /// <summary>
        /// Start()のパラメータ処理
        /// </summary>
        /// <param name="param"></param>
        public override void SetParameter(byte[] param)
        {
            throw new System.NotImplementedException();
        }

        #endregion /  Serializable

    }
}
