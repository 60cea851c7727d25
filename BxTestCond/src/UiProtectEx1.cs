/*
 * A user control for editing per-channel protection settings in three grids that are matched row
 * for row by index: an enable grid (voltage, temperature and group flags), a voltage-protection
 * grid and a temperature-protection grid. The enable grid's voltage flag (column 1) locks or
 * unlocks the whole matching voltage row, and its temperature flag (column 2) does the same for
 * the matching temperature row, clearing their check boxes when locked. Copy and paste buttons
 * keep one row's values in holder objects and write them into the selected row, then move the
 * selection down. Context-menu items apply a value to every row, and resizing recomputes column
 * widths.
 */
using System;
using System.Drawing;
using BxTestCond.Util;
using System.Windows.Forms;

namespace BxTestCond
{
    public partial class UiProtectEx1 : UserControl
    {
        /// <summary>
        /// Row indexes saved by Ctrl+C in the enable, voltage and temperature grids; the matching
        /// Ctrl+V handler reads its source row from these fields, not from the clipboard text. Each
        /// starts at 0, so a paste before any copy uses row 0.
        /// </summary>
        private int rowMeasSub;
        private int rowSovp;
        private int rowSotp;

        /// <summary>
        /// Holders filled by the copy buttons and read by the paste buttons and SetButtonEnable;
        /// the voltage grid's buttons use cpyVolt, which also keeps the second value and the second
        /// check flag.
        /// </summary>
        public ClassCopy cpyOvp = new ClassCopy();
        public ClassCopy cpyOtp = new ClassCopy();
        public ClassPlVoltCopy cpyVolt = new ClassPlVoltCopy();

        public UiProtectEx1()
        {
            // Must run first: init_ModelInfoOp01 indexes the grid columns and rows that
            // InitializeComponent creates.
            InitializeComponent();

            init_ModelInfoOp01();
        }

        /// <summary>
        /// Copies Enable, the two limit values, Delay and UBEnable (cells 1 to 5) of the selected
        /// voltage row into cpyVolt, moves the selection one row down and refreshes the paste
        /// buttons.
        /// </summary>
        private void buttonOp01Volt_Copy_Click(object sender, EventArgs e)
        {
            DataGridView dg = gridOp01Ovp;

            ClassPlVoltCopy cpyOvp = this.cpyVolt;
            // MultiSelect is off, so the loop finds at most one row; c stays -1 when nothing is
            // selected and the method returns without changing the holder.
            int c = -1;
            foreach (DataGridViewRow row in dg.SelectedRows)
                c = row.Index;

            if (c < 0)
                return;

            // The casts need cells 1 and 5 to hold bool values, and ToString needs cells 2 to 4 to
            // be non-null.
            cpyOvp.bChk = (bool)dg.Rows[c].Cells[1].Value;
            cpyOvp.sValue = dg.Rows[c].Cells[2].Value.ToString();
            cpyOvp.sValue2 = dg.Rows[c].Cells[3].Value.ToString();
            cpyOvp.sDelay = dg.Rows[c].Cells[4].Value.ToString();
            cpyOvp.bChk2 = (bool)dg.Rows[c].Cells[5].Value;

            this.cpyVolt = cpyOvp;
            // Moving to the next row lets the user copy one row and then step down with repeated
            // pastes; on the last row the selection stays put.
            if (c < (dg.RowCount - 1))
                dg.Rows[c + 1].Selected = true;

            this.SetButtonEnable();
        }

        /// <summary>
        /// Writes the five values held in cpyVolt into the selected voltage row, then selects the
        /// next row and scrolls it into view.
        /// </summary>
        private void buttonOp01Volt_Paste_Click(object sender, EventArgs e)
        {
            DataGridView dg = gridOp01Ovp;
            ClassPlVoltCopy cpyOvp = this.cpyVolt;

            int c = -1;
            foreach (DataGridViewRow row in dg.SelectedRows)
                c = row.Index;

            if (c < 0)
                return;

            // Skips the paste only when both the value and the delay are empty, which is the state
            // of a holder that was never filled by a copy.
            if (String.IsNullOrEmpty(cpyOvp.sValue) && 
                    String.IsNullOrEmpty(cpyOvp.sDelay))
                    return;

            dg.Rows[c].Cells[1].Value = cpyOvp.bChk;
            dg.Rows[c].Cells[2].Value = cpyOvp.sValue;
            dg.Rows[c].Cells[3].Value = cpyOvp.sValue2;
            dg.Rows[c].Cells[4].Value = cpyOvp.sDelay;
            dg.Rows[c].Cells[5].Value = cpyOvp.bChk2;

            if (c < (dg.RowCount - 1))
            {
                // The pre-increment makes c the newly selected row, which the scroll check below
                // uses.
                dg.Rows[++c].Selected = true;

                // n is the number of whole rows that fit below the header. For example, a height
                // of 231, a header of 21 and rows of 21 give n = 10. If the first shown row is 0
                // and c is now 10, then 0 + 10 <= 10, so the first shown row becomes 10 - 10 + 1 =
                // 1 and row 10 sits at the bottom.
                int n = (dg.Height - dg.ColumnHeadersHeight) / dg.RowTemplate.Height;
                if (dg.FirstDisplayedScrollingRowIndex + n <= c)
                    dg.FirstDisplayedScrollingRowIndex = c - n + 1;
            }
        }

        /// <summary>
        /// Copy handler chosen by the button's Name: it picks the grid and its holder, stores
        /// Enable and the value (plus the delay from cell 3, except for the temperature grid, which
        /// has only three columns), then advances the selection.
        /// </summary>
        private void buttonOp01_Copy_Click(object sender, EventArgs e)
        {
            DataGridView dg = null;
            Button button = (Button)sender;
            ClassCopy cpyOvp = this.cpyOvp;
            // dg stays null for any button name not listed here.
            switch (button.Name)
            {
                case "buttonOp01OvpCopy":
                    dg = gridOp01Ovp;
                    cpyOvp = this.cpyOvp;
                    break;

                case "buttonOp01OtpCopy":
                    dg = gridOp01Otp;
                    cpyOvp = this.cpyOtp;
                    break;
            }

            int c = -1;
            foreach (DataGridViewRow row in dg.SelectedRows) 
                c = row.Index;

            if (c < 0)
                return;

            cpyOvp.bChk = (bool)dg.Rows[c].Cells[1].Value;
            cpyOvp.sValue = dg.Rows[c].Cells[2].Value.ToString();
            // The temperature grid has no cell 3, so reading it there would throw; its holder's
            // sDelay is left unchanged.
            if (button.Name != "buttonOp01OtpCopy")
                cpyOvp.sDelay = dg.Rows[c].Cells[3].Value.ToString();

            // Stores the holder back into the field it came from.
            switch (button.Name)
            {
                case "buttonOp01OvpCopy":
                    this.cpyOvp = cpyOvp;
                    break;

                case "buttonOp01OtpCopy":
                    this.cpyOtp = cpyOvp;
                    break;
            }

            if (c < (dg.RowCount - 1))
                dg.Rows[c + 1].Selected = true;

            // After a temperature copy this enables the temperature paste button, because
            // cpyOtp.sValue now has text.
            this.SetButtonEnable();
        }

        /// <summary>
        /// Paste counterpart of buttonOp01_Copy_Click: it picks the grid and holder by button Name,
        /// writes Enable and the value (and the delay, except in the temperature grid), then
        /// selects and scrolls to the next row with the same arithmetic as the voltage paste.
        /// </summary>
        private void buttonOp01_Paste_Click(object sender, EventArgs e)
        {
            DataGridView dg = null;
            Button button = (Button)sender;
            ClassCopy cpy = this.cpyOvp;
            switch (button.Name)
            {
                case "buttonOp01OvpPaste":
                    dg = gridOp01Ovp;
                    cpy = this.cpyOvp;
                    break;

                case "buttonOp01OtpPaste":
                    dg = gridOp01Otp;
                    cpy = this.cpyOtp;
                    break;
            }

            int c = -1;
            foreach (DataGridViewRow row in dg.SelectedRows)
                c = row.Index;

            if (c < 0)
                return;

            // Returns only when both strings are empty. A temperature holder never gets sDelay, so
            // for it this check comes down to sValue.
            if (String.IsNullOrEmpty(cpy.sValue) && 
                    String.IsNullOrEmpty(cpy.sDelay))
                    return;

            dg.Rows[c].Cells[1].Value = cpy.bChk;
            dg.Rows[c].Cells[2].Value = cpy.sValue;
            if (button.Name != "buttonOp01OtpPaste")
                dg.Rows[c].Cells[3].Value = cpy.sDelay;

            if (c < (dg.RowCount - 1))
            {
                dg.Rows[++c].Selected = true;

                int n = (dg.Height - dg.ColumnHeadersHeight) / dg.RowTemplate.Height;
                if (dg.FirstDisplayedScrollingRowIndex + n <= c)
                    dg.FirstDisplayedScrollingRowIndex = c - n + 1;
            }
        }

        /// <summary>
        /// Copies the three flags (cells 1 to 3) of the current enable row into every row, then
        /// re-applies the locks on both protection grids and on the group cell so that each row's
        /// styles match its new flags.
        /// </summary>
        private void toolStripMenuCellMeasSubCopyToAllChannel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridVoltTempEnable.RowCount; i++)
            {
                // The source row is read from CurrentCell on each pass; row i = source is written
                // with its own values, so the source is unchanged.
                this.gridVoltTempEnable.Rows[i].Cells[1].Value = this.gridVoltTempEnable.Rows[this.gridVoltTempEnable.CurrentCell.RowIndex].Cells[1].Value;
                this.gridVoltTempEnable.Rows[i].Cells[2].Value = this.gridVoltTempEnable.Rows[this.gridVoltTempEnable.CurrentCell.RowIndex].Cells[2].Value;
                this.gridVoltTempEnable.Rows[i].Cells[3].Value = this.gridVoltTempEnable.Rows[this.gridVoltTempEnable.CurrentCell.RowIndex].Cells[3].Value;
                this.SetCelReadOnly(i, 1);
                this.SetCelReadOnly(i, 2);
                this.SetCelReadOnlyGroup(i, 1);
            }
        }

        /// <summary>
        /// Sets all three flags in every row, then unlocks every protection row and every group
        /// cell through the same helpers.
        /// </summary>
        private void toolStripMenuCellMeasSubAllCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridVoltTempEnable.RowCount; i++)
            {
                this.gridVoltTempEnable.Rows[i].Cells[1].Value = true;
                this.gridVoltTempEnable.Rows[i].Cells[2].Value = true;
                this.gridVoltTempEnable.Rows[i].Cells[3].Value = true;
                this.SetCelReadOnly(i, 1);
                this.SetCelReadOnly(i, 2);
                this.SetCelReadOnlyGroup(i, 1);
            }
        }

        /// <summary>
        /// Clears only the voltage and temperature flags. The group flag is cleared anyway, because
        /// SetCelReadOnlyGroup locks cell 3 and sets it to false once cell 1 is false.
        /// </summary>
        private void toolStripMenuCellMeasSubAllUnCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridVoltTempEnable.RowCount; i++)
            {
                this.gridVoltTempEnable.Rows[i].Cells[1].Value = false;
                this.gridVoltTempEnable.Rows[i].Cells[2].Value = false;
                this.SetCelReadOnly(i, 1);
                this.SetCelReadOnly(i, 2);
                this.SetCelReadOnlyGroup(i, 1);
            }
        }

        /// <summary>
        /// Ctrl+C records the current row of the enable grid and puts its index on the clipboard;
        /// Ctrl+V copies the voltage and temperature flags from the recorded row into the current
        /// row and re-applies the locks. Both branches need a current cell.
        /// </summary>
        private void gridVoltTempEnable_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.V)
            {
                String str = Clipboard.GetText();
                this.gridVoltTempEnable.Rows[this.gridVoltTempEnable.CurrentCell.RowIndex].Cells[1].Value = this.gridVoltTempEnable.Rows[this.rowMeasSub].Cells[1].Value;
                this.gridVoltTempEnable.Rows[this.gridVoltTempEnable.CurrentCell.RowIndex].Cells[2].Value = this.gridVoltTempEnable.Rows[this.rowMeasSub].Cells[2].Value;
                this.SetCelReadOnly(this.gridVoltTempEnable.CurrentCell.RowIndex, 1);
                this.SetCelReadOnly(this.gridVoltTempEnable.CurrentCell.RowIndex, 2);
                this.SetCelReadOnlyGroup(this.gridVoltTempEnable.CurrentCell.RowIndex, 1);
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.C && this.gridVoltTempEnable.CurrentCell.Value != null)
            {
                Clipboard.SetText(this.gridVoltTempEnable.CurrentCell.RowIndex.ToString());
                this.rowMeasSub = this.gridVoltTempEnable.CurrentCell.RowIndex;
            }
        }

        /// <summary>
        /// A right-click moves the current cell to the clicked row, keeping the column, so that the
        /// context-menu actions that read CurrentCell.RowIndex use the row under the mouse.
        /// </summary>
        private void gridVoltTempEnable_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo = ((DataGridView)sender).HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Right && hitTestInfo.RowIndex >= 0)
            {
                this.gridVoltTempEnable.CurrentCell = this.gridVoltTempEnable[this.gridVoltTempEnable.CurrentCell.ColumnIndex, hitTestInfo.RowIndex];
            }
        }

        /// <summary>
        /// EndEdit commits a check-box toggle in columns 1 or 2 at once, so the cell's Value
        /// already holds the new state when the helpers below read it; without it they would see
        /// the old value until the cell lost focus.
        /// </summary>
        private void gridVoltTempEnable_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                grid.EndEdit();
            }
            // Both helpers act only on columns 1 (voltage) or 2 (temperature) and ignore header
            // clicks, where the row is -1.
            this.SetCelReadOnly(e.RowIndex, e.ColumnIndex);
            this.SetCelReadOnlyGroup(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Rebuilds the locks for every row from the enable grid: it first unlocks and whitens
        /// every protection row, then locks, greys and clears the rows whose flags are off, and
        /// finally greys the Term column. It indexes the two protection grids by the enable grid's
        /// row count, so all three grids must have at least that many rows.
        /// </summary>
        public void SetCelReadOnly()
        {
            for (int i = 0; i < this.gridVoltTempEnable.RowCount; i++)
            {
                this.gridOp01Ovp.Rows[i].ReadOnly = false;
                this.gridOp01Ovp.Rows[i].DefaultCellStyle.BackColor = Color.White;
                this.gridOp01Ovp.Rows[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                this.gridOp01Otp.Rows[i].ReadOnly = false;
                this.gridOp01Otp.Rows[i].DefaultCellStyle.BackColor = Color.White;
                this.gridOp01Otp.Rows[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
            }
            for (int i = 0; i < this.gridVoltTempEnable.RowCount; i++)
            {
                // The casts need cells 1 and 2 of each enable row to hold bool; a null value would
                // throw.
                if (!(bool)this.gridVoltTempEnable.Rows[i].Cells[1].Value)
                {
                    // With voltage off, the row's group flag is forced to false and locked, and
                    // the voltage row's Enable and UBEnable (cells 1 and 5) are cleared before the
                    // row is locked.
                    this.gridVoltTempEnable.Rows[i].Cells[3].ReadOnly = true;
                    this.gridVoltTempEnable.Rows[i].Cells[3].Value = false;
                    this.gridVoltTempEnable.Rows[i].Cells[3].Style.BackColor = Color.LightGray;
                    this.gridVoltTempEnable.Rows[i].Cells[3].Style.SelectionBackColor = Color.LightGray;
                    this.gridOp01Ovp.Rows[i].ReadOnly = true;
                    this.gridOp01Ovp.Rows[i].Cells[1].Value = false;
                    this.gridOp01Ovp.Rows[i].Cells[5].Value = false;
                    this.gridOp01Ovp.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    this.gridOp01Ovp.Rows[i].DefaultCellStyle.SelectionBackColor = Color.LightGray;
                }
                if (!(bool)this.gridVoltTempEnable.Rows[i].Cells[2].Value)
                {
                    this.gridOp01Otp.Rows[i].ReadOnly = true;
                    this.gridOp01Otp.Rows[i].Cells[1].Value = false;
                    this.gridOp01Otp.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    this.gridOp01Otp.Rows[i].DefaultCellStyle.SelectionBackColor = Color.LightGray;
                }
            }
            // Runs after the row-level styling so that the Term cell keeps the control colour, and
            // looks like a label, on both locked and unlocked rows.
            for (int i = 0; i < this.gridOp01Ovp.RowCount; i++)
            {
                this.gridOp01Ovp.Rows[i].Cells[0].Style.BackColor = SystemColors.Control;
                this.gridOp01Ovp.Rows[i].Cells[0].Style.SelectionBackColor = SystemColors.Control;
            }
            for (int i = 0; i < this.gridOp01Otp.RowCount; i++)
            {
                this.gridOp01Otp.Rows[i].Cells[0].Style.BackColor = SystemColors.Control;
                this.gridOp01Otp.Rows[i].Cells[0].Style.SelectionBackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Locks or unlocks one protection row from one enable flag, using cell-level settings:
        /// column 1 drives voltage cells 1 to 5, column 2 drives temperature cells 1 and 2, and any
        /// other column does nothing. Term cell 0 is never touched.
        /// </summary>
        private void SetCelReadOnly(int row, int column)
        {
            if (row < 0)
                return;

            switch (column)
            {
                case 1:
                    if ((bool)this.gridVoltTempEnable.Rows[row].Cells[1].Value)
                    {
                        for (int j = 1; j < 6; j++)
                        {
                            this.gridOp01Ovp.Rows[row].Cells[j].ReadOnly = false;
                            this.gridOp01Ovp.Rows[row].Cells[j].Style.BackColor = Color.White;
                            this.gridOp01Ovp.Rows[row].Cells[j].Style.SelectionBackColor = Color.FromArgb(255, 255, 179);
                        }
                        // The return leaves the check boxes as they are when enabling; only
                        // disabling clears them.
                        return;
                    }
                    // The check boxes are cleared before the cells become read-only, so a locked
                    // row never keeps an active protection flag.
                    this.gridOp01Ovp.Rows[row].Cells[1].Value = false;
                    this.gridOp01Ovp.Rows[row].Cells[5].Value = false;
                    for (int j = 1; j < 6; j++)
                    {
                        this.gridOp01Ovp.Rows[row].Cells[j].ReadOnly = true;
                        this.gridOp01Ovp.Rows[row].Cells[j].Style.BackColor = Color.LightGray;
                        this.gridOp01Ovp.Rows[row].Cells[j].Style.SelectionBackColor = Color.LightGray;
                    }
                    break;
                case 2:
                    if ((bool)this.gridVoltTempEnable.Rows[row].Cells[2].Value)
                    {
                        for (int j = 1; j < 3; j++)
                        {
                            this.gridOp01Otp.Rows[row].Cells[j].ReadOnly = false;
                            this.gridOp01Otp.Rows[row].Cells[j].Style.BackColor = Color.White;
                            this.gridOp01Otp.Rows[row].Cells[j].Style.SelectionBackColor = Color.FromArgb(255, 255, 179);
                        }
                        return;
                    }
                    this.gridOp01Otp.Rows[row].Cells[1].Value = false;
                    for (int j = 1; j < 3; j++)
                    {
                        this.gridOp01Otp.Rows[row].Cells[j].ReadOnly = true;
                        this.gridOp01Otp.Rows[row].Cells[j].Style.BackColor = Color.LightGray;
                        this.gridOp01Otp.Rows[row].Cells[j].Style.SelectionBackColor = Color.LightGray;
                    }
                    break;
            }
        }

        /// <summary>
        /// Keeps the group flag (cell 3) usable only while the voltage flag in the same row is set.
        /// Unchecking voltage also forces the group flag to false. Only column 1 has a case.
        /// </summary>
        private void SetCelReadOnlyGroup(int row, int column)
        {
            if (row < 0)
                return;

            switch (column)
            {
                case 1:
                    if ((bool)this.gridVoltTempEnable.Rows[row].Cells[1].Value)
                    {
                        this.gridVoltTempEnable.Rows[row].Cells[3].ReadOnly = false;
                        this.gridVoltTempEnable.Rows[row].Cells[3].Style.BackColor = Color.White;
                        this.gridVoltTempEnable.Rows[row].Cells[3].Style.SelectionBackColor = Color.FromArgb(255, 255, 179);
                    }
                    else
                    {
                        this.gridVoltTempEnable.Rows[row].Cells[3].ReadOnly = true;
                        this.gridVoltTempEnable.Rows[row].Cells[3].Value = false;
                        this.gridVoltTempEnable.Rows[row].Cells[3].Style.BackColor = Color.LightGray;
                        this.gridVoltTempEnable.Rows[row].Cells[3].Style.SelectionBackColor = Color.LightGray;
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies the current voltage row to every row. Enable and UBEnable go only to rows whose
        /// voltage flag is on, so locked rows stay unchecked; the two values and Delay (cells 2 to
        /// 4) are copied to all rows.
        /// </summary>
        private void toolStripMenuCellSovpCopyToAllChannel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridOp01Ovp.RowCount; i++)
            {
                if ((bool)this.gridVoltTempEnable.Rows[i].Cells[1].Value)
                {
                    this.gridOp01Ovp.Rows[i].Cells[1].Value = this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[1].Value;
                    this.gridOp01Ovp.Rows[i].Cells[5].Value = this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[5].Value;
                }
                this.gridOp01Ovp.Rows[i].Cells[2].Value = this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[2].Value;
                this.gridOp01Ovp.Rows[i].Cells[3].Value = this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[3].Value;
                this.gridOp01Ovp.Rows[i].Cells[4].Value = this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[4].Value;
            }
        }

        /// <summary>
        /// Checks Enable only in rows whose voltage flag is on; unchecking below needs no such test
        /// because false is always allowed.
        /// </summary>
        private void toolStripMenuCellSovpAllCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridOp01Ovp.RowCount; i++)
            {
                if ((bool)this.gridVoltTempEnable.Rows[i].Cells[1].Value)
                    this.gridOp01Ovp.Rows[i].Cells[1].Value = true;
            }
        }

        private void toolStripMenuCellSovpAllUnCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridOp01Ovp.RowCount; i++)
            {
                this.gridOp01Ovp.Rows[i].Cells[1].Value = false;
            }
        }

        /// <summary>
        /// Ctrl+C records the current voltage row in rowSovp; Ctrl+V copies the values in cells 2
        /// to 4 into the current row, and the check boxes only when that row's voltage flag in the
        /// enable grid is on.
        /// </summary>
        private void gridOp01Ovp_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.V)
            {
                String str = Clipboard.GetText();
                if ((bool)this.gridVoltTempEnable.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[1].Value)
                {
                    this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[1].Value = this.gridOp01Ovp.Rows[this.rowSovp].Cells[1].Value;
                    this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[5].Value = this.gridOp01Ovp.Rows[this.rowSovp].Cells[5].Value;
                }
                this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[2].Value = this.gridOp01Ovp.Rows[this.rowSovp].Cells[2].Value;
                this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[3].Value = this.gridOp01Ovp.Rows[this.rowSovp].Cells[3].Value;
                this.gridOp01Ovp.Rows[this.gridOp01Ovp.CurrentCell.RowIndex].Cells[4].Value = this.gridOp01Ovp.Rows[this.rowSovp].Cells[4].Value;
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.C && this.gridOp01Ovp.CurrentCell.Value != null)
            {
                Clipboard.SetText(this.gridOp01Ovp.CurrentCell.RowIndex.ToString());
                this.rowSovp = this.gridOp01Ovp.CurrentCell.RowIndex;
            }
        }

        /// <summary>
        /// Same right-click row selection as in the enable grid, so the voltage context menu copies
        /// from the clicked row.
        /// </summary>
        private void gridOp01Ovp_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo = ((DataGridView)sender).HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Right && hitTestInfo.RowIndex >= 0)
            {
                this.gridOp01Ovp.CurrentCell = this.gridOp01Ovp[this.gridOp01Ovp.CurrentCell.ColumnIndex, hitTestInfo.RowIndex];
            }
        }

        /// <summary>
        /// Commits toggles of the two check-box columns, Enable (1) and UBEnable (5), at once, so a
        /// later read of the cell sees the new value.
        /// </summary>
        private void gridOp01Ovp_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.ColumnIndex == 1 || e.ColumnIndex == 5)
            {
                grid.EndEdit();
            }
        }

        /// <summary>
        /// Checks UBEnable (cell 5) only in rows whose voltage flag is on.
        /// </summary>
        private void toolStripMenuCellSovpAllCheckUnbal_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridOp01Ovp.RowCount; i++)
            {
                if ((bool)this.gridVoltTempEnable.Rows[i].Cells[1].Value)
                    this.gridOp01Ovp.Rows[i].Cells[5].Value = true;
            }
        }

        private void toolStripMenuCellSovpAllUnCheckUnbal_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridOp01Ovp.RowCount; i++)
            {
                this.gridOp01Ovp.Rows[i].Cells[5].Value = false;
            }
        }

        /// <summary>
        /// Copies the current temperature row to all rows: Enable only where the temperature flag
        /// in the enable grid is on, and the value (cell 2) everywhere.
        /// </summary>
        private void toolStripMenuCellSotpCopyToAllChannel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridOp01Otp.RowCount; i++)
            {
                if ((bool)this.gridVoltTempEnable.Rows[i].Cells[2].Value)
                {
                    this.gridOp01Otp.Rows[i].Cells[1].Value = this.gridOp01Otp.Rows[this.gridOp01Otp.CurrentCell.RowIndex].Cells[1].Value;
                }
                this.gridOp01Otp.Rows[i].Cells[2].Value = this.gridOp01Otp.Rows[this.gridOp01Otp.CurrentCell.RowIndex].Cells[2].Value;
            }
        }

        private void toolStripMenuCellSotpAllCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridOp01Otp.RowCount; i++)
            {
                if ((bool)this.gridVoltTempEnable.Rows[i].Cells[2].Value)
                    this.gridOp01Otp.Rows[i].Cells[1].Value = true;
            }
        }

        private void toolStripMenuCellSotpAllUnCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridOp01Otp.RowCount; i++)
            {
                this.gridOp01Otp.Rows[i].Cells[1].Value = false;
            }
        }

        /// <summary>
        /// Ctrl+C records the current temperature row in rowSotp; Ctrl+V copies its value, and also
        /// its Enable when the target row's temperature flag is on.
        /// </summary>
        private void gridOp01Otp_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.V)
            {
                String str = Clipboard.GetText();
                if ((bool)this.gridVoltTempEnable.Rows[this.gridOp01Otp.CurrentCell.RowIndex].Cells[2].Value)
                {
                    this.gridOp01Otp.Rows[this.gridOp01Otp.CurrentCell.RowIndex].Cells[1].Value = this.gridOp01Otp.Rows[this.rowSotp].Cells[1].Value;
                }
                this.gridOp01Otp.Rows[this.gridOp01Otp.CurrentCell.RowIndex].Cells[2].Value = this.gridOp01Otp.Rows[this.rowSotp].Cells[2].Value;
            }
            if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.C && this.gridOp01Otp.CurrentCell.Value != null)
            {
                Clipboard.SetText(this.gridOp01Otp.CurrentCell.RowIndex.ToString());
                this.rowSotp = this.gridOp01Otp.CurrentCell.RowIndex;
            }
        }

        private void gridOp01Otp_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo = ((DataGridView)sender).HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Right && hitTestInfo.RowIndex >= 0)
            {
                this.gridOp01Otp.CurrentCell = this.gridOp01Otp[this.gridOp01Otp.CurrentCell.ColumnIndex, hitTestInfo.RowIndex];
            }
        }

        /// <summary>
        /// Commits the Enable check box, the grid's only check-box column, as soon as it is
        /// clicked.
        /// </summary>
        private void gridOp01Otp_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.ColumnIndex == 1)
            {
                grid.EndEdit();
            }
        }

        /// <summary>
        /// Each paste button is enabled only when its holder has a non-empty value: temperature
        /// follows cpyOtp and voltage follows cpyVolt.
        /// </summary>
        public void SetButtonEnable()
        {
            this.buttonOp01OtpPaste.Enabled = !String.IsNullOrEmpty(this.cpyOtp.sValue);
            this.buttonOp01OvpPaste.Enabled = !String.IsNullOrEmpty(this.cpyVolt.sValue);
        }

        /// <summary>
        /// Styles the grids and fills default values. Enable-grid columns 1 to 3 become editable
        /// and white, and the other columns are read-only in the control colour. In each protection
        /// grid, column 0 is read-only and the rest are editable, and every existing row gets a
        /// label, Enable = true and default values.
        /// </summary>
        public void init_ModelInfoOp01()
        {
            int i;
            int r;
            int c;

            // Index 0 is the voltage grid and index 1 the temperature grid; the switch on r below
            // depends on this order.
            DataGridView[] dg = new DataGridView[2];
            DataGridView gridMeasSub = new DataGridView();
            dg[0] = this.gridOp01Ovp;
            dg[1] = this.gridOp01Otp;
            gridMeasSub = this.gridVoltTempEnable;

            for (i = 0; i < gridMeasSub.ColumnCount; i++)
            {
                switch (i)
                {
                    case 1:
                    case 2:
                    case 3:
                        gridMeasSub.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                        gridMeasSub.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                        gridMeasSub.Columns[i].DefaultCellStyle.BackColor = Color.White;
                        gridMeasSub.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                        gridMeasSub.Columns[i].ReadOnly = false;
                        gridMeasSub.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gridMeasSub.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        break;
                    case 0:
                    default:
                        gridMeasSub.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                        gridMeasSub.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                        gridMeasSub.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                        gridMeasSub.Columns[i].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                        gridMeasSub.Columns[i].ReadOnly = true;
                        gridMeasSub.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gridMeasSub.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        break;
                }
            }

            for (r = 0; r < dg.Length; r++)
            {
                dg[r].ReadOnly = false;

                for (c = 0; c < dg[r].ColumnCount; c++)
                {
                    if (c == 0)
                    {
                        dg[r].Columns[c].ReadOnly = true;
                        dg[r].Columns[c].DefaultCellStyle.BackColor = SystemColors.Control;
                        dg[r].Columns[c].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                    }
                    else
                    {
                        dg[r].Columns[c].ReadOnly = false;
                        dg[r].Columns[c].DefaultCellStyle.BackColor = Color.White;
                        dg[r].Columns[c].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                    }
                    dg[r].Columns[c].DefaultCellStyle.ForeColor = Color.Black;
                    dg[r].Columns[c].DefaultCellStyle.SelectionForeColor = Color.Black;
                    dg[r].Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dg[r].Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                for (c = 0; c < dg[r].RowCount; c++)
                {
                    // Labels number rows in groups of four: row 0 gives "1-1", row 3 gives "1-4"
                    // and row 5 gives 5/4+1 = 2 and 5%4+1 = 2, so "2-2".
                    dg[r].Rows[c].Cells[0].Value = String.Format("{0}-{1}", c / 4 + 1, (c % 4) + 1);
                    dg[r].Rows[c].Cells[1].Value = true;
                    switch (r)
                    {
                        case 0:
                            // Voltage rows get "21.000" in cell 2 and "0" in cell 3; cells 4 and 5
                            // are left as they were.
                            dg[r].Rows[c].Cells[2].Value = String.Format("{0:0.000}", 21.000);
                            dg[r].Rows[c].Cells[3].Value = String.Format("{0}", 0);
                            break;
                        case 1:
                            // Temperature rows get "400.0" as their only value.
                            dg[r].Rows[c].Cells[2].Value = String.Format("{0:0.0}", 400.0);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Splits each protection grid's width among its columns: the voltage grid uses sixths of
        /// the usable width and the temperature grid reuses the voltage grid's first two column
        /// widths. It then centres the temperature copy and paste buttons in their panel.
        /// </summary>
        public void resize_ModelInfoOp01()
        {
            DataGridView[] dg = new DataGridView[ 2];
            dg[0] = this.gridOp01Ovp;
            dg[1] = this.gridOp01Otp;

            double wsum = (this.panelOp01GridBase.Width - this.panelOp01GridBase.Padding.Left - this.panelOp01GridBase.Padding.Right);
            wsum /= 105;

            int w;
            double w7;
            for (int r = 0; r < dg.Length; r++)
            {
                w = dg[r].Width;
                // When the rows (21 pixels each, plus the header) are taller than the grid, a
                // vertical scroll bar appears, so 18 pixels are taken from the width.
                if (dg[r].Height < dg[r].RowCount * 21 + dg[r].ColumnHeadersHeight)
                    w -= 18;//스크롤바
                w7 = w;
                w7 /= 6;

                switch (r)
                {
                    case 0:
                        // For the voltage grid, the shares 0.7 + 0.7 + 1.2 × 3 use 5 of the 6
                        // parts. For example, w = 600 gives w7 = 100 and widths 70, 70, 120, 120
                        // and 120. Column 5 takes the rest less 3 pixels: 600 - 3 - 500 = 97.
                        dg[r].Columns[0].Width = (int)(w7 * 0.7);
                        dg[r].Columns[1].Width = (int)(w7 * 0.7);
                        dg[r].Columns[2].Width = (int)(w7 * 1.2);
                        dg[r].Columns[3].Width = (int)(w7 * 1.2);
                        dg[r].Columns[4].Width = (int)(w7 * 1.2);
                        dg[r].Columns[5].Width = w - 3 - dg[r].Columns[0].Width - dg[r].Columns[1].Width - dg[r].Columns[2].Width - dg[r].Columns[3].Width - dg[r].Columns[4].Width;
                        break;
                    case 1:
                        // Depends on r = 0 having run first, so the two grids' Term and Enable
                        // columns line up.
                        dg[r].Columns[0].Width = dg[0].Columns[0].Width;
                        dg[r].Columns[1].Width = dg[0].Columns[1].Width;
                        dg[r].Columns[2].Width = w - 3 - dg[r].Columns[0].Width - dg[r].Columns[1].Width;
                        break;
                }
            }

            // The copy button's right edge sits on the panel's centre, and the paste button starts
            // 7 pixels to the right of it.
            int c = this.panelOp01OtpBtn.Width / 2;
            this.buttonOp01OtpCopy.Location = new Point(c - this.buttonOp01OtpCopy.Width, 8);
            this.buttonOp01OtpPaste.Location = new Point(c + 7, 8);
        }

        private void UiProtectEx1_Resize(object sender, EventArgs e)
        {
            // Recomputes column widths on every resize of the control.
            this.resize_ModelInfoOp01();
        }
    }
}
