/*
 * Binds a grid of per-channel cutoff conditions to the behavior inherited from UiProfileEx1.
 * InitLocal points the inherited fields at this control's grid, binding source and paste button,
 * then sets the header text of all six columns. Each button, menu item and grid event here
 * forwards to an inherited method, so copy, paste, check-all and resize logic are not in this
 * class.
 */
using System;
using System.Windows.Forms;
using ConditionModel;
using MelmeVo;

namespace BxTestCond
{
    public partial class UiProfileEx1Max : BxTestCond.UiProfileEx1
    {
        public UiProfileEx1Max() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Column indexes 0 to 5 follow the AddRange order in InitializeComponent, so reordering
        /// the designer columns would put the wrong header text on them.
        /// </summary>
        protected override void InitLocal()
        {
            _GridEnd = gridCcChargeEndCell;
            _BsCell = bsOPCutoffChgCC;
            _BtnPaste = buttonCcChgEndCellPaste;

            _GridEnd.Columns[0].HeaderText = (msgtxt.END_TERM2);
            _GridEnd.Columns[1].HeaderText = (msgtxt.END_CELL);
            _GridEnd.Columns[2].HeaderText = (msgtxt.END_TEMP);
            _GridEnd.Columns[3].HeaderText = (msgtxt.END_UB);
            _GridEnd.Columns[4].HeaderText = (msgtxt.SEQ_MAX_VOLT);
            _GridEnd.Columns[5].HeaderText = (msgtxt.SEQ_MAX_TEMP);
        }

        private void buttonCcChgEndCellCopy_Click(object sender, EventArgs e)
        {
            this.CellCopy();
        }

        private void buttonCcChgEndCellPaste_Click(object sender, EventArgs e)
        {
            this.CellPaste();
        }

        // ｾﾙ条件:全Ch貼り付け
        private void toolStripMenuCopyToAllChannel_Click(object sender, EventArgs e)
        {
            this.SetCellCopyToAllChannel(false);
        }

        // ｾﾙ条件:全て有効化
        private void toolStripMenuAllCheck_Click(object sender, EventArgs e)
        {
            this.SetCellAllCheck();
        }

        // ｾﾙ条件:全て無効化
        private void toolStripMenuAllUnCheck_Click(object sender, EventArgs e)
        {
            this.SetCellAllUnCheck();
        }

        // UB:全て有効化
        private void allCheckUBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetCellAllCheckUB();
        }

        // UB:全て無効化
        private void allUnCheckUBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetCellAllUnCheckUB();
        }

        private void gridCcChargeEndCell_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView wGrd = (DataGridView)sender;
            // 有効 ｾﾙ,温度,UB
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                // Columns 1 to 3 are the three checkbox columns; EndEdit commits the click at
                // once, so the bound Enable, TempEnable or UnbEnable value changes without the
                // user leaving the cell.
                wGrd.EndEdit();
            }
        }

        private void gridCcChargeEndCell_KeyDown(object sender, KeyEventArgs e)
        {
            this.SetCellCtrlC_V(e, false);
        }

        private void gridCcChargeEndCell_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView wSender = (DataGridView)sender;
            DataGridView.HitTestInfo hit = wSender.HitTest(e.X, e.Y);

            // 右クリック処理
            if (e.Button == MouseButtons.Right && (hit.RowIndex >= 0))
            {
                // Moves the current cell to the right-clicked row but keeps its column, so the
                // context menu acts on that row; a hit outside any row (RowIndex below zero)
                // leaves the current cell as it was.
                _GridEnd.CurrentCell = _GridEnd[_GridEnd.CurrentCell.ColumnIndex, hit.RowIndex];
            }
        }

        private void gridCcChargeEndCell_Resize(object sender, EventArgs e)
        {
            this.resize_gridProfileEndCondCell();
        }
    }
}
