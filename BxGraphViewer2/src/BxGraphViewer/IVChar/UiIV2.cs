/*
 * A user control that plots IV curves (voltage against current) for the current result file and
 * for any overlapped files, with two draggable A/B cursors, comments, notes and toolbar zoom. The
 * controller calls UpDate with a GraphEvent; GetIVData then pulls the current B3kResultFile from
 * the WaveDispAreaController, and BufferRefresh draws everything into the off-screen buffer grTop
 * before the picture box's Paint handler copies that buffer to the screen. X zoom runs in two
 * stages: a BackgroundWorker steps both cursors every 100 ms, and when it completes, MakeZoomIn or
 * MakeZoomOut rewrites the IV column's axis range and keeps a history on three stacks. Snapshot,
 * GetBitmap and WriteFullScreen use the same drawing routine on a bitmap, saving the cursor and
 * comment positions first and restoring them afterwards. The constructor must build the comment
 * layer and both cursors before SetSize runs, and startFlag keeps size changes from reaching
 * SetSize until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ResultModel;
using MelmeVo;
using BxGraphViewer.IVChar;
using System.Collections;
using BxGraphViewer.Life;

namespace BxGraphViewer.IVChar
{
	/// <summary>
	/// IVカーブ表示用ユーザーコントロール。
	/// </summary>
	public class UiIV2 : UserControl, IGVObserver, IUiProfilePain, IUiBase
	{
		#region メンバー変数
		/// <summary>
		/// Container created in InitializeComponent2 that owns imgListYButton; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsOverLap;
		private System.Windows.Forms.ToolStripButton tsClear;
		private System.Windows.Forms.ToolStripButton tsPrev;
		private System.Windows.Forms.ToolStripButton tsNext;
		private System.Windows.Forms.ToolStripButton tsXZoomIn;
		private System.Windows.Forms.ToolStripButton tsXZoomOut;
		private System.Windows.Forms.ToolStripButton tsAddComment;
		private System.Windows.Forms.ToolStripButton tsbDeleteComment;
		private System.Windows.Forms.PictureBox GraphPicBox;
		private System.Windows.Forms.ToolStrip tsProfile;
		private System.Windows.Forms.ToolStripLabel toolStripLabelY1;
		private System.Windows.Forms.ToolStripDropDownButton tsdbY1;
		private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem currentToolStripMenuItem4;
		private System.Windows.Forms.ToolStripButton tsbY1ZoomIn;
		private System.Windows.Forms.ToolStripButton tsbY1ZoomOut;
		private System.Windows.Forms.ToolStripButton tsY1Up;
		private System.Windows.Forms.ToolStripButton tsY1Down;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.ComponentModel.BackgroundWorker bwZoom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsClearStack;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripLabel MousePointData;

		/// <summary>
		/// Controller that supplies the VI result files, the overlap list, the Y item codes and
		/// navigation between files.
		/// </summary>
		private WaveDispAreaController m_gcc;
		/// <summary>
		/// The off-screen buffers are allocated from this context in AssignLayer and reallocated
		/// whenever the picture box is resized.
		/// </summary>
		private BufferedGraphicsContext context;
		/// <summary>
		/// Off-screen image of the whole graph; ReDraw paints into it and the Paint handler only
		/// copies it to the screen.
		/// </summary>
		private BufferedGraphics grTop;
		/// <summary>
		/// Allocated and replaced alongside grTop in AssignLayer, at the same size.
		/// </summary>
		private BufferedGraphics grBack;
		/// <summary>
		/// Result file currently shown; null after Close, and while null the cursors and comment
		/// layer are not drawn.
		/// </summary>
		private B3kResultFile b3k;
		private SelectedColumn m_Y1Sel;
		private SelectedColumn m_Y2Sel;
		private List<SelectedColumn> m_ColumnList;
		/// <summary>
		/// Monitor index plotted on Y1; its starting value matches the VI_CHARGE column placed in
		/// slot 1 of m_SelectedColumn by the constructor.
		/// </summary>
		private MonMinMaxIndex m_IVY1Sel = MonMinMaxIndex.IndexVIPoVolt;
		/// <summary>
		/// Monitor index plotted on Y2; the Y2 curves are drawn only while this differs from
		/// IndexNone.
		/// </summary>
		private MonMinMaxIndex m_IVY2Sel;
		/// <summary>
		/// Set by the first successful GetIVData, cleared on Close; the first load also calls
		/// InitOverLapVI, and IsEmpty uses this flag to block the toolbar and mouse handlers.
		/// </summary>
		private bool m_HasData;
		private bool m_IsCurrentTab;
		private BaseDraeIV m_BaseDraw;
		private DrawWaveIV m_WaveDraw;
		private LifeComment m_LifeComment;
		private LifeConst m_LifeConst;
		/// <summary>
		/// Plot height and width are the picture box size minus 20 pixels; they are exposed as
		/// LifeHeight and LifeWidth and give the size used when adding or deleting comments.
		/// </summary>
		private float m_Height;
		private float m_Width;
		private Size m_Size;
		/// <summary>
		/// Slot 0 is the X column (IV), slot 1 the Y1 column, slot 2 the Y2 column or NONE; the
		/// code here never changes slots 3 and 4 from NONE.
		/// </summary>
		private SelectedColumn[] m_SelectedColumn;
		/// <summary>
		/// Graphics taken once from the picture box in the constructor and passed to comment add
		/// and delete.
		/// </summary>
		private Graphics m_Graphics;
		private ImageList imgListYButton;

		/// <summary>
		/// Overlap note node hit by the last mouse-down; MouseMove passes it to MoveGraphObjects
		/// while dragging.
		/// </summary>
		GraphComent currentComment;
		/// <summary>
		/// Two cursors, A and B; each holds the other through Other so that a drag can move both.
		/// </summary>
		IVABCurrsor[] abcurr;
		
		private ToolStripButton y2ZoomIn;
		private ToolStripButton y2ZoomOut;
		private ToolStripButton y2Up;
		private ToolStripButton y2Down;
		/// <summary>
		/// X range history. MakeZoomIn pushes the minimum, maximum and scale interval together,
		/// MakeZoomOut pops them together, and tsClearStack_Click clears all three, so the stacks
		/// stay the same length.
		/// </summary>
		private Stack<float> m_MinStack;
		private Stack<float> m_MaxStack;
		private Stack<float> m_DivStack;

		/// <summary>
		/// These equal the item codes 12 and 13 that the Y menu handlers write to VIYItem1 and
		/// VIYItem2.
		/// </summary>
		private const int Charge = 12;
		private const int DisCharge = 13;

		/// <summary>
		/// Cursor values taken when zoom-in starts and read by MakeZoomIn after the animation ends,
		/// because by then the cursors have moved.
		/// </summary>
		private float currA;
		private float currB;
		/// <summary>
		/// True for zoom-in and false for zoom-out; bwZoom_RunWorkerCompleted uses it to choose
		/// MakeZoomIn or MakeZoomOut.
		/// </summary>
		private bool zoomFlag;
		/// <summary>
		/// Set by any manual Y zoom or shift; while true, GetIVData leaves the Y ranges fixed
		/// instead of switching them back to auto. An Open event clears it.
		/// </summary>
		private bool ManualReq;
		/// <summary>
		/// Overlay entries taken from the controller's WaveMemory. Drawing indexes them in step
		/// with B3kResultFilesVI, so the list is expected to have at least as many entries as that
		/// list.
		/// </summary>
		List<OverLapInfo> _OverLapInfo;


		#endregion

		#region コントロールがDisposeした時の後始末の実装
		/// <summary>
		/// リソースが使用されているかどうかの指示。
		/// 呼び出す側が、Dispose()を使って、リソースに使用されている
		/// オブジェクトが削除されます。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is released here, and with it the image list.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );		// 親クラスの親クラスの親クラスの・・・の
											// Dispose()を呼び出す。
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiIV2));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsOverLap = new System.Windows.Forms.ToolStripButton();
            this.tsClear = new System.Windows.Forms.ToolStripButton();
            this.tsPrev = new System.Windows.Forms.ToolStripButton();
            this.tsNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsXZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsXZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsClearStack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAddComment = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteComment = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MousePointData = new System.Windows.Forms.ToolStripLabel();
            this.GraphPicBox = new System.Windows.Forms.PictureBox();
            this.tsProfile = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelY1 = new System.Windows.Forms.ToolStripLabel();
            this.tsdbY1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbY1ZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsbY1ZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsY1Up = new System.Windows.Forms.ToolStripButton();
            this.tsY1Down = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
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
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.Controls.Add(this.GraphPicBox);
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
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
            this.toolStripSeparator2,
            this.tsXZoomIn,
            this.tsXZoomOut,
            this.tsClearStack,
            this.toolStripSeparator1,
            this.tsAddComment,
            this.tsbDeleteComment,
            this.toolStripSeparator4,
            this.MousePointData});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsOverLap
            // 
            resources.ApplyResources(this.tsOverLap, "tsOverLap");
            this.tsOverLap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOverLap.Image = global::BxGraphViewer.Properties.Resources.chart_line_edit;
            this.tsOverLap.Name = "tsOverLap";
            this.tsOverLap.Click += new System.EventHandler(this.tsOverLap_Click);
            // 
            // tsClear
            // 
            resources.ApplyResources(this.tsClear, "tsClear");
            this.tsClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsClear.Image = global::BxGraphViewer.Properties.Resources.eraser;
            this.tsClear.Name = "tsClear";
            this.tsClear.Click += new System.EventHandler(this.tsClear_Click);
            // 
            // tsPrev
            // 
            resources.ApplyResources(this.tsPrev, "tsPrev");
            this.tsPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPrev.Image = global::BxGraphViewer.Properties.Resources.MoveBack;
            this.tsPrev.Name = "tsPrev";
            this.tsPrev.Click += new System.EventHandler(this.tsPrev_Click);
            // 
            // tsNext
            // 
            resources.ApplyResources(this.tsNext, "tsNext");
            this.tsNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsNext.Image = global::BxGraphViewer.Properties.Resources.MoveNext;
            this.tsNext.Name = "tsNext";
            this.tsNext.Click += new System.EventHandler(this.tsNext_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsXZoomIn
            // 
            resources.ApplyResources(this.tsXZoomIn, "tsXZoomIn");
            this.tsXZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsXZoomIn.Image = global::BxGraphViewer.Properties.Resources.ZoomIn;
            this.tsXZoomIn.Name = "tsXZoomIn";
            this.tsXZoomIn.Click += new System.EventHandler(this.tsXZoomIn_Click);
            // 
            // tsXZoomOut
            // 
            resources.ApplyResources(this.tsXZoomOut, "tsXZoomOut");
            this.tsXZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsXZoomOut.Image = global::BxGraphViewer.Properties.Resources.ZoomOut;
            this.tsXZoomOut.Name = "tsXZoomOut";
            this.tsXZoomOut.Click += new System.EventHandler(this.tsXZoomOut_Click);
            // 
            // tsClearStack
            // 
            resources.ApplyResources(this.tsClearStack, "tsClearStack");
            this.tsClearStack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsClearStack.Image = global::BxGraphViewer.Properties.Resources._1312938996_arrow_circle_double;
            this.tsClearStack.Name = "tsClearStack";
            this.tsClearStack.Click += new System.EventHandler(this.tsClearStack_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsAddComment
            // 
            resources.ApplyResources(this.tsAddComment, "tsAddComment");
            this.tsAddComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddComment.Name = "tsAddComment";
            this.tsAddComment.Click += new System.EventHandler(this.tsAddComment_Click);
            // 
            // tsbDeleteComment
            // 
            resources.ApplyResources(this.tsbDeleteComment, "tsbDeleteComment");
            this.tsbDeleteComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteComment.Name = "tsbDeleteComment";
            this.tsbDeleteComment.Click += new System.EventHandler(this.tsbDeleteComment_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // MousePointData
            // 
            resources.ApplyResources(this.MousePointData, "MousePointData");
            this.MousePointData.Name = "MousePointData";
            // 
            // GraphPicBox
            // 
            resources.ApplyResources(this.GraphPicBox, "GraphPicBox");
            this.GraphPicBox.BackColor = System.Drawing.Color.DarkBlue;
            this.GraphPicBox.Name = "GraphPicBox";
            this.GraphPicBox.TabStop = false;
            this.GraphPicBox.SizeChanged += new System.EventHandler(this.GraphPicBox_SizeChanged);
            this.GraphPicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphPicBox_Paint);
            this.GraphPicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseDown);
            this.GraphPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseMove);
            this.GraphPicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseUp);
            // 
            // tsProfile
            // 
            resources.ApplyResources(this.tsProfile, "tsProfile");
            this.tsProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelY1,
            this.tsdbY1,
            this.tsbY1ZoomIn,
            this.tsbY1ZoomOut,
            this.tsY1Up,
            this.tsY1Down,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.toolStripDropDownButton1});
            this.tsProfile.Name = "tsProfile";
            // 
            // toolStripLabelY1
            // 
            resources.ApplyResources(this.toolStripLabelY1, "toolStripLabelY1");
            this.toolStripLabelY1.Name = "toolStripLabelY1";
            // 
            // tsdbY1
            // 
            resources.ApplyResources(this.tsdbY1, "tsdbY1");
            this.tsdbY1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsdbY1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem,
            this.currentToolStripMenuItem4});
            this.tsdbY1.Image = global::BxGraphViewer.Properties.Resources.Charge;
            this.tsdbY1.Name = "tsdbY1";
            // 
            // selectToolStripMenuItem
            // 
            resources.ApplyResources(this.selectToolStripMenuItem, "selectToolStripMenuItem");
            this.selectToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.DisCharge;
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Tag = "10";
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // currentToolStripMenuItem4
            // 
            resources.ApplyResources(this.currentToolStripMenuItem4, "currentToolStripMenuItem4");
            this.currentToolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.Charge;
            this.currentToolStripMenuItem4.Name = "currentToolStripMenuItem4";
            this.currentToolStripMenuItem4.Tag = "11";
            this.currentToolStripMenuItem4.Click += new System.EventHandler(this.currentToolStripMenuItem4_Click);
            // 
            // tsbY1ZoomIn
            // 
            resources.ApplyResources(this.tsbY1ZoomIn, "tsbY1ZoomIn");
            this.tsbY1ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY1ZoomIn.Name = "tsbY1ZoomIn";
            this.tsbY1ZoomIn.Click += new System.EventHandler(this.tsbY1ZoomIn_Click);
            // 
            // tsbY1ZoomOut
            // 
            resources.ApplyResources(this.tsbY1ZoomOut, "tsbY1ZoomOut");
            this.tsbY1ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY1ZoomOut.Name = "tsbY1ZoomOut";
            this.tsbY1ZoomOut.Click += new System.EventHandler(this.tsbY1ZoomOut_Click);
            // 
            // tsY1Up
            // 
            resources.ApplyResources(this.tsY1Up, "tsY1Up");
            this.tsY1Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsY1Up.Image = global::BxGraphViewer.Properties.Resources.UpBlue;
            this.tsY1Up.Name = "tsY1Up";
            this.tsY1Up.Click += new System.EventHandler(this.tsY1Up_Click);
            // 
            // tsY1Down
            // 
            resources.ApplyResources(this.tsY1Down, "tsY1Down");
            this.tsY1Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsY1Down.Image = global::BxGraphViewer.Properties.Resources.DownBlue;
            this.tsY1Down.Name = "tsY1Down";
            this.tsY1Down.Click += new System.EventHandler(this.tsY1Down_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // toolStripDropDownButton1
            // 
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.toolStripDropDownButton1.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // noneToolStripMenuItem
            // 
            resources.ApplyResources(this.noneToolStripMenuItem, "noneToolStripMenuItem");
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Tag = "0";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.noneToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.DisCharge;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Tag = "10";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Image = global::BxGraphViewer.Properties.Resources.Charge;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Tag = "11";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // bwZoom
            // 
            this.bwZoom.WorkerReportsProgress = true;
            this.bwZoom.WorkerSupportsCancellation = true;
            this.bwZoom.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZoom_DoWork);
            this.bwZoom.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZoom_RunWorkerCompleted);
            this.bwZoom.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwZoom_ProgressChanged);
            // 
            // UiIV2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "UiIV2";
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
		/// <summary>
		/// Builds the image list for the Y2 buttons. Images 0 to 3 are taken by the constructor, in
		/// order, as zoom in, zoom out, up and down.
		/// </summary>
		private void InitializeComponent2()
		{
			this.components = new System.ComponentModel.Container();
            // The resources come from UiProfilePain's resource file rather than this control's, so
            // the image stream must exist under that type.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfilePain));
			this.imgListYButton = new System.Windows.Forms.ImageList(this.components);
			this.imgListYButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListYButton.ImageStream")));
			this.imgListYButton.TransparentColor = System.Drawing.Color.Magenta;
			this.imgListYButton.Images.SetKeyName(0, "ZoomInY.bmp");
			this.imgListYButton.Images.SetKeyName(1, "ZoomOutY.bmp");
			this.imgListYButton.Images.SetKeyName(2, "UpBlue.bmp");
			this.imgListYButton.Images.SetKeyName(3, "DownBlue.bmp");
		}
		#endregion
		#region 生成する
		public UiIV2( WaveDispAreaController gcc )
		{

			// Keeps the list reference returned by the controller, so overlap entries added or
			// cleared through m_gcc are visible here without reloading.
			_OverLapInfo = Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.OverLapInfoVI;

			m_LifeComment = new LifeComment(this,_OverLapInfo);

			m_LifeConst = new LifeConst();
			m_MinStack = new Stack<float>();
			m_MaxStack = new Stack<float>();
			m_DivStack = new Stack<float>();
			// Slot 2 starts at NONE, which leaves Y2 off and keeps its buttons out of the toolbar
			// until a Y2 menu item is chosen.
			m_SelectedColumn = new SelectedColumn[5];
			m_SelectedColumn[0] = SelectedColumn.IV;
			m_SelectedColumn[1] = SelectedColumn.VI_CHARGE;
			m_SelectedColumn[2] = SelectedColumn.NONE;
			m_SelectedColumn[3] = SelectedColumn.NONE;
			m_SelectedColumn[4] = SelectedColumn.NONE;

			m_gcc = gcc;
			InitializeComponent();
			// Must follow InitializeComponent and come before the Y2 buttons are made, because
			// those buttons take their images from imgListYButton.
			InitializeComponent2();
			y2ZoomIn = new ToolStripButton( imgListYButton.Images[0] );
			y2ZoomOut = new ToolStripButton( imgListYButton.Images[1] );
			y2Up = new ToolStripButton( imgListYButton.Images[2] );
			y2Down = new ToolStripButton( imgListYButton.Images[3] );
			// The Y2 buttons share the Y1 handlers; each handler picks the axis from
			// GraphEvent.Data in the button's Tag.
			y2ZoomIn.Click += new System.EventHandler( this.tsbY1ZoomIn_Click );
			y2ZoomOut.Click += new System.EventHandler( this.tsbY1ZoomOut_Click );
			y2Up.Click += new System.EventHandler( this.tsY1Up_Click );
			y2Down.Click += new System.EventHandler( this.tsY1Down_Click );
			// Data is 0 on the Y1 buttons and 1 on the Y2 buttons; this is the only thing that
			// separates the two axes in the shared handlers.
			tsbY1ZoomIn.Tag = new GraphEvent( GVEventCode.ButtonZoomIn, GVElement.Life, 0 );
			tsbY1ZoomOut.Tag = new GraphEvent( GVEventCode.ButtonZoomOut, GVElement.Life, 0 );
			tsY1Up.Tag = new GraphEvent( GVEventCode.ButtonUp, GVElement.Life, 0 );
			tsY1Down.Tag = new GraphEvent( GVEventCode.ButtonDown, GVElement.Life, 0 );
			y2ZoomIn.Tag = new GraphEvent( GVEventCode.ButtonZoomIn, GVElement.Life, 1 );
			y2ZoomOut.Tag = new GraphEvent( GVEventCode.ButtonZoomOut, GVElement.Life, 1 );
			y2Up.Tag = new GraphEvent( GVEventCode.ButtonUp, GVElement.Life, 1 );
			y2Down.Tag = new GraphEvent( GVEventCode.ButtonDown, GVElement.Life, 1 );

			m_BaseDraw = new BaseDraeIV( this );
			m_WaveDraw = new DrawWaveIV( this );
			abcurr = new IVABCurrsor[2];
			// Cursor A starts at x 200 and B at x 300; the boolean argument differs between the
			// two.
			abcurr[0] = new IVABCurrsor( "A", false, 200, m_BaseDraw );
			abcurr[1] = new IVABCurrsor( "B", true, 300, m_BaseDraw );
			abcurr[0].Other = abcurr[1];
			abcurr[1].Other = abcurr[0];
			// Each cursor gets the same MouseUp call that GraphPicBox_MouseUp makes when a drag
			// ends, using its starting x.
			abcurr[0].MouseUp( 200 );
			abcurr[1].MouseUp( 300 );
			m_Graphics = this.GraphPicBox.CreateGraphics();

			// startFlag is set just before the first SetSize, so SizeChanged events raised while
			// the designer code ran were ignored; at that point the buffers did not exist yet.
			startFlag = true;
			SetSize();

		}
		#endregion
		#region バッファ
		/// <summary>
		/// Replaces both off-screen buffers with new ones at the picture box's current size,
		/// disposing the old ones first. The buffers are allocated against this control's Graphics.
		/// </summary>
		private void AssignLayer( PictureBox pic )
		{
			context = BufferedGraphicsManager.Current;
			context.MaximumBuffer = new Size( pic.Width, pic.Height );
			if( grTop != null ) grTop.Dispose();
			grTop = context.Allocate( this.CreateGraphics(),
								    new System.Drawing.Rectangle( 0, 0, pic.Width, pic.Height ) );
			if( grBack != null ) grBack.Dispose();
			grBack = context.Allocate( this.CreateGraphics(),
									   new System.Drawing.Rectangle( 0, 0, pic.Width, pic.Height ) );
		}
		#endregion
		#region Profileの情報などExcelのような上部のボタン多数
		/// <summary>
		/// Adds the four Y2 buttons while slot 2 holds a column and removes them otherwise. Index 9
		/// places them after the nine designer items in tsProfile, which is the end of the strip.
		/// </summary>
		public void SetToolStripBottun()
		{
			if( m_SelectedColumn == null ) return;
			if( m_SelectedColumn[2] != SelectedColumn.NONE )
			{
				AddToolStripButton( this.tsProfile, 9, y2ZoomIn, y2ZoomOut,
									y2Up, y2Down );
			}
			else
			{
				RemoveToolStripButton( this.tsProfile, y2ZoomIn, y2ZoomOut,
										y2Up, y2Down );
			}
		}
		protected void RemoveToolStripButton( ToolStrip ts, ToolStripButton zoomIn, ToolStripButton zoomOut,
												ToolStripButton up, ToolStripButton down )
		{
			ts.Items.Remove( zoomIn );
			ts.Items.Remove( zoomOut );
			ts.Items.Remove( up );
			ts.Items.Remove( down );
		}
		protected void AddToolStripButton( ToolStrip ts, int offset, ToolStripButton zoomIn, ToolStripButton zoomOut,
											ToolStripButton up, ToolStripButton down )
		{
			ts.Items.Insert( offset, zoomIn );
			ts.Items.Insert( offset + 1, zoomOut );
			ts.Items.Insert( offset + 2, up );
			ts.Items.Insert( offset + 3, down );
		}
		#endregion
		#region キャッシュ/非キャッシュでのデータの更新の差異を吸収する
		/// <summary>
		/// データの更新とそのデータに対する視覚的効果の更新
		/// </summary>
		/// <param name="pfxEvent"></param>
		/// <returns></returns>
		public bool UpDate( GraphEvent pfxEvent )
		{
			LineCustomData ourLCD = Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[19];
			switch( pfxEvent.EventCode )
			{
				case GVEventCode.Open:                    // 新規オープン
					ourLCD = this.GetLineCustomData( SelectedColumn.IV );
					ourLCD.IsAutoRange = RangeMode.RM_AUTO;
					EnableButton();
					ManualReq = false;
					GetIVData();
					break;
				case GVEventCode.UpDate:                  // 更新
					GetIVData();
					BufferRefresh();
					break;
				case GVEventCode.Close:                   // データを閉じた時
					m_HasData = false;
					this.b3k = null;
					BufferRefresh();
					break;
				case GVEventCode.PostCountNo:              // カウントナンバが前回と同じだった時
					GetIVData();
					BufferRefresh();
					break;
				case GVEventCode.Init:                    // スライダ追加/削除イベント発生時
					break;
				case GVEventCode.LifeDataUpDate:          // 新しいライフデータが追加された時
					break;
				case GVEventCode.EfficientDataUpDate:       // 新しい効率データが追加された時
					break;
			}
			return true;
		}
		/// <summary>
		/// IVデータ読み込み
		/// </summary>
		private void GetIVData()
		{
			if( m_gcc.IsCVChar() )
			{
				this.b3k = m_gcc.GetVIData();
				if( b3k != null )
				{
					if( !m_HasData )
						m_gcc.InitOverLapVI();

					m_HasData = true;
					b3k.ReadMonData();		// エクセルテーブルからモニタデータを読み込む

					LineCustomData lcd = GetLineCustomData( SelectedColumn.IV );
					lcd = GetLineCustomData( SelectedColumn.VI_CHARGE );
					if( !ManualReq )
						lcd.IsAutoRange = RangeMode.RM_AUTO;
					lcd = GetLineCustomData( SelectedColumn.VI_DISCHARGE );
					if( !ManualReq )
						lcd.IsAutoRange = RangeMode.RM_AUTO;
					
				}
				
			}
		}
		#endregion
		#region Set及びReSet
		/// <summary>
		/// Sizes the comment layer and both cursors to the picture box and reallocates the buffers.
		/// The plot area is 20 pixels smaller in each direction; for example, a 620×420 box gives a
		/// plot area of 600×400.
		/// </summary>
		private void SetSize()
		{
			m_LifeComment.ReSize( this.GraphPicBox.Size );
			m_Size = GraphPicBox.Size;
			m_Width = GraphPicBox.Width - 20;
			m_Height = GraphPicBox.Height - 20;

			abcurr[0].Size = this.GraphPicBox.Size;
			abcurr[1].Size = this.GraphPicBox.Size;
			AssignLayer( GraphPicBox );
		}
		private void EnableButton()
		{
			this.tsOverLap.Enabled = true;
			this.tsClear.Enabled = true;
			this.tsPrev.Enabled = true;
			this.tsNext.Enabled = true;
			this.tsXZoomIn.Enabled = true;
			this.tsXZoomOut.Enabled = true;
			this.tsAddComment.Enabled = true;
			this.tsbDeleteComment.Enabled = true;
		}
		/// <summary>
		/// Draws into a bitmap supplied by the caller at that bitmap's size. calsize true
		/// recomputes the comment and cursor positions for that size, and ResetPoint restores the
		/// on-screen positions afterwards.
		/// </summary>
		public void WriteFullScreen( Bitmap bmp )
		{
			SaveCurrPos( bmp.Size );
			Graphics grp = Graphics.FromImage( bmp );
			GraphPicBox_Paint( grp, bmp.Size, true );
			grp.Dispose();
			ResetPoint();
		}
		/// <summary>
		/// Must be paired with ResetPoint: it stores the comment and cursor positions and then
		/// sizes the cursors to the export size.
		/// </summary>
		private void SaveCurrPos( Size size )
		{
			m_LifeComment.SavePosition();
			this.abcurr[0].SaveSize();
			this.abcurr[1].SaveSize();
			this.abcurr[0].Size = size;
			this.abcurr[1].Size = size;
		}
		private void ResetPoint()
		{
			m_LifeComment.LoadPosition();
			this.abcurr[0].LoadSize();
			this.abcurr[1].LoadSize();
		}
		/// <summary>
		/// Renders at the requested size and saves in the format chosen by the dialog's
		/// FilterIndex, cast to SaveFormat. Only a BMP save failure is caught and ignored; a
		/// failure in the JPEG or PNG branch propagates out of this method.
		/// </summary>
		public void Snapshot( SaveFileDialog sfd, Size size )
		{
			SaveCurrPos( size );
			Bitmap bmp = new Bitmap( size.Width, size.Height );
			Graphics grp = Graphics.FromImage( bmp );
			this.GraphPicBox_Paint( grp, bmp.Size, true );
			switch( (SaveFormat)sfd.FilterIndex )
			{
				case SaveFormat.JPG:		// Jpeg
					bmp.Save( sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg );
					break;
				case SaveFormat.BMP:		// Bitmap
					try
					{
						bmp.Save( sfd.FileName, System.Drawing.Imaging.ImageFormat.Bmp );
					}
					catch( Exception )
					{
					}
					break;
				case SaveFormat.PNG:		// Png
					bmp.Save( sfd.FileName, System.Drawing.Imaging.ImageFormat.Png );
					break;
			}
			bmp.Dispose();
			grp.Dispose();
			ResetPoint();
		}
		/// <summary>
		/// Same rendering as Snapshot, but the bitmap is returned, and disposing it is left to the
		/// caller.
		/// </summary>
		public Bitmap GetBitmap( System.Drawing.Size size )
		{
			SaveCurrPos( size );
			Bitmap bmp = new Bitmap( size.Width, size.Height );
			Graphics grp = Graphics.FromImage( bmp );
			this.GraphPicBox_Paint( grp, size, true );
			grp.Dispose();
			ResetPoint();
			return bmp;
		}
		#endregion
		#region プロパティ
		public bool IsCurrentTab
		{
			get
			{
				return m_IsCurrentTab;
			}
			set
			{
				m_IsCurrentTab = value;
			}
		}
		public void RestoreABCurrPosition()
		{
		}
		public float LifeHeight
		{
			get
			{
				return m_Height;
			}
		}
		public float LifeWidth
		{
			get
			{
				return m_Width;
			}
		}
		public bool HasData
		{
			get
			{
				return m_HasData;
			}
		}
		public Color BaseColor
		{
			get
			{
				return Program.tmProfileCustom.UserDefineInfo.Custom.AxisBackColor;
			}
		}
		public Color AxisColor
		{
			get
			{
				return Program.tmProfileCustom.UserDefineInfo.Custom.AxisColor;
			}
		}
		public Color GridColor
		{
			get
			{
				return Program.tmProfileCustom.UserDefineInfo.Custom.GridColor;
			}
		}
		/// <summary>
		/// These look-ups index CustomDataList by the SelectedColumn value, so each enum value must
		/// be a valid index in that list.
		/// </summary>
		public Color GetColor( SelectedColumn sc )
		{
			return Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)sc].AxisColor;
		}
		public LineCustomData GetLineCustomData( SelectedColumn sc )
		{
			return Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)sc];
		}
		public string GetSelectedColumnCaption( SelectedColumn sc )
		{
			return Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)sc].Caption;
		}
		public LifeConst LifeConst
		{
			get
			{
				return m_LifeConst;
			}
		}
		/// <summary>
		/// UserControlFrameClassから設定する
		/// </summary>
		public UserDefineInfo UserDefInfo
		{
			get
			{
				return Program.tmProfileCustom.UserDefineInfo;
			}
			set
			{
			}
		}
		public void UpdateUserDefineInfo()
		{

		}
		public void RefreshBindingSource( BindingSource bs )
		{
			m_LifeComment.RefreshBindingSource( bs );
		}
		public void ChangeWaveEnabled( int no, bool enable )
		{

		}
		public void ChangeNoteEnabled( int no, bool enable )
		{

		}
		public void ChangeGraphNote( int no, OverLapInfo info )
		{

		}
		#endregion
		#region 描画 2006/03/21関数を２つに
		/// <summary>
		/// Draws only into grTop, at the picture box size and without recomputing positions;
		/// nothing reaches the screen until the picture box repaints.
		/// </summary>
		public void ReDraw()
		{
			GraphPicBox_Paint( grTop.Graphics, GraphPicBox.Size, false );
		}
		/// <summary>
		/// Redraws the buffer and then forces an immediate repaint, whose Paint handler copies
		/// grTop to the screen; every change on screen goes through here.
		/// </summary>
		private void BufferRefresh()
		{
			ReDraw();
			this.GraphPicBox.Refresh();
		}
		#endregion
		public List<SelectedColumn> ColumnList { get { return m_ColumnList; } }
		public SelectedColumn Y1Sel { get { return m_Y1Sel; } set { m_Y1Sel = value; } }
		public SelectedColumn Y2Sel { get { return m_Y2Sel; } set { m_Y2Sel = value; } }

		/// <summary>
		/// Picbox関連
		/// 
		/// </summary>
		bool startFlag;
		/// <summary>
		/// Ignored until the constructor has set startFlag; afterwards, each resize reallocates the
		/// buffers and redraws.
		/// </summary>
		private void GraphPicBox_SizeChanged( object sender, EventArgs e )
		{
			if( !startFlag ) return;
			SetSize();
			BufferRefresh();
		}
		/// <summary>
		/// Paint only copies the finished buffer, so painting never recomputes the graph.
		/// </summary>
		private void GraphPicBox_Paint( object sender, PaintEventArgs e )
		{
			grTop.Render( e.Graphics );
		}
		/// <summary>
		/// Draws the layers in order: clear, axes, the current file's Y1 curve, the other
		/// overlapped files, selected curves drawn again with a last argument of 3.0 instead of
		/// 1.0, then the same for Y2, followed by the mask, the cursors, comments and notes.
		/// calsize is true only for bitmap export.
		/// </summary>
		private void GraphPicBox_Paint( Graphics g, Size size, bool calsize )
		{
			Color c1,c2;
			c1 = new Color();
			c2 = new Color();

			float alpha = 1.0f;

			// For export sizes the comment positions are computed against m_BaseDraw before
			// drawing; after the mask they are moved back, and the cursors are moved with them.
			if( calsize )
				m_LifeComment.CalcPosition( m_BaseDraw );
			m_BaseDraw.InitClear( g );
			// With no overlap entries, c1 and c2 stay the empty Color values that were created
			// above.
			if (_OverLapInfo.Count != 0)
			{
				c1 = _OverLapInfo[0].Color1;
				c2 = _OverLapInfo[0].Color2;
			}
			m_BaseDraw.Draw( g, size, m_SelectedColumn, b3k, m_IVY1Sel, m_IVY2Sel,c1 );
			if (_OverLapInfo.Count != 0)
			{
				if (_OverLapInfo[0].EnableWave == true)
				{
					m_WaveDraw.Draw(g, size, m_SelectedColumn, b3k, m_IVY1Sel, m_BaseDraw, c1, alpha);
				}
			}
			// Starts at 1 because entry 0's curve was already drawn from b3k; the highlight loop
			// below starts at 0 and uses B3kResultFilesVI[0] for that entry.
			for ( int i = 1; i < m_gcc.WaveMemory.B3kResultFilesVI.Count; i++ )
			{
				if (_OverLapInfo[i].EnableWave == true)
				{
					m_WaveDraw.Draw(g, size, m_SelectedColumn, m_gcc.WaveMemory.B3kResultFilesVI[i], m_IVY1Sel, this.m_BaseDraw, _OverLapInfo[i].Color1, alpha);
				}
			}
			// A curve whose Node1 is selected is drawn a second time on top of all the others with
			// the 3.0 argument, so the selected file stands out.
			for (int i = 0; i < m_gcc.WaveMemory.B3kResultFilesVI.Count; i++)
			{
				if (_OverLapInfo[i].EnableWave == true)
				{
					if (_OverLapInfo[i].Node1.IsSelected == true)
					{
						m_WaveDraw.Draw(g, size, m_SelectedColumn, m_gcc.WaveMemory.B3kResultFilesVI[i], m_IVY1Sel, this.m_BaseDraw, _OverLapInfo[i].Color1, 3.0f);
					}
				}
			}
			// This block reads _OverLapInfo[0] without checking the count, so it needs at least
			// one overlap entry whenever Y2 is on.
			if ( m_IVY2Sel != MonMinMaxIndex.IndexNone )
			{
				if (_OverLapInfo[0].EnableWave == true)
				{
					m_WaveDraw.DrawY2(g, size, m_SelectedColumn, b3k, m_IVY2Sel, m_BaseDraw, c2, alpha);
				}
				for (int i = 1; i < m_gcc.WaveMemory.B3kResultFilesVI.Count; i++)
				{
					if (_OverLapInfo[i].EnableWave == true)
					{
						m_WaveDraw.DrawY2(g, size, m_SelectedColumn, m_gcc.WaveMemory.B3kResultFilesVI[i], m_IVY2Sel, m_BaseDraw, this._OverLapInfo[i].Color2, alpha);
					}
				}
				for (int i = 0; i < m_gcc.WaveMemory.B3kResultFilesVI.Count; i++)
				{
					if (_OverLapInfo[i].EnableWave == true)
					{
						if (_OverLapInfo[i].Node2.IsSelected == true)
						{
							m_WaveDraw.DrawY2(g, size, m_SelectedColumn, m_gcc.WaveMemory.B3kResultFilesVI[i], m_IVY2Sel, m_BaseDraw, this._OverLapInfo[i].Color2, 3.0f);
						}
					}
				}
			}
			m_BaseDraw.DrawMask( g, size, m_SelectedColumn, b3k, m_IVY1Sel, m_IVY2Sel , c1,c2);
			if( calsize )
			{
				m_LifeComment.MovePosition( m_BaseDraw );
				abcurr[0].MoveTo();
				abcurr[1].MoveTo();
			}
			// Cursors and the comment layer need a current file; overlapped files on their own
			// show only curves and notes.
			if( this.b3k != null )
			{
				
				abcurr[0].DrawIV( g );
				abcurr[1].DrawIV( g );
				
				m_LifeComment.DrawCommentLayer( g, size, calsize );
			}
			if (_OverLapInfo != null)
			{
				for (int i = 0; i < _OverLapInfo.Count; i++)
				{
					_OverLapInfo[i].DrawNote(g, size);
				}
			}
		}
		/// <summary>
		/// 重ね描き説明文部分の更新
		/// </summary>

		private void upDateOverLapMsg()
		{
			string yname1 = m_gcc.YName1;
			string yname2 = m_gcc.YName2;

			this._OverLapInfo[0].WaveName1 = yname1;
			this._OverLapInfo[0].WaveName2 = yname2;
			Color c1, c2;
			c1 = Program.tmProfileCustom.GetNowColor(m_gcc.VIYItem1);
			c2 = Program.tmProfileCustom.GetNowColor(m_gcc.VIYItem2);
			for (int i = 0; i < _OverLapInfo.Count; i++)
			{
				_OverLapInfo[i].WaveName1 = yname1;
				_OverLapInfo[i].WaveName2 = yname2;
				_OverLapInfo[i].Color1 = c1;
				_OverLapInfo[i].Color2 = c2;
			}
			m_gcc.ChangeOverLapVI();

		}
		/// <summary>
		/// マイクロアンペア axis1
		/// </summary>
		private void selectToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			System.Windows.Forms.ToolStripMenuItem tsmi = (System.Windows.Forms.ToolStripMenuItem)sender;

			this.m_IVY1Sel = MonMinMaxIndex.IndexVINeVolt;
			m_SelectedColumn[1] = SelectedColumn.VI_DISCHARGE;
			this.tsdbY1.Image = tsmi.Image;
			m_gcc.VIYItem1 = 13;
			upDateOverLapMsg();
			BufferRefresh();
		}
		/// <summary>
		/// ミリアンペア axis1
		/// </summary>
		private void currentToolStripMenuItem4_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			System.Windows.Forms.ToolStripMenuItem tsmi = (System.Windows.Forms.ToolStripMenuItem)sender;

			this.m_IVY1Sel = MonMinMaxIndex.IndexVIPoVolt;
			m_SelectedColumn[1] = SelectedColumn.VI_CHARGE;
			this.tsdbY1.Image = tsmi.Image;
			m_gcc.VIYItem1 = 12;
			upDateOverLapMsg();
			BufferRefresh();
		}
		/// <summary>
		/// Turns Y2 off. Clearing slot 2 before SetToolStripBottun is what makes that call remove
		/// the Y2 buttons.
		/// </summary>
		private void noneToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			System.Windows.Forms.ToolStripMenuItem tsmi = (System.Windows.Forms.ToolStripMenuItem)sender;

			this.m_IVY2Sel = MonMinMaxIndex.IndexNone;
			m_SelectedColumn[2] = SelectedColumn.NONE;
			SetToolStripBottun();
			this.toolStripLabel2.Image = tsmi.Image;
			m_gcc.VIYItem2 = 0;
			upDateOverLapMsg();
			BufferRefresh();
		}
		/// <summary>
		/// True when nothing is loaded or there are no overlap entries; most handlers return early
		/// on it.
		/// </summary>
		private Boolean IsEmpty()
		{
			if (m_HasData == false) return true;
			if (this._OverLapInfo == null) return true;
			if (this._OverLapInfo.Count <= 0) return true;

			return false;
		}
		/// <summary>
		/// マイクロアンペア  axis2
		/// </summary>
		private void toolStripMenuItem1_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			System.Windows.Forms.ToolStripMenuItem tsmi = (System.Windows.Forms.ToolStripMenuItem)sender;

			this.m_IVY2Sel = MonMinMaxIndex.IndexVINeVolt;
			m_SelectedColumn[2] = SelectedColumn.VI_DISCHARGE;
			SetToolStripBottun();
			this.toolStripLabel2.Image = tsmi.Image;
			m_gcc.VIYItem2 = 13;
			upDateOverLapMsg();
			BufferRefresh();
		}
		/// <summary>
		/// ミリアンペア axis2
		/// </summary>
		private void toolStripMenuItem2_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			System.Windows.Forms.ToolStripMenuItem tsmi = (System.Windows.Forms.ToolStripMenuItem)sender;

			this.m_IVY2Sel = MonMinMaxIndex.IndexVIPoVolt;
			m_SelectedColumn[2] = SelectedColumn.VI_CHARGE;
			SetToolStripBottun();
			this.toolStripLabel2.Image = tsmi.Image;
			m_gcc.VIYItem2 = 12;
			upDateOverLapMsg();
			BufferRefresh();
		}

		/// <summary>
		/// Shared by the Y1 and Y2 zoom-in buttons. After the zoom the column is fixed at its new
		/// range and ManualReq is set, so the next GetIVData does not switch it back to auto.
		/// </summary>
		private void tsbY1ZoomIn_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			LineCustomData lcd;
			ToolStripButton tsb = (ToolStripButton)sender;
			GraphEvent pfxEvent = (GraphEvent)tsb.Tag;
			ManualReq = true;
			if( pfxEvent.Data == 0 )
			{
				this.m_BaseDraw.ZoomInY1();
				lcd = GetLineCustomData( m_SelectedColumn[1] );
				lcd.IsAutoRange = RangeMode.RM_FIX;
			}
			else
			{
				this.m_BaseDraw.ZoomInY2();
				lcd = GetLineCustomData( m_SelectedColumn[2] );
				lcd.IsAutoRange = RangeMode.RM_FIX;
			}
			BufferRefresh();
		}
		/// <summary>
		/// Zoom-out counterpart of the handler above, with the same axis choice and the same switch
		/// to a fixed range.
		/// </summary>
		private void tsbY1ZoomOut_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			LineCustomData lcd;
			ToolStripButton tsb = (ToolStripButton)sender;
			GraphEvent pfxEvent = (GraphEvent)tsb.Tag;
			ManualReq = true;
			if( pfxEvent.Data == 0 )
			{
				this.m_BaseDraw.ZoomOutY1();
				lcd = GetLineCustomData( m_SelectedColumn[1] );
				lcd.IsAutoRange = RangeMode.RM_FIX;
			}
			else
			{
				this.m_BaseDraw.ZoomOutY2();
				lcd = GetLineCustomData( m_SelectedColumn[2] );
				lcd.IsAutoRange = RangeMode.RM_FIX;
			}
			BufferRefresh();
		}
		/// <summary>
		/// Shifts the chosen axis up and fixes its range in the same way as the zoom handlers.
		/// </summary>
		private void tsY1Up_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			LineCustomData lcd;
			ToolStripButton tsb = (ToolStripButton)sender;
			GraphEvent pfxEvent = (GraphEvent)tsb.Tag;
			ManualReq = true;
			if( pfxEvent.Data == 0 )
			{
				this.m_BaseDraw.UpY1();
				lcd = GetLineCustomData( m_SelectedColumn[1] );
				lcd.IsAutoRange = RangeMode.RM_FIX;
			}
			else
			{
				this.m_BaseDraw.UpY2();
				lcd = GetLineCustomData( m_SelectedColumn[2] );
				lcd.IsAutoRange = RangeMode.RM_FIX;
			}
			BufferRefresh();
		}
		/// <summary>
		/// Shifts the chosen axis down and fixes its range in the same way as the zoom handlers.
		/// </summary>
		private void tsY1Down_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			LineCustomData lcd;
			ToolStripButton tsb = (ToolStripButton)sender;
			GraphEvent pfxEvent = (GraphEvent)tsb.Tag;
			ManualReq = true;
			if( pfxEvent.Data == 0 )
			{
				this.m_BaseDraw.DownY1();
				lcd = GetLineCustomData( m_SelectedColumn[1] );
				lcd.IsAutoRange = RangeMode.RM_FIX;
			}
			else
			{
				this.m_BaseDraw.DownY2();
				lcd = GetLineCustomData( m_SelectedColumn[2] );
				lcd.IsAutoRange = RangeMode.RM_FIX;
			}
			BufferRefresh();
		}
		/// <summary>
		/// Clears the cursor selection, then hit-tests the comment layer and the cursors. The
		/// cursor loop stops at the first hit, so when A and B overlap, B is not tested. Overlap
		/// notes are hit-tested only when no comment was found.
		/// </summary>
		private void GraphPicBox_MouseDown( object sender, MouseEventArgs e )
		{
			if (IsEmpty()) return;
			for( int i = 0; i < abcurr.Length; i++ )
			{
				abcurr[i].Selected = false;
			}
			bool found = m_LifeComment.SetCurrentComment( e, this.Location );

			for( int i = 0; i < abcurr.Length; i++ )
			{
				if( abcurr[i].IsInner( new Point( e.X, e.Y ) ) )
				{
					break;
				}
			}
			if( !found )
				SetCurrentComment( e );
			BufferRefresh();
		}
		/// <summary>
		/// Clears the selection on every overlap note so that the thicker highlight drawing stops
		/// after a mouse-up.
		/// </summary>
		private void ClearIsInner()
		{
			if (_OverLapInfo != null)
			{
				for (int i = 0; i < _OverLapInfo.Count; i++)
				{
					_OverLapInfo[i].Node1.ClearIsSelected();
					_OverLapInfo[i].Node2.ClearIsSelected();
				}
			}
		}
		/// <summary>
		/// Each selected cursor is fixed at the release x, then every cursor is deselected and the
		/// comment and note drags end.
		/// </summary>
		private void GraphPicBox_MouseUp( object sender, MouseEventArgs e )
		{
			if (IsEmpty()) return;
			for (int i = 0; i < abcurr.Length; i++)
			{
				if( abcurr[i].Selected )
				{
					abcurr[i].MouseUp( e.X );
				}
				abcurr[i].Selected = false;
			}
			m_LifeComment.Mouse_Up();
			ClearIsInner();
			BufferRefresh();
		}
		/// <summary>
		/// Dragging needs the left button; the readout below updates on every move, including moves
		/// with no button held.
		/// </summary>
		private void GraphPicBox_MouseMove( object sender, MouseEventArgs e )
		{
			if (IsEmpty()) return;
			if( e.Button == MouseButtons.Left )
			{
				// Aグラフカーソルの値を移動
				for( int i = 0; i < abcurr.Length; i++ )
				{
					if( abcurr[i].Selected )
					{
						abcurr[i].Move( new Point( e.X, e.Y ) );
						// When the partner cursor reports OtherSelected, it is moved to the same
						// point, so both cursors move together.
						if( abcurr[1 - i].OtherSelected )
						{
							abcurr[1 - i].Move( new Point( e.X, e.Y ) );
						}
					}
				}
				// コメント移動
				m_LifeComment.MoveGraphObjects( e, grTop.Graphics, this.Location, this.currentComment );
				BufferRefresh();
			}
			DrawMousePoint( e.X, e.Y );
		}
		/// <summary>
		/// Converts the pixel position to axis values and shows both values and their product with
		/// three decimals; for example, 0.5 and 3.2 give "Curr:0.500 Volt:3.200 Pow:1.600".
		/// </summary>
		private void DrawMousePoint( int x, int y )
		{
			if( !m_HasData )
			{
				MousePointData.Text = "";
				return;
			}
			Point pt = new Point( x, y );
			PointF pf = m_BaseDraw.GetValue( pt );
			MousePointData.Text = "Curr:" + pf.X.ToString( "0.000" ) + " Volt:" +
								  pf.Y.ToString( "0.000" ) + " Pow:" +
								  ( pf.X * pf.Y ).ToString( "0.000" );
		}
		/// <summary>
		/// Pushes the current IV range onto the history, fixes the range and rounds the cursor span
		/// with GetRundData. For example, cursor values 1.234 and 1.567 give a span of 0.333, which
		/// becomes a range of 1.23 to 1.57 with an interval of 0.05. The repaint uses calsize true
		/// so that the cursors and comments are placed again.
		/// </summary>
		private void MakeZoomIn()
		{
			float minV, maxV, minX, maxX, div;
			LineCustomData ourLCD = GetLineCustomData( SelectedColumn.IV );
			m_MinStack.Push( ourLCD.AxisMin );
			m_MaxStack.Push( ourLCD.AxisMax );
			m_DivStack.Push( ourLCD.AxisScaleInterval );
			ourLCD.IsAutoRange = RangeMode.RM_FIX;
			// The new range spans the values under cursors A and B, whichever of the two lies
			// further left.
			minV = Math.Min( currA, currB );
			maxV = Math.Max( currA, currB );
			this.GetRundData( minV, maxV, out minX, out maxX, out div );
			ourLCD.AxisMin = minX;
			ourLCD.AxisMax = maxX;
			ourLCD.AxisScaleInterval = div;

			ourLCD.AxisScaleMode = false;
			GraphPicBox_Paint( grTop.Graphics, m_Size, true );
		}
		/// <summary>
		/// Ignored while an animation is running. The cursor values are read before MoveStart,
		/// because the animation moves the cursors; enabling tsClearStack reflects the history
		/// entry that MakeZoomIn will push.
		/// </summary>
		private void tsXZoomIn_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			abcurr[0].SaveSize();
			abcurr[1].SaveSize();
			if( !bwZoom.IsBusy )
			{
				tsClearStack.Enabled = true;
				zoomFlag = true;
				currA = abcurr[0].GetCurr();
				currB = abcurr[1].GetCurr();
				abcurr[0].MoveStart();
				abcurr[1].MoveStart();
				bwZoom.RunWorkerAsync();
				BufferRefresh();
			}
		}
		/// <summary>
		/// Restores the most recent range if there is history and disables tsClearStack once the
		/// history is empty. Without history it starts at 0, passes double the current maximum to
		/// GetNextRange and uses a tenth of the result as the interval.
		/// </summary>
		private void MakeZoomOut()
		{
			LineCustomData ourLCD = GetLineCustomData( SelectedColumn.IV );
			float zm = ourLCD.AxisMax * 2;
			ourLCD.IsAutoRange = RangeMode.RM_FIX;
			if( m_MinStack.Count != 0 )
			{
				ourLCD.AxisMin = m_MinStack.Pop();
				ourLCD.AxisMax = m_MaxStack.Pop();
				ourLCD.AxisScaleInterval = m_DivStack.Pop();
				if( m_MinStack.Count <= 0 )
					this.tsClearStack.Enabled = false;
			}
			else
			{
				ourLCD.AxisMin = 0f;
				ourLCD.AxisMax = m_LifeConst.GetNextRange( zm, true );
				ourLCD.AxisScaleInterval = ourLCD.AxisMax / 10;
			}
		}
		/// <summary>
		/// With no history left, the cursors are sent to MoveToDiv2 before the animation, because
		/// zoom-out will then widen the axis rather than restore a saved range.
		/// </summary>
		private void tsXZoomOut_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			if( !bwZoom.IsBusy )
			{
				zoomFlag = false;
				abcurr[0].ZoomOutStart();
				abcurr[1].ZoomOutStart();
				if( m_MinStack.Count <= 0 )
				{
					abcurr[0].MoveToDiv2();
					abcurr[1].MoveToDiv2(); 
				}
				bwZoom.RunWorkerAsync();
				BufferRefresh();
			}
		}
		/// <summary>
		/// Picks a scale interval from the span max − min and rounds both ends to suit it. Spans
		/// below 0.1 round to 3 decimals, below 1 to 2, below 10 to 1, and below 200 to whole
		/// numbers. Larger spans round to tens with an interval of 50; for example, 12 to 456 gives
		/// 10 to 460. Math.Round rounds halves to even.
		/// </summary>
		private void GetRundData( float min, float max, out float outmin, out float outmax, out float div )
		{
			float move = max - min;
			if( move < 0.01 )
			{
				outmin = (float)Math.Round( min, 3 );
				outmax = (float)Math.Round( max, 3 );
				div = 0.001f;
			}
			else if( move < 0.02 )
			{
				outmin = (float)Math.Round( min, 3 );
				outmax = (float)Math.Round( max, 3 );
				div = 0.002f;
			}
			else if( move < 0.05 )
			{
				outmin = (float)Math.Round( min, 3 );
				outmax = (float)Math.Round( max, 3 );
				div = 0.005f;
			}
			else if( move < 0.1 )
			{
				outmin = (float)Math.Round( min, 2 );
				outmax = (float)Math.Round( max, 2 );
				div = 0.01f;
			}
			else if( move < 0.2 )
			{
				outmin = (float)Math.Round( min, 2 );
				outmax = (float)Math.Round( max, 2 );
				div = 0.02f;
			}
			else if( move < 0.5 )
			{
				outmin = (float)Math.Round( min, 2 );
				outmax = (float)Math.Round( max, 2 );
				div = 0.05f;
			}
			else if( move < 1 )
			{
				outmin = (float)Math.Round( min, 1 );
				outmax = (float)Math.Round( max, 1 );
				div = 0.1f;
			}
			else if( move < 2 )
			{
				outmin = (float)Math.Round( min, 1 );
				outmax = (float)Math.Round( max, 1 );
				div = 0.2f;
			}
			else if( move < 5 )
			{
				outmin = (float)Math.Round( min, 1 );
				outmax = (float)Math.Round( max, 1 );
				div = 0.5f;
			}
			else if( move < 10 )
			{
				outmin = (float)Math.Round( min, 0 );
				outmax = (float)Math.Round( max, 0 );
				div = 1;
			}
			else if( move < 20 )
			{
				outmin = (float)Math.Round( min, 0 );
				outmax = (float)Math.Round( max, 0 );
				div = 2;
			}
			else if( move < 50 )
			{
				outmin = (float)Math.Round( min, 0 );
				outmax = (float)Math.Round( max, 0 );
				div = 5;
			}
			else if( move < 100 )
			{
				outmin = (float)Math.Round( min, 0 );
				outmax = (float)Math.Round( max, 0 );
				div = 10;
			}
			else if( move < 200 )
			{
				outmin = (float)Math.Round( min, 0 );
				outmax = (float)Math.Round( max, 0 );
				div = 30;
			}
			else
			{
				outmin = (float)Math.Round( min / 10, 0 ) * 10;
				outmax = (float)Math.Round( max / 10, 0 ) * 10;
				div = 50;
			}
		}
		/// <summary>
		/// コメント挿入
		/// </summary>
		private void tsAddComment_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			Size size = new Size( (int)m_Width, (int)m_Height );//2006/07/18
			m_LifeComment.AddComment( m_Graphics ,size);
			BufferRefresh();
		}
		/// <summary>
		/// 選択済みコメント削除
		/// </summary>
		private void tsbDeleteComment_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			Size size = new Size( (int)m_Width, (int)m_Height );//2006/07/18
			m_LifeComment.DellComment( m_Graphics ,size);
			BufferRefresh();
		}
		/// <summary>
		/// Runs on a worker thread. Every 100 ms both cursors take a step, and the loop ends when
		/// cursor B's MoveStep returns true (A's result is not checked). Every other step reports
		/// progress so that the UI thread redraws.
		/// </summary>
		private void bwZoom_DoWork( object sender, DoWorkEventArgs e )
		{
			BackgroundWorker bw2 = (BackgroundWorker)sender;
			int count = 0;
			while( true )
			{
				System.Threading.Thread.Sleep( 100 );
				abcurr[0].MoveStep();
				if( abcurr[1].MoveStep() )
				{
					break;
				}
				else
				{
					bw2.ReportProgress( 0 );
				}
				count++;
			}
		}
		/// <summary>
		/// Raised through the UI thread's synchronization context, so redrawing here is done on
		/// that thread.
		/// </summary>
		private void bwZoom_ProgressChanged( object sender, ProgressChangedEventArgs e )
		{
			BufferRefresh();
		}
		/// <summary>
		/// The new axis range is applied only after the cursor animation has finished.
		/// </summary>
		private void bwZoom_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			if( zoomFlag )
				this.MakeZoomIn();
			else
				this.MakeZoomOut();
			BufferRefresh();
		}
		public void SetPaintPictureEvent()
		{
		}
		/// <summary>
		/// Empties the range history and both cursors' stacks, so the next zoom-out takes the
		/// doubling branch of MakeZoomOut.
		/// </summary>
		private void tsClearStack_Click( object sender, EventArgs e )
		{
			if (IsEmpty()) return;
			this.m_MinStack.Clear();
			this.m_MaxStack.Clear();
			this.m_DivStack.Clear();
			this.abcurr[0].StackClear();
			this.abcurr[1].StackClear();
			this.tsClearStack.Enabled = false;
		}

		/// <summary>
		/// Not guarded by IsEmpty. It moves the controller to the next VI file, reloads and
		/// redraws, updates the overlaps, and then tells the observers the new file number.
		/// </summary>
		private void tsNext_Click( object sender, EventArgs e )
		{
			this.m_gcc.GetNextVIData();
			GetIVData();
			BufferRefresh();
			this.m_gcc.ChangeOverLapVI();
			Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.PreCountNo, GVElement.VI, m_gcc.CurrentNo ) );
		}

		private void tsPrev_Click( object sender, EventArgs e )
		{
			this.m_gcc.GetPrevVIData();
			GetIVData();
			BufferRefresh();
			this.m_gcc.ChangeOverLapVI();
			Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.PreCountNo, GVElement.VI, m_gcc.CurrentNo ) );
		}

		/// <summary>
		/// No redraw here; the display updates when the controller next sends an event.
		/// </summary>
		private void tsOverLap_Click( object sender, EventArgs e )
		{
			this.m_gcc.OverLapVI();
		}

		private void tsClear_Click( object sender, EventArgs e )
		{
			this.m_gcc.ClearOverLapVI();
			BufferRefresh();
		}

		/// <summary>
		/// Converts the mouse point by subtracting this control's Location, then searches the
		/// overlap entries from last to first, checking Node1 before Node2 and skipping nodes for
		/// which IsNone is true. The first hit becomes currentComment; currentComment is cleared
		/// beforehand, so a miss leaves it null.
		/// </summary>
		protected bool SetCurrentComment( MouseEventArgs e )
		{
			Point how = new Point( e.X - this.Location.X, e.Y - this.Location.Y );
			currentComment = null;
			if (_OverLapInfo != null)
			{
				for (int i = _OverLapInfo.Count - 1; i >= 0; i--)
				{
					if (_OverLapInfo[i].Node1.IsInner(how) == true)
					{
						if (_OverLapInfo[i].Node1.IsNone() == false)
						{
							currentComment = _OverLapInfo[i].Node1;
							return true;
						}
					}
					if (_OverLapInfo[i].Node2.IsInner(how) == true)
					{
						if (_OverLapInfo[i].Node2.IsNone() == false)
						{
							currentComment = _OverLapInfo[i].Node2;
							return true;
						}
					}

				}

			}
			return false;
		}
	}
}
