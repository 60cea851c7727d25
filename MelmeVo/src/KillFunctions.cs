/*
 * Reads four strings, K0 to K3, from a KillFunctions XML element into private fields, in that
 * fixed order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class KillFunctions : IXmlSerializable
    {
        private string _K0;
        private string _K1;
        private string _K2;
        private string _K3;

        public KillFunctions()
        {
        }

        #region IXmlSerializable メンバ

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new System.NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // A missing or reordered child makes ReadElementString throw, and the closing tag is
            // consumed last.
            reader.ReadStartElement("KillFunctions");
            _K0 = reader.ReadElementString("K0");
            _K1 = reader.ReadElementString("K1");
            _K2 = reader.ReadElementString("K2");
            _K3 = reader.ReadElementString("K3");
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
