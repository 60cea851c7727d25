namespace BxIoConfig
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmdModelIdSend = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtModelID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdSelect = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmdNewIP = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDGW = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.txtNewIP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtWriteSts = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtMotInfo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSelectVer = new System.Windows.Forms.ComboBox();
            this.cmdUpDate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdSerch = new System.Windows.Forms.Button();
            this.cmbCh = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIPAddr = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonLANConnection = new System.Windows.Forms.Button();
            this.cmbVisa = new System.Windows.Forms.ComboBox();
            this.labVisa = new System.Windows.Forms.Label();
            this.cmbDriver = new System.Windows.Forms.ComboBox();
            this.labDriver = new System.Windows.Forms.Label();
            this.cmbMaxCh = new System.Windows.Forms.ComboBox();
            this.labMaxChNo = new System.Windows.Forms.Label();
            this.epIPadr = new System.Windows.Forms.ErrorProvider(this.components);
            this.epChSel = new System.Windows.Forms.ErrorProvider(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epIPadr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epChSel)).BeginInit();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.AccessibleDescription = null;
            this.menuMain.AccessibleName = null;
            resources.ApplyResources(this.menuMain, "menuMain");
            this.menuMain.BackgroundImage = null;
            this.epChSel.SetError(this.menuMain, resources.GetString("menuMain.Error"));
            this.epIPadr.SetError(this.menuMain, resources.GetString("menuMain.Error1"));
            this.menuMain.Font = null;
            this.epChSel.SetIconAlignment(this.menuMain, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("menuMain.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.menuMain, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("menuMain.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.menuMain, ((int)(resources.GetObject("menuMain.IconPadding"))));
            this.epChSel.SetIconPadding(this.menuMain, ((int)(resources.GetObject("menuMain.IconPadding1"))));
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuMain.Name = "menuMain";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.AccessibleDescription = null;
            this.fileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.BackgroundImage = null;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.AccessibleDescription = null;
            this.exitToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.BackgroundImage = null;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.AccessibleDescription = null;
            this.helpToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.BackgroundImage = null;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.onlineHelpToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.AccessibleDescription = null;
            this.aboutToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.BackgroundImage = null;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // onlineHelpToolStripMenuItem
            // 
            this.onlineHelpToolStripMenuItem.AccessibleDescription = null;
            this.onlineHelpToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.onlineHelpToolStripMenuItem, "onlineHelpToolStripMenuItem");
            this.onlineHelpToolStripMenuItem.BackgroundImage = null;
            this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
            this.onlineHelpToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.onlineHelpToolStripMenuItem.Click += new System.EventHandler(this.onlineHelpToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.epIPadr.SetError(this.tabControl1, resources.GetString("tabControl1.Error"));
            this.epChSel.SetError(this.tabControl1, resources.GetString("tabControl1.Error1"));
            this.tabControl1.Font = null;
            this.epIPadr.SetIconAlignment(this.tabControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl1.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.tabControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl1.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.tabControl1, ((int)(resources.GetObject("tabControl1.IconPadding"))));
            this.epIPadr.SetIconPadding(this.tabControl1, ((int)(resources.GetObject("tabControl1.IconPadding1"))));
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // The tab pages carry no error-icon settings: Mono puts an error icon window beside the control, and a TabControl holds only TabPages.
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.cmdModelIdSend);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmdModelIdSend
            // 
            this.cmdModelIdSend.AccessibleDescription = null;
            this.cmdModelIdSend.AccessibleName = null;
            resources.ApplyResources(this.cmdModelIdSend, "cmdModelIdSend");
            this.cmdModelIdSend.BackgroundImage = null;
            this.epIPadr.SetError(this.cmdModelIdSend, resources.GetString("cmdModelIdSend.Error"));
            this.epChSel.SetError(this.cmdModelIdSend, resources.GetString("cmdModelIdSend.Error1"));
            this.cmdModelIdSend.Font = null;
            this.epChSel.SetIconAlignment(this.cmdModelIdSend, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdModelIdSend.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.cmdModelIdSend, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdModelIdSend.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmdModelIdSend, ((int)(resources.GetObject("cmdModelIdSend.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmdModelIdSend, ((int)(resources.GetObject("cmdModelIdSend.IconPadding1"))));
            this.cmdModelIdSend.Name = "cmdModelIdSend";
            this.cmdModelIdSend.UseVisualStyleBackColor = true;
            this.cmdModelIdSend.Click += new System.EventHandler(this.cmdModelIdSend_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.txtModelID);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cmdSelect);
            this.epIPadr.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.epChSel.SetError(this.groupBox2, resources.GetString("groupBox2.Error1"));
            this.groupBox2.Font = null;
            this.epIPadr.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.epIPadr.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding1"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtModelID
            // 
            this.txtModelID.AccessibleDescription = null;
            this.txtModelID.AccessibleName = null;
            resources.ApplyResources(this.txtModelID, "txtModelID");
            this.txtModelID.BackgroundImage = null;
            this.epChSel.SetError(this.txtModelID, resources.GetString("txtModelID.Error"));
            this.epIPadr.SetError(this.txtModelID, resources.GetString("txtModelID.Error1"));
            this.txtModelID.Font = null;
            this.epChSel.SetIconAlignment(this.txtModelID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtModelID.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.txtModelID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtModelID.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.txtModelID, ((int)(resources.GetObject("txtModelID.IconPadding"))));
            this.epIPadr.SetIconPadding(this.txtModelID, ((int)(resources.GetObject("txtModelID.IconPadding1"))));
            this.txtModelID.Name = "txtModelID";
            this.txtModelID.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.epIPadr.SetError(this.label1, resources.GetString("label1.Error"));
            this.epChSel.SetError(this.label1, resources.GetString("label1.Error1"));
            this.label1.Font = null;
            this.epChSel.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.epChSel.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding1"))));
            this.label1.Name = "label1";
            // 
            // cmdSelect
            // 
            this.cmdSelect.AccessibleDescription = null;
            this.cmdSelect.AccessibleName = null;
            resources.ApplyResources(this.cmdSelect, "cmdSelect");
            this.cmdSelect.BackgroundImage = null;
            this.epIPadr.SetError(this.cmdSelect, resources.GetString("cmdSelect.Error"));
            this.epChSel.SetError(this.cmdSelect, resources.GetString("cmdSelect.Error1"));
            this.cmdSelect.Font = null;
            this.epChSel.SetIconAlignment(this.cmdSelect, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdSelect.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.cmdSelect, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdSelect.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmdSelect, ((int)(resources.GetObject("cmdSelect.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmdSelect, ((int)(resources.GetObject("cmdSelect.IconPadding1"))));
            this.cmdSelect.Name = "cmdSelect";
            this.cmdSelect.UseVisualStyleBackColor = true;
            this.cmdSelect.Click += new System.EventHandler(this.cmdSelect_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.cmdNewIP);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cmdNewIP
            // 
            this.cmdNewIP.AccessibleDescription = null;
            this.cmdNewIP.AccessibleName = null;
            resources.ApplyResources(this.cmdNewIP, "cmdNewIP");
            this.cmdNewIP.BackgroundImage = null;
            this.epChSel.SetError(this.cmdNewIP, resources.GetString("cmdNewIP.Error"));
            this.epIPadr.SetError(this.cmdNewIP, resources.GetString("cmdNewIP.Error1"));
            this.cmdNewIP.Font = null;
            this.epIPadr.SetIconAlignment(this.cmdNewIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNewIP.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.cmdNewIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdNewIP.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmdNewIP, ((int)(resources.GetObject("cmdNewIP.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmdNewIP, ((int)(resources.GetObject("cmdNewIP.IconPadding1"))));
            this.cmdNewIP.Name = "cmdNewIP";
            this.cmdNewIP.UseVisualStyleBackColor = true;
            this.cmdNewIP.Click += new System.EventHandler(this.cmdNewIP_Click_1);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.txtDGW);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtMask);
            this.groupBox3.Controls.Add(this.txtNewIP);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.epIPadr.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
            this.epChSel.SetError(this.groupBox3, resources.GetString("groupBox3.Error1"));
            this.groupBox3.Font = null;
            this.epIPadr.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
            this.epIPadr.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding1"))));
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // txtDGW
            // 
            this.txtDGW.AccessibleDescription = null;
            this.txtDGW.AccessibleName = null;
            resources.ApplyResources(this.txtDGW, "txtDGW");
            this.txtDGW.BackgroundImage = null;
            this.epChSel.SetError(this.txtDGW, resources.GetString("txtDGW.Error"));
            this.epIPadr.SetError(this.txtDGW, resources.GetString("txtDGW.Error1"));
            this.txtDGW.Font = null;
            this.epChSel.SetIconAlignment(this.txtDGW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtDGW.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.txtDGW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtDGW.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.txtDGW, ((int)(resources.GetObject("txtDGW.IconPadding"))));
            this.epIPadr.SetIconPadding(this.txtDGW, ((int)(resources.GetObject("txtDGW.IconPadding1"))));
            this.txtDGW.Name = "txtDGW";
            this.txtDGW.Leave += new System.EventHandler(this.txtNewIP_Leave);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.epIPadr.SetError(this.label6, resources.GetString("label6.Error"));
            this.epChSel.SetError(this.label6, resources.GetString("label6.Error1"));
            this.label6.Font = null;
            this.epChSel.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.epChSel.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding1"))));
            this.label6.Name = "label6";
            // 
            // txtMask
            // 
            this.txtMask.AccessibleDescription = null;
            this.txtMask.AccessibleName = null;
            resources.ApplyResources(this.txtMask, "txtMask");
            this.txtMask.BackgroundImage = null;
            this.epChSel.SetError(this.txtMask, resources.GetString("txtMask.Error"));
            this.epIPadr.SetError(this.txtMask, resources.GetString("txtMask.Error1"));
            this.txtMask.Font = null;
            this.epChSel.SetIconAlignment(this.txtMask, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtMask.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.txtMask, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtMask.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.txtMask, ((int)(resources.GetObject("txtMask.IconPadding"))));
            this.epIPadr.SetIconPadding(this.txtMask, ((int)(resources.GetObject("txtMask.IconPadding1"))));
            this.txtMask.Name = "txtMask";
            this.txtMask.Leave += new System.EventHandler(this.txtNewIP_Leave);
            // 
            // txtNewIP
            // 
            this.txtNewIP.AccessibleDescription = null;
            this.txtNewIP.AccessibleName = null;
            resources.ApplyResources(this.txtNewIP, "txtNewIP");
            this.txtNewIP.BackgroundImage = null;
            this.epChSel.SetError(this.txtNewIP, resources.GetString("txtNewIP.Error"));
            this.epIPadr.SetError(this.txtNewIP, resources.GetString("txtNewIP.Error1"));
            this.txtNewIP.Font = null;
            this.epChSel.SetIconAlignment(this.txtNewIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtNewIP.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.txtNewIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtNewIP.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.txtNewIP, ((int)(resources.GetObject("txtNewIP.IconPadding"))));
            this.epIPadr.SetIconPadding(this.txtNewIP, ((int)(resources.GetObject("txtNewIP.IconPadding1"))));
            this.txtNewIP.Name = "txtNewIP";
            this.txtNewIP.Leave += new System.EventHandler(this.txtNewIP_Leave);
            this.txtNewIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewIP_KeyPress);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.epIPadr.SetError(this.label5, resources.GetString("label5.Error"));
            this.epChSel.SetError(this.label5, resources.GetString("label5.Error1"));
            this.label5.Font = null;
            this.epChSel.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.epChSel.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding1"))));
            this.label5.Name = "label5";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.epIPadr.SetError(this.label4, resources.GetString("label4.Error"));
            this.epChSel.SetError(this.label4, resources.GetString("label4.Error1"));
            this.label4.Font = null;
            this.epChSel.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.epChSel.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding1"))));
            this.label4.Name = "label4";
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleDescription = null;
            this.tabPage3.AccessibleName = null;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackgroundImage = null;
            this.tabPage3.Controls.Add(this.txtWriteSts);
            this.tabPage3.Controls.Add(this.progressBar1);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.cmdUpDate);
            this.tabPage3.Font = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // txtWriteSts
            // 
            this.txtWriteSts.AccessibleDescription = null;
            this.txtWriteSts.AccessibleName = null;
            resources.ApplyResources(this.txtWriteSts, "txtWriteSts");
            this.txtWriteSts.BackgroundImage = null;
            this.epChSel.SetError(this.txtWriteSts, resources.GetString("txtWriteSts.Error"));
            this.epIPadr.SetError(this.txtWriteSts, resources.GetString("txtWriteSts.Error1"));
            this.txtWriteSts.Font = null;
            this.epChSel.SetIconAlignment(this.txtWriteSts, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtWriteSts.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.txtWriteSts, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtWriteSts.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.txtWriteSts, ((int)(resources.GetObject("txtWriteSts.IconPadding"))));
            this.epIPadr.SetIconPadding(this.txtWriteSts, ((int)(resources.GetObject("txtWriteSts.IconPadding1"))));
            this.txtWriteSts.Name = "txtWriteSts";
            this.txtWriteSts.ReadOnly = true;
            // 
            // progressBar1
            // 
            this.progressBar1.AccessibleDescription = null;
            this.progressBar1.AccessibleName = null;
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.BackgroundImage = null;
            this.epIPadr.SetError(this.progressBar1, resources.GetString("progressBar1.Error"));
            this.epChSel.SetError(this.progressBar1, resources.GetString("progressBar1.Error1"));
            this.progressBar1.Font = null;
            this.epChSel.SetIconAlignment(this.progressBar1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("progressBar1.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.progressBar1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("progressBar1.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.progressBar1, ((int)(resources.GetObject("progressBar1.IconPadding"))));
            this.epChSel.SetIconPadding(this.progressBar1, ((int)(resources.GetObject("progressBar1.IconPadding1"))));
            this.progressBar1.Name = "progressBar1";
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.txtMotInfo);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cmbSelectVer);
            this.epIPadr.SetError(this.groupBox4, resources.GetString("groupBox4.Error"));
            this.epChSel.SetError(this.groupBox4, resources.GetString("groupBox4.Error1"));
            this.groupBox4.Font = null;
            this.epChSel.SetIconAlignment(this.groupBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox4.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.groupBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox4.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.groupBox4, ((int)(resources.GetObject("groupBox4.IconPadding"))));
            this.epIPadr.SetIconPadding(this.groupBox4, ((int)(resources.GetObject("groupBox4.IconPadding1"))));
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // txtMotInfo
            // 
            this.txtMotInfo.AccessibleDescription = null;
            this.txtMotInfo.AccessibleName = null;
            resources.ApplyResources(this.txtMotInfo, "txtMotInfo");
            this.txtMotInfo.BackgroundImage = null;
            this.epChSel.SetError(this.txtMotInfo, resources.GetString("txtMotInfo.Error"));
            this.epIPadr.SetError(this.txtMotInfo, resources.GetString("txtMotInfo.Error1"));
            this.txtMotInfo.Font = null;
            this.epChSel.SetIconAlignment(this.txtMotInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtMotInfo.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.txtMotInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtMotInfo.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.txtMotInfo, ((int)(resources.GetObject("txtMotInfo.IconPadding"))));
            this.epIPadr.SetIconPadding(this.txtMotInfo, ((int)(resources.GetObject("txtMotInfo.IconPadding1"))));
            this.txtMotInfo.Name = "txtMotInfo";
            this.txtMotInfo.ReadOnly = true;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.epIPadr.SetError(this.label8, resources.GetString("label8.Error"));
            this.epChSel.SetError(this.label8, resources.GetString("label8.Error1"));
            this.label8.Font = null;
            this.epChSel.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
            this.epChSel.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding1"))));
            this.label8.Name = "label8";
            // 
            // cmbSelectVer
            // 
            this.cmbSelectVer.AccessibleDescription = null;
            this.cmbSelectVer.AccessibleName = null;
            resources.ApplyResources(this.cmbSelectVer, "cmbSelectVer");
            this.cmbSelectVer.BackgroundImage = null;
            this.epIPadr.SetError(this.cmbSelectVer, resources.GetString("cmbSelectVer.Error"));
            this.epChSel.SetError(this.cmbSelectVer, resources.GetString("cmbSelectVer.Error1"));
            this.cmbSelectVer.Font = null;
            this.cmbSelectVer.FormattingEnabled = true;
            this.epIPadr.SetIconAlignment(this.cmbSelectVer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSelectVer.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.cmbSelectVer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSelectVer.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmbSelectVer, ((int)(resources.GetObject("cmbSelectVer.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmbSelectVer, ((int)(resources.GetObject("cmbSelectVer.IconPadding1"))));
            this.cmbSelectVer.Name = "cmbSelectVer";
            this.cmbSelectVer.SelectedIndexChanged += new System.EventHandler(this.cmbSelectVer_SelectedIndexChanged);
            // 
            // cmdUpDate
            // 
            this.cmdUpDate.AccessibleDescription = null;
            this.cmdUpDate.AccessibleName = null;
            resources.ApplyResources(this.cmdUpDate, "cmdUpDate");
            this.cmdUpDate.BackgroundImage = null;
            this.epIPadr.SetError(this.cmdUpDate, resources.GetString("cmdUpDate.Error"));
            this.epChSel.SetError(this.cmdUpDate, resources.GetString("cmdUpDate.Error1"));
            this.cmdUpDate.Font = null;
            this.epChSel.SetIconAlignment(this.cmdUpDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdUpDate.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.cmdUpDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdUpDate.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmdUpDate, ((int)(resources.GetObject("cmdUpDate.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmdUpDate, ((int)(resources.GetObject("cmdUpDate.IconPadding1"))));
            this.cmdUpDate.Name = "cmdUpDate";
            this.cmdUpDate.UseVisualStyleBackColor = true;
            this.cmdUpDate.Click += new System.EventHandler(this.cmdUpDate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmdSerch);
            this.groupBox1.Controls.Add(this.cmbCh);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtIPAddr);
            this.epIPadr.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.epChSel.SetError(this.groupBox1, resources.GetString("groupBox1.Error1"));
            this.groupBox1.Font = null;
            this.epIPadr.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.epIPadr.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding1"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.epIPadr.SetError(this.label3, resources.GetString("label3.Error"));
            this.epChSel.SetError(this.label3, resources.GetString("label3.Error1"));
            this.label3.Font = null;
            this.epChSel.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.epChSel.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding1"))));
            this.label3.Name = "label3";
            // 
            // cmdSerch
            // 
            this.cmdSerch.AccessibleDescription = null;
            this.cmdSerch.AccessibleName = null;
            resources.ApplyResources(this.cmdSerch, "cmdSerch");
            this.cmdSerch.BackgroundImage = null;
            this.epIPadr.SetError(this.cmdSerch, resources.GetString("cmdSerch.Error"));
            this.epChSel.SetError(this.cmdSerch, resources.GetString("cmdSerch.Error1"));
            this.cmdSerch.Font = null;
            this.epChSel.SetIconAlignment(this.cmdSerch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdSerch.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.cmdSerch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdSerch.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmdSerch, ((int)(resources.GetObject("cmdSerch.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmdSerch, ((int)(resources.GetObject("cmdSerch.IconPadding1"))));
            this.cmdSerch.Name = "cmdSerch";
            this.cmdSerch.UseVisualStyleBackColor = true;
            this.cmdSerch.Click += new System.EventHandler(this.cmdSerch_Click);
            // 
            // cmbCh
            // 
            this.cmbCh.AccessibleDescription = null;
            this.cmbCh.AccessibleName = null;
            resources.ApplyResources(this.cmbCh, "cmbCh");
            this.cmbCh.BackgroundImage = null;
            this.epIPadr.SetError(this.cmbCh, resources.GetString("cmbCh.Error"));
            this.epChSel.SetError(this.cmbCh, resources.GetString("cmbCh.Error1"));
            this.cmbCh.Font = null;
            this.cmbCh.FormattingEnabled = true;
            this.epIPadr.SetIconAlignment(this.cmbCh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCh.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.cmbCh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCh.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmbCh, ((int)(resources.GetObject("cmbCh.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmbCh, ((int)(resources.GetObject("cmbCh.IconPadding1"))));
            this.cmbCh.Name = "cmbCh";
            this.cmbCh.SelectedIndexChanged += new System.EventHandler(this.cmbCh_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.epIPadr.SetError(this.label2, resources.GetString("label2.Error"));
            this.epChSel.SetError(this.label2, resources.GetString("label2.Error1"));
            this.label2.Font = null;
            this.epChSel.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.epChSel.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding1"))));
            this.label2.Name = "label2";
            // 
            // txtIPAddr
            // 
            this.txtIPAddr.AccessibleDescription = null;
            this.txtIPAddr.AccessibleName = null;
            resources.ApplyResources(this.txtIPAddr, "txtIPAddr");
            this.txtIPAddr.BackgroundImage = null;
            this.epChSel.SetError(this.txtIPAddr, resources.GetString("txtIPAddr.Error"));
            this.epIPadr.SetError(this.txtIPAddr, resources.GetString("txtIPAddr.Error1"));
            this.txtIPAddr.Font = null;
            this.epChSel.SetIconAlignment(this.txtIPAddr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtIPAddr.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.txtIPAddr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtIPAddr.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.txtIPAddr, ((int)(resources.GetObject("txtIPAddr.IconPadding"))));
            this.epIPadr.SetIconPadding(this.txtIPAddr, ((int)(resources.GetObject("txtIPAddr.IconPadding1"))));
            this.txtIPAddr.Name = "txtIPAddr";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "*.mot";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.buttonLANConnection);
            this.groupBox5.Controls.Add(this.cmbVisa);
            this.groupBox5.Controls.Add(this.labVisa);
            this.groupBox5.Controls.Add(this.cmbDriver);
            this.groupBox5.Controls.Add(this.labDriver);
            this.groupBox5.Controls.Add(this.cmbMaxCh);
            this.groupBox5.Controls.Add(this.labMaxChNo);
            this.epIPadr.SetError(this.groupBox5, resources.GetString("groupBox5.Error"));
            this.epChSel.SetError(this.groupBox5, resources.GetString("groupBox5.Error1"));
            this.groupBox5.Font = null;
            this.epIPadr.SetIconAlignment(this.groupBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox5.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.groupBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox5.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.groupBox5, ((int)(resources.GetObject("groupBox5.IconPadding"))));
            this.epIPadr.SetIconPadding(this.groupBox5, ((int)(resources.GetObject("groupBox5.IconPadding1"))));
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // buttonLANConnection
            // 
            this.buttonLANConnection.AccessibleDescription = null;
            this.buttonLANConnection.AccessibleName = null;
            resources.ApplyResources(this.buttonLANConnection, "buttonLANConnection");
            this.buttonLANConnection.BackgroundImage = null;
            this.epIPadr.SetError(this.buttonLANConnection, resources.GetString("buttonLANConnection.Error"));
            this.epChSel.SetError(this.buttonLANConnection, resources.GetString("buttonLANConnection.Error1"));
            this.epChSel.SetIconAlignment(this.buttonLANConnection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonLANConnection.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.buttonLANConnection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonLANConnection.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.buttonLANConnection, ((int)(resources.GetObject("buttonLANConnection.IconPadding"))));
            this.epIPadr.SetIconPadding(this.buttonLANConnection, ((int)(resources.GetObject("buttonLANConnection.IconPadding1"))));
            this.buttonLANConnection.Name = "buttonLANConnection";
            this.buttonLANConnection.UseVisualStyleBackColor = true;
            this.buttonLANConnection.Click += new System.EventHandler(this.buttonLANConnection_Click);
            // 
            // cmbVisa
            // 
            this.cmbVisa.AccessibleDescription = null;
            this.cmbVisa.AccessibleName = null;
            resources.ApplyResources(this.cmbVisa, "cmbVisa");
            this.cmbVisa.BackgroundImage = null;
            this.epIPadr.SetError(this.cmbVisa, resources.GetString("cmbVisa.Error"));
            this.epChSel.SetError(this.cmbVisa, resources.GetString("cmbVisa.Error1"));
            this.cmbVisa.Font = null;
            this.cmbVisa.FormattingEnabled = true;
            this.epIPadr.SetIconAlignment(this.cmbVisa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbVisa.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.cmbVisa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbVisa.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmbVisa, ((int)(resources.GetObject("cmbVisa.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmbVisa, ((int)(resources.GetObject("cmbVisa.IconPadding1"))));
            this.cmbVisa.Name = "cmbVisa";
            // 
            // labVisa
            // 
            this.labVisa.AccessibleDescription = null;
            this.labVisa.AccessibleName = null;
            resources.ApplyResources(this.labVisa, "labVisa");
            this.epIPadr.SetError(this.labVisa, resources.GetString("labVisa.Error"));
            this.epChSel.SetError(this.labVisa, resources.GetString("labVisa.Error1"));
            this.labVisa.Font = null;
            this.epIPadr.SetIconAlignment(this.labVisa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labVisa.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.labVisa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labVisa.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.labVisa, ((int)(resources.GetObject("labVisa.IconPadding"))));
            this.epIPadr.SetIconPadding(this.labVisa, ((int)(resources.GetObject("labVisa.IconPadding1"))));
            this.labVisa.Name = "labVisa";
            // 
            // cmbDriver
            // 
            this.cmbDriver.AccessibleDescription = null;
            this.cmbDriver.AccessibleName = null;
            resources.ApplyResources(this.cmbDriver, "cmbDriver");
            this.cmbDriver.BackgroundImage = null;
            this.epIPadr.SetError(this.cmbDriver, resources.GetString("cmbDriver.Error"));
            this.epChSel.SetError(this.cmbDriver, resources.GetString("cmbDriver.Error1"));
            this.cmbDriver.Font = null;
            this.cmbDriver.FormattingEnabled = true;
            this.epIPadr.SetIconAlignment(this.cmbDriver, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbDriver.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.cmbDriver, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbDriver.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmbDriver, ((int)(resources.GetObject("cmbDriver.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmbDriver, ((int)(resources.GetObject("cmbDriver.IconPadding1"))));
            this.cmbDriver.Name = "cmbDriver";
            // 
            // labDriver
            // 
            this.labDriver.AccessibleDescription = null;
            this.labDriver.AccessibleName = null;
            resources.ApplyResources(this.labDriver, "labDriver");
            this.epIPadr.SetError(this.labDriver, resources.GetString("labDriver.Error"));
            this.epChSel.SetError(this.labDriver, resources.GetString("labDriver.Error1"));
            this.labDriver.Font = null;
            this.epChSel.SetIconAlignment(this.labDriver, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labDriver.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.labDriver, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labDriver.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.labDriver, ((int)(resources.GetObject("labDriver.IconPadding"))));
            this.epChSel.SetIconPadding(this.labDriver, ((int)(resources.GetObject("labDriver.IconPadding1"))));
            this.labDriver.Name = "labDriver";
            // 
            // cmbMaxCh
            // 
            this.cmbMaxCh.AccessibleDescription = null;
            this.cmbMaxCh.AccessibleName = null;
            resources.ApplyResources(this.cmbMaxCh, "cmbMaxCh");
            this.cmbMaxCh.BackgroundImage = null;
            this.cmbMaxCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.epIPadr.SetError(this.cmbMaxCh, resources.GetString("cmbMaxCh.Error"));
            this.epChSel.SetError(this.cmbMaxCh, resources.GetString("cmbMaxCh.Error1"));
            this.cmbMaxCh.Font = null;
            this.cmbMaxCh.FormattingEnabled = true;
            this.epIPadr.SetIconAlignment(this.cmbMaxCh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbMaxCh.IconAlignment"))));
            this.epChSel.SetIconAlignment(this.cmbMaxCh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbMaxCh.IconAlignment1"))));
            this.epChSel.SetIconPadding(this.cmbMaxCh, ((int)(resources.GetObject("cmbMaxCh.IconPadding"))));
            this.epIPadr.SetIconPadding(this.cmbMaxCh, ((int)(resources.GetObject("cmbMaxCh.IconPadding1"))));
            this.cmbMaxCh.Name = "cmbMaxCh";
            this.cmbMaxCh.SelectedIndexChanged += new System.EventHandler(this.cmbMaxCh_SelectedIndexChanged);
            // 
            // labMaxChNo
            // 
            this.labMaxChNo.AccessibleDescription = null;
            this.labMaxChNo.AccessibleName = null;
            resources.ApplyResources(this.labMaxChNo, "labMaxChNo");
            this.epIPadr.SetError(this.labMaxChNo, resources.GetString("labMaxChNo.Error"));
            this.epChSel.SetError(this.labMaxChNo, resources.GetString("labMaxChNo.Error1"));
            this.labMaxChNo.Font = null;
            this.epChSel.SetIconAlignment(this.labMaxChNo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMaxChNo.IconAlignment"))));
            this.epIPadr.SetIconAlignment(this.labMaxChNo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labMaxChNo.IconAlignment1"))));
            this.epIPadr.SetIconPadding(this.labMaxChNo, ((int)(resources.GetObject("labMaxChNo.IconPadding"))));
            this.epChSel.SetIconPadding(this.labMaxChNo, ((int)(resources.GetObject("labMaxChNo.IconPadding1"))));
            this.labMaxChNo.Name = "labMaxChNo";
            // 
            // epIPadr
            // 
            this.epIPadr.ContainerControl = this;
            resources.ApplyResources(this.epIPadr, "epIPadr");
            // 
            // epChSel
            // 
            this.epChSel.ContainerControl = this;
            resources.ApplyResources(this.epChSel, "epChSel");
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // FormMain
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epIPadr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epChSel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button cmdSelect;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtModelID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtIPAddr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdSerch;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbCh;
        private System.Windows.Forms.Button cmdModelIdSend;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.TextBox txtNewIP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button cmdNewIP;
        private System.Windows.Forms.TextBox txtDGW;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button cmdUpDate;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TextBox txtWriteSts;
        private System.Windows.Forms.ComboBox cmbSelectVer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMotInfo;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox cmbMaxCh;
        private System.Windows.Forms.Label labMaxChNo;
        private System.Windows.Forms.ComboBox cmbVisa;
        private System.Windows.Forms.Label labVisa;
        private System.Windows.Forms.ComboBox cmbDriver;
        private System.Windows.Forms.Label labDriver;
        private System.Windows.Forms.ErrorProvider epIPadr;
        private System.Windows.Forms.ErrorProvider epChSel;
        private System.Windows.Forms.ToolStripMenuItem onlineHelpToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button buttonLANConnection;
    }
}
