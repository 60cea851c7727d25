/*
 * Holds the settings of one constant-current, constant-voltage charge step and moves them between
 * the editor, the database, XML and the device. The state is eleven parameter values in Values,
 * one unbalance margin kept apart in unbMargin, twelve cutoff entries in oPCutoffChg, and a
 * ProfileSL01. Every constructor calls Preprocessing_Chg_CCCV first to allocate the arrays, and
 * all but the copy constructor then load model defaults from pfx2500 through SetValuesChgCcCv
 * before overwriting them from their source. From there SetRecord writes the state to a record,
 * GetParameter packs it into device bytes that SetParameter reads back in the same order, the list
 * methods build display rows, and Error plus the indexer validate it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using dao;
using MelmeVo;

namespace ConditionModel {
    /// <summary>
    /// Profile for a CC-CV charge step: defaults come from the Pfx2500 model object, and each
    /// cutoff entry is keyed to a record suffix of the form group_slot.
    /// </summary>
    [Serializable]
    public class ProfileChgCCCV : AbstractProfile {
        /// <summary>
        /// Clipboard buffer for OpCopy and OpPaste; null until the first copy, so a paste before
        /// any copy does nothing.
        /// </summary>
        private OPCutoffChg _opcopy;

        /// <summary>
        /// These four fields only hold the value last cast by the time properties below; no other
        /// code here reads them.
        /// </summary>
        private DefaultTimeValue dtChgTime;
        private DefaultTimeValue dtRestTime;
        private DefaultTimeValue dtItTime;
        private DefaultTimeValue dtCvTime;

        /// <summary>
        /// Must run before SetValuesChgCcCv, because that method indexes into the Values array
        /// allocated here; it also fixes the profile type used by the record constructor for its
        /// cutoffs.
        /// </summary>
        private void Preprocessing_Chg_CCCV() {
            // Twelve slots match the twelve suffixes 1_1 to 3_4 used by the record methods; every
            // constructor later replaces this array with a filled one.
            oPCutoffChg = new OPCutoffChg[12];
            // SetValuesChgCcCv fills each of these eleven slots, one per charge parameter.
            Values = new IKiValue[11];

            // The unbalance margin is held outside Values in field unbMargin. It is not packed into device
            // bytes, but it is stored in the database and copied to each cutoff.
            unbMargin = pfx2500.GetUnbalanceMarginClone();

            sProfileType = "ChgCCCV";
            _enumProfileType = enumProfileType.PROFILE_CHG_CC_CV;
        }

        /// <summary>
        /// Loads each parameter with a fresh default clone from pfx2500, so a new profile starts
        /// from the model's limits and captions, and later loaders only overwrite the Text and
        /// Enabled fields.
        /// </summary>
        private void SetValuesChgCcCv() {
            Values[(int)enm_CC_CV_Param.ChgCurr] = pfx2500.GetCurrClone();
            Values[(int)enm_CC_CV_Param.ChgTime] = pfx2500.GetTimeClone();
            Values[(int)enm_CC_CV_Param.CVVolt] = pfx2500.GetCVVoltClone();
            Values[(int)enm_CC_CV_Param.CVTime] = pfx2500.GetCVTimeClone();
            Values[(int)enm_CC_CV_Param.ITCurr] = pfx2500.GetChgITCurrClone();
            Values[(int)enm_CC_CV_Param.ITTime] = pfx2500.GetITTimeClone();
            Values[(int)enm_CC_CV_Param.MaxTemp] = pfx2500.GetMaxTempClone();
            Values[(int)enm_CC_CV_Param.RestTime] = pfx2500.GetRestTimeClone();
            Values[(int)enm_CC_CV_Param.RestTemp] = pfx2500.GetRestTempClone();
            Values[(int)enm_CC_CV_Param.RestTimeD] = pfx2500.GetExtendRestTimeClone();
            // Replacing unbMargin here discards the clone made in preprocessing. The caption must be set
            // so the database field name matches.
            unbMargin = pfx2500.GetUnbalanceMarginClone();
            unbMargin.Caption = "CellUnbMargin";
            Values[(int)enm_CC_CV_Param.CellCVVolt] = pfx2500.GetChgCellCVVoltageClone();
        }

        /// <summary>
        /// Creates a new profile for a model ID and voltage range, building its own Pfx2500 so
        /// defaults match that model.
        /// </summary>
        public ProfileChgCCCV(int ID, enumVoltRange voltRange, IDTable idTable) {
            pfx2500 = new Pfx2500();
            pfx2500.setModelID(ID);
            pfx2500.VoltRange = voltRange;

            // The model ID is set before preprocessing, so the defaults taken from pfx2500 below
            // already reflect this model.
            SetModelID(ID, idTable, voltRange);
            Preprocessing_Chg_CCCV();
            Preprocessing_ProfileName_New("CC-CV Charge");

            // Defaults are loaded after the profile name is set up, and the cutoffs and
            // ProfileSL01 are built from the same pfx2500 so they share its model settings.
            SetValuesChgCcCv();

            oPCutoffChg = NewOPCutoffChg(pfx2500);
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_CHG_CC_CV);
            SetCaption("ChgCCCV");
        }

        /// <summary>
        /// Creates a default profile on an existing Pfx2500, with the same steps as the constructor
        /// above except for the model setup.
        /// </summary>
        public ProfileChgCCCV(Pfx2500 pfx2500) {
            this.pfx2500 = pfx2500;

            Preprocessing_Chg_CCCV();
            Preprocessing_ProfileName_New("CC-CV Charge");

            SetValuesChgCcCv();

            oPCutoffChg = NewOPCutoffChg(pfx2500);
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_CHG_CC_CV);
            SetCaption("ChgCCCV");
        }

        /// <summary>
        /// Copy constructor used by Clone: the base takes the links, jumps and profile name, and
        /// the values and cutoffs come from clones of the given arrays.
        /// </summary>
        public ProfileChgCCCV(IKiValue[] val, OPCutoffChg[] op, Pfx2500 pfx2500, Link link, Link linkOut, List<Jump> jump, ProfileName pn)
            : base(link, linkOut, jump, pn) {

            this.pfx2500 = pfx2500;
            Preprocessing_Chg_CCCV();

            // This replaces the array allocated in preprocessing, so SetValuesChgCcCv is not
            // needed here; note that unbMargin keeps the preprocessing clone, which Clone replaces
            // afterwards.
            Values = CloneValue(val);

            oPCutoffChg = CloneOPCutoffChg(op);
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_CHG_CC_CV);
            SetCaption("ChgCCCV");
        }

        /// <summary>
        /// Loads a profile from XML; the reads must follow the element order that the writer
        /// produced: profile name, the eleven values, the sequence data, then a Child element
        /// holding the cutoffs and the ProfileSL01.
        /// </summary>
        public ProfileChgCCCV(XmlReader reader, string name, Pfx2500 pfx2500) {
            this.pfx2500 = pfx2500;

            Preprocessing_Chg_CCCV();

            // The profile name is read straight from the reader instead of being created new, so
            // the name values come first in the stream.
            profileName = new ProfileName(reader, "CC-CV Charge", pfx2500);

            SetValuesChgCcCv();

            // Defaults are loaded first so each value has its type and caption, then each ReadXml
            // overwrites it in array order.
            for (int i = 0; i < Values.Length; i++) {
                ((IXmlSerializable)Values[i]).ReadXml(reader);
            }

            ReadXmlSeqPorf(reader);

            // 자식 노드 시작
            reader.ReadStartElement("Child");
            // The cutoffs and ProfileSL01 must be read inside the Child element, in that order,
            // before its end element is consumed.
            oPCutoffChg = NewOPCutoffChg(reader, pfx2500);
            // The shared margin is taken from the first cutoff read above, so it survives an
            // XML load.
            if (oPCutoffChg[0] != null) {
                unbMargin.Text = oPCutoffChg[0].KiUnblanceMargin.Text;
            }
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_CHG_CC_CV);
            m_ProfileSL01.ReadXml(reader);
            // Closes the Child element opened above, leaving the reader after this profile.
            reader.ReadEndElement();
            SetCaption(name);
        }

        /// <summary>
        /// Loads a profile from a database record, starting from full defaults so any field that
        /// cannot be read keeps its model default.
        /// </summary>
        public ProfileChgCCCV(Recordset dbRs, Pfx2500 pfx2500) {
            this.pfx2500 = pfx2500;

            Preprocessing_Chg_CCCV();
            Preprocessing_ProfileName_New("CC-CV Charge");

            SetValuesChgCcCv();
            oPCutoffChg = NewOPCutoffChg(pfx2500);

            // If a field lookup or bool.Parse throws, the empty catch stops reading at that point:
            // values already read keep the record's text, later values keep their defaults, and
            // cutoffs not yet reached stay as built by NewOPCutoffChg.
            try {
                // Each value's Caption is its column name, and the Enabled flag is stored in a
                // column named by that caption plus sTableEnable.
                _ProfileID = dbRs.Fields[sProfileID].Value.ToString();
                Values[(int)enm_CC_CV_Param.ChgCurr].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.ChgCurr].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.CVVolt].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.CVVolt].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.ChgTime].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.ChgTime].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.MaxTemp].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.MaxTemp].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.CVTime].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.CVTime].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.ITCurr].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.ITCurr].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.ITTime].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.ITTime].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.RestTime].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.RestTime].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.RestTemp].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.RestTemp].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.MaxTemp].Enabled = bool.Parse(dbRs.Fields[Values[(int)enm_CC_CV_Param.MaxTemp].Caption + sTableEnable].Value.ToString());
                Values[(int)enm_CC_CV_Param.ITCurr].Enabled = bool.Parse(dbRs.Fields[Values[(int)enm_CC_CV_Param.ITCurr].Caption + sTableEnable].Value.ToString());
                Values[(int)enm_CC_CV_Param.ITTime].Enabled = bool.Parse(dbRs.Fields[Values[(int)enm_CC_CV_Param.ITCurr].Caption + sTableEnable].Value.ToString());
                Values[(int)enm_CC_CV_Param.RestTemp].Enabled = bool.Parse(dbRs.Fields[Values[(int)enm_CC_CV_Param.RestTemp].Caption + sTableEnable].Value.ToString());
                Values[(int)enm_CC_CV_Param.RestTimeD].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.RestTimeD].Caption].Value.ToString();
                unbMargin.Text = dbRs.Fields[unbMargin.Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.CellCVVolt].Text = dbRs.Fields[Values[(int)enm_CC_CV_Param.CellCVVolt].Caption].Value.ToString();
                Values[(int)enm_CC_CV_Param.CellCVVolt].Enabled = bool.Parse(dbRs.Fields[Values[(int)enm_CC_CV_Param.CellCVVolt].Caption + sTableEnable].Value.ToString());

                // Cutoff index i uses suffix (i / 4 + 1)_(i % 4 + 1); for example index 6 gives 6
                // / 4 = 1 and 6 % 4 = 2, so suffix 2_3.
                oPCutoffChg[0] = new OPCutoffChg(dbRs, "1_1", _enumProfileType, pfx2500);
                oPCutoffChg[1] = new OPCutoffChg(dbRs, "1_2", _enumProfileType, pfx2500);
                oPCutoffChg[2] = new OPCutoffChg(dbRs, "1_3", _enumProfileType, pfx2500);
                oPCutoffChg[3] = new OPCutoffChg(dbRs, "1_4", _enumProfileType, pfx2500);
                oPCutoffChg[4] = new OPCutoffChg(dbRs, "2_1", _enumProfileType, pfx2500);
                oPCutoffChg[5] = new OPCutoffChg(dbRs, "2_2", _enumProfileType, pfx2500);
                oPCutoffChg[6] = new OPCutoffChg(dbRs, "2_3", _enumProfileType, pfx2500);
                oPCutoffChg[7] = new OPCutoffChg(dbRs, "2_4", _enumProfileType, pfx2500);
                oPCutoffChg[8] = new OPCutoffChg(dbRs, "3_1", _enumProfileType, pfx2500);
                oPCutoffChg[9] = new OPCutoffChg(dbRs, "3_2", _enumProfileType, pfx2500);
                oPCutoffChg[10] = new OPCutoffChg(dbRs, "3_3", _enumProfileType, pfx2500);
                oPCutoffChg[11] = new OPCutoffChg(dbRs, "3_4", _enumProfileType, pfx2500);
            } catch { }

            SetCaption("ChgCCCV");
        }

        /// <summary>
        /// Copies cutoff number no into the buffer as a clone, so later edits to that cutoff do not
        /// change the copied settings.
        /// </summary>
        public override void OpCopy(int no) {
            _opcopy = (OPCutoffChg)oPCutoffChg[no].Clone();
        }

        /// <summary>
        /// Pastes the six voltage, unbalance and temperature settings from the buffer into cutoff
        /// number no; other fields of the target stay as they are.
        /// </summary>
        public override void OpPaste(int no) {
            if (_opcopy == null) {
                return;
            }

            oPCutoffChg[no].Enable = _opcopy.Enable;
            oPCutoffChg[no].MaxVolt = _opcopy.MaxVolt;
            oPCutoffChg[no].UnbEnable = _opcopy.UnbEnable;
            oPCutoffChg[no].UnbMgn = _opcopy.UnbMgn;
            oPCutoffChg[no].TempEnable = _opcopy.TempEnable;
            oPCutoffChg[no].MaxTemp = _opcopy.MaxTemp;

            // The buffer is refilled from the target after pasting, so it stays non-null and a
            // further paste applies the same six settings again.
            _opcopy = null;
            _opcopy = (OPCutoffChg)oPCutoffChg[no].Clone();
        }

        /// <summary>
        /// Writes the profile to a record with the same column names and cutoff suffixes the record
        /// constructor reads; a failing field ends the writing there because of the empty catch.
        /// </summary>
        public override void SetRecord(Recordset dbRs) {
            try {
                dbRs.Fields[Values[(int)enm_CC_CV_Param.ChgCurr].Caption].Value = Values[(int)enm_CC_CV_Param.ChgCurr].Text;
                dbRs.Fields[Values[(int)enm_CC_CV_Param.CVVolt].Caption].Value = Values[(int)enm_CC_CV_Param.CVVolt].Text;
                // Time values are stored as integers from ToInt32, while the other values are
                // stored as their text.
                dbRs.Fields[Values[(int)enm_CC_CV_Param.ChgTime].Caption].Value = Values[(int)enm_CC_CV_Param.ChgTime].ToInt32();
                dbRs.Fields[Values[(int)enm_CC_CV_Param.MaxTemp].Caption].Value = Values[(int)enm_CC_CV_Param.MaxTemp].Text;
                dbRs.Fields[Values[(int)enm_CC_CV_Param.CVTime].Caption].Value = Values[(int)enm_CC_CV_Param.CVTime].ToInt32();
                dbRs.Fields[Values[(int)enm_CC_CV_Param.ITCurr].Caption].Value = Values[(int)enm_CC_CV_Param.ITCurr].Text;
                dbRs.Fields[Values[(int)enm_CC_CV_Param.ITTime].Caption].Value = Values[(int)enm_CC_CV_Param.ITTime].ToInt32();
                dbRs.Fields[Values[(int)enm_CC_CV_Param.RestTime].Caption].Value = Values[(int)enm_CC_CV_Param.RestTime].ToInt32();
                dbRs.Fields[Values[(int)enm_CC_CV_Param.RestTemp].Caption].Value = Values[(int)enm_CC_CV_Param.RestTemp].Text;
                dbRs.Fields[Values[(int)enm_CC_CV_Param.MaxTemp].Caption + sTableEnable].Value = Values[(int)enm_CC_CV_Param.MaxTemp].Enabled;
                dbRs.Fields[Values[(int)enm_CC_CV_Param.ITCurr].Caption + sTableEnable].Value = Values[(int)enm_CC_CV_Param.ITCurr].Enabled;
                dbRs.Fields[Values[(int)enm_CC_CV_Param.RestTemp].Caption + sTableEnable].Value = Values[(int)enm_CC_CV_Param.RestTemp].Enabled;
                dbRs.Fields[unbMargin.Caption].Value = unbMargin.Text;
                dbRs.Fields[Values[(int)enm_CC_CV_Param.RestTimeD].Caption].Value = Values[(int)enm_CC_CV_Param.RestTimeD].Text;
                dbRs.Fields[Values[(int)enm_CC_CV_Param.CellCVVolt].Caption].Value = Values[(int)enm_CC_CV_Param.CellCVVolt].Text;
                dbRs.Fields[Values[(int)enm_CC_CV_Param.CellCVVolt].Caption + sTableEnable].Value = Values[(int)enm_CC_CV_Param.CellCVVolt].Enabled;

                // Same index-to-suffix mapping as the record constructor: index 11 gives 11 / 4 +
                // 1 = 3 and 11 % 4 + 1 = 4, so 3_4.
                oPCutoffChg[0].setRecord(dbRs, "1_1", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[1].setRecord(dbRs, "1_2", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[2].setRecord(dbRs, "1_3", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[3].setRecord(dbRs, "1_4", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[4].setRecord(dbRs, "2_1", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[5].setRecord(dbRs, "2_2", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[6].setRecord(dbRs, "2_3", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[7].setRecord(dbRs, "2_4", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[8].setRecord(dbRs, "3_1", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[9].setRecord(dbRs, "3_2", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[10].setRecord(dbRs, "3_3", enumProfileType.PROFILE_CHG_CC_CV);
                oPCutoffChg[11].setRecord(dbRs, "3_4", enumProfileType.PROFILE_CHG_CC_CV);
            } catch { }
        }

        public IKiValue KiCVVolt { get { return Values[(int)enm_CC_CV_Param.CVVolt]; } }

        public IKiValue KiCVTime { get { return Values[(int)enm_CC_CV_Param.CVTime]; } }


        public IKiValue KiITCurr { get { return Values[(int)enm_CC_CV_Param.ITCurr]; } }

        public IKiValue KiITTime { get { return Values[(int)enm_CC_CV_Param.ITTime]; } }

        /// <summary>
        /// The time properties cast the stored value to DefaultTimeValue and go through its Time_M
        /// text, so that slot must hold a DefaultTimeValue or the cast throws.
        /// </summary>
        public string CVTime {
            get {
                dtCvTime = (DefaultTimeValue)Values[(int)enm_CC_CV_Param.CVTime];
                return dtCvTime.Time_M;
            }
            set {
                dtCvTime = (DefaultTimeValue)Values[(int)enm_CC_CV_Param.CVTime];
                dtCvTime.Time_M = value;
            }
        }

        public string ITCurr {
            get { return Values[(int)enm_CC_CV_Param.ITCurr].Text; }
            set { Values[(int)enm_CC_CV_Param.ITCurr].Text = value; }
        }

        /// <summary>
        /// Setting this enables or disables both the IT current and the IT time together, while
        /// EnableITTime below changes only the time.
        /// </summary>
        public bool EnableITCurr {
            get { return Values[(int)enm_CC_CV_Param.ITCurr].Enabled; }
            set {
                Values[(int)enm_CC_CV_Param.ITCurr].Enabled = value;
                Values[(int)enm_CC_CV_Param.ITTime].Enabled = value;
            }
        }

        public string ITTime {
            get {
                dtItTime = (DefaultTimeValue)Values[(int)enm_CC_CV_Param.ITTime];
                return dtItTime.Time_M;
            }
            set {
                dtItTime = (DefaultTimeValue)Values[(int)enm_CC_CV_Param.ITTime];
                dtItTime.Time_M = value;
            }
        }

        public bool EnableITTime {
            get { return Values[(int)enm_CC_CV_Param.ITTime].Enabled; }
            set { Values[(int)enm_CC_CV_Param.ITTime].Enabled = value; }
        }

        public string ChgTime {
            get {
                dtChgTime = (DefaultTimeValue)Values[(int)enm_CC_CV_Param.ChgTime];
                return dtChgTime.Time_M;
            }
            set {
                dtChgTime = (DefaultTimeValue)Values[(int)enm_CC_CV_Param.ChgTime];
                dtChgTime.Time_M = value;
            }
        }

        public IKiValue KiChgTime { get { return Values[(int)enm_CC_CV_Param.ChgTime]; } }

        public string ChgCurrent {
            get { return Values[(int)enm_CC_CV_Param.ChgCurr].Text; }
            set { Values[(int)enm_CC_CV_Param.ChgCurr].Text = value; }
        }

        public IKiValue KiChgCurrent { get { return Values[(int)enm_CC_CV_Param.ChgCurr]; } }

        public string ChgMaxTemp {
            get { return Values[(int)enm_CC_CV_Param.MaxTemp].Text; }
            set { Values[(int)enm_CC_CV_Param.MaxTemp].Text = value; }
        }

        public IKiValue KiChgMaxTemp { get { return Values[(int)enm_CC_CV_Param.MaxTemp]; } }

        public bool EnableChgMaxTemp {
            get { return Values[(int)enm_CC_CV_Param.MaxTemp].Enabled; }
            set { Values[(int)enm_CC_CV_Param.MaxTemp].Enabled = value; }
        }

        /// <summary>
        /// Same cast and Time_M access as CVTime, applied to the rest time value.
        /// </summary>
        public string ChgRestTime {
            get {
                dtRestTime = (DefaultTimeValue)Values[(int)enm_CC_CV_Param.RestTime];
                return dtRestTime.Time_M;
            }
            set {
                dtRestTime = (DefaultTimeValue)Values[(int)enm_CC_CV_Param.RestTime];
                dtRestTime.Time_M = value;
            }
        }

        public IKiValue KiChgRestTime { get { return Values[(int)enm_CC_CV_Param.RestTime]; } }

        public string ChgRestTemp {
            get { return Values[(int)enm_CC_CV_Param.RestTemp].Text; }
            set { Values[(int)enm_CC_CV_Param.RestTemp].Text = value; }
        }

        public IKiValue KiChgRestTemp { get { return Values[(int)enm_CC_CV_Param.RestTemp]; } }

        public bool EnableChgRestTemp {
            get { return Values[(int)enm_CC_CV_Param.RestTemp].Enabled; }
            set { Values[(int)enm_CC_CV_Param.RestTemp].Enabled = value; }
        }

        public string ChgCvVolt {
            get { return Values[(int)enm_CC_CV_Param.CVVolt].Text; }
            set { Values[(int)enm_CC_CV_Param.CVVolt].Text = value; }
        }

        public IKiValue KiChgCellCVVoltage { get { return Values[(int)enm_CC_CV_Param.CellCVVolt]; } }

        public string ChgCellCVVoltage {
            get { return Values[(int)enm_CC_CV_Param.CellCVVolt].Text; }
            set { Values[(int)enm_CC_CV_Param.CellCVVolt].Text = value; }
        }

        public bool EnableChgCellCVVoltage {
            get { return Values[(int)enm_CC_CV_Param.CellCVVolt].Enabled; }
            set { Values[(int)enm_CC_CV_Param.CellCVVolt].Enabled = value; }
        }

        /// <summary>
        /// The margin text is shared: setting it here also writes it into each cutoff's margin, so
        /// the cutoffs and unbMargin stay in step.
        /// </summary>
        public string UnbMargin {
            get { return unbMargin.Text; }
            set {
                unbMargin.Text = value;

                for (int i = 0; i < oPCutoffChg.Length; i++) {
                    oPCutoffChg[i].KiUnblanceMargin.Text = value;
                }
            }
        }

        public IKiValue KiUnbMargin { get { return unbMargin; } }

        /// <summary>
        /// The RestTimeD value is a DefaultEnum whose index 0 is the extend flag read here and
        /// whose index 1 is the shorten flag used below.
        /// </summary>
        public bool EnableExtendRestTime {
            get {
                DefaultEnum e = (DefaultEnum)Values[(int)enm_CC_CV_Param.RestTimeD];
                return e[0];
            }
            set {
                DefaultEnum e = (DefaultEnum)Values[(int)enm_CC_CV_Param.RestTimeD];
                e[0] = value;
            }
        }

        public bool EnableShortenRestTime {
            get {
                DefaultEnum e = (DefaultEnum)Values[(int)enm_CC_CV_Param.RestTimeD];
                return e[1];
            }
            set {
                DefaultEnum e = (DefaultEnum)Values[(int)enm_CC_CV_Param.RestTimeD];
                e[1] = value;
            }
        }


        /// <summary>
        /// Makes a separate copy that has its own value and cutoff arrays, with this profile's
        /// links, name and caption.
        /// </summary>
        public override IConditionModel Clone() {
            // The caption is saved because the copy constructor sets it to ChgCCCV, and it is
            // restored on the copy below.
            string tmpCaption = Caption;

            ProfileChgCCCV tmp = new ProfileChgCCCV(Values, oPCutoffChg, pfx2500, _LinkSeq, _LinkSeqOut, _JumpSeq, profileName);
            // The copy constructor leaves the margin freshly cloned from pfx2500, so the copy
            // takes a clone of this profile's margin instead to keep its text and caption.
            tmp.unbMargin = this.unbMargin.Clone();

            tmp.Caption = tmpCaption;

            return tmp;
        }

        /// <summary>
        /// Returns the cutoff at the given index, or null when the index is at or past the number
        /// of cutoffs.
        /// </summary>
        public override IConditionModel GetChild(int id) {
            if (id >= oPCutoffChg.Length) {
                return null;
            } else {
                return oPCutoffChg[id];
            }
        }

        /// <summary>
        /// Turns the Error text into an exception, so callers can stop on the first validation
        /// problem.
        /// </summary>
        public override void ChkErrMsg() {
            if (Error != null) {
                throw new ArgumentException(Error);
            }
        }

        /// <summary>
        /// When cell groups are turned off, the cell CV voltage is disabled as well; turning them
        /// on again does not re-enable it.
        /// </summary>
        public override bool CellGroupExists {
            get {
                return base.CellGroupExists;
            }
            set {
                base.CellGroupExists = value;
                if (!base.CellGroupExists) {
                    Values[(int)enm_CC_CV_Param.CellCVVolt].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Builds device parameter blocks: cnt 0 gives the 40-byte charge block, cnt 1 gives the
        /// profile-name block, and any other cnt gives null.
        /// </summary>
        public override Byte[] GetParameter(int cnt) {
            switch (cnt) {
                case 0:
                    // Bytes start at zero, so byte 3 and any space after the last value stay zero.
                    Byte[] shb = new Byte[40];

                    // Setting the counter to 4 before the first value places the serialized values
                    // right after the four header bytes.
                    Values[(int)enm_CC_CV_Param.ChgCurr].SetSerializeCounter(4); //<-콜설정
                    shb[0] = 0xA0;
                    shb[1] = 0x09;
                    shb[2] = 0x06;
                    // Only the extend flag of RestTimeD enters this block, as the top bit of byte
                    // 2.
                    if (EnableExtendRestTime) {
                        shb[2] |= 0x80;
                    }

                    // The values are written in this fixed order, which SetParameter reads back in
                    // the same order; changing one order without the other shifts every later
                    // field.
                    Values[(int)enm_CC_CV_Param.ChgCurr].BinarySerialize(shb);
                    Values[(int)enm_CC_CV_Param.CVVolt].BinarySerialize(shb);
                    Values[(int)enm_CC_CV_Param.ChgTime].BinarySerialize(shb);
                    Values[(int)enm_CC_CV_Param.CVTime].BinarySerialize(shb);
                    Values[(int)enm_CC_CV_Param.RestTime].BinarySerialize(shb);
                    Values[(int)enm_CC_CV_Param.ITCurr].BinarySerialize(shb);
                    Values[(int)enm_CC_CV_Param.ITTime].BinarySerialize(shb);
                    Values[(int)enm_CC_CV_Param.MaxTemp].BinarySerialize(shb);
                    Values[(int)enm_CC_CV_Param.RestTemp].BinarySerialize(shb);
                    Values[(int)enm_CC_CV_Param.CellCVVolt].BinarySerialize(shb);
                    return shb;
                case 1:
                    // The maximum charge time is handed to the profile name before its block is
                    // built, so that block carries the current charge time.
                    profileName.MaxChgTime = Values[(int)enm_CC_CV_Param.ChgTime];
                    return profileName.GetParameter(0);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reads a charge block back into the values, starting at the same counter offset and in
        /// the same order that GetParameter writes.
        /// </summary>
        public override void SetParameter(Byte[] param) {
            Values[(int)enm_CC_CV_Param.ChgCurr].SetSerializeCounter(4); //<-콜설정

            Values[(int)enm_CC_CV_Param.ChgCurr].BinaryDeSerialize(param);
            Values[(int)enm_CC_CV_Param.CVVolt].BinaryDeSerialize(param);
            Values[(int)enm_CC_CV_Param.ChgTime].BinaryDeSerialize(param);
            Values[(int)enm_CC_CV_Param.CVTime].BinaryDeSerialize(param);
            Values[(int)enm_CC_CV_Param.RestTime].BinaryDeSerialize(param);
            Values[(int)enm_CC_CV_Param.ITCurr].BinaryDeSerialize(param);
            Values[(int)enm_CC_CV_Param.ITTime].BinaryDeSerialize(param);
            Values[(int)enm_CC_CV_Param.MaxTemp].BinaryDeSerialize(param);
            Values[(int)enm_CC_CV_Param.RestTemp].BinaryDeSerialize(param);
            Values[(int)enm_CC_CV_Param.CellCVVolt].BinaryDeSerialize(param);
        }

        /// <summary>
        /// Builds the rows shown for this profile: a condition header, the sequence and profile
        /// numbers, name fields, the settings, then further name rows.
        /// </summary>
        public override IKiValue[] GetSettingList() {
            List<IKiValue> l = new List<IKiValue>();

            l.Add(new DefaultValue(0, "CONDITION", "", 20));
            // Numbers are shown one-based, so SeqNo 0 and ProfNo 2 appear as S1  /  P3.
            l.Add(new DefaultValue(0, "SeqNo_ProfNo", "S" + (SeqNo + 1).ToString() + "  /  P" + (ProfNo + 1).ToString(), 30));
            l.Add(new DefaultValue(0, profileName.kiType.Caption, profileName.LocalTypeName, 30));
            l.Add(profileName.kiProfileName);
            l.Add(profileName.kiMemo);
            l.Add(profileName.kiCategory1);
            l.Add(profileName.kiCategory2);

            l.Add(new DefaultValue(0, "SETLIST_SETTING", "", 20));
            // Some values are merged into a single row with their partner, and those partners are
            // skipped when the loop reaches them.
            for (int i = 0; i < Values.Length; i++) {
                // The CV voltage row also shows the CV time, for example a message of 4.2 with
                // suffix V and a time message of 30 gives 4.2V / 30.
                if (i == (int)enm_CC_CV_Param.CVVolt) {
                    l.Add(new DefaultValue(0, "CVVOLT_CVTIME",
                        Values[(int)enm_CC_CV_Param.CVVolt].GetStrMessage() + Values[(int)enm_CC_CV_Param.CVVolt].Suffix +
                        " / " +
                        Values[(int)enm_CC_CV_Param.CVTime].GetStrMessage(), 30));
                } else if ((int)enm_CC_CV_Param.ITCurr == i) {
                    // When IT is disabled the row shows the current message without its suffix,
                    // followed by the none text instead of the time.
                    if (EnableITCurr) {
                        l.Add(new DefaultValue(0, "ITCURR_ITTIME",
                            Values[i].GetStrMessage() + Values[i].Suffix + " / " + Values[(int)enm_CC_CV_Param.ITTime].GetStrMessage(), 30));
                    } else {
                        l.Add(new DefaultValue(0, "ITCURR_ITTIME",
                            Values[i].GetStrMessage() + " / " + msgtxt.None, 30));
                    }
                } else if ((int)enm_CC_CV_Param.RestTemp == i) {
                    // The rest temperature row is paired with the RestTimeD message when enabled,
                    // and with the none text otherwise.
                    if (EnableChgRestTemp) {
                        l.Add(new DefaultValue(0, "RestTemp",
                            Values[i].GetStrMessage() + Values[i].Suffix + " / " + Values[(int)enm_CC_CV_Param.RestTimeD].GetStrMessage(), 30));
                    } else {
                        l.Add(new DefaultValue(0, "RestTemp",
                            Values[i].GetStrMessage() + " / " + msgtxt.None, 30));
                    }
                } else if ((int)enm_CC_CV_Param.CVTime == i) {
                } else if ((int)enm_CC_CV_Param.ITTime == i) {
                } else if ((int)enm_CC_CV_Param.RestTimeD == i) {
                } else if ((int)enm_CC_CV_Param.CellCVVolt == i) {
                    // The cell CV voltage gets its own row only when enabled; otherwise a row with
                    // its caption and the none text stands in.
                    if (Values[i].Enabled) {
                        l.Add(Values[i]);
                    } else {
                        l.Add(new DefaultValue(0, Values[i].Caption, msgtxt.None, 30));
                    }
                } else {
                    l.Add(Values[i]);
                }
            }

            l.AddRange(profileName.GetProfileNameList());

            return l.ToArray();
        }

        /// <summary>
        /// Builds cutoff rows for the cells that op01pfx reports: n groups of four, each cutoff
        /// showing its voltage and temperature limits or the none text.
        /// </summary>
        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx) {
            int n;
            n = op01pfx.Op01Info.KiNum.ToInt32();
            Op01Measure[] op01ms = op01pfx.OpMeasEnable;

            List<IKiValue> l = new List<IKiValue>();

            // A count of zero means there are no cutoffs to show, so the caller gets null instead
            // of a list.
            if (n == 0) {
                return null;
            }

            l.Add(new DefaultValue(0, "OP_CONDITION", "", 20));

            // With n = 2 the loop covers cutoffs 0 to 7; op01ms is indexed the same way, so it
            // must hold at least n * 4 entries.
            for (int i = 0; i < n * 4; i++) {
                if (oPCutoffChg[i] != null) {
                    string vStr, tStr;
                    // A limit is shown only when both the measurement source allows it and the
                    // cutoff itself enables it.
                    if (op01ms[i].OpVoltEnable && oPCutoffChg[i].Enable) {
                        vStr = oPCutoffChg[i].KiMaxVolt.GetStrMessage() + oPCutoffChg[i].KiMaxVolt.Suffix;
                    } else {
                        vStr = msgtxt.None;
                    }

                    if (op01ms[i].OpTempEnable && oPCutoffChg[i].TempEnable) {
                        tStr = oPCutoffChg[i].KiMaxTemp.GetStrMessage() + oPCutoffChg[i].KiMaxTemp.Suffix;
                    } else {
                        tStr = msgtxt.None;
                    }
                    l.Add(new DefaultValue(0, "OPCHG_CUTCOND" + i.ToString(), vStr + " / " + tStr, 25));
                }
            }

            // A margin row with the none text is added first and replaced by cutoff 0's margin as
            // soon as any shown cutoff has unbalance checking on; cutoff 0 stands for all, since
            // UnbMargin keeps their text in step.
            l.Add(new DefaultValue(0, oPCutoffChg[0].KiUnblanceMargin.Caption, msgtxt.None, 25));
            for (int i = 0; i < n * 4; i++) {
                if (oPCutoffChg[i].UnbEnable) {
                    l.RemoveAt(l.Count - 1);
                    l.Add(oPCutoffChg[0].KiUnblanceMargin);
                    break;
                }
            }


            return l.ToArray();
        }

        /// <summary>
        /// Returns the charge time as the integer from ToInt32, the same number SetRecord stores.
        /// </summary>
        public override int GetTimeSec() {
            return Values[(int)enm_CC_CV_Param.ChgTime].ToInt32();
        }

        /// <summary>
        /// Returns the rest time the same way, as the integer from ToInt32.
        /// </summary>
        public override int GetRestTimeSec() {
            return Values[(int)enm_CC_CV_Param.RestTime].ToInt32();
        }

        /// <summary>
        /// Reads the profile name values and the eleven values inside the start elements, leaving a
        /// following Child element for the caller to read.
        /// </summary>
        public override void ReadXml(XmlReader reader) {
            // 시작 노드 1.00.22.
            reader.ReadStartElement("ProfileChgCCCV");
            reader.ReadStartElement("ChgCCCV");

            for (int i = 0; i < profileName.kiPNValues.Length; i++) {
                ((IXmlSerializable)profileName.kiPNValues[i]).ReadXml(reader);
            }

            for (int i = 0; i < Values.Length; i++) {
                ((IXmlSerializable)Values[i]).ReadXml(reader);
            }

            // The start node is closed here only when no Child element follows, because in that
            // case the cutoffs are read before it is closed.
            if (reader.IsStartElement("Child") == false) {
                // 시작 노드 종료
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Returns the first problem found, or null when base.Error has none.
        /// </summary>
        public override string Error {
            get {
                // Each value's ChkErrMsg throws an ArgumentException on a bad value, so only the
                // first failing value's message is returned.
                try {
                    Values[(int)enm_CC_CV_Param.CVVolt].ChkErrMsg();
                    Values[(int)enm_CC_CV_Param.CVTime].ChkErrMsg();
                    Values[(int)enm_CC_CV_Param.ITCurr].ChkErrMsg();
                    Values[(int)enm_CC_CV_Param.ITTime].ChkErrMsg();
                    Values[(int)enm_CC_CV_Param.ChgTime].ChkErrMsg();
                    Values[(int)enm_CC_CV_Param.ChgCurr].ChkErrMsg();
                    Values[(int)enm_CC_CV_Param.MaxTemp].ChkErrMsg();
                    Values[(int)enm_CC_CV_Param.RestTemp].ChkErrMsg();
                    Values[(int)enm_CC_CV_Param.RestTime].ChkErrMsg();
                    Values[(int)enm_CC_CV_Param.CellCVVolt].ChkErrMsg();
                } catch (ArgumentException e) {
                    return e.Message;
                }

                // Warns when charge current times CV voltage exceeds the model's charge power; for
                // example 10 times 4.2 gives 42, which is over a limit of 40.
                if (Values[(int)enm_CC_CV_Param.ChgCurr].ToDouble() * Values[(int)enm_CC_CV_Param.CVVolt].ToDouble() > pfx2500.GetChgPower()) {
                    return msgtxt.WARN_CHG_CAPACITY_OVER;
                }

                return base.Error;
            }
        }

        /// <summary>
        /// Maps a property name of this class to its value's error message, so each edited field
        /// can be checked on its own.
        /// </summary>
        public override string this[string columnName] {
            get {
                string chk = columnName;
                switch (chk) {
                    case "ChgCvVolt": return Values[(int)enm_CC_CV_Param.CVVolt].GetErrMsg();
                    case "CVTime": return Values[(int)enm_CC_CV_Param.CVTime].GetErrMsg();
                    case "ITCurr": return Values[(int)enm_CC_CV_Param.ITCurr].GetErrMsg();
                    case "ITTime": return Values[(int)enm_CC_CV_Param.ITTime].GetErrMsg();
                    case "ChgMaxTemp": return Values[(int)enm_CC_CV_Param.MaxTemp].GetErrMsg();
                    case "ChgTime": return Values[(int)enm_CC_CV_Param.ChgTime].GetErrMsg();
                    case "ChgCurrent": return Values[(int)enm_CC_CV_Param.ChgCurr].GetErrMsg();
                    case "ChgRestTime": return Values[(int)enm_CC_CV_Param.RestTime].GetErrMsg();
                    case "ChgRestTemp": return Values[(int)enm_CC_CV_Param.RestTemp].GetErrMsg();
                    case "UnbMargin": return unbMargin.GetErrMsg();
                    case "ChgCellCVVoltage": return Values[(int)enm_CC_CV_Param.CellCVVolt].GetErrMsg();
                    // Names without a case here, including the enable flags, report no error.
                    default: return null;
                }
            }
        }

        public override void OnDeserialized() {
        }

        /// <summary>
        /// Table that holds this profile type's records, matching the columns used by SetRecord and
        /// the record constructor.
        /// </summary>
        public override string GetTableName() {
            return "tblCCCVCharge";
        }

        /// <summary>
        /// Passes a linked result on to the base method: an InValue of 1 means mode 1 with checking
        /// on, and every other InValue passes mode 0 with checking off.
        /// </summary>
        public override void SetChainResult(Link val) {
            bool chk = false;

            // Nothing happens without both the incoming result and this profile's own link.
            if (val == null) return;

            if (Link == null) return;

            int mode = 0;

            switch (Link.InValue) {
                case 0: break; // FLAG
                case 1:
                    mode = 1; // VOLT
                    chk = true;
                    break;
                case 2: break;
                case 3: break;
            }

            // For example with Link.InValue 1 this call becomes SetChainResult(val.Value, 1,
            // true).
            SetChainResult(val.Value, mode, chk);
        }
    }
}
