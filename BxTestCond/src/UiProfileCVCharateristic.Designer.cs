namespace BxTestCond
{
    partial class UiProfileCVCharateristic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileCVCharateristic));
            this.gridCVChar = new System.Windows.Forms.DataGridView();
            this.StepDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsCVCStep = new System.Windows.Forms.BindingSource(this.components);
            this.panelCVCharGridEdit = new System.Windows.Forms.Panel();
            this.cmdFill = new System.Windows.Forms.Button();
            this.ilCVFill = new System.Windows.Forms.ImageList(this.components);
            this.buttonCVCharaDel = new System.Windows.Forms.Button();
            this.imageCVCAddBtn = new System.Windows.Forms.ImageList(this.components);
            this.buttonCVCharaAdd = new System.Windows.Forms.Button();
            this.buttonCVCharaDown = new System.Windows.Forms.Button();
            this.buttonCVCharaUP = new System.Windows.Forms.Button();
            this.imagePattAddBtn = new System.Windows.Forms.ImageList(this.components);
            this.checkCVCCapa = new System.Windows.Forms.CheckBox();
            this.bsCVChara = new System.Windows.Forms.BindingSource(this.components);
            this.panelSetting = new System.Windows.Forms.Panel();
            this.comboRestTemp = new HistoryCombo();
            this.checkEnableMinTemp = new System.Windows.Forms.CheckBox();
            this.groupEndCondition = new System.Windows.Forms.GroupBox();
            this.tabEndCondition = new BxTestCond.TabControlEx();
            this.Pack = new System.Windows.Forms.TabPage();
            this.labelIVMinVolt = new System.Windows.Forms.Label();
            this.labelIVMaxVolt = new System.Windows.Forms.Label();
            this.comboMaxTemp = new HistoryCombo();
            this.checkMaxTemp = new System.Windows.Forms.CheckBox();
            this.comboMaxVolt = new HistoryCombo();
            this.comboMinVolt = new HistoryCombo();
            this.checkMaxVolt = new System.Windows.Forms.CheckBox();
            this.checkMinVolt = new System.Windows.Forms.CheckBox();
            this.Cell = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabExp1 = new System.Windows.Forms.TabPage();
            this.uiProfileEx1MinMax = new UiProfileEx1MinMax();
            this.tabExp2 = new System.Windows.Forms.TabPage();
            this.uiProfileEx2MinMax = new UiProfileEx2MinMax();
            this.panelOpUnder = new System.Windows.Forms.Panel();
            this.labelUnbMgn = new System.Windows.Forms.Label();
            this.comboUnbMargin = new HistoryCombo();
            this.toolTipPattEdit = new System.Windows.Forms.ToolTip(this.components);
            this.panelCVCharaStep = new System.Windows.Forms.Panel();
            this.panelEndCond = new System.Windows.Forms.Panel();
            this.epCVChara = new System.Windows.Forms.ErrorProvider(this.components);
            this.epCVCStep = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridCVChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCVCStep)).BeginInit();
            this.panelCVCharGridEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCVChara)).BeginInit();
            this.panelSetting.SuspendLayout();
            this.groupEndCondition.SuspendLayout();
            this.tabEndCondition.SuspendLayout();
            this.Pack.SuspendLayout();
            this.Cell.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabExp1.SuspendLayout();
            this.tabExp2.SuspendLayout();
            this.panelOpUnder.SuspendLayout();
            this.panelCVCharaStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epCVChara)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epCVCStep)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridCVChar
            // 
            this.gridCVChar.AllowUserToAddRows = false;
            this.gridCVChar.AllowUserToResizeRows = false;
            this.gridCVChar.AutoGenerateColumns = false;
            this.gridCVChar.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridCVChar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCVChar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridCVChar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridCVChar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StepDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn,
            this.timeDataGridViewTextBoxColumn});
            this.gridCVChar.DataSource = this.bsCVCStep;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCVChar.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridCVChar, "gridCVChar");
            this.epCVChara.SetIconAlignment(this.gridCVChar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridCVChar.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.gridCVChar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridCVChar.IconAlignment1"))));
            this.gridCVChar.MultiSelect = false;
            this.gridCVChar.Name = "gridCVChar";
            this.gridCVChar.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gridCVChar.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridCVChar.RowTemplate.Height = 21;
            this.gridCVChar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCVChar.Paint += new System.Windows.Forms.PaintEventHandler(this.gridCVChar_Paint);
            // 
            // StepDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.StepDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.StepDataGridViewTextBoxColumn, "StepDataGridViewTextBoxColumn");
            this.StepDataGridViewTextBoxColumn.Name = "StepDataGridViewTextBoxColumn";
            this.StepDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            resources.ApplyResources(this.valueDataGridViewTextBoxColumn, "valueDataGridViewTextBoxColumn");
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            // 
            // timeDataGridViewTextBoxColumn
            // 
            this.timeDataGridViewTextBoxColumn.DataPropertyName = "IvStepTime";
            resources.ApplyResources(this.timeDataGridViewTextBoxColumn, "timeDataGridViewTextBoxColumn");
            this.timeDataGridViewTextBoxColumn.Name = "timeDataGridViewTextBoxColumn";
            // 
            // bsCVCStep
            // 
            this.bsCVCStep.DataSource = typeof(ConditionModel.CVCStep);
            // 
            // panelCVCharGridEdit
            // 
            this.panelCVCharGridEdit.Controls.Add(this.cmdFill);
            this.panelCVCharGridEdit.Controls.Add(this.buttonCVCharaDel);
            this.panelCVCharGridEdit.Controls.Add(this.buttonCVCharaAdd);
            this.panelCVCharGridEdit.Controls.Add(this.buttonCVCharaDown);
            this.panelCVCharGridEdit.Controls.Add(this.buttonCVCharaUP);
            resources.ApplyResources(this.panelCVCharGridEdit, "panelCVCharGridEdit");
            this.epCVCStep.SetIconAlignment(this.panelCVCharGridEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCVCharGridEdit.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this.panelCVCharGridEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCVCharGridEdit.IconAlignment1"))));
            this.panelCVCharGridEdit.Name = "panelCVCharGridEdit";
            // 
            // cmdFill
            // 
            resources.ApplyResources(this.cmdFill, "cmdFill");
            this.cmdFill.ImageList = this.ilCVFill;
            this.cmdFill.Name = "cmdFill";
            this.cmdFill.Click += new System.EventHandler(this.cmdFill_Click);
            // 
            // ilCVFill
            // 
            this.ilCVFill.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCVFill.ImageStream")));
            this.ilCVFill.TransparentColor = System.Drawing.Color.Magenta;
            this.ilCVFill.Images.SetKeyName(0, "CVFill.bmp");
            // 
            // buttonCVCharaDel
            // 
            this.epCVChara.SetIconAlignment(this.buttonCVCharaDel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCVCharaDel.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.buttonCVCharaDel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCVCharaDel.IconAlignment1"))));
            resources.ApplyResources(this.buttonCVCharaDel, "buttonCVCharaDel");
            this.buttonCVCharaDel.ImageList = this.imageCVCAddBtn;
            this.buttonCVCharaDel.Name = "buttonCVCharaDel";
            this.buttonCVCharaDel.UseVisualStyleBackColor = true;
            this.buttonCVCharaDel.Click += new System.EventHandler(this.buttonCVCharaDel_Click);
            // 
            // imageCVCAddBtn
            // 
            this.imageCVCAddBtn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCVCAddBtn.ImageStream")));
            this.imageCVCAddBtn.TransparentColor = System.Drawing.Color.Magenta;
            this.imageCVCAddBtn.Images.SetKeyName(0, "UpBlue.bmp");
            this.imageCVCAddBtn.Images.SetKeyName(1, "DownBlue.bmp");
            this.imageCVCAddBtn.Images.SetKeyName(2, "Add.bmp");
            this.imageCVCAddBtn.Images.SetKeyName(3, "Del.bmp");
            this.imageCVCAddBtn.Images.SetKeyName(4, "PasteExcel.bmp");
            // 
            // buttonCVCharaAdd
            // 
            this.epCVChara.SetIconAlignment(this.buttonCVCharaAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCVCharaAdd.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.buttonCVCharaAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCVCharaAdd.IconAlignment1"))));
            resources.ApplyResources(this.buttonCVCharaAdd, "buttonCVCharaAdd");
            this.buttonCVCharaAdd.ImageList = this.imageCVCAddBtn;
            this.buttonCVCharaAdd.Name = "buttonCVCharaAdd";
            this.buttonCVCharaAdd.UseVisualStyleBackColor = true;
            this.buttonCVCharaAdd.Click += new System.EventHandler(this.buttonCVCharaAdd_Click);
            // 
            // buttonCVCharaDown
            // 
            this.epCVChara.SetIconAlignment(this.buttonCVCharaDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCVCharaDown.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.buttonCVCharaDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCVCharaDown.IconAlignment1"))));
            resources.ApplyResources(this.buttonCVCharaDown, "buttonCVCharaDown");
            this.buttonCVCharaDown.ImageList = this.imageCVCAddBtn;
            this.buttonCVCharaDown.Name = "buttonCVCharaDown";
            this.buttonCVCharaDown.UseVisualStyleBackColor = true;
            this.buttonCVCharaDown.Click += new System.EventHandler(this.buttonCVCharaDown_Click);
            // 
            // buttonCVCharaUP
            // 
            this.epCVChara.SetIconAlignment(this.buttonCVCharaUP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCVCharaUP.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.buttonCVCharaUP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCVCharaUP.IconAlignment1"))));
            resources.ApplyResources(this.buttonCVCharaUP, "buttonCVCharaUP");
            this.buttonCVCharaUP.ImageList = this.imageCVCAddBtn;
            this.buttonCVCharaUP.Name = "buttonCVCharaUP";
            this.buttonCVCharaUP.UseVisualStyleBackColor = true;
            this.buttonCVCharaUP.Click += new System.EventHandler(this.buttonCVCharaUP_Click);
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
            // checkCVCCapa
            // 
            resources.ApplyResources(this.checkCVCCapa, "checkCVCCapa");
            this.checkCVCCapa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableCapaRatio", true));
            this.epCVChara.SetIconAlignment(this.checkCVCCapa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCVCCapa.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.checkCVCCapa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCVCCapa.IconAlignment1"))));
            this.checkCVCCapa.Name = "checkCVCCapa";
            this.checkCVCCapa.UseVisualStyleBackColor = true;
            this.checkCVCCapa.CheckedChanged += new System.EventHandler(this.checkCVCCapa_CheckedChanged);
            // 
            // bsCVChara
            // 
            this.bsCVChara.DataSource = typeof(ConditionModel.ProfileCVCharateristic);
            // 
            // panelSetting
            // 
            this.panelSetting.Controls.Add(this.comboRestTemp);
            this.panelSetting.Controls.Add(this.checkEnableMinTemp);
            this.panelSetting.Controls.Add(this.checkCVCCapa);
            resources.ApplyResources(this.panelSetting, "panelSetting");
            this.epCVCStep.SetIconAlignment(this.panelSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSetting.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this.panelSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSetting.IconAlignment1"))));
            this.panelSetting.Name = "panelSetting";
            // 
            // comboRestTemp
            // 
            this.comboRestTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "IvRestTemp", true));
            this.comboRestTemp.FormattingEnabled = true;
            this.epCVCStep.SetIconAlignment(this.comboRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboRestTemp.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this.comboRestTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboRestTemp.IconAlignment1"))));
            resources.ApplyResources(this.comboRestTemp, "comboRestTemp");
            this.comboRestTemp.KiBind = this.bsCVChara;
            this.comboRestTemp.Name = "comboRestTemp";
            this.comboRestTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboRestTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboRestTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboRestTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboRestTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // checkEnableMinTemp
            // 
            resources.ApplyResources(this.checkEnableMinTemp, "checkEnableMinTemp");
            this.checkEnableMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableIvRestTemp", true));
            this.epCVChara.SetIconAlignment(this.checkEnableMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableMinTemp.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.checkEnableMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableMinTemp.IconAlignment1"))));
            this.checkEnableMinTemp.Name = "checkEnableMinTemp";
            this.checkEnableMinTemp.UseVisualStyleBackColor = true;
            this.checkEnableMinTemp.CheckedChanged += new System.EventHandler(this.checkEnableMinTemp_CheckedChanged);
            // 
            // groupEndCondition
            // 
            resources.ApplyResources(this.groupEndCondition, "groupEndCondition");
            this.groupEndCondition.Controls.Add(this.tabEndCondition);
            this.epCVCStep.SetIconAlignment(this.groupEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupEndCondition.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this.groupEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupEndCondition.IconAlignment1"))));
            this.groupEndCondition.Name = "groupEndCondition";
            this.groupEndCondition.TabStop = false;
            // 
            // tabEndCondition
            // 
            this.tabEndCondition.Controls.Add(this.Pack);
            this.tabEndCondition.Controls.Add(this.Cell);
            resources.ApplyResources(this.tabEndCondition, "tabEndCondition");
            this.epCVChara.SetIconAlignment(this.tabEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabEndCondition.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.tabEndCondition, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabEndCondition.IconAlignment1"))));
            this.tabEndCondition.Name = "tabEndCondition";
            this.tabEndCondition.SelectedIndex = 0;
            this.tabEndCondition.Click += new System.EventHandler(this.tabEndCondition_Click);
            // 
            // Pack
            // 
            this.Pack.Controls.Add(this.labelIVMinVolt);
            this.Pack.Controls.Add(this.labelIVMaxVolt);
            this.Pack.Controls.Add(this.comboMaxTemp);
            this.Pack.Controls.Add(this.checkMaxTemp);
            this.Pack.Controls.Add(this.comboMaxVolt);
            this.Pack.Controls.Add(this.comboMinVolt);
            this.Pack.Controls.Add(this.checkMaxVolt);
            this.Pack.Controls.Add(this.checkMinVolt);
            this.epCVChara.SetIconAlignment(this.Pack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Pack.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.Pack, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Pack.IconAlignment1"))));
            resources.ApplyResources(this.Pack, "Pack");
            this.Pack.Name = "Pack";
            this.Pack.UseVisualStyleBackColor = true;
            // 
            // labelIVMinVolt
            // 
            resources.ApplyResources(this.labelIVMinVolt, "labelIVMinVolt");
            this.labelIVMinVolt.Name = "labelIVMinVolt";
            // 
            // labelIVMaxVolt
            // 
            resources.ApplyResources(this.labelIVMaxVolt, "labelIVMaxVolt");
            this.labelIVMaxVolt.Name = "labelIVMaxVolt";
            // 
            // comboMaxTemp
            // 
            this.comboMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "IvMaxTemp", true));
            this.comboMaxTemp.FormattingEnabled = true;
            this.epCVCStep.SetIconAlignment(this.comboMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxTemp.IconAlignment"))));
            resources.ApplyResources(this.comboMaxTemp, "comboMaxTemp");
            this.comboMaxTemp.KiBind = this.bsCVChara;
            this.comboMaxTemp.Name = "comboMaxTemp";
            this.comboMaxTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboMaxTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboMaxTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboMaxTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboMaxTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // checkMaxTemp
            // 
            resources.ApplyResources(this.checkMaxTemp, "checkMaxTemp");
            this.checkMaxTemp.Checked = true;
            this.checkMaxTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableIvMaxTemp", true));
            this.epCVChara.SetIconAlignment(this.checkMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxTemp.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.checkMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxTemp.IconAlignment1"))));
            this.checkMaxTemp.Name = "checkMaxTemp";
            this.checkMaxTemp.UseVisualStyleBackColor = true;
            this.checkMaxTemp.CheckedChanged += new System.EventHandler(this.checkIVCharaEnd_CheckedChanged);
            // 
            // comboMaxVolt
            // 
            this.comboMaxVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "MaxVolt", true));
            this.comboMaxVolt.FormattingEnabled = true;
            this.epCVCStep.SetIconAlignment(this.comboMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxVolt.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this.comboMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxVolt.IconAlignment1"))));
            resources.ApplyResources(this.comboMaxVolt, "comboMaxVolt");
            this.comboMaxVolt.KiBind = this.bsCVChara;
            this.comboMaxVolt.Name = "comboMaxVolt";
            this.comboMaxVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboMaxVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboMaxVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboMaxVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboMaxVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboMinVolt
            // 
            this.comboMinVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsCVChara, "MinVolt", true));
            this.comboMinVolt.FormattingEnabled = true;
            this.epCVCStep.SetIconAlignment(this.comboMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMinVolt.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this.comboMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMinVolt.IconAlignment1"))));
            resources.ApplyResources(this.comboMinVolt, "comboMinVolt");
            this.comboMinVolt.KiBind = this.bsCVChara;
            this.comboMinVolt.Name = "comboMinVolt";
            this.comboMinVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboMinVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboMinVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboMinVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboMinVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // checkMaxVolt
            // 
            resources.ApplyResources(this.checkMaxVolt, "checkMaxVolt");
            this.checkMaxVolt.Checked = true;
            this.checkMaxVolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMaxVolt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsCVChara, "EnableMaxVolt", true));
            this.epCVChara.SetIconAlignment(this.checkMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxVolt.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.checkMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxVolt.IconAlignment1"))));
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
            this.epCVCStep.SetIconAlignment(this.checkMinVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMinVolt.IconAlignment1"))));
            this.checkMinVolt.Name = "checkMinVolt";
            this.checkMinVolt.UseVisualStyleBackColor = true;
            this.checkMinVolt.CheckedChanged += new System.EventHandler(this.checkIVCharaEnd_CheckedChanged);
            // 
            // Cell
            // 
            this.Cell.Controls.Add(this.tabControl1);
            this.Cell.Controls.Add(this.panelOpUnder);
            this.epCVChara.SetIconAlignment(this.Cell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Cell.IconAlignment"))));
            this.epCVCStep.SetIconAlignment(this.Cell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Cell.IconAlignment1"))));
            resources.ApplyResources(this.Cell, "Cell");
            this.Cell.Name = "Cell";
            this.Cell.UseVisualStyleBackColor = true;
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
            // panelOpUnder
            // 
            this.panelOpUnder.Controls.Add(this.labelUnbMgn);
            this.panelOpUnder.Controls.Add(this.comboUnbMargin);
            resources.ApplyResources(this.panelOpUnder, "panelOpUnder");
            this.epCVCStep.SetIconAlignment(this.panelOpUnder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOpUnder.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this.panelOpUnder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelOpUnder.IconAlignment1"))));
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
            this.epCVCStep.SetIconAlignment(this.comboUnbMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUnbMargin.IconAlignment"))));
            resources.ApplyResources(this.comboUnbMargin, "comboUnbMargin");
            this.comboUnbMargin.KiBind = this.bsCVChara;
            this.comboUnbMargin.Name = "comboUnbMargin";
            this.comboUnbMargin.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboUnbMargin.Leave += new System.EventHandler(this.History_Leave);
            this.comboUnbMargin.Enter += new System.EventHandler(this.History_Enter);
            this.comboUnbMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboUnbMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // panelCVCharaStep
            // 
            this.panelCVCharaStep.Controls.Add(this.gridCVChar);
            resources.ApplyResources(this.panelCVCharaStep, "panelCVCharaStep");
            this.epCVCStep.SetIconAlignment(this.panelCVCharaStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCVCharaStep.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this.panelCVCharaStep, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCVCharaStep.IconAlignment1"))));
            this.panelCVCharaStep.Name = "panelCVCharaStep";
            // 
            // panelEndCond
            // 
            resources.ApplyResources(this.panelEndCond, "panelEndCond");
            this.epCVCStep.SetIconAlignment(this.panelEndCond, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEndCond.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this.panelEndCond, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEndCond.IconAlignment1"))));
            this.panelEndCond.Name = "panelEndCond";
            // 
            // epCVChara
            // 
            this.epCVChara.ContainerControl = this;
            this.epCVChara.DataSource = this.bsCVChara;
            // 
            // epCVCStep
            // 
            this.epCVCStep.ContainerControl = this;
            this.epCVCStep.DataSource = this.bsCVCStep;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelCVCharaStep);
            this.panel1.Controls.Add(this.panelCVCharGridEdit);
            this.panel1.Controls.Add(this.panelSetting);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // UiProfileCVCharateristic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupEndCondition);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelEndCond);
            this.epCVCStep.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.epCVChara.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment1"))));
            this.Name = "UiProfileCVCharateristic";
            this.Load += new System.EventHandler(this.UiProfileCVCharateristic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCVChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCVCStep)).EndInit();
            this.panelCVCharGridEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsCVChara)).EndInit();
            this.panelSetting.ResumeLayout(false);
            this.panelSetting.PerformLayout();
            this.groupEndCondition.ResumeLayout(false);
            this.tabEndCondition.ResumeLayout(false);
            this.Pack.ResumeLayout(false);
            this.Pack.PerformLayout();
            this.Cell.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabExp1.ResumeLayout(false);
            this.tabExp2.ResumeLayout(false);
            this.panelOpUnder.ResumeLayout(false);
            this.panelOpUnder.PerformLayout();
            this.panelCVCharaStep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epCVChara)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epCVCStep)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView gridCVChar;
        private System.Windows.Forms.Panel panelCVCharGridEdit;
        private System.Windows.Forms.Button buttonCVCharaDel;
        private System.Windows.Forms.Button buttonCVCharaAdd;
        private System.Windows.Forms.Button buttonCVCharaDown;
        private System.Windows.Forms.Button buttonCVCharaUP;
        private System.Windows.Forms.ImageList imageCVCAddBtn;
        private System.Windows.Forms.BindingSource bsCVChara;
        private System.Windows.Forms.Panel panelSetting;
        public System.Windows.Forms.CheckBox checkCVCCapa;
        private System.Windows.Forms.CheckBox checkEnableMinTemp;
        private System.Windows.Forms.GroupBox groupEndCondition;
        private System.Windows.Forms.ImageList imagePattAddBtn;
        private System.Windows.Forms.ToolTip toolTipPattEdit;
        private System.Windows.Forms.TabControl tabEndCondition;
        private System.Windows.Forms.TabPage Pack;
        private System.Windows.Forms.TabPage Cell;
        public System.Windows.Forms.CheckBox checkMaxVolt;
        public System.Windows.Forms.CheckBox checkMinVolt;
        private System.Windows.Forms.Panel panelOpUnder;
        private System.Windows.Forms.Panel panelCVCharaStep;
        private System.Windows.Forms.Panel panelEndCond;
        private HistoryCombo comboMinVolt;
        private HistoryCombo comboRestTemp;
        private HistoryCombo comboMaxVolt;
        private System.Windows.Forms.BindingSource bsCVCStep;
        private HistoryCombo comboMaxTemp;
        public System.Windows.Forms.CheckBox checkMaxTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn StepDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;
        private HistoryCombo comboUnbMargin;
        private System.Windows.Forms.Label labelUnbMgn;
        private System.Windows.Forms.Button cmdFill;
        private System.Windows.Forms.ImageList ilCVFill;
        private System.Windows.Forms.Label labelIVMinVolt;
        private System.Windows.Forms.Label labelIVMaxVolt;
        private System.Windows.Forms.ErrorProvider epCVChara;
        private System.Windows.Forms.ErrorProvider epCVCStep;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabExp1;
        private System.Windows.Forms.TabPage tabExp2;
        private UiProfileEx1MinMax uiProfileEx1MinMax;
        private UiProfileEx2MinMax uiProfileEx2MinMax;
        private System.Windows.Forms.Panel panel1;
    }
}
