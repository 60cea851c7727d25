/*
 * Models one keyed set of cell cutoff settings as seven IKiValue entries in fixed slots.
 * Constructors fill it from defaults plus values taken from a Pfx2500 object, from another value
 * array, from an XML element named "OPCut"+key, or from a dao recordset row whose field names end
 * in key; setRecord writes the volt, temp and flag fields back. Each bool property ties an enable
 * flag to the Enabled state of the value it governs. Error checks the volt and temp limits only
 * while Enable is set. GetParameter turns Term and the caller's count into either an 8-byte enable
 * frame or a 30-byte settings frame.
 */
using System;
using MelmeVo;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml;

namespace ConditionModel
{
    /// <summary>
    /// OPCutoffSetting
    /// </summary>
    [Serializable]
    public class OPCutoffChg : AbstractCondition
    {
        /// <summary>
        /// Number of slots in Values; every constructor that builds Values allocates this many.
        /// </summary>
        int iMaxItemNum = 7;

        /// <summary>
        /// Slot indexes 0 to 6, set by the parameterless constructor. Every other constructor
        /// chains to it with : this() before it uses them.
        /// </summary>
        int iEnable, iTerm, iMaxVolt, iMaxTemp, iTempEnable, iUnbEnable, iUnbalanceMargin;

        //保留対応のため追加
        IKiValue _UnblanceMargin;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OPCutoffChg()
        {
            iEnable = 0;
            iTerm = 1;
            iMaxVolt = 2;
            iMaxTemp = 3;
            iTempEnable = 4;
            iUnbEnable = 5;
            iUnbalanceMargin = 6;
        }



        /// <summary>
        /// Default build: Term holds the key text, and the volt, temp and margin entries come from
        /// pfx2500's Get...Clone methods.
        /// </summary>
        public OPCutoffChg(string key, Pfx2500 pfx2500)
            : this()
        {
            Values = new IKiValue[iMaxItemNum];

            Values[iEnable] = new DefaultValue(24001, "Enabled", true, 0);
            Values[iTerm] = new DefaultValue(24002, "Term", key, 20);
            Values[iMaxVolt] = pfx2500.GetCellMaxVoltClone();
            Values[iMaxTemp] = pfx2500.GetCellMaxTempClone();
            Values[iTempEnable] = new DefaultValue(24005, "TempEnabled", true, 0);
            Values[iUnbEnable] = new DefaultValue(24006, "UnbEnabled", true, 0);
            Values[iUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();

            SetCaption("OPCut" + key);
        }

        /// <summary>
        /// Copy constructor used by Clone. It clones all seven entries in slot order, so val must
        /// hold at least seven.
        /// </summary>
        public OPCutoffChg(IKiValue[] val)
            : this()
        {
            Values = new IKiValue[iMaxItemNum];

            Values[iEnable] = val[iEnable].Clone();
            Values[iTerm] = val[iTerm].Clone();
            Values[iMaxVolt] = val[iMaxVolt].Clone();
            Values[iMaxTemp] = val[iMaxTemp].Clone();
            Values[iTempEnable] = val[iTempEnable].Clone();
            Values[iUnbEnable] = val[iUnbEnable].Clone();
            Values[iUnbalanceMargin] = val[iUnbalanceMargin].Clone();
        }

        //  XmlÇ©ÇÁãNìÆéûÇÃèàóù
        public OPCutoffChg(XmlReader reader, string key, Pfx2500 pfx2500)
            : this()
        {
            Values = new IKiValue[iMaxItemNum];
            // The reader must sit on an element named "OPCut"+key. Defaults are created first, so
            // each slot already has its type before its XML is read.
            reader.ReadStartElement("OPCut" + key);

            Values[iEnable] = new DefaultValue(24001, "Enabled", true, 0);
            Values[iTerm] = new DefaultValue(24002, "Term", key, 20);
            Values[iMaxVolt] = pfx2500.GetCellMaxVoltClone();
            Values[iMaxTemp] = pfx2500.GetCellMaxTempClone();
            Values[iTempEnable] = new DefaultValue(24005, "TempEnabled", true, 0);
            Values[iUnbEnable] = new DefaultValue(24006, "UnbEnabled", true, 0);
            Values[iUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();

            // Reads exactly seven children in slot order without checking their names, so the XML
            // must list them in the same order as the slots.
            for (Int32 i = 0; i < iMaxItemNum; i++)
            {
                ((IXmlSerializable)Values[i]).ReadXml(reader);
            }

            reader.ReadEndElement();

            SetCaption("OPCut" + key);
        }

        //  íPì∆ÉvÉçÉtÉ@ÉCÉãì«çûÇ›
        public OPCutoffChg(dao.Recordset dbRs, string key, enumProfileType ProfileType, Pfx2500 pfx2500)
            : this()
        {
            // Builds the same defaults as the keyed constructor, then overwrites them from the
            // recordset row.
            Values = new IKiValue[iMaxItemNum];

            Values[iEnable] = new DefaultValue(24001, "Enabled", true, 0);
            Values[iTerm] = new DefaultValue(24002, "Term", key, 20);
            Values[iMaxVolt] = pfx2500.GetCellMaxVoltClone();
            Values[iMaxTemp] = pfx2500.GetCellMaxTempClone();
            Values[iTempEnable] = new DefaultValue(24005, "TempEnabled", true, 0);
            Values[iUnbEnable] = new DefaultValue(24006, "UnbEnabled", true, 0);
            Values[iUnbalanceMargin] = pfx2500.GetUnbalanceMarginClone();

            // MaxVolt and MaxTemp go through their setters, so text the value rejects leaves the
            // default in place. bool.Parse below throws FormatException if a field's text is not
            // True or False.
            MaxVolt = dbRs.Fields["CellMaxVolt" + key].Value.ToString();
            MaxTemp = dbRs.Fields["CellMaxTemp" + key].Value.ToString();
            Enable = bool.Parse(dbRs.Fields["CellEnable" + key].Value.ToString());
            TempEnable = bool.Parse(dbRs.Fields["CellTempEnable" + key].Value.ToString());
            UnbEnable = bool.Parse(dbRs.Fields["CellUnbEnable" + key].Value.ToString());
            // This column name has no key suffix, so every key reads the same margin field.
            UnbMgn = dbRs.Fields["CellUnbMargin"].Value.ToString();
            SetCaption("OPCut" + key);
        }


        /// <summary>
        /// íPì∆ÉvÉçÉtÉ@ÉCÉãÇ…èëÇ´çûÇ›
        /// </summary>
        /// <param name="dbRs"></param>
        public void setRecord(dao.Recordset dbRs, string key, enumProfileType ProfileType)
        {
            // Writes the keyed volt, temp and three enable columns; the names must match those the
            // recordset constructor reads.
            dbRs.Fields["CellMaxVolt" + key].Value = MaxVolt;
            dbRs.Fields["CellMaxTemp" + key].Value = MaxTemp;

            dbRs.Fields["CellEnable" + key].Value = Enable;
            dbRs.Fields["CellTempEnable" + key].Value = TempEnable;
            dbRs.Fields["CellUnbEnable" + key].Value = UnbEnable;
        }


        /// <summary>
        /// DisplayName
        /// </summary>
        public bool Enable
        {
            get
            {
                return Values[iEnable].Enabled;
            }
            set
            {
                // Turning Enable off also disables the max-volt entry.
                Values[iEnable].Enabled = value;
                Values[iMaxVolt].Enabled = value;
            }
        }

        /// <summary>
        /// Term
        /// </summary>
        public string Term
        {
            get
            {
                // Underscores are returned as hyphens, e.g. stored "1_2" reads as "1-2".
                // GetParameter splits Term on '-', so either stored form parses.
                return Values[iTerm].Text.Replace('_','-');
            }
            set
            {
                Values[iTerm].Text = value;
            }
        }
        /// <summary>
        /// CellMaxVolt
        /// </summary>
        public string MaxVolt
        {
            get
            {
                return Values[iMaxVolt].Text;
            }
            set
            {
                // Keeps the old text. If the new text throws when assigned, the old text is put
                // back and the exception is swallowed, so invalid input is ignored without any
                // signal.
                string last = MaxVolt;
                try
                {
                    Values[iMaxVolt].Text = value;
                }
                catch
                {
                    Values[iMaxVolt].Text = last;
                }
            }
        }

        /// <summary>
        /// CellMaxTemp
        /// </summary>
        public string MaxTemp
        {
            get
            {
                return Values[iMaxTemp].Text;
            }
            set
            {
                string last = MaxTemp;
                try
                {
                    Values[iMaxTemp].Text = value;
                }
                catch
                {
                    Values[iMaxTemp].Text = last;
                }
            }
        }


        /// <summary>
        /// CellUnbEnable
        /// </summary>
        public bool UnbEnable
        {
            get
            {
                return Values[iUnbEnable].Enabled;
            }
            set
            {
                // The unbalance flag also switches the margin entry's Enabled state.
                Values[iUnbEnable].Enabled = value;
                Values[iUnbalanceMargin].Enabled = value;
            }
        }

        /// <summary>
        /// CellTempEnable
        /// </summary>
        public bool TempEnable
        {
            get
            {
                return Values[iTempEnable].Enabled;
            }
            set
            {
                // The temperature flag also switches the max-temp entry's Enabled state.
                Values[iTempEnable].Enabled = value;
                Values[iMaxTemp].Enabled = value;
            }
        }

        /// <summary>
        /// CellUnbMargin
        /// </summary>
        public string UnbMgn
        {
            get
            {
                return Values[iUnbalanceMargin].Text;
            }
            set
            {
                string last = UnbMgn;
                try
                {
                    Values[iUnbalanceMargin].Text = value;
                }
                catch
                {
                    Values[iUnbalanceMargin].Text = last;
                }
            }
        }


        /// <summary>
        /// xmlÉVÉäÉAÉâÉCÉYópñºëO
        /// </summary>
        public IKiValue KiEnable
        {
            // The Ki* properties expose the slot objects themselves, so changes made through them
            // change this instance.
            get
            {
                return Values[iEnable];
            }
        }

        /// <summary>
        /// xmlÉVÉäÉAÉâÉCÉYópñºëO
        /// </summary>
        public IKiValue KiTerm
        {
            get
            {
                return Values[iTerm];
            }
        }

        /// <summary>
        /// xmlÉVÉäÉAÉâÉCÉYópñºëO
        /// </summary>
        public IKiValue KiMaxVolt
        {
            get
            {
                return Values[iMaxVolt];
            }
        }

        /// <summary>
        /// xmlÉVÉäÉAÉâÉCÉYópñºëO
        /// </summary>
        public IKiValue KiMaxTemp
        {
            get
            {
                return Values[iMaxTemp];
            }
        }

        /// <summary>
        /// xmlÉVÉäÉAÉâÉCÉYópñºëO
        /// </summary>
        public IKiValue KiUnblanceMargin
        {
            get
            {
                return Values[iUnbalanceMargin];
            }
        }

        /// <summary>
        /// ÉNÉçÅ[Éì
        /// </summary>
        /// <returns></returns>
        public override IConditionModel Clone()
        {
            // Deep copy through the array constructor.
            OPCutoffChg cloned = new OPCutoffChg(Values);

            return cloned;
        }

        /// <summary>
        /// ÉåÉ|Å[Ég
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override IConditionModel GetChild(int id)
        {
            return null;
        }


        public override void ChkErrMsg()
        {
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        public override string Error
        {
            get
            {
                // Checks only while Enable is true: MaxVolt first, then MaxTemp. It returns the
                // first ArgumentException message, and MaxTemp is checked even when TempEnable is
                // false.
                if (Enable)
                {
                    // Enableéûëéã}ÇæÇ»Ç°ÅB
                    // ì‡ïîÇ»ÇÃÇ≈ÅAÇª [MaxVolt] [MaxTemp]  í∑Ç≥Ç™çÇÇ∑Ç¨ÇÈÇæÇÎÇÊÅB
                    try { Values[iMaxVolt].ChkErrMsg(); Values[iMaxTemp].ChkErrMsg(); }
                    catch (ArgumentException e) { return e.Message; }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        /// <param name="columnName">The name of the property whose error message to get.</param>
        public override string this[string columnName]
        {
            get
            {
                // Messages exist only for "MaxVolt" and "MaxTemp", and only while Enable is set;
                // every other case gives null.
                if (Enable)
                {
                    switch (columnName)
                    {
                        case "MaxVolt":
                            return Values[iMaxVolt].GetErrMsg();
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

        public override byte[] GetParameter(int cnt)
        {
            String[] strWk = new String[2];
            Int32 iSTup, iSTdown;
            Byte[] bRetVal = null;
            // Term must have the form "a-b" with both parts parseable as Byte, or Byte.Parse or
            // the index throws. Both parts are stored minus one, e.g. "1-1" gives 0 and 0.
            strWk = Term.Split('-');

            iSTup = Byte.Parse(strWk[0]) - 1;
            iSTdown = Byte.Parse(strWk[1]) - 1;

            //  åèîxÇ≠ÉVÅ[Ége0-0Ç…Ç»ÇÁÇ»Ç¢èÍçáÅAÉJÉEÉìÉgÇëùÇ‚ÇµÇƒåèíaçXêVÇ…âÒÇ∑
            if ((iSTup != 0) || (iSTdown != 0))
            {
                cnt++;
            }

            // Any count above one produces no frame.
            if (cnt > 1)
            {
                //  ÇªÇÒÇ»ã@ë\Ç»Çµ
                return null;
            }
            else if (cnt == 0)      //  Enableóp
            {
                // åèíaçXêVÇ…âÒÇ∑
                // pre/post=134(0x86) ShortData=88 Dummy=255, Dummy=255,Dummy=255,Dummy=255 Data1=0,Data2=1
                bRetVal = new byte[8];
                // Every byte of this frame is constant; no instance value goes into it.
                bRetVal[0] = 0x86;
                bRetVal[1] = 0x58;
                bRetVal[2] = 0xff;
                bRetVal[3] = 0xff;
                bRetVal[4] = 0xff;
                bRetVal[5] = 0xff;
                bRetVal[6] = 0x0;
                bRetVal[7] = 0x1;
            }
            else
            {
                // 156(0x9c) Short(77) iAC_Ripple(4bit)+iDC_Ripple(4bit), , iSTdown, iSTup, BalanceãZílÇ»ÇÁ1e-6Ç≥ÇÍÇÈÇÃÇÕå»éñÇ»ÇÃÇ≈ÇªÇÃê›íË, Ç±Ç±Ç©ÇÁÉIÅ[Ég
                // MaxVoltage, MinVoltage, MaxTemperature, MinTemperature, ÇªÇÃëº, 127(0x7f), Dummy,Dummy,Dummy
                bRetVal = new byte[30];
                // Bytes 0 and 1 are a fixed header and bytes 2 to 4 are zero. Byte 5 starts at
                // zero in the new array and collects flag bits: Enable 0x01, TempEnable 0x04,
                // UnbEnable 0x08, so all three set gives 0x0D.
                bRetVal[0] = (Byte)0x9c; bRetVal[1] = 0x4d;
                bRetVal[2] = bRetVal[3] = bRetVal[4] = 0x00;
                if (Enable)
                {
                    bRetVal[5] |= (Byte)0x01;
                }
                if (TempEnable)
                {
                    bRetVal[5] |= (Byte)0x04;
                }
                if (UnbEnable)
                {
                    bRetVal[5] |= (Byte)0x08;
                }
                bRetVal[6] = (Byte)0x00;
                // The zero-based up and down counts go in bytes 7 and 9, each after a zero byte. A
                // count above 255 cannot occur, since Byte.Parse caps each part.
                bRetVal[7] = (Byte)iSTup;
                bRetVal[8] = (Byte)0x00;
                bRetVal[9] = (Byte)iSTdown;

                // SetSerializeCounter sets the offset that BinarySerialize writes at: MaxVolt
                // starts at 10, then bytes 14 to 17 get fixed values.
                Values[iMaxVolt].SetSerializeCounter(10);
                Values[iMaxVolt].BinarySerialize(bRetVal);


                bRetVal[14] = (Byte)0x80;
                bRetVal[15] = (Byte)0x00;
                bRetVal[16] = (Byte)0x00;
                bRetVal[17] = (Byte)0x00;
                // MaxTemp is written from offset 20 and the unbalance margin from offset 22.
                Values[iMaxTemp].SetSerializeCounter(20);
                Values[iMaxTemp].BinarySerialize(bRetVal);


                Values[iUnbalanceMargin].SetSerializeCounter(22);
                Values[iUnbalanceMargin].BinarySerialize(bRetVal);


                // Fixed trailer: 0x7F, then three 0xFF bytes fill the frame to 30.
                bRetVal[26] = (Byte)0x7F;
                bRetVal[27] = bRetVal[28] = bRetVal[29] = (Byte)0xff;
            }

            return bRetVal;
        }

        public override void OnDeserialized()
        {
            return;
        }

        public override void SetParameter(byte[] param)
        {
            throw new NotImplementedException();
        }

    }
}
