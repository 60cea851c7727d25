/*
 * Keeps the graph viewer's loaded test-result waves in memory. They are grouped into parallel
 * lists per tab: Profile, a second profile with its next-profile companion, and VI. Two shared
 * BindingSources are fed with the lists of whichever tab selectedTab names. Result and summary
 * data from the Life data are read lazily into number-indexed caches, while the Add and Change
 * methods append waves or replace the slot-0 wave in the tab lists and binding sources together.
 * Draw and axis methods reach the current tab through OverLapInfosProfile and
 * B3kResultFilesProfile and build OneWaveDrawData and AxisValueData through the injected
 * GraphDataCreator and FormSelectInfo, which must be set before those calls. SaveOverLapInfo and
 * LoadOverLapInfo write and read a file holding the Life file name, the three OverLapInfo lists
 * and the user definition, in that fixed order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Runtime.Serialization;
using ResultModel;
using MelmeVo;
using PfxControl;
using System.Runtime.Serialization.Formatters.Binary;

namespace BxGraphViewer
{
    public class WaveMemory
    {
        /// <summary>
        /// Supplies the selected graph columns (entry 0 is used as the X axis, later entries as Y
        /// axes) and the min/max-only flags; it stays null until the FormInfo property is set, and
        /// every draw and axis method dereferences it.
        /// </summary>
        private FormSelectInfo formInfo = null;     // 以下のDataCreatorで使用
        /// <summary>
        /// Does the actual data extraction and axis range searches; it is null until DataCreator is
        /// assigned, so the axis and draw methods need it set first.
        /// </summary>
        private GraphDataCreator dataCreator = null;

        /// <summary>
        /// Source for the two lazy caches below; GetResultData and GetB3kResult call it only for
        /// slots not yet filled.
        /// </summary>
        private LifeData lifeData = null;					// Life結果ファイル

        /// <summary>
        /// The file, summary and OverLapInfo lists of one tab are filled in step by the Add and
        /// Change methods, so index i in each refers to the same wave; MargeProfile and IndepOpen
        /// add to only some of them.
        /// </summary>
        private List<B3kResultFile> _B3kResultFilesProfile = null; // 重ね合わせの物理量グラフのProfile単体 
        private List<B3kResult> _B3kResultProfile = null; // 重ね合わせの波形サマリグラフのProfile単体
        private List<OverLapInfo> _OverLapInfoProfile = null; // 重ね合わせの波形情報(Profile)

        /// <summary>
        /// Filled by BackupWaveMemory and handed out through BackupResultFiles and
        /// BackupOverLapInfo only while tab 0 is selected.
        /// </summary>
        private List<B3kResultFile> _BackupProfileResultFiles = null; // ProfileをBackup(重ね合わせの物理量グラフのProfile単体)
        private List<OverLapInfo> _BackupProfileOverLapInfo = null; // ProfileをBackup（重ね合わせの波形情報(Profile)）
        
        private List<B3kResultFile> _B3kResultFiles2Profile = null; // 重ね合わせの物理量グラフの別のProfile(都合上Profile2)
        private List<B3kResult> _B3kResult2Profile = null; // 重ね合わせの波形サマリグラフの別のProfile(都合上Profile2)
        private List<OverLapInfo> _OverLapInfo2Profile = null; // 重ね合わせの波形情報(別のProfile(都合上Profile2))

        /// <summary>
        /// These have no OverLapInfo or binding-source rows; GetDrawData appends their data to
        /// Profile2 plots and GetAxisDrawData2Profile adds their X extent.
        /// </summary>
        private List<B3kResultFile> _B3kResultFilesNextProfile = null; // NextSocグラフ(OCVグラフ)重ね合わせの物理量グラフの次のProfile単体
        private List<B3kResult> _B3kResultNextProfile = null; // NextSocグラフ(OCVグラフ)重ね合わせの波形サマリグラフの前のProfile用

        private List<B3kResultFile> _B3kResultFilesVI = null; // 重ね合わせの物理量グラフの単体
        private List<B3kResult> _B3kResultVI = null; // 重ね合わせの波形サマリグラフの単体
        private List<OverLapInfo> _OverLapInfoVI = null; // 重ね合わせの波形情報(単体)

        /// <summary>
        /// Chooses which list set the properties and binding sources expose; only ChangeSelectedTab
        /// assigns it, and only with 0, 1 or 3, so tabs 2 and 4 never become current.
        /// </summary>
        private int selectedTab = 0;     // 選択されたタブ

        /// <summary>
        /// Sized by InitMemory and filled on demand; a null slot means that number has not been
        /// read yet.
        /// </summary>
        private B3kResultFile[] WMB3kResultFiles = null;			// メモリに展開した時系列データ(番号添字がLifeファイルのB3k番号と一致する
        private B3kResult[] WMB3kResult = null;						// メモリに展開したサマリデータ(空も含む)

        /// <summary>
        /// Shared with the UI and holds the OverLapInfo rows of the current tab only;
        /// ChangeSelectedTab and MakeBindingSource rebuild it from the tab lists.
        /// </summary>
        private BindingSource _bsOver = null;
        /// <summary>
        /// Holds the B3kResult rows of the current tab, kept at the same positions as _bsOver by
        /// the Add and Change methods.
        /// </summary>
        private BindingSource _bsResult = null;

        private bool _EnableRest = true;		// Restを表示するかどうか

        /// <summary>
        /// Files opened by path through IndepOpen, apart from the Life data; InitMemory and
        /// CloseMemory leave this list untouched.
        /// </summary>
        private List<B3kResultFile> _IndepB3kResultFiles = null; // 単体読み込み

        /// <summary>
        /// Indexed directly by the yItem numbers passed to the Add, Change, IndepOpen and SetYName
        /// methods, so valid indexes are 0 through 13.
        /// </summary>
        private string[] _YName = null;												// Y軸の項目名の一覧表

        /// <summary>
        /// Polarity value copied into each file returned by GetResultData and into every listed
        /// file by the CurrPol setter.
        /// </summary>
        private int _CurrPol = 0;

        /// <summary>
        /// 書き出し用に座標系の情報を吐く
        /// </summary>
        /// <returns></returns>
        public AxisValueData GetAxisDrawData()
        {
            // Collects the result file behind each OverLapInfo of the current tab, then lets the
            // data creator fill one axis range covering all of them for the selected columns.
            AxisValueData axis = new AxisValueData();
            List<B3kResultFile> resultFiles = new List<B3kResultFile>();
            foreach (OverLapInfo info in OverLapInfosProfile)
            {
                resultFiles.Add(info.B3kResultFile);
            }
            dataCreator.SearchAllAxisMinMax(resultFiles, formInfo.SelectedGraphColumnList, axis);
            return axis;
        }
        /// <summary>
        /// 書き出し用に座標系の情報を吐く(2Profile用)
        /// </summary>
        /// <returns></returns>
        public AxisValueData GetAxisDrawData2Profile()
        {
            AxisValueData axis = new AxisValueData();
            AxisValueData axis2 = new AxisValueData();
            // Without a next profile there is no joined range, so callers get null rather than the
            // single-profile range.
            if (B3kResultFilesNextProfile.Count == 0)
            {
                return null;
            }
            // Both ranges are computed separately and merged into axis; the X maximum becomes
            // their sum, e.g. maxima of 3600 and 1800 give 5400.
            dataCreator.SearchAllAxisMinMax(B3kResultFilesProfile, formInfo.SelectedGraphColumnList, axis);
            dataCreator.SearchAllAxisMinMax(B3kResultFilesNextProfile, formInfo.SelectedGraphColumnList, axis2);
            axis.XMax += axis2.XMax;
            axis.XMin = axis.XMin >= axis2.XMin ? axis.XMin : axis2.XMin;
            // Each Y axis keeps the wider bound of the two: maxima 4.1 and 4.3 give 4.3, and in
            // the next loop minima 2.8 and 3.0 give 2.8; both loops index axis2 by axis's count,
            // so axis2 needs at least as many entries.
            for (int i = 0; i < axis.YMaxList.Count; i++)
            {
                axis.YMaxList[i] = axis.YMaxList[i] >= axis2.YMaxList[i] ? axis.YMaxList[i] : axis2.YMaxList[i];
            }
            for (int i = 0; i < axis.YMinList.Count; i++)
            {
                axis.YMinList[i] = axis.YMinList[i] <= axis2.YMinList[i] ? axis.YMinList[i] : axis2.YMinList[i];
            }
            return axis;
        }
        /// <summary>
        /// Builds a range from already prepared draw data: one Y max/min pair per series, and the X
        /// span taken from the first and last X value of the first series, which makes the first
        /// value the minimum and the last the maximum.
        /// </summary>
        private AxisValueData GetAxisDrawData(OneWaveDrawData[] drawDataArray)
        {
            AxisValueData axis = new AxisValueData();
            // One missing series makes the whole range unavailable, so callers receive null
            // instead of a partial range.
            foreach (OneWaveDrawData data in drawDataArray)
            {
                if (data == null)
                {
                    return null;
                }
            }
            // Example: two series with max/min 4.2/3.0 and 50/-50 give YMaxList [4.2, 50] and
            // YMinList [3.0, -50], in series order.
            for (int i = 0; i < drawDataArray.Length; i++)
            {
                axis.YMaxList.Add(drawDataArray[i].MaxValue);
                axis.YMinList.Add(drawDataArray[i].MinValue);
            }
            axis.XMax = drawDataArray[0].XDataList[drawDataArray[0].XDataList.Count - 1];
            axis.XMin = drawDataArray[0].XDataList[0];
            return axis;
        }
        /// <summary>
        /// LIFEサイクル
        /// </summary>
        /// <returns></returns>
        public AxisValueData GetAxisDrawDataLife()
        {
            // Uses the draw data already held by the Life form rather than any of this class's
            // lists.
            return GetAxisDrawData(Program.fmLife.OneWaveDrawData);
        }
        /// <summary>
        /// 効率特性
        /// </summary>
        /// <returns></returns>
        public AxisValueData GetAxisDrawDataEfficient()
        {
            return GetAxisDrawData(Program.fmEff.OneWaveDrawData);
        }
        /// <summary>
        /// VIトレース
        /// </summary>
        /// <returns></returns>
        public AxisValueData GetAxisDrawDataVI(List<SelectedColumn> columnList)
        {
            // Every VI series here comes from the one result file the graph controller currently
            // reports.
            B3kResultFile resultFile = Program.GraphViewerGraphController.GraphContorolCenter.GetResultData();
            OneWaveDrawData[] oneWaveDrawDataArray = null;
            // A NONE third column means a single Y series; column 1 picks charge when it is
            // VI_CHARGE and discharge for any other value, e.g. [x, VI_DISCHARGE, NONE] yields one
            // discharge series.
            if (columnList[2] == SelectedColumn.NONE)
            {
                oneWaveDrawDataArray = new OneWaveDrawData[1];
                if (columnList[1] == SelectedColumn.VI_CHARGE)
                {
                    oneWaveDrawDataArray[0] = resultFile.GetOneWaveDrawDataChg();
                    return GetAxisDrawData(oneWaveDrawDataArray);
                }
                else
                {
                    oneWaveDrawDataArray[0] = resultFile.GetOneWaveDrawDataDis();
                    return GetAxisDrawData(oneWaveDrawDataArray);
                }
            }
            else
            {
                // With two Y columns each slot is chosen the same way, so [x, VI_CHARGE,
                // VI_DISCHARGE] puts charge in slot 0 and discharge in slot 1, and the Y ranges
                // come back in that order.
                oneWaveDrawDataArray = new OneWaveDrawData[2];
                if (columnList[1] == SelectedColumn.VI_CHARGE)
                {
                    oneWaveDrawDataArray[0] = resultFile.GetOneWaveDrawDataChg();
                }
                else
                {
                    oneWaveDrawDataArray[0] = resultFile.GetOneWaveDrawDataDis();
                }
                if (columnList[2] == SelectedColumn.VI_CHARGE)
                {
                    oneWaveDrawDataArray[1] = resultFile.GetOneWaveDrawDataChg();
                    return GetAxisDrawData(oneWaveDrawDataArray);
                }
                else
                {
                    oneWaveDrawDataArray[1] = resultFile.GetOneWaveDrawDataDis();
                    return GetAxisDrawData(oneWaveDrawDataArray);
                }
            }
        }
        /// <summary>
        /// グラフ描画データを取得する
        /// </summary>
        /// <param name="plot">図・系列・セル番合</param>
        /// <param name="element">グラフ要素名</param>
        /// <returns></returns>
        public OneWaveDrawData GetDrawData(GraphDrawingPlotInfo plot, GVElement element)
        {
            // Builds the plain profile curve first; a null there, from an empty list or
            // out-of-range plot indexes, is passed straight back.
            OneWaveDrawData oneWaveData = CreateOneWaveData(plot, element);
            if (oneWaveData == null)
            {
                return oneWaveData;
            }
            // For Profile2 elements with a next profile loaded, the file with the same total cycle
            // number is fetched from the controller and its data appended to the curve, honoring
            // the user-defined cell min/max-only settings.
            if (element == GVElement.Profile2)
            {
                if (B3kResultNextProfile != null && 0 < B3kResultNextProfile.Count)
                {
                    uint totalNo = GraphDrawingPlotInfoToTotalNo(plot);
                    CreateOneWaveData(plot, element);
                    B3kResultFile resultFile = Program.GraphViewerGraphController.GraphContorolCenter.GetResultData2((int)totalNo);
                    bool cellVoltOnlyMinMax = Program.tmProfileCustom.UserDefineInfo.Info.CellVoltOnlyMinMax;
                    bool cellTempOnlyMinMax = Program.tmProfileCustom.UserDefineInfo.Info.CellTempOnlyMinMax;
                    dataCreator.Append2ProfileData(oneWaveData, resultFile, 0, cellVoltOnlyMinMax, cellTempOnlyMinMax);
                }
            }
            return oneWaveData;
        }
        /// <summary>
        /// グラフ描画データを取得する
        /// </summary>
        /// <param name="plot">図・系列・セル番合</param>
        /// <param name="element">グラフ要素名</param>
        /// <returns></returns>
        public OneWaveDrawData GetDrawDataVI(GraphDrawingPlotInfo plot, GVElement element, List<SelectedColumn> columnList)
        {
            // Same range checks as CreateOneWaveData, so an out-of-range plot returns null instead
            // of throwing.
            if (this.B3kResultFilesProfile == null)
            {
                return null;
            }
            if (plot.CurrentNo >= this.OverLapInfosProfile.Count)
            {
                return null;
            }
            if (plot.CurrentYNo >= this.formInfo.SelectedGraphColumnList.Count)
            {
                return null;
            }
            OneWaveDrawData oneWaveData = null;
            B3kResultFile resultFile = null;
            // The plot's Y column decides the curve: NONE gives an empty placeholder with TIME as
            // X, the two VI columns take discharge or charge data from the controller's current
            // result, and any other column leaves null.
            switch (columnList[plot.CurrentYNo])
            {
                case SelectedColumn.NONE:
                    oneWaveData = new OneWaveDrawData(SelectedColumn.TIME, SelectedColumn.NONE, 0.0F, 0.0F, null, null);
                    break;
                case SelectedColumn.VI_DISCHARGE:
                    resultFile = Program.GraphViewerGraphController.GraphContorolCenter.GetResultData();
                    oneWaveData = resultFile.GetOneWaveDrawDataDis();
                    break;
                case SelectedColumn.VI_CHARGE:
                    resultFile = Program.GraphViewerGraphController.GraphContorolCenter.GetResultData();
                    oneWaveData = resultFile.GetOneWaveDrawDataChg();
                    break;
            }
            return oneWaveData;
        }
        /// <summary>
        /// 総合サイクルNoを求める
        /// </summary>
        /// <param name="plot"></param>
        /// <returns></returns>
        private uint GraphDrawingPlotInfoToTotalNo(GraphDrawingPlotInfo plot)
        {
            // Maps the plot's overlap index to the file's total cycle number, which GetDrawData
            // uses to find the matching next-profile file.
            B3kResultFile result = this.OverLapInfosProfile[plot.CurrentNo].B3kResultFile;
            return result.B3kFileHeader.TotalCycle;
        }
        /// <summary>
        /// グラフ描画データを生成する
        /// </summary>
        /// <param name="plot">図・系列・セル番合</param>
        /// <param name="element">グラフ要素名</param>
        /// <returns></returns>
        private OneWaveDrawData CreateOneWaveData(GraphDrawingPlotInfo plot, GVElement element)
        {
            // Step number from the X-axis selection, passed unchanged to each profile extraction
            // call below.
            int stepNo = Program.tmProfileCustom.XAXsisSelect;
            List<float> xAxisRange = new List<float>();
            List<SelectedColumn> columnList = new List<SelectedColumn>();
            
            // Returns null when the current tab has no list, the plot index is past its entries,
            // or the Y index is past the selected columns.
            if (this.OverLapInfosProfile == null)
            {
                return null;
            }
            if (plot.CurrentNo >= this.OverLapInfosProfile.Count)
            {
                return null;
            }
            if (plot.CurrentYNo >= this.formInfo.SelectedGraphColumnList.Count)
            {
                return null;
            }
            // 横軸は設定を確かめる
            SelectedColumn column = formInfo.SelectedGraphColumnList[0];
            // The first selected column is the X axis; a fixed-range setting passes its AxisMin
            // and AxisMax as the X range, otherwise the range 0 to float.MaxValue is passed.
            if (Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)column].IsAutoRange == RangeMode.RM_FIX)
            {
                xAxisRange.Add(Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)column].AxisMin);
                xAxisRange.Add(Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)column].AxisMax);
            }
            else
            {
                xAxisRange.Add(0);
                xAxisRange.Add(float.MaxValue);
            }
            // Pairs the X column with this plot's Y column; the extraction calls below read their
            // columns from this list.
            columnList.Add(this.formInfo.SelectedGraphColumnList[0]);
            columnList.Add(this.formInfo.SelectedGraphColumnList[plot.CurrentYNo]);
            // プロファイル取得
            List<float> xDataList = this.dataCreator.GetProfileData(this.OverLapInfosProfile[plot.CurrentNo].B3kResultFile, columnList[0], plot.CurrentCellNo, xAxisRange, 0, stepNo);
            List<float> yDataList = null;
            List<float> yDataList2 = null;
            // For cell voltage or temperature in min/max-only mode the curve is the cell maximum,
            // with the cell minimum in YDataList2; otherwise one cell's data is taken by
            // CurrentCellNo and YDataList2 stays null.
            if (this.IsDrawMinMax(columnList[1]))
            {
                yDataList = this.dataCreator.GetProfileCellMax(this.OverLapInfosProfile[plot.CurrentNo].B3kResultFile, columnList[1], xAxisRange, stepNo);
                yDataList2 = this.dataCreator.GetProfileCellMin(this.OverLapInfosProfile[plot.CurrentNo].B3kResultFile, columnList[1], xAxisRange, stepNo);
            }
            else
            {
                yDataList = this.dataCreator.GetProfileData(this.OverLapInfosProfile[plot.CurrentNo].B3kResultFile, columnList[1], plot.CurrentCellNo, xAxisRange, 1, stepNo);
            }
            // Axis limits are searched over the whole file for the Y column and take no X range,
            // so they do not change with a fixed X range.
            float yAxisMax = dataCreator.SearchAxisMax(this.OverLapInfosProfile[plot.CurrentNo].B3kResultFile, this.formInfo.SelectedGraphColumnList[plot.CurrentYNo]);
            float yAxisMin = dataCreator.SearchAxisMin(this.OverLapInfosProfile[plot.CurrentNo].B3kResultFile, this.formInfo.SelectedGraphColumnList[plot.CurrentYNo]);
            OneWaveDrawData oneWaveData = new OneWaveDrawData(columnList[0], columnList[1], yAxisMax, yAxisMin, xDataList, yDataList);
            // The Hs lists use the same X range as the main lists but are extracted without the
            // step number.
            oneWaveData.XHsDataList = dataCreator.GetProfileHsData(this.OverLapInfosProfile[plot.CurrentNo].B3kResultFile, columnList[0], plot.CurrentCellNo, xAxisRange, 0);
            oneWaveData.YHsDataList = dataCreator.GetProfileHsData(this.OverLapInfosProfile[plot.CurrentNo].B3kResultFile, columnList[1], plot.CurrentCellNo, xAxisRange, 1);
            oneWaveData.YDataList2 = yDataList2;
            return oneWaveData;
        }
        /// <summary>
        /// Min/Maxを描くか判定
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public bool IsDrawMinMax(SelectedColumn column)
        {
            // Reads the flags from formInfo; any column other than CELL_VOLTAGE and CELL_TEMP
            // returns false whatever the flags say.
            bool drawMinMax = false;
            if (SelectedColumn.CELL_VOLTAGE == column)
            {
                if (this.formInfo.CellVoltOnlyMinMax)
                {
                    drawMinMax = true;
                }
            }
            if (SelectedColumn.CELL_TEMP == column)
            {
                if (this.formInfo.CellTempOnlyMinMax)
                {
                    drawMinMax = true;
                }
            }
            return drawMinMax;
        }

        /// <summary>
        /// 重ね合わせのFormInfoを取得する
        /// </summary>
        public FormSelectInfo FormInfo
        {
            get { return this.formInfo; }
            set { this.formInfo = value; }
        }
        /// <summary>
        /// 重ね合わせのDataCreatorを取得する
        /// </summary>
        public GraphDataCreator DataCreator
        {
            get { return this.dataCreator; }
            set { this.dataCreator = value; }
        }
        /// <summary>
        /// Keeps the two binding sources the UI displays, so every later Add, Change, Clear and tab
        /// switch edits what is on screen directly.
        /// </summary>
        public WaveMemory(BindingSource bsOver, BindingSource bsResult)
        {
            _bsOver = bsOver;
            _bsResult = bsResult;

            // All list fields are created here; later only LoadOverLapInfo and the NextProfile
            // property setters put other list objects in their place.
            _B3kResultFilesProfile = new List<B3kResultFile>();
            _B3kResultProfile = new List<B3kResult>();
            _OverLapInfoProfile = new List<OverLapInfo>();
            _IndepB3kResultFiles = new List<B3kResultFile>();

            _B3kResultFiles2Profile = new List<B3kResultFile>();
            _B3kResult2Profile = new List<B3kResult>();
            _OverLapInfo2Profile = new List<OverLapInfo>();

            _B3kResultFilesNextProfile = new List<B3kResultFile>();
            _B3kResultNextProfile = new List<B3kResult>();

            _B3kResultFilesVI = new List<B3kResultFile>();
            _B3kResultVI = new List<B3kResult>();
            _OverLapInfoVI = new List<OverLapInfo>();

            _BackupProfileResultFiles = new List<B3kResultFile>();
            _BackupProfileOverLapInfo = new List<OverLapInfo>();

            // The order fixes the yItem numbering: 0 is the none entry and 12 and 13 are charge
            // and discharge, with the text taken from the message resources.
            _YName = new string[14];
            _YName[0] = msgtxt.CMB_None;
            _YName[1] = msgtxt.CMB_Voltage;
            _YName[2] = msgtxt.CMB_Current;
            _YName[3] = msgtxt.CMB_Temperature;
            _YName[4] = msgtxt.CMB_Power;
            _YName[5] = msgtxt.CMB_Capacity_Ah;
            _YName[6] = msgtxt.CMB_Capacity_Wh;
            _YName[7] = msgtxt.CMB_SOC_Mesure;
            _YName[8] = msgtxt.CMB_SOC_BMS;
            _YName[9] = msgtxt.CMB_CellVoltage;
            _YName[10] = msgtxt.CMB_CellTemperature;
            _YName[11] = msgtxt.CMB_ChamberTemperature;
            _YName[12] = msgtxt.CMB_Charge;
            _YName[13] = msgtxt.CMB_DisCharge;

            // Start values come from the saved application settings and are pushed to each file
            // handed out by GetResultData.
            _EnableRest = Properties.Settings.Default.DrawRest;		 // REst
            _CurrPol = Properties.Settings.Default.CurrPol;       // 電流の極性
        }
        /// <summary>
        /// Empties every tab's lists and both binding sources and allocates fresh caches, dropping
        /// anything read before; backups and independently opened files are kept.
        /// </summary>
        public void InitMemory(int count)
        {
            _B3kResultFilesProfile.Clear();
            _B3kResultProfile.Clear();
            _OverLapInfoProfile.Clear();

            _B3kResultFiles2Profile.Clear();
            _B3kResult2Profile.Clear();
            _OverLapInfo2Profile.Clear();

            _B3kResultFilesNextProfile.Clear();
            _B3kResultNextProfile.Clear();

            _B3kResultFilesVI.Clear();
            _B3kResultVI.Clear();
            _OverLapInfoVI.Clear();

            _bsOver.Clear();
            _bsResult.Clear();

            // GetResultData and GetB3kResult return null for any number at or above count, so
            // count bounds the usable result numbers.
            WMB3kResultFiles = new B3kResultFile[count];
            WMB3kResult = new B3kResult[count];
        }
        /// <summary>
        /// Same clearing as InitMemory, but the caches become null, after which GetResultData and
        /// GetB3kResult return null until InitMemory runs again.
        /// </summary>
        public void CloseMemory()
        {
            _B3kResultFilesProfile.Clear();
            _B3kResultProfile.Clear();
            _OverLapInfoProfile.Clear();

            _B3kResultFiles2Profile.Clear();
            _B3kResult2Profile.Clear();
            _OverLapInfo2Profile.Clear();

            _B3kResultFilesNextProfile.Clear();
            _B3kResultNextProfile.Clear();

            _B3kResultFilesVI.Clear();
            _B3kResultVI.Clear();
            _OverLapInfoVI.Clear();

            _bsOver.Clear();
            _bsResult.Clear();

            WMB3kResultFiles = null;
            WMB3kResult = null;
        }
        /// <summary>
        /// Wave仕様あり
        /// </summary>
        /// <param name="no">Noは配列添字で-1はError</param>
        /// <returns></returns>
        public B3kResultFile GetResultData(int no)
        {
            // Lazy cache lookup: the first request for a number reads the file through lifeData
            // and stores it, and later requests return the stored object without reading again.
            if (WMB3kResultFiles == null)
            {
                return null;
            }
            if (WMB3kResultFiles.Length <= no)
            {
                return null;
            }
            B3kResultFile b3k;
            if (WMB3kResultFiles[no] == null)
            {
                // 読み込んでいない
                b3k = lifeData.GetResultData(no);	// ファイル添字なので注意（要調整）
                WMB3kResultFiles[no] = b3k;			// メモリ上にも展開しておく
            }
            else
            {
                b3k = WMB3kResultFiles[no];			// もともと展開済み
            }
            // Applied on every call, cached hits included, so a file fetched again picks up the
            // current Rest and polarity settings.
            b3k.EnableRest = _EnableRest;			// Restフラグ同期
            b3k.CurrPol = _CurrPol;					// Curr極性

            return b3k;
        }
        /// <summary>
        /// Wave仕様あり
        /// </summary>
        /// <returns></returns>
        public B3kResultFile GetIndepResultData()
        {
            // Always the first independently opened file; later IndepOpen calls append behind it
            // and are not returned here.
            if (_IndepB3kResultFiles.Count == 0)
            {
                return null;
            }
            return _IndepB3kResultFiles[0];
        }
        /// <summary>
        /// Same lazy caching as GetResultData, for summary data, but no Rest or polarity values are
        /// copied into the result.
        /// </summary>
        public B3kResult GetB3kResult(int no)
        {
            if (WMB3kResult == null)
            {
                return null;
            }
            if (WMB3kResult.Length <= no)
            {
                return null;
            }

            B3kResult b3k;

            if (WMB3kResult[no] == null)
            {
                // 読み込んでいない
                b3k = lifeData.GetB3kResult(no);	// ファイル添字なので注意（要調整）
                WMB3kResult[no] = b3k;				// メモリ上にも展開しておく
            }
            else
            {
                b3k = WMB3kResult[no];				// もともと展開済み
            }
            return b3k;
        }
        /// <summary>
        /// プロパティ重ね合わせプロファイルインスタンスを取得する
        /// </summary>
        public List<OverLapInfo> OverLapInfoProfile
        {
            get
            {
                return _OverLapInfoProfile;
            }
        }
        /// <summary>
        /// プロパティ重ね合わせプロファイルインスタンスを取得する(2Profile)
        /// </summary>
        public List<OverLapInfo> OverLapInfo2Profile
        {
            get
            {
                return _OverLapInfo2Profile;
            }
        }
        /// <summary>
        /// プロパティVI波形インスタンスを取得する
        /// </summary>
        public List<B3kResultFile> B3kResultFilesVI
        {
            get
            {
                return _B3kResultFilesVI;
            }
        }
        /// <summary>
        /// プロパティ重ね合わせVI波形インスタンスを取得する
        /// </summary>
        public List<OverLapInfo> OverLapInfoVI
        {
            get
            {
                return _OverLapInfoVI;
            }
        }
        /// <summary>
        /// Appends one wave to the Profile tab: file, summary and OverLapInfo go into the tab lists
        /// and the binding sources at matching positions, with the four Y names and colors chosen
        /// by yItem indexes that must lie in 0..13.
        /// </summary>
        public void AddResultProfile(B3kResultFile b3k, B3kResult res, int yItem1, int yItem2, int yItem3, int yItem4)
        {
            OverLapInfo overLapInfo = null;
            string strY1 = _YName[yItem1];
            string strY2 = _YName[yItem2];
            string strY3 = _YName[yItem3];
            string strY4 = _YName[yItem4];

            for (int i = 1; i < _B3kResultFilesProfile.Count; i++)
            {
                if (_B3kResultFilesProfile[i] == b3k)
                {
                    return;	// 重複しているので何もしない
                }
            }

            _B3kResultFilesProfile.Add(b3k);
            _B3kResultProfile.Add(res);
            // The binding sources receive the rows even when another tab is selected;
            // ChangeSelectedTab later rebuilds them from the tab lists.
            _bsResult.Add(res);

            // New rows take colors from GetColor, whereas the Change methods use GetNowColor for
            // the slot-0 wave.
            overLapInfo = new OverLapInfo(b3k, strY1, strY2, strY3, strY4);
            overLapInfo.Color1 = Program.tmProfileCustom.GetColor(yItem1);
            overLapInfo.Color2 = Program.tmProfileCustom.GetColor(yItem2);
            overLapInfo.Color3 = Program.tmProfileCustom.GetColor(yItem3);
            overLapInfo.Color4 = Program.tmProfileCustom.GetColor(yItem4);
            _OverLapInfoProfile.Add(overLapInfo);
            _bsOver.Add(overLapInfo);
        }
        /// <summary>
        /// Same as AddResultProfile for the second-profile tab, with b3k2 stored in the OverLapInfo
        /// next to b3k.
        /// </summary>
        public void AddResult2Profile(B3kResultFile b3k, B3kResultFile b3k2, B3kResult res, int yItem1, int yItem2, int yItem3, int yItem4)
        {
            OverLapInfo overLapInfo = null;
            string strY1 = _YName[yItem1];
            string strY2 = _YName[yItem2];
            string strY3 = _YName[yItem3];
            string strY4 = _YName[yItem4];

            for (int i = 1; i < _B3kResultFiles2Profile.Count; i++)
            {
                if (_B3kResultFiles2Profile[i] == b3k)
                {
                    return;	// 重複しているので何もしない
                }
            }

            _B3kResultFiles2Profile.Add(b3k);
            _B3kResult2Profile.Add(res);
            _bsResult.Add(res);

            overLapInfo = new OverLapInfo(b3k, b3k2, strY1, strY2, strY3, strY4);
            overLapInfo.Color1 = Program.tmProfileCustom.GetColor(yItem1);
            overLapInfo.Color2 = Program.tmProfileCustom.GetColor(yItem2);
            overLapInfo.Color3 = Program.tmProfileCustom.GetColor(yItem3);
            overLapInfo.Color4 = Program.tmProfileCustom.GetColor(yItem4);
            _OverLapInfo2Profile.Add(overLapInfo);
            _bsOver.Add(overLapInfo);
        }
        /// <summary>
        /// Records only the file and summary; the next profile gets no legend row and no
        /// binding-source entry.
        /// </summary>
        public void AddResultNextProfile(B3kResultFile b3k, B3kResult res, int yItem1, int yItem2, int yItem3, int yItem4)
        {
            string strY1 = _YName[yItem1];
            string strY2 = _YName[yItem2];
            string strY3 = _YName[yItem3];
            string strY4 = _YName[yItem4];

            for (int i = 1; i < _B3kResultFilesNextProfile.Count; i++)
            {
                if (_B3kResultFilesNextProfile[i] == b3k)
                {
                    return;	// 重複しているので何もしない
                }
            }

            _B3kResultFilesNextProfile.Add(b3k);
            _B3kResultNextProfile.Add(res);
        }
        /// <summary>
        /// The VI tab uses two Y names: yItem values at or past the name count fall back to name 0,
        /// slots 3 and 4 always get name 0, and only Color1 and Color2 are set.
        /// </summary>
        public void AddResultVI(B3kResultFile b3k, B3kResult res, int yItem1, int yItem2)
        {
            OverLapInfo overLapInfo = null;
            string strY1 = yItem1 < _YName.Length ? _YName[yItem1] : _YName[0];
            string strY2 = yItem2 < _YName.Length ? _YName[yItem2] : _YName[0];
            string strY3 = _YName[0];
            string strY4 = _YName[0];

            for (int i = 1; i < _B3kResultFilesVI.Count; i++)
            {
                if (_B3kResultFilesVI[i] == b3k)
                {
                    return;	// 重複しているので何もしない
                }
            }

            _B3kResultFilesVI.Add(b3k);
            _B3kResultVI.Add(res);
            _bsResult.Add(res);

            overLapInfo = new OverLapInfo(b3k, strY1, strY2, strY3, strY4);
            overLapInfo.Color1 = Program.tmProfileCustom.GetColor(yItem1);
            overLapInfo.Color2 = Program.tmProfileCustom.GetColor(yItem2);
            _OverLapInfoVI.Add(overLapInfo);
            _bsOver.Add(overLapInfo);
        }

        /// <summary>
        /// 新規プロットでの置き換え
        /// </summary>
        /// <param name="b3k"></param>
        /// <param name="res"></param>
        public void ChangeResultProfile(B3kResultFile b3k, B3kResult res, int yItem1, int yItem2, int yItem3, int yItem4)
        {
            // Replaces the slot-0 wave when b3k differs from it, keeping lists and binding sources
            // aligned; nothing happens with no files, no result rows, or b3k already at slot 0.
            bool change = false;
            bool change2 = false;
            string strY1 = _YName[yItem1];
            string strY2 = _YName[yItem2];
            string strY3 = _YName[yItem3];
            string strY4 = _YName[yItem4];
            Point[] p = null;
            OverLapInfo view = null;
            if (_B3kResultFilesProfile == null)					// ファイル情報がない
            {
                return;
            }
            if (_B3kResultFilesProfile.Count == 0)				// ファイル情報がない
            {
                return;
            }
            if (_bsResult.Count == 0)					// ファイル情報がない
            {
                return;
            }
            if (_B3kResultFilesProfile[0] != b3k)				// 表示と違う
            {
                // Removal and insertion both use index 0, so the other overlaid waves keep their
                // order.
                _B3kResultFilesProfile.RemoveAt(0);
                _B3kResultProfile.RemoveAt(0);
                _bsResult.RemoveAt(0);
                
                // 前回の場所情報を引き継ぐ
                if (_OverLapInfoProfile.Count > 0)
                {
                    // The old row's position is kept in p and copied into the new row; when both
                    // Profile lists have an entry, the second-profile position wins because it is
                    // read last.
                    p = _OverLapInfoProfile[0].GetPosition();
                    _OverLapInfoProfile.RemoveAt(0);
                    change = true;
                }
                if (_OverLapInfo2Profile.Count > 0)
                {
                    p = _OverLapInfo2Profile[0].GetPosition();
                    _OverLapInfo2Profile.RemoveAt(0);
                    change2 = true;
                }
                _bsOver.RemoveAt(0);

                _B3kResultFilesProfile.Insert(0, b3k);
                _B3kResultProfile.Insert(0, res);
                _bsResult.Insert(0, res);
                // One new OverLapInfo is built; if both lists had an entry it is inserted into
                // both, so they then share that object.
                view = new OverLapInfo(b3k, strY1, strY2, strY3, strY4);
                view.Color1 = Program.tmProfileCustom.GetNowColor(yItem1);
                view.Color2 = Program.tmProfileCustom.GetNowColor(yItem2);
                view.Color3 = Program.tmProfileCustom.GetNowColor(yItem3);
                view.Color4 = Program.tmProfileCustom.GetNowColor(yItem4);
                view.SetPosition(p);

                if (change)
                {
                    _OverLapInfoProfile.Insert(0, view);
                }
                if (change2)
                {
                    _OverLapInfo2Profile.Insert(0, view);
                }
                // ResetBindings(false) tells bound controls the items changed but their schema did
                // not.
                _bsOver.Insert(0, view);
                
                _bsOver.ResetBindings(false);
                _bsResult.ResetBindings(false);
            }
        }
        /// <summary>
        /// Same slot-0 replacement for the second-profile tab, carrying b3k2 in the new row; unlike
        /// ChangeResultProfile it copies no position and resets only _bsOver.
        /// </summary>
        public void ChangeResult2Profile(B3kResultFile b3k, B3kResultFile b3k2, B3kResult res, int yItem1, int yItem2, int yItem3, int yItem4)
        {
            string strY1 = _YName[yItem1];
            string strY2 = _YName[yItem2];
            string strY3 = _YName[yItem3];
            string strY4 = _YName[yItem4];

            if (_B3kResultFiles2Profile[0] != b3k)				// 表示と違う
            {
                _B3kResultFiles2Profile.RemoveAt(0);
                _B3kResult2Profile.RemoveAt(0);
                _bsResult.RemoveAt(0);
                _OverLapInfo2Profile.RemoveAt(0);
                _bsOver.RemoveAt(0);

                _B3kResultFiles2Profile.Insert(0, b3k);
                _B3kResult2Profile.Insert(0, res);
                _bsResult.Insert(0, res);
                OverLapInfo view;
                view = new OverLapInfo(b3k, b3k2, strY1, strY2, strY3, strY4);
                view.Color1 = Program.tmProfileCustom.GetNowColor(yItem1);
                view.Color2 = Program.tmProfileCustom.GetNowColor(yItem2);
                view.Color3 = Program.tmProfileCustom.GetNowColor(yItem3);
                view.Color4 = Program.tmProfileCustom.GetNowColor(yItem4);
                _OverLapInfo2Profile.Insert(0, view);
                _bsOver.Insert(0, view);
                _bsOver.ResetBindings(false);
            }
        }
        /// <summary>
        /// Only the two next-profile lists are touched, since nothing is bound to them.
        /// </summary>
        public void ChangeResultNextProfile(B3kResultFile b3k, B3kResult res, int yItem1, int yItem2, int yItem3, int yItem4)
        {
            string strY1 = _YName[yItem1];
            string strY2 = _YName[yItem2];
            string strY3 = _YName[yItem3];
            string strY4 = _YName[yItem4];

            if (_B3kResultFilesNextProfile[0] != b3k)				// 表示と違う
            {
                _B3kResultFilesNextProfile.RemoveAt(0);
                _B3kResultNextProfile.RemoveAt(0);

                _B3kResultFilesNextProfile.Insert(0, b3k);
                _B3kResultNextProfile.Insert(0, res);
            }
        }
        /// <summary>
        /// VI version of the slot-0 replacement: the new row gets only two Y names, with null for
        /// slots 3 and 4, and yItem is used as an index without the fallback AddResultVI applies.
        /// </summary>
        public void ChangeResultVI(B3kResultFile b3k, B3kResult res, int yItem1, int yItem2)
        {
            string strY1 = _YName[yItem1];
            string strY2 = _YName[yItem2];

            if (_B3kResultFilesVI[0] != b3k)				// 表示と違う
            {
                _B3kResultFilesVI.RemoveAt(0);
                _B3kResultVI.RemoveAt(0);
                _bsResult.RemoveAt(0);
                _OverLapInfoVI.RemoveAt(0);
                _bsOver.RemoveAt(0);

                _B3kResultFilesVI.Insert(0, b3k);
                _B3kResultVI.Insert(0, res);
                _bsResult.Insert(0, res);
                OverLapInfo view;
                view = new OverLapInfo(b3k, strY1, strY2, null, null);
                view.Color1 = Program.tmProfileCustom.GetNowColor(yItem1);
                view.Color2 = Program.tmProfileCustom.GetNowColor(yItem2);
                _OverLapInfoVI.Insert(0, view);
                _bsOver.Insert(0, view);
                _bsOver.ResetBindings(false);
            }
        }
        
        /// <summary>
        /// プロパティ選択されたタブを取得する
        /// </summary>
        /// <returns></returns>
        public int GetSelectedTab()
        {
            return this.selectedTab;
        }
        
        public void SetYName(int yItem1, int yItem2, int yItem3, int yItem4)
        {
            // Negative values are clamped to 0, the none entry, e.g. -1 becomes 0; the names and
            // colors then go into every OverLapInfo of the current tab, and _bsOver is reset
            // afterward.
            yItem1 = Math.Max(0, yItem1);
            yItem2 = Math.Max(0, yItem2);
            yItem3 = Math.Max(0, yItem3);
            yItem4 = Math.Max(0, yItem4);
            string Y1 = _YName[yItem1];
            string Y2 = _YName[yItem2];
            string Y3 = _YName[yItem3];
            string Y4 = _YName[yItem4];
            switch (this.selectedTab)
            {
                case 0:
                    this.SetYNameToOverLap(_OverLapInfoProfile, Y1, Y2, Y3, Y4, yItem1, yItem2, yItem3, yItem4);
                    break;
                case 1:
                    this.SetYNameToOverLap(_OverLapInfo2Profile, Y1, Y2, Y3, Y4, yItem1, yItem2, yItem3, yItem4);
                    break;
                case 3:
                    this.SetYNameToOverLap(_OverLapInfoVI, Y1, Y2, Y3, Y4, yItem1, yItem2, yItem3, yItem4);
                    break;
            }
            _bsOver.ResetBindings(false);
        }
        private void SetYNameToOverLap(List<OverLapInfo> overLapList, string Y1, string Y2, string Y3, string Y4, int yItem1, int yItem2, int yItem3, int yItem4)
        {
            // Name and color change together and only when the name differs, so a row whose name
            // already matches keeps its current color.
            for (int i = 0; i < overLapList.Count; i++)
            {
                if (overLapList[i].WaveName1 != Y1)
                {
                    overLapList[i].WaveName1 = Y1;		// 項目名が違っていたら乗せ換え（リストにセットは表示しないので無駄な文字列移動を防止）
                    overLapList[i].Color1 = Program.tmProfileCustom.GetColor(yItem1);
                }
                if (overLapList[i].WaveName2 != Y2)
                {
                    overLapList[i].WaveName2 = Y2;		// 項目名が違っていたら乗せ換え（リストにセットは表示しないので無駄な文字列移動を防止）
                    overLapList[i].Color2 = Program.tmProfileCustom.GetColor(yItem2);
                }
                if (overLapList[i].WaveName3 != Y3)
                {
                    overLapList[i].WaveName3 = Y3;		// 項目名が違っていたら乗せ換え（リストにセットは表示しないので無駄な文字列移動を防止）
                    overLapList[i].Color3 = Program.tmProfileCustom.GetColor(yItem3);
                }
                if (overLapList[i].WaveName4 != Y4)
                {
                    overLapList[i].WaveName4 = Y4;		// 項目名が違っていたら乗せ換え（リストにセットは表示しないので無駄な文字列移動を防止）
                    overLapList[i].Color4 = Program.tmProfileCustom.GetColor(yItem4);
                }
            }
        }
        /// <summary>
        /// グラフを結合する
        /// </summary>
        /// <param name="result"></param>
        public void MargeProfile(List<B3kResultFile> result)
        {
            // Adds only files not already in the Profile file list, by List.Contains; summary,
            // OverLapInfo lists and binding sources are untouched, so the file list can grow
            // longer than the OverLapInfo list.
            for (int i = 0; i < result.Count; i++)
            {
                B3kResultFile b3k = result[i];
                if (!_B3kResultFilesProfile.Contains(b3k))
                {
                    _B3kResultFilesProfile.Add(b3k);
                }
            }
        }
        /// <summary>
        /// 一括クリア
        /// </summary>
        public void ClearOverLapProfile()
        {
            // Clears the Profile tab, both binding sources and the backups; the second-profile and
            // VI lists stay filled.
            _B3kResultFilesProfile.Clear();
            _B3kResultProfile.Clear();
            _OverLapInfoProfile.Clear();
            _bsOver.Clear();
            _bsResult.Clear();
            _BackupProfileOverLapInfo.Clear();
            _BackupProfileResultFiles.Clear();
            return;
        }
        /// <summary>
        /// 一括クリア
        /// </summary>
        public void ClearOverLapProfile(int no)
        {
            // Removes position no from each Profile list and both binding sources, skipping any
            // that is already empty; no must be in range for every list that still holds entries.
            if (_B3kResultFilesProfile.Count != 0)
            {
                _B3kResultFilesProfile.RemoveAt(no);
            }
            if (_B3kResultProfile.Count != 0)
            {
                _B3kResultProfile.RemoveAt(no);
            }
            if (_OverLapInfoProfile.Count != 0)
            {
                _OverLapInfoProfile.RemoveAt(no);
            }
            if (_bsOver.Count != 0)
            {
                _bsOver.RemoveAt(no);
            }
            if (_bsResult.Count != 0)
            {
                _bsResult.RemoveAt(no);
            }
            return;
        }
        public void ClearOverLap2Profile()
        {
            // Clearing the second-profile tab also clears the next-profile lists that GetDrawData
            // appends to Profile2 plots.
            _B3kResultFiles2Profile.Clear();
            _B3kResult2Profile.Clear();
            _OverLapInfo2Profile.Clear();
            _bsOver.Clear();
            _bsResult.Clear();

            _B3kResultNextProfile.Clear();
            _B3kResultFilesNextProfile.Clear();
        }
        /// <summary>
        /// 一括クリア
        /// </summary>
        public void ClearOverLapVI()
        {
            // Clears only the VI lists, but both binding sources are emptied whatever tab is
            // selected.
            _B3kResultFilesVI.Clear();
            _B3kResultVI.Clear();
            _OverLapInfoVI.Clear();
            _bsOver.Clear();
            _bsResult.Clear();
        }
        
        /// <summary>
        /// VIに読み込み
        /// LIFEには関係なく読み込む
        /// </summary>
        public void IndepOpen(string fileName, int yItem1, int yItem2, int yItem3, int yItem4)
        {
            // Reads a result file straight from fileName and adds it to the independent list, the
            // Profile OverLapInfo list and _bsOver; it is not added to _B3kResultFilesProfile or
            // the summary list, so those end up shorter.
            OverLapInfo overLapInfo = null;
            string strY1 = _YName[yItem1];
            string strY2 = _YName[yItem2];
            string strY3 = _YName[yItem3];
            string strY4 = _YName[yItem4];
            B3kResultFile b3k = new B3kResultFile(fileName);
            
            // Sections are read in this order before the file is used; an exception from any read
            // reaches the caller, as nothing here catches it.
            b3k.ReadHeader();
            b3k.ReadCondition();
            b3k.ReadSumnail();
            b3k.ReadMonData();
            b3k.ReadOpBoardData();
            b3k.ReadMonHsData();
            _IndepB3kResultFiles.Add(b3k);
            
            
            overLapInfo = new OverLapInfo(b3k, strY1, strY2, strY3, strY4);
            overLapInfo.Color1 = Program.tmProfileCustom.GetNowColor(yItem1);
            overLapInfo.Color2 = Program.tmProfileCustom.GetNowColor(yItem2);
            overLapInfo.Color3 = Program.tmProfileCustom.GetNowColor(yItem3);
            overLapInfo.Color4 = Program.tmProfileCustom.GetNowColor(yItem4);
            _OverLapInfoProfile.Add(overLapInfo);
            _bsOver.Add(overLapInfo);
        }
        public void ChangeSelectedTab(int no)
        {
            // For 0, 1 and 3 the tab becomes current and both binding sources are refilled from
            // that tab's lists; 4 and any other number change nothing.
            switch (no)
            {
                case 0:
                    this.selectedTab = no;
                    // リストを組み換える
                    this._bsOver.Clear();
                    this._bsResult.Clear();
                    for (int i = 0; i < _B3kResultProfile.Count; i++)
                    {
                        _bsResult.Add(_B3kResultProfile[i]);
                    }
                    for (int i = 0; i < _OverLapInfoProfile.Count; i++)
                    {
                        _bsOver.Add(_OverLapInfoProfile[i]);
                    }
                    // ResetBindings(true) also tells bound controls to re-read item metadata,
                    // since the row set was replaced.
                    this._bsResult.ResetBindings(true);
                    this._bsOver.ResetBindings(true);
                    break;
                case 1:
                    this.selectedTab = no;
                    // リストを組み換える
                    this._bsOver.Clear();
                    this._bsResult.Clear();
                    for (int i = 0; i < _B3kResult2Profile.Count; i++)
                    {
                        _bsResult.Add(_B3kResult2Profile[i]);
                    }
                    for (int i = 0; i < _OverLapInfo2Profile.Count; i++)
                    {
                        _bsOver.Add(_OverLapInfo2Profile[i]);
                    }
                    this._bsResult.ResetBindings(true);
                    this._bsOver.ResetBindings(true);
                    break;
                case 3:
                    this.selectedTab = no;
                    // リストを組み換える
                    this._bsOver.Clear();
                    this._bsResult.Clear();
                    for (int i = 0; i < _B3kResultVI.Count; i++)
                    {
                        _bsResult.Add(_B3kResultVI[i]);
                    }
                    for (int i = 0; i < _OverLapInfoVI.Count; i++)
                    {
                        _bsOver.Add(_OverLapInfoVI[i]);
                    }
                    this._bsResult.ResetBindings(true);
                    this._bsOver.ResetBindings(true);
                    break;
                case 4:
                    break;
            }
        }
        public void BackupWaveMemory()
        {
            // AddRange appends, so calling this twice without ClearBackup stores each entry twice.
            this._BackupProfileResultFiles.AddRange(this._B3kResultFilesProfile);
            this._BackupProfileOverLapInfo.AddRange(this._OverLapInfoProfile);
        }
        public void ClearBackup()
        {
            this._BackupProfileResultFiles.Clear();
            this._BackupProfileOverLapInfo.Clear();
        }
        /// <summary>
        /// プロパティグラフの表示有無を取得/設定する
        /// </summary>
        /// <param name="no"></param>
        /// <param name="enabled"></param>
        public void ChangeWaveEnabled(int no, bool enabled)
        {
            // Always acts on the Profile tab list, whatever tab is selected; negative numbers and
            // an empty list are ignored.
            if (no < 0)
            {
                return;
            }
            if (_OverLapInfoProfile == null || _OverLapInfoProfile.Count == 0)
            {
                return;
            }
            
            _OverLapInfoProfile[no].EnableWave = enabled;
        }
        /// <summary>
        /// プロパティ凡例の表示有無を取得/設定する
        /// </summary>
        /// <param name="no"></param>
        /// <param name="enabled"></param>
        public void ChangeLegendEnabled(int no, bool enabled)
        {
            // Same guards and target list as ChangeWaveEnabled, but sets the legend flag.
            if (no < 0)
            {
                return;
            }
            if (_OverLapInfoProfile == null || _OverLapInfoProfile.Count == 0)
            {
                return;
            }

            _OverLapInfoProfile[no].EnableNote = enabled;
        }
        /// <summary>
        /// プロパティ凡例の表示有無を取得/設定する
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="enabled"></param>
        public void ChangeLegendEnabled(string fileName, bool enabled)
        {
            if (_OverLapInfoProfile == null || _OverLapInfoProfile.Count == 0)
            {
                return;
            }

            // Every entry whose FileName equals fileName is changed, so a file overlaid twice has
            // both legends switched.
            for (int i = 0; i < _OverLapInfoProfile.Count; i++)
            {
                if (_OverLapInfoProfile[i].FileName.Equals(fileName))
                {
                    _OverLapInfoProfile[i].EnableNote = enabled;
                }
            }
        }
        /// <summary>
        /// グラフファイルを出力する
        /// </summary>
        /// <param name="saveName">出力ファイル名</param>
        /// <param name="lifeName">Lifeファイル名</param>
        public bool SaveOverLapInfo(string saveName, string lifeName)
        {
            // The user definition is fetched before the file opens and written last, after the
            // three lists.
            UserDefineInfo create = Program.tmProfileCustom.UserDefineInfo;
            try
            {
                // FileMode.Create replaces any existing file of that name.
                using (FileStream stream = new FileStream(saveName, FileMode.Create, FileAccess.Write))
                {
                    // LIFEファイル名を書き込んでおく
                    byte[] fileByte = System.Text.Encoding.UTF8.GetBytes(lifeName);
                    stream.Write(BitConverter.GetBytes(fileByte.Length), 0, 4);
                    stream.Write(fileByte, 0, fileByte.Length);

                    // グラフファイルを保存する
                    IFormatter f = new BinaryFormatter();
                    f.Serialize(stream, this._OverLapInfoProfile);
                    f.Serialize(stream, this._OverLapInfo2Profile);
                    f.Serialize(stream, this._OverLapInfoVI);

                    // ユーザ定義ファイルも保存する
                    MemoryStream tmStream = create.GetStream();
                    byte[] bn = tmStream.ToArray();
                    stream.Write(BitConverter.GetBytes(bn.Length), 0, 4);
                    stream.Write(bn, 0, bn.Length);

                    stream.Close();
                }
                return true;
            }
            catch (IOException)
            {
                
            }
            catch (Exception)
            {
                
            }

            // Any exception, I/O or other, ends here and is reported only as false; a file already
            // created may then be left partly written.
            return false;
        }
        /// <summary>
        /// プロパティグラフファイルから保存されているLife結果ファイル名を取得する
        /// </summary>
        /// <param name="saveName"></param>
        /// <returns></returns>
        public string GetLifeFileName(string saveName)
        {
            // Reads only the length-prefixed name at the start of a saved file and returns null if
            // opening or reading fails.
            string lifeFileName = null;
            try
            {
                using (FileStream stream = new FileStream(saveName, FileMode.Open, FileAccess.Read))
                {
                    byte[] intBuf = new byte[sizeof(Int32)];
                    stream.Read(intBuf, 0, 4);
                    Int32 nameLength = BitConverter.ToInt32(intBuf, 0);
                    byte[] fileByte = new byte[nameLength];
                    stream.Read(fileByte, 0, nameLength);
                    lifeFileName = System.Text.Encoding.UTF8.GetString(fileByte);
                    stream.Close();
                }
            }
            catch (IOException)
            {
                
            }
            catch (Exception)
            {
                
            }
            return lifeFileName;
        }
        /// <summary>
        /// グラフファイルを読み込む
        /// </summary>
        /// <param name="saveName">ファイル名</param>
        /// <param name="bar">プログレスバー</param>
        public bool LoadOverLapInfo(string saveName, ToolStripProgressBar bar)
        {
            // Reads the parts in the order SaveOverLapInfo wrote them, first moving past the Life
            // file name prefix.
            try
            {
                using (FileStream stream = new FileStream(saveName, FileMode.Open, FileAccess.Read))
                {
                    byte[] intBuf = new byte[sizeof(Int32)];
                    stream.Read(intBuf, 0, 4);
                    Int32 nameLength = BitConverter.ToInt32(intBuf, 0);
                    byte[] fileByte = new byte[nameLength];
                    stream.Read(fileByte, 0, nameLength);
                    string lifeFileName = System.Text.Encoding.UTF8.GetString(fileByte);

                    IFormatter f = new BinaryFormatter();
                    // Type resolution during deserialization is handed to KnownTypeBinder, given
                    // the assembly that defines OverLapInfo.
                    f.Binder = new KnownTypeBinder(typeof(OverLapInfo).Assembly);
                    // Each list field receives a new instance, so _bsOver and _bsResult still hold
                    // the old rows until MakeBindingSource or ChangeSelectedTab refills them, and
                    // file lists such as _B3kResultFilesProfile stay as they were.
                    this._OverLapInfoProfile = (List<OverLapInfo>)f.Deserialize(stream);
                    this._OverLapInfo2Profile = (List<OverLapInfo>)f.Deserialize(stream);
                    this._OverLapInfoVI = (List<OverLapInfo>)f.Deserialize(stream);

                    // The trailing block has its own length prefix; its bytes are parsed as XML
                    // with DTDs prohibited, no resolver and whitespace ignored, and the result
                    // replaces the global user definition.
                    byte[] intBu = new byte[sizeof(Int32)];
                    stream.Read(intBu, 0, 4);
                    Int32 nameLengt = BitConverter.ToInt32(intBu, 0);
                    byte[] bn = new byte[nameLengt];
                    stream.Read(bn, 0, nameLengt);
                    MemoryStream tmStream = new MemoryStream(bn);
                    XmlSerializer s = new XmlSerializer(typeof(UserDefineInfo));
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    readerSettings.IgnoreWhitespace = true;
                    using (XmlReader xmlReader = XmlReader.Create(tmStream, readerSettings))
                    {
                        UserDefineInfo userInfo = (UserDefineInfo)s.Deserialize(xmlReader);
                        Program.tmProfileCustom.UserDefineInfo = userInfo;
                    }

                    stream.Close();
                }
                // True only after every part is read; on any exception the result is false, and
                // fields already replaced before the failure stay replaced.
                return true;
            }
            catch (IOException)
            {
                
            }
            catch (Exception)
            {
                
            }
            return false;
        }
        /// <summary>
        /// Refills only _bsOver, and always from the Profile OverLapInfo list whatever tab is
        /// selected; _bsResult is not touched.
        /// </summary>
        public void MakeBindingSource()
        {
            _bsOver.Clear();
            for (int i = 0; i < _OverLapInfoProfile.Count; i++)
            {
                _bsOver.Add(_OverLapInfoProfile[i]);
            }
        }
        /// <summary>
        /// プロパティLIFE結果ファイルを定義する
        /// </summary>
        public LifeData LifeData
        {
            get { return lifeData; }
            set { lifeData = value; }
        }
        /// <summary>
        /// プロパティ重ね合わせの物理量グラフのProfile単体を取得する
        /// </summary>
        public List<B3kResultFile> B3kResultFilesProfile
        {
            // Returns the current tab's file list: 0 gives Profile, 1 the second profile and 3 VI,
            // while any other value yields null.
            get
            {
                List<B3kResultFile> b3kResultFiles = null;
                switch (this.selectedTab)
                {
                    case 0:
                        b3kResultFiles = this._B3kResultFilesProfile;
                        break;
                    case 1:
                        b3kResultFiles = this._B3kResultFiles2Profile;
                        break;
                    case 3:
                        b3kResultFiles = this._B3kResultFilesVI;
                        break;
                    case 4:
                        break;
                }
                return b3kResultFiles;
            }
        }
        /// <summary>
        /// プロパティALLCLEAR時のバックアップファイルを取得する
        /// </summary>
        public List<B3kResultFile> BackupResultFiles
        {
            // Only tab 0 has a backup; every other tab gets null, so callers must check for null.
            get
            {
                List<B3kResultFile> b3kResultFiles = null;
                switch (this.selectedTab)
                {
                    case 0:
                        b3kResultFiles = this._BackupProfileResultFiles;
                        break;
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                    case 4:
                        break;
                }
                return b3kResultFiles;
            }
        }
        /// <summary>
        /// プロパティ重ね合わせプロファイルインスタンスを取得する
        /// </summary>
        public List<OverLapInfo> OverLapInfosProfile
        {
            // Current tab's OverLapInfo list with the same tab mapping as B3kResultFilesProfile;
            // the draw and axis methods go through it.
            get
            {
                List<OverLapInfo> overLapInfosProfile = null;
                switch (this.selectedTab)
                {
                    case 0:
                        overLapInfosProfile = this._OverLapInfoProfile;
                        break;
                    case 1:
                        overLapInfosProfile = this._OverLapInfo2Profile;
                        break;
                    case 3:
                        overLapInfosProfile = this._OverLapInfoVI;
                        break;
                    case 4:
                        break;
                }
                return overLapInfosProfile;
            }
        }
        /// <summary>
        /// プロパティALLCLEAR時のバックアップファイルを取得する
        /// </summary>
        public List<OverLapInfo> BackupOverLapInfo
        {
            // Like BackupResultFiles, non-null only while tab 0 is selected.
            get
            {
                List<OverLapInfo> backupOverLIpInfos = null;
                switch (this.selectedTab)
                {
                    case 0:
                        backupOverLIpInfos = this._BackupProfileOverLapInfo;
                        break;
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                    case 4:
                        break;
                }
                return backupOverLIpInfos;
            }
        }
        /// <summary>
        /// プロパティRestを表示するかを取得/設定する
        /// </summary>
        public bool EnableRest
        {
            get
            {
                return _EnableRest;
            }
            // Stores the flag and pushes it into the result file of every OverLapInfo in all three
            // tabs; cached files outside those lists get it when GetResultData next returns them.
            set
            {
                _EnableRest = value;
                foreach (OverLapInfo overLapInfo in _OverLapInfoProfile)
                {
                    overLapInfo.B3kResultFile.EnableRest = _EnableRest;
                }
                foreach (OverLapInfo overLapInfo in _OverLapInfo2Profile)
                {
                    overLapInfo.B3kResultFile.EnableRest = _EnableRest;
                }
                foreach (OverLapInfo overLapInfo in _OverLapInfoVI)
                {
                    overLapInfo.B3kResultFile.EnableRest = _EnableRest;
                }
            }
        }
        /// <summary>
        /// プロパティ電流の極性を取得/設定する
        /// </summary>
        public int CurrPol
        {
            get
            {
                return _CurrPol;
            }
            // Same propagation as EnableRest, for the current polarity value.
            set
            {
                _CurrPol = value;
                foreach (OverLapInfo overLapInfo in _OverLapInfoProfile)
                {
                    overLapInfo.B3kResultFile.CurrPol = _CurrPol;
                }
                foreach (OverLapInfo overLapInfo in _OverLapInfo2Profile)
                {
                    overLapInfo.B3kResultFile.CurrPol = _CurrPol;
                }
                foreach (OverLapInfo overLapInfo in _OverLapInfoVI)
                {
                    overLapInfo.B3kResultFile.CurrPol = _CurrPol;
                }
            }
        }
        /// <summary>
        /// プロパティNextProfileを取得する
        /// </summary>
        public List<B3kResultFile> B3kResultFilesNextProfile
        {
            // The setter replaces the list object that GetAxisDrawData2Profile and the
            // next-profile add, change and clear methods use.
            get { return this._B3kResultFilesNextProfile; }
            set { this._B3kResultFilesNextProfile = value; }
        }
        /// <summary>
        /// プロパティNextProfileを取得する
        /// </summary>
        public List<B3kResult> B3kResultNextProfile
        {
            // GetDrawData treats a null or empty list here as no next profile and then skips
            // appending.
            get { return this._B3kResultNextProfile; }
            set { this._B3kResultNextProfile = value; }
        }
        /// <summary>
        /// プロパティY軸のデータ名を取得する
        /// </summary>
        public string[] YName
        {
            // Returns the array itself, so a caller's change alters the names used by every later
            // Add, Change and SetYName call.
            get { return _YName; }
        }
        public void DrawWave(Graphics g)
        {
            // Draws only the first Profile entry, so the Profile list must hold at least one wave.
            _OverLapInfoProfile[0].Draw(g);
        }
    }
}
