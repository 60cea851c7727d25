/*
 * Edits a pattern profile. A grid of steps is bound through bsStep to the ProfilePattern's step
 * list, and end-condition, rest and mode settings are bound through bsPattern. The constructor
 * builds the profile and attaches both binding sources, then registers the HistoryCombos, sets
 * tooltips and sets the first enabled states. The History handlers filter keystrokes and commit
 * combo text into the bound profile on Return or on leaving the combo. The step buttons change the
 * profile and then reset bsPattern's bindings. The grid's Paint handler renumbers rows, enables or
 * disables the buttons and locks the CC/CP radios. The cell-CV checkbox state is pushed into both
 * min/max sub-controls on construction, load and tab click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Globalization;

using ConditionModel;
using MelmeVo;

namespace BxTestCond
{
    public partial class UiProfilePattern : AbstractUiProfile
    {
        /// <summary>
        /// InitializeComponent must run before anything here touches bsPattern, bsStep or the
        /// controls. modelID and voltRange go to the new ProfilePattern, and measSetting goes to
        /// the base constructor. bProfEdit only decides whether checkPatternCapa is shown.
        /// </summary>
        public UiProfilePattern(int modelID, Spec spec, enumVoltRange voltRange, 
            bool bProfEdit, Op01Measure[] measSetting)
            : base(measSetting, spec)
        {
            // type is set before the sub-controls are initialised because uiProfileEx2MinMax.Init
            // receives it below.
            type = enumProfileType.PROFILE_PATTERN;

            InitializeComponent();

            // Pointing _UiProfile.Bs at bsPattern lets the Profile setter and the HistoryCombo
            // handlers work through the same binding source the designer wired to the controls.
            _UiProfile.Bs = bsPattern;
            ProfilePattern profile = new ProfilePattern(modelID, voltRange, IDTable.Singleton);
            // The profile gets bsStep before it becomes bsPattern's data source, the same order
            // the Profile setter keeps.
            profile.setStepBindingSource(bsStep);
            _UiProfile.Profile = profile;
            // This replaces the type-only data source set in InitializeComponent, so every control
            // bound to bsPattern now shows this profile's values.
            _UiProfile.Bs.DataSource = _UiProfile.Profile;

            // init_gridPattern reads radioButtonCC and checkPatternCapa, which now hold the bound
            // profile's values, to choose the header of column 1.
            init_gridPattern();
            uiProfileEx1MinMax.Init(this, _UiProfile, opMeasSetting);
            // This sub-control is given the protection options from Program.Condition and the
            // profile type rather than the measurement settings.
            uiProfileEx2MinMax.Init(this, Program.Condition.btProtectionAndOptions.ProtectSL01.Op03Pfx
                                        , type);

            // 各HistoryComboをリストに登録
            _UiProfile.HistoryCombos.Add(comboLastStepRestTemp);
            // Only combos added to this list are tracked through _UiProfile; comboUpperLimitCurr
            // and comboUnderLimitCurr are not added here.
            _UiProfile.HistoryCombos.Add(comboRestTime);
            _UiProfile.HistoryCombos.Add(comboRestTemp);
            _UiProfile.HistoryCombos.Add(comboTotalTime);
            _UiProfile.HistoryCombos.Add(comboLoopCount);
            _UiProfile.HistoryCombos.Add(comboLimitVolt);
            _UiProfile.HistoryCombos.Add(comboMaxVolt);
            _UiProfile.HistoryCombos.Add(comboMinVolt);
            _UiProfile.HistoryCombos.Add(comboMaxTemp);
            _UiProfile.HistoryCombos.Add(comboAddCurrent);
            _UiProfile.HistoryCombos.Add(comboAddPower);
            _UiProfile.HistoryCombos.Add(comboPatternChargeCellCvVolt);
            _UiProfile.HistoryCombos.Add(comboPatternDischargeCellCvVolt);
            _UiProfile.HistoryCombos.Add(comboUnbMargin);

            // Toolヒントの設定
            toolTipPattEdit.SetToolTip(this.buttonPatternSortUpp, msgtxt.toolTipUp);
            toolTipPattEdit.SetToolTip(this.buttonPatternSortDown, msgtxt.toolTipDown);
            toolTipPattEdit.SetToolTip(this.buttonPatternAdd, msgtxt.toolTipPatternStepAdd);
            toolTipPattEdit.SetToolTip(this.buttonPatternDel, msgtxt.toolTipPatternStepDel);
            toolTipPattEdit.SetToolTip(this.buttonPatternPaste, msgtxt.toolTipPatternPasteExcel);

            // 読込・保存ファイル名を設定
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The file name is built under the per-user roaming application data folder.
            // SetFileName lets a caller replace it afterwards.
            _UiProfile.SetFileName(ApplicationDataPath + @"\Dorvatix\SD007-BPC_V2\ProfilePattern.xml");

            //記録モード
            if (bProfEdit == false)
            {
                // Only visibility depends on bProfEdit. The bound EnableCapaRatio value and its
                // CheckedChanged handler still act when the box is hidden.
                checkPatternCapa.Visible = false;
            }
            else
            {
                checkPatternCapa.Visible = true;
            }

            // パック電圧更新モード
            checkPatternCellCv.Checked = false;
            // The group stays disabled until Op03RowsAddEvent finds an enabled group in either
            // min/max sub-control.
            patternCellCVGb.Enabled = false;
            // The handler ignores sender and e, so calling it with nulls just pushes the unchecked
            // state to both CV combos and both sub-controls.
            checkPatternCellCv_CheckedChanged(null, null);

            // 終了条件設定を初期描画
            radioLimitVolt_CheckedChanged(null, null);

            // Column widths are computed from the grid's current size and row count, so this runs
            // after the profile's steps are bound.
            resize_gridPattern();

            // Tooltip texts come from the profile built here. The Profile setter does not call
            // this again.
            this.SetToolTip(profile);
        }

        /// <summary>
        /// This only forwards to _UiProfile, which keeps the load/save path.
        /// </summary>
        public void SetFileName(string s)
        {
            _UiProfile.SetFileName(s);
        }

        /// <summary>
        /// The getter returns whatever _UiProfile holds.
        /// </summary>
        public override IProfile Profile
        {
            get
            {
                return this._UiProfile.Profile;
            }
            set
            {
                // A value that is not a ProfilePattern throws InvalidCastException here, before
                // any binding changes.
                ProfilePattern profile = (ProfilePattern)value;
                // As in the constructor, the step source is attached before the profile is bound,
                // so grid rows follow the new profile's steps.
                profile.setStepBindingSource(this.bsStep);
                _UiProfile.Profile = profile;
                // Rebinding refreshes every control bound to bsPattern with the new profile's
                // values.
                _UiProfile.Bs.DataSource = _UiProfile.Profile;
            }
        }

        /// <summary>
        /// Each combo gets the message of its matching Ki* member on the profile; the two
        /// current-limit combos are included even though they are not in HistoryCombos.
        /// </summary>
        private void SetToolTip(ProfilePattern profile)
        {
            toolTip1.SetToolTip(comboLastStepRestTemp, profile.KiLastStepRestTemp.GetToolTipMessage());
            toolTip1.SetToolTip(comboTotalTime, profile.KiPatternTotalTime.GetToolTipMessage());
            toolTip1.SetToolTip(comboLoopCount, profile.KiPatternLoopCount.GetToolTipMessage());
            toolTip1.SetToolTip(comboAddCurrent, profile.KiPatternIntegrlCurr.GetToolTipMessage());
            toolTip1.SetToolTip(comboAddPower, profile.KiPatternIntegrlPow.GetToolTipMessage());
            toolTip1.SetToolTip(comboMinVolt, profile.KiPatternMinVolt.GetToolTipMessage());
            toolTip1.SetToolTip(comboUpperLimitCurr, profile.KiPatternLimitCurr.GetToolTipMessage());
            toolTip1.SetToolTip(comboUnderLimitCurr, profile.KiPatternUnderLimitCurr.GetToolTipMessage());
            toolTip1.SetToolTip(comboMaxTemp, profile.KiPatternMaxTemp.GetToolTipMessage());
            toolTip1.SetToolTip(comboLimitVolt, profile.KiPatternLimitVolt.GetToolTipMessage());
            toolTip1.SetToolTip(comboMaxVolt, profile.KiPatternMaxVolt.GetToolTipMessage());
            toolTip1.SetToolTip(comboRestTime, profile.KiPatRestTime.GetToolTipMessage());
            toolTip1.SetToolTip(comboRestTemp, profile.KiPatRestTemp.GetToolTipMessage());
            toolTip1.SetToolTip(comboUnbMargin, profile.KiUnbMargin.GetToolTipMessage());
            toolTip1.SetToolTip(comboPatternChargeCellCvVolt, profile.KiPatternChgCellCV.GetToolTipMessage());
            toolTip1.SetToolTip(comboPatternDischargeCellCvVolt, profile.KiPatternDischgCellCV.GetToolTipMessage());
        }



        /// <summary>
        /// Only casts the sender; a sender that is not a HistoryCombo throws InvalidCastException.
        /// </summary>
        public override void History_Enter(object sender, EventArgs e)
        {
            HistoryCombo combo = (HistoryCombo)sender;
        }


        /// <summary>
        /// Return commits the typed text the same way History_Leave does, without waiting for focus
        /// to move.
        /// </summary>
        public override void History_KeyDown(object sender, KeyEventArgs e)
        {
            HistoryCombo combo = (HistoryCombo)sender;

            if (e.KeyCode == Keys.Return)
            {
                // AddText runs first, then EndEdit writes the pending value into the profile, and
                // ResetBindings(false) refreshes the bound controls' values without rebuilding the
                // bindings.
                combo.AddText();
                combo.KiBind.EndEdit();
                combo.KiBind.ResetBindings(false);
            }
        }



        /// <summary>
        /// Digits, comma, minus, period, colon, backspace (8) and carriage return pass through;
        /// every other key is swallowed by setting Handled. For example, typing "3.5" is accepted,
        /// while "a" never reaches the text. char.IsNumber also accepts non-ASCII numeric
        /// characters.
        /// </summary>
        public override void History_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar)
                || ',' == e.KeyChar 
                || '-' == e.KeyChar
                || '.' == e.KeyChar
                || ':' == e.KeyChar )
            {
            }
            // BackSpace 対応
            else if (8 == e.KeyChar)
            {

            }

            //エンターキー対応
            else if ('\r' == e.KeyChar)
            {

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// This is the narrower filter used by comboTotalTime and comboRestTime. Only digits,
        /// colon, backspace and carriage return pass, so "01:30" can be typed but "1.5" loses its
        /// period.
        /// </summary>
        public override void History_TimeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar)
                || ':' == e.KeyChar)
            {
            }
            // BackSpace 対応
            else if (8 == e.KeyChar)
            {

            }

            //エンターキー対応
            else if ('\r' == e.KeyChar)
            {
                
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving a combo commits its text through the same sequence as pressing Return;
        /// comboMaxTemp has no Leave handler wired.
        /// </summary>
        public override void History_Leave(object sender, EventArgs e)
        {
            HistoryCombo combo = (HistoryCombo)sender;
            combo.AddText();
            combo.KiBind.EndEdit();
            combo.KiBind.ResetBindings(false);
        }


        /// <summary>
        /// The selected item is cast to string and copied into Text, then EndEdit pushes it to the
        /// profile. Unlike Leave, no ResetBindings follows.
        /// </summary>
        public override void History_SelectedIndexChanged(object sender, EventArgs e)
        {
            HistoryCombo combo = (HistoryCombo)sender;
            combo.Text = (string)combo.SelectedItem;
            combo.KiBind.EndEdit();
        }

        #region Button

        //■+追加
        private void buttonPatternAdd_Click(object sender, EventArgs e)
        {
            // The new step goes at the current row, or at index 0 when the grid is empty.
            DataGridView grid = gridPattern;
            int i = grid.RowCount;
            FormDialog frmDialog;

            var prof = (ProfilePattern)_UiProfile.Profile;
            // The profile's current CC/CP/percent mode is passed to any newly constructed Step.
            enumCCCPPERCENT mode = prof.GetPatternMode();

            // 個数制限チェック
            if (prof.Step.Count >= GlobalInfo.MAX_PATTERN_STEP_COUNT)
            {
                // The add is refused once the step count has reached
                // GlobalInfo.MAX_PATTERN_STEP_COUNT.
                frmDialog = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WARN_PAT_STEP_MAX_NUM, 0);
                frmDialog.ShowDialog();
                Application.DoEvents();      //最重要
                return;
            }

            int iRow = 0;
            if (grid.RowCount > 0)
            {
                iRow = grid.CurrentRow.Index;
            }
            // If the profile has a step at iRow, that step is cloned and inserted at iRow;
            // otherwise a fresh Step is built. For example, with row 2 current, a copy of step 2
            // captioned "Step2" is inserted at index 2.
            var step = prof.GetStep(iRow);
            if (step == null)
            {
                prof.addStep(new Step( Program.Condition.Pfx2500Info,iRow, mode ));
            }
            else
            {
                var newstep = (Step)step.Clone();
                newstep.SetCaption("Step" + iRow);
                prof.InsertStep(iRow, newstep);
            };
            
            // Resetting bsPattern refreshes the bound controls after the profile's step list
            // changed.
            bsPattern.ResetBindings(false);
            
            // グリッドにスペースを確実に埋める
            resize_gridPattern();

            // 新規ステップ描画
            autoScrollGridPattern();
            // Refresh triggers gridPattern_Paint, which renumbers column 0 and updates the button
            // and radio enabled states.
            this.Refresh();
        }


        /// <summary>
        /// ―ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPatternDel_Click(object sender, EventArgs e)
        {
            // On an empty grid nothing is removed, but the layout and scroll updates below still
            // run.
            if (this.gridPattern.RowCount > 0)
            {
                // bsPattern's data source is a single profile object, so item 0 is that profile.
                var prof = (ProfilePattern)bsPattern[0];
                Step step;

                int target = this.gridPattern.CurrentRow.Index;//グリッドの現在位置を取得
                step = prof.GetStep(target);
                prof.RemoveStep(step);
                bsPattern.ResetBindings(false);
            }

            // グリッドにスペースを確実に埋める
            resize_gridPattern();

            // 新規ステップ描画
            autoScrollGridPattern();
            // The repaint renumbers the remaining rows; for example, after deleting one of five
            // rows the last row reads "4".
            this.Refresh();
        }



        /// <summary>
        /// Pasteボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPatternPaste_Click(object sender, EventArgs e)
        {
            // iRow is the index given to the first pasted step, and each later line gets the next
            // index.
            var profile = (ProfilePattern)bsPattern[0];
            int iRow = 0;
            if (gridPattern.RowCount > 0)
            {
                iRow = gridPattern.CurrentRow.Index;
            }


            // Lines are split on '\n' only, so with CRLF text each line keeps its trailing '\r'
            // when it is handed to the Step constructor.
            var text = Clipboard.GetText();
            var lineList = text.Split('\n');

            enumCCCPPERCENT mode = profile.GetPatternMode();

            // The loop stops at the first line without a tab. For example, "1\t10\r\n2\t20\r\n"
            // splits into three parts, and the empty third part ends the loop after two steps have
            // been added.
            for (int i = 0; i < lineList.Length; i++)
            {
                // The limit is checked before each line, so a long paste stops partway with a
                // warning and keeps the steps already added.
                if (profile.Step.Count > GlobalInfo.MAX_PATTERN_STEP_COUNT)
                {
                    var frmDialog = new FormDialog(msgtxt.DIALOG_WARN, msgtxt.WARN_PAT_STEP_MAX_NUM, 0);
                    frmDialog.ShowDialog();
                    Application.DoEvents();      //最重要
                    break;
                }
                if (!lineList[i].Contains("\t"))
                {
                    break;
                }
                // Parsing of the tab-separated line into step values is left to the Step
                // constructor, together with the profile's mode.
                profile.addStep(new Step( Program.Condition.Pfx2500Info,iRow + i, lineList[i], mode));
            }
            
            // Only scrolling is done here; the rows appear through the bindings and the next
            // repaint.
            autoScrollGridPattern();
        }



        /// <summary>
        /// ▲ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPatternSortUpp_Click(object sender, EventArgs e)
        {
            // swap(k) is used by both move buttons to exchange step k with step k+1.
            var profile = (ProfilePattern)bsPattern[0];

            // The current cell's column is remembered so the same column stays selected after the
            // move.
            int iRow = gridPattern.CurrentCell.RowIndex;
            int iColumn = gridPattern.CurrentCell.ColumnIndex;
            // The first row cannot move up. For example, moving row 3 up calls swap(2), and the
            // selection follows to row 2.
            if (iRow < 1) { return; }
            profile.swap(iRow - 1);
            gridPattern.Rows[iRow - 1].Cells[iColumn].Selected = true;
            bsPattern.ResetBindings(false);
            // CurrentCell is set after ResetBindings so the moved step remains the current row
            // once the grid has refreshed.
            gridPattern.CurrentCell = gridPattern.Rows[iRow - 1].Cells[iColumn];
        }



        /// <summary>
        /// ▼ボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPatternSortDown_Click(object sender, EventArgs e)
        {
            var profile = (ProfilePattern)bsPattern[0];

            int iRow = gridPattern.CurrentCell.RowIndex;
            int iColumn = gridPattern.CurrentCell.ColumnIndex;

            // The last row cannot move down. For example, moving row 1 down calls swap(1), and the
            // selection moves to row 2.
            if (iRow >= (gridPattern.RowCount - 1)) { return; }
            profile.swap(iRow);
            gridPattern.Rows[iRow + 1].Cells[iColumn].Selected = true;
            bsPattern.ResetBindings(false);
            gridPattern.CurrentCell = gridPattern.Rows[iRow + 1].Cells[iColumn];
        }

        #endregion

        #region Grid

        /// <summary>
        /// 初期化
        /// </summary>
        private void init_gridPattern()
        {
            // Column indexes are fixed by the designer order: 0 is the unbound step number, 1 is
            // Value, 2 is StepTime and 3 is StepTrigger.
            gridPattern.BorderStyle = BorderStyle.Fixed3D;

            // ヘッダ設定
            gridPattern.Columns[0].HeaderText = msgtxt.PROF_STEP;
            // Column 1's header is chosen below, because it depends on the CC/CP mode and the
            // percent checkbox.
            gridPattern.Columns[2].HeaderText = msgtxt.TIME_SEC;
            gridPattern.Columns[3].HeaderText = msgtxt.STEP_TRIGGER;

            // セルの表示位置を設定
            DataGridViewContentAlignment align = DataGridViewContentAlignment.MiddleCenter;
            // The trigger checkbox column 3 keeps its default alignment.
            gridPattern.Columns[0].DefaultCellStyle.Alignment = align;
            gridPattern.Columns[1].DefaultCellStyle.Alignment = align;
            gridPattern.Columns[2].DefaultCellStyle.Alignment = align;

            // CC

            if (radioButtonCC.Checked)
            {
                // There are four header cases: current in percent or amps for CC, and power in
                // percent or watts otherwise.
                if (checkPatternCapa.Checked)
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.CURR_P;
                }
                else
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.CURR_A;
                }
                // The format string receives "\r\n" as {0}, which puts a line break inside the
                // checkbox caption.
                checkPatternCapa.Text = string.Format(msgtxt.CapaCcRatioAh, "\r\n");

            }
            else
            {
                if (checkPatternCapa.Checked)
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.POW_P;
                }
                else
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.POW_W;
                }
                checkPatternCapa.Text = string.Format(msgtxt.CapaCpRatioWh, "\r\n");
            }

            // Column 0 is grey and read-only because its numbers are written by
            // redraw_gridPattern. The other columns are editable, white, and use a pale yellow
            // selection.
            for (int i = 0; i < gridPattern.ColumnCount; i++)
            {
                if (i == 0)
                {
                    gridPattern.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                    gridPattern.Columns[i].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                    gridPattern.Columns[i].ReadOnly = true;
                }
                else
                {
                    gridPattern.Columns[i].DefaultCellStyle.BackColor = Color.White;
                    gridPattern.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                    gridPattern.Columns[i].ReadOnly = false;
                }
                gridPattern.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                gridPattern.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
            }

            return;
        }



        /// <summary>
        /// 列幅調整
        /// </summary>
        private void resize_gridPattern()
        {
            //合計幅
            int iWidthSum = gridPattern.Width;
            //垂直スクロールバーの塩梅で調整
            if (gridPattern.Height < this.gridPattern.RowCount * 21 + gridPattern.ColumnHeadersHeight)
            {
                // When the rows (21 px each, matching RowTemplate.Height) plus the header are
                // taller than the grid, 18 px are reserved for the vertical scrollbar.
                iWidthSum -= 18;
            }
            double dbWidthRestSum = (double)iWidthSum;

            //Stepは固定幅
            gridPattern.Columns[0].Width = 48;
            dbWidthRestSum -= gridPattern.Columns[0].Width;


            //残りの幅で分割
            dbWidthRestSum /= 3.0d;

            // Worked example: width 300 with overflowing rows gives 282, minus 48 leaves 234, so
            // each share is 78. Column 1 is then recomputed below as 279 - 48 - 78 - 78 = 75,
            // which absorbs the rounding.
            gridPattern.Columns[1].Width = (int)(dbWidthRestSum * 1.0d);
            gridPattern.Columns[2].Width = (int)(dbWidthRestSum * 1.0d);
            gridPattern.Columns[3].Width = (int)(dbWidthRestSum * 1.0d);

            //端数を最後で調整
            gridPattern.Columns[1].Width = (iWidthSum - 3)
                - gridPattern.Columns[0].Width
                - gridPattern.Columns[2].Width
                - gridPattern.Columns[3].Width;

        }



        // ボタン及びスクロールバーの塩梅
        /// <summary>
        /// 再描画
        /// </summary>
        private void redraw_gridPattern()
        {
            // This is called from the Paint handler, so it runs on every repaint of the grid.
            DataGridView pGrid = this.gridPattern;
            int index = 0;
            bool bLastStepHack = false;

            // Step番号のチェック
            // 1行以上あるとき
            if (pGrid.RowCount > 0)
            {
                // Rows are renumbered when the first or last number cell is empty, or when the
                // last cell's text differs from RowCount. For example, after a delete from 5 rows
                // the last cell still reads "5" but RowCount is 4.
                if ((pGrid.Rows[0].Cells[0].Value == null) //STEP 1未定義
                    || (pGrid.Rows[pGrid.RowCount - 1].Cells[0].Value == null) //末尾未定義
                    || (pGrid.Rows[pGrid.RowCount - 1].Cells[0].Value.ToString()
                                            != string.Format("{0}", pGrid.RowCount))) //末尾行の1列目と合わないなら
                {
                    bLastStepHack = true;
                }

                if (bLastStepHack)
                {
                    for (int i = 0; i < pGrid.RowCount; i++)
                    {
                        // Numbers are 1-based strings written straight into the unbound column 0.
                        pGrid.Rows[i].Cells[0].Value = string.Format("{0}", i + 1);
                    }
                }

            }


            // フォーカスのチェック

            // 2行以上あるとき
            if (pGrid.RowCount > 1)
            {
                // 選択されている上行のインデックスを取得
                foreach (DataGridViewRow row in pGrid.SelectedRows)
                {
                    //すでにFirstDisplay…は描画範囲、
                    //SelectedRowで０もしくは最終行が特定できる
                    index = row.Index;
                }

                // ▲ボタンの描画
                if (index == 0)
                    buttonPatternSortUpp.Enabled = false;
                else
                    buttonPatternSortUpp.Enabled = true;

                // ▼ボタンの描画
                if (index == pGrid.RowCount - 1)
                    buttonPatternSortDown.Enabled = false;
                else
                    buttonPatternSortDown.Enabled = true;
            }
            else
            {
                // With fewer than two rows there is nothing to reorder, so both move buttons are
                // disabled.
                buttonPatternSortUpp.Enabled = false;
                buttonPatternSortDown.Enabled = false;
            }

            // +ボタンの描画
            buttonPatternAdd.Enabled = true;

            // ―ボタンの描画
            if (pGrid.RowCount <= 0)
                buttonPatternDel.Enabled = false;
            else
                buttonPatternDel.Enabled = true;


            // Pasteボタンの描画
            {
                // Paste is enabled only if the clipboard text holds both a tab and a newline, and
                // its first line splits on tabs into exactly two invariant-culture numbers. For
                // example, "1.5\t10\r\n" enables the button, while "1.5\t10\tx\r\n" disables it.
                var text = Clipboard.GetText();
                bool isPaste = false;
                if ((text.IndexOf("\t") >= 0) && (text.IndexOf("\n") >= 0))
                {
                    text = text.Replace("\r\n", "\n");
                    string[] lineList = text.Split('\n');
                    if (lineList.Length > 0)
                    {
                        string[] valueList = lineList[0].Split('\t');
                        if (valueList.Length == 2)
                        {
                            double val1 = 0.0d;
                            double val2 = 0.0d;
                            if (double.TryParse(valueList[0], NumberStyles.Any, NumberFormatInfo.InvariantInfo, out val1)
                                && double.TryParse(valueList[1], NumberStyles.Any, NumberFormatInfo.InvariantInfo, out val2))
                            {
                                isPaste = true;
                            }
                        }
                    }
                }
                else
                {
                    isPaste = false;
                }
                buttonPatternPaste.Enabled = isPaste;
            }
        }


        /// <summary>
        /// 現在選択中の行インデックスを取得する
        /// </summary>
        /// <returns></returns>
        private int getSelectedRow_gridPattern()
        {
            // Returns -1 for an empty grid or no selection; MultiSelect is off, so at most one row
            // is visited.
            int iRow = -1;

            if (this.gridPattern.RowCount!=0)
            {
                // 選択されている上行のインデックスを取得
                foreach (DataGridViewRow row in this.gridPattern.SelectedRows)
                {
                    iRow = row.Index;
                }
            }
            return iRow;
        }



        /// <summary>
        /// STEPトリガの個数をチェック
        /// </summary>
        /// <param name="e"></param>
        private void gridTrigCount(DataGridViewCellEventArgs e)
        {
            // Every row's trigger cell in column 3 is counted, whichever cell actually changed.
            int iStepCount = gridPattern.RowCount;
            int iTrigCount = 0;  //全行のSTEPトリガのON/OFFをカウント
            for (int i = 0; i < iStepCount; i++)
            {
                if ((bool)gridPattern.Rows[i].Cells[3].Value == true)
                {
                    iTrigCount++;
                }
            }

            //STEPトリガは1個のみ、2個以上はエラー
            if (iTrigCount >= 2)
            {
                // Only one step trigger may be set. If row 1 is checked and the user checks row 4,
                // the count reaches 2 and row 4 is cleared again.
                gridPattern[3, e.RowIndex].Value = false;
            }
        }


        /// <summary>
        /// CCCPラジオボタン、リスト編集時の関係をチェックする。
        /// </summary>
        private void checkPatternGrid()
        {
            //リスト編集時はラジオを触らせない。
            if (gridPattern.RowCount > 0)
            {
                // While any step exists, the mode radios and the ratio checkbox stay locked; they
                // unlock only when the grid is empty. This runs on every paint.
                radioButtonCC.Enabled = false;
                radioButtonCP.Enabled = false;
                checkPatternCapa.Enabled = false;
            }
            else
            {
                radioButtonCC.Enabled = true;
                radioButtonCP.Enabled = true;
                checkPatternCapa.Enabled = true;
            }
        }


        /// <summary>
        /// 常に選択されている行が見えるようにスクロールバーを動かす
        /// </summary>
        private void autoScrollGridPattern()
        {
            // iRow ends up as the selected row's index; with MultiSelect off there is at most one.
            int iRow = 0;

            if (gridPattern.RowCount < 1)
            {
                return;
            }


            if (gridPattern.SelectedRows.Count < 1)
            {
                // If nothing is selected, column 1 of the last row is selected so the code below
                // has a row to track.
                gridPattern.Rows[gridPattern.RowCount - 1].Cells[1].Selected = true;
            }


            // This is the number of whole rows that fit. For example, height 200 with a 25 px
            // header and 21 px rows gives 175 / 21 = 8.
            int iDisplayCount = (gridPattern.Height - gridPattern.ColumnHeadersHeight)
                        / gridPattern.RowTemplate.Height;
            // When every row fits, no scrolling is needed.
            if (gridPattern.RowCount < iDisplayCount)
            {
                return;
            }

            // 選択行のインデックスを取得
            foreach (DataGridViewRow row in gridPattern.SelectedRows)
            {
                //すでにFirstDisplay…は描画範囲、
                //SelectedRowで０もしくは最終行が特定できる
                iRow = row.Index;

            }

            // 先頭に表示されている要素より前に選択されている場合
            if (iRow < gridPattern.FirstDisplayedScrollingRowIndex)
            {
                // A selection above the view becomes the first displayed row.
                gridPattern.FirstDisplayedScrollingRowIndex = iRow;

            }
            // 最下部に表示されている要素より後に選択されている場合
            if (iRow >= (gridPattern.FirstDisplayedScrollingRowIndex + iDisplayCount))
            {
                // A selection below the view moves the view forward by one page. For example, with
                // the first row 0, 8 rows visible and row 9 selected, the first displayed row
                // becomes 8.
                gridPattern.FirstDisplayedScrollingRowIndex = (gridPattern.FirstDisplayedScrollingRowIndex + iDisplayCount);
            }
        }




        #endregion

        #region Radio, CheckBox

        /// <summary>
        /// CCCPラジオボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioPatternCc_CheckedChanged(object sender, EventArgs e)
        {
            // This is wired only to radioButtonCC. Both radios share groupChgDischMode, so
            // selecting CP also fires it when CC becomes unchecked.
            if (radioButtonCC.Checked)
            {
                if (checkPatternCapa.Checked)
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.CURR_P;
                }
                else
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.CURR_A;
                }
                checkPatternCapa.Text = string.Format(msgtxt.CapaCcRatioAh, "\r\n");
                // In CC mode the upper and lower current-limit combos are disabled; CP mode
                // enables them.
                comboUpperLimitCurr.Enabled = false;
                comboUnderLimitCurr.Enabled = false;
            }
            else if (radioButtonCP.Checked)
            {
                if (checkPatternCapa.Checked)
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.POW_P;
                }
                else
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.POW_W;
                }
                checkPatternCapa.Text = string.Format(msgtxt.CapaCpRatioWh, "\r\n");
                comboUpperLimitCurr.Enabled = true;
                comboUnderLimitCurr.Enabled = true;
            }
        }

        /// <summary>
        /// 重み付熱入力充電量リストをに定格値に対する重み付ける熱入力充電量
        /// の割合入力フラグがOnされたとき、重み付熱入力充電量リストに
        /// 定格値に対する重み付ける熱入力充電量の割合（％）で表示させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkPatternCapa_CheckedChanged(object sender, EventArgs e)
        {
            // With CC unchecked this falls to the power headers, matching CP mode.
            if (checkPatternCapa.Checked)
            {
                if (radioButtonCC.Checked)
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.CURR_P;
                }
                else
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.POW_P;
                }
            }
            else
            {
                if (radioButtonCC.Checked)
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.CURR_A;
                }
                else
                {
                    gridPattern.Columns[1].HeaderText = msgtxt.POW_W;
                }
            }
            // The repaint runs the Paint handler so the grid shows the new header right away.
            this.Refresh();
        }
        
        /// <summary>
        /// Committing the checkbox edit at once makes CellValueChanged fire on the click itself,
        /// instead of when the cell loses focus.
        /// </summary>
        private void gridPattern_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // stepトリガ
            if (gridPattern.CurrentCellAddress.X == 3 &&
                    gridPattern.IsCurrentCellDirty)
            {
                gridPattern.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// Every cell value change runs the trigger count, so edits to any column re-check the
        /// one-trigger rule.
        /// </summary>
        private void gridPattern_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            gridTrigCount(e);
        }
        /// <summary>
        /// Because this runs on every repaint, each Refresh call after an edit updates the row
        /// numbers, button states and radio locks.
        /// </summary>
        private void gridPattern_Paint(object sender, PaintEventArgs e)
        {
            // グリッドの再描画
            redraw_gridPattern();

            //リスト編集時、ラジオを無効にする
            checkPatternGrid();
        }


        /// <summary>
        /// 終了条件：最大電圧のラジオボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioLimitVolt_CheckedChanged(object sender, EventArgs e)
        {
            // This is wired only to radioLimitVolt. Both radios share groupLimMaxV, so choosing
            // radioMaxVolt also fires it, and exactly one of the two voltage combos stays enabled.
            if (radioLimitVolt.Checked)
            {
                comboLimitVolt.Enabled = true;
                comboMaxVolt.Enabled = false;
            }
            else
            {
                comboLimitVolt.Enabled = false;
                comboMaxVolt.Enabled = true;
            }
        }

        /// <summary>
        /// チェックボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkPattern_CheckedChanged(object sender, EventArgs e)
        {
            // All enabled states are recomputed whichever checkbox fired, so every checkbox wired
            // here can share this one handler. comboTotalTime and comboMinVolt are not affected.
            comboLastStepRestTemp.Enabled = checkEnableLastStepRestTemp.Checked;
            comboRestTemp.Enabled = checkEnableMinTemp.Checked;
            rdoExtendRest.Enabled = checkEnableMinTemp.Checked;
            rdoShort.Enabled = checkEnableMinTemp.Checked;
            comboLoopCount.Enabled = checkLoop.Checked;
            comboMaxTemp.Enabled = checkMaxTemp.Checked;
            comboAddCurrent.Enabled = checkAddCurr.Checked;
            comboAddPower.Enabled = checkAddPow.Checked;
        }

        #endregion


        /// <summary>
        /// CellCVバインディング用
        /// ペインティング処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkPatternCellCv_CheckedChanged(object sender, EventArgs e)
        {
            //パック電圧更新切り替わり時はセルから送られてくる電圧更新要求の通知も切っておく
            //OFFになったら描画そのものが無効になる
            comboPatternChargeCellCvVolt.Enabled = checkPatternCellCv.Checked;
            // Both cell CV voltage combos follow the checkbox directly.
            comboPatternDischargeCellCvVolt.Enabled = checkPatternCellCv.Checked;

            // Each sub-control gets the flag before SetCellReadOnly, which applies it.
            uiProfileEx1MinMax.CellCVEnable = checkPatternCellCv.Checked;
            uiProfileEx1MinMax.SetCellReadOnly();

            uiProfileEx2MinMax.CellCVEnable = checkPatternCellCv.Checked;
            uiProfileEx2MinMax.SetCellReadOnly();
        }
	    
        /// <summary>
        /// Op.03メモリの設定行数の数の登録後、保護機能に任意設定機能が存在するかどうか判定し、
        /// 終了条件に反映される。
        /// </summary>
        public override void Op03RowsAddEvent()
        {
            // The cell-CV option becomes available when either min/max sub-control reports an
            // enabled group.
            bool bIsMinEnable = false;
            bool bIsMaxEnable = false;

            bIsMinEnable = uiProfileEx1MinMax.IsGroupEnable();
            bIsMaxEnable = uiProfileEx2MinMax.IsGroupEnable();

            if (bIsMinEnable || bIsMaxEnable)//ワークモード選択
            {
                checkPatternCellCv.Enabled  = true;
                patternCellCVGb.Enabled     = true;
            }
            else//プレビューモードのとき
            {
                // It is unchecked before being disabled. That raises
                // checkPatternCellCv_CheckedChanged if it was checked, so the CV combos and
                // sub-controls are switched off too.
                checkPatternCellCv.Checked  = false;
                checkPatternCellCv.Enabled  = false;
                patternCellCVGb.Enabled     = false;
            }
        }


        /// <summary>
        /// パターンパラメータ設定周りの描画が厳しすぎるので、再描画指示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UiProfilePattern_Load(object sender, EventArgs e)
        {
            // The first end-condition tab is shown every time the control loads.
            tabEndCondition.SelectedIndex = 0;

            //パックCV機能が不可のときはパックCV指定をOFFにする
            if (false == checkPatternCellCv.Enabled)
            {
                // A disabled cell-CV checkbox is forced off so the sub-controls below do not
                // receive a stale checked state.
                checkPatternCellCv.Checked = false;
            }
            //ConditionViewからProfileがセットされるタイミングはLoad終了後なので
            //このフォームではProfile設定アクセスは事前にはしない
            //OP03行数設定のペインティング指示を入れとく必要がある
            uiProfileEx1MinMax.CellCVEnable = checkPatternCellCv.Checked;
            // The current flag is pushed to both sub-controls again at load, in addition to the
            // constructor call.
            uiProfileEx1MinMax.SetCellReadOnly();

            uiProfileEx2MinMax.CellCVEnable = checkPatternCellCv.Checked;
            uiProfileEx2MinMax.SetCellReadOnly();

            //行数が0なら担保ボタン表示が消えているのが厳しいので無理やり再描画
            if (uiProfileEx2MinMax.Op03Num == 0)
            {
                // With zero Op.03 rows, Op03RowsAddEvent is run here so the cell-CV checkbox and
                // group get the right enabled state.
                Op03RowsAddEvent();
            }
        }

        /// <summary>
        /// Each tab click re-applies the cell-CV flag to both sub-controls, so their read-only
        /// state matches the checkbox whichever tab is shown.
        /// </summary>
        private void tabEndCondition_Click(object sender, EventArgs e)
        {
            //ConditionViewからProfileがセットされるタイミングはLoad終了後なので
            //このフォームではProfile設定アクセスは事前にはしない
            //OP03行数設定のペインティング指示を入れとく必要がある
            uiProfileEx1MinMax.CellCVEnable = checkPatternCellCv.Checked;
            uiProfileEx1MinMax.SetCellReadOnly();

            uiProfileEx2MinMax.CellCVEnable = checkPatternCellCv.Checked;
            uiProfileEx2MinMax.SetCellReadOnly();
        }

    }
}
