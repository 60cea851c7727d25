/*
 * Lets the operator resume tests on stopped channels by pairing each channel with a result
 * database file, a chamber and a priority flag, then re-creating those channels in a paused state.
 * setRecoveryForm must be called first: it rebuilds the grid from a PfxModel array, skipping null
 * entries, and records in _ChListRecoveryGrid which model each grid row came from. Each edit
 * reruns gridRecoveryFrame_CellValueChanged, which walks a fixed chain of checks, shows the first
 * problem in the message box, and enables the OK button only when every check passes. startSet and
 * resultfilepath are indexed by channel number, not by grid row, and are shared by the grid
 * handlers, the priority button and the OK handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PfxControl;
using MelmeVo;
using ResultModel;
using ConditionModel;
using System.Drawing;
using System.IO;
using log4net;
using Ivi.Visa.Interop;

namespace BxTestExec
{
    public partial class FormRecovery : System.Windows.Forms.Form
    {
        #region フォールトトレランスPC引き継ぎ情報クラス
        /// <summary>
        /// フォールトトレランスPC引き継ぎ情報クラス
        /// </summary>
        public clStartSet[] startSet = new clStartSet[GlobalInfo.MaxCh];
        #endregion

        #region フィールド
        /// <summary>
        /// データベースLifeDataクラス
        /// </summary>
        private LifeData lifeData;
        /// <summary>
        /// 選択したチャンネルの試験装置状態
        /// </summary>
        private PfxModel[] _ChList;
        /// <summary>
        /// 選択可能なチャンネルの配列の添え字と、RecoveryGridの行の対応を保存
        /// </summary>
        private List<PfxModel> _ChListRecoveryGrid;
        /// <summary>
        /// リカバリー対象チャンネルの添え字
        /// </summary>
        private int _Ch;
        /// <summary>
        /// リカバリー対象チャンネルの使用チャンバー
        /// </summary>
        private string _Chamber;
        /// <summary>
        /// リカバリー対象チャンネルの優先フラグ
        /// </summary>
        private bool _HiPriority;
        /// <summary>
        /// リカバリー対象ファイル
        /// </summary>
        private string[] resultfilepath;
        /// <summary>
        /// チャンバ毎の優先フラグが設定されたチャンネル
        /// </summary>
        private int[] chmberPriorityCh;
        /// <summary>
        /// Guard flag that is true while the constructor or setRecoveryForm fills the form, so that
        /// gridRecoveryFrame_CellValueChanged and the priority button return at once instead of
        /// validating half-built rows.
        /// </summary>
        private bool bLoad = true;

        /// <summary>
        /// Editing control of the chamber combo cell currently being edited. It is captured in
        /// EditingControlShowing and kept here so that CellEndEdit can detach the same
        /// SelectedIndexChanged handler afterwards.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;
        #endregion
        #region フォームリロード
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormRecovery()
        {
            // Raised before the designer setup and lowered at the end of the constructor, so no
            // grid event does any work during construction.
            this.bLoad = true;
            this.InitializeComponent();
            
            // OK stays disabled until the final step of gridRecoveryFrame_CellValueChanged
            // confirms that every selected row is complete.
            this.RecoverybuttonOK.Enabled = false;
            for (int i = 0; i < GlobalInfo.MaxCh; i++)
            {
                // One clStartSet per channel slot. Later code reaches these by channel number
                // through _ChListRecoveryGrid[row].ChNo, never by grid row.
                this.startSet[i] = new clStartSet();
            }
            this.chmberPriorityCh = new int[GlobalInfo.MaxChamberCh];
            for (int i = 0; i < chmberPriorityCh.Length; i++)
            {
                // -1 means no channel holds the priority flag for that chamber. The indexes are
                // the 0-based chamber numbers returned by ChmberNameToInt.
                this.chmberPriorityCh[i] = -1;
            }
            // Holds the full path chosen for each channel. The grid itself shows only the file
            // name, and this array is what the OK handler actually opens.
            this.resultfilepath = new string[GlobalInfo.MaxCh];
            this._ChListRecoveryGrid = new List<PfxModel>();
            this._ChList = new PfxModel[GlobalInfo.MaxCh];

            //このフォームで新規にデータベースを作成してしまったときのためにnullで初期化しておく
            this.lifeData = null;
            this.bLoad = false;

        }
        /// <summary>
        /// リカバリフォームの初期化
        /// </summary>
        private void initRecoveryFrom()
        {
            // Builds a fresh chamber combo column to replace the designer's placeholder column at
            // index 5. The item texts must match the literals in ChmberNameToInt exactly, or
            // priority and alarm checks will treat the chamber as unknown.
            System.Windows.Forms.DataGridViewComboBoxColumn Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            Column2.HeaderText = msgtxt.FS_CAMB_NAME;
            // With no ControlCenter the designer column is left in place. "None" is always offered
            // first, and each of the seven chambers is added only if its group is not in alarm and
            // Program.CanUseChamber allows it. For example, if only chamber 2 is in alarm, the
            // list is None, Chamber 1, Chamber 3 … Chamber 7.
            if (Program.ControlCenter != null)
            {
                Column2.Items.Add("None");
                if (Program.ControlCenter.GroupList[0].ChamberState != ChamberState.ALM && Program.CanUseChamber[0])
                {
                    Column2.Items.Add("Chamber 1");
                }
                if (Program.ControlCenter.GroupList[1].ChamberState != ChamberState.ALM && Program.CanUseChamber[1])
                {
                    Column2.Items.Add("Chamber 2");
                }
                if (Program.ControlCenter.GroupList[2].ChamberState != ChamberState.ALM && Program.CanUseChamber[2])
                {
                    Column2.Items.Add("Chamber 3");
                }
                if (Program.ControlCenter.GroupList[3].ChamberState != ChamberState.ALM && Program.CanUseChamber[3])
                {
                    Column2.Items.Add("Chamber 4");
                }
                if (Program.ControlCenter.GroupList[4].ChamberState != ChamberState.ALM && Program.CanUseChamber[4])
                {
                    Column2.Items.Add("Chamber 5");
                }
                if (Program.ControlCenter.GroupList[5].ChamberState != ChamberState.ALM && Program.CanUseChamber[5])
                {
                    Column2.Items.Add("Chamber 6");
                }
                if (Program.ControlCenter.GroupList[6].ChamberState != ChamberState.ALM && Program.CanUseChamber[6])
                {
                    Column2.Items.Add("Chamber 7");
                }
                // Removing and re-inserting at the same index keeps the column order that every
                // hard-coded cell index relies on. The name "ChamberCombo" is what
                // EditingControlShowing checks before hooking the selection handler.
                this.gridRecoveryFrame.Columns.RemoveAt(5);
                this.gridRecoveryFrame.Columns.Insert(5, Column2);
                this.gridRecoveryFrame.Columns[5].Name = "ChamberCombo";
            }
            for (int i = 0; i < this.gridRecoveryFrame.ColumnCount; i++)
            {
                // Columns 0 and 1 (check box and channel label) get the grey control colour, and
                // the editable columns get white.
                if (i <= 1)
                {
                    this.gridRecoveryFrame.Columns[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                }
                else
                {
                    this.gridRecoveryFrame.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
                this.gridRecoveryFrame.Columns[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                this.gridRecoveryFrame.Columns[i].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 179);
                this.gridRecoveryFrame.Columns[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                //ヘッダーセンター寄せ
                this.gridRecoveryFrame.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gridRecoveryFrame.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gridRecoveryFrame.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // These settings run after the loop so they override its centred alignment for the
            // chamber column.
            this.gridRecoveryFrame.Columns[5].Width = 100;
            this.gridRecoveryFrame.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gridRecoveryFrame.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The header text of column 3 is also the key that CellContentClick uses to recognise
            // a browse-button click, so the two must stay the same.
            this.gridRecoveryFrame.Columns[3].HeaderText = msgtxt.FS_BROWSE;
        }

        /// <summary>
        /// リカバリフォームの再描画
        /// </summary>
        public void redraw_gridRecovery()
        {
            // Read-only rows (channels that are not stopped) are drawn in silver, including while
            // selected, so the operator can see they cannot be picked.
            for (int i = 0; i < this.gridRecoveryFrame.RowCount; i++)
            {
                if (this.gridRecoveryFrame.Rows[i].ReadOnly)
                {
                    this.gridRecoveryFrame.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Silver;
                    this.gridRecoveryFrame.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Silver;
                }
                else
                {
                    this.gridRecoveryFrame.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    this.gridRecoveryFrame.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                }
            }
        }
        /// <summary>
        /// リカバリフォームのリサイズ
        /// </summary>
        public void resize_gridRecovery()
        {
            // Splits the grid width among the seven columns by fixed weights, and column 4 takes
            // whatever is left.
            int iWidthTmp = this.gridRecoveryFrame.Width;
            // 21 matches RowTemplate.Height. When the header plus all rows exceed the grid height,
            // 18 px is reserved for the vertical scrollbar.
            if (this.gridRecoveryFrame.Height < (this.gridRecoveryFrame.RowCount + 1) * 21)
            {
                iWidthTmp -= 18;
            }
            double dWidAvg = iWidthTmp;
            // The width is divided into ColumnCount + 2 equal units. With 7 columns and a width of
            // 900 with no scrollbar, one unit is 100, so columns 0–3, 5 and 6 get 60, 60, 100, 60,
            // 180 and 110 (570 in total) and column 4 gets 900 − 2 − 570 = 328.
            dWidAvg /= (this.gridRecoveryFrame.ColumnCount + 2);
            this.gridRecoveryFrame.Columns[0].Width = (int)(dWidAvg * 0.6);
            this.gridRecoveryFrame.Columns[1].Width = (int)(dWidAvg * 0.6);
            this.gridRecoveryFrame.Columns[2].Width = (int)(dWidAvg * 1.0);
            this.gridRecoveryFrame.Columns[3].Width = (int)(dWidAvg * 0.6);
            this.gridRecoveryFrame.Columns[5].Width = (int)(dWidAvg * 1.8);
            this.gridRecoveryFrame.Columns[6].Width = (int)(dWidAvg * 1.1);
            this.gridRecoveryFrame.Columns[4].Width = iWidthTmp -2 - this.gridRecoveryFrame.Columns[0].Width
                -this.gridRecoveryFrame.Columns[1].Width - this.gridRecoveryFrame.Columns[2].Width
                -this.gridRecoveryFrame.Columns[3].Width - this.gridRecoveryFrame.Columns[5].Width
                -this.gridRecoveryFrame.Columns[6].Width;
        }

        /// <summary>
        /// リカバリフォームへチャンネル情報を設定
        /// </summary>
        /// <param name="ChList">チャンネルの試験装置状態</param>
        public void setRecoveryForm(PfxModel[] ChList)
        {
            // Suppresses validation while the rows are rebuilt. Every row added here sets cell
            // values that would otherwise raise CellValueChanged.
            this.bLoad = true;
            bool bSelectable = false;
            int iRow = 0;
            this.gridRecoveryFrame.Rows.Clear();
            this._ChListRecoveryGrid.Clear();
            // Rebuilding the columns on every call lets the chamber list reflect the current alarm
            // and availability state.
            this.initRecoveryFrom();
            this._ChList = ChList;
            for (int i = 0; i < ChList.Length; i++)
            {
                // Null entries produce no row, so row numbers and channel indexes drift apart. For
                // ChList = [A, null, B], row 0 is A and row 1 is B, and _ChListRecoveryGrid keeps
                // that mapping.
                if (ChList[i] == null)
                {
                    continue;
                }
                this.gridRecoveryFrame.Rows.Add();
                DataGridViewRow row = this.gridRecoveryFrame.Rows[iRow];
                // Every row starts unchecked with a non-null bool, which the (bool) casts in the
                // validation and OK code depend on.
                row.Cells[0].Value = false;
                // Channel labels are 1-based, so array index 0 is shown as "Ch1".
                row.Cells[1].Value = "Ch" + (i + 1).ToString();
                row.Cells[2].Value = ChList[i].State.ToString();
                row.Cells[3].Value = "...";

                //試験中のチャンネルは結果ファイル名を表示
                if (ChList[i].GetPropRunSts())
                {
                    // For a channel whose run status is set, its current file name is both shown
                    // and recorded as that channel's recovery path. Otherwise the path is cleared.
                    row.Cells[4].Value = ChList[i].GetFileName();
                    this.resultfilepath[i] = ChList[i].GetFileName();
                }
                else
                {
                    row.Cells[4].Value = null;
                    this.resultfilepath[i] = null;
                }

                //使用チャンバーが未設定の場合は"None"とする
                if (Program.ControlCenter.StartInfo[i].ChamberName != null)
                {
                    row.Cells[5].Value = Program.ControlCenter.StartInfo[i].ChamberName;
                }
                else
                {
                    row.Cells[5].Value = "None";
                    // A missing chamber name is also written back to the shared StartInfo as
                    // "None", so later code sees a non-null value.
                    Program.ControlCenter.StartInfo[i].ChamberName = "None";
                }

                //優先フラグ
                row.Cells[6].Value = this.startSet[i].bHiPriority ? this.imageFlag.Images[1] : this.imageFlag.Images[0];

                //停止中のチャンネルのみ選択可能とする
                if (ChList[i].State == PfxState.END || ChList[i].State == PfxState.IDLE)
                {
                    // Only END or IDLE channels are editable. Marking the others IsRunning makes
                    // the priority button refuse to change them.
                    bSelectable = true;
                    row.ReadOnly = false;
                    this.startSet[i].IsRunning = false;
                }
                else
                {
                    row.ReadOnly = true;
                    this.startSet[i].IsRunning = true;
                }
                // Recolours every row added so far. Repeating this per row leaves the final
                // colouring correct once the loop ends.
                this.redraw_gridRecovery();
                this._ChListRecoveryGrid.Add(ChList[i]);
                iRow++;
            }

            // The opening message depends only on whether at least one channel was selectable.
            if (bSelectable)
            {
                this.RecoveryTextContent.Text = msgtxt.MEG_FRECOVER_SETTING_OK;
            }
            else
            {
                this.RecoveryTextContent.Text = msgtxt.MEG_FRECOVER_NOSETTING;
            }
            this.bLoad = false;
        }
        #endregion

        #region システムボタンイベント
        /// <summary>
        /// リカバリボタンをクリック()
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void RecoverybuttonOK_Click(object sender, EventArgs e)
        {

            try
            {
                //データベースファイルパスの文字列をチェック
                if (IsInSameString(resultfilepath))
                {
                    MessageBox.Show(msgtxt.YouCanNotSelectSameFile);
                    // Overrides the button's own DialogResult.OK so the dialog closes as
                    // cancelled.
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }

                //リカバリするチャンネルへ情報を設定する
                for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
                {
                    // Each checked row opens its channel's file in Recover mode and then
                    // re-creates and pauses the channel. The priority passed to MakeCh is always
                    // false here.
                    if ((bool)this.gridRecoveryFrame.Rows[i].Cells[0].Value == true)
                    {
                        lifeData = new LifeData(resultfilepath[_ChListRecoveryGrid[i].ChNo],
                                Program.dbE, null, DBOpenMode.Recover);

                        // These fields are overwritten on every checked row, so the Ch, Chamber,
                        // HiPriority and LifeData properties report only the last recovered
                        // channel.
                        _Ch = _ChListRecoveryGrid[i].ChNo;
                        _HiPriority = false;
                        _Chamber = (string)this.gridRecoveryFrame.Rows[i].Cells[5].Value;
                        Program.ControlCenter.MakeCh(_Ch, lifeData, _Chamber, _HiPriority);
                        Program.ControlCenter.PauseCh(_Ch);
                    }
                }
                // The whole original channel list, not just the recovered rows, is handed to the
                // continue form.
                Program.mainUtils.formContinue.setContinueForm(this._ChList);
            }

            catch (Exception)
            {
                // Any failure in opening or creating a channel ends up here. Channels already
                // created before the failure are not undone by this handler.
                MessageBox.Show(msgtxt.CanNotBeSelectedFileRunning);
                this.DialogResult = DialogResult.Cancel;
                return;

            }

        }

        /// <summary>
        /// 配列の中の文字列が重複していないかを判定するメソッド
        /// </summary>
        /// <param name="data">文字列の配列</param>
        /// <returns>true:重複している、false:重複していない</returns>
        private bool IsInSameString(string[] data)
        {
            // Compares each non-null entry with every later entry, in O(n²) time. Null entries
            // never match because they are skipped as the left side and Equals(null) is false. For
            // ["a", null, "a"] it returns true at i = 0, j = 2. The comparison is ordinal and
            // case-sensitive, so paths differing only in letter case count as different.
            for (int i = 0; i < data.Length - 1; i++)
            {
                string str = data[i];
                if (str != null)
                {
                    for (int j = i + 1; j < data.Length; j++)
                    {
                        if (str.Equals(data[j]))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// リカバリフォームのキャンセルボタンをクリック
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void RecoverybuttonCancel_Click(object sender, EventArgs e)
        {
            // Also reached through the form's CancelButton (Esc), since both use this button.
            Close();
        }

        
        /// <summary>
        /// 優先フラグ切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecoverybuttonCondFlag_Click(object sender, EventArgs e)
        {
            string selectedChamber;

            // Reads the current row first, then maps it to the channel whose startSet entry is
            // toggled.
            int iRow = gridRecoveryFrame.CurrentCell.RowIndex;
            int iCh = this._ChListRecoveryGrid[iRow].ChNo;
            if (bLoad)
            {
                return;
            }
            //試験開始ボタンをOFFにする
            this.RecoverybuttonOK.Enabled = false;
            // sChamber is filled by the combo's SelectedIndexChanged handler or by a successful
            // validation pass. Until then there is nothing to prioritise.
            if (this.startSet[iCh].sChamber == null)
            {
                return;
            }
            //チャンバー選択に「None」が入っていた場合は優先度フラグを変更しない
            if (!startSet[iCh].sChamber.Contains("Chamber"))
            {
                startSet[iCh].bHiPriority = false;
                gridRecoveryFrame.Rows[iRow].Cells[6].Value = imageFlag.Images[0];
                return;
            }
            //<!1.00β選択チャンネルの試験装置動作状態がTest中の場合
            if (startSet[iCh].IsRunning)
            {
                this.RecoveryTextContent.Text = msgtxt.MEG_FSTART_NOCHANGE_PRIORITY;
                return;
            }


            selectedChamber = startSet[iCh].sChamber;
            //<!1.00βこれから選択しようとしている優先フラグon のチャンバが動作中の場合は優先設定しない
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                if ((i != iRow) && selectedChamber == startSet[_ChListRecoveryGrid[i].ChNo].sChamber
                    && startSet[_ChListRecoveryGrid[i].ChNo].IsRunning)
                {
                    return;
                }
            }
            //<!1.00β選択行の優先フラグを切り替え、onにした場合は同じチャンバの他のチャンネルのフラグをoffにする
            startSet[iCh].bHiPriority = !startSet[iCh].bHiPriority;
            if (startSet[iCh].bHiPriority)
            {
                gridRecoveryFrame.Rows[iRow].Cells[6].Value = imageFlag.Images[1];
                for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
                {
                    //<!1.00β選択したチャンバーと同じチャンバーをもっているチャンネルの優先フラグをとる
                    if ((i != iRow) && (startSet[_ChListRecoveryGrid[i].ChNo].sChamber == selectedChamber))
                    {
                        startSet[_ChListRecoveryGrid[i].ChNo].bHiPriority = false;
                        gridRecoveryFrame.Rows[i].Cells[6].Value = imageFlag.Images[0];
                    }
                }

            }
            else
            {
                gridRecoveryFrame.Rows[iRow].Cells[6].Value = imageFlag.Images[0];
            }

            //優先フラグが入っているチャンバのチャンネルを保持
            int iIndex;
            // Rebuilds the chamber-to-channel map from all start sets. If two channels for the
            // same chamber are flagged, the higher channel index wins.
            for (int i = 0; i < startSet.Length; i++)
            {
                iIndex = this.ChmberNameToInt(startSet[i].sChamber);
                if ((iIndex != -1) && (startSet[i].bHiPriority))
                {
                    this.chmberPriorityCh[iIndex] = i;
                }
            }
            // Turning the flag off frees that chamber's slot, which the rebuild above does not do
            // by itself.
            if (!startSet[iCh].bHiPriority)
            {
                iIndex = this.ChmberNameToInt(startSet[iCh].sChamber);
                if (iIndex != -1)
                {
                    this.chmberPriorityCh[iIndex] = -1;
                }
            }

            //選択チャンネルの中で優先度が設定されていないチャンバがあった場合はメッセージを表示する
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                if ((bool)gridRecoveryFrame.Rows[i].Cells[0].Value == true)
                {
                    int n = this.ChmberNameToInt((string)gridRecoveryFrame.Rows[i].Cells[5].Value);
                    if ((n >= 0) && (chmberPriorityCh[n] == -1))
                    {
                        // The chamber number shown is 1-based, so "Chamber 3" (n = 2) is reported
                        // as 3.
                        this.RecoveryTextContent.Text = msgtxt.MEG_FSTART_SELECT_PRIORITY1 + (n + 1).ToString() + msgtxt.MEG_FSTART_SELECT_PRIORITY2;
                        return;
                    }
                }
            }
            // Reruns the full validation. The handler does not use its sender or event arguments,
            // so null is passed for both.
            this.gridRecoveryFrame_CellValueChanged(null, null);
        }

        #endregion

        #region gridRecoveryイベント
        /// <summary>
        /// リカバリグリッドビューでコンボボックスを一クリックでフォーカスを得る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridRecoveryFrame_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                // Sending F4 opens the drop-down as soon as a chamber cell is entered, saving the
                // extra click.
                SendKeys.Send("{F4}");
            }
        }
        /// <summary>
        /// gridRecoveryFrameのCellContentClickイベント
        /// ファイル指定待ち受け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridRecoveryFrame_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.ColumnIndex == 0)
            {
                // Committing the check-box edit at once raises CellValueChanged immediately,
                // instead of only when the cell loses focus.
                dgv.EndEdit();
            }
            // Browse clicks are recognised by the header text that initRecoveryFrom assigned to
            // column 3.
            if (dgv.Columns[e.ColumnIndex].HeaderText == msgtxt.FS_BROWSE)
            {
                //試験実行中の場合は実行しない
                if (gridRecoveryFrame.Rows[e.RowIndex].Cells[0].ReadOnly)
                {
                    return;
                }
                string strOpenProject = "";
                DialogResult ret = this.openProject.ShowDialog();
                // Lets the form finish repainting the area the file dialog covered before the grid
                // is updated.
                Application.DoEvents();
                //OKボタンが押された
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    strOpenProject = openProject.FileName;
                    this.Refresh();
                    // The full path is stored per channel, while the grid shows only the file
                    // name. Assigning the cell value raises CellValueChanged, so validation
                    // reruns.
                    this.resultfilepath[this._ChListRecoveryGrid[e.RowIndex].ChNo] = strOpenProject;
                    this.gridRecoveryFrame.Rows[e.RowIndex].Cells[4].Value = Path.GetFileName(strOpenProject);
                    
                    
                    // Any LifeData from an earlier recovery is dropped once a new file is picked.
                    lifeData = null;
                }
            }
        }

        /// <summary>
        /// リカバリーグリッドの入力チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridRecoveryFrame_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //ロード時にこのイベントが発生しないようにする
            if (bLoad)
            {
                // Every exit below leaves OK disabled with one message explaining the first check
                // that failed, so the order of the checks decides which message the operator sees.
                return;
            }

            //試験開始ボタンを明示的にOFFにしておく
            this.RecoverybuttonOK.Enabled = false;

            // 選択状態が未設定の行がないことをチェック
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                // A null check value means a row is not fully initialised, so validation is
                // abandoned without changing the message.
                if (gridRecoveryFrame.Rows[i].Cells[0].Value == null)
                    return;
            }

            // With no editable row checked, there is nothing to validate, and the ready-to-select
            // message is shown.
            if (this.IsAllNChk())
            {
                this.RecoveryTextContent.Text = msgtxt.MEG_FRECOVER_SETTING_OK;
                return;
            }
            if (IsAlmCh())
            {
                this.RecoveryTextContent.Text = msgtxt.MEG_FRECOVER_ALMSTATUS;
                return;
            }

            // 結果ファイルが選択されていないチャンネルがあることをチェック
            this.RecoveryTextContent.Text = msgtxt.MEG_FRECOVER_SELECT_RESULT;

            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                if ((bool)gridRecoveryFrame.Rows[i].Cells[0].Value)
                {
                    if (string.IsNullOrEmpty((string)gridRecoveryFrame.Rows[i].Cells[4].Value))
                    {
                        return;
                    }
                    // "Temp" as the shown file name is treated as not chosen.
                    if ("Temp" == (string)gridRecoveryFrame.Rows[i].Cells[4].Value)
                    {
                        return;
                    }

                    // A bare file name with no directory part yields an empty directory name and
                    // is rejected. A null path gives null, not "", and passes this test.
                    if ("" == Path.GetDirectoryName(resultfilepath[this._ChListRecoveryGrid[i].ChNo]))
                    {
                        return;
                    }
                }
            }
            // チャンバ未選択チャンネル有り
            this.RecoveryTextContent.Text = msgtxt.MEG_FSTART_SELECT_CHAMBER;
            // Checked rows with an empty chamber cell block recovery. "None" is non-empty and
            // passes here.
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                if ((bool)gridRecoveryFrame.Rows[i].Cells[0].Value == true
                    && string.IsNullOrEmpty((string)gridRecoveryFrame.Rows[i].Cells[5].Value))
                {
                    return;
                }
            }

            // 選択チャンネルの中でチャンバーがアラーム状態のものを選択していないかをチェックする
            // チャンバーの使用状態（アイドル状態か）をチェックする
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                if ((bool)gridRecoveryFrame.Rows[i].Cells[0].Value == true)
                {
                    // "None" maps to -1 and skips the state check. A named chamber must be IDLE;
                    // ALM and every other state get their own messages.
                    int n = this.ChmberNameToInt((string)gridRecoveryFrame.Rows[i].Cells[5].Value);
                    if (n >= 0)
                    {
                        if (Program.ControlCenter.GetChamberState(n) == ChamberState.ALM)
                        {
                            this.RecoveryTextContent.Text = msgtxt.MEG_FSTART_CHAMBER_ALM;
                            return;
                        }
                        else if (Program.ControlCenter.GetChamberState(n) != ChamberState.IDLE)
                        {
                            this.RecoveryTextContent.Text = msgtxt.MEG_FSTART_CHAMBER_RUNSTATUS;
                            return;
                        }
                    }
                }
            }



            //以下、リカバリ実行可能な場合に行う処理
            //スタートセットへ情報を格納
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                if (this.gridRecoveryFrame.Rows[i].Cells[5].Value != null)
                {
                    this.startSet[this._ChListRecoveryGrid[i].ChNo].sChamber = 
                        this.gridRecoveryFrame.Rows[i].Cells[5].Value.ToString();
                }
                if (this.gridRecoveryFrame.Rows[i].Cells[4].Value != null)
                {
                    // The stored project is the full path from resultfilepath, not the file name
                    // shown in the cell.
                    this.startSet[this._ChListRecoveryGrid[i].ChNo].sProject
                        = this.resultfilepath[this._ChListRecoveryGrid[i].ChNo];
                }
            }

            // 優先度のチェック（優先度が設定されていないチャンバがあった場合は警告が出力される）
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                if ((bool)gridRecoveryFrame.Rows[i].Cells[0].Value == true)
                {
                    int n = this.ChmberNameToInt((string)gridRecoveryFrame.Rows[i].Cells[5].Value);
                    // Each checked row with a real chamber needs a priority channel for that
                    // chamber. The first chamber without one is reported, 1-based.
                    if ((n >= 0) && (chmberPriorityCh[n] == -1))
                    {
                        this.RecoveryTextContent.Text = msgtxt.MEG_FSTART_SELECT_PRIORITY1 + (n + 1).ToString() + msgtxt.MEG_FSTART_SELECT_PRIORITY2;
                        return;
                    }
                }
            }

            //試験開始ボタンを有効にする
            this.RecoveryTextContent.Text = msgtxt.MEG_FRECOVER_TEST_RESTART;
            // Reached only after every check above has passed.
            this.RecoverybuttonOK.Enabled = true;
            

        }
        /// <summary>
        /// セルの編集が終了した時点でGridのコンボボックスコントロールへのイベントを解除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridRecoveryFrame_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewComboBox != null)
            {
                // Detaching here keeps the handler from piling up on the reused editing control
                // each time a chamber cell is edited. Removing with a new delegate works because
                // delegates compare equal by target and method.
                this.dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                this.dataGridViewComboBox = null;
            }
        }
        /// <summary>
        /// gridComboBoxのindexが変更された際のイベント
        /// 変更後のindexから、設定されたチャンバの情報をgridRecoveryFrame・startSetに保持
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = (DataGridViewComboBoxEditingControl)sender;
            // The chosen chamber is written to the start set and the cell as soon as it is picked,
            // before the edit ends. Writing the cell raises CellValueChanged.
            this.startSet[this._ChListRecoveryGrid[gridRecoveryFrame.CurrentCell.RowIndex].ChNo].sChamber = cmb.SelectedItem.ToString();
            this.gridRecoveryFrame.Rows[gridRecoveryFrame.CurrentCell.RowIndex].Cells[5].Value = cmb.SelectedItem.ToString();
        }
        /// <summary>
        /// Gridのコンボボックスコントロールにイベントを付与する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridRecoveryFrame_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;
                // Only the chamber column's combo gets the handler, and the field keeps it for
                // CellEndEdit to detach.
                if (dgv.CurrentCell.OwningColumn.Name == "ChamberCombo")
                {
                    this.dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    this.dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                }
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// リカバリー対象データベースプロパティ
        /// </summary>
        public LifeData LifeData
        {
            get
            {
                // This is null until OK recovers a channel, and reset to null whenever a new file
                // is browsed.
                return this.lifeData;
            }
        }
        /// <summary>
        /// リカバリー対象チャンネルプロパティ
        /// </summary>
        public int Ch
        {
            get
            {
                return _Ch;
            }
        }
        /// <summary>
        /// リカバリー対象チャンバー名プロパティ
        /// </summary>
        public string Chamber
        {
            get
            {
                return _Chamber;
            }
        }
        /// <summary>
        /// リカバリ対象チャンネルの優先フラグプロパティ
        /// </summary>
        public bool HiPriority
        {
            get { return _HiPriority; }
        }
        /// <summary>
        /// Ch毎のスタートセットプロパティ
        /// </summary>
        /// <returns></returns>
        public clStartSet[] GetStartSet()
        {
            // Returns the form's own array, so changes made by the caller are seen by this form
            // and the other way round.
            return this.startSet;
        }
        #endregion

        /// <summary>
        /// GridRecoveryで選択可能な行がすべて未選択の場合はtrue
        /// </summary>
        /// <returns></returns>
        private bool IsAllNChk()
        {
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                // Read-only rows are ignored even if checked. An empty grid returns true.
                if (!(gridRecoveryFrame.Rows[i].ReadOnly) && (bool)gridRecoveryFrame.Rows[i].Cells[0].Value)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// GridRecoveryのAlmチャンネルチェック
        /// </summary>
        /// <returns></returns>
        private bool IsAlmCh()
        {
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                if (!(gridRecoveryFrame.Rows[i].ReadOnly) && (bool)gridRecoveryFrame.Rows[i].Cells[0].Value)
                {
                    // A checked editable channel whose monitored status is not IsIdelOrStanbyOrEnd
                    // counts as in alarm for recovery.
                    if (!(this._ChListRecoveryGrid[i].MonData2.MonData2Block.MonStataus2.IsIdelOrStanbyOrEnd))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 文字列の言語に依存しないチャンバーの名称を数値で返す。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private int ChmberNameToInt(string name)
        {
            // Maps the exact labels "Chamber 1" to "Chamber 7" to 0–6, so "Chamber 4" gives 3. Any
            // other text, including "None" and null, gives -1.
            int iNum = -1;
            if (name == "Chamber 1")
            {
                iNum = 0;
            }
            else if (name == "Chamber 2")
            {
                iNum = 1;
            }
            else if (name == "Chamber 3")
            {
                iNum = 2;
            }
            else if (name == "Chamber 4")
            {
                iNum = 3;
            }
            else if (name == "Chamber 5")
            {
                iNum = 4;
            }
            else if (name == "Chamber 6")
            {
                iNum = 5;
            }
            else if (name == "Chamber 7")
            {
                iNum = 6;
            }

            return iNum;
        }


        /// <summary>
        /// 右クリックメニューのすべてチェックメニューをクリックされたときのイベントハンドラ
        /// 試験中にチェックを付けられない様にしてあるので、試験中の場合はチェックは付かない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuAllChCheckRecover_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                // Each assignment raises CellValueChanged, so validation runs once per changed
                // row. Read-only rows are left as they are.
                if (!(gridRecoveryFrame.Rows[i].ReadOnly))
                {
                    gridRecoveryFrame.Rows[i].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// 右クリックメニューのすべてチェック解除メニューをクリックされたときのイベントハンドラ
        /// 試験中にチェックを付けられない様にしてあるので、試験中の場合は解除は有効にならない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuAllChUnCheckRecover_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridRecoveryFrame.RowCount; i++)
            {
                // As with check-all, only editable rows are cleared, and each change reruns
                // validation.
                if (!(gridRecoveryFrame.Rows[i].ReadOnly))
                {
                    gridRecoveryFrame.Rows[i].Cells[0].Value = false;
                }
            }
        }
    }
}
