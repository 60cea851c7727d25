/*
 * Shows one row per channel so the user can choose which channels to start, a test-condition file
 * for each and a chamber for each, then checks the choice against the hardware before OK is
 * enabled. The constructor sizes every per-channel array by MaxCh, and Load reads the
 * voltage-range table. The browse button loads a Condition file and stores its model ID, voltage
 * range and option counts under the row's channel number. gridFrame_CellValueChanged runs an
 * ordered chain of checks that writes the first problem to StartTextContent. OK copies the grid
 * into startSet, while Cancel or closing resets the global start info and startSet. Grid row i
 * maps to _ChListStartGrid[i], whose ChNo indexes startSet, condfilepath and the per-channel
 * arrays; defining TRACE keeps the Trace.WriteLine call compiled.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelmeVo;
using ResultModel;
using ConditionModel;
using PfxControl;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

namespace BxTestExec
{
	/// <summary>
	/// Summary description for FormStart.
	/// </summary>
    public partial class FormStart : Form
	{
        /// <summary>
        /// Full path of each channel's condition file, indexed by channel number; set by browse,
        /// paste and copy-to-all, and set to "" after a failed read.
        /// </summary>
        public string[] condfilepath;
        /// <summary>
        /// For each chamber index returned by ChmberNameToInt, the channel number that holds high
        /// priority, or -1 when no channel does.
        /// </summary>
        private int[] chmberPriorityCh;
        /// <summary>
        /// Per-channel result of the dialog, written by OK, Cancel, the chamber combo and the
        /// validation pass, and read by the caller after the form closes.
        /// </summary>
        public clStartSet[] startSet;
        /// <summary>
        /// Element i describes grid row i; its ChNo is the channel index used by every per-channel
        /// array here.
        /// </summary>
        public List<PfxModel> _ChListStartGrid;
        /// <summary>
        /// Grid row recorded by the last Ctrl+C and used as the source for Ctrl+V; it stays 0 until
        /// a copy is made.
        /// </summary>
        private int row;
        /// <summary>
        /// Model ID from each channel's loaded condition file; a value of 0 skips the comparison
        /// with Program.ModelID.
        /// </summary>
        private int[] ModelID;
        /// <summary>
        /// Voltage range from each channel's condition file, compared with m_VoltRange[ch].Range.
        /// </summary>
        private int[] VoltRange;
        /// <summary>
        /// Op01 count from the condition file, compared with the channel's OpBoard count.
        /// </summary>
        private int[] m_Op01Num;
        /// <summary>
        /// Op03 count from the condition file, compared with the SL01 control, or with 0 when the
        /// channel has none.
        /// </summary>
        private int[] m_Op03Num;
        /// <summary>
        /// Chamber combo editing control that currently has SelectedIndexChanged hooked; null when
        /// none is hooked.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox = null;

        /// <summary>
        /// While true, gridFrame_CellValueChanged and buttonCondFlag_Click return at once, so cell
        /// changes raised during construction run no validation.
        /// </summary>
        private bool bLoad = true;

        /// <summary>
        /// Set by OK and Cancel so FormClosing skips a second CancelAction; Load sets it back to
        /// false.
        /// </summary>
        private bool notClose = false;
        /// <summary>
        /// XML file in the user's application-data folder that holds a voltage range for each
        /// channel.
        /// </summary>
        private string m_VoltRangeFile = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Dorvatix\SD007-BPC_V2\VoltRange.xml";
        /// <summary>
        /// Loaded by MakeVoltRange on each Load and indexed by channel number during validation.
        /// </summary>
        VoltRange[] m_VoltRange;

		public FormStart()
		{
            bLoad = true;
            //
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            // OK stays disabled until gridFrame_CellValueChanged passes every check.
            this.StartbuttonOK.Enabled = false;
            this.StartbuttonCondFlag.Enabled = false;
            // Every per-channel array is sized by MaxCh so that any ChNo from _ChListStartGrid is
            // a valid index.
            ModelID = new int[MelmeVo.GlobalInfo.MaxCh];
            VoltRange = new int[MelmeVo.GlobalInfo.MaxCh];
            m_Op01Num = new int[MelmeVo.GlobalInfo.MaxCh];
            m_Op03Num = new int[MelmeVo.GlobalInfo.MaxCh];
            this.startSet = new clStartSet[MelmeVo.GlobalInfo.MaxCh];
            for (int i = 0; i < MelmeVo.GlobalInfo.MaxCh; i++)
            {
                this.startSet[i] = new clStartSet();
            }
            // Each chamber starts with no priority channel (-1), which validation reports as a
            // missing priority.
            this.chmberPriorityCh = new int[MelmeVo.GlobalInfo.MaxChamberCh];
            for (int i = 0; i < this.chmberPriorityCh.Length; i++)
            {
                this.chmberPriorityCh[i] = -1;
            }
            this.condfilepath = new string[MelmeVo.GlobalInfo.MaxCh];
            this._ChListStartGrid = new List<PfxModel>();
            // Cell changes are validated from this point on.
            bLoad = false;
		}
        /// <summary>
        /// Reads m_VoltRange from the XML file. Any failure, such as a missing file or bad XML,
        /// falls back to 15 default entries. Validation indexes this array by channel number, so a
        /// channel number at or past its length would throw there.
        /// </summary>
        private void MakeVoltRange()
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(MelmeVo.VoltRange[]));
                using (Stream fs = new FileStream(m_VoltRangeFile, FileMode.Open)) // open file
                {
                    m_VoltRange = (MelmeVo.VoltRange[])ser.Deserialize(fs);// load file
                    fs.Close();
                }
            }
            catch
            {
                m_VoltRange = new MelmeVo.VoltRange[15];
                for (int i = 0; i < m_VoltRange.Length; i++)
                {
                    m_VoltRange[i] = new MelmeVo.VoltRange();
                }
            }


        }


		/// <summary>
		/// The button's DialogResult is OK, so the form closes after this handler. All global
		/// StartInfo entries are cleared first, then each row's check box (cell 0), file path and
		/// chamber (cell 5) go into startSet under the row's ChNo. Channels without a row keep
		/// their earlier startSet values.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
            // 終了時のチェック処理をスキップ
            this.notClose = true;
            // Preseverd Structure
            for (int i = 0; i < MelmeVo.GlobalInfo.MaxCh; i++)
            {
                Program.ControlCenter.StartInfo[i].Go               = false;
                Program.ControlCenter.StartInfo[i].StartFileName    = null;
                Program.ControlCenter.StartInfo[i].ChamberName      = null;
            }
            // reflect tmp structure to global structure
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                int ch = _ChListStartGrid[i].ChNo;
                // Unboxing assumes cell 0 holds a bool; a null value here would throw.
                this.startSet[ch].bStart = (bool)this.gridStartFrame.Rows[i].Cells[0].Value;
                this.startSet[ch].sProject = this.condfilepath[ch];
                this.startSet[ch].sChamber = (string)this.gridStartFrame.Rows[i].Cells[5].Value;
            }
		}

		/// <summary>
		/// notClose is set before CancelAction so that the FormClosing that follows does not run it
		/// again.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
            // 終了時のチェック処理をスキップ
            this.notClose = true;
            this.CancelAction();
		}

        /// <summary>
        /// Clears every channel's global StartInfo and fully resets startSet for channels whose
        /// GetChList entry is null. Channels shown in the grid are then unchecked but keep their
        /// file path and chamber, while their bHiPriority and IsRunning stay unchanged. GetChList
        /// must return at least MaxCh entries.
        /// </summary>
        private void CancelAction()
        {
            PfxModel[] list = Program.ControlCenter.GetChList();

            for (int ch = 0; ch < MelmeVo.GlobalInfo.MaxCh; ch++)
            {
                Program.ControlCenter.StartInfo[ch].Go              = false;
                Program.ControlCenter.StartInfo[ch].StartFileName   = null;
                Program.ControlCenter.StartInfo[ch].ChamberName     = null;
                if (list[ch] == null)
                {
                    this.startSet[ch].bHiPriority   = false;
                    this.startSet[ch].bStart        = false;
                    this.startSet[ch].sChamber      = null;
                    this.startSet[ch].IsRunning     = false;
                    this.startSet[ch].sProject      = null;
                }
            }

            // reflect tmp structure from global structure
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                int ch = this._ChListStartGrid[i].ChNo;
                this.startSet[ch].bStart    = false;
                this.startSet[ch].sProject = this.condfilepath[ch];

                this.startSet[ch].sChamber  = (string)this.gridStartFrame.Rows[i].Cells[5].Value;
            }
        }

        /// <summary>
        /// Toggles high priority for the current row's channel within its chamber, updates the flag
        /// image in cell 6 and chmberPriorityCh, then revalidates. For example, if channels 0 and 2
        /// both use "Chamber 1" and the user flags channel 2's row, channel 2 gets priority,
        /// channel 0 loses it, and chmberPriorityCh[0] becomes 2.
        /// </summary>
        private void buttonCondFlag_Click(object sender, System.EventArgs e)
        {
            // CurrentCell is read before the bLoad check, so a current cell must exist whenever
            // the button is clicked.
            int nr = this.gridStartFrame.CurrentCell.RowIndex;
            int ch = this._ChListStartGrid[nr].ChNo;

            if (this.bLoad)
            {
                return;
            }

            // OK is disabled until the revalidation at the end enables it again.
            this.StartbuttonOK.Enabled = false;

            if (this.startSet[ch].sChamber == null)
            {
                return;
            }

            // Chambers whose name lacks "Chamber" cannot hold priority, so the flag is cleared and
            // the empty image (index 0) is shown.
            if (this.startSet[ch].sChamber.Contains("Chamber") == false)
            {
                this.startSet[ch].bHiPriority = false;
                this.gridStartFrame.Rows[nr].Cells[6].Value = this.imageFlag.Images[0];
                return;
            }

            if (this.startSet[ch].IsRunning)
            {
                this.StartTextContent.Text = msgtxt.MEG_FSTART_NOCHANGE_PRIORITY;
                return;
            }
            
            string temp_chamber = this.startSet[ch].sChamber;

            // If any other row on the same chamber is running, the click is ignored without a
            // message.
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if (i != nr)
                {
                    if (temp_chamber == this.startSet[this._ChListStartGrid[i].ChNo].sChamber)
                    {
                        if(this.startSet[this._ChListStartGrid[i].ChNo].IsRunning)
                        {
                            return;
                        }
                    }
                }
            }

            // Turning priority on clears it on every other row that shares the chamber, so at most
            // one shown row per chamber is flagged.
            this.startSet[ch].bHiPriority = !this.startSet[ch].bHiPriority;

            if (this.startSet[ch].bHiPriority)
            {
                this.gridStartFrame.Rows[nr].Cells[6].Value = this.imageFlag.Images[1];
                for (int i = 0; i < this.gridStartFrame.RowCount; i++)
                {
                    if (i != nr)
                    {
                        if (this.startSet[this._ChListStartGrid[i].ChNo].sChamber == temp_chamber)
                        {
                            this.startSet[this._ChListStartGrid[i].ChNo].bHiPriority = false;
                            this.gridStartFrame.Rows[i].Cells[6].Value = this.imageFlag.Images[0];
                        }
                    }
                }
            }
            else
            {
                this.gridStartFrame.Rows[nr].Cells[6].Value = this.imageFlag.Images[0];
            }

            // Rebuilds the map from all MaxCh entries of startSet, not only the shown rows; when
            // several channels are flagged for one chamber, the highest channel number wins. The
            // loop only writes entries, so only the step below clears one.
            for (int i = 0; i < this.startSet.Length; i++)
            {
                int chamberno = ChmberNameToInt(this.startSet[i].sChamber);
                if (chamberno != -1)
                {
                    if (this.startSet[i].bHiPriority)
                    {
                        this.chmberPriorityCh[chamberno] = i;
                    }
                }
            }

            // Unflagging releases the chamber's entry so validation asks for a new priority
            // channel.
            if (this.startSet[ch].bHiPriority == false)
            {
                int chamberno = ChmberNameToInt( this.startSet[ch].sChamber );

                if (chamberno != -1)
                {
                    this.chmberPriorityCh[chamberno] = -1;
                }
            }

            // A checked row whose chamber has no priority channel stops here with a message naming
            // the chamber (index 0 is shown as "Chamber 1").
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    int chamberno = ChmberNameToInt((string)this.gridStartFrame.Rows[i].Cells[5].Value);
                    if (chamberno >= 0)
                    {
                        if (this.chmberPriorityCh[chamberno] == -1)
                        {
                            this.StartTextContent.Text = msgtxt.MEG_FSTART_SELECT_PRIORITY1 + "Chamber " + (chamberno + 1).ToString() + msgtxt.MEG_FSTART_SELECT_PRIORITY2;
                            return;
                        }
                    }
                }
            }

            // Null arguments are acceptable because the validation handler does not read them.
            this.gridFrame_CellValueChanged(null, null);
        }

        /// <summary>
        /// When a combo box column cell gains focus, F4 is sent so its drop-down list opens without
        /// an extra click.
        /// </summary>
        private void gridFrame_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                SendKeys.Send("{F4}");
            }
        }

        private void gridFrame_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
            DataGridView dgv = (DataGridView)sender;
            
            // Committing the check box at once makes CellValueChanged fire without the user
            // leaving the cell.
            if (e.ColumnIndex == 0) // チェックボックス
            {
                dgv.EndEdit();
            }

            // The browse column is found by its header text, not by its index. Rows whose check
            // cell is read-only are skipped.
            if (dgv.Columns[e.ColumnIndex].HeaderText == msgtxt.FS_BROWSE )
            {
                if (this.gridStartFrame.Rows[e.RowIndex].Cells[0].ReadOnly)
                {   // このｾﾙが選択不可も同様にとばしゃいよ
                    return;
                }
                string sfilename = "";
                DialogResult result = openProject.ShowDialog();
                // Lets the grid repaint before the file is parsed.
                Application.DoEvents();
                if (result == DialogResult.OK)
                {
                    sfilename = openProject.FileName;
                    this.Refresh();
                    try
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(Condition));
                        Trace.WriteLine(String.Format("{0} [ACTION]        試験条件 ({1})",
                                        DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"),
                                        sfilename ));

                        using (Stream fs = new FileStream(sfilename, FileMode.Open, FileAccess.Read)) // open file
                        {
                            // Values are stored under the row's ChNo. If a later line throws, for
                            // example when the Op01 count is not a number, the values already
                            // assigned stay and the catch block treats it as a read failure.
                            Condition cond = (Condition)ser.Deserialize(fs);// load file
                            cond.FullPath = sfilename;
                            fs.Close();
                            this.ModelID[this._ChListStartGrid[e.RowIndex].ChNo] = cond.ModelID;
                            this.VoltRange[this._ChListStartGrid[e.RowIndex].ChNo] = (int)cond.VoltRange;
                            this.m_Op01Num[this._ChListStartGrid[e.RowIndex].ChNo] = int.Parse(cond.btProtectionAndOptions.Op01Pfx.Op01Info.Num);
                            this.m_Op03Num[this._ChListStartGrid[e.RowIndex].ChNo] = cond.btProtectionAndOptions.ProtectSL01.Num;
                            cond.ResetCellGroupExists();
                        }
                    }
                    catch (Exception)
                    {
                        string message = string.Format(MelmeVo.msgtxt.WarnProjectFileReadError, sfilename, "     \r\n");
                        BxTestCond.FormDialog form = new BxTestCond.FormDialog(MelmeVo.msgtxt.DIALOG_WARN, message.ToString(), 0);
                        form.ShowDialog();
                        Application.DoEvents();
                        // The path is cleared under the channel parsed from the row label, which
                        // must agree with the row's ChNo used above. Writing cell 4 fires
                        // CellValueChanged, which then reports a missing file.
                        this.condfilepath[this.GetChFromGrid(e.RowIndex)]    = "";
                        this.gridStartFrame.Rows[e.RowIndex].Cells[4].Value  = "";
                        return;
                    }

                    this.condfilepath[this.GetChFromGrid(e.RowIndex)]    = sfilename;
                    // Only the file name is shown in the grid; the full path stays in
                    // condfilepath.
                    this.gridStartFrame.Rows[e.RowIndex].Cells[4].Value  = Path.GetFileName(sfilename);
                }
            }
        }

        /// <summary>
        /// Turns the label in cell 1 into a zero-based channel number by dropping its first two
        /// characters, so "CH12" gives "12" and then 11. A null, short or non-numeric label throws.
        /// </summary>
        private int GetChFromGrid(int nr)
        {
            string CH = (string)this.gridStartFrame.Rows[nr].Cells[1].Value;
            string NO = CH.Substring(2);
            int NO_Int = int.Parse( NO );
            return NO_Int - 1;
        }

        /// <summary>
        /// Runs the start checks in a fixed order, and each failure writes its message and returns,
        /// so only the first problem is shown. The order is: no channel checked, firmware, XML
        /// revision, alarms, missing file, unknown model ID, model mismatch, voltage range, Op01,
        /// Op03, missing chamber, chamber state, copy into startSet, chamber priority. OK is
        /// enabled only when every check passes.
        /// </summary>
        private void gridFrame_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.bLoad)
            {
                return;
            }

            this.StartbuttonOK.Enabled = false;

            // While any check cell is still null, the grid is not fully filled in, so OK simply
            // stays disabled.
            for (int i = 0; i < this.gridStartFrame.RowCount; i++ )
            {
                if (this.gridStartFrame.Rows[i].Cells[0].Value == null)
                {
                    return ; 
                }
            }

            if (this.IsAllNChk())
            {
                this.StartTextContent.Text = msgtxt.MEG_FSTART_SETTING_OK; // "チャンネルが選択されていません。";
                return;
            }
            string strCh = "";
            if (this.IsPfxVer(ref strCh))
            {
                this.StartTextContent.Text = strCh + msgtxt.MEG_FSTART_NOFIRMWAREVERSION;
                return;
            }
            string strCh1 = "";
            if (CheckXmlRevision(ref strCh1))
            {
                this.StartTextContent.Text = strCh1 + msgtxt.MEG_FSTART_NOXMLREVISION;
                return;
            }
            if (this.IsAlmCh())
            {
                this.StartTextContent.Text = msgtxt.MEG_FSTART_ALMSTATUS; // "アラームが発生しています。";
                return;
            }

            // The message is set before the loop so that an early return leaves it shown.
            this.StartTextContent.Text = msgtxt.MEG_FSTART_SELECT_COND; // "試験条件ファイルを選択してください。";
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    if (string.IsNullOrEmpty((string)this.gridStartFrame.Rows[i].Cells[4].Value))
                    {
                        return;
                    }
                }
            }
            
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    int ch = this.GetChFromGrid(i);
                    // The condition's model ID must be a key in the ID table.
                    if (!IDTable.Singleton.ClIDes.ContainsKey(this.ModelID[ch]))
                    {
                        this.StartTextContent.Text = string.Format(MelmeVo.msgtxt.WarnModelIdNotFoundError, this.ModelID[ch]);
                        return;
                    }
                }
            }

            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    int ch = this.GetChFromGrid(i);
                    if (this.ModelID[ch] != 0)
                    {
                        // A model ID other than 0 must equal the one the program holds for the
                        // same channel.
                        if (this.ModelID[ch] != Program.ModelID[ch])
                        {
                            this.StartTextContent.Text = msgtxt.MEG_FSTART_MISMATCH_MODELID;
                            return;
                        }
                    }
                }
            }

            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    int ch = this.GetChFromGrid(i);
                    if (this.VoltRange[ch] != this.m_VoltRange[ch].Range)
                    {
                        this.StartTextContent.Text = msgtxt.MEG_FSTART_MISMATCH_VRANGE;
                        return;
                    }
                }
            }

            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    int ch = this.GetChFromGrid(i);
                    // The channel's OpBoard count includes the SL01 board when one is present, so
                    // one is taken off. For example, "3" with SL01Control becomes 2, and the
                    // condition's Op01 count must then be 2.
                    int OpBoard = int.Parse(this._ChListStartGrid[i].OpBoard);
                    if (_ChListStartGrid[i].SL01Control != null)
                    {
                        OpBoard--;
                    }
                    if (this.m_Op01Num[ch] != OpBoard)
                    {
                        this.StartTextContent.Text = msgtxt.MEG_FSTART_MISMATCH_OP02;
                        return;
                    }
                }
            }

            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    int ch = this.GetChFromGrid(i);
                    // With an SL01 control the Op03 counts must match; without one, the condition
                    // must declare 0.
                    if (this._ChListStartGrid[i].SL01Control != null)
                    {
                        if (this._ChListStartGrid[i].SL01Control.OP03Num != this.m_Op03Num[ch])
                        {
                            this.StartTextContent.Text = msgtxt.MEG_FSTART_MISMATCH_OP03;
                            return;
                        }
                    }
                    else
                    {
                        if (this.m_Op03Num[ch] != 0)
                        {
                            this.StartTextContent.Text = msgtxt.MEG_FSTART_MISMATCH_OP03;
                            return;
                        }
                    }
                }
            }

            this.StartTextContent.Text =  msgtxt.MEG_FSTART_SELECT_CHAMBER; // "チャンバーが選択されていません。";
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    if (string.IsNullOrEmpty((string)this.gridStartFrame.Rows[i].Cells[5].Value))
                    {
                        return;
                    }
                }
            }

            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    // Names that ChmberNameToInt does not map give -1 and skip the chamber-state
                    // check; a mapped chamber must be IDLE, and ALM gets its own message.
                    int temp = ChmberNameToInt((string)this.gridStartFrame.Rows[i].Cells[5].Value);
                    if (temp >= 0)
                    {
                        if (Program.ControlCenter.GetChamberState(temp) == ChamberState.ALM)
                        {
                            this.StartTextContent.Text = msgtxt.MEG_FSTART_CHAMBER_ALM;
                            return;
                        }
                        else if (Program.ControlCenter.GetChamberState(temp) != ChamberState.IDLE)
                        {
                            this.StartTextContent.Text = msgtxt.MEG_FSTART_CHAMBER_RUNSTATUS;
                            return;
                        }
                    }
                }
            }

            // reflect tmp structure from global structure
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                int ch = this._ChListStartGrid[i].ChNo;
                if (this.gridStartFrame.Rows[i].Cells[5].Value != null)
                    this.startSet[ch].sChamber = this.gridStartFrame.Rows[i].Cells[5].Value.ToString();

                if (this.gridStartFrame.Rows[i].Cells[4].Value != null)
                {
                    this.startSet[ch].sProject = this.condfilepath[ch];
                }
            }

            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                {
                    int chamberno = ChmberNameToInt((string)this.gridStartFrame.Rows[i].Cells[5].Value);
                    if (chamberno >= 0)
                    {
                        if (this.chmberPriorityCh[chamberno] == -1)
                        {
                            this.StartTextContent.Text = msgtxt.MEG_FSTART_SELECT_PRIORITY1 + "Chamber " + (chamberno + 1).ToString() + msgtxt.MEG_FSTART_SELECT_PRIORITY2;
                            return;
                        }
                    }
                }
            }

            this.StartTextContent.Text =  msgtxt.MEG_FSTART_TEST_START; // "試験を開始できます。";
            this.StartbuttonOK.Enabled = true;
        }

        /// <summary>
        /// Ctrl+C records the current row and puts the current cell's text on the clipboard. Ctrl+V
        /// copies the check box, file name and chamber from the recorded row into the current row,
        /// not from the clipboard text. The per-channel condition values are copied only when the
        /// source channel has a path.
        /// </summary>
        private void gridFrame_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Modifiers & Keys.Control) == Keys.Control &&
                (e.KeyCode == Keys.V))
            {
                string text = Clipboard.GetText();
                int chold = this._ChListStartGrid[row].ChNo;
                int ch = this._ChListStartGrid[this.gridStartFrame.CurrentCell.RowIndex].ChNo;
                if (!string.IsNullOrEmpty(this.condfilepath[chold]))
                {
                    this.condfilepath[ch] = this.condfilepath[chold];
                    this.ModelID[ch] = this.ModelID[chold];
                    this.VoltRange[ch] = this.VoltRange[chold];
                    this.m_Op01Num[ch] = this.m_Op01Num[chold];
                    this.m_Op03Num[ch] = this.m_Op03Num[chold];
                }
                // Each cell write fires CellValueChanged, which revalidates the form.
                this.gridStartFrame.Rows[this.gridStartFrame.CurrentCell.RowIndex].Cells[0].Value = this.gridStartFrame.Rows[row].Cells[0].Value;
                this.gridStartFrame.Rows[this.gridStartFrame.CurrentCell.RowIndex].Cells[4].Value = this.gridStartFrame.Rows[row].Cells[4].Value;
                this.gridStartFrame.Rows[this.gridStartFrame.CurrentCell.RowIndex].Cells[5].Value = this.gridStartFrame.Rows[row].Cells[5].Value;
            }

            if ((e.Modifiers & Keys.Control) == Keys.Control &&
                (e.KeyCode == Keys.C))
            {
                // An empty cell leaves both the clipboard and the recorded row unchanged.
                if (this.gridStartFrame.CurrentCell.Value == null)
                {
                    return;
                }
                Clipboard.SetText(this.gridStartFrame.CurrentCell.Value.ToString());
                row = this.gridStartFrame.CurrentCell.RowIndex;
            }
        }

        /// <summary>
        /// Unhooks the combo handler when editing ends, so later edits of other cells do not run
        /// it.
        /// </summary>
        private void gridStartFrame_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewComboBox != null)
            {
                this.dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
                this.dataGridViewComboBox = null;
            }
        }

        /// <summary>
        /// Writes the chosen chamber into startSet and cell 5 as soon as the selection changes,
        /// before the edit is committed.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl temp = (DataGridViewComboBoxEditingControl)sender;
            int ch = this._ChListStartGrid[this.gridStartFrame.CurrentCell.RowIndex].ChNo;
            this.startSet[ch].sChamber = temp.SelectedItem.ToString();
            this.gridStartFrame.Rows[this.gridStartFrame.CurrentCell.RowIndex].Cells[5].Value = temp.SelectedItem.ToString();
        }

        /// <summary>
        /// The handler is hooked only for the column named "ChamberCombo"; it is unhooked again in
        /// CellEndEdit.
        /// </summary>
        private void gridStartFrame_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;
                if (dgv.CurrentCell.OwningColumn.Name == "ChamberCombo")
                {
                    this.dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    this.dataGridViewComboBox.SelectedIndexChanged += new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// Returns true when no editable row is checked; read-only rows never count.
        /// </summary>
        private bool IsAllNChk()
        {
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if (this.gridStartFrame.Rows[i].ReadOnly == false)
                {
                    if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true for the first checked, editable row whose status is not idle, standby or
        /// end, or whose channel or SL01 control reports an I/O error. Rows with no monitoring data
        /// or status are skipped and are not treated as alarms.
        /// </summary>
        private bool IsAlmCh()
        {
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if (this.gridStartFrame.Rows[i].ReadOnly == false)
                {
                    if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                    {
                        if (this._ChListStartGrid[i].MonData2 == null) continue;
                        if (this._ChListStartGrid[i].MonData2.MonData2Block == null) continue;
                        if (((AbstractMondata)this._ChListStartGrid[i].MonData2.MonData2Block).MonStataus2 == null) continue;

                        if (!(((AbstractMondata)this._ChListStartGrid[i].MonData2.MonData2Block).MonStataus2.IsIdelOrStanbyOrEnd))
                        {
                            return true;
                        }
                        if (this._ChListStartGrid[i].IOError == true)
                        {
                            return true;
                        }
                        if (this._ChListStartGrid[i].SL01Control != null)
                            if (this._ChListStartGrid[i].SL01Control.IOErr == true)
                            {
                                return true;
                            }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true for the first checked, editable row whose hardware version the spec
        /// rejects, and sets strCh to its one-based label; ChNo 4 gives "[CH5]" plus a line break.
        /// The model is read from ControlCenter.PfxList rather than from the grid list.
        /// </summary>
        private bool IsPfxVer(ref string strCh)
        {
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if (!this.gridStartFrame.Rows[i].ReadOnly)
                {
                    if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                    {
                        PfxModel model = Program.ControlCenter.PfxList[_ChListStartGrid[i].ChNo];

                        if (!Program.Spec.CanUsePfx(model.SaNoHi, model.SaNoLo))
                        {
                            strCh = string.Format("[CH{0}]\r\n", model.ChNo + 1);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same scan as IsPfxVer, but checks the channel's XML revision against the spec.
        /// </summary>
        private bool CheckXmlRevision(ref string strCh)
        {
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if (!this.gridStartFrame.Rows[i].ReadOnly)
                {
                    if ((bool)this.gridStartFrame.Rows[i].Cells[0].Value)
                    {
                        PfxModel model = Program.ControlCenter.PfxList[_ChListStartGrid[i].ChNo];

                        if (!Program.Spec.CheckXmlRevision(model.XmlRevision))
                        { 
                            strCh = string.Format("[CH{0}]\r\n", model.ChNo + 1);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unchecks every row, read-only ones included; each write fires CellValueChanged.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                this.gridStartFrame.Rows[i].Cells[0].Value = false;
            }
            
        }

        /// <summary>
        /// Exact, case-sensitive match of "Chamber 1" to "Chamber 7" onto indexes 0 to 6, so
        /// "Chamber 3" gives 2. Null and any other name give -1.
        /// </summary>
        private int ChmberNameToInt(string name)
        {
            int i = -1;
            if (name == "Chamber 1")
                i = 0;
            else if (name == "Chamber 2")
                i = 1;
            else if (name == "Chamber 3")
                i = 2;
            else if (name == "Chamber 4")
                i = 3;
            else if (name == "Chamber 5")
                i = 4;
            else if (name == "Chamber 6")
                i = 5;
            else if (name == "Chamber 7")
                i = 6;
            else
                i = -1;

            return i;
        }

        /// <summary>
        /// Copies the current row's check box, file name and chamber to every other editable row.
        /// The per-channel condition values are copied only when the source channel has a path;
        /// otherwise the targets keep their own values while their cells change.
        /// </summary>
        private void toolStripMenuCopytoAllCh_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                int ch = this._ChListStartGrid[gridStartFrame.CurrentCell.RowIndex].ChNo;
                if (i != this.gridStartFrame.CurrentCell.RowIndex)
                {
                    if (this.gridStartFrame.Rows[i].ReadOnly == false)
                    {
                        if (!string.IsNullOrEmpty(this.condfilepath[ch]))
                        {
                            this.condfilepath[this._ChListStartGrid[i].ChNo] = this.condfilepath[ch];
                            this.ModelID[this._ChListStartGrid[i].ChNo] = this.ModelID[ch];
                            this.VoltRange[this._ChListStartGrid[i].ChNo] = this.VoltRange[ch];
                            this.m_Op01Num[this._ChListStartGrid[i].ChNo] = this.m_Op01Num[ch];
                            this.m_Op03Num[this._ChListStartGrid[i].ChNo] = this.m_Op03Num[ch];
                        }

                        this.gridStartFrame.Rows[i].Cells[0].Value = this.gridStartFrame.Rows[this.gridStartFrame.CurrentCell.RowIndex].Cells[0].Value;
                        this.gridStartFrame.Rows[i].Cells[4].Value = this.gridStartFrame.Rows[this.gridStartFrame.CurrentCell.RowIndex].Cells[4].Value;
                        this.gridStartFrame.Rows[i].Cells[5].Value = this.gridStartFrame.Rows[this.gridStartFrame.CurrentCell.RowIndex].Cells[5].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Only editable rows are checked; read-only rows keep their value.
        /// </summary>
        private void toolStripMenuAllChCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if (this.gridStartFrame.Rows[i].ReadOnly == false)
                {
                    this.gridStartFrame.Rows[i].Cells[0].Value = true;
                }
            }
        }

        private void toolStripMenuAllChUnCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridStartFrame.RowCount; i++)
            {
                if (this.gridStartFrame.Rows[i].ReadOnly == false)
                {
                    this.gridStartFrame.Rows[i].Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// A close that did not come through OK or Cancel, such as the title-bar button, still
        /// resets the start state through CancelAction. Esc goes through the Cancel button, which
        /// is the form's CancelButton.
        /// </summary>
        private void FormStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.notClose)
            {
                this.CancelAction();
            }
        }

        /// <summary>
        /// notClose is reset on every Load, so a reused form instance checks its close again, and
        /// the voltage ranges are reloaded each time it is shown.
        /// </summary>
        private void FormStart_Load(object sender, EventArgs e)
        {
            // 終了時のチェック処理を行う
            this.notClose = false;
            MakeVoltRange();
        }

        /// <summary>
        /// Opens the condition editor for the first selected row, or for row 0 if none is selected.
        /// </summary>
        private void testConditionEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectRow = 0;
            string sFileName = null;

            for (int row = 0; row < this.gridStartFrame.RowCount; row++) 
            {
                if ( this.gridStartFrame.Rows[row].Selected == true)        
                {
                    selectRow = row;
                    break ;
                }
            }

            try
            {
                // The label parse in GetChFromGrid can throw; that is reported the same way as a
                // missing file.
                sFileName = this.condfilepath[this.GetChFromGrid(selectRow)];
            }
            catch (Exception)
            {
                MessageBox.Show(msgtxt.MEG_NOCOND, msgtxt.MEG);
                    return ; 
            }

            if (sFileName == null)
            {
                MessageBox.Show(msgtxt.MEG_NOCOND , msgtxt.MEG);
                return ;
            }

            try
            {
                // The path is quoted so that paths with spaces reach the editor as one argument.
                Process prog = Process.Start(Path.Combine(Application.StartupPath, "BxTestCond.exe"), "\"" + sFileName + "\"");
            }
            catch (Exception ex)
            {
                // On failure the message shows the exception text along with the command that was
                // tried.
                MessageBox.Show(ex.Message + Application.StartupPath + @"\BxTestCond.exe " + sFileName);
            }            
        }
	}
}
