/*
 * Shows the channel models passed to setStopForm as grid rows, lets the user tick channels and
 * pick a stop condition, and on OK calls StopNow or StopNext on each ticked model before closing.
 * Rows and _ChListStopGrid are filled together in the same order, so row index i and list index i
 * always refer to the same model. bLoad is true while code fills the grid, so CellValueChanged
 * ignores those edits. Only channels in RUN, BEFORE_SYNC, AFTER_SYNC or PAUSE get editable rows;
 * the rest are read-only and drawn in silver.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BxTestExec
{
    public partial class FormStop : Form
    {
        /// <summary>
        /// Holds the models in row order, not channel order, because null entries of the input are
        /// skipped. For example, input [A, null, B] gives rows "Ch1" and "Ch3" at indexes 0 and 1,
        /// with this list holding [A, B].
        /// </summary>
        System.Collections.Generic.List<PfxControl.PfxModel> _ChListStopGrid;

        /// <summary>
        /// True while the constructor and setStopForm write cells, so
        /// gridStopFrame_CellValueChanged returns early and leaves the message text and OK button
        /// alone.
        /// </summary>
        private bool bLoad = true;

        public FormStop()
        {
            bLoad = true;
            InitializeComponent();
            // initStopFrom replaces grid column 4, so it must run after InitializeComponent has
            // created the columns.
            initStopFrom();
            _ChListStopGrid = new System.Collections.Generic.List<PfxControl.PfxModel>();

            bLoad = false ;
        }

        /// <summary>
        /// Swaps the designer's combo column for one whose items are the msgtxt strings, so the
        /// values the menu handlers set and StopButtonOK_Click compares match the combo items; then
        /// styles every column.
        /// </summary>
        private void initStopFrom()
        {
            DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
            BindingSource bs = new BindingSource();

            bs.Add(msgtxt.FSTOP_STOPNOW);
            bs.Add(msgtxt.FSTOP_PROFILEEND);

            comboBoxColumn.HeaderText = msgtxt.FSTOP_STOPCOND;
            comboBoxColumn.DataSource = bs;
            comboBoxColumn.Width = 120;

            // Removing and inserting at the same index keeps the layout the rest of the class
            // indexes into: 0 tick, 1 channel label, 2 state, 3 condition file, 4 stop condition.
            gridStopFrame.Columns.RemoveAt(4);
            gridStopFrame.Columns.Insert(4, comboBoxColumn);

            for( int no= 0; no< gridStopFrame.ColumnCount; no++ )
            {
                if ((0 <= no) && (no <= 1))
                {
                    // チェック、ch 列は背景色灰色
                    gridStopFrame.Columns[no].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                }
                else
                {
                    // それ以外の項目は白
                    gridStopFrame.Columns[no].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
                gridStopFrame.Columns[no].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                gridStopFrame.Columns[no].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 179);
                gridStopFrame.Columns[no].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                gridStopFrame.Columns[no].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                gridStopFrame.Columns[no].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                gridStopFrame.Columns[no].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Overrides the centred alignment set in the loop, for the stop condition column only.
            gridStopFrame.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Rebuilds the grid from ChList, skipping null entries, so rowcnt counts added rows and
        /// can lag behind no. The label uses the array position, so index 0 becomes "Ch1". Each row
        /// starts unticked with the stop-now condition.
        /// </summary>
        public void setStopForm(PfxControl.PfxModel[] ChList)
        {
            bLoad = true;
            bool bWarn = false;
            int rowcnt = 0;
            gridStopFrame.Rows.Clear();
            _ChListStopGrid.Clear();

            for (int no = 0; no < ChList.Length; no++)
            {
                if (ChList[no] != null)
                {
                    gridStopFrame.Rows.Add();
                    gridStopFrame.Rows[rowcnt].Cells[0].Value = false;
                    gridStopFrame.Rows[rowcnt].Cells[1].Value = "Ch" + (no+1).ToString();
                    gridStopFrame.Rows[rowcnt].Cells[2].Value = ChList[no].State.ToString();
                    if (ChList[no].Condition != null)
                    {
                        gridStopFrame.Rows[rowcnt].Cells[3].Value = ChList[no].Condition.FileName;
                    }
                    else // PfxModelにConditionをセットしていない場合
                    {
                        gridStopFrame.Rows[rowcnt].Cells[3].Value = "---";
                    }

                    gridStopFrame.Rows[rowcnt].Cells[4].Value = msgtxt.FSTOP_STOPNOW;

                    // Only these four states leave a row editable; bWarn records whether at least
                    // one such row exists, which picks the message shown below.
                    if( (ChList[no].State == PfxControl.PfxState.RUN) ||
                        (ChList[no].State == PfxControl.PfxState.BEFORE_SYNC) ||
                        (ChList[no].State == PfxControl.PfxState.AFTER_SYNC) ||
                        (ChList[no].State == PfxControl.PfxState.PAUSE))
                    {
                        gridStopFrame.Rows[rowcnt].ReadOnly = false;
                        bWarn = true;
                    }
                    else
                    {
                        gridStopFrame.Rows[rowcnt].ReadOnly = true;
                    }
                    // Recolours every row added so far, so after the last pass each row is silver
                    // or black according to its ReadOnly flag.
                    redraw_gridStopFrame ();
                    _ChListStopGrid.Add(ChList[no]);
                    rowcnt++;
                }
            }
            if (bWarn)
            {
                // 停止可能なチャンネルがある場合
                StopTextContent.Text = msgtxt.MEG_FSTOP_SETTING_OK;
            }
            else
            {
                // 停止可能なチャンネルがない場合
                StopTextContent.Text = msgtxt.MEG_FSTOP_NOSETTING;
            }
            bLoad = false;
        }

        /// <summary>
        /// Walks by _ChListStopGrid index, relying on row i matching model i. A ticked row whose
        /// condition equals FSTOP_STOPNOW gets StopNow; any other condition gets StopNext. The bool
        /// cast works because setStopForm stores false in every tick cell.
        /// </summary>
        private void StopButtonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _ChListStopGrid.Count; i++ )
            {
                if((bool)gridStopFrame.Rows[i].Cells[0].Value)
                {
                    if ((string)gridStopFrame.Rows[i].Cells[4].Value == msgtxt.FSTOP_STOPNOW )
                    {
                        _ChListStopGrid[i].StopNow();
                    }
                    else
                    {
                        _ChListStopGrid[i].StopNext();
                    }
                }
            }

            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void gridStopFrame_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            // ComboBoxCellでは一回目は選択状態となり、二回目でドロップダウンとなる。
            // 初回の動作は必要ないため、直接ドロップダウンを開くようにする。

            DataGridView grid = ((DataGridView)sender);

            if ((grid.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn) != null)
            {
                SendKeys.Send("{F4}");
            }
        }

        private void gridStopFrame_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (bLoad == true) { return; }

            // OK stays disabled unless every tick cell holds a value and at least one editable row
            // is ticked.
            StopButtonOK.Enabled = false;
            for (int rowno = 0; rowno< gridStopFrame.RowCount; rowno++) 
            {
                // A row just added by Rows.Add has a null tick cell until setStopForm assigns it,
                // so the handler stops here rather than cast null.
                if (gridStopFrame.Rows[rowno].Cells[0].Value == null)
                {
                    return;
                }
            }

            if (IsAllNChk())
            {
                // 停止チェックが１つも入っていない場合
                StopTextContent.Text = msgtxt.MEG_FSTOP_SETTING_OK;
                return;
            }
            else
            {
                // 停止チェックが入っているセルがある場合（チェック実行後）
                StopTextContent.Text = msgtxt.MEG_FSTOP_SETSTOP ;
                StopButtonOK.Enabled = true ;
            }
        }

        #region チェックボックスの実装
        /// <summary>
        /// A check box cell commits its new value only when editing ends; calling EndEdit on the
        /// click makes CellValueChanged fire at once, so the OK button and message update
        /// immediately.
        /// </summary>
        private void gridStopFrame_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = ((DataGridView)sender);
            if (e.ColumnIndex == 0)
            {
                grid.EndEdit();                
            }
        }
        #endregion

        #region 右クリックメニューの実装
        /// <summary>
        /// The menu handlers change only editable rows, so channels that cannot be stopped never
        /// become ticked; each value they set raises CellValueChanged, which refreshes the OK
        /// button and message.
        /// </summary>
        private void toolStripMenuAllChStopNow_Click(object sender, EventArgs e)
        {
            for (int no = 0; no < gridStopFrame.RowCount; no++)
            {
                if (gridStopFrame.Rows[no].ReadOnly != true)
                {
                    gridStopFrame.Rows[no].Cells[0].Value = true;
                    gridStopFrame.Rows[no].Cells[4].Value = msgtxt.FSTOP_STOPNOW;
                }
            }

        }

        private void toolStripMenuAllChStopProfileEnd_Click(object sender, EventArgs e)
        {
            for (int no = 0; no < gridStopFrame.RowCount; no++)
            {
                if (gridStopFrame.Rows[no].ReadOnly != true)
                {
                    gridStopFrame.Rows[no].Cells[0].Value = true;
                    gridStopFrame.Rows[no].Cells[4].Value = msgtxt.FSTOP_PROFILEEND;
                }
            }
        }

        private void toolStripMenuAllChUnCheck_Click(object sender, EventArgs e)
        {
            for (int no = 0; no < gridStopFrame.RowCount; no++)
            {
                if (gridStopFrame.Rows[no].ReadOnly != true)
                {
                    gridStopFrame.Rows[no].Cells[0].Value = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Silver text, even when selected, marks read-only rows; editable rows use black.
        /// </summary>
        public void redraw_gridStopFrame()
        {
            for (int rowno = 0; rowno < gridStopFrame.RowCount; rowno++)
            {
                if (gridStopFrame.Rows[rowno].ReadOnly == true)
                {
                    gridStopFrame.Rows[rowno].DefaultCellStyle.ForeColor = System.Drawing.Color.Silver;
                    gridStopFrame.Rows[rowno].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Silver;
                }
                else
                {
                    gridStopFrame.Rows[rowno].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    gridStopFrame.Rows[rowno].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                }
            }
        }

        #region 補助メソッド
        /// <summary>
        /// Returns true when no editable row is ticked, which includes an empty grid; ticks on
        /// read-only rows are ignored. The cast expects every editable tick cell to hold a bool.
        /// </summary>
        private bool IsAllNChk()
        {
            for (int rowno = 0; rowno < gridStopFrame.RowCount; rowno++)
            {
                if (gridStopFrame.Rows[rowno].ReadOnly == false)
                {
                    if ( (bool)gridStopFrame.Rows[rowno].Cells[0].Value )
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

    }
}
