/*
 * Dialog that builds two SQL queries over a Result table, reads the matching records as X/Y pairs,
 * rescales the Y values and hands the prepared series to the graph controller. The constructor
 * fills the axis combos from three parallel 21-entry arrays. SetItem fills the filter combos from
 * the main database, and the browse button can switch the second series to another .mdb file.
 * Leave handlers on the three number boxes set error flags that block the OK button. On OK, MakeY
 * scales each series into OneWaveDrawData and writes the Y range into UserDefineInfo, so that
 * property must be set before OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MelmeVo;
using BxGraphViewer.Properties;
using ResultModel;
using dao;

namespace BxGraphViewer
{
    /// <summary>
    /// 効率化用設定値入力フォーム
    /// </summary>
    public partial class FormEfficient : Form
    {
        /// <summary>
        /// Graph settings shared with the caller through the UserDefineInfo property; MakeY and
        /// both CopyEfficientWorkInfo overloads write into its CustomDataList without a null check.
        /// </summary>
        private UserDefineInfo userInfo = null;
        /// <summary>
        /// Column names used in the SELECT and ORDER BY clauses, indexed by the combo
        /// SelectedIndex; its order must match ContentLocal and Cansel entry for entry.
        /// </summary>
        private string[] Content
            = new string[] { "CycleNo",
        "OpenVoltage",
        "OpenTemperature",
        "StartingVoltage",
        "StartingTemperature",
        "StartSOC",
        "CellCutVoltage",
        "CellCutTemperature",
        "CellUnbalance",
        "CutVoltage",
        "CutCurrent",
        "CutTemperature",
        "EndSOC",
        "MaxVoltage",
        "MinVoltage",
        "ChgMaxPower",
        "DisMaxPower",
        "MaxTemperature",
        "Capacity",
        "Power",
        "ElapsedTime" };
        /// <summary>
        /// Display texts for the three axis combos, in the same order as Content, so an item's
        /// combo index is also its index into Content and Cansel.
        /// </summary>
        private string[] ContentLocal
            = new string[] { msgtxt.LI_CycleNo,
        msgtxt.LI_OpenVoltage,
        msgtxt.LI_OpenTemperature,
        msgtxt.LI_StartingVoltage,
        msgtxt.LI_StartingTemperature,
        msgtxt.LI_StartSOC,
        msgtxt.LI_CellCutVoltage,
        msgtxt.LI_CellCutTemperature,
        msgtxt.LI_CellUnbalance,
        msgtxt.LI_CutVoltage,
        msgtxt.LI_CutCurrent,
        msgtxt.LI_CutTemperature,
        msgtxt.LI_EndSOC,
        msgtxt.LI_MaxVoltage,
        msgtxt.LI_MinVoltage,
        msgtxt.LI_ChgMaxPower,
        msgtxt.LI_DisMaxPower,
        msgtxt.LI_MaxTemperature,
        msgtxt.LI_Capacity,
        msgtxt.LI_Power,
        msgtxt.LI_ElapsedTime};

        /// <summary>
        /// Per-column values passed to GetLifeRecList as the upper and lower exclusion values; NaN
        /// entries are passed through unchanged, and each position lines up with the same position
        /// in Content.
        /// </summary>
        private float[] Cansel
            = new float[] { float.NaN,  //CycleNo
        float.NaN,  //OpenVoltage
        3276.7f,    //OpenTemperature
        float.NaN,  //StartingVoltage
        3276.7f,    //StartingTemperature
        float.NaN,  //StartSOC
        214748.4f,  //CellCutVoltage
        3276.7f,    //CellCutTemperature
        214748.4f,  //CellUnbalance
        float.NaN,  //CutVoltage
        float.NaN,  //CutCurrent
        3276.7f,    //CutTemperature
        float.NaN,  //EndSOC
        float.NaN,  //MaxVoltage
        float.NaN,  //MinVoltage
        float.NaN,  //ChgMaxPower
        float.NaN,  //DisMaxPower
        float.NaN,  //MaxTemperature
        float.NaN,  //Capacity
        float.NaN,  //Power
        float.NaN,  //ElapsedTime
        };


        /// <summary>1ch用取得データ</summary>
        List<LifeRec> _LifeRec1 = null;
        /// <summary>2ch用取得データ</summary>
        List<LifeRec> _LifeRec2 = null;
        /// <summary>1ch用OneWaveDrawData</summary>
        OneWaveDrawData[] _OneWaveDrawData = null;
        /// <summary>DBEngine</summary>
        private DBEngine _dbE;
        /// <summary>BPC他DB</summary>
        private DBProfileData OtherDBp;
        //自フォーム内でやりとりする項目

        private string _Mass;       // 質量(Kg)
        /// <summary>
        /// Holds the value given through Capa and shown in txtL on Load; MakeY reads the box text,
        /// not this field.
        /// </summary>
        private string _Capa;       // 容積(L)
        /// <summary>
        /// Set by the Leave handlers through TestBox2Float; while any of the three is true,
        /// buttonOK_Click returns without closing the dialog. All start false, so a box that never
        /// lost focus is never rejected.
        /// </summary>
        private bool errKg;
        private bool errL;
        private bool err100Per;


        /// <summary>
        /// Filled on OK: entry 0 is the first Y column, entry 1 is always EFFICIENT_WORK; handed
        /// out by reference through SelectedIndex.
        /// </summary>
        private int[] _selectedIndex = new int[2];
        // 効率化ブックで使うグラフ描画条件の退避用
        private int selIndexBukup;

        /// <summary>
        /// Five column slots exposed through SelectedColumns: X, Y1, Y2, then two NONE entries
        /// written on OK.
        /// </summary>
        private SelectedColumn[] m_SelectedColumn = new SelectedColumn[5];
        #region コンストラクタ
        /// <summary>
        /// Fills the axis combos and picks the default columns; the Y defaults are also copied into
        /// Settings.Default right away.
        /// </summary>
        public FormEfficient()
        {
            InitializeComponent();

            // ItemにProfil関係を登録
            comboAxisX.Items.Clear();
            comboAxisY.Items.Clear();
            comboAxisYOther.Items.Clear();
            // The loop bound is Content.Length but the items come from ContentLocal, so both
            // arrays must have the same length.
            for (int i = 0; i < Content.Length; i++)
            {
                comboAxisX.Items.Add(ContentLocal[i]);
                comboAxisY.Items.Add(ContentLocal[i]);
                comboAxisYOther.Items.Add(ContentLocal[i]);
            }
            // Setting X to index 0 raises comboAxisX_SelectedIndexChanged, which enables the 100%
            // controls.
            comboAxisX.SelectedIndex = 0;
            // Index 18 is "Capacity" in Content, the default column for both Y series.
            comboAxisY.SelectedIndex = 18;
            comboAxisYOther.SelectedIndex = 18;
            Settings.Default.Y1Efficient = comboAxisY.SelectedIndex;
            Settings.Default.Y2Efficient = comboAxisYOther.SelectedIndex;



            // Slot 0 holds the first series and slot 1 the second; both stay null until OK
            // succeeds.
            _OneWaveDrawData = new OneWaveDrawData[2];


            // DBの設定
            _dbE = Program.dbE;

            m_SelectedColumn = new SelectedColumn[5];
        }
        #endregion

        #region publicメソッド

        /// <summary>
        /// コンボボックスで選択した項目を取得する
        /// </summary>
        /// <returns>string[3]軸X,軸Y1,軸Y2</returns>
        public string[] GetItems()
        {
            // Returns the display texts, not the Content column names, in the order X, Y1, Y2.
            string[] ret = new string[3];
            ret[0] = this.comboAxisX.Text;
            ret[1] = this.comboAxisY.Text;
            ret[2] = this.comboAxisYOther.Text;
            return ret;
        }

        /// <summary>
        /// 自DB用のコンボボックスのアイテムを設定する
        /// </summary>
        private void SetMyCombo()
        {
            // Leaves the main filter combos untouched when no main data is loaded.
            if (null == Program.GraphViewerGraphController.LifeData)
                return;

            List<string> str = Program.GraphViewerGraphController.LifeData.DBProfileData.GetPfofileNameList();
            comboProfileName.Items.Clear();
            // Entry 0 is always "None"; IsUseWhere and the Set* helpers treat SelectedIndex 0 or
            // below as no filter, so this entry must stay first.
            comboProfileName.Items.Add("None");
            for (int i = 0; i < str.Count; i++)
                comboProfileName.Items.Add(str[i]);

            str = Program.GraphViewerGraphController.LifeData.DBProfileData.GetPfofileCategory1List();
            comboCate1.Items.Clear();
            comboCate1.Items.Add("None");
            for (int i = 0; i < str.Count; i++)
                comboCate1.Items.Add(str[i]);

            str = Program.GraphViewerGraphController.LifeData.DBProfileData.GetPfofileCategory2List();
            comboCate2.Items.Clear();
            comboCate2.Items.Add("None");
            for (int i = 0; i < str.Count; i++)
                comboCate2.Items.Add(str[i]);
        }

        /// <summary>
        /// 外部DB用のコンボボックスのアイテムを設定する
        /// </summary>
        /// <param name="db">ProfileData</param>
        private void SetOtherCombo(DBProfileData db)
        {
            List<string> str = db.GetPfofileNameList();
            comboProfNameOther.Items.Clear();
            comboProfNameOther.Items.Add("None");
            for (int i = 0; i < str.Count; i++)
                comboProfNameOther.Items.Add(str[i]);
            // Resetting to "None" makes a newly browsed database start with no filters.
            comboProfNameOther.SelectedIndex = 0;

            str = db.GetPfofileCategory1List();
            comboCate1Other.Items.Clear();
            comboCate1Other.Items.Add("None");
            for (int i = 0; i < str.Count; i++)
                comboCate1Other.Items.Add(str[i]);
            comboCate1Other.SelectedIndex = 0;

            str = db.GetPfofileCategory2List();
            comboCate2Other.Items.Clear();
            comboCate2Other.Items.Add("None");
            for (int i = 0; i < str.Count; i++)
                comboCate2Other.Items.Add(str[i]);
            comboCate2Other.SelectedIndex = 0;
        }

        /// <summary>
        /// ADO読み込み後のItem設定
        /// </summary>
        public void  SetItem()
        {
            // The second-series filters start from the main database's lists; buttonSelect_Click
            // replaces them when another file is chosen.
            SetMyCombo();

            // Unlike SetMyCombo, this line requires LifeData to be non-null.
            SetOtherCombo(Program.GraphViewerGraphController.LifeData.DBProfileData);


            // Valid because SetMyCombo always adds "None"; if SetMyCombo returned early and the
            // combo has no items, setting index 0 throws.
            comboProfileName.SelectedIndex = 0;
            comboCate1.SelectedIndex = 0;
            comboCate2.SelectedIndex = 0;

            comboProfNameOther.SelectedIndex = 0;
            comboCate1Other.SelectedIndex = 0;
            comboCate2Other.SelectedIndex = 0;
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// WHERE句を生成する。AND入力がついていたら取る
        /// </summary>
        /// <returns></returns>
        private string GetWhere(ComboBox na, ComboBox cb1, ComboBox cb2)
        {
            string str = "";

            // With all three combos on "None" or unselected the query gets no WHERE clause.
            if (! IsUseWhere(na, cb1, cb2))
                return str;

            // Each part ends in " AND ". Example: Category1 "A" only gives " WHERE Category1 = 'A'
            // AND ", and removing the last four characters leaves " WHERE Category1 = 'A' ".
            str = " WHERE "
                + SetProfileName(na)
                + SetCategory1(cb1)
                + SetCategory2(cb2);
            // IsUseWhere has already ensured at least one part, so the string always ends with
            // "AND " here and the trim always runs.
            Regex r = new Regex(".*AND $", RegexOptions.IgnoreCase);
            Match m = r.Match(str);
            if (m.Success)
                str = str.Substring(0, str.Length - 4);

            return str;
        }

        /// <summary>
        /// IsUseWhere
        /// </summary>
        /// <returns>?</returns>
        private bool IsUseWhere(ComboBox na, ComboBox cb1, ComboBox cb2)
        {
            // A selection counts only above index 0, because index 0 is the "None" entry.
            if (na.SelectedIndex <= 0 &&
                    cb1.SelectedIndex <= 0 &&
                    cb2.SelectedIndex <= 0)
                return false;

            return true;
        }


        /// <summary>
        /// ProfileName用の条件式生成
        /// </summary>
        /// <returns>条件式</returns>
        private string SetProfileName(ComboBox na)
        {
            string str;
            // Single quotes in the item text are doubled so the value stays inside the SQL string
            // literal.
            if (na.SelectedIndex > 0)
                str = "ProfileName = '"
                    + Convert.ToString(na.SelectedItem).Replace("'", "''")
                    + "' AND ";
            else
                str = "";
            return str;
        }
        /// <summary>
        /// Category1用の条件式生成
        /// </summary>
        /// <returns>条件式</returns>
        private string SetCategory1(ComboBox cb)
        {
            string str;
            if (cb.SelectedIndex > 0)
                str = "Category1 = '"
                    + Convert.ToString(cb.SelectedItem).Replace("'", "''")
                    + "' AND ";
            else
                str = "";
            return str;
        }
        /// <summary>
        /// Category2用の条件式生成
        /// </summary>
        /// <returns>条件式</returns>
        private string SetCategory2(ComboBox cb)
        {
            string str;
            if (cb.SelectedIndex > 0)
                str = "Category2 = '"
                    + Convert.ToString(cb.SelectedItem).Replace("'", "''")
                    + "' AND ";
            else
                str = "";
            return str;
        }

        /// <summary>
        /// キャンセルボタンが押された
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// OKボタンが押された。SQLを発行しデータを取得する
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string str;
            DBProfileData db;
            float topInVal = float.NaN;   //取得データ値上限
            float bottomInVal = float.NaN;  //	   	値下限
            float topOutVal = float.NaN;    //取得データ除外値上限
            float bottomOutVal = float.NaN; //	     	値下限

            float p = float.NaN;

            // The flags only change on Leave, so a box with a format error keeps the dialog open
            // until it is corrected and left again.
            if (errKg || errL || err100Per)
                return;

            // The second series reads the browsed database when radioOtherCH is set; without a
            // prior browse OtherDBp is null and OK does nothing.
            if (radioOtherCH.Checked)
            {
                db = OtherDBp;
                if (null == db)
                    return;

                // The database is closed again after each successful OK, so a second OK reopens it
                // here with the path in textOtherCH.
                if (!db.IsOpen)
                    OtherDBp.OpenDataBase(_dbE, textOtherCH.Text);
            }
            else
            {
                db = Program.GraphViewerGraphController.LifeData.DBProfileData;
            }


            // Both exclusion values come from Cansel by column index: the first from the X column,
            // the second from the Y column.
            topOutVal = Cansel[comboAxisX.SelectedIndex];
            bottomOutVal = Cansel[comboAxisY.SelectedIndex];

            // ORDER BY the X column makes the records ascending in X, which the binary search in
            // MakeY depends on.
            str =
                "SELECT " + Content[comboAxisX.SelectedIndex] +
                "," + Content[comboAxisY.SelectedIndex] +
                " FROM Result " +
                GetWhere(comboProfileName, comboCate1, comboCate2) +
                " ORDER BY " + Content[comboAxisX.SelectedIndex];



            //1ch用Lif.mdbからデータベース情報を取得してくる
            _LifeRec1 =
                Program.GraphViewerGraphController.LifeData.DBProfileData.GetLifeRecList(str
                , Content[comboAxisX.SelectedIndex],
                Content[comboAxisY.SelectedIndex],
                "None", "None", "None",
                topOutVal, bottomOutVal,
                topInVal, bottomInVal, p);

            // Abort closes the modal dialog without a result; the second query is not run.
            if (null == _LifeRec1)
            {
                DialogResult = DialogResult.Abort;
                return;
            }

            // Same X column and ordering as the first query, but with the second Y column and the
            // "Other" filters, run against db rather than always the main database.
            topOutVal = Cansel[comboAxisX.SelectedIndex];
            bottomOutVal = Cansel[comboAxisYOther.SelectedIndex];
            str =
                "SELECT " + Content[comboAxisX.SelectedIndex] +
                "," + Content[comboAxisYOther.SelectedIndex] +
                " FROM Result " +
                GetWhere(comboProfNameOther, comboCate1Other, comboCate2Other) +
                " ORDER BY " + Content[comboAxisX.SelectedIndex];

            //2ch用Bpc.mdbからデータベース情報を取得してくる　OtherDB
            _LifeRec2 =
                db.GetLifeRecList(str
                , Content[comboAxisX.SelectedIndex],
                Content[comboAxisYOther.SelectedIndex],
                "None", "None", "None",
                topOutVal, bottomOutVal,
                topInVal, bottomInVal, p);

            if (null == _LifeRec2)
            {
                DialogResult = DialogResult.Abort;
                return;
            }


            // The Y choices are saved only after both queries succeed.
            Settings.Default.Y1Efficient = comboAxisY.SelectedIndex;
            Settings.Default.Y2Efficient = comboAxisYOther.SelectedIndex;

            //1ch用
            MakeY(_LifeRec1, 0, comboAxisY.SelectedIndex);

            //2ch用
            MakeY(_LifeRec2, 1, (int)SelectedColumn.EFFICIENT_WORK);

            // 効率化対象DBをクローズする
            if (radioOtherCH.Checked)
            {
                // Closed only in the browsed-file case; the main database stays open.
                OtherDBp.CloseDataBase();
            }
            


            // Maps combo indices to graph columns for the caller; Y2 keeps the user's column even
            // though the second series is drawn as EFFICIENT_WORK.
            m_SelectedColumn[0] = TranslateUtil.TranslateLifeIndexToColumn(comboAxisX.SelectedIndex);
            m_SelectedColumn[1] = TranslateUtil.TranslateLifeIndexToColumn(comboAxisY.SelectedIndex);
            m_SelectedColumn[2] = TranslateUtil.TranslateLifeIndexToColumn(comboAxisYOther.SelectedIndex);
            m_SelectedColumn[3] = SelectedColumn.NONE;
            m_SelectedColumn[4] = SelectedColumn.NONE;
            // Entry 1 matches the column MakeY used for the second series.
            _selectedIndex[0] =
                (int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisY.SelectedIndex);
            _selectedIndex[1] =
                (int)SelectedColumn.EFFICIENT_WORK;

            // Observers are notified before DialogResult is set, while the new OneWaveDrawData and
            // ranges are already in place.
            Program.GraphViewerGraphController.NotifyObservers(
                    new GraphEvent(GVEventCode.EfficientDataUpDate,
                                GVElement.FormEfficient));
            // buttonOK has no DialogResult of its own, so the dialog closes only through
            // assignments like this one or the Abort paths.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Y軸設定
        /// </summary>
        /// <param name="lifeRec">MakeY</param>
        /// <param name="index">0:1ch 1:2ch用</param>
        /// <param name="selno">I=256の選択番号</param>
        private void MakeY(List<LifeRec> lifeRec,
            int index, int selno)
        {

            // Scales one series in place, builds its OneWaveDrawData in slot index and writes its
            // Y range into the matching CustomDataList entry.
            List<float> BbyMaxMinMaxArray = new List<float>();
            List<float> BbyMaxMinMinArray = new List<float>();
            List<float> XDatas = new List<float>();

            // Start values for the running min/max; with no records they are written out
            // unchanged.
            float minval = float.MaxValue;
            float maxval = float.MinValue;

            float div; //除数
            float div100 = 1.0f; //100%分の変数

            float num100Per; // 入力された100%相当の値


            for (int i = 0; i < lifeRec.Count; i++)
            {
                XDatas.Add(lifeRec[i].XData);
            }


            //Maxテータの計算
            //対応データが存在するのはNumberDataのみ
            if (this.radioPerKg.Checked)
            {
                // Mass or volume divisor from the chosen radio; text that does not parse falls
                // back to 1, the same as radioNone.
                if (!float.TryParse(txtKg.Text, out div))
                    div = 1.0f;
            }
            else if (this.radioPerL.Checked)
            {
                if (!float.TryParse(txtL.Text, out div))
                    div = 1.0f;
            }
            else
                div = 1.0f;


            // Matches comboAxisX_SelectedIndexChanged, which enables the 100% controls only for
            // index 0.
            if (0 == comboAxisX.SelectedIndex)	//サイクル数時のみ変換が表示されている
            {
                if (check100Per.Checked)
                {

                    if (float.TryParse(text100Per.Text, out num100Per) && 0 < XDatas.Count)
                    {
                        // Search starts at the middle with a quarter step; XDatas is in ascending
                        // order because both queries ORDER BY the X column. An empty result skips
                        // this scaling.
                        int index2 = B3kResultFile.BinarySearchTime(XDatas, num100Per, (XDatas.Count / 2), (XDatas.Count / 4));
                        // Scales so the found record's Y becomes 100. Example: Y 50 there gives
                        // div100 2, so 50 becomes 100 and 25 becomes 50.
                        div100 = 100.0f / lifeRec[index2].Y1Data;
                    }
                }
            }

            for (int i = 0; i < lifeRec.Count; i++)
            {
                // Both factors are applied in one step. Example: div100 2 and a divisor of 4
                // multiply every Y by 0.5. The records are changed in place, so LifeRec1 and
                // LifeRec2 return the scaled values.
                lifeRec[i].Y1Data *= div100 / div;

                //効率データの上下限取得
                minval = Math.Min(minval, lifeRec[i].Y1Data);
                maxval = Math.Max(maxval, lifeRec[i].Y1Data);
            }

            //効率f(a)、予測f(t)以外
            if (43 != selno)
                this._OneWaveDrawData[index] = new OneWaveDrawData(
                    TranslateUtil.TranslateLifeIndexToColumn(comboAxisX.SelectedIndex),
                    TranslateUtil.TranslateLifeIndexToColumn(selno),
                    maxval, minval, BbyMaxMinMaxArray, BbyMaxMinMinArray);
            else
            {
                // When selno is 43 the series is drawn as EFFICIENT_WORK, and its display settings
                // come from the user's second Y column.
                this._OneWaveDrawData[index] = new OneWaveDrawData(
                    TranslateUtil.TranslateLifeIndexToColumn(comboAxisX.SelectedIndex),
                    SelectedColumn.EFFICIENT_WORK,
                    maxval, minval, BbyMaxMinMaxArray, BbyMaxMinMinArray);
                // OneWaveDataとグラフ描画条件をセットで持ってるので、DB内の描画条件をコピー
                CopyEfficientWorkInfo(
                    (int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisYOther.SelectedIndex));
            }

            // Writes the Y range into the entry for the Y-axis column. With an empty record list
            // maxval stays float.MinValue and minval float.MaxValue. userInfo must be set through
            // UserDefineInfo before OK, or this throws.
            int yColumn = (43 != selno)
                ? (int)TranslateUtil.TranslateLifeIndexToColumn(selno)
                : (int)SelectedColumn.EFFICIENT_WORK;
            // In the EFFICIENT_WORK branch this runs after CopyEfficientWorkInfo, so the computed
            // range replaces the copied AxisMax and AxisMin; reversing the order would keep the
            // source column's range.
            userInfo.Custom.CustomDataList[
                yColumn
                ].AxisMax = maxval;
            userInfo.Custom.CustomDataList[
                yColumn
                ].AxisMin = minval;

        }
        // 効率化探索結果の表示条件をコピーする
        private void CopyEfficientWorkInfo(int otherIndex)
        {
            // Remembers the source column so the parameterless overload can repeat the copy later.
            this.selIndexBukup = otherIndex;

            int efficorrectindex =
                            (int)SelectedColumn.EFFICIENT_WORK;

            // Copies caption, colours, scale, width and auto-range from the source column into the
            // EFFICIENT_WORK entry.
            userInfo.Custom.CustomDataList[efficorrectindex].Caption = userInfo.Custom.CustomDataList[otherIndex].Caption;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisColor = userInfo.Custom.CustomDataList[otherIndex].AxisColor;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisMax = userInfo.Custom.CustomDataList[otherIndex].AxisMax;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisMin = userInfo.Custom.CustomDataList[otherIndex].AxisMin;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisScaleCount = userInfo.Custom.CustomDataList[otherIndex].AxisScaleCount;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisScaleInterval = userInfo.Custom.CustomDataList[otherIndex].AxisScaleInterval;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisScaleMode = userInfo.Custom.CustomDataList[otherIndex].AxisScaleMode;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisWidth = userInfo.Custom.CustomDataList[otherIndex].AxisWidth;
            userInfo.Custom.CustomDataList[efficorrectindex].Caption = userInfo.Custom.CustomDataList[otherIndex].Caption;
            userInfo.Custom.CustomDataList[efficorrectindex].IsAutoRange = userInfo.Custom.CustomDataList[otherIndex].IsAutoRange;
            userInfo.Custom.CustomDataList[efficorrectindex].LineColor = userInfo.Custom.CustomDataList[otherIndex].LineColor;
            userInfo.Custom.CustomDataList[efficorrectindex].LineWidth = userInfo.Custom.CustomDataList[otherIndex].LineWidth;
        }

        // 効率化探索結果の表示条件をコピーする
        // 予測線から切り替えた時に呼び出し
        public void CopyEfficientWorkInfo()
        {
            // Reuses the column saved by the other overload; before any such copy selIndexBukup is
            // 0, so entry 0 is the source.
            int efficorrectindex =
                            (int)SelectedColumn.EFFICIENT_WORK;

            userInfo.Custom.CustomDataList[efficorrectindex].Caption = userInfo.Custom.CustomDataList[selIndexBukup].Caption;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisColor = userInfo.Custom.CustomDataList[selIndexBukup].AxisColor;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisMax = userInfo.Custom.CustomDataList[selIndexBukup].AxisMax;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisMin = userInfo.Custom.CustomDataList[selIndexBukup].AxisMin;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisScaleCount = userInfo.Custom.CustomDataList[selIndexBukup].AxisScaleCount;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisScaleInterval = userInfo.Custom.CustomDataList[selIndexBukup].AxisScaleInterval;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisScaleMode = userInfo.Custom.CustomDataList[selIndexBukup].AxisScaleMode;
            userInfo.Custom.CustomDataList[efficorrectindex].AxisWidth = userInfo.Custom.CustomDataList[selIndexBukup].AxisWidth;
            userInfo.Custom.CustomDataList[efficorrectindex].Caption = userInfo.Custom.CustomDataList[selIndexBukup].Caption;
            userInfo.Custom.CustomDataList[efficorrectindex].IsAutoRange = userInfo.Custom.CustomDataList[selIndexBukup].IsAutoRange;
            userInfo.Custom.CustomDataList[efficorrectindex].LineColor = userInfo.Custom.CustomDataList[selIndexBukup].LineColor;
            userInfo.Custom.CustomDataList[efficorrectindex].LineWidth = userInfo.Custom.CustomDataList[selIndexBukup].LineWidth;
        }
        #endregion

        #region publicプロパティ

        /// <summary>
        /// Must be assigned before OK is pressed, since MakeY writes into it.
        /// </summary>
        public UserDefineInfo UserDefineInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        /// <summary>
        /// Two slots, both null until OK succeeds; the returned array is the form's own.
        /// </summary>
        public OneWaveDrawData[] OneWaveDrawData
        {
            get { return this._OneWaveDrawData; }
        }
        #endregion

        /// <summary>
        /// DBからチャンネル番号を取る
        /// </summary>
        /// <param name="mdb">BPCxxx.mdb</param>
        /// <returns>xxx</returns>
        private int GetChNo(string mdb)
        {
            int i;
            // Drops the first six characters of the file name, then one more if five remain,
            // otherwise two, and parses the rest; text that does not parse gives 0, and a name too
            // short for the cuts makes Substring throw.
            string sTmp = mdb.Substring(6);  //for 32channel
            string s;
            if (5 == sTmp.Length)
                s = sTmp.Substring(1);
            else
                s = sTmp.Substring(2);
            int.TryParse(s, out i);
            return i;
        }
        /// <summary>
        /// 参照ボタンが押された
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // openFileDialog starts with the "*.mdb" file name set in the designer.
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                textOtherCH.Text = openFileDialog.FileName;
                radioOtherCH.Checked = true;

                // mdbのデータベース名を取得
                int Cycler_CH = 0;
                // The caller passes this number minus one to DBProfileData, so a parse failure
                // here becomes -1.
                Cycler_CH = GetChNo(Path.GetFileName(textOtherCH.Text));

                // Opens the chosen file read-only in its own folder, sharing the main DBEngine.
                OtherDBp = new
                    DBProfileData(Path.GetDirectoryName(textOtherCH.Text),
                    textOtherCH.Text, DBOpenMode.Read, this._dbE,
                    Cycler_CH - 1, true);

                if (!OtherDBp.IsOpen)
                    OtherDBp.OpenDataBase(this._dbE, false);

                // Refills the second-series filter combos from the browsed file and resets them to
                // "None".
                SetOtherCombo(OtherDBp);
            }
        }
        /// <summary>
        /// ロード時の初期処理実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormEfficient_Load(object sender, EventArgs e)
        {
            // txtKg receives _Mass and txtL receives _Capa, matching the field comments.
            txtKg.Text = _Mass;
            txtL.Text = _Capa;
            // Unit texts come from the common settings and are read each time the form loads.
            radioPerKg.Text = "[/" + Program.CommonSetting.Mass + "]";
            radioPerL.Text = "[/" + Program.CommonSetting.Volume + "]";
        }

        #region プロパティ
        /// <summary>
        /// Massプロパティ
        /// </summary>
        public string Mass
        {
            // Only takes effect when set before the form is shown, since Load copies it into
            // txtKg.
            set { _Mass = value; }
            get { return _Mass; }
        }
        /// <summary>
        /// Capaプロパティ
        /// </summary>
        public string Capa
        {
            set { _Capa = value; }
            get { return _Capa; }
        }

        /// <summary>
        /// Entries stay 0 until OK succeeds; callers receive the live array.
        /// </summary>
        public int[] SelectedIndex
        {
            get { return this._selectedIndex; }
        }
        #endregion

        /// <summary>
        /// Validates the text of a box that lost focus; the out flag is true on a parse failure,
        /// and the parsed value is returned but ignored by all three callers.
        /// </summary>
        private float TestBox2Float(object sender,ErrorProvider ep, out bool flg)
        { 
            float p =0.0f;
            // Throws if sender is not a TextBox; all three Leave handlers pass their own box.
            TextBox inputbox = (TextBox)sender;


            // Empty text also fails to parse, so leaving a box empty sets its error flag.
            if (!float.TryParse(inputbox.Text, out p))
            {
                ep.SetError(inputbox, ErrMsg.ER_FORMAT);
                flg = true;
                return p;
            }
            else
            {
                // Each box has its own ErrorProvider, so clearing it removes only that box's
                // message.
                ep.Clear();
            }
            flg = false;

            return p;
        }

        /// <summary>
        /// 選択した項目操作用のプロパティ
        /// </summary>
        public SelectedColumn[] SelectedColumns
        { 
            // Same array each call; it holds values only after a successful OK.
            get { return this.m_SelectedColumn; }
        }

        /// <summary>
        /// こちらで取得したグラフ用データのプロパティ(主にテストのため)
        /// </summary>
        public List<LifeRec> LifeRec1
        {
            // Holds the first series after OK, already scaled by MakeY.
            get
            {
                return _LifeRec1;
            }
        }

        public List<LifeRec> LifeRec2
        {
            get
            {
                return _LifeRec2;
            }
        }

        /// <summary>
        /// Updates errKg, which buttonOK_Click checks before running any query.
        /// </summary>
        private void txtKg_Leave(object sender, EventArgs e)
        {

            TestBox2Float(sender, this.epKg, out this.errKg);
        }

        private void txtL_Leave(object sender, EventArgs e)
        {

            TestBox2Float(sender, this.epL, out this.errL);
        }

        private void text100Per_Leave(object sender, EventArgs e)
        {
            TestBox2Float(sender, this.ep100Per, out this.err100Per);
        }

        private void comboAxisX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The 100% controls only make sense when X is index 0 (CycleNo), the only case in
            // which MakeY applies the 100% scaling.
            if (this.comboAxisX.SelectedIndex == 0) 
            {
                check100Per.Enabled = true;
                text100Per.Enabled = true;
            }
            else
            {
                check100Per.Enabled = false;
                text100Per.Enabled = false;
            }
        }

    }
}
