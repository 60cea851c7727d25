/*
 * Holds the header settings of one charge/discharge profile (name, type, memo, dates,
 * data-recording intervals, high-speed sampling and SOC limits) as a fixed array of 25 IKiValue
 * slots that the properties read and write by index. A constructor fills the slots from the
 * pfx2500 getters, from an XML stream, from a DAO recordset row, or from another slot array.
 * SetRecord writes the slots back to a row, GetParameter packs a subset into a 40-byte block, and
 * SetParameter reads part of such a block back. Display rows come from GetProfileNameList, and
 * validation messages come from Error and the indexer, each by asking individual slots. The slot
 * numbers are the contract shared by all of these paths, so changing one index means changing it
 * everywhere.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

using MelmeVo;

namespace ConditionModel
{
    /// <summary>
    /// Apart from the slot array, separate fields hold the enum type, the record ID, the thumbnail
    /// text and MaxChgTime. Clone carries only the slots, plus a type recomputed from slot 0.
    /// </summary>
    [Serializable()]
    public class ProfileName : AbstractProfile , ICloneable, ISerializable , IComparable<ProfileName>
    {
        /// <summary>
        /// Enum form of the type, taken from slot 0's text by String2Type or from the numeric code
        /// in a record. Setting the Type text later does not update it, and setting enumType does
        /// not update the text.
        /// </summary>
        private enumProfileType _iType;

        /// <summary>
        /// Record key with no setter; only the XML constructor (from slot 22) and the recordset
        /// constructor assign it.
        /// </summary>
        private string sProfileName_ID;
        /// <summary>
        /// Free text held outside the slots; Clone and SetRecord do not carry it.
        /// </summary>
        private string sSumnail;

        /// <summary>
        /// Slot map used throughout: 0 type text, 1 name, 2 memo, 3 operator, 4/5 issue and edit
        /// dates, 6 recording-mode choice, 7 fixed time, 8 data count, 9–11 voltage, current and
        /// temperature deltas, 12/13 categories, 14 trigger voltage, 15 delay, 16 sampling-time
        /// choice, 17 fast sampling, 18/19 SOC start and end, 20 model ID, 21 SOC base flag, 22
        /// master ID, 23 measure time, 24 trigger edge.
        /// </summary>
        protected IKiValue[] _PNValues;

        private OPCutoffPattern _opcopy;
        /// <summary>
        /// Kept outside the slots, so SetRecord does not save it and Clone does not carry it.
        /// GetParameter divides it by the data count in fixed-interval mode, so it must be set
        /// before that call.
        /// </summary>
        private IKiValue _MaxChgTime;

        /// <summary>
        /// Running byte offset for the private BinarySerialize and BinaryDeSerialize helpers. Each
        /// call stores the offset the slot returns, so the next slot continues from there.
        /// </summary>
        private int _SerializeCounter;

        /// <summary>
        /// Fills every slot from 0 to 24 from the matching pfx2500 getter. It uses whatever pfx2500
        /// holds at call time, which is why the constructors that take a Pfx2500 assign it first.
        /// Each statement writes a distinct index, so their order does not matter.
        /// </summary>
        private void SetValuesProfileName()
        {
            _PNValues[0] = pfx2500.GetTypeClone();
            _PNValues[1] = pfx2500.GetProfileNameClone();
            _PNValues[2] = pfx2500.GetMemoClone();
            _PNValues[3] = pfx2500.GetOperatorClone();
            _PNValues[4] = pfx2500.GetDateIssueClone();
            _PNValues[5] = pfx2500.GetDateEditClone();
            _PNValues[6] = pfx2500.GetDeltaTimeSelectClone();
            _PNValues[7] = pfx2500.GetDeltaFixedTimeClone();
            _PNValues[8] = pfx2500.GetDeltaMaxDataNumClone();
            _PNValues[9] = pfx2500.GetDeltaVoltageClone();
            _PNValues[10] = pfx2500.GetDeltaCurrClone();
            _PNValues[11] = pfx2500.GetDeltaTempClone();
            _PNValues[12] = pfx2500.GetCategory1Clone();
            _PNValues[13] = pfx2500.GetCategory2Clone();
            _PNValues[17] = pfx2500.GetHsFastSamplingClone();
            _PNValues[14] = pfx2500.GetHsTrigVoltClone();
            _PNValues[24] = pfx2500.GetHsTrigerEdgeClone();
            _PNValues[15] = pfx2500.GetHsDelayTimeClone();
            _PNValues[16] = pfx2500.GetHsSamplingTimeClone();
            _PNValues[23] = pfx2500.GetHsMeasureTimeClone();
            _PNValues[18] = pfx2500.GetSocStartClone();
            _PNValues[19] = pfx2500.GetSocEndClone();
            _PNValues[21] = pfx2500.GetSocBaseEnableClone();
            _PNValues[20] = pfx2500.GetModelIdClone();
            _PNValues[22] = pfx2500.GetProfileMasterIDClone();
        }

        private bool _EnableDeltaFixed = true;

#region  public Methods

        /// <summary>
        /// Allocates and fills the 25 slots from the current pfx2500. _iType keeps its default
        /// value, and slot 0 keeps the getter's text.
        /// </summary>
        public ProfileName()
        {
            _PNValues = new IKiValue[25];
            SetValuesProfileName();
        }

        /// <summary>
        /// Builds a blank profile of the given type text. Text that String2Type does not know stays
        /// in slot 0, but the enum becomes PROFILE_PATTERN.
        /// </summary>
        public ProfileName( string type, Pfx2500 pfx)
        {
            pfx2500 = pfx;
            _PNValues = new IKiValue[25];
            SetValuesProfileName();
            _PNValues[0].Text = type ;
            // Only the Pattern type sets slot 15's (delay time) minimum to -1; other types, such
            // as "CC Charge", keep the getter's minimum.
            if (type.Equals("Pattern")) { _PNValues[15].dMin = - 1; }
            _iType = String2Type(_PNValues[0].Text);
        }

        /// <summary>
        /// Slot 0 comes from the type argument, and slots 1 to 24 are read one after another in
        /// index order. The XML must therefore hold those values in exactly that order.
        /// </summary>
        public ProfileName(XmlReader reader, string type, Pfx2500 pfx)
        {
            pfx2500 = pfx;

            _PNValues = new IKiValue[25];
            SetValuesProfileName();

            try
            {
                _PNValues[0].Text = type;
                ((IXmlSerializable)_PNValues[1]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[2]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[3]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[4]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[5]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[6]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[7]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[8]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[9]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[10]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[11]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[12]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[13]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[14]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[15]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[16]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[17]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[18]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[19]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[20]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[21]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[22]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[23]).ReadXml(reader);
                ((IXmlSerializable)_PNValues[24]).ReadXml(reader);
                // The enum type and the record ID are derived only after all 24 reads have
                // succeeded.
                _iType = String2Type(_PNValues[0].Text);
                sProfileName_ID = _PNValues[22].Text;
            }
            catch (Exception )
            {
                // On any read failure the constructor returns with the slots read so far, the
                // remaining slots at their getter values, _iType at its default and no record ID.
                return ; 
            } 
        }
        /// <summary>
        /// Used by Clone. value must have at least 25 entries, and each entry's Clone() result is
        /// stored. pfx2500 is not assigned here, nor are the record ID, the thumbnail or
        /// MaxChgTime.
        /// </summary>
        public ProfileName(IKiValue[] value)
        {
            _PNValues = new IKiValue[25];
            for (int i = 0; i < _PNValues.Length; i++)
            {
                _PNValues[i] = value[i].Clone();
            }
            // The enum is recomputed from slot 0's text, so a type set only through enumType is
            // not carried over.
            _iType = String2Type(_PNValues[0].Text);
            // Same Pattern rule for slot 15's minimum as in the type constructor.
            if (_PNValues[0].Text.Equals("Pattern")) { _PNValues[15].dMin = - 1; }
        }

        /// <summary>
        /// Recordsetのカレント行からオブジェクトを作成し、セットする
        /// recordsetは別メソッドで用意する
        /// </summary>
        /// <param name="dbRs"></param>
        public ProfileName(dao.Recordset dbRs, Pfx2500 pfx)
        {
            // Stays empty when the numeric type code read below is outside 0–8.
            String sType = "";

            pfx2500 = pfx;
            _PNValues = new IKiValue[25];
            SetValuesProfileName();
            try
            {
                // The record ID and enable-flag columns use name parts from the base class; every
                // other column is named by its slot's Caption.
                sProfileName_ID = ((dao.Field)dbRs.Fields[sProfileID]).Value.ToString();  // プロファイル 名称ID

                _PNValues[1].Text = ((dao.Field)dbRs.Fields[_PNValues[1].Caption]).Value.ToString();   // 表示名称

                Type = ((dao.Field)dbRs.Fields[_PNValues[0].Caption]).Value.ToString(); // Pattern Type

                _PNValues[2].Text = ((dao.Field)dbRs.Fields[_PNValues[2].Caption]).Value.ToString(); // Memo

                _PNValues[3].Text = ((dao.Field)dbRs.Fields[_PNValues[3].Caption]).Value.ToString(); // Operator

                _PNValues[4].Text = ((dao.Field)dbRs.Fields[_PNValues[4].Caption]).Value.ToString(); // 登録日	

                _PNValues[5].Text = ((dao.Field)dbRs.Fields[_PNValues[5].Caption]).Value.ToString(); // 最終更新日

                _PNValues[12].Text = ((dao.Field)dbRs.Fields[_PNValues[12].Caption]).Value.ToString(); // Category1

                _PNValues[13].Text = ((dao.Field)dbRs.Fields[_PNValues[13].Caption]).Value.ToString(); // Category2

                // Code mapping: 0 Pattern, 1 CC Charge, 2 CC-CV Charge, 3 CC Discharge, 4 CP
                // Discharge, 5 Pause, 6 CV Characteristic, 7 CC-CV Discharge, 8 CP-CV Discharge. A
                // non-numeric code throws, ends loading here and leaves the later slots at their
                // getter values.
                switch (int.Parse(Type))
                {
                    case 0: sType = "Pattern"; _iType = enumProfileType.PROFILE_PATTERN; break;
                    case 1: sType = "CC Charge"; _iType = enumProfileType.PROFILE_CHG_CC; break;
                    case 2: sType = "CC-CV Charge"; _iType = enumProfileType.PROFILE_CHG_CC_CV; break;
                    case 3: sType = "CC Discharge"; _iType = enumProfileType.PROFILE_DIS_CC; break;
                    case 4: _iType = enumProfileType.PROFILE_DIS_CP; sType = "CP Discharge"; break;
                    case 5: _iType = enumProfileType.PROFILE_PAUSE; sType = "Pause"; break;
                    case 6: _iType = enumProfileType.PROFILE_CV_CHARACT; sType = "CV Characteristic"; break;
                    case 7: sType = "CC-CV Discharge"; _iType = enumProfileType.PROFILE_DIS_CC_CV; break;
                    case 8: sType = "CP-CV Discharge"; _iType = enumProfileType.PROFILE_DIS_CP_CV; break;
                    default:
                        break;
                }

                // For an unknown code this sets slot 0 to an empty string while _iType keeps its
                // previous value.
                _PNValues[0].Text = sType;
                _PNValues[6].Text = ((dao.Field)dbRs.Fields[_PNValues[6].Caption]).Value.ToString(); // DataSelect

                _PNValues[7].Text = ((dao.Field)dbRs.Fields[_PNValues[7].Caption]).Value.ToString();  // DataFixedTime

                _PNValues[8].Text = ((dao.Field)dbRs.Fields[_PNValues[8].Caption]).Value.ToString(); // DataNumber

                _PNValues[9].Text = ((dao.Field)dbRs.Fields[_PNValues[9].Caption]).Value.ToString(); // DataVoltage

                _PNValues[10].Text = ((dao.Field)dbRs.Fields[_PNValues[10].Caption]).Value.ToString(); // DataCurr

                _PNValues[11].Text = ((dao.Field)dbRs.Fields[_PNValues[11].Caption]).Value.ToString(); // DataTemp

                // Enable flags come from a second column named Caption plus sTableEnable. That
                // column's text must parse as a Boolean, such as "True" or "False".
                _PNValues[9].Enabled = Boolean.Parse(((dao.Field)dbRs.Fields[_PNValues[9].Caption + sTableEnable]).Value.ToString());

                _PNValues[10].Enabled = Boolean.Parse(((dao.Field)dbRs.Fields[_PNValues[10].Caption + sTableEnable]).Value.ToString());

                _PNValues[11].Enabled = Boolean.Parse(((dao.Field)dbRs.Fields[_PNValues[11].Caption + sTableEnable]).Value.ToString());

                _PNValues[14].Text = ((dao.Field)dbRs.Fields[_PNValues[14].Caption]).Value.ToString(); // HsTrigVoltage

                _PNValues[14].Enabled = Boolean.Parse(((dao.Field)dbRs.Fields[_PNValues[14].Caption + sTableEnable]).Value.ToString());

                _PNValues[15].Text = ((dao.Field)dbRs.Fields[_PNValues[15].Caption]).Value.ToString();

                _PNValues[16].Text = ((dao.Field)dbRs.Fields[_PNValues[16].Caption]).Value.ToString(); // DataSamplingType

                // These columns are cast straight to Boolean, so the stored value must already be
                // a boolean. Any other value throws, and the rest of the row is skipped.
                _PNValues[17].Enabled = (Boolean)((dao.Field)dbRs.Fields[_PNValues[17].Caption]).Value; // HsDataSamplingType

                _PNValues[18].Enabled = (Boolean)((dao.Field)dbRs.Fields[_PNValues[18].Caption + sTableEnable]).Value; // CondtionSocStart

                _PNValues[18].Text = ((dao.Field)dbRs.Fields[_PNValues[18].Caption]).Value.ToString(); // CondtionSocStart

                _PNValues[19].Enabled = (Boolean)((dao.Field)dbRs.Fields[_PNValues[19].Caption + sTableEnable]).Value; // ConditionSocEnd

                _PNValues[19].Text = ((dao.Field)dbRs.Fields[_PNValues[19].Caption]).Value.ToString(); // ConditionSocEnd

                _PNValues[21].Enabled = (Boolean)((dao.Field)dbRs.Fields[_PNValues[21].Caption]).Value; // ConditionSocBaseEnable

                _PNValues[22].Text = ((dao.Field)dbRs.Fields[_PNValues[22].Caption]).Value.ToString();

                _PNValues[23].Text = ((dao.Field)dbRs.Fields[_PNValues[23].Caption]).Value.ToString(); // MeasureTime

                _PNValues[24].Text = ((dao.Field)dbRs.Fields[_PNValues[24].Caption]).Value.ToString(); // HsTrigEdge
            }
            catch (Exception )
            {

            }

        }

        /// <summary>
        /// Writes into the current row using the same column names as the recordset constructor.
        /// The type column receives _iType, not the display text held in slot 0.
        /// </summary>
        override public void SetRecord(dao.Recordset dbRs)
        {
            // If a column write throws, the columns after it are left unwritten and the exception
            // is not passed on.
            try
            {
                ((dao.Field)dbRs.Fields[_PNValues[1].Caption]).Value = sProfileName;  // Name
                ((dao.Field)dbRs.Fields[_PNValues[0].Caption]).Value = _iType; // Type
                ((dao.Field)dbRs.Fields[_PNValues[2].Caption]).Value = Memo;  // Memo
                ((dao.Field)dbRs.Fields[_PNValues[3].Caption]).Value = Operator;  // Operator
                ((dao.Field)dbRs.Fields[_PNValues[4].Caption]).Value = DateIssue;  // DateIssue
                // The edit date is restamped with the current local time on every save, and the
                // object keeps that new value as well.
                DateEdit = DateTime.Now.ToString();
                ((dao.Field)dbRs.Fields[_PNValues[5].Caption]).Value = DateEdit;  // DateEdit
                ((dao.Field)dbRs.Fields[_PNValues[6].Caption]).Value = _PNValues[6].Text;

                ((dao.Field)dbRs.Fields[_PNValues[12].Caption]).Value = Category1;
                ((dao.Field)dbRs.Fields[_PNValues[13].Caption]).Value = Category2;

                ((dao.Field)dbRs.Fields[_PNValues[7].Caption]).Value = DeltaFixedTIme; // Fixed Time    
                ((dao.Field)dbRs.Fields[_PNValues[8].Caption]).Value = DeltaMaxDataNum; // Data Number	 
                ((dao.Field)dbRs.Fields[_PNValues[9].Caption]).Value = DeltaVolt;  // DataVoltage
                ((dao.Field)dbRs.Fields[_PNValues[10].Caption]).Value = DeltaCurr;   // DataCurr
                ((dao.Field)dbRs.Fields[_PNValues[11].Caption]).Value = DeltaTemp;    // DataTemp
                ((dao.Field)dbRs.Fields[_PNValues[14].Caption]).Value = TrigVolt;    // HsTrigVoltage
                ((dao.Field)dbRs.Fields[_PNValues[15].Caption]).Value = DelayTime;
                ((dao.Field)dbRs.Fields[_PNValues[9].Caption + sTableEnable]).Value = EnableDeltaVolt;
                ((dao.Field)dbRs.Fields[_PNValues[10].Caption + sTableEnable]).Value = EnableDeltaCurr;
                ((dao.Field)dbRs.Fields[_PNValues[11].Caption + sTableEnable]).Value = EnableDeltaTemp;
                ((dao.Field)dbRs.Fields[_PNValues[14].Caption + sTableEnable]).Value = TrigVoltEnable;
                ((dao.Field)dbRs.Fields[_PNValues[16].Caption]).Value = _PNValues[16].Text; // DataSamplingType
                ((dao.Field)dbRs.Fields[_PNValues[17].Caption]).Value = _PNValues[17].Enabled;  // HsDataSamplingType
                ((dao.Field)dbRs.Fields[_PNValues[18].Caption + sTableEnable]).Value = _PNValues[18].Enabled;  // CondtionSocStart
                ((dao.Field)dbRs.Fields[_PNValues[19].Caption + sTableEnable]).Value = _PNValues[19].Enabled;  // ConditionSocEnd
                ((dao.Field)dbRs.Fields[_PNValues[18].Caption]).Value = _PNValues[18].Text;  // CondtionSocStart
                ((dao.Field)dbRs.Fields[_PNValues[19].Caption]).Value = _PNValues[19].Text;  // ConditionSocEnd
                ((dao.Field)dbRs.Fields[_PNValues[21].Caption]).Value = _PNValues[21].Enabled;  // ConditionSocBaseEnable
                ((dao.Field)dbRs.Fields[_PNValues[23].Caption]).Value = MeasureTime;
                ((dao.Field)dbRs.Fields[_PNValues[24].Caption]).Value = _PNValues[24].Text;
            }
            catch
            {
            }
        }


        /// <summary>
        /// Maps exact, case-sensitive type text to the enum. Any other text, including an empty
        /// string, gives PROFILE_PATTERN. Example: "CC Charge" gives PROFILE_CHG_CC, while "cc
        /// charge" gives PROFILE_PATTERN.
        /// </summary>
        public enumProfileType String2Type(String sType)
        {
            enumProfileType ipType = enumProfileType.PROFILE_PATTERN;
            switch(sType) 
            {                
                case "Pattern"         : ipType = enumProfileType.PROFILE_PATTERN; break;
                case "CC Charge"       : ipType = enumProfileType.PROFILE_CHG_CC; break;
                case "CC-CV Charge"    : ipType = enumProfileType.PROFILE_CHG_CC_CV; break;
                case "CC Discharge"    : ipType = enumProfileType.PROFILE_DIS_CC; break;
                case "CP Discharge"    : ipType = enumProfileType.PROFILE_DIS_CP; break;
                case "Pause"           : ipType = enumProfileType.PROFILE_PAUSE; break;
                case "CV Characteristic": ipType = enumProfileType.PROFILE_CV_CHARACT;  break;
                case "CC-CV Discharge": ipType = enumProfileType.PROFILE_DIS_CC_CV;  break;
                case "CP-CV Discharge": ipType = enumProfileType.PROFILE_DIS_CP_CV; break;
            }
            return ipType;
        }

        /// <summary>
        /// データサンプリング時間にMainEditで任意のRadioを追加する
        /// </summary>
        /// <param name="cap"></param>
        /// <param name="rb"></param>
        public void AddSamplingTimeRadioButton(string cap, bool rb)
        {
            // The cast throws if slot 16 is not a DefaultEnum. The SampTime flags read that
            // object's options 0 to 2.
            DefaultEnum de = (DefaultEnum)_PNValues[16];
            de.Add(cap, rb);
        }

        /// <summary>
        /// 表示用に選択されている設定値を取得する
        /// </summary>
        /// <returns></returns>
        public List<IKiValue> GetProfileNameList()
        {
            // Builds the summary rows in a fixed order: recording header, interval, voltage,
            // current, high-speed header, delay, trigger, sampling/measure, SOC header, SOC start
            // and SOC end. That is always 11 rows, because both branches of each choice add the
            // same number of rows. Header rows carry an empty value, and computed rows join
            // several slot messages into one text.
            List<IKiValue> mylist = new List<IKiValue>();
            mylist.Add(new DefaultValue(0, "DATA_RECORD_METHOD", "", 20));

            // 条件
            if (EnableSelectDeltaFixedTime)
            {
                // When option 0 of slot 6 is chosen, the interval row shows "<mode> : <fixed
                // time><suffix>"; otherwise it shows the data count followed by the point text.
                mylist.Add(new DefaultValue(0, "DeltaTime",
                     _PNValues[6].GetStrMessage() + " : "
                     + _PNValues[7].GetStrMessage() + _PNValues[23].Suffix, 30));
            }
            else
            {
                mylist.Add(new DefaultValue(0, "DeltaTime",
                     _PNValues[6].GetStrMessage() + " : "
                     + _PNValues[8].GetStrMessage() + msgtxt.Point, 30));
            }

            mylist.Add(_PNValues[9]); //DeltaVolt
            mylist.Add(_PNValues[10]); //DeltaCurr

            mylist.Add(new DefaultValue(0, "HI_SPEED_SAMPL", "", 20));

            // The high-speed rows depend on slot 17's Checked state. When it is off, rows holding
            // the None text keep the list at the same length and positions.
            if (_PNValues[17].Checked)
            {
                mylist.Add(_PNValues[15]); //DelayTime

                // The trigger row shows the voltage with its suffix and the edge only when the
                // trigger voltage is enabled; otherwise the edge part reads None.
                if (TrigVoltEnable)
                {
                    mylist.Add(new DefaultValue(0, "TRIGVOLT_EDGE", 
                        _PNValues[14].GetStrMessage() + _PNValues[14].Suffix + " / " + _PNValues[24].GetStrMessage(), 30));
                }
                else
                {
                    mylist.Add(new DefaultValue(0, "TRIGVOLT_EDGE", _PNValues[14].GetStrMessage() + " / " + msgtxt.None, 30));
                }

                mylist.Add(new DefaultValue(0, "SAMPLING_MEASURETIME",
                        _PNValues[16].GetStrMessage() + " / " + _PNValues[23].GetStrMessage() + _PNValues[23].Suffix, 30));
            
            }
            else
            {
                mylist.Add(new DefaultValue(0, "DelayTime", msgtxt.None, 30));
                mylist.Add(new DefaultValue(0, "TRIGVOLT_EDGE", msgtxt.None + " / " + msgtxt.None, 30));
                mylist.Add(new DefaultValue(0, "SAMPLING_MEASURETIME", msgtxt.None + " / " + msgtxt.None, 30));       
            }

            mylist.Add(new DefaultValue(0, "SOC_DOD", "", 20));
            mylist.Add(_PNValues[18]);  // CondtionSocStart

            // With the SOC base flag on, the end row becomes a text row that appends the
            // base-enable label; otherwise slot 19 itself is listed.
            if (SocBaseEnable)
            {
                mylist.Add(new DefaultValue(0, "SOCEnd",
                    _PNValues[19].GetStrMessage() + _PNValues[19].Suffix + " / " + msgtxt.SocBaseEnable, 30));  // ConditionSocEnd
            }
            else
            {
                mylist.Add(_PNValues[19]);  // ConditionSocEnd
            }

            return mylist;
        }
        #endregion

        #region IClone メンバ

        /// <summary>
        /// Goes through the array constructor, so only the 25 slots and a type recomputed from slot
        /// 0 reach the new object.
        /// </summary>
        public override IConditionModel Clone()
        {
            ProfileName pfx = new ProfileName(this._PNValues);
            return pfx;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Localized label looked up by message key; null when _iType is not one of the nine
        /// handled values.
        /// </summary>
        public String LocalTypeName
        {
            get {
                switch (_iType)
                {
                    case enumProfileType.PROFILE_PATTERN: return MsgText.GetString("typePattern");
                    case enumProfileType.PROFILE_CHG_CC: return MsgText.GetString("typeCcChg");
                    case enumProfileType.PROFILE_CHG_CC_CV: return MsgText.GetString("typeCccvChg");
                    case enumProfileType.PROFILE_DIS_CC: return MsgText.GetString("typeCcDis");
                    case enumProfileType.PROFILE_DIS_CP: return MsgText.GetString("typeCpDis");
                    case enumProfileType.PROFILE_CV_CHARACT: return MsgText.GetString("typeCvChar");
                    case enumProfileType.PROFILE_PAUSE: return MsgText.GetString("typePause");
                    case enumProfileType.PROFILE_DIS_CC_CV: return MsgText.GetString("typeCccvDis");
                    case enumProfileType.PROFILE_DIS_CP_CV: return MsgText.GetString("typeCpcvDis");
                    default: return null;
                }
            }
        }
        /// <summary>
        /// Three-letter code grouped by direction: both charge types give CHG and all four
        /// discharge types give DIS. Example: PROFILE_DIS_CP_CV gives "DIS", and PROFILE_CV_CHARACT
        /// gives "I_V".
        /// </summary>
        public String LocalTypeName2
        {
            get
            {
                switch (_iType)
                {
                    case enumProfileType.PROFILE_PATTERN: return "PAT";
                    case enumProfileType.PROFILE_CHG_CC: return "CHG";
                    case enumProfileType.PROFILE_CHG_CC_CV: return "CHG";
                    case enumProfileType.PROFILE_DIS_CC: return "DIS";
                    case enumProfileType.PROFILE_DIS_CP: return "DIS";
                    case enumProfileType.PROFILE_CV_CHARACT: return "I_V";
                    case enumProfileType.PROFILE_PAUSE: return "PAU";
                    case enumProfileType.PROFILE_DIS_CC_CV: return "DIS";
                    case enumProfileType.PROFILE_DIS_CP_CV: return "DIS";
                    default: return null;
                }
            }
        }
        /// <summary>
        /// The setter replaces the whole array. Every property indexes it directly, so a
        /// replacement needs at least 25 entries in the same slot order.
        /// </summary>
        public IKiValue[] kiPNValues
        {
            get { return _PNValues; }
            set { _PNValues = value; }
        }
        public String sProfileName
        {
            get { return _PNValues[1].Text; }
            set { _PNValues[1].Text = value; }
        }
        /// <summary>
        /// Text form of the type; setting it does not change enumType.
        /// </summary>
        public String Type // Pattern Type
        {
            get { return _PNValues[0].Text; }
            set { _PNValues[0].Text = value; }
        }

        public String Memo // Memo
        {
            get { return _PNValues[2].Text; }
            set { _PNValues[2].Text = value; }
        }
        public String Operator // Operator
        {
            get { return _PNValues[3].Text; }
            set { _PNValues[3].Text = value; }
        }
        public String DateIssue // issue date
        {
            get { return _PNValues[4].Text; }
            set { _PNValues[4].Text = value; }
        }

        public String DateEdit // edit date
        {
            get { return _PNValues[5].Text; }
            set { _PNValues[5].Text = value; }
        }

        /// <summary>
        /// Read-only; filled only by the XML and recordset constructors.
        /// </summary>
        public String ProfileName_ID // Profile の 名称ID
        {
            get { return sProfileName_ID; }
        }

        public String Sumnail // サムネイル
        {
            get { return sSumnail; }
            set { sSumnail = value; }
        }

        public String Category1
        {
            get { return _PNValues[12].Text; }
            set { _PNValues[12].Text = value; }
        }

        public String Category2
        {
            get { return _PNValues[13].Text; }
            set { _PNValues[13].Text = value; }
        }

        public IKiValue kiProfileName
        {
            get { return _PNValues[1]; }
            set { _PNValues[1] = value; }
        }
        public IKiValue kiType // Pattern Type
        {
            get { return _PNValues[0]; }
            set { _PNValues[0] = value; }
        }
        public IKiValue kiMemo // Memo
        {
            get { return _PNValues[2]; }
            set { _PNValues[2] = value; }
        }
        public IKiValue kiOperator // Operator
        {
            get { return _PNValues[3]; }
            set { _PNValues[3] = value; }
        }
        public IKiValue kiDateIssue // issue date
        {
            get { return _PNValues[4]; }
            set { _PNValues[4] = value; }
        }

        public IKiValue kiDateEdit // edit date
        {
            get { return _PNValues[5]; }
            set { _PNValues[5] = value; }
        }

        public IKiValue kiCategory1
        {
            get { return _PNValues[12]; }
            set { _PNValues[12] = value; }
        }

        public IKiValue kiCategory2
        {
            get { return _PNValues[13]; }
            set { _PNValues[13] = value; }
        }

        public IKiValue kiModelID
        {
            get { return _PNValues[20]; }
            set { _PNValues[20] = value; }
        }

        /// <summary>
        /// Option 0 of slot 6's choice. GetProfileNameList uses it to decide between the fixed-time
        /// and the data-count display. The cast throws if slot 6 is not a DefaultEnum.
        /// </summary>
        public bool EnableSelectDeltaFixedTime
        {
            get { DefaultEnum de = (DefaultEnum)_PNValues[6]; return de[0]; }
            set { DefaultEnum de = (DefaultEnum)_PNValues[6]; de[0] = value; }
        }
        /// <summary>
        /// Option 1 of the same slot 6 choice.
        /// </summary>
        public bool EnableDeltaTimeSelect
        {
            get { DefaultEnum de = (DefaultEnum)_PNValues[6]; return de[1]; }
            set { DefaultEnum de = (DefaultEnum)_PNValues[6]; de[1] = value; }
        }

        public IKiValue kiDeltaTimeSelect
        {
            get { return _PNValues[6]; }
            set { _PNValues[6] = value; }
        }

        /// <summary>
        /// GetParameter overwrites this slot when slot 6's text is "1", so building parameters can
        /// change the stored value.
        /// </summary>
        public String DeltaFixedTIme // 一定時間データを記録
        {
            get { return _PNValues[7].Text; }
            set { _PNValues[7].Text = value; }
        }

        public IKiValue kiDeltaFixedTIme // 一定時間データを
        {
            get { return _PNValues[7]; }
            set { _PNValues[7] = value; }
        }
        public IKiValue kiDeltaMaxDataNum 
        {
            get { return _PNValues[8]; }
            set { _PNValues[8] = value; }
        }

        public String DeltaMaxDataNum // デルタデータ数
        {
            get { return _PNValues[8].Text; }
            set { _PNValues[8].Text = value; }
        }
        public IKiValue kiDeltaVolt // Voltage
        {
            get { return _PNValues[9]; }
            set { _PNValues[9] = value; }
        }

        public String DeltaVolt // Voltage
        {
            get { return _PNValues[9].Text; }
            set { _PNValues[9].Text = value; }
        }

        /// <summary>
        /// This flag also sets bit 0x02 of header byte 2 in GetParameter.
        /// </summary>
        public bool EnableDeltaVolt // Voltage
        {
            get { return _PNValues[9].Enabled; }
            set { _PNValues[9].Enabled = value; }
        }

        public IKiValue kiDeltaCurr // Current
        {
            get { return _PNValues[10]; }
            set { _PNValues[10] = value; }
        }
        public String DeltaCurr // Current
        {
            get { return _PNValues[10].Text; }
            set { _PNValues[10].Text = value; }
        }
        /// <summary>
        /// This flag also sets bit 0x01 of header byte 2 in GetParameter.
        /// </summary>
        public bool EnableDeltaCurr // Current
        {
            get { return _PNValues[10].Enabled; }
            set { _PNValues[10].Enabled = value; }
        }
        public IKiValue kiDeltaTemp // Temp
        {
            get { return _PNValues[11]; }
            set { _PNValues[11] = value; }
        }

        public String DeltaTemp // Temp
        {
            get { return _PNValues[11].Text; }
            set { _PNValues[11].Text = value; }
        }
        public bool EnableDeltaTemp // Temp
        {
            get { return _PNValues[11].Enabled; }
            set { _PNValues[11].Enabled = value; }
        }

        /// <summary>
        /// Setting this does not change slot 0's text, and Clone recomputes the enum from that
        /// text.
        /// </summary>
        public enumProfileType enumType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        public IKiValue kiTrigVolt // HsTrigVoltage
        {
            get { return _PNValues[14]; }
            set { _PNValues[14] = value; }
        }

        public String TrigVolt // HsTrigVoltage
        {
            get { return _PNValues[14].Text; }
            set { _PNValues[14].Text = value; }
        }

        public bool TrigVoltEnable
        {
            get { return _PNValues[14].Enabled; }
            set { _PNValues[14].Enabled = value; }
        }

        public IKiValue kiDelayTime
        {
            get { return _PNValues[15]; }
            set { _PNValues[15] = value; }
        }

        public String DelayTime
        {
            get { return _PNValues[15].Text; }
            set { _PNValues[15].Text = value; }
        }

        public String MeasureTime
        {
            get { return _PNValues[23].Text; }
            set { _PNValues[23].Text = value; }
        }

        public IKiValue KiMeasureTime
        {
            get { return _PNValues[23]; }
        }

        public IKiValue kiSamplingTime // Freerun Sampling Rate
        {
            get { return _PNValues[16]; }
            set { _PNValues[16] = value; }
        }

        /// <summary>
        /// Positions 0 to 2 of slot 16's options. GetParameter checks them in this order, and the
        /// first one that is set decides byte 17.
        /// </summary>
        public bool SampTime1ms // 1ms
        {
            get { DefaultEnum de = (DefaultEnum)_PNValues[16]; return de[0]; }
            set { DefaultEnum de = (DefaultEnum)_PNValues[16]; de[0] = value; }
        }

        public bool SampTime10ms // 10ms
        {
            get { DefaultEnum de = (DefaultEnum)_PNValues[16]; return de[1]; }
            set { DefaultEnum de = (DefaultEnum)_PNValues[16]; de[1] = value; }
        }

        public bool SampTime100ms // 100ms
        {
            get { DefaultEnum de = (DefaultEnum)_PNValues[16]; return de[2]; }
            set { DefaultEnum de = (DefaultEnum)_PNValues[16]; de[2] = value; }
        }

        /// <summary>
        /// Positions 0 and 1 of slot 24's options; GetParameter looks only at the rising flag.
        /// </summary>
        public bool HsVoltTrigEdgeRising
        {
            get { DefaultEnum de = (DefaultEnum)_PNValues[24]; return de[0]; }
            set { DefaultEnum de = (DefaultEnum)_PNValues[24]; de[0] = value; }
        }

        public bool HsVoltTrigEdgeFalling
        {
            get { DefaultEnum de = (DefaultEnum)_PNValues[24]; return de[1]; }
            set { DefaultEnum de = (DefaultEnum)_PNValues[24]; de[1] = value; }
        }

        public IKiValue kiFastSampling
        {
            get { return _PNValues[17]; }
            set { _PNValues[17] = value; }
        }

        /// <summary>
        /// This Enabled flag is what SetRecord and the recordset constructor persist.
        /// GetProfileNameList tests slot 17's Checked state instead.
        /// </summary>
        public bool FastSamplingEnable
        {
            get { return _PNValues[17].Enabled; }
            set { _PNValues[17].Enabled = value; }
        }

        public IKiValue kiSocStart
        {
            get { return _PNValues[18]; }
            set { _PNValues[18] = value; }
        }

        public bool SocStartSpecified
        {
            get { return _PNValues[18].Enabled; }
            set { _PNValues[18].Enabled = value; }
        }

        public String SocStartValue // Soc start
        {
            get { return _PNValues[18].Text; }
            set { _PNValues[18].Text = value; }
        }

        public IKiValue kiSocEnd
        {
            get { return _PNValues[19]; }
            set { _PNValues[19] = value; }
        }

        public bool SocEndSpecified
        {
            get { return _PNValues[19].Enabled; }
            set { _PNValues[19].Enabled = value; }
        }

        public String SocEndValue
        {
            get { return _PNValues[19].Text; }
            set { _PNValues[19].Text = value; }
        }

        /// <summary>
        /// SetRecord and the recordset constructor handle only this flag for slot 21, not its text.
        /// </summary>
        public bool SocBaseEnable
        {
            get { return _PNValues[21].Enabled; }
            set { _PNValues[21].Enabled = value; }
        }

        public IKiValue kiSocBaseEnable
        {
            get { return _PNValues[21]; }
        }

        public String ModelId // model id
        {
            get { return _PNValues[20].Text; }
            set { _PNValues[20].Text = value; }
        }

        /// <summary>
        /// Separate from the slots, so it is neither saved nor cloned. It must be set before
        /// GetParameter runs in fixed-interval mode.
        /// </summary>
        public IKiValue MaxChgTime
        {
            get { return _MaxChgTime; }
            set { _MaxChgTime = value; }
        }

        #endregion

        #region NET-EDIT用
        /// <summary>
        /// Replaces the source object through the inherited Pfx2500 property and sets its model ID.
        /// The slots already filled are not refreshed by this call.
        /// </summary>
        public void MakePfx2500()
        {
            Pfx2500 = new Pfx2500();
            Pfx2500.setModelID(7101);
        }
        #endregion

        /// <summary>
        /// Compares slot by slot through IAsserEqual and stops at the first difference. The record
        /// ID, thumbnail, MaxChgTime and enumType are not compared, and the cast throws for a slot
        /// that does not implement IAsserEqual.
        /// </summary>
        public bool Equals(ProfileName  other)
        {
            for(int i =0; i< _PNValues.Length; i++)
            {
                if (!((IAsserEqual<IKiValue>)_PNValues[i]).Equals(other._PNValues[i])) return false;
            }
            return true;
        }

        #region implements AbstractProfile

#region default member

        /// <summary>
        /// Builds a 40-byte block. Bytes 0–3 are a fixed header with a count byte at index 2, and
        /// the slot values are then written by their own BinarySerialize calls. Bytes 17 and 36 are
        /// overwritten afterwards with the sampling time and the trigger edge, and slot 7 can be
        /// changed as a side effect.
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            int iData1 = 0;
            int iDataNum = 0;
            byte[] output = new byte[40]; // 20 + 20
            // Header byte 2 is 4, plus 2 if the voltage delta is enabled, plus 1 if the current
            // delta is enabled. Both on gives 7, and only current gives 5. SetParameter reads the
            // same two bits back.
            if (_PNValues[9].Enabled) iData1 = 2;
            if (_PNValues[10].Enabled) iDataNum = 1;

            // Offset 4 places the first value written right after the four header bytes.
            _PNValues[7].SetSerializeCounter(4);
            output[0] = 0x88;
            output[1] = 0x21;
            output[2] = (byte)(4 + iData1 + iDataNum);
            output[3] = 0x01;

            // In fixed-interval mode the step becomes MaxChgTime divided by the data count with
            // integer division, plus one. Example: 10000 and 100 give 10000/100+1 = 101. A count
            // of 0 is replaced by 1024, giving 10000/1024+1 = 10.
            if ("1".Equals(_PNValues[6].Text))
            {
                Int32 iDataNumw = _PNValues[8].ToInt32();
                if (iDataNumw == 0) iDataNumw = 1024;
                Int32 millsec = MaxChgTime.ToInt32();
                millsec /= iDataNumw;
                millsec++;
                _PNValues[7].SetValue(ActionMode.DIRECT, millsec);
            }

            _PNValues[7].BinarySerialize(output);

            _PNValues[9].BinarySerialize(output);
            _PNValues[10].BinarySerialize(output);

            _PNValues[17].BinarySerialize(output);
            // Byte 17 is written after slot 17's serialization, so this value replaces anything
            // placed there. With none of the three options set, the byte is left as it was.
            if (SampTime1ms) output[17] = 1;
            else if (SampTime10ms) output[17] = 10;
            else if (SampTime100ms) output[17] = 100;

            // Slot 14 is given offset 20 explicitly, independent of where the earlier writes
            // ended.
            _PNValues[14].SetSerializeCounter(20);
            _PNValues[14].BinarySerialize(output);

            _PNValues[15].BinarySerialize(output);
            _PNValues[18].BinarySerialize(output);
            _PNValues[19].BinarySerialize(output);

            _PNValues[23].BinarySerialize(output);

            // Written last: 1 for a rising edge, and 0 otherwise, including when the falling
            // option or neither option is set.
            if (HsVoltTrigEdgeRising) output[36] = 1;
            else output[36] = 0;

            return output;
        }

        /// <summary>
        /// Reads part of a block laid out as GetParameter writes it. Header byte 2 supplies the
        /// voltage and current enable bits, then slots 7, 9 and 10 are read starting at offset 4.
        /// Other slots are left unchanged.
        /// </summary>
        public override void SetParameter(byte[] param)
        {

            SetSerializeCounter(4);

            // Bit 0x02 of byte 2 is the voltage flag and bit 0x01 the current flag. Example: 7
            // turns both on, and 5 turns on only current.
            if ((param[2] & 0x02) != 0) _PNValues[9].Enabled = true;
            else _PNValues[9].Enabled = false;

            if ((param[2] & 0x01) != 0) _PNValues[10].Enabled = true;
            else _PNValues[10].Enabled = false;

            // Each read continues from the offset the previous one returned, so this order must
            // match the order in which the block was written.
            BinaryDeSerialize(param, _PNValues[7]);

            BinaryDeSerialize(param, _PNValues[9]);

            BinaryDeSerialize(param, _PNValues[10]);

            return;
        }

        public override void OpCopy(int no)
        {
        }

        public override void OpPaste(int no)
        {
        }

        /// <summary>
        /// Fixed table name for this profile.
        /// </summary>
        public override String GetTableName()
        {
            return "tblProfile";
        }
#endregion

#region interface

        public override void OnDeserialized()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws an ArgumentException carrying the first validation message from Error; does
        /// nothing when Error is null.
        /// </summary>
        public override void ChkErrMsg()
        {
            if ( Error != null)
                throw new ArgumentException(Error);
        }

        public override void SetChainResult(Link val )
        {
            throw new NotImplementedException();         
        }

        /// <summary>
        /// Returns null when there is no child array or when id is at or past its end.
        /// </summary>
        public override IConditionModel GetChild(int id)
        {
            if (oPCutoffChg == null) return null;
            if (id >= oPCutoffChg.Length) return null;
            return oPCutoffChg[id];
        }

        /// <summary>
        /// Always 0 for this class.
        /// </summary>
        public override int GetTimeSec()
        {
            return 0;
        }

        /// <summary>
        /// Always 0 for this class as well.
        /// </summary>
        public override int GetRestTimeSec()
        {
            return 0;
        }

        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region ISerializable メンバ

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_ProfileName", 1, typeof(IKiValue));

            info.AddValue("_Type", 0, typeof(IKiValue));
            info.AddValue("_Memo", 2, typeof(IKiValue));
            info.AddValue("_Operator", 3, typeof(IKiValue));
            info.AddValue("_DateIssue", 4, typeof(IKiValue));
            info.AddValue("_DateEdit", 5, typeof(IKiValue));
            // The record ID, thumbnail and enum type are stored under their own field names.
            info.AddValue("sProfileName_ID", sProfileName_ID);
            info.AddValue("sSumnail", sSumnail);
            info.AddValue("_iType", _iType, typeof(enumProfileType));
            info.AddValue("_Value", Values, typeof(IKiValue[]));
        }

        /// <summary>
        /// Sets the offset that the next BinarySerialize or BinaryDeSerialize helper call starts
        /// from.
        /// </summary>
        private void SetSerializeCounter(int serializeCounter)
        {
            _SerializeCounter = serializeCounter;
        }

        /// <summary>
        /// Passes the current offset to the slot and keeps the offset it returns, so consecutive
        /// calls place values one after another.
        /// </summary>
        private int BinarySerialize(byte[] output, IKiValue value)
        {
            _SerializeCounter = value.BinarySerialize(output, _SerializeCounter); ;
            return _SerializeCounter;
        }

        /// <summary>
        /// Passes the current offset to the slot and keeps the offset it returns, so SetParameter's
        /// consecutive reads follow one another.
        /// </summary>
        private int BinaryDeSerialize(byte[] input, IKiValue value)
        {
            _SerializeCounter = value.BinaryDeSerialize(input, _SerializeCounter); ;
            return _SerializeCounter;
        }

        #endregion

        /// <summary>
        /// Maps a property name to its slot's error message. The names match the public property
        /// names, so bindings on those properties receive their messages. Unknown names give null.
        /// </summary>
        private String getErrorStrint(String columnName)
        {
            switch (columnName)
            {
                case "DeltaFixedTIme": return _PNValues[7].GetErrMsg();
                case "DeltaVolt": return _PNValues[9].GetErrMsg();
                case "DeltaCurr": return _PNValues[10].GetErrMsg();
                case "DeltaTemp": return _PNValues[11].GetErrMsg();
                case "TrigVolt": return _PNValues[14].GetErrMsg();
                case "DelayTime": return _PNValues[15].GetErrMsg();
                case "SocStartValue": return _PNValues[18].GetErrMsg();
                case "SocEndValue": return _PNValues[19].GetErrMsg();
                case "MeasureTime": return _PNValues[23].GetErrMsg();
                default: return null;
            }
        }
#endregion
#region IDataErrorInfo

        /// <summary>
        /// Per-property message, or null when the name is not validated or its slot reports no
        /// error.
        /// </summary>
        public override string this[String columnName]
        {
            get
            {
                String v = getErrorStrint(columnName);
                if (v != null) return v;
                return null;
            }
        }

        /// <summary>
        /// Checks nine slots in a fixed order and returns the message of the first one that throws
        /// an ArgumentException. With both voltage and current invalid, only the voltage message is
        /// returned. If none fails, the base class's Error is used.
        /// </summary>
        public override String Error
        {
            get
            {
                try
                {
                    _PNValues[7].ChkErrMsg();
                    _PNValues[9].ChkErrMsg();
                    _PNValues[10].ChkErrMsg();
                    _PNValues[11].ChkErrMsg();
                    _PNValues[14].ChkErrMsg();
                    _PNValues[15].ChkErrMsg();
                    _PNValues[18].ChkErrMsg();
                    _PNValues[19].ChkErrMsg();
                    _PNValues[23].ChkErrMsg();
                }
                catch (ArgumentException ae)
                {
                    return ae.Message;
                }
                return base.Error;
            }
        }
#endregion

        #region IComparable<ProfileName> メンバ

        public int CompareTo(ProfileName other)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
