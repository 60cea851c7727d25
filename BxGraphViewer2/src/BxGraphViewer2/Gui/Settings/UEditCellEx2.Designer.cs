namespace BxGraphViewer2.Gui.Settings
{
    partial class UEditCellEx2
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UEditCellEx2));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpVoltage = new System.Windows.Forms.GroupBox();
            this.gridVolt = new System.Windows.Forms.DataGridView();
            this.colCellVTerm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCellVSlot1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellVSlot2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellVSlot3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellVSlot4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellVSlot5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellVSlot6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellVSlot7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellVSlot8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.menuCell = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemCellEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCellDisable = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpVoltage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVolt)).BeginInit();
            this.menuCell.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grpVoltage, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grpVoltage
            // 
            this.grpVoltage.Controls.Add(this.gridVolt);
            resources.ApplyResources(this.grpVoltage, "grpVoltage");
            this.grpVoltage.Name = "grpVoltage";
            this.grpVoltage.TabStop = false;
            // 
            // gridVolt
            // 
            this.gridVolt.AllowUserToAddRows = false;
            this.gridVolt.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.gridVolt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridVolt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridVolt.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridVolt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridVolt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridVolt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCellVTerm,
            this.colCellVSlot1,
            this.colCellVSlot2,
            this.colCellVSlot3,
            this.colCellVSlot4,
            this.colCellVSlot5,
            this.colCellVSlot6,
            this.colCellVSlot7,
            this.colCellVSlot8});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 8.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridVolt.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.gridVolt, "gridVolt");
            this.gridVolt.Name = "gridVolt";
            this.gridVolt.RowHeadersVisible = false;
            this.gridVolt.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridVolt.RowTemplate.Height = 21;
            this.gridVolt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridVolt.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridVolt_CellMouseClick);
            this.gridVolt.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridVolt_CurrentCellDirtyStateChanged);
            // 
            // colCellVTerm
            // 
            resources.ApplyResources(this.colCellVTerm, "colCellVTerm");
            this.colCellVTerm.Name = "colCellVTerm";
            this.colCellVTerm.ReadOnly = true;
            this.colCellVTerm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCellVSlot1
            // 
            resources.ApplyResources(this.colCellVSlot1, "colCellVSlot1");
            this.colCellVSlot1.Name = "colCellVSlot1";
            // 
            // colCellVSlot2
            // 
            resources.ApplyResources(this.colCellVSlot2, "colCellVSlot2");
            this.colCellVSlot2.Name = "colCellVSlot2";
            // 
            // colCellVSlot3
            // 
            resources.ApplyResources(this.colCellVSlot3, "colCellVSlot3");
            this.colCellVSlot3.Name = "colCellVSlot3";
            this.colCellVSlot3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCellVSlot3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colCellVSlot4
            // 
            resources.ApplyResources(this.colCellVSlot4, "colCellVSlot4");
            this.colCellVSlot4.Name = "colCellVSlot4";
            this.colCellVSlot4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCellVSlot4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colCellVSlot5
            // 
            resources.ApplyResources(this.colCellVSlot5, "colCellVSlot5");
            this.colCellVSlot5.Name = "colCellVSlot5";
            this.colCellVSlot5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCellVSlot5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colCellVSlot6
            // 
            resources.ApplyResources(this.colCellVSlot6, "colCellVSlot6");
            this.colCellVSlot6.Name = "colCellVSlot6";
            this.colCellVSlot6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCellVSlot6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colCellVSlot7
            // 
            resources.ApplyResources(this.colCellVSlot7, "colCellVSlot7");
            this.colCellVSlot7.Name = "colCellVSlot7";
            this.colCellVSlot7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCellVSlot7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colCellVSlot8
            // 
            resources.ApplyResources(this.colCellVSlot8, "colCellVSlot8");
            this.colCellVSlot8.Name = "colCellVSlot8";
            this.colCellVSlot8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCellVSlot8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // menuCell
            // 
            this.menuCell.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCellEnable,
            this.menuItemCellDisable});
            this.menuCell.Name = "menuCellV";
            resources.ApplyResources(this.menuCell, "menuCell");
            // 
            // menuItemCellEnable
            // 
            this.menuItemCellEnable.Name = "menuItemCellEnable";
            resources.ApplyResources(this.menuItemCellEnable, "menuItemCellEnable");
            this.menuItemCellEnable.Click += new System.EventHandler(this.menuItemCellEnable_Click);
            // 
            // menuItemCellDisable
            // 
            this.menuItemCellDisable.Name = "menuItemCellDisable";
            resources.ApplyResources(this.menuItemCellDisable, "menuItemCellDisable");
            this.menuItemCellDisable.Click += new System.EventHandler(this.menuItemCellDisable_Click);
            // 
            // UEditCellEx2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UEditCellEx2";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpVoltage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridVolt)).EndInit();
            this.menuCell.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpVoltage;
        private System.Windows.Forms.DataGridView gridVolt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCellVTerm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot8;
        private System.Windows.Forms.ContextMenuStrip menuCell;
        private System.Windows.Forms.ToolStripMenuItem menuItemCellEnable;
        private System.Windows.Forms.ToolStripMenuItem menuItemCellDisable;
    }
}
