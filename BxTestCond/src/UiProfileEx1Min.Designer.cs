namespace BxTestCond
{
    partial class UiProfileEx1Min
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCellCond;
        private System.Windows.Forms.Panel panelCopyBtnBase;
        private System.Windows.Forms.Label labelUB;
        private System.Windows.Forms.Button buttonCcChgEndCellCopy;
        private System.Windows.Forms.ImageList imageCopy;
        private System.Windows.Forms.Button buttonCcChgEndCellPaste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCopyToAllChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllUnCheck;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ErrorProvider epOPCutoffDisCC;
        public System.Windows.Forms.DataGridView gridCcDisChargeEndCell;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enableDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TempEnable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UnbEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cutVoltDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxTemp;
        private System.Windows.Forms.BindingSource bsOPCutoffDisCC;
        private System.Windows.Forms.ToolStripMenuItem allCheckUBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allUnCheckUBToolStripMenuItem;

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

        #region 구성요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileEx1Min));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStripCellCond = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.allCheckUBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allUnCheckUBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCopyBtnBase = new System.Windows.Forms.Panel();
            this.labelUB = new System.Windows.Forms.Label();
            this.buttonCcChgEndCellCopy = new System.Windows.Forms.Button();
            this.imageCopy = new System.Windows.Forms.ImageList(this.components);
            this.buttonCcChgEndCellPaste = new System.Windows.Forms.Button();
            this.epOPCutoffDisCC = new System.Windows.Forms.ErrorProvider(this.components);
            this.bsOPCutoffDisCC = new System.Windows.Forms.BindingSource(this.components);
            this.gridCcDisChargeEndCell = new System.Windows.Forms.DataGridView();
            this.termDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TempEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UnbEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cutVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripCellCond.SuspendLayout();
            this.panelCopyBtnBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epOPCutoffDisCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOPCutoffDisCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCcDisChargeEndCell)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripCellCond
            // 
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
            // epOPCutoffDisCC
            // 
            this.epOPCutoffDisCC.ContainerControl = this;
            this.epOPCutoffDisCC.DataSource = this.bsOPCutoffDisCC;
            // 
            // bsOPCutoffDisCC
            // 
            this.bsOPCutoffDisCC.DataSource = typeof(ConditionModel.OPCutoffDis);
            // 
            // gridCcDisChargeEndCell
            // 
            this.gridCcDisChargeEndCell.AllowUserToAddRows = false;
            this.gridCcDisChargeEndCell.AllowUserToDeleteRows = false;
            this.gridCcDisChargeEndCell.AllowUserToResizeRows = false;
            this.gridCcDisChargeEndCell.AutoGenerateColumns = false;
            this.gridCcDisChargeEndCell.BackgroundColor = System.Drawing.Color.White;
            this.gridCcDisChargeEndCell.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCcDisChargeEndCell.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.gridCcDisChargeEndCell.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCcDisChargeEndCell.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn,
            this.enableDataGridViewCheckBoxColumn,
            this.TempEnable,
            this.UnbEnable,
            this.cutVoltDataGridViewTextBoxColumn,
            this.MaxTemp});
            this.gridCcDisChargeEndCell.ContextMenuStrip = this.contextMenuStripCellCond;
            this.gridCcDisChargeEndCell.DataSource = this.bsOPCutoffDisCC;
            resources.ApplyResources(this.gridCcDisChargeEndCell, "gridCcDisChargeEndCell");
            this.epOPCutoffDisCC.SetIconAlignment(this.gridCcDisChargeEndCell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridCcDisChargeEndCell.IconAlignment"))));
            this.gridCcDisChargeEndCell.MultiSelect = false;
            this.gridCcDisChargeEndCell.Name = "gridCcDisChargeEndCell";
            this.gridCcDisChargeEndCell.RowHeadersVisible = false;
            this.gridCcDisChargeEndCell.RowTemplate.Height = 21;
            this.gridCcDisChargeEndCell.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCcDisChargeEndCell.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCcDisChargeEndCell_MouseDown);
            this.gridCcDisChargeEndCell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCcDisChargeEndCell_KeyDown);
            this.gridCcDisChargeEndCell.Resize += new System.EventHandler(this.gridCcDisChargeEndCell_Resize);
            this.gridCcDisChargeEndCell.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCcDisChargeEndCell_CellContentClick);
            // 
            // termDataGridViewTextBoxColumn
            // 
            this.termDataGridViewTextBoxColumn.DataPropertyName = "Term";
            resources.ApplyResources(this.termDataGridViewTextBoxColumn, "termDataGridViewTextBoxColumn");
            this.termDataGridViewTextBoxColumn.Name = "termDataGridViewTextBoxColumn";
            this.termDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // enableDataGridViewCheckBoxColumn
            // 
            this.enableDataGridViewCheckBoxColumn.DataPropertyName = "Enable";
            resources.ApplyResources(this.enableDataGridViewCheckBoxColumn, "enableDataGridViewCheckBoxColumn");
            this.enableDataGridViewCheckBoxColumn.Name = "enableDataGridViewCheckBoxColumn";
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
            // cutVoltDataGridViewTextBoxColumn
            // 
            this.cutVoltDataGridViewTextBoxColumn.DataPropertyName = "CutVolt";
            resources.ApplyResources(this.cutVoltDataGridViewTextBoxColumn, "cutVoltDataGridViewTextBoxColumn");
            this.cutVoltDataGridViewTextBoxColumn.Name = "cutVoltDataGridViewTextBoxColumn";
            this.cutVoltDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MaxTemp
            // 
            this.MaxTemp.DataPropertyName = "MaxTemp";
            resources.ApplyResources(this.MaxTemp, "MaxTemp");
            this.MaxTemp.Name = "MaxTemp";
            this.MaxTemp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UiProfileEx1Min
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridCcDisChargeEndCell);
            this.Controls.Add(this.panelCopyBtnBase);
            this.Name = "UiProfileEx1Min";
            this.contextMenuStripCellCond.ResumeLayout(false);
            this.panelCopyBtnBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epOPCutoffDisCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOPCutoffDisCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCcDisChargeEndCell)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
