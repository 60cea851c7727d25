/*
 * Saves and restores a session snapshot through custom XML: a connection flag, an optional result
 * file name and an optional PfxModel. WriteXml writes a ComeBack element holding Connected, then
 * FileName only when it is set, then the model's own XML. ReadXml reads them back in that same
 * fixed order. Connected is read without a check, so a document lacking it makes ReadXml throw.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PfxControl
{
    /// <summary>
    /// ComeBackをシリアライズ可能にするする
    /// </summary>
    [Serializable]
    public class ComeBack : IXmlSerializable
    {
        private string _LifeFileName;
        private PfxModel  pfx;
        private bool _Connected;
    
        public ComeBack()
        {
        }
        
        /// <summary>大寿命サイクル結果ファイル名</summary>
        public string LifeFileName
        {
            get { return _LifeFileName; }
		    set { _LifeFileName = value; }
        }

        /// <summary>シリアライズするpfxモデル</summary>
        public PfxModel PfxModel
        {
            get { return pfx; }
		    set { pfx = value; }
        }

        /// <summary>恒温槽とのコネクト状態</summary>
        public bool Connected
        {
            get { return _Connected; }
		    set { _Connected = value; }
        }

        /// <summary>
        /// IXmlSerializableの実装、使用されていない
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }
            
        /// <summary>
        /// XMLファイル内のFileName,Connected,PfxModelからオブジェクトを回復する
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            XmlSerializer cbs = new XmlSerializer(typeof(PfxModel));

            // 開始タグ読み飛ばし
            reader.ReadStartElement("ComeBack");

            // A second ComeBack start tag is consumed when present, because the serializer's own
            // root element wraps the ComeBack element that WriteXml emits.
            if (reader.Name == "ComeBack")
            {
                reader.ReadStartElement("ComeBack");
            }

            // Connected
            _Connected = Boolean.Parse(reader.ReadElementString("Connected"));
            // FileName is optional because WriteXml skips it when it is null. When it is absent,
            // the field keeps its existing value.
            if (reader.Name == "FileName")
            {
                _LifeFileName = reader.ReadElementString("FileName");
            }

            // PfxModel
            if (reader.Name == "PfxModel")
            {
                // This is read through XmlSerializer but written by PfxModel.WriteXml, so the two
                // must agree on element layout, starting with an element named PfxModel.
                pfx = (PfxModel)cbs.Deserialize(reader);
            }

            // 終了タグ読み飛ばし
            reader.ReadEndElement();
        }

        /// <summary>
        /// オブジェクトの持つFileName,Connected,PfxModelをタグ内にデータとして格納
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            // 開始タグ
            writer.WriteStartElement("ComeBack");

            // Connected
            writer.WriteElementString("Connected", _Connected.ToString());
            if (_LifeFileName != null)
            {
                writer.WriteElementString("FileName", _LifeFileName);
            }

            // PfxModel
            if (pfx != null)
            {
                pfx.WriteXml(writer);
            }

            // 終了タグ
            writer.WriteEndElement();
        }
        
    }
}
