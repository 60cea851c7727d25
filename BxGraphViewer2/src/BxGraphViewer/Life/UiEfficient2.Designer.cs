namespace BxGraphViewer.Life
{
    partial class UiEfficient2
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiEfficient2));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsAddComment = new System.Windows.Forms.ToolStripButton();
            this.tsbDelComment = new System.Windows.Forms.ToolStripButton();
            this.GraphPicBox = new System.Windows.Forms.PictureBox();
            this.tsProfile = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelY1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbZoomIn1 = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomOut1 = new System.Windows.Forms.ToolStripButton();
            this.tsbY1Up = new System.Windows.Forms.ToolStripButton();
            this.tsbY1Down = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelY2 = new System.Windows.Forms.ToolStripLabel();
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
            this.toolStripContainer1.AccessibleDescription = null;
            this.toolStripContainer1.AccessibleName = null;
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer1.BottomToolStripPanel.AccessibleName = null;
            this.toolStripContainer1.BottomToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.BottomToolStripPanel.Font = null;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AccessibleDescription = null;
            this.toolStripContainer1.ContentPanel.AccessibleName = null;
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.BackgroundImage = null;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.GraphPicBox);
            this.toolStripContainer1.ContentPanel.Font = null;
            this.toolStripContainer1.Font = null;
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.toolStripContainer1.LeftToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer1.LeftToolStripPanel.AccessibleName = null;
            this.toolStripContainer1.LeftToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
            this.toolStripContainer1.LeftToolStripPanel.Font = null;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            this.toolStripContainer1.RightToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer1.RightToolStripPanel.AccessibleName = null;
            this.toolStripContainer1.RightToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
            this.toolStripContainer1.RightToolStripPanel.Font = null;
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.AccessibleDescription = null;
            this.toolStripContainer1.TopToolStripPanel.AccessibleName = null;
            this.toolStripContainer1.TopToolStripPanel.BackgroundImage = null;
            resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsProfile);
            this.toolStripContainer1.TopToolStripPanel.Font = null;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleDescription = null;
            this.toolStrip1.AccessibleName = null;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackgroundImage = null;
            this.toolStrip1.Font = null;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAddComment,
            this.tsbDelComment});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsAddComment
            // 
            this.tsAddComment.AccessibleDescription = null;
            this.tsAddComment.AccessibleName = null;
            resources.ApplyResources(this.tsAddComment, "tsAddComment");
            this.tsAddComment.BackgroundImage = null;
            this.tsAddComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddComment.Name = "tsAddComment";
            this.tsAddComment.Click += new System.EventHandler(this.tsAddComment_Click);
            // 
            // tsbDelComment
            // 
            this.tsbDelComment.AccessibleDescription = null;
            this.tsbDelComment.AccessibleName = null;
            resources.ApplyResources(this.tsbDelComment, "tsbDelComment");
            this.tsbDelComment.BackgroundImage = null;
            this.tsbDelComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelComment.Name = "tsbDelComment";
            this.tsbDelComment.Click += new System.EventHandler(this.tsbDelComment_Click);
            // 
            // GraphPicBox
            // 
            this.GraphPicBox.AccessibleDescription = null;
            this.GraphPicBox.AccessibleName = null;
            resources.ApplyResources(this.GraphPicBox, "GraphPicBox");
            this.GraphPicBox.BackColor = System.Drawing.Color.DarkBlue;
            this.GraphPicBox.BackgroundImage = null;
            this.GraphPicBox.Font = null;
            this.GraphPicBox.ImageLocation = null;
            this.GraphPicBox.Name = "GraphPicBox";
            this.GraphPicBox.TabStop = false;
            this.GraphPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseMove);
            this.GraphPicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseDown);
            this.GraphPicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphPicBox_Paint);
            this.GraphPicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseUp);
            this.GraphPicBox.SizeChanged += new System.EventHandler(this.GraphPicBox_SizeChanged);
            // 
            // tsProfile
            // 
            this.tsProfile.AccessibleDescription = null;
            this.tsProfile.AccessibleName = null;
            resources.ApplyResources(this.tsProfile, "tsProfile");
            this.tsProfile.BackgroundImage = null;
            this.tsProfile.Font = null;
            this.tsProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelY1,
            this.tsbZoomIn1,
            this.tsbZoomOut1,
            this.tsbY1Up,
            this.tsbY1Down,
            this.toolStripSeparator3,
            this.toolStripLabelY2,
            this.tsbZoomIn2,
            this.tsbZoomOut2,
            this.tsbY2Up,
            this.tsbY2Down,
            this.toolStripSeparator6});
            this.tsProfile.Name = "tsProfile";
            // 
            // toolStripLabelY1
            // 
            this.toolStripLabelY1.AccessibleDescription = null;
            this.toolStripLabelY1.AccessibleName = null;
            resources.ApplyResources(this.toolStripLabelY1, "toolStripLabelY1");
            this.toolStripLabelY1.BackgroundImage = null;
            this.toolStripLabelY1.Name = "toolStripLabelY1";
            // 
            // tsbZoomIn1
            // 
            this.tsbZoomIn1.AccessibleDescription = null;
            this.tsbZoomIn1.AccessibleName = null;
            resources.ApplyResources(this.tsbZoomIn1, "tsbZoomIn1");
            this.tsbZoomIn1.BackgroundImage = null;
            this.tsbZoomIn1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomIn1.Name = "tsbZoomIn1";
            this.tsbZoomIn1.Click += new System.EventHandler(this.tsbZoomIn1_Click);
            // 
            // tsbZoomOut1
            // 
            this.tsbZoomOut1.AccessibleDescription = null;
            this.tsbZoomOut1.AccessibleName = null;
            resources.ApplyResources(this.tsbZoomOut1, "tsbZoomOut1");
            this.tsbZoomOut1.BackgroundImage = null;
            this.tsbZoomOut1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOut1.Name = "tsbZoomOut1";
            this.tsbZoomOut1.Click += new System.EventHandler(this.tsbZoomOut1_Click);
            // 
            // tsbY1Up
            // 
            this.tsbY1Up.AccessibleDescription = null;
            this.tsbY1Up.AccessibleName = null;
            resources.ApplyResources(this.tsbY1Up, "tsbY1Up");
            this.tsbY1Up.BackgroundImage = null;
            this.tsbY1Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY1Up.Image = global::BxGraphViewer.Properties.Resources.UpBlue;
            this.tsbY1Up.Name = "tsbY1Up";
            this.tsbY1Up.Click += new System.EventHandler(this.tsbY1Up_Click);
            // 
            // tsbY1Down
            // 
            this.tsbY1Down.AccessibleDescription = null;
            this.tsbY1Down.AccessibleName = null;
            resources.ApplyResources(this.tsbY1Down, "tsbY1Down");
            this.tsbY1Down.BackgroundImage = null;
            this.tsbY1Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY1Down.Image = global::BxGraphViewer.Properties.Resources.DownBlue;
            this.tsbY1Down.Name = "tsbY1Down";
            this.tsbY1Down.Click += new System.EventHandler(this.tsbY1Down_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripLabelY2
            // 
            this.toolStripLabelY2.AccessibleDescription = null;
            this.toolStripLabelY2.AccessibleName = null;
            resources.ApplyResources(this.toolStripLabelY2, "toolStripLabelY2");
            this.toolStripLabelY2.BackgroundImage = null;
            this.toolStripLabelY2.Name = "toolStripLabelY2";
            // 
            // tsbZoomIn2
            // 
            this.tsbZoomIn2.AccessibleDescription = null;
            this.tsbZoomIn2.AccessibleName = null;
            resources.ApplyResources(this.tsbZoomIn2, "tsbZoomIn2");
            this.tsbZoomIn2.BackgroundImage = null;
            this.tsbZoomIn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomIn2.Name = "tsbZoomIn2";
            this.tsbZoomIn2.Click += new System.EventHandler(this.tsbZoomIn2_Click);
            // 
            // tsbZoomOut2
            // 
            this.tsbZoomOut2.AccessibleDescription = null;
            this.tsbZoomOut2.AccessibleName = null;
            resources.ApplyResources(this.tsbZoomOut2, "tsbZoomOut2");
            this.tsbZoomOut2.BackgroundImage = null;
            this.tsbZoomOut2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOut2.Name = "tsbZoomOut2";
            this.tsbZoomOut2.Click += new System.EventHandler(this.tsbZoomOut2_Click);
            // 
            // tsbY2Up
            // 
            this.tsbY2Up.AccessibleDescription = null;
            this.tsbY2Up.AccessibleName = null;
            resources.ApplyResources(this.tsbY2Up, "tsbY2Up");
            this.tsbY2Up.BackgroundImage = null;
            this.tsbY2Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY2Up.Image = global::BxGraphViewer.Properties.Resources.UpBlue;
            this.tsbY2Up.Name = "tsbY2Up";
            this.tsbY2Up.Click += new System.EventHandler(this.tsbY2Up_Click);
            // 
            // tsbY2Down
            // 
            this.tsbY2Down.AccessibleDescription = null;
            this.tsbY2Down.AccessibleName = null;
            resources.ApplyResources(this.tsbY2Down, "tsbY2Down");
            this.tsbY2Down.BackgroundImage = null;
            this.tsbY2Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbY2Down.Image = global::BxGraphViewer.Properties.Resources.DownBlue;
            this.tsbY2Down.Name = "tsbY2Down";
            this.tsbY2Down.Click += new System.EventHandler(this.tsbY2Down_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.AccessibleDescription = null;
            this.toolStripSeparator6.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // UiEfficient2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.toolStripContainer1);
            this.Font = null;
            this.Name = "UiEfficient2";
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

        private System.Windows.Forms.ToolStripLabel toolStripLabelY2;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsAddComment;
        private System.Windows.Forms.ToolStripButton tsbDelComment;
        private System.Windows.Forms.PictureBox GraphPicBox;
        private System.Windows.Forms.ToolStrip tsProfile;
        private System.Windows.Forms.ToolStripLabel toolStripLabelY1;
        private System.Windows.Forms.ToolStripButton tsbZoomIn1;
        private System.Windows.Forms.ToolStripButton tsbZoomOut1;
        private System.Windows.Forms.ToolStripButton tsbY1Up;
        private System.Windows.Forms.ToolStripButton tsbY1Down;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbZoomIn2;
        private System.Windows.Forms.ToolStripButton tsbZoomOut2;
        private System.Windows.Forms.ToolStripButton tsbY2Up;
        private System.Windows.Forms.ToolStripButton tsbY2Down;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    }
}
