/*
 * Holds the settings of a CV characteristic profile: a sweep of current steps from a start current
 * to an end current, with voltage and temperature limits, an unbalance margin and twelve cutoff
 * patterns. Every constructor sizes the arrays first and then fills them from Pfx2500 templates, a
 * copied set, an XML reader or a database record, and SetRecord writes the same columns back.
 * GetParameter emits a numbered run of byte packets. Packet 0 holds the limits and sets endcount,
 * the step packets follow, then a profile-name packet, then null, so callers must start at 0. The
 * properties map names onto fixed Values slots, and the IDataErrorInfo members validate those same
 * slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using MelmeVo;
using Microsoft.Win32;
using System.Runtime.Serialization;


namespace ConditionModel {
    //----------------------------------------
    //  Profile CV Charateristic Class
    //----------------------------------------

    public class ProfileCVCharateristic2 : AbstractProfile {
        /// <summary>
        /// Set only by the database constructor and read through Pattern_ID; the other constructors
        /// leave it at 0.
        /// </summary>
        private int _Pattern_ID;
        /// <summary>
        /// Time template cloned from pfx2500; GetParameter hands it to profileName.MaxChgTime just
        /// before building the profile-name packet.
        /// </summary>
        private IKiValue _TotalTime;
        /// <summary>
        /// Clipboard for OpCopy/OpPaste; null means there is nothing to paste.
        /// </summary>
        private OPCutoffPattern _opcopy;
        /// <summary>
        /// Index of the profile-name packet, computed in GetParameter(0); until then it is 0. For
        /// StepCount 100, packtime is 400 and endcount is 400/100+1+1 = 6, so packets 1–5 carry
        /// steps.
        /// </summary>
        private int endcount;

        /// <summary>
        /// Sizes the arrays before any Values are filled. There are 12 cutoff patterns (3 groups x
        /// 4 channels) and 11 Values: 5 limits, 4 sweep settings, OffTime and the start step. unbMargin
        /// holds the cell unbalance margin outside Values.
        /// </summary>
        private void Preprocessing_Chara_CV() {
            // Both arrays stay full of nulls here; SetValuesCharaCV or the clone helpers must fill
            // them before any accessor runs.
            oPCutoffPattern = new OPCutoffPattern[12];
            Values = new IKiValue[5 + 4 + 2];

            // Gives unbMargin a value even on the copy path, which skips SetValuesCharaCV;
            // SetValuesCharaCV replaces it again.
            unbMargin = pfx2500.GetUnbalanceMarginClone();
            sProfileType = "CVCharateristic";
            _enumProfileType = enumProfileType.PROFILE_CV_CHARACT;
        }

        /// <summary>
        /// The slot order is a contract: captions become database column names, XML is read in
        /// index order, and accessors, GetParameter and the validators all use fixed indices.
        /// </summary>
        private void SetValuesCharaCV() {

            // バリューセットの取得
            Values[0]       = pfx2500.GetPatternMaxVoltClone();
            Values[1]       = pfx2500.GetPatternMinVoltClone();
            Values[2]       = pfx2500.GetPatternCapacityEnableClone();
            Values[3]       = pfx2500.GetRestTempClone();
            Values[4]       = pfx2500.GetMaxTempClone();
            unbMargin               = pfx2500.GetUnbalanceMarginClone();// Kind=0

            // The caption is the database column name used by the loader and by SetRecord.
            unbMargin.Caption = "CellUnbMargin";

            // Slots 5 and 6 come from the same current template and differ only by caption, which
            // also names their columns.
            Values[5]     = pfx2500.GetCurrClone();
            Values[5].Caption = "StartCurr";
            Values[6]       = pfx2500.GetCurrClone();
            Values[6].Caption = "EndCurr";
            // StepCount sets how many current steps the sweep has, and through that how many
            // packets GetParameter emits.
            Values[7]     = new DefaultValue(0, "StepCount", 1, 1, 2000, (double)1, "Cnt",
                false, true, 0, 2, 0, 0);
            // SetRecord writes OnTime and OffTime as integers through ToInt32, while every other
            // slot is written as Text.
            Values[8]       = new DefaultValue(5014, "OnTime", "0", (double)0,
                9999.9, 0.1, "0.0", "s", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            Values[9]      = new DefaultValue(5014, "OffTime", "0", (double)0,
                9999.9, 0.1, "0.0", "s", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            // Slot 10 is cast to DefaultEnum wherever it is used. Index 0 backs EnableStartChg and
            // sets the current sign in GetParameter; index 1 backs EnableStartDis.
            Values[10]     = pfx2500.GetStartStepClone();
            // Filled here for the paths that call SetValuesCharaCV; the copy constructor sets it
            // itself.
            _TotalTime = pfx2500.GetTimeClone();
        }

        /// <summary>
        /// ProfileCVCharateristic2のコンストラクタ
        /// </summary>
        /// <param name="ID">モデルの種類</param>
        public ProfileCVCharateristic2(ModelID ID, enumVoltRange voltRange) {
            // Builds its own Pfx2500 for the given model and voltage range, so every template
            // below comes from that model.
            pfx2500 = new Pfx2500();
            pfx2500.setModelID((int)ID);
            pfx2500.VoltRange = voltRange;

            // Must run before SetValuesCharaCV, because that method writes into the array
            // allocated here.
            Preprocessing_Chara_CV();
            Preprocessing_ProfileName_New("CV Characteristic");     // 01.01 add
            SetValuesCharaCV();
            // Replaces the empty twelve-slot array from Preprocessing_Chara_CV with filled
            // patterns.
            oPCutoffPattern = NewOPCutoffPattern(pfx2500);
            SetCaption("CVCharateristic");
        }

        /// <summary>
        /// ProfileCVCharateristic2のコンストラクタ２
        /// </summary>
        /// <param name="pfx2500">2500のパラメータ</param>
        public ProfileCVCharateristic2(Pfx2500 pfx2500) {
            // Uses the caller's Pfx2500 object rather than building a new one.
            this.pfx2500 = pfx2500;

            Preprocessing_Chara_CV();
            Preprocessing_ProfileName_New("CV Characteristic");     // 01.01 add
            SetValuesCharaCV();
            oPCutoffPattern = NewOPCutoffPattern(pfx2500);
            SetCaption("CVCharateristic");
        }

        /// <summary>
        /// ProfileCVCharateristic2のコンストラクタ３
        /// </summary>
        /// <param name="values">バリューセット</param>
        /// <param name="oPCutoff">Charaカット条件</param>
        public ProfileCVCharateristic2(IKiValue[] values, OPCutoffPattern[] oPCutoff, 
                                                    Pfx2500 pfx2500,
                                                    Link link, Link linkOut, 
                                                    List<Jump> jump, ProfileName pn) 
                                                : base(link, linkOut, jump, pn) {
            // Links, jumps and the profile name go to the base constructor; Values and patterns
            // come from CloneValue and CloneOPCutoffPattern instead of SetValuesCharaCV.
            this.pfx2500 = pfx2500;

            Preprocessing_Chara_CV();
            // Needed here because SetValuesCharaCV, which normally sets _TotalTime, is skipped on
            // this path.
            _TotalTime = pfx2500.GetTimeClone();
            Values = CloneValue(values);
            oPCutoffPattern = CloneOPCutoffPattern(oPCutoff);
            SetCaption("CVCharateristic");
        }

        /// <summary>
        /// ProfileCVCharateristic2のコンストラクタ4
        /// </summary>
        /// <param name="reader">リーダー</param>
        /// <param name="name">トップコンディションネーム</param>
        /// <param name="pfx2500">2500パラメータ</param>
        public ProfileCVCharateristic2(XmlReader reader, string name, Pfx2500 pfx2500) {

            // The read order is fixed: profile name, Values in slot order, the sequence data, then
            // the patterns inside a Child element.
            this.pfx2500 = pfx2500;
            Preprocessing_Chara_CV();
            profileName = new ProfileName(reader, "CV Characteristic", pfx2500);    // 01.01 add
            // Defaults must exist before reading, because each slot's ReadXml fills an existing
            // object.
            SetValuesCharaCV();

            // Reordering or adding slots changes which element each slot consumes.
            for (int i = 0; i < this.Values.Length; i++) {
                ((IXmlSerializable)this.Values[i]).ReadXml(reader);
            }
            this.ReadXmlSeqPorf(reader);
            // Patterns are nested inside Child; the matching ReadEndElement below closes it.
            reader.ReadStartElement("Child");
            this.oPCutoffPattern = NewOPCutoffPattern(reader, pfx2500);
            
            // This profile's unbMargin takes the unbalance margin of the first loaded cutoff pattern.
            if(oPCutoffPattern[0] != null)
                oPCutoffPattern[0].KiUnblanceMargin.Copy(this.unbMargin);

            reader.ReadEndElement();
            // Unlike the other constructors, the caption comes from the caller.
            SetCaption(name);
        }

        /// <summary>
        /// ProfileCVCharateristic2のコンストラクタ4
        /// </summary>
        /// <param name="dbRs">2500DataBase Rs</param>
        /// <param name="pfx2500">2500パラメータ</param>
        public ProfileCVCharateristic2(dao.Recordset dbRs, Pfx2500 pfx2500) {

            // A full default set is built first, so a load that stops early still leaves valid
            // objects.
            this.pfx2500 = pfx2500;
            Preprocessing_Chara_CV();
            Preprocessing_ProfileName_New("CV Characteristic");     // 01.01 add
            SetValuesCharaCV();
            oPCutoffPattern = NewOPCutoffPattern(pfx2500);

            // Any missing or mistyped field stops the load silently. The remaining Values and the
            // cutoff patterns not yet read then keep their defaults.
            try {
                // sProfileID and sPatternID are column names held by the base class.
                _ProfileID = dbRs.Fields[sProfileID].Value.ToString();
                _Pattern_ID = (int)dbRs.Fields[sPatternID].Value;

                // Each limit slot uses two columns: its caption for the text and its caption plus
                // sTableEnable for the enable flag.
                Values[0].Text = dbRs.Fields[Values[0].Caption].Value.ToString();
                Values[0].Enabled = (bool)dbRs.Fields[Values[0].Caption + sTableEnable].Value;
                Values[1].Text = dbRs.Fields[Values[1].Caption].Value.ToString();
                Values[1].Enabled = (bool)dbRs.Fields[Values[1].Caption + sTableEnable].Value;
                Values[3].Text = dbRs.Fields[Values[3].Caption].Value.ToString();
                Values[3].Enabled = (bool)dbRs.Fields[Values[3].Caption + sTableEnable].Value;
                // The capacity-ratio slot stores only its enable flag, under the bare caption.
                Values[2].Enabled = (bool)dbRs.Fields[Values[2].Caption].Value;
                Values[4].Text = dbRs.Fields[Values[4].Caption].Value.ToString();
                Values[4].Enabled = (bool)dbRs.Fields[Values[4].Caption + sTableEnable].Value;
                
                unbMargin.Text = dbRs.Fields[unbMargin.Caption].Value.ToString();

                // Sweep slots store text only, with no enable column.
                Values[5].Text = dbRs.Fields[Values[5].Caption].Value.ToString();
                Values[6].Text = dbRs.Fields[Values[6].Caption].Value.ToString();
                Values[7].Text = dbRs.Fields[Values[7].Caption].Value.ToString();
                Values[8].Text = dbRs.Fields[Values[8].Caption].Value.ToString();
                Values[9].Text = dbRs.Fields[Values[9].Caption].Value.ToString();
                Values[10].Text = dbRs.Fields[Values[10].Caption].Value.ToString();

                // The suffix is group_channel, and the slot index is (group-1)*4+(channel-1); for
                // example "2_3" goes to index 6.
                oPCutoffPattern[0] = new OPCutoffPattern(dbRs, "1_1", _enumProfileType ,pfx2500);
                oPCutoffPattern[1] = new OPCutoffPattern(dbRs, "1_2", _enumProfileType, pfx2500);
                oPCutoffPattern[2] = new OPCutoffPattern(dbRs, "1_3", _enumProfileType, pfx2500);
                oPCutoffPattern[3] = new OPCutoffPattern(dbRs, "1_4", _enumProfileType, pfx2500);

                oPCutoffPattern[4] = new OPCutoffPattern(dbRs, "2_1", _enumProfileType, pfx2500);
                oPCutoffPattern[5] = new OPCutoffPattern(dbRs, "2_2", _enumProfileType, pfx2500);
                oPCutoffPattern[6] = new OPCutoffPattern(dbRs, "2_3", _enumProfileType, pfx2500);
                oPCutoffPattern[7] = new OPCutoffPattern(dbRs, "2_4", _enumProfileType, pfx2500);

                oPCutoffPattern[8] = new OPCutoffPattern(dbRs, "3_1", _enumProfileType, pfx2500);
                oPCutoffPattern[9] = new OPCutoffPattern(dbRs, "3_2", _enumProfileType, pfx2500);
                oPCutoffPattern[10] = new OPCutoffPattern(dbRs, "3_3", _enumProfileType, pfx2500);
                oPCutoffPattern[11] = new OPCutoffPattern(dbRs, "3_4", _enumProfileType, pfx2500);
            } catch {
            }
            // Reached even after a failed load, so the caption is always set.
            SetCaption("CVCharateristic");
        }

        /// <summary>
        /// CVChara
        ///     条件をレコードへ記録する
        /// </summary>
        /// <param name="dbRs">ADO用レコードセット</param>
        public override void SetRecord(dao.Recordset dbRs) {
            // Writes the same columns the database constructor reads. Any failing field ends the
            // write silently, leaving the earlier fields assigned.
            try {
                dbRs.Fields[Values[0].Caption].Value = Values[0].Text;
                dbRs.Fields[Values[0].Caption + sTableEnable].Value = Values[0].Enabled;
                dbRs.Fields[Values[1].Caption].Value = Values[1].Text;
                dbRs.Fields[Values[1].Caption + sTableEnable].Value = Values[1].Enabled;
                dbRs.Fields[Values[3].Caption].Value = Values[3].Text;
                dbRs.Fields[Values[3].Caption + sTableEnable].Value = Values[3].Enabled;
                dbRs.Fields[Values[2].Caption].Value = Values[2].Enabled;
                dbRs.Fields[Values[4].Caption].Value = Values[4].Text;
                dbRs.Fields[Values[4].Caption + sTableEnable].Value = Values[4].Enabled;

                dbRs.Fields[unbMargin.Caption].Value = unbMargin.Text;

                dbRs.Fields[Values[5].Caption].Value = Values[5].Text;
                dbRs.Fields[Values[6].Caption].Value = Values[6].Text;
                dbRs.Fields[Values[7].Caption].Value = Values[7].Text;
                // Integer form, unlike the Text used for the other slots.
                dbRs.Fields[Values[8].Caption].Value = Values[8].ToInt32();
                dbRs.Fields[Values[9].Caption].Value = Values[9].ToInt32();
                dbRs.Fields[Values[10].Caption].Value = Values[10].Text ;

                // Uses the same group_channel suffixes as the loader; all twelve slots must be
                // non-null.
                oPCutoffPattern[0].setRecord(dbRs, "1_1", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[1].setRecord(dbRs, "1_2", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[2].setRecord(dbRs, "1_3", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[3].setRecord(dbRs, "1_4", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[4].setRecord(dbRs, "2_1", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[5].setRecord(dbRs, "2_2", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[6].setRecord(dbRs, "2_3", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[7].setRecord(dbRs, "2_4", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[8].setRecord(dbRs, "3_1", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[9].setRecord(dbRs, "3_2", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[10].setRecord(dbRs, "3_3", enumProfileType.PROFILE_CV_CHARACT);
                oPCutoffPattern[11].setRecord(dbRs, "3_4", enumProfileType.PROFILE_CV_CHARACT);
            } catch (Exception) {
            }
        }

        public override void OpCopy(int no) {
            // no must be a pattern index from 0 to 11; the clone stays in _opcopy until a paste.
            _opcopy = (OPCutoffPattern)oPCutoffPattern[no].Clone();
        }

        /// <summary>
        /// Does nothing when the clipboard is empty.
        /// </summary>
        public override void OpPaste(int no) {
            if (_opcopy == null)
                return;

            // The pasted pattern keeps the Term of the pattern it replaces.
            _opcopy.Term = oPCutoffPattern[no].Term;
            oPCutoffPattern[no] = _opcopy;
            // The bsOPCutoff slot is updated as well, so both hold the same object.
            bsOPCutoff[no] = _opcopy;
            _opcopy = null;
            // Refills the clipboard with a fresh clone, so the next paste inserts a separate
            // object rather than the one just placed.
            _opcopy = (OPCutoffPattern)oPCutoffPattern[no].Clone();
        }

        /// <summary>
        /// CVCharaのモードをセル用に変換
        /// </summary>
        /// <returns>変換後容量比有効</returns>
        public enumCCCPPERCENT GetCVCMode() {
            // Reads only the Enabled flag of slot 2: CC_PERCENT when it is on, CC otherwise.
            enumCCCPPERCENT peMode;
            if (EnableCapaRatio)
                peMode = enumCCCPPERCENT.CC_PERCENT;
            else
                peMode = enumCCCPPERCENT.CC;
            return peMode;
        }

        public int Pattern_ID {
            get { return this._Pattern_ID; }
        }

        public bool EnableCapaRatio {
            // Only the enable flag of this slot carries meaning; its text is never read by this
            // class.
            get { return Values[2].Enabled; }
            set { Values[2].Enabled = value; }
        }

        public string MaxVolt {
            // These property names double as the column names that getErrorStrint accepts.
            get { return Values[0].Text; }
            set { Values[0].Text = value; }
        }
        public string MinVolt {
            get { return Values[1].Text; }
            set { Values[1].Text = value; }
        }
        public bool EnableMaxVolt {
            get { return Values[0].Enabled; }
            set { Values[0].Enabled = value; }
        }
        public bool EnableMinVolt {
            get { return Values[1].Enabled; }
            set { Values[1].Enabled = value; }
        }
        public string IvMaxTemp {
            get { return Values[4].Text; }
            set { Values[4].Text = value; }
        }
        public bool EnableIvMaxTemp {
            get { return Values[4].Enabled; }
            set { Values[4].Enabled = value; }
        }
        public string IvRestTemp {
            get { return Values[3].Text; }
            set { Values[3].Text = value; }
        }
        public bool EnableIvRestTemp {
            get { return Values[3].Enabled; }
            set { Values[3].Enabled = value; }
        }
        /// <summary>
        /// The setter pushes the text into every cutoff pattern's margin, so all twelve slots must
        /// be filled.
        /// </summary>
        public string UnbMargin {
            get { return unbMargin.Text; }
            set {
                unbMargin.Text = value;
                foreach (OPCutoffPattern op in oPCutoffPattern)
                    op.KiUnblanceMargin.Text = value;
            }
        }
        public IKiValue KiUnbMargin {
            get {
                // Returns the live object, not a copy.
                return unbMargin;
            }
        }
        public string StartCurr {
            get { return Values[5].Text; }
            set { Values[5].Text = value; }
        }
        public string EndCurr {
            get { return Values[6].Text; }
            set { Values[6].Text = value; }
        }
        public string StepCount {
            get { return Values[7].Text; }
            set { Values[7].Text = value; }
        }
        public string OnTime {
            get { return Values[8].Text; }
            set { Values[8].Text = value; }
        }
        public string OffTime {
            get { return Values[9].Text; }
            set { Values[9].Text = value; }
        }
        public Boolean EnableStartChg {
            get {
                // Index 0 is also the flag GetParameter uses to pick the sign of the first current
                // in each step.
                DefaultEnum defBoder = (DefaultEnum)Values[10];
                return defBoder[0];
            }
            set {
                DefaultEnum defBoder = (DefaultEnum)Values[10];
                defBoder[0] = value;
            }
        }
        public Boolean EnableStartDis {
            get {
                DefaultEnum defBoder = (DefaultEnum)Values[10];
                // Index 1 is read only through this property.
                return defBoder[1];
            }
            set {
                DefaultEnum defBoder = (DefaultEnum)Values[10];
                defBoder[1] = value;
            }
        }
        #region IConditionModel メンバ

        public override IConditionModel Clone() {

            // The copy constructor sets a fixed caption and a fresh unbMargin, so both are
            // overwritten afterwards.
            ProfileCVCharateristic2 conditionmodel = new ProfileCVCharateristic2(this.Values, this.oPCutoffPattern,
                                                            this.pfx2500, this._LinkSeq,
                                                            this._LinkSeqOut,
                                                            this._JumpSeq, profileName);
            //クローン完成後バリューの変更のため新設
            string strCaption = this.Caption;
            conditionmodel.Caption = strCaption;
            // Copies the current margin text, which the copy constructor would otherwise lose.
            conditionmodel.unbMargin = this.unbMargin.Clone();
            return conditionmodel;
        }

        public override IConditionModel GetChild(int id) {
            // Ids 0–11 return a pattern and larger ids return null; a negative id throws.
            if (id < 12)
                return oPCutoffPattern[id];
            else
                return null;
        }

        /// <summary>
        /// Builds header rows, the profile name fields, then every Values slot except the
        /// capacity-ratio slot; unbMargin is not listed.
        /// </summary>
        public override IKiValue[] GetSettingList() {
            List<IKiValue> kvl = new List<IKiValue>();
            DefaultValue value;
            int i;

            // Condition
            value = new DefaultValue(0, "CONDITION", "", 20);
            kvl.Add(value);

            // 条件選択表記
            value = new DefaultValue(0, "SeqNo_ProfNo",
               "S" + (this.SeqNo + 1).ToString() + "  /  P" + (ProfNo + 1).ToString(), 30);
            kvl.Add(value);

            // プロファイルタイプ
            value = new DefaultValue(0, profileName.kiType.Caption,
                profileName.LocalTypeName, 30);
            kvl.Add(value);

            // プロファイルネーム
            kvl.Add(profileName.kiProfileName);

            // メモ
            kvl.Add(profileName.kiMemo);

            kvl.Add(profileName.kiCategory1);
            kvl.Add(profileName.kiCategory2);

            // Setting
            value = new DefaultValue(0, "SETLIST_SETTING", "", 20);
            kvl.Add(value);
            for (i = 0; i < Values.Length; i++) {
                // Slot 2 is left out because only its enable flag carries meaning.
                if (i != 2) {
                    kvl.Add(Values[i]);
                }
            }
            kvl.AddRange(profileName.GetProfileNameList());
            return kvl.ToArray();
        }

        /// <summary>
        /// 各条件をIKiValue型の配列で返す
        /// OPモードで常電された引数により、返す値の型が異なる
        /// </summary>
        /// <returns>条件のIKiValue配列</returns>
        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx) {
            // Each unit owns four patterns, so ikiNum 2 covers patterns 0–7. opM must have at
            // least ikiNum*4 entries, and ikiNum above 3 goes past the twelve patterns.
            int ikiNum = op01pfx.Op01Info.KiNum.ToInt32();
            Op01Measure[] opM = op01pfx.OpMeasEnable;
            string strMessage, strOPCutCond;
            List<IKiValue> kvl = new List<IKiValue>();
            DefaultValue value;
            int i, p;

            //ユニット数が０の時はなにもしない
            if (ikiNum == 0)
                return null;

            // Condition
            value = new DefaultValue(0, "OP_CONDITION", "", 20);
            kvl.Add(value);

            for (i = 0; i < (ikiNum * 4); i++) {
                if (oPCutoffPattern[i] != null) {
                    // Limits appear only when both the unit's measurement flag and the pattern's
                    // own flag are on; otherwise both halves read None.
                    if (opM[i].OpVoltEnable && oPCutoffPattern[i].Enable) {
                        strMessage = oPCutoffPattern[i].KiMaxVolt.GetStrMessage() +
                            oPCutoffPattern[i].KiMaxVolt.Suffix + " / " +
                            oPCutoffPattern[i].KiMinVolt.GetStrMessage() +
                            oPCutoffPattern[i].KiMinVolt.Suffix;
                    } else strMessage = msgtxt.None + " / " + msgtxt.None;
                    if (opM[i].OpTempEnable && oPCutoffPattern[i].TempEnable ) {
                        strOPCutCond = oPCutoffPattern[i].KiMaxTemp.GetStrMessage() +
                            oPCutoffPattern[i].KiMaxTemp.Suffix;
                    } else strOPCutCond = msgtxt.None;

                    // The key ends with the pattern index, so rows stay unique.
                    value = new DefaultValue(0, "OPPAT_CUTCOND" + i.ToString(),
                        strMessage + " / " + strOPCutCond, 25);
                    kvl.Add(value);
                }
            }

            // Adds a None placeholder row for the margin, which the loop below may swap out.
            value = new DefaultValue(0,
                oPCutoffPattern[0].KiUnblanceMargin.Caption, msgtxt.None, 25);
            kvl.Add(value);

            // If any pattern in range has UnbEnable set, the placeholder is replaced once by
            // pattern 0's margin object, and the loop stops.
            for (p = 0; p < (ikiNum * 4); p++) {
                if (oPCutoffPattern[p] != null && oPCutoffPattern[p].UnbEnable == true) {
                    kvl.RemoveAt(kvl.Count - 1);
                    kvl.Add(oPCutoffPattern[0].KiUnblanceMargin);
                    break;
                }
            }
            return kvl.ToArray();
        }

        #endregion

        /// <summary>
        /// XMLデータの読出し
        /// </summary>
        /// <param name="reader">データリーダー</param>
        public override void ReadXml(XmlReader reader) {
            // Reads the element names as given, then the profile name values and Values in slot
            // order.
            reader.ReadStartElement("ProfileIVChara");
            reader.ReadStartElement("IVChara");
            for (int i = 0; i < this.profileName.kiPNValues.Length; i++) {
                ((IXmlSerializable)this.profileName.kiPNValues[ i ]).ReadXml( reader );
            }
            for (int i = 0; i < this.Values.Length; i++) {
                ((IXmlSerializable)this.Values[i]).ReadXml(reader);
            }
            // When a Child element follows, the IVChara element is left open.
            if (!reader.IsStartElement("Child")) {
                reader.ReadEndElement();
            }
        }

        public override string GetTableName() {
            return "tblCVChara";
        }
        /// <summary>
        /// ProfileCVCharateristicと同じ: 最大電圧の入力は[0]へ、最小電圧の入力は[1]へ。
        /// </summary>
        public override void SetChainResult(Link val) {
            // Ignored when there is no incoming link value or this profile has no Link; other
            // InValue kinds change nothing.
            if (val == null || Link == null) return;
            switch (Link.InValue) {
                case LinkJumpData.INP_MAX_VOLT: SetChainResult(val.Value, 0, false); break;
                case LinkJumpData.INP_MIN_VOLT: SetChainResult(val.Value, 1, false); break;
            }
        }
        /// <summary>
        /// cnt selects the packet. 0 gives the limits and pack time, 1 to endcount-1 give steps,
        /// endcount gives the profile name, endcount+1 gives null, and anything else also gives
        /// null.
        /// </summary>
        public override byte[] GetParameter(int cnt) {
            byte[] param;
            int packtime;

            if (cnt == 0) {
                // The header bytes 0–7 are fixed, and the four limits are serialized from the
                // counter set to 8.
                param = new byte[56];

                Values[0].SetSerializeCounter(8);

                param[0] = 0x96;
                param[1] = 0x0b;
                param[2] = 0x01;
                param[3] = 0x00;
                param[4] = 0x00;
                param[5] = 0x00;
                param[6] = 0x00;
                param[7] = 0x00;


                Values[0].BinarySerialize(param);
                Values[1].BinarySerialize(param);
                Values[3].BinarySerialize(param);
                Values[4].BinarySerialize(param);


                //StepCount PackTime
                param[20] = 0x00;
                param[21] = 0x00;
                param[22] = 0x00;
                param[23] = 0x00;
                packtime = Values[7].ToInt32() * 4;
                byte[] bytePacktime = BitConverter.GetBytes(packtime);
                param[24] = bytePacktime[3];
                param[25] = bytePacktime[2];
                param[26] = bytePacktime[1];
                param[27] = bytePacktime[0];
                // For StepCount 10, endcount is 40/100+2 = 2: packet 1 holds the steps, 2 holds
                // the name, and 3 returns null.
                endcount = (packtime / 100) + 1 + 1;
            } else if (cnt == endcount) {
                profileName.MaxChgTime = this._TotalTime;
                param = profileName.GetParameter(0);
            } else if (cnt == endcount + 1) {
                return null;
            } else if (cnt != 0) {
                param = new byte[808];

                int SendPat;
                int stepcnt = Values[7].ToInt32();		//ステップ数

                double StartCurr = Values[5].ToDouble();
                double EndCurr = Values[6].ToDouble();
                // The step size spreads the span over StepCount-1 gaps. Start 1, End 5 and 5 steps
                // give 1 per step, producing 1, 2, 3, 4, 5.
                double nStStepChg = (EndCurr - StartCurr) / (Values[7].ToInt32() - 1);
                int plmin, plmin2;		//プラスとマイナス
                DefaultEnum actionMode = (DefaultEnum)Values[10];
                // When start flag 0 is set, each step's first current is positive and its second
                // negative; otherwise the signs are reversed.
                if (actionMode[0] == true) {
                    plmin = 1;				//スタート電流がプラスの場合
                    plmin2 = -1;
                } else {
                    plmin = -1;				//スタート電流がマイナスの場合
                    plmin2 = 1;
                }

                // One scratch value is reused for every current that is serialized.
                IKiValue kiDischargeNumeric = pfx2500.GetPMCurrClone();
                //ステップ回数
                SendPat = cnt - 1;

                param[0] = 0xff;
                param[1] = 0x0b;
                param[2] = 0x00;
                param[3] = 0x00;

                // The packet number is written as 16 bits, high byte first, in bytes 4–5.
                byte[] cntbyte = BitConverter.GetBytes((short)cnt);
                param[4] = cntbyte[1];
                param[5] = cntbyte[0];

                param[6] = 0x00;
                param[7] = 0x00;

                //電流値(25個で送る)
                Values[7].SetSerializeCounter(8);
                // Each step writes four currents: 0, the signed current, 0, then the oppositely
                // signed current. Slots past StepCount stay zero.
                for (int i = 0; i < 25; i++) {
                    if ((SendPat * 25 + i) < stepcnt) {
                        double curr;
                        kiDischargeNumeric.SetValue(ActionMode.DIRECT, 0);
                        kiDischargeNumeric.BinarySerialize(param);
                        //充電ステップ
                        curr = (StartCurr + (nStStepChg * (SendPat * 25 + i))) * plmin;
                        kiDischargeNumeric.SetValue(ActionMode.DIRECT, curr);
                        kiDischargeNumeric.BinarySerialize(param);
                        kiDischargeNumeric.SetValue(ActionMode.DIRECT, 0);
                        kiDischargeNumeric.BinarySerialize(param);
                        curr = (StartCurr + (nStStepChg * (SendPat * 25 + i))) * plmin2;
                        kiDischargeNumeric.SetValue(ActionMode.DIRECT, curr);
                        kiDischargeNumeric.BinarySerialize(param);
                    }
                }

                //休止時間
                Values[8].SetSerializeCounter(408);
                for (int i = 0; i < 25; i++) {
                    if ((SendPat * 25 + i) < stepcnt) {
                        //休止時間 充電電流
                        this.Values[8].BinarySerialize(param);
                        //休止時間 放電電流
                        this.Values[9].BinarySerialize(param);
                        //休止時間 充電電流
                        this.Values[8].BinarySerialize(param);
                        //休止時間 放電電流
                        this.Values[9].BinarySerialize(param);
                    }
                }
            } else {
                // Reached for negative cnt.
                param = null;
            }

            return param;
        }

        public override void SetParameter(byte[] param) {
            // Reads only packets whose first two bytes match; anything else is ignored.
            if (param[1] != 0x66) {
                return;
            }

            if (param[0] == 0x96) {
                Values[0].SetSerializeCounter(8);

                // The read order 0, 1, 3, 9, 4 defines the field layout expected in the packet.
                this.Values[0].BinaryDeSerialize(param);
                this.Values[1].BinaryDeSerialize(param);
                this.Values[3].BinaryDeSerialize(param);
                this.Values[9].BinaryDeSerialize(param);
                this.Values[4].BinaryDeSerialize(param);
            }
        }
        #region IDataErrorInfo メンバ

        public override string this[string columnName] {
            get {
                // Null means either no error or a column name that getErrorStrint does not know.
                string errMessage = this.getErrorStrint( columnName );
                if (errMessage != null)
                {
                    return errMessage;
                }
                return null;
            }
        }
        #endregion

        public override void OnDeserialized() {
            // Nothing needs rebuilding after deserialization.
            return;
        }

        public override int GetTimeSec() {
            // This profile reports no time of its own; the total time travels in the profile-name
            // packet instead.
            return 0;
        }

        public override int GetRestTimeSec() {
            return 0;
        }

        #region IDataErrorInfo メンバ

        public override string Error {
            get {
                // Each ChkErrMsg throws ArgumentException on a bad value; the first message found
                // is returned, and null means all passed. Slots 2 and 10 are not checked.
                try {
                    this.Values[0].ChkErrMsg();
                    this.Values[1].ChkErrMsg();
                    this.Values[3].ChkErrMsg();
                    this.Values[4].ChkErrMsg();
                    this.unbMargin.ChkErrMsg();
                    this.Values[5].ChkErrMsg();
                    this.Values[6].ChkErrMsg();
                    this.Values[7].ChkErrMsg();
                    this.Values[8].ChkErrMsg();
                    this.Values[9].ChkErrMsg();
                } catch (ArgumentException ae) {
                    return ae.Message;
                }
                return null;
            }
        }

        public override void ChkErrMsg() {
            // Error is evaluated twice: once for the test and once for the message.
            if (this.Error != null) {
                throw new ArgumentException(this.Error);
            }
        }

        #endregion

        /// <summary>
        /// Case names match the public property names, so binding errors map to the right slot;
        /// unknown columns return null.
        /// </summary>
        private string getErrorStrint(string columnName) {
            //パターンテーブルの条件チェック
            switch (columnName) {
                case "MaxVolt":      //TD5013
                    return Values[0].GetErrMsg();
                case "MinVolt":
                    return Values[1].GetErrMsg();
                case "IvRestTemp":
                    return Values[3].GetErrMsg();
                case "IvMaxTemp":
                    return Values[4].GetErrMsg();
                case "UnbMargin":
                    return unbMargin.GetErrMsg();
                case "StartCurr":
                    return Values[5].GetErrMsg();
                case "EndCurr":
                    return Values[6].GetErrMsg();
                case "StepCount":
                    return Values[7].GetErrMsg();
                case "OnTime":
                    return Values[8].GetErrMsg();
                case "OffTime":
                    return Values[9].GetErrMsg();
            }
            return null;
        }
    }// ProfileCVCharateristic2
}
