/*
 * Shows the project's result rows in a read-only grid and colours the row of the current cycle,
 * plus the next row when the service's Multiple flag is set. Init stores the service and registers
 * this control as an observer, so it must run before events or double-clicks arrive. OnEvent
 * clears or rebinds the grid when a project is reset or opened and moves the highlight on
 * selection events. RowsAdded recolours rows that binding creates, and a double-click asks the
 * service to load a row and switch the current profile to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Observer;
using ResultModel;

namespace BxGraphViewer2.Gui.Main.GraphPane.Profile
{
    /// <summary>Result表示用のユーザコントロールです.</summary>
    public partial class UResultTab : UserControl, IGVObserver 
    {
        /// <summary>選択時の背景色です.</summary>
        private readonly Color _Selected = Color.Khaki;

        /// <summary>プロジェクト管理サービスです.</summary>
        private CGVSvc _Svc;

        /// <summary>現在選択中のプロファイル番号です.</summary>
        private int _Row;

        /// <summary>コンストラクタです.</summary>
        public UResultTab() {
            InitializeComponent();
        }

        /// <summary>初期化を行います.</summary>
        public void Init(CGVSvc svc) {
            _Svc = svc;
            _Svc.AddObserver(this);
        }

        #region IGVObserver メンバ

        /// <summary>イベントを受け取ります.</summary>
        /// <param name="gvEvent">通知されたイベントです.</param>
        public void OnEvent(CGVEvent gvEvent) {
            // Events may be raised on another thread, so the call is repeated on the UI thread
            // that owns the grid and the binding source.
            if (InvokeRequired) {
                Invoke(new DOnEvent(OnEvent), new object[] { gvEvent });
                return;
            }
            switch (gvEvent.Code) {
            case GVEventCode.Init:
            case GVEventCode.CloseBefore:
                _Row = 0;
                gridResult.CurrentCell = null;
                bsB3kResult.DataSource = null;
                bsB3kResult.ResetBindings(false);
                break;
            case GVEventCode.Open:
                _Row = 0;
                bsB3kResult.DataSource = _Svc.CurrentProject.resultData;
                bsB3kResult.ResetBindings(false);
                break;
            case GVEventCode.SelectProfileWithThumbnail:
            case GVEventCode.SelectProfileWithTree:
            case GVEventCode.SelectProfileWithResult:
            case GVEventCode.ChangeMultiple:
                // The old highlight, and the following row that Multiple may have coloured, is
                // cleared only while those rows still exist in the grid.
                if (_Row < gridResult.Rows.Count) {
                    gridResult.Rows[_Row].DefaultCellStyle.BackColor = Color.Empty;
                    if (_Row + 1 < gridResult.Rows.Count) {
                        gridResult.Rows[_Row + 1].DefaultCellStyle.BackColor = Color.Empty;
                    }
                }
                // Example: CycleNo 3 with Multiple set and 10 rows colours rows 3 and 4; CycleNo 9
                // colours only row 9, since row 10 is out of range.
                _Row = _Svc.CycleNo;
                if (_Row < gridResult.Rows.Count) {
                    gridResult.Rows[_Row].DefaultCellStyle.BackColor = _Selected;
                    // Keeps the current column and moves to the new row, so a current cell must
                    // already exist.
                    gridResult.CurrentCell = gridResult[gridResult.CurrentCell.ColumnIndex, _Row];
                    if (_Row + 1 < gridResult.Rows.Count && _Svc.Multiple) {
                        gridResult.Rows[_Row + 1].DefaultCellStyle.BackColor = _Selected;
                    }
                }
                break;
            case GVEventCode.Close:
                break;
            }
        }

        #endregion

        /// <summary>行が追加された時の処理です.</summary>
        /// <param name="sender">イベント通知者です.</param>
        /// <param name="e">イベント内容です.</param>
        private void gridResult_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            // Rows created by binding start with a plain style, so each of RowCount rows from
            // RowIndex is recoloured against _Row; for RowIndex 0, RowCount 5 and _Row 2, row 2 is
            // coloured, and row 3 too if Multiple.
            int r = e.RowIndex;
            for (int add = e.RowCount; 0 < add; add--) {
                if (r == _Row) {
                    gridResult.Rows[r].DefaultCellStyle.BackColor = _Selected;
                } else if (r == _Row + 1 && _Svc.Multiple) {
                    gridResult.Rows[r].DefaultCellStyle.BackColor = _Selected;
                } else {
                    gridResult.Rows[r].DefaultCellStyle.BackColor = Color.Empty;
                }
                r++;
            }
        }

        /// <summary>マウスダブルクリック時の処理です.</summary>
        /// <param name="sender">イベント通知者です.</param>
        /// <param name="e">イベント内容です.</param>
        private void gridResult_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // A negative row index means the header was clicked, which is ignored.
            if (0 <= e.RowIndex) {
                // Memory is checked for the clicked row and the one after it; only on success does
                // the current profile change.
                if(_Svc.ChkNowMemoryAndAddMemory(e.RowIndex,e.RowIndex +1))
                {
                    _Svc.ChangeCurrentProfile(e.RowIndex, GVEventCode.SelectProfileWithResult);                
                }
                else
                {
                    MessageBox.Show(ErrMsg.MEMORY_CAPACITY_MISSING);
                }
            }
        }
    }
}
