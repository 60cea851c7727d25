/*
 * Hosts the life-test graph as a user control: a split container holds the canvas under a Y-axis
 * toolstrip on one side, and the life data and overlap tabs on the other. Init binds the service
 * and canvas through the base class, then feeds the axis settings to the toolstrip. The overrides
 * for settings, printer and context menu supply the life-specific pieces that the base tab works
 * with. Observer events turn input off while a profile or overlap loads and back on afterwards,
 * and redraw only while this tab is current. Print and preview hand the printer clones of the
 * canvas and manager.
 */
namespace BxGraphViewer2.Gui.Main.GraphPane.Life
{
    using BxGraphViewer2.DrawingEngine.Axis;
    using BxGraphViewer2.Properties;
    using BxGraphViewer2.Svc;
    using BxGraphViewer2.Svc.Printer;
    using BxGraphViewer2.Svc.Settings;
    using System;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// Life-test graph tab. It holds the canvas with the Y-axis toolstrip in one split panel, and
    /// the data and overlap tabs in the other.
    /// </summary>
    public class UGraphPaneTabLife : UGraphPaneTab
    {
        private IContainer components;
        protected TabControl tabText;
        private TabPage tabLifeData;
        private SplitContainer splitContainer;
        protected ToolStripContainer toolStripContainer1;
        protected TToolStripAxis toolStripAxis;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private ULifeDataTab uiLifeDataTab;
        private DrawingEngine.UCanvas uCanvas;
        private TabPage tabLifeOverlap;
        private ULifeOverlapTab uLifeOverlapTab;

        /// <summary>
        /// Only builds the control tree; service, canvas, settings and axis data are bound later by
        /// Init.
        /// </summary>
        public UGraphPaneTabLife()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each container's layout is suspended before its children and properties are set and
        /// resumed at the end, so layout runs once rather than after every change; sizes, docking
        /// and text come from the resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UGraphPaneTabLife));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.uCanvas = new BxGraphViewer2.DrawingEngine.UCanvas();
            this.toolStripAxis = new TToolStripAxis();
            this.tabText = new System.Windows.Forms.TabControl();
            this.tabLifeData = new System.Windows.Forms.TabPage();
            this.uiLifeDataTab = new BxGraphViewer2.Gui.Main.GraphPane.Life.ULifeDataTab();
            this.tabLifeOverlap = new System.Windows.Forms.TabPage();
            this.uLifeOverlapTab = new BxGraphViewer2.Gui.Main.GraphPane.Life.ULifeOverlapTab();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tabText.SuspendLayout();
            this.tabLifeData.SuspendLayout();
            this.tabLifeOverlap.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.uCanvas);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripAxis);
            // 
            // uCanvas
            // 
            resources.ApplyResources(this.uCanvas, "uCanvas");
            this.uCanvas.Name = "uCanvas";
            this.uCanvas.AddOverlapClick += new System.EventHandler(this.uCanvas_AddOverlapClick);
            this.uCanvas.GrayScaleCheckedChanged += new System.EventHandler(this.uCanvas_GrayScaleCheckedChanged);
            this.uCanvas.SplitVerticallyCheckedChanged += new System.EventHandler(this.uCanvas_SplitVerticallyCheckedChanged);
            this.uCanvas.PrintClick += new System.EventHandler(this.uCanvas_PrintClick);
            this.uCanvas.PrintPreviewClick += new System.EventHandler(this.uCanvas_PrintPreviewClick);
            // 
            // toolStripAxis
            // 
            resources.ApplyResources(this.toolStripAxis, "toolStripAxis");
            this.toolStripAxis.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAxis.Name = "toolStripAxis";
            this.toolStripAxis.YAxisChangeHandler += new CAxisChangeEventArgs.DAxisChange(this.toolStripYAxis_AxisChangeHandler);
            this.toolStripAxis.YRangeChangeHandler += new CAxisChangeEventArgs.DAxisChange(this.toolStripYAxis_RangeChangeHandler);
            // 
            // tabText
            // 
            this.tabText.Controls.Add(this.tabLifeData);
            this.tabText.Controls.Add(this.tabLifeOverlap);
            resources.ApplyResources(this.tabText, "tabText");
            this.tabText.Name = "tabText";
            this.tabText.SelectedIndex = 0;
            // 
            // tabLifeData
            // 
            this.tabLifeData.Controls.Add(this.uiLifeDataTab);
            resources.ApplyResources(this.tabLifeData, "tabLifeData");
            this.tabLifeData.Name = "tabLifeData";
            this.tabLifeData.UseVisualStyleBackColor = true;
            // 
            // uiLifeDataTab
            // 
            resources.ApplyResources(this.uiLifeDataTab, "uiLifeDataTab");
            this.uiLifeDataTab.Name = "uiLifeDataTab";
            // 
            // tabLifeOverlap
            // 
            this.tabLifeOverlap.Controls.Add(this.uLifeOverlapTab);
            resources.ApplyResources(this.tabLifeOverlap, "tabLifeOverlap");
            this.tabLifeOverlap.Name = "tabLifeOverlap";
            this.tabLifeOverlap.UseVisualStyleBackColor = true;
            // 
            // uLifeOverlapTab
            // 
            resources.ApplyResources(this.uLifeOverlapTab, "uLifeOverlapTab");
            this.uLifeOverlapTab.Name = "uLifeOverlapTab";
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.toolStripContainer1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabText);
            // 
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // TopToolStripPanel
            // 
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // UGraphPaneTabLife
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "UGraphPaneTabLife";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tabText.ResumeLayout(false);
            this.tabLifeData.ResumeLayout(false);
            this.tabLifeOverlap.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// OnEvent compares this value with Program.Svc.CurrentProfilePaneTabType to decide whether
        /// this tab is the visible one that must redraw or react to the print shortcut.
        /// </summary>
        public override BxGraphViewer2.Svc.EGraphPaneTabType TabType
        {
            get
            {
                return BxGraphViewer2.Svc.EGraphPaneTabType.LifeTab;
            }
        }

        /// <summary>
        /// Call order matters: the base binds the service and this tab's canvas, the overlap tab
        /// gets the same service, and the axis toolstrip is filled last.
        /// </summary>
        public override void Init(BxGraphViewer2.Svc.CGVSvc svc)
        {
            base.Init(svc, this.uCanvas, 4);
            this.uLifeOverlapTab.Init(svc);
            // Relies on _AxisSettings and _AxisList being set, so this line must stay after
            // base.Init.
            this.toolStripAxis.Init(this._AxisSettings, null, this._AxisList.YValues);
        }

        /// <summary>
        /// Picks the life-specific axis list and pane axis settings out of the shared settings
        /// object; Init later passes both to the axis toolstrip.
        /// </summary>
        protected override void InitSettings(BxGraphViewer2.Svc.Settings.CGVSettings settings)
        {
            this._Settings = settings;
            this._AxisList = settings.GraphSettings.LifeAxisList;
            this._AxisSettings = settings.GraphPaneSettings.Life;
        }

        /// <summary>
        /// Both print handlers check _Printer for null, so printing and preview do nothing until
        /// this has created the life report printer.
        /// </summary>
        protected override void InitPrinter()
        {
            this._Printer = new CReportPrinterLife();
        }

        protected override void InitContextMenu()
        {
            // Of the six flags, only the third is true.
            this._Canvas.InitContextMenuVisible(false, false, true, false, false, false);
        }

        /// <summary>
        /// Only the axis toolstrip and the canvas are toggled. The text tabs stay usable while
        /// loading.
        /// </summary>
        protected override void ChangeEnable(bool enable)
        {
            // OnEvent calls this with false on the select events and with true on the matching
            // After events.
            this.toolStripAxis.Enabled = enable;
            this.uCanvas.Enabled = enable;
        }

        protected override void UpdateProfileDataForGUI()
        {
            // The data tab is refreshed first, then the toolstrip sections are matched to the
            // current Y axes.
            if (this._Manager.Current != null)
            {
                // With two or more collections the first two collections are shown side by side
                // and Current is not used; later collections are never shown here. With a single
                // collection, Current fills the first slot and the second is null.
                if (1 < this._Manager.Collections.Count)
                {
                    this.uiLifeDataTab.UpdateData(this._Manager.Collections[0].WaveData, this._Manager.Collections[1].WaveData);
                }
                else
                {
                    this.uiLifeDataTab.UpdateData(this._Manager.Current.WaveData, null);
                }
            }
            else
            {
                // No current profile clears both slots, so the data tab never keeps stale values.
                this.uiLifeDataTab.UpdateData(null, null);
            }
            // A Y_None axis collapses its toolstrip section (Expand(false)) and any other axis type
            // expands it so the manual range can be edited. Keys other than Y1 to Y4 are skipped.
            foreach (BxGraphViewer2.DrawingEngine.EAxisYNum num in this._AxisY.Keys)
            {
                // Each branch ends with continue once its axis is handled, so later checks are
                // skipped; for example, Y1 of type Y_None collapses the Y1 section while a Y2 of
                // any other type expands the Y2 section.
                if (num == BxGraphViewer2.DrawingEngine.EAxisYNum.Y1)
                {
                    if (this._AxisY[num].AxisType == BxGraphViewer2.DrawingEngine.EAxisType.Y_None)
                    {
                        this.toolStripAxis.Y1Axis.Expand(false);
                        continue;
                    }
                    this.toolStripAxis.Y1Axis.Expand(true);
                    continue;
                }
                if (num == BxGraphViewer2.DrawingEngine.EAxisYNum.Y2)
                {
                    if (this._AxisY[num].AxisType == BxGraphViewer2.DrawingEngine.EAxisType.Y_None)
                    {
                        this.toolStripAxis.Y2Axis.Expand(false);
                        continue;
                    }
                    this.toolStripAxis.Y2Axis.Expand(true);
                    continue;
                }
                if (num == BxGraphViewer2.DrawingEngine.EAxisYNum.Y3)
                {
                    if (this._AxisY[num].AxisType == BxGraphViewer2.DrawingEngine.EAxisType.Y_None)
                    {
                        this.toolStripAxis.Y3Axis.Expand(false);
                        continue;
                    }
                    this.toolStripAxis.Y3Axis.Expand(true);
                    continue;
                }
                if (num == BxGraphViewer2.DrawingEngine.EAxisYNum.Y4)
                {
                    if (this._AxisY[num].AxisType == BxGraphViewer2.DrawingEngine.EAxisType.Y_None)
                    {
                        this.toolStripAxis.Y4Axis.Expand(false);
                    }
                    else
                    {
                        this.toolStripAxis.Y4Axis.Expand(true);
                    }
                }
            }
        }

        /// <summary>
        /// Also reached from the canvas menu through uCanvas_SplitVerticallyCheckedChanged, which
        /// passes the item's checked state.
        /// </summary>
        public override void SetSplitVertically(bool enable)
        {
            if (enable)
            {
                // Vertical orientation places the graph and the text tabs side by side. Horizontal
                // stacks them.
                this.splitContainer.Orientation = Orientation.Vertical;
            }
            else
            {
                this.splitContainer.Orientation = Orientation.Horizontal;
            }
        }

        public override void OnEvent(BxGraphViewer2.Svc.Observer.CGVEvent gvEvent)
        {
            // Events may arrive from worker threads. Invoke re-enters this method on the UI thread
            // and blocks the caller until it returns.
            if (this.InvokeRequired)
            {
                // The same event object is passed through unchanged, so the UI-thread call takes
                // the same switch path.
                this.Invoke(new BxGraphViewer2.Svc.Observer.DOnEvent(this.OnEvent), new object[] { gvEvent });
            }
            else
            {
                switch (gvEvent.Code)
                {
                    case BxGraphViewer2.Svc.Observer.GVEventCode.Exit:
                        // Exit stops the canvas whichever tab is current, because it is handled
                        // before any visibility check.
                        this._Canvas.Stop();
                        return;

                    case BxGraphViewer2.Svc.Observer.GVEventCode.Init:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.CloseBefore:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.SelectProfileWithThumbnail:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.SelectProfileWithTree:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.SelectProfileWithResult:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.SelectProfileOverlap:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.SelectIvOverlap:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.SelectLifeOverlap:
                        // Selecting a profile or overlap starts a load, so axis and canvas input
                        // stay off until the matching "After" event below turns them back on.
                        this.ChangeEnable(false);
                        // Codes not listed in this switch fall through and are ignored.
                        return;

                    case BxGraphViewer2.Svc.Observer.GVEventCode.ChangeProfileAfter:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.ChangeProfileOverlapAfter:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.ChangeIvOverlapAfter:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.ChangeLifeOverlapAfter:
                        this.ChangeEnable(true);
                        return;

                    case BxGraphViewer2.Svc.Observer.GVEventCode.Close:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.ChangeSettings:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.ChangeGraphSettings:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.ChangeTab:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.ChangeLife:
                    case BxGraphViewer2.Svc.Observer.GVEventCode.ChangeLifeOverlap:
                        // Only the visible tab redraws. Hidden tabs ignore these events, so a tab
                        // that becomes current relies on the ChangeTab event to refresh.
                        if (Program.Svc.CurrentProfilePaneTabType == this.TabType)
                        {
                            // The tab state is updated from the event before drawing, so Draw uses
                            // the updated X and Y axes.
                            this.UpdateProfileEvent(gvEvent);
                            this._Canvas.Draw(this._AxisX, this._AxisY);
                        }
                        return;

                    case BxGraphViewer2.Svc.Observer.GVEventCode.PrintShortcut:
                        if (Program.Svc.CurrentProfilePaneTabType == this.TabType)
                        {
                            // Opens the canvas context menu at a fixed client offset of (5, 5),
                            // because a keyboard shortcut gives no mouse position.
                            this.uCanvas.OpenContextMenu(5, 5);
                        }
                        return;
                }
            }
        }

        /// <summary>
        /// The axis carried by the event is cast to IAxisY, which throws InvalidCastException if it
        /// is some other kind of axis; the base ChangeAxisY then applies the new axis for that Y
        /// slot.
        /// </summary>
        private void toolStripYAxis_AxisChangeHandler(object sender, CAxisChangeEventArgs e)
        {
            this.ChangeAxisY(e.AxisYNum, (IAxisY) e.Axis);
        }

        private void toolStripYAxis_RangeChangeHandler(object sender, CAxisChangeEventArgs e)
        {
            // Zooming changes only the given Y axis range and leaves the axis type as it is.
            this._Canvas.Zoom(e.AxisYNum, e.Range);
        }

        private void uCanvas_SplitVerticallyCheckedChanged(object sender, EventArgs e)
        {
            // The sender is assumed to be the checkable menu item. Any other sender throws
            // InvalidCastException.
            ToolStripMenuItem item = (ToolStripMenuItem) sender;
            // Checked true gives the side-by-side layout and false the stacked one.
            this.SetSplitVertically(item.Checked);
        }

        private void uCanvas_AddOverlapClick(object sender, EventArgs e)
        {
            // The overlap is added through the service. This tab re-enables when
            // ChangeLifeOverlapAfter arrives.
            Program.Svc.AddLifeOverlap();
        }

        private void uCanvas_PrintClick(object sender, EventArgs e)
        {
            // With no printer nothing is cloned and no dialog opens.
            if (this._Printer != null)
            {
                // Canvas and manager are cloned so the printed page is a snapshot and later
                // changes to the live view don't reach it. The printer is disposed whether or not
                // the user confirms the dialog.
                this._Printer.Init(this._Svc, (DrawingEngine.CCanvas) this._Canvas.Canvas.Clone(), (Svc.WaveManager.IWaveManager) this._Manager.Clone());
                if (DialogResult.OK == this.printDialog.ShowDialog())
                {
                    // Printing runs only when the dialog returns OK; Cancel skips straight to
                    // Dispose.
                    this.printDocument.Print();
                }
                this._Printer.Dispose();
            }
        }

        private void uCanvas_PrintPreviewClick(object sender, EventArgs e)
        {
            if (this._Printer != null)
            {
                // Uses the same snapshot rule as printing. The printer is disposed once the
                // preview dialog closes.
                this._Printer.Init(this._Svc, (DrawingEngine.CCanvas) this._Canvas.Canvas.Clone(), (Svc.WaveManager.IWaveManager) this._Manager.Clone());
                // The preview dialog is modal, so Dispose runs only after the user closes it.
                this.printPreviewDialog.ShowDialog();
                this._Printer.Dispose();
            }
        }

        private void uCanvas_GrayScaleCheckedChanged(object sender, EventArgs e)
        {
            // Same cast rule as the split handler; if the printer is null the checked state is not
            // stored anywhere here.
            ToolStripMenuItem item = (ToolStripMenuItem) sender;
            if (this._Printer != null)
            {
                // Example: checking the item sets GrayScale to true, so the page setting for
                // colour becomes false; unchecking restores colour printing.
                this._Printer.GrayScale = item.Checked;
                // Page colour is always the inverse of the printer's grayscale flag, so the two
                // settings stay consistent.
                this.printDocument.DefaultPageSettings.Color = !this._Printer.GrayScale;
            }
        }

        /// <summary>
        /// Disposes the designer component container when managed disposal is requested, then lets
        /// the base class dispose the child controls and its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
