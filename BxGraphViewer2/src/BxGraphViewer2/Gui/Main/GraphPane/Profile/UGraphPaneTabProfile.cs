/*
 * Shows profile waveform data: a canvas with an axis toolbar sits in one panel of a splitter, and
 * result, normal data, HS data and overlap tabs sit in the other. Init hands the canvas to the
 * base class, then sets up the toolbar and the child tabs. OnEvent turns service events into
 * enabling or disabling controls, or, when this pane's tab is the current one, into a data refresh
 * and a redraw. Toolbar and canvas menu events feed axis changes, zoom, cursor moves, data filter
 * flags and print options back into the canvas, the wave manager and the printer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.Svc.Printer;
using BxGraphViewer2.Svc.WaveManager;

namespace BxGraphViewer2.Gui.Main.GraphPane.Profile {
    /// 波形データ用グラフ表示Pane
    public class UGraphPaneTabProfile : UGraphPaneTab {

        #region デザイナによって作成されたコード

        /// コンポーネント デザイナで使用されます。
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its orientation is switched by SetSplitVertically, from the canvas menu's split option.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer;
        protected System.Windows.Forms.ToolStripContainer toolStripContainer1;
        protected System.Windows.Forms.TabControl tabText;
        protected TToolStripAxis toolStripAxis;
        private System.Windows.Forms.TabPage tabNormalData;
        private System.Windows.Forms.TabPage tabHsData;
        protected UNormalDataTab uiDataTab;
        private UHsDataTab uiHsDataTab;
        private System.Windows.Forms.TabPage tabOverlap;
        private UOverlapTab uiOverlapTab;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Hosted in the tool strip container's content panel and passed to base.Init as the
        /// drawing surface; its menu events are handled below.
        /// </summary>
        private BxGraphViewer2.DrawingEngine.UCanvas uCanvas;
        private System.Windows.Forms.TabPage tabResult;
        private UResultTab uResultTab;
        /// <summary>
				/// 使用されているリソースに後処理を実行します。
				/// </summary>
				/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
				protected override void Dispose(bool disposing) {
            // Only the components container is disposed here; it owns the ToolTip, while child
            // controls are disposed through the Controls hierarchy by base.Dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
				/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
				/// コード エディタで変更しないでください。
				/// </summary>
				private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UGraphPaneTabProfile));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.uCanvas = new BxGraphViewer2.DrawingEngine.UCanvas();
            this.toolStripAxis = new TToolStripAxis();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tabText = new System.Windows.Forms.TabControl();
            this.tabResult = new System.Windows.Forms.TabPage();
            this.uResultTab = new UResultTab();
            this.tabNormalData = new System.Windows.Forms.TabPage();
            this.uiDataTab = new UNormalDataTab();
            this.tabHsData = new System.Windows.Forms.TabPage();
            this.uiHsDataTab = new UHsDataTab();
            this.tabOverlap = new System.Windows.Forms.TabPage();
            this.uiOverlapTab = new UOverlapTab();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabText.SuspendLayout();
            this.tabResult.SuspendLayout();
            this.tabNormalData.SuspendLayout();
            this.tabHsData.SuspendLayout();
            this.tabOverlap.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.uCanvas);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripAxis);
            // 
            // uCanvas
            // 
            resources.ApplyResources(this.uCanvas, "uCanvas");
            this.uCanvas.Name = "uCanvas";
            this.uCanvas.AddOverlapClick += new System.EventHandler(this.uCanvas_AddOverlapClick);
            this.uCanvas.GrayScaleCheckedChanged += new System.EventHandler(this.uCanvas_GrayScaleCheckedChanged);
            this.uCanvas.PrintConditionCheckedChanged += new System.EventHandler(this.uCanvas_PrintConditionCheckedChanged);
            this.uCanvas.SplitVerticallyCheckedChanged += new System.EventHandler(this.uCanvas_SplitVerticallyCheckedChanged);
            this.uCanvas.PrintClick += new System.EventHandler(this.uCanvas_PrintClick);
            this.uCanvas.PrintResultCheckedChanged += new System.EventHandler(this.uCanvas_PrintResultCheckedChanged);
            this.uCanvas.EnableNormalDataCheckedChanged += new System.EventHandler(this.uCanvas_EnableNormalDataCheckedChanged);
            this.uCanvas.EnableRestDataCheckedChanged += new System.EventHandler(this.uCanvas_EnableRestDataCheckedChanged);
            this.uCanvas.PrintGeneralCheckedChanged += new System.EventHandler(this.uCanvas_PrintGeneralCheckedChanged);
            this.uCanvas.PrintPreviewClick += new System.EventHandler(this.uCanvas_PrintPreviewClick);
            // 
            // toolStripAxis
            // 
            resources.ApplyResources(this.toolStripAxis, "toolStripAxis");
            this.toolStripAxis.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAxis.Name = "toolStripAxis";
            this.toolStripAxis.YAxisChangeHandler += new CAxisChangeEventArgs.DAxisChange(this.toolStripYAxis_AxisChangeHandler);
            this.toolStripAxis.XAxisChangeHandler += new CAxisChangeEventArgs.DAxisChange(this.toolStripXAxis_AxisChangeHandler);
            this.toolStripAxis.XCursorClearClickHandler += new CAxisChangeEventArgs.DAxisChange(this.toolStripXAxis_CursorClearClickHandler);
            this.toolStripAxis.YRangeChangeHandler += new CAxisChangeEventArgs.DAxisChange(this.toolStripYAxis_RangeChangeHandler);
            this.toolStripAxis.XZoomOutClickHandler += new CAxisChangeEventArgs.DAxisChange(this.toolStripXAxis_ZoomOutClickHandler);
            this.toolStripAxis.XZoomInClickHandler += new CAxisChangeEventArgs.DAxisChange(this.toolStripXAxis_ZoomInClickHandler);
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
            // tabText
            // 
            this.tabText.Controls.Add(this.tabResult);
            this.tabText.Controls.Add(this.tabNormalData);
            this.tabText.Controls.Add(this.tabHsData);
            this.tabText.Controls.Add(this.tabOverlap);
            resources.ApplyResources(this.tabText, "tabText");
            this.tabText.Name = "tabText";
            this.tabText.SelectedIndex = 0;
            // 
            // tabResult
            // 
            this.tabResult.Controls.Add(this.uResultTab);
            resources.ApplyResources(this.tabResult, "tabResult");
            this.tabResult.Name = "tabResult";
            this.tabResult.UseVisualStyleBackColor = true;
            // 
            // uResultTab
            // 
            resources.ApplyResources(this.uResultTab, "uResultTab");
            this.uResultTab.Name = "uResultTab";
            // 
            // tabNormalData
            // 
            this.tabNormalData.Controls.Add(this.uiDataTab);
            resources.ApplyResources(this.tabNormalData, "tabNormalData");
            this.tabNormalData.Name = "tabNormalData";
            this.tabNormalData.UseVisualStyleBackColor = true;
            // 
            // uiDataTab
            // 
            resources.ApplyResources(this.uiDataTab, "uiDataTab");
            this.uiDataTab.EnableContextMenu = true;
            this.uiDataTab.Name = "uiDataTab";
            this.uiDataTab.MoveCursorBHere += new DMoveCursorHereEventHandler(this.uiDataTab_MoveCursorBHere);
            this.uiDataTab.MoveCursorAHere += new DMoveCursorHereEventHandler(this.uiDataTab_MoveCursorAHere);
            // 
            // tabHsData
            // 
            this.tabHsData.Controls.Add(this.uiHsDataTab);
            resources.ApplyResources(this.tabHsData, "tabHsData");
            this.tabHsData.Name = "tabHsData";
            this.tabHsData.UseVisualStyleBackColor = true;
            // 
            // uiHsDataTab
            // 
            resources.ApplyResources(this.uiHsDataTab, "uiHsDataTab");
            this.uiHsDataTab.Name = "uiHsDataTab";
            // 
            // tabOverlap
            // 
            this.tabOverlap.Controls.Add(this.uiOverlapTab);
            resources.ApplyResources(this.tabOverlap, "tabOverlap");
            this.tabOverlap.Name = "tabOverlap";
            this.tabOverlap.UseVisualStyleBackColor = true;
            // 
            // uiOverlapTab
            // 
            resources.ApplyResources(this.uiOverlapTab, "uiOverlapTab");
            this.uiOverlapTab.Name = "uiOverlapTab";
            // 
            // UGraphPaneTabProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "UGraphPaneTabProfile";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tabText.ResumeLayout(false);
            this.tabResult.ResumeLayout(false);
            this.tabNormalData.ResumeLayout(false);
            this.tabHsData.ResumeLayout(false);
            this.tabOverlap.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region ライフサイクル

        /// <summary>
        /// Only builds the control tree and wires handlers; the canvas, axes and manager are set up
        /// later by Init.
        /// </summary>
        public UGraphPaneTabProfile() {
            InitializeComponent();
        }

        /// <summary>
        /// Events can arrive off the UI thread, so the call is re-run synchronously on the UI
        /// thread through Invoke and the original call returns.
        /// </summary>
        public override void OnEvent(CGVEvent gvEvent) {
            if (InvokeRequired) {
                Invoke(new DOnEvent(OnEvent), gvEvent);
                return;
            }

            switch (gvEvent.Code) {
                case GVEventCode.Exit:
                    _Canvas.Stop();
                    break;

                case GVEventCode.Init:
                case GVEventCode.CloseBefore:
                case GVEventCode.SelectProfileWithThumbnail:
                case GVEventCode.SelectProfileWithTree:
                case GVEventCode.SelectProfileWithResult:
                case GVEventCode.SelectProfileOverlap:
                case GVEventCode.SelectIvOverlap:
                case GVEventCode.SelectLifeOverlap:
                    // While a profile or overlap is being selected or the pane is initialising or
                    // closing, the toolbar and canvas are disabled; the matching ChangeXxxAfter
                    // codes enable them again.
                    ChangeEnable(false);
                    break;

                case GVEventCode.ChangeProfileAfter:
                case GVEventCode.ChangeProfileOverlapAfter:
                case GVEventCode.ChangeIvOverlapAfter:
                case GVEventCode.ChangeLifeOverlapAfter:
                    ChangeEnable(true);
                    break;

                case GVEventCode.Close:
                case GVEventCode.ChangeSettings:
                case GVEventCode.ChangeGraphSettings:
                case GVEventCode.ChangeMultiple:
                case GVEventCode.ChangeTab:
                case GVEventCode.ChangeProfile:
                case GVEventCode.ChangeProfileOverlap:

                    // Each pane receives every event, but only the pane whose tab type is the
                    // current one refreshes and redraws.
                    if (Program.Svc.CurrentProfilePaneTabType != TabType) {
                        break;
                    }

                    // The data is updated before drawing, so Draw renders the new profile with the
                    // current X and Y axes.
                    UpdateProfileEvent(gvEvent);
                    _Canvas.Draw(_AxisX, _AxisY);
                    break;

                case GVEventCode.UpdateMainProgress:
                case GVEventCode.StartSlowProcessing:
                case GVEventCode.EndSlowProcessing:
                case GVEventCode.StartDialogShow:
                case GVEventCode.EndDialogShow:
                case GVEventCode.Open:
                case GVEventCode.ChangeAllPaneSettings:
                case GVEventCode.ChangeProfileBefore:
                case GVEventCode.ChangeProfileOverlapBefore:
                case GVEventCode.ChangeIv:
                case GVEventCode.ChangeIvOverlapBefore:
                case GVEventCode.ChangeIvOverlap:
                case GVEventCode.ChangeLife:
                case GVEventCode.ChangeLifeOverlapBefore:
                case GVEventCode.ChangeLifeOverlap:
                    // These codes are ignored here, as is any code not named in the switch.
                    break;

                case GVEventCode.PrintShortcut:

                    if (Program.Svc.CurrentProfilePaneTabType != TabType) {
                        break;
                    }

                    // The print shortcut opens the canvas context menu at point (5, 5), which
                    // holds the print actions, again only on the current tab.
                    uCanvas.OpenContextMenu(5, 5);
                    break;
            }
        }
        #endregion

        #region 初期化

        /// <summary>
        /// base.Init runs first because the calls after it read _AxisSettings, _AxisList and
        /// _Canvas from the base class.
        /// </summary>
        public override void Init(CGVSvc svc) {
            base.Init(svc, uCanvas, 4);
            toolStripAxis.Init(_AxisSettings, _AxisList.XValues, _AxisList.YValues);

            uResultTab.Init(svc);
            uiDataTab.Init(_Canvas.Canvas);
            uiOverlapTab.Init(svc);
        }

        /// <summary>
        /// The same object is stored twice: _Printer for the shared print and preview code, and
        /// _MyPrinter typed for the profile-only report flags.
        /// </summary>
        protected override void InitPrinter() {
            _MyPrinter = new CReportPrinterProfile();
            _Printer = _MyPrinter;
        }

        protected override void InitContextMenu() {
            _Canvas.InitContextMenuVisible(true, true, true, true, true, true);
            // The initial check marks follow the manager's NormalData, RestData and Multiple
            // flags, so the menu matches the data already loaded.
            _Canvas.InitContextMenuCheck(_Manager.NormalData, _Manager.RestData, _Manager.Multiple, true, true, false);
        }

        /// <summary>
        /// Only the toolbar and canvas are toggled; the text tabs stay usable.
        /// </summary>
        protected override void ChangeEnable(bool enable) {
            toolStripAxis.Enabled = enable;
            uCanvas.Enabled = enable;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Used by the print option handlers below without a null check.
        /// </summary>
        private CReportPrinterProfile _MyPrinter;
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// With no current profile, both data tabs get null and are cleared; the toolbar range is
        /// refreshed in either case.
        /// </summary>
        protected override void UpdateProfileDataForGUI() {
            if (_Manager.Current != null) {
                uiDataTab.UpdateData(_Manager.Current.WaveData);
                uiHsDataTab.UpdateData(_Manager.Current.HsWaveData);
            }
            else {
                uiDataTab.UpdateData(null);
                uiHsDataTab.UpdateData(null);
            }

            toolStripAxis.UpdateRange();

        }
        #endregion

        #region ビューメソッド
        /// <summary>
        /// Vertical orientation places the canvas and the tabs side by side; Horizontal stacks
        /// them.
        /// </summary>
        public override void SetSplitVertically(bool enable) {
            if (enable) {
                splitContainer.Orientation = Orientation.Vertical;
            } else {
                splitContainer.Orientation = Orientation.Horizontal;
            }
        }
        #endregion

        #region イベントハンドラ

        private void toolStripYAxis_AxisChangeHandler(Object sender, CAxisChangeEventArgs e) {
            // The event's axis is cast to IAxisY, so a toolbar event carrying another axis type
            // throws InvalidCastException.
            ChangeAxisY(e.AxisYNum, (IAxisY)e.Axis);
        }

        private void toolStripYAxis_RangeChangeHandler(Object sender, CAxisChangeEventArgs e) {
            // Applies the range picked on the toolbar to the Y axis numbered AxisYNum.
            _Canvas.Zoom(e.AxisYNum, e.Range);
        }

        private void toolStripXAxis_AxisChangeHandler(Object sender, CAxisChangeEventArgs e) {
            ChangeAxisX((IAxisX)e.Axis);
        }

        private void toolStripXAxis_ZoomInClickHandler(Object sender, CAxisChangeEventArgs e) {
            _Canvas.CursorZoomIn();
        }

        private void toolStripXAxis_ZoomOutClickHandler(Object sender, CAxisChangeEventArgs e) {
            _Canvas.CursorZoomOut();
        }

        private void toolStripXAxis_CursorClearClickHandler(Object sender, CAxisChangeEventArgs e) {
            _Canvas.CursorClear();
        }

        private void uCanvas_SplitVerticallyCheckedChanged(object sender, EventArgs e) {
            // The sender is the checkable menu item, and its new Checked state picks the
            // orientation.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            SetSplitVertically(item.Checked);
        }

        private void uiDataTab_MoveCursorAHere(object sender, CMoveCursorHereEventArgs args) {
            // Moves cursor A onto the row data chosen in the normal data tab, even if the cursor
            // is elsewhere.
            _Canvas.DrawCursorForceMove(ECursorType.A, args.Data);
        }

        private void uiDataTab_MoveCursorBHere(object sender, CMoveCursorHereEventArgs args) {
            _Canvas.DrawCursorForceMove(ECursorType.B, args.Data);
        }

        private void uCanvas_AddOverlapClick(object sender, EventArgs e) {
            Program.Svc.AddOverlap();
        }

        private void uCanvas_EnableNormalDataCheckedChanged(object sender, EventArgs e) {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The manager flag changes first, then the profile data is rebuilt and redrawn, so the
            // filter takes effect at once.
            _Manager.NormalData = item.Checked;

            UpdateProfileData();
            _Canvas.Draw(_AxisX, _AxisY);
        }

        private void uCanvas_EnableRestDataCheckedChanged(object sender, EventArgs e) {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            _Manager.RestData = item.Checked;

            UpdateProfileData();
            _Canvas.Draw(_AxisX, _AxisY);
        }

        private void uCanvas_PrintClick(object sender, EventArgs e) {
            if (_Printer != null) {
                // The printer gets clones of the canvas and manager, so the printout is a snapshot
                // unaffected by later edits; it is disposed whether the dialog is accepted or
                // cancelled.
                _Printer.Init(_Svc, (CCanvas)_Canvas.Canvas.Clone(), (IWaveManager)_Manager.Clone());
                if (DialogResult.OK == printDialog.ShowDialog()) {
                    printDocument.Print();
                }
                _Printer.Dispose();
            }
        }

        private void uCanvas_PrintPreviewClick(object sender, EventArgs e) {
            if (_Printer != null) {
                // Same snapshot setup as printing; the preview dialog renders from it, then the
                // printer is disposed.
                _Printer.Init(_Svc, (CCanvas)_Canvas.Canvas.Clone(), (IWaveManager)_Manager.Clone());
                printPreviewDialog.ShowDialog();
                _Printer.Dispose();
            }
        }

        private void uCanvas_GrayScaleCheckedChanged(object sender, EventArgs e) {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (_Printer != null) {
                _Printer.GrayScale = item.Checked;
                // Page colour is the inverse of grayscale: when grayscale is checked, Color is
                // false.
                printDocument.DefaultPageSettings.Color = !_Printer.GrayScale;
            }
        }

        private void uCanvas_PrintResultCheckedChanged(object sender, EventArgs e) {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // This flag and the two below only set report options on the profile printer; nothing
            // is redrawn.
            _MyPrinter.EnableResult = item.Checked;
        }

        private void uCanvas_PrintGeneralCheckedChanged(object sender, EventArgs e) {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            _MyPrinter.EnableGeneral = item.Checked;
        }

        private void uCanvas_PrintConditionCheckedChanged(object sender, EventArgs e) {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            _MyPrinter.EnableCondition = item.Checked;
        }

        #endregion
    }
}
