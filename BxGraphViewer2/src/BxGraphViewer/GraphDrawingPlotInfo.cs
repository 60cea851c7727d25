/*
 * Keeps the loop position for drawing graph series in two layers: a wave layer, active while
 * currentNo is 0, and an overlap layer. The wave layer steps through selected Y columns from 1,
 * and through each cell for cell-voltage or cell-temperature data, and leaves the layer once the
 * columns wrap. The overlap layer steps through results first, then columns. UpdateIndex picks the
 * step, and SetLayerIndex resets the indices for a layer.
 */
using System;
using System.Linq;
using ResultModel;
using MelmeVo;

namespace BxGraphViewer
{
    public class GraphDrawingPlotInfo
    {
        // Y軸データのインデックス
        private int currentYNo = 0;
        public int CurrentYNo
        {
            get { return currentYNo; }
        }

        // データのiteration
        private int currentNo = 0;
        public int CurrentNo
        {
            get { return currentNo; }
        }

        private int currentCellNo = 0;
        public int CurrentCellNo
        {
            get { return currentCellNo; }
        }

        protected UserDefineInfo userDefInfo;

        /// <summary>
        /// Tab number read by UpdateIndex and the overlap cell step; on tab 1 each result step
        /// advances currentNo by 2. Starts at -1.
        /// </summary>
        public int TabNo = -1;

        /// <summary>
        /// UserDefineInfoオブジェクトの参照を受け取る。
        /// </summary>
        /// <param name="info"></param>
        public GraphDrawingPlotInfo(UserDefineInfo info)
        {
            ResetIndex();
            userDefInfo = info;
        }

        public void ResetIndex()
        {
            currentYNo = 1;
            currentNo = 0;
            currentCellNo = 0;
        }

        /// <summary>
        /// 現在作図する Y 軸データが、一番下のグラフ列かどうか判断する。
        /// </summary>
        /// <returns></returns>
        public bool IsCurrentWaveLayer()
        {
            if (0 == this.currentNo)
                return true;
            else
                return false;
        }

        public bool IsOverLapLayer()
        {
            if (0 != this.currentNo && 5 > this.currentYNo)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 一番下のグラフを描くループをインクリメントする。
        /// </summary>
        public void IncrementToNextDataIndex( int tabNo )
        {
            currentYNo++;

            // Example: with 4 selected columns, currentYNo goes 1, 2, 3, then 4 wraps to 1 and
            // currentNo goes from 0 to 1, or to 2 on tab 1, which ends the wave layer.
            if (currentYNo >= userDefInfo.Info.SelectedGraphColumnList.Count)
            {
                currentYNo = 1;
                currentNo++;
                if (tabNo == 1) currentNo++;
            }
        }
        
        /// <summary>
        /// 一番下のグラフのセル位置をインクリメントする。
        /// </summary>
        public void IncrementToNextCell( int tabNo )
        {
            currentCellNo++;
            if (currentCellNo >= userDefInfo.Info.DrawCellTemp.Length)
            {
                currentCellNo = 0;
                this.IncrementToNextDataIndex( tabNo );
            }
        }


        /// <summary>
        /// オーバーラップグラフを描くループをインクリメントする。
        /// </summary>
        public void IncrementToNextDataIndexOverLap(int tabNo)
        {
            currentNo++;

            if (tabNo == 1) currentNo++;
            // Example on tab 1 with 4 results: currentNo goes 1, 3, then 5 wraps to 1 and
            // currentYNo advances; on other tabs it goes 1, 2, 3, then wraps.
            if (currentNo >= Program.GraphViewerGraphController.GetResultCount())
            {
                currentNo = 1;
                currentYNo++;
            }
        }

        /// <summary>
        /// オーバーラップグラフのセル位置をインクリメントする。
        /// </summary>
        public void IncrementToNextCellOverLap()
        {
            currentCellNo++;

            if (currentCellNo >= userDefInfo.Info.DrawCellTemp.Length )
            {
                currentCellNo = 0;
                // Uses the TabNo field, so its value at call time decides the double step.
                this.IncrementToNextDataIndexOverLap( this.TabNo );
            }
        }

        /// <summary>
        /// ループのインデックスを更新する。
        ///   名前は Update だが、現実的には Increment ロジック。
        /// </summary>
        /// <param name="drawData">描画Y軸のタイプ取得用</param>
        /// <returns>ProfilePainLayer 列挙型の数値</returns>
        public ProfilePainLayer UpdateIndex( OneWaveDrawData drawData )
        {
            if (this.IsCurrentWaveLayer())
            {   // 一番下のグラフのインデックスをインクリメントする。
                // Cell columns go cell by cell only when YDataList2 is null; with YDataList2
                // present, or for any other column, a whole column is stepped.
                if (( SelectedColumn.CELL_VOLTAGE != drawData.YName && SelectedColumn.CELL_TEMP != drawData.YName )
                    || (null != drawData.YDataList2)
                    )
                {
                    this.IncrementToNextDataIndex( this.TabNo );
                }
                else
                {
                    this.IncrementToNextCell( this.TabNo );
                }
                // The returned layer is the one the index was in before this step, even if the
                // step moved it into the overlap layer.
                return ProfilePainLayer.eWaveLayer;
            }
            else
            {   // オーバーラップグラフのインデックスをインクリメントする。
                // Here YDataList2 is not checked; any cell column steps by cell.
                if (SelectedColumn.CELL_VOLTAGE != drawData.YName &&
                    SelectedColumn.CELL_TEMP != drawData.YName)
                {
                    this.IncrementToNextDataIndexOverLap( this.TabNo );
                }
                else
                {
                    this.IncrementToNextCellOverLap();
                }
                return ProfilePainLayer.eOverLapLayer;
            }
        }

        /// <summary>
        /// ループのiteration値を設定する API。
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        public ProfilePainReturnCode SetLayerIndex( ProfilePainLayer layer )
        {
            switch (layer)
            {
                case ProfilePainLayer.eWaveLayer:
                    this.ResetIndex();
                    break;

                case ProfilePainLayer.eOverLapLayer:
                    // Overlap drawing starts at result 1, since currentNo 0 marks the wave layer.
                    this.currentNo = 1;
                    this.currentYNo = 1;
                    this.currentCellNo = 0;
                    break;

                default:
                    // Any other layer value returns an error and leaves all indices unchanged.
                    return ProfilePainReturnCode.eErrorParam;
            }
            return ProfilePainReturnCode.eSuccess;
        }
    }
}
