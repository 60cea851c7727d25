/*
 * A user control for editing one CV characteristic profile. The constructor builds the designer
 * controls, then points bsCVChara at a new ProfileCVCharateristic2 held by the shared _UiProfile
 * helper, so every bound combo, checkbox and radio button reads and writes that profile. The
 * end-condition grid works through bsOPCutoffPattern. The history combos registered in the
 * constructor commit their text to the binding source on Return, on Leave and on list selection.
 * Checkbox handlers enable only the combos whose condition is switched on, and the copy and paste
 * handlers pass the selected grid row to the profile.
 */
using System;
using System.Windows.Forms;
using MelmeVo;

namespace BxTestCond
{
    public partial class UiProfileCVCharateristic2 : AbstractUiProfile
    {
        public UiProfileCVCharateristic2(MelmeVo.ModelID modelID, MelmeVo.enumVoltRange voltRange, bool bProfEdit)
        {
            type = enumProfileType.PROFILE_CV_CHARACT;

            InitializeComponent();

            // InitializeComponent must run first because bsCVChara is created there. Replacing its
            // type DataSource with the profile instance makes all bound controls show the new
            // profile's values.
            _UiProfile.Bs = bsCVChara;
            _UiProfile.Profile = new ConditionModel.ProfileCVCharateristic2(modelID, voltRange);
            _UiProfile.Bs.DataSource = _UiProfile.Profile;

            _UiProfile.OpCutOffBindingSource = bsOPCutoffPattern;
            // gridEnd must be assigned before init_gridProfileEndCondCell runs, because that
            // method reads this.gridEnd.
            this.gridEnd = gridPatternEndCell;
            init_gridProfileEndCondCell();

            _UiProfile.HistoryCombos.Add(this.comboRestTemp);
            _UiProfile.HistoryCombos.Add(this.comboMaxVolt);
            _UiProfile.HistoryCombos.Add(this.comboMinVolt);
            _UiProfile.HistoryCombos.Add(this.comboMaxTemp);
            _UiProfile.HistoryCombos.Add(this.comboUnbMargin);
            _UiProfile.HistoryCombos.Add(this.cbmStartCurr);
            _UiProfile.HistoryCombos.Add(this.cmbEndCurr);
            _UiProfile.HistoryCombos.Add(this.cmbStep);
            _UiProfile.HistoryCombos.Add(this.cmbOnTime);
            _UiProfile.HistoryCombos.Add(this.cmbOffTime);

            // The history file sits under the current user's roaming application-data folder.
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            _UiProfile.SetFileName(path + "\\Dorvatix\\LANSARA-BPC\\ProfileCVCharateristic2.xml");

            if (!bProfEdit)
            {
                this.checkCVCCapa.Visible = false;
            }
            else
            {
                this.checkCVCCapa.Visible = true;
            }

            // Setting Checked to true and then false makes CheckedChanged fire on the second
            // assignment. The box therefore ends unchecked with comboRestTemp disabled, even
            // though it starts unchecked.
            this.checkEnableMinTemp.Checked = true;
            this.checkEnableMinTemp.Checked = false;

            resize_gridProfileEndCondCell();
        }

        public void SetFileName(string s)
        {
            _UiProfile.SetFileName(s);
        }

        public override ConditionModel.IProfile Profile
        {
            get { return _UiProfile.Profile; }
            set
            {
                // Any IProfile that is not a ProfileCVCharateristic2 makes this cast throw
                // InvalidCastException.
                ConditionModel.ProfileCVCharateristic2 profile = (ConditionModel.ProfileCVCharateristic2)value;
                _UiProfile.Profile = profile;
            }
        }

        public override void SetWidth(int w)
        {
            resize_gridProfileEndCondCell();
        }

        public override void History_Enter(object sender, EventArgs e)
        {
            HistoryCombo box = (HistoryCombo)sender;
        }

        /// <summary>
        /// On Return, AddText records the entry and EndEdit pushes it into the profile.
        /// ResetBindings(false) then refreshes the controls from the profile's stored values.
        /// </summary>
        public override void History_KeyDown(object sender, KeyEventArgs e)
        {
            HistoryCombo box = (HistoryCombo)sender;
            if (e.KeyCode == Keys.Return)
            {
                box.AddText();
                box.KiBind.EndEdit();
                box.KiBind.ResetBindings(false);
            }
        }

        /// <summary>
        /// Digits (char.IsNumber), ',', '-', '.', ':', Backspace and Enter pass through. Any other
        /// key is swallowed by setting Handled, so typing "a" adds nothing while "3" is kept.
        /// </summary>
        public override void History_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数字とコンマとマイナスとドットとコロン以外であるなら
            if (char.IsNumber(e.KeyChar) == false)
            {
                if (e.KeyChar != ',')
                {
                    if (e.KeyChar != '-')
                    {
                        if (e.KeyChar != '.')
                        {
                            if (e.KeyChar != ':')
                            {
                                // バックスペースなら
                                if (e.KeyChar == (char)Keys.Back)
                                {
                                    return;
                                }
                                else if (e.KeyChar == (char)Keys.Enter)
                                {
                                    return;
                                }

                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Leave runs the same commit as Return, so text typed before moving focus still reaches
        /// the profile.
        /// </summary>
        public override void History_Leave(object sender, EventArgs e)
        {
            HistoryCombo box = (HistoryCombo)sender;
            box.AddText();
            box.KiBind.EndEdit();
            box.KiBind.ResetBindings(false);
        }

        /// <summary>
        /// The selected item is copied into Text and committed. Unlike Return and Leave, the
        /// bindings are not reset here.
        /// </summary>
        public override void History_SelectedIndexChanged(object sender, EventArgs e)
        {
            HistoryCombo box = (HistoryCombo)sender;
            box.Text = (string)box.SelectedItem;
            box.KiBind.EndEdit();
        }

        public void init_gridProfileEndCondCell()
        {
            _UiProfile.init_gridProfileEndCondCell(this.gridEnd);
            // Indexes 0 to 6 follow the designer's column order: Term, Enable, TempEnable,
            // UnbEnable, MaxVolt, MinVolt, MaxTemp. Reordering the columns requires changing these
            // lines.
            this.gridEnd.Columns[0].HeaderText = msgtxt.END_TERM2;
            this.gridEnd.Columns[1].HeaderText = msgtxt.END_CELL;
            this.gridEnd.Columns[2].HeaderText = msgtxt.END_TEMP;
            this.gridEnd.Columns[3].HeaderText = msgtxt.END_UB;
            this.gridEnd.Columns[4].HeaderText = msgtxt.END_MAX_V;
            this.gridEnd.Columns[5].HeaderText = msgtxt.END_MIN_V;
            this.gridEnd.Columns[6].HeaderText = msgtxt.END_MAX_T;
        }

        private void buttonOpEndCopy_Click(object sender, EventArgs e)
        {
            int rowCount = _UiProfile.GetSelectedIndex(this.gridEnd);
            _UiProfile.Profile.OpCopy(rowCount);
        }

        private void buttonOpEndPaste_Click(object sender, EventArgs e)
        {
            int rowCount = _UiProfile.GetSelectedIndex(this.gridEnd);
            _UiProfile.Profile.OpPaste(rowCount);
            // Passing true re-reads the list metadata, so the grid redraws the rows that OpPaste
            // changed.
            _UiProfile.OpCutOffBindingSource.ResetBindings(true);
        }

        private void gridCVChar_Paint(object sender, PaintEventArgs e)
        {

        }

        private void checkEnableMinTemp_CheckedChanged(object sender, EventArgs e)
        {
            this.comboRestTemp.Enabled = this.checkEnableMinTemp.Checked;
        }

        /// <summary>
        /// This handler is shared by all three checkboxes and recomputes every combo's Enabled
        /// state, whichever box changed.
        /// </summary>
        private void checkIVCharaEnd_CheckedChanged(object sender, EventArgs e)
        {
            this.comboMaxTemp.Enabled = this.checkMaxTemp.Checked;
            this.comboMaxVolt.Enabled = this.checkMaxVolt.Checked;
            this.comboMinVolt.Enabled = this.checkMinVolt.Checked;
        }


    }
}
