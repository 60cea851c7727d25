/*
 * Drives a UserControl whose grid edits OP03CutoffPattern rows, eight per Op03Pfx entry, so that
 * row i*8+j belongs to entry i and term j. Init first runs the InitLocal hook, then hands the
 * binding source to the parent, counts the usable entries and refreshes the binding.
 * SetCellReadOnly and the fill and clear helpers read each entry's OpVoltEnable and OpGroupEnable
 * flags to decide which of cells 1 to 3 a row may edit or be set. The fill helpers map rows to
 * entries through GlobalInfo.MaxOp03Term instead of 8. Copy and Paste move one row's cutoff values
 * through a cloned pattern held in _Copy, and both then step the current cell down one row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    //----------------------------------------------------------------
    public class UiProfileEx2 : UserControl
    {
        protected IUiProfile _Parent;
        /// <summary>
        /// Per-entry flag sets, read as _Op03Pfx[entry].OpMeasEnable[term] to gate editing of the
        /// matching grid row.
        /// </summary>
        protected Op03Pfx[] _Op03Pfx;
        /// <summary>
        /// Count of leading non-null entries in _Op03Pfx; the layout checks expect _Op03Num * 8
        /// grid rows.
        /// </summary>
        protected int _Op03Num;
        protected enumProfileType _ProfType;
        /// <summary>
        /// When true, rows with the group condition on have cells 1 and 2 locked and are skipped by
        /// SetCellAllCheck.
        /// </summary>
        protected bool _CellCVEnable;
        /// <summary>
        /// Clone taken by Copy; Paste reads from it, so later edits to the source row do not change
        /// it.
        /// </summary>
        protected OP03CutoffPattern _Copy;
        /// <summary>
        /// Not created in this class; InitLocal runs first in Init, so an override there can build
        /// the grid, binding source and paste button.
        /// </summary>
        protected DataGridView _Grid;
        protected BindingSource _Bs;
        protected Button _BtnPaste;
        private IContainer components;

        //----------------------------------------------------------------
        public UiProfileEx2()
        {
            // Only sets up the component container and font scaling.
            InitializeComponent();

        } // constructor

        //----------------------------------------------------------------
        public void Init(IUiProfile parent, Op03Pfx[] measCond, enumProfileType type)
        {            
            // Runs before _Bs is handed to the parent, so an override can have it ready by then.
            InitLocal();

            _Parent = parent;
            _Parent.SetProfileOp03BindingSource(_Bs);

            // Sets _Op03Num, which SetCellReadOnly and IsGroupEnable compare against the grid's
            // row count.
            SetOp03MeasCond(measCond, type);
            
            // Passing false tells the grid that only values changed, not the item schema.
            Op03bsResetBinding();
        }

        //----------------------------------------------------------------
        public void SetParent(object obj)
        {
            // The cast throws InvalidCastException when obj is not an IUiProfile; null is stored
            // as is.
            _Parent = (IUiProfile)obj;
        }

        //----------------------------------------------------------------
        /// <summary>
        /// どれか１つでもグループ条件有効ならTRUEを返す
        /// </summary>
        public bool IsGroupEnable()
        {
            // Stays false when the row count does not match _Op03Num * 8, so a grid that is out of
            // step reports no group condition.
            bool fResult = false;

            DataGridView grid = _Grid;

            //最後にレイアウト切り替えているときがあるかもしれないので
            if (_Op03Num * 8 == grid.RowCount)
            {
                for (int i = 0; i < _Op03Num; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        if (_Op03Pfx[i].OpMeasEnable[j].OpGroupEnable)
                        {   //どれか１つでもグループ条件有効なら
                            // Returns on the first entry and term found; for example, a flag at
                            // entry 0, term 5 ends the scan before entry 1.
                            fResult = _Op03Pfx[i].OpMeasEnable[j].OpGroupEnable;
                            return fResult;
                        }
                    }
                }
            }

            return fResult;
        }

        //----------------------------------------------------------------
        /// <summary>
        /// Cellの表示上の編集可、不可を制御する
        /// </summary>
        public virtual void SetCellReadOnly()
        {
            DataGridView grid = _Grid;
            OP03CutoffPattern op03;
                        
            // When the row count does not match, nothing is changed, and cells keep their earlier
            // colours and lock state.
            if (_Op03Num * 8 == grid.RowCount)
            { //最後にレイアウト切り替えているときがあるかもしれないので
                //mNLayout[i] => _1U_1CH ... _32U_2CH
                for (int i = 0; i < _Op03Num; i++)
                {
                    for(int j=0;j<8;j++)
                    {
                        for (int k = 1; k < 4; k++)
                        {   //一旦全て白くする
                            // Every pass first unlocks and whitens cells 1 to 3, so a row whose
                            // flags were cleared since the last call becomes editable again.
                            grid.Rows[i * 8 + j].Cells[k].ReadOnly = false;
                            grid.Rows[i * 8 + j].Cells[k].Style.BackColor = System.Drawing.Color.White;
                            grid.Rows[i * 8 + j].Cells[k].Style.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 179);
                        }

                        // Grid row i*8+j is taken to be the same index in _Bs, so each row lines
                        // up with its pattern.
                        op03 = (OP03CutoffPattern)_Bs[i * 8 + j];

                        if (_Op03Pfx[i].OpMeasEnable[j].OpVoltEnable == false)
                        {   //電圧使用条件OFFならば
                            grid.Rows[i * 8 + j].Cells[1].ReadOnly = true;
                            grid.Rows[i * 8 + j].Cells[1].Style.BackColor = System.Drawing.Color.LightGray;
                            grid.Rows[i * 8 + j].Cells[1].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                            // Locking the cell alone would leave a stale true in the data, so the
                            // bound pattern's Enable is cleared as well.
                            op03.Enable = false;

                            grid.Rows[i * 8 + j].Cells[2].ReadOnly = true;
                            grid.Rows[i * 8 + j].Cells[2].Style.BackColor = System.Drawing.Color.LightGray;
                            grid.Rows[i * 8 + j].Cells[2].Style.SelectionBackColor = System.Drawing.Color.LightGray;

                            grid.Rows[i * 8 + j].Cells[3].ReadOnly = true;
                            grid.Rows[i * 8 + j].Cells[3].Style.BackColor = System.Drawing.Color.LightGray;
                            grid.Rows[i * 8 + j].Cells[3].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                            // Cell 3 and UnbEnable are cleared only in this voltage-off branch;
                            // the group branch below leaves them alone.
                            op03.UnbEnable = false;
                        }

                        if (_Op03Pfx[i].OpMeasEnable[j].OpGroupEnable && _CellCVEnable)
                        {   //グループ条件使用条件Onならば
                            //特性図プロファイル 変更無し かつ　CC・CV条件変更有りも対象とする
                            //電圧測定は行うけど、絶対に初期化専用なので、電圧は条件変更対象から外した。

                            grid.Rows[i * 8 + j].Cells[1].ReadOnly = true;
                            // Repeats the lock on cell 1 that the voltage-off branch may already
                            // have applied; the result is the same.
                            grid.Rows[i * 8 + j].Cells[1].Style.BackColor = System.Drawing.Color.LightGray;
                            grid.Rows[i * 8 + j].Cells[1].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                            // For example, a row with voltage on and the group condition on keeps
                            // cell 3 editable but loses Enable.
                            op03.Enable = false;

                            grid.Rows[i * 8 + j].Cells[2].ReadOnly = true;
                            grid.Rows[i * 8 + j].Cells[2].Style.BackColor = System.Drawing.Color.LightGray;
                            grid.Rows[i * 8 + j].Cells[2].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                        }
                    } //j
                } //i
            } // if
        } //SetCellReadOnly()

        //----------------------------------------------------------------
        protected void SetOp03MeasCond(Op03Pfx[] measCond,enumProfileType type )
        {
            _ProfType = type;

            _Op03Pfx = measCond;

            // Counting stops at the first null. For example, [a, b, null, c] gives 2, and entry c
            // is never reached.
            _Op03Num = 0;
            for (int i = 0; i < measCond.Length; i++)
            {
                if (measCond[i] == null)
                { //最後にレイアウト切り替えているときがあるかもしれないので
                    return; //これによって、とびぬける
                }

                _Op03Num++;
            }
        }

        //----------------------------------------------------------------
        protected void Op03bsResetBinding()
        {
            _Bs.ResetBindings(false);
        }

        //----------------------------------------------------------------
        protected virtual void InitLocal()
        {
            // 従属クラスで各自チャンネル数を反映させる
        } // InitLocal()



        //----------------------------------------------------------------
        protected void Copy()
        {
            OP03CutoffPattern op03 = GetCurrent();
            if (op03 != null)
            {
                // Cloned so that the held copy does not follow later edits made in the source row.
                _Copy = (OP03CutoffPattern)op03.Clone();
                _BtnPaste.Enabled = true;

                // Copyボタンを押した際は次の行に自動スクロールさせる
                int nextRowIndex = _Grid.CurrentCell.RowIndex + 1;
                // On the last row the current cell stays put, since there is no row below it.
                if ( _Grid.RowCount > nextRowIndex)
                {
                    _Grid.CurrentCell = _Grid[_Grid.CurrentCell.ColumnIndex, nextRowIndex];
                }

            }
        } // Copy()

        //----------------------------------------------------------------
        protected void Paste()
        {
            if (_Copy != null)
            {
                OP03CutoffPattern op03 = GetCurrent();

                // Copies only these five fields; any other state of the target pattern is kept.
                op03.Enable = _Copy.Enable;
                op03.UnbEnable = _Copy.UnbEnable;
                op03.UnbMgn = _Copy.UnbMgn;
                op03.MaxVolt = _Copy.MaxVolt;
                op03.MinVolt = _Copy.MinVolt;

                // The values were set on the data objects directly, so the grid has to be told to
                // redraw them.
                Op03bsResetBinding();

                // Pasteボタンを押した際は次の行に自動スクロールさせる
                int nextRowIndex = _Grid.CurrentCell.RowIndex + 1;
                if ( _Grid.RowCount > nextRowIndex)
                {
                    _Grid.CurrentCell = _Grid[_Grid.CurrentCell.ColumnIndex, nextRowIndex];
                }

            }
        } // Paste()

        //----------------------------------------------------------------
        protected OP03CutoffPattern GetCurrent()
        {
            OP03CutoffPattern op03 = null;
            if (_Grid.CurrentCell != null)
            {
                // Uses the grid row index as the _Bs index, which holds only while rows stay in
                // binding order.
                op03 = (OP03CutoffPattern)_Bs[_Grid.CurrentCell.RowIndex];
            }
            return op03;
        } // GetCurrent()

        //----------------------------------------------------------------
        protected virtual void SetCellCopyToAllChannel()
        {
            int layout;
            int Term;
            DataGridView grid = _Grid; //たくさん参照されるので
            
            for (int i = 0; i < grid.RowCount; i++)
            {
                // For example, if MaxOp03Term is 8, row 19 maps to entry 2, term 3.
                layout = i / GlobalInfo.MaxOp03Term;
                Term = i % GlobalInfo.MaxOp03Term;

                if (_Op03Pfx[layout].OpMeasEnable[Term].OpVoltEnable)
                {   //機能有効ならば

                    // Cells 1 and 3 are copied only to rows whose voltage condition is on, so
                    // locked rows keep their values.
                    grid.Rows[i].Cells[1].Value = grid.Rows[_Grid.CurrentCell.RowIndex].Cells[1].Value;
                    grid.Rows[i].Cells[3].Value = grid.Rows[_Grid.CurrentCell.RowIndex].Cells[3].Value;   
                }
                // Cell 2 is copied to every row, with no check of the voltage flag.
                grid.Rows[i].Cells[2].Value = grid.Rows[_Grid.CurrentCell.RowIndex].Cells[2].Value;
            }
        } //SetCellCopyToAllChannel()

        //----------------------------------------------------------------
        protected virtual void SetCellAllCheck()
        {
            int layout;
            int Term;
            DataGridView grid = _Grid; //たくさん参照されるので
            
            for (int i = 0; i < grid.RowCount; i++)
            {
                layout = i / GlobalInfo.MaxOp03Term;
                Term = i % GlobalInfo.MaxOp03Term;

                if (_Op03Pfx[layout].OpMeasEnable[Term].OpVoltEnable)
                {   //機能有効ならば

                    //グループ条件有効時は特性図の無いCC･CV条件、+、-のみ
                    if (_Op03Pfx[layout].OpMeasEnable[Term].OpGroupEnable)
                    {
                        // Mirrors SetCellReadOnly: when both group and _CellCVEnable are on, cell
                        // 1 is locked, so it is not checked here.
                        if (_CellCVEnable == false)
                        {
                            grid.Rows[i].Cells[1].Value = true;
                        }
                    }
                    else
                    {
                        grid.Rows[i].Cells[1].Value = true;
                    }
                }
            }
        } //SetCellAllCheck()

        //----------------------------------------------------------------
        protected virtual void SetCellAllUnCheck()
        {
            for (int i = 0; i < _Grid.RowCount; i++)
            {
                // Clears every row, with no check of the enable flags.
                _Grid.Rows[i].Cells[1].Value = false;
            }
        } //SetCellAllUnCheck()

        //----------------------------------------------------------------
        protected virtual void SetCellAllCheckUB()
        {
            int layout;
            int Term;
            DataGridView grid = _Grid; //たくさん参照されるので

            for (int i = 0; i < grid.RowCount; i++)
            {
                layout = i / GlobalInfo.MaxOp03Term;
                Term = i % GlobalInfo.MaxOp03Term;

                // Only voltage-enabled rows get their cell 3 checked; others keep whatever value
                // they had.
                if (_Op03Pfx[layout].OpMeasEnable[Term].OpVoltEnable)
                {   //機能有効ならば

                    //UnB条件のところのみ
                    grid.Rows[i].Cells[3].Value = true;
                }
            }
        } //SetCellAllCheckUB()

        //----------------------------------------------------------------
        protected virtual void SetCellAllUnCheckUB()
        {
            for (int i = 0; i < _Grid.RowCount; i++)
            {
                // Clears cell 3 in every row, whatever the flags say.
                _Grid.Rows[i].Cells[3].Value = false;
            }
        } //SetCellAllUnCheckUB()

        //----------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Follows the usual designer pattern: owned components are released only on an
            // explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose()

        //----------------------------------------------------------------
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        } // InitializeComponent()

    } //class UiProfileEx2
} //namespace BxTestCond
