/*
 * Lets the user pick a device channel and then send it a model ID, a new IP/mask/gateway setting,
 * an EEPROM dump or a firmware image read from a file. The search dialog fills the shared
 * PfxIpAdress array and pfxModels list. cmdSerch_Click turns the array into the channel combo, and
 * choosing a channel sets Pfx, the model every send acts on. A firmware update runs in a fixed
 * order: choosing a version checks it against the device and loads MotFile, the update button
 * starts the background worker, and the completion handler searches for the device again and reads
 * its version. Chamber-control and LAN settings are read from XML under ApplicationData in the
 * constructor and written back when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;

using System.Net.NetworkInformation;

using MelmeVo.ChSpy;
using PfxControl;

using BxTestCond;
using BxTestExec;

using MelmeVo;

using System.Xml.Serialization;
using System.Diagnostics;

namespace BxIoConfig
{
    /// <summary>
    /// FormMain 
    /// MainForm
    /// </summary>
    public partial class FormMain : Form
    {
        #region 宣言
        /// <summary>
        /// Values are cast to int and passed to FormDialog as its button set; this form uses none
        /// for information dialogs and OK for the model-ID error dialog.
        /// </summary>
        public enum dlgBtn
        {
            OK = 0,
            OKCancel = 1,
            YesNo = 2,
            EndCancel = 3,
            none = 4,
        }

        /// <summary>
        /// Relative to the ApplicationData folder, so it starts with a backslash. The constructor
        /// reads this file and FormMain_FormClosed writes it, so both use the same path.
        /// </summary>
        private const string LanSettingsFilePath = "\\Dorvatix\\SD007-BPC_V2\\ChamberLANSettings.xml";

        /// <summary>
        /// The dialogs are created once in the constructor and reused for every ShowDialog call, so
        /// their state carries over between openings.
        /// </summary>
        FormNewProject fmNewProject;
        FormSystemConfig fmSystemConfig;
        FormAbout aboutBox;

        /// <summary>
        ///  IP アドレス
        /// </summary>
        // 最大１５台まで
        private IPAddress[] PfxIpAdress = new IPAddress[15];
        /// <summary>
        /// Packed copy of the non-null entries of PfxIpAdress; entry i belongs to cmbCh item i, not
        /// to channel i+1, once empty slots are skipped.
        /// </summary>
        List<IPAddress> IpWork;
 
        /// <summary>
        /// １５台までの情報
        /// </summary>
        private List<PfxModel> pfxModels;

        /// 現在のプレーヤ
        private PfxModel Pfx = null;

        /// <summary>
        /// Holds the driver name, VISA address and channel count shown in the three combos of
        /// groupBox5; WriteChamberControl copies the combo texts back into it before saving.
        /// </summary>
        private ChamberControlCenter _ChamberControlCenter;

        //    ロガーのオブジェクトを取得
        private readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The whole selected firmware file, filled by ReadMotFile on the UI thread and read by
        /// backgroundWorker1_DoWork on the worker thread.
        /// </summary>
        byte[] MotFile;
        /// <summary>
        /// Stays null if Config\SaFileList.xml can't be read, and SetMotList then lists no
        /// versions.
        /// </summary>
        SaFileList _SaFileList;
        /// <summary>
        /// Non-null entries of _SaFileList in the same order as the cmbSelectVer items, so a
        /// selected index can be used directly as an index into this list.
        /// </summary>
        List<SaFile> _SaFlie = new List<SaFile>();
        /// <summary>
        /// Ends in a backslash so SaveEepRom() can append the file name straight on.
        /// </summary>
        private String sFileEep =
                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +
                        @"\Dorvatix\SD007-BPC_V2\";
        /// <summary>
        /// Replaced in the constructor by the copy read from LanSettingsFilePath.
        /// </summary>
        private ChamberLanSettings _chamberLanSettings = new ChamberLanSettings();

        // Chスパイクライアント
        private CChSpyClient[] m_Spy = new CChSpyClient[]
        {
            new CChSpyClient(1),
            new CChSpyClient(2),
            new CChSpyClient(3),
            new CChSpyClient(4),
            new CChSpyClient(5),
            new CChSpyClient(6),
            new CChSpyClient(7),
            new CChSpyClient(8),
            new CChSpyClient(9),
            new CChSpyClient(10),
            new CChSpyClient(11),
            new CChSpyClient(12),
            new CChSpyClient(13),
            new CChSpyClient(14),
            new CChSpyClient(15)
        };

        /// <summary>
        /// Created in the constructor, but added to the File menu only when the EepTool setting is
        /// on.
        /// </summary>
        private ToolStripMenuItem m_TsmSave = null;
        private ToolStripMenuItem m_TsmLoad = null;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// The order matters: pfxModels must exist before FormSystemConfig receives it, and
        /// InitializeComponent must run before the combos are filled. The array and list are passed
        /// by reference, so the search dialog fills the same objects this form reads afterwards.
        /// </summary>
        public FormMain()
        {
            pfxModels = new List<PfxModel>();
            InitializeComponent();
            fmNewProject = new FormNewProject(null); // MainUtils
            fmSystemConfig = new FormSystemConfig(PfxIpAdress, pfxModels, m_Spy);
            IpWork = new List<IPAddress>();

            _SaFlie = new List<SaFile>();
            XmlDataConverter xmlDataConverter = new XmlDataConverter();
            String filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LanSettingsFilePath;
            // The loaded object is the one passed to FormChamberLanSettings and saved again in
            // FormMain_FormClosed.
            _chamberLanSettings = xmlDataConverter.DeserializeFromXml<ChamberLanSettings>(filePath);

            // ReadChamberControl never returns null, so the DriverList2 loop below always has an
            // object to read.
            _ChamberControlCenter =  ReadChamberControl();

            ReadMotFileList();

            // Index 0 is "None" and index n is "Chn" for n from 1 to 7.
            // cmbMaxCh_SelectedIndexChanged and buttonLANConnection_Click depend on this order.
            cmbMaxCh.Items.Clear();
            cmbMaxCh.Items.Add("None");
            cmbMaxCh.Items.Add("Ch1");
            cmbMaxCh.Items.Add("Ch2");
            cmbMaxCh.Items.Add("Ch3");
            cmbMaxCh.Items.Add("Ch4");
            cmbMaxCh.Items.Add("Ch5");
            cmbMaxCh.Items.Add("Ch6");
            cmbMaxCh.Items.Add("Ch7");

            cmbDriver.Items.Clear();
            for (int iCount = 0; iCount < _ChamberControlCenter.DriverList2.Length; iCount++)
            {
                cmbDriver.Items.Add(_ChamberControlCenter.DriverList2[iCount]);
            }

            aboutBox = new FormAbout();
            // A COMException shows the resource-not-found message and any other exception shows
            // the library-not-found message. In both cases the constructor goes on with whatever
            // VISA entries were added before the failure.
            try
            {
                InitVisa();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                //VISA アドレスが見つかりません。
                MessageBox.Show(msgtxt.VISA_RESOURCE_NOT_FOUND, "VISA Error.");
            }
            catch
            {
                //VISA ライブラリに接続できません。
                MessageBox.Show(msgtxt.VISA_LIBRARY_NOT_FOUND, "VISA Error.");
            }

            // Set after the lists are filled. cmbMaxCh is a DropDownList, so assigning its Text
            // selects the matching item, and a change fires cmbMaxCh_SelectedIndexChanged, which
            // sets the LAN button state.
            cmbDriver.Text = _ChamberControlCenter.DriverName;
            cmbVisa.Text = _ChamberControlCenter.VisaAdr;
            cmbMaxCh.Text = _ChamberControlCenter.MaxCh;


            logger.Info("Start BPC I/O Config");

            this.m_TsmSave = new ToolStripMenuItem(msgtxt.EEPROMSave);
            this.m_TsmLoad = new ToolStripMenuItem(msgtxt.EEPROMLoad);
            this.m_TsmSave.Click += new EventHandler(m_TsmSave_Click);
            this.m_TsmLoad.Click += new EventHandler(m_TsmLoad_Click);

            // The two EEPROM items go to positions 0 and 1, above Exit.
            if (BxIoConfig.Properties.Settings.Default.EepTool)
            {
                this.fileToolStripMenuItem.DropDownItems.Insert(0, this.m_TsmSave);
                this.fileToolStripMenuItem.DropDownItems.Insert(1, this.m_TsmLoad);
            }
        }
        #endregion

        /// <summary>
        /// Any failure, such as a missing file or bad XML, yields a new default
        /// ChamberControlCenter, so callers never get null.
        /// </summary>
        private ChamberControlCenter ReadChamberControl()
        {
            ChamberControlCenter Ret;
            string FilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +
                              "\\Dorvatix\\SD007-BPC_V2\\ChamberControlCenter.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ChamberControlCenter));
                using (Stream stream = new FileStream(FilePath, FileMode.Open,
                                                               FileAccess.Read))
                {
                    Ret = (ChamberControlCenter)serializer.Deserialize(stream);
                    stream.Close();
                }
            }
            catch
            {
                Ret = new ChamberControlCenter();
            }
            return Ret;
        }

        /// <summary>
        /// Called only from FormMain_FormClosed. FileMode.Create overwrites any earlier file, and
        /// every exception, such as a missing folder, is swallowed, so the settings are then simply
        /// not saved.
        /// </summary>
        private void WriteChamberControl()
        {
            string FilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) +
                              "\\Dorvatix\\SD007-BPC_V2\\ChamberControlCenter.xml";

            _ChamberControlCenter.DriverName = cmbDriver.Text;
            _ChamberControlCenter.VisaAdr = cmbVisa.Text;
            _ChamberControlCenter.MaxCh = cmbMaxCh.Text;
            try
            {
               XmlSerializer serializer = new XmlSerializer(typeof(ChamberControlCenter));
               using (Stream stream = new FileStream(FilePath, FileMode.Create))
               {   serializer.Serialize(stream, _ChamberControlCenter);
                   stream.Close();
               }
            }
            catch{}
        }


        /// <summary>
        /// Reads the firmware catalogue from the Config folder beside the executable. On any error
        /// _SaFileList keeps its previous value, null at startup.
        /// </summary>
        private void ReadMotFileList()
        {
            string path = Path.GetDirectoryName(Application.ExecutablePath);
            path += @"\Config\SaFileList.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SaFileList));
                using (Stream stream = new FileStream(path, FileMode.Open,
                                                               FileAccess.Read))
                {
                    _SaFileList = (SaFileList)serializer.Deserialize(stream);
                    stream.Close();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Construction and FindRsrc run outside the local try, so their exceptions reach the catch
        /// blocks in the constructor. Only resources whose name contains INSTR together with ASRL
        /// or GPIB are kept; for example "GPIB0::5::INSTR" is listed and "TCPIP0::host::INSTR" is
        /// not.
        /// </summary>
        private void InitVisa()
        {
            Ivi.Visa.Interop.IResourceManager3 resourceManager = new Ivi.Visa.Interop.ResourceManagerClass();
            String[] sVisaArr = resourceManager.FindRsrc("?*");
            try
            {
                for (int i = 0; i < sVisaArr.Length; i++)
                {

                    if (( (sVisaArr[i].Contains("ASRL") && sVisaArr[i].Contains("INSTR")) ||
                        (sVisaArr[i].Contains("GPIB") && sVisaArr[i].Contains("INSTR")))) {
                        cmbVisa.Items.Add(sVisaArr[i]);
                    }
                }
            }
            catch
            {
                MessageBox.Show(msgtxt.ERROR_INPUT_VALUE_SETTING, "Error");
            }
        }

        #region cmdSelect_Click MODEL IDの選択
        /// <summary>
        /// txtModelID is read-only, so this dialog is the only way to fill it. The value is read
        /// from fmNewProject after the modal dialog closes.
        /// </summary>
        private void cmdSelect_Click(object sender, EventArgs e)
        {
            fmNewProject.ShowDialog( BxTestCond.enumModelIDSelectMode.IOConfig);      // ModelID選択モードに変更し、表示。
            ClassModelID ModelID =  fmNewProject.ClassModelID;
            txtModelID.Text = ModelID.MODEL_ID.ToString();
        }
        #endregion

        #region cmdSerch_Click  PDS2018Mのサーチ
        /// <summary>
        /// DoRun is set before the dialog opens. After it closes, the channel list is rebuilt from
        /// the array the dialog filled. Example: if only slots 0 and 2 hold addresses, the combo
        /// shows "Ch1" and "Ch3", and IpWork holds those two addresses at indexes 0 and 1.
        /// Selecting index 0 triggers cmbCh_SelectedIndexChanged.
        /// </summary>
        private void cmdSerch_Click(object sender, EventArgs e)
        {
            fmSystemConfig.DoRun = true;
            fmSystemConfig.ShowDialog();
            IpWork.Clear();
            cmbCh.Items.Clear();

            for (int iCount = 0; iCount < PfxIpAdress.Length; iCount++)
            {
                if (PfxIpAdress[iCount] != null)
                {
                    IpWork.Add(PfxIpAdress[iCount]);
                    cmbCh.Items.Add("Ch" + (iCount+1).ToString());
                }
            }
            if (cmbCh.Items.Count != 0)
            {
                cmbCh.SelectedIndex = 0;
            }
        }
        #endregion

        #region cmbCh_SelectedIndexChanged chリストの選択
        private void cmbCh_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Clearing the items leaves SelectedIndex at -1; without this guard IpWork would be
            // indexed with -1.
            if (cmbCh.SelectedIndex < 0)
            {
                return;
            }
            epChSel.Clear();
            txtIPAddr.Text =  IpWork[cmbCh.SelectedIndex].ToString();


            // The model is taken from pfxModels at the combo index, and only when the list is long
            // enough. Otherwise Pfx keeps whatever it held before.
            if (pfxModels.Count > cmbCh.SelectedIndex)
            {
                Pfx = pfxModels[cmbCh.SelectedIndex];
                SetMotList(Pfx.SaNoHi);
            }

        }

        /// <summary>
        /// Clearing the items also drops the current selection. _SaFlie is rebuilt alongside so
        /// both lists stay the same length and order, with null catalogue entries skipped in both.
        /// </summary>
        private void SetMotList(int saNoHi)
        {
             cmbSelectVer.Items.Clear();
            _SaFlie.Clear();

            if (_SaFileList == null )
            {
                return;
            }
            foreach (SaFile path in _SaFileList.SaFile)
            {
                string Line;
                if (path != null)
                {
                    Line = path.Version;
                    cmbSelectVer.Items.Add(Line);
                    _SaFlie.Add(path);
                }
            }
        }
        #endregion

        #region cmdModelIdSend_Click  PDS2018Mにモデルｉｄを送信
        /// <summary>
        /// Does nothing until a channel has produced a model. Success shows an information dialog
        /// with no buttons, and failure shows an error dialog with an OK button.
        /// </summary>
        private void cmdModelIdSend_Click(object sender, EventArgs e)
        {
            FormDialog dlg;
            if (Pfx == null)
            {
                return;
            }

            /// PDS2018のモデルＩＤを変更する
            Boolean boRet = Pfx.SetModelID(txtModelID.Text);
            if (boRet)
            {
                dlg = new FormDialog(msgtxt.DIALOG_INFO, msgtxt.IsSetIt, (int)dlgBtn.none, "IO Config");
                dlg.ShowDialog();
            }
            else
            {
                dlg = new FormDialog(msgtxt.DIALOG_ERROR, msgtxt.NotSet, (int)dlgBtn.OK, "IO Config");
                dlg.ShowDialog();
            }

            // Lets pending window messages run after the modal dialog closes.
            Application.DoEvents();
        }
        #endregion

        /// <summary>
        /// 指定したFILE をリードする
        /// </summary>
        /// <param name="file"></param>
        private void ReadMotFile(string file)
        {
            int len1;

            // Loads the whole file into MotFile 1024 bytes at a time. The count returned by Read
            // drives offset and len, because a read may return fewer bytes than asked for. A
            // 2500-byte file is read as 1024, 1024 and 452. Open and read exceptions reach the
            // caller, which reports the file as broken.
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);

            int limit = (int)fs.Length;

            MotFile = new byte[limit];

            int len = limit;
            int offset = 0;

            while (len > 0)
            {
                len1 = fs.Read(MotFile, offset, Math.Min(1024, len));
                offset += len1;
                len -= len1;
            }
            fs.Dispose();
        }


        /// <summary>
        /// Requires a connected model. Setting FileName to "*.*" puts that pattern in the dialog's
        /// name box.
        /// </summary>
        private void m_TsmSave_Click(object sender, EventArgs e)
        {
            if (Pfx == null)
            {
                return;
            }

            this.saveFileDialog1.FileName = "*.*";
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.SaveEepRom(this.saveFileDialog1.FileName);
                MessageBox.Show("Complete.");
            }




        }
        /// <summary>
        /// Any exception from LoadEepRom, including a line that is not a number, is shown in a
        /// message box, and "Complete." appears only on success. The shared openFileDialog keeps
        /// "*.*" afterwards in place of the "*.mot" set in the designer.
        /// </summary>
        private void m_TsmLoad_Click(object sender, EventArgs e)
        {

            if (Pfx == null)
            {
                return;
            }



            this.openFileDialog.FileName = "*.*";
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {

                try
                {
                    this.LoadEepRom(this.openFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error");
                    return;
                }
                MessageBox.Show("Complete.");
            }
        }

        /// <summary>
        /// 終了ボタンで呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //メインウィンドウを閉じる
            Close();
        }

        #region コンフィグの読み出し
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string FilePath = openFileDialog.FileName;
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(B3kModels));
                    using (Stream stream = new FileStream(FilePath, FileMode.Open))
                    {
                        B3kModels b3k = (B3kModels)serializer.Deserialize(stream);
                        stream.Close();
                    }

                }
                catch (System.Exception)
                {
                }
            }


        }
        #endregion

        #region cmdUpDate_Click　ダウンロード
        /// <summary>
        /// ダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdUpDate_Click(object sender, EventArgs e)
        {
            // The button is disabled before the worker starts, because RunWorkerAsync throws while
            // the worker is busy. backgroundWorker1_RunWorkerCompleted enables it again on every
            // path.
            logger.Info("Firmware UpDate");
            logger.Info(txtMotInfo.Text);
            txtWriteSts.Text = msgtxt.Sending;
            cmdUpDate.Enabled = false;
            this.backgroundWorker1.RunWorkerAsync();

            
        }
        #endregion

        #region　EEPROMの送受信処理
        /// <summary>
        /// Line i of the file must hold a value ushort.Parse accepts (0 to 65535), and it is
        /// written to EEPROM address i for i from 0 to 255. A file with fewer lines gives ReadLine
        /// null and the parse throws; extra lines are ignored. EepDisable runs in finally, so
        /// writing is turned off again even after a failure part-way, though the addresses already
        /// written keep their new values.
        /// </summary>
        private void LoadEepRom(string fineName)
        {
            string msg;
            ushort data;

            using (System.IO.StreamReader sr = new System.IO.StreamReader(fineName))
            {
                Pfx.EepEnable();
                try
                {
                for (int i = 0; i < 256; i++)
                {
                    msg = sr.ReadLine();
                    data = ushort.Parse(msg);
                    Pfx.SendEEPROM((byte)i, data);
                }
                sr.Close();
                }
                finally
                {
                    Pfx.EepDisable();
                }
            }
        }

        /// <summary>
        /// Writes the 256 values from addresses 0 to 255, one per line, in the same layout
        /// LoadEepRom parses, so a saved file can be loaded back. StreamWriter overwrites an
        /// existing file.
        /// </summary>
        private void SaveEepRom(string fineName)
        {
            string msg;
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fineName))
            {
                for (int i = 0; i < 256; i++)
                {
                    msg = Pfx.ReadEEPROM((byte)i).ToString();
                    writer.WriteLine(msg);
                }
                writer.Close();
            }
        }

        /// <summary>
        /// The file is named from the 1-based channel, e.g. ChNo 0 gives "Eep1.Log" in sFileEep.
        /// backgroundWorker1_DoWork calls this on the worker thread before each firmware transfer.
        /// </summary>
        private void SaveEepRom()
        {
            string FilePath;

            FilePath = sFileEep + "Eep" + (Pfx.ChNo + 1).ToString() + ".Log";

            SaveEepRom(FilePath);
    }
        #endregion

        #region　ソフトダウンロード
        /// <summary>
        /// ソフトダウンロード
        /// バックグランドで動く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Exceptions thrown here reach backgroundWorker1_RunWorkerCompleted through e.Error.
            int jj = 0;
            BackgroundWorker worker = sender as BackgroundWorker;
            byte[] moter = new byte[32];
            int progress = 0;
            int progress1 = 0;
            int progressStep = 0;
            int fsize1 = 1;

            // Progress rises by one every progressStep+1 blocks of 32 bytes, so a large file gives
            // about 50 steps for the transfer. Example: 160000 bytes gives a step of 100 and 5000
            // blocks, so a report every 101 blocks and progress 49 when the transfer ends. A file
            // under 1600 bytes gives step 0 and one report per block.
            progressStep = MotFile.Length / 1600;


            // Saves the device EEPROM to the channel log file before anything is sent.
            SaveEepRom();
            Pfx.SendReady();
            fsize1 = 0;

            // A do-while, so at least one block is sent even for an empty file. fsize1 grows by 32
            // for each block, even past the end of the file, so a 100-byte file goes out as 4
            // blocks and the loop stops once fsize1 reaches the length.
            do
            {
                progress1++;

                if (progressStep < progress1)
                {
                    progress1 = 0;
                    progress++;
                    worker.ReportProgress(progress);
                }
                for (int ii = 0; ii < 32; ii++)
                {
                    if (MotFile.Length > fsize1)
                    {
                        moter[ii] = MotFile[fsize1];
                    }
                    fsize1++;
                }
                Pfx.SendRcvMot(moter);

            } while (MotFile.Length > fsize1);

            Pfx.SendFWrite();

            // After the write command, 50 more steps of 360 ms (about 18 seconds) add 50 to the
            // progress. In the 160000-byte example the count goes from 49 to 99 and passes the 50
            // and 80 values that backgroundWorker1_ProgressChanged checks for.
            for (jj = 0; jj < 50; jj++)
            {
                progress++;
                worker.ReportProgress(progress);
                System.Threading.Thread.Sleep(360);
            }
        }
        #endregion
        #region バックグランドワーカー終了時
        /// <summary>
        /// Runs on the UI thread once DoWork ends. On an error it logs the exception and re-enables
        /// the button. Otherwise it waits about 3 seconds (300 × 10 ms) while DoEvents keeps the
        /// window responsive, then searches for the device again. Search.DoSearch takes the 1-based
        /// channel number.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int ii;

            if (e.Error != null)
            {
                logger.Error(e.Error.ToString());
                txtWriteSts.Text = msgtxt.Itfailedinforwardingthefile;
                MessageBox.Show(msgtxt.Itfailedinforwardingthefile);
                cmdUpDate.Enabled = true;
                return;
            }

            for (ii = 0; ii < 300; ii++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }

            //PDS2018Mを再捜査
            IPAddress IpReturn = Search.DoSearch(Pfx.ChNo + 1);
            txtWriteSts.Text = msgtxt.Complete;

            // No address means the device was not found after the write. An address with no
            // version reply counts as a failed transfer. The success path replaces the "Complete"
            // status with the device version.
            if (IpReturn == null)
            {
                //書き込みに失敗しました。
                MessageBox.Show(msgtxt.Itfailedinwriting);
            }
            else
            {
                int[] RcvData= Pfx.GetVersion();
                if (RcvData == null)
                {
                    //ファイル転送に失敗しました。
                    MessageBox.Show(msgtxt.Itfailedinforwardingthefile);
                }
                else
                {
                    //一度、電源を切ってください。
                    MessageBox.Show(msgtxt.TurnOn, msgtxt.WritingWasCompleted);
                    txtWriteSts.Text = "Version=" + Pfx.Version;
                }
            }
            cmdUpDate.Enabled = true;
        }
        #endregion

        #region　プログレスアップデート
        /// <summary>
        /// Runs on the UI thread. Each report raises the value by exactly one, so 50 and 80 are
        /// both reached and the two status texts appear in turn.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            if (progressBar1.Value == 50)
            {
                txtWriteSts.Text = msgtxt.ItIsWritengIt;
            }
            else if (progressBar1.Value == 80)
            {
                txtWriteSts.Text = msgtxt.ItIsReactivating;
            }
            progressBar1.Refresh();
        }
        #endregion

        /// <summary>
        /// Saves the chamber-control and LAN settings, then disposes every model in pfxModels and
        /// every spy client. The loop variable Pfx hides the field of the same name.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Program.pfxLog != null)
            {
                Program.pfxLog.End();
            }

            WriteChamberControl();

            XmlDataConverter xmlDataConverter = new XmlDataConverter();
            String filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + LanSettingsFilePath;
            xmlDataConverter.SerializeToXml<ChamberLanSettings>(_chamberLanSettings, filePath);

            foreach (PfxModel Pfx in pfxModels)
            {
                Pfx.Dispose();
            }

            foreach (CChSpyClient spyClient in m_Spy)
            {
                ((AChSpyBase)spyClient).Dispose();
            }
        }

        /// <summary>
        /// The selected index is used directly in _SaFlie, which SetMotList keeps in step with the
        /// combo items. The info text shows the device's version and SaNoHi/SaNoLo next to the
        /// file's details.
        /// </summary>
        private void cmbSelectVer_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox o = (ComboBox)sender;
            String path = Path.GetDirectoryName(Application.ExecutablePath);
            path += @"\Config\";

            SaFile MotPath = _SaFlie[o.SelectedIndex];

            txtMotInfo.Text = "PFX Ver=" + Pfx.Version +
                              "\r\nPFX SaHi=" + Pfx.SaNoHi.ToString() +
                              "\r\nPFX SaLo=" + Pfx.SaNoLo.ToString() +
                              "\r\nFile=" + MotPath.FileName +
                              "\r\nVersion=" + MotPath.Version +
                              "\r\nDate=" + MotPath.Date +
                              "\r\nComment=" + MotPath.Comment;

            bool ChangePermit;
            // When Indep is set, the file is accepted only if its (SaNoHi, SaNoLo) pair is
            // strictly greater than the device's, high part first. With the device at 3/5: file
            // 3/6 or 4/0 is allowed; 3/5, 3/4 or 2/9 is refused. When Indep is clear, any file is
            // allowed.
            if (MotPath.Indep == true)
            {
                // 自動判別bit
                if (Pfx.SaNoHi == MotPath.SaNoHi && Pfx.SaNoLo == MotPath.SaNoLo)
                {
                    ChangePermit = false;
                }
                else if (Pfx.SaNoHi > MotPath.SaNoHi)
                {
                    ChangePermit = false;
                }
                else if (Pfx.SaNoHi == MotPath.SaNoHi && Pfx.SaNoLo >= MotPath.SaNoLo)
                {
                    ChangePermit = false;
                }
                else
                {
                    ChangePermit = true;
                }
            }
            else
            {
                // 人手創り
                ChangePermit = true;
            }

            // The update button is enabled only after the file has loaded into MotFile. A read
            // failure or a refused version leaves it disabled.
            if (ChangePermit == true)
            {
                try
                {
                    ReadMotFile(path + MotPath.FileName);
                    cmdUpDate.Enabled = true;
                    txtWriteSts.Text = msgtxt.ItIsPossibleToUpdate;
                }
                catch
                {
                    cmdUpDate.Enabled = false;
                    txtWriteSts.Text = msgtxt.TheFileIsBroken;
                }
            }
            else
            {
                txtWriteSts.Text = msgtxt.FileOld;                
                cmdUpDate.Enabled = false;
            }

        }

        private void cmdNewIP_Click_1(object sender, EventArgs e)
        {
            FormDialog dlg;
            byte[] ip = new byte[12];
            byte[] IPnum = new byte[4];
            int Ch=0;
            String[] arr;

            IPAddress Ip;


            // IPの処理
            arr = txtNewIP.Text.Split('.');
            if (arr.Length != 4)
            {
                epIPadr.SetError(txtNewIP, msgtxt.FormatErr);
                return;
            }

            try
            {
                ip[0] = byte.Parse(arr[1]);
                ip[1] = byte.Parse(arr[0]);
                ip[2] = byte.Parse(arr[3]);
                ip[3] = byte.Parse(arr[2]);
                epIPadr.Clear();
            }
            catch
            {
                epIPadr.SetError(txtNewIP, msgtxt.FormatErr);
                return;
            }

            
            arr = txtMask.Text.Split('.');
            if (arr.Length != 4)
            {
                epIPadr.SetError(txtMask, msgtxt.FormatErr);
                return;
            }

            try
            {
                ip[4] = byte.Parse(arr[1]);
                ip[5] = byte.Parse(arr[0]);
                ip[6] = byte.Parse(arr[3]);
                ip[7] = byte.Parse(arr[2]);
                epIPadr.Clear();
            }
            catch
            {
                epIPadr.SetError(txtMask, msgtxt.FormatErr);
                return;
            }


            arr = txtDGW.Text.Split('.');
            if (arr.Length != 4)
            {
                epIPadr.SetError(txtDGW, msgtxt.FormatErr);
                return;
            }

            try
            {
                ip[8] = byte.Parse(arr[1]);
                ip[9] = byte.Parse(arr[0]);
                ip[10] = byte.Parse(arr[3]);
                ip[11] = byte.Parse(arr[2]);
                epIPadr.Clear();
            }
            catch
            {
                epIPadr.SetError(txtDGW, msgtxt.FormatErr);
                return;
            }

            // CHの処理
            if (cmbCh.SelectedIndex == -1)
            {
                if (String.IsNullOrEmpty(cmbCh.Text))
                {
                    epChSel.SetError(cmbCh, msgtxt.NonSelect);
                    return;
                }
                try
                {
                    Ch = int.Parse(cmbCh.Text);
                    epChSel.Clear();
                }
                catch
                {
                    epChSel.SetError(cmbCh, msgtxt.FormatErr);
                    return;
                }
                if (Ch > m_Spy.Length)
                {
                    epChSel.SetError(cmbCh, msgtxt.FormatErr);
                    return;
                }
            }
            else
            {
                Ch = int.Parse(((string)cmbCh.SelectedItem).Substring(2));
            }
            epChSel.Clear();

            // Chごとの処理
            if (Pfx == null)
            {
                // PDS2018Mを繋げる
                arr = txtIPAddr.Text.Split('.');
                if (arr.Length != 4)
                {
                    epIPadr.SetError(txtIPAddr, msgtxt.FormatErr);
                    return;
                }

                try
                {
                    IPnum[0] = byte.Parse(arr[0]);
                    IPnum[1] = byte.Parse(arr[1]);
                    IPnum[2] = byte.Parse(arr[2]);
                    IPnum[3] = byte.Parse(arr[3]);
                    epIPadr.Clear();
                    Ip = new IPAddress(IPnum);
                }
                catch
                {
                    epIPadr.SetError(txtIPAddr, msgtxt.FormatErr);
                    return;
                }

                // Values below 1, such as a typed 0, pass the upper-bound check above and become
                // channel 1 here.
                if (Ch < 1)
                {
                    Ch = 1;
                }

                Pfx = new PfxModel(m_Spy[Ch - 1], Ch - 1, Ip, null, null, null, null); /// 2018M リモート(指定された(仮想)IPアドレスで使用する
                if (Pfx.IOError)
                {
                    dlg = new FormDialog(msgtxt.DIALOG_INFO, "Connection Error", (int)dlgBtn.none, "IO Config");
                    dlg.ShowDialog();
                    Application.DoEvents();
                    Pfx = null;
                    return;
                }

            }
            epIPadr.Clear();
            // PDS2018Mのバッファに送信
            Pfx.SendIpConfig(ip);
            // After a connection error Pfx is cleared, so the next attempt builds a new model from
            // the IP address text.
            if (Pfx.IOError)
            {
                dlg = new FormDialog(msgtxt.DIALOG_INFO, "Connection Error", (int)dlgBtn.none, "IO Config");
                dlg.ShowDialog();
                Application.DoEvents();
                Pfx = null;
                return;
            }


            dlg = new FormDialog(msgtxt.DIALOG_INFO, msgtxt.IsSetIt, (int)dlgBtn.none, "IO Config");
            dlg.ShowDialog();

            Application.DoEvents();

        }

        /// <summary>
        /// Connects the chamber-control object using the driver name and VISA address currently
        /// shown in the two combos.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            _ChamberControlCenter.Connect(cmbDriver.Text, cmbVisa.Text);

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutBox.ShowDialog();
        }

        /// <summary>
        /// Allows only characters Char.IsNumber accepts, the dot, backspace (8) and Enter (13).
        /// IsNumber also accepts other Unicode numeric characters, such as full-width digits. Only
        /// txtNewIP uses this filter; the mask and gateway boxes accept any key.
        /// </summary>
        private void txtNewIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar))//押されたキーが 0～9 でない
            {
                if (e.KeyChar != '.')
                {
                    if (!(e.KeyChar == (char)8))//BackSpace
                    {
                        if (!(e.KeyChar == (char)13))//carret 
                        {
                            e.Handled = true; //イベントをキャンセルする
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the new-IP, mask and gateway boxes. Clear removes every icon on epIPadr,
        /// including those on the other boxes. TryParse is looser than the click handler; for
        /// example "10.1" parses, so its icon clears, but cmdNewIP_Click_1 still rejects it.
        /// </summary>
        private void txtNewIP_Leave(object sender, EventArgs e)
        {
            IPAddress ipAddress;

            TextBox tb = (TextBox)sender;
            if(IPAddress.TryParse(tb.Text,out ipAddress)) {
                epIPadr.Clear();
            }
            else{
                epIPadr.SetError(tb, msgtxt.FormatErr);
            }
        }

        private void onlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // LCID 1041 is Japanese; that culture opens the first matching Japanese PDF in the
                // Manual folder and every other culture opens the English one. The order of
                // GetFiles results is not fixed. A missing folder or a failed launch is ignored.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.LCID == 1041)
                {
                    String[] arr = System.IO.Directory.GetFiles(Application.StartupPath + "\\Manual\\", "BPC3000_J*.pdf");
                    if (arr.Length > 0)
                    {
                        System.Diagnostics.Process.Start(arr[0]);
                    }
                }
                else
                {
                    String[] arr = System.IO.Directory.GetFiles(Application.StartupPath + "\\Manual\\", "BPC3000_E*.pdf");
                    if (arr.Length > 0)
                    {
                        System.Diagnostics.Process.Start(arr[0]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the cmbMaxCh index (1–7 for a channel) and the same settings object that
        /// FormMain_FormClosed saves, so changes the dialog makes to it are written out when the
        /// form closes.
        /// </summary>
        private void buttonLANConnection_Click(object sender, EventArgs e)
        {
            int chIndex = cmbMaxCh.SelectedIndex;
            FormChamberLanSettings formChamberLanSettings = new FormChamberLanSettings(chIndex, _chamberLanSettings); 
            formChamberLanSettings.ShowDialog();
        }

        /// <summary>
        /// Only index 0, "None", disables the button; no selection (-1) leaves it enabled.
        /// </summary>
        private void cmbMaxCh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbMaxCh.SelectedIndex == 0)
            {
                buttonLANConnection.Enabled = false;
            }
            else
            {
                buttonLANConnection.Enabled = true;
            }
        }



    }

}
