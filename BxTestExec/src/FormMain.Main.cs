/*
 * Hosts the main window. Load builds ControlCenter and the shared dialogs, the first Shown
 * connects to the testers, and toolbar, menu and context-menu actions become calls on
 * ControlCenter or on the selected channel's PfxModel. The channel grid is bound to bsChStatus,
 * whose rows are OperationMonitor objects, so a row index is not a channel number and actions
 * resolve the channel through GetSelectChNo. Graph tabs draw into off-screen buffers that are
 * rebuilt on resize. The cell-monitor range boxes keep formInfo's minimum below its maximum, and
 * closing is refused while ControlCenter reports it cannot close.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ConditionModel;
using MelmeVo;
using MelmeVo.ChSpy;
using PfxControl;
using ResultModel;
using BxTestExec.Properties;

namespace BxTestExec
{
    /// <summary>
    /// メインフォーム（コンストラクタ、フィールド、画面イベント）
    /// </summary>
    public partial class FormMain : Form, PfxControl.IObserver
    {
        #region 画面部品（InitializeComponent で作成）
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.DataGridView gridExecState;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewImageColumn socImageDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SOCBase;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Information;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellCVMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellCVMin;
        private System.Windows.Forms.ContextMenuStrip contextMenuGridExec;
        private System.Windows.Forms.ToolStripMenuItem toolStripStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripStop;
        private System.Windows.Forms.ToolStripMenuItem toolStripNowStop;
        private System.Windows.Forms.ToolStripMenuItem toolStripProfEndStop;
        private System.Windows.Forms.ToolStripMenuItem toolStripEmergencyStop;
        private System.Windows.Forms.ToolStripMenuItem toolStripAllChStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripAlm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripNextProfile;
        private System.Windows.Forms.ToolStripMenuItem toolStripPause;
        private System.Windows.Forms.ToolStripMenuItem toolStripContinue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripUnplug;
        private System.Windows.Forms.ToolStripMenuItem toolStripTestCondition;
        private System.Windows.Forms.ToolStripMenuItem toolStripResultFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripHardProtect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem;
        /// <summary>
        /// Rows are OperationMonitor objects. ControlCenter receives this source on Load, and
        /// handlers call ResetBindings after an action so the grid reads it again.
        /// </summary>
        private System.Windows.Forms.BindingSource bsChStatus;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.SplitContainer splitContainerSub;
        private System.Windows.Forms.TabControl tabTestCond;
        private System.Windows.Forms.TabPage tabTestCondGene;
        private System.Windows.Forms.DataGridView gridCondGene;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumnpropertygridCondGene;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumnvaluegridCondGene;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.BindingSource condGeneBindingDataBindingSource;
        private System.Windows.Forms.TabPage tabTestCondition;
        private System.Windows.Forms.DataGridView gridCondition;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumnpropertygridCondition;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumnvaluegridCondition;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.BindingSource conditionBindingDataBindingSource;
        private System.Windows.Forms.TabPage tabTestCondSeq;
        private System.Windows.Forms.SplitContainer splitContainerCondSeq;
        private System.Windows.Forms.DataGridView gridCondSeq;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn76;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn77;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn78;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridView gridCondProf;
        private System.Windows.Forms.DataGridViewImageColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn79;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;
        private System.Windows.Forms.ContextMenuStrip contextProfEdit;
        private System.Windows.Forms.ToolStripMenuItem profileEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripSequence;
        private System.Windows.Forms.ToolStripButton toolStripSequenceGridButton;
        private System.Windows.Forms.TabPage tabTestCondSeqTree;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBoxSequenceTree;
        private System.Windows.Forms.TreeView treeSequenceExe;
        private System.Windows.Forms.ContextMenuStrip contextMenuSeqTree;
        private System.Windows.Forms.ToolStripMenuItem toolStripProfEditTreeSeq;
        private System.Windows.Forms.ToolStripMenuItem toolStripContinueFromTree;
        private System.Windows.Forms.ImageList imageTree;
        private System.Windows.Forms.ImageList imageNowProf;
        private System.Windows.Forms.ToolStrip toolStripSequenceTree;
        private System.Windows.Forms.ToolStripButton toolStripSequenceTreeButton;
        private System.Windows.Forms.TabPage tabLinkJump;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pctBlock;
        private System.Windows.Forms.BindingSource bsBlock;
        private System.Windows.Forms.ImageList imageListTabCond;
        private System.Windows.Forms.TabControl GraphTab;
        private System.Windows.Forms.TabPage tabProf;
        private System.Windows.Forms.PictureBox picProf;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolSnapShot;
        private System.Windows.Forms.ToolStripMenuItem toolGraphCustom;
        private System.Windows.Forms.TabPage tabSeq;
        private System.Windows.Forms.PictureBox picProfAll;
        private System.Windows.Forms.TabPage tabSeqAll;
        private System.Windows.Forms.PictureBox picSeqAll;
        private System.Windows.Forms.TabPage tabAll;
        private System.Windows.Forms.PictureBox picAll;
        private System.Windows.Forms.TabPage tabResult;
        private System.Windows.Forms.DataGridView gridResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn propertyDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.BindingSource resultBindingDataBindingSource;
        private System.Windows.Forms.TabPage tabExp1;
        private System.Windows.Forms.Panel panel2;
        private BxTestExec.UiCellMonitor uiExp1;
        private System.Windows.Forms.ToolStrip toolStripCellGrid;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox toolStripCellGridMaxVoltTextBox;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox toolStripCellGridMinVoltTextBox;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripComboBox toolStripCellGridAutoRangeCombo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.TextBox CellMonitorGridViewTextBox;
        private System.Windows.Forms.TabPage tabExp2;
        private BxTestExec.UiCellMonitor uiExp2;
        private System.Windows.Forms.TabPage tabChamber;
        private System.Windows.Forms.DataGridView gridChamberMonitor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChamberChamberNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChamberInChannelDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChamberStateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChamberWaitTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChamberTempdataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChamberHumiDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn No_String;
        private System.Windows.Forms.BindingSource chamberBindingDataSource;
        private System.Windows.Forms.TextBox textBoxChamberGrid;
        private System.Windows.Forms.ImageList imageListTabGraph;
        private System.Windows.Forms.PictureBox PictureGraph;
        private System.Windows.Forms.ContextMenuStrip contextMenuGridCond;
        private System.Windows.Forms.ToolStripMenuItem nowProfileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem nowProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seqToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem previousToolStripMenuItem1;
        private System.Windows.Forms.BindingSource SequenceBindingDataBindingSource;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.ToolStripMenuItem menuEditCopy;
        private System.Windows.Forms.ToolStripMenuItem menuTest;
        private System.Windows.Forms.ToolStripMenuItem menuTestStart;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuTestStop;
        private System.Windows.Forms.ToolStripMenuItem menuTestEmergencyStop;
        private System.Windows.Forms.ToolStripMenuItem menuTestAlarmClear;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuTestPause;
        private System.Windows.Forms.ToolStripMenuItem menuTestContinue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem menuTestChamber;
        private System.Windows.Forms.ToolStripMenuItem menuTestHWProtect;
        private System.Windows.Forms.ToolStripMenuItem menuTool;
        private System.Windows.Forms.ToolStripMenuItem menuToolOption;
        private System.Windows.Forms.ToolStripMenuItem menuToolRecover;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuToolIoConfig;
        private System.Windows.Forms.ToolStripMenuItem menuToolCANConfiguration;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem onLineHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timerDisableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timerEnableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cGCollectToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton toolStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStop;
        private System.Windows.Forms.ToolStripButton toolEmergency;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolAlarmClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolPause;
        private System.Windows.Forms.ToolStripButton toolContinue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        /// <summary>
        /// Started at the end of Load, stopped once closing is certain, and switched off and on
        /// from the Help menu.
        /// </summary>
        private System.Windows.Forms.Timer tmrMon;
        private System.Windows.Forms.ToolStripStatusLabel tslMemory;
        /// <summary>
        /// Handed to ControlCenter on Load.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tslCan;
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        #endregion

        #region フィールド
        /// <summary>
        /// グラフと条件表示の選択情報
        /// </summary>
        private FormSelectInfo formInfo;
        /// <summary>
        /// グラフの表示設定
        /// </summary>
        private GraphCustomData custom;
        private TestExecGraphControler controler;
        private TestExecCondControler condcontroler;

        private FormStop formStop;
        private FormPause formPause;
        public FormContinue formContinue;
        private FormHardProtect2 formHardProtect;
        private FormRecovery formReCover;
        /// <summary>
        /// Created in Load rather than the constructor because it needs ControlCenter's CANConnect.
        /// </summary>
        private FormCanConfig formCanConfig;

        /// <summary>
        /// 試験条件タブの表示切替（シーケンスのグリッド表示とツリー表示）
        /// </summary>
        private TabPageManager _tabPageManager;

        /// <summary>
        /// 全体、シーケンス全体、プロファイル全体グラフの描画バッファ
        /// </summary>
        private BufferedGraphics grAll;
        private BufferedGraphics grSeqAll;
        private BufferedGraphics grProfAll;

        /// <summary>
        /// チャンネルスパイ（チャンネル毎）
        /// </summary>
        private CChSpyClient[] m_Spy;

        private int refleshCounter = 0;
        private bool timerrun = false;
        private int Min = -1;
        private int Day = -1;
        private int Hour = -1;
        /// <summary>
        /// Set to true in Shown when any connected channel fails the firmware or XML revision
        /// check.
        /// </summary>
        private bool m_OldFairmwaere = false;

        /// <summary>
        /// シーケンスツリーで選択したシーケンス番号、プロファイル番号
        /// </summary>
        private int treeSeqNo = 0;
        /// <summary>
        /// Both start at 0 and are passed to the continue dialog by
        /// toolStripContinueFromTree_Click.
        /// </summary>
        private int treeProfileNo = 0;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Creates the stop, pause, continue, hardware-protect and recovery dialogs once, so every
        /// action reuses them, and one spy client per channel.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            formStop = new FormStop();
            formPause = new FormPause();
            formContinue = new FormContinue();
            formHardProtect = new FormHardProtect2();
            formReCover = new FormRecovery();

            m_Spy = new CChSpyClient[GlobalInfo.MaxCh];
            for (int i = 0; i < m_Spy.Length; i++)
            {
                // Slot i gets i + 1, so the client at index 0 is given 1.
                m_Spy[i] = new CChSpyClient(i + 1);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region フォームのイベント
        private void FormMain_Load(object sender, EventArgs e)
        {
            // ControlCenter must exist first because the CAN dialog, CreateTextInfo and the
            // observer registration below all read it. AlmSync 0 maps to PAUSE, 1 maps to ALM, and
            // any other value, such as 2, maps to CONTINUE.
            Program.ControlCenter = new ControlCenter(this.bsChStatus, Program.dbE, Program.PfxIpAdress,
                Settings.Default.AlmSync == 0 ? enumALMSYNC.PAUSE : Settings.Default.AlmSync == 1 ? enumALMSYNC.ALM : enumALMSYNC.CONTINUE, this.tslCan);
            Program.pfxLog.SetPfxIpAddress(Program.PfxIpAdress);

            // Program.option is created before CreateTextInfo and SetChGridMonitorColumn read it.
            Program.option = new FormOption();
            Program.config = new FormSystemConfig(m_Spy);
            Program.formChangePriority = new FormChangePriority();
            new startUtils();
            formCanConfig = new FormCanConfig(Program.ControlCenter.CANConnect);
            Program.ControlCenter.CreateTextInfo = Program.option.GetCreateText();

            // 前回の画面設定を読み込む（無ければ初期値）
            if (!Load_LastSettings())
            {
                // Defaults are required because formInfo and custom are used unconditionally
                // below.
                formInfo = new FormSelectInfo();
                custom = new GraphCustomData();
            }

            // Each buffer starts at its picture's current size. The Resize handlers replace these
            // buffers later and do nothing while they are still null.
            grAll = BufferedGraphicsManager.Current.Allocate(this.picAll.CreateGraphics(), this.picAll.DisplayRectangle);
            grSeqAll = BufferedGraphicsManager.Current.Allocate(this.picSeqAll.CreateGraphics(), this.picSeqAll.DisplayRectangle);
            grProfAll = BufferedGraphicsManager.Current.Allocate(this.picProfAll.CreateGraphics(), this.picProfAll.DisplayRectangle);

            // This receives formInfo and custom, so it must follow the settings load above.
            CreateTestExecGraphControler(formInfo, custom, this.picProf, this.gridCondGene, this.gridCondition,
                this.gridCondSeq, this.treeSequenceExe, this.gridResult, this.uiExp1.dgvVolt, this.uiExp1.dgvTemp,
                this.uiExp2.dgvVolt, this.uiExp2.dgvTemp, this.gridChamberMonitor, this.picProf.CreateGraphics());
            // Registers this form, which implements IObserver, with ControlCenter.
            Program.ControlCenter.AddObserver(this);

            // シーケンスはグリッド表示で始める
            _tabPageManager = new TabPageManager(this.tabTestCond);
            _tabPageManager.ChangeTabPageVisible((int)ViewTypeCond.CT_SEQ_BLOCK, false);

            // セルモニタのレンジ
            this.toolStripCellGridAutoRangeCombo.Items.Add(msgtxt.CELLGRID_AUTORANGE);
            // Item order matters: index 0 is auto range and 1 is fixed, which both the
            // SelectedIndex mapping below and the change handler assume.
            this.toolStripCellGridAutoRangeCombo.Items.Add(msgtxt.CELLGRID_FIXRANGE);
            // 最大値の入力チェックは最小値の欄を読むので最小値から入れる
            this.toolStripCellGridMinVoltTextBox.Text = formInfo.CellGaugeMinVoltage.ToString("0.0");
            this.toolStripCellGridMaxVoltTextBox.Text = formInfo.CellGaugeMaxVoltage.ToString("0.0");
            // Setting the index raises the change handler, which copies the choice back into
            // formInfo and enables the min/max boxes only for fixed range.
            this.toolStripCellGridAutoRangeCombo.SelectedIndex = formInfo.CellGaugeAutoRange ? 0 : 1;

            // Builds the channel grid columns from Program.option, created above.
            SetChGridMonitorColumn();

            // CAN はスペックで使用可能な場合だけ設定できる
            this.menuToolCANConfiguration.Visible = Program.Spec.UseCAN;

            // Started last, once every object above exists.
            this.tmrMon.Start();
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // 起動時に試験機を検索して接続する
            Program.config.DoRun = true;
            // The dialog is modal, so the version check below sees the channels it connected.
            Program.config.ShowDialog();
            // Lets pending paint and input messages run after the modal dialog closes.
            Application.DoEvents();

            // 接続した試験機のファームウェアとスペックの版を確認する
            string oldFirm = "";
            string oldXml = "";
            foreach (PfxModel model in Program.ControlCenter.GetChList())
            {
                // Null entries are channels without a model and are skipped.
                if (model == null)
                    continue;
                // Each failed check appends a 1-based label. Example: if Ch1 fails both checks and
                // Ch3 fails only the XML check, oldFirm holds "[CH1]" and oldXml holds "[CH1]" and
                // "[CH3]", each followed by a line break.
                if (!Program.Spec.CanUsePfx(model.SaNoHi, model.SaNoLo))
                    oldFirm += string.Format("[CH{0}]\r\n", model.ChNo + 1);
                if (!Program.Spec.CheckXmlRevision(model.XmlRevision))
                    oldXml += string.Format("[CH{0}]\r\n", model.ChNo + 1);
            }
            // Only one message box is shown, chosen by which lists are non-empty, and any failure
            // sets m_OldFairmwaere.
            if (oldFirm != "" && oldXml != "")
            {
                MessageBox.Show(oldFirm + oldXml + msgtxt.OLD_FIRM_AND_XML, msgtxt.MEG);
                m_OldFairmwaere = true;
            }
            else if (oldFirm != "")
            {
                MessageBox.Show(oldFirm + msgtxt.OLD_FIRMWAER, msgtxt.MEG);
                m_OldFairmwaere = true;
            }
            else if (oldXml != "")
            {
                MessageBox.Show(oldXml + msgtxt.OLD_XML_REVISION, msgtxt.MEG);
                m_OldFairmwaere = true;
            }

            // Makes the first row current and runs the grid click handler, so a channel is
            // selected from the start.
            if (this.gridExecState.RowCount > 0)
            {
                this.gridExecState.CurrentCell = this.gridExecState[0, 0];
                this.gridExecState_Click(null, null);
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 試験中のチャンネルがあれば閉じない
            if (Program.ControlCenter != null && !Program.ControlCenter.CanClose())
            {
                MessageBox.Show(msgtxt.MEG_APPFINISH, msgtxt.MEG_APPFINISHTITLE);
                e.Cancel = true;
                return;
            }
            // The timer is stopped only once closing is certain, so a cancelled close leaves
            // monitoring running.
            this.tmrMon.Stop();
            SaveInfo();
            // Persists the user settings, including the AlmSync value read on Load.
            Settings.Default.Save();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Uses the same timestamp format as every other [ACTION] trace line.
            Trace.WriteLine(string.Format("{0} [ACTION]        Exit", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            if (Program.ControlCenter != null)
            {
                // Disconnects every channel that still has a PfxList entry, then the CAN link if
                // it is connected.
                for (int ch = 0; ch < Program.ControlCenter.PfxList.Length; ch++)
                {
                    if (Program.ControlCenter.PfxList[ch] != null)
                    {
                        Program.ControlCenter.DisConnectCh(ch);
                    }
                }
                if (Program.ControlCenter.CANConnect.IsConected)
                {
                    Program.ControlCenter.CANConnect.DisConnect();
                }
            }
            // 受信スレッドを終了する
            Program.pfxLog.End();
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // A minimized size is not stored, and formInfo is null until Load has run, so the last
            // normal size is the one kept.
            if (this.WindowState == FormWindowState.Minimized || formInfo == null)
                return;
            formInfo.WindowSize = this.Size;
        }
        #endregion

        #region チャンネル選択とグリッド
        /// <summary>
        /// チャンネルグリッドで選択しているチャンネル番号（未選択は -1）
        /// </summary>
        public int GetSelectChNo()
        {
            if (this.gridExecState.CurrentCell == null)
                return -1;
            // The value returned is the row's OperationMonitor.Ch, not the row index, because
            // unplugged channels are removed from bsChStatus. For example, after the channel in
            // row 1 is unplugged, the next channel moves up into row 1.
            int row = this.gridExecState.CurrentCell.RowIndex;
            // A row index beyond the bound item count also yields -1.
            if (row < 0 || row >= this.bsChStatus.Count)
                return -1;
            return ((OperationMonitor)this.bsChStatus[row]).Ch;
        }

        /// <summary>
        /// オプションで選んだ項目でチャンネルグリッドの列を作り直す
        /// </summary>
        public void SetChGridMonitorColumn()
        {
            // Clearing and re-adding keeps ChName first. The option columns follow in
            // Program.option order and are made read-only and unsortable.
            this.gridExecState.Columns.Clear();
            this.gridExecState.Columns.Add(this.ChName);
            foreach (KeyValPair pair in Program.option.KeyValPair)
            {
                pair.DataGridViewColumn.ReadOnly = true;
                pair.DataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.gridExecState.Columns.Add(pair.DataGridViewColumn);
            }
            // A null font leaves ChName with its current font.
            if (Program.option.FeontSelected != null)
            {
                this.ChName.DefaultCellStyle.Font = Program.option.FeontSelected;
            }
        }

        /// <summary>
        /// 選択チャンネルの PfxModel（未接続は null）
        /// </summary>
        private PfxModel GetSelectPfxModel()
        {
            return Program.ControlCenter.GetPfxModel(GetSelectChNo());
        }

        /// <summary>
        /// プロパティと値の 3 列グリッドの列幅を合わせる
        /// </summary>
        private void resize_gridPropertyValue(DataGridView grid)
        {
            // Column 2 is sized below, so grids with fewer than three columns are left alone.
            if (grid.ColumnCount < 3)
                return;
            int width = grid.ClientSize.Width;
            // 行が収まらない場合はスクロールバーの幅をあける
            if (grid.ClientSize.Height < (grid.RowCount + 1) * 21)
            {
                width -= 18;
            }
            // Example with width 482: column 0 gets 192, column 2 gets 48, and column 1 gets 482 -
            // 2 - 192 - 48 = 240. Column 1 is never set below 10.
            grid.Columns[0].Width = (int)(width * 0.4);
            grid.Columns[2].Width = (int)(width * 0.1);
            grid.Columns[1].Width = Math.Max(width - 2 - grid.Columns[0].Width - grid.Columns[2].Width, 10);
        }

        public void resize_gridCondGene()
        {
            resize_gridPropertyValue(this.gridCondGene);
        }

        public void resize_gridCondition()
        {
            resize_gridPropertyValue(this.gridCondition);
        }

        public void resize_gridResult()
        {
            resize_gridPropertyValue(this.gridResult);
        }

        public void resize_gridchambermonitor()
        {
            int count = this.gridChamberMonitor.ColumnCount;
            if (count == 0)
                return;
            // Every column gets the same share. Example: 7 columns in a grid 702 pixels wide get
            // (702 - 2) / 7 = 100 each, and no column gets less than 10.
            int width = this.gridChamberMonitor.ClientSize.Width - 2;
            for (int i = 0; i < count; i++)
            {
                this.gridChamberMonitor.Columns[i].Width = Math.Max(width / count, 10);
            }
        }

        private void splitContainer1_Panel1_Resize(object sender, EventArgs e)
        {
            this.gridExecState.Refresh();
        }

        private void splitContainerSub_Panel1_Resize(object sender, EventArgs e)
        {
            resize_gridCondGene();
            resize_gridCondition();
        }

        private void splitContainerSub_Panel2_Resize(object sender, EventArgs e)
        {
            resize_gridResult();
            resize_gridchambermonitor();
        }

        private void splitContainerCondSeq_Panel1_Resize(object sender, EventArgs e)
        {
            this.gridCondSeq.Refresh();
        }

        private void splitContainerCondSeq_Panel2_Resize(object sender, EventArgs e)
        {
            this.gridCondProf.Refresh();
        }

        private void gridCondGene_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // After each rebind the widths are recomputed and the automatic cell selection is
            // cleared.
            resize_gridCondGene();
            this.gridCondGene.ClearSelection();
        }

        private void gridCondition_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            resize_gridCondition();
            this.gridCondition.ClearSelection();
        }

        private void gridResult_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            resize_gridResult();
            this.gridResult.ClearSelection();
        }

        private void gridChamberMonitor_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            resize_gridchambermonitor();
            this.gridChamberMonitor.ClearSelection();
        }
        #endregion

        #region グラフ
        /// <summary>
        /// 描画バッファを PictureBox の大きさで作り直す
        /// </summary>
        private BufferedGraphics ReAllocate(BufferedGraphics old, PictureBox pic)
        {
            // The old buffer is disposed first, so callers must replace their reference with the
            // returned buffer, as the Resize handlers do.
            if (old != null)
            {
                old.Dispose();
            }
            // Allocated for the picture's current DisplayRectangle, so the buffer matches the new
            // size.
            return BufferedGraphicsManager.Current.Allocate(pic.CreateGraphics(), pic.DisplayRectangle);
        }

        private void picAll_Resize(object sender, EventArgs e)
        {
            // Skips while the buffer has not yet been allocated in Load, or while the picture has
            // zero width or height.
            if (grAll == null || this.picAll.Width <= 0 || this.picAll.Height <= 0)
                return;
            grAll = ReAllocate(grAll, this.picAll);
            // Passes the new buffer's Graphics with GT_ALL; Invalidate then requests a repaint.
            UpDateFromForm(this.picAll, null, grAll.Graphics, ViewTypeGraph.GT_ALL);
            this.picAll.Invalidate();
        }

        private void picSeqAll_Resize(object sender, EventArgs e)
        {
            if (grSeqAll == null || this.picSeqAll.Width <= 0 || this.picSeqAll.Height <= 0)
                return;
            grSeqAll = ReAllocate(grSeqAll, this.picSeqAll);
            // Same steps as picAll, with the sequence-wide view type.
            UpDateFromForm(this.picSeqAll, null, grSeqAll.Graphics, ViewTypeGraph.GT_SEQ_ALL);
            this.picSeqAll.Invalidate();
        }

        private void picProfAll_Resize(object sender, EventArgs e)
        {
            if (grProfAll == null || this.picProfAll.Width <= 0 || this.picProfAll.Height <= 0)
                return;
            grProfAll = ReAllocate(grProfAll, this.picProfAll);
            // Same steps as picAll, with the profile-wide view type.
            UpDateFromForm(this.picProfAll, null, grProfAll.Graphics, ViewTypeGraph.GT_PROF_ALL);
            this.picProfAll.Invalidate();
        }

        /// <summary>
        /// 表示中のグラフを画像ファイルに保存する
        /// </summary>
        private void toolSnapShot_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        Save Graph", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // Array order must match the GraphTab order: tab 0 is picProf, 1 is picProfAll, 2 is
            // picSeqAll and 3 is picAll. Any other tab saves nothing.
            PictureBox[] pics = { this.picProf, this.picProfAll, this.picSeqAll, this.picAll };
            if (this.GraphTab.SelectedIndex < 0 || this.GraphTab.SelectedIndex >= pics.Length)
                return;
            PictureBox pic = pics[this.GraphTab.SelectedIndex];
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PNG (*.png)|*.png|Bitmap (*.bmp)|*.bmp";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                using (Bitmap bmp = new Bitmap(pic.Width, pic.Height))
                {
                    // Captures what the control currently shows, at its full size.
                    pic.DrawToBitmap(bmp, new Rectangle(0, 0, pic.Width, pic.Height));
                    // FilterIndex is 1-based, so 2 selects the Bitmap entry and anything else
                    // saves PNG.
                    bmp.Save(dlg.FileName, dlg.FilterIndex == 2 ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }

        private void toolGraphCustom_Click(object sender, EventArgs e)
        {
            // グラフ設定のページでオプションを開く
            menuToolOption_Click(this, e);
        }
        #endregion

        #region ツールバー
        /// <summary>
        /// 試験開始ボタン：開始設定画面で選んだチャンネルに試験条件を読み込んで開始する
        /// </summary>
        private void toolStart_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        試験開始ボタン", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // The start dialog is filled with the current channel list and resized before it is
            // shown.
            Program.startUtils.setStartForm(Program.ControlCenter.GetChList());
            Program.startUtils.resize_gridStart();
            // Anything other than OK returns here without starting a channel.
            if (Program.startUtils.ShowDialog() != DialogResult.OK)
                return;
            Application.DoEvents();

            clStartSet[] startSet = Program.startUtils.GetStartSet();
            // The whole start set goes to ControlCenter before any channel is made.
            Program.ControlCenter.StartStartSet(startSet);

            List<int> startCh = new List<int>();
            XmlSerializer ser = new XmlSerializer(typeof(Condition));
            // startSet is indexed by zero-based channel number.
            for (int ch = 0; ch < startSet.Length; ch++)
            {
                // Skips channels that are not ticked, are already running, or have no project
                // file.
                if (!startSet[ch].bStart || startSet[ch].IsRunning || string.IsNullOrEmpty(startSet[ch].sProject))
                    continue;
                Condition condition;
                try
                {
                    // The project file is read as a Condition. A read or parse failure shows a
                    // warning and skips only that channel.
                    using (Stream fs = new FileStream(startSet[ch].sProject, FileMode.Open, FileAccess.Read))
                    {
                        condition = (Condition)ser.Deserialize(fs);
                    }
                }
                catch (Exception)
                {
                    string message = string.Format(MelmeVo.msgtxt.WarnProjectFileReadError, startSet[ch].sProject, "     \r\n");
                    new BxTestCond.FormDialog(MelmeVo.msgtxt.DIALOG_WARN, message, 0).ShowDialog();
                    continue;
                }
                // The path actually opened becomes FullPath, which the Test Condition action
                // checks and opens.
                condition.FullPath = startSet[ch].sProject;
                condition.ResetCellGroupExists();
                Program.logger.Info(string.Format("Start Ch{0} {1} {2}", ch + 1, startSet[ch].sProject, startSet[ch].sChamber));
                // A null result from MakeCh leaves the channel out of the start list.
                if (Program.ControlCenter.MakeCh(ch, condition, startSet[ch].sChamber, startSet[ch].bHiPriority) != null)
                {
                    startCh.Add(ch);
                }
            }
            // Starting waits until every selected channel has been made, so no channel starts
            // while others are still loading.
            foreach (int ch in startCh)
            {
                Program.ControlCenter.StartCh(ch);
            }
            // Refreshes the grid and reruns the selection handler for the current row.
            bsChStatus.ResetBindings(false);
            gridExecState_Click(null, null);
        }

        /// <summary>
        /// 試験停止ボタン
        /// </summary>
        private void toolStop_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        試験停止ボタン", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // The stop dialog does the stopping. The grid is refreshed after the dialog closes,
            // whatever its result.
            formStop.setStopForm(Program.ControlCenter.GetChList());
            formStop.ShowDialog();
            bsChStatus.ResetBindings(false);
        }

        /// <summary>
        /// 非常停止ボタン：全チャンネルを即停止する
        /// </summary>
        private void toolEmergency_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        非常停止ボタン", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            Program.logger.Info("StopAll");
            // Stops every channel without confirmation.
            Program.ControlCenter.StopAll();
            bsChStatus.ResetBindings(false);
        }
        #endregion

        #region チャンネルグリッドのコンテキストメニュー
        private void StarttoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Behaves the same as the toolbar start, including its trace line.
            toolStart_Click(null, null);
        }

        private void nowStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no selection, the trace shows Ch0.
            Trace.WriteLine(string.Format("{0} [ACTION]        [Context] Stop Now Ch{1}", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), GetSelectChNo() + 1));
            PfxModel model = GetSelectPfxModel();
            // A null model means the selected row has no connected channel, so nothing happens.
            if (model != null)
            {
                model.StopNow();
            }
        }

        private void profEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Context] Stop After Profile Ch{1}", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), GetSelectChNo() + 1));
            PfxModel model = GetSelectPfxModel();
            if (model != null)
            {
                // The stop after the current profile is requested on the model itself rather than
                // through ControlCenter.
                model.StopNext();
            }
        }

        private void allChStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PerformClick runs the toolbar button's handler, so both paths log and act the same
            // way.
            this.toolEmergency.PerformClick();
        }

        private void AlmtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolAlarmClear.PerformClick();
        }

        private void toolStripNextProfile_Click(object sender, EventArgs e)
        {
            int ch = GetSelectChNo();
            Trace.WriteLine(string.Format("{0} [ACTION]        [Context] Next Profile Ch{1}", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), ch + 1));
            // The model is checked only to confirm a connected channel; the call itself goes
            // through ControlCenter by channel number.
            if (GetSelectPfxModel() != null)
            {
                Program.ControlCenter.ContinueNextCh(ch);
            }
        }

        private void PausetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            int ch = GetSelectChNo();
            Trace.WriteLine(string.Format("{0} [ACTION]        [Context] Pause Ch{1}", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), ch + 1));
            if (GetSelectPfxModel() != null)
            {
                Program.ControlCenter.PauseCh(ch);
            }
        }

        private void ContinuetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolContinue.PerformClick();
        }

        /// <summary>
        /// 選択チャンネルの接続を切り、グリッドから外す
        /// </summary>
        private void unPlugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int ch = GetSelectChNo();
            PfxModel model = GetSelectPfxModel();
            Trace.WriteLine(string.Format("{0} [ACTION]        [Context] Unplug Ch{1}", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), ch + 1));
            // Nothing happens unless the model reports CanDisConnect.
            if (model == null || !model.CanDisConnect)
                return;
            Program.ControlCenter.DisConnectCh(ch);
            // After disconnecting, this channel's stored address is cleared by the same zero-based
            // index.
            Program.PfxIpAdress[ch] = null;
            // Removing the row shifts the later rows up by one.
            bsChStatus.Remove(Program.ControlCenter.getOperationMonitor(ch));
            bsChStatus.ResetBindings(false);
        }

        /// <summary>
        /// 選択チャンネルの試験条件を条件エディタで開く
        /// </summary>
        private void testConditionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Condition condition = Program.ControlCenter.GetCondition(GetSelectChNo());
            // A condition without FullPath cannot be opened, so the user is told instead.
            if (condition == null || string.IsNullOrEmpty(condition.FullPath))
            {
                MessageBox.Show(msgtxt.MEG_NOCOND, msgtxt.MEG);
                return;
            }
            try
            {
                // The path is quoted so that a path with spaces reaches the condition editor next
                // to this program as one argument.
                Process.Start(Path.Combine(Application.StartupPath, "BxTestCond.exe"), "\"" + condition.FullPath + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + Path.Combine(Application.StartupPath, "BxTestCond.exe") + " " + condition.FullPath);
            }
        }

        /// <summary>
        /// 選択チャンネルの結果ファイルのフォルダを開く
        /// </summary>
        private void folderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PfxModel model = GetSelectPfxModel();
            if (model == null || model.LifeData == null || string.IsNullOrEmpty(model.LifeData.LifeFileName))
            {
                MessageBox.Show(msgtxt.MEG_NORESULT, msgtxt.MEG);
                return;
            }
            try
            {
                // Backslashes become the platform separator before the folder name is taken, and
                // Process.Start on a folder opens it through the shell.
                Process.Start(Path.GetDirectoryName(model.LifeData.LifeFileName.Replace('\\', Path.DirectorySeparatorChar)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, msgtxt.MEG);
            }
        }

        private void toolStripHardProtect_Click(object sender, EventArgs e)
        {
            menuTestHWProtect_Click(sender, e);
        }

        private void informationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.gridExecState.CurrentCell == null)
                return;
            // The row's OperationMonitor supplies both the message text and the caption.
            OperationMonitor om = (OperationMonitor)this.bsChStatus[this.gridExecState.CurrentCell.RowIndex];
            MessageBox.Show(om.Information, om.ChName);
        }
        #endregion

        #region 試験条件表示のメニュー
        private void profileEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            testConditionToolStripMenuItem_Click(sender, e);
        }

        private void toolStripProfEditTreeSeq_Click(object sender, EventArgs e)
        {
            testConditionToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// シーケンスツリーで選んだ位置から継続する
        /// </summary>
        private void toolStripContinueFromTree_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Tree] Continue Seq{1} Prof{2}", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), treeSeqNo + 1, treeProfileNo + 1));
            // Opens the continue dialog at the sequence and profile last chosen in the tree, with
            // 0 as the last argument.
            formContinue.setContinueForm(Program.ControlCenter.GetChList(), treeSeqNo, treeProfileNo, 0);
            formContinue.ShowDialog();
            // Each entry names a channel and a mode. NEXTPROFILE moves to the next profile,
            // FROMSEQNO continues at the given sequence, profile and repeat, and STOP stops that
            // channel at once.
            foreach (FormContinue.ContinueFormInfo info in formContinue.ContinueInfo)
            {
                if (info.mode == FormContinue.ContinueMode.NEXTPROFILE)
                    Program.ControlCenter.ContinueNextCh(info.Channel);
                else if (info.mode == FormContinue.ContinueMode.FROMSEQNO)
                    Program.ControlCenter.ContinueAtCh(info.Channel, info.seqNo, info.profileNo, info.repeatNo);
                else if (info.mode == FormContinue.ContinueMode.STOP)
                    Program.ControlCenter.GetPfxModel(info.Channel).StopNow();
            }
        }
        #endregion

        #region セルモニタのレンジ
        private void toolStripCellGridAutoRangeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is auto range, and the min/max boxes are enabled only for fixed range.
            formInfo.CellGaugeAutoRange = (this.toolStripCellGridAutoRangeCombo.SelectedIndex == 0);
            this.toolStripCellGridMaxVoltTextBox.Enabled = !formInfo.CellGaugeAutoRange;
            this.toolStripCellGridMinVoltTextBox.Enabled = !formInfo.CellGaugeAutoRange;
            // Rebinding makes the grid redraw with the new range.
            bsChStatus.ResetBindings(false);
        }

        private void toolStripCellGridVoltTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数字、小数点、バックスペースだけ入力できる
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void toolStripCellGridMinVoltTextBox_TextChanged(object sender, EventArgs e)
        {
            float minVolt;
            // Clamps the typed minimum into 0 to 20; for example, typing 25 replaces the text with
            // 20.0. Setting Text raises this handler again, and the value is then in range.
            if (!float.TryParse(this.toolStripCellGridMinVoltTextBox.Text, out minVolt))
                return;
            if (minVolt > 20)
                this.toolStripCellGridMinVoltTextBox.Text = "20.0";
            if (minVolt < 0)
                this.toolStripCellGridMinVoltTextBox.Text = "0.0";
        }

        private void toolStripCellGridMaxVoltTextBox_Leave(object sender, EventArgs e)
        {
            float maxVolt;
            // 数値でなければ元の値に戻す
            if (float.TryParse(this.toolStripCellGridMaxVoltTextBox.Text, out maxVolt) && maxVolt > formInfo.CellGaugeMinVoltage)
            {
                // A new maximum is kept only if it is above the stored minimum. Example: with a
                // minimum of 3.0, entering 2.5 brings back the previous maximum.
                formInfo.CellGaugeMaxVoltage = maxVolt;
            }
            // The box is always rewritten from formInfo, so it shows the stored value with one
            // decimal place.
            this.toolStripCellGridMaxVoltTextBox.Text = formInfo.CellGaugeMaxVoltage.ToString("0.0");
            bsChStatus.ResetBindings(false);
        }

        private void toolStripCellGridMinVoltTextBox_Leave(object sender, EventArgs e)
        {
            float minVolt;
            // The mirror rule applies here: a minimum is kept only if it is below the stored
            // maximum; otherwise the box reverts.
            if (float.TryParse(this.toolStripCellGridMinVoltTextBox.Text, out minVolt) && minVolt < formInfo.CellGaugeMaxVoltage)
            {
                formInfo.CellGaugeMinVoltage = minVolt;
            }
            this.toolStripCellGridMinVoltTextBox.Text = formInfo.CellGaugeMinVoltage.ToString("0.0");
            bsChStatus.ResetBindings(false);
        }
        #endregion

        #region ヘルプメニュー
        private void onLineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help file is looked up next to the executable, and a failure shows the error
            // together with the path.
            string help = Path.Combine(Application.StartupPath, "BxTestExec.chm");
            try
            {
                Help.ShowHelp(this, help);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + help, msgtxt.MEG);
            }
        }

        private void timerDisableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Timer Disable", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            // Stops the monitor timer until Timer Enable is chosen.
            this.tmrMon.Stop();
        }

        private void timerEnableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("{0} [ACTION]        [Menu] Timer Enable", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)")));
            this.tmrMon.Start();
        }

        private void cGCollectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forces a collection so that the process info logged next reflects memory after it.
            GC.Collect();
            Program.LogPocessInfo();
        }
        #endregion
    }
}
