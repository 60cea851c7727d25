/*
 * Describes one SA header entry: file name, version, date and comment text, an Indep flag, and an
 * SA number split into high and low integer parts. ReadXml reads all seven children as text in a
 * fixed order and parses the last three afterwards; WriteXml writes them back in the same order.
 * Spec.Equals compares list entries through Equals. Spec.IsNewPfx and Spec.CanUsePfx match on
 * SaNoHi and SaNoLo.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SpecInfo
{
 /// <summary>
 /// SAヘッダ情報を表すクラス。
 /// </summary>
 [Serializable]
 public class SaFile : IXmlSerializable, IEquatable<SaFile>
 {
  /// <summary>
  /// ファイル名
  /// </summary>
  private string _FileName;
  public string FileName
  {
   set { _FileName = value; }
   get { return _FileName; }
  }

  /// <summary>
  /// バージョン情報
  /// </summary>
  private string _Version;
  public string Version
  {
   set { _Version = value; }
   get { return _Version; }
  }

  /// <summary>
  /// 日付
  /// </summary>
  private string _Date;
  public string Date
  {
   set { _Date = value; }
   get { return _Date; }
  }

  /// <summary>
  /// コメント
  /// </summary>
  private string _Comment;
  public string Comment
  {
   set { _Comment = value; }
   get { return _Comment; }
  }

  /// <summary>
  /// 固有のSAファイルかどうか
  /// </summary>
  private bool _Indep;
  public bool Indep
  {
   set { _Indep = value; }
   get { return _Indep; }
  }
  /// <summary>
  /// SA型番上位
  /// </summary>
  private int _SaNoHi;
  public int SaNoHi
  {
   set { _SaNoHi = value; }
   get { return _SaNoHi; }
  }
  /// <summary>
  /// SA型番下位
  /// </summary>
  private int _SaNoLo;
  public int SaNoLo
  {
   set { _SaNoLo = value; }
   get { return _SaNoLo; }
  }

  #region IXmlSerializable メンバ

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
   // The caller's loop leaves the reader on a SaFile start tag. This method consumes everything
   // through the matching end tag, so the next entry or element follows.
   reader.ReadStartElement("SaFile");

   _FileName = reader.ReadElementString("FileName");
   _Version = reader.ReadElementString("Version");
   _Date = reader.ReadElementString("Date");
   _Comment = reader.ReadElementString("Comment");
   // 値を文字列に出力

   string sTemp;
   string sTemp2;
   string sTemp3;

   // Read as plain text, so a malformed value cannot throw here. With TryParse below, text such as
   // "x" in SaNoHi ends up as 0 and the entry still loads.
   sTemp = reader.ReadElementString("Indep");
   sTemp2 = reader.ReadElementString("SaNoHi");
   sTemp3 = reader.ReadElementString("SaNoLo");

   reader.ReadEndElement();

   // 変換できない場合は既定値
   bool.TryParse( sTemp, out _Indep);
   int.TryParse(sTemp2, out _SaNoHi);
   int.TryParse(sTemp3, out _SaNoLo);
  }

  /// <summary>
  /// 変数からXMLへの展開
  /// </summary>
  /// <param name="writer">XMLライター</param>
  public void WriteXml(System.Xml.XmlWriter writer)
  {
   writer.WriteElementString("FileName", _FileName);
   writer.WriteElementString("Version", _Version );
   writer.WriteElementString("Date", _Date );
   writer.WriteElementString("Comment", _Comment );
   writer.WriteElementString("Indep", _Indep.ToString() );
   writer.WriteElementString("SaNoHi", _SaNoHi.ToString() );
   writer.WriteElementString("SaNoLo", _SaNoLo.ToString() );
  }

  #endregion

  #region IEquatable<Spec> メンバ

  /// <summary>
  /// Static string.Equals treats two null strings as equal, so missing text fields compare equal. A
  /// null other throws on its first property access, and the catch returns false.
  /// </summary>
  public bool Equals(SaFile other)
  {
   try
   {
    if (!string.Equals(_FileName, other.FileName))
    {
     return false;
    }
    if (!string.Equals(_Version, other.Version))
    {
     return false;
    }
    if (!string.Equals(_Date, other.Date))
    {
     return false;
    }
    if (!string.Equals(_Comment, other.Comment))
    {
     return false;
    }
    if (!_Indep.Equals(other.Indep))
    {
     return false;
    }
    if (!_SaNoHi.Equals(other.SaNoHi))
    {
     return false;
    }
    if (!_SaNoLo.Equals(other.SaNoLo))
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
