/*
 * Keeps 15 IP address slots and moves them to and from XML as a run of ADDR elements, with an
 * empty slot written as NONE.
 */
using System;
using System.Net;
using System.Xml.Serialization;

namespace MelmeVo
{
    [Serializable]
    public class IPAddressBackup : IXmlSerializable
    {

        private IPAddress[] m_PfxIpAdress;


        public IPAddressBackup()
        {
            m_PfxIpAdress = new IPAddress[15];
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public IPAddress[] PfxIpAdress
        {
            get { return m_PfxIpAdress; }
        }

        /// <summary>
        /// Copies element by element, so the source must have at most 15 entries; slots past its
        /// length keep their old contents.
        /// </summary>
        public void CopyFrom(IPAddress[] ipAdress)
        {
            for (int i = 0; i < ipAdress.Length; i++)
            {
                m_PfxIpAdress[i] = ipAdress[i];
            }
        }


        public void ReadXml(System.Xml.XmlReader reader)
        {
            reader.ReadStartElement("IPAddressBackup");

            // Exactly 15 ADDR elements are read inside an IPAddressBackup element; NONE, or text
            // that TryParse rejects, leaves the slot null.
            for (int i = 0; i < m_PfxIpAdress.Length; i++)
            {
                m_PfxIpAdress[i] = null;
                string strAdress = reader.ReadElementString("ADDR");
                if (strAdress != null)
                {
                    if ("NONE" != strAdress)
                    {
                        IPAddress.TryParse(strAdress, out m_PfxIpAdress[i]);

                    }
                }

            }
            reader.ReadEndElement();
        }

        /// <summary>
        /// Only the ADDR elements are written here; the enclosing IPAddressBackup element that
        /// ReadXml expects is left to the caller.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            for (int i = 0; i < m_PfxIpAdress.Length; i++)
            {
                if (m_PfxIpAdress[i] == null)
                {
                    writer.WriteElementString("ADDR", "NONE");
                }
                else
                {
                    writer.WriteElementString("ADDR", m_PfxIpAdress[i].ToString());
                }
            }
        }
    }
}
