/*
 * Connects a discharge cutoff-condition grid, its binding source and a paste button to the fields
 * of the UiProfileEx1 base class. Button, context-menu and key events are passed to the base
 * helpers that act on those fields. The grid's columns bind to Term, Enable, TempEnable,
 * UnbEnable, CutVolt and MaxTemp of OPCutoffDis.
 */
using System;
using System.Windows.Forms;

using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    public partial class UiProfileEx1Min : UiProfileEx1
    {
        public UiProfileEx1Min()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 초기 Grid Global 변수선언
        /// </summary>
        protected override void InitLocal()
        {
            // 종지조건
            _GridEnd = gridCcDisChargeEndCell;
            // The base helpers work through _GridEnd, _BsCell and _BtnPaste, so these must point
            // at this control's own grid, binding source and paste button.
            _BsCell = bsOPCutoffDisCC;
            _BtnPaste = buttonCcChgEndCellPaste;

            // The indices follow the column order set in InitializeComponent, 0 Term through 5
            // MaxTemp, so reordering the columns there would put these headers on the wrong
            // columns.
            _GridEnd.Columns[0].HeaderText = msgtxt.END_TERM2;
            _GridEnd.Columns[1].HeaderText = msgtxt.END_CELL;
            _GridEnd.Columns[2].HeaderText = msgtxt.END_TEMP;
            _GridEnd.Columns[3].HeaderText = msgtxt.END_UB;
            _GridEnd.Columns[4].HeaderText = msgtxt.SEQ_MIN_VOLT;
            _GridEnd.Columns[5].HeaderText = msgtxt.SEQ_MAX_TEMP;
        }

        #region CellFlowEnd
        private void buttonCcChgEndCellCopy_Click(object sender, EventArgs e)
        {
            CellCopy();
        }

        private void buttonCcChgEndCellPaste_Click(object sender, EventArgs e)
        {
            CellPaste();
        }

        private void toolStripMenuCopyToAllChannel_Click(object sender, EventArgs e)
        {
            SetCellCopyToAllChannel(false);
        }

        private void toolStripMenuAllCheck_Click(object sender, EventArgs e)
        {
            SetCellAllCheck();
        }

        private void toolStripMenuAllUnCheck_Click(object sender, EventArgs e)
        {
            SetCellAllUnCheck();
        }

        private void allCheckUBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCellAllCheckUB();
        }

        private void allUnCheckUBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCellAllUnCheckUB();
        }
        #endregion

        #region gridCcDisChargeEndCell
        private void gridCcDisChargeEndCell_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            DataGridView gridView = (DataGridView)sender;

            // Columns 1 to 3 are the check-box columns. EndEdit commits a toggled box to the bound
            // row right away instead of waiting for the cell to lose focus.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                gridView.EndEdit();
            }
        }

        private void gridCcDisChargeEndCell_KeyDown(object sender, KeyEventArgs e)
        {
            SetCellCtrlC_V(e, false);
        }

        private void gridCcDisChargeEndCell_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView gridView = (DataGridView)sender;
            DataGridView.HitTestInfo hitTest = gridView.HitTest(e.X, e.Y);
            // A right-click on a data row makes that row current and keeps the current column, so
            // context-menu commands act on the clicked row. Headers give RowIndex -1 and are
            // skipped.
            if (e.Button == MouseButtons.Right && hitTest.RowIndex >= 0)
                _GridEnd.CurrentCell = _GridEnd[this._GridEnd.CurrentCell.ColumnIndex, hitTest.RowIndex];
        }

        private void gridCcDisChargeEndCell_Resize(object sender, EventArgs e)
        {
            resize_gridProfileEndCondCell();
        }
        #endregion
    }
}
