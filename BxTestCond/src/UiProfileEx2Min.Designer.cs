namespace BxTestCond
{
    partial class UiProfileEx2Min
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileEx2Min));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgProfileOp03Min = new System.Windows.Forms.DataGridView();
            this.termDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.minVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unbEnableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStripCellSovp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCellSovpCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.bsProfileOp03Min = new System.Windows.Forms.BindingSource(this.components);
            this.panelCopyBtnBase = new System.Windows.Forms.Panel();
            this.labelUB = new System.Windows.Forms.Label();
            this.buttonCcChgEndCellCopy = new System.Windows.Forms.Button();
            this.imageCopy = new System.Windows.Forms.ImageList(this.components);
            this.buttonCcChgEndCellPaste = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgProfileOp03Min)).BeginInit();
            this.contextMenuStripCellSovp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileOp03Min)).BeginInit();
            this.panelCopyBtnBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgProfileOp03Min
            // 
            this.dgProfileOp03Min.AllowUserToAddRows = false;
            this.dgProfileOp03Min.AllowUserToDeleteRows = false;
            this.dgProfileOp03Min.AllowUserToResizeRows = false;
            this.dgProfileOp03Min.AutoGenerateColumns = false;
            this.dgProfileOp03Min.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgProfileOp03Min.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgProfileOp03Min.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgProfileOp03Min.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn,
            this.enableDataGridViewCheckBoxColumn,
            this.minVoltDataGridViewTextBoxColumn,
            this.unbEnableDataGridViewCheckBoxColumn});
            this.dgProfileOp03Min.ContextMenuStrip = this.contextMenuStripCellSovp;
            this.dgProfileOp03Min.DataSource = this.bsProfileOp03Min;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgProfileOp03Min.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dgProfileOp03Min, "dgProfileOp03Min");
            this.dgProfileOp03Min.Name = "dgProfileOp03Min";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgProfileOp03Min.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgProfileOp03Min.RowHeadersVisible = false;
            this.dgProfileOp03Min.RowTemplate.Height = 21;
            this.dgProfileOp03Min.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgProfileOp03Min.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgProfileOp03Min_RowsAdded);
            this.dgProfileOp03Min.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgProfileOp03Min_DataBindingComplete);
            this.dgProfileOp03Min.Resize += new System.EventHandler(this.dgProfileOp03Min_Resize);
            this.dgProfileOp03Min.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgProfileOp03Min_CellContentClick);
            // 
            // termDataGridViewTextBoxColumn
            // 
            this.termDataGridViewTextBoxColumn.DataPropertyName = "Term";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.termDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.termDataGridViewTextBoxColumn, "termDataGridViewTextBoxColumn");
            this.termDataGridViewTextBoxColumn.Name = "termDataGridViewTextBoxColumn";
            this.termDataGridViewTextBoxColumn.ReadOnly = true;
            this.termDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // enableDataGridViewCheckBoxColumn
            // 
            this.enableDataGridViewCheckBoxColumn.DataPropertyName = "Enable";
            resources.ApplyResources(this.enableDataGridViewCheckBoxColumn, "enableDataGridViewCheckBoxColumn");
            this.enableDataGridViewCheckBoxColumn.Name = "enableDataGridViewCheckBoxColumn";
            // 
            // minVoltDataGridViewTextBoxColumn
            // 
            this.minVoltDataGridViewTextBoxColumn.DataPropertyName = "MinVolt";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.minVoltDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.minVoltDataGridViewTextBoxColumn, "minVoltDataGridViewTextBoxColumn");
            this.minVoltDataGridViewTextBoxColumn.Name = "minVoltDataGridViewTextBoxColumn";
            this.minVoltDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // unbEnableDataGridViewCheckBoxColumn
            // 
            this.unbEnableDataGridViewCheckBoxColumn.DataPropertyName = "UnbEnable";
            resources.ApplyResources(this.unbEnableDataGridViewCheckBoxColumn, "unbEnableDataGridViewCheckBoxColumn");
            this.unbEnableDataGridViewCheckBoxColumn.Name = "unbEnableDataGridViewCheckBoxColumn";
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
            // bsProfileOp03Min
            // 
            this.bsProfileOp03Min.DataSource = typeof(ConditionModel.OP03CutoffPattern);
            // 
            // panelCopyBtnBase
            // 
            this.panelCopyBtnBase.Controls.Add(this.labelUB);
            this.panelCopyBtnBase.Controls.Add(this.buttonCcChgEndCellCopy);
            this.panelCopyBtnBase.Controls.Add(this.buttonCcChgEndCellPaste);
            resources.ApplyResources(this.panelCopyBtnBase, "panelCopyBtnBase");
            this.panelCopyBtnBase.Name = "panelCopyBtnBase";
            // 
            // labelUB
            // 
            resources.ApplyResources(this.labelUB, "labelUB");
            this.labelUB.Name = "labelUB";
            // 
            // buttonCcChgEndCellCopy
            // 
            resources.ApplyResources(this.buttonCcChgEndCellCopy, "buttonCcChgEndCellCopy");
            this.buttonCcChgEndCellCopy.ImageList = this.imageCopy;
            this.buttonCcChgEndCellCopy.Name = "buttonCcChgEndCellCopy";
            this.buttonCcChgEndCellCopy.UseVisualStyleBackColor = true;
            this.buttonCcChgEndCellCopy.Click += new System.EventHandler(this.buttonCcChgEndCellCopy_Click);
            // 
            // imageCopy
            // 
            this.imageCopy.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCopy.ImageStream")));
            this.imageCopy.TransparentColor = System.Drawing.Color.Magenta;
            this.imageCopy.Images.SetKeyName(0, "Copy.bmp");
            this.imageCopy.Images.SetKeyName(1, "Paste.bmp");
            // 
            // buttonCcChgEndCellPaste
            // 
            resources.ApplyResources(this.buttonCcChgEndCellPaste, "buttonCcChgEndCellPaste");
            this.buttonCcChgEndCellPaste.ImageList = this.imageCopy;
            this.buttonCcChgEndCellPaste.Name = "buttonCcChgEndCellPaste";
            this.buttonCcChgEndCellPaste.UseVisualStyleBackColor = true;
            this.buttonCcChgEndCellPaste.Click += new System.EventHandler(this.buttonCcChgEndCellPaste_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.bsProfileOp03Min;
            // 
            // UiProfileEx2Min
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgProfileOp03Min);
            this.Controls.Add(this.panelCopyBtnBase);
            this.Name = "UiProfileEx2Min";
            ((System.ComponentModel.ISupportInitialize)(this.dgProfileOp03Min)).EndInit();
            this.contextMenuStripCellSovp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileOp03Min)).EndInit();
            this.panelCopyBtnBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public bool CellCVEnable
        {
            set
            {
                _CellCVEnable = value;
            }
        }

        public int Op03Num
        {
            get
            {
                return this._Op03Num;
            }
        }

        public System.Windows.Forms.BindingSource Op03BindingSource
        {
            get
            {
                return this.bsProfileOp03Min;
            }

            set
            {
                this.bsProfileOp03Min = value;
                this.dgProfileOp03Min.DataSource = value;
                this.errorProvider1.DataSource = value;
            }
        }

        private System.Windows.Forms.DataGridView dgProfileOp03Min;

        private System.Windows.Forms.BindingSource bsProfileOp03Min;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCellSovp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpCopyToAllChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllUnCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllCheckUnbal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllUnCheckUnbal;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enableDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minVoltDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn unbEnableDataGridViewCheckBoxColumn;
        private System.Windows.Forms.Panel panelCopyBtnBase;
        private System.Windows.Forms.Label labelUB;
        private System.Windows.Forms.Button buttonCcChgEndCellCopy;
        private System.Windows.Forms.ImageList imageCopy;
        private System.Windows.Forms.Button buttonCcChgEndCellPaste;
        private System.Windows.Forms.ErrorProvider errorProvider1;
      
    }
}
