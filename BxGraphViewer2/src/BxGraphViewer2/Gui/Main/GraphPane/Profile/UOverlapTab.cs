/*
 * Shows the overlapped wave-data collections of the profile tab in a grid bound through
 * bsProfileData, and keeps that binding in step with service events it receives as an IGVObserver.
 * Init must run first, because it takes the wave manager whose Collections list is bound on
 * ChangeProfile and ChangeProfileOverlap, and it registers this control for events. Events that
 * come before a profile change or a close detach the list. Profile selections disable the control
 * until the next change enables it again. Row 0 is the reference row: context-menu actions turn
 * selected cells into row indexes, and copy, remove and export leave row 0 out while enable and
 * disable include it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.Svc.WaveManager;

namespace BxGraphViewer2.Gui.Main.GraphPane.Profile
{
    /// <summary>
    /// グラフペインのプロファイルモードのタブのベースクラスです。
    /// </summary>
    public partial class UOverlapTab : UserControl, IGVObserver
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public UOverlapTab()
        {
            InitializeComponent();
            // Keeps the grid to the designer's seven columns instead of adding one for each
            // property of the bound type.
            gridProfileData.AutoGenerateColumns = false;
        }

        /// <summary>
        /// オーバーラップ管理者
        /// </summary>
        protected IWaveManager m_Manager;

        /// <summary>
        /// イベントを受け取ります．
        /// </summary>
        /// <param name="gvEvent">イベント</param>
        public virtual void OnEvent(CGVEvent gvEvent)
        {
            // Events can arrive on a thread other than the UI thread, so the call is re-run on the
            // control's thread, and Invoke waits until it finishes.
            if (InvokeRequired)
            {
                // 呼び出し元のスレッドのメソッド呼び出しが必要
                DOnEvent func = new DOnEvent(OnEvent);
                Invoke(func, new object[] { gvEvent });
            }
            else
            {
                switch (gvEvent.Code)
                {
                    case GVEventCode.Init:
                        // Detaching the list means the grid no longer reads collections that are
                        // about to be reset or closed.
                        bsProfileData.DataSource = null;
                        bsProfileData.ResetBindings(false);
                        break;

                    case GVEventCode.CloseBefore:
                        bsProfileData.DataSource = null;
                        bsProfileData.ResetBindings(false);
                        break;

                    case GVEventCode.ChangeProfileOverlapBefore:
                        bsProfileData.DataSource = null;
                        bsProfileData.ResetBindings(false);
                        break;

                    case GVEventCode.SelectProfileWithThumbnail:
                    case GVEventCode.SelectProfileWithTree:
                    case GVEventCode.SelectProfileWithResult:
                        // The control stays disabled until ChangeProfile or ChangeProfileOverlap
                        // sets Enabled back to true.
                        this.Enabled = false;
                        break;

                    case GVEventCode.ChangeProfile:
                    case GVEventCode.ChangeProfileOverlap:
                        this.Enabled = true;
                        // m_Manager is only assigned in Init, so Init must have run before this
                        // event arrives.
                        bsProfileData.DataSource = m_Manager.Collections; 
                        bsProfileData.ResetBindings(false);
                        break;

                    case GVEventCode.ChangeSettings:
                    case GVEventCode.ChangeGraphSettings:
                        // Settings changes only need the bound values redrawn, so the same source
                        // is kept and only a refresh is forced.
                        bsProfileData.ResetBindings(false);
                        break;

                    // These codes, and any code not listed, leave the grid unchanged.
                    case GVEventCode.Close:
                        break;

                    case GVEventCode.SelectProfileOverlap:
                        break;

                    case GVEventCode.SelectIvOverlap:
                        break;

                    case GVEventCode.SelectLifeOverlap:
                        break;

                    case GVEventCode.ChangeAllPaneSettings:
                        break;

                    case GVEventCode.ChangeProfileAfter:
                        break;
                }
            }
        }

        /// <summary>
        /// タブを初期化します。
        /// </summary>
        /// <param name="svc">BxGraphViewerサービス</param>
        public virtual void Init(CGVSvc svc)
        {
            // ウエーブ管理者作成
            m_Manager = svc.ManagerList[EGraphPaneTabType.ProfileTab];
            // オブザーバにセット
            svc.AddObserver(this);
        }

        /// <summary>
        /// Collects the distinct row indexes of all selected cells in ascending order. For example,
        /// cells in rows 2, 0 and 2 give [0, 2], and no selection gives an empty list.
        /// </summary>
        private List<int> GetSelectedListIndex()
        {
            List<int> listIndex = new List<int>();

            DataGridViewSelectedCellCollection cells = gridProfileData.SelectedCells;
            if (cells != null && 0 != cells.Count)
            {
                int count = cells.Count;
                for (int i = 0; i < count; i++)
                {
                    if (0 > listIndex.IndexOf(cells[i].RowIndex))
                    {
                        listIndex.Add(cells[i].RowIndex);
                    }
                }
            }

            listIndex.Sort();

            return listIndex;
        }

        /// <summary>
        /// Maps the selected row indexes to bound items. When current is false, row 0 (the
        /// reference row) is skipped, so rows [0, 2] give only the item at row 2.
        /// </summary>
        private List<IWaveDataCollection> GetSelectedList(bool current)
        {
            // ウエーブリストを作成
            List<IWaveDataCollection> list = new List<IWaveDataCollection>();

            // 選択されているリストについて処理する
            List<int> listIndex = GetSelectedListIndex();
            if (0 != listIndex.Count)
            {
                foreach (int index in listIndex)
                {
                    if (current || 0 != index)
                    {
                        list.Add((IWaveDataCollection)bsProfileData[index]);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Sets EnableWave on every given item, then refreshes the grid so the checkbox column
        /// shows the new values. An empty list only causes the refresh.
        /// </summary>
        private void ChangeEnable(List<IWaveDataCollection> list, bool enabled)
        {
            foreach (IWaveDataCollection item in list)
            {
                item.EnableWave = enabled;
            }
            bsProfileData.ResetBindings(false);
        }

        #region 内部イベント処理

        /// <summary>
        /// Only column 0, the EnableWave checkbox, triggers a redraw of the overlap. Header changes
        /// (row -1) are ignored, and so is any change made while Program.Svc is null.
        /// </summary>
        private void gridProfileData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (0 <= e.RowIndex && 0 == e.ColumnIndex
                && null != Program.Svc)
            {
                Program.Svc.UpdateOverlap();
            }
        }

        /// <summary>
        /// A checkbox edit is committed as soon as the cell becomes dirty, so CellValueChanged
        /// fires on each click rather than only after the cell loses focus.
        /// </summary>
        private void gridProfileData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            gridProfileData.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void enableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing true keeps the reference row, so it can be switched on as well.
            List<IWaveDataCollection> list = GetSelectedList(true);
            ChangeEnable(list, true);
            Program.Svc.UpdateOverlap();
        }

        private void disableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<IWaveDataCollection> list = GetSelectedList(true);
            ChangeEnable(list, false);
            Program.Svc.UpdateOverlap();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reference row is left out of the copied list, and the list is passed on even
            // when it is empty.
            List<IWaveDataCollection> list = GetSelectedList(false);
            Program.Svc.CopyOverlap(list);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.Svc.PasteOverlap();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The service is called only when at least one non-reference row is selected.
            List<IWaveDataCollection> list = GetSelectedList(false);
            if (0 < list.Count)
            {
                Program.Svc.RemoveOverlap(list);
            }
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts with the *.OVER2 pattern set in the designer, and nothing is
            // loaded if the user cancels.
            if (DialogResult.OK == openOVER.ShowDialog())
            {
                // オーバーラップのインポート
                Program.Svc.LoadOverlap(openOVER.FileName);
            }
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list excludes the reference row. The Opening handler enables this item only when
            // such a row is selected.
            List<IWaveDataCollection> list = GetSelectedList(false);
            if (DialogResult.OK == saveOVER.ShowDialog())
            {
                // オーバーラップのエクスポート
                Program.Svc.SaveOverlap(saveOVER.FileName, list 
                    );
            }
        }

        private void gridProfileData_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu opens only on a right-click while the grid has rows, placed at the cursor
            // after converting its position to screen coordinates.
            if (0 < gridProfileData.RowCount && MouseButtons.Right == e.Button)
            {
                contextMenuStrip.Show(
                    gridProfileData.PointToScreen(e.Location));                
            }
        }

        private void gridProfileData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the row-header label itself: row 0 gets the reference text and every other row
            // its own index, so overlaps are numbered from 1. The rectangle is 4 pixels narrower
            // than the header, so right-aligned text keeps a margin.
            DataGridView grid = (DataGridView)sender;

            // 行位置のフレームワークを調整する
            Rectangle rect = new Rectangle(
                e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                grid.RowHeadersWidth - 4,
                e.RowBounds.Height);

            // Rowヘッダーに表示される文字列と背景色を調整します。
            string text;
            if (0 == e.RowIndex)
            {
                text = msgtxt.STR_REFERENCE;
            }
            else
            {
                text = e.RowIndex.ToString();
            }

            TextRenderer.DrawText(
              e.Graphics,
              text,
              grid.RowHeadersDefaultCellStyle.Font,
              rect,
              grid.RowHeadersDefaultCellStyle.ForeColor,
              TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The dictionary is used only as a sorted set of the distinct selected rows above 0.
            // If only row 0 is selected, it stays empty and export is disabled. The other menu
            // items are not changed here.
            SortedDictionary<int, int> dic = new SortedDictionary<int, int>();

            int cnt = gridProfileData.SelectedCells.Count;
            for (int i = 0; i < cnt; i++)
            {
                int row = gridProfileData.SelectedCells[i].RowIndex;
                if (0 < row && !dic.ContainsKey(row))
                {
                    dic.Add(row, row);
                }
            }

            if (0 < dic.Keys.Count)
            {
                this.exportToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.exportToolStripMenuItem.Enabled = false;
            }
        }

        #endregion
    }
}
