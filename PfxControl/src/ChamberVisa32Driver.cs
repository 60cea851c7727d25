/*
 * Drives up to seven climate chambers over LAN through the VISA library (visa32.dll), keeping one
 * resource-manager handle and a session, status, connection flag and humidity-capability flag for
 * each chamber slot. The single instance comes from Instance(); its constructor reads each
 * chamber's IP address and port from an XML settings file under the user's application-data
 * folder. Open() must succeed before Connect(), because Connect opens its TCP socket session
 * through the resource manager that Open creates. Every get and set call builds an ASCII-style
 * command, sends it with CmdSend, which calls WriteRead for one write and up to two reads, and
 * parses or checks the comma-separated reply. CheckViStatus turns any VISA status into a name and
 * decides whether it counts as success.
 */
using System;
using System.Text;
using System.Threading;

using Dorvatix.ChamberFactory.Interop;
using Dorvatix.B2kStdChamberInterface.Interop;
using MelmeVo;
using Level = MelmeVo.TraceSystem.TraceLevel;

namespace PfxControl
{
    /// <summary>
    /// CS Ch3 LAN制御ドライバ
    /// </summary>
    public class ChamberVisa32Driver
    {
        /// <summary>
        /// Size of every per-chamber array and the highest chamber number public methods accept;
        /// chamber numbers 1..7 map to array indexes 0..6.
        /// </summary>
        private const int ChamberMaxCh = 7;       //チャンバMAX台数制限(1～7)
        /// <summary>
        /// Lowest accepted chamber number; each public method rejects numbers below this before
        /// subtracting one to index the arrays.
        /// </summary>
        private const int ChamberBaseNumber = 1;  //チャンバ従属番号ベース

        //settings from ViStatus.h file of VISA IO library
        private const int ViSuccess = 0x00000000;
        /// <summary>
        /// The ViSuccess* codes below, together with ViSuccess itself, are the only ones
        /// CheckViStatus reports as success; any other code, known or not, counts as failure.
        /// </summary>
        private const int ViSuccessEventEn = 0x3FFF0002;
        private const int ViSuccessEventDis = 0x3FFF0003;
        private const int ViSuccessQueueEmpty = 0x3FFF0004;
        private const int ViSuccessTermChar = 0x3FFF0005;
        private const int ViSuccessMaxCnt = 0x3FFF0006;
        private const int ViSuccessDevNpresent = 0x3FFF007D;
        private const int ViSuccessTrigMapped = 0x3FFF007E;
        private const int ViSuccessQueueNempty = 0x3FFF0080;
        private const int ViSuccessNchain = 0x3FFF0098;
        private const int ViSuccessNestedShared = 0x3FFF0099;
        private const int ViSuccessNestedExclusive = 0x3FFF009A;
        private const int ViSuccessSync = 0x3FFF009B;
        /// <summary>
        /// ViWarn* codes get a name in CheckViStatus but are treated as failure there, so a read
        /// that ends with one of these is retried by WriteRead.
        /// </summary>
        private const int ViWarnQueueOverflow = 0x3FFF000C;
        private const int ViWarnConfigNloaded = 0x3FFF0077;
        private const int ViWarnNullObject = 0x3FFF0082;
        private const int ViWarnNsupAttrState = 0x3FFF0084;
        private const int ViWarnUnknownStatus = 0x3FFF0085;
        private const int ViWarnNsupBuf = 0x3FFF0088;
        private const int ViWarnExtFuncNimpl = 0x3FFF00A9;
        /// <summary>
        /// Error codes are written as unsigned hex literals and cast with unchecked so they match
        /// the negative int values the VISA functions return.
        /// </summary>
        private const int ViErrorSystemError = unchecked((int)0xBFFF0000);
        private const int ViErrorInvObject = unchecked((int)0xBFFF000E);
        private const int ViErrorRsrcLocked = unchecked((int)0xBFFF000F);
        private const int ViErrorInvExpr = unchecked((int)0xBFFF0010);
        private const int ViErrorRsrcNfound = unchecked((int)0xBFFF0011);
        private const int ViErrorInvRsrcName = unchecked((int)0xBFFF0012);
        private const int ViErrorInvAccMode = unchecked((int)0xBFFF0013);
        private const int ViErrorTmo = unchecked((int)0xBFFF0015);
        private const int ViErrorClosingFailed = unchecked((int)0xBFFF0016);
        private const int ViErrorInvDegree = unchecked((int)0xBFFF001B);
        private const int ViErrorInvJobId = unchecked((int)0xBFFF001C);
        private const int ViErrorNsupAttr = unchecked((int)0xBFFF001D);
        private const int ViErrorNsupAttrState = unchecked((int)0xBFFF001E);
        private const int ViErrorAttrReadonly = unchecked((int)0xBFFF001F);
        private const int ViErrorInvLockType = unchecked((int)0xBFFF0020);
        private const int ViErrorInvAccessKey = unchecked((int)0xBFFF0021);
        private const int ViErrorInvEvent = unchecked((int)0xBFFF0026);
        private const int ViErrorInvMech = unchecked((int)0xBFFF0027);
        private const int ViErrorHndlrNinstalled = unchecked((int)0xBFFF0028);
        private const int ViErrorInvHndlrRef = unchecked((int)0xBFFF0029);
        private const int ViErrorInvContext = unchecked((int)0xBFFF002A);
        private const int ViErrorNenabled = unchecked((int)0xBFFF002F);
        private const int ViErrorAbort = unchecked((int)0xBFFF0030);
        private const int ViErrorRawWrProtViol = unchecked((int)0xBFFF0034);
        private const int ViErrorRawRdProtViol = unchecked((int)0xBFFF0035);
        private const int ViErrorOutpProtViol = unchecked((int)0xBFFF0036);
        private const int ViErrorInpProtViol = unchecked((int)0xBFFF0037);
        private const int ViErrorBerr = unchecked((int)0xBFFF0038);
        private const int ViErrorInProgress = unchecked((int)0xBFFF0039);
        private const int ViErrorInvSetup = unchecked((int)0xBFFF003A);
        private const int ViErrorQueueError = unchecked((int)0xBFFF003B);
        private const int ViErrorAlloc = unchecked((int)0xBFFF003C);
        private const int ViErrorInvMask = unchecked((int)0xBFFF003D);
        private const int ViErrorIo = unchecked((int)0xBFFF003E);
        private const int ViErrorInvFmt = unchecked((int)0xBFFF003F);
        private const int ViErrorNsupFmt = unchecked((int)0xBFFF0041);
        private const int ViErrorLineInUse = unchecked((int)0xBFFF0042);
        private const int ViErrorLineNreserved = unchecked((int)0xBFFF0043);
        private const int ViErrorNsupMode = unchecked((int)0xBFFF0046);
        private const int ViErrorSrqNoccurred = unchecked((int)0xBFFF004A);
        private const int ViErrorInvSpace = unchecked((int)0xBFFF004E);
        private const int ViErrorInvOffset = unchecked((int)0xBFFF0051);
        private const int ViErrorInvWidth = unchecked((int)0xBFFF0052);
        private const int ViErrorNsupOffset = unchecked((int)0xBFFF0054);
        private const int ViErrorNsupVarWidth = unchecked((int)0xBFFF0055);
        private const int ViErrorWindowNmapped = unchecked((int)0xBFFF0057);
        private const int ViErrorRespPending = unchecked((int)0xBFFF0059);
        private const int ViErrorNlisteners = unchecked((int)0xBFFF005F);
        private const int ViErrorNcic = unchecked((int)0xBFFF0060);
        private const int ViErrorNsysCntlr = unchecked((int)0xBFFF0061);
        private const int ViErrorNsupOper = unchecked((int)0xBFFF0067);
        private const int ViErrorIntrPending = unchecked((int)0xBFFF0068);
        private const int ViErrorAsrlParity = unchecked((int)0xBFFF006A);
        private const int ViErrorAsrlFraming = unchecked((int)0xBFFF006B);
        private const int ViErrorAsrlOverrun = unchecked((int)0xBFFF006C);
        private const int ViErrorTrigNmapped = unchecked((int)0xBFFF006E);
        private const int ViErrorNsupAlignOffset = unchecked((int)0xBFFF0070);
        private const int ViErrorUserBuf = unchecked((int)0xBFFF0071);
        private const int ViErrorRsrcBusy = unchecked((int)0xBFFF0072);
        private const int ViErrorNsupWidth = unchecked((int)0xBFFF0076);
        private const int ViErrorInvParameter = unchecked((int)0xBFFF0078);
        private const int ViErrorInvProt = unchecked((int)0xBFFF0079);
        private const int ViErrorInvSize = unchecked((int)0xBFFF007B);
        private const int ViErrorWindowMapped = unchecked((int)0xBFFF0080);
        private const int ViErrorNimplOper = unchecked((int)0xBFFF0081);
        private const int ViErrorInvLength = unchecked((int)0xBFFF0083);
        private const int ViErrorInvMode = unchecked((int)0xBFFF0091);
        private const int ViErrorSesnNlocked = unchecked((int)0xBFFF009C);
        private const int ViErrorMemNshared = unchecked((int)0xBFFF009D);
        private const int ViErrorLibraryNfound = unchecked((int)0xBFFF009E);
        private const int ViErrorNsupIntr = unchecked((int)0xBFFF009F);
        private const int ViErrorInvLine = unchecked((int)0xBFFF00A0);
        private const int ViErrorFileAccess = unchecked((int)0xBFFF00A1);
        private const int ViErrorFileIo = unchecked((int)0xBFFF00A2);
        private const int ViErrorNsupLine = unchecked((int)0xBFFF00A3);
        private const int ViErrorNsupMech = unchecked((int)0xBFFF00A4);
        private const int ViErrorIntfNumNconfig = unchecked((int)0xBFFF00A5);
        private const int ViErrorConnLost = unchecked((int)0xBFFF00A6);
        private const int ViErrorNpermission = unchecked((int)0xBFFF00A8);

        /// <summary>
        /// Milliseconds Open waits after closing an existing resource manager before opening a new
        /// one.
        /// </summary>
        private const int VisaCloseTimeout = 700;
        // Session アクセスモード
        private const int VisaSessionExclusiveLock = 1;  // 排他ロック
        // Session 
        private const int VisaNull = 0;

        //Read/Write属性
        private const uint VisaAttrTmoValue = 0x3FFF001A;
        /// <summary>
        /// Attribute ids passed to viSetAttribute in Connect to set the read timeout, the
        /// termination character, and whether reads stop on it and writes assert END.
        /// </summary>
        private const uint VisaAttrTermChar = 0x3FFF0018;
        private const uint VisaAttrTermCharEn = 0x3FFF0038;
        private const uint VisaAttrSendEndEn = 0x3FFF0016;
        /// <summary>
        /// Numeric true and false for the attribute calls, since viSetAttribute takes a uint value.
        /// </summary>
        private const uint VisaTrue = 1;
        private const uint VisaFalse = 0;

        //送受信バッファサイズ
        private const int ViRxBuffLength = 512;
        /// <summary>
        /// Exclusive upper bound on the encoded command length, CRLF included; CmdSend sends
        /// nothing when a command reaches this size.
        /// </summary>
        private const int viTxCmdLength = 512;
        ////文字コード取得用定数 932(SHIFT-JIS)
        private const int ShiftJisEncode = 932;

        /// <summary>
        /// Relative path appended to the ApplicationData special folder; it starts with a backslash
        /// because the folder path returned has no trailing separator.
        /// </summary>
        private const string LanSettingsFilePath = "\\Dorvatix\\SD007-BPC_V2\\ChamberLANSettings.xml";

        #region PrivateMember

        /// <summary>
        /// Handle of the VISA default resource manager; 0 means not open, and Open and Close test
        /// and reset it against that value.
        /// </summary>
        private uint _visaDefaultRM;
        /// <summary>
        /// VISA session handle per chamber, indexed by chamber number minus one; 0 means no session
        /// and makes Connect and Disconnect skip or perform viClose.
        /// </summary>
        private uint[] _visaSession = new uint[ChamberMaxCh];
        /// <summary>
        /// Last VISA status per chamber: 0 after a successful open or exchange, otherwise the raw
        /// failing code, as returned by GetStatus.
        /// </summary>
        private int[] _visaStatus = new int[ChamberMaxCh];
        /// <summary>
        /// Set only when Connect gets a non-empty reply to the humidity probe, and cleared by
        /// Disconnect.
        /// </summary>
        private bool[] _isVisaConnected = new bool[ChamberMaxCh];
        /// <summary>
        /// Whether the chamber answered the humidity query without "NA:"; GetHumidity and
        /// SetHumidity do nothing for chambers where this is false.
        /// </summary>
        private bool[] _hasHumidityFunction = new bool[ChamberMaxCh];

        /// <summary>
        /// Shared tracing singleton used for all debug, warning and error messages below.
        /// </summary>
        private TraceSystem _traceSystem = TraceSystem.Instance();

        /// <summary>
        /// Replaced in the constructor by the object read from the XML file; its PortNumber and
        /// IpAddress arrays are indexed by chamber number minus one.
        /// </summary>
        ChamberLanSettings _chamberLanSettings = new ChamberLanSettings();
        #endregion PrivateMember


        #region Object
        /// <summary>
        /// P/Invoke entry points into visa32.dll; each returns a VISA status code that the callers
        /// compare to ViSuccess or pass to CheckViStatus.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("visa32.dll")]
        private static extern int viOpenDefaultRM(ref uint vi);
        [System.Runtime.InteropServices.DllImport("visa32.dll")]
        private static extern int viParseRsrc(uint rmSesn, byte rsrcName, ref ushort intfType, ref ushort intfNum);
        [System.Runtime.InteropServices.DllImport("visa32.dll")]
        private static extern int viSetAttribute(uint vi, uint attrName, uint attrValue);
        [System.Runtime.InteropServices.DllImport("visa32.dll")]
        private static extern int viWrite(uint vi, byte[] buf, uint cnt, ref uint retCnt);
        [System.Runtime.InteropServices.DllImport("visa32.dll")]
        private static extern int viRead(uint vi, byte[] buf, uint cnt, ref uint retCnt);

        /// <summary>
        /// The resource name is passed as raw bytes, so Connect encodes the TCPIP socket string
        /// itself before calling this.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("visa32.dll")]
        private static extern int viOpen(uint sesn, byte[] name, uint mode, uint timeout, ref uint vi);

        [System.Runtime.InteropServices.DllImport("visa32.dll")]
        private static extern int viClose(uint vi);
        #endregion Object

        #region PublicMethod
        /// <summary>
        /// Private so that Instance() is the only way to create the driver; it clears all
        /// per-chamber state and loads the LAN settings once for the life of the process.
        /// </summary>
        private ChamberVisa32Driver()
        {
            _visaDefaultRM = 0x0;
            for (int i = 0; i < ChamberMaxCh; i++)
            {
                _visaSession[i] = 0x0;
                _visaStatus[i] = 0;
                _isVisaConnected[i] = false;
                _hasHumidityFunction[i] = false;
            }

            // The settings file is read only here, so changes to the XML take effect only when a
            // new process creates the instance.
            XmlDataConverter converter = new XmlDataConverter();
            string pathOfXMLFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LanSettingsFilePath;
            _chamberLanSettings = converter.DeserializeFromXml<ChamberLanSettings>(pathOfXMLFolder);

        }
        /// <summary>
        /// Opens the VISA default resource manager, closing a previously opened one first; returns
        /// true only when viOpenDefaultRM returns exactly ViSuccess, so other success codes count
        /// as failure here.
        /// </summary>
        public bool Open()
        {
            int iStatus = 0;

            try
            {
                // A non-zero handle means an earlier Open succeeded without a matching Close, so
                // that manager is closed before being replaced.
                if (_visaDefaultRM != 0x0)
                {
                    viClose(_visaDefaultRM);
                    // Pause of VisaCloseTimeout milliseconds between closing the old manager and
                    // opening a new one.
                    Thread.Sleep(VisaCloseTimeout);
                }

                // Any exception from the native call, such as visa32.dll not being found, is
                // caught below and reported as false.
                iStatus = viOpenDefaultRM(ref _visaDefaultRM);
            }
            catch
            {
                return false;
            }

            return iStatus == ViSuccess ? true : false;
        }

        /// <summary>
        /// Closes the resource manager; chamber sessions are not closed here and should be released
        /// with Disconnect first.
        /// </summary>
        public void Close()
        {
            int iStatus = 0;

            try
            {
                iStatus = viClose(_visaDefaultRM);
                
                // The handle is reset to 0 only when viClose succeeds, so after a failed close
                // Open will try to close it again.
                if (iStatus == ViSuccess)
                {
                    _visaDefaultRM = 0x0;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Opens an exclusive TCP socket session to the chamber whose address and port come from
        /// the settings, configures it, switches power on and probes for humidity support; returns
        /// true only when the humidity query returns at least one byte.
        /// </summary>
        public bool Connect(int chamberNumber)
        {
            //char文字からbyte列へのエンコード用
            Encoding ens = Encoding.GetEncoding(ShiftJisEncode);
            bool isSuccess = false;

            // Chamber numbers outside 1..7 return false before any array access.
            if(chamberNumber<ChamberBaseNumber || ChamberMaxCh<chamberNumber)
            {
                return isSuccess;
            }

            // An existing session for this slot is closed first, so calling Connect twice
            // reconnects instead of leaking a handle.
            uint session = _visaSession[chamberNumber - 1];
            if (session != 0x0)
            {
                Disconnect(chamberNumber);
            }

            // Address and port are read at index chamberNumber - 1; with the settings file listing
            // fewer chambers than the requested number, this indexing throws.
            string portNumber = _chamberLanSettings.PortNumber[chamberNumber - 1];
            string ipAdress = _chamberLanSettings.IpAddress[chamberNumber - 1];
            string _cmd = string.Format("TCPIP0::{0}::{1}::SOCKET",ipAdress,portNumber);
            byte[] socketCommand = ens.GetBytes(_cmd);

            // The session opens through the manager from Open, with exclusive-lock access mode and
            // an open timeout of 0.
            var status = viOpen(_visaDefaultRM, socketCommand, VisaSessionExclusiveLock, VisaNull, ref session);

            string statusString = "";
            // Any success-class code is stored as ViSuccess so later checks only have to compare
            // against 0; a failing code is stored unchanged for GetStatus.
            if (CheckViStatus(status, out statusString))
                _visaStatus[chamberNumber - 1] = ViSuccess;
            else
                _visaStatus[chamberNumber - 1] = status;

            // The handle written by viOpen is stored whatever the status was, which
            // IsVisaConnected later treats as connected when it is non-zero.
            _visaSession[chamberNumber - 1] = session;

            // The session attributes and the test commands below run only when the open succeeded.
            if (_visaStatus[chamberNumber - 1] == ViSuccess)
            {
                // VISA timeouts are in milliseconds, so each read or write on this session gives
                // up after 2 seconds.
                viSetAttribute(session, VisaAttrTmoValue, 2000);
                // ターミネートキャラクタ : LF
                viSetAttribute(session, VisaAttrTermChar, (uint)(char)('\n'));
                // ターミネートキャラクタEnable
                viSetAttribute(session, VisaAttrTermCharEn, VisaTrue);
                // Reads end at LF while writes do not assert END; CmdSend adds CRLF to every
                // command so the chamber can find the end of it.
                viSetAttribute(session, VisaAttrSendEndEn, VisaFalse);

                // 800mSecウエイトを入れないと次のコマンドでエラーを返してくる機種がある
                Thread.Sleep(800);

                // コマンド送信テスト
                string resp = "";
                uint numByteResp = 0;

                // 電源ステータスをONに設定
                numByteResp = CmdSend((uint)(chamberNumber - 1), "POWER,ON", out resp, true);

                // 湿度機能の有無を確認
                numByteResp = CmdSend((uint)(chamberNumber - 1), "HUMI?", out resp, false);
                // The reply to POWER,ON is not checked; only a non-empty reply to the humidity
                // query decides whether the chamber counts as connected.
                if (numByteResp > 0)
                {
                    // A reply containing "NA:" is taken to mean the chamber has no humidity
                    // control; any other non-empty reply enables it.
                    if (resp.Contains("NA:") == false)
                    {
                        _hasHumidityFunction[chamberNumber - 1] = true;
                    }
                    else
                    {
                        _hasHumidityFunction[chamberNumber - 1] = false;
                    }
                    _traceSystem.TraceMessage(Level.TRCLV_DBG, 
                        string.Format("[Chamber {0}] HumidityFunction = {1}", 
                        chamberNumber, _hasHumidityFunction[chamberNumber - 1]));
                    
                    // From here GetHumidity and SetHumidity use the humidity flag set above.
                    _isVisaConnected[chamberNumber - 1] = true;
                    isSuccess = true;
                }
                else
                {
                    // An empty humidity reply leaves the chamber marked not connected, though the
                    // session stays open and stored.
                    _isVisaConnected[chamberNumber - 1] = false;
                    _traceSystem.TraceMessage(Level.TRCLV_DBG, 
                        string.Format("chamber {0} connection failed.", chamberNumber));
                }
            }
            else
            {
                string simpleStatus = "";
                // The stored failing status is converted to its VISA name only for the warning
                // trace.
                CheckViStatus(_visaStatus[chamberNumber - 1], out simpleStatus);
                _traceSystem.TraceMessage(Level.TRCLV_WAR, string.Format("[Chamber {0}] --viOpen() Status : {1}", chamberNumber, simpleStatus));
            }
            // False covers an invalid chamber number, a failed viOpen and an empty reply to the
            // humidity query.
            return isSuccess;
        }

        /// <summary>
        /// Closes this chamber's session when one is stored and clears its handle and connected
        /// flag; returns false only for a chamber number outside 1..7.
        /// </summary>
        public bool Disconnect(int chamberNumber)
        {
            if(chamberNumber<ChamberBaseNumber || ChamberMaxCh<chamberNumber)
            {
                return false;
            }
            uint iVisaSession = _visaSession[chamberNumber - 1];
            // A zero handle means nothing to close; the method still returns true.
            if (iVisaSession != 0x0)
            {
                viClose(iVisaSession);
                _isVisaConnected[chamberNumber - 1] = false;
                _visaSession[chamberNumber - 1] = 0x0;
            }
            // The stored status in _visaStatus is left unchanged, so GetStatus keeps reporting the
            // last value after a disconnect.
            return true;
        }

        /// <summary>
        /// Sends "TEMP?" and returns the first comma-separated field of the reply as a double; 0 is
        /// returned for a bad chamber number, an empty reply or an unparsable field, so these
        /// cannot be told apart from a real reading of 0.
        /// </summary>
        public double GetTemparature(int chamberNumber)
        {
            string resp = "";
            double temperature = 0;
            // No connection check is made here; CmdSend runs with whatever session handle is
            // stored for the slot.
            if(chamberNumber<ChamberBaseNumber || ChamberMaxCh<chamberNumber)
            {
                return temperature;
            }

            uint cnt = CmdSend((uint)(chamberNumber - 1), "TEMP?", out resp, false);
            if (cnt > 0)
            {
                // For a reply such as "23.5,25.0" field 0 gives 23.5; double.TryParse uses the
                // current culture's number format.
                temperature = GetCSVDouble(resp, 0);
            }
            return temperature;
        }

        /// <summary>
        /// Sends the target temperature and returns true only when the chamber replies with text
        /// containing "OK:"; failures are also traced at error level.
        /// </summary>
        public bool SetTemparature(int chamberNumber, double temperature)
        {
            bool result = false;
            string resp = "";
            
            if(chamberNumber<ChamberBaseNumber || ChamberMaxCh<chamberNumber)
            {
                return result;
            }
            // F1 formatting sends one decimal place, e.g. 25 becomes "TEMP,S25.0" and 23.46
            // becomes "TEMP,S23.5", using the current culture's decimal separator.
            uint cnt = CmdSend(
                (uint)(chamberNumber - 1), 
                "TEMP,S" + temperature.ToString("F1"), 
                out resp, 
                true
            );
            // CmdSend has already traced the sent command and reply if "OK:" was missing; this
            // adds a fixed error message.
            if (cnt > 0 && resp.Contains("OK:"))
            {
                result = true;
            }
            else
            {
                _traceSystem.TraceMessage(Level.ERROR, "SetTemprature: ChamberErrorSetTemp");
            }
            return result;
        }

        /// <summary>
        /// Returns the first field of the humidity reply, or -1 for a bad chamber number or a
        /// chamber that did not report humidity support during Connect.
        /// </summary>
        public double GetHumidity(int chamberNumber)
        {
            double humidity = -1;
            string resp = "";
            // The range test runs before the flag lookup, so an out-of-range number never indexes
            // the array.
            if (chamberNumber < ChamberBaseNumber || ChamberMaxCh < chamberNumber || false == _hasHumidityFunction[chamberNumber - 1])
            {
                return humidity;
            }

            uint cnt = CmdSend((uint)(chamberNumber - 1), "HUMI?", out resp, false);
            if (cnt > 0)
            {
                // The field is parsed as an integer; text that int.TryParse rejects, such as a
                // value with a decimal point, gives 0, and an empty reply leaves -1.
                humidity = GetCSVInt(resp, 0);
            }
            return humidity;
        }

        /// <summary>
        /// Sends a humidity set point and returns true on an "OK:" reply; false only for a bad
        /// chamber number or a failed exchange.
        /// </summary>
        public bool SetHumidity(int chamberNumber, double humidity)
        {
            bool result = false;
            string resp = "";
             
            if(chamberNumber < ChamberBaseNumber || ChamberMaxCh < chamberNumber)
            {
                return result;
            }

            // 湿度を使わない設定の場合は何もしない
            if (humidity < 0 || false == _hasHumidityFunction[chamberNumber - 1])
            {
                // A negative humidity or a chamber without humidity support returns true without
                // sending anything, so callers can pass a negative value to skip humidity.
                return true;
            }

            // F0 formatting rounds to a whole number, e.g. 55.4 is sent as "HUMI,S55".
            uint cnt = CmdSend(
                (uint)(chamberNumber - 1), 
                "HUMI,S" + humidity.ToString("F0"), 
                out resp, 
                true
            );
            // As in SetTemparature, only a non-empty reply containing "OK:" is success.
            if (cnt > 0 && resp.Contains("OK:"))
            {
                result = true;
            }
            else
            {
                _traceSystem.TraceMessage(Level.ERROR, "SetHumidity: ChamberErrorSetHumidity");
            }
            return result;
        }

        /// <summary>
        /// Returns -1 for a chamber number outside 1..7, otherwise the stored VISA status, where 0
        /// means success or that no open has been attempted yet.
        /// </summary>
        public int GetStatus(int chamberNumber)
        {
            int status = 0;
            if(chamberNumber<ChamberBaseNumber || ChamberMaxCh<chamberNumber)
            {
                status = -1;
                return status;
            }

            // The value was last written by Connect or by CmdSend after an exchange.
            status = _visaStatus[chamberNumber-1];

            return status;
        }

        /// <summary>
        /// Reports whether the chamber has the connected flag or any stored session handle; returns
        /// false for numbers outside 1..7.
        /// </summary>
        public bool IsVisaConnected(int chamberNumber)
        {
            if(chamberNumber<ChamberBaseNumber || ChamberMaxCh<chamberNumber)
            {
                return false;
            }

            
            // Either condition is enough, so a chamber whose viOpen left a non-zero handle counts
            // as connected even if the humidity probe in Connect failed.
            if (_isVisaConnected[chamberNumber - 1] || _visaSession[chamberNumber - 1] != 0x0)
                return true;
            else
                return false;
        }
        #endregion PublicMethod

        /// <summary>
        /// Sends one command to the chamber at the zero-based index, reads the reply into
        /// recvMessage and returns the number of bytes read by the last read attempt, or 0 when
        /// nothing was sent or received.
        /// </summary>
        private uint CmdSend(uint chamberIndex, string command, out string recvMessage, bool isSetCommand)
        {
            Encoding ens = Encoding.GetEncoding(ShiftJisEncode);
            uint numOfReadBytes = 0;
            recvMessage = "";
            string simpleStatus = "";
            // A new 512-byte buffer per call, so no bytes from an earlier reply are carried into
            // this one.
            byte[] lpRxBuff = new byte[ViRxBuffLength];

            uint visaSession = _visaSession[chamberIndex];
            int viStatus = _visaStatus[chamberIndex];

            // CRLF terminates every command; the traces below therefore print the command with
            // this ending.
            command += "\r\n";
            byte[] sendMessage = ens.GetBytes(command);
            uint byteCount = (uint)ens.GetByteCount(command);

            // A command whose Shift-JIS encoding reaches 512 bytes with CRLF is not sent at all;
            // recvMessage stays empty and 0 is returned after the delay below.
            if (byteCount < viTxCmdLength)
            {
                // WriteRead writes once and reads up to twice, returning the byte count and the
                // final status through its out parameters.
                if (WriteRead(
                        visaSession,
                        sendMessage,
                        byteCount,
                        out numOfReadBytes,
                        out viStatus,
                        lpRxBuff,
                        (uint)lpRxBuff.Length
                    )
                   )
                {
                    // The whole buffer is decoded, not just the bytes read, so unused buffer bytes
                    // appear as NUL characters at the end of the string.
                    recvMessage = Encoding.GetEncoding(ShiftJisEncode).GetString(lpRxBuff);
                    // CR and LF become NUL rather than being removed, so the string length is
                    // unchanged and Contains checks for "OK:" or "NA:" still work.
                    recvMessage = recvMessage.Replace('\r', '\0');
                    recvMessage = recvMessage.Replace('\n', '\0');

                    // A set command without "OK:" in the reply is traced; for query commands only
                    // a reply containing "NA:" is traced.
                    if (isSetCommand && recvMessage.Contains("OK:") == false)
                    {
                        _traceSystem.TraceMessage(
                            Level.ERROR, 
                            string.Format("[Chamber {0}] --Send-- {1}", chamberIndex + 1, command)
                        );
                        _traceSystem.TraceMessage(
                            Level.TRCLV_WAR, 
                            string.Format("[Chamber {0}] --Recv-- {1}", chamberIndex + 1, recvMessage)
                        );
                    }
                    else if (recvMessage.Contains("NA:"))
                    {
                        _traceSystem.TraceMessage(
                            Level.ERROR, 
                            string.Format("[Chamber {0}] --Send-- {1}", chamberIndex + 1, command)
                        );
                        _traceSystem.TraceMessage(
                            Level.TRCLV_WAR, 
                            string.Format("[Chamber {0}] --Recv-- {1}", chamberIndex + 1, recvMessage)
                        );
                    }
                }
                else
                {
                    // The failed exchange is traced with the command, the number of bytes read and
                    // the VISA status name.
                    _traceSystem.TraceMessage(
                        Level.ERROR, 
                        string.Format("[Chamber {0}] --Send-- {1}", chamberIndex + 1, command)
                    );
                    // The result of CheckViStatus is ignored here; it is called only to get the
                    // status name for the trace.
                    CheckViStatus(viStatus, out simpleStatus);
                    _traceSystem.TraceMessage(
                        Level.TRCLV_WAR, 
                        string.Format("[Chamber {0}] {1} bytes. -- VISA Status {2}", chamberIndex + 1, numOfReadBytes, simpleStatus)
                    );
                }
                // The status from WriteRead is stored, so GetStatus reflects the last exchange: 0
                // after success, otherwise the last read or write code.
                _visaSession[chamberIndex] = visaSession;
                _visaStatus[chamberIndex] = viStatus;
            }

            // Every call waits 200 ms before returning, including when the command was too long to
            // send, which spaces out consecutive commands to the chamber.
            Thread.Sleep(200);

            // For example, a reply of "OK:\r\n" with a success status returns 5.
            return numOfReadBytes;
        }

        /// <summary>
        /// Writes the command once, then calls viRead up to two times until a read returns data
        /// with a success status; returns true and ViSuccess in lpViStatus on success, otherwise
        /// the last status seen.
        /// </summary>
        private bool WriteRead(
            uint vi,
            byte[] lpTxBuff,
            uint iNumOfBytesToSend,
            out uint lpNumOfReadBytes,
            out int lpViStatus,
            byte[] lpRxBuff,
            uint iReadBuffSize
        )
        {
            int iViStatus = 0;
            uint iNumOfSentBytes = 0;
            uint iNumOfReadBytes = 0;
            // Two read attempts in total, not two retries after a first read.
            int iRetryCnt = 2;
            bool isSucess = false;

            //送信行う
            iViStatus = viWrite(vi, lpTxBuff, iNumOfBytesToSend, ref iNumOfSentBytes);

            // The loop stops as soon as isSucess is true or the attempts run out; for example, a
            // first read that times out with 0 bytes and a second that ends at the termination
            // character with 12 bytes yields true and status 0.
            for (; (!isSucess) && (iRetryCnt > 0); iRetryCnt--)
            {
                iViStatus = viRead(vi, lpRxBuff, iReadBuffSize, ref iNumOfReadBytes);
                // A read returning zero bytes is a failure whatever its status, and the next
                // attempt is made if one is left.
                if (iNumOfReadBytes == 0)
                {
                    isSucess = false;
                }
                else
                {
                    string status;
                    // Bytes were read, but a warning or error status still counts as failure and
                    // leads to another read.
                    isSucess = CheckViStatus(iViStatus, out status);

                    if (isSucess)
                    {
                        // Success-class codes such as the termination-character status are reduced
                        // to ViSuccess so the caller stores 0.
                        iViStatus = ViSuccess;
                    }
                }
            }	// End of for()

            // Both out values come from the last read; the status from viWrite is replaced by the
            // first read's status.
            lpNumOfReadBytes = iNumOfReadBytes;
            lpViStatus = iViStatus;

            return isSucess;
        }	// End of WriteRead()

        /// <summary>
        /// Returns the field at index part of a comma-separated string as an int; a negative index,
        /// null or empty input, an index past the last field, an empty field or unparsable text all
        /// give 0.
        /// </summary>
        private int GetCSVInt(string csvData, int part)
        {
            int result = 0;
            if (part < 0)
            {
                return result;
            }

            if (!string.IsNullOrEmpty(csvData))
            {
                // For "45,50" and part 0 the field "45" gives 45; with part 2 only two fields
                // exist and 0 is returned.
                string[] splitData = csvData.Split(',');
                if (part >= splitData.Length)
                {
                    return result;
                }

                if(!string.IsNullOrEmpty(splitData[part]))
                {
                    // On a failed parse int.TryParse sets result to 0, so the method never throws
                    // for bad text.
                    int.TryParse(splitData[part],out result);
                }

            }
            return result;
        }

        /// <summary>
        /// Same rules as GetCSVInt but parsed with double.TryParse; for "23.5,25.0" and part 1 the
        /// result is 25.0.
        /// </summary>
        private double GetCSVDouble(string csvData, int part)
        {
            double result = 0;
            if (part < 0)
            {
                return result;
            }

            if (!string.IsNullOrEmpty(csvData))
            {
                string[] splitData = csvData.Split(',');
                if (part >= splitData.Length)
                {
                    return result;
                }
                if (!string.IsNullOrEmpty(splitData[part]))
                {
                    // On a failed parse double.TryParse sets result to 0.
                    double.TryParse(splitData[part], out result);
                }
            }
            return result;
        }

        /// <summary>
        /// Maps a VISA status code to its symbolic name and returns true for ViSuccess and the
        /// success-class codes; warnings, errors and unlisted codes return false, the last with the
        /// name "Unknown".
        /// </summary>
        private bool CheckViStatus(int viStatus, out string statusMessage)
        {
            bool isSuccess = false;
            statusMessage = "Unknown";

            switch (viStatus)
            {
                // Success-class codes: all of these set isSuccess, so callers treat them the same
                // as ViSuccess.
                case ViSuccessEventEn:
                    statusMessage = "VI_SUCCESS_EVENT_EN";
                    isSuccess = true;
                    break;
                case ViSuccessEventDis:
                    statusMessage = "VI_SUCCESS_EVENT_DIS";
                    isSuccess = true;
                    break;
                case ViSuccessQueueEmpty:
                    statusMessage = "VI_SUCCESS_QUEUE_EMPTY";
                    isSuccess = true;
                    break;
                case ViSuccessTermChar:
                    statusMessage = "VI_SUCCESS_TERM_CHAR";
                    isSuccess = true;
                    break;
                case ViSuccessMaxCnt:
                    statusMessage = "VI_SUCCESS_MAX_CNT";
                    isSuccess = true;
                    break;
                case ViSuccessDevNpresent:
                    statusMessage = "VI_SUCCESS_DEV_NPRESENT";
                    isSuccess = true;
                    break;
                case ViSuccessTrigMapped:
                    statusMessage = "VI_SUCCESS_TRIG_MAPPRED";
                    isSuccess = true;
                    break;
                case ViSuccessQueueNempty:
                    statusMessage = "VI_SUCCESS_QUEUE_NEMPTY";
                    isSuccess = true;
                    break;
                case ViSuccessNchain:
                    statusMessage = "VI_SUCCESS_NCHAIN";
                    isSuccess = true;
                    break;
                case ViSuccessNestedShared:
                    statusMessage = "VI_SUCCESS_NESTED_SHARED";
                    isSuccess = true;
                    break;
                case ViSuccessNestedExclusive:
                    statusMessage = "VI_SUCCESS_NESTED_EXCLUSIVE";
                    isSuccess = true;
                    break;
                case ViSuccessSync:
                    statusMessage = "VI_SUCCESS_SYNC";
                    isSuccess = true;
                    break;
                // Warning codes only set the name; isSuccess stays false.
                case ViWarnQueueOverflow:
                    statusMessage = "VI_WARN_QUEUE_OVERFLOW";
                    break;
                case ViWarnConfigNloaded:
                    statusMessage = "VI_WARN_CONFIG_NLOADED";
                    break;
                case ViWarnNullObject:
                    statusMessage = "VI_WARN_NULL_OBJECT";
                    break;
                case ViWarnNsupAttrState:
                    statusMessage = "VI_WARN_NSUP_ATTR_STATE";
                    break;
                case ViWarnUnknownStatus:
                    statusMessage = "VI_WARN_UNKNOWN_STATUS";
                    break;
                case ViWarnNsupBuf:
                    statusMessage = "VI_WARN_NSUP_BUF";
                    break;
                case ViWarnExtFuncNimpl:
                    statusMessage = "VI_WARN_EXT_FUNC_NIMPL";
                    break;
                // Plain ViSuccess is placed after the warnings; order does not matter because each
                // case constant is distinct.
                case ViSuccess:
                    statusMessage = "VI_SUCCESS";
                    isSuccess = true;
                    break;
                // Error codes from here on only set the name and leave isSuccess false.
                case ViErrorSystemError:
                    statusMessage = "VI_ERROR_SYSTEM_ERROR";
                    break;
                case ViErrorInvObject:
                    statusMessage = "VI_ERROR_INV_OBJECT";
                    break;
                case ViErrorRsrcLocked:
                    statusMessage = "VI_ERROR_RSRC_LOCKED";
                    break;
                case ViErrorInvExpr:
                    statusMessage = "VI_ERROR_INV_EXPR";
                    break;
                case ViErrorRsrcNfound:
                    statusMessage = "VI_ERROR_RSRC_NFOUND";
                    break;
                case ViErrorInvRsrcName:
                    statusMessage = "VI_ERROR_INV_RSRC_NAME";
                    break;
                case ViErrorInvAccMode:
                    statusMessage = "VI_ERROR_INV_ACC_MODE";
                    break;
                case ViErrorTmo:
                    statusMessage = "VI_ERROR_TMO";
                    break;
                case ViErrorClosingFailed:
                    statusMessage = "VI_ERROR_CLOSING_FAILED";
                    break;
                case ViErrorInvDegree:
                    statusMessage = "VI_ERROR_INV_DEGREE";
                    break;
                case ViErrorInvJobId:
                    statusMessage = "VI_ERROR_INV_JOB_ID";
                    break;
                case ViErrorNsupAttr:
                    statusMessage = "VI_ERROR_NSUP_ATTR";
                    break;
                case ViErrorNsupAttrState:
                    statusMessage = "VI_ERROR_NSUP_ATTR_STATE";
                    break;
                case ViErrorAttrReadonly:
                    statusMessage = "VI_ERROR_ATTR_READONLY";
                    break;
                case ViErrorInvLockType:
                    statusMessage = "VI_ERROR_INV_LOCK_TYPE";
                    break;
                case ViErrorInvAccessKey:
                    statusMessage = "VI_ERROR_INV_ACCESS_KEY";
                    break;
                case ViErrorInvEvent:
                    statusMessage = "VI_ERROR_INV_EVENT";
                    break;
                case ViErrorInvMech:
                    statusMessage = "VI_ERROR_INV_MECH";
                    break;
                case ViErrorHndlrNinstalled:
                    statusMessage = "VI_ERROR_HNDLR_NINSTALLED";
                    break;
                case ViErrorInvHndlrRef:
                    statusMessage = "VI_ERROR_INV_HNDLR_REF";
                    break;
                case ViErrorInvContext:
                    statusMessage = "VI_ERROR_INV_CONTEXT";
                    break;
                case ViErrorNenabled:
                    statusMessage = "VI_ERROR_NENABLED";
                    break;
                case ViErrorAbort:
                    statusMessage = "VI_ERROR_ABORT";
                    break;
                case ViErrorRawWrProtViol:
                    statusMessage = "VI_ERROR_RAW_WR_PROT_VIOL";
                    break;
                case ViErrorRawRdProtViol:
                    statusMessage = "VI_ERROR_RAW_RD_PROT_VIOL";
                    break;
                case ViErrorOutpProtViol:
                    statusMessage = "VI_ERROR_OUTP_PROT_VIOL";
                    break;
                case ViErrorInpProtViol:
                    statusMessage = "VI_ERROR_INP_PROT_VIOL";
                    break;
                case ViErrorBerr:
                    statusMessage = "VI_ERROR_BERR";
                    break;
                case ViErrorInProgress:
                    statusMessage = "VI_ERROR_IN_PROGRESS";
                    break;
                case ViErrorInvSetup:
                    statusMessage = "VI_ERROR_INV_SETUP";
                    break;
                case ViErrorQueueError:
                    statusMessage = "VI_ERROR_QUEUE_ERROR";
                    break;
                case ViErrorAlloc:
                    statusMessage = "VI_ERROR_ALLOC";
                    break;
                case ViErrorInvMask:
                    statusMessage = "VI_ERROR_INV_MASK";
                    break;
                case ViErrorIo:
                    statusMessage = "VI_ERROR_IO";
                    break;
                case ViErrorInvFmt:
                    statusMessage = "VI_ERROR_INV_FMT";
                    break;
                case ViErrorNsupFmt:
                    statusMessage = "VI_ERROR_NSUP_FMT";
                    break;
                case ViErrorLineInUse:
                    statusMessage = "VI_ERROR_LINE_IN_USE";
                    break;
                case ViErrorLineNreserved:
                    statusMessage = "VI_ERROR_LINE_NRESERVED";
                    break;
                case ViErrorNsupMode:
                    statusMessage = "VI_ERROR_NSUP_MODE";
                    break;
                case ViErrorSrqNoccurred:
                    statusMessage = "VI_ERROR_SRQ_NOCCURRED";
                    break;
                case ViErrorInvSpace:
                    statusMessage = "VI_ERROR_INV_SPACE";
                    break;
                case ViErrorInvOffset:
                    statusMessage = "VI_ERROR_INV_OFFSET";
                    break;
                case ViErrorInvWidth:
                    statusMessage = "VI_ERROR_INV_WIDTH";
                    break;
                case ViErrorNsupOffset:
                    statusMessage = "VI_ERROR_NSUP_OFFSET";
                    break;
                case ViErrorNsupVarWidth:
                    statusMessage = "VI_ERROR_NSUP_VAR_WIDTH";
                    break;
                case ViErrorWindowNmapped:
                    statusMessage = "VI_ERROR_WINDOW_NMAPPED";
                    break;
                case ViErrorRespPending:
                    statusMessage = "VI_ERROR_RESP_PENDING";
                    break;
                case ViErrorNlisteners:
                    statusMessage = "VI_ERROR_NLISTENERS";
                    break;
                case ViErrorNcic:
                    statusMessage = "VI_ERROR_NCIC";
                    break;
                case ViErrorNsysCntlr:
                    statusMessage = "VI_ERROR_NSYS_CNTLR";
                    break;
                case ViErrorNsupOper:
                    statusMessage = "VI_ERROR_NSUP_OPER";
                    break;
                case ViErrorIntrPending:
                    statusMessage = "VI_ERROR_INTR_PENDING";
                    break;
                case ViErrorAsrlParity:
                    statusMessage = "VI_ERROR_ASRL_PARITY";
                    break;
                case ViErrorAsrlFraming:
                    statusMessage = "VI_ERROR_ASRL_FRAMING";
                    break;
                case ViErrorAsrlOverrun:
                    statusMessage = "VI_ERROR_ASRL_OVERRUN";
                    break;
                case ViErrorTrigNmapped:
                    statusMessage = "VI_ERROR_TRIG_NMAPPED";
                    break;
                case ViErrorNsupAlignOffset:
                    statusMessage = "VI_ERROR_NSUP_ALIGN_OFFSET";
                    break;
                case ViErrorUserBuf:
                    statusMessage = "VI_ERROR_USER_BUF";
                    break;
                case ViErrorRsrcBusy:
                    statusMessage = "VI_ERROR_RSRC_BUSY";
                    break;
                case ViErrorNsupWidth:
                    statusMessage = "VI_ERROR_NSUP_WIDTH";
                    break;
                case ViErrorInvParameter:
                    statusMessage = "VI_ERROR_INV_PARAMETER";
                    break;
                case ViErrorInvProt:
                    statusMessage = "VI_ERROR_INV_PROT";
                    break;
                case ViErrorInvSize:
                    statusMessage = "VI_ERROR_INV_SIZE";
                    break;
                case ViErrorWindowMapped:
                    statusMessage = "VI_ERROR_WINDOW_MAPPED";
                    break;
                case ViErrorNimplOper:
                    statusMessage = "VI_ERROR_NIMPL_OPER";
                    break;
                case ViErrorInvLength:
                    statusMessage = "VI_ERROR_INV_LENGTH";
                    break;
                case ViErrorInvMode:
                    statusMessage = "VI_ERROR_INV_MODE";
                    break;
                case ViErrorSesnNlocked:
                    statusMessage = "VI_ERROR_SESN_NLOCKED";
                    break;
                case ViErrorMemNshared:
                    statusMessage = "VI_ERROR_MEM_NSHARED";
                    break;
                case ViErrorLibraryNfound:
                    statusMessage = "VI_ERROR_LIBRARY_NFOUND";
                    break;
                case ViErrorNsupIntr:
                    statusMessage = "VI_ERROR_NSUP_INTR";
                    break;
                case ViErrorInvLine:
                    statusMessage = "VI_ERROR_INV_LINE";
                    break;
                case ViErrorFileAccess:
                    statusMessage = "VI_ERROR_FILE_ACCESS";
                    break;
                case ViErrorFileIo:
                    statusMessage = "VI_ERROR_FILE_IO";
                    break;
                case ViErrorNsupLine:
                    statusMessage = "VI_ERROR_NSUP_LINE";
                    break;
                case ViErrorNsupMech:
                    statusMessage = "VI_ERROR_NSUP_MECH";
                    break;
                case ViErrorIntfNumNconfig:
                    statusMessage = "VI_ERROR_INTF_NUM_NCONFIG";
                    break;
                case ViErrorConnLost:
                    statusMessage = "VI_ERROR_CONN_LOST";
                    break;
                case ViErrorNpermission:
                    statusMessage = "VI_ERROR_NPERMISSION";
                    break;
                // Any code not listed, positive or negative, is reported as failure.
                default:
                    statusMessage = "Unknown";
                    break;
            }
            // The caller gets both values; callers that only need the name for a trace ignore this
            // result.
            return isSuccess;
        }

        #region シングルトンの実装
        /// <summary>
        /// Lock object guarding creation of the single instance.
        /// </summary>
        private static readonly object _lockObject = new object();   /* 排他ロック用オブジェクト */

        /// <summary>
        /// Null until the first call to Instance(), which builds the driver and loads its settings.
        /// </summary>
        private static ChamberVisa32Driver _instance = null;

        /// <summary>
        /// Returns the one shared driver, creating it on first use; every caller therefore shares
        /// the same sessions and per-chamber state.
        /// </summary>
        public static ChamberVisa32Driver Instance()
        {
            // The unlocked null check skips the lock once the instance exists.
            if (null == _instance)
            {
                lock (_lockObject)
                {
                    if (null == _instance)
                    {
                        // The second check inside the lock stops two threads that both saw null
                        // from each creating a driver.
                        _instance = new ChamberVisa32Driver();
                    }
                }
            }
            return _instance;
        }
        #endregion シングルトンの実装
    }
}
