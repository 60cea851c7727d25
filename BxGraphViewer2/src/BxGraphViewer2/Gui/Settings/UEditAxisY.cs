/*
 * Shows a list of Y axes in a grid and writes the user's edits straight back to those axis
 * objects. SetItem copies the list, adds grid rows and fills them; the two cell event handlers
 * then change the axis found at the clicked row index and call the one-row DataReflash, which
 * rewrites that row's cells from the axis so the grid always shows the model's values. The zoom
 * point is shown as text and parsed back on end of edit.
 */
using BxGraphViewer2.DrawingEngine.Axis;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BxGraphViewer2.Gui.Settings
{
    /// <summary>
    /// Y軸編集コンポーネント
    /// </summary>
    public partial class UEditAxisY : UserControl
    {
        /// <summary>軸データ</summary>
        private List<IAxisY> _AxisList = new List<IAxisY>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UEditAxisY()
        {
            InitializeComponent();
            // Stops the grid from creating columns of its own, so only the four designer columns
            // exist.
            gridAxis.AutoGenerateColumns = false;
        }


        /// <summary>
        /// 描画更新処理
        /// </summary>
        public void DataReflash()
        {
            DataReflash(gridAxis, _AxisList);
        }


        /// <summary>
        /// 1行更新
        /// </summary>
        /// <param name="row">行番号</param>
        private void DataReflash(int row)
        {
            DataReflash(gridAxis, _AxisList, row);
        }


        /// <summary>
        /// 全行更新
        /// </summary>
        /// <param name="grid">更新対象グリッド</param>
        /// <param name="axis">更新対象データ</param>
        private void DataReflash(DataGridView grid, List<IAxisY> axis)
        {
            for (int a = 0; a < axis.Count; a++)
            {
                DataReflash(grid, axis, a);
            }
        }


        /// <summary>
        /// 画面更新処理
        /// </summary>
        /// <param name="grid">更新対象グリッド</param>
        /// <param name="axis">更新対象データ</param>
        /// <param name="row">更新行数</param>
        private void DataReflash(DataGridView grid, List<IAxisY> axis, int row)
        {
            // Cells are found by column Name, the same names the event handlers switch on.
            grid[colCaption.Name, row].Value = axis[row].Caption;
            grid[colAuto.Name, row].Value = axis[row].AutoRange;
            grid[colColor.Name, row].Value = axis[row].WaveLineColor;
            // The center is shown as text, which gridAxis_CellEndEdit parses back with
            // double.TryParse.
            grid[colZoomPoint.Name, row].Value = axis[row].Range.Center.ToString();
        }


        /// <summary>
        /// データリスト設定
        /// </summary>
        /// <param name="axis">データ</param>
        public void SetItem(List<IAxisY> axis)
        {
            _AxisList.Clear();
            // Copies the list, so later adds or removals on the caller's list do not reach this
            // control, while the axis objects themselves are shared.
            _AxisList = new List<IAxisY>(axis);
            gridAxis.Rows.Clear();

            foreach (var item in axis)
            {
                // Only axes other than the none axis get a grid row.
                if (item.AxisType != DrawingEngine.EAxisType.Y_None)
                {
                    // Rows are added empty and filled by DataReflash below.
                    gridAxis.Rows.Add();
                }
            }

            DataReflash();
        }

        #region イベント

        /// <summary>
        /// CellContentClickイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void gridAxis_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row was clicked, which maps to no axis.
            if (0 > e.RowIndex)
            {
                return;
            }
            var axis = _AxisList[e.RowIndex];
            switch (gridAxis.Columns[e.ColumnIndex].Name)
            {
                case "colColor":
                    // The dialog starts from the axis Color, and the color goes back to the axis
                    // only on OK, so Cancel leaves it unchanged.
                    colorDialog1.Color = axis.Color;
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        axis.Color = colorDialog1.Color;
                        DataReflash(e.RowIndex);
                    }
                    break;

                case "colAuto":
                    axis.AutoRange = !axis.AutoRange;
                    axis.AutoRangeRegulation();
                    // Commits the checkbox's pending edit, and the refresh below then overwrites
                    // the cell with the toggled model value.
                    gridAxis.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    DataReflash(e.RowIndex);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// CellEndEditイベント
        /// </summary>
        private void gridAxis_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (0 > e.RowIndex)
            {
                return;
            }
            var axis = _AxisList[e.RowIndex];
            switch (gridAxis.Columns[e.ColumnIndex].Name)
            {
                case "colZoomPoint":
                    string value = (string)gridAxis[e.ColumnIndex, e.RowIndex].Value;

                    double convertValue = 0;

                    bool ret = double.TryParse(value, out convertValue);
                    if (ret == false)
                    {
                        // For input such as "abc" this message is shown, the center stays as it
                        // was, and the refresh below puts the old value back in the cell.
                        MessageBox.Show(ErrMsg.ENTER_DIGIT);
                    }
                    else if (DrawingEngine.CResolution.CheckValue(convertValue))
                    {
                        MessageBox.Show(ErrMsg.OVER_DIGIT);
                    }
                    else
                    {
                        try
                        {
                            // A value that GetString rejects throws here, before Center is set, so
                            // the axis keeps its old center.
                            axis.GetString(convertValue);
                            axis.Range.Center = convertValue;
                        }
                        catch
                        {
                            MessageBox.Show(ErrMsg.OVER_DIGIT);
                        }
                    }

                    // Runs on every path, so rejected text is always replaced by the axis's
                    // current center.
                    DataReflash(e.RowIndex);
                    break;

                default:
                    break;
            }
        }

        #endregion
    }
}
