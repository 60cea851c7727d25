using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.Gui.Main.GraphPane.Iv
{
    /// <summary>
    /// グラフペイン(Iv)のデータテーブル表示画面
    /// </summary>
    public partial class UIvDataTab : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UIvDataTab()
        {
            this.InitializeComponent();
            // Columns come from the designer and bind by DataPropertyName. Turning auto generation
            // off stops other IWaveData properties from adding columns.
            this.gridMaster.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 画面の下部のデータテーブルの更新
        /// </summary>
        /// <param name="data">波形ごとのデータ</param>
        public void UpdateData(List<IWaveData> data)
        {
            this.bsMaster.DataSource = data;
            // This tells the grid to re-read the list, since the same list instance may come back
            // with changed contents.
            this.bsMaster.ResetBindings(false);
            // Mono's grid keeps the column-to-property map it built for IWaveData, while the
            // binding then lists the properties of the items' own type; binding the grid again
            // rebuilds the map, so each column reads its own property.
            this.gridMaster.DataSource = null;
            this.gridMaster.DataSource = this.bsMaster;
        }

        /// <summary>
        /// データテーブルの先頭に番号を付与する
        /// </summary>
        /// <param name="sender">イベントの送り主</param>
        /// <param name="e">イベントの引数</param>
        private void gridMaster_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView instance = (DataGridView)sender;
            Rectangle rect;
            Rectangle rowBounds=e.RowBounds;
            Point location=rowBounds.Location;
            // Row numbers are 1-based, so row index 0 shows "1". They are right-aligned, with 4
            // pixels taken off the header width as a right margin.
            rect = new Rectangle(location.X, e.RowBounds.Location.Y, instance.RowHeadersWidth - 4, e.RowBounds.Height);            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), instance.RowHeadersDefaultCellStyle.Font, rect, instance.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}
