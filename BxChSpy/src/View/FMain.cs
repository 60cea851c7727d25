/*
 * Main window of a channel capture viewer. It loads parser definitions at startup, captures raw
 * messages from a chosen channel, shows each decoded message as a grid row, and shows the decoded
 * detail of the selected row. On capture, CChSpyServer raises Logging with byte arrays, and
 * _Msg_Logging moves each one onto the UI thread and queues it. timer_Tick then drains the queue,
 * parses each entry with CChSpyEventArgs.Parse and appends it to the CTableModel whose table backs
 * the grid through one DataView. Toolbar buttons and function keys share the same handlers, and
 * the ChangeEnable methods set which of them are usable in the stopped, running and file-opened
 * states.
 */
using MelmeVo.ChSpy;

using BxChSpy.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace BxChSpy.View
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Relative path, so it is resolved against the current working directory; FMain_Load
        /// reports an error when it is absent and calls Application.Exit when no parsers could be
        /// loaded.
        /// </summary>
        static String ParserPath = "Parser.xml";

        /// <summary>
        /// Null means the shown rows have not been saved or opened from a file; together with a
        /// nonzero _LineCount, CheckSave then prompts before discarding them.
        /// </summary>
        string _FileName;
        /// <summary>
        /// Set to a new temporary file path each time toolBtnNew_Click starts a new log.
        /// </summary>
        string _TempFileName;
        /// <summary>
        /// Rows added by capture, or the count reported by FOpenFile; shown in the status bar and
        /// tested by CheckSave.
        /// </summary>
        int _LineCount;

        /// <summary>
        /// Raw messages waiting for the next timer tick. Because _Msg_Logging marshals onto the UI
        /// thread before enqueueing, only the UI thread touches this queue.
        /// </summary>
        Queue<byte[]> _LogQueue = new Queue<byte[]>();
        /// <summary>
        /// While false, timer_Tick stops draining and does not restart the timer.
        /// </summary>
        bool _IsRun;

        /// <summary>
        /// Non-null only between a successful Start and the following Stop.
        /// </summary>
        CChSpyServer _Server;

        /// <summary>
        /// Shared with the table model and with the parser window.
        /// </summary>
        CParsers _Parsers;
        /// <summary>
        /// Owns the DataTable of captured rows; the grid sees it through a DataView created in
        /// FMain_Load.
        /// </summary>
        CTableModel _Table;
        /// <summary>
        /// One open detail window per row number (the No column); FDetail_FormClosed removes the
        /// entry, so a later double click creates a new window instead of activating a closed one.
        /// </summary>
        Dictionary<ulong, FDetail> _FDetail = new Dictionary<ulong, FDetail>();

        /// <summary>
        /// Single instance: null while no parser window is open, reset by _FParsers_FormClosed.
        /// </summary>
        FParsers _FParsers;

        /// <summary>
        /// Single instance: null while no test window is open, reset by _FTest_FormClosed.
        /// </summary>
        FTest _FTest;

        #region Constracta
        //-------------------------------------------------
        // Constracta
        //-------------------------------------------------
        public FMain()
        {
            InitializeComponent();

            // The designer declares nine columns bound by DataPropertyName; turning auto
            // generation off keeps the grid to those columns instead of adding one per table
            // column.
            this.gridLog.AutoGenerateColumns = false;
        }
        #endregion

        #region Form
        //-------------------------------------------------
        // Form
        //-------------------------------------------------
        private void FMain_Load(object sender, EventArgs e)
        {
            // Read Parsers
            if (File.Exists(ParserPath))
            {
                // A load failure shows the exception text and leaves _Parsers null, which leads to
                // the exit below.
                try
                {
                    _Parsers = CParsers.Load(ParserPath);
                }
                catch (Exception er)
                {
                    System.Windows.Forms.MessageBox.Show(er.ToString());
                    _Parsers = null;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(String.Format("{0} is not exists. You can not run.", ParserPath), "ChSpy",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Covers both a missing file and a failed load.
            if (_Parsers == null)
            {
                Application.Exit();
            }
            // The parsers are handed to the table before the grid is bound, so rows added later
            // can be decoded.
            this._Table = new CTableModel();

            this._Table.SetParsers(this._Parsers);

            // This same DataView is the one OpenFile and the ReAnalysis suspend/resume detach and
            // reattach.
            this.gridLog.DataSource = new DataView(_Table.Table); 
            
            this._FDetail = new Dictionary<ulong, FDetail>();
            this._IsRun = false;
            this._LineCount = 0;
            this._FileName = null;
            
            // Defaults: first channel (Ch1), Tab separator, auto scroll on, communication
            // parameters not saved.
            this.toolCmbCh.SelectedIndex = 0;
            this.toolCmbFileSep.SelectedIndex = 0;
            this.toolBtnAutoScroll.Checked = true;
            this.toolBtnSaveParam.Checked = false;

            // Element 0 is the program path, so a file to open is args[1]. When such an argument
            // is given but does not exist, neither the file is opened nor New is run.
            string[] args = Environment.GetCommandLineArgs();                   
            if (args != null)
            {                
                if (1 < args.Length)
                {
                    if (System.IO.File.Exists(args[1]))
                    {
                        this.ofd.FileName = args[1];
                        this.OpenFile(args[1]);
                    }
                }
                else
                {
                    // With no file argument, New sets up a temp file and the stopped button state;
                    // _LineCount is 0 here, so CheckSave does not prompt.
                    this.toolBtnNew_Click(null, null);
                }
            }
        }

        private void FMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Capture is stopped first so the server is disposed and the timer halted before the
            // window goes away.
            if (this._Server != null)
            {
                this.toolBtnStop_Click(null, null);
            }
            this.CloseDetailWindow();
        }
        #endregion

        #region Tools-Button_Click
        //-------------------------------------------------
        // Button(Tools)
        //-------------------------------------------------
        private void toolBtnNew_Click(object sender, EventArgs e)
        {
            // False when the user cancels the save prompt or its save dialog; then nothing is
            // cleared.
            bool isSave = CheckSave();
            if (isSave)
            {
                // Detail windows belong to rows that are about to be cleared.
                this.CloseDetailWindow();

                this._Table.Clear();
                // An empty data string and null tree blank the detail pane.
                this.uDetail.SetData("", null); //update
                this._FileName = null;
                this._LineCount = 0;
                this.SetStatusLab(this._FileName, this._LineCount);

                // GetTempFileName creates an empty file and returns its path.
                this._TempFileName = System.IO.Path.GetTempFileName();

                // Stopped state; with the table cleared, Save As and ReAnalysis end up disabled.
                this.ChangeEnableStop();
            }
        }

        private void toolBtnOpen_Click(object sender, EventArgs e)
        {
            bool isSave = CheckSave();
            if (isSave)
            {
                // After the file is loaded the window enters the file-opened state, where channel
                // selection and Start are disabled until New is used.
                if (System.Windows.Forms.DialogResult.OK == this.ofd.ShowDialog())
                {
                    this.OpenFile(this.ofd.FileName);
                    this.ChangeEnableOpen();
                }
            }
        }

        /// <summary>
        /// Once a name is chosen, _FileName is no longer null, so CheckSave stops prompting for
        /// these rows.
        /// </summary>
        private void toolBtnSaveAs_Click(object sender, EventArgs e)
        {
            if (this.sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this._FileName = this.sfd.FileName;

                //--- Save File
                // Delete Existing File
                if (System.IO.File.Exists(this._FileName))
                {
                    System.IO.File.Delete(this._FileName);
                }

                // FSaveFile writes _Table with the chosen separator; the flag is the F4 toggle for
                // including communication parameters.
                FSaveFile f = new FSaveFile();
                f.SetData(this._Table, this._FileName, this.GetFileSep(), this.toolBtnSaveParam.Checked);
                f.ShowDialog();
                if (f.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    System.Windows.Forms.MessageBox.Show("Processing it was canceled.", "ChSpy",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                this.SetStatusLab(this._FileName, this._LineCount);
            }
        }

        /// <summary>
        /// Buttons switch to the running state first so the catch block can fall back to the
        /// stopped state if any step fails.
        /// </summary>
        private void toolBtnStart_Click(object sender, EventArgs e)
        {
            try
            {
                this.ChangeEnableStart();


                // Leftover messages from an earlier run are dropped so they are not added to this
                // capture.
                this._LogQueue.Clear();
                string comName = (string)toolCmbCh.SelectedItem;
                // The number is read from the item text, for example "Ch12".Substring(2) gives
                // "12" and so channel 12.
                int comNum = int.Parse(comName.Substring(2));

                this._Server = new CChSpyServer(comNum);
                // The handler is attached before _IsRun is set and the timer started, so messages
                // queue from this point and appear on the first tick.
                this._Server.Logging += this._Msg_Logging;
                this._IsRun = true;

                this.timer.Start();
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.ToString());

                this.ChangeEnableStop();
            }
        }

        private void toolBtnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared before the server goes, so any tick that runs afterwards
                // stops draining.
                this._IsRun = false;
                this.timer.Stop();

                // Any exception here, including a null _Server, is swallowed so the buttons still
                // return to the stopped state; queued messages stay until the next Start clears
                // them.
                this._Server.Dispose();
                this._Server = null;
            }
            catch (Exception)
            {
            }
            this.ChangeEnableStop();
        }

        private void toolBtnParsers_Click(object sender, EventArgs e)
        {
            // Only one parser window exists; a second request brings the open one to the front.
            if (this._FParsers == null)
            {
                this._FParsers = new FParsers();
                this._FParsers.FormClosed += this._FParsers_FormClosed;

                this._FParsers.SetParsers(this._Parsers);

                this._FParsers.Show();
            }
            else
            {
                this._FParsers.Activate();
            }
        }

        private void toolBtnReAnalysis_Click(object sender, EventArgs e)
        {
            // The grid is detached from its view while FReAnalysis reprocesses the table, then
            // reattached with its current cell restored.
            CSuspendLayoutItem item = this.SuspendLayoutToGrid(this.gridLog);

            FReAnalysis f = new FReAnalysis();
            f.SetData(this._Table);
            f.ShowDialog();
            if (f.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                System.Windows.Forms.MessageBox.Show("Processing it was canceled.", "ChSpy",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.SetStatusLab(this._FileName, this._LineCount);
            this.ResumeLayoutToGrid(this.gridLog, item);
        }

        private void toolBtnTest_Click(object sender, EventArgs e)
        {
            // Only one test window exists; a second request brings the open one to the front.
            if (this._FTest == null)
            {
                this._FTest = new FTest();
                this._FTest.FormClosed += this._FTest_FormClosed;
                this._FTest.Show();
            }
            else
            {
                this._FTest.Activate();
            }
        }
        #endregion

        #region Tools-Method
        //-------------------------------------------------
        // Method(Tools)
        //-------------------------------------------------
        private void ChangeEnableOpen()
        {
            // File-opened state: New and Open stay available, capture controls are off, and Save
            // As and ReAnalysis need at least one row.
            this.toolCmbCh.Enabled = false;
            this.toolBtnNew.Enabled = true;
            this.toolBtnOpen.Enabled = true;
            if (0 < this.gridLog.RowCount)
            {
                this.toolBtnSaveAs.Enabled = true;
                this.toolBtnReAnalysis.Enabled = true;
            }
            else
            {
                this.toolBtnSaveAs.Enabled = false;
                this.toolBtnReAnalysis.Enabled = false;
            }
            this.toolBtnStart.Enabled = false;
            this.toolBtnStop.Enabled = false;
            this.toolTxtUpdateInterval.Enabled = false;
        }

        private void ChangeEnableStart()
        {
            // Running state: only Stop is usable, so the table cannot be cleared, reloaded or
            // saved during capture.
            this.toolCmbCh.Enabled = false;
            this.toolBtnNew.Enabled = false;
            this.toolBtnOpen.Enabled = false;
            this.toolBtnSaveAs.Enabled = false;
            this.toolBtnReAnalysis.Enabled = false;
            this.toolBtnStart.Enabled = false;
            this.toolBtnStop.Enabled = true;
            this.toolTxtUpdateInterval.Enabled = false;
        }

        private void ChangeEnableStop()
        {
            // Stopped state: capture can be started, and Save As and ReAnalysis need at least one
            // row.
            this.toolCmbCh.Enabled = true;
            this.toolBtnNew.Enabled = true;
            this.toolBtnOpen.Enabled = true;
            if (0 < this.gridLog.RowCount)
            {
                this.toolBtnSaveAs.Enabled = true;
                this.toolBtnReAnalysis.Enabled = true;
            }
            else
            {
                this.toolBtnSaveAs.Enabled = false;
                this.toolBtnReAnalysis.Enabled = false;
            }
            this.toolBtnStart.Enabled = true;
            this.toolBtnStop.Enabled = false;
            this.toolTxtUpdateInterval.Enabled = true;
        }

        /// <summary>
        /// Captures the current cell (0, 0 when there is none) and the bound view, then unbinds the
        /// grid so later table changes do not refresh it row by row.
        /// </summary>
        private CSuspendLayoutItem SuspendLayoutToGrid(DataGridView grid)
        {
            CSuspendLayoutItem item = new CSuspendLayoutItem();
            if (grid.CurrentCell != null)
            {
                item.ColumnIdx = grid.CurrentCell.ColumnIndex;
                item.RowIdx = grid.CurrentCell.RowIndex;
            }
            item.View = (DataView)grid.DataSource;
            grid.DataSource = null;

            return item;
        }

        private void ResumeLayoutToGrid(DataGridView grid, CSuspendLayoutItem item)
        {
            // Rebinds the saved view, moves the current cell back to the saved position and sizes
            // columns to the visible cells.
            this.gridLog.DataSource = item.View;
            this.gridLog.CurrentCell = this.gridLog[item.ColumnIdx, item.RowIdx];
            this.gridLog.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }
        #endregion

        #region Form_Close
        //-------------------------------------------------
        // Form_Close
        //-------------------------------------------------
        private void _FParsers_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The window is disposed and the field nulled so the next toolbar click creates a
            // fresh one.
            this._FParsers.Dispose();
            this._FParsers = null;
        }

        private void _FTest_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The window is disposed and the field nulled so the next toolbar click creates a
            // fresh one.
            this._FTest.Dispose();
            this._FTest = null;
        }

        private void FDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            FDetail detail = (FDetail)sender;
            // The key is the row number the window was created with, matching the key used in
            // gridLog_CellDoubleClick.
            this._FDetail.Remove(detail.No);
        }
        #endregion

        #region Helper
        //-------------------------------------------------
        // Helper
        //-------------------------------------------------
        private void SetStatusLab(string path, int lineCnt)
        {
            // A null path, meaning no saved or opened file, is shown as "None".
            if (path == null)
            {
                this.toolLabFileName.Text = "None";
            }
            else
            {
                this.toolLabFileName.Text = path;
            }

            this.toolLabLineCount.Text = string.Format("Line Count = {0}", lineCnt);
        }

        private string GetFileSep()
        {
            string ret = "";

            // Maps the combo text to the separator used for both reading and writing; any other
            // text gives an empty string.
            switch ((string)this.toolCmbFileSep.SelectedItem)
            {
                case "Tab":
                    ret = "\t";
                    break;
                case "Comma":
                    ret = ",";
                    break;
                default:
                    ret = "";
                    break;
            }

            return ret;
        }
        #endregion

        #region DataGridView
        //-------------------------------------------------
        // DataGridView
        //-------------------------------------------------
        private void gridLog_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // With auto scroll on, each added row moves the current cell to the last row while
            // keeping the current column, which scrolls it into view.
            if (toolBtnAutoScroll.Checked)
            {           
                int currentCol = 0;
                int lastRow = 0;
                if (grid.CurrentCell != null)
                {
                    currentCol = grid.CurrentCell.ColumnIndex;
                }
                lastRow = grid.RowCount - 1;

                grid.CurrentCell = grid[currentCol, lastRow];                
            }         
        }

        /// <summary>
        /// The grid is unbound while FOpenFile fills the table and rebound to the same view
        /// afterwards, so the load does not refresh the grid per row.
        /// </summary>
        private void OpenFile(string path)
        {
            // Memory_Temp
            int pos_col = 0;
            int pos_row = 0;
            if (this.gridLog.CurrentCell != null)
            {
                pos_col = this.gridLog.CurrentCell.ColumnIndex;
                pos_row = this.gridLog.CurrentCell.RowIndex;
            }
            System.Data.DataView grid_tmp = (System.Data.DataView)this.gridLog.DataSource;
            this.gridLog.DataSource = null;

            this._FileName = path;
                        
            //--- Open File
            this._Table.Clear();

            // The table was cleared just above, so the dialog fills an empty table; _LineCount
            // takes the dialog's count even when the load was cancelled part way.
            FOpenFile f = new FOpenFile();
            f.SetData(this._Table, this._FileName, this.GetFileSep());
            f.ShowDialog();
            if (f.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                System.Windows.Forms.MessageBox.Show("Processing it was canceled.", "ChSpy",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this._LineCount = f.LineCount;
            this.SetStatusLab(this._FileName, this._LineCount);

            this.gridLog.DataSource = grid_tmp;
            this.gridLog.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);

        }

        /// <summary>
        /// Prompts only when there are captured lines and no file name yet. Yes opens the save
        /// dialog: choosing a file saves it and returns true, cancelling returns false. No returns
        /// true and Cancel returns false. Example: 10 lines, no file name, Yes, then the save
        /// dialog is cancelled, so false and New or Open stops.
        /// </summary>
        private bool CheckSave()
        {
            bool ret;

            if (0 < this._LineCount &&
                this._FileName == null)
            {
                DialogResult res = System.Windows.Forms.MessageBox.Show("Do you want to save the log before starting a new capture?", "ChSpy",
                                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (res)
                {
                    case System.Windows.Forms.DialogResult.Yes:
                        ret = true;    
                        if (System.Windows.Forms.DialogResult.OK == this.sfd.ShowDialog())
                        {
                            this._FileName = this.sfd.FileName;
                            // The capture is saved as Save As saves it: an existing file is
                            // removed first.
                            if (System.IO.File.Exists(this._FileName))
                            {
                                System.IO.File.Delete(this._FileName);
                            }
                            FSaveFile f = new FSaveFile();
                            f.SetData(this._Table, this._FileName, this.GetFileSep(), this.toolBtnSaveParam.Checked);
                            f.ShowDialog();
                        }
                        else
                        {
                            ret = false;
                        }
                        
                        break;
                    case System.Windows.Forms.DialogResult.No:
                        ret = true;                    
                        break;
                    default:
                        ret = false;
                        break;
                }
            }
            else
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// The timer is disabled while the text is parsed; on success the new interval is applied
        /// and the timer enabled again.
        /// </summary>
        private void toolTxtUpdateInterval_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                this.timer.Enabled = false;
                // A non-numeric value throws here; a value the timer refuses as an interval throws
                // on the next line, and both land in the catch.
                int n_v = int.Parse(this.toolTxtUpdateInterval.Text);
                this.timer.Interval = n_v;
                // This box is editable only when stopped, and a tick while _IsRun is false drains
                // nothing and does not restart the timer.
                this.timer.Enabled = true;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("You can't enter a non-numeric.");
                // The text is reset to the timer's current interval and the cancel keeps focus in
                // the box.
                this.toolTxtUpdateInterval.Text = this.timer.Interval.ToString();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Function keys are handled first through the shared handler, then the arrow keys update
        /// the detail pane.
        /// </summary>
        private void gridLog_KeyDown(object sender, KeyEventArgs e)
        {
            int row_idx = -1;

            // Key
            this.FMain_KeyDown(sender, e);

            if (this.gridLog.CurrentCell != null)
            {
                // The target row is computed before the grid moves its selection. Up from row 0
                // gives -1 and is skipped; Down from the last row gives the row count, which
                // SetDetail clamps to the last row.
                switch (e.KeyData)
                {
                    case Keys.Up:
                        row_idx = this.gridLog.CurrentRow.Index - 1;
                        break;

                    case Keys.Down:
                        row_idx = this.gridLog.CurrentRow.Index + 1;
                        break;
                }
                if (0 <= row_idx)
                {
                    this.SetDetail((DataGridView)sender, row_idx);
                }
            }
        }

        private void FMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Every shortcut that runs a button handler first checks that the button is enabled,
            // so the state set by the ChangeEnable methods also applies to keys. F4 and F7 toggle
            // their check state in any state, and other keys are ignored.
            switch (e.KeyData)
            {
                case Keys.F1:
                    if (this.toolBtnNew.Enabled)
                    {
                        this.toolBtnNew_Click(null, null);
                    }
                    break;

                case Keys.F2:
                    if (this.toolBtnOpen.Enabled)
                    {
                        this.toolBtnOpen_Click(null, null);
                    }
                    break;

                case Keys.F3:
                    if (this.toolBtnSaveAs.Enabled)
                    {
                        this.toolBtnSaveAs_Click(null, null);
                    }
                    break;

                case Keys.F4:
                    this.toolBtnSaveParam.Checked = !this.toolBtnSaveParam.Checked;
                    break;

                case Keys.F5:
                    if (this.toolBtnStart.Enabled)
                    {
                        this.toolBtnStart_Click(null, null);
                    }
                    break;

                case Keys.F6:
                    if (this.toolBtnStop.Enabled)
                    {
                        this.toolBtnStop_Click(null, null);
                    }
                    break;

                case Keys.F7:
                    this.toolBtnAutoScroll.Checked = !this.toolBtnAutoScroll.Checked;
                    break;

                case Keys.F9:
                    if (this.toolBtnParsers.Enabled)
                    {
                        this.toolBtnParsers_Click(null, null);
                    }
                    break;

                case Keys.F10:
                    if (this.toolBtnReAnalysis.Enabled)
                    {
                        this.toolBtnReAnalysis_Click(null, null);
                    }
                    break;

                case Keys.F12:
                    if (this.toolBtnTest.Enabled)
                    {
                        this.toolBtnTest_Click(null, null);
                    }
                    break;
            }
        }
        #endregion

        #region Message
        //-------------------------------------------------
        // Message
        //-------------------------------------------------
        void _Msg_Logging(byte[] obj)
        {
            // Logging may be raised off the UI thread; Invoke blocks the caller until the message
            // is queued on the UI thread, so the queue needs no lock.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new Action<byte[]>(this._Msg_Logging), new object[] { obj });
            }
            else
            {
                this._LogQueue.Enqueue(obj);
            }
        }
        #endregion

        #region Timer
        //-------------------------------------------------
        // Timer
        //-------------------------------------------------
        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while draining so a long drain, including any message boxes,
            // cannot be reentered by further ticks.
            this.timer.Stop();

            while (0 < this._LogQueue.Count)
            {
                // Stopping capture mid-drain leaves the remaining messages in the queue.
                if (!this._IsRun)
                {
                    break;
                }

                byte[] obj;
                CChSpyEventArgs args;

                obj = this._LogQueue.Dequeue();

                try
                {
                    // A message that fails to parse or add is reported and dropped, and it is not
                    // counted in _LineCount.
                    args = CChSpyEventArgs.Parse(obj);

                    // Add Row
                    this._Table.AddRow(args);

                    // Line Count
                    this._LineCount++;
                    // The status bar is updated after each row, so it tracks the count while the
                    // queue drains.
                    this.SetStatusLab(this._FileName, this._LineCount);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Message Parse Failue");
                }
            }

            // The timer is restarted only while capture runs, so after Stop no further ticks
            // follow.
            if (this._IsRun)
            {
                this.timer.Start();
            }
        }

        #endregion

        #region Detail
        //-------------------------------------------------
        // Detail
        //-------------------------------------------------
        private void CloseDetailWindow()
        {
            // DictionaryにForm参照を保持してしまっている為、閉じる動作が不完全になるので回避
            List<FDetail> ls = new List<FDetail>();
            // The values are copied first because Close raises FormClosed, whose handler removes
            // the entry from _FDetail, and changing a dictionary while enumerating it throws.
            foreach (var value in this._FDetail.Values)
            {
                ls.Add(value);
            }

            // 各Form閉じる
            foreach (var fm in ls)
            {
                fm.Close();
            }
        }

        private Dictionary<string, string> GetGridRowData(DataGridView grid, int row)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                // Keys are the designer column names such as colNo and colTime; each value is the
                // cell's text.
                ret[grid.Columns[i].Name] = grid[i, row].Value.ToString();
            }

            return ret;
        }

        private void SetDetail(DataGridView grid, int row)
        {
            TreeNode[] tree = null;

            // Row is clamped to the valid range. A header click (-1) becomes 0, and 5 in a 5-row
            // grid becomes 4. A grid with no rows has no detail to show.
            row = Math.Max(row, 0);
            row = Math.Min(row, grid.Rows.Count - 1);
            if (row < 0) return;

            // The grid is bound to this view, so a grid row index is a view index and follows the
            // view's current sort.
            DataView view = (DataView)grid.DataSource;
            // The underlying table row is needed because CreateTreeNode and the detail pane work
            // on table rows.
            DataRow dtrow = view[row].Row;

            // Set Tree
            tree = this._Table.CreateTreeNode(dtrow);
            
            // Set Detail
            this.uDetail.SetData((string)dtrow[CTableModel.DataColData], tree);
        }

        private void gridLog_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1, which SetDetail clamps to 0.
            this.SetDetail(((DataGridView)sender), e.RowIndex);
        }

        private void gridLog_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the current cell rather than the event's row index and skips the header row.
            DataGridView grid = (DataGridView)sender;
            int row;
            ulong no;

            TreeNode[] tree = null;

            if (grid.CurrentCell != null)
            {
                row = grid.CurrentCell.RowIndex;
                if (0 <= row)
                {
                    // Set Tree
                    DataView view = (DataView)grid.DataSource;
                    DataRow dtrow = view[row].Row;

                    // Create Tree
                    tree = this._Table.CreateTreeNode(dtrow);

                    // 新規Window
                    no = (ulong)dtrow[CTableModel.DataColNo];
                    // One window per row number: the first double click creates and shows it, and
                    // later ones activate the existing window. The No column is read as ulong, so
                    // the table must store it as that type.
                    if (!this._FDetail.ContainsKey(no))
                    {
                        this._FDetail[no] = new FDetail();
                        this._FDetail[no].SetData(no, (string)dtrow[CTableModel.DataColInfo], (string)dtrow[CTableModel.DataColData], tree);
                        this._FDetail[no].FormClosed += this.FDetail_FormClosed;
                        this._FDetail[no].Show();
                    }
                    else
                    {
                        this._FDetail[no].Activate();                       
                    }                  

                }
            }
        }
        #endregion

        /// <summary>
        /// Holds the state SuspendLayoutToGrid captures for ResumeLayoutToGrid: the unbound view
        /// and the current cell, whose indices stay 0 when there was no current cell.
        /// </summary>
        private class CSuspendLayoutItem
        {          
            public DataView View;
            public int ColumnIdx;
            public int RowIdx;

            public CSuspendLayoutItem()
            {               
            }
        }
    }
}
