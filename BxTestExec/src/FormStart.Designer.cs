namespace BxTestExec
{
    partial class FormStart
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStart));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelStartChBase = new System.Windows.Forms.Panel();
            this.gridStartFrame = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuStartForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAllChCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllChUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCopytoAllCh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.testConditionEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelStartSelectBtnBase = new System.Windows.Forms.Panel();
            this.groupBoxStartForm = new System.Windows.Forms.GroupBox();
            this.StartTextContent = new System.Windows.Forms.TextBox();
            this.image16 = new System.Windows.Forms.ImageList(this.components);
            this.StartbuttonCancel = new System.Windows.Forms.Button();
            this.panelStartOkButtonBase = new System.Windows.Forms.Panel();
            this.StartbuttonCondFlag = new System.Windows.Forms.Button();
            this.imageFlag = new System.Windows.Forms.ImageList(this.components);
            this.StartbuttonOK = new System.Windows.Forms.Button();
            this.openProject = new System.Windows.Forms.OpenFileDialog();
            this.panelStartChBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStartFrame)).BeginInit();
            this.contextMenuStartForm.SuspendLayout();
            this.panelStartSelectBtnBase.SuspendLayout();
            this.groupBoxStartForm.SuspendLayout();
            this.panelStartOkButtonBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStartChBase
            // 
            this.panelStartChBase.AccessibleDescription = null;
            this.panelStartChBase.AccessibleName = null;
            resources.ApplyResources(this.panelStartChBase, "panelStartChBase");
            this.panelStartChBase.BackgroundImage = null;
            this.panelStartChBase.Controls.Add(this.gridStartFrame);
            this.panelStartChBase.Controls.Add(this.panelStartSelectBtnBase);
            this.panelStartChBase.Font = null;
            this.panelStartChBase.Name = "panelStartChBase";
            // 
            // gridStartFrame
            // 
            this.gridStartFrame.AccessibleDescription = null;
            this.gridStartFrame.AccessibleName = null;
            this.gridStartFrame.AllowUserToAddRows = false;
            this.gridStartFrame.AllowUserToDeleteRows = false;
            this.gridStartFrame.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridStartFrame, "gridStartFrame");
            this.gridStartFrame.BackgroundColor = System.Drawing.Color.White;
            this.gridStartFrame.BackgroundImage = null;
            this.gridStartFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridStartFrame.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridStartFrame.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridStartFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridStartFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4,
            this.Column7,
            this.Column1,
            this.Column6,
            this.Column2,
            this.Column5});
            this.gridStartFrame.ContextMenuStrip = this.contextMenuStartForm;
            this.gridStartFrame.Font = null;
            this.gridStartFrame.MultiSelect = false;
            this.gridStartFrame.Name = "gridStartFrame";
            this.gridStartFrame.RowHeadersVisible = false;
            this.gridStartFrame.RowTemplate.Height = 21;
            this.gridStartFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridStartFrame.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFrame_CellValueChanged);
            this.gridStartFrame.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridStartFrame_CellEndEdit);
            this.gridStartFrame.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridStartFrame_EditingControlShowing);
            this.gridStartFrame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridFrame_KeyDown);
            this.gridStartFrame.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFrame_CellEnter);
            this.gridStartFrame.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFrame_CellContentClick);
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            // 
            // Column1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.Text = "参照";
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Items.AddRange(new object[] {
            "X",
            "Y",
            "Z"});
            this.Column2.Name = "Column2";
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            // 
            // contextMenuStartForm
            // 
            this.contextMenuStartForm.AccessibleDescription = null;
            this.contextMenuStartForm.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStartForm, "contextMenuStartForm");
            this.contextMenuStartForm.BackgroundImage = null;
            this.contextMenuStartForm.Font = null;
            this.contextMenuStartForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAllChCheck,
            this.toolStripMenuAllChUnCheck,
            this.toolStripMenuCopytoAllCh,
            this.toolStripSeparator1,
            this.testConditionEditorToolStripMenuItem});
            this.contextMenuStartForm.Name = "contextMenuStartForm";
            // 
            // toolStripMenuAllChCheck
            // 
            this.toolStripMenuAllChCheck.AccessibleDescription = null;
            this.toolStripMenuAllChCheck.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllChCheck, "toolStripMenuAllChCheck");
            this.toolStripMenuAllChCheck.BackgroundImage = null;
            this.toolStripMenuAllChCheck.Name = "toolStripMenuAllChCheck";
            this.toolStripMenuAllChCheck.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllChCheck.Click += new System.EventHandler(this.toolStripMenuAllChCheck_Click);
            // 
            // toolStripMenuAllChUnCheck
            // 
            this.toolStripMenuAllChUnCheck.AccessibleDescription = null;
            this.toolStripMenuAllChUnCheck.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllChUnCheck, "toolStripMenuAllChUnCheck");
            this.toolStripMenuAllChUnCheck.BackgroundImage = null;
            this.toolStripMenuAllChUnCheck.Name = "toolStripMenuAllChUnCheck";
            this.toolStripMenuAllChUnCheck.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllChUnCheck.Click += new System.EventHandler(this.toolStripMenuAllChUnCheck_Click);
            // 
            // toolStripMenuCopytoAllCh
            // 
            this.toolStripMenuCopytoAllCh.AccessibleDescription = null;
            this.toolStripMenuCopytoAllCh.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuCopytoAllCh, "toolStripMenuCopytoAllCh");
            this.toolStripMenuCopytoAllCh.BackgroundImage = null;
            this.toolStripMenuCopytoAllCh.Name = "toolStripMenuCopytoAllCh";
            this.toolStripMenuCopytoAllCh.ShortcutKeyDisplayString = null;
            this.toolStripMenuCopytoAllCh.Click += new System.EventHandler(this.toolStripMenuCopytoAllCh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // testConditionEditorToolStripMenuItem
            // 
            this.testConditionEditorToolStripMenuItem.AccessibleDescription = null;
            this.testConditionEditorToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.testConditionEditorToolStripMenuItem, "testConditionEditorToolStripMenuItem");
            this.testConditionEditorToolStripMenuItem.BackgroundImage = null;
            this.testConditionEditorToolStripMenuItem.Name = "testConditionEditorToolStripMenuItem";
            this.testConditionEditorToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.testConditionEditorToolStripMenuItem.Click += new System.EventHandler(this.testConditionEditorToolStripMenuItem_Click);
            // 
            // panelStartSelectBtnBase
            // 
            this.panelStartSelectBtnBase.AccessibleDescription = null;
            this.panelStartSelectBtnBase.AccessibleName = null;
            resources.ApplyResources(this.panelStartSelectBtnBase, "panelStartSelectBtnBase");
            this.panelStartSelectBtnBase.BackgroundImage = null;
            this.panelStartSelectBtnBase.Controls.Add(this.groupBoxStartForm);
            this.panelStartSelectBtnBase.Font = null;
            this.panelStartSelectBtnBase.Name = "panelStartSelectBtnBase";
            // 
            // groupBoxStartForm
            // 
            this.groupBoxStartForm.AccessibleDescription = null;
            this.groupBoxStartForm.AccessibleName = null;
            resources.ApplyResources(this.groupBoxStartForm, "groupBoxStartForm");
            this.groupBoxStartForm.BackgroundImage = null;
            this.groupBoxStartForm.Controls.Add(this.StartTextContent);
            this.groupBoxStartForm.Font = null;
            this.groupBoxStartForm.Name = "groupBoxStartForm";
            this.groupBoxStartForm.TabStop = false;
            // 
            // StartTextContent
            // 
            this.StartTextContent.AccessibleDescription = null;
            this.StartTextContent.AccessibleName = null;
            resources.ApplyResources(this.StartTextContent, "StartTextContent");
            this.StartTextContent.BackColor = System.Drawing.SystemColors.Control;
            this.StartTextContent.BackgroundImage = null;
            this.StartTextContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StartTextContent.Cursor = System.Windows.Forms.Cursors.No;
            this.StartTextContent.Font = null;
            this.StartTextContent.Name = "StartTextContent";
            this.StartTextContent.ReadOnly = true;
            this.StartTextContent.TabStop = false;
            // 
            // image16
            // 
            this.image16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("image16.ImageStream")));
            this.image16.TransparentColor = System.Drawing.Color.Magenta;
            this.image16.Images.SetKeyName(0, "TestStart.bmp");
            this.image16.Images.SetKeyName(1, "CheckOn2.bmp");
            this.image16.Images.SetKeyName(2, "TestStart.bmp");
            // 
            // StartbuttonCancel
            // 
            this.StartbuttonCancel.AccessibleDescription = null;
            this.StartbuttonCancel.AccessibleName = null;
            resources.ApplyResources(this.StartbuttonCancel, "StartbuttonCancel");
            this.StartbuttonCancel.BackgroundImage = null;
            this.StartbuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.StartbuttonCancel.Font = null;
            this.StartbuttonCancel.Name = "StartbuttonCancel";
            this.StartbuttonCancel.UseVisualStyleBackColor = true;
            this.StartbuttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panelStartOkButtonBase
            // 
            this.panelStartOkButtonBase.AccessibleDescription = null;
            this.panelStartOkButtonBase.AccessibleName = null;
            resources.ApplyResources(this.panelStartOkButtonBase, "panelStartOkButtonBase");
            this.panelStartOkButtonBase.BackgroundImage = null;
            this.panelStartOkButtonBase.Controls.Add(this.StartbuttonCondFlag);
            this.panelStartOkButtonBase.Controls.Add(this.StartbuttonOK);
            this.panelStartOkButtonBase.Controls.Add(this.StartbuttonCancel);
            this.panelStartOkButtonBase.Font = null;
            this.panelStartOkButtonBase.Name = "panelStartOkButtonBase";
            // 
            // StartbuttonCondFlag
            // 
            this.StartbuttonCondFlag.AccessibleDescription = null;
            this.StartbuttonCondFlag.AccessibleName = null;
            resources.ApplyResources(this.StartbuttonCondFlag, "StartbuttonCondFlag");
            this.StartbuttonCondFlag.BackgroundImage = null;
            this.StartbuttonCondFlag.Font = null;
            this.StartbuttonCondFlag.ImageList = this.imageFlag;
            this.StartbuttonCondFlag.Name = "StartbuttonCondFlag";
            this.StartbuttonCondFlag.UseVisualStyleBackColor = true;
            this.StartbuttonCondFlag.Click += new System.EventHandler(this.buttonCondFlag_Click);
            // 
            // imageFlag
            // 
            this.imageFlag.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageFlag.ImageStream")));
            this.imageFlag.TransparentColor = System.Drawing.Color.Magenta;
            this.imageFlag.Images.SetKeyName(0, "Magenta.bmp");
            this.imageFlag.Images.SetKeyName(1, "FlagBlue.bmp");
            // 
            // StartbuttonOK
            // 
            this.StartbuttonOK.AccessibleDescription = null;
            this.StartbuttonOK.AccessibleName = null;
            resources.ApplyResources(this.StartbuttonOK, "StartbuttonOK");
            this.StartbuttonOK.BackgroundImage = null;
            this.StartbuttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.StartbuttonOK.Font = null;
            this.StartbuttonOK.ImageList = this.image16;
            this.StartbuttonOK.Name = "StartbuttonOK";
            this.StartbuttonOK.UseVisualStyleBackColor = true;
            this.StartbuttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // openProject
            // 
            this.openProject.DefaultExt = "xml";
            resources.ApplyResources(this.openProject, "openProject");
            // 
            // FormStart
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.StartbuttonCancel;
            this.Controls.Add(this.panelStartChBase);
            this.Controls.Add(this.panelStartOkButtonBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStart";
            this.Load += new System.EventHandler(this.FormStart_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStart_FormClosing);
            this.panelStartChBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStartFrame)).EndInit();
            this.contextMenuStartForm.ResumeLayout(false);
            this.panelStartSelectBtnBase.ResumeLayout(false);
            this.groupBoxStartForm.ResumeLayout(false);
            this.groupBoxStartForm.PerformLayout();
            this.panelStartOkButtonBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelStartChBase;
        private System.Windows.Forms.ImageList image16;
        public System.Windows.Forms.DataGridView gridStartFrame;
        private System.Windows.Forms.Panel panelStartSelectBtnBase;
        private System.Windows.Forms.Button StartbuttonCancel;
        private System.Windows.Forms.Button StartbuttonOK;
        private System.Windows.Forms.Panel panelStartOkButtonBase;
        public System.Windows.Forms.TextBox StartTextContent;
        private System.Windows.Forms.OpenFileDialog openProject;
        public System.Windows.Forms.ImageList imageFlag;
        public System.Windows.Forms.Button StartbuttonCondFlag;
        private System.Windows.Forms.ContextMenuStrip contextMenuStartForm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChUnCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCopytoAllCh;
        private System.Windows.Forms.GroupBox groupBoxStartForm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewButtonColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
        private System.Windows.Forms.DataGridViewImageColumn Column5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem testConditionEditorToolStripMenuItem;
    }
}
