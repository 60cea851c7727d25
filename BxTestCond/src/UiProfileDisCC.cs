/*
 * Hosts the editor for a constant-current discharge step, whose controls bind through bsDisCC to a
 * ProfileDisCC created in the constructor. The HistoryCombo inputs share handlers that filter
 * keystrokes and commit the typed or chosen text to that profile. Three checkboxes turn the
 * optional end and rest inputs on or off. InitializeComponent has to run before the binding is
 * wired, because bsDisCC and every combo are created inside it.
 */
using System;
using System.Windows.Forms;
using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    public partial class UiProfileDisCC : AbstractUiProfile
    {
        public UiProfileDisCC(int modelID, Spec spec, enumVoltRange voltRange, double dVal, Op01Measure[] measSetting)
            :base(measSetting, spec)
        {
            this.type = enumProfileType.PROFILE_DIS_CC;
            InitializeComponent();

            // The profile object becomes the binding source's data source, so every combo and
            // checkbox bound in the designer reads and writes its properties from here on.
            this._UiProfile.Bs = this.bsDisCC as BindingSource;
            ProfileDisCC kiProfileDisCC = new ProfileDisCC(modelID, voltRange, dVal, IDTable.Singleton);
            this._UiProfile.Profile = kiProfileDisCC;
            this._UiProfile.Bs.DataSource = this._UiProfile.Profile;

            this.uiProfileEx1Min.Init(this, this._UiProfile, this.opMeasSetting);
            this.uiProfileEx2Min.Init(this, Program.Condition.btProtectionAndOptions.ProtectSL01.Op03Pfx, this.type);

            // Registering the nine combos with the shared profile helper lets it handle their
            // remembered entries together, tied to the file name set below.
            this._UiProfile.HistoryCombos.Add(comboCcDischargeCurrent);
            this._UiProfile.HistoryCombos.Add(comboCcDischargeTime);
            this._UiProfile.HistoryCombos.Add(comboCcDischargeCutoffVolt);
            this._UiProfile.HistoryCombos.Add(comboCcDischargeCapaVolt);
            this._UiProfile.HistoryCombos.Add(comboCcDischargeRestTime);
            this._UiProfile.HistoryCombos.Add(comboCcDischargeRestMinTemp);
            this._UiProfile.HistoryCombos.Add(comboCurrCapa);
            this._UiProfile.HistoryCombos.Add(comboMaxTemp);
            this._UiProfile.HistoryCombos.Add(comboUnbMargin);

            // The history file sits in the per-user application data folder, so each Windows user
            // keeps their own entries.
            string kbcyclePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\ProfileDisCC.xml";
            this._UiProfile.SetFileName(kbcyclePath);

            // CheckedChanged fires only when the value actually changes, so setting true and then
            // false forces checkCcDischarge_CheckedChanged to run whatever the start value was.
            // All three boxes end up unchecked, which leaves their combos and the two rest radio
            // buttons disabled.
            checkCurrCapa.Checked = true;
            checkCurrCapa.Checked = false;

            checkMaxTemp.Checked = true;
            checkMaxTemp.Checked = false;

            checkMinTemp.Checked = true;
            checkMinTemp.Checked = false;
            SetToolTip(kiProfileDisCC);
        }

        #region Control Event Handler

        #region history

        public override void History_Enter(object sender, EventArgs e)
        {
            HistoryCombo kiCombo = (HistoryCombo)sender;
        }

        public override void History_KeyDown(object sender, KeyEventArgs e)
        {
            HistoryCombo kiCombo = (HistoryCombo)sender;
            // Return adds the text to the history, EndEdit pushes it into the profile, and
            // ResetBindings(false) reloads the controls from the profile values without rereading
            // the schema.
            if (e.KeyCode == Keys.Return)
            {
                kiCombo.AddText();

                kiCombo.KiBind.EndEdit();
                kiCombo.KiBind.ResetBindings(false);
            }
        }

        /// <summary>
        /// Lets through digits, comma, minus, period, colon, backspace (8) and Enter (13), and
        /// swallows any other key by setting Handled. For example, typing "-1.5" passes, but 'V' is
        /// dropped.
        /// </summary>
        public override void History_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar))
            {
                if (e.KeyChar != ',' && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != ':')
                {
                    if (e.KeyChar != (char)8)
                    {
                        // BackSpace Key
                        if (e.KeyChar != (char)13)
                        {
                            // Enter Key
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A narrower filter used by the two time combos: only digits, ':', backspace and Enter get
        /// through. So "01:30" can be typed, but '.' and '-' are rejected.
        /// </summary>
        public override void History_TimeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar))
            {
                if(e.KeyChar != ':' )
                {
                    if (e.KeyChar != (char)8)
                    {
                        // BackSpace Key
                        if (e.KeyChar != (char)13)
                        {
                            // Enter Key
                            e.Handled = true;
                        }
                    }
                }
             
            }

           
        }


        /// <summary>
        /// Leaving a combo commits its text the same way pressing Return does, so a value is stored
        /// even when the user tabs away without pressing Enter.
        /// </summary>
        public override void History_Leave(object sender, EventArgs e)
        {
            HistoryCombo kiComobo = (HistoryCombo)sender;
            kiComobo.AddText();

            kiComobo.KiBind.EndEdit();
            kiComobo.KiBind.ResetBindings(false);
        }

        public override void History_SelectedIndexChanged(object sender, EventArgs e)
        {
            HistoryCombo kiCombo = (HistoryCombo)sender;
            // The chosen history entry is copied into Text so the Text binding has the new value,
            // and EndEdit then writes it to the profile.
            kiCombo.Text = (String)kiCombo.SelectedItem;
            kiCombo.KiBind.EndEdit();
        }

        #endregion history

        //----------- ToolTip Description --------------//
        private void SetToolTip(ProfileDisCC profile)
        {
            // Each tooltip text comes from the matching value object of the profile, so it follows
            // that profile's own settings.
            this.toolTip1.SetToolTip(this.comboCcDischargeCurrent, profile.KiDchgCurrent.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcDischargeTime, profile.KiDchgTime.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcDischargeCutoffVolt, profile.KiCutVolt.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcDischargeCapaVolt, profile.KiCapaVolt.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboMaxTemp, profile.KiDchgMaxTemp.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCurrCapa, profile.KiCurrentCapacity.GetToolTipMessage());

            this.toolTip1.SetToolTip(this.comboCcDischargeRestTime, profile.KiDchgRestTime.GetToolTipMessage());
            this.toolTip1.SetToolTip(this.comboCcDischargeRestMinTemp, profile.KiDchgRestTemp.GetToolTipMessage());

        }



        private void checkItEnable_CheckedChanged(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Shared by all three checkboxes. Each call recomputes every enable state, whichever box
        /// raised it. The minimum-temperature box also controls the shorten and extend rest radio
        /// buttons.
        /// </summary>
        private void checkCcDischarge_CheckedChanged(object sender, EventArgs e)
        {
            comboCcDischargeRestMinTemp.Enabled = checkMinTemp.Checked;
            comboMaxTemp.Enabled = checkMaxTemp.Checked;
            comboCurrCapa.Enabled = checkCurrCapa.Checked;

            this.rdoExtendRest.Enabled = checkMinTemp.Checked;
            this.rdoShort.Enabled = checkMinTemp.Checked;
        }
        #endregion
        private void UiProfileDisCC_Load(object sender, EventArgs e)
        {

            // Cell read-only state is set at Load, after construction and the Init calls on both
            // sub-controls.
            this.uiProfileEx1Min.SetCellReadOnly();
            this.uiProfileEx2Min.SetCellReadOnly();
        }
    }
}
