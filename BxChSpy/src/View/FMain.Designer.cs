namespace BxChSpy.View
{
    partial class FMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolBtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.toolBtnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolBtnSaveParam = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCmbCh = new System.Windows.Forms.ToolStripComboBox();
            this.toolBtnStart = new System.Windows.Forms.ToolStripButton();
            this.toolBtnStop = new System.Windows.Forms.ToolStripButton();
            this.toolBtnAutoScroll = new System.Windows.Forms.ToolStripButton();
            this.toolTxtUpdateInterval = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnParsers = new System.Windows.Forms.ToolStripButton();
            this.toolBtnReAnalysis = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnTest = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolLabFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolLabLineCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridLog = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeDiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSrc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolCmbFileSep = new System.Windows.Forms.ToolStripComboBox();
            this.uDetail = new BxChSpy.View.UDetail();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLog)).BeginInit();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnNew,
            this.toolBtnOpen,
            this.toolBtnSaveAs,
            this.toolBtnSaveParam,
            this.toolCmbFileSep,
            this.toolStripSeparator2,
            this.toolCmbCh,
            this.toolBtnStart,
            this.toolBtnStop,
            this.toolBtnAutoScroll,
            this.toolTxtUpdateInterval,
            this.toolStripSeparator1,
            this.toolBtnParsers,
            this.toolBtnReAnalysis,
            this.toolStripSeparator3,
            this.toolBtnTest});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(670, 37);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FMain_KeyDown);
            // 
            // toolBtnNew
            // 
            this.toolBtnNew.Image = global::BxChSpy.Properties.Resources.New;
            this.toolBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnNew.Name = "toolBtnNew";
            this.toolBtnNew.Size = new System.Drawing.Size(34, 34);
            this.toolBtnNew.Text = "[F1]";
            this.toolBtnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnNew.ToolTipText = "New";
            this.toolBtnNew.Click += new System.EventHandler(this.toolBtnNew_Click);
            // 
            // toolBtnOpen
            // 
            this.toolBtnOpen.Image = global::BxChSpy.Properties.Resources.Open16;
            this.toolBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnOpen.Name = "toolBtnOpen";
            this.toolBtnOpen.Size = new System.Drawing.Size(34, 34);
            this.toolBtnOpen.Text = "[F2]";
            this.toolBtnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnOpen.ToolTipText = "Open";
            this.toolBtnOpen.Click += new System.EventHandler(this.toolBtnOpen_Click);
            // 
            // toolBtnSaveAs
            // 
            this.toolBtnSaveAs.Image = global::BxChSpy.Properties.Resources.Save16;
            this.toolBtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnSaveAs.Name = "toolBtnSaveAs";
            this.toolBtnSaveAs.Size = new System.Drawing.Size(34, 34);
            this.toolBtnSaveAs.Text = "[F3]";
            this.toolBtnSaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnSaveAs.ToolTipText = "Save As";
            this.toolBtnSaveAs.Click += new System.EventHandler(this.toolBtnSaveAs_Click);
            // 
            // toolBtnSaveParam
            // 
            this.toolBtnSaveParam.CheckOnClick = true;
            this.toolBtnSaveParam.Image = global::BxChSpy.Properties.Resources.sequence_grid;
            this.toolBtnSaveParam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnSaveParam.Name = "toolBtnSaveParam";
            this.toolBtnSaveParam.Size = new System.Drawing.Size(34, 34);
            this.toolBtnSaveParam.Text = "[F4]";
            this.toolBtnSaveParam.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnSaveParam.ToolTipText = "Save Communication Parameters";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 37);
            // 
            // toolCmbCh
            // 
            this.toolCmbCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolCmbCh.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolCmbCh.Items.AddRange(new object[] {
            "Ch1",
            "Ch2",
            "Ch3",
            "Ch4",
            "Ch5",
            "Ch6",
            "Ch7",
            "Ch8",
            "Ch9",
            "Ch10",
            "Ch11",
            "Ch12",
            "Ch13",
            "Ch14",
            "Ch15"});
            this.toolCmbCh.Name = "toolCmbCh";
            this.toolCmbCh.Size = new System.Drawing.Size(80, 37);
            this.toolCmbCh.ToolTipText = "Ch Select";
            // 
            // toolBtnStart
            // 
            this.toolBtnStart.Image = global::BxChSpy.Properties.Resources.Mark;
            this.toolBtnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnStart.Name = "toolBtnStart";
            this.toolBtnStart.Size = new System.Drawing.Size(34, 34);
            this.toolBtnStart.Text = "[F5]";
            this.toolBtnStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnStart.ToolTipText = "Start";
            this.toolBtnStart.Click += new System.EventHandler(this.toolBtnStart_Click);
            // 
            // toolBtnStop
            // 
            this.toolBtnStop.Image = global::BxChSpy.Properties.Resources.TestStop;
            this.toolBtnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnStop.Name = "toolBtnStop";
            this.toolBtnStop.Size = new System.Drawing.Size(34, 34);
            this.toolBtnStop.Text = "[F6]";
            this.toolBtnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnStop.ToolTipText = "Stop";
            this.toolBtnStop.Click += new System.EventHandler(this.toolBtnStop_Click);
            // 
            // toolBtnAutoScroll
            // 
            this.toolBtnAutoScroll.CheckOnClick = true;
            this.toolBtnAutoScroll.Image = global::BxChSpy.Properties.Resources.OptionOpen;
            this.toolBtnAutoScroll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnAutoScroll.Name = "toolBtnAutoScroll";
            this.toolBtnAutoScroll.Size = new System.Drawing.Size(34, 34);
            this.toolBtnAutoScroll.Text = "[F7]";
            this.toolBtnAutoScroll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnAutoScroll.ToolTipText = "Auto Scroll";
            // 
            // toolTxtUpdateInterval
            // 
            this.toolTxtUpdateInterval.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolTxtUpdateInterval.Name = "toolTxtUpdateInterval";
            this.toolTxtUpdateInterval.Size = new System.Drawing.Size(100, 37);
            this.toolTxtUpdateInterval.Text = "500";
            this.toolTxtUpdateInterval.ToolTipText = "Update Interval";
            this.toolTxtUpdateInterval.Validating += new System.ComponentModel.CancelEventHandler(this.toolTxtUpdateInterval_Validating);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 37);
            // 
            // toolBtnParsers
            // 
            this.toolBtnParsers.Image = global::BxChSpy.Properties.Resources.Database;
            this.toolBtnParsers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnParsers.Name = "toolBtnParsers";
            this.toolBtnParsers.Size = new System.Drawing.Size(34, 34);
            this.toolBtnParsers.Text = "[F9]";
            this.toolBtnParsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnParsers.ToolTipText = "Show Parsers";
            this.toolBtnParsers.Click += new System.EventHandler(this.toolBtnParsers_Click);
            // 
            // toolBtnReAnalysis
            // 
            this.toolBtnReAnalysis.Image = global::BxChSpy.Properties.Resources.SearchIcon;
            this.toolBtnReAnalysis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnReAnalysis.Name = "toolBtnReAnalysis";
            this.toolBtnReAnalysis.Size = new System.Drawing.Size(41, 34);
            this.toolBtnReAnalysis.Text = "[F10]";
            this.toolBtnReAnalysis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnReAnalysis.ToolTipText = "ReAnalysis";
            this.toolBtnReAnalysis.Click += new System.EventHandler(this.toolBtnReAnalysis_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 37);
            // 
            // toolBtnTest
            // 
            this.toolBtnTest.Image = global::BxChSpy.Properties.Resources.StartSetting;
            this.toolBtnTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnTest.Name = "toolBtnTest";
            this.toolBtnTest.Size = new System.Drawing.Size(41, 34);
            this.toolBtnTest.Text = "[F12]";
            this.toolBtnTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBtnTest.ToolTipText = "Test";
            this.toolBtnTest.Click += new System.EventHandler(this.toolBtnTest_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolLabFileName,
            this.toolLabLineCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 568);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(960, 27);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolLabFileName
            // 
            this.toolLabFileName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolLabFileName.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolLabFileName.Name = "toolLabFileName";
            this.toolLabFileName.Size = new System.Drawing.Size(42, 22);
            this.toolLabFileName.Text = "None";
            this.toolLabFileName.ToolTipText = "File Name";
            // 
            // toolLabLineCount
            // 
            this.toolLabLineCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolLabLineCount.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolLabLineCount.Name = "toolLabLineCount";
            this.toolLabLineCount.Size = new System.Drawing.Size(42, 22);
            this.toolLabLineCount.Text = "None";
            this.toolLabLineCount.ToolTipText = "Line Count";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridLog);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.uDetail);
            this.splitContainer1.Size = new System.Drawing.Size(960, 531);
            this.splitContainer1.SplitterDistance = 644;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FMain_KeyDown);
            // 
            // gridLog
            // 
            this.gridLog.AllowUserToAddRows = false;
            this.gridLog.AllowUserToDeleteRows = false;
            this.gridLog.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.gridLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colTime,
            this.colTimeDiff,
            this.colTransType,
            this.colProcType,
            this.colSrc,
            this.colDst,
            this.colInfo,
            this.colData});
            this.gridLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLog.Location = new System.Drawing.Point(0, 0);
            this.gridLog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridLog.Name = "gridLog";
            this.gridLog.ReadOnly = true;
            this.gridLog.RowHeadersVisible = false;
            this.gridLog.RowTemplate.Height = 21;
            this.gridLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLog.Size = new System.Drawing.Size(644, 531);
            this.gridLog.TabIndex = 0;
            this.gridLog.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLog_CellDoubleClick);
            this.gridLog.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridLog_RowsAdded);
            this.gridLog.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLog_CellClick);
            this.gridLog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridLog_KeyDown);
            // 
            // colNo
            // 
            this.colNo.DataPropertyName = "No";
            this.colNo.HeaderText = "No";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.Width = 50;
            // 
            // colTime
            // 
            this.colTime.DataPropertyName = "Time";
            this.colTime.FillWeight = 180F;
            this.colTime.HeaderText = "Time";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.Width = 180;
            // 
            // colTimeDiff
            // 
            this.colTimeDiff.DataPropertyName = "TimeDiff";
            this.colTimeDiff.FillWeight = 130F;
            this.colTimeDiff.HeaderText = "TimeDiff";
            this.colTimeDiff.Name = "colTimeDiff";
            this.colTimeDiff.ReadOnly = true;
            this.colTimeDiff.Width = 130;
            // 
            // colTransType
            // 
            this.colTransType.DataPropertyName = "Trans";
            this.colTransType.HeaderText = "Trans";
            this.colTransType.Name = "colTransType";
            this.colTransType.ReadOnly = true;
            this.colTransType.Width = 62;
            // 
            // colProcType
            // 
            this.colProcType.DataPropertyName = "Proc";
            this.colProcType.HeaderText = "Proc";
            this.colProcType.Name = "colProcType";
            this.colProcType.ReadOnly = true;
            // 
            // colSrc
            // 
            this.colSrc.DataPropertyName = "Src";
            this.colSrc.HeaderText = "Src";
            this.colSrc.Name = "colSrc";
            this.colSrc.ReadOnly = true;
            this.colSrc.Width = 49;
            // 
            // colDst
            // 
            this.colDst.DataPropertyName = "Dst";
            this.colDst.HeaderText = "Dst";
            this.colDst.Name = "colDst";
            this.colDst.ReadOnly = true;
            this.colDst.Width = 50;
            // 
            // colInfo
            // 
            this.colInfo.DataPropertyName = "Info";
            this.colInfo.FillWeight = 130F;
            this.colInfo.HeaderText = "Info";
            this.colInfo.Name = "colInfo";
            this.colInfo.ReadOnly = true;
            this.colInfo.Width = 130;
            // 
            // colData
            // 
            this.colData.DataPropertyName = "Data";
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Visible = false;
            this.colData.Width = 54;
            // 
            // timer
            // 
            this.timer.Interval = 200;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(960, 531);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(960, 568);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FMain_KeyDown);
            // 
            // toolCmbFileSep
            // 
            this.toolCmbFileSep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolCmbFileSep.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolCmbFileSep.Items.AddRange(new object[] {
            "Tab",
            "Comma"});
            this.toolCmbFileSep.Name = "toolCmbFileSep";
            this.toolCmbFileSep.Size = new System.Drawing.Size(100, 37);
            // 
            // uDetail
            // 
            this.uDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uDetail.Location = new System.Drawing.Point(0, 0);
            this.uDetail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uDetail.Name = "uDetail";
            this.uDetail.Size = new System.Drawing.Size(311, 531);
            this.uDetail.TabIndex = 0;
            this.uDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FMain_KeyDown);
            // 
            // FMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 595);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FMain";
            this.Text = "ChSpy";
            this.Load += new System.EventHandler(this.FMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FMain_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLog)).EndInit();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolBtnNew;
        private System.Windows.Forms.ToolStripButton toolBtnOpen;
        private System.Windows.Forms.ToolStripButton toolBtnSaveParam;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolLabFileName;
        private System.Windows.Forms.ToolStripStatusLabel toolLabLineCount;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UDetail uDetail;
        private System.Windows.Forms.DataGridView gridLog;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripButton toolBtnSaveAs;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripComboBox toolCmbCh;
        private System.Windows.Forms.ToolStripButton toolBtnStart;
        private System.Windows.Forms.ToolStripButton toolBtnStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolBtnAutoScroll;
        private System.Windows.Forms.ToolStripTextBox toolTxtUpdateInterval;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolBtnParsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeDiff;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTransType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProcType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSrc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDst;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolBtnTest;
        private System.Windows.Forms.ToolStripButton toolBtnReAnalysis;
        private System.Windows.Forms.ToolStripComboBox toolCmbFileSep;
    }
}
