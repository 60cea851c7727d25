/*
 * Holds a life-judgement setting as three values: an on/off flag, a capacity ratio and a judge
 * count. The three int fields are fixed slot indexes into Values, and the flag's setter enables or
 * disables the other two values. The parameterless constructor only allocates empty slots. The
 * other constructors fill them, either from templates or by cloning an existing array.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using MelmeVo;

namespace ConditionModel {
    [Serializable]
    public class LifeJudgement : AbstractCondition {
        /// <summary>
        /// These hold slot indexes 0, 1 and 2. They are assigned once in the parameterless
        /// constructor and used for every access to Values.
        /// </summary>
        private int _LifeJudgementOn;
        private int _CapacityRatio;
        private int iJudgeCount;

        public LifeJudgement() {
            // All three slots stay null until a chaining constructor fills them. On an instance
            // built only by this constructor, the properties throw NullReferenceException.
            Values = new IKiValue[3];
            _LifeJudgementOn = 0;
            _CapacityRatio = 1;
            iJudgeCount = 2;


            SetCaption("LifeJudgement");
        }

        public LifeJudgement(bool bLifeJudgement, int JudgeCount, Pfx2500 Pfx2500)
            : this() {
            Values[_LifeJudgementOn] = new DefaultValue(34001, "LifeJudgementOn", bLifeJudgement, 0);
            // The ratio comes from the model's ratio template and is then given its own Id.
            Values[_CapacityRatio] = Pfx2500.GetRatioClone();
            Values[_CapacityRatio].Id = 34002;
            Values[iJudgeCount] = new DefaultValue(34003, "JudgeCount", JudgeCount, 0, 9999, 1, "", true, true, -1, 4, 32, 0);
        }

        public LifeJudgement(IKiValue[] val)
            : this() {
            for (int i = 0; i < Values.Length; i++) {
                // Copies exactly three entries, so val must hold at least three. Each entry is
                // cloned, so the new object shares none with val.
                Values[i] = val[i].Clone();
            }

        }

        #region properties
        public bool bLifeJudgementOn {
            get {
                // The flag text must read "True" or "False", in any case; other text throws
                // FormatException.
                return bool.Parse(Values[_LifeJudgementOn].Text);
            }
            set {
                Values[_LifeJudgementOn].Text = value.ToString();
                // Turning the flag off disables the ratio and count values, and turning it on
                // enables them.
                Values[_CapacityRatio].Enabled = value;
                Values[iJudgeCount].Enabled = value;
            }
        }

        // Approve Capacity Ratio.
        public string sCapacityRatio {
            get {
                return Values[_CapacityRatio].Text;
            }
            set {
                Values[_CapacityRatio].Text = value;
            }
        }

        // Approve Times.
        public string sJudgeCount {
            get {
                return Values[iJudgeCount].Text;
            }
            set {
                Values[iJudgeCount].Text = value;
            }
        }

        // 非IXmlSerializable用プロパティ.
        [XmlIgnore]
        public IKiValue kiLifeJudgementOn {
            get { return Values[_LifeJudgementOn]; }
            set { Values[_LifeJudgementOn] = value; }
        }
        [XmlIgnore]
        public IKiValue kiCapacityRatio {
            get { return Values[_CapacityRatio]; }
            set { Values[_CapacityRatio] = value; }
        }
        [XmlIgnore]
        public IKiValue kiJudgeCount {
            get { return Values[iJudgeCount]; }
            set { Values[iJudgeCount] = value; }
        }
        #endregion
        //リストアイテム作成
        public List<IKiValue> GetLifeJudgeList() {
            List<IKiValue> lst = new List<IKiValue>();
            // A header entry with Id 0 and caption "LIFEJUDGEMENT" comes first, followed by the
            // live ratio and count slots. The slots are added by reference, so edits made through
            // the list reach this object.
            lst.Add(new DefaultValue(0, "LIFEJUDGEMENT", "", 20));
            lst.Add(Values[_CapacityRatio]);
            lst.Add(Values[iJudgeCount]);
            return lst;
        }
        #region ICloneable members

        public override IConditionModel Clone() {
            LifeJudgement model = new LifeJudgement(Values);
            return model;
        }
        #endregion
        #region IConditionModel members
        public override IConditionModel GetChild(int id) {
            return null;
        }

        public override void ChkErrMsg() {
            if (Error != null) {
                throw new ArgumentException(Error);
            }
        }

        /// <summary>
        /// Validates the ratio and then the count whatever the flag's state. Returns the first
        /// ArgumentException message, or null.
        /// </summary>
        public override string Error {
            get {
                try {
                    Values[_CapacityRatio].ChkErrMsg();
                    Values[iJudgeCount].ChkErrMsg();
                } catch (ArgumentException ex) {
                    return ex.Message;
                }
                return null;
            }
        }

        public override string this[string columnName] {
            get {
                // Per-field errors are reported only while the flag is checked; otherwise every
                // column returns null.
                if (Values[_LifeJudgementOn].Checked) {
                    switch (columnName) {
                        case "sCapacityRatio":
                            return Values[_CapacityRatio].GetErrMsg();
                        case "sJudgeCount":
                            return Values[iJudgeCount].GetErrMsg();
                    }
                    return null;
                } else {
                    return null;
                }
            }
        }

        public override void OnDeserialized() {
        }
        #endregion
        #region 通信用IConditionModel members
        public override byte[] GetParameter(int cnt) {
            throw new NotImplementedException();
        }

        public override void SetParameter(byte[] param) {
            throw new NotImplementedException();
        }
        #endregion
    }
}
