/*
 * Turns battery-test monitor data into IKiValue lists for graphs and grids. The thumbnail methods
 * fetch ProfileData through the LifeData property. CreateDrawDataList then has AddColumnDataList
 * append each profile's values to per-column field lists, and collects those lists, in
 * selected-column order, into graphDataList. The condition, result, cell and chamber methods fill
 * gridDataList or gridcellDataList from LifeData, or from ControlCenter for chambers, and fall
 * back to placeholder arrays built in the constructor. Every public getter starts with
 * ClearDataList and returns a field list, so each call empties or disposes what the previous call
 * returned; callers must finish with one result before the next call.
 */
using System;
using System.Collections.Generic;
using ResultModel;
using ConditionModel;
using MelmeVo;

namespace PfxControl
{
    /// <summary>
    /// モニタ情報を成型するクラスです。
    /// </summary>
    public partial class GraphDataCreator
    {
        #region フィールド
        /// <summary> モニタ情報を格納したクラス </summary>
        private LifeData lifeData;
        /// <summary> コントロールセンター </summary>
        private ControlCenter controlCenter;

        //サムネイル用
        /// <summary>ステップ測定データ</summary>
        private List<ProfileData> tempProfList;
        /// <summary>グラフ表示用測定データ </summary>
        private List<List<IKiValue>> graphDataList;
        /// <summary>グリッド用測定データ </summary>
        private List<IKiValue> gridDataList;
        /// <summary> モニタ情報グリッド用測定データ</summary>
        private List<List<IKiValue>> gridcellDataList;

        //ステップ測定結果格納用
        /// <summary> 経過時間</summary>
        private List<IKiValue> timeArray;
        /// <summary> 充放電カウンタ</summary>
        private List<IKiValue> chgDisChgCountArray;
        /// <summary> 出力電圧装置値 </summary>
        private List<IKiValue> voltArray;
        /// <summary> 電流値 </summary>
        private List<IKiValue> currArray;
        /// <summary> 温度 </summary>
        private List<IKiValue> tempArray;
        /// <summary> セル状態 </summary>
        private List<IKiValue> cellStateArray;
        /// <summary> セル電圧</summary>
        private List<IKiValue> cellVoltArray;
        /// <summary> セル電圧</summary>
        private List<IKiValue> cellVoltArrayMin;
        /// <summary> セル温度 </summary>
        private List<IKiValue> cellTempArray;
        /// <summary> セル温度 </summary>
        private List<IKiValue> cellTempArrayMin;
        /// <summary> セル最大電圧 </summary>
        private List<IKiValue> cellMaxVoltArrayforGrid;
        /// <summary> セル最小電圧 </summary>
        private List<IKiValue> cellMinVoltArrayforGrid;
        /// <summary> 積算電力データ </summary>
        private List<IKiValue> powerArray;
        /// <summary> AH積算電力データ </summary>
        private List<IKiValue> capacityAHArray;
        /// <summary> WH積算電力データ </summary>
        private List<IKiValue> capacityWHArray;
        /// <summary> SOCデータ </summary>
        private List<IKiValue> socArray;
        /// <summary> LIFE容量データ </summary>
        private List<IKiValue> lifeCapacityArray;
        /// <summary> IMPデータ </summary>
        private List<IKiValue> impedanceArray;
        /// <summary> 温度槽モニタ情報 </summary>
        private List<IKiValue> chamberTempArray;
        /// <summary> IV測定点No.データ </summary>
        private List<IKiValue> ivArray;
        /// <summary> 温度槽モニタ 温度槽名 </summary>
        private List<IKiValue> chamberNameArray;
        /// <summary> 温度槽モニタ 測定CH </summary>
        private List<IKiValue> chamberInChannelArray;
        /// <summary> 温度槽モニタ 温度槽状態 </summary>
        private List<IKiValue> chamberStateArray;
        /// <summary> 温度槽モニタ 待ち時間 </summary>
        private List<IKiValue> chamberElapsedTimeArray;
        /// <summary> 温度槽モニタ 制御温度 </summary>
        private List<IKiValue> chamberStdTempArray;
        /// <summary> 温度槽モニタ 制御湿度 </summary>
        private List<IKiValue> chamberStdHumiArray;
        /// <summary> ユーザー定義表示データ </summary>
        private List<IKiValue> userDefArray;

        /// <summary> 未測定時用GENE条件格納用 </summary>
        private IKiValue[] nullCondGene;
        /// <summary> NULL文字列 </summary>

        private IKiValue nullKiString;
        /// <summary> 未測定時用メインダイアログ条件格納用 </summary>
        private IKiValue[] nullCondition;

        /// <summary> プロファイルカウント </summary>
        private int profCount;
        /// <summary> シーケンスカウント </summary>
        private int seqCount;
        /// <summary> 未測定時用リザルトダイアログ情報格納用 </summary>
        private IKiValue[] nullResult;

        /// <summary> 測定リザルトカウント </summary>
        private int resultCount;
        /// <summary> 測定リザルト総回数 </summary>
        private uint resultTotalCycle;

        /// <summary>ユーザー定義データ </summary>
        private UserDefineInfo m_Info;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public GraphDataCreator()
        {
            // All the working lists are created once here and then reused for the object's
            // lifetime; ClearDataList only empties them, so these fields stay non-null and each
            // public getter hands back these same list instances.
            tempProfList = new List<ProfileData>();
            graphDataList = new List<List<IKiValue>>();
            gridDataList = new List<IKiValue>();
            gridcellDataList = new List<List<IKiValue>>();
            timeArray = new List<IKiValue>();
            chgDisChgCountArray = new List<IKiValue>();
            voltArray = new List<IKiValue>();
            currArray = new List<IKiValue>();
            tempArray = new List<IKiValue>();
            cellStateArray = new List<IKiValue>();
            cellVoltArray = new List<IKiValue>();
            cellVoltArrayMin = new List<IKiValue>();
            cellTempArray = new List<IKiValue>();
            cellTempArrayMin = new List<IKiValue>();
            cellMaxVoltArrayforGrid = new List<IKiValue>();
            cellMinVoltArrayforGrid = new List<IKiValue>();
            powerArray = new List<IKiValue>();
            capacityAHArray = new List<IKiValue>();
            capacityWHArray = new List<IKiValue>();
            socArray = new List<IKiValue>();
            lifeCapacityArray = new List<IKiValue>();
            impedanceArray = new List<IKiValue>();
            chamberTempArray = new List<IKiValue>();
            chamberNameArray = new List<IKiValue>();
            chamberInChannelArray = new List<IKiValue>();
            chamberStateArray = new List<IKiValue>();
            chamberElapsedTimeArray = new List<IKiValue>();
            chamberStdTempArray = new List<IKiValue>();
            chamberStdHumiArray = new List<IKiValue>();
            ivArray = new List<IKiValue>();
            userDefArray = new List<IKiValue>();
            // This Pfx2500 is configured only so the placeholder condition and result arrays below
            // can be built; the instance itself is not kept in a field.
            Pfx2500 pfx2500 = new Pfx2500();
            pfx2500.setPfx2500(7101, "Ver1.00");
            Condition tempcondition = new Condition();
            // nullCondGene is the settings list of a freshly created Condition; GetCondGene shows
            // it when no LifeData or no condition is available.
            nullCondGene = tempcondition.GetGeneSettingList();
            // The first entry of each placeholder array gets the text "1"; the other entries keep
            // whatever the creating object supplied.
            nullCondGene[0].Text = "1";

            // A default CCCV charge profile built on the same Pfx2500 supplies the placeholder
            // main-dialog settings that GetCondition shows when there is no condition.
            IProfile tempProfCCCV = new ProfileChgCCCV(pfx2500);
            nullCondition = tempProfCCCV.GetSettingList();
            nullCondition[0].Text = "1";
            // The placeholder result list comes from a fresh B3kResult; GetResult and
            // GetResultTimer show it when there are no result records.
            IResultData tempResult = new B3kResult(pfx2500);
            nullResult = tempResult.GetResultList();
            nullResult[0].Text = "1";
            // One shared DefaultValue showing "---"; GetCellMonitor and GetCellMonitor2 add this
            // same instance for every cell whose measurement is switched off, so one object can
            // appear many times in one column.
            nullKiString = new DefaultValue(0, "", "---", 20);
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 任意値
        /// </summary>
        public UserDefineInfo Info
        {
            get { return m_Info; }
            set { m_Info = value; }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// データ保存用リストを全て初期化します。
        /// </summary>
        private void ClearDataList()
        {
            // gridDataList is only emptied, not disposed, because its entries are the arrays
            // returned by the condition and result objects or the constructor placeholders, which
            // are handed out again on later calls.
            gridDataList.Clear();

            // The inner lists of gridcellDataList are the cell and chamber field lists themselves,
            // so this disposes the DefaultValue objects made by the last GetCellMonitor,
            // GetCellMonitor2 or GetChamberMonitor call and empties those field lists too.
            if (this.gridcellDataList != null)
            {
                foreach (List<IKiValue> temp in this.gridcellDataList)
                {
                    foreach (IKiValue tempkivalue in temp)
                    {
                        tempkivalue.Dispose();
                    }
                    temp.Clear();
                }
                this.gridcellDataList.Clear();
            }

            // The inner lists of graphDataList are the series field lists such as timeArray and
            // voltArray, so this disposes the values from the previous drawing call and empties
            // those fields before graphDataList itself is emptied.
            if (this.graphDataList != null)
            {
                foreach (List<IKiValue> temp in this.graphDataList)
                {
                    foreach (IKiValue tempkivalue in temp)
                    {
                        tempkivalue.Dispose();
                    }
                    temp.Clear();
                }
                this.graphDataList.Clear();
            }

            // Only the references to the previously drawn ProfileData objects are dropped; the
            // profiles are not disposed.
            tempProfList.Clear();

            // Every series and grid field list is emptied again here, which also covers lists that
            // were filled but never added to graphDataList or gridcellDataList in the previous
            // call.
            timeArray.Clear();
            chgDisChgCountArray.Clear();
            voltArray.Clear();
            currArray.Clear();
            tempArray.Clear();
            cellVoltArray.Clear();
            cellVoltArrayMin.Clear();
            cellTempArray.Clear();
            cellTempArrayMin.Clear();
            cellStateArray.Clear();
            cellMaxVoltArrayforGrid.Clear();
            cellMinVoltArrayforGrid.Clear();
            powerArray.Clear();
            capacityAHArray.Clear();
            capacityWHArray.Clear();
            socArray.Clear();
            lifeCapacityArray.Clear();
            impedanceArray.Clear();
            chamberTempArray.Clear();
            chamberNameArray.Clear();
            chamberInChannelArray.Clear();
            chamberStateArray.Clear();
            chamberElapsedTimeArray.Clear();
            chamberStdTempArray.Clear();
            chamberStdHumiArray.Clear();
            ivArray.Clear();
            userDefArray.Clear();
        }

        #endregion

        #region パブリックメソッド
        /// <summary>
        /// ステップの測定結果データをフォームが要求するデータに成型します。
        /// </summary>
        /// <param name="param">表示する情報が含まれたクラス</param>
        /// <param name="custom">グラフカスタム情報</param>
        /// <param name="scrollmode">スクロールモード状態</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetSumnailProf(List<SelectedColumn> param, GraphCustomData custom, bool scrollmode)
        {
            // Clearing happens before any check, so even an early return leaves the previously
            // returned lists empty and their values disposed.
            ClearDataList();

            // Without a LifeData object the method returns the empty graphDataList rather than
            // null; the same holds for every thumbnail overload.
            if (this.lifeData == null)
            {
                return graphDataList;
            }

            // The parameterless LifeData call chooses the profile itself; a null result means
            // nothing is drawn and an empty list comes back.
            ProfileData temp = lifeData.GetSumnailProf();
            if (temp != null)
            {
                // Only this overload copies the graph's ScrollTimeSpan onto the profile and passes
                // the scroll flag on; all other overloads pass false, so AddColumnDataList reads
                // MonData instead of MonDataesScroll for them.
                temp.ScrollTimeSpan = custom.ScrollTimeSpan;
                //サムネイル用の値を格納
                tempProfList.Add(temp);
            }
            else
            {
                return graphDataList;
            }
            // With a single profile, the elapsed times get a zero offset because
            // CreateDrawDataList starts its running profile time at 0.
            return CreateDrawDataList(tempProfList, param, scrollmode);
        }

        /// <summary>
        /// ステップの測定結果データをフォームが要求するデータに成型します。
        /// </summary>
        /// <param name="param">表示する情報が含まれたクラス</param>
        /// <param name="seqNo">シーケンスNo</param>
        /// <param name="profNo">プロフィールNo.</param>
        /// <param name="performNo">実行回数</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetSumnailProf(List<SelectedColumn> param, uint seqNo, uint profNo, uint performNo)
        {
            // Same flow as the overload above, but the profile is chosen by sequence number,
            // profile number and run count, and scroll mode is never used.
            ClearDataList();

            if (this.lifeData == null)
            {
                return graphDataList;
            }

            // A null return for these three numbers yields an empty graph list instead of an
            // error.
            ProfileData temp = lifeData.GetSumnailProf(seqNo, profNo, performNo);
            if (temp != null)
            {
                //サムネイル用の値を格納
                tempProfList.Add(temp);
            }
            else
            {
                return graphDataList;
            }
            // Scroll mode is fixed to false here, so MonData is always used for this profile.
            return CreateDrawDataList(tempProfList, param, false);
        }

        /// <summary>
        /// ステップの測定結果データをフォームが要求するデータに成型します。
        /// </summary>
        /// <param name="param">表示する情報が含まれたクラス</param>
        /// <param name="totalNo">TotalNo</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetSumnailProf(List<SelectedColumn> param, uint totalNo)
        {
            // Same flow, selecting one profile by its running total number.
            ClearDataList();

            if (this.lifeData == null)
            {
                return graphDataList;
            }

            // totalNo is passed through unchanged; how it maps to a profile is decided by
            // LifeData.
            ProfileData temp = lifeData.GetSumnailProf(totalNo);
            if (temp != null)
            {
                //サムネイル用の値を格納
                tempProfList.Add(temp);
            }
            else
            {
                return graphDataList;
            }
            // As with the other single-profile overloads, no scroll data and a zero time offset.
            return CreateDrawDataList(tempProfList, param, false);
        }

        /// <summary>
        /// ステップの全測定結果データをフォームが要求するデータに成型します。
        /// </summary>
        /// <param name="param">表示する情報が含まれたクラス</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetSumnailProfAll(List<SelectedColumn> param)
        {
            // Draws every profile that LifeData returns for the thumbnail at once.
            ClearDataList();

            if (this.lifeData == null)
            {
                return graphDataList;
            }
            // The profiles are appended in the order LifeData returns them, and CreateDrawDataList
            // concatenates their series in that order.
            List<ProfileData> temp = lifeData.GetSumnailProfAll();
            if (temp != null)
            {
                //サムネイル用の値を格納
                tempProfList.AddRange(temp);
            }
            else
            {
                return graphDataList;
            }

            // With several profiles, each profile's times are shifted by the previous profile's
            // end time, so the time axis runs on instead of restarting at zero.
            return CreateDrawDataList(tempProfList, param, false);
        }

        /// <summary>
        /// ステップの全測定結果データをフォームが要求するデータに成型します。
        /// </summary>
        /// <param name="param">表示する情報が含まれたクラス</param>
        /// <param name="seqNo">シーケンスNo</param>
        /// <param name="performNo">実行回数</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetSumnailProfAll(List<SelectedColumn> param, uint seqNo, uint performNo)
        {
            // Same as the method above but limited to one sequence number and run count.
            ClearDataList();

            if (this.lifeData == null)
            {
                return graphDataList;
            }
            // A null list yields an empty graph; an empty list passes through and produces series
            // lists with no values.
            List<ProfileData> temp = lifeData.GetSumnailProfAll(seqNo, performNo);
            if (temp != null)
            {
                //サムネイル用の値を格納
                tempProfList.AddRange(temp);
            }
            else
            {
                return graphDataList;
            }
            // Several profiles are concatenated here as in GetSumnailProfAll.
            return CreateDrawDataList(tempProfList, param, false);
        }

        /// <summary>
        /// シーケンスの全測定結果データをフォームが要求するデータに成型します。
        /// </summary>
        /// <param name="param">表示する情報が含まれたクラス</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetSumnailSeqAll(List<SelectedColumn> param)
        {
            // Collects every profile across all sequences that LifeData returns and draws them as
            // one continuous series.
            ClearDataList();

            if (this.lifeData == null)
            {
                return graphDataList;
            }
            // LifeData decides which profiles belong to all sequences; this code only concatenates
            // them in the returned order.
            List<ProfileData> temp = lifeData.GetSumnailSeqAll();
            if (temp != null)
            {
                //サムネイル用の値を格納
                tempProfList.AddRange(temp);
            }
            else
            {
                return graphDataList;
            }
            // Time offsets accumulate from one profile to the next inside CreateDrawDataList.
            return CreateDrawDataList(tempProfList, param, false);
        }

        /// <summary>
        /// シーケンスの全測定結果データをフォームが要求するデータに成型します。
        /// </summary>
        /// <param name="param">表示する情報が含まれたクラス</param>
        /// <param name="seqNo">シーケンス番号</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetSumnailSeqAll(List<SelectedColumn> param, uint seqNo)
        {
            // Same as above, restricted to one sequence number.
            ClearDataList();

            if (this.lifeData == null)
            {
                return graphDataList;
            }
            // A null list means nothing to draw for that sequence number.
            List<ProfileData> temp = lifeData.GetSumnailSeqAll(seqNo);
            if (temp != null)
            {
                //サムネイル用の値を格納
                tempProfList.AddRange(temp);
            }
            else
            {
                return graphDataList;
            }
            // The profiles of the sequence are concatenated in the returned order.
            return CreateDrawDataList(tempProfList, param, false);
        }

        /// <summary>
        /// セル平滑の全測定結果データをフォームが要求するデータに成型します。
        /// </summary>
        /// <param name="param">表示する情報が含まれたクラス</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetSumnailAll(List<SelectedColumn> param)
        {
            // Draws all profiles that LifeData's GetSumnailAll returns, with the same
            // concatenation and time offsets as the other list-based methods.
            ClearDataList();

            if (this.lifeData == null)
            {
                return graphDataList;
            }

            // A null result yields an empty graph list.
            List<ProfileData> temp = lifeData.GetSumnailAll();
            if (temp != null)
            {
                //サムネイル用の値を格納
                tempProfList.AddRange(temp);
            }
            else
            {
                return graphDataList;
            }
            // Scroll mode is fixed to false, so MonData is read.
            return CreateDrawDataList(tempProfList, param, false);
        }

        /// <summary>
        /// プロファイルのモニタデータからディスプレイ表示用のデータリストを作成します
        /// </summary>
        /// <param name="profList">プロフィール情報リスト</param>
        /// <param name="selectedList">選択情報</param>
        /// <param name="scroll">スクロールモード状態</param>
        /// <returns>ディスプレイ表示用のデータリスト</returns>
        private List<List<IKiValue>> CreateDrawDataList(List<ProfileData> profList, List<SelectedColumn> selectedList, bool scroll)
        {
            // Either list being null returns the graph list as it stands, which the callers have
            // already cleared.
            if (profList == null || selectedList == null)
            {
                return graphDataList;
            }
            //各プロファイル先頭値
            int profstarttime = 0;

            // profstarttime is passed by reference, so after each profile it holds that profile's
            // last elapsed time and becomes the offset for the next profile's times.
            foreach (ProfileData profdata in profList)
            {
                //モニタデータをリストに格納
                AddColumnDataList(profdata, selectedList,ref profstarttime, scroll);//スクロール対応
            }
            // The field lists are added by reference in selectedList order. CELL_VOLTAGE_MAX and
            // CELL_TEMP_MAX each add two lists, max then min, and columns without a case add
            // nothing, so graph indices can differ from selectedList indices.
            // CHARGE_DISCHARGE_COUNT, CAPACITY_WH, SOCBMS, SOC, LIFE_CAPATICY, IMPEDANCE,
            // CHAMBER_TEMP and IV are added as empty lists, because AddColumnDataList has no case
            // that fills them.
            foreach (SelectedColumn q in selectedList)
            {
                //グラフ表示用のデータを作成する
                switch (q)
                {
                    //タイムリストを格納
                    case SelectedColumn.TIME:
                        graphDataList.Add(this.timeArray);
                        break;
                    //充放電カウントを格納
                    case SelectedColumn.CHARGE_DISCHARGE_COUNT:
                        graphDataList.Add(this.chgDisChgCountArray);
                        break;
                    //電圧を格納
                    case SelectedColumn.VOLTAGE:
                        graphDataList.Add(this.voltArray);
                        break;
                    //セル電圧
                    case SelectedColumn.CELL_VOLTAGE:
                        graphDataList.Add(this.cellVoltArray);
                        break;
                    // Two graph entries come from one selection: the max series from
                    // cellVoltArray, then the min series.
                    case SelectedColumn.CELL_VOLTAGE_MAX:
                        graphDataList.Add(this.cellVoltArray);
                        graphDataList.Add(this.cellVoltArrayMin);
                        break;
                    // CELL_VOLTAGE_MIN adds only the min list, which is the same list instance
                    // that CELL_VOLTAGE_MAX adds as its second entry.
                    case SelectedColumn.CELL_VOLTAGE_MIN:
                        graphDataList.Add(this.cellVoltArrayMin);
                        break;//電流を格納
                    case SelectedColumn.CURRENT:
                        graphDataList.Add(this.currArray);
                        break;
                    //温度を格納
                    case SelectedColumn.TEMP:
                        graphDataList.Add(this.tempArray);
                        break;
                    //セル温度
                    case SelectedColumn.CELL_TEMP:
                        graphDataList.Add(this.cellTempArray);
                        break;
                    // Like the voltage pair: max cell temperature first, then min.
                    case SelectedColumn.CELL_TEMP_MAX:
                        graphDataList.Add(this.cellTempArray);
                        graphDataList.Add(this.cellTempArrayMin);
                        break;
                    case SelectedColumn.CELL_TEMP_MIN:
                        graphDataList.Add(this.cellTempArrayMin);
                        break;
                    //電力を格納
                    case SelectedColumn.POWER:
                        graphDataList.Add(this.powerArray);
                        break;
                    //容量を格納
                    case SelectedColumn.CAPACITY_AH:
                        graphDataList.Add(this.capacityAHArray);
                        break;
                    case SelectedColumn.CAPACITY_WH:
                        graphDataList.Add(this.capacityWHArray);
                        break;
                    //SOC実測を格納
                    case SelectedColumn.SOCBMS:
                        // SOCBMS and SOC both add the same socArray instance.
                        graphDataList.Add(this.socArray);
                        break;
                    //SOC計算を格納
                    case SelectedColumn.SOC:
                        graphDataList.Add(this.socArray);
                        break;
                    //LIFE測定を格納
                    case SelectedColumn.LIFE_CAPATICY:
                        graphDataList.Add(this.lifeCapacityArray);
                        break;
                    //インピーダンスを格納
                    case SelectedColumn.IMPEDANCE:
                        graphDataList.Add(this.impedanceArray);
                        break;
                    //温度槽温度を格納
                    case SelectedColumn.CHAMBER_TEMP:
                        graphDataList.Add(this.chamberTempArray);
                        break;
                    //IV情報を格納
                    case SelectedColumn.IV:
                        graphDataList.Add(this.ivArray);
                        break;
                    //ユーザー定義表示データを格納
                    case SelectedColumn.USER_DEFINE:
                        // userDefArray is filled from the column named by the first selected
                        // entry, not from a column of its own.
                        graphDataList.Add(this.userDefArray);
                        break;
                }
            }

            // The returned list is a field; the next getter call empties it and disposes the
            // values of its inner lists.
            return graphDataList;
        }

        /// <summary>
        /// 選択された列に対応したユーザー定義表示用のデータを取得する
        /// </summary>
        /// <param name="prof">OPBoard</param>
        /// <param name="column">選択された列</param>
        /// <param name="lastTime">前プロフィールの最終経過時間</param>
        /// <returns>成型されたユーザー定義データ</returns>
        private List<IKiValue> GetUserDefData(ProfileData prof, SelectedColumn column, int lastTime)
        {
            // Builds a new list from the profile's MonData, never from the scroll data, whatever
            // the scroll mode of the caller.
            List<IKiValue> retarray = new List<IKiValue>();

            switch (column)
            {
                //タイムを格納
                case SelectedColumn.TIME:
                    // Elapsed times are shifted by lastTime and turned into minutes by
                    // AddLastSamplingTime.
                    List<IKiValue> templist = MonList2Wave.GetElapsedTimes(prof.MonData);
                    //データ成型
                    retarray.AddRange(AddLastSamplingTime(templist, lastTime));

                    break;
                //電流を格納
                case SelectedColumn.CURRENT:
                    // Columns other than TIME, CURRENT, POWER and CAPACITY_AH fall through the
                    // switch and yield an empty list.
                    retarray.AddRange(MonList2Wave.GetCurrests(prof.MonData));
                    break;
                //電力を格納
                case SelectedColumn.POWER:
                    retarray.AddRange(MonList2Wave.GetPoweres(prof.MonData));
                    break;
                //容量を格納
                case SelectedColumn.CAPACITY_AH:
                    retarray.AddRange(MonList2Wave.GetCapacities(prof.MonData));
                    break;
            }
            // A new list is returned, but the IKiValue objects in it are those returned by
            // MonList2Wave.
            return retarray;
        }

        /// <summary>
        /// 最終サンプリング時間を加味した時間データを取得する
        /// </summary>
        /// <param name="timeList">時間List</param>
        /// <param name="lastTime">前プロフィール最終時刻</param>
        /// <returns>前回プロフィールまでの時間を加味した時間List</returns>
        private List<IKiValue> AddLastSamplingTime(List<IKiValue> timeList, int lastTime)
        {
            // The result is a new list, but it holds the same IKiValue objects as timeList, whose
            // Text is overwritten below, so the caller's list sees the change as well.
            List<IKiValue> retarraytime = new List<IKiValue>();
            // A null list gives an empty result instead of an exception.
            if (timeList == null)
            {
                return retarraytime;
            }

            foreach (IKiValue time in timeList)
            {
                // Each value is read as seconds, shifted by lastTime and truncated to whole
                // seconds, then written back as minutes. Example: 90.7 with lastTime 120 gives
                // 210.7, truncated to 210 seconds, and the Text becomes "3.5".
                double dbl = time.ToDouble();
                dbl += lastTime;
                // The int cast drops the fractional seconds before the division, so sub-second
                // parts never reach the displayed minutes.
                TimeSpan ts = new TimeSpan(0, 0, (int)dbl);
                time.Text = (ts.TotalSeconds/60).ToString();
                retarraytime.Add(time);
            }

            return retarraytime;
        }

        /// <summary>
        /// プロファイルのモニタデータからディスプレイ表示用のデータリストを作成します
        /// </summary>
        /// <param name="prof">モニタデータを格納したクラス</param>
        /// <param name="selectedList">選択情報</param>
        /// <param name="lastProfTime">時間基準</param>
        /// <param name="scroll">スクロールモード状態</param>
        private void AddColumnDataList(ProfileData prof,
            List<SelectedColumn> selectedList, ref int lastProfTime, bool scroll)
        {
            // A null profile or selection adds nothing and leaves lastProfTime unchanged.
            if (prof == null || selectedList == null)
            {
                return;
            }
            // The field lists are not cleared between profiles, so each profile's values are
            // appended after the previous profile's for every selected column.
            foreach (SelectedColumn q in selectedList)
            {
                switch (q)
                {
                    //経過時間を格納
                    case SelectedColumn.TIME:
                        // Scroll mode reads MonDataesScroll instead of MonData. The same choice is
                        // made for every column below.
                        if (scroll)
                        {
                            // In scroll mode the elapsed times come from the scroll data; the
                            // offset logic is the same as in the branch below.
                            List<IKiValue> time = MonList2Wave.GetElapsedTimes(prof.MonDataesScroll);
                            // A null or empty time list adds nothing and leaves lastProfTime as it
                            // was, so the next profile keeps the earlier offset.
                            if (time != null)
                                if (0 < time.Count)
                                {
                                    // The values are shifted by the previous profile's end time
                                    // before they are appended to the shared time series.
                                    timeArray.AddRange(AddLastSamplingTime(time, lastProfTime));

                                    // This is read from the last element after AddLastSamplingTime
                                    // has rewritten its Text. Adding 0.9 before truncating rounds
                                    // up unless the fraction is below 0.1: 119.3 gives 120.2, so
                                    // 120, while 119.05 gives 119.95, so 119.
                                    lastProfTime = (int)(time[time.Count - 1].ToFloat() + 0.9);
                                }
                        }
                        else
                        {
                            // The non-scroll branch mirrors the scroll branch exactly, reading
                            // MonData.
                            List<IKiValue> time = MonList2Wave.GetElapsedTimes(prof.MonData);
                            if (time != null)
                            {
                                if (0 < time.Count)
                                {
                                    timeArray.AddRange(AddLastSamplingTime(time, lastProfTime));

                                    // Same rounding as in the scroll branch: the end time of this
                                    // profile becomes the offset for the next one.
                                    lastProfTime = (int)(time[time.Count - 1].ToFloat() + 0.9);
                                }
                            }
                        }
                        break;
                    //出力電圧装置値を格納
                    case SelectedColumn.VOLTAGE:
                        // Voltage values are appended without any offset or conversion.
                        if (scroll)
                        {
                            voltArray.AddRange(MonList2Wave.GetVoltages(prof.MonDataesScroll));
                        }
                        else
                        {
                            voltArray.AddRange(MonList2Wave.GetVoltages(prof.MonData));
                        }
                        break;
                    //セル平滑出力電圧装置値を格納
                    case SelectedColumn.CELL_VOLTAGE:
                        // CELL_VOLTAGE is drawn from the max cell voltage series, the same data as
                        // the first half of CELL_VOLTAGE_MAX.
                        if (scroll)
                        {
                            cellVoltArray.AddRange(MonList2Wave.GetOpMaxVoltage(prof.MonDataesScroll));
                        }
                        else
                        {
                            cellVoltArray.AddRange(MonList2Wave.GetOpMaxVoltage(prof.MonData));
                        }
                        break;
                    // Fills both the max and the min cell voltage lists from one profile, so they
                    // stay the same length for this selection.
                    case SelectedColumn.CELL_VOLTAGE_MAX:
                        if (scroll)
                        {
                            cellVoltArray.AddRange(MonList2Wave.GetOpMaxVoltage(prof.MonDataesScroll));
                            cellVoltArrayMin.AddRange(MonList2Wave.GetOpMinVoltage(prof.MonDataesScroll));
                            
                        }
                        else
                        {
                            cellVoltArray.AddRange(MonList2Wave.GetOpMaxVoltage(prof.MonData));
                            cellVoltArrayMin.AddRange(MonList2Wave.GetOpMinVoltage(prof.MonData));
                            
                        }
                        break;
                    // Appends only to the min list; if CELL_VOLTAGE_MAX is also selected, the min
                    // list receives this profile's values twice.
                    case SelectedColumn.CELL_VOLTAGE_MIN:
                        if (scroll)
                        {
                            cellVoltArrayMin.AddRange(MonList2Wave.GetOpMinVoltage(prof.MonDataesScroll));
                            
                        }
                        else
                        {
                            cellVoltArrayMin.AddRange(MonList2Wave.GetOpMinVoltage(prof.MonData));
                        }
                        break;
                    //電流を格納
                    case SelectedColumn.CURRENT:
                        // Current values are appended as returned, with no offset.
                        if (scroll)
                        {
                            currArray.AddRange(MonList2Wave.GetCurrests(prof.MonDataesScroll));
                        }
                        else
                        {
                            currArray.AddRange(MonList2Wave.GetCurrests(prof.MonData));
                        }
                        break;
                    //温度を格納
                    case SelectedColumn.TEMP:
                        // Temperature values are appended as returned.
                        if (scroll)
                        {
                            tempArray.AddRange(MonList2Wave.GetTemperature(prof.MonDataesScroll));
                        }
                        else
                        {
                            tempArray.AddRange(MonList2Wave.GetTemperature(prof.MonData));
                        }
                        
                        break;
                    //セル平滑温度を格納
                    case SelectedColumn.CELL_TEMP:
                        // As with voltage, CELL_TEMP uses the max cell temperature series.
                        if (scroll)
                        {
                            cellTempArray.AddRange(MonList2Wave.GetOpMaxTemperature(prof.MonDataesScroll));
                        }
                        else
                        {
                            cellTempArray.AddRange(MonList2Wave.GetOpMaxTemperature(prof.MonData));
                        }
                        break;
                    // Fills both the max and the min cell temperature lists for this profile.
                    case SelectedColumn.CELL_TEMP_MAX:
                        if (scroll)
                        {
                            cellTempArray.AddRange(MonList2Wave.GetOpMaxTemperature(prof.MonDataesScroll));
                            cellTempArrayMin.AddRange(MonList2Wave.GetOpMinTemperature(prof.MonDataesScroll));
                        }
                        else
                        {
                            cellTempArray.AddRange(MonList2Wave.GetOpMaxTemperature(prof.MonData));
                            cellTempArrayMin.AddRange(MonList2Wave.GetOpMinTemperature(prof.MonData));
                        }
                        break;
                    // Appends only to the min temperature list.
                    case SelectedColumn.CELL_TEMP_MIN:
                        if (scroll)
                        {
                            cellTempArrayMin.AddRange(MonList2Wave.GetOpMinTemperature(prof.MonDataesScroll));
                        }
                        else
                        {
                            cellTempArrayMin.AddRange(MonList2Wave.GetOpMinTemperature(prof.MonData));
                        }
                        break;
                    //電圧電流より電力を求め格納
                    case SelectedColumn.POWER:
                        // Power values come ready-made from MonList2Wave; nothing is computed in
                        // this class.
                        if (scroll)
                        {
                            powerArray.AddRange(MonList2Wave.GetPoweres(prof.MonDataesScroll));
                        }
                        else
                        {
                            powerArray.AddRange(MonList2Wave.GetPoweres(prof.MonData));
                        }

                        break;
                    //容量を格納
                    case SelectedColumn.CAPACITY_AH:
                        if (scroll)
                        {
                            capacityAHArray.AddRange(MonList2Wave.GetCapacities(prof.MonDataesScroll));
                        }
                        else
                        {
                            capacityAHArray.AddRange(MonList2Wave.GetCapacities(prof.MonData));
                        }
                        break;

                    //任意値を格納
                    case SelectedColumn.USER_DEFINE:
                        // Uses selectedList[0] rather than q, together with lastProfTime as it
                        // stands at this point: if TIME comes earlier in the list, the offset has
                        // already moved on to this profile's end time. The data is read from
                        // MonData even in scroll mode.
                        userDefArray.AddRange(GetUserDefData(prof, selectedList[0], lastProfTime));
                        break;
                }
            }
        }

        /// <summary>
        /// 各軸の最大値最小値を探索します。
        /// </summary>
        /// <param name="resultList">選択されたリザルトファイル</param>
        /// <param name="selectedList">選択情報</param>
        /// <param name="valueData">軸情報格納用</param>
        public void SearchAllAxisMinMax(List<B3kResultFile> resultList, List<SelectedColumn> selectedList, AxisValueData valueData)
        {
            // The first selected column sets the X axis range, and each later column appends one
            // max/min pair to the Y lists in order. The Y lists are appended to, not cleared, so
            // valueData should be fresh for each call.
            int selectedcount = 0;
            float max = float.MinValue;
            float min = float.MaxValue;
            // A null resultList returns before valueData is touched.
            if (resultList == null)
            {
                return;
            }
            
            //リザルト名から取得
            foreach (SelectedColumn i in selectedList)
            {
                // Every column starts from the opposite extremes, so the first real value from any
                // file replaces them.
                max = float.MinValue;
                min = float.MaxValue;
                foreach (B3kResultFile result in resultList)
                {
                    // Each call re-reads the file's monitor data, so every column and file pair
                    // reads the file two or three times.
                    float tempmax = SearchAxisMax(result, i);
                    float tempmin = SearchAxisMin(result, i);
                    // A result still equal to a sentinel is skipped. If no file gives a real
                    // value, max stays float.MinValue and min stays float.MaxValue, and those
                    // extremes are stored as the axis range. Example: voltage maxima of 4.1 and
                    // 4.2 give 4.2.
                    if (float.MinValue != tempmax && float.MaxValue != tempmax)
                    {
                        max = max < tempmax ? tempmax : max;
                    }
                    if (float.MinValue != tempmin && float.MaxValue != tempmin)
                    {
                        min = min > tempmin ? tempmin : min;
                    }
                }
                // selectedcount only tells the first column apart from the rest, so the X axis is
                // always the first entry in selectedList.
                if (selectedcount == 0)
                {
                    valueData.XMax = max;
                    valueData.XMin = min;
                }
                else
                {
                    valueData.YMaxList.Add(max);
                    valueData.YMinList.Add(min);
                }
                selectedcount++;
            }
        }

        /// <summary>
        /// 渡されたコラムの最大値を探索する。
        /// </summary>
        /// <param name="result">リザルトファイル</param>
        /// <param name="column">探索するカラム</param>
        /// <returns>最大値</returns>
        public float SearchAxisMax(B3kResultFile result, SelectedColumn column)
        {
            // Loads both the monitor data and the OP board data, then reads the file's stored
            // MonMinMax instead of scanning samples.
            float max = float.MinValue;
            result.ReadMonData();
            result.ReadOpBoardData();
            switch (column)
            {
                // Elapsed time max becomes the X range when TIME is the first selected column.
                case SelectedColumn.TIME:
                    max = (float)result.MonMinMax.dElapsedTimeMax;
                    break;
                //出力電圧装置値
                case SelectedColumn.VOLTAGE:
                    max = (float)result.MonMinMax.dVoltageMax;
                    break;
                //電流
                case SelectedColumn.CURRENT:
                    max = (float)result.MonMinMax.dCurrentMax;
                    break;
                //温度
                case SelectedColumn.TEMP:
                    max = (float)result.MonMinMax.dTemperatureMax;
                    break;
                //SOC実測
                case SelectedColumn.SOCBMS:
                    max = (float)result.MonMinMax.dSocMax;
                    break;
                //SOC計算
                case SelectedColumn.SOC:
                    max = (float)result.MonMinMax.dSocMax;
                    break;
                //電力
                case SelectedColumn.POWER:
                    max = (float)result.MonMinMax.dPowerMax;
                    break;
                //セル平滑温度
                case SelectedColumn.CELL_TEMP:
                    max = result.MonMinMax.dCellTemperatureMax;
                    break;
                case SelectedColumn.CELL_TEMP_MAX:
                    max = result.MonMinMax.dCellTemperatureMax;
                    break;
                // CELL_VOLTAGE and CELL_VOLTAGE_MAX both give the max cell voltage;
                // CELL_VOLTAGE_MIN falls to the default.
                case SelectedColumn.CELL_VOLTAGE_MAX:
                    max = result.MonMinMax.dCellVoltageMax;
                    break;
                case SelectedColumn.CELL_VOLTAGE:
                    max = result.MonMinMax.dCellVoltageMax;
                    break;
                case SelectedColumn.CAPACITY_AH:
                    max = (float)result.MonMinMax.dCapacityAhMax;
                    break;
                case SelectedColumn.CAPACITY_WH:
                    max = (float)result.MonMinMax.dCapacityWhMax;
                    break;
                //温度槽温度
                case SelectedColumn.CHAMBER_TEMP:
                    max = (float)result.MonMinMax.dChamberTemperatureMax;
                    break;
                // Columns with no stored maximum get a fixed 10.
                case SelectedColumn.CHARGE_DISCHARGE_COUNT:
                    max = 10;
                    break;
                case SelectedColumn.IV:
                    max = 10;
                    break;
                case SelectedColumn.USER_DEFINE:
                    max = 10;
                    break;
                // Every other column, including LIFE_CAPATICY and IMPEDANCE, also yields 10.
                default:
                    max = 10;
                    break;
            }
            return max;
        }

        /// <summary>
        /// 渡されたコラムの最小値を探索する。
        /// </summary>
        /// <param name="result">リザルトファイル</param>
        /// <param name="column">探索するカラム</param>
        /// <returns>最小値</returns>
        public float SearchAxisMin(B3kResultFile result, SelectedColumn column)
        {
            // Only ReadMonData is called here, without ReadOpBoardData, but the cell minimums are
            // still read from MonMinMax.
            float min = float.MaxValue;
            result.ReadMonData();
            switch (column)
            {
                //経過時間
                case SelectedColumn.TIME:
                    min = (float)result.MonMinMax.dElapsedTimeMin;
                    break;
                //出力電圧装置値
                case SelectedColumn.VOLTAGE:
                    min = (float)result.MonMinMax.dVoltageMin;
                    break;
                //電流
                case SelectedColumn.CURRENT:
                    min = (float)result.MonMinMax.dCurrentMin;
                    break;
                //温度
                case SelectedColumn.TEMP:
                    min = (float)result.MonMinMax.dTemperatureMin;
                    break;
                //SOC実測
                case SelectedColumn.SOCBMS:
                    min = (float)result.MonMinMax.dSocMin;
                    break;
                //SOC計算
                case SelectedColumn.SOC:
                    min = (float)result.MonMinMax.dSocMin;
                    break;
                //電力
                case SelectedColumn.POWER:
                    min = (float)result.MonMinMax.dPowerMin;
                    break;
                //セル平滑温度
                case SelectedColumn.CELL_TEMP:
                    min = (float)result.MonMinMax.dCellTemperatureMin;
                    break;
                case SelectedColumn.CELL_TEMP_MIN:
                    min = (float)result.MonMinMax.dCellTemperatureMin;
                    break;
                //セル平滑電圧
                case SelectedColumn.CELL_VOLTAGE:
                    min = (float)result.MonMinMax.dCellVoltageMin;
                    break;
                case SelectedColumn.CELL_VOLTAGE_MIN:
                    min = (float)result.MonMinMax.dCellVoltageMin;
                    break;
                //充電容量Ah・電力量Wh
                case SelectedColumn.CAPACITY_AH:
                    min = (float)result.MonMinMax.dCapacityAhMin;
                    break;
                case SelectedColumn.CAPACITY_WH:
                    min = (float)result.MonMinMax.dCapacityWhMin;
                    break;
                //温度槽温度
                case SelectedColumn.CHAMBER_TEMP:
                    min = (float)result.MonMinMax.dChamberTemperatureMin;
                    break;
                // IV and USER_DEFINE get 10 as their minimum, equal to their fixed maximum, so
                // their axis range has zero width.
                case SelectedColumn.IV:
                    min = 10;
                    break;
                case SelectedColumn.USER_DEFINE:
                    min = 10;
                    break;
                // The default of -10 paired with the default max of 10 gives unknown columns, such
                // as CHARGE_DISCHARGE_COUNT, a range of -10 to 10.
                default:
                    min = -10;
                    break;
            }
            return min;
        }

        /// <summary>
        /// プロフィールのCELLデータを取得
        /// </summary>
        /// <param name="result">ＯＰボードのModelクラス</param>
        /// <param name="column">カラムの種類</param>
        /// <param name="currentCellNo">モニタ中のセル番号</param>
        /// <returns>成型後データ</returns>
        private float GetProfileCellData(MonOpBoard result, SelectedColumn column, int currentCellNo)
        {
            // Returns 0 for a null board, a negative cell number, or a column that is not a cell
            // column.
            float profdata = 0f;
            if (result == null || 0 > currentCellNo)
            {
                return profdata;
            }
            switch (column)
            {
                // Per-cell columns index the board's arrays by currentCellNo, while the MIN and
                // MAX columns return board-wide values and ignore the cell number.
                case SelectedColumn.CELL_TEMP:
                    profdata = (float)result.OpTemperature[currentCellNo];
                    break;
                case SelectedColumn.CELL_TEMP_MIN:
                    profdata = (float)result.OpMinTemp;
                    break;
                case SelectedColumn.CELL_TEMP_MAX:
                    profdata = (float)result.OpMaxTemp;
                    break;
                case SelectedColumn.CELL_VOLTAGE:
                    profdata = (float)result.OpVoltage[currentCellNo];
                    break;
                case SelectedColumn.CELL_VOLTAGE_MIN:
                    profdata = (float)result.OpMinVolt;
                    break;
                case SelectedColumn.CELL_VOLTAGE_MAX:
                    profdata = (float)result.OpMaxVolt;
                    break;
            }
            return profdata;
        }

        /// <summary>
        /// GENE条件を取得します。
        /// </summary>
        /// <param name="param">GENE条件データ</param>
        /// <returns>List IKivalue</returns>
        public List<IKiValue> GetCondGene(FormSelectInfo param)
        {
            // The param argument is not read; the result depends only on LifeData.
            IKiValue[] genedata = null;
            ClearDataList();
            // With no LifeData or condition, the constructor's placeholder settings are shown, so
            // the grid is never blank here.
            if (this.lifeData == null || this.lifeData.condition == null)
            {
                genedata = nullCondGene;
            }
            else
            {
                genedata = lifeData.condition.GetGeneSettingList();
            }

            //記録可能な表示データがあればstackに追加してopDatagridviewに送る
            if (genedata != null)
            {
                // The list holds the same IKiValue objects as the returned array; ClearDataList
                // only removes them and does not dispose them.
                gridDataList.AddRange(genedata);
            }

            return gridDataList;
        }

        /// <summary>
        /// GENE条件を取得します。（タイム用）
        /// </summary>
        /// <param name="param">GENE条件データ</param>
        /// <returns>List IKivalue</returns>
        public List<IKiValue> GetCondGeneTimer(FormSelectInfo param)
        {
            // Returns the GENE settings only once per test start and an empty list on every other
            // call.
            IKiValue[] genedata = null;
            ClearDataList();
            if (this.lifeData == null || this.lifeData.condition == null)
            {
                // Unlike GetCondGene, no placeholder is used when data is missing; the list comes
                // back empty.
                return gridDataList;
            }

            //テスト開始時
            if (param.IsTestStartedCondGene)
            {
                // The flag is reset right after reading, so the following timer ticks return empty
                // lists until the caller sets IsTestStartedCondGene again.
                genedata = lifeData.condition.GetGeneSettingList();
                param.IsTestStartedCondGene = false;
            }
            else
            {
                return gridDataList;
            }
            //記録可能な表示データがあればstackに追加してopDatagridviewに送る
            if (genedata != null)
            {
                gridDataList.AddRange(genedata);
            }

            return gridDataList;
        }

        /// <summary>
        /// メインダイアログの条件パラメータを取得します。
        /// </summary>
        /// <param name="param">メインダイアログ条件パラメータ</param>
        /// <returns>List IKivalue</returns>
        public List<IKiValue> GetCondition(FormSelectInfo param)
        {
            // Besides building the grid, this stores the current sequence and profile numbers that
            // GetConditionTimer compares against.
            IKiValue[] GridValue = null;
            ClearDataList();
            if (this.lifeData == null || this.lifeData.condition == null)
            {
                // In the placeholder branch seqCount and profCount keep their previous values.
                GridValue = nullCondition;
            }
            else
            {
                // The settings are read for the sequence and profile currently running, as
                // reported by the condition's sequence.
                this.seqCount = (int)lifeData.condition.sequence.GetCurrentSeqNo();
                this.profCount = (int)lifeData.condition.sequence.GetCurrentProfNo();
                GridValue = lifeData.condition.GetConditionSettingList(seqCount, profCount);
            }
            //記録可能な表示データがあればstackに追加してopDatagridviewに送る
            if (GridValue != null)
            {
                gridDataList.AddRange(GridValue);
            }
            return gridDataList;
        }

        /// <summary>
        /// メインダイアログの条件パラメータを取得します。
        /// </summary>
        /// <param name="param">メインダイアログ条件パラメータ</param>
        /// <returns>List IKivalue</returns>
        public List<IKiValue> GetConditionTimer(FormSelectInfo param)
        {
            // Rebuilds the settings list only at test start or when the running sequence or
            // profile number has changed; otherwise it returns an empty list.
            IKiValue[] GridValue = null;
            ClearDataList();
            if (this.lifeData == null || this.lifeData.condition == null)
            {
                return gridDataList;
            }
            // The current numbers are read before deciding, so they can be compared with the pair
            // stored by the previous build.
            int tempSeqcount = (int)lifeData.condition.sequence.GetCurrentSeqNo();
            int tempProfCount = (int)lifeData.condition.sequence.GetCurrentProfNo();
            //テスト開始時
            if (param.IsTestStartedCond)
            {
                // The test-start flag is consumed here, so only the first call after a start takes
                // this branch.
                param.IsTestStartedCond = false;
                GridValue = lifeData.condition.GetConditionSettingList(tempSeqcount, tempProfCount);
            }
            else
            {
                // Example: stored sequence 1 and profile 2, current sequence 1 and profile 3, so
                // the list is rebuilt; with no change, the early return below leaves the stored
                // pair untouched.
                if (tempProfCount != profCount || tempSeqcount != seqCount)
                {
                    GridValue = lifeData.condition.GetConditionSettingList(tempSeqcount, tempProfCount);
                }
                else
                {
                    return gridDataList;
                }
            }
            // The pair is updated only when a list was built, which keeps the change detection
            // relative to the last shown settings.
            this.seqCount = tempSeqcount;
            this.profCount = tempProfCount;
            //記録可能な表示データがあればstackに追加してopDatagridviewに送る
            if (GridValue != null)
            {
                gridDataList.AddRange(GridValue);
            }
            return gridDataList;
        }

        /// <summary>
        /// リザルトの条件パラメータを取得します。
        /// </summary>
        /// <param name="param">リザルトの条件パラメータ</param>
        /// <returns>List IKivalue</returns>
        public List<IKiValue> GetResult(FormSelectInfo param)
        {
            // Shows the newest result record, the last element of resultData, and records the
            // count and TotalCycle that GetResultTimer later uses to detect new results.
            IKiValue[] resultValue = null;
            ClearDataList();
            if (this.lifeData == null || lifeData.resultData == null)
            {
                // Missing data resets both counters to zero, so the first record added later
                // counts as new.
                resultValue = nullResult;
                resultCount = 0;
                resultTotalCycle = 0;
            }
            else
            {
                if (lifeData.resultData.Count == 0)
                {
                    resultValue = nullResult;
                    resultCount = 0;
                    resultTotalCycle = 0;
                }
                else
                {
                    // Only the last record is shown; earlier records are reached through
                    // GetResult(uint).
                    resultValue = lifeData.resultData[lifeData.resultData.Count - 1].GetResultList();
                    resultCount = lifeData.resultData.Count;
                    resultTotalCycle = lifeData.TotalCycle;
                }
            }

            //記録可能な表示データがあればstackに追加してopDatagridviewに送る
            if (resultValue != null)
            {
                gridDataList.AddRange(resultValue);
            }
            return gridDataList;
        }

        /// <summary>
        /// リザルトの条件パラメータを取得します。（タイム用）
        /// </summary>
        /// <param name="param">リザルトの条件パラメータ</param>
        /// <returns>List IKivalue</returns>
        public List<IKiValue> GetResultTimer(FormSelectInfo param)
        {
            // Timer version: at test start it shows the newest record or the placeholder; later it
            // shows a record only when the record count or TotalCycle has grown.
            IKiValue[] resultValue = null;
            ClearDataList();
            if (this.lifeData == null || this.lifeData.resultData == null)
            {
                // Resetting the counters here means records that appear later are picked up as new
                // on the next non-start call.
                resultCount = 0;
                resultTotalCycle = 0;
                return gridDataList;
            }
            //テスト開始時
            if (param.IsTestStartedCondResult)
            {
                if (lifeData.resultData.Count == 0)
                {
                    resultValue = nullResult;
                    resultCount = 0;
                    resultTotalCycle = 0;
                }
                else
                {
                    resultValue = lifeData.resultData[lifeData.resultData.Count - 1].GetResultList();
                    resultCount = lifeData.resultData.Count;
                    resultTotalCycle = lifeData.TotalCycle;
                }
                // The start flag is cleared only after the counters have been set from the current
                // data.
                param.IsTestStartedCondResult = false;
            }
            else
            {
                //前回記録したレコード数よりも大きい場合測定が完了したとみなす
                if (lifeData.resultData.Count > resultCount || lifeData.TotalCycle > resultTotalCycle)
                {
                    if (lifeData.resultData.Count == 0)
                    {
                        // When TotalCycle grew but there are no records, null is returned instead
                        // of a list, so callers must handle null as well as an empty list.
                        return null;
                    }
                    resultValue = lifeData.resultData[lifeData.resultData.Count - 1].GetResultList();
                    resultCount = lifeData.resultData.Count;
                    resultTotalCycle = lifeData.TotalCycle;
                }
                else
                {
                    // With nothing new, an empty list is returned, so the grid is not refilled on
                    // this tick.
                    return gridDataList;
                }
            }

            //記録可能な表示データがあればstackに追加してopDatagridviewに送る
            if (resultValue != null)
            {
                gridDataList.AddRange(resultValue);
            }
            return gridDataList;
        }

        /// <summary>
        /// リザルトの条件パラメータを取得します。
        /// </summary>
        /// <param name="totalNo">リザルトの総カウント数</param>
        /// <returns>List IKivalue</returns>
        public List<IKiValue> GetResult(uint totalNo)
        {
            // totalNo is a zero-based index into resultData; an index past the end gives an empty
            // list. LifeData and its resultData must be set before this call.
            ClearDataList();
            if (totalNo < lifeData.resultData.Count)
            {
                IResultData resultData = lifeData.resultData[(int)totalNo];
                // This uses the record's KiValues instead of GetResultList, unlike the other
                // result getters.
                gridDataList.AddRange(resultData.KiValues);
            }
            return gridDataList;
        }

        /// <summary>
        /// リザルトのモニタ表示デー表示パラメータを取得します。
        /// </summary>
        /// <param name="param">リザルトの条件パラメータ</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetCellMonitor(FormSelectInfo param)
        {
            // Produces five parallel columns of one row per cell: state, voltage, temperature, and
            // the board-wide max and min voltage repeated on every row.
            ClearDataList();
            if (this.lifeData == null)
            {
                return gridcellDataList;
            }
            if (this.lifeData.MonOP == null)
            {
                return gridcellDataList;
            }
            // A missing board table, or a board count of 0 for the selected channel, returns no
            // columns at all.
            if (null == param.Op01PfxNumID || 0 == param.Op01PfxNumID[(int)param.SelectedChannelNo])
            {
                return gridcellDataList;
            }
            MonOpBoard fromMonData = lifeData.MonOP;
            // Each board counts as four cells. Example: a board count of 2 gives 8 rows, with i
            // running from 0 to 7.
            for (int i = 0; i < param.Op01PfxNumID[param.SelectedChannelNo] * 4; i++)
            {
                // The cell state is shown as the ToString of OpStatus for that cell.
                cellStateArray.Add(new DefaultValue(0, "cellState", fromMonData.OpStatus(i).ToString(), 20));
                //領域設定にて設定のないものは以下の表示
                if (null == lifeData.condition || lifeData.condition.btProtectionAndOptions.op01Pfx.OpMeasEnable[i].OpVoltEnable)
                {
                    // Voltage is shown when there is no condition or when that cell's voltage
                    // measurement is enabled; otherwise the shared "---" value is used.
                    cellVoltArray.Add(new DefaultValue(0, "cellVolt", fromMonData.OpVolt(i).ToString(), 20));
                }
                else
                {
                    cellVoltArray.Add(nullKiString);
                }
                //領域設定にて設定のないものは以下の表示
                if (null == lifeData.condition || lifeData.condition.btProtectionAndOptions.op01Pfx.OpMeasEnable[i].OpTempEnable)
                {
                    // Temperature follows the same rule, using the cell's temperature enable flag.
                    cellTempArray.Add(new DefaultValue(0, "cellTemp", fromMonData.OpTemp(i).ToString(), 20));
                }
                else
                {
                    cellTempArray.Add(nullKiString);
                }
                // Max and min voltage are board-wide values, repeated on every row so all five
                // columns keep the same length.
                cellMaxVoltArrayforGrid.Add(new DefaultValue(0, "cellMaxVolt", fromMonData.OpMaxVolt.ToString(), 20));
                cellMinVoltArrayforGrid.Add(new DefaultValue(0, "cellMinVolt", fromMonData.OpMinVolt.ToString(), 20));
            }
            // The column order here is what the grid relies on: state, voltage, temperature, max,
            // min.
            gridcellDataList.Add(cellStateArray);
            gridcellDataList.Add(cellVoltArray);
            gridcellDataList.Add(cellTempArray);
            gridcellDataList.Add(cellMaxVoltArrayforGrid);
            gridcellDataList.Add(cellMinVoltArrayforGrid);
            return gridcellDataList;
        }

        /// <summary>
        /// リザルトのモニタ表示デー表示パラメータを取得します。
        /// </summary>
        /// <param name="param">リザルトの条件パラメータ</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetCellMonitor2(FormSelectInfo param)
        {
            // Builds a single voltage column for the SL board cells, one row per terminal of each
            // board for the selected channel.
            ClearDataList();
            if (this.lifeData == null)
            {
                return gridcellDataList;
            }
            // Missing SL monitor data, a missing board table, or a zero board count returns no
            // columns.
            if (this.lifeData.MonSL == null)
            {
                return gridcellDataList;
            }
            if (null == param.Op03PfxNumID || 0 == param.Op03PfxNumID[(int)param.SelectedChannelNo])
            {
                return gridcellDataList;
            }
            SL01MonData fromMonData = lifeData.MonSL;
            // The row count is the board count times GlobalInfo.MaxOp03Term.
            for (int i = 0; i < param.Op03PfxNumID[param.SelectedChannelNo] * GlobalInfo.MaxOp03Term; i++)
            {
                // Each row index is split into a board and a terminal. For example, if MaxOp03Term
                // were 8, i = 10 would give board 1, terminal 2.
                int pfxNo = i / GlobalInfo.MaxOp03Term;
                int termNo = i % GlobalInfo.MaxOp03Term;

                // Voltage is shown when there is no condition, no protection entry for that board,
                // or that terminal's voltage measurement is enabled; otherwise the shared "---"
                // value is used.
                if (null == lifeData.condition || null == lifeData.condition.btProtectionAndOptions.ProtectSL01.Op03Pfx[pfxNo] || lifeData.condition.btProtectionAndOptions.ProtectSL01.Op03Pfx[pfxNo].OpMeasEnable[termNo].OpVoltEnable)
                {
                    cellVoltArray.Add(new DefaultValue(0, "cellVolt", fromMonData.sOpVolt(i), 20));
                }
                else
                {
                    cellVoltArray.Add(nullKiString);
                }
            }

            // Only the voltage column is returned, so the result has a single inner list.
            gridcellDataList.Add(cellVoltArray);

            return gridcellDataList;
        }

        /// <summary>
        /// リザルトのモニタ表示デー表示パラメータを取得します。
        /// </summary>
        /// <param name="param">リザルトの条件パラメータ</param>
        /// <returns>List IKivalue</returns>
        public List<List<IKiValue>> GetChamberMonitor(FormSelectInfo param)
        {
            // Fills six parallel chamber columns, one row per group. ControlCenter must be set
            // before this is called.
            ClearDataList();
            if (null == this.controlCenter.GroupList)
            {
                return gridcellDataList;
            }
            Group[] tempControlCenterList = this.controlCenter.GroupList;
            // The group count comes from MaxCh. "None", an empty string or null gives zero rows;
            // otherwise the third character is parsed as a single digit.
            string tempMax = this.controlCenter.ChamberControlCenter.MaxCh;
            int tempMaxGrouop = 0;
            if (tempMax == "None" || tempMax == "" || tempMax == null)
            {
                tempMaxGrouop = 0;
            }
            else
            {
                // int.Parse throws FormatException if that character is not a digit, and Substring
                // throws if the string is shorter than three characters; only counts of 0 to 9 can
                // be expressed this way.
                tempMaxGrouop = int.Parse(tempMax.Substring(2,1));
            }
            for (int i = 0; i < tempMaxGrouop; i++)
            {
                // A group counts as unreachable when it has no standard chamber and LAN is off, or
                // LAN is on but VISA is not connected or GetStatus is non-zero.
                if ((tempControlCenterList[i].ChamberControl.StdChamber == null && tempControlCenterList[i].ChamberControl.IsLanEnabled == false) ||
                    (tempControlCenterList[i].ChamberControl.IsLanEnabled == true && (tempControlCenterList[i].ChamberControl.IsVisa32Connected == false || tempControlCenterList[i].ChamberControl.GetStatus() != 0)))
                {
                    // An unreachable group still gets one entry in each of the six columns, with
                    // the connection error text and "---" placeholders, so the rows stay aligned.
                    chamberNameArray.Add(new DefaultValue(0, "chamberName", tempControlCenterList[i].DevName, 20));
                    chamberInChannelArray.Add(new DefaultValue(0, "chamberInChannel","---", 20));
                    chamberStateArray.Add(new DefaultValue(0, "chamberName", msgtxt.MEG_CHAMBERCONNECTERROR, 20));
                    chamberElapsedTimeArray.Add(new DefaultValue(0, "chamberWaitTime", "---", 20));
                    chamberStdTempArray.Add(new DefaultValue(0, "chamberTemp", "--- / ---", 20));
                    chamberStdHumiArray.Add(new DefaultValue(0, "chamberHumi", "--- / ---", 20));
                    continue;

                }

                // From here on the group is treated as reachable, and each column receives exactly
                // one entry per group.
                chamberNameArray.Add(new DefaultValue(0, "chamberName", tempControlCenterList[i].DevName, 20));

                //測定チャネル
                string tempstring = "";
                // With no observers the text is "---", because the trailing comma is cut off
                // below.
                if (tempControlCenterList[i].Observer.Count == 0)
                {
                        tempstring += "---,";
                }
                else
                {
                    for (int j = 0; j < tempControlCenterList[i].Observer.Count; j++)
                    {
                        PfxModel tempModel = (PfxModel)tempControlCenterList[i].Observer[j];
                        // Channel numbers are shown one-based: ChNo 0 and 2 give "Ch1,Ch3" once
                        // the last comma is removed.
                        tempstring = tempstring + "Ch" + (tempModel.ChNo + 1) + ",";
                    }
                }
                // The final comma is cut off; the string always has one here, so Substring never
                // gets a negative length.
                chamberInChannelArray.Add(new DefaultValue(0, "chamberInChannel", tempstring.Substring(0, tempstring.Length - 1), 20));
                //温度槽状態
                string stringstatus = GetChamberStateString(tempControlCenterList[i].ChamberState);
                // While waiting, the group's Ts is shown as HH:MM:SS built from its Hours, Minutes
                // and Seconds parts, so whole days are not shown.
                if (ChamberState.WAIT_TIME == tempControlCenterList[i].ChamberState)
                {
                    chamberStateArray.Add(new DefaultValue(0, "chamberName", stringstatus, 20));

                    chamberElapsedTimeArray.Add(new DefaultValue(0, "chamberWaitTime", 
                        string.Format("{0:D2}", tempControlCenterList[i].Ts.Hours) + ":" + 
                        string.Format("{0:D2}", tempControlCenterList[i].Ts.Minutes)+ ":" +
                        string.Format("{0:D2}", tempControlCenterList[i].Ts.Seconds), 20));
                }
                else if (ChamberState.RUN == tempControlCenterList[i].ChamberState)
                {
                    // A running group with chamber steps shows its TotalCounter as the step
                    // number, plus the current step time taken from ChamberNowSetteing.
                    if (tempControlCenterList[i].ChamberProfile.ListChamberStep.Count != 0)
                    {
                        chamberStateArray.Add(new DefaultValue(0, "chamberName", stringstatus + " / Step" + tempControlCenterList[i].ChamberProfile.TotalCounter,20));
                        //待ち時間
                        chamberElapsedTimeArray.Add(new DefaultValue(0, "chamberWaitTime",
                           string.Format("{0:D2}", tempControlCenterList[i].ChamberControl.ChamberNowSetteing.StepTime.Hours) + ":" + 
                           string.Format("{0:D2}", tempControlCenterList[i].ChamberControl.ChamberNowSetteing.StepTime.Minutes) + ":" + 
                           string.Format("{0:D2}", tempControlCenterList[i].ChamberControl.ChamberNowSetteing.StepTime.Seconds), 20));
                    }
                    else
                    {
                        // A running group without steps shows only the state text and "---" for
                        // the time.
                        chamberStateArray.Add(new DefaultValue(0, "chamberName", stringstatus,20));
                        chamberElapsedTimeArray.Add(new DefaultValue(0, "chamberWaitTime","---", 20));
                    }
                }
                else
                {
                    // Every other state shows its text with no time.
                    chamberStateArray.Add(new DefaultValue(0, "chamberName", stringstatus, 20));
                    chamberElapsedTimeArray.Add(new DefaultValue(0, "chamberWaitTime", "---", 20));
                }
                // Temperature and humidity are shown as the GetTempString or GetHumidString value,
                // a slash, then the value from the current setting.
                if (tempControlCenterList[i].ChamberControl.ChamberNowSetteing != null)
                {
                    chamberStdTempArray.Add(new DefaultValue(0, "chamberTemp",
                        tempControlCenterList[i].ChamberControl.GetTempString() + " / " +
                        tempControlCenterList[i].ChamberControl.ChamberNowSetteing.ChamberTemp, 20));
                    chamberStdHumiArray.Add(new DefaultValue(0, "chamberHumi",
                        tempControlCenterList[i].ChamberControl.GetHumidString() + " / " +
                        tempControlCenterList[i].ChamberControl.ChamberNowSetteing.ChamberHumidity, 20));
                }
                else
                {
                    // Without a current setting, the second half of the cell becomes "---".
                    chamberStdTempArray.Add(new DefaultValue(0, "chamberTemp",
                        tempControlCenterList[i].ChamberControl.GetTempString()+ " / ---", 20));
                    chamberStdHumiArray.Add(new DefaultValue(0, "chamberHumi",
                        tempControlCenterList[i].ChamberControl.GetHumidString()+ " / ---", 20));
                }
            }
            // The six columns are added in this order and the grid relies on it: name, channels,
            // state, time, temperature, humidity.
            gridcellDataList.Add(chamberNameArray);
            gridcellDataList.Add(chamberInChannelArray);
            gridcellDataList.Add(chamberStateArray);
            gridcellDataList.Add(chamberElapsedTimeArray);
            gridcellDataList.Add(chamberStdTempArray);
            gridcellDataList.Add(chamberStdHumiArray);

            return gridcellDataList;
        }

        /// <summary>
        /// 温度槽ステータスを文字列に変換
        /// </summary>
        /// <param name="state">温度槽ステータス</param>
        /// <returns>文字列</returns>
        private string GetChamberStateString(ChamberState state)
        {

            // Maps each chamber state to its display text from msgtxt; any state not listed falls
            // back to the idle text.
            switch (state)
            {
                //アラーム
                case ChamberState.ALM:
                    return msgtxt.CHAMSTATE_ALM;
                //アイドル
                case ChamberState.IDLE:
                    return msgtxt.CHAMSTATE_IDLE;
                //一時停止
                case ChamberState.PAUSE:
                    return msgtxt.CHAMSTATE_PAUSE;
                //実行中
                case ChamberState.RUN:
                    return msgtxt.CHAMSTATE_RUN;
                //測定中(Sync)
                case ChamberState.SYNC:
                    return msgtxt.CHAMSTATE_SYNC;
                //温度安定待ち
                case ChamberState.WAIT_TEMP:
                    return msgtxt.CHAMSTATE_WAITTEMP;
                //待ち時間実行中
                case ChamberState.WAIT_TIME:
                    return msgtxt.CHAMSTATE_WAITTIME;
                default:
                    return msgtxt.CHAMSTATE_IDLE;
            }
        }

        #endregion

        /// <summary>
        /// モニタ情報格納クラス
        /// </summary>
        public LifeData LifeData
        {
            // Must be assigned before the getters return data; each getter checks it for null
            // except GetResult(uint).
            get { return lifeData; }
            set { lifeData = value; }
        }

        /// <summary>
        /// オペレーションセンタクラス
        /// </summary>
        public ControlCenter ControlCenter
        {
            // Read only by GetChamberMonitor, which needs it set before it is called.
            get { return controlCenter; }
            set { controlCenter = value; }
        }
    }
}
