/*
 * Keeps three unit choices as booleans and exposes each one as a unit string; the XML holds the
 * booleans as PowCapa, Mass and Volume, in that order. ReadCommonSettingInfo deserializes
 * CommonSetting.xml from a fixed folder under the user's roaming application data. On any failure
 * it returns a fresh instance with all flags false, so the strings become Wh, g and l.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace SpecInfo
{
 /// <summary>
 /// 共通設定を保持する。
 /// </summary>
 [Serializable]
 public class CommonSetting : IXmlSerializable
 {

  private bool _PowCapa;
  public string PowCapa
  {
   get
   {
    // Example: bPowCapa true gives "kWh"; false, the default, gives "Wh".
    return _PowCapa ? "kWh" : "Wh";
   }
  }

  private bool _Mass;
  public string Mass
  {
   get
   {
    return _Mass ? "kg" : "g";
   }
  }

  private bool _Volume;
  public string Volume
  {
   get
   {
    // Here true maps to "ml" and false maps to "l", so true selects the smaller unit, while for
    // the other two properties true selects the larger one.
    return _Volume ? "ml" : "l";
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

  /// <summary>
  /// XMLスキーマのインスタンスを返す
  /// </summary>
  /// <remarks>IXmlSerializable派生クラスはnullを返す。ただしそのようなXMLを外部から呼び出すのを防ぐため、XmlSchemaProviderAttributeをつけた空のメソッドを用意しておくか（publicなメソッドか否かは関係なく有効）、OKならGetSchemaメソッドに例外 をつけておく</remarks>
  /// <returns>XMLスキーマのインスタンス</returns>
  public System.Xml.Schema.XmlSchema GetSchema()
  {
   throw new NotImplementedException();
  }

  /// <summary>
  /// XMLから変数への展開
  /// </summary>
  /// <param name="reader">XMLリーダ</param>
  public void ReadXml(System.Xml.XmlReader reader)
  {
   reader.ReadStartElement("CommonSetting");

   // bool.Parse accepts the True/False text that bool.ToString writes in WriteXml. Any other text
   // throws, and ReadCommonSettingInfo absorbs that by returning defaults.
   _PowCapa = bool.Parse(reader.ReadElementString("PowCapa"));
   _Mass = bool.Parse(reader.ReadElementString("Mass"));
   _Volume = bool.Parse(reader.ReadElementString("Volume"));

   reader.ReadEndElement();
  }

  /// <summary>
  /// 変数からXMLへの展開
  /// </summary>
  /// <param name="writer">XMLライター</param>
  public void WriteXml(System.Xml.XmlWriter writer)
  {
   writer.WriteElementString("PowCapa", _PowCapa.ToString());
   writer.WriteElementString("Mass", _Mass.ToString());
   writer.WriteElementString("Volume", _Volume.ToString());
  }


  /// <summary>
  /// 共通設定を読む。
  /// </summary>
  /// <returns></returns>
  static public CommonSetting ReadCommonSettingInfo()
  {
   string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
    + @"\Dorvatix\SD007-BPC\" + "CommonSetting.xml";

   try
   {
    XmlSerializer ser = new XmlSerializer(typeof(CommonSetting));
    // A missing folder or file throws here and lands in the catch below, as does any
    // deserialization error.
    using (Stream str = new FileStream(sFilePath, FileMode.Open, FileAccess.Read))
    {
     CommonSetting sp = (CommonSetting)ser.Deserialize(str);
     str.Close();
     return sp;
    }
   }
   catch (Exception)
   {
    return new CommonSetting();
   }
  }
 }
}
