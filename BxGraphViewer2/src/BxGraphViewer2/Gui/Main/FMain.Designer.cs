namespace BxGraphViewer2.Gui.Main
{
    partial class FMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            this.openBPCL3 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.resentFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overlapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisOfIVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisOfLifeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allPaneSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.stripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.stripLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.stripLabelMemory = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitAllPaneAndOther = new System.Windows.Forms.SplitContainer();
            this.uAllPane = new BxGraphViewer2.Gui.Main.AllPane.UAllPane();
            this.splitTreePaneAndOther = new System.Windows.Forms.SplitContainer();
            this.uSettingDisplayPane = new BxGraphViewer2.Gui.Main.TreePane.USettingDisplayPane();
            this.uProfilePane = new BxGraphViewer2.Gui.Main.GraphPane.UGraphPane();
            this.openSET = new System.Windows.Forms.OpenFileDialog();
            this.saveSET = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.splitAllPaneAndOther.Panel1.SuspendLayout();
            this.splitAllPaneAndOther.Panel2.SuspendLayout();
            this.splitAllPaneAndOther.SuspendLayout();
            this.splitTreePaneAndOther.Panel1.SuspendLayout();
            this.splitTreePaneAndOther.Panel2.SuspendLayout();
            this.splitTreePaneAndOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // openBPCL3
            // 
            this.openBPCL3.FileName = "*.BPCL3";
            resources.ApplyResources(this.openBPCL3, "openBPCL3");
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator6,
            this.printToolStripMenuItem,
            this.toolStripSeparator8,
            this.resentFileToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::BxGraphViewer2.Properties.Resources.Open16;
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = global::BxGraphViewer2.Properties.Resources.Print;
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // resentFileToolStripMenuItem
            // 
            this.resentFileToolStripMenuItem.Name = "resentFileToolStripMenuItem";
            resources.ApplyResources(this.resentFileToolStripMenuItem, "resentFileToolStripMenuItem");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // dataToolStripMenuItem
            // 
            this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overlapToolStripMenuItem,
            this.analysisOfIVToolStripMenuItem,
            this.analysisOfLifeToolStripMenuItem});
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            resources.ApplyResources(this.dataToolStripMenuItem, "dataToolStripMenuItem");
            // 
            // overlapToolStripMenuItem
            // 
            this.overlapToolStripMenuItem.Name = "overlapToolStripMenuItem";
            resources.ApplyResources(this.overlapToolStripMenuItem, "overlapToolStripMenuItem");
            this.overlapToolStripMenuItem.Click += new System.EventHandler(this.overlapToolStripMenuItem2_Click);
            // 
            // analysisOfIVToolStripMenuItem
            // 
            this.analysisOfIVToolStripMenuItem.Name = "analysisOfIVToolStripMenuItem";
            resources.ApplyResources(this.analysisOfIVToolStripMenuItem, "analysisOfIVToolStripMenuItem");
            this.analysisOfIVToolStripMenuItem.Click += new System.EventHandler(this.analysisOfIVToolStripMenuItem_Click);
            // 
            // analysisOfLifeToolStripMenuItem
            // 
            this.analysisOfLifeToolStripMenuItem.Name = "analysisOfLifeToolStripMenuItem";
            resources.ApplyResources(this.analysisOfLifeToolStripMenuItem, "analysisOfLifeToolStripMenuItem");
            this.analysisOfLifeToolStripMenuItem.Click += new System.EventHandler(this.analysisOfLifeToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allPaneSettingsToolStripMenuItem,
            this.graphSettingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
            // 
            // allPaneSettingsToolStripMenuItem
            // 
            this.allPaneSettingsToolStripMenuItem.Name = "allPaneSettingsToolStripMenuItem";
            resources.ApplyResources(this.allPaneSettingsToolStripMenuItem, "allPaneSettingsToolStripMenuItem");
            this.allPaneSettingsToolStripMenuItem.Click += new System.EventHandler(this.allPaneSettingsToolStripMenuItem_Click);
            // 
            // graphSettingsToolStripMenuItem
            // 
            this.graphSettingsToolStripMenuItem.Name = "graphSettingsToolStripMenuItem";
            resources.ApplyResources(this.graphSettingsToolStripMenuItem, "graphSettingsToolStripMenuItem");
            this.graphSettingsToolStripMenuItem.Click += new System.EventHandler(this.graphSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripProgressBar,
            this.stripLabelStatus,
            this.stripLabelMemory});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // stripProgressBar
            // 
            this.stripProgressBar.Name = "stripProgressBar";
            resources.ApplyResources(this.stripProgressBar, "stripProgressBar");
            // 
            // stripLabelStatus
            // 
            resources.ApplyResources(this.stripLabelStatus, "stripLabelStatus");
            this.stripLabelStatus.Name = "stripLabelStatus";
            // 
            // stripLabelMemory
            // 
            resources.ApplyResources(this.stripLabelMemory, "stripLabelMemory");
            this.stripLabelMemory.Name = "stripLabelMemory";
            this.stripLabelMemory.Spring = true;
            // 
            // splitAllPaneAndOther
            // 
            resources.ApplyResources(this.splitAllPaneAndOther, "splitAllPaneAndOther");
            this.splitAllPaneAndOther.Name = "splitAllPaneAndOther";
            // 
            // splitAllPaneAndOther.Panel1
            // 
            this.splitAllPaneAndOther.Panel1.Controls.Add(this.uAllPane);
            // 
            // splitAllPaneAndOther.Panel2
            // 
            this.splitAllPaneAndOther.Panel2.Controls.Add(this.splitTreePaneAndOther);
            // 
            // uAllPane
            // 
            this.uAllPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.uAllPane, "uAllPane");
            this.uAllPane.Name = "uAllPane";
            // 
            // splitTreePaneAndOther
            // 
            resources.ApplyResources(this.splitTreePaneAndOther, "splitTreePaneAndOther");
            this.splitTreePaneAndOther.Name = "splitTreePaneAndOther";
            // 
            // splitTreePaneAndOther.Panel1
            // 
            this.splitTreePaneAndOther.Panel1.Controls.Add(this.uSettingDisplayPane);
            // 
            // splitTreePaneAndOther.Panel2
            // 
            this.splitTreePaneAndOther.Panel2.Controls.Add(this.uProfilePane);
            // 
            // uSettingDisplayPane
            // 
            resources.ApplyResources(this.uSettingDisplayPane, "uSettingDisplayPane");
            this.uSettingDisplayPane.Name = "uSettingDisplayPane";
            // 
            // uProfilePane
            // 
            resources.ApplyResources(this.uProfilePane, "uProfilePane");
            this.uProfilePane.Name = "uProfilePane";
            // 
            // openSET
            // 
            this.openSET.FileName = "*.SET2";
            resources.ApplyResources(this.openSET, "openSET");
            // 
            // saveSET
            // 
            this.saveSET.FileName = "*.SET2";
            resources.ApplyResources(this.saveSET, "saveSET");
            // 
            // FMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitAllPaneAndOther);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FMain";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitAllPaneAndOther.Panel1.ResumeLayout(false);
            this.splitAllPaneAndOther.Panel2.ResumeLayout(false);
            this.splitAllPaneAndOther.ResumeLayout(false);
            this.splitTreePaneAndOther.Panel1.ResumeLayout(false);
            this.splitTreePaneAndOther.Panel2.ResumeLayout(false);
            this.splitTreePaneAndOther.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openBPCL3;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem resentFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem overlapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analysisOfLifeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allPaneSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar stripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel stripLabelStatus;
        private System.Windows.Forms.ToolStripStatusLabel stripLabelMemory;
        private BxGraphViewer2.Gui.Main.AllPane.UAllPane uAllPane;
        private BxGraphViewer2.Gui.Main.GraphPane.UGraphPane uProfilePane;
        private System.Windows.Forms.SplitContainer splitAllPaneAndOther;
        private System.Windows.Forms.SplitContainer splitTreePaneAndOther;
        private System.Windows.Forms.ToolStripMenuItem analysisOfIVToolStripMenuItem;
        private BxGraphViewer2.Gui.Main.TreePane.USettingDisplayPane uSettingDisplayPane;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openSET;
        private System.Windows.Forms.SaveFileDialog saveSET;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
