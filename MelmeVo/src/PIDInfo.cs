/*
 * Holds nine coefficients read from an XML element named PIDInfo, each kept as the unparsed text
 * of its child element. ReadXml writes straight into the backing fields in a fixed sequence rather
 * than through the properties. The properties then expose the values for reading and replacing.
 * Writing throws, so the type can only be loaded from XML.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace MelmeVo {
    #region Pid Information
    /// <summary>
    /// PID情報を保持するクラス
    /// </summary>
    [Serializable]
    public class PIDInfo : IXmlSerializable {
        /// <summary>
        /// SupplyDacのCV係数
        /// </summary>
        private string _SupplyDac_CV;

        /// <summary>
        /// SupplyDacのCC係数
        /// </summary>
        private string _SupplyDac_CC;

        /// <summary>
        /// LoadDacのCV係数
        /// </summary>
        private string _LoadDac_CV;

        /// <summary>
        /// LoadDacのCC係数
        /// </summary>
        private string _LoadDac_CC;

        /// <summary>
        /// LoadPulseのCV係数
        /// </summary>
        private string _LoadPulse_CV;

        /// <summary>
        /// LoadPulseのCC係数
        /// </summary>
        private string _LoadPulse_CC;

        /// <summary>
        /// SupplyDacのCellCV係数
        /// </summary>
        private string _SupplyDac_CellCV;

        /// <summary>
        /// LoadDacのCellCV係数
        /// </summary>
        private string _LoadDac_CellCV;

        /// <summary>
        /// PatternDacのCellCV係数
        /// </summary>
        private string _PatternDac_CellCV;

        /// <summary>
        /// SupplyDacのCV係数
        /// </summary>
        public string SupplyDac_CV {
            // The value stays as raw element text. Nothing here converts it to a number or checks
            // its range, so that is left to the caller.
            get { return _SupplyDac_CV; }
            set { _SupplyDac_CV = value; }
        }

        /// <summary>
        /// SupplyDacのCC係数
        /// </summary>
        public string SupplyDac_CC {
            get { return _SupplyDac_CC; }
            set { _SupplyDac_CC = value; }
        }

        /// <summary>
        /// LoadDacのCV係数
        /// </summary>
        public string LoadDac_CV {
            get { return _LoadDac_CV; }
            set { _LoadDac_CV = value; }
        }

        /// <summary>
        /// LoadDacのCC係数
        /// </summary>
        public string LoadDac_CC {
            get { return _LoadDac_CC; }
            set { _LoadDac_CC = value; }
        }

        /// <summary>
        /// LoadPulseのCV係数
        /// </summary>
        public string LoadPulse_CV {
            get { return _LoadPulse_CV; }
            set { _LoadPulse_CV = value; }
        }

        /// <summary>
        /// LoadPulseのCC係数
        /// </summary>
        public string LoadPulse_CC {
            get { return _LoadPulse_CC; }
            set { _LoadPulse_CC = value; }
        }

        /// <summary>
        /// SupplyDacのCellCV係数
        /// </summary>
        public string SupplyDac_CellCV {
            get { return _SupplyDac_CellCV; }
            set { _SupplyDac_CellCV = value; }
        }

        /// <summary>
        /// LoadDacのCellCV係数
        /// </summary>
        public string LoadDac_CellCV {
            get { return _LoadDac_CellCV; }
            set { _LoadDac_CellCV = value; }
        }

        /// <summary>
        /// PatternDacのCellCV係数
        /// </summary>
        public string PatternDac_CellCV {
            get { return _PatternDac_CellCV; }
            set { _PatternDac_CellCV = value; }
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PIDInfo() {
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
            // The reader must be positioned on the PIDInfo start element. ReadStartElement throws
            // XmlException otherwise.
            reader.ReadStartElement("PIDInfo");
            // ReadElementString(name) checks each child's name, so the nine children must appear
            // in exactly this order. A missing, extra or reordered child throws XmlException, and
            // an empty element yields an empty string.
            _SupplyDac_CV = reader.ReadElementString("SupplyDac_CV");
            _SupplyDac_CC = reader.ReadElementString("SupplyDac_CC");
            _LoadDac_CV = reader.ReadElementString("LoadDac_CV");
            _LoadDac_CC = reader.ReadElementString("LoadDac_CC");
            _LoadPulse_CV = reader.ReadElementString("LoadPulse_CV");
            _LoadPulse_CC = reader.ReadElementString("LoadPulse_CC");
            _SupplyDac_CellCV = reader.ReadElementString("SupplyDac_CellCV");
            _LoadDac_CellCV = reader.ReadElementString("LoadDac_CellCV");
            _PatternDac_CellCV = reader.ReadElementString("PatternDac_CellCV");
            // Consuming the end tag leaves the reader on the node after PIDInfo, so an enclosing
            // reader can continue from there.
            reader.ReadEndElement();
        }

        /// <summary>
        /// XMLへの書き込みはサポートしない
        /// </summary>
        public void WriteXml(XmlWriter writer) {
            // XmlSerializer.Serialize on this type therefore fails, and values can only come in
            // from XML.
            throw new NotSupportedException();
        }
        #endregion
    }
    #endregion
}
