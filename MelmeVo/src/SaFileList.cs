/*
 * Reads a list of SaFile entries from an XML element named SaFileList into a list created at
 * construction. ReadXml keeps reading while the current element is named SaFile, then consumes the
 * closing tag. Writing throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace MelmeVo {
    #region SaFile List
    /// <summary>
    /// BPC-Labで保存したFurture Testのファイルリストを保持するクラス
    /// </summary>
    [Serializable]
    public class SaFileList : IXmlSerializable {
        /// <summary>
        /// Furture Testのファイルリストを保持するリスト
        /// </summary>
        private List<SaFile> _SaFile;

        /// <summary>
        /// Furture Testのファイルリストを保持する要素を取得
        /// </summary>
        public List<SaFile> SaFile {
            // Only a getter exists, but it returns the live list, so callers can still add or
            // remove entries.
            get { return _SaFile; }
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaFileList() {
            _SaFile = new List<SaFile>();
        }
        #endregion

        #region IXmlSerializable メンバ
        /// <summary>
        /// スキーマは提供しないため null を返す
        /// </summary>
        public XmlSchema GetSchema() {
            return null;
        }

        /// <summary>
        /// XMLファイルから構成情報を読み込む
        /// </summary>
        /// <param name="reader">読み込み元のXMLリーダー</param>
        public void ReadXml(XmlReader reader) {
            reader.ReadStartElement("SaFileList");
            // The loop stops at the first node not named SaFile, so each SaFile.ReadXml must
            // advance past its own element for the loop to finish.
            while(reader.Name == "SaFile") {
                SaFile sf = new SaFile();
                sf.ReadXml(reader);
                _SaFile.Add(sf);
            }
            reader.ReadEndElement();
        }

        /// <summary>
        /// XMLへの書き込みはサポートしない
        /// </summary>
        public void WriteXml(XmlWriter writer) {
            throw new NotSupportedException();
        }
        #endregion
    }
    #endregion
}
