/*
 * Holds a pair of integers, a sequence number and a profile count, that can be copied, compared by
 * value and written to or read from XML. The XML form is a SeqProf element with Seq and Pro child
 * elements in that order, and the XmlReader constructor and ReadXml expect exactly that shape.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace ConditionModel {
    
    [Serializable]
    public class SeqProf : IXmlSerializable, MelmeVo.IAsserEqual<SeqProf>, IDisposable {

        private int _seq;
        private int _pro;

        private SeqProf() { }

        public SeqProf(XmlReader reader) {
            ReadXml(reader);
        }

        public SeqProf(int s, int p) {
            _seq = s;
            _pro = p;
        }

        /// <summary>
        /// Seq
        /// </summary>
        public int Seq {
            get { return _seq; }
            set { _seq = value; }
        }

        /// <summary>
        /// Profile
        /// </summary>
        public int Pro {
            get { return _pro; }
            set { _pro = value; }
        }

        /// <summary>
        /// デクリメント
        /// </summary>
        public void DecProfile() {
            // Decrements first and then clamps, so 2 becomes 1, while 0 or any negative value ends
            // at 0.
            if ((--_pro) < 0)
                _pro = 0;
        }

        /// <summary>
        /// クローン生成
        /// </summary>
        /// <returns>クローン</returns>
        public SeqProf Clone() {
            return new SeqProf(_seq, _pro);
        }

        #region IXmlSerializable メンバ
        public XmlSchema GetSchema() {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer) {
            writer.WriteStartElement("SeqProf");
            writer.WriteElementString("Seq", _seq.ToString());
            writer.WriteElementString("Pro", _pro.ToString());
            writer.WriteEndElement();
        }

        public void ReadXml(XmlReader reader) {
            reader.ReadStartElement("SeqProf");
            // Int32.Parse throws on non-numeric or out-of-range text, and Seq must come before
            // Pro, matching the order WriteXml emits.
            _seq = Int32.Parse(reader.ReadElementString("Seq"));
            _pro = Int32.Parse(reader.ReadElementString("Pro"));
            reader.ReadEndElement();
        }
        #endregion

        #region IAsserEqual メンバ

        public bool Equals(SeqProf other) {
            // Two instances are equal when both fields match; other must not be null, because its
            // properties are read directly.
            if (Pro == other.Pro &&
                Seq == other.Seq)
                return true;
            else
                return false;
        }

        public void AssertEqual(SeqProf other, bool tf) {
            if (Pro == other.Pro) {
                int c = Seq;
                int d = other.Seq;
            }
        }
        #endregion

        #region IDisposable メンバ

        ~SeqProf() {
            Dispose();
        }

        /// <summary>
        /// Only suppresses finalization; nothing else is released, and the finalizer simply calls
        /// this method.
        /// </summary>
        public void Dispose() {
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
