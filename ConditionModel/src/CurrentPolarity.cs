/*
 * Keeps one current-polarity choice as two opposite flags, Pol1 and Pol2, backed by the Enabled
 * state of the single DefaultValue in Values. Each constructor and ReadXml passes the stored
 * Enabled state through SelectPol1, so _bPol1, _bPol2 and Values[0].Enabled stay in step.
 * Validation messages come from that one value alone.
 */
using System;
using MelmeVo;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ConditionModel
{
    [Serializable]
    public class CurrentPolarity : AbstractCondition
    {

        /// <summary>
        /// Index of the only entry in Values; Constructor fixes it at 0.
        /// </summary>
        int _CurrentPolarity;

        /// <summary>
        /// _bPol1 and _bPol2 are opposite after either setter runs; the Pol1 flag also equals
        /// Values[0].Enabled.
        /// </summary>
        bool _bPol1;
        bool _bPol2;

        /// <summary>
        /// Shared setup that both public constructors call first. It allocates the one-slot Values
        /// array, so it must run before any slot is read or written.
        /// </summary>
        private void Constructor()
        {
            _CurrentPolarity = 0;

            Values = new IKiValue[1];

            SetCaption("CurrentPolarity");
        }

        public CurrentPolarity()
        {
            Constructor();

            // A new instance starts enabled, and SelectPol1 = true copies that into the flag pair.
            Values[_CurrentPolarity] = new DefaultValue(37001, "CurrentPolarity", true, 0);
            SelectPol1 = true;
        }

        /// <summary>
        /// Copy constructor used by Clone. It clones only as many entries as Values holds (one), so
        /// val must have at least one item.
        /// </summary>
        public CurrentPolarity(IKiValue[] val)
        {
            Constructor();

            for (Int32 i = 0; i < Values.Length; i++)
            {
                Values[i] = val[i].Clone();
            }

            // Rebuilds the flag pair from the copied state, e.g. Enabled false gives SelectPol1
            // false and SelectPol2 true.
            SelectPol1 = Values[_CurrentPolarity].Enabled;
        }

        public bool SelectPol1
        {
            get
            {
                return _bPol1;
            }
            set
            {
                // The chained assignment writes the same value to Enabled and _bPol1, and Pol2
                // gets the opposite.
                Values[_CurrentPolarity].Enabled = _bPol1 = value;
                _bPol2 = !value;
            }
        }

        public bool SelectPol2
        {
            get
            {
                return _bPol2;
            }
            set
            {
                _bPol2 = value;
                // Setting Pol2 to true disables the value: Enabled and _bPol1 both become false.
                Values[_CurrentPolarity].Enabled = _bPol1 = !value;
            }
        }

        public override IConditionModel Clone()
        {
            CurrentPolarity cloned = new CurrentPolarity(Values);

            return cloned;
        }

        public override IConditionModel GetChild(int id)
        {
            return null;
        }

        //  profileXmlÇ©ÇÁì«Ç›çûÇﬁ
        public override void ReadXml(System.Xml.XmlReader reader)
        {
            // Each child is read only when the element under the reader has that value's caption;
            // any other element is left unread.
            reader.ReadStartElement(Caption);
            for (Int32 i = 0; i < Values.Length; i++)
            {
                if (reader.Name == Values[i].Caption)
                {
                    ((IXmlSerializable)Values[i]).ReadXml(reader);
                }
            }
            // The end element is consumed only when no "Child" element follows, and any exception
            // from ReadEndElement is ignored.
            if (!reader.IsStartElement("Child"))
            {
                try
                {
                    reader.ReadEndElement();
                }
                catch (Exception)
                { }
            }

            // Restores the flag pair from the Enabled state that was just read.
            SelectPol1 = Values[_CurrentPolarity].Enabled;

        }

        public override void ChkErrMsg()
        {
            if (Error != null)
            {
                throw new ArgumentException(Error);
            }
        }

        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        public override string Error
        {
            get
            {
                // Runs the value's own check and returns the message of any ArgumentException;
                // other exception types pass through to the caller.
                try { Values[_CurrentPolarity].ChkErrMsg(); }
                catch (ArgumentException e) { return e.Message; }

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
                // Only the "CurrentPolarity" column has a message; any other name gives null.
                switch (columnName)
                {
                    case "CurrentPolarity":
                        return Values[_CurrentPolarity].GetErrMsg();
                    default:
                        break;
                }
                return null;
            }
        }

        public override void OnDeserialized()
        {
            return;
        }

        public override byte[] GetParameter(int cnt)
        {
            throw new NotImplementedException();
        }

        public override void SetParameter(byte[] param)
        {
            throw new NotImplementedException();
        }
    }
}
