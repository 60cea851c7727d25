namespace BxTestCond
{
    partial class UiProfileCVCharateristic2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileCVCharateristic2));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelEndCond = new System.Windows.Forms.Panel();
            this.groupEndCondition = new System.Windows.Forms.GroupBox();
            this.tabEndCondition = new BxTestCond.TabControlEx();
            this.Pack = new System.Windows.Forms.TabPage();
            this.comboMaxTemp = new BxTestCond.HistoryCombo();
            this.bsCVChara = new System.Windows.Forms.BindingSource(this.components);
            this.checkMaxTemp = new System.Windows.Forms.CheckBox();
            this.comboMaxVolt = new BxTestCond.HistoryCombo();
            this.comboMinVolt = new BxTestCond.HistoryCombo();
            this.checkMaxVolt = new System.Windows.Forms.CheckBox();
            this.checkMinVolt = new System.Windows.Forms.CheckBox();
            this.Cell = new System.Windows.Forms.TabPage();
            this.gridPatternEndCell = new System.Windows.Forms.DataGridView();
            this.bsOPCutoffPattern = new System.Windows.Forms.BindingSource(this.components);
            this.panelOpUnder = new System.Windows.Forms.Panel();
            this.labelUnbMgn = new System.Windows.Forms.Label();
            this.comboUnbMargin = new BxTestCond.HistoryCombo();
            this.buttonOpEndCopy = new System.Windows.Forms.Button();
            this.buttonOpEndPaste = new System.Windows.Forms.Button();
            this.epCVChara = new System.Windows.Forms.ErrorProvider(this.components);
            this.checkEnableMinTemp = new System.Windows.Forms.CheckBox();
            this.checkCVCCapa = new System.Windows.Forms.CheckBox();
            this.cbmStartCurr = new BxTestCond.HistoryCombo();
            this.cmbEndCurr = new BxTestCond.HistoryCombo();
            this.cmbStep = new BxTestCond.HistoryCombo();
            this.cmbOnTime = new BxTestCond.HistoryCombo();
            this.cmbOffTime = new BxTestCond.HistoryCombo();
            this.comboRestTemp = new BxTestCond.HistoryCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoStartChg = new System.Windows.Forms.RadioButton();
            this.rdoDisChg = new System.Windows.Forms.RadioButton();
            this.toolTipPattEdit = new System.Windows.Forms.ToolTip(this.components);
            this.termDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TempEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UnbEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.maxVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minVoltDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxTempDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEndCond.SuspendLayout();
            this.groupEndCondition.SuspendLayout();
            this.tabEndCondition.SuspendLayout();
            this.Pack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCVChara)).BeginInit();
            this.Cell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPatternEndCell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOPCutoffPattern)).BeginInit();
            this.panelOpUnder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epCVChara)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEndCond
            // 
            resources.ApplyResources(this.panelEndCond, "panelEndCond");
            this.panelEndCond.Controls.Add(this.groupEndCondition);
            this.epCVChara.SetIconAlignment(this.panelEndCond, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEndCond.IconAlignment"))));
            this.panelEndCond.Name = "panelEndCond";
            // 
            // groupEndCondition
            // 
            resources.ApplyResources(this.groupEndCondition, "groupEndCondition");
            this.groupEndCondition.Controls.Add(this.tabEndCondition);
            this.epCVChara.SetIconAlignment(this.groupEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupEndCondition.IconAlignment"))));
            this.groupEndCondition.Name = "groupEndCondition";
            this.groupEndCondition.TabStop = false;
            // 
            // tabEndCondition
            // 
            this.tabEndCondition.Controls.Add(this.Pack);
            this.tabEndCondition.Controls.Add(this.Cell);
            resources.ApplyResources(this.tabEndCondition, "tabEndCondition");
            this.epCVChara.SetIconAlignment(this.tabEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabEndCondition.IconAlignment"))));
            this.tabEndCondition.Name = "tabEndCondition";
            this.tabEndCondition.SelectedIndex = 0;
            // 
            // Pack
            // 
            this.Pack.Controls.Add(this.comboMaxTemp);
            this.Pack.Controls.Add(this.checkMaxTemp);
            this.Pack.Controls.Add(this.comboMaxVolt);
            this.Pack.Controls.Add(this.comboMinVolt);
            this.Pack.Controls.Add(this.checkMaxVolt);
            this.Pack.Controls.Add(this.checkMinVolt);
            this.epCVChara.SetIconAlignment(this.Pack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Pack.IconAlignment"))));
            resources.ApplyResources(this.Pack, "Pack");
            this.Pack.Name = "Pack";
            this.Pack.UseVisualStyleBackColor = true;
            // 
            // comboMaxTemp
            // 
            this.comboMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "IvMaxTemp", true));
            this.comboMaxTemp.FormattingEnabled = true;
            resources.ApplyResources(this.comboMaxTemp, "comboMaxTemp");
            this.comboMaxTemp.KiBind = this.bsCVChara;
            this.comboMaxTemp.Name = "comboMaxTemp";
            // 
            // bsCVChara
            // 
            this.bsCVChara.DataSource = typeof(ConditionModel.ProfileCVCharateristic2);
            // 
            // checkMaxTemp
            // 
            resources.ApplyResources(this.checkMaxTemp, "checkMaxTemp");
            this.checkMaxTemp.Checked = true;
            this.checkMaxTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableIvMaxTemp", true));
            this.epCVChara.SetIconAlignment(this.checkMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxTemp.IconAlignment"))));
            this.checkMaxTemp.Name = "checkMaxTemp";
            this.checkMaxTemp.UseVisualStyleBackColor = true;
            this.checkMaxTemp.CheckedChanged += new System.EventHandler(this.checkIVCharaEnd_CheckedChanged);
            // 
            // comboMaxVolt
            // 
            this.comboMaxVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "MaxVolt", true));
            this.comboMaxVolt.FormattingEnabled = true;
            this.epCVChara.SetIconAlignment(this.comboMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxVolt.IconAlignment"))));
            resources.ApplyResources(this.comboMaxVolt, "comboMaxVolt");
            this.comboMaxVolt.KiBind = this.bsCVChara;
            this.comboMaxVolt.Name = "comboMaxVolt";
            // 
            // comboMinVolt
            // 
            this.comboMinVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "MinVolt", true));
            this.comboMinVolt.FormattingEnabled = true;
            this.epCVChara.SetIconAlignment(this.comboMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMinVolt.IconAlignment"))));
            resources.ApplyResources(this.comboMinVolt, "comboMinVolt");
            this.comboMinVolt.KiBind = this.bsCVChara;
            this.comboMinVolt.Name = "comboMinVolt";
            // 
            // checkMaxVolt
            // 
            resources.ApplyResources(this.checkMaxVolt, "checkMaxVolt");
            this.checkMaxVolt.Checked = true;
            this.checkMaxVolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMaxVolt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableMaxVolt", true));
            this.epCVChara.SetIconAlignment(this.checkMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxVolt.IconAlignment"))));
            this.checkMaxVolt.Name = "checkMaxVolt";
            this.checkMaxVolt.UseVisualStyleBackColor = true;
            this.checkMaxVolt.CheckedChanged += new System.EventHandler(this.checkIVCharaEnd_CheckedChanged);
            // 
            // checkMinVolt
            // 
            resources.ApplyResources(this.checkMinVolt, "checkMinVolt");
            this.checkMinVolt.Checked = true;
            this.checkMinVolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMinVolt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableMinVolt", true));
            this.epCVChara.SetIconAlignment(this.checkMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMinVolt.IconAlignment"))));
            this.checkMinVolt.Name = "checkMinVolt";
            this.checkMinVolt.UseVisualStyleBackColor = true;
            this.checkMinVolt.CheckedChanged += new System.EventHandler(this.checkIVCharaEnd_CheckedChanged);
            // 
            // Cell
            // 
            this.Cell.Controls.Add(this.gridPatternEndCell);
            this.Cell.Controls.Add(this.panelOpUnder);
            this.epCVChara.SetIconAlignment(this.Cell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Cell.IconAlignment"))));
            resources.ApplyResources(this.Cell, "Cell");
            this.Cell.Name = "Cell";
            this.Cell.UseVisualStyleBackColor = true;
            // 
            // gridPatternEndCell
            // 
            this.gridPatternEndCell.AllowUserToAddRows = false;
            this.gridPatternEndCell.AllowUserToDeleteRows = false;
            this.gridPatternEndCell.AllowUserToResizeRows = false;
            this.gridPatternEndCell.AutoGenerateColumns = false;
            this.gridPatternEndCell.BackgroundColor = System.Drawing.Color.White;
            this.gridPatternEndCell.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle53.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle53.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle53.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle53.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle53.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle53.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPatternEndCell.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle53;
            this.gridPatternEndCell.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPatternEndCell.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn,
            this.dataGridViewCheckBoxColumn1,
            this.TempEnable,
            this.UnbEnable,
            this.maxVoltDataGridViewTextBoxColumn,
            this.minVoltDataGridViewTextBoxColumn1,
            this.maxTempDataGridViewTextBoxColumn});
            this.gridPatternEndCell.DataSource = this.bsOPCutoffPattern;
            resources.ApplyResources(this.gridPatternEndCell, "gridPatternEndCell");
            this.epCVChara.SetIconAlignment(this.gridPatternEndCell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridPatternEndCell.IconAlignment"))));
            this.gridPatternEndCell.MultiSelect = false;
            this.gridPatternEndCell.Name = "gridPatternEndCell";
            this.gridPatternEndCell.RowHeadersVisible = false;
            this.gridPatternEndCell.RowTemplate.Height = 21;
            this.gridPatternEndCell.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // bsOPCutoffPattern
            // 
            this.bsOPCutoffPattern.DataSource = typeof(ConditionModel.OPCutoffPattern);
            // 
            // panelOpUnder
            // 
            this.panelOpUnder.Controls.Add(this.labelUnbMgn);
            this.panelOpUnder.Controls.Add(this.comboUnbMargin);
            this.panelOpUnder.Controls.Add(this.buttonOpEndCopy);
            this.panelOpUnder.Controls.Add(this.buttonOpEndPaste);
            resources.ApplyResources(this.panelOpUnder, "panelOpUnder");
            this.epCVChara.SetIconAlignment(this.panelOpUnder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOpUnder.IconAlignment"))));
            this.panelOpUnder.Name = "panelOpUnder";
            // 
            // labelUnbMgn
            // 
            resources.ApplyResources(this.labelUnbMgn, "labelUnbMgn");
            this.labelUnbMgn.Name = "labelUnbMgn";
            // 
            // comboUnbMargin
            // 
            this.comboUnbMargin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "UnbMargin", true));
            this.comboUnbMargin.FormattingEnabled = true;
            resources.ApplyResources(this.comboUnbMargin, "comboUnbMargin");
            this.comboUnbMargin.KiBind = this.bsCVChara;
            this.comboUnbMargin.Name = "comboUnbMargin";
            // 
            // buttonOpEndCopy
            // 
            this.epCVChara.SetIconAlignment(this.buttonOpEndCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOpEndCopy.IconAlignment"))));
            resources.ApplyResources(this.buttonOpEndCopy, "buttonOpEndCopy");
            this.buttonOpEndCopy.Name = "buttonOpEndCopy";
            this.buttonOpEndCopy.UseVisualStyleBackColor = true;
            // 
            // buttonOpEndPaste
            // 
            this.epCVChara.SetIconAlignment(this.buttonOpEndPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOpEndPaste.IconAlignment"))));
            resources.ApplyResources(this.buttonOpEndPaste, "buttonOpEndPaste");
            this.buttonOpEndPaste.Name = "buttonOpEndPaste";
            this.buttonOpEndPaste.UseVisualStyleBackColor = true;
            // 
            // epCVChara
            // 
            this.epCVChara.ContainerControl = this;
            this.epCVChara.DataSource = this.bsCVChara;
            // 
            // checkEnableMinTemp
            // 
            resources.ApplyResources(this.checkEnableMinTemp, "checkEnableMinTemp");
            this.checkEnableMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableIvRestTemp", true));
            this.epCVChara.SetIconAlignment(this.checkEnableMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableMinTemp.IconAlignment"))));
            this.checkEnableMinTemp.Name = "checkEnableMinTemp";
            this.checkEnableMinTemp.UseVisualStyleBackColor = true;
            this.checkEnableMinTemp.CheckedChanged += new System.EventHandler(this.checkEnableMinTemp_CheckedChanged);
            // 
            // checkCVCCapa
            // 
            resources.ApplyResources(this.checkCVCCapa, "checkCVCCapa");
            this.checkCVCCapa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableCapaRatio", true));
            this.epCVChara.SetIconAlignment(this.checkCVCCapa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCVCCapa.IconAlignment"))));
            this.checkCVCCapa.Name = "checkCVCCapa";
            this.checkCVCCapa.UseVisualStyleBackColor = true;
            // 
            // cbmStartCurr
            // 
            this.cbmStartCurr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "StartCurr", true));
            this.cbmStartCurr.FormattingEnabled = true;
            this.epCVChara.SetIconAlignment(this.cbmStartCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbmStartCurr.IconAlignment"))));
            resources.ApplyResources(this.cbmStartCurr, "cbmStartCurr");
            this.cbmStartCurr.KiBind = this.bsCVChara;
            this.cbmStartCurr.Name = "cbmStartCurr";
            // 
            // cmbEndCurr
            // 
            this.cmbEndCurr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "EndCurr", true));
            this.cmbEndCurr.FormattingEnabled = true;
            this.epCVChara.SetIconAlignment(this.cmbEndCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbEndCurr.IconAlignment"))));
            resources.ApplyResources(this.cmbEndCurr, "cmbEndCurr");
            this.cmbEndCurr.KiBind = this.bsCVChara;
            this.cmbEndCurr.Name = "cmbEndCurr";
            // 
            // cmbStep
            // 
            this.cmbStep.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "StepCount", true));
            this.cmbStep.FormattingEnabled = true;
            this.epCVChara.SetIconAlignment(this.cmbStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbStep.IconAlignment"))));
            resources.ApplyResources(this.cmbStep, "cmbStep");
            this.cmbStep.KiBind = this.bsCVChara;
            this.cmbStep.Name = "cmbStep";
            // 
            // cmbOnTime
            // 
            this.cmbOnTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "OnTime", true));
            this.cmbOnTime.FormattingEnabled = true;
            this.epCVChara.SetIconAlignment(this.cmbOnTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbOnTime.IconAlignment"))));
            resources.ApplyResources(this.cmbOnTime, "cmbOnTime");
            this.cmbOnTime.KiBind = this.bsCVChara;
            this.cmbOnTime.Name = "cmbOnTime";
            // 
            // cmbOffTime
            // 
            this.cmbOffTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "OffTime", true));
            this.cmbOffTime.FormattingEnabled = true;
            this.epCVChara.SetIconAlignment(this.cmbOffTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbOffTime.IconAlignment"))));
            resources.ApplyResources(this.cmbOffTime, "cmbOffTime");
            this.cmbOffTime.KiBind = this.bsCVChara;
            this.cmbOffTime.Name = "cmbOffTime";
            // 
            // comboRestTemp
            // 
            this.comboRestTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "IvRestTemp", true));
            this.comboRestTemp.FormattingEnabled = true;
            this.epCVChara.SetIconAlignment(this.comboRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboRestTemp.IconAlignment"))));
            resources.ApplyResources(this.comboRestTemp, "comboRestTemp");
            this.comboRestTemp.KiBind = this.bsCVChara;
            this.comboRestTemp.Name = "comboRestTemp";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cbmStartCurr);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbEndCurr);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbStep);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbOnTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbOffTime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkEnableMinTemp);
            this.groupBox1.Controls.Add(this.checkCVCCapa);
            this.groupBox1.Controls.Add(this.comboRestTemp);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoStartChg);
            this.groupBox2.Controls.Add(this.rdoDisChg);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdoStartChg
            // 
            resources.ApplyResources(this.rdoStartChg, "rdoStartChg");
            this.rdoStartChg.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableStartChg", true));
            this.rdoStartChg.Name = "rdoStartChg";
            this.rdoStartChg.TabStop = true;
            this.rdoStartChg.UseVisualStyleBackColor = true;
            // 
            // rdoDisChg
            // 
            resources.ApplyResources(this.rdoDisChg, "rdoDisChg");
            this.rdoDisChg.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableStartDis", true));
            this.rdoDisChg.Name = "rdoDisChg";
            this.rdoDisChg.TabStop = true;
            this.rdoDisChg.UseVisualStyleBackColor = true;
            // 
            // termDataGridViewTextBoxColumn
            // 
            this.termDataGridViewTextBoxColumn.DataPropertyName = "Term";
            resources.ApplyResources(this.termDataGridViewTextBoxColumn, "termDataGridViewTextBoxColumn");
            this.termDataGridViewTextBoxColumn.Name = "termDataGridViewTextBoxColumn";
            this.termDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Enable";
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            // minVoltDataGridViewTextBoxColumn1
            // 
            this.minVoltDataGridViewTextBoxColumn1.DataPropertyName = "MinVolt";
            resources.ApplyResources(this.minVoltDataGridViewTextBoxColumn1, "minVoltDataGridViewTextBoxColumn1");
            this.minVoltDataGridViewTextBoxColumn1.Name = "minVoltDataGridViewTextBoxColumn1";
            this.minVoltDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // maxTempDataGridViewTextBoxColumn
            // 
            this.maxTempDataGridViewTextBoxColumn.DataPropertyName = "MaxTemp";
            resources.ApplyResources(this.maxTempDataGridViewTextBoxColumn, "maxTempDataGridViewTextBoxColumn");
            this.maxTempDataGridViewTextBoxColumn.Name = "maxTempDataGridViewTextBoxColumn";
            this.maxTempDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UiProfileCVCharateristic2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelEndCond);
            this.Name = "UiProfileCVCharateristic2";
            this.panelEndCond.ResumeLayout(false);
            this.panelEndCond.PerformLayout();
            this.groupEndCondition.ResumeLayout(false);
            this.tabEndCondition.ResumeLayout(false);
            this.Pack.ResumeLayout(false);
            this.Pack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCVChara)).EndInit();
            this.Cell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPatternEndCell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOPCutoffPattern)).EndInit();
            this.panelOpUnder.ResumeLayout(false);
            this.panelOpUnder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epCVChara)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelEndCond;
        private System.Windows.Forms.GroupBox groupEndCondition;
        private System.Windows.Forms.TabControl tabEndCondition;
        private System.Windows.Forms.TabPage Pack;
        private HistoryCombo comboMaxTemp;
        private System.Windows.Forms.BindingSource bsCVChara;
        private System.Windows.Forms.Label label4;
        private HistoryCombo cmbOffTime;
        private System.Windows.Forms.ErrorProvider epCVChara;
        private System.Windows.Forms.Label label3;
        private HistoryCombo cmbOnTime;
        private System.Windows.Forms.Label label2;
        private HistoryCombo cmbEndCurr;
        private System.Windows.Forms.Label label1;
        private HistoryCombo cbmStartCurr;
        public System.Windows.Forms.CheckBox checkCVCCapa;
        private HistoryCombo comboRestTemp;
        private System.Windows.Forms.CheckBox checkEnableMinTemp;
        public System.Windows.Forms.CheckBox checkMaxTemp;
        private HistoryCombo comboMaxVolt;
        private HistoryCombo comboMinVolt;
        public System.Windows.Forms.CheckBox checkMaxVolt;
        public System.Windows.Forms.CheckBox checkMinVolt;
        private System.Windows.Forms.TabPage Cell;
        public System.Windows.Forms.DataGridView gridPatternEndCell;
        private System.Windows.Forms.BindingSource bsOPCutoffPattern;
        private System.Windows.Forms.Panel panelOpUnder;
        private System.Windows.Forms.Label labelUnbMgn;
        private HistoryCombo comboUnbMargin;
        private System.Windows.Forms.Button buttonOpEndCopy;
        private System.Windows.Forms.Button buttonOpEndPaste;
        private System.Windows.Forms.ToolTip toolTipPattEdit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoStartChg;
        private System.Windows.Forms.RadioButton rdoDisChg;
        private System.Windows.Forms.Label label5;
        private HistoryCombo cmbStep;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TempEnable;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UnbEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxVoltDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minVoltDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxTempDataGridViewTextBoxColumn;
    }
}
