/*
 * Shows two grids of checkboxes, one for voltage cells and one for temperature cells, and maps
 * them to and from flat bool arrays owned by the caller. Init appends one row per term with one
 * checkbox column per op, and GetValue later copies the checkbox states back into the same array
 * positions, so Init must run first. A right click on an enabled grid opens a shared context menu,
 * and its items set every selected checkbox in that grid to checked or unchecked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
//
using MelmeVo;

namespace BxGraphViewer2.Gui.Settings
{
    public partial class UEditCellEx1 : UserControl
    {
        /// <summary>
        /// The grid that was last right-clicked. One menu serves both grids, so its click handlers
        /// use this to know which grid to change; it stays null until the first right click.
        /// </summary>
        private DataGridView _CurrentGrid;

        public UEditCellEx1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. Disabling a grid greys both plain and alternating rows alike; enabling it
        /// restores white rows alternating with LightCyan, the same shades the designer sets.
        /// </summary>
        public bool CellVEnable
        {
            set 
            {
                gridVolt.Enabled = value;
                if (value)
                {
                    gridVolt.DefaultCellStyle.BackColor = Color.White;
                    gridVolt.AlternatingRowsDefaultCellStyle.BackColor = Color.LightCyan;
                }
                else
                {
                    gridVolt.DefaultCellStyle.BackColor = Color.LightGray;
        　　　　　  gridVolt.AlternatingRowsDefaultCellStyle.BackColor = gridVolt.DefaultCellStyle.BackColor;
                }
            }
        }

        public bool CellTEnable
        {
            set 
            {
                gridTemp.Enabled = value;
                if (value)
                {
                    gridTemp.DefaultCellStyle.BackColor = Color.White;
                    gridTemp.AlternatingRowsDefaultCellStyle.BackColor = Color.LightCyan;
                }
                else
                {
                    gridTemp.DefaultCellStyle.BackColor = Color.LightGray;
        　　　　　  gridTemp.AlternatingRowsDefaultCellStyle.BackColor = gridTemp.DefaultCellStyle.BackColor;
                }
            }
        }

        /// <summary>
        /// Both arrays are laid out column by column and need at least MaxPfxOpTerm * MaxPfxOp
        /// entries. For example, if MaxPfxOpTerm were 8, the cell at column 2, row 3 would read
        /// index 8 * 1 + 3 = 11.
        /// </summary>
        public void Init(bool[] volt, bool[] temp)
        {
            int index;

            for (int rec = 0; rec < GlobalInfo.MaxPfxOpTerm; rec++)
            {
                // 電圧のセル
                gridVolt.Rows.Add();
                // Column 0 is the read-only text column and holds the 1-based row number.
                gridVolt[0, rec].Value = (rec + 1).ToString();
                for (int col = 1; col <= GlobalInfo.MaxPfxOp; col++)
                {
                    index = GlobalInfo.MaxPfxOpTerm * (col - 1) + rec;
                    gridVolt[col, rec].Value = volt[index];
                }
            }

            for (int rec = 0; rec < GlobalInfo.MaxPfxOpTerm; rec++)
            {
                // 測定器温度のセル
                gridTemp.Rows.Add();
                gridTemp[0, rec].Value = (rec + 1).ToString();
                for (int col = 1; col <= GlobalInfo.MaxPfxOp; col++)
                {
                    index = GlobalInfo.MaxPfxOpTerm * (col - 1) + rec;
                    gridTemp[col, rec].Value = temp[index];
                }
            }
        }

        /// <summary>
        /// Writes into the caller's arrays in place, using the same index layout as Init, so each
        /// position returns to where it was loaded from.
        /// </summary>
        public void GetValue(bool[] volt, bool[] temp)
        {
            int index;

            for (int rec = 0; rec < GlobalInfo.MaxPfxOpTerm; rec++)
            {
                // 電圧のセル
                for (int col = 1; col <= GlobalInfo.MaxPfxOp; col++)
                {
                    index = GlobalInfo.MaxPfxOpTerm * (col - 1) + rec;
                    volt[index] = (bool)(gridVolt[col, rec].Value);
                }
            }

            for (int rec = 0; rec < GlobalInfo.MaxPfxOpTerm; rec++)
            {
                // 測定器温度のセル
                for (int col = 1; col <= GlobalInfo.MaxPfxOp; col++)
                {
                    index = GlobalInfo.MaxPfxOpTerm * (col - 1) + rec;
                    temp[index] = (bool)(gridTemp[col, rec].Value);
                }
            }
        }

        #region Form Event

        /// <summary>
        /// A checkbox click stays pending until the cell loses focus; committing at once makes
        /// Value match the click, so GetValue reads the current state.
        /// </summary>
        private void gridVolt_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            gridVolt.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void gridTemp_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            gridTemp.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        void gridVolt_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ShowContextMenu((DataGridView)sender, e);
        }

        void gridTemp_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ShowContextMenu((DataGridView)sender, e);
        }

        private void menuItemCellEnable_Click(object sender, EventArgs e)
        {
            if (_CurrentGrid != null)
            {
                ChangeEnable(_CurrentGrid, true);
            }
        }

        private void menuItemCellDisable_Click(object sender, EventArgs e)
        {
            if (_CurrentGrid != null)
            {
                ChangeEnable(_CurrentGrid, false);
            }
        }
        #endregion

        #region Utility methods
        private void ShowContextMenu(DataGridView grid, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The grid is remembered even when it is disabled, but the menu opens only for an
                // enabled grid, at the cursor's screen position.
                _CurrentGrid = grid;
                if (_CurrentGrid.Enabled == true)
                {
                    menuCell.Show(Cursor.Position);
                }
            }
        }

        private void ChangeEnable(DataGridView grid, Boolean enable)
        {
            // ロード対象セルリスト
            if (grid.SelectedCells != null)
            {
                foreach (DataGridViewCell cell in grid.SelectedCells)
                {
                    // Column 0 holds the row number and is skipped, so only checkbox cells are
                    // changed.
                    if (0 < cell.ColumnIndex)
                    {
                        cell.Value = enable;
                        grid.EndEdit();
                    }
                }
            }
        }
        #endregion
    }
}
