/*
 * Holds one result as an array of eighteen IKiValue slots filled from a Pfx2500, and moves it to
 * and from .NET serialization and a database recordset. The Pfx2500 constructor builds the slots.
 * Fourteen slots come from the base-class index constants, and four pulse-monitor slots use
 * indices 14 to 17, which this class holds. GetObjectData stores only the model ID and the base
 * binData bytes, and the serialization constructor restores just those two. SetRecord writes one
 * row from the measured slots, and the pulse properties read or write the four extra slots.
 */
namespace ResultModel
{
    using MelmeVo;
    using ConditionModel;
    using dao;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsFinish always returns false with finish code 0, and SetRecord tags its row with
    /// ProfileType "Dis".
    /// </summary>
    [Serializable]
    public class DisResult : AbstractResult
    {
        /// <summary>
        /// Model ID taken from the Pfx2500; it is serialized as the text "ID_" followed by the
        /// number.
        /// </summary>
        private int _ModelID;
        /// <summary>
        /// Slot indices for the pulse values. They sit at 14 to 17, the last four of the 18 slots
        /// Constractor allocates, and must not equal any base-class index used there.
        /// </summary>
        private int _StartingPulseA = 14;
        private int _CutPulseA = 15;
        private int _StartingPulseB = 0x10;
        private int _CutPulseB = 0x11;

        public DisResult()
        {
        }

        /// <summary>
        /// Allocates 18 slots and fills each with its own Pfx2500 getter call. Both pulse A slots
        /// call GetMonPulseAClone and both pulse B slots call GetMonPulseBClone, once per slot. The
        /// header SetValue comes after the fill because it writes into the slot just assigned.
        /// </summary>
        private void Constractor(Pfx2500 pfx2500)
        {
            base.Values = new IKiValue[0x12];
            base.Values[_Header] = pfx2500.GeResultHeaderClone();
            base.Values[_FinishedBy] = pfx2500.GetResultFinishedByClone();
            base.Values[_OpenVoltage] = pfx2500.GetResultOpenVoltageClone();
            base.Values[_OpenCurrent] = pfx2500.GetResultOpenCurrentClone();
            base.Values[_OpenTemperature] = pfx2500.GetResultOpenTemperatureClone();
            base.Values[_StartingVoltage] = pfx2500.GetResultStartingVoltageClone();
            base.Values[_StartingCurrent] = pfx2500.GetResultStartingCurrentClone();
            base.Values[_StartingTemperature] = pfx2500.GetResultStartingTemperatureClone();
            base.Values[_CutVoltage] = pfx2500.GetResultCutVoltageClone();
            base.Values[_CutCurrent] = pfx2500.GetResultCutCurrentClone();
            base.Values[_CutTemperature] = pfx2500.GetResultCutTemperatureClone();
            base.Values[_ElapsedTime] = pfx2500.GetResultElapsedTimeClone();
            base.Values[_Capacity] = pfx2500.GetResultCapacityClone();
            base.Values[_Power] = pfx2500.GetResultPowerClone();
            base.Values[this._StartingPulseA] = pfx2500.GetMonPulseAClone();
            base.Values[this._CutPulseA] = pfx2500.GetMonPulseAClone();
            base.Values[this._StartingPulseB] = pfx2500.GetMonPulseBClone();
            base.Values[this._CutPulseB] = pfx2500.GetMonPulseBClone();
            base.Values[_Header].SetValue(ActionMode.IN_RANGE, 0x3e);
            base.OutPutLen = 0x3d;
            this._ModelID = pfx2500.ModelID;
        }

        public DisResult(Pfx2500 pfx2500)
        {
            this.Constractor(pfx2500);
        }

        /// <summary>
        /// Only suppresses finalization; it releases none of the slots.
        /// </summary>
        public override void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Example: ModelID 7 is stored as "ID_7", and the serialization constructor strips "ID_"
        /// and parses it back to 7. Values itself is not written, only binData.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ModelId", string.Format("ID_{0}", this._ModelID), typeof(string));
            info.AddValue("Values", base.binData, typeof(byte[]));
        }

        public override bool IsFinish(Sequence seq, out int finishCode)
        {
            finishCode = 0;
            return false;
        }

        /// <summary>
        /// Restores the model ID and binData; nothing is assigned to Values on this path.
        /// </summary>
        protected DisResult(SerializationInfo info, StreamingContext context)
        {
            string str = (string) info.GetValue("ModelId", typeof(string));
            this._ModelID = int.Parse(str.Replace("ID_", ""));
            base.binData = (byte[]) info.GetValue("Values", typeof(byte[]));
        }

        /// <summary>
        /// Appends one row: AddNew opens it, the fields are filled from the slots, and Update
        /// commits it. FinishedBy is written as an integer and the other measurements as doubles.
        /// Date is the time of this call from DateTime.Now, and the four pulse slots are not
        /// written to the row.
        /// </summary>
        public override void SetRecord(Recordset dbRs, uint cycle, uint _SeqNo, uint _ProfNo, uint _RetaetCount, string filename, string ProfileName, ProfileContainer pro, DateTime startTime, DateTime endTime)
        {
            dbRs.AddNew();
            dbRs.Fields["ProfileName"].Value = ProfileName;
            dbRs.Fields["CycleNo"].Value = cycle;
            dbRs.Fields["Date"].Value = DateTime.Now.ToString();
            dbRs.Fields["ProfileType"].Value = "Dis";
            dbRs.Fields["FinishedBy"].Value = base.Values[_FinishedBy].ToInt32();
            dbRs.Fields["OpenVoltage"].Value = base.Values[_OpenVoltage].ToDouble();
            dbRs.Fields["OpenCurrent"].Value = base.Values[_OpenCurrent].ToDouble();
            dbRs.Fields["OpenTemperature"].Value = base.Values[_OpenTemperature].ToDouble();
            dbRs.Fields["StartingVoltage"].Value = base.Values[_StartingVoltage].ToDouble();
            dbRs.Fields["StartingCurrent"].Value = base.Values[_StartingCurrent].ToDouble();
            dbRs.Fields["StartingTemperature"].Value = base.Values[_StartingTemperature].ToDouble();
            dbRs.Fields["CutVoltage"].Value = base.Values[_CutVoltage].ToDouble();
            dbRs.Fields["CutCurrent"].Value = base.Values[_CutCurrent].ToDouble();
            dbRs.Fields["CutTemperature"].Value = base.Values[_CutTemperature].ToDouble();
            dbRs.Fields["ElapsedTime"].Value = base.Values[_ElapsedTime].ToDouble();
            dbRs.Fields["Capacity"].Value = base.Values[_Capacity].ToDouble();
            dbRs.Fields["Power"].Value = base.Values[_Power].ToDouble();
            dbRs.Update(1, false);
        }

        /// <summary>
        /// Text access to the cut pulse A slot. Setting Text changes the slot object itself, so the
        /// value seen through KiCutPulseA changes as well.
        /// </summary>
        public string CutPulseA
        {
            get
            {
                return base.Values[this._CutPulseA].Text;
            }
            set
            {
                base.Values[this._CutPulseA].Text = value;
            }
        }

        /// <summary>
        /// Returns the object held in the slot, so changes made through it change this result.
        /// </summary>
        public IKiValue KiCutPulseA
        {
            get
            {
                return base.Values[this._CutPulseA];
            }
        }

        public IKiValue KiCutPulseB
        {
            get
            {
                return base.Values[this._CutPulseB];
            }
        }

        public IKiValue KiStartingPulseA
        {
            get
            {
                return base.Values[this._StartingPulseA];
            }
        }

        public IKiValue KiStartingPulseB
        {
            get
            {
                return base.Values[this._StartingPulseB];
            }
        }

        public string StartingPulseA
        {
            get
            {
                return base.Values[this._StartingPulseA].Text;
            }
            set
            {
                base.Values[this._StartingPulseA].Text = value;
            }
        }

        public string CutPulseB
        {
            get
            {
                return base.Values[this._CutPulseB].Text;
            }
            set
            {
                base.Values[this._CutPulseB].Text = value;
            }
        }

        public string StartingPulseB
        {
            get
            {
                return base.Values[this._StartingPulseB].Text;
            }
            set
            {
                base.Values[this._StartingPulseB].Text = value;
            }
        }
    }
}
