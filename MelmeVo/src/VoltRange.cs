/*
 * Keeps one integer voltage range and maps it to a single Range element. It splits reading and
 * writing the same way ConfigInfo_1 does.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class VoltRange:IXmlSerializable
    {
        private int m_VoltRange = 1;

        public VoltRange()
        {

        }

        public int Range
        {
            get {return m_VoltRange;}
            set {m_VoltRange = value;}
        }
    
        #region IXmlSerializable 成员

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            reader.ReadStartElement("VoltRange");
            // int.Parse throws if the Range text is not an integer, for example when the element
            // is empty.
            m_VoltRange = int.Parse(reader.ReadElementString("Range"));
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteElementString("Range", m_VoltRange.ToString());
        }

        #endregion
    }
}
