namespace BxTestCond
{
    partial class UiProtectEx1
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProtectEx1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelEnableOp = new System.Windows.Forms.Label();
            this.gridVoltTempEnable = new System.Windows.Forms.DataGridView();
            this.Term = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Volt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Temp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OpGroupEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.termDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opVoltEnableDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.opTempEnableDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.opGroupEnableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.kiTermDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiOpVoltEnableDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiOpTempEnableDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiOpGroupEnableDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pfx2500DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripCellMeasSub = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCellMeasSubCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellMeasSubAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellMeasSubAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.bsOp01Meas = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStripCellSotp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCellSotpCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSotpAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSotpAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.imageCopy = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripCellSovp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCellSovpCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.labelCellProtect = new System.Windows.Forms.Label();
            this.bsOp01Otp = new System.Windows.Forms.BindingSource(this.components);
            this.bsOp01Ovp = new System.Windows.Forms.BindingSource(this.components);
            this.epOp01Uvp = new System.Windows.Forms.ErrorProvider(this.components);
            this.gridOp01Otp = new System.Windows.Forms.DataGridView();
            this.termDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ProtectValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelOp01OtpBtn = new System.Windows.Forms.Panel();
            this.buttonOp01OtpCopy = new System.Windows.Forms.Button();
            this.buttonOp01OtpPaste = new System.Windows.Forms.Button();
            this.panelOp01GridBase = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelOp01OvpBtn = new System.Windows.Forms.Panel();
            this.labelUB = new System.Windows.Forms.Label();
            this.buttonOp01OvpCopy = new System.Windows.Forms.Button();
            this.buttonOp01OvpPaste = new System.Windows.Forms.Button();
            this.gridOp01Ovp = new System.Windows.Forms.DataGridView();
            this.termDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ProtectOVPValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProtectUVPValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UBEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.epOp01Otp = new System.Windows.Forms.ErrorProvider(this.components);
            this.epOp01Ovp = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridVoltTempEnable)).BeginInit();
            this.contextMenuStripCellMeasSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOp01Meas)).BeginInit();
            this.contextMenuStripCellSotp.SuspendLayout();
            this.contextMenuStripCellSovp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOp01Otp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOp01Ovp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epOp01Uvp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOp01Otp)).BeginInit();
            this.panelOp01OtpBtn.SuspendLayout();
            this.panelOp01GridBase.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelOp01OvpBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOp01Ovp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epOp01Otp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epOp01Ovp)).BeginInit();
            this.SuspendLayout();
            // 
            // labelEnableOp
            // 
            resources.ApplyResources(this.labelEnableOp, "labelEnableOp");
            this.labelEnableOp.Name = "labelEnableOp";
            // 
            // gridVoltTempEnable
            // 
            this.gridVoltTempEnable.AllowUserToOrderColumns = true;
            this.gridVoltTempEnable.AllowUserToResizeRows = false;
            this.gridVoltTempEnable.AutoGenerateColumns = false;
            this.gridVoltTempEnable.BackgroundColor = System.Drawing.Color.White;
            this.gridVoltTempEnable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridVoltTempEnable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.gridVoltTempEnable, "gridVoltTempEnable");
            this.gridVoltTempEnable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridVoltTempEnable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Term,
            this.Volt,
            this.Temp,
            this.OpGroupEnable,
            this.termDataGridViewTextBoxColumn2,
            this.opVoltEnableDataGridViewCheckBoxColumn1,
            this.opTempEnableDataGridViewCheckBoxColumn1,
            this.opGroupEnableDataGridViewCheckBoxColumn,
            this.kiTermDataGridViewTextBoxColumn1,
            this.kiOpVoltEnableDataGridViewTextBoxColumn1,
            this.kiOpTempEnableDataGridViewTextBoxColumn1,
            this.kiOpGroupEnableDataGridViewTextBoxColumn,
            this.errorDataGridViewTextBoxColumn1,
            this.pfx2500DataGridViewTextBoxColumn1});
            this.gridVoltTempEnable.ContextMenuStrip = this.contextMenuStripCellMeasSub;
            this.gridVoltTempEnable.DataSource = this.bsOp01Meas;
            this.gridVoltTempEnable.MultiSelect = false;
            this.gridVoltTempEnable.Name = "gridVoltTempEnable";
            this.gridVoltTempEnable.RowHeadersVisible = false;
            this.gridVoltTempEnable.RowTemplate.Height = 21;
            this.gridVoltTempEnable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridVoltTempEnable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridVoltTempEnable_CellContentClick);
            // 
            // Term
            // 
            this.Term.DataPropertyName = "Term";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Term.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Term, "Term");
            this.Term.Name = "Term";
            this.Term.ReadOnly = true;
            this.Term.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Term.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Volt
            // 
            this.Volt.DataPropertyName = "OpVoltEnable";
            resources.ApplyResources(this.Volt, "Volt");
            this.Volt.Name = "Volt";
            this.Volt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Temp
            // 
            this.Temp.DataPropertyName = "OpTempEnable";
            resources.ApplyResources(this.Temp, "Temp");
            this.Temp.Name = "Temp";
            this.Temp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // OpGroupEnable
            // 
            this.OpGroupEnable.DataPropertyName = "OpGroupEnable";
            resources.ApplyResources(this.OpGroupEnable, "OpGroupEnable");
            this.OpGroupEnable.Name = "OpGroupEnable";
            this.OpGroupEnable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // termDataGridViewTextBoxColumn2
            // 
            this.termDataGridViewTextBoxColumn2.DataPropertyName = "Term";
            resources.ApplyResources(this.termDataGridViewTextBoxColumn2, "termDataGridViewTextBoxColumn2");
            this.termDataGridViewTextBoxColumn2.Name = "termDataGridViewTextBoxColumn2";
            // 
            // opVoltEnableDataGridViewCheckBoxColumn1
            // 
            this.opVoltEnableDataGridViewCheckBoxColumn1.DataPropertyName = "OpVoltEnable";
            resources.ApplyResources(this.opVoltEnableDataGridViewCheckBoxColumn1, "opVoltEnableDataGridViewCheckBoxColumn1");
            this.opVoltEnableDataGridViewCheckBoxColumn1.Name = "opVoltEnableDataGridViewCheckBoxColumn1";
            // 
            // opTempEnableDataGridViewCheckBoxColumn1
            // 
            this.opTempEnableDataGridViewCheckBoxColumn1.DataPropertyName = "OpTempEnable";
            resources.ApplyResources(this.opTempEnableDataGridViewCheckBoxColumn1, "opTempEnableDataGridViewCheckBoxColumn1");
            this.opTempEnableDataGridViewCheckBoxColumn1.Name = "opTempEnableDataGridViewCheckBoxColumn1";
            // 
            // opGroupEnableDataGridViewCheckBoxColumn
            // 
            this.opGroupEnableDataGridViewCheckBoxColumn.DataPropertyName = "OpGroupEnable";
            resources.ApplyResources(this.opGroupEnableDataGridViewCheckBoxColumn, "opGroupEnableDataGridViewCheckBoxColumn");
            this.opGroupEnableDataGridViewCheckBoxColumn.Name = "opGroupEnableDataGridViewCheckBoxColumn";
            // 
            // kiTermDataGridViewTextBoxColumn1
            // 
            this.kiTermDataGridViewTextBoxColumn1.DataPropertyName = "kiTerm";
            resources.ApplyResources(this.kiTermDataGridViewTextBoxColumn1, "kiTermDataGridViewTextBoxColumn1");
            this.kiTermDataGridViewTextBoxColumn1.Name = "kiTermDataGridViewTextBoxColumn1";
            // 
            // kiOpVoltEnableDataGridViewTextBoxColumn1
            // 
            this.kiOpVoltEnableDataGridViewTextBoxColumn1.DataPropertyName = "kiOpVoltEnable";
            resources.ApplyResources(this.kiOpVoltEnableDataGridViewTextBoxColumn1, "kiOpVoltEnableDataGridViewTextBoxColumn1");
            this.kiOpVoltEnableDataGridViewTextBoxColumn1.Name = "kiOpVoltEnableDataGridViewTextBoxColumn1";
            // 
            // kiOpTempEnableDataGridViewTextBoxColumn1
            // 
            this.kiOpTempEnableDataGridViewTextBoxColumn1.DataPropertyName = "kiOpTempEnable";
            resources.ApplyResources(this.kiOpTempEnableDataGridViewTextBoxColumn1, "kiOpTempEnableDataGridViewTextBoxColumn1");
            this.kiOpTempEnableDataGridViewTextBoxColumn1.Name = "kiOpTempEnableDataGridViewTextBoxColumn1";
            // 
            // kiOpGroupEnableDataGridViewTextBoxColumn
            // 
            this.kiOpGroupEnableDataGridViewTextBoxColumn.DataPropertyName = "kiOpGroupEnable";
            resources.ApplyResources(this.kiOpGroupEnableDataGridViewTextBoxColumn, "kiOpGroupEnableDataGridViewTextBoxColumn");
            this.kiOpGroupEnableDataGridViewTextBoxColumn.Name = "kiOpGroupEnableDataGridViewTextBoxColumn";
            // 
            // errorDataGridViewTextBoxColumn1
            // 
            this.errorDataGridViewTextBoxColumn1.DataPropertyName = "Error";
            resources.ApplyResources(this.errorDataGridViewTextBoxColumn1, "errorDataGridViewTextBoxColumn1");
            this.errorDataGridViewTextBoxColumn1.Name = "errorDataGridViewTextBoxColumn1";
            this.errorDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // pfx2500DataGridViewTextBoxColumn1
            // 
            this.pfx2500DataGridViewTextBoxColumn1.DataPropertyName = "Pfx2500";
            resources.ApplyResources(this.pfx2500DataGridViewTextBoxColumn1, "pfx2500DataGridViewTextBoxColumn1");
            this.pfx2500DataGridViewTextBoxColumn1.Name = "pfx2500DataGridViewTextBoxColumn1";
            // 
            // contextMenuStripCellMeasSub
            // 
            this.contextMenuStripCellMeasSub.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCellMeasSubCopyToAllChannel,
            this.toolStripMenuCellMeasSubAllCheck,
            this.toolStripMenuCellMeasSubAllUnCheck});
            this.contextMenuStripCellMeasSub.Name = "contextMenuStripCellCond";
            resources.ApplyResources(this.contextMenuStripCellMeasSub, "contextMenuStripCellMeasSub");
            // 
            // toolStripMenuCellMeasSubCopyToAllChannel
            // 
            this.toolStripMenuCellMeasSubCopyToAllChannel.Name = "toolStripMenuCellMeasSubCopyToAllChannel";
            resources.ApplyResources(this.toolStripMenuCellMeasSubCopyToAllChannel, "toolStripMenuCellMeasSubCopyToAllChannel");
            this.toolStripMenuCellMeasSubCopyToAllChannel.Click += new System.EventHandler(this.toolStripMenuCellMeasSubCopyToAllChannel_Click);
            // 
            // toolStripMenuCellMeasSubAllCheck
            // 
            this.toolStripMenuCellMeasSubAllCheck.Name = "toolStripMenuCellMeasSubAllCheck";
            resources.ApplyResources(this.toolStripMenuCellMeasSubAllCheck, "toolStripMenuCellMeasSubAllCheck");
            this.toolStripMenuCellMeasSubAllCheck.Click += new System.EventHandler(this.toolStripMenuCellMeasSubAllCheck_Click);
            // 
            // toolStripMenuCellMeasSubAllUnCheck
            // 
            this.toolStripMenuCellMeasSubAllUnCheck.Name = "toolStripMenuCellMeasSubAllUnCheck";
            resources.ApplyResources(this.toolStripMenuCellMeasSubAllUnCheck, "toolStripMenuCellMeasSubAllUnCheck");
            this.toolStripMenuCellMeasSubAllUnCheck.Click += new System.EventHandler(this.toolStripMenuCellMeasSubAllUnCheck_Click);
            // 
            // bsOp01Meas
            // 
            this.bsOp01Meas.AllowNew = false;
            this.bsOp01Meas.DataSource = typeof(ConditionModel.Op01Measure);
            // 
            // contextMenuStripCellSotp
            // 
            this.contextMenuStripCellSotp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCellSotpCopyToAllChannel,
            this.toolStripMenuCellSotpAllCheck,
            this.toolStripMenuCellSotpAllUnCheck});
            this.contextMenuStripCellSotp.Name = "contextMenuStripCellCond";
            resources.ApplyResources(this.contextMenuStripCellSotp, "contextMenuStripCellSotp");
            // 
            // toolStripMenuCellSotpCopyToAllChannel
            // 
            this.toolStripMenuCellSotpCopyToAllChannel.Name = "toolStripMenuCellSotpCopyToAllChannel";
            resources.ApplyResources(this.toolStripMenuCellSotpCopyToAllChannel, "toolStripMenuCellSotpCopyToAllChannel");
            this.toolStripMenuCellSotpCopyToAllChannel.Click += new System.EventHandler(this.toolStripMenuCellSotpCopyToAllChannel_Click);
            // 
            // toolStripMenuCellSotpAllCheck
            // 
            this.toolStripMenuCellSotpAllCheck.Name = "toolStripMenuCellSotpAllCheck";
            resources.ApplyResources(this.toolStripMenuCellSotpAllCheck, "toolStripMenuCellSotpAllCheck");
            this.toolStripMenuCellSotpAllCheck.Click += new System.EventHandler(this.toolStripMenuCellSotpAllCheck_Click);
            // 
            // toolStripMenuCellSotpAllUnCheck
            // 
            this.toolStripMenuCellSotpAllUnCheck.Name = "toolStripMenuCellSotpAllUnCheck";
            resources.ApplyResources(this.toolStripMenuCellSotpAllUnCheck, "toolStripMenuCellSotpAllUnCheck");
            this.toolStripMenuCellSotpAllUnCheck.Click += new System.EventHandler(this.toolStripMenuCellSotpAllUnCheck_Click);
            // 
            // imageCopy
            // 
            this.imageCopy.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCopy.ImageStream")));
            this.imageCopy.TransparentColor = System.Drawing.Color.Magenta;
            this.imageCopy.Images.SetKeyName(0, "Copy.bmp");
            this.imageCopy.Images.SetKeyName(1, "Paste.bmp");
            // 
            // contextMenuStripCellSovp
            // 
            this.contextMenuStripCellSovp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCellSovpCopyToAllChannel,
            this.toolStripMenuCellSovpAllCheck,
            this.toolStripMenuCellSovpAllUnCheck,
            this.toolStripMenuCellSovpAllCheckUnbal,
            this.toolStripMenuCellSovpAllUnCheckUnbal});
            this.contextMenuStripCellSovp.Name = "contextMenuStripCellCond";
            resources.ApplyResources(this.contextMenuStripCellSovp, "contextMenuStripCellSovp");
            // 
            // toolStripMenuCellSovpCopyToAllChannel
            // 
            this.toolStripMenuCellSovpCopyToAllChannel.Name = "toolStripMenuCellSovpCopyToAllChannel";
            resources.ApplyResources(this.toolStripMenuCellSovpCopyToAllChannel, "toolStripMenuCellSovpCopyToAllChannel");
            this.toolStripMenuCellSovpCopyToAllChannel.Click += new System.EventHandler(this.toolStripMenuCellSovpCopyToAllChannel_Click);
            // 
            // toolStripMenuCellSovpAllCheck
            // 
            this.toolStripMenuCellSovpAllCheck.Name = "toolStripMenuCellSovpAllCheck";
            resources.ApplyResources(this.toolStripMenuCellSovpAllCheck, "toolStripMenuCellSovpAllCheck");
            this.toolStripMenuCellSovpAllCheck.Click += new System.EventHandler(this.toolStripMenuCellSovpAllCheck_Click);
            // 
            // toolStripMenuCellSovpAllUnCheck
            // 
            this.toolStripMenuCellSovpAllUnCheck.Name = "toolStripMenuCellSovpAllUnCheck";
            resources.ApplyResources(this.toolStripMenuCellSovpAllUnCheck, "toolStripMenuCellSovpAllUnCheck");
            this.toolStripMenuCellSovpAllUnCheck.Click += new System.EventHandler(this.toolStripMenuCellSovpAllUnCheck_Click);
            // 
            // toolStripMenuCellSovpAllCheckUnbal
            // 
            this.toolStripMenuCellSovpAllCheckUnbal.Name = "toolStripMenuCellSovpAllCheckUnbal";
            resources.ApplyResources(this.toolStripMenuCellSovpAllCheckUnbal, "toolStripMenuCellSovpAllCheckUnbal");
            this.toolStripMenuCellSovpAllCheckUnbal.Click += new System.EventHandler(this.toolStripMenuCellSovpAllCheckUnbal_Click);
            // 
            // toolStripMenuCellSovpAllUnCheckUnbal
            // 
            this.toolStripMenuCellSovpAllUnCheckUnbal.Name = "toolStripMenuCellSovpAllUnCheckUnbal";
            resources.ApplyResources(this.toolStripMenuCellSovpAllUnCheckUnbal, "toolStripMenuCellSovpAllUnCheckUnbal");
            this.toolStripMenuCellSovpAllUnCheckUnbal.Click += new System.EventHandler(this.toolStripMenuCellSovpAllUnCheckUnbal_Click);
            // 
            // labelCellProtect
            // 
            this.epOp01Otp.SetIconAlignment(this.labelCellProtect, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCellProtect.IconAlignment"))));
            resources.ApplyResources(this.labelCellProtect, "labelCellProtect");
            this.labelCellProtect.Name = "labelCellProtect";
            // 
            // bsOp01Otp
            // 
            this.bsOp01Otp.DataSource = typeof(ConditionModel.ProtectionTemp);
            // 
            // bsOp01Ovp
            // 
            this.bsOp01Ovp.DataSource = typeof(ConditionModel.ProtectionVolt);
            // 
            // epOp01Uvp
            // 
            this.epOp01Uvp.ContainerControl = this;
            // 
            // gridOp01Otp
            // 
            this.gridOp01Otp.AllowUserToAddRows = false;
            this.gridOp01Otp.AllowUserToDeleteRows = false;
            this.gridOp01Otp.AllowUserToResizeRows = false;
            this.gridOp01Otp.AutoGenerateColumns = false;
            this.gridOp01Otp.BackgroundColor = System.Drawing.Color.White;
            this.gridOp01Otp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridOp01Otp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridOp01Otp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOp01Otp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn3,
            this.dataGridViewCheckBoxColumn2,
            this.ProtectValue});
            this.gridOp01Otp.ContextMenuStrip = this.contextMenuStripCellSotp;
            this.gridOp01Otp.DataSource = this.bsOp01Otp;
            resources.ApplyResources(this.gridOp01Otp, "gridOp01Otp");
            this.epOp01Otp.SetIconAlignment(this.gridOp01Otp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridOp01Otp.IconAlignment"))));
            this.epOp01Ovp.SetIconAlignment(this.gridOp01Otp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridOp01Otp.IconAlignment1"))));
            this.epOp01Uvp.SetIconAlignment(this.gridOp01Otp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridOp01Otp.IconAlignment2"))));
            this.gridOp01Otp.MultiSelect = false;
            this.gridOp01Otp.Name = "gridOp01Otp";
            this.gridOp01Otp.RowHeadersVisible = false;
            this.gridOp01Otp.RowTemplate.Height = 21;
            this.gridOp01Otp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOp01Otp.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridOp01Otp_CellContentClick);
            // 
            // termDataGridViewTextBoxColumn3
            // 
            this.termDataGridViewTextBoxColumn3.DataPropertyName = "Term";
            resources.ApplyResources(this.termDataGridViewTextBoxColumn3, "termDataGridViewTextBoxColumn3");
            this.termDataGridViewTextBoxColumn3.Name = "termDataGridViewTextBoxColumn3";
            this.termDataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termDataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "Enable";
            resources.ApplyResources(this.dataGridViewCheckBoxColumn2, "dataGridViewCheckBoxColumn2");
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            // 
            // ProtectValue
            // 
            this.ProtectValue.DataPropertyName = "ProtectValue";
            resources.ApplyResources(this.ProtectValue, "ProtectValue");
            this.ProtectValue.Name = "ProtectValue";
            this.ProtectValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelOp01OtpBtn
            // 
            this.panelOp01OtpBtn.Controls.Add(this.buttonOp01OtpCopy);
            this.panelOp01OtpBtn.Controls.Add(this.buttonOp01OtpPaste);
            resources.ApplyResources(this.panelOp01OtpBtn, "panelOp01OtpBtn");
            this.epOp01Otp.SetIconAlignment(this.panelOp01OtpBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOp01OtpBtn.IconAlignment"))));
            this.epOp01Ovp.SetIconAlignment(this.panelOp01OtpBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOp01OtpBtn.IconAlignment1"))));
            this.epOp01Uvp.SetIconAlignment(this.panelOp01OtpBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOp01OtpBtn.IconAlignment2"))));
            this.panelOp01OtpBtn.Name = "panelOp01OtpBtn";
            // 
            // buttonOp01OtpCopy
            // 
            this.epOp01Otp.SetIconAlignment(this.buttonOp01OtpCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OtpCopy.IconAlignment"))));
            this.epOp01Ovp.SetIconAlignment(this.buttonOp01OtpCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OtpCopy.IconAlignment1"))));
            this.epOp01Uvp.SetIconAlignment(this.buttonOp01OtpCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OtpCopy.IconAlignment2"))));
            resources.ApplyResources(this.buttonOp01OtpCopy, "buttonOp01OtpCopy");
            this.buttonOp01OtpCopy.ImageList = this.imageCopy;
            this.buttonOp01OtpCopy.Name = "buttonOp01OtpCopy";
            this.buttonOp01OtpCopy.UseVisualStyleBackColor = true;
            this.buttonOp01OtpCopy.Click += new System.EventHandler(this.buttonOp01_Copy_Click);
            // 
            // buttonOp01OtpPaste
            // 
            this.epOp01Otp.SetIconAlignment(this.buttonOp01OtpPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OtpPaste.IconAlignment"))));
            this.epOp01Ovp.SetIconAlignment(this.buttonOp01OtpPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OtpPaste.IconAlignment1"))));
            this.epOp01Uvp.SetIconAlignment(this.buttonOp01OtpPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OtpPaste.IconAlignment2"))));
            resources.ApplyResources(this.buttonOp01OtpPaste, "buttonOp01OtpPaste");
            this.buttonOp01OtpPaste.ImageList = this.imageCopy;
            this.buttonOp01OtpPaste.Name = "buttonOp01OtpPaste";
            this.buttonOp01OtpPaste.UseVisualStyleBackColor = true;
            this.buttonOp01OtpPaste.Click += new System.EventHandler(this.buttonOp01_Paste_Click);
            // 
            // panelOp01GridBase
            // 
            this.panelOp01GridBase.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panelOp01GridBase, "panelOp01GridBase");
            this.epOp01Otp.SetIconAlignment(this.panelOp01GridBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOp01GridBase.IconAlignment"))));
            this.epOp01Uvp.SetIconAlignment(this.panelOp01GridBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOp01GridBase.IconAlignment1"))));
            this.epOp01Ovp.SetIconAlignment(this.panelOp01GridBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOp01GridBase.IconAlignment2"))));
            this.panelOp01GridBase.Name = "panelOp01GridBase";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panelOp01OtpBtn, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.gridOp01Otp, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelOp01OvpBtn, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.gridOp01Ovp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gridVoltTempEnable, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCellProtect, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelEnableOp, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelOp01OvpBtn
            // 
            this.panelOp01OvpBtn.Controls.Add(this.labelUB);
            this.panelOp01OvpBtn.Controls.Add(this.buttonOp01OvpCopy);
            this.panelOp01OvpBtn.Controls.Add(this.buttonOp01OvpPaste);
            resources.ApplyResources(this.panelOp01OvpBtn, "panelOp01OvpBtn");
            this.epOp01Otp.SetIconAlignment(this.panelOp01OvpBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOp01OvpBtn.IconAlignment"))));
            this.epOp01Ovp.SetIconAlignment(this.panelOp01OvpBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOp01OvpBtn.IconAlignment1"))));
            this.epOp01Uvp.SetIconAlignment(this.panelOp01OvpBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOp01OvpBtn.IconAlignment2"))));
            this.panelOp01OvpBtn.Name = "panelOp01OvpBtn";
            // 
            // labelUB
            // 
            resources.ApplyResources(this.labelUB, "labelUB");
            this.epOp01Otp.SetIconAlignment(this.labelUB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUB.IconAlignment"))));
            this.epOp01Ovp.SetIconAlignment(this.labelUB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUB.IconAlignment1"))));
            this.epOp01Uvp.SetIconAlignment(this.labelUB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUB.IconAlignment2"))));
            this.labelUB.Name = "labelUB";
            // 
            // buttonOp01OvpCopy
            // 
            this.epOp01Otp.SetIconAlignment(this.buttonOp01OvpCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OvpCopy.IconAlignment"))));
            this.epOp01Ovp.SetIconAlignment(this.buttonOp01OvpCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OvpCopy.IconAlignment1"))));
            this.epOp01Uvp.SetIconAlignment(this.buttonOp01OvpCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OvpCopy.IconAlignment2"))));
            resources.ApplyResources(this.buttonOp01OvpCopy, "buttonOp01OvpCopy");
            this.buttonOp01OvpCopy.ImageList = this.imageCopy;
            this.buttonOp01OvpCopy.Name = "buttonOp01OvpCopy";
            this.buttonOp01OvpCopy.UseVisualStyleBackColor = true;
            this.buttonOp01OvpCopy.Click += new System.EventHandler(this.buttonOp01Volt_Copy_Click);
            // 
            // buttonOp01OvpPaste
            // 
            this.epOp01Otp.SetIconAlignment(this.buttonOp01OvpPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OvpPaste.IconAlignment"))));
            this.epOp01Ovp.SetIconAlignment(this.buttonOp01OvpPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OvpPaste.IconAlignment1"))));
            this.epOp01Uvp.SetIconAlignment(this.buttonOp01OvpPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOp01OvpPaste.IconAlignment2"))));
            resources.ApplyResources(this.buttonOp01OvpPaste, "buttonOp01OvpPaste");
            this.buttonOp01OvpPaste.ImageList = this.imageCopy;
            this.buttonOp01OvpPaste.Name = "buttonOp01OvpPaste";
            this.buttonOp01OvpPaste.UseVisualStyleBackColor = true;
            this.buttonOp01OvpPaste.Click += new System.EventHandler(this.buttonOp01Volt_Paste_Click);
            // 
            // gridOp01Ovp
            // 
            this.gridOp01Ovp.AllowUserToAddRows = false;
            this.gridOp01Ovp.AllowUserToDeleteRows = false;
            this.gridOp01Ovp.AllowUserToResizeRows = false;
            this.gridOp01Ovp.AutoGenerateColumns = false;
            this.gridOp01Ovp.BackgroundColor = System.Drawing.Color.White;
            this.gridOp01Ovp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridOp01Ovp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridOp01Ovp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOp01Ovp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn1,
            this.Enable,
            this.ProtectOVPValue,
            this.ProtectUVPValue,
            this.delayDataGridViewTextBoxColumn1,
            this.UBEnable});
            this.gridOp01Ovp.ContextMenuStrip = this.contextMenuStripCellSovp;
            this.gridOp01Ovp.DataSource = this.bsOp01Ovp;
            resources.ApplyResources(this.gridOp01Ovp, "gridOp01Ovp");
            this.epOp01Otp.SetIconAlignment(this.gridOp01Ovp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridOp01Ovp.IconAlignment"))));
            this.epOp01Ovp.SetIconAlignment(this.gridOp01Ovp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridOp01Ovp.IconAlignment1"))));
            this.epOp01Uvp.SetIconAlignment(this.gridOp01Ovp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridOp01Ovp.IconAlignment2"))));
            this.gridOp01Ovp.MultiSelect = false;
            this.gridOp01Ovp.Name = "gridOp01Ovp";
            this.gridOp01Ovp.RowHeadersVisible = false;
            this.gridOp01Ovp.RowTemplate.Height = 21;
            this.gridOp01Ovp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOp01Ovp.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridOp01Ovp_CellContentClick);
            // 
            // termDataGridViewTextBoxColumn1
            // 
            this.termDataGridViewTextBoxColumn1.DataPropertyName = "Term";
            resources.ApplyResources(this.termDataGridViewTextBoxColumn1, "termDataGridViewTextBoxColumn1");
            this.termDataGridViewTextBoxColumn1.Name = "termDataGridViewTextBoxColumn1";
            this.termDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Enable
            // 
            this.Enable.DataPropertyName = "Enable";
            resources.ApplyResources(this.Enable, "Enable");
            this.Enable.Name = "Enable";
            // 
            // ProtectOVPValue
            // 
            this.ProtectOVPValue.DataPropertyName = "ProtectOVPValue";
            resources.ApplyResources(this.ProtectOVPValue, "ProtectOVPValue");
            this.ProtectOVPValue.Name = "ProtectOVPValue";
            this.ProtectOVPValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProtectUVPValue
            // 
            this.ProtectUVPValue.DataPropertyName = "ProtectUVPValue";
            resources.ApplyResources(this.ProtectUVPValue, "ProtectUVPValue");
            this.ProtectUVPValue.Name = "ProtectUVPValue";
            this.ProtectUVPValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // delayDataGridViewTextBoxColumn1
            // 
            this.delayDataGridViewTextBoxColumn1.DataPropertyName = "Delay";
            resources.ApplyResources(this.delayDataGridViewTextBoxColumn1, "delayDataGridViewTextBoxColumn1");
            this.delayDataGridViewTextBoxColumn1.Name = "delayDataGridViewTextBoxColumn1";
            this.delayDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UBEnable
            // 
            this.UBEnable.DataPropertyName = "UBEnable";
            resources.ApplyResources(this.UBEnable, "UBEnable");
            this.UBEnable.Name = "UBEnable";
            // 
            // epOp01Otp
            // 
            this.epOp01Otp.ContainerControl = this;
            this.epOp01Otp.DataSource = this.bsOp01Otp;
            // 
            // epOp01Ovp
            // 
            this.epOp01Ovp.ContainerControl = this;
            this.epOp01Ovp.DataSource = this.bsOp01Ovp;
            // 
            // UiProtectEx1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelOp01GridBase);
            this.Name = "UiProtectEx1";
            this.Resize += new System.EventHandler(this.UiProtectEx1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridVoltTempEnable)).EndInit();
            this.contextMenuStripCellMeasSub.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsOp01Meas)).EndInit();
            this.contextMenuStripCellSotp.ResumeLayout(false);
            this.contextMenuStripCellSovp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsOp01Otp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOp01Ovp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epOp01Uvp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOp01Otp)).EndInit();
            this.panelOp01OtpBtn.ResumeLayout(false);
            this.panelOp01GridBase.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelOp01OvpBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOp01Ovp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epOp01Otp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epOp01Ovp)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelEnableOp;
        public System.Windows.Forms.DataGridView gridVoltTempEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Term;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Volt;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Temp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OpGroupEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn opVoltEnableDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn opTempEnableDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn opGroupEnableDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kiTermDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn kiOpVoltEnableDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn kiOpTempEnableDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn kiOpGroupEnableDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pfx2500DataGridViewTextBoxColumn1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCellMeasSub;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellMeasSubCopyToAllChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellMeasSubAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellMeasSubAllUnCheck;
        public System.Windows.Forms.BindingSource bsOp01Meas;
        public System.Windows.Forms.BindingSource bsOp01Ovp;
        private System.Windows.Forms.ErrorProvider epOp01Uvp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCellSotp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSotpCopyToAllChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSotpAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSotpAllUnCheck;
        public System.Windows.Forms.BindingSource bsOp01Otp;
        private System.Windows.Forms.ErrorProvider epOp01Ovp;
        private System.Windows.Forms.ErrorProvider epOp01Otp;
        private System.Windows.Forms.ImageList imageCopy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCellSovp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpCopyToAllChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllUnCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllCheckUnbal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllUnCheckUnbal;
        private System.Windows.Forms.Label labelCellProtect;
        public System.Windows.Forms.Panel panelOp01GridBase;
        public System.Windows.Forms.DataGridView gridOp01Otp;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProtectValue;
        public System.Windows.Forms.Panel panelOp01OtpBtn;
        public System.Windows.Forms.Button buttonOp01OtpCopy;
        public System.Windows.Forms.Button buttonOp01OtpPaste;
        public System.Windows.Forms.DataGridView gridOp01Ovp;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Enable;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProtectOVPValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProtectUVPValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn delayDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UBEnable;
        public System.Windows.Forms.Panel panelOp01OvpBtn;
        private System.Windows.Forms.Label labelUB;
        public System.Windows.Forms.Button buttonOp01OvpCopy;
        public System.Windows.Forms.Button buttonOp01OvpPaste;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
