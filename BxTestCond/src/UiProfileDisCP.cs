/*
 * A user control that edits a ProfileDisCP discharge profile. Every combo and checkbox is
 * data-bound through the single BindingSource bsDisCP, and the ErrorProvider reads that same
 * source. The constructor creates the controls, points bsDisCP at a new profile, initialises the
 * two expansion panels, registers the history combos and their history file, syncs the
 * checkbox-dependent controls and fills tooltips. The key, leave and selection handlers then
 * filter typed characters and commit combo text into the profile. Load marks read-only cells in
 * both expansion panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    public class UiProfileDisCP : AbstractUiProfile
    {

        /// <summary>
        /// Holds bsDisCP, toolTip1 and epDisCP, which were created with it, so Dispose releases
        /// them through this container.
        /// </summary>
        private IContainer components;
        private Panel panelProfileDisCP;
        private GroupBox groupCpDischarge;
        private Label labelCpDischargeLimitCurr;
        private Label labelCpDischargePower;
        private GroupBox groupCpDischargeRest;
        private Label labelCpDischargeRestTime;
        private GroupBox groupCpDischargeEnd;
        private Label labelCpDischargeCapaVolt;
        private Label labelCpDischargeCutoffVolt;
        private Panel panelDisCpgridEnd;
        private Panel panel7;
        /// <summary>
        /// Public, unlike the other control fields, so code outside this class can reach this
        /// label.
        /// </summary>
        public Label labelCpDischargeTime;
        /// <summary>
        /// Its DataSource starts as the type ProfileDisCP in InitializeComponent, which lets
        /// bindings be declared there. The constructor then replaces it with a live instance.
        /// </summary>
        private BindingSource bsDisCP;
        /// <summary>
        /// Its DataSource is bsDisCP, so it shows per-field errors for the same object the controls
        /// edit, if that object reports them.
        /// </summary>
        private ErrorProvider epDisCP;
        private HistoryCombo comboCpDischargePower;
        private HistoryCombo comboCpDischargeCapaVolt;
        private HistoryCombo comboCpDischargeCutoffVolt;
        private HistoryCombo comboCpDischargeTime;
        private HistoryCombo comboCpDischargeRestTime;
        private HistoryCombo comboCpDischargeLimitCurr;
        private HistoryCombo comboCpDischargeRestMinTemp;
        private CheckBox checkMinTemp;
        private CheckBox checkMaxTemp;
        private HistoryCombo comboMaxTemp;
        private HistoryCombo comboCurrCapa;
        private CheckBox checkCurrCapa;
        private Panel panelDisCpEnd;
        private Label labelUnbMgn;
        private HistoryCombo comboUnbMargin;
        private CheckBox chkJudgeLifeEnable;
        private ToolTip toolTip1;
        /// <summary>
        /// Both radio buttons sit in groupCpDischargeRest and bind to separate booleans. Choosing
        /// one in the UI clears the other.
        /// </summary>
        private RadioButton rdoShort;
        private RadioButton rdoExtendRest;
        private TabControl tabControl1;
        private TabPage tabExp1;
        private TabPage tabExp2;
        private UiProfileEx1Min uiProfileEx1Min;
        private UiProfileEx2Min uiProfileEx2Min;
        private Panel panel1;


        /// <summary>
        /// Child controls are disposed by the base Dispose through the Controls collection. Only
        /// the components container needs releasing here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are built and resumed at the end. Texts, positions
        /// and icon alignments come from resources. Each HistoryCombo binds Text and gets KiBind
        /// set to bsDisCP, which the handlers use to commit. The two time combos use
        /// History_TimeKeyPress; all the others use History_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileDisCP));
            this.panelProfileDisCP = new System.Windows.Forms.Panel();
            this.groupCpDischargeEnd = new System.Windows.Forms.GroupBox();
            this.comboCpDischargeTime = new BxTestCond.HistoryCombo();
            this.bsDisCP = new System.Windows.Forms.BindingSource(this.components);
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
            this.checkCurrCapa = new System.Windows.Forms.CheckBox();
            this.comboCurrCapa = new BxTestCond.HistoryCombo();
            this.checkMaxTemp = new System.Windows.Forms.CheckBox();
            this.comboCpDischargeCutoffVolt = new BxTestCond.HistoryCombo();
            this.comboMaxTemp = new BxTestCond.HistoryCombo();
            this.labelCpDischargeCutoffVolt = new System.Windows.Forms.Label();
            this.comboCpDischargeCapaVolt = new BxTestCond.HistoryCombo();
            this.labelCpDischargeCapaVolt = new System.Windows.Forms.Label();
            this.groupCpDischargeRest = new System.Windows.Forms.GroupBox();
            this.rdoShort = new System.Windows.Forms.RadioButton();
            this.rdoExtendRest = new System.Windows.Forms.RadioButton();
            this.checkMinTemp = new System.Windows.Forms.CheckBox();
            this.comboCpDischargeRestMinTemp = new BxTestCond.HistoryCombo();
            this.comboCpDischargeRestTime = new BxTestCond.HistoryCombo();
            this.labelCpDischargeRestTime = new System.Windows.Forms.Label();
            this.groupCpDischarge = new System.Windows.Forms.GroupBox();
            this.chkJudgeLifeEnable = new System.Windows.Forms.CheckBox();
            this.comboCpDischargeLimitCurr = new BxTestCond.HistoryCombo();
            this.comboCpDischargePower = new BxTestCond.HistoryCombo();
            this.labelCpDischargeLimitCurr = new System.Windows.Forms.Label();
            this.labelCpDischargePower = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.epDisCP = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelProfileDisCP.SuspendLayout();
            this.groupCpDischargeEnd.SuspendLayout();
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
            this.groupCpDischargeEnd.Controls.Add(this.comboCpDischargeTime);
            this.groupCpDischargeEnd.Controls.Add(this.panelDisCpgridEnd);
            this.groupCpDischargeEnd.Controls.Add(this.labelCpDischargeTime);
            this.groupCpDischargeEnd.Controls.Add(this.panelDisCpEnd);
            this.epDisCP.SetIconAlignment(this.groupCpDischargeEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCpDischargeEnd.IconAlignment"))));
            this.groupCpDischargeEnd.Name = "groupCpDischargeEnd";
            this.groupCpDischargeEnd.TabStop = false;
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
            // bsDisCP
            // 
            this.bsDisCP.DataSource = typeof(ConditionModel.ProfileDisCP);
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
            this.panelDisCpEnd.Controls.Add(this.checkCurrCapa);
            this.panelDisCpEnd.Controls.Add(this.comboCurrCapa);
            this.panelDisCpEnd.Controls.Add(this.checkMaxTemp);
            this.panelDisCpEnd.Controls.Add(this.comboCpDischargeCutoffVolt);
            this.panelDisCpEnd.Controls.Add(this.comboMaxTemp);
            this.panelDisCpEnd.Controls.Add(this.labelCpDischargeCutoffVolt);
            this.panelDisCpEnd.Controls.Add(this.comboCpDischargeCapaVolt);
            this.panelDisCpEnd.Controls.Add(this.labelCpDischargeCapaVolt);
            resources.ApplyResources(this.panelDisCpEnd, "panelDisCpEnd");
            this.epDisCP.SetIconAlignment(this.panelDisCpEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelDisCpEnd.IconAlignment"))));
            this.panelDisCpEnd.Name = "panelDisCpEnd";
            // 
            // checkCurrCapa
            // 
            resources.ApplyResources(this.checkCurrCapa, "checkCurrCapa");
            this.checkCurrCapa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "EnableCurrentCapacity", true));
            this.epDisCP.SetIconAlignment(this.checkCurrCapa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCurrCapa.IconAlignment"))));
            this.checkCurrCapa.Name = "checkCurrCapa";
            this.checkCurrCapa.UseVisualStyleBackColor = true;
            this.checkCurrCapa.CheckedChanged += new System.EventHandler(this.checkCpDischarge_CheckedChanged);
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
            // checkMaxTemp
            // 
            resources.ApplyResources(this.checkMaxTemp, "checkMaxTemp");
            this.checkMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "EnableDchgMaxTemp", true));
            this.epDisCP.SetIconAlignment(this.checkMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMaxTemp.IconAlignment"))));
            this.checkMaxTemp.Name = "checkMaxTemp";
            this.checkMaxTemp.UseVisualStyleBackColor = true;
            this.checkMaxTemp.CheckedChanged += new System.EventHandler(this.checkCpDischarge_CheckedChanged);
            // 
            // comboCpDischargeCutoffVolt
            // 
            this.comboCpDischargeCutoffVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "CutVolt", true));
            this.comboCpDischargeCutoffVolt.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCpDischargeCutoffVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCpDischargeCutoffVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCpDischargeCutoffVolt, "comboCpDischargeCutoffVolt");
            this.comboCpDischargeCutoffVolt.KiBind = this.bsDisCP;
            this.comboCpDischargeCutoffVolt.Name = "comboCpDischargeCutoffVolt";
            this.comboCpDischargeCutoffVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCpDischargeCutoffVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCpDischargeCutoffVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCpDischargeCutoffVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCpDischargeCutoffVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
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
            // labelCpDischargeCutoffVolt
            // 
            resources.ApplyResources(this.labelCpDischargeCutoffVolt, "labelCpDischargeCutoffVolt");
            this.epDisCP.SetIconAlignment(this.labelCpDischargeCutoffVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCpDischargeCutoffVolt.IconAlignment"))));
            this.labelCpDischargeCutoffVolt.Name = "labelCpDischargeCutoffVolt";
            // 
            // comboCpDischargeCapaVolt
            // 
            this.comboCpDischargeCapaVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDisCP, "CapaVolt", true));
            this.comboCpDischargeCapaVolt.FormattingEnabled = true;
            this.epDisCP.SetIconAlignment(this.comboCpDischargeCapaVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCpDischargeCapaVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCpDischargeCapaVolt, "comboCpDischargeCapaVolt");
            this.comboCpDischargeCapaVolt.KiBind = this.bsDisCP;
            this.comboCpDischargeCapaVolt.Name = "comboCpDischargeCapaVolt";
            this.comboCpDischargeCapaVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCpDischargeCapaVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCpDischargeCapaVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCpDischargeCapaVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCpDischargeCapaVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCpDischargeCapaVolt
            // 
            resources.ApplyResources(this.labelCpDischargeCapaVolt, "labelCpDischargeCapaVolt");
            this.epDisCP.SetIconAlignment(this.labelCpDischargeCapaVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCpDischargeCapaVolt.IconAlignment"))));
            this.labelCpDischargeCapaVolt.Name = "labelCpDischargeCapaVolt";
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
            this.checkMinTemp.CheckedChanged += new System.EventHandler(this.checkCpDischarge_CheckedChanged);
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
            this.groupCpDischarge.Controls.Add(this.chkJudgeLifeEnable);
            this.groupCpDischarge.Controls.Add(this.comboCpDischargeLimitCurr);
            this.groupCpDischarge.Controls.Add(this.comboCpDischargePower);
            this.groupCpDischarge.Controls.Add(this.labelCpDischargeLimitCurr);
            this.groupCpDischarge.Controls.Add(this.labelCpDischargePower);
            this.epDisCP.SetIconAlignment(this.groupCpDischarge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCpDischarge.IconAlignment"))));
            resources.ApplyResources(this.groupCpDischarge, "groupCpDischarge");
            this.groupCpDischarge.Name = "groupCpDischarge";
            this.groupCpDischarge.TabStop = false;
            // 
            // chkJudgeLifeEnable
            // 
            resources.ApplyResources(this.chkJudgeLifeEnable, "chkJudgeLifeEnable");
            this.chkJudgeLifeEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsDisCP, "JudgeLifeEnable", true));
            this.epDisCP.SetIconAlignment(this.chkJudgeLifeEnable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkJudgeLifeEnable.IconAlignment"))));
            this.chkJudgeLifeEnable.Name = "chkJudgeLifeEnable";
            this.chkJudgeLifeEnable.UseVisualStyleBackColor = true;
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelProfileDisCP);
            this.epDisCP.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.Name = "UiProfileDisCP";
            this.Load += new System.EventHandler(this.UiProfileDisCP_Load);
            this.panelProfileDisCP.ResumeLayout(false);
            this.panelProfileDisCP.PerformLayout();
            this.groupCpDischargeEnd.ResumeLayout(false);
            this.groupCpDischargeEnd.PerformLayout();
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

        /// <summary>
        /// measSetting and spec go to the base class. modelID, voltRange and dVal are used only to
        /// build the ProfileDisCP.
        /// </summary>
        public UiProfileDisCP(
            Int32 modelID,
            MelmeVo.Spec spec,
            MelmeVo.enumVoltRange voltRange,
            Double dVal,
            Op01Measure[] measSetting
            )
            : base(measSetting, spec)
        {
            // Set before the expansion panels are initialised, because the second panel receives
            // this type.
            type = MelmeVo.enumProfileType.PROFILE_DIS_CP;

            // All control fields are null until this runs, so nothing above it may touch them.
            InitializeComponent();

            // The binding source must point at the new profile before the expansion panels are
            // initialised and the combos are registered.
            _UiProfile.Bs = this.bsDisCP;
            // The profile is built with the IDTable singleton, and this same instance later feeds
            // SetToolTip.
            ProfileDisCP pwrCon = new ProfileDisCP(modelID, voltRange, dVal, MelmeVo.IDTable.Singleton);
            _UiProfile.Profile =pwrCon;

            _UiProfile.Bs.DataSource = _UiProfile.Profile;

            // The first panel gets this control, the shared _UiProfile and opMeasSetting.
            this.uiProfileEx1Min.Init(this, _UiProfile, this.opMeasSetting);

            // Reads global state through Program.Condition. If any link in that chain is null,
            // construction throws a NullReferenceException.
            this.uiProfileEx2Min.Init(this, Program.Condition.btProtectionAndOptions.ProtectSL01.Op03Pfx, type);

            // All ten HistoryCombo fields are registered here. A combo added later must be listed
            // here too to take part in whatever _UiProfile does with this list.
            _UiProfile.HistoryCombos.Add(this.comboCpDischargePower);
            _UiProfile.HistoryCombos.Add(this.comboCpDischargeLimitCurr);
            _UiProfile.HistoryCombos.Add(this.comboCpDischargeTime);
            _UiProfile.HistoryCombos.Add(this.comboCpDischargeCutoffVolt);
            _UiProfile.HistoryCombos.Add(this.comboCpDischargeCapaVolt);
            _UiProfile.HistoryCombos.Add(this.comboCpDischargeRestTime);
            _UiProfile.HistoryCombos.Add(this.comboCpDischargeRestMinTemp);
            _UiProfile.HistoryCombos.Add(this.comboCurrCapa);
            _UiProfile.HistoryCombos.Add(this.comboMaxTemp);
            _UiProfile.HistoryCombos.Add(this.comboUnbMargin);

            // Resolves the roaming application data folder for the current user.
            string tmp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The entry history for these combos is kept under the user's roaming application data
            // folder.
            _UiProfile.SetFileName(tmp + @"\Dorvatix\SD007-BPC_V2\ProfileDisCP.xml");

            // Setting Checked to true and then false forces CheckedChanged to fire even when the
            // box already starts unchecked, so the linked combos and radio buttons begin disabled
            // to match.
            this.checkCurrCapa.Checked = true;
            this.checkCurrCapa.Checked = false;

            // After each true/false pair runs the shared handler, all three limit combos and both
            // radio buttons start disabled.
            this.checkMaxTemp.Checked = true;
            this.checkMaxTemp.Checked = false;

            this.checkMinTemp.Checked = true;
            this.checkMinTemp.Checked = false;

            // Tooltip text comes from the profile's own descriptors, so it matches the instance
            // the controls are bound to.
            SetToolTip(pwrCon);
        }

        public override void History_Enter(object sender, EventArgs e)
        {
            HistoryCombo senderCom = (HistoryCombo)sender;
        }

        public override void History_KeyDown(object sender, KeyEventArgs e)
        {
            HistoryCombo senderCom = (HistoryCombo)sender;

            // Return commits the typed text: AddText records it in the history, EndEdit pushes it
            // into the profile, and ResetBindings(false) refreshes the controls with the values
            // now held by the profile.
            if (e.KeyCode == Keys.Return)
            {
                // Return commits the typed text.
                senderCom.AddText();
                senderCom.KiBind.EndEdit();
                senderCom.KiBind.ResetBindings(false);
            }
        }

        /// <summary>
        /// Typing -12.5 or 3,5 passes every key, while a letter such as V is swallowed.
        /// char.IsNumber also accepts other Unicode numeric characters.
        /// </summary>
        public override void History_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits plus ',', '-', '.' and ':' pass, so negative and fractional values can be
            // typed; all other characters are dropped.
            if (!char.IsNumber(e.KeyChar) &&
                (e.KeyChar != ',') &&
                (e.KeyChar != '-') &&
                (e.KeyChar != '.') &&
                (e.KeyChar != ':'))
            {
                // Backspace and Enter must still pass, or the field cannot be edited or confirmed.
                if (e.KeyChar == (char)Keys.Back) { return; }               // BackSpace
                if (e.KeyChar == (char)Keys.Enter) { return; }              // Enter
                // Setting Handled keeps the character out of the combo's text.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typing 01:30 passes, while '-' or '.' is swallowed here, unlike in History_KeyPress.
        /// </summary>
        public override void History_TimeKeyPress(object sender, KeyPressEventArgs e)
        {
            // Time fields accept only digits and ':'.
            if ((!char.IsNumber(e.KeyChar)) &&
                (e.KeyChar != ':'))
            {
                if (e.KeyChar == (char)Keys.Back) { return; }                 // BackSpace
                if (e.KeyChar == (char)Keys.Enter) { return; }                // Enter
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the field commits exactly as Return does, so a value is stored even when it was
        /// never confirmed with Enter.
        /// </summary>
        public override void History_Leave(object sender, EventArgs e)
        {
            // The cast throws if this handler is attached to anything other than a HistoryCombo.
            HistoryCombo senderCom = (HistoryCombo)sender;
            senderCom.AddText();
            senderCom.KiBind.EndEdit();
            senderCom.KiBind.ResetBindings(false);
        }

        public override void History_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike Return and Leave, a selection neither calls AddText nor refreshes the
            // bindings afterwards.
            HistoryCombo senderCom = (HistoryCombo)sender;
            // The binding is on Text, so the chosen item is copied into Text before EndEdit
            // commits it; items must be strings for this cast.
            senderCom.Text = (string)senderCom.SelectedItem;
            senderCom.KiBind.EndEdit();
        }

        /// <summary>
        /// Each combo gets the message from the profile descriptor that matches the field it edits.
        /// The checkboxes and radio buttons get no tooltip.
        /// </summary>
        private void SetToolTip(ProfileDisCP profile)
        {
            toolTip1.SetToolTip(comboCpDischargePower, profile.KiDchgPower.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeLimitCurr, profile.KiDchgCurrent.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeTime, profile.KiDchgTime.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeCutoffVolt, profile.KiCutVolt.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeCapaVolt, profile.KiCapaVolt.GetToolTipMessage());
            toolTip1.SetToolTip(comboMaxTemp, profile.KiDchgMaxTemp.GetToolTipMessage());
            toolTip1.SetToolTip(comboCurrCapa, profile.KiCurrentCapacity.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeRestTime, profile.KiDchgRestTime.GetToolTipMessage());
            toolTip1.SetToolTip(comboCpDischargeRestMinTemp, profile.KiDchgRestTemp.GetToolTipMessage());
            toolTip1.SetToolTip(comboUnbMargin, profile.KiUnbMargin.GetToolTipMessage());
        }

        private void checkItEnable_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by all three checkboxes, so every dependent control is recomputed whichever box
        /// changed.
        /// </summary>
        private void checkCpDischarge_CheckedChanged(object sender, EventArgs e)
        {
            // Each limit combo is usable only while its own checkbox is ticked.
            comboCpDischargeRestMinTemp.Enabled = checkMinTemp.Checked;
            comboMaxTemp.Enabled = checkMaxTemp.Checked;
            comboCurrCapa.Enabled = checkCurrCapa.Checked;
            // The extend and shorten rest choices are usable only while the minimum rest
            // temperature limit is on.
            rdoExtendRest.Enabled = checkMinTemp.Checked;
            rdoShort.Enabled = checkMinTemp.Checked;
        }

        /// <summary>
        /// Read-only cells are applied on Load, once the grids of both panels exist.
        /// </summary>
        private void UiProfileDisCP_Load(object sender, EventArgs e)
        {
            // Both panels are set here, so their read-only state is in place before the control is
            // first shown.
            this.uiProfileEx1Min.SetCellReadOnly();
            this.uiProfileEx2Min.SetCellReadOnly();
        }
    }
}
