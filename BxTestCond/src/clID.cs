/*
 * Holds one record of seven values: a model number, a pSupp string with integer pVolt and pCurr,
 * and an eLoad string with integer eVolt and eCurr. The values come either from the constructor or
 * from XML. ReadXml parses the integers with int.Parse, so non-numeric text raises an exception.
 */
using System;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace BxTestCond
{
    [Serializable]
    public class clID : IXmlSerializable {
        public int model = 0;
        public string pSupp;
        public int pVolt = 0;
        public int pCurr = 0;
        public string eLoad;
        public int eVolt = 0;
        public int eCurr = 0;
        public clID() {}
        public clID(int model, string pSupp, int pVolt, int pCurr, string eLoad, int eVolt, int eCurr) {
            this.model = model;
            this.pSupp = pSupp;
            this.pVolt = pVolt;
            this.pCurr = pCurr;
            this.eLoad = eLoad;
            this.eVolt = eVolt;
            this.eCurr = eCurr;
        }
        #region IXmlSerializable メンバ

        public XmlSchema GetSchema() {
            throw new NotImplementedException();
        }

        public void ReadXml(XmlReader reader) {
            reader.ReadStartElement("clID");
            // Each ReadElementString call requires the named element at the current position and
            // moves past it. The XML children must therefore appear in exactly this order.
            model = int.Parse(reader.ReadElementString("model"));
            pSupp = reader.ReadElementString("pSupp");
            pVolt = int.Parse(reader.ReadElementString("pVolt"));
            pCurr = int.Parse(reader.ReadElementString("pCurr"));
            eLoad = reader.ReadElementString("eLoad");
            eVolt = int.Parse(reader.ReadElementString("eVolt"));
            eCurr = int.Parse(reader.ReadElementString("eCurr"));
            // Consumes the closing clID tag. This leaves the reader on the next sibling, which
            // IDTable.ReadXml checks to decide whether to read another record.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer) {
            throw new NotImplementedException();
        }

        #endregion


        public int iModelID{
            get{
                return model;
            }
        }

        /// <summary>
        /// Returns model as text, for example 12 becomes "12".
        /// </summary>
        public string sModelID {
            get {
                return model.ToString();
            }
        }

    }
}
