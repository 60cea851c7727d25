/*
 * Stores five configuration settings as raw strings and converts them to and from XML for
 * XmlSerializer. ReadXml consumes a ConfigInfo_1 wrapper element and its five children, while
 * WriteXml writes only the children and leaves the wrapper to the caller. Both use the same
 * element order, so written output reads back unchanged.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class ConfigInfo_1 : IXmlSerializable
    {
        /// <summary>
        /// Each field holds element text as-is with no parsing, and stays null until ReadXml fills
        /// it.
        /// </summary>
        private String _PrestartTime;
        private String _PofPIDofStartupCV;
        private String _PofPIDofStartupCC;
        private String _CVClipValue;
        private String _CCClipValue;

        public ConfigInfo_1()
        {

        }

        #region IXmlSerializable 成员

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // The elements must appear in exactly this order, because ReadElementString throws if
            // the next element has a different name.
            reader.ReadStartElement("ConfigInfo_1");
            _PrestartTime = reader.ReadElementString("PrestartTime");
            _PofPIDofStartupCV = reader.ReadElementString("PofPIDofStartupCV");
            _PofPIDofStartupCC = reader.ReadElementString("PofPIDofStartupCC");
            _CVClipValue = reader.ReadElementString("CVClipValue");
            _CCClipValue = reader.ReadElementString("CCClipValue");
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteElementString("PrestartTime", _PrestartTime);
            writer.WriteElementString("PofPIDofStartupCV", _PofPIDofStartupCV);
            writer.WriteElementString("PofPIDofStartupCC", _PofPIDofStartupCC);
            writer.WriteElementString("CVClipValue", _CVClipValue);
            writer.WriteElementString("CCClipValue", _CCClipValue);
        }

        #endregion
    }
}
