/*
 * Runs a configuration dialog that finds channel devices on the network, shows what it finds in a
 * grid, applies a High or Low voltage range per channel, and connects the chambers. Load fills the
 * grid and can start the background search at once. bwSerch_DoWork finds one address per channel
 * and stores it in tempIP, then reports the row number as progress; bwSerch_ProgressChanged runs
 * on the UI thread, builds the device model for that row and fills in its cells. The form works in
 * one of two modes. The default constructors register models with Program.ControlCenter, while the
 * constructor that takes an address array writes the addresses into that array and appends the
 * models to the caller's list. Voltage ranges and addresses are saved to files in the user's
 * application data folder when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Threading;

using dao;
using PfxControl;
using MelmeVo;
using MelmeVo.ChSpy;
using ConditionModel;
using BxTestCond;
using BxTestExec.Properties;
using Ivi.Visa.Interop;
using Dorvatix.B2kStdChamberInterface.Interop;

namespace BxTestExec
{
    public partial class FormSystemConfig : Form
    {
        /// <summary>
        /// XML file holding one VoltRange per channel. MakeVoltRange reads it and SaveVoltRange
        /// overwrites it when the form closes.
        /// </summary>
        private string m_VoltRangeFile = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\VoltRange.xml";

        //------ Constructor ------
        public FormSystemConfig()
        {
            // bLoad is set before InitializeComponent so that resize_gridChannelConnect returns at
            // once until Load has filled the grid and cleared the flag.
            bLoad = true;
            InitializeComponent();
            // Both arrays have one slot per channel row. DoWork fills tempIP, and
            // buttonConnect_Click and GetDirectSrarch fill DirectSrarch.
            tempIP = new IPAddress[Program.MaxCh];
            DirectSrarch = new IPAddress[Program.MaxCh];
            // Removes the third tab page, the one holding gridProtection. init_Protection still
            // fills that grid, and ProgressChanged still updates its image cells.
            tabIoConfig.TabPages.RemoveAt(2);
            // Only this constructor creates chamberLastTemp. comboChamberAdr_SelectedIndexChanged
            // and textLastChamberTemp_Leave use it to remember the last-temperature values for
            // each chamber.
            chamberLastTemp = new ChamberLastTemp();
            // Temperature fields are checked against -40 to 200 and the humidity field against -1
            // to 100. CheckFormat runs these checks on Leave and whenever the enable box changes.
            temperCheck = new InputCheck(this.textChamberTemp, -40, 200);
            lastTemperCheck = new InputCheck(this.textLastChamberTemp, -40, 200);
            lastHumidCheck = new InputCheck(this.textLastChamberHumidity, -1, 100);

            // While stopMonClear is false, the searched channels are not sent StopAndMonClear.
            // Load sets it only when DoRun starts an automatic search.
            stopMonClear = false;
  
            // Loads the addresses from the last binary backup, or creates an empty backup when
            // addr.bin does not exist.
            makeAdrBackup();

            // Loads the ranges here so m_VoltRange is never null before Load runs. Load reads the
            // file again after connecting the chambers.
            MakeVoltRange();
            // GetDirectSrarch uses these saved addresses in Load as the direct-connect addresses.
            // FormClosing overwrites them and writes them back to IPAddr.xml.
            m_IPAddressBackup = ReadAddressInfo();
        }
        
        /// <summary>
        /// Chains to the default constructor and then stores one spy client per channel. DoWork and
        /// ProgressChanged index m_Spy by channel.
        /// </summary>
        public FormSystemConfig(CChSpyClient[] spy) : this()
        {
            m_Spy = spy;
        }
        
        /// <summary>
        /// I/O configuration mode. The search writes each channel's address into ipadr (null where
        /// nothing was found) and appends each created model to pfxMpdel. This constructor does not
        /// chain, so chamberLastTemp is left null.
        /// </summary>
        public FormSystemConfig(IPAddress[] ipadr, List<PfxModel> pfxMpdel, CChSpyClient[] spy)
        {
            bLoad = true;
            InitializeComponent();

            tempIP = new IPAddress[Program.MaxCh];
            DirectSrarch = new IPAddress[Program.MaxCh];

            // Index 2 must be removed before index 1. Removing 1 first would leave only two pages,
            // and RemoveAt(2) would then throw. Only the channel tab is left.
            tabIoConfig.TabPages.RemoveAt(2);
            tabIoConfig.TabPages.RemoveAt(1);

            // A non-null IPadr selects I/O mode in DoAdrBackup, buttonOK_Click, cmdSend_Click,
            // ProgressChanged and FormClosing.
            IPadr = ipadr;
            m_PfxModel = pfxMpdel;
            temperCheck = new InputCheck(this.textChamberTemp, -40, 200);
            lastTemperCheck = new InputCheck(this.textLastChamberTemp, -40, 200);
            lastHumidCheck = new InputCheck(this.textLastChamberHumidity, -1, 100);
            stopMonClear = false;

            makeAdrBackup();
            // Must be set before Load, because init_gridChannelConnect reads it to make the option
            // column (index 6) read-only.
            m_FromIoConfig = true;
            m_Spy = spy;

            MakeVoltRange();
            m_IPAddressBackup = ReadAddressInfo();
        }

        //-------------- Private method ----------------
        private static  string spAppData = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\addr.bin";

        /// <summary>
        /// Tracks which chamber's last-temperature values are on screen and writes edits back into
        /// the Settings.Default string collections, which are indexed by chamber group.
        /// </summary>
        private class ChamberLastTemp
        {
            /// <summary>
            /// Stays -1 until SetGetChamberLastEnable is first called, so earlier writes are
            /// skipped.
            /// </summary>
            private int ChamberNo = -1;
            public ChamberLastTemp() { }

            /// <summary>
            /// Each SetGet call first stores the passed value into the slot of the previously
            /// selected chamber and returns chamber no's saved value. SetGetChamberLastEnable,
            /// called last, then switches to chamber no. ChamberNo of -1 means nothing has been
            /// selected yet, so the first calls only read.
            /// </summary>
            public string SetGetChamberLastTemp(int no, string temp)
            {
                if (ChamberNo != -1)
                {
                    Settings.Default.ChamberLastTemp[ChamberNo] = temp;
                }
                return Settings.Default.ChamberLastTemp[no];
            }

            public string SetGetChamberLastHumidity(int no, string humid)
            {
                if (ChamberNo != -1)
                {
                    Settings.Default.ChamberLastHumidity[ChamberNo] = humid;
                }
                return Settings.Default.ChamberLastHumidity[no];
            }

            public bool SetGetChamberLastEnable(int no, bool en)
            {
                if (ChamberNo != -1)
                {
                    Settings.Default.ChamberLastEnable[ChamberNo] = en.ToString();
                }
                ChamberNo = no;
                // Boolean.Parse throws unless the stored text is "True" or "False", in any letter
                // case.
                return Boolean.Parse(Settings.Default.ChamberLastEnable[no]);
            }

            /// <summary>
            /// Writes all three values for the chamber now shown. It does nothing before a chamber
            /// has been selected.
            /// </summary>
            public void SetChamberLastTemp(string temp, string humid, bool en)
            {
                if (ChamberNo != -1)
                {
                    Settings.Default.ChamberLastTemp[ChamberNo] = temp;
                    Settings.Default.ChamberLastHumidity[ChamberNo] = humid;
                    Settings.Default.ChamberLastEnable[ChamberNo] = en.ToString();
                }
            }
        }



        /// <summary>
        /// Restores the AdrBackup with BinaryFormatter. If the file holds some other type, the "as"
        /// cast leaves m_AdrBackup null.
        /// </summary>
        private void makeAdrBackup()
        {
            if (File.Exists(spAppData))
            {
                using (FileStream stream = new FileStream(spAppData, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter f = new BinaryFormatter();
                    m_AdrBackup = f.Deserialize(stream) as AdrBackup;
                    stream.Close();
                }
            }
            else
            {
                m_AdrBackup = new AdrBackup();
            }
        }

        /// <summary>
        /// Copies each stored address into the IP address column (index 4). Rows with no stored
        /// address keep their text.
        /// </summary>
        private void initIpSet()
        {
            for (int i = 0; i < this.gridChannelConnect.RowCount; i++)
            {
                if (m_AdrBackup.IpAddress[i] != null)
                {
                    gridChannelConnect.Rows[i].Cells[4].Value = m_AdrBackup.IpAddress[i].ToString();
                }
            }
        }

        /// <summary>
        /// Copies the caller's array into the binary backup and writes it to addr.bin.
        /// buttonOK_Click calls this in both modes, but the first check makes it act only in I/O
        /// mode.
        /// </summary>
        private void DoAdrBackup()
        {
            if (IPadr == null)  // サーチのみの処理時は実施しない
            {
                return;
            }

            for (int i = 0; i < IPadr.Length; i++)
            {
                m_AdrBackup.IpAddress[i] = IPadr[i];
            }

            using (FileStream stream =
                new FileStream(spAppData, FileMode.OpenOrCreate, FileAccess.Write))
            {
                BinaryFormatter f = new BinaryFormatter();
                f.Serialize(stream, m_AdrBackup);
                stream.Close();
            }
        }

        /// <summary>
        /// The order matters. Rows must exist before GetDirectSrarch and the range fill run, and
        /// bLoad must be cleared before resizing. The search, if any, starts before the chambers
        /// are connected.
        /// </summary>
        private void FormSystemConfig_Load(object sender, EventArgs e)
        {
            init_gridChannelConnect();
            GetDirectSrarch();
            
            pbSerch.Value = 0;

            // The progress bar counts channels. For example, MaxCh 5 gives a maximum of 7 and
            // MaxCh 12 gives 15, so ReportProgress values up to MaxCh stay in range for up to 15
            // channels.
            if (Program.MaxCh <= 7)
            {
                this.pbSerch.Maximum = 7;
            }
            else
            {
                this.pbSerch.Maximum = 15;
            }

            bLoad = false;
            resize_gridChannelConnect();

            // DoRun is a public flag the caller sets before showing the form. It starts a fresh
            // automatic search in which every found channel also gets StopAndMonClear. It is reset
            // here, so the search runs only once.
            if (DoRun == true)
            {
                stopMonClear = true;
                for (int i = 0; i < this.gridChannelConnect.RowCount; i++)
                {
                    gridChannelConnect.Rows[i].Cells[2].Value = null;
                    gridChannelConnect.Rows[i].Cells[3].Value = null;
                    gridChannelConnect.Rows[i].Cells[4].Value = null;
                    gridChannelConnect.Rows[i].Cells[5].Value = null;
                    gridChannelConnect.Rows[i].Cells[6].Value = null;
                }
                // DoEvents lets the grid repaint the cleared cells before the models are disposed
                // and the worker starts. OK and Connect stay disabled until RunWorkerCompleted.
                Application.DoEvents();
                ClearPfxModel();

                DoRun = false;
                this.buttonOK.Enabled = false;
                this.buttonConnect.Enabled = false;

                if (bwSerch.IsBusy == false)
                {
                    bwSerch.RunWorkerAsync();
                }
            }
            else
            {
                // PfxList is indexed by grid row, so it needs at least RowCount entries. Rows
                // without a model are shown as unconnected with empty text.
                if (Program.ControlCenter != null)
                {
                    PfxModel[] pfxModel = Program.ControlCenter.PfxList;

                    for (int i = 0; i < gridChannelConnect.RowCount; i++)
                    {
                        if (pfxModel[i] == null)
                        {
                            gridChannelConnect.Rows[i].Cells[0].Value = imageConnect.Images[0];
                            gridChannelConnect.Rows[i].Cells[2].Value = "";
                            gridChannelConnect.Rows[i].Cells[3].Value = "";
                            gridChannelConnect.Rows[i].Cells[4].Value = "";
                            gridChannelConnect.Rows[i].Cells[5].Value = "";
                            gridChannelConnect.Rows[i].Cells[6].Value = "";
                        }
                        else
                        {
                            gridChannelConnect.Rows[i].Cells[0].Value = imageConnect.Images[1];
                        }
                    }
                }
            }

            // HWProtect is a public flag that opens the dialog on the third tab. It is cleared
            // here, so the next Load opens on the first tab unless the caller sets it again.
            if (HWProtect == true)
            {
                tabIoConfig.SelectedIndex = 2;
            }
            else
            {
                tabIoConfig.SelectedIndex = 0;
            }
            HWProtect = false;

            // Any exception from ChamberConnect is caught, so the dialog still opens with whatever
            // chamber fields were already filled.
            try
            {
                ChamberConnect();
            }
            catch { }

            // Reloads the saved ranges and shows Range 1 as "High" and anything else as "Low".
            // Only rows whose PfxList entry is non-null get a value.
            MakeVoltRange();

            if (Program.ControlCenter != null)
            {
                PfxModel[] pfxModel = Program.ControlCenter.PfxList;

                for (int i = 0; i < gridChannelConnect.RowCount; i++)
                {
                    if (pfxModel[i] != null)
                    {
                        if (m_VoltRange[i].Range == 1)
                        {
                            gridChannelConnect.Rows[i].Cells[7].Value = "High";
                        }
                        else
                        {
                            gridChannelConnect.Rows[i].Cells[7].Value = "Low";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any failure, such as a missing file or bad XML, gives 15 default VoltRange objects, one
        /// for each channel up to the 15-channel maximum.
        /// </summary>
        private void MakeVoltRange()
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(VoltRange[]));

                using (Stream fs = new System.IO.FileStream(this.m_VoltRangeFile, System.IO.FileMode.Open))
                {
                    m_VoltRange = (VoltRange[])serializer.Deserialize(fs);
                    fs.Close();
                }
            }
            catch
            {
                m_VoltRange = new VoltRange[15];
                for (int i = 0; i < m_VoltRange.Length; i++)
                {
                    m_VoltRange[i] = new VoltRange();
                }
            }
        }

        /// <summary>
        /// Creates the folder if it is missing, then writes the array with FileMode.Create, so the
        /// previous file is truncated. FormClosing calls it first, which also creates the folder
        /// used by WriteAddressInfo.
        /// </summary>
        private void SaveVoltRange()
        {
            string DirPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2";

            if (Directory.Exists(DirPath) == false)
            {
                Directory.CreateDirectory(DirPath);
            }

            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(VoltRange[]));

            using (Stream fs = new System.IO.FileStream(this.m_VoltRangeFile, System.IO.FileMode.Create))
            {
                serializer.Serialize(fs, m_VoltRange);
                fs.Close();
            }
        }

        /// <summary>
        /// Sizes the protection grid to Program.MaxCh rows, shades the two leading columns gray,
        /// and fills each row with a channel name, the unconnected image and the two stored limits
        /// from Settings.Default.
        /// </summary>
        private void init_Protection()
        {
            this.gridProtection.RowCount = Program.MaxCh;

            //各列のスタイルを設定
            for (int i = 0; i < gridProtection.ColumnCount; i++)
            {
                if (i <= 1)
                {//グレー
                    gridProtection.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                }
                else
                {
                    //cor 背景白
                    gridProtection.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                gridProtection.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                gridProtection.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                gridProtection.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                gridProtection.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            //各行のCol0-2にデータをセットしていく
            for (int i = 0; i < gridProtection.RowCount; i++)
            {
                gridProtection.Rows[i].Cells[1].Value = string.Format("Channel{0}", i + 1);
                gridProtection.Rows[i].Cells[0].Value = imageConnect.Images[0];   //未接続
            }

            // This loop is bounded by GlobalInfo.MaxCh, so that value must not exceed the row
            // count taken from Program.MaxCh.
            for (int i = 0; i < GlobalInfo.MaxCh; i++)
            {
                gridProtection.Rows[i].Cells[2].Value = Settings.Default.CHHOVP[i];
                gridProtection.Rows[i].Cells[3].Value = Settings.Default.CHHUVP[i];
            }
        }

        /// <summary>
        /// Column layout: 0 connection image, 1 channel name (read-only), 2 version, 3 model, 4 IP
        /// address, 5 and 6 option boards, 7 voltage range. Column 4 stays editable so the user can
        /// type the addresses that buttonConnect_Click reads.
        /// </summary>
        private void init_gridChannelConnect()
        {
            this.gridChannelConnect.RowCount = Program.MaxCh;
            
            //各列のスタイルを設定
            for (int i = 0; i < gridChannelConnect.ColumnCount; i++)
            {
                if (i <= 1)
                {//グレー
                    gridChannelConnect.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                }
                else
                {
                    //cor 背景白
                    gridChannelConnect.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                gridChannelConnect.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                gridChannelConnect.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                gridChannelConnect.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                gridChannelConnect.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                if (i == 1)
                {
                    gridChannelConnect.Columns[i].ReadOnly = true;
                }
                else if (i == 6)
                {
                    if (m_FromIoConfig)
                    {
                        gridChannelConnect.Columns[i].ReadOnly = true;
                    }
                    else
                    {
                        gridChannelConnect.Columns[i].ReadOnly = false;
                    }
                }
                else
                {
                    gridChannelConnect.Columns[i].ReadOnly = false;
                }
            }

            //各行のCol0-2にデータをセットしていく
            for (int i = 0; i < gridChannelConnect.RowCount; i++)
            {
                // Names are one-based: row 0 shows "Channel1".
                gridChannelConnect.Rows[i].Cells[1].Value = string.Format("Channel{0}", i + 1);
                gridChannelConnect.Rows[i].Cells[0].Value = imageConnect.Images[0];   //未接続
            }

            init_Protection();
        }

        /// <summary>
        /// Splits the grid width into units. Example: width 700, 8 rows and a height under (8+1)*21
        /// = 189 leaves 682 after the 18-pixel scroll bar, or 85.25 per unit over 8 columns. That
        /// gives widths of 42, 89, 72, 76, 136, 85 and 85, and the last column takes the remaining
        /// 95.
        /// </summary>
        private void resize_gridChannelConnect()
        {
            if (this.bLoad == true) { return; }

            int nWidth = this.gridChannelConnect.Width;
            
            //スクロールバーが現れるかどうか
            if (this.gridChannelConnect.Height < (this.gridChannelConnect.RowCount + 1) * 21)
            {
                nWidth = nWidth - 18;
            }

            double nColumnWidth = nWidth;
            nColumnWidth = nColumnWidth / this.gridChannelConnect.ColumnCount;

            //チャンネル
            this.gridChannelConnect.Columns[0].Width = (int)(nColumnWidth * 0.5);   //OpenClose

            //チャンネル名
            if (Program.MaxCh <= 7)
            {
                this.gridChannelConnect.Columns[1].Width = (int)(nColumnWidth * 1.0);       //チャンネル名
                //バージョン
                this.gridChannelConnect.Columns[2].Width = (int)(nColumnWidth * 0.9);
            }
            else
            {
                this.gridChannelConnect.Columns[1].Width = (int)(nColumnWidth * 1.05);       //チャンネル名
                //バージョン
                this.gridChannelConnect.Columns[2].Width = (int)(nColumnWidth * 0.85);
            }
            //モデル名
            this.gridChannelConnect.Columns[3].Width = (int)(nColumnWidth * 0.9);
            //IP Address
            this.gridChannelConnect.Columns[4].Width = (int)(nColumnWidth * 1.6);
            //OP-01
            this.gridChannelConnect.Columns[5].Width = (int)(nColumnWidth * 1.0);
            //OP-03
            this.gridChannelConnect.Columns[6].Width = (int)(nColumnWidth * 1.0);
            //VoltRange
            this.gridChannelConnect.Columns[7].Width = nWidth - 2 -
                this.gridChannelConnect.Columns[0].Width
                - this.gridChannelConnect.Columns[1].Width
                - this.gridChannelConnect.Columns[2].Width
                - this.gridChannelConnect.Columns[3].Width
                - this.gridChannelConnect.Columns[4].Width
                - this.gridChannelConnect.Columns[5].Width
                - this.gridChannelConnect.Columns[6].Width;
        }

        /// <summary>
        /// Disposes only the models whose CanDisConnect is true, but Clear then drops every entry.
        /// It also resets the progress bar, even when the list is null.
        /// </summary>
        private void ClearPfxModel()
        {
            pbSerch.Value = 0;
            if (m_PfxModel == null)
            {
                return;
            }

            for (int i = 0; i < m_PfxModel.Count; i++)
            {
                if ((m_PfxModel[i] != null) && (m_PfxModel[i].CanDisConnect == true))
                {
                    m_PfxModel[i].Dispose();
                    m_PfxModel[i] = null;
                }
            }
            m_PfxModel.Clear();
        }

        /// <summary>
        /// A parsable address in column 4 makes DoWork connect to that channel directly. An empty
        /// or invalid value leaves the slot null, so that channel is searched for instead. Both
        /// buttons are disabled before the busy check and are enabled again only by
        /// RunWorkerCompleted.
        /// </summary>
        private void buttonConnect_Click(object sender, System.EventArgs e)
        {
            ClearPfxModel();

            for (int i = 0; i < DirectSrarch.Length; i++)
            {
                if (gridChannelConnect.Rows[i].Cells[4].Value != null)
                {
                    IPAddress adr;
                    if (IPAddress.TryParse(gridChannelConnect.Rows[i].Cells[4].Value.ToString(), out adr))
                    {
                        DirectSrarch[i] = adr;
                    }
                    else
                    {
                        DirectSrarch[i] = null;
                    }
                }
                else
                {
                    DirectSrarch[i] = null;
                }
            }

            buttonConnect.Enabled = false;
            this.buttonOK.Enabled = false;

            if (this.bwSerch.IsBusy == true)
            {
                return;
            }

            this.bwSerch.WorkerReportsProgress = true;
            this.bwSerch.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread. ProgressPercentage holds the channel number plus one, not a
        /// percentage, so ReportProgress(3) updates row 2. A null address marks the row
        /// unconnected. Otherwise a model is built, queried and shown.
        /// </summary>
        private void bwSerch_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            PfxModel pfxModel = null;
            try
            {
                int ch = e.ProgressPercentage - 1;
                IPAddress adr = tempIP[ch];

                if (adr == null)
                {
                    try
                    {
                        gridChannelConnect.Rows[ch].Cells[0].Value = imageConnect.Images[0];
                        gridProtection.Rows[ch].Cells[0].Value = imageConnect.Images[0];

                        gridChannelConnect.Rows[ch].Cells[2].Value = null;
                        gridChannelConnect.Rows[ch].Cells[3].Value = null;
                        gridChannelConnect.Rows[ch].Cells[4].Value = null;
                        gridChannelConnect.Rows[ch].Cells[5].Value = null;
                        gridChannelConnect.Rows[ch].Cells[6].Value = null;
                    }
                    catch (System.Exception xe) { }
                }
                else
                {
                    try
                    {
                        gridChannelConnect.Rows[ch].Cells[0].Value = imageConnect.Images[1];
                        gridProtection.Rows[ch].Cells[0].Value = imageConnect.Images[1];

                        if (IPadr == null)
                        {
                            // Default mode: the control center creates and keeps the model. I/O
                            // mode: a standalone model is created and ConnectSL01(0) is called on
                            // it before it is queried.
                            pfxModel = Program.ControlCenter.MakeCh(m_Spy[ch], ch, adr, null, "None");
                        }
                        else  // from IOConfig
                        {
                            pfxModel = new PfxModel(m_Spy[ch], ch, adr, null, null, null, null);
                            pfxModel.ConnectSL01(0);
                        }

                        int[] val = pfxModel.GetVersion();
                        string xml_rev = pfxModel.GetXmlRevision();

                        if (pfxModel.IOError == true)  //error
                        {
                            gridChannelConnect.Rows[ch].Cells[0].Value = imageConnect.Images[0];
                            gridProtection.Rows[ch].Cells[0].Value = imageConnect.Images[0];

                            gridChannelConnect.Rows[ch].Cells[2].Value = null;
                            gridChannelConnect.Rows[ch].Cells[3].Value = null;
                            gridChannelConnect.Rows[ch].Cells[4].Value = null;
                            gridChannelConnect.Rows[ch].Cells[5].Value = null;
                            gridChannelConnect.Rows[ch].Cells[6].Value = null;

                            // No model is kept for this channel, so no address is either:
                            // the caller pairs the found addresses with m_PfxModel by order.
                            if (IPadr != null)
                            {
                                pfxModel.Dispose();
                                IPadr[ch] = null;
                            }
                            this.pbSerch.Value = e.ProgressPercentage;
                            return;
                        }

                        gridChannelConnect.Rows[ch].Cells[2].Value = pfxModel.Version;
                        gridChannelConnect.Rows[ch].Cells[3].Value = pfxModel.Model;
                        gridChannelConnect.Rows[ch].Cells[4].Value = adr.ToString();

                        // OpBoard is a numeric string. Zero shows "---" in both option columns.
                        if (int.Parse(pfxModel.OpBoard) != 0)
                        {
                            // OP-01
                            pfxModel.GetOpVersion();
                            pfxModel.ObMeasSubjectAll(true);  // enable all mesure subject change
                            if (pfxModel.SL01Control == null)
                            {
                                gridChannelConnect.Rows[ch].Cells[5].Value = pfxModel.OpBoard + msgtxt.OP_USE_NUM;
                                gridChannelConnect.Rows[ch].Cells[6].Value = "---";
                            }
                            else
                            {
                                // When SL01Control exists, one board is subtracted. For example,
                                // OpBoard "3" shows 2 in column 5, and OpBoard "1" shows "---".
                                int op01 = int.Parse(pfxModel.OpBoard) - 1;
                                int op03 = pfxModel.SL01Control.GetOP03Num();
                                if (op01 != 0)
                                {
                                    gridChannelConnect.Rows[ch].Cells[5].Value = op01.ToString() + msgtxt.OP_USE_NUM;
                                }
                                else
                                {
                                    gridChannelConnect.Rows[ch].Cells[5].Value = "---";
                                }

                                // An IOErr or a count of zero shows "---" and stores 0 in
                                // GlobalInfo.Op03PfxID for the channel. Otherwise the count is
                                // shown and stored.
                                if ((pfxModel.SL01Control.IOErr == true) || (op03 == 0))
                                {
                                    gridChannelConnect.Rows[ch].Cells[6].Value = "---";
                                    GlobalInfo.Op03PfxID[ch] = 0;
                                }
                                else
                                {
                                    gridChannelConnect.Rows[ch].Cells[6].Value = op03.ToString() + msgtxt.OP_USE_NUM;
                                    GlobalInfo.Op03PfxID[ch] = op03;
                                }
                            }
                        }
                        else
                        {
                            gridChannelConnect.Rows[ch].Cells[5].Value = "---";
                            gridChannelConnect.Rows[ch].Cells[6].Value = "---";
                        }
                        
                        // True only during the automatic search that Load starts when DoRun is
                        // set.
                        if (stopMonClear == true)
                        {
                            pfxModel.StopAndMonClear();
                        }

                        // Default mode only. val[1] goes to Program.ModelID and val[2] to both
                        // OpNum and Op01PfxID, so GetVersion must return at least three entries.
                        if (IPadr == null && val != null)
                        {
                            Program.ModelID[ch] = val[1];
                            MelmeVo.GlobalInfo.OpNum[ch] = MelmeVo.GlobalInfo.Op01PfxID[ch] = val[2];
                        }

                        // The device call is the inverse of the label: "High" (Range 1) calls
                        // SetVoltRange(false) and "Low" calls SetVoltRange(true). buttonOK_Click
                        // and the Range combo handler use the same mapping.
                        if (m_VoltRange[ch].Range == 1)    //1:High
                        {
                            gridChannelConnect.Rows[ch].Cells[7].Value = "High";
                            pfxModel.SetVoltRange(false);
                        }
                        else  //0:Low
                        {
                            gridChannelConnect.Rows[ch].Cells[7].Value = "Low";
                            pfxModel.SetVoltRange(true);
                        }
                    }
                    catch (System.Exception xe)
                    {
                        // In I/O mode the model is disposed and adr cleared, so the step below
                        // stores null for the channel and appends no model. In default mode adr is
                        // kept.
                        if (IPadr != null && pfxModel != null)
                        {
                            pfxModel.Dispose();
                            pfxModel = null;
                            adr = null;
                        }
                        gridChannelConnect.Rows[ch].Cells[0].Value = imageConnect.Images[0];
                        gridProtection.Rows[ch].Cells[0].Value = imageConnect.Images[0];

                        gridChannelConnect.Rows[ch].Cells[2].Value = null;
                        gridChannelConnect.Rows[ch].Cells[3].Value = null;
                        gridChannelConnect.Rows[ch].Cells[4].Value = null;
                        gridChannelConnect.Rows[ch].Cells[5].Value = null;
                        gridChannelConnect.Rows[ch].Cells[6].Value = null;
                    }
                }

                // Default mode records the address in Program.PfxIpAdress. I/O mode records it in
                // IPadr and appends the model, so m_PfxModel holds models in channel order with no
                // gaps. buttonOK_Click relies on that order. The IOError path returns before this
                // step.
                try
                {
                    if (this.IPadr == null)
                    {
                        Program.PfxIpAdress[ch] = adr;
                    }
                    else
                    {
                        IPadr[ch] = adr;
                        if (pfxModel != null)
                        {
                            this.m_PfxModel.Add(pfxModel);
                        }
                    }
                    this.pbSerch.Value = e.ProgressPercentage;
                }
                catch (System.Exception xe) { }
            }
            catch (System.Exception xe) { }
        }

        /// <summary>
        /// Runs after both completion and cancellation. It re-enables the buttons and ends the
        /// StopAndMonClear behavior.
        /// </summary>
        private void bwSerch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.buttonOK.Enabled = true;
            this.buttonConnect.Enabled = true;

            stopMonClear = false;
        }

        /// <summary>
        /// Runs on the worker thread. For each row it picks an address in one of three ways: reuse
        /// the address of a channel the control center holds and cannot disconnect, search for it
        /// when no direct address is set, or try the direct address with a test socket.
        /// </summary>
        private void bwSerch_DoWork(object sender, DoWorkEventArgs e)
        {
            bool[] PfxSearched = new bool[Program.MaxCh];
            for (int i = 0; i < PfxSearched.Length; i++)
            {
                PfxSearched[i] = false;
            }

            if (Program.ControlCenter != null)
            {
                // PfxList must have the same length as PfxSearched, which is Program.MaxCh, and
                // Load also indexes PfxList by row.
                for (int i = 0; i < Program.ControlCenter.PfxList.Length; i++)
                {                  
                    if ((Program.ControlCenter.PfxList[i] != null) && (Program.ControlCenter.PfxList[i].CanDisConnect == false))
                    {
                        PfxSearched[i] = true;
                    }
                }
            }

            BackgroundWorker worker = (BackgroundWorker)sender;
            IPAddress adr;
            // Cleared before the loop because FormClosing saves tempIP in default mode. Channels
            // not reached before a cancel are therefore stored as null.
            for (int i = 0; i < tempIP.Length; i++)
            {
                tempIP[i] = null;
            }
           
            for (int i = 0; i < gridChannelConnect.RowCount; i++)
            {
                if (PfxSearched[i] == true)
                {
                    adr = Program.PfxIpAdress[i];
                }
                else if (DirectSrarch[i] == null)
                {
                    // Search.DoSearch takes the one-based channel number and returns null when
                    // nothing answers.
                    adr = Search.DoSearch(i + 1);
                }
                else
                {
                    Search.CloseReq(i + 1);
                    Thread.Sleep(100);
                    
                    // The socket only tests whether the device is reachable and is disposed either
                    // way. ProgressChanged opens the working connection through the model.
                    PfxSocket pfxSocket = new PfxSocket(i, DirectSrarch[i], 1, EChSpyTargetType.PFX, m_Spy[i]); 
                    if (pfxSocket.IOError == false)
                    {
                        adr = DirectSrarch[i];
                        pfxSocket.SetTimeOut(10);
                    }
                    else
                    {
                        adr = null;
                    }
                    pfxSocket.Dispose();
                }

                tempIP[i] = adr;

                // Each slot of tempIP is written before its report, so ProgressChanged reads a
                // finished value. The worker checks for cancellation only after reporting, so the
                // current channel is still shown.
                worker.ReportProgress(i + 1); // 途中経過出力

                if(worker.CancellationPending == true)
                {// 途中キャンセル
                    e.Cancel = true;
                    return;
                }
            }

            e.Result = "Complete";
            e.Cancel = false;
        }
        
        /// <summary>
        /// Sends the temperature first and then the humidity. An invalid humidity value therefore
        /// stops after the temperature has already been sent. Any exception, including having no
        /// chamber selected, shows the NotSet dialog.
        /// </summary>
        private void buttonChamberTempApply_Click(object sender, EventArgs e)
        {
            ComboBoxItem item = comboChamberAdr.SelectedItem as ComboBoxItem;
            double val;

            try
            {
                // GroupIndex is the zero-based chamber index that ChamberConnect stored in the
                // combo item. It indexes GroupList directly.
                int p = item.GroupIndex; // 選択したコンボボックスから選択しているチャンバを取得
                if (double.TryParse(this.textChamberTemp.Text, out val))
                {
                    Program.ControlCenter.GroupList[p].SetTemperature(val);
                }
                else
                {
                    new FormDialog(MelmeVo.msgtxt.DIALOG_ERROR, MelmeVo.msgtxt.NotSet, 0, "Chamber").ShowDialog();
                    Application.DoEvents();
                    return;
                }

                if (double.TryParse(this.txtChamberHumid.Text, out val))
                {
                    Program.ControlCenter.GroupList[p].SetHumidity(val);
                }
                else
                {
                    new FormDialog(MelmeVo.msgtxt.DIALOG_ERROR, MelmeVo.msgtxt.NotSet, 0, "Chamber").ShowDialog();
                    Application.DoEvents();
                    return;
                }

                if (Program.ControlCenter.GroupList[p].ChamberControl.IsLanEnabled == false)
                {
                    double currentTemp = Program.ControlCenter.GroupList[p].ChamberControl.StdChamber.TempMon;
                    double currentHumi = Program.ControlCenter.GroupList[p].ChamberControl.StdChamber.HumidMon;
                    int status = Program.ControlCenter.GroupList[p].ChamberControl.StdChamber.Status;
                }

                new FormDialog(MelmeVo.msgtxt.DIALOG_INFO, MelmeVo.msgtxt.IsSetIt, 4, "Chamber").ShowDialog();
                Application.DoEvents();

            }
            catch
            {
                new FormDialog(MelmeVo.msgtxt.DIALOG_ERROR, MelmeVo.msgtxt.NotSet, 0, "Chamber").ShowDialog();
                Application.DoEvents();
            }
        }

        //------------ Event --------------
        public enum dlgBtn : int
        {
            OK, OKCancel, YesNo, EndCancel, none,
        }

        /// <summary>
        /// Rows with version text count as connected. j counts only those rows, so it matches the
        /// order in which ProgressChanged appended models. Example: if rows 0 and 2 are connected,
        /// row 2 uses m_PfxModel[1]. In default mode m_PfxModel is null and only m_VoltRange
        /// changes, which is saved in FormClosing.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            int j = 0;

            for (int i = 0; i < gridChannelConnect.RowCount; i++)
            {
                if (string.IsNullOrEmpty((string)gridChannelConnect.Rows[i].Cells[2].Value) == false)
                {
                    if ((string)gridChannelConnect.Rows[i].Cells[7].Value == "High")
                    {
                        m_VoltRange[i].Range = 1;
                        if (this.m_PfxModel != null)
                        {
                            m_PfxModel[j].SetVoltRange(false);
                        }
                    }
                    else if ((string)gridChannelConnect.Rows[i].Cells[7].Value == "Low")
                    {
                        m_VoltRange[i].Range = 0;
                        if (this.m_PfxModel != null)
                        {
                            m_PfxModel[j].SetVoltRange(true);
                        }
                    }

                    j++;
                }
            }

            // In default mode the settings are saved and the chamber last values are pushed to the
            // groups. DoAdrBackup then acts only in I/O mode.
            if (IPadr == null)  // サーチのみの処理時は実施しない
            {
                Settings.Default.Save();
                SetGroup();
            }

            DoAdrBackup();
        }
        
        /// <summary>
        /// Pushes the stored chamber last-temperature settings to the control center groups, in
        /// default mode only.
        /// </summary>
        private void cmdSend_Click(object sender, System.EventArgs e)
        {
            if (IPadr == null)  // サーチのみの処理時は実施しない
            {
                SetGroup();
            }
        }

        /// <summary>
        /// Settings are saved first. While a search is running, this only requests cancellation,
        /// which DoWork honors after its current channel.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            Settings.Default.Save();

            if (this.bwSerch.IsBusy == true)
            {
                bwSerch.CancelAsync();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Passing the on-screen text into the SetGet calls stores it for the previously selected
        /// chamber before the new chamber's values replace it. Calling chkEnableLasetSet_Click
        /// afterwards enables or disables the text boxes to match the loaded flag.
        /// </summary>
        private void comboChamberAdr_SelectedIndexChanged(object sender, EventArgs e)
        {
        
            ComboBoxItem i = comboChamberAdr.SelectedItem as ComboBoxItem;
            int GroupIndex = 0;

            if (i != null)
            {
                GroupIndex = i.GroupIndex;  // 選択したコンボボックスから選択しているチャンバのグループ番号を取得
            }
            else
            {
                return;
            }

            textLastChamberTemp.Text = chamberLastTemp.SetGetChamberLastTemp(GroupIndex, textLastChamberTemp.Text);
            textLastChamberHumidity.Text = chamberLastTemp.SetGetChamberLastHumidity(GroupIndex, textLastChamberHumidity.Text);
            this.chkEnableLasetSet.Checked = chamberLastTemp.SetGetChamberLastEnable(GroupIndex, this.chkEnableLasetSet.Checked);
            this.UpDateLastTemperCheck(this.chkEnableLasetSet.Checked);
            this.chkEnableLasetSet_Click(null, null);

            // The Apply button is enabled when both the driver and VISA fields have text, or when
            // the VISA text contains "TCPIP". This handler never disables it.
            if ( (string.IsNullOrEmpty(txtDriver.Text) == false && string.IsNullOrEmpty(txtVisa.Text) == false) ||
                txtVisa.Text.Contains("TCPIP"))
            {
                this.buttonChamberTempApply.Enabled = true;
            }
        }

        /// <summary>
        /// Turning the checks on or off and re-running CheckFormat keeps their state in line with
        /// the enable box.
        /// </summary>
        private void UpDateLastTemperCheck(bool en)
        {
            this.lastTemperCheck.Enable = en;
            this.lastHumidCheck.Enable = en;
            this.lastTemperCheck.CheckFormat();
            this.lastHumidCheck.CheckFormat();
        }

        /// <summary>
        /// Shared by both last-value text boxes and the enable box. Nothing is stored unless both
        /// fields pass their checks, so invalid text never reaches Settings.
        /// </summary>
        private void textLastChamberTemp_Leave(object sender, EventArgs e)
        {
            this.lastTemperCheck.Enable = this.chkEnableLasetSet.Checked;
            this.lastHumidCheck.Enable = this.chkEnableLasetSet.Checked;
            if (this.lastTemperCheck.CheckFormat() == false)
            {
                return;
            }
            if (this.lastHumidCheck.CheckFormat() == false)
            {
                return;
            }
            chamberLastTemp.SetChamberLastTemp(this.textLastChamberTemp.Text, this.textLastChamberHumidity.Text, 
                this.chkEnableLasetSet.Checked);
        }
        //------------ Main method -----
        private void SetGroup()
        {
            // Goes through chambers 0 to 6, a fixed count of seven, so the three Settings
            // collections and GroupList need at least seven entries. An entry that does not parse
            // leaves the group's current value unchanged.
            double Temp;
            double Humid;
            bool Enable;

            for (int ch = 0; ch < 7; ch++)
            {
                if (double.TryParse(Settings.Default.ChamberLastTemp[ch], out Temp))
                {
                    Program.ControlCenter.GroupList[ch].LastTemp = Temp;
                }
                if (double.TryParse(Settings.Default.ChamberLastHumidity[ch], out Humid))
                {
                    Program.ControlCenter.GroupList[ch].LastHumid = Humid;
                }

                if (bool.TryParse(Settings.Default.ChamberLastEnable[ch], out Enable))
                {
                    Program.ControlCenter.GroupList[ch].LastSetEnable = Enable;
                }
            }
        }

        /// <summary>
        /// Reads the chamber setup from the control center and fills the read-only fields. It then
        /// connects the driver, decides which chambers are usable and lists them in
        /// comboChamberAdr. Program.CanUseChamber is indexed by zero-based chamber.
        /// </summary>
        private void ChamberConnect()
        {
            IStdChamber myChamber;
            int lanNum = 0;
            int maxChamber = 0;

            ChamberVisa32Driver moni = ChamberVisa32Driver.Instance();

            if (Program.ControlCenter != null)
            {
                cc = Program.ControlCenter.ChamberControlCenter;

                if (cc.MaxCh != "None")
                {
                    // Everything after the first two characters of MaxCh is parsed as the chamber
                    // count. "None" means there are no chambers.
                    maxChamber = int.Parse(cc.MaxCh.Substring(2));
                }
                else
                {
                    maxChamber = 0;
                }
                string visa_adr = cc.VisaAdr;

                for (int i = 0; i < maxChamber; i++)
                {
                    if (Program.ControlCenter.ChamberLanSettings.EnableLanConnection[i])
                    {
                        lanNum++;
                    }
                }

                // Example: 3 chambers with 1 on LAN shows the VISA address followed by " / TCPIP".
                // If all 3 are on LAN it shows only "TCPIP", and with none on LAN it shows the
                // VISA address.
                if (maxChamber == 0)
                {
                    visa_adr = cc.VisaAdr;
                }
                else if (maxChamber == lanNum)
                {
                    visa_adr = "TCPIP";
                }
                else if (lanNum > 0)
                {
                    visa_adr = cc.VisaAdr + " / TCPIP";
                }
                else
                {
                    visa_adr = cc.VisaAdr;
                }

                this.txtDriver.Text = cc.DriverName;
                this.txtVisa.Text = visa_adr;
                this.txtMaxCh.Text = cc.MaxCh;
            }

            // With no LAN chambers, an empty driver, VISA or count field stops here. This also
            // covers having no control center, because the fields are then empty.
            if (maxChamber == 0 || lanNum == 0)
            {
                if (string.IsNullOrEmpty(txtDriver.Text) || string.IsNullOrEmpty(txtVisa.Text) || string.IsNullOrEmpty(txtMaxCh.Text))
                {
                    return;
                }
            }

            if (txtMaxCh.Text == "None")
            {
                return;
            }
            this.maxch = int.Parse(this.txtMaxCh.Text.Substring(2));

            if (cc != null)
            {
                // Connects with the stored VISA address, not the combined text shown in txtVisa.
                cc.Connect(this.txtDriver.Text, this.cc.VisaAdr);
                Settings.Default.Save();
                this.comboChamberAdr.Items.Clear();

                int i;
                // First pass, LAN chambers only. A chamber that reports connected gets a
                // temperature read and a LAN-side control, and is usable only if its status is 0.
                // A LAN chamber that is not connected gets a control but is marked unusable.
                for (i = 0; i < this.maxch; i++)
                {

                    if ((Program.ControlCenter.ChamberLanSettings.EnableLanConnection[i]) && moni.IsVisaConnected(i + 1))
                    {
                        moni.GetTemparature(i + 1);

                        Program.ControlCenter.SetChamberContorol(i, null);
                        if (Program.ControlCenter.GroupList[i].ChamberControl.GetStatus() == 0) //暫定対応
                        {
                            Program.CanUseChamber[i] = true;
                        }
                        else
                        {
                            Program.CanUseChamber[i] = false;
                        }
                    }
                    else if (Program.ControlCenter.ChamberLanSettings.EnableLanConnection[i])
                    {
                        Program.ControlCenter.SetChamberContorol(i, null);
                        Program.CanUseChamber[i] = false;
                    }
                }

                // Second pass, non-LAN chambers. They are numbered in order through GroupIndex, so
                // with chamber 0 on LAN, chambers 1 and 2 map to driver chambers 1 and 2. Reading
                // TempMon acts as a probe: a failure marks the chamber unusable and stops the
                // loop.
                int GroupIndex = 0;
                for (i = 0; i < this.maxch; i++)
                {
                    try
                    {
                        if (Program.ControlCenter.ChamberLanSettings.EnableLanConnection[i] == false)
                        {
                            myChamber = this.cc.GetStdChamber(GroupIndex + 1);
                            double currentTemp = myChamber.TempMon;
                            Program.ControlCenter.SetChamberContorol(i, myChamber);
                            Program.CanUseChamber[i] = true;
                            GroupIndex++;
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.CanUseChamber[i] = false;
                        break;
                    }
                }

                // Only usable chambers are listed. The item shows the one-based number and keeps
                // the zero-based index.
                for (int ch = 0; ch < maxch; ch++)
                {
                    if (Program.CanUseChamber[ch] == true)
                    {
                        comboChamberAdr.Items.Add(new ComboBoxItem("Chamber " + (ch + 1).ToString(), ch));
                    }
                }

            }
        }

        // チャンバ制御に接続する
        private void buttonChamberConnect_Click(object sender, System.EventArgs e)
        {
            ChamberConnect();
        }

        /// <summary>
        /// Lets through digits, '-', '.', backspace (8) and Enter (13), and suppresses every other
        /// key. Where the signs and dots end up is left to the InputCheck on Leave.
        /// </summary>
        private void textChamberTemp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsNumber(e.KeyChar) == false) && (e.KeyChar != '-') && (e.KeyChar != '.'))
            {
                if (e.KeyChar == 8)
                {
                    return;
                }
                if (e.KeyChar == 13)
                {
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// comboChamberAdr_SelectedIndexChanged also calls this with null arguments to bring the
        /// text boxes in line with the loaded flag.
        /// </summary>
        private void chkEnableLasetSet_Click(object sender, EventArgs e)
        {
            if (this.chkEnableLasetSet.Checked == true)
            {
                this.textLastChamberTemp.Enabled = true;
                this.textLastChamberHumidity.Enabled = true;
            }
            else
            {
                this.textLastChamberTemp.Enabled = false;
                this.textLastChamberHumidity.Enabled = false;
            }
            this.UpDateLastTemperCheck(this.chkEnableLasetSet.Checked);
        }

        /// <summary>
        /// Only the set-temperature box is checked on Leave. The set-humidity box has no such
        /// handler.
        /// </summary>
        private void textChamberTemp_Leave(object sender, EventArgs e)
        {
            this.temperCheck.CheckFormat();
        }


        /// <summary>
        /// Holds the editing control while a Range cell is edited. DataGridView reuses its editing
        /// controls, so the handler added in EditingControlShowing must be removed in CellEndEdit,
        /// or handlers would pile up.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;

        /// <summary>
        /// Hooks the selection handler only for combo editors in the "Range" column, so the new
        /// range is applied as soon as it is picked rather than when the cell is left.
        /// </summary>
        private void gridChannelConnect_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) // VoltRange列のイベントドリブンを追加イベント
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dataGridView = (DataGridView)sender;
                if (dataGridView.CurrentCell.OwningColumn.Name == "Range")
                {
                    dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                }
            }
        }

        private void gridChannelConnect_CellEndEdit(object sender, DataGridViewCellEventArgs e)  // gridイベントドリブンに追加した分解除
        {
            if (this.dataGridViewComboBox != null)
            {
                this.dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                dataGridViewComboBox = null;
            }
        }

        /// <summary>
        /// Takes the model from the control center by row in default mode, or by counting connected
        /// rows in I/O mode. It updates both m_VoltRange and the device. Rows without version text
        /// or without a model are left unchanged.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl combo = (DataGridViewComboBoxEditingControl)sender;

            int index = this.gridChannelConnect.CurrentCell.RowIndex;

            PfxModel pfxmdl;

            if (Program.ControlCenter != null)
            {
                pfxmdl = Program.ControlCenter.GetPfxModel(index);
            }
            else
            {
                // Without a control center, the rows above that show a version give the
                // m_PfxModel index, which is checked against Count first.
                int j = 0;
                for (int r = 0; r < index; r++)
                {
                    if (string.IsNullOrEmpty((string)gridChannelConnect.Rows[r].Cells[2].Value) == false)
                    {
                        j++;
                    }
                }
                if (m_PfxModel.Count <= j)
                {
                    return;
                }

                pfxmdl = m_PfxModel[j];
            }

            if (string.IsNullOrEmpty((string)gridChannelConnect.Rows[index].Cells[2].Value) == false && (pfxmdl != null))
            {
                if (combo.SelectedItem.ToString() == "High")
                {
                    m_VoltRange[index].Range = 1;
                    pfxmdl.SetVoltRange(false);
                }
                else if (combo.SelectedItem.ToString() == "Low")
                {
                    m_VoltRange[index].Range = 0;
                    pfxmdl.SetVoltRange(true);
                }
            }

            Properties.Settings.Default.Save();
        }

        private void gridChannelConnect_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Saves the ranges, then copies the addresses into the backup (IPadr in I/O mode, the last
        /// search results otherwise) and writes IPAddr.xml.
        /// </summary>
        private void FormSystemConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveVoltRange();

            if (IPadr != null)
            {
                m_IPAddressBackup.CopyFrom(IPadr);
            }
            else if(tempIP != null)
            {
                m_IPAddressBackup.CopyFrom(tempIP);
            }

            WriteAddressInfo(m_IPAddressBackup);
        }

        /// <summary>
        /// Preloads the direct addresses from the saved backup, so an automatic search started by
        /// DoRun first tries the channels' last known addresses. PfxIpAdress needs at least as many
        /// entries as there are channels.
        /// </summary>
        private void GetDirectSrarch()
        {
            if (m_IPAddressBackup == null) { return; }

            for (int i = 0; i < this.DirectSrarch.Length; i++)
            {
                DirectSrarch[i] = m_IPAddressBackup.PfxIpAdress[i];
            }
        }

        /// <summary>
        /// Any read or parse failure, including a missing file, returns a new empty backup.
        /// </summary>
        private IPAddressBackup ReadAddressInfo()
        {
            IPAddressBackup ipAddressBackup;

            string p = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\IPAddr.xml";

            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(IPAddressBackup));

                using (Stream fs = new System.IO.FileStream(p, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    ipAddressBackup = (IPAddressBackup)serializer.Deserialize(fs);
                    fs.Close();
                }
            }
            catch (System.Exception xe)
            {
                ipAddressBackup = new IPAddressBackup();
            }
            return ipAddressBackup;
        }

        /// <summary>
        /// Writes with FileMode.Create, so an existing file is replaced. Write errors are ignored
        /// and the form still closes.
        /// </summary>
        private void WriteAddressInfo(IPAddressBackup ipAddressBackup)
        {
            string p = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\IPAddr.xml";

            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(IPAddressBackup));

                using (Stream fs = new System.IO.FileStream(p, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    serializer.Serialize(fs, ipAddressBackup);
                    fs.Close();
                }
            }
            catch (System.Exception xe)
            {
            }
        }

        /// <summary>
        /// After the form has closed, this holds the addresses that FormClosing copied into the
        /// backup.
        /// </summary>
        public IPAddressBackup IPAddressBackup
        {
            get
            {
                return m_IPAddressBackup;
            }
        }

        private InputCheck temperCheck;
        private InputCheck lastTemperCheck;
        private InputCheck lastHumidCheck;

        private PfxControl.ChamberControlCenter cc;
        
        /// <summary>
        /// Written by the worker thread and read by ProgressChanged on the UI thread. Each slot is
        /// written before the report for its channel.
        /// </summary>
        private System.Net.IPAddress[] tempIP;
        /// <summary>
        /// Address to try directly for each channel. A null slot makes DoWork search for that
        /// channel instead.
        /// </summary>
        private System.Net.IPAddress[] DirectSrarch;

        private AdrBackup m_AdrBackup;

        private bool bLoad;

        /// <summary>
        /// Set by the caller before showing the form to start an automatic search in Load.
        /// </summary>
        public bool DoRun;
        public bool HWProtect;

        private ChamberLastTemp chamberLastTemp;

        /// <summary>
        /// The caller's address array in I/O mode, and null in default mode. Its null state selects
        /// the mode.
        /// </summary>
        private System.Net.IPAddress[] IPadr;
        /// <summary>
        /// The caller's model list in I/O mode, appended in channel order for connected channels
        /// only.
        /// </summary>
        private System.Collections.Generic.List<PfxControl.PfxModel> m_PfxModel;

        /// <summary>
        /// Indexed by channel. Range 1 means High and 0 means Low.
        /// </summary>
        private VoltRange[] m_VoltRange;

        private IMessage msg;
        private IResourceManager3 rm;
        /// <summary>
        /// Chamber count parsed from txtMaxCh in ChamberConnect. It bounds both connection passes
        /// and the combo fill.
        /// </summary>
        private int maxch;

        /// <summary>
        /// Set only for the automatic search started from Load, and cleared when the worker
        /// completes.
        /// </summary>
        private bool stopMonClear;
        /// <summary>
        /// Makes the option column (index 6) read-only in I/O mode.
        /// </summary>
        private bool m_FromIoConfig;

        /// <summary>
        /// One spy client per channel, passed to each socket and model for that channel.
        /// </summary>
        private MelmeVo.ChSpy.CChSpyClient[] m_Spy;

        private IPAddressBackup m_IPAddressBackup;
    }
}
