/*
 * Holds one added model read from its own XML file: supply and load names with their volt and
 * current text, charge and discharge power limits, a model number and a list of SpecValue entries.
 * ReadXml and WriteXml handle the children in the same fixed order. The enclosing AddModelID
 * element comes from the serializer. FileName is not in the XML; Spec.GetAddModelID sets it after
 * loading.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace SpecInfo
{
 /// <summary>
 /// 追加モデル情報。

 /// </summary>
 [Serializable]
 public class AddModelID : IXmlSerializable
 {
  /// <summary>
  /// ファイル名。
  /// </summary>
  string fileName;
  /// <summary>
  /// 型番
  /// </summary>
  int modelIDNo;
  /// <summary>
  /// 電源名
  /// </summary>
  string psName;
  string psVolt;
  string psCurr;
  /// <summary>
  /// 負荷名
  /// </summary>
  string plzName;
  string plzVolt;
  string plzCurr;
  private double _ChgPowLim;
  private double _DisPowLim;
  /// <summary>
  /// スペック値。
  /// </summary>
  List<SpecValue> specValue;

  /// <summary>
  /// コンストラクタ
  /// </summary>
  public AddModelID()
  {
    // Created here so the SpecValue loop in ReadXml can append to it, and so a model with no
    // SpecValue children has an empty list rather than null.
    specValue = new List<SpecValue>();
  }

  #region プロパティ
  /// <summary>
  /// ファイル名を取得・設定する。
  /// </summary>
  public string FileName
  {
   set { fileName = value; }
   get { return fileName; }
  }

  /// <summary>
  /// 型番を取得する。
  /// </summary>
  public int ModelIDNo
  {
   get { return modelIDNo; }
  }

  /// <summary>
  /// 電源名を取得する。
  /// </summary>
  public string PsName
  {
   get { return psName; }
  }

  /// <summary>
  /// 負荷名を取得する
  /// </summary>
  public string PlzName
  {
   get { return plzName; }
  }

  /// <summary>
  /// スペック値を取得する
  /// </summary>
  public List<SpecValue> SpecValue
  {
   get { return specValue; }
  }
  public double ChgPowLim
  {
   get { return _ChgPowLim; }
  }
  public double DisPowLim
  {
   get { return _DisPowLim; }
  }

  #endregion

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
   // Every child must appear in exactly this order. A missing or misplaced one makes
   // ReadElementString throw, and int.Parse or double.Parse throw on bad text; Spec.GetAddModelID
   // turns either failure into a null model.
   reader.ReadStartElement("AddModelID");

   modelIDNo = int.Parse(reader.ReadElementString("ModelIDNo"));
   psName = reader.ReadElementString("PsName");
   psVolt = reader.ReadElementString("PsVolt");
   psCurr = reader.ReadElementString("PsCurr");
   plzName = reader.ReadElementString("PlzName");
   plzVolt = reader.ReadElementString("PlzVolt");
   plzCurr = reader.ReadElementString("PlzCurr");
   _ChgPowLim = double.Parse(reader.ReadElementString("ChgPowLim"));
   _DisPowLim = double.Parse(reader.ReadElementString("DisPowLim"));

   // 型番情報を読む。
   while (reader.Name == "SpecValue")
   {
    SpecValue s = new SpecValue();
    s.ReadXml(reader);
    specValue.Add(s);
   }
   reader.ReadEndElement();
  }

  /// <summary>
  /// 変数からXMLへの展開
  /// </summary>
  /// <param name="writer">XMLライター</param>
  public void WriteXml(System.Xml.XmlWriter writer)
  {
   writer.WriteElementString("ModelIDNo", modelIDNo.ToString());
   writer.WriteElementString("PsName", psName);
   writer.WriteElementString("PsVolt", psVolt);
   writer.WriteElementString("PsCurr", psCurr);
   writer.WriteElementString("PlzName", plzName);
   writer.WriteElementString("PlzVolt", plzVolt);
   writer.WriteElementString("PlzCurr", plzCurr);
   writer.WriteElementString("ChgPowLim", _ChgPowLim.ToString());
   writer.WriteElementString("DisPowLim", _DisPowLim.ToString());

   for (int i = 0; i < specValue.Count; i++)
   {
    // SpecValue.WriteXml writes only child elements, so the wrapper is added here to give ReadXml
    // the SpecValue start tag it expects.
    writer.WriteStartElement("SpecValue");
    specValue[i].WriteXml(writer);
    writer.WriteEndElement();
   }
  }
 }
}
