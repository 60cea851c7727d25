namespace BxTestCond
{
    partial class UiProfileEx2Max
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true、破棄されない場合は false です。</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileEx2Max));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgProfileOp03Max = new System.Windows.Forms.DataGridView();
            this.termDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.maxVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unbEnableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStripCellSovp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCellSovpCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.bsProfileOp03Max = new System.Windows.Forms.BindingSource(this.components);
            this.imageCopy = new System.Windows.Forms.ImageList(this.components);
            this.panelCopyBtnBase = new System.Windows.Forms.Panel();
            this.labelUB = new System.Windows.Forms.Label();
            this.buttonCcChgEndCellCopy = new System.Windows.Forms.Button();
            this.buttonCcChgEndCellPaste = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgProfileOp03Max)).BeginInit();
            this.contextMenuStripCellSovp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileOp03Max)).BeginInit();
            this.panelCopyBtnBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgProfileOp03Max
            // 
            this.dgProfileOp03Max.AllowUserToAddRows = false;
            this.dgProfileOp03Max.AllowUserToDeleteRows = false;
            this.dgProfileOp03Max.AllowUserToResizeRows = false;
            this.dgProfileOp03Max.AutoGenerateColumns = false;
            this.dgProfileOp03Max.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgProfileOp03Max.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgProfileOp03Max.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgProfileOp03Max.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn,
            this.enableDataGridViewCheckBoxColumn,
            this.maxVoltDataGridViewTextBoxColumn,
            this.unbEnableDataGridViewCheckBoxColumn});
            this.dgProfileOp03Max.ContextMenuStrip = this.contextMenuStripCellSovp;
            this.dgProfileOp03Max.DataSource = this.bsProfileOp03Max;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgProfileOp03Max.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgProfileOp03Max, "dgProfileOp03Max");
            this.dgProfileOp03Max.Name = "dgProfileOp03Max";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgProfileOp03Max.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgProfileOp03Max.RowHeadersVisible = false;
            this.dgProfileOp03Max.RowTemplate.Height = 21;
            this.dgProfileOp03Max.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgProfileOp03Max.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgProfileOp03Max_RowsAdded);
            this.dgProfileOp03Max.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgProfileOp03Max_DataBindingComplete);
            this.dgProfileOp03Max.Resize += new System.EventHandler(this.dgProfileOp03Max_Resize);
            this.dgProfileOp03Max.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgProfileOp03Max_CellContentClick);
            // 
            // termDataGridViewTextBoxColumn
            // 
            this.termDataGridViewTextBoxColumn.DataPropertyName = "Term";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.termDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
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
            // maxVoltDataGridViewTextBoxColumn
            // 
            this.maxVoltDataGridViewTextBoxColumn.DataPropertyName = "MaxVolt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.maxVoltDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.maxVoltDataGridViewTextBoxColumn, "maxVoltDataGridViewTextBoxColumn");
            this.maxVoltDataGridViewTextBoxColumn.Name = "maxVoltDataGridViewTextBoxColumn";
            this.maxVoltDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // bsProfileOp03Max
            // 
            this.bsProfileOp03Max.DataSource = typeof(ConditionModel.OP03CutoffPattern);
            // 
            // imageCopy
            // 
            this.imageCopy.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCopy.ImageStream")));
            this.imageCopy.TransparentColor = System.Drawing.Color.Magenta;
            this.imageCopy.Images.SetKeyName(0, "Copy.bmp");
            this.imageCopy.Images.SetKeyName(1, "Paste.bmp");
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
            this.errorProvider1.DataSource = this.bsProfileOp03Max;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgProfileOp03Max);
            this.Controls.Add(this.panelCopyBtnBase);
            this.Name = "UiProfileEx2Max";
            ((System.ComponentModel.ISupportInitialize)(this.dgProfileOp03Max)).EndInit();
            this.contextMenuStripCellSovp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileOp03Max)).EndInit();
            this.panelCopyBtnBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgProfileOp03Max;
        private System.Windows.Forms.BindingSource bsProfileOp03Max;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCellSovp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpCopyToAllChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllUnCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllCheckUnbal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCellSovpAllUnCheckUnbal;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enableDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxVoltDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn unbEnableDataGridViewCheckBoxColumn;
        private System.Windows.Forms.ImageList imageCopy;
        private System.Windows.Forms.Panel panelCopyBtnBase;
        private System.Windows.Forms.Label labelUB;
        private System.Windows.Forms.Button buttonCcChgEndCellCopy;
        private System.Windows.Forms.Button buttonCcChgEndCellPaste;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
