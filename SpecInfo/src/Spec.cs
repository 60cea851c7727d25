/*
 * Holds the spec data: flags, a name, an edition code, SaFile entries, and added models loaded
 * from files beside the executable. ReadSpecInfo() asks GetXmlState which of four cases applies.
 * It either reads the user's copy of Spec.xml under roaming application data, or rebuilds it from
 * the installed Spec.xml and Spec2.xml through MargeSpec and saves it there. IsNewPfx and
 * CanUsePfx test an SA number pair against the SaFile list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace SpecInfo
{
 /// <summary>
 /// スペック情報を保持する。
 /// </summary>
 [Serializable]
 public class Spec : IXmlSerializable, IEquatable<Spec>
 {
  #region フィールド
  // 追加モデルリスト
  private List<AddModelID> _AddModelID;

  private bool _IsStanderd;
  private string _SpecName;
  private bool _UseCAN;

  private bool _UseWIBUKey;

  private string _Edition;
  /// <summary>
  /// ReadXml compares the Edition text with these two constants. Only an exact match sets the
  /// matching flag and EditionName; with no match, both flags stay false and the name stays null.
  /// </summary>
  private readonly String cFullEdition = "c99705a0450550269edf28a409a1fe42";
  private readonly String cBasicEdition = "37e4a897e150443f82dbc390b4ace160";

  private bool _IsFullEdition;
  private bool _IsBasicEdition;

  private string _EditionName;

  private List<SaFile> _SaFile;



  #endregion

  #region プロパティ

  /// <summary>
  /// 追加モデルリスト
  /// </summary>
  public List<AddModelID> AddModelID
  {
   get { return _AddModelID; }
  }

  /// <summary>
  /// ディレーティングなしフラグ
  /// </summary>
  public bool IsStanderd
  {
   get { return _IsStanderd; }
  }

  /// <summary>
  /// スペック名称
  /// </summary>
  public string SpecName
  {
   get { return _SpecName; }
  }
  /// <summary>
  /// キャン通信使用可不可フラグ
  /// </summary>
  public bool UseCAN
  {
   get { return _UseCAN; }
  }
  /// <summary>
  /// WIBUKEY使用可不可フラグ
  /// </summary>
  public bool UseWIBUKey
  {
   get { return _UseWIBUKey; }
  }

  /// <summary>
  /// フル版使用可不可フラグ
  /// </summary>
  public bool IsFullEdition
  {
   get { return _IsFullEdition; }
  }

  /// <summary>
  /// ベーシック版使用可不可フラグ
  /// </summary>
  public bool IsBasicEdition
  {
   get { return _IsBasicEdition; }
  }

  /// <summary>
  /// 使用可能なエディションス名称
  /// </summary>
  public string EditionName
  {
   get { return _EditionName; }
  }

  /// <summary>
  /// 型番Listを取得する

  /// </summary>

  public List<SaFile> SaFile
  {
   get { return _SaFile; }

  }

  /// <summary>
  /// プロダクトバーション
  /// </summary>
  public string ProductVersion
  {
   get{ return m_ProductVersion; }
   set{ m_ProductVersion = value;}
  }
  private string m_ProductVersion;

  #endregion

  /// <summary>
  /// コンストラクタ

  /// </summary>
  public Spec()
  {
   // Both lists are created here because ReadXml only appends to them, while
   // MargeSpecPfxVerProductVer and Equals index into them.
   _SaFile = new List<SaFile>();
   _AddModelID = new List<AddModelID>();
  }

  /// <summary>
  /// PFXの更新を表すtrueかどうかを判定する
  /// </summary>
  /// <param name="saHi">型番(上位4桁)</param>
  /// <param name="saLo">型番(下位4桁)</param>
  /// <returns></returns>
  public bool IsNewPfx(int saHi, int saLo)
  {
   // bFound records that some entry shares saHi, and bLower that one of those entries has a
   // smaller low part. Example with entries (10,5) and (10,8): query (10,7) has no exact match and
   // 5 is below 7, so the result is true. Query (10,3) finds the high part but no smaller low, so
   // false. Query (10,8) returns false at once.
   bool bFound = false;
   bool bLower = false;

   //SAに一致していないならば更新できないため、falseを返す

   if (saHi == 0) { return false; }

   for (int i = 0; i < _SaFile.Count; i++)
   {
    //hiが一致

    if (_SaFile[i].SaNoHi == saHi)
    {
     bFound = true;
     //型番が一致したら更新の必要がないため、false

     if (_SaFile[i].SaNoLo == saLo)
     {
      return false;
     }

     //型番が小さかったら更新を促すため、true

     if (_SaFile[i].SaNoLo <= saLo)
     {
      // The outer <= test admits equality, but an equal low part has already returned, so only a
      // strictly smaller stored low part sets bLower.
      if (_SaFile[i].SaNoLo < saLo)
      {
       bLower = true;
      }
     }
    }
   }

   // 指定領域がスペック情報書に無かった場合は更新しない
   if (!bFound)
   {
    return false;
   }
   // 現在のPFXのほうが古い可能性がある
   else if (bLower)
   {
    //型番が小さかったら更新を促すため、true

    return true;
   }
   // 指定領域が見つかったが、SCPのほうが新しいため更新しない

   return false;
  }

  /// <summary>
  /// 指定のSA型番が、このスペック書で使用可能かどうかを判定する
  /// </summary>
  /// <param name="saHi">型番(上位4桁)</param>
  /// <param name="saLo">型番(下位4桁)</param>
  /// <returns>指定のSA型番がスペック情報書に存在すればtrue、無条件でもOKの場合はtrue、存在しなければfalseを返す。</returns>
  public bool CanUsePfx(int saHi, int saLo)
  {
   // The saHi == 0 test sits inside the loop, so 0 is accepted only when the list has at least one
   // entry. An empty list gives false for every pair.
   for (int i = 0; i < _SaFile.Count; i++)
   {
    if (saHi == 0)
    {
     return true;
    }

    // Both parts must match the same entry. For example, (10,5) is rejected against entries (10,8)
    // and (11,5).
    if (_SaFile[i].SaNoHi == saHi && _SaFile[i].SaNoLo == saLo)
    {
     return true;
    }
   }

   // 指定領域が見つからなかった場合はfalse
   return false;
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
  /// 追加モデルを読む。
  /// </summary>
  /// <param name="name">ファイル名。拡張子付き。</param>
  /// <returns></returns>
  private AddModelID GetAddModelID(string name)
  {
   string sPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + name;
   // XmlSerializerオブジェクトを作成
   AddModelID model = null;
   try
   {
    XmlSerializer ser = new XmlSerializer(typeof(AddModelID));
    using (Stream str = new FileStream(sPath, FileMode.Open, FileAccess.Read))
    {
     model = (AddModelID)ser.Deserialize(str);
     str.Close();
    }
    // The model's XML does not carry its file name, so it is set here; WriteXml writes this name
    // back as the reference.
    model.FileName = name;
   }
   catch (Exception)
   {
    return null;
   }
   return model;
  }
  #region IXmlSerializable メンバ
  /// <summary>
  /// XMLから変数への展開
  /// </summary>
  /// <param name="reader">XMLリーダ</param>
  public void ReadXml(System.Xml.XmlReader reader)
  {
   reader.ReadStartElement("Spec");

   //プロダクトバージョン
   if (reader.Name == "ProductVersion")
   {
    m_ProductVersion = reader.ReadElementString("ProductVersion");
   }
   else
   {
    // With no ProductVersion element, the running application's version is used. A user copy
    // without it therefore counts as current in GetXmlState.
    m_ProductVersion = System.Windows.Forms.Application.ProductVersion;
   }

   _IsStanderd = bool.Parse(reader.ReadElementString("IsStanderd"));
   _SpecName = reader.ReadElementString("SpecName");

   _UseCAN = bool.Parse(reader.ReadElementString("UseCAN"));
   // UseWIBUKey is optional and defaults to false. The other elements before the lists are
   // required, and bool.Parse throws on text other than true or false in any letter case.
   if (reader.Name == "UseWIBUKey")
   {
    _UseWIBUKey = bool.Parse(reader.ReadElementString("UseWIBUKey"));
   }
   else
   {
    _UseWIBUKey = false;
   }
   _Edition = reader.ReadElementString("Edition");
   if (_Edition == cFullEdition)
   {
    _IsFullEdition = true;
    _EditionName = "Full Edition";
   }
   else if (_Edition == cBasicEdition)
   {
    _IsBasicEdition = true;
    _EditionName = "Basic Edition";
   }

   while (reader.Name == "SaFile")
   {
    // 型番リストに追加
    SaFile s = new SaFile();
    s.ReadXml(reader);
    _SaFile.Add(s);
   }

   // 追加モデルを読む。
   while ((reader.Name == "AddModeID") || (reader.Name == "AddModelID"))
   {
    // The start tag is read by whichever name the loop matched, so both spellings are accepted.
    // Each reference holds only a FileName child.
    reader.ReadStartElement(reader.Name);
    string name = reader.ReadElementString("FileName");
    // 追加モデル読む。
    AddModelID amodel;
    // The reference's end tag is consumed before the file is loaded, so the reader already sits on
    // the next sibling whether or not loading succeeds.
    reader.ReadEndElement();
    amodel = GetAddModelID(name);
    // A model file that cannot be loaded is skipped, and the remaining references are still read.
    if (amodel == null)
    {
     continue;
    }
    // リストに追加
    _AddModelID.Add(amodel);
   }

   reader.ReadEndElement();
  }

  /// <summary>
  /// 変数からXMLへの展開
  /// </summary>
  /// <param name="writer">XMLライター</param>
  public void WriteXml(System.Xml.XmlWriter writer)
  {
   //プロダクトバージョン
   writer.WriteElementString("ProductVersion", m_ProductVersion);
   writer.WriteElementString("IsStanderd", _IsStanderd.ToString());
   writer.WriteElementString("SpecName", _SpecName.ToString());
   writer.WriteElementString("UseCAN", _UseCAN.ToString());
   writer.WriteElementString("UseWIBUKey", _UseWIBUKey.ToString());
   writer.WriteElementString("Edition", _Edition.ToString());

   for (int i = 0; i < _SaFile.Count; i++)
   {
    writer.WriteStartElement("SaFile");
    _SaFile[i].WriteXml(writer);
    writer.WriteEndElement();
   }

   // Only each model's FileName is written; its values stay in its own file. References whose
   // files failed to load were never added, so they are absent from the written XML.
   foreach (AddModelID amodel in _AddModelID)
   {
    writer.WriteStartElement("AddModelID");
    writer.WriteElementString("FileName", amodel.FileName);
    writer.WriteEndElement();
   }

  }

  #endregion

  /// <summary>
  /// スペック情報をファイルに書き込む。
  /// </summary>
  /// <param name="fileName"></param>
  public void WriteXml(string fileName)
  {
   // FileMode.Create replaces an existing file. Any exception is swallowed, so the caller gets no
   // indication that the write failed.
   string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
    + @"\Dorvatix\SD007-BPC\" + fileName;

   try
   {
    XmlSerializer ser = new XmlSerializer(typeof(Spec));
    using (Stream str = new FileStream(sFilePath, FileMode.Create, FileAccess.Write))
    {
     ser.Serialize(str, this);
     str.Close();
    }
   }
   catch (Exception)
   {
    
   }
  }

  #region スタティック関数
  /// <summary>
  /// スペック情報を読む。
  /// </summary>
  /// <returns></returns>
  static public Spec ReadSpecInfo()
  {
   Spec spec = null;
   Spec spec2 = null;

   // Case 1: no user copy, and the installed Spec.xml equals Spec2.xml, so Spec.xml is copied.
   // Case 2: no user copy, and the two differ. Case 3: the user copy has another product version.
   // Cases 2 and 3 merge the installed files. Case 4: the user copy of the current version is used
   // as is.
   int iState = GetXmlState();
   switch (iState)
   {
    case 1:
     //プロダクトバージョンが同じだった場合
     spec = ReadSpecInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "Spec.xml");
     WriteToAppDataXml( spec );
     break;
    case 2:
    case 3:
     //プロダクトバージョンが異なる・存在しない場合
     spec = ReadSpecInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "Spec.xml");
     spec2 = ReadSpecInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "Spec2.xml");
     // The merge stamps the running product version. Once this write succeeds, the next call finds
     // a current user copy and takes case 4.
     spec = MargeSpec(spec, spec2);
     WriteToAppDataXml(spec);
     break;
    case 4:
     //存在する
     spec = ReadSpecInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Dorvatix\\SD007-BPC" + "\\" + "Spec.xml");
     break;
   }

   return spec;
  }

  static private int GetXmlState()
  {
   Spec sSpec;
   Spec sSpec2;

   string sPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC";
   string sDir = Path.GetDirectoryName(Application.ExecutablePath);

   // The folder is created before any write, because the FileStream with FileMode.Create in
   // WriteToAppDataXml does not create missing folders.
   if ( !Directory.Exists(sPath) )
   {
    Directory.CreateDirectory(sPath);
   }

   if (!File.Exists(sPath + @"\Spec.xml"))
   {
    sSpec = ReadSpecInfo(sDir + "\\" + "Spec.xml");
    sSpec2 = ReadSpecInfo(sDir + "\\" + "Spec2.xml");
    // Spec.Equals ignores added models, so two files that differ only in their added models still
    // give case 1.
    if (sSpec.Equals(sSpec2))
    {
     return 1;
    }
    else
    {
     return 2;
    }
   }
   else
   {
    sSpec = ReadSpecInfo(sPath + @"\Spec.xml");

    // This is a plain string comparison with the running version, so any difference gives case 3
    // and a rebuild.
    if (!sSpec.ProductVersion.Equals(Application.ProductVersion))
    {
     return 3;
    }
    else
    {
     return 4;
    }
   } 
  }

  /// <summary>
  /// AppDataへ書き込む
  /// </summary>
  /// <param name="spec"></param>
  static void WriteToAppDataXml( Spec spec )
  {
   string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC\Spec.xml";
   try
   {
    XmlSerializer ser = new XmlSerializer(typeof(Spec));
    using (Stream str = new FileStream( sFilePath, FileMode.Create, FileAccess.Write ) )
    {
     ser.Serialize(str, spec );
     str.Close();
    }
   }
   catch (Exception)
   {
    
   }
  }

  static Spec MargeSpec(Spec spec, Spec spec2)
  {
    return MargeSpecPfxVerProductVer(spec, spec2);
  }

  /// <summary>
  /// Merges into spec itself and returns it. Spec2 contributes its first SaFile entry, any added
  /// models whose numbers spec lacks, and its Edition. ProductVersion becomes the running
  /// application's version.
  /// </summary>
  static Spec MargeSpecPfxVerProductVer(Spec spec, Spec spec2)
  {
   //PFX、バージョンを主に追加する。
   if (spec.SaFile.Count == 1)
   {
    // With exactly one entry, spec2's first entry replaces it. Otherwise, including an empty list,
    // it is inserted at the front: entries [A, C] plus B give [B, A, C]. spec2 must have at least
    // one SaFile entry.
    spec.SaFile[0] = spec2.SaFile[0];
   }
   else
   {
    spec.SaFile.Insert(0, spec2.SaFile[0]);   
   }
   //追加モデル

   Dictionary<int, AddModelID> dic = new Dictionary<int, AddModelID>();
   // The keys are model numbers. spec is added first so it wins on a duplicate, and spec2 only
   // fills gaps. Example: spec models 3 and 1 plus spec2 models 1 and 2 give 1 (spec), 2 (spec2),
   // 3 (spec) after sorting.
   foreach (AddModelID amodel in spec._AddModelID)
   {
    if (!dic.ContainsKey(amodel.ModelIDNo))
    {
     dic.Add(amodel.ModelIDNo, amodel);
    }
   }

   foreach (AddModelID amodel in spec2._AddModelID)
   {
    if (!dic.ContainsKey(amodel.ModelIDNo))
    {
     dic.Add(amodel.ModelIDNo, amodel);
    }
   }

   spec._AddModelID.Clear();

   if (0 < dic.Keys.Count)
   {
    List<int> lst = new List<int>();
    lst.AddRange(dic.Keys);
    lst.Sort();
    foreach (int n in lst)
    {
     spec._AddModelID.Add(dic[n]);
    }
   }

   spec.ProductVersion = Application.ProductVersion;
   
   // Only the Edition text is copied. The edition flags and EditionName keep the values read for
   // spec, and are only derived again when the saved file is read.
   spec._Edition = spec2._Edition;

   return spec;
  }

  /// <summary>
  /// スペック情報を読む。
  /// </summary>
  /// <param name="sFile">XMLファイルパス</param>
  /// <returns></returns>
  static private Spec ReadSpecInfo(string sFile)
  {
   try
   {
    XmlSerializer ser = new XmlSerializer(typeof(Spec));
    using (Stream str = new FileStream(sFile, FileMode.Open, FileAccess.Read))
    {
     Spec sp = (Spec)ser.Deserialize(str);
     str.Close();
     return sp;
    }
   }
   catch (Exception)
   {
    return null;
   }
  }
  #endregion

  #region IEquatable<Spec> メンバ

  /// <summary>
  /// Added models are not compared. SaFile entries are compared by index over this list's length:
  /// if other has fewer, the index throws and the catch returns false; if it has more, the extras
  /// are ignored. A null other or a null field also ends in the catch.
  /// </summary>
  public bool Equals(Spec other)
  {
   try
   {
    if (!m_ProductVersion.Equals(other.ProductVersion))
    {
     return false;
    }
    if (!_IsStanderd.Equals(other.IsStanderd))
    {
     return false;
    }
    if (!_SpecName.Equals(other.SpecName))
    {
     return false;
    }
    if (!_UseCAN.Equals(other.UseCAN))
    {
     return false;
    }
    if (!_UseWIBUKey.Equals(other.UseWIBUKey))
    {
     return false;
    }
    if (!_Edition.Equals(other._Edition))
    {
     return false;
    }
    for (int i = 0; i < _SaFile.Count; i++)
    {
     if (!_SaFile[i].Equals(other.SaFile[i]))
     {
      return false;
     }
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
