/*
 * Edits one stepwise profile. The step grid is bound through bsCVCStep and the profile's own
 * settings through bsCVChara. The constructor builds the profile, hooks up both binding sources,
 * registers the history combos and sets tooltips and the settings file name. The Add, Delete, Up
 * and Down buttons change the profile's step list, then call ResetBindings on bsCVChara and
 * redraw, resize and scroll the grid. Each grid Paint renumbers the step column, updates which
 * buttons are enabled and locks the capacity-ratio box once steps exist. The Fill button builds a
 * series of alternating zero and signed-current steps from the values entered in a dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    public partial class UiProfileCVCharateristic : AbstractUiProfile
    {
        /// <summary>
        /// Created once at the end of the constructor and reused by every Fill click; cmdFill_Click
        /// calls Init before each ShowDialog so the dialog gets fresh copies of the pattern lists.
        /// </summary>
        private FormCVFill _FormCVFill;

        public UiProfileCVCharateristic(int modelID, Spec spec, enumVoltRange voltRange, bool bProfEdit
            , Op01Measure[] measSetting)
            : base(measSetting, spec)
        {
            // Set before the sub-controls are initialised because uiProfileEx2MinMax.Init receives
            // it below.
            type = enumProfileType.PROFILE_CV_CHARACT;

            InitializeComponent();

            // Must follow InitializeComponent, which creates bsCVChara and bsCVCStep; the step
            // source is given to the profile before the profile becomes bsCVChara's DataSource,
            // the same order the Profile setter keeps.
            _UiProfile.Bs = bsCVChara;
            ProfileCVCharateristic prof = new ProfileCVCharateristic(modelID, voltRange, IDTable.Singleton);
            prof.setStepBindingSource(bsCVCStep);
            _UiProfile.Profile = prof;
            _UiProfile.Bs.DataSource = _UiProfile.Profile;
            init_gridCVC();

            // Ex1 gets this control, the shared _UiProfile and the measurement settings passed to
            // the base; Ex2 gets a protection option object taken from Program.Condition.
            uiProfileEx1MinMax.Init(this, _UiProfile, opMeasSetting);
            uiProfileEx2MinMax.Init(this, Program.Condition.btProtectionAndOptions.ProtectSL01.Op03Pfx, type);

            // Each of these combos has its Enter, Leave, KeyDown, KeyPress and
            // SelectedIndexChanged events wired to the History_ handlers in this class.
            _UiProfile.HistoryCombos.Add(comboRestTemp);
            _UiProfile.HistoryCombos.Add(comboMaxVolt);
            _UiProfile.HistoryCombos.Add(comboMinVolt);
            _UiProfile.HistoryCombos.Add(comboMaxTemp);
            _UiProfile.HistoryCombos.Add(comboUnbMargin);

            toolTipPattEdit.SetToolTip(buttonCVCharaUP, msgtxt.toolTipUp);
            toolTipPattEdit.SetToolTip(buttonCVCharaDown, msgtxt.toolTipDown);
            toolTipPattEdit.SetToolTip(buttonCVCharaAdd, msgtxt.toolTipPatternStepAdd);
            toolTipPattEdit.SetToolTip(buttonCVCharaDel, msgtxt.toolTipPatternStepDel);
            toolTipPattEdit.SetToolTip(comboMaxVolt, prof.KiMaxVolt.GetToolTipMessage());
            toolTipPattEdit.SetToolTip(comboMinVolt, prof.KiMinVolt.GetToolTipMessage());
            toolTipPattEdit.SetToolTip(comboMaxTemp, prof.KiMaxTemp.GetToolTipMessage());
            toolTipPattEdit.SetToolTip(comboRestTemp, prof.KiRestTemp.GetToolTipMessage());
            toolTipPattEdit.SetToolTip(cmdFill, msgtxt.toolCVFill);

            // The file name is built by plain concatenation with a backslash, so it always lands
            // in a fixed sub-path of the user's roaming application-data folder.
            string apppath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            _UiProfile.SetFileName(apppath + @"\Dorvatix\SD007-BPC_V2\ProfileCVCharateristic.xml");

            // bProfEdit only decides whether the box is shown; checkCVCGrid separately decides
            // whether it can be changed.
            if (!bProfEdit)
            {
                checkCVCCapa.Visible = false;
            }
            else
            {
                checkCVCCapa.Visible = true;
            }

            // Run once here so the column widths match the designer size before any rows exist.
            resize_gridCVC();
            _FormCVFill = new FormCVFill();
        }

        /// <summary>
        /// Called from gridCVChar_Paint, so once any step row exists the capacity-ratio mode is
        /// frozen and can only be switched again on an empty grid.
        /// </summary>
        private void checkCVCGrid()
        {
            if (gridCVChar.RowCount > 0)
            {
                checkCVCCapa.Enabled = false;
            }
            else
            {
                checkCVCCapa.Enabled = true;
            }
        }

        public void init_gridCVC()
        {
            gridCVChar.BorderStyle = BorderStyle.Fixed3D;

            string[] special = new string[5];

            //幅決め用のサイズ取得
            Size wordSize = TextRenderer.MeasureText(special[1], gridCVChar.Font);

            // Column 0 has no DataPropertyName, so its cells are filled only by the renumbering in
            // redraw_gridCVC.
            gridCVChar.Columns[0].HeaderText = msgtxt.PROF_STEP;
            gridCVChar.Columns[2].HeaderText = msgtxt.TIME_SEC;
            DataGridViewContentAlignment align = DataGridViewContentAlignment.MiddleCenter;
            gridCVChar.Columns[0].DefaultCellStyle.Alignment = align;
            gridCVChar.Columns[1].DefaultCellStyle.Alignment = align;
            gridCVChar.Columns[2].DefaultCellStyle.Alignment = align;

            // CURR_A is the default header; checkCVCCapa_CheckedChanged swaps it for CURR_P while
            // the ratio box is checked.
            gridCVChar.Columns[1].HeaderText = msgtxt.CURR_A;
            // The "\r\n" fills the {0} slot of the message, splitting the checkbox caption over
            // two lines.
            checkCVCCapa.Text = string.Format(msgtxt.CapaCcRatioAh, "\r\n");

            //編集可不可
            //色
            for (int i = 0; i < gridCVChar.ColumnCount; i++)
            {
                // Column 0 (step number) is shaded and read-only; the value and time columns stay
                // editable and get a light yellow selection colour.
                if (i == 0)
                {
                    gridCVChar.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                    gridCVChar.Columns[i].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                    gridCVChar.Columns[i].ReadOnly = true;
                }
                else
                {
                    gridCVChar.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    gridCVChar.Columns[i].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 255, 179);
                    gridCVChar.Columns[i].ReadOnly = false;
                }
                gridCVChar.Columns[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                gridCVChar.Columns[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Passes straight through to _UiProfile, overriding the default path set in the
        /// constructor.
        /// </summary>
        public void SetFileName(string s)
        {
            _UiProfile.SetFileName(s);
        }

        //プロファイル
        public override IProfile Profile
        {
            get
            {
                return _UiProfile.Profile;
            }
            // The value must be a ProfileCVCharateristic; any other type makes the cast throw
            // before anything is rebound.
            set
            {
                //プロファイルのチャネル特性のバインディングソース作る前に、ステップのBSを作成
                ProfileCVCharateristic prof = (ProfileCVCharateristic)value;
                prof.setStepBindingSource(bsCVCStep);
                _UiProfile.Profile = prof;
                _UiProfile.Bs.DataSource = _UiProfile.Profile;
            }
        }

        public override void History_Enter(object sender, EventArgs e)
        {
            //とくに何もやらない。
            HistoryCombo cb = (HistoryCombo)sender;
        }

        public override void History_KeyDown(object sender, KeyEventArgs e)
        {
            HistoryCombo cb = (HistoryCombo)sender;

            // Return commits like History_Leave does: the text is stored in the combo's history,
            // EndEdit pushes it into the bound profile and ResetBindings(false) reloads values
            // only, so the control shows what the profile actually kept.
            if (e.KeyCode == Keys.Return)
            {
                cb.AddText();
                cb.KiBind.EndEdit();
                cb.KiBind.ResetBindings(false);
            }
        }

        public override void History_KeyPress(object sender, KeyPressEventArgs e)
        {
            //0から9、カンマ、マイナス、コロン、ピリオドと、BackSpace、改行キーのみを許可し、それ以外は無効なキーにする
            if (
                !Char.IsNumber(e.KeyChar)
                && e.KeyChar != ','
                && e.KeyChar != '-'
                && e.KeyChar != '.'
                && e.KeyChar != ':'
                )
            {
                // Returning leaves Handled false, so backspace and Enter still reach the combo.
                // Char.IsNumber also accepts non-ASCII digits such as full-width ones, so those
                // get through as well.
                if (e.KeyChar == 8)
                {
                    return;
                }
                //押されたキーが改行か
                if (e.KeyChar == '\r')
                {
                    return;
                }

                e.Handled = true;
            }
        }

        public override void History_Leave(object sender, EventArgs e)
        {
            HistoryCombo cb = (HistoryCombo)sender;
            //編集した値を記憶
            cb.AddText();
            //バインディングソースに現在のデータを格納
            cb.KiBind.EndEdit();
            cb.KiBind.ResetBindings(false);
        }

        public override void History_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copying the chosen history entry into Text and then calling EndEdit makes the bound
            // property take it at once, without waiting for Leave.
            HistoryCombo cb = (HistoryCombo)sender;
            cb.Text = (string)cb.SelectedItem;
            cb.KiBind.EndEdit();
        }

        /// <summary>
        /// Keeps the selected row inside the visible window, selecting the last row first if
        /// nothing is selected.
        /// </summary>
        private void autoScrollGridCVC()
        {
            if (gridCVChar.RowCount < 1)
            {
                return;
            }

            //ステップが選択されていないときは一番下に移動
            int selIdx = 0;
            // Number of rows that fit: e.g. height 200, header 23, row 21 gives (200 - 23) / 21 =
            // 8.
            int indc = (gridCVChar.Height - gridCVChar.ColumnHeadersHeight) / gridCVChar.RowTemplate.Height;

            if (gridCVChar.SelectedRows.Count < 1)
            {
                gridCVChar.Rows[gridCVChar.RowCount - 1].Cells[1].Selected = true;
            }

            // When all rows fit there is nothing to scroll.
            if (gridCVChar.RowCount < indc)
            {
                return;
            }

            //選択された行を取得
            foreach (DataGridViewRow r in gridCVChar.SelectedRows)
            {
                // MultiSelect is off, so this ends with the single selected row's index (or 0 if
                // none).
                selIdx = r.Index;
            }

            //まず画面より上に行ったときの処理
            if (selIdx < gridCVChar.FirstDisplayedScrollingRowIndex)
            {
                gridCVChar.FirstDisplayedScrollingRowIndex = selIdx;
            }

            // 表示されている行よりも下に行ったときの処理 
            if (selIdx >= gridCVChar.FirstDisplayedScrollingRowIndex + indc)
            {
                // Moves down one full window rather than exactly to the selection: with first row
                // 0, 8 visible rows and selIdx 8, the first displayed row becomes 8.
                gridCVChar.FirstDisplayedScrollingRowIndex = gridCVChar.FirstDisplayedScrollingRowIndex + indc;
            }
        }

        private void resize_gridCVC()
        {
            int width = gridCVChar.Width;
            // 21 matches RowTemplate.Height from the designer; when the rows plus header are
            // taller than the grid, 18 pixels are held back for the vertical scrollbar.
            if (gridCVChar.Height
                < (gridCVChar.RowCount * 21 + gridCVChar.ColumnHeadersHeight))
            {
                //スクロールバーが出るとき
                width -= 18;
            }

            double wedth = width;
            // The leftover width is split evenly between the value and time columns.
            gridCVChar.Columns[0].Width = 48; //回数のカラム、フォントサイズが小さくなっても問題ないように固定値
            wedth -= gridCVChar.Columns[0].Width;
            wedth /= 2;
            gridCVChar.Columns[1].Width = (int)(wedth * 1);
            gridCVChar.Columns[2].Width = (int)(wedth * 1);
            // Column 1 is recomputed from what is left so the rounding remainder goes to it: width
            // 301 gives half = 126.5, column 2 = 126, column 1 = 301 - 2 - 48 - 126 = 125.
            gridCVChar.Columns[1].Width = width - 2 - gridCVChar.Columns[0].Width - gridCVChar.Columns[2].Width;
        }

        /// <summary>
        /// ハイスピード用グリッドの再描画関数
        /// グリッドのコンテントの無駄な書き換えを防止して再描画を無理やり高速化
        /// </summary>
        private void redraw_gridCVC()
        {
            DataGridView grid = gridCVChar;

            bool b_renum = false;

            // Only the first and last number cells are checked, so renumbering runs only when they
            // are empty or the last label differs from RowCount; after a delete leaves 5 rows with
            // the last showing "4", all cells are rewritten as 1 to 5.
            if (grid.RowCount > 0)
            {
                //整合性チェック
                if (grid.Rows[0].Cells[0].Value == null
                    || grid.Rows[grid.RowCount - 1].Cells[0].Value == null
                    || grid.Rows[grid.RowCount - 1].Cells[0].Value.ToString() != string.Format("{0}", grid.RowCount))
                {
                    b_renum = true;
                }

                //必要ならば書き直す
                if (b_renum)
                {
                    for (int i = 0; i < grid.RowCount; i++)
                    {
                        grid.Rows[i].Cells[0].Value = string.Format("{0}", i + 1);
                    }
                }
            }

            // With 0 or 1 rows both move buttons are off; otherwise Up needs a row above the
            // selection and Down a row below it.
            if (grid.RowCount > 1)
            {
                int selIdx = 0;
                foreach (DataGridViewRow r in grid.SelectedRows)
                {
                    selIdx = r.Index;
                }

                buttonCVCharaUP.Enabled = selIdx > 0;
                buttonCVCharaDown.Enabled = selIdx < grid.RowCount - 1;
            }
            else
            {
                buttonCVCharaUP.Enabled = false;
                buttonCVCharaDown.Enabled = false;
            }

            buttonCVCharaAdd.Enabled = true; //さすがにここはENABLEにしておく。

            buttonCVCharaDel.Enabled = grid.RowCount > 0;

            {
                //貼り付け
                // クリップボードのデータを取得
                string text = Clipboard.GetText();

                // 貼りつけ可能かチェック
                if (text.IndexOf("\t") >= 0 &&
                    text.IndexOf("\n") >= 0)
                {
                    // CR+LFを改行に置換
                    text = text.Replace("\r\n", "\n");

                    // 改行で分割
                    string[] records = text.Split('\n');
                    // Only the first clipboard record is examined, and only if the text contains
                    // both a tab and a newline and the record has exactly two tab-separated
                    // fields, each parsed with invariant culture and NumberStyles.Any.
                    if (records.Length > 0)
                    {
                        // 1行目をタブで分割
                        string[] items = records[0].Split('\t');

                        // 要素数が2かどうかを判定
                        if (items.Length == 2)
                        {
                            // 数値形式変換(小数点/大文字小文字問わず)
                            double v1 = 0;
                            double v2 = 0;
                            if (double.TryParse(items[0]
                                , System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo
                                , out v1))
                            { // 変換失敗時は除外
                                double.TryParse(items[1]
                                , System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo
                                , out v2); // 変換失敗時は除外
                            }
                        }
                    }
                }
            }
        }

        private void buttonCVCharaAdd_Click(object sender, EventArgs e)
        {
            ProfileCVCharateristic prof = (ProfileCVCharateristic)_UiProfile.Profile;
            enumCCCPPERCENT cvcmode = prof.GetCVCMode();

            // A full profile shows a warning and leaves the step list unchanged.
            if (prof.Step.Count >= GlobalInfo.MAX_PATTERN_STEP_COUNT)
            {
                //ステップが10000以上ならダイアログ出して、なにもしない
                FormDialog dlg_warn = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WARN_PAT_STEP_MAX_NUM, 0);
                dlg_warn.ShowDialog();
                Application.DoEvents();
                return;
            }

            // On an empty grid the index stays 0, GetStep presumably yields no step, and a fresh
            // default step is appended.
            int index = 0;
            if (gridCVChar.RowCount > 0)
            {
                index = gridCVChar.CurrentRow.Index;
            }

            CVCStep cvcs = prof.GetStep(index);

            if (cvcs == null)
            {
                prof.addStep(new CVCStep(Program.Condition.Pfx2500Info, index, cvcmode));
            }
            else
            {
                // Otherwise the current step is copied, captioned "Step" plus the index (index 3
                // gives "Step3") and inserted at the current row's index.
                CVCStep clone = (CVCStep)cvcs.Clone();
                clone.SetCaption(string.Format("{0}{1}", "Step", index));
                prof.InsertStep(index, clone);
            }

            // The order matters: rebinding shows the new row, redraw renumbers and sets button
            // states, resize accounts for a scrollbar that may have appeared, and the scroll
            // brings the selection into view.
            bsCVChara.ResetBindings(false);
            redraw_gridCVC();
            resize_gridCVC();
            autoScrollGridCVC();
            this.Refresh();
        }

        private void buttonCVCharaPaste_Click(object sender, EventArgs e)
        {
            // bsCVChara's DataSource is the profile object itself, so item 0 is that profile.
            ProfileCVCharateristic prof = (ProfileCVCharateristic)bsCVChara[0];

            int index = 0;
            if (gridCVChar.RowCount > 0)
            {
                index = gridCVChar.CurrentRow.Index;
            }

            // クリップボードのデータを取得
            string text = Clipboard.GetText();

            // クリップボードに貼り付けられる可能性のあるデータを分割
            string[] lines = text.Split('\n');

            // Lines are split on '\n' only, so a trailing '\r' stays on each line passed to the
            // CVCStep constructor; reading stops at the first line without a tab, such as the
            // empty piece after a final newline.
            enumCCCPPERCENT cvcmode = prof.GetCVCMode();

            // 読める範囲ですべてのlinesに対して
            for (int i = 0; i < lines.Length; i++)
            {
                // 文字列が貼り付けに適していなければ、処理を抜ける
                if ( ! lines[i].Contains("\t"))
                {
                    break;
                }

                // 文字列が貼り付けに適していれば、データを追加する
                prof.addStep(new CVCStep(Program.Condition.Pfx2500Info, index + i, lines[i], cvcmode));
            }

            autoScrollGridCVC();
        }

        private void buttonCVCharaUP_Click(object sender, EventArgs e)
        {
            ProfileCVCharateristic prof = (ProfileCVCharateristic)bsCVChara[0];

            int index = gridCVChar.CurrentCell.RowIndex;
            int column = gridCVChar.CurrentCell.ColumnIndex;
            if (index < 1)
            {
                return;
            }

            // swap(i) is called with the upper index of the pair: index - 1 here, and index in the
            // Down handler.
            prof.swap(index - 1);
            // Selecting and making current the same column in the moved-to row keeps the focus on
            // the step that was moved.
            gridCVChar.Rows[index - 1].Cells[column].Selected = true;
            bsCVChara.ResetBindings(false);
            gridCVChar.CurrentCell = gridCVChar.Rows[index - 1].Cells[column];
        }

        private void buttonCVCharaDown_Click(object sender, EventArgs e)
        {
            ProfileCVCharateristic prof = (ProfileCVCharateristic)bsCVChara[0];

            int index = gridCVChar.CurrentCell.RowIndex;
            int column = gridCVChar.CurrentCell.ColumnIndex;
            if (index >= gridCVChar.RowCount - 1)
            {
                return;
            }

            prof.swap(index);
            gridCVChar.Rows[index + 1].Cells[column].Selected = true ;
            bsCVChara.ResetBindings(false);
            gridCVChar.CurrentCell = gridCVChar.Rows[index + 1].Cells[column];
        }

        private void buttonCVCharaDel_Click(object sender, EventArgs e)
        {
            if (gridCVChar.RowCount > 0)
            {
                ProfileCVCharateristic prof = (ProfileCVCharateristic)bsCVChara[0];
                CVCStep cvcs;

                // The step is looked up by the current row's index and then removed by reference.
                int index = gridCVChar.CurrentRow.Index;
                cvcs = prof.GetStep(index);
                prof.RemoveStep(cvcs);

                bsCVChara.ResetBindings(false);
            }
            // Runs even when the grid was already empty so button states and layout still refresh.
            redraw_gridCVC();
            resize_gridCVC();
            autoScrollGridCVC();
            this.Refresh();
        }

        private void gridCVChar_Paint(object sender, PaintEventArgs e)
        {
            // Because this runs on every paint, numbering, button states and the capacity lock
            // follow any binding change without extra calls from the handlers.
            redraw_gridCVC();
            checkCVCGrid();
        }

        private void cmdFill_Click(object sender, EventArgs e)
        {
            ProfileCVCharateristic prof = (ProfileCVCharateristic)bsCVChara[0];
            // Fill is allowed only when the profile name enables delta fixed time and that time
            // parses to exactly 0.1; the decimal comparison also accepts text such as "0.10", and
            // text that is not a number makes decimal.Parse throw.
            if (prof.GetProfileName().EnableSelectDeltaFixedTime && 
                0.1m == decimal.Parse(prof.GetProfileName().DeltaFixedTIme))
            {
                _FormCVFill.Init(Program.Condition.Pfx2500Info.GetPatternStepIvCurrClone(),
                        Program.Condition.Pfx2500Info.GetPatternStepCountClone(),
                        Program.Condition.Pfx2500Info.GetPatternStepTimeClone());

                _FormCVFill.ShowDialog();
                if (_FormCVFill.Valid)
                {
                    double diff;
                    enumCCCPPERCENT cccp = prof.GetCVCMode();

                    // Currents rise linearly from StartCurr to EndCurr: start 1, end 5 and Step 5
                    // give diff 1, so the magnitudes are 1, 2, 3, 4 and 5; with Step 1 or less the
                    // start current is used alone.
                    if (_FormCVFill.Step > 1)
                    {
                        diff = (_FormCVFill.EndCurr - _FormCVFill.StartCurr) / (_FormCVFill.Step - 1);
                    }
                    else
                    {
                        diff = 0;
                    }

                    // Each repeat appends four steps: 0 A for OffTime, the current with
                    // StartPhase's sign for OnTime, 0 A again, then the opposite sign. A closing 0
                    // A step follows, so Step 3 yields 13 steps.
                    for (int repeat = 0; repeat < _FormCVFill.Step; repeat++)
                    {
                        AddStep0A(prof, cccp, Program.Condition.Pfx2500Info, _FormCVFill, repeat);
                        AddStepNot0A(prof, cccp, Program.Condition.Pfx2500Info, _FormCVFill, _FormCVFill.StartPhase, diff, repeat);
                        AddStep0A(prof, cccp, Program.Condition.Pfx2500Info, _FormCVFill, repeat);
                        AddStepNot0A(prof, cccp, Program.Condition.Pfx2500Info, _FormCVFill, !_FormCVFill.StartPhase, diff, repeat);
                    }

                    AddStep0A(prof, cccp, Program.Condition.Pfx2500Info, _FormCVFill, prof.Step.Count);
                }
            }
            else
            {
                MessageBox.Show(msgtxt.IV_WIZARD_NOT_DELTA_FIXITED_TIME);
            }
        }

        private void AddStep0A(ProfileCVCharateristic profileCVC, enumCCCPPERCENT cccp, Pfx2500 pfx, FormCVFill frm, int idx)
        {
            // Zero-current step held for the dialog's off time, built through AddStep with the
            // main Pfx2500Info.
            AddStep(profileCVC, cccp, Program.Condition.Pfx2500Info, 0.0, frm.OffTime, idx);
        }

        private void AddStepNot0A(ProfileCVCharateristic profileCVC, enumCCCPPERCENT cccp, Pfx2500 pfx, FormCVFill frm, bool pol, double diff, int idx)
        {
            double value;
            if (pol)
            {
                // pol picks the sign only: StartCurr 2, diff 0.5 and idx 2 give 3 when true and -3
                // when false.
                value = 1.0 * (frm.StartCurr + diff * idx);
            }
            else
            {
                value = -1.0 * (frm.StartCurr + diff * idx);
            }

            AddStep(profileCVC, cccp, Program.Condition.Pfx2500Info, value, frm.OnTime, idx);
        }

        private void AddStep(ProfileCVCharateristic profileCVC, enumCCCPPERCENT cccp, Pfx2500 pfx, double value, double time, int idx)
        {
            // The step is created with the given index and mode, its value and time are set with
            // ActionMode.DIRECT, and it is appended with addStep.
            CVCStep step = new CVCStep(pfx, idx, cccp);
            step.kiValue.SetValue(ActionMode.DIRECT, value);
            step.KiTime.SetValue(ActionMode.DIRECT, time);
            profileCVC.addStep(step);
        }

        private void checkCVCCapa_CheckedChanged(object sender, EventArgs e)
        {
            // Checked switches the value column header to the percentage caption and turns off
            // Fill; unchecking restores the ampere caption and turns Fill back on.
            if (checkCVCCapa.Checked)
            {
                gridCVChar.Columns[1].HeaderText = msgtxt.CURR_P;
                cmdFill.Enabled = false;
            }
            else
            {
                gridCVChar.Columns[1].HeaderText = msgtxt.CURR_A;
                cmdFill.Enabled = true;
            }
            Refresh();
        }

        private void checkEnableMinTemp_CheckedChanged(object sender, EventArgs e)
        {
            // The rest-temperature combo can be edited only while its enable box is checked.
            comboRestTemp.Enabled = checkEnableMinTemp.Checked;
        }

        private void checkIVCharaEnd_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the max-temperature and both voltage checkboxes, but whichever fires, only
            // comboMaxTemp's state is recomputed, from checkMaxTemp.
            comboMaxTemp.Enabled = checkMaxTemp.Checked;
        }

        private void tabEndCondition_Click(object sender, EventArgs e)
        {
            // Reapplies the read-only cell state of both sub-controls each time the end-condition
            // tab strip is clicked, as the Load handler does once at start.
            uiProfileEx1MinMax.SetCellReadOnly();
            uiProfileEx2MinMax.SetCellReadOnly();
        }

        private void UiProfileCVCharateristic_Load(object sender, EventArgs e)
        {
            uiProfileEx1MinMax.SetCellReadOnly();
            uiProfileEx2MinMax.SetCellReadOnly();
        }
    }
}
