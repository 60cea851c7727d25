namespace BxTestCond
{
    partial class UiProfileDisCPCV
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileDisCPCV));
            this.panelProfileDisCP = new System.Windows.Forms.Panel();
            this.groupCpDischargeEnd = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboItTime = new BxTestCond.HistoryCombo();
            this.bsDisCP = new System.Windows.Forms.BindingSource(this.components);
            this.comboItCurr = new BxTestCond.HistoryCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkItEnable = new System.Windows.Forms.CheckBox();
            this.comboCvTime = new BxTestCond.HistoryCombo();
            this.labelCvTime = new System.Windows.Forms.Label();
            this.comboCpDischargeTime = new BxTestCond.HistoryCombo();
            this.panelDisCpgridEnd = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabExp1 = new System.Windows.Forms.TabPage();
            this.uiProfileEx1Min = new BxTestCond.UiProfileEx1Min();
            this.tabExp2 = new System.Windows.Forms.TabPage();
            this.uiProfileEx2Min = new BxTestCond.UiProfileEx2Min();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labelUnbMgn = new System.Windows.Forms.Label();
            this.comboUnbMargin = new BxTestCond.HistoryCombo();
            this.labelCpDischargeTime = new System.Windows.Forms.Label();
            this.panelDisCpEnd = new System.Windows.Forms.Panel();
            this.checkMaxTemp = new System.Windows.Forms.CheckBox();
            this.checkCurrCapa = new System.Windows.Forms.CheckBox();
            this.comboMaxTemp = new BxTestCond.HistoryCombo();
            this.comboCurrCapa = new BxTestCond.HistoryCombo();
            this.groupCpDischargeRest = new System.Windows.Forms.GroupBox();
            this.rdoShort = new System.Windows.Forms.RadioButton();
            this.rdoExtendRest = new System.Windows.Forms.RadioButton();
            this.checkMinTemp = new System.Windows.Forms.CheckBox();
            this.comboCpDischargeRestMinTemp = new BxTestCond.HistoryCombo();
            this.comboCpDischargeRestTime = new BxTestCond.HistoryCombo();
            this.labelCpDischargeRestTime = new System.Windows.Forms.Label();
            this.groupCpDischarge = new System.Windows.Forms.GroupBox();
            this.checkCpDischargeCellCvVolt = new System.Windows.Forms.CheckBox();
            this.comboCpDischargeCellCvVolt = new BxTestCond.HistoryCombo();
            this.labelCpDischargeCvVolt = new System.Windows.Forms.Label();
            this.chkJudgeLifeEnable = new System.Windows.Forms.CheckBox();
            this.comboCpDischargeCvVolt = new BxTestCond.HistoryCombo();
            this.comboCpDischargeLimitCurr = new BxTestCond.HistoryCombo();
            this.comboCpDischargePower = new BxTestCond.HistoryCombo();
            this.labelCpDischargeLimitCurr = new System.Windows.Forms.Label();
            this.labelCpDischargePower = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.epDisCP = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelProfileDisCP.SuspendLayout();
            this.groupCpDischargeEnd.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDisCP)).BeginInit();
            this.panelDisCpgridEnd.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabExp1.SuspendLayout();
            this.tabExp2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelDisCpEnd.SuspendLayout();
            this.groupCpDischargeRest.SuspendLayout();
            this.groupCpDischarge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epDisCP)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelProfileDisCP
            // 
            resources.ApplyResources(this.panelProfileDisCP, "panelProfileDisCP");
            this.panelProfileDisCP.Controls.Add(this.groupCpDischargeEnd);
            this.panelProfileDisCP.Controls.Add(this.panel1);
            this.epDisCP.SetIconAlignment(this.panelProfileDisCP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelProfileDisCP.IconAlignment"))));
            this.panelProfileDisCP.Name = "panelProfileDisCP";
            // 
            // groupCpDischargeEnd
            // 
            resources.ApplyResources(this.groupCpDischargeEnd, "groupCpDischargeEnd");
            this.groupCpDischargeEnd.BackColor = System.Drawing.Color.Transparent;
            this.groupCpDischargeEnd.Controls.Add(this.groupBox1);
            this.groupCpDischargeEnd.Controls.Add(this.comboCvTime);
            this.groupCpDischargeEnd.Controls.Add(this.labelCvTime);
            this.groupCpDischargeEnd.Controls.Add(this.comboCpDischargeTime);
            this.groupCpDischargeEnd.Controls.Add(this.panelDisCpgridEnd);
            this.groupCpDischargeEnd.Controls.Add(this.labelCpDischargeTime);
            this.groupCpDischargeEnd.Controls.Add(this.panelDisCpEnd);
            this.epDisCP.SetIconAlignment(this.groupCpDischargeEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCpDischargeEnd.IconAlignment"))));
            this.groupCpDischargeEnd.Name = "groupCpDischargeEnd";
            this.groupCpDischargeEnd.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboItTime);
            this.groupBox1.Controls.Add(this.comboItCurr);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkItEnable);
            this.epDisCP.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboItTime
            // 
            this.comboItTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "ItTime", true));
            this.comboItTime.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboItTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboItTime.IconAlignment"))));
            resources.ApplyResources(this.comboItTime, "comboItTime");
            this.comboItTime.KiBind = this.bsDisCP;
            this.comboItTime.Name = "comboItTime";
            this.comboItTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboItTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboItTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboItTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboItTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // bsDisCP
            // 
            this.bsDisCP.DataSource = typeof(ConditionModel.ProfileDisCPCV);
            // 
            // comboItCurr
            // 
            this.comboItCurr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "ItCurrent", true));
            this.comboItCurr.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboItCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboItCurr.IconAlignment"))));
            resources.ApplyResources(this.comboItCurr, "comboItCurr");
            this.comboItCurr.KiBind = this.bsDisCP;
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
            this.epDisCP.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.epDisCP.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.label1.Name = "label1";
            // 
            // checkItEnable
            // 
            resources.ApplyResources(this.checkItEnable, "checkItEnable");
            this.checkItEnable.BackColor = System.Drawing.SystemColors.Window;
            this.checkItEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "EnableIT", true));
            this.epDisCP.SetIconAlignment(this.checkItEnable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkItEnable.IconAlignment"))));
            this.checkItEnable.Name = "checkItEnable";
            this.checkItEnable.UseVisualStyleBackColor = false;
            this.checkItEnable.CheckedChanged += new System.EventHandler(this.checkEndCond_CheckedChanged);
            // 
            // comboCvTime
            // 
            this.comboCvTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "CVTime", true));
            this.comboCvTime.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCvTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCvTime.IconAlignment"))));
            resources.ApplyResources(this.comboCvTime, "comboCvTime");
            this.comboCvTime.KiBind = this.bsDisCP;
            this.comboCvTime.Name = "comboCvTime";
            this.comboCvTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCvTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCvTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCvTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCvTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCvTime
            // 
            resources.ApplyResources(this.labelCvTime, "labelCvTime");
            this.epDisCP.SetIconAlignment(this.labelCvTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCvTime.IconAlignment"))));
            this.labelCvTime.Name = "labelCvTime";
            // 
            // comboCpDischargeTime
            // 
            this.comboCpDischargeTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "DchgTime", true));
            this.comboCpDischargeTime.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCpDischargeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCpDischargeTime.IconAlignment"))));
            resources.ApplyResources(this.comboCpDischargeTime, "comboCpDischargeTime");
            this.comboCpDischargeTime.KiBind = this.bsDisCP;
            this.comboCpDischargeTime.Name = "comboCpDischargeTime";
            this.comboCpDischargeTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCpDischargeTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCpDischargeTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCpDischargeTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCpDischargeTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // panelDisCpgridEnd
            // 
            resources.ApplyResources(this.panelDisCpgridEnd, "panelDisCpgridEnd");
            this.panelDisCpgridEnd.Controls.Add(this.tabControl1);
            this.panelDisCpgridEnd.Controls.Add(this.panel7);
            this.epDisCP.SetIconAlignment(this.panelDisCpgridEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelDisCpgridEnd.IconAlignment"))));
            this.panelDisCpgridEnd.Name = "panelDisCpgridEnd";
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
            // panel7
            // 
            this.panel7.Controls.Add(this.labelUnbMgn);
            this.panel7.Controls.Add(this.comboUnbMargin);
            resources.ApplyResources(this.panel7, "panel7");
            this.epDisCP.SetIconAlignment(this.panel7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel7.IconAlignment"))));
            this.panel7.Name = "panel7";
            // 
            // labelUnbMgn
            // 
            resources.ApplyResources(this.labelUnbMgn, "labelUnbMgn");
            this.epDisCP.SetIconAlignment(this.labelUnbMgn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUnbMgn.IconAlignment"))));
            this.labelUnbMgn.Name = "labelUnbMgn";
            // 
            // comboUnbMargin
            // 
            this.comboUnbMargin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "UnbMargin", true));
            this.comboUnbMargin.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboUnbMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUnbMargin.IconAlignment"))));
            resources.ApplyResources(this.comboUnbMargin, "comboUnbMargin");
            this.comboUnbMargin.KiBind = this.bsDisCP;
            this.comboUnbMargin.Name = "comboUnbMargin";
            this.comboUnbMargin.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboUnbMargin.Leave += new System.EventHandler(this.History_Leave);
            this.comboUnbMargin.Enter += new System.EventHandler(this.History_Enter);
            this.comboUnbMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboUnbMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCpDischargeTime
            // 
            resources.ApplyResources(this.labelCpDischargeTime, "labelCpDischargeTime");
            this.epDisCP.SetIconAlignment(this.labelCpDischargeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCpDischargeTime.IconAlignment"))));
            this.labelCpDischargeTime.Name = "labelCpDischargeTime";
            // 
            // panelDisCpEnd
            // 
            this.panelDisCpEnd.Controls.Add(this.checkMaxTemp);
            this.panelDisCpEnd.Controls.Add(this.checkCurrCapa);
            this.panelDisCpEnd.Controls.Add(this.comboMaxTemp);
            this.panelDisCpEnd.Controls.Add(this.comboCurrCapa);
            resources.ApplyResources(this.panelDisCpEnd, "panelDisCpEnd");
            this.epDisCP.SetIconAlignment(this.panelDisCpEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelDisCpEnd.IconAlignment"))));
            this.panelDisCpEnd.Name = "panelDisCpEnd";
            // 
            // checkMaxTemp
            // 
            resources.ApplyResources(this.checkMaxTemp, "checkMaxTemp");
            this.checkMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "EnableDchgMaxTemp", true));
            this.checkMaxTemp.Name = "checkMaxTemp";
            this.checkMaxTemp.UseVisualStyleBackColor = true;
            this.checkMaxTemp.CheckedChanged += new System.EventHandler(this.checkEndCond_CheckedChanged);
            // 
            // checkCurrCapa
            // 
            resources.ApplyResources(this.checkCurrCapa, "checkCurrCapa");
            this.checkCurrCapa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "EnableCurrentCapacity", true));
            this.checkCurrCapa.Name = "checkCurrCapa";
            this.checkCurrCapa.UseVisualStyleBackColor = true;
            this.checkCurrCapa.CheckedChanged += new System.EventHandler(this.checkEndCond_CheckedChanged);
            // 
            // comboMaxTemp
            // 
            this.comboMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "DchgMaxTemp", true));
            this.comboMaxTemp.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboMaxTemp.IconAlignment"))));
            resources.ApplyResources(this.comboMaxTemp, "comboMaxTemp");
            this.comboMaxTemp.KiBind = this.bsDisCP;
            this.comboMaxTemp.Name = "comboMaxTemp";
            this.comboMaxTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboMaxTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboMaxTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboMaxTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboMaxTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCurrCapa
            // 
            this.comboCurrCapa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "CurrentCapacity", true));
            this.comboCurrCapa.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCurrCapa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCurrCapa.IconAlignment"))));
            resources.ApplyResources(this.comboCurrCapa, "comboCurrCapa");
            this.comboCurrCapa.KiBind = this.bsDisCP;
            this.comboCurrCapa.Name = "comboCurrCapa";
            this.comboCurrCapa.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCurrCapa.Leave += new System.EventHandler(this.History_Leave);
            this.comboCurrCapa.Enter += new System.EventHandler(this.History_Enter);
            this.comboCurrCapa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCurrCapa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // groupCpDischargeRest
            // 
            this.groupCpDischargeRest.BackColor = System.Drawing.Color.Transparent;
            this.groupCpDischargeRest.Controls.Add(this.rdoShort);
            this.groupCpDischargeRest.Controls.Add(this.rdoExtendRest);
            this.groupCpDischargeRest.Controls.Add(this.checkMinTemp);
            this.groupCpDischargeRest.Controls.Add(this.comboCpDischargeRestMinTemp);
            this.groupCpDischargeRest.Controls.Add(this.comboCpDischargeRestTime);
            this.groupCpDischargeRest.Controls.Add(this.labelCpDischargeRestTime);
            this.epDisCP.SetIconAlignment(this.groupCpDischargeRest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCpDischargeRest.IconAlignment"))));
            resources.ApplyResources(this.groupCpDischargeRest, "groupCpDischargeRest");
            this.groupCpDischargeRest.Name = "groupCpDischargeRest";
            this.groupCpDischargeRest.TabStop = false;
            // 
            // rdoShort
            // 
            resources.ApplyResources(this.rdoShort, "rdoShort");
            this.rdoShort.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "EnableShortenRestTime", true));
            this.rdoShort.Name = "rdoShort";
            this.rdoShort.TabStop = true;
            this.rdoShort.UseVisualStyleBackColor = true;
            // 
            // rdoExtendRest
            // 
            resources.ApplyResources(this.rdoExtendRest, "rdoExtendRest");
            this.rdoExtendRest.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "EnableExtendRestTime", true));
            this.rdoExtendRest.Name = "rdoExtendRest";
            this.rdoExtendRest.TabStop = true;
            this.rdoExtendRest.UseVisualStyleBackColor = true;
            // 
            // checkMinTemp
            // 
            resources.ApplyResources(this.checkMinTemp, "checkMinTemp");
            this.checkMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "EnableDchgRestTemp", true));
            this.epDisCP.SetIconAlignment(this.checkMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMinTemp.IconAlignment"))));
            this.checkMinTemp.Name = "checkMinTemp";
            this.checkMinTemp.UseVisualStyleBackColor = true;
            this.checkMinTemp.CheckedChanged += new System.EventHandler(this.checkEndCond_CheckedChanged);
            // 
            // comboCpDischargeRestMinTemp
            // 
            this.comboCpDischargeRestMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "DchgRestTemp", true));
            this.comboCpDischargeRestMinTemp.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCpDischargeRestMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCpDischargeRestMinTemp.IconAlignment"))));
            resources.ApplyResources(this.comboCpDischargeRestMinTemp, "comboCpDischargeRestMinTemp");
            this.comboCpDischargeRestMinTemp.KiBind = this.bsDisCP;
            this.comboCpDischargeRestMinTemp.Name = "comboCpDischargeRestMinTemp";
            this.comboCpDischargeRestMinTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCpDischargeRestMinTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboCpDischargeRestMinTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboCpDischargeRestMinTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCpDischargeRestMinTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCpDischargeRestTime
            // 
            this.comboCpDischargeRestTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "DchgRestTime", true));
            this.comboCpDischargeRestTime.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCpDischargeRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCpDischargeRestTime.IconAlignment"))));
            resources.ApplyResources(this.comboCpDischargeRestTime, "comboCpDischargeRestTime");
            this.comboCpDischargeRestTime.KiBind = this.bsDisCP;
            this.comboCpDischargeRestTime.Name = "comboCpDischargeRestTime";
            this.comboCpDischargeRestTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCpDischargeRestTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCpDischargeRestTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCpDischargeRestTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCpDischargeRestTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCpDischargeRestTime
            // 
            resources.ApplyResources(this.labelCpDischargeRestTime, "labelCpDischargeRestTime");
            this.epDisCP.SetIconAlignment(this.labelCpDischargeRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCpDischargeRestTime.IconAlignment"))));
            this.labelCpDischargeRestTime.Name = "labelCpDischargeRestTime";
            // 
            // groupCpDischarge
            // 
            this.groupCpDischarge.BackColor = System.Drawing.Color.Transparent;
            this.groupCpDischarge.Controls.Add(this.checkCpDischargeCellCvVolt);
            this.groupCpDischarge.Controls.Add(this.comboCpDischargeCellCvVolt);
            this.groupCpDischarge.Controls.Add(this.labelCpDischargeCvVolt);
            this.groupCpDischarge.Controls.Add(this.chkJudgeLifeEnable);
            this.groupCpDischarge.Controls.Add(this.comboCpDischargeCvVolt);
            this.groupCpDischarge.Controls.Add(this.comboCpDischargeLimitCurr);
            this.groupCpDischarge.Controls.Add(this.comboCpDischargePower);
            this.groupCpDischarge.Controls.Add(this.labelCpDischargeLimitCurr);
            this.groupCpDischarge.Controls.Add(this.labelCpDischargePower);
            this.epDisCP.SetIconAlignment(this.groupCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCpDischarge.IconAlignment"))));
            resources.ApplyResources(this.groupCpDischarge, "groupCpDischarge");
            this.groupCpDischarge.Name = "groupCpDischarge";
            this.groupCpDischarge.TabStop = false;
            // 
            // checkCpDischargeCellCvVolt
            // 
            resources.ApplyResources(this.checkCpDischargeCellCvVolt, "checkCpDischargeCellCvVolt");
            this.checkCpDischargeCellCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "EnableDischgCellCVVoltage", true));
            this.checkCpDischargeCellCvVolt.Name = "checkCpDischargeCellCvVolt";
            this.checkCpDischargeCellCvVolt.UseVisualStyleBackColor = true;
            this.checkCpDischargeCellCvVolt.CheckedChanged += new System.EventHandler(this.checkCpDischargeCellCvVolt_CheckedChanged);
            // 
            // comboCpDischargeCellCvVolt
            // 
            this.comboCpDischargeCellCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "DischgCellCVVoltage", true));
            this.comboCpDischargeCellCvVolt.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCpDischargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCpDischargeCellCvVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCpDischargeCellCvVolt, "comboCpDischargeCellCvVolt");
            this.comboCpDischargeCellCvVolt.KiBind = this.bsDisCP;
            this.comboCpDischargeCellCvVolt.Name = "comboCpDischargeCellCvVolt";
            this.comboCpDischargeCellCvVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCpDischargeCellCvVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCpDischargeCellCvVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCpDischargeCellCvVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCpDischargeCellCvVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCpDischargeCvVolt
            // 
            resources.ApplyResources(this.labelCpDischargeCvVolt, "labelCpDischargeCvVolt");
            this.labelCpDischargeCvVolt.Name = "labelCpDischargeCvVolt";
            // 
            // chkJudgeLifeEnable
            // 
            resources.ApplyResources(this.chkJudgeLifeEnable, "chkJudgeLifeEnable");
            this.chkJudgeLifeEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "JudgeLifeEnable", true));
            this.chkJudgeLifeEnable.Name = "chkJudgeLifeEnable";
            this.chkJudgeLifeEnable.UseVisualStyleBackColor = true;
            // 
            // comboCpDischargeCvVolt
            // 
            this.comboCpDischargeCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "DchgCvVolt", true));
            this.comboCpDischargeCvVolt.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCpDischargeCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCpDischargeCvVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCpDischargeCvVolt, "comboCpDischargeCvVolt");
            this.comboCpDischargeCvVolt.KiBind = this.bsDisCP;
            this.comboCpDischargeCvVolt.Name = "comboCpDischargeCvVolt";
            this.comboCpDischargeCvVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCpDischargeCvVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCpDischargeCvVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCpDischargeCvVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCpDischargeCvVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCpDischargeLimitCurr
            // 
            this.comboCpDischargeLimitCurr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "LimitCurr", true));
            this.comboCpDischargeLimitCurr.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCpDischargeLimitCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCpDischargeLimitCurr.IconAlignment"))));
            resources.ApplyResources(this.comboCpDischargeLimitCurr, "comboCpDischargeLimitCurr");
            this.comboCpDischargeLimitCurr.KiBind = this.bsDisCP;
            this.comboCpDischargeLimitCurr.Name = "comboCpDischargeLimitCurr";
            this.comboCpDischargeLimitCurr.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCpDischargeLimitCurr.Leave += new System.EventHandler(this.History_Leave);
            this.comboCpDischargeLimitCurr.Enter += new System.EventHandler(this.History_Enter);
            this.comboCpDischargeLimitCurr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCpDischargeLimitCurr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCpDischargePower
            // 
            this.comboCpDischargePower.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "DchgPower", true));
            this.comboCpDischargePower.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCpDischargePower, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCpDischargePower.IconAlignment"))));
            resources.ApplyResources(this.comboCpDischargePower, "comboCpDischargePower");
            this.comboCpDischargePower.KiBind = this.bsDisCP;
            this.comboCpDischargePower.Name = "comboCpDischargePower";
            this.comboCpDischargePower.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCpDischargePower.Leave += new System.EventHandler(this.History_Leave);
            this.comboCpDischargePower.Enter += new System.EventHandler(this.History_Enter);
            this.comboCpDischargePower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCpDischargePower.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCpDischargeLimitCurr
            // 
            resources.ApplyResources(this.labelCpDischargeLimitCurr, "labelCpDischargeLimitCurr");
            this.epDisCP.SetIconAlignment(this.labelCpDischargeLimitCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCpDischargeLimitCurr.IconAlignment"))));
            this.labelCpDischargeLimitCurr.Name = "labelCpDischargeLimitCurr";
            // 
            // labelCpDischargePower
            // 
            resources.ApplyResources(this.labelCpDischargePower, "labelCpDischargePower");
            this.epDisCP.SetIconAlignment(this.labelCpDischargePower, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCpDischargePower.IconAlignment"))));
            this.labelCpDischargePower.Name = "labelCpDischargePower";
            // 
            // epDisCP
            // 
            this.epDisCP.ContainerControl = this;
            this.epDisCP.DataSource = this.bsDisCP;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupCpDischarge);
            this.panel1.Controls.Add(this.groupCpDischargeRest);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // UiProfileDisCPCV
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelProfileDisCP);
            this.Name = "UiProfileDisCPCV";
            this.Load += new System.EventHandler(this.UiProfileDisCPCV_Load);
            this.panelProfileDisCP.ResumeLayout(false);
            this.panelProfileDisCP.PerformLayout();
            this.groupCpDischargeEnd.ResumeLayout(false);
            this.groupCpDischargeEnd.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDisCP)).EndInit();
            this.panelDisCpgridEnd.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabExp1.ResumeLayout(false);
            this.tabExp2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panelDisCpEnd.ResumeLayout(false);
            this.panelDisCpEnd.PerformLayout();
            this.groupCpDischargeRest.ResumeLayout(false);
            this.groupCpDischargeRest.PerformLayout();
            this.groupCpDischarge.ResumeLayout(false);
            this.groupCpDischarge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epDisCP)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelProfileDisCP;
        private System.Windows.Forms.GroupBox groupCpDischargeEnd;
        private System.Windows.Forms.CheckBox checkMaxTemp;
        private System.Windows.Forms.BindingSource bsDisCP;
        private System.Windows.Forms.GroupBox groupBox1;
        private HistoryCombo comboItTime;
        private System.Windows.Forms.ErrorProvider epDisCP;
        private HistoryCombo comboItCurr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkItEnable;
        private HistoryCombo comboMaxTemp;
        private HistoryCombo comboCurrCapa;
        private System.Windows.Forms.CheckBox checkCurrCapa;
        private HistoryCombo comboCvTime;
        public System.Windows.Forms.Label labelCvTime;
        private HistoryCombo comboCpDischargeTime;
        private System.Windows.Forms.Panel panelDisCpgridEnd;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label labelUnbMgn;
        private HistoryCombo comboUnbMargin;
        public System.Windows.Forms.Label labelCpDischargeTime;
        private System.Windows.Forms.Panel panelDisCpEnd;
        private System.Windows.Forms.GroupBox groupCpDischargeRest;
        private System.Windows.Forms.CheckBox checkMinTemp;
        private HistoryCombo comboCpDischargeRestMinTemp;
        private HistoryCombo comboCpDischargeRestTime;
        private System.Windows.Forms.Label labelCpDischargeRestTime;
        private System.Windows.Forms.GroupBox groupCpDischarge;
        private System.Windows.Forms.CheckBox chkJudgeLifeEnable;
        private HistoryCombo comboCpDischargeCvVolt;
        private HistoryCombo comboCpDischargeLimitCurr;
        private HistoryCombo comboCpDischargePower;
        private System.Windows.Forms.Label labelCpDischargeLimitCurr;
        private System.Windows.Forms.Label labelCpDischargePower;
        private System.Windows.Forms.Label labelCpDischargeCvVolt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rdoShort;
        private System.Windows.Forms.RadioButton rdoExtendRest;
        private HistoryCombo comboCpDischargeCellCvVolt;
        private System.Windows.Forms.CheckBox checkCpDischargeCellCvVolt;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabExp1;
        private UiProfileEx1Min uiProfileEx1Min;
        private System.Windows.Forms.TabPage tabExp2;
        private UiProfileEx2Min uiProfileEx2Min;
        private System.Windows.Forms.Panel panel1;
    }
}
