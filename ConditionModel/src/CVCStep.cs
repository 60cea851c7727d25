/*
 * Models one pattern step as three IKiValue slots: a type label, the step's value and the step's
 * time. Each constructor starts from Pfx2500 template clones and then fills the slots from
 * defaults, tab-separated text, an existing array, XML or a DB record. SetRecord, WriteXml,
 * BinarySerialize and GetParameter write the slots back out in the same order. The enumCCCPPERCENT
 * mode decides which template fills slot 1, and the database stores the step time scaled by ten.
 * Error and the string indexer report validation of slots 1 and 2 by property name.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.ComponentModel;
using dao;
using MelmeVo;

namespace ConditionModel {
    public class CVCStep : AbstractProfile {
        /// <summary>
        /// Pattern kind returned by Type. The default, text and XML constructors set
        /// PATTERN_CC_CHG, and the saved-file constructor takes it from the caller.
        /// </summary>
        private enumPatternType _PatternType;
        /// <summary>
        /// Snapshot of one cutoff pattern, taken by OpCopy and read back by OpPaste.
        /// </summary>
        private OPCutoffPattern _opcopy;
        private bool _CurrPol;
        /// <summary>
        /// Allocates the fixed three-slot Values array. Every constructor calls it before assigning
        /// any slot, and the class uses slot indexes 0 to 2 throughout.
        /// </summary>
        private void Preprocessing_CVChara() {
            Values = new IKiValue[3];

        }

        #region コンストラクタ
        public CVCStep(Pfx2500 pfx2500, int no, enumCCCPPERCENT cccp) {
            this.pfx2500 = pfx2500;
            Preprocessing_CVChara();
            // Slot 0 is a plain label holding the mode name, such as "CC" or "CP_PERCENT".
            // SetRecord and the binary methods never write it.
            Values[0] = new DefaultValue(23001, "Type", cccp.ToString(), 20);

            // The mode picks slot 1's template: current for CC, power for CP, and one ratio
            // template shared by both percentage modes. Only the CC case reassigns the Id.
            switch (cccp) {
                case enumCCCPPERCENT.CC:
                    Values[1] = pfx2500.GetPatternStepCurrClone(); Values[1].Id = 23002;
                    break;
                case enumCCCPPERCENT.CP:
                    Values[1] = pfx2500.GetPatternStepPowClone();
                    break;
                case enumCCCPPERCENT.CP_PERCENT:
                case enumCCCPPERCENT.CC_PERCENT:
                    Values[1] = pfx2500.GetPatternStepRatioClone();
                    break;
            }            
            // Slot 2 holds the step time in every mode.
            Values[2] = pfx2500.GetPatternStepTimeClone();
            Values[2].Id = 23003;

            // For example, no = 3 gives the caption and XML element name "Step3".
            SetCaption("Step" + no);

            _PatternType = enumPatternType.PATTERN_CC_CHG;
        }

        /// <summary>
        /// TextBoxから作成
        /// </summary>
        /// <param name="pfx2500"></param>
        /// <param name="data"></param>
        public CVCStep(Pfx2500 pfx2500, int no, String data, enumCCCPPERCENT cccp) {
            this.pfx2500 = pfx2500;
            Preprocessing_CVChara();
            // Splits a tab-separated row: field 0 is the value and field 1 the time, so "50\t120"
            // sets Value "50" and IvStepTime "120". A row with no tab throws
            // IndexOutOfRangeException at buf[1], and extra fields are ignored.
            String[] buf = data.Split('\t');
            Values[0] = new DefaultValue(23001, "Type", cccp.ToString(), 20);

            switch (cccp) {
                case enumCCCPPERCENT.CC:
                    Values[1] = pfx2500.GetPatternStepCurrClone(); Values[1].Id = 23002;
                    break;
                case enumCCCPPERCENT.CP:
                    Values[1] = pfx2500.GetPatternStepPowClone();
                    break;
                case enumCCCPPERCENT.CP_PERCENT:
                case enumCCCPPERCENT.CC_PERCENT:
                    Values[1] = pfx2500.GetPatternStepRatioClone();
                    break;
            }
            Values[2] = pfx2500.GetPatternStepTimeClone();
            Values[2].Id = 23003;
            Values[1].Text = buf[0].Trim();            
            Values[2].Text = buf[1].Trim();

            SetCaption("Step" + no);

            _PatternType = enumPatternType.PATTERN_CC_CHG;
        }

        /// <summary>
        /// 保存したファイルから作成
        /// </summary>
        /// <param name="values"></param>
        public CVCStep(IKiValue[] values, Pfx2500 pfx2500, enumPatternType patternType) {
            this.pfx2500 = pfx2500;
            Preprocessing_CVChara();
            // Each slot is cloned, so the new step shares no value objects with the source array.
            // The array must hold at least three entries.
            Values[0] = values[0].Clone();
            Values[1] = values[1].Clone();
            Values[2] = values[2].Clone();


            _PatternType = patternType;
            // The caption is the bare "Step" here; Clone overwrites it afterwards with the
            // source's caption.
            SetCaption("Step");
        }
        /// <summary>
        /// XMLから作成
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="no"></param>
        public CVCStep(XmlReader reader, int no, Pfx2500 pfx2500, enumCCCPPERCENT cccp) {
            this.pfx2500 = pfx2500;
            Preprocessing_CVChara();
            Values[0] = new DefaultValue(23001, "Type", cccp.ToString(), 20);

            switch (cccp) {
                case enumCCCPPERCENT.CC:
                    Values[1] = pfx2500.GetPatternStepCurrClone(); Values[1].Id = 23002;
                    break;
                case enumCCCPPERCENT.CP:
                    Values[1] = pfx2500.GetPatternStepPowClone();
                    break;
                case enumCCCPPERCENT.CP_PERCENT:
                case enumCCCPPERCENT.CC_PERCENT:
                    Values[1] = pfx2500.GetPatternStepRatioClone();
                    break;
            }
            Values[2] = pfx2500.GetPatternStepTimeClone();
            Values[2].Id = 23003;

            // Expects the element named "Step"+no and reads the three slots in the order WriteXml
            // writes them. The templates chosen above decide how each slot parses its XML.
            reader.ReadStartElement("Step" + no);
            for (int i = 0; i < Values.Length; i++) {
                Values[i].ReadXml(reader);
            }
            reader.ReadEndElement();


            SetCaption("Step" + no);

            _PatternType = enumPatternType.PATTERN_CC_CHG;
        }
        /// <summary>
        /// DBから作成.
        /// </summary>
        /// <param name="dbRs"></param>
        /// <param name="no"></param>
        public CVCStep(Recordset dbRs, int Pattern_ID, int StepNo, Pfx2500 pfx2500, enumCCCPPERCENT cccp) {
            this.pfx2500 = pfx2500;
            Preprocessing_CVChara();
            Values[0] = new DefaultValue(23001, "Type", cccp.ToString(), 20);

            switch (cccp) {
                case enumCCCPPERCENT.CC:
                    Values[1] = pfx2500.GetPatternStepCurrClone(); Values[1].Id = 23002;
                    break;
                case enumCCCPPERCENT.CP:
                    Values[1] = pfx2500.GetPatternStepPowClone();
                    break;
                case enumCCCPPERCENT.CP_PERCENT:
                case enumCCCPPERCENT.CC_PERCENT:
                    Values[1] = pfx2500.GetPatternStepRatioClone();
                    break;
            }

            Values[2] = pfx2500.GetPatternStepTimeClone();
            Values[2].Id = 23003;


            // The "Value" column becomes slot 1's text as it is. The time column, named by slot
            // 2's caption, holds an int ten times the displayed value, so a stored 25 becomes
            // "2.5".
            Values[1].Text = dbRs.Fields["Value"].Value.ToString();
            int x;
            x = ((int)dbRs.Fields[Values[2].Caption].Value);
            Values[2].Text = (x / 10.0).ToString();
            SetCaption("Step" + StepNo);
        }
        #endregion
        #region メソッド
        /// <summary>
        /// Sets the pattern and step key columns, then hands the value columns to SetRecord, so one
        /// call fills a complete row.
        /// </summary>
        public void setRecord(Recordset dbRs, int Pattern_ID, int StepNo) {
            dbRs.Fields[sPatternID].Value = Pattern_ID;
            dbRs.Fields["Step_ID"].Value = StepNo;
            SetRecord(dbRs);
        }

        /// <summary>
        /// 登録するフィールドをDBに書き込み
        /// </summary>
        /// <param name="dbRs"></param>
        public override void SetRecord(Recordset dbRs) {
            // Reverses the DB constructor's scaling: the time is multiplied by ten, so a time of
            // 2.5 is stored as 25.
            dbRs.Fields["Value"].Value = Values[1].ToDouble();
            dbRs.Fields[Values[2].Caption].Value = Values[2].ToDouble() * 10;
        }

        public override void OpCopy(int no) {
            // Stores a clone, so later edits to the source slot don't change what will be pasted.
            _opcopy = (OPCutoffPattern)oPCutoffPattern[no].Clone();

        }

        /// <summary>
        /// Copies the eight cutoff settings from the last OpCopy snapshot into slot no, which may
        /// differ from the copied slot. OpCopy must run first, otherwise _opcopy is null.
        /// </summary>
        public override void OpPaste(int no) {
            oPCutoffPattern[no].Enable = _opcopy.Enable;
            oPCutoffPattern[no].MaxVolt = _opcopy.MaxVolt;
            oPCutoffPattern[no].MinVolt = _opcopy.MinVolt;
            oPCutoffPattern[no].UnbEnable = _opcopy.UnbEnable;
            oPCutoffPattern[no].UnbMgn = _opcopy.UnbMgn;
            oPCutoffPattern[no].TempEnable = _opcopy.TempEnable;
            oPCutoffPattern[no].MaxTemp = _opcopy.MaxTemp;
            oPCutoffPattern[no].MinTemp = _opcopy.MinTemp;
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// Writes slot 1 and then slot 2 into ret from offset cnt and returns the offset after
        /// both, so calls can be chained. Slot 0 is not written.
        /// </summary>
        public int BinarySerialize(byte[] ret, int cnt) {
            cnt = Values[1].BinarySerialize(ret, cnt);
            cnt = Values[2].BinarySerialize(ret, cnt);
            return cnt;
        }

        public enumPatternType Type {
            get { return _PatternType; }
            set { _PatternType = value; }
        }

        /// <summary>
        /// 充電する値(5-999)
        /// </summary>
        public String Value {
            get {
                return Values[1].Text;
            }
            set {
                // Keeps the current text so it can be put back if the assignment throws. The
                // exception is not rethrown, so an invalid entry just leaves the old value in
                // place.
                string tmpValue = Value;
                try {
                    Values[1].Text = value;
                } catch {
                    Values[1].Text = tmpValue;
                }
            }
        }

        public IKiValue kiValue {
            get { return Values[1]; }
            set { Values[1] = value; }
        }

        /// <summary>
        /// 充電する時間(1-3552000)
        /// </summary>
        public String IvStepTime {
            get {
                return Values[2].Text;
            }
            set {
                // Uses the same restore-on-throw rule as Value.
                string tmpvalue = IvStepTime;
                try {
                    Values[2].Text = value;
                } catch {
                    Values[2].Text = tmpvalue;
                }
            }
        }

        /// <summary>
        /// 充電極性
        /// </summary>
        public bool CurrPol {
            get { return _CurrPol; }
            set { _CurrPol = value; }
        }
        #endregion
        #region ICloneable members
        public override IConditionModel Clone() {
            string caption = Caption;
            // The saved-file constructor clones every slot. The caption is copied afterwards
            // because that constructor resets it to "Step".
            CVCStep val = new CVCStep(Values, pfx2500, _PatternType);
            val.Caption = caption;

            return (IConditionModel)val;
        }
        #endregion
        #region IConditionModel members
        public override IConditionModel GetChild(int id) {
            return null;
        }

        public override void ChkErrMsg() {

            if (Error != null) {
                throw new ArgumentException(Error); ;
            }        
        }
        /// <summary>
        /// Builds the whole 12-byte parameter block in one call, and any cnt other than 0 returns
        /// null. The first three bytes are fixed header bytes, and the step's value and time follow
        /// them.
        /// </summary>
        public override byte[] GetParameter(int cnt) {
            if (cnt != 0) {
                return null;
            }
            byte[] ret = new byte[12];
            ret[0] = 138;
            ret[1] = 12;
            ret[2] = 1;
            // Only slot 1's serialize counter is set here, to 4. Slot 2 is serialized right after
            // it without a reset of its own.
            Values[1].SetSerializeCounter(4);
            Values[1].BinarySerialize(ret);
            Values[2].BinarySerialize(ret);

            return ret;
        }

        public override void SetParameter(byte[] param) {
            // Reads slot 1 and then slot 2 from param, the order GetParameter writes them, with
            // slot 1's counter starting at 0.
            Values[1].SetSerializeCounter(0);
            Values[1].BinaryDeSerialize(param);
            Values[2].BinaryDeSerialize(param);

        }
		
		public override Int32 GetTimeSec(){return 0;}
		public override Int32 GetRestTimeSec(){return 0;}
        
        /// <summary>
        /// Checks the value before the time and returns the message of the first ArgumentException
        /// thrown. Other exception types propagate. When both slots are valid, the base class's
        /// Error decides.
        /// </summary>
        public override string Error {
            get {
                try {
                    Values[1].ChkErrMsg();
                    Values[2].ChkErrMsg();
                } catch (ArgumentException ex) {
                    return ex.Message;
                }

                return base.Error;
            }
        }

        /// <summary>
        /// Keys match the Value and IvStepTime property names; any other column name gets null.
        /// </summary>
        public override string this[string columnName] {

            get {
                switch (columnName) {
                    case "Value":
                        return Values[1].GetErrMsg();
                    case "IvStepTime":
                        return Values[2].GetErrMsg();
                }

                return null;
            }
        }

        public override void OnDeserialized() {
        }


        public override string GetTableName() {
            return "tblCCDischarge";
        }


        public override void SetChainResult(Link val) {
            throw new NotImplementedException();
        }

        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx) {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Writes an element named after Caption that holds the three slots, then the link sequence
        /// under the caption "Link", then each jump entry. The link's caption is changed in place.
        /// GetChild here returns null, so the method ends after the jump entries without a Child
        /// element.
        /// </summary>
        public override void WriteXml(XmlWriter writer) {

            string caption = Caption;

            writer.WriteStartElement(caption);

            IConditionModel sic;
            for (int i = 0; i < Values.Length; i++) {
                Values[i].WriteXml(writer);
            }

            if (_LinkSeq != null) {
                _LinkSeq.Caption = "Link";
                _LinkSeq.WriteXml(writer);
            }

            for (int i = 0; i < _JumpSeq.Count; i++) {
                _JumpSeq[i].WriteXml(writer);
            }
            if (GetChild(0) == null) {
                writer.WriteEndElement(); //<caption>
                return;
            }

            writer.WriteStartElement("Child");

            int idx = 0;
            while ((sic = GetChild(idx)) != null) {
                sic.WriteXml(writer);
                idx++;
            }
            writer.WriteEndElement(); //<Child>

            writer.WriteEndElement(); //<caption>
        }
    }
}
