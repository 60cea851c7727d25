/*
 * A dialog for picking an X column and up to four Y columns from life result records, with
 * optional filters on profile name, two categories, a cycle range, or the cycles of overlapped
 * profiles. The constructor fills the axis lists and SetItem fills the filter lists and stores the
 * overlap list. Load restores five named axis presets from settings. OK builds a SELECT on the
 * Result table from the choices, fetches rows through GetLifeRecList, turns them into four draw
 * series, marks the chosen columns for auto range and saves the presets. Callers read the results
 * through the public properties. Content, ContentLocal and Cansel are parallel arrays that share
 * one index per column.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using MelmeVo;
using PfxControl;
using ResultModel;

namespace BxGraphViewer
{
    public partial class FormLifeOverLap : Form
    {
        /// <summary>
        /// Rows from the last successful OK; an empty list until then.
        /// </summary>
        private List<LifeRec> _LifeRec;
        /// <summary>
        /// Overlap list stored by SetItem; only SetScorp reads it, in the overlap mode.
        /// </summary>
        private List<OverLapInfo> _OverLapInfosProfile;
        /// <summary>
        /// Four series, slots 0 to 3 for Y1 to Y4, rebuilt on every successful OK by MakeY1 to
        /// MakeY4.
        /// </summary>
        private OneWaveDrawData[] _OneWaveDrawData;
        private UserDefineInfo userInfo;
        /// <summary>
        /// Column numbers for Y1 to Y4 from TranslateLifeIndexToColumn; a None axis gets the
        /// translation of -1.
        /// </summary>
        private int[] _selectedIndex;
        /// <summary>
        /// Column names used verbatim in the SQL text; 21 entries whose positions match
        /// ContentLocal and Cansel, and index 18 is Capacity.
        /// </summary>
        private string[] Content = { "CycleNo", "OpenVoltage", "OpenTemperature", "StartingVoltage", "StartingTemperature", "StartSOC", "CellCutVoltage", "CellCutTemperature", "CellUnbalance", "CutVoltage", "CutCurrent", "CutTemperature", "EndSOC", "MaxVoltage", "MinVoltage", "ChgMaxPower", "DisMaxPower", "MaxTemperature", "Capacity", "Power", "ElapsedTime" };
        /// <summary>
        /// Display texts shown in the axis combos, in the same order as Content.
        /// </summary>
        private string[] ContentLocal = { msgtxt.LI_CycleNo, msgtxt.LI_OpenVoltage, msgtxt.LI_OpenTemperature, msgtxt.LI_StartingVoltage, msgtxt.LI_StartingTemperature, msgtxt.LI_StartSOC, msgtxt.LI_CellCutVoltage, msgtxt.LI_CellCutTemperature, msgtxt.LI_CellUnbalance, msgtxt.LI_CutVoltage, msgtxt.LI_CutCurrent, msgtxt.LI_CutTemperature, msgtxt.LI_EndSOC, msgtxt.LI_MaxVoltage, msgtxt.LI_MinVoltage, msgtxt.LI_ChgMaxPower, msgtxt.LI_DisMaxPower, msgtxt.LI_MaxTemperature, msgtxt.LI_Capacity, msgtxt.LI_Power, msgtxt.LI_ElapsedTime };

        /// <summary>
        /// One value per Content column, by position, passed to GetLifeRecList for X, Y1 and each
        /// chosen Y2 to Y4; a None axis passes NaN instead.
        /// </summary>
        private float[] Cansel = { float.NaN, float.NaN, 3276.7f, float.NaN, 3276.7f, float.NaN, 214748.4f, 3276.7f, 214748.4f, float.NaN, float.NaN, 3276.7f, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN };

        /// <summary>
        /// Five preset slots, one per item of comboName and comboBox1 and per index of the Life
        /// settings arrays.
        /// </summary>
        private ComboMem[] comboMem;


        /// <summary>
        /// プロファイルデータ取得のためのControllerの定義
        /// </summary>
        private XAxisMediator m_XAxisMediator;

        /// <summary>
        /// --rev.1.2.0.4
        ///選択カラム
        /// </summary>
        private SelectedColumn[] m_SelectedColumn;

        public FormLifeOverLap(XAxisMediator xAxisMediator)
        {
            m_XAxisMediator = xAxisMediator;
            _selectedIndex = new int[4];

            comboMem = new ComboMem[5];
            for (int i = 0; i < comboMem.Length; ++i)
            {
                comboMem[i] = new ComboMem();
            }

            InitializeComponent();

            _LifeRec = new List<LifeRec>();

            comboAxisX.Items.Clear();
            comboAxisY1.Items.Clear();
            comboAxisY2.Items.Clear();
            comboAxisY3.Items.Clear();
            comboAxisY4.Items.Clear();

            // Because "None" sits at index 0 of Y2 to Y4, their Content index is SelectedIndex -
            // 1, while X and Y1 use SelectedIndex directly.
            comboAxisY2.Items.Add("None");
            comboAxisY3.Items.Add("None");
            comboAxisY4.Items.Add("None");

            for (int i = 0; i < Content.Length; ++i)
            {
                comboAxisX.Items.Add(ContentLocal[i]);
                comboAxisY1.Items.Add(ContentLocal[i]);
                comboAxisY2.Items.Add(ContentLocal[i]);
                comboAxisY3.Items.Add(ContentLocal[i]);
                comboAxisY4.Items.Add(ContentLocal[i]);
            }

            comboAxisX.SelectedIndex = 0;
            // Index 18 in Content is Capacity, so Y1 starts on Capacity.
            comboAxisY1.SelectedIndex = 18;
            comboAxisY2.SelectedIndex = 0;
            comboAxisY3.SelectedIndex = 0;
            comboAxisY4.SelectedIndex = 0;

            // These store the raw indices (18, 0, 0, 0); buttonOK_Click later stores Y2 to Y4 as
            // SelectedIndex - 1, which is -1 for None.
            Properties.Settings.Default.Y1Life = comboAxisY1.SelectedIndex;
            Properties.Settings.Default.Y2Life = comboAxisY2.SelectedIndex;
            Properties.Settings.Default.Y3Life = comboAxisY3.SelectedIndex;
            Properties.Settings.Default.Y4Life = comboAxisY4.SelectedIndex;

            _OneWaveDrawData = new OneWaveDrawData[4];

            //--rev.1.2.0.4
            m_XAxisMediator.ContentLocaLifel = ContentLocal;
            // Starts at 0 and is set to the X index by SetteingSave after each successful OK.
            m_XAxisMediator.SelectLife = 0;

            //--rev.1.2.0.4
            m_SelectedColumn = new SelectedColumn[5];
        }

        /// <summary>
        /// Fills the three filter combos with "None" at index 0 and then the names from the
        /// database; index 0 means no filter in SetProfileName, SetCategory1 and SetCategory2. Must
        /// run before OK in the overlap mode, since SetScorp reads the stored list.
        /// </summary>
        public void SetItem(List<OverLapInfo> overLapInfosProfile)
        {
            List<string> lsit = Program.GraphViewerGraphController.LifeData.DBProfileData.GetPfofileNameList();
            comboProfileName.Items.Clear();
            comboProfileName.Items.Add("None");
            for (int i = 0; i < lsit.Count; ++i)
            {
                comboProfileName.Items.Add(lsit[i]);
            }

            lsit = Program.GraphViewerGraphController.LifeData.DBProfileData.GetPfofileCategory1List();
            comboCate1.Items.Clear();
            comboCate1.Items.Add("None");
            for (int i = 0; i < lsit.Count; ++i)
            {
                comboCate1.Items.Add(lsit[i]);
            }

            lsit = Program.GraphViewerGraphController.LifeData.DBProfileData.GetPfofileCategory2List();
            comboCate2.Items.Clear();
            comboCate2.Items.Add("None");
            for (int i = 0; i < lsit.Count; ++i)
            {
                comboCate2.Items.Add(lsit[i]);
            }

            comboProfileName.SelectedIndex = 0;
            comboCate1.SelectedIndex = 0;
            comboCate2.SelectedIndex = 0;

            _OverLapInfosProfile = overLapInfosProfile;
        }


        #region SQL

        /// <summary>
        /// Each fragment ends in "AND " so they can be chained; for example, profile A plus
        /// category B gives " WHERE ProfileName = 'A' AND Category1 = 'B' AND ", and the trailing
        /// "AND " is then cut.
        /// </summary>
        private string GetWhere()
        {
            string where = "";

            if (IsUseWhere() == false)
            {
                return where;
            }

            // Scope or overlap mode can still yield nothing here, such as when neither Min nor Max
            // parses, so an empty condition string returns no WHERE.
            string conditions = SetProfileName() + SetCategory1() + SetCategory2() + SetScorp();
            if (conditions.Length == 0)
            {
                return where;
            }
            where = " WHERE " + conditions;

            // Matches only when the text ends in "AND "; the Substring removes those four
            // characters and leaves the space before them.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(".*AND $", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match match = regex.Match(where);
            if (match.Success == true)
            {
                where = where.Substring(0, where.Length - 4);
            }

            return where;
        }

        /// <summary>
        /// Returns false only when "All" is chosen and all three filter combos are on "None"; scope
        /// and overlap modes always go on to build conditions.
        /// </summary>
        private bool IsUseWhere()
        {
            if (radioAll.Checked == true)
            {
                if (comboProfileName.SelectedIndex == 0)
                {
                    if (comboCate1.SelectedIndex == 0)
                    {
                        if (comboCate2.SelectedIndex == 0)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Doubles each single quote, so "A'B" becomes "A''B" and the value stays inside its quoted
        /// SQL literal.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private string SetProfileName()
        {
            string prof;
            if (comboProfileName.SelectedIndex != 0)
            {
                prof = "ProfileName = '" + EscapeSql(comboProfileName.SelectedItem) + "' AND ";
            }
            else
            {
                prof = "";
            }

            return prof;
        }
        private string SetCategory1()
        {
            string cate;
            if (comboCate1.SelectedIndex != 0)
            {
                cate = "Category1 = '" + EscapeSql(comboCate1.SelectedItem) + "' AND ";
            }
            else
            {
                cate = "";
            }
            return cate;
        }
        private string SetCategory2()
        {
            string cate;
            if (comboCate2.SelectedIndex != 0)
            {
                cate = "Category2 = '" + EscapeSql(comboCate2.SelectedItem) + "' AND ";
            }
            else
            {
                cate = "";
            }
            return cate;
        }
        /// <summary>
        /// If Min parses but Max does not, the fragment ends in "AND ", and GetWhere trims it. The
        /// OR list is enclosed in brackets, so it combines with the AND filters as one condition.
        /// </summary>
        private string SetScorp()
        {
            string where = "";
            if (radioAll.Checked == true)
            {
                return "";
            }
            // With Min "5" and Max "10" this yields "CycleNo >= 5 AND CycleNo <= 10"; invariant
            // culture means "1.5" is read the same under any locale, and text that fails to parse
            // is dropped without a message.
            if (radioScope.Checked == true)
            {
                double min;
                double max;
                if (double.TryParse(textMin.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out min))
                {
                    where = "CycleNo >= " + min.ToString(CultureInfo.InvariantCulture) + " AND ";
                }
                if (double.TryParse(textMax.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out max))
                {
                    where = where + "CycleNo <= " + max.ToString(CultureInfo.InvariantCulture);
                }
            }
            else
            {
                // Starts at 1, so the first entry's cycle is not added; with later entries at
                // TotalCycle 100 and 200 the result is "(CycleNo = 100 OR CycleNo = 200 )", and
                // with one or no entries it stays empty.
                for (int i = 1; i < _OverLapInfosProfile.Count; ++i)
                {
                    where = where + "CycleNo = " + _OverLapInfosProfile[i].B3kResultFile.B3kFileHeader.TotalCycle.ToString() + " OR ";
                }
                if (string.IsNullOrEmpty(where) == false)
                {
                    where = "(" + where.Substring(0, where.Length - 3) + ")";
                }
            }

            return where;
        }

        #endregion

        /// <summary>
        /// OKボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string sql;

            string axisY2;
            string axisY3;
            string axisY4;

            float cansel;
            float cansel1;

            float fCanselY2 = float.NaN;
            float fCanselY3 = float.NaN;
            float fCanselY4 = float.NaN;

            // X and Y1 have no "None" item, so their index goes straight into Cansel and Content.
            cansel = Cansel[comboAxisX.SelectedIndex];
            cansel1 = Cansel[comboAxisY1.SelectedIndex];

            // For "None", Capacity is selected as a filler so the query always has five columns,
            // and the matching Cansel value stays NaN.
            if (comboAxisY2.Text == "None")
            {
                axisY2 = "Capacity";
            }
            else
            {
                axisY2 = Content[comboAxisY2.SelectedIndex - 1];
                fCanselY2 = Cansel[comboAxisY2.SelectedIndex - 1];
            }

            if (comboAxisY3.Text == "None")
            {
                axisY3 = "Capacity";
            }
            else
            {
                axisY3 = Content[comboAxisY3.SelectedIndex - 1];
                fCanselY3 = Cansel[comboAxisY3.SelectedIndex - 1];
            }

            if (comboAxisY4.Text == "None")
            {
                axisY4 = "Capacity";
            }
            else
            {
                axisY4 = Content[comboAxisY4.SelectedIndex - 1];
                fCanselY4 = Cansel[comboAxisY4.SelectedIndex - 1];
            }
            // With defaults and no filter this is "SELECT
            // CycleNo,Capacity,Capacity,Capacity,Capacity FROM Result  ORDER BY CycleNo", sorted
            // by the X column.
            sql = "SELECT " + Content[comboAxisX.SelectedIndex] + "," + Content[comboAxisY1.SelectedIndex] + "," + axisY2 + "," + axisY3 + "," + axisY4 + " FROM Result " + GetWhere() + " ORDER BY " + Content[comboAxisX.SelectedIndex];

            //--rev.1.3.0.0 double y軸可変対応
            _LifeRec = Program.GraphViewerGraphController.LifeData.DBProfileData.GetLifeRecList(sql, Content[comboAxisX.SelectedIndex], Content[comboAxisY1.SelectedIndex], axisY2, axisY3, axisY4, cansel, cansel1, fCanselY2, fCanselY3, fCanselY4);
            // A null result makes ShowDialog return Abort in place of OK, and settings, series and
            // presets are left as they were.
            if (_LifeRec == null)
            {
                DialogResult = DialogResult.Abort;
                return;
            }

            //save↓
            Properties.Settings.Default.Y1Life = comboAxisY1.SelectedIndex;
            // A None axis is stored as -1.
            Properties.Settings.Default.Y2Life = comboAxisY2.SelectedIndex - 1;
            Properties.Settings.Default.Y3Life = comboAxisY3.SelectedIndex - 1;
            Properties.Settings.Default.Y4Life = comboAxisY4.SelectedIndex - 1;

            //--rev.1.2.0.4
            m_SelectedColumn[0] = TranslateUtil.TranslateLifeIndexToColumn(comboAxisX.SelectedIndex);
            m_SelectedColumn[1] = TranslateUtil.TranslateLifeIndexToColumn(comboAxisY1.SelectedIndex);
            m_SelectedColumn[2] = TranslateUtil.TranslateLifeIndexToColumn(comboAxisY2.SelectedIndex - 1);
            m_SelectedColumn[3] = TranslateUtil.TranslateLifeIndexToColumn(comboAxisY3.SelectedIndex - 1);
            m_SelectedColumn[4] = TranslateUtil.TranslateLifeIndexToColumn(comboAxisY4.SelectedIndex - 1);

            //グラフデータ生成
            MakeY1(_LifeRec);
            MakeY2(_LifeRec);
            MakeY3(_LifeRec);
            MakeY4(_LifeRec);

            // Saves the Y column numbers for the SelectedIndex property.
            _selectedIndex[0] = (int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisY1.SelectedIndex);
            _selectedIndex[1] = (int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisY2.SelectedIndex - 1);
            _selectedIndex[2] = (int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisY3.SelectedIndex - 1);
            _selectedIndex[3] = (int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisY4.SelectedIndex - 1);

            // SetAutoRange skips negative and 99 column numbers, so None axes do not touch the
            // custom data list.
            SetAutoRange((int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisX.SelectedIndex));
            SetAutoRange((int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisY1.SelectedIndex));
            SetAutoRange((int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisY2.SelectedIndex - 1));
            SetAutoRange((int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisY3.SelectedIndex - 1));
            SetAutoRange((int)TranslateUtil.TranslateLifeIndexToColumn(comboAxisY4.SelectedIndex - 1));

            // Presets and the X choice are persisted only after a query that returned rows.
            SetteingSave();
        }

        /// <summary>
        /// Uses the column number as an index into CustomDataList and switches that entry to
        /// automatic range.
        /// </summary>
        private void SetAutoRange(int data)
        {
            if (data < 0 || data == 99)
            {
                return;
            }

            Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[data].IsAutoRange = RangeMode.RM_AUTO;
        }

        /// <summary>
        /// Y1 has no None case, so a series is always built; with no rows the lists stay empty and
        /// max and min stay at float.MinValue and float.MaxValue.
        /// </summary>
        private void MakeY1(List<LifeRec> lifeRec)
        {
            int index = 0;

            List<float> listX = new List<float>();
            List<float> listY = new List<float>();

            float min = float.MaxValue;
            float max = float.MinValue;

            for (int i = 0; i < lifeRec.Count; ++i)
            {
                listX.Add(lifeRec[i].XData);
                listY.Add(lifeRec[i].Y1Data);

                min = Math.Min(min, lifeRec[i].Y1Data);
                max = Math.Max(max, lifeRec[i].Y1Data);
            }

            //--rev.1.2.0.4
            _OneWaveDrawData[index] = new OneWaveDrawData(TranslateUtil.TranslateLifeIndexToColumn(comboAxisX.SelectedIndex), TranslateUtil.TranslateLifeIndexToColumn(comboAxisY1.SelectedIndex), max, min, listX, listY);

            return;
        }

        private void MakeY2(List<LifeRec> lifeRec)
        {
            int index = 1;

            List<float> listX = new List<float>();
            List<float> listY = new List<float>();

            float min = float.MaxValue;
            float max = float.MinValue;
            // For None the slot still gets a series, with NONE columns, empty lists and the
            // unchanged sentinel max and min.
            if (comboAxisY2.SelectedIndex == 0)
            {
                //--rev.1.2.0.4
                _OneWaveDrawData[index] = new OneWaveDrawData(SelectedColumn.NONE, SelectedColumn.NONE, max, min, listX, listY);
                return;
            }
            for (int i = 0; i < lifeRec.Count; ++i)
            {
                listX.Add(lifeRec[i].XData);
                listY.Add(lifeRec[i].Y2Data);

                min = Math.Min(min, lifeRec[i].Y2Data);
                max = Math.Max(max, lifeRec[i].Y2Data);
            }

            //--rev.1.2.0.4
            _OneWaveDrawData[index] = new OneWaveDrawData(TranslateUtil.TranslateLifeIndexToColumn(comboAxisX.SelectedIndex), TranslateUtil.TranslateLifeIndexToColumn(comboAxisY2.SelectedIndex - 1), max, min, listX, listY);

            return;
        }

        private void MakeY3(List<LifeRec> lifeRec)
        {
            int index = 2;

            List<float> listX = new List<float>();
            List<float> listY = new List<float>();

            float min = float.MaxValue;
            float max = float.MinValue;
            if (comboAxisY3.SelectedIndex == 0)
            {
                //--rev.1.2.0.4
                _OneWaveDrawData[index] = new OneWaveDrawData(SelectedColumn.NONE, SelectedColumn.NONE, max, min, listX, listY);
                return;
            }

            for (int i = 0; i < lifeRec.Count; ++i)
            {
                listX.Add(lifeRec[i].XData);
                listY.Add(lifeRec[i].Y3Data);
                min = Math.Min(min, lifeRec[i].Y3Data);
                max = Math.Max(max, lifeRec[i].Y3Data);
            }

            //--rev.1.2.0.4
            _OneWaveDrawData[index] = new OneWaveDrawData(TranslateUtil.TranslateLifeIndexToColumn(comboAxisX.SelectedIndex), TranslateUtil.TranslateLifeIndexToColumn(comboAxisY3.SelectedIndex - 1), max, min, listX, listY);

            return;
        }

        private void MakeY4(List<LifeRec> lifeRec)
        {
            int index = 3;

            List<float> listX = new List<float>();
            List<float> listY = new List<float>();

            float min = float.MaxValue;
            float max = float.MinValue;
            if (comboAxisY4.SelectedIndex == 0)
            {
                //--rev.1.2.0.4
                _OneWaveDrawData[index] = new OneWaveDrawData(SelectedColumn.NONE, SelectedColumn.NONE, max, min, listX, listY);
                return;
            }

            for (int i = 0; i < lifeRec.Count; ++i)
            {
                listX.Add(lifeRec[i].XData);
                listY.Add(lifeRec[i].Y4Data);

                min = Math.Min(min, lifeRec[i].Y4Data);
                max = Math.Max(max, lifeRec[i].Y4Data);
            }
            //--rev.1.2.0.4
            _OneWaveDrawData[index] = new OneWaveDrawData(TranslateUtil.TranslateLifeIndexToColumn(comboAxisX.SelectedIndex), TranslateUtil.TranslateLifeIndexToColumn(comboAxisY4.SelectedIndex - 1), max, min, listX, listY);
            return;
        }

        /// <summary>
        /// Read after the dialog returns OK; before that it is the empty list from the constructor.
        /// </summary>
        public List<LifeRec> LifeRec
        {
            get { return _LifeRec; }
        }

        /// <summary>
        /// Returns the combo text, so Y2Axsis to Y4Axsis can return "None".
        /// </summary>
        public string XAxsis { get { return comboAxisX.Text; } }
        public string Y1Axsis { get { return comboAxisY1.Text; } }
        public string Y2Axsis { get { return comboAxisY2.Text; } }
        public string Y3Axsis { get { return comboAxisY3.Text; } }
        public string Y4Axsis { get { return comboAxisY4.Text; } }

        public UserDefineInfo UserDefineInfo { get { return userInfo; } set { userInfo = value; } }

        //--rev.1.2.0.4
        public SelectedColumn[] SelectedColumns
        {
            get { return m_SelectedColumn; }
        }

        public OneWaveDrawData[] OneWaveDrawData { get { return _OneWaveDrawData; } }

        public int[] SelectedIndex { get { return _selectedIndex; } }

        /// <summary>
        /// The dialog closes through the button's Cancel DialogResult and the form's CancelButton;
        /// nothing else happens.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// comboBox1 picks the slot; the current five axis indices go into that slot and the
        /// comboName label becomes "n:name", for example "3:test" for slot 2. Both reach the
        /// settings only on the next successful OK.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            int index = comboBox1.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            comboMem[index].Get(comboAxisX, comboAxisY1, comboAxisY2, comboAxisY3, comboAxisY4);
            comboName.Items[index] = (index + 1).ToString() + ":" + txtName.Text;
        }

        /// <summary>
        /// Choosing a preset writes its five stored indices into the axis combos.
        /// </summary>
        private void comboName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            int index = combo.SelectedIndex;
            comboMem[index].Set(comboAxisX, comboAxisY1, comboAxisY2, comboAxisY3, comboAxisY4);
        }

        private void FormLifeOverLap_Load(object sender, EventArgs e)
        {
            SetteingLoad();
        }

        /// <summary>
        /// Expects at least five entries in both LifeSetName and LifeSetVal, each value in the
        /// "x,y1,y2,y3,y4" form that ComboMem.Save parses; this replaces the slot defaults.
        /// </summary>
        private void SetteingLoad()
        {
            comboName.Items.Clear();
            for (int i = 0; i < 5; ++i )
            {
                comboName.Items.Add((i+1).ToString() + ":" + Properties.Life.Default.LifeSetName[i]);
                comboMem[i].Save(Properties.Life.Default.LifeSetVal[i]);
            }
        }

        /// <summary>
        /// Keeps only the text between the first and second colon of each label, so "2:abc" stores
        /// "abc" and "2:a:b" stores "a".
        /// </summary>
        private void SetteingSave()
        {
            for (int i = 0; i < 5; ++i)
            {
                string data = (string)comboName.Items[i];
                string[] s = data.Split(new char[] { ':' });
                Properties.Life.Default.LifeSetName[i] = s[1];
                Properties.Life.Default.LifeSetVal[i] = comboMem[i].Load();
            }
            // Writes the five names and five value strings to the Life settings store.
            Properties.Life.Default.Save();

            //--rev.1.2.0.4
            m_XAxisMediator.SelectLife = comboAxisX.SelectedIndex;
        }

        /// <summary>
        /// Holds one preset as five combo indices, with Y2 to Y4 counting "None" as index 0; y1
        /// starts at 11 until Get or Save overwrites it.
        /// </summary>
        private class ComboMem
        {
            int x;
            int y1 = 11;
            int y2;
            int y3;
            int y4;

            /// <summary>
            /// Writes the stored indices into the combos; an index outside a combo's item range
            /// makes SelectedIndex throw ArgumentOutOfRangeException.
            /// </summary>
            public void Set(ComboBox cmbX, ComboBox cmbY1, ComboBox cmbY2, ComboBox cmbY3, ComboBox cmbY4)
            {
                cmbX.SelectedIndex = x;
                cmbY1.SelectedIndex = y1;
                cmbY2.SelectedIndex = y2;
                cmbY3.SelectedIndex = y3;
                cmbY4.SelectedIndex = y4;
            }

            /// <summary>
            /// Copies the current indices from the combos, the reverse of Set.
            /// </summary>
            public void Get(ComboBox cmbX, ComboBox cmbY1, ComboBox cmbY2, ComboBox cmbY3, ComboBox cmbY4)
            {
                x = cmbX.SelectedIndex;
                y1 = cmbY1.SelectedIndex;
                y2 = cmbY2.SelectedIndex;
                y3 = cmbY3.SelectedIndex;
                y4 = cmbY4.SelectedIndex;
            }

            /// <summary>
            /// Parses a comma string such as "0,18,0,0,0" into x, y1, y2, y3 and y4; fewer than
            /// five parts or non-numeric parts throw.
            /// </summary>
            public void Save(string s)
            {
                string[] a = s.Split(new char[] { ',' });
                x = int.Parse(a[0]);
                y1 = int.Parse(a[1]);
                y2 = int.Parse(a[2]);
                y3 = int.Parse(a[3]);
                y4 = int.Parse(a[4]);
            }

            /// <summary>
            /// Builds the same comma form that Save parses, so one string round-trips through the
            /// Life settings.
            /// </summary>
            public string Load()
            {
                return x.ToString() + "," + y1.ToString() + "," + y2.ToString() + "," + y3.ToString() + "," + y4.ToString();
            }
        }
    }
}
