namespace BxTestCond
{
    partial class UiProfileEx1Max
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileEx1Max));
            this.gridCcChargeEndCell = new System.Windows.Forms.DataGridView();
            this.termDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cell = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TempEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UnbEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.maxVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxTempDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripCellCond = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.allCheckUBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allUnCheckUBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsOPCutoffChgCC = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCopyBtnBase = new System.Windows.Forms.Panel();
            this.labelUB = new System.Windows.Forms.Label();
            this.buttonCcChgEndCellCopy = new System.Windows.Forms.Button();
            this.imageCopy = new System.Windows.Forms.ImageList(this.components);
            this.buttonCcChgEndCellPaste = new System.Windows.Forms.Button();
            this.epOPCutoffChgCC = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridCcChargeEndCell)).BeginInit();
            this.contextMenuStripCellCond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsOPCutoffChgCC)).BeginInit();
            this.panelCopyBtnBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epOPCutoffChgCC)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCcChargeEndCell
            // 
            this.gridCcChargeEndCell.AllowUserToAddRows = false;
            this.gridCcChargeEndCell.AllowUserToDeleteRows = false;
            this.gridCcChargeEndCell.AllowUserToResizeRows = false;
            this.gridCcChargeEndCell.AutoGenerateColumns = false;
            this.gridCcChargeEndCell.BackgroundColor = System.Drawing.Color.White;
            this.gridCcChargeEndCell.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCcChargeEndCell.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridCcChargeEndCell.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCcChargeEndCell.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn,
            this.Cell,
            this.TempEnable,
            this.UnbEnable,
            this.maxVoltDataGridViewTextBoxColumn,
            this.maxTempDataGridViewTextBoxColumn});
            this.gridCcChargeEndCell.ContextMenuStrip = this.contextMenuStripCellCond;
            this.gridCcChargeEndCell.DataSource = this.bsOPCutoffChgCC;
            resources.ApplyResources(this.gridCcChargeEndCell, "gridCcChargeEndCell");
            this.epOPCutoffChgCC.SetIconAlignment(this.gridCcChargeEndCell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridCcChargeEndCell.IconAlignment"))));
            this.gridCcChargeEndCell.MultiSelect = false;
            this.gridCcChargeEndCell.Name = "gridCcChargeEndCell";
            this.gridCcChargeEndCell.RowHeadersVisible = false;
            this.gridCcChargeEndCell.RowTemplate.Height = 21;
            this.gridCcChargeEndCell.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCcChargeEndCell.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCcChargeEndCell_MouseDown);
            this.gridCcChargeEndCell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCcChargeEndCell_KeyDown);
            this.gridCcChargeEndCell.Resize += new System.EventHandler(this.gridCcChargeEndCell_Resize);
            this.gridCcChargeEndCell.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCcChargeEndCell_CellContentClick);
            // 
            // termDataGridViewTextBoxColumn
            // 
            this.termDataGridViewTextBoxColumn.DataPropertyName = "Term";
            resources.ApplyResources(this.termDataGridViewTextBoxColumn, "termDataGridViewTextBoxColumn");
            this.termDataGridViewTextBoxColumn.Name = "termDataGridViewTextBoxColumn";
            this.termDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Cell
            // 
            this.Cell.DataPropertyName = "Enable";
            resources.ApplyResources(this.Cell, "Cell");
            this.Cell.Name = "Cell";
            // 
            // TempEnable
            // 
            this.TempEnable.DataPropertyName = "TempEnable";
            resources.ApplyResources(this.TempEnable, "TempEnable");
            this.TempEnable.Name = "TempEnable";
            // 
            // UnbEnable
            // 
            this.UnbEnable.DataPropertyName = "UnbEnable";
            resources.ApplyResources(this.UnbEnable, "UnbEnable");
            this.UnbEnable.Name = "UnbEnable";
            // 
            // maxVoltDataGridViewTextBoxColumn
            // 
            this.maxVoltDataGridViewTextBoxColumn.DataPropertyName = "MaxVolt";
            resources.ApplyResources(this.maxVoltDataGridViewTextBoxColumn, "maxVoltDataGridViewTextBoxColumn");
            this.maxVoltDataGridViewTextBoxColumn.Name = "maxVoltDataGridViewTextBoxColumn";
            this.maxVoltDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // maxTempDataGridViewTextBoxColumn
            // 
            this.maxTempDataGridViewTextBoxColumn.DataPropertyName = "MaxTemp";
            resources.ApplyResources(this.maxTempDataGridViewTextBoxColumn, "maxTempDataGridViewTextBoxColumn");
            this.maxTempDataGridViewTextBoxColumn.Name = "maxTempDataGridViewTextBoxColumn";
            this.maxTempDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripCellCond
            // 
            this.epOPCutoffChgCC.SetIconAlignment(this.contextMenuStripCellCond, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripCellCond.IconAlignment"))));
            this.contextMenuStripCellCond.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCopyToAllChannel,
            this.toolStripMenuAllCheck,
            this.toolStripMenuAllUnCheck,
            this.allCheckUBToolStripMenuItem,
            this.allUnCheckUBToolStripMenuItem});
            this.contextMenuStripCellCond.Name = "contextMenuStripCellCond";
            resources.ApplyResources(this.contextMenuStripCellCond, "contextMenuStripCellCond");
            // 
            // toolStripMenuCopyToAllChannel
            // 
            this.toolStripMenuCopyToAllChannel.Name = "toolStripMenuCopyToAllChannel";
            resources.ApplyResources(this.toolStripMenuCopyToAllChannel, "toolStripMenuCopyToAllChannel");
            this.toolStripMenuCopyToAllChannel.Click += new System.EventHandler(this.toolStripMenuCopyToAllChannel_Click);
            // 
            // toolStripMenuAllCheck
            // 
            this.toolStripMenuAllCheck.Name = "toolStripMenuAllCheck";
            resources.ApplyResources(this.toolStripMenuAllCheck, "toolStripMenuAllCheck");
            this.toolStripMenuAllCheck.Click += new System.EventHandler(this.toolStripMenuAllCheck_Click);
            // 
            // toolStripMenuAllUnCheck
            // 
            this.toolStripMenuAllUnCheck.Name = "toolStripMenuAllUnCheck";
            resources.ApplyResources(this.toolStripMenuAllUnCheck, "toolStripMenuAllUnCheck");
            this.toolStripMenuAllUnCheck.Click += new System.EventHandler(this.toolStripMenuAllUnCheck_Click);
            // 
            // allCheckUBToolStripMenuItem
            // 
            this.allCheckUBToolStripMenuItem.Name = "allCheckUBToolStripMenuItem";
            resources.ApplyResources(this.allCheckUBToolStripMenuItem, "allCheckUBToolStripMenuItem");
            this.allCheckUBToolStripMenuItem.Click += new System.EventHandler(this.allCheckUBToolStripMenuItem_Click);
            // 
            // allUnCheckUBToolStripMenuItem
            // 
            this.allUnCheckUBToolStripMenuItem.Name = "allUnCheckUBToolStripMenuItem";
            resources.ApplyResources(this.allUnCheckUBToolStripMenuItem, "allUnCheckUBToolStripMenuItem");
            this.allUnCheckUBToolStripMenuItem.Click += new System.EventHandler(this.allUnCheckUBToolStripMenuItem_Click);
            // 
            // bsOPCutoffChgCC
            // 
            this.bsOPCutoffChgCC.DataSource = typeof(ConditionModel.OPCutoffChg);
            // 
            // panelCopyBtnBase
            // 
            this.panelCopyBtnBase.Controls.Add(this.labelUB);
            this.panelCopyBtnBase.Controls.Add(this.buttonCcChgEndCellCopy);
            this.panelCopyBtnBase.Controls.Add(this.buttonCcChgEndCellPaste);
            resources.ApplyResources(this.panelCopyBtnBase, "panelCopyBtnBase");
            this.epOPCutoffChgCC.SetIconAlignment(this.panelCopyBtnBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCopyBtnBase.IconAlignment"))));
            this.panelCopyBtnBase.Name = "panelCopyBtnBase";
            // 
            // labelUB
            // 
            resources.ApplyResources(this.labelUB, "labelUB");
            this.epOPCutoffChgCC.SetIconAlignment(this.labelUB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUB.IconAlignment"))));
            this.labelUB.Name = "labelUB";
            // 
            // buttonCcChgEndCellCopy
            // 
            this.epOPCutoffChgCC.SetIconAlignment(this.buttonCcChgEndCellCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCcChgEndCellCopy.IconAlignment"))));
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
            this.epOPCutoffChgCC.SetIconAlignment(this.buttonCcChgEndCellPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCcChgEndCellPaste.IconAlignment"))));
            this.buttonCcChgEndCellPaste.ImageList = this.imageCopy;
            this.buttonCcChgEndCellPaste.Name = "buttonCcChgEndCellPaste";
            this.buttonCcChgEndCellPaste.UseVisualStyleBackColor = true;
            this.buttonCcChgEndCellPaste.Click += new System.EventHandler(this.buttonCcChgEndCellPaste_Click);
            // 
            // epOPCutoffChgCC
            // 
            this.epOPCutoffChgCC.ContainerControl = this;
            this.epOPCutoffChgCC.DataSource = this.bsOPCutoffChgCC;
            // 
            // UiProfileEx1Max
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridCcChargeEndCell);
            this.Controls.Add(this.panelCopyBtnBase);
            this.Name = "UiProfileEx1Max";
            ((System.ComponentModel.ISupportInitialize)(this.gridCcChargeEndCell)).EndInit();
            this.contextMenuStripCellCond.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsOPCutoffChgCC)).EndInit();
            this.panelCopyBtnBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epOPCutoffChgCC)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView gridCcChargeEndCell;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Cell;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TempEnable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UnbEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxVoltDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxTempDataGridViewTextBoxColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCellCond;
        private System.Windows.Forms.ErrorProvider epOPCutoffChgCC;
        private System.Windows.Forms.Panel panelCopyBtnBase;
        private System.Windows.Forms.Label labelUB;
        private System.Windows.Forms.Button buttonCcChgEndCellCopy;
        private System.Windows.Forms.ImageList imageCopy;
        private System.Windows.Forms.Button buttonCcChgEndCellPaste;
        private System.Windows.Forms.BindingSource bsOPCutoffChgCC;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCopyToAllChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllUnCheck;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem allCheckUBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allUnCheckUBToolStripMenuItem;
    }
}
