/*
 * Shows a grid of boolean settings, one row per terminal and one check box column per slot, and
 * copies it to and from a flat array. Init fills the grid from the array and GetValue writes the
 * grid back, both using the same index formula. A right click on an enabled grid opens a menu
 * whose items set or clear every selected check box. The grid remembered by the right click is
 * kept in _CurrentGrid for those menu handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;

namespace BxGraphViewer2.Gui.Settings
{
    /// <summary>
    /// セル交点接点電圧設定ユーザーコントロール
    /// </summary>
    public partial class UEditCellEx2 : UserControl
    {
        /// <summary>
        /// 現在表示中のGridView
        /// </summary>
        private DataGridView _CurrentGrid = null;

        /// <summary>
        /// セル交点接点電圧設定コントロールのコンストラクタ
        /// </summary>
        public UEditCellEx2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 共通コントロール 有効/無効 変更
        /// </summary>
        public bool CellVEnable
        {
            set
            {
                this.gridVolt.Enabled = value;
                // Disabling also greys both the normal and the alternating row colours, so the
                // whole grid looks inactive; enabling restores White and the LightCyan alternating
                // colour the designer sets.
                if (value == true)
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
        /// <summary>
        /// 共通コントロール 有効/無効 変更
        /// </summary>
        public bool CellTEnable
        {
            set
            {
            }
        }
        /// <summary>
        /// コントロールの初期化
        /// </summary>
        /// <param name="volt">設定情報Value</param>
        public void Init(bool[] volt)
        {
            int pos;
            for (int x = 0; x < GlobalInfo.MaxOp03Term; x++)
            {
                gridVolt.Rows.Add();
                // Column 0 is the read-only terminal number, shown one-based, so row 0 reads "1".
                gridVolt[0, x].Value = (x + 1).ToString();
                for (int slot = 1; slot <= GlobalInfo.MaxOp03; slot++)
                {
                    // The array holds a prefix of MaxPfxOpTerms entries, then one block of
                    // MaxOp03Term entries per slot. For example, slot 2 and row 3 give
                    // MaxPfxOpTerms + MaxOp03Term + 3. The slot number is also the grid column
                    // index.
                    pos = GlobalInfo.MaxPfxOpTerms + GlobalInfo.MaxOp03Term * (slot - 1) + x;
                    gridVolt[slot, x].Value = volt[pos];
                }
            }
        }

        /// <summary>
        /// 設定情報Valueを更新
        /// </summary>
        /// <param name="volt">設定情報Value</param>
        public void GetValue(bool[] volt)
        {
            // Reads back the same positions Init filled, so Init must have run first; entries
            // outside those positions are left unchanged.
            int pos;
            for (int x = 0; x < GlobalInfo.MaxOp03Term; x++)
            {
                for (int slot = 1; slot <= GlobalInfo.MaxOp03; slot++)
                {
                    pos = GlobalInfo.MaxPfxOpTerms + GlobalInfo.MaxOp03Term * (slot - 1) + x;
                    volt[pos] = (Boolean)gridVolt[slot, x].Value;
                }
            }
        }

        /// <summary>
        /// CurrentCellDirtyStateChangedイベント
        ///   チェック ボックスのように、一度クリックしただけではセルの値が変わらず、セルが
        /// 入力状態に入ったままの場合を制御します。 CurrentCellDirtyState プロパティが True
        /// になり、GridView で制御したい場合に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void gridVolt_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check box cells stay in edit mode after a click until focus moves, so committing
            // here makes the new value take effect at once.
            gridVolt.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// 右クリックメニュー表示
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void gridVolt_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ShowContextMenu((DataGridView)sender, e);
        }
        /// <summary>
        /// チェックON
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void menuItemCellEnable_Click(object sender, EventArgs e)
        {
            // _CurrentGrid stays null until the first right click, so the menu does nothing before
            // that.
            if (this._CurrentGrid != null)
            {
                ChangeEnable(_CurrentGrid, true);
            }
        }
        /// <summary>
        /// チェックOFF
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void menuItemCellDisable_Click(object sender, EventArgs e)
        {
            if (this._CurrentGrid != null)
            {
                ChangeEnable(_CurrentGrid, false);
            }
        }
        /// <summary>
        /// Gridの右クリックメニュー表示
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="e">マウスイベント引数</param>
        private void ShowContextMenu(DataGridView grid, DataGridViewCellMouseEventArgs e)
        {
            // Only a right click records the grid, and the menu opens at the cursor only while the
            // grid is enabled.
            if (e.Button == MouseButtons.Right)
            {
                _CurrentGrid = grid;
                if (_CurrentGrid.Enabled == true)
                {
                    menuCell.Show(Cursor.Position);
                }
            }
        }
        /// <summary>
        /// 複数チェックボックス ON/OFF
        /// </summary>
        /// <param name="grid">チェックボックスがあるグリッド</param>
        /// <param name="enable">チェックボックスON:true チェックボックスOFF:false</param>
        private void ChangeEnable(DataGridView grid, Boolean enable)
        {
            if(grid.SelectedCells != null)
            {
                foreach(DataGridViewCell cell in grid.SelectedCells)
                {
                    // Column 0 holds the terminal number and is skipped, so only slot check boxes
                    // change.
                    if(0 < cell.ColumnIndex)
                    {
                        cell.Value = enable;
                        grid.EndEdit();
                    }
                }
            }
        }
    }
}
