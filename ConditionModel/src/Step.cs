/*
 * Models one step of a charge/discharge pattern as four values: a type label, a setpoint, a step
 * time and a trigger flag. Every constructor fills these slots from pfx2500's GetPatternStep*Clone
 * methods, then optionally overwrites them from tab-separated text, an XML element or a DAO
 * recordset. Callers move the step back out through the recordset (SetRecord/setRecord), XML
 * (WriteXml) or a binary parameter frame (GetParameter/BinarySerialize). Validation is read per
 * slot through Error and the string indexer, and ChkErrMsg turns any message into an
 * ArgumentException.
 */
using MelmeVo;
using System;
using System.ComponentModel;
using dao;
using System.Xml;
using System.Xml.Serialization;

namespace ConditionModel
{
    public class Step : AbstractProfile
    {
        /// <summary>
        /// Set to PATTERN_CC_CHG by the no-value, text and XML constructors, and copied as given by
        /// the array constructor.
        /// </summary>
        private MelmeVo.enumPatternType _PatternType;
        private bool _CurrPol;

        /// <summary>
        /// Builds a step with pfx2500's values for the step type cccp; the caption becomes "Step"
        /// plus no, e.g. no 3 gives "Step3".
        /// </summary>
        public Step(Pfx2500 pfx2500, int no, enumCCCPPERCENT cccp)
        {
            this.pfx2500 = pfx2500;
            Values = new IKiValue[4];
            Values[0] = new DefaultValue(23001, "Type", cccp.ToString(), 20);

            // Slot 1 is the setpoint, and cccp decides its kind: current for CC, power for CP,
            // ratio for both percent modes. Only the current value is given Id 23002 here.
            switch (cccp)
            {
                case enumCCCPPERCENT.CC:
                    Values[1] = pfx2500.GetPatternStepCurrClone();
                    Values[1].Id = 23002;
                    break;
                case enumCCCPPERCENT.CP:
                    Values[1] = pfx2500.GetPatternStepPowClone();
                    break;
                case enumCCCPPERCENT.CC_PERCENT:
                case enumCCCPPERCENT.CP_PERCENT:
                    Values[1] = pfx2500.GetPatternStepRatioClone();
                    break;
            }
            Values[2] = pfx2500.GetPatternStepTimeClone();
            Values[2].Id = 23003;
            Values[3] = pfx2500.GetPatternStepTriggerClone();

            SetCaption("Step" + no);
            _PatternType = enumPatternType.PATTERN_CC_CHG;
        }

        /// <summary>
        /// data holds at least two tab-separated fields, the setpoint first and the time second;
        /// e.g. "1.5\t30" sets Value "1.5" and StepTime "30". Fewer fields make tmp[1] throw
        /// IndexOutOfRangeException.
        /// </summary>
        public Step(Pfx2500 pfx2500, int no, string data, enumCCCPPERCENT cccp)
        {
            this.pfx2500 = pfx2500;
            Values = new IKiValue[4];
            string[] tmp = data.Split('\t');
            Values[0] = new DefaultValue(23001, "Type", cccp.ToString(), 20);
            switch (cccp)
            {
                case enumCCCPPERCENT.CC:
                    Values[1] = pfx2500.GetPatternStepCurrClone();
                    Values[1].Id = 23002;
                    break;
                case enumCCCPPERCENT.CP:
                    Values[1] = pfx2500.GetPatternStepPowClone();
                    break;
                case enumCCCPPERCENT.CC_PERCENT:
                case enumCCCPPERCENT.CP_PERCENT:
                    Values[1] = pfx2500.GetPatternStepRatioClone();
                    break;
            }
            Values[2] = pfx2500.GetPatternStepTimeClone();
            Values[2].Id = 23003;
            Values[3] = pfx2500.GetPatternStepTriggerClone();

            Values[1].Text = tmp[0].Trim();
            Values[2].Text = tmp[1].Trim();
            SetCaption("Step" + no);
            _PatternType = enumPatternType.PATTERN_CC_CHG;
        }

        /// <summary>
        /// Each value in the given array is cloned into a new four-slot array, and index 3 is read,
        /// so values needs at least four entries. The caption is set to plain "Step", so callers
        /// such as Clone set it afterwards.
        /// </summary>
        public Step(IKiValue[] values, Pfx2500 pfx2500, enumPatternType patternType)
        {
            this.pfx2500 = pfx2500;
            Values = new IKiValue[4];
            Values[0] = values[0].Clone();
            Values[1] = values[1].Clone();
            Values[2] = values[2].Clone();
            Values[3] = values[3].Clone();
            _PatternType = patternType;
            SetCaption("Step");

        }

        /// <summary>
        /// Reads the element named "Step" plus no, so it expects what WriteXml writes for a step
        /// whose Caption is that same name.
        /// </summary>
        public Step(XmlReader reader, int no, Pfx2500 pfx2500, enumCCCPPERCENT cccp)
        {
            this.pfx2500 = pfx2500;
            Values = new IKiValue[4];
            Values[0] = new DefaultValue(23001, "Type", "CC", 20);
            switch (cccp)
            {
                case enumCCCPPERCENT.CC:
                    Values[1] = pfx2500.GetPatternStepCurrClone();
                    Values[1].Id = 23002;
                    break;
                case enumCCCPPERCENT.CP:
                    Values[1] = pfx2500.GetPatternStepPowClone();
                    break;
                case enumCCCPPERCENT.CC_PERCENT:
                case enumCCCPPERCENT.CP_PERCENT:
                    Values[1] = pfx2500.GetPatternStepRatioClone();
                    break;
            }
            Values[2] = pfx2500.GetPatternStepTimeClone();
            Values[2].Id = 23003;
            Values[3] = pfx2500.GetPatternStepTriggerClone();

            reader.ReadStartElement("Step" + no);
            // Slots are read in order 0 to 3, the same order WriteXml writes them; reordering
            // either side breaks the round trip.
            for (int i = 0; i < Values.Length; i++)
            {
                Values[i].ReadXml(reader);
            }
            reader.ReadEndElement();
            SetCaption("Step" + no);
            _PatternType = enumPatternType.PATTERN_CC_CHG;
        }

        /// <summary>
        /// Fills the step from the current row of dbRs. The time and trigger columns are found by
        /// the Caption of their value objects, not by fixed names.
        /// </summary>
        public Step(dao.Recordset dbRs, int Pattern_ID, int StepNo, Pfx2500 pfx2500, enumCCCPPERCENT cccp)
        {
            this.pfx2500 = pfx2500;
            Values = new IKiValue[4];
            Values[0] = new DefaultValue(23001, "Type", "CC", 20);
            switch (cccp)
            {
                case enumCCCPPERCENT.CC:
                    Values[1] = pfx2500.GetPatternStepCurrClone();
                    Values[1].Id = 23002;
                    break;
                case enumCCCPPERCENT.CP:
                    Values[1] = pfx2500.GetPatternStepPowClone();
                    break;
                case enumCCCPPERCENT.CC_PERCENT:
                case enumCCCPPERCENT.CP_PERCENT:
                    Values[1] = pfx2500.GetPatternStepRatioClone();
                    break;
            }
            Values[1].Text = dbRs.Fields["Value"].Value.ToString();

            //Time
            Values[2] = pfx2500.GetPatternStepTimeClone();
            Values[2].Id = 23003;
            // The time column holds an integer in tenths, so 25 becomes "2.5"; SetRecord
            // multiplies by 10 to store it back.
            int temp = (int)dbRs.Fields[Values[2].Caption].Value;
            Values[2].Text = ((double)temp / 10.0).ToString();

            //Trigger
            Values[3] = pfx2500.GetPatternStepTriggerClone();
            Values[3].Enabled = (bool)dbRs.Fields[Values[3].Caption].Value;

            SetCaption("Step" + StepNo);
        }

        /// <summary>
        /// Writes the pattern and step key columns first, then the step's values through SetRecord.
        /// </summary>
        public void setRecord(Recordset dbRs, int Pattern_ID, int StepNo)
        {
            dbRs.Fields[sPatternID].Value = Pattern_ID;
            dbRs.Fields["Step_ID"].Value = StepNo;
            SetRecord(dbRs);
        }

        /// <summary>
        /// Stores only the setpoint, the time (scaled by 10, e.g. 2.5 becomes 25) and the trigger
        /// flag; the type slot has no column.
        /// </summary>
        public override void SetRecord(Recordset dbRs)
        {
            dbRs.Fields["Value"].Value = Values[1].ToDouble();
            dbRs.Fields[Values[2].Caption].Value = Values[2].ToDouble() * 10;
            dbRs.Fields[Values[3].Caption].Value = Values[3].Enabled;
        }

        public override void OpCopy(int no)
        {

        }

        public override void OpPaste(int no)
        {

        }

        public MelmeVo.enumPatternType Type
        {
            set { _PatternType = value; }
            get { return _PatternType; }
        }

        /// <summary>
        /// Exposes the setpoint text. If assigning Text throws, the previous text is put back and
        /// the exception is swallowed, so bad input leaves the old value in place.
        /// </summary>
        public string Value
        {
            get { return Values[1].Text; }
            set
            {
                string bak = this.Value;
                try
                {
                    Values[1].Text = value;
                }
                catch
                {
                    Values[1].Text = bak;
                }
            }
        }

        /// <summary>
        /// Replacing this object changes what Value, Error, SetRecord and the binary serializers
        /// read, because they all go through slot 1.
        /// </summary>
        public IKiValue kiValue
        {
            get { return Values[1]; }
            set { Values[1] = value; }
        }

        public bool StepTrigger
        {
            set { Values[3].Enabled = value; }
            get { return (bool)Values[3].Enabled; }
        }

        /// <summary>
        /// Same restore-on-exception rule as Value, applied to the time slot.
        /// </summary>
        public string StepTime
        {
            get { return Values[2].Text; }
            set {
                string bak = this.StepTime;
                try {
                    Values[2].Text = value; 
                }
                catch
                {
                    Values[2].Text = bak;
                }
            }
        }

        public bool CurrPol
        {
            set { _CurrPol = value; }
            get { return _CurrPol; }
        }


        /// <summary>
        /// The array constructor resets the caption to "Step", so the original caption is saved and
        /// reapplied; this keeps e.g. "Step3" for the XML element name.
        /// </summary>
        public override IConditionModel Clone()
        {
            string bak = Caption;
            Step step = new Step(Values, pfx2500, _PatternType);
            step.Caption = bak;
            return step;
        }

        /// <summary>
        /// Always null, so a step has no children and WriteXml never emits a Child element for it.
        /// </summary>
        public override IConditionModel GetChild(int id)
        {
            return null;
        }

        public override void ChkErrMsg()
        {
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        /// <summary>
        /// Only cnt 0 yields a frame, and later calls get null, so the step fits in one 12-byte
        /// frame. Byte 1 carries the frame length, 12.
        /// </summary>
        public override byte[] GetParameter(int cnt)
        {
            if (cnt != 0)
            {
                return null;
            }
            byte[] ret = new byte[12];

            ret[0] = 0x8A;
            ret[1] = 12;
            ret[2] = 0x01;

            // The setpoint's serialize counter is set to 4 before it writes. After it the time
            // value is written, and neither the type nor the trigger is included.
            Values[1].SetSerializeCounter(4);
            Values[1].BinarySerialize(ret, false);
            Values[2].BinarySerialize(ret);
            return ret;
        }

        /// <summary>
        /// Threads the write position through both values: the setpoint is written at cnt, the time
        /// at the offset it returns, and the time's returned offset goes back to the caller.
        /// </summary>
        public int BinarySerialize(byte[] ret, int cnt)
        {
            cnt = Values[1].BinarySerialize(ret, cnt);
            cnt = Values[2].BinarySerialize(ret, cnt);
            return cnt;
        }

        /// <summary>
        /// Reads back only the setpoint from param at offset cnt; the time slot is left unchanged.
        /// </summary>
        public void SetParameter(byte[] param, int cnt)
        {
            Values[1].BinaryDeSerialize(param, cnt);
        }

        public override void SetParameter(byte[] param)
        {
            throw new NotImplementedException();
        }

        public override int GetTimeSec()
        {
            return 0;
        }

        public override int GetRestTimeSec()
        {
            return 0;
        }

        /// <summary>
        /// Checks the setpoint first, then the time. The first ArgumentException message wins; with
        /// neither failing, the base class message is returned.
        /// </summary>
        public override string Error
        {
            get
            {
                try
                {
                    Values[1].ChkErrMsg();
                    Values[2].ChkErrMsg();
                }
                catch (ArgumentException err)
                {
                    return err.Message;
                }
                return base.Error;
            }
        }

        /// <summary>
        /// Maps the bound property names Value and StepTime to their slot's message; any other
        /// column name gets null.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "Value":
                        return Values[1].GetErrMsg();
                    case "StepTime":
                        return Values[2].GetErrMsg();
                }
                return null;
            }
        }

        // Deserialized
        public override void OnDeserialized()
        {
        }

        /// <summary>
        /// The same table name is returned whatever cccp built the step.
        /// </summary>
        public override string GetTableName()
        {
            return "tblCCDischarge";
        }

        public override void SetChainResult(Link val)
        {
            throw new NotImplementedException();
        }

        public override IKiValue[] GetOpSettingList(Op01Pfx op01pfx)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes one element named after Caption. It holds the four values in slot order, then the
        /// link if one exists, then each jump entry.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(Caption);
            for (int i = 0; i < Values.Length; i++)
                Values[i].WriteXml(writer);

            if (_LinkSeq != null)
            {
                // Renames the link object to "Link" before writing, and the rename persists on
                // _LinkSeq after this call.
                _LinkSeq.Caption = "Link";
                _LinkSeq.WriteXml(writer);
            }

            for (int i = 0; i < _JumpSeq.Count; i++)
                _JumpSeq[i].WriteXml(writer);

            IConditionModel child;
            if (GetChild(0) != null)
            {
                writer.WriteStartElement("Child");

                for (int i = 0; ; i++)
                {
                    child = GetChild(i);
                    if (child == null)
                    {
                        break;
                    }
                    child.WriteXml(writer);
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }     
    }
}
