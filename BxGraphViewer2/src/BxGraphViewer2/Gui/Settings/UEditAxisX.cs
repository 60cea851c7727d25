/*
 * Shows X axes in a grid, one row per axis, with a read-only caption and a check box for
 * AutoRange. SetItem copies the list, sizes the rows, then fills cells by position; clicking the
 * check box flips the axis's AutoRange.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.Plotter;

namespace BxGraphViewer2.Gui.Settings
{
    public partial class UEditAxisX : UserControl
    {
        private List<IAxisX> _AxisList = new List<IAxisX>();

        public UEditAxisX()
        {
            InitializeComponent();
            gridAxis.AutoGenerateColumns = false;
        }
        public void DataReflash()
        {
            DataReflash(gridAxis, _AxisList);
        }
        private void DataReflash(DataGridView grid, List<IAxisX> axis)
        {
            int index = 0;
            foreach (IAxisX ax in _AxisList)
            {
                grid["colCaption", index].Value = ax.Caption;
                grid["colAuto", index].Value = ax.AutoRange;
                index++;
            }
        }

        public void SetItem(List<IAxisX> axis)
        {
            _AxisList.Clear();
            // The list is copied but its axis objects are shared, so toggling a row changes the
            // caller's axis.
            _AxisList = new List<IAxisX>(axis);
            gridAxis.Rows.Clear();
            // Adding zero rows throws, so an empty list leaves the grid empty.
            if (axis.Count > 0) gridAxis.Rows.Add((axis.Count));
            DataReflash();
        }
        private void gridAxis_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1.
            if (0 > e.RowIndex) return;
            IAxisX ax = _AxisList[e.RowIndex];
            switch (gridAxis.Columns[e.ColumnIndex].Name)
            {
                case "colAuto":
                    ax.AutoRange = !ax.AutoRange;
                    // Writing back the model value and committing keeps the check box matching
                    // AutoRange.
                    gridAxis[e.ColumnIndex, e.RowIndex].Value = ax.AutoRange;
                    gridAxis.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    break;
            }
        }
    }
}
