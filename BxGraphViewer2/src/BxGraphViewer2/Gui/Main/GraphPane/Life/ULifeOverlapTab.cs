/*
 * Shows the life-overlap wave data collections in a grid bound through bsProfileData and lets the
 * user enable, disable or remove them. Init takes the life-tab manager and registers this control
 * as an observer. OnEvent then clears the binding before init, close or an overlap change, and
 * rebinds to the manager's Collections after a life or overlap change. Check-box edits and menu
 * actions are sent back through Program.Svc. Row 0 is the reference row: its header shows
 * STR_REFERENCE, and the remove action leaves it out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.Svc.WaveManager;
using msgtxt=BxGraphViewer2.msgtxt;

namespace BxGraphViewer2.Gui.Main.GraphPane.Life
{
    public partial class ULifeOverlapTab : UserControl, IGVObserver
    {
        /// <summary>
        /// Set in Init and read by OnEvent when it rebinds, so Init must run before any ChangeLife
        /// or ChangeLifeOverlap event arrives.
        /// </summary>
        protected IWaveManager m_Manager;

        public ULifeOverlapTab()
        {
            InitializeComponent();

            this.gridProfileData.AutoGenerateColumns = false;
        }

        public virtual void Init(CGVSvc svc)
        {
            this.m_Manager = svc.ManagerList[EGraphPaneTabType.LifeTab];

            svc.AddObserver(this);
        }

        public virtual void OnEvent(CGVEvent gvEvent)
        {
            if (InvokeRequired)
            {
                // Observers may be notified from other threads, so the event is handled again on
                // the UI thread before any bound control is touched.
                Invoke(new DOnEvent(OnEvent), new object[] { gvEvent });
                return;
            }

            switch (gvEvent.Code)
            {
                case GVEventCode.Init:
                case GVEventCode.CloseBefore:
                case GVEventCode.ChangeLifeOverlapBefore:
                    bsProfileData.DataSource = null;
                    bsProfileData.ResetBindings(false);
                    break;
                case GVEventCode.ChangeLife:
                case GVEventCode.ChangeLifeOverlap:
                    Enabled = true;
                    bsProfileData.DataSource = m_Manager.Collections;
                    bsProfileData.ResetBindings(false);
                    break;
                case GVEventCode.ChangeSettings:
                case GVEventCode.ChangeGraphSettings:
                    bsProfileData.ResetBindings(false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the distinct row indexes of the selected cells in ascending order. For example,
        /// cells selected in rows 3, 1 and 3 give [1, 3]; when nothing is selected the list is
        /// empty.
        /// </summary>
        private List<int> GetSelectedListIndex()
        {
            List<int> list = new List<int>();
            DataGridViewSelectedCellCollection cells = this.gridProfileData.SelectedCells;
            if (null != cells && 0 != cells.Count)
            {
                int nCount = cells.Count;
                for (int i = 0; i < nCount; i++)
                {
                    int rowIndex = cells[i].RowIndex;
                    if (0 > list.IndexOf(rowIndex))
                    {
                        list.Add(rowIndex);
                    }
                }
            }
            list.Sort();
            return list;
        }

        /// <summary>
        /// When current is false, row 0 (the reference) is dropped. For example, rows [0, 2] give
        /// only row 2's item. Rows are mapped to items by index through bsProfileData.
        /// </summary>
        private List<IWaveDataCollection> GetSelectedList(bool current)
        {
            List<IWaveDataCollection> list = new List<IWaveDataCollection>();
            List<int> indexList = GetSelectedListIndex();
            if (0 != indexList.Count)
            {
                foreach (int index in indexList)
                {
                    if (current || 0 != index)
                    {
                        list.Add((IWaveDataCollection)this.bsProfileData[index]);
                    }
                }
            }
            return list;
        }

        private void ChangeEnable(List<IWaveDataCollection> list, bool enabled)
        {
            foreach (IWaveDataCollection profile in list)
            {
                profile.EnableWave = enabled;
            }
            // Refreshes the grid so that the check boxes show the new EnableWave values.
            this.bsProfileData.ResetBindings(false);
        }

        private void gridProfileData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only data rows in column 0, the EnableWave check box, trigger a recalculation.
            // Because CurrentCellDirtyStateChanged commits at once, this runs as soon as a box is
            // clicked.
            if (0 <= e.RowIndex && e.ColumnIndex == 0)
            {
                if (null != Program.Svc)
                {
                    Program.Svc.UpdateLifeOverlap();
                }
            }
        }

        private void gridProfileData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //現在のセルの値が変更されたことをグリッドに通知させる（これをしないと，チェックを押した瞬間に編集モードが抜けてしまう）
            this.gridProfileData.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void enableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<IWaveDataCollection> list = GetSelectedList(true);
            ChangeEnable(list, true);

            Program.Svc.UpdateLifeOverlap();
        }

        private void disableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<IWaveDataCollection> list = GetSelectedList(true);
            ChangeEnable(list, false);

            Program.Svc.UpdateLifeOverlap();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Because the reference row is excluded, a selection holding only row 0 gives an empty
            // list, and no removal is requested.
            List<IWaveDataCollection> list = GetSelectedList(false);
            if (0 < list.Count)
            {
                Program.Svc.RemoveLifeOverlap(list);
            }
        }

        private void gridProfileData_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu appears only on a right click while the grid has rows.
            if (0 < this.gridProfileData.RowCount && MouseButtons.Right == e.Button)
            {
                this.contextMenuStrip.Show(this.gridProfileData.PointToScreen(e.Location));
            }
        }

        private void gridProfileData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Subtracting 4 from the header width leaves a small margin to the right of the
            // right-aligned label.
            Rectangle rectHeader = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);

            string index;
            if (0 == e.RowIndex)
            {
                index = msgtxt.STR_REFERENCE;
            }
            else
            {
                // Other rows show their own index, so the first compared row is labeled 1.
                index = e.RowIndex.ToString();
            }
             TextRenderer.DrawText(e.Graphics,
                      index,
                      grid.RowHeadersDefaultCellStyle.Font,
                      rectHeader,
                      grid.RowHeadersDefaultCellStyle.ForeColor,
                      TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }
}
