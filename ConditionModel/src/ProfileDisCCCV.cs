/*
 * Models one CC-CV discharge step of a test profile for a Pfx2500 device. The step's settings are
 * kept as IKiValue slots indexed by enumKiDisCCCV, next to twelve cutoff entries in oPCutoffDis, a
 * separate unbalance margin and a nominal voltage. Every constructor first sizes the arrays in
 * Preprocessing_Dis_CCCV and, except the cloning one, fills default slots from pfx2500 in
 * SetValuesDisCcCv; only then are values loaded from XML, a database Recordset or copied inputs.
 * The same slots go out again through SetRecord to the database, GetParameter/SetParameter as a
 * binary buffer, GetSettingList/GetOpSettingList as display rows and Error plus the column indexer
 * as validation. A small Module condition at the end holds two boolean flags in a two-slot Values
 * array.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using MelmeVo;
using dao;

namespace ConditionModel
{
	#region ProfileDisCCCV
	/// <summary>
	/// Discharge step whose settings live in Values and whose twelve per-option cutoff entries live
	/// in oPCutoffDis. Both arrays must exist before any property, load or save method indexes
	/// them.
	/// </summary>
	[Serializable()]
    public class ProfileDisCCCV : AbstractProfile
	{
        /// <summary>
        /// Clipboard for OpCopy/OpPaste. Null means nothing has been copied yet, and OpPaste then
        /// does nothing.
        /// </summary>
        OPCutoffDis _opcopy;
        /// <summary>
        /// These four fields only cache the last cast of the matching Values slot to
        /// DefaultTimeValue. The time properties re-cast on every get and set, so the fields never
        /// hold data of their own.
        /// </summary>
        DefaultTimeValue dtChgTime;
        DefaultTimeValue dtRestTime;
        DefaultTimeValue dtItTime;
        DefaultTimeValue dtCvTime;
        /// <summary>
        /// Used only in Error, where it is multiplied by the discharge current and compared with
        /// pfx2500.GetDisPower(). It is set only through Constractor.
        /// </summary>
        private double _NominalVoltage;

        /// <summary>
        /// Every constructor calls this as its last step, so the nominal voltage is in place before
        /// Error can be asked.
        /// </summary>
        private void Constractor(double dVolt)
        {
            _NominalVoltage = dVolt;
        }
        /// <summary>
        /// Must run before SetValuesDisCcCv or any loading step, because it creates the arrays
        /// those steps index. Both arrays start with null slots, so a slot not filled afterwards
        /// would throw on first use.
        /// </summary>
        private void Preprocessing_Dis_CCCV()
        {
            // Twelve slots cover three groups of four cutoff entries, the same layout as the "1_1"
            // to "3_4" database keys used below.
            this.oPCutoffDis = new OPCutoffDis[12];
            this.Values = new IKiValue[13];
            // Preprocessing sets a first unbalance margin here. The cloning constructor keeps this
            // one, and its caller Clone then replaces it.
            this.unbMargin = this.pfx2500.GetUnbalanceMarginClone();
            this.sProfileType = "DisCCCV";
            this._enumProfileType = enumProfileType.PROFILE_DIS_CC_CV;
        }
        /// <summary>
        /// Fills each slot from the matching pfx2500 Get...Clone method. The XML and database
        /// constructors depend on these defaults, since they only call ReadXml on each slot or
        /// overwrite its Text and Enabled.
        /// </summary>
        private void SetValuesDisCcCv()
        {
            this.Values[(int)enumKiDisCCCV.Current] = this.pfx2500.GetDisCurrClone();
            this.Values[(int)enumKiDisCCCV.Voltage] = this.pfx2500.GetDisCVVoltClone();
            this.Values[(int)enumKiDisCCCV.DchgTime] = this.pfx2500.GetTimeClone();
            this.Values[(int)enumKiDisCCCV.RestTime] = this.pfx2500.GetRestTimeClone();
            this.Values[(int)enumKiDisCCCV.RestTemp] = this.pfx2500.GetRestTempClone();
            this.Values[(int)enumKiDisCCCV.CVTime] = this.pfx2500.GetCVTimeClone();
            this.Values[(int)enumKiDisCCCV.MaxTemp] = this.pfx2500.GetMaxTempClone();
            this.Values[(int)enumKiDisCCCV.CurrCapa] = this.pfx2500.GetCapacityClone();
            this.Values[(int)enumKiDisCCCV.ITCurrent] = this.pfx2500.GetDisITCurrClone();
            this.Values[(int)enumKiDisCCCV.ITTime] = this.pfx2500.GetITTimeClone();
            this.Values[(int)enumKiDisCCCV.EnableExtRest] = this.pfx2500.GetExtendRestTimeClone();
            // unbMargin is taken again here after Preprocessing_Dis_CCCV and given the caption that is
            // used as its database column name.
            this.unbMargin = this.pfx2500.GetUnbalanceMarginClone();
            // SetRecord and the database constructor both use this caption as the column name of
            // the margin.
            this.unbMargin.Caption = "CellUnbMargin";
            this.Values[(int)enumKiDisCCCV.JudgeLifeEnable] = this.pfx2500.GetJudgeLifeEnableClone();
            this.Values[(int)enumKiDisCCCV.CellCVVolt] = this.pfx2500.GetDischgCellCVVoltageClone();
        }
        /// <summary>
        /// PFX2500用設定値作成
        /// </summary>
        /// <param name="ID">モデルID</param>
		public ProfileDisCCCV(int ID, enumVoltRange voltRange, double dVolt, IDTable idTable)
        {
            // Builds a new Pfx2500 and sets its model ID and voltage range before any Get...Clone
            // call is made on it. The value defaults that follow therefore come from a configured
            // device.
            pfx2500 = new Pfx2500();
            pfx2500.setModelID(ID);
            pfx2500.VoltRange = voltRange;

            //Model ID
            SetModelID(ID, idTable, voltRange);
            // Must come after SetModelID and before SetValuesDisCcCv, which fills the arrays
            // created here.
            Preprocessing_Dis_CCCV();

            //Name ProfileName
            Preprocessing_ProfileName_New("CC-CV Discharge");
            SetValuesDisCcCv();


            //Object Setting
            this.oPCutoffDis = NewOPCutoffDis(this.pfx2500);
            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500, enumProfileType.PROFILE_DIS_CC_CV);
            SetCaption("DisCCCV");
            Constractor(dVolt);
        }

        /// <summary>
        /// Builds from an existing Pfx2500 without setting a model ID or voltage range. The nominal
        /// voltage is 0 here, so the current-times-voltage product in Error is 0, and the power
        /// warning fires only if GetDisPower returns a negative number.
        /// </summary>
        public ProfileDisCCCV(Pfx2500 pfx2500)
        {
            this.pfx2500 = pfx2500;
            Preprocessing_Dis_CCCV();

            //Name ProfileName
            Preprocessing_ProfileName_New("CC-CV Discharge");
            SetValuesDisCcCv();

            //Object Setting
            this.oPCutoffDis = NewOPCutoffDis(pfx2500);
            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500, enumProfileType.PROFILE_DIS_CC_CV);
            SetCaption("DisCCCV");
            double dWrk = 0.0;
            Constractor(dWrk);
        }

        /// <summary>
        /// Cloning constructor used by Clone. The base class receives the link, jump list and
        /// profile name. SetValuesDisCcCv is skipped, because Values comes from CloneValue(val) and
        /// the cutoff entries from CloneOPCutoffDis(op).
        /// </summary>
        public ProfileDisCCCV(IKiValue[] val, OPCutoffDis[] op, Pfx2500 pfx2500, Link link, Link linkOut, List<Jump> jump, ProfileName pn, double dVal)
            : base(link, linkOut, jump, pn)
        {
            this.pfx2500 = pfx2500;

            Preprocessing_Dis_CCCV();

            //Values
            Values = this.CloneValue(val);
            // Replaces the null slots from Preprocessing_Dis_CCCV. The op array must therefore
            // hold the same twelve entries.
            this.oPCutoffDis = CloneOPCutoffDis(op);

            //Object Setting
            this.m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CC_CV);
            SetCaption("DisCCCV");
            Constractor(dVal);
        }

        /// <summary>
        /// CS用設定値作成(DisCCCCV.cs受け)
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="name"></param>
		public ProfileDisCCCV(XmlReader reader, string name, Pfx2500 pfx2500, double dVal)
        {
            // The XML must appear in this order: profile name, every Values slot in index order,
            // sequence data, then a Child element holding the cutoff entries and the SL01 block.
            this.pfx2500 = pfx2500;

            Preprocessing_Dis_CCCV();

            //Name ProfileName
            profileName = new ProfileName(reader, "CC-CV Discharge", this.pfx2500);
            // Defaults are created first, so that each slot exists for its ReadXml call below.
            SetValuesDisCcCv();

            // Slots are read in array index order. Reordering enumKiDisCCCV or the loop would
            // shift which XML element each slot receives.
            for (int i = 0; i < Values.Length; i++)
            {
                Values[i].ReadXml(reader);
            }
            ReadXmlSeqPorf(reader);


            // Opens the Child wrapper. The ReadEndElement after the SL01 read closes it, so both
            // reads must stay between the two calls.
            reader.ReadStartElement("Child");
            oPCutoffDis = NewOPCutoffDis(reader, pfx2500);
            // NewOPCutoffDis(reader, ...) may leave entry 0 null, and the margin copy is then
            // skipped.
            if (oPCutoffDis[0] != null)
            {
                // The first cutoff entry's unbalance margin is copied into the profile's
                // unbMargin.
                oPCutoffDis[0].KiUnblanceMargin.Copy(unbMargin);
            }
            this.m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CC_CV);
            m_ProfileSL01.ReadXml(reader);
            reader.ReadEndElement();
            // Uses the caller's name as caption instead of "DisCCCV". Clone later keeps whatever
            // caption is set here.
            SetCaption(name);
            Constractor(dVal);
        }

        /// <summary>
        /// PC用設定値作成(FrmModelCondition.cs)
        /// </summary>
        /// <param name="dbRs"></param>
        public ProfileDisCCCV(Recordset dbRs, Pfx2500 pfx2500, double dval)
        {
            // Database load. Each value is read from the column named by its Caption, and its
            // enable flag from the column Caption + sTableEnable.
            this.pfx2500 = pfx2500;

            //2009/09/07 Preprocessing追加
            Preprocessing_Dis_CCCV();

            //Name ProfileName
            Preprocessing_ProfileName_New("CC-CV Discharge");
            // Defaults and cutoff entries exist before the try block, so a load that stops early
            // still leaves a usable object.
            SetValuesDisCcCv();
            oPCutoffDis = NewOPCutoffDis(pfx2500);

            // Any missing field or unparsable flag ends the load silently. Values and cutoff
            // entries not yet read keep their defaults.
            try
            {
                // The profile ID column name is sProfileID.
                _ProfileID = dbRs.Fields[sProfileID].Value.ToString();
                Values[(int)enumKiDisCCCV.Current].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.Current].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.DchgTime].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.DchgTime].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.RestTime].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.RestTime].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.RestTemp].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.RestTemp].Caption].Value.ToString();
                // bool.Parse accepts only "True" or "False", ignoring case and surrounding spaces.
                // A stored "1", for example, throws FormatException here, and the steps that
                // follow are skipped.
                Values[(int)enumKiDisCCCV.RestTemp].Enabled = bool.Parse(dbRs.Fields[Values[(int)enumKiDisCCCV.RestTemp].Caption + sTableEnable].Value.ToString());
                Values[(int)enumKiDisCCCV.Voltage].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.Voltage].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.Voltage].Enabled = bool.Parse(dbRs.Fields[Values[(int)enumKiDisCCCV.Voltage].Caption + sTableEnable].Value.ToString());
                Values[(int)enumKiDisCCCV.CVTime].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.CVTime].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.MaxTemp].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.MaxTemp].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.MaxTemp].Enabled = bool.Parse(dbRs.Fields[Values[(int)enumKiDisCCCV.MaxTemp].Caption + sTableEnable].Value.ToString());
                Values[(int)enumKiDisCCCV.CurrCapa].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.CurrCapa].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.CurrCapa].Enabled = bool.Parse(dbRs.Fields[Values[(int)enumKiDisCCCV.CurrCapa].Caption + sTableEnable].Value.ToString());
                Values[(int)enumKiDisCCCV.ITCurrent].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.ITCurrent].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.ITCurrent].Enabled = bool.Parse(dbRs.Fields[Values[(int)enumKiDisCCCV.ITCurrent].Caption + sTableEnable].Value.ToString());
                Values[(int)enumKiDisCCCV.ITTime].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.ITTime].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.ITTime].Enabled = bool.Parse(dbRs.Fields[Values[(int)enumKiDisCCCV.ITCurrent].Caption + sTableEnable].Value.ToString());
                // The text of this slot carries the bit field later read by EnableExtendRestTime
                // and EnableShortenRestTime.
                Values[(int)enumKiDisCCCV.EnableExtRest].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.EnableExtRest].Caption].Value.ToString();
                this.unbMargin.Text = dbRs.Fields[unbMargin.Caption].Value.ToString();
                // The JudgeLifeEnable column holds the flag itself, with no sTableEnable suffix,
                // and it sets Enabled rather than Text.
                Values[(int)enumKiDisCCCV.JudgeLifeEnable].Enabled = bool.Parse(dbRs.Fields[Values[(int)enumKiDisCCCV.JudgeLifeEnable].Caption].Value.ToString());
                Values[(int)enumKiDisCCCV.CellCVVolt].Text = dbRs.Fields[Values[(int)enumKiDisCCCV.CellCVVolt].Caption].Value.ToString();
                Values[(int)enumKiDisCCCV.CellCVVolt].Enabled = bool.Parse(dbRs.Fields[Values[(int)enumKiDisCCCV.CellCVVolt].Caption + sTableEnable].Value.ToString());
                // Keys run group_index from "1_1" to "3_4": 3 groups × 4 = 12 entries, one per
                // array slot. If entry "2_1" throws, for example, slots 4 to 11 keep the defaults
                // from NewOPCutoffDis.
                oPCutoffDis[0] = new OPCutoffDis(dbRs, "1_1", this._enumProfileType, pfx2500);
                oPCutoffDis[1] = new OPCutoffDis(dbRs, "1_2", this._enumProfileType, pfx2500);
                oPCutoffDis[2] = new OPCutoffDis(dbRs, "1_3", this._enumProfileType, pfx2500);
                oPCutoffDis[3] = new OPCutoffDis(dbRs, "1_4", this._enumProfileType, pfx2500);
                oPCutoffDis[4] = new OPCutoffDis(dbRs, "2_1", this._enumProfileType, pfx2500);
                oPCutoffDis[5] = new OPCutoffDis(dbRs, "2_2", this._enumProfileType, pfx2500);
                oPCutoffDis[6] = new OPCutoffDis(dbRs, "2_3", this._enumProfileType, pfx2500);
                oPCutoffDis[7] = new OPCutoffDis(dbRs, "2_4", this._enumProfileType, pfx2500);
                oPCutoffDis[8] = new OPCutoffDis(dbRs, "3_1", this._enumProfileType, pfx2500);
                oPCutoffDis[9] = new OPCutoffDis(dbRs, "3_2", this._enumProfileType, pfx2500);
                oPCutoffDis[10] = new OPCutoffDis(dbRs, "3_3", this._enumProfileType, pfx2500);
                oPCutoffDis[11] = new OPCutoffDis(dbRs, "3_4", this._enumProfileType, pfx2500);
            }
            catch
            {
            }

            //Object Setting
            SetCaption("DisCCCV");
            Constractor(dval);
        }

        /// <summary>
        /// Writes the same columns the database constructor reads. The three time slots and ITTime
        /// go out as integers through ToInt32, and the others as text or enable flags. Any
        /// exception ends the write at that field, and the call returns normally.
        /// </summary>
        public override void SetRecord(Recordset dbRs)
        {
            try
            {
                dbRs.Fields[Values[(int)enumKiDisCCCV.Current].Caption].Value = Values[(int)enumKiDisCCCV.Current].Text;
                dbRs.Fields[Values[(int)enumKiDisCCCV.DchgTime].Caption].Value = Values[(int)enumKiDisCCCV.DchgTime].ToInt32();
                dbRs.Fields[Values[(int)enumKiDisCCCV.RestTime].Caption].Value = Values[(int)enumKiDisCCCV.RestTime].ToInt32();
                dbRs.Fields[Values[(int)enumKiDisCCCV.RestTemp].Caption].Value = Values[(int)enumKiDisCCCV.RestTemp].Text;
                dbRs.Fields[Values[(int)enumKiDisCCCV.RestTemp].Caption + sTableEnable].Value = Values[(int)enumKiDisCCCV.RestTemp].Enabled;
                dbRs.Fields[Values[(int)enumKiDisCCCV.Voltage].Caption].Value = Values[(int)enumKiDisCCCV.Voltage].Text;
                dbRs.Fields[Values[(int)enumKiDisCCCV.Voltage].Caption + sTableEnable].Value = Values[(int)enumKiDisCCCV.Voltage].Enabled;
                dbRs.Fields[Values[(int)enumKiDisCCCV.CVTime].Caption].Value = Values[(int)enumKiDisCCCV.CVTime].ToInt32();
                dbRs.Fields[Values[(int)enumKiDisCCCV.MaxTemp].Caption].Value = Values[(int)enumKiDisCCCV.MaxTemp].Text;
                dbRs.Fields[Values[(int)enumKiDisCCCV.MaxTemp].Caption + sTableEnable].Value = Values[(int)enumKiDisCCCV.MaxTemp].Enabled;
                dbRs.Fields[Values[(int)enumKiDisCCCV.CurrCapa].Caption].Value = Values[(int)enumKiDisCCCV.CurrCapa].Text;
                dbRs.Fields[Values[(int)enumKiDisCCCV.CurrCapa].Caption + sTableEnable].Value = Values[(int)enumKiDisCCCV.CurrCapa].Enabled;
                dbRs.Fields[Values[(int)enumKiDisCCCV.ITCurrent].Caption].Value = Values[(int)enumKiDisCCCV.ITCurrent].Text;
                dbRs.Fields[Values[(int)enumKiDisCCCV.ITCurrent].Caption + sTableEnable].Value = Values[(int)enumKiDisCCCV.ITCurrent].Enabled;
                dbRs.Fields[Values[(int)enumKiDisCCCV.ITTime].Caption].Value = Values[(int)enumKiDisCCCV.ITTime].ToInt32();
                // The margin goes to the "CellUnbMargin" column set in SetValuesDisCcCv.
                dbRs.Fields[unbMargin.Caption].Value = this.unbMargin.Text;
                // Same as on load: JudgeLifeEnable writes its Enabled flag into its own column.
                dbRs.Fields[Values[(int)enumKiDisCCCV.JudgeLifeEnable].Caption].Value = Values[(int)enumKiDisCCCV.JudgeLifeEnable].Enabled;
                dbRs.Fields[Values[(int)enumKiDisCCCV.EnableExtRest].Caption].Value = Values[(int)enumKiDisCCCV.EnableExtRest].Text;
                dbRs.Fields[Values[(int)enumKiDisCCCV.CellCVVolt].Caption].Value = Values[(int)enumKiDisCCCV.CellCVVolt].Text;
                dbRs.Fields[Values[(int)enumKiDisCCCV.CellCVVolt].Caption + sTableEnable].Value = Values[(int)enumKiDisCCCV.CellCVVolt].Enabled;

                // Each cutoff entry writes its own columns under the same "group_index" keys the
                // constructor reads. All twelve slots must be non-null.
                oPCutoffDis[0].setRecord(dbRs, "1_1", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[1].setRecord(dbRs, "1_2", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[2].setRecord(dbRs, "1_3", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[3].setRecord(dbRs, "1_4", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[4].setRecord(dbRs, "2_1", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[5].setRecord(dbRs, "2_2", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[6].setRecord(dbRs, "2_3", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[7].setRecord(dbRs, "2_4", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[8].setRecord(dbRs, "3_1", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[9].setRecord(dbRs, "3_2", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[10].setRecord(dbRs, "3_3", enumProfileType.PROFILE_DIS_CC_CV);
                oPCutoffDis[11].setRecord(dbRs, "3_4", enumProfileType.PROFILE_DIS_CC_CV);
            }
            catch
            {
            }
            return;
        }
        /// <summary>
        /// An index outside 0 to 11 throws IndexOutOfRangeException. The copy is kept until the
        /// next OpCopy.
        /// </summary>
        public override void OpCopy(int no)
        {
            this._opcopy = (OPCutoffDis)this.oPCutoffDis[no].Clone();
        }

        /// <summary>
        /// Pastes only six fields: Enable, CutVolt, UnbEnable, UnbMgn, TempEnable and MaxTemp.
        /// Other state of the target entry is left as it is.
        /// </summary>
        public override void OpPaste(int no)
        {
            if (this._opcopy == null)
            {
                return;
            }
            this.oPCutoffDis[no].Enable = this._opcopy.Enable;
            this.oPCutoffDis[no].CutVolt = this._opcopy.CutVolt;
            this.oPCutoffDis[no].UnbEnable = this._opcopy.UnbEnable;
            this.oPCutoffDis[no].UnbMgn = this._opcopy.UnbMgn;
            this.oPCutoffDis[no].TempEnable = this._opcopy.TempEnable;
            this.oPCutoffDis[no].MaxTemp = this._opcopy.MaxTemp;

            this._opcopy = null;
            // The clipboard is refilled from the pasted target, so the same settings can be pasted
            // again into further entries.
            this._opcopy = (OPCutoffDis)this.oPCutoffDis[no].Clone();

            return;
        }

        /// <summary>
        /// Reads and writes the CV time as a Time_M string through DefaultTimeValue. The cast
        /// throws InvalidCastException if the slot holds another IKiValue type.
        /// </summary>
        public string CVTime
        {
            get
            {
                this.dtCvTime = (DefaultTimeValue)this.Values[(int)enumKiDisCCCV.CVTime];
                return this.dtCvTime.Time_M;
            }
            set
            {
                this.dtCvTime = (DefaultTimeValue)this.Values[(int)enumKiDisCCCV.CVTime];
                this.dtCvTime.Time_M = value;
            }
        }
        public IKiValue KiCVTime { get { return this.Values[(int)enumKiDisCCCV.CVTime]; } }

        #region Item
        /// <summary>
        /// Reads and writes only the Enabled flag of the capacity slot. Its Text is handled by
        /// CurrentCapacity.
        /// </summary>
        public bool EnableCurrentCapacity
        {
            get { return this.Values[(int)enumKiDisCCCV.CurrCapa].Enabled; }
            set { this.Values[(int)enumKiDisCCCV.CurrCapa].Enabled = value; }
        }
        public string CurrentCapacity
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.CurrCapa].Text;
            }
            set
            {
                this.Values[(int)enumKiDisCCCV.CurrCapa].Text = value;
            }
        }
        public IKiValue KiCurrentCapacity
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.CurrCapa];
            }
        }
        #endregion

        #region 完了前IT
        /// <summary>IT使用</summary>
        public bool EnableIT
        {
            get { return this.Values[(int)enumKiDisCCCV.ITCurrent].Enabled; }
            // The getter reads only the current slot's flag, while the setter sets the flag on
            // both the current and the time slot.
            set { this.Values[(int)enumKiDisCCCV.ITCurrent].Enabled = value; this.Values[(int)enumKiDisCCCV.ITTime].Enabled = value; }
        }

        /// <summary>電流値</summary>
        public string ItCurrent
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.ITCurrent].Text;
            }
            set
            {
                this.Values[(int)enumKiDisCCCV.ITCurrent].Text = value;
            }
        }

        public IKiValue KiItCurrent
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.ITCurrent];
            }
        }

        /// <summary>待機時間</summary>
        public string ItTime
        {
            get
            {
                // Same cast-and-cache pattern as CVTime, applied to the IT wait time slot.
                this.dtItTime = (DefaultTimeValue)this.Values[(int)enumKiDisCCCV.ITTime];
                return this.dtItTime.Time_M;
            }
            set
            {
                this.dtItTime = (DefaultTimeValue)this.Values[(int)enumKiDisCCCV.ITTime];
                this.dtItTime.Time_M = value;
            }
        }
        public IKiValue KiItTime { get { return this.Values[(int)enumKiDisCCCV.ITTime]; } }
        #endregion

        #region Cutoff current
        /// <summary>完了電流</summary>
        public string DchgCurrent
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.Current].Text;
            }
            set
            {
                this.Values[(int)enumKiDisCCCV.Current].Text = value;
            }
        }

        public IKiValue KiDchgCurrent
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.Current];
            }
        }
        #endregion

        #region Cutoff Timer
        /// <summary>完了タイマー</summary>
        public string DchgTime
        {
            get
            {
                // Discharge time as a Time_M string. GetTimeSec and GetParameter read the same
                // slot as an integer.
                this.dtChgTime = (DefaultTimeValue)this.Values[(int)enumKiDisCCCV.DchgTime];
                return this.dtChgTime.Time_M;
            }
            set
            {
                this.dtChgTime = (DefaultTimeValue)this.Values[(int)enumKiDisCCCV.DchgTime];
                this.dtChgTime.Time_M = value;
            }
        }
        public IKiValue KiDchgTime { get { return this.Values[(int)enumKiDisCCCV.DchgTime]; } }
        #endregion

        #region Max temperature
        /// <summary>最大温度</summary>
        public string DchgMaxTemp
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.MaxTemp].Text;
            }
            set
            {
                this.Values[(int)enumKiDisCCCV.MaxTemp].Text = value;
            }
        }

        public IKiValue KiDchgMaxTemp
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.MaxTemp];
            }
        }

        public bool EnableDchgMaxTemp
        {
            get { return this.Values[(int)enumKiDisCCCV.MaxTemp].Enabled; }
            set { this.Values[(int)enumKiDisCCCV.MaxTemp].Enabled = value; }
        }
        #endregion

        #region 停止条件
        /// <summary>休止 時間</summary>
        public string DchgRestTime
        {
            get
            {
                // Rest time slot. GetRestTimeSec reads it as an integer.
                this.dtRestTime = (DefaultTimeValue)this.Values[(int)enumKiDisCCCV.RestTime];
                return this.dtRestTime.Time_M;
            }
            set
            {
                this.dtRestTime = (DefaultTimeValue)this.Values[(int)enumKiDisCCCV.RestTime];
                this.dtRestTime.Time_M = value;
            }
        }
        public IKiValue KiDchgRestTime { get { return this.Values[(int)enumKiDisCCCV.RestTime]; } }

        /// <summary>休止 温度</summary>
        public string DchgRestTemp
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.RestTemp].Text;
            }
            set
            {
                this.Values[(int)enumKiDisCCCV.RestTemp].Text = value;
            }
        }
        public IKiValue KiDchgRestTemp
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.RestTemp];
            }
        }
        public bool EnableDchgRestTemp //べんりインターフェース代わり
        {
            get { return this.Values[(int)enumKiDisCCCV.RestTemp].Enabled; }
            set { this.Values[(int)enumKiDisCCCV.RestTemp].Enabled = value; }
        }
        #endregion

        #region Voltage
        /// <summary>
        /// Text of the CV voltage slot. Error multiplies the Current slot, not this one, by the
        /// nominal voltage.
        /// </summary>
        public string DchgCvVolt
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.Voltage].Text;
            }
            set
            {
                this.Values[(int)enumKiDisCCCV.Voltage].Text = value;
            }
        }
        public IKiValue KiDchgCvVolt
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.Voltage];
            }
        }
        public string DischgCellCVVoltage
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.CellCVVolt].Text;
            }
            set
            {
                this.Values[(int)enumKiDisCCCV.CellCVVolt].Text = value;
            }
        }
        public IKiValue KiDischgCellCVVoltage
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.CellCVVolt];
            }
        }
        /// <summary>
        /// CellGroupExists forces this flag to false when no cell group exists, and GetSettingList
        /// then shows the slot as None.
        /// </summary>
        public bool EnableDischgCellCVVoltage
        {
            get { return this.Values[(int)enumKiDisCCCV.CellCVVolt].Enabled; }
            set { this.Values[(int)enumKiDisCCCV.CellCVVolt].Enabled = value; }
        }
        public bool EnableDchgCvVolt //べんりインターフェース代わり
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.Voltage].Enabled;
            }
            set
            {
                this.Values[(int)enumKiDisCCCV.Voltage].Enabled = value;
            }
        }
        #endregion

        #region Unbalance Margin
        public string UnbMargin
        {
            get
            {
                // The getter returns only the profile's own margin, not those held in the cutoff
                // entries.
                return this.unbMargin.Text;
            }
            set
            {
                // Every oPCutoffDis slot must be non-null here, or the loop below throws
                // NullReferenceException partway through.
                this.unbMargin.Text = value;

                //Op条件でマージンのみ表示するところがあるので、ここで書き換えてしまう
                for (int i = 0; i < this.oPCutoffDis.Length; i++)
                {
                    // The cutoff entries carry their own margin value, and some option screens
                    // show only that margin. Writing it into all of them keeps them equal to unbMargin.
                    this.oPCutoffDis[i].KiUnblanceMargin.Text = value;
                }
            }
        }
        public IKiValue KiUnbMargin { get { return this.unbMargin; } }
        #endregion

        #region 寿命判定完了停止
        /// <summary>
        /// Uses the slot's Enabled flag as the setting, matching how SetRecord and the database
        /// constructor store it.
        /// </summary>
        public bool JudgeLifeEnable
        {
            get
            {
                return this.Values[(int)enumKiDisCCCV.JudgeLifeEnable].Enabled;
            }
            set
            {
                this.Values[(int)enumKiDisCCCV.JudgeLifeEnable].Enabled = value;
            }
        }

        #region Extend Rest Time
        /// <summary>
        /// EnableExtRest is a DefaultEnum whose indexer reads and writes single bits. This property
        /// uses the ExtendRest bit, which GetParameter also sets as bit 0x80 of byte 2.
        /// </summary>
        public bool EnableExtendRestTime
        {
            //BitField enum
            get
            {
                DefaultEnum value = (DefaultEnum)this.Values[(int)enumKiDisCCCV.EnableExtRest];
                return value[(int)enumBitExtend.ExtendRest];
            }
            set
            {
                DefaultEnum val = (DefaultEnum)this.Values[(int)enumKiDisCCCV.EnableExtRest];
                val[(int)enumBitExtend.ExtendRest] = value;
            }
        }
        /// <summary>
        /// Same DefaultEnum slot as EnableExtendRestTime, but through the Terminate bit, so both
        /// flags are kept in one stored value.
        /// </summary>
        public bool EnableShortenRestTime
        {
            //BitField enum
            get
            {
                DefaultEnum value = (DefaultEnum)this.Values[(int)enumKiDisCCCV.EnableExtRest];
                return value[(int)enumBitExtend.Terminate];
            }
            set
            {
                DefaultEnum val = (DefaultEnum)this.Values[(int)enumKiDisCCCV.EnableExtRest];
                val[(int)enumBitExtend.Terminate] = value;
            }
        }
        #endregion

        #endregion

        #region IConditionModel Members
        public override IConditionModel Clone()
        {
            ProfileDisCCCV o;
            // The cloning constructor sets the caption "DisCCCV". The original caption is saved
            // here and put back afterwards, so a profile loaded under another name keeps it.
            string key = this.Caption;
            // The values and cutoff entries go through the cloning constructor. unbMargin is cloned, so
            // each profile has its own margin object.
            o = new ProfileDisCCCV(this.Values, this.oPCutoffDis, this.pfx2500, this._LinkSeq, this._LinkSeqOut, this._JumpSeq, this.profileName, _NominalVoltage);
            // Replaces the margin left by Preprocessing_Dis_CCCV in the cloning constructor. That
            // margin lacks the "CellUnbMargin" caption.
            o.unbMargin = this.unbMargin.Clone();
            o.Caption = key;
            return o;
        }


        /// <summary>
        /// Ids 12 and above return null. A negative id throws IndexOutOfRangeException, since it
        /// reaches the array index.
        /// </summary>
        public override IConditionModel GetChild(int id)
        {
            if (id >= this.oPCutoffDis.Length)
            {
                return null;
            }
            return this.oPCutoffDis[id];
        }
        #endregion
        /// <summary>
        /// Turns any Error text, including the power warning, into an ArgumentException. A null
        /// Error returns quietly.
        /// </summary>
        public override void ChkErrMsg()
        {
            if (this.Error != null)
            {
                throw new ArgumentException(this.Error);
            }
            return;
        }

        public override bool CellGroupExists
        {
            set
            {
                // The base value is set first and then read back. Only false has an effect here:
                // it disables the cell CV voltage, and setting true does not re-enable it.
                base.CellGroupExists = value;
                if (base.CellGroupExists == false)
                {
                    this.Values[(int)enumKiDisCCCV.CellCVVolt].Enabled = false;
                }
            }
            get
            {
                return base.CellGroupExists;
            }
        }

        /// <summary>
        /// Count 0 returns the 52-byte step block, count 1 returns the profile-name block, and any
        /// other count returns null. The caller stops when null comes back.
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            if (cnt == 0)
            {
                // Cutoff and capacity voltages are not settings of this step. Disabled copies are
                // written so their positions in the buffer are still filled.
                IKiValue cutVolt = this.pfx2500.GetCutVoltClone();
                IKiValue capaVolt = this.pfx2500.GetCapaVoltClone();
                cutVolt.Enabled = false;
                capaVolt.Enabled = false;

                byte[] buf = new byte[52];

                // The serialize counter is set before the first BinarySerialize call. The header
                // bytes 0 to 2 are written directly, and byte 3 stays zero.
                this.Values[(int)enumKiDisCCCV.DchgTime].SetSerializeCounter(4);

                buf[0] = 0x98;
                buf[1] = 0x0A;	//command stepsize
                buf[2] = 0x12;
                // Sets the high bit of byte 2: 0x12 | 0x80 = 0x92 when extended rest is on.
                if (EnableExtendRestTime) buf[2] |= 0x80;

                // The order of these calls sets each value's place in the buffer. SetParameter
                // reads them back in the same order.
                cutVolt.BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.DchgTime].BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.RestTime].BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.Current].BinarySerialize(buf);
                capaVolt.BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.Voltage].BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.MaxTemp].BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.RestTemp].BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.CurrCapa].BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.CVTime].BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.ITCurrent].BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.ITTime].BinarySerialize(buf);
                this.Values[(int)enumKiDisCCCV.CellCVVolt].BinarySerialize(buf);

                return buf;
            }
            else if (cnt == 1)
            {
                // The profile-name block carries this step's discharge time as MaxChgTime, so it
                // is assigned just before that block is built.
                this.profileName.MaxChgTime = this.Values[(int)enumKiDisCCCV.DchgTime];

                return this.profileName.GetParameter(0);
            }
            else
            {
                return null;
            }
        }

        public override void SetParameter(byte[] param)
        {
            // Reads back from the start of the same counter position used by GetParameter. The
            // order of the calls below sets which bytes each value takes, so the two placeholder
            // voltages are read into copies.
            this.Values[(int)enumKiDisCCCV.DchgTime].SetSerializeCounter(4);

            // Each deserialized copy is discarded once read. The read still advances past the
            // bytes that GetParameter filled with its placeholders.
            this.pfx2500.GetCutVoltClone().BinaryDeSerialize(param);
            this.Values[(int)enumKiDisCCCV.DchgTime].BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.RestTime].BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.Current].BinaryDeSerialize(param);
            this.pfx2500.GetCapaVoltClone().BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.Voltage].BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.MaxTemp].BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.RestTemp].BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.CurrCapa].BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.CVTime].BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.ITCurrent].BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.ITTime].BinaryDeSerialize(param);
            Values[(int)enumKiDisCCCV.CellCVVolt].BinaryDeSerialize(param);

            return;
        }

        /// <summary>
        /// Builds the display list: a condition header, step and profile numbers, profile-name
        /// fields, a settings header, the step values and then the profile-name list. With SeqNo 0
        /// and ProfNo 2, the second row reads "S1  /  P3".
        /// </summary>
        public override IKiValue[] GetSettingList()
        {
            List<IKiValue> al = new List<IKiValue>();

            al.Add(new DefaultValue(0, "CONDITION", "", 20));
            al.Add(new DefaultValue(0, "SeqNo_ProfNo", "S" + (this.SeqNo + 1).ToString() + "  /  P" + (this.ProfNo + 1).ToString(), 30));

            al.Add(new DefaultValue(0, this.profileName.kiType.Caption, this.profileName.LocalTypeName, 30));
            al.Add(this.profileName.kiProfileName);
            al.Add(this.profileName.kiMemo);
            al.Add(this.profileName.kiCategory1);
            al.Add(this.profileName.kiCategory2);

            al.Add(new DefaultValue(0, "SETLIST_SETTING", "", 20));

            // Some slots are shown in pairs on one row: Voltage with CVTime, ITCurrent with
            // ITTime, and RestTemp with the slot right after it. The partner indexes fall into the
            // empty branches below, so they are not listed twice.
            for (int i = 0; i < Values.Length; i++)
            {
                if (i == (int)enumKiDisCCCV.Voltage)
                {
                    al.Add(new DefaultValue(0, "CVVOLT_CVTIME", Values[(int)enumKiDisCCCV.Voltage].GetStrMessage() + Values[(int)enumKiDisCCCV.Voltage].Suffix + " / "
                            + Values[(int)enumKiDisCCCV.CVTime].GetStrMessage(), 30));
                }
                else if (i == (int)enumKiDisCCCV.ITCurrent)
                {
                    // With IT off, only the current is shown, followed by None instead of the
                    // time.
                    if (EnableIT)
                    {
                        al.Add(new DefaultValue(0, "ITCURR_ITTIME", Values[(int)enumKiDisCCCV.ITCurrent].GetStrMessage() + Values[(int)enumKiDisCCCV.ITCurrent].Suffix + " / "
                            + Values[(int)enumKiDisCCCV.ITTime].GetStrMessage(), 30));
                    }
                    else
                    {
                        al.Add(new DefaultValue(0, "ITCURR_ITTIME", Values[(int)enumKiDisCCCV.ITCurrent].GetStrMessage() + " / " + msgtxt.None, 30));
                    }
                }
                else if (i == (int)enumKiDisCCCV.RestTemp)
                {
                    // With the rest temperature off, the row shows its text followed by None
                    // instead of the partner slot.
                    if (EnableDchgRestTemp)
                    {
                        al.Add(new DefaultValue(0, "RestTemp", Values[(int)enumKiDisCCCV.RestTemp].GetStrMessage() + Values[(int)enumKiDisCCCV.RestTemp].Suffix + " / "
                                    + Values[(int)enumKiDisCCCV.RestTemp + 1].GetStrMessage(), 30));
                    }
                    else
                    {
                        al.Add(new DefaultValue(0, "RestTemp", Values[(int)enumKiDisCCCV.RestTemp].GetStrMessage() + " / " + msgtxt.None, 30));
                    }
                }
                else if (i == (int)enumKiDisCCCV.CVTime) ;
                else if (i == (int)enumKiDisCCCV.ITTime) ;
                else if (i == (int)enumKiDisCCCV.RestTemp + 1) ;
                else if (i == (int)enumKiDisCCCV.CellCVVolt)
                {
                    // A disabled cell CV voltage is listed as a new row with its caption and None,
                    // instead of the value itself.
                    if (Values[i].Enabled)
                    {
                        al.Add(Values[i]);
                    }
                    else
                    {
                        al.Add(new DefaultValue(0, Values[i].Caption, msgtxt.None, 30));
                    }
                }
                else
                {
                    al.Add(Values[i]);
                }
            }
            al.AddRange(this.profileName.GetProfileNameList());

            return al.ToArray();
        }

        /// <summary>
        /// Each installed option uses four cutoff entries. With KiNum 2, for example, entries 0 to
        /// 7 are listed. A count of 0 returns null rather than an empty list. OpMeasEnable must
        /// have at least KiNum × 4 elements.
        /// </summary>
        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            int opNum = op01pfx.Op01Info.KiNum.ToInt32();
            Op01Measure[] opMeasEnable = op01pfx.OpMeasEnable;
            List<IKiValue> values = new List<IKiValue>();

            if (opNum == 0)
            {
                return null;
            }
            values.Add(new DefaultValue(0, "OP_CONDITION", "", 20));
            string cutVolt, maxTemp;
            for (int i = 0; i < (int)opNum * 4; i++)
            {
                if (this.oPCutoffDis[i] != null)
                {
                    // The cutoff voltage is shown only when both the option's measurement and the
                    // entry itself enable it, and the temperature only under the same rule.
                    // Otherwise None is shown.
                    if (opMeasEnable[i].OpVoltEnable && this.oPCutoffDis[i].Enable)
                    {
                        cutVolt = oPCutoffDis[i].KiCutVolt.GetStrMessage() + this.oPCutoffDis[i].KiCutVolt.Suffix;
                    }
                    else
                    {
                        cutVolt = msgtxt.None;
                    }

                    if (opMeasEnable[i].OpTempEnable && this.oPCutoffDis[i].TempEnable)
                    {
                        maxTemp = oPCutoffDis[i].KiMaxTemp.GetStrMessage() + this.oPCutoffDis[i].KiMaxTemp.Suffix;
                    }
                    else
                    {
                        maxTemp = msgtxt.None;
                    }
                    values.Add(new DefaultValue(0, "OPDIS_CUTCOND" + i.ToString(), cutVolt + " / " + maxTemp, 25));
                }
            }

            // A None row for the margin is added first, using entry 0's caption, so entry 0 must
            // be non-null. When any listed entry has UnbEnable set, that row is swapped for entry
            // 0's margin value, and the loop stops at the first such entry.
            values.Add(new DefaultValue(0, this.oPCutoffDis[0].KiUnblanceMargin.Caption, msgtxt.None, 25));
            for (int i = 0; i < (int)opNum * 4; i++)
            {
                if (this.oPCutoffDis[i] != null && this.oPCutoffDis[i].UnbEnable)
                {
                    values.RemoveAt(values.Count - 1);
                    values.Add(this.oPCutoffDis[0].KiUnblanceMargin);
                    break;
                }
            }

            return values.ToArray();
        }

        /// <summary>
        /// Returns the discharge time slot as an integer, the same conversion SetRecord uses for
        /// that column.
        /// </summary>
        public override int GetTimeSec()
        {
            return this.Values[(int)enumKiDisCCCV.DchgTime].ToInt32();
        }
        public override int GetRestTimeSec()
        {
            return this.Values[(int)enumKiDisCCCV.RestTime].ToInt32();
        }

        /// <summary>
        /// Reads profile-name values and then every Values slot in index order, inside
        /// ProfileDisCCCV and DisCCCV elements. When a Child element follows, the reader stays
        /// positioned on it with DisCCCV still open.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            reader.ReadStartElement("ProfileDisCCCV");

            reader.ReadStartElement("DisCCCV");
            //PN
            for (int i = 0; i < this.profileName.kiPNValues.Length; i++)
            {
                this.profileName.kiPNValues[i].ReadXml(reader);
            }
            for (int i = 0; i < Values.Length; i++)
            {
                this.Values[i].ReadXml(reader);
            }

            if (reader.IsStartElement("Child") == false)
            {
                reader.ReadEndElement();
            }
        }
        /// <summary>
        /// Checks the listed slots in order and returns the first ArgumentException message. Next
        /// comes the power check: with current 10 and nominal voltage 48, 480 above a discharge
        /// power of 400 returns the capacity warning. Otherwise the base class result is returned.
        /// </summary>
        public override string Error
        {
            get
            {
                try
                {
                    Values[(int)enumKiDisCCCV.CVTime].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.CurrCapa].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.ITCurrent].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.ITTime].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.DchgTime].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.RestTime].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.RestTemp].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.MaxTemp].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.Current].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.Voltage].ChkErrMsg();
                    Values[(int)enumKiDisCCCV.CellCVVolt].ChkErrMsg();
                }
                catch (ArgumentException e)
                {
                    return e.Message;
                }

                if (Values[(int)enumKiDisCCCV.Current].ToDouble() * _NominalVoltage > this.pfx2500.GetDisPower())
                {
                    return msgtxt.WARN_DCHG_CAPACITY_OVER;
                }
                return base.Error;
            }
        }

        /// <summary>
        /// Maps a bound column name to the error text of its slot. "Capacity" is the key for the
        /// CurrCapa slot, and any name not listed returns null.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                string s = columnName;

                switch (s)
                {
                    case "CVTime":
                        return Values[(int)enumKiDisCCCV.CVTime].GetErrMsg();
                    case "Capacity":
                        return Values[(int)enumKiDisCCCV.CurrCapa].GetErrMsg();
                    case "ItCurrent":
                        return Values[(int)enumKiDisCCCV.ITCurrent].GetErrMsg();
                    case "ItTime":
                        return Values[(int)enumKiDisCCCV.ITTime].GetErrMsg();
                    case "DchgTime":
                        return Values[(int)enumKiDisCCCV.DchgTime].GetErrMsg();
                    case "DchgCurrent":
                        return Values[(int)enumKiDisCCCV.Current].GetErrMsg();
                    case "DchgMaxTemp":
                        return Values[(int)enumKiDisCCCV.MaxTemp].GetErrMsg();
                    case "DchgRestTime":
                        return Values[(int)enumKiDisCCCV.RestTime].GetErrMsg();
                    case "DchgRestTemp":
                        return Values[(int)enumKiDisCCCV.RestTemp].GetErrMsg();
                    case "DchgCvVolt":
                        return Values[(int)enumKiDisCCCV.Voltage].GetErrMsg();
                    case "UnbMargin":
                        return this.unbMargin.GetErrMsg();
                    case "DischgCellCVVoltage":
                        return Values[(int)enumKiDisCCCV.CellCVVolt].GetErrMsg();
                }
                return null;
            }
        }

        /// <summary>
        /// Database table for this step type. SetRecord and the database constructor use its
        /// columns.
        /// </summary>
        public override string GetTableName()
        {
            return "tblCCCVDischarge";
        }

        public override void OnDeserialized()
        {
            return;
        }

        /// <summary>
        /// Nothing is done when either the incoming link or this step's Link is null. InValue 1
        /// selects the discharge time as a result, InValue 3 selects the CV time as a non-result,
        /// and any other value passes id 0 with isResults false to the base overload.
        /// </summary>
        public override void SetChainResult(Link val)
        {
            bool isResults = false;
            if (val == null)
            {
                return;
            }
            if (Link == null)
            {
                return;
            }

            int id = 0;
            switch (Link.InValue)
            {
                case 1:
                    id = (int)enumKiDisCCCV.DchgTime;
                    isResults = true;
                    break;
                case 3:
                    id = (int)enumKiDisCCCV.CVTime;
                    break;
                default:
                    break;
            }
            SetChainResult(val.Value, id, isResults);
        }
    }
    #endregion

    /// <summary>
    /// Condition with two boolean flags. The parameterless constructor only fixes the slot indexes
    /// from enumBordrate, and the two-argument one also creates the Values array and both slots.
    /// </summary>
    [Serializable()]
    public class Module : AbstractCondition
    {
        #region ctor
        public Module()
        {
            this.bDUTConfirmCombine = (int)enumBordrate.DUTConfirmCombine;
            this.bAverage = (int)enumBordrate.Average;
        }
        public Module(bool dUTConfirmCombine, bool average)
            : this()
        {
            // Both slot indexes come from enumBordrate, and this two-slot array holds them. Values
            // outside 0 and 1 would throw on assignment.
            this.Values = new IKiValue[2];
            this.Values[this.bDUTConfirmCombine] = new DefaultValue(31001, "DUTConfirmCombine", dUTConfirmCombine, 0);
            this.Values[this.bAverage] = new DefaultValue(31002, "Average", average, 0);

            SetCaption("Module");
        }
        #endregion

        #region interface
        int bDUTConfirmCombine;
        int bAverage;
        #endregion

        #region public bool
        //for XMLation
        /// <summary>DUTConfirmと合体</summary>
        public bool DUTConfirmCombine { get { return Boolean.Parse(this.Values[this.bDUTConfirmCombine].Text); } set { this.Values[this.bDUTConfirmCombine].Text = value.ToString(); } }
        /// <summary>Convert平均化チェック</summary>
        public bool Average { get { return Boolean.Parse(this.Values[this.bAverage].Text); } set { this.Values[this.bAverage].Text = value.ToString(); } }
        #endregion

        #region [XmlIgnore] Interface
        /// <summary>
        /// XmlIgnore keeps the IKiValue objects out of XmlSerializer output, so only the bool
        /// properties above are written. The setter replaces the whole slot object.
        /// </summary>
        [XmlIgnore]
        public IKiValue kiDUTConfirmCombine
        {
            get { return this.Values[this.bDUTConfirmCombine]; }
            set { this.Values[this.bDUTConfirmCombine] = value; }
        }
        [XmlIgnore]
        public IKiValue kiAverage
        {
            get { return this.Values[this.bAverage]; }
            set { this.Values[this.bAverage] = value; }
        }
        #endregion

        #region IConditionModel Members
        /// <summary>
        /// Only the Checked state of each slot is carried over. The clone gets new slots and the
        /// caption "Module" from the two-argument constructor.
        /// </summary>
        public override IConditionModel Clone()
        {
            Module o = new Module(this.Values[this.bDUTConfirmCombine].Checked, this.Values[this.bAverage].Checked);

            return o;
        }

        //interface不要
        public override IConditionModel GetChild(int id)
        {
            // Module has no child conditions.
            return null;
        }
        #endregion

        /// <summary>
        /// Module has no values to check.
        /// </summary>
        public override void ChkErrMsg()
        {
        }

        public override void OnDeserialized()
        {
        }

        public override string this[string columnName]
        {
            get
            {
                return null;
            }
        }

        public override string Error
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Module has no binary form. A call here throws NotSupportedException, so callers must not
        /// send it to the device.
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Like GetParameter, reading Module settings back from a binary buffer throws
        /// NotSupportedException.
        /// </summary>
        public override void SetParameter(byte[] param)
        {
            throw new NotSupportedException();
        }
    }
}
