/*
 * Prepares and draws the graph views of measured result data (profile, life, VI and efficiency)
 * through a GraphDrawer, shifts and zooms their Y axes, and writes the selected columns of one
 * result to an Excel workbook. The shared state that ties these together is
 * userDefInfo.Info.SelectedGraphColumnList, where slot 0 is the X axis and slots 1 to 4 are the Y
 * axes. PreDraw rewrites that list for most graph kinds, and CreateGraphCustomData, the export
 * helpers and the profile axis methods read it. A draw pass runs PreDraw to clear the surface and
 * set up the axes, then DrawOneWave or FillWaveRange for each wave, and each of these rebuilds the
 * per-slot line settings first. GraphContorolCenter must be assigned before Init, LifeData or
 * UserDefInfo, because each of them reaches into its wave memory, and Init must run before any
 * drawing, because it creates the drawer.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using PfxControl;
using Excel = Microsoft.Office.Interop.Excel;
using MelmeVo;
using ResultModel;

namespace BxGraphViewer
{
    /// <summary>
    /// The class is not declared partial, so the fields used here without a declaration
    /// (graphDrawer, graphDataCreator, graphCustomData) come from BaseGraphControler. Implementing
    /// IGVObservable means observers registered with AddObserver receive every event passed to
    /// NotifyObservers.
    /// </summary>
    public class GraphViewerGraphController: BaseGraphControler, IGVObservable
    {
        #region private フィールド
        /// <summary>
        /// LifeのPFXデータ
        /// </summary>
        private LifeData lifeData;

        /// <summary>
        /// Set only by the LifeData setter, and only when the assigned value is non-null, so
        /// assigning null keeps the previous Pfx. Exposed read-only through Pfx.
        /// </summary>
        private Pfx2500 _Pfx = null;
        
        /// <summary>
        /// Observers in registration order; NotifyObservers calls UpDate on each in that order.
        /// Nothing filters duplicates, so an observer added twice receives every event twice.
        /// </summary>
        private List<IGVObserver> ElementList;

        /// <summary>
        /// Only stored and returned through MaxCount; no method in this class reads it.
        /// </summary>
        private int _MaxCount = 0;
        
        // life
        private BindingSource _bsLife = null;

        /// <summary>
        /// Its Info.SelectedGraphColumnList decides which column each graph slot shows: index 0 for
        /// X, indexes 1 to 4 for the four Y axes. The move and zoom methods rely on this when they
        /// read the entry at yAxisIndex + 1.
        /// </summary>
        private UserDefineInfo userDefInfo;

        /// <summary>
        /// Reachable only through OverLapList; overlap colors are taken from the wave memory's
        /// OverLapInfosProfile instead.
        /// </summary>
        private List<OverLapInfo> overLapList;

        /// <summary>
        /// Centerコントロール
        /// </summary>
        private WaveDispAreaController _WaveDispAreaController;

        /// <summary>
        /// サンプリング開始
        /// </summary>
        private bool bSampling = false;
        #endregion private フィールド

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GraphViewerGraphController()
        {
            // Only the observer list is created here. Every other reference stays null until Init
            // and the property setters run, and _WaveDispAreaController in particular must be set
            // through GraphContorolCenter before Init, LifeData or UserDefInfo are used.
            ElementList = new List< IGVObserver >();
        }
        #endregion コンストラクタ

        #region 初期化
        /// <summary>
        /// Stores the settings and life data and creates a new GraphDrawer, replacing any scale
        /// lists the previous drawer held. It then hands the form info and data creator to the wave
        /// memory, so data lookups there use the same settings as the drawing here.
        /// </summary>
        public void Init(UserDefineInfo userDefInfo, LifeData lifeData)
        {
            this.userDefInfo = userDefInfo;
            // Assigned through the property rather than the field, so the wave memory also
            // receives the life data and _Pfx picks up its Pfx.
            this.LifeData = lifeData;
            
            // All draw, axis move and zoom methods go through this instance, so none of them can
            // run before Init.
            graphDrawer = new GraphDrawer();
            
            // データ作成
            this.graphDataCreator.LifeData = lifeData;

            // データ検索用
            this._WaveDispAreaController.WaveMemory.FormInfo = this.userDefInfo.Info;
            // From here on the wave memory builds its data with the same creator that was given
            // the life data just above.
            this._WaveDispAreaController.WaveMemory.DataCreator = this.graphDataCreator;
        }

        #endregion
        
        private bool _HiddnNormalSpeed = false;
        
        #region Drawメソッド
        /// <summary>
        /// 指定された1周期のWAVE描画
        /// </summary>
        /// <param name="graphics">グラフィック描画オブジェクト</param>
        /// <param name="drawData">コメントが入るクラス</param>
        /// <param name="plot"></param>
        /// <returns>true:成功　false:失敗</returns>
        public bool DrawOneWave(Graphics graphics, OneWaveDrawData drawData, GraphDrawingPlotInfo plot)
        {
            //成功フラグ
            Boolean flag = false;

            // A null drawData is the only case that returns false. Every other path reaches the
            // final return true, even when the Y column is NONE and nothing is drawn.
            if (drawData == null) return flag;

            // A wave whose Y column is NONE draws nothing at all, not even sampling or HS data.
            if (SelectedColumn.NONE != drawData.YName)
            {
                UserDefineInfo tempDefInfo = new UserDefineInfo();
                
                // Rebuilds graphCustomData so that CustomDataList index i holds the line settings
                // for slot i of SelectedGraphColumnList. SetColorToCustomData and the drawer index
                // into it by slot.
                CreateGraphCustomData(this.userDefInfo.Custom);
                tempDefInfo.Info = this.userDefInfo.Info;
                // The column-ordered custom data is cloned, so overlap recoloring does not change
                // the shared profile settings.
                tempDefInfo.Custom = graphCustomData.Clone();
                
                //Overlap時の色変更
                if (plot != null)
                {
                    // A non-null plot marks a wave drawn as an overlap of several results, so its
                    // line color comes from that result's overlap entry rather than from the
                    // profile settings.
                    this.SetColorToCustomData(tempDefInfo, plot);
                }

                // 正規化速度データを更新
                if (!_HiddnNormalSpeed && !Program.formGraphViewer.HiddenNormal)
                {
                    // The normal wave is drawn only when both this controller's HiddnNormalSpeed
                    // and the main form's HiddenNormal are false. The last argument is true only
                    // for calls made without a plot.
                    graphDrawer.DrawOneWave(tempDefInfo, drawData, graphics, (plot == null));
                }

                // Sampling marks are drawn only on graphs whose X axis is time, and only while
                // StartSampling is true.
                if (bSampling && drawData.XName == SelectedColumn.TIME)
                {
                    // データサンプリング
                    graphDrawer.DrawSampling(tempDefInfo, drawData, graphics);
                }

                // HS data is drawn after the normal wave, and only when both HS lists exist and
                // are non-empty.
                if (this.IsDrawHsData(drawData))
                {
                    for (int i = 0; i < drawData.XHsDataList.Count; i++)
                    {
                        // The loop runs over the X list's count and reads the Y list at the same
                        // index, so YHsDataList needs at least as many entries as XHsDataList.
                        // Pairs where either side is null are skipped.
                        if (drawData.XHsDataList[i] != null
                         && drawData.YHsDataList[i] != null)
                        {
                            // HSデータをDATAに差し替え
                            drawData.XDataList = drawData.XHsDataList[i];
                            // drawData is changed in place. After the loop its XDataList and
                            // YDataList hold the last non-null HS pair, not the data the caller
                            // passed in.
                            drawData.YDataList = drawData.YHsDataList[i];
                            graphDrawer.DrawOneWave(tempDefInfo, drawData, graphics);
                            // データサンプリング
                            graphDrawer.DrawSampling(tempDefInfo, drawData, graphics);
                            // DrawSampling above is called without checking the flag, so later HS
                            // pairs in this loop still get sampling marks. Clearing the flag only
                            // affects the time-axis check in later calls, until StartSampling is
                            // set to true again.
                            bSampling = false;
                        }
                    }
                }
            }

            // Reached whether or not anything was drawn.
            return true;
        }


        /// <summary>
        /// HSデータ描画：X軸・Y軸のHSデータが存在するか判定
        /// HSデータが存在したらtrue、存在しなかったらfalse
        /// </summary>
        /// <returns></returns>
        private bool IsDrawHsData(OneWaveDrawData drawData)
        {
            // Starts as true and becomes false if either list is null or empty. The two lists do
            // not need to be the same length for this check to pass.
            bool retValue = true;

            // Y軸のHSデータがない
            if (drawData.YHsDataList == null)
            {
                retValue = false;
            }
            else if(drawData.YHsDataList.Count <= 0)
            {
                retValue = false;
            }
            // X軸のHSデータがない
            else if (drawData.XHsDataList == null)
            {
                retValue = false;
            }
            else if (drawData.XHsDataList.Count <= 0)
            {
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// 指定されたデータ参照範囲と基準時間から各グラフの最大値・最小値を描画する
        /// </summary>
        /// <param name="graphics">グラフィック描画オブジェクト</param>
        /// <param name="drawData">コメントが入るクラス</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool FillWaveRange(Graphics graphics, OneWaveDrawData drawData)
        {
            // Prepares the line settings the same way DrawOneWave does, but with no overlap
            // recoloring and without drawing the normal wave. drawData is not checked for null
            // here.
            UserDefineInfo tempDefInfo = new UserDefineInfo();
            
            this.CreateGraphCustomData(this.userDefInfo.Custom);
            tempDefInfo.Info = this.userDefInfo.Info;
            // A clone, so any changes the drawer makes do not reach the shared graphCustomData.
            tempDefInfo.Custom = graphCustomData.Clone();

            // Same rule as in DrawOneWave: sampling marks appear only for a time X axis while the
            // flag is set.
            if (this.bSampling && drawData.XName == SelectedColumn.TIME)
            {
                // データサンプリング
                this.graphDrawer.DrawSampling(tempDefInfo, drawData, graphics);
            }

            // HSデータの処理
            if (this.IsDrawHsData(drawData))
            {
                // Same HS pass as in DrawOneWave, including the in-place replacement of drawData's
                // lists and the clearing of bSampling.
                for (int i = 0; i < drawData.XHsDataList.Count; i++)
                {
                    if (drawData.XHsDataList[i] != null
                     && drawData.YHsDataList[i] != null)
                    {
                        // HSデータをDATAに差し替え
                        drawData.XDataList = drawData.XHsDataList[i];
                        drawData.YDataList = drawData.YHsDataList[i];
                        graphDrawer.DrawOneWave(tempDefInfo, drawData, graphics);
                        // データサンプリング
                        graphDrawer.DrawSampling(tempDefInfo, drawData, graphics);
                        bSampling = false;
                    }
                }
            }

            // The range is filled last, after any HS waves. If HS pairs were drawn, drawData now
            // carries the last HS pair's lists.
            graphDrawer.FillWaveRange(tempDefInfo, drawData, graphics);
            
            // Always true; failures show up as exceptions, not as a return value.
            return true;
        }

        /// <summary>
        /// 指定された1周期のWAVE描画
        /// </summary>
        /// <param name="graphics">グラフィック描画オブジェクト</param>
        /// <param name="drawData">コメントが入るクラス</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool DrawOneWave(Graphics graphics, OneWaveDrawData drawData)
        {
            // Passing a null plot means no overlap recoloring, and the drawer's last argument in
            // the main overload becomes true.
            return this.DrawOneWave(graphics, drawData, null);
        }

        /// <summary>
        /// CurrentNo picks the overlapped result's entry in OverLapInfosProfile, and CurrentYNo
        /// picks both the slot in CustomDataList and which of that entry's four colors to use.
        /// Example: CurrentYNo 2 with CurrentNo 1 gives slot 2 the second entry's Color2.
        /// </summary>
        private void SetColorToCustomData(UserDefineInfo tempDefInfo, GraphDrawingPlotInfo plot)
        {
            switch (plot.CurrentYNo)
            {
                case 1:
                    tempDefInfo.Custom.CustomDataList[plot.CurrentYNo].LineColor
                        = this._WaveDispAreaController.WaveMemory.OverLapInfosProfile[plot.CurrentNo].Color1;
                    break;
                case 2:
                    tempDefInfo.Custom.CustomDataList[plot.CurrentYNo].LineColor
                        = this._WaveDispAreaController.WaveMemory.OverLapInfosProfile[plot.CurrentNo].Color2;
                    break;
                case 3:
                    tempDefInfo.Custom.CustomDataList[plot.CurrentYNo].LineColor
                        = this._WaveDispAreaController.WaveMemory.OverLapInfosProfile[plot.CurrentNo].Color3;
                    break;
                // Every CurrentYNo other than 1, 2 or 3, including 0 and 4, takes Color4.
                default:
                    tempDefInfo.Custom.CustomDataList[plot.CurrentYNo].LineColor
                        = this._WaveDispAreaController.WaveMemory.OverLapInfosProfile[plot.CurrentNo].Color4;
                    break;
            }
        }
        
        /// <summary>
        /// 描画前チェック
        /// </summary>
        /// <param name="size">画像サイズ</param>
        /// <param name="graphics">グラフィック描画オブジェクト</param>
        /// <param name="element">描画するエレメント</param>
        /// <returns></returns>
        public bool PreDraw(Size size, Graphics graphics, GVElement element)
        {
            // The surface is cleared with the profile background color before any check, so every
            // false return below still leaves a cleared surface.
            graphics.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            
            // A missing overlap list returns false without drawing a message; an empty list draws
            // the NO_DATA message.
            if (this._WaveDispAreaController.WaveMemory.OverLapInfosProfile == null)
            {
                return false;
            }

            if (0 >= this._WaveDispAreaController.WaveMemory.OverLapInfosProfile.Count)
            {
                // The x and y passed here are the top-left corner of the text, so the message
                // starts at the center of the area rather than being centered on it.
                graphics.DrawString( msgtxt.NO_DATA, new Font("Verdana", 10),
                                    new SolidBrush(Properties.Settings.Default.AxisColor),
                                    size.Width / 2, size.Height / 2);
                return false;
            }
            
            AxisValueData axis;
            // Each branch picks where the axis data comes from and, for most graph kinds, rewrites
            // SelectedGraphColumnList. CreateGraphCustomData, the Excel export and the profile
            // axis methods read that list afterwards.
            if (GVElement.Profile2 == element)
            {
                // Profile2 returns false on a missing axis without drawing the NO_DATA message,
                // unlike the other branches.
                axis = this._WaveDispAreaController.WaveMemory.GetAxisDrawData2Profile();
                if (axis == null)
                {
                    return false;
                }
                // Profile2 always puts time on the X axis, followed by the four profile Y columns.
                this.userDefInfo.Info.SelectedGraphColumnList.Clear();
                this.userDefInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.TIME);
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(0));
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(1));
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(2));
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(3));
                
            }
            else if (GVElement.FormLife == element || GVElement.Life == element)
            {
                // Life and FormLife keep whatever column list is already there;
                // UpdateLifeSelectedColumn fills such a list from the life form's data.
                axis = this._WaveDispAreaController.WaveMemory.GetAxisDrawDataLife();
                
            }
            else if (GVElement.VI == element)
            {
                // The VI graph takes its axis from the VI panel's column list. It puts current on
                // the X axis and reads entries 1 to 4 of that list, so the list must hold at least
                // five entries.
                axis = this._WaveDispAreaController.WaveMemory.GetAxisDrawDataVI(Program.formGraphViewer.UiVI.ColumnList);
                this.userDefInfo.Info.SelectedGraphColumnList.Clear();
                this.userDefInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.CURRENT);
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.formGraphViewer.UiVI.ColumnList[1]);
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.formGraphViewer.UiVI.ColumnList[2]);
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.formGraphViewer.UiVI.ColumnList[3]);
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.formGraphViewer.UiVI.ColumnList[4]);
            }
            else if (GVElement.FormEfficient == element || GVElement.Efficient == element)
            {
                // Like Life, the efficiency graphs keep the existing column list.
                axis = this._WaveDispAreaController.WaveMemory.GetAxisDrawDataEfficient();
                
            }
            else
            {
                // For every other element, XAXsisSelect decides the X column: 1 gives Ah capacity,
                // 2 gives Wh capacity, and any other value gives time.
                axis = this._WaveDispAreaController.WaveMemory.GetAxisDrawData();
                this.userDefInfo.Info.SelectedGraphColumnList.Clear();
                if (1 == Program.tmProfileCustom.XAXsisSelect)
                {
                    this.userDefInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.CAPACITY_AH);
                }
                else if (2 == Program.tmProfileCustom.XAXsisSelect)
                {
                    this.userDefInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.CAPACITY_WH);
                }
                else
                {
                    this.userDefInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.TIME);
                }
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(0));
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(1));
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(2));
                this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(3));
            }

            // A null axis from the Life, VI, Efficient or default branches ends here with the
            // NO_DATA message.
            if (axis == null)
            {
                graphics.DrawString(msgtxt.NO_DATA, new System.Drawing.Font("Verdana", 10),
                                    new SolidBrush(Properties.Settings.Default.AxisColor),
                                    size.Width / 2, size.Height / 2);
                return false;
            }

            UserDefineInfo info = new UserDefineInfo();

            // The line settings here are built from the global profile customization, not from
            // this controller's userDefInfo.Custom as in the draw methods. They are still arranged
            // in this controller's column order.
            this.CreateGraphCustomData(Program.tmProfileCustom.UserDefineInfo.Custom);
            info.Info = this.userDefInfo.Info;
            // Not a clone: the drawer gets graphCustomData itself, so the next
            // CreateGraphCustomData call rebuilds the same list it refers to.
            info.Custom = this.graphCustomData;

            // The method returns true only after the drawer has been set up for this size and this
            // Graphics object.
            graphDrawer.InitializationOFGraphViewer(info, axis, size, graphics);
            return true;
        }


        /// <summary>
        /// Sets the same column order as the Profile2 branch of PreDraw (time, then the four
        /// profile columns) without fetching any axis data.
        /// </summary>
        public void SetProfileSelectItem()
        {
            this.userDefInfo.Info.SelectedGraphColumnList.Clear();
            this.userDefInfo.Info.SelectedGraphColumnList.Add(SelectedColumn.TIME);
            this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(0));
            this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(1));
            this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(2));
            this.userDefInfo.Info.SelectedGraphColumnList.Add(Program.tmProfileCustom.GetSelectedColumn(3));
        }

        #endregion Drawメソッド
        
        #region SelectedColumnの更新

        /// <summary>
        /// Writes slots 1 to 4 from the names shown in the four Y selectors and leaves slot 0 (the
        /// X column) unchanged. Any exception is swallowed and gives false, and slots written
        /// before the failure stay changed.
        /// </summary>
        public bool UpdateSelectedColumn(FormSelectInfo formInfo)
        {
            bool retValue = false;
            try
            {
                formInfo.SelectedGraphColumnList[1] = this.SearchSelectedColumnFromColumnName(this._WaveDispAreaController.YName1);
                formInfo.SelectedGraphColumnList[2] = this.SearchSelectedColumnFromColumnName(this._WaveDispAreaController.YName2);
                formInfo.SelectedGraphColumnList[3] = this.SearchSelectedColumnFromColumnName(this._WaveDispAreaController.YName3);
                formInfo.SelectedGraphColumnList[4] = this.SearchSelectedColumnFromColumnName(this._WaveDispAreaController.YName4);

                retValue = true;
            }
            catch (Exception)
            {
            }

            return retValue;
        }


        /// <summary>
        /// Compares the name exactly against each selector label. Any name that matches none of
        /// them, null included, gives NONE.
        /// </summary>
        private SelectedColumn SearchSelectedColumnFromColumnName(string columnName)
        {
            SelectedColumn retValue = SelectedColumn.NONE;

            if (msgtxt.CMB_Voltage.Equals(columnName))
            {
                retValue = SelectedColumn.VOLTAGE;
            }
            else if (msgtxt.CMB_Current.Equals(columnName))
            {
                retValue = SelectedColumn.CURRENT;
            }
            else if (msgtxt.CMB_Temperature.Equals(columnName))
            {
                retValue = SelectedColumn.TEMP;
            }
            else if (msgtxt.CMB_Power.Equals(columnName))
            {
                retValue = SelectedColumn.POWER;
            }
            else if (msgtxt.CMB_Capacity_Ah.Equals(columnName))
            {
                retValue = SelectedColumn.CAPACITY_AH;
            }
            else if (msgtxt.CMB_Capacity_Wh.Equals(columnName))
            {
                retValue = SelectedColumn.CAPACITY_WH;
            }
            else if (msgtxt.CMB_SOC_Mesure.Equals(columnName))
            {
                retValue = SelectedColumn.SOC;
            }
            else if (msgtxt.CMB_SOC_BMS.Equals(columnName))
            {
                retValue = SelectedColumn.SOCBMS;
            }
            else if (msgtxt.CMB_CellVoltage.Equals(columnName))
            {
                retValue = SelectedColumn.CELL_VOLTAGE;
            }
            else if (msgtxt.CMB_CellTemperature.Equals(columnName))
            {
                retValue = SelectedColumn.CELL_TEMP;
            }
            else
            {
                retValue = SelectedColumn.NONE;
            }
            return retValue;
        }

        /// <summary>
        /// 耐久グラフの表示項目の更新
        /// </summary>
        /// <param name="info"></param>
        public void UpdateLifeSelectedColumn(FormSelectInfo info)
        {
            // If any entry of the life form's draw data is null, the method returns without
            // changing anything. Otherwise entry 0 gives the X column and each entry i gives slot
            // i + 1, so info's list needs one more slot than the array has entries.
            OneWaveDrawData[] drawData = Program.fmLife.OneWaveDrawData;

            foreach(OneWaveDrawData item in drawData)
            {
                if (item == null)
                {
                    return;
                }
            }
            info.SelectedGraphColumnList[0] = drawData[0].XName;
            for (int i = 0; i < drawData.Length; i++)
            {
                info.SelectedGraphColumnList[i + 1] = drawData[i].YName;
            }
        }
        
        /// <summary>
        /// 効率グラフの表示項目の更新
        /// </summary>
        /// <param name="info"></param>
        public void UpdateEfficientSelectedColumn(FormSelectInfo info)
        {
            // Same mapping as UpdateLifeSelectedColumn, using the efficiency form's draw data.
            OneWaveDrawData[] drawData = Program.fmEff.OneWaveDrawData;
            
            foreach (OneWaveDrawData item in drawData)
            {
                if (item == null)
                {
                    return;
                }
            }
            info.SelectedGraphColumnList[0] = drawData[0].XName;
            for (int i = 0; i < drawData.Length; i++)
            {
                info.SelectedGraphColumnList[i + 1] = drawData[i].YName;
            }
        }
        #endregion SelectedColumnの更新

        #region バックアップ 
        /// <summary>
        /// ウエーブメモリのバックアップ
        /// </summary>
        public void BackupWaveMemory()
        {
            // Saves the current wave memory, so RollbackWaveDraw can later tell which results were
            // added after this point.
            this._WaveDispAreaController.BackupWaveMemory();
        }

        /// <summary>
        /// ウエーブメモリをバックアップから復帰
        /// </summary>
        public void RollbackWaveDraw(Size size, Graphics graphics)
        {
            // Results are not removed. Every result past the backup's count has its wave and
            // legend turned off. Example: with 3 results backed up and 5 present, indexes 3 and 4
            // are disabled.
            List<B3kResultFile> backupResults = this._WaveDispAreaController.GetBackupResults();
            List<B3kResultFile> results = this._WaveDispAreaController.GetResultDatas();
            // If either list is missing, nothing is changed.
            if (backupResults == null || results == null)
            {
                return;
            }
            int save = backupResults.Count;
            int inspection = results.Count;
            for (int i = save; i < inspection; i++)
            {
                this._WaveDispAreaController.ChangeWaveEnabled(i, false);
                this._WaveDispAreaController.ChangeLegendEnabled(i, false);
            }
        }
        #endregion

        #region Utility

        #region GraphCustomDataの生成

        /// <summary>
        /// Clears the list first, so a null custom leaves graphCustomData with no line entries but
        /// with the axis and grid values it had before.
        /// </summary>
        public void CreateGraphCustomData(GraphCustomData custom)
        {
            graphCustomData.CustomDataList.Clear();
            if (custom == null)
            {
                return;
            }
            // The slot order always comes from this controller's userDefInfo, even when custom is
            // the global profile customization, as in PreDraw.
            List<SelectedColumn> CutomSelect = this.userDefInfo.Info.SelectedGraphColumnList;

            graphCustomData.AxisColor = custom.AxisColor;
            graphCustomData.GridColor = custom.GridColor;
            graphCustomData.GraphBackColor = custom.GraphBackColor;
            graphCustomData.GridSpaceXLine = custom.GridSpaceXLine;
            graphCustomData.GridSpaceYLine = custom.GridSpaceYLine;
            graphCustomData.GridDivXLine = custom.GridDivXLine;
            graphCustomData.GridDivYLine = custom.GridDivYLine;

            LineCustomData newLineCustom = new LineCustomData();

            // One entry per slot, looked up in custom.CustomDataList by the column's enum value.
            // Example: [TIME, VOLTAGE, NONE, CURRENT, NONE] gives custom[(int)TIME],
            // custom[(int)VOLTAGE], blank, custom[(int)CURRENT], blank.
            foreach (SelectedColumn selectColumn in CutomSelect)
            {
                if (SelectedColumn.NONE != selectColumn)
                {
                    this.graphCustomData.CustomDataList.Add(custom.CustomDataList[(int)selectColumn]);
                }
                else
                {
                    // Every NONE slot gets the same blank LineCustomData instance created above.
                    this.graphCustomData.CustomDataList.Add(newLineCustom);
                }
            }
        }

        #endregion

        #region OutputExcelFile用のメソッド
        /// <summary>
        /// Starts Excel through interop, writes a header row at A1 and the current result's values
        /// from A2 downward, then saves to the dialog's file name. Only the save is inside the try,
        /// so its COM errors are shown in a message box, and the finally block always closes the
        /// workbook and quits Excel.
        /// </summary>
        public void OutputExcelFile(SaveFileDialog sfd)
        {
            Excel.Application excel = new Excel.Application();
            Excel.Workbooks workbooks = excel.Workbooks;
            Excel.Workbook workbook = workbooks.Add();
            Excel.Sheets sheets = workbook.Worksheets;
            Excel.Worksheet worksheet = (Excel.Worksheet)sheets[1];
            Excel.Range range;
            // The header count equals GetColumnCount, which is also the column count of the array
            // GetColumnValues builds, so headers and values line up.
            string[] headers = this.GetColumnHeaders();
            range = worksheet.get_Range("A1", System.Type.Missing);
            // A range one row high and one cell per header, so assigning the string array fills
            // the header row from left to right.
            range = range.get_Resize(1, headers.Length);
            range.Value2 = headers;
            ReleaseComObject(range);
            B3kResultFile b3k = this._WaveDispAreaController.GetResultData();

            string[,] allValues = this.GetColumnValues(b3k);
            // Total cells divided by the column count gives the number of samples. Example: 600
            // cells over 6 headers is 100 data rows, written to rows 2 through 101.
            int row = allValues.Length / headers.Length;
            int column = headers.GetLength(0);
            range = worksheet.get_Range("A2", System.Type.Missing);
            range = range.get_Resize(row, column);
            range.Value2 = allValues;
            ReleaseComObject(range);

            try
            {
                object missing = System.Type.Missing;

                // Saves in the xlWorkbookNormal format. Any SaveAs argument given as missing falls
                // back to Excel's own default.
                workbook.SaveAs(
                    sfd.FileName,
                    Excel.XlFileFormat.xlWorkbookNormal,
                    missing, missing, missing,
                    missing,
                    Excel.XlSaveAsAccessMode.xlNoChange,
                    Excel.XlSaveConflictResolution.xlUserResolution,
                    true,
                    missing, missing, true);
            }
            catch (System.Runtime.InteropServices.COMException comEX)
            {
                MessageBox.Show(comEX.Message);
            }
            finally
            {
                // Closing with false discards unsaved changes without asking, so when the save
                // failed no file is written.
                workbook.Close(false, System.Type.Missing, System.Type.Missing);
                workbooks.Close();

                // Each interop object is released before Quit, and the application object is
                // released last.
                ReleaseComObject(worksheet);
                ReleaseComObject(sheets);
                ReleaseComObject(workbook);
                ReleaseComObject(workbooks);

                excel.Quit();//これで終了できます
                ReleaseComObject(excel);
            }
        }

        /// <summary>
        /// Releases one of Excel's COM objects. Objects that are no COM objects (the managed Excel
        /// stand-in where Excel is not installed) need no release.
        /// </summary>
        private static void ReleaseComObject(object o)
        {
            if (System.Runtime.InteropServices.Marshal.IsComObject(o))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
        }

        /// <summary>
        /// カラム数を取得する
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private int GetColumnCount(FormSelectInfo info)
        {
            // Counts the slots that are not NONE, then swaps each selected cell column's single
            // slot for its real width: 2 in min/max mode, otherwise the number of true flags.
            // Example: [TIME, VOLTAGE, CELL_VOLTAGE, CELL_TEMP, NONE], with min/max voltage and 3
            // temperature flags set, gives 4 + (3 - 1) + (2 - 1) = 7.
            int colCount = 0;
            for(int i = 0; i < info.SelectedGraphColumnList.Count; i++)
            {
                if (info.SelectedGraphColumnList[i] != SelectedColumn.NONE)
                {
                    colCount++;
                }
            }

            int cellvoltColumnCount = 0;
            if (info.CellVoltOnlyMinMax)
            {
                cellvoltColumnCount = 2;
            }
            else
            {
                for (int i = 0; i < info.DrawCellVolt.Length; i++)
                {
                    if (info.DrawCellVolt[i])
                    {
                        cellvoltColumnCount++;
                    }
                }
            }

            int cellTempColumnCount = 0;
            if (info.CellTempOnlyMinMax)
            {
                cellTempColumnCount = 2;
            }
            else
            {
                for (int i = 0; i < info.DrawCellTemp.Length; i++)
                {
                    if (info.DrawCellTemp[i])
                    {
                        cellTempColumnCount++;
                    }
                }
            }
            // The minus one removes the slot already counted for the cell column in the first
            // loop.
            if (info.SelectedGraphColumnList.Contains(SelectedColumn.CELL_TEMP))
            {
                colCount = colCount + cellTempColumnCount - 1;
            }
            if (info.SelectedGraphColumnList.Contains(SelectedColumn.CELL_VOLTAGE))
            {
                colCount = colCount + cellvoltColumnCount - 1;
            }

            return colCount;
        }

        /// <summary>
        /// The plain columns come first, in list order. Then comes the cell-voltage block, then the
        /// cell-temperature block, which is the same order GetColumnValues fills the value columns.
        /// </summary>
        private string[] GetColumnHeaders()
        {
            FormSelectInfo info = this.userDefInfo.Info;
            int columnHeaderCount = 0;
            int columnCount = GetColumnCount(info);
            string[] columnHeaderValues = new string[columnCount];
            for (int i = 0; i < info.SelectedGraphColumnList.Count; i++)
            {
                // The plain columns get their headers here, in the order GetColumnValues writes
                // their values.
                switch (info.SelectedGraphColumnList[i])
                {
                    case SelectedColumn.TIME:
                        columnHeaderValues[columnHeaderCount] = "Time";
                        columnHeaderCount++;
                        break;
                    case SelectedColumn.CHARGE_DISCHARGE_COUNT:
                        columnHeaderValues[columnHeaderCount] = "Cycle";
                        columnHeaderCount++;
                        break;
                    case SelectedColumn.VOLTAGE:
                        columnHeaderValues[columnHeaderCount] = "Voltage";
                        columnHeaderCount++;
                        break;
                    case SelectedColumn.CURRENT:
                        columnHeaderValues[columnHeaderCount] = "Current";
                        columnHeaderCount++;
                        break;
                    case SelectedColumn.TEMP:
                        columnHeaderValues[columnHeaderCount] = "Temperature";
                        columnHeaderCount++;
                        break;
                    case SelectedColumn.POWER:
                        columnHeaderValues[columnHeaderCount] = "Power";
                        columnHeaderCount++;
                        break;
                    case SelectedColumn.CAPACITY_AH:
                        columnHeaderValues[columnHeaderCount] = "Capacity[Ah]";
                        columnHeaderCount++;
                        break;
                    case SelectedColumn.CAPACITY_WH:
                        columnHeaderValues[columnHeaderCount] = "Capacity[Wh]";
                        columnHeaderCount++;
                        break;
                    case SelectedColumn.SOC:
                        columnHeaderValues[columnHeaderCount] = "SOC";
                        columnHeaderCount++;
                        break;
                    case SelectedColumn.SOCBMS:
                        columnHeaderValues[columnHeaderCount] = "SOC(BMS)";
                        columnHeaderCount++;
                        break;
                }
            }

            if (info.SelectedGraphColumnList.Contains(SelectedColumn.CELL_TEMP)
             || info.SelectedGraphColumnList.Contains(SelectedColumn.CELL_VOLTAGE))
            {
                // Both cell blocks loop over the length of DrawCellTemp.
                int allLineCount = info.DrawCellTemp.Length;//最大鎖数

                if (info.CellVoltOnlyMinMax)
                {
                    columnHeaderValues[columnHeaderCount] = "Cell Voltage_MAX";
                    columnHeaderCount++;
                    columnHeaderValues[columnHeaderCount] = "Cell Voltage_MIN";
                    columnHeaderCount++;
                }
                else
                {
                    for (int i = 0; i < allLineCount; i++)
                    {
                        string voltCell = null;
                        // Adding an int to a null string gives a plain text label. Index i becomes
                        // (i / 4 + 1) "-" (i % 4 + 1), so index 0 is "1-1" and index 5 is "2-2".
                        voltCell = voltCell + (i / 4 + 1) + "-" + (i % 4 + 1);

                        if (info.DrawCellVolt[i])
                        {
                            columnHeaderValues[columnHeaderCount] = "Cell Voltage" + voltCell;
                            columnHeaderCount++;
                        }
                    }
                }
                // In min/max mode the temperature block has exactly two columns, MAX then MIN;
                // otherwise it has one column per true flag in DrawCellTemp.
                if (info.CellTempOnlyMinMax)
                {
                    columnHeaderValues[columnHeaderCount] = "Cell Temperature_MAX";
                    columnHeaderCount++;
                    columnHeaderValues[columnHeaderCount] = "Cell Temperature_MIN";
                    columnHeaderCount++;
                }
                else
                {
                    for (int i = 0; i < allLineCount; i++)
                    {
                        string voltCell = null;
                        voltCell = voltCell + (i / 4 + 1) + "-" + (i % 4 + 1);

                        if (info.DrawCellTemp[i])
                        {
                            columnHeaderValues[columnHeaderCount] = "Cell Temperature" + voltCell;
                            columnHeaderCount++;
                        }
                    }
                }
            }
            return columnHeaderValues;
        }

        /// <summary>
        /// Builds one row per monitor sample and fills the columns from left to right. values_row
        /// is the next free column, not a row. The interval runs from the first sample's elapsed
        /// time to the last one's, so each column covers the whole result.
        /// </summary>
        private string[,] GetColumnValues(B3kResultFile result)
        {
            int xAxisIndex = Program.tmProfileCustom.XAXsisSelect;
            int values_row = 0;
            FormSelectInfo info = this.userDefInfo.Info;
            int columnCount = GetColumnCount(info);

            string[,] allValues = new string[result.MonDataes.Count, columnCount];
            List<float> interval = new List<float>();
            interval.Add(result.MonDataes[0].fElapsedTime);
            interval.Add(result.MonDataes[result.MonDataes.Count - 1].fElapsedTime);
            
            StringBuilder value = new StringBuilder();

            for (int i = 0; i < info.SelectedGraphColumnList.Count; i++)
            {
                SelectedColumn column = info.SelectedGraphColumnList[i];
                // Cell columns are left for the block below and NONE slots are skipped, so
                // values_row moves forward exactly once per header written by GetColumnHeaders'
                // switch.
                if (column != SelectedColumn.CELL_VOLTAGE && column != SelectedColumn.CELL_TEMP
                    && SelectedColumn.NONE != column)
                {
                    List<float> values = this.graphDataCreator.GetProfileData(
                                                result, column, 0, interval, 0, xAxisIndex);

                    if (column == SelectedColumn.TIME)
                    {
                        // Elapsed seconds become H:MM:SS.S, with hours not padded. Example: 3725.5
                        // gives hour 1, minute 2 and second 5.5, which is written as "1:02:05.5".
                        for(int j = 0; j < values.Count; j++)
                        {
                            int hour = 0;
                            int minute = 0;
                            float second = 0f;

                            float sixt = values[j];
                            // The cast happens before the division, so hours come from integer
                            // division of the whole seconds.
                            hour = (int)sixt / 3600;
                            minute = (int)(sixt % 3600) / 60;
                            second = (sixt % 3600) % 60;

                            value.Append(hour);
                            value.Append(":");
                            value.Append(minute.ToString("00"));
                            value.Append(":");
                            value.Append(second.ToString("00.0"));

                            allValues[j, values_row] = value.ToString();
                            // Resetting the length reuses the one builder for every cell instead
                            // of creating a new one each time.
                            value.Length = 0;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < values.Count; j++)
                        {
                            // float.ToString() uses the current culture, so the decimal separator
                            // follows the machine's settings.
                            allValues[j, values_row] = values[j].ToString();
                        }
                    }
                    values_row++;
                }
            }

            #region セル数
            // Cell columns are written after all the plain columns, voltage before temperature,
            // each either as a max and min pair or one column per flagged cell.
            if (info.SelectedGraphColumnList.Contains(SelectedColumn.CELL_TEMP)
             || info.SelectedGraphColumnList.Contains(SelectedColumn.CELL_VOLTAGE))
            {
                int allLineCount = info.DrawCellTemp.Length;//最大鎖数
                if (info.CellVoltOnlyMinMax)
                {
                    List<float> values = this.graphDataCreator.GetProfileCellMax(result, SelectedColumn.CELL_VOLTAGE, interval, xAxisIndex);
                    this.AddValuesToAllValuesArray(allValues, values, values_row);
                    values_row++;
                    values = this.graphDataCreator.GetProfileCellMin(result, SelectedColumn.CELL_VOLTAGE, interval, xAxisIndex);
                    this.AddValuesToAllValuesArray(allValues, values, values_row);
                    values_row++;
                }
                else
                {
                    for (int i = 0; i < allLineCount; i++)
                    {
                        if (info.DrawCellVolt[i])
                        {
                            List<float> values = this.graphDataCreator.GetProfileData(result, SelectedColumn.CELL_VOLTAGE, i, interval, 0, xAxisIndex);

                            this.AddValuesToAllValuesArray(allValues, values, values_row);
                            values_row++;
                        }
                    }
                }
                if (info.CellTempOnlyMinMax)
                {
                    List<float> values = this.graphDataCreator.GetProfileCellMax(result, SelectedColumn.CELL_TEMP, interval, xAxisIndex);
                    this.AddValuesToAllValuesArray(allValues, values, values_row);
                    values_row++;
                    values = this.graphDataCreator.GetProfileCellMin(result, SelectedColumn.CELL_TEMP, interval, xAxisIndex);
                    this.AddValuesToAllValuesArray(allValues, values, values_row);
                    values_row++;
                }
                else
                {
                    for (int i = 0; i < allLineCount; i++)
                    {
                        if (info.DrawCellTemp[i])
                        {
                            List<float> values = this.graphDataCreator.GetProfileData(result, SelectedColumn.CELL_TEMP, i, interval, 0, xAxisIndex);

                            this.AddValuesToAllValuesArray(allValues, values, values_row);
                            values_row++;
                        }
                    }
                }
            }
            #endregion
            return allValues;
        }

        /// <summary>
        /// Writes the values from row 0 down in column headerCount and returns the same array,
        /// which the callers here ignore.
        /// </summary>
        private string[,] AddValuesToAllValuesArray(string[,] allValues, List<float> values, int headerCount)
        {
            for (int row = 0; row < values.Count; row++)
            {
                allValues[row, headerCount] = values[row].ToString();
            }
            return allValues;
        }
        #endregion
        
        #endregion Utility
        
        #region Life用メソッド
        
        /// <summary>
        /// Converts a pixel X position to time using the scale the drawer set up in its last
        /// initialization.
        /// </summary>
        public float GetTimeFromPoint(int x)
        {
            return this.graphDrawer.GetTimeFromPoint(x);
        }

        public GraphDrawer GetGraphDrawer()
        {
            return this.graphDrawer;
        }
        #endregion Life用メソッド
        
        #region MovementOfYAxis

        /// <summary>
        /// Returns 0 when no overlap list exists yet, so callers do not need to check for null.
        /// </summary>
        public int GetResultCount()
        {
            if (this._WaveDispAreaController.WaveMemory.OverLapInfosProfile != null)
            {
                return this._WaveDispAreaController.WaveMemory.OverLapInfosProfile.Count;
            }
            return 0;
        }

        /// <summary>
        /// Shifts one profile Y axis by a fifth of its scale interval. The interval list is read at
        /// yAxisIndex + 1, while the max and min lists are read at yAxisIndex. The new fixed range
        /// is written both to the global profile line settings and to the profile range table.
        /// </summary>
        public void MovementOfYAxis(bool upDown, int yAxisIndex)
        {
            List<OverLapInfo> overLapInfos = this._WaveDispAreaController.WaveMemory.OverLapInfosProfile;
            if (overLapInfos == null)
            {
                return;
            }
            if (0 >= overLapInfos.Count)
            {
                return ;
            }

            float max = this.graphDrawer.GraphScaleLevelInfo.MaxScaleOfYAxisList[yAxisIndex];
            float min = this.graphDrawer.GraphScaleLevelInfo.MinScaleOfYAxisList[yAxisIndex];
            float baseScale, scale;
            // baseScale keeps the interval with its sign intact, and it is stored unchanged as the
            // axis scale interval further down.
            baseScale = scale = this.graphDrawer.GraphScaleLevelInfo.ScaleIntervaList[yAxisIndex + 1];

            if (false == upDown)
            {
                scale = -baseScale;
            }
            // Worked steps: interval 2 gives 0.4 and is kept; 0.3 gives 0.06 and snaps to 0.1;
            // 0.04 gives 0.008 and snaps to 0.01; 7 gives 1.4 and is truncated to 1. Values above
            // 0.1 and below 1 are kept as they are.
            float ScaleInterval = scale / 5;

            if (Math.Abs(ScaleInterval) <= 0.01f)
            {
                // A step of exactly zero is not negative, so the direction flag decides whether it
                // becomes +0.01 or -0.01.
                if (ScaleInterval < 0)
                {
                    ScaleInterval = -0.01f;
                }
                else
                {
                    if (upDown)
                    {
                        ScaleInterval = 0.01f;
                    }
                    else
                    {
                        ScaleInterval = -0.01f;
                    }
                }
            }
            else if (Math.Abs(ScaleInterval) <= 0.1f)
            {
                if (ScaleInterval < 0)
                {
                    ScaleInterval = -0.1f;
                }
                else
                {
                    if (upDown)
                    {
                        ScaleInterval = 0.1f;
                    }
                    else
                    {
                        ScaleInterval = -0.1f;
                    }
                }
            }
            else if (Math.Abs(ScaleInterval) >= 1)
            {
                // Truncation moves toward zero, so -1.4 becomes -1.
                int temp = (int)ScaleInterval;
                ScaleInterval = (float)temp;
            }
            
            max += ScaleInterval;
            min += ScaleInterval;

            // The NONE check comes after the shift has been worked out, but nothing is stored when
            // the slot is empty.
            int graphType = (int)this.userDefInfo.Info.SelectedGraphColumnList[yAxisIndex + 1];
            if ((int)SelectedColumn.NONE == graphType)
            {
                return;
            }

            // CustomDataの データセット
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].IsAutoRange = RangeMode.RM_FIX;
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].AxisMax = max;
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].AxisMin = min;
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].AxisScaleMode = false;
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].AxisScaleInterval = baseScale;

            // Maps the column to its position in the range table; see GetMonMinMaxIndex.
            int monMinMaxIndex = this.GetMonMinMaxIndex(this.userDefInfo.Info.SelectedGraphColumnList[yAxisIndex + 1]);

            Program.tmProfileCustom.Range[monMinMaxIndex].AutoManual = false;
            Program.tmProfileCustom.Range[monMinMaxIndex].Max = max;
            Program.tmProfileCustom.Range[monMinMaxIndex].Min = min;
            Program.tmProfileCustom.Range[monMinMaxIndex].Scale = baseScale;
        }

        /// <summary>
        /// Rounds to one decimal place, with halves going away from zero. 1.25 becomes (int)13.0
        /// and then 1.3, and -1.25 becomes -1.3. Zero takes the else branch, and (int)(-0.5) is 0.
        /// </summary>
        private float Rund01(float x)
        {
            float retValue;
            int maxInt;

            if (x > 0.0f)
            {
                maxInt = (int)(x * 10 + 0.5f);
            }
            else
            {
                maxInt = (int)(x * 10 - 0.5f);
            }
            retValue = maxInt;
            retValue = retValue / 10;
            return retValue;
        }
        #endregion
        
        /// <summary>
        /// YAxisの最大最小リストをクリアする
        /// </summary>
        public void ClearMaxScaleOfYAxisList()
        {
            // After this, ZoomOfYAxis returns without doing anything until the drawer fills these
            // lists again.
            this.graphDrawer.GraphScaleLevelInfo.MaxScaleOfYAxisList.Clear();
            this.graphDrawer.GraphScaleLevelInfo.MinScaleOfYAxisList.Clear();
        }
        
        #region ZoomOfYAxis
        /// <summary>
        /// Y軸のズーム処理
        /// </summary>
        /// <param name="zoomType">true=ZoomIn</param>
        /// <param name="yAxisIndex">処理対象のインデックス</param>
        public void ZoomOfYAxis(bool zoomType, int yAxisIndex, B3kResultFile b3k)
        {
            // Zooms a profile Y axis around a center point, then rounds both bounds to 0.1. The
            // center is the midpoint of the result's own min and max when max is greater than min,
            // and otherwise the midpoint of the current axis.
            float max, min, center, dif, difCenter, tempMax, tempMin;

            int graphType = (int)this.userDefInfo.Info.SelectedGraphColumnList[yAxisIndex + 1];

            // Both scale lists must hold an entry for this axis, or nothing changes.
            if(this.graphDrawer.GraphScaleLevelInfo.MaxScaleOfYAxisList.Count <= yAxisIndex)
            {
                return;
            }

            if (this.graphDrawer.GraphScaleLevelInfo.MinScaleOfYAxisList.Count <= yAxisIndex)
            {
                return;
            }

            int monMinMaxIndex = this.GetMonMinMaxIndex(this.userDefInfo.Info.SelectedGraphColumnList[yAxisIndex + 1]);
            max = this.graphDrawer.GraphScaleLevelInfo.MaxScaleOfYAxisList[yAxisIndex];
            min = this.graphDrawer.GraphScaleLevelInfo.MinScaleOfYAxisList[yAxisIndex];
            tempMax = max;
            tempMin = min;

            if (b3k.MonMinMax.dMax[monMinMaxIndex] > b3k.MonMinMax.dMin[monMinMaxIndex])
            {
                //最大最小反映後の目盛り
                center = (b3k.MonMinMax.dMax[monMinMaxIndex] + b3k.MonMinMax.dMin[monMinMaxIndex]) / 2;
            }
            else
            {
                center = (max + min) / 2;
            }

            // Example: axis 0 to 10 with data between 2 and 6 gives center 4 and dif 6. Zoom in
            // then gives 1 to 7, and zoom out gives -8 to 16.
            dif = Math.Abs(max - center);
            difCenter = dif / 2;

            if (zoomType)
            {
                //ZoomIn
                max = center + difCenter;
                min = center - difCenter;   
            }
            else
            {
                //ZoomOut
                max = center + Math.Max(dif * 2, 0.05F);
                // Zooming out always reaches at least 0.05 on each side of the center, even when
                // the old range was zero wide.
                min = center - Math.Max(dif * 2, 0.05F);
            }
            min = this.Rund01(min);
            max = this.Rund01(max);
            // Rounded values are compared as text. If zooming out left both bounds unchanged, they
            // are widened by 0.1 so the axis still changes visibly.
            if (tempMax.ToString().Equals(max.ToString()) 
             && tempMin.ToString().Equals(min.ToString()) && false == zoomType)
            {
                //同じ数字になったら、最大最小を0.1広げる
                min = min - 0.1f;
                max = max + 0.1f;
            }

            // CustomDataの データセット
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].IsAutoRange = RangeMode.RM_FIX;
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].AxisMax = max;
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].AxisMin = min;
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].AxisScaleMode = false;
            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].Round();

            // The life data's range is updated only when life data exists, and it copies the
            // bounds after Round() has been applied.
            if (this.lifeData != null)
            {
                this.lifeData.MonMinMax.Range[monMinMaxIndex].AutoManual = false;
                this.lifeData.MonMinMax.Range[monMinMaxIndex].Max = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].AxisMax;
                this.lifeData.MonMinMax.Range[monMinMaxIndex].Min = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[graphType].AxisMin;
            }
        }
        #endregion
        
        #region MovementOfYAxisLife
        /// <summary>
        /// Y軸の移動処理
        /// </summary>
        /// <param name="upDown">上昇：true, 下降:false</param>
        /// <param name="index">Index</param>
        public void MovementOfYAxisLife(bool upDown, int index)
        {
            // index is compared with NONE's numeric value, so it indexes this controller's
            // CustomDataList by column value. The whole range moves by a tenth of its span.
            // Example: 0 to 50 becomes 5 to 55 going up.
            if ((int)SelectedColumn.NONE == index)
            {
                return;
            }
            
            float max = this.userDefInfo.Custom.CustomDataList[index].AxisMax;
            float min = this.userDefInfo.Custom.CustomDataList[index].AxisMin;
            float tempScale = (max - min) / 10; 
            
            if (upDown)
            {
                max = max + tempScale;
                min = min + tempScale;
            }
            else
            {
                max = max - tempScale;
                min = min - tempScale;
            }
            // Unlike the profile methods, this changes this controller's own customization and
            // sets AxisScaleMode to true.
            this.userDefInfo.Custom.CustomDataList[index].IsAutoRange = RangeMode.RM_FIX;
            this.userDefInfo.Custom.CustomDataList[index].AxisMax = max;
            this.userDefInfo.Custom.CustomDataList[index].AxisMin = min;
            this.userDefInfo.Custom.CustomDataList[index].AxisScaleMode = true;
        }
        #endregion
        
        #region ZoomOfYAxisLife
        /// <summary>
        /// Y軸のズーム処理
        /// </summary>
        /// <param name="zoomType">true=ZoomIn</param>
        /// <param name="index">処理対象のインデックス</param>
        public void ZoomOfYAxisLife(bool zoomType, int index)
        {
            // Makes the axis symmetric around zero. The larger absolute bound is stepped through
            // GetNext's 1-2-5 table. Example: -30 to 12 uses 30, so zoom in gives -20 to 20 and
            // zoom out gives -50 to 50.
            if ((int)SelectedColumn.NONE == index)
            {
                return;
            }
            
            float max = this.userDefInfo.Custom.CustomDataList[index].AxisMax;
            float min = this.userDefInfo.Custom.CustomDataList[index].AxisMin;

            if (Math.Abs(min) <= Math.Abs(max))
            {
                max = Math.Abs(max);
            }
            else 
            {
                max = Math.Abs(min);
            }

            max = GetNext(zoomType, max);
            min = -max;
            
            this.userDefInfo.Custom.CustomDataList[index].IsAutoRange = RangeMode.RM_FIX;
            this.userDefInfo.Custom.CustomDataList[index].AxisMax = max;
            this.userDefInfo.Custom.CustomDataList[index].AxisMin = min;
            this.userDefInfo.Custom.CustomDataList[index].AxisScaleMode = true;
        }
        #endregion

        #region ZoomOfYAxisIV
        /// <summary>
        /// Y軸のズーム処理
        /// </summary>
        /// <param name="zoomType">true=ZoomIn</param>
        /// <param name="index">処理対象のインデックス</param>
        public void ZoomOfYAxisIV(bool zoomType, int index, B3kResultFile b3k)
        {
            // Passes half the current span to the drawer's zoom step and makes the result
            // symmetric around zero. It then moves the range to the result's VI center voltage,
            // rounded to 0.1, and rounds both bounds again.
            if ((int)SelectedColumn.NONE == index)
            {
                return;
            }
            
            float max = this.userDefInfo.Custom.CustomDataList[index].AxisMax;
            float min = this.userDefInfo.Custom.CustomDataList[index].AxisMin;


            if (zoomType)
            {
                max = this.graphDrawer.GraphScaleLevelInfo.ZoomInOfYAxis((max - min) / 2);
            }
            else
            {
                max = this.graphDrawer.GraphScaleLevelInfo.ZoomOutOfYAxis((max - min) / 2);
            }
            min = -max;
            
            // Without a result, nothing is stored, so the axis stays as it was.
            if (null == b3k)
            {
                return;
            }
            float center_volt = b3k.GetVICenterVolt();
            center_volt = this.Rund01(center_volt);
            // Example: a zoomed half-span of 0.5 and a center of 3.74, which rounds to 3.7, give
            // an axis of 3.2 to 4.2.
            min = min + center_volt;
            max = max + center_volt;
            min = this.Rund01(min);
            max = this.Rund01(max);
            
            this.userDefInfo.Custom.CustomDataList[index].IsAutoRange = RangeMode.RM_FIX;
            this.userDefInfo.Custom.CustomDataList[index].AxisMax = max;
            this.userDefInfo.Custom.CustomDataList[index].AxisMin = min;
            this.userDefInfo.Custom.CustomDataList[index].AxisScaleMode = true;
        }

        #endregion

        #region その他
        /// <summary>
        /// Zoom in (true) returns the largest table value strictly below x, and zoom out returns
        /// the smallest strictly above it. Example: 20 gives 10 in and 50 out. When no value
        /// qualifies, the result is 1 for zoom in and 5000 for zoom out.
        /// </summary>
        private float GetNext(bool updown, float x)
        {
            float max = 1.0F;
            float[] data = {1, 2, 5, 10, 20, 50, 100, 200, 500, 1000, 2000, 5000};
            
            if (updown)
            {
                max = 1.0F;
                for (int i = data.Length - 1; i >= 0; i--)
                {
                    if (data[i] < x)
                    {
                        return data[i];
                    }
                }
            }
            else
            {
                max = 5000.0F;
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] > x)
                    {
                        return data[i];
                    }
                }
            }
            return max;
        }
        #endregion
        
        #region GetMonMinMaxIndex
        /// <summary>
        /// Maps a column to its position in the MonMinMax arrays and range tables. CELL_VOLTAGE and
        /// CELL_VOLTAGE_MAX share an index, and any column not listed, TIME and NONE included,
        /// gives -1.
        /// </summary>
        private int GetMonMinMaxIndex(SelectedColumn column)
        {
            int index = -1;
            SelectedColumn selcol = column;
            switch (selcol)
            {
                case SelectedColumn.VOLTAGE:
                    index = 1;
                    break;
                case SelectedColumn.CURRENT:
                    index = 2;
                    break;
                case SelectedColumn.TEMP:
                    index = 3;
                    break;
                case SelectedColumn.SOC:
                    index = 7;
                    break;
                case SelectedColumn.SOCBMS:
                    index = 8;
                    break;
                case SelectedColumn.POWER:
                    index = 4;
                    break;
                case SelectedColumn.CELL_TEMP:
                    index = 10;
                    break;
                case SelectedColumn.CELL_VOLTAGE:
                case SelectedColumn.CELL_VOLTAGE_MAX:
                    index = 9;
                    break;
                case SelectedColumn.CAPACITY_AH:
                    index = 5;
                    break;
                case SelectedColumn.CAPACITY_WH:
                    index = 6;
                    break;
                case SelectedColumn.CHAMBER_TEMP:
                    index = 16;
                    break;
                case SelectedColumn.VI_CHARGE:
                    index = 22;
                    break;
                case SelectedColumn.VI_DISCHARGE:
                    index = 20;
                    break;
            }
            return index;
        }
        #endregion

        /// <summary>
        /// Only stored and returned; this class does not use the binding source itself.
        /// </summary>
        public System.Windows.Forms.BindingSource BindingSourceLife
        {
            get { return this._bsLife; }
            set { this._bsLife = value; }
        }

        /// <summary>
        /// The wave memory always receives the new value, null included. _Pfx is replaced only when
        /// the value is non-null.
        /// </summary>
        public LifeData LifeData
        {
            get{ return lifeData; }
            set
            {
                lifeData = value;
                // Dereferences the wave display controller, so GraphContorolCenter must already be
                // set.
                this._WaveDispAreaController.WaveMemory.LifeData = lifeData;
                
                if (lifeData != null)
                {
                    this._Pfx = this.lifeData.Pfx;
                }
            }
        }

        public int MaxCount
        {
            get { return this._MaxCount; }
            set { this._MaxCount = value; }
        }

        /// <summary>
        /// Must be assigned before Init, LifeData or UserDefInfo, since each of them reaches into
        /// this controller's WaveMemory.
        /// </summary>
        public WaveDispAreaController GraphContorolCenter
        {
            get { return this._WaveDispAreaController; }
            set { this._WaveDispAreaController = value; }
        }

        public Pfx2500 Pfx
        {
            get { return this._Pfx; }
        }

        /// <summary>
        /// The setter only passes the new Info on to an existing wave memory. Unlike Init, it
        /// leaves the drawer and the data creator as they are.
        /// </summary>
        public ResultModel.UserDefineInfo UserDefInfo
        {
            get { return this.userDefInfo; }
            set 
            {
                this.userDefInfo = value;
                if (this._WaveDispAreaController.WaveMemory != null)
                {
                    this._WaveDispAreaController.WaveMemory.FormInfo = this.userDefInfo.Info;
                }
            }
        }

        public List<OverLapInfo> OverLapList
        {
            get { return this.overLapList; }
            set { this.overLapList = value; }
        }

        /// <summary>
        /// サンプリング権取得
        /// </summary>
        public bool StartSampling
        {
            // DrawOneWave and FillWaveRange set this back to false after drawing an HS pair, so
            // sampling must be requested again for each pass.
            get { return this.bSampling; }
            set { this.bSampling = value; }
        }

        /// <summary>
        /// When true, DrawOneWave skips the normal wave but still draws sampling marks and HS data.
        /// </summary>
        public bool HiddnNormalSpeed
        {
            get { return this._HiddnNormalSpeed; }
            set { this._HiddnNormalSpeed = value; }
        }
     
        #region IGVObservable メンバ

        /// <summary>
        /// Calls each observer in registration order and then resets the main form's cursor. An
        /// exception from an observer stops the loop before the cursor is reset; otherwise the
        /// method always returns true.
        /// </summary>
        public bool NotifyObservers( GraphEvent pfxEvent )
        {
            for ( int i = 0; i < ElementList.Count; i++ )
            {
                ElementList[ i ].UpDate( pfxEvent );
            }
            Program.formGraphViewer.Cursor = Cursors.Default;
            return true;
        }
        /// <summary>
        /// Appends to the end of the list, so observers are notified in the order they were added.
        /// </summary>
        public void AddObserver( IGVObserver element )
        {
            ElementList.Add( element );
        }
        #endregion
    }
}
