namespace BxTestCond
{
    partial class UiProtectEx2
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProtectEx2));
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
            this.contextMenuStripCellSovp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCellSovpCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.bsOp03Ovp = new System.Windows.Forms.BindingSource(this.components);
            this.imageCopy = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripCellMeasSub = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCellMeasSubCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellMeasSubAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellMeasSubAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellMeasSubAllCheckGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellMeasSubAllUnCheckGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.bsOp03Meas = new System.Windows.Forms.BindingSource(this.components);
            this.gridOp03Meas = new System.Windows.Forms.DataGridView();
            this.termDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opVoltEnableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OpGroupEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.labelEnableOp = new System.Windows.Forms.Label();
            this.btnDebug = new System.Windows.Forms.Button();
            this.gridOp03Ovp = new System.Windows.Forms.DataGridView();
            this.termDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ProtectOVPValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProtectUVPValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UBEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panelOp01OvpBtn = new System.Windows.Forms.Panel();
            this.labelUB = new System.Windows.Forms.Label();
            this.buttonOp03OvpCopy = new System.Windows.Forms.Button();
            this.buttonOp03OvpPaste = new System.Windows.Forms.Button();
            this.labelCellProtect = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStripCellSovp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOp03Ovp)).BeginInit();
            this.contextMenuStripCellMeasSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOp03Meas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOp03Meas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOp03Ovp)).BeginInit();
            this.panelOp01OvpBtn.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            // bsOp03Ovp
            // 
            this.bsOp03Ovp.DataSource = typeof(ConditionModel.ProtectionVolt);
            // 
            // imageCopy
            // 
            this.imageCopy.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCopy.ImageStream")));
            this.imageCopy.TransparentColor = System.Drawing.Color.Magenta;
            this.imageCopy.Images.SetKeyName(0, "Copy.bmp");
            this.imageCopy.Images.SetKeyName(1, "Paste.bmp");
            // 
            // contextMenuStripCellMeasSub
            // 
            this.contextMenuStripCellMeasSub.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCellMeasSubCopyToAllChannel,
            this.toolStripMenuCellMeasSubAllCheck,
            this.toolStripMenuCellMeasSubAllUnCheck,
            this.toolStripMenuCellMeasSubAllCheckGroup,
            this.toolStripMenuCellMeasSubAllUnCheckGroup});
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
            // toolStripMenuCellMeasSubAllCheckGroup
            // 
            this.toolStripMenuCellMeasSubAllCheckGroup.Name = "toolStripMenuCellMeasSubAllCheckGroup";
            resources.ApplyResources(this.toolStripMenuCellMeasSubAllCheckGroup, "toolStripMenuCellMeasSubAllCheckGroup");
            this.toolStripMenuCellMeasSubAllCheckGroup.Click += new System.EventHandler(this.toolStripMenuCellMeasSubAllCheckGroup_Click);
            // 
            // toolStripMenuCellMeasSubAllUnCheckGroup
            // 
            this.toolStripMenuCellMeasSubAllUnCheckGroup.Name = "toolStripMenuCellMeasSubAllUnCheckGroup";
            resources.ApplyResources(this.toolStripMenuCellMeasSubAllUnCheckGroup, "toolStripMenuCellMeasSubAllUnCheckGroup");
            this.toolStripMenuCellMeasSubAllUnCheckGroup.Click += new System.EventHandler(this.toolStripMenuCellMeasSubAllUnCheckGroup_Click);
            // 
            // bsOp03Meas
            // 
            this.bsOp03Meas.DataSource = typeof(ConditionModel.Op03Measure);
            // 
            // gridOp03Meas
            // 
            this.gridOp03Meas.AllowUserToAddRows = false;
            this.gridOp03Meas.AllowUserToDeleteRows = false;
            this.gridOp03Meas.AllowUserToResizeRows = false;
            this.gridOp03Meas.AutoGenerateColumns = false;
            this.gridOp03Meas.BackgroundColor = System.Drawing.Color.White;
            this.gridOp03Meas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridOp03Meas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridOp03Meas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridOp03Meas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn,
            this.opVoltEnableDataGridViewCheckBoxColumn,
            this.OpGroupEnable});
            this.gridOp03Meas.ContextMenuStrip = this.contextMenuStripCellMeasSub;
            this.gridOp03Meas.DataSource = this.bsOp03Meas;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridOp03Meas.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridOp03Meas, "gridOp03Meas");
            this.gridOp03Meas.MultiSelect = false;
            this.gridOp03Meas.Name = "gridOp03Meas";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridOp03Meas.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridOp03Meas.RowHeadersVisible = false;
            this.gridOp03Meas.RowTemplate.Height = 21;
            this.gridOp03Meas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOp03Meas.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridOp03Meas_DataBindingComplete);
            this.gridOp03Meas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridOp03Meas_CellContentClick);
            // 
            // termDataGridViewTextBoxColumn
            // 
            this.termDataGridViewTextBoxColumn.DataPropertyName = "Term";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.termDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.termDataGridViewTextBoxColumn, "termDataGridViewTextBoxColumn");
            this.termDataGridViewTextBoxColumn.Name = "termDataGridViewTextBoxColumn";
            this.termDataGridViewTextBoxColumn.ReadOnly = true;
            this.termDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.termDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // opVoltEnableDataGridViewCheckBoxColumn
            // 
            this.opVoltEnableDataGridViewCheckBoxColumn.DataPropertyName = "OpVoltEnable";
            resources.ApplyResources(this.opVoltEnableDataGridViewCheckBoxColumn, "opVoltEnableDataGridViewCheckBoxColumn");
            this.opVoltEnableDataGridViewCheckBoxColumn.Name = "opVoltEnableDataGridViewCheckBoxColumn";
            // 
            // OpGroupEnable
            // 
            this.OpGroupEnable.DataPropertyName = "OpGroupEnable";
            resources.ApplyResources(this.OpGroupEnable, "OpGroupEnable");
            this.OpGroupEnable.Name = "OpGroupEnable";
            // 
            // labelEnableOp
            // 
            resources.ApplyResources(this.labelEnableOp, "labelEnableOp");
            this.labelEnableOp.Name = "labelEnableOp";
            // 
            // btnDebug
            // 
            resources.ApplyResources(this.btnDebug, "btnDebug");
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.UseVisualStyleBackColor = true;
            // 
            // gridOp03Ovp
            // 
            this.gridOp03Ovp.AllowUserToAddRows = false;
            this.gridOp03Ovp.AllowUserToDeleteRows = false;
            this.gridOp03Ovp.AllowUserToResizeRows = false;
            this.gridOp03Ovp.AutoGenerateColumns = false;
            this.gridOp03Ovp.BackgroundColor = System.Drawing.Color.White;
            this.gridOp03Ovp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridOp03Ovp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gridOp03Ovp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridOp03Ovp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn1,
            this.Enable,
            this.ProtectOVPValue,
            this.ProtectUVPValue,
            this.UBEnable});
            this.gridOp03Ovp.ContextMenuStrip = this.contextMenuStripCellSovp;
            this.gridOp03Ovp.DataSource = this.bsOp03Ovp;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridOp03Ovp.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.gridOp03Ovp, "gridOp03Ovp");
            this.gridOp03Ovp.MultiSelect = false;
            this.gridOp03Ovp.Name = "gridOp03Ovp";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridOp03Ovp.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridOp03Ovp.RowHeadersVisible = false;
            this.gridOp03Ovp.RowTemplate.Height = 21;
            this.gridOp03Ovp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOp03Ovp.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridOp03Ovp_CellContentClick);
            // 
            // termDataGridViewTextBoxColumn1
            // 
            this.termDataGridViewTextBoxColumn1.DataPropertyName = "Term";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.termDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.termDataGridViewTextBoxColumn1, "termDataGridViewTextBoxColumn1");
            this.termDataGridViewTextBoxColumn1.Name = "termDataGridViewTextBoxColumn1";
            this.termDataGridViewTextBoxColumn1.ReadOnly = true;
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
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.ProtectOVPValue.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.ProtectOVPValue, "ProtectOVPValue");
            this.ProtectOVPValue.Name = "ProtectOVPValue";
            this.ProtectOVPValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProtectUVPValue
            // 
            this.ProtectUVPValue.DataPropertyName = "ProtectUVPValue";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.ProtectUVPValue.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.ProtectUVPValue, "ProtectUVPValue");
            this.ProtectUVPValue.Name = "ProtectUVPValue";
            this.ProtectUVPValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UBEnable
            // 
            this.UBEnable.DataPropertyName = "UBEnable";
            resources.ApplyResources(this.UBEnable, "UBEnable");
            this.UBEnable.Name = "UBEnable";
            // 
            // panelOp01OvpBtn
            // 
            this.panelOp01OvpBtn.Controls.Add(this.labelUB);
            this.panelOp01OvpBtn.Controls.Add(this.buttonOp03OvpCopy);
            this.panelOp01OvpBtn.Controls.Add(this.buttonOp03OvpPaste);
            resources.ApplyResources(this.panelOp01OvpBtn, "panelOp01OvpBtn");
            this.panelOp01OvpBtn.Name = "panelOp01OvpBtn";
            // 
            // labelUB
            // 
            resources.ApplyResources(this.labelUB, "labelUB");
            this.labelUB.Name = "labelUB";
            // 
            // buttonOp03OvpCopy
            // 
            resources.ApplyResources(this.buttonOp03OvpCopy, "buttonOp03OvpCopy");
            this.buttonOp03OvpCopy.ImageList = this.imageCopy;
            this.buttonOp03OvpCopy.Name = "buttonOp03OvpCopy";
            this.buttonOp03OvpCopy.UseVisualStyleBackColor = true;
            this.buttonOp03OvpCopy.Click += new System.EventHandler(this.buttonOp01OvpCopy_Click);
            // 
            // buttonOp03OvpPaste
            // 
            resources.ApplyResources(this.buttonOp03OvpPaste, "buttonOp03OvpPaste");
            this.buttonOp03OvpPaste.ImageList = this.imageCopy;
            this.buttonOp03OvpPaste.Name = "buttonOp03OvpPaste";
            this.buttonOp03OvpPaste.UseVisualStyleBackColor = true;
            this.buttonOp03OvpPaste.Click += new System.EventHandler(this.buttonOp01OvpPaste_Click);
            // 
            // labelCellProtect
            // 
            resources.ApplyResources(this.labelCellProtect, "labelCellProtect");
            this.labelCellProtect.Name = "labelCellProtect";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnDebug, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCellProtect, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridOp03Ovp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelEnableOp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelOp01OvpBtn, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.gridOp03Meas, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // UiProtectEx2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UiProtectEx2";
            this.Resize += new System.EventHandler(this.UiProtectSL01_Resize);
            this.contextMenuStripCellSovp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsOp03Ovp)).EndInit();
            this.contextMenuStripCellMeasSub.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsOp03Meas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOp03Meas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOp03Ovp)).EndInit();
            this.panelOp01OvpBtn.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageCopy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCellMeasSub;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellMeasSubCopyToAllChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellMeasSubAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellMeasSubAllUnCheck;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCellSovp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpCopyToAllChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllUnCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllCheckUnbal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllUnCheckUnbal;
        public System.Windows.Forms.BindingSource bsOp03Meas;
        public System.Windows.Forms.BindingSource bsOp03Ovp;

        public BxTestCond.Util.ClassPlVoltCopy cpyVolt;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellMeasSubAllCheckGroup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellMeasSubAllUnCheckGroup;
        private System.Windows.Forms.DataGridView gridOp03Meas;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn opVoltEnableDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OpGroupEnable;
        private System.Windows.Forms.Label labelEnableOp;
        private System.Windows.Forms.Button btnDebug;
        public System.Windows.Forms.DataGridView gridOp03Ovp;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Enable;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProtectOVPValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProtectUVPValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UBEnable;
        public System.Windows.Forms.Panel panelOp01OvpBtn;
        private System.Windows.Forms.Label labelUB;
        public System.Windows.Forms.Button buttonOp03OvpCopy;
        public System.Windows.Forms.Button buttonOp03OvpPaste;
        private System.Windows.Forms.Label labelCellProtect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
