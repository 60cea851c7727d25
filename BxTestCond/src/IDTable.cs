/*
 * Builds a list of clID records from XML. ReadXml consumes the IDTable start tag, then passes each
 * clID child to clID.ReadXml, which reads that record and moves the reader past it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace BxTestCond
{
    [Serializable]
    public class IDTable : IXmlSerializable
    {
        public List<BxTestCond.clID> ClIDes; 
        public IDTable() {
            ClIDes = new List<clID>();
        }

        #region IXmlSerializable メンバ

        public XmlSchema GetSchema() {
            throw new NotImplementedException();
        }

        public void ReadXml(XmlReader reader) {
            reader.ReadStartElement("IDTable");
            // The loop keeps reading while the current node is named clID. It stops at the first
            // node with another name, where ReadEndElement then expects the closing IDTable tag.
            while (reader.Name == "clID") {
                clID newID = new clID();
                newID.ReadXml(reader);
                this.ClIDes.Add(newID);
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer) {
            throw new NotImplementedException();
        }

        #endregion
    }
}
