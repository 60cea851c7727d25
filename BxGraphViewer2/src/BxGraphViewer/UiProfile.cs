/*
 * A WinForms control that shows the profile graph of battery test results, built from bitmap
 * layers that are drawn one by one and then composed into a second buffer by PaintGraphisc before
 * GraphPicBox is refreshed. Next and Prev clicks draw a small preview from the result's thumbnail
 * data at once. A background worker waits until the clicks stop, then reads the full monitor data,
 * and its completion handler redraws and notifies the other views. UpDate receives events from the
 * shared controller and, by event code, switches button states, restores the Y-axis selections
 * from the saved settings and repaints. X zoom steps the A/B cursors on a second worker and
 * redraws on the UI thread. The Y-axis buttons, comment editing, cursor dragging and file drops
 * all call the controller and then notify the other observers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PfxControl;
using ResultModel;

namespace BxGraphViewer
{
	/// <summary>
	/// プロファイル画面
	/// </summary>
	public class UiProfile : UiProfilePain, IGVObserver
	{
		#region "メンバ変数"
		Font _Font = new Font("Verdana", 8);
		int i;
        /// <summary>
        /// Drawing surface for the framed preview panel. DrawPreView clears it and draws a border
        /// about 220 px square on each call.
        /// </summary>
        Graphics gp;
        /// <summary>
        /// Drawing surface for the voltage trace of the preview, framed as a 200 by 100 px box.
        /// </summary>
        Graphics gpVolt;
        /// <summary>
        /// Drawing surface for the current trace of the preview, with the same 200 by 100 px frame
        /// as the voltage one.
        /// </summary>
        Graphics gpCurr;
		/// <summary>
		/// The result now shown. It is replaced by Next and Prev, Open, IndepOpen, PostCountNo and
		/// file drops, and bwPreview_DoWork reads it from the worker thread.
		/// </summary>
		private B3kResultFile _B3kResultFile;
		/// <summary>
		/// Receives the full monitor data that the preview worker reads once the clicks have
		/// settled.
		/// </summary>
		private List<IMonData> _MonDataes;
		/// <summary>
		/// Raised by the preview worker while it reads the full data. Both Next and Prev return at
		/// once while it is set.
		/// </summary>
		private bool DontTuch;
		/// <summary>
		/// Set by a Next or Prev click that comes while the preview worker is busy. The worker's
		/// wait loop runs again while it is true.
		/// </summary>
		private bool MoreSleep;
		/// <summary>
		/// True only while the mouse is held down on the Next button. tmrRepeat_Tick tests it.
		/// </summary>
		private bool tbNext;
		/// <summary>
		/// True only while the mouse is held down on the Prev button. It is checked after tbNext in
		/// the timer tick.
		/// </summary>
		private bool tbPre;
		private Color ColorNull;
		#endregion

		#region コンポーネント デザイナーで生成されたコード
		private IContainer components;
		private ToolStripContainer toolStripContainer1;
		private ToolStrip tsProfile;
		private ToolStripLabel toolStripLabelY1;
		private ToolStripDropDownButton tsDDBY1;
		private ToolStripMenuItem selectToolStripMenuItem;
		private ToolStripButton tsY1Up;
		private ToolStripButton tsY1Down;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripLabel toolStripLabelY2;
		private ToolStripSeparator s;
		private ToolStripLabel toolStripLabelY3;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripLabel toolStripLabelY4;
		private ToolStrip toolStrip1;
		private ToolStripButton tsOverLap;
		private ToolStripButton tsClear;
		private ToolStripButton tsPrev;
		private ToolStripButton tsNext;
		private ToolStripButton tsZoomIn;
		private ToolStripButton tsZoomOut;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton tsAddComment;
		private ToolStripButton tsbZoomIn;
		private ToolStripButton tsbZoomOut;
		private ToolStripMenuItem currentToolStripMenuItem4;
		private ToolStripMenuItem temperatureToolStripMenuItem3;
		private ToolStripMenuItem capacityToolStripMenuItem1;
		private ToolStripMenuItem capacityWhToolStripMenuItem4;
		private ToolStripMenuItem sOCMeasureToolStripMenuItem4;
		private ToolStripMenuItem sOCBMSToolStripMenuItem4;
		private ToolStripDropDownButton tsDDBY2;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripMenuItem toolStripMenuItem5;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem noneToolStripMenuItem;
		private ToolStripDropDownButton tsDDBY3;
		private ToolStripMenuItem toolStripMenuItem8;
		private ToolStripMenuItem toolStripMenuItem9;
		private ToolStripMenuItem toolStripMenuItem10;
		private ToolStripMenuItem toolStripMenuItem11;
		private ToolStripMenuItem toolStripMenuItem12;
		private ToolStripMenuItem toolStripMenuItem13;
		private ToolStripMenuItem toolStripMenuItem14;
		private ToolStripMenuItem toolStripMenuItem15;
		private ToolStripDropDownButton tsDDBY4;
		private ToolStripMenuItem toolStripMenuItem16;
		private ToolStripMenuItem toolStripMenuItem17;
		private ToolStripMenuItem toolStripMenuItem18;
		private ToolStripMenuItem toolStripMenuItem19;
		private ToolStripMenuItem toolStripMenuItem20;
		private ToolStripMenuItem toolStripMenuItem21;
		private ToolStripMenuItem toolStripMenuItem22;
		private ToolStripMenuItem toolStripMenuItem23;
		private ToolStripMenuItem cellVolatageToolStripMenuItem;
		private ToolStripMenuItem cellTemperatureToolStripMenuItem;
		private ToolStripMenuItem cellVoltageToolStripMenuItem;
		private ToolStripMenuItem cellTenpertureToolStripMenuItem;
		/// <summary>
		/// Ticks every 1 ms. It is enabled only between MouseDown and MouseUp on the Next or Prev
		/// button.
		/// </summary>
		private System.Windows.Forms.Timer tmrRepeat;
		private ToolStripMenuItem cellVoltageToolStripMenuItem1;
		private ToolStripMenuItem cellTenpertureToolStripMenuItem1;
		private ToolStripMenuItem cellVoltageToolStripMenuItem2;
		private ToolStripMenuItem cellTenpertureToolStripMenuItem2;
		/// <summary>
		/// Runs the debounce wait and the full data read off the UI thread. RunWorkerCompleted then
		/// redraws on the UI thread.
		/// </summary>
		private BackgroundWorker bwPreview;
		/// <summary>
		/// Steps the A/B cursors during an X zoom. Progress reports carry each step's drawing back
		/// to the UI thread.
		/// </summary>
		private BackgroundWorker bwZoom;
		private ToolStripButton tsDellComment;
		/// <summary>
		/// The surface that every layer is finally rendered onto. Mouse, drag and paint events are
		/// all wired to it.
		/// </summary>
		public PictureBox GraphPicBox;
		private ToolStripMenuItem powerToolStripMenuItem;
		private ToolStripMenuItem powerToolStripMenuItem1;
		private ToolStripMenuItem powerToolStripMenuItem2;
		private ToolStripMenuItem powerToolStripMenuItem3;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButton1;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer components container is disposed here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base disposal runs whether or not the container existed.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this sets the Tag numbers that the Y menus depend on. Y1 items carry
		/// Tags 1 to 10 with no "none" entry, while Y2, Y3 and Y4 carry 0 to 10, with "none" at 0.
		/// Every item of one menu shares one click handler per axis. Next and Prev get MouseDown
		/// and MouseUp handlers as well as Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfile));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsOverLap = new System.Windows.Forms.ToolStripButton();
			this.tsClear = new System.Windows.Forms.ToolStripButton();
			this.tsPrev = new System.Windows.Forms.ToolStripButton();
			this.tsNext = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tsZoomOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsAddComment = new System.Windows.Forms.ToolStripButton();
			this.tsDellComment = new System.Windows.Forms.ToolStripButton();
			this.GraphPicBox = new System.Windows.Forms.PictureBox();
			this.tsProfile = new System.Windows.Forms.ToolStrip();
			this.toolStripLabelY1 = new System.Windows.Forms.ToolStripLabel();
			this.tsDDBY1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.currentToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.temperatureToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.powerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.capacityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.capacityWhToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.sOCMeasureToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.sOCBMSToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellVolatageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cellTemperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
			this.tsY1Up = new System.Windows.Forms.ToolStripButton();
			this.tsY1Down = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabelY2 = new System.Windows.Forms.ToolStripLabel();
			this.tsDDBY2 = new System.Windows.Forms.ToolStripDropDownButton();
			this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.powerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellVoltageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cellTenpertureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.s = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabelY3 = new System.Windows.Forms.ToolStripLabel();
			this.tsDDBY3 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.powerToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellVoltageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellTenpertureToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabelY4 = new System.Windows.Forms.ToolStripLabel();
			this.tsDDBY4 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
			this.powerToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellVoltageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellTenpertureToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.tmrRepeat = new System.Windows.Forms.Timer(this.components);
			this.bwPreview = new System.ComponentModel.BackgroundWorker();
			this.bwZoom = new System.ComponentModel.BackgroundWorker();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GraphPicBox)).BeginInit();
			this.tsProfile.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.BottomToolStripPanel
			// 
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip1);
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.GraphPicBox);
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsProfile);
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsOverLap,
			this.tsClear,
			this.tsPrev,
			this.tsNext,
			this.toolStripSeparator1,
			this.tsZoomIn,
			this.tsZoomOut,
			this.toolStripButton1,
			this.toolStripSeparator5,
			this.tsAddComment,
			this.tsDellComment});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// tsOverLap
			// 
			this.tsOverLap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsOverLap, "tsOverLap");
			this.tsOverLap.Image = global::BxGraphViewer.Properties.Resources.chart_line_edit;
			this.tsOverLap.Name = "tsOverLap";
			this.tsOverLap.Click += new System.EventHandler(this.tsOverLap_Click);
			// 
			// tsClear
			// 
			this.tsClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsClear, "tsClear");
			this.tsClear.Image = global::BxGraphViewer.Properties.Resources.eraser;
			this.tsClear.Name = "tsClear";
			this.tsClear.Click += new System.EventHandler(this.tsClear_Click);
			// 
			// tsPrev
			// 
			this.tsPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsPrev, "tsPrev");
			this.tsPrev.Image = global::BxGraphViewer.Properties.Resources.MoveBack;
			this.tsPrev.Name = "tsPrev";
			this.tsPrev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsPrev_MouseUp);
			this.tsPrev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsPrev_MouseDown);
			this.tsPrev.Click += new System.EventHandler(this.tsPrev_Click);
			// 
			// tsNext
			// 
			this.tsNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsNext, "tsNext");
			this.tsNext.Image = global::BxGraphViewer.Properties.Resources.MoveNext;
			this.tsNext.Name = "tsNext";
			this.tsNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsNext_MouseUp);
			this.tsNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsNext_MouseDown);
			this.tsNext.Click += new System.EventHandler(this.tsNext_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsZoomIn
			// 
			this.tsZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsZoomIn, "tsZoomIn");
			this.tsZoomIn.Image = global::BxGraphViewer.Properties.Resources.ZoomIn;
			this.tsZoomIn.Name = "tsZoomIn";
			this.tsZoomIn.Click += new System.EventHandler(this.tsZoomIn_Click);
			// 
			// tsZoomOut
			// 
			this.tsZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsZoomOut, "tsZoomOut");
			this.tsZoomOut.Image = global::BxGraphViewer.Properties.Resources.ZoomOut;
			this.tsZoomOut.Name = "tsZoomOut";
			this.tsZoomOut.Click += new System.EventHandler(this.tsZoomOut_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
			this.toolStripButton1.Image = global::BxGraphViewer.Properties.Resources._1312938996_arrow_circle_double;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// tsAddComment
			// 
			this.tsAddComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsAddComment, "tsAddComment");
			this.tsAddComment.Name = "tsAddComment";
			this.tsAddComment.Click += new System.EventHandler(this.tsAddComment_Click);
			// 
			// tsDellComment
			// 
			this.tsDellComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsDellComment, "tsDellComment");
			this.tsDellComment.Name = "tsDellComment";
			this.tsDellComment.Click += new System.EventHandler(this.tsDellComment_Click);
			// 
			// GraphPicBox
			// 
			this.GraphPicBox.BackColor = System.Drawing.Color.DarkBlue;
			resources.ApplyResources(this.GraphPicBox, "GraphPicBox");
			this.GraphPicBox.Name = "GraphPicBox";
			this.GraphPicBox.TabStop = false;
			this.GraphPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseMove);
			this.GraphPicBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.GraphPicBox_DragDrop);
			this.GraphPicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseDown);
			this.GraphPicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphPicBox_Paint);
			this.GraphPicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseUp);
			this.GraphPicBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.GraphPicBox_DragEnter);
			this.GraphPicBox.SizeChanged += new System.EventHandler(this.GraphPicBox_SizeChanged);
			// 
			// tsProfile
			// 
			resources.ApplyResources(this.tsProfile, "tsProfile");
			this.tsProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabelY1,
			this.tsDDBY1,
			this.tsbZoomIn,
			this.tsbZoomOut,
			this.tsY1Up,
			this.tsY1Down,
			this.toolStripSeparator3,
			this.toolStripLabelY2,
			this.tsDDBY2,
			this.s,
			this.toolStripLabelY3,
			this.tsDDBY3,
			this.toolStripSeparator11,
			this.toolStripLabelY4,
			this.tsDDBY4});
			this.tsProfile.Name = "tsProfile";
			// 
			// toolStripLabelY1
			// 
			resources.ApplyResources(this.toolStripLabelY1, "toolStripLabelY1");
			this.toolStripLabelY1.Name = "toolStripLabelY1";
			// 
			// tsDDBY1
			// 
			this.tsDDBY1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDDBY1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.selectToolStripMenuItem,
			this.currentToolStripMenuItem4,
			this.temperatureToolStripMenuItem3,
			this.powerToolStripMenuItem,
			this.capacityToolStripMenuItem1,
			this.capacityWhToolStripMenuItem4,
			this.sOCMeasureToolStripMenuItem4,
			this.sOCBMSToolStripMenuItem4,
			this.cellVolatageToolStripMenuItem,
			this.cellTemperatureToolStripMenuItem});
			resources.ApplyResources(this.tsDDBY1, "tsDDBY1");
			this.tsDDBY1.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			this.tsDDBY1.Name = "tsDDBY1";
			// 
			// selectToolStripMenuItem
			// 
			this.selectToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.selectToolStripMenuItem, "selectToolStripMenuItem");
			this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
			this.selectToolStripMenuItem.Tag = "1";
			this.selectToolStripMenuItem.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// currentToolStripMenuItem4
			// 
			this.currentToolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.CurrAxis;
			resources.ApplyResources(this.currentToolStripMenuItem4, "currentToolStripMenuItem4");
			this.currentToolStripMenuItem4.Name = "currentToolStripMenuItem4";
			this.currentToolStripMenuItem4.Tag = "2";
			this.currentToolStripMenuItem4.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// temperatureToolStripMenuItem3
			// 
			this.temperatureToolStripMenuItem3.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.temperatureToolStripMenuItem3, "temperatureToolStripMenuItem3");
			this.temperatureToolStripMenuItem3.Name = "temperatureToolStripMenuItem3";
			this.temperatureToolStripMenuItem3.Tag = "3";
			this.temperatureToolStripMenuItem3.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// powerToolStripMenuItem
			// 
			this.powerToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.PowAxis;
			resources.ApplyResources(this.powerToolStripMenuItem, "powerToolStripMenuItem");
			this.powerToolStripMenuItem.Name = "powerToolStripMenuItem";
			this.powerToolStripMenuItem.Tag = "4";
			this.powerToolStripMenuItem.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// capacityToolStripMenuItem1
			// 
			this.capacityToolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.AhAxis;
			resources.ApplyResources(this.capacityToolStripMenuItem1, "capacityToolStripMenuItem1");
			this.capacityToolStripMenuItem1.Name = "capacityToolStripMenuItem1";
			this.capacityToolStripMenuItem1.Tag = "5";
			this.capacityToolStripMenuItem1.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// capacityWhToolStripMenuItem4
			// 
			this.capacityWhToolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.WhAxis;
			resources.ApplyResources(this.capacityWhToolStripMenuItem4, "capacityWhToolStripMenuItem4");
			this.capacityWhToolStripMenuItem4.Name = "capacityWhToolStripMenuItem4";
			this.capacityWhToolStripMenuItem4.Tag = "6";
			this.capacityWhToolStripMenuItem4.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// sOCMeasureToolStripMenuItem4
			// 
			this.sOCMeasureToolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.sOCMeasureToolStripMenuItem4, "sOCMeasureToolStripMenuItem4");
			this.sOCMeasureToolStripMenuItem4.Name = "sOCMeasureToolStripMenuItem4";
			this.sOCMeasureToolStripMenuItem4.Tag = "7";
			this.sOCMeasureToolStripMenuItem4.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// sOCBMSToolStripMenuItem4
			// 
			this.sOCBMSToolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.sOCBMSToolStripMenuItem4, "sOCBMSToolStripMenuItem4");
			this.sOCBMSToolStripMenuItem4.Name = "sOCBMSToolStripMenuItem4";
			this.sOCBMSToolStripMenuItem4.Tag = "8";
			this.sOCBMSToolStripMenuItem4.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// cellVolatageToolStripMenuItem
			// 
			this.cellVolatageToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.cellVolatageToolStripMenuItem, "cellVolatageToolStripMenuItem");
			this.cellVolatageToolStripMenuItem.Name = "cellVolatageToolStripMenuItem";
			this.cellVolatageToolStripMenuItem.Tag = "9";
			this.cellVolatageToolStripMenuItem.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// cellTemperatureToolStripMenuItem
			// 
			this.cellTemperatureToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.cellTemperatureToolStripMenuItem, "cellTemperatureToolStripMenuItem");
			this.cellTemperatureToolStripMenuItem.Name = "cellTemperatureToolStripMenuItem";
			this.cellTemperatureToolStripMenuItem.Tag = "10";
			this.cellTemperatureToolStripMenuItem.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// tsbZoomIn
			// 
			this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbZoomIn, "tsbZoomIn");
			this.tsbZoomIn.Name = "tsbZoomIn";
			this.tsbZoomIn.Click += new System.EventHandler(this.tsbZoomIn_Click);
			// 
			// tsbZoomOut
			// 
			this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbZoomOut, "tsbZoomOut");
			this.tsbZoomOut.Name = "tsbZoomOut";
			this.tsbZoomOut.Click += new System.EventHandler(this.tsbZoomOut_Click);
			// 
			// tsY1Up
			// 
			this.tsY1Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsY1Up.Image = global::BxGraphViewer.Properties.Resources.UpBlue;
			resources.ApplyResources(this.tsY1Up, "tsY1Up");
			this.tsY1Up.Name = "tsY1Up";
			this.tsY1Up.Click += new System.EventHandler(this.tsY1Up_Click);
			// 
			// tsY1Down
			// 
			this.tsY1Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsY1Down.Image = global::BxGraphViewer.Properties.Resources.DownBlue;
			resources.ApplyResources(this.tsY1Down, "tsY1Down");
			this.tsY1Down.Name = "tsY1Down";
			this.tsY1Down.Click += new System.EventHandler(this.tsY1Down_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// toolStripLabelY2
			// 
			resources.ApplyResources(this.toolStripLabelY2, "toolStripLabelY2");
			this.toolStripLabelY2.Name = "toolStripLabelY2";
			// 
			// tsDDBY2
			// 
			this.tsDDBY2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDDBY2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.noneToolStripMenuItem,
			this.toolStripMenuItem1,
			this.toolStripMenuItem2,
			this.toolStripMenuItem3,
			this.powerToolStripMenuItem1,
			this.toolStripMenuItem4,
			this.toolStripMenuItem5,
			this.toolStripMenuItem6,
			this.toolStripMenuItem7,
			this.cellVoltageToolStripMenuItem,
			this.cellTenpertureToolStripMenuItem});
			resources.ApplyResources(this.tsDDBY2, "tsDDBY2");
			this.tsDDBY2.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
			this.tsDDBY2.Name = "tsDDBY2";
			// 
			// noneToolStripMenuItem
			// 
			this.noneToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
			resources.ApplyResources(this.noneToolStripMenuItem, "noneToolStripMenuItem");
			this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
			this.noneToolStripMenuItem.Tag = "0";
			this.noneToolStripMenuItem.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Tag = "1";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Image = global::BxGraphViewer.Properties.Resources.CurrAxis;
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Tag = "2";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Tag = "3";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// powerToolStripMenuItem1
			// 
			this.powerToolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.PowAxis1;
			resources.ApplyResources(this.powerToolStripMenuItem1, "powerToolStripMenuItem1");
			this.powerToolStripMenuItem1.Name = "powerToolStripMenuItem1";
			this.powerToolStripMenuItem1.Tag = "4";
			this.powerToolStripMenuItem1.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.AhAxis;
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Tag = "5";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Image = global::BxGraphViewer.Properties.Resources.WhAxis;
			resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Tag = "6";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Tag = "7";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Tag = "8";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// cellVoltageToolStripMenuItem
			// 
			this.cellVoltageToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.cellVoltageToolStripMenuItem, "cellVoltageToolStripMenuItem");
			this.cellVoltageToolStripMenuItem.Name = "cellVoltageToolStripMenuItem";
			this.cellVoltageToolStripMenuItem.Tag = "9";
			this.cellVoltageToolStripMenuItem.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// cellTenpertureToolStripMenuItem
			// 
			this.cellTenpertureToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.cellTenpertureToolStripMenuItem, "cellTenpertureToolStripMenuItem");
			this.cellTenpertureToolStripMenuItem.Name = "cellTenpertureToolStripMenuItem";
			this.cellTenpertureToolStripMenuItem.Tag = "10";
			this.cellTenpertureToolStripMenuItem.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// s
			// 
			this.s.Name = "s";
			resources.ApplyResources(this.s, "s");
			// 
			// toolStripLabelY3
			// 
			resources.ApplyResources(this.toolStripLabelY3, "toolStripLabelY3");
			this.toolStripLabelY3.Name = "toolStripLabelY3";
			// 
			// tsDDBY3
			// 
			this.tsDDBY3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDDBY3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem8,
			this.toolStripMenuItem9,
			this.toolStripMenuItem10,
			this.toolStripMenuItem11,
			this.powerToolStripMenuItem2,
			this.toolStripMenuItem12,
			this.toolStripMenuItem13,
			this.toolStripMenuItem14,
			this.toolStripMenuItem15,
			this.cellVoltageToolStripMenuItem1,
			this.cellTenpertureToolStripMenuItem1});
			resources.ApplyResources(this.tsDDBY3, "tsDDBY3");
			this.tsDDBY3.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
			this.tsDDBY3.Name = "tsDDBY3";
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Tag = "0";
			this.toolStripMenuItem8.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Tag = "1";
			this.toolStripMenuItem9.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Image = global::BxGraphViewer.Properties.Resources.CurrAxis;
			resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Tag = "2";
			this.toolStripMenuItem10.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Tag = "3";
			this.toolStripMenuItem11.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// powerToolStripMenuItem2
			// 
			this.powerToolStripMenuItem2.Image = global::BxGraphViewer.Properties.Resources.PowAxis2;
			resources.ApplyResources(this.powerToolStripMenuItem2, "powerToolStripMenuItem2");
			this.powerToolStripMenuItem2.Name = "powerToolStripMenuItem2";
			this.powerToolStripMenuItem2.Tag = "4";
			this.powerToolStripMenuItem2.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Image = global::BxGraphViewer.Properties.Resources.AhAxis;
			resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Tag = "5";
			this.toolStripMenuItem12.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Image = global::BxGraphViewer.Properties.Resources.WhAxis;
			resources.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Tag = "6";
			this.toolStripMenuItem13.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem14
			// 
			this.toolStripMenuItem14.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem14, "toolStripMenuItem14");
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Tag = "7";
			this.toolStripMenuItem14.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem15
			// 
			this.toolStripMenuItem15.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Tag = "8";
			this.toolStripMenuItem15.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// cellVoltageToolStripMenuItem1
			// 
			this.cellVoltageToolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.cellVoltageToolStripMenuItem1, "cellVoltageToolStripMenuItem1");
			this.cellVoltageToolStripMenuItem1.Name = "cellVoltageToolStripMenuItem1";
			this.cellVoltageToolStripMenuItem1.Tag = "9";
			this.cellVoltageToolStripMenuItem1.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// cellTenpertureToolStripMenuItem1
			// 
			this.cellTenpertureToolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.cellTenpertureToolStripMenuItem1, "cellTenpertureToolStripMenuItem1");
			this.cellTenpertureToolStripMenuItem1.Name = "cellTenpertureToolStripMenuItem1";
			this.cellTenpertureToolStripMenuItem1.Tag = "10";
			this.cellTenpertureToolStripMenuItem1.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// toolStripLabelY4
			// 
			resources.ApplyResources(this.toolStripLabelY4, "toolStripLabelY4");
			this.toolStripLabelY4.Name = "toolStripLabelY4";
			// 
			// tsDDBY4
			// 
			this.tsDDBY4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDDBY4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem16,
			this.toolStripMenuItem17,
			this.toolStripMenuItem18,
			this.toolStripMenuItem19,
			this.powerToolStripMenuItem3,
			this.toolStripMenuItem20,
			this.toolStripMenuItem21,
			this.toolStripMenuItem22,
			this.toolStripMenuItem23,
			this.cellVoltageToolStripMenuItem2,
			this.cellTenpertureToolStripMenuItem2});
			resources.ApplyResources(this.tsDDBY4, "tsDDBY4");
			this.tsDDBY4.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
			this.tsDDBY4.Name = "tsDDBY4";
			// 
			// toolStripMenuItem16
			// 
			this.toolStripMenuItem16.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
			resources.ApplyResources(this.toolStripMenuItem16, "toolStripMenuItem16");
			this.toolStripMenuItem16.Name = "toolStripMenuItem16";
			this.toolStripMenuItem16.Tag = "0";
			this.toolStripMenuItem16.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem17
			// 
			this.toolStripMenuItem17.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");
			this.toolStripMenuItem17.Name = "toolStripMenuItem17";
			this.toolStripMenuItem17.Tag = "1";
			this.toolStripMenuItem17.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem18
			// 
			this.toolStripMenuItem18.Image = global::BxGraphViewer.Properties.Resources.CurrAxis;
			resources.ApplyResources(this.toolStripMenuItem18, "toolStripMenuItem18");
			this.toolStripMenuItem18.Name = "toolStripMenuItem18";
			this.toolStripMenuItem18.Tag = "2";
			this.toolStripMenuItem18.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem19
			// 
			this.toolStripMenuItem19.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.toolStripMenuItem19, "toolStripMenuItem19");
			this.toolStripMenuItem19.Name = "toolStripMenuItem19";
			this.toolStripMenuItem19.Tag = "3";
			this.toolStripMenuItem19.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// powerToolStripMenuItem3
			// 
			this.powerToolStripMenuItem3.Image = global::BxGraphViewer.Properties.Resources.PowAxis3;
			resources.ApplyResources(this.powerToolStripMenuItem3, "powerToolStripMenuItem3");
			this.powerToolStripMenuItem3.Name = "powerToolStripMenuItem3";
			this.powerToolStripMenuItem3.Tag = "4";
			this.powerToolStripMenuItem3.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem20
			// 
			this.toolStripMenuItem20.Image = global::BxGraphViewer.Properties.Resources.AhAxis;
			resources.ApplyResources(this.toolStripMenuItem20, "toolStripMenuItem20");
			this.toolStripMenuItem20.Name = "toolStripMenuItem20";
			this.toolStripMenuItem20.Tag = "5";
			this.toolStripMenuItem20.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem21
			// 
			this.toolStripMenuItem21.Image = global::BxGraphViewer.Properties.Resources.WhAxis;
			resources.ApplyResources(this.toolStripMenuItem21, "toolStripMenuItem21");
			this.toolStripMenuItem21.Name = "toolStripMenuItem21";
			this.toolStripMenuItem21.Tag = "6";
			this.toolStripMenuItem21.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem22
			// 
			this.toolStripMenuItem22.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem22, "toolStripMenuItem22");
			this.toolStripMenuItem22.Name = "toolStripMenuItem22";
			this.toolStripMenuItem22.Tag = "7";
			this.toolStripMenuItem22.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem23
			// 
			this.toolStripMenuItem23.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem23, "toolStripMenuItem23");
			this.toolStripMenuItem23.Name = "toolStripMenuItem23";
			this.toolStripMenuItem23.Tag = "8";
			this.toolStripMenuItem23.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// cellVoltageToolStripMenuItem2
			// 
			this.cellVoltageToolStripMenuItem2.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.cellVoltageToolStripMenuItem2, "cellVoltageToolStripMenuItem2");
			this.cellVoltageToolStripMenuItem2.Name = "cellVoltageToolStripMenuItem2";
			this.cellVoltageToolStripMenuItem2.Tag = "9";
			this.cellVoltageToolStripMenuItem2.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// cellTenpertureToolStripMenuItem2
			// 
			this.cellTenpertureToolStripMenuItem2.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.cellTenpertureToolStripMenuItem2, "cellTenpertureToolStripMenuItem2");
			this.cellTenpertureToolStripMenuItem2.Name = "cellTenpertureToolStripMenuItem2";
			this.cellTenpertureToolStripMenuItem2.Tag = "10";
			this.cellTenpertureToolStripMenuItem2.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// tmrRepeat
			// 
			this.tmrRepeat.Interval = 1;
			this.tmrRepeat.Tick += new System.EventHandler(this.tmrRepeat_Tick);
			// 
			// bwPreview
			// 
			this.bwPreview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPreview_DoWork);
			this.bwPreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPreview_RunWorkerCompleted);
			// 
			// bwZoom
			// 
			this.bwZoom.WorkerReportsProgress = true;
			this.bwZoom.WorkerSupportsCancellation = true;
			this.bwZoom.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZoom_DoWork);
			this.bwZoom.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZoom_RunWorkerCompleted);
			this.bwZoom.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwZoom_ProgressChanged);
			// 
			// UiProfile
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer1);
			this.Name = "UiProfile";
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GraphPicBox)).EndInit();
			this.tsProfile.ResumeLayout(false);
			this.tsProfile.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region コンストラクタ

        public UiProfile(WaveDispAreaController gcc)
            : base(gcc, ProfilePainEnum.Profile)
		{
			// This must run first, because AssignLayer, the extra Y buttons and the toolstrip
			// setup below all use controls that it creates.
			this.InitializeComponent();

			// Marks this view as the Profile element. Events that this view raises carry the same
			// element.
			myElement = GVElement.Profile;
			// ドラッグを許可する
			GraphPicBox.AllowDrop = true;

            // These Graphics objects stay bound to the preview bitmaps for the life of the
            // control, and DrawPreView draws through them.
            gp = Graphics.FromImage(bmpPreview);
            gpVolt = Graphics.FromImage(bmpPreviewVolt);
            gpCurr = Graphics.FromImage(bmpPreviewCurr);

			// 各レイヤーの割り当て
			// 画像のサイズを設定
			AssignLayer(GraphPicBox);

			// Y2ボタンの追加
			tsY2ZoomIn = new ToolStripButton(imgListYButton.Images[0]);
			// The same four images from imgListYButton are reused for every extra axis. Index 0 is
			// zoom in, 1 zoom out, 2 up and 3 down, which matches the handlers wired below.
			tsY2ZoomOut = new ToolStripButton(imgListYButton.Images[1]);
			tsY2Up = new ToolStripButton(imgListYButton.Images[2]);
			tsY2Down = new ToolStripButton(imgListYButton.Images[3]);

			// Y3ボタンの追加
			tsY3ZoomIn = new ToolStripButton(imgListYButton.Images[0]);
			tsY3ZoomOut = new ToolStripButton(imgListYButton.Images[1]);
			tsY3Up = new ToolStripButton(imgListYButton.Images[2]);
			tsY3Down = new ToolStripButton(imgListYButton.Images[3]);

			// Y4ボタンの追加
			tsY4ZoomIn = new ToolStripButton(imgListYButton.Images[0]);
			tsY4ZoomOut = new ToolStripButton(imgListYButton.Images[1]);
			tsY4Up = new ToolStripButton(imgListYButton.Images[2]);
			tsY4Down = new ToolStripButton(imgListYButton.Images[3]);
			

			// Each group of handlers passes its own axis number to the controller: 1 for Y2, 2 for
			// Y3 and 3 for Y4. The Y1 buttons from the designer use 0.
			tsY2ZoomIn.Click += new EventHandler(tsbZoomIn2_Click);
			tsY2ZoomOut.Click += new EventHandler(tsbZoomOut2_Click);
			tsY2Up.Click += new EventHandler(tsY2Up_Click);
			tsY2Down.Click += new EventHandler(tsY2Down_Click);

			tsY3ZoomIn.Click += new EventHandler(tsbZoomIn3_Click);
			tsY3ZoomOut.Click += new EventHandler(tsbZoomOut3_Click);
			tsY3Up.Click += new EventHandler(tsY3Up_Click);
			tsY3Down.Click += new EventHandler(tsY3Down_Click);

			tsY4ZoomIn.Click += new EventHandler(tsbZoomIn4_Click);
			tsY4ZoomOut.Click += new EventHandler(tsbZoomOut4_Click);
			tsY4Up.Click += new EventHandler(tsY4Up_Click);
			tsY4Down.Click += new EventHandler(tsY4Down_Click);

			// 1軸画面、2軸画面、3軸画面の識別
			tsY2ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Profile, 1);
			// The third GraphEvent argument is the same axis number that the matching click
			// handler passes, so each button's Tag names its axis.
			tsY2ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Profile, 1);
			tsY2Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, 1);
			tsY2Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile, 1);

			tsY3ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Profile, 2);
			tsY3ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Profile, 2);
			tsY3Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, 2);
			tsY3Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile, 2);

			tsY4ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Profile, 3);
			tsY4ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Profile, 3);
			tsY4Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, 3);
			tsY4Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile, 3);

			// ツールストリップにボタンを追加
			SetYToolStrip(tsProfile);
			// The dropdown order must match the Tag order set in the designer, because settings
			// are used as item indexes.
			SetYToolStripDropDownButton(tsDDBY1, tsDDBY2, tsDDBY3, tsDDBY4);

			// UpDate compares YSelect events with this value. An event from Profile or Profile2
			// also pushes the selected columns to the controller.
			_Sender = GVElement.Profile;

			m_tabNo = 0;
			// This shares the profile overlap list held in wave memory, and is not a copy.
			_OverLapInfo = Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.OverLapInfoProfile;
		}
		#endregion

		#region コメント
		/// <summary>
		/// コメントの追加
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void tsAddComment_Click(object sender, EventArgs e)
		{
			AddComment();
			// Refresh raises Paint, which renders grTop and, when it is enabled, the preview
			// overlay.
			GraphPicBox.Refresh();
		}

		/// <summary>
		/// コメントの削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void tsDellComment_Click(object sender, EventArgs e)
		{
			DellComment();
			GraphPicBox.Refresh();
		}

		/// <summary>
		/// コメントの一覧を取得
		/// </summary>
		/// <returns></returns>
		public List<GraphComent> GetGraphComents()
		{
			// This returns the live comment list, so changes made by callers show on the next
			// draw.
			return gc;
		}
		#endregion

		/// <summary>
		/// 左ボタンでのドラッグ中はオブジェクトを移動して描き直す
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GraphPicBox_MouseMove(object sender, MouseEventArgs e)
		{
			// Moves with no button or with other buttons are ignored, so only a left-button drag
			// changes comments or cursors.
			if (e.Button == MouseButtons.Left)
			{
				// This runs only while the left button is held. Each move redraws the comment and
				// cursor layers and composes them again.
				MoveGraphObjects(e);
				DrawCommentLayer(bmpCommentLayer);
				DrawLayerABMeas(bmpLayer1);
				PaintGraphisc();
				GraphPicBox.Refresh();
			}
		}

		/// <summary>
		/// 区間のレイヤーを描き直して再表示
		/// </summary>
		public void GraphPicBoxRefresh()
		{
			// Only the cursor and section layer is redrawn here. The comment and wave layers are
			// composed again as they are.
			DrawLayerABMeas(bmpLayer1);
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		#region プレビュー
		/// <summary>
		/// プレビューの描画
		/// </summary>
		/// <param name="mons"></param>
		public void DrawPreView(List<IMonData> mons)
		{
			Pen linePen;
			// These seeds mean the scan below widens the range but never narrows it below 10 or
			// above -10. Samples of 3.0 to 4.2 V give min 3.0 and max 4.2, but samples of 48 to 52
			// V leave min at 10, so diff is 42.
			float min = 10f;
			float max = -10f;
			float diff, offsetX, scaleX, voltOffset, currOffset;
			Pen blackPen = new Pen(Color.Black);
			Pen lightPen = new Pen(Color.LightGray);
			Pen darkPen = new Pen(Color.DarkGray);

			// 枠
			gp.Clear(Color.LightSteelBlue);
			// The outer black box and the light inner box, with dark and light lines on the right
			// and bottom edges at 218 and 219 px, make up the border of the preview panel.
			gp.DrawRectangle(blackPen, 0, 0, 217, 217);
			gp.DrawRectangle(lightPen, 1, 1, 215, 215);
			gp.DrawLine(darkPen, 0, 218, 218, 218);
			gp.DrawLine(darkPen, 218, 0, 218, 218);
			gp.DrawLine(lightPen, 0, 219, 219, 219);
			gp.DrawLine(lightPen, 219, 0, 219, 219);

			// Both trace panels are cleared even when the early return below skips drawing, so an
			// old trace never stays on screen.
			gpVolt.Clear(Color.White);
			gpVolt.DrawRectangle(blackPen, 0, 0, 199, 99);
			gpCurr.Clear(Color.White);
			gpCurr.DrawRectangle(blackPen, 0, 0, 199, 99);

			// 電圧
			linePen = new Pen(userDefInfo.Custom.CustomDataList[2].LineColor);

			// With one sample or none there is no line to draw and no time span. enablePreview
			// stays as it was, so only the cleared frames change.
			if (mons.Count <= 1) { return; }

			// One pass finds the voltage extremes, starting from the seeds above.
			for (int idx = 0; idx < mons.Count; idx++)
			{
				if (min >= (float)mons[idx].fVoltage) { min = (float)mons[idx].fVoltage; }
				if (max <= (float)mons[idx].fVoltage) { max = (float)mons[idx].fVoltage; }
			}

			diff = Math.Abs(max - min);
			// A flat trace would give diff 0 and divide by zero in pointX, so diff has a floor of
			// 0.01.
			if (diff < 0.01) { diff = 0.01f; }

			// This scales elapsed time across 198 px. For example, 0 to 3600 s gives 0.055 px per
			// second. The Count <= 1 return above keeps the divisor from being zero when there is
			// only one sample.
			scaleX = 198f / (float)(mons[mons.Count - 1].fElapsedTime - mons[0].fElapsedTime);
			// x is the elapsed time times scaleX, with no start time taken away. The trace fills 0
			// to 198 px when the first sample is at 0 s.
			offsetX = 0f;
			// This shifts the voltage trace so that the minimum lands on y = 80. Because diff
			// equals max - min, the maximum lands 25 px higher, at y = 55. For example, 3.0 to 4.2
			// V plots between y 80 and 55 in the 100 px preview.
			voltOffset = pointX(min, diff) - 80f;

			// Worked through pointX for 3.0 to 4.2 V: diff is 1.2 and pointX(3.0) is -12.5, so
			// voltOffset is -92.5. 3.0 V then lands at 80 and 4.2 V, with pointX -37.5, at 55. The
			// loop draws Count - 1 segments, each joining a sample to the next.
			for (int idx = 0; idx < mons.Count - 1; idx++)
			{
				gpVolt.DrawLine(linePen,
					offsetX + (float)mons[idx].fElapsedTime * scaleX, pointX((float)mons[idx].fVoltage, diff) - voltOffset,
					offsetX + (float)mons[idx + 1].fElapsedTime * scaleX, pointX((float)mons[idx + 1].fVoltage, diff) - voltOffset);
			}

			// 電流
			linePen = new Pen(userDefInfo.Custom.CustomDataList[6].LineColor);
			// The seeds are reset because min and max still hold the voltage range.
			min = 10f;
			max = -10f;

			// Same scan as for voltage, over the current values.
			for (int idx = 0; idx < mons.Count; idx++)
			{
				if (min >= (float)mons[idx].fCurrent) { min = (float)mons[idx].fCurrent; }
				if (max <= (float)mons[idx].fCurrent) { max = (float)mons[idx].fCurrent; }
			}

			// The current range always includes zero. For example, -2 to 3 A gives diff 5.
			diff = Math.Abs(Math.Max(max, 0f) - Math.Min(min, 0f));
			if (diff < 0.01) { diff = 0.01f; }

			// x uses the same scaleX as the voltage trace, so both panels share one time axis.
			offsetX = 0f;
			// pointX(0) is already 50, so the offset is 0 and zero current sits at mid-height. In
			// the -2 to 3 A example, 3 A plots at y 35 and -2 A at y 60.
			currOffset = pointX(0f, diff) - 50f;

			// Segments are drawn sample to sample, as for voltage.
			for (int idx = 0; idx < mons.Count - 1; idx++)
			{
				gpCurr.DrawLine(linePen,
					offsetX + (float)mons[idx].fElapsedTime * scaleX, pointX((float)mons[idx].fCurrent, diff) - currOffset,
					offsetX + (float)mons[idx + 1].fElapsedTime * scaleX, pointX((float)mons[idx + 1].fCurrent, diff) - currOffset);
			}

			// Paint overlays the preview only after this flag is set. The early return above
			// leaves it untouched.
			enablePreview = true;
			// Paint now adds the preview over the graph through ModifyPreview.
			GraphPicBox.Refresh();
		}

		/// <summary>
		/// プレビューの縦位置を求める
		/// </summary>
		private float pointX(float x, float diff)
		{
			// This maps a value to a y offset of 25 px per diff, where larger values go up. The
			// callers subtract an offset afterwards to place the trace.
			return 50f - x * 25f / diff;
		}
		#endregion

		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void GraphPicBox_Paint(object sender, PaintEventArgs e)
		{
			// grTop holds what PaintGraphisc composed last. Painting only blits it and composes
			// nothing.
			grTop.Render(e.Graphics);
			if (enablePreview)
			{
				// The preview shows only after DrawPreView has drawn at least two samples.
				ModifyPreview(e.Graphics);
			}
		}

		#region プライベートメソッド


		#region "←プレビュー"
		/// <summary>
		/// ←ボタンの押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsNext_Click(object sender, EventArgs e)
		{
			// Clicks are ignored while the worker is reading the full data.
			if (this.DontTuch) { return; }

			// A null result means there is no next result. The method then returns with buttons,
			// preview and worker left as they were.
			this._B3kResultFile = this._gcc.GetNextResultData();
			if (_B3kResultFile == null) { return; }

			// The Next and Prev enabled states are updated for the new position.
			SetButtonEnable(tsNext, tsPrev, 1);
			// The preview uses the thumbnail samples, so it shows at once without waiting for the
			// full read.
			DrawPreView(_B3kResultFile.Sumnail);
			// PreCountNo tells the other views the new number before the full data exists.
			// PostCountNo follows from bwPreview_RunWorkerCompleted.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PreCountNo, GVElement.Profile, _gcc.CurrentNo));

			// Each click loads the preview at once. The full data load is left to the worker, and
			// if the worker is already waiting, its wait is extended instead.
			if (!this.bwPreview.IsBusy)
			{
				// The first click of a burst starts the worker. Later clicks only set MoreSleep,
				// as below.
				this.bwPreview.RunWorkerAsync();
			}
			else
			{
				this.MoreSleep = true;

				return;
			}
		}
		#endregion

		#region "→プレビュー"
		/// <summary>
		/// →ボタンの押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsPrev_Click(object sender, EventArgs e)
		{
			if (this.DontTuch) { return; }

			// Works like tsNext_Click but steps to the previous result. The same DontTuch check
			// and debounce apply.
			this._B3kResultFile = this._gcc.GetPrevResultData();
			if (_B3kResultFile == null) { return; }

			SetButtonEnable(tsNext, tsPrev, 1);

			DrawPreView(_B3kResultFile.Sumnail);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PreCountNo, GVElement.Profile, _gcc.CurrentNo));

			if (!this.bwPreview.IsBusy)
			{
				this.bwPreview.RunWorkerAsync();
			}
			else
			{
				this.MoreSleep = true;

				return;
			}
		}
		#endregion

		#region "オーバーラップ"
		/// <summary>
		/// オーバーラップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsOverLap_Click(object sender, EventArgs e)
		{
			// The controller adds the current result to the profile overlap list, and AddGraphNote
			// then adds its note.
			_gcc.OverLapProfile();
			AddGraphNote();

			// コメントのレイヤー
			DrawCommentLayer(bmpCommentLayer); 
			// 波形レイヤー
			DrawWaveLayerForOneLayer(bmpOverLapLayer, ProfilePainLayer.eOverLapLayer);

			// All layers are composed once into the second buffer, and Refresh then only blits it.
			PaintGraphisc();  // ★ 第２バッファに一回描く

			GraphPicBox.Refresh();
			// The overlap layer now holds the added wave, so the flag is reset.
			this.isAddWave = false;
		}
		#endregion

		#region "クリア"
		/// <summary>
		/// クリア
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsClear_Click(object sender, EventArgs e)
		{
			// The controller empties the overlap list, and the notes are rebuilt from what
			// remains.
			_gcc.ClearOverLapProfile();

			
			CreateAllGraphNote();


			// コメントを描く
			DrawCommentLayer(bmpCommentLayer);
			// The overlap bitmap is replaced rather than cleared, and it is created at the current
			// picture size.
			this.bmpOverLapLayer.Dispose();
			// picBox is the base class's picture, so the new blank layer matches the current
			// display size.
			this.bmpOverLapLayer = new Bitmap(picBox.Width, picBox.Height);
			
			PaintGraphisc();  // ★ 第２バッファに一回描く


			GraphPicBox.Refresh();
		}
		#endregion

		#region "インターフェース実装"
		/// <summary>
		/// 更新が発生した場合のイベントを受け取る
		/// </summary>
		/// <param name="ev"></param>
		/// <returns></returns>
		public bool UpDate(GraphEvent ev)
		{
			// ret reports whether this view handled the event with a full repaint. UpDateCommon
			// sets it, and the UpDate and YSelect cases may override it.
			bool ret = false;

			// データがストアされていないときは強制的にムーブする
			if (ev.EventCode == GVEventCode.Close)
			{
				// Close brings back blank layers and disables the editing buttons before the
				// section measurement is cleared and the layers are redrawn.
				AssignLayer(GraphPicBox);
				tsOverLap.Enabled = false;
				tsClear.Enabled = false;
				tsNext.Enabled = false;
				tsPrev.Enabled = true;
				tsZoomIn.Enabled = false;
				tsZoomOut.Enabled = false;
				tsAddComment.Enabled = false;
				tsDellComment.Enabled = false;

				// This removes the section measurement that Open or IndepOpen created with
				// CreateCurrMeas.
				ClearCurrMeas();
				UpdateLayer(GVEventCode.UpDate);
				GraphPicBox.Refresh();
			}

			if (ev.EventCode == GVEventCode.Open)
			{
				tsOverLap.Enabled = true;
				tsClear.Enabled = true;
				tsNext.Enabled = true;
				tsPrev.Enabled = false;
				tsZoomIn.Enabled = true;
				tsZoomOut.Enabled = true;
				tsAddComment.Enabled = true;
				tsDellComment.Enabled = true;

				// The counter is reset before GetResultData, so Open always starts from the first
				// result. Prev stays disabled for the same reason.
				_gcc.InitCounter();
                _B3kResultFile = _gcc.GetResultData();
				// The resize handler is called directly to reuse its layer rebuild and tab reset.
				// It ignores both arguments, so nulls are accepted.
				this.GraphPicBox_SizeChanged(null, null);

				// The section measurement is built for the new result. GraphPicBox_SizeChanged
				// rescales it later.
				CreateCurrMeas(_B3kResultFile, null);

				// The Y1 menu has no "none" entry, so its first item has Tag 1. This makes the
				// setting one-based, and the item index is the setting minus 1. The Y2 to Y4 menus
				// start with "none" at Tag 0, so their setting is the index itself.
				ChangeYMenuItem((ToolStripMenuItem)tsDDBY1.DropDownItems[Program.tmProfileCustom.Y1AXsisSelect - 1], 0, ev, false);
				// A negative Y2 to Y4 setting leaves that axis menu as it was, while Y1 is always
				// restored.
				if (Program.tmProfileCustom.Y2AXsisSelect >= 0) { ChangeYMenuItem((ToolStripMenuItem)tsDDBY2.DropDownItems[Program.tmProfileCustom.Y2AXsisSelect], 1, ev, false); }
				if (Program.tmProfileCustom.Y3AXsisSelect >= 0) { ChangeYMenuItem((ToolStripMenuItem)tsDDBY3.DropDownItems[Program.tmProfileCustom.Y3AXsisSelect], 2, ev, false); }
				if (Program.tmProfileCustom.Y4AXsisSelect >= 0) { ChangeYMenuItem((ToolStripMenuItem)tsDDBY4.DropDownItems[Program.tmProfileCustom.Y4AXsisSelect], 3, ev, false); }
			}

			// Same as Open, but the result comes from GetIndepResultData and the counter is not
			// reset.
			if (ev.EventCode == GVEventCode.IndepOpen) // 独立オープンのとき
			{
				tsOverLap.Enabled = true;
				tsClear.Enabled = true;
				tsNext.Enabled = true;
				tsPrev.Enabled = false;
				tsZoomIn.Enabled = true;
				tsZoomOut.Enabled = true;
				tsAddComment.Enabled = true;
				tsDellComment.Enabled = true;

                _B3kResultFile = _gcc.GetIndepResultData();
                GraphPicBox_SizeChanged(null, null);

                CreateCurrMeas(_B3kResultFile, null);

                ChangeYMenuItem((ToolStripMenuItem)tsDDBY1.DropDownItems[Program.tmProfileCustom.Y1AXsisSelect - 1], 0, ev, false);
                if (Program.tmProfileCustom.Y2AXsisSelect >= 0) { ChangeYMenuItem((ToolStripMenuItem)tsDDBY2.DropDownItems[Program.tmProfileCustom.Y2AXsisSelect], 1, ev, false); }
                if (Program.tmProfileCustom.Y3AXsisSelect >= 0) { ChangeYMenuItem((ToolStripMenuItem)tsDDBY3.DropDownItems[Program.tmProfileCustom.Y3AXsisSelect], 2, ev, false); }
                if (Program.tmProfileCustom.Y4AXsisSelect >= 0) { ChangeYMenuItem((ToolStripMenuItem)tsDDBY4.DropDownItems[Program.tmProfileCustom.Y4AXsisSelect], 3, ev, false); }
                
			}

			// もし前後のデータがなかった場合はボタンを使用不可
			SetButtonEnable(tsNext, tsPrev, 1);

            // On any tab other than the first, only YSelect goes on to the common update. Every
            // other event returns false here, after the button states above have been set.
            if ((Program.formGraphViewer.ProfilePainSelectTab != 0) && (ev.EventCode != GVEventCode.YSelect))
            {
                return false;
            }


            // Common handling runs for the one-cycle profile view. PostCountNo keeps the returned
            // value, while the UpDate and YSelect cases may override it.
            ret = UpDateCommon(ev, MelmeVo.ViewTypeGraph.GT_PROF_ONE_CYCLE);

			switch (ev.EventCode)
			{
				// Raised when a Next or Prev load has finished, among other sources. The result is
				// fetched again because it depends on the view mode.
				case GVEventCode.PostCountNo:

					// MDLファイルはビューモードによって変更になるので、あらためて取得しなおす
					_B3kResultFile = _gcc.GetResultData();

					SetButtonEnable(tsNext, tsPrev, 1);
					// The graph data is switched to the fetched result with no extra argument.
					ChangeData(_B3kResultFile, null);

					break;
				case GVEventCode.UpDate:

					// Updates from the overall form only copy the cursor setting and rely on the
					// common repaint below.
					if (GVElement.FormAllPainCust == ev.Element)
					{
						// Both cursors follow the overall form's cursor setting.
						abcurr[0].Enable = Program.fmOverall.EnableCurrsor;
						abcurr[1].Enable = Program.fmOverall.EnableCurrsor;
						ret = true;
					}
					else if (ev.Element != GVElement.Profile)
					{
						// Updates that came from this view itself are skipped here, while any
						// other element redraws all layers at once.
						UpdateLayer(GVEventCode.UpDate);
						PaintGraphisc();  // ★ 第２バッファに一回描く
						GraphPicBox.Refresh();
						if (ev.Element == GVElement.FormProfPainCust)
						{
							// A profile customisation change clears both cursors' zoom history.
							abcurr[0].StackClear();
							abcurr[1].StackClear();
						}
					}
					break;

				case GVEventCode.YSelect:

					// A value of 0 or below for Y1 would index -1 in the one-based Y1 menu, so it
					// is forced to 1.
					if (Program.tmProfileCustom.Y1AXsisSelect <= 0) { Program.tmProfileCustom.Y1AXsisSelect = 1; }

					// Y2 to Y4 are used as indexes directly, so their settings must lie within 0
					// to 10 here, the range of their menu items.
					ChangeYMenuItem((ToolStripMenuItem)tsDDBY1.DropDownItems[Program.tmProfileCustom.Y1AXsisSelect - 1], 0, ev, false);
					ChangeYMenuItem((ToolStripMenuItem)tsDDBY2.DropDownItems[Program.tmProfileCustom.Y2AXsisSelect], 1, ev, false);
					ChangeYMenuItem((ToolStripMenuItem)tsDDBY3.DropDownItems[Program.tmProfileCustom.Y3AXsisSelect], 2, ev, false);
					ChangeYMenuItem((ToolStripMenuItem)tsDDBY4.DropDownItems[Program.tmProfileCustom.Y4AXsisSelect], 3, ev, false);

					if ((ev.Element == _Sender) || (ev.Element == GVElement.Profile2))
					{
						// The selected columns are pushed to the controller only for events that
						// came from a profile view.
						Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
						ret = true;
					}
					break;
				// UpDateCountNo needs nothing more here. It still reaches the repaint below when
				// UpDateCommon returned true.
				case GVEventCode.UpDateCountNo:
					break;
			}

			// Open always repaints every layer, even when UpDateCommon returned false.
			if ((ret || (GVEventCode.Open == ev.EventCode)))
			{
				// The repaint order is wave layers, then comments, cursors and notes, then
				// composing, then the blit. Composing first would show stale layers.
				UpdateLayer(ev.EventCode);
				DrawCommentLayer(bmpCommentLayer);
				DrawLayerABMeas(bmpLayer1);
				UpdateCurrentGraphNote();
				PaintGraphisc();  // ★ 第２バッファに一回描く
				GraphPicBox.Refresh();
			}


			// Tabs other than the first returned false earlier, unless the event was YSelect.
			return ret;
		}
		#endregion

		#region "タイマーティック"
		/// <summary>
		/// タイマのティック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tmrRepeat_Tick(object sender, EventArgs e)
		{
			// Both branches are empty. Holding the button only runs this timer and does nothing
			// more.
			if (this.tbNext == true)
			{
			}
			else if (this.tbPre == true)
			{
			}
		}
		#endregion

		#region "→"
		/// <summary>
		/// ←ボタンのマウスダウン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsPrev_MouseDown(object sender, MouseEventArgs e)
		{
			// The flag and the timer are set together. MouseUp clears both, so the timer runs only
			// while the button is held.
			this.tbPre = true;
			this.tmrRepeat.Enabled = true;
		}
		#endregion

		#region "→"
		/// <summary>
		/// ←ボタンのマウスアップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsPrev_MouseUp(object sender, MouseEventArgs e)
		{
			this.tbPre = false;
			this.tmrRepeat.Enabled = false;
		}
		#endregion

		#region "←"
		/// <summary>
		/// →ボタンのマウスダウン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsNext_MouseDown(object sender, MouseEventArgs e)
		{
			// Same pattern as Prev, with the tbNext flag.
			this.tbNext = true;
			this.tmrRepeat.Enabled = true;
		}
		#endregion

		#region "←"
		/// <summary>
		/// →ボタンのマウスアップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsNext_MouseUp(object sender, MouseEventArgs e)
		{
			this.tbNext = false;
			this.tmrRepeat.Enabled = false;
		}
		#endregion

		#region Ｙ軸の変更
		/// <summary>
		/// Ｙ1ボタンセレクト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param> 
		private void tsY1MenuItem_Click(object sender, EventArgs e)
		{
			// The cast holds because InitializeComponent wires this handler only to the Y1 menu
			// items.
			ToolStripMenuItem clicked = (ToolStripMenuItem)sender;
			// The chosen axis Tag is copied to the Y1 Up button.
			this.tsY1Up.Tag = clicked.Tag;
			// Axis index 0 is Y1. Passing a null event marks this as a direct user choice rather
			// than an event replay.
			ChangeYMenuItem((ToolStripMenuItem)sender, 0, null, false);
			// YSelect makes the other views reload their axis menus from the shared settings.
			// UpdateSelectedColumn then pushes the user definition.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.Profile));
			Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
		}
		#endregion

		#region Ｙ2ボタンセレクト
		/// <summary>
		/// Ｙ2ボタンセレクト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsY2MenuItem_Click(object sender, EventArgs e)
		{
			// Same as Y1 with axis index 1. The "none" item, Tag 0, can also be chosen here.
			ChangeYMenuItem((ToolStripMenuItem)sender, 1, null, false);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.Profile));
			Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
		}
		#endregion

		#region Ｙ3ボタンセレクト
		/// <summary>
		/// Ｙ3ボタンセレクト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param> 
		private void tsY3MenuItem_Click(object sender, EventArgs e)
		{
			// Axis index 2 selects Y3. The flow is otherwise the same as Y2.
			ChangeYMenuItem((ToolStripMenuItem)sender, 2, null, false);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.Profile));
			Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
		}
		#endregion

		#region Ｙ4ボタンセレクト
		/// <summary>
		/// Ｙ4ボタンセレクト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param> 
		private void tsY4MenuItem_Click(object sender, EventArgs e)
		{
			// Axis index 3 selects Y4. The flow is otherwise the same as Y2.
			ChangeYMenuItem((ToolStripMenuItem)sender, 3, null, false);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.Profile));
			Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
		}
		#endregion
		#endregion

		/// <summary>
		/// 描き直し
		/// </summary>
		private void bwPreview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// This runs on the UI thread once the worker has read the full data.
			Program.formGraphViewer.Cursor = Cursors.WaitCursor;

			// ReDraw uses the data just loaded.
			this.ReDraw();

			// The overlap layers are rebuilt for the newly loaded result before the other views
			// are notified.
			_gcc.ChangeOverLapProfile();

			
			UpdateCurrentGraphNote();

			// PostCountNo reaches UpDate on the observers, which fetch the result again and call
			// ChangeData.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PostCountNo, GVElement.Profile, _gcc.CurrentNo));
			// A final blit shows the redrawn layers.
			GraphPicBox.Refresh();

			// This lifts the click block set during the load.
			this.DontTuch = false;
		}

		/// <summary>
		/// プレビューを別スレッドで描画
		/// </summary>
		private void bwPreview_DoWork(object sender, DoWorkEventArgs e)
		{
			// This loop holds off the full load until the clicks stop. A Next or Prev click that
			// lands while the worker is busy sets MoreSleep, and the wait starts over. The full
			// data is read only after one quiet 500 ms wait, or 1000 ms when the result has no
			// monitor data yet.
			do
			{
				// The flag is cleared at the start of each pass, so only a click that lands during
				// this sleep repeats the wait.
				this.MoreSleep = false;

				// Sumnailが空の場合は長めに待つ
				if (this._B3kResultFile.IsNullMonDataes())
				{
					// IsNullMonDataes true takes the longer 1000 ms wait. For example, three
					// clicks 300 ms apart on a loaded result keep the loop going until 500 ms pass
					// with no click.
					Thread.Sleep(1000);
				}
				else
				{
					Thread.Sleep(500);
				}

				// 待機中に再度押された場合はもう一度同じルーチンを回す
			} while (this.MoreSleep);

			// DontTuch is raised while GetMonDataes runs so that Next and Prev clicks are ignored.
			// Otherwise a click could swap _B3kResultFile in the middle of the read.
			this.DontTuch = true;
			this._MonDataes = this._B3kResultFile.GetMonDataes();
			this.DontTuch = false;
		}

		/// <summary>
		/// キャンセルボタンの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.isCancel = true;
		}

		/// <summary>
		/// テクスチャサイズ変更時はレイヤーを再生成する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GraphPicBox_SizeChanged(object sender, EventArgs e)
		{
			// 区間のレイヤーを読み直す
			AssignLayer(GraphPicBox);


			// currMeas exists only after CreateCurrMeas, so before any file is opened there is
			// nothing to rescale.
			if (this.currMeas != null)
			{
				this.currMeas.ReFresh(picBox);
			}
			// Before any file is open there is no user definition, and only the blank layers are
			// shown.
			if (Program.GraphViewerGraphController.UserDefInfo == null) return;

			// This view always works on the first tab, so the selection is forced back to tab 0 on
			// every resize.
			Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = 0;

			// The user definition is moved to the one-cycle profile view type, and the
			// controller's selected columns are refreshed to match.
			Program.GraphViewerGraphController.UserDefInfo.Info.SelectedTabIndex = MelmeVo.ViewTypeGraph.GT_PROF_ONE_CYCLE;
			Program.GraphViewerGraphController.UpdateSelectedColumn(Program.GraphViewerGraphController.UserDefInfo.Info);
			// Wave memory is switched to tab 0 too, so its selection agrees with the controller's.
			_gcc.WaveMemory.ChangeSelectedTab(0);

			// コントロールカスタムを更新
			if (userDefInfo != null)
			{
				UpdateLayer(GVEventCode.UpDate);
			}
			// 区間のレイヤーを描く
			DrawLayerABMeas(bmpLayer1);

			// コメントのレイヤーを描く
			DrawCommentLayer(bmpCommentLayer, true);

			// Composing runs once, after all layers are redrawn at the new size.
			PaintGraphisc();

			GraphPicBox.Refresh();
		}

		#region マウス操作
		/// <summary>
		/// コメントまたはカーソルの選択
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GraphPicBox_MouseDown(object sender, MouseEventArgs e)
		{
			// The modifier is compared with ==, so Shift together with Ctrl or Alt does not count
			// as Shift.
			Keys modifier = Control.ModifierKeys;

			// The selection flags from the last drag are cleared before any hit test. This way a
			// click on empty space selects nothing.
			for (int idx = 0; idx < abcurr.Length; idx++)
			{
				abcurr[idx].Selected = false;
				abcurr[idx].OtherSelected = false;
			}

			// コメントの選択
			if (SetCurrentComment(e))
			{
				// A hit comment wins over the cursors. Overlap layers are redrawn so that selected
				// notes show, and the method returns before any cursor test.
				foreach (OverLapInfo info in _OverLapInfo)
				{
					DrawLayerForOverLap(info);
				}
				DrawCommentLayer(bmpCommentLayer);
				DrawCurrentCommentRect();
				PaintGraphisc();
				GraphPicBox.Refresh();
				return;
			}

			// カーソルの選択
			for (int idx = 0; idx < abcurr.Length; idx++)
			{
				// The first cursor in array order that contains the point is taken, so cursor A
				// wins when both overlap the point.
				if (abcurr[idx].IsInner(new Point(e.X, e.Y)))
				{
					// Shiftキーでもう一方のカーソルも一緒に動かす
					if (modifier == Keys.Shift)
					{
						// There are exactly two cursors, so 1 - idx is the other one. With Shift
						// held, both cursors move together.
						abcurr[1 - idx].OtherSelected = true;
					}
					DrawLayerABMeas(bmpLayer1);
					PaintGraphisc();
					GraphPicBox.Refresh();
					// The graph is saved without cursors so that the drag can redraw the cursors
					// over it.
					ModifyGraphNonABCurr(grTopBk.Graphics);
					// The first cursor hit ends the search.
					return;
				}
			}
		}

		/// <summary>
		/// カーソルの確定と選択の解除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GraphPicBox_MouseUp(object sender, MouseEventArgs e)
		{
			// Only cursors left selected by MouseDown are settled at the release point.
			for (int idx = 0; idx < abcurr.Length; idx++)
			{
				if (abcurr[idx].Selected)
				{
					// MouseUp settles cursor A or B at the release point.
					abcurr[idx].MouseUp(new Point(e.X, e.Y));
					// The partner cursor of a Shift drag is settled at the same point.
					if (abcurr[1 - idx].OtherSelected)
					{
						abcurr[1 - idx].MouseUp(new Point(e.X, e.Y));
					}
					DrawLayerABMeas(bmpLayer1);
					// Both cursor times are sent to the other views after the move.
					Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ABCursor, GVElement.Profile, abcurr[0].GetFSec(), abcurr[1].GetFSec()));
				}
			}

			// Note selections on every overlap are cleared on each release, even when no cursor
			// moved.
			foreach (OverLapInfo info in _OverLapInfo)
			{
				info.ClearNoteSelected();
			}

			// The layers are redrawn before the comment flags are cleared, and the comment layer
			// is drawn again last.
			UpdateLayer(GVEventCode.UpDate);
			// Clears the base class's selection flags.
			OffSecectedFlag();

			foreach (GraphComent comment in gc)
			{
				// Every comment's hit state is cleared, so the next press starts fresh.
				comment.ClearIsInner();
			}

			DrawCommentLayer(bmpCommentLayer);
			// The comment list binding is refreshed, because a drag may have moved comments.
			bsComment.ResetBindings(false);
			PaintGraphisc();
			GraphPicBox.Refresh();
		}
		#endregion

		#region Ｘ軸のズーム
		/// <summary>
		/// ズームアウト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void tsZoomOut_Click(object sender, EventArgs e)
		{
			float lastStart, lastEnd;
			int startX, endX;
			// The X column is read from the profile settings. Every range change below is written
			// to that column's custom data.
			MelmeVo.SelectedColumn xColumn = Program.tmProfileCustom.GetXSelectedColumn();

			// Only one cursor animation runs at a time. A click while it is busy is dropped.
			if (bwZoom.IsBusy) { return; }

			// Zooming out always clears the high-speed flag that tsZoomIn_Click may have set.
			Program.GraphViewerGraphController.HiddnNormalSpeed = false;

			// オートレンジの場合は現在の最大値で固定する
			if (Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].IsAutoRange == MelmeVo.RangeMode.RM_AUTO)
			{
				// Auto range has no fixed maximum to double, so the drawer's current maximum is
				// fixed first.
				GraphDrawer drawer = Program.GraphViewerGraphController.GetGraphDrawer();
				Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].IsAutoRange = MelmeVo.RangeMode.RM_FIX;
				Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].AxisMax = drawer.GetMaxScaleOfXAxis();
			}

			// Each cursor gives the last side stored in its history. Only the start value is
			// tested for NaN.
			lastStart = abcurr[0].GetLastSide();
			lastEnd = abcurr[1].GetLastSide();

			// A NaN last side means there is no zoom history. In that case the axis doubles from 0
			// and the cursors move to half their pixel X. For example, an axis of 0 to 100 with
			// cursors at 200 and 400 px becomes 0 to 200 with cursors at 100 and 200 px.
			if (float.IsNaN(lastStart))
			{
				// 履歴がない場合は範囲を倍にする
				startX = abcurr[0].X / 2;
				// Integer division rounds down, so a cursor at 301 px moves to 150 px.
				endX = abcurr[1].X / 2;
				Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].AxisMin = 0f;
				Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].AxisMax *= 2f;
				abcurr[0].MoveTo(startX);
				abcurr[1].MoveTo(endX);
			}
			else
			{
				// With history, the previous range is restored from the cursor stacks.
				_gcc.ZoomInStartTime = _B3kResultFile.GetOnPoint(abcurr[0].ZoomOutStart());
				// The zoom times are set from each cursor's ZoomOutStart value, passed through
				// GetOnPoint on the current result.
				_gcc.ZoomInEndTime = _B3kResultFile.GetOnPoint(abcurr[1].ZoomOutStart());
				Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].AxisMin = lastStart;
				Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].AxisMax = lastEnd;
			}

			// The graph without cursors is saved here, so each progress step can restore it before
			// drawing the moving cursors.
			ModifyGraphNonABCurr(grTopBk.Graphics);
			// The IsBusy check above keeps this from starting a second animation.
			bwZoom.RunWorkerAsync();

			// Once cursor B's history is empty, there is nothing left to step back to, so the
			// history button is disabled.
			if (abcurr[1].GetStackSize() == 0)
			{
				// The button stays enabled while cursor B still has history.
				toolStripButton1.Enabled = false;
			}
		}

		/// <summary>
		/// ズームイン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void tsZoomIn_Click(object sender, EventArgs e)
		{
			// With no result loaded there are no points to snap to, so the click is ignored.
			if (_B3kResultFile == null) { return; }

			MelmeVo.SelectedColumn xColumn = Program.tmProfileCustom.GetXSelectedColumn();

			if (bwZoom.IsBusy) { return; }

			Program.GraphViewerGraphController.HiddnNormalSpeed = false;

			// The start time is snapped with GetOnPoint, while the end time uses cursor B's
			// ZoomInStart value as it is.
			_gcc.ZoomInStartTime = _B3kResultFile.GetOnPoint(abcurr[0].ZoomInStart(Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].AxisMin));
			_gcc.ZoomInEndTime = abcurr[1].ZoomInStart(Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].AxisMax);

			// 同じ位置になった場合は高速サンプリングの点で求める
			if (_gcc.ZoomInStartTime == _gcc.ZoomInEndTime)
			{
				// Equal times mean both cursors snapped to the same normal-speed point, so
				// high-speed sampling points are tried instead.
				_gcc.ZoomInStartTime = _B3kResultFile.GetHSOnPoint(abcurr[0].ZoomInStart(Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[0].AxisMin));
				_gcc.ZoomInEndTime = _B3kResultFile.GetHSOnPoint(abcurr[1].ZoomInStart(Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[0].AxisMax));

				if (float.IsNaN(_gcc.ZoomInStartTime) || float.IsNaN(_gcc.ZoomInEndTime))
				{
					// When no high-speed point exists, the range falls back to 0 to 1.
					_gcc.ZoomInStartTime = 0f;
					_gcc.ZoomInEndTime = 1f;
				}
				else
				{
					// The controller is told that the range came from high-speed points. The next
					// zoom out clears this.
					Program.GraphViewerGraphController.HiddnNormalSpeed = true;
				}
			}

			// 最小幅
			if (Math.Abs(_gcc.ZoomInEndTime - _gcc.ZoomInStartTime) < 0.01)
			{
				// For example, a start of 5.000 and an end of 5.004 differ by less than 0.01, so
				// the end becomes 5.010.
				_gcc.ZoomInEndTime = _gcc.ZoomInStartTime + 0.01f;
			}

			// Zooming in always leaves the X axis in manual range.
			Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].IsAutoRange = MelmeVo.RangeMode.RM_FIX;
			Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].AxisMin = _gcc.ZoomInStartTime;
			Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)xColumn].AxisMax = _gcc.ZoomInEndTime;

			ModifyGraphNonABCurr(grTopBk.Graphics);
			bwZoom.RunWorkerAsync();
			// It is enabled after every zoom in. tsZoomOut_Click and toolStripButton1_Click
			// disable it again once cursor B's history is empty.
			toolStripButton1.Enabled = true;
		}

		/// <summary>
		/// ズーム履歴のクリア
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// ClearABCurrStack returns the number of history entries left. Only 0 disables the
			// button.
			if (ClearABCurrStack() == 0)
			{
				toolStripButton1.Enabled = false;
			}
		}

		/// <summary>
		/// カーソルを少しずつ移動する
		/// </summary>
		private void bwZoom_DoWork(object sender, DoWorkEventArgs e)
		{
			// No cancellation check is made, though the worker supports it. Only cursor B's
			// arrival ends the loop.
			BackgroundWorker worker = (BackgroundWorker)sender;

			// The cursors step every 100 ms. The loop ends when cursor B reports that it has
			// arrived. Cursor A's result is not checked, so B's move decides when the loop stops.
			while (true)
			{
				// 100 ms per step sets the animation speed. For example, a cursor that needs 10
				// steps takes about 1 s.
				Thread.Sleep(100);
				// Cursor A steps as well, but its return value is ignored.
				abcurr[0].MoveStep();
				if (abcurr[1].MoveStep())
				{
					// The last step is not reported, so RunWorkerCompleted draws the final
					// position with fully rebuilt layers.
					return;
				}
				// Drawing is handed to ProgressChanged, which runs on the UI thread. This worker
				// must not touch the controls.
				worker.ReportProgress(0);
			}
		}

		/// <summary>
		/// 移動中のカーソルを描く
		/// </summary>
		private void bwZoom_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The background saved by ModifyGraphNonABCurr is restored first, and the moving
			// cursors are drawn over it. This stops earlier cursor positions from smearing across
			// the graph.
			grTopBk.Render(grTop.Graphics);
			// The cursors are drawn straight into grTop, without PaintGraphisc, to keep each step
			// cheap.
			DrawLayerAB(grTop.Graphics);
			GraphPicBox.Refresh();
		}

		/// <summary>
		/// ズーム後の描き直し
		/// </summary>
		private void bwZoom_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// After the animation, the full layers are rebuilt for the new axis range.
			DrawLayerABMeas(bmpLayer1);
			// The section layer is drawn first, then the waves, and one compose and blit follow.
			UpdateLayer(GVEventCode.UpDate);
			PaintGraphisc();
			GraphPicBox.Refresh();
		}
		#endregion

		#region ドラッグドロップ・貼付け
		/// <summary>
		/// Works like ClipboardAddIndepFile, but reads the file list from the drag data.
		/// </summary>
		private void GraphPicBox_DragDrop(object sender, DragEventArgs e)
		{
            // A dropped file opens as an independent result, which then becomes the current
            // result.
            AddIndepFile(e);

            _B3kResultFile = _gcc.GetIndepResultData();
            // IndepOpen rebuilds the layers for the independent result just added.
            UpdateLayer(GVEventCode.IndepOpen);
            DrawCommentLayer(bmpCommentLayer);
            PaintGraphisc();
            GraphPicBox.Refresh();
        }

		/// <summary>
		/// DragDrop・貼付けでファイルを追加
		/// </summary>
		/// <param name="s"></param>
		public void ClipboardAddIndepFile(string[] s)
		{
			// The pasted path list is added as an independent result, which then becomes the
			// current one.
			AddIndepFile(s);

			this._B3kResultFile = _gcc.GetIndepResultData();
			UpdateLayer(GVEventCode.IndepOpen);

			// コメントのレイヤーを描く
			DrawCommentLayer(bmpCommentLayer);

			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		/// <summary>
		/// ドラッグドロップ・貼付けのためのドラッグエンター処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GraphPicBox_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted, as a copy. Any other data shows no drop effect.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// Copy is the only effect offered, so the drop never moves the source file.
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Reports the base picture's size, which GraphPicBox_SizeChanged keeps in step through
		/// AssignLayer.
		/// </summary>
		public Size PictSize { get { return picBox.Size; } }
		#endregion

		#region Ｙ軸の移動・ズーム
		private void tsY1Up_Click(object sender, EventArgs e)
		{
			// For MovementOfYAxis, false moves the axis up and true moves it down. The second
			// argument is the axis, 0 to 3 for Y1 to Y4.
			Program.GraphViewerGraphController.MovementOfYAxis(false, 0);
			// All Y move and zoom buttons notify the other views, then compose and blit again.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsY1Down_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.MovementOfYAxis(true, 0);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsbZoomOut_Click(object sender, EventArgs e)
		{
			// For ZoomOfYAxis, false zooms out and true zooms in, using the current result for the
			// range. Every zoom handler sends ButtonUp as its event code.
			Program.GraphViewerGraphController.ZoomOfYAxis(false, 0, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsbZoomIn_Click(object sender, EventArgs e)
		{
			// Y1 zoom in uses axis 0, the same axis as the designer's Y1 up and down buttons.
			Program.GraphViewerGraphController.ZoomOfYAxis(true, 0, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsY2Up_Click(object sender, EventArgs e)
		{
			// Y2 uses axis 1, matching the Tag set on these buttons in the constructor.
			Program.GraphViewerGraphController.MovementOfYAxis(false, 1);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsY2Down_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.MovementOfYAxis(true, 1);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsbZoomOut2_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.ZoomOfYAxis(false, 1, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsbZoomIn2_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.ZoomOfYAxis(true, 1, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsY3Up_Click(object sender, EventArgs e)
		{
			// Y3 uses axis 2.
			Program.GraphViewerGraphController.MovementOfYAxis(false, 2);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsY3Down_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.MovementOfYAxis(true, 2);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsbZoomOut3_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.ZoomOfYAxis(false, 2, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsbZoomIn3_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.ZoomOfYAxis(true, 2, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsY4Up_Click(object sender, EventArgs e)
		{
			// Y4 uses axis 3, the last one.
			Program.GraphViewerGraphController.MovementOfYAxis(false, 3);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsY4Down_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.MovementOfYAxis(true, 3);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsbZoomOut4_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.ZoomOfYAxis(false, 3, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		private void tsbZoomIn4_Click(object sender, EventArgs e)
		{
			Program.GraphViewerGraphController.ZoomOfYAxis(true, 3, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile, _gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}
		#endregion
    }
}
