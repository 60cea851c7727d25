/*
 * A WinForms control edits one CCCV charge profile. Every HistoryCombo, checkbox and radio button
 * binds through the one BindingSource to a ProfileChgCCCV made in the constructor, and the error
 * provider uses the same source. Typed or chosen text reaches the profile when a combo gets Enter,
 * loses focus or changes selection, and each path ends in EndEdit on the combo's KiBind. Checkbox
 * handlers enable or disable the matching combos, and the cell CV box also passes CellCVEnable to
 * the two sub-panels on the tab pages. The constructor runs InitializeComponent, binds the
 * profile, calls Init on both sub-panels and sets tooltips. Load and Op03RowsAddEvent then keep
 * the cell CV box in step with whether either sub-panel has an enabled group.
 */
namespace BxTestCond
{
    using MelmeVo;
    using ConditionModel;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Derives from AbstractUiProfile, whose _UiProfile holder carries the binding source, the
    /// profile, the history combo list and the history file name used below.
    /// </summary>
    public class UiProfileChgCCCV : AbstractUiProfile
    {
        private IContainer components;
        /// <summary>
        /// The single binding source for this control; each combo's KiBind points at it, so EndEdit
        /// from any combo applies pending edits to the current profile.
        /// </summary>
        private BindingSource bsChgCCCV;
        private CheckBox checkCccvChargeCellCvVoltMax;
        public CheckBox checkCccvChargeEndItCurr;
        public CheckBox checkCccvChargeEndMaxTemp;
        /// <summary>
        /// Bound to EnableChgRestTemp; besides its combo it also enables or disables both rest
        /// radio buttons.
        /// </summary>
        private CheckBox checkMinTemp;
        /// <summary>
        /// Bound to ChgCellCVVoltage and editable only while checkCccvChargeCellCvVoltMax is
        /// checked.
        /// </summary>
        private HistoryCombo comboCccvChargeCellCvVolt;
        private HistoryCombo comboCccvChargeCurrent;
        private HistoryCombo comboCccvChargeCvVolt;
        private HistoryCombo comboCccvChargeEndCvTime;
        private HistoryCombo comboCccvChargeEndItCurr;
        private HistoryCombo comboCccvChargeEndItTime;
        private HistoryCombo comboCccvChargeEndMaxTemp;
        private HistoryCombo comboCccvChargeRestMinTemp;
        private HistoryCombo comboCccvChargeRestTime;
        private HistoryCombo comboCccvChargeTime;
        /// <summary>
        /// Sits in panel5 next to the tab control holding the two sub-panels, and takes general
        /// character input, not time input.
        /// </summary>
        private HistoryCombo comboUnbMargin;
        /// <summary>
        /// Its DataSource is bsChgCCCV, so the icons it shows follow the bound data rather than
        /// being set by hand in this class.
        /// </summary>
        private ErrorProvider epChgCCCV;
        private GroupBox groupCccvCharge;
        private GroupBox groupCccvChargeEnd;
        private GroupBox groupCccvChargeRest;
        private GroupBox groupIt;
        private Label label1;
        private Label labelCccvChargeCurrent;
        private Label labelCccvChargeCvVolt;
        private Label labelCccvChargeRestTime;
        private Label labelItCurr;
        private Label labelItTime;
        private Label labelUnbMargin;
        public Label labelCccvChargeTime;
        private Panel panel1;
        private Panel panel5;
        private Panel panelCcCvEnd;
        private Panel panelGridCcCvEnd;
        private Panel panelUiProfileChgCCCV;
        /// <summary>
        /// rdoShort and rdoExtendRest bind to EnableShortenRestTime and EnableExtendRestTime;
        /// neither has its own handler here.
        /// </summary>
        private RadioButton rdoShort;
        private RadioButton rdoExtendRest;
        private TabControl tabControl1;
        private TabPage tabExp1;
        private UiProfileEx1Max uiProfileEx1Max;
        private TabPage tabExp2;
        private UiProfileEx2Max uiProfileEx2Max;
        private ToolTip toolTip1;

        /// <summary>
        /// Builds the CCCV profile for the given model and voltage range and binds every control to
        /// it.
        /// </summary>
        public UiProfileChgCCCV(int modelID, Spec spec, enumVoltRange voltRange, Op01Measure[] measSetting)
            : base(measSetting, spec)
        {
            // Set before anything else because the second sub-panel's Init receives this type
            // further down.
            this.type = enumProfileType.PROFILE_CHG_CC_CV;

            this.InitializeComponent();
            // The binding source must be attached before the profile becomes its DataSource. The
            // designer set only the ProfileChgCCCV type, and this instance replaces it.
            this._UiProfile.Bs = this.bsChgCCCV;

            ProfileChgCCCV profile = (ProfileChgCCCV)new ProfileChgCCCV(modelID, voltRange, IDTable.Singleton );
            // Kept on _UiProfile so the base class and the first sub-panel, which is handed
            // _UiProfile, work on this same instance.
            this._UiProfile.Profile = profile;

            // From this assignment on, each bound control reads its starting value from the new
            // profile.
            _UiProfile.Bs.DataSource = this._UiProfile.Profile;

            // Both sub-panels are created in InitializeComponent, so Init can only run after it.
            this.uiProfileEx1Max.Init(this, this._UiProfile, this.opMeasSetting);
            // The second sub-panel gets its Op03Pfx from the global Program.Condition protection
            // settings, not from this profile, together with the profile type.
            this.uiProfileEx2Max.Init(this, Program.Condition.btProtectionAndOptions.ProtectSL01.Op03Pfx, this.type);

            // GUIDの登録
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeCurrent);
            // Each of the eleven HistoryCombo fields is added exactly once; a combo left out would
            // be missing from the _UiProfile.HistoryCombos list.
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeCvVolt);
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeTime);
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeEndCvTime);
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeEndItCurr);
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeEndItTime);
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeEndMaxTemp);
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeRestTime);
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeRestMinTemp);
            _UiProfile.HistoryCombos.Add(this.comboUnbMargin);
            _UiProfile.HistoryCombos.Add(this.comboCccvChargeCellCvVolt);

            // ファイル名
            String appData;
            // GetFolderPath returns no trailing separator, which is why the file path below starts
            // with a backslash.
            appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // History is kept per user under the roaming application-data folder.
            this._UiProfile.SetFileName(appData + "\\Dorvatix\\SD007-BPC_V2\\ProfileChgCV.xml" );
            // Toggling on then off makes CheckedChanged fire even when the box already starts
            // unchecked, so the IT current and IT time combos start disabled. Setting false alone
            // would not raise the event.
            this.checkCccvChargeEndItCurr.Checked = true;
            this.checkCccvChargeEndItCurr.Checked = false;
            // Same toggle for the max-temperature box, so its combo and the rest controls get
            // their enabled state from the shared handler.
            this.checkCccvChargeEndMaxTemp.Checked = true;
            this.checkCccvChargeEndMaxTemp.Checked = false;
            

            this.checkCccvChargeCellCvVoltMax.Checked = false;
            // Setting Checked to false above raises no event if the box is already unchecked, so
            // the combo is disabled directly here.
            comboCccvChargeCellCvVolt.Enabled = false;


            // Runs after the profile exists, since each tooltip text comes from the matching
            // profile item.
            this.SetToolTip( profile );
      
        }


        /// <summary>
        /// コンボ入室時に呼び出されます
        /// </summary>
        public override void History_Enter(object sender, System.EventArgs e)
        {
            // The cast throws InvalidCastException if this handler is wired to anything but a
            // HistoryCombo; nothing else happens on enter.
            HistoryCombo hc = (HistoryCombo)sender;

        }
        /// <summary>
        /// コンボキー押下時に呼び出し
        /// </summary>
        public override void  History_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	    {
            HistoryCombo hc = (HistoryCombo)sender;

            // Only Return commits; every other key is left to the combo and to the KeyPress
            // filters.
            if (e.KeyCode == Keys.Return)
            {
                // Enter records the text in the history, EndEdit writes it into the profile, and
                // ResetBindings(false) reloads the bound controls with values only, not schema.
                hc.AddText();
                hc.KiBind.EndEdit();
                hc.KiBind.ResetBindings(false);
            }
        }
        /// <summary>
        /// 入力制御（文字）
        /// </summary>
        public override void  History_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
	    {
            // Digits, comma, minus, period and colon pass, and everything else is swallowed.
            // char.IsNumber also admits non-ASCII numeric characters.
            if (char.IsNumber(e.KeyChar)
                || e.KeyChar == ','
                || e.KeyChar == '-'
                || e.KeyChar == '.'
                || e.KeyChar == ':'
                )
            {   // none. 
            }
            else if (e.KeyChar == (char)System.Windows.Forms.Keys.Back)
            {
                // none.
            }
            else if (e.KeyChar == (char)System.Windows.Forms.Keys.Return)
            {
                // none.
            }
            else
            {
                // Marking the event handled keeps the character out of the text, so typing "a" or
                // "+" into a current field changes nothing, while Backspace and Return fall
                // through unfiltered.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 入力制御（時間）
        /// </summary>
        public override void History_TimeKeyPress(object sender, KeyPressEventArgs e)
        {
            // Time fields accept only digits and colon, so signs and decimals are rejected.
            if (Char.IsNumber(e.KeyChar) ||
                e.KeyChar == ':')
            {
                // none. 
            }
            else if( e.KeyChar == (char)System.Windows.Forms.Keys.Back )
            {
                // none.
            }
            else if (e.KeyChar == (char)System.Windows.Forms.Keys.Return)
            {
                // none.
            }
            else
            {
                // For example "1:30" can be typed, but typing "1.5" drops the period and yields
                // "15".
                e.Handled = true;
            }
        }
        /// <summary>
        /// コンボボックスリーブ時に呼び出されるメソッド
        /// </summary>
        public override void History_Leave(object sender, System.EventArgs e)
        {
            HistoryCombo hc = (HistoryCombo)sender;
            // Leaving a combo commits in the same order as pressing Enter, so a typed value is
            // kept even without Enter.
            hc.AddText();
            hc.KiBind.EndEdit();
            hc.KiBind.ResetBindings(false);

        }

        /// <summary>
        /// 値が変更されたら呼び出されるメソッド
        /// </summary>
        public override void History_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The cast assumes every history item is a string.
            HistoryCombo hc = (HistoryCombo)sender;
            // The chosen history item is copied into Text first, because the Text binding is what
            // EndEdit pushes to the profile.
            hc.Text = (String)hc.SelectedItem;
            // Unlike the Enter and Leave paths there is no ResetBindings here, so the other bound
            // controls are not reloaded by a selection.
            hc.KiBind.EndEdit();
        }


        /// <summary>
        /// ツールチップの設定
        /// </summary>
        private void SetToolTip( ProfileChgCCCV profile )
        {
            // Each combo gets the tooltip text of its matching profile item, and all eleven combos
            // are covered, including the cell CV and balance margin ones.
            toolTip1.SetToolTip( this.comboCccvChargeCurrent, profile.KiChgCurrent.GetToolTipMessage() );
            toolTip1.SetToolTip( this.comboCccvChargeCvVolt, profile.KiCVVolt.GetToolTipMessage() );
            toolTip1.SetToolTip( this.comboCccvChargeTime, profile.KiChgTime.GetToolTipMessage() );
            toolTip1.SetToolTip( this.comboCccvChargeEndCvTime, profile.KiCVTime.GetToolTipMessage() );
            toolTip1.SetToolTip( this.comboCccvChargeEndMaxTemp, profile.KiChgMaxTemp.GetToolTipMessage() );
            toolTip1.SetToolTip( this.comboCccvChargeEndItCurr, profile.KiITCurr.GetToolTipMessage() );
            toolTip1.SetToolTip( this.comboCccvChargeEndItTime, profile.KiITTime.GetToolTipMessage() );
            toolTip1.SetToolTip( this.comboCccvChargeRestTime, profile.KiChgRestTime.GetToolTipMessage() );
            toolTip1.SetToolTip( this.comboCccvChargeRestMinTemp, profile.KiChgRestTemp.GetToolTipMessage() );
            toolTip1.SetToolTip( this.comboUnbMargin, profile.KiUnbMargin.GetToolTipMessage() );
            toolTip1.SetToolTip(this.comboCccvChargeCellCvVolt, profile.KiChgCellCVVoltage.GetToolTipMessage());

        }

        /// <summary>
        /// EのチェックON/OFFにて入力制御
        /// </summary>
        private void checkCccvChargeEndItCurr_CheckedChanged(object sender, System.EventArgs e)
        {
            // One checkbox governs both the IT current and the IT time combo.
            this.comboCccvChargeEndItCurr.Enabled = this.checkCccvChargeEndItCurr.Checked;
            // Both IT combos take the same state, so one cannot be edited while the other is
            // locked.
            this.comboCccvChargeEndItTime.Enabled = this.checkCccvChargeEndItCurr.Checked;
        }

        /// <summary>
        /// チェックON/OFFにて入力制御
        /// </summary>
        private void checkCcCvChg_CheckedChanged(object sender, System.EventArgs e)
        {

            // Shared by the min-temp and max-temp boxes. Both states are recomputed whatever the
            // sender is. The two rest radio buttons follow the min-temp box only.
            this.comboCccvChargeRestMinTemp.Enabled = this.checkMinTemp.Checked;
            this.comboCccvChargeEndMaxTemp.Enabled = this.checkCccvChargeEndMaxTemp.Checked;

            // The radio buttons follow checkMinTemp only, not the max-temperature box, even when
            // the max-temperature box raised the event.
            this.rdoExtendRest.Enabled = this.checkMinTemp.Checked;
            this.rdoShort.Enabled = this.checkMinTemp.Checked;


        }

        /// <summary>
        /// セルCVへの入力制御
        /// </summary>
        private void checkCccvChargeCellCvVoltMax_CheckedChanged(object sender, System.EventArgs e)
        {            
            // CellCVEnable must be set before SetCellReadOnly, since the read-only state follows
            // the flag.
            this.comboCccvChargeCellCvVolt.Enabled = this.checkCccvChargeCellCvVoltMax.Checked;
            this.uiProfileEx1Max.CellCVEnable = this.checkCccvChargeCellCvVoltMax.Checked;
            // Each sub-panel is given the flag and then told to refresh its read-only cells, once
            // for each panel.
            this.uiProfileEx1Max.SetCellReadOnly();
            this.uiProfileEx2Max.CellCVEnable = this.checkCccvChargeCellCvVoltMax.Checked;
            this.uiProfileEx2Max.SetCellReadOnly();
        }

        public override void Op03RowsAddEvent()
        {
            bool ret1 = false;
            bool ret2 = false;
            // Both sub-panels are asked on every call, and only the pair of results decides the
            // outcome.
            ret1 = this.uiProfileEx1Max.IsGroupEnable();
            ret2 = this.uiProfileEx2Max.IsGroupEnable();
            // Only when neither sub-panel has an enabled group is the cell CV option turned off
            // and locked. Unchecking it runs its handler, which disables the combo and clears
            // CellCVEnable on both panels. An enabled group unlocks it again.
            if (ret1 == false && ret2 == false)
            {
                // SL01が有効か判定
                checkCccvChargeCellCvVoltMax.Checked = false;
                checkCccvChargeCellCvVoltMax.Enabled = false;

            }
            else
            {
                // Re-enabling leaves Checked as it is, so cell CV stays off until the user checks
                // the box again.
                checkCccvChargeCellCvVoltMax.Enabled = true;
            }
        }

        /// <summary>
        /// Runs when the control first loads, after the constructor has bound the profile and set
        /// up both sub-panels.
        /// </summary>
        private void UiProfileChgCCCV_Load(object sender, EventArgs e)
        {
            // A disabled box is forced unchecked so the sub-panels never receive CellCVEnable true
            // while the user cannot clear it.
            if (checkCccvChargeCellCvVoltMax.Enabled == false)
            {
                checkCccvChargeCellCvVoltMax.Checked = false;
            }
            // Pushes the state to both sub-panels even when Checked did not change, because then
            // no CheckedChanged event would have done it.
            this.uiProfileEx1Max.CellCVEnable = this.checkCccvChargeCellCvVoltMax.Checked;
            this.uiProfileEx1Max.SetCellReadOnly();
            this.uiProfileEx2Max.CellCVEnable = this.checkCccvChargeCellCvVoltMax.Checked;
            this.uiProfileEx2Max.SetCellReadOnly();

            // With no Op03 rows, no row-add event will arrive, so the check runs once here.
            if (this.uiProfileEx2Max.Op03Num == 0)
            {
                Op03RowsAddEvent();
            }
        }


        /// <summary>
        /// リソース開放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding source, tooltip and error provider.
            if (disposing && (this.components != null))
            {
                // Disposing components also disposes bsChgCCCV, toolTip1 and epChgCCCV, which were
                // created with it as their container.
                this.components.Dispose();
            }
            // The base class is disposed whether or not disposing is true.
            base.Dispose(disposing);
        }
        /// <summary>
        /// GUIデザイナーで作成された箇所
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileChgCCCV));
            this.panelUiProfileChgCCCV = new System.Windows.Forms.Panel();
            this.groupCccvChargeEnd = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupIt = new System.Windows.Forms.GroupBox();
            this.labelItTime = new System.Windows.Forms.Label();
            this.labelItCurr = new System.Windows.Forms.Label();
            this.checkCccvChargeEndItCurr = new System.Windows.Forms.CheckBox();
            this.bsChgCCCV = new System.Windows.Forms.BindingSource(this.components);
            this.comboCccvChargeEndItTime = new BxTestCond.HistoryCombo();
            this.comboCccvChargeEndItCurr = new BxTestCond.HistoryCombo();
            this.comboCccvChargeEndMaxTemp = new BxTestCond.HistoryCombo();
            this.comboCccvChargeEndCvTime = new BxTestCond.HistoryCombo();
            this.comboCccvChargeTime = new BxTestCond.HistoryCombo();
            this.panelGridCcCvEnd = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabExp1 = new System.Windows.Forms.TabPage();
            this.uiProfileEx1Max = new global::BxTestCond.UiProfileEx1Max();
            this.tabExp2 = new System.Windows.Forms.TabPage();
            this.uiProfileEx2Max = new global::BxTestCond.UiProfileEx2Max();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelUnbMargin = new System.Windows.Forms.Label();
            this.comboUnbMargin = new BxTestCond.HistoryCombo();
            this.labelCccvChargeTime = new System.Windows.Forms.Label();
            this.checkCccvChargeEndMaxTemp = new System.Windows.Forms.CheckBox();
            this.panelCcCvEnd = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupCccvCharge = new System.Windows.Forms.GroupBox();
            this.checkCccvChargeCellCvVoltMax = new System.Windows.Forms.CheckBox();
            this.comboCccvChargeCellCvVolt = new BxTestCond.HistoryCombo();
            this.comboCccvChargeCvVolt = new BxTestCond.HistoryCombo();
            this.comboCccvChargeCurrent = new BxTestCond.HistoryCombo();
            this.labelCccvChargeCvVolt = new System.Windows.Forms.Label();
            this.labelCccvChargeCurrent = new System.Windows.Forms.Label();
            this.groupCccvChargeRest = new System.Windows.Forms.GroupBox();
            this.rdoShort = new System.Windows.Forms.RadioButton();
            this.rdoExtendRest = new System.Windows.Forms.RadioButton();
            this.checkMinTemp = new System.Windows.Forms.CheckBox();
            this.comboCccvChargeRestMinTemp = new BxTestCond.HistoryCombo();
            this.comboCccvChargeRestTime = new BxTestCond.HistoryCombo();
            this.labelCccvChargeRestTime = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.epChgCCCV = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelUiProfileChgCCCV.SuspendLayout();
            this.groupCccvChargeEnd.SuspendLayout();
            this.groupIt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsChgCCCV)).BeginInit();
            this.panelGridCcCvEnd.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabExp1.SuspendLayout();
            this.tabExp2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupCccvCharge.SuspendLayout();
            this.groupCccvChargeRest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epChgCCCV)).BeginInit();
            this.SuspendLayout();
            // 
            // panelUiProfileChgCCCV
            // 
            resources.ApplyResources(this.panelUiProfileChgCCCV, "panelUiProfileChgCCCV");
            this.panelUiProfileChgCCCV.Controls.Add(this.groupCccvChargeEnd);
            this.panelUiProfileChgCCCV.Controls.Add(this.panel1);
            this.epChgCCCV.SetIconAlignment(this.panelUiProfileChgCCCV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelUiProfileChgCCCV.IconAlignment"))));
            this.panelUiProfileChgCCCV.Name = "panelUiProfileChgCCCV";
            // 
            // groupCccvChargeEnd
            // 
            this.groupCccvChargeEnd.BackColor = System.Drawing.Color.Transparent;
            this.groupCccvChargeEnd.Controls.Add(this.label1);
            this.groupCccvChargeEnd.Controls.Add(this.groupIt);
            this.groupCccvChargeEnd.Controls.Add(this.comboCccvChargeEndMaxTemp);
            this.groupCccvChargeEnd.Controls.Add(this.comboCccvChargeEndCvTime);
            this.groupCccvChargeEnd.Controls.Add(this.comboCccvChargeTime);
            this.groupCccvChargeEnd.Controls.Add(this.panelGridCcCvEnd);
            this.groupCccvChargeEnd.Controls.Add(this.labelCccvChargeTime);
            this.groupCccvChargeEnd.Controls.Add(this.checkCccvChargeEndMaxTemp);
            this.groupCccvChargeEnd.Controls.Add(this.panelCcCvEnd);
            resources.ApplyResources(this.groupCccvChargeEnd, "groupCccvChargeEnd");
            this.epChgCCCV.SetIconAlignment(this.groupCccvChargeEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCccvChargeEnd.IconAlignment"))));
            this.groupCccvChargeEnd.Name = "groupCccvChargeEnd";
            this.groupCccvChargeEnd.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.epChgCCCV.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.label1.Name = "label1";
            // 
            // groupIt
            // 
            this.groupIt.Controls.Add(this.labelItTime);
            this.groupIt.Controls.Add(this.labelItCurr);
            this.groupIt.Controls.Add(this.checkCccvChargeEndItCurr);
            this.groupIt.Controls.Add(this.comboCccvChargeEndItTime);
            this.groupIt.Controls.Add(this.comboCccvChargeEndItCurr);
            this.epChgCCCV.SetIconAlignment(this.groupIt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupIt.IconAlignment"))));
            resources.ApplyResources(this.groupIt, "groupIt");
            this.groupIt.Name = "groupIt";
            this.groupIt.TabStop = false;
            // 
            // labelItTime
            // 
            resources.ApplyResources(this.labelItTime, "labelItTime");
            this.epChgCCCV.SetIconAlignment(this.labelItTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelItTime.IconAlignment"))));
            this.labelItTime.Name = "labelItTime";
            // 
            // labelItCurr
            // 
            resources.ApplyResources(this.labelItCurr, "labelItCurr");
            this.epChgCCCV.SetIconAlignment(this.labelItCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelItCurr.IconAlignment"))));
            this.labelItCurr.Name = "labelItCurr";
            // 
            // checkCccvChargeEndItCurr
            // 
            resources.ApplyResources(this.checkCccvChargeEndItCurr, "checkCccvChargeEndItCurr");
            this.checkCccvChargeEndItCurr.BackColor = System.Drawing.SystemColors.Control;
            this.checkCccvChargeEndItCurr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCCCV, "EnableITCurr", true));
            this.epChgCCCV.SetIconAlignment(this.checkCccvChargeEndItCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCccvChargeEndItCurr.IconAlignment"))));
            this.checkCccvChargeEndItCurr.Name = "checkCccvChargeEndItCurr";
            this.checkCccvChargeEndItCurr.UseVisualStyleBackColor = false;
            this.checkCccvChargeEndItCurr.CheckedChanged += new System.EventHandler(this.checkCccvChargeEndItCurr_CheckedChanged);
            // 
            // bsChgCCCV
            // 
            this.bsChgCCCV.DataSource = typeof(ConditionModel.ProfileChgCCCV);
            // 
            // comboCccvChargeEndItTime
            // 
            this.comboCccvChargeEndItTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "ITTime", true));
            this.comboCccvChargeEndItTime.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeEndItTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeEndItTime.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeEndItTime, "comboCccvChargeEndItTime");
            this.comboCccvChargeEndItTime.KiBind = this.bsChgCCCV;
            this.comboCccvChargeEndItTime.Name = "comboCccvChargeEndItTime";
            this.comboCccvChargeEndItTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeEndItTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeEndItTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeEndItTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCccvChargeEndItTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCccvChargeEndItCurr
            // 
            this.comboCccvChargeEndItCurr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "ITCurr", true));
            this.comboCccvChargeEndItCurr.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeEndItCurr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeEndItCurr.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeEndItCurr, "comboCccvChargeEndItCurr");
            this.comboCccvChargeEndItCurr.KiBind = this.bsChgCCCV;
            this.comboCccvChargeEndItCurr.Name = "comboCccvChargeEndItCurr";
            this.comboCccvChargeEndItCurr.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeEndItCurr.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeEndItCurr.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeEndItCurr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCccvChargeEndItCurr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCccvChargeEndMaxTemp
            // 
            this.comboCccvChargeEndMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "ChgMaxTemp", true));
            this.comboCccvChargeEndMaxTemp.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeEndMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeEndMaxTemp.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeEndMaxTemp, "comboCccvChargeEndMaxTemp");
            this.comboCccvChargeEndMaxTemp.KiBind = this.bsChgCCCV;
            this.comboCccvChargeEndMaxTemp.Name = "comboCccvChargeEndMaxTemp";
            this.comboCccvChargeEndMaxTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeEndMaxTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeEndMaxTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeEndMaxTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCccvChargeEndMaxTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCccvChargeEndCvTime
            // 
            this.comboCccvChargeEndCvTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "CVTime", true));
            this.comboCccvChargeEndCvTime.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeEndCvTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeEndCvTime.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeEndCvTime, "comboCccvChargeEndCvTime");
            this.comboCccvChargeEndCvTime.KiBind = this.bsChgCCCV;
            this.comboCccvChargeEndCvTime.Name = "comboCccvChargeEndCvTime";
            this.comboCccvChargeEndCvTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeEndCvTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeEndCvTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeEndCvTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCccvChargeEndCvTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCccvChargeTime
            // 
            this.comboCccvChargeTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "ChgTime", true));
            this.comboCccvChargeTime.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeTime.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeTime, "comboCccvChargeTime");
            this.comboCccvChargeTime.KiBind = this.bsChgCCCV;
            this.comboCccvChargeTime.Name = "comboCccvChargeTime";
            this.comboCccvChargeTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCccvChargeTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // panelGridCcCvEnd
            // 
            this.panelGridCcCvEnd.Controls.Add(this.tabControl1);
            this.panelGridCcCvEnd.Controls.Add(this.panel5);
            resources.ApplyResources(this.panelGridCcCvEnd, "panelGridCcCvEnd");
            this.epChgCCCV.SetIconAlignment(this.panelGridCcCvEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelGridCcCvEnd.IconAlignment"))));
            this.panelGridCcCvEnd.Name = "panelGridCcCvEnd";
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
            this.uiProfileEx1Max.CellCVEnable = false;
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
            // panel5
            // 
            this.panel5.Controls.Add(this.labelUnbMargin);
            this.panel5.Controls.Add(this.comboUnbMargin);
            resources.ApplyResources(this.panel5, "panel5");
            this.epChgCCCV.SetIconAlignment(this.panel5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel5.IconAlignment"))));
            this.panel5.Name = "panel5";
            // 
            // labelUnbMargin
            // 
            resources.ApplyResources(this.labelUnbMargin, "labelUnbMargin");
            this.epChgCCCV.SetIconAlignment(this.labelUnbMargin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUnbMargin.IconAlignment"))));
            this.labelUnbMargin.Name = "labelUnbMargin";
            // 
            // comboUnbMargin
            // 
            this.comboUnbMargin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "UnbMargin", true));
            this.comboUnbMargin.FormattingEnabled = true;
            resources.ApplyResources(this.comboUnbMargin, "comboUnbMargin");
            this.comboUnbMargin.KiBind = this.bsChgCCCV;
            this.comboUnbMargin.Name = "comboUnbMargin";
            this.comboUnbMargin.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboUnbMargin.Leave += new System.EventHandler(this.History_Leave);
            this.comboUnbMargin.Enter += new System.EventHandler(this.History_Enter);
            this.comboUnbMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboUnbMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCccvChargeTime
            // 
            resources.ApplyResources(this.labelCccvChargeTime, "labelCccvChargeTime");
            this.epChgCCCV.SetIconAlignment(this.labelCccvChargeTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCccvChargeTime.IconAlignment"))));
            this.labelCccvChargeTime.Name = "labelCccvChargeTime";
            // 
            // checkCccvChargeEndMaxTemp
            // 
            resources.ApplyResources(this.checkCccvChargeEndMaxTemp, "checkCccvChargeEndMaxTemp");
            this.checkCccvChargeEndMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCCCV, "EnableChgMaxTemp", true));
            this.epChgCCCV.SetIconAlignment(this.checkCccvChargeEndMaxTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkCccvChargeEndMaxTemp.IconAlignment"))));
            this.checkCccvChargeEndMaxTemp.Name = "checkCccvChargeEndMaxTemp";
            this.checkCccvChargeEndMaxTemp.UseVisualStyleBackColor = true;
            this.checkCccvChargeEndMaxTemp.CheckedChanged += new System.EventHandler(this.checkCcCvChg_CheckedChanged);
            // 
            // panelCcCvEnd
            // 
            resources.ApplyResources(this.panelCcCvEnd, "panelCcCvEnd");
            this.epChgCCCV.SetIconAlignment(this.panelCcCvEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCcCvEnd.IconAlignment"))));
            this.panelCcCvEnd.Name = "panelCcCvEnd";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupCccvCharge);
            this.panel1.Controls.Add(this.groupCccvChargeRest);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupCccvCharge
            // 
            this.groupCccvCharge.BackColor = System.Drawing.Color.Transparent;
            this.groupCccvCharge.Controls.Add(this.checkCccvChargeCellCvVoltMax);
            this.groupCccvCharge.Controls.Add(this.comboCccvChargeCellCvVolt);
            this.groupCccvCharge.Controls.Add(this.comboCccvChargeCvVolt);
            this.groupCccvCharge.Controls.Add(this.comboCccvChargeCurrent);
            this.groupCccvCharge.Controls.Add(this.labelCccvChargeCvVolt);
            this.groupCccvCharge.Controls.Add(this.labelCccvChargeCurrent);
            this.epChgCCCV.SetIconAlignment(this.groupCccvCharge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCccvCharge.IconAlignment"))));
            resources.ApplyResources(this.groupCccvCharge, "groupCccvCharge");
            this.groupCccvCharge.Name = "groupCccvCharge";
            this.groupCccvCharge.TabStop = false;
            // 
            // checkCccvChargeCellCvVoltMax
            // 
            resources.ApplyResources(this.checkCccvChargeCellCvVoltMax, "checkCccvChargeCellCvVoltMax");
            this.checkCccvChargeCellCvVoltMax.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCCCV, "EnableChgCellCVVoltage", true));
            this.checkCccvChargeCellCvVoltMax.Name = "checkCccvChargeCellCvVoltMax";
            this.checkCccvChargeCellCvVoltMax.UseVisualStyleBackColor = true;
            this.checkCccvChargeCellCvVoltMax.CheckedChanged += new System.EventHandler(this.checkCccvChargeCellCvVoltMax_CheckedChanged);
            // 
            // comboCccvChargeCellCvVolt
            // 
            this.comboCccvChargeCellCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "ChgCellCVVoltage", true));
            this.comboCccvChargeCellCvVolt.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeCellCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeCellCvVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeCellCvVolt, "comboCccvChargeCellCvVolt");
            this.comboCccvChargeCellCvVolt.KiBind = this.bsChgCCCV;
            this.comboCccvChargeCellCvVolt.Name = "comboCccvChargeCellCvVolt";
            this.comboCccvChargeCellCvVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeCellCvVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeCellCvVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeCellCvVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCccvChargeCellCvVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCccvChargeCvVolt
            // 
            this.comboCccvChargeCvVolt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "ChgCvVolt", true));
            this.comboCccvChargeCvVolt.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeCvVolt.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeCvVolt, "comboCccvChargeCvVolt");
            this.comboCccvChargeCvVolt.KiBind = this.bsChgCCCV;
            this.comboCccvChargeCvVolt.Name = "comboCccvChargeCvVolt";
            this.comboCccvChargeCvVolt.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeCvVolt.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeCvVolt.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeCvVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCccvChargeCvVolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCccvChargeCurrent
            // 
            this.comboCccvChargeCurrent.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "ChgCurrent", true));
            this.comboCccvChargeCurrent.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeCurrent.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeCurrent, "comboCccvChargeCurrent");
            this.comboCccvChargeCurrent.KiBind = this.bsChgCCCV;
            this.comboCccvChargeCurrent.Name = "comboCccvChargeCurrent";
            this.comboCccvChargeCurrent.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeCurrent.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeCurrent.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeCurrent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCccvChargeCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCccvChargeCvVolt
            // 
            resources.ApplyResources(this.labelCccvChargeCvVolt, "labelCccvChargeCvVolt");
            this.epChgCCCV.SetIconAlignment(this.labelCccvChargeCvVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCccvChargeCvVolt.IconAlignment"))));
            this.labelCccvChargeCvVolt.Name = "labelCccvChargeCvVolt";
            // 
            // labelCccvChargeCurrent
            // 
            resources.ApplyResources(this.labelCccvChargeCurrent, "labelCccvChargeCurrent");
            this.epChgCCCV.SetIconAlignment(this.labelCccvChargeCurrent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCccvChargeCurrent.IconAlignment"))));
            this.labelCccvChargeCurrent.Name = "labelCccvChargeCurrent";
            // 
            // groupCccvChargeRest
            // 
            this.groupCccvChargeRest.BackColor = System.Drawing.Color.Transparent;
            this.groupCccvChargeRest.Controls.Add(this.rdoShort);
            this.groupCccvChargeRest.Controls.Add(this.rdoExtendRest);
            this.groupCccvChargeRest.Controls.Add(this.checkMinTemp);
            this.groupCccvChargeRest.Controls.Add(this.comboCccvChargeRestMinTemp);
            this.groupCccvChargeRest.Controls.Add(this.comboCccvChargeRestTime);
            this.groupCccvChargeRest.Controls.Add(this.labelCccvChargeRestTime);
            this.epChgCCCV.SetIconAlignment(this.groupCccvChargeRest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCccvChargeRest.IconAlignment"))));
            resources.ApplyResources(this.groupCccvChargeRest, "groupCccvChargeRest");
            this.groupCccvChargeRest.Name = "groupCccvChargeRest";
            this.groupCccvChargeRest.TabStop = false;
            // 
            // rdoShort
            // 
            resources.ApplyResources(this.rdoShort, "rdoShort");
            this.rdoShort.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCCCV, "EnableShortenRestTime", true));
            this.rdoShort.Name = "rdoShort";
            this.rdoShort.TabStop = true;
            this.rdoShort.UseVisualStyleBackColor = true;
            // 
            // rdoExtendRest
            // 
            resources.ApplyResources(this.rdoExtendRest, "rdoExtendRest");
            this.rdoExtendRest.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCCCV, "EnableExtendRestTime", true));
            this.rdoExtendRest.Name = "rdoExtendRest";
            this.rdoExtendRest.TabStop = true;
            this.rdoExtendRest.UseVisualStyleBackColor = true;
            // 
            // checkMinTemp
            // 
            resources.ApplyResources(this.checkMinTemp, "checkMinTemp");
            this.checkMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsChgCCCV, "EnableChgRestTemp", true));
            this.epChgCCCV.SetIconAlignment(this.checkMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkMinTemp.IconAlignment"))));
            this.checkMinTemp.Name = "checkMinTemp";
            this.checkMinTemp.UseVisualStyleBackColor = true;
            this.checkMinTemp.CheckedChanged += new System.EventHandler(this.checkCcCvChg_CheckedChanged);
            // 
            // comboCccvChargeRestMinTemp
            // 
            this.comboCccvChargeRestMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "ChgRestTemp", true));
            this.comboCccvChargeRestMinTemp.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeRestMinTemp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeRestMinTemp.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeRestMinTemp, "comboCccvChargeRestMinTemp");
            this.comboCccvChargeRestMinTemp.KiBind = this.bsChgCCCV;
            this.comboCccvChargeRestMinTemp.Name = "comboCccvChargeRestMinTemp";
            this.comboCccvChargeRestMinTemp.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeRestMinTemp.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeRestMinTemp.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeRestMinTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_KeyPress);
            this.comboCccvChargeRestMinTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // comboCccvChargeRestTime
            // 
            this.comboCccvChargeRestTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsChgCCCV, "ChgRestTime", true));
            this.comboCccvChargeRestTime.FormattingEnabled = true;
            this.epChgCCCV.SetIconAlignment(this.comboCccvChargeRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboCccvChargeRestTime.IconAlignment"))));
            resources.ApplyResources(this.comboCccvChargeRestTime, "comboCccvChargeRestTime");
            this.comboCccvChargeRestTime.KiBind = this.bsChgCCCV;
            this.comboCccvChargeRestTime.Name = "comboCccvChargeRestTime";
            this.comboCccvChargeRestTime.SelectedIndexChanged += new System.EventHandler(this.History_SelectedIndexChanged);
            this.comboCccvChargeRestTime.Leave += new System.EventHandler(this.History_Leave);
            this.comboCccvChargeRestTime.Enter += new System.EventHandler(this.History_Enter);
            this.comboCccvChargeRestTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.History_TimeKeyPress);
            this.comboCccvChargeRestTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.History_KeyDown);
            // 
            // labelCccvChargeRestTime
            // 
            resources.ApplyResources(this.labelCccvChargeRestTime, "labelCccvChargeRestTime");
            this.epChgCCCV.SetIconAlignment(this.labelCccvChargeRestTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelCccvChargeRestTime.IconAlignment"))));
            this.labelCccvChargeRestTime.Name = "labelCccvChargeRestTime";
            // 
            // epChgCCCV
            // 
            this.epChgCCCV.ContainerControl = this;
            this.epChgCCCV.DataSource = this.bsChgCCCV;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelUiProfileChgCCCV);
            this.epChgCCCV.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.Name = "UiProfileChgCCCV";
            this.Load += new System.EventHandler(this.UiProfileChgCCCV_Load);
            this.panelUiProfileChgCCCV.ResumeLayout(false);
            this.groupCccvChargeEnd.ResumeLayout(false);
            this.groupCccvChargeEnd.PerformLayout();
            this.groupIt.ResumeLayout(false);
            this.groupIt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsChgCCCV)).EndInit();
            this.panelGridCcCvEnd.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabExp1.ResumeLayout(false);
            this.tabExp2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupCccvCharge.ResumeLayout(false);
            this.groupCccvCharge.PerformLayout();
            this.groupCccvChargeRest.ResumeLayout(false);
            this.groupCccvChargeRest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epChgCCCV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }

}
