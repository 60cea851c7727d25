/*
 * Shows the stored profiles for the current model in a filterable list, with a selection mark in
 * column 0 and a seven-row preview grid beside it. Any change in the five filter combos runs one
 * shared handler, which rebuilds the whole query from all five combos through MakeListSql and
 * reloads bsProfileList through DatabaseUtils. After each reload the handler redraws the row marks
 * and asks the main form to draw the preview of the selected row. The sort column is kept in
 * _OrderBy, so a reload with no argument keeps the last sort, and eProfileType holds the type
 * filter between events. Edit and delete act on the first selected row and then reload the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;

namespace BxTestCond
{
    /// <summary>
    /// プロファイル一覧画面
    /// </summary>
    public partial class UiProfileList : UserControl
    {
        /// <summary>
        /// Created anew for each delete confirmation, with an OK/Cancel button set.
        /// </summary>
        private FormDialog md;                  // ダイアログ画面
        private DatabaseUtils du;               // データベースユーティリティ
        /// <summary>
        /// PROFILE_ALL means no Type condition is added to the query; it is changed only by
        /// DispType_SelectChanged.
        /// </summary>
        private enumProfileType eProfileType;   // 表示プロファイルタイプ
        /// <summary>
        /// Column name placed after ORDER BY; every call to getProfileList(string) overwrites it,
        /// and the parameterless overload reuses it.
        /// </summary>
        private String _OrderBy;                // 取得順

        // 選択位置制御
        public int lastSelectedProfileRow = 0;  // 最後に選択されていた行

        /// <summary>
        /// プロファイル一覧画面初期化
        /// </summary>
        public UiProfileList()
        {
            // Must run first, because every step below reads the designer-created grids and
            // combos.
            InitializeComponent();

            eProfileType = enumProfileType.PROFILE_ALL;

            // データベースユーティリティ
            du = new DatabaseUtils();

            // Colours and cell setup come before the width calculation, and both come before any
            // data is loaded.
            init_gridProfList();
            resize_gridProfList();

            // The preview grid gets its fixed rows here, before anything draws into it.
            init_gridPreView();
            resize_gridPreView();

            // 基本情報の読み込みとリスト形成
            getProfileList("ProfileName");

            //プロファイルタイプ用コンボボックスのセット
            SetComboProfType();

            // コンボボックス更新（カテゴリ１）
            getCategory1List();
            // コンボボックス更新（カテゴリ２）
            getCategory2List();
            // コンボボックス更新（オペレータ）
            getOperatorList();

            //編集日表示用コンボボックスのセット
            SetComboDate();
        }

        /// <summary>
        /// 表示情報の更新
        /// </summary>
        public void UpDateGrid()
        {
            // プロファイル一覧の更新
            getProfileList();

            // binding
            bsProfileList.ResetBindings(false);

            // グリッドの再描画
            redraw_gridProfList();

            // コンボボックス更新（カテゴリ１）
            getCategory1List();
            // コンボボックス更新（カテゴリ２）
            getCategory2List();
            // コンボボックス更新（オペレータ）
            getOperatorList();
        }

        #region データベース連動処理
        /// <summary>
        /// プロファイル名取得処理呼び出し（再読み込みで使用）
        /// </summary>
        /// <returns>取得数</returns>
        public int getProfileList()
        {
            // Reloads with the sort column stored by the last getProfileList(string) call.
            return getProfileList(_OrderBy);
        }

        /// <summary>
        /// プロファイル名取得処理
        /// </summary>
        /// <param name="oderby"></param>
        /// <returns>取得数</returns>
        public int getProfileList(String oderby)
        {
            // The sort column is stored before the SQL is built, so later reloads without an
            // argument keep this order.
            _OrderBy = oderby;
            String sSQL = MakeListSql(_OrderBy);

            // Returns whatever count DatabaseUtils reports after filling the binding source.
            return du.setProfileList2Grid(bsProfileList, sSQL);
        }

        /// <summary>
        /// プロファイル取得用SQL文生成
        /// </summary>
        /// <param name="oderby"></param>
        /// <returns>SQL文</returns>
        private String MakeListSql(String oderby)
        {
            String RetStr;
            String text1 = "";
            String text2 = "";
            String text3 = "";
            String text4 = "";
            String text5 = "";

            // SQL文字列
            String sSQL = "SELECT * FROM tblProfile";
            // The ORDER BY clause is built up front but appended last, after every WHERE
            // condition.
            String order = " ORDER BY " + oderby;
            String where = " WHERE ";
            String and = " AND ";

            String sel;
            String wk;
            String sql;
            String wheremodel;
            // Counts the conditions added so far: the first condition is joined with WHERE and
            // every later one with AND.
            int flg = 0;

            sql = sSQL;

            // プロファイルタイプで設定があるならば
            if (eProfileType != enumProfileType.PROFILE_ALL) 
            {
                // Compares the Type column with the enum's integer value.
                sel = "Type = " + (int)eProfileType;
                sql += where + sel;
                flg++;
            }

            // 設定があるならば
            if (comboCategory1.SelectedIndex > 0)
            {
                // Index 0 is the "all" entry, so only a real category adds a condition.
                text1 = comboCategory1.Text;
                // Single quotes in the combo text are doubled so the text stays inside the SQL
                // string literal, e.g. A'B becomes 'A''B'.
                wk = "Category1 = '" + text1.Replace("'", "''") + "'";
                if (flg == 0)
                {
                    sql += where + wk;
                }
                else
                {
                    sql += and + wk;
                }
                flg++;
            }

            // 設定があるならば
            if (comboCategory2.SelectedIndex > 0)
            {
                text2 = comboCategory2.Text;
                wk = "Category2 = '" + text2.Replace("'", "''") + "'";
                switch (flg)
                {
                    case 0:
                        sql += where + wk;
                        break;
                    default:
                        sql += and + wk;
                        break;
                }
                flg++;
            }

            // 設定があるならば
            if (comboOperator.SelectedIndex > 0)
            {
                text3 = comboOperator.Text;
                wk = "Operator = '" + text3.Replace("'", "''") + "'";
                switch (flg)
                {
                    case 0:
                        sql += where + wk;
                        break;
                    default:
                        sql += and + wk;
                        break;
                }
                flg++;
            }

            double delta;
            // 設定があるならば
            if (comboEditDate.SelectedIndex > 0)
            {

                // The upper bound is midnight tomorrow, so edits made at any time today are
                // included.
                text4 = (DateTime.Today.AddDays(1)).ToShortDateString(); //明日
                int index = comboEditDate.SelectedIndex;
                // The index follows the item order set in SetComboDate: 1 today, 2 and 3 back one
                // and two days, 4 six days back, and any higher index 30 days back.
                switch (index)
                {
                    case 1: // 今日
                        delta = -0;
                        break;
                    case 2: // 1昨日
                        delta = -1;
                        break;
                    case 3: // 2昨日
                        delta = -2;
                        break;
                    case 4: // 1W
                        delta = -6;
                        break;
                    default:// 1M
                        delta = -30;
                        break;
                }
                // Example: index 4 gives a lower bound of today minus 6 days, so the range runs
                // from just after that midnight up to midnight tomorrow, which covers seven
                // calendar days.
                text5 = (DateTime.Today.AddDays(delta)).ToShortDateString();
                // Dates are written as #...# literals in the current culture's short date format;
                // the lower bound is exclusive and the upper bound inclusive.
                wk = "DateEdit > #" + text5 + "# And DateEdit <= #" + text4 + "#";
                switch (flg)
                {
                    case 0:
                        sql += where + wk;
                        break;
                    default:
                        sql += and + wk;
                        break;
                }
                flg++;
            }

            // The model condition is always added, so every query has a WHERE clause. It matches
            // either the plain model id or the id with an ID_ prefix.
            wheremodel = "(ModelID = '" + Program.Condition.ModelID.ToString() + "'"
                + " OR ModelID = 'ID_" + Program.Condition.ModelID.ToString() + "')";   //EV1200/1800対応
            // With no other filter this becomes the only WHERE condition. Example: only Category1
            // set gives ... WHERE Category1 = 'X' AND (ModelID = ...) ORDER BY ProfileName.
            switch (flg)
            {
                case 0:
                    sql += where + wheremodel;
                    break;
                default:
                    sql += and + wheremodel;
                    break;
            }

            // The order clause goes last, after all conditions.
            sql += order;
            sSQL = sql;

            RetStr = sSQL;
            return RetStr;
        }

        #endregion

        #region プロファイル一覧グリッド処理
        /// <summary>
        /// グリッドのカラー等の初期化処理
        /// </summary>
        public void init_gridProfList()
        {
            // Column 0 is the mark column and gets its own background; all other columns share
            // white cells. Every column uses the same selection colours.
            for (int i = 0; i < gridProfList.ColumnCount; i++)
            {
                if (i < 1)
                {
                    gridProfList.Columns[i].DefaultCellStyle.BackColor = Color.FromArgb(217, 233, 253);
                }
                else
                {
                    gridProfList.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                gridProfList.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                gridProfList.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                gridProfList.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
            }
        }

        /// <summary>
        /// グリッドのカラムリサイズ処理
        /// </summary>
        public void resize_gridProfList()
        {
            int sizing;
            double tmp_size;

            for (int i = 0; i < gridProfList.ColumnCount; i++)
            {
                // The body does not depend on i; each pass sets the same widths from the current
                // grid width.
                sizing = gridProfList.Width;

                // 縦スクロールバーが表示されている時、列サイズを調整する
                if (gridProfList.Height < gridProfList.RowCount * 21 + gridProfList.ColumnHeadersHeight)
                {
                    // Rows are 21 pixels high, matching RowTemplate.Height. When rows plus header
                    // are taller than the grid, 18 pixels are kept free for the vertical scroll
                    // bar.
                    sizing -= 18;
                }

                // After the fixed 25-pixel mark column, the rest is split into sevenths and
                // weighted per column.
                tmp_size = sizing - 25;
                tmp_size /= 7.0;

                gridProfList.Columns[0].Width = 25;
                gridProfList.Columns[1].Width = (int)(tmp_size*1.0);
                gridProfList.Columns[2].Width = (int)(tmp_size*0.9);
                gridProfList.Columns[3].Width = (int)(tmp_size*0.7);
                gridProfList.Columns[4].Width = (int)(tmp_size*1.2);
                gridProfList.Columns[5].Width = (int)(tmp_size*1.2);
                gridProfList.Columns[6].Width = (int)(tmp_size*1.0);
                gridProfList.Columns[7].Width = (int)(tmp_size*1.0);
                // Column 3 takes whatever width is left after a 3-pixel margin, which absorbs
                // rounding. Example: width 725 with no scroll bar gives a unit of 100, and column
                // 3 becomes 725 - 3 - 25 - 100 - 90 - 120 - 120 - 100 - 100 = 67.
                gridProfList.Columns[3].Width = sizing - 3
                    - gridProfList.Columns[0].Width
                    - gridProfList.Columns[1].Width
                    - gridProfList.Columns[2].Width
                    - gridProfList.Columns[4].Width
                    - gridProfList.Columns[5].Width
                    - gridProfList.Columns[6].Width
                    - gridProfList.Columns[7].Width;
            }
        }

        /// <summary>
        /// グリッド行のマーク再描画処理
        /// </summary>
        /// <param name="selectRow">選択行</param>
        public void redraw_gridProfList(int selectRow)
        {
            try
            {
                // An empty grid is left alone.
                if (gridProfList.RowCount > 0)
                {
                    if (selectRow >= gridProfList.RowCount)
                    {
                        // Clamps an index past the end to the last row, e.g. 5 with 3 rows selects
                        // row 2.
                        selectRow = gridProfList.RowCount - 1;
                    }
                    // A negative index such as -1 from GetSecectedRow makes this throw; the empty
                    // catch swallows it and no marks are redrawn.
                    gridProfList.Rows[selectRow].Selected = true;
                    redraw_gridProfList();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// グリッド行のマーク再描画処理
        /// </summary>
        public void redraw_gridProfList()
        {
            try
            {
                for (int ii = 0; ii < gridProfList.RowCount; ii++)
                {
                    if (gridProfList.Rows[ii].Selected)
                    {
                        // The selected row shows image 1 of imageMark and every other row shows
                        // image 0, so the mark always follows the current selection.
                        gridProfList.Rows[ii].Cells[0].Value = imageMark.Images[1];
                    }
                    else
                    {
                        gridProfList.Rows[ii].Cells[0].Value = imageMark.Images[0];
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        private int GetSecectedRow()
        {
            try
            {
                for (int ii = 0; ii < gridProfList.RowCount; ii++)
                {
                    if (gridProfList.Rows[ii].Selected)
                    {
                        // MultiSelect is off, so the first selected row is the only one; -1 is
                        // returned when nothing is selected.
                        return ii;
                    }
                }
            }
            catch (Exception)
            {
            }
            return -1;
        }

        #endregion

        /// <summary>
        /// プロファイル一覧グリッド選択時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridProfList_SelectionChanged(object sender, EventArgs e)
        {
        }

        #region プレビューグリッド処理
        /// <summary>
        /// グリッドのカラー等の初期化処理
        /// </summary>
        public void init_gridPreView()
        {
            for (int i = 0; i < gridPreView.ColumnCount; i++)
            {
                gridPreView.Columns[i].DefaultCellStyle.BackColor = Color.White;
                gridPreView.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                gridPreView.Columns[i].DefaultCellStyle.SelectionBackColor = Color.White;
                gridPreView.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
            }
            // The preview has no cell borders and no headers, and its selection colours equal its
            // normal colours.
            gridPreView.CellBorderStyle = DataGridViewCellBorderStyle.None;


            // The preview always has seven rows; they are not bound to data.
            gridPreView.RowCount = 7;


            // 初期画像の表示
            for (int i = 0; i < gridPreView.RowCount; i++)
            {
                // Columns 0 and 3 are image columns and get image 0 of imageCheck; the text cells
                // start empty.
                gridPreView.Rows[i].Cells[0].Value = imageCheck.Images[0];
                gridPreView.Rows[i].Cells[1].Value = "";
                gridPreView.Rows[i].Cells[2].Value = "";
                gridPreView.Rows[i].Cells[3].Value = imageCheck.Images[0];
                gridPreView.Rows[i].Cells[4].Value = "";
                gridPreView.Rows[i].Cells[5].Value = "";
            }
        }

        /// <summary>
        /// グリッドのカラムリサイズ処理
        /// </summary>
        public void resize_gridPreView()
        {
            int size;
            double tmp_size;

            for (int i = 0; i < gridPreView.ColumnCount; i++)
            {
                size = gridPreView.Width;
                // Columns 0 and 3 have a fixed width of 18 pixels; the rest is split into
                // quarters.
                tmp_size = size - 18 - 18;
                tmp_size /= 4.0;

                // Example: width 436 gives a unit of 100, so columns 1, 2, 4 and 5 get 80, 110, 90
                // and 120, which fills 436 exactly.
                gridPreView.Columns[0].Width = 18;
                gridPreView.Columns[3].Width = 18;
                gridPreView.Columns[1].Width = (int)(tmp_size * 0.8);
                gridPreView.Columns[2].Width = (int)(tmp_size * 1.1);
                gridPreView.Columns[4].Width = (int)(tmp_size * 0.9);
                gridPreView.Columns[5].Width = (int)(tmp_size * 1.2);
            }
        }

        #endregion

        /// <summary>
        /// コンボボックス（カテゴリ１）アイテム初期化
        /// </summary>
        public void getCategory1List()
        {
            int i = 0;
            dao.Recordset rs = null;

            rs = du.getListForProfileSeek(msgtxt.CATEGORY1);

            comboCategory1.Items.Clear();

            // 「すべて」
            comboCategory1.Items.Add(msgtxt.DISP_ALL);
            // The "all" entry is item 0, which is why MakeListSql treats only an index above 0 as
            // a filter. Setting Text selects that item and can run DispType_SelectChanged.
            comboCategory1.Text = msgtxt.DISP_ALL;

            try
            {
                // The recordset is read until EOF, one item per row; an exception while reading is
                // swallowed and keeps the items added so far.
                for (i = 0; (!rs.EOF); i++)
                {
                    comboCategory1.Items.Add(rs.Fields["Category1"].Value.ToString());
                    rs.MoveNext();
                }
            }
            catch
            {
            }

            rs.Close();
        }

        /// <summary>
        /// コンボボックス（カテゴリ２）アイテム初期化
        /// </summary>
        public void getCategory2List()
        {
            int i = 0;
            dao.Recordset rs = null;

            rs = du.getListForProfileSeek(msgtxt.CATEGORY2);

            comboCategory2.Items.Clear();

            // 「すべて」
            comboCategory2.Items.Add(msgtxt.DISP_ALL);
            comboCategory2.Text = msgtxt.DISP_ALL;

            for (i = 0; (!rs.EOF); i++)
            {
                comboCategory2.Items.Add(rs.Fields["Category2"].Value.ToString());
                rs.MoveNext();
            }
            rs.Close();
        }

        /// <summary>
        /// コンボボックス（オペレータ）アイテム初期化
        /// </summary>
        public void getOperatorList()
        {
            int i = 0;
            dao.Recordset rs = null;

            rs = du.getListForProfileSeek(msgtxt.PROF_OPERATOR);

            comboOperator.Items.Clear();

            // 「すべて」
            comboOperator.Items.Add(msgtxt.DISP_ALL);
            comboOperator.Text = msgtxt.DISP_ALL;

            for (i = 0; (!rs.EOF); i++)
            {
                comboOperator.Items.Add(rs.Fields["Operator"].Value.ToString());
                rs.MoveNext();
            }
            rs.Close();
        }

        /// <summary>
        /// The item texts are compared one by one in DispType_SelectChanged, so a new type needs an
        /// item here and a branch there.
        /// </summary>
        private void SetComboProfType()
        {
            comboProfileType.Items.Clear();
            comboProfileType.Items.Add(msgtxt.DISP_ALL);
            comboProfileType.Items.Add(msgtxt.typePattern);
            comboProfileType.Items.Add(msgtxt.typeCcChg);
            comboProfileType.Items.Add(msgtxt.typeCccvChg);
            comboProfileType.Items.Add(msgtxt.typeCcDis);
            comboProfileType.Items.Add(msgtxt.typeCccvDis);
            comboProfileType.Items.Add(msgtxt.typeCpDis);
            comboProfileType.Items.Add(msgtxt.typeCpcvDis);
            comboProfileType.Items.Add(msgtxt.typeCvChar);
            comboProfileType.Items.Add(msgtxt.typePause);
            comboProfileType.Text = msgtxt.DISP_ALL;
        }

        /// <summary>
        /// The item order here is the index order that MakeListSql's date switch depends on.
        /// </summary>
        private void SetComboDate()
        {
            comboEditDate.Items.Clear();
            comboEditDate.Items.Add(msgtxt.DISP_ALL);
            comboEditDate.Items.Add(msgtxt.date1D);
            comboEditDate.Items.Add(msgtxt.date2D);
            comboEditDate.Items.Add(msgtxt.date3D);
            comboEditDate.Items.Add(msgtxt.date1W);
            comboEditDate.Items.Add(msgtxt.date1M);
            comboEditDate.Text = msgtxt.DISP_ALL;
        }
        #region 表示フィルタイベント

        /// <summary>
        /// プロファイルタイプ変更イベント
        /// </summary>
        /// <param name="e"></param>
        private void DispType_SelectChanged(object sender, EventArgs e)
        {
            // Shared by all five filter combos; the one that raised the event only decides the
            // sort column.
            ComboBox cb = (ComboBox)sender;

            // The type is matched by item text. Text that matches no branch leaves eProfileType
            // unchanged.
            if (comboProfileType.Text == msgtxt.DISP_ALL)
            {
                eProfileType = enumProfileType.PROFILE_ALL;
            }
            else if (comboProfileType.Text == msgtxt.typePattern)
            {
                eProfileType = enumProfileType.PROFILE_PATTERN;
            }
            else if (comboProfileType.Text== msgtxt.typeCcChg)
            {
                eProfileType = enumProfileType.PROFILE_CHG_CC;
            }
            else if (comboProfileType.Text == msgtxt.typeCccvChg)
            {
                eProfileType = enumProfileType.PROFILE_CHG_CC_CV;
            }
            else if (comboProfileType.Text == msgtxt.typeCcDis)
            {
                eProfileType = enumProfileType.PROFILE_DIS_CC;
            }
            else if (comboProfileType.Text == msgtxt.typeCpDis)
            {
                eProfileType = enumProfileType.PROFILE_DIS_CP;
            }
            else if (comboProfileType.Text == msgtxt.typeCvChar)
            {
                eProfileType = enumProfileType.PROFILE_CV_CHARACT;
            }
            else if (comboProfileType.Text == msgtxt.typePause)
            {
                eProfileType = enumProfileType.PROFILE_PAUSE;
            }
            else if (comboProfileType.Text == msgtxt.typeCccvDis)
            {
                eProfileType = enumProfileType.PROFILE_DIS_CC_CV;
            }
            else if (comboProfileType.Text == msgtxt.typeCpcvDis)
            {
                eProfileType = enumProfileType.PROFILE_DIS_CP_CV;
            }

            // The Tag of the combo that changed becomes the sort column: DateEdit for the
            // edit-date combo and ProfileName for the others.
            getProfileList(cb.Tag.ToString());

            // 対象行の再選択
            redraw_gridProfList();

            // プロファイルのプレビュー描画
            Program.GetFormMain().mu.drawProfileContents(gridProfList, gridPreView);
        }

        /// <summary>
        /// プロファイル一覧グリッドを再描画
        /// </summary>
        public void getGridPreView(String val)
        {
            // The argument is not used; the preview is drawn from the current grid selection, as
            // in the other handlers.
            Program.GetFormMain().mu.drawProfileContents(gridProfList, gridPreView);
        }
        #endregion

        //--------------------------------------------ボタン受け付け処理---------------------------------------
        #region コマンドボタン
        /// <summary>
        /// 編集ボタンクリック（DBから取得）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // データベースより編集するプロファイルの中身を取得
            int index = GetSecectedRow();
            
            // Nothing is selected, so no edit takes place.
            if(index < 0){
                return;
            }

            // フォームプロファイルリストのプロパティにプロファイルを格納
            FormProfileList fp = Program.GetFormMain().mu.getFormProfileList();
            // The grid row index is used as the position in bsProfileList, since the grid is bound
            // to it.
            fp.SelectedProfileName = (ConditionModel.ProfileName)bsProfileList[index];

            fp.selectName = fp.SelectedProfileName.sProfileName;    //名称を引き継ぎたい

            // 編集モードでプロファイルの設定画面を開く
            Program.GetFormMain().pe.ShowDialog(ProfileEditMode.DBEdit, enumProfileType.PROFILE_NONSELECT);

            // binding
            getProfileList("ProfileName");
            // The list is reloaded sorted by ProfileName after the modal editor closes, and the
            // marks are redrawn because the rows are rebuilt.
            redraw_gridProfList();

            // プロファイルのプレビュー描画
            Program.GetFormMain().mu.drawProfileContents(gridProfList, gridPreView);

            // コンボボックス更新（カテゴリ１）
            getCategory1List();
            // コンボボックス更新（カテゴリ２）
            getCategory2List();
            // コンボボックス更新（オペレータ）
            getOperatorList();
        }

        private void gridProfList_DoubleClick(object sender, EventArgs e)
        {
            // Sends double-clicks through the edit button's handler. When SetEnabled(false) has
            // disabled cmdEdit, PerformClick raises no click.
            cmdEdit.PerformClick();
        }

        #endregion

        /// <summary>
        /// プロファイル一覧が表示された時に実行する処理
        /// </summary>
        private void gridProfList_VisibleChanged(object sender, EventArgs e)
        {
            // 対象行の再選択
            redraw_gridProfList();

            // プロファイルのプレビュー描画
            Program.GetFormMain().mu.drawProfileContents(gridProfList, gridPreView);
        }

        /// <summary>
        /// グリッドセルが選択された時に実行する処理
        /// </summary>
        private void gridProfList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A -1 from here is absorbed by the catch in redraw_gridProfList(int).
            int index = GetSecectedRow();

            // 対象行の再選択
            redraw_gridProfList(index);

            // プロファイルのプレビュー描画
            Program.GetFormMain().mu.drawProfileContents(gridProfList, gridPreView);
        }

        #region 右クリック処理
        /// <summary>
        /// 右クリック:削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConditionModel.ProfileName proname;

            // 削除してよいかのダイアログを表示
            String msg = string.Format(msgtxt.QuesDeleteProfile, "     \r\n");
            // The enum value is passed as an int to choose OK/Cancel buttons.
            md = new FormDialog(msgtxt.DIALOG_QUES, msg, (int)dlgBtn.OKCancel);
            DialogResult result = md.ShowDialog();
            // Handles pending window messages after the dialog closes and before the database work
            // starts.
            System.Windows.Forms.Application.DoEvents();

            if (result == DialogResult.OK)
            {
                // 選択列の検索
                for (int ii = 0; ii < gridProfList.RowCount; ii++)
                {
                    // Only the first selected row is deleted; the return below ends the loop.
                    if (gridProfList.Rows[ii].Selected)  // 対象行
                    {
                        // 対象行のプロファイル名を取得
                        String str1 = gridProfList.Rows[ii].Cells[1].Value.ToString();
                        // The grid row index is used to pick the matching ProfileName object,
                        // whose name, type and id identify the record to delete.
                        proname = (ConditionModel.ProfileName)bsProfileList[ii];

                        // プロファイルの削除
                        du.deleteProfileName(proname.sProfileName, proname.enumType, proname.ProfileName_ID);

                        // The list is reloaded with the current sort. The selection is set to
                        // lastSelectedProfileRow, clamped to the new row count.
                        getProfileList();
                        // 対象行の再選択
                        redraw_gridProfList(lastSelectedProfileRow); 

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 右クリック:編集処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cmdEdit.PerformClick();
        }
        #endregion

        /// <summary>
        /// プロファイル情報画面リサイズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UiProfileList_Resize(object sender, EventArgs e)
        {
            // Widths are recalculated before the marks are redrawn; the preview is resized last.
            resize_gridProfList();
            redraw_gridProfList(lastSelectedProfileRow);
            resize_gridPreView();
        }
        /// <summary>
        /// ボタンの可/不可
        /// </summary>
        /// <param name="en"></param>
        public void SetEnabled(bool en)
        {
            // Disables the grid together with the controls, which also blocks double-click and
            // context-menu edits.
            comboProfileType.Enabled = en;
            comboOperator.Enabled = en;
            comboCategory1.Enabled = en;
            comboCategory2.Enabled = en;
            comboEditDate.Enabled = en;
            cmdEdit.Enabled = en;
            gridProfList.Enabled = en;
        }

        /// <summary>
        /// ダイアログのボタン種別
        /// </summary>
        public enum dlgBtn : int
        {
            /// <summary>
            /// Cast to int when passed to FormDialog, as in the delete confirmation.
            /// </summary>
            OK = 0,
            OKCancel = 1,
            YesNo = 2,
            EndCancel = 3,
            none = 4,
        }
    }
}
