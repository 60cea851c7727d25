namespace BxGraphViewer2.Gui.Settings
{
    partial class FGraphSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGraphSettings));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labOutsideColor = new System.Windows.Forms.Label();
            this.labInsideColor = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labBackColor = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdHMin = new System.Windows.Forms.RadioButton();
            this.rdMinS = new System.Windows.Forms.RadioButton();
            this.rdMin = new System.Windows.Forms.RadioButton();
            this.rdS = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.roCuDd = new System.Windows.Forms.RadioButton();
            this.roCdDu = new System.Windows.Forms.RadioButton();
            this.roCuDu = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.rdNone = new System.Windows.Forms.RadioButton();
            this.rdG = new System.Windows.Forms.RadioButton();
            this.rdL = new System.Windows.Forms.RadioButton();
            this.textVolume = new System.Windows.Forms.TextBox();
            this.labelUnitCaption = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.grpAxis = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabProfile = new System.Windows.Forms.TabPage();
            this.uiEditAxisXYProfile = new UEditAxisXY();
            this.tabIV = new System.Windows.Forms.TabPage();
            this.uiEditAxisXYIv = new UEditAxisXY();
            this.tabLife = new System.Windows.Forms.TabPage();
            this.uiEditAxisXYLife = new UEditAxisXY();
            this.cmbLineWidth = new System.Windows.Forms.ComboBox();
            this.cmbSplitY = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbSplitX = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labScaleColor = new System.Windows.Forms.Label();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.chkVoltMinMax = new System.Windows.Forms.CheckBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabExp1 = new System.Windows.Forms.TabPage();
            this.uiEditCellEx1 = new UEditCellEx1();
            this.tabExp2 = new System.Windows.Forms.TabPage();
            this.uiEditCellEx2 = new UEditCellEx2();
            this.chkTempMinMax = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabArea = new System.Windows.Forms.TabPage();
            this.tabCell = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox11.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.grpAxis.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabProfile.SuspendLayout();
            this.tabIV.SuspendLayout();
            this.tabLife.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabExp1.SuspendLayout();
            this.tabExp2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabArea.SuspendLayout();
            this.tabCell.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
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
            // labOutsideColor
            // 
            resources.ApplyResources(this.labOutsideColor, "labOutsideColor");
            this.labOutsideColor.BackColor = System.Drawing.Color.LawnGreen;
            this.labOutsideColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labOutsideColor.Name = "labOutsideColor";
            this.labOutsideColor.Click += new System.EventHandler(this.labOutsideColor_Click);
            // 
            // labInsideColor
            // 
            resources.ApplyResources(this.labInsideColor, "labInsideColor");
            this.labInsideColor.BackColor = System.Drawing.Color.LawnGreen;
            this.labInsideColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labInsideColor.Name = "labInsideColor";
            this.labInsideColor.Click += new System.EventHandler(this.labInsideColor_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labBackColor
            // 
            resources.ApplyResources(this.labBackColor, "labBackColor");
            this.labBackColor.BackColor = System.Drawing.Color.LawnGreen;
            this.labBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labBackColor.Name = "labBackColor";
            this.labBackColor.Click += new System.EventHandler(this.labBackColor_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.flowLayoutPanel2);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.rdHMin);
            this.flowLayoutPanel2.Controls.Add(this.rdMinS);
            this.flowLayoutPanel2.Controls.Add(this.rdMin);
            this.flowLayoutPanel2.Controls.Add(this.rdS);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // rdHMin
            // 
            resources.ApplyResources(this.rdHMin, "rdHMin");
            this.rdHMin.Name = "rdHMin";
            this.rdHMin.UseVisualStyleBackColor = true;
            this.rdHMin.CheckedChanged += new System.EventHandler(this.rdHMin_CheckedChanged);
            // 
            // rdMinS
            // 
            resources.ApplyResources(this.rdMinS, "rdMinS");
            this.rdMinS.Name = "rdMinS";
            this.rdMinS.UseVisualStyleBackColor = true;
            this.rdMinS.CheckedChanged += new System.EventHandler(this.rdHMin_CheckedChanged);
            // 
            // rdMin
            // 
            resources.ApplyResources(this.rdMin, "rdMin");
            this.rdMin.Name = "rdMin";
            this.rdMin.UseVisualStyleBackColor = true;
            this.rdMin.CheckedChanged += new System.EventHandler(this.rdHMin_CheckedChanged);
            // 
            // rdS
            // 
            resources.ApplyResources(this.rdS, "rdS");
            this.rdS.Checked = true;
            this.rdS.Name = "rdS";
            this.rdS.TabStop = true;
            this.rdS.UseVisualStyleBackColor = true;
            this.rdS.CheckedChanged += new System.EventHandler(this.rdHMin_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.tableLayoutPanel7.SetRowSpan(this.groupBox8, 4);
            this.groupBox8.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.roCuDd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.roCdDu, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.roCuDu, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // roCuDd
            // 
            resources.ApplyResources(this.roCuDd, "roCuDd");
            this.roCuDd.Checked = true;
            this.roCuDd.Name = "roCuDd";
            this.roCuDd.TabStop = true;
            this.roCuDd.UseVisualStyleBackColor = true;
            this.roCuDd.CheckedChanged += new System.EventHandler(this.roCuDd_CheckedChanged);
            // 
            // roCdDu
            // 
            resources.ApplyResources(this.roCdDu, "roCdDu");
            this.roCdDu.Name = "roCdDu";
            this.roCdDu.UseVisualStyleBackColor = true;
            this.roCdDu.CheckedChanged += new System.EventHandler(this.roCuDd_CheckedChanged);
            // 
            // roCuDu
            // 
            resources.ApplyResources(this.roCuDu, "roCuDu");
            this.roCuDu.Name = "roCuDu";
            this.roCuDu.UseVisualStyleBackColor = true;
            this.roCuDu.CheckedChanged += new System.EventHandler(this.roCuDd_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.tableLayoutPanel7.SetRowSpan(this.groupBox6, 4);
            this.groupBox6.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.rdNone, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.rdG, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.rdL, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.textVolume, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.labelUnitCaption, 2, 4);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // rdNone
            // 
            resources.ApplyResources(this.rdNone, "rdNone");
            this.rdNone.Checked = true;
            this.rdNone.Name = "rdNone";
            this.rdNone.TabStop = true;
            this.rdNone.UseVisualStyleBackColor = true;
            this.rdNone.CheckedChanged += new System.EventHandler(this.rdNone_CheckedChanged);
            // 
            // rdG
            // 
            resources.ApplyResources(this.rdG, "rdG");
            this.rdG.Name = "rdG";
            this.rdG.UseVisualStyleBackColor = true;
            this.rdG.CheckedChanged += new System.EventHandler(this.rdNone_CheckedChanged);
            // 
            // rdL
            // 
            resources.ApplyResources(this.rdL, "rdL");
            this.rdL.Name = "rdL";
            this.rdL.UseVisualStyleBackColor = true;
            this.rdL.CheckedChanged += new System.EventHandler(this.rdNone_CheckedChanged);
            // 
            // textVolume
            // 
            resources.ApplyResources(this.textVolume, "textVolume");
            this.textVolume.Name = "textVolume";
            this.textVolume.TextChanged += new System.EventHandler(this.textVolume_TextChanged);
            // 
            // labelUnitCaption
            // 
            resources.ApplyResources(this.labelUnitCaption, "labelUnitCaption");
            this.labelUnitCaption.Name = "labelUnitCaption";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.groupBox11, 5, 9);
            this.tableLayoutPanel7.Controls.Add(this.label6, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.labInsideColor, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.label5, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.label7, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.labOutsideColor, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.labBackColor, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.grpAxis, 7, 1);
            this.tableLayoutPanel7.Controls.Add(this.groupBox8, 5, 1);
            this.tableLayoutPanel7.Controls.Add(this.groupBox6, 5, 5);
            this.tableLayoutPanel7.Controls.Add(this.cmbLineWidth, 2, 7);
            this.tableLayoutPanel7.Controls.Add(this.cmbSplitY, 2, 6);
            this.tableLayoutPanel7.Controls.Add(this.label8, 1, 7);
            this.tableLayoutPanel7.Controls.Add(this.label1, 1, 6);
            this.tableLayoutPanel7.Controls.Add(this.label2, 1, 5);
            this.tableLayoutPanel7.Controls.Add(this.cmbSplitX, 2, 5);
            this.tableLayoutPanel7.Controls.Add(this.label3, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.labScaleColor, 2, 4);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // grpAxis
            // 
            this.grpAxis.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.grpAxis, "grpAxis");
            this.grpAxis.Name = "grpAxis";
            this.tableLayoutPanel7.SetRowSpan(this.grpAxis, 9);
            this.grpAxis.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabProfile);
            this.tabControl1.Controls.Add(this.tabIV);
            this.tabControl1.Controls.Add(this.tabLife);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabProfile
            // 
            this.tabProfile.Controls.Add(this.uiEditAxisXYProfile);
            resources.ApplyResources(this.tabProfile, "tabProfile");
            this.tabProfile.Name = "tabProfile";
            this.tabProfile.UseVisualStyleBackColor = true;
            // 
            // uiEditAxisXYProfile
            // 
            resources.ApplyResources(this.uiEditAxisXYProfile, "uiEditAxisXYProfile");
            this.uiEditAxisXYProfile.Name = "uiEditAxisXYProfile";
            // 
            // tabIV
            // 
            this.tabIV.Controls.Add(this.uiEditAxisXYIv);
            resources.ApplyResources(this.tabIV, "tabIV");
            this.tabIV.Name = "tabIV";
            this.tabIV.UseVisualStyleBackColor = true;
            // 
            // uiEditAxisXYIv
            // 
            resources.ApplyResources(this.uiEditAxisXYIv, "uiEditAxisXYIv");
            this.uiEditAxisXYIv.Name = "uiEditAxisXYIv";
            // 
            // tabLife
            // 
            this.tabLife.Controls.Add(this.uiEditAxisXYLife);
            resources.ApplyResources(this.tabLife, "tabLife");
            this.tabLife.Name = "tabLife";
            this.tabLife.UseVisualStyleBackColor = true;
            // 
            // uiEditAxisXYLife
            // 
            resources.ApplyResources(this.uiEditAxisXYLife, "uiEditAxisXYLife");
            this.uiEditAxisXYLife.Name = "uiEditAxisXYLife";
            // 
            // cmbLineWidth
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbLineWidth, 2);
            resources.ApplyResources(this.cmbLineWidth, "cmbLineWidth");
            this.cmbLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineWidth.FormattingEnabled = true;
            this.cmbLineWidth.Name = "cmbLineWidth";
            this.cmbLineWidth.SelectedIndexChanged += new System.EventHandler(this.cmbLineWidth_SelectedIndexChanged);
            // 
            // cmbSplitY
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbSplitY, 2);
            this.cmbSplitY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSplitY.FormattingEnabled = true;
            this.cmbSplitY.Items.AddRange(new object[] {
            resources.GetString("cmbSplitY.Items"),
            resources.GetString("cmbSplitY.Items1"),
            resources.GetString("cmbSplitY.Items2"),
            resources.GetString("cmbSplitY.Items3"),
            resources.GetString("cmbSplitY.Items4"),
            resources.GetString("cmbSplitY.Items5"),
            resources.GetString("cmbSplitY.Items6"),
            resources.GetString("cmbSplitY.Items7"),
            resources.GetString("cmbSplitY.Items8"),
            resources.GetString("cmbSplitY.Items9")});
            resources.ApplyResources(this.cmbSplitY, "cmbSplitY");
            this.cmbSplitY.Name = "cmbSplitY";
            this.cmbSplitY.SelectedIndexChanged += new System.EventHandler(this.cmbSplitY_SelectedIndexChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmbSplitX
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.cmbSplitX, 2);
            this.cmbSplitX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSplitX.FormattingEnabled = true;
            this.cmbSplitX.Items.AddRange(new object[] {
            resources.GetString("cmbSplitX.Items"),
            resources.GetString("cmbSplitX.Items1"),
            resources.GetString("cmbSplitX.Items2"),
            resources.GetString("cmbSplitX.Items3"),
            resources.GetString("cmbSplitX.Items4"),
            resources.GetString("cmbSplitX.Items5"),
            resources.GetString("cmbSplitX.Items6"),
            resources.GetString("cmbSplitX.Items7"),
            resources.GetString("cmbSplitX.Items8"),
            resources.GetString("cmbSplitX.Items9")});
            resources.ApplyResources(this.cmbSplitX, "cmbSplitX");
            this.cmbSplitX.Name = "cmbSplitX";
            this.cmbSplitX.SelectedIndexChanged += new System.EventHandler(this.cmbSplitX_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labScaleColor
            // 
            resources.ApplyResources(this.labScaleColor, "labScaleColor");
            this.labScaleColor.BackColor = System.Drawing.Color.LawnGreen;
            this.labScaleColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labScaleColor.Name = "labScaleColor";
            this.labScaleColor.Click += new System.EventHandler(this.labAxisColor_Click);
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.chkVoltMinMax, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.tabControl2, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.chkTempMinMax, 1, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // chkVoltMinMax
            // 
            resources.ApplyResources(this.chkVoltMinMax, "chkVoltMinMax");
            this.chkVoltMinMax.Name = "chkVoltMinMax";
            this.chkVoltMinMax.UseVisualStyleBackColor = true;
            this.chkVoltMinMax.CheckedChanged += new System.EventHandler(this.chkVoltMinMax_CheckedChanged);
            // 
            // tabControl2
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.tabControl2, 2);
            this.tabControl2.Controls.Add(this.tabExp1);
            this.tabControl2.Controls.Add(this.tabExp2);
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            // 
            // tabExp1
            // 
            this.tabExp1.Controls.Add(this.uiEditCellEx1);
            resources.ApplyResources(this.tabExp1, "tabExp1");
            this.tabExp1.Name = "tabExp1";
            this.tabExp1.UseVisualStyleBackColor = true;
            // 
            // uiEditCellEx1
            // 
            resources.ApplyResources(this.uiEditCellEx1, "uiEditCellEx1");
            this.uiEditCellEx1.Name = "uiEditCellEx1";
            // 
            // tabExp2
            // 
            this.tabExp2.Controls.Add(this.uiEditCellEx2);
            resources.ApplyResources(this.tabExp2, "tabExp2");
            this.tabExp2.Name = "tabExp2";
            this.tabExp2.UseVisualStyleBackColor = true;
            // 
            // uiEditCellEx2
            // 
            resources.ApplyResources(this.uiEditCellEx2, "uiEditCellEx2");
            this.uiEditCellEx2.Name = "uiEditCellEx2";
            // 
            // chkTempMinMax
            // 
            resources.ApplyResources(this.chkTempMinMax, "chkTempMinMax");
            this.chkTempMinMax.Name = "chkTempMinMax";
            this.chkTempMinMax.UseVisualStyleBackColor = true;
            this.chkTempMinMax.CheckedChanged += new System.EventHandler(this.chkTempMinMax_CheckedChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabControl3
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tabControl3, 2);
            this.tabControl3.Controls.Add(this.tabArea);
            this.tabControl3.Controls.Add(this.tabCell);
            resources.ApplyResources(this.tabControl3, "tabControl3");
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            // 
            // tabArea
            // 
            this.tabArea.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.tabArea, "tabArea");
            this.tabArea.Name = "tabArea";
            this.tabArea.UseVisualStyleBackColor = true;
            // 
            // tabCell
            // 
            this.tabCell.Controls.Add(this.tableLayoutPanel11);
            resources.ApplyResources(this.tabCell, "tabCell");
            this.tabCell.Name = "tabCell";
            this.tabCell.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.tabControl3, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnOk, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // FGraphSettings
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FGraphSettings";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormGraphSettings_Load);
            this.groupBox11.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.grpAxis.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabProfile.ResumeLayout(false);
            this.tabIV.ResumeLayout(false);
            this.tabLife.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabExp1.ResumeLayout(false);
            this.tabExp2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabArea.ResumeLayout(false);
            this.tabCell.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label labOutsideColor;
        private System.Windows.Forms.Label labInsideColor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labBackColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox8;
        public System.Windows.Forms.RadioButton roCdDu;
        public System.Windows.Forms.RadioButton roCuDd;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.RadioButton rdHMin;
        private System.Windows.Forms.RadioButton rdMinS;
        private System.Windows.Forms.RadioButton rdMin;
        private System.Windows.Forms.RadioButton rdS;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.RadioButton rdNone;
        private System.Windows.Forms.RadioButton rdG;
        private System.Windows.Forms.RadioButton rdL;
        private System.Windows.Forms.TextBox textVolume;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpAxis;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabProfile;
        private UEditAxisXY uiEditAxisXYProfile;
        private System.Windows.Forms.TabPage tabIV;
        private UEditAxisXY uiEditAxisXYIv;
        private System.Windows.Forms.TabPage tabLife;
        private UEditAxisXY uiEditAxisXYLife;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.CheckBox chkVoltMinMax;
        private System.Windows.Forms.CheckBox chkTempMinMax;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabPage tabExp1;
        private System.Windows.Forms.TabPage tabExp2;
        private UEditCellEx1 uiEditCellEx1;
        private UEditCellEx2 uiEditCellEx2;
        public System.Windows.Forms.RadioButton roCuDu;
        private System.Windows.Forms.Label labelUnitCaption;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabArea;
        private System.Windows.Forms.TabPage tabCell;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ComboBox cmbLineWidth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbSplitX;
        private System.Windows.Forms.ComboBox cmbSplitY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labScaleColor;
    }
}
