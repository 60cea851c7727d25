/*
 * Holds a "Pattern" test profile: a fixed set of settings (total time, loop count, voltage,
 * current and temperature limits, rest settings, per-cell CV values), twelve option cut-off
 * entries and an ordered list of steps. The settings live in the Values array, indexed by the KI
 * constants, and are filled from pfx2500 defaults, then overwritten from a database record, an XML
 * reader, a copied profile or received bytes. GetParameter and SetParameter convert the profile to
 * and from fixed-size byte blocks: a header block, step blocks of up to 100 steps, then the
 * profile-name block. The step list is mirrored into an optional BindingSource, so step edits
 * should go through the add, insert, remove and swap methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelmeVo;
using dao;
using System.Windows.Forms;


namespace ConditionModel
{
    /// <summary>
    /// Shared state is the Values array, oPCutoffPattern, unbMargin and _Step; every constructor
    /// must call Preprocessing_Pattern before touching any of them, since that is where the array
    /// and list are allocated.
    /// </summary>
    public class ProfilePattern : AbstractProfile
    {
        log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Indices into Values. Their order also decides the order in which the XML constructor and
        /// ReadXml read the values, and the order GetSettingList walks them.
        /// </summary>
        private const int KIchgdchgmode = 0;
        private const int KIcapaEnable = 1;
        private const int KItotalTime = 2;
        private const int KIloopCount = 3;
        private const int KImaxVolt = 4;
        private const int KIlimitVolt = 5;
        private const int KIminVolt = 6;
        private const int KIlimitCurr = 7;
        private const int KIunderLimitCurr = 8;
        private const int KImaxTemp = 9;
        private const int KIminTemp = 10;
        private const int KIIntegrlCurr = 11;
        private const int KIIntegrlPow = 12;
        private const int KIlastStepRestTemp = 13;
        private const int KIrestTime = 14;
        private const int KIrestTemp = 15;
        private const int KIextendRestTime = 16;
        private const int KIChgCellCV = 17;
        private const int KIDchgCellCV = 18;
        /// <summary>
        /// maxval is the length of Values (indices 0 to 18). maxop is the number of option cut-off
        /// entries; GetChild uses it as the boundary between cut-off ids and step ids.
        /// </summary>
        private const int maxval = 19;
        private const int maxop = 12;

        /// <summary>
        /// Set only by the Recordset constructor; the other constructors leave it at 0.
        /// </summary>
        private int _Pattern_ID;
        /// <summary>
        /// One-entry clipboard for OpCopy and OpPaste; null means nothing has been copied yet.
        /// </summary>
        private OPCutoffPattern _opcopy;
        [NonSerialized]
        private Step stepN;
        /// <summary>
        /// The ordered steps of the pattern; the position in this list is the step's index in the
        /// byte blocks and in GetChild.
        /// </summary>
        private List<Step> _Step;

        [NonSerialized]
        private BindingSource bindingSource;

        [NonSerialized]
        private int cnt;
        /// <summary>
        /// Cursor for GetRingNow and IncRingCnt; it wraps back to 0 after the last step.
        /// </summary>
        private int ringCnt;

        /// <summary>
        /// Index of the profile-name block in the GetParameter sequence; it is only computed when
        /// block 0 is requested, so the sequence must start at 0.
        /// </summary>
        private int endcount;

        /// <summary>
        /// Step count announced in a received header block (stepcount_max) and number of steps
        /// already rebuilt from step blocks (stepcount_now); both are used only by SetParameter.
        /// </summary>
        private int stepcount_max;
        private int stepcount_now;

        /// <summary>
        /// Scratch references used by PatternTotalTime and PatRestTime when casting the time
        /// values; they hold no state of their own.
        /// </summary>
        private DefaultTimeValue dtChgTime;
        private DefaultTimeValue dtRestTime;

        /// <summary>
        /// Builds a new profile for a model id: it creates its own Pfx2500, gives it the id and
        /// voltage range, then fills the defaults from it.
        /// </summary>
        public ProfilePattern(int ID, enumVoltRange voltRange, IDTable idTable)
        {
            pfx2500 = new Pfx2500();
            pfx2500.setModelID(ID);
            pfx2500.VoltRange = voltRange;
            SetModelID(ID,idTable,voltRange);
            // The order matters: Preprocessing_Pattern allocates Values and _Step, which
            // SetValuePattern then fills with the default clones.
            Preprocessing_Pattern();
            Preprocessing_ProfileName_New("Pattern");
            SetValuePattern();

            // Replaces the empty 12-slot array made in Preprocessing_Pattern with cut-off entries
            // built from pfx2500.
            oPCutoffPattern = NewOPCutoffPattern(pfx2500);
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_PATTERN);
           

            SetCaption("Pattern");
        }

        /// <summary>
        /// Same setup as the id constructor, but it uses an existing Pfx2500 and does not set a
        /// model id.
        /// </summary>
        public ProfilePattern(Pfx2500 pfx2500)
        {
            this.pfx2500 = pfx2500;
            Preprocessing_Pattern();
            Preprocessing_ProfileName_New("Pattern");
            SetValuePattern();
            oPCutoffPattern = NewOPCutoffPattern(pfx2500);
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_PATTERN);
            SetCaption("Pattern");
        }

        /// <summary>
        /// Allocates the containers for a fresh profile: an empty step list, a 12-slot cut-off
        /// array of nulls and a 19-slot Values array of nulls, along with the profile type markers.
        /// Callers must fill Values afterwards, or property access will hit null entries.
        /// </summary>
        private void Preprocessing_Pattern()
        {
            this._Step = new List<Step>();

            // Twelve slots, matching maxop and the twelve "1_1" to "3_4" column suffixes used by
            // the database paths.
            oPCutoffPattern = new OPCutoffPattern[12];

            Values = new IKiValue[ProfilePattern.maxval];
            unbMargin = pfx2500.GetUnbalanceMarginClone();
            sProfileType = "Pattern";
            _enumProfileType = enumProfileType.PROFILE_PATTERN;
        }
        /// <summary>
        /// SetValueメソッド
        /// </summary>
        private void SetValuePattern()
        {

            //試験時間
            Values[KItotalTime] = pfx2500.GetPatternTotalTimeClone();
            //ループ回数 
            Values[KIloopCount] = pfx2500.GetPatternLoopCountClone();
            //積算電流値
            Values[KIIntegrlCurr] = pfx2500.GetPatternIntegrlCurrClone();
            //積算電力値
            Values[KIIntegrlPow] = pfx2500.GetPatternIntegrlPowClone();
            //終止電圧逆転上限値
            Values[KImaxVolt] = pfx2500.GetPatternMaxVoltClone();
            //終止逆電圧下限値
            Values[KIminVolt] = pfx2500.GetPatternMinVoltClone();
            //終止温度上限値
            Values[KImaxTemp] = pfx2500.GetPatternMaxTempClone();
            //終止温度下限値
            Values[KIminTemp] = pfx2500.GetPatternMinTempClone();
            //Chg-DChg or CC-CP
            Values[KIchgdchgmode] = pfx2500.GetPatternChgDChgModeClone();
            //コンディション基準容量比変換有効無効
            Values[KIcapaEnable] = pfx2500.GetPatternCapacityEnableClone();
            //パターン最終ステップ時における休止設定温度変更
            Values[KIlastStepRestTemp] = pfx2500.GetLastStepRestTempClone();
            //休止時間
            Values[KIrestTime] = pfx2500.GetRestTimeClone();
            //休止時設定温度
            Values[KIrestTemp] = pfx2500.GetRestTempClone();
            //電圧制限値（0%wa制限値無効)
            Values[KIlimitVolt] = pfx2500.GetPatternLimitVoltClone();
            //制限電流値(電圧上限cut)
            Values[KIlimitCurr] = pfx2500.GetPatternLimitCurrClone();
            //制限電流値((電圧下限cut))
            Values[KIunderLimitCurr] = pfx2500.GetPatternUnderLimitCurrClone();
            //休止延長または短縮
            Values[KIextendRestTime] = pfx2500.GetExtendRestTimeClone();
            // Coin cell group
            Values[KIChgCellCV] = pfx2500.GetPatternChgCellCVClone();
            Values[KIDchgCellCV] = pfx2500.GetPatternDischgCellCVClone();

            // The unbalance margin is kept outside Values, so the Values loops in the XML paths,
            // SetRecord and Error do not cover it; the Caption set here is the database column
            // name used by the Recordset constructor and SetRecord.
            unbMargin = pfx2500.GetUnbalanceMarginClone();
            unbMargin.Caption = "CellUnbMargin";
        }

        /// <summary>
        /// Copy constructor used by Clone: Values and the cut-offs are copied through CloneValue
        /// and CloneOPCutoffPattern, and each step is cloned in turn, so the new profile does not
        /// share Step objects with the source.
        /// </summary>
        public ProfilePattern(IKiValue[] values, OPCutoffPattern[] oPCutoff, List<Step> sList, Pfx2500 pfx2500, Link link, Link linkOut, List<Jump> jump, ProfileName pn)
            : base(link, linkOut, jump, pn)
        {
            this.pfx2500 = pfx2500;
            Preprocessing_Pattern();
            // Replaces the null-filled array from Preprocessing_Pattern; SetValuePattern is not
            // called here, so every entry comes from the source values.
            Values = CloneValue(values);

            oPCutoffPattern = CloneOPCutoffPattern(oPCutoff);

            // Cloning step by step keeps the source's order; the new profile has no BindingSource
            // until setStepBindingSource is called.
            for (int i = 0; i < sList.Count; i++)
            {
                _Step.Add((Step)sList[i].Clone());
            }
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_PATTERN);


            SetCaption("Pattern");

        }

        /// <summary>
        /// Loads a profile from XML in a fixed order: profile name, the 19 values in index order,
        /// the sequence data, then a Child element holding the cut-offs, the Step0, Step1, ...
        /// elements and the SL01 data, closed by its end element.
        /// </summary>
        public ProfilePattern(System.Xml.XmlReader reader, string name, Pfx2500 pfx2500, bool currPol)
        {
            this.pfx2500 = pfx2500;
            _CurrPol = currPol;
            Preprocessing_Pattern();
            profileName = new ProfileName(reader, "Pattern", pfx2500);
            SetValuePattern();
            // SetValuePattern runs first so every slot holds a typed default that can read its own
            // XML; the reads follow the KI index order, so reordering the constants changes the
            // expected XML layout.
            for (int i = 0; i < Values.Length; i++)
            {
                ((System.Xml.Serialization.IXmlSerializable)Values[i]).ReadXml(reader);
            }
            ReadXmlSeqPorf(reader);

            reader.ReadStartElement("Child");

            oPCutoffPattern = NewOPCutoffPattern(reader, pfx2500);
            // Guarded because slot 0 can be null here; only the first cut-off's margin is passed
            // through Copy with unbMargin.
            if (oPCutoffPattern[0] != null)
            {
                oPCutoffPattern[0].KiUnblanceMargin.Copy(unbMargin);
            }
            // Reads step elements until the next expected name is missing; for example, with Step0
            // to Step4 present the loop stops at Step5 and loads five steps. Each step is built
            // with the current CC/CP and percent mode.
            for (int i = 0; reader.IsStartElement("Step" + i); i++)
            {
                Step stp;
                stp = new Step(reader, i, pfx2500,GetPatternMode());
                stp.CurrPol = _CurrPol;
                _Step.Add(stp);
            }
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_PATTERN);
            m_ProfileSL01.ReadXml(reader);
            reader.ReadEndElement();
            // Run after all values are read, so the current-limit enables follow the loaded mode
            // text instead of whatever the XML held.
            SetCurrentLimitEnable();
            SetCaption(name);
        }

        /// <summary>
        /// Enables both current-limit values only when the mode text is exactly "1"; any other
        /// text, including an empty one, disables both.
        /// </summary>
        private void SetCurrentLimitEnable()
        {
            if ("1" == Values[KIchgdchgmode].Text)
            {
                Values[KIlimitCurr].Enabled = true;
                Values[KIunderLimitCurr].Enabled = true;
            }
            else
            {
                Values[KIlimitCurr].Enabled = false;
                Values[KIunderLimitCurr].Enabled = false;
            }
            
        }

        /// <summary>
        /// コンストラクタ1
        /// </summary>
        public ProfilePattern(Recordset dbRs,Pfx2500 pfx2500)
        {
            this.pfx2500 = pfx2500;
            Preprocessing_Pattern();
            Preprocessing_ProfileName_New("Pattern");
            SetValuePattern();
            oPCutoffPattern = NewOPCutoffPattern(pfx2500);
            // Each setting is read from the column named by its Caption, and its enable flag from
            // the column named Caption + sTableEnable. Any exception ends the remaining reads and
            // is discarded, so values after the failing column keep the defaults from
            // SetValuePattern.
            try
            {
                _ProfileID = ((dbRs.Fields[sProfileID].Value).ToString());
                _Pattern_ID = (int)(dbRs.Fields[sPatternID].Value);

                /*
                 *試験時間
                 */
                Values[KItotalTime].Text = (dbRs.Fields[Values[KItotalTime].Caption].Value).ToString();

                /*
                 *ループ回数 
                 */
                Values[KIloopCount].Text = (dbRs.Fields[Values[KIloopCount].Caption].Value).ToString();
                // Only some settings have an enable column; minimum voltage, the two current
                // limits, rest time, rest extension and the mode are read as text only.
                Values[KIloopCount].Enabled = (bool)(dbRs.Fields[Values[KIloopCount].Caption + sTableEnable].Value);

                /*
                 *積算電流値 
                 */
                Values[KIIntegrlCurr].Text = (dbRs.Fields[Values[KIIntegrlCurr].Caption].Value).ToString();
                Values[KIIntegrlCurr].Enabled = (bool)(dbRs.Fields[Values[KIIntegrlCurr].Caption + sTableEnable].Value);

                /*
                 *積算電力値 
                 */
                Values[KIIntegrlPow].Text = (dbRs.Fields[Values[KIIntegrlPow].Caption].Value).ToString();
                Values[KIIntegrlPow].Enabled = (bool)(dbRs.Fields[Values[KIIntegrlPow].Caption + sTableEnable].Value);

                /*
                 *終止電圧逆転上限値
                 */
                Values[KImaxVolt].Text = (dbRs.Fields[Values[KImaxVolt].Caption].Value).ToString();
                Values[KImaxVolt].Enabled = (bool)(dbRs.Fields[Values[KImaxVolt].Caption + sTableEnable].Value);

                /*
                 *終止逆電圧下限値
                 */
                Values[KIminVolt].Text = (dbRs.Fields[Values[KIminVolt].Caption].Value).ToString();

                /*
                 *終止温度上限値
                 */
                Values[KImaxTemp].Text = (dbRs.Fields[Values[KImaxTemp].Caption].Value).ToString();
                Values[KImaxTemp].Enabled = (bool)(dbRs.Fields[Values[KImaxTemp].Caption + sTableEnable].Value);

                /*
                 *終止温度下限値
                 */
                Values[KIminTemp].Text = (dbRs.Fields[Values[KIminTemp].Caption].Value).ToString();
                Values[KIminTemp].Enabled = (bool)(dbRs.Fields[Values[KIminTemp].Caption + sTableEnable].Value);

                /*
                 * 電圧制限値（0% is mean no limit)
                 */
                Values[KIlimitVolt].Text = (dbRs.Fields[Values[KIlimitVolt].Caption].Value).ToString();
                Values[KIlimitVolt].Enabled = (bool)(dbRs.Fields[Values[KIlimitVolt].Caption + sTableEnable].Value);

                /*
                 * 制限電流値(電圧上限cut)
                 */
                Values[KIlimitCurr].Text = (dbRs.Fields[Values[KIlimitCurr].Caption].Value).ToString();

                /*
                 * 制限電流値((電圧下限cut))
                 */
                Values[KIunderLimitCurr].Text = (dbRs.Fields[Values[KIunderLimitCurr].Caption].Value).ToString();

                /*
                 *コンディション基準容量比変換有効無効
                 */
                Values[KIcapaEnable].Enabled = (bool)(dbRs.Fields[Values[KIcapaEnable].Caption].Value);

                /*
                 * パターン最終ステップ時における休止設定温度変更
                 */
                Values[KIlastStepRestTemp].Text = (dbRs.Fields[Values[KIlastStepRestTemp].Caption].Value).ToString();
                Values[KIlastStepRestTemp].Enabled = (bool)(dbRs.Fields[Values[KIlastStepRestTemp].Caption + sTableEnable].Value);

                /*
                 * 休止時間
                 */
                Values[KIrestTime].Text = (dbRs.Fields[Values[KIrestTime].Caption].Value).ToString();


                /*
                 * 休止時設定温度
                 */
                Values[KIrestTemp].Text = (dbRs.Fields[Values[KIrestTemp].Caption].Value).ToString();
                Values[KIrestTemp].Enabled = (bool)(dbRs.Fields[Values[KIrestTemp].Caption + sTableEnable].Value);
                /*
                 * 休止延長または短縮
                 */
                Values[KIextendRestTime].Text = (dbRs.Fields[Values[KIextendRestTime].Caption].Value).ToString();

                /*
                 * ChgDChgmode
                 */
                Values[KIchgdchgmode].Text = (dbRs.Fields[Values[KIchgdchgmode].Caption].Value).ToString();

                // Called after the mode text is read and before later fields, so the current-limit
                // enables match the stored mode.
                SetCurrentLimitEnable();
                /*
                 * 単電池間隔マージン
                 */
                unbMargin.Text = (dbRs.Fields[unbMargin.Caption].Value).ToString();

                /*
                 * Coin cell group
                 */
                Values[KIChgCellCV].Text = (dbRs.Fields[Values[KIChgCellCV].Caption].Value).ToString();
                Values[KIChgCellCV].Enabled = (bool)(dbRs.Fields[Values[KIChgCellCV].Caption + sTableEnable].Value);
                Values[KIDchgCellCV].Text = (dbRs.Fields[Values[KIDchgCellCV].Caption].Value).ToString();
                Values[KIDchgCellCV].Enabled = (bool)(dbRs.Fields[Values[KIDchgCellCV].Caption + sTableEnable].Value);

                /*
                 * Op
                 */
                oPCutoffPattern[0] = new OPCutoffPattern(dbRs, "1_1", _enumProfileType, pfx2500);
                // The suffixes go by group, then entry: group g and entry k fill index (g-1)*4 +
                // (k-1), so "2_3" fills index 6; SetRecord writes them back with the same mapping.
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
            }

            catch
            {
            }

            // Runs even when the record read failed, so the caption is always reset to "Pattern".
            SetCaption("Pattern");
        }

        /// <summary>
        /// Stores a clone, so later edits to the source entry do not change what OpPaste applies.
        /// </summary>
        public override void OpCopy(int no)
        {
            _opcopy = (OPCutoffPattern)(oPCutoffPattern[no].Clone());
        }
        /// <summary>
        /// Applies the copied enable flags and voltage, unbalance and temperature settings to entry
        /// no, one property at a time; other members of the target are left as they were. With
        /// nothing copied it does nothing.
        /// </summary>
        public override void OpPaste(int no)
        {
            if (_opcopy == null)
            {
                return;
            }
            oPCutoffPattern[no].Enable = _opcopy.Enable;
            oPCutoffPattern[no].MaxVolt = _opcopy.MaxVolt;
            oPCutoffPattern[no].MinVolt = _opcopy.MinVolt;
            oPCutoffPattern[no].UnbEnable = _opcopy.UnbEnable;
            oPCutoffPattern[no].UnbMgn = _opcopy.UnbMgn;
            oPCutoffPattern[no].TempEnable = _opcopy.TempEnable;
            oPCutoffPattern[no].MaxTemp = _opcopy.MaxTemp;
            oPCutoffPattern[no].MinTemp = _opcopy.MinTemp;
            _opcopy = null;
            // The clipboard is refreshed from the pasted entry, so a later paste repeats the same
            // settings.
            _opcopy = (OPCutoffPattern)(oPCutoffPattern[no].Clone());
        }
        /// <summary>
        /// Writes the profile into the record, mirroring the Recordset constructor column by
        /// column; total time and rest time are stored as integers and the rest as text. An
        /// exception stops the remaining writes and is discarded.
        /// </summary>
        public override void SetRecord(Recordset dbRs)
        {
            try
            {
                /*
                 *試験時間
                 */
                dbRs.Fields[Values[KItotalTime].Caption].Value = Values[KItotalTime].ToInt32();

                /*
                 *ループ回数 
                 */
                dbRs.Fields[Values[KIloopCount].Caption].Value = Values[KIloopCount].Text;
                // Enable flags go to the Caption + sTableEnable column; the capacity-ratio switch
                // is the exception and is written as a bool into its main column.
                dbRs.Fields[Values[KIloopCount].Caption + sTableEnable].Value = Values[KIloopCount].Enabled;

                /*
                 *積算電流値 
                 */
                dbRs.Fields[Values[KIIntegrlCurr].Caption].Value = Values[KIIntegrlCurr].Text;
                dbRs.Fields[Values[KIIntegrlCurr].Caption + sTableEnable].Value = Values[KIIntegrlCurr].Enabled;

                /*
                 *積算電力値 
                 */
                dbRs.Fields[Values[KIIntegrlPow].Caption].Value = Values[KIIntegrlPow].Text;
                dbRs.Fields[Values[KIIntegrlPow].Caption + sTableEnable].Value = Values[KIIntegrlPow].Enabled;

                /*
                 *終止電圧逆転上限値
                 */
                dbRs.Fields[Values[KImaxVolt].Caption].Value = Values[KImaxVolt].Text;
                dbRs.Fields[Values[KImaxVolt].Caption + sTableEnable].Value = Values[KImaxVolt].Enabled;

                /*
                 *終止逆電圧下限値
                 */
                dbRs.Fields[Values[KIminVolt].Caption].Value = Values[KIminVolt].Text;

                /*
                 *終止温度上限値
                 */
                dbRs.Fields[Values[KImaxTemp].Caption].Value = Values[KImaxTemp].Text;
                dbRs.Fields[Values[KImaxTemp].Caption + sTableEnable].Value = Values[KImaxTemp].Enabled;

                /*
                 *終止温度下限値
                 */
                dbRs.Fields[Values[KIminTemp].Caption].Value = Values[KIminTemp].Text;
                dbRs.Fields[Values[KIminTemp].Caption + sTableEnable].Value = Values[KIminTemp].Enabled;

                /*
                 * 電圧制限値（0% is mean no limit)
                 */
                dbRs.Fields[Values[KIlimitVolt].Caption].Value = Values[KIlimitVolt].Text;
                dbRs.Fields[Values[KIlimitVolt].Caption + sTableEnable].Value = Values[KIlimitVolt].Enabled;

                /*
                 * 制限電流値(電圧上限cut)
                 */
                dbRs.Fields[Values[KIlimitCurr].Caption].Value = Values[KIlimitCurr].Text;

                /*
                 * 制限電流値((電圧下限cut))
                 */
                dbRs.Fields[Values[KIunderLimitCurr].Caption].Value = Values[KIunderLimitCurr].Text;

                /*
                 *コンディション基準容量比変換有効無効
                 */
                dbRs.Fields[Values[KIcapaEnable].Caption].Value = Values[KIcapaEnable].Enabled;

                /*
                 * パターン最終ステップ時における休止設定温度変更
                 */
                dbRs.Fields[Values[KIlastStepRestTemp].Caption].Value = Values[KIlastStepRestTemp].Text;
                dbRs.Fields[Values[KIlastStepRestTemp].Caption + sTableEnable].Value = Values[KIlastStepRestTemp].Enabled;

                /*
                 * 休止時間
                 */
                dbRs.Fields[Values[KIrestTime].Caption].Value = Values[KIrestTime].ToInt32();


                /*
                 * 休止時設定温度
                 */
                dbRs.Fields[Values[KIrestTemp].Caption].Value = Values[KIrestTemp].Text;
                dbRs.Fields[Values[KIrestTemp].Caption + sTableEnable].Value = Values[KIrestTemp].Enabled;
                /*
                 * 休止延長または短縮
                 */
                dbRs.Fields[Values[KIextendRestTime].Caption].Value = Values[KIextendRestTime].Text;

                /*
                 * ChgDChgmode
                 */
                dbRs.Fields[Values[KIchgdchgmode].Caption].Value = Values[KIchgdchgmode].Text;

                /*
                 * 単電池間隔マージン
                 */
                dbRs.Fields[unbMargin.Caption].Value = unbMargin.Text;

                /*
                 * Coin cell group
                 */
                dbRs.Fields[Values[KIChgCellCV].Caption].Value = Values[KIChgCellCV].Text;
                dbRs.Fields[Values[KIChgCellCV].Caption + sTableEnable].Value = Values[KIChgCellCV].Enabled;
                dbRs.Fields[Values[KIDchgCellCV].Caption].Value = Values[KIDchgCellCV].Text;
                dbRs.Fields[Values[KIDchgCellCV].Caption + sTableEnable].Value = Values[KIDchgCellCV].Enabled;
                /*
                 * Op
                 */
                oPCutoffPattern[0].setRecord(dbRs, "1_1", enumProfileType.PROFILE_PATTERN);
                // Same suffix-to-index mapping as the Recordset constructor; all twelve entries
                // must be non-null here.
                oPCutoffPattern[1].setRecord(dbRs, "1_2", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[2].setRecord(dbRs, "1_3", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[3].setRecord(dbRs, "1_4", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[4].setRecord(dbRs, "2_1", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[5].setRecord(dbRs, "2_2", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[6].setRecord(dbRs, "2_3", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[7].setRecord(dbRs, "2_4", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[8].setRecord(dbRs, "3_1", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[9].setRecord(dbRs, "3_2", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[10].setRecord(dbRs, "3_3", enumProfileType.PROFILE_PATTERN);
                oPCutoffPattern[11].setRecord(dbRs, "3_4", enumProfileType.PROFILE_PATTERN);
            }

            catch
            {
            }
        }
        
        
        /// <summary>
        /// Combines two switches into one of four modes: the CC flag (index 0 of the mode value)
        /// picks CC or CP, and the capacity-ratio enable picks the percent form. For example, CC
        /// off with ratio on gives CP_PERCENT. Used when reading XML steps.
        /// </summary>
        public MelmeVo.enumCCCPPERCENT GetPatternMode()
        {
            MelmeVo.enumCCCPPERCENT bModel;
            if (EnableChgDChgMode_CC)
            {
                if (this.EnableCapaRatio)
                {
                    bModel = enumCCCPPERCENT.CC_PERCENT;
                }
                else
                {
                    bModel = enumCCCPPERCENT.CC;
                }
            }
            else
            {
                if (this.EnableCapaRatio)
                {
                    bModel = enumCCCPPERCENT.CP_PERCENT;
                }
                else
                {
                    bModel = enumCCCPPERCENT.CP;
                }
            }
            return bModel;
        }


        /// <summary>
        /// Zero unless the profile was loaded from a database record.
        /// </summary>
        public int Pattern_ID
        {
            get
            {
                return _Pattern_ID;
            }

        }
        /// <summary>
        /// Reads and writes the total time through the Time_M form of DefaultTimeValue;
        /// Values[KItotalTime] must be that type or the cast throws.
        /// </summary>
        public String PatternTotalTime
        {
            get
            {
                dtChgTime = (DefaultTimeValue)Values[KItotalTime];
                
                return dtChgTime.Time_M;
            }
            set
            {
                dtChgTime = (DefaultTimeValue)Values[KItotalTime];
                dtChgTime.Time_M = value;
            }
        }

        public IKiValue KiPatternTotalTime
        {
            get
            {
                return Values[KItotalTime];
            }
        }

        public String PatternLoopCount
        {
            get
            {
                return Values[KIloopCount].Text;
            }
            set
            {
                Values[KIloopCount].Text = value;
            }
        }

        public IKiValue KiPatternLoopCount
        {
            get
            {
                return Values[KIloopCount];
            }
        }

        public bool EnablePatternLoopCount
        {
            get
            {
                return Values[KIloopCount].Enabled;
            }
            set
            {
                Values[KIloopCount].Enabled = value;
            }
        }

        public String PatternIntegrlCurr
        {
            get
            {

                return Values[KIIntegrlCurr].Text;
            }
            set
            {
                Values[KIIntegrlCurr].Text = value;
            }
        }

        public IKiValue KiPatternIntegrlCurr
        {
            get
            {
                return Values[KIIntegrlCurr];
            }
        }

        public bool EnablePatternIntegrlCurr
        {
            get
            {
                return Values[KIIntegrlCurr].Enabled;
            }
            set
            {
                Values[KIIntegrlCurr].Enabled = value;
            }
        }

        public String PatternIntegrlPow
        {
            get
            {
                return Values[KIIntegrlPow].Text;
            }

            set
            {
                Values[KIIntegrlPow].Text = value;
            }
        }

        public IKiValue KiPatternIntegrlPow
        {
            get
            {
                return Values[KIIntegrlPow];
            }
        }

        public bool EnablePatternIntegrlPow
        {
            get
            {
                return Values[KIIntegrlPow].Enabled;
            }
            set
            {
                Values[KIIntegrlPow].Enabled = value;
            }
        }

        public String PatternMaxVolt
        {
            get
            {

                return Values[KImaxVolt].Text;
            }
            set
            {
                Values[KImaxVolt].Text = value;
            }
        }

        public IKiValue KiPatternMaxVolt
        {
            get
            {
                return Values[KImaxVolt];
            }
        }

        /// <summary>
        /// Maximum voltage and limit voltage are kept mutually exclusive: enabling one disables the
        /// other. EnablePatternLimitVolt does the reverse, and GetSettingList shows only the active
        /// one.
        /// </summary>
        public bool EnablePatternMaxVolt
        {
            get
            {
                return Values[KImaxVolt].Enabled;
            }
            set
            {
                Values[KImaxVolt].Enabled = value;
                Values[KIlimitVolt].Enabled = !value;
            }
        }

        public String PatternMinVolt
        {
            get
            {

                return Values[KIminVolt].Text;
            }
            set
            {
                Values[KIminVolt].Text = value;
            }
        }

        public IKiValue KiPatternMinVolt
        {
            get
            {
                return Values[KIminVolt];
            }
        }


        public bool EnablePatternMinVolt
        {
            get
            {
                return Values[KIminVolt].Enabled;
            }
            set
            {
                Values[KIminVolt].Enabled = value;
            }
        }

        public IKiValue KiPatternChgCellCV
        {
            get
            {
                return Values[KIChgCellCV];
            }
        }

        public String PatternChgCellCV
        {
            get
            {
                return Values[KIChgCellCV].Text;
            }
            set
            {
                Values[KIChgCellCV].Text = value;
            }
        }

        public IKiValue KiPatternDischgCellCV
        {
            get
            {
                return Values[KIDchgCellCV];
            }
        }

        public String PatternDischgCellCV
        {
            get
            {
                return Values[KIDchgCellCV].Text;
            }
            set
            {
                Values[KIDchgCellCV].Text = value;
            }
        }

        /// <summary>
        /// The getter reports only the charge-side flag, while the setter sets the charge and
        /// discharge flags together.
        /// </summary>
        public bool EnablePatternCellCV
        {
            get
            {
                return Values[KIChgCellCV].Enabled;
            }
            set
            {
                Values[KIChgCellCV].Enabled = value;
                Values[KIDchgCellCV].Enabled = value;
            }
        }

        public String PatternMaxTemp
        {
            get
            {
                return Values[KImaxTemp].Text;
            }
            set
            {
                Values[KImaxTemp].Text = value;
            }
        }

        public IKiValue KiPatternMaxTemp
        {
            get
            {
                return Values[KImaxTemp];
            }
        }
        public bool EnablePatternMaxTemp
        {
            get
            {
                return Values[KImaxTemp].Enabled;
            }
            set
            {
                Values[KImaxTemp].Enabled = value;
            }
        }


        public String PatternMinTemp
        {
            get
            {

                return Values[KIminTemp].Text;
            }
            set
            {
                Values[KIminTemp].Text = value;
            }
        }

        public IKiValue KiPatternMinTemp
        {
            get
            {
                return Values[KIminTemp];
            }
        }
        public bool EnablePatternMinTemp
        {
            get
            {
                return Values[KIminTemp].Enabled;
            }
            set
            {
                Values[KIminTemp].Enabled = value;
            }
        }

        public String PatternLimitVolt
        {
            get
            {
                return Values[KIlimitVolt].Text;
            }
            set
            {
                Values[KIlimitVolt].Text = value;
            }
        }

        public IKiValue KiPatternLimitVolt
        {
            get
            {
                return Values[KIlimitVolt];
            }
        }

        /// <summary>
        /// The mirror of EnablePatternMaxVolt: setting this also sets the maximum-voltage enable to
        /// the opposite value.
        /// </summary>
        public bool EnablePatternLimitVolt
        {
            get
            {
                return Values[KIlimitVolt].Enabled;
            }
            set
            {
                Values[KIlimitVolt].Enabled = value;
                Values[KImaxVolt].Enabled = !value;
            }
        }

        public String PatternLimitCurr
        {
            get
            {
                return Values[KIlimitCurr].Text;
            }
            set
            {
                Values[KIlimitCurr].Text = value;
            }
        }

        public IKiValue KiPatternLimitCurr
        {
            get
            {
                return Values[KIlimitCurr];
            }
        }

        public String PatternUnderLimitCurr
        {
            get
            {
                return Values[KIunderLimitCurr].Text;
            }
            set
            {
                Values[KIunderLimitCurr].Text = value;
            }
        }
        public IKiValue KiPatternUnderLimitCurr
        {
            get
            {
                return Values[KIunderLimitCurr];
            }
        }

        /// <summary>
        /// Stored as the Enabled flag of its value, not as text; ConvertByNominal clears it once
        /// the step values have been converted.
        /// </summary>
        public bool EnableCapaRatio
        {
            get
            {

                return Values[KIcapaEnable].Enabled;

            }
            set
            {
                Values[KIcapaEnable].Enabled = value;
            }

        }

        /// <summary>
        /// Index 0 of the mode value; GetParameter writes 0 into header byte 6 when this is true
        /// and 1 otherwise.
        /// </summary>
        public bool EnableChgDChgMode_CC
        {
            get
            {
                DefaultEnum val = (DefaultEnum)Values[KIchgdchgmode];
                return val[0];
            }
            set
            {
                DefaultEnum val = (DefaultEnum)Values[KIchgdchgmode];
                val[0] = value;
            }

        }

        /// <summary>
        /// Index 1 of the same mode value that EnableChgDChgMode_CC reads at index 0.
        /// </summary>
        public bool EnableChgDChgMode_CP
        {
            get
            {
                DefaultEnum val = (DefaultEnum)Values[KIchgdchgmode];
                return val[1];
            }
            set
            {
                DefaultEnum val = (DefaultEnum)Values[KIchgdchgmode];
                val[1] = value;
            }
        }

        public String LastStepRestTemp
        {
            get
            {
                return Values[KIlastStepRestTemp].Text;
            }
            set
            {
                Values[KIlastStepRestTemp].Text = value;
            }
        }

        public bool EnableLastStepRestTemp
        {
            get
            {
                return Values[KIlastStepRestTemp].Enabled;
            }
            set
            {
                Values[KIlastStepRestTemp].Enabled = value;
            }
        }

        public IKiValue KiLastStepRestTemp
        {
            get
            {
                return Values[KIlastStepRestTemp];
            }
        }

        /// <summary>
        /// Same Time_M access as PatternTotalTime, applied to the rest-time value.
        /// </summary>
        public String PatRestTime
        {
            get
            {
                dtRestTime = (DefaultTimeValue)Values[KIrestTime];
                return dtRestTime.Time_M;
            }
            set
            {
                dtRestTime = (DefaultTimeValue)Values[KIrestTime];
                dtRestTime.Time_M = value;
            }
        }

        public IKiValue KiPatRestTime
        {
            get
            {
                return Values[KIrestTime];
            }
        }

        public String PatRestTemp
        {
            get
            {
                return Values[KIrestTemp].Text;
            }
            set
            {
                Values[KIrestTemp].Text = value;
            }
        }

        public IKiValue KiPatRestTemp
        {
            get
            {
                return Values[KIrestTemp];
            }
        }

        public bool EnablePatRestTemp
        {
            get
            {
                return Values[KIrestTemp].Enabled;
            }
            set
            {
                Values[KIrestTemp].Enabled = value;
            }
        }

        /// <summary>
        /// Returns the live list, so changes made through it bypass bindingSource.
        /// </summary>
        public List<Step> Step
        {
            get
            {
                return _Step;
            }

        }


        /// <summary>
        /// Setting the margin also copies the text into every cut-off entry's unbalance margin, so
        /// all twelve entries must exist.
        /// </summary>
        public String UnbMargin
        {
            get
            {
                return unbMargin.Text;
            }
            set
            {
                unbMargin.Text = value;
                for (int i = 0; i < oPCutoffPattern.Length; i++)
                {
                    oPCutoffPattern[i].KiUnblanceMargin.Text = value;
                }
            }
        }

        public IKiValue KiUnbMargin
        {
            get
            {
                return unbMargin;
            }
        }

        /// <summary>
        /// Index 0 of the rest-extension value; when true, GetParameter sets bit 7 of header byte
        /// 2.
        /// </summary>
        public bool EnableExtendRestTime
        {
            get
            {
                DefaultEnum val = (DefaultEnum)Values[KIextendRestTime];
                return val[0];
            }
            set
            {
                DefaultEnum val = (DefaultEnum)Values[KIextendRestTime];
                val[0] = value;
            }
        }

        /// <summary>
        /// Index 1 of the same value that EnableExtendRestTime reads at index 0.
        /// </summary>
        public bool EnableShortenRestTime
        {
            get
            {
                DefaultEnum val = (DefaultEnum)Values[KIextendRestTime];
                return val[1];
            }
            set
            {
                DefaultEnum val = (DefaultEnum)Values[KIextendRestTime];
                val[1] = value;
            }
        }



        /// <summary>
        /// Appends every current step to the given source without clearing it first, so it should
        /// be passed in empty to avoid showing steps twice.
        /// </summary>
        public void setStepBindingSource(BindingSource bindingSource)
        {
            this.bindingSource = bindingSource;
            for (int i = 0; i < _Step.Count; i++)
            {
                bindingSource.Add(_Step[i]);
            }
        }

        /// <summary>
        /// Empties both the list and, when attached, the binding source, so the two stay the same
        /// length.
        /// </summary>
        public void clearStep()
        {
            _Step.Clear();
            if (bindingSource != null)
            {
                bindingSource.Clear();
            }
        }

        /// <summary>
        /// Creates a default step in the given mode and appends it to both lists.
        /// </summary>
        public void addStep(enumCCCPPERCENT cccp )
        {
            Step stp;
            // Steps are numbered from one here: with three steps already present, the new step
            // gets number 4.
            stp = new Step(pfx2500, _Step.Count + 1, cccp);
            cnt++;
            _Step.Add(stp);
            if (bindingSource != null)
            {
                bindingSource.Add(stp);
            }
        }

        /// <summary>
        /// Appends an existing step as it is; its caption is not changed, so Renumber may be needed
        /// afterwards.
        /// </summary>
        public void addStep(Step step)
        {
            _Step.Add(step);
            if (bindingSource != null)
            {
                bindingSource.Add(step);
            }
        }

        /// <summary>
        /// Removes by reference from both lists; a step that is not present leaves the list
        /// unchanged.
        /// </summary>
        public void RemoveStep(Step step)
        {
            _Step.Remove(step);
            if (bindingSource != null)
            {
                bindingSource.Remove(step);
            }
        }

        /// <summary>
        /// Returns null for an index at or past the end, for example index 5 when there are 5
        /// steps.
        /// </summary>
        public Step GetStep(int step)
        {
            if (step >= _Step.Count)
            {

                return null;
            }
            return _Step[step];
        }

        /// <summary>
        /// Returns the last step, or null when there are none.
        /// </summary>
        public Step GetStep()
        {
            if (_Step.Count == 0)
            {
                return null;
            }
            return _Step[_Step.Count - 1];
        }

        /// <summary>
        /// Returns the step under the ring cursor, or null when the list is empty.
        /// </summary>
        public Step GetRingNow()
        {
            if (_Step.Count == 0)
            {
                return null;
            }
            return _Step[ringCnt];
        }

        /// <summary>
        /// Advances the cursor and wraps to 0 past the end: with 3 steps it visits 0, 1, 2, 0.
        /// </summary>
        public void IncRingCnt()
        {
            ringCnt++;
            if (ringCnt >= _Step.Count)
            {
                ringCnt = 0;
            }
        }

        /// <summary>
        /// Inserts at the same position in both lists, keeping their orders equal.
        /// </summary>
        public void InsertStep(int addr, Step step)
        {
            _Step.Insert(addr, step);
            if (bindingSource != null)
            {
                bindingSource.Insert(addr, step);
            }

        }

        /// <summary>
        /// Exchanges steps no and no+1 in both _Step and bindingSource; it needs no+1 to be below
        /// the step count and a binding source to be attached.
        /// </summary>
        public void swap(int no)
        {
            Step tmp;
            tmp = _Step[no];
            Step tmp2;
            tmp2 = _Step[no + 1];
            _Step[no] = tmp2;
            _Step[no + 1] = tmp;
            tmp = (Step)bindingSource[no];
            tmp2 = (Step)bindingSource[no + 1];
            bindingSource[no] = tmp2;
            bindingSource[no + 1] = tmp;
        }

        /// <summary>
        /// Captions follow the list position starting at zero ("Step0", "Step1", ...), unlike the
        /// one-based number that addStep gives new steps.
        /// </summary>
        public void Renumber()
        {
            for (int i = 0; i < _Step.Count; i++)
            {

                _Step[i].SetCaption("Step" + i.ToString());
            }
        }

        /// <summary>
        /// Pattern profiles start with the trigger-voltage option turned off.
        /// </summary>
        public override void Preprocessing_ProfileName_New(string type)
        {
            profileName = new ProfileName(type, pfx2500);
            profileName.TrigVoltEnable = false;
        }

        /// <summary>
        /// The copy constructor sets the caption to "Pattern", so the current caption is saved
        /// first and put back afterwards.
        /// </summary>
        public override IConditionModel Clone()
        {
            ProfilePattern pat;
            String str = Caption;
            pat = new ProfilePattern(Values, oPCutoffPattern, _Step, pfx2500, _LinkSeq, _LinkSeqOut, _JumpSeq, profileName);
            // The copy constructor keeps the margin taken from pfx2500 in Preprocessing_Pattern,
            // so this profile's margin is cloned across separately.
            pat.unbMargin = unbMargin.Clone();
            pat.Caption = str;
            return pat;
        }

        /// <summary>
        /// Child ids 0 to 11 are the cut-off entries; ids from 12 upwards are steps, offset by 12,
        /// so id 14 is step 2. Ids past the last step return null.
        /// </summary>
        public override IConditionModel GetChild(int id)
        {
            if (id < ProfilePattern.maxop)
            {
                return oPCutoffPattern[id];
            }
            if (_Step.Count > id - maxop)
            {
                return _Step[id - maxop];
            }
            return null;
        }

        /// <summary>
        /// Builds the read-only summary list: header lines, the profile name fields, the pattern
        /// settings with some values merged or hidden, one line per step up to 100, then the
        /// profile name list.
        /// </summary>
        public override IKiValue[] GetSettingList()
        {
            List<IKiValue> ret = new List<IKiValue>();
            ret.Add(new DefaultValue(0, "CONDITION", "", 20));
            // Sequence and profile numbers are stored from zero but shown from one, so SeqNo 0 and
            // ProfNo 2 show as "S1  /  P3".
            ret.Add(new DefaultValue(0, "SeqNo_ProfNo", "S" + (SeqNo + 1).ToString() + "  /  P" + (ProfNo + 1).ToString(), 30));
            ret.Add(new DefaultValue(0, profileName.kiType.Caption, profileName.LocalTypeName, 30));
            ret.Add(profileName.kiProfileName);
            ret.Add(profileName.kiMemo);
            ret.Add(profileName.kiCategory1);
            ret.Add(profileName.kiCategory2);

            ret.Add(new DefaultValue(0, "SETLIST_SETTING", "", 20));

            for (int i = 0; i < Values.Length; i++)
            {
                // The maximum-voltage slot shows whichever of maximum voltage and limit voltage is
                // active, since only one can be enabled at a time.
                if (i == KImaxVolt)
                {
                    if (EnablePatternMaxVolt)
                    {
                        ret.Add(Values[KImaxVolt]);
                    }
                    else
                    {
                        ret.Add(Values[KIlimitVolt]);
                    }
                    continue;
                }

                // In CP mode the two current limits are merged into one "upper / under" line; in
                // CC mode neither is listed.
                if (i == KIlimitCurr)
                {
                    if (!EnableChgDChgMode_CC)
                    {
                        ret.Add(new DefaultValue(0, "UPPERCURR_UNDERCURR",
                            Values[KIlimitCurr].GetStrMessage() + Values[KIlimitCurr].Suffix + " / "
                            + Values[KIunderLimitCurr].GetStrMessage() + Values[KIunderLimitCurr].Suffix, 20));
                    }
                    continue;
                }
                // Rest temperature and rest extension share one line; when the rest temperature is
                // disabled the extension part is replaced by the "none" text.
                if (i == KIrestTemp)
                {
                    if (EnablePatRestTemp)
                    {
                        ret.Add(new DefaultValue(0, "RestTemp", Values[KIrestTemp].GetStrMessage() + Values[KIrestTemp].Suffix + " / " + Values[KIextendRestTime].GetStrMessage(), 30));
                    }
                    else
                    {
                        ret.Add(new DefaultValue(0, "RestTemp", Values[KIrestTemp].GetStrMessage() + " / " + msgtxt.None, 30));
                    }
                    continue;
                }
                // Skipped because they are shown through the merged lines above, or are not listed
                // at all.
                if (i == KIlimitVolt || i == KIunderLimitCurr || i == KIextendRestTime || i == KIcapaEnable || i == KIminTemp)
                {
                    continue;
                }
                // A disabled cell CV value still gets a line, showing the "none" text instead of
                // the number.
                if (i == KIChgCellCV || i == KIDchgCellCV)
                {
                    if (Values[i].Enabled)
                    {
                        ret.Add(Values[i]);
                    }
                    else
                    {
                        ret.Add(new DefaultValue(0, Values[i].Caption, msgtxt.None, 30));
                    }

                    continue;
                }
                ret.Add(Values[i]);

            }

            ret.Add(new DefaultValue(0, "ST_STEP", "", 20));
            int j;
            for (j = 0; j < _Step.Count; j++)
            {

                // Step lines are capped at 100; for 150 steps the list shows 100 step lines
                // followed by one "..." line.
                if (j >= 100)
                {
                    if (EnableChgDChgMode_CC)
                    {
                        ret.Add(new DefaultValue(0, "CURRENT_TIME", "...", 20));
                        break;

                    }
                    else
                    {
                        ret.Add(new DefaultValue(0, "POWER_TIME", "...", 20));
                        break;

                    }


                }
                if (EnableChgDChgMode_CC)
                {
                    ret.Add(new DefaultValue(0, "CURRENT_TIME",
                          _Step[j].kiValue.GetStrMessage() + _Step[j].kiValue.Suffix + " / "
                        + _Step[j].KiTime.GetStrMessage() + _Step[j].KiTime.Suffix, 20));
                }
                else
                {
                    ret.Add(new DefaultValue(0, "POWER_TIME",
                          _Step[j].kiValue.GetStrMessage() + _Step[j].kiValue.Suffix + " / "
                        + _Step[j].KiTime.GetStrMessage() + _Step[j].KiTime.Suffix, 20));

                }
            }
            ret.AddRange(profileName.GetProfileNameList());
            return ret.ToArray();

        }

        /// <summary>
        /// Lists the option cut-off settings, four entries for each board; with no boards it
        /// returns null instead of an empty list.
        /// </summary>
        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            int NumBoards = op01pfx.Op01Info.KiNum.ToInt32();
            Op01Measure[] oPMeasure = op01pfx.OpMeasEnable;

            List<IKiValue> ret = new List<IKiValue>();
            if (NumBoards == 0)
            {
                return null;
            }
            ret.Add(new DefaultValue(0, "OP_CONDITION", "", 20));
            // Relies on the board count being at most 3, since oPCutoffPattern has 12 slots; each
            // entry is shown as max / min voltage / max temperature, or the "none" text where
            // either the measurement or the entry is disabled.
            for (int i = 0; i < NumBoards * 4; i++)
            {
                string strVolt;
                string strTemp;
                if (oPCutoffPattern[i] != null)
                {
                    if (oPMeasure[i].OpVoltEnable && oPCutoffPattern[i].Enable)
                    {
                        strVolt = oPCutoffPattern[i].KiMaxVolt.GetStrMessage() + oPCutoffPattern[i].KiMaxVolt.Suffix + " / "
                            + oPCutoffPattern[i].KiMinVolt.GetStrMessage() + oPCutoffPattern[i].KiMinVolt.Suffix;
                    }
                    else
                    {
                        strVolt = msgtxt.None + " / " + msgtxt.None;
                    }
                    if (oPMeasure[i].OpTempEnable && oPCutoffPattern[i].TempEnable)
                    {
                        strTemp = oPCutoffPattern[i].KiMaxTemp.GetStrMessage() + oPCutoffPattern[i].KiMaxTemp.Suffix;
                    }
                    else
                    {
                        strTemp = msgtxt.None;
                    }
                    ret.Add(new DefaultValue(0, "OPPAT_CUTCOND" + i, strVolt + " / " + strTemp, 40));
                }

            }
            // A "none" placeholder for the unbalance margin is added first; it is swapped for the
            // real margin of entry 0 as soon as any listed entry has unbalance checking enabled.
            ret.Add(new DefaultValue(0, oPCutoffPattern[0].KiUnblanceMargin.Caption, msgtxt.None, 25));
            for (int i = 0; i < NumBoards * 4; i++)
            {
                if (oPCutoffPattern[i] != null && oPCutoffPattern[i].UnbEnable)
                {
                    ret.RemoveAt(ret.Count - 1);
                    ret.Add(oPCutoffPattern[0].KiUnblanceMargin);
                    break;
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Turning the cell group off also disables both cell CV values; turning it on leaves them
        /// as they are.
        /// </summary>
        public override bool CellGroupExists
        {
            get
            {
                return base.CellGroupExists;
            }
            set
            {
                base.CellGroupExists = value;
                if (!CellGroupExists)
                {
                    Values[KIChgCellCV].Enabled = false;
                    Values[KIDchgCellCV].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Returns the byte block with number cnt: block 0 is the 70-byte header, blocks 1 to
        /// endcount-1 hold up to 100 steps each, block endcount is the profile-name block, and
        /// block endcount+1 returns null to end the sequence.
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            int writed = 0;
            byte[] ret;


            // The header carries the pattern settings, the step count, the first and last trigger
            // step indices and the cell CV values, at fixed offsets.
            if (cnt == 0)
            {
                //Pattern条件
                ret = new byte[70];


                // The write position starts at offset 8; the order of the BinarySerialize calls
                // that follow fixes where each value lands.
                Values[KImaxVolt].SetSerializeCounter(8);


                // Fixed leading bytes; byte 1 is the 0x0b that SetParameter checks for.
                ret[0] = (byte)0xc4;
                ret[1] = (byte)0x0b;
                ret[2] = (byte)0x00;
                ret[3] = (byte)0x00;
                ret[4] = (byte)0x00;
                ret[5] = (byte)0x00;
                // Bit 7 of byte 2 carries the rest-extension switch; bytes 3 to 5 stay zero.
                if (EnableExtendRestTime)
                {
                    ret[2] |= (byte)0x80;
                }
                // Byte 6 is 0 in CC mode and 1 otherwise.
                if (EnableChgDChgMode_CC)
                {
                    ret[6] = 0;
                }
                else
                {
                    ret[6] = 1;
                }
                Values[KImaxVolt].BinarySerialize(ret);
                Values[KIminVolt].BinarySerialize(ret);
                Values[KIlastStepRestTemp].BinarySerialize(ret);
                Values[KImaxTemp].BinarySerialize(ret);

                Values[KItotalTime].BinarySerialize(ret);

                //add 4byte  stepcount_max
                byte[] hoge = BitConverter.GetBytes(Step.Count);
                // BitConverter gives the least significant byte first on a little-endian host, so
                // the bytes are written in reverse to store the count with the most significant
                // byte first; 250 steps become 00 00 00 FA. SetParameter rebuilds it with shifts
                // in the same order.
                ret[24] = hoge[3];
                ret[25] = hoge[2];
                ret[26] = hoge[1];
                ret[27] = hoge[0];
                // The write position is set again at 28 after the hand-written count, and the
                // following values continue from there.
                Values[KIloopCount].SetSerializeCounter(28);
                Values[KIloopCount].BinarySerialize(ret);
                Values[KIlimitVolt].BinarySerialize(ret);
                Values[KIlimitCurr].BinarySerialize(ret);
                Values[KIunderLimitCurr].BinarySerialize(ret);
                Values[KIIntegrlCurr].BinarySerialize(ret);
                Values[KIIntegrlPow].BinarySerialize(ret);
                Values[KIrestTime].BinarySerialize(ret);
                Values[KIrestTemp].BinarySerialize(ret);

                // Both trigger index fields default to FF FF, which stays when no step has a
                // trigger.
                ret[58] = 0xff;
                ret[59] = 0xff;
                ret[60] = 0xff;
                ret[61] = 0xff;
                // The first triggered step goes to bytes 58-59 and each later one overwrites bytes
                // 60-61, so the last trigger wins. With triggers at steps 3, 7 and 9: 00 03 and 00
                // 09.
                for (int i = 0; i < Step.Count; i++)
                {
                    if (Step[i].StepTrigger)
                    {
                        if (writed == 0)
                        {
                            byte[] idx = BitConverter.GetBytes((Int16)i);
                            ret[58] = idx[1];
                            ret[59] = idx[0];
                            writed = 1;
                        }
                        else
                        {
                            byte[] idx = BitConverter.GetBytes((Int16)i);


                            ret[60] = idx[1];
                            ret[61] = idx[0];
                        }


                    }

                }
                // The cell CV values start at offset 62.
                Values[KIChgCellCV].SetSerializeCounter(62);
                Values[KIChgCellCV].BinarySerialize(ret);
                Values[KIDchgCellCV].BinarySerialize(ret);

                // Step blocks plus the profile-name block: 250 steps give 250/100 + 2 = 4, so
                // blocks 1 to 3 carry steps 0-99, 100-199 and 200-249, block 4 is the name block,
                // and block 5 returns null.
                endcount = Step.Count / 100 + 1 + 1;
            }
            else if (cnt == endcount)
            {
                // The profile-name block carries the total time as its maximum charge time.
                profileName.MaxChgTime = Values[KItotalTime];
                ret = profileName.GetParameter(0);
            }
            else if (cnt == endcount + 1)
            {
                // Past the name block the sequence ends with null.
                return null;
            }
            else if (cnt != 0)
            {


                // Step block: 8 header bytes, 100 step values from offset 8 and 100 step times
                // from offset 408, 4 bytes each, which gives 408 + 400 = 808 bytes.
                ret = new byte[808];
                int stepidx = cnt - 1;
                Step step;

                int i = 8;
                int j;
                // Byte 1 repeats the 0x0b marker.
                ret[0] = (byte)0xff;
                ret[1] = (byte)0x0b;
                ret[2] = 0;
                ret[3] = 0;
                ret[6] = 0;
                ret[7] = 0;
                // Bytes 4-5 hold the block number with the most significant byte first, so block 2
                // gives 00 02.
                byte[] var = BitConverter.GetBytes((Int16)(cnt));
                ret[4] = var[1];
                ret[5] = var[0];

                // Block cnt covers steps (cnt-1)*100 to (cnt-1)*100+99; slots past the last step
                // stay zero. Each value is written with that step's current polarity.
                for (j = 0; j < 100; j++)
                {
                    if ((stepidx * 100 + j) < Step.Count)
                    {
                        step = Step[stepidx * 100 + j];
                        i = step.kiValue.BinarySerialize(ret, i, step.CurrPol);
                    }
                }

                // Times always start at offset 408, however many values were written.
                i = 408;

                for (j = 0; j < 100; j++)
                {
                    if (stepidx * 100 + j < Step.Count)
                    {
                        step = Step[stepidx * 100 + j];
                        i = step.KiTime.BinarySerialize(ret, i);
                    }
                }
            }
            else
            {
                return null;
            }
            debugLog(ret);
            return ret;

        }
        /// <summary>
        /// Rebuilds the profile from received blocks marked by 0x0b in byte 1. A block whose byte 0
        /// is 0x96 is a header: it clears the steps and reads the settings and step count. A block
        /// whose byte 0 is 0xFF is a step block. The header must arrive before its step blocks, and
        /// the step blocks must arrive in order.
        /// </summary>
        public override void SetParameter(byte[] param)
        {
            Byte[] bs = new Byte[4];
            // Blocks without the marker are ignored.
            if (param[1] != 0x0b)
            {
                return;
            }
            if (param[0] == 0x96)
            {
                // Clearing the list resets the rebuild, so step blocks that follow are appended
                // from index 0.
                this._Step.Clear();
                this.stepcount_now = 0;
                Values[KImaxVolt].SetSerializeCounter(8);
                Values[KImaxVolt].BinaryDeSerialize(param);
                Values[KIminVolt].BinaryDeSerialize(param);
                Values[KIlastStepRestTemp].BinaryDeSerialize(param);
                Values[KImaxTemp].BinaryDeSerialize(param);
                Values[KItotalTime].BinaryDeSerialize(param);
                // The step count comes from bytes 24 to 27, most significant byte first, the
                // reverse of how GetParameter wrote it; 00 00 00 FA gives 250.
                this.stepcount_max = (param[24] << 24) | (param[25] << 16) | (param[26] << 8) | param[27];
                Values[KImaxVolt].SetSerializeCounter(28);
                Values[KIloopCount].BinaryDeSerialize(param);
            }
            else if (param[0] == 0xFF)
            {
                int cnt = (int)param[4];
                int per100 = (int)param[5];
                Values[KImaxVolt].SetSerializeCounter(8);
                // A block holds up to 100 steps; stepcount_now counts the steps already read.
                int blockSteps = Math.Min(100, stepcount_max - stepcount_now);
                // With 250 announced steps the blocks yield 100, 100 and 50 steps; any further
                // block yields 0 and changes nothing. Each value is read from its 4-byte slot at 8
                // + i*4 and steps are created in CC mode.
                for (int i = 0; i < blockSteps; i++)
                {
                    Step stepparam = new Step(pfx2500, stepcount_now + i, enumCCCPPERCENT.CC);
                    stepparam.SetParameter(param, 8 + i * 4);
                    _Step.Add(stepparam);
                }
                for (int i = 0; i < blockSteps; i++)
                {
                    Step stepparam;
                    int u;
                    // The four bytes of each time are reversed into bs so that BitConverter, which
                    // reads the least significant byte first on a little-endian host, sees a
                    // big-endian number; bytes 00 00 0E 10 give 3600.
                    bs[3] = param[408 + i * 4];
                    bs[2] = param[409 + i * 4];
                    bs[1] = param[410 + i * 4];
                    bs[0] = param[411 + i * 4];
                    stepparam = _Step[stepcount_now + i];
                    u = BitConverter.ToInt32(bs, 0);
                    stepparam.KiTime.SetValue(ActionMode.DIRECT, u);
                }
                // Moved forward only after both loops, because the time loop uses stepcount_now +
                // i to find the steps the first loop added.
                stepcount_now += blockSteps;
            }
        }
        /// <summary>
        /// Reads the Pattern part of a saved profile: the profile-name values, then the 19 settings
        /// in index order.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader reader)
        {
            reader.ReadStartElement("ProfilePattern");
            reader.ReadStartElement("Pattern");
            for (int i = 0; i < profileName.kiPNValues.Length; i++)
            {

                ((System.Xml.Serialization.IXmlSerializable)profileName.kiPNValues[i]).ReadXml(reader);
            }
            for (int i = 0; i < Values.Length; i++)
            {
                ((System.Xml.Serialization.IXmlSerializable)Values[i]).ReadXml(reader);
            }
            // When a Child element follows, the Pattern element is left open for the caller that
            // reads the children; otherwise it is closed here.
            if (!reader.IsStartElement("Child"))
            {
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// The total time as an integer, taken from the same value GetParameter sends in the
        /// header.
        /// </summary>
        public override int GetTimeSec()
        {
            return Values[KItotalTime].ToInt32();
        }

        public override int GetRestTimeSec()
        {
            return Values[KIrestTime].ToInt32();
        }

        /// <summary>
        /// Maps a bound property name to its value's error text; names it does not know, including
        /// the mode and switch properties, return null.
        /// </summary>
        private string getErrorStrint(string columnName)
        {
            string giveErrorMessage = columnName;
            switch (giveErrorMessage)
            {
                case "PatternTotalTime":
                    return Values[KItotalTime].GetErrMsg();
                case "PatternLoopCount":
                    return Values[KIloopCount].GetErrMsg();
                case "PatternIntegrlCurr":
                    return Values[KIIntegrlCurr].GetErrMsg();
                case "PatternIntegrlPow":
                    return Values[KIIntegrlPow].GetErrMsg();
                case "PatternMaxVolt":
                    return Values[KImaxVolt].GetErrMsg();
                case "PatternMinVolt":
                    return Values[KIminVolt].GetErrMsg();
                case "PatternMaxTemp":
                    return Values[KImaxTemp].GetErrMsg();
                case "PatternLimitVolt":
                    return Values[KIlimitVolt].GetErrMsg();
                case "PatternLimitCurr":
                    return Values[KIlimitCurr].GetErrMsg();
                case "PatternUnderLimitCurr":
                    return Values[KIunderLimitCurr].GetErrMsg();
                case "LastStepRestTemp":
                    return Values[KIlastStepRestTemp].GetErrMsg();
                case "PatRestTime":
                    return Values[KIrestTime].GetErrMsg();
                case "PatRestTemp":
                    return Values[KIrestTemp].GetErrMsg();
                case "UnbMargin":
                    return unbMargin.GetErrMsg();
                case "PatternChgCellCV":
                    return Values[KIChgCellCV].GetErrMsg();
                case "PatternDischgCellCV":
                    return Values[KIDchgCellCV].GetErrMsg();

            }
            return null;

            
        }

        /// <summary>
        /// Turns the Error text into an ArgumentException, so callers get an exception on the first
        /// problem found.
        /// </summary>
        public override void ChkErrMsg()
        {
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }

        }


        /// <summary>
        /// Checks the settings in a fixed order and then every step; the message of the first
        /// ArgumentException found is returned. The base class check runs only when all of these
        /// pass.
        /// </summary>
        public override String Error
        {
            get
            {
               
                try
                {
                    Values[KItotalTime].ChkErrMsg();
                    Values[KIloopCount].ChkErrMsg();
                    Values[KIIntegrlCurr].ChkErrMsg();
                    Values[KIIntegrlPow].ChkErrMsg();
                    Values[KImaxVolt].ChkErrMsg();
                    Values[KIminVolt].ChkErrMsg();
                    Values[KImaxTemp].ChkErrMsg();
                    Values[KIlimitVolt].ChkErrMsg();
                    Values[KIlimitCurr].ChkErrMsg();
                    Values[KIunderLimitCurr].ChkErrMsg();
                    Values[KIlastStepRestTemp].ChkErrMsg();
                    Values[KIrestTime].ChkErrMsg();
                    Values[KIrestTemp].ChkErrMsg();
                    Values[KIChgCellCV].ChkErrMsg();
                    Values[KIDchgCellCV].ChkErrMsg();
                    for (int i = 0; i < Step.Count; i++)
                    {
                        Step[i].ChkErrMsg();
                    }
                }
                catch (ArgumentException e)
                {
                    return e.Message;
                }

                return base.Error;
            }
        }


        /// <summary>
        /// Per-column validation for data binding; the result is null when the column has no error
        /// or is not known.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                string errorString = getErrorStrint(columnName);
                if (errorString != null)
                {
                    return errorString;
                }
                return null;
            }
        }



        public override String GetTableName()
        {
            return "tblPattern";
        }

        /// <summary>
        /// Builds a comma-separated hex text of the block; Convert.ToString with base 16 gives no
        /// leading zero, so bytes 0xc4, 0x0b give "c4,b".
        /// </summary>
        void debugLog(byte[] ret)
        {
            String str = System.Convert.ToString(ret[0], 16);
            for (int i = 1; i < ret.Length; i++)
            {
                str = str + "," + System.Convert.ToString(ret[i], 16);
            }
        }


        public override void OnDeserialized()
        {
        }

        /// <summary>
        /// Passes the chain result on with a mode chosen from this profile's link input: input 1
        /// gives 0 with the unbalance flag set, 2 gives 4, 3 gives 5, and any other input gives 0.
        /// It does nothing when either link is null.
        /// </summary>
        public override void SetChainResult(Link val)
        {
            bool unb = false;
            if (val == null)
            {
                return;
            }
            if (this.Link == null)
            {
                return;
            }
            int tm = 0;
            switch (this.Link.InValue )
            {
                case 1:
                    tm = 0;
                    unb = true;
                    break;
                case 2:
                    tm = 4;
                    break;
                case 3:
                    tm = 5;
                    break;
            }

            SetChainResult(val.Value, tm, unb);
        }

        /// <summary>
        /// A pattern with no steps cannot be saved; Reson gives the matching "no step" message.
        /// </summary>
        public override bool CanSave
        {
            get
            {
                if (_Step.Count <= 0)
                {
                    return false;
                }
                return true;
            }
        }

        public override string Reson
        {
            get
            {
                return msgtxt.NoStep;
            }
        }


        /// <summary>
        /// Converts each step's percentage into an absolute value using the nominal capacity or
        /// energy, but only while the capacity-ratio switch is on.
        /// </summary>
        public override void ConvertByNominal(double NominaldAh, double NominaldWh)
        {
            if (!Values[KIcapaEnable].Enabled)
            {
                return;
            }

            for (int i = 0; i < _Step.Count; i++)
            {
                IKiValue kivu = _Step[i].kiValue;
                // Outside CP mode each step gets a fresh current value holding percent times
                // NominaldAh over 100: 50 with 2.0 Ah gives 1.0. In CP mode it gets a fresh power
                // value scaled by NominaldWh in the same way.
                if (!EnableChgDChgMode_CP)
                {

                    _Step[i].kiValue = pfx2500.GetPatternStepCurrClone();
                    _Step[i].kiValue.Id = 0x59da;
                    _Step[i].kiValue.SetValue(ActionMode.DIRECT, kivu.ToDouble() * NominaldAh / 100.00d);

                }
                else
                {


                    _Step[i].kiValue = pfx2500.GetPatternStepPowClone();
                    _Step[i].kiValue.SetValue(ActionMode.DIRECT, kivu.ToDouble() * NominaldWh / 100.00d);


                }
            }
            // Turning the switch off makes the conversion happen once; a second call returns at
            // once instead of scaling the values again.
            Values[KIcapaEnable].Enabled = false;

        }

    }
}
