namespace BxGraphViewer2.Gui.Main.GraphPane.Profile
{
    partial class UHsDataTab
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UHsDataTab));
            this.gridHsData = new System.Windows.Forms.DataGridView();
            this.sElapsedTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCurrentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsHsData = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridHsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHsData)).BeginInit();
            this.SuspendLayout();
            // 
            // gridHsData
            // 
            this.gridHsData.AllowUserToAddRows = false;
            this.gridHsData.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.LightCyan;
            this.gridHsData.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.gridHsData.AutoGenerateColumns = false;
            this.gridHsData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridHsData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sElapsedTimeDataGridViewTextBoxColumn,
            this.sVoltageDataGridViewTextBoxColumn,
            this.sCurrentDataGridViewTextBoxColumn});
            this.gridHsData.DataSource = this.bsHsData;
            resources.ApplyResources(this.gridHsData, "gridHsData");
            this.gridHsData.Name = "gridHsData";
            this.gridHsData.ReadOnly = true;
            this.gridHsData.RowTemplate.Height = 21;
            this.gridHsData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridHsData_RowPostPaint);
            // 
            // sElapsedTimeDataGridViewTextBoxColumn
            // 
            this.sElapsedTimeDataGridViewTextBoxColumn.DataPropertyName = "sElapsedTime";
            resources.ApplyResources(this.sElapsedTimeDataGridViewTextBoxColumn, "sElapsedTimeDataGridViewTextBoxColumn");
            this.sElapsedTimeDataGridViewTextBoxColumn.Name = "sElapsedTimeDataGridViewTextBoxColumn";
            this.sElapsedTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sVoltageDataGridViewTextBoxColumn
            // 
            this.sVoltageDataGridViewTextBoxColumn.DataPropertyName = "sVoltage";
            resources.ApplyResources(this.sVoltageDataGridViewTextBoxColumn, "sVoltageDataGridViewTextBoxColumn");
            this.sVoltageDataGridViewTextBoxColumn.Name = "sVoltageDataGridViewTextBoxColumn";
            this.sVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sCurrentDataGridViewTextBoxColumn
            // 
            this.sCurrentDataGridViewTextBoxColumn.DataPropertyName = "sCurrent";
            resources.ApplyResources(this.sCurrentDataGridViewTextBoxColumn, "sCurrentDataGridViewTextBoxColumn");
            this.sCurrentDataGridViewTextBoxColumn.Name = "sCurrentDataGridViewTextBoxColumn";
            this.sCurrentDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bsHsData
            // 
            this.bsHsData.DataSource = typeof(BxGraphViewer2.DrawingEngine.WaveData.IWaveData);
            // 
            // UHsDataTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridHsData);
            this.Name = "UHsDataTab";
            ((System.ComponentModel.ISupportInitialize)(this.gridHsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHsData)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridHsData;
        private System.Windows.Forms.BindingSource bsHsData;
        private System.Windows.Forms.DataGridViewTextBoxColumn sElapsedTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCurrentDataGridViewTextBoxColumn;
    }
}
