/*
 * Provides the Y axis for cell temperature in one of two modes, chosen by
 * _Settings.CellTempMinMax. In Min-Max mode, range sizing and drawing go to the base class and
 * DrawOneCollectionMinMax, with GetKeyDataMin and GetKeyDataMax supplying dCellTemperatureMin and
 * dCellTemperatureMax. In the other mode, each cell flagged in _Settings.CellTempEnable gets its
 * own line. There, GetValueMax and GetValueMin scan every sample to size the axis.
 * DrawOneCollectionCell then has CreatePlotListCell split each cell's series into runs, draws the
 * runs and returns them as mouse-pick data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
//----------------------------------
using BxGraphViewer2.DrawingEngine.MousePick;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile {
   /// <summary>
   /// セル温度用Ｙ軸
   /// </summary>
   public class CAxisYCellTemp : AAxisY {
      private List<List<float>> m_WaveDataMin = new List<List<float>>();
      private List<List<float>> m_WaveDataMax = new List<List<float>>();

      /// <summary>
      /// コンストラクタ
      /// </summary>
      /// <param name="settings">共通設定</param>
      public CAxisYCellTemp(CGraphCommon settings)
         : base(Properties.Resources.AxisCellT, settings, EAxisType.Y_CellTemp, DrawingEngine.PROFILE_AXIS_Y_CELL_TEMP_CAPTION, DrawingEngine.PROFILE_AXIS_Y_CELL_TEMP_UNIT_CAPTION, Color.SkyBlue, false) { }

      /// <summary>
      /// インスタンス生成
      /// </summary>
      /// <returns>インスタンス</returns>
      protected override AAxis CreateMe() {
         return new CAxisYCellTemp(_Settings);
      }

      /// <summary>
      /// キーデータの最小値を取得する
      /// </summary>
      /// <param name="wave">波形データ</param>
      /// <returns>キーデータの最小値</returns>
      public override double GetKeyDataMin(IWaveData wave) {
         // A null sample yields 0.0 instead of throwing, so callers always get a number.
         if (wave == null) {
            return 0.0;
         }
         return wave.dCellTemperatureMin;
      }

      /// <summary>
      /// キーデータの最大値を取得する
      /// </summary>
      /// <param name="wave">波形データ</param>
      /// <returns>キーデータの最大値</returns>
      public override double GetKeyDataMax(IWaveData wave) {
         if (wave == null) {
            return 0.0;
         }
         return wave.dCellTemperatureMax;
      }

      /// <summary>
      /// キーデータの文字列を取得する
      /// </summary>
      /// <param name="wave">波形データ</param>
      /// <returns>キーデータの文字列</returns>
      public override string GetKeyDataString(IWaveData wave) {
         // A null sample shows "---"; otherwise both strings are joined with " / ", so "21.5" and
         // "24.0" become "21.5 / 24.0".
         if (wave == null) {
            return "---";
         }
         return wave.sCellTemperatureMin + " / " + wave.sCellTemperatureMax;
      }

      /// <summary>
      /// Ｙ座標最大値計算
      /// </summary>
      /// <returns>Ｙ座標最大値</returns>
      protected override double GetValueMax() {
         // Starts at Double.MinValue so the first accepted reading replaces it; if no cell is
         // enabled, or CResolution.CheckValue rejects every reading, this sentinel is returned
         // unchanged.
         double dValue = Double.MinValue;
         // Min-Max表示の時
         if (_Settings.CellTempMinMax) {
            dValue = base.GetValueMax();
         } else {
            List<IWaveData> listWave;
            double dY;
            bool[] arrayEnable;

            foreach (IWaveDataCollection collection in _Collection) {
               // 全データリストの取得
               listWave = GetAllWaveDataList(collection);
               foreach (IWaveData wave in listWave) {
                  // 有効な温度に対してループ
                  arrayEnable = _Settings.CellTempEnable;
                  // The same index reads CellTempEnable and dCellTemperature, so each sample's
                  // temperature array must be at least as long as the enable array.
                  for (int cell = 0; cell < arrayEnable.Length; cell++) {
                     if (arrayEnable[cell]) {
                        // 温度取得
                        dY = wave.dCellTemperature[cell];
                        // 最大値の計算
                        if (!CResolution.CheckValue(dY)) {
                           dValue = Math.Max(dValue, dY);
                        }
                     }
                  }
               }
            }
         }
         return dValue;
      }

      /// <summary>
      /// Ｙ座標最少値計算
      /// </summary>
      /// <returns>Ｙ座標最少値</returns>
      protected override double GetValueMin() {
         // Mirrors GetValueMax: it starts at Double.MaxValue, which comes back unchanged when no
         // enabled cell has a reading that passes CheckValue.
         double dValue = Double.MaxValue;
         // Min-Max表示の時
         if (_Settings.CellTempMinMax) {
            dValue = base.GetValueMin();
         } else {
            List<IWaveData> listWave;
            double dY;
            bool[] arrayEnable;

            foreach (IWaveDataCollection collection in _Collection) {
               // 全データリストの取得
               listWave = GetAllWaveDataList(collection);
               foreach (IWaveData wave in listWave) {
                  // 有効な温度に対してループ
                  arrayEnable = _Settings.CellTempEnable;
                  for (int cell = 0; cell < arrayEnable.Length; cell++) {
                     if (arrayEnable[cell]) {
                        // 温度取得
                        dY = wave.dCellTemperature[cell];
                        // 最少値の計算
                        if (!CResolution.CheckValue(dY)) {
                           dValue = Math.Min(dValue, dY);
                        }
                     }
                  }
               }
            }
         }
         return dValue;
      }

      /// <summary>
      /// 指定コレクションを描画する
      /// </summary>
      /// <param name="graphics">描画オブジェクト</param>
      /// <param name="axisX">X軸</param>
      /// <param name="collection">描画するコレクション</param>
      /// <returns>マウスポインタ用パラメタ(無い場合はnull)</returns>
      protected override List<CMousePickParam> DrawOneCollection(Graphics graphics, IAxisX axisX, IWaveDataCollection collection) {
         // The same settings flag that chose the range calculation picks the renderer here, so the
         // axis range and the drawn lines always use the same mode.
         List<CMousePickParam> listMousePickParam;
         // Min-Maxの時
         if (_Settings.CellTempMinMax) {
            listMousePickParam = DrawOneCollectionMinMax(graphics, axisX, collection, _Plotter, _Color);
         } else {
            // 1cell単位
            listMousePickParam = DrawOneCollectionCell(graphics, axisX, collection, _Plotter, _Color);
         }
         return listMousePickParam;
      }

      /// <summary>
      /// 指定コレクションを描画する(1セル単位表示)
      /// </summary>
      /// <param name="g">描画オブジェクト</param>
      /// <param name="x">X軸</param>
      /// <param name="collection">描画するコレクション</param>
      /// <param name="plotter">プロッタ</param>
      /// <param name="color">基底となる色</param>
      /// <returns>マウスポインタ用パラメタ(無い場合はnull)</returns>
      protected List<CMousePickParam> DrawOneCollectionCell(Graphics g, IAxisX x, IWaveDataCollection collection, CWavePlotter plotter, Color color) {
         List<CMousePickParam> listParam = new List<CMousePickParam>();

         CMousePickParam param;

         // 通常表示
         List<Dictionary<PointF, IWaveData>> listPlot;
         bool[] arrayEnable = _Settings.CellTempEnable;
         // One pick parameter per enabled cell, named by the caption plus GetCellId(cell), so a
         // hover can tell the cells apart.
         for (int cell = 0; cell < arrayEnable.Length; cell++) {
            if (arrayEnable[cell]) {
               param = new CMousePickParam();
               param.Y = this;
               param.AxisName = string.Format("{0} {1}", _Caption, GetCellId(cell));

               // Collections that are hidden or not marked NormalData draw nothing, and the count
               // check below then drops their parameter.
               if (collection.EnableWave && collection.NormalData) {
                  // 描画する直線郡リストを作成する
                  listPlot = CreatePlotListCell(collection.WaveData, _Plotter, x, cell);
                  param.PlotList = listPlot;

                  // 直線郡リストを使って描画する
                  foreach (Dictionary<PointF, IWaveData> plot in listPlot) {
                     // 直線郡リスト描画
                     DrawWave(g, plot, _Color, _Settings.LineWidth, _LineOption);
                  }
               }
               // Only cells that produced at least one run are reported, so the returned list can
               // be empty but is never null.
               if (0 < param.PlotList.Count || 0 < param.PlotListHs.Count) { 
                  listParam.Add(param);
               }
            }
         }
         return listParam;
      }

      /// <summary>
      /// 描画する直線郡リストを作成する(1セル単位)
      /// </summary>
      /// <param name="data">波形データ</param>
      /// <param name="plotter">プロッタ</param>
      /// <param name="axisX">Ｘ軸</param>
      /// <returns>描画する直線郡リスト</returns>
      private List<Dictionary<PointF, IWaveData>> CreatePlotListCell(List<IWaveData> data, CWavePlotter plotter, IAxisX axisX, int cell) {
         PointF ptf;
         PointF ptfPrev = PointF.Empty;
         double dX;
         double dY;
         // Each dictionary is one continuous run keyed by screen point; when two samples land on
         // the same point, the first sample is kept.
         List<Dictionary<PointF, IWaveData>> listPlot = new List<Dictionary<PointF, IWaveData>>();
         Dictionary<PointF, IWaveData> dicPlot = new Dictionary<PointF, IWaveData>();

         try {
            foreach (IWaveData single in data) {
               // X is the X axis's key value. A sample whose X or Y fails CheckValue, or whose X
               // lies outside the X axis range, is skipped entirely and does not update ptfPrev.
               dX = axisX.GetKeyDataMin(single);
               dY = single.dCellTemperature[cell];

               // データが無効な場合は描かない
               if (CResolution.CheckValue(dX) || axisX.RangeMin > dX || axisX.RangeMax < dX || CResolution.CheckValue(dY)) {
                  continue;
               }

               // Both values are turned into axis ratios first, and the plotter maps the ratio
               // pair to a point in the drawing area.
               ptf = plotter.CnvValueToPointF(axisX.GetRatio(dX), GetRatio(dY));

               // 上下限から外れている場合は新たに直線郡を作成する
               if (_Range.Min > dY || _Range.Max < dY) {
                  // ディクショナリに直線郡が存在すれば追加する
                  if (0 < dicPlot.Count) {
                     // 外れたポイントも追加
                     if (!dicPlot.ContainsKey(ptf)) {
                        dicPlot.Add(ptf, single);
                     }
                     // A Y outside _Range closes the open run with that point included, so the
                     // line reaches the edge; with no run open, the point only becomes ptfPrev.
                     // With range 0–50 and Y values 10, 20, 60, 30, the runs are {10, 20, 60} and
                     // {60, 30}.
                     listPlot.Add(dicPlot);
                     dicPlot = new Dictionary<PointF, IWaveData>();
                  }
               } else {
                  // 新たに開始される時は
                  // 外れる直前のデータもリストに入れる
                  if (dicPlot.Count == 0 && !ptfPrev.IsEmpty && !dicPlot.ContainsKey(ptfPrev)) {
                     // A run that reopens after an out-of-range point starts from that previous
                     // point, so the line re-enters from the edge; that key is paired with the
                     // current sample.
                     dicPlot.Add(ptfPrev, single);
                  }
                  // 最大～最少の値の間なので追加する
                  if (!dicPlot.ContainsKey(ptf)) {
                     dicPlot.Add(ptf, single);
                  }
               }
               // Every plotted sample, in range or not, becomes the previous point for the next
               // one.
               ptfPrev = ptf;
            }
            // 残っているディクショナリを追加
            if (0 < dicPlot.Count) {
               // The last run is still open after the loop, so it is added here.
               listPlot.Add(dicPlot);
            }
         } catch (Exception ex) {
            // On any exception the runs already closed are returned and the open run is dropped.
            Program.Logger.Error(ex);
         }
         return listPlot;
      }
   }
}
