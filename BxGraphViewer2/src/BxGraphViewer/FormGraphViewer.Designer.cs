namespace BxGraphViewer
{
    partial class FormGraphViewer
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGraphViewer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.spAll = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.treeSeq = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabProfilePain = new System.Windows.Forms.TabControl();
            this.tabProfile = new System.Windows.Forms.TabPage();
            this.tab2Profile = new System.Windows.Forms.TabPage();
            this.tabLife = new System.Windows.Forms.TabPage();
            this.tabVI = new System.Windows.Forms.TabPage();
            this.tabEfficient = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdLife = new System.Windows.Forms.Button();
            this.cmdFullScreen = new System.Windows.Forms.Button();
            this.cmdZoomOut = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.cmdZoomIn = new System.Windows.Forms.Button();
            this.cmdCHEfficient = new System.Windows.Forms.Button();
            this.cmdOver = new System.Windows.Forms.Button();
            this.cmdPTSet = new System.Windows.Forms.Button();
            this.tabTextPain = new System.Windows.Forms.TabControl();
            this.tabInformation = new System.Windows.Forms.TabPage();
            this.gridInfo = new System.Windows.Forms.DataGridView();
            this.Prop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabCondition = new System.Windows.Forms.TabPage();
            this.gridCondition = new System.Windows.Forms.DataGridView();
            this.captionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsCondition = new System.Windows.Forms.BindingSource(this.components);
            this.tabData = new System.Windows.Forms.TabPage();
            this.gridData = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmGridData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.jumpAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.camAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comeBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.excelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCellMon = new System.Windows.Forms.TabPage();
            this.gridCell = new System.Windows.Forms.DataGridView();
            this.cmCell = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabResult = new System.Windows.Forms.TabPage();
            this.gridResult = new System.Windows.Forms.DataGridView();
            this.finishedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startingVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartSOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellCutVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellCutTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellUnbalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cutVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cutCurrentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cutTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndSOC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RestFinishedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RestElapsedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RestTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChgMaxPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisMaxPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.capacityDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.powerDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.elapsedTimeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsB3kResult = new System.Windows.Forms.BindingSource(this.components);
            this.tabOverLap = new System.Windows.Forms.TabPage();
            this.GridOverLap = new System.Windows.Forms.DataGridView();
            this.enableWaveDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.enableNoteDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaveName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.WaveName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.WaveName3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.WaveName4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.category1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Category2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmOver = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkAllWaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unCheckAllWaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAllNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unCHeckAllNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsOverLap = new System.Windows.Forms.BindingSource(this.components);
            this.tabComment = new System.Windows.Forms.TabPage();
            this.gridComment = new System.Windows.Forms.DataGridView();
            this.Enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.commentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmComment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unCheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.addToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bsComment = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridLife = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsLife = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gridHSMON = new System.Windows.Forms.DataGridView();
            this.cmHsMon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileSaveText = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSnapShot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmOverLapSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCustomizeSave = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOverLapLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.stmCustomizeLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePrintSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileResentFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditGraphCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditGraphPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAllPain = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProfilePainCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.overLapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataAnalyze = new System.Windows.Forms.ToolStripMenuItem();
            this.efficientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolOption = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tslMemory = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.colorOverDialog = new System.Windows.Forms.ColorDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmProfile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currsorMemClrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.commentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.snapShotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overLapToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.efficientToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.hideNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.bgWorkerOverLap = new System.ComponentModel.BackgroundWorker();
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this.imgCheck = new System.Windows.Forms.ImageList(this.components);
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.spAll.Panel2.SuspendLayout();
            this.spAll.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabProfilePain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabTextPain.SuspendLayout();
            this.tabInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInfo)).BeginInit();
            this.tabCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCondition)).BeginInit();
            this.tabData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            this.cmGridData.SuspendLayout();
            this.tabCellMon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCell)).BeginInit();
            this.cmCell.SuspendLayout();
            this.tabResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsB3kResult)).BeginInit();
            this.tabOverLap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridOverLap)).BeginInit();
            this.cmOver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOverLap)).BeginInit();
            this.tabComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridComment)).BeginInit();
            this.cmComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsComment)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLife)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLife)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHSMON)).BeginInit();
            this.cmHsMon.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.spAll);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // spAll
            // 
            this.spAll.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spAll.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::BxGraphViewer.Properties.Settings.Default, "HDist1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spAll, "spAll");
            this.spAll.Name = "spAll";
            // 
            // spAll.Panel1
            // 
            resources.ApplyResources(this.spAll.Panel1, "spAll.Panel1");
            // 
            // spAll.Panel2
            // 
            resources.ApplyResources(this.spAll.Panel2, "spAll.Panel2");
            this.spAll.Panel2.Controls.Add(this.splitContainer2);
            this.spAll.SplitterDistance = global::BxGraphViewer.Properties.Settings.Default.HDist1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.tabTextPain);
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.treeSeq);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.panel2);
            this.splitContainer3.Panel2.Controls.Add(this.panel1);
            // 
            // treeSeq
            // 
            resources.ApplyResources(this.treeSeq, "treeSeq");
            this.treeSeq.Name = "treeSeq";
            this.treeSeq.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeSeq_NodeMouseClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabProfilePain);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tabProfilePain
            // 
            this.tabProfilePain.Controls.Add(this.tabProfile);
            this.tabProfilePain.Controls.Add(this.tab2Profile);
            this.tabProfilePain.Controls.Add(this.tabLife);
            this.tabProfilePain.Controls.Add(this.tabVI);
            this.tabProfilePain.Controls.Add(this.tabEfficient);
            resources.ApplyResources(this.tabProfilePain, "tabProfilePain");
            this.tabProfilePain.MinimumSize = new System.Drawing.Size(150, 150);
            this.tabProfilePain.Name = "tabProfilePain";
            this.tabProfilePain.SelectedIndex = 0;
            this.tabProfilePain.SelectedIndexChanged += new System.EventHandler(this.tabProfilePain_SelectedIndexChanged);
            // 
            // tabProfile
            // 
            resources.ApplyResources(this.tabProfile, "tabProfile");
            this.tabProfile.Name = "tabProfile";
            this.tabProfile.UseVisualStyleBackColor = true;
            // 
            // tab2Profile
            // 
            resources.ApplyResources(this.tab2Profile, "tab2Profile");
            this.tab2Profile.Name = "tab2Profile";
            this.tab2Profile.UseVisualStyleBackColor = true;
            // 
            // tabLife
            // 
            resources.ApplyResources(this.tabLife, "tabLife");
            this.tabLife.Name = "tabLife";
            this.tabLife.UseVisualStyleBackColor = true;
            // 
            // tabVI
            // 
            resources.ApplyResources(this.tabVI, "tabVI");
            this.tabVI.Name = "tabVI";
            this.tabVI.UseVisualStyleBackColor = true;
            // 
            // tabEfficient
            // 
            resources.ApplyResources(this.tabEfficient, "tabEfficient");
            this.tabEfficient.Name = "tabEfficient";
            this.tabEfficient.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdLife);
            this.panel1.Controls.Add(this.cmdFullScreen);
            this.panel1.Controls.Add(this.cmdZoomOut);
            this.panel1.Controls.Add(this.cmdZoomIn);
            this.panel1.Controls.Add(this.cmdCHEfficient);
            this.panel1.Controls.Add(this.cmdOver);
            this.panel1.Controls.Add(this.cmdPTSet);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cmdLife
            // 
            resources.ApplyResources(this.cmdLife, "cmdLife");
            this.cmdLife.Name = "cmdLife";
            this.cmdLife.UseVisualStyleBackColor = true;
            this.cmdLife.Click += new System.EventHandler(this.cmdLife_Click);
            // 
            // cmdFullScreen
            // 
            resources.ApplyResources(this.cmdFullScreen, "cmdFullScreen");
            this.cmdFullScreen.Name = "cmdFullScreen";
            this.cmdFullScreen.UseVisualStyleBackColor = true;
            this.cmdFullScreen.Click += new System.EventHandler(this.cmdFullScreen_Click);
            // 
            // cmdZoomOut
            // 
            resources.ApplyResources(this.cmdZoomOut, "cmdZoomOut");
            this.cmdZoomOut.ImageList = this.imageList2;
            this.cmdZoomOut.Name = "cmdZoomOut";
            this.cmdZoomOut.UseVisualStyleBackColor = true;
            this.cmdZoomOut.Click += new System.EventHandler(this.cmdZoomOut_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "Copy.bmp");
            this.imageList2.Images.SetKeyName(1, "Paste.bmp");
            this.imageList2.Images.SetKeyName(2, "ZoomIn.bmp");
            this.imageList2.Images.SetKeyName(3, "ZoomOut.bmp");
            // 
            // cmdZoomIn
            // 
            resources.ApplyResources(this.cmdZoomIn, "cmdZoomIn");
            this.cmdZoomIn.ImageList = this.imageList2;
            this.cmdZoomIn.Name = "cmdZoomIn";
            this.cmdZoomIn.UseVisualStyleBackColor = true;
            this.cmdZoomIn.Click += new System.EventHandler(this.cmdZoomIn_Click);
            // 
            // cmdCHEfficient
            // 
            resources.ApplyResources(this.cmdCHEfficient, "cmdCHEfficient");
            this.cmdCHEfficient.Name = "cmdCHEfficient";
            this.cmdCHEfficient.UseVisualStyleBackColor = true;
            this.cmdCHEfficient.Click += new System.EventHandler(this.cmdCHEfficient_Click);
            // 
            // cmdOver
            // 
            resources.ApplyResources(this.cmdOver, "cmdOver");
            this.cmdOver.Name = "cmdOver";
            this.cmdOver.UseVisualStyleBackColor = true;
            this.cmdOver.Click += new System.EventHandler(this.cmdOver_Click);
            // 
            // cmdPTSet
            // 
            resources.ApplyResources(this.cmdPTSet, "cmdPTSet");
            this.cmdPTSet.Name = "cmdPTSet";
            this.cmdPTSet.UseVisualStyleBackColor = true;
            this.cmdPTSet.Click += new System.EventHandler(this.cmdPTSet_Click);
            // 
            // tabTextPain
            // 
            this.tabTextPain.Controls.Add(this.tabInformation);
            this.tabTextPain.Controls.Add(this.tabCondition);
            this.tabTextPain.Controls.Add(this.tabData);
            this.tabTextPain.Controls.Add(this.tabCellMon);
            this.tabTextPain.Controls.Add(this.tabResult);
            this.tabTextPain.Controls.Add(this.tabOverLap);
            this.tabTextPain.Controls.Add(this.tabComment);
            this.tabTextPain.Controls.Add(this.tabPage2);
            this.tabTextPain.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabTextPain, "tabTextPain");
            this.tabTextPain.Name = "tabTextPain";
            this.tabTextPain.SelectedIndex = 0;
            this.tabTextPain.SelectedIndexChanged += new System.EventHandler(this.tabTextPain_SelectedIndexChanged);
            // 
            // tabInformation
            // 
            this.tabInformation.Controls.Add(this.gridInfo);
            resources.ApplyResources(this.tabInformation, "tabInformation");
            this.tabInformation.Name = "tabInformation";
            this.tabInformation.UseVisualStyleBackColor = true;
            // 
            // gridInfo
            // 
            this.gridInfo.AllowUserToAddRows = false;
            this.gridInfo.AllowUserToDeleteRows = false;
            this.gridInfo.BackgroundColor = System.Drawing.Color.White;
            this.gridInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Prop,
            this.Value});
            resources.ApplyResources(this.gridInfo, "gridInfo");
            this.gridInfo.Name = "gridInfo";
            this.gridInfo.ReadOnly = true;
            this.gridInfo.RowHeadersVisible = false;
            this.gridInfo.RowTemplate.Height = 21;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Prop.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Prop, "Prop");
            this.Prop.Name = "Prop";
            this.Prop.ReadOnly = true;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Value.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Value, "Value");
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            // 
            // tabCondition
            // 
            this.tabCondition.Controls.Add(this.gridCondition);
            resources.ApplyResources(this.tabCondition, "tabCondition");
            this.tabCondition.Name = "tabCondition";
            this.tabCondition.UseVisualStyleBackColor = true;
            // 
            // gridCondition
            // 
            this.gridCondition.AllowUserToAddRows = false;
            this.gridCondition.AllowUserToDeleteRows = false;
            this.gridCondition.AutoGenerateColumns = false;
            this.gridCondition.BackgroundColor = System.Drawing.Color.White;
            this.gridCondition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCondition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.captionDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn});
            this.gridCondition.DataSource = this.bsCondition;
            resources.ApplyResources(this.gridCondition, "gridCondition");
            this.gridCondition.Name = "gridCondition";
            this.gridCondition.ReadOnly = true;
            this.gridCondition.RowHeadersVisible = false;
            this.gridCondition.RowTemplate.Height = 21;
            // 
            // captionDataGridViewTextBoxColumn
            // 
            this.captionDataGridViewTextBoxColumn.DataPropertyName = "Caption";
            resources.ApplyResources(this.captionDataGridViewTextBoxColumn, "captionDataGridViewTextBoxColumn");
            this.captionDataGridViewTextBoxColumn.Name = "captionDataGridViewTextBoxColumn";
            this.captionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            resources.ApplyResources(this.valueDataGridViewTextBoxColumn, "valueDataGridViewTextBoxColumn");
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            this.valueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsCondition
            // 
            this.bsCondition.DataSource = typeof(ResultModel.ProfileCondition);
            // 
            // tabData
            // 
            this.tabData.Controls.Add(this.gridData);
            resources.ApplyResources(this.tabData, "tabData");
            this.tabData.Name = "tabData";
            this.tabData.UseVisualStyleBackColor = true;
            // 
            // gridData
            // 
            this.gridData.AllowUserToAddRows = false;
            this.gridData.AllowUserToDeleteRows = false;
            this.gridData.BackgroundColor = System.Drawing.Color.White;
            this.gridData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5});
            this.gridData.ContextMenuStrip = this.cmGridData;
            resources.ApplyResources(this.gridData, "gridData");
            this.gridData.Name = "gridData";
            this.gridData.ReadOnly = true;
            this.gridData.RowTemplate.Height = 21;
            this.gridData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridData_KeyPress);
            // 
            // Column5
            // 
            this.Column5.HeaderText = msgtxt.ST_HEADERNULL;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            resources.ApplyResources(this.Column5, "Column5");
            // 
            // cmGridData
            // 
            resources.ApplyResources(this.cmGridData, "cmGridData");
            this.cmGridData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jumpAToolStripMenuItem,
            this.jumpToolStripMenuItem,
            this.toolStripSeparator4,
            this.camAToolStripMenuItem,
            this.comeBToolStripMenuItem,
            this.toolStripSeparator7,
            this.excelToolStripMenuItem1,
            this.toolStripSeparator10,
            this.copyToolStripMenuItem2});
            this.cmGridData.Name = "cmGridData";
            this.cmGridData.Opening += new System.ComponentModel.CancelEventHandler(this.cmGridData_Opening);
            // 
            // jumpAToolStripMenuItem
            // 
            this.jumpAToolStripMenuItem.Name = "jumpAToolStripMenuItem";
            resources.ApplyResources(this.jumpAToolStripMenuItem, "jumpAToolStripMenuItem");
            this.jumpAToolStripMenuItem.Click += new System.EventHandler(this.jumpAToolStripMenuItem_Click);
            // 
            // jumpToolStripMenuItem
            // 
            this.jumpToolStripMenuItem.Name = "jumpToolStripMenuItem";
            resources.ApplyResources(this.jumpToolStripMenuItem, "jumpToolStripMenuItem");
            this.jumpToolStripMenuItem.Click += new System.EventHandler(this.jumpToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // camAToolStripMenuItem
            // 
            this.camAToolStripMenuItem.Name = "camAToolStripMenuItem";
            resources.ApplyResources(this.camAToolStripMenuItem, "camAToolStripMenuItem");
            this.camAToolStripMenuItem.Click += new System.EventHandler(this.camAToolStripMenuItem_Click);
            // 
            // comeBToolStripMenuItem
            // 
            this.comeBToolStripMenuItem.Name = "comeBToolStripMenuItem";
            resources.ApplyResources(this.comeBToolStripMenuItem, "comeBToolStripMenuItem");
            this.comeBToolStripMenuItem.Click += new System.EventHandler(this.comeBToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // excelToolStripMenuItem1
            // 
            this.excelToolStripMenuItem1.Name = "excelToolStripMenuItem1";
            resources.ApplyResources(this.excelToolStripMenuItem1, "excelToolStripMenuItem1");
            this.excelToolStripMenuItem1.Click += new System.EventHandler(this.excelToolStripMenuItem1_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // copyToolStripMenuItem2
            // 
            this.copyToolStripMenuItem2.Name = "copyToolStripMenuItem2";
            resources.ApplyResources(this.copyToolStripMenuItem2, "copyToolStripMenuItem2");
            this.copyToolStripMenuItem2.Click += new System.EventHandler(this.copyToolStripMenuItemData_Click);
            // 
            // tabCellMon
            // 
            this.tabCellMon.Controls.Add(this.gridCell);
            resources.ApplyResources(this.tabCellMon, "tabCellMon");
            this.tabCellMon.Name = "tabCellMon";
            this.tabCellMon.UseVisualStyleBackColor = true;
            // 
            // gridCell
            // 
            this.gridCell.AllowUserToAddRows = false;
            this.gridCell.AllowUserToDeleteRows = false;
            this.gridCell.BackgroundColor = System.Drawing.Color.White;
            this.gridCell.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCell.ContextMenuStrip = this.cmCell;
            resources.ApplyResources(this.gridCell, "gridCell");
            this.gridCell.Name = "gridCell";
            this.gridCell.ReadOnly = true;
            this.gridCell.RowTemplate.Height = 21;
            this.cmCell.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            // 
            // cmCell
            // 
            this.cmCell.Name = "cmCell";
            resources.ApplyResources(this.cmCell, "cmCell");
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItemCell_Click);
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
            this.gridResult.AutoGenerateColumns = false;
            this.gridResult.BackgroundColor = System.Drawing.Color.White;
            this.gridResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.finishedByDataGridViewTextBoxColumn,
            this.openVoltageDataGridViewTextBoxColumn,
            this.OpenTemperature,
            this.startingVoltageDataGridViewTextBoxColumn,
            this.StartSOC,
            this.StartTime,
            this.CellCutVoltage,
            this.CellCutTemperature,
            this.CellUnbalance,
            this.cutVoltageDataGridViewTextBoxColumn,
            this.cutCurrentDataGridViewTextBoxColumn,
            this.cutTemperatureDataGridViewTextBoxColumn,
            this.EndSOC,
            this.EndTime,
            this.RestFinishedBy,
            this.RestElapsedTime,
            this.RestTemperature,
            this.maxVoltageDataGridViewTextBoxColumn,
            this.MinVoltage,
            this.ChgMaxPower,
            this.DisMaxPower,
            this.maxTemperatureDataGridViewTextBoxColumn,
            this.capacityDataGridViewTextBoxColumn1,
            this.powerDataGridViewTextBoxColumn1,
            this.elapsedTimeDataGridViewTextBoxColumn1});
            this.gridResult.DataSource = this.bsB3kResult;
            resources.ApplyResources(this.gridResult, "gridResult");
            this.gridResult.Name = "gridResult";
            this.gridResult.ReadOnly = true;
            this.gridResult.RowTemplate.Height = 21;
            // 
            // finishedByDataGridViewTextBoxColumn
            // 
            this.finishedByDataGridViewTextBoxColumn.DataPropertyName = "FinishedBy";
            resources.ApplyResources(this.finishedByDataGridViewTextBoxColumn, "finishedByDataGridViewTextBoxColumn");
            this.finishedByDataGridViewTextBoxColumn.Name = "finishedByDataGridViewTextBoxColumn";
            this.finishedByDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // openVoltageDataGridViewTextBoxColumn
            // 
            this.openVoltageDataGridViewTextBoxColumn.DataPropertyName = "OpenVoltage";
            resources.ApplyResources(this.openVoltageDataGridViewTextBoxColumn, "openVoltageDataGridViewTextBoxColumn");
            this.openVoltageDataGridViewTextBoxColumn.Name = "openVoltageDataGridViewTextBoxColumn";
            this.openVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // OpenTemperature
            // 
            this.OpenTemperature.DataPropertyName = "OpenTemperature";
            resources.ApplyResources(this.OpenTemperature, "OpenTemperature");
            this.OpenTemperature.Name = "OpenTemperature";
            this.OpenTemperature.ReadOnly = true;
            // 
            // startingVoltageDataGridViewTextBoxColumn
            // 
            this.startingVoltageDataGridViewTextBoxColumn.DataPropertyName = "StartingVoltage";
            resources.ApplyResources(this.startingVoltageDataGridViewTextBoxColumn, "startingVoltageDataGridViewTextBoxColumn");
            this.startingVoltageDataGridViewTextBoxColumn.Name = "startingVoltageDataGridViewTextBoxColumn";
            this.startingVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // StartSOC
            // 
            this.StartSOC.DataPropertyName = "StartSOC";
            resources.ApplyResources(this.StartSOC, "StartSOC");
            this.StartSOC.Name = "StartSOC";
            this.StartSOC.ReadOnly = true;
            // 
            // StartTime
            // 
            this.StartTime.DataPropertyName = "StartTime";
            resources.ApplyResources(this.StartTime, "StartTime");
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            // 
            // CellCutVoltage
            // 
            this.CellCutVoltage.DataPropertyName = "CellCutVoltage";
            resources.ApplyResources(this.CellCutVoltage, "CellCutVoltage");
            this.CellCutVoltage.Name = "CellCutVoltage";
            this.CellCutVoltage.ReadOnly = true;
            // 
            // CellCutTemperature
            // 
            this.CellCutTemperature.DataPropertyName = "CellCutTemperature";
            resources.ApplyResources(this.CellCutTemperature, "CellCutTemperature");
            this.CellCutTemperature.Name = "CellCutTemperature";
            this.CellCutTemperature.ReadOnly = true;
            // 
            // CellUnbalance
            // 
            this.CellUnbalance.DataPropertyName = "CellUnbalance";
            resources.ApplyResources(this.CellUnbalance, "CellUnbalance");
            this.CellUnbalance.Name = "CellUnbalance";
            this.CellUnbalance.ReadOnly = true;
            // 
            // cutVoltageDataGridViewTextBoxColumn
            // 
            this.cutVoltageDataGridViewTextBoxColumn.DataPropertyName = "CutVoltage";
            resources.ApplyResources(this.cutVoltageDataGridViewTextBoxColumn, "cutVoltageDataGridViewTextBoxColumn");
            this.cutVoltageDataGridViewTextBoxColumn.Name = "cutVoltageDataGridViewTextBoxColumn";
            this.cutVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cutCurrentDataGridViewTextBoxColumn
            // 
            this.cutCurrentDataGridViewTextBoxColumn.DataPropertyName = "CutCurrent";
            resources.ApplyResources(this.cutCurrentDataGridViewTextBoxColumn, "cutCurrentDataGridViewTextBoxColumn");
            this.cutCurrentDataGridViewTextBoxColumn.Name = "cutCurrentDataGridViewTextBoxColumn";
            this.cutCurrentDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cutTemperatureDataGridViewTextBoxColumn
            // 
            this.cutTemperatureDataGridViewTextBoxColumn.DataPropertyName = "CutTemperature";
            resources.ApplyResources(this.cutTemperatureDataGridViewTextBoxColumn, "cutTemperatureDataGridViewTextBoxColumn");
            this.cutTemperatureDataGridViewTextBoxColumn.Name = "cutTemperatureDataGridViewTextBoxColumn";
            this.cutTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // EndSOC
            // 
            this.EndSOC.DataPropertyName = "EndSOC";
            resources.ApplyResources(this.EndSOC, "EndSOC");
            this.EndSOC.Name = "EndSOC";
            this.EndSOC.ReadOnly = true;
            // 
            // EndTime
            // 
            this.EndTime.DataPropertyName = "EndTime";
            resources.ApplyResources(this.EndTime, "EndTime");
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            // 
            // RestFinishedBy
            // 
            this.RestFinishedBy.DataPropertyName = "RestFinishedBy";
            resources.ApplyResources(this.RestFinishedBy, "RestFinishedBy");
            this.RestFinishedBy.Name = "RestFinishedBy";
            this.RestFinishedBy.ReadOnly = true;
            // 
            // RestElapsedTime
            // 
            this.RestElapsedTime.DataPropertyName = "RestElapsedTime";
            resources.ApplyResources(this.RestElapsedTime, "RestElapsedTime");
            this.RestElapsedTime.Name = "RestElapsedTime";
            this.RestElapsedTime.ReadOnly = true;
            // 
            // RestTemperature
            // 
            this.RestTemperature.DataPropertyName = "RestTemperature";
            resources.ApplyResources(this.RestTemperature, "RestTemperature");
            this.RestTemperature.Name = "RestTemperature";
            this.RestTemperature.ReadOnly = true;
            // 
            // maxVoltageDataGridViewTextBoxColumn
            // 
            this.maxVoltageDataGridViewTextBoxColumn.DataPropertyName = "MaxVoltage";
            resources.ApplyResources(this.maxVoltageDataGridViewTextBoxColumn, "maxVoltageDataGridViewTextBoxColumn");
            this.maxVoltageDataGridViewTextBoxColumn.Name = "maxVoltageDataGridViewTextBoxColumn";
            this.maxVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // MinVoltage
            // 
            this.MinVoltage.DataPropertyName = "MinVoltage";
            resources.ApplyResources(this.MinVoltage, "MinVoltage");
            this.MinVoltage.Name = "MinVoltage";
            this.MinVoltage.ReadOnly = true;
            // 
            // ChgMaxPower
            // 
            this.ChgMaxPower.DataPropertyName = "ChgMaxPower";
            resources.ApplyResources(this.ChgMaxPower, "ChgMaxPower");
            this.ChgMaxPower.Name = "ChgMaxPower";
            this.ChgMaxPower.ReadOnly = true;
            // 
            // DisMaxPower
            // 
            this.DisMaxPower.DataPropertyName = "DisMaxPower";
            resources.ApplyResources(this.DisMaxPower, "DisMaxPower");
            this.DisMaxPower.Name = "DisMaxPower";
            this.DisMaxPower.ReadOnly = true;
            // 
            // maxTemperatureDataGridViewTextBoxColumn
            // 
            this.maxTemperatureDataGridViewTextBoxColumn.DataPropertyName = "MaxTemperature";
            resources.ApplyResources(this.maxTemperatureDataGridViewTextBoxColumn, "maxTemperatureDataGridViewTextBoxColumn");
            this.maxTemperatureDataGridViewTextBoxColumn.Name = "maxTemperatureDataGridViewTextBoxColumn";
            this.maxTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // capacityDataGridViewTextBoxColumn1
            // 
            this.capacityDataGridViewTextBoxColumn1.DataPropertyName = "Capacity";
            resources.ApplyResources(this.capacityDataGridViewTextBoxColumn1, "capacityDataGridViewTextBoxColumn1");
            this.capacityDataGridViewTextBoxColumn1.Name = "capacityDataGridViewTextBoxColumn1";
            this.capacityDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // powerDataGridViewTextBoxColumn1
            // 
            this.powerDataGridViewTextBoxColumn1.DataPropertyName = "Power";
            resources.ApplyResources(this.powerDataGridViewTextBoxColumn1, "powerDataGridViewTextBoxColumn1");
            this.powerDataGridViewTextBoxColumn1.Name = "powerDataGridViewTextBoxColumn1";
            this.powerDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // elapsedTimeDataGridViewTextBoxColumn1
            // 
            this.elapsedTimeDataGridViewTextBoxColumn1.DataPropertyName = "ElapsedTime";
            resources.ApplyResources(this.elapsedTimeDataGridViewTextBoxColumn1, "elapsedTimeDataGridViewTextBoxColumn1");
            this.elapsedTimeDataGridViewTextBoxColumn1.Name = "elapsedTimeDataGridViewTextBoxColumn1";
            this.elapsedTimeDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bsB3kResult
            // 
            this.bsB3kResult.DataSource = typeof(ResultModel.B3kResult);
            // 
            // tabOverLap
            // 
            this.tabOverLap.Controls.Add(this.GridOverLap);
            resources.ApplyResources(this.tabOverLap, "tabOverLap");
            this.tabOverLap.Name = "tabOverLap";
            this.tabOverLap.UseVisualStyleBackColor = true;
            // 
            // GridOverLap
            // 
            this.GridOverLap.AllowDrop = true;
            this.GridOverLap.AllowUserToAddRows = false;
            this.GridOverLap.AllowUserToDeleteRows = false;
            this.GridOverLap.AutoGenerateColumns = false;
            this.GridOverLap.BackgroundColor = System.Drawing.Color.White;
            this.GridOverLap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridOverLap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.enableWaveDataGridViewCheckBoxColumn,
            this.enableNoteDataGridViewCheckBoxColumn,
            this.fileNameDataGridViewTextBoxColumn,
            this.WaveName1,
            this.Column1,
            this.WaveName2,
            this.Column2,
            this.WaveName3,
            this.Column3,
            this.WaveName4,
            this.Column4,
            this.category1DataGridViewTextBoxColumn,
            this.Category2});
            this.GridOverLap.ContextMenuStrip = this.cmOver;
            this.GridOverLap.DataSource = this.bsOverLap;
            resources.ApplyResources(this.GridOverLap, "GridOverLap");
            this.GridOverLap.Name = "GridOverLap";
            this.GridOverLap.RowTemplate.Height = 21;
            this.GridOverLap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridOverLap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridOverLap_CellValueChanged);
            this.GridOverLap.DragEnter += new System.Windows.Forms.DragEventHandler(this.GridOverLap_DragEnter);
            this.GridOverLap.CurrentCellDirtyStateChanged += new System.EventHandler(this.GridOverLap_CurrentCellDirtyStateChanged);
            this.GridOverLap.DragDrop += new System.Windows.Forms.DragEventHandler(this.GridOverLap_DragDrop);
            this.GridOverLap.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridOverLap_CellContentClick);
            // 
            // enableWaveDataGridViewCheckBoxColumn
            // 
            this.enableWaveDataGridViewCheckBoxColumn.DataPropertyName = "EnableWave";
            resources.ApplyResources(this.enableWaveDataGridViewCheckBoxColumn, "enableWaveDataGridViewCheckBoxColumn");
            this.enableWaveDataGridViewCheckBoxColumn.Name = "enableWaveDataGridViewCheckBoxColumn";
            // 
            // enableNoteDataGridViewCheckBoxColumn
            // 
            this.enableNoteDataGridViewCheckBoxColumn.DataPropertyName = "EnableNote";
            resources.ApplyResources(this.enableNoteDataGridViewCheckBoxColumn, "enableNoteDataGridViewCheckBoxColumn");
            this.enableNoteDataGridViewCheckBoxColumn.Name = "enableNoteDataGridViewCheckBoxColumn";
            // 
            // fileNameDataGridViewTextBoxColumn
            // 
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
            resources.ApplyResources(this.fileNameDataGridViewTextBoxColumn, "fileNameDataGridViewTextBoxColumn");
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            this.fileNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // WaveName1
            // 
            this.WaveName1.DataPropertyName = "WaveName1";
            resources.ApplyResources(this.WaveName1, "WaveName1");
            this.WaveName1.Name = "WaveName1";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "LineColor1";
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // WaveName2
            // 
            this.WaveName2.DataPropertyName = "WaveName2";
            resources.ApplyResources(this.WaveName2, "WaveName2");
            this.WaveName2.Name = "WaveName2";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "LineColor2";
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // WaveName3
            // 
            this.WaveName3.DataPropertyName = "WaveName3";
            resources.ApplyResources(this.WaveName3, "WaveName3");
            this.WaveName3.Name = "WaveName3";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "LineColor3";
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // WaveName4
            // 
            this.WaveName4.DataPropertyName = "WaveName4";
            resources.ApplyResources(this.WaveName4, "WaveName4");
            this.WaveName4.Name = "WaveName4";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "LineColor4";
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // category1DataGridViewTextBoxColumn
            // 
            this.category1DataGridViewTextBoxColumn.DataPropertyName = "Category1";
            resources.ApplyResources(this.category1DataGridViewTextBoxColumn, "category1DataGridViewTextBoxColumn");
            this.category1DataGridViewTextBoxColumn.Name = "category1DataGridViewTextBoxColumn";
            this.category1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Category2
            // 
            this.Category2.DataPropertyName = "Category2";
            resources.ApplyResources(this.Category2, "Category2");
            this.Category2.Name = "Category2";
            this.Category2.ReadOnly = true;
            // 
            // cmOver
            // 
            resources.ApplyResources(this.cmOver, "cmOver");
            this.cmOver.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAllWaveToolStripMenuItem,
            this.unCheckAllWaveToolStripMenuItem,
            this.checkAllNoteToolStripMenuItem,
            this.unCHeckAllNoteToolStripMenuItem,
            this.toolStripSeparator5,
            this.deleteToolStripMenuItem1,
            this.deleteAllToolStripMenuItem});
            this.cmOver.Name = "cmOver";
            // 
            // checkAllWaveToolStripMenuItem
            // 
            this.checkAllWaveToolStripMenuItem.Name = "checkAllWaveToolStripMenuItem";
            resources.ApplyResources(this.checkAllWaveToolStripMenuItem, "checkAllWaveToolStripMenuItem");
            this.checkAllWaveToolStripMenuItem.Click += new System.EventHandler(this.checkAllWaveToolStripMenuItem_Click);
            // 
            // unCheckAllWaveToolStripMenuItem
            // 
            this.unCheckAllWaveToolStripMenuItem.Name = "unCheckAllWaveToolStripMenuItem";
            resources.ApplyResources(this.unCheckAllWaveToolStripMenuItem, "unCheckAllWaveToolStripMenuItem");
            this.unCheckAllWaveToolStripMenuItem.Click += new System.EventHandler(this.unCheckAllWaveToolStripMenuItem_Click);
            // 
            // checkAllNoteToolStripMenuItem
            // 
            this.checkAllNoteToolStripMenuItem.Name = "checkAllNoteToolStripMenuItem";
            resources.ApplyResources(this.checkAllNoteToolStripMenuItem, "checkAllNoteToolStripMenuItem");
            this.checkAllNoteToolStripMenuItem.Click += new System.EventHandler(this.checkAllNoteToolStripMenuItem_Click);
            // 
            // unCHeckAllNoteToolStripMenuItem
            // 
            this.unCHeckAllNoteToolStripMenuItem.Name = "unCHeckAllNoteToolStripMenuItem";
            resources.ApplyResources(this.unCHeckAllNoteToolStripMenuItem, "unCHeckAllNoteToolStripMenuItem");
            this.unCHeckAllNoteToolStripMenuItem.Click += new System.EventHandler(this.unCHeckAllNoteToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            resources.ApplyResources(this.deleteToolStripMenuItem1, "deleteToolStripMenuItem1");
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            resources.ApplyResources(this.deleteAllToolStripMenuItem, "deleteAllToolStripMenuItem");
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            // 
            // bsOverLap
            // 
            this.bsOverLap.DataSource = typeof(OverLapInfo);
            // 
            // tabComment
            // 
            this.tabComment.Controls.Add(this.gridComment);
            resources.ApplyResources(this.tabComment, "tabComment");
            this.tabComment.Name = "tabComment";
            this.tabComment.UseVisualStyleBackColor = true;
            // 
            // gridComment
            // 
            this.gridComment.AllowUserToAddRows = false;
            this.gridComment.AllowUserToDeleteRows = false;
            this.gridComment.AutoGenerateColumns = false;
            this.gridComment.BackgroundColor = System.Drawing.Color.White;
            this.gridComment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridComment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Enable,
            this.commentDataGridViewTextBoxColumn,
            this.xDataGridViewTextBoxColumn,
            this.yDataGridViewTextBoxColumn,
            this.sizeDataGridViewTextBoxColumn});
            this.gridComment.ContextMenuStrip = this.cmComment;
            this.gridComment.DataSource = this.bsComment;
            resources.ApplyResources(this.gridComment, "gridComment");
            this.gridComment.Name = "gridComment";
            this.gridComment.RowHeadersVisible = false;
            this.gridComment.RowTemplate.Height = 21;
            this.gridComment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridComment.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridComment_RowLeave);
            this.gridComment.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridComment_CellContentClick);
            // 
            // Enable
            // 
            this.Enable.DataPropertyName = "Enable";
            this.Enable.HeaderText = msgtxt.ST_HEADERNULL;
            this.Enable.Name = "Enable";
            resources.ApplyResources(this.Enable, "Enable");
            // 
            // commentDataGridViewTextBoxColumn
            // 
            this.commentDataGridViewTextBoxColumn.DataPropertyName = "Comment";
            resources.ApplyResources(this.commentDataGridViewTextBoxColumn, "commentDataGridViewTextBoxColumn");
            this.commentDataGridViewTextBoxColumn.Name = "commentDataGridViewTextBoxColumn";
            // 
            // xDataGridViewTextBoxColumn
            // 
            this.xDataGridViewTextBoxColumn.DataPropertyName = "X";
            resources.ApplyResources(this.xDataGridViewTextBoxColumn, "xDataGridViewTextBoxColumn");
            this.xDataGridViewTextBoxColumn.Name = "xDataGridViewTextBoxColumn";
            // 
            // yDataGridViewTextBoxColumn
            // 
            this.yDataGridViewTextBoxColumn.DataPropertyName = "Y";
            resources.ApplyResources(this.yDataGridViewTextBoxColumn, "yDataGridViewTextBoxColumn");
            this.yDataGridViewTextBoxColumn.Name = "yDataGridViewTextBoxColumn";
            // 
            // sizeDataGridViewTextBoxColumn
            // 
            this.sizeDataGridViewTextBoxColumn.DataPropertyName = "Size";
            resources.ApplyResources(this.sizeDataGridViewTextBoxColumn, "sizeDataGridViewTextBoxColumn");
            this.sizeDataGridViewTextBoxColumn.Name = "sizeDataGridViewTextBoxColumn";
            // 
            // cmComment
            // 
            resources.ApplyResources(this.cmComment, "cmComment");
            this.cmComment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAllToolStripMenuItem,
            this.unCheckAllToolStripMenuItem,
            this.toolStripSeparator6,
            this.addToolStripMenuItem1,
            this.deleteToolStripMenuItem2,
            this.deleteAllToolStripMenuItem1});
            this.cmComment.Name = "cmComment";
            // 
            // checkAllToolStripMenuItem
            // 
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            resources.ApplyResources(this.checkAllToolStripMenuItem, "checkAllToolStripMenuItem");
            this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.checkAllToolStripMenuItem_Click);
            // 
            // unCheckAllToolStripMenuItem
            // 
            this.unCheckAllToolStripMenuItem.Name = "unCheckAllToolStripMenuItem";
            resources.ApplyResources(this.unCheckAllToolStripMenuItem, "unCheckAllToolStripMenuItem");
            this.unCheckAllToolStripMenuItem.Click += new System.EventHandler(this.unCheckAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // addToolStripMenuItem1
            // 
            this.addToolStripMenuItem1.Name = "addToolStripMenuItem1";
            resources.ApplyResources(this.addToolStripMenuItem1, "addToolStripMenuItem1");
            this.addToolStripMenuItem1.Click += new System.EventHandler(this.addToolStripMenuItem1_Click);
            // 
            // deleteToolStripMenuItem2
            // 
            this.deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            resources.ApplyResources(this.deleteToolStripMenuItem2, "deleteToolStripMenuItem2");
            this.deleteToolStripMenuItem2.Click += new System.EventHandler(this.deleteToolStripMenuItem2_Click);
            // 
            // deleteAllToolStripMenuItem1
            // 
            this.deleteAllToolStripMenuItem1.Name = "deleteAllToolStripMenuItem1";
            resources.ApplyResources(this.deleteAllToolStripMenuItem1, "deleteAllToolStripMenuItem1");
            this.deleteAllToolStripMenuItem1.Click += new System.EventHandler(this.deleteAllToolStripMenuItem1_Click);
            // 
            // bsComment
            // 
            this.bsComment.DataSource = typeof(GraphComent);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridLife);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridLife
            // 
            this.dataGridLife.AllowUserToAddRows = false;
            this.dataGridLife.AllowUserToDeleteRows = false;
            this.dataGridLife.AutoGenerateColumns = false;
            this.dataGridLife.BackgroundColor = System.Drawing.Color.White;
            this.dataGridLife.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridLife.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            this.dataGridLife.DataSource = this.bsLife;
            resources.ApplyResources(this.dataGridLife, "dataGridLife");
            this.dataGridLife.Name = "dataGridLife";
            this.dataGridLife.ReadOnly = true;
            this.dataGridLife.RowTemplate.Height = 21;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "XAxis";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Y1Axis";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Y2Axis";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Y3Axis";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Y4Axis";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // bsLife
            // 
            this.bsLife.DataSource = typeof(ResultModel.LifeRec);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gridHSMON);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gridHSMON
            // 
            this.gridHSMON.AllowUserToAddRows = false;
            this.gridHSMON.AllowUserToDeleteRows = false;
            this.gridHSMON.BackgroundColor = System.Drawing.Color.White;
            this.gridHSMON.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridHSMON.ContextMenuStrip = this.cmHsMon;
            resources.ApplyResources(this.gridHSMON, "gridHSMON");
            this.gridHSMON.Name = "gridHSMON";
            this.gridHSMON.ReadOnly = true;
            this.gridHSMON.RowTemplate.Height = 21;
            this.cmHsMon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem1});
            // 
            // cmHsMon
            // 
            this.cmHsMon.Name = "cmHsMon";
            resources.ApplyResources(this.cmHsMon, "cmHsMon");
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            resources.ApplyResources(this.copyToolStripMenuItem1, "copyToolStripMenuItem1");
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItemHsMon_Click);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuView,
            this.menuData,
            this.menuTool,
            this.menuHelp});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileOpen,
            this.menuFileClose,
            this.toolStripMenuItem1,
            this.menuFileSaveText,
            this.loadToolStripMenuItem,
            this.toolStripMenuItem2,
            this.menuFilePrint,
            this.menuFilePrintSetup,
            this.menuFilePrintPreview,
            this.toolStripMenuItem3,
            this.menuFileResentFile,
            this.toolStripMenuItem4,
            this.menuFileExit});
            this.menuFile.Name = "menuFile";
            resources.ApplyResources(this.menuFile, "menuFile");
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Image = global::BxGraphViewer.Properties.Resources.Open16;
            resources.ApplyResources(this.menuFileOpen, "menuFileOpen");
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // menuFileClose
            // 
            resources.ApplyResources(this.menuFileClose, "menuFileClose");
            this.menuFileClose.Name = "menuFileClose";
            this.menuFileClose.Click += new System.EventHandler(this.menuFileClose_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // menuFileSaveText
            // 
            this.menuFileSaveText.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem,
            this.menuSnapShot,
            this.toolStripSeparator8,
            this.tsmOverLapSave,
            this.tsmCustomizeSave});
            resources.ApplyResources(this.menuFileSaveText, "menuFileSaveText");
            this.menuFileSaveText.Name = "menuFileSaveText";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            resources.ApplyResources(this.excelToolStripMenuItem, "excelToolStripMenuItem");
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // menuSnapShot
            // 
            this.menuSnapShot.Name = "menuSnapShot";
            resources.ApplyResources(this.menuSnapShot, "menuSnapShot");
            this.menuSnapShot.Click += new System.EventHandler(this.menuSnapShot_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsmOverLapSave
            // 
            this.tsmOverLapSave.Name = "tsmOverLapSave";
            resources.ApplyResources(this.tsmOverLapSave, "tsmOverLapSave");
            this.tsmOverLapSave.Click += new System.EventHandler(this.tsmOverLapSave_Click);
            // 
            // tsmCustomizeSave
            // 
            this.tsmCustomizeSave.Name = "tsmCustomizeSave";
            resources.ApplyResources(this.tsmCustomizeSave, "tsmCustomizeSave");
            this.tsmCustomizeSave.Click += new System.EventHandler(this.tsmCustomizeSave_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOverLapLoad,
            this.stmCustomizeLoad});
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            resources.ApplyResources(this.loadToolStripMenuItem, "loadToolStripMenuItem");
            // 
            // tsmOverLapLoad
            // 
            this.tsmOverLapLoad.Name = "tsmOverLapLoad";
            resources.ApplyResources(this.tsmOverLapLoad, "tsmOverLapLoad");
            this.tsmOverLapLoad.Click += new System.EventHandler(this.tsmOverLapLoad_Click);
            // 
            // stmCustomizeLoad
            // 
            this.stmCustomizeLoad.Name = "stmCustomizeLoad";
            resources.ApplyResources(this.stmCustomizeLoad, "stmCustomizeLoad");
            this.stmCustomizeLoad.Click += new System.EventHandler(this.stmCustomizeLoad_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // menuFilePrint
            // 
            this.menuFilePrint.Image = global::BxGraphViewer.Properties.Resources.Print;
            resources.ApplyResources(this.menuFilePrint, "menuFilePrint");
            this.menuFilePrint.Name = "menuFilePrint";
            this.menuFilePrint.Click += new System.EventHandler(this.menuFilePrint_Click);
            // 
            // menuFilePrintSetup
            // 
            resources.ApplyResources(this.menuFilePrintSetup, "menuFilePrintSetup");
            this.menuFilePrintSetup.Name = "menuFilePrintSetup";
            this.menuFilePrintSetup.Click += new System.EventHandler(this.menuFilePrintSetup_Click);
            // 
            // menuFilePrintPreview
            // 
            this.menuFilePrintPreview.Image = global::BxGraphViewer.Properties.Resources.PrintPreview;
            resources.ApplyResources(this.menuFilePrintPreview, "menuFilePrintPreview");
            this.menuFilePrintPreview.Name = "menuFilePrintPreview";
            this.menuFilePrintPreview.Click += new System.EventHandler(this.menuFilePrintPreview_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // menuFileResentFile
            // 
            resources.ApplyResources(this.menuFileResentFile, "menuFileResentFile");
            this.menuFileResentFile.Name = "menuFileResentFile";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // menuFileExit
            // 
            resources.ApplyResources(this.menuFileExit, "menuFileExit");
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditGraphCopy,
            this.menuEditGraphPaste});
            this.menuEdit.Name = "menuEdit";
            resources.ApplyResources(this.menuEdit, "menuEdit");
            // 
            // menuEditGraphCopy
            // 
            resources.ApplyResources(this.menuEditGraphCopy, "menuEditGraphCopy");
            this.menuEditGraphCopy.Name = "menuEditGraphCopy";
            this.menuEditGraphCopy.Click += new System.EventHandler(this.menuEditGraphCopy_Click);
            // 
            // menuEditGraphPaste
            // 
            resources.ApplyResources(this.menuEditGraphPaste, "menuEditGraphPaste");
            this.menuEditGraphPaste.Name = "menuEditGraphPaste";
            this.menuEditGraphPaste.Click += new System.EventHandler(this.menuEditGraphPaste_Click);
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAllPain,
            this.menuProfilePainCustom,
            this.fullScreenToolStripMenuItem});
            this.menuView.Name = "menuView";
            resources.ApplyResources(this.menuView, "menuView");
            // 
            // menuAllPain
            // 
            this.menuAllPain.Name = "menuAllPain";
            resources.ApplyResources(this.menuAllPain, "menuAllPain");
            this.menuAllPain.Click += new System.EventHandler(this.menuAllPain_Click);
            // 
            // menuProfilePainCustom
            // 
            this.menuProfilePainCustom.Name = "menuProfilePainCustom";
            resources.ApplyResources(this.menuProfilePainCustom, "menuProfilePainCustom");
            this.menuProfilePainCustom.Click += new System.EventHandler(this.menuProfilePainCustom_Click);
            // 
            // fullScreenToolStripMenuItem
            // 
            this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
            resources.ApplyResources(this.fullScreenToolStripMenuItem, "fullScreenToolStripMenuItem");
            this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overLapToolStripMenuItem,
            this.menuDataAnalyze,
            this.efficientToolStripMenuItem});
            this.menuData.Name = "menuData";
            resources.ApplyResources(this.menuData, "menuData");
            // 
            // overLapToolStripMenuItem
            // 
            resources.ApplyResources(this.overLapToolStripMenuItem, "overLapToolStripMenuItem");
            this.overLapToolStripMenuItem.Name = "overLapToolStripMenuItem";
            this.overLapToolStripMenuItem.Click += new System.EventHandler(this.overLapToolStripMenuItem_Click);
            // 
            // menuDataAnalyze
            // 
            this.menuDataAnalyze.Name = "menuDataAnalyze";
            resources.ApplyResources(this.menuDataAnalyze, "menuDataAnalyze");
            this.menuDataAnalyze.Click += new System.EventHandler(this.menuDataAnalyze_Click);
            // 
            // efficientToolStripMenuItem
            // 
            resources.ApplyResources(this.efficientToolStripMenuItem, "efficientToolStripMenuItem");
            this.efficientToolStripMenuItem.Name = "efficientToolStripMenuItem";
            this.efficientToolStripMenuItem.Click += new System.EventHandler(this.efficientToolStripMenuItem_Click);
            // 
            // menuTool
            // 
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolOption});
            resources.ApplyResources(this.menuTool, "menuTool");
            this.menuTool.Name = "menuTool";
            // 
            // menuToolOption
            // 
            this.menuToolOption.Name = "menuToolOption";
            resources.ApplyResources(this.menuToolOption, "menuToolOption");
            this.menuToolOption.Click += new System.EventHandler(this.menuToolOption_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpAbout,
            this.onlineHelpToolStripMenuItem});
            this.menuHelp.Name = "menuHelp";
            resources.ApplyResources(this.menuHelp, "menuHelp");
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            resources.ApplyResources(this.menuHelpAbout, "menuHelpAbout");
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // onlineHelpToolStripMenuItem
            // 
            this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
            resources.ApplyResources(this.onlineHelpToolStripMenuItem, "onlineHelpToolStripMenuItem");
            this.onlineHelpToolStripMenuItem.Click += new System.EventHandler(this.onlineHelpToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "MoveFirst.bmp");
            this.imageList1.Images.SetKeyName(1, "MoveBack.bmp");
            this.imageList1.Images.SetKeyName(2, "MoveNext.bmp");
            this.imageList1.Images.SetKeyName(3, "MoveLast.bmp");
            this.imageList1.Images.SetKeyName(4, "ZoomIn.bmp");
            this.imageList1.Images.SetKeyName(5, "ZoomOut.bmp");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProgress,
            this.tslMemory});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tsProgress
            // 
            this.tsProgress.Name = "tsProgress";
            resources.ApplyResources(this.tsProgress, "tsProgress");
            // 
            // tslMemory
            // 
            this.tslMemory.Name = "tslMemory";
            resources.ApplyResources(this.tslMemory, "tslMemory");
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "*.BPCL3";
            // 
            // cmProfile
            // 
            resources.ApplyResources(this.cmProfile, "cmProfile");
            this.cmProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.currsorMemClrToolStripMenuItem,
            this.toolStripSeparator1,
            this.commentToolStripMenuItem,
            this.toolStripSeparator2,
            this.snapShotToolStripMenuItem,
            this.toolStripSeparator3,
            this.settingToolStripMenuItem,
            this.toolStripSeparator9,
            this.hideNormalToolStripMenuItem});
            this.cmProfile.Name = "contextMenuStrip1";
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            resources.ApplyResources(this.zoomInToolStripMenuItem, "zoomInToolStripMenuItem");
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.cmdZoomIn_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            resources.ApplyResources(this.zoomOutToolStripMenuItem, "zoomOutToolStripMenuItem");
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.cmdZoomOut_Click);
            // 
            // currsorMemClrToolStripMenuItem
            // 
            this.currsorMemClrToolStripMenuItem.Name = "currsorMemClrToolStripMenuItem";
            resources.ApplyResources(this.currsorMemClrToolStripMenuItem, "currsorMemClrToolStripMenuItem");
            this.currsorMemClrToolStripMenuItem.Click += new System.EventHandler(this.currsorMemClrToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // commentToolStripMenuItem
            // 
            this.commentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.commentToolStripMenuItem.Name = "commentToolStripMenuItem";
            resources.ApplyResources(this.commentToolStripMenuItem, "commentToolStripMenuItem");
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // snapShotToolStripMenuItem
            // 
            this.snapShotToolStripMenuItem.Name = "snapShotToolStripMenuItem";
            resources.ApplyResources(this.snapShotToolStripMenuItem, "snapShotToolStripMenuItem");
            this.snapShotToolStripMenuItem.Click += new System.EventHandler(this.snapShotToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.profileToolStripMenuItem,
            this.overLapToolStripMenuItem1,
            this.efficientToolStripMenuItem1});
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            resources.ApplyResources(this.settingToolStripMenuItem, "settingToolStripMenuItem");
            // 
            // profileToolStripMenuItem
            // 
            this.profileToolStripMenuItem.Name = "profileToolStripMenuItem";
            resources.ApplyResources(this.profileToolStripMenuItem, "profileToolStripMenuItem");
            this.profileToolStripMenuItem.Click += new System.EventHandler(this.cmdPTSet_Click);
            // 
            // overLapToolStripMenuItem1
            // 
            this.overLapToolStripMenuItem1.Name = "overLapToolStripMenuItem1";
            resources.ApplyResources(this.overLapToolStripMenuItem1, "overLapToolStripMenuItem1");
            this.overLapToolStripMenuItem1.Click += new System.EventHandler(this.overLapToolStripMenuItem_Click);
            // 
            // efficientToolStripMenuItem1
            // 
            this.efficientToolStripMenuItem1.Name = "efficientToolStripMenuItem1";
            resources.ApplyResources(this.efficientToolStripMenuItem1, "efficientToolStripMenuItem1");
            this.efficientToolStripMenuItem1.Click += new System.EventHandler(this.efficientToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // hideNormalToolStripMenuItem
            // 
            this.hideNormalToolStripMenuItem.Name = "hideNormalToolStripMenuItem";
            resources.ApplyResources(this.hideNormalToolStripMenuItem, "hideNormalToolStripMenuItem");
            this.hideNormalToolStripMenuItem.Click += new System.EventHandler(this.hideNormalToolStripMenuItem_Click);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // printPreviewDialog
            // 
            resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
            this.printPreviewDialog.Name = "printPreviewDialog";
            // 
            // bgWorkerOverLap
            // 
            this.bgWorkerOverLap.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerOverLap_DoWork);
            this.bgWorkerOverLap.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerOverLap_RunWorkerCompleted);
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // imgCheck
            // 
            this.imgCheck.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCheck.ImageStream")));
            this.imgCheck.TransparentColor = System.Drawing.Color.Transparent;
            this.imgCheck.Images.SetKeyName(0, "1317009424_tick_16.png");
            // 
            // FormGraphViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FormGraphViewer";
            this.Load += new System.EventHandler(this.FormGraphViewer_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGraphViewer_FormClosing);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.spAll.Panel2.ResumeLayout(false);
            this.spAll.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabProfilePain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabTextPain.ResumeLayout(false);
            this.tabInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInfo)).EndInit();
            this.tabCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCondition)).EndInit();
            this.tabData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            this.cmGridData.ResumeLayout(false);
            this.tabCellMon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCell)).EndInit();
            this.cmCell.ResumeLayout(false);
            this.tabResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsB3kResult)).EndInit();
            this.tabOverLap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridOverLap)).EndInit();
            this.cmOver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsOverLap)).EndInit();
            this.tabComment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridComment)).EndInit();
            this.cmComment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsComment)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLife)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLife)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHSMON)).EndInit();
            this.cmHsMon.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmProfile.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
    }
}
