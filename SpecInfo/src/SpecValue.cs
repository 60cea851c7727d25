/*
 * Holds one spec value: ID, caption, resolution, format, value, Min and Max limits, suffix, byte
 * size, Cansel and an option flag. ToKiValue turns it into an IKiValue. ReadXml and WriteXml
 * handle eleven children in one fixed order, AddModelID wraps each one in a SpecValue element, and
 * Equals compares all eleven fields.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using MelmeVo;

namespace SpecInfo
{
 /// <summary>
 /// スペック値
 /// </summary>
 [Serializable]
 public class SpecValue : IXmlSerializable, IEquatable<SpecValue>
 {
  // ID
  private int _Id;
  // Caption
  private string sCaption;
  // Resulution
  private double dResolution;
  // Format
  private string sFormat;
  // Value
  private double dValue;
  // Min
  private double _dMin;
  // Max
  private double _dMax;
  // Suffix
  private string sSuffix;
  //ByteSize
  private int _ByteSize;
  //Cansel
  private int _iCansel;
  //Option Enable
  private bool _EnableOption;
  /// <summary>
  /// AddModelID.ReadXml needs parameterless construction, because it creates each entry empty and
  /// fills it through ReadXml.
  /// </summary>
  public SpecValue()
  {
  }

  /// <summary>
  /// The values are passed in DefaultValue's parameter order with no power-of-ten suffix scaling;
  /// the argument order must match that constructor.
  /// </summary>
  public IKiValue ToKiValue()
  {
   // The value text is dValue formatted with sFormat. For example, 12.5 with "0.00" gives "12.50"
   // where the decimal separator is a period. The other fields pass through unchanged, and the
   // argument after _EnableOption is fixed to true.
   return new DefaultValue(_Id, sCaption, dValue.ToString(sFormat), _dMin, _dMax, dResolution, sFormat, sSuffix, EngineeringSuffixMode.ESM_NORMAL, _EnableOption, true, _iCansel, _ByteSize );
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
   // Every child is required in this order, and the Parse calls throw on bad text. That fails the
   // whole AddModelID load, so Spec skips that model.
   reader.ReadStartElement("SpecValue");

   _Id = int.Parse(reader.ReadElementString("Id"));
   sCaption = reader.ReadElementString("Caption");
   // Numbers are parsed with the current culture, which matches the plain ToString calls in
   // WriteXml.
   dResolution = double.Parse(reader.ReadElementString("Resolution"));
   sFormat = reader.ReadElementString("Format");
   dValue = double.Parse(reader.ReadElementString("Value"));
   _dMin = double.Parse(reader.ReadElementString("Min"));
   _dMax = double.Parse(reader.ReadElementString("Max"));
   sSuffix = reader.ReadElementString("Suffix");
   // EnableOption comes before ByteSize and Cansel in the XML, although it is declared last among
   // the fields.
   _EnableOption = bool.Parse(reader.ReadElementString("EnableOption"));
   _ByteSize = int.Parse(reader.ReadElementString("ByteSize"));
   _iCansel = int.Parse(reader.ReadElementString("Cansel"));

   reader.ReadEndElement();
  }

  /// <summary>
  /// 変数からXMLへの展開
  /// </summary>
  /// <param name="writer">XMLライター</param>
  public void WriteXml(System.Xml.XmlWriter writer)
  {
   writer.WriteElementString("Id", _Id.ToString());
   writer.WriteElementString("Caption", sCaption);
   writer.WriteElementString("Resolution", dResolution.ToString());
   writer.WriteElementString("Format", sFormat);
   writer.WriteElementString("Value", dValue.ToString());
   writer.WriteElementString("Min", _dMin.ToString());
   writer.WriteElementString("Max", _dMax.ToString());
   writer.WriteElementString("Suffix", sSuffix);
   writer.WriteElementString("EnableOption", _EnableOption.ToString());
   writer.WriteElementString("ByteSize", _ByteSize.ToString() );
   writer.WriteElementString("Cansel", _iCansel.ToString() );
  }



  /// <summary>
  /// IDを取得する
  /// </summary>
  /// <returns></returns>
  public int ID
  {
   get{return _Id;}
  }




  #region IEquatable<Spec> メンバ

  /// <summary>
  /// Double.Equals treats NaN as equal to NaN, so two NaN values compare equal. Strings use static
  /// string.Equals, where two nulls are equal. A null other throws, and the catch returns false.
  /// </summary>
  public bool Equals(SpecValue other)
  {
   try
   {
    if (!_Id.Equals(other.ID))
    {
     return false;
    }
    if (!string.Equals(sCaption, other.sCaption))
    {
     return false;
    }
    if (!dResolution.Equals(other.dResolution))
    {
     return false;
    }
    if (!string.Equals(sFormat, other.sFormat))
    {
     return false;
    }
    if (!dValue.Equals(other.dValue))
    {
     return false;
    }
    if (!_dMin.Equals(other._dMin))
    {
     return false;
    }
    if (!_dMax.Equals(other._dMax))
    {
     return false;
    }
    if (!string.Equals(sSuffix, other.sSuffix))
    {
     return false;
    }
    if (!_EnableOption.Equals(other._EnableOption))
    {
     return false;
    }
    if (!_ByteSize.Equals( other._ByteSize) )
    {
     return false;
    }
    if (!_iCansel.Equals(other._iCansel))
    {
     return false;
    }
   }
   catch
   {
    return false;
   }
   return true;
  }

  #endregion
 }
}
