/*
 * Keeps the axis layout of each graph pane, Profile, Iv and Life, and saves it to XML. The
 * constructor sets each pane's X axis and four Y slots, and marks unused slots Y_None. WriteXml
 * writes each pane under an element named by its Name. ReadXml enters the wrapper element and
 * passes each child to the pane whose Name matches, so a change to a Name changes both what is
 * written and what is matched on read.
 */
using System.Xml;
using System.Xml.Serialization;

using BxGraphViewer2.DrawingEngine;

namespace BxGraphViewer2.Svc.Settings {
	/// <summary>
	/// グラフパネルの表示/非表示の保持
	/// </summary>
	public class CGraphPaneSettings : IXmlSerializable {
		protected CAxisSettings m_Profile;
		protected CAxisSettings m_Iv;
		protected CAxisSettings m_Life;


		public CAxisSettings Profile {
			get { return m_Profile; }
		}
		public CAxisSettings Iv {
			get { return m_Iv; }
		}
		public CAxisSettings Life {
			get { return m_Life; }
		}
		public CGraphPaneSettings() {
			m_Profile = new CAxisSettings();
			m_Profile.Name = "Profile";
			m_Profile.X = EAxisType.X_Time;
			// Profile starts with only the voltage axis shown.
			m_Profile.Y[ EAxisYNum.Y1 ] = EAxisType.Y_Volt;
			m_Profile.Y[ EAxisYNum.Y2 ] = EAxisType.Y_None;
			m_Profile.Y[ EAxisYNum.Y3 ] = EAxisType.Y_None;
			m_Profile.Y[ EAxisYNum.Y4 ] = EAxisType.Y_None;

			m_Iv = new CAxisSettings();
			m_Iv.Name = "Iv";
			m_Iv.X = EAxisType.X_IvCurrent;
			m_Iv.Y[ EAxisYNum.Y1 ] = EAxisType.Y_IvResistance;
			m_Iv.Y[ EAxisYNum.Y2 ] = EAxisType.Y_IvDeltaVoltage;
			m_Iv.Y[ EAxisYNum.Y3 ] = EAxisType.Y_None;
			m_Iv.Y[ EAxisYNum.Y4 ] = EAxisType.Y_None;

			m_Life = new CAxisSettings();
			m_Life.Name = "Life";
			m_Life.X = EAxisType.X_LifeCycle;
			m_Life.Y[ EAxisYNum.Y1 ] = EAxisType.Y_LifeAh;
			m_Life.Y[ EAxisYNum.Y2 ] = EAxisType.Y_None;
			m_Life.Y[ EAxisYNum.Y3 ] = EAxisType.Y_None;
			m_Life.Y[ EAxisYNum.Y4 ] = EAxisType.Y_None;
		}


		//
		// IXmlSerializable
		//
		#region IXmlSerializable

		/// <summary>
		/// スキーマを作成する
		/// </summary>
		public System.Xml.Schema.XmlSchema GetSchema() {
			// Returning null is what IXmlSerializable expects when no schema is given.
			return null;
		}

		/// <summary>
		/// データを読み込む
		/// </summary>
		/// <param name="reader">読み込みを行うXmlReader</param>
		public void ReadXml( XmlReader reader ) {
			// Takes the wrapper element's name from the reader itself, so any wrapper name is
			// accepted.
			reader.ReadStartElement( reader.Name );

			// Each pane is checked once, in the order Profile, Iv, Life, which is the order
			// WriteXml writes them.
			if( m_Profile.Name == reader.Name ) {
				m_Profile.ReadXml( reader );
			}
			if( m_Iv.Name == reader.Name ) {
				m_Iv.ReadXml( reader );
			}
			if( m_Life.Name == reader.Name ) {
				m_Life.ReadXml( reader );
			}
			reader.ReadEndElement();
		}

		/// <summary>
		/// データを書き出す
		/// </summary>
		/// <param name="writer">書き出しを行うXmlWriter</param>
		public void WriteXml( XmlWriter writer ) {
			// Each pane writes its own content inside an element named after it, which ReadXml
			// then matches by Name.
			writer.WriteStartElement( m_Profile.Name );
			m_Profile.WriteXml( writer );
			writer.WriteEndElement();

			writer.WriteStartElement( m_Iv.Name );
			m_Iv.WriteXml( writer );
			writer.WriteEndElement();

			writer.WriteStartElement( m_Life.Name );
			m_Life.WriteXml( writer );
			writer.WriteEndElement();
		}

		#endregion
	}
}
