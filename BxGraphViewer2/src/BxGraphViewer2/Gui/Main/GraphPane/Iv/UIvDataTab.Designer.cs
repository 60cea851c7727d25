namespace BxGraphViewer2.Gui.Main.GraphPane.Iv
{
    partial class UIvDataTab
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIvDataTab));
            this.bsMaster = new System.Windows.Forms.BindingSource(this.components);
            this.gridMaster = new System.Windows.Forms.DataGridView();
            this.sIvIon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIvDeltaVDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIvRDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // bsMaster
            // 
            this.bsMaster.DataSource = typeof(BxGraphViewer2.DrawingEngine.WaveData.IWaveData);
            // 
            // gridMaster
            // 
            this.gridMaster.AllowUserToAddRows = false;
            this.gridMaster.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.gridMaster.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridMaster.AutoGenerateColumns = false;
            this.gridMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sIvIon,
            this.sIvDeltaVDataGridViewTextBoxColumn,
            this.sIvRDataGridViewTextBoxColumn});
            this.gridMaster.DataSource = this.bsMaster;
            resources.ApplyResources(this.gridMaster, "gridMaster");
            this.gridMaster.Name = "gridMaster";
            this.gridMaster.ReadOnly = true;
            this.gridMaster.RowTemplate.Height = 21;
            this.gridMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMaster.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridMaster_RowPostPaint);
            // 
            // sIvIon
            // 
            this.sIvIon.DataPropertyName = "sIvIon";
            resources.ApplyResources(this.sIvIon, "sIvIon");
            this.sIvIon.Name = "sIvIon";
            this.sIvIon.ReadOnly = true;
            // 
            // sIvDeltaVDataGridViewTextBoxColumn
            // 
            this.sIvDeltaVDataGridViewTextBoxColumn.DataPropertyName = "sIvDeltaV";
            resources.ApplyResources(this.sIvDeltaVDataGridViewTextBoxColumn, "sIvDeltaVDataGridViewTextBoxColumn");
            this.sIvDeltaVDataGridViewTextBoxColumn.Name = "sIvDeltaVDataGridViewTextBoxColumn";
            this.sIvDeltaVDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sIvRDataGridViewTextBoxColumn
            // 
            this.sIvRDataGridViewTextBoxColumn.DataPropertyName = "sIvR";
            resources.ApplyResources(this.sIvRDataGridViewTextBoxColumn, "sIvRDataGridViewTextBoxColumn");
            this.sIvRDataGridViewTextBoxColumn.Name = "sIvRDataGridViewTextBoxColumn";
            this.sIvRDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridMaster);
            this.Name = "UIvDataTab";
            ((System.ComponentModel.ISupportInitialize)(this.bsMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaster)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsMaster;
        protected System.Windows.Forms.DataGridView gridMaster;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIvIon;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIvDeltaVDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIvRDataGridViewTextBoxColumn;


    }
}
