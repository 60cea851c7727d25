namespace BxGraphViewer2.Gui.Main.GraphPane.Profile
{
    partial class UOverlapTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UOverlapTab));
            this.gridProfileData = new System.Windows.Forms.DataGridView();
            this.bsProfileData = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.enableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOVER = new System.Windows.Forms.OpenFileDialog();
            this.saveOVER = new System.Windows.Forms.SaveFileDialog();
            this.enableWaveDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.profileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.category1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.category2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.massDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.volumeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridProfileData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileData)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridProfileData
            // 
            this.gridProfileData.AllowUserToAddRows = false;
            this.gridProfileData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.gridProfileData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridProfileData.AutoGenerateColumns = false;
            this.gridProfileData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProfileData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.enableWaveDataGridViewCheckBoxColumn,
            this.profileNameDataGridViewTextBoxColumn,
            this.fileNameDataGridViewTextBoxColumn,
            this.category1DataGridViewTextBoxColumn,
            this.category2DataGridViewTextBoxColumn,
            this.massDataGridViewTextBoxColumn,
            this.volumeDataGridViewTextBoxColumn});
            this.gridProfileData.DataSource = this.bsProfileData;
            resources.ApplyResources(this.gridProfileData, "gridProfileData");
            this.gridProfileData.Name = "gridProfileData";
            this.gridProfileData.RowTemplate.Height = 21;
            this.gridProfileData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridProfileData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridProfileData_CellValueChanged);
            this.gridProfileData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridProfileData_RowPostPaint);
            this.gridProfileData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridProfileData_MouseUp);
            this.gridProfileData.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridProfileData_CurrentCellDirtyStateChanged);
            // 
            // enableWaveDataGridViewCheckBoxColumn
            // 
            this.enableWaveDataGridViewCheckBoxColumn.DataPropertyName = "EnableWave";
            resources.ApplyResources(this.enableWaveDataGridViewCheckBoxColumn, "enableWaveDataGridViewCheckBoxColumn");
            this.enableWaveDataGridViewCheckBoxColumn.Name = "enableWaveDataGridViewCheckBoxColumn";
            // 
            // profileNameDataGridViewTextBoxColumn
            // 
            this.profileNameDataGridViewTextBoxColumn.DataPropertyName = "ProfileName";
            resources.ApplyResources(this.profileNameDataGridViewTextBoxColumn, "profileNameDataGridViewTextBoxColumn");
            this.profileNameDataGridViewTextBoxColumn.Name = "profileNameDataGridViewTextBoxColumn";
            this.profileNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fileNameDataGridViewTextBoxColumn
            // 
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
            resources.ApplyResources(this.fileNameDataGridViewTextBoxColumn, "fileNameDataGridViewTextBoxColumn");
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            this.fileNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // category1DataGridViewTextBoxColumn
            // 
            this.category1DataGridViewTextBoxColumn.DataPropertyName = "Category1";
            resources.ApplyResources(this.category1DataGridViewTextBoxColumn, "category1DataGridViewTextBoxColumn");
            this.category1DataGridViewTextBoxColumn.Name = "category1DataGridViewTextBoxColumn";
            this.category1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // category2DataGridViewTextBoxColumn
            // 
            this.category2DataGridViewTextBoxColumn.DataPropertyName = "Category2";
            resources.ApplyResources(this.category2DataGridViewTextBoxColumn, "category2DataGridViewTextBoxColumn");
            this.category2DataGridViewTextBoxColumn.Name = "category2DataGridViewTextBoxColumn";
            this.category2DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // massDataGridViewTextBoxColumn
            // 
            this.massDataGridViewTextBoxColumn.DataPropertyName = "Mass";
            resources.ApplyResources(this.massDataGridViewTextBoxColumn, "massDataGridViewTextBoxColumn");
            this.massDataGridViewTextBoxColumn.Name = "massDataGridViewTextBoxColumn";
            // 
            // volumeDataGridViewTextBoxColumn
            // 
            this.volumeDataGridViewTextBoxColumn.DataPropertyName = "Volume";
            resources.ApplyResources(this.volumeDataGridViewTextBoxColumn, "volumeDataGridViewTextBoxColumn");
            this.volumeDataGridViewTextBoxColumn.Name = "volumeDataGridViewTextBoxColumn";
            // 
            // bsProfileData
            // 
            this.bsProfileData.DataSource = typeof(BxGraphViewer2.DrawingEngine.WaveData.IWaveDataCollection);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableToolStripMenuItem,
            this.disableToolStripMenuItem,
            this.toolStripSeparator2,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.toolStripSeparator1,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // enableToolStripMenuItem
            // 
            this.enableToolStripMenuItem.Name = "enableToolStripMenuItem";
            resources.ApplyResources(this.enableToolStripMenuItem, "enableToolStripMenuItem");
            this.enableToolStripMenuItem.Click += new System.EventHandler(this.enableToolStripMenuItem_Click);
            // 
            // disableToolStripMenuItem
            // 
            this.disableToolStripMenuItem.Name = "disableToolStripMenuItem";
            resources.ApplyResources(this.disableToolStripMenuItem, "disableToolStripMenuItem");
            this.disableToolStripMenuItem.Click += new System.EventHandler(this.disableToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // openOVER
            // 
            this.openOVER.FileName = "*.OVER2";
            resources.ApplyResources(this.openOVER, "openOVER");
            // 
            // saveOVER
            // 
            this.saveOVER.FileName = "*.OVER2";
            resources.ApplyResources(this.saveOVER, "saveOVER");
            // 
            // UOverlapTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridProfileData);
            this.Name = "UOverlapTab";
            ((System.ComponentModel.ISupportInitialize)(this.gridProfileData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileData)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsProfileData;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.DataGridView gridProfileData;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem; 
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openOVER;
        private System.Windows.Forms.SaveFileDialog saveOVER;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enableWaveDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn profileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn category1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn category2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn massDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn volumeDataGridViewTextBoxColumn;
    }
}
