/*
 * A graph pane tab for Iv data: a canvas with a two-axis toolbar sits above a tab control that
 * holds a data table and an overlap list, and the two halves are divided by a split container.
 * Init hands the canvas and an axis count to the base class. The overridden hooks supply the Iv
 * axis list, the pane settings, the printer and the context-menu state. OnEvent receives service
 * events and moves them onto the UI thread. It disables the controls while a selection is running,
 * and it refreshes and redraws only while this tab is the current one. The print handlers pass
 * clones of the canvas and wave manager to a printer object that is shared through _Printer and
 * _MyPrinter.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Settings;
using BxGraphViewer2.Svc.Observer;
using BxGraphViewer2.Svc.WaveManager;
using BxGraphViewer2.Svc.Printer;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.Axis;

namespace BxGraphViewer2.Gui.Main.GraphPane.Iv
{
    /// <summary>
    /// グラフペイン(Iv)
    /// </summary>
    public partial class UGraphPaneTabIv : UGraphPaneTab
    {
        #region メンバ
        /// <summary>
        /// Holds the Iv-typed printer, so its report sections can be switched on or off without
        /// casting _Printer.
        /// </summary>
        private CReportPrinterIv _MyPrinter;
        #endregion

        #region 構築・破棄
        public UGraphPaneTabIv()
        {
            InitializeComponent();
        }
        #endregion

        #region 外部プロパティ
        /// <summary>
        /// OnEvent compares this value with Program.Svc.CurrentProfilePaneTabType to decide whether
        /// this tab is the one on screen.
        /// </summary>
        public override EGraphPaneTabType TabType
        {
            get { return EGraphPaneTabType.IvTab; }
        }
        #endregion

        #region 外部メソッド
        /// <summary>
        /// Passes this pane's own canvas and an axis count of 2. Only Y1 and Y2 are used, so the Y3
        /// and Y4 toolbar controls are hidden.
        /// </summary>
        public override void Init(CGVSvc svc)
        {
            //基底メソッド呼び出し
            base.Init(svc , uCanvas , 2);
            //オーバーラップタブ初期化
            uIvOverlapTab.Init(svc);
            //Ｙ軸ツールバー初期化
            toolStripAxis.Init(_AxisSettings, null, _AxisList.YValues);
            //3軸目・4軸目は使用しない
            toolStripAxis.Y3AxisVisible = false;
            toolStripAxis.Y4AxisVisible = false;
        }

        /// <summary>
        /// Events from other threads are re-dispatched onto the UI thread through Invoke. The
        /// return stops the same event from being handled twice.
        /// </summary>
        public override void OnEvent(CGVEvent gvEvent)
        {
            //呼び出し元が別スレッドの場合はDelegateから呼び出し
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the calling thread waits until the UI thread has run
                // the re-entered OnEvent. On that second pass InvokeRequired is false, so the call
                // reaches the switch.
                DOnEvent onEvent = new DOnEvent(this.OnEvent);
                object[] args = { gvEvent };
                this.Invoke(onEvent, args);
                return;
            }

            switch (gvEvent.Code)
            {
                case GVEventCode.Exit:
                    // The canvas is stopped on exit whether or not this tab is the current one.
                    _Canvas.Stop();
                    break;

                #region ユーザー操作制限を使用
                case GVEventCode.Init:
                case GVEventCode.CloseBefore:
                case GVEventCode.SelectProfileWithThumbnail:
                case GVEventCode.SelectProfileWithTree:
                case GVEventCode.SelectProfileWithResult:
                case GVEventCode.SelectProfileOverlap:
                case GVEventCode.SelectIvOverlap:
                case GVEventCode.SelectLifeOverlap:
                    // The toolbar and canvas stay disabled while a selection or load is in
                    // progress. They are re-enabled by the matching "After" events below.
                    ChangeEnable(false);
                    break;
                #endregion

                case GVEventCode.ChangeProfileAfter:
                case GVEventCode.ChangeProfileOverlapAfter:
                case GVEventCode.ChangeIvOverlapAfter:
                case GVEventCode.ChangeLifeOverlapAfter:
                    ChangeEnable(true);
                    break;

                #region プロフィールデータ変更を伴うイベント
                case GVEventCode.Close:
                case GVEventCode.ChangeSettings:
                case GVEventCode.ChangeGraphSettings:
                case GVEventCode.ChangeTab:
                case GVEventCode.ChangeIv:
                case GVEventCode.ChangeIvOverlap:
                    // Only the visible Iv tab updates and redraws, so hidden tabs do no work for
                    // these events.
                    if (Program.Svc.CurrentProfilePaneTabType == TabType)
                    {
                        //プロフィールデータ更新
                        UpdateProfileEvent(gvEvent);
                        //再表示
                        _Canvas.Draw(_AxisX, _AxisY);
                    }
                    break;
                #endregion

                #region 再表示のみを行うイベント
                case GVEventCode.PrintShortcut:
                    // The context menu opens at point (5, 5) on the canvas, near its top-left
                    // corner. Hidden tabs ignore the shortcut, so only one menu appears.
                    if (Program.Svc.CurrentProfilePaneTabType == TabType)
                        uCanvas.OpenContextMenu(5, 5);
                    break;
                #endregion
            }
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// Init reads _AxisSettings and _AxisList.YValues right after base.Init, so these fields
        /// must be filled by then. All three come from the Iv-specific sections of the shared
        /// settings.
        /// </summary>
        protected override void InitSettings(CGVSettings settings)
        {
            _Settings = settings;
            _AxisList = settings.GraphSettings.IvAxisList;
            _AxisSettings = settings.GraphPaneSettings.Iv;
        }

        protected override void InitPrinter()
        {
            _MyPrinter = new CReportPrinterIv();
            _Printer = _MyPrinter;
        }

        protected override void InitContextMenu()
        {
            // The six flags are passed by position. Their check states come from the manager's
            // NormalData, RestData and Multiple values, followed by three fixed values.
            _Canvas.InitContextMenuVisible(false, false, true, true, true, true);
            _Canvas.InitContextMenuCheck(_Manager.NormalData, _Manager.RestData, _Manager.Multiple , true , true , false);
        }

        protected override void ChangeEnable(bool enable)
        {
            // A chained assignment, so the toolbar and the canvas always share one enabled state.
            toolStripAxis.Enabled =
            uCanvas.Enabled = enable;
        }

        protected override void UpdateProfileDataForGUI()
        {
            // With no current data, the table is given null.
            if (_Manager.Current != null)
            {
                // The table gets the current profile's full wave list, with one row per wave.
                this.uiNormalData.UpdateData(this._Manager.Current.AllWaveData);
            }
            else
                this.uiNormalData.UpdateData(null);
        }

        public override void SetSplitVertically(bool enable)
        {
            // Vertical orientation places the chart and the table side by side. Horizontal stacks
            // them.
            if (enable)
                splitContainer.Orientation = Orientation.Vertical;
            else
                splitContainer.Orientation = Orientation.Horizontal;
        }
        #endregion

        #region イベント
        private void toolStripYAxis_AxisChangeHandler(object sender, CAxisChangeEventArgs e)
        {
            // The cast throws InvalidCastException if the toolbar ever sends an axis that is not
            // an IAxisY.
            ChangeAxisY(e.AxisYNum, (IAxisY)e.Axis);
        }

        private void toolStripYAxis_RangeChangeHandler(object sender, CAxisChangeEventArgs e)
        {
            // Zooms only the Y axis named by AxisYNum, to the range chosen on the toolbar.
            _Canvas.Zoom(e.AxisYNum, e.Range);
        }

        private void uCanvas_SplitVerticallyCheckedChanged(object sender, EventArgs e)
        {
            // The sender is the menu item itself; when it is checked the split is vertical, and
            // when it is not the split is horizontal.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            SetSplitVertically(item.Checked);
        }

        //オーバーラップをここから追加
        private void uCanvas_AddOverlapClick(object sender, EventArgs e)
        {
            // The service adds the overlap; this tab does not change its own state here.
            Program.Svc.AddIvOverlap();
        }

        private void uCanvas_PrintClick(object sender , EventArgs e)
        {
            if (_Printer != null)
            {
                // The printer gets clones of the canvas and manager rather than the live objects.
                // It is disposed after the dialog whether or not printing went ahead.
                _Printer.Init(_Svc, (CCanvas)_Canvas.Canvas.Clone(), (IWaveManager)_Manager.Clone());
                // Printing runs only when the dialog returns OK. A cancelled dialog goes straight
                // on to Dispose.
                if (DialogResult.OK == printDialog.ShowDialog())
                {
                    printDocument.Print();
                }
                _Printer.Dispose();
            }
        }

        private void uCanvas_PrintPreviewClick(object sender , EventArgs e)
        {
            if (_Printer != null)
            {
                _Printer.Init(_Svc, (CCanvas)_Canvas.Canvas.Clone(), (IWaveManager)_Manager.Clone());
                // The preview renders through printDocument's PrintPage, which forwards to
                // _Printer. So Init must come before ShowDialog, and Dispose after it.
                this.printPreviewDialog.ShowDialog();
                _Printer.Dispose();
            }
        }

        private void uCanvas_GrayScaleCheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (_Printer != null)
            {
                // The printer's grayscale flag and the page Color setting are updated together, so
                // the preview and the printed page match.
                _Printer.GrayScale = item.Checked;
                // The page Color setting is always the inverse of the grayscale option.
                printDocument.DefaultPageSettings.Color = !_Printer.GrayScale;
            }
        }

        //印刷メニュー
        private void uCanvas_PrintResultCheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // _MyPrinter is the same object as _Printer, typed for the Iv-only options. It is set
            // only in InitPrinter, so these handlers rely on Init having run.
            _MyPrinter.EnableResult = item.Checked;
        }

        private void uCanvas_PrintGeneralCheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            _MyPrinter.EnableGeneral = item.Checked;
        }

        private void uCanvas_PrintConditionCheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            _MyPrinter.EnableCondition = item.Checked;
        }
        #endregion

        #region インスタンス破棄
        /// <summary>
        /// Components are released before the base class disposes of the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: Panel1 of the split container holds the tool strip container, with
        /// the canvas in its content panel and the axis toolbar in its top panel, and Panel2 holds
        /// the tab control with the data page and the overlap page. Layout is suspended while the
        /// controls are added and resumed at the end, so the controls are laid out once. The canvas
        /// and toolbar events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UGraphPaneTabIv));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.uCanvas = new BxGraphViewer2.DrawingEngine.UCanvas();
            this.toolStripAxis = new BxGraphViewer2.Gui.Main.GraphPane.TToolStripAxis();
            this.tabIvData = new System.Windows.Forms.TabPage();
            this.uiNormalData = new BxGraphViewer2.Gui.Main.GraphPane.Iv.UIvDataTab();
            this.tabText = new System.Windows.Forms.TabControl();
            this.tabIvOverlap = new System.Windows.Forms.TabPage();
            this.uIvOverlapTab = new BxGraphViewer2.Gui.Main.GraphPane.Iv.UIvOverlapTab();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tabIvData.SuspendLayout();
            this.tabText.SuspendLayout();
            this.tabIvOverlap.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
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
            // tabIvData
            // 
            this.tabIvData.Controls.Add(this.uiNormalData);
            resources.ApplyResources(this.tabIvData, "tabIvData");
            this.tabIvData.Name = "tabIvData";
            this.tabIvData.UseVisualStyleBackColor = true;
            // 
            // uiNormalData
            // 
            resources.ApplyResources(this.uiNormalData, "uiNormalData");
            this.uiNormalData.Name = "uiNormalData";
            // 
            // tabText
            // 
            this.tabText.Controls.Add(this.tabIvData);
            this.tabText.Controls.Add(this.tabIvOverlap);
            resources.ApplyResources(this.tabText, "tabText");
            this.tabText.Name = "tabText";
            this.tabText.SelectedIndex = 0;
            // 
            // tabIvOverlap
            // 
            this.tabIvOverlap.Controls.Add(this.uIvOverlapTab);
            resources.ApplyResources(this.tabIvOverlap, "tabIvOverlap");
            this.tabIvOverlap.Name = "tabIvOverlap";
            this.tabIvOverlap.UseVisualStyleBackColor = true;
            // 
            // uIvOverlapTab
            // 
            resources.ApplyResources(this.uIvOverlapTab, "uIvOverlapTab");
            this.uIvOverlapTab.Name = "uIvOverlapTab";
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "UGraphPaneTabIv";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tabIvData.ResumeLayout(false);
            this.tabText.ResumeLayout(false);
            this.tabIvOverlap.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region コンポーネント
        private System.ComponentModel.IContainer components;
        #endregion

        #region GUIメンバ
        private System.Windows.Forms.TabPage tabIvData;
        /// <summary>
        /// Protected, unlike most of the other GUI members, so subclasses can reach the tab
        /// control.
        /// </summary>
        protected System.Windows.Forms.TabControl tabText;
        /// <summary>
        /// Also protected; Init sets it up and hides its Y3 and Y4 controls.
        /// </summary>
        protected TToolStripAxis toolStripAxis;
        protected ToolStripContainer toolStripContainer1;
        private SplitContainer splitContainer;
        private UIvDataTab uiNormalData;
        private UCanvas uCanvas;
        private TabPage tabIvOverlap;
        private UIvOverlapTab uIvOverlapTab;
        #endregion
    }
}
