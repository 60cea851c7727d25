namespace BxGraphViewer2.Gui.Main.GraphPane.Profile
{
    partial class UResultTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UResultTab));
            this.bsB3kResult = new System.Windows.Forms.BindingSource(this.components);
            this.gridResult = new System.Windows.Forms.DataGridView();
            this.totalCycleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProfileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProfileKindDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.finishedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chgMaxPowerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disMaxPowerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.capacityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.powerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startSOCDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endSOCDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.elapsedTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupMaxVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupMinVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cutVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cutCurrentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cutTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCutVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCutTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellUnbalanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.restFinishedByDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.restElapsedTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.restTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsB3kResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            this.SuspendLayout();
            // 
            // bsB3kResult
            // 
            this.bsB3kResult.DataSource = typeof(ResultModel.B3kResult);
            // 
            // gridResult
            // 
            this.gridResult.AllowUserToAddRows = false;
            this.gridResult.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.gridResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridResult.AutoGenerateColumns = false;
            this.gridResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.totalCycleDataGridViewTextBoxColumn,
            this.sProfileNameDataGridViewTextBoxColumn,
            this.sProfileKindDataGridViewTextBoxColumn,
            this.finishedByDataGridViewTextBoxColumn,
            this.startTimeDataGridViewTextBoxColumn,
            this.endTimeDataGridViewTextBoxColumn,
            this.maxVoltageDataGridViewTextBoxColumn,
            this.minVoltageDataGridViewTextBoxColumn,
            this.chgMaxPowerDataGridViewTextBoxColumn,
            this.disMaxPowerDataGridViewTextBoxColumn,
            this.capacityDataGridViewTextBoxColumn,
            this.powerDataGridViewTextBoxColumn,
            this.startSOCDataGridViewTextBoxColumn,
            this.endSOCDataGridViewTextBoxColumn,
            this.maxTemperatureDataGridViewTextBoxColumn,
            this.elapsedTimeDataGridViewTextBoxColumn,
            this.groupMaxVoltageDataGridViewTextBoxColumn,
            this.groupMinVoltageDataGridViewTextBoxColumn,
            this.openVoltageDataGridViewTextBoxColumn,
            this.openTemperatureDataGridViewTextBoxColumn,
            this.cutVoltageDataGridViewTextBoxColumn,
            this.cutCurrentDataGridViewTextBoxColumn,
            this.cutTemperatureDataGridViewTextBoxColumn,
            this.cellCutVoltageDataGridViewTextBoxColumn,
            this.cellCutTemperatureDataGridViewTextBoxColumn,
            this.cellUnbalanceDataGridViewTextBoxColumn,
            this.restFinishedByDataGridViewTextBoxColumn,
            this.restElapsedTimeDataGridViewTextBoxColumn,
            this.restTemperatureDataGridViewTextBoxColumn});
            this.gridResult.DataSource = this.bsB3kResult;
            resources.ApplyResources(this.gridResult, "gridResult");
            this.gridResult.Name = "gridResult";
            this.gridResult.ReadOnly = true;
            this.gridResult.RowTemplate.Height = 21;
            this.gridResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridResult.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridResult_RowsAdded);
            this.gridResult.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridResult_CellMouseDoubleClick);
            // 
            // totalCycleDataGridViewTextBoxColumn
            // 
            this.totalCycleDataGridViewTextBoxColumn.DataPropertyName = "TotalCycle";
            resources.ApplyResources(this.totalCycleDataGridViewTextBoxColumn, "totalCycleDataGridViewTextBoxColumn");
            this.totalCycleDataGridViewTextBoxColumn.Name = "totalCycleDataGridViewTextBoxColumn";
            this.totalCycleDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sProfileNameDataGridViewTextBoxColumn
            // 
            this.sProfileNameDataGridViewTextBoxColumn.DataPropertyName = "sProfileName";
            resources.ApplyResources(this.sProfileNameDataGridViewTextBoxColumn, "sProfileNameDataGridViewTextBoxColumn");
            this.sProfileNameDataGridViewTextBoxColumn.Name = "sProfileNameDataGridViewTextBoxColumn";
            this.sProfileNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sProfileKindDataGridViewTextBoxColumn
            // 
            this.sProfileKindDataGridViewTextBoxColumn.DataPropertyName = "sProfileKind";
            resources.ApplyResources(this.sProfileKindDataGridViewTextBoxColumn, "sProfileKindDataGridViewTextBoxColumn");
            this.sProfileKindDataGridViewTextBoxColumn.Name = "sProfileKindDataGridViewTextBoxColumn";
            this.sProfileKindDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // finishedByDataGridViewTextBoxColumn
            // 
            this.finishedByDataGridViewTextBoxColumn.DataPropertyName = "FinishedBy";
            resources.ApplyResources(this.finishedByDataGridViewTextBoxColumn, "finishedByDataGridViewTextBoxColumn");
            this.finishedByDataGridViewTextBoxColumn.Name = "finishedByDataGridViewTextBoxColumn";
            this.finishedByDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // startTimeDataGridViewTextBoxColumn
            // 
            this.startTimeDataGridViewTextBoxColumn.DataPropertyName = "StartTime";
            resources.ApplyResources(this.startTimeDataGridViewTextBoxColumn, "startTimeDataGridViewTextBoxColumn");
            this.startTimeDataGridViewTextBoxColumn.Name = "startTimeDataGridViewTextBoxColumn";
            this.startTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // endTimeDataGridViewTextBoxColumn
            // 
            this.endTimeDataGridViewTextBoxColumn.DataPropertyName = "EndTime";
            resources.ApplyResources(this.endTimeDataGridViewTextBoxColumn, "endTimeDataGridViewTextBoxColumn");
            this.endTimeDataGridViewTextBoxColumn.Name = "endTimeDataGridViewTextBoxColumn";
            this.endTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // maxVoltageDataGridViewTextBoxColumn
            // 
            this.maxVoltageDataGridViewTextBoxColumn.DataPropertyName = "MaxVoltage";
            resources.ApplyResources(this.maxVoltageDataGridViewTextBoxColumn, "maxVoltageDataGridViewTextBoxColumn");
            this.maxVoltageDataGridViewTextBoxColumn.Name = "maxVoltageDataGridViewTextBoxColumn";
            this.maxVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // minVoltageDataGridViewTextBoxColumn
            // 
            this.minVoltageDataGridViewTextBoxColumn.DataPropertyName = "MinVoltage";
            resources.ApplyResources(this.minVoltageDataGridViewTextBoxColumn, "minVoltageDataGridViewTextBoxColumn");
            this.minVoltageDataGridViewTextBoxColumn.Name = "minVoltageDataGridViewTextBoxColumn";
            this.minVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // chgMaxPowerDataGridViewTextBoxColumn
            // 
            this.chgMaxPowerDataGridViewTextBoxColumn.DataPropertyName = "ChgMaxPower";
            resources.ApplyResources(this.chgMaxPowerDataGridViewTextBoxColumn, "chgMaxPowerDataGridViewTextBoxColumn");
            this.chgMaxPowerDataGridViewTextBoxColumn.Name = "chgMaxPowerDataGridViewTextBoxColumn";
            this.chgMaxPowerDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // disMaxPowerDataGridViewTextBoxColumn
            // 
            this.disMaxPowerDataGridViewTextBoxColumn.DataPropertyName = "DisMaxPower";
            resources.ApplyResources(this.disMaxPowerDataGridViewTextBoxColumn, "disMaxPowerDataGridViewTextBoxColumn");
            this.disMaxPowerDataGridViewTextBoxColumn.Name = "disMaxPowerDataGridViewTextBoxColumn";
            this.disMaxPowerDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // capacityDataGridViewTextBoxColumn
            // 
            this.capacityDataGridViewTextBoxColumn.DataPropertyName = "Capacity";
            resources.ApplyResources(this.capacityDataGridViewTextBoxColumn, "capacityDataGridViewTextBoxColumn");
            this.capacityDataGridViewTextBoxColumn.Name = "capacityDataGridViewTextBoxColumn";
            this.capacityDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // powerDataGridViewTextBoxColumn
            // 
            this.powerDataGridViewTextBoxColumn.DataPropertyName = "Power";
            resources.ApplyResources(this.powerDataGridViewTextBoxColumn, "powerDataGridViewTextBoxColumn");
            this.powerDataGridViewTextBoxColumn.Name = "powerDataGridViewTextBoxColumn";
            this.powerDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // startSOCDataGridViewTextBoxColumn
            // 
            this.startSOCDataGridViewTextBoxColumn.DataPropertyName = "StartSOC";
            resources.ApplyResources(this.startSOCDataGridViewTextBoxColumn, "startSOCDataGridViewTextBoxColumn");
            this.startSOCDataGridViewTextBoxColumn.Name = "startSOCDataGridViewTextBoxColumn";
            this.startSOCDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // endSOCDataGridViewTextBoxColumn
            // 
            this.endSOCDataGridViewTextBoxColumn.DataPropertyName = "EndSOC";
            resources.ApplyResources(this.endSOCDataGridViewTextBoxColumn, "endSOCDataGridViewTextBoxColumn");
            this.endSOCDataGridViewTextBoxColumn.Name = "endSOCDataGridViewTextBoxColumn";
            this.endSOCDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // maxTemperatureDataGridViewTextBoxColumn
            // 
            this.maxTemperatureDataGridViewTextBoxColumn.DataPropertyName = "MaxTemperature";
            resources.ApplyResources(this.maxTemperatureDataGridViewTextBoxColumn, "maxTemperatureDataGridViewTextBoxColumn");
            this.maxTemperatureDataGridViewTextBoxColumn.Name = "maxTemperatureDataGridViewTextBoxColumn";
            this.maxTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // elapsedTimeDataGridViewTextBoxColumn
            // 
            this.elapsedTimeDataGridViewTextBoxColumn.DataPropertyName = "ElapsedTime";
            resources.ApplyResources(this.elapsedTimeDataGridViewTextBoxColumn, "elapsedTimeDataGridViewTextBoxColumn");
            this.elapsedTimeDataGridViewTextBoxColumn.Name = "elapsedTimeDataGridViewTextBoxColumn";
            this.elapsedTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // groupMaxVoltageDataGridViewTextBoxColumn
            // 
            this.groupMaxVoltageDataGridViewTextBoxColumn.DataPropertyName = "GroupMaxVoltage";
            resources.ApplyResources(this.groupMaxVoltageDataGridViewTextBoxColumn, "groupMaxVoltageDataGridViewTextBoxColumn");
            this.groupMaxVoltageDataGridViewTextBoxColumn.Name = "groupMaxVoltageDataGridViewTextBoxColumn";
            this.groupMaxVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // groupMinVoltageDataGridViewTextBoxColumn
            // 
            this.groupMinVoltageDataGridViewTextBoxColumn.DataPropertyName = "GroupMinVoltage";
            resources.ApplyResources(this.groupMinVoltageDataGridViewTextBoxColumn, "groupMinVoltageDataGridViewTextBoxColumn");
            this.groupMinVoltageDataGridViewTextBoxColumn.Name = "groupMinVoltageDataGridViewTextBoxColumn";
            this.groupMinVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // openVoltageDataGridViewTextBoxColumn
            // 
            this.openVoltageDataGridViewTextBoxColumn.DataPropertyName = "OpenVoltage";
            resources.ApplyResources(this.openVoltageDataGridViewTextBoxColumn, "openVoltageDataGridViewTextBoxColumn");
            this.openVoltageDataGridViewTextBoxColumn.Name = "openVoltageDataGridViewTextBoxColumn";
            this.openVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // openTemperatureDataGridViewTextBoxColumn
            // 
            this.openTemperatureDataGridViewTextBoxColumn.DataPropertyName = "OpenTemperature";
            resources.ApplyResources(this.openTemperatureDataGridViewTextBoxColumn, "openTemperatureDataGridViewTextBoxColumn");
            this.openTemperatureDataGridViewTextBoxColumn.Name = "openTemperatureDataGridViewTextBoxColumn";
            this.openTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cutVoltageDataGridViewTextBoxColumn
            // 
            this.cutVoltageDataGridViewTextBoxColumn.DataPropertyName = "CutVoltage";
            resources.ApplyResources(this.cutVoltageDataGridViewTextBoxColumn, "cutVoltageDataGridViewTextBoxColumn");
            this.cutVoltageDataGridViewTextBoxColumn.Name = "cutVoltageDataGridViewTextBoxColumn";
            this.cutVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cutCurrentDataGridViewTextBoxColumn
            // 
            this.cutCurrentDataGridViewTextBoxColumn.DataPropertyName = "CutCurrent";
            resources.ApplyResources(this.cutCurrentDataGridViewTextBoxColumn, "cutCurrentDataGridViewTextBoxColumn");
            this.cutCurrentDataGridViewTextBoxColumn.Name = "cutCurrentDataGridViewTextBoxColumn";
            this.cutCurrentDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cutTemperatureDataGridViewTextBoxColumn
            // 
            this.cutTemperatureDataGridViewTextBoxColumn.DataPropertyName = "CutTemperature";
            resources.ApplyResources(this.cutTemperatureDataGridViewTextBoxColumn, "cutTemperatureDataGridViewTextBoxColumn");
            this.cutTemperatureDataGridViewTextBoxColumn.Name = "cutTemperatureDataGridViewTextBoxColumn";
            this.cutTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cellCutVoltageDataGridViewTextBoxColumn
            // 
            this.cellCutVoltageDataGridViewTextBoxColumn.DataPropertyName = "CellCutVoltage";
            resources.ApplyResources(this.cellCutVoltageDataGridViewTextBoxColumn, "cellCutVoltageDataGridViewTextBoxColumn");
            this.cellCutVoltageDataGridViewTextBoxColumn.Name = "cellCutVoltageDataGridViewTextBoxColumn";
            this.cellCutVoltageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cellCutTemperatureDataGridViewTextBoxColumn
            // 
            this.cellCutTemperatureDataGridViewTextBoxColumn.DataPropertyName = "CellCutTemperature";
            resources.ApplyResources(this.cellCutTemperatureDataGridViewTextBoxColumn, "cellCutTemperatureDataGridViewTextBoxColumn");
            this.cellCutTemperatureDataGridViewTextBoxColumn.Name = "cellCutTemperatureDataGridViewTextBoxColumn";
            this.cellCutTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cellUnbalanceDataGridViewTextBoxColumn
            // 
            this.cellUnbalanceDataGridViewTextBoxColumn.DataPropertyName = "CellUnbalance";
            resources.ApplyResources(this.cellUnbalanceDataGridViewTextBoxColumn, "cellUnbalanceDataGridViewTextBoxColumn");
            this.cellUnbalanceDataGridViewTextBoxColumn.Name = "cellUnbalanceDataGridViewTextBoxColumn";
            this.cellUnbalanceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // restFinishedByDataGridViewTextBoxColumn
            // 
            this.restFinishedByDataGridViewTextBoxColumn.DataPropertyName = "RestFinishedBy";
            resources.ApplyResources(this.restFinishedByDataGridViewTextBoxColumn, "restFinishedByDataGridViewTextBoxColumn");
            this.restFinishedByDataGridViewTextBoxColumn.Name = "restFinishedByDataGridViewTextBoxColumn";
            this.restFinishedByDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // restElapsedTimeDataGridViewTextBoxColumn
            // 
            this.restElapsedTimeDataGridViewTextBoxColumn.DataPropertyName = "RestElapsedTime";
            resources.ApplyResources(this.restElapsedTimeDataGridViewTextBoxColumn, "restElapsedTimeDataGridViewTextBoxColumn");
            this.restElapsedTimeDataGridViewTextBoxColumn.Name = "restElapsedTimeDataGridViewTextBoxColumn";
            this.restElapsedTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // restTemperatureDataGridViewTextBoxColumn
            // 
            this.restTemperatureDataGridViewTextBoxColumn.DataPropertyName = "RestTemperature";
            resources.ApplyResources(this.restTemperatureDataGridViewTextBoxColumn, "restTemperatureDataGridViewTextBoxColumn");
            this.restTemperatureDataGridViewTextBoxColumn.Name = "restTemperatureDataGridViewTextBoxColumn";
            this.restTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // UResultTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridResult);
            this.Name = "UResultTab";
            ((System.ComponentModel.ISupportInitialize)(this.bsB3kResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.BindingSource bsB3kResult;
        private System.Windows.Forms.DataGridView gridResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn finishGroupMaxVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn finishGroupMinVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalCycleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sProfileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sProfileKindDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn finishedByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn endTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn chgMaxPowerDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn disMaxPowerDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn capacityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn powerDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startSOCDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn endSOCDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxTemperatureDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn elapsedTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupMaxVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupMinVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn openVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn openTemperatureDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cutVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cutCurrentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cutTemperatureDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCutVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCutTemperatureDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellUnbalanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn restFinishedByDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn restElapsedTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn restTemperatureDataGridViewTextBoxColumn;
    }
}
