/*
 * Models one CP-CV discharge profile. It holds fourteen IKiValue settings in Values by fixed slot
 * index, twelve OPCutoffDis cutoff rows, an unbalance margin and a ProfileSL01, all seeded from a
 * Pfx2500. Each constructor first calls Preprocessing_Dis_CPCV to allocate the arrays. It then
 * fills them from Pfx2500 defaults, a copied profile, an XmlReader or a database Recordset, and
 * most constructors end by storing the nominal voltage. The named properties are thin views onto
 * Values slots, so one slot index ties together the properties, the Recordset columns, the binary
 * block of GetParameter and SetParameter, the display lists and the Error checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using dao;
using MelmeVo;

namespace ConditionModel
{
    [Serializable()]
    public class ProfileDisCPCV : AbstractProfile
    {
        /// <summary>
        /// Clipboard for one cutoff row. OpCopy fills it, and OpPaste reads it and refills it. It
        /// stays null until the first OpCopy, and while it is null OpPaste does nothing.
        /// </summary>
        private OPCutoffDis     _opcopy;    //OPコピー
        /// <summary>
        /// These four time fields are overwritten on every get or set of the matching time property
        /// with a cast of a Values slot, so they carry no state of their own between calls.
        /// </summary>
        private DefaultTimeValue dtChgTime;
        private DefaultTimeValue dtRestTime;
        private DefaultTimeValue dtItTime;
        private DefaultTimeValue dtCvTime;
        /// <summary>
        /// Nominal voltage used by Error: the limit current is multiplied by it and compared with
        /// the device discharge power. The constructor that takes only a Pfx2500 never sets it, so
        /// there it keeps its default of 0.0.
        /// </summary>
        private double          _NominalVoltage;
        
        /// <summary>
        /// Only stores the nominal voltage. The constructors call it last.
        /// </summary>
        private void Constractor(double dVolt)
        {
            this._NominalVoltage = dVolt;
        }
        //前処理
        private void Preprocessing_Dis_CPCV()
        {
            // Twelve rows, addressed in the Recordset code by the keys "1_1" to "3_4": three
            // groups of four rows each.
            this.oPCutoffDis = new OPCutoffDis[12];
            // SetValuesDisCpCv fills every index from 0 to 13. The Values array must exist before
            // that call, so this method has to run first in every constructor.
            Values = new IKiValue[14];
            // Placeholder margin. SetValuesDisCpCv replaces it and renames its caption.
            this.unbMargin = pfx2500.GetUnbalanceMarginClone();

            sProfileType = "DisCPCV";
            // This enum value is passed to each OPCutoffDis built from a Recordset.
            _enumProfileType = enumProfileType.PROFILE_DIS_CP_CV;
        }

        /// <summary>
        /// Assigns all fourteen slots from pfx2500 getters, not in index order. Each slot index is
        /// the key used by every property, the Recordset column mapping, the binary layout and the
        /// Error checks below, so the meaning of a slot must stay in step with all of them.
        /// </summary>
        private void SetValuesDisCpCv()
        {
            Values[0] = pfx2500.GetDisPowClone();
            Values[1] = pfx2500.GetLimitCurrClone();
            Values[2] = pfx2500.GetDisCVVoltClone();
            Values[3] = pfx2500.GetTimeClone();
            Values[9] = pfx2500.GetRestTimeClone();
            Values[10] = pfx2500.GetRestTempClone();
            Values[4] = pfx2500.GetCVTimeClone();
            Values[5] = pfx2500.GetMaxTempClone();
            Values[6] = pfx2500.GetCapacityClone();
            Values[7] = pfx2500.GetDisITCurrClone();
            Values[8] = pfx2500.GetITTimeClone();
            Values[11] = pfx2500.GetExtendRestTimeClone();
            unbMargin = pfx2500.GetUnbalanceMarginClone();
            // The caption doubles as the Recordset column name read in the Recordset constructor
            // and written in SetRecord.
            unbMargin.Caption = "CellUnbMargin";
            Values[12] = pfx2500.GetJudgeLifeEnableClone();
            Values[13] = pfx2500.GetDischgCellCVVoltageClone();
        }

        //コンストラクタ
        public ProfileDisCPCV(
            int ID, enumVoltRange voltRange, double dVolt,
            IDTable idTable)
        {
            // A fresh Pfx2500 gets its model ID and voltage range before any default is read from
            // it, because SetValuesDisCpCv and NewOPCutoffDis both draw their defaults from this
            // instance.
            this.pfx2500 = new Pfx2500();
            this.pfx2500.setModelID(ID);
            pfx2500.VoltRange = voltRange;
            this.SetModelID(ID, idTable, voltRange);
            this.Preprocessing_Dis_CPCV();
            this.Preprocessing_ProfileName_New("CP-CV Discharge");
            this.SetValuesDisCpCv();

            // Replaces the empty twelve-element array from Preprocessing_Dis_CPCV with rows built
            // from the device defaults.
            oPCutoffDis = NewOPCutoffDis(pfx2500);

            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500,
                enumProfileType.PROFILE_DIS_CP_CV);
            this.SetCaption("DisCPCV");
            this.Constractor(dVolt);
        }
        /// <summary>
        /// Builds a profile on a shared Pfx2500. It sets neither the model ID nor the nominal
        /// voltage, so _NominalVoltage stays 0.0.
        /// </summary>
        public ProfileDisCPCV(Pfx2500 pfx2500)
        {
            this.pfx2500 = pfx2500;

            this.Preprocessing_Dis_CPCV();
            this.Preprocessing_ProfileName_New("CP-CV Discharge");
            this.SetValuesDisCpCv();

            oPCutoffDis = NewOPCutoffDis(pfx2500);

            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500,
                enumProfileType.PROFILE_DIS_CP_CV);
            this.SetCaption("DisCPCV");
        }
        //コピー
        public ProfileDisCPCV(IKiValue[] val,OPCutoffDis[] op,
            Pfx2500 pfx2500, ConditionModel.Link link, ConditionModel.Link linkOut,
            List<ConditionModel.Jump> jump, ProfileName pn, double dVal)
            : base(link, linkOut, jump, pn)
        {
            this.pfx2500 = pfx2500;
            this.Preprocessing_Dis_CPCV();
            this.Values = this.CloneValue(val);
            oPCutoffDis = CloneOPCutoffDis(op);

            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500,
                enumProfileType.PROFILE_DIS_CP_CV);

            this.SetCaption("DisCPCV");
            this.Constractor(dVal);
        }

        //XReader指定のコンストラクタ
        public ProfileDisCPCV(System.Xml.XmlReader reader, string name,
            Pfx2500 pfx2500, double dVal)
        {
            this.pfx2500 = pfx2500;
            this.Preprocessing_Dis_CPCV();

            this.profileName = new ProfileName(reader, "CP-CV Discharge", pfx2500);
            // The slots are filled with defaults before reading, so that each one exists as an
            // object to call ReadXml on.
            this.SetValuesDisCpCv();

            for (int i = 0; i < this.Values.Length; i++)
            {
                this.Values[i].ReadXml(reader);
            }

            this.ReadXmlSeqPorf(reader);

            reader.ReadStartElement("Child");
            this.oPCutoffDis = this.NewOPCutoffDis(reader, pfx2500);
            // NewOPCutoffDis(reader, ...) may leave row 0 null, hence the guard before its margin
            // is touched.
            if (this.oPCutoffDis[0] != null)
            {
                //１個目のOP限界幅設定値を他と統一する。
                this.oPCutoffDis[0].KiUnblanceMargin.Copy(this.unbMargin);
            }
            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500,
                enumProfileType.PROFILE_DIS_CP_CV);
            // The SL01 data is read inside the Child element, after the cutoff rows. That is why
            // the end tag is consumed only afterwards.
            this.m_ProfileSL01.ReadXml(reader);
            //<Child>終了タグ
            reader.ReadEndElement();

            SetCaption(name);
            this.Constractor(dVal);
        }

        #region MDBから読む
        /// <summary>
        /// Recordset
        /// 機種以下のレコードを作成して引数として渡すの
        /// </summary>
        /// <param name="dbRs"></param>
        public ProfileDisCPCV(Recordset dbRs,Pfx2500 pfx2500,double dval)
        {
            this.pfx2500 = pfx2500;

            this.Preprocessing_Dis_CPCV();
            this.Preprocessing_ProfileName_New("CP-CV Discharge");
            this.SetValuesDisCpCv();
            try
            {
                this._ProfileID = dbRs.Fields[sProfileID].Value.ToString();
                this.Values[0].Text = dbRs.Fields[this.Values[0].Caption].Value.ToString();
                this.Values[1].Text = dbRs.Fields[this.Values[1].Caption].Value.ToString();
                this.Values[3].Text = dbRs.Fields[this.Values[3].Caption].Value.ToString();
                this.Values[9].Text = dbRs.Fields[this.Values[9].Caption].Value.ToString();
                this.Values[10].Text = dbRs.Fields[this.Values[10].Caption].Value.ToString();
                this.Values[10].Enabled = bool.Parse(dbRs.Fields[this.Values[10].Caption + sTableEnable].Value.ToString());
                this.Values[2].Text = dbRs.Fields[this.Values[2].Caption].Value.ToString();
                this.Values[2].Enabled = bool.Parse(dbRs.Fields[this.Values[2].Caption + sTableEnable].Value.ToString());
                this.Values[4].Text = dbRs.Fields[this.Values[4].Caption].Value.ToString();
                this.Values[5].Text = dbRs.Fields[this.Values[5].Caption].Value.ToString();
                this.Values[5].Enabled = bool.Parse(dbRs.Fields[this.Values[5].Caption + sTableEnable].Value.ToString());
                this.Values[6].Text = dbRs.Fields[this.Values[6].Caption].Value.ToString();
                this.Values[6].Enabled = bool.Parse(dbRs.Fields[this.Values[6].Caption + sTableEnable].Value.ToString());
                this.Values[7].Text = dbRs.Fields[this.Values[7].Caption].Value.ToString();   
                this.Values[7].Enabled = bool.Parse(dbRs.Fields[this.Values[7].Caption + sTableEnable].Value.ToString());
                this.Values[8].Text = dbRs.Fields[this.Values[8].Caption].Value.ToString();
                this.Values[8].Enabled = bool.Parse(dbRs.Fields[this.Values[7].Caption + sTableEnable].Value.ToString());
                this.Values[11].Text = dbRs.Fields[this.Values[11].Caption].Value.ToString();
                this.unbMargin.Text          = dbRs.Fields[this.unbMargin.Caption].Value.ToString();
                // The judge-life flag is stored in a column named by the bare caption, without the
                // sTableEnable suffix.
                this.Values[12].Enabled = bool.Parse(dbRs.Fields[this.Values[12].Caption].Value.ToString());
                this.Values[13].Text = dbRs.Fields[this.Values[13].Caption].Value.ToString();
                this.Values[13].Enabled = bool.Parse(dbRs.Fields[this.Values[13].Caption + sTableEnable].Value.ToString());
                // Key "g_n" goes to index (g-1)*4+(n-1). For example, "2_3" gives (2-1)*4+(3-1) =
                // 6, which matches the row order in SetRecord.
                this.oPCutoffDis[0] = new OPCutoffDis(dbRs, "1_1", this._enumProfileType, pfx2500);
                this.oPCutoffDis[1] = new OPCutoffDis(dbRs, "1_2", this._enumProfileType, pfx2500);
                this.oPCutoffDis[2] = new OPCutoffDis(dbRs, "1_3", this._enumProfileType, pfx2500);
                this.oPCutoffDis[3] = new OPCutoffDis(dbRs, "1_4", this._enumProfileType, pfx2500);
                this.oPCutoffDis[4] = new OPCutoffDis(dbRs, "2_1", this._enumProfileType, pfx2500);
                this.oPCutoffDis[5] = new OPCutoffDis(dbRs, "2_2", this._enumProfileType, pfx2500);
                this.oPCutoffDis[6] = new OPCutoffDis(dbRs, "2_3", this._enumProfileType, pfx2500);
                this.oPCutoffDis[7] = new OPCutoffDis(dbRs, "2_4", this._enumProfileType, pfx2500);
                this.oPCutoffDis[8] = new OPCutoffDis(dbRs, "3_1", this._enumProfileType, pfx2500);
                this.oPCutoffDis[9] = new OPCutoffDis(dbRs, "3_2", this._enumProfileType, pfx2500);
                this.oPCutoffDis[10] = new OPCutoffDis(dbRs, "3_3", this._enumProfileType, pfx2500);
                this.oPCutoffDis[11] = new OPCutoffDis(dbRs, "3_4", this._enumProfileType, pfx2500);
            }
            catch
            {
                // Only rows still null are replaced, so rows read before the failure are kept. For
                // example, if the Values[13] column is missing, the read stops before any row is
                // built, and all twelve rows take these defaults.
                OPCutoffDis[] def = this.NewOPCutoffDis(pfx2500);
                for (int i = 0; i < this.oPCutoffDis.Length; i++)
                {
                    if (this.oPCutoffDis[i] == null)
                        this.oPCutoffDis[i] = def[i];
                }
            }

            this.SetCaption("DisCPCV");
            Constractor(dval);
        }
        #endregion MDBから読む

        #region IProfileParameter メンバ
        /// <summary>
        /// Writes back the same columns the Recordset constructor reads. The time slots 3, 9, 4 and
        /// 8 are stored as ToInt32 rather than as text. The first exception ends the write and is
        /// discarded, so later columns and rows keep whatever the record held before.
        /// </summary>
        public override void SetRecord(Recordset dbRs)
        {
            try
            {
                dbRs.Fields[this.Values[0].Caption].Value = this.Values[0].Text;
                dbRs.Fields[this.Values[1].Caption].Value = this.Values[1].Text;
                dbRs.Fields[this.Values[3].Caption].Value = this.Values[3].ToInt32();
                dbRs.Fields[this.Values[9].Caption].Value = this.Values[9].ToInt32();
                dbRs.Fields[this.Values[10].Caption].Value = this.Values[10].Text;
                dbRs.Fields[this.Values[10].Caption + sTableEnable].Value = this.Values[10].Enabled;
                dbRs.Fields[this.Values[2].Caption].Value = this.Values[2].Text;
                dbRs.Fields[this.Values[2].Caption + sTableEnable].Value = this.Values[2].Enabled;
                dbRs.Fields[this.Values[4].Caption].Value = this.Values[4].ToInt32();
                dbRs.Fields[this.Values[5].Caption].Value = this.Values[5].Text;
                dbRs.Fields[this.Values[5].Caption + sTableEnable].Value = this.Values[5].Enabled;
                dbRs.Fields[this.Values[6].Caption].Value = this.Values[6].Text;
                dbRs.Fields[this.Values[6].Caption + sTableEnable].Value = this.Values[6].Enabled;
                dbRs.Fields[this.Values[7].Caption].Value = this.Values[7].Text;
                dbRs.Fields[this.Values[7].Caption + sTableEnable].Value = this.Values[7].Enabled;
                dbRs.Fields[this.Values[8].Caption].Value =  this.Values[8].ToInt32();
                dbRs.Fields[this.unbMargin.Caption].Value = this.unbMargin.Text;
                dbRs.Fields[this.Values[12].Caption].Value = this.Values[12].Enabled; 
                dbRs.Fields[this.Values[11].Caption].Value = this.Values[11].Text;
                dbRs.Fields[this.Values[13].Caption].Value = this.Values[13].Text;
                dbRs.Fields[this.Values[13].Caption + sTableEnable].Value = this.Values[13].Enabled;

                // Uses the same "g_n" keys as the Recordset constructor, so each row returns to
                // the columns it was read from.
                this.oPCutoffDis[0].setRecord(dbRs, "1_1", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[1].setRecord(dbRs, "1_2", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[2].setRecord(dbRs, "1_3", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[3].setRecord(dbRs, "1_4", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[4].setRecord(dbRs, "2_1", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[5].setRecord(dbRs, "2_2", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[6].setRecord(dbRs, "2_3", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[7].setRecord(dbRs, "2_4", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[8].setRecord(dbRs, "3_1", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[9].setRecord(dbRs, "3_2", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[10].setRecord(dbRs,"3_3", enumProfileType.PROFILE_DIS_CP_CV);
                this.oPCutoffDis[11].setRecord(dbRs,"3_4", enumProfileType.PROFILE_DIS_CP_CV);
            }
            catch
            {
            }
        }
        #endregion IProfileParameter メンバ

        #region IDisCPCV メンバ
        /// <summary>
        /// A row index outside 0 to 11 throws. The clone keeps the copy separate from later edits
        /// to the source row.
        /// </summary>
        public override void OpCopy(int no)
        {
            this._opcopy = (OPCutoffDis)this.oPCutoffDis[no].Clone();
        }
        /// <summary>
        /// Copies only six fields: enable, cutoff voltage, unbalance enable, unbalance margin,
        /// temperature enable and maximum temperature. Other row state stays as it is.
        /// </summary>
        public override void OpPaste(int no)
        {
            if (this._opcopy == null)
                return;

            this.oPCutoffDis[no].Enable = this._opcopy.Enable;
            this.oPCutoffDis[no].CutVolt = this._opcopy.CutVolt;
            this.oPCutoffDis[no].UnbEnable = this._opcopy.UnbEnable;
            this.oPCutoffDis[no].UnbMgn = this._opcopy.UnbMgn;
            this.oPCutoffDis[no].TempEnable = this._opcopy.TempEnable;
            this.oPCutoffDis[no].MaxTemp = this._opcopy.MaxTemp;
            this._opcopy = null;
            // The clipboard is replaced by a clone of the row just pasted into, so a further paste
            // takes values from an object that no row holds.
            this._opcopy = (OPCutoffDis)this.oPCutoffDis[no].Clone();
        }
        #endregion IDisCPCV メンバ
	    #region IDischargeParameter メンバ
        /// <summary>
        /// 限界電圧設定値
        /// </summary>
        public string LimitCurr
        {
            get 
            { 
                return Values[1].Text;
            }
            set 
            {
                Values[1].Text = value;
            }
        }
        /// <summary>
        /// 限界電圧捺印値
        /// </summary>
        public IKiValue KiLimitCurr
        {
            get
            {
                return Values[1];
            }
        }
        /// <summary>
        /// CV時間
        /// </summary>
        public string CVTime 
        {
            // The slot is cast to DefaultTimeValue on every access. If slot 4 holds another type,
            // the cast throws InvalidCastException. Time_M is the text form of the time.
            get 
            {
                this.dtCvTime = (DefaultTimeValue)Values[4];
                return this.dtCvTime.Time_M;
            }
            set 
            {
                this.dtCvTime = (DefaultTimeValue)Values[4];
                this.dtCvTime.Time_M =value;
            }
        }
        /// <summary>
        /// CV時間刻印値
        /// </summary>
        public IKiValue KiCVTime
        {
            get
            {
                return Values[4];
            }
        }
        /// <summary>
        /// 容量設定モード
        /// </summary>
        public bool EnableCurrentCapacity
        {
            get 
            {
                return Values[6].Enabled;
            }
            // Slot 6 also feeds the capacity field of GetParameter and a display row of
            // GetSettingList.
            set 
            {
                Values[6].Enabled = value;
            }
        }
        /// <summary>
        /// 容量設定値
        /// </summary>
        public string CurrentCapacity
        {
            get 
            {
                return Values[6].Text;
            }
            set 
            {
                Values[6].Text = value;
            }
        }
        /// <summary>
        /// 容量設定値刻印値。
        /// </summary>
        public IKiValue KiCurrentCapacity
        {
            get
            {
                return Values[6];
            }
        }
        /// <summary>
        /// ITモード
        /// </summary>
        public bool EnableIT
        {
            get 
            {
                return Values[7].Enabled;
            }
            // Switches the IT current (slot 7) and the IT time (slot 8) together. The getter reads
            // slot 7 only.
            set 
            {
                Values[7].Enabled = value;
                Values[8].Enabled = value;
            }
        }
        public string ItCurrent
        {
            get 
            {
                return Values[7].Text;
            }
            set 
            {
                Values[7].Text = value;
            }
        }
        public IKiValue KiItCurrent
        {
            get
            {
                return Values[7];
            }
        }
        public string ItTime
        {
            get 
            {
                this.dtItTime = (DefaultTimeValue)Values[8];
                return this.dtItTime.Time_M;
            }
            set 
            {
                this.dtItTime = (DefaultTimeValue)Values[8];
                this.dtItTime.Time_M = value;
            }
        }
        public IKiValue KiItTime
        {
            get
            {
                return Values[8];
            }
        }
	    #endregion IDischargeParameter メンバ

        #region IDischargeParameter メンバ


        #region IChargeParameter メンバ
        /// <summary>
        /// 充電設定電流
        /// </summary>
        public string DchgCurrent
        {
            get
            {
                return Values[1].Text;
            }
            set
            {
                Values[1].Text = value;
            }
        }
        public IKiValue KiDchgCurrent
        {
            get
            {
                return Values[1];
            }
        }
        /// <summary>
        /// 充電設定時間
        /// </summary>
        public string DchgTime
        {
            // Slot 3 is also what GetTimeSec returns, what SetRecord stores as an integer, and
            // what GetParameter with cnt 1 passes to the profile name as MaxChgTime.
            get
            {
                this.dtChgTime = (DefaultTimeValue)Values[3];
                return this.dtChgTime.Time_M;
            }
            set
            {
                this.dtChgTime = (DefaultTimeValue)Values[3];
                this.dtChgTime.Time_M = value;
            }
        }
        public IKiValue KiDchgTime
        {
            get
            {
                return Values[3];
            }
        }
        /// <summary>
        /// 充電設定最大温度
        /// </summary>           
        public string DchgMaxTemp
        {
            get
            {
                return Values[5].Text;
            }
            set
            {
                Values[5].Text = value;
            }
        }
        public IKiValue KiDchgMaxTemp
        {
            get
            {
                return Values[5];
            }
        }
        public bool EnableDchgMaxTemp
        {
            get
            {
                return Values[5].Enabled;
            }
            set
            {
                Values[5].Enabled = value;
            }
        }

        /// <summary>
        /// 充電停止時間
        /// </summary>
        public string DchgRestTime
        {
            // Slot 9 is also returned by GetRestTimeSec.
            get
            {
                this.dtRestTime = (DefaultTimeValue)Values[9];
                return this.dtRestTime.Time_M;
            }
            set
            {
                this.dtRestTime = (DefaultTimeValue)Values[9];
                this.dtRestTime.Time_M = value;
            }
        }
        public IKiValue KiDchgRestTime
        {
            get
            {
                return Values[9];
            }
        }
        /// <summary>
        /// 充電中停止温度
        /// </summary>
        /// <returns></returns>
        public string DchgRestTemp
        {
            get
            {
                return Values[10].Text;
            }
            set
            {
                Values[10].Text = value;
            }
        }
        public IKiValue KiDchgRestTemp
        {
            get
            {
                return Values[10];
            }
        }
        /// <summary>
        /// When this is false, GetSettingList shows None in place of both the rest temperature and
        /// the slot 11 text.
        /// </summary>
        public bool EnableDchgRestTemp
        {
            get
            {
                return Values[10].Enabled;
            }
            set
            {
                Values[10].Enabled = value;
            }
        }
         /// <summary>
        /// 充電CV電圧
        /// </summary>
        public string DchgCvVolt
        {
            get
            {
                return Values[2].Text;
            }
            set
            {
                Values[2].Text = value;
            }
        }
        public IKiValue KiDchgCvVolt
        {
            get
            {
                return Values[2];
            }
        }
        /// <summary>
        /// Slot 13 is disabled whenever CellGroupExists is set to false.
        /// </summary>
        public string DischgCellCVVoltage
        {
            get
            {
                return Values[13].Text;
            }
            set
            {
                Values[13].Text = value;
            }
        }
        public IKiValue KiDischgCellCVVoltage
        {
            get
            {
                return Values[13];
            }
        }
        public bool EnableDischgCellCVVoltage
        {
            get
            {
                return Values[13].Enabled;
            }
            set
            {
                Values[13].Enabled = value;
            }
        }
        public bool EnableDchgCvVolt
        {
            get
            {
                return Values[2].Enabled;
            }
            set
            {
                Values[2].Enabled = value;
            }
        }
        #endregion IChargeParameter メンバ

        /// <summary>
        /// 放電設定電力
        /// </summary>
        public string DchgPower
        {
            get
            {
                return Values[0].Text;
            }
            set
            {
                Values[0].Text = value;
            }
        }
        public IKiValue KiDchgPower
        {
            get
            {
                return Values[0];
            }
        }
        /// <summary>
        /// OP限界幅
        /// </summary>
        public string UnbMargin
        {
            get
            {
                return this.unbMargin.Text;
            }
            // Pushes the same text to every cutoff row, which keeps all twelve row margins equal
            // to the profile margin. Every row must be non-null at this point. GetOpSettingList
            // relies on this equality when it shows only row 0's margin.
            set
            {
                this.unbMargin.Text = value;
                for (int i = 0; i < this.oPCutoffDis.Length; i++)
                {
                    this.oPCutoffDis[i].KiUnblanceMargin.Text = value;
                }
            }
        }
        public IKiValue KiUnbMargin
        {
            get
            {
                return this.unbMargin;
            }
        }
        public bool JudgeLifeEnable
        {
            get
            {
                return this.Values[12].Enabled;
            }
            set
            {
                this.Values[12].Enabled = value;
            }
        }
        /// <summary>
        /// Slot 11 is read as a DefaultEnum holding two flags: index 0 is the extend flag and index
        /// 1 is the shorten flag. The extend flag also sets the top bit of byte 2 in GetParameter.
        /// </summary>
        public bool EnableExtendRestTime
        {
            get
            {
                DefaultEnum enm = (DefaultEnum)Values[11];
                return enm[0];
            }
            set
            {
                DefaultEnum enm = (DefaultEnum)Values[11];
                enm[0] = value;
            }
        }
        public bool EnableShortenRestTime
        {
            get
            {
                DefaultEnum enm = (DefaultEnum)Values[11];
                return enm[1];
            }
            set
            {
                DefaultEnum enm = (DefaultEnum)Values[11];
                enm[1] = value;
            }
        }
        #endregion IDischargeParameter メンバ

        #region ICloneable メンバ

        /// <summary>
        /// The copy constructor clones the values and the cutoff rows. The unbMargin object is then cloned,
        /// and the caption is assigned directly.
        /// </summary>
        public override IConditionModel Clone()
        {
            ProfileDisCPCV p;
            // The caption is saved first because the copy constructor sets the new object's
            // caption to "DisCPCV". Assigning it afterwards restores this profile's caption, and
            // the margin is replaced by a clone of this one.
            String Caption = this.Caption;
            p = new ProfileDisCPCV(this.Values, this.oPCutoffDis, 
                this.pfx2500, this._LinkSeq, this._LinkSeqOut,
                this._JumpSeq, this.profileName, this._NominalVoltage);
            p.unbMargin = this.unbMargin.Clone();
            p.Caption = Caption;
            return p;
        }

        #endregion ICloneable メンバ

        #region IConditionModel メンバ

        public override IConditionModel GetChild(int id)
        {
            // An id of 12 or more returns null. A negative id is not caught and throws
            // IndexOutOfRangeException.
            if (id >= this.oPCutoffDis.Length )
                return null;

            return this.oPCutoffDis[id];
        }

        #region 無駄メソッド
        /// <summary>
        /// Evaluating Error runs every check below. The first message found is thrown as an
        /// ArgumentException.
        /// </summary>
        public override void ChkErrMsg()
        {
            if (this.Error != null)
                throw new ArgumentException(Error);
        }
        #endregion 無駄メソッド

        public override bool CellGroupExists
        {
            get
            {
                return base.CellGroupExists;
            }
            // Clearing the flag also disables slot 13, the cell CV voltage. Setting it back to
            // true does not re-enable that slot.
            set
            {
                base.CellGroupExists = value;
                if (!base.CellGroupExists)
                {
                    Values[13].Enabled = false;
                }
            }
        }

        /// <summary>
        /// cnt 0 builds the 56-byte setting block, cnt 1 returns the parameter block of the profile
        /// name, and any other cnt returns null.
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            byte[] ret;

            if (cnt == 0)
            {
                //開始/終止電圧
                IKiValue b = pfx2500.GetCutVoltClone();
                //容量設定電圧
                IKiValue p = pfx2500.GetCapaVoltClone();
                // The cutoff and capacity voltages come from pfx2500 getters with Enabled cleared,
                // rather than from this profile's settings, and are written in their fixed
                // positions.
                b.Enabled = false;
                p.Enabled = false;

                // Bytes 0 to 2 are set here and byte 3 stays zero. SetSerializeCounter(4) is
                // applied before the first BinarySerialize call.
                ret = new byte[56];
                Values[3].SetSerializeCounter(4);
                ret[0] = 0x9A;          //CPCV放電
                ret[1] = 0x0A;          //固定
                /*** ExtendSL01モード    ***/
                ret[2] = 0x13;
                // For example, with the extend flag set, 0x13 | 0x80 gives 0x93.
                if (this.EnableExtendRestTime)
                {
                    ret[2] |= 0x80;
                }
                
                // SL-01
                b.BinarySerialize(ret);
                // Each BinarySerialize call writes into ret in turn. This field order is the
                // layout SetParameter reads back, so the two lists must change together.
                Values[3].BinarySerialize(ret);
                Values[9].BinarySerialize(ret);
                Values[0].BinarySerialize(ret);
                Values[1].BinarySerialize(ret);
                p.BinarySerialize(ret);
                Values[2].BinarySerialize(ret);
                Values[5].BinarySerialize(ret);
                Values[10].BinarySerialize(ret);
                Values[6].BinarySerialize(ret);
                Values[4].BinarySerialize(ret);
                Values[7].BinarySerialize(ret);
                Values[8].BinarySerialize(ret);
                Values[13].BinarySerialize(ret);    //セル数指定が非表示になっているところがあるので追加
            }
            else if (cnt == 1)
            {
                //ExtendSL01のパラメータ
                this.profileName.MaxChgTime = Values[3];
                // MaxChgTime is assigned immediately before the call, so the name block always
                // carries the current slot 3 time.
                ret = this.profileName.GetParameter(0);
            }
            else
            {
                //ありえない。
                return null;
            }
            return ret;
        }

        public override void SetParameter(byte[] param)
        {
            // Reading starts at the same offset that GetParameter uses, and the fields are read in
            // the same order; the cutoff and capacity voltages are read into copies.
            Values[3].SetSerializeCounter(4);
            pfx2500.GetCutVoltClone().BinaryDeSerialize(param);
            Values[3].BinaryDeSerialize(param);
            Values[9].BinaryDeSerialize(param);
            Values[0].BinaryDeSerialize(param);
            Values[1].BinaryDeSerialize(param);
            pfx2500.GetCapaVoltClone().BinaryDeSerialize(param);
            Values[2].BinaryDeSerialize(param);
            Values[5].BinaryDeSerialize(param);
            Values[10].BinaryDeSerialize(param);
            Values[6].BinaryDeSerialize(param);
            Values[4].BinaryDeSerialize(param);
            Values[7].BinaryDeSerialize(param);
            Values[8].BinaryDeSerialize(param);
            // Slots 11 and 12 and the unbalance margin are not read from the block. Slot 11's
            // extend flag only ever goes out, as the top bit of byte 2 in GetParameter.
            Values[13].BinaryDeSerialize(param);
        }

        /// <summary>
        /// Builds the display list: a condition header, the S/P numbers, the profile base items, a
        /// setting header, one row per shown slot, then the profile name rows. Some slots are
        /// merged into the row of another slot. For example, SeqNo 0 and ProfNo 2 give "S1  /  P3".
        /// </summary>
        public override MelmeVo.IKiValue[] GetSettingList()
        {
            List<MelmeVo.IKiValue> list = new List<MelmeVo.IKiValue>();

            //----->該当条件        0
            list.Add(new DefaultValue(0,
                "CONDITION",
                "",20));

            //----->SEQ/PROF#        1
            list.Add(new DefaultValue(0,
                "SeqNo_ProfNo",
                "S" + (this.SeqNo + 1).ToString() + "  /  P" +
                    (this.ProfNo + 1).ToString()
                , 30));

            //----->プロファイル基本情報
            list.Add(new DefaultValue(0,
                this.profileName.kiType.Caption,                    //ｺﾝﾃﾞｨｼｮﾝ
                this.profileName.LocalTypeName, 30));               //色情報付
            list.Add(this.profileName.kiProfileName);               //ﾌﾟﾛﾌｧｲﾙ名
            list.Add(this.profileName.kiMemo);                      //ﾒﾓ
            list.Add(this.profileName.kiCategory1);                 //ｶﾃｺﾞﾘｰ1
            list.Add(this.profileName.kiCategory2);                 //ｶﾃｺﾞﾘｰ2

            //----->該当設定        0
            list.Add(new DefaultValue(0,
                "SETLIST_SETTING",
                "", 20));

            //----->設定項目
            for (int i = 0; i < this.Values.Length; i++)
            {
                // Slot 2 is shown together with slot 4, the CV time. This is why slot 4 is skipped
                // below.
                if (i == 2)
                {
                    list.Add(new DefaultValue(0,
                        "CVVOLT_CVTIME",
                        this.Values[2].GetStrMessage() + this.Values[2].Suffix +
                            " / " + this.Values[4].GetStrMessage(), 30));
                }
                else if (i == 7)
                {
                    // When IT is off, the current text is still shown, but the time side reads
                    // None.
                    if (EnableIT)
                    {
                        list.Add(new DefaultValue(0,
                            "ITCURR_ITTIME",
                            this.Values[7].GetStrMessage() + this.Values[7].Suffix +
                                " / " + this.Values[8].GetStrMessage(), 30));
                    }
                    else
                    {
                        list.Add(new DefaultValue(0,
                            "ITCURR_ITTIME",
                            this.Values[7].GetStrMessage()
                                + " / " + msgtxt.None, 30));
                    }
                }
                else if (i == 10)
                {
                    // Slot 10 is paired with slot 11's text. When the rest temperature is
                    // disabled, both sides collapse to the value text and None.
                    if (EnableDchgRestTemp)
                    {
                        list.Add(new DefaultValue(0,
                            "RestTemp",
                            this.Values[10].GetStrMessage()
                            + this.Values[10].Suffix + " / " + this.Values[11].GetStrMessage(), 30));
                    }
                    else
                    {
                        list.Add(new DefaultValue(0,
                            "RestTemp",
                            this.Values[10].GetStrMessage() + " / "
                            + msgtxt.None, 30));
                    }
                }
                else if (i == 4 || i == 8 || i == 11)
                {
                    //SL-10 CVTime          case 4:
                    //SL-10 ITTime          case 8:
                    //SL-10 各休止時間      case 11:
                    //抑止
                }
                else if (i == 13)
                {
                    /*** CELL_GROUP_EXISTSがFALSEの時は、
                     * この値を見ないで使用する。   ***/
                    if (this.Values[i].Enabled)
                    {
                        list.Add(this.Values[i]);
                    }
                    else
                    {
                        list.Add(new DefaultValue(0,
                            this.Values[i].Caption,
                            msgtxt.None, 30));
                    }
                }
                else
                {
                    // Slots 0, 1, 3, 5, 6, 9 and 12 fall through here and are added as they are.
                    list.Add(this.Values[i]);
                }
            }
            //----->プロファイル名以下の項目
            list.AddRange(this.profileName.GetProfileNameList());

            return list.ToArray();
        }
        /// <summary>
        /// 充電の充電時間を秒単位で取得する
        /// </summary>
        /// <returns></returns>
        public override int GetTimeSec()
        {
            // SetRecord also stores this slot as ToInt32.
            return Values[3].ToInt32();
        }
        /// <summary>
        /// 充電の休止時間を秒単位で取得する
        /// </summary>
        /// <returns></returns>
        public override int GetRestTimeSec()
        {
            return Values[9].ToInt32();
        }

        #region デバッグ用に使用したもの

        /// <summary>
        /// Expects the ProfileDisCPCV and DisCPCV start tags, the profile name values, then all
        /// fourteen Values in index order. It consumes one end tag only when the next element is
        /// not Child, and it never closes the outer ProfileDisCPCV element.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            reader.ReadStartElement("ProfileDisCPCV");
            reader.ReadStartElement("DisCPCV");
            for (int i = 0; i < this.profileName.kiPNValues.Length; i++)
            {
                this.profileName.kiPNValues[i].ReadXml(reader);
            }
            for (int i = 0; i < Values.Length; i++)
			{
                this.Values[i].ReadXml(reader);
			}
            if (!reader.IsStartElement("Child"))
            {
                reader.ReadEndElement();
            }
        }
        #endregion

        public override string Error
        {
            get 
            {
                // The checks run in a fixed order that skips slots 11 and 12. Because the first
                // ArgumentException returns at once, only one problem is reported at a time.
                try
                {
                    Values[1].ChkErrMsg();
                    Values[4].ChkErrMsg();
                    Values[6].ChkErrMsg();
                    Values[7].ChkErrMsg();
                    Values[8].ChkErrMsg();
                    Values[0].ChkErrMsg();
                    Values[3].ChkErrMsg();
                    Values[5].ChkErrMsg();
                    Values[2].ChkErrMsg();
                    Values[10].ChkErrMsg();
                    Values[9].ChkErrMsg();
                    Values[13].ChkErrMsg();
                }
                catch (ArgumentException ex)
                {
                    return ex.Message;
                }
                // For example, a limit current of 10 and a nominal voltage of 50 give 500. Against
                // a GetDisPower of 400 this returns the warning. With a nominal voltage of 0.0 the
                // product is 0.
                if ((Values[1].ToDouble() * _NominalVoltage) >
                    pfx2500.GetDisPower())
                {
                    return msgtxt.WARN_DCHG_CAPACITY_OVER;
                }
                // The base error is reached only when every slot check and the power check pass.
                return base.Error; 
            }
        }

        public override string this[string columnName]
        {
            get 
            {
                // Maps property names to the error text of their slot. DchgCurrent shares slot 1
                // with LimitCurr but has no case of its own. Any unlisted name returns null.
                switch (columnName)
                {
                    case "LimitCurr":
                        return Values[1].GetErrMsg();
                    case "CVTime":
                        return Values[4].GetErrMsg();
                    case "CurrentCapacity":
                        return Values[6].GetErrMsg();
                    case "ItCurrent":
                        return Values[7].GetErrMsg();
                    case "ItTime":
                        return Values[8].GetErrMsg();
                    case "DchgTime":
                        return Values[3].GetErrMsg();
                    case "DchgPower":
                        return Values[0].GetErrMsg();
                    case "DchgMaxTemp":
                        return Values[5].GetErrMsg();
                    case "DchgRestTemp":
                        return Values[10].GetErrMsg();
                    case "DchgRestTime":
                        return Values[9].GetErrMsg();
                    case "DchgCvVolt":
                        return Values[2].GetErrMsg();
                    case "UnbMargin":
                        return this.unbMargin.GetErrMsg();
                    case "DischgCellCVVoltage":
                        return this.Values[13].GetErrMsg();
                }
                return null;
            }
        }
        

        public override string GetTableName()
        {
            return "tblCPCVDischarge";
        }

        public override void OnDeserialized()
        {
        }

        /// <summary>
        /// Does nothing without a chained value or a link of its own. InValue 1 selects index 2
        /// with swap, InValue 3 selects index 3 without swap, and any other InValue selects index 0
        /// without swap.
        /// </summary>
        public override void SetChainResult(Link val)
        {
            bool bSwap = false; 
            if (val == null)
                return;
            if (this.Link == null)
                return;

            int index = 0;
            switch (this.Link.InValue)
            {
                case 1:
                    index = 2;
                    bSwap = true;
                    break;
                case 3:
                    index = 3;
                    break;
                default:
                    break;
            }

            this.SetChainResult(val.Value, index, bSwap);

        }

        /// <summary>
        /// Returns null when the OP unit reports zero cut groups. Otherwise it covers cutnum*4
        /// rows. For example, 2 groups give rows 0 to 7, and 3 groups cover all twelve. opm must
        /// have at least as many entries as the rows checked.
        /// </summary>
        public override MelmeVo.IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            int cutnum = op01pfx.Op01Info.KiNum.ToInt32();
            Op01Measure[] opm = op01pfx.OpMeasEnable;
            List<IKiValue> list = new List<IKiValue>();

            if (cutnum == 0)
                return null;

            //----->該当条件        0
            list.Add(new DefaultValue(0,
                "OP_CONDITION",
                "", 20));

            //----->OP 設定項目
            for (int cnt = 0; cnt < cutnum * 4; cnt++)
            {
                if (oPCutoffDis[cnt] != null)
                {
                    string strVolt;
                    string strTemp;
                    // A side shows its value only when both the OP measurement and the row enable
                    // it. Otherwise that side reads None.
                    if (opm[cnt].OpVoltEnable && oPCutoffDis[cnt].Enable)
            
                        strVolt = oPCutoffDis[cnt].KiCutVolt.GetStrMessage() +
                            oPCutoffDis[cnt].KiCutVolt.Suffix;
                    else
                        strVolt = msgtxt.None;

                    if (opm[cnt].OpTempEnable && oPCutoffDis[cnt].TempEnable)
                        strTemp = oPCutoffDis[cnt].KiMaxTemp.GetStrMessage() +
                            oPCutoffDis[cnt].KiMaxTemp.Suffix;
                    else
                        strTemp = msgtxt.None;

                    list.Add(new DefaultValue(0, "OPDIS_CUTCOND" + cnt.ToString(),
                        strVolt + " / " + strTemp, 25));
                }

            }
            // A None margin entry is added first. It is swapped for row 0's margin value when any
            // checked row has its unbalance check enabled. Row 0 is enough because the UnbMargin
            // setter keeps every row's margin text equal.
            list.Add(new DefaultValue(0,
                this.oPCutoffDis[0].KiUnblanceMargin.Caption,
                msgtxt.None, 25));
            for (int i = 0; i < cutnum * 4;i++)
            {
                if (oPCutoffDis[i] != null && oPCutoffDis[i].UnbEnable)
                {
                    list.RemoveAt(list.Count - 1);
                    list.Add(this.oPCutoffDis[0].KiUnblanceMargin);
                    break;
                }
            }
            return list.ToArray();
        }
        #endregion
    }
}
