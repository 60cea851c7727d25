/*
 * Base for a grid panel that edits per-cell cutoff conditions and locks or clears grid cells
 * according to each cell's measurement settings. A derived class overrides InitLocal to supply the
 * grid, its binding source and the paste button. Init calls InitLocal first, then hands the
 * binding source to the UiProfile so the profile fills the grid. Each row's first-column label
 * becomes an index into the Op01Measure array, and the voltage, temperature and group flags found
 * there decide which cells stay editable, which receive bulk checks, and which take values copied
 * from the current row. Copy and paste go through the profile's OpCopy/OpPaste by row index. After
 * a paste the grid is rebound and locks are reapplied, and after either action the selection moves
 * down one row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    //----------------------------------------------------------------
    // OP-01 の終止条件（セル毎）パネルの基底クラス
    // UiProfileEx2 (OP-03) と同じ作り。派生クラスは InitLocal で
    // グリッド、バインディングソース、貼り付けボタンを渡す。
    // 列の並び: 0 Term, 1 セル, 2 温度, 3 UB, 4.. 電圧値, 最終列 温度値
    //----------------------------------------------------------------
    public class UiProfileEx1 : UserControl
    {
        protected IUiProfile _Parent;
        protected UiProfile _UiProfile;
        /// <summary>
        /// One entry per cell, indexed through GetCellIndex; while null, locking, group checks,
        /// bulk checks and copy to all channels do nothing.
        /// </summary>
        protected Op01Measure[] _OpMeasSetting;
        /// <summary>
        /// Together with a cell's OpGroupEnable, this locks that row's cell check and voltage
        /// values.
        /// </summary>
        protected bool _CellCVEnable;
        protected DataGridView _GridEnd;
        protected BindingSource _BsCell;
        protected Button _BtnPaste;

        //----------------------------------------------------------------
        public UiProfileEx1()
        {
        } // constructor

        //----------------------------------------------------------------
        public void Init(IUiProfile parent, UiProfile uiProfile, Op01Measure[] measSetting)
        {
            // Must run before anything else: this is where _GridEnd, _BsCell and _BtnPaste get
            // assigned, and most methods here dereference them without a null check.
            InitLocal();

            _Parent = parent;
            _UiProfile = uiProfile;
            _OpMeasSetting = measSetting;
            // 親のプロファイルが OP-01 終止条件をこのグリッドのソースへ流し込む
            _UiProfile.OpCutOffBindingSource = _BsCell;
        }

        //----------------------------------------------------------------
        public bool CellCVEnable
        {
            get { return _CellCVEnable; }
            set { _CellCVEnable = value; }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// どれか１つでもグループ条件有効ならTRUEを返す
        /// </summary>
        public bool IsGroupEnable()
        {
            if (_OpMeasSetting == null)
            {
                return false;
            }
            for (int row = 0; row < _GridEnd.RowCount; row++)
            {
                int iCell = GetCellIndex(row);
                // Rows whose label does not parse, or whose index falls outside the array, are
                // skipped rather than counted.
                if (iCell >= 0 && iCell < _OpMeasSetting.Length && _OpMeasSetting[iCell].OpGroupEnable)
                {
                    return true;
                }
            }
            return false;
        }

        //----------------------------------------------------------------
        /// <summary>
        /// Cellの表示上の編集可、不可を制御する
        /// </summary>
        public virtual void SetCellReadOnly()
        {
            if (_OpMeasSetting == null)
            {
                return;
            }
            // The last column holds the temperature value, so voltage values run from column 4 to
            // last-1; in a 6-column grid that is column 4 only.
            int last = _GridEnd.ColumnCount - 1;
            for (int row = 0; row < _GridEnd.RowCount; row++)
            {
                int iCell = GetCellIndex(row);
                if (iCell < 0 || iCell >= _OpMeasSetting.Length)
                {
                    continue;
                }
                // Every cell is unlocked first, so a row whose measurement was re-enabled does not
                // keep locks from an earlier call.
                for (int col = 1; col <= last; col++)
                {   //一旦全て白くする
                    SetCellLock(row, col, false);
                }
                if (_OpMeasSetting[iCell].OpVoltEnable == false)
                {   //電圧測定なし: セル・UB チェックと電圧値
                    SetCellLock(row, 1, true);
                    // Locked check boxes are also set to false, so a disabled measurement cannot
                    // stay selected.
                    _GridEnd.Rows[row].Cells[1].Value = false;
                    SetCellLock(row, 3, true);
                    _GridEnd.Rows[row].Cells[3].Value = false;
                    for (int col = 4; col < last; col++)
                    {
                        SetCellLock(row, col, true);
                    }
                }
                if (_OpMeasSetting[iCell].OpTempEnable == false)
                {   //温度測定なし: 温度チェックと温度値
                    SetCellLock(row, 2, true);
                    _GridEnd.Rows[row].Cells[2].Value = false;
                    SetCellLock(row, last, true);
                }
                // The group rule leaves the UB column (3) editable; only a missing voltage
                // measurement locks it.
                if (_OpMeasSetting[iCell].OpGroupEnable && _CellCVEnable)
                {   //グループ条件: セルチェックと電圧値
                    SetCellLock(row, 1, true);
                    _GridEnd.Rows[row].Cells[1].Value = false;
                    for (int col = 4; col < last; col++)
                    {
                        SetCellLock(row, col, true);
                    }
                }
            }
        }

        //----------------------------------------------------------------
        private void SetCellLock(int row, int col, bool locked)
        {
            DataGridViewCell cell = _GridEnd.Rows[row].Cells[col];
            cell.ReadOnly = locked;
            cell.Style.BackColor = locked ? Color.LightGray : Color.White;
            // Locked cells use the same colour when selected, so selecting them shows no
            // highlight.
            cell.Style.SelectionBackColor = locked ? Color.LightGray : Color.FromArgb(255, 255, 179);
        }

        //----------------------------------------------------------------
        // 行ラベル "A-B" (OP番号-ゾーン) を OpMeasSetting の添字にする
        protected int GetCellIndex(int row)
        {
            // Example: label "2-3" gives (2-1)*4 + (3-1) = 6, so the four zones of each OP number
            // take consecutive slots. A label with no '-' or with a non-numeric part gives -1, and
            // parts after the second are ignored.
            string[] part = Convert.ToString(_GridEnd.Rows[row].Cells[0].Value).Split('-');
            int iOpMax, iOpZone;
            if (part.Length < 2 || !int.TryParse(part[0], out iOpMax) || !int.TryParse(part[1], out iOpZone))
            {
                return -1;
            }
            return (iOpMax - 1) * 4 + (iOpZone - 1);
        }

        //----------------------------------------------------------------
        protected virtual void InitLocal()
        {
            // 従属クラスで各自グリッドを反映させる
        }

        //----------------------------------------------------------------
        protected void CellCopy()
        {
            if (_GridEnd.CurrentCell == null || _UiProfile == null)
            {
                return;
            }
            // The copied row is kept by the profile, not by this panel; the paste button is
            // enabled here, once something has been copied.
            _UiProfile.Profile.OpCopy(_GridEnd.CurrentCell.RowIndex);
            _BtnPaste.Enabled = true;
            MoveNextRow();
        }

        //----------------------------------------------------------------
        protected void CellPaste()
        {
            if (_GridEnd.CurrentCell == null || _UiProfile == null)
            {
                return;
            }
            _UiProfile.Profile.OpPaste(_GridEnd.CurrentCell.RowIndex);
            // OpPaste changes the profile data, so the bindings are reset to show it.
            // SetCellReadOnly then relocks cells and clears checks that the pasted row carried
            // into rows without the matching measurement.
            _BsCell.ResetBindings(false);
            SetCellReadOnly();
            MoveNextRow();
        }

        //----------------------------------------------------------------
        // Copy/Pasteボタンを押した際は次の行に自動スクロールさせる
        private void MoveNextRow()
        {
            // The selection keeps its column; on the last row it stays where it is.
            int nextRowIndex = _GridEnd.CurrentCell.RowIndex + 1;
            if (_GridEnd.RowCount > nextRowIndex)
            {
                _GridEnd.CurrentCell = _GridEnd[_GridEnd.CurrentCell.ColumnIndex, nextRowIndex];
            }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// 現在行の設定を全チャンネルへ。bMinMax は電圧値が上下限の２列あるとき true。
        /// </summary>
        protected virtual void SetCellCopyToAllChannel(bool bMinMax)
        {
            if (_GridEnd.CurrentCell == null || _OpMeasSetting == null)
            {
                return;
            }
            DataGridViewRow src = _GridEnd.Rows[_GridEnd.CurrentCell.RowIndex];
            int last = _GridEnd.ColumnCount - 1;
            // Voltage values are copied from column 4, plus column 5 when there are min/max
            // columns.
            int voltEnd = bMinMax ? 5 : 4;
            for (int row = 0; row < _GridEnd.RowCount; row++)
            {
                int iCell = GetCellIndex(row);
                if (iCell < 0 || iCell >= _OpMeasSetting.Length)
                {
                    continue;
                }
                // Only the parts of a row whose measurement is enabled receive values; the group
                // rule is not consulted, and the source row is rewritten with its own values.
                if (_OpMeasSetting[iCell].OpVoltEnable)
                {
                    _GridEnd.Rows[row].Cells[1].Value = src.Cells[1].Value;
                    _GridEnd.Rows[row].Cells[3].Value = src.Cells[3].Value;
                    // col < last keeps the temperature column out of this loop; with 7 columns and
                    // bMinMax, columns 4 and 5 are copied here and 6 is left to the temperature
                    // branch.
                    for (int col = 4; col <= voltEnd && col < last; col++)
                    {
                        _GridEnd.Rows[row].Cells[col].Value = src.Cells[col].Value;
                    }
                }
                if (_OpMeasSetting[iCell].OpTempEnable)
                {
                    _GridEnd.Rows[row].Cells[2].Value = src.Cells[2].Value;
                    _GridEnd.Rows[row].Cells[last].Value = src.Cells[last].Value;
                }
            }
        }

        //----------------------------------------------------------------
        protected virtual void SetCellAllCheck()
        {
            // Only the cell-check column applies the group rule. UB checks ignore it, matching
            // SetCellReadOnly, which never locks UB for group rows.
            SetCheckColumn(1, true, true);
        }

        protected virtual void SetCellAllUnCheck()
        {
            SetCheckColumn(1, false, false);
        }

        protected virtual void SetCellAllCheckUB()
        {
            SetCheckColumn(3, true, false);
        }

        protected virtual void SetCellAllUnCheckUB()
        {
            SetCheckColumn(3, false, false);
        }

        //----------------------------------------------------------------
        // チェックを付けるのは電圧測定のある行だけ（グループ条件でCV中の行は除く）
        private void SetCheckColumn(int col, bool value, bool bGroupRule)
        {
            for (int row = 0; row < _GridEnd.RowCount; row++)
            {
                // Unchecking applies to every row. Setting a check is filtered by the row's flags,
                // so rows without voltage measurement never gain a check here.
                if (value)
                {
                    int iCell = GetCellIndex(row);
                    if (_OpMeasSetting == null || iCell < 0 || iCell >= _OpMeasSetting.Length || !_OpMeasSetting[iCell].OpVoltEnable)
                    {
                        continue;
                    }
                    if (bGroupRule && _OpMeasSetting[iCell].OpGroupEnable && _CellCVEnable)
                    {
                        continue;
                    }
                }
                _GridEnd.Rows[row].Cells[col].Value = value;
            }
            // EndEdit commits any cell edit still in progress to the grid.
            _GridEnd.EndEdit();
        }

        //----------------------------------------------------------------
        // CTRL+C / CTRL+V
        protected void SetCellCtrlC_V(KeyEventArgs e, bool bMinMax)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                CellCopy();
                // Handled keeps the grid from processing the same key combination as well.
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                CellPaste();
                e.Handled = true;
            }
        }

        //----------------------------------------------------------------
        protected void resize_gridProfileEndCondCell()
        {
            if (_GridEnd == null || _GridEnd.ColumnCount < 2)
            {
                return;
            }
            int width = _GridEnd.Width;
            // Rows are assumed to be 21 pixels high; when they would not all fit, 18 pixels are
            // set aside for the vertical scrollbar.
            if (_GridEnd.Height < _GridEnd.RowCount * 21 + _GridEnd.ColumnHeadersHeight)
            {
                width -= 18;    // 垂直スクロールバー
            }
            // Term 1.0, checks 0.6 each, values share the rest
            double unit = (double)width / (1.0 + 0.6 * 3 + 1.2 * (_GridEnd.ColumnCount - 4));
            int used = 0;
            for (int i = 0; i < _GridEnd.ColumnCount; i++)
            {
                double w = (i == 0) ? 1.0 : (i < 4 ? 0.6 : 1.2);
                // The last column takes what is left, width-3-used (520-3-400 = 117 in the
                // example), so the total fits the width, but never less than 20 pixels.
                int px = (i == _GridEnd.ColumnCount - 1) ? Math.Max(20, width - 3 - used) : (int)(unit * w);
                _GridEnd.Columns[i].Width = px;
                used += px;
            }
        }
    } //class UiProfileEx1
} //namespace BxTestCond
