using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace SpecInfo
{
 /// <summary>
 /// SA型番リストクラス
 /// </summary>
 [Serializable]
 public class SaFileList : IXmlSerializable
 {
  /// <summary>
  /// SA Fileインスタンス
  /// </summary>
  private List<SaFile> _SaFile;

  /// <summary>
  /// SaFileのリストを取得する
  /// </summary>
  /// <returns></returns>
  public List<SaFile> SaFile
  {
   get { return _SaFile; }
  }

  /// <summary>
  /// コンストラクタ

  /// </summary>
  public SaFileList()
  {
   _SaFile = new List<SaFile>();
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
   // Reads every consecutive SaFile child; zero entries gives an empty list.
   reader.ReadStartElement("SaFileList");

   while (reader.Name == "SaFile")
   {
    // リストに追加
    SaFile s = new SaFile();
    s.ReadXml(reader);
    _SaFile.Add(s);
   }

   reader.ReadEndElement();
  }

  /// <summary>
  /// 変数からXMLへの展開
  /// </summary>
  /// <param name="writer">XMLライター</param>
  public void WriteXml(System.Xml.XmlWriter writer)
  {
   // ここには到達しないが、
   // IXmlSerializableをクラス宣言したら実装が必要なため定義しておく。
   throw new NotImplementedException();
  }
 }


}
