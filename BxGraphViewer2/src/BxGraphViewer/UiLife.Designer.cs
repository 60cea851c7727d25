namespace BxGraphViewer
{
    partial class UiLife
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiLife));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsAddComment = new System.Windows.Forms.ToolStripButton();
            this.tsbDellComment = new System.Windows.Forms.ToolStripButton();
            this.GraphPicBox = new System.Windows.Forms.PictureBox();
            this.tsProfile = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbZoomIn1 = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomOut1 = new System.Windows.Forms.ToolStripButton();
            this.tsbY1Up = new System.Windows.Forms.ToolStripButton();
            this.tsbY1Down = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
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
            this.tsbDellComment});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsAddComment
            // 
            this.tsAddComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsAddComment, "tsAddComment");
            this.tsAddComment.Name = "tsAddComment";
            this.tsAddComment.Click += new System.EventHandler(this.tsAddComment_Click);
            // 
            // tsbDellComment
            // 
            this.tsbDellComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDellComment, "tsbDellComment");
            this.tsbDellComment.Name = "tsbDellComment";
            this.tsbDellComment.Click += new System.EventHandler(this.tsbDellComment_Click);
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
            this.GraphPicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseUp);
            this.GraphPicBox.SizeChanged += new System.EventHandler(this.GraphPicBox_SizeChanged);
            // 
            // tsProfile
            // 
            resources.ApplyResources(this.tsProfile, "tsProfile");
            this.tsProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbZoomIn1,
            this.tsbZoomOut1,
            this.tsbY1Up,
            this.tsbY1Down,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.toolStripSeparator6,
            this.toolStripLabel3,
            this.toolStripSeparator11,
            this.toolStripLabel4});
            this.tsProfile.Name = "tsProfile";
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // tsbZoomIn1
            // 
            this.tsbZoomIn1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomIn1, "tsbZoomIn1");
            this.tsbZoomIn1.Name = "tsbZoomIn1";
            this.tsbZoomIn1.Tag = msgtxt.ST_HEADERNULL;
            this.tsbZoomIn1.Click += new System.EventHandler(this.tsbZoomIn1_Click);
            // 
            // tsbZoomOut1
            // 
            this.tsbZoomOut1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomOut1, "tsbZoomOut1");
            this.tsbZoomOut1.Name = "tsbZoomOut1";
            this.tsbZoomOut1.Tag = "0";
            this.tsbZoomOut1.Click += new System.EventHandler(this.tsbZoomOut1_Click);
            // 
            // tsbY1Up
            // 
            this.tsbY1Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY1Up.Image = global::BxGraphViewer.Properties.Resources.UpBlue;
            resources.ApplyResources(this.tsbY1Up, "tsbY1Up");
            this.tsbY1Up.Name = "tsbY1Up";
            this.tsbY1Up.Tag = "0";
            this.tsbY1Up.Click += new System.EventHandler(this.tsbY1Up_Click);
            // 
            // tsbY1Down
            // 
            this.tsbY1Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY1Down.Image = global::BxGraphViewer.Properties.Resources.DownBlue;
            resources.ApplyResources(this.tsbY1Down, "tsbY1Down");
            this.tsbY1Down.Name = "tsbY1Down";
            this.tsbY1Down.Tag = "0";
            this.tsbY1Down.Click += new System.EventHandler(this.tsbY1Down_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripLabel3
            // 
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            this.toolStripLabel3.Name = "toolStripLabel3";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // toolStripLabel4
            // 
            resources.ApplyResources(this.toolStripLabel4, "toolStripLabel4");
            this.toolStripLabel4.Name = "toolStripLabel4";
            // 
            // UiLife
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "UiLife";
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

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.PictureBox GraphPicBox;
        private System.Windows.Forms.ToolStrip tsProfile;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbZoomIn1;
        private System.Windows.Forms.ToolStripButton tsbZoomOut1;
        private System.Windows.Forms.ToolStripButton tsbY1Up;
        private System.Windows.Forms.ToolStripButton tsbY1Down;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripButton tsAddComment;
        private System.Windows.Forms.ToolStripButton tsbDellComment;
    }
}
