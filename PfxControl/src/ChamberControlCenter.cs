/*
 * Manages temperature chambers reached two ways: over LAN through a singleton VISA driver, and
 * over a COM link through a driver that a factory loads by name. The constructor lists the
 * available driver names and reads per-channel LAN enable flags from an XML file in the
 * application data folder. Connect opens the VISA session and connects each enabled channel from 1
 * to 7, then loads the COM driver if a name and address are given and keeps it in cc.
 * GetStdChamber and Disconnect work only through cc, so before a COM connect succeeds they return
 * null or do nothing.
 */
using System;

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Dorvatix.ChamberFactory.Interop;
using Dorvatix.B2kStdChamberInterface.Interop;
using MelmeVo;

namespace PfxControl
{
    /// <summary>
    /// 制御クラス
    /// </summary>
    [Serializable()]
    public class ChamberControlCenter : IXmlSerializable
    {
        #region フィールド
        /// <summary>
        /// The leading backslash is needed because this is appended directly to the application
        /// data folder path.
        /// </summary>
        private const string LanSettingsFilePath = @"\Dorvatix\SD007-BPC_V2\ChamberLANSettings.xml";
        private Dorvatix.ChamberFactory.Interop.FactoryClass factory;
        private Dorvatix.B2kStdChamberInterface.Interop.IStdChamberController cc;
        /// <summary>
        /// Number of LAN channels tried; channel ch reads EnableLanConnection[ch - 1], so the
        /// settings array needs at least seven entries.
        /// </summary>
        private const int ChamberMaxCh = 7;
        private string[] driverList;
        private string[] driverList2;
        private string _VisaAdr;
        private string _DriverName;
        private string _MaxCh;
        private ChamberLanSettings _chamberLanSettings = new ChamberLanSettings();
        #endregion
        #region コンストラクタ
        public ChamberControlCenter()
        {
            factory = new Dorvatix.ChamberFactory.Interop.FactoryClass();

            // 文字列の配列で取得する
            string[] strArr = (string[])factory.FindDrivers();
            driverList2 = new string[strArr.Length];
            for (int i = 0; i < driverList2.Length; i++)
            {
                driverList2[i] = (string)strArr[i];
            }

            // 設定読み込み
            XmlDataConverter xmlDataConverter = new XmlDataConverter();
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LanSettingsFilePath;
            // Replaces the default settings instance created by the field initializer.
            _chamberLanSettings = xmlDataConverter.DeserializeFromXml<ChamberLanSettings>(path);   // XMLファイルの設定値を取得

        }
        #endregion
        #region プロパティ
        public string[] DriverList2
        {
            get { return driverList2; }
        }

        public string VisaAdr
        {
            get { return _VisaAdr; }
            set { _VisaAdr = value; }
        }
        public string DriverName
        {
            get { return _DriverName; }
            set { _DriverName = value; }
        }
        public string MaxCh
        {
            get { return _MaxCh; }
            set { _MaxCh = value; }
        }

        #endregion
        #region デバイスコントロール
        /// <summary>
        /// 恒温槽通信環境の初期化
        /// </summary>
        /// <param name="driverName">恒温槽ドライバー名称</param>
        /// <param name="visa">恒温槽アドレス</param>
        public void Connect(string driverName, string visa)
        {
            ChamberVisa32Driver chamberVisa32Driver = ChamberVisa32Driver.Instance();
            TraceSystem trace = TraceSystem.Instance();          

            // 恒温槽接続（LANのみ）
            bool resultBoolean = chamberVisa32Driver.Open();
            // If the session cannot be opened, no LAN channel is attempted, but the COM step below
            // still runs.
            if (resultBoolean)
            {
                // Channels are 1-based for the driver and the trace text but 0-based in the
                // settings array; for example, ch = 3 checks index 2.
                for (int ch = 1; ch <= ChamberMaxCh; ch++)
                {
                    // LAN設定ベースで順次接続する
                    if (_chamberLanSettings.EnableLanConnection[ch - 1])
                    {
                        // A failed channel is only logged, and the loop moves on to the next
                        // channel.
                        resultBoolean = chamberVisa32Driver.Connect(ch);
                        if (resultBoolean)
                        {
                            trace.TraceMessage(TraceSystem.TraceLevel.INFORM, "[Chamber " + ch.ToString() + "] The app connected to the LAN using visa32.dll.");
                        }
                        else
                        {
                            trace.TraceMessage(TraceSystem.TraceLevel.ERROR, "[Chamber " + ch.ToString() + "] Failed to connect to LAN using visa32.dll.");
                        }
                    }
                }
            }
            else
            {
                // Resource Manager Session取得失敗
                trace.TraceMessage(TraceSystem.TraceLevel.INFORM, "Failed to acquire resource manager session in visa32.dll.");
            }

            // 恒温槽 COM通信環境作成
            if (!string.IsNullOrEmpty(driverName) && !string.IsNullOrEmpty(visa))
            {
                // Any exception from loading, casting or connecting is caught and traced, so cc
                // keeps its previous value, which is null on the first call.
                try
                {
                    object firstChamber = factory.LoadDriver(driverName);
                    IStdChamberController controller = (IStdChamberController)firstChamber;
                    controller.Connect(visa);       // (例) "COM2 9600 8 E 1"
                    // cc is set only after the driver's Connect returns without throwing.
                    cc = controller;
                }
                catch
                {
                    trace.TraceMessage(TraceSystem.TraceLevel.INFORM, "Failed to connect to the temperature chamber via COM connection.");
                }
            }
        }

        /// <summary>
        /// Uses the DriverName and VisaAdr properties (for example from ReadXml) and skips the LAN
        /// step; unlike the overload, exceptions reach the caller.
        /// </summary>
        public void Connect()
        {
            object firstChamber = factory.LoadDriver(_DriverName);
            IStdChamberController controller = (IStdChamberController)firstChamber;
            controller.Connect(_VisaAdr);//COM2 9600 8 E 1
            cc = controller;
        }
        /// <summary>
        /// 空調機器取得
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public Dorvatix.B2kStdChamberInterface.Interop.IStdChamber GetStdChamber(int ch)
        {
            if (cc == null)
            {
                return null;
            }
            // Adds channel ch to the controller's chamber collection on every call, then calls
            // KeepAlive before returning the chamber.
            Dorvatix.B2kStdChamberInterface.Interop.IStdChamber chamber = cc.Chambers.Add(ch);
            chamber.KeepAlive();
            return chamber;
        }
        /// <summary>
        /// 空調機器切断
        /// </summary>
        /// <returns></returns>
        public void Disconnect()
        {
            if (cc == null)
            {
                return;
            }
            cc.Disconnect();
        }

        #endregion
        #region シリアライズ
        /// <summary>
        /// Returning null is the usual practice for IXmlSerializable.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {

            // Elements must appear in exactly the order WriteXml emits them: VisaAdr, DriverName,
            // MaxCh. The wrapper element read here is written by XmlSerializer, not by WriteXml.
            reader.ReadStartElement("ChamberControlCenter");

            _VisaAdr = reader.ReadElementString("VisaAdr");
            _DriverName = reader.ReadElementString("DriverName");
            _MaxCh = reader.ReadElementString("MaxCh");
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Only these three strings are persisted; the LAN settings and driver lists are
            // rebuilt by the constructor instead.
            writer.WriteElementString("VisaAdr", _VisaAdr);
            writer.WriteElementString("DriverName", _DriverName);
            writer.WriteElementString("MaxCh", _MaxCh);
        }
        #endregion
    }
}
