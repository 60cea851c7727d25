/*
 * Shows a four-column grid bound through a binding source to ConditionModel.OP03CutoffPattern
 * rows, with copy and paste buttons and a context menu. InitLocal hands this control's grid,
 * binding source and paste button to the inherited fields, and the click handlers call inherited
 * methods that work on them. Column widths are recomputed whenever the grid resizes or finishes
 * data binding. Once the expected number of rows has been added, cells are set read-only and, for
 * a selected profile, the parent is notified.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ConditionModel;
using MelmeVo;

namespace BxTestCond
{
    public partial class UiProfileEx2Max : UiProfileEx2, IUiProfileOp03
    {
        public UiProfileEx2Max()
        {
            InitializeComponent();

            // Column 0 keeps the system control colour as its selection background, so a selected
            // row leaves that column unhighlighted; every other column selects in pale yellow.
            for (int i = 0; i < this.dgProfileOp03Max.ColumnCount; i++)
            {
                this.dgProfileOp03Max.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (i != 0)
                {
                    this.dgProfileOp03Max.Columns[i].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb((short)(255), (short)(255), (short)(179));
                }
                else
                {
                    this.dgProfileOp03Max.Columns[i].DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// Points the inherited _Grid, _Bs and _BtnPaste fields at this control's own grid, binding
        /// source and paste button.
        /// </summary>
        protected override void InitLocal()
        {
            _Grid = this.dgProfileOp03Max;
            _Bs = this.bsProfileOp03Max;
            _BtnPaste = this.buttonCcChgEndCellPaste;
        }

        public bool CellCVEnable
        {
            set { _CellCVEnable = value; }
        }

        public int Op03Num
        {
            get { return _Op03Num; }
        }

        public BindingSource Op03BindingSource
        {
            get { return bsProfileOp03Max; }
            // Rebinds the grid and the error provider along with the field, so all three keep
            // sharing one source.
            set
            {
                bsProfileOp03Max = value;
                dgProfileOp03Max.DataSource = value;
                errorProvider1.DataSource = value;
            }
        }


        #region Grid

        public void resize_Sl01_grid()
        {
            DataGridView dg1 = dgProfileOp03Max;

            int width = dg1.Width;
            // Rows are 21 px high, as set in the designer; if they and the header overflow the
            // grid, 18 px is reserved for the vertical scrollbar.
            if (dg1.Height < (dg1.RowCount * 21) + dg1.ColumnHeadersHeight)
            {
                width -= 18;
            }
            // Widths are quarters of the usable width scaled by 0.8, 0.7 and 1.5, and the last
            // column takes the rest. For width 400 without a scrollbar this gives 80, 70, 150 and
            // 400-3-300 = 97.
            double num1 = width;
            num1 = num1 / 4.0;
            dg1.Columns[0].Width = (int)(num1*0.8);
            dg1.Columns[1].Width = (int)(num1*0.7);
            dg1.Columns[2].Width = (int)(num1 * 1.5);
            dg1.Columns[3].Width = width - 3 - dg1.Columns[0].Width - dg1.Columns[1].Width - dg1.Columns[2].Width;
        }

        private void dgProfileOp03Max_Resize(object sender, EventArgs e)
        {
            resize_Sl01_grid();
        }

        private void dgProfileOp03Max_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            resize_Sl01_grid();
        }

        private void dgProfileOp03Max_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Ending the edit on a checkbox click commits the tick to the bound row at once,
            // instead of when the cell loses focus.
            if (e.ColumnIndex == (int)ProfileOp03MaxType.Enable ||
                e.ColumnIndex == (int)ProfileOp03MaxType.UnbEnable)
            {
                grid.EndEdit();
            }

        }

        #endregion


        private void toolStripMenuCellSovpCopyToAllChannel_Click(object sender, EventArgs e)
        {
            this.SetCellCopyToAllChannel();
        }

        private void toolStripMenuCellSovpAllCheck_Click(object sender, EventArgs e)
        {
            this.SetCellAllCheck();
        }

        private void toolStripMenuCellSovpAllUnCheck_Click(object sender, EventArgs e)
        {
            this.SetCellAllUnCheck();
        }

        private void toolStripMenuCellSovpAllCheckUnbal_Click(object sender, EventArgs e)
        {
            this.SetCellAllCheckUB();
        }

        private void toolStripMenuCellSovpAllUnCheckUnbal_Click(object sender, EventArgs e)
        {
            this.SetCellAllUnCheckUB();
        }


        private void dgProfileOp03Max_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView dg1 = dgProfileOp03Max;
            // Runs on every added batch but acts only when the count reaches _Op03Num * 8, e.g. 16
            // rows for _Op03Num 2.
            if (_Op03Num * 8 == dg1.RowCount)
            {
                if (enumProfileType.PROFILE_NONSELECT == _ProfType)
                {
                    this.SetCellReadOnly();
                }
                else
                {
                    this.SetCellReadOnly();
                    _Parent.Op03RowsAddEvent();
                }
            }
        }

        private void buttonCcChgEndCellCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void buttonCcChgEndCellPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }

    }
}
