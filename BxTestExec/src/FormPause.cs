/*
 * Shows a per-channel pause dialog: a grid lists channels, and on OK each checked row's chosen
 * pause mode is applied to its channel model. The constructor builds the controls and then
 * replaces the designer's mode column, and setPauseForm must be called to fill the grid before the
 * form is useful. setPauseForm keeps a list of models parallel to the grid rows, and OK walks both
 * with the same index. While bLoad is true, CellValueChanged ignores cell writes; otherwise it
 * enables OK only when at least one editable row is checked. Context-menu items bulk-edit every
 * editable row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PfxControl;

using MelmeVo;


namespace BxTestExec
{
public partial class FormPause : Form {
	/// <summary>
	/// Holds the non-null channel models in grid-row order, so row i and element i describe the
	/// same channel.
	/// </summary>
	private List<PfxModel> _ChListPauseGrid;
	#region　初期化

    /// <summary>
    /// True while code is filling the grid, so gridPauseFrame_CellValueChanged skips those
    /// programmatic writes.
    /// </summary>
    private bool bLoad = true;

	public FormPause() {
        //--------------------------------
        bLoad = true;
        //--------------------------------
		InitializeComponent();
		// Must follow InitializeComponent, because it replaces column 4, which InitializeComponent
		// creates.
		this.initPauseFrom();
		this._ChListPauseGrid = new List<PfxModel>();
        //--------------------------------
        bLoad = false;
        //--------------------------------
        return;
	}

	/// <summary>
	/// PauseFrom初期化
	/// </summary>
	private void initPauseFrom() {
        //-----------------------------
        // 一時停止設定を追加
        //-----------------------------
        DataGridViewComboBoxColumn cboCol = new DataGridViewComboBoxColumn();
        // The list order gives the drop-down order: immediate pause, pause, pause cancel.
        // PauseButtonOK_Click compares cell values against these same strings.
        BindingSource bs = new BindingSource();
        bs.Add(msgtxt.FPAUSE_PAUSENOW);     //一時停止設定(即時)
        bs.Add(msgtxt.FPAUSE_PAUSE);        //一時停止設定
        bs.Add(msgtxt.FPAUSE_PAUSECANCEL);  //一時停止取消
        cboCol.HeaderText = msgtxt.FPAUSE_PAUSECOND;
        cboCol.DataSource = bs;
        cboCol.Width = 120;
        // The designer's mode column, with its fixed items, is swapped for one bound to the list
        // above, kept at index 4 because every other method reads the mode from cell 4.
        gridPauseFrame.Columns.RemoveAt(4);
        gridPauseFrame.Columns.Insert(4, cboCol);

        //------------------------------------------------------------
        for (int i = 0; i < gridPauseFrame.ColumnCount; i++) {
            // Columns 0 and 1 (check box and channel label) get a grey background, and the rest
            // get white.
            if (i <= 1) {
                gridPauseFrame.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
            } else {
                gridPauseFrame.Columns[i].DefaultCellStyle.BackColor = Color.White;
            }
            gridPauseFrame.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
            gridPauseFrame.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
            gridPauseFrame.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
            gridPauseFrame.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridPauseFrame.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridPauseFrame.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        // The loop centred every column, so this leaves column 4's header centred and left-aligns
        // its cells.
        gridPauseFrame.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        gridPauseFrame.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
	}

    /// <summary>
    /// 一時停止設定画面の初期化
    /// </summary>
    /// <param name="ChList">チャンネルリスト</param>
    public void setPauseForm(PfxModel[] ChList) {
        // Stops the Rows.Add and cell writes below from running the CellValueChanged checks.
        bLoad = true;
        //一時停止を設定できるチャンネルが1つでもあるか
        bool isPauseEnable = false;

        //一覧オブジェクトの作成
        int j = 0;
        gridPauseFrame.Rows.Clear();
        _ChListPauseGrid.Clear();
        // Null entries get no row, so row index j can lag i, while the label keeps i+1. For
        // example, {a, null, b} gives rows "Ch1" and "Ch3" and a list {a, b}.
        for (int i = 0; i < ChList.Length; i++) {
            if (ChList[i] != null) {
                gridPauseFrame.Rows.Add();

                //チェックボックス
                gridPauseFrame.Rows[j].Cells[0].Value = false;
                //チャンネル名
                gridPauseFrame.Rows[j].Cells[1].Value = "Ch" + (i + 1).ToString();
                //ステータス
                gridPauseFrame.Rows[j].Cells[2].Value = ChList[i].State.ToString();
                //試験条件
                if (ChList[i].Condition != null) {
                    gridPauseFrame.Rows[j].Cells[3].Value = ChList[i].Condition.FileName;
                } else {
                    gridPauseFrame.Rows[j].Cells[3].Value = "---";
                }
                //一時停止設定
                gridPauseFrame.Rows[j].Cells[4].Value = msgtxt.FPAUSE_PAUSE;

                //入力の可/不可
                if (ChList[i].State == PfxState.RUN || ChList[i].State == PfxState.BEFORE_SYNC ||
                    ChList[i].State == PfxState.PAUSE || ChList[i].State == PfxState.AFTER_SYNC) {
                    // Only RUN, BEFORE_SYNC, PAUSE and AFTER_SYNC rows stay editable, and only
                    // they count for the message below and for enabling OK.
                    gridPauseFrame.Rows[j].ReadOnly = false;
                    isPauseEnable = true;
                } else {
                    gridPauseFrame.Rows[j].ReadOnly = true;
                }
                // Recolours every row added so far, so after the last pass each row is coloured by
                // its ReadOnly flag.
                redraw_gridPauseFrame();

                _ChListPauseGrid.Add(ChList[i]);
                j++;
            }
        }

        //画面のベースラインの余白にメッセージ
        if (isPauseEnable) {
            // Only the text is set here. The OK button's Enabled state is left as it is.
            PauseTextContent.Text = msgtxt.MEG_FPAUSE_SETTING_OK;
        } else {
            PauseTextContent.Text = msgtxt.MEG_FPAUSE_NOSETTING;
        }
        bLoad = false;
        return;
    }

	#endregion

	#region　イベント

	private void PauseButtonOK_Click(object sender, EventArgs e) {
		//チェックされたチャンネルに一時停止設定を適用
		for (int i = 0; i < this._ChListPauseGrid.Count; i++) {
            // Row count equals list count, because setPauseForm adds to both together.
            if ((bool)gridPauseFrame.Rows[i].Cells[0].Value) {
                // Anything other than the pause or immediate-pause string, including a null cell,
                // falls through to PauseCancel.
                if ((string)gridPauseFrame.Rows[i].Cells[4].Value == msgtxt.FPAUSE_PAUSE) {
                    this._ChListPauseGrid[i].PauseNext();
                } else if ((string)gridPauseFrame.Rows[i].Cells[4].Value == msgtxt.FPAUSE_PAUSENOW) {
                    this._ChListPauseGrid[i].PauseNow();
                } else {
                    this._ChListPauseGrid[i].PauseCancel();
                }
			}
		}
		// The button also carries DialogResult.OK, so a modal caller sees OK.
		Close();
		return;
	}

	/// <summary>
	/// This button is also the form's CancelButton, so Escape reaches this handler too.
	/// </summary>
	private void buttonCancel_Click(object sender, EventArgs e) {
		Close();
		return;
	}

	/// <summary>
	/// ComboBoxColumn選択時にコンボボックス表示
	/// </summary>
	private void gridPauseFrame_CellEnter(object sender, DataGridViewCellEventArgs e) {
		DataGridView dgv = (DataGridView)sender;
        if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) {
			// Sends F4 so the combo cell opens its drop-down as soon as it is entered.
			SendKeys.Send("{F4}");
		}
		return;
	}

    private void gridPauseFrame_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
        if (bLoad) {
            //Loadでのセルの変更はスキップ
            return;
        }
        // OK is disabled first, so every early return below leaves it disabled.
        PauseButtonOK.Enabled = false;
        //1つでも入力がないとはじく
        for(int i = 0;i < gridPauseFrame.RowCount;i++){
            // A null check-box value in any row ends the check here.
            if (gridPauseFrame.Rows[i].Cells[0].Value == null) {
                return;
            }
        }
        // With no editable row checked, the message reverts and OK stays disabled.
        if (IsAllNChk()) {
            PauseTextContent.Text = msgtxt.MEG_FPAUSE_SETTING_OK;
            return;
        }
        PauseTextContent.Text = msgtxt.MEG_FPAUSE_SETPAUSE;
        PauseButtonOK.Enabled = true;
    }
    private void gridPauseFrame_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
        DataGridView dgv = (DataGridView)sender;
        //チェックボックスクリック時にセルに入る前に反映されるように改善
        if (e.ColumnIndex == 0) {
            // Commits the check-box toggle at once, so CellValueChanged fires on the click instead
            // of when the cell is left.
            dgv.EndEdit();
        }
    }

    //右メニューより全てを一時停止(即時)　
    private void toolStripMenuAllChPauseNow_Click(object sender, System.EventArgs e) {
        // Each write raises CellValueChanged (bLoad is false here), which re-evaluates the OK
        // button and message. Read-only rows are left untouched.
        for (int i = 0; i < gridPauseFrame.RowCount; i++) {
            if (!gridPauseFrame.Rows[i].ReadOnly) {
                gridPauseFrame.Rows[i].Cells[0].Value = true;
                gridPauseFrame.Rows[i].Cells[4].Value = msgtxt.FPAUSE_PAUSENOW;
            }
        }
    }
    //右メニューより全てを一時停止　
    private void toolStripMenuAllChPause_Click(object sender, System.EventArgs e) {
        for (int i = 0; i < gridPauseFrame.RowCount; i++) {
            if (!gridPauseFrame.Rows[i].ReadOnly) {
                gridPauseFrame.Rows[i].Cells[0].Value = true;
                gridPauseFrame.Rows[i].Cells[4].Value = msgtxt.FPAUSE_PAUSE;
            }
        }
    }
    //右メニューより全てを一時停止取消　
    private void toolStripMenuAllChPauseCancel_Click(object sender, System.EventArgs e) {
        for (int i = 0; i < gridPauseFrame.RowCount; i++) {
            if (!gridPauseFrame.Rows[i].ReadOnly) {
                gridPauseFrame.Rows[i].Cells[0].Value = true;
                gridPauseFrame.Rows[i].Cells[4].Value = msgtxt.FPAUSE_PAUSECANCEL;
            }
        }
    }
    //右メニューより全てを未選択　
    private void toolStripMenuAllChUncheckPause_Click(object sender, System.EventArgs e) {
        for (int i = 0; i < gridPauseFrame.RowCount; i++) {
            if (!gridPauseFrame.Rows[i].ReadOnly) {
                // Only the check boxes are cleared, and the mode cells keep their values.
                gridPauseFrame.Rows[i].Cells[0].Value = false;
            }
        }
    }

    /// <summary>
    /// 行の色替え
    /// </summary>
    public void redraw_gridPauseFrame() {
        // Grey text marks read-only rows, in both normal and selected state, and editable rows get
        // black.
        for (int i = 0; i < gridPauseFrame.RowCount; i++) {
            if (gridPauseFrame.Rows[i].ReadOnly) {
                gridPauseFrame.Rows[i].DefaultCellStyle.ForeColor = Color.Silver;
                gridPauseFrame.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Silver;
            } else {
                gridPauseFrame.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                gridPauseFrame.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Black;
            }
        }
    }
    /// <summary>
    /// 入力可能な行が1つもチェックされていない状態
    /// </summary>
    private bool IsAllNChk() {
        // Read-only rows are skipped whatever their check value.
        for (int i = 0; i < gridPauseFrame.RowCount; i++) {
            if (!gridPauseFrame.Rows[i].ReadOnly) {
                if ((bool)gridPauseFrame.Rows[i].Cells[0].Value) {
                    return false;
                }
            }
        }
        // Also returned for an empty grid or one with only read-only rows.
        return true;
    }
	#endregion
}
}
