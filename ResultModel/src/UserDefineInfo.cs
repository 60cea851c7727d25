using System.IO;        
using MelmeVo;
using System.Xml;
using System.Xml.Serialization;

namespace ResultModel
{
    /// <summary>
    /// ユーザー定義を管理するクラス
    /// </summary>
    public class UserDefineInfo : IXmlSerializable
    {
        /// <summary>
        /// XMLのトップ要素名
        /// </summary>
        private const string USER_DEFINE_INFO = "UserDefineInfo";

        /// <summary>
        /// 選択項目のオブジェクト
        /// </summary>
        private FormSelectInfo info;

        /// <summary>
        /// 紐付け図表のオブジェクト
        /// </summary>
        private GraphCustomData custom;

        /// <summary>
        /// スキーマを取得します。
        /// </summary>
        /// <returns>スキーマ</returns>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        #region 公開メソッド
        /// <summary>
        /// 読み込みを行います。
        /// </summary>
        /// <param name="reader">PFX情報が記述されているXMLReader</param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Missing parts are created before reading, so a default-constructed instance can be
            // filled from XML.
            if (this.info == null)
            {
                this.info = new FormSelectInfo();
            }
            if (this.custom == null)
            {
                this.custom = new GraphCustomData();
            }

            // The parts must appear in this order inside the top element: selection info first,
            // then graph data.
            reader.ReadStartElement(USER_DEFINE_INFO);
            this.info.ReadXml(reader);
            this.custom.ReadXml(reader);
            reader.ReadEndElement();
        }

        /// <summary>
        /// 書き込みを行います。
        /// </summary>
        /// <param name="writer">PFX情報を書き込むためのXML</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // info and custom must be set before writing. GraphCustomData.WriteXml leaves its
            // element open, and this end element closes it; XmlSerializer closes the root element.
            // ReadXml's ReadEndElement reads that same GraphCustomData end tag.
            this.info.WriteXml(writer);
            this.custom.WriteXml(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// ストリームを取得します。
        /// </summary>
        /// <returns>ストリーム</returns>
        public System.IO.MemoryStream GetStream()
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // The stream position is left at the end after serializing, so callers must rewind
            // before reading.
            XmlSerializer serializer = new XmlSerializer(typeof(UserDefineInfo));
            serializer.Serialize(ms, this);
            return ms;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択項目を含むオブジェクトを取得・設定します。
        /// </summary>
        public FormSelectInfo Info
        {
            get { return this.info; }
            set { this.info = value; }
        }

        /// <summary>
        /// 紐付けを含むオブジェクトを取得・設定します。
        /// </summary>
        public GraphCustomData Custom
        {
            get { return this.custom; }
            set { this.custom = value; }
        }
        #endregion
    }
}
