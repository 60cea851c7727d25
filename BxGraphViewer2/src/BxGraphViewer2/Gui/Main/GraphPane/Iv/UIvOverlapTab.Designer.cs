namespace BxGraphViewer2.Gui.Main.GraphPane.Iv
{
    partial class UIvOverlapTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle gridProfileData_AlternatingRowsDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIvOverlapTab));
            this.gridProfileData = new System.Windows.Forms.DataGridView();
            this.enableWaveDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.profileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsProfileData = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.enableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridProfileData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileData)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridProfileData
            // 
            this.gridProfileData.AllowUserToAddRows = false;
            this.gridProfileData.AllowUserToDeleteRows = false;
            gridProfileData_AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.gridProfileData.AlternatingRowsDefaultCellStyle = gridProfileData_AlternatingRowsDefaultCellStyle;
            this.gridProfileData.AutoGenerateColumns = false;
            this.gridProfileData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProfileData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.enableWaveDataGridViewCheckBoxColumn,
            this.profileNameDataGridViewTextBoxColumn});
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
            this.profileNameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.profileNameDataGridViewTextBoxColumn, "profileNameDataGridViewTextBoxColumn");
            this.profileNameDataGridViewTextBoxColumn.Name = "profileNameDataGridViewTextBoxColumn";
            this.profileNameDataGridViewTextBoxColumn.ReadOnly = true;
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
            this.removeToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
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
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // UIvOverlapTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridProfileData);
            this.Name = "UIvOverlapTab";
            ((System.ComponentModel.ISupportInitialize)(this.gridProfileData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileData)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource bsProfileData;
        private System.Windows.Forms.DataGridView gridProfileData;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enableWaveDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn profileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem enableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem;
    }
}
