namespace BxGraphViewer2.Gui.Main.TreePane
{
	partial class USeqTreeTab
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USeqTreeTab));
			this.treeSeq = new System.Windows.Forms.TreeView();
			this.picThumbnail = new System.Windows.Forms.PictureBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.cmMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeSeq
			// 
			resources.ApplyResources(this.treeSeq, "treeSeq");
			this.treeSeq.Name = "treeSeq";
			this.treeSeq.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeSeq_NodeMouseDoubleClick);
			this.treeSeq.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeSeq_AfterSelect);
			this.treeSeq.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeSeq_NodeMouseClick);
			// 
			// picThumbnail
			// 
			this.picThumbnail.BackColor = System.Drawing.Color.MidnightBlue;
			this.picThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.picThumbnail, "picThumbnail");
			this.picThumbnail.Name = "picThumbnail";
			this.picThumbnail.TabStop = false;
			this.picThumbnail.Resize += new System.EventHandler(this.picThumbnail_Resize);
			this.picThumbnail.Paint += new System.Windows.Forms.PaintEventHandler(this.picThumbnail_Paint);
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.treeSeq);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.picThumbnail);
			// 
			// cmMenu
			// 
			this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.exportToolStripMenuItem});
			this.cmMenu.Name = "cmExport";
			resources.ApplyResources(this.cmMenu, "cmMenu");
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
			// 
			// USeqTreeTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "USeqTreeTab";
			((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.cmMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TreeView treeSeq;
		private System.Windows.Forms.PictureBox picThumbnail;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ContextMenuStrip cmMenu;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
	}
}
