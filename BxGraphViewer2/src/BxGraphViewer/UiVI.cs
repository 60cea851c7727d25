/*
 * Shows voltage/current (VI) waveforms as a WinForms control built on UiProfilePain. The control
 * gets GraphEvents through UpDate and draws into separate layer bitmaps, which it stacks in a
 * fixed order into the grTop buffer; the Paint handler only renders that buffer. Toolbar handlers
 * change the Y columns, move to the previous or next result file, zoom the axes and edit comments,
 * then redraw through ReDrawVI. X-axis zoom writes the new range first, then moves the AB cursors
 * step by step on the bwZoom worker. Overlap drawing runs as a repeated call: the first call draws
 * the bottom layer and each later call draws one wave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ResultModel;
using SpecInfo;
using MelmeVo;

namespace BxGraphViewer
{
/**
 * VI波形となる原紙クラス
 * VI波形に関する全ての操作をここで行う。
 */
public class UiVI : UiProfilePain, IGVObserver
{
	#region デザイナ

	/// <summary>
	/// Holds designer components; Dispose releases them only when disposing is true.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	private System.Windows.Forms.ToolStripContainer toolStripContainer1;
	private System.Windows.Forms.ToolStrip toolStrip1;
	private System.Windows.Forms.ToolStripButton tsOverLap;
	private System.Windows.Forms.ToolStripButton tsClear;
	private System.Windows.Forms.ToolStripButton tsPrev;
	private System.Windows.Forms.ToolStripButton tsNext;
	private System.Windows.Forms.ToolStripButton tsXZoomIn;
	private System.Windows.Forms.ToolStripButton tsXZoomOut;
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
	private System.Windows.Forms.ToolStripButton tsAddComment;
	private System.Windows.Forms.ToolStripButton tsbDeleteComment;
	private System.ComponentModel.BackgroundWorker bwZoom;

	/// <summary>
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing && (components != null) )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Builds the two tool strips and the graph picture box. The menu Tag strings "0", "10" and
	/// "11" are parsed by tsY1MenuItem_Click and tsY2MenuItem_Click and match the CDType values.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UiVI ) );
		this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
		this.toolStrip1 = new System.Windows.Forms.ToolStrip();
		this.tsOverLap = new System.Windows.Forms.ToolStripButton();
		this.tsClear = new System.Windows.Forms.ToolStripButton();
		this.tsPrev = new System.Windows.Forms.ToolStripButton();
		this.tsNext = new System.Windows.Forms.ToolStripButton();
		this.tsXZoomIn = new System.Windows.Forms.ToolStripButton();
		this.tsXZoomOut = new System.Windows.Forms.ToolStripButton();
		this.tsAddComment = new System.Windows.Forms.ToolStripButton();
		this.tsbDeleteComment = new System.Windows.Forms.ToolStripButton();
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
		this.toolStripContainer1.BottomToolStripPanel.Controls.Add( this.toolStrip1 );
		this.toolStripContainer1.ContentPanel.Controls.Add( this.GraphPicBox );
		resources.ApplyResources( this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel" );
		resources.ApplyResources( this.toolStripContainer1, "toolStripContainer1" );
		this.toolStripContainer1.LeftToolStripPanelVisible = false;
		this.toolStripContainer1.Name = "toolStripContainer1";
		this.toolStripContainer1.RightToolStripPanelVisible = false;
		this.toolStripContainer1.TopToolStripPanel.Controls.Add( this.tsProfile );
		// 
		// toolStrip1
		// 
		resources.ApplyResources( this.toolStrip1, "toolStrip1" );
		this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.tsOverLap,
			this.tsClear,
			this.tsPrev,
			this.tsNext,
			this.tsXZoomIn,
			this.tsXZoomOut,
			this.tsAddComment,
			this.tsbDeleteComment} );
		this.toolStrip1.Name = "toolStrip1";
		// 
		// tsOverLap
		// 
		this.tsOverLap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsOverLap, "tsOverLap" );
		this.tsOverLap.Image = Properties.Resources.chart_line_edit;
		this.tsOverLap.Name = "tsOverLap";
		this.tsOverLap.Click += new System.EventHandler( this.tsOverLap_Click );
		// 
		// tsClear
		// 
		this.tsClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsClear, "tsClear" );
		this.tsClear.Image = Properties.Resources.eraser;
		this.tsClear.Name = "tsClear";
		this.tsClear.Click += new System.EventHandler( this.tsClear_Click );
		// 
		// tsPrev
		// 
		this.tsPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsPrev, "tsPrev" );
		this.tsPrev.Image = Properties.Resources.MoveBack;
		this.tsPrev.Name = "tsPrev";
		this.tsPrev.Click += new System.EventHandler( this.tsPrev_Click );
		// 
		// tsNext
		// 
		this.tsNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsNext, "tsNext" );
		this.tsNext.Image = Properties.Resources.MoveNext;
		this.tsNext.Name = "tsNext";
		this.tsNext.Click += new System.EventHandler( this.tsNext_Click );
		// 
		// tsXZoomIn
		// 
		this.tsXZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsXZoomIn, "tsXZoomIn" );
		this.tsXZoomIn.Image = Properties.Resources.ZoomIn;
		this.tsXZoomIn.Name = "tsXZoomIn";
		this.tsXZoomIn.Click += new System.EventHandler( this.tsXZoomIn_Click );
		// 
		// tsXZoomOut
		// 
		this.tsXZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsXZoomOut, "tsXZoomOut" );
		this.tsXZoomOut.Image = Properties.Resources.ZoomOut;
		this.tsXZoomOut.Name = "tsXZoomOut";
		this.tsXZoomOut.Click += new System.EventHandler( this.tsXZoomOut_Click );
		// 
		// tsAddComment
		// 
		this.tsAddComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsAddComment, "tsAddComment" );
		this.tsAddComment.Name = "tsAddComment";
		this.tsAddComment.Click += new System.EventHandler( this.tsAddComment_Click );
		// 
		// tsbDeleteComment
		// 
		this.tsbDeleteComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsbDeleteComment, "tsbDeleteComment" );
		this.tsbDeleteComment.Name = "tsbDeleteComment";
		this.tsbDeleteComment.Click += new System.EventHandler( this.tsbDeleteComment_Click );
		// 
		// GraphPicBox
		// 
		this.GraphPicBox.BackColor = System.Drawing.Color.DarkBlue;
		resources.ApplyResources( this.GraphPicBox, "GraphPicBox" );
		this.GraphPicBox.Name = "GraphPicBox";
		this.GraphPicBox.TabStop = false;
		this.GraphPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler( this.GraphPicBox_MouseMove );
		this.GraphPicBox.MouseDown += new System.Windows.Forms.MouseEventHandler( this.GraphPicBox_MouseDown );
		this.GraphPicBox.Paint += new System.Windows.Forms.PaintEventHandler( this.GraphPicBox_Paint );
		this.GraphPicBox.MouseUp += new System.Windows.Forms.MouseEventHandler( this.GraphPicBox_MouseUp );
		this.GraphPicBox.SizeChanged += new System.EventHandler( this.GraphPicBox_SizeChanged );
		// 
		// tsProfile
		// 
		resources.ApplyResources( this.tsProfile, "tsProfile" );
		this.tsProfile.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabelY1,
			this.tsdbY1,
			this.tsbY1ZoomIn,
			this.tsbY1ZoomOut,
			this.tsY1Up,
			this.tsY1Down,
			this.toolStripSeparator3,
			this.toolStripLabel2,
			this.toolStripDropDownButton1} );
		this.tsProfile.Name = "tsProfile";
		// 
		// toolStripLabelY1
		// 
		resources.ApplyResources( this.toolStripLabelY1, "toolStripLabelY1" );
		this.toolStripLabelY1.Name = "toolStripLabelY1";
		// 
		// tsdbY1
		// 
		this.tsdbY1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsdbY1.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.selectToolStripMenuItem,
			this.currentToolStripMenuItem4} );
		resources.ApplyResources( this.tsdbY1, "tsdbY1" );
		this.tsdbY1.Image = Properties.Resources.Charge;
		this.tsdbY1.Name = "tsdbY1";
		// 
		// selectToolStripMenuItem
		// 
		this.selectToolStripMenuItem.Image = Properties.Resources.DisCharge;
		resources.ApplyResources( this.selectToolStripMenuItem, "selectToolStripMenuItem" );
		this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
		this.selectToolStripMenuItem.Tag = "10";
		this.selectToolStripMenuItem.Click += new System.EventHandler( this.tsY1MenuItem_Click );
		// 
		// currentToolStripMenuItem4
		// 
		this.currentToolStripMenuItem4.Image = Properties.Resources.Charge;
		resources.ApplyResources( this.currentToolStripMenuItem4, "currentToolStripMenuItem4" );
		this.currentToolStripMenuItem4.Name = "currentToolStripMenuItem4";
		this.currentToolStripMenuItem4.Tag = "11";
		this.currentToolStripMenuItem4.Click += new System.EventHandler( this.tsY1MenuItem_Click );
		// 
		// tsbY1ZoomIn
		// 
		this.tsbY1ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsbY1ZoomIn, "tsbY1ZoomIn" );
		this.tsbY1ZoomIn.Name = "tsbY1ZoomIn";
		this.tsbY1ZoomIn.Click += new System.EventHandler( this.tsbY1ZoomIn_Click );
		// 
		// tsbY1ZoomOut
		// 
		this.tsbY1ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources( this.tsbY1ZoomOut, "tsbY1ZoomOut" );
		this.tsbY1ZoomOut.Name = "tsbY1ZoomOut";
		this.tsbY1ZoomOut.Click += new System.EventHandler( this.tsbY1ZoomOut_Click );
		// 
		// tsY1Up
		// 
		this.tsY1Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsY1Up.Image = Properties.Resources.UpBlue;
		resources.ApplyResources( this.tsY1Up, "tsY1Up" );
		this.tsY1Up.Name = "tsY1Up";
		this.tsY1Up.Click += new System.EventHandler( this.tsY1Up_Click );
		// 
		// tsY1Down
		// 
		this.tsY1Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsY1Down.Image = Properties.Resources.DownBlue;
		resources.ApplyResources( this.tsY1Down, "tsY1Down" );
		this.tsY1Down.Name = "tsY1Down";
		this.tsY1Down.Click += new System.EventHandler( this.tsY1Down_Click );
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		resources.ApplyResources( this.toolStripSeparator3, "toolStripSeparator3" );
		// 
		// toolStripLabel2
		// 
		resources.ApplyResources( this.toolStripLabel2, "toolStripLabel2" );
		this.toolStripLabel2.Name = "toolStripLabel2";
		// 
		// toolStripDropDownButton1
		// 
		this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolStripDropDownButton1.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.noneToolStripMenuItem,
			this.toolStripMenuItem1,
			this.toolStripMenuItem2} );
		resources.ApplyResources( this.toolStripDropDownButton1, "toolStripDropDownButton1" );
		this.toolStripDropDownButton1.Image = Properties.Resources.NoneAxis;
		this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
		// 
		// noneToolStripMenuItem
		// 
		this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
		resources.ApplyResources( this.noneToolStripMenuItem, "noneToolStripMenuItem" );
		this.noneToolStripMenuItem.Tag = "0";
		this.noneToolStripMenuItem.Click += new System.EventHandler( this.tsY2MenuItem_Click );
		// 
		// toolStripMenuItem1
		// 
		this.toolStripMenuItem1.Image = Properties.Resources.DisCharge;
		resources.ApplyResources( this.toolStripMenuItem1, "toolStripMenuItem1" );
		this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		this.toolStripMenuItem1.Tag = "10";
		this.toolStripMenuItem1.Click += new System.EventHandler( this.tsY2MenuItem_Click );
		// 
		// toolStripMenuItem2
		// 
		this.toolStripMenuItem2.Image = Properties.Resources.Charge;
		resources.ApplyResources( this.toolStripMenuItem2, "toolStripMenuItem2" );
		this.toolStripMenuItem2.Name = "toolStripMenuItem2";
		this.toolStripMenuItem2.Tag = "11";
		this.toolStripMenuItem2.Click += new System.EventHandler( this.tsY2MenuItem_Click );
		// 
		// bwZoom
		// 
		this.bwZoom.WorkerReportsProgress = true;
		this.bwZoom.WorkerSupportsCancellation = true;
		this.bwZoom.DoWork += new System.ComponentModel.DoWorkEventHandler( this.bwZoom_DoWork );
		this.bwZoom.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.bwZoom_RunWorkerCompleted );
		this.bwZoom.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.bwZoom_ProgressChanged );
		// 
		// UiVI
		// 
		resources.ApplyResources( this, "$this" );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add( this.toolStripContainer1 );
		this.Name = "UiVI";
		this.toolStripContainer1.BottomToolStripPanel.ResumeLayout( false );
		this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
		this.toolStripContainer1.ContentPanel.ResumeLayout( false );
		this.toolStripContainer1.TopToolStripPanel.ResumeLayout( false );
		this.toolStripContainer1.TopToolStripPanel.PerformLayout();
		this.toolStripContainer1.ResumeLayout( false );
		this.toolStripContainer1.PerformLayout();
		this.toolStrip1.ResumeLayout( false );
		this.toolStrip1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.GraphPicBox)).EndInit();
		this.tsProfile.ResumeLayout( false );
		this.tsProfile.PerformLayout();
		this.ResumeLayout( false );
	}

	#endregion

	#region メンバ変数

	/// <summary>
	/// The default VI_CHARGE matches y1Tag = 11 set in the constructor, so the menu state and
	/// columnList start out consistent.
	/// </summary>
	SelectedColumn y1Sel = SelectedColumn.VI_CHARGE;
	SelectedColumn y2Sel = SelectedColumn.NONE;
	/// <summary>
	/// Current result file. UpDate, tsPrev_Click and tsNext_Click replace it; it is null after
	/// navigation returns no data.
	/// </summary>
	B3kResultFile _B3kResultFile;

	/// <summary>
	/// Drawing surfaces over the preview bitmaps, created once in the constructor.
	/// </summary>
	Graphics gp;
	Graphics gpVolt;
	Graphics gpCurr;

	/// <summary>
	/// Numeric CDType values parsed from menu Tags; UpdateVISelectedColumn turns them into
	/// columnList entries.
	/// </summary>
	int y1Tag;
	int y2Tag;

	#endregion

	public SelectedColumn Y1Sel
	{
		get { return y1Sel; }
	}

	public SelectedColumn Y2Sel
	{
		get { return y2Sel; }
	}

	// コンストラクタ
public UiVI(WaveDispAreaController gcc)
		:base( gcc, ProfilePainEnum.VI )
	{
		//
		// すべての初期化を InitializeComponent() 内で実行
		InitializeComponent();
		myElement = GVElement.VI;

		// The preview bitmaps must already exist here, so this runs after the base constructor and
		// InitializeComponent.
		gp = Graphics.FromImage( bmpPreview );
		gpVolt = Graphics.FromImage( bmpPreviewVolt );
		gpCurr = Graphics.FromImage( bmpPreviewCurr );

		// The tags are set before UpdateVISelectedColumn, which reads them to build columnList.
		y1Tag = 11;
		y2Tag = 0;

		UpdateVISelectedColumn();
		SetYToolStripDropDownButton( tsdbY1, toolStripDropDownButton1, null, null );

		// The Y2 buttons are made in code from the first four images of imgListYButton, and
		// SetYToolStrip then receives tsProfile.
		tsY2ZoomIn		= new ToolStripButton( imgListYButton.Images[0] );
		tsY2ZoomOut	= new ToolStripButton( imgListYButton.Images[1] );
		tsY2Up			= new ToolStripButton( imgListYButton.Images[2] );
		tsY2Down		= new ToolStripButton( imgListYButton.Images[3] );

		tsY2ZoomIn.Click		+= new EventHandler( tsbY2ZoomIn_Click );
		tsY2ZoomOut.Click		+= new EventHandler( tsbY2ZoomOut_Click );
		tsY2Up.Click			+= new EventHandler( tsY2Up_Click );
		tsY2Down.Click			+= new EventHandler( tsY2Down_Click );

		SetYToolStrip( tsProfile );

		// Binds the layer buffers to the picture box; GraphPicBox_SizeChanged calls this again
		// when the size changes.
		AssignLayer( GraphPicBox );

	}

	/// <summary>
	/// Observer entry point. An Open event enables the toolbar even when another tab is active. The
	/// method returns false when VI is not the selected tab; otherwise it returns the result of
	/// UpDateCommon.
	/// </summary>
	public bool UpDate( GraphEvent ev )
	{
		bool flag = false;

		// トグルボタンの Enabled の処理
		if( ev.EventCode == GVEventCode.Open )
		{
			tsOverLap.Enabled		= true;
			tsClear.Enabled			= true;
			tsPrev.Enabled			= true;
			tsNext.Enabled			= true;
			tsXZoomIn.Enabled		= true;
			tsXZoomOut.Enabled		= true;
			tsAddComment.Enabled	= true;
			tsbDeleteComment.Enabled= true;

			// Uses whatever file is held at the moment of Open, which may be one loaded by an
			// earlier event.
			CreateCurrMeasIV( _B3kResultFile );
		}

		// タブが VI 以外なら UpDate は行わない
		if( Program.formGraphViewer.ProfilePainSelectTab != ProfilePainSelectTab.eVI )
			return false;

		// 共通処理を呼んでおく
		flag = UpDateCommon( ev, ViewTypeGraph.GT_IV );

		// VI タブ以外からの更新で CVチャートの場合には描画window更新
		// もしCVになっていなくてもファイルは読み込んでおく
		if( (ev.Element != GVElement.VI) && _gcc.IsCVChar() )
		{
			// 同じボタンを2回押したときはファイルをつかいまわす
			if( GVEventCode.PostCountNo == ev.EventCode || 0 == (int)ev.EventCode )
			{
				_B3kResultFile = _gcc.GetResultData();
				_B3kResultFile.ReadMonData();

				// 何度も開かないように
				ChangeDataIV( _B3kResultFile );
				currMeasIV.B3kResultFile = _B3kResultFile;

				ReDrawVI();
			}
		}

		// WM_PAINT 時の再描画もここに入ってきます\(^o^)/
		if( flag || GVEventCode.Open==ev.EventCode || GVEventCode.ButtonUp==ev.EventCode   )
			DrawWaveLayerAll( bmpWaveLayer, bmpOverLapLayer );	

		return flag;

	}
	
	/// <summary>
	/// Later images cover earlier ones, so changing this order would hide cursors or comments under
	/// the wave.
	/// </summary>
	private void ModifyGraphVI(Graphics g)
	{
		// logic 合成部分
		// 必ず底から順に重ねる

		g.DrawImage( bmpBottomLayer, 0, 0	 );
		g.DrawImage( bmpWaveLayer, 0, 0	);
		g.DrawImage( bmpCommentLayer, 0, 0 );
		g.DrawImage( bmpLayer1, 0, 0 );
	}
	
	private void PaintGraphiscVI( Graphics g )
	{
		ModifyGraphVI(g);
	}

	private void PaintGraphiscVI()
	{
		PaintGraphiscVI( grTop.Graphics );
	}

	#region ★イベントハンドラ

	/// <summary>
	/// All drawing happens earlier into grTop, so painting only copies that buffer to the screen.
	/// </summary>
	private void GraphPicBox_Paint(object sender, PaintEventArgs e)
	{
		grTop.Render(e.Graphics);	
	}




	#endregion

	private void tsOverLap_Click(object sender, EventArgs e)
	{
		_gcc.OverLapVI();
	}

	private void tsClear_Click(object sender, EventArgs e)
	{
		_gcc.ClearOverLapVI();
	}
		
	/// <summary>
	/// The comment layer is redrawn before compositing; otherwise the new comment would not appear
	/// until the next redraw.
	/// </summary>
	private void tsAddComment_Click(object sender, EventArgs e)
	{
		AddComment();

		DrawCommentLayer( bmpCommentLayer );
		DrawCurrentCommentRect();
		PaintGraphisc();
		GraphPicBox.Refresh();
	}
		
	private void tsbDeleteComment_Click(object sender, EventArgs e)
	{
		DellComment();
		GraphPicBox.Refresh();
	}

	/// <summary>
	/// The selection of every cursor is cleared first. A hit on a comment wins and ends the
	/// handler; otherwise only the first cursor that contains the point redraws the cursor layers.
	/// </summary>
	private void GraphPicBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		bool isHitComment = false;

		// ひとまず選択状態を該当無しにしておく
		for( int i=0; i<abcurr.Length; i++ )
		{
			abcurr[i].Selected = false;
		}

		// コメントを テンポラリに
		if( SetCurrentComment( e ) )
		{
			DrawCommentLayer( bmpCommentLayer );
			DrawLayerABMeas( bmpLayer1 );

			DrawCurrentCommentRect();
			PaintGraphiscVI();
			GraphPicBox.Refresh();
			isHitComment = true;
		}

		if( isHitComment )
		{
			return;
		}

		// AB/カーソルのテンポラリに各AB/Cカーソルを入れる
		// しかし今は TopLayer 
		for( int i=0; i<abcurr.Length; i++ )
		{
			if(  abcurr[i].IsInner( new Point( e.X, e.Y ) ) )
			{
				DrawLayerAB(bmpLayer1);
				DrawLayerABMeas(bmpLayer1 );

				PaintGraphiscVI();
				GraphPicBox.Refresh();

				// 以下はちょっと強引　いまグラフを消してしまうところがどこか分からないのです。
				ModifyGraphNonABCurr( grTopBk.Graphics ); 
				return;
			}
		}
	
	}

	private void GraphPicBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Reacts only to left-button drags; plain mouse movement does nothing.
		if( MouseButtons.Left != e.Button ) return;

		MoveGraphObjects( e );

		DrawCommentLayer( bmpCommentLayer );
		DrawLayerABMeas( bmpLayer1 );

		PaintGraphiscVI();
		GraphPicBox.Refresh();

	}

	/// <summary>
	/// For each selected cursor, ends its drag and notifies the Profile element with the times of
	/// cursors 0 and 1. Selection and comment hit states are then cleared, and the bound comment
	/// list is refreshed.
	/// </summary>
	private void GraphPicBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		for( int i=0; i<abcurr.Length; i++ )
		{
			if( abcurr[i].Selected )
			{
				abcurr[i].MouseUp( new Point( e.X, e.Y ) ) ;
				DrawLayerAB( bmpLayer1 );
				Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.ABCursor, GVElement.Profile, abcurr[0].GetFSec(), abcurr[1].GetFSec() ) );

			}
		}

		OffSecectedFlag();
		DrawLayerABMeas( bmpLayer1 );

		foreach( GraphComent gra in gc )
		{
			gra.ClearIsInner();
		}

		DrawCommentLayer(bmpCommentLayer);
		this.bsComment.ResetBindings( false );

		PaintGraphiscVI();
		GraphPicBox.Refresh();
	}

	/// <summary>
	/// Layers are rebuilt at the new size first. Without UserDefInfo there is no data to draw, so
	/// the handler stops there.
	/// </summary>
	private void GraphPicBox_SizeChanged(object sender, System.EventArgs e)
	{
		AssignLayer( GraphPicBox );

		if( Program.GraphViewerGraphController.UserDefInfo == null ) return;
		//profileを強制的に開く
		Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = 3;
		Program.GraphViewerGraphController.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_IV;
		Program.GraphViewerGraphController.UpdateSelectedColumn( userDefInfo.Info );
		_gcc.WaveMemory.ChangeSelectedTab( 3 );   //3でないとPROFILE が描かれない
		UpdateVISelectedColumn();

		DrawBottomLayer( bmpBottomLayer );
		DrawCommentLayer( bmpCommentLayer );
		
		DrawLayerAB( bmpLayer1 );

		// Uses the inherited userDefInfo field, while the early return above checks the
		// controller's UserDefInfo.
		if( userDefInfo != null )
			DrawWaveLayerAll( bmpWaveLayer, bmpOverLapLayer );	

		DrawLayerABMeas( bmpLayer1 );

		PaintGraphiscVI();
		GraphPicBox.Refresh();

	}
	
	/// <summary>
	/// Full redraw of every layer. The wave bitmap is recreated at picBox size so that waves from
	/// an earlier range or file do not remain underneath.
	/// </summary>
	private void ReDrawVI()
	{
		DrawBottomLayer( bmpBottomLayer );

		bmpWaveLayer.Dispose();
		bmpWaveLayer = new Bitmap( picBox.Width, picBox.Height );
		
		DrawWaveLayerAll( bmpWaveLayer, bmpOverLapLayer );	

		DrawCommentLayer( bmpCommentLayer );
		DrawLayerAB( bmpLayer1 );
		DrawLayerABMeas( bmpLayer1 );

		PaintGraphisc();
		GraphPicBox.Refresh();

	}
	
	/// <summary>
	/// Tag "11" selects charge and any other tag selects discharge; for example, "10" sets
	/// VI_DISCHARGE. The columns are then rebuilt and the graph redrawn.
	/// </summary>
	private void tsY1MenuItem_Click(object sender, EventArgs e)
	{
		ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
		y1Tag = Int16.Parse( ((string)tsmi.Tag) );

		if( y1Tag == 11 )
			this.y1Sel = SelectedColumn.VI_CHARGE;
		else 
			this.y1Sel = SelectedColumn.VI_DISCHARGE;

		ChangeYMenuItem( tsmi, 0, null, true );
		Program.GraphViewerGraphController.UpdateSelectedColumn( userDefInfo.Info );
		UpdateVISelectedColumn();

		ReDrawVI();

	}

	/// <summary>
	/// Tag "0" clears the Y2 axis, "11" selects charge, and anything else selects discharge; the Y2
	/// drop-down takes the chosen item's image.
	/// </summary>
	private void tsY2MenuItem_Click(object sender, EventArgs e)
	{
		ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
		y2Tag = Int16.Parse( ((string)tsmi.Tag) );

		if( y2Tag == 0 )
			y2Sel = SelectedColumn.NONE;
		else if( y2Tag == 11 )
			this.y2Sel = SelectedColumn.VI_CHARGE;
		else
			this.y2Sel = SelectedColumn.VI_DISCHARGE;


		ChangeYMenuItem( tsmi, 1, null, true );
		this.tsddby2.Image = tsmi.Image;

		Program.GraphViewerGraphController.UpdateSelectedColumn( userDefInfo.Info );
		UpdateVISelectedColumn();

		ReDrawVI();
	}

	/// <summary>
	/// A null result skips ReadMonData, but the events and the redraw still run. PreCountNo is
	/// always sent before PostCountNo.
	/// </summary>
	private void tsPrev_Click(object sender, EventArgs e)
	{
		_B3kResultFile = _gcc.GetPrevVIData();
		if( _B3kResultFile != null )
			_B3kResultFile.ReadMonData();

		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.PreCountNo, GVElement.VI, _gcc.CurrentNo ) );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.PostCountNo, GVElement.VI, _gcc.CurrentNo ) );

		ReDrawVI();

	}

	private void tsNext_Click(object sender, EventArgs e)
	{
		_B3kResultFile = _gcc.GetNextVIData();
		if( _B3kResultFile != null )
			_B3kResultFile.ReadMonData();

		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.PreCountNo, GVElement.VI, _gcc.CurrentNo ) );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.PostCountNo, GVElement.VI, _gcc.CurrentNo ) );

		ReDrawVI();

	}

	/**
	 * IV データを別スレッドから 読みに行く中で
	 * 描画範囲選択
	 */
	private void tsXZoomIn_Click(object sender, EventArgs e)
	{
		// Does nothing without a loaded file or while an animation is running. The start time is
		// snapped through GetOnPoint and the end time is not; both are written to entry 6 with a
		// fixed range mode.
		if( _B3kResultFile == null ) return;

		if( !bwZoom.IsBusy )			// 動いていない
		{		
			_gcc.ZoomInStartTime = this._B3kResultFile.GetOnPoint( abcurr[0].ZoomInStart( Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].AxisMin ) );
			_gcc.ZoomInEndTime = abcurr[1].ZoomInStart( Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].AxisMax );

			Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].IsAutoRange = RangeMode.RM_FIX;
			Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].AxisMin = _gcc.ZoomInStartTime;
			Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].AxisMax = _gcc.ZoomInEndTime;

			//再描画
			ModifyGraphNonABCurr( this.grTopBk.Graphics );

			// Only the cursor animation runs on the worker; the range is already stored.
			this.bwZoom.RunWorkerAsync();	// 計算内容は後続の方々に任す(/^_^)/
		}
	}

	private void tsXZoomOut_Click(object sender, EventArgs e)
	{
		if( !bwZoom.IsBusy )
		{
			Program.GraphViewerGraphController.HiddnNormalSpeed = false;
			Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].IsAutoRange = RangeMode.RM_FIX;
			float lstart = abcurr[0].GetLastSide();
			float lend = abcurr[1].GetLastSide();

			// NaN means there is no earlier range to return to, so the range doubles from 0.
			// Example: AxisMax 50 becomes 100, and cursors at X 200 and 400 move to 100 and 200,
			// so they keep the same values on the axis.
			if( float.IsNaN( lstart ) )
			{
				int pos = abcurr[0].X/2;
				int posb = abcurr[1].X/2;
				
				Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].AxisMin = 0;
				//グラフ表示領域を倍に
				Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].AxisMax = Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].AxisMax*2;

				abcurr[0].MoveTo( pos  );
				abcurr[1].MoveTo( posb );

			}
			else
			{
				// Otherwise the earlier range returned by GetLastSide is restored, and the snapped
				// cursor times become the zoom start and end.
				_gcc.ZoomInStartTime = _B3kResultFile.GetOnPoint( abcurr[0].ZoomOutStart() );
				_gcc.ZoomInEndTime = _B3kResultFile.GetOnPoint( abcurr[1].ZoomOutStart() );
				
				Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].AxisMin = lstart;
				Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[6].AxisMax = lend;
			}

			ModifyGraphNonABCurr( this.grTopBk.Graphics );

			this.bwZoom.RunWorkerAsync();

		}
	}

	/// <summary>
	/// The Y1 zoom is passed to the controller with y1Sel as an int. UpDate is sent first, then
	/// ButtonUp, and the ButtonUp event is what makes observers redraw their wave layers.
	/// </summary>
	private void tsbY1ZoomIn_Click(object sender, EventArgs e)
	{
		Program.GraphViewerGraphController.ZoomOfYAxisIV( true, (int)y1Sel, _B3kResultFile );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.UpDate, GVElement.VI, _gcc.CurrentNo ) );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.ButtonUp, GVElement.VI, _gcc.CurrentNo ) );

		ReDrawVI();
	}

	private void tsbY1ZoomOut_Click(object sender, EventArgs e)
	{
		Program.GraphViewerGraphController.ZoomOfYAxisIV( false, (int)y1Sel, _B3kResultFile );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.UpDate, GVElement.VI, _gcc.CurrentNo ) );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.ButtonUp, GVElement.VI, _gcc.CurrentNo ) );

		ReDrawVI();
	}

	/// <summary>
	/// The second argument selects the axis: 0 is used for Y1 and 1 for Y2 in these handlers.
	/// </summary>
	private void tsY1Up_Click(object sender, EventArgs e)
	{
		ToolStripButton t = (ToolStripButton)sender;
		Program.GraphViewerGraphController.MovementOfYAxis( false, 0 );

		ReDrawVI();
	}

	private void tsY1Down_Click(object sender, EventArgs e)
	{
		ToolStripButton t = (ToolStripButton)sender;
		Program.GraphViewerGraphController.MovementOfYAxis( true, 0 );

		ReDrawVI();
	}

	private void tsbY2ZoomIn_Click(object sender, EventArgs e)
	{
		Program.GraphViewerGraphController.ZoomOfYAxisIV( true, (int)y2Sel, _B3kResultFile );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.UpDate, GVElement.VI, _gcc.CurrentNo ) );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.ButtonUp, GVElement.VI, _gcc.CurrentNo ) );

		ReDrawVI();
	}

	private void tsbY2ZoomOut_Click(object sender, EventArgs e)
	{
		Program.GraphViewerGraphController.ZoomOfYAxisIV( false, (int)y2Sel, _B3kResultFile );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.UpDate, GVElement.VI, _gcc.CurrentNo ) );
		Program.GraphViewerGraphController.NotifyObservers( new GraphEvent( GVEventCode.ButtonUp, GVElement.VI, _gcc.CurrentNo ) );

		ReDrawVI();
	}

	private void tsY2Up_Click(object sender, EventArgs e)
	{
		ToolStripButton t = (ToolStripButton)sender;
		Program.GraphViewerGraphController.MovementOfYAxis( false, 1 );

		ReDrawVI();
	}

	private void tsY2Down_Click(object sender, EventArgs e)
	{
		ToolStripButton t = (ToolStripButton)sender;
		Program.GraphViewerGraphController.MovementOfYAxis( true, 1 );

		ReDrawVI();
	}


	// ProfileWavePainter のオーバーライド
	// OverLap用描画したい原紙で Override してくだされ
	public override bool DrawLayerForOverLap( int tabNo )
	{
		ProfilePainReturnCode code = ProfilePainReturnCode.eErrorInit;

		// 最初の層を描く
		if( isContinue == false )
		{
			isContinue = DrawBottomLayer( bmpBottomLayer );
			return isContinue;
		}

		// 波形を描く
		code = DrawWaveLayerForOneWave(tabNo);

		switch( code )
		{
			case ProfilePainReturnCode.eSuccessContinue:
				//継続中
				isContinue = true;
				break;

			// Normal completion and cancellation both reset the plot index, so the next pass
			// starts again from the first wave.
			case ProfilePainReturnCode.eSuccess:
			case ProfilePainReturnCode.eSuccessCancel:
				//正常に終了した
				plot.ResetIndex();
				isContinue = false;
				break;
			
			default:
				//エラー終了
				isContinue = false;
				break;
		}
		Console.Out.WriteLine( code.ToString() );

		// The graph background colour is made transparent so that the layers below show through
		// the wave layer.
		bmpWaveLayer.MakeTransparent( Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor );
		return isContinue;
	}

	
	//派生した波形の原紙でOverrideしてIVの描きだしをしてくだされ
	protected override ProfilePainReturnCode DrawWaveLayerForOneWave( int tabNo ) 
	{
		// データがなかったらここで終りです
		if( Program.GraphViewerGraphController.LifeData == null
			|| Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory == null )	
		{
			return ProfilePainReturnCode.eErrorParam;
		}

		if( isCancel )	//ここでキャンセルチェックしちゃいます
		{
			plot.ResetIndex();
			return ProfilePainReturnCode.eSuccessCancel;
		}

		// 書き出し用のグラフィックスを作ります
		Graphics g = GetGraphicsInWaveBmp();
		if( g==null ) return ProfilePainReturnCode.eErrorInit;

		//ProfileWaveMemoryから描きだし波形データをGETしてください
		//タブ番号が違うか波形データが無ければnullがはいってきます→処理終わり
		OneWaveDrawData data = _gcc.WaveMemory.GetDrawDataVI( plot, this.myElement, columnList ) ;
		if( data==null )
		{
			//描くだけの波形が残っていないので終了
			plot.ResetIndex();
			g.Dispose();
			return ProfilePainReturnCode.eSuccess;
		}

		// 描く
		if( IsDraw( data ) )
		{
			// The current-wave flag is passed to the controller before drawing so that sampling is
			// set for this wave.
			Program.GraphViewerGraphController.StartSampling = plot.IsCurrentWaveLayer();
			Program.GraphViewerGraphController.DrawOneWave( g , data , plot );
		}

		// windowへの描き出しようのgraphicsを捨てます
		g.Dispose();

		plot.UpdateIndex( data );

		return ProfilePainReturnCode.eSuccessContinue;
	}

	/**
	 * columnList のみ
	 */
	public void UpdateVISelectedColumn()
	{
		columnList.Clear();
		columnList.Add( SelectedColumn.TIME );
		UpdateVISelectedColumn( (CDType)y1Tag );
		UpdateVISelectedColumn( (CDType)y2Tag );
		UpdateVISelectedColumn( CDType.NONE );
		UpdateVISelectedColumn( CDType.NONE );
	}

	/// <summary>
	/// A tag value that matches no case adds nothing, which leaves the list shorter.
	/// </summary>
	private void UpdateVISelectedColumn( CDType tag )
	{
		switch( tag )
		{
			case CDType.NONE:
				columnList.Add( SelectedColumn.NONE );
				break;
			case CDType.DISCHARGE:
				columnList.Add( SelectedColumn.VI_DISCHARGE );
				break;
			case CDType.CHARGE:
				columnList.Add( SelectedColumn.VI_CHARGE );
				break;
		}
	}

#region bwZoom

	/// <summary>
	/// 非同期処理
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void bwZoom_DoWork(object sender, DoWorkEventArgs e)
	{
		BackgroundWorker bw = (BackgroundWorker)sender;
	
		int i = 0;

		while( true )
		{
			System.Threading.Thread.Sleep( 100 );	//とりあえず0.1secずつ

			this.abcurr[0].MoveStep();
			if( this.abcurr[1].MoveStep() ) break;

			//レベル把握
			bw.ReportProgress( 0 );

			i++;
		}

	}
	
	/// <summary>
	/// 非同期処理の途中経過
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void bwZoom_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		// Copies the cursor-free background back, then draws the cursors at their new positions,
		// so earlier cursor positions are erased.
		this.grTopBk.Render( this.grTop.Graphics );
		//移動　再描画
		DrawLayerAB( this.grTop.Graphics );
		this.GraphPicBox.Refresh();

	}
	
	/// <summary>
	/// 非同期処理後の作業
	/// </summary>
	private void bwZoom_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// After the animation, the cursor and measurement layers are drawn into the bitmaps and
		// the whole graph is recomposited.
		DrawLayerAB( bmpLayer1 );
		DrawLayerMeas( bmpLayer1 );

		UpdateLayer( GVEventCode.UpDate );
		PaintGraphisc();
		GraphPicBox.Refresh();
	}

#endregion

	/// <summary>
	/// The values match the menu Tag strings, so a parsed tag casts straight to this type.
	/// </summary>
	private enum CDType : int
	{
		NONE = 0,
		DISCHARGE = 10,
		CHARGE = 11,
	}

}
}
