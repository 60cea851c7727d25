using BxGraphViewer2.DrawingEngine.WaveData;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BxGraphViewer2.Gui.Main.GraphPane.Profile
{
    /// <summary>
    /// H/Sデータ表示を行うタブ
    /// </summary>
    public partial class UHsDataTab : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UHsDataTab()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 表示するデータを変更する
        /// </summary>
        /// <param name="data">表示データ</param>
        public void UpdateData(List<IWaveData> data)
        {
            this.bsHsData.DataSource = data;
            // false means the item schema is unchanged, so only values are re-read.
            this.bsHsData.ResetBindings(false);
            // Mono's grid keeps the column-to-property map it built for IWaveData, while the
            // binding then lists the properties of the items' own type; binding the grid again
            // rebuilds the map, so each column reads its own property.
            this.gridHsData.DataSource = null;
            this.gridHsData.DataSource = this.bsHsData;
        }

        /// <summary>
        /// RowPostPaintイベントハンドラ.行ヘッダーの番号を設定する.
        /// </summary>
        /// <param name="sender">gridHsDataへの参照</param>
        /// <param name="e">各種イベント情報</param>
        private void gridHsData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Only gridHsData raises this handler.
            DataGridView view = (DataGridView)sender;
            // The header starts at the row's left edge; the width minus 4 keeps right-aligned
            // numbers 4 pixels clear of its right side.
            Rectangle headerBounds = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, view.RowHeadersWidth - 4, e.RowBounds.Height); 
           
            // RowIndex is zero-based, so row 0 shows "1".
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), view.RowHeadersDefaultCellStyle.Font,
                                         headerBounds, view.RowHeadersDefaultCellStyle.ForeColor,
                                         TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }
}
