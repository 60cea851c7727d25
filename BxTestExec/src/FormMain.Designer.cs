using ConditionModel;
using Microsoft.Win32;
using PfxControl;
using static PfxControl.GridViewer;
using ResultModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using log4net;


namespace BxTestExec
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class FormMain : Form, IObserver
    {
        /// <summary>
        /// Designer-built layout; ApplyResources runs after explicit property sets, so localized
        /// resource values override them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.gridExecState = new System.Windows.Forms.DataGridView();
            this.ChName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.socImageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOCBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Information = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellCVMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellCVMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuGridExec = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripNowStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripProfEndStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEmergencyStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripAllChStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAlm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripNextProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPause = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContinue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripUnplug = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTestCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripResultFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripHardProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsChStatus = new System.Windows.Forms.BindingSource(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.splitContainerSub = new System.Windows.Forms.SplitContainer();
            this.tabTestCond = new System.Windows.Forms.TabControl();
            this.tabTestCondGene = new System.Windows.Forms.TabPage();
            this.gridCondGene = new System.Windows.Forms.DataGridView();
            this.DataGridViewTextBoxColumnpropertygridCondGene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumnvaluegridCondGene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.condGeneBindingDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabTestCondition = new System.Windows.Forms.TabPage();
            this.gridCondition = new System.Windows.Forms.DataGridView();
            this.DataGridViewTextBoxColumnpropertygridCondition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumnvaluegridCondition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conditionBindingDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabTestCondSeq = new System.Windows.Forms.TabPage();
            this.splitContainerCondSeq = new System.Windows.Forms.SplitContainer();
            this.gridCondSeq = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn76 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn77 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn78 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridCondProf = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn79 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn80 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn81 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextProfEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.profileEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSequence = new System.Windows.Forms.ToolStrip();
            this.toolStripSequenceGridButton = new System.Windows.Forms.ToolStripButton();
            this.tabTestCondSeqTree = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBoxSequenceTree = new System.Windows.Forms.GroupBox();
            this.treeSequenceExe = new System.Windows.Forms.TreeView();
            this.contextMenuSeqTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripProfEditTreeSeq = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContinueFromTree = new System.Windows.Forms.ToolStripMenuItem();
            this.imageTree = new System.Windows.Forms.ImageList(this.components);
            this.imageNowProf = new System.Windows.Forms.ImageList(this.components);
            this.toolStripSequenceTree = new System.Windows.Forms.ToolStrip();
            this.toolStripSequenceTreeButton = new System.Windows.Forms.ToolStripButton();
            this.tabLinkJump = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pctBlock = new System.Windows.Forms.PictureBox();
            this.bsBlock = new System.Windows.Forms.BindingSource(this.components);
            this.imageListTabCond = new System.Windows.Forms.ImageList(this.components);
            this.GraphTab = new System.Windows.Forms.TabControl();
            this.tabProf = new System.Windows.Forms.TabPage();
            this.picProf = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolSnapShot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolGraphCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.tabSeq = new System.Windows.Forms.TabPage();
            this.picProfAll = new System.Windows.Forms.PictureBox();
            this.tabSeqAll = new System.Windows.Forms.TabPage();
            this.picSeqAll = new System.Windows.Forms.PictureBox();
            this.tabAll = new System.Windows.Forms.TabPage();
            this.picAll = new System.Windows.Forms.PictureBox();
            this.tabResult = new System.Windows.Forms.TabPage();
            this.gridResult = new System.Windows.Forms.DataGridView();
            this.propertyDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultBindingDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabExp1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uiExp1 = new UiCellMonitor();
            this.toolStripCellGrid = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripCellGridMaxVoltTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripCellGridMinVoltTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCellGridAutoRangeCombo = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.CellMonitorGridViewTextBox = new System.Windows.Forms.TextBox();
            this.tabExp2 = new System.Windows.Forms.TabPage();
            this.uiExp2 = new UiCellMonitor();
            this.tabChamber = new System.Windows.Forms.TabPage();
            this.gridChamberMonitor = new System.Windows.Forms.DataGridView();
            this.ChamberChamberNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChamberInChannelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChamberStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChamberWaitTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChamberTempdataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChamberHumiDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.No_String = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chamberBindingDataSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxChamberGrid = new System.Windows.Forms.TextBox();
            this.imageListTabGraph = new System.Windows.Forms.ImageList(this.components);
            this.PictureGraph = new System.Windows.Forms.PictureBox();
            this.contextMenuGridCond = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nowProfileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.nowProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seqToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.previousToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SequenceBindingDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTest = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTestStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuTestStop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTestEmergencyStop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTestAlarmClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuTestPause = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTestContinue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuTestChamber = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTestHWProtect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolOption = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolRecover = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuToolIoConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolCANConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.onLineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerDisableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerEnableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cGCollectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMain = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStop = new System.Windows.Forms.ToolStripButton();
            this.toolEmergency = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAlarmClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPause = new System.Windows.Forms.ToolStripButton();
            this.toolContinue = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tmrMon = new System.Windows.Forms.Timer(this.components);
            this.tslMemory = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslCan = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridExecState)).BeginInit();
            this.contextMenuGridExec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsChStatus)).BeginInit();
            this.splitContainerSub.Panel1.SuspendLayout();
            this.splitContainerSub.Panel2.SuspendLayout();
            this.splitContainerSub.SuspendLayout();
            this.tabTestCond.SuspendLayout();
            this.tabTestCondGene.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCondGene)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.condGeneBindingDataBindingSource)).BeginInit();
            this.tabTestCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionBindingDataBindingSource)).BeginInit();
            this.tabTestCondSeq.SuspendLayout();
            this.splitContainerCondSeq.Panel1.SuspendLayout();
            this.splitContainerCondSeq.Panel2.SuspendLayout();
            this.splitContainerCondSeq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCondSeq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCondProf)).BeginInit();
            this.contextProfEdit.SuspendLayout();
            this.toolStripSequence.SuspendLayout();
            this.tabTestCondSeqTree.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBoxSequenceTree.SuspendLayout();
            this.contextMenuSeqTree.SuspendLayout();
            this.toolStripSequenceTree.SuspendLayout();
            this.tabLinkJump.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBlock)).BeginInit();
            this.GraphTab.SuspendLayout();
            this.tabProf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProf)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.tabSeq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProfAll)).BeginInit();
            this.tabSeqAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeqAll)).BeginInit();
            this.tabAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAll)).BeginInit();
            this.tabResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultBindingDataBindingSource)).BeginInit();
            this.tabExp1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStripCellGrid.SuspendLayout();
            this.tabExp2.SuspendLayout();
            this.tabChamber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridChamberMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chamberBindingDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureGraph)).BeginInit();
            this.contextMenuGridCond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SequenceBindingDataBindingSource)).BeginInit();
            this.menuMain.SuspendLayout();
            this.toolMain.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Panel1.Controls.Add(this.gridExecState);
            this.splitContainerMain.Panel1.Controls.Add(this.textBox1);
            resources.ApplyResources(this.splitContainerMain.Panel1, "splitContainerMain.Panel1");
            this.splitContainerMain.Panel1.Resize += new System.EventHandler(this.splitContainer1_Panel1_Resize);
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerSub);
            // 
            // gridExecState
            // 
            this.gridExecState.AllowUserToAddRows = false;
            this.gridExecState.AllowUserToDeleteRows = false;
            this.gridExecState.AutoGenerateColumns = false;
            this.gridExecState.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridExecState.BackgroundColor = System.Drawing.Color.White;
            this.gridExecState.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridExecState.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridExecState.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridExecState.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChName,
            this.dataGridViewTextBoxColumn2,
            this.socImageDataGridViewImageColumn,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn6,
            this.SOCBase,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn13,
            this.Information,
            this.dataGridViewTextBoxColumn1,
            this.CellCVMax,
            this.CellCVMin});
            this.gridExecState.ContextMenuStrip = this.contextMenuGridExec;
            this.gridExecState.DataSource = this.bsChStatus;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridExecState.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridExecState, "gridExecState");
            this.gridExecState.Name = "gridExecState";
            this.gridExecState.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridExecState.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridExecState.RowHeadersVisible = false;
            this.gridExecState.RowTemplate.Height = 21;
            this.gridExecState.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridExecState.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridExecState_MouseDown);
            this.gridExecState.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridExecState_CellDoubleClick);
            this.gridExecState.Click += new System.EventHandler(this.gridExecState_Click);
            // 
            // ChName
            // 
            this.ChName.DataPropertyName = "ChName";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ChName.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ChName, "ChName");
            this.ChName.Name = "ChName";
            this.ChName.ReadOnly = true;
            this.ChName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Status";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // socImageDataGridViewImageColumn
            // 
            this.socImageDataGridViewImageColumn.DataPropertyName = "SocImage";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            this.socImageDataGridViewImageColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.socImageDataGridViewImageColumn, "socImageDataGridViewImageColumn");
            this.socImageDataGridViewImageColumn.Name = "socImageDataGridViewImageColumn";
            this.socImageDataGridViewImageColumn.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Operation";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Volt";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Curr";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Watt";
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Ah";
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SOCBase
            // 
            this.SOCBase.DataPropertyName = "SOCBase";
            resources.ApplyResources(this.SOCBase, "SOCBase");
            this.SOCBase.Name = "SOCBase";
            this.SOCBase.ReadOnly = true;
            this.SOCBase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Wh";
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Temp";
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "ElapsedTime";
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "RepeatCount";
            resources.ApplyResources(this.dataGridViewTextBoxColumn13, "dataGridViewTextBoxColumn13");
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Information
            // 
            this.Information.DataPropertyName = "Information";
            resources.ApplyResources(this.Information, "Information");
            this.Information.Name = "Information";
            this.Information.ReadOnly = true;
            this.Information.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "No_String";
            this.dataGridViewTextBoxColumn1.HeaderText = msgtxt.MEG_FSTART_SELECT_PRIORITY1;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // CellCVMax
            // 
            this.CellCVMax.DataPropertyName = "GroupMaxVoltage";
            resources.ApplyResources(this.CellCVMax, "CellCVMax");
            this.CellCVMax.Name = "CellCVMax";
            this.CellCVMax.ReadOnly = true;
            // 
            // CellCVMin
            // 
            this.CellCVMin.DataPropertyName = "GroupMinVoltage";
            resources.ApplyResources(this.CellCVMin, "CellCVMin");
            this.CellCVMin.Name = "CellCVMin";
            this.CellCVMin.ReadOnly = true;
            // 
            // contextMenuGridExec
            // 
            this.contextMenuGridExec.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStart,
            this.toolStripSeparator6,
            this.toolStripStop,
            this.toolStripEmergencyStop,
            this.toolStripSeparator3,
            this.toolStripAlm,
            this.toolStripSeparator4,
            this.toolStripNextProfile,
            this.toolStripPause,
            this.toolStripContinue,
            this.toolStripSeparator7,
            this.toolStripUnplug,
            this.toolStripTestCondition,
            this.toolStripResultFolder,
            this.toolStripSeparator8,
            this.toolStripHardProtect,
            this.toolStripSeparator12,
            this.informationToolStripMenuItem});
            this.contextMenuGridExec.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuGridExec, "contextMenuGridExec");
            // 
            // toolStripStart
            // 
            resources.ApplyResources(this.toolStripStart, "toolStripStart");
            this.toolStripStart.Name = "toolStripStart";
            this.toolStripStart.Click += new System.EventHandler(this.StarttoolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripStop
            // 
            this.toolStripStop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripNowStop,
            this.toolStripProfEndStop});
            resources.ApplyResources(this.toolStripStop, "toolStripStop");
            this.toolStripStop.Name = "toolStripStop";
            // 
            // toolStripNowStop
            // 
            this.toolStripNowStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNowStop.Name = "toolStripNowStop";
            resources.ApplyResources(this.toolStripNowStop, "toolStripNowStop");
            this.toolStripNowStop.Click += new System.EventHandler(this.nowStopToolStripMenuItem_Click);
            // 
            // toolStripProfEndStop
            // 
            this.toolStripProfEndStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripProfEndStop.Name = "toolStripProfEndStop";
            resources.ApplyResources(this.toolStripProfEndStop, "toolStripProfEndStop");
            this.toolStripProfEndStop.Click += new System.EventHandler(this.profEndToolStripMenuItem_Click);
            // 
            // toolStripEmergencyStop
            // 
            this.toolStripEmergencyStop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripAllChStop});
            resources.ApplyResources(this.toolStripEmergencyStop, "toolStripEmergencyStop");
            this.toolStripEmergencyStop.Name = "toolStripEmergencyStop";
            // 
            // toolStripAllChStop
            // 
            this.toolStripAllChStop.Name = "toolStripAllChStop";
            resources.ApplyResources(this.toolStripAllChStop, "toolStripAllChStop");
            this.toolStripAllChStop.Click += new System.EventHandler(this.allChStopToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripAlm
            // 
            resources.ApplyResources(this.toolStripAlm, "toolStripAlm");
            this.toolStripAlm.Name = "toolStripAlm";
            this.toolStripAlm.Click += new System.EventHandler(this.AlmtoolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripNextProfile
            // 
            resources.ApplyResources(this.toolStripNextProfile, "toolStripNextProfile");
            this.toolStripNextProfile.Name = "toolStripNextProfile";
            this.toolStripNextProfile.Click += new System.EventHandler(this.toolStripNextProfile_Click);
            // 
            // toolStripPause
            // 
            resources.ApplyResources(this.toolStripPause, "toolStripPause");
            this.toolStripPause.Name = "toolStripPause";
            this.toolStripPause.Click += new System.EventHandler(this.PausetoolStripMenuItem_Click);
            // 
            // toolStripContinue
            // 
            resources.ApplyResources(this.toolStripContinue, "toolStripContinue");
            this.toolStripContinue.Name = "toolStripContinue";
            this.toolStripContinue.Click += new System.EventHandler(this.ContinuetoolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripUnplug
            // 
            this.toolStripUnplug.Name = "toolStripUnplug";
            resources.ApplyResources(this.toolStripUnplug, "toolStripUnplug");
            this.toolStripUnplug.Click += new System.EventHandler(this.unPlugToolStripMenuItem_Click);
            // 
            // toolStripTestCondition
            // 
            this.toolStripTestCondition.Name = "toolStripTestCondition";
            resources.ApplyResources(this.toolStripTestCondition, "toolStripTestCondition");
            this.toolStripTestCondition.Click += new System.EventHandler(this.testConditionToolStripMenuItem_Click);
            // 
            // toolStripResultFolder
            // 
            this.toolStripResultFolder.Name = "toolStripResultFolder";
            resources.ApplyResources(this.toolStripResultFolder, "toolStripResultFolder");
            this.toolStripResultFolder.Click += new System.EventHandler(this.folderToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripHardProtect
            // 
            this.toolStripHardProtect.Name = "toolStripHardProtect";
            resources.ApplyResources(this.toolStripHardProtect, "toolStripHardProtect");
            this.toolStripHardProtect.Click += new System.EventHandler(this.toolStripHardProtect_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // informationToolStripMenuItem
            // 
            this.informationToolStripMenuItem.Name = "informationToolStripMenuItem";
            resources.ApplyResources(this.informationToolStripMenuItem, "informationToolStripMenuItem");
            this.informationToolStripMenuItem.Click += new System.EventHandler(this.informationToolStripMenuItem_Click);
            // 
            // bsChStatus
            // 
            this.bsChStatus.DataSource = typeof(PfxControl.OperationMonitor);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // splitContainerSub
            // 
            this.splitContainerSub.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerSub.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::BxTestExec.Properties.Settings.Default, "VDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.splitContainerSub, "splitContainerSub");
            this.splitContainerSub.Name = "splitContainerSub";
            this.splitContainerSub.Panel1.Controls.Add(this.tabTestCond);
            resources.ApplyResources(this.splitContainerSub.Panel1, "splitContainerSub.Panel1");
            this.splitContainerSub.Panel1.Resize += new System.EventHandler(this.splitContainerSub_Panel1_Resize);
            this.splitContainerSub.Panel2.Controls.Add(this.GraphTab);
            this.splitContainerSub.Panel2.Controls.Add(this.PictureGraph);
            resources.ApplyResources(this.splitContainerSub.Panel2, "splitContainerSub.Panel2");
            this.splitContainerSub.Panel2.Resize += new System.EventHandler(this.splitContainerSub_Panel2_Resize);
            this.splitContainerSub.SplitterDistance = global::BxTestExec.Properties.Settings.Default.VDistance;
            // 
            // tabTestCond
            // 
            this.tabTestCond.Controls.Add(this.tabTestCondGene);
            this.tabTestCond.Controls.Add(this.tabTestCondition);
            this.tabTestCond.Controls.Add(this.tabTestCondSeq);
            this.tabTestCond.Controls.Add(this.tabTestCondSeqTree);
            this.tabTestCond.Controls.Add(this.tabLinkJump);
            resources.ApplyResources(this.tabTestCond, "tabTestCond");
            this.tabTestCond.ImageList = this.imageListTabCond;
            this.tabTestCond.MinimumSize = new System.Drawing.Size(150, 150);
            this.tabTestCond.Name = "tabTestCond";
            this.tabTestCond.SelectedIndex = 0;
            this.tabTestCond.SelectedIndexChanged += new System.EventHandler(this.tabTestCond_SelectedIndexChanged);
            // 
            // tabTestCondGene
            // 
            this.tabTestCondGene.Controls.Add(this.gridCondGene);
            resources.ApplyResources(this.tabTestCondGene, "tabTestCondGene");
            this.tabTestCondGene.Name = "tabTestCondGene";
            this.tabTestCondGene.UseVisualStyleBackColor = true;
            // 
            // gridCondGene
            // 
            this.gridCondGene.AllowUserToAddRows = false;
            this.gridCondGene.AllowUserToDeleteRows = false;
            this.gridCondGene.AllowUserToResizeRows = false;
            this.gridCondGene.AutoGenerateColumns = false;
            this.gridCondGene.BackgroundColor = System.Drawing.Color.White;
            this.gridCondGene.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCondGene.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridCondGene.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCondGene.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataGridViewTextBoxColumnpropertygridCondGene,
            this.DataGridViewTextBoxColumnvaluegridCondGene,
            this.Column4});
            this.gridCondGene.DataSource = this.condGeneBindingDataBindingSource;
            resources.ApplyResources(this.gridCondGene, "gridCondGene");
            this.gridCondGene.Name = "gridCondGene";
            this.gridCondGene.ReadOnly = true;
            this.gridCondGene.RowHeadersVisible = false;
            this.gridCondGene.RowTemplate.Height = 21;
            this.gridCondGene.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCondGene.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridCondGene_DataBindingComplete);
            // 
            // DataGridViewTextBoxColumnpropertygridCondGene
            // 
            this.DataGridViewTextBoxColumnpropertygridCondGene.DataPropertyName = "Property";
            resources.ApplyResources(this.DataGridViewTextBoxColumnpropertygridCondGene, "DataGridViewTextBoxColumnpropertygridCondGene");
            this.DataGridViewTextBoxColumnpropertygridCondGene.Name = "DataGridViewTextBoxColumnpropertygridCondGene";
            this.DataGridViewTextBoxColumnpropertygridCondGene.ReadOnly = true;
            // 
            // DataGridViewTextBoxColumnvaluegridCondGene
            // 
            this.DataGridViewTextBoxColumnvaluegridCondGene.DataPropertyName = "Value";
            resources.ApplyResources(this.DataGridViewTextBoxColumnvaluegridCondGene, "DataGridViewTextBoxColumnvaluegridCondGene");
            this.DataGridViewTextBoxColumnvaluegridCondGene.Name = "DataGridViewTextBoxColumnvaluegridCondGene";
            this.DataGridViewTextBoxColumnvaluegridCondGene.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "No_String";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // condGeneBindingDataBindingSource
            // 
            this.condGeneBindingDataBindingSource.DataSource = typeof(PfxControl.GridViewer.CondGeneBindingData);
            // 
            // tabTestCondition
            // 
            this.tabTestCondition.Controls.Add(this.gridCondition);
            resources.ApplyResources(this.tabTestCondition, "tabTestCondition");
            this.tabTestCondition.Name = "tabTestCondition";
            this.tabTestCondition.UseVisualStyleBackColor = true;
            // 
            // gridCondition
            // 
            this.gridCondition.AllowUserToAddRows = false;
            this.gridCondition.AllowUserToDeleteRows = false;
            this.gridCondition.AllowUserToResizeRows = false;
            this.gridCondition.AutoGenerateColumns = false;
            this.gridCondition.BackgroundColor = System.Drawing.Color.White;
            this.gridCondition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCondition.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridCondition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCondition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataGridViewTextBoxColumnpropertygridCondition,
            this.DataGridViewTextBoxColumnvaluegridCondition,
            this.Column5});
            this.gridCondition.DataSource = this.conditionBindingDataBindingSource;
            resources.ApplyResources(this.gridCondition, "gridCondition");
            this.gridCondition.Name = "gridCondition";
            this.gridCondition.ReadOnly = true;
            this.gridCondition.RowHeadersVisible = false;
            this.gridCondition.RowTemplate.Height = 21;
            this.gridCondition.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCondition.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridCondition_DataBindingComplete);
            // 
            // DataGridViewTextBoxColumnpropertygridCondition
            // 
            this.DataGridViewTextBoxColumnpropertygridCondition.DataPropertyName = "Property";
            resources.ApplyResources(this.DataGridViewTextBoxColumnpropertygridCondition, "DataGridViewTextBoxColumnpropertygridCondition");
            this.DataGridViewTextBoxColumnpropertygridCondition.Name = "DataGridViewTextBoxColumnpropertygridCondition";
            this.DataGridViewTextBoxColumnpropertygridCondition.ReadOnly = true;
            // 
            // DataGridViewTextBoxColumnvaluegridCondition
            // 
            this.DataGridViewTextBoxColumnvaluegridCondition.DataPropertyName = "Value";
            resources.ApplyResources(this.DataGridViewTextBoxColumnvaluegridCondition, "DataGridViewTextBoxColumnvaluegridCondition");
            this.DataGridViewTextBoxColumnvaluegridCondition.Name = "DataGridViewTextBoxColumnvaluegridCondition";
            this.DataGridViewTextBoxColumnvaluegridCondition.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "No_String";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // conditionBindingDataBindingSource
            // 
            this.conditionBindingDataBindingSource.DataSource = typeof(PfxControl.GridViewer.ConditionBindingData);
            // 
            // tabTestCondSeq
            // 
            this.tabTestCondSeq.BackColor = System.Drawing.Color.Transparent;
            this.tabTestCondSeq.Controls.Add(this.splitContainerCondSeq);
            this.tabTestCondSeq.Controls.Add(this.toolStripSequence);
            resources.ApplyResources(this.tabTestCondSeq, "tabTestCondSeq");
            this.tabTestCondSeq.Name = "tabTestCondSeq";
            this.tabTestCondSeq.UseVisualStyleBackColor = true;
            // 
            // splitContainerCondSeq
            // 
            this.splitContainerCondSeq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainerCondSeq, "splitContainerCondSeq");
            this.splitContainerCondSeq.Name = "splitContainerCondSeq";
            this.splitContainerCondSeq.Panel1.Controls.Add(this.gridCondSeq);
            this.splitContainerCondSeq.Panel1.Resize += new System.EventHandler(this.splitContainerCondSeq_Panel1_Resize);
            this.splitContainerCondSeq.Panel2.Controls.Add(this.gridCondProf);
            this.splitContainerCondSeq.Panel2.Resize += new System.EventHandler(this.splitContainerCondSeq_Panel2_Resize);
            // 
            // gridCondSeq
            // 
            this.gridCondSeq.AllowUserToAddRows = false;
            this.gridCondSeq.AllowUserToDeleteRows = false;
            this.gridCondSeq.BackgroundColor = System.Drawing.Color.White;
            this.gridCondSeq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCondSeq.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gridCondSeq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCondSeq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.dataGridViewTextBoxColumn76,
            this.dataGridViewTextBoxColumn77,
            this.dataGridViewTextBoxColumn78,
            this.Column3});
            resources.ApplyResources(this.gridCondSeq, "gridCondSeq");
            this.gridCondSeq.Name = "gridCondSeq";
            this.gridCondSeq.ReadOnly = true;
            this.gridCondSeq.RowHeadersVisible = false;
            this.gridCondSeq.RowTemplate.Height = 21;
            this.gridCondSeq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn76
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn76, "dataGridViewTextBoxColumn76");
            this.dataGridViewTextBoxColumn76.Name = "dataGridViewTextBoxColumn76";
            this.dataGridViewTextBoxColumn76.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn77
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn77, "dataGridViewTextBoxColumn77");
            this.dataGridViewTextBoxColumn77.Name = "dataGridViewTextBoxColumn77";
            this.dataGridViewTextBoxColumn77.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn78
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn78, "dataGridViewTextBoxColumn78");
            this.dataGridViewTextBoxColumn78.Name = "dataGridViewTextBoxColumn78";
            this.dataGridViewTextBoxColumn78.ReadOnly = true;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // gridCondProf
            // 
            this.gridCondProf.AllowUserToAddRows = false;
            this.gridCondProf.AllowUserToDeleteRows = false;
            this.gridCondProf.BackgroundColor = System.Drawing.Color.White;
            this.gridCondProf.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCondProf.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gridCondProf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCondProf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.dataGridViewTextBoxColumn79,
            this.dataGridViewTextBoxColumn80,
            this.dataGridViewTextBoxColumn81});
            this.gridCondProf.ContextMenuStrip = this.contextProfEdit;
            resources.ApplyResources(this.gridCondProf, "gridCondProf");
            this.gridCondProf.Name = "gridCondProf";
            this.gridCondProf.ReadOnly = true;
            this.gridCondProf.RowHeadersVisible = false;
            this.gridCondProf.RowTemplate.Height = 21;
            this.gridCondProf.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column2
            // 
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            resources.ApplyResources(this.Column2, "Column2");
            // 
            // dataGridViewTextBoxColumn79
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn79, "dataGridViewTextBoxColumn79");
            this.dataGridViewTextBoxColumn79.Name = "dataGridViewTextBoxColumn79";
            this.dataGridViewTextBoxColumn79.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn80
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn80, "dataGridViewTextBoxColumn80");
            this.dataGridViewTextBoxColumn80.Name = "dataGridViewTextBoxColumn80";
            this.dataGridViewTextBoxColumn80.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn81
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn81, "dataGridViewTextBoxColumn81");
            this.dataGridViewTextBoxColumn81.Name = "dataGridViewTextBoxColumn81";
            this.dataGridViewTextBoxColumn81.ReadOnly = true;
            // 
            // contextProfEdit
            // 
            resources.ApplyResources(this.contextProfEdit, "contextProfEdit");
            this.contextProfEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.profileEditorToolStripMenuItem});
            this.contextProfEdit.Name = "contextProfEdit";
            // 
            // profileEditorToolStripMenuItem
            // 
            resources.ApplyResources(this.profileEditorToolStripMenuItem, "profileEditorToolStripMenuItem");
            this.profileEditorToolStripMenuItem.Name = "profileEditorToolStripMenuItem";
            this.profileEditorToolStripMenuItem.Click += new System.EventHandler(this.profileEditorToolStripMenuItem_Click);
            // 
            // toolStripSequence
            // 
            resources.ApplyResources(this.toolStripSequence, "toolStripSequence");
            this.toolStripSequence.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSequence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSequenceGridButton});
            this.toolStripSequence.Name = "toolStripSequence";
            // 
            // toolStripSequenceGridButton
            // 
            resources.ApplyResources(this.toolStripSequenceGridButton, "toolStripSequenceGridButton");
            this.toolStripSequenceGridButton.Name = "toolStripSequenceGridButton";
            this.toolStripSequenceGridButton.Click += new System.EventHandler(this.toolStripSequenceGridButton_Click);
            // 
            // tabTestCondSeqTree
            // 
            this.tabTestCondSeqTree.BackColor = System.Drawing.Color.Transparent;
            this.tabTestCondSeqTree.Controls.Add(this.panel4);
            this.tabTestCondSeqTree.Controls.Add(this.toolStripSequenceTree);
            resources.ApplyResources(this.tabTestCondSeqTree, "tabTestCondSeqTree");
            this.tabTestCondSeqTree.Name = "tabTestCondSeqTree";
            this.tabTestCondSeqTree.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBoxSequenceTree);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // groupBoxSequenceTree
            // 
            this.groupBoxSequenceTree.Controls.Add(this.treeSequenceExe);
            resources.ApplyResources(this.groupBoxSequenceTree, "groupBoxSequenceTree");
            this.groupBoxSequenceTree.Name = "groupBoxSequenceTree";
            this.groupBoxSequenceTree.TabStop = false;
            // 
            // treeSequenceExe
            // 
            this.treeSequenceExe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeSequenceExe.ContextMenuStrip = this.contextMenuSeqTree;
            resources.ApplyResources(this.treeSequenceExe, "treeSequenceExe");
            this.treeSequenceExe.ImageList = this.imageTree;
            this.treeSequenceExe.ItemHeight = 25;
            this.treeSequenceExe.Name = "treeSequenceExe";
            this.treeSequenceExe.StateImageList = this.imageNowProf;
            this.treeSequenceExe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeSequenceExe_MouseDown);
            // 
            // contextMenuSeqTree
            // 
            this.contextMenuSeqTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProfEditTreeSeq,
            this.toolStripContinueFromTree});
            this.contextMenuSeqTree.Name = "contextMenuSeqTree";
            resources.ApplyResources(this.contextMenuSeqTree, "contextMenuSeqTree");
            // 
            // toolStripProfEditTreeSeq
            // 
            resources.ApplyResources(this.toolStripProfEditTreeSeq, "toolStripProfEditTreeSeq");
            this.toolStripProfEditTreeSeq.Name = "toolStripProfEditTreeSeq";
            this.toolStripProfEditTreeSeq.Click += new System.EventHandler(this.toolStripProfEditTreeSeq_Click);
            // 
            // toolStripContinueFromTree
            // 
            this.toolStripContinueFromTree.Name = "toolStripContinueFromTree";
            resources.ApplyResources(this.toolStripContinueFromTree, "toolStripContinueFromTree");
            this.toolStripContinueFromTree.Click += new System.EventHandler(this.toolStripContinueFromTree_Click);
            // 
            // imageTree
            // 
            this.imageTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageTree.ImageStream")));
            this.imageTree.TransparentColor = System.Drawing.Color.Magenta;
            this.imageTree.Images.SetKeyName(0, "TreeSeq.bmp");
            this.imageTree.Images.SetKeyName(1, "TreeSeqS.bmp");
            this.imageTree.Images.SetKeyName(2, "TreeProf.bmp");
            this.imageTree.Images.SetKeyName(3, "TreeProfS.bmp");
            this.imageTree.Images.SetKeyName(4, "Charge.bmp");
            this.imageTree.Images.SetKeyName(5, "DisCharge.bmp");
            this.imageTree.Images.SetKeyName(6, "ChargeDisCharge.bmp");
            // 
            // imageNowProf
            // 
            this.imageNowProf.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageNowProf.ImageStream")));
            this.imageNowProf.TransparentColor = System.Drawing.Color.Magenta;
            this.imageNowProf.Images.SetKeyName(0, "Magenta.bmp");
            this.imageNowProf.Images.SetKeyName(1, "Mark.bmp");
            // 
            // toolStripSequenceTree
            // 
            this.toolStripSequenceTree.CanOverflow = false;
            resources.ApplyResources(this.toolStripSequenceTree, "toolStripSequenceTree");
            this.toolStripSequenceTree.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSequenceTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSequenceTreeButton});
            this.toolStripSequenceTree.Name = "toolStripSequenceTree";
            // 
            // toolStripSequenceTreeButton
            // 
            resources.ApplyResources(this.toolStripSequenceTreeButton, "toolStripSequenceTreeButton");
            this.toolStripSequenceTreeButton.Name = "toolStripSequenceTreeButton";
            this.toolStripSequenceTreeButton.Click += new System.EventHandler(this.toolStripSequenceTreeButton_Click);
            // 
            // tabLinkJump
            // 
            this.tabLinkJump.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabLinkJump, "tabLinkJump");
            this.tabLinkJump.Name = "tabLinkJump";
            this.tabLinkJump.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.pctBlock);
            this.panel1.Name = "panel1";
            this.panel1.Resize += new System.EventHandler(this.splitContainerCondSeq_Panel1_Resize);
            // 
            // pctBlock
            // 
            this.pctBlock.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.bsBlock, "DrawSequenceImage_TE", true));
            resources.ApplyResources(this.pctBlock, "pctBlock");
            this.pctBlock.Name = "pctBlock";
            this.pctBlock.TabStop = false;
            // 
            // bsBlock
            // 
            this.bsBlock.DataSource = typeof(ConditionModel.Sequence);
            // 
            // imageListTabCond
            // 
            this.imageListTabCond.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabCond.ImageStream")));
            this.imageListTabCond.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabCond.Images.SetKeyName(0, "conditon_general.png");
            this.imageListTabCond.Images.SetKeyName(1, "condition_profile.png");
            this.imageListTabCond.Images.SetKeyName(2, "sequence_grid.png");
            this.imageListTabCond.Images.SetKeyName(3, "sequence_tree.png");
            this.imageListTabCond.Images.SetKeyName(4, "link_jump.png");
            // 
            // GraphTab
            // 
            this.GraphTab.Controls.Add(this.tabProf);
            this.GraphTab.Controls.Add(this.tabSeq);
            this.GraphTab.Controls.Add(this.tabSeqAll);
            this.GraphTab.Controls.Add(this.tabAll);
            this.GraphTab.Controls.Add(this.tabResult);
            this.GraphTab.Controls.Add(this.tabExp1);
            this.GraphTab.Controls.Add(this.tabExp2);
            this.GraphTab.Controls.Add(this.tabChamber);
            resources.ApplyResources(this.GraphTab, "GraphTab");
            this.GraphTab.ImageList = this.imageListTabGraph;
            this.GraphTab.MinimumSize = new System.Drawing.Size(150, 150);
            this.GraphTab.Name = "GraphTab";
            this.GraphTab.SelectedIndex = 0;
            this.GraphTab.SelectedIndexChanged += new System.EventHandler(this.tabViewType_SelectedIndexChanged);
            // 
            // tabProf
            // 
            resources.ApplyResources(this.tabProf, "tabProf");
            this.tabProf.Controls.Add(this.picProf);
            this.tabProf.Name = "tabProf";
            this.tabProf.UseVisualStyleBackColor = true;
            // 
            // picProf
            // 
            this.picProf.BackColor = System.Drawing.Color.Transparent;
            this.picProf.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.picProf, "picProf");
            this.picProf.Name = "picProf";
            this.picProf.TabStop = false;
            this.picProf.Paint += new System.Windows.Forms.PaintEventHandler(this.picProf_Paint);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSnapShot,
            this.toolGraphCustom});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // toolSnapShot
            // 
            this.toolSnapShot.Name = "toolSnapShot";
            resources.ApplyResources(this.toolSnapShot, "toolSnapShot");
            this.toolSnapShot.Click += new System.EventHandler(this.toolSnapShot_Click);
            // 
            // toolGraphCustom
            // 
            this.toolGraphCustom.Name = "toolGraphCustom";
            resources.ApplyResources(this.toolGraphCustom, "toolGraphCustom");
            this.toolGraphCustom.Click += new System.EventHandler(this.toolGraphCustom_Click);
            // 
            // tabSeq
            // 
            this.tabSeq.Controls.Add(this.picProfAll);
            resources.ApplyResources(this.tabSeq, "tabSeq");
            this.tabSeq.Name = "tabSeq";
            this.tabSeq.UseVisualStyleBackColor = true;
            // 
            // picProfAll
            // 
            this.picProfAll.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.picProfAll, "picProfAll");
            this.picProfAll.Name = "picProfAll";
            this.picProfAll.TabStop = false;
            this.picProfAll.Resize += new System.EventHandler(this.picProfAll_Resize);
            this.picProfAll.Paint += new System.Windows.Forms.PaintEventHandler(this.picProfAll_Paint);
            // 
            // tabSeqAll
            // 
            this.tabSeqAll.Controls.Add(this.picSeqAll);
            resources.ApplyResources(this.tabSeqAll, "tabSeqAll");
            this.tabSeqAll.Name = "tabSeqAll";
            this.tabSeqAll.UseVisualStyleBackColor = true;
            // 
            // picSeqAll
            // 
            this.picSeqAll.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.picSeqAll, "picSeqAll");
            this.picSeqAll.Name = "picSeqAll";
            this.picSeqAll.TabStop = false;
            this.picSeqAll.Resize += new System.EventHandler(this.picSeqAll_Resize);
            this.picSeqAll.Paint += new System.Windows.Forms.PaintEventHandler(this.picSeqAll_Paint);
            // 
            // tabAll
            // 
            this.tabAll.Controls.Add(this.picAll);
            resources.ApplyResources(this.tabAll, "tabAll");
            this.tabAll.Name = "tabAll";
            this.tabAll.UseVisualStyleBackColor = true;
            // 
            // picAll
            // 
            this.picAll.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.picAll, "picAll");
            this.picAll.Name = "picAll";
            this.picAll.TabStop = false;
            this.picAll.Resize += new System.EventHandler(this.picAll_Resize);
            this.picAll.Paint += new System.Windows.Forms.PaintEventHandler(this.picAll_Paint);
            // 
            // tabResult
            // 
            this.tabResult.Controls.Add(this.gridResult);
            resources.ApplyResources(this.tabResult, "tabResult");
            this.tabResult.Name = "tabResult";
            this.tabResult.UseVisualStyleBackColor = true;
            // 
            // gridResult
            // 
            this.gridResult.AllowUserToAddRows = false;
            this.gridResult.AllowUserToDeleteRows = false;
            this.gridResult.AllowUserToResizeRows = false;
            this.gridResult.AutoGenerateColumns = false;
            this.gridResult.BackgroundColor = System.Drawing.Color.White;
            this.gridResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.gridResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.propertyDataGridViewTextBoxColumn1,
            this.valueDataGridViewTextBoxColumn1,
            this.Column6});
            this.gridResult.DataSource = this.resultBindingDataBindingSource;
            resources.ApplyResources(this.gridResult, "gridResult");
            this.gridResult.Name = "gridResult";
            this.gridResult.ReadOnly = true;
            this.gridResult.RowHeadersVisible = false;
            this.gridResult.RowTemplate.Height = 21;
            this.gridResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridResult.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridResult_DataBindingComplete);
            // 
            // propertyDataGridViewTextBoxColumn1
            // 
            this.propertyDataGridViewTextBoxColumn1.DataPropertyName = "Property";
            resources.ApplyResources(this.propertyDataGridViewTextBoxColumn1, "propertyDataGridViewTextBoxColumn1");
            this.propertyDataGridViewTextBoxColumn1.Name = "propertyDataGridViewTextBoxColumn1";
            this.propertyDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // valueDataGridViewTextBoxColumn1
            // 
            this.valueDataGridViewTextBoxColumn1.DataPropertyName = "Value";
            resources.ApplyResources(this.valueDataGridViewTextBoxColumn1, "valueDataGridViewTextBoxColumn1");
            this.valueDataGridViewTextBoxColumn1.Name = "valueDataGridViewTextBoxColumn1";
            this.valueDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "No_String";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // resultBindingDataBindingSource
            // 
            this.resultBindingDataBindingSource.DataSource = typeof(PfxControl.GridViewer.ResultBindingData);
            // 
            // tabExp1
            // 
            this.tabExp1.Controls.Add(this.panel2);
            resources.ApplyResources(this.tabExp1, "tabExp1");
            this.tabExp1.Name = "tabExp1";
            this.tabExp1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uiExp1);
            this.panel2.Controls.Add(this.toolStripCellGrid);
            this.panel2.Controls.Add(this.CellMonitorGridViewTextBox);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.panel2.Resize += new System.EventHandler(this.splitContainerCondSeq_Panel2_Resize);
            // 
            // uiExp1
            // 
            resources.ApplyResources(this.uiExp1, "uiExp1");
            this.uiExp1.EnableCellTemp = false;
            this.uiExp1.Name = "uiExp1";
            this.uiExp1.VisiblePanelNone = false;
            // 
            // toolStripCellGrid
            // 
            resources.ApplyResources(this.toolStripCellGrid, "toolStripCellGrid");
            this.toolStripCellGrid.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCellGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripCellGridMaxVoltTextBox,
            this.toolStripLabel3,
            this.toolStripSeparator10,
            this.toolStripLabel4,
            this.toolStripCellGridMinVoltTextBox,
            this.toolStripLabel1,
            this.toolStripSeparator15,
            this.toolStripCellGridAutoRangeCombo,
            this.toolStripSeparator11,
            this.toolStripLabel5});
            this.toolStripCellGrid.Name = "toolStripCellGrid";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripCellGridMaxVoltTextBox
            // 
            this.toolStripCellGridMaxVoltTextBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripCellGridMaxVoltTextBox, "toolStripCellGridMaxVoltTextBox");
            this.toolStripCellGridMaxVoltTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripCellGridMaxVoltTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripCellGridMaxVoltTextBox.Name = "toolStripCellGridMaxVoltTextBox";
            this.toolStripCellGridMaxVoltTextBox.Leave += new System.EventHandler(this.toolStripCellGridMaxVoltTextBox_Leave);
            this.toolStripCellGridMaxVoltTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripCellGridVoltTextBox_KeyPress);
            this.toolStripCellGridMaxVoltTextBox.TextChanged += new System.EventHandler(this.toolStripCellGridMaxVoltTextBox_TextChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel3.Name = "toolStripLabel3";
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel4.Name = "toolStripLabel4";
            resources.ApplyResources(this.toolStripLabel4, "toolStripLabel4");
            // 
            // toolStripCellGridMinVoltTextBox
            // 
            this.toolStripCellGridMinVoltTextBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripCellGridMinVoltTextBox, "toolStripCellGridMinVoltTextBox");
            this.toolStripCellGridMinVoltTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripCellGridMinVoltTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripCellGridMinVoltTextBox.Name = "toolStripCellGridMinVoltTextBox";
            this.toolStripCellGridMinVoltTextBox.Leave += new System.EventHandler(this.toolStripCellGridMinVoltTextBox_Leave);
            this.toolStripCellGridMinVoltTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripCellGridVoltTextBox_KeyPress);
            this.toolStripCellGridMinVoltTextBox.TextChanged += new System.EventHandler(this.toolStripCellGridMinVoltTextBox_TextChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // toolStripCellGridAutoRangeCombo
            // 
            this.toolStripCellGridAutoRangeCombo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripCellGridAutoRangeCombo.Name = "toolStripCellGridAutoRangeCombo";
            resources.ApplyResources(this.toolStripCellGridAutoRangeCombo, "toolStripCellGridAutoRangeCombo");
            this.toolStripCellGridAutoRangeCombo.SelectedIndexChanged += new System.EventHandler(this.toolStripCellGridAutoRangeCombo_SelectedIndexChanged);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripLabel5, "toolStripLabel5");
            this.toolStripLabel5.Name = "toolStripLabel5";
            // 
            // CellMonitorGridViewTextBox
            // 
            this.CellMonitorGridViewTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.CellMonitorGridViewTextBox, "CellMonitorGridViewTextBox");
            this.CellMonitorGridViewTextBox.Name = "CellMonitorGridViewTextBox";
            // 
            // tabExp2
            // 
            this.tabExp2.Controls.Add(this.uiExp2);
            resources.ApplyResources(this.tabExp2, "tabExp2");
            this.tabExp2.Name = "tabExp2";
            this.tabExp2.UseVisualStyleBackColor = true;
            // 
            // uiExp2
            // 
            resources.ApplyResources(this.uiExp2, "uiExp2");
            this.uiExp2.EnableCellTemp = false;
            this.uiExp2.Name = "uiExp2";
            this.uiExp2.VisiblePanelNone = false;
            // 
            // tabChamber
            // 
            this.tabChamber.Controls.Add(this.gridChamberMonitor);
            this.tabChamber.Controls.Add(this.textBoxChamberGrid);
            resources.ApplyResources(this.tabChamber, "tabChamber");
            this.tabChamber.Name = "tabChamber";
            this.tabChamber.UseVisualStyleBackColor = true;
            // 
            // gridChamberMonitor
            // 
            this.gridChamberMonitor.AllowUserToAddRows = false;
            this.gridChamberMonitor.AllowUserToDeleteRows = false;
            this.gridChamberMonitor.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            this.gridChamberMonitor.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.gridChamberMonitor.AutoGenerateColumns = false;
            this.gridChamberMonitor.BackgroundColor = System.Drawing.Color.White;
            this.gridChamberMonitor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridChamberMonitor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.gridChamberMonitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridChamberMonitor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChamberChamberNameDataGridViewTextBoxColumn,
            this.ChamberInChannelDataGridViewTextBoxColumn,
            this.ChamberStateDataGridViewTextBoxColumn,
            this.ChamberWaitTimeDataGridViewTextBoxColumn,
            this.ChamberTempdataGridViewTextBoxColumn10,
            this.ChamberHumiDataGridViewTextBoxColumn,
            this.No_String});
            this.gridChamberMonitor.DataSource = this.chamberBindingDataSource;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridChamberMonitor.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.gridChamberMonitor, "gridChamberMonitor");
            this.gridChamberMonitor.Name = "gridChamberMonitor";
            this.gridChamberMonitor.ReadOnly = true;
            this.gridChamberMonitor.RowHeadersVisible = false;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.LightCyan;
            this.gridChamberMonitor.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.gridChamberMonitor.RowTemplate.Height = 21;
            this.gridChamberMonitor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridChamberMonitor.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridChamberMonitor_DataBindingComplete);
            // 
            // ChamberChamberNameDataGridViewTextBoxColumn
            // 
            this.ChamberChamberNameDataGridViewTextBoxColumn.DataPropertyName = "ChamberName";
            resources.ApplyResources(this.ChamberChamberNameDataGridViewTextBoxColumn, "ChamberChamberNameDataGridViewTextBoxColumn");
            this.ChamberChamberNameDataGridViewTextBoxColumn.Name = "ChamberChamberNameDataGridViewTextBoxColumn";
            this.ChamberChamberNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.ChamberChamberNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChamberInChannelDataGridViewTextBoxColumn
            // 
            this.ChamberInChannelDataGridViewTextBoxColumn.DataPropertyName = "InChannel";
            resources.ApplyResources(this.ChamberInChannelDataGridViewTextBoxColumn, "ChamberInChannelDataGridViewTextBoxColumn");
            this.ChamberInChannelDataGridViewTextBoxColumn.Name = "ChamberInChannelDataGridViewTextBoxColumn";
            this.ChamberInChannelDataGridViewTextBoxColumn.ReadOnly = true;
            this.ChamberInChannelDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChamberStateDataGridViewTextBoxColumn
            // 
            this.ChamberStateDataGridViewTextBoxColumn.DataPropertyName = "State";
            resources.ApplyResources(this.ChamberStateDataGridViewTextBoxColumn, "ChamberStateDataGridViewTextBoxColumn");
            this.ChamberStateDataGridViewTextBoxColumn.Name = "ChamberStateDataGridViewTextBoxColumn";
            this.ChamberStateDataGridViewTextBoxColumn.ReadOnly = true;
            this.ChamberStateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChamberWaitTimeDataGridViewTextBoxColumn
            // 
            this.ChamberWaitTimeDataGridViewTextBoxColumn.DataPropertyName = "WaitTime";
            dataGridViewCellStyle15.Format = "T";
            dataGridViewCellStyle15.NullValue = null;
            this.ChamberWaitTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.ChamberWaitTimeDataGridViewTextBoxColumn, "ChamberWaitTimeDataGridViewTextBoxColumn");
            this.ChamberWaitTimeDataGridViewTextBoxColumn.Name = "ChamberWaitTimeDataGridViewTextBoxColumn";
            this.ChamberWaitTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.ChamberWaitTimeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChamberTempdataGridViewTextBoxColumn10
            // 
            this.ChamberTempdataGridViewTextBoxColumn10.DataPropertyName = "Temp";
            resources.ApplyResources(this.ChamberTempdataGridViewTextBoxColumn10, "ChamberTempdataGridViewTextBoxColumn10");
            this.ChamberTempdataGridViewTextBoxColumn10.Name = "ChamberTempdataGridViewTextBoxColumn10";
            this.ChamberTempdataGridViewTextBoxColumn10.ReadOnly = true;
            this.ChamberTempdataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChamberHumiDataGridViewTextBoxColumn
            // 
            this.ChamberHumiDataGridViewTextBoxColumn.DataPropertyName = "Humi";
            resources.ApplyResources(this.ChamberHumiDataGridViewTextBoxColumn, "ChamberHumiDataGridViewTextBoxColumn");
            this.ChamberHumiDataGridViewTextBoxColumn.Name = "ChamberHumiDataGridViewTextBoxColumn";
            this.ChamberHumiDataGridViewTextBoxColumn.ReadOnly = true;
            this.ChamberHumiDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // No_String
            // 
            this.No_String.DataPropertyName = "No_String";
            resources.ApplyResources(this.No_String, "No_String");
            this.No_String.Name = "No_String";
            this.No_String.ReadOnly = true;
            this.No_String.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // chamberBindingDataSource
            // 
            this.chamberBindingDataSource.DataSource = typeof(PfxControl.GridViewer.ChamberMonitorBindingData);
            // 
            // textBoxChamberGrid
            // 
            this.textBoxChamberGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBoxChamberGrid, "textBoxChamberGrid");
            this.textBoxChamberGrid.Name = "textBoxChamberGrid";
            // 
            // imageListTabGraph
            // 
            this.imageListTabGraph.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabGraph.ImageStream")));
            this.imageListTabGraph.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabGraph.Images.SetKeyName(0, "graph.png");
            this.imageListTabGraph.Images.SetKeyName(1, "result.png");
            this.imageListTabGraph.Images.SetKeyName(2, "cellMonitorl.png");
            this.imageListTabGraph.Images.SetKeyName(3, "chamber.png");
            // 
            // PictureGraph
            // 
            this.PictureGraph.BackColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.PictureGraph, "PictureGraph");
            this.PictureGraph.Name = "PictureGraph";
            this.PictureGraph.TabStop = false;
            // 
            // contextMenuGridCond
            // 
            this.contextMenuGridCond.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nowProfileToolStripMenuItem1,
            this.nowProfileToolStripMenuItem,
            this.seqToolStripMenuItem});
            this.contextMenuGridCond.Name = "contextMenuGridCond";
            resources.ApplyResources(this.contextMenuGridCond, "contextMenuGridCond");
            // 
            // nowProfileToolStripMenuItem1
            // 
            this.nowProfileToolStripMenuItem1.Name = "nowProfileToolStripMenuItem1";
            resources.ApplyResources(this.nowProfileToolStripMenuItem1, "nowProfileToolStripMenuItem1");
            // 
            // nowProfileToolStripMenuItem
            // 
            this.nowProfileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nextToolStripMenuItem,
            this.previousToolStripMenuItem});
            this.nowProfileToolStripMenuItem.Name = "nowProfileToolStripMenuItem";
            resources.ApplyResources(this.nowProfileToolStripMenuItem, "nowProfileToolStripMenuItem");
            // 
            // nextToolStripMenuItem
            // 
            this.nextToolStripMenuItem.Name = "nextToolStripMenuItem";
            resources.ApplyResources(this.nextToolStripMenuItem, "nextToolStripMenuItem");
            // 
            // previousToolStripMenuItem
            // 
            this.previousToolStripMenuItem.Name = "previousToolStripMenuItem";
            resources.ApplyResources(this.previousToolStripMenuItem, "previousToolStripMenuItem");
            // 
            // seqToolStripMenuItem
            // 
            this.seqToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nextToolStripMenuItem1,
            this.previousToolStripMenuItem1});
            this.seqToolStripMenuItem.Name = "seqToolStripMenuItem";
            resources.ApplyResources(this.seqToolStripMenuItem, "seqToolStripMenuItem");
            // 
            // nextToolStripMenuItem1
            // 
            this.nextToolStripMenuItem1.Name = "nextToolStripMenuItem1";
            resources.ApplyResources(this.nextToolStripMenuItem1, "nextToolStripMenuItem1");
            // 
            // previousToolStripMenuItem1
            // 
            this.previousToolStripMenuItem1.Name = "previousToolStripMenuItem1";
            resources.ApplyResources(this.previousToolStripMenuItem1, "previousToolStripMenuItem1");
            // 
            // menuMain
            // 
            resources.ApplyResources(this.menuMain, "menuMain");
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuTest,
            this.menuTool,
            this.helpToolStripMenuItem});
            this.menuMain.Name = "menuMain";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExit});
            this.menuFile.Name = "menuFile";
            resources.ApplyResources(this.menuFile, "menuFile");
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            resources.ApplyResources(this.menuExit, "menuExit");
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditCopy});
            this.menuEdit.Name = "menuEdit";
            resources.ApplyResources(this.menuEdit, "menuEdit");
            // 
            // menuEditCopy
            // 
            this.menuEditCopy.Name = "menuEditCopy";
            resources.ApplyResources(this.menuEditCopy, "menuEditCopy");
            this.menuEditCopy.Click += new System.EventHandler(this.menuEditCopy_Click);
            // 
            // menuTest
            // 
            this.menuTest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTestStart,
            this.toolStripMenuItem2,
            this.menuTestStop,
            this.menuTestEmergencyStop,
            this.menuTestAlarmClear,
            this.toolStripMenuItem3,
            this.menuTestPause,
            this.menuTestContinue,
            this.toolStripSeparator9,
            this.menuTestChamber,
            this.menuTestHWProtect});
            this.menuTest.Name = "menuTest";
            resources.ApplyResources(this.menuTest, "menuTest");
            // 
            // menuTestStart
            // 
            resources.ApplyResources(this.menuTestStart, "menuTestStart");
            this.menuTestStart.Name = "menuTestStart";
            this.menuTestStart.Click += new System.EventHandler(this.menuTestStart_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // menuTestStop
            // 
            resources.ApplyResources(this.menuTestStop, "menuTestStop");
            this.menuTestStop.Name = "menuTestStop";
            this.menuTestStop.Click += new System.EventHandler(this.menuTestStop_Click);
            // 
            // menuTestEmergencyStop
            // 
            resources.ApplyResources(this.menuTestEmergencyStop, "menuTestEmergencyStop");
            this.menuTestEmergencyStop.Name = "menuTestEmergencyStop";
            this.menuTestEmergencyStop.Click += new System.EventHandler(this.menuTestEmergencyStop_Click);
            // 
            // menuTestAlarmClear
            // 
            resources.ApplyResources(this.menuTestAlarmClear, "menuTestAlarmClear");
            this.menuTestAlarmClear.Name = "menuTestAlarmClear";
            this.menuTestAlarmClear.Click += new System.EventHandler(this.menuTestAlarmClear_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // menuTestPause
            // 
            resources.ApplyResources(this.menuTestPause, "menuTestPause");
            this.menuTestPause.Name = "menuTestPause";
            this.menuTestPause.Click += new System.EventHandler(this.menuTestPause_Click);
            // 
            // menuTestContinue
            // 
            resources.ApplyResources(this.menuTestContinue, "menuTestContinue");
            this.menuTestContinue.Name = "menuTestContinue";
            this.menuTestContinue.Click += new System.EventHandler(this.menuTestContinue_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // menuTestChamber
            // 
            this.menuTestChamber.Name = "menuTestChamber";
            resources.ApplyResources(this.menuTestChamber, "menuTestChamber");
            this.menuTestChamber.Click += new System.EventHandler(this.menuTestChamber_Click);
            // 
            // menuTestHWProtect
            // 
            this.menuTestHWProtect.Name = "menuTestHWProtect";
            resources.ApplyResources(this.menuTestHWProtect, "menuTestHWProtect");
            this.menuTestHWProtect.Click += new System.EventHandler(this.menuTestHWProtect_Click);
            // 
            // menuTool
            // 
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolOption,
            this.menuToolRecover,
            this.toolStripMenuItem4,
            this.menuToolIoConfig,
            this.menuToolCANConfiguration});
            this.menuTool.Name = "menuTool";
            resources.ApplyResources(this.menuTool, "menuTool");
            // 
            // menuToolOption
            // 
            this.menuToolOption.Name = "menuToolOption";
            resources.ApplyResources(this.menuToolOption, "menuToolOption");
            this.menuToolOption.Click += new System.EventHandler(this.menuToolOption_Click);
            // 
            // menuToolRecover
            // 
            this.menuToolRecover.Name = "menuToolRecover";
            resources.ApplyResources(this.menuToolRecover, "menuToolRecover");
            this.menuToolRecover.Click += new System.EventHandler(this.menuToolRecover_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // menuToolIoConfig
            // 
            this.menuToolIoConfig.Name = "menuToolIoConfig";
            resources.ApplyResources(this.menuToolIoConfig, "menuToolIoConfig");
            this.menuToolIoConfig.Click += new System.EventHandler(this.menuToolIoConfig_Click);
            // 
            // menuToolCANConfiguration
            // 
            this.menuToolCANConfiguration.Name = "menuToolCANConfiguration";
            resources.ApplyResources(this.menuToolCANConfiguration, "menuToolCANConfiguration");
            this.menuToolCANConfiguration.Click += new System.EventHandler(this.menuToolCANConfiguration_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpAbout,
            this.onLineHelpToolStripMenuItem,
            this.timerDisableToolStripMenuItem,
            this.timerEnableToolStripMenuItem,
            this.cGCollectToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            resources.ApplyResources(this.menuHelpAbout, "menuHelpAbout");
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // onLineHelpToolStripMenuItem
            // 
            this.onLineHelpToolStripMenuItem.Name = "onLineHelpToolStripMenuItem";
            resources.ApplyResources(this.onLineHelpToolStripMenuItem, "onLineHelpToolStripMenuItem");
            this.onLineHelpToolStripMenuItem.Click += new System.EventHandler(this.onLineHelpToolStripMenuItem_Click);
            // 
            // timerDisableToolStripMenuItem
            // 
            this.timerDisableToolStripMenuItem.Name = "timerDisableToolStripMenuItem";
            resources.ApplyResources(this.timerDisableToolStripMenuItem, "timerDisableToolStripMenuItem");
            this.timerDisableToolStripMenuItem.Click += new System.EventHandler(this.timerDisableToolStripMenuItem_Click);
            // 
            // timerEnableToolStripMenuItem
            // 
            this.timerEnableToolStripMenuItem.Name = "timerEnableToolStripMenuItem";
            resources.ApplyResources(this.timerEnableToolStripMenuItem, "timerEnableToolStripMenuItem");
            this.timerEnableToolStripMenuItem.Click += new System.EventHandler(this.timerEnableToolStripMenuItem_Click);
            // 
            // cGCollectToolStripMenuItem
            // 
            this.cGCollectToolStripMenuItem.Name = "cGCollectToolStripMenuItem";
            resources.ApplyResources(this.cGCollectToolStripMenuItem, "cGCollectToolStripMenuItem");
            this.cGCollectToolStripMenuItem.Click += new System.EventHandler(this.cGCollectToolStripMenuItem_Click);
            // 
            // toolMain
            // 
            resources.ApplyResources(this.toolMain, "toolMain");
            this.toolMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator13,
            this.toolStart,
            this.toolStripSeparator2,
            this.toolStop,
            this.toolEmergency,
            this.toolStripSeparator1,
            this.toolAlarmClear,
            this.toolStripSeparator5,
            this.toolPause,
            this.toolContinue,
            this.toolStripSeparator14});
            this.toolMain.Name = "toolMain";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // toolStart
            // 
            resources.ApplyResources(this.toolStart, "toolStart");
            this.toolStart.Name = "toolStart";
            this.toolStart.Click += new System.EventHandler(this.toolStart_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStop
            // 
            resources.ApplyResources(this.toolStop, "toolStop");
            this.toolStop.Name = "toolStop";
            this.toolStop.Click += new System.EventHandler(this.toolStop_Click);
            // 
            // toolEmergency
            // 
            resources.ApplyResources(this.toolEmergency, "toolEmergency");
            this.toolEmergency.Name = "toolEmergency";
            this.toolEmergency.Click += new System.EventHandler(this.toolEmergency_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolAlarmClear
            // 
            resources.ApplyResources(this.toolAlarmClear, "toolAlarmClear");
            this.toolAlarmClear.Name = "toolAlarmClear";
            this.toolAlarmClear.Click += new System.EventHandler(this.toolAlarmClear_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolPause
            // 
            resources.ApplyResources(this.toolPause, "toolPause");
            this.toolPause.Name = "toolPause";
            this.toolPause.Click += new System.EventHandler(this.toolPause_Click);
            // 
            // toolContinue
            // 
            resources.ApplyResources(this.toolContinue, "toolContinue");
            this.toolContinue.Name = "toolContinue";
            this.toolContinue.Click += new System.EventHandler(this.toolContinue_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // tmrMon
            // 
            this.tmrMon.Interval = 500;
            this.tmrMon.Tick += new System.EventHandler(this.tmrMon_Tick);
            // 
            // tslMemory
            // 
            this.tslMemory.Name = "tslMemory";
            resources.ApplyResources(this.tslMemory, "tslMemory");
            // 
            // tslCan
            // 
            this.tslCan.Name = "tslCan";
            resources.ApplyResources(this.tslCan, "tslCan");
            // 
            // statusMain
            // 
            resources.ApplyResources(this.statusMain, "statusMain");
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.tslCan,
            this.tslMemory,
            this.toolStripStatusLabel3});
            this.statusMain.Name = "statusMain";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.ActiveLinkColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripStatusLabel2.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.toolMain);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridExecState)).EndInit();
            this.contextMenuGridExec.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsChStatus)).EndInit();
            this.splitContainerSub.Panel1.ResumeLayout(false);
            this.splitContainerSub.Panel2.ResumeLayout(false);
            this.splitContainerSub.ResumeLayout(false);
            this.tabTestCond.ResumeLayout(false);
            this.tabTestCondGene.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCondGene)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.condGeneBindingDataBindingSource)).EndInit();
            this.tabTestCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionBindingDataBindingSource)).EndInit();
            this.tabTestCondSeq.ResumeLayout(false);
            this.tabTestCondSeq.PerformLayout();
            this.splitContainerCondSeq.Panel1.ResumeLayout(false);
            this.splitContainerCondSeq.Panel2.ResumeLayout(false);
            this.splitContainerCondSeq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCondSeq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCondProf)).EndInit();
            this.contextProfEdit.ResumeLayout(false);
            this.toolStripSequence.ResumeLayout(false);
            this.toolStripSequence.PerformLayout();
            this.tabTestCondSeqTree.ResumeLayout(false);
            this.tabTestCondSeqTree.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBoxSequenceTree.ResumeLayout(false);
            this.contextMenuSeqTree.ResumeLayout(false);
            this.toolStripSequenceTree.ResumeLayout(false);
            this.toolStripSequenceTree.PerformLayout();
            this.tabLinkJump.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBlock)).EndInit();
            this.GraphTab.ResumeLayout(false);
            this.tabProf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProf)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.tabSeq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProfAll)).EndInit();
            this.tabSeqAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSeqAll)).EndInit();
            this.tabAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAll)).EndInit();
            this.tabResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultBindingDataBindingSource)).EndInit();
            this.tabExp1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStripCellGrid.ResumeLayout(false);
            this.toolStripCellGrid.PerformLayout();
            this.tabExp2.ResumeLayout(false);
            this.tabChamber.ResumeLayout(false);
            this.tabChamber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridChamberMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chamberBindingDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureGraph)).EndInit();
            this.contextMenuGridCond.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SequenceBindingDataBindingSource)).EndInit();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
