/*
 * Holds five rated values for a Pfx2500 in fixed slots of the inherited Values array, built either
 * from the Pfx2500 getters or by cloning another array. The string properties change a value's
 * Text only when TryParse accepts the input, while the IKiValue properties replace the whole
 * object in its slot. Error, ChkErrMsg and the column indexer turn the per-value checks into the
 * IDataErrorInfo form, and ReadXml fills the slots from an element named by the caption.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;

using MelmeVo;

namespace ConditionModel
{
    /**
     * 定格を定義する。
     */
    [Serializable]
    public class Nominal : AbstractCondition
    {
        /// <summary>
        /// Slot indices into Values, assigned in Constructor; every accessor goes through them, so
        /// they must stay distinct and below the array length of 5.
        /// </summary>
        private int _Capacity;
        private int _Voltage;
        private int _Volume;
        private int _Mass;
        private int _PowCapacity;

        /// <summary>
        /// Shared setup for both constructors: allocates the five slots and sets the caption
        /// "Nominal" that ReadXml compares with the element name.
        /// </summary>
        private void Constructor()
        {
            Values = new IKiValue[5];
            SetCaption("Nominal");
            _Capacity = 0;
            _Voltage = 1;
            _Volume = 2;
            _Mass = 3;
            _PowCapacity = 4;
        }

        public Nominal(Pfx2500 Pfx2500)
        {
            Constructor();
            Values = new IKiValue[5];

            // Fills the slots in index order from the Pfx2500 getters.
            Values[_Capacity] = Pfx2500.GetNominalCapacityClone();
            Values[_Voltage] = Pfx2500.GetNominalVoltageClone();
            Values[_Volume] = Pfx2500.GetVolumeClone();
            Values[_Mass] = Pfx2500.GetMassClone();
            Values[_PowCapacity] = Pfx2500.GetPowCapacityClone();
        }

        public Nominal(IKiValue[] val)
        {
            Constructor();
            // Only the first five entries of val are used; a shorter array throws
            // IndexOutOfRangeException and a null entry throws NullReferenceException.
            for (int i = 0; i < Values.Length; i++)
                Values[i] = val[i].Clone();
        }

        #region アクセサ

        public String sCapacity
        {
            set
            {
                // When TryParse rejects the input the assignment is skipped without any error, so
                // the getter keeps returning the previous text; the other string setters behave
                // the same way.
                if (Values[_Capacity].TryParse(value))
                    Values[_Capacity].Text = value;
            }
            get { return Values[_Capacity].Text; }
        }
        public String sVoltage
        {
            set
            {
                if(Values[_Voltage].TryParse(value))
                    Values[_Voltage].Text = value;
            }
            get { return Values[_Voltage].Text; }
        }
        public String sVolume
        {
            set
            {
                if(Values[_Volume].TryParse(value))
                    Values[_Volume].Text = value;
            }
            get { return Values[_Volume].Text; }
        }
        public String sMass
        {
            set
            {
                if(Values[_Mass].TryParse(value))
                    Values[_Mass].Text = value;
            }
            get { return Values[_Mass].Text; }
        }
        public String sPowCapacity
        {
            set
            {
                if (Values[_PowCapacity].TryParse(value))
                    Values[_PowCapacity].Text = value;
            }
            get { return Values[_PowCapacity].Text; }
        }

        /////////////////////////////////////////////////////////////////////////

        [XmlIgnore]
        public IKiValue kiCapacity
        {
            // Unlike sCapacity, this replaces the object stored in the slot instead of changing
            // its Text.
            set { Values[_Capacity] = value; }
            get { return Values[_Capacity]; }
        }
        /// <summary>
        /// XmlIgnore keeps these object-typed properties out of XmlSerializer's member mapping.
        /// </summary>
        [XmlIgnore]
        public IKiValue kiPowerCapacity
        {
            set { Values[_PowCapacity] = value; }
            get { return Values[_PowCapacity]; }
        }
        [XmlIgnore]
        public IKiValue kiVoltage
        {
            set { Values[_Voltage] = value; }
            get { return Values[_Voltage]; }
        }
        [XmlIgnore]
        public IKiValue kiVolume
        {
            set { Values[_Volume] = value; }
            get { return Values[_Volume]; }
        }
        [XmlIgnore]
        public IKiValue kiMass
        {
            set { Values[_Mass] = value; }
            get { return Values[_Mass]; }
        }

        #endregion

        #region メソッド
        public List<IKiValue> GetNominalList()
        {
            // Returns six entries: a placeholder at index 0, then Capacity, Voltage, Volume and
            // Mass, so list index 1 is Capacity; PowCapacity is not included, and the entries are
            // the same objects held in Values.
            List<IKiValue> lstParam = new List<IKiValue>();
            lstParam.Add(new DefaultValue(0, "NOMINALVALUE", "", 20)); //コンボボックス用のダミー
            lstParam.Add(Values[_Capacity]);
            lstParam.Add(Values[_Voltage]);
            lstParam.Add(Values[_Volume]);
            lstParam.Add(Values[_Mass]);
            return lstParam;
        }
        #endregion

        public override IConditionModel Clone()
        {
            // The array constructor clones each value, so the copy does not share value objects
            // with this instance.
            Nominal _Nominal = new Nominal(Values);
            return _Nominal;
        }

        public override IConditionModel GetChild(int id)
        {
            // Nominal has no child conditions, so every id gives null.
            return null;
        }

        public override void ChkErrMsg()
        {
            if (this.Error != null)
            {
                throw new ArgumentException(this.Error);
            }
        }

        #region IDataErrorInfo メンバ

        /// <summary>
        /// Values are checked in the order Capacity, PowCapacity, Voltage, Volume, Mass, and the
        /// first ArgumentException ends the check, so only that message is returned; null means
        /// every value passed.
        /// </summary>
        public override string Error
        {
            get 
            {
                try
                {
                    Values[_Capacity].ChkErrMsg();
                    Values[_PowCapacity].ChkErrMsg();
                    Values[_Voltage].ChkErrMsg();
                    Values[_Volume].ChkErrMsg();
                    Values[_Mass].ChkErrMsg();
                }
                catch (ArgumentException e)
                {
                    return e.Message;
                }
                return null;
            }
        }

        public override string this[string columnName]
        {
            get
            {
                // Keys are the string property names used for binding; any other name, including
                // the ki* properties, gives null.
                switch (columnName)
                {
                    case "sCapacity": return Values[_Capacity].GetErrMsg();
                    case "sVoltage": return Values[_Voltage].GetErrMsg();
                    case "sVolume": return Values[_Volume].GetErrMsg();
                    case "sMass": return Values[_Mass].GetErrMsg();
                    case "sPowCapacity": return Values[_PowCapacity].GetErrMsg();
                }
                return null;
            }
        }

        #endregion

        public override void ReadXml(XmlReader reader)
        {
            // When the reader is not on the caption element, nothing is consumed and the slots
            // keep their values.
            if(reader.Name != Caption)
                return;
            reader.ReadStartElement(Caption);

            for(int i = 0; i < Values.Length; i++)
            {
                // When the element name is not the value's caption, that element is consumed as a
                // wrapper holding a Value string, which is discarded, and the value then reads
                // from whatever element follows.
                if (reader.Name != Values[i].Caption)
                {
                    reader.ReadStartElement(reader.Name);
                    reader.ReadElementString("Value");
                    reader.ReadEndElement();
                    ((IXmlSerializable)Values[i]).ReadXml(reader);
                }
                else
                    ((IXmlSerializable)Values[i]).ReadXml(reader);
            }
            // The closing tag is read only when the next element is not a Child start element; any
            // exception from ReadEndElement is swallowed.
            if (!reader.IsStartElement("Child"))
            {
                try
                {
                    reader.ReadEndElement();
                }
                catch (Exception)
                {
                }
            }
        }

        public override void OnDeserialized()
        {
 
        }

        public override byte[] GetParameter(int cnt)
        {
            throw new NotImplementedException();
        }

        public override void SetParameter(Byte[] param)
        {
            throw new NotImplementedException();
        }
    }
}
