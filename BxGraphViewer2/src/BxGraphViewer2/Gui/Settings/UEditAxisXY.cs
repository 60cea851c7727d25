using System.Collections.Generic;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine.Axis;

namespace BxGraphViewer2.Gui.Settings {
    /// <summary>
    /// 座標編集
    /// </summary>
    public partial class UEditAxisXY : UserControl {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UEditAxisXY() {
            InitializeComponent();
        }

        /// <summary>
        /// Item(= CAxisList型)のセット
        /// </summary>
        /// <param name="item"></param>
        public void SetAxisList(CAxisList item) {
            // Every X axis is passed to the editor, including one keyed None.
            List<IAxisX> x_list = new List<IAxisX>();
            foreach (DrawingEngine.EAxisType et in item.X.Keys) {
                x_list.Add(item.X[et]);
            }
            this.uiEditAxisX.SetItem(x_list);

            List<IAxisY> y_list = new List<IAxisY>();
            foreach (DrawingEngine.EAxisType et in item.Y.Keys) {
                // Y axes keyed EAxisType.Y_None are left out of the Y editor, unlike on the X side.
                if (DrawingEngine.EAxisType.Y_None != et) {
                    y_list.Add(item.Y[et]);
                }
            }
            this.uiEditAxisY.SetItem(y_list);
        }

        /// <summary>
        /// 作成した座標UIのデータを反映する
        /// </summary>
        public void DataReflash() {
            this.uiEditAxisX.DataReflash();
            this.uiEditAxisY.DataReflash();
        }
    }
}
