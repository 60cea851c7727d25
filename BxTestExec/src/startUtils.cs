/*
 * Fills and formats the start grid of a FormStart subclass from a channel list. setStartForm
 * rebuilds the rows, first calling initStartForm to swap column 5 for a chamber combo box and
 * restyle the columns. It then makes rows editable only for channels in END or IDLE and records
 * the result in startSet. redraw_gridStart colours rows by that read-only flag, resize_gridStart
 * shares the grid width among columns 0 to 6, and GetStartSet hands out startSet. The constructor
 * registers the instance in Program.startUtils, which setStartForm calls back through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 0618

namespace BxTestExec
{
    internal class startUtils: BxTestExec.FormStart
    {
		/// <summary>
		/// Set true only while setStartForm is filling the grid.
		/// </summary>
		private bool bLoad;
        public startUtils()
        {
            // setStartForm redraws through this static, so the most recently constructed instance
            // receives those calls.
            Program.startUtils = this;
        }

        //===================================
        //■redraw_gridStart
        // Grey out the read-only rows
        //===================================
        public void redraw_gridStart()
        {
            int i;

            // Every row is recoloured on each call; setStartForm calls this once per added row, so
            // earlier rows are repainted again.
            for (i = 0; i < gridStartFrame.RowCount; i++)
            {
                // setStartForm makes a row read-only when its channel is in neither END nor IDLE.
                if (gridStartFrame.Rows[i].ReadOnly)
                {
                    gridStartFrame.Rows[i].DefaultCellStyle.ForeColor = Color.Silver;
                    gridStartFrame.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Silver;
                }
                else
                {
                    gridStartFrame.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    gridStartFrame.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                }
            }
        }

        public void resize_gridStart()
        {

            int width_margin;
            double width_size;

            width_margin = gridStartFrame.Width; ;
            // Each row plus the header is taken as 21 pixels; if they overflow the height, a
            // vertical scroll bar is expected and 18 pixels are kept for it. For example, 10 rows
            // need 231 pixels, so a 200 pixel grid loses 18.
            if (gridStartFrame.Height < ((gridStartFrame.RowCount + 1) * 21))
            {
                width_margin -= 18;              // for scroll bar
            }

            width_size = width_margin;
            // One unit is the width over ColumnCount plus 2. Example: width 918, seven columns, no
            // scroll bar gives 102, so columns 0, 1 and 3 get 61, column 2 gets 102, column 5 gets
            // 183 and column 6 gets 112.
            width_size = width_size / ((double)gridStartFrame.ColumnCount + 2.0);

            gridStartFrame.Columns[0].Width = (Int32)(width_size * 0.6);  // Select
            gridStartFrame.Columns[1].Width = (Int32)(width_size * 0.6);  // Channel Name
            gridStartFrame.Columns[2].Width = (Int32)(width_size * 1.0);  // Status
            gridStartFrame.Columns[3].Width = (Int32)(width_size * 0.6);  // Browse button
            gridStartFrame.Columns[5].Width = (Int32)(width_size * 1.8);  // Chamber Name
            // Column 4 takes what remains after the others and 2 pixels, so the truncation of the
            // casts lands there; in the example it gets 918 - 2 - 580 = 336.
            gridStartFrame.Columns[6].Width = (Int32)(width_size * 1.1);  // priority       
                                                                          // Browse Condition Name(100%)
            gridStartFrame.Columns[4].Width =
                width_margin - 2 -
                gridStartFrame.Columns[0].Width -
                gridStartFrame.Columns[1].Width -
                gridStartFrame.Columns[2].Width -
                gridStartFrame.Columns[3].Width -
                gridStartFrame.Columns[5].Width -
                gridStartFrame.Columns[6].Width;
        }

        //===================================
        //■setStartForm
        // Add the grid of Small ChList when chList is intialized.
        //===================================
        public void setStartForm(PfxControl.PfxModel[] ChList)
        {
            bLoad = true;
            bool bExistReady = false;
            bool bExistStop = false;
            int i, j = 0;

            // Rows and _ChListStartGrid are both emptied and then appended together only for
            // non-null channels, so grid row j and _ChListStartGrid[j] refer to the same channel.
            gridStartFrame.Rows.Clear();
            this._ChListStartGrid.Clear();

            // Column 5 is rebuilt before any row is added, so each call starts with a fresh combo
            // column.
            initStartForm();

            // i indexes channels (ChList, startSet, condfilepath, StartInfo) and j indexes grid
            // rows, so those arrays must be at least ChList.Length long. Null channels get no row,
            // but names keep the channel number: if ChList[1] is null, row 1 shows "Ch3".
            for (i = 0; i < ChList.Length; i++)
            {
                // A missing channel has its start settings cleared and gets no row.
                if (ChList[i] == null)
                {
                    this.startSet[i].bHiPriority = false;
                    this.startSet[i].bStart = false;
                    this.startSet[i].sChamber = null;
                    this.startSet[i].IsRunning = false;
                    this.startSet[i].sProject = null;
                    continue;
                }

                // The cell writes below assume the new row lands at index j.
                gridStartFrame.Rows.Add();

                // set check cell
                gridStartFrame.Rows[j].Cells[0].Value = false;
                // set ch name cell
                gridStartFrame.Rows[j].Cells[1].Value = "Ch" + (i + 1);
                // set condition status cell
                gridStartFrame.Rows[j].Cells[2].Value = ChList[i].State.ToString();
                // set browse cell string
                gridStartFrame.Rows[j].Cells[3].Value = "...";
                // set condtion file name cell
                if (System.IO.File.Exists(Program.ControlCenter.StartInfo[i].StartFileName))
                {
                    // for condition
                    this.condfilepath[i] = Program.ControlCenter.StartInfo[i].StartFileName;
                    // Only the file name is shown; the full path stays in condfilepath[i].
                    gridStartFrame.Rows[j].Cells[4].Value = System.IO.Path.GetFileName(Program.ControlCenter.StartInfo[i].StartFileName);
                }
                else
                {
                    // for condition
                    this.condfilepath[i] = null;
                    gridStartFrame.Rows[j].Cells[4].Value = null;
                }
                // set chamber name cell
                if (Program.ControlCenter.StartInfo[i].ChamberName != null)
                {
                    gridStartFrame.Rows[j].Cells[5].Value = Program.ControlCenter.StartInfo[i].ChamberName;
                }
                else
                {
                    gridStartFrame.Rows[j].Cells[5].Value = "None";
                    // A missing chamber is also written back as "None" into StartInfo, and "None"
                    // is the first combo item whenever ControlCenter is set.
                    Program.ControlCenter.StartInfo[i].ChamberName = "None";
                }
                // highpriority cell
                if (startSet[i].bHiPriority)
                {
                    // Image 1 marks a high-priority channel and image 0 a normal one.
                    gridStartFrame.Rows[j].Cells[6].Value = this.imageFlag.Images[1];
                }
                else
                {
                    gridStartFrame.Rows[j].Cells[6].Value = this.imageFlag.Images[0];
                }

                // check only when channel is finished or initial state
                if ((ChList[i].State == PfxControl.PfxState.END)
                    || (ChList[i].State == PfxControl.PfxState.IDLE))
                {
                    // Both flags are set in the same branch, so the ready message and the enabled
                    // start button always go together.
                    bExistReady = true; // exist condition is specified
					bExistStop = true;  // exist start button can be enabled
                    gridStartFrame.Rows[j].ReadOnly = false;
                    startSet[i].IsRunning = false;
                }
                else
                {
                    // Any other state locks the row and marks the channel as running.
                    gridStartFrame.Rows[j].ReadOnly = true;
                    startSet[i].IsRunning = true;
                }

                // set grid colors state
                Program.startUtils.redraw_gridStart();

                this._ChListStartGrid.Add(ChList[i]);

                j++; // increment for rows of datagrid

            }

            if (bExistReady)
            {
                // With no channel in END or IDLE, including an empty list, the NOSETTING message
                // shows and the start button is disabled.
                StartTextContent.Text = msgtxt.MEG_FSTART_SETTING_OK;
            }
            else
            {
                StartTextContent.Text = msgtxt.MEG_FSTART_NOSETTING;
            }

            //------------------------------------------------
            // Start button lock
            //------------------------------------------------
			this.StartbuttonCondFlag.Enabled = bExistStop;

            bLoad = false;

        }

        //===================================
        //■initStartForm
        //===================================
        public void initStartForm()
        {

            // Combobox list settings
            DataGridViewComboBoxColumn chamberName = new DataGridViewComboBoxColumn();
            chamberName.HeaderText = msgtxt.FS_CAMB_NAME;
            // Without ControlCenter, column 5 keeps its existing column and no combo box is built.
            if (Program.ControlCenter != null)
            {
                chamberName.Items.Add("None");
                // Chamber k is offered only when group k-1 is not in ALM and CanUseChamber allows
                // it; GroupList and CanUseChamber need at least seven entries.
                if ((Program.ControlCenter.GroupList[0].ChamberState != PfxControl.ChamberState.ALM) && Program.CanUseChamber[0])
                    chamberName.Items.Add("Chamber 1");
                if ((Program.ControlCenter.GroupList[1].ChamberState != PfxControl.ChamberState.ALM) && Program.CanUseChamber[1])
                    chamberName.Items.Add("Chamber 2");
                if ((Program.ControlCenter.GroupList[2].ChamberState != PfxControl.ChamberState.ALM) && Program.CanUseChamber[2])
                    chamberName.Items.Add("Chamber 3");
                if ((Program.ControlCenter.GroupList[3].ChamberState != PfxControl.ChamberState.ALM) && Program.CanUseChamber[3])
                    chamberName.Items.Add("Chamber 4");
                if ((Program.ControlCenter.GroupList[4].ChamberState != PfxControl.ChamberState.ALM) && Program.CanUseChamber[4])
                    chamberName.Items.Add("Chamber 5");
                if ((Program.ControlCenter.GroupList[5].ChamberState != PfxControl.ChamberState.ALM) && Program.CanUseChamber[5])
                    chamberName.Items.Add("Chamber 6");
                if ((Program.ControlCenter.GroupList[6].ChamberState != PfxControl.ChamberState.ALM) && Program.CanUseChamber[6])
                    chamberName.Items.Add("Chamber 7");

                // Change combobox
                gridStartFrame.Columns.RemoveAt(5);
                // Inserting at the same index keeps the column order that the index-based code in
                // this class relies on.
                gridStartFrame.Columns.Insert(5, chamberName);
                // The new column has no name until this one is given.
                gridStartFrame.Columns[5].Name = "ChamberCombo";
            }

            // set color & align
            for (int i = 0; i < gridStartFrame.ColumnCount; i++)
            {
                // set background color
                if (i <= 1)     // columns 0 and 1 use the control colour
                {
                    // Columns 0 and 1 are Select and Channel Name in resize_gridStart.
                    gridStartFrame.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                }
                else            // other columns are white
                {
                    gridStartFrame.Columns[i].DefaultCellStyle.BackColor = Color.White;
                }
                // text is black
                gridStartFrame.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                // Selected cells get a pale yellow background with black text, so the selection
                // does not hide the content.
                gridStartFrame.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(0xFF, 0xFF, 0xB3);
                gridStartFrame.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                // set align center
                gridStartFrame.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gridStartFrame.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Turning off sorting keeps grid rows in the same order as _ChListStartGrid.
                gridStartFrame.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // change width
            gridStartFrame.Columns[5].Width = 100;   // chamber name
            // set align center
            gridStartFrame.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // This overrides the loop's centred cell alignment for the chamber column only, while
            // its header stays centred.
            gridStartFrame.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // against header text.browse
            gridStartFrame.Columns[3].HeaderText = msgtxt.FS_BROWSE;
        }

        public PfxControl.clStartSet[] GetStartSet()
        {
            // The array itself is returned, so callers share and can change the same startSet
            // entries.
            return startSet;
        }
    }
}
