/*
 * Hosts a graph drawing surface (a PictureBox) and turns mouse gestures and context-menu choices
 * into drawing commands queued on a CCanvasHelper, which does the rendering. Start must run first:
 * it binds the canvas, the axes and the helper, and Stop releases the helper. A mouse press
 * hit-tests for a cursor, an axis anchor, a comment or a wave, in that order. While something is
 * dragged, a timer polls the latest mouse position and queues a moving command only when the
 * position has changed. Mouse release ends the gesture or opens a context menu. Menu items that
 * concern the host window only raise public events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using System.Threading;
using BxGraphViewer2.DrawingEngine.Command;
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.DrawingEngine.MousePick;

namespace BxGraphViewer2.DrawingEngine
{
    /// <summary>
    /// Keeps the per-graph interaction state: which item is being dragged, plus the newest and
    /// last-handled mouse samples. It paints nothing itself; every visible change goes to the
    /// helper as a command object tagged with this control's name.
    /// </summary>
    public class UCanvas : UserControl
    {
        #region デザイナ
        /// <summary>
        /// Container for the context menu, tooltip and timer; disposing it in Dispose also disposes
        /// those components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.ContextMenuStrip contextMenu;
        protected System.Windows.Forms.ToolStripMenuItem addCommentToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem removeCommentToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripMenuItem enableSamplingMarkerToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem enableCursorToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem enableMeasureToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem enableNormalDataToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem enableRestDataToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected System.Windows.Forms.ToolStripMenuItem addOverlapToolStripMenuItem;
        private System.Windows.Forms.PictureBox picGraph;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Ticks only during a drag. The designer sets 50 ms, and Start replaces that with the
        /// configured option value.
        /// </summary>
        private System.Windows.Forms.Timer mouseTimer;
        private System.Windows.Forms.ToolStripMenuItem splitVerticallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grayScaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printResultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printGeneralToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printConditionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displaySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// Releases the designer components only when called with disposing true, then lets the
        /// base class release the control itself.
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
        /// Builds the menu tree: display settings and print settings are submenus. Texts, images
        /// and layout come from the resource file. Items with CheckOnClick flip their Checked state
        /// before Click fires, so their handlers read the new state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCanvas));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addCommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeCommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.displaySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitVerticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableSamplingMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableCursorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableMeasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableNormalDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableRestDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addOverlapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printGeneralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printConditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picGraph = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mouseTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addCommentToolStripMenuItem,
            this.removeCommentToolStripMenuItem,
            this.toolStripSeparator1,
            this.displaySettingsToolStripMenuItem,
            this.toolStripSeparator4,
            this.addOverlapToolStripMenuItem,
            this.toolStripSeparator3,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.printSettingsToolStripMenuItem});
            this.contextMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenu, "contextMenu");
            // 
            // addCommentToolStripMenuItem
            // 
            this.addCommentToolStripMenuItem.Name = "addCommentToolStripMenuItem";
            resources.ApplyResources(this.addCommentToolStripMenuItem, "addCommentToolStripMenuItem");
            this.addCommentToolStripMenuItem.Click += new System.EventHandler(this.addCommentToolStripMenuItem_Click);
            // 
            // removeCommentToolStripMenuItem
            // 
            this.removeCommentToolStripMenuItem.Name = "removeCommentToolStripMenuItem";
            resources.ApplyResources(this.removeCommentToolStripMenuItem, "removeCommentToolStripMenuItem");
            this.removeCommentToolStripMenuItem.Click += new System.EventHandler(this.removeCommentToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // displaySettingsToolStripMenuItem
            // 
            this.displaySettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.splitVerticallyToolStripMenuItem,
            this.enableSamplingMarkerToolStripMenuItem,
            this.enableCursorToolStripMenuItem,
            this.enableMeasureToolStripMenuItem,
            this.enableNormalDataToolStripMenuItem,
            this.enableRestDataToolStripMenuItem});
            this.displaySettingsToolStripMenuItem.Name = "displaySettingsToolStripMenuItem";
            resources.ApplyResources(this.displaySettingsToolStripMenuItem, "displaySettingsToolStripMenuItem");
            // 
            // splitVerticallyToolStripMenuItem
            // 
            this.splitVerticallyToolStripMenuItem.CheckOnClick = true;
            this.splitVerticallyToolStripMenuItem.Name = "splitVerticallyToolStripMenuItem";
            resources.ApplyResources(this.splitVerticallyToolStripMenuItem, "splitVerticallyToolStripMenuItem");
            this.splitVerticallyToolStripMenuItem.Click += new System.EventHandler(this.splitVerticallyToolStripMenuItem_Click);
            // 
            // enableSamplingMarkerToolStripMenuItem
            // 
            this.enableSamplingMarkerToolStripMenuItem.CheckOnClick = true;
            this.enableSamplingMarkerToolStripMenuItem.Name = "enableSamplingMarkerToolStripMenuItem";
            resources.ApplyResources(this.enableSamplingMarkerToolStripMenuItem, "enableSamplingMarkerToolStripMenuItem");
            this.enableSamplingMarkerToolStripMenuItem.Click += new System.EventHandler(this.enableSamplingMarkerToolStripMenuItem_Click);
            // 
            // enableCursorToolStripMenuItem
            // 
            this.enableCursorToolStripMenuItem.CheckOnClick = true;
            this.enableCursorToolStripMenuItem.Name = "enableCursorToolStripMenuItem";
            resources.ApplyResources(this.enableCursorToolStripMenuItem, "enableCursorToolStripMenuItem");
            this.enableCursorToolStripMenuItem.Click += new System.EventHandler(this.enableCursorToolStripMenuItem_Click);
            // 
            // enableMeasureToolStripMenuItem
            // 
            this.enableMeasureToolStripMenuItem.CheckOnClick = true;
            this.enableMeasureToolStripMenuItem.Name = "enableMeasureToolStripMenuItem";
            resources.ApplyResources(this.enableMeasureToolStripMenuItem, "enableMeasureToolStripMenuItem");
            this.enableMeasureToolStripMenuItem.Click += new System.EventHandler(this.enableMeasureToolStripMenuItem_Click);
            // 
            // enableNormalDataToolStripMenuItem
            // 
            this.enableNormalDataToolStripMenuItem.CheckOnClick = true;
            this.enableNormalDataToolStripMenuItem.Name = "enableNormalDataToolStripMenuItem";
            resources.ApplyResources(this.enableNormalDataToolStripMenuItem, "enableNormalDataToolStripMenuItem");
            this.enableNormalDataToolStripMenuItem.Click += new System.EventHandler(this.enableNormalDataToolStripMenuItem_Click);
            // 
            // enableRestDataToolStripMenuItem
            // 
            this.enableRestDataToolStripMenuItem.CheckOnClick = true;
            this.enableRestDataToolStripMenuItem.Name = "enableRestDataToolStripMenuItem";
            resources.ApplyResources(this.enableRestDataToolStripMenuItem, "enableRestDataToolStripMenuItem");
            this.enableRestDataToolStripMenuItem.Click += new System.EventHandler(this.enableRestDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // addOverlapToolStripMenuItem
            // 
            this.addOverlapToolStripMenuItem.Name = "addOverlapToolStripMenuItem";
            resources.ApplyResources(this.addOverlapToolStripMenuItem, "addOverlapToolStripMenuItem");
            this.addOverlapToolStripMenuItem.Click += new System.EventHandler(this.addOverlapToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = global::BxGraphViewer2.Properties.Resources.Print;
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Image = global::BxGraphViewer2.Properties.Resources.PrintPreview;
            resources.ApplyResources(this.printPreviewToolStripMenuItem, "printPreviewToolStripMenuItem");
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // printSettingsToolStripMenuItem
            // 
            this.printSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grayScaleToolStripMenuItem,
            this.printResultToolStripMenuItem,
            this.printGeneralToolStripMenuItem,
            this.printConditionToolStripMenuItem});
            this.printSettingsToolStripMenuItem.Name = "printSettingsToolStripMenuItem";
            resources.ApplyResources(this.printSettingsToolStripMenuItem, "printSettingsToolStripMenuItem");
            // 
            // grayScaleToolStripMenuItem
            // 
            this.grayScaleToolStripMenuItem.CheckOnClick = true;
            this.grayScaleToolStripMenuItem.Name = "grayScaleToolStripMenuItem";
            resources.ApplyResources(this.grayScaleToolStripMenuItem, "grayScaleToolStripMenuItem");
            this.grayScaleToolStripMenuItem.Click += new System.EventHandler(this.grayScaleToolStripMenuItem_CheckedChanged);
            // 
            // printResultToolStripMenuItem
            // 
            this.printResultToolStripMenuItem.CheckOnClick = true;
            this.printResultToolStripMenuItem.Name = "printResultToolStripMenuItem";
            resources.ApplyResources(this.printResultToolStripMenuItem, "printResultToolStripMenuItem");
            this.printResultToolStripMenuItem.Click += new System.EventHandler(this.printResultToolStripMenuItem_Click);
            // 
            // printGeneralToolStripMenuItem
            // 
            this.printGeneralToolStripMenuItem.CheckOnClick = true;
            this.printGeneralToolStripMenuItem.Name = "printGeneralToolStripMenuItem";
            resources.ApplyResources(this.printGeneralToolStripMenuItem, "printGeneralToolStripMenuItem");
            this.printGeneralToolStripMenuItem.Click += new System.EventHandler(this.printGeneralToolStripMenuItem_Click);
            // 
            // printConditionToolStripMenuItem
            // 
            this.printConditionToolStripMenuItem.CheckOnClick = true;
            this.printConditionToolStripMenuItem.Name = "printConditionToolStripMenuItem";
            resources.ApplyResources(this.printConditionToolStripMenuItem, "printConditionToolStripMenuItem");
            this.printConditionToolStripMenuItem.Click += new System.EventHandler(this.printConditionToolStripMenuItem_Click);
            // 
            // picGraph
            // 
            resources.ApplyResources(this.picGraph, "picGraph");
            this.picGraph.Name = "picGraph";
            this.picGraph.TabStop = false;
            this.picGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picGraph_MouseMove);
            this.picGraph.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picGraph_MouseDoubleClick);
            this.picGraph.Resize += new System.EventHandler(this.picGraph_Resize);
            this.picGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picGraph_MouseDown);
            this.picGraph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picGraph_MouseUp);
            // 
            // mouseTimer
            // 
            this.mouseTimer.Interval = 50;
            this.mouseTimer.Tick += new System.EventHandler(this.mouseTimer_Tick);
            // 
            // UCanvas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picGraph);
            this.Name = "UCanvas";
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Passed to every queued command and written to the debug log so the helper can tell which
        /// graph a command belongs to.
        /// </summary>
        private string _Name;
        /// <summary>
        /// Shared settings object. Start and ChangeCommon read its colours, so the caller changes
        /// it in place and then calls ChangeCommon.
        /// </summary>
        private CGraphCommon _Settings;

        /// <summary>
        /// Null until Start runs; the resize handler and CursorClear test for this.
        /// </summary>
        private CCanvas _Canvas;
        public CCanvas Canvas { get { return this._Canvas; } }
        /// <summary>
        /// Command queue that renders onto picGraph. It exists only between Start and Stop, so any
        /// command-queuing member needs Start to have run and Stop not yet.
        /// </summary>
        private CCanvasHelper _Helper;

        /// <summary>
        /// The last axes drawn are cached so that a resize or a menu toggle can redraw with
        /// Draw(_AxisX, _AxisY) without help from the caller.
        /// </summary>
        private IAxisX _AxisX;
        private CAxisYCollection _AxisY;
        /// <summary>
        /// Client position of the right-click that opened the general or comment context menu.
        /// </summary>
        private PointF _MoveReferencePos = PointF.Empty;

        //マウス移動系
        private CAnchor _CurrentAnchor;
        /// <summary>
        /// A press assigns these in priority order (cursor, then anchor, comment, wave), and the
        /// release handler tests them in the same order. Each one is cleared when its gesture ends.
        /// </summary>
        private CGraphComment _CurrentComment;
        private CABCursor _CurrentCursor;
        private CMousePickResult _CurrentWave; 

        /// <summary>
        /// Newest mouse sample, written by MouseMove and seeded at press time; the timer reads it.
        /// </summary>
        private MouseEventArgs _MouseNow;
        /// <summary>
        /// Sample the timer last acted on. Null means the next tick acts even if the mouse has not
        /// moved.
        /// </summary>
        private MouseEventArgs _MouseBack;
        /// <summary>
        /// Holds the pending resize arguments while base.OnResize waits for the application to go
        /// idle; null means nothing is pending.
        /// </summary>
        protected EventArgs _ResizeEA;

        /** コンストラクタ */
        public UCanvas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connects the canvas to the given axes, creates and starts the helper, and applies the
        /// option timer interval and the background colour. It must run before the drawing, zoom
        /// and mouse members.
        /// </summary>
        public void Start(string name, CCanvas canvas, CGraphCommon common, IAxisX x, CAxisYCollection y, int axisMax)
        {
            // The shared options object supplies the helper's configuration and the timer
            // interval.
            CGVEngineOption option = CGVEngineOption.Singleton;

            _Name = name;

            _Settings = common;

            _AxisX = x;
            _AxisY = y;

            _Canvas = canvas;
            _Canvas.AxisX = x;
            _Canvas.AxisY = y;

            // The helper gets both the canvas model and picGraph, so commands are rendered onto
            // the picture box.
            _Helper = new CCanvasHelper(this._Canvas, this.picGraph, option);
            _Helper.Start();

            mouseTimer.Interval = option.MouseTimerInterval;

            this.picGraph.BackColor = _Settings.BackColor;
        }

        /// <summary>
        /// One flag can drive two items: cursor shows or hides both the cursor and the measure
        /// toggles, and profileData does the same for the normal and rest data toggles.
        /// </summary>
        public void InitContextMenuVisible(bool cursor, bool profileData, bool overlap,bool printResult,bool printGeneral,bool printCondition)
        {
            this.enableCursorToolStripMenuItem.Visible = cursor;
            this.enableMeasureToolStripMenuItem.Visible = cursor;
            this.enableNormalDataToolStripMenuItem.Visible = profileData;
            this.enableRestDataToolStripMenuItem.Visible = profileData;
            this.addOverlapToolStripMenuItem.Visible = overlap;
            this.printResultToolStripMenuItem.Visible = printResult;
            this.printGeneralToolStripMenuItem.Visible = printGeneral;
            this.printConditionToolStripMenuItem.Visible = printCondition;
        }

        /// <summary>
        /// The cursor, measure and sampling-marker checks are read from the canvas, so Start must
        /// have run. The other checks come from the arguments.
        /// </summary>
        public void InitContextMenuCheck(bool normal, bool rest, bool profile, bool printResult, bool printGeneral, bool printCondition)
        {
            this.enableCursorToolStripMenuItem.Checked = this._Canvas.CursorVisible;
            this.enableMeasureToolStripMenuItem.Checked = this._Canvas.CursorMeasVisible;
            this.enableSamplingMarkerToolStripMenuItem.Checked = this._Canvas.SamplingMarkerVisible;
            this.enableNormalDataToolStripMenuItem.Checked = normal;
            this.enableRestDataToolStripMenuItem.Checked = rest;
            this.printResultToolStripMenuItem.Checked = printResult;
            this.printGeneralToolStripMenuItem.Checked = printGeneral;
            this.printConditionToolStripMenuItem.Checked = printCondition;
        }


        /// <summary>
        /// Stops the helper and drops it. Later calls that queue commands would dereference a null
        /// helper until Start runs again.
        /// </summary>
        public void Stop()
        {
            this._Helper.Stop();
            this._Helper = null;
        }

        /// <summary>
        /// Reapplies the colours from the shared settings: the background, and the line and font
        /// colours of both cursors. It queues no redraw itself.
        /// </summary>
        public void ChangeCommon()
        {
            this.picGraph.BackColor = _Settings.BackColor;

            this._Canvas.CursorA.NormalColor = _Settings.GridOutsideColor;
            this._Canvas.CursorB.NormalColor = _Settings.GridOutsideColor;

            this._Canvas.CursorA.FontColor = _Settings.ScaleColor;
            this._Canvas.CursorB.FontColor = _Settings.ScaleColor;
        }

        /// <summary>
        /// カーソルデータが読み込み済みかを返却します
        /// </summary>
        /// <returns></returns>
        public bool IsExists()
        {
            // True only when the canvas X axis reports loaded data; the Y axes are not checked.
            bool retValue = false;

            if (this._Canvas.AxisX.IsExists())
            {
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Updates the cached axes before queuing CDrawAll, so later resize or toggle redraws use
        /// these axes. The drawing happens when the helper runs the command.
        /// </summary>
        public void Draw(IAxisX x, CAxisYCollection y)
        {
            _AxisX = x;
            _AxisY = y;

            Program.Logger.Debug(string.Format("Type={0}", _Name));
            this._Helper.AddCommand(new CDrawAll(this._Name, x, y));
        }

        /// <summary>
        /// Replaces one entry in the cached Y-axis collection and queues a redraw of only that
        /// axis.
        /// </summary>
        public void Draw(EAxisYNum num, IAxisY y)
        {
            Program.Logger.Debug(string.Format("Type={0}", this._Name));
            this._AxisY[num] = y;
            this._Helper.AddCommand(new CDrawYAxis(this._Name, num, y));
        }

        /// <summary>
        /// Sends the currently cached axis for num, together with range, to the Y zoom command.
        /// </summary>
        public void Zoom(EAxisYNum num, int range)
        {
            Program.Logger.Debug(string.Format("Type={0}", this._Name));
            this._Helper.AddCommand(new CYZoom(this._Name, num, _AxisY[num], range));
        }

        public void CursorZoomIn()
        {
            Program.Logger.Debug(string.Format("Type={0}", this._Name));
            // Without loaded X data nothing is queued, so zooming before data is loaded does
            // nothing.
            if (this._Canvas.AxisX.IsExists())
            {
                this._Helper.AddCommand(new CXZoomIn(this._Name));
            }
        }

        public void CursorZoomOut()
        {
            Program.Logger.Debug(string.Format("Type={0}", this._Name));
            if (this._Canvas.AxisX.IsExists())
            {
                this._Helper.AddCommand(new CXZoomOut(this._Name));
            }
        }

        public void CursorClear()
        {
            Program.Logger.Debug(string.Format("Type={0}", this._Name));
            // Acts on the canvas directly instead of queuing a command. The null check makes a
            // call before Start harmless.
            if (this._Canvas != null)
            {
                this._Canvas.ClearCursorHistory();
            }
        }

        /// <summary>
        /// 強制的にカーソルを移動します。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void DrawCursorForceMove(ECursorType type, IWaveData data)
        {
            // Queues a command that places the cursor of the given type at the position of data,
            // with no mouse involved.
            Program.Logger.Debug(string.Format("Type={0}", this._Name));
            this._Helper.AddCommand(new CCursorForceMove(this._Name, type, data));
        }

        /// <summary>
        /// Simulates a right-button release at client coordinates (x, y). Because it goes through
        /// the release handler, an active drag is ended instead of the menu being shown.
        /// </summary>
        public void OpenContextMenu(int x, int y)
        {
            this.picGraph_MouseUp(this.picGraph, new MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, x, y, 0));
        }

        /// <summary>
        /// Resize events that arrive before the next idle are merged. The first stores its
        /// arguments and subscribes OnIdle; later ones are ignored while one is pending. For
        /// example, ten resizes during a window drag lead to one base.OnResize call once the
        /// message queue empties.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (this._ResizeEA == null)
            {
                this._ResizeEA = e;
                Application.Idle += new EventHandler(this.OnIdle);
            }
        }

        /// <summary>
        /// Runs base.OnResize once with the stored arguments, then clears them and unsubscribes, so
        /// the next resize starts a new cycle.
        /// </summary>
        private void OnIdle(object s, EventArgs e)
        {
            // アイドル時に一回だけ実行
            if (this._ResizeEA != null)
            {
                base.OnResize(this._ResizeEA);
                this._ResizeEA = null;
                // Removing with a new delegate works because delegates compare equal by target and
                // method.
                Application.Idle -= new EventHandler(this.OnIdle);
            }
        }

        /// <summary>
        /// Ignored before Start, when _Canvas is null. Otherwise it queues the new picture size
        /// first and then a full redraw, so the redraw uses the new size.
        /// </summary>
        private void picGraph_Resize(object sender, EventArgs e)
        {
            if (this._Canvas != null)
            {
                this._Helper.AddCommand(new CResize(this._Name, picGraph.Size));
                this.Draw(_AxisX, _AxisY);
            }
        }

        /// <summary>
        /// マウス操作
        /// 左ボタン:カーソル移動
        /// 右ボタン:Y軸移動/ズーム
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picGraph_MouseDown(object sender, MouseEventArgs e)
        {
            // fPos is the screen cursor position converted to this control's client coordinates,
            // and it seeds _MouseNow. e.Location is relative to picGraph and is used for hit
            // testing; the two differ by picGraph's offset.
            Point fPos = this.PointToClient(System.Windows.Forms.Cursor.Position);

            switch (e.Button)
            {
                case MouseButtons.Left:
                    this.MouseLeftMove(fPos, e.Location);
                    break;
                case MouseButtons.Right:
                    this.MouseRightMove(fPos, e.Location);
                    break;
            }
        }

        /// <summary>
        /// Hit-tests in a fixed priority: a cursor beats an anchor, an anchor beats a comment, and
        /// a comment beats a wave. Only the first match starts a gesture.
        /// </summary>
        private void MouseLeftMove(Point pos, Point location)
        {
            _CurrentCursor = this._Canvas.SelectionCursor(location);

            if (_CurrentCursor != null)
            {
                this.CursorMoveStart(_CurrentCursor.CursorType);

                // The timer now drives the drag; the release handler stops it.
                mouseTimer.Enabled = true;
                mouseTimer.Start();

                // The cursor shape also acts as state: the timer checks for NoMoveVert to tell an
                // anchor move from a zoom-point drag.
                this.Cursor = Cursors.NoMoveHoriz;

                // Clearing the last-handled sample forces the first tick to act, even if the mouse
                // has not moved since the press.
                this._MouseBack = null;
                this._MouseNow = new MouseEventArgs(MouseButtons.Left, 0, pos.X, pos.Y, 0);
            }
            else
            {
                _CurrentAnchor = this._Canvas.SelectionAnchor(location);

                if (_CurrentAnchor != null)
                {
                    this.AnchorMoveStart(_CurrentAnchor.Num);

                    mouseTimer.Enabled = true;
                    mouseTimer.Start();

                    // Left-drag on an anchor uses NoMoveVert, which makes the timer queue
                    // AnchorMoving.
                    this.Cursor = Cursors.NoMoveVert;

                    this._MouseBack = null;
                    this._MouseNow = new MouseEventArgs(MouseButtons.Left, 0, pos.X, pos.Y, 0);
                }
                else
                {
                    _CurrentComment = this._Canvas.SelectionComment(location);

                    if (_CurrentComment != null)
                    {
                        this.CommentMoveStart(_CurrentComment);

                        mouseTimer.Enabled = true;
                        mouseTimer.Start();

                        this.Cursor = Cursors.NoMove2D;

                        this._MouseBack = null;
                        this._MouseNow = new MouseEventArgs(MouseButtons.Left, 0, pos.X, pos.Y, 0);
                    }
                    else
                    {
                        // A wave hit starts no timer. It only highlights the wave and shows a
                        // tooltip, and both are removed on release.
                        _CurrentWave = this._Canvas.SelectionWave(location);
                        if (_CurrentWave != null)
                        {
                            this.DrawStrongWave(_CurrentWave);

                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(string.Format("{0} : {1}", DrawingEngine.STR_MOUSE_PICK_AXIS, _CurrentWave.Param.AxisName));
                            sb.AppendLine(string.Format("{0} : {1}", DrawingEngine.STR_MOUSE_PICK_NAME, _CurrentWave.PickingData.Name));
                            // The file-name line is added only when the picked data has a
                            // non-empty file name.
                            if ("" != _CurrentWave.PickingData.FileName)
                            {
                                sb.AppendLine(string.Format("{0} : {1}", DrawingEngine.STR_MOUSE_PICK_FILENAME, _CurrentWave.PickingData.FileName));
                            }
                            this.toolTip.Show(sb.ToString(), this, location);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A right press reacts only to anchors. The HSplit shape makes the timer queue
        /// AnchorMovingZoomPoint instead of a plain move.
        /// </summary>
        private void MouseRightMove(Point pos, Point location)
        {
            _CurrentAnchor = this._Canvas.SelectionAnchor(location);

            if (_CurrentAnchor != null)
            {
                this.AnchorMoveStart(_CurrentAnchor.Num);

                mouseTimer.Enabled = true;
                mouseTimer.Start();

                // Any shape other than NoMoveVert routes ticks to the zoom-point command.
                this.Cursor = Cursors.HSplit;

                this._MouseBack = null;
                this._MouseNow = new MouseEventArgs(MouseButtons.Left, 0, pos.X, pos.Y, 0);
            }
        }

        /// <summary>
        /// マウス操作終了
        /// </summary>
        private void picGraph_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends whichever gesture the press started, testing in the same priority order. Only
            // when none is active does a right-button release open a menu.
            if (_CurrentCursor != null)
            {
                this.CursorMoveEnd(_CurrentCursor);

                _CurrentCursor = null;

                mouseTimer.Stop();
                mouseTimer.Enabled = false;

                this.Cursor = Cursors.Default;
            }
            else
            {
                if (_CurrentAnchor != null)
                {
                    mouseTimer.Stop();
                    mouseTimer.Enabled = false;

                    this.AnchorMoveEnd(_CurrentAnchor.Num);

                    _CurrentAnchor = null;

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    if (_CurrentComment != null)
                    {
                        this.CommentMoveEnd(_CurrentComment);

                        _CurrentComment = null;

                        mouseTimer.Stop();
                        mouseTimer.Enabled = false;

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        if (_CurrentWave != null)
                        {
                            // Passing null removes the wave highlight.
                            this.DrawStrongWave(null);

                            _CurrentWave = null;

                            toolTip.Hide(this);
                        }
                        else
                        {
                            // 右ボタンが押された時だけメニューポップアップ。
                            if (MouseButtons.Right != e.Button) { return; }

                            // グラフが読み込まれていない場合は何もしない。
                            if (!this._Canvas.AxisX.IsExists()) { return; }
                            
                            // Remembers where the menu was requested.
                            _MoveReferencePos = new PointF(e.X, e.Y);

                            ContextMenuStrip cmenu = this.contextMenu;
                            // A right-click on a comment replaces the general menu with that
                            // comment's own menu.
                            CGraphComment comment = this._Canvas.SelectionComment(e.Location);

                            if (comment != null)
                            {
                                cmenu = comment.GetContextMenu();

                                if (cmenu.Items.ContainsKey(CGraphComment.MenuItemEdit))
                                {
                                    // Each item is found by its key and wired only if it is
                                    // present. The handlers expect the item's Tag to hold the
                                    // comment.
                                    cmenu.Items[CGraphComment.MenuItemEdit].Click += new EventHandler(this.EditComment_Click);
                                }

                                if (cmenu.Items.ContainsKey(CGraphComment.MenuItemRemove))
                                {
                                    cmenu.Items[CGraphComment.MenuItemRemove].Click += new EventHandler(this.RemoveComment_Click);
                                }

                                if (cmenu.Items.ContainsKey(CGraphComment.MenuItemFontSize))
                                {
                                    ToolStripMenuItem fontSize = (ToolStripMenuItem)(cmenu.Items[CGraphComment.MenuItemFontSize]);
                                    if (fontSize.DropDownItems.ContainsKey(CGraphComment.MenuItemFontSizeCombo))
                                    {
                                        ToolStripComboBox combo = (ToolStripComboBox)(fontSize.DropDownItems[CGraphComment.MenuItemFontSizeCombo]);
                                        // A font-size change only needs a comment redraw, so the
                                        // combo is wired to that.
                                        combo.SelectedIndexChanged += new EventHandler(this.ChangeFontSize_SelectedIndexChanged);
                                    }
                                }
                            }

                            // Show takes screen coordinates, so the picGraph-relative click point
                            // is converted first.
                            Point pos = this.PointToScreen(new Point(e.X, e.Y));

                            cmenu.Show(pos);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only records the position. The timer does the work, which limits moving commands to one
        /// per tick; at 50 ms that is at most 20 per second.
        /// </summary>
        private void picGraph_MouseMove(object sender, MouseEventArgs e)
        {
            this._MouseNow = e;
        }

        /// <summary>
        /// A left double-click on a comment opens the modal editor, then queues CommentMoveEnd to
        /// redraw the comment in its settled state.
        /// </summary>
        private void picGraph_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left != e.Button) { return; }

            CGraphComment comment = this._Canvas.SelectionComment(e.Location);
            if (comment != null)
            {
                this.EditComment(comment);
                this.CommentMoveEnd(comment);
            }
        }

        /// <summary>
        /// Acts on a tick when there is no earlier sample or when the newest sample differs in X or
        /// Y. Idle ticks queue nothing.
        /// </summary>
        private void mouseTimer_Tick(object sender, EventArgs e)
        {
            bool match;
            if (this._MouseBack != null)
            {
                if (this._MouseBack.X != this._MouseNow.X || this._MouseBack.Y != this._MouseNow.Y)
                {
                    match = true;
                }
                else
                {
                    match = false;
                }
            }
            else
            {
                match = true;
            }

            if (match)
            {
                if (this._CurrentCursor != null)
                {
                    this.CursorMoving(this._CurrentCursor, this._MouseNow.X);
                }
                else if (this._CurrentAnchor != null)
                {
                    // Left-drag (NoMoveVert) moves the anchor; right-drag (HSplit) moves the zoom
                    // point.
                    if (Cursors.NoMoveVert == this.Cursor)
                    {
                        this.AnchorMoving(_CurrentAnchor.Num, _MouseNow.Y);
                    }
                    else
                    {
                        this.AnchorMovingZoomPoint(_CurrentAnchor.Num, _MouseNow.Y);
                    }
                }
                else if (this._CurrentComment != null)
                {
                    // The comment's position is set straight from the mouse before the moving
                    // command is queued, so the command sees the new coordinates.
                    this._CurrentComment.X = this._MouseNow.X;
                    this._CurrentComment.Y = this._MouseNow.Y;
                    this.CommentMoving(this._CurrentComment);
                }

                // Marks this sample as handled so that unchanged positions are skipped until the
                // mouse moves again.
                this._MouseBack = this._MouseNow;
            }
        }

        /// <summary>
        /// Cancels opening the menu when no X data is loaded.
        /// </summary>
        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!this.IsExists())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checked already holds the toggled state here. The canvas flag is updated first, then a
        /// full redraw is queued.
        /// </summary>
        private void enableCursorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            this._Canvas.CursorVisible = item.Checked;
            this.Draw(_AxisX, _AxisY);
        }

        private void enableMeasureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            this._Canvas.CursorMeasVisible = item.Checked;
            this.Draw(_AxisX, _AxisY);
        }

        private void enableSamplingMarkerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            this._Canvas.SamplingMarkerVisible = item.Checked;
            this.Draw(_AxisX, _AxisY);
        }

        #region オープン、終了

        #region イベントディスパッチャ用デリゲート
        /// <summary>
        /// Raised so the host can react to menu choices this control does not handle; the menu item
        /// is passed as sender, so handlers can read its Checked state.
        /// </summary>
        public event EventHandler SplitVerticallyCheckedChanged;
        public event EventHandler EnableNormalDataCheckedChanged;
        public event EventHandler EnableRestDataCheckedChanged;
        public event EventHandler AddOverlapClick;
        public event EventHandler PrintClick;
        public event EventHandler PrintPreviewClick;
        public event EventHandler GrayScaleCheckedChanged;
        public event EventHandler PrintResultCheckedChanged;
        public event EventHandler PrintGeneralCheckedChanged;
        public event EventHandler PrintConditionCheckedChanged;
        #endregion


        /// <summary>
        /// Forwarded only when a subscriber exists.
        /// </summary>
        private void splitVerticallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SplitVerticallyCheckedChanged != null)
            {
                SplitVerticallyCheckedChanged.Invoke(sender, e);
            }
        }

        /// <summary>
        /// The menu's Left and Top are screen coordinates. Converting them to client coordinates
        /// places the new comment near where the menu opened.
        /// </summary>
        private void addCommentToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	ContextMenuStrip menu = this.contextMenu;
        	
            Point pos = this.PointToClient(new Point(menu.Left, menu.Top));

            CGraphComment comment=this._Canvas.AddComment();
            comment.X = pos.X;
            comment.Y = pos.Y;

            this.DrawComment();
        }

        /// <summary>
        /// The parameterless overload lets the canvas decide which comment to remove; the comments
        /// are then redrawn.
        /// </summary>
        private void removeCommentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._Canvas.RemoveComment();
            this.DrawComment();
        }

        /// <summary>
        /// The new size is applied outside this handler; only a comment redraw is queued here.
        /// </summary>
        private void ChangeFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DrawComment();
        }

        private void RemoveComment_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The item's Tag must hold the CGraphComment the menu was built for; otherwise the
            // cast fails.
            CGraphComment comment = (CGraphComment)item.Tag;
            this._Canvas.RemoveComment(comment);
            this.DrawComment();
        }

        private void EditComment_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            CGraphComment comment = (CGraphComment)item.Tag;
            this.EditComment(comment);
            this.DrawComment();
        }

        private void enableNormalDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EnableNormalDataCheckedChanged != null)
            {
                EnableNormalDataCheckedChanged.Invoke(sender, e);
            }
        }

        private void enableRestDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EnableRestDataCheckedChanged != null)
            {
                EnableRestDataCheckedChanged.Invoke(sender, e);
            }
        }

        #endregion
        /// <summary>
        /// Forwarded only when a subscriber exists.
        /// </summary>
        private void addOverlapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AddOverlapClick != null)
            {
                AddOverlapClick.Invoke(sender, e);
            }
        }

        #region subroutine
        /// <summary>
        /// コメントの編集
        /// </summary>
        /// <param name="comment"></param>
        private void EditComment(CGraphComment comment)
        {
            // The comment's client coordinates are converted to screen coordinates so the edit
            // dialog opens over the comment.
            Point pos = this.PointToScreen(new Point((int)comment.X, (int)comment.Y));

            FEditComment frm = new FEditComment();
            frm.Comment = comment;
            frm.SetStartPosition(pos);
            // Blocks until the dialog closes; the dialog edits the comment it was given. A form
            // shown with ShowDialog is not disposed on close, hence the explicit Dispose.
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// コメントを書きます
        /// </summary>
        private void DrawComment()
        {
            // Queues a redraw of the comments only, not the whole graph.
            this._Helper.AddCommand(new CDrawComment(this._Name));
        }
        #endregion
        
        #region キャンバスコマンド・サブルーチン
        /// <summary>
        /// 波形部分表示
        /// </summary>
        /// <param name="wave"></param>
        private void DrawStrongWave(CMousePickResult wave)
        {
            // A null wave clears the highlight, as the release handler does.
            this._Helper.AddCommand(new CDrawStrongWave(this._Name,  wave));
        }

        /// <summary>
        /// The start, moving and end commands bracket a comment drag and are queued in that order
        /// by press, tick and release.
        /// </summary>
        private void CommentMoveStart(CGraphComment comment)
        {
            this._Helper.AddCommand(new CCommentMoveStart(this._Name, comment));
        }
        private void CommentMoving(CGraphComment comment)
        {
            this._Helper.AddCommand(new CCommentMoving(this._Name, comment));
        }
        private void CommentMoveEnd(CGraphComment comment)
        {
            this._Helper.AddCommand(new CCommentMoveEnd(this._Name, comment));
        }

        /// <summary>
        /// カーソルの強強調表示
        /// </summary>
        /// <param name="type"></param>
        private void CursorMoveStart(ECursorType type)
        {
            // Queued on press, before the first moving command.
            this._Helper.AddCommand(new CCursorMoveStart(this._Name, type));
        }

        /// <summary>
        /// カーソルの移動
        /// </summary>
        /// <param name="cursor"></param>
        /// <param name="move"></param>
        private void CursorMoving(CABCursor cursor, double move)
        {
            // move is the absolute mouse X from the newest sample, not a distance.
            this._Helper.AddCommand(new CCursorMoving(this._Name, cursor, move));
        }

        /// <summary>
        /// カーソルの強強調表示解除
        /// </summary>
        /// <param name="cursor"></param>
        private void CursorMoveEnd(CABCursor cursor)
        {
            // Queued on release to end the drag highlight.
            this._Helper.AddCommand(new CCursorMoveEnd(this._Name, cursor));
        }

        private void AnchorMoveStart(EAxisYNum eAxisYNum)
        {
            // Queued on press for both left and right anchor drags.
            this._Helper.AddCommand(new CAnchorMoveStart(this._Name, eAxisYNum));
        }

        private void AnchorMoveEnd(EAxisYNum eAxisYNum)
        {
            this._Helper.AddCommand(new CAnchorMoveEnd(this._Name, eAxisYNum));
        }

        private void AnchorMoving(EAxisYNum eAxisYNum, double move)
        {
            // move is the absolute mouse Y from the newest sample.
            this._Helper.AddCommand(new CAnchorMoving(this._Name, eAxisYNum, move));
        }

        private void AnchorMovingZoomPoint(EAxisYNum eAxisYNum, double move)
        {
            // Same input as AnchorMoving, but queued for right-button drags.
            this._Helper.AddCommand(new CAnchorMovingZoomPoint(this._Name, eAxisYNum, move));
        }
        #endregion

        #region 印刷、終了
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Printing is left to the host; this only forwards the click.
            if (this.PrintClick != null)
            {
                PrintClick.Invoke(sender, e);
            }
        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.PrintPreviewClick != null)
            {
                PrintPreviewClick.Invoke(sender, e);
            }
        }
        #endregion

        #region 印刷・インライン用イベントディスパッチャ
        /// <summary>
        /// Wired to Click; with CheckOnClick the item's Checked value is already toggled when the
        /// event is forwarded.
        /// </summary>
        private void grayScaleToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.GrayScaleCheckedChanged != null)
            {
                this.GrayScaleCheckedChanged.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Forwarded with the toggled item as sender so the host can read its Checked state.
        /// </summary>
        private void printResultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.PrintResultCheckedChanged != null)
            {
                this.PrintResultCheckedChanged.Invoke(sender, e);
            }
        }

        private void printGeneralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.PrintGeneralCheckedChanged != null)
            {
                this.PrintGeneralCheckedChanged.Invoke(sender, e);
            }
        }

        private void printConditionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.PrintConditionCheckedChanged != null)
            {
                this.PrintConditionCheckedChanged.Invoke(sender, e);
            }
        }
        #endregion
    }
}
