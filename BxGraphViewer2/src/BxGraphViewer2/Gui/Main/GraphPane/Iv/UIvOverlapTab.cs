/*
 * Lists the IV overlap collections from the IV tab's wave manager in a grid, each with a checkbox
 * bound to its EnableWave flag, and keeps the grid in step with events from the service. Init must
 * run first, since it sets the manager and registers this control for events. A change to a
 * checkbox, or the Enable and Disable menu items, sets the flags and then asks the service to
 * update the overlap. The Remove item passes the selected collections to the service, except the
 * one in row 0, which is labelled as the reference row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ConditionModel;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.Svc.WaveManager;

namespace BxGraphViewer2.Gui.Main.GraphPane.Iv
{
    public partial class UIvOverlapTab : UserControl, IGVObserver
    {
        /// <summary>
        /// Set by Init and read when ChangeIv or ChangeIvOverlap rebinds the grid, so those events
        /// must not arrive before Init.
        /// </summary>
        protected IWaveManager m_Manager;

        public UIvOverlapTab()
        {
            InitializeComponent();
            // Keeps the grid to its two designer columns instead of generating a column per
            // property of the bound items.
            this.gridProfileData.AutoGenerateColumns = false;
        }

        public virtual void Init(CGVSvc svc)
        {
            this.m_Manager = svc.ManagerList[EGraphPaneTabType.IvTab];
            // From here on, service events reach OnEvent.
            svc.AddObserver(this);
        }

        public virtual void OnEvent(CGVEvent gvEvent)
        {
            // Events may be raised off the UI thread; Invoke runs this method again on the UI
            // thread and waits for it, and there InvokeRequired is false.
            if (this.InvokeRequired)
            {
                DOnEvent d = new DOnEvent(this.OnEvent);
                this.Invoke(d, new object[] { gvEvent });
            }
            else
            {
                switch (gvEvent.Code)
                {
                    // Init and ChangeIvOverlapBefore fall through to CloseBefore, so all three
                    // unbind the grid from the manager's collections.
                    case GVEventCode.Init:

                    case GVEventCode.ChangeIvOverlapBefore:

                    case GVEventCode.CloseBefore:
                        {
                            this.bsProfileData.DataSource = null;
                            this.bsProfileData.ResetBindings(false);
                            break;
                        }
                    case GVEventCode.ChangeIv:
                    case GVEventCode.ChangeIvOverlap:
                        {
                            this.Enabled = true;
                            this.bsProfileData.DataSource = this.m_Manager.Collections;
                            this.bsProfileData.ResetBindings(false);
                            break;
                        }
                    case GVEventCode.ChangeGraphSettings:
                    case GVEventCode.ChangeSettings:
                        {
                            // Settings changes keep the same data source and only redraw the
                            // displayed values.
                            this.bsProfileData.ResetBindings(false);
                            break;
                        }
                    case GVEventCode.ChangeAllPaneSettings:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns each selected row once, in ascending order: two cells in row 3 and one in row 1
        /// give [1, 3]; no selection gives an empty list.
        /// </summary>
        private List<int> GetSelectedListIndex()
        {
            List<int> ret = new List<int>();
            DataGridViewSelectedCellCollection selectedCells = this.gridProfileData.SelectedCells;
            if ((selectedCells != null) && (selectedCells.Count != 0))
            {
                int i = 0;
                for (int n = selectedCells.Count; i < n; i++)
                {
                    if (0 > ret.IndexOf(selectedCells[i].RowIndex))
                    {
                        ret.Add(selectedCells[i].RowIndex);
                    }
                }
            }
            ret.Sort();
            return ret;
        }

        /// <summary>
        /// With current false, row 0 is skipped, so a selection of rows [0, 2] yields only the item
        /// in row 2.
        /// </summary>
        private List<IWaveDataCollection> GetSelectedList(bool current)
        {
            List<IWaveDataCollection> ret = new List<IWaveDataCollection>();
            List<int> list = this.GetSelectedListIndex();
            if (0 != list.Count)
            {
                foreach (int num in list)
                {
                    if (current || (num != 0))
                    {
                        ret.Add((IWaveDataCollection)this.bsProfileData[num]);
                    }
                }
            }
            return ret;
        }

        private void ChangeEnable(List<IWaveDataCollection> list, bool enabled)
        {
            foreach (IWaveDataCollection data in list)
            {
                data.EnableWave = enabled;
            }
            // Refreshes the grid so the checkbox column shows the new EnableWave values.
            this.bsProfileData.ResetBindings(false);
        }


        #region GridEvents

        private void gridProfileData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the checkbox column (index 0) on data rows, not to header events
            // whose RowIndex is -1.
            if ((0 <= e.RowIndex) && (e.ColumnIndex == 0) && (Program.Svc != null))
            {
                Program.Svc.UpdateIvOverlap();
            }
        }

        private void gridProfileData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing as soon as the cell turns dirty writes a checkbox click into the bound
            // item at once, which raises CellValueChanged without waiting for the cell to lose
            // focus.
            this.gridProfileData.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #endregion


        #region MenuStripEvents

        private void enableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<IWaveDataCollection> list = this.GetSelectedList(true);
            this.ChangeEnable(list, true);
            Program.Svc.UpdateIvOverlap();
        }

        private void disableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<IWaveDataCollection> list = this.GetSelectedList(true);
            this.ChangeEnable(list, false);
            Program.Svc.UpdateIvOverlap();
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing false leaves the reference row out of what can be removed.
            List<IWaveDataCollection> list = this.GetSelectedList(false);
            if (0 < list.Count)
            {
                Program.Svc.RemoveIvOverlap(list);
            }
        }
        
        #endregion

        private void gridProfileData_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu opens only on a right click and only while the grid has rows.
            if ((0 < this.gridProfileData.RowCount) && (MouseButtons.Right == e.Button))
            {
                this.contextMenuStrip.Show(this.gridProfileData.PointToScreen(e.Location));
            }
        }

        private void gridProfileData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The header width less 4 pixels leaves a small margin to the right of the
            // right-aligned label.
            Rectangle bounds = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            // Row 0 shows the reference text, and other rows show their index, so numbering starts
            // at 1 for the first overlapped row.
            string num= (e.RowIndex == 0) ? msgtxt.STR_REFERENCE : e.RowIndex.ToString();
            TextRenderer.DrawText(e.Graphics, num, dgv.RowHeadersDefaultCellStyle.Font, bounds, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}
