namespace BxTestCond
{
    partial class UiProfileDisCC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileDisCC));
            this.panelUiProfileDisCC = new System.Windows.Forms.Panel();
            this.groupCcDischargeEnd = new System.Windows.Forms.GroupBox();
            this.comboCcDischargeTime = new BxTestCond.HistoryCombo();
            this.bsDisCC = new System.Windows.Forms.BindingSource(this.components);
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
            this.checkCurrCapa = new System.Windows.Forms.CheckBox();
            this.comboCurrCapa = new BxTestCond.HistoryCombo();
            this.checkMaxTemp = new System.Windows.Forms.CheckBox();
            this.comboCcDischargeCutoffVolt = new BxTestCond.HistoryCombo();
            this.comboMaxTemp = new BxTestCond.HistoryCombo();
            this.labelCcDischargeCapaVolt = new System.Windows.Forms.Label();
            this.comboCcDischargeCapaVolt = new BxTestCond.HistoryCombo();
            this.labelCcDischargeCutoffVolt = new System.Windows.Forms.Label();
            this.groupCcDischargeRest = new System.Windows.Forms.GroupBox();
            this.rdoShort = new System.Windows.Forms.RadioButton();
            this.rdoExtendRest = new System.Windows.Forms.RadioButton();
            this.checkMinTemp = new System.Windows.Forms.CheckBox();
            this.comboCcDischargeRestMinTemp = new BxTestCond.HistoryCombo();
            this.comboCcDischargeRestTime = new BxTestCond.HistoryCombo();
            this.labelCcDischargeRestTime = new System.Windows.Forms.Label();
            this.groupCcDischarge = new System.Windows.Forms.GroupBox();
            this.chkJudgeLifeEnable = new System.Windows.Forms.CheckBox();
            this.comboCcDischargeCurrent = new BxTestCond.HistoryCombo();
            this.labelCcDischargeCurrent = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.epDisCC = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelUiProfileDisCC.SuspendLayout();
            this.groupCcDischargeEnd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDisCC)).BeginInit();
            this.panelEndCondCell.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabExp1.SuspendLayout();
            this.tabExp2.SuspendLayout();

            this.panel6.SuspendLayout();
            this.panelDisCcEnd.SuspendLayout();
            this.groupCcDischargeRest.SuspendLayout();
            this.groupCcDischarge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epDisCC)).BeginInit();
            this.panel1.SuspendLayout();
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
            this.groupCcDischargeEnd.Controls.Add(this.comboCcDischargeTime);
            this.groupCcDischargeEnd.Controls.Add(this.panelEndCondCell);
            this.groupCcDischargeEnd.Controls.Add(this.labelCcDischargeTime);
            this.groupCcDischargeEnd.Controls.Add(this.panelDisCcEnd);
            resources.ApplyResources(this.groupCcDischargeEnd, "groupCcDischargeEnd");
            this.epDisCC.SetIconAlignment(this.groupCcDischargeEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCcDischargeEnd.IconAlignment"))));
            this.groupCcDischargeEnd.Name = "groupCcDischargeEnd";
            this.groupCcDischargeEnd.TabStop = false;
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
            // bsDisCC
            // 
            this.bsDisCC.DataSource = typeof(ConditionModel.ProfileDisCC);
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
            this.panelDisCcEnd.Controls.Add(this.checkCurrCapa);
            this.panelDisCcEnd.Controls.Add(this.comboCurrCapa);
            this.panelDisCcEnd.Controls.Add(this.checkMaxTemp);
            this.panelDisCcEnd.Controls.Add(this.comboCcDischargeCutoffVolt);
            this.panelDisCcEnd.Controls.Add(this.comboMaxTemp);
            this.panelDisCcEnd.Controls.Add(this.labelCcDischargeCapaVolt);
            this.panelDisCcEnd.Controls.Add(this.comboCcDischargeCapaVolt);
            this.panelDisCcEnd.Controls.Add(this.labelCcDischargeCutoffVolt);
            resources.ApplyResources(this.panelDisCcEnd, "panelDisCcEnd");
            this.epDisCC.SetIconAlignment(this.panelDisCcEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelDisCcEnd.IconAlignment"))));
            this.panelDisCcEnd.Name = "panelDisCcEnd";
            // 
            // checkCurrCapa
            // 
            resources.ApplyResources(this.checkCurrCapa, "checkCurrCapa");
            this.checkCurrCapa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "EnableCurrentCapacity", true));
            this.epDisCC.SetIconAlignment(this.checkCurrCapa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCurrCapa.IconAlignment"))));
            this.checkCurrCapa.Name = "checkCurrCapa";
            this.checkCurrCapa.UseVisualStyleBackColor = true;
            this.checkCurrCapa.CheckedChanged += new System.EventHandler(this.checkCcDischarge_CheckedChanged);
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
            // checkMaxTemp
            // 
            resources.ApplyResources(this.checkMaxTemp, "checkMaxTemp");
            this.checkMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "EnableDchgMaxTemp", true));
            this.epDisCC.SetIconAlignment(this.checkMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxTemp.IconAlignment"))));
            this.checkMaxTemp.Name = "checkMaxTemp";
            this.checkMaxTemp.UseVisualStyleBackColor = true;
            this.checkMaxTemp.CheckedChanged += new System.EventHandler(this.checkCcDischarge_CheckedChanged);
            // 
            // comboCcDischargeCutoffVolt
            // 
            this.comboCcDischargeCutoffVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "CutVolt", true));
            this.comboCcDischargeCutoffVolt.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCcDischargeCutoffVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcDischargeCutoffVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCcDischargeCutoffVolt, "comboCcDischargeCutoffVolt");
            this.comboCcDischargeCutoffVolt.KiBind = this.bsDisCC;
            this.comboCcDischargeCutoffVolt.Name = "comboCcDischargeCutoffVolt";
            this.comboCcDischargeCutoffVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcDischargeCutoffVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcDischargeCutoffVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcDischargeCutoffVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcDischargeCutoffVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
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
            // labelCcDischargeCapaVolt
            // 
            resources.ApplyResources(this.labelCcDischargeCapaVolt, "labelCcDischargeCapaVolt");
            this.epDisCC.SetIconAlignment(this.labelCcDischargeCapaVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCcDischargeCapaVolt.IconAlignment"))));
            this.labelCcDischargeCapaVolt.Name = "labelCcDischargeCapaVolt";
            // 
            // comboCcDischargeCapaVolt
            // 
            this.comboCcDischargeCapaVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCC, "CapaVolt", true));
            this.comboCcDischargeCapaVolt.FormattingEnabled = true;
            this.epDisCC.SetIconAlignment(this.comboCcDischargeCapaVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcDischargeCapaVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCcDischargeCapaVolt, "comboCcDischargeCapaVolt");
            this.comboCcDischargeCapaVolt.KiBind = this.bsDisCC;
            this.comboCcDischargeCapaVolt.Name = "comboCcDischargeCapaVolt";
            this.comboCcDischargeCapaVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcDischargeCapaVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcDischargeCapaVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcDischargeCapaVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcDischargeCapaVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCcDischargeCutoffVolt
            // 
            resources.ApplyResources(this.labelCcDischargeCutoffVolt, "labelCcDischargeCutoffVolt");
            this.epDisCC.SetIconAlignment(this.labelCcDischargeCutoffVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCcDischargeCutoffVolt.IconAlignment"))));
            this.labelCcDischargeCutoffVolt.Name = "labelCcDischargeCutoffVolt";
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
            this.comboCcDischargeRestTime.Enter += new System.EventHandler(this.History_Enter);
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
            this.groupCcDischarge.Controls.Add(this.chkJudgeLifeEnable);
            this.groupCcDischarge.Controls.Add(this.comboCcDischargeCurrent);
            this.groupCcDischarge.Controls.Add(this.labelCcDischargeCurrent);
            this.epDisCC.SetIconAlignment(this.groupCcDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCcDischarge.IconAlignment"))));
            resources.ApplyResources(this.groupCcDischarge, "groupCcDischarge");
            this.groupCcDischarge.Name = "groupCcDischarge";
            this.groupCcDischarge.TabStop = false;
            // 
            // chkJudgeLifeEnable
            // 
            resources.ApplyResources(this.chkJudgeLifeEnable, "chkJudgeLifeEnable");
            this.chkJudgeLifeEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCC, "JudgeLifeEnable", true));
            this.epDisCC.SetIconAlignment(this.chkJudgeLifeEnable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkJudgeLifeEnable.IconAlignment"))));
            this.chkJudgeLifeEnable.Name = "chkJudgeLifeEnable";
            this.chkJudgeLifeEnable.UseVisualStyleBackColor = true;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.groupCcDischarge);
            this.panel1.Controls.Add(this.groupCcDischargeRest);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // UiProfileDisCC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUiProfileDisCC);
            this.epDisCC.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.Name = "UiProfileDisCC";
            this.Load += new System.EventHandler(this.UiProfileDisCC_Load);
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
            this.groupCcDischargeRest.ResumeLayout(false);
            this.groupCcDischargeRest.PerformLayout();
            this.groupCcDischarge.ResumeLayout(false);
            this.groupCcDischarge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epDisCC)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelUiProfileDisCC;
        private System.Windows.Forms.GroupBox groupCcDischarge;
        private System.Windows.Forms.Label labelCcDischargeCurrent;
        private System.Windows.Forms.GroupBox groupCcDischargeRest;
        private System.Windows.Forms.Label labelCcDischargeRestTime;
        private System.Windows.Forms.GroupBox groupCcDischargeEnd;
        private System.Windows.Forms.Label labelCcDischargeCapaVolt;
        private System.Windows.Forms.Label labelCcDischargeCutoffVolt;
        private System.Windows.Forms.Panel panelEndCondCell;
        private System.Windows.Forms.Panel panel6;
        private BxTestCond.HistoryCombo comboCcDischargeCurrent;
        public System.Windows.Forms.Label labelCcDischargeTime;
        private System.Windows.Forms.BindingSource bsDisCC;
        private System.Windows.Forms.ErrorProvider epDisCC;
        private BxTestCond.HistoryCombo comboCcDischargeCapaVolt;
        private BxTestCond.HistoryCombo comboCcDischargeCutoffVolt;
        private BxTestCond.HistoryCombo comboCcDischargeTime;
        private BxTestCond.HistoryCombo comboCcDischargeRestTime;
        private BxTestCond.HistoryCombo comboCcDischargeRestMinTemp;
        private System.Windows.Forms.CheckBox checkMinTemp;
        private System.Windows.Forms.CheckBox checkCurrCapa;
        private System.Windows.Forms.CheckBox checkMaxTemp;
        private BxTestCond.HistoryCombo comboCurrCapa;
        private BxTestCond.HistoryCombo comboMaxTemp;
        private System.Windows.Forms.Panel panelDisCcEnd;
        private System.Windows.Forms.Label labelUnbMgn;
        private BxTestCond.HistoryCombo comboUnbMargin;
        private System.Windows.Forms.CheckBox chkJudgeLifeEnable;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rdoShort;
        private System.Windows.Forms.RadioButton rdoExtendRest;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabExp1;
        private BxTestCond.UiProfileEx1Min uiProfileEx1Min;
        private System.Windows.Forms.TabPage tabExp2;
        private BxTestCond.UiProfileEx2Min uiProfileEx2Min;
        private System.Windows.Forms.Panel panel1;
    }
}
