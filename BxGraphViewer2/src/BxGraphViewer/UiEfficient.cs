/*
 * Shows the efficiency graph in a picture box whose image is put together from layer bitmaps, with
 * a top toolbar for two Y axes and a bottom toolbar for adding and deleting comments. Each axis
 * button carries a GraphEvent in its Tag. Its Data picks an entry of Program.fmEff.SelectedIndex,
 * and the handler changes that axis through Program.GraphViewerGraphController and then sends
 * EfficientDataUpDate to all observers. UpDate, the observer entry, redraws the bottom, wave and
 * comment layers and composes them. A resize also refreshes the efficiency selection and tab state
 * before it redraws. The Paint handler only renders the grTop buffer, so a change appears only
 * after PaintGraphisc and Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using MelmeVo;
using ResultModel;
namespace BxGraphViewer
{
    /// <summary>
    /// エクリプス性能用紙画面
    /// </summary>
    public class UiEfficient : UiProfilePain, IGVObserver
    {
        //IContainer 型の変数 components を宣言。
        // components はフォームを構成するコンポーネントを管理する。
        private IContainer components;
        #region プロパチィ
        /// <summary>
        /// These controls are created and wired in InitializeComponent. The Y2 buttons are hooked
        /// to the same click handlers as the Y1 buttons.
        /// </summary>
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip1;
        private System.Windows.Forms.PictureBox GraphPicBox;
        private System.Windows.Forms.ToolStrip tsProfile;
        private System.Windows.Forms.ToolStripLabel tslY1;
        private System.Windows.Forms.ToolStripButton tsbZoomIn1;
        private System.Windows.Forms.ToolStripButton tsbZoomOut1;
        private System.Windows.Forms.ToolStripButton tsbY1Up;
        private System.Windows.Forms.ToolStripButton tsbY1Down;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslY2;
        private System.Windows.Forms.ToolStripButton tsbZoomIn2;
        private System.Windows.Forms.ToolStripButton tsbZoomOut2;
        private System.Windows.Forms.ToolStripButton tsbY2Up;
        private System.Windows.Forms.ToolStripButton tsbY2Down;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsAddComment;
        private System.Windows.Forms.ToolStripLabel toolStripLabelY1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelY2;
        private System.Windows.Forms.ToolStripButton tsbDelComment;

        /// <summary>
        /// Null until the FormEfficient property is set. While it is null, DrawEffWave draws
        /// nothing.
        /// </summary>
        private FormEfficient fmEff;
        private UserDefineInfo effInfo;
        #endregion プロパチィ
        /// <summary>
        /// The components container is released only when disposing is true and it exists. Base
        /// disposal runs in every case.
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
        /// 
        /// InitializeComponent は、ユーザーに提供されているエディタではなく、
        /// Windows Form デザイナを使って変更できます。 
        /// 
        /// 　InitializeComponent のレイアウトと関係ない部分(この場合レイアウト)
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiEfficient));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsAddComment = new System.Windows.Forms.ToolStripButton();
            this.tsbDelComment = new System.Windows.Forms.ToolStripButton();
            this.GraphPicBox = new System.Windows.Forms.PictureBox();
            this.tsProfile = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelY1 = new System.Windows.Forms.ToolStripLabel();
            this.tslY1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbZoomIn1 = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomOut1 = new System.Windows.Forms.ToolStripButton();
            this.tsbY1Up = new System.Windows.Forms.ToolStripButton();
            this.tsbY1Down = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelY2 = new System.Windows.Forms.ToolStripLabel();
            this.tslY2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbZoomIn2 = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomOut2 = new System.Windows.Forms.ToolStripButton();
            this.tsbY2Up = new System.Windows.Forms.ToolStripButton();
            this.tsbY2Down = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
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
            this.tsAddComment,
            this.tsbDelComment});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsAddComment
            // 
            this.tsAddComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsAddComment, "tsAddComment");
            this.tsAddComment.Name = "tsAddComment";
            this.tsAddComment.Click += new System.EventHandler(this.tsAddComment_Click);
            // 
            // tsbDelComment
            // 
            this.tsbDelComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDelComment, "tsbDelComment");
            this.tsbDelComment.Name = "tsbDelComment";
            this.tsbDelComment.Click += new System.EventHandler(this.tsbDelComment_Click);
            // 
            // GraphPicBox
            // 
            this.GraphPicBox.BackColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.GraphPicBox, "GraphPicBox");
            this.GraphPicBox.Name = "GraphPicBox";
            this.GraphPicBox.TabStop = false;
            this.GraphPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseMove);
            this.GraphPicBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseClick);
            this.GraphPicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseDown);
            this.GraphPicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphPicBox_Paint);
            this.GraphPicBox.SizeChanged += new System.EventHandler(this.GraphPicBox_SizeChanged);
            this.GraphPicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseUp);
            // 
            // tsProfile
            // 
            resources.ApplyResources(this.tsProfile, "tsProfile");
            this.tsProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelY1,
            this.tslY1,
            this.tsbZoomIn1,
            this.tsbZoomOut1,
            this.tsbY1Up,
            this.tsbY1Down,
            this.toolStripSeparator3,
            this.toolStripLabelY2,
            this.tslY2,
            this.tsbZoomIn2,
            this.tsbZoomOut2,
            this.tsbY2Up,
            this.tsbY2Down,
            this.toolStripSeparator6});
            this.tsProfile.Name = "tsProfile";
            // 
            // toolStripLabelY1
            // 
            resources.ApplyResources(this.toolStripLabelY1, "toolStripLabelY1");
            this.toolStripLabelY1.Name = "toolStripLabelY1";
            // 
            // tslY1
            // 
            resources.ApplyResources(this.tslY1, "tslY1");
            this.tslY1.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
            this.tslY1.Name = "tslY1";
            // 
            // tsbZoomIn1
            // 
            this.tsbZoomIn1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomIn1, "tsbZoomIn1");
            this.tsbZoomIn1.Name = "tsbZoomIn1";
            this.tsbZoomIn1.Click += new System.EventHandler(this.tsbZoomIn1_Click);
            // 
            // tsbZoomOut1
            // 
            this.tsbZoomOut1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomOut1, "tsbZoomOut1");
            this.tsbZoomOut1.Name = "tsbZoomOut1";
            this.tsbZoomOut1.Click += new System.EventHandler(this.tsbZoomOut1_Click);
            // 
            // tsbY1Up
            // 
            this.tsbY1Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY1Up.Image = global::BxGraphViewer.Properties.Resources.UpBlue;
            resources.ApplyResources(this.tsbY1Up, "tsbY1Up");
            this.tsbY1Up.Name = "tsbY1Up";
            this.tsbY1Up.Click += new System.EventHandler(this.tsbY1Up_Click);
            // 
            // tsbY1Down
            // 
            this.tsbY1Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY1Down.Image = global::BxGraphViewer.Properties.Resources.DownBlue;
            resources.ApplyResources(this.tsbY1Down, "tsbY1Down");
            this.tsbY1Down.Name = "tsbY1Down";
            this.tsbY1Down.Click += new System.EventHandler(this.tsbY1Down_Click);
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
            // tslY2
            // 
            resources.ApplyResources(this.tslY2, "tslY2");
            this.tslY2.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
            this.tslY2.Name = "tslY2";
            // 
            // tsbZoomIn2
            // 
            this.tsbZoomIn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomIn2, "tsbZoomIn2");
            this.tsbZoomIn2.Name = "tsbZoomIn2";
            this.tsbZoomIn2.Click += new System.EventHandler(this.tsbZoomIn1_Click);
            // 
            // tsbZoomOut2
            // 
            this.tsbZoomOut2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomOut2, "tsbZoomOut2");
            this.tsbZoomOut2.Name = "tsbZoomOut2";
            this.tsbZoomOut2.Click += new System.EventHandler(this.tsbZoomOut1_Click);
            // 
            // tsbY2Up
            // 
            this.tsbY2Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY2Up.Image = global::BxGraphViewer.Properties.Resources.UpBlue;
            resources.ApplyResources(this.tsbY2Up, "tsbY2Up");
            this.tsbY2Up.Name = "tsbY2Up";
            this.tsbY2Up.Click += new System.EventHandler(this.tsbY1Up_Click);
            // 
            // tsbY2Down
            // 
            this.tsbY2Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY2Down.Image = global::BxGraphViewer.Properties.Resources.DownBlue;
            resources.ApplyResources(this.tsbY2Down, "tsbY2Down");
            this.tsbY2Down.Name = "tsbY2Down";
            this.tsbY2Down.Click += new System.EventHandler(this.tsbY1Down_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // UiEfficient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = 
            System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "UiEfficient";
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
        /// Nine axis images, indexed 0 to 8. Positions 5 and 6 hold the same SOC image.
        /// </summary>
        Bitmap[] ContentLocal = { Properties.Resources.VoltAxis, Properties.Resources.CurrAxis, 
                                  Properties.Resources.TempAxis, Properties.Resources.AhAxis,
                                  Properties.Resources.WhAxis, Properties.Resources.SOCAxis,
                                  Properties.Resources.SOCAxis, Properties.Resources.CellVAxis,
                                  Properties.Resources.CellTAxis};
        /// <summary>
        /// Screen for the efficiency graph. It registers as an observer and redraws itself when an
        /// EfficientDataUpDate or Open event arrives.
        /// </summary>
        public UiEfficient(WaveDispAreaController gcc)
            : base(gcc, ProfilePainEnum.Efficient)
        {
            // This must run first, because AssignLayer below and the Tag assignments use controls
            // that InitializeComponent creates.
            InitializeComponent();        // コントロールの生成など
            myElement = GVElement.Efficient;
            _gcc = gcc;
            // The layers are bound to GraphPicBox at its size as laid out by the designer
            // resources. GraphPicBox_SizeChanged binds them again whenever the size changes.
            AssignLayer(GraphPicBox);

            // This replaces the VoltAxis images that the designer put on both axis labels, so both
            // labels start with the NoneAxis image.
            SetToolStripBottun();
            // The Data field of each Tag is an index into Program.fmEff.SelectedIndex. 0 drives
            // the first Y axis and 1 the second. The Y2 buttons share the Y1 click handlers, so
            // this index is the only thing that tells the two axes apart.
            tsbZoomIn1.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Efficient, 0);
            tsbZoomOut1.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Efficient, 0);
            tsbY1Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Efficient, 0);
            tsbY1Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Efficient, 0);

            // Example: a click on tsbZoomIn2 reaches tsbZoomIn1_Click with Data 1, so the zoom
            // applies to Program.fmEff.SelectedIndex[1].
            tsbZoomIn2.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Efficient, 1);
            tsbZoomOut2.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Efficient, 1);
            tsbY2Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Efficient, 1);
            tsbY2Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Efficient, 1);
        }

        #region イべントハンドラ
        /// <summary>
        /// Observer callback. The checks are independent and each one matches its own event code.
        /// The method always returns true.
        /// </summary>
        public bool UpDate(GraphEvent pfxEvent)
        {
            //メニューよりユーザー定義グラフの開始
            if (pfxEvent.EventCode == GVEventCode.UpDate && pfxEvent.Element == GVElement.FormAllPainCust)
            {
                //UserDefineInfo を２個にしたときの処理
                UserDefInfo.Custom.AxisColor = Properties.Settings.Default.AxisColor;
                // The grid colour comes from the ScaleColor setting. This branch only copies
                // settings and draws nothing, so they show on the next redraw.
                UserDefInfo.Custom.GridColor = Properties.Settings.Default.ScaleColor;
                UserDefInfo.Info.CurrentPol = Properties.Settings.Default.CurrPol;
                UserDefInfo.Info.DrawRest = Properties.Settings.Default.DrawRest;
            }

            // The layers are rebuilt in order: bottom, wave, comments, and then the composite.
            // PaintGraphisc merges the layers that already exist, so drawing a layer after it
            // would leave the old image on screen.
            if (pfxEvent.EventCode == GVEventCode.EfficientDataUpDate)
            {
                //PicBoxの大きさを変更
                this.AssignLayer(GraphPicBox);
                // DrawEffWave below returns early while fmEff is null. In that case the composite
                // has a bottom layer and comments but no wave.
                DrawBottomLayer(bmpBottomLayer);
                DrawEffWave();
                DrawCommentLayer(bmpCommentLayer);
                PaintGraphisc();
                GraphPicBox.Refresh();
            }

            if (GVEventCode.Open == pfxEvent.EventCode)
            {
                // Open only recomposes the existing layers. No layer is redrawn here.
                PaintGraphisc();
                GraphPicBox.Refresh();
            }
            return true;
        }
        /// <summary>
        /// Both axis labels get NoneAxis. It is public, so a caller can reset the labels after
        /// construction.
        /// </summary>
        public void SetToolStripBottun()
        {
            tslY1.Image = Properties.Resources.NoneAxis;
            tslY2.Image = Properties.Resources.NoneAxis;
        }
        /// <summary>
        /// The comment layer is redrawn before PaintGraphisc so that the new comment is part of the
        /// composite that Refresh shows.
        /// </summary>
        private void tsAddComment_Click(object sender, EventArgs e)
        {
            AddComment();
            DrawCommentLayer(bmpCommentLayer);
            PaintGraphisc();
            GraphPicBox.Refresh();//MouseMove中だとここのRefreshが効かないので
        }
        /// <summary>
        /// Only DellComment and Refresh run here. This handler neither redraws the comment layer
        /// nor calls PaintGraphisc.
        /// </summary>
        private void tsbDelComment_Click(object sender, EventArgs e)
        {
            DellComment();
            GraphPicBox.Refresh();
        }
        /// <summary>
        /// The first argument of ZoomOfYAxisLife is true here and false in tsbZoomOut1_Click. Those
        /// are the only two values the zoom handlers pass.
        /// </summary>
        private void tsbZoomIn1_Click(object sender, EventArgs e)
        {
            ToolStripButton ts = (ToolStripButton)sender;
            GraphEvent pfxEvent = (GraphEvent)ts.Tag;
            // The index is read from the sender's Tag, not from this button. The same handler
            // therefore serves both axes.
            Program.GraphViewerGraphController.ZoomOfYAxisLife(true, Program.fmEff.SelectedIndex[pfxEvent.Data]);
            // After notifying, every observer redraws, including this screen through UpDate. The
            // repaint below then composes the updated layers.
            Program.GraphViewerGraphController.NotifyObservers(
                new GraphEvent(GVEventCode.EfficientDataUpDate, GVElement.Efficient, _gcc.CurrentNo));

            PaintGraphisc();
            GraphPicBox.Refresh();
        }
        private void tsbZoomOut1_Click(object sender, EventArgs e)
        {
            ToolStripButton ts = (ToolStripButton)sender;
            GraphEvent pfxEvent = (GraphEvent)ts.Tag;
            // Tag Data 0 or 1 selects which entry of SelectedIndex, and so which axis's data, is
            // zoomed out.
            Program.GraphViewerGraphController.ZoomOfYAxisLife(false, Program.fmEff.SelectedIndex[pfxEvent.Data]);
            Program.GraphViewerGraphController.NotifyObservers(
                new GraphEvent(GVEventCode.EfficientDataUpDate, GVElement.Efficient, _gcc.CurrentNo));

            PaintGraphisc();
            GraphPicBox.Refresh();
        }

        private void tsbY1Up_Click(object sender, EventArgs e)
        {
            ToolStripButton ts = (ToolStripButton)sender;
            GraphEvent pfxEvent = (GraphEvent)ts.Tag;
            // The Up button passes false and the Down button passes true, the reverse of the zoom
            // handlers' flag. Keep this pairing if the handlers are changed.
            Program.GraphViewerGraphController.MovementOfYAxisLife(false, Program.fmEff.SelectedIndex[pfxEvent.Data]);
            Program.GraphViewerGraphController.NotifyObservers(
                new GraphEvent(GVEventCode.EfficientDataUpDate, GVElement.Efficient, _gcc.CurrentNo));

            PaintGraphisc();
            GraphPicBox.Refresh();
        }

        private void tsbY1Down_Click(object sender, EventArgs e)
        {
            ToolStripButton ts = (ToolStripButton)sender;
            GraphEvent pfxEvent = (GraphEvent)ts.Tag;
            // Down passes true to MovementOfYAxisLife, and tsbY1Up_Click passes false. The notify
            // and recompose steps are the same in all four axis handlers.
            Program.GraphViewerGraphController.MovementOfYAxisLife(true, Program.fmEff.SelectedIndex[pfxEvent.Data]);
            Program.GraphViewerGraphController.NotifyObservers(
                new GraphEvent(GVEventCode.EfficientDataUpDate, GVElement.Efficient, _gcc.CurrentNo));

            PaintGraphisc();
            GraphPicBox.Refresh();
        }
        /// <summary>
        /// bmpCommentLayer is not among the images drawn here. Only the bottom, wave and bmpLayer1
        /// bitmaps are stacked.
        /// </summary>
        private void ModifyGraphEff(Graphics g)
        {
            // Draw order sets the stacking: the bottom layer goes first, the wave in the middle,
            // and bmpLayer1 on top.
            g.DrawImage(this.bmpBottomLayer, 0, 0);
            g.DrawImage(this.bmpWaveLayer, 0, 0);
            g.DrawImage(this.bmpLayer1, 0, 0);
        }
        private void PaintGraphiscEff(Graphics g)
        {
            // Nothing is drawn until life data is loaded.
            if (Program.GraphViewerGraphController.LifeData == null)
            {
                return;
            }
            ModifyGraphEff(g);
        }
        /// <summary>
        /// The parameterless overload draws onto grTop.Graphics, the buffer that GraphPicBox_Paint
        /// renders to the screen.
        /// </summary>
        private void PaintGraphiscEff()
        {
            PaintGraphiscEff(grTop.Graphics);
        }
        private void GraphPicBox_SizeChanged(object sender, EventArgs e)
        {
            AssignLayer(GraphPicBox);
            // Only the layers are reallocated when no user-defined info exists yet. The rest
            // assumes that info is present.
            if (Program.GraphViewerGraphController.UserDefInfo == null)
            {
                return;
            }

            // This goes through Program.fmEff, not through the fmEff field set by the
            // FormEfficient property. DrawEffWave reads the field, so the two must be kept in step
            // separately.
            Program.fmEff.UserDefineInfo = Program.tmProfileCustom.UserDefineInfo;
            //効率グラフなら選択中のデータを(列.セル.モジュールの追跡データ)を更新
            // 効率グラフ　★★★
            Program.fmEff.CopyEfficientWorkInfo();
            // Tab index 4 is set in two places here and again in ChangeSelectedTab. All three
            // calls use the same value and must be changed together.
            Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = 4;
            Program.GraphViewerGraphController.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_EFFICIENCY;
            // The column update reads the Info object whose SelectedTabIndex was just set to
            // GT_EFFICIENCY, so these two lines keep their order.
            Program.GraphViewerGraphController.UpdateEfficientSelectedColumn(Program.GraphViewerGraphController.UserDefInfo.Info);

            // This must come after UpdateEfficientSelectedColumn so that the wave memory follows
            // the column selection made just above.
            _gcc.WaveMemory.ChangeSelectedTab(4);
            // Unlike UpDate, the comment layer is drawn before the wave here. Both paths only need
            // every layer to be finished before PaintGraphisc.
            DrawBottomLayer(bmpBottomLayer);
            DrawCommentLayer(bmpCommentLayer);
            DrawEffWave();
            PaintGraphisc();
            GraphPicBox.Refresh();
        }

        private void GraphPicBox_Paint(object sender, PaintEventArgs e)
        {
            // Paint only renders the composed buffer. All drawing work happens earlier in the
            // handlers.
            grTop.Render(e.Graphics);
        }

        /// <summary>
        /// The press sets the current comment from e. A drag with the left button then moves it,
        /// and MouseUp clears the selection through ClearCommentSelect.
        /// </summary>
        private void GraphPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            SetCurrentComment(e);
        }

        private void GraphPicBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Comments are dragged only while the left button is held. Moving the mouse with no
            // button pressed does nothing.
            if (e.Button == MouseButtons.Left)
            {
                // Each mouse event during a left-button drag does the full redraw, compose and
                // refresh sequence, so its cost grows with the comment count.
                DrawCommentLayer(bmpCommentLayer);
                MoveGraphObjects(e);
                PaintGraphisc();
                GraphPicBox.Refresh();
            }
        }

        private void GraphPicBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse drops the comment selection. The comment layer is then redrawn
            // without the selection rectangle.
            ClearCommentSelect();
            DrawCommentLayer(bmpCommentLayer);
            PaintGraphisc();
            GraphPicBox.Refresh();
        }
        #endregion イべントハンドラ

        /// <summary>
        /// 効率用の波形を描く。
        /// </summary>
        private void DrawEffWave()
        {
            // Nothing is drawn until a FormEfficient has been assigned through the property.
            if (fmEff == null)
            {
                return;
            }
            // OneWaveDrawData must hold at least two entries, or the index on owd[1] below throws.
            OneWaveDrawData[] owd = fmEff.OneWaveDrawData;
            // 効率グラフ　★★★
            Graphics g = Graphics.FromImage(this.bmpWaveLayer);
            // owd must hold at least two entries. owd[1] is drawn after custom entry 43 takes the
            // efficiency colour, so that entry must exist in CustomDataList.
            Program.GraphViewerGraphController.DrawOneWave(g, owd[0]);

            // The efficiency colour is written into the shared UserDefInfo on every call. From
            // here on it overrides any other colour set for entry 43, while owd[0] is drawn with
            // that entry's earlier colour.
            Program.GraphViewerGraphController.UserDefInfo.Custom.
                CustomDataList[43].LineColor = Program.tmProfileCustom.EffColor;
            Program.GraphViewerGraphController.DrawOneWave(g, owd[1]);
        }

        /// <summary>
        /// The setter only stores the reference and redraws nothing. The wave appears on the next
        /// UpDate or resize.
        /// </summary>
        public FormEfficient FormEfficient
        {
            get { return fmEff; }
            set { fmEff = value; }
        }

        /// <summary>
        /// WinForms raises MouseDown, then MouseClick, then MouseUp for one click.
        /// SetCurrentComment therefore runs twice, and MouseUp's ClearCommentSelect follows this
        /// handler.
        /// </summary>
        private void GraphPicBox_MouseClick(object sender, MouseEventArgs e)
        {
            SetCurrentComment(e);
            DrawCommentLayer(bmpCommentLayer);
            // The rectangle is drawn after the comment layer is rebuilt and before PaintGraphisc,
            // so it takes part in this composite.
            DrawCurrentCommentRect();
            PaintGraphisc();
            GraphPicBox.Refresh();
        }

        public void Refresh2()
        {
            // This reruns the full resize pipeline. The handler ignores sender and e, so null is
            // accepted.
            this.GraphPicBox_SizeChanged(null, null);
        }


    }
}
