/*
 * Hosts two linked grids for per-term settings: the left grid is bound to Op03Measure rows (Term,
 * OpVoltEnable, OpGroupEnable) and the right grid to ProtectionVolt rows (Term, Enable,
 * ProtectOVPValue, ProtectUVPValue, UBEnable). Row i of the measurement grid drives row i of the
 * protection grid, so both lists must hold the same terms in the same order. When OpVoltEnable is
 * cleared, the matching protection row and the group cell are greyed, locked and their flags
 * forced to false. Copy and paste buttons move one protection row's values through the shared
 * cpyVolt holder, and context menus apply check, uncheck or copy-to-all across every row. Column
 * widths are recomputed on resize and after data binding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ConditionModel;

namespace BxTestCond
{
    public partial class UiProtectEx2 : UserControl
    {
        /// <summary>
        /// Runs the designer setup first, because the grid columns indexed below only exist after
        /// InitializeComponent.
        /// </summary>
        public UiProtectEx2()
        {
            InitializeComponent();

            bsOp03Meas.DataSource = typeof(Op03Measure);
            cpyVolt = new BxTestCond.Util.ClassPlVoltCopy();

            // Centres every measurement column; the Term column keeps the control colour when
            // selected so the selection shows only on the editable columns.
            for (int i = 0; i < gridOp03Meas.ColumnCount; i++)
            {
                gridOp03Meas.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            gridOp03Meas.Columns[0].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            gridOp03Meas.Columns[1].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
            gridOp03Meas.Columns[2].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179); 

            // Same styling for the protection grid: column 0 (Term) gets the control colour and
            // columns 1 to 4 get the pale yellow selection colour.
            for (int i = 0; i < gridOp03Ovp.ColumnCount; i++)
            {
                gridOp03Ovp.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                switch (i)
                {
                    case 0:// Term
                        gridOp03Ovp.Columns[i].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                        break;
                    default:
                        gridOp03Ovp.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                        break;
                }
            }
        }

        /// <summary>
        /// Empties the measurement list; the protection list in bsOp03Ovp is left untouched.
        /// </summary>
        public void ClearDataSource()
        {
            bsOp03Meas.Clear();
        }

        /// <summary>
        /// Appends each entry after any rows already present, so call ClearDataSource first to
        /// replace the list; a null array throws.
        /// </summary>
        public void AddDataSource(Op03Measure[] op03Measure)
        {
            for (int i = 0; i < op03Measure.Length; i++)
            {
                   bsOp03Meas.Add(op03Measure[i]);
            }
        }

        /// <summary>
        /// Lets the owner read or bind the measurement list directly.
        /// </summary>
        public BindingSource BsOp03Meas
        {
            get { return bsOp03Meas; }
        }
        /// <summary>
        /// Exposes the protection list, which is bound to ProtectionVolt rows.
        /// </summary>
        public BindingSource BsOp03Protect
        {
            get { return bsOp03Ovp; }
        }

        /// <summary>
        /// Stores the selected protection row's Enable, OVP, UVP and UBEnable values in cpyVolt,
        /// then moves the selection one row down so repeated copy and paste steps through the rows.
        /// </summary>
        private void buttonOp01OvpCopy_Click(object sender, EventArgs e)
        {
            DataGridView gridView = gridOp03Ovp;
            BxTestCond.Util.ClassPlVoltCopy plVoltCopy = cpyVolt;

            // MultiSelect is off and rows are selected whole, so there is at most one selected
            // row; -1 means none, and the handler then returns.
            int iSelectRow = -1;
            foreach (DataGridViewRow item in gridView.SelectedRows)
            { iSelectRow = item.Index; }
            if (iSelectRow < 0) { return; }

            // Columns 1 and 4 are check boxes and must hold bool; columns 2 and 3 are stored as
            // text, so a null cell value would throw here.
            plVoltCopy.bChk = (bool)gridView.Rows[iSelectRow].Cells[1].Value;
            plVoltCopy.sValue = gridView.Rows[iSelectRow].Cells[2].Value.ToString();
            plVoltCopy.sValue2 = gridView.Rows[iSelectRow].Cells[3].Value.ToString();
            plVoltCopy.bChk2 = (bool)gridView.Rows[iSelectRow].Cells[4].Value;

            cpyVolt = plVoltCopy;

            if (iSelectRow < gridView.RowCount - 1)
            { gridView.Rows[iSelectRow + 1].Selected = true; }

            // Enables Paste now that sValue may hold a value.
            SetButtonEnable();
        }

        /// <summary>
        /// Writes the stored values into the selected row and advances the selection, so pressing
        /// Paste repeatedly fills consecutive rows.
        /// </summary>
        private void buttonOp01OvpPaste_Click(object sender, EventArgs e)
        {
            DataGridView gridView = gridOp03Ovp;
            int iSelectRow = -1;
            foreach (DataGridViewRow item in gridView.SelectedRows)
            { iSelectRow = item.Index; }
            if (iSelectRow < 0)
            { return; }

            // Nothing has been copied yet, or an empty OVP value was copied; the paste is skipped
            // in either case.
            if (string.IsNullOrEmpty(cpyVolt.sValue))
            { return; }

            gridView.Rows[iSelectRow].Cells[1].Value = cpyVolt.bChk;
            gridView.Rows[iSelectRow].Cells[2].Value = cpyVolt.sValue;
            gridView.Rows[iSelectRow].Cells[3].Value = cpyVolt.sValue2;
            gridView.Rows[iSelectRow].Cells[4].Value = cpyVolt.bChk2;

            // On the last row the selection stays put and no scrolling happens.
            if (iSelectRow < gridView.RowCount - 1)
            {
                gridView.Rows[++iSelectRow].Selected = true;

                // 선택된 행이 보이도록 스크롤
                int value = (gridView.Height - gridView.ColumnHeadersHeight) / gridView.RowTemplate.Height;
                // value is how many full rows fit below the header. With height 250, header 40 and
                // rows 21 px: 210 / 21 = 10. If row 0 is shown first and the new row is 10, then 0
                // + 10 <= 10, so the first shown row becomes 10 - 10 + 1 = 1 and row 10 is the
                // last visible one.
                if (gridView.FirstDisplayedScrollingRowIndex + value <= iSelectRow)
                    gridView.FirstDisplayedScrollingRowIndex = iSelectRow - value + 1;
            }
        } 

        /// <summary>
        /// Splits the measurement grid's width into thirds. Width 300 with all rows fitting gives
        /// 100, so column 0 becomes 110 and column 1 gets 300 - 3 - 220 = 77. Column 2's width is
        /// not set here; the formula leaves room equal to column 0's width for it.
        /// </summary>
        public void resize_Sl01_grid()
        {
            int iTemp = gridOp03Meas.Width;
            // When the rows (21 px each) plus the header are taller than the grid, 18 px less
            // width is shared out.
            if (gridOp03Meas.Height < (gridOp03Meas.RowCount * 21) + gridOp03Meas.ColumnHeadersHeight)
            {
                iTemp = iTemp - 18;
            }

            double resizeValue = iTemp;
            resizeValue = resizeValue / 3;

            gridOp03Meas.Columns[0].Width = (int)(resizeValue * 1.1);

            gridOp03Meas.Columns[1].Width = iTemp - 3 - (gridOp03Meas.Columns[0].Width * 2);
        }
        /// <summary>
        /// Splits the protection grid's width into fifths in the ratio 0.8 : 0.7 : 1.3 : 1.3, and
        /// the last column takes the rest. Width 500 gives 80, 70, 130 and 130, and column 4 gets
        /// 500 - 3 - 410 = 87.
        /// </summary>
        public void resize_Sl01_grid2()
        {
            int iTemp = gridOp03Ovp.Width;
            if (gridOp03Ovp.Height < (gridOp03Ovp.RowCount * 21) + gridOp03Ovp.ColumnHeadersHeight)
            {
                iTemp = iTemp - 18;
            }

            double resizeValue = iTemp;
            resizeValue = resizeValue / 5;

            gridOp03Ovp.Columns[0].Width = (int)(resizeValue * 0.8);
            gridOp03Ovp.Columns[1].Width = (int)(resizeValue * 0.7);
            gridOp03Ovp.Columns[2].Width = (int)(resizeValue * 1.3);
            gridOp03Ovp.Columns[3].Width = (int)(resizeValue * 1.3);
            gridOp03Ovp.Columns[4].Width = iTemp - 3 - gridOp03Ovp.Columns[0].Width - gridOp03Ovp.Columns[1].Width - gridOp03Ovp.Columns[2].Width - gridOp03Ovp.Columns[3].Width;
        }

        /// <summary>
        /// Both grids are resized together whenever the control's size changes.
        /// </summary>
        private void UiProtectSL01_Resize(object sender, EventArgs e)
        {
            resize_Sl01_grid();
            resize_Sl01_grid2();
        }

        private void gridOp03Meas_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            resize_Sl01_grid();
        }

        private void gridOp03Ovp_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            resize_Sl01_grid2();
        }

        /// <summary>
        /// Copies the current row's OpVoltEnable and OpGroupEnable into every row, ignoring
        /// read-only flags, and then re-applies the locking rules. A row whose OpVoltEnable ends up
        /// false gets OpGroupEnable cleared again by SetCelReadOnlyGroup, so the group value copied
        /// there does not stick.
        /// </summary>
        private void toolStripMenuCellMeasSubCopyToAllChannel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Meas.RowCount; i++)
            {
                gridOp03Meas.Rows[i].Cells[1].Value = gridOp03Meas.Rows[gridOp03Meas.CurrentCell.RowIndex].Cells[1].Value;
                gridOp03Meas.Rows[i].Cells[2].Value = gridOp03Meas.Rows[gridOp03Meas.CurrentCell.RowIndex].Cells[2].Value;
                SetCelReadOnly(i, 1);
                SetCelReadOnlyGroup(i, 1);
            }
        }

        /// <summary>
        /// Only rows whose OpVoltEnable cell is editable are checked, and each one then unlocks its
        /// protection row and group cell.
        /// </summary>
        private void toolStripMenuCellMeasSubAllCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Meas.RowCount; i++)
            {
                if (!gridOp03Meas.Rows[i].Cells[1].ReadOnly)
                {
                    gridOp03Meas.Rows[i].Cells[1].Value = true;
                    SetCelReadOnly(i, 1);
                    SetCelReadOnlyGroup(i, 1);
                }
            }
        }

        /// <summary>
        /// Clears every row, so every protection row is locked with Enable and UBEnable set to
        /// false, and every group cell is locked and cleared.
        /// </summary>
        private void toolStripMenuCellMeasSubAllUnCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Meas.RowCount; i++)
            {
                gridOp03Meas.Rows[i].Cells[1].Value = false;
                SetCelReadOnly(i, 1);
                SetCelReadOnlyGroup(i, 1);
            }
        }

        /// <summary>
        /// Copies the current row's four protection values into each row, cell by cell, only where
        /// that cell is not read-only, so locked rows keep their forced values.
        /// </summary>
        private void toolStripMenuCellSovpCopyToAllChannel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Ovp.RowCount; i++)
            {
                if (!gridOp03Ovp.Rows[i].Cells[1].ReadOnly)
                {
                    gridOp03Ovp.Rows[i].Cells[1].Value = gridOp03Ovp.Rows[gridOp03Ovp.CurrentCell.RowIndex].Cells[1].Value;
                }
                if (!gridOp03Ovp.Rows[i].Cells[2].ReadOnly)
                {
                    gridOp03Ovp.Rows[i].Cells[2].Value = gridOp03Ovp.Rows[gridOp03Ovp.CurrentCell.RowIndex].Cells[2].Value;
                }
                if (!gridOp03Ovp.Rows[i].Cells[3].ReadOnly)
                {
                    gridOp03Ovp.Rows[i].Cells[3].Value = gridOp03Ovp.Rows[gridOp03Ovp.CurrentCell.RowIndex].Cells[3].Value;
                }
                if (!gridOp03Ovp.Rows[i].Cells[4].ReadOnly)
                {
                    gridOp03Ovp.Rows[i].Cells[4].Value = gridOp03Ovp.Rows[gridOp03Ovp.CurrentCell.RowIndex].Cells[4].Value;
                }
            }
        }

        private void toolStripMenuCellSovpAllCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Ovp.RowCount; i++)
            {
                if (!gridOp03Ovp.Rows[i].Cells[1].ReadOnly) 
                {
                    gridOp03Ovp.Rows[i].Cells[1].Value = true;
                }
            }
        }

        /// <summary>
        /// Unchecks Enable on every row without checking ReadOnly; setting false matches what
        /// locked rows already hold.
        /// </summary>
        private void toolStripMenuCellSovpAllUnCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Ovp.RowCount; i++)
            {
                gridOp03Ovp.Rows[i].Cells[1].Value = false;
            }
        }

        private void toolStripMenuCellSovpAllCheckUnbal_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Ovp.RowCount; i++)
            {
                if (!gridOp03Ovp.Rows[i].Cells[4].ReadOnly) 
                {
                    gridOp03Ovp.Rows[i].Cells[4].Value = true;
                }
            }
        }

        private void toolStripMenuCellSovpAllUnCheckUnbal_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Ovp.RowCount; i++)
            {
                gridOp03Ovp.Rows[i].Cells[4].Value = false;
            }
        }
        /// <summary>
        /// EndEdit commits the check box change first, so the Value read next is the new state and
        /// not the state before the click.
        /// </summary>
        private void gridOp03Meas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gridView = (DataGridView)sender;

            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                gridView.EndEdit();
                if ((bool)gridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == false)
                {
                    gridView.Rows[e.RowIndex].Cells[2].Value = false;
                }
            }

            // Both helpers return at once for header clicks (row -1) and only act on column 1, so
            // clicks on other cells change nothing here.
            SetCelReadOnly(e.RowIndex, e.ColumnIndex);
            SetCelReadOnlyGroup(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Commits check box edits in Enable and UBEnable at once, so the new value reaches the
        /// bound object without leaving the cell.
        /// </summary>
        private void gridOp03Ovp_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gridView = (DataGridView)sender;

            if (e.ColumnIndex == 1 || e.ColumnIndex == 4)
            {
                gridView.EndEdit();
            }
        }

        /// <summary>
        /// Forces both binding sources to reread every item and its property metadata, then
        /// repaints the control.
        /// </summary>
        private void btnDebug_Click(object sender, EventArgs e)
        {
            bsOp03Meas.ResetBindings(true);
            bsOp03Ovp.ResetBindings(true);

            this.Refresh();
        }

        /// <summary>
        /// Unlocks or locks protection columns 1 to 4 of the same row index, depending on that
        /// row's OpVoltEnable. Locking also clears Enable and UBEnable but keeps the OVP and UVP
        /// text. The cell must hold a bool.
        /// </summary>
        private void SetCelReadOnly(int row, int column)
        {
            if (row < 0)
                return;

            switch (column)
            {
                case 1:
                    if ((bool)gridOp03Meas.Rows[row].Cells[1].Value == true)
                    {
                        for (int i = 1; i < 5; i++)
                        {
                            gridOp03Ovp.Rows[row].Cells[i].ReadOnly = false;
                            gridOp03Ovp.Rows[row].Cells[i].Style.BackColor = Color.White;
                            gridOp03Ovp.Rows[row].Cells[i].Style.SelectionBackColor = Color.FromArgb(255, 255, 179); 
                        }
                    }
                    else
                    {
                        gridOp03Ovp.Rows[row].Cells[1].Value = false;
                        gridOp03Ovp.Rows[row].Cells[4].Value = false;
                        for (int i = 1; i < 5; i++)
                        {
                            gridOp03Ovp.Rows[row].Cells[i].ReadOnly = true;
                            gridOp03Ovp.Rows[row].Cells[i].Style.BackColor = Color.LightGray;
                            gridOp03Ovp.Rows[row].Cells[i].Style.SelectionBackColor = Color.LightGray; 
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Unlocks OpGroupEnable when OpVoltEnable is checked; otherwise it locks the cell, clears
        /// it and greys it out.
        /// </summary>
        private void SetCelReadOnlyGroup(int row, int column)
        {
            if (row < 0)
                return;

            switch (column)
            {
                case 1:
                    if ((bool)gridOp03Meas.Rows[row].Cells[1].Value == true)
                    {
                        gridOp03Meas.Rows[row].Cells[2].ReadOnly = false;
                        gridOp03Meas.Rows[row].Cells[2].Style.BackColor = Color.White;
                        gridOp03Meas.Rows[row].Cells[2].Style.SelectionBackColor = Color.FromArgb(255, 255, 179);
                    }
                    else
                    {
                        gridOp03Meas.Rows[row].Cells[2].ReadOnly = true;
                        gridOp03Meas.Rows[row].Cells[2].Value = false;
                        gridOp03Meas.Rows[row].Cells[2].Style.BackColor = Color.LightGray;
                        gridOp03Meas.Rows[row].Cells[2].Style.SelectionBackColor = Color.LightGray;
                    }
                    break;
            }
        }

        /// <summary>
        /// Re-applies the locks to all rows at once, for example after new data has been loaded. It
        /// unlocks every protection row first, so a row enabled since the last call does not stay
        /// grey, then relocks the rows whose OpVoltEnable is false. It works on whole-row ReadOnly
        /// and row DefaultCellStyle rather than on per-cell settings.
        /// </summary>
        public void SetCelReadOnly()
        {
            for (int i = 0; i < gridOp03Meas.RowCount; i++)
            { 
                gridOp03Ovp.Rows[i].ReadOnly = false;
                gridOp03Ovp.Rows[i].DefaultCellStyle.BackColor = Color.White;
                gridOp03Ovp.Rows[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
            }
            
            for (int i = 0; i < gridOp03Meas.RowCount; i++)
            {
                if ((bool)gridOp03Meas.Rows[i].Cells[1].Value == false)
                {                   
                    gridOp03Meas.Rows[i].Cells[2].ReadOnly = true;
                    gridOp03Meas.Rows[i].Cells[2].Value = false;
                    gridOp03Meas.Rows[i].Cells[2].Style.BackColor = Color.LightGray;
                    gridOp03Meas.Rows[i].Cells[2].Style.SelectionBackColor = Color.LightGray;

                    gridOp03Ovp.Rows[i].ReadOnly = true;
                    gridOp03Ovp.Rows[i].Cells[1].Value = false;
                    gridOp03Ovp.Rows[i].Cells[4].Value = false;
                    gridOp03Ovp.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    gridOp03Ovp.Rows[i].DefaultCellStyle.SelectionBackColor = Color.LightGray;
                }
            }

            // The row colours set above would also paint the Term column, so its cells are put
            // back to the control colour.
            for (int i = 0; i < gridOp03Ovp.RowCount; i++)
            {
                gridOp03Ovp.Rows[i].Cells[0].Style.BackColor = SystemColors.Control;
                gridOp03Ovp.Rows[i].Cells[0].Style.SelectionBackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Checks OpGroupEnable only where the cell is editable, which means only on rows whose
        /// OpVoltEnable is checked.
        /// </summary>
        private void toolStripMenuCellMeasSubAllCheckGroup_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Meas.RowCount; i++)
            {
                if (!gridOp03Meas.Rows[i].Cells[2].ReadOnly)
                {
                    gridOp03Meas.Rows[i].Cells[2].Value = true;
                }
            }
        }

        private void toolStripMenuCellMeasSubAllUnCheckGroup_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridOp03Meas.RowCount; i++)
            {
                gridOp03Meas.Rows[i].Cells[2].Value = false;
            }
        }

        /// <summary>
        /// Paste is enabled only while cpyVolt holds a non-empty OVP value, which is the same test
        /// the paste handler uses.
        /// </summary>
        public void SetButtonEnable()
        {            
            buttonOp03OvpPaste.Enabled = !string.IsNullOrEmpty(cpyVolt.sValue);
        }
    }
}
