/*
 * Implements a constant-current discharge profile step. It holds a ten-slot Values array of
 * settings cloned from pfx2500, a separate unbalance margin and twelve discharge cutoff entries.
 * Every constructor calls Preprocessing_Dis_CC first to allocate the arrays. The copy constructor
 * then fills them from the given arrays; the others fill Values through SetValuesDisCc and then
 * overwrite the slots from XML or a recordset. The named properties, SetRecord, GetParameter,
 * Error and the column indexer each address fixed Values indices. The slot layout set in
 * SetValuesDisCc is therefore shared by every method.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using dao;
using MelmeVo;
using System.Linq;


namespace ConditionModel
{
    /// <summary>
    /// ProfileDisCC
    /// CCdischargeStep 
    /// </summary>
    [Serializable()]
    public class ProfileDisCC:AbstractProfile
    {
        /// <summary>
        /// コンストラクタ基本処理
        /// 
        /// </summary>
        private void Constractor(double dVolt)
        {
            // Only stores the nominal voltage, which Error uses in its power check. Every
            // constructor calls it last.
            _NominalVoltage = dVolt;
            
        }

        /// <summary>
        /// コンストラクタ基本処理
        /// 
        /// </summary>
        private void Preprocessing_Dis_CC()
        {
            // Twelve cutoff slots in three groups of four, matching the "1_1" to "3_4" suffixes
            // used with the recordset. Both arrays hold null slots until SetValuesDisCc,
            // CloneValue or NewOPCutoffDis fills them.
            this.oPCutoffDis = new OPCutoffDis[12];
            this.Values = new IKiValue[10];

            
            // unbMargin is the cell unbalance margin kept outside Values, so it is not walked by the
            // Values loops in ReadXml or GetSettingList.
            this.unbMargin = pfx2500.GetUnbalanceMarginClone();
            this.sProfileType = "DisCC";
            this._enumProfileType = enumProfileType.PROFILE_DIS_CC;
        }
        private void SetValuesDisCc()
        {
            // Slots are fixed by index, not by the order of these lines: 4 and 5 are set after 6
            // and 7. Loops that walk Values, such as the XML readers and GetSettingList, go in
            // index order 0 to 9.
            this.Values[0] = pfx2500.GetDisCurrClone();
            this.Values[1] = pfx2500.GetTimeClone();
            this.Values[2] = pfx2500.GetCutVoltClone();
            this.Values[3] = pfx2500.GetCapaVoltClone();

            this.Values[6] = pfx2500.GetRestTimeClone();
            this.Values[7] = pfx2500.GetRestTempClone();
            this.Values[4] = pfx2500.GetMaxTempClone();
            this.Values[5] = pfx2500.GetCapacityClone ();



            this.Values[8] = pfx2500.GetExtendRestTimeClone();

            // unbMargin is fetched again here and the caption is then changed. The caption is the DB
            // column name used by SetRecord and by the record constructor.
            this.unbMargin = pfx2500.GetUnbalanceMarginClone();
            unbMargin.Caption = "CellUnbMargin";

            // Slot 9 is only used through its Enabled flag: the recordset, SetRecord and
            // JudgeLifeEnable read or write Enabled, not Text.
            this.Values[9] = pfx2500.GetJudgeLifeEnableClone();
   
        }
        /// <summary>
        /// 
        /// OLD 20070725 比較処理
        /// NEW 20090330 プロファイル名称変更
        /// 
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="voltRange"></param>
        /// <param name="dVolt"></param>
        /// <param name="idTable"></param>
        public ProfileDisCC(int ID, enumVoltRange voltRange, double dVolt, IDTable idTable)
        {


            // The model ID and voltage range are set on the new pfx2500 before SetModelID and
            // before SetValuesDisCc takes its clones.
            this.pfx2500 = new Pfx2500();
            this.pfx2500.setModelID(ID);
            this.pfx2500.VoltRange = voltRange;


            this.SetModelID(ID, idTable, voltRange);


            this.Preprocessing_Dis_CC();
            this.Preprocessing_ProfileName_New("CC Discharge");
            this.SetValuesDisCc();

            // Replaces the empty twelve-slot array allocated by Preprocessing_Dis_CC with entries
            // built from pfx2500.
            this.oPCutoffDis = NewOPCutoffDis(pfx2500);
            this.m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CC);

            this.SetCaption("DisCC");

            Constractor(dVolt);

        }

        /// <summary>
        /// 充放電チェック確認用
        /// </summary>
        /// <param name="pfx2500"></param>
        public ProfileDisCC(Pfx2500 pfx2500)
        {
            // Shares the caller's pfx2500 instead of creating one. The nominal voltage is 0, so
            // the power check in Error reduces to 0 > GetDisPower() and warns only if that power
            // is negative.
            this.pfx2500 = pfx2500;
            this.Preprocessing_Dis_CC();
            this.Preprocessing_ProfileName_New("CC Discharge");
            this.SetValuesDisCc();




            this.oPCutoffDis = NewOPCutoffDis(pfx2500);
            this.m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CC);

            this.SetCaption("DisCC");
            double dVal = 0;

            Constractor(dVal);
        }

        /// <summary>
        /// 任意で作成のせられた電圧判定レベルセットした場合
        /// OLD 20070725
        /// NEW 20090302 プロファイル名称のみ変更
        /// </summary>
        /// <param name="val"></param>
        /// <param name="op"></param>
        /// <param name="pfx2500"></param>
        public ProfileDisCC(IKiValue[] val, OPCutoffDis[] op, Pfx2500 pfx2500, Link link, Link linkOut, List<Jump> jump, ProfileName pn, double dVal)
            : base(link, linkOut, jump, pn)
        {

            // The base constructor takes the links, jumps and profile name. Preprocessing_Dis_CC
            // still fetches a fresh unbMargin from pfx2500, which Clone then replaces.
            this.pfx2500 = pfx2500;


            this.Preprocessing_Dis_CC();

            this.Values = CloneValue(val);
            this.oPCutoffDis = CloneOPCutoffDis(op);


            this.m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CC);

            this.SetCaption("DisCC");

            Constractor(dVal);


        }

        /// <summary>
        /// ファイルロード時の処理
        /// OLD 20070725
        /// NEW 20090302 プロファイル名称のみ変更
        /// </summary>
        /// <param name="reader"></param>
        public ProfileDisCC(XmlReader reader, string name, Pfx2500 pfx2500, double dVal)
        {
            // The reader must supply, in order: the profile name, ten Values in index order, the
            // base sequence data, then a Child element holding the cutoffs and the SL01 block.
            this.pfx2500 = pfx2500;
            this.Preprocessing_Dis_CC();
            //プロファイル名称
            this.profileName = new ProfileName(reader, "CC Discharge", pfx2500);

            // Fills every slot with its defaults and captions before the loop below, so each slot
            // exists when its ReadXml is called.
            this.SetValuesDisCc();

            for (int i = 0; i < this.Values.Length; i++)
            {
                this.Values[i].ReadXml(reader);
            }
            base.ReadXmlSeqPorf(reader);

            reader.ReadStartElement("Child");
            this.oPCutoffDis = NewOPCutoffDis(reader, pfx2500);
            if (oPCutoffDis[0] != null)
            {
                // Takes the unbalance margin loaded into the first cutoff into unbMargin so both match.
                this.unbMargin.Text = this.oPCutoffDis[0].KiUnblanceMargin.Text;
            }
            // The SL01 block is read inside Child, before ReadEndElement closes that element.
            this.m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CC);
            this.m_ProfileSL01.ReadXml(reader);
            reader.ReadEndElement();
           

            // Unlike the other constructors, which use "DisCC", this one takes the caption from
            // the name argument.
            this.SetCaption(name);
            Constractor(dVal);

        }


        /// <summary>
        /// 充放電判定表の値を読み込む
        /// OLD 2.0.6.0 2020/04/21 充放電判定boxを２対応する
        ///        
        /// </summary>
        public ProfileDisCC(Recordset dbRs, Pfx2500 pfx2500, double dval)
        {
            this.pfx2500 = pfx2500;
            this.Preprocessing_Dis_CC();
            //プロファイル名称
            this.Preprocessing_ProfileName_New("CC Discharge");

            this.SetValuesDisCc();
            this.oPCutoffDis = NewOPCutoffDis(pfx2500);



            // Any missing column or unparsable bool ends loading here without a message. Values
            // and cutoff slots not yet read keep their defaults.
            try
            {
                // Column names come from each value's Caption, and enable flags are in Caption +
                // sTableEnable. Slot 8 has only a text column; slot 9 has only its enable column,
                // parsed as a bool.
                this._ProfileID = dbRs.Fields[sProfileID].Value.ToString();
                this.Values[0].Text = dbRs.Fields[this.Values[0].Caption].Value.ToString();
                this.Values[1].Text = dbRs.Fields[this.Values[1].Caption].Value.ToString();

                this.Values[2].Text = dbRs.Fields[this.Values[2].Caption].Value.ToString();
                this.Values[3].Text = dbRs.Fields[this.Values[3].Caption].Value.ToString();
                this.Values[6].Text = dbRs.Fields[this.Values[6].Caption].Value.ToString();

                this.Values[7].Text = dbRs.Fields[this.Values[7].Caption].Value.ToString();
                this.Values[7].Enabled = bool.Parse(dbRs.Fields[Values[7].Caption + sTableEnable].Value.ToString());
                this.Values[4].Text= dbRs.Fields[this.Values[4].Caption].Value.ToString();
                this.Values[4].Enabled = bool.Parse(dbRs.Fields[Values[4].Caption + sTableEnable].Value.ToString());

                this.Values[5].Text = dbRs.Fields[this.Values[5].Caption].Value.ToString();
                this.Values[5].Enabled = bool.Parse(dbRs.Fields[this.Values[5].Caption + sTableEnable].Value.ToString());
                this.Values[8].Text = dbRs.Fields[this.Values[8].Caption].Value.ToString();

                //20100322 Unb


                this.unbMargin.Text = dbRs.Fields[unbMargin.Caption].Value.ToString();


                this.Values[9].Enabled = bool.Parse((dbRs.Fields[Values[9].Caption].Value.ToString()));
                // Suffixes map to slots row by row: slot = (group - 1) * 4 + (item - 1). For
                // example, "2_3" is slot 4 + 2 = 6.
                this.oPCutoffDis[0] = new OPCutoffDis(dbRs, "1_1", _enumProfileType, pfx2500);
                this.oPCutoffDis[1] = new OPCutoffDis(dbRs, "1_2", _enumProfileType, pfx2500);
                this.oPCutoffDis[2] = new OPCutoffDis(dbRs, "1_3", _enumProfileType, pfx2500);
                this.oPCutoffDis[3] = new OPCutoffDis(dbRs, "1_4", _enumProfileType, pfx2500);
                this.oPCutoffDis[4] = new OPCutoffDis(dbRs, "2_1", _enumProfileType, pfx2500);
                this.oPCutoffDis[5] = new OPCutoffDis(dbRs, "2_2", _enumProfileType, pfx2500);
                this.oPCutoffDis[6] = new OPCutoffDis(dbRs, "2_3", _enumProfileType, pfx2500);
                this.oPCutoffDis[7] = new OPCutoffDis(dbRs, "2_4", _enumProfileType, pfx2500);
                this.oPCutoffDis[8] = new OPCutoffDis(dbRs, "3_1", _enumProfileType, pfx2500);
                this.oPCutoffDis[9] = new OPCutoffDis(dbRs, "3_2", _enumProfileType, pfx2500);
                this.oPCutoffDis[10] = new OPCutoffDis(dbRs, "3_3", _enumProfileType, pfx2500);
                this.oPCutoffDis[11] = new OPCutoffDis(dbRs, "3_4", _enumProfileType, pfx2500);
            }
            catch
            { }
            this.SetCaption("DisCC");

            Constractor(dval);

        }


        /// <summary>
        /// DBレコードへ値を書き込む
        /// </summary>
        /// <param name="dbRs"></param>
        public override void SetRecord(Recordset dbRs)
        {

            // Writes the same columns the recordset constructor reads. Slots 1 and 6 are stored
            // through ToInt32, and the others as Text or Enabled. The first exception silently
            // stops the writes, and columns after that point keep their old values.
            try
            {

                dbRs.Fields[Values[0].Caption].Value = Values[0].Text;
                dbRs.Fields[Values[1].Caption].Value = Values[1].ToInt32();


                dbRs.Fields[Values[2].Caption].Value = Values[2].Text;
                dbRs.Fields[Values[3].Caption].Value = Values[3].Text;
                dbRs.Fields[Values[6].Caption].Value = Values[6].ToInt32();

                dbRs.Fields[Values[7].Caption].Value = Values[7].Text;
                dbRs.Fields[Values[7].Caption + sTableEnable].Value = Values[7].Enabled;

                dbRs.Fields[Values[4].Caption].Value = Values[4].Text;
                dbRs.Fields[Values[4].Caption + sTableEnable].Value = Values[4].Enabled;

                dbRs.Fields[Values[5].Caption].Value = Values[5].Text;
                dbRs.Fields[Values[5].Caption + sTableEnable].Value = Values[5].Enabled;

                //情報反映
                dbRs.Fields[unbMargin.Caption].Value = unbMargin.Text;

                // Slot 9 stores only its Enabled flag.
                dbRs.Fields[Values[9].Caption].Value = Values[9].Enabled;

                dbRs.Fields[Values[8].Caption].Value = Values[8].Text;



                // Each cutoff writes its own columns under the same suffix used when it was
                // loaded.
                oPCutoffDis[0].setRecord(dbRs, "1_1", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[1].setRecord(dbRs, "1_2", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[2].setRecord(dbRs, "1_3", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[3].setRecord(dbRs, "1_4", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[4].setRecord(dbRs, "2_1", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[5].setRecord(dbRs, "2_2", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[6].setRecord(dbRs, "2_3", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[7].setRecord(dbRs, "2_4", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[8].setRecord(dbRs, "3_1", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[9].setRecord(dbRs, "3_2", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[10].setRecord(dbRs, "3_3", enumProfileType.PROFILE_DIS_CC);
                oPCutoffDis[11].setRecord(dbRs, "3_4", enumProfileType.PROFILE_DIS_CC);
               
            }
            catch
            { }
        }



        /// <summary>
        /// One-entry clipboard for a cutoff slot, shared by OpCopy and OpPaste on this profile
        /// only.
        /// </summary>
        OPCutoffDis _opcopy;
        public override void OpCopy(int no)
        {
            // no must be a valid cutoff index, 0 to 11.
            _opcopy = (OPCutoffDis)this.oPCutoffDis[no].Clone();
        }
        public override void OpPaste(int no)
        {
            // Pasting before any copy does nothing.
            if (_opcopy == null)
                return;


            // Only these six settings are transferred; every other field of the target slot keeps
            // its value.
            this.oPCutoffDis[no].Enable = _opcopy.Enable;
            this.oPCutoffDis[no].CutVolt = _opcopy.CutVolt;

            this.oPCutoffDis[no].UnbEnable = _opcopy.UnbEnable;
            this.oPCutoffDis[no].UnbMgn = _opcopy.UnbMgn;
            this.oPCutoffDis[no].TempEnable = _opcopy.TempEnable;
            this.oPCutoffDis[no].MaxTemp = _opcopy.MaxTemp;
            // After a paste the clipboard holds a clone of the target slot, so a further paste
            // repeats the same settings.
            _opcopy = null;
            _opcopy = (OPCutoffDis)this.oPCutoffDis[no].Clone();
        }





        #region プロパティ

        /// <summary>
        /// 充電終止電圧
        /// OLD:20081024
        /// NEW:20090302
        /// </summary>
        public IKiValue KiCutVolt
        {
            // The Ki properties return the slot object itself, so edits made through them change
            // this profile directly.
            get { return this.Values[2]; }
        }
        /// <summary>
        /// 充電容量計算開始電圧
        /// </summary>
        public IKiValue KiCapaVolt
        {
            get { return this.Values[3]; }
        }
        /// <summary>
        /// 充電終止電圧
        /// OLD 20070725
        /// NEW 20090302
        /// </summary>
        public string CutVolt
        {
            set
            {
                this.Values[2].Text = value;

            }
            get
            {
                return this.Values[2].Text;
            }
        }
        /// <summary>
        /// 充電容量計算開始電圧
        /// OLD 20070725
        /// NEW 20090302
        /// </summary>
        /// 
        public string CapaVolt
        {
            set
            {
                this.Values[3].Text = value;

            }
            get
            {
                return this.Values[3].Text;
            }
        }
        /// <summary>
        /// 充放電容量設定checkbox
        /// </summary>
        public bool EnableCurrentCapacity
        {
            set
            {
                this.Values[5].Enabled = value;

            }
            get
            {
                return this.Values[5].Enabled;
            }
        }
        /// <summary>
        /// 充放電容量率
        /// OLD 20070725
        /// NEW 20090302
        /// </summary>
        public string CurrentCapacity
        {
            set
            {
                this.Values[5].Text = value;

            }
            get
            {
                return this.Values[5].Text;
            }
        }
        public IKiValue KiCurrentCapacity
        {
            get { return this.Values[5]; }
        }


        /// <summary>
        /// 2017/9/20 スケーリング名称追加対応
        /// </summary>
        public string DchgCurrent
        {
            set
            {
                this.Values[0].Text = value;

            }
            get
            {
                return this.Values[0].Text;
            }
        }
        /// <summary>
        /// 放電電流
        /// 本番仕様はKIだけしか出力しない
        /// 設定はGUIで設定した大きい電流を取り出しKI、CA
        /// K:最大電流、C:実効値電流
        /// </summary>
        public IKiValue KiDchgCurrent
        {
            get { return this.Values[0]; }
        }
        /// <summary>
        /// 2017/9/20 スケーリング名称追加対応
        /// </summary>
        public string DchgTime
        {
            set
            {
                // Slot 1 is cast to DefaultTimeValue on every access and cached in dtChgTime. The
                // cast throws if the slot holds another type.
                this.dtChgTime = (DefaultTimeValue)this.Values[1];
                this.dtChgTime.Time_M = value;
            }
            get
            {
                this.dtChgTime = (DefaultTimeValue)this.Values[1];
                return this.dtChgTime.Time_M;
            }
        }

        /// <summary>
        /// 放電時間
        /// </summary>
        public IKiValue KiDchgTime
        {
            get { return this.Values[1]; }
        }

      
        /// <summary>
        /// 2017/9/20 スケーリング名称追加対応
        /// </summary>
        public string DchgMaxTemp
        {
            set
            {
                this.Values[4].Text = value;
            }
            get
            {
                return this.Values[4].Text;
            }
        }

        public IKiValue KiDchgMaxTemp
        {
            get { return this.Values[4]; }
        }

        /// <summary>
        /// OLD 20070730
        /// New 20070802
        /// </summary>
        public bool EnableDchgMaxTemp
        {
            set
            {
                Values[4].Enabled = value;
            }
            get
            {
                return Values[4].Enabled;
            }
        }

        /// <summary>
        /// 2017/9/20 スケーリング名称追加対応
        /// </summary>
        public string DchgRestTime
        {
            set
            {
                // Same pattern as DchgTime, applied to slot 6 and cached in dtRestTime.
                this.dtRestTime = (DefaultTimeValue)this.Values[6];
                this.dtRestTime.Time_M = value;
            }
            get
            {
                this.dtRestTime = (DefaultTimeValue)this.Values[6];
                return this.dtRestTime.Time_M;
            }
        }

        /// <summary>
        /// 休止時間
        /// OLD 20070725
        /// NEW 20090302
        /// </summary>
        public IKiValue KiDchgRestTime
        {
            get { return this.Values[6]; }
        }
        /// <summary>
        /// 2017/9/20 スケーリング名称追加対応
        /// </summary>
        public string DchgRestTemp
        {
            set
            {
                this.Values[7].Text = value;
            }
            get
            {
                return this.Values[7].Text;
            }
        }
        /// <summary>
        /// 放電休止温度
        /// </summary>
        public IKiValue KiDchgRestTemp
        {
            get { return this.Values[7]; }
        }

        /// <summary>
        /// OLD 20070730
        /// NEW 20070802
        /// </summary>
        public bool EnableDchgRestTemp
        {
            set
            {
                Values[7].Enabled = value;
            }
            get
            {
                return Values[7].Enabled;
            }
        }
        /// <summary>
        /// セルバランス上限値
        /// OLD 20070725
        /// NEW 20090302
        /// </summary>
        public string UnbMargin
        {
            // Setting the margin also pushes it to every cutoff slot, so unbMargin and the cutoffs stay in
            // step. This throws if any slot is still null.
            set
            {
                this.unbMargin.Text = value;
                for (int i = 0; i < this.oPCutoffDis.Length; i++)
                {
                    this.oPCutoffDis[i].KiUnblanceMargin.Text = value;
                }

            }
            get
            {
                return this.unbMargin.Text;
            }

        }
        /// <summary>
        /// セルバランス上限値
        /// </summary>
        public IKiValue KiUnbMargin
        {
            get { return this.unbMargin; }
        }
        /// <summary>
        /// OLD 20070725
        /// NEW 20090302
        /// </summary>
        public bool JudgeLifeEnable
        {
            set
            {

                Values[9].Enabled = value;

            }
            get
            {
                return Values[9].Enabled;

            }

        }
        /// <summary>
        /// 休止時間延長
        /// </summary>
        public bool EnableExtendRestTime
        {
            set
            {
                // Slot 8 is a DefaultEnum whose flag 0 is read and written here.
                // EnableShortenRestTime uses flag 1 of the same object.
                DefaultEnum de = (DefaultEnum)this.Values[8];
                de[0] = value;
                
            }
            get
            {
                DefaultEnum de = (DefaultEnum)this.Values[8];
                return de[0];
            }
        }
        /// <summary>
        /// 休止時間短縮
        /// </summary>
        public bool EnableShortenRestTime
        {
            set
            {
                DefaultEnum de = (DefaultEnum)this.Values[8];
                de[1] = value;
            }
            get
            {
                DefaultEnum de = (DefaultEnum)this.Values[8];
                return de[1];
            }
        }




        #endregion


        /// <summary>
        /// 複製を作成する
        /// </summary>
        /// <returns></returns>
        public override IConditionModel Clone()
        {
            // The caption is saved first because the copy constructor sets it to "DisCC". It is
            // restored on the clone below.
            string sObjLabel = Caption;
           


            // The copy constructor clones Values and cutoffs, and unbMargin is then cloned from the
            // original.
            ProfileDisCC clone = new ProfileDisCC(this.Values, this.oPCutoffDis, this.pfx2500, this._LinkSeq, this._LinkSeqOut, this._JumpSeq, this.profileName,_NominalVoltage);
            clone.unbMargin = this.unbMargin.Clone();
            clone.Caption = sObjLabel;

            return clone;
        }
        public override IConditionModel GetChild(int id)
        {
            // Ids 12 and above give null. A negative id still indexes the array.
            if (id >= oPCutoffDis.Length)
                return null;
            return this.oPCutoffDis[id];
        }
        /// <summary>
        /// KVとかで確認用
        /// </summary>
        public override void ChkErrMsg() 
        {
            // Turns any non-null Error text into an ArgumentException.
            if (this.Error != null)
                throw new System.ArgumentException(this.Error);
        }


        public override byte[] GetParameter(int cnt)
        {
            // cnt 0 builds the 48-byte settings frame, cnt 1 returns the profile-name block, and
            // any other cnt returns null.
            if (cnt == 0)
            {
                //充電終止電圧
                IKiValue disCutVolt = pfx2500.GetDisCVVoltClone();
                IKiValue cvTime = pfx2500.GetCVTimeClone();
               
                IKiValue itDisCurr = pfx2500.GetDisITCurrClone();
                IKiValue itTime = pfx2500.GetITTimeClone();
               
                
                // Four values that are not held in this profile are taken from pfx2500 and
                // disabled before they are written at their fixed positions.
                disCutVolt.Enabled = false;
                cvTime.Enabled = false;
                itDisCurr.Enabled = false;
                itTime.Enabled = false;


                byte[] bufKV = new byte[48];

                // カットオフ電圧
                this.Values[2].SetSerializeCounter(4);
                // Header bytes 0 to 2 are written directly. SetSerializeCounter(4) places the
                // first value after them, so byte 3 stays 0.
                bufKV[0] = 0x94;//方向と動作命令を分けて使用
                bufKV[1] = 0x0A;//Kvは0x0a
                bufKV[2] = 0x12;
                // Setting the high bit for extended rest turns 0x12 into 0x92.
                if (this.EnableExtendRestTime) bufKV[2] |= 0x80;


                // The order of the BinarySerialize calls below fixes the field layout, and
                // SetParameter reads fields back in the same order.
                Values[2].BinarySerialize(bufKV);

                // 放電時間
                this.Values[1].BinarySerialize(bufKV);
                // 休止時間
                this.Values[6].BinarySerialize(bufKV);
                // 放電電流
                this.Values[0].BinarySerialize(bufKV);

                // 容量積算開始～終了電圧(20090128 終了電圧は出力されない)
                this.Values[3].BinarySerialize(bufKV);
                disCutVolt.BinarySerialize(bufKV);


                this.Values[4].BinarySerialize(bufKV);
                this.Values[7].BinarySerialize(bufKV);
                this.Values[5].BinarySerialize(bufKV);

                // 充電中放電電圧
                // 充電中放電電流
                // 充電中放電時間
                cvTime.BinarySerialize(bufKV);
                itDisCurr.BinarySerialize(bufKV);
                itTime.BinarySerialize(bufKV);

                return bufKV;
            }
            else if (cnt == 1)
            {
                // The time slot is handed to the profile name as its maximum time before that
                // block is encoded.
                this.profileName.MaxChgTime = this.Values[1];
                return this.profileName.GetParameter(0);
            }
            return null;
        }
        /// <summary>
        /// POの読み込みは使われなさそう。
        /// </summary>
        /// <param name="param"></param>
        public override void SetParameter(byte[] param)
        {
            // Reads only the first eight fields of the frame. Values[5] and the trailing fields
            // are not read.
            this.Values[2].SetSerializeCounter(4);
            this.Values[2].BinaryDeSerialize(param);
            this.Values[1].BinaryDeSerialize(param);
            this.Values[6].BinaryDeSerialize(param);
            this.Values[0].BinaryDeSerialize(param);
            this.Values[3].BinaryDeSerialize(param);
            // A throwaway clone receives the cut-off field so the reads that follow line up with
            // the layout GetParameter writes.
            IKiValue disCutVolt = pfx2500.GetDisCVVoltClone();
            disCutVolt.Enabled = false;
            disCutVolt.BinaryDeSerialize(param);
            this.Values[4].BinaryDeSerialize(param);
            this.Values[7].BinaryDeSerialize(param);
        }


        /// <summary>
        /// Builds display rows: header rows, then Values in index order. Slot 7 is replaced by a
        /// combined rest-temperature row and slot 8 is skipped, because the combined row includes
        /// it. The profile name list is appended at the end.
        /// </summary>
        public override IKiValue[] GetSettingList()
        {
            List<IKiValue> li = new List<IKiValue>();
            li.Add(new DefaultValue(0, "CONDITION", "", 20));
            // Numbers are shown one-based. For example, SeqNo 0 and ProfNo 2 give "S1  /  P3".
            li.Add(new DefaultValue(0, "SeqNo_ProfNo", "S" + (SeqNo + 1) + "  /  P" + (ProfNo + 1), 30));
            li.Add(new DefaultValue(0, profileName.kiType.Caption, profileName.LocalTypeName, 30));
            li.Add(profileName.kiProfileName);
            li.Add(profileName.kiMemo);
            li.Add(profileName.kiCategory1);
            li.Add(profileName.kiCategory2);
            li.Add(new DefaultValue(0, "SETLIST_SETTING", "", 20));

            int cnt;
            for (cnt = 0; cnt < this.Values.Length; cnt++)
            {
                if (cnt == 7)//休止時間設定←放電休止温度
                {
                    // When enabled, the row is slot 7's message plus its suffix, " / ", then slot
                    // 8's message. When disabled, the suffix is dropped and None replaces slot 8.
                    if (EnableDchgRestTemp)
                    {
                        li.Add(new DefaultValue(0, "RestTemp",
                            Values[7].GetStrMessage() + Values[7].Suffix + " / " + Values[8].GetStrMessage(), 30));
                    }
                    else
                        li.Add(new DefaultValue(0, "RestTemp",
                           Values[7].GetStrMessage() + " / " + msgtxt.None, 30));
                }

                else if (cnt != 8)
                    li.Add(Values[cnt]);

            }
            li.AddRange(  profileName.GetProfileNameList() );
            return li.ToArray();

        }

        /// <summary>
        /// Lists per-unit cutoff conditions. Each of opNum units covers four cutoff slots, so opNum
        /// = 2 yields rows for slots 0 to 7; opNum = 0 returns null.
        /// </summary>
        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            int opNum;
            Op01Measure[] opMeas;
            List<IKiValue> li = new List<IKiValue>();

            opNum = op01pfx.Op01Info.KiNum.ToInt32();
            opMeas = op01pfx.OpMeasEnable;

            //op個数チェック
            if (opNum == 0) return null;

            //OP判定条件
            li.Add(new DefaultValue(0, "OP_CONDITION", "", 20));//備考
            string vol = "";
            string temp = "";
            for (int i = 0; i < opNum * 4; i++)
            {
                if (this.oPCutoffDis[i] == null) continue;
                // A voltage or temperature limit is shown only when both the unit's measurement
                // and the cutoff's own flag are enabled; otherwise None is shown.
                if (opMeas[i].OpVoltEnable == true && oPCutoffDis[i].Enable == true)
                    vol = oPCutoffDis[i].KiCutVolt.GetStrMessage() + oPCutoffDis[i].KiCutVolt.Suffix;
                else
                    vol = msgtxt.None;

                if (opMeas[i].OpTempEnable == true && oPCutoffDis[i].TempEnable == true)
                    temp = oPCutoffDis[i].KiMaxTemp.GetStrMessage() + oPCutoffDis[i].KiMaxTemp.Suffix;
                else
                    temp = msgtxt.None;
                li.Add(new DefaultValue(0, "OPDIS_CUTCOND" + i.ToString()
                    , vol + " / " + temp, 25));//放電終止条件~
            }

            //OP間バランス上限
            li.Add(new DefaultValue(0, oPCutoffDis[0].KiUnblanceMargin.Caption, msgtxt.None, 25));
            // The placeholder margin row is swapped for slot 0's margin value as soon as any
            // listed slot has unbalance enabled.
            for (int i = 0; i < opNum * 4; i++)
            {
                if (this.oPCutoffDis[i] != null && this.oPCutoffDis[i].UnbEnable == true)
                {
                    li.RemoveAt(li.Count - 1);
                    li.Add(this.oPCutoffDis[0].KiUnblanceMargin);//OP間バランス上限 
                    break;
                }
            }
            return li.ToArray();
        }


        public override int GetTimeSec()
        {
            // Returns slot 1 through ToInt32, the same conversion SetRecord stores.
            return Values[1].ToInt32();
        }
        public override int GetRestTimeSec()
        {
            return Values[6].ToInt32();
        }

        /// <summary>
        /// kicv放電ファイルの読み込み
        /// OLD 20070725 比較する必要がないので比較しない
        /// </summary>
        /// <param name="reader"></param>
        public override void ReadXml(XmlReader reader)
        {
            // Expects the ProfileDisCC and DisCC start elements, then the profile name values and
            // the ten Values. If a Child element follows, DisCC is left open for the caller to
            // read the cutoffs. Otherwise only DisCC's end is consumed, and ProfileDisCC stays
            // open.
            reader.ReadStartElement("ProfileDisCC");

            reader.ReadStartElement("DisCC");

            //profileNmae
            for (int i = 0; i < profileName.kiPNValues.Length; i++)
            {
                profileName.kiPNValues[i].ReadXml(reader);
            }
            for (int i = 0; i < this.Values.Length; i++)
            {
                Values[i].ReadXml(reader);
            }

            if (!reader.IsStartElement("Child"))
                reader.ReadEndElement();
        }
        /// <summary>
        /// 入力値のエラーチェック
        /// </summary>
        public override string Error
        {
            get
            {
                try
                {
                    // Each slot's ChkErrMsg throws ArgumentException on an invalid value, and the
                    // first message caught is returned. Slots 8 and 9 and unbMargin are not
                    // checked here.
                    this.Values[2].ChkErrMsg();
                    this.Values[3].ChkErrMsg();
                    this.Values[5].ChkErrMsg();
                    this.Values[1].ChkErrMsg();
                    this.Values[6].ChkErrMsg();

                    //休止温度の下限温度spinのとき
                    this.Values[7].ChkErrMsg();

                    //20070802  GUIで強制的に有効にしているため                    
                    this.Values[4].ChkErrMsg();
                    this.Values[0].ChkErrMsg();

                }
                catch (System.ArgumentException ex)
                {
                    return ex.Message;
                }



                // Warns when discharge current times nominal voltage exceeds the rated discharge
                // power. For example, 10 × 4.2 = 42 against a rating of 40 triggers the warning.
                // If this passes, the base check decides.
                if (Values[0].ToDouble() * this._NominalVoltage > pfx2500.GetDisPower())
                    return msgtxt.WARN_DCHG_CAPACITY_OVER;

                
                return base.Error;
            }
        }
        public override string this[string columnName]
        {
            get
            {
                // Maps the bound property names to the error message of the matching slot. Any
                // other name returns null.
                switch (columnName)
                {
                    case "CutVolt": return Values[2].GetErrMsg();
                    case "CapaVolt": return Values[3].GetErrMsg();
                    case "Capacity": return Values[5].GetErrMsg();

                    case "DchgTime": return Values[1].GetErrMsg();
                    case "DchgCurrent": return Values[0].GetErrMsg();
                    case "DchgMaxTemp": return Values[4].GetErrMsg();
                    case "DchgRestTime": return Values[6].GetErrMsg();
                    case "DchgRestTemp": return Values[7].GetErrMsg();
                    case "UnbMargin": return unbMargin.GetErrMsg();


                    default:
                        return null;
                }


            }
        }
        public override string GetTableName()
        {
            return "tblCCDischarge";
        }
        /// <summary>
        /// プロファイルのデシリアライズ完了後を監視する
        /// </summary>
        public override void OnDeserialized() 
        { }

        /// <summary>
        /// 連結元の結果を反映する
        /// </summary>
        /// <param name="val"></param>
        public override void SetChainResult(Link val)
        {
            bool bEnable = false;
            // Nothing happens if no result was given or this profile has no incoming link.
            if (val == null)
                return;
            if (this.Link == null)
                return;

            int iKind = 0;
            // An incoming InValue of 1 gives kind 2 with enable set, 3 gives kind 3 without
            // enable, and any other value gives kind 0.
            switch (this.Link.InValue)
            {
                case 1:
                    iKind = 2;
                    bEnable = true;
                    break;
                case 3:
                    iKind = 3;
                    break;
            }
            SetChainResult(val.Value, iKind, bEnable);
        }


        #region データ

        /// <summary>
        /// Caches of the cast time slots, reassigned on every DchgTime and DchgRestTime access.
        /// </summary>
        DefaultTimeValue dtChgTime;
        DefaultTimeValue dtRestTime;
        DefaultTimeValue dtItTime;
        DefaultTimeValue dtCvTime;

        /// <summary>
        /// Set by Constractor, read by the power check in Error and passed on by Clone.
        /// </summary>
        double _NominalVoltage;

        #endregion

    }
}
