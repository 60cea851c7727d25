/*
 * Builds the main viewer window and moves a loaded test file between the shared graph controller,
 * the pane controls and the grids. The constructor creates one WaveDispAreaController (_gcc), the
 * dialogs and the five graph panes, and registers each pane with
 * Program.GraphViewerGraphController so they all receive its GraphEvent notifications. subOpen
 * pushes the already assigned lifeData into the controller, wave memory, tree and grids and then
 * raises Open; subClose undoes this and raises Close. gridInfo is a fixed 25-row label/value table
 * filled by generalItems and DrawGenCondition, emptied by ClearCondition and read back by the
 * GetInfo methods for printing. Overlap drawing runs from the dialog through _gcc to a background
 * worker that redraws the current pane, while the overlap grid handlers edit OverLapInfo items in
 * bsOverLap and notify observers.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;

using BxGraphViewer.Life;


using ResultModel;

using ConditionModel;
using SpecInfo;

using System.Xml.Serialization;

namespace BxGraphViewer
{
    public partial class FormGraphViewer : Form, IGVObserver
    {


        /// <summary>
        /// A new identifier is generated for every form instance when it is constructed.
        /// </summary>
        Guid m_GUI = Guid.NewGuid();

        /// <summary>
        /// The three lists are filled in the constructor with five entries each, in matching order,
        /// and the same instances are handed to printDocument.SetPrintSetting, so their order must
        /// stay aligned.
        /// </summary>
        List<IUiProfilePain> listProfilePain = new List<IUiProfilePain>();
        List<BindingSource> listTextPain = new List<BindingSource>();
        List<DataGridView> listTextPainColum = new List<DataGridView>();

        private readonly Size SNAPSHOT_SIZE = new Size(800, 600);

        /// <summary>
        /// Holds the DataGridViewRow objects of gridInfo; DrawGenCondition and ClearCondition
        /// rebuild it, and it is the first entry of listTextPain used for printing.
        /// </summary>
        BindingSource bsInfomation = new BindingSource();

        public FormGraphViewer()
        {
            // The mediator is created before the designer code and is later shared by
            // FormProfileCustom, FormLifeOverLap and the profile custom link.
            m_XAxisMediator = new XAxisMediator();
            InitializeComponent();
            // Mono binds a grid's columns only when its DataSource is set outside BeginInit/EndInit,
            // so the grids bound in InitializeComponent are bound once more here.
            foreach (DataGridView grid in new DataGridView[] { gridCondition, gridResult, GridOverLap, gridComment, dataGridLife })
            {
                object source = grid.DataSource;
                grid.DataSource = null;
                grid.DataSource = source;
            }

            // Either maximizes the window or restores the saved size and location; the saved
            // values are used only when the maximize setting is false.
            if (Properties.Settings.Default.Mixmaize)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                Size = Properties.Settings.Default.Size;
                Location = Properties.Settings.Default.Location;
            }

            // Directory.CreateDirectory also creates any missing parent folders of spAppData.
            if (!Directory.Exists(spAppData))
            {
                Directory.CreateDirectory(spAppData);
            }

            // Double buffering together with user painting and painting only in WM_PAINT reduces
            // flicker when the graph panes repaint.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // CommonSetting must be loaded before init_TextInfo runs, because generalItems builds
            // the volume and mass labels from Program.CommonSetting.Volume and Mass.
            Program.CommonSetting = SpecInfo.CommonSetting.ReadCommonSettingInfo();
            // _gcc is assigned here, after InitializeComponent, so grid events raised earlier find
            // it still null; GridOverLap_CellValueChanged checks for this.
            Program.GraphViewerGraphController.GraphContorolCenter = _gcc = new WaveDispAreaController(bsOverLap, bsB3kResult);

            // init_TextInfo gives gridInfo its 25 rows; DrawGenCondition and ClearCondition later
            // address those rows by fixed index.
            init_TextInfo();
            init_TextCondition();
            init_TextData();
            Init_gridCell();
            Init_gridHSMON();

            // The loaded UserDefineInfo goes into FormProfileCustom, and every pane and dialog
            // below reads it back through Program.tmProfileCustom.UserDefineInfo, so this form
            // must be created before them.
            UserDefineInfo userDefineInfo = Load_LastSettings();

            fmOverLap = new FormOverLap();
            fmXAxis = new FormXAxis();
            fmYAxis = new FormYAxis();
            fmEff = new FormEfficient();
            fmPrt = new FormPrintSetting();
            Program.tmProfileCustom = new FormProfileCustom(userDefineInfo, m_XAxisMediator);
            printDocument = new PrintDocumentForBPC3000();
            fmLife = new FormLifeOverLap(m_XAxisMediator);
            fmOverall = new FormOverallPainCustom();

            // The form registers itself before the panes, so it is the first observer added to the
            // controller.
            Program.GraphViewerGraphController.AddObserver(this);

            // Each pane is created the same way: built on the shared _gcc where it takes one,
            // docked to fill its host, added to its tab or panel and registered as an observer.
            uiAll = new UiAll(_gcc);
            uiAll.Dock = DockStyle.Fill;
            spAll.Panel1.Controls.Add(uiAll);
            Program.GraphViewerGraphController.AddObserver(uiAll);

            uiProfile = new UiProfile(_gcc);
            uiProfile.Dock = DockStyle.Fill;
            tabProfile.Controls.Add(uiProfile);
            Program.GraphViewerGraphController.AddObserver(uiProfile);
            // Only the profile pane starts as the current tab; the overlap worker and its
            // completion handler act only on panes whose IsCurrentTab is true.
            uiProfile.IsCurrentTab = true;
            // The profile-style panes share one context menu, cmProfile.
            uiProfile.ContextMenuStrip = cmProfile;

            ui2Profile = new Ui2Profile(_gcc);
            ui2Profile.Dock = DockStyle.Fill;
            tab2Profile.Controls.Add(ui2Profile);
            Program.GraphViewerGraphController.AddObserver(ui2Profile);
            ui2Profile.ContextMenuStrip = cmProfile;

            uiLife = new UiLife2();
            uiLife.Dock = DockStyle.Fill;
            tabLife.Controls.Add(uiLife);
            Program.GraphViewerGraphController.AddObserver(uiLife);
            uiLife.ContextMenuStrip = cmProfile;
            // The life dialog shares the same UserDefineInfo instance, and is published through
            // Program.fmLife so other code can reach it.
            fmLife.UserDefineInfo = Program.tmProfileCustom.UserDefineInfo;
            uiLife.FormLifeOverLap = fmLife;
            Program.fmLife = fmLife;
            m_XAxisMediator.FormProfileCustom = Program.tmProfileCustom;

            uiVI = new IVChar.UiIV2(_gcc);
            uiVI.Dock = DockStyle.Fill;
            tabVI.Controls.Add(uiVI);
            Program.GraphViewerGraphController.AddObserver(uiVI);
            uiVI.ContextMenuStrip = cmProfile;

            uiEfficient = new UiEfficient2();
            uiEfficient.Dock = DockStyle.Fill;
            uiEfficient.ContextMenuStrip = cmProfile;
            tabEfficient.Controls.Add(uiEfficient);
            Program.GraphViewerGraphController.AddObserver(uiEfficient);
            // The efficiency dialog likewise shares UserDefineInfo and is published through
            // Program.fmEff, which GetEffAxisData and subOpen use.
            fmEff.UserDefineInfo = Program.tmProfileCustom.UserDefineInfo;
            uiEfficient.FormEfficient = fmEff;
            Program.fmEff = fmEff;

            // Both profile panes bind to the same comment binding source, so a comment edit
            // appears on both.
            uiProfile.SetBindingSource(bsComment, null, null, null);
            ui2Profile.SetBindingSource(bsComment, null, null, null);

            // Pane order here is profile, second profile, life, VI, efficiency; it must match
            // listTextPain and listTextPainColum entry by entry.
            listProfilePain.Add(uiProfile);
            listProfilePain.Add(ui2Profile);
            listProfilePain.Add(uiLife);
            listProfilePain.Add(uiVI);
            listProfilePain.Add(uiEfficient);

            listTextPain.Add(bsInfomation);
            listTextPain.Add(bsCondition);
            // The third and fourth slots have no binding source; their grids, gridData and
            // gridCell, are still supplied in the same positions of listTextPainColum.
            listTextPain.Add(null);
            listTextPain.Add(null);
            listTextPain.Add(bsB3kResult);

            listTextPainColum.Add(gridInfo);
            listTextPainColum.Add(gridCondition);
            listTextPainColum.Add(gridData);
            listTextPainColum.Add(gridCell);
            listTextPainColum.Add(gridResult);

            InitFormInfo();
            InitGraphCustom();
            SetUpUserDefInfo();

            // TabNo 0 and 1 tell the two profile plots apart; the overlap worker passes the
            // selected tab index to DrawLayerForOverLap in the same role.
            ui2Profile.Plot.TabNo = 1;
            uiProfile.Plot.TabNo = 0;

            // At startup the controller is initialized with no life data; subOpen calls Init again
            // with the loaded file.
            Program.GraphViewerGraphController.Init(Program.tmProfileCustom.UserDefineInfo, null);
            InitRecentFile();
            Program.GraphViewerGraphController.BindingSourceLife = bsLife;
            Program.fmOverall = fmOverall;
            // The print document keeps the three parallel lists built above, so later changes to
            // their contents show up when printing.
            printDocument.SetPrintSetting(fmPrt, listProfilePain, listTextPain, listTextPainColum);
            Program.GraphViewerGraphController.CreateGraphCustomData(Program.tmProfileCustom.UserDefineInfo.Custom);

            // Environment.GetCommandLineArgs returns the program path as element 0, followed by
            // any arguments.
            command = Environment.GetCommandLineArgs();
            jump = new JumpAB(this);
            // Five slots, one per pane in listProfilePain order; every element stays null until
            // assigned elsewhere.
            backupSelectedGraphColumnList = new List<MelmeVo.SelectedColumn>[5];
        }

        /// <summary>
        /// Hands the same UserDefineInfo reference to all five panes; because they only keep the
        /// reference, a replaced UserDefineInfo reaches them only after this runs again.
        /// </summary>
        public void SetUpUserDefInfo()
        {
            ui2Profile.UserDefInfo = Program.tmProfileCustom.UserDefineInfo;
            uiProfile.UserDefInfo = Program.tmProfileCustom.UserDefineInfo;
            uiLife.UserDefInfo = Program.tmProfileCustom.UserDefineInfo;
            uiVI.UserDefInfo = Program.tmProfileCustom.UserDefineInfo;
            uiEfficient.UserDefInfo = Program.tmProfileCustom.UserDefineInfo;
        }

        /// <summary>
        /// Redraws the comments whenever the user leaves a row of gridComment, so finished edits
        /// show on the graphs.
        /// </summary>
        private void gridComment_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            ReDrawComment();
        }

        /// <summary>
        /// Saves settings before opening the dialog; the toolbar buttons and the pane are refreshed
        /// whatever the dialog result, and DoEvents lets the pending repaint run at once.
        /// </summary>
        private void efficientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
            fmEff.SetItem();
            fmEff.ShowDialog();
            uiEfficient.SetToolStripBottun();
            uiEfficient.Refresh2();
            Application.DoEvents();
        }

        /// <summary>
        /// The colors are copied and observers notified only while a file is loaded; with no
        /// lifeData, the dialog only updates what it stores itself.
        /// </summary>
        private void menuToolOption_Click(object sender, EventArgs e)
        {
            fmOverall.ShowDialog();
            if (lifeData != null)
            {
                Program.tmProfileCustom.UserDefineInfo.Custom.AxisColor = Properties.Settings.Default.AxisColor;
                Program.tmProfileCustom.UserDefineInfo.Custom.GridColor = Properties.Settings.Default.ScaleColor;
                Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.FormAllPainCust));
            }
        }

        private void overLapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OverLapDialogControll();
        }

        /// <summary>
        /// Unlike the menu entry, the toolbar button saves settings before showing the overlap
        /// dialog.
        /// </summary>
        private void cmdOver_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
            OverLapDialogControll();
        }

        /// <summary>
        /// On OK the wave memory is backed up and the chosen counts are queued in _gcc; the second
        /// profile tab (index 1) uses the two-list AddOverLap2, and every other tab uses
        /// AddOverLap. Cancel does nothing.
        /// </summary>
        private void OverLapDialogControll()
        {
            fmOverLap.SetItem();
            DialogResult result = fmOverLap.ShowDialog();
            if (result == DialogResult.OK)
            {
                Program.GraphViewerGraphController.BackupWaveMemory();

                List<int> countNoList = fmOverLap.CountNoList;
                List<int> countNoListFirst = fmOverLap.CountNoList2A;
                List<int> countNoListSecond = fmOverLap.CountNoList2A;

                // Value is reset before the range so it stays inside it; with three counts
                // selected, the bar runs 0 to 3.
                tsProgress.Value = 0;
                tsProgress.Minimum = 0;
                tsProgress.Maximum = countNoList.Count;

                if (tabProfilePain.SelectedIndex == 1)
                {
                    Program.GraphViewerGraphController.GraphContorolCenter.AddOverLap2(countNoListFirst, countNoListSecond, tsProgress);
                }
                else
                {
                    Program.GraphViewerGraphController.GraphContorolCenter.AddOverLap(countNoList, tsProgress);
                }

                // The selected tab index is stored before the worker starts because DoWork reads
                // it on a background thread. RunWorkerAsync throws InvalidOperationException if
                // the previous overlap drawing is still running.
                m_TabNo = tabProfilePain.SelectedIndex;
                bgWorkerOverLap.RunWorkerAsync();
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Runs on a thread pool thread. Only the first pane marked as the current tab is drawn:
        /// its layer is backed up, then DrawLayerForOverLap is called until it returns false,
        /// pausing 10 ms between calls. An exception ends the loop and the worker still completes.
        /// </summary>
        private void bgWorkerOverLap_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (UiProfilePain pain in listProfilePain)
            {
                if (pain.IsCurrentTab)
                {
                    pain.SetBuckupLayer();
                    try
                    {
                        while (pain.DrawLayerForOverLap(m_TabNo))
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends. It restores paint handling on every current-tab
        /// pane and resets the progress bar.
        /// </summary>
        private void bgWorkerOverLap_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (IUiProfilePain pain in listProfilePain)
            {
                if (pain.IsCurrentTab)
                {
                    pain.SetPaintPictureEvent();
                }
            }
            tsProgress.Value = 0;
        }

        /// <summary>
        /// The life dialog is seeded with the profile overlap list; after it closes, whatever the
        /// result, observers receive LifeDataUpDate and the life toolbar is refreshed.
        /// </summary>
        private void menuDataAnalyze_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
            fmLife.SetItem(_gcc.WaveMemory.OverLapInfosProfile);
            fmLife.ShowDialog();
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.LifeDataUpDate, GVElement.FormLife));
            uiLife.SetToolStripBottun();
        }

        /// <summary>
        /// Does nothing when no file is open. The grids and gridInfo are cleared before lifeData is
        /// disposed, so no binding still points into disposed data.
        /// </summary>
        private void subClose()
        {
            if (lifeData == null)
            {
                return;
            }

            ClearCondition(bsInfomation);
            bsCondition.Clear();
            gridData.DataSource = null;
            gridCell.DataSource = null;
            gridHSMON.DataSource = null;
            CloseToolButton();

            lifeData.Dispose();
            lifeData = null;
            Program.GraphViewerGraphController.LifeData = null;
            CloseTree();

            // Count, wave memory and the cached Y-axis scales are reset before the Close event, so
            // observers already see the empty state when they react.
            Program.GraphViewerGraphController.MaxCount = 0;
            Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.CloseMemory();
            Program.GraphViewerGraphController.ClearMaxScaleOfYAxisList();
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.Close, GVElement.MainForm));
        }

        /// <summary>
        /// Requires lifeData to be assigned before the call, since it is used without a null check.
        /// The user settings are copied first so GraphDataCreator and the controller start from the
        /// current custom settings.
        /// </summary>
        private void subOpen()
        {
            Program.tmProfileCustom.CopyToUserDef();
            Program.GraphViewerGraphController.GraphDataCreator.Info = Program.tmProfileCustom.UserDefineInfo;
            // Switches to the first profile tab and lets the tab change be processed before the
            // heavy loading starts.
            tabProfilePain.SelectedIndex = 0;
            Application.DoEvents();

            // Units are applied to the condition before any of its values are shown or drawn.
            lifeData.condition.SetUnit(Program.CommonSetting.bPowCapa, Program.CommonSetting.bVolume, Program.CommonSetting.bMass);

            // Only the first result file feeds the profile, option board and monitor grids.
            B3kResultFile resultFile = lifeData.GetResultData(0);
            resultFile.SetBindinSourceProfileData(gridData); resultFile.SetBindinSourceOptionBaod(gridCell); resultFile.SetBindinSourceHSMon(gridHSMON);
            resultFile.ReadMonData();

            // The display range is set on lifeData before the controller is initialized with it.
            lifeData.SetMinMaxRange(Program.tmProfileCustom.Range);
            Program.GraphViewerGraphController.Init(Program.tmProfileCustom.UserDefineInfo, lifeData);

            // InitTree returns the highest count, which sizes both the controller and the wave
            // memory before observers receive Open.
            int maxCount = InitTree(lifeData);
            tsProgress.Value = 9;

            Program.GraphViewerGraphController.MaxCount = maxCount;
            Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.InitMemory(maxCount);
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.Open, GVElement.MainForm));

            DrawGenCondition(bsInfomation);
            TextConditionSetData();

            // Moves the bar to full (10) for 100 ms and then back to 0 to show that loading has
            // finished.
            tsProgress.Value = 0;
            tsProgress.Value = 10;
            System.Threading.Thread.Sleep(100);
            tsProgress.Value = 0;

            InitToolButton();

            // Nominal mass and capacity from the file's condition are copied into the
            // profile-custom dialog and the efficiency dialog.
            Program.tmProfileCustom.Mass = lifeData.condition.general.nominal.sMass;
            Program.tmProfileCustom.Capa = lifeData.condition.general.nominal.sCapacity;
            Program.fmEff.Mass = lifeData.condition.general.nominal.sMass;
            Program.fmEff.Capa = lifeData.condition.general.nominal.sVolume;
            MonDataLight.SocUnit = Program.fmOverall.SocUnit;

            // The profile pane's A/B state is refreshed and the profile custom settings applied
            // last, once all data is in place.
            uiProfile.ABMouseUp();
            Program.tmProfileCustom.DoProfileCustom();
        }

        /// <summary>
        /// Normal and selected colors are the same, so a selection is not highlighted. Sorting is
        /// switched off because rows are addressed by fixed index.
        /// </summary>
        private void init_TextInfo()
        {
            for (int index = 0; index < gridInfo.ColumnCount; index++)
            {
                gridInfo.Columns[index].DefaultCellStyle.BackColor = Color.White;
                gridInfo.Columns[index].DefaultCellStyle.ForeColor = Color.Black;
                gridInfo.Columns[index].DefaultCellStyle.SelectionBackColor = Color.White;
                gridInfo.Columns[index].DefaultCellStyle.SelectionForeColor = Color.Black;
                gridInfo.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // 25 rows are created; generalItems labels rows 0 to 23, so row 24 stays blank.
            gridInfo.RowCount = 25;
            resize_gridInfo();
            generalItems();
        }
        /// <summary>
        /// Column 0 is fixed at 100 px and column 1 takes the rest minus 20; for a 420 px wide
        /// grid, column 1 is 300 px.
        /// </summary>
        public void resize_gridInfo()
        {
            int size = gridInfo.Width - 20;
            gridInfo.Columns[0].Width = 100;
            gridInfo.Columns[1].Width = size - 100;
        }
        /// <summary>
        /// Writes each label into column 0 and marks heading rows; those rows (0, 2, 8, 13, 18, 20)
        /// are shaded light cyan, and all others, including the blank row 24, are ivory. Requires
        /// at least 24 rows, so it runs after RowCount is set.
        /// </summary>
        public void generalItems()
        {
            //条件の見出しを表示
            DataGridView dgv = gridInfo;
            bool[] isPaintColored = new bool[dgv.RowCount];
            int row = 0;

            dgv.Rows[row].Cells[0].Value = msgtxt.ST_CONDITION_FILENALE;
            isPaintColored[row++]  = true;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_FILE_NAME;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_COMMENT;
            isPaintColored[row++]  = true;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_PROJECTNAME;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_DATE;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_OPERATOR;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_BATTERY_TYPE;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_NOTE;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_NOMINAL_VALUE;
            isPaintColored[row++] = true;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_CAPACITY;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_VOLTAGE;
            isPaintColored[row++] = false;
            
            // Volume and mass labels carry the unit from CommonSetting, for example the volume
            // label followed by the unit in brackets.
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_VOLUME + "[" + Program.CommonSetting.Volume + "]";
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_MASS + "[" + Program.CommonSetting.Mass + "]";
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_DUT_PROTECTION;
            isPaintColored[row++] = true;
            
            dgv.Rows[row].Cells[0].Value = "  OVP [V]";
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = "  UVP [V]";
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = "  OAH [%]";
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = "  OTP [°C]";
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_MODULE_SETTING;
            isPaintColored[row++] = true;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_DUT_CONFIRM_COMBINE;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_LIFE_JUDGMENT;
            isPaintColored[row++] = true;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_LIFE_JUDGMENT_EN;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_CAPACITY_RATIO;
            isPaintColored[row++] = false;
            
            dgv.Rows[row].Cells[0].Value = msgtxt.ST_JUDGMENT_COUNT;
            isPaintColored[row++] = false;

            // isPaintColored has one entry per row, so rows after the last label keep false.
            for (row = 0; row < dgv.RowCount; row++)
            {
                if (isPaintColored[row])
                {
                    dgv.Rows[row].DefaultCellStyle.BackColor = Color.LightCyan;
                    dgv.Rows[row].DefaultCellStyle.SelectionBackColor = Color.LightCyan;
                }
                else
                {
                    dgv.Rows[row].DefaultCellStyle.BackColor = Color.Ivory;
                    dgv.Rows[row].DefaultCellStyle.SelectionBackColor = Color.Ivory;
                }
            }
        }
        //条件の表示
        private void DrawGenCondition(BindingSource bs)
        {
            DataGridView dgv = gridInfo;
            Condition _condition = Program.GraphViewerGraphController.LifeData.condition;

            if (_condition != null)
            {
                dgv.Rows[1].Cells[1].Value = _condition.FullPath;
                dgv.Rows[3].Cells[1].Value = _condition.general.comment.ProjectName;
                dgv.Rows[4].Cells[1].Value = _condition.general.comment.Date;
                dgv.Rows[5].Cells[1].Value = _condition.general.comment.Operator;
                dgv.Rows[6].Cells[1].Value = _condition.general.comment.BatteryType;
                dgv.Rows[7].Cells[1].Value = _condition.general.comment.Memo;
                dgv.Rows[9].Cells[1].Value = _condition.general.nominal.sCapacity;
                dgv.Rows[10].Cells[1].Value = _condition.general.nominal.sVoltage;
                // Row 11 is labelled volume and row 12 mass, so sVolume is written to row 11 and
                // sMass to row 12.
                dgv.Rows[11].Cells[1].Value = _condition.general.nominal.sVolume;
                dgv.Rows[12].Cells[1].Value = _condition.general.nominal.sMass;
                dgv.Rows[14].Cells[1].Value = _condition.btProtectionAndOptions.OVP.ProtectValue;
                dgv.Rows[15].Cells[1].Value = _condition.btProtectionAndOptions.UVP.ProtectValue;
                dgv.Rows[16].Cells[1].Value = _condition.btProtectionAndOptions.OAH.ProtectValue;
                dgv.Rows[17].Cells[1].Value = _condition.btProtectionAndOptions.OTP.ProtectValue;
                dgv.Rows[19].Cells[1].Value = _condition.btProtectionAndOptions.module.kiDUTConfirmCombine.Text;
                dgv.Rows[21].Cells[1].Value = _condition.general.lifeJudgement.kiLifeJudgementOn.Text;
                dgv.Rows[22].Cells[1].Value = _condition.general.lifeJudgement.kiCapacityRatio.Text;
                dgv.Rows[23].Cells[1].Value = _condition.general.lifeJudgement.kiJudgeCount.Text;
            }

            bs.Clear();

            // bs holds the row objects themselves, so later cell edits show through without
            // another refill.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                bs.Add(dgv.Rows[i]);
            }
        }
        /// <summary>
        /// Clears exactly the 18 value cells that DrawGenCondition fills, keeping the labels, then
        /// rebuilds bs; both methods must list the same rows.
        /// </summary>
        private void ClearCondition(BindingSource bs)
        {
            DataGridView dgv = gridInfo;

            dgv.Rows[1].Cells[1].Value = null;
            dgv.Rows[3].Cells[1].Value = null;
            dgv.Rows[4].Cells[1].Value =  null;
            dgv.Rows[5].Cells[1].Value = null;
            dgv.Rows[6].Cells[1].Value = null;
            dgv.Rows[7].Cells[1].Value = null;
            dgv.Rows[9].Cells[1].Value = null;
            dgv.Rows[10].Cells[1].Value = null;
            dgv.Rows[11].Cells[1].Value = null;
            dgv.Rows[12].Cells[1].Value = null;
            dgv.Rows[14].Cells[1].Value = null;
            dgv.Rows[15].Cells[1].Value = null;
            dgv.Rows[16].Cells[1].Value = null;
            dgv.Rows[17].Cells[1].Value = null;
            dgv.Rows[19].Cells[1].Value = null;
            dgv.Rows[21].Cells[1].Value = null;
            dgv.Rows[22].Cells[1].Value = null;
            dgv.Rows[23].Cells[1].Value = null;

            bs.Clear();

            for (int i = 0; i < dgv.RowCount; i++)
            {
                bs.Add(dgv.Rows[i]);
            }
        }

        //印刷のテーブルの見出しを作る
        public List<string> GetInfoHead()
        {
            List<string> VarietyList = new List<string>();

            VarietyList.Add(msgtxt.ST_FILE_NAME);//= "ファイル名"
            VarietyList.Add(msgtxt.ST_PROJECTNAME);//= "試験プロジェクト名"
            VarietyList.Add(msgtxt.ST_OPERATOR);//= "オペレーター"
            VarietyList.Add(msgtxt.ST_COMMENT);//= "コメント"
            VarietyList.Add(msgtxt.ST_SEQ_NAME);//= "シーケンス名"
            VarietyList.Add(msgtxt.ST_PROFILE);//= "プロフィール"
            VarietyList.Add(msgtxt.ST_NOTE);//= "備考"

            return VarietyList;
        }
        /// <summary>
        /// Four header texts that line up with the four values returned by GetInfoData.
        /// </summary>
        public List<string> GetInfoLifeHead()
        {
            List<string> VarietyList = new List<string>();

            VarietyList.Add(msgtxt.ST_FILE_NAME);//= "ファイル名"
            VarietyList.Add(msgtxt.ST_PROJECTNAME);//= "試験プロジェクト名"
            VarietyList.Add(msgtxt.ST_OPERATOR);//= "オペレーター"
            VarietyList.Add(msgtxt.ST_COMMENT);//= "コメント"

            return VarietyList;

        }
        /// <summary>
        /// Reads column 1 of rows 1, 3, 5 and 7: full path, project name, operator and the memo
        /// text. After ClearCondition these cells give null entries. The cast throws if a cell
        /// holds a non-string value.
        /// </summary>
        public List<string> GetInfoData()
        {
            List<string> VarietyList = new List<string>();
            DataGridView dgv = gridInfo;

            VarietyList.Add((string)dgv.Rows[1].Cells[1].Value);//ファイル名＋ファイルパス
            VarietyList.Add((string)dgv.Rows[3].Cells[1].Value);//プロジェクト名
            VarietyList.Add((string)dgv.Rows[5].Cells[1].Value);//オペレータ
            VarietyList.Add((string)dgv.Rows[7].Cells[1].Value);//コメント

            return VarietyList;
        }

        /// <summary>
        /// Ten header texts for the second profile information table.
        /// </summary>
        public List<string> GetInfoHead2()
        {
            List<string> VarietyList = new List<string>();

            VarietyList.Add(msgtxt.ST_PROFILE_TYPE);//= "プロフィールタイプ"
            VarietyList.Add(msgtxt.FS_CYCLE);//= "サイクル数"
            VarietyList.Add(msgtxt.ST_REPEAT);//= "繰り返し数"
            VarietyList.Add(msgtxt.FS_BATTERY);//= "電池番号"
            VarietyList.Add(msgtxt.ST_NOMINAL_CAPA);//= "定格容量"
            VarietyList.Add(msgtxt.ST_NOMINAL_VOLT);//= "定格電圧"
            VarietyList.Add(msgtxt.ST_VOLUME);//= "体積"
            VarietyList.Add(msgtxt.ST_MASS);//= "質量"
            VarietyList.Add(msgtxt.ST_START_TIME);//= "開始時刻"
            VarietyList.Add(msgtxt.ST_END_TIME);//= "終了時刻"

            return VarietyList;
        }

        /// <summary>
        /// Five header texts for the second life information table.
        /// </summary>
        public List<string> GetInfoLifeHead2()
        {
            List<string> VarietyList = new List<string>();

            VarietyList.Add(msgtxt.FS_BATTERY);//= "電池番号"
            VarietyList.Add(msgtxt.ST_NOMINAL_CAPA);//= "定格容量"
            VarietyList.Add(msgtxt.ST_NOMINAL_VOLT);//= "定格電圧"
            VarietyList.Add(msgtxt.ST_VOLUME);//= "体積"
            VarietyList.Add(msgtxt.ST_MASS);//= "質量"

            return VarietyList;
        }

        /// <summary>
        /// One X and four Y axis headers for the life print table.
        /// </summary>
        public List<string> GetLifeAxisHead()
        {
            List<string> VarietyList = new List<string>();

            VarietyList.Add(msgtxt.ST_XAXIS);//"X軸"
            VarietyList.Add(msgtxt.ST_YAXIS1);//= "Y軸(左側1)"
            VarietyList.Add(msgtxt.ST_YAXIS2);//= "Y軸(左側2)"
            VarietyList.Add(msgtxt.ST_YAXIS3); //= "Y軸(右側1)"
            VarietyList.Add(msgtxt.ST_YAXIS4); //= "Y軸(右側2)"

            return VarietyList;
        }

        /// <summary>
        /// Collects every dataGridLife column header except columns 5 and 13; the continue in the
        /// switch skips to the next loop pass. With 15 columns this returns 13 headers.
        /// </summary>
        public List<string> GetLifeAxisData()
        {
            List<string> VarietyList = new List<string>();

            for (int i = 0; i < dataGridLife.ColumnCount; i++)
            {
               switch (i)
                {
                    case 5:
                        continue;
                    case 13:
                        continue;
                }
                
                VarietyList.Add(dataGridLife.Columns[i].HeaderText);
            }

            return VarietyList;
        }

        /// <summary>
        /// Three headers that pair with the three values from GetEffAxisData.
        /// </summary>
        public List<string> GetEffAxisHead()
        {
            List<string> VarietyList = new List<string>();

            VarietyList.Add(msgtxt.ST_XAXIS);//"X軸"
            VarietyList.Add(msgtxt.ST_YAXIS1);
            VarietyList.Add(msgtxt.ST_YAXIS2);

            return VarietyList;
        }


        /// <summary>
        /// Takes the first three entries of fmEff.GetItems, which must return at least three items
        /// or indexing throws.
        /// </summary>
        public List<string> GetEffAxisData()
        {
            List<string> VarietyList = new List<string>();

            string[] items = Program.fmEff.GetItems();

            VarietyList.Add(items[0]);
            VarietyList.Add(items[1]);
            VarietyList.Add(items[2]);

            return VarietyList;
        }

        public UiProfile UiProfile
        {
            get { return uiProfile; }
        }

        public IVChar.UiIV2 UiVI
        {
            get { return uiVI; }
        }

        //フォーム上のタブが何を表示しているか取得する
        public ProfilePainSelectTab ProfilePainSelectTab
        {
            get { return _ProfilePainSelectTab; }
        }

        //プロファイルの重ね書き変更時の動作
        private void GridOverLap_CellContentClick2(object sender, DataGridViewCellEventArgs e)
        {
            OverLapInfo item;

            if (e.ColumnIndex == 4)
            {
                if (colorOverDialog.ShowDialog() == DialogResult.OK)
                {
                    item = (OverLapInfo)bsOverLap[e.RowIndex];
                    item.Color1 = colorOverDialog.Color;
                    ChangeGraphNote(e.RowIndex, item);
                }

            }
            else if (e.ColumnIndex == 6)
            {
                if (colorOverDialog.ShowDialog() == DialogResult.OK)
                {
                    item = (OverLapInfo)bsOverLap[e.RowIndex];
                    item.Color2 = colorOverDialog.Color;
                    ChangeGraphNote(e.RowIndex, item);
                }
            }
            else if (e.ColumnIndex == 8)
            {
                if (colorOverDialog.ShowDialog() == DialogResult.OK)
                {
                    item = (OverLapInfo)bsOverLap[e.RowIndex];
                    item.Color3 = colorOverDialog.Color;
                    ChangeGraphNote(e.RowIndex, item);
                }
            }
            else if (e.ColumnIndex == 10)
            {
                if (colorOverDialog.ShowDialog() == DialogResult.OK)
                {
                    item = (OverLapInfo)bsOverLap[e.RowIndex];
                    item.Color4 = colorOverDialog.Color;
                    ChangeGraphNote(e.RowIndex, item);
                }
            }
            Refresh();
        }


        //全てのプロファイルにチェックマークを入れる
        private void checkAllWaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OverLapInfo item;
            for (int i = 0; i < bsOverLap.Count; i++)
            {
                item = (OverLapInfo)bsOverLap[i];
                item.EnableWave = true;
            }
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.FormOverLap));
            Refresh();
        }
        //全てのプロファイルからチェックマークをとる
        private void unCheckAllWaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OverLapInfo item;
            for (int i = 0; i < bsOverLap.Count; i++)
            {
                item = (OverLapInfo)bsOverLap[i];
                item.EnableWave = false;
            }
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.FormOverLap));
            Refresh();
        }
        //全てのプロファイルにたいする備考にチェックマークを入れる
        private void checkAllNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OverLapInfo item;
            for (int i = 0; i < bsOverLap.Count; i++)
            {
                item = (OverLapInfo)bsOverLap[i];
                item.EnableNote = true;
            }
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.FormOverLap));
            Refresh();
        }
        //全てのプロファイルにたいする備考にチェックマークを外す
        private void unCHeckAllNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OverLapInfo item;
            for (int i = 0; i < bsOverLap.Count; i++)
            {
                item = (OverLapInfo)bsOverLap[i];
                item.EnableNote = false;
            }
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.UpDate, GVElement.FormOverLap));
            Refresh();
        }

        //表示しているプロファイルを選択し、右クリックでプロファイルを削除する
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GridOverLap.RowCount; i++)
            {
                if (GridOverLap.Rows[i].Selected)
                {
                    _gcc.ClearOverLapProfile(i);
                    return;
                }
            }
        }
        //プロファイルをすべて削除


        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _gcc.ClearOverLapProfile();
        }


        /// <summary>
        /// Columns 0 and 1 hold the wave and note flags. Committing at once makes CellValueChanged
        /// fire on the click itself; a checkbox cell otherwise reports its change only after the
        /// cell is left.
        /// </summary>
        private void GridOverLap_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            Point celladdress = GridOverLap.CurrentCellAddress;
            if (celladdress.X == 0 || 1 == GridOverLap.CurrentCellAddress.X)
            {
                if (GridOverLap.IsCurrentCellDirty)
                {
                    GridOverLap.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        //プロファイルの重ね書き表示オン、オフ、備考チェック
        private void GridOverLap_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_gcc == null)
            {
                return;
            }

            OverLapInfo item;
            //表示チェック
            if (e.ColumnIndex == 0)
            {
                item = (OverLapInfo)bsOverLap[e.RowIndex];
                if (!item.EnableWave)
                {
                    item.EnableNote = false;
                    ChangeEnabledNote(e.RowIndex, false);
                }
                ChangeEnabledWave(e.RowIndex, item.EnableWave);
            }
                //備考チェック
            else if (e.ColumnIndex == 1)
            {
                item = (OverLapInfo)bsOverLap[e.RowIndex];
                ChangeEnabledNote(e.RowIndex, item.EnableNote);
                if (item.EnableNote)
                {
                    item.EnableWave = true;
                    ChangeEnabledWave(e.RowIndex, true);
                }

            }
            else if (e.ColumnIndex == 3 || e.ColumnIndex == 5 || e.ColumnIndex == 7)
            {
                item = (OverLapInfo)bsOverLap[e.RowIndex];
                ChangeGraphNote(e.RowIndex, item);
            }
        }
    }
}
