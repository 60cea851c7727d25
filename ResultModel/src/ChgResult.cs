/*
 * Turns the result of a charge step into a fixed set of value objects and writes it out, both as a
 * database row and through .NET serialization. The public constructor fills the shared Values
 * array with clones taken from a Pfx2500 object. SetRecord then reads those values back as numbers
 * into one new Recordset row. For serialization, GetObjectData and the protected constructor pair
 * up through the keys "ModelId" and "Values". The model id travels as a prefixed string and the
 * values travel as the inherited binData byte array.
 */
using System;
using System.Text;
using System.Runtime.Serialization; 
using MelmeVo;
using log4net;
using ConditionModel;
using dao;

namespace ResultModel
{
    /// <summary>
    /// Serializable result type whose value slots come from the base class, addressed by the
    /// underscore-named index fields used throughout.
    /// </summary>
    [Serializable()]
    public class ChgResult : AbstractResult
    {

        /// <summary>
        /// Taken from Pfx2500.ModelID at construction, or parsed back from the "ModelId" string on
        /// deserialization.
        /// </summary>
        private int _ModelID;

        /// <summary>
        /// Allocates nineteen slots but fills only the sixteen named here, each with its own clone
        /// so later edits do not touch the Pfx2500 templates.
        /// </summary>
        private void Constractor(Pfx2500 pfx2500)
        {
            Values = new IKiValue[19];
            Values[_Header] = pfx2500.GeResultHeaderClone();
            Values[_FinishedBy] = pfx2500.GetResultFinishedByClone();
            Values[_OpenVoltage] = pfx2500.GetResultOpenVoltageClone();
            Values[_OpenCurrent] = pfx2500.GetResultOpenCurrentClone();
            Values[_OpenTemperature] = pfx2500.GetResultOpenTemperatureClone();
            Values[_StartingVoltage] = pfx2500.GetResultStartingVoltageClone();
            Values[_StartingCurrent] = pfx2500.GetResultStartingCurrentClone();
            Values[_StartingTemperature] = pfx2500.GetResultStartingTemperatureClone();
            Values[_CutVoltage] = pfx2500.GetResultCutVoltageClone();
            Values[_CutCurrent] = pfx2500.GetResultCutCurrentClone();
            Values[_CutTemperature] = pfx2500.GetResultCutTemperatureClone();
            Values[_ElapsedTime] = pfx2500.GetResultElapsedTimeClone();
            Values[_Capacity] = pfx2500.GetResultCapacityClone();
            Values[_Power] = pfx2500.GetResultPowerClone();
            Values[_MaxVoltage] = pfx2500.GetResultMaxVoltageClone();
            Values[_MaxTemperature] = pfx2500.GetResultMaxTemperatureClone();
            // Runs after the header is cloned, so the value 62 overrides whatever the cloned
            // header held.
            Values[_Header].SetValue(ActionMode.DIRECT, 62);
            OutPutLen = 63;
            _ModelID = pfx2500.ModelID;
        }

        /// <summary>
        /// All setup goes through Constractor; the parameterless constructor below leaves Values
        /// null, so its properties and SetRecord would fail until Values is assigned.
        /// </summary>
        public ChgResult(Pfx2500 pfx2500)
        {
            this.Constractor(pfx2500);
            
        }

        public ChgResult() { }

        /// <summary>
        /// Deserialization constructor matching GetObjectData; it restores only the model id and
        /// the raw byte array.
        /// </summary>
        protected ChgResult(SerializationInfo info, StreamingContext context)
        {
            // For example, "ID_7" becomes "7" and then 7; a string without a numeric remainder
            // makes Int32.Parse throw FormatException.
            string size = info.GetString("ModelId");
            _ModelID = Int32.Parse(size.Replace("ID_",""));
            binData = (byte[])info.GetValue("Values", typeof(byte[]));

        }

        /**
         * 工程でのレコード情報を格納する
         */
        public override void SetRecord(Recordset dbRs, uint cycle, uint _SeqNo, uint _ProfNo, uint _RetaetCount, string filename, string ProfileName, ConditionModel.ProfileContainer pro, DateTime startTime, DateTime endTime)
        {
            // Supplies Category1 and Category2 for the row; a null profile container or profile
            // throws here before any row is added.
            ConditionModel.ProfileName p = pro.Profile.GetProfileName();  
            // AddNew starts a new row, and the field assignments below fill it before Update
            // commits it.
            dbRs.AddNew();
            dbRs.Fields["ProfileName"].Value = ProfileName;
            dbRs.Fields["FileName"].Value = filename;
            dbRs.Fields["CycleNo"].Value = cycle;
            dbRs.Fields["SeqNo"].Value = _SeqNo;
            dbRs.Fields["ProfNo"].Value = _ProfNo;
            dbRs.Fields["Repeat"].Value = _RetaetCount;
            dbRs.Fields["Category1"].Value = p.Category1;
            dbRs.Fields["Category2"].Value = p.Category2;
            // Stamped with the time of writing, formatted by DateTime.ToString in the current
            // culture.
            dbRs.Fields["Date"].Value = DateTime.Now.ToString();
            dbRs.Fields["ProfileType"].Value = "Chg";
            // FinishedBy is stored as an integer, and every other measured value below is stored
            // as a double.
            dbRs.Fields["FinishedBy"].Value = Values[_FinishedBy].ToInt32();
            dbRs.Fields["OpenVoltage"].Value = Values[_OpenVoltage].ToDouble();
            dbRs.Fields["OpenCurrent"].Value = Values[_OpenCurrent].ToDouble();
            dbRs.Fields["OpenTemperature"].Value = Values[_OpenTemperature].ToDouble();
            dbRs.Fields["StartingVoltage"].Value = Values[_StartingVoltage].ToDouble();
            dbRs.Fields["StartingCurrent"].Value = Values[_StartingCurrent].ToDouble();
            dbRs.Fields["StartingTemperature"].Value = Values[_StartingTemperature].ToDouble();
            dbRs.Fields["CutVoltage"].Value = Values[_CutVoltage].ToDouble();
            dbRs.Fields["CutCurrent"].Value = Values[_CutCurrent].ToDouble();
            dbRs.Fields["CutTemperature"].Value = Values[_CutTemperature].ToDouble();
            dbRs.Fields["ElapsedTime"].Value = Values[_ElapsedTime].ToDouble();
            dbRs.Fields["Capacity"].Value = Values[_Capacity].ToDouble();
            dbRs.Fields["Power"].Value = Values[_Power].ToDouble();
            dbRs.Fields["MaxVoltage"].Value = Values[_MaxVoltage].ToDouble();
            dbRs.Fields["MaxTemperature"].Value = Values[_MaxTemperature].ToDouble();
            // Commits the new row; until then the assigned fields are pending on the recordset.
            dbRs.Update(1, false);
        }

        /// <summary>
        /// Text view of the slot, so reading or writing goes through the value object's own
        /// formatting and parsing.
        /// </summary>
        public string MaxVoltage
        {
            get { return Values[_MaxVoltage].Text; }
            set { Values[_MaxVoltage].Text = value; }
        }

        public string MaxTemperature
        {
            get { return Values[_MaxTemperature].Text; }
            set { Values[_MaxTemperature].Text = value; }
        }

        /// <summary>
        /// Exposes the live value object rather than a copy, so changes made through it show up in
        /// SetRecord.
        /// </summary>
        public IKiValue KiMaxVoltage
        {
            get { return Values[_MaxVoltage]; }
        }

        public IKiValue KiMaxTemperature
        {
            get { return Values[_MaxTemperature]; }
        }

        /// <summary>
        /// A charge result never reports completion: finishCode is always 0 and the return is
        /// always false, after seq.getSeq() is called.
        /// </summary>
        public override bool IsFinish(Sequence seq, out int finishCode)
        {
            seq.getSeq();
            finishCode = 0;
            return false;
        }

        /// <summary>
        /// Writes the model id as "ID_" plus the number, which the protected constructor strips and
        /// parses back.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ModelId", String.Format("ID_{0}", _ModelID), typeof(string));
            info.AddValue("Values", binData, typeof(byte[]));
        }
        /// <summary>
        /// Only suppresses finalization; the value objects in Values are not disposed here.
        /// </summary>
        public override void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
