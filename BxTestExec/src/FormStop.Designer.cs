namespace BxTestExec
{
    partial class FormStop
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。コード エディターでこのメソッドの内容を 
        /// 変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStop));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelStopOkButtonBase = new System.Windows.Forms.Panel();
            this.StopButtonOK = new System.Windows.Forms.Button();
            this.imageListStop16 = new System.Windows.Forms.ImageList(this.components);
            this.StopbuttonCancel = new System.Windows.Forms.Button();
            this.panelStopChBase = new System.Windows.Forms.Panel();
            this.gridStopFrame = new System.Windows.Forms.DataGridView();
            this.contextMenuStopForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAllChStopNow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllChStopProfileEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllChUnCheckStop = new System.Windows.Forms.ToolStripMenuItem();
            this.panelStopTextBase = new System.Windows.Forms.Panel();
            this.groupBoxStopForm = new System.Windows.Forms.GroupBox();
            this.StopTextContent = new System.Windows.Forms.TextBox();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panelStopOkButtonBase.SuspendLayout();
            this.panelStopChBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStopFrame)).BeginInit();
            this.contextMenuStopForm.SuspendLayout();
            this.panelStopTextBase.SuspendLayout();
            this.groupBoxStopForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStopOkButtonBase
            // 
            this.panelStopOkButtonBase.AccessibleDescription = null;
            this.panelStopOkButtonBase.AccessibleName = null;
            resources.ApplyResources(this.panelStopOkButtonBase, "panelStopOkButtonBase");
            this.panelStopOkButtonBase.BackgroundImage = null;
            this.panelStopOkButtonBase.Controls.Add(this.StopButtonOK);
            this.panelStopOkButtonBase.Controls.Add(this.StopbuttonCancel);
            this.panelStopOkButtonBase.Font = null;
            this.panelStopOkButtonBase.Name = "panelStopOkButtonBase";
            // 
            // StopButtonOK
            // 
            this.StopButtonOK.AccessibleDescription = null;
            this.StopButtonOK.AccessibleName = null;
            resources.ApplyResources(this.StopButtonOK, "StopButtonOK");
            this.StopButtonOK.BackColor = System.Drawing.SystemColors.Control;
            this.StopButtonOK.BackgroundImage = null;
            this.StopButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.StopButtonOK.Font = null;
            this.StopButtonOK.ImageList = this.imageListStop16;
            this.StopButtonOK.Name = "StopButtonOK";
            this.StopButtonOK.UseVisualStyleBackColor = true;
            this.StopButtonOK.Click += new System.EventHandler(this.StopButtonOK_Click);
            // 
            // imageListStop16
            // 
            this.imageListStop16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStop16.ImageStream")));
            this.imageListStop16.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListStop16.Images.SetKeyName(0, "TestStop.bmp");
            // 
            // StopbuttonCancel
            // 
            this.StopbuttonCancel.AccessibleDescription = null;
            this.StopbuttonCancel.AccessibleName = null;
            resources.ApplyResources(this.StopbuttonCancel, "StopbuttonCancel");
            this.StopbuttonCancel.BackgroundImage = null;
            this.StopbuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.StopbuttonCancel.Font = null;
            this.StopbuttonCancel.Name = "StopbuttonCancel";
            this.StopbuttonCancel.UseVisualStyleBackColor = true;
            this.StopbuttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panelStopChBase
            // 
            this.panelStopChBase.AccessibleDescription = null;
            this.panelStopChBase.AccessibleName = null;
            resources.ApplyResources(this.panelStopChBase, "panelStopChBase");
            this.panelStopChBase.BackgroundImage = null;
            this.panelStopChBase.Controls.Add(this.gridStopFrame);
            this.panelStopChBase.Controls.Add(this.panelStopTextBase);
            this.panelStopChBase.Font = null;
            this.panelStopChBase.Name = "panelStopChBase";
            // 
            // gridStopFrame
            // 
            this.gridStopFrame.AccessibleDescription = null;
            this.gridStopFrame.AccessibleName = null;
            this.gridStopFrame.AllowUserToAddRows = false;
            this.gridStopFrame.AllowUserToDeleteRows = false;
            this.gridStopFrame.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridStopFrame, "gridStopFrame");
            this.gridStopFrame.BackgroundColor = System.Drawing.Color.White;
            this.gridStopFrame.BackgroundImage = null;
            this.gridStopFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridStopFrame.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridStopFrame.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridStopFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridStopFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column4,
            this.Column7,
            this.Column6,
            this.Column2});
            this.gridStopFrame.ContextMenuStrip = this.contextMenuStopForm;
            this.gridStopFrame.Font = null;
            this.gridStopFrame.MultiSelect = false;
            this.gridStopFrame.Name = "gridStopFrame";
            this.gridStopFrame.RowHeadersVisible = false;
            this.gridStopFrame.RowTemplate.Height = 21;
            this.gridStopFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridStopFrame.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridStopFrame_CellValueChanged);
            this.gridStopFrame.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridStopFrame_CellEnter);
            this.gridStopFrame.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridStopFrame_CellContentClick);
            // 
            // contextMenuStopForm
            // 
            this.contextMenuStopForm.AccessibleDescription = null;
            this.contextMenuStopForm.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStopForm, "contextMenuStopForm");
            this.contextMenuStopForm.BackgroundImage = null;
            this.contextMenuStopForm.Font = null;
            this.contextMenuStopForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAllChStopNow,
            this.toolStripMenuAllChStopProfileEnd,
            this.toolStripMenuAllChUnCheckStop});
            this.contextMenuStopForm.Name = "contextMenuStopForm";
            // 
            // toolStripMenuAllChStopNow
            // 
            this.toolStripMenuAllChStopNow.AccessibleDescription = null;
            this.toolStripMenuAllChStopNow.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllChStopNow, "toolStripMenuAllChStopNow");
            this.toolStripMenuAllChStopNow.BackgroundImage = null;
            this.toolStripMenuAllChStopNow.Name = "toolStripMenuAllChStopNow";
            this.toolStripMenuAllChStopNow.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllChStopNow.Click += new System.EventHandler(this.toolStripMenuAllChStopNow_Click);
            // 
            // toolStripMenuAllChStopProfileEnd
            // 
            this.toolStripMenuAllChStopProfileEnd.AccessibleDescription = null;
            this.toolStripMenuAllChStopProfileEnd.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllChStopProfileEnd, "toolStripMenuAllChStopProfileEnd");
            this.toolStripMenuAllChStopProfileEnd.BackgroundImage = null;
            this.toolStripMenuAllChStopProfileEnd.Name = "toolStripMenuAllChStopProfileEnd";
            this.toolStripMenuAllChStopProfileEnd.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllChStopProfileEnd.Click += new System.EventHandler(this.toolStripMenuAllChStopProfileEnd_Click);
            // 
            // toolStripMenuAllChUnCheckStop
            // 
            this.toolStripMenuAllChUnCheckStop.AccessibleDescription = null;
            this.toolStripMenuAllChUnCheckStop.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuAllChUnCheckStop, "toolStripMenuAllChUnCheckStop");
            this.toolStripMenuAllChUnCheckStop.BackgroundImage = null;
            this.toolStripMenuAllChUnCheckStop.Name = "toolStripMenuAllChUnCheckStop";
            this.toolStripMenuAllChUnCheckStop.ShortcutKeyDisplayString = null;
            this.toolStripMenuAllChUnCheckStop.Click += new System.EventHandler(this.toolStripMenuAllChUnCheck_Click);
            // 
            // panelStopTextBase
            // 
            this.panelStopTextBase.AccessibleDescription = null;
            this.panelStopTextBase.AccessibleName = null;
            resources.ApplyResources(this.panelStopTextBase, "panelStopTextBase");
            this.panelStopTextBase.BackgroundImage = null;
            this.panelStopTextBase.Controls.Add(this.groupBoxStopForm);
            this.panelStopTextBase.Font = null;
            this.panelStopTextBase.Name = "panelStopTextBase";
            // 
            // groupBoxStopForm
            // 
            this.groupBoxStopForm.AccessibleDescription = null;
            this.groupBoxStopForm.AccessibleName = null;
            resources.ApplyResources(this.groupBoxStopForm, "groupBoxStopForm");
            this.groupBoxStopForm.BackgroundImage = null;
            this.groupBoxStopForm.Controls.Add(this.StopTextContent);
            this.groupBoxStopForm.Font = null;
            this.groupBoxStopForm.Name = "groupBoxStopForm";
            this.groupBoxStopForm.TabStop = false;
            // 
            // StopTextContent
            // 
            this.StopTextContent.AccessibleDescription = null;
            this.StopTextContent.AccessibleName = null;
            resources.ApplyResources(this.StopTextContent, "StopTextContent");
            this.StopTextContent.BackColor = System.Drawing.SystemColors.Control;
            this.StopTextContent.BackgroundImage = null;
            this.StopTextContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StopTextContent.Cursor = System.Windows.Forms.Cursors.No;
            this.StopTextContent.Font = null;
            this.StopTextContent.Name = "StopTextContent";
            this.StopTextContent.ReadOnly = true;
            this.StopTextContent.TabStop = false;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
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
            "StopNow",
            "AfterProfile"});
            this.Column2.Name = "Column2";
            // 
            // FormStop
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.StopbuttonCancel;
            this.Controls.Add(this.panelStopChBase);
            this.Controls.Add(this.panelStopOkButtonBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStop";
            this.panelStopOkButtonBase.ResumeLayout(false);
            this.panelStopChBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStopFrame)).EndInit();
            this.contextMenuStopForm.ResumeLayout(false);
            this.panelStopTextBase.ResumeLayout(false);
            this.groupBoxStopForm.ResumeLayout(false);
            this.groupBoxStopForm.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelStopOkButtonBase;
        private System.Windows.Forms.Button StopButtonOK;
        private System.Windows.Forms.Button StopbuttonCancel;
        private System.Windows.Forms.Panel panelStopChBase;
        public System.Windows.Forms.DataGridView gridStopFrame;
        private System.Windows.Forms.Panel panelStopTextBase;
        private System.Windows.Forms.TextBox StopTextContent;
        private System.Windows.Forms.ImageList imageListStop16;
        private System.Windows.Forms.ContextMenuStrip contextMenuStopForm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChStopNow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChStopProfileEnd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChUnCheckStop;
        private System.Windows.Forms.GroupBox groupBoxStopForm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
    }
}
