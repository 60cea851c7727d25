/*
 * Holds four on/off flags that choose which series (voltage, current, SOC, chamber) appear in
 * thumbnails, and round-trips them through XML. WriteXml writes one child element per flag as
 * True/False text, and ReadXml reads them back. Clone and Merge both copy all four flags through
 * Copy.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace BxGraphViewer2.Svc.Settings {
    /// <summary>
    /// サムネイル詳細設定
    /// </summary>
    public class CThumbnailSettings : IXmlSerializable, ICloneable {

        protected bool m_EnableVoltage       = true;
        protected bool m_EnableCurrent       = true;
        protected bool m_EnableSoc           = false;
        protected bool m_EnableChamber           = false;

        public bool EnableVoltage {
            get { return m_EnableVoltage; }
            set { m_EnableVoltage = value; }
        }
        public bool EnableCurrent {
            get { return m_EnableCurrent; }
            set { m_EnableCurrent = value; }
        }
        public bool EnableSoc {
            get { return m_EnableSoc; }
            set { m_EnableSoc = value; }
        }
        public bool EnableChamber {
            get { return m_EnableChamber; }
            set { m_EnableChamber = value; }
        }
        public XmlSchema GetSchema() {
            return null;
        }

        public void ReadXml( System.Xml.XmlReader reader ) {
            // ReadXml consumes the enclosing ThumbnailSettings element itself. WriteXml writes
            // only the children and leaves the enclosing element to the caller.
            reader.ReadStartElement( "ThumbnailSettings" );
            // Children are matched in the fixed order Voltage, Current, Soc, Chamber, and an
            // absent element leaves that flag unchanged. For each element, Read moves to its text
            // and Boolean.Parse converts it, throwing FormatException on anything but true/false
            // in any letter case. Two more Reads then step past the end tag.
            if ( "Voltage" == reader.Name ) {
                reader.Read();
                m_EnableVoltage = Boolean.Parse( reader.Value );
                reader.Read();
                reader.Read();
            }
            if ( "Current" == reader.Name ) {
                reader.Read();
                m_EnableCurrent = Boolean.Parse( reader.Value );
                reader.Read();
                reader.Read();
            }
            if ( "Soc" == reader.Name ) {
                reader.Read();
                m_EnableSoc = Boolean.Parse( reader.Value );
                reader.Read();
                reader.Read();
            }
            if ( "Chamber" == reader.Name ) {
                reader.Read();
                m_EnableChamber = Boolean.Parse( reader.Value );
                reader.Read();
                reader.Read();
            }
            reader.ReadEndElement();
        }

        public void WriteXml( System.Xml.XmlWriter writer ) {
            writer.WriteElementString( "Voltage", m_EnableVoltage.ToString() );
            writer.WriteElementString( "Current", m_EnableCurrent.ToString() );
            writer.WriteElementString( "Soc", m_EnableSoc.ToString() );
            writer.WriteElementString( "Chamber", m_EnableChamber.ToString() );
        }

        /// <summary>
        /// 複製します。
        /// </summary>
        /// <returns></returns>
        public object Clone() {
            // The copy starts from the field defaults, and Copy then overwrites all four flags.
            CThumbnailSettings ret = new CThumbnailSettings();
            Copy( this, ret );
            return ret;
        }

        /// <summary>
        /// SettingClassをマージします
        /// </summary>
        /// <param name="settings">取得先のSettingClass</param>
        public void Merge( CThumbnailSettings settings ) {
            // Overwrites all four flags of this instance with those of settings.
            Copy( settings, this );
        }

        protected void Copy( CThumbnailSettings src, CThumbnailSettings dst ) {
            dst.EnableVoltage = src.EnableVoltage;
            dst.EnableCurrent = src.EnableCurrent;
            dst.EnableSoc     = src.EnableSoc;
            dst.EnableChamber     = src.EnableChamber;
        }
    }
}
