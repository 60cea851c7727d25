namespace BxGraphViewer2.Gui.Settings
{
    partial class UEditCellEx1
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UEditCellEx1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridVolt = new System.Windows.Forms.DataGridView();
            this.colCellV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCellVSlot1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellVSlot2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellVSlot3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridTemp = new System.Windows.Forms.DataGridView();
            this.colCellT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCellTSlot1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellT2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCellT3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grpVolt = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpTemperature = new System.Windows.Forms.GroupBox();
            this.menuCell = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemCellEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCellDisable = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridVolt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemp)).BeginInit();
            this.grpVolt.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpTemperature.SuspendLayout();
            this.menuCell.SuspendLayout();
            this.SuspendLayout();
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
            this.colCellV,
            this.colCellVSlot1,
            this.colCellVSlot2,
            this.colCellVSlot3});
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
            // colCellV
            // 
            resources.ApplyResources(this.colCellV, "colCellV");
            this.colCellV.Name = "colCellV";
            this.colCellV.ReadOnly = true;
            this.colCellV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // 
            // gridTemp
            // 
            this.gridTemp.AllowUserToAddRows = false;
            this.gridTemp.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightCyan;
            this.gridTemp.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gridTemp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTemp.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 8.5F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridTemp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gridTemp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTemp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCellT,
            this.colCellTSlot1,
            this.colCellT2,
            this.colCellT3});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 8.5F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridTemp.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.gridTemp, "gridTemp");
            this.gridTemp.Name = "gridTemp";
            this.gridTemp.RowHeadersVisible = false;
            this.gridTemp.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridTemp.RowTemplate.Height = 21;
            this.gridTemp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridTemp.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridTemp_CellMouseClick);
            this.gridTemp.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridTemp_CurrentCellDirtyStateChanged);
            // 
            // colCellT
            // 
            resources.ApplyResources(this.colCellT, "colCellT");
            this.colCellT.Name = "colCellT";
            this.colCellT.ReadOnly = true;
            this.colCellT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCellTSlot1
            // 
            resources.ApplyResources(this.colCellTSlot1, "colCellTSlot1");
            this.colCellTSlot1.Name = "colCellTSlot1";
            // 
            // colCellT2
            // 
            resources.ApplyResources(this.colCellT2, "colCellT2");
            this.colCellT2.Name = "colCellT2";
            // 
            // colCellT3
            // 
            resources.ApplyResources(this.colCellT3, "colCellT3");
            this.colCellT3.Name = "colCellT3";
            // 
            // grpVolt
            // 
            this.grpVolt.Controls.Add(this.gridVolt);
            resources.ApplyResources(this.grpVolt, "grpVolt");
            this.grpVolt.Name = "grpVolt";
            this.grpVolt.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grpTemperature, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpVolt, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grpTemperature
            // 
            this.grpTemperature.Controls.Add(this.gridTemp);
            resources.ApplyResources(this.grpTemperature, "grpTemperature");
            this.grpTemperature.Name = "grpTemperature";
            this.grpTemperature.TabStop = false;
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
            // UEditCellEx1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UEditCellEx1";
            ((System.ComponentModel.ISupportInitialize)(this.gridVolt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemp)).EndInit();
            this.grpVolt.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpTemperature.ResumeLayout(false);
            this.menuCell.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridVolt;
        private System.Windows.Forms.DataGridView gridTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCellV;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellVSlot3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCellT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellTSlot1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellT2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCellT3;
        private System.Windows.Forms.GroupBox grpVolt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpTemperature;
        private System.Windows.Forms.ContextMenuStrip menuCell;
        private System.Windows.Forms.ToolStripMenuItem menuItemCellEnable;
        private System.Windows.Forms.ToolStripMenuItem menuItemCellDisable;
    }
}
