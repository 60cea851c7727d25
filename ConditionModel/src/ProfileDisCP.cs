/*
 * Models a constant-power discharge step as eleven setting values in Values plus a set of per-cell
 * cutoff nodes in oPCutoffDis, all taken from or tied to one Pfx2500 instance. Every constructor
 * runs Preprocessing_Dis_CP first to size the arrays and create unbMargin, then fills the settings
 * from Pfx2500 defaults, a clone source, XML or a database record. The typed properties,
 * SetRecord, GetParameter/SetParameter, the setting lists and the error checks all address the
 * same fixed Values indices, so an index change must be made in each of them. Binary parameters
 * and XML are read by position, so field order is part of their format.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using dao;
using MelmeVo;
using System.Xml;

namespace ConditionModel
{
    /// <summary>
    /// CP放電プロファイルクラス
    /// </summary>
    [Serializable()]
    public class ProfileDisCP : AbstractProfile
    {
        #region メンバ変数
        /// <summary>
        /// Clipboard node for OpCopy and OpPaste; null means nothing has been copied, and OpPaste
        /// refills it after each paste.
        /// </summary>
        private OPCutoffDis _opcopy;
        /// <summary>
        /// dtChgTime and dtRestTime are only scratch references set inside DchgTime and
        /// DchgRestTime; they carry no state from one call to the next.
        /// </summary>
        DefaultTimeValue dtChgTime;																//! 電流制限時間単位変換クラス(放電時補正時間)
		DefaultTimeValue dtRestTime;															//! 電流制限時間単位変換クラス(放電休止時間)
		DefaultTimeValue dtItTime;																//! 電流制限時間単位変換クラス(放電ＩＴ時間)
		DefaultTimeValue dtCvTime;																//! 電流制限時間単位変換クラス(放電Ｃｖ時間)
        /// <summary>
        /// Used only by the power check in Error; it stays 0 unless a constructor calls
        /// Constractor.
        /// </summary>
        private double _NominalVoltage;     //! 公称電圧
        #endregion
        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="dVolt"></param>
        private void Constractor(double dVolt)
        {
            _NominalVoltage = dVolt;
        }

        /// <summary>
        /// 放電プロファイルの初期化
        /// </summary>
        private void Preprocessing_Dis_CP()
        {
            //---基本構成
            oPCutoffDis = new OPCutoffDis[12];
            // Twelve cutoff nodes match the twelve keys 1_1 to 3_4 used by the database code, and
            // every fixed index into Values assumes eleven slots.
            Values = new IKiValue[11];
            // Preprocessing runs before the setting values are made, so unbMargin exists even in
            // the clone constructor, which never calls SetValuesDisCp.
            unbMargin = pfx2500.GetUnbalanceMarginClone();
            // _enumProfileType is passed to each OPCutoffDis the Recordset constructor builds, so
            // it must be set here, before those nodes are created.
            sProfileType = "DisCP";
            _enumProfileType = enumProfileType.PROFILE_DIS_CP;
        }

        /// <summary>
        /// 放電プロファイルの設定
        /// </summary>
        private void SetValuesDisCp()
        {
            //---設値
            Values[0] = pfx2500.GetDisPowClone();           // 放電電力
            Values[1] = pfx2500.GetLimitCurrClone();        // 放電時定電流値
            Values[2] = pfx2500.GetTimeClone();             // 放電時時間
            Values[3] = pfx2500.GetCutVoltClone();          // 放電終止電圧
            Values[4] = pfx2500.GetCapaVoltClone();         // 放電休止開始電圧
            // Slots are filled out of index order (7 and 8 before 5 and 6); only the index
            // matters, because every other member addresses Values by number.
            Values[7] = pfx2500.GetRestTimeClone();         // 放電休止時間
            Values[8] = pfx2500.GetRestTempClone();         // 放電休止温度
            Values[5] = pfx2500.GetMaxTempClone();          // 放電時最大温度
            Values[6] = pfx2500.GetCapacityClone();         // 放電時容量
            Values[9] = pfx2500.GetExtendRestTimeClone();   // 放電容量未達時の休止時間延長
            // This replaces the margin object made in Preprocessing_Dis_CP with a new one, so a
            // reference to the earlier object is no longer the profile's margin. Its Caption is
            // the column name that SetRecord and the Recordset constructor use.
            unbMargin = pfx2500.GetUnbalanceMarginClone();       // 放電時不平衡確定値
			unbMargin.Caption = "CellUnbMargin";
            //KB100で追加したEEPROM項目
            Values[10] = pfx2500.GetJudgeLifeEnableClone();     //放電電圧換算容量算出
 
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="ID">モデルID</param>
        /// <param name="voltRange">電圧レンジ</param>
        /// <param name="dVolt">公称電圧</param>
        /// <param name="idTable">Dtableユーティリティー</param>
        public ProfileDisCP(int ID,enumVoltRange voltRange, double dVolt, IDTable idTable)
        {
            //--- コンディションの初期化
            pfx2500 = new Pfx2500();
            // The model ID and voltage range go onto the new Pfx2500 before SetValuesDisCp, which
            // takes every setting object from it.
            pfx2500.setModelID(ID);
            pfx2500.VoltRange = voltRange;
            SetModelID(ID, idTable, voltRange);
            //---放電プロファイルの初期処理
            Preprocessing_Dis_CP();
            //---初期値設定
			Preprocessing_ProfileName_New("CP Discharge");
			
            //---放電プロファイルの設定
            SetValuesDisCp();
            // Replaces the array allocated in Preprocessing_Dis_CP with nodes built from pfx2500.
            oPCutoffDis = NewOPCutoffDis(pfx2500);
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CP);
			SetCaption("DisCP");
            //---初期化
            Constractor(dVolt);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pfx2500"></param>
        public ProfileDisCP(Pfx2500 pfx2500)
        {
            // Same steps as the model-ID constructor, but it reuses the caller's Pfx2500 and never
            // calls Constractor, so _NominalVoltage stays 0 and the power check in Error compares
            // 0 against GetDisPower().
            this.pfx2500 = pfx2500;
            //---DisCPの初期処理
            Preprocessing_Dis_CP();
            //---初期値設定
 			Preprocessing_ProfileName_New("CP Discharge");
            //---放電プロファイルの設定
            SetValuesDisCp();
            oPCutoffDis = NewOPCutoffDis(pfx2500);
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CP);
			SetCaption("DisCP");
        }

        /// <summary>
        /// 複製用コンストラクタ
        /// </summary>
        /// <param name="val">IKiValue[]</param>
        /// <param name="op">OPCutoffDis[]</param>
        /// <param name="pfx2500">Pfx2500</param>
        /// <param name="link">Link</param>
        /// <param name="linkOut">Link</param>
        /// <param name="jump">Jump</param>
        /// <param name="pn">ProfileName</param>
        /// <param name="dVal">	公称電圧</param>
        public ProfileDisCP(IKiValue[] val, OPCutoffDis[] op, Pfx2500 pfx2500, Link link,
                            Link linkOut, List<Jump> jump,ProfileName pn,double dVal)
            : base(link, linkOut, jump, pn)
        {
            // Values and the nodes come from the source arrays through CloneValue and
            // CloneOPCutoffDis; the links, jumps and profile name go to the base constructor.
            this.pfx2500 = pfx2500;
            //---放電プロファイルの初期処理
            Preprocessing_Dis_CP();
            //---設値
            Values = CloneValue(val);
            //---終始条件
            oPCutoffDis = CloneOPCutoffDis(op);
            //---状態監視ステップ登録
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CP);
			// Caption is reset to "DisCP" here; Clone writes the source caption back afterwards.
			SetCaption("DisCP");
            //---公称電圧
            Constractor(dVal);
        }

        /// <summary>
        /// 放電プロファイルの設定
        /// </summary>
        /// <param name="reader">XmlReader</param>
        /// <param name="name">文字列</param>
        /// <param name="pfx2500">Pfx2500</param>
        /// <param name="dVal">公称電圧</param>
        public ProfileDisCP(XmlReader reader, string name, Pfx2500 pfx2500, double dVal)
        {
            this.pfx2500 = pfx2500;
            //---DisCPの初期処理
            Preprocessing_Dis_CP();

            // Read order is fixed: profile name, the eleven Values in index order, the sequence
            // data, then a Child element holding the cutoff nodes and the monitoring step.
            // SetValuesDisCp runs before the loop so that every slot has an object for ReadXml to
            // fill.
            profileName = new ProfileName(reader, "CP Discharge", pfx2500);

            //---放電プロファイルの設定
            SetValuesDisCp();

            for (int i = 0; i < Values.Length; i++)
            {
                Values[i].ReadXml(reader);
            }
            ReadXmlSeqPorf(reader);
            // ReadStartElement throws XmlException when the current element is not Child, so this
            // constructor needs the full layout.
            reader.ReadStartElement("Child");
            //---終始条件
            oPCutoffDis = NewOPCutoffDis(reader, pfx2500);
            // Node 0 can be null after reading; only when it exists is its unbalance margin tied
            // to the profile's unbMargin through Copy. unbMargin itself is not read from the XML
            // here and keeps the object made by SetValuesDisCp.
            if (oPCutoffDis[0] != null)
            {
                oPCutoffDis[0].KiUnblanceMargin.Copy(unbMargin);
            }
            //---状態監視ステップ登録
            m_ProfileSL01 = new ProfileSL01(0, pfx2500, enumProfileType.PROFILE_DIS_CP);
            // The monitoring step is read inside Child, after the nodes, and ReadEndElement then
            // closes Child.
            m_ProfileSL01.ReadXml(reader);
            reader.ReadEndElement();
            // Unlike the other constructors, this one takes the caption from the name argument.
            SetCaption(name);
            //---公称電圧
            Constractor(dVal);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dbRs">Recodset</param>
        /// <param name="pfx2500">Pfx2500</param>
        /// <param name="dval">公称電圧</param>
        public ProfileDisCP(Recordset dbRs, Pfx2500 pfx2500, double dval)
        {
            this.pfx2500 = pfx2500;
            //---DisCPの初期処理
            Preprocessing_Dis_CP();
            //---初期値設定
			Preprocessing_ProfileName_New("CP Discharge");
            //---放電プロファイルの設定
            SetValuesDisCp();
            // Defaults are in place before the try, so any value left unread keeps its Pfx2500
            // default and any node left unread keeps the one from NewOPCutoffDis.
            oPCutoffDis = NewOPCutoffDis(pfx2500);
            // Each column name is the value's Caption, and the matching enabled flag uses Caption
            // plus sTableEnable. Any exception ends the reads at that point without a message:
            // earlier fields keep what they read, later ones keep their defaults, and SetCaption
            // and Constractor still run.
            try
            {
                //---ProfileID
                _ProfileID			= dbRs.Fields[sProfileID].Value.ToString();

                //--設定値
                Values[0].Text			= dbRs.Fields[Values[0].Caption].Value.ToString();			//---放電電力
                Values[1].Text			= dbRs.Fields[Values[1].Caption].Value.ToString();			//---放電時定電流値
                Values[2].Text			= dbRs.Fields[Values[2].Caption].Value.ToString();			//---放電時時間
                Values[3].Text			= dbRs.Fields[Values[3].Caption].Value.ToString();			//---放電終止電圧
                Values[4].Text			= dbRs.Fields[Values[4].Caption].Value.ToString();			//---放電休止開始電圧
                Values[7].Text			= dbRs.Fields[Values[7].Caption].Value.ToString();			//---放電休止時間
                Values[8].Text			= dbRs.Fields[Values[8].Caption].Value.ToString();			//---放電休止温度
                // Boolean.Parse accepts "True" or "False" in any case and with surrounding
                // whitespace; any other text throws FormatException and stops the remaining reads.
                Values[8].Enabled       = Boolean.Parse(dbRs.Fields[Values[8].Caption + sTableEnable].Value.ToString());                     // 放電休止温度有効/無効
                                                                                                                                                //---放電時最大温度
                Values[5].Text          = dbRs.Fields[Values[5].Caption].Value.ToString();
                Values[5].Enabled       = Boolean.Parse(dbRs.Fields[Values[5].Caption + sTableEnable].Value.ToString());                     // 放電時最大温度有効/無効

                //---放電時容量
                Values[6].Text = dbRs.Fields[Values[6].Caption].Value.ToString();
                Values[6].Enabled = Boolean.Parse(dbRs.Fields[Values[6].Caption + sTableEnable].Value.ToString());	                                //---放電時容量有効/無効

                Values[9].Text         = dbRs.Fields[Values[9].Caption].Value.ToString();           //---放電容量未達時の休止時間延長

                // unbMargin.Caption was set to "CellUnbMargin" in SetValuesDisCp, so that is the
                // column read here.
                unbMargin.Text = dbRs.Fields[unbMargin.Caption].Value.ToString();		    //---不平衡確定値


                //---放電LifeTime
                Values[10].Enabled = Boolean.Parse(dbRs.Fields[Values[10].Caption].Value.ToString());

                //--各セルの終始条件
                oPCutoffDis[0]  = new OPCutoffDis(dbRs, "1_1",_enumProfileType,pfx2500);
                oPCutoffDis[1]  = new OPCutoffDis(dbRs, "1_2",_enumProfileType,pfx2500);
                oPCutoffDis[2]  = new OPCutoffDis(dbRs, "1_3",_enumProfileType,pfx2500);
                oPCutoffDis[3]  = new OPCutoffDis(dbRs, "1_4",_enumProfileType,pfx2500);
                oPCutoffDis[4]  = new OPCutoffDis(dbRs, "2_1",_enumProfileType,pfx2500);
                oPCutoffDis[5]  = new OPCutoffDis(dbRs, "2_2",_enumProfileType,pfx2500);
                oPCutoffDis[6]  = new OPCutoffDis(dbRs, "2_3",_enumProfileType,pfx2500);
                oPCutoffDis[7]  = new OPCutoffDis(dbRs, "2_4",_enumProfileType,pfx2500);
                oPCutoffDis[8]  = new OPCutoffDis(dbRs, "3_1",_enumProfileType,pfx2500);
                oPCutoffDis[9]  = new OPCutoffDis(dbRs, "3_2",_enumProfileType,pfx2500);
                oPCutoffDis[10] = new OPCutoffDis(dbRs, "3_3",_enumProfileType,pfx2500);
                oPCutoffDis[11] = new OPCutoffDis(dbRs, "3_4",_enumProfileType,pfx2500);
            }
            catch { }
            SetCaption("DisCP");
            //---公称電圧
            Constractor(dval);
        }

        /// <summary>
        /// レコードセット
        /// </summary>
        /// <param name="dbRs">Recodset</param>
        public override void SetRecord(Recordset dbRs)
        {
            //--設定値
            try
            {
                // Writes the same columns the Recordset constructor reads, except that the times
                // at indices 2 and 7 are stored as ToInt32 numbers instead of Text. Any exception
                // stops the remaining writes without a message, so columns after the failing one
                // keep what the record held before.
                dbRs.Fields[Values[0].Caption].Value = Values[0].Text;          //---放電電力
                dbRs.Fields[Values[1].Caption].Value = Values[1].Text;			//---放電時定電流値
                dbRs.Fields[Values[2].Caption].Value = Values[2].ToInt32();		//---放電時時間
                dbRs.Fields[Values[3].Caption].Value = Values[3].Text;			//---放電終止電圧
                dbRs.Fields[Values[4].Caption].Value = Values[4].Text;			//---放電休止開始電圧
                dbRs.Fields[Values[7].Caption].Value = Values[7].ToInt32();		//---放電休止時間

                dbRs.Fields[Values[8].Caption].Value = Values[8].Text;			//---放電休止温度
                dbRs.Fields[Values[8].Caption + sTableEnable].Value = Values[8].Enabled;				//---放電休止温度有効/無効
                dbRs.Fields[Values[5].Caption].Value = Values[5].Text;
                dbRs.Fields[Values[5].Caption + sTableEnable].Value = Values[5].Enabled;				//---放電時最大温度有効/無効
                dbRs.Fields[Values[6].Caption].Value = Values[6].Text;
                dbRs.Fields[Values[6].Caption + sTableEnable].Value = Values[6].Enabled;

                dbRs.Fields[unbMargin.Caption].Value = unbMargin.Text;		    //---不平衡確定値

                dbRs.Fields[Values[10].Caption].Value = Values[10].Enabled;     //---放電LifeTime
                dbRs.Fields[Values[9].Caption].Value = Values[9].Text;           //---放電容量未達時の休止時間延長
                //--各セルの終始条件
                oPCutoffDis[0].setRecord(dbRs, "1_1", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[1].setRecord(dbRs, "1_2", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[2].setRecord(dbRs, "1_3", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[3].setRecord(dbRs, "1_4", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[4].setRecord(dbRs, "2_1", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[5].setRecord(dbRs, "2_2", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[6].setRecord(dbRs, "2_3", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[7].setRecord(dbRs, "2_4", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[8].setRecord(dbRs, "3_1", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[9].setRecord(dbRs, "3_2", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[10].setRecord(dbRs, "3_3", enumProfileType.PROFILE_DIS_CP);
                oPCutoffDis[11].setRecord(dbRs, "3_4", enumProfileType.PROFILE_DIS_CP);

            }
            catch { }
        }


        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="no">終止条件ノード番号</param>
        public override void OpCopy(int no)
        {
            // Clone gives the clipboard its own object, so later edits to the node do not change
            // what will be pasted. A no outside the array throws IndexOutOfRangeException.
            _opcopy = (OPCutoffDis)oPCutoffDis[no].Clone();
        }

        /// <summary>
        /// ペースト
        /// </summary>
        /// <param name="no">終止条件ノード番号</param>
        public override void OpPaste(int no)
        {
            // Pasting with nothing copied does nothing.
            if (_opcopy == null) return;

            // Only these six fields are transferred; the node's other state stays as it was.
            oPCutoffDis[no].Enable = _opcopy.Enable;
            oPCutoffDis[no].CutVolt = _opcopy.CutVolt;
            oPCutoffDis[no].UnbEnable = _opcopy.UnbEnable;
            oPCutoffDis[no].UnbMgn = _opcopy.UnbMgn;
            oPCutoffDis[no].TempEnable = _opcopy.TempEnable;
            oPCutoffDis[no].MaxTemp = _opcopy.MaxTemp;

            // After pasting, the clipboard is replaced by a clone of the pasted node, which now
            // carries the same six values, so pasting again gives the same result.
            _opcopy = null;
            _opcopy = (OPCutoffDis)oPCutoffDis[no].Clone();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 放電時定電流値
        /// </summary>
        public string LimitCurr
        {
            // LimitCurr and DchgCurrent both read and write Values[1], so a change through either
            // one shows through the other.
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
        /// 放電終止電圧
        /// </summary>
        public string CutVolt
        {
            get
            {
                return Values[3].Text;
            }
            set
            {
                Values[3].Text = value;
            }
        }

        /// <summary>
        /// 放電休止開始電圧
        /// </summary>
        public string CapaVolt
        {
            get
            {
                return Values[4].Text;
            }
            set
            {
                Values[4].Text = value;
            }
        }

        /// <summary>
        /// IKiValue 放電終止電圧
        /// </summary>
        public IKiValue KiCutVolt
        {
            get
            {
                return Values[3];
            }
        }

        /// <summary>
        /// IKiValue 放電休止開始電圧
        /// </summary>
        public  IKiValue KiCapaVolt
        {
            get
            {
                return Values[4];
            }
        }

        /// <summary>
        /// 放電時容量の有効チェック
        /// </summary>
        public bool EnableCurrentCapacity
        {
            get
            {
                return Values[6].Enabled;
            }
            set
            {
                Values[6].Enabled = value;
            }
        }

        /// <summary>
        /// 放電時最大電流値（放電時容量）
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
        /// IKiValue 放電時最大電流値（放電時容量）
        /// </summary>
        public IKiValue KiCurrentCapacity
        {
            get
            {
                return Values[6];
            }
        }


        /// <summary>
        /// 放電電流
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

        /// <summary>
        /// IKiValue 放電電流
        /// </summary>
        public IKiValue KiDchgCurrent
        {
            get
            {
                return Values[1];
            }
        }


        /// <summary>
        /// 放電時間
        /// </summary>
        public string DchgTime
        {
            get
            {
                // Values[2] must be a DefaultTimeValue or the cast throws InvalidCastException;
                // Time_M gives the text in that class's format, while GetTimeSec and SetRecord use
                // ToInt32 on the same slot.
                dtChgTime = (DefaultTimeValue)Values[2];
				return dtChgTime.Time_M;
			}
            set
            {
                dtChgTime = (DefaultTimeValue)Values[2];
				dtChgTime.Time_M = value;
			}
        }

        /// <summary>
        /// IKiValue 放電時間
        /// </summary>
        public IKiValue KiDchgTime
        {
            get
            {
                return Values[2];
            }
        }


        /// <summary>
        /// 放電時最大温度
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

        /// <summary>
        /// IKiValue 放電時最大温度
        /// </summary>
        public IKiValue KiDchgMaxTemp
        {
            get
            {
                return Values[5];
            }
        }

        /// <summary>
        /// 放電時最大温度の有効チェック
        /// </summary>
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
        /// 放電休止時間
        /// </summary>
        public string DchgRestTime
        {
            get
            {
                // Same cast rule on Values[7]; the field only keeps the last reference.
                dtRestTime = (DefaultTimeValue)Values[7];
				return dtRestTime.Time_M;
			}
            set
            {
                dtRestTime = (DefaultTimeValue)Values[7];
				dtRestTime.Time_M = value;
			}
        }

        /// <summary>
        /// IKiValue 放電休止時間
        /// </summary>
        public IKiValue KiDchgRestTime
        {
            get
            {
                return Values[7];
            }
        }


        /// <summary>
        /// 終了休止温度
        /// </summary>
        public string DchgRestTemp
        {
            get
            {
                return Values[8].Text;
            }
            set
            {
                Values[8].Text = value;
            }
        }

        /// <summary>
        /// IKiValue 終了休止温度
        /// </summary>
        public IKiValue KiDchgRestTemp
        {
            get
            {
                return Values[8];
            }
        }


        /// <summary>
        /// 放電休止温度判定                        
        /// </summary>
        public bool EnableDchgRestTemp
        {
            get
            {
                return Values[8].Enabled;
            }
            set
            {
                Values[8].Enabled = value;
            }
        }

        /// <summary>
        /// 放電電力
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

        /// <summary>
        /// IKiValue 放電電力
        /// </summary>
        public IKiValue KiDchgPower
        {
            get
            {
                return Values[0];
            }
        }

        /// <summary>
        /// 不平衡マージン         
        /// </summary>
        public string UnbMargin
        {
            get
            {
                return unbMargin.Text;
            }
            set
            {
                unbMargin.Text = value;
                // The profile margin is pushed to all 12 nodes. A null node throws here, after
                // unbMargin has already been changed.
                for (int i = 0; i < oPCutoffDis.Length; i++)
                {
                    oPCutoffDis[i].KiUnblanceMargin.Text = value;
                }
            }
        }

        /// <summary>
        /// IKiValue 不平衡マージン
        /// </summary>
        public IKiValue KiUnbMargin
        {
            get
            {
                // Returns the live object, so edits made through it bypass the UnbMargin setter
                // and are not pushed to the nodes.
                return unbMargin;
            }
        }

        //<KB100で追加したEEPROM項目>

        /// <summary>
        /// 放電LifeTime判定
        /// </summary>
        public bool JudgeLifeEnable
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
        /// 放電休止時間延長
        /// </summary>
        public bool EnableExtendRestTime
        {
            get
            {
                // Values[9] must be a DefaultEnum; item 0 is the extension flag and item 1 is the
                // early-finish flag, so both properties share one setting and one database column.
                DefaultEnum de = (DefaultEnum)Values[9];
                return de[0];
            }
            set
            {
                DefaultEnum de = (DefaultEnum)Values[9];
                de[0] = value;
            }
        }

        /// <summary>
        /// 放電終止時休止時間から前倒し終了
        /// </summary>
        public bool EnableShortenRestTime
        {
            get
            {
                DefaultEnum de = (DefaultEnum)Values[9];
                return de[1];
            }
            set
            {
                DefaultEnum de = (DefaultEnum)Values[9];
                de[1] = value;
            }
        }

        #endregion

        #region 親から継承したメソッド

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>IConditionModel</returns>
        public override IConditionModel Clone()
        {
            ProfileDisCP retVal;
            string caption = Caption;
            retVal = new ProfileDisCP(Values, oPCutoffDis, pfx2500,
                                              _LinkSeq, _LinkSeqOut, _JumpSeq,profileName,_NominalVoltage);
            // The margin object is cloned, so editing one copy's margin leaves the other as it
            // is.
            retVal.unbMargin = unbMargin.Clone();
            // The constructor sets Caption to "DisCP", so the source caption, read before the
            // call, is restored here.
            retVal.Caption = caption;

            return retVal;
        }

        /// <summary>
        /// 子供
        /// </summary>
        /// <param name="id">子供番号</param>
        /// <returns>IConditionModel</returns>
        public override IConditionModel GetChild(int id)
        {
            // Ids past the end return null, and a null node inside the range is returned as null
            // too; negative ids are not filtered and throw IndexOutOfRangeException.
            if (id >= oPCutoffDis.Length) return null;
            return oPCutoffDis[id];
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public override void ChkErrMsg()
        {
            // Error returns null when every check passes, so this throws only when there is a
            // message, and it carries that message in an ArgumentException.
            if (Error != null)
                throw new ArgumentException(Error);
        }

        /// <summary>
        /// パラメータの取得
        /// </summary>
        /// <param name="cnt">パラメータ取得回数</param>
        /// <returns>パラメータ</returns>
        public override byte[] GetParameter(int cnt)
        {
            byte[] parameter;

            if (cnt == 0)
            {
                // Four placeholder values are taken from pfx2500 and disabled. They fill the CV
                // and IT positions of the 52-byte block so that the fields written after them keep
                // their positions.
                IKiValue dischgCV = pfx2500.GetDisCVVoltClone();
                IKiValue dischgCVTime = pfx2500.GetCVTimeClone();
                IKiValue dischgIT = pfx2500.GetDisITCurrClone();
                IKiValue dischgITTime = pfx2500.GetITTimeClone();

                dischgCV.Enabled = false;
                dischgCVTime.Enabled = false;
                dischgIT.Enabled = false;
                dischgITTime.Enabled = false;

                // Bytes 0 to 2 are a fixed header. The counter on Values[3] is set to 4 so that
                // writing starts after the header, and the fields follow in the order below, which
                // SetParameter reads back.
                parameter = new byte[52];
                Values[3].SetSerializeCounter(4);

                parameter[0] = 0x94;
                parameter[1] = 10;
                parameter[2] = 0x13;

                // Bit 0x80 of byte 2 carries EnableExtendRestTime, so 0x13 becomes 0x93 when it is
                // on; EnableShortenRestTime is not sent.
                if(EnableExtendRestTime) parameter[2] |= 0x80;

                Values[3].BinarySerialize(parameter);                 // 放電終止電圧
                Values[2].BinarySerialize(parameter);                 // 放電時時間
                Values[7].BinarySerialize(parameter);                 // 放電休止時間
                Values[0].BinarySerialize(parameter);                 // 放電電力

                Values[1].BinarySerialize(parameter);                 // 放電電流Ｄ
                Values[4].BinarySerialize(parameter);                 // 放電休止開始電圧
                dischgCV.BinarySerialize(parameter);                  // ＣＶ放電電圧 (ダミー)
                Values[5].BinarySerialize(parameter);                 // 放電時最大温度
                Values[8].BinarySerialize(parameter);                 // 放電休止温度

                Values[6].BinarySerialize(parameter);                 // 放電容量
                dischgCVTime.BinarySerialize(parameter);               // ＣＶ放電時間 (ダミー)
                dischgIT.BinarySerialize(parameter);                  // ＩＴ終了放電電流 (ダミー)
                dischgITTime.BinarySerialize(parameter);               // ＩＴ放電時間 (ダミー)
			}
            else if (cnt == 1)
            {
                // Second block: the profile name's own parameter, with the discharge time handed
                // over as MaxChgTime before it is built. Any other cnt returns null.
                profileName.MaxChgTime = Values[2];

                parameter = profileName.GetParameter(0);

            }
            else
            {
                return null;
            }

            return parameter;
        }

        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="param">パラメータ</param>
        public override void SetParameter(byte[] param)
        {
            //プロファイル設定
            Values[3].SetSerializeCounter(4);
            // Reading also starts at offset 4 and follows the same order as GetParameter, but it
            // stops after the rest temperature. The CV voltage placeholder is read into a copy.
            Values[3].BinaryDeSerialize(param);                 // 放電終止電圧
            Values[2].BinaryDeSerialize(param);                 // 放電時時間
            Values[7].BinaryDeSerialize(param);                 // 放電休止時間
            Values[0].BinaryDeSerialize(param);                 // 放電電力

            Values[1].BinaryDeSerialize(param);                 // 放電電流Ｄ
            Values[4].BinaryDeSerialize(param);                 // 放電休止開始電圧
            pfx2500.GetDisCVVoltClone().BinaryDeSerialize(param); // ＣＶ放電電圧 (ダミー)
            Values[5].BinaryDeSerialize(param);                 // 放電時最大温度
            Values[8].BinaryDeSerialize(param);                 // 放電休止温度
        }

        /// <summary>
        /// 設定されている値を取得
        /// </summary>
        /// <returns>DefaultValue[]</returns>
        public override IKiValue[] GetSettingList()
        {
            List<IKiValue> retVal;
            // Rows go in this order: a condition header, the step label, the type name and profile
            // name fields, a settings header, the settings, then the rest of the profile name
            // list. SeqNo and ProfNo are zero-based and shown one-based, so SeqNo 0 and ProfNo 2
            // give "S1  /  P3".
            retVal = new List<IKiValue>();

            //---(1) 条件
            retVal.Add(new DefaultValue(0, "CONDITION", "", 20));
            //---(2)ProNO
            retVal.Add(new DefaultValue(0, "SeqNo_ProfNo",
                                            "S" + (this.SeqNo + 1).ToString() +
                                            "  /  P" + (this.ProfNo + 1).ToString(), 30));

			//---(3) プロファイル名称
			retVal.Add(new DefaultValue(0, profileName.kiType.Caption, profileName.LocalTypeName, 30));

			//---(4)プロファイル名称
			retVal.Add(profileName.kiProfileName);
			//---(5)メモ
			retVal.Add(profileName.kiMemo);
			//---(6)カテゴリー１
			retVal.Add(profileName.kiCategory1);
			//---(7)カテゴリー２
			retVal.Add(profileName.kiCategory2);

            //---(5) 設定値
            retVal.Add(new DefaultValue(0, "SETLIST_SETTING", "", 20));
            // Index 8 becomes one combined row that includes index 9's message, so index 9 gets no
            // row of its own. When rest temperature is disabled, that row has no unit suffix and
            // shows the None text in place of the extension. Every other index, 10 included, is
            // added as the value object itself.
            for (int i = 0; i < Values.Length; i++)
			{
                //●[20070417]KB90K専用----->
                if (i == 8)
                {
					if (this.EnableDchgRestTemp)
					{
	                    retVal.Add(new DefaultValue(0, "RestTemp",
	                                                    Values[8].GetStrMessage() + Values[8].Suffix +
	                                                    		" / " + Values[9].GetStrMessage(), 30));
					}
					else
					{
						retVal.Add(new DefaultValue(0, "RestTemp",
														Values[8].GetStrMessage() +
																" / " + msgtxt.None, 30));
					}
				}
                //●<-----[20070417]KB90K専用
                //---EEPROM追加項目用の事で
                else if (i == 9)
				{
					//プロファイルリストには表示しない（この時点で）
					continue;
				}
				else
				{
                    retVal.Add(Values[i]);
				}
			}
			retVal.AddRange(profileName.GetProfileNameList());
            return retVal.ToArray();
        }

        /// <summary>
        /// Op情報を取得
        /// </summary>
        /// <param name="op01pfx">Op01Pfx</param>
        /// <returns>設定されている値</returns>
        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            // Each unit in KiNum covers four cutoff nodes, so a count of 2 covers nodes 0 to 7; a
            // count of 0 returns null rather than an empty array.
            int iOpNum = op01pfx.Op01Info.KiNum.ToInt32();
            List<IKiValue> retVal = new List<IKiValue>();

            Op01Measure[] uOpMeasure = op01pfx.OpMeasEnable;

            if (iOpNum == 0) return null;

            retVal.Add(new DefaultValue(0, "OP_CONDITION", "", 20));

            //---(3) 設定値 終止条件
            string strVolt;
            string strTemp;
            for (int i = 0; i < iOpNum * 4; i++)
            {
                if(oPCutoffDis[i] != null)
                {
                    // A node shows its cutoff voltage only when both its measurement entry and the
                    // node itself enable it; otherwise it shows None. Temperature follows the same
                    // rule, and null nodes get no row.
                    if(!uOpMeasure[i].OpVoltEnable || !oPCutoffDis[i].Enable)
                    {
                        strVolt = msgtxt.None;
                    }
                    else
                    {
                        strVolt = oPCutoffDis[i].KiCutVolt.GetStrMessage() + 
                                    oPCutoffDis[i].KiCutVolt.Suffix;
                    }
                    if(!uOpMeasure[i].OpTempEnable || !oPCutoffDis[i].TempEnable)
                    {
                        strTemp = msgtxt.None;
                    }
                    else
                    {
                        strTemp = oPCutoffDis[i].KiMaxTemp.GetStrMessage() +
                                    oPCutoffDis[i].KiMaxTemp.Suffix;
                    }
                    retVal.Add(new DefaultValue(0, "OPDIS_CUTCOND" + i.ToString(),
                                        strVolt + " / " + strTemp, 25));
                }
            }

            // The margin row starts as None and is swapped for node 0's margin object as soon as
            // any scanned node has UnbEnable set. Node 0's object stands for all nodes because the
            // UnbMargin setter writes the same text to each of them.
            retVal.Add(new DefaultValue(0, oPCutoffDis[0].KiUnblanceMargin.Caption,
                                        msgtxt.None, 25));
            //バランスチェック終止条件が設定されていれば、バランスチェック終止条件に上書き
            for (int i = 0; i < iOpNum * 4; i++)
            {
                if (oPCutoffDis[i] != null && oPCutoffDis[i].UnbEnable)
                {
                    //リストの一番最後をpopして上書き
                    retVal.RemoveAt(retVal.Count - 1);
                    retVal.Add(oPCutoffDis[0].KiUnblanceMargin);
                    break;
                }
            }
            return retVal.ToArray();
        }

        /// <summary>
        /// 放電時間を取得
        /// </summary>
        /// <returns>放電時間</returns>
        public override int GetTimeSec()
        {
            // GetTimeSec and GetRestTimeSec return ToInt32 of slots 2 and 7, the same numbers
            // SetRecord writes for those columns.
            return Values[2].ToInt32();
        }

        /// <summary>
        /// 放電休止時間を取得
        /// </summary>
        /// <returns>放電休止時間</returns>
        public override int GetRestTimeSec()
        {
            return Values[7].ToInt32();
        }

        /// <summary>
        /// xml読込
        /// </summary>
        /// <param name="reader">XmlReader</param>
        public override void ReadXml(XmlReader reader)
        {
            // Expects the ProfileDisCP and DisCP start elements, then the profile name values,
            // then the eleven Values in index order. When a Child element follows, DisCP is left
            // open for the caller to read the child data and close it.
            reader.ReadStartElement("ProfileDisCP");
            reader.ReadStartElement("DisCP");
			for (int i = 0; i < profileName.kiPNValues.Length; i++)
			{
				profileName.kiPNValues[i].ReadXml(reader);
			}
			for (int i = 0; i < Values.Length; i++)
            {
                Values[i].ReadXml(reader);
            }
            if (!reader.IsStartElement("Child")) reader.ReadEndElement();
        }
        #endregion

        #region インターフェースメソッド

        /// <summary>
        /// 電流容量オーバーエラー
        /// </summary>
        public override string Error
        {
            get
            {
                try
                {
                    // Checks run in this order and the first ArgumentException's message is
                    // returned; indices 9 and 10 and unbMargin are not checked, and other
                    // exception types are not caught here.
                    Values[1].ChkErrMsg();
                    Values[3].ChkErrMsg();
                    Values[4].ChkErrMsg();
                    Values[6].ChkErrMsg();
                    Values[0].ChkErrMsg();    //---放電電力

                    Values[2].ChkErrMsg();    //---放電時間
                    Values[5].ChkErrMsg();    //---放電時最大温度
                    Values[8].ChkErrMsg();    //---放電休止温度
                    Values[7].ChkErrMsg();    //---放電時休止時間
                }
                catch (ArgumentException ex)
                {
                    return ex.Message;
                }

                // Power check: a current of 10 with a nominal voltage of 3.7 gives 37, which
                // returns the capacity warning when GetDisPower() is 30. Only when neither check
                // fires does the base error apply.
                double curr = Values[1].ToDouble();
                if (curr * _NominalVoltage > pfx2500.GetDisPower())
                {
                    return msgtxt.WARN_DCHG_CAPACITY_OVER;
                }
                return base.Error;
            }
        }

        /// <summary>
        /// インデクサ
        /// </summary>
        /// <param name="columnName">文字列</param>
        /// <returns>文字列</returns>
        public override string this[string columnName]
        {
            get
            {
                // Column names match this profile's property names; unlisted names, including
                // DchgCurrent and the flag properties, return null.
                switch (columnName)
                {
                    case "LimitCurr":
                        return Values[1].GetErrMsg();
                    case "CutVolt":
                        return Values[3].GetErrMsg();
                    case "CapaVolt":
                        return Values[4].GetErrMsg();
                    case "CurrentCapacity":
                        return Values[6].GetErrMsg();
                    case "DchgTime":
                        return Values[2].GetErrMsg();
                    case "DchgPower":
                        return Values[0].GetErrMsg();
                    case "DchgMaxTemp":
                        return Values[5].GetErrMsg();
                    case "DchgRestTemp":
                        return Values[8].GetErrMsg();
                    case "DchgRestTime":
                        return Values[7].GetErrMsg();
                    case "UnbMargin":
                        return unbMargin.GetErrMsg();
                }
                return null;
            }
        }

        /// <summary>
        /// テーブル名称
        /// </summary>
        /// <returns>文字列</returns>
        public override string GetTableName()
        {
            return "tblCPDischarge";
        }

        #region 使ってません

        /// <summary>
        /// OnDeserializedイベント
        /// </summary>
        public override void OnDeserialized()
        {
        }
        #endregion

        /// <summary>
        /// 前プロファイルの終止条件をセットする。
        /// </summary>
        /// <param name="val">前プロファイルの終止条件</param>
        public override void SetChainResult(Link val)
        {
            // InValue 1 selects link number 2 with refFlag set, InValue 3 selects 3 without it,
            // and any other value passes 0 without it. Nothing happens when the incoming link or
            // this profile's Link is null.
            bool refFlag = false;
            if (val == null) return;
            if (Link == null) return;

            int linkNo = 0;

            switch (Link.InValue)
            {
                case 1:
                    linkNo = 2;
                    refFlag = true;
                    break;
                case 3:
                    linkNo = 3;
                    break;
            }

            SetChainResult(val.Value, linkNo, refFlag);
        }
        #endregion
    }
}
