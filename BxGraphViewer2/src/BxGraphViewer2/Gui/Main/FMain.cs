/*
 * Main window that turns menu commands into calls on the shared service object Program.Svc and
 * reacts to the events the service raises back. On load it restores window geometry, registers
 * itself as an observer, hands the service to the three panes, initializes the service and then
 * opens a file given on the command line. Menu handlers show a dialog and, only on OK, pass its
 * result to the service. OnEvent then enables or disables menus, hides the window around dialogs
 * and slow work, and refreshes the status strip through SetProgress. The recent-file submenu is
 * rebuilt from the settings history after each open and each settings change.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BxGraphViewer2.Gui.Analysis;
using BxGraphViewer2.Gui.Other;
using BxGraphViewer2.Gui.Settings;
using BxGraphViewer2.Properties;
using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.Svc.Settings;

namespace BxGraphViewer2.Gui.Main
{
    public partial class FMain : Form, IFMain, IGVObserver
    {
        /// <summary>
        /// Progress window that exists only between StartSlowProcessing and EndSlowProcessing; it
        /// is null at all other times.
        /// </summary>
        private FProcWorker _Worker;
        /// <summary>
        /// Both analysis dialogs are created once and reused on every menu click, so values entered
        /// in them stay there between openings.
        /// </summary>
        private FLifeAnalysis _LifeAnalysis = new FLifeAnalysis();
        private FIvAnalysis _IvAnalysis = new FIvAnalysis();

        public FMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the observer is registered and the panes are initialized before Svc.Init,
        /// so the Init event already reaches them and this form. The command line is handled last,
        /// once the service is ready.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Stops the designer from touching Program.Svc when it loads the form.
            if (DesignMode)
            {
                return;
            }

            Program.Svc.Settings.WindowSettings.SetToForm(this);
            Program.Svc.AddObserver(this);

            UpdateResentFile();

            this.uAllPane.Init(Program.Svc);
            this.uSettingDisplayPane.Init(Program.Svc);
            this.uProfilePane.Init(Program.Svc);

            Program.Svc.Init();
            Program.Svc.UpdateMainProgress(msgtxt.ST_MAIN_WAIT, 0, 0, 0);
            Program.Logger.Debug("<<Initialize Completed>>");

            CommandLineProc();
        }

        private void Form1_FormClosing(
            object sender, FormClosingEventArgs e)
        {
            // Window geometry goes into the settings object before the service is ended.
            Program.Svc.Settings.WindowSettings.SetFromForm(this);
            Program.Svc.End();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current file open; on OK the current file is closed
            // before the new one is opened.
            DialogResult result = openBPCL3.ShowDialog();
            if (result == DialogResult.OK)
            {
                Program.Svc.Close();
                Program.Svc.Open(openBPCL3.FileName, uSettingDisplayPane.SequenceTree);
                UpdateResentFile();
            }

            return;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.Svc.Close();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.Svc.PrintShortcut();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared handler for the history items. The item's Text is used as the path to open, so
        /// history entries must hold the full file path as their text.
        /// </summary>
        private void nowItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;

            Program.Svc.Close();
            Program.Svc.Open(tsmi.Text, uSettingDisplayPane.SequenceTree);

            UpdateResentFile();
        }

        private void overlapToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // A fresh overlap dialog is made on each use and disposed afterwards; the service only
            // receives its CycleList on OK.
            FOverlap overlap = new FOverlap();
            overlap.Init(Program.Svc);

            if (overlap.ShowDialog() == DialogResult.OK)
            {
                Program.Svc.CreateOverlap(overlap.CycleList);
            }

            overlap.Dispose();
            overlap = null;
        }

        private void analysisOfIVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Init runs on every click so the reused dialog reflects the current service state.
            this._IvAnalysis.Init(Program.Svc);
            
            if (DialogResult.OK == this._IvAnalysis.ShowDialog())
            {
                Program.Svc.SetIv(this._IvAnalysis.IvName);
            }
        }

        /// <summary>
        /// Which SetLife overload is used depends on IsCurrentProject: for the current project only
        /// the name, SQL condition and base cycle are sent, otherwise the dialog's Data, Volume and
        /// Mass are passed as well.
        /// </summary>
        private void analysisOfLifeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._LifeAnalysis.Svc = Program.Svc;
            
            if (DialogResult.OK == this._LifeAnalysis.ShowDialog())
            {
                if (this._LifeAnalysis.IsCurrentProject)
                {
                    Program.Svc.SetLife(
                        this._LifeAnalysis.LifeName,
                        this._LifeAnalysis.CreateSqlLifeOther(),
                        this._LifeAnalysis.BaseCycle);
                }
                else
                {
                    Program.Svc.SetLife(
                        this._LifeAnalysis.LifeName,
                        this._LifeAnalysis.Data,
                        this._LifeAnalysis.CreateSqlLifeOther(),
                        this._LifeAnalysis.Volume,
                        this._LifeAnalysis.Mass,
                        this._LifeAnalysis.BaseCycle);
                }
            }
        }

        private void allPaneSettingsToolStripMenuItem_Click(
            object sender, EventArgs e)
        {
            // The dialog edits a clone, so Cancel leaves the live thumbnail settings untouched;
            // only OK hands the edited copy to the service.
            FThumbnailSettings thumb = new FThumbnailSettings();
            thumb.Settings = (CThumbnailSettings)
                Program.Svc.Settings.ThumbnailSettings.Clone();

            if (DialogResult.OK == thumb.ShowDialog())
            {
                Program.Svc.ChangeThumbnailSettings(thumb.Settings);
            }

            thumb.Dispose();
            thumb = null;
        }

        private void graphSettingsToolStripMenuItem_Click(
            object sender, EventArgs e)
        {
            FGraphSettings gs = new FGraphSettings();
            // Same clone-and-commit pattern as the thumbnail settings.
            gs.Settings = (CGraphSettings)Program.Svc.Settings.GraphSettings.Clone();

            if (DialogResult.OK == gs.ShowDialog())
            {
                 Program.Svc.ChangeGraphSettings(gs.Settings);
            }
        }

        /// <summary>
        /// Replaces the whole settings object with one loaded from the chosen file. The Open event
        /// disables this menu item while a file is open.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = this.openSET.ShowDialog();
            if (DialogResult.OK == result)
            {
                CGVSettings settings = CGVSettings.Load(this.openSET.FileName);
                Program.Svc.ChangeSettings(settings);
            }
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = this.saveSET.ShowDialog();
            if (DialogResult.OK == result)
            {
                CGVSettings.Save(this.saveSET.FileName, Program.Svc.Settings);
            }
        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FAbout ab = new FAbout();
            ab.ShowDialog();
        }

        #region IGVObserver メンバ

        /// <summary>
        /// May be called from a non-UI thread; in that case it re-invokes itself on the UI thread
        /// through Invoke and waits for it to finish.
        /// </summary>
        public void OnEvent(CGVEvent gvEvent)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DOnEvent(this.OnEvent), new object[] { gvEvent });
                return;
            }

            switch (gvEvent.Code)
            {
                // Once a file is open, Close and the Data menu are enabled and Import is locked.
                case GVEventCode.Open:
                    this.closeToolStripMenuItem.Enabled = true;
                    this.dataToolStripMenuItem.Enabled = true;
                    this.importToolStripMenuItem.Enabled = false;
                    break;

                // Init and CloseBefore both put the menus back into the no-file state.
                case GVEventCode.Init:
                case GVEventCode.CloseBefore:
                    this.closeToolStripMenuItem.Enabled = false;
                    this.dataToolStripMenuItem.Enabled = false;
                    this.importToolStripMenuItem.Enabled = true;
                    break;

                case GVEventCode.Close:
                    // Forces a collection after a close, then resets the status strip to the wait
                    // text with all progress values at zero.
                    GC.Collect();
                    Program.Svc.UpdateMainProgress(
                        msgtxt.ST_MAIN_WAIT,
                        0, 0, 0);
                    break;

                // Any selection event locks the whole menu bar until one of the matching
                // Change…After events below unlocks it.
                case GVEventCode.SelectProfileWithThumbnail:
                case GVEventCode.SelectProfileWithTree:
                case GVEventCode.SelectProfileWithResult:
                case GVEventCode.SelectProfileOverlap:
                case GVEventCode.SelectIvOverlap:
                case GVEventCode.SelectLifeOverlap:
                    this.menuStrip.Enabled = false;
                    break;

                case GVEventCode.ChangeProfileAfter:
                case GVEventCode.ChangeProfileOverlapAfter:
                case GVEventCode.ChangeIvOverlapAfter:
                case GVEventCode.ChangeLifeOverlapAfter:
                    this.menuStrip.Enabled = true;
                    break;

                case GVEventCode.ChangeSettings:
                    this.UpdateResentFile();
                    break;

                case GVEventCode.UpdateMainProgress:
                    // The event carries no values; text, progress range and memory are read from
                    // the service's current properties.
                    this.SetProgress(
                        Program.Svc.MainStatus,
                        Program.Svc.DrawProgressMin,
                        Program.Svc.DrawProgressMax,
                        Program.Svc.DrawProgressValue,
                        Program.Svc.MemoryUsed);
                    break;

                case GVEventCode.StartDialogShow:
                    this.Visible = false;
                    break;

                case GVEventCode.EndDialogShow:
                    this.Visible = true;
                    break;

                // The main window is hidden and a modeless worker window bound to the service's
                // Worker is shown instead.
                case GVEventCode.StartSlowProcessing:
                    this.Visible = false;
                    this._Worker = new FProcWorker();
                    _Worker.Init(Program.Svc.Worker);
                    _Worker.Show();
                    break;

                case GVEventCode.EndSlowProcessing:
                    // Closes and disposes the window created at StartSlowProcessing, then shows
                    // the main window again.
                    this._Worker.Close();
                    this._Worker.Dispose();
                    this._Worker = null;
                    this.Visible = true;
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region IFMain メンバ

        /// <summary>
        /// Splitter positions and window placement are exposed through IFMain.
        /// </summary>
        public int AllPaneAndOther
        {
            get
            {
                return splitAllPaneAndOther.SplitterDistance;
            }
            set
            {
                splitAllPaneAndOther.SplitterDistance = value;
            }
        }

        public int TreePaneAndOther
        {
            get
            {
                return splitTreePaneAndOther.SplitterDistance;
            }
            set
            {
                splitTreePaneAndOther.SplitterDistance = value;
            }
        }

        public Point WindowLocation
        {
            get
            {
                return Location;
            }
            set
            {
                Location = value;
            }
        }

        public Size WindowSize
        {
            get
            {
                return Size;
            }

            set
            {
                Size = value;
            }
        }

        /// <summary>
        /// args[0] is the program's own path, so the file to open is expected at index 1, and any
        /// later arguments are ignored. The extension is upper-cased, so "data.bpcl3" gives
        /// ".BPCL3" and matches. The file is opened only when it also exists.
        /// </summary>
        private void CommandLineProc()
        {
            string[] args = Environment.GetCommandLineArgs();
            if (null == args)
            {
                return;
            }

            const int CMD_INDEX_OPEN = 1;
            // When only the program path is present, Length is 1 and 1 >= 1 returns.
            if (CMD_INDEX_OPEN >= args.Length)
            {
                return;
            }

            Program.Logger.Debug(string.Format("cmd.Length={0}",args.Length));
            Program.Logger.Debug(string.Format("cmd[{0}]={1}", CMD_INDEX_OPEN, args[CMD_INDEX_OPEN]));

            string ext = Path.GetExtension(args[CMD_INDEX_OPEN]);
            ext = ext.ToUpper();

            const string CMD_EXT_OPEN = ".BPCL3";
            if ((ext == CMD_EXT_OPEN) && File.Exists(args[CMD_INDEX_OPEN]))
            {
                Program.Svc.Open(args[CMD_INDEX_OPEN], this.uSettingDisplayPane.SequenceTree);
                UpdateResentFile();
            }
        }

        /// <summary>
        /// Handlers are detached before the items are cleared. If History hands back the same item
        /// objects on the next rebuild, they would otherwise carry nowItem_Click twice and open the
        /// file twice on a single click.
        /// </summary>
        private void UpdateResentFile()
        {
            foreach (ToolStripMenuItem item in this.resentFileToolStripMenuItem.DropDownItems)
            {
                item.Click -= this.nowItem_Click;
            }

            this.resentFileToolStripMenuItem.DropDownItems.Clear();

            // Items are taken from a snapshot array of the settings history and added in that
            // order.
            foreach (ToolStripMenuItem item in Program.Svc.Settings.History.ToArray())
            {
                item.Click += this.nowItem_Click;
                this.resentFileToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        #endregion

        /// <summary>
        /// When the UI culture's LCID is 1041, a manual matching BPC3000_J*.pdf is picked,
        /// otherwise one matching BPC3000_E*.pdf. Both are looked up in the Manual folder under the
        /// startup path. The first match is opened with the shell, and any exception, such as a
        /// missing folder, is swallowed silently.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string[] fileName;
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.LCID == 1041)
                {
                    fileName = System.IO.Directory.GetFiles(Application.StartupPath + "\\Manual\\", "BPC3000_J*.pdf");
                }
                else
                {
                    fileName = System.IO.Directory.GetFiles(Application.StartupPath + "\\Manual\\", "BPC3000_E*.pdf");
                }

                if (fileName.Length > 0)
                {
                    Process.Start(fileName[0]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Delegate with SetProgress's exact signature, used to marshal the call onto the UI
        /// thread.
        /// </summary>
        private delegate void DSetProgress(
            string text,
            int min, int max, int value,
            long mem);

        public void SetProgress(
            string text,
            int min, int max, int value,
            long mem)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DSetProgress(this.SetProgress),
                new object[] { text, min, max, value, mem });
                return;
            }

            try
            {
                string unit = "Byte";

                // Minimum and Maximum are set before Value. A Value outside that range throws
                // ArgumentOutOfRangeException, which the empty catch absorbs, and then the status
                // and memory labels keep their old text.
                this.stripProgressBar.Minimum = min;
                this.stripProgressBar.Maximum = max;
                this.stripProgressBar.Value = value;
                this.stripLabelStatus.Text = text;

                unit = "Byte";
                // Divides by 1024 at most three times, stepping down a level only while the next
                // division would still exceed 1. For example, 5,242,880 bytes gives 5120 KByte and
                // then 5 MByte, and 5/1024 is below 1, so it stops there. Exactly 1024 bytes stays
                // "1024 Byte" because 1 < 1 is false.
                float memSize = mem;
                if (1 < (memSize / 1024))
                {
                    unit = "KByte";
                    memSize /= 1024;
                    if (1 < (memSize / 1024))
                    {
                        unit = "MByte";
                        memSize /= 1024;
                        if (1 < (memSize / 1024))
                        {
                            unit = "GByte";
                            memSize /= 1024;
                        }
                    }
                }
                // The float is printed unformatted, so values such as 1.5 MByte keep their
                // fraction digits.
                this.stripLabelMemory.Text =
                    string.Format("Memory：{0} {1}", memSize, unit);
                // Lets the status strip repaint while a long operation is running on the UI
                // thread.
                Application.DoEvents();
            }
            catch { }
        }
    }
}
