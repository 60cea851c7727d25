/*
 * Groups four IKiValue entries, a term text and three enable flags for voltage, temperature and
 * group, under the caption "Op01Measure". The main constructor stores the value objects it is
 * given, not copies, while Clone passes clones to it. ReadXml matches child elements to slots by
 * caption. For an element named "UnBlanceEnable" it instead copies the voltage-enable state into
 * the group-enable slot and discards the element. This class defines no validation rules.
 */
using System;
using MelmeVo;
using System.Xml.Serialization;
using System.Diagnostics;


namespace ConditionModel
{
    [Serializable]
    public class Op01Measure : AbstractCondition
    {
        /// <summary>
        /// Slot indexes 0 to 3, set by the parameterless constructor, which the four-argument
        /// constructor chains to.
        /// </summary>
        int sTerm, iOpVoltEnable, iOpTempEnable, iOpGroupEnable;

        [NonSerialized]
        string _Node;

        /// <summary>
        /// ÉRÉìÉXÉgÉâÉNÉ^
        /// </summary>
        public Op01Measure()
        {
            sTerm = 0;
            iOpVoltEnable = 1;
            iOpTempEnable = 2;
            iOpGroupEnable = 3;
        }
        /// <summary>
        /// ÉRÉìÉXÉgÉâÉNÉ^ÅBÇÕÇÃëgÇ›óß
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="bEnable"></param>
        /// <param name="iTerm"></param>
        /// <param name="YMax"></param>
        public Op01Measure(IKiValue term, IKiValue OpVoltEnable, IKiValue OpTempEnable, IKiValue OpGroupEnable)
            : this()
        {
            // Values is sized for exactly four entries, stored in slot order.
            Values = new IKiValue[4];
            Values[sTerm] = term;
            Values[iOpVoltEnable] = OpVoltEnable;
            Values[iOpTempEnable] = OpTempEnable;
            Values[iOpGroupEnable] = OpGroupEnable;

            SetCaption("Op01Measure");
        }

        /// <summary>
        /// Term
        /// </summary>
        public string Term
        {
            get
            {
                // Term and the three bool properties read and write the slot objects directly,
                // with no checks.
                return Values[sTerm].Text;
            }
            set
            {
                Values[sTerm].Text = value;
            }
        }

        /// <summary>
        /// OpVoltEnable
        /// </summary>
        public bool OpVoltEnable
        {
            get
            {
                return Values[iOpVoltEnable].Enabled;
            }
            set
            {
                Values[iOpVoltEnable].Enabled = value;
            }
        }


        /// <summary>
        /// OpTempEnable
        /// </summary>
        public bool OpTempEnable
        {
            get
            {
                return Values[iOpTempEnable].Enabled;
            }
            set
            {
                Values[iOpTempEnable].Enabled = value;
            }
        }

        /// <summary>
        /// OpGroupEnable
        /// </summary>
        public bool OpGroupEnable
        {
            get
            {
                return Values[iOpGroupEnable].Enabled;
            }
            set
            {
                Values[iOpGroupEnable].Enabled = value;
            }
        }

        /// <summary>
        /// âπê∫ÅFTerm
        /// </summary>
        [XmlIgnore]
        public IKiValue kiTerm
        {
            // The ki* setters replace the whole slot object rather than its state, so references
            // held by other code keep the old object.
            get
            {
                return Values[sTerm];
            }
            set
            {
                Values[sTerm] = value;
            }
        }

        /// <summary>
        /// âπê∫ÅFOpVoltEnable
        /// </summary>
        [XmlIgnore]
        public IKiValue kiOpVoltEnable
        {
            get
            {
                return Values[iOpVoltEnable];
            }
            set
            {
                Values[iOpVoltEnable] = value;
            }
        }


        /// <summary>
        /// âπê∫ÅFOpTempEnable
        /// </summary>
        [XmlIgnore]
        public IKiValue kiOpTempEnable
        {
            get
            {
                return Values[iOpTempEnable];
            }
            set
            {
                Values[iOpTempEnable] = value;
            }
        }

        /// <summary>
        /// âπê∫ÅFOpGroupEnable
        /// </summary>
        public IKiValue kiOpGroupEnable
        {
            get
            {
                return Values[iOpGroupEnable];
            }
            set
            {
                Values[iOpGroupEnable] = value;
            }
        }
        /// <summary>
        /// ÉNÉçÅ[Éì
        /// </summary>
        /// <returns></returns>
        public override IConditionModel Clone()
        {
            // Passes clones so the copy shares no value objects with this instance.
            return new Op01Measure(
                Values[sTerm].Clone(),
                Values[iOpVoltEnable].Clone(),
                Values[iOpTempEnable].Clone(),
                Values[iOpGroupEnable].Clone());
        }

        /// <summary>
        /// ÉåÉ|Å[Ég
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override IConditionModel GetChild(int id)
        {
            return null;
        }

        //  profileXmlÇ©ÇÁì«Ç›çûÇﬁ
        public override void ReadXml(System.Xml.XmlReader reader)
        {
            // In debug builds, asserts that Caption is null or non-empty.
            System.Diagnostics.Debug.Assert((Caption == null) || (Caption != ""));
            // If the reader is not on an element named Caption, it asserts in debug builds and
            // returns without reading, leaving the reader where it was.
            if (reader.Name != Caption)
            {
                System.Diagnostics.Debug.Assert(false);
                return;
            }
            reader.ReadStartElement(Caption);
            // Each of the four passes tests only the element under the reader against slot i's
            // caption. Children are therefore matched only when they appear in slot order, and one
            // that comes after a later slot's element stays unread.
            for (Int32 i = 0; i < Values.Length; i++)
            {
                if (reader.Name == Values[i].Caption)
                {
                    ((IXmlSerializable)Values[i]).ReadXml(reader);
                }
                else if (((Caption == "Op01Measure") && (reader.Name == "UnBlanceEnable")))
                {
                    Values[3].Enabled = Values[1].Enabled;
                    Values[3].Checked = Values[1].Checked;
                    Values[3].Text = Values[1].Text;
                    reader.ReadStartElement(reader.Name);
                    reader.ReadElementString("Value");
                    reader.ReadEndElement(); // UnBlanceEnable
                }
            }
            // The closing tag is consumed unless a "Child" element follows, and any exception from
            // ReadEndElement is ignored.
            if (!reader.IsStartElement("Child"))
            {
                try
                {
                    reader.ReadEndElement();
                }
                catch (Exception)
                { }
            }

        }

        public override void ChkErrMsg()
        {
            throw new ArgumentException();
        }

        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        public override string Error
        {
            // Error and the indexer return null for every input, so this class never reports a
            // validation message.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        /// <param name="columnName">The name of the property whose error message to get.</param>
        public override string this[string columnName]
        {
            get
            {
                return null;
            }
        }

        public override byte[] GetParameter(int cnt)
        {
            throw new NotImplementedException();
        }

        public override void SetParameter(byte[] param)
        {
            throw new NotImplementedException();
        }

        public override void OnDeserialized()
        {
            return;
        }
    }
}
