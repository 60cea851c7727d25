namespace BxGraphViewer2.Gui.Main.GraphPane.Profile
{
  partial class UNormalDataTab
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UNormalDataTab));
      this.gridMaster = new System.Windows.Forms.DataGridView();
      this.bsMaster = new System.Windows.Forms.BindingSource(this.components);
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.goToCursorAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.goToCursorBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.moveTheCursorAHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.moveTheCursorBHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabMaster = new System.Windows.Forms.TabPage();
      this.tabEx1 = new System.Windows.Forms.TabPage();
      this.gridCellVolt = new System.Windows.Forms.DataGridView();
      this.tabEx2 = new System.Windows.Forms.TabPage();
      this.gridCellTemp = new System.Windows.Forms.DataGridView();
      this.sElapsedTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sOperationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCurrentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sChamberTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sPowerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sAhDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sWhDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sSocMeasDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sSocBmsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltageMaxTermDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltageMaxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltageMinTermDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltageMinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperatureMaxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperatureMinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sElapsedTimeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage6DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage7DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage8DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage9DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage10DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage11DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage12DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature6DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature7DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature8DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature9DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature10DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature11DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellTemperature12DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sElapsedTimeDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage13DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage14DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage15DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage16DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage17DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage18DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage19DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage20DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage21DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage22DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage23DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage24DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage25DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage26DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage27DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage28DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage29DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage30DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage31DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage32DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage33DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage34DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage35DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage36DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage37DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage38DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage39DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage40DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage41DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage42DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage43DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage44DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage45DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage46DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage47DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage48DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage49DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage50DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage51DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage52DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage53DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage54DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage55DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage56DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage57DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage58DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage59DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage60DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage61DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage62DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage63DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage64DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage65DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage66DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage67DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage68DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage69DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage70DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage71DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage72DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage73DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage74DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage75DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.sCellVoltage76DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.gridMaster)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsMaster)).BeginInit();
      this.contextMenuStrip.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabMaster.SuspendLayout();
      this.tabEx1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridCellVolt)).BeginInit();
      this.tabEx2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridCellTemp)).BeginInit();
      this.SuspendLayout();
      // 
      // gridMaster
      // 
      this.gridMaster.AllowUserToAddRows = false;
      this.gridMaster.AllowUserToDeleteRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
      this.gridMaster.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.gridMaster.AutoGenerateColumns = false;
      this.gridMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sElapsedTimeDataGridViewTextBoxColumn,
            this.sStatusDataGridViewTextBoxColumn,
            this.sOperationDataGridViewTextBoxColumn,
            this.sVoltageDataGridViewTextBoxColumn,
            this.sCurrentDataGridViewTextBoxColumn,
            this.sTemperatureDataGridViewTextBoxColumn,
            this.sChamberTemperatureDataGridViewTextBoxColumn,
            this.sPowerDataGridViewTextBoxColumn,
            this.sAhDataGridViewTextBoxColumn,
            this.sWhDataGridViewTextBoxColumn,
            this.sSocMeasDataGridViewTextBoxColumn,
            this.sSocBmsDataGridViewTextBoxColumn,
            this.sCellVoltageMaxTermDataGridViewTextBoxColumn,
            this.sCellVoltageMaxDataGridViewTextBoxColumn,
            this.sCellVoltageMinTermDataGridViewTextBoxColumn,
            this.sCellVoltageMinDataGridViewTextBoxColumn,
            this.sCellTemperatureMaxDataGridViewTextBoxColumn,
            this.sCellTemperatureMinDataGridViewTextBoxColumn});
      this.gridMaster.DataSource = this.bsMaster;
      this.gridMaster.ReadOnly = true;
      resources.ApplyResources(this.gridMaster, "gridMaster");
      this.gridMaster.Name = "gridMaster";
      this.gridMaster.RowTemplate.Height = 21;
      this.gridMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridMaster.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridMaster_RowPostPaint);
      this.gridMaster.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridMaster_MouseUp);
      // 
      // bsMaster
      // 
      this.bsMaster.DataSource = typeof(global::BxGraphViewer2.DrawingEngine.WaveData.IWaveData);
      // 
      // contextMenuStrip
      // 
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goToCursorAToolStripMenuItem,
            this.goToCursorBToolStripMenuItem,
            this.toolStripSeparator1,
            this.moveTheCursorAHereToolStripMenuItem,
            this.moveTheCursorBHereToolStripMenuItem});
      this.contextMenuStrip.Name = "contextMenuStrip1";
      resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
      // 
      // goToCursorAToolStripMenuItem
      // 
      this.goToCursorAToolStripMenuItem.Name = "goToCursorAToolStripMenuItem";
      resources.ApplyResources(this.goToCursorAToolStripMenuItem, "goToCursorAToolStripMenuItem");
      this.goToCursorAToolStripMenuItem.Click += new System.EventHandler(this.goToCursorAToolStripMenuItem_Click);
      // 
      // goToCursorBToolStripMenuItem
      // 
      this.goToCursorBToolStripMenuItem.Name = "goToCursorBToolStripMenuItem";
      resources.ApplyResources(this.goToCursorBToolStripMenuItem, "goToCursorBToolStripMenuItem");
      this.goToCursorBToolStripMenuItem.Click += new System.EventHandler(this.goToCursorBToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // moveTheCursorAHereToolStripMenuItem
      // 
      this.moveTheCursorAHereToolStripMenuItem.Name = "moveTheCursorAHereToolStripMenuItem";
      resources.ApplyResources(this.moveTheCursorAHereToolStripMenuItem, "moveTheCursorAHereToolStripMenuItem");
      this.moveTheCursorAHereToolStripMenuItem.Click += new System.EventHandler(this.moveTheCursorAHereToolStripMenuItem_Click);
      // 
      // moveTheCursorBHereToolStripMenuItem
      // 
      this.moveTheCursorBHereToolStripMenuItem.Name = "moveTheCursorBHereToolStripMenuItem";
      resources.ApplyResources(this.moveTheCursorBHereToolStripMenuItem, "moveTheCursorBHereToolStripMenuItem");
      this.moveTheCursorBHereToolStripMenuItem.Click += new System.EventHandler(this.moveTheCursorBHereToolStripMenuItem_Click);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabMaster);
      this.tabControl1.Controls.Add(this.tabEx1);
      this.tabControl1.Controls.Add(this.tabEx2);
      resources.ApplyResources(this.tabControl1, "tabControl1");
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      // 
      // tabMaster
      // 
      this.tabMaster.Controls.Add(this.gridMaster);
      resources.ApplyResources(this.tabMaster, "tabMaster");
      this.tabMaster.Name = "tabMaster";
      this.tabMaster.UseVisualStyleBackColor = true;
      // 
      // tabEx1
      // 
      this.tabEx1.Controls.Add(this.gridCellVolt);
      resources.ApplyResources(this.tabEx1, "tabEx1");
      this.tabEx1.Name = "tabEx1";
      this.tabEx1.UseVisualStyleBackColor = true;
      // 
      // gridCellVolt
      // 
      this.gridCellVolt.AllowUserToAddRows = false;
      this.gridCellVolt.AllowUserToDeleteRows = false;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
      this.gridCellVolt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
      this.gridCellVolt.AutoGenerateColumns = false;
      this.gridCellVolt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridCellVolt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sElapsedTimeDataGridViewTextBoxColumn1,
            this.sCellVoltage1DataGridViewTextBoxColumn,
            this.sCellVoltage2DataGridViewTextBoxColumn,
            this.sCellVoltage3DataGridViewTextBoxColumn,
            this.sCellVoltage4DataGridViewTextBoxColumn,
            this.sCellVoltage5DataGridViewTextBoxColumn,
            this.sCellVoltage6DataGridViewTextBoxColumn,
            this.sCellVoltage7DataGridViewTextBoxColumn,
            this.sCellVoltage8DataGridViewTextBoxColumn,
            this.sCellVoltage9DataGridViewTextBoxColumn,
            this.sCellVoltage10DataGridViewTextBoxColumn,
            this.sCellVoltage11DataGridViewTextBoxColumn,
            this.sCellVoltage12DataGridViewTextBoxColumn,
            this.sCellTemperature1DataGridViewTextBoxColumn,
            this.sCellTemperature2DataGridViewTextBoxColumn,
            this.sCellTemperature3DataGridViewTextBoxColumn,
            this.sCellTemperature4DataGridViewTextBoxColumn,
            this.sCellTemperature5DataGridViewTextBoxColumn,
            this.sCellTemperature6DataGridViewTextBoxColumn,
            this.sCellTemperature7DataGridViewTextBoxColumn,
            this.sCellTemperature8DataGridViewTextBoxColumn,
            this.sCellTemperature9DataGridViewTextBoxColumn,
            this.sCellTemperature10DataGridViewTextBoxColumn,
            this.sCellTemperature11DataGridViewTextBoxColumn,
            this.sCellTemperature12DataGridViewTextBoxColumn});
      this.gridCellVolt.DataSource = this.bsMaster;
      this.gridCellVolt.ReadOnly = true;
      resources.ApplyResources(this.gridCellVolt, "gridCellVolt");
      this.gridCellVolt.Name = "gridCellVolt";
      this.gridCellVolt.RowTemplate.Height = 21;
      this.gridCellVolt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridCellVolt.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridMaster_RowPostPaint);
      this.gridCellVolt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridMaster_MouseUp);
      // 
      // tabEx2
      // 
      this.tabEx2.Controls.Add(this.gridCellTemp);
      resources.ApplyResources(this.tabEx2, "tabEx2");
      this.tabEx2.Name = "tabEx2";
      this.tabEx2.UseVisualStyleBackColor = true;
      // 
      // gridCellTemp
      // 
      this.gridCellTemp.AllowUserToAddRows = false;
      this.gridCellTemp.AllowUserToDeleteRows = false;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightCyan;
      this.gridCellTemp.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
      this.gridCellTemp.AutoGenerateColumns = false;
      this.gridCellTemp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridCellTemp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sElapsedTimeDataGridViewTextBoxColumn2,
            this.sCellVoltage13DataGridViewTextBoxColumn,
            this.sCellVoltage14DataGridViewTextBoxColumn,
            this.sCellVoltage15DataGridViewTextBoxColumn,
            this.sCellVoltage16DataGridViewTextBoxColumn,
            this.sCellVoltage17DataGridViewTextBoxColumn,
            this.sCellVoltage18DataGridViewTextBoxColumn,
            this.sCellVoltage19DataGridViewTextBoxColumn,
            this.sCellVoltage20DataGridViewTextBoxColumn,
            this.sCellVoltage21DataGridViewTextBoxColumn,
            this.sCellVoltage22DataGridViewTextBoxColumn,
            this.sCellVoltage23DataGridViewTextBoxColumn,
            this.sCellVoltage24DataGridViewTextBoxColumn,
            this.sCellVoltage25DataGridViewTextBoxColumn,
            this.sCellVoltage26DataGridViewTextBoxColumn,
            this.sCellVoltage27DataGridViewTextBoxColumn,
            this.sCellVoltage28DataGridViewTextBoxColumn,
            this.sCellVoltage29DataGridViewTextBoxColumn,
            this.sCellVoltage30DataGridViewTextBoxColumn,
            this.sCellVoltage31DataGridViewTextBoxColumn,
            this.sCellVoltage32DataGridViewTextBoxColumn,
            this.sCellVoltage33DataGridViewTextBoxColumn,
            this.sCellVoltage34DataGridViewTextBoxColumn,
            this.sCellVoltage35DataGridViewTextBoxColumn,
            this.sCellVoltage36DataGridViewTextBoxColumn,
            this.sCellVoltage37DataGridViewTextBoxColumn,
            this.sCellVoltage38DataGridViewTextBoxColumn,
            this.sCellVoltage39DataGridViewTextBoxColumn,
            this.sCellVoltage40DataGridViewTextBoxColumn,
            this.sCellVoltage41DataGridViewTextBoxColumn,
            this.sCellVoltage42DataGridViewTextBoxColumn,
            this.sCellVoltage43DataGridViewTextBoxColumn,
            this.sCellVoltage44DataGridViewTextBoxColumn,
            this.sCellVoltage45DataGridViewTextBoxColumn,
            this.sCellVoltage46DataGridViewTextBoxColumn,
            this.sCellVoltage47DataGridViewTextBoxColumn,
            this.sCellVoltage48DataGridViewTextBoxColumn,
            this.sCellVoltage49DataGridViewTextBoxColumn,
            this.sCellVoltage50DataGridViewTextBoxColumn,
            this.sCellVoltage51DataGridViewTextBoxColumn,
            this.sCellVoltage52DataGridViewTextBoxColumn,
            this.sCellVoltage53DataGridViewTextBoxColumn,
            this.sCellVoltage54DataGridViewTextBoxColumn,
            this.sCellVoltage55DataGridViewTextBoxColumn,
            this.sCellVoltage56DataGridViewTextBoxColumn,
            this.sCellVoltage57DataGridViewTextBoxColumn,
            this.sCellVoltage58DataGridViewTextBoxColumn,
            this.sCellVoltage59DataGridViewTextBoxColumn,
            this.sCellVoltage60DataGridViewTextBoxColumn,
            this.sCellVoltage61DataGridViewTextBoxColumn,
            this.sCellVoltage62DataGridViewTextBoxColumn,
            this.sCellVoltage63DataGridViewTextBoxColumn,
            this.sCellVoltage64DataGridViewTextBoxColumn,
            this.sCellVoltage65DataGridViewTextBoxColumn,
            this.sCellVoltage66DataGridViewTextBoxColumn,
            this.sCellVoltage67DataGridViewTextBoxColumn,
            this.sCellVoltage68DataGridViewTextBoxColumn,
            this.sCellVoltage69DataGridViewTextBoxColumn,
            this.sCellVoltage70DataGridViewTextBoxColumn,
            this.sCellVoltage71DataGridViewTextBoxColumn,
            this.sCellVoltage72DataGridViewTextBoxColumn,
            this.sCellVoltage73DataGridViewTextBoxColumn,
            this.sCellVoltage74DataGridViewTextBoxColumn,
            this.sCellVoltage75DataGridViewTextBoxColumn,
            this.sCellVoltage76DataGridViewTextBoxColumn});
      this.gridCellTemp.DataSource = this.bsMaster;
      this.gridCellTemp.ReadOnly = true;
      resources.ApplyResources(this.gridCellTemp, "gridCellTemp");
      this.gridCellTemp.Name = "gridCellTemp";
      this.gridCellTemp.RowTemplate.Height = 21;
      this.gridCellTemp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridCellTemp.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridMaster_RowPostPaint);
      this.gridCellTemp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridMaster_MouseUp);
      // 
      // sElapsedTimeDataGridViewTextBoxColumn
      // 
      this.sElapsedTimeDataGridViewTextBoxColumn.DataPropertyName = "sElapsedTime";
      resources.ApplyResources(this.sElapsedTimeDataGridViewTextBoxColumn, "sElapsedTimeDataGridViewTextBoxColumn");
      this.sElapsedTimeDataGridViewTextBoxColumn.Name = "sElapsedTimeDataGridViewTextBoxColumn";
      this.sElapsedTimeDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sStatusDataGridViewTextBoxColumn
      // 
      this.sStatusDataGridViewTextBoxColumn.DataPropertyName = "sStatus";
      resources.ApplyResources(this.sStatusDataGridViewTextBoxColumn, "sStatusDataGridViewTextBoxColumn");
      this.sStatusDataGridViewTextBoxColumn.Name = "sStatusDataGridViewTextBoxColumn";
      this.sStatusDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sOperationDataGridViewTextBoxColumn
      // 
      this.sOperationDataGridViewTextBoxColumn.DataPropertyName = "sOperation";
      resources.ApplyResources(this.sOperationDataGridViewTextBoxColumn, "sOperationDataGridViewTextBoxColumn");
      this.sOperationDataGridViewTextBoxColumn.Name = "sOperationDataGridViewTextBoxColumn";
      this.sOperationDataGridViewTextBoxColumn.ReadOnly = true;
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
      // sTemperatureDataGridViewTextBoxColumn
      // 
      this.sTemperatureDataGridViewTextBoxColumn.DataPropertyName = "sTemperature";
      resources.ApplyResources(this.sTemperatureDataGridViewTextBoxColumn, "sTemperatureDataGridViewTextBoxColumn");
      this.sTemperatureDataGridViewTextBoxColumn.Name = "sTemperatureDataGridViewTextBoxColumn";
      this.sTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sChamberTemperatureDataGridViewTextBoxColumn
      // 
      this.sChamberTemperatureDataGridViewTextBoxColumn.DataPropertyName = "sChamberTemperature";
      resources.ApplyResources(this.sChamberTemperatureDataGridViewTextBoxColumn, "sChamberTemperatureDataGridViewTextBoxColumn");
      this.sChamberTemperatureDataGridViewTextBoxColumn.Name = "sChamberTemperatureDataGridViewTextBoxColumn";
      this.sChamberTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sPowerDataGridViewTextBoxColumn
      // 
      this.sPowerDataGridViewTextBoxColumn.DataPropertyName = "sPower";
      resources.ApplyResources(this.sPowerDataGridViewTextBoxColumn, "sPowerDataGridViewTextBoxColumn");
      this.sPowerDataGridViewTextBoxColumn.Name = "sPowerDataGridViewTextBoxColumn";
      this.sPowerDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sAhDataGridViewTextBoxColumn
      // 
      this.sAhDataGridViewTextBoxColumn.DataPropertyName = "sAh";
      resources.ApplyResources(this.sAhDataGridViewTextBoxColumn, "sAhDataGridViewTextBoxColumn");
      this.sAhDataGridViewTextBoxColumn.Name = "sAhDataGridViewTextBoxColumn";
      this.sAhDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sWhDataGridViewTextBoxColumn
      // 
      this.sWhDataGridViewTextBoxColumn.DataPropertyName = "sWh";
      resources.ApplyResources(this.sWhDataGridViewTextBoxColumn, "sWhDataGridViewTextBoxColumn");
      this.sWhDataGridViewTextBoxColumn.Name = "sWhDataGridViewTextBoxColumn";
      this.sWhDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sSocMeasDataGridViewTextBoxColumn
      // 
      this.sSocMeasDataGridViewTextBoxColumn.DataPropertyName = "sSocMeas";
      resources.ApplyResources(this.sSocMeasDataGridViewTextBoxColumn, "sSocMeasDataGridViewTextBoxColumn");
      this.sSocMeasDataGridViewTextBoxColumn.Name = "sSocMeasDataGridViewTextBoxColumn";
      this.sSocMeasDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sSocBmsDataGridViewTextBoxColumn
      // 
      this.sSocBmsDataGridViewTextBoxColumn.DataPropertyName = "sSocBms";
      resources.ApplyResources(this.sSocBmsDataGridViewTextBoxColumn, "sSocBmsDataGridViewTextBoxColumn");
      this.sSocBmsDataGridViewTextBoxColumn.Name = "sSocBmsDataGridViewTextBoxColumn";
      this.sSocBmsDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltageMaxTermDataGridViewTextBoxColumn
      // 
      this.sCellVoltageMaxTermDataGridViewTextBoxColumn.DataPropertyName = "sCellVoltageMaxTerm";
      resources.ApplyResources(this.sCellVoltageMaxTermDataGridViewTextBoxColumn, "sCellVoltageMaxTermDataGridViewTextBoxColumn");
      this.sCellVoltageMaxTermDataGridViewTextBoxColumn.Name = "sCellVoltageMaxTermDataGridViewTextBoxColumn";
      this.sCellVoltageMaxTermDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltageMaxDataGridViewTextBoxColumn
      // 
      this.sCellVoltageMaxDataGridViewTextBoxColumn.DataPropertyName = "sCellVoltageMax";
      resources.ApplyResources(this.sCellVoltageMaxDataGridViewTextBoxColumn, "sCellVoltageMaxDataGridViewTextBoxColumn");
      this.sCellVoltageMaxDataGridViewTextBoxColumn.Name = "sCellVoltageMaxDataGridViewTextBoxColumn";
      this.sCellVoltageMaxDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltageMinTermDataGridViewTextBoxColumn
      // 
      this.sCellVoltageMinTermDataGridViewTextBoxColumn.DataPropertyName = "sCellVoltageMinTerm";
      resources.ApplyResources(this.sCellVoltageMinTermDataGridViewTextBoxColumn, "sCellVoltageMinTermDataGridViewTextBoxColumn");
      this.sCellVoltageMinTermDataGridViewTextBoxColumn.Name = "sCellVoltageMinTermDataGridViewTextBoxColumn";
      this.sCellVoltageMinTermDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltageMinDataGridViewTextBoxColumn
      // 
      this.sCellVoltageMinDataGridViewTextBoxColumn.DataPropertyName = "sCellVoltageMin";
      resources.ApplyResources(this.sCellVoltageMinDataGridViewTextBoxColumn, "sCellVoltageMinDataGridViewTextBoxColumn");
      this.sCellVoltageMinDataGridViewTextBoxColumn.Name = "sCellVoltageMinDataGridViewTextBoxColumn";
      this.sCellVoltageMinDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperatureMaxDataGridViewTextBoxColumn
      // 
      this.sCellTemperatureMaxDataGridViewTextBoxColumn.DataPropertyName = "sCellTemperatureMax";
      resources.ApplyResources(this.sCellTemperatureMaxDataGridViewTextBoxColumn, "sCellTemperatureMaxDataGridViewTextBoxColumn");
      this.sCellTemperatureMaxDataGridViewTextBoxColumn.Name = "sCellTemperatureMaxDataGridViewTextBoxColumn";
      this.sCellTemperatureMaxDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperatureMinDataGridViewTextBoxColumn
      // 
      this.sCellTemperatureMinDataGridViewTextBoxColumn.DataPropertyName = "sCellTemperatureMin";
      resources.ApplyResources(this.sCellTemperatureMinDataGridViewTextBoxColumn, "sCellTemperatureMinDataGridViewTextBoxColumn");
      this.sCellTemperatureMinDataGridViewTextBoxColumn.Name = "sCellTemperatureMinDataGridViewTextBoxColumn";
      this.sCellTemperatureMinDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sElapsedTimeDataGridViewTextBoxColumn1
      // 
      this.sElapsedTimeDataGridViewTextBoxColumn1.DataPropertyName = "sElapsedTime";
      resources.ApplyResources(this.sElapsedTimeDataGridViewTextBoxColumn1, "sElapsedTimeDataGridViewTextBoxColumn1");
      this.sElapsedTimeDataGridViewTextBoxColumn1.Name = "sElapsedTimeDataGridViewTextBoxColumn1";
      this.sElapsedTimeDataGridViewTextBoxColumn1.ReadOnly = true;
      // 
      // sCellVoltage1DataGridViewTextBoxColumn
      // 
      this.sCellVoltage1DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage1";
      resources.ApplyResources(this.sCellVoltage1DataGridViewTextBoxColumn, "sCellVoltage1DataGridViewTextBoxColumn");
      this.sCellVoltage1DataGridViewTextBoxColumn.Name = "sCellVoltage1DataGridViewTextBoxColumn";
      this.sCellVoltage1DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage2DataGridViewTextBoxColumn
      // 
      this.sCellVoltage2DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage2";
      resources.ApplyResources(this.sCellVoltage2DataGridViewTextBoxColumn, "sCellVoltage2DataGridViewTextBoxColumn");
      this.sCellVoltage2DataGridViewTextBoxColumn.Name = "sCellVoltage2DataGridViewTextBoxColumn";
      this.sCellVoltage2DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage3DataGridViewTextBoxColumn
      // 
      this.sCellVoltage3DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage3";
      resources.ApplyResources(this.sCellVoltage3DataGridViewTextBoxColumn, "sCellVoltage3DataGridViewTextBoxColumn");
      this.sCellVoltage3DataGridViewTextBoxColumn.Name = "sCellVoltage3DataGridViewTextBoxColumn";
      this.sCellVoltage3DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage4DataGridViewTextBoxColumn
      // 
      this.sCellVoltage4DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage4";
      resources.ApplyResources(this.sCellVoltage4DataGridViewTextBoxColumn, "sCellVoltage4DataGridViewTextBoxColumn");
      this.sCellVoltage4DataGridViewTextBoxColumn.Name = "sCellVoltage4DataGridViewTextBoxColumn";
      this.sCellVoltage4DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage5DataGridViewTextBoxColumn
      // 
      this.sCellVoltage5DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage5";
      resources.ApplyResources(this.sCellVoltage5DataGridViewTextBoxColumn, "sCellVoltage5DataGridViewTextBoxColumn");
      this.sCellVoltage5DataGridViewTextBoxColumn.Name = "sCellVoltage5DataGridViewTextBoxColumn";
      this.sCellVoltage5DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage6DataGridViewTextBoxColumn
      // 
      this.sCellVoltage6DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage6";
      resources.ApplyResources(this.sCellVoltage6DataGridViewTextBoxColumn, "sCellVoltage6DataGridViewTextBoxColumn");
      this.sCellVoltage6DataGridViewTextBoxColumn.Name = "sCellVoltage6DataGridViewTextBoxColumn";
      this.sCellVoltage6DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage7DataGridViewTextBoxColumn
      // 
      this.sCellVoltage7DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage7";
      resources.ApplyResources(this.sCellVoltage7DataGridViewTextBoxColumn, "sCellVoltage7DataGridViewTextBoxColumn");
      this.sCellVoltage7DataGridViewTextBoxColumn.Name = "sCellVoltage7DataGridViewTextBoxColumn";
      this.sCellVoltage7DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage8DataGridViewTextBoxColumn
      // 
      this.sCellVoltage8DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage8";
      resources.ApplyResources(this.sCellVoltage8DataGridViewTextBoxColumn, "sCellVoltage8DataGridViewTextBoxColumn");
      this.sCellVoltage8DataGridViewTextBoxColumn.Name = "sCellVoltage8DataGridViewTextBoxColumn";
      this.sCellVoltage8DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage9DataGridViewTextBoxColumn
      // 
      this.sCellVoltage9DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage9";
      resources.ApplyResources(this.sCellVoltage9DataGridViewTextBoxColumn, "sCellVoltage9DataGridViewTextBoxColumn");
      this.sCellVoltage9DataGridViewTextBoxColumn.Name = "sCellVoltage9DataGridViewTextBoxColumn";
      this.sCellVoltage9DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage10DataGridViewTextBoxColumn
      // 
      this.sCellVoltage10DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage10";
      resources.ApplyResources(this.sCellVoltage10DataGridViewTextBoxColumn, "sCellVoltage10DataGridViewTextBoxColumn");
      this.sCellVoltage10DataGridViewTextBoxColumn.Name = "sCellVoltage10DataGridViewTextBoxColumn";
      this.sCellVoltage10DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage11DataGridViewTextBoxColumn
      // 
      this.sCellVoltage11DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage11";
      resources.ApplyResources(this.sCellVoltage11DataGridViewTextBoxColumn, "sCellVoltage11DataGridViewTextBoxColumn");
      this.sCellVoltage11DataGridViewTextBoxColumn.Name = "sCellVoltage11DataGridViewTextBoxColumn";
      this.sCellVoltage11DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage12DataGridViewTextBoxColumn
      // 
      this.sCellVoltage12DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage12";
      resources.ApplyResources(this.sCellVoltage12DataGridViewTextBoxColumn, "sCellVoltage12DataGridViewTextBoxColumn");
      this.sCellVoltage12DataGridViewTextBoxColumn.Name = "sCellVoltage12DataGridViewTextBoxColumn";
      this.sCellVoltage12DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature1DataGridViewTextBoxColumn
      // 
      this.sCellTemperature1DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature1";
      resources.ApplyResources(this.sCellTemperature1DataGridViewTextBoxColumn, "sCellTemperature1DataGridViewTextBoxColumn");
      this.sCellTemperature1DataGridViewTextBoxColumn.Name = "sCellTemperature1DataGridViewTextBoxColumn";
      this.sCellTemperature1DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature2DataGridViewTextBoxColumn
      // 
      this.sCellTemperature2DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature2";
      resources.ApplyResources(this.sCellTemperature2DataGridViewTextBoxColumn, "sCellTemperature2DataGridViewTextBoxColumn");
      this.sCellTemperature2DataGridViewTextBoxColumn.Name = "sCellTemperature2DataGridViewTextBoxColumn";
      this.sCellTemperature2DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature3DataGridViewTextBoxColumn
      // 
      this.sCellTemperature3DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature3";
      resources.ApplyResources(this.sCellTemperature3DataGridViewTextBoxColumn, "sCellTemperature3DataGridViewTextBoxColumn");
      this.sCellTemperature3DataGridViewTextBoxColumn.Name = "sCellTemperature3DataGridViewTextBoxColumn";
      this.sCellTemperature3DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature4DataGridViewTextBoxColumn
      // 
      this.sCellTemperature4DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature4";
      resources.ApplyResources(this.sCellTemperature4DataGridViewTextBoxColumn, "sCellTemperature4DataGridViewTextBoxColumn");
      this.sCellTemperature4DataGridViewTextBoxColumn.Name = "sCellTemperature4DataGridViewTextBoxColumn";
      this.sCellTemperature4DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature5DataGridViewTextBoxColumn
      // 
      this.sCellTemperature5DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature5";
      resources.ApplyResources(this.sCellTemperature5DataGridViewTextBoxColumn, "sCellTemperature5DataGridViewTextBoxColumn");
      this.sCellTemperature5DataGridViewTextBoxColumn.Name = "sCellTemperature5DataGridViewTextBoxColumn";
      this.sCellTemperature5DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature6DataGridViewTextBoxColumn
      // 
      this.sCellTemperature6DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature6";
      resources.ApplyResources(this.sCellTemperature6DataGridViewTextBoxColumn, "sCellTemperature6DataGridViewTextBoxColumn");
      this.sCellTemperature6DataGridViewTextBoxColumn.Name = "sCellTemperature6DataGridViewTextBoxColumn";
      this.sCellTemperature6DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature7DataGridViewTextBoxColumn
      // 
      this.sCellTemperature7DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature7";
      resources.ApplyResources(this.sCellTemperature7DataGridViewTextBoxColumn, "sCellTemperature7DataGridViewTextBoxColumn");
      this.sCellTemperature7DataGridViewTextBoxColumn.Name = "sCellTemperature7DataGridViewTextBoxColumn";
      this.sCellTemperature7DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature8DataGridViewTextBoxColumn
      // 
      this.sCellTemperature8DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature8";
      resources.ApplyResources(this.sCellTemperature8DataGridViewTextBoxColumn, "sCellTemperature8DataGridViewTextBoxColumn");
      this.sCellTemperature8DataGridViewTextBoxColumn.Name = "sCellTemperature8DataGridViewTextBoxColumn";
      this.sCellTemperature8DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature9DataGridViewTextBoxColumn
      // 
      this.sCellTemperature9DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature9";
      resources.ApplyResources(this.sCellTemperature9DataGridViewTextBoxColumn, "sCellTemperature9DataGridViewTextBoxColumn");
      this.sCellTemperature9DataGridViewTextBoxColumn.Name = "sCellTemperature9DataGridViewTextBoxColumn";
      this.sCellTemperature9DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature10DataGridViewTextBoxColumn
      // 
      this.sCellTemperature10DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature10";
      resources.ApplyResources(this.sCellTemperature10DataGridViewTextBoxColumn, "sCellTemperature10DataGridViewTextBoxColumn");
      this.sCellTemperature10DataGridViewTextBoxColumn.Name = "sCellTemperature10DataGridViewTextBoxColumn";
      this.sCellTemperature10DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature11DataGridViewTextBoxColumn
      // 
      this.sCellTemperature11DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature11";
      resources.ApplyResources(this.sCellTemperature11DataGridViewTextBoxColumn, "sCellTemperature11DataGridViewTextBoxColumn");
      this.sCellTemperature11DataGridViewTextBoxColumn.Name = "sCellTemperature11DataGridViewTextBoxColumn";
      this.sCellTemperature11DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellTemperature12DataGridViewTextBoxColumn
      // 
      this.sCellTemperature12DataGridViewTextBoxColumn.DataPropertyName = "sCellTemperature12";
      resources.ApplyResources(this.sCellTemperature12DataGridViewTextBoxColumn, "sCellTemperature12DataGridViewTextBoxColumn");
      this.sCellTemperature12DataGridViewTextBoxColumn.Name = "sCellTemperature12DataGridViewTextBoxColumn";
      this.sCellTemperature12DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sElapsedTimeDataGridViewTextBoxColumn2
      // 
      this.sElapsedTimeDataGridViewTextBoxColumn2.DataPropertyName = "sElapsedTime";
      resources.ApplyResources(this.sElapsedTimeDataGridViewTextBoxColumn2, "sElapsedTimeDataGridViewTextBoxColumn2");
      this.sElapsedTimeDataGridViewTextBoxColumn2.Name = "sElapsedTimeDataGridViewTextBoxColumn2";
      this.sElapsedTimeDataGridViewTextBoxColumn2.ReadOnly = true;
      // 
      // sCellVoltage13DataGridViewTextBoxColumn
      // 
      this.sCellVoltage13DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage13";
      resources.ApplyResources(this.sCellVoltage13DataGridViewTextBoxColumn, "sCellVoltage13DataGridViewTextBoxColumn");
      this.sCellVoltage13DataGridViewTextBoxColumn.Name = "sCellVoltage13DataGridViewTextBoxColumn";
      this.sCellVoltage13DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage14DataGridViewTextBoxColumn
      // 
      this.sCellVoltage14DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage14";
      resources.ApplyResources(this.sCellVoltage14DataGridViewTextBoxColumn, "sCellVoltage14DataGridViewTextBoxColumn");
      this.sCellVoltage14DataGridViewTextBoxColumn.Name = "sCellVoltage14DataGridViewTextBoxColumn";
      this.sCellVoltage14DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage15DataGridViewTextBoxColumn
      // 
      this.sCellVoltage15DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage15";
      resources.ApplyResources(this.sCellVoltage15DataGridViewTextBoxColumn, "sCellVoltage15DataGridViewTextBoxColumn");
      this.sCellVoltage15DataGridViewTextBoxColumn.Name = "sCellVoltage15DataGridViewTextBoxColumn";
      this.sCellVoltage15DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage16DataGridViewTextBoxColumn
      // 
      this.sCellVoltage16DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage16";
      resources.ApplyResources(this.sCellVoltage16DataGridViewTextBoxColumn, "sCellVoltage16DataGridViewTextBoxColumn");
      this.sCellVoltage16DataGridViewTextBoxColumn.Name = "sCellVoltage16DataGridViewTextBoxColumn";
      this.sCellVoltage16DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage17DataGridViewTextBoxColumn
      // 
      this.sCellVoltage17DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage17";
      resources.ApplyResources(this.sCellVoltage17DataGridViewTextBoxColumn, "sCellVoltage17DataGridViewTextBoxColumn");
      this.sCellVoltage17DataGridViewTextBoxColumn.Name = "sCellVoltage17DataGridViewTextBoxColumn";
      this.sCellVoltage17DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage18DataGridViewTextBoxColumn
      // 
      this.sCellVoltage18DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage18";
      resources.ApplyResources(this.sCellVoltage18DataGridViewTextBoxColumn, "sCellVoltage18DataGridViewTextBoxColumn");
      this.sCellVoltage18DataGridViewTextBoxColumn.Name = "sCellVoltage18DataGridViewTextBoxColumn";
      this.sCellVoltage18DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage19DataGridViewTextBoxColumn
      // 
      this.sCellVoltage19DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage19";
      resources.ApplyResources(this.sCellVoltage19DataGridViewTextBoxColumn, "sCellVoltage19DataGridViewTextBoxColumn");
      this.sCellVoltage19DataGridViewTextBoxColumn.Name = "sCellVoltage19DataGridViewTextBoxColumn";
      this.sCellVoltage19DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage20DataGridViewTextBoxColumn
      // 
      this.sCellVoltage20DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage20";
      resources.ApplyResources(this.sCellVoltage20DataGridViewTextBoxColumn, "sCellVoltage20DataGridViewTextBoxColumn");
      this.sCellVoltage20DataGridViewTextBoxColumn.Name = "sCellVoltage20DataGridViewTextBoxColumn";
      this.sCellVoltage20DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage21DataGridViewTextBoxColumn
      // 
      this.sCellVoltage21DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage21";
      resources.ApplyResources(this.sCellVoltage21DataGridViewTextBoxColumn, "sCellVoltage21DataGridViewTextBoxColumn");
      this.sCellVoltage21DataGridViewTextBoxColumn.Name = "sCellVoltage21DataGridViewTextBoxColumn";
      this.sCellVoltage21DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage22DataGridViewTextBoxColumn
      // 
      this.sCellVoltage22DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage22";
      resources.ApplyResources(this.sCellVoltage22DataGridViewTextBoxColumn, "sCellVoltage22DataGridViewTextBoxColumn");
      this.sCellVoltage22DataGridViewTextBoxColumn.Name = "sCellVoltage22DataGridViewTextBoxColumn";
      this.sCellVoltage22DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage23DataGridViewTextBoxColumn
      // 
      this.sCellVoltage23DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage23";
      resources.ApplyResources(this.sCellVoltage23DataGridViewTextBoxColumn, "sCellVoltage23DataGridViewTextBoxColumn");
      this.sCellVoltage23DataGridViewTextBoxColumn.Name = "sCellVoltage23DataGridViewTextBoxColumn";
      this.sCellVoltage23DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage24DataGridViewTextBoxColumn
      // 
      this.sCellVoltage24DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage24";
      resources.ApplyResources(this.sCellVoltage24DataGridViewTextBoxColumn, "sCellVoltage24DataGridViewTextBoxColumn");
      this.sCellVoltage24DataGridViewTextBoxColumn.Name = "sCellVoltage24DataGridViewTextBoxColumn";
      this.sCellVoltage24DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage25DataGridViewTextBoxColumn
      // 
      this.sCellVoltage25DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage25";
      resources.ApplyResources(this.sCellVoltage25DataGridViewTextBoxColumn, "sCellVoltage25DataGridViewTextBoxColumn");
      this.sCellVoltage25DataGridViewTextBoxColumn.Name = "sCellVoltage25DataGridViewTextBoxColumn";
      this.sCellVoltage25DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage26DataGridViewTextBoxColumn
      // 
      this.sCellVoltage26DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage26";
      resources.ApplyResources(this.sCellVoltage26DataGridViewTextBoxColumn, "sCellVoltage26DataGridViewTextBoxColumn");
      this.sCellVoltage26DataGridViewTextBoxColumn.Name = "sCellVoltage26DataGridViewTextBoxColumn";
      this.sCellVoltage26DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage27DataGridViewTextBoxColumn
      // 
      this.sCellVoltage27DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage27";
      resources.ApplyResources(this.sCellVoltage27DataGridViewTextBoxColumn, "sCellVoltage27DataGridViewTextBoxColumn");
      this.sCellVoltage27DataGridViewTextBoxColumn.Name = "sCellVoltage27DataGridViewTextBoxColumn";
      this.sCellVoltage27DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage28DataGridViewTextBoxColumn
      // 
      this.sCellVoltage28DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage28";
      resources.ApplyResources(this.sCellVoltage28DataGridViewTextBoxColumn, "sCellVoltage28DataGridViewTextBoxColumn");
      this.sCellVoltage28DataGridViewTextBoxColumn.Name = "sCellVoltage28DataGridViewTextBoxColumn";
      this.sCellVoltage28DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage29DataGridViewTextBoxColumn
      // 
      this.sCellVoltage29DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage29";
      resources.ApplyResources(this.sCellVoltage29DataGridViewTextBoxColumn, "sCellVoltage29DataGridViewTextBoxColumn");
      this.sCellVoltage29DataGridViewTextBoxColumn.Name = "sCellVoltage29DataGridViewTextBoxColumn";
      this.sCellVoltage29DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage30DataGridViewTextBoxColumn
      // 
      this.sCellVoltage30DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage30";
      resources.ApplyResources(this.sCellVoltage30DataGridViewTextBoxColumn, "sCellVoltage30DataGridViewTextBoxColumn");
      this.sCellVoltage30DataGridViewTextBoxColumn.Name = "sCellVoltage30DataGridViewTextBoxColumn";
      this.sCellVoltage30DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage31DataGridViewTextBoxColumn
      // 
      this.sCellVoltage31DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage31";
      resources.ApplyResources(this.sCellVoltage31DataGridViewTextBoxColumn, "sCellVoltage31DataGridViewTextBoxColumn");
      this.sCellVoltage31DataGridViewTextBoxColumn.Name = "sCellVoltage31DataGridViewTextBoxColumn";
      this.sCellVoltage31DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage32DataGridViewTextBoxColumn
      // 
      this.sCellVoltage32DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage32";
      resources.ApplyResources(this.sCellVoltage32DataGridViewTextBoxColumn, "sCellVoltage32DataGridViewTextBoxColumn");
      this.sCellVoltage32DataGridViewTextBoxColumn.Name = "sCellVoltage32DataGridViewTextBoxColumn";
      this.sCellVoltage32DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage33DataGridViewTextBoxColumn
      // 
      this.sCellVoltage33DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage33";
      resources.ApplyResources(this.sCellVoltage33DataGridViewTextBoxColumn, "sCellVoltage33DataGridViewTextBoxColumn");
      this.sCellVoltage33DataGridViewTextBoxColumn.Name = "sCellVoltage33DataGridViewTextBoxColumn";
      this.sCellVoltage33DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage34DataGridViewTextBoxColumn
      // 
      this.sCellVoltage34DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage34";
      resources.ApplyResources(this.sCellVoltage34DataGridViewTextBoxColumn, "sCellVoltage34DataGridViewTextBoxColumn");
      this.sCellVoltage34DataGridViewTextBoxColumn.Name = "sCellVoltage34DataGridViewTextBoxColumn";
      this.sCellVoltage34DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage35DataGridViewTextBoxColumn
      // 
      this.sCellVoltage35DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage35";
      resources.ApplyResources(this.sCellVoltage35DataGridViewTextBoxColumn, "sCellVoltage35DataGridViewTextBoxColumn");
      this.sCellVoltage35DataGridViewTextBoxColumn.Name = "sCellVoltage35DataGridViewTextBoxColumn";
      this.sCellVoltage35DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage36DataGridViewTextBoxColumn
      // 
      this.sCellVoltage36DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage36";
      resources.ApplyResources(this.sCellVoltage36DataGridViewTextBoxColumn, "sCellVoltage36DataGridViewTextBoxColumn");
      this.sCellVoltage36DataGridViewTextBoxColumn.Name = "sCellVoltage36DataGridViewTextBoxColumn";
      this.sCellVoltage36DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage37DataGridViewTextBoxColumn
      // 
      this.sCellVoltage37DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage37";
      resources.ApplyResources(this.sCellVoltage37DataGridViewTextBoxColumn, "sCellVoltage37DataGridViewTextBoxColumn");
      this.sCellVoltage37DataGridViewTextBoxColumn.Name = "sCellVoltage37DataGridViewTextBoxColumn";
      this.sCellVoltage37DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage38DataGridViewTextBoxColumn
      // 
      this.sCellVoltage38DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage38";
      resources.ApplyResources(this.sCellVoltage38DataGridViewTextBoxColumn, "sCellVoltage38DataGridViewTextBoxColumn");
      this.sCellVoltage38DataGridViewTextBoxColumn.Name = "sCellVoltage38DataGridViewTextBoxColumn";
      this.sCellVoltage38DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage39DataGridViewTextBoxColumn
      // 
      this.sCellVoltage39DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage39";
      resources.ApplyResources(this.sCellVoltage39DataGridViewTextBoxColumn, "sCellVoltage39DataGridViewTextBoxColumn");
      this.sCellVoltage39DataGridViewTextBoxColumn.Name = "sCellVoltage39DataGridViewTextBoxColumn";
      this.sCellVoltage39DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage40DataGridViewTextBoxColumn
      // 
      this.sCellVoltage40DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage40";
      resources.ApplyResources(this.sCellVoltage40DataGridViewTextBoxColumn, "sCellVoltage40DataGridViewTextBoxColumn");
      this.sCellVoltage40DataGridViewTextBoxColumn.Name = "sCellVoltage40DataGridViewTextBoxColumn";
      this.sCellVoltage40DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage41DataGridViewTextBoxColumn
      // 
      this.sCellVoltage41DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage41";
      resources.ApplyResources(this.sCellVoltage41DataGridViewTextBoxColumn, "sCellVoltage41DataGridViewTextBoxColumn");
      this.sCellVoltage41DataGridViewTextBoxColumn.Name = "sCellVoltage41DataGridViewTextBoxColumn";
      this.sCellVoltage41DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage42DataGridViewTextBoxColumn
      // 
      this.sCellVoltage42DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage42";
      resources.ApplyResources(this.sCellVoltage42DataGridViewTextBoxColumn, "sCellVoltage42DataGridViewTextBoxColumn");
      this.sCellVoltage42DataGridViewTextBoxColumn.Name = "sCellVoltage42DataGridViewTextBoxColumn";
      this.sCellVoltage42DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage43DataGridViewTextBoxColumn
      // 
      this.sCellVoltage43DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage43";
      resources.ApplyResources(this.sCellVoltage43DataGridViewTextBoxColumn, "sCellVoltage43DataGridViewTextBoxColumn");
      this.sCellVoltage43DataGridViewTextBoxColumn.Name = "sCellVoltage43DataGridViewTextBoxColumn";
      this.sCellVoltage43DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage44DataGridViewTextBoxColumn
      // 
      this.sCellVoltage44DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage44";
      resources.ApplyResources(this.sCellVoltage44DataGridViewTextBoxColumn, "sCellVoltage44DataGridViewTextBoxColumn");
      this.sCellVoltage44DataGridViewTextBoxColumn.Name = "sCellVoltage44DataGridViewTextBoxColumn";
      this.sCellVoltage44DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage45DataGridViewTextBoxColumn
      // 
      this.sCellVoltage45DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage45";
      resources.ApplyResources(this.sCellVoltage45DataGridViewTextBoxColumn, "sCellVoltage45DataGridViewTextBoxColumn");
      this.sCellVoltage45DataGridViewTextBoxColumn.Name = "sCellVoltage45DataGridViewTextBoxColumn";
      this.sCellVoltage45DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage46DataGridViewTextBoxColumn
      // 
      this.sCellVoltage46DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage46";
      resources.ApplyResources(this.sCellVoltage46DataGridViewTextBoxColumn, "sCellVoltage46DataGridViewTextBoxColumn");
      this.sCellVoltage46DataGridViewTextBoxColumn.Name = "sCellVoltage46DataGridViewTextBoxColumn";
      this.sCellVoltage46DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage47DataGridViewTextBoxColumn
      // 
      this.sCellVoltage47DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage47";
      resources.ApplyResources(this.sCellVoltage47DataGridViewTextBoxColumn, "sCellVoltage47DataGridViewTextBoxColumn");
      this.sCellVoltage47DataGridViewTextBoxColumn.Name = "sCellVoltage47DataGridViewTextBoxColumn";
      this.sCellVoltage47DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage48DataGridViewTextBoxColumn
      // 
      this.sCellVoltage48DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage48";
      resources.ApplyResources(this.sCellVoltage48DataGridViewTextBoxColumn, "sCellVoltage48DataGridViewTextBoxColumn");
      this.sCellVoltage48DataGridViewTextBoxColumn.Name = "sCellVoltage48DataGridViewTextBoxColumn";
      this.sCellVoltage48DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage49DataGridViewTextBoxColumn
      // 
      this.sCellVoltage49DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage49";
      resources.ApplyResources(this.sCellVoltage49DataGridViewTextBoxColumn, "sCellVoltage49DataGridViewTextBoxColumn");
      this.sCellVoltage49DataGridViewTextBoxColumn.Name = "sCellVoltage49DataGridViewTextBoxColumn";
      this.sCellVoltage49DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage50DataGridViewTextBoxColumn
      // 
      this.sCellVoltage50DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage50";
      resources.ApplyResources(this.sCellVoltage50DataGridViewTextBoxColumn, "sCellVoltage50DataGridViewTextBoxColumn");
      this.sCellVoltage50DataGridViewTextBoxColumn.Name = "sCellVoltage50DataGridViewTextBoxColumn";
      this.sCellVoltage50DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage51DataGridViewTextBoxColumn
      // 
      this.sCellVoltage51DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage51";
      resources.ApplyResources(this.sCellVoltage51DataGridViewTextBoxColumn, "sCellVoltage51DataGridViewTextBoxColumn");
      this.sCellVoltage51DataGridViewTextBoxColumn.Name = "sCellVoltage51DataGridViewTextBoxColumn";
      this.sCellVoltage51DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage52DataGridViewTextBoxColumn
      // 
      this.sCellVoltage52DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage52";
      resources.ApplyResources(this.sCellVoltage52DataGridViewTextBoxColumn, "sCellVoltage52DataGridViewTextBoxColumn");
      this.sCellVoltage52DataGridViewTextBoxColumn.Name = "sCellVoltage52DataGridViewTextBoxColumn";
      this.sCellVoltage52DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage53DataGridViewTextBoxColumn
      // 
      this.sCellVoltage53DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage53";
      resources.ApplyResources(this.sCellVoltage53DataGridViewTextBoxColumn, "sCellVoltage53DataGridViewTextBoxColumn");
      this.sCellVoltage53DataGridViewTextBoxColumn.Name = "sCellVoltage53DataGridViewTextBoxColumn";
      this.sCellVoltage53DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage54DataGridViewTextBoxColumn
      // 
      this.sCellVoltage54DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage54";
      resources.ApplyResources(this.sCellVoltage54DataGridViewTextBoxColumn, "sCellVoltage54DataGridViewTextBoxColumn");
      this.sCellVoltage54DataGridViewTextBoxColumn.Name = "sCellVoltage54DataGridViewTextBoxColumn";
      this.sCellVoltage54DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage55DataGridViewTextBoxColumn
      // 
      this.sCellVoltage55DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage55";
      resources.ApplyResources(this.sCellVoltage55DataGridViewTextBoxColumn, "sCellVoltage55DataGridViewTextBoxColumn");
      this.sCellVoltage55DataGridViewTextBoxColumn.Name = "sCellVoltage55DataGridViewTextBoxColumn";
      this.sCellVoltage55DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage56DataGridViewTextBoxColumn
      // 
      this.sCellVoltage56DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage56";
      resources.ApplyResources(this.sCellVoltage56DataGridViewTextBoxColumn, "sCellVoltage56DataGridViewTextBoxColumn");
      this.sCellVoltage56DataGridViewTextBoxColumn.Name = "sCellVoltage56DataGridViewTextBoxColumn";
      this.sCellVoltage56DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage57DataGridViewTextBoxColumn
      // 
      this.sCellVoltage57DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage57";
      resources.ApplyResources(this.sCellVoltage57DataGridViewTextBoxColumn, "sCellVoltage57DataGridViewTextBoxColumn");
      this.sCellVoltage57DataGridViewTextBoxColumn.Name = "sCellVoltage57DataGridViewTextBoxColumn";
      this.sCellVoltage57DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage58DataGridViewTextBoxColumn
      // 
      this.sCellVoltage58DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage58";
      resources.ApplyResources(this.sCellVoltage58DataGridViewTextBoxColumn, "sCellVoltage58DataGridViewTextBoxColumn");
      this.sCellVoltage58DataGridViewTextBoxColumn.Name = "sCellVoltage58DataGridViewTextBoxColumn";
      this.sCellVoltage58DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage59DataGridViewTextBoxColumn
      // 
      this.sCellVoltage59DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage59";
      resources.ApplyResources(this.sCellVoltage59DataGridViewTextBoxColumn, "sCellVoltage59DataGridViewTextBoxColumn");
      this.sCellVoltage59DataGridViewTextBoxColumn.Name = "sCellVoltage59DataGridViewTextBoxColumn";
      this.sCellVoltage59DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage60DataGridViewTextBoxColumn
      // 
      this.sCellVoltage60DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage60";
      resources.ApplyResources(this.sCellVoltage60DataGridViewTextBoxColumn, "sCellVoltage60DataGridViewTextBoxColumn");
      this.sCellVoltage60DataGridViewTextBoxColumn.Name = "sCellVoltage60DataGridViewTextBoxColumn";
      this.sCellVoltage60DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage61DataGridViewTextBoxColumn
      // 
      this.sCellVoltage61DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage61";
      resources.ApplyResources(this.sCellVoltage61DataGridViewTextBoxColumn, "sCellVoltage61DataGridViewTextBoxColumn");
      this.sCellVoltage61DataGridViewTextBoxColumn.Name = "sCellVoltage61DataGridViewTextBoxColumn";
      this.sCellVoltage61DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage62DataGridViewTextBoxColumn
      // 
      this.sCellVoltage62DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage62";
      resources.ApplyResources(this.sCellVoltage62DataGridViewTextBoxColumn, "sCellVoltage62DataGridViewTextBoxColumn");
      this.sCellVoltage62DataGridViewTextBoxColumn.Name = "sCellVoltage62DataGridViewTextBoxColumn";
      this.sCellVoltage62DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage63DataGridViewTextBoxColumn
      // 
      this.sCellVoltage63DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage63";
      resources.ApplyResources(this.sCellVoltage63DataGridViewTextBoxColumn, "sCellVoltage63DataGridViewTextBoxColumn");
      this.sCellVoltage63DataGridViewTextBoxColumn.Name = "sCellVoltage63DataGridViewTextBoxColumn";
      this.sCellVoltage63DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage64DataGridViewTextBoxColumn
      // 
      this.sCellVoltage64DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage64";
      resources.ApplyResources(this.sCellVoltage64DataGridViewTextBoxColumn, "sCellVoltage64DataGridViewTextBoxColumn");
      this.sCellVoltage64DataGridViewTextBoxColumn.Name = "sCellVoltage64DataGridViewTextBoxColumn";
      this.sCellVoltage64DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage65DataGridViewTextBoxColumn
      // 
      this.sCellVoltage65DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage65";
      resources.ApplyResources(this.sCellVoltage65DataGridViewTextBoxColumn, "sCellVoltage65DataGridViewTextBoxColumn");
      this.sCellVoltage65DataGridViewTextBoxColumn.Name = "sCellVoltage65DataGridViewTextBoxColumn";
      this.sCellVoltage65DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage66DataGridViewTextBoxColumn
      // 
      this.sCellVoltage66DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage66";
      resources.ApplyResources(this.sCellVoltage66DataGridViewTextBoxColumn, "sCellVoltage66DataGridViewTextBoxColumn");
      this.sCellVoltage66DataGridViewTextBoxColumn.Name = "sCellVoltage66DataGridViewTextBoxColumn";
      this.sCellVoltage66DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage67DataGridViewTextBoxColumn
      // 
      this.sCellVoltage67DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage67";
      resources.ApplyResources(this.sCellVoltage67DataGridViewTextBoxColumn, "sCellVoltage67DataGridViewTextBoxColumn");
      this.sCellVoltage67DataGridViewTextBoxColumn.Name = "sCellVoltage67DataGridViewTextBoxColumn";
      this.sCellVoltage67DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage68DataGridViewTextBoxColumn
      // 
      this.sCellVoltage68DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage68";
      resources.ApplyResources(this.sCellVoltage68DataGridViewTextBoxColumn, "sCellVoltage68DataGridViewTextBoxColumn");
      this.sCellVoltage68DataGridViewTextBoxColumn.Name = "sCellVoltage68DataGridViewTextBoxColumn";
      this.sCellVoltage68DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage69DataGridViewTextBoxColumn
      // 
      this.sCellVoltage69DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage69";
      resources.ApplyResources(this.sCellVoltage69DataGridViewTextBoxColumn, "sCellVoltage69DataGridViewTextBoxColumn");
      this.sCellVoltage69DataGridViewTextBoxColumn.Name = "sCellVoltage69DataGridViewTextBoxColumn";
      this.sCellVoltage69DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage70DataGridViewTextBoxColumn
      // 
      this.sCellVoltage70DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage70";
      resources.ApplyResources(this.sCellVoltage70DataGridViewTextBoxColumn, "sCellVoltage70DataGridViewTextBoxColumn");
      this.sCellVoltage70DataGridViewTextBoxColumn.Name = "sCellVoltage70DataGridViewTextBoxColumn";
      this.sCellVoltage70DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage71DataGridViewTextBoxColumn
      // 
      this.sCellVoltage71DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage71";
      resources.ApplyResources(this.sCellVoltage71DataGridViewTextBoxColumn, "sCellVoltage71DataGridViewTextBoxColumn");
      this.sCellVoltage71DataGridViewTextBoxColumn.Name = "sCellVoltage71DataGridViewTextBoxColumn";
      this.sCellVoltage71DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage72DataGridViewTextBoxColumn
      // 
      this.sCellVoltage72DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage72";
      resources.ApplyResources(this.sCellVoltage72DataGridViewTextBoxColumn, "sCellVoltage72DataGridViewTextBoxColumn");
      this.sCellVoltage72DataGridViewTextBoxColumn.Name = "sCellVoltage72DataGridViewTextBoxColumn";
      this.sCellVoltage72DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage73DataGridViewTextBoxColumn
      // 
      this.sCellVoltage73DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage73";
      resources.ApplyResources(this.sCellVoltage73DataGridViewTextBoxColumn, "sCellVoltage73DataGridViewTextBoxColumn");
      this.sCellVoltage73DataGridViewTextBoxColumn.Name = "sCellVoltage73DataGridViewTextBoxColumn";
      this.sCellVoltage73DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage74DataGridViewTextBoxColumn
      // 
      this.sCellVoltage74DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage74";
      resources.ApplyResources(this.sCellVoltage74DataGridViewTextBoxColumn, "sCellVoltage74DataGridViewTextBoxColumn");
      this.sCellVoltage74DataGridViewTextBoxColumn.Name = "sCellVoltage74DataGridViewTextBoxColumn";
      this.sCellVoltage74DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage75DataGridViewTextBoxColumn
      // 
      this.sCellVoltage75DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage75";
      resources.ApplyResources(this.sCellVoltage75DataGridViewTextBoxColumn, "sCellVoltage75DataGridViewTextBoxColumn");
      this.sCellVoltage75DataGridViewTextBoxColumn.Name = "sCellVoltage75DataGridViewTextBoxColumn";
      this.sCellVoltage75DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // sCellVoltage76DataGridViewTextBoxColumn
      // 
      this.sCellVoltage76DataGridViewTextBoxColumn.DataPropertyName = "sCellVoltage76";
      resources.ApplyResources(this.sCellVoltage76DataGridViewTextBoxColumn, "sCellVoltage76DataGridViewTextBoxColumn");
      this.sCellVoltage76DataGridViewTextBoxColumn.Name = "sCellVoltage76DataGridViewTextBoxColumn";
      this.sCellVoltage76DataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // UNormalDataTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControl1);
      this.Name = "UNormalDataTab";
      ((System.ComponentModel.ISupportInitialize)(this.gridMaster)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsMaster)).EndInit();
      this.contextMenuStrip.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabMaster.ResumeLayout(false);
      this.tabEx1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridCellVolt)).EndInit();
      this.tabEx2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridCellTemp)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.BindingSource bsMaster;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabMaster;
    private System.Windows.Forms.TabPage tabEx1;
    private System.Windows.Forms.TabPage tabEx2;
    private System.Windows.Forms.DataGridView gridCellVolt;
    private System.Windows.Forms.DataGridView gridCellTemp;
    protected System.Windows.Forms.DataGridView gridMaster;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem goToCursorAToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem goToCursorBToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem moveTheCursorAHereToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem moveTheCursorBHereToolStripMenuItem;
    private System.Windows.Forms.DataGridViewTextBoxColumn sElapsedTimeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sStatusDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sOperationDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sVoltageDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCurrentDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sTemperatureDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sChamberTemperatureDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sPowerDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sAhDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sWhDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sSocMeasDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sSocBmsDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltageMaxTermDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltageMaxDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltageMinTermDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltageMinDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperatureMaxDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperatureMinDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sElapsedTimeDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage1DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage2DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage3DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage4DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage5DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage6DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage7DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage8DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage9DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage10DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage11DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage12DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature1DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature2DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature3DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature4DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature5DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature6DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature7DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature8DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature9DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature10DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature11DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellTemperature12DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sElapsedTimeDataGridViewTextBoxColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage13DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage14DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage15DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage16DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage17DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage18DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage19DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage20DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage21DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage22DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage23DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage24DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage25DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage26DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage27DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage28DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage29DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage30DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage31DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage32DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage33DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage34DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage35DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage36DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage37DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage38DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage39DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage40DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage41DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage42DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage43DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage44DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage45DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage46DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage47DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage48DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage49DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage50DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage51DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage52DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage53DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage54DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage55DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage56DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage57DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage58DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage59DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage60DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage61DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage62DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage63DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage64DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage65DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage66DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage67DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage68DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage69DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage70DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage71DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage72DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage73DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage74DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage75DataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sCellVoltage76DataGridViewTextBoxColumn;

  }
}
