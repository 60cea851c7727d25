/*
 * Collects filter conditions (all cycles or a cycle range, plus profile name, category 1 and
 * category 2) and turns them into a query that selects CycleNo from Result. Every combo box
 * change, numeric change and radio toggle leads to ConditionChange. ConditionChange sends the
 * query to the DBProfileData of the LifeData given to Init, stores the returned cycle numbers,
 * shows their count and then raises ConditionChanged. Until Init receives non-null data, any
 * change does nothing and CycleList stays null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ResultModel;

namespace BxGraphViewer2.Gui.Analysis {
    /// <summary>
    /// 条件絞り込み
    /// </summary>
    public partial class UFilter : UserControl {
        /// <summary>
        /// ライフデータ
        /// </summary>
        protected LifeData m_LifeData;

        /// <summary>
        /// テストサイクル
        /// </summary>
        protected List<int> m_CycleList;

        /// <summary>
        /// 条件変更イベント
        /// </summary>
        public event EventHandler ConditionChanged;

        /// <summary>
        /// テストサイクルリスト
        /// </summary>
        public List<int> CycleList {
            // Null until the first ConditionChange with data; each change replaces the list rather
            // than updating it.
            get { return m_CycleList; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UFilter() {
            InitializeComponent();

        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init(LifeData data) {
            // The data is stored before the combo boxes are filled, so the selection changes
            // caused by the Set calls below can already run queries.
            m_LifeData = data;

            if (null != m_LifeData) {

                //リスト初期化
                List<string> list;
                list = m_LifeData.DBProfileData.GetPfofileNameList();
                this.SetProfileName(list);

                list = m_LifeData.DBProfileData.GetPfofileCategory1List();
                this.SetCategory1(list);

                list = m_LifeData.DBProfileData.GetPfofileCategory2List();
                this.SetCategory2(list);
            }

            //チェック初期化
            this.radioScope.Checked = true;
            // radioAll starts checked, so checking radioScope first makes sure the assignment
            // below really changes radioAll and raises CheckedChanged. That event sets the enabled
            // state of numMin/numMax and runs the query; assigning true to an already checked
            // button would raise nothing.
            this.radioAll.Checked = true;
        }

        /// <summary>
        /// テスト名をセットする
        /// </summary>
        /// <param name="list">リスト</param>
        public void SetProfileName(List<String> list) {
            this.comboProfileName.Items.Clear();
            // Index 0 holds the "None" placeholder, which the ProfileName property turns into
            // null, meaning no filter. A real entry whose text is exactly "None" is treated the
            // same way.
            this.comboProfileName.Items.Add("None");
            foreach (string item in list) {
                this.comboProfileName.Items.Add(item);
            }
            // Clear leaves no selection, so selecting index 0 changes the index and fires
            // SelectedIndexChanged.
            this.comboProfileName.SelectedIndex = 0;
        }

        /// <summary>
        /// 区分１をセットする
        /// </summary>
        /// <param name="list">リスト</param>
        public void SetCategory1(List<String> list) {
            this.comboCate1.Items.Clear();
            this.comboCate1.Items.Add("None");
            foreach (string item in list) {
                this.comboCate1.Items.Add(item);
            }
            this.comboCate1.SelectedIndex = 0;
        }

        /// <summary>
        /// 区分２をセットする
        /// </summary>
        /// <param name="list">リスト</param>
        public void SetCategory2(List<String> list) {
            this.comboCate2.Items.Clear();
            this.comboCate2.Items.Add("None");
            foreach (string item in list) {
                this.comboCate2.Items.Add(item);
            }
            this.comboCate2.SelectedIndex = 0;
        }

        /// <summary>
        /// テスト名
        /// </summary>
        public String ProfileName {
            get {
                String v = (String)this.comboProfileName.SelectedItem;
                // Both sides are String, so == compares text. An empty combo box has no selected
                // item, so the result is also null.
                if ("None" == v) {
                    v = null;
                }
                return v;
            }
        }

        /// <summary>
        /// 区分1
        /// </summary>
        public String Category1 {
            get {
                String v = (String)this.comboCate1.SelectedItem;
                if ("None" == v) {
                    v = null;
                }
                return v;
            }
        }

        /// <summary>
        /// 区分2
        /// </summary>
        public String Category2 {
            get {
                String v = (String)this.comboCate2.SelectedItem;
                if ("None" == v) {
                    v = null;
                }
                return v;
            }
        }

        /// <summary>
        /// 最低サイクル
        /// </summary>
        public int ScopeMin {
            get {
                // Converts through the decimal's text, e.g. 250 becomes "250" and then 250. The
                // designer limits numMin to 0–99999 and numMax to 1–99999.
                return int.Parse(this.numMin.Value.ToString());
            }
        }

        /// <summary>
        /// 最高サイクル
        /// </summary>
        public int ScopeMax {
            get {
                return int.Parse(this.numMax.Value.ToString());
            }
        }

        /// <summary>
        /// サイクルで絞り込むか
        /// </summary>
        public bool IsScope {
            get {
                // Only two radio buttons exist, so this is true exactly when "all cycles" is not
                // selected.
                return this.radioScope.Checked;
            }
        }

        /// <summary>
        /// サイクル数セット
        /// </summary>
        /// <param name="cnt"></param>
        public void SetCount(int cnt) {
            this.txtCount.Text = cnt.ToString();
        }


        /// <summary>
        /// 全サイクルのチェック状態切り替え
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void radioAll_CheckedChanged(object sender, EventArgs e) {
            RadioButton radioAll = (RadioButton)sender;

            // The range inputs are editable only while the cycle range is in use.
            this.numMin.Enabled = !radioAll.Checked;
            this.numMax.Enabled = !radioAll.Checked;

            this.ConditionChange();
        }

        /// <summary>
        /// 条件変更
        /// </summary>
        private void ConditionChange() {
            if (m_LifeData != null) {
                // The count is shown and the list stored before the event is raised, so handlers
                // that read CycleList get the new result.
                m_CycleList = m_LifeData.DBProfileData.GetCycleNoList(this.CreateSql());
                this.SetCount(m_CycleList.Count);

                if (this.ConditionChanged != null) {
                    this.ConditionChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 最低数値変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void numMin_ValueChanged(object sender, EventArgs e) {
            // numMin and numMax both use this handler.
            this.ConditionChange();
        }

        /// <summary>
        /// テスト名変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void comboProfileName_SelectedIndexChanged(object sender, EventArgs e) {
            // All three combo boxes use this handler, not just the profile name.
            this.ConditionChange();
        }


        /// <summary>
        /// SQLの生成
        /// </summary>
        /// <returns>SQL</returns>
        public string CreateSql() {
            return this.CreateSqlOverlap();
        }

        /// <summary>
        /// SQLの生成
        /// </summary>
        /// <returns>SQL</returns>
        public string CreateSqlOverlap() {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT CycleNo FROM Result");
            sb.Append(this.GetWhere());
            return sb.ToString();
        }

        /// <summary>
        /// WHEREを作る
        /// </summary>
        /// <returns>Where</returns>
        public string GetWhere() {
            return this.GetWhere(this.IsScope, this.ScopeMin, this.ScopeMax, this.ProfileName, this.Category1, this.Category2);
        }

        /// <summary>
        /// WHEREを作る
        /// </summary>
        /// <param name="scope">サイクルでスコープ指定するか</param>
        /// <param name="min">最小サイクル</param>
        /// <param name="max">最大サイクル</param>
        /// <param name="prof">テスト名</param>
        /// <param name="cate1">区分１</param>
        /// <param name="cate2">区分２</param>
        /// <returns>Where</returns>
        public string GetWhere(bool scope, int min, int max, String prof, String cate1, String cate2) {
            // Each condition is appended with " AND " after it, and the last one is stripped.
            // Example: scope true, min 10, max 20, prof "A" gives " WHERE ProfileName = 'A' AND
            // CycleNo >= 10 AND CycleNo <= 20". With nothing set, the result is an empty string
            // and the query reads every row.
            StringBuilder sb = new StringBuilder();

            if (scope || null != prof || null != cate1 || null != cate2) {
                sb.Append(" WHERE ");

                if (null != prof) {
                    // Single quotes are doubled, so a value such as it's becomes 'it''s' inside
                    // the literal.
                    sb.Append(String.Format("ProfileName = '{0}' AND ", prof.Replace("'", "''")));
                }

                if (null != cate1) {
                    sb.Append(String.Format("Category1 = '{0}' AND ", cate1.Replace("'", "''")));
                }

                if (null != cate2) {
                    sb.Append(String.Format("Category2 = '{0}' AND ", cate2.Replace("'", "''")));
                }

                if (scope) {
                    // The bounds are inclusive and are not compared with each other; when min is
                    // greater than max, no row can match.
                    sb.Append(String.Format("CycleNo >= {0} AND CycleNo <= {1} AND ", min, max));
                }

                // When this branch runs, at least one condition has been appended, so the text
                // always ends with " AND ". The five characters removed are exactly that
                // separator.
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(".* AND $", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                System.Text.RegularExpressions.Match m = re.Match(sb.ToString());
                if (m.Success) {
                    sb.Remove(sb.Length - 5, 5);
                }
            }

            return sb.ToString();
        }

    }
}
