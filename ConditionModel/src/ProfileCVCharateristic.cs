/*
 * Models a constant-voltage characteristic profile: five limit values in Values, a shared
 * unbalance margin, twelve cutoff patterns and an ordered list of CVCStep entries. Every
 * constructor first calls Preprocessing_Chara_CV to create the collections. Each one then fills
 * them from pfx2500 defaults, from a source profile, from an XML reader or from a DAO record. Step
 * edits go through methods that repeat each change in an optional BindingSource. GetParameter and
 * SetParameter convert the profile to and from a numbered series of byte blocks, using counters
 * kept between calls. The setting-list methods build display rows, and Error and the indexer
 * report validation messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MelmeVo;
using ConditionModel;

namespace ConditionModel
{
	/// <summary>
	/// CVチャージ　Profileのデータ保持用
	/// </summary>
	public class ProfileCVCharateristic : AbstractProfile
	{
		/// <summary>
		/// パターンID
		/// </summary>
		private Int32 _Pattern_ID;


        /// <summary>
        /// トータル時間
        /// </summary>
        private IKiValue _TotalTime;

        /// <summary>
        /// カットオフパターン
        /// </summary>
        private OPCutoffPattern _opcopy = null;

        /// <summary>
        /// ステップ数
        /// </summary>
        private List<CVCStep> _Step;

        /// <summary>
        /// Not serialized, and null until setStepBindingSource is called; the step-editing methods
        /// test it for null before repeating a change in it.
        /// </summary>
        [NonSerialized]
        private System.Windows.Forms.BindingSource bindingSource;

        /// <summary>
        /// bindingSource ステップ数用カウンタ
        /// </summary>
        [NonSerialized]
        private Int32 cnt;

        /// <summary>
        /// OR回数用カウンタ
        /// </summary>
        private Int32 ringCnt;
        /// <summary>
        /// Set by GetParameter(0) to the block number that carries the profile name. Later calls
        /// compare cnt against it, so the header call must come first.
        /// </summary>
        private Int32 endcount;

        /// <summary>
        /// stepcount_max holds the step count read from a header block in SetParameter; the next
        /// data block creates that many steps and then resets it to 0.
        /// </summary>
        private Int32 stepcount_max;
        private Int32 stepcount_now;

        /// <summary>
        /// Ｃハ−ジデータ取得時のPreprocessing 前処理
        /// <para>委譲コンストラクタにより利用する</para>
        /// </summary>
        private void Preprocessing_Chara_CV()
        {
            // Replaces the step list, the pattern array (twelve nulls) and Values. It must run
            // before SetValuesCharaCV or anything that fills these, because calling it later would
            // discard their contents.
            this._Step = new List<CVCStep>();

            this.oPCutoffPattern = new OPCutoffPattern[12];
            this.Values = new IKiValue[5];

            // unbMargin gets a clone here so it is never null. SetValuesCharaCV replaces it again
            // and sets the caption used as a database field name.
            this.unbMargin = this.pfx2500.GetUnbalanceMarginClone();

            //20111120 パターン名称を変更
            this.sProfileType = "CVCharateristic";
            this._enumProfileType = enumProfileType.PROFILE_CV_CHARACT;
        }

        /// <summary>
        /// Ｃハ−ジコンストラクタ内　Values[n]配列への代入
        /// <para>委譲コンストラクタにより利用する</para>
        /// </summary>
        private void SetValuesCharaCV()
        {
            // Slot mapping used by every property, by the DB code and by the binary code: 0 max
            // voltage, 1 min voltage, 2 capacity-ratio flag, 3 rest temperature, 4 max
            // temperature.
            Values[0] = this.pfx2500.GetPatternMaxVoltClone();
            Values[1] = this.pfx2500.GetPatternMinVoltClone();
            Values[2] = this.pfx2500.GetPatternCapacityEnableClone();
            Values[3] = this.pfx2500.GetRestTempClone();
            Values[4] = this.pfx2500.GetMaxTempClone();

            this.unbMargin = this.pfx2500.GetUnbalanceMarginClone();
            // This caption is the field name read and written through dbRs.Fields in the record
            // constructor and in SetRecord.
            this.unbMargin.Caption = "CellUnbMargin";

            // Kept apart from Values; GetParameter hands it to profileName.MaxChgTime before
            // serializing the name block.
            this._TotalTime = this.pfx2500.GetTimeClone();
        }

        /// <summary>
        /// ロガー
        /// </summary>
        private readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">モデル</param>
        /// <param name="voltRange">Vレンジ</param>
        /// <param name="idTable">IDテーブル</param>
        public ProfileCVCharateristic(Int32 id, enumVoltRange voltRange, IDTable idTable)
        {
            // Model ID and voltage range are set on the new Pfx2500 before any default clone is
            // taken from it, so the defaults follow this model and range.
            this.pfx2500 = new Pfx2500();
            this.pfx2500.setModelID(id);
            this.pfx2500.VoltRange = voltRange;

            this.SetModelID(id, idTable, voltRange);

            this.Preprocessing_Chara_CV();
            this.Preprocessing_ProfileName_New("CV Characteristic");
            this.SetValuesCharaCV();

            // Replaces the twelve nulls left by Preprocessing_Chara_CV with patterns built from
            // pfx2500.
            this.oPCutoffPattern = this.NewOPCutoffPattern(pfx2500);

            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500, enumProfileType.PROFILE_CV_CHARACT);

            SetCaption("CVCharateristic");
        }

        /// <summary>
        /// ディープコピー用コンストラクタ
        /// </summary>
        public ProfileCVCharateristic(Pfx2500 pfx2500)
        {
            // Uses the passed Pfx2500 itself, so this profile and the caller share it.
            this.pfx2500 = pfx2500;

            this.Preprocessing_Chara_CV();
            this.Preprocessing_ProfileName_New("CV Characteristic");
            this.SetValuesCharaCV();

            this.oPCutoffPattern = this.NewOPCutoffPattern(pfx2500);

            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500, enumProfileType.PROFILE_CV_CHARACT);

            SetCaption("CVCharateristic");
        }

        /// <summary>
        /// ディープコピー用コンストラクタ
        /// </summary>
        /// <param name="values"></param>
        /// <param name="oPCutoff"></param>
        /// <param name="sList"></param>
        /// <param name="pfx2500"></param>
        public ProfileCVCharateristic(IKiValue[] values, OPCutoffPattern[] oPCutoff
                                         , List<CVCStep> sList
                                         , Pfx2500 pfx2500
                                         , Link link, Link linkOut, List<Jump> jump, ProfileName pn)
            : base(link, linkOut, jump, pn)
        {
            this.pfx2500 = pfx2500;

            this.Preprocessing_Chara_CV();
            // This constructor skips SetValuesCharaCV, so unbMargin remains the clone made in
            // Preprocessing_Chara_CV; Clone overwrites it afterwards with a clone of the source's
            // margin.
            this._TotalTime = this.pfx2500.GetTimeClone();

            // Replaces the freshly allocated Values and pattern array with copies built from the
            // arguments.
            this.Values = this.CloneValue(values);
            this.oPCutoffPattern = this.CloneOPCutoffPattern(oPCutoff);

            // Each step is cloned and cast back to CVCStep, so the new list does not hold the
            // source's step objects.
            for (int i = 0; i < sList.Count; i++)
            {
                this._Step.Add((CVCStep)sList[i].Clone());
            }

            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500, enumProfileType.PROFILE_CV_CHARACT);

            SetCaption("CVCharateristic");
        }

        /// <summary>
        /// XML読込コンストラクタ
        /// </summary>
        /// <param name="reader"></param>
        public ProfileCVCharateristic(System.Xml.XmlReader reader, String name, Pfx2500 pfx2500, bool currPol)
        {
            this.pfx2500 = pfx2500;

            this.Preprocessing_Chara_CV();

            // Reading order must match the writer: profile name, the five Values in index order,
            // the sequence data, then a Child element holding cutoff patterns, Step0, Step1 and so
            // on, and the SL01 section, ending with Child's end tag.
            this.profileName = new ProfileName(reader, "CV Characteristic", pfx2500);
            this.SetValuesCharaCV();


            foreach (IKiValue value in Values)
            {
                value.ReadXml(reader);
            }
            //16.08.16 Standerdの読込に影響がないので大幅に修正。XMLのチェックシートからVersion2.1以降用にXMLを出力したものは2.1より前では読込できないことを了承していただいた。
            this.ReadXmlSeqPorf(reader);

            reader.ReadStartElement("Child");

            //20150311 “Op01Pfx2500クラスの単体デグレ確認（CDG対応）”の障害の修正
            //20150311 コンテキストメニューからプロファイルタイプを切り替え
            this.oPCutoffPattern = this.NewOPCutoffPattern(reader, pfx2500);
            // When a pattern 0 was read, the profile's margin is copied into pattern 0's margin
            // value.
            if (this.oPCutoffPattern[0] != null)
            {
                this.oPCutoffPattern[0].KiUnblanceMargin.Copy(this.unbMargin);
            }

            CVCStep currStep;

            // Reads Step0, Step1 and onward, and stops at the first index with no element. Each
            // step gets the capacity mode from Values[2], which was already read above, and the
            // caller's current polarity.
            for (int i = 0; reader.IsStartElement("Step" + i.ToString()); i++)
            {
                currStep = new CVCStep(reader, i, pfx2500, this.GetCVCMode());

                currStep.CurrPol = currPol;

                this._Step.Add(currStep);
            }

            this.m_ProfileSL01 = new ProfileSL01(0, this.pfx2500, enumProfileType.PROFILE_CV_CHARACT);
            this.m_ProfileSL01.ReadXml(reader);

            reader.ReadEndElement();

            SetCaption(name);

        }


        /// <summary>
        /// DB読み込みコンストラクタ
        /// </summary>
        /// <param name="dbRs">RecordSetオブジェクト</param>
        public ProfileCVCharateristic(dao.Recordset dbRs, Pfx2500 pfx2500)
        {
            // The record constructor first sets up the full defaults, so any field that fails to
            // read keeps its default.
            this.pfx2500 = pfx2500;

            this.Preprocessing_Chara_CV();
            this.Preprocessing_ProfileName_New("CV Characteristic");
            this.SetValuesCharaCV();
            this.oPCutoffPattern = this.NewOPCutoffPattern(pfx2500);

            try
            {
                // Every slot except 2 is stored as a text field named by its caption plus an
                // enable field named caption + sTableEnable. Slot 2 has only its enable flag,
                // stored under its caption. An exception at any field stops the remaining reads,
                // and the constructor still finishes.
                this._ProfileID = dbRs.Fields[sProfileID].Value.ToString();
                this._Pattern_ID = (Int32)dbRs.Fields[sPatternID].Value;

                Values[0].Text = dbRs.Fields[Values[0].Caption].Value.ToString();
                Values[0].Enabled = (Boolean)dbRs.Fields[Values[0].Caption + sTableEnable].Value;
                Values[1].Text = dbRs.Fields[Values[1].Caption].Value.ToString();
                Values[1].Enabled = (Boolean)dbRs.Fields[Values[1].Caption + sTableEnable].Value;
                Values[3].Text = dbRs.Fields[Values[3].Caption].Value.ToString();
                Values[3].Enabled = (Boolean)dbRs.Fields[Values[3].Caption + sTableEnable].Value;
                Values[2].Enabled = (Boolean)dbRs.Fields[Values[2].Caption].Value;
                Values[4].Text = dbRs.Fields[Values[4].Caption].Value.ToString();
                Values[4].Enabled = (Boolean)dbRs.Fields[Values[4].Caption + sTableEnable].Value;

                unbMargin.Text = dbRs.Fields[unbMargin.Caption].Value.ToString();

                // Pattern keys follow group_item, with index = (group − 1) × 4 + (item − 1); for
                // example "2_3" goes to index 6 and "3_4" to index 11.
                this.oPCutoffPattern[0] = new OPCutoffPattern(dbRs, "1_1", this._enumProfileType, pfx2500);
                this.oPCutoffPattern[1] = new OPCutoffPattern(dbRs, "1_2", this._enumProfileType, pfx2500);
                this.oPCutoffPattern[2] = new OPCutoffPattern(dbRs, "1_3", this._enumProfileType, pfx2500);
                this.oPCutoffPattern[3] = new OPCutoffPattern(dbRs, "1_4", this._enumProfileType, pfx2500);

                this.oPCutoffPattern[4] = new OPCutoffPattern(dbRs, "2_1", this._enumProfileType, pfx2500);
                this.oPCutoffPattern[5] = new OPCutoffPattern(dbRs, "2_2", this._enumProfileType, pfx2500);
                this.oPCutoffPattern[6] = new OPCutoffPattern(dbRs, "2_3", this._enumProfileType, pfx2500);
                this.oPCutoffPattern[7] = new OPCutoffPattern(dbRs, "2_4", this._enumProfileType, pfx2500);

                this.oPCutoffPattern[8] = new OPCutoffPattern(dbRs, "3_1", this._enumProfileType, pfx2500);
                this.oPCutoffPattern[9] = new OPCutoffPattern(dbRs, "3_2", this._enumProfileType, pfx2500);
                this.oPCutoffPattern[10] = new OPCutoffPattern(dbRs, "3_3", this._enumProfileType, pfx2500);
                this.oPCutoffPattern[11] = new OPCutoffPattern(dbRs, "3_4", this._enumProfileType, pfx2500);
            }
            catch
            {

            }

            SetCaption("CVCharateristic");
        }

        /// <summary>
        /// DBセットバック
        /// </summary>
        /// <param name="dbRs"></param>
        public override void SetRecord(dao.Recordset dbRs)
        {
            try
            {
                
                // Uses the same field mapping as the record constructor, so a profile written here
                // reads back into the same slots; slot 2 again stores only its enable flag.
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

                this.oPCutoffPattern[0].setRecord(dbRs, "1_1", enumProfileType.PROFILE_CV_CHARACT);
                this.oPCutoffPattern[1].setRecord(dbRs, "1_2", enumProfileType.PROFILE_CV_CHARACT);
                this.oPCutoffPattern[2].setRecord(dbRs, "1_3", enumProfileType.PROFILE_CV_CHARACT);
                this.oPCutoffPattern[3].setRecord(dbRs, "1_4", enumProfileType.PROFILE_CV_CHARACT);

                this.oPCutoffPattern[4].setRecord(dbRs, "2_1", enumProfileType.PROFILE_CV_CHARACT);
                this.oPCutoffPattern[5].setRecord(dbRs, "2_2", enumProfileType.PROFILE_CV_CHARACT);
                this.oPCutoffPattern[6].setRecord(dbRs, "2_3", enumProfileType.PROFILE_CV_CHARACT);
                this.oPCutoffPattern[7].setRecord(dbRs, "2_4", enumProfileType.PROFILE_CV_CHARACT);

                this.oPCutoffPattern[8].setRecord(dbRs, "3_1", enumProfileType.PROFILE_CV_CHARACT);
                this.oPCutoffPattern[9].setRecord(dbRs, "3_2", enumProfileType.PROFILE_CV_CHARACT);
                this.oPCutoffPattern[10].setRecord(dbRs, "3_3", enumProfileType.PROFILE_CV_CHARACT);
                this.oPCutoffPattern[11].setRecord(dbRs, "3_4", enumProfileType.PROFILE_CV_CHARACT);                
            }
            catch
            {
            }
        }
        #region IRecordSet メンバ

        /// <summary>
        /// OPコピー
        /// </summary>
        /// <param name="no"></param>
        public override void OpCopy(int no)
        {
            // Stores a clone, so later edits to the source pattern do not change what a later
            // paste applies.
            _opcopy = (OPCutoffPattern)oPCutoffPattern[no].Clone();
        }

        /// <summary>
        /// OPペースト
        /// </summary>
        /// <param name="no"></param>
        public override void OpPaste(int no)
        {
            // Does nothing until OpCopy has run. The copy covers eight settings: enable, the
            // voltage limits, the unbalance flag and margin, and the temperature flag and limits.
            if (_opcopy == null) return;

            oPCutoffPattern[no].Enable = _opcopy.Enable;
            oPCutoffPattern[no].MaxVolt = _opcopy.MaxVolt;
            oPCutoffPattern[no].MinVolt = _opcopy.MinVolt;

            oPCutoffPattern[no].UnbEnable = _opcopy.UnbEnable;
            oPCutoffPattern[no].UnbMgn = _opcopy.UnbMgn;

            oPCutoffPattern[no].TempEnable = _opcopy.TempEnable;
            oPCutoffPattern[no].MaxTemp = _opcopy.MaxTemp;
            oPCutoffPattern[no].MinTemp = _opcopy.MinTemp;

            _opcopy = null;

            // The copy buffer is then replaced with a clone of the target just pasted, so a
            // further paste applies the same values again.
            _opcopy = (OPCutoffPattern)this.oPCutoffPattern[no].Clone();
        }

        /// <summary>
        /// Capa% / Capa(mAh) 取得用
        /// QAJ1409 仕変対応 “プロトコル情報の追加、変更”
        /// </summary>
        /// <returns></returns>
        public enumCCCPPERCENT GetCVCMode()
        {
            // Values[2].Enabled picks the step value mode: percent of capacity when set, plain
            // current otherwise.
            return
            this.EnableCapaRatio
                ? enumCCCPPERCENT.CC_PERCENT
                : enumCCCPPERCENT.CC;

        }


        public Int32 Pattern_ID
        {
            get
            {
                return _Pattern_ID;
            }
        }

        public bool EnableCapaRatio
        {
            get
            {
                // Slot 2 is used only as a flag; its Text is not stored in the database or sent in
                // binary.
                return Values[2].Enabled;
            }
            set
            {
                Values[2].Enabled = value;
            }
        }    

        public String MaxVolt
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


        public String MinVolt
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


        public bool EnableMaxVolt
        {
            get
            {
                return Values[0].Enabled;
            }
            set
            {
                Values[0].Enabled = value;
            }
        }

        public bool EnableMinVolt
        {
            get
            {
                return Values[1].Enabled;
            }
            set
            {
                Values[1].Enabled = value;
            }
        }


        public String IvMaxTemp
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

        public bool EnableIvMaxTemp
        {
            get
            {
                return Values[4].Enabled;
            }
            set
            {
                Values[4].Enabled = value;
            }
        }

        public String IvRestTemp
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

        public bool EnableIvRestTemp
        {
            get
            {
                return Values[3].Enabled;
            }
            set
            {
                Values[3].Enabled = value;
            }
        }

        public List<CVCStep> Step
        {
            get
            {
                return this._Step;
            }
        }

        /// <summary>
        /// アンバランスマージン
        /// </summary>
        public String UnbMargin
        {
            get
            {
                return unbMargin.Text;
            }
            set
            {
                // The new text is also written into each of the twelve patterns' margin values, so
                // every pattern must be non-null; a null entry throws NullReferenceException
                // partway through, leaving earlier patterns changed.
                unbMargin.Text = value;
//20150316 コンテキストメニューからプロファイルタイプを切り替え
//CCCV/CCCVAll系のチャージでOp単位のUnbマージンを参照していたので、選択されたTabの次のTabのUnbマージンの値に変更
//Terminationについても、変更したUnbマージンに修正
                for (int i = 0; i < this.oPCutoffPattern.Length; i++)
                {
                    this.oPCutoffPattern[i].KiUnblanceMargin.Text = value;
                }
            }
        }

        /// <summary>
        /// アンバランスマージンのvalueを直接的に返す
        /// </summary>
        public IKiValue KiUnbMargin
        {
            get
            {
                return unbMargin;
            }
        }

        /// <summary>
        /// 補助項目の上限電圧
        /// </summary>
        public IKiValue KiMaxVolt
        {
            get
            {
                return Values[0];
            }
        }

        /// <summary>
        /// 補助項目の下限電圧
        /// </summary>
        public IKiValue KiMinVolt
        {
            get
            {
                return Values[1];
            }
        }


        /// <summary>
        /// 補助項目の上限オーブン温度
        /// </summary>
        public IKiValue KiMaxTemp
        {
            get
            {
                return Values[4];
            }
        }

        /// <summary>
        /// 補助項目のセットバック温度
        /// </summary>
        public IKiValue KiRestTemp
        {
            get
            {
                return Values[3];
            }
        }


        /// <summary>
        /// ステップ数ビットバインディング登録
        /// </summary>
        /// <param name="bindingSource"></param>
        public void setStepBindingSource(System.Windows.Forms.BindingSource bindingSource)
        {
            // Adds the existing steps to the given source without clearing it first; from here on
            // the step-editing methods repeat their changes in it.
            this.bindingSource = bindingSource;
            for (int i = 0; i < this._Step.Count; i++)
            {
                bindingSource.Add(_Step[i]);
            }
        }

        /// <summary>
        /// データ消去
        /// </summary>
        public void clearStep()
        {
            this._Step.Clear();
            if (this.bindingSource != null)
            {
                this.bindingSource.Clear();
            }
        }

        /// <summary>
        /// ステップ数追加
        /// </summary>
        /// <param name="cccp"></param>
        public void addStep(enumCCCPPERCENT cccp)
        {
            // The new step's number is Count + 1, so with three steps the new one is numbered 4;
            // only this overload increments cnt.
            CVCStep step = new CVCStep(pfx2500, this._Step.Count + 1, cccp);
            cnt++;
            this._Step.Add(step);

            if (this.bindingSource != null)
            {
                this.bindingSource.Add(step);
            }                        
        }

        /// <summary>
        /// ステップ数追加
        /// </summary>
        /// <param name="step"></param>
        public void addStep(CVCStep step)
        {
            _Step.Add(step);

            if (this.bindingSource != null)
            {
                this.bindingSource.Add(step);
            }
        }

        /// <summary>
        /// ステップ削除
        /// </summary>
        public void RemoveStep(CVCStep step)
        {
            this._Step.Remove(step);
            if (this.bindingSource != null)
            {
                this.bindingSource.Remove(step);
            }
        }

        /// <summary>
        /// ステップ取得
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        public CVCStep GetStep(int step)
        {
            // Only the upper bound is tested: an index at or past Count returns null, while a
            // negative index throws ArgumentOutOfRangeException.
            if (step >= this._Step.Count)
            {
                return null;
            }

            return this._Step[step];
        }

        /// <summary>
        /// ステップ取得
        /// </summary>
        /// <returns></returns>
        public CVCStep GetStep()
        {
            if (_Step.Count == 0)
            {
                return null;
            }

            // Returns the last step, or null when the list is empty.
            return this._Step[this._Step.Count - 1];
        }

        /// <summary>
        /// OR用ステップ取得
        /// </summary>
        public CVCStep GetRingNow()
        {
            if (_Step.Count == 0)
            {
                return null;
            }

            // ringCnt is a round-robin position advanced by IncRingCnt; with three steps,
            // successive calls give steps 0, 1, 2, 0.
            return this._Step[ringCnt];
        }

        /// <summary>
        /// OR回数のインクリメント
        /// </summary>
        public void IncRingCnt()
        {
            ringCnt++;
            // Wraps to 0 once the position reaches Count, so the position stays within the list as
            // long as the list is not shortened.
            if (ringCnt >= this._Step.Count) { ringCnt = 0; }
        }

        /// <summary>
        /// ステップ挿入
        /// </summary>
        /// <param name="step"></param>
        public void InsertStep(int addr, CVCStep step)
        {
            this._Step.Insert(addr, step);

            if (this.bindingSource != null)
            {
                this.bindingSource.Insert(addr, step);
            }
        }

        /// <summary>
        /// ステップ位置入れ替え
        /// </summary>
        /// <param name="no"></param>
        public void swap(int no)
        {
            // Exchanges positions no and no + 1 in both the list and the binding source, so no
            // must lie in 0..Count − 2, and setStepBindingSource must have been called.
            CVCStep temp1 = _Step[no];
            CVCStep temp2 = _Step[no + 1];

            _Step[no] = temp2;
            _Step[no + 1] = temp1;

            temp1 = (CVCStep)this.bindingSource[no];
            temp2 = (CVCStep)this.bindingSource[no + 1];

            this.bindingSource[no] = temp2;
            this.bindingSource[no + 1] = temp1;
        }

        /// <summary>
        /// ステップ数再カウント
        /// </summary>
        public void Renumber()
        {
            for (int i = 0; i < _Step.Count; i++)
            {
                // Captions are zero-based (Step0, Step1, ...), the same element names the XML
                // constructor reads.
                _Step[i].SetCaption("Step" + i.ToString());
            }
        }

        /// <summary>
        /// 表示セルを全部アンバランスマージンから入手するため新規になりました
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public override void Preprocessing_ProfileName_New(string type)
        {
            this.profileName = new ProfileName(type, pfx2500);
            // The trigger-voltage entry of the profile name is turned off for this profile type.
            this.profileName.TrigVoltEnable = false;
        }
        /// <summary>
        /// 複製を作成
        /// </summary>
        /// <returns></returns>
        public override IConditionModel Clone()
        {
            ProfileCVCharateristic value;

            string name = this.Caption;

            // The copying constructor clones the steps; the values, patterns, links, jumps and
            // profile name are passed through for it and the base constructor to handle.
            value = new ProfileCVCharateristic(this.Values, this.oPCutoffPattern
                                            , this._Step
                                            , this.pfx2500
                                            , this._LinkSeq, this._LinkSeqOut, this._JumpSeq, this.profileName);
            // The margin object is cloned, so edits to it affect only one profile.
            value.unbMargin = this.unbMargin.Clone();
            value.Caption = name;

            return value;
        }

        /// <summary>
        /// キャプションからControlを取得
        /// </summary>
        /// <returns></returns>
        public override IConditionModel GetChild(int id)
        {
            // Child ids 0–11 are the cutoff patterns, and 12 onward are steps in list order; for
            // example id 14 gives step 2, and an id past the last step gives null.
            if (id < 12)
            {
                return this.oPCutoffPattern[id];
            }
            else if (this._Step.Count > id - 12)
            {
                return this._Step[id - 12];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// PLCモード用パラメータの出力
        /// </summary>
        /// <returns></returns>
        public override IKiValue[] GetSettingList()
        {
            List<IKiValue> param = new List<IKiValue>();

            //コンディション
            param.Add(new DefaultValue(0, "CONDITION", "", 20));
            // Sequence and profile numbers are zero-based and shown one-based; SeqNo 0 with ProfNo
            // 2 gives "S1  /  P3".
            param.Add(new DefaultValue(0, "SeqNo_ProfNo", "S" + (SeqNo + 1).ToString()
                + "  /  P" + (ProfNo + 1).ToString(), 30));
            param.Add(new DefaultValue(0, profileName.kiType.Caption, profileName.LocalTypeName, 30));
            param.Add(profileName.kiProfileName);
            param.Add(profileName.kiMemo);
            param.Add(profileName.kiCategory1);
            param.Add(profileName.kiCategory2);

            //設定値
            param.Add(new DefaultValue(0, "SETLIST_SETTING", "", 20));
            for (int i = 0; i < this.Values.Length; i++)
            {
                // Slot 2 is left out because it is a flag, not a displayed setting.
                if (i != 2)
                {
                    param.Add(Values[i]);
                }
            }

            param.Add(new DefaultValue(0, "ST_STEP", "", 20));
            for (int i = 0; i < this._Step.Count; i++)
            {
                // One row per step: current value and suffix, then " / ", then time value and
                // suffix.
                param.Add(new DefaultValue(0, "CURRENT_TIME", _Step[i].kiValue.GetStrMessage()
                + _Step[i].kiValue.Suffix
                + " / " + _Step[i].KiTime.GetStrMessage()
                + _Step[i].KiTime.Suffix, 20));
            }

            //プロファイル名称
            param.AddRange(this.profileName.GetProfileNameList());

            return param.ToArray();
        }

        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            //TerminationOpIDを見てどのochに何個のOPが存在してるかを取得
            //プロファイルが持っているモデルを見てどれだけスライドするかを計算
            Int32 KiNum = op01pfx.Op01Info.KiNum.ToInt32();
            Op01Measure[] OpMeasEnable = op01pfx.OpMeasEnable;

            List<IKiValue> param = new List<IKiValue>();

            if (KiNum == 0) { return null; }
            param.Add(new DefaultValue(0, "OP_CONDITION", "", 20));
            for (int i = 0; i < KiNum * 4; i++)
            {
                if (this.oPCutoffPattern[i] != null)
                {
                    string hantei = "";
                    string ondo = "";

                    // The voltage part shows the max/min limits only when both the measurement and
                    // the pattern's enable are set; otherwise it shows None / None. The
                    // temperature part follows the same rule with the max temperature.
                    if (OpMeasEnable[i].OpVoltEnable &&
                        oPCutoffPattern[i].Enable == true)
                    {
                        hantei = oPCutoffPattern[i].KiMaxVolt.GetStrMessage()
                            + oPCutoffPattern[i].KiMaxVolt.Suffix + " / "
                            + oPCutoffPattern[i].KiMinVolt.GetStrMessage()
                            + oPCutoffPattern[i].KiMinVolt.Suffix;
                    }
                    else
                    {
                        hantei = msgtxt.None + " / " + msgtxt.None;
                    }

                    if (OpMeasEnable[i].OpTempEnable &&
                        oPCutoffPattern[i].TempEnable == true)
                    {
                        ondo = oPCutoffPattern[i].KiMaxTemp.GetStrMessage() +
                            oPCutoffPattern[i].KiMaxTemp.Suffix;
                    }
                    else
                    {
                        ondo = msgtxt.None;
                    }
                    DefaultValue dummy = new DefaultValue(0, "OPPAT_CUTCOND" + i.ToString(), hantei + " / " + ondo, 40);
                    param.Add(dummy);
                }

            }
            // A placeholder row showing None is added first; if any listed pattern has UnbEnable,
            // it is swapped for pattern 0's margin value and the search stops at that first match.
            DefaultValue unbmargin = new DefaultValue(0, this.oPCutoffPattern[0].KiUnblanceMargin.Caption, msgtxt.None, 25);
            param.Add(unbmargin);
            for (int i = 0; i < KiNum * 4; i++)
            {
                if (oPCutoffPattern[i] != null && oPCutoffPattern[i].UnbEnable)
                {
                    param.RemoveAt(param.Count - 1);
                    param.Add(this.oPCutoffPattern[0].KiUnblanceMargin);
                    break;
                }
            }
            return param.ToArray();
        }
        #endregion

        #region XMLRead/Write
        /// <summary>
        /// XMLReader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override void ReadXml(System.Xml.XmlReader reader)
        {
            // Reads the profile-name values and then the five Values in index order. The end
            // element is consumed only when the next element is not Child, so Child is left for
            // the caller.
            reader.ReadStartElement("ProfileIVChara");
            reader.ReadStartElement("IVChara");

            for (int i = 0; i < this.profileName.kiPNValues.Length; i++)
            {
                this.profileName.kiPNValues[i].ReadXml(reader);
            }
            foreach (IKiValue value in Values)
            {
                value.ReadXml(reader);
            }

            if (!reader.IsStartElement("Child"))
            {
                reader.ReadEndElement();
            }
        }
        #endregion

        #region IterativeSerialize

        /// <summary>
        /// Table名称の取得
        /// </summary>
        /// <returns></returns>
        public override string GetTableName()
        {
            return "tblCVChara";
        }

        /// <summary>
        /// リンク入力の最大電圧を最大電圧[0]へ、最小電圧を最小電圧[1]へ入れます。時間の入力を受ける値はありません。
        /// </summary>
        public override void SetChainResult(Link val)
        {
            // Does nothing when either link is null. Only the max-voltage and min-voltage inputs
            // are mapped, to slots 0 and 1; other input kinds are ignored.
            if (val == null || this.Link == null)
            {
                return;
            }
            switch (this.Link.InValue)
            {
                case LinkJumpData.INP_MAX_VOLT:
                    this.SetChainResult(val.Value, 0, false);
                    break;
                case LinkJumpData.INP_MIN_VOLT:
                    this.SetChainResult(val.Value, 1, false);
                    break;
            }
        }

        /// <summary>
        /// i回目のバイナリを取得する　cnt+1で最終が取得できるので
        /// cnt==0で前処理cnt==cnt+1で後処理
        /// </summary>
        /// <param name="cnt"></param>
        /// <returns></returns>

        //Hdrは0x0001開始で進む　0x0000が未使用
        public override byte[] GetParameter(Int32 cnt)
        {
            // Call sequence: cnt 0 gives the header block and sets endcount; cnt 1 to endcount − 1
            // give step blocks of up to 100 steps each; endcount gives the profile-name block;
            // endcount + 1 gives null. For 150 steps, endcount is 150 / 100 + 2 = 3, so block 1
            // holds steps 0–99, block 2 steps 100–149, block 3 the name and block 4 null.
            byte[] result;

            if (cnt == 0)
            {
                //コードと　種別と　ヘッダの少なくとも前半１バイトは指定しますよ（得たい）
                result = new byte[56];

                // The first eight bytes are filled explicitly, and slots 0, 1, 3 and 4 are then
                // serialized after SetSerializeCounter(8); slot 2 is not sent.
                Values[0].SetSerializeCounter(8);

                result[0] = 0x96;
                result[1] = 0x0b;
                result[2] = 0x01;
                result[3] = 0x00;
                result[4] = 0x00;
                result[5] = 0x00;
                result[6] = 0x00;
                result[7] = 0x00;

                Values[0].BinarySerialize(result);
                Values[1].BinarySerialize(result);
                Values[3].BinarySerialize(result);
                Values[4].BinarySerialize(result);

//STEP数は、12～27までの2418バイト単位まで、28～43,から2826…を実機が読むが、
//実際に処理が入っているStepをカウントしていた。BK3からBK4へ仕様変更になったときに、ユーザーが一番上の行から順番ではなく、空行を含むステップデータを格納可能になっていたので、実際のStep数ではなくEND設定より上のStep数とした。
                result[20] = 0;
                result[21] = 0;
                result[22] = 0;
                result[23] = 0;
                // The count is written high byte first into bytes 24–27 by reversing
                // BitConverter's little-endian bytes; 300 steps (0x12C) becomes 00 00 01 2C. Bytes
                // 20–23 stay 0.
                Byte[] temp = BitConverter.GetBytes((Int32)_Step.Count);
                result[24] = temp[3];
                result[25] = temp[2];
                result[26] = temp[1];
                result[27] = temp[0];
                // Integer division means an empty list still gives endcount 2, so block 1 is a
                // step block with no steps written.
                endcount = _Step.Count / 100 + 2;
            }
            else if (cnt == endcount)
            {
                profileName.MaxChgTime = this._TotalTime;
                result = profileName.GetParameter(0);
            }
            else if (cnt == endcount+1)
            {
                result=null;
            }
            else if (cnt != 0)
            {
                // Step block layout: 8-byte header, current values from offset 8, time values from
                // offset 408. Bytes 4–5 hold the block number high byte first, so block 2 gives 00
                // 02.
                result = new byte[808];
                Int32 bindStep;
                CVCStep step;
                Int32 offset = 8;

                //100STEP以降の行を作成
                bindStep = cnt - 1;


                // Hdr
                result[0] = 0xFF;

                // コマンド　CC_CP
                result[1] = 0x0b;

                // 種別　データ
                result[2] = 0x00;

                // 予約
                result[3] = 0x00;

                // Hdr
                Byte[] array = BitConverter.GetBytes((Int16)cnt);
                result[4] = array[1];
                result[5] = array[0];

                // 予約
                result[6] = 0x00;
                result[7] = 0x00;

                //バイナリデータ配列用のデータを応答する
                for (Int32 i = 0; i < 100; i++)
                {
                    // The step index is (cnt − 1) × 100 + i; block 2 with i = 5 reads step 105.
                    // The loop ends early once the list runs out.
                    if (bindStep * 100 + i >= _Step.Count) { break; }

                    step = _Step[(bindStep * 100 + i)];

                    offset = step.kiValue.BinarySerialize(result, offset, step.CurrPol);

                }

                // Time values always start at 408, however many current values were written
                // before.
                offset = 408;

                for (Int32 i = 0; i < 100; i++)
                {
                    if (bindStep * 100 + i >= _Step.Count) { break; }

                    step = _Step[(bindStep * 100 + i)];

                    offset = step.KiTime.BinarySerialize(result, offset);
                }

            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Binaryからパラメータをセット
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public override void SetParameter(byte[] param)
        {
            // Blocks whose second byte is not 0x66 are ignored, and the first byte selects the
            // header branch (0x96) or the data branch (0xff).
            if (param[1] != 0x66) { return; }

            if (param[0] == 0x96)
            {
                this._Step.Clear();
                this.stepcount_now = 0;

                Values[0].SetSerializeCounter(8);
                Values[0].BinaryDeSerialize(param);
                Values[1].BinaryDeSerialize(param);
                Values[3].BinaryDeSerialize(param);
                Values[4].BinaryDeSerialize(param);

                // Only byte 27, the last of the four count bytes, is read as the step count.
                this.stepcount_max = param[0x1b];
            }
            else if (param[0] == 0xff)
            {
                Values[4].SetSerializeCounter(8);
                CVCStep step;
                // Each new step is given the whole data block to read its own part, numbered by i
                // and in plain-current mode.
                for (Int32 i = 0; i < this.stepcount_max; i++)
                {
                    step = new CVCStep(pfx2500,i,enumCCCPPERCENT.CC);
                    step.SetParameter(param);
                    this._Step.Add(step);
                }
                // Resetting the count means a further data block adds no steps until another
                // header block arrives.
                this.stepcount_max = 0;
            }
        }
        #endregion

        #region IDataErrorInfo メンバ

        /// <summary>
        /// ロジック上処理出来ないものはエラーメッセージを呼べないので
        /// エラーチェック専用の文字列列挙を何態
        /// 0Vとか 例外処理を行わないとクラッシュする
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public override string this[string columnName]
        {
            get
            {
                // Delegates to getErrorStrint and passes its result on as-is, null included.
                string result = this.getErrorStrint(columnName);

                if (result != null)
                {
                    return result;
                }
                return null;
            }
        }

        #endregion

        /// <summary>
        /// デシリアライズされるときの処理
        /// </summary>
        public override void OnDeserialized()
        {
        }

        /// <summary>
        /// 時間取得　秒数
        /// </summary>
        /// <returns></returns>
        public override int GetTimeSec()
        {
            //repeatStepやCapaRatioはどうやってはじくか・・
            //AmpDayとか　分をSecに　また　分表記？
            return 0;
        }

        /// <summary>
        /// WarmUpの残り時間取得　秒数
        /// </summary>
        /// <returns></returns>
        public override int GetRestTimeSec()
        {
            // Always reports no remaining warm-up time.
            return 0;
        }
        /// <summary>
        /// mAへの変換
        /// </summary>
        /// <param name="NominaldAh"></param>
        public override void ConvertByNominal(double NominaldAh, double NominaldWh)
        {
            // Runs only while capacity-ratio mode is on. Each step value is replaced by a new
            // step-current value with Id 23002 and value percent × NominaldAh / 100; for example,
            // 50 with 2.0 gives 1.0. The flag is then cleared, so a second call changes nothing.
            if (this.Values[2].Enabled == true)
            {
                for (int i = 0; i < this._Step.Count; i++)
                {
                    IKiValue backup = this._Step[i].kiValue;
                    this._Step[i].kiValue = pfx2500.GetPatternStepCurrClone();
                    this._Step[i].kiValue.Id = 23002;
                    this._Step[i].kiValue.SetValue(MelmeVo.ActionMode.DIRECT, backup.ToDouble() * NominaldAh / 100);
                }
                this.Values[2].Enabled = false;
            }
        }

        /// <summary>
        /// ステップ数が0は却下
        /// </summary>
        public override bool CanSave
        {
            get
            {
                // A profile with no steps cannot be saved, and Reson supplies the message for that
                // case.
                if (_Step.Count > 0)
                {
                    return true;
                }
                return false;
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
        /// 各エラーを取得
        /// 登録可能な状態のとき　nullを返す
        /// </summary>
        public override string Error
        {
            get
            {
                // Checks slots 0, 1, 3 and 4, then every step in order, and returns the first
                // ArgumentException message; when all pass, the base class's Error decides.
                try
                {
                    this.Values[0].ChkErrMsg();
                    this.Values[1].ChkErrMsg();
                    this.Values[3].ChkErrMsg();
                    this.Values[4].ChkErrMsg();
                    for (int i = 0; i < _Step.Count; i++)
                    {
                        _Step[i].ChkErrMsg();
                    }
                }
                catch (ArgumentException ex)
                {
                    return ex.Message;
                }

                return base.Error;
            }
        }

        /// <summary>
        /// 登録不可ならば設定ダイアログを黙らせる
        /// </summary>
        public override void ChkErrMsg()
        {
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        /// <summary>
        /// エラーメッセージ取得
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private string getErrorStrint(string columnName)
        {
            // Maps UI column names to the four setting slots and the margin; any other name gives
            // null.
            switch (columnName)
            {
                case "MaxVolt":
                    return Values[0].GetErrMsg();

                case "MinVolt":
                    return Values[1].GetErrMsg();

                case "IvRestTemp":
                    return Values[3].GetErrMsg();

                case "IvMaxTemp":
                    return Values[4].GetErrMsg();

                case "UnbMargin":
                    return unbMargin.GetErrMsg();
            }

            return null;
        }
    }
}
