namespace BxTestCond
{
    partial class UiProfilePattern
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfilePattern));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupEndCondition = new System.Windows.Forms.GroupBox();
            this.tabEndCondition = new BxTestCond.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.patternCellCVGb = new System.Windows.Forms.GroupBox();
            this.checkPatternCellCv = new System.Windows.Forms.CheckBox();
            this.bsPattern = new System.Windows.Forms.BindingSource(this.components);
            this.labelPatternDischargeCellCvVolt = new System.Windows.Forms.Label();
            this.labelPatternChargeCellCvVolt = new System.Windows.Forms.Label();
            this.comboPatternDischargeCellCvVolt = new BxTestCond.HistoryCombo();
            this.comboPatternChargeCellCvVolt = new BxTestCond.HistoryCombo();
            this.labelMinVolt = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboUnderLimitCurr = new BxTestCond.HistoryCombo();
            this.groupLimMaxV = new System.Windows.Forms.GroupBox();
            this.radioMaxVolt = new System.Windows.Forms.RadioButton();
            this.radioLimitVolt = new System.Windows.Forms.RadioButton();
            this.comboMaxVolt = new BxTestCond.HistoryCombo();
            this.comboLimitVolt = new BxTestCond.HistoryCombo();
            this.comboUpperLimitCurr = new BxTestCond.HistoryCombo();
            this.comboMaxTemp = new BxTestCond.HistoryCombo();
            this.comboMinVolt = new BxTestCond.HistoryCombo();
            this.comboAddPower = new BxTestCond.HistoryCombo();
            this.comboAddCurrent = new BxTestCond.HistoryCombo();
            this.comboLoopCount = new BxTestCond.HistoryCombo();
            this.comboTotalTime = new BxTestCond.HistoryCombo();
            this.checkMaxTemp = new System.Windows.Forms.CheckBox();
            this.checkAddPow = new System.Windows.Forms.CheckBox();
            this.checkAddCurr = new System.Windows.Forms.CheckBox();
            this.checkLoop = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabExp1 = new System.Windows.Forms.TabPage();
            this.uiProfileEx1MinMax = new BxTestCond.UiProfileEx1MinMax();
            this.tabExp2 = new System.Windows.Forms.TabPage();
            this.uiProfileEx2MinMax = new BxTestCond.UiProfileEx2MinMax();
            this.panelUb = new System.Windows.Forms.Panel();
            this.labelUnbMgn = new System.Windows.Forms.Label();
            this.comboUnbMargin = new BxTestCond.HistoryCombo();
            this.groupChgDischMode = new System.Windows.Forms.GroupBox();
            this.radioButtonCP = new System.Windows.Forms.RadioButton();
            this.radioButtonCC = new System.Windows.Forms.RadioButton();
            this.panelPattGridEdit = new System.Windows.Forms.Panel();
            this.buttonPatternPaste = new System.Windows.Forms.Button();
            this.imagePattAddBtn = new System.Windows.Forms.ImageList(this.components);
            this.buttonPatternDel = new System.Windows.Forms.Button();
            this.buttonPatternAdd = new System.Windows.Forms.Button();
            this.buttonPatternSortDown = new System.Windows.Forms.Button();
            this.buttonPatternSortUpp = new System.Windows.Forms.Button();
            this.groupRest = new System.Windows.Forms.GroupBox();
            this.rdoShort = new System.Windows.Forms.RadioButton();
            this.rdoExtendRest = new System.Windows.Forms.RadioButton();
            this.comboRestTemp = new BxTestCond.HistoryCombo();
            this.comboRestTime = new BxTestCond.HistoryCombo();
            this.checkEnableMinTemp = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelChgDisch = new System.Windows.Forms.Panel();
            this.checkPatternCapa = new System.Windows.Forms.CheckBox();
            this.comboLastStepRestTemp = new BxTestCond.HistoryCombo();
            this.checkEnableLastStepRestTemp = new System.Windows.Forms.CheckBox();
            this.gridPattern = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StepTrigger = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bsStep = new System.Windows.Forms.BindingSource(this.components);
            this.panelPatternGridBase = new System.Windows.Forms.Panel();
            this.panelGridPattBase = new System.Windows.Forms.Panel();
            this.panelPattModeBase = new System.Windows.Forms.Panel();
            this.panelPattRestBase = new System.Windows.Forms.Panel();
            this.groupPattRest = new System.Windows.Forms.GroupBox();
            this.checkPattRestTemp = new System.Windows.Forms.CheckBox();
            this.labelPattRestTime = new System.Windows.Forms.Label();
            this.comboPattRestTemp = new System.Windows.Forms.ComboBox();
            this.comboPattRestTime = new System.Windows.Forms.ComboBox();
            this.panelPatternCapaBase = new System.Windows.Forms.Panel();
            this.groupChargeDischargeMode = new System.Windows.Forms.GroupBox();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelPatternAddButtonBase = new System.Windows.Forms.Panel();
            this.panelPatternEndCondBase = new System.Windows.Forms.Panel();
            this.groupEndCond = new System.Windows.Forms.GroupBox();
            this.tabPatternEndCond = new BxTestCond.TabControlEx();
            this.tabPagePack = new System.Windows.Forms.TabPage();
            this.comboPatternMinTemp = new System.Windows.Forms.ComboBox();
            this.checkPatternMinTemp = new System.Windows.Forms.CheckBox();
            this.comboPatternMaxVolt = new System.Windows.Forms.ComboBox();
            this.comboPatternMaxTemp = new System.Windows.Forms.ComboBox();
            this.checkPatternMaxVolt = new System.Windows.Forms.CheckBox();
            this.checkPatternMaxTemp = new System.Windows.Forms.CheckBox();
            this.comboPatternAddPower = new System.Windows.Forms.ComboBox();
            this.comboPatternMinVolt = new System.Windows.Forms.ComboBox();
            this.checkPatternAddPower = new System.Windows.Forms.CheckBox();
            this.checkPatternMinVolt = new System.Windows.Forms.CheckBox();
            this.comboPatternAddCurrent = new System.Windows.Forms.ComboBox();
            this.checkPatternAddCurrent = new System.Windows.Forms.CheckBox();
            this.comboPatternLoopCount = new System.Windows.Forms.ComboBox();
            this.checkPatternLoopCount = new System.Windows.Forms.CheckBox();
            this.comboPatternTotalTime = new System.Windows.Forms.ComboBox();
            this.checkPatternTotalTime = new System.Windows.Forms.CheckBox();
            this.tabPageCell = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.buttonPattEndCellCopy = new System.Windows.Forms.Button();
            this.buttonPattEndCellPaste = new System.Windows.Forms.Button();
            this.enableDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.termDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxVoltDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxTempDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minTempDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTipPattEdit = new System.Windows.Forms.ToolTip(this.components);
            this.epPattern = new System.Windows.Forms.ErrorProvider(this.components);
            this.epStep = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupEndCondition.SuspendLayout();
            this.tabEndCondition.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.patternCellCVGb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPattern)).BeginInit();
            this.groupLimMaxV.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabExp1.SuspendLayout();
            this.tabExp2.SuspendLayout();
            this.panelUb.SuspendLayout();
            this.groupChgDischMode.SuspendLayout();
            this.panelPattGridEdit.SuspendLayout();
            this.groupRest.SuspendLayout();
            this.panelChgDisch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStep)).BeginInit();
            this.panelPatternGridBase.SuspendLayout();
            this.panelPattModeBase.SuspendLayout();
            this.panelPattRestBase.SuspendLayout();
            this.groupPattRest.SuspendLayout();
            this.panelPatternEndCondBase.SuspendLayout();
            this.groupEndCond.SuspendLayout();
            this.tabPatternEndCond.SuspendLayout();
            this.tabPagePack.SuspendLayout();
            this.tabPageCell.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epStep)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupEndCondition
            // 
            resources.ApplyResources(this.groupEndCondition, "groupEndCondition");
            this.groupEndCondition.Controls.Add(this.tabEndCondition);
            this.epStep.SetIconAlignment(this.groupEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupEndCondition.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.groupEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupEndCondition.IconAlignment1"))));
            this.groupEndCondition.Name = "groupEndCondition";
            this.tableLayoutPanel2.SetRowSpan(this.groupEndCondition, 2);
            this.groupEndCondition.TabStop = false;
            // 
            // tabEndCondition
            // 
            this.tabEndCondition.Controls.Add(this.tabPage1);
            this.tabEndCondition.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabEndCondition, "tabEndCondition");
            this.epStep.SetIconAlignment(this.tabEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabEndCondition.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.tabEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabEndCondition.IconAlignment1"))));
            this.tabEndCondition.Name = "tabEndCondition";
            this.tabEndCondition.SelectedIndex = 0;
            this.tabEndCondition.Click += new System.EventHandler(this.tabEndCondition_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.patternCellCVGb);
            this.tabPage1.Controls.Add(this.labelMinVolt);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.comboUnderLimitCurr);
            this.tabPage1.Controls.Add(this.groupLimMaxV);
            this.tabPage1.Controls.Add(this.comboUpperLimitCurr);
            this.tabPage1.Controls.Add(this.comboMaxTemp);
            this.tabPage1.Controls.Add(this.comboMinVolt);
            this.tabPage1.Controls.Add(this.comboAddPower);
            this.tabPage1.Controls.Add(this.comboAddCurrent);
            this.tabPage1.Controls.Add(this.comboLoopCount);
            this.tabPage1.Controls.Add(this.comboTotalTime);
            this.tabPage1.Controls.Add(this.checkMaxTemp);
            this.tabPage1.Controls.Add(this.checkAddPow);
            this.tabPage1.Controls.Add(this.checkAddCurr);
            this.tabPage1.Controls.Add(this.checkLoop);
            this.epStep.SetIconAlignment(this.tabPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage1.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.tabPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage1.IconAlignment1"))));
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // patternCellCVGb
            // 
            this.patternCellCVGb.Controls.Add(this.checkPatternCellCv);
            this.patternCellCVGb.Controls.Add(this.labelPatternDischargeCellCvVolt);
            this.patternCellCVGb.Controls.Add(this.labelPatternChargeCellCvVolt);
            this.patternCellCVGb.Controls.Add(this.comboPatternDischargeCellCvVolt);
            this.patternCellCVGb.Controls.Add(this.comboPatternChargeCellCvVolt);
            resources.ApplyResources(this.patternCellCVGb, "patternCellCVGb");
            this.patternCellCVGb.Name = "patternCellCVGb";
            this.patternCellCVGb.TabStop = false;
            // 
            // checkPatternCellCv
            // 
            resources.ApplyResources(this.checkPatternCellCv, "checkPatternCellCv");
            this.checkPatternCellCv.BackColor = System.Drawing.Color.White;
            this.checkPatternCellCv.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnablePatternCellCV", true));
            this.checkPatternCellCv.Name = "checkPatternCellCv";
            this.checkPatternCellCv.UseVisualStyleBackColor = false;
            this.checkPatternCellCv.CheckedChanged += new System.EventHandler(this.checkPatternCellCv_CheckedChanged);
            // 
            // bsPattern
            // 
            this.bsPattern.AllowNew = true;
            this.bsPattern.DataSource = typeof(ConditionModel.ProfilePattern);
            // 
            // labelPatternDischargeCellCvVolt
            // 
            resources.ApplyResources(this.labelPatternDischargeCellCvVolt, "labelPatternDischargeCellCvVolt");
            this.epStep.SetIconAlignment(this.labelPatternDischargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPatternDischargeCellCvVolt.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.labelPatternDischargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPatternDischargeCellCvVolt.IconAlignment1"))));
            this.labelPatternDischargeCellCvVolt.Name = "labelPatternDischargeCellCvVolt";
            // 
            // labelPatternChargeCellCvVolt
            // 
            resources.ApplyResources(this.labelPatternChargeCellCvVolt, "labelPatternChargeCellCvVolt");
            this.epStep.SetIconAlignment(this.labelPatternChargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPatternChargeCellCvVolt.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.labelPatternChargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPatternChargeCellCvVolt.IconAlignment1"))));
            this.labelPatternChargeCellCvVolt.Name = "labelPatternChargeCellCvVolt";
            // 
            // comboPatternDischargeCellCvVolt
            // 
            this.comboPatternDischargeCellCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternDischgCellCV", true));
            this.comboPatternDischargeCellCvVolt.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPatternDischargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternDischargeCellCvVolt.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPatternDischargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternDischargeCellCvVolt.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternDischargeCellCvVolt, "comboPatternDischargeCellCvVolt");
            this.comboPatternDischargeCellCvVolt.KiBind = this.bsPattern;
            this.comboPatternDischargeCellCvVolt.Name = "comboPatternDischargeCellCvVolt";
            this.comboPatternDischargeCellCvVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboPatternDischargeCellCvVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboPatternDischargeCellCvVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboPatternDischargeCellCvVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboPatternDischargeCellCvVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboPatternChargeCellCvVolt
            // 
            this.comboPatternChargeCellCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternChgCellCV", true));
            this.comboPatternChargeCellCvVolt.FormattingEnabled = true;
            this.epStep.SetIconAlignment(this.comboPatternChargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternChargeCellCvVolt.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.comboPatternChargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternChargeCellCvVolt.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternChargeCellCvVolt, "comboPatternChargeCellCvVolt");
            this.comboPatternChargeCellCvVolt.KiBind = this.bsPattern;
            this.comboPatternChargeCellCvVolt.Name = "comboPatternChargeCellCvVolt";
            this.comboPatternChargeCellCvVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboPatternChargeCellCvVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboPatternChargeCellCvVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboPatternChargeCellCvVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboPatternChargeCellCvVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelMinVolt
            // 
            resources.ApplyResources(this.labelMinVolt, "labelMinVolt");
            this.epStep.SetIconAlignment(this.labelMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMinVolt.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.labelMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMinVolt.IconAlignment1"))));
            this.labelMinVolt.Name = "labelMinVolt";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.epStep.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment1"))));
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.epPattern.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.epStep.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment1"))));
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.epStep.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment1"))));
            this.label2.Name = "label2";
            // 
            // comboUnderLimitCurr
            // 
            this.comboUnderLimitCurr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternUnderLimitCurr", true));
            this.comboUnderLimitCurr.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboUnderLimitCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUnderLimitCurr.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboUnderLimitCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUnderLimitCurr.IconAlignment1"))));
            resources.ApplyResources(this.comboUnderLimitCurr, "comboUnderLimitCurr");
            this.comboUnderLimitCurr.KiBind = this.bsPattern;
            this.comboUnderLimitCurr.Name = "comboUnderLimitCurr";
            this.comboUnderLimitCurr.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboUnderLimitCurr.Leave += new System.EventHandler(this.History_Leave);
            this.comboUnderLimitCurr.Enter += new System.EventHandler(this.History_Enter);
            this.comboUnderLimitCurr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboUnderLimitCurr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // groupLimMaxV
            // 
            this.groupLimMaxV.Controls.Add(this.radioMaxVolt);
            this.groupLimMaxV.Controls.Add(this.radioLimitVolt);
            this.groupLimMaxV.Controls.Add(this.comboMaxVolt);
            this.groupLimMaxV.Controls.Add(this.comboLimitVolt);
            this.epStep.SetIconAlignment(this.groupLimMaxV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupLimMaxV.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.groupLimMaxV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupLimMaxV.IconAlignment1"))));
            resources.ApplyResources(this.groupLimMaxV, "groupLimMaxV");
            this.groupLimMaxV.Name = "groupLimMaxV";
            this.groupLimMaxV.TabStop = false;
            // 
            // radioMaxVolt
            // 
            resources.ApplyResources(this.radioMaxVolt, "radioMaxVolt");
            this.radioMaxVolt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnablePatternMaxVolt", true));
            this.epPattern.SetIconAlignment(this.radioMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioMaxVolt.IconAlignment"))));
            this.epStep.SetIconAlignment(this.radioMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioMaxVolt.IconAlignment1"))));
            this.radioMaxVolt.Name = "radioMaxVolt";
            this.radioMaxVolt.TabStop = true;
            this.radioMaxVolt.UseVisualStyleBackColor = true;
            // 
            // radioLimitVolt
            // 
            resources.ApplyResources(this.radioLimitVolt, "radioLimitVolt");
            this.radioLimitVolt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnablePatternLimitVolt", true));
            this.epPattern.SetIconAlignment(this.radioLimitVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioLimitVolt.IconAlignment"))));
            this.epStep.SetIconAlignment(this.radioLimitVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioLimitVolt.IconAlignment1"))));
            this.radioLimitVolt.Name = "radioLimitVolt";
            this.radioLimitVolt.TabStop = true;
            this.radioLimitVolt.UseVisualStyleBackColor = true;
            this.radioLimitVolt.CheckedChanged += new System.EventHandler(this.radioLimitVolt_CheckedChanged);
            // 
            // comboMaxVolt
            // 
            this.comboMaxVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternMaxVolt", true));
            this.comboMaxVolt.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxVolt.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxVolt.IconAlignment1"))));
            resources.ApplyResources(this.comboMaxVolt, "comboMaxVolt");
            this.comboMaxVolt.KiBind = this.bsPattern;
            this.comboMaxVolt.Name = "comboMaxVolt";
            this.comboMaxVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboMaxVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboMaxVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboMaxVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboMaxVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboLimitVolt
            // 
            this.comboLimitVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternLimitVolt", true));
            this.comboLimitVolt.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboLimitVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboLimitVolt.IconAlignment"))));
            resources.ApplyResources(this.comboLimitVolt, "comboLimitVolt");
            this.comboLimitVolt.KiBind = this.bsPattern;
            this.comboLimitVolt.Name = "comboLimitVolt";
            this.comboLimitVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboLimitVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboLimitVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboLimitVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboLimitVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboUpperLimitCurr
            // 
            this.comboUpperLimitCurr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternLimitCurr", true));
            this.comboUpperLimitCurr.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboUpperLimitCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUpperLimitCurr.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboUpperLimitCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUpperLimitCurr.IconAlignment1"))));
            resources.ApplyResources(this.comboUpperLimitCurr, "comboUpperLimitCurr");
            this.comboUpperLimitCurr.KiBind = this.bsPattern;
            this.comboUpperLimitCurr.Name = "comboUpperLimitCurr";
            this.comboUpperLimitCurr.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboUpperLimitCurr.Leave += new System.EventHandler(this.History_Leave);
            this.comboUpperLimitCurr.Enter += new System.EventHandler(this.History_Enter);
            this.comboUpperLimitCurr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboUpperLimitCurr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboMaxTemp
            // 
            this.comboMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternMaxTemp", true));
            this.comboMaxTemp.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxTemp.IconAlignment1"))));
            resources.ApplyResources(this.comboMaxTemp, "comboMaxTemp");
            this.comboMaxTemp.KiBind = this.bsPattern;
            this.comboMaxTemp.Name = "comboMaxTemp";
            this.comboMaxTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboMaxTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboMaxTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboMaxTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboMinVolt
            // 
            this.comboMinVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternMinVolt", true));
            this.comboMinVolt.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMinVolt.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMinVolt.IconAlignment1"))));
            resources.ApplyResources(this.comboMinVolt, "comboMinVolt");
            this.comboMinVolt.KiBind = this.bsPattern;
            this.comboMinVolt.Name = "comboMinVolt";
            this.comboMinVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboMinVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboMinVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboMinVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboMinVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboAddPower
            // 
            this.comboAddPower.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternIntegrlPow", true));
            this.comboAddPower.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboAddPower, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboAddPower.IconAlignment"))));
            resources.ApplyResources(this.comboAddPower, "comboAddPower");
            this.comboAddPower.KiBind = this.bsPattern;
            this.comboAddPower.Name = "comboAddPower";
            this.comboAddPower.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboAddPower.Leave += new System.EventHandler(this.History_Leave);
            this.comboAddPower.Enter += new System.EventHandler(this.History_Enter);
            this.comboAddPower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboAddPower.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboAddCurrent
            // 
            this.comboAddCurrent.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternIntegrlCurr", true));
            this.comboAddCurrent.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboAddCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboAddCurrent.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboAddCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboAddCurrent.IconAlignment1"))));
            resources.ApplyResources(this.comboAddCurrent, "comboAddCurrent");
            this.comboAddCurrent.KiBind = this.bsPattern;
            this.comboAddCurrent.Name = "comboAddCurrent";
            this.comboAddCurrent.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboAddCurrent.Leave += new System.EventHandler(this.History_Leave);
            this.comboAddCurrent.Enter += new System.EventHandler(this.History_Enter);
            this.comboAddCurrent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboAddCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboLoopCount
            // 
            this.comboLoopCount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternLoopCount", true));
            this.comboLoopCount.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboLoopCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboLoopCount.IconAlignment"))));
            resources.ApplyResources(this.comboLoopCount, "comboLoopCount");
            this.comboLoopCount.KiBind = this.bsPattern;
            this.comboLoopCount.Name = "comboLoopCount";
            this.comboLoopCount.RightToLeftChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboLoopCount.Leave += new System.EventHandler(this.History_Leave);
            this.comboLoopCount.Enter += new System.EventHandler(this.History_Enter);
            this.comboLoopCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboLoopCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboTotalTime
            // 
            this.comboTotalTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatternTotalTime", true));
            this.comboTotalTime.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboTotalTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboTotalTime.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboTotalTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboTotalTime.IconAlignment1"))));
            resources.ApplyResources(this.comboTotalTime, "comboTotalTime");
            this.comboTotalTime.KiBind = this.bsPattern;
            this.comboTotalTime.Name = "comboTotalTime";
            this.comboTotalTime.RightToLeftChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboTotalTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboTotalTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboTotalTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboTotalTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // checkMaxTemp
            // 
            resources.ApplyResources(this.checkMaxTemp, "checkMaxTemp");
            this.checkMaxTemp.Checked = true;
            this.checkMaxTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnablePatternMaxTemp", true));
            this.epPattern.SetIconAlignment(this.checkMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxTemp.IconAlignment1"))));
            this.checkMaxTemp.Name = "checkMaxTemp";
            this.checkMaxTemp.UseVisualStyleBackColor = true;
            this.checkMaxTemp.CheckedChanged += new System.EventHandler(this.checkPattern_CheckedChanged);
            // 
            // checkAddPow
            // 
            resources.ApplyResources(this.checkAddPow, "checkAddPow");
            this.checkAddPow.Checked = true;
            this.checkAddPow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAddPow.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnablePatternIntegrlPow", true));
            this.epPattern.SetIconAlignment(this.checkAddPow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkAddPow.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkAddPow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkAddPow.IconAlignment1"))));
            this.checkAddPow.Name = "checkAddPow";
            this.checkAddPow.UseVisualStyleBackColor = true;
            this.checkAddPow.CheckedChanged += new System.EventHandler(this.checkPattern_CheckedChanged);
            // 
            // checkAddCurr
            // 
            resources.ApplyResources(this.checkAddCurr, "checkAddCurr");
            this.checkAddCurr.Checked = true;
            this.checkAddCurr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAddCurr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnablePatternIntegrlCurr", true));
            this.epPattern.SetIconAlignment(this.checkAddCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkAddCurr.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkAddCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkAddCurr.IconAlignment1"))));
            this.checkAddCurr.Name = "checkAddCurr";
            this.checkAddCurr.UseVisualStyleBackColor = true;
            this.checkAddCurr.CheckedChanged += new System.EventHandler(this.checkPattern_CheckedChanged);
            // 
            // checkLoop
            // 
            resources.ApplyResources(this.checkLoop, "checkLoop");
            this.checkLoop.Checked = true;
            this.checkLoop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLoop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnablePatternLoopCount", true));
            this.epPattern.SetIconAlignment(this.checkLoop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkLoop.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkLoop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkLoop.IconAlignment1"))));
            this.checkLoop.Name = "checkLoop";
            this.checkLoop.UseVisualStyleBackColor = true;
            this.checkLoop.CheckedChanged += new System.EventHandler(this.checkPattern_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl1);
            this.tabPage2.Controls.Add(this.panelUb);
            this.epStep.SetIconAlignment(this.tabPage2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage2.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.tabPage2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage2.IconAlignment1"))));
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabExp1);
            this.tabControl1.Controls.Add(this.tabExp2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabExp1
            // 
            this.tabExp1.Controls.Add(this.uiProfileEx1MinMax);
            resources.ApplyResources(this.tabExp1, "tabExp1");
            this.tabExp1.Name = "tabExp1";
            this.tabExp1.UseVisualStyleBackColor = true;
            // 
            // uiProfileEx1MinMax
            // 
            this.uiProfileEx1MinMax.CellCVEnable = false;
            resources.ApplyResources(this.uiProfileEx1MinMax, "uiProfileEx1MinMax");
            this.uiProfileEx1MinMax.Name = "uiProfileEx1MinMax";
            // 
            // tabExp2
            // 
            this.tabExp2.Controls.Add(this.uiProfileEx2MinMax);
            resources.ApplyResources(this.tabExp2, "tabExp2");
            this.tabExp2.Name = "tabExp2";
            this.tabExp2.UseVisualStyleBackColor = true;
            // 
            // uiProfileEx2MinMax
            // 
            resources.ApplyResources(this.uiProfileEx2MinMax, "uiProfileEx2MinMax");
            this.uiProfileEx2MinMax.Name = "uiProfileEx2MinMax";
            // 
            // panelUb
            // 
            this.panelUb.Controls.Add(this.labelUnbMgn);
            this.panelUb.Controls.Add(this.comboUnbMargin);
            resources.ApplyResources(this.panelUb, "panelUb");
            this.epPattern.SetIconAlignment(this.panelUb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelUb.IconAlignment"))));
            this.epStep.SetIconAlignment(this.panelUb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelUb.IconAlignment1"))));
            this.panelUb.Name = "panelUb";
            // 
            // labelUnbMgn
            // 
            this.epStep.SetIconAlignment(this.labelUnbMgn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUnbMgn.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.labelUnbMgn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUnbMgn.IconAlignment1"))));
            resources.ApplyResources(this.labelUnbMgn, "labelUnbMgn");
            this.labelUnbMgn.Name = "labelUnbMgn";
            // 
            // comboUnbMargin
            // 
            this.comboUnbMargin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "UnbMargin", true));
            this.comboUnbMargin.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboUnbMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUnbMargin.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboUnbMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUnbMargin.IconAlignment1"))));
            resources.ApplyResources(this.comboUnbMargin, "comboUnbMargin");
            this.comboUnbMargin.KiBind = this.bsPattern;
            this.comboUnbMargin.Name = "comboUnbMargin";
            this.comboUnbMargin.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboUnbMargin.Leave += new System.EventHandler(this.History_Leave);
            this.comboUnbMargin.Enter += new System.EventHandler(this.History_Enter);
            this.comboUnbMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboUnbMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // groupChgDischMode
            // 
            this.groupChgDischMode.Controls.Add(this.radioButtonCP);
            this.groupChgDischMode.Controls.Add(this.radioButtonCC);
            this.epStep.SetIconAlignment(this.groupChgDischMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupChgDischMode.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.groupChgDischMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupChgDischMode.IconAlignment1"))));
            resources.ApplyResources(this.groupChgDischMode, "groupChgDischMode");
            this.groupChgDischMode.Name = "groupChgDischMode";
            this.groupChgDischMode.TabStop = false;
            // 
            // radioButtonCP
            // 
            resources.ApplyResources(this.radioButtonCP, "radioButtonCP");
            this.radioButtonCP.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnableChgDChgMode_CP", true));
            this.epPattern.SetIconAlignment(this.radioButtonCP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonCP.IconAlignment"))));
            this.epStep.SetIconAlignment(this.radioButtonCP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonCP.IconAlignment1"))));
            this.radioButtonCP.Name = "radioButtonCP";
            this.radioButtonCP.UseVisualStyleBackColor = true;
            // 
            // radioButtonCC
            // 
            resources.ApplyResources(this.radioButtonCC, "radioButtonCC");
            this.radioButtonCC.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnableChgDChgMode_CC", true));
            this.epPattern.SetIconAlignment(this.radioButtonCC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonCC.IconAlignment"))));
            this.epStep.SetIconAlignment(this.radioButtonCC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButtonCC.IconAlignment1"))));
            this.radioButtonCC.Name = "radioButtonCC";
            this.radioButtonCC.UseVisualStyleBackColor = true;
            this.radioButtonCC.CheckedChanged += new System.EventHandler(this.radioPatternCc_CheckedChanged);
            // 
            // panelPattGridEdit
            // 
            this.panelPattGridEdit.Controls.Add(this.buttonPatternPaste);
            this.panelPattGridEdit.Controls.Add(this.buttonPatternDel);
            this.panelPattGridEdit.Controls.Add(this.buttonPatternAdd);
            this.panelPattGridEdit.Controls.Add(this.buttonPatternSortDown);
            this.panelPattGridEdit.Controls.Add(this.buttonPatternSortUpp);
            this.epStep.SetIconAlignment(this.panelPattGridEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPattGridEdit.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.panelPattGridEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPattGridEdit.IconAlignment1"))));
            resources.ApplyResources(this.panelPattGridEdit, "panelPattGridEdit");
            this.panelPattGridEdit.Name = "panelPattGridEdit";
            this.tableLayoutPanel2.SetRowSpan(this.panelPattGridEdit, 2);
            // 
            // buttonPatternPaste
            // 
            this.epStep.SetIconAlignment(this.buttonPatternPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternPaste.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.buttonPatternPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternPaste.IconAlignment1"))));
            resources.ApplyResources(this.buttonPatternPaste, "buttonPatternPaste");
            this.buttonPatternPaste.ImageList = this.imagePattAddBtn;
            this.buttonPatternPaste.Name = "buttonPatternPaste";
            this.buttonPatternPaste.UseVisualStyleBackColor = true;
            this.buttonPatternPaste.Click += new System.EventHandler(this.buttonPatternPaste_Click);
            // 
            // imagePattAddBtn
            // 
            this.imagePattAddBtn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagePattAddBtn.ImageStream")));
            this.imagePattAddBtn.TransparentColor = System.Drawing.Color.Magenta;
            this.imagePattAddBtn.Images.SetKeyName(0, "UpBlue.bmp");
            this.imagePattAddBtn.Images.SetKeyName(1, "DownBlue.bmp");
            this.imagePattAddBtn.Images.SetKeyName(2, "Add.bmp");
            this.imagePattAddBtn.Images.SetKeyName(3, "Del.bmp");
            this.imagePattAddBtn.Images.SetKeyName(4, "PasteExcel.bmp");
            // 
            // buttonPatternDel
            // 
            this.epStep.SetIconAlignment(this.buttonPatternDel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternDel.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.buttonPatternDel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternDel.IconAlignment1"))));
            resources.ApplyResources(this.buttonPatternDel, "buttonPatternDel");
            this.buttonPatternDel.ImageList = this.imagePattAddBtn;
            this.buttonPatternDel.Name = "buttonPatternDel";
            this.buttonPatternDel.UseVisualStyleBackColor = true;
            this.buttonPatternDel.Click += new System.EventHandler(this.buttonPatternDel_Click);
            // 
            // buttonPatternAdd
            // 
            this.epStep.SetIconAlignment(this.buttonPatternAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternAdd.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.buttonPatternAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternAdd.IconAlignment1"))));
            resources.ApplyResources(this.buttonPatternAdd, "buttonPatternAdd");
            this.buttonPatternAdd.ImageList = this.imagePattAddBtn;
            this.buttonPatternAdd.Name = "buttonPatternAdd";
            this.buttonPatternAdd.UseVisualStyleBackColor = true;
            this.buttonPatternAdd.Click += new System.EventHandler(this.buttonPatternAdd_Click);
            // 
            // buttonPatternSortDown
            // 
            this.epStep.SetIconAlignment(this.buttonPatternSortDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternSortDown.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.buttonPatternSortDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternSortDown.IconAlignment1"))));
            resources.ApplyResources(this.buttonPatternSortDown, "buttonPatternSortDown");
            this.buttonPatternSortDown.ImageList = this.imagePattAddBtn;
            this.buttonPatternSortDown.Name = "buttonPatternSortDown";
            this.buttonPatternSortDown.UseVisualStyleBackColor = true;
            this.buttonPatternSortDown.Click += new System.EventHandler(this.buttonPatternSortDown_Click);
            // 
            // buttonPatternSortUpp
            // 
            this.epStep.SetIconAlignment(this.buttonPatternSortUpp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternSortUpp.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.buttonPatternSortUpp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPatternSortUpp.IconAlignment1"))));
            resources.ApplyResources(this.buttonPatternSortUpp, "buttonPatternSortUpp");
            this.buttonPatternSortUpp.ImageList = this.imagePattAddBtn;
            this.buttonPatternSortUpp.Name = "buttonPatternSortUpp";
            this.buttonPatternSortUpp.UseVisualStyleBackColor = true;
            this.buttonPatternSortUpp.Click += new System.EventHandler(this.buttonPatternSortUpp_Click);
            // 
            // groupRest
            // 
            this.groupRest.Controls.Add(this.rdoShort);
            this.groupRest.Controls.Add(this.rdoExtendRest);
            this.groupRest.Controls.Add(this.comboRestTemp);
            this.groupRest.Controls.Add(this.comboRestTime);
            this.groupRest.Controls.Add(this.checkEnableMinTemp);
            this.groupRest.Controls.Add(this.label1);
            this.epStep.SetIconAlignment(this.groupRest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupRest.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.groupRest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupRest.IconAlignment1"))));
            resources.ApplyResources(this.groupRest, "groupRest");
            this.groupRest.Name = "groupRest";
            this.groupRest.TabStop = false;
            // 
            // rdoShort
            // 
            resources.ApplyResources(this.rdoShort, "rdoShort");
            this.rdoShort.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnableShortenRestTime", true));
            this.rdoShort.Name = "rdoShort";
            this.rdoShort.TabStop = true;
            this.rdoShort.UseVisualStyleBackColor = true;
            // 
            // rdoExtendRest
            // 
            resources.ApplyResources(this.rdoExtendRest, "rdoExtendRest");
            this.rdoExtendRest.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnableExtendRestTime", true));
            this.rdoExtendRest.Name = "rdoExtendRest";
            this.rdoExtendRest.TabStop = true;
            this.rdoExtendRest.UseVisualStyleBackColor = true;
            // 
            // comboRestTemp
            // 
            this.comboRestTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatRestTemp", true));
            this.comboRestTemp.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboRestTemp.IconAlignment"))));
            resources.ApplyResources(this.comboRestTemp, "comboRestTemp");
            this.comboRestTemp.KiBind = this.bsPattern;
            this.comboRestTemp.Name = "comboRestTemp";
            this.comboRestTemp.RightToLeftChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboRestTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboRestTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboRestTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboRestTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboRestTime
            // 
            this.comboRestTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "PatRestTime", true));
            this.comboRestTime.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboRestTime.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboRestTime.IconAlignment1"))));
            resources.ApplyResources(this.comboRestTime, "comboRestTime");
            this.comboRestTime.KiBind = this.bsPattern;
            this.comboRestTime.Name = "comboRestTime";
            this.comboRestTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboRestTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboRestTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboRestTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboRestTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // checkEnableMinTemp
            // 
            resources.ApplyResources(this.checkEnableMinTemp, "checkEnableMinTemp");
            this.checkEnableMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnablePatRestTemp", true));
            this.epPattern.SetIconAlignment(this.checkEnableMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableMinTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkEnableMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableMinTemp.IconAlignment1"))));
            this.checkEnableMinTemp.Name = "checkEnableMinTemp";
            this.checkEnableMinTemp.UseVisualStyleBackColor = true;
            this.checkEnableMinTemp.CheckedChanged += new System.EventHandler(this.checkPattern_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.epStep.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment1"))));
            this.label1.Name = "label1";
            // 
            // panelChgDisch
            // 
            this.panelChgDisch.Controls.Add(this.checkPatternCapa);
            this.panelChgDisch.Controls.Add(this.comboLastStepRestTemp);
            this.panelChgDisch.Controls.Add(this.checkEnableLastStepRestTemp);
            this.panelChgDisch.Controls.Add(this.groupChgDischMode);
            this.panelChgDisch.Controls.Add(this.groupRest);
            this.epStep.SetIconAlignment(this.panelChgDisch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelChgDisch.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.panelChgDisch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelChgDisch.IconAlignment1"))));
            resources.ApplyResources(this.panelChgDisch, "panelChgDisch");
            this.panelChgDisch.Name = "panelChgDisch";
            // 
            // checkPatternCapa
            // 
            resources.ApplyResources(this.checkPatternCapa, "checkPatternCapa");
            this.checkPatternCapa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnableCapaRatio", true));
            this.epPattern.SetIconAlignment(this.checkPatternCapa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternCapa.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPatternCapa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternCapa.IconAlignment1"))));
            this.checkPatternCapa.Name = "checkPatternCapa";
            this.checkPatternCapa.UseVisualStyleBackColor = true;
            this.checkPatternCapa.CheckedChanged += new System.EventHandler(this.checkPatternCapa_CheckedChanged);
            // 
            // comboLastStepRestTemp
            // 
            this.comboLastStepRestTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPattern, "LastStepRestTemp", true));
            this.comboLastStepRestTemp.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboLastStepRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboLastStepRestTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboLastStepRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboLastStepRestTemp.IconAlignment1"))));
            this.comboLastStepRestTemp.KiBind = this.bsPattern;
            resources.ApplyResources(this.comboLastStepRestTemp, "comboLastStepRestTemp");
            this.comboLastStepRestTemp.Name = "comboLastStepRestTemp";
            this.comboLastStepRestTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboLastStepRestTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboLastStepRestTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboLastStepRestTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboLastStepRestTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // checkEnableLastStepRestTemp
            // 
            this.checkEnableLastStepRestTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsPattern, "EnableLastStepRestTemp", true));
            this.epPattern.SetIconAlignment(this.checkEnableLastStepRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableLastStepRestTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkEnableLastStepRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableLastStepRestTemp.IconAlignment1"))));
            resources.ApplyResources(this.checkEnableLastStepRestTemp, "checkEnableLastStepRestTemp");
            this.checkEnableLastStepRestTemp.Name = "checkEnableLastStepRestTemp";
            this.checkEnableLastStepRestTemp.UseVisualStyleBackColor = true;
            this.checkEnableLastStepRestTemp.CheckedChanged += new System.EventHandler(this.checkPattern_CheckedChanged);
            // 
            // gridPattern
            // 
            this.gridPattern.AllowUserToAddRows = false;
            this.gridPattern.AllowUserToResizeRows = false;
            this.gridPattern.AutoGenerateColumns = false;
            this.gridPattern.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridPattern.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPattern.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridPattern.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPattern.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.valueDataGridViewTextBoxColumn1,
            this.timeDataGridViewTextBoxColumn1,
            this.StepTrigger});
            this.gridPattern.DataSource = this.bsStep;
            resources.ApplyResources(this.gridPattern, "gridPattern");
            this.epStep.SetIconAlignment(this.gridPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridPattern.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.gridPattern, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridPattern.IconAlignment1"))));
            this.gridPattern.MultiSelect = false;
            this.gridPattern.Name = "gridPattern";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPattern.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridPattern.RowHeadersVisible = false;
            this.tableLayoutPanel2.SetRowSpan(this.gridPattern, 2);
            this.gridPattern.RowTemplate.Height = 21;
            this.gridPattern.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPattern.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPattern_CellValueChanged);
            this.gridPattern.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridPattern_CurrentCellDirtyStateChanged);
            this.gridPattern.Paint += new System.Windows.Forms.PaintEventHandler(this.gridPattern_Paint);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // valueDataGridViewTextBoxColumn1
            // 
            this.valueDataGridViewTextBoxColumn1.DataPropertyName = "Value";
            resources.ApplyResources(this.valueDataGridViewTextBoxColumn1, "valueDataGridViewTextBoxColumn1");
            this.valueDataGridViewTextBoxColumn1.Name = "valueDataGridViewTextBoxColumn1";
            // 
            // timeDataGridViewTextBoxColumn1
            // 
            this.timeDataGridViewTextBoxColumn1.DataPropertyName = "StepTime";
            resources.ApplyResources(this.timeDataGridViewTextBoxColumn1, "timeDataGridViewTextBoxColumn1");
            this.timeDataGridViewTextBoxColumn1.Name = "timeDataGridViewTextBoxColumn1";
            // 
            // StepTrigger
            // 
            this.StepTrigger.DataPropertyName = "StepTrigger";
            resources.ApplyResources(this.StepTrigger, "StepTrigger");
            this.StepTrigger.Name = "StepTrigger";
            // 
            // bsStep
            // 
            this.bsStep.DataSource = typeof(ConditionModel.Step);
            // 
            // panelPatternGridBase
            // 
            this.panelPatternGridBase.Controls.Add(this.panelGridPattBase);
            this.panelPatternGridBase.Controls.Add(this.panelPattModeBase);
            resources.ApplyResources(this.panelPatternGridBase, "panelPatternGridBase");
            this.epPattern.SetIconAlignment(this.panelPatternGridBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPatternGridBase.IconAlignment"))));
            this.epStep.SetIconAlignment(this.panelPatternGridBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPatternGridBase.IconAlignment1"))));
            this.panelPatternGridBase.Name = "panelPatternGridBase";
            // 
            // panelGridPattBase
            // 
            this.epPattern.SetIconAlignment(this.panelGridPattBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelGridPattBase.IconAlignment"))));
            this.epStep.SetIconAlignment(this.panelGridPattBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelGridPattBase.IconAlignment1"))));
            resources.ApplyResources(this.panelGridPattBase, "panelGridPattBase");
            this.panelGridPattBase.Name = "panelGridPattBase";
            // 
            // panelPattModeBase
            // 
            this.panelPattModeBase.Controls.Add(this.panelPattRestBase);
            this.panelPattModeBase.Controls.Add(this.panelPatternCapaBase);
            resources.ApplyResources(this.panelPattModeBase, "panelPattModeBase");
            this.epPattern.SetIconAlignment(this.panelPattModeBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPattModeBase.IconAlignment"))));
            this.epStep.SetIconAlignment(this.panelPattModeBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPattModeBase.IconAlignment1"))));
            this.panelPattModeBase.Name = "panelPattModeBase";
            // 
            // panelPattRestBase
            // 
            this.panelPattRestBase.Controls.Add(this.groupPattRest);
            resources.ApplyResources(this.panelPattRestBase, "panelPattRestBase");
            this.epPattern.SetIconAlignment(this.panelPattRestBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPattRestBase.IconAlignment"))));
            this.epStep.SetIconAlignment(this.panelPattRestBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPattRestBase.IconAlignment1"))));
            this.panelPattRestBase.Name = "panelPattRestBase";
            // 
            // groupPattRest
            // 
            this.groupPattRest.Controls.Add(this.checkPattRestTemp);
            this.groupPattRest.Controls.Add(this.labelPattRestTime);
            this.groupPattRest.Controls.Add(this.comboPattRestTemp);
            this.groupPattRest.Controls.Add(this.comboPattRestTime);
            resources.ApplyResources(this.groupPattRest, "groupPattRest");
            this.epStep.SetIconAlignment(this.groupPattRest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupPattRest.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.groupPattRest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupPattRest.IconAlignment1"))));
            this.groupPattRest.Name = "groupPattRest";
            this.groupPattRest.TabStop = false;
            // 
            // checkPattRestTemp
            // 
            resources.ApplyResources(this.checkPattRestTemp, "checkPattRestTemp");
            this.epPattern.SetIconAlignment(this.checkPattRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPattRestTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPattRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPattRestTemp.IconAlignment1"))));
            this.checkPattRestTemp.Name = "checkPattRestTemp";
            this.checkPattRestTemp.UseVisualStyleBackColor = true;
            // 
            // labelPattRestTime
            // 
            resources.ApplyResources(this.labelPattRestTime, "labelPattRestTime");
            this.epStep.SetIconAlignment(this.labelPattRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPattRestTime.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.labelPattRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelPattRestTime.IconAlignment1"))));
            this.labelPattRestTime.Name = "labelPattRestTime";
            // 
            // comboPattRestTemp
            // 
            this.comboPattRestTemp.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPattRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPattRestTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPattRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPattRestTemp.IconAlignment1"))));
            resources.ApplyResources(this.comboPattRestTemp, "comboPattRestTemp");
            this.comboPattRestTemp.Name = "comboPattRestTemp";
            // 
            // comboPattRestTime
            // 
            this.comboPattRestTime.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPattRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPattRestTime.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPattRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPattRestTime.IconAlignment1"))));
            resources.ApplyResources(this.comboPattRestTime, "comboPattRestTime");
            this.comboPattRestTime.Name = "comboPattRestTime";
            // 
            // panelPatternCapaBase
            // 
            this.epPattern.SetIconAlignment(this.panelPatternCapaBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPatternCapaBase.IconAlignment"))));
            this.epStep.SetIconAlignment(this.panelPatternCapaBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPatternCapaBase.IconAlignment1"))));
            resources.ApplyResources(this.panelPatternCapaBase, "panelPatternCapaBase");
            this.panelPatternCapaBase.Name = "panelPatternCapaBase";
            // 
            // groupChargeDischargeMode
            // 
            this.epStep.SetIconAlignment(this.groupChargeDischargeMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupChargeDischargeMode.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.groupChargeDischargeMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupChargeDischargeMode.IconAlignment1"))));
            resources.ApplyResources(this.groupChargeDischargeMode, "groupChargeDischargeMode");
            this.groupChargeDischargeMode.Name = "groupChargeDischargeMode";
            this.groupChargeDischargeMode.TabStop = false;
            // 
            // Column1
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            resources.ApplyResources(this.valueDataGridViewTextBoxColumn, "valueDataGridViewTextBoxColumn");
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            // 
            // timeDataGridViewTextBoxColumn
            // 
            this.timeDataGridViewTextBoxColumn.DataPropertyName = "Time";
            resources.ApplyResources(this.timeDataGridViewTextBoxColumn, "timeDataGridViewTextBoxColumn");
            this.timeDataGridViewTextBoxColumn.Name = "timeDataGridViewTextBoxColumn";
            // 
            // panelPatternAddButtonBase
            // 
            resources.ApplyResources(this.panelPatternAddButtonBase, "panelPatternAddButtonBase");
            this.epPattern.SetIconAlignment(this.panelPatternAddButtonBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPatternAddButtonBase.IconAlignment"))));
            this.epStep.SetIconAlignment(this.panelPatternAddButtonBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPatternAddButtonBase.IconAlignment1"))));
            this.panelPatternAddButtonBase.Name = "panelPatternAddButtonBase";
            // 
            // panelPatternEndCondBase
            // 
            this.panelPatternEndCondBase.Controls.Add(this.groupEndCond);
            resources.ApplyResources(this.panelPatternEndCondBase, "panelPatternEndCondBase");
            this.epPattern.SetIconAlignment(this.panelPatternEndCondBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPatternEndCondBase.IconAlignment"))));
            this.epStep.SetIconAlignment(this.panelPatternEndCondBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPatternEndCondBase.IconAlignment1"))));
            this.panelPatternEndCondBase.Name = "panelPatternEndCondBase";
            // 
            // groupEndCond
            // 
            this.groupEndCond.Controls.Add(this.tabPatternEndCond);
            resources.ApplyResources(this.groupEndCond, "groupEndCond");
            this.epStep.SetIconAlignment(this.groupEndCond, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupEndCond.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.groupEndCond, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupEndCond.IconAlignment1"))));
            this.groupEndCond.Name = "groupEndCond";
            this.groupEndCond.TabStop = false;
            // 
            // tabPatternEndCond
            // 
            this.tabPatternEndCond.Controls.Add(this.tabPagePack);
            this.tabPatternEndCond.Controls.Add(this.tabPageCell);
            resources.ApplyResources(this.tabPatternEndCond, "tabPatternEndCond");
            this.epPattern.SetIconAlignment(this.tabPatternEndCond, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPatternEndCond.IconAlignment"))));
            this.epStep.SetIconAlignment(this.tabPatternEndCond, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPatternEndCond.IconAlignment1"))));
            this.tabPatternEndCond.Name = "tabPatternEndCond";
            this.tabPatternEndCond.SelectedIndex = 0;
            // 
            // tabPagePack
            // 
            this.tabPagePack.Controls.Add(this.comboPatternMinTemp);
            this.tabPagePack.Controls.Add(this.checkPatternMinTemp);
            this.tabPagePack.Controls.Add(this.comboPatternMaxVolt);
            this.tabPagePack.Controls.Add(this.comboPatternMaxTemp);
            this.tabPagePack.Controls.Add(this.checkPatternMaxVolt);
            this.tabPagePack.Controls.Add(this.checkPatternMaxTemp);
            this.tabPagePack.Controls.Add(this.comboPatternAddPower);
            this.tabPagePack.Controls.Add(this.comboPatternMinVolt);
            this.tabPagePack.Controls.Add(this.checkPatternAddPower);
            this.tabPagePack.Controls.Add(this.checkPatternMinVolt);
            this.tabPagePack.Controls.Add(this.comboPatternAddCurrent);
            this.tabPagePack.Controls.Add(this.checkPatternAddCurrent);
            this.tabPagePack.Controls.Add(this.comboPatternLoopCount);
            this.tabPagePack.Controls.Add(this.checkPatternLoopCount);
            this.tabPagePack.Controls.Add(this.comboPatternTotalTime);
            this.tabPagePack.Controls.Add(this.checkPatternTotalTime);
            this.epPattern.SetIconAlignment(this.tabPagePack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPagePack.IconAlignment"))));
            this.epStep.SetIconAlignment(this.tabPagePack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPagePack.IconAlignment1"))));
            resources.ApplyResources(this.tabPagePack, "tabPagePack");
            this.tabPagePack.Name = "tabPagePack";
            this.tabPagePack.UseVisualStyleBackColor = true;
            // 
            // comboPatternMinTemp
            // 
            this.comboPatternMinTemp.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPatternMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternMinTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPatternMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternMinTemp.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternMinTemp, "comboPatternMinTemp");
            this.comboPatternMinTemp.Name = "comboPatternMinTemp";
            // 
            // checkPatternMinTemp
            // 
            resources.ApplyResources(this.checkPatternMinTemp, "checkPatternMinTemp");
            this.checkPatternMinTemp.Checked = true;
            this.checkPatternMinTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.epPattern.SetIconAlignment(this.checkPatternMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternMinTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPatternMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternMinTemp.IconAlignment1"))));
            this.checkPatternMinTemp.Name = "checkPatternMinTemp";
            this.checkPatternMinTemp.UseVisualStyleBackColor = true;
            // 
            // comboPatternMaxVolt
            // 
            this.comboPatternMaxVolt.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPatternMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternMaxVolt.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPatternMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternMaxVolt.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternMaxVolt, "comboPatternMaxVolt");
            this.comboPatternMaxVolt.Name = "comboPatternMaxVolt";
            // 
            // comboPatternMaxTemp
            // 
            this.comboPatternMaxTemp.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPatternMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternMaxTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPatternMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternMaxTemp.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternMaxTemp, "comboPatternMaxTemp");
            this.comboPatternMaxTemp.Name = "comboPatternMaxTemp";
            // 
            // checkPatternMaxVolt
            // 
            resources.ApplyResources(this.checkPatternMaxVolt, "checkPatternMaxVolt");
            this.checkPatternMaxVolt.Checked = true;
            this.checkPatternMaxVolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.epPattern.SetIconAlignment(this.checkPatternMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternMaxVolt.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPatternMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternMaxVolt.IconAlignment1"))));
            this.checkPatternMaxVolt.Name = "checkPatternMaxVolt";
            this.checkPatternMaxVolt.UseVisualStyleBackColor = true;
            // 
            // checkPatternMaxTemp
            // 
            resources.ApplyResources(this.checkPatternMaxTemp, "checkPatternMaxTemp");
            this.checkPatternMaxTemp.Checked = true;
            this.checkPatternMaxTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.epPattern.SetIconAlignment(this.checkPatternMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternMaxTemp.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPatternMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternMaxTemp.IconAlignment1"))));
            this.checkPatternMaxTemp.Name = "checkPatternMaxTemp";
            this.checkPatternMaxTemp.UseVisualStyleBackColor = true;
            // 
            // comboPatternAddPower
            // 
            this.comboPatternAddPower.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPatternAddPower, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternAddPower.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPatternAddPower, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternAddPower.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternAddPower, "comboPatternAddPower");
            this.comboPatternAddPower.Name = "comboPatternAddPower";
            // 
            // comboPatternMinVolt
            // 
            this.comboPatternMinVolt.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPatternMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternMinVolt.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPatternMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternMinVolt.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternMinVolt, "comboPatternMinVolt");
            this.comboPatternMinVolt.Name = "comboPatternMinVolt";
            // 
            // checkPatternAddPower
            // 
            resources.ApplyResources(this.checkPatternAddPower, "checkPatternAddPower");
            this.checkPatternAddPower.Checked = true;
            this.checkPatternAddPower.CheckState = System.Windows.Forms.CheckState.Checked;
            this.epPattern.SetIconAlignment(this.checkPatternAddPower, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternAddPower.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPatternAddPower, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternAddPower.IconAlignment1"))));
            this.checkPatternAddPower.Name = "checkPatternAddPower";
            this.checkPatternAddPower.UseVisualStyleBackColor = true;
            // 
            // checkPatternMinVolt
            // 
            resources.ApplyResources(this.checkPatternMinVolt, "checkPatternMinVolt");
            this.checkPatternMinVolt.Checked = true;
            this.checkPatternMinVolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.epPattern.SetIconAlignment(this.checkPatternMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternMinVolt.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPatternMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternMinVolt.IconAlignment1"))));
            this.checkPatternMinVolt.Name = "checkPatternMinVolt";
            this.checkPatternMinVolt.UseVisualStyleBackColor = true;
            // 
            // comboPatternAddCurrent
            // 
            this.comboPatternAddCurrent.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPatternAddCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternAddCurrent.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPatternAddCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternAddCurrent.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternAddCurrent, "comboPatternAddCurrent");
            this.comboPatternAddCurrent.Name = "comboPatternAddCurrent";
            // 
            // checkPatternAddCurrent
            // 
            resources.ApplyResources(this.checkPatternAddCurrent, "checkPatternAddCurrent");
            this.checkPatternAddCurrent.Checked = true;
            this.checkPatternAddCurrent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.epPattern.SetIconAlignment(this.checkPatternAddCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternAddCurrent.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPatternAddCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternAddCurrent.IconAlignment1"))));
            this.checkPatternAddCurrent.Name = "checkPatternAddCurrent";
            this.checkPatternAddCurrent.UseVisualStyleBackColor = true;
            // 
            // comboPatternLoopCount
            // 
            this.comboPatternLoopCount.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPatternLoopCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternLoopCount.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPatternLoopCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternLoopCount.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternLoopCount, "comboPatternLoopCount");
            this.comboPatternLoopCount.Name = "comboPatternLoopCount";
            // 
            // checkPatternLoopCount
            // 
            resources.ApplyResources(this.checkPatternLoopCount, "checkPatternLoopCount");
            this.checkPatternLoopCount.Checked = true;
            this.checkPatternLoopCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.epPattern.SetIconAlignment(this.checkPatternLoopCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternLoopCount.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPatternLoopCount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternLoopCount.IconAlignment1"))));
            this.checkPatternLoopCount.Name = "checkPatternLoopCount";
            this.checkPatternLoopCount.UseVisualStyleBackColor = true;
            // 
            // comboPatternTotalTime
            // 
            this.comboPatternTotalTime.FormattingEnabled = true;
            this.epPattern.SetIconAlignment(this.comboPatternTotalTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternTotalTime.IconAlignment"))));
            this.epStep.SetIconAlignment(this.comboPatternTotalTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboPatternTotalTime.IconAlignment1"))));
            resources.ApplyResources(this.comboPatternTotalTime, "comboPatternTotalTime");
            this.comboPatternTotalTime.Name = "comboPatternTotalTime";
            // 
            // checkPatternTotalTime
            // 
            resources.ApplyResources(this.checkPatternTotalTime, "checkPatternTotalTime");
            this.checkPatternTotalTime.Checked = true;
            this.checkPatternTotalTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.epPattern.SetIconAlignment(this.checkPatternTotalTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternTotalTime.IconAlignment"))));
            this.epStep.SetIconAlignment(this.checkPatternTotalTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkPatternTotalTime.IconAlignment1"))));
            this.checkPatternTotalTime.Name = "checkPatternTotalTime";
            this.checkPatternTotalTime.UseVisualStyleBackColor = true;
            // 
            // tabPageCell
            // 
            this.tabPageCell.Controls.Add(this.panel8);
            this.epStep.SetIconAlignment(this.tabPageCell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageCell.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.tabPageCell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageCell.IconAlignment1"))));
            resources.ApplyResources(this.tabPageCell, "tabPageCell");
            this.tabPageCell.Name = "tabPageCell";
            this.tabPageCell.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.buttonPattEndCellCopy);
            this.panel8.Controls.Add(this.buttonPattEndCellPaste);
            resources.ApplyResources(this.panel8, "panel8");
            this.epPattern.SetIconAlignment(this.panel8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel8.IconAlignment"))));
            this.epStep.SetIconAlignment(this.panel8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel8.IconAlignment1"))));
            this.panel8.Name = "panel8";
            // 
            // buttonPattEndCellCopy
            // 
            this.epStep.SetIconAlignment(this.buttonPattEndCellCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPattEndCellCopy.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.buttonPattEndCellCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPattEndCellCopy.IconAlignment1"))));
            resources.ApplyResources(this.buttonPattEndCellCopy, "buttonPattEndCellCopy");
            this.buttonPattEndCellCopy.Name = "buttonPattEndCellCopy";
            this.buttonPattEndCellCopy.UseVisualStyleBackColor = true;
            // 
            // buttonPattEndCellPaste
            // 
            this.epStep.SetIconAlignment(this.buttonPattEndCellPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPattEndCellPaste.IconAlignment"))));
            this.epPattern.SetIconAlignment(this.buttonPattEndCellPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPattEndCellPaste.IconAlignment1"))));
            resources.ApplyResources(this.buttonPattEndCellPaste, "buttonPattEndCellPaste");
            this.buttonPattEndCellPaste.Name = "buttonPattEndCellPaste";
            this.buttonPattEndCellPaste.UseVisualStyleBackColor = true;
            // 
            // enableDataGridViewCheckBoxColumn4
            // 
            this.enableDataGridViewCheckBoxColumn4.DataPropertyName = "Enable";
            resources.ApplyResources(this.enableDataGridViewCheckBoxColumn4, "enableDataGridViewCheckBoxColumn4");
            this.enableDataGridViewCheckBoxColumn4.Name = "enableDataGridViewCheckBoxColumn4";
            // 
            // termDataGridViewTextBoxColumn4
            // 
            this.termDataGridViewTextBoxColumn4.DataPropertyName = "Term";
            resources.ApplyResources(this.termDataGridViewTextBoxColumn4, "termDataGridViewTextBoxColumn4");
            this.termDataGridViewTextBoxColumn4.Name = "termDataGridViewTextBoxColumn4";
            // 
            // maxVoltDataGridViewTextBoxColumn2
            // 
            this.maxVoltDataGridViewTextBoxColumn2.DataPropertyName = "MaxVolt";
            resources.ApplyResources(this.maxVoltDataGridViewTextBoxColumn2, "maxVoltDataGridViewTextBoxColumn2");
            this.maxVoltDataGridViewTextBoxColumn2.Name = "maxVoltDataGridViewTextBoxColumn2";
            // 
            // minVoltDataGridViewTextBoxColumn
            // 
            this.minVoltDataGridViewTextBoxColumn.DataPropertyName = "MinVolt";
            resources.ApplyResources(this.minVoltDataGridViewTextBoxColumn, "minVoltDataGridViewTextBoxColumn");
            this.minVoltDataGridViewTextBoxColumn.Name = "minVoltDataGridViewTextBoxColumn";
            // 
            // maxTempDataGridViewTextBoxColumn2
            // 
            this.maxTempDataGridViewTextBoxColumn2.DataPropertyName = "MaxTemp";
            resources.ApplyResources(this.maxTempDataGridViewTextBoxColumn2, "maxTempDataGridViewTextBoxColumn2");
            this.maxTempDataGridViewTextBoxColumn2.Name = "maxTempDataGridViewTextBoxColumn2";
            // 
            // minTempDataGridViewTextBoxColumn
            // 
            this.minTempDataGridViewTextBoxColumn.DataPropertyName = "MinTemp";
            resources.ApplyResources(this.minTempDataGridViewTextBoxColumn, "minTempDataGridViewTextBoxColumn");
            this.minTempDataGridViewTextBoxColumn.Name = "minTempDataGridViewTextBoxColumn";
            //
            // epPattern
            // 
            this.epPattern.ContainerControl = this;
            this.epPattern.DataSource = this.bsPattern;
            // 
            // epStep
            // 
            this.epStep.ContainerControl = this;
            this.epStep.DataSource = this.bsStep;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupEndCondition, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelPattGridEdit, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.gridPattern, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelChgDisch, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // UiProfilePattern
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.epPattern.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.epStep.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment1"))));
            this.Name = "UiProfilePattern";
            this.Load += new System.EventHandler(this.UiProfilePattern_Load);
            this.groupEndCondition.ResumeLayout(false);
            this.tabEndCondition.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.patternCellCVGb.ResumeLayout(false);
            this.patternCellCVGb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPattern)).EndInit();
            this.groupLimMaxV.ResumeLayout(false);
            this.groupLimMaxV.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabExp1.ResumeLayout(false);
            this.tabExp2.ResumeLayout(false);
            this.panelUb.ResumeLayout(false);
            this.groupChgDischMode.ResumeLayout(false);
            this.groupChgDischMode.PerformLayout();
            this.panelPattGridEdit.ResumeLayout(false);
            this.groupRest.ResumeLayout(false);
            this.groupRest.PerformLayout();
            this.panelChgDisch.ResumeLayout(false);
            this.panelChgDisch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStep)).EndInit();
            this.panelPatternGridBase.ResumeLayout(false);
            this.panelPattModeBase.ResumeLayout(false);
            this.panelPattRestBase.ResumeLayout(false);
            this.groupPattRest.ResumeLayout(false);
            this.groupPattRest.PerformLayout();
            this.panelPatternEndCondBase.ResumeLayout(false);
            this.groupEndCond.ResumeLayout(false);
            this.tabPatternEndCond.ResumeLayout(false);
            this.tabPagePack.ResumeLayout(false);
            this.tabPagePack.PerformLayout();
            this.tabPageCell.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epStep)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelPatternGridBase;
        private System.Windows.Forms.Panel panelGridPattBase;

        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel panelPatternAddButtonBase;
        private System.Windows.Forms.Panel panelPattModeBase;
        private System.Windows.Forms.Panel panelPattRestBase;
        private System.Windows.Forms.GroupBox groupPattRest;
        private System.Windows.Forms.CheckBox checkPattRestTemp;
        private System.Windows.Forms.Label labelPattRestTime;
        private System.Windows.Forms.ComboBox comboPattRestTemp;
        private System.Windows.Forms.ComboBox comboPattRestTime;
        private System.Windows.Forms.Panel panelPatternCapaBase;
        private System.Windows.Forms.GroupBox groupChargeDischargeMode;
        public System.Windows.Forms.RadioButton radioPatternCP;
        public System.Windows.Forms.RadioButton radioPatternCC;
        private System.Windows.Forms.Panel panelPatternEndCondBase;
        private System.Windows.Forms.GroupBox groupEndCond;
        private System.Windows.Forms.TabControl tabPatternEndCond;
        private System.Windows.Forms.TabPage tabPagePack;
        public System.Windows.Forms.ComboBox comboPatternMinTemp;
        public System.Windows.Forms.CheckBox checkPatternMinTemp;
        public System.Windows.Forms.ComboBox comboPatternMaxVolt;
        public System.Windows.Forms.ComboBox comboPatternMaxTemp;
        public System.Windows.Forms.CheckBox checkPatternMaxVolt;
        public System.Windows.Forms.CheckBox checkPatternMaxTemp;
        public System.Windows.Forms.ComboBox comboPatternAddPower;
        public System.Windows.Forms.ComboBox comboPatternMinVolt;
        public System.Windows.Forms.CheckBox checkPatternAddPower;
        public System.Windows.Forms.CheckBox checkPatternMinVolt;
        public System.Windows.Forms.ComboBox comboPatternAddCurrent;
        public System.Windows.Forms.CheckBox checkPatternAddCurrent;
        public System.Windows.Forms.ComboBox comboPatternLoopCount;
        public System.Windows.Forms.CheckBox checkPatternLoopCount;
        public System.Windows.Forms.ComboBox comboPatternTotalTime;
        public System.Windows.Forms.CheckBox checkPatternTotalTime;
        private System.Windows.Forms.TabPage tabPageCell;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enableDataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn termDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxVoltDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn minVoltDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxTempDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn minTempDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button buttonPattEndCellCopy;
        private System.Windows.Forms.Button buttonPattEndCellPaste;
        private System.Windows.Forms.GroupBox groupEndCondition;
        private System.Windows.Forms.TabControl tabEndCondition; 
        private System.Windows.Forms.TabPage tabPage1;
        public  System.Windows.Forms.CheckBox checkMaxTemp;
        public  System.Windows.Forms.CheckBox checkAddPow;
        public  System.Windows.Forms.CheckBox checkAddCurr;
        public  System.Windows.Forms.CheckBox checkLoop;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panelUb;
        private System.Windows.Forms.Panel panelPattGridEdit;
        public  System.Windows.Forms.Button buttonPatternPaste;
        public  System.Windows.Forms.Button buttonPatternDel;
        public  System.Windows.Forms.Button buttonPatternAdd;
        public System.Windows.Forms.Button buttonPatternSortDown;
        public System.Windows.Forms.Button buttonPatternSortUpp;
        private System.Windows.Forms.GroupBox groupRest;
        private System.Windows.Forms.CheckBox checkEnableMinTemp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelChgDisch;
        private System.Windows.Forms.GroupBox groupChgDischMode;
        public System.Windows.Forms.RadioButton radioButtonCP;
        public System.Windows.Forms.RadioButton radioButtonCC;
        public  System.Windows.Forms.CheckBox checkPatternCapa;
        private System.Windows.Forms.BindingSource bsPattern;
        private System.Windows.Forms.ErrorProvider epPattern;
        private System.Windows.Forms.BindingSource bsStep;
        private System.Windows.Forms.ErrorProvider epStep;
        private HistoryCombo comboRestTemp;
        private HistoryCombo comboRestTime;
        private HistoryCombo comboTotalTime;
        private HistoryCombo comboMinVolt;
        private HistoryCombo comboMaxVolt;
        private HistoryCombo comboAddPower;
        private HistoryCombo comboAddCurrent;
        private HistoryCombo comboLoopCount;
        private HistoryCombo comboLimitVolt;
        private HistoryCombo comboMaxTemp;
        private System.Windows.Forms.ImageList imagePattAddBtn;
        private System.Windows.Forms.ToolTip toolTipPattEdit;
        private HistoryCombo comboUpperLimitCurr;
        private System.Windows.Forms.GroupBox groupLimMaxV;
        private System.Windows.Forms.RadioButton radioMaxVolt;
        private System.Windows.Forms.RadioButton radioLimitVolt;
        private HistoryCombo comboUnderLimitCurr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelMinVolt;
        private System.Windows.Forms.Label labelUnbMgn;
        private HistoryCombo comboUnbMargin;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rdoShort;
        private System.Windows.Forms.RadioButton rdoExtendRest;
        private HistoryCombo comboLastStepRestTemp;
        private System.Windows.Forms.CheckBox checkEnableLastStepRestTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn StepTrigger;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabExp1;
        private UiProfileEx1MinMax uiProfileEx1MinMax;
        private System.Windows.Forms.TabPage tabExp2;
        private UiProfileEx2MinMax uiProfileEx2MinMax;
        private System.Windows.Forms.DataGridView gridPattern;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox patternCellCVGb;
        private System.Windows.Forms.CheckBox checkPatternCellCv;
        private System.Windows.Forms.Label labelPatternDischargeCellCvVolt;
        private System.Windows.Forms.Label labelPatternChargeCellCvVolt;
        private HistoryCombo comboPatternDischargeCellCvVolt;
        private HistoryCombo comboPatternChargeCellCvVolt;
    }
}
