/*
 * Shows general properties in a read-only grid, filled from a DataTable that the service builds
 * into a fresh DataSet for each event. Init stores the service and registers this control as an
 * observer. Init and CloseBefore build the table without a condition. Profile selections pass the
 * current project's condition when a project exists. Each added row is colored by its index from a
 * fixed pattern.
 */
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.Svc;

namespace BxGraphViewer2.Gui.Main.TreePane
{
    /// <summary>
    /// 一般のプロパティを表示するユーザーコントロールです。
    /// </summary>
    public partial class UGeneralTab : UserControl, IGVObserver
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public UGeneralTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BxGraphViewer2サービス
        /// </summary>
        protected CGVSvc m_Svc;

        /// <summary>
        /// 一般のプロパティタブの初期化
        /// </summary>
        /// <param name="svc">BxGraphViewer2サービス</param>
        public void Init(CGVSvc svc)
        {
            // The service is stored before registering, so events that arrive once registration is
            // done find it set. Until Init runs, OnEvent does nothing, because every case checks
            // m_Svc.
            m_Svc = svc;
            m_Svc.AddObserver(this);
        }

        /// <summary>
        /// 一般のプロパティタブを更新する
        /// </summary>
        /// <param name="dt">プロパティデータ</param>
        private void DrawGenCondition(DataTable dt)
        {
            // タブ更新
            DataGridView grid = gridInfo;
            // Binding a new table can produce new columns, so their colors and sort mode are set
            // again on each call. Turning sorting off keeps rows in the order the table supplies
            // them.
            grid.DataSource = dt;
            for (int i = 0; i < gridInfo.ColumnCount; i++)
            {
                gridInfo.Columns[i].DefaultCellStyle.BackColor = Color.White;
                gridInfo.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                gridInfo.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// イベントを受け取ります．
        /// </summary>
        /// <param name="gvEvent">イベント</param>
        public void OnEvent(CGVEvent gvEvent)
        {
            if (InvokeRequired)
            {
                // 呼び出し元のスレッドのメソッド呼び出しが必要
                // デリゲートを作成
                DOnEvent func = new DOnEvent(OnEvent);
                Invoke(func, new object[] { gvEvent });
            }
            else
            {
                // The service fills this DataSet, and the table is then fetched by the same
                // STR_PRINT_GENERAL name that was used to create it.
                DataSet ds = new DataSet();
                switch (gvEvent.Code)
                {
                    case GVEventCode.Init:
                        if (null != m_Svc)
                        {
                            m_Svc.CreateGeneralTable(ds, msgtxt.STR_PRINT_GENERAL, null);
                            DrawGenCondition(ds.Tables[msgtxt.STR_PRINT_GENERAL]);
                        }
                        break;

                    case GVEventCode.CloseBefore:
                        if (null != m_Svc)
                        {
                            m_Svc.CreateGeneralTable(ds, msgtxt.STR_PRINT_GENERAL, null);
                            DrawGenCondition(ds.Tables[msgtxt.STR_PRINT_GENERAL]);
                        }
                        break;

                    case GVEventCode.SelectProfileWithThumbnail:
                    case GVEventCode.SelectProfileWithTree:
                    case GVEventCode.SelectProfileWithResult:
                        if (null != m_Svc)
                        {
                            // With no current project, the table is built with a null condition,
                            // the same as for Init.
                            if (null != m_Svc.CurrentProject)
                            {
                                m_Svc.CreateGeneralTable(ds, msgtxt.STR_PRINT_GENERAL, 
                                    m_Svc.CurrentProject.condition);
                            }
                            else
                            {
                                m_Svc.CreateGeneralTable(ds, msgtxt.STR_PRINT_GENERAL, null);
                            }
                            DrawGenCondition(ds.Tables[msgtxt.STR_PRINT_GENERAL]);
                        }
                        break;

                    case GVEventCode.Close:
                        break;
                }
            }
        }

        #region 内部イベント処理

        private void gridInfo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The pattern covers only row indexes 0 to 23, and the index is used to look it up
            // directly.
            bool[] is_blue = {
                                 true,  false, true,  false, false, false, false, false,
                                 true,  false, false, false, false, true,  false, false,
                                 false, false, true,  false, true,  false, false, false
                             };
            int row_idx = e.RowIndex;
            // Colors each newly added row in turn. For example, RowIndex 0 and RowCount 3 give
            // rows 0, 1 and 2 the colors LightCyan, Ivory and LightCyan.
            for (int i = 0; i < e.RowCount; i++)
            {
                if (is_blue[row_idx])
                {
                    gridInfo.Rows[row_idx].DefaultCellStyle.BackColor = Color.LightCyan;
                }
                else
                {
                    gridInfo.Rows[row_idx].DefaultCellStyle.BackColor = Color.Ivory;
                }

                row_idx++;
            }
        }

        #endregion
    }
}
