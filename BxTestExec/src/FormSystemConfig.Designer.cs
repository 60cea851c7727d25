namespace BxTestExec
{
    partial class FormSystemConfig
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ImageList imageConnect;
        private System.Windows.Forms.Panel panelButtonBase;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Panel panelTabBase;
        private System.Windows.Forms.TabControl tabIoConfig;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupChannelConnect;
        private System.Windows.Forms.DataGridView gridChannelConnect;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboChamberAdr;
        private System.Windows.Forms.Label labelChamber;
        private System.Windows.Forms.GroupBox groupChamberTemp;
        private System.Windows.Forms.TextBox textChamberTemp;
        private System.Windows.Forms.Label labelChamberTemp;
        private System.Windows.Forms.Button buttonChamberTempApply;
        private System.Windows.Forms.DataGridViewTextBoxColumn SL01;
        private System.ComponentModel.BackgroundWorker bwSerch;
        private System.Windows.Forms.ProgressBar pbSerch;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView gridProtection;
        private System.Windows.Forms.Button cmdSend;
        private System.Windows.Forms.DataGridViewImageColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn HOVP;
        private System.Windows.Forms.DataGridViewTextBoxColumn HUVP;
        private System.Windows.Forms.TextBox textLastChamberTemp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDriver;
        private System.Windows.Forms.TextBox txtVisa;
        private System.Windows.Forms.TextBox txtMaxCh;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textLastChamberHumidity;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkEnableLasetSet;
        private System.Windows.Forms.TextBox txtChamberHumid;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewComboBoxColumn Range;
        
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageConnect = new System.Windows.Forms.ImageList(this.components);
            this.panelButtonBase = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.panelTabBase = new System.Windows.Forms.Panel();
            this.tabIoConfig = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pbSerch = new System.Windows.Forms.ProgressBar();
            this.groupChannelConnect = new System.Windows.Forms.GroupBox();
            this.gridChannelConnect = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SL01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Range = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupChamberTemp = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkEnableLasetSet = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textLastChamberTemp = new System.Windows.Forms.TextBox();
            this.textLastChamberHumidity = new System.Windows.Forms.TextBox();
            this.txtChamberHumid = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textChamberTemp = new System.Windows.Forms.TextBox();
            this.buttonChamberTempApply = new System.Windows.Forms.Button();
            this.comboChamberAdr = new System.Windows.Forms.ComboBox();
            this.labelChamber = new System.Windows.Forms.Label();
            this.labelChamberTemp = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDriver = new System.Windows.Forms.TextBox();
            this.txtVisa = new System.Windows.Forms.TextBox();
            this.txtMaxCh = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cmdSend = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gridProtection = new System.Windows.Forms.DataGridView();
            this.Column7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HOVP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HUVP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bwSerch = new System.ComponentModel.BackgroundWorker();
            this.panelButtonBase.SuspendLayout();
            this.panelTabBase.SuspendLayout();
            this.tabIoConfig.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupChannelConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannelConnect)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupChamberTemp.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProtection)).BeginInit();
            this.SuspendLayout();
            // 
            // imageConnect
            // 
            this.imageConnect.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageConnect.ImageStream")));
            this.imageConnect.TransparentColor = System.Drawing.Color.Magenta;
            this.imageConnect.Images.SetKeyName(0, "UnConnect2.bmp");
            this.imageConnect.Images.SetKeyName(1, "Connect2.bmp");
            // 
            // panelButtonBase
            // 
            this.panelButtonBase.Controls.Add(this.buttonCancel);
            this.panelButtonBase.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelButtonBase, "panelButtonBase");
            this.panelButtonBase.Name = "panelButtonBase";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // panelTabBase
            // 
            this.panelTabBase.Controls.Add(this.tabIoConfig);
            resources.ApplyResources(this.panelTabBase, "panelTabBase");
            this.panelTabBase.Name = "panelTabBase";
            // 
            // tabIoConfig
            // 
            this.tabIoConfig.Controls.Add(this.tabPage1);
            this.tabIoConfig.Controls.Add(this.tabPage2);
            this.tabIoConfig.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabIoConfig, "tabIoConfig");
            this.tabIoConfig.Name = "tabIoConfig";
            this.tabIoConfig.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.pbSerch);
            this.tabPage1.Controls.Add(this.buttonConnect);
            this.tabPage1.Controls.Add(this.groupChannelConnect);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // pbSerch
            // 
            resources.ApplyResources(this.pbSerch, "pbSerch");
            this.pbSerch.Maximum = 7;
            this.pbSerch.Name = "pbSerch";
            // 
            // groupChannelConnect
            // 
            this.groupChannelConnect.Controls.Add(this.gridChannelConnect);
            resources.ApplyResources(this.groupChannelConnect, "groupChannelConnect");
            this.groupChannelConnect.Name = "groupChannelConnect";
            this.groupChannelConnect.TabStop = false;
            // 
            // gridChannelConnect
            // 
            this.gridChannelConnect.AllowUserToAddRows = false;
            this.gridChannelConnect.AllowUserToDeleteRows = false;
            this.gridChannelConnect.AllowUserToResizeColumns = false;
            this.gridChannelConnect.AllowUserToResizeRows = false;
            this.gridChannelConnect.BackgroundColor = System.Drawing.Color.White;
            this.gridChannelConnect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridChannelConnect.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridChannelConnect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridChannelConnect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column8,
            this.Column5,
            this.SL01,
            this.Range});
            resources.ApplyResources(this.gridChannelConnect, "gridChannelConnect");
            this.gridChannelConnect.Name = "gridChannelConnect";
            this.gridChannelConnect.RowHeadersVisible = false;
            this.gridChannelConnect.RowTemplate.Height = 21;
            this.gridChannelConnect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridChannelConnect.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridChannelConnect_CellEndEdit);
            this.gridChannelConnect.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridChannelConnect_EditingControlShowing);
            this.gridChannelConnect.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridChannelConnect_CellEnter);
            // 
            // Column1
            // 
            this.Column1.HeaderText = msgtxt.MEG_FSTART_SELECT_PRIORITY1;
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.Column1, "Column1");
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            // 
            // Column8
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column8.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            // 
            // Column5
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            // 
            // SL01
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SL01.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.SL01, "SL01");
            this.SL01.Name = "SL01";
            // 
            // Range
            // 
            resources.ApplyResources(this.Range, "Range");
            this.Range.Items.AddRange(new object[] {
            "High",
            "Low"});
            this.Range.Name = "Range";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.groupChamberTemp);
            this.tabPage2.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // groupChamberTemp
            // 
            this.groupChamberTemp.Controls.Add(this.groupBox3);
            this.groupChamberTemp.Controls.Add(this.txtChamberHumid);
            this.groupChamberTemp.Controls.Add(this.label6);
            this.groupChamberTemp.Controls.Add(this.textChamberTemp);
            this.groupChamberTemp.Controls.Add(this.buttonChamberTempApply);
            this.groupChamberTemp.Controls.Add(this.comboChamberAdr);
            this.groupChamberTemp.Controls.Add(this.labelChamber);
            this.groupChamberTemp.Controls.Add(this.labelChamberTemp);
            resources.ApplyResources(this.groupChamberTemp, "groupChamberTemp");
            this.groupChamberTemp.Name = "groupChamberTemp";
            this.groupChamberTemp.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkEnableLasetSet);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.textLastChamberTemp);
            this.groupBox3.Controls.Add(this.textLastChamberHumidity);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // chkEnableLasetSet
            // 
            resources.ApplyResources(this.chkEnableLasetSet, "chkEnableLasetSet");
            this.chkEnableLasetSet.BackColor = System.Drawing.SystemColors.Control;
            this.chkEnableLasetSet.Checked = true;
            this.chkEnableLasetSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableLasetSet.Name = "chkEnableLasetSet";
            this.chkEnableLasetSet.UseVisualStyleBackColor = false;
            this.chkEnableLasetSet.Click += new System.EventHandler(this.chkEnableLasetSet_Click);
            this.chkEnableLasetSet.Leave += new System.EventHandler(this.textLastChamberTemp_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textLastChamberTemp
            // 
            resources.ApplyResources(this.textLastChamberTemp, "textLastChamberTemp");
            this.textLastChamberTemp.Name = "textLastChamberTemp";
            this.textLastChamberTemp.Leave += new System.EventHandler(this.textLastChamberTemp_Leave);
            this.textLastChamberTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textChamberTemp_KeyPress);
            // 
            // textLastChamberHumidity
            // 
            resources.ApplyResources(this.textLastChamberHumidity, "textLastChamberHumidity");
            this.textLastChamberHumidity.Name = "textLastChamberHumidity";
            this.textLastChamberHumidity.Leave += new System.EventHandler(this.textLastChamberTemp_Leave);
            this.textLastChamberHumidity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textChamberTemp_KeyPress);
            // 
            // txtChamberHumid
            // 
            resources.ApplyResources(this.txtChamberHumid, "txtChamberHumid");
            this.txtChamberHumid.Name = "txtChamberHumid";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textChamberTemp
            // 
            resources.ApplyResources(this.textChamberTemp, "textChamberTemp");
            this.textChamberTemp.Name = "textChamberTemp";
            this.textChamberTemp.Leave += new System.EventHandler(this.textChamberTemp_Leave);
            this.textChamberTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textChamberTemp_KeyPress);
            // 
            // buttonChamberTempApply
            // 
            resources.ApplyResources(this.buttonChamberTempApply, "buttonChamberTempApply");
            this.buttonChamberTempApply.Name = "buttonChamberTempApply";
            this.buttonChamberTempApply.UseVisualStyleBackColor = true;
            this.buttonChamberTempApply.Click += new System.EventHandler(this.buttonChamberTempApply_Click);
            // 
            // comboChamberAdr
            // 
            this.comboChamberAdr.FormattingEnabled = true;
            resources.ApplyResources(this.comboChamberAdr, "comboChamberAdr");
            this.comboChamberAdr.Name = "comboChamberAdr";
            this.comboChamberAdr.SelectedIndexChanged += new System.EventHandler(this.comboChamberAdr_SelectedIndexChanged);
            // 
            // labelChamber
            // 
            resources.ApplyResources(this.labelChamber, "labelChamber");
            this.labelChamber.Name = "labelChamber";
            // 
            // labelChamberTemp
            // 
            resources.ApplyResources(this.labelChamberTemp, "labelChamberTemp");
            this.labelChamberTemp.Name = "labelChamberTemp";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDriver);
            this.groupBox1.Controls.Add(this.txtVisa);
            this.groupBox1.Controls.Add(this.txtMaxCh);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtDriver
            // 
            resources.ApplyResources(this.txtDriver, "txtDriver");
            this.txtDriver.Name = "txtDriver";
            this.txtDriver.ReadOnly = true;
            // 
            // txtVisa
            // 
            resources.ApplyResources(this.txtVisa, "txtVisa");
            this.txtVisa.Name = "txtVisa";
            this.txtVisa.ReadOnly = true;
            // 
            // txtMaxCh
            // 
            resources.ApplyResources(this.txtMaxCh, "txtMaxCh");
            this.txtMaxCh.Name = "txtMaxCh";
            this.txtMaxCh.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.cmdSend);
            this.tabPage3.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // cmdSend
            // 
            resources.ApplyResources(this.cmdSend, "cmdSend");
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.UseVisualStyleBackColor = true;
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gridProtection);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // gridProtection
            // 
            this.gridProtection.AllowUserToAddRows = false;
            this.gridProtection.AllowUserToDeleteRows = false;
            this.gridProtection.BackgroundColor = System.Drawing.Color.White;
            this.gridProtection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridProtection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProtection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column7,
            this.Column6,
            this.HOVP,
            this.HUVP});
            resources.ApplyResources(this.gridProtection, "gridProtection");
            this.gridProtection.Name = "gridProtection";
            this.gridProtection.RowHeadersVisible = false;
            this.gridProtection.RowTemplate.Height = 21;
            // 
            // Column7
            // 
            this.Column7.HeaderText = msgtxt.MEG_FSTART_SELECT_PRIORITY1;
            this.Column7.Name = "Column7";
            resources.ApplyResources(this.Column7, "Column7");
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HOVP
            // 
            resources.ApplyResources(this.HOVP, "HOVP");
            this.HOVP.Name = "HOVP";
            this.HOVP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HUVP
            // 
            resources.ApplyResources(this.HUVP, "HUVP");
            this.HUVP.Name = "HUVP";
            this.HUVP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bwSerch
            // 
            this.bwSerch.WorkerReportsProgress = true;
            this.bwSerch.WorkerSupportsCancellation = true;
            this.bwSerch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSerch_DoWork);
            this.bwSerch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSerch_RunWorkerCompleted);
            this.bwSerch.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSerch_ProgressChanged);
            // 
            // FormSystemConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelTabBase);
            this.Controls.Add(this.panelButtonBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSystemConfig";
            this.Load += new System.EventHandler(this.FormSystemConfig_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSystemConfig_FormClosing);
            this.panelButtonBase.ResumeLayout(false);
            this.panelTabBase.ResumeLayout(false);
            this.tabIoConfig.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupChannelConnect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridChannelConnect)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupChamberTemp.ResumeLayout(false);
            this.groupChamberTemp.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProtection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
