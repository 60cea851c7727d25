namespace BxTestCond
{
    partial class UiProfileDisCCCV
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileDisCCCV));
            this.panelUiProfileDisCC = new System.Windows.Forms.Panel();
            this.groupCcDischargeEnd = new System.Windows.Forms.GroupBox();
            this.comboCvTime = new BxTestCond.HistoryCombo();
            this.bsDisCC = new System.Windows.Forms.BindingSource(this.components);
            this.labelCvTime = new System.Windows.Forms.Label();
            this.comboCcDischargeTime = new BxTestCond.HistoryCombo();
            this.panelEndCondCell = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabExp1 = new System.Windows.Forms.TabPage();
            this.uiProfileEx1Min = new BxTestCond.UiProfileEx1Min();
            this.tabExp2 = new System.Windows.Forms.TabPage();
            this.uiProfileEx2Min = new BxTestCond.UiProfileEx2Min();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labelUnbMgn = new System.Windows.Forms.Label();
            this.comboUnbMargin = new BxTestCond.HistoryCombo();
            this.labelCcDischargeTime = new System.Windows.Forms.Label();
            this.panelDisCcEnd = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboMaxTemp = new BxTestCond.HistoryCombo();
            this.checkMaxTemp = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboItTime = new BxTestCond.HistoryCombo();
            this.comboItCurr = new BxTestCond.HistoryCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkItEnable = new System.Windows.Forms.CheckBox();
            this.comboCurrCapa = new BxTestCond.HistoryCombo();
            this.checkCurrCapa = new System.Windows.Forms.CheckBox();
            this.groupCcDischargeRest = new System.Windows.Forms.GroupBox();
            this.rdoShort = new System.Windows.Forms.RadioButton();
            this.rdoExtendRest = new System.Windows.Forms.RadioButton();
            this.checkMinTemp = new System.Windows.Forms.CheckBox();
            this.comboCcDischargeRestMinTemp = new BxTestCond.HistoryCombo();
            this.comboCcDischargeRestTime = new BxTestCond.HistoryCombo();
            this.labelCcDischargeRestTime = new System.Windows.Forms.Label();
            this.groupCcDischarge = new System.Windows.Forms.GroupBox();
            this.checkCccvDischargeCellCvVolt = new System.Windows.Forms.CheckBox();
            this.comboCcDischargeCellCvVolt = new BxTestCond.HistoryCombo();
            this.labelCccvDischargeCvVolt = new System.Windows.Forms.Label();
            this.chkJudgeLifeEnable = new System.Windows.Forms.CheckBox();
            this.comboCcDischargeCvVolt = new BxTestCond.HistoryCombo();
            this.comboCcDischargeCurrent = new BxTestCond.HistoryCombo();
            this.labelCcDischargeCurrent = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.epDisCC = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelUiProfileDisCC.SuspendLayout();
            this.groupCcDischargeEnd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDisCC)).BeginInit();
            this.panelEndCondCell.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabExp1.SuspendLayout();
            this.tabExp2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelDisCcEnd.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupCcDischargeRest.SuspendLayout();
            this.groupCcDischarge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epDisCC)).BeginInit();
            this.SuspendLayout();
            // 
            // panelUiProfileDisCC
            // 
            resources.ApplyResources(this.panelUiProfileDisCC, "panelUiProfileDisCC");
            this.panelUiProfileDisCC.Controls.Add(this.groupCcDischargeEnd);
            this.panelUiProfileDisCC.Controls.Add(this.panel1);
            this.epDisCC.SetIconAlignment(this.panelUiProfileDisCC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelUiProfileDisCC.IconAlignment"))));
            this.panelUiProfileDisCC.Name = "panelUiProfileDisCC";
            // 
            // groupCcDischargeEnd
            // 
            this.groupCcDischargeEnd.BackColor = System.Drawing.Color.Transparent;
            this.groupCcDischargeEnd.Controls.Add(this.comboCvTime);
            this.groupCcDischargeEnd.Controls.Add(this.labelCvTime);
            this.groupCcDischargeEnd.Controls.Add(this.comboCcDischargeTime);
            this.groupCcDischargeEnd.Controls.Add(this.panelEndCondCell);
            this.groupCcDischargeEnd.Controls.Add(this.labelCcDischargeTime);
            this.groupCcDischargeEnd.Controls.Add(this.panelDisCcEnd);
            resources.ApplyResources(this.groupCcDischargeEnd, "groupCcDischargeEnd");
            this.epDisCC.SetIconAlignment(this.groupCcDischargeEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCcDischargeEnd.IconAlignment"))));
            this.groupCcDischargeEnd.Name = "groupCcDischargeEnd";
            this.groupCcDischargeEnd.TabStop = false;
            // 
            // comboCvTime
            // 
            this.comboCvTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "CVTime", true));
            this.comboCvTime.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCvTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCvTime.IconAlignment"))));
            resources.ApplyResources(this.comboCvTime, "comboCvTime");
            this.comboCvTime.KiBind = this.bsDisCC;
            this.comboCvTime.Name = "comboCvTime";
            this.comboCvTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCvTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCvTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCvTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCvTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // bsDisCC
            // 
            this.bsDisCC.DataSource = typeof(ConditionModel.ProfileDisCCCV);
            // 
            // labelCvTime
            // 
            resources.ApplyResources(this.labelCvTime, "labelCvTime");
            this.epDisCC.SetIconAlignment(this.labelCvTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCvTime.IconAlignment"))));
            this.labelCvTime.Name = "labelCvTime";
            // 
            // comboCcDischargeTime
            // 
            this.comboCcDischargeTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "DchgTime", true));
            this.comboCcDischargeTime.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCcDischargeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcDischargeTime.IconAlignment"))));
            resources.ApplyResources(this.comboCcDischargeTime, "comboCcDischargeTime");
            this.comboCcDischargeTime.KiBind = this.bsDisCC;
            this.comboCcDischargeTime.Name = "comboCcDischargeTime";
            this.comboCcDischargeTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcDischargeTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcDischargeTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcDischargeTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCcDischargeTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // panelEndCondCell
            // 
            this.panelEndCondCell.Controls.Add(this.tabControl1);
            this.panelEndCondCell.Controls.Add(this.panel6);
            resources.ApplyResources(this.panelEndCondCell, "panelEndCondCell");
            this.epDisCC.SetIconAlignment(this.panelEndCondCell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEndCondCell.IconAlignment"))));
            this.panelEndCondCell.Name = "panelEndCondCell";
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
            this.tabExp1.Controls.Add(this.uiProfileEx1Min);
            resources.ApplyResources(this.tabExp1, "tabExp1");
            this.tabExp1.Name = "tabExp1";
            this.tabExp1.UseVisualStyleBackColor = true;
            // 
            // uiProfileEx1Min
            // 
            resources.ApplyResources(this.uiProfileEx1Min, "uiProfileEx1Min");
            this.uiProfileEx1Min.Name = "uiProfileEx1Min";
            // 
            // tabExp2
            // 
            this.tabExp2.Controls.Add(this.uiProfileEx2Min);
            resources.ApplyResources(this.tabExp2, "tabExp2");
            this.tabExp2.Name = "tabExp2";
            this.tabExp2.UseVisualStyleBackColor = true;
            // 
            // uiProfileEx2Min
            // 
            resources.ApplyResources(this.uiProfileEx2Min, "uiProfileEx2Min");
            this.uiProfileEx2Min.Name = "uiProfileEx2Min";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.labelUnbMgn);
			this.panel6.Controls.Add(this.comboUnbMargin);
            resources.ApplyResources(this.panel6, "panel6");
            this.epDisCC.SetIconAlignment(this.panel6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel6.IconAlignment"))));
            this.panel6.Name = "panel6";
			// 
			// labelUnbMgn
			// 
            resources.ApplyResources(this.labelUnbMgn, "labelUnbMgn");
            this.epDisCC.SetIconAlignment(this.labelUnbMgn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUnbMgn.IconAlignment"))));
            this.labelUnbMgn.Name = "labelUnbMgn";
			// 
			// comboUnbMargin
			// 
            this.comboUnbMargin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "UnbMargin", true));
            this.comboUnbMargin.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboUnbMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUnbMargin.IconAlignment"))));
            resources.ApplyResources(this.comboUnbMargin, "comboUnbMargin");
            this.comboUnbMargin.KiBind = this.bsDisCC;
            this.comboUnbMargin.Name = "comboUnbMargin";
            this.comboUnbMargin.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboUnbMargin.Leave += new System.EventHandler(this.History_Leave);
            this.comboUnbMargin.Enter += new System.EventHandler(this.History_Enter);
            this.comboUnbMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboUnbMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
			// 
			// labelCcDischargeTime
			// 
            resources.ApplyResources(this.labelCcDischargeTime, "labelCcDischargeTime");
            this.epDisCC.SetIconAlignment(this.labelCcDischargeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCcDischargeTime.IconAlignment"))));
            this.labelCcDischargeTime.Name = "labelCcDischargeTime";
            // 
            // panelDisCcEnd
            // 
            this.panelDisCcEnd.Controls.Add(this.comboMaxTemp);
            this.panelDisCcEnd.Controls.Add(this.checkMaxTemp);
            this.panelDisCcEnd.Controls.Add(this.groupBox1);
            this.panelDisCcEnd.Controls.Add(this.comboCurrCapa);
            this.panelDisCcEnd.Controls.Add(this.checkCurrCapa);
            resources.ApplyResources(this.panelDisCcEnd, "panelDisCcEnd");
            this.epDisCC.SetIconAlignment(this.panelDisCcEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelDisCcEnd.IconAlignment"))));
            this.panelDisCcEnd.Name = "panelDisCcEnd";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupCcDischarge);
            this.panel1.Controls.Add(this.groupCcDischargeRest);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // comboMaxTemp
            // 
            this.comboMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "DchgMaxTemp", true));
            this.comboMaxTemp.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxTemp.IconAlignment"))));
            resources.ApplyResources(this.comboMaxTemp, "comboMaxTemp");
            this.comboMaxTemp.KiBind = this.bsDisCC;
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
            this.checkMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "EnableDchgMaxTemp", true));
            this.checkMaxTemp.Name = "checkMaxTemp";
            this.checkMaxTemp.UseVisualStyleBackColor = true;
            this.checkMaxTemp.CheckedChanged += new System.EventHandler(this.checkCcDischarge_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboItTime);
            this.groupBox1.Controls.Add(this.comboItCurr);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkItEnable);
            this.epDisCC.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboItTime
            // 
            this.comboItTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "ItTime", true));
            this.comboItTime.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboItTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboItTime.IconAlignment"))));
            resources.ApplyResources(this.comboItTime, "comboItTime");
            this.comboItTime.KiBind = this.bsDisCC;
            this.comboItTime.Name = "comboItTime";
            this.comboItTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboItTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboItTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboItTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboItTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboItCurr
            // 
            this.comboItCurr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "ItCurrent", true));
            this.comboItCurr.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboItCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboItCurr.IconAlignment"))));
            resources.ApplyResources(this.comboItCurr, "comboItCurr");
            this.comboItCurr.KiBind = this.bsDisCC;
            this.comboItCurr.Name = "comboItCurr";
            this.comboItCurr.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboItCurr.Leave += new System.EventHandler(this.History_Leave);
            this.comboItCurr.Enter += new System.EventHandler(this.History_Enter);
            this.comboItCurr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboItCurr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.epDisCC.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.epDisCC.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.label1.Name = "label1";
            // 
            // checkItEnable
            // 
            resources.ApplyResources(this.checkItEnable, "checkItEnable");
            this.checkItEnable.BackColor = System.Drawing.SystemColors.Window;
            this.checkItEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "EnableIT", true));
            this.epDisCC.SetIconAlignment(this.checkItEnable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkItEnable.IconAlignment"))));
            this.checkItEnable.Name = "checkItEnable";
            this.checkItEnable.UseVisualStyleBackColor = false;
            this.checkItEnable.CheckedChanged += new System.EventHandler(this.checkCcDischarge_CheckedChanged);
            // 
            // comboCurrCapa
            // 
            this.comboCurrCapa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "CurrentCapacity", true));
            this.comboCurrCapa.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCurrCapa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCurrCapa.IconAlignment"))));
            resources.ApplyResources(this.comboCurrCapa, "comboCurrCapa");
            this.comboCurrCapa.KiBind = this.bsDisCC;
            this.comboCurrCapa.Name = "comboCurrCapa";
            this.comboCurrCapa.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCurrCapa.Leave += new System.EventHandler(this.History_Leave);
            this.comboCurrCapa.Enter += new System.EventHandler(this.History_Enter);
            this.comboCurrCapa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCurrCapa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // checkCurrCapa
            // 
            resources.ApplyResources(this.checkCurrCapa, "checkCurrCapa");
            this.checkCurrCapa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "EnableCurrentCapacity", true));
            this.checkCurrCapa.Name = "checkCurrCapa";
            this.checkCurrCapa.UseVisualStyleBackColor = true;
            this.checkCurrCapa.CheckedChanged += new System.EventHandler(this.checkCcDischarge_CheckedChanged);
            // 
            // groupCcDischargeRest
            // 
            this.groupCcDischargeRest.BackColor = System.Drawing.Color.Transparent;
            this.groupCcDischargeRest.Controls.Add(this.rdoShort);
            this.groupCcDischargeRest.Controls.Add(this.rdoExtendRest);
            this.groupCcDischargeRest.Controls.Add(this.checkMinTemp);
            this.groupCcDischargeRest.Controls.Add(this.comboCcDischargeRestMinTemp);
            this.groupCcDischargeRest.Controls.Add(this.comboCcDischargeRestTime);
            this.groupCcDischargeRest.Controls.Add(this.labelCcDischargeRestTime);
            this.epDisCC.SetIconAlignment(this.groupCcDischargeRest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCcDischargeRest.IconAlignment"))));
            resources.ApplyResources(this.groupCcDischargeRest, "groupCcDischargeRest");
            this.groupCcDischargeRest.Name = "groupCcDischargeRest";
            this.groupCcDischargeRest.TabStop = false;
            // 
            // rdoShort
            // 
            resources.ApplyResources(this.rdoShort, "rdoShort");
            this.rdoShort.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "EnableShortenRestTime", true));
            this.rdoShort.Name = "rdoShort";
            this.rdoShort.TabStop = true;
            this.rdoShort.UseVisualStyleBackColor = true;
            // 
            // rdoExtendRest
            // 
            resources.ApplyResources(this.rdoExtendRest, "rdoExtendRest");
            this.rdoExtendRest.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "EnableExtendRestTime", true));
            this.rdoExtendRest.Name = "rdoExtendRest";
            this.rdoExtendRest.TabStop = true;
            this.rdoExtendRest.UseVisualStyleBackColor = true;
            // 
            // checkMinTemp
            // 
            resources.ApplyResources(this.checkMinTemp, "checkMinTemp");
            this.checkMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "EnableDchgRestTemp", true));
            this.epDisCC.SetIconAlignment(this.checkMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMinTemp.IconAlignment"))));
            this.checkMinTemp.Name = "checkMinTemp";
            this.checkMinTemp.UseVisualStyleBackColor = true;
            this.checkMinTemp.CheckedChanged += new System.EventHandler(this.checkCcDischarge_CheckedChanged);
            // 
            // comboCcDischargeRestMinTemp
            // 
            this.comboCcDischargeRestMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "DchgRestTemp", true));
            this.comboCcDischargeRestMinTemp.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCcDischargeRestMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcDischargeRestMinTemp.IconAlignment"))));
            resources.ApplyResources(this.comboCcDischargeRestMinTemp, "comboCcDischargeRestMinTemp");
            this.comboCcDischargeRestMinTemp.KiBind = this.bsDisCC;
            this.comboCcDischargeRestMinTemp.Name = "comboCcDischargeRestMinTemp";
            this.comboCcDischargeRestMinTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcDischargeRestMinTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcDischargeRestMinTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcDischargeRestMinTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcDischargeRestMinTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCcDischargeRestTime
            // 
            this.comboCcDischargeRestTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "DchgRestTime", true));
            this.comboCcDischargeRestTime.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCcDischargeRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcDischargeRestTime.IconAlignment"))));
            resources.ApplyResources(this.comboCcDischargeRestTime, "comboCcDischargeRestTime");
            this.comboCcDischargeRestTime.KiBind = this.bsDisCC;
            this.comboCcDischargeRestTime.Name = "comboCcDischargeRestTime";
            this.comboCcDischargeRestTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcDischargeRestTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcDischargeRestTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCcDischargeRestTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCcDischargeRestTime
            // 
            resources.ApplyResources(this.labelCcDischargeRestTime, "labelCcDischargeRestTime");
            this.epDisCC.SetIconAlignment(this.labelCcDischargeRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCcDischargeRestTime.IconAlignment"))));
            this.labelCcDischargeRestTime.Name = "labelCcDischargeRestTime";
            // 
            // groupCcDischarge
            // 
            this.groupCcDischarge.BackColor = System.Drawing.Color.Transparent;
            this.groupCcDischarge.Controls.Add(this.checkCccvDischargeCellCvVolt);
            this.groupCcDischarge.Controls.Add(this.comboCcDischargeCellCvVolt);
            this.groupCcDischarge.Controls.Add(this.labelCccvDischargeCvVolt);
            this.groupCcDischarge.Controls.Add(this.chkJudgeLifeEnable);
            this.groupCcDischarge.Controls.Add(this.comboCcDischargeCvVolt);
            this.groupCcDischarge.Controls.Add(this.comboCcDischargeCurrent);
            this.groupCcDischarge.Controls.Add(this.labelCcDischargeCurrent);
            this.epDisCC.SetIconAlignment(this.groupCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCcDischarge.IconAlignment"))));
            resources.ApplyResources(this.groupCcDischarge, "groupCcDischarge");
            this.groupCcDischarge.Name = "groupCcDischarge";
            this.groupCcDischarge.TabStop = false;
            // 
            // checkCccvDischargeCellCvVolt
            // 
            resources.ApplyResources(this.checkCccvDischargeCellCvVolt, "checkCccvDischargeCellCvVolt");
            this.checkCccvDischargeCellCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "EnableDischgCellCVVoltage", true));
            this.checkCccvDischargeCellCvVolt.Name = "checkCccvDischargeCellCvVolt";
            this.checkCccvDischargeCellCvVolt.UseVisualStyleBackColor = true;
            this.checkCccvDischargeCellCvVolt.CheckedChanged += new System.EventHandler(this.checkCccvDischargeCellCvVolt_CheckedChanged);
            // 
            // comboCcDischargeCellCvVolt
            // 
            this.comboCcDischargeCellCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "DischgCellCVVoltage", true));
            this.comboCcDischargeCellCvVolt.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCcDischargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcDischargeCellCvVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCcDischargeCellCvVolt, "comboCcDischargeCellCvVolt");
            this.comboCcDischargeCellCvVolt.KiBind = this.bsDisCC;
            this.comboCcDischargeCellCvVolt.Name = "comboCcDischargeCellCvVolt";
            this.comboCcDischargeCellCvVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcDischargeCellCvVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcDischargeCellCvVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcDischargeCellCvVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcDischargeCellCvVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCccvDischargeCvVolt
            // 
            resources.ApplyResources(this.labelCccvDischargeCvVolt, "labelCccvDischargeCvVolt");
            this.labelCccvDischargeCvVolt.Name = "labelCccvDischargeCvVolt";
            // 
            // chkJudgeLifeEnable
            // 
            resources.ApplyResources(this.chkJudgeLifeEnable, "chkJudgeLifeEnable");
            this.chkJudgeLifeEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "JudgeLifeEnable", true));
            this.chkJudgeLifeEnable.Name = "chkJudgeLifeEnable";
            this.chkJudgeLifeEnable.UseVisualStyleBackColor = true;
            // 
            // comboCcDischargeCvVolt
            // 
            this.comboCcDischargeCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "DchgCvVolt", true));
            this.comboCcDischargeCvVolt.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCcDischargeCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcDischargeCvVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCcDischargeCvVolt, "comboCcDischargeCvVolt");
            this.comboCcDischargeCvVolt.KiBind = this.bsDisCC;
            this.comboCcDischargeCvVolt.Name = "comboCcDischargeCvVolt";
            this.comboCcDischargeCvVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcDischargeCvVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcDischargeCvVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcDischargeCvVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcDischargeCvVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCcDischargeCurrent
            // 
            this.comboCcDischargeCurrent.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "DchgCurrent", true));
            this.comboCcDischargeCurrent.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCcDischargeCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcDischargeCurrent.IconAlignment"))));
            resources.ApplyResources(this.comboCcDischargeCurrent, "comboCcDischargeCurrent");
            this.comboCcDischargeCurrent.KiBind = this.bsDisCC;
            this.comboCcDischargeCurrent.Name = "comboCcDischargeCurrent";
            this.comboCcDischargeCurrent.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcDischargeCurrent.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcDischargeCurrent.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcDischargeCurrent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcDischargeCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCcDischargeCurrent
            // 
            resources.ApplyResources(this.labelCcDischargeCurrent, "labelCcDischargeCurrent");
            this.epDisCC.SetIconAlignment(this.labelCcDischargeCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCcDischargeCurrent.IconAlignment"))));
            this.labelCcDischargeCurrent.Name = "labelCcDischargeCurrent";
            // 
            // epDisCC
            // 
            this.epDisCC.ContainerControl = this;
            this.epDisCC.DataSource = this.bsDisCC;
            // 
            // UiProfileDisCCCV
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUiProfileDisCC);
            this.Name = "UiProfileDisCCCV";
            this.Load += new System.EventHandler(this.UiProfileDisCCCV_Load);
            this.panelUiProfileDisCC.ResumeLayout(false);
            this.groupCcDischargeEnd.ResumeLayout(false);
            this.groupCcDischargeEnd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDisCC)).EndInit();
            this.panelEndCondCell.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabExp1.ResumeLayout(false);
            this.tabExp2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panelDisCcEnd.ResumeLayout(false);
            this.panelDisCcEnd.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupCcDischargeRest.ResumeLayout(false);
            this.groupCcDischargeRest.PerformLayout();
            this.groupCcDischarge.ResumeLayout(false);
            this.groupCcDischarge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epDisCC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelUiProfileDisCC;
        private System.Windows.Forms.GroupBox groupCcDischargeEnd;
        private HistoryCombo comboCvTime;
        private System.Windows.Forms.BindingSource bsDisCC;
        private System.Windows.Forms.ErrorProvider epDisCC;
        public System.Windows.Forms.Label labelCvTime;
        private HistoryCombo comboCurrCapa;
        private HistoryCombo comboMaxTemp;
        private System.Windows.Forms.GroupBox groupBox1;
        private HistoryCombo comboItTime;
        private HistoryCombo comboItCurr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkItEnable;
        private System.Windows.Forms.CheckBox checkCurrCapa;
        private System.Windows.Forms.CheckBox checkMaxTemp;
        private HistoryCombo comboCcDischargeTime;
        private System.Windows.Forms.Panel panelEndCondCell;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label labelUnbMgn;
        private HistoryCombo comboUnbMargin;
        public System.Windows.Forms.Label labelCcDischargeTime;
        private System.Windows.Forms.Panel panelDisCcEnd;
		private System.Windows.Forms.GroupBox groupCcDischargeRest;
		private System.Windows.Forms.CheckBox checkMinTemp;
		private HistoryCombo comboCcDischargeRestMinTemp;
		private HistoryCombo comboCcDischargeRestTime;
		private System.Windows.Forms.Label labelCcDischargeRestTime;
		private System.Windows.Forms.GroupBox groupCcDischarge;
        private System.Windows.Forms.CheckBox chkJudgeLifeEnable;
		private HistoryCombo comboCcDischargeCvVolt;
		private HistoryCombo comboCcDischargeCurrent;
		private System.Windows.Forms.Label labelCcDischargeCurrent;
        private System.Windows.Forms.Label labelCccvDischargeCvVolt;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.RadioButton rdoShort;
		private System.Windows.Forms.RadioButton rdoExtendRest;
		private HistoryCombo comboCcDischargeCellCvVolt;
        private System.Windows.Forms.CheckBox checkCccvDischargeCellCvVolt;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabExp1;
        private System.Windows.Forms.TabPage tabExp2;
        private UiProfileEx1Min uiProfileEx1Min;
        private UiProfileEx2Min uiProfileEx2Min;
        private System.Windows.Forms.Panel panel1;

    }
}
