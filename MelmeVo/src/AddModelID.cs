/*
 * Holds one model entry read from XML: an ID number, two groups of name, voltage and current
 * strings, charge and discharge power limits, and a dictionary of values built from SpecValue
 * elements. ReadXml fills every field in one pass, so until it runs the getters return only
 * defaults; FileName is the only property a caller can set.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class AddModelID : IXmlSerializable
    {
        private string fileName = null;

        private int modelIDNo;

        private string psName;

        private string psVolt;

        private string psCurr;

        private string plzName;

        private string plzVolt;

        private string plzCurr;

        private double _ChgPowLim;

        private double _DisPowLim;

        /// <summary>
        /// Keyed by each converted value's Id. The getter returns this same dictionary, so callers
        /// see the loaded contents and can change them.
        /// </summary>
        private Dictionary<int, IKiValue> _Values = new Dictionary<int, IKiValue>();

        public AddModelID()
        {
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public int ModelIDNo
        {
            get { return modelIDNo; }
        }

        public string PsName
        {
            get { return psName; }
        }

        public string PlzName
        {
            get { return plzName; }
        }

        public Dictionary<int, IKiValue> Values
        {
            get { return _Values; }
        }

        public double ChgPowLim
        {
            get { return _ChgPowLim; }
        }

        public double DisPowLim
        {
            get { return _DisPowLim; }
        }

        #region IXmlSerializable メンバ

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new System.NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            reader.ReadStartElement("AddModelID");
            // The nine header elements must appear in exactly this order, because
            // ReadElementString throws if the next element has another name. Int32.Parse and
            // Double.Parse use the current culture and throw on malformed text.
            modelIDNo = Int32.Parse(reader.ReadElementString("ModelIDNo"));
            psName = reader.ReadElementString("PsName");
            psVolt = reader.ReadElementString("PsVolt");
            psCurr = reader.ReadElementString("PsCurr");
            plzName = reader.ReadElementString("PlzName");
            plzVolt = reader.ReadElementString("PlzVolt");
            plzCurr = reader.ReadElementString("PlzCurr");
            _ChgPowLim = Double.Parse(reader.ReadElementString("ChgPowLim"));
            _DisPowLim = Double.Parse(reader.ReadElementString("DisPowLim"));
            // Repeats while the current node is a SpecValue element; with no such elements, Values
            // stays empty.
            while (reader.Name == "SpecValue")
            {
                SpecValue kiValue = new SpecValue();
                kiValue.ReadXml(reader);
                IKiValue spec = kiValue.ToKiValue();
                // A value whose conversion returns null is dropped, and a later value with the
                // same Id replaces an earlier one.
                if (spec != null)
                {
                    _Values[spec.Id] = spec;
                }
            }
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
        }

        #endregion
    }
}
