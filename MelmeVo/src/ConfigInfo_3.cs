/*
 * Holds a set of configuration switches read from an XML element named ConfigInfo_3, each kept as
 * the raw text of its child element. Thirteen string fields sit behind plain get/set properties.
 * ReadXml fills them through those properties in one fixed sequence and then consumes the closing
 * tag, so an enclosing reader can carry on after this element. Writing throws, so instances can be
 * created from XML by XmlSerializer but never written back out.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace MelmeVo {
    #region Config3 Information
    /// <summary>
    /// 構成情報3を保持するクラス
    /// </summary>
    [Serializable]
    public class ConfigInfo_3 : IXmlSerializable {
        /// <summary>
        /// TCP-Port10000にて文字コマンド制御するかを設定
        /// </summary>
        private string _TextCommandFlag;

        /// <summary>
        /// CV Limit 時のみAutoFineとして異なる表示を行うか否かを設定
        /// </summary>
        private string _CVLimitAutoFineFlag;

        /// <summary>
        /// PFX2511タイプの測定を行うか否かを設定
        /// </summary>
        private string _PFX2511Flag;

        /// <summary>
        /// ExtTrigをLowレベルでAssertにする対応を行うか否かを設定
        /// </summary>
        private string _ExtTrig2HLFlag;

        /// <summary>
        /// ExtAlmInをLowレベルでAssertにする対応を行うか否かを設定
        /// </summary>
        private string _ExtAlmInFlag;

        /// <summary>
        /// オート測定の際に電圧レンジを行うか否かを設定
        /// </summary>
        private string _AutoVoltRangeFlag;

        /// <summary>
        /// アラーム発生時に外部リレーを戻す対応を行うか否かを設定
        /// </summary>
        private string _RestAlmFlag;

        /// <summary>
        /// 超小信号モードを採用するか否かを設定
        /// </summary>
        private string _SmlFastModeFlag;

        /// <summary>
        /// 未使用
        /// </summary>
        private string _Flag1;

        /// <summary>
        /// 未使用
        /// </summary>
        private string _Flag2;

        /// <summary>
        /// 未使用
        /// </summary>
        private string _Flag3;

        /// <summary>
        /// 未使用
        /// </summary>
        private string _Flag4;

        /// <summary>
        /// 未使用
        /// </summary>
        private string _Flag5;

        /// <summary>
        /// TCP-Port10000にて文字コマンド制御するかを取得
        /// </summary>
        public string TextCommandFlag {
            // Every flag is stored as the element's text exactly as read. Nothing in this class
            // parses or validates it, so deciding what counts as on or off is left to the code
            // that reads the property.
            get { return _TextCommandFlag; }
            set { _TextCommandFlag = value; }
        }

        /// <summary>
        /// CV Limit 時のみAutoFineとして異なる表示を行うか否かを取得
        /// </summary>
        public string CVLimitAutoFineFlag {
            get { return _CVLimitAutoFineFlag; }
            set { _CVLimitAutoFineFlag = value; }
        }

        /// <summary>
        /// PFX2511タイプの測定を行うか否かを設定
        /// </summary>
        public string PFX2511Flag {
            get { return _PFX2511Flag; }
            set { _PFX2511Flag = value; }
        }

        /// <summary>
        /// ExtTrigをLowレベルでAssertにする対応を行うか否かを取得
        /// </summary>
        public string ExtTrig2HLFlag {
            get { return _ExtTrig2HLFlag; }
            set { _ExtTrig2HLFlag = value; }
        }

        /// <summary>
        /// ExtAlmInをLowレベルでAssertにする対応を行うか否かを設定
        /// </summary>
        public string ExtAlmInFlag {
            get { return _ExtAlmInFlag; }
            set { _ExtAlmInFlag = value; }
        }

        /// <summary>
        /// オート測定の際に電圧レンジを行うか否かを設定
        /// </summary>
        public string AutoVoltRangeFlag {
            get { return _AutoVoltRangeFlag; }
            set { _AutoVoltRangeFlag = value; }
        }

        /// <summary>
        /// アラーム発生時に外部リレーを戻す対応を行うか否かを設定
        /// </summary>
        public string RestAlmFlag {
            get { return _RestAlmFlag; }
            set { _RestAlmFlag = value; }
        }

        /// <summary>
        /// 超小信号モードを採用するか否かを取得
        /// </summary>
        public string SmlFastModeFlag {
            get { return _SmlFastModeFlag; }
            set { _SmlFastModeFlag = value; }
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public string Flag1 {
            get { return _Flag1; }
            set { _Flag1 = value; }
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public string Flag2 {
            get { return _Flag2; }
            set { _Flag2 = value; }
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public string Flag3 {
            get { return _Flag3; }
            set { _Flag3 = value; }
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public string Flag4 {
            get { return _Flag4; }
            set { _Flag4 = value; }
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public string Flag5 {
            get { return _Flag5; }
            set { _Flag5 = value; }
        }
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigInfo_3() {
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
            // The reader must be positioned on the ConfigInfo_3 start element. ReadStartElement
            // throws XmlException on any other element name.
            reader.ReadStartElement("ConfigInfo_3");
            // ReadElementString(name) checks each child's name, so the thirteen children must
            // appear in exactly this order. A missing, extra or reordered child throws
            // XmlException, and an empty element such as <TextCommandFlag/> yields an empty
            // string. Values go through the property setters, not straight into the fields.
            TextCommandFlag = reader.ReadElementString("TextCommandFlag");
            CVLimitAutoFineFlag = reader.ReadElementString("CVLimitAutoFineFlag");
            PFX2511Flag = reader.ReadElementString("PFX2511Flag");
            ExtTrig2HLFlag = reader.ReadElementString("ExtTrig2HLFlag");
            ExtAlmInFlag = reader.ReadElementString("ExtAlmInFlag");
            AutoVoltRangeFlag = reader.ReadElementString("AutoVoltRangeFlag");
            RestAlmFlag = reader.ReadElementString("RestAlmFlag");
            SmlFastModeFlag = reader.ReadElementString("SmlFastModeFlag");
            // Flag1 to Flag5 are read like the others, so their elements must be present in the
            // XML even though nothing else in this class uses them.
            Flag1 = reader.ReadElementString("Flag1");
            Flag2 = reader.ReadElementString("Flag2");
            Flag3 = reader.ReadElementString("Flag3");
            Flag4 = reader.ReadElementString("Flag4");
            Flag5 = reader.ReadElementString("Flag5");
            // Consuming the end tag leaves the reader on the node after ConfigInfo_3, which an
            // enclosing deserializer relies on to continue.
            reader.ReadEndElement();
        }

        /// <summary>
        /// XMLへの書き込みはサポートしない
        /// </summary>
        public void WriteXml(XmlWriter writer) {
            // Any call to XmlSerializer.Serialize on this type fails with this exception, so the
            // settings can only be loaded, not saved, through this class.
            throw new NotSupportedException();
        }
        #endregion
    }
    #endregion
}
