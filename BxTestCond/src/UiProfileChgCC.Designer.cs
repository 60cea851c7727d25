using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using MelmeVo;
using ConditionModel;
using JRO;

namespace BxTestCond
{
    partial class UiProfileChgCC
    {
        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileChgCC));
            this.panelCCChg = new System.Windows.Forms.Panel();
            this.groupCcChargeEnd = new System.Windows.Forms.GroupBox();
            this.panelCcChargeEndCell = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabExp1 = new System.Windows.Forms.TabPage();
            this.uiProfileEx1Max = new BxTestCond.UiProfileEx1Max();
            this.tabExp2 = new System.Windows.Forms.TabPage();
            this.uiProfileEx2Max = new BxTestCond.UiProfileEx2Max();
            this.panelCopyBtnBase = new System.Windows.Forms.Panel();
            this.labelUnbMgn = new System.Windows.Forms.Label();
            this.comboUnbalanceMargin = new BxTestCond.HistoryCombo();
            this.bsChgCC = new System.Windows.Forms.BindingSource(this.components);
            this.panelprofCcChgLeft = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboCcChargeEnd_dVMaskTime = new BxTestCond.HistoryCombo();
            this.comboCcChargeEnd_dV = new BxTestCond.HistoryCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.checkCcChargeEnd_dV = new System.Windows.Forms.CheckBox();
            this.labelCcChargeMaxVolt = new System.Windows.Forms.Label();
            this.comboCcChargeEndMaxTemp = new BxTestCond.HistoryCombo();
            this.comboCcChargeEnd_dTdt = new BxTestCond.HistoryCombo();
            this.checkCcChargeEnd_dTdt = new System.Windows.Forms.CheckBox();
            this.checkCcChargeEndMaxTemp = new System.Windows.Forms.CheckBox();
            this.comboCcChargeEndMaxVolt = new BxTestCond.HistoryCombo();
            this.comboCcChargeTime = new BxTestCond.HistoryCombo();
            this.labelCcChargeTime = new System.Windows.Forms.Label();
            this.groupCcChargeRest = new System.Windows.Forms.GroupBox();
            this.rdoShort = new System.Windows.Forms.RadioButton();
            this.rdoExtendRest = new System.Windows.Forms.RadioButton();
            this.checkEnableMinTemp = new System.Windows.Forms.CheckBox();
            this.comboCcChargeRestMinTemp = new BxTestCond.HistoryCombo();
            this.comboCcChargeRestTime = new BxTestCond.HistoryCombo();
            this.labelCcChargeRestTime = new System.Windows.Forms.Label();
            this.groupCcCharge = new System.Windows.Forms.GroupBox();
            this.comboCcChargeCurrent = new BxTestCond.HistoryCombo();
            this.labelCcChargeCurrent = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.epChgCC = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelCCChg.SuspendLayout();
            this.groupCcChargeEnd.SuspendLayout();
            this.panelCcChargeEndCell.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabExp1.SuspendLayout();
            this.tabExp2.SuspendLayout();
            this.panelCopyBtnBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsChgCC)).BeginInit();
            this.panelprofCcChgLeft.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupCcChargeRest.SuspendLayout();
            this.groupCcCharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epChgCC)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCCChg
            // 
            resources.ApplyResources(this.panelCCChg, "panelCCChg");
            this.panelCCChg.Controls.Add(this.groupCcChargeEnd);
            this.panelCCChg.Controls.Add(this.panel1);
            this.epChgCC.SetIconAlignment(this.panelCCChg, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCCChg.IconAlignment"))));
            this.panelCCChg.Name = "panelCCChg";
            // 
            // groupCcChargeEnd
            // 
            resources.ApplyResources(this.groupCcChargeEnd, "groupCcChargeEnd");
            this.groupCcChargeEnd.BackColor = System.Drawing.Color.Transparent;
            this.groupCcChargeEnd.Controls.Add(this.panelCcChargeEndCell);
            this.groupCcChargeEnd.Controls.Add(this.panelprofCcChgLeft);
            this.epChgCC.SetIconAlignment(this.groupCcChargeEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCcChargeEnd.IconAlignment"))));
            this.groupCcChargeEnd.Name = "groupCcChargeEnd";
            this.groupCcChargeEnd.TabStop = false;
            // 
            // panelCcChargeEndCell
            // 
            this.panelCcChargeEndCell.Controls.Add(this.tabControl1);
            this.panelCcChargeEndCell.Controls.Add(this.panelCopyBtnBase);
            resources.ApplyResources(this.panelCcChargeEndCell, "panelCcChargeEndCell");
            this.epChgCC.SetIconAlignment(this.panelCcChargeEndCell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCcChargeEndCell.IconAlignment"))));
            this.panelCcChargeEndCell.Name = "panelCcChargeEndCell";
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
            this.tabExp1.Controls.Add(this.uiProfileEx1Max);
            resources.ApplyResources(this.tabExp1, "tabExp1");
            this.tabExp1.Name = "tabExp1";
            this.tabExp1.UseVisualStyleBackColor = true;
            // 
            // uiProfileEx1Max
            // 
            resources.ApplyResources(this.uiProfileEx1Max, "uiProfileEx1Max");
            this.uiProfileEx1Max.Name = "uiProfileEx1Max";
            // 
            // tabExp2
            // 
            this.tabExp2.Controls.Add(this.uiProfileEx2Max);
            resources.ApplyResources(this.tabExp2, "tabExp2");
            this.tabExp2.Name = "tabExp2";
            this.tabExp2.UseVisualStyleBackColor = true;
            // 
            // uiProfileEx2Max
            // 
            resources.ApplyResources(this.uiProfileEx2Max, "uiProfileEx2Max");
            this.uiProfileEx2Max.Name = "uiProfileEx2Max";
            // 
            // panelCopyBtnBase
            // 
            this.panelCopyBtnBase.Controls.Add(this.labelUnbMgn);
            this.panelCopyBtnBase.Controls.Add(this.comboUnbalanceMargin);
            resources.ApplyResources(this.panelCopyBtnBase, "panelCopyBtnBase");
            this.epChgCC.SetIconAlignment(this.panelCopyBtnBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCopyBtnBase.IconAlignment"))));
            this.panelCopyBtnBase.Name = "panelCopyBtnBase";
            // 
            // labelUnbMgn
            // 
            resources.ApplyResources(this.labelUnbMgn, "labelUnbMgn");
            this.epChgCC.SetIconAlignment(this.labelUnbMgn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUnbMgn.IconAlignment"))));
            this.labelUnbMgn.Name = "labelUnbMgn";
            // 
            // comboUnbalanceMargin
            // 
            this.comboUnbalanceMargin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "UnbMargin", true));
            this.comboUnbalanceMargin.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboUnbalanceMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboUnbalanceMargin.IconAlignment"))));
            resources.ApplyResources(this.comboUnbalanceMargin, "comboUnbalanceMargin");
            this.comboUnbalanceMargin.KiBind = this.bsChgCC;
            this.comboUnbalanceMargin.Name = "comboUnbalanceMargin";
            this.comboUnbalanceMargin.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboUnbalanceMargin.Leave += new System.EventHandler(this.History_Leave);
            this.comboUnbalanceMargin.Enter += new System.EventHandler(this.History_Enter);
            this.comboUnbalanceMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboUnbalanceMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // bsChgCC
            // 
            this.bsChgCC.DataSource = typeof(ConditionModel.ProfileChgCC);
            // 
            // panelprofCcChgLeft
            // 
            this.panelprofCcChgLeft.Controls.Add(this.groupBox1);
            this.panelprofCcChgLeft.Controls.Add(this.labelCcChargeMaxVolt);
            this.panelprofCcChgLeft.Controls.Add(this.comboCcChargeEndMaxTemp);
            this.panelprofCcChgLeft.Controls.Add(this.comboCcChargeEnd_dTdt);
            this.panelprofCcChgLeft.Controls.Add(this.checkCcChargeEnd_dTdt);
            this.panelprofCcChgLeft.Controls.Add(this.checkCcChargeEndMaxTemp);
            this.panelprofCcChgLeft.Controls.Add(this.comboCcChargeEndMaxVolt);
            this.panelprofCcChgLeft.Controls.Add(this.comboCcChargeTime);
            this.panelprofCcChgLeft.Controls.Add(this.labelCcChargeTime);
            resources.ApplyResources(this.panelprofCcChgLeft, "panelprofCcChgLeft");
            this.epChgCC.SetIconAlignment(this.panelprofCcChgLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelprofCcChgLeft.IconAlignment"))));
            this.panelprofCcChgLeft.Name = "panelprofCcChgLeft";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboCcChargeEnd_dVMaskTime);
            this.groupBox1.Controls.Add(this.comboCcChargeEnd_dV);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkCcChargeEnd_dV);
            this.epChgCC.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.epChgCC.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.label2.Name = "label2";
            // 
            // comboCcChargeEnd_dVMaskTime
            // 
            this.comboCcChargeEnd_dVMaskTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "DeltaVoltMaskTime", true));
            this.comboCcChargeEnd_dVMaskTime.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboCcChargeEnd_dVMaskTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcChargeEnd_dVMaskTime.IconAlignment"))));
            resources.ApplyResources(this.comboCcChargeEnd_dVMaskTime, "comboCcChargeEnd_dVMaskTime");
            this.comboCcChargeEnd_dVMaskTime.KiBind = this.bsChgCC;
            this.comboCcChargeEnd_dVMaskTime.Name = "comboCcChargeEnd_dVMaskTime";
            this.comboCcChargeEnd_dVMaskTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcChargeEnd_dVMaskTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcChargeEnd_dVMaskTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcChargeEnd_dVMaskTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcChargeEnd_dVMaskTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCcChargeEnd_dV
            // 
            this.comboCcChargeEnd_dV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "DeltaVolt", true));
            this.comboCcChargeEnd_dV.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboCcChargeEnd_dV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcChargeEnd_dV.IconAlignment"))));
            resources.ApplyResources(this.comboCcChargeEnd_dV, "comboCcChargeEnd_dV");
            this.comboCcChargeEnd_dV.KiBind = this.bsChgCC;
            this.comboCcChargeEnd_dV.Name = "comboCcChargeEnd_dV";
            this.comboCcChargeEnd_dV.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcChargeEnd_dV.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcChargeEnd_dV.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcChargeEnd_dV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcChargeEnd_dV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.epChgCC.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.label1.Name = "label1";
            // 
            // checkCcChargeEnd_dV
            // 
            resources.ApplyResources(this.checkCcChargeEnd_dV, "checkCcChargeEnd_dV");
            this.checkCcChargeEnd_dV.BackColor = System.Drawing.SystemColors.Window;
            this.checkCcChargeEnd_dV.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCC, "EnableDeltaVolt", true));
            this.epChgCC.SetIconAlignment(this.checkCcChargeEnd_dV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCcChargeEnd_dV.IconAlignment"))));
            this.checkCcChargeEnd_dV.Name = "checkCcChargeEnd_dV";
            this.checkCcChargeEnd_dV.UseVisualStyleBackColor = false;
            this.checkCcChargeEnd_dV.CheckedChanged += new System.EventHandler(this.checkCcChg_CheckedChanged);
            // 
            // labelCcChargeMaxVolt
            // 
            resources.ApplyResources(this.labelCcChargeMaxVolt, "labelCcChargeMaxVolt");
            this.epChgCC.SetIconAlignment(this.labelCcChargeMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCcChargeMaxVolt.IconAlignment"))));
            this.labelCcChargeMaxVolt.Name = "labelCcChargeMaxVolt";
            // 
            // comboCcChargeEndMaxTemp
            // 
            this.comboCcChargeEndMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "ChgMaxTemp", true));
            this.comboCcChargeEndMaxTemp.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboCcChargeEndMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcChargeEndMaxTemp.IconAlignment"))));
            resources.ApplyResources(this.comboCcChargeEndMaxTemp, "comboCcChargeEndMaxTemp");
            this.comboCcChargeEndMaxTemp.KiBind = this.bsChgCC;
            this.comboCcChargeEndMaxTemp.Name = "comboCcChargeEndMaxTemp";
            this.comboCcChargeEndMaxTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcChargeEndMaxTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcChargeEndMaxTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcChargeEndMaxTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcChargeEndMaxTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCcChargeEnd_dTdt
            // 
            this.comboCcChargeEnd_dTdt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "DeltaTemp", true));
            this.comboCcChargeEnd_dTdt.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboCcChargeEnd_dTdt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcChargeEnd_dTdt.IconAlignment"))));
            resources.ApplyResources(this.comboCcChargeEnd_dTdt, "comboCcChargeEnd_dTdt");
            this.comboCcChargeEnd_dTdt.KiBind = this.bsChgCC;
            this.comboCcChargeEnd_dTdt.Name = "comboCcChargeEnd_dTdt";
            this.comboCcChargeEnd_dTdt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcChargeEnd_dTdt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcChargeEnd_dTdt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcChargeEnd_dTdt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcChargeEnd_dTdt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // checkCcChargeEnd_dTdt
            // 
            resources.ApplyResources(this.checkCcChargeEnd_dTdt, "checkCcChargeEnd_dTdt");
            this.checkCcChargeEnd_dTdt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCC, "EnableDeltaTemp", true));
            this.epChgCC.SetIconAlignment(this.checkCcChargeEnd_dTdt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCcChargeEnd_dTdt.IconAlignment"))));
            this.checkCcChargeEnd_dTdt.Name = "checkCcChargeEnd_dTdt";
            this.checkCcChargeEnd_dTdt.UseVisualStyleBackColor = true;
            this.checkCcChargeEnd_dTdt.CheckedChanged += new System.EventHandler(this.checkCcChg_CheckedChanged);
            // 
            // checkCcChargeEndMaxTemp
            // 
            resources.ApplyResources(this.checkCcChargeEndMaxTemp, "checkCcChargeEndMaxTemp");
            this.checkCcChargeEndMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCC, "EnableChgMaxTemp", true));
            this.epChgCC.SetIconAlignment(this.checkCcChargeEndMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCcChargeEndMaxTemp.IconAlignment"))));
            this.checkCcChargeEndMaxTemp.Name = "checkCcChargeEndMaxTemp";
            this.checkCcChargeEndMaxTemp.UseVisualStyleBackColor = true;
            this.checkCcChargeEndMaxTemp.CheckedChanged += new System.EventHandler(this.checkCcChg_CheckedChanged);
            // 
            // comboCcChargeEndMaxVolt
            // 
            this.comboCcChargeEndMaxVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "MaxVolt", true));
            this.comboCcChargeEndMaxVolt.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboCcChargeEndMaxVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcChargeEndMaxVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCcChargeEndMaxVolt, "comboCcChargeEndMaxVolt");
            this.comboCcChargeEndMaxVolt.KiBind = this.bsChgCC;
            this.comboCcChargeEndMaxVolt.Name = "comboCcChargeEndMaxVolt";
            this.comboCcChargeEndMaxVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcChargeEndMaxVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcChargeEndMaxVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcChargeEndMaxVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcChargeEndMaxVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCcChargeTime
            // 
            this.comboCcChargeTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "ChgTime", true));
            this.comboCcChargeTime.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboCcChargeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcChargeTime.IconAlignment"))));
            resources.ApplyResources(this.comboCcChargeTime, "comboCcChargeTime");
            this.comboCcChargeTime.KiBind = this.bsChgCC;
            this.comboCcChargeTime.Name = "comboCcChargeTime";
            this.comboCcChargeTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcChargeTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcChargeTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcChargeTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCcChargeTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCcChargeTime
            // 
            resources.ApplyResources(this.labelCcChargeTime, "labelCcChargeTime");
            this.epChgCC.SetIconAlignment(this.labelCcChargeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCcChargeTime.IconAlignment"))));
            this.labelCcChargeTime.Name = "labelCcChargeTime";
            // 
            // groupCcChargeRest
            // 
            this.groupCcChargeRest.BackColor = System.Drawing.Color.Transparent;
            this.groupCcChargeRest.Controls.Add(this.rdoShort);
            this.groupCcChargeRest.Controls.Add(this.rdoExtendRest);
            this.groupCcChargeRest.Controls.Add(this.checkEnableMinTemp);
            this.groupCcChargeRest.Controls.Add(this.comboCcChargeRestMinTemp);
            this.groupCcChargeRest.Controls.Add(this.comboCcChargeRestTime);
            this.groupCcChargeRest.Controls.Add(this.labelCcChargeRestTime);
            resources.ApplyResources(this.groupCcChargeRest, "groupCcChargeRest");
            this.epChgCC.SetIconAlignment(this.groupCcChargeRest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCcChargeRest.IconAlignment"))));
            this.groupCcChargeRest.Name = "groupCcChargeRest";
            this.groupCcChargeRest.TabStop = false;
            // 
            // rdoShort
            // 
            resources.ApplyResources(this.rdoShort, "rdoShort");
            this.rdoShort.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCC, "EnableShortenRestTime", true));
            this.epChgCC.SetIconAlignment(this.rdoShort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoShort.IconAlignment"))));
            this.rdoShort.Name = "rdoShort";
            this.rdoShort.TabStop = true;
            this.rdoShort.UseVisualStyleBackColor = true;
            // 
            // rdoExtendRest
            // 
            resources.ApplyResources(this.rdoExtendRest, "rdoExtendRest");
            this.rdoExtendRest.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCC, "EnableExtendRestTime", true));
            this.epChgCC.SetIconAlignment(this.rdoExtendRest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdoExtendRest.IconAlignment"))));
            this.rdoExtendRest.Name = "rdoExtendRest";
            this.rdoExtendRest.TabStop = true;
            this.rdoExtendRest.UseVisualStyleBackColor = true;
            // 
            // checkEnableMinTemp
            // 
            resources.ApplyResources(this.checkEnableMinTemp, "checkEnableMinTemp");
            this.checkEnableMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCC, "EnableChgRestTemp", true));
            this.epChgCC.SetIconAlignment(this.checkEnableMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableMinTemp.IconAlignment"))));
            this.checkEnableMinTemp.Name = "checkEnableMinTemp";
            this.checkEnableMinTemp.UseVisualStyleBackColor = true;
            this.checkEnableMinTemp.CheckedChanged += new System.EventHandler(this.checkCcChg_CheckedChanged);
            // 
            // comboCcChargeRestMinTemp
            // 
            this.comboCcChargeRestMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "ChgRestTemp", true));
            this.comboCcChargeRestMinTemp.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboCcChargeRestMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcChargeRestMinTemp.IconAlignment"))));
            resources.ApplyResources(this.comboCcChargeRestMinTemp, "comboCcChargeRestMinTemp");
            this.comboCcChargeRestMinTemp.KiBind = this.bsChgCC;
            this.comboCcChargeRestMinTemp.Name = "comboCcChargeRestMinTemp";
            this.comboCcChargeRestMinTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcChargeRestMinTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcChargeRestMinTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcChargeRestMinTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcChargeRestMinTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCcChargeRestTime
            // 
            this.comboCcChargeRestTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "ChgRestTime", true));
            this.comboCcChargeRestTime.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboCcChargeRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcChargeRestTime.IconAlignment"))));
            resources.ApplyResources(this.comboCcChargeRestTime, "comboCcChargeRestTime");
            this.comboCcChargeRestTime.KiBind = this.bsChgCC;
            this.comboCcChargeRestTime.Name = "comboCcChargeRestTime";
            this.comboCcChargeRestTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcChargeRestTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcChargeRestTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcChargeRestTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCcChargeRestTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCcChargeRestTime
            // 
            resources.ApplyResources(this.labelCcChargeRestTime, "labelCcChargeRestTime");
            this.epChgCC.SetIconAlignment(this.labelCcChargeRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCcChargeRestTime.IconAlignment"))));
            this.labelCcChargeRestTime.Name = "labelCcChargeRestTime";
            // 
            // groupCcCharge
            // 
            this.groupCcCharge.BackColor = System.Drawing.Color.Transparent;
            this.groupCcCharge.Controls.Add(this.comboCcChargeCurrent);
            this.groupCcCharge.Controls.Add(this.labelCcChargeCurrent);
            resources.ApplyResources(this.groupCcCharge, "groupCcCharge");
            this.epChgCC.SetIconAlignment(this.groupCcCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCcCharge.IconAlignment"))));
            this.groupCcCharge.Name = "groupCcCharge";
            this.groupCcCharge.TabStop = false;
            // 
            // comboCcChargeCurrent
            // 
            this.comboCcChargeCurrent.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCC, "ChgCurrent", true));
            this.comboCcChargeCurrent.FormattingEnabled = true;
            this.epChgCC.SetIconAlignment(this.comboCcChargeCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCcChargeCurrent.IconAlignment"))));
            resources.ApplyResources(this.comboCcChargeCurrent, "comboCcChargeCurrent");
            this.comboCcChargeCurrent.KiBind = this.bsChgCC;
            this.comboCcChargeCurrent.Name = "comboCcChargeCurrent";
            this.comboCcChargeCurrent.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCcChargeCurrent.Leave += new System.EventHandler(this.History_Leave);
            this.comboCcChargeCurrent.Enter += new System.EventHandler(this.History_Enter);
            this.comboCcChargeCurrent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCcChargeCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCcChargeCurrent
            // 
            resources.ApplyResources(this.labelCcChargeCurrent, "labelCcChargeCurrent");
            this.epChgCC.SetIconAlignment(this.labelCcChargeCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCcChargeCurrent.IconAlignment"))));
            this.labelCcChargeCurrent.Name = "labelCcChargeCurrent";
            // 
            // epChgCC
            // 
            this.epChgCC.ContainerControl = this;
            this.epChgCC.DataSource = this.bsChgCC;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupCcCharge);
            this.panel1.Controls.Add(this.groupCcChargeRest);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // UiProfileChgCC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCCChg);
            this.epChgCC.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.Name = "UiProfileChgCC";
            this.Load += new System.EventHandler(this.UiProfileChgCC_Load);
            this.panelCCChg.ResumeLayout(false);
            this.panelCCChg.PerformLayout();
            this.groupCcChargeEnd.ResumeLayout(false);
            this.panelCcChargeEndCell.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabExp1.ResumeLayout(false);
            this.tabExp2.ResumeLayout(false);
            this.panelCopyBtnBase.ResumeLayout(false);
            this.panelCopyBtnBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsChgCC)).EndInit();
            this.panelprofCcChgLeft.ResumeLayout(false);
            this.panelprofCcChgLeft.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupCcChargeRest.ResumeLayout(false);
            this.groupCcChargeRest.PerformLayout();
            this.groupCcCharge.ResumeLayout(false);
            this.groupCcCharge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epChgCC)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel panelCCChg;
        private GroupBox groupCcCharge;
        private Label labelCcChargeCurrent;
        private GroupBox groupCcChargeRest;
        private Label labelCcChargeRestTime;
        private Panel panelCcChargeEndCell;
        private Panel panelCopyBtnBase;
        private Label labelCcChargeTime;
        public CheckBox checkCcChargeEndMaxTemp;

        public CheckBox checkCcChargeEnd_dTdt;
        public CheckBox checkCcChargeEnd_dV;
        private HistoryCombo comboCcChargeCurrent;
        ErrorProvider epChgCC;
        private HistoryCombo comboCcChargeTime;
        private HistoryCombo comboCcChargeRestMinTemp;
        private HistoryCombo comboCcChargeRestTime;
        private HistoryCombo comboCcChargeEndMaxTemp;
        private HistoryCombo comboCcChargeEnd_dTdt;

        private HistoryCombo comboCcChargeEnd_dVMaskTime;
        private HistoryCombo comboCcChargeEnd_dV;
        private HistoryCombo comboCcChargeEndMaxVolt;
        public BindingSource bsChgCC;
        private Panel panelprofCcChgLeft;
        public GroupBox groupCcChargeEnd;
        private CheckBox checkEnableMinTemp;
        private Label label1;
        private Label labelCcChargeMaxVolt;
        private Label labelUnbMgn;
        private HistoryCombo comboUnbalanceMargin;
        private RadioButton rdoShort;
        private RadioButton rdoExtendRest;
        private ToolTip toolTip1;
        private GroupBox groupBox1;
        private Label label2;
        private UiProfileEx1Max uiProfileEx1Max;
        private TabControl tabControl1;
        private TabPage tabExp1;
        private TabPage tabExp2;
        private UiProfileEx2Max uiProfileEx2Max;
        private Panel panel1;
    }
}
