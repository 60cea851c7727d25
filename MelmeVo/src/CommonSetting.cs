/*
 * Holds three unit choices as booleans, maps each to a unit label, and reads and writes them as
 * three XML elements in a fixed order. ReadCommonSettingInfo deserializes CommonSetting.xml from
 * the per-user application data folder with DTD processing prohibited and no resolver. On any
 * exception, such as a missing file or an unparsable value, it returns a new instance with all
 * flags false.
 */
namespace MelmeVo
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;

	//************************************************************************************
	// 共通設定クラス
	//************************************************************************************
	[Serializable()]
	public class CommonSetting : IXmlSerializable
	{
		private bool _PowCapa;
		private bool _Mass;
		private bool _Volume;

		#region コンストラクタ
		public CommonSetting ()
		{
		}
		#endregion

		#region プロパティ
		public string PowCapa
		{
			get
			{
				// True gives "kWh", and the default false gives "Wh".
				if (true == this._PowCapa)
					return "kWh";
				else
					return "Wh";
			}
		}
		public string Mass
		{
			get
			{
				if (true == this._Mass)
					return "kg";
				else
					return "g";
			}
		}
		public string Volume
		{
			get
			{
				// Here true gives "ml" and false gives "l".
				if (true == this._Volume)
					return "ml";
				else
					return "l";
			}
		}
		public bool bPowCapa
		{
			get
			{
				return _PowCapa;
			}
			set
			{
				_PowCapa = value;
			}
		}
		public bool bMass
		{
			get
			{
				return _Mass;
			}
			set
			{
				_Mass = value;
			}
		}
		public bool bVolume
		{
			get
			{
				return _Volume;
			}
			set
			{
				_Volume = value;
			}
		}
		#endregion

		#region IXmlSerializable メンバ

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			throw new NotImplementedException();
		}

		public void ReadXml( System.Xml.XmlReader reader )
		{
			// Elements must follow in the order PowCapa, Mass, Volume. Boolean.Parse accepts
			// "True" or "False" in any case and throws on anything else, which the loader's catch
			// turns into defaults.
			reader.ReadStartElement("CommonSetting");

			this._PowCapa = Boolean.Parse(reader.ReadElementString("PowCapa"));
			this._Mass = Boolean.Parse(reader.ReadElementString("Mass"));
			this._Volume = Boolean.Parse(reader.ReadElementString("Volume"));
			
			reader.ReadEndElement();
		}

		/// <summary>
		/// No root element is written here: XmlSerializer writes the CommonSetting element around
		/// these three, and ReadXml expects to consume that element.
		/// </summary>
		public void WriteXml( System.Xml.XmlWriter writer )
		{
			writer.WriteElementString("PowCapa", _PowCapa.ToString());
			writer.WriteElementString("Mass", _Mass.ToString());
			writer.WriteElementString("Volume", _Volume.ToString());
		}

		#endregion

		/// <summary>
		/// 共通設定を取得する。
		/// 成功したら、CommonSettingのオブジェクトが返る。
		/// </summary>
		/// <returns></returns>
		public static CommonSetting ReadCommonSettingInfo()
		{
			string path = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\" + "CommonSetting.xml";

			CommonSetting common;
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CommonSetting));
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (System.IO.Stream reader = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				using (XmlReader xmlReader = XmlReader.Create(reader, settings))
				{
					// The explicitly configured XmlReader is passed in, so the DTD and resolver
					// restrictions apply during deserialization.
					common = (CommonSetting)serializer.Deserialize(xmlReader);
					reader.Close();
				}
			}
			catch (Exception)
			{
				return new CommonSetting();
			}
			return common;
		}
	}
	
}
