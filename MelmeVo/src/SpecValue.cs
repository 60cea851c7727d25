/*
 * Describes one numeric setting: id, caption, value with its range, resolution, format, suffix,
 * byte size and option flags. The setting is read from and written to XML and turned into a
 * DefaultValue by ToKiValue. ReadXml and WriteXml use the same element names in the same order, so
 * what one writes is laid out as the other reads it. Equals compares every field.
 */
using System;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class SpecValue : IXmlSerializable, IEquatable<SpecValue>
    {

        private int _Id;
        private string sCaption;
        private double dResolution;
        private string sFormat;
        private double dValue;
        private double _dMin;
        private double _dMax;

        private string sSuffix;

        private int _ByteSize;

        private int _iCansel;

        private bool _EnableOption;
        
        public SpecValue()
        {
        }

        /// <summary>
        /// dValue is formatted with sFormat to give the text value, so 1.5 with format 0.00 gives
        /// 1.50. The new value is always enabled and uses the normal engineering suffix mode.
        /// </summary>
        public IKiValue ToKiValue()
        {
            return new DefaultValue(_Id, sCaption, dValue.ToString(sFormat), _dMin, _dMax,
                dResolution, sFormat, sSuffix, EngineeringSuffixMode.ESM_NORMAL,
                _EnableOption, true,  // EnableOption , Enable 
                _iCansel, _ByteSize);
        }

        /// <summary>
        /// Suffix, byte size and option fields are left out. Id 3, caption Volt, value 1.5, range 0
        /// to 10, format 0.0 and resolution 0.1 give "3, Volt, 1.5(0-10), 0.0(0.1), ".
        /// </summary>
        public override string ToString()
        {
            string s = "{0}, {1}, {2}({3}-{4}), {5}({6}), ";
            return String.Format(s, _Id, sCaption, dValue, _dMin, _dMax, sFormat, dResolution);
        }

        #region IXmlSerializable メンバ

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Fields must follow inside a SpecValue element in exactly this order, and a numeric
            // or boolean element that does not parse throws. double.Parse here and ToString in
            // WriteXml both use the current culture.
            reader.ReadStartElement("SpecValue");

            _Id = int.Parse(reader.ReadElementString("Id"));
            sCaption = reader.ReadElementString("Caption");

            dResolution = double.Parse(reader.ReadElementString("Resolution"));
            sFormat = reader.ReadElementString("Format");
            dValue = double.Parse(reader.ReadElementString("Value"));
            _dMin = double.Parse(reader.ReadElementString("Min"));
            _dMax = double.Parse(reader.ReadElementString("Max"));
            sSuffix = reader.ReadElementString("Suffix");
            _EnableOption = bool.Parse(reader.ReadElementString("EnableOption"));
            _ByteSize = int.Parse(reader.ReadElementString("ByteSize"));
            _iCansel = int.Parse(reader.ReadElementString("Cansel"));

            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // No enclosing element is written here; the SpecValue element that ReadXml expects
            // comes from the caller.
            writer.WriteElementString("Id", _Id.ToString());
            writer.WriteElementString("Caption", sCaption);
            writer.WriteElementString("Resolution", dResolution.ToString());
            writer.WriteElementString("Format", sFormat);
            writer.WriteElementString("Value", dValue.ToString());
            writer.WriteElementString("Min", _dMin.ToString());
            writer.WriteElementString("Max", _dMax.ToString());
            writer.WriteElementString("Suffix", sSuffix);
            writer.WriteElementString("EnableOption", _EnableOption.ToString());
            writer.WriteElementString("ByteSize", _ByteSize.ToString());
            writer.WriteElementString("Cansel", _iCansel.ToString());
        }

        #endregion

        public int ID
        {
            get { return _Id; }
        }

        #region IEquatable<SpecValue> メンバ

        /// <summary>
        /// A null other throws inside the try; the catch
        /// then returns false.
        /// </summary>
        public bool Equals(SpecValue other)
        {
            try
            {
                // Fields are compared in turn, and the first difference returns false. Doubles are
                // compared with Equals, so two NaN values count as equal.
                if (!this._Id.Equals(other.ID)) return false;
                if (!string.Equals(this.sCaption, other.sCaption)) return false;
                if (!this.dResolution.Equals(other.dResolution)) return false;
                if (!string.Equals(this.sFormat, other.sFormat)) return false;
                if (!this.dValue.Equals(other.dValue)) return false;
                if (!this._dMin.Equals(other._dMin)) return false;
                if (!this._dMax.Equals(other._dMax)) return false;
                if (!string.Equals(this.sSuffix, other.sSuffix)) return false;
                if (!this._EnableOption.Equals(other._EnableOption)) return false;
                if (!this._ByteSize.Equals(other._ByteSize)) return false;
                if (!this._iCansel.Equals(other._iCansel)) return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
