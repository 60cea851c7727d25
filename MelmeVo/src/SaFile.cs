/*
 * Describes one file entry: name, version, date and comment text, an Indep flag, and two numbers,
 * SaNoHi and SaNoLo. It converts the entry to and from XML and compares entries. ReadXml expects
 * an SaFile element with seven children in fixed order. WriteXml writes only those seven children,
 * so the enclosing element comes from the caller. Equals compares all seven values one by one.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class SaFile : IXmlSerializable, IEquatable<SaFile>
    {
        private string _FileName;

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        private string _Version;

        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        private string _Date;

        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        private string _Comment;

        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        private bool _Indep;

        public bool Indep
        {
            get { return _Indep; }
            set { _Indep = value; }
        }

        private int _SaNoHi;

        public int SaNoHi
        {
            get { return _SaNoHi; }
            set { _SaNoHi = value; }
        }

        private int _SaNoLo;

        public int SaNoLo
        {
            get { return _SaNoLo; }
            set { _SaNoLo = value; }
        }

        #region IXmlSerializable メンバ

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new System.NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            reader.ReadStartElement("SaFile");
            _FileName = reader.ReadElementString("FileName");
            _Version = reader.ReadElementString("Version");
            _Date = reader.ReadElementString("Date");
            _Comment = reader.ReadElementString("Comment");
            // The last three values are first read as text, so the end tag is consumed before any
            // conversion happens.
            string independent = reader.ReadElementString("Indep");
            string no_hi = reader.ReadElementString("SaNoHi");
            string no_lo = reader.ReadElementString("SaNoLo");
            reader.ReadEndElement();

            // TryParse leaves false or 0 when the text does not parse instead of throwing; for
            // example, "abc" gives SaNoHi 0. Boolean.TryParse ignores case, so "True" and "true"
            // both give true.
            Boolean.TryParse(independent, out _Indep);

            int.TryParse(no_hi, out _SaNoHi);

            int.TryParse(no_lo, out _SaNoLo);
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteElementString("FileName", _FileName);
            writer.WriteElementString("Version", _Version);
            writer.WriteElementString("Date", _Date);
            writer.WriteElementString("Comment", _Comment);
            // bool.ToString writes "True" or "False", which ReadXml parses back to the same value.
            writer.WriteElementString("Indep", _Indep.ToString());
            writer.WriteElementString("SaNoHi", _SaNoHi.ToString());
            writer.WriteElementString("SaNoLo", _SaNoLo.ToString());
        }

        public bool Equals(SaFile other)
        {
            try
            {
                // Comparison stops at the first differing value. If other is null, or one of this
                // object's string fields is null, the call throws inside the try and the catch
                // turns that into false instead of an exception.
                if (!_FileName.Equals(other.FileName)) return false;

                if (!_Version.Equals(other.Version)) return false;

                if (!_Date.Equals(other.Date)) return false;

                if (!_Comment.Equals(other.Comment)) return false;

                if (!_Indep.Equals(other.Indep)) return false;

                if (!_SaNoHi.Equals(other.SaNoHi)) return false;

                if (!_SaNoLo.Equals(other.SaNoLo)) return false;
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
