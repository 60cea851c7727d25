/*
 * Profile selection dialog. It lists rows of tblProfile, filtered by the type, category, operator
 * and edit-date combo boxes and by the current model ID, shows the profile contents of the
 * selected row in a preview grid, and hands the chosen row back. With the edit title it closes
 * with DialogResult.OK; otherwise it pushes the ID to the main form through SetProfile. The bLoad
 * flag keeps the Resize and SelectionChanged handlers idle until Load has bound, sized and
 * initialised both grids. Every refresh goes through getProfileList and MakeListSql, which reuse
 * the stored sort column and read the combos' current state. Export writes the same filtered list
 * as length-prefixed XML records.
 */
using MelmeVo;
using ConditionModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;

namespace BxTestCond
{
    //------------------------------------------------------------------
    // 
    // FormProfileList
    //  : プロファイルロードダイアログ
    // 
    //------------------------------------------------------------------
    public partial class FormProfileList : Form
    {
        #region Form変数
        /// <summary>
        /// Main form passed to the constructor; the explicit cast throws InvalidCastException if
        /// some other Form type is passed.
        /// </summary>
        private FormMain      mm;
        /// <summary>
        /// Helper whose drawProfileContents fills the preview grid from the selected list row.
        /// </summary>
        private MainUtils     mu;
        /// <summary>
        /// Holds the most recent confirmation dialog created by the delete handler.
        /// </summary>
        private FormDialog    md;
        /// <summary>
        /// Database helper used for every query, profile fetch and delete in this form; it is
        /// created in the constructor.
        /// </summary>
        private DatabaseUtils du;

        /// <summary>
        /// Type filter read by MakeListSql; PROFILE_ALL adds no Type clause. It changes only in
        /// DispType_SelectChanged.
        /// </summary>
        private MelmeVo.enumProfileType eProfileType;

        /// <summary>
        /// Stays true from construction until Load has prepared both grids, so Resize and
        /// SelectionChanged do not size or read grids whose columns and rows are not set up yet.
        /// </summary>
        private bool    bLoad       = true;
        private object  oMissing    = System.Reflection.Missing.Value;
        /// <summary>
        /// Text of cell 1 (the profile name column) of the row last opened or deleted.
        /// </summary>
        public string selectName = "";
        /// <summary>
        /// Row count returned by the first query in Load.
        /// </summary>
        private int   rowMax;

        /// <summary>
        /// Backing field set from bsProfileList at the selected row's index by selection change,
        /// delete and clickOK.
        /// </summary>
        private ProfileName _SelectedProfileName;
        public ProfileName SelectedProfileName
        {
            get { return _SelectedProfileName; }
            set { _SelectedProfileName = value; }
        }
        // ロードした行 IDをここに確保　DB保存後にロード行に揃える
        public string ProfileID;
        //
        // Form起動直前にコールされたプロファイルリストを表示して、最後に選択された行
        public int lastSelectedProfileRow = 0;      //選択行

        /// <summary>
        /// Index of the first visible row, recorded by the Scroll handler; redraw_gridProfList
        /// restores it so a refresh or reselect keeps the scroll position.
        /// </summary>
        public int    firstDisp = 0;
        #endregion

        //------------------------------------------------------------------
        // constructor.
        //------------------------------------------------------------------
        public FormProfileList(System.Windows.Forms.Form fmMain, MainUtils mu)
        {
            // Kept for the form's lifetime; the cast fails at construction rather than later.
            this.mm = (FormMain)fmMain;
            this.mu = mu;

            // Registers this instance with Program before InitializeComponent creates any
            // controls.
            Program.SetFormProfileList(this);

            //
            bLoad         = true;

            // Starts with no type filter, matching the DISP_ALL text the type combo is given in
            // Load.
            eProfileType = MelmeVo.enumProfileType.PROFILE_ALL;

            InitializeComponent();              // ダイアログコントロールInitialize

            // Created after the controls; the Load handler is the first code that uses it.
            du            = new DatabaseUtils();
        }

        //------------------------------------------------------------------
        // onLoad
        //------------------------------------------------------------------
        private void FormProfileList_Load(object sender, EventArgs e)
        {
            //
            bLoad = true;

            // The title decides the mode. The add-to-sequence title gets image 1 of imageProfBtn
            // and the edit title gets image 0. A title equal to neither string keeps the designer
            // text and image, and clickOK then takes the non-edit path.
            if (this.Text == msgtxt.TitleProfileAddSeq)
            {
                this.buttonOpen.Text = msgtxt.AddsSequence;
                this.buttonOpen.ImageIndex = 1;
            }
            if (this.Text == msgtxt.TitleProfileEdit)
            {
                this.buttonOpen.Text = msgtxt.OpenProfile;
                this.buttonOpen.ImageIndex = 0;
            }

            // First query, sorted by the ProfileName column; the column is stored in _OrderBy so
            // later refreshes keep this order.
            rowMax = getProfileList("ProfileName");
            // Styling and sizing come after binding so the row count used for the scrollbar check
            // is already known; the preview is given its seven blank rows before it is sized.
            init_gridProfList();
            resize_gridProfList();
            init_gridPreView();
            resize_gridPreView();

            // Applies the option panel's visibility and the delete button state before the first
            // redraw.
            dispOption();

            //開始処理終了
            bLoad = false;

            //グリッドセレクト
            redraw_gridProfList(lastSelectedProfileRow);

            //ラベル表記
            labelProfType.Text = msgtxt.PROFILE_TYPE;
            labelCategory1.Text = msgtxt.CATEGORY1;
            labelCategory2.Text = msgtxt.CATEGORY2;
            labelOperator.Text = msgtxt.PROF_OPERATOR;

            //コンボボックス設定
            SetComboProfType();
            // Each filter list starts with DISP_ALL at index 0, which MakeListSql treats as no
            // filter for that column.
            getCategory1List();
            getCategory2List();
            getOperatorList();
            SetComboDate();
        }

        //------------------------------------------------------------------
        // onFormClosing
        //------------------------------------------------------------------
        private void FormProfileList_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        //------------------------------------------------------------------
        // onResize【すべてのエリア】
        //------------------------------------------------------------------
        private void FormProfileList_Resize(object sender, EventArgs e)
        {
            // Ignores resizes raised while the constructor and Load are still laying out the form.
            if (bLoad == true) return;

            resize_gridProfList();
            // Reselects the remembered row so the mark images and button states are refreshed
            // after the column widths change.
            redraw_gridProfList(lastSelectedProfileRow);
            resize_gridPreView();
        }

        //------------------------------------------------------------------
        // onSelect［ファイルリスト］
        //------------------------------------------------------------------
        private void gridProfList_SelectionChanged(object sender, EventArgs e)
        {
            // Selection events raised while rows are bound during load are ignored.
            if (bLoad == true)      return;

            // An empty list leaves the preview as it is.
            if (bsProfileList.Count < 1)    return;

            string sSelect;
            IProfile iProfile;
            // MultiSelect is off in the designer, so this scan finds at most one selected row.
            for (int i = 0; i < gridProfList.RowCount; i++)
            {
                if (gridProfList.Rows[i].Selected == true)  // 選択行か
                {
                    // Grid row i is read from bsProfileList at the same position.
                    _SelectedProfileName = (ProfileName)bsProfileList[i];
                    sSelect = _SelectedProfileName.ProfileName_ID;
                    // Fetches the full profile by its ID; the preview is redrawn only when a
                    // profile comes back, otherwise it keeps its previous contents.
                    iProfile = du.getProfile(sSelect, true);
                    if (iProfile != null)
                    {
                        getGridPreView(iProfile.GetThumbnail());
                    }

                    // When the remembered row is above 1 and more than one row exists, the new
                    // index replaces it and the scan stops. When it is 0 or 1, the index replaces
                    // it with no break. Example: remembered 5, row 3 selected, 4 rows → becomes 3.
                    // With one row left it stays 5, and redraw clamps it to row 0.
                    if (lastSelectedProfileRow > 1)
                    {
                        // 削除で最終行になっていたら上にスライド
                        if (gridProfList.RowCount > 1)
                        {
                            lastSelectedProfileRow = i;              //選択行
                            break;
                        }
                    }
                    else
                    {
                        lastSelectedProfileRow = i;              //選択行
                    }
                }
            }
            // Redraws even when nothing was selected; redraw clamps the index to the last row.
            redraw_gridProfList(lastSelectedProfileRow);
        }

        //------------------------------------------------------------------
        // onOK［ボタン］
        //------------------------------------------------------------------
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // The Open button and a double-click on the list both go through clickOK.
            clickOK();
        }

        private void gridProfList_DoubleClick(object sender, EventArgs e)
        {
            clickOK();
        }

        private void buttonDeleteProf_Click(object sender, EventArgs e)
        {
            // The format's single argument is a run of spaces plus a line break.
            string msg= string.Format(msgtxt.QuesDeleteProfile,
                                                    "     \r\n");
            md = new FormDialog(msgtxt.DIALOG_QUES, //"確認",
                                msg, // "削除しますか？",
                                (int)FormProfileList.dlgBtn.OKCancel);
            // Modal confirmation; DoEvents lets pending repaint messages run after it closes and
            // before the delete starts.
            DialogResult res = md.ShowDialog();
            Application.DoEvents();
            if (res == DialogResult.OK)
            {
                // Only the first selected row is deleted.
                for (int i = 0; i < gridProfList.RowCount; i++)
                {
                    if (gridProfList.Rows[i].Selected == true)  // 選択行か
                    {
                        // 削除
                        selectName = gridProfList.Rows[i].Cells[1].Value.ToString();                       
                        // The delete is keyed by the name, type and ID of the bound row.
                        _SelectedProfileName = (ProfileName)bsProfileList[i];
                        du.deleteProfileName(_SelectedProfileName.sProfileName
                                           , _SelectedProfileName.enumType
                                           , _SelectedProfileName.ProfileName_ID);
                        // The list is requeried with the stored sort column and current filters.
                        // If the deleted row was last, redraw clamps the remembered index to the
                        // new last row.
                        getProfileList();
                        redraw_gridProfList(lastSelectedProfileRow);              // 選択行
                        // Stops after one delete so the loop does not read rows of the rebound
                        // list.
                        return;
                    }
                }
            }
        }

        //------------------------------------------------------------------
        // ALLエリア
        //------------------------------------------------------------------
        //-------------------------------------------------
        // プロファイルグリッド初期化
        //-------------------------------------------------
        public void init_gridProfList()
        {
            // Column 0 is the mark image column and gets a light blue background; the other
            // columns are white, and every column's selection colour is pale yellow.
            for (int i = 0; i < gridProfList.ColumnCount; i++)
            {
                if (i < 1)
                {
                    gridProfList.Columns[i].DefaultCellStyle.BackColor = Color.FromArgb(217,233,253);
                }
                else
                {
                    gridProfList.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                gridProfList.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                gridProfList.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255,255,179);
                gridProfList.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                // Every column, including the image column, sorts automatically when its header is
                // clicked.
                gridProfList.Columns[i].SortMode =  DataGridViewColumnSortMode.Automatic;
            }
            // A click selects the whole row, so Rows[i].Selected holds for any cell clicked.
            gridProfList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        //-------------------------------------------------
        // プロファイルグリッドリサイズ
        //-------------------------------------------------
        public void resize_gridProfList()
        {
            // The mark column gets 25 px and the rest is split in sevenths with weights 1, 0.9,
            // 0.7, 1.2, 1.2, 1, 1 (sum 7). Column 3 is then set to the remainder, so all widths
            // add up to grid_width - 3.
            int grid_width = 0;
            double colW = 0;
            for (int i = 0; i < gridProfList.ColumnCount; i++)
            {
                grid_width = gridProfList.Width;

                // If the rows at 21 px each (the designer's RowTemplate height) plus the header
                // are taller than the grid, a vertical scrollbar is expected and 18 px are
                // reserved for it.
                if (gridProfList.Height < ((gridProfList.RowCount* 21) + gridProfList.ColumnHeadersHeight))
                {
                    grid_width -= 18;
                }
                colW = (grid_width - 25);
                colW /= 7;
                gridProfList.Columns[0].Width = 25;                    // Mark
                gridProfList.Columns[1].Width = (int)(colW * 1);          // Name
                gridProfList.Columns[2].Width = (int)(colW * 0.9);          // Type
                gridProfList.Columns[3].Width = (int)(colW * 0.7);          // Operator
                gridProfList.Columns[4].Width = (int)(colW * 1.2);          // Category1
                gridProfList.Columns[5].Width = (int)(colW * 1.2);          // Category2
                gridProfList.Columns[6].Width = (int)(colW * 1);          // Memo
                gridProfList.Columns[7].Width = (int)(colW * 1);          // DateEdit
                // 最終列がグリッドから外れないように処理変更
                gridProfList.Columns[3].Width = grid_width - 3 -
                                                gridProfList.Columns[0].Width - gridProfList.Columns[1].Width - gridProfList.Columns[2].Width
                                                - gridProfList.Columns[4].Width - gridProfList.Columns[5].Width
                                                - gridProfList.Columns[6].Width - gridProfList.Columns[7].Width;

            }
        }

        //-------------------------------------------------
        // プロファイル画面再表示( 選択レシピ Index行Index列)
        //-------------------------------------------------
        public void redraw_gridProfList(int selectRow)
        {
            // Any exception while selecting is caught and dropped, leaving the grid as it was.
            try
            {
                // On an empty grid nothing is selected, and the marks and buttons are not touched.
                if (gridProfList.RowCount > 0)
                {
                    // Clamps past-the-end requests; for example row 9 with 4 rows selects row 3.
                    if (selectRow >= gridProfList.RowCount)
                    {
                        selectRow = gridProfList.RowCount - 1;
                    }
                    // Setting Selected can raise SelectionChanged, which also ends in a redraw.
                    gridProfList.Rows[selectRow].Selected = true;
                    redraw_gridProfList();
                }
            }
            catch
            { }
        }

        //-------------------------------------------------
        // プロファイル画面再表示
        //-------------------------------------------------
        public void redraw_gridProfList()
        {
            // Selected rows get mark image 1 and all others image 0, so no mark cell is left null
            // after a pass.
            bool bSelect = false;
            DataGridView grid = gridProfList;

            try
            {

                for (int i = 0; i < grid.RowCount; i++)
                {
                    if (grid.Rows[i].Selected == true)
                    {
                        grid.Rows[i].Cells[0].Value = imageMark.Images[1];
                        bSelect = true;
                    }
                    else
                    {
                        grid.Rows[i].Cells[0].Value = imageMark.Images[0];
                    }
                }

                // Restores the recorded scroll position. If this assignment throws, the catch ends
                // the method before the button states below are set.
                grid.FirstDisplayedScrollingRowIndex = firstDisp;

                // Open is enabled only while some row is selected.
                buttonOpen.Enabled = bSelect;

                // Delete is offered only with the edit title, and only with a row selected.
                buttonDelProf.Enabled = (this.Text == msgtxt.TitleProfileEdit) ? bSelect : false;
            }
            catch (Exception)
            {
            }

        }

        //-------------------------------------------------
        // プロファイルプレビューグリッド初期化
        //-------------------------------------------------
        public void init_gridPreView()
        {
            //全体
            for (int i = 0; i < gridPreView.ColumnCount; i++)
            {
                // Selection colours equal the normal colours and borders are removed, so the
                // preview does not show a selected cell.
                gridPreView.Columns[i].DefaultCellStyle.BackColor = Color.White;
                gridPreView.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                gridPreView.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                gridPreView.Columns[i].DefaultCellStyle.SelectionBackColor = Color.White;
            }
            gridPreView.CellBorderStyle = DataGridViewCellBorderStyle.None;

            // The preview always has seven rows. Columns 0 and 3 start with image 0 of imageCheck
            // and the text columns start empty.
            gridPreView.RowCount = 7;

            for (int j = 0; j < gridPreView.RowCount; j++)
            {
                gridPreView.Rows[j].Cells[0].Value = imageCheck.Images[0];
                gridPreView.Rows[j].Cells[1].Value = "";
                gridPreView.Rows[j].Cells[2].Value = "";
                gridPreView.Rows[j].Cells[3].Value = imageCheck.Images[0];
                gridPreView.Rows[j].Cells[4].Value = "";
                gridPreView.Rows[j].Cells[5].Value = "";
            }
        }

        //-------------------------------------------------
        // プロファイルプレビューグリッドリサイズ
        //-------------------------------------------------
        public void resize_gridPreView()
        {
            // Two 18 px mark columns, with the rest split in quarters weighted 0.8, 1.1, 0.9, 1.2
            // (sum 4). Example: width 436 gives colW 100, so the widths are 18, 80, 110, 18, 90,
            // 120, which total 436.
            int grid_width = 0;
            double colW = 0;
            for (int i = 0; i < gridPreView.ColumnCount; i++)
            {
                grid_width = gridPreView.Width;
                colW = (grid_width - 18 - 18);
                colW /= 4;
                gridPreView.Columns[0].Width = 18;                    // Mark
                gridPreView.Columns[3].Width = 18;                    // Mark
                gridPreView.Columns[1].Width = (int)(colW * 0.8);
                gridPreView.Columns[2].Width = (int)(colW * 1.1);
                gridPreView.Columns[4].Width = (int)(colW * 0.9);
                gridPreView.Columns[5].Width = (int)(colW * 1.2);
            }
        }

        /// <summary>
        /// Drawing goes to mu.drawProfileContents with the list grid and the preview grid.
        /// </summary>
        public void getGridPreView(string val)
        {
            mu.drawProfileContents(gridProfList, gridPreView);
        }

        //-------------------------------------------------
        // リスト検索条件
        //-------------------------------------------------
        private string _OrderBy = null;

        /// <summary>
        /// Builds SELECT * FROM tblProfile. The first active condition is prefixed with WHERE and
        /// each later one with AND; whereCnt counts the clauses added. Example: only category1 "A"
        /// chosen, model 7: ... WHERE Category1 = 'A' AND (ModelID = '7' OR ModelID = 'ID_7') ORDER
        /// BY ProfileName.
        /// </summary>
        private string MakeListSql(string oderby)
        {
            string SQL;

            string sCategory1;
            string sCategory2;
            string sOperator;
            string sDate;
            string sDate2;

            string _sql0;
            string operatorSql;
            string category1Sql;
            string category2Sql;
            string DateEditSql;
            string ModelIDSql;

            string _sql1 = "SELECT * FROM tblProfile";                   // 前部
            string _sql2 = " ORDER BY " + oderby;                   // 並び順

            string wheresql = " WHERE ";
            string andsql = " AND ";
            int whereCnt=0;

            SQL = _sql1;

            //プロファイル種類検索
            if (eProfileType != MelmeVo.enumProfileType.PROFILE_ALL)
            {
                // The enum's integer value is compared with the Type column.
                _sql0 = "Type = " + (int)eProfileType;            // タイプ

                SQL = SQL + wheresql + _sql0;
                whereCnt++;
            }

            //Category1検索
            if (comboCategory1.SelectedIndex > 0)
            {
                sCategory1 = comboCategory1.Text;
                // Single quotes in the combo text are doubled so the value stays inside the SQL
                // string literal.
                category1Sql = "Category1 = '" + sCategory1.Replace("'", "''") + "'";

                if (whereCnt == 0)
                {
                    SQL = SQL + wheresql + category1Sql;
                }
                else
                {
                    SQL = SQL + andsql + category1Sql;
                }
                whereCnt++;
            }

            //Category2検索
            if (comboCategory2.SelectedIndex > 0)
            {
                sCategory2 = comboCategory2.Text;
                category2Sql = "Category2 = '" + sCategory2.Replace("'", "''") + "'";

                // whereCnt can only be 0 to 2 here, and each nonzero count takes the AND branch;
                // the later switches follow the same pattern with one more case each.
                switch (whereCnt)
                {
                    case 0:
                        SQL = SQL + wheresql + category2Sql;
                        break;
                    case 1:
                    case 2:
                        SQL = SQL + andsql + category2Sql;
                        break;
                }
                whereCnt++;
            }

            //担当者検索
            if (comboOperator.SelectedIndex > 0)
            {
                sOperator = comboOperator.Text;
                operatorSql = "Operator = '" + sOperator.Replace("'", "''") + "'";

                switch (whereCnt)
                {
                    case 0:
                        SQL = SQL + wheresql + operatorSql;
                        break;
                    case 1:
                    case 2:
                    case 3:
                        SQL = SQL + andsql + operatorSql;
                        break;
                }
                whereCnt++;
            }

            //作製期間検索
            double dAdd;
            // Index 0 (DISP_ALL) adds no date clause. Otherwise the range runs from today plus
            // dAdd days, exclusive, to tomorrow, inclusive.
            if (comboEditDate.SelectedIndex > 0)
            {
                sDate2 = DateTime.Today.AddDays(1).ToShortDateString();
                
                // Indexes 1 to 4 give offsets 0, -1, -2, -6; index 5 falls to the default of -30.
                // Example: index 4 keeps DateEdit later than six days ago up to tomorrow.
                switch (comboEditDate.SelectedIndex)
                {
                    case 1:
                        dAdd = -0;
                        break;
                    case 2:
                        dAdd = -1;
                        break;
                    case 3:
                        dAdd = -2;
                        break;
                    case 4:
                        dAdd = -6;
                        break;
                    default:
                        dAdd = -30;
                        break;
                }

                sDate = DateTime.Today.AddDays(dAdd).ToShortDateString();
                // Dates use the current culture's short date format, wrapped in # as date literals
                // for the DAO query.
                DateEditSql = "DateEdit > #" + sDate + "# And DateEdit <= #" + sDate2 + "#";

                switch (whereCnt)
                {
                    case 0:
                        SQL = SQL + wheresql + DateEditSql;
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        SQL = SQL + andsql + DateEditSql;
                        break;
                }
                whereCnt++;
            }

            // モデルIDによる絞り込み
            ModelIDSql = "(ModelID = '" + Program.Condition.ModelID.ToString() + "' OR ModelID = 'ID_" + Program.Condition.ModelID.ToString() + "')";

            switch (whereCnt)
            {
                case 0:
                    SQL += wheresql + ModelIDSql;
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    SQL = SQL + andsql + ModelIDSql;
                    break;
            }

            SQL = SQL + _sql2;

            return SQL;
        }

        //-------------------------------------------------
        // プロファイルリスト取得
        //-------------------------------------------------
        public int getProfileList()
        {
            // Requeries with the sort column stored by the last call that passed one.
            return getProfileList(_OrderBy);
        }
        public int getProfileList(string oderby)
        {
            // Stored so the parameterless overload repeats this order after a filter change or a
            // delete.
            _OrderBy = oderby;

            string SQL = MakeListSql(_OrderBy);

            // Rebinds bsProfileList with the query result; the helper's int result goes back to
            // the caller.
            return du.setProfileList2Grid(bsProfileList, SQL);
        }

        //-------------------------------------------------
        // プロファイル検索Combobox設定
        //-------------------------------------------------
        private void SetComboProfType()
        {
            //表示する項目をすべて削除する。
            this.comboProfileType.Items.Clear();
            // 表示する項目を追加する。
            this.comboProfileType.Items.Add(msgtxt.DISP_ALL);
            // DispType_SelectChanged maps these items back by their text, not by index, so their
            // order here is free.
            this.comboProfileType.Items.Add(msgtxt.typePattern);
            this.comboProfileType.Items.Add(msgtxt.typeCcChg);
            this.comboProfileType.Items.Add(msgtxt.typeCccvChg);
            this.comboProfileType.Items.Add(msgtxt.typeCcDis);
            this.comboProfileType.Items.Add(msgtxt.typeCccvDis);
            this.comboProfileType.Items.Add(msgtxt.typeCpDis);
            this.comboProfileType.Items.Add(msgtxt.typeCpcvDis);
            this.comboProfileType.Items.Add(msgtxt.typeCvChar);
            this.comboProfileType.Items.Add(msgtxt.typePause);
            // 選択されているテキストを既定値に戻す
            this.comboProfileType.Text = msgtxt.DISP_ALL;
        }
        /// <summary>
        /// Item order is significant: MakeListSql maps SelectedIndex 1 to 5 to day offsets 0, -1,
        /// -2, -6 and -30.
        /// </summary>
        private void SetComboDate()
        {
            //表示する項目をすべて削除する。
            this.comboEditDate.Items.Clear();
            // 表示する項目を追加する。
            this.comboEditDate.Items.Add(msgtxt.DISP_ALL);
            this.comboEditDate.Items.Add(msgtxt.date1D);
            this.comboEditDate.Items.Add(msgtxt.date2D);
            this.comboEditDate.Items.Add(msgtxt.date3D);
            this.comboEditDate.Items.Add(msgtxt.date1W);
            this.comboEditDate.Items.Add(msgtxt.date1M);
            // 選択されているテキストを既定値に戻す
            this.comboEditDate.Text = msgtxt.DISP_ALL;
        }
        /// <summary>
        /// Refills comboCategory1 with DISP_ALL followed by each Category1 value, in the order the
        /// recordset returns them; the recordset is closed once read.
        /// </summary>
        public void getCategory1List()
        {
            int len = 0;
            dao.Recordset rs1 = null;

            rs1 = du.getListForProfileSeek(msgtxt.CATEGORY1);
            comboCategory1.Items.Clear();
            comboCategory1.Items.Add(msgtxt.DISP_ALL);
            comboCategory1.Text = msgtxt.DISP_ALL;
            len = 0;

            // Reads until EOF; an empty recordset leaves only DISP_ALL in the list.
            while (rs1.EOF != true)
            {
                comboCategory1.Items.Add(((dao.Field)rs1.Fields["Category1"]).Value.ToString());
                rs1.MoveNext();
                len++;
            }

            rs1.Close();
        }

        /// <summary>
        /// Same pattern as getCategory1List, for the Category2 column.
        /// </summary>
        public void getCategory2List()
        {
            int len = 0;
            dao.Recordset rs1 = null;

            rs1 = du.getListForProfileSeek(msgtxt.CATEGORY2);
            comboCategory2.Items.Clear();
            comboCategory2.Items.Add(msgtxt.DISP_ALL);
            comboCategory2.Text = msgtxt.DISP_ALL;
            len = 0;
            while (rs1.EOF != true)
            {
                comboCategory2.Items.Add(((dao.Field)rs1.Fields["Category2"]).Value.ToString());
                rs1.MoveNext();
                len++;
            }

            rs1.Close();
        }
        /// <summary>
        /// Same pattern, filling the operator filter from the Operator column.
        /// </summary>
        public void getOperatorList()
        {
            int len = 0;
            dao.Recordset rs1 = null;

            rs1 = du.getListForProfileSeek(msgtxt.PROF_OPERATOR);
            comboOperator.Items.Clear();
            comboOperator.Items.Add(msgtxt.DISP_ALL);
            comboOperator.Text = msgtxt.DISP_ALL;
            len = 0;
            while (rs1.EOF != true)
            {
                comboOperator.Items.Add(((dao.Field)rs1.Fields["Operator"]).Value.ToString());
                rs1.MoveNext();
                len++;
            }

            rs1.Close();
        }

        private void gridProfList_Paint(object sender, PaintEventArgs e)
        {
            bool bSelect = false;
            // Open follows whether the grid has any rows; the enable/disable calls are made only
            // when the state actually changes.
            if (gridProfList.RowCount > 0)
            {
                if (buttonOpen.Enabled == false)
                {
                    buttonOpen.Enabled = true;
                }
            }
            else 
            {
                if (buttonOpen.Enabled == true)
                {
                    buttonOpen.Enabled = false;
                }
            }
            // bSelect ends true only when some mark cell is still null, since each non-null row
            // resets it. That happens right after a rebind, and the redraw fills every mark.
            for (int i = 0; i < gridProfList.RowCount; i++)
            {
                if (gridProfList.Rows[i].Cells[0].Value == null)
                {
                    bSelect = true;
                    break;
                }
                bSelect = false;
            }
            if (bSelect == true)
            {
                redraw_gridProfList(lastSelectedProfileRow);
            }
        }
        #region プロファイル種類・カテゴリー・担当者・更新日時ComboBox
        /// <summary>
        /// All five filter combos share this handler. The type is re-derived from the type combo's
        /// text, and the list is requeried with every combo's current state; text matching no entry
        /// leaves eProfileType unchanged.
        /// </summary>
        private void DispType_SelectChanged(object sender, EventArgs e)
        {
            if (comboProfileType.Text == msgtxt.DISP_ALL) eProfileType = MelmeVo.enumProfileType.PROFILE_ALL;
            else if (comboProfileType.Text == msgtxt.typePattern) eProfileType = MelmeVo.enumProfileType.PROFILE_PATTERN;
            else if (comboProfileType.Text == msgtxt.typeCcChg) eProfileType = MelmeVo.enumProfileType.PROFILE_CHG_CC;
            else if (comboProfileType.Text == msgtxt.typeCccvChg) eProfileType = MelmeVo.enumProfileType.PROFILE_CHG_CC_CV;
            else if (comboProfileType.Text == msgtxt.typeCcDis) eProfileType = MelmeVo.enumProfileType.PROFILE_DIS_CC;
            else if (comboProfileType.Text == msgtxt.typeCpDis) eProfileType = MelmeVo.enumProfileType.PROFILE_DIS_CP;
            else if (comboProfileType.Text == msgtxt.typeCvChar) eProfileType = MelmeVo.enumProfileType.PROFILE_CV_CHARACT;
            else if (comboProfileType.Text == msgtxt.typePause) eProfileType = MelmeVo.enumProfileType.PROFILE_PAUSE;
            else if (comboProfileType.Text == msgtxt.typeCccvDis) eProfileType = MelmeVo.enumProfileType.PROFILE_DIS_CC_CV;
            else if (comboProfileType.Text == msgtxt.typeCpcvDis) eProfileType = MelmeVo.enumProfileType.PROFILE_DIS_CP_CV;

            // Requery first, then resize, since the new row count decides whether space is
            // reserved for the scrollbar.
            getProfileList();
            resize_gridProfList();
        }
        #endregion
        #region 選択完了
        private void clickOK()
        {
            // Takes the first selected row; with none selected, ProfileID and the selection keep
            // their previous values.
            for (int i = 0; i < gridProfList.RowCount; i++)
            {
                if (gridProfList.Rows[i].Selected == true)
                {
                    selectName = gridProfList.Rows[i].Cells[1].Value.ToString();
                    _SelectedProfileName = (ProfileName)bsProfileList[i];
                    ProfileID = _SelectedProfileName.ProfileName_ID;
                    lastSelectedProfileRow = i;
                    break;
                }
            }

            // The profile editor's list returns the chosen profile to FormMain, which opens it.
            if (this.Text == msgtxt.TitleProfileEdit)
            {
                // With the edit title, setting DialogResult closes the modal dialog, and the
                // caller reads ProfileID or SelectedProfileName.
                this.DialogResult = DialogResult.OK;
                return;
            }

            // 選択IDを再ロードして画面更新
            Program.GetFormMain().SetProfile(ProfileID);

            // In the other mode the dialog stays open after the ID is passed to the main form, and
            // an information message with no buttons is shown.
            FormDialog work_md = new FormDialog(msgtxt.DIALOG_INFO, 
                                        msgtxt.AddProfile, //"プロファイル情報を追加しました。\r\n条件設定に反映してください。",
                                        (int)dlgBtn.none);
            work_md.ShowDialog();
            Application.DoEvents();

        }
        // スクロール値格納
        private void gridProfList_Scroll(object sender, ScrollEventArgs e)
        {
            // Stored so redraws after selection, resize or delete scroll back to the same first
            // row.
            firstDisp = gridProfList.FirstDisplayedScrollingRowIndex;
        }
        #endregion
        #region オプションコントロール
        private void checkOption_Click(object sender, EventArgs e)
        {
            // Click is raised after the checkbox has toggled, so dispOption sees the new Checked
            // state.
            dispOption();
        }
        private void dispOption()
        {
            // The option panel follows the checkbox; image 1 of imageOption is shown while
            // checked, image 0 otherwise.
            panelOption.Visible = checkOption.Checked;
            if (checkOption.Checked == true)
            {
                checkOption.ImageIndex = 1;
            }
            else
            {
                checkOption.ImageIndex = 0;
            }

            // Delete depends only on the title here; redraw_gridProfList also requires a selected
            // row.
            buttonDelProf.Enabled = ((this.Text == msgtxt.TitleProfileEdit) ? true : false);
        }
        #endregion


        #region オプションコントロール
        /// <summary>
        /// Export format: a four-byte record count, then for each profile a four-byte length
        /// followed by its XML bytes. The query is the same one the list uses, sorted by
        /// ProfileName, so only profiles matching the current filters are written.
        /// </summary>
        private void cmdExport_Click(object sender, EventArgs e)
        {
            //コモンダイアログ
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                // プロファイルのリスト取得
                string filename = saveFile.FileName;
                string SQL = MakeListSql("ProfileName");

                List<ProfileContainer> containers = du.MakeProfileList(SQL);

                using (FileStream writer = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    // プロファイルのリスト出力
                    writer.Write(BitConverter.GetBytes(containers.Count), 0, 4);
                    for (int k = 0; k < containers.Count; k++ )
                    {
                        MemoryStream mStream = new MemoryStream();
                        XmlSerializer serializer = new XmlSerializer(typeof(ProfileContainer));

                        serializer.Serialize(mStream, containers[k]);
                        // GetBuffer may be longer than the stream, so exactly Length bytes are
                        // written after the length prefix.
                        writer.Write(BitConverter.GetBytes(mStream.Length), 0, 4);
                        writer.Write(mStream.GetBuffer(), 0, (int)mStream.Length);
                        mStream.Close();
                    }
                    writer.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads the export format back: a four-byte count, then for each record a four-byte length
        /// and that many XML bytes, each deserialized into a ProfileContainer in file order.
        /// </summary>
        private List<ProfileContainer> ReadProfileContainer(string fileName)
        {
            byte[] buf = new byte[4];
            int count;
            List<ProfileContainer> result = new List<ProfileContainer>();

            using (FileStream reader = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // プロファイルのリスト取得
                reader.Read(buf, 0, 4);
                count = BitConverter.ToInt32(buf, 0);
                for (int k = 0; k < count; k++)
                {
                    reader.Read(buf, 0, 4);
                    int sz = BitConverter.ToInt32(buf, 0);
                    byte[] xBuf = new byte[sz];
                    reader.Read(xBuf, 0, sz);
                    MemoryStream mStream = new MemoryStream(xBuf);
                    XmlSerializer serializer = new XmlSerializer(typeof(ProfileContainer));
                    result.Add((ProfileContainer)serializer.Deserialize(mStream));
                    mStream.Close();
                }
                reader.Close();
            }

            return result;
        }

        //------------------------------------------------------------------
        // onCancel［ボタン］
        //------------------------------------------------------------------
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The Esc key also reaches this button, since it is the form's CancelButton.
            Close();
        }

        // 表示メッセージ種類（ダイアログ作成）
        public enum dlgBtn
        {
            /// <summary>
            /// Values are cast to int and passed to FormDialog to choose its buttons: OKCancel for
            /// the delete confirmation and none for the information message.
            /// </summary>
            OK,
            OKCancel,
            YesNo,
            EndCancel,
            none,
        }
    }
}
