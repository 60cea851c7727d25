namespace BxTestExec
{
    partial class FormRecovery
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は True を指定し、その他の場合は False を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecovery));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.RecoverybuttonCancel = new System.Windows.Forms.Button();
            this.RecoveryTextContent = new System.Windows.Forms.TextBox();
            this.panelRecoveryChBase = new System.Windows.Forms.Panel();
            this.gridRecoveryFrame = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuRecoverForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAllChCheckRecover = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllChUnCheckRecover = new System.Windows.Forms.ToolStripMenuItem();
            this.panelRecoverySelectBtnBase = new System.Windows.Forms.Panel();
            this.groupBoxRecoveryForm = new System.Windows.Forms.GroupBox();
            this.image16 = new System.Windows.Forms.ImageList(this.components);
            this.RecoverybuttonCondFlag = new System.Windows.Forms.Button();
            this.imageFlag = new System.Windows.Forms.ImageList(this.components);
            this.panelRecoveryOkButtonBase = new System.Windows.Forms.Panel();
            this.RecoverybuttonOK = new System.Windows.Forms.Button();
            this.openProject = new System.Windows.Forms.OpenFileDialog();
            this.panelRecoveryChBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRecoveryFrame)).BeginInit();
            this.contextMenuRecoverForm.SuspendLayout();
            this.panelRecoverySelectBtnBase.SuspendLayout();
            this.groupBoxRecoveryForm.SuspendLayout();
            this.panelRecoveryOkButtonBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // RecoverybuttonCancel
            // 
            this.RecoverybuttonCancel.AccessibleDescription = null;
            this.RecoverybuttonCancel.AccessibleName = null;
            resources.ApplyResources(this.RecoverybuttonCancel, "RecoverybuttonCancel");
            this.RecoverybuttonCancel.BackgroundImage = null;
            this.RecoverybuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.RecoverybuttonCancel.Font = null;
            this.RecoverybuttonCancel.Name = "RecoverybuttonCancel";
            this.RecoverybuttonCancel.UseVisualStyleBackColor = true;
            this.RecoverybuttonCancel.Click += new System.EventHandler(this.RecoverybuttonCancel_Click);
            // 
            // RecoveryTextContent
            // 
            this.RecoveryTextContent.AccessibleDescription = null;
            this.RecoveryTextContent.AccessibleName = null;
            resources.ApplyResources(this.RecoveryTextContent, "RecoveryTextContent");
            this.RecoveryTextContent.BackColor = System.Drawing.SystemColors.Control;
            this.RecoveryTextContent.BackgroundImage = null;
            this.RecoveryTextContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RecoveryTextContent.Cursor = System.Windows.Forms.Cursors.No;
            this.RecoveryTextContent.Font = null;
            this.RecoveryTextContent.Name = "RecoveryTextContent";
            this.RecoveryTextContent.ReadOnly = true;
            this.RecoveryTextContent.TabStop = false;
            // 
            // panelRecoveryChBase
            // 
            this.panelRecoveryChBase.AccessibleDescription = null;
            this.panelRecoveryChBase.AccessibleName = null;
            resources.ApplyResources(this.panelRecoveryChBase, "panelRecoveryChBase");
            this.panelRecoveryChBase.BackgroundImage = null;
            this.panelRecoveryChBase.Controls.Add(this.gridRecoveryFrame);
            this.panelRecoveryChBase.Controls.Add(this.panelRecoverySelectBtnBase);
            this.panelRecoveryChBase.Font = null;
            this.panelRecoveryChBase.Name = "panelRecoveryChBase";
            // 
            // gridRecoveryFrame
            // 
            this.gridRecoveryFrame.AccessibleDescription = null;
            this.gridRecoveryFrame.AccessibleName = null;
            this.gridRecoveryFrame.AllowUserToAddRows = false;
            this.gridRecoveryFrame.AllowUserToDeleteRows = false;
            this.gridRecoveryFrame.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridRecoveryFrame, "gridRecoveryFrame");
            this.gridRecoveryFrame.BackgroundColor = System.Drawing.Color.White;
            this.gridRecoveryFrame.BackgroundImage = null;
            this.gridRecoveryFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridRecoveryFrame.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridRecoveryFrame.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridRecoveryFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRecoveryFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4,
            this.Column7,
            this.Column1,
            this.Column6,
            this.Column2,
            this.Column5});
            this.gridRecoveryFrame.ContextMenuStrip = this.contextMenuRecoverForm;
            this.gridRecoveryFrame.Font = null;
            this.gridRecoveryFrame.MultiSelect = false;
            this.gridRecoveryFrame.Name = "gridRecoveryFrame";
            this.gridRecoveryFrame.RowHeadersVisible = false;
            this.gridRecoveryFrame.RowTemplate.Height = 21;
            this.gridRecoveryFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRecoveryFrame.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRecoveryFrame_CellValueChanged);
            this.gridRecoveryFrame.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRecoveryFrame_CellEndEdit);
            this.gridRecoveryFrame.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridRecoveryFrame_EditingControlShowing);
            this.gridRecoveryFrame.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRecoveryFrame_CellEnter);
            this.gridRecoveryFrame.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridRecoveryFrame_CellContentClick);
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
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.Column1.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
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
            // contextMenuRecoverForm
            // 
            this.contextMenuRecoverForm.AccessibleDescription = null;
            this.contextMenuRecoverForm.AccessibleName = null;
            resources.ApplyResources(this.contextMenuRecoverForm, "contextMenuRecoverForm");
            this.contextMenuRecoverForm.BackgroundImage = null;
            this.contextMenuRecoverForm.Font = null;
            this.contextMenuRecoverForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAllChCheckRecover,
            this.toolStripMenuAllChUnCheckRecover});
            this.contextMenuRecoverForm.Name = "contextMenuRecoverForm";
            // 
            // toolStripMenuAllChCheckRecover
            // 
            this.toolStripMenuAllChCheckRecover.AccessibleDescription = null;
            this.toolStripMenuAllChCheckRecover.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllChCheckRecover, "toolStripMenuAllChCheckRecover");
            this.toolStripMenuAllChCheckRecover.BackgroundImage = null;
            this.toolStripMenuAllChCheckRecover.Name = "toolStripMenuAllChCheckRecover";
            this.toolStripMenuAllChCheckRecover.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllChCheckRecover.Click += new System.EventHandler(this.toolStripMenuAllChCheckRecover_Click);
            // 
            // toolStripMenuAllChUnCheckRecover
            // 
            this.toolStripMenuAllChUnCheckRecover.AccessibleDescription = null;
            this.toolStripMenuAllChUnCheckRecover.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllChUnCheckRecover, "toolStripMenuAllChUnCheckRecover");
            this.toolStripMenuAllChUnCheckRecover.BackgroundImage = null;
            this.toolStripMenuAllChUnCheckRecover.Name = "toolStripMenuAllChUnCheckRecover";
            this.toolStripMenuAllChUnCheckRecover.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllChUnCheckRecover.Click += new System.EventHandler(this.toolStripMenuAllChUnCheckRecover_Click);
            // 
            // panelRecoverySelectBtnBase
            // 
            this.panelRecoverySelectBtnBase.AccessibleDescription = null;
            this.panelRecoverySelectBtnBase.AccessibleName = null;
            resources.ApplyResources(this.panelRecoverySelectBtnBase, "panelRecoverySelectBtnBase");
            this.panelRecoverySelectBtnBase.BackgroundImage = null;
            this.panelRecoverySelectBtnBase.Controls.Add(this.groupBoxRecoveryForm);
            this.panelRecoverySelectBtnBase.Font = null;
            this.panelRecoverySelectBtnBase.Name = "panelRecoverySelectBtnBase";
            // 
            // groupBoxRecoveryForm
            // 
            this.groupBoxRecoveryForm.AccessibleDescription = null;
            this.groupBoxRecoveryForm.AccessibleName = null;
            resources.ApplyResources(this.groupBoxRecoveryForm, "groupBoxRecoveryForm");
            this.groupBoxRecoveryForm.BackgroundImage = null;
            this.groupBoxRecoveryForm.Controls.Add(this.RecoveryTextContent);
            this.groupBoxRecoveryForm.Font = null;
            this.groupBoxRecoveryForm.Name = "groupBoxRecoveryForm";
            this.groupBoxRecoveryForm.TabStop = false;
            // 
            // image16
            // 
            this.image16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("image16.ImageStream")));
            this.image16.TransparentColor = System.Drawing.Color.Magenta;
            this.image16.Images.SetKeyName(0, "TestStart.bmp");
            this.image16.Images.SetKeyName(1, "CheckOn2.bmp");
            this.image16.Images.SetKeyName(2, "TestStart.bmp");
            // 
            // RecoverybuttonCondFlag
            // 
            this.RecoverybuttonCondFlag.AccessibleDescription = null;
            this.RecoverybuttonCondFlag.AccessibleName = null;
            resources.ApplyResources(this.RecoverybuttonCondFlag, "RecoverybuttonCondFlag");
            this.RecoverybuttonCondFlag.BackgroundImage = null;
            this.RecoverybuttonCondFlag.Font = null;
            this.RecoverybuttonCondFlag.ImageList = this.imageFlag;
            this.RecoverybuttonCondFlag.Name = "RecoverybuttonCondFlag";
            this.RecoverybuttonCondFlag.UseVisualStyleBackColor = true;
            this.RecoverybuttonCondFlag.Click += new System.EventHandler(this.RecoverybuttonCondFlag_Click);
            // 
            // imageFlag
            // 
            this.imageFlag.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageFlag.ImageStream")));
            this.imageFlag.TransparentColor = System.Drawing.Color.Magenta;
            this.imageFlag.Images.SetKeyName(0, "Magenta.bmp");
            this.imageFlag.Images.SetKeyName(1, "FlagBlue.bmp");
            // 
            // panelRecoveryOkButtonBase
            // 
            this.panelRecoveryOkButtonBase.AccessibleDescription = null;
            this.panelRecoveryOkButtonBase.AccessibleName = null;
            resources.ApplyResources(this.panelRecoveryOkButtonBase, "panelRecoveryOkButtonBase");
            this.panelRecoveryOkButtonBase.BackgroundImage = null;
            this.panelRecoveryOkButtonBase.Controls.Add(this.RecoverybuttonCondFlag);
            this.panelRecoveryOkButtonBase.Controls.Add(this.RecoverybuttonOK);
            this.panelRecoveryOkButtonBase.Controls.Add(this.RecoverybuttonCancel);
            this.panelRecoveryOkButtonBase.Font = null;
            this.panelRecoveryOkButtonBase.Name = "panelRecoveryOkButtonBase";
            // 
            // RecoverybuttonOK
            // 
            this.RecoverybuttonOK.AccessibleDescription = null;
            this.RecoverybuttonOK.AccessibleName = null;
            resources.ApplyResources(this.RecoverybuttonOK, "RecoverybuttonOK");
            this.RecoverybuttonOK.BackgroundImage = null;
            this.RecoverybuttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.RecoverybuttonOK.Font = null;
            this.RecoverybuttonOK.ImageList = this.image16;
            this.RecoverybuttonOK.Name = "RecoverybuttonOK";
            this.RecoverybuttonOK.UseVisualStyleBackColor = true;
            this.RecoverybuttonOK.Click += new System.EventHandler(this.RecoverybuttonOK_Click);
            // 
            // openProject
            // 
            resources.ApplyResources(this.openProject, "openProject");
            // 
            // FormRecovery
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.RecoverybuttonCancel;
            this.Controls.Add(this.panelRecoveryChBase);
            this.Controls.Add(this.panelRecoveryOkButtonBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRecovery";
            this.panelRecoveryChBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRecoveryFrame)).EndInit();
            this.contextMenuRecoverForm.ResumeLayout(false);
            this.panelRecoverySelectBtnBase.ResumeLayout(false);
            this.groupBoxRecoveryForm.ResumeLayout(false);
            this.groupBoxRecoveryForm.PerformLayout();
            this.panelRecoveryOkButtonBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button RecoverybuttonCancel;
        private System.Windows.Forms.TextBox RecoveryTextContent;
        private System.Windows.Forms.Panel panelRecoveryChBase;
        public System.Windows.Forms.DataGridView gridRecoveryFrame;
        private System.Windows.Forms.Panel panelRecoverySelectBtnBase; 
        private System.Windows.Forms.ImageList image16;
        public System.Windows.Forms.Button RecoverybuttonCondFlag;
        public System.Windows.Forms.ImageList imageFlag;
        private System.Windows.Forms.Panel panelRecoveryOkButtonBase;
        private System.Windows.Forms.Button RecoverybuttonOK;
        private System.Windows.Forms.OpenFileDialog openProject;
        private System.Windows.Forms.ContextMenuStrip contextMenuRecoverForm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChCheckRecover;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChUnCheckRecover;
        private System.Windows.Forms.GroupBox groupBoxRecoveryForm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewButtonColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
        private System.Windows.Forms.DataGridViewImageColumn Column5;
    }
}
