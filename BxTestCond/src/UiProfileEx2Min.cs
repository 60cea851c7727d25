/*
 * A user control that edits OP03 cutoff rows in a four-column grid bound through bsProfileOp03Min:
 * a read-only Term column, an Enable checkbox, a MinVolt text column and an UnbEnable checkbox.
 * InitLocal points the inherited _Grid, _Bs and _BtnPaste fields at this control's grid, binding
 * source and paste button. The context-menu items and the copy and paste buttons only call methods
 * of UiProfileEx2. Resizing and rebinding both rerun the same column-width split.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;

namespace BxTestCond
{
    public partial class UiProfileEx2Min : UiProfileEx2, IUiProfileOp03
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UiProfileEx2Min()
        {
            InitializeComponent();

            for (int i = 0; i < this.dgProfileOp03Min.ColumnCount; i++)
            {
                this.dgProfileOp03Min.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Only the Term column keeps the Control colour when selected. Every other column
                // gets a pale yellow selection background.
                switch (i)                
                {
                    case (int)dgvOp03CuoffLineCutPattern.Term:
                        this.dgProfileOp03Min.Columns[i].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                        break;
                    default:
                        this.dgProfileOp03Min.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(0xff, 0xff, 0xb3);
                        break;
                }
            }
        }

        //（派生クラスの）ローカル変数の初期化
        protected override void InitLocal()
        {
            // Assigns this control's own grid, binding source and paste button to the inherited
            // fields.
            _Grid = dgProfileOp03Min;
            _Bs = bsProfileOp03Min;
            _BtnPaste = buttonCcChgEndCellPaste;
        }

        /// <summary>
        /// 電圧設定グリッドのリサイズ
        /// </summary>
        public void resize_Sl01_grid()
        {
            // The 21 used below matches RowTemplate.Height set in the designer. When all rows plus
            // the header are taller than the grid, 18 pixels are kept back for the vertical scroll
            // bar.
            int width = dgProfileOp03Min.Width;

            // 垂直スクロールバーが表示される場合
            if (dgProfileOp03Min.Height < dgProfileOp03Min.RowCount * 21 + dgProfileOp03Min.ColumnHeadersHeight)
            {
                width -= 18;
            }

            // The width is split into quarters. For example, a width of 400 with no scroll bar
            // gives col = 100, so Term = 80, Enable = 70 and Min = 150. Unb takes the remainder,
            // 400 - 3 - 300 = 97, so truncation never leaves the columns short of the width.
            double col = (double)width / (double)4;

            // 各列のサイズ
            dgProfileOp03Min.Columns[(int)dgvOp03CuoffLineCutPattern.Term].Width = (int)(col * 0.8);
            dgProfileOp03Min.Columns[(int)dgvOp03CuoffLineCutPattern.Enable].Width = (int)(col * 0.7);
            dgProfileOp03Min.Columns[(int)dgvOp03CuoffLineCutPattern.Min].Width = (int)(col * 1.5);
            dgProfileOp03Min.Columns[(int)dgvOp03CuoffLineCutPattern.Unb].Width = width - 3 -
                dgProfileOp03Min.Columns[(int)dgvOp03CuoffLineCutPattern.Term].Width -
                dgProfileOp03Min.Columns[(int)dgvOp03CuoffLineCutPattern.Enable].Width -
                dgProfileOp03Min.Columns[(int)dgvOp03CuoffLineCutPattern.Min].Width;
        }




        #region イベント処理

        //グリッドのリサイズ時
        private void dgProfileOp03Min_Resize(object sender, EventArgs e)
        {
            resize_Sl01_grid();
        }
        //データ変更時のバインド後処理
        private void dgProfileOp03Min_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            resize_Sl01_grid();
        }
        //セルのコンテンツクリック時
        private void dgProfileOp03Min_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv;
            dgv = (DataGridView)sender;

            // チェックボックスのセルのときはすぐに反映させる為
            if (e.ColumnIndex == (int)dgvOp03CuoffLineCutPattern.Enable || e.ColumnIndex == (int)dgvOp03CuoffLineCutPattern.Unb)
            {
                // EndEdit commits the checkbox value to the bound data at once, instead of when
                // the cell loses focus.
                dgv.EndEdit();
            }
        }
        //全chのOP03Voltageセル設定
        private void toolStripMenuCellSovpCopyToAllChannel_Click(object sender, EventArgs e)
        {
            SetCellCopyToAllChannel();
        }
        //全chのOP03Voltage[全切]セルチェック
        private void toolStripMenuCellSovpAllCheck_Click(object sender, EventArgs e)
        {
            SetCellAllCheck();
        }
        //全chのOP03Voltage[全切]セルチェック解除
        private void toolStripMenuCellSovpAllUnCheck_Click(object sender, EventArgs e)
        {
            SetCellAllUnCheck();
        }
        //全chのOP03Voltage[UB]セルチェック
        private void toolStripMenuCellSovpAllCheckUnbal_Click(object sender, EventArgs e)
        {
            SetCellAllCheckUB();
        }
        //全chのOP03Voltage[UB]セルチェック解除
        private void toolStripMenuCellSovpAllUnCheckUnbal_Click(object sender, EventArgs e)
        {
            SetCellAllUnCheckUB();
        }
        //行がAddされた時に発生
        private void dgProfileOp03Min_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView dgv = dgProfileOp03Min;

            // FICTや詳細条件から入ってきたとき
            if (_Op03Num * 8 == dgv.RowCount)
            {
                // Both branches lock the cells. Only a profile type other than PROFILE_NONSELECT
                // also calls the parent's Op03RowsAddEvent.
                if (enumProfileType.PROFILE_NONSELECT == _ProfType ||
                    enumProfileType.PROFILE_NONSELECT == _ProfType)
                {
                    SetCellReadOnly();
                }
                else
                {
                    SetCellReadOnly();
                    _Parent.Op03RowsAddEvent();
                }
            }
        }

        private void buttonCcChgEndCellCopy_Click(object sender, EventArgs e)
        {
            // Copy and Paste are inherited and work through the fields set in InitLocal.
            Copy();
        }

        private void buttonCcChgEndCellPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }


        #endregion
    }
}
