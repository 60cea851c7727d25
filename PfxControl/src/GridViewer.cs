/*
 * Fills WinForms DataGridView controls for the condition, result, cell monitor and chamber monitor
 * screens from nested lists of IKiValue items. The public UpDateItem overloads and UpDateCondItem
 * choose a private updater by comparing the selected tab's string form with a view-type enum name.
 * Any other tab leaves the grids untouched. The list-style screens clear a BindingList owned by
 * this instance, refill it with nested binding-data objects and point the grid's DataSource at
 * that list. The cell monitor screens first rebuild or reset fixed grids of term rows by slot
 * columns, then write each value into a cell by index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using MelmeVo;
using ResultModel;
using ConditionModel;

namespace PfxControl
{
    /// <summary>
    /// Keeps one BindingSource and one BindingList per screen for as long as the instance lives.
    /// Each update clears and refills its list in place rather than creating a new one.
    /// </summary>
    public class GridViewer
    {
        /// <summary>
        /// The updaters give each grid the source's DataSource, which is the BindingList itself,
        /// not the BindingSource object.
        /// </summary>
        private BindingSource bsCondGene;
        private BindingSource bsCondition;
        private BindingSource bsResult;
        private BindingSource bsCellMonitor;
        private BindingSource bsCellMonitor2;
        private BindingSource bsChamberMonitor;

        private BindingList<CondGeneBindingData> condgene;
        private BindingList<ConditionBindingData> condition;
        private BindingList<ResultBindingData> result;
        private BindingList<CellMonitorBindingData> cellMonitor;
        private BindingList<CellMonitorBindingData> cellMonitor2;
        private BindingList<ChamberMonitorBindingData> chamberMonitor;

        /// <summary>
        /// Highlight colors for the cells of the maximum and minimum voltage terms. MinMaxCellColor
        /// marks a cell that is both; the min pass detects this by finding MaxCellColor already set
        /// on the cell.
        /// </summary>
        private static Color MaxCellColor = Color.Pink;
        private static Color MinCellColor = Color.LightGreen;
        private static Color MinMaxCellColor = Color.LightGoldenrodYellow;

        public bool nullflag = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public GridViewer()
        {
            this.bsCondGene = new BindingSource();
            this.bsCondition = new BindingSource();
            this.bsResult = new BindingSource();
            this.bsCellMonitor = new BindingSource();
            this.bsCellMonitor2 = new BindingSource();
            this.bsChamberMonitor = new BindingSource();

            this.condgene = new BindingList<CondGeneBindingData>();
            this.condition = new BindingList<ConditionBindingData>();
            this.result = new BindingList<ResultBindingData>();
            this.cellMonitor = new BindingList<CellMonitorBindingData>();
            this.cellMonitor2 = new BindingList<CellMonitorBindingData>();
            this.chamberMonitor = new BindingList<ChamberMonitorBindingData>();

            // Only the result source is bound here. UpDateResult relies on this binding and never
            // sets bsResult.DataSource itself, while the other list updaters assign their source
            // on every call.
            this.bsResult.DataSource = this.result;
        }

        /// <summary>
        /// Result画面更新
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dataList"></param>
        /// <param name="gridView"></param>
        /// <param name="pfx"></param>
        public void UpDateItem(ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView, PfxModel pfx ) 
        {
            // Tabs are matched by string: SelectedTabIndex.ToString() has to equal the enum
            // member's name. A tab matching neither the result nor the chamber monitor name does
            // nothing, and pfx is not read on this path.
            string tabName = param.SelectedTabIndex.ToString();
             
            if(tabName.Equals( ViewTypeGraph.GT_RESULT.ToString() ) == true) 
            {
                this.UpDateResult(param, dataList, gridView);   
            }
            else if(tabName.Equals( ViewTypeGraph.GT_CHAMBER_MONITOR.ToString() ) == true) 
            {
                this.UpDateChamberMonitor(param, dataList, gridView); 
            }
        }


        /// <summary>
        /// モニタ画面更新
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dataList"></param>
        /// <param name="gridView"></param>
        /// <param name="gridView2"></param>
        /// <param name="pfx"></param>
        public void UpDateItem(ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView, DataGridView gridView2, PfxModel pfx)
        { 
            // Each cell monitor tab runs a layout step before its data step. The Change method
            // sizes both grids and fills every data cell with "---"; the UpDate method then writes
            // whatever dataList holds over those cells.
            string tabName = param.SelectedTabIndex.ToString();
            
            if (tabName.Equals(ViewTypeGraph.GT_CELL_MONITOR.ToString()) == true)
            {
                // This order matters because UpDateCellMonitor indexes cells by slot column and
                // term row. Those indexes only exist once the columns and rows have been built.
                this.ChangeCellMonitor(param, gridView, gridView2, pfx);
                this.UpDateCellMonitor(param, dataList, gridView, gridView2 ,pfx);
            }
             
            else if (tabName.Equals(ViewTypeGraph.GT_CELL_MONITOR2.ToString()) == true)
            {
                this.ChangeCellMonitor2(param, gridView, gridView2, pfx);
                this.UpDateCellMonitor2(param, dataList, gridView, gridView2, pfx);
            }
        }

        /// <summary>
        /// Condition画面更新(テストセル表示)
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dataList"></param>
        /// <param name="gridView"></param>
        public void UpDateCondItem (ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView)
        {
            // Reads SelectedCondTabIndex, a separate selection from the graph tabs, and compares
            // its string form with ViewTypeCond member names.
            string tabName = param.SelectedCondTabIndex.ToString();

            if (tabName.Equals(ViewTypeCond.CT_CENE.ToString()) == true)
            {
                this.UpDateCondGene(param, dataList, gridView );   
            }
            else if (tabName.Equals(ViewTypeCond.CT_COND.ToString()) == true)
            {
                this.UpDateCondition(param, dataList, gridView );    
            }
        }

        /// <summary>
        /// Cond Gene画面更新
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dataList"></param>
        /// <param name="gridView"></param>
        private void UpDateCondGene(ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView)
        {
            // Returns with the grid and list unchanged when dataList or gridView is null, the
            // outer list is empty, or its first inner list is empty.
            if (this.CheckUpDateData(param, dataList, gridView) == false)
            {
                return;
            }

            // All inner lists are flattened in order into one row per item. Order matters, because
            // a CONDFILE item sets CondGeneBindingData's shared flag for every item built after
            // it.
            this.condgene.Clear();
            foreach (var dList in dataList) 
            {
                foreach (var data in dList)
                {
                    this.condgene.Add(new CondGeneBindingData(data));
                }
            }
            this.bsCondGene.DataSource = condgene;
            // The grid is bound to the BindingList itself rather than to bsCondGene; the same list
            // object is handed over on every call.
            gridView.DataSource = this.bsCondGene.DataSource;
        }

        /// <summary>
        /// Cond Condition画面更新
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dataList"></param>
        /// <param name="gridView"></param>
        private void UpDateCondition(ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView)
        {
            if (this.CheckUpDateData(param, dataList, gridView) == false)
            {
                return;
            }

            // Uses the same flattening as UpDateCondGene, except that a CONDITION caption drives
            // ConditionBindingData's shared flag.
            this.condition.Clear();
            foreach (var dList in dataList)
            {
                foreach (var data in dList)
                {
                    this.condition.Add(new ConditionBindingData(data));
                }
            }
            this.bsCondition.DataSource = condition;
            gridView.DataSource = this.bsCondition.DataSource;
            
        }

        /// <summary>
        /// Result画面更新
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dataList"></param>
        /// <param name="gridView"></param>
        private void UpDateResult (ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView)
        {
            if (this.CheckUpDateData(param, dataList, gridView) == false)
            {
                return;
            }

            // Refills the list that the constructor bound to bsResult, so the grid receives the
            // same list object each time. Item order still matters because of the RESULT flag.
            this.result.Clear();
            foreach (var dList in dataList)
            {
                for (int i = 0; i < dList.Count; ++i)
                {
                    this.result.Add(new ResultBindingData(dList[i]));
                }
            }
            gridView.DataSource = this.bsResult.DataSource;
        }

        /// <summary>
        /// Lays out both cell monitor grids as one term column plus one column per slot. The slot
        /// count comes from Op01PfxNumID indexed by pfx.ChNo, and each grid gets MaxPfxOpTerm rows.
        /// A grid is rebuilt only when its column count differs from slots + 1 (4 slots need 5
        /// columns); otherwise its layout is kept. Either way, every slot cell in every row is then
        /// reset to "---", so values from an earlier update do not remain where dataList has no
        /// item.
        /// </summary>
        private void ChangeCellMonitor(ResultModel.FormSelectInfo param, DataGridView gridView, DataGridView gridView2, PfxModel pfx)
        {
            DataGridViewTextBoxColumn column;

            /*---------------ｾﾙﾓﾆﾀ１表示更新-----------------*/
            if (param.Op01PfxNumID[ pfx.ChNo ] + 1 != gridView.ColumnCount)
            {
                // Selection and the current cell are cleared before the columns are removed, so
                // neither refers to a column that is going away.
                gridView.ClearSelection();
                gridView.CurrentCell = null;
                // Removing every column from a DataGridView also removes all its rows, which is
                // why the term rows are added again below.
                gridView.Columns.Clear();

                // These row styles match the even and odd backgrounds that UpDateCellMonitor
                // paints cell by cell, so painted and unpainted rows look the same.
                gridView.RowsDefaultCellStyle.BackColor = Color.LightCyan;
                gridView.AlternatingRowsDefaultCellStyle.BackColor = Color.White;

                // Column 0 holds the term number and is 40 wide; the data columns are 80 wide.
                // Sorting is turned off so that row index always stays equal to term index.
                column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderText = msgtxt.ST_TERM;
                column.Width = 40;
                gridView.Columns.Add(column);

                for (int i = 1; i <= param.Op01PfxNumID[ pfx.ChNo ]; ++i)
                {
                    column = new DataGridViewTextBoxColumn();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Slot headers are 1-based: slot 3 gets the header "3-x" and sits in column 3.
                    column.HeaderText = i.ToString() + "-x";
                    column.Width = 80;
                    gridView.Columns.Add (column);
                }

                // Column 0 shows 1-based term labels, so row index 0 shows "1".
                for (int i = 1; i <= GlobalInfo.MaxPfxOpTerm; ++i)
                {
                    int rowNo = gridView.Rows.Add();
                    gridView[0, rowNo].Value =  i.ToString();
                }
            }

            /*-------------以下ﾃﾞｰﾀ表示更新----------------*/

            for (int ch = 1; ch <= param.Op01PfxNumID[ pfx.ChNo ]; ++ch)
            {
                // The reset covers every existing row, which after a rebuild means MaxPfxOpTerm
                // rows.
                for (int term = 0; term < gridView.RowCount; ++term)
                {
                    gridView[ch, term].Value = "---"; 
                }
            }

            /*---------------ｾﾙﾓﾆﾀ2表示更新-----------------*/

            if (param.Op01PfxNumID[ pfx.ChNo ] + 1 != gridView2.ColumnCount)
            {
                // The second grid gets the same layout from the same slot and term counts, but it
                // is tested against its own column count, so it can be rebuilt when the first grid
                // is not.
                gridView2.ClearSelection();
                gridView2.CurrentCell = null;
                gridView2.Columns.Clear();

                gridView2.RowsDefaultCellStyle.BackColor = Color.LightCyan;
                gridView2.AlternatingRowsDefaultCellStyle.BackColor = Color.White;

                column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderText = msgtxt.ST_TERM;
                column.Width = 40;
                gridView2.Columns.Add(column);

                for (int i = 1; i <= param.Op01PfxNumID[ pfx.ChNo ]; ++i)
                {
                    column = new DataGridViewTextBoxColumn();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.HeaderText = i.ToString() + "-x";
                    column.Width = 80;
                    gridView2.Columns.Add(column);
                }

                for (int i = 1; i <= GlobalInfo.MaxPfxOpTerm; ++i)
                {
                    int rowNo = gridView2.Rows.Add();
                    gridView2[0, rowNo].Value = i.ToString();
                }
            }

            /*-------------以下ﾃﾞｰﾀ表示更新----------------*/

            for (int ch = 1; ch <= param.Op01PfxNumID[ pfx.ChNo ]; ++ch)
            {
                for (int term = 0; term < gridView2.RowCount; ++term)
                {
                    gridView2[ch, term].Value = "---";
                }
            }
        }

        /// <summary>
        /// Monitor１画面更新
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dataList"></param>
        /// <param name="gridView"></param>
        /// <param name="gridView2"></param>
        /// <param name="pfx"></param>
        private void UpDateCellMonitor(ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList
               , DataGridView gridView, DataGridView gridView2, PfxModel pfx)
        {
            if (dataList == null)
            {
                return;
            }

            if (gridView == null)
            {
                return;
            }

            // dataList needs at least three inner lists. dataList[1] and dataList[2] must each
            // hold at least as many items as dataList[0], whose count decides how many cells are
            // written.
            if (this.CheckUpDateData(param, dataList, gridView, gridView2 ) == false)
            {
                return;
            }

            int slotNo;
            int termNo;
            // Item i goes to slot column i / MaxPfxOpTerm + 1 and term row i % MaxPfxOpTerm. With
            // a term count of 8, i = 10 lands in column 2, row 2, so items must arrive slot by
            // slot and term by term within each slot.
            for (int i = 0; i < dataList[0].Count; i++)
            {
                slotNo = i / GlobalInfo.MaxPfxOpTerm + 1;
                termNo = i % GlobalInfo.MaxPfxOpTerm;

                // The first grid's values come from dataList[1]; dataList[0] only supplies the
                // count.
                gridView[slotNo, termNo].Value = dataList[1][i].Text;

                // Even rows are painted LightCyan and odd rows White. This also clears any
                // highlight left by an earlier update before the max/min pass below.
                if((termNo % 2) == 0)
                {
                    gridView[slotNo, termNo].Style.BackColor = Color.LightCyan;
                }
                else
                {
                    gridView[slotNo, termNo].Style.BackColor = Color.White;
                }
                // Each item is disposed as soon as its text has been copied into the cell, so the
                // caller gets back lists of disposed items.
                dataList[1][i].Dispose();
            }
            for (int i = 0; i < dataList[0].Count; i++)
            {
                slotNo = i / GlobalInfo.MaxPfxOpTerm + 1;
                termNo = i % GlobalInfo.MaxPfxOpTerm;

                // The second grid takes its values from dataList[2], using the same index mapping
                // and row colors.
                gridView2[slotNo, termNo].Value = dataList[2][i].Text;

                if ((termNo % 2) == 0)
                {
                    gridView2[slotNo, termNo].Style.BackColor = Color.LightCyan;
                }
                else
                {
                    gridView2[slotNo, termNo].Style.BackColor = Color.White;
                }
                dataList[2][i].Dispose();
            }

            // The max cell is marked only when the PFX slot text is not "0" and the SL slot text
            // is "0". The PFX slot number picks the column and the 1-based term number minus one
            // picks the row: slot 2, term 5 marks cell [2, 4]. Only the upper term bound is
            // checked, and only the first grid is marked.
            if ("0" != pfx.Mon2Block.KiGroupMaxVoltagePFXSlotNo.Text && "0" == pfx.Mon2Block.KiGroupMaxVoltageSLSlotNo.Text)
            {
                slotNo = pfx.Mon2Block.KiGroupMaxVoltagePFXSlotNo.ToInt32();
                termNo = pfx.Mon2Block.KiGroupMaxVoltageTermNo.ToInt32() - 1;

                if (termNo < GlobalInfo.MaxPfxOpTerm)
                {
                    gridView[slotNo, termNo].Style.BackColor = MaxCellColor;
                }
            }
            // The min cell is handled after the max cell, so a cell holding both can be recognised
            // by its MaxCellColor and turned MinMaxCellColor.
            if ("0" != pfx.Mon2Block.KiGroupMinVoltagePFXSlotNo.Text)
            {
                // When the minimum's SL slot text is not "0", the method ends here and the min
                // cell stays unmarked.
                if ("0" != pfx.Mon2Block.KiGroupMinVoltageSLSlotNo.Text)
                {
                    return;
                }
                slotNo = pfx.Mon2Block.KiGroupMinVoltagePFXSlotNo.ToInt32();
                termNo = pfx.Mon2Block.KiGroupMinVoltageTermNo.ToInt32() - 1;

                if (termNo < GlobalInfo.MaxPfxOpTerm)
                {
                    if (MaxCellColor != gridView[slotNo, termNo].Style.BackColor)
                    {
                        gridView[slotNo, termNo].Style.BackColor = MinCellColor;
                    }
                    else
                    {
                        gridView[slotNo, termNo].Style.BackColor = MinMaxCellColor;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same layout and reset as ChangeCellMonitor, with two differences. The slot
        /// count comes from Op03PfxNumID, and the first grid gets MaxOp03Term rows. Both grids
        /// share that slot count, so each is rebuilt or kept by the same slots + 1 column test.
        /// </summary>
        private void ChangeCellMonitor2(ResultModel.FormSelectInfo param, DataGridView gridView, DataGridView gridView2, PfxModel pfx)
        {
            DataGridViewTextBoxColumn column;

            /*---------------ｾﾙﾓﾆﾀ１表示更新-----------------*/
            if (param.Op03PfxNumID[ pfx.ChNo ] + 1 != gridView.ColumnCount)
            {
                gridView.ClearSelection();
                gridView.CurrentCell = null;
                gridView.Columns.Clear();

                gridView.RowsDefaultCellStyle.BackColor = Color.LightCyan;
                gridView.AlternatingRowsDefaultCellStyle.BackColor = Color.White;

                column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderText = msgtxt.ST_TERM;
                column.Width = 40;
                gridView.Columns.Add(column);

                for (int i = 1; i <= param.Op03PfxNumID[ pfx.ChNo ]; ++i)
                {
                    column = new DataGridViewTextBoxColumn();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.HeaderText = i.ToString() + "-x";
                    column.Width = 80;
                    gridView.Columns.Add(column);
                }

                for (int i = 1; i <= GlobalInfo.MaxOp03Term; ++i)
                {
                    int rowNo = gridView.Rows.Add();
                    gridView[0, rowNo].Value = i.ToString();
                }
            }

            /*-------------以下ﾃﾞｰﾀ表示更新----------------*/

            for (int ch = 1; ch <= param.Op03PfxNumID[ pfx.ChNo ]; ++ch)
            {
                for (int term = 0; term < gridView.RowCount; ++term)
                {
                    gridView[ch, term].Value = "---";
                }
            }

            /*---------------ｾﾙﾓﾆﾀ2表示更新-----------------*/

            if (param.Op03PfxNumID[ pfx.ChNo ] + 1 != gridView2.ColumnCount)
            {
                gridView2.ClearSelection();
                gridView2.CurrentCell = null;
                gridView2.Columns.Clear();

                gridView2.RowsDefaultCellStyle.BackColor = Color.LightCyan;
                gridView2.AlternatingRowsDefaultCellStyle.BackColor = Color.White;

                column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderText = msgtxt.ST_TERM;
                column.Width = 40;
                gridView2.Columns.Add(column);

                for (int i = 1; i <= param.Op03PfxNumID[ pfx.ChNo ]; ++i)
                {
                    column = new DataGridViewTextBoxColumn();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.HeaderText = i.ToString() + "-x";
                    column.Width = 80;
                    gridView2.Columns.Add(column);
                }

                // The second grid's row count comes from MaxOp04Term, so it can have a different
                // number of rows from the first grid.
                for (int i = 1; i <= GlobalInfo.MaxOp04Term; ++i)
                {
                    int rowNo = gridView2.Rows.Add();
                    gridView2[0, rowNo].Value = i.ToString();
                }
            }

            /*-------------以下ﾃﾞｰﾀ表示更新----------------*/

            for (int ch = 1; ch <= param.Op03PfxNumID[ pfx.ChNo ]; ++ch)
            {
                for (int term = 0; term < gridView2.RowCount; ++term)
                {
                    gridView2[ch, term].Value = "---";
                }
            }
        }

        /// <summary>
        /// Monitor２画面更新
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dataList"></param>
        /// <param name="gridView"></param>
        /// <param name="gridView2"></param>
        /// <param name="pfx"></param>
        private void UpDateCellMonitor2(ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView, DataGridView gridView2, PfxModel pfx )
        {
            if (dataList == null)
            {
                return;
            }

            if (gridView == null)
            {
                return;
            }

            // CheckUpDateData examines only dataList[0], which is also the only list this method
            // reads.
            if (this.CheckUpDateData(param, dataList, gridView, gridView2 ) == false)
            {
                return; 
            }

            int slotNo;
            int termNo;
            // Only the first grid is written. Item i goes to column i / MaxOp03Term + 1 and row i
            // % MaxOp03Term; with 6 terms, i = 13 lands in column 3, row 1. gridView2 keeps the
            // "---" values set by ChangeCellMonitor2.
            for (int i = 0; i < dataList[0].Count; i++)
            {
                slotNo = i / GlobalInfo.MaxOp03Term + 1;
                termNo = i % GlobalInfo.MaxOp03Term;

                gridView[slotNo, termNo].Value = dataList[0][i].Text;

                if ((termNo % 2) == 0)
                {
                    gridView[slotNo, termNo].Style.BackColor = Color.LightCyan;
                }
                else
                {
                    gridView[slotNo, termNo].Style.BackColor = Color.White;
                }
                // Each item is disposed right after its text is copied.
                dataList[0][i].Dispose();
            }

            // Unlike the first monitor, both the PFX and SL slot texts must be non-"0" here, and
            // the SL slot number picks the column. The term number is again 1-based, so term 1
            // maps to row 0.
            if ("0" != pfx.Mon2Block.KiGroupMaxVoltagePFXSlotNo.Text && "0" != pfx.Mon2Block.KiGroupMaxVoltageSLSlotNo.Text)
            {
                slotNo = pfx.Mon2Block.KiGroupMaxVoltageSLSlotNo.ToInt32();
                termNo = pfx.Mon2Block.KiGroupMaxVoltageTermNo.ToInt32() - 1;

                if (termNo < GlobalInfo.MaxOp03Term)
                {
                    gridView[slotNo, termNo].Style.BackColor = MaxCellColor;
                }
            }
            // The min pass again follows the max pass, so an overlapping cell becomes
            // MinMaxCellColor. If either slot text is "0", the cell keeps the color painted above.
            if ("0" != pfx.Mon2Block.KiGroupMinVoltagePFXSlotNo.Text && "0" != pfx.Mon2Block.KiGroupMinVoltageSLSlotNo.Text)
            {
                slotNo = pfx.Mon2Block.KiGroupMinVoltageSLSlotNo.ToInt32();
                termNo = pfx.Mon2Block.KiGroupMinVoltageTermNo.ToInt32() - 1;

                if (termNo < GlobalInfo.MaxOp03Term)
                {
                    if (MaxCellColor != gridView[slotNo, termNo].Style.BackColor)
                    {
                        gridView[slotNo, termNo].Style.BackColor = MinCellColor;
                    }
                    else
                    {
                        gridView[slotNo, termNo].Style.BackColor = MinMaxCellColor;
                    }
                }
            }
        }

        /// <summary>
        /// チャンバー温度画面更新
        /// </summary>
        /// <param name="param"></param>
        /// <param name="dataList"></param>
        /// <param name="gridView"></param>
        private void UpDateChamberMonitor(ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView)
        {
            if (dataList == null)
            {
                return;
            }

            if (gridView == null)
            {
                return;
            }

            // An empty first list hides the grid and returns, so cleared data hides the table
            // instead of showing an empty one; a non-empty list makes the grid visible again. If
            // the outer list is empty, dataList[0] throws here. The catch swallows it and
            // execution continues into the next block, which fails in the same way and is also
            // swallowed.
            try
            {
                if(dataList[0].Count == 0)
                {
                    // クリアのタイミングで表示を消す
                    gridView.Visible = false;
                    return ;
                } 
                else 
                {
                    gridView.Visible = true;
                }
                if (this.CheckUpDateData(param, dataList, gridView) == false)
                {
                    return;
                }
            }
            catch (System.Exception)
            {
            }

            try
            {
                try
                {
                    this.chamberMonitor.Clear();
                }
                catch (System.Exception)
                {
                }

                // Each row reads the i-th item of six parallel lists: name, channel, state, wait
                // time, temperature and humidity. If any of these lists is shorter, that row
                // throws and the inner catch skips it, but later rows are still tried.
                for (int i = 0; i < dataList[0].Count; i++)
                {
                    try
                    {
                        ChamberMonitorBindingData resultData = new ChamberMonitorBindingData();

                        resultData.ChamberName = dataList[0][i].Text;
                        resultData.InChannel = dataList[1][i].Text;
                        resultData.State = dataList[2][i].Text;
                        resultData.WaitTime = dataList[3][i].Text;
                        resultData.Temp = dataList[4][i].Text;
                        resultData.Humi = dataList[5][i].Text;
                        this.chamberMonitor.Add(resultData);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                this.bsChamberMonitor.DataSource = this.chamberMonitor;
                // The grid is bound to the BindingList itself, which is refilled in place on every
                // call.
                gridView.DataSource = this.bsChamberMonitor.DataSource;
           }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Returns false when dataList or gridView is null, the outer list is empty, or its first
        /// inner list is empty. Other inner lists are not examined, so their lengths are left to
        /// the caller, and param is not consulted.
        /// </summary>
        private bool CheckUpDateData(ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView)
        {
            bool judge = true;
            if (dataList == null || gridView == null)
            {
                judge = false;
            }
            else if (0 >= dataList.Count)
            {
                judge = false; 
            }
            else if (0 >= dataList[0].Count)
            {
                judge = false; 
            }
            return judge;
        }
        /// <summary>
        /// Runs the same test as the three-argument overload; gridView2 is accepted but not
        /// examined.
        /// </summary>
        private bool CheckUpDateData(ResultModel.FormSelectInfo param, List<List<IKiValue>> dataList, DataGridView gridView, DataGridView gridView2)
        {
            bool judge = true;
            if (dataList == null || gridView == null)
            {
                judge = false;
            }
            else if (0 >= dataList.Count )
            {
                judge = false;
            }
            else if (0 >= dataList[0].Count )
            {
                judge = false;
            }
            return judge;
        }
        /// <summary>
        /// Checks only that lifedata and gridView are non-null.
        /// </summary>
        private bool CheckUpDateData(ResultModel.FormSelectInfo param, ResultModel.LifeData lifedata, DataGridView gridView)
        {
            bool judge = true;
            if (lifedata == null || gridView == null)
            {
                judge = false;
            }
            return judge;
        }


        #region "------------バインディング・クラス群---------------------------------"

        /// <summary>
        /// One property/value row for the condition gene grid; the public properties become the
        /// grid's columns. nullflag is static, so every instance shares it. An item captioned
        /// CONDFILE with Text "1" blanks its own value and that of every instance built after it,
        /// in this update or a later one, until a CONDFILE item with other text turns the flag off.
        /// </summary>
        public class CondGeneBindingData
        {
            private string property;
            private string value;
            public static bool nullflag = false;
            private string no_string = "";

            /// <summary>
            /// Builds a row from text that is already prepared: no leading space is added and
            /// nullflag is neither read nor changed.
            /// </summary>
            public CondGeneBindingData(string prop, string val)
            {
                this.property = prop;
                this.value = val;
            }

            public CondGeneBindingData(IKiValue data)
            {
                if (data.Caption == "CONDFILE")
                {
                    if (data.Text == "1")
                    {
                        nullflag = true;
                    }
                    else
                    {
                        nullflag = false;
                    }
                }
                // Captions starting with "*" are kept as they are; all others get one leading
                // space. An empty CaptionLocal makes Substring throw, so each item needs a caption
                // of at least one character.
                if (data.CaptionLocal.Substring(0, 1) == "*")
                {
                    this.property = data.CaptionLocal;
                }else
                {
                    this.property = " "+data.CaptionLocal;
                }

                if (nullflag == true)
                {
                    this.value = "";
                }else
                {
                    // Every value gets a leading space. "---" and "Unused" are shown on their own.
                    // Time-format suffixes go in brackets, so "12:30" with "h:min" becomes " 12:30
                    // [h:min]". Any other suffix is appended directly, so "5" with "V" becomes "
                    // 5V".
                    if (data.GetStrMessage() == "---" || data.GetStrMessage() == "Unused")
                    {
                        this.value = " " + data.GetStrMessage();
                    }else if (data.Suffix == "h:min:s" || data.Suffix == "h:min")
                    { 
                        this.value = " " + data.GetStrMessage() + " [" + data.Suffix + "]";
                    }else {
                        this.value = " " + data.GetStrMessage() + data.Suffix;
                    }
                }
            }

            public string Property              
            {
                get { return this.property; }
                set { this.property = value; }
            }

            public string Value               
            {
                get { return this.value; }
                set { this.value = value; }
            }

            public string No_String               
            {
                get { return no_string; }
                set { no_string = value; }
            }

        }
        

        /// <summary>
        /// Formats rows exactly as CondGeneBindingData does, but its static flag is driven by an
        /// item captioned CONDITION. The two flags are separate fields, so blanking on one screen
        /// does not carry over to the other.
        /// </summary>
        public class ConditionBindingData
        {
            private string property;
            private string value;
            public static bool nullflag = false;
            private string no_string = "";

            public ConditionBindingData(string prop, string val)
            {
                this.property = prop;
                this.value = val;
            }

            public ConditionBindingData(IKiValue data)
            {
                if (data.Caption == "CONDITION")
                {
                    if (data.Text == "1")
                    {
                        nullflag = true;
                    }
                    else
                    {
                        nullflag = false;
                    }
                }
                if (data.CaptionLocal.Substring(0, 1) == "*")
                {
                    this.property = data.CaptionLocal;
                }
                else
                {
                    this.property = " " + data.CaptionLocal;
                }

                if (nullflag == true)
                {
                    this.value = "";
                }
                else
                {
                    if (data.GetStrMessage() == "---" || data.GetStrMessage() == "Unused")
                    {
                        this.value = " " + data.GetStrMessage();
                    }
                    else if (data.Suffix == "h:min:s" || data.Suffix == "h:min")
                    {
                        this.value = " " + data.GetStrMessage() + " [" + data.Suffix + "]";
                    }
                    else
                    {
                        this.value = " " + data.GetStrMessage() + data.Suffix;
                    }
                }
            }

            public string Property
            {
                get { return this.property; }
                set { this.property = value; }
            }

            public string Value
            {
                get { return this.value; }
                set { this.value = value; }
            }

            public string No_String
            {
                get { return no_string; }
                set { no_string = value; }
            }

        }

        /// <summary>
        /// A result-grid row built like the condition rows, with the flag keyed on a RESULT
        /// caption. It has no string constructor. Only "---" is shown bare, so "Unused" gets its
        /// suffix appended like any other message.
        /// </summary>
        public class ResultBindingData
        {
            private string property;
            private string value;
            public static bool nullflag = false;
            private string no_string = "";

            public ResultBindingData(IKiValue data)
            {
                if (data.Caption == "RESULT")
                {
                    if (data.Text == "1")
                    {
                        nullflag = true;
                    }
                    else
                    {
                        nullflag = false;
                    }
                }
                if (data.CaptionLocal.Substring(0, 1) == "*")
                {
                    this.property = data.CaptionLocal;
                }
                else
                {
                    this.property = " " + data.CaptionLocal;
                }

                if (nullflag == true)
                {
                    this.value = "";
                }
                else
                {
                    if (data.GetStrMessage() == "---")
                    {
                        this.value = " " + data.GetStrMessage();
                    }
                    else if (data.Suffix == "h:min:s" || data.Suffix == "h:min")
                    {
                        this.value = " " + data.GetStrMessage() + " [" + data.Suffix + "]";
                    }
                    else
                    {
                        this.value = " " + data.GetStrMessage() + data.Suffix;
                    }
                }
            }

            public string Property
            {
                get { return this.property; }
                set { this.property = value; }
            }

            public string Value
            {
                get { return this.value; }
                set { this.value = value; }
            }

            public string No_String
            {
                get { return no_string; }
                set { no_string = value; }
            }

        }
        
        /// <summary>
        /// Gridに表示するｾﾙﾓﾆﾀのデータに対応したﾊﾞｲﾝﾄﾞﾃﾞｰﾀクラス 
        /// </summary>
        public class CellMonitorBindingData : IDisposable
        {
            /// <summary>
            /// Holds the display columns Slotterm, Opstate, Opvolt and Optemp plus No_String, all
            /// plain strings set through their properties.
            /// </summary>
            private string slotterm;
            private string opstate;
            private string opvolt;
            private string optemp;
 
            private string no_string = "";

            public string Slotterm              
            {
                get { return this.slotterm; }
                set { this.slotterm = value; }
            }

            public string Opstate              
            {
                get { return this.opstate; }
                set { this.opstate = value; }
            }
            public string Opvolt                 
            {
                get { return this.opvolt; }
                set { this.opvolt = value; }
            }
            public string Optemp                
            {
                get { return this.optemp; }
                set { this.optemp = value; }
            }
            public string No_String
            {
                get { return this.no_string; }
                set { this.no_string = value; }
            }

            /// <summary>
            /// The finalizer only calls Dispose, and Dispose only suppresses finalization.
            /// Disposing early therefore just spares the collector the finalizer call, and either
            /// path leaves the object in the same state.
            /// </summary>
            ~CellMonitorBindingData()
            {
                Dispose();
            }

            public void Dispose()
            {
                // ファイナライザによる後始末は不要なので省略して貰うお願いをします。
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Gridに表示するchamberデータに対応したﾊﾞｲﾝﾄﾞﾃﾞｰﾀクラス 
        /// </summary>
        public class ChamberMonitorBindingData
        {
            /// <summary>
            /// The fields back the grid's columns. UpDateChamberMonitor fills the first six,
            /// leaving step, stepsettemp and stepsethumi null unless they are set elsewhere through
            /// their properties.
            /// </summary>
            private string chambername;
            private string inchannel;
            private string state;
            private string waittime;
            private string temp;
            private string humi;
            private string step;
            private string stepsettemp;
            private string stepsethumi;
            private string no_string = "";

            public string ChamberName
            {
                get { return this.chambername; }
                set { this.chambername = value; }
            }
            public string InChannel
            {
                get { return this.inchannel; }
                set { this.inchannel = value; }
            }
            public string State
            {
                get { return this.state; }
                set { this.state = value; }
            }
            public string WaitTime
            {
                get { return this.waittime; }
                set { this.waittime = value; }
            }
            public string Temp
            {
                get { return this.temp; }
                set { this.temp = value; }
            }
            public string Humi
            {
                get { return this.humi; }
                set { this.humi = value; }
            }
            public string Step
            {
                get { return this.step; }
                set { this.step = value; }
            }
            public string StepSetTemp
            {
                get { return this.stepsettemp; }
                set { this.stepsettemp = value; }
            }
            public string StepSetHumi
            {
                get { return this.stepsethumi; }
                set { this.stepsethumi = value; }
            }
            public string No_String            
            {
                get { return this.no_string; }
                set { this.no_string = value; }
            }

       }
        #endregion

    }


}
