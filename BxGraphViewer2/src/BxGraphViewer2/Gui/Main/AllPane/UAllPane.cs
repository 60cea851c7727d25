/*
 * Shows thumbnails of all profiles as one bitmap in a picture box, with a toolbar to zoom, step
 * between profiles, switch the thumbnail level and toggle a two-profile mode. Init must run before
 * the other handlers, which use _Svc and _Thumbnail without null checks: it stores the service,
 * subscribes to its events and lays out the thumbnail object the service owns. The move buttons
 * only ask the service to move and then report SelectProfileWithThumbnail. The pane itself reacts
 * in OnEvent, which updates the thumbnails and calls Modify. Modify copies the background colour
 * and level text, then puts a newly built bitmap into picBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BxGraphViewer2.Gui.Main;
using BxGraphViewer2.Gui;
using BxGraphViewer2.Svc.Settings;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Observer;


namespace BxGraphViewer2.Gui.Main.AllPane
{
	/// <remarks>
	/// 外部参照を壊さないように、UserControlを使っている。
	/// Form相当とみなす。
	/// </remarks>
	public class UAllPane : System.Windows.Forms.UserControl, IGVObserver
	{
		/// <summary>
		/// Holds imageList1, so the image list is released when Dispose runs with disposing true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private ToolStripContainer toolStripContainer1;
		private ToolStrip toolStrip1;
		private ToolStripButton tsbPrevRepeat;
		private ToolStripButton tsbPrevProfile;
		private ToolStripButton tsbNextProfile;
		private ToolStripButton tsbNextRepeat;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton tsbZoomIn;
		private ToolStripButton tsbZoomOut;
		private Panel basePanel;
		private ToolStripSplitButton tsbHMag;
		private PictureBox picBox;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripLabel toolLabelLevel;
		private ToolStripMenuItem projectToolStripMenuItem;
		private ToolStripMenuItem sequenceToolStripMenuItem;
		private ToolStripMenuItem sequenceRepeatToolStripMenuItem;
		private ToolStripButton tsbPrevSeq;
		private ToolStripButton tsbNextSeq;



		#region メンバ変数です。

		//コントロールを使用して、ここに宣言した値を取得します。
		//対象となるControl = picBox
		protected CThumbnail	_Thumbnail = null; //サムネイル全体を管理

		//外部のInterface
		protected CGVSvc		_Svc	;

		//Zoom
		protected int[]	_ZoomRate =	{1, 2, 5, 10};
		/// <summary>
		/// Index into _ZoomRate, kept within 0 to _ZoomRate.Length - 1 by the zoom handlers.
		/// </summary>
		protected int			_ZoomRateIndex	= 0;
		/// <summary>
		/// Shown in the toolbar only after a profile change completes; any later profile selection
		/// disables it again.
		/// </summary>
		private ToolStripButton tool2Profile;
		private ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// Two-profile state kept by this pane and sent to the service on each click of
		/// tool2Profile.
		/// </summary>
		protected bool _2Profile = false;
		private ImageList imageList1;



		#endregion


		#region コンストラクタ

		/// <summary>
		/// Only builds the controls; thumbnails and service events start working after Init.
		/// </summary>
		public UAllPane()
		{
			InitializeComponent();	// Windows フォーム デザイナで必要です。
		}

		/// <summary>
		/// 必要なリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On the finalizer path disposing is false, and only the base class cleans up.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Windows Form Designer generated code
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UAllPane));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.basePanel = new System.Windows.Forms.Panel();
			this.picBox = new System.Windows.Forms.PictureBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbPrevSeq = new System.Windows.Forms.ToolStripButton();
			this.tsbPrevRepeat = new System.Windows.Forms.ToolStripButton();
			this.tsbPrevProfile = new System.Windows.Forms.ToolStripButton();
			this.tsbNextProfile = new System.Windows.Forms.ToolStripButton();
			this.tsbNextRepeat = new System.Windows.Forms.ToolStripButton();
			this.tsbNextSeq = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbHMag = new System.Windows.Forms.ToolStripSplitButton();
			this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sequenceRepeatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolLabelLevel = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tool2Profile = new System.Windows.Forms.ToolStripButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.basePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.basePanel);
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
			// 
			// basePanel
			// 
			resources.ApplyResources(this.basePanel, "basePanel");
			this.basePanel.BackColor = System.Drawing.Color.MidnightBlue;
			this.basePanel.Controls.Add(this.picBox);
			this.basePanel.Name = "basePanel";
			this.basePanel.SizeChanged += new System.EventHandler(this.panelBase_SizeChanged);
			// 
			// picBox
			// 
			resources.ApplyResources(this.picBox, "picBox");
			this.picBox.Name = "picBox";
			this.picBox.TabStop = false;
			this.picBox.DoubleClick += new System.EventHandler(this.picBox_DoubleClick);
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbZoomIn,
            this.tsbZoomOut,
            this.toolStripSeparator1,
            this.tsbPrevSeq,
            this.tsbPrevRepeat,
            this.tsbPrevProfile,
            this.tsbNextProfile,
            this.tsbNextRepeat,
            this.tsbNextSeq,
            this.toolStripSeparator2,
            this.tsbHMag,
            this.toolStripSeparator3,
            this.tool2Profile,
            this.toolLabelLevel});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            // 
            // tsbZoomIn
            // 
            this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomIn, "tsbZoomIn");
            this.tsbZoomIn.Image = global::BxGraphViewer2.Properties.Resources.ZoomIn;
            this.tsbZoomIn.Name = "tsbZoomIn";
            this.tsbZoomIn.Click += new System.EventHandler(this.tsbZoomIn_Click);
            // 
            // tsbZoomOut
            // 
            this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomOut, "tsbZoomOut");
            this.tsbZoomOut.Image = global::BxGraphViewer2.Properties.Resources.ZoomOut;
            this.tsbZoomOut.Name = "tsbZoomOut";
            this.tsbZoomOut.Click += new System.EventHandler(this.tsbZoomOut_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbPrevSeq
            // 
            this.tsbPrevSeq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbPrevSeq, "tsbPrevSeq");
            this.tsbPrevSeq.Image = global::BxGraphViewer2.Properties.Resources.MoveFirst2;
            this.tsbPrevSeq.Name = "tsbPrevSeq";
            this.tsbPrevSeq.Click += new System.EventHandler(this.tsbPrevSeq_Click);
            // 
            // tsbPrevRepeat
            // 
            this.tsbPrevRepeat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbPrevRepeat, "tsbPrevRepeat");
            this.tsbPrevRepeat.Image = global::BxGraphViewer2.Properties.Resources.MoveFirst;
            this.tsbPrevRepeat.Name = "tsbPrevRepeat";
            this.tsbPrevRepeat.Click += new System.EventHandler(this.tsbFirst_Click);
            // 
            // tsbPrevProfile
            // 
            this.tsbPrevProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbPrevProfile, "tsbPrevProfile");
            this.tsbPrevProfile.Image = global::BxGraphViewer2.Properties.Resources.MoveBack;
            this.tsbPrevProfile.Name = "tsbPrevProfile";
            this.tsbPrevProfile.Click += new System.EventHandler(this.tsbPrev_Click);
            // 
            // tsbNextProfile
            // 
            this.tsbNextProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbNextProfile, "tsbNextProfile");
            this.tsbNextProfile.Image = global::BxGraphViewer2.Properties.Resources.MoveNext;
            this.tsbNextProfile.Name = "tsbNextProfile";
            this.tsbNextProfile.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbNextRepeat
            // 
            this.tsbNextRepeat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbNextRepeat, "tsbNextRepeat");
            this.tsbNextRepeat.Image = global::BxGraphViewer2.Properties.Resources.MoveLast;
            this.tsbNextRepeat.Name = "tsbNextRepeat";
            this.tsbNextRepeat.Click += new System.EventHandler(this.tsbLast_Click);
            // 
            // tsbNextSeq
            // 
            this.tsbNextSeq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbNextSeq, "tsbNextSeq");
            this.tsbNextSeq.Image = global::BxGraphViewer2.Properties.Resources.MoveLast2;
            this.tsbNextSeq.Name = "tsbNextSeq";
            this.tsbNextSeq.Click += new System.EventHandler(this.tsbNextSeq_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbHMag
            // 
            this.tsbHMag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHMag.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectToolStripMenuItem,
            this.sequenceToolStripMenuItem,
            this.sequenceRepeatToolStripMenuItem});
            resources.ApplyResources(this.tsbHMag, "tsbHMag");
            this.tsbHMag.Name = "tsbHMag";
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            resources.ApplyResources(this.projectToolStripMenuItem, "projectToolStripMenuItem");
            this.projectToolStripMenuItem.Click += new System.EventHandler(this.projectToolStripMenuItem_Click);
            // 
            // sequenceToolStripMenuItem
            // 
            this.sequenceToolStripMenuItem.Name = "sequenceToolStripMenuItem";
            resources.ApplyResources(this.sequenceToolStripMenuItem, "sequenceToolStripMenuItem");
            this.sequenceToolStripMenuItem.Click += new System.EventHandler(this.projectToolStripMenuItem_Click);
            // 
            // sequenceRepeatToolStripMenuItem
            // 
            this.sequenceRepeatToolStripMenuItem.Name = "sequenceRepeatToolStripMenuItem";
            resources.ApplyResources(this.sequenceRepeatToolStripMenuItem, "sequenceRepeatToolStripMenuItem");
            this.sequenceRepeatToolStripMenuItem.Click += new System.EventHandler(this.projectToolStripMenuItem_Click);
            // 
            // toolLabelLevel
            // 
            this.toolLabelLevel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolLabelLevel, "toolLabelLevel");
            this.toolLabelLevel.Name = "toolLabelLevel";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tool2Profile
            // 
            this.tool2Profile.Image = global::BxGraphViewer2.Properties.Resources.CheckOff3;
            resources.ApplyResources(this.tool2Profile, "tool2Profile");
            this.tool2Profile.Name = "tool2Profile";
            this.tool2Profile.Click += new System.EventHandler(this.tool2Profile_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "CheckOff3.bmp");
            this.imageList1.Images.SetKeyName(1, "CheckOn2.bmp");
            // 
            // UAllPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "UAllPane";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


		public void Init(CGVSvc svc)
		{
			_Svc = svc;

			//Setting変更イベントの受け取り準備
			if(_Svc != null)
			{
				// From here on every service event is delivered to OnEvent, possibly from a non-UI
				// thread.
				_Svc.AddObserver(this);
				basePanel.BackColor = svc.Settings.GraphSettings.GraphCommon.BackColor;
			}

			//描画の高速化
			SetStyle(ControlStyles.DoubleBuffer, true);
			// These styles are set on this UserControl, not on picBox, which draws its Image
			// itself.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			// The picture box takes the panel size before the thumbnails are laid out for that
			// same size.
			picBox.Size = basePanel.Size;

			//各種初期化
			_Thumbnail = _Svc.Thumbnail;
			_Thumbnail.ResizeAll(basePanel.Size);

			//Graphの作成
			Modify();
		}


		//ダブルクリック時のプロファイル選択
		private void picBox_DoubleClick(object sender, EventArgs e)
		{
			// The cast throws InvalidCastException unless the event arguments are a
			// MouseEventArgs; SelectProfile needs the mouse position to choose the profile.
			_Thumbnail.SelectProfile((MouseEventArgs)e);

			//描画
			Modify();
		}


		#region Moveボタンの活性制御
		/// <summary>
		/// Called with true on Open and with false on Init and CloseBefore, so the toolbar can only
		/// be used while data is open.
		/// </summary>
		private void SetMoveButtonEnable(bool enable)
		{
			tsbPrevSeq.Enabled		= enable;
			tsbPrevRepeat.Enabled	= enable;
			tsbPrevProfile.Enabled	= enable;
			tsbNextProfile.Enabled	= enable;
			tsbNextRepeat.Enabled	= enable;
			tsbNextSeq.Enabled		= enable;
			// The level split button and the zoom buttons are enabled and disabled together with
			// the move buttons.
			tsbHMag.Enabled			= enable;
			tsbZoomIn.Enabled		= enable;
			tsbZoomOut.Enabled		= enable;
		}
		#endregion


		#region ツールイベント
		//ズームボタンクリック
		private void tsbZoomIn_Click(object sender, EventArgs e)
		{
			// Index 0 to 1 gives HMag 2, then 5, then 10. ResizeAll must run before Modify so the
			// bitmap is built with the new magnification.
			_ZoomRateIndex ++;
			// Clamp at the last rate: clicking again at index 3 keeps HMag at 10.
			_ZoomRateIndex = Math.Min(_ZoomRateIndex, _ZoomRate.Length -1);
			_Thumbnail.HMag = _ZoomRate[_ZoomRateIndex];

			_Thumbnail.ResizeAll(basePanel.Size);
			Modify();
		}

		//ズームボタンクリック
		private void tsbZoomOut_Click(object sender, EventArgs e)
		{
			// Index 2 to 1 takes HMag from 5 down to 2.
			_ZoomRateIndex --;
			// Clamp at the first rate: clicking again at index 0 keeps HMag at 1.
			_ZoomRateIndex = Math.Max(_ZoomRateIndex, 0);
			_Thumbnail.HMag = _ZoomRate[_ZoomRateIndex];

			_Thumbnail.ResizeAll(basePanel.Size);
			Modify();
		}



		//Requence 先頭
		private void tsbPrevSeq_Click(object sender, System.EventArgs e)
		{
			// Nothing is redrawn here. This pane redraws when SelectProfileWithThumbnail reaches
			// OnEvent, and only if the move succeeded.
			if(_Svc.PrevSeq() == true)
			{
				// CycleNo is read after PrevSeq has moved, so the newly current profile is
				// broadcast. If the move fails, nothing is sent.
				_Svc.ChangeCurrentProfile(_Svc.CycleNo, GVEventCode.SelectProfileWithThumbnail);				
			}
		}

		//Requence 繰り返しの先頭
		private void tsbFirst_Click(object sender, System.EventArgs e)
		{
			// Same pattern as the other move buttons: move in the service, then broadcast only on
			// success.
			if(_Svc.PrevRep() == true)
			{
				_Svc.ChangeCurrentProfile(_Svc.CycleNo, GVEventCode.SelectProfileWithThumbnail);				
			}
		}

		//プロファイルの前
		private void tsbPrev_Click(object sender, System.EventArgs e)
		{
			if(_Svc.PrevProfile() == true)
			{
				_Svc.ChangeCurrentProfile(_Svc.CycleNo, GVEventCode.SelectProfileWithThumbnail);				
			}
		}

		//プロファイルのあと
		private void tsbNext_Click(object sender, System.EventArgs e)
		{
			if(_Svc.NextProfile() == true)
			{
				_Svc.ChangeCurrentProfile(_Svc.CycleNo, GVEventCode.SelectProfileWithThumbnail);				
			}
		}


		//Requence 繰り返しの最後
		private void tsbLast_Click(object sender, System.EventArgs e)
		{
			if(_Svc.NextRep() == true)
			{
				_Svc.ChangeCurrentProfile(_Svc.CycleNo, GVEventCode.SelectProfileWithThumbnail);				
			}
		}


		//Requence 最後
		private void tsbNextSeq_Click(object sender, System.EventArgs e)
		{
			if(_Svc.NextSeq() == true)
			{
				_Svc.ChangeCurrentProfile(_Svc.CycleNo, GVEventCode.SelectProfileWithThumbnail);				
			}
		}


		//表示モード
		private void projectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// This one handler serves all three level items, and the sender becomes the only
			// checked item. OnEvent calls it with the project item and null arguments to force the
			// Project level.
			ToolStripMenuItem cBtn = (ToolStripMenuItem)sender;
			// Clearing all three items before checking the sender leaves exactly one checked.
			projectToolStripMenuItem.Checked		= false;
			sequenceToolStripMenuItem.Checked		= false;
			sequenceRepeatToolStripMenuItem.Checked	= false;
			cBtn.Checked							= true;

			// The level comes from the checked state. A sender other than the first two items ends
			// at SeqRep.
			ELevel eL;
			if(projectToolStripMenuItem.Checked)
				eL = ELevel.Project;

			else if(sequenceToolStripMenuItem.Checked)
				eL = ELevel.Seq;

			else
				eL = ELevel.SeqRep;

			// Changing the level rebuilds the thumbnail grouping, and Modify then shows the new
			// level text.
			_Thumbnail.ChangeLevel(eL);
			Modify();
		}
		#endregion


		//入力項目のサイズ変更
		private void panelBase_SizeChanged(object sender, EventArgs e)
		{
			Panel p = (Panel)sender;

			// SizeChanged can fire before Init has set _Thumbnail, and then there is nothing to
			// resize.
			if(_Thumbnail == null)		return;

			_Thumbnail.ResizeAll(basePanel.Size);
			Modify();
		}


		#region 表示制御
		//サムネイルの描画
		protected void Modify()
		{
			//コントロールの背景色
			basePanel.BackColor = _Svc.Settings.GraphSettings.GraphCommon.BackColor;

			//表示モード切替
			toolLabelLevel.Text	= _Thumbnail.Level;
			// The bitmap is rebuilt from the thumbnail's current layout and selection, and the new
			// one replaces the picture box image.
			Bitmap bmp = _Thumbnail.ModifyThumbnailAll();
			picBox.Image = bmp;
		}
		#endregion


		#region IGVObserver メンバ
		public void OnEvent(CGVEvent gvEvent)
		{
			if (InvokeRequired)
			{
				// The delegate points back to this same method, so only the else branch does the
				// work.
				DOnEvent d = new DOnEvent(OnEvent);
				// Invoke runs OnEvent again on the UI thread and blocks until it finishes, so the
				// switch below only ever touches controls on the UI thread.
				this.Invoke(d, new object[] {gvEvent});
			}

			else
			{
				switch(gvEvent.Code)
				{
					case GVEventCode.Open:
						// Open enables the pane and buttons and resets the zoom index. Forcing the
						// Project level redraws once and Modify redraws again. Selecting profile 0
						// then comes back here as SelectProfileWithThumbnail.
						this.Enabled = true;
						_Thumbnail.Open();

						//コントロールによる判定
						SetMoveButtonEnable(true);

						// After a reset, the next zoom-in goes to index 1, which is rate 2.
						_ZoomRateIndex = 0;

						//単一プロファイル表示
						projectToolStripMenuItem_Click(projectToolStripMenuItem, null);
						Modify();

						//Curentを先頭に変更, 1プロのみ
						_Svc.ChangeCurrentProfile(0,GVEventCode.SelectProfileWithThumbnail);				

						break;

					//全体初期化Modeになる場所
					case GVEventCode.Init:
					case GVEventCode.CloseBefore:		//終了時にフォームが消えるため。
						// Disables the pane before closing the thumbnails, so no button can reach
						// a closed thumbnail set; Modify then draws the empty state.
						this.Enabled = false;
						SetMoveButtonEnable(false);
						_Thumbnail.Close();
						Modify();
						break;

					//Profileが変わった数プロの時だけマルチプロON
					case GVEventCode.ChangeProfileAfter:
						// The two-profile button is enabled only after a profile change has
						// completed. Every selection case below disables it again.
						tool2Profile.Enabled = true;
						break;

					//Profileが変わった 複数の場合
					case GVEventCode.ChangeMultiple:
						// Update refreshes the thumbnails without a new layout, unlike the resize
						// cases below.
						_Thumbnail.Update();
						Modify();
						break;

					//サムネイルからのみ進む
					case GVEventCode.SelectProfileWithThumbnail:
						_Thumbnail.Update();
						Modify();
						tool2Profile.Enabled = false;
						break;

					//領域外の選択
					case GVEventCode.SelectProfileWithTree:
					case GVEventCode.SelectProfileWithResult:
					case GVEventCode.ChangeResult:
						// The parameterless SelectProfile takes the selection made outside the
						// pane, while a double-click passes the mouse position instead.
						_Thumbnail.SelectProfile();
						Modify();
						tool2Profile.Enabled = false;
						break;

					case GVEventCode.ChangeRepetition:
					case GVEventCode.ChangeSettings:
					case GVEventCode.ChangeAllPaneSettings:
					case GVEventCode.ChangeGraphSettings:
						// These changes can alter thumbnail count or sizes, so the layout is
						// recomputed for the current panel size before redrawing.
						_Thumbnail.ResizeAll(basePanel.Size);
						Modify();
						break;


					//Overlap中は操作しない
					case GVEventCode.SelectProfileOverlap:
					case GVEventCode.SelectIvOverlap:
					case GVEventCode.SelectLifeOverlap:
					case GVEventCode.SelectMoblabOverlap:
						// The whole pane stays disabled until the matching overlap-after event
						// re-enables it.
						this.Enabled = false;
						break;

					case GVEventCode.ChangeProfileOverlapAfter:
					case GVEventCode.ChangeIvOverlapAfter:
					case GVEventCode.ChangeLifeOverlapAfter:
					case GVEventCode.ChangeMoblabOverlapAfter:
						this.Enabled = true;
						break;
				}
			}
		}
		#endregion

		/// <summary>
		/// マルチプロに切り替える
		/// </summary>
		private void tool2Profile_Click(object sender, EventArgs e)
		{
			// The flag is flipped before the service is told, so the button image below shows the
			// new state.
			_2Profile = !_2Profile;
			// The service is told the new state. Events it raises as a result arrive through
			// OnEvent.
			_Svc.ChangeMultiple(_2Profile );

			//チェック
			if( tool2Profile.Image != null)
			{
				// Each Properties.Resources read creates a new Bitmap, so the old image is
				// disposed before it is replaced.
				tool2Profile.Image.Dispose();
				tool2Profile.Image = null;
			}
			
			// CheckOn2 marks two-profile mode as on and CheckOff3 marks it as off, matching the
			// flag just flipped.
			if(_2Profile)
			{
				tool2Profile.Image = global::BxGraphViewer2.Properties.Resources.CheckOn2;
			}

			else
			{
				tool2Profile.Image = global::BxGraphViewer2.Properties.Resources.CheckOff3;
			}
		}

	}
}
