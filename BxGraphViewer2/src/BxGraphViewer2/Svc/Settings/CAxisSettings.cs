/*
 * Holds a named axis layout, with one horizontal axis type and a vertical axis type per Y slot,
 * and reads or writes it as XML. WriteXml emits only the inner X and Y elements, but ReadXml
 * consumes the enclosing element named after Name, so Name must be set before reading.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using BxGraphViewer2.DrawingEngine;


namespace BxGraphViewer2.Svc.Settings
{
    public class CAxisSettings : IXmlSerializable
    {
        protected string m_Name = "";

        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }

        protected EAxisType m_X;

        public EAxisType X
        {
            set { m_X = value; }
            get { return m_X; }
        }

        protected Dictionary<EAxisYNum, EAxisType> m_Y = new Dictionary<EAxisYNum, EAxisType>();

        public Dictionary<EAxisYNum, EAxisType> Y
        {
            set { m_Y = value; }
            get { return m_Y; }
        }


        public CAxisSettings()
        {
            m_Name = "";
            m_X = EAxisType.X_Time;
            // Every Y slot starts as Y_None, so any slot missing from the XML that is read keeps
            // that value.
            m_Y.Add(EAxisYNum.Y1, EAxisType.Y_None);
            m_Y.Add(EAxisYNum.Y2, EAxisType.Y_None);
            m_Y.Add(EAxisYNum.Y3, EAxisType.Y_None);
            m_Y.Add(EAxisYNum.Y4, EAxisType.Y_None);
        }

        #region IXmlSerializable メンバ
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public virtual void ReadXml(XmlReader reader)
        {
            // Throws unless the current element's name equals m_Name.
            reader.ReadStartElement(m_Name);

            if ("X" == reader.Name) // 横軸
            {
                // These three reads step from the X start tag to its text, then to its end tag,
                // then past it to the next sibling.
                reader.Read();
                m_X = CXmlCommon.CnvAxisType(reader.Value);
                reader.Read();
                reader.Read();
            }
            while ("Y" == reader.Name)
            {
                EAxisYNum eAxisYNum;
                string s = reader.GetAttribute("AxisYNum");
                eAxisYNum = CXmlCommon.CnvAxisYNum(s);

                // 縦軸
                reader.Read();
                // The indexer overwrites the preset entry, or adds an entry for a slot the
                // constructor did not create.
                m_Y[eAxisYNum] = CXmlCommon.CnvAxisType(reader.Value);

                reader.Read();
                // A false Read means the input has ended, so the loop stops.
                if (false == reader.Read())
                {
                    break;
                }
            }

            reader.ReadEndElement();
        }

        public virtual void WriteXml(XmlWriter writer)
        {
            // 横軸
            writer.WriteElementString("X", m_X.ToString());

            // Each slot is written as the AxisYNum attribute, in the shape ReadXml parses back.
            foreach (EAxisYNum eAxisYNum in m_Y.Keys)
            {
                writer.WriteStartElement("Y");
                writer.WriteAttributeString("AxisYNum", eAxisYNum.ToString());
                writer.WriteValue(m_Y[eAxisYNum].ToString());
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
