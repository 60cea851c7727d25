/*
 * Reads a model description record from XML: a numeric model number, series and name strings, and
 * integer voltage, current and power figures for two groups of fields. WriteXml throws, so the
 * record can only be read, not written. ToString turns the model number into a file name.
 */
using System;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class ModelIDXml : IXmlSerializable
    {
        public int model;
        public string cSeries;
        public string cName;
        public string pSeries;
        public string pSupp;
        public int pVolt;
        public int pCurr;
        public int pPower;
        public string eSeries;
        public string eLoad;
        public int eVolt;
        public int eCurr;
        public int ePower;


        public ModelIDXml()
        {

        }

        #region IXmlSerializable メンバ

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Elements must appear inside clID in exactly this order, because each
            // ReadElementString reads the next element by name. A numeric field that is not an
            // integer makes int.Parse throw.
            reader.ReadStartElement("clID");
            model = int.Parse(reader.ReadElementString("model"));
            cSeries = reader.ReadElementString("cSeries");
            cName = reader.ReadElementString("cName");
            pSeries = reader.ReadElementString("pSeries");
            pSupp = reader.ReadElementString("pSupp");
            pVolt = int.Parse(reader.ReadElementString("pVolt"));
            pCurr = int.Parse(reader.ReadElementString("pCurr"));
            pPower = int.Parse(reader.ReadElementString("pPower"));
            eSeries = reader.ReadElementString("eSeries");
            eLoad = reader.ReadElementString("eLoad");
            eVolt = int.Parse(reader.ReadElementString("eVolt"));
            eCurr = int.Parse(reader.ReadElementString("eCurr"));
            ePower = int.Parse(reader.ReadElementString("ePower"));
            reader.ReadEndElement();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            throw new NotImplementedException();
        }


        #endregion

        public int iModelID
        {
            get
            {
                return model;
            }
        }

        /// <summary>
        /// Text form of the same number that iModelID returns.
        /// </summary>
        public string sModelID
        {
            get
            {
                return model.ToString();
            }
        }

        /// <summary>
        /// Only the model number goes into the name: model 12 gives ModelID_12.xml.
        /// </summary>
        public override string ToString()
        {
            return String.Format("ModelID_{0}.xml", model);
        }

    }

}
