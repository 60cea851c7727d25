namespace BxTestExec
{
    partial class FormHardProtect2
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHardProtect2));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button1 = new System.Windows.Forms.Button();
            this.gridHardProtectFrame = new System.Windows.Forms.DataGridView();
            this.SelectCh = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rang = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripHprotect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAllCheckHprotect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAllUnCheckHprotect = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSet = new System.Windows.Forms.Button();
            this.panelHprotectChBase = new System.Windows.Forms.Panel();
            this.panelHprotectTextBase = new System.Windows.Forms.Panel();
            this.groupBoxHprotextForm = new System.Windows.Forms.GroupBox();
            this.HardProtectTextContent = new System.Windows.Forms.TextBox();
            this.panelHprotectOkButtonBase = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridHardProtectFrame)).BeginInit();
            this.contextMenuStripHprotect.SuspendLayout();
            this.panelHprotectChBase.SuspendLayout();
            this.panelHprotectTextBase.SuspendLayout();
            this.groupBoxHprotextForm.SuspendLayout();
            this.panelHprotectOkButtonBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // gridHardProtectFrame
            // 
            this.gridHardProtectFrame.AllowUserToAddRows = false;
            this.gridHardProtectFrame.AllowUserToDeleteRows = false;
            this.gridHardProtectFrame.AllowUserToResizeRows = false;
            this.gridHardProtectFrame.BackgroundColor = System.Drawing.Color.White;
            this.gridHardProtectFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridHardProtectFrame.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridHardProtectFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridHardProtectFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectCh,
            this.Ch,
            this.Column2,
            this.Column3,
            this.Rang});
            this.gridHardProtectFrame.ContextMenuStrip = this.contextMenuStripHprotect;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridHardProtectFrame.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridHardProtectFrame, "gridHardProtectFrame");
            this.gridHardProtectFrame.MultiSelect = false;
            this.gridHardProtectFrame.Name = "gridHardProtectFrame";
            this.gridHardProtectFrame.RowHeadersVisible = false;
            this.gridHardProtectFrame.RowTemplate.Height = 21;
            this.gridHardProtectFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridHardProtectFrame.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridHardProtectFrame_CellValueChanged_1);
            this.gridHardProtectFrame.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridHardProtectFrame_CurrentCellDirtyStateChanged);
            // 
            // SelectCh
            // 
            resources.ApplyResources(this.SelectCh, "SelectCh");
            this.SelectCh.Name = "SelectCh";
            // 
            // Ch
            // 
            resources.ApplyResources(this.Ch, "Ch");
            this.Ch.Name = "Ch";
            this.Ch.ReadOnly = true;
            this.Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            dataGridViewCellStyle4.Format = "N1";
            dataGridViewCellStyle4.NullValue = null;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Rang
            // 
            resources.ApplyResources(this.Rang, "Rang");
            this.Rang.Name = "Rang";
            this.Rang.ReadOnly = true;
            this.Rang.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripHprotect
            // 
            this.contextMenuStripHprotect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAllCheckHprotect,
            this.toolStripMenuAllUnCheckHprotect});
            this.contextMenuStripHprotect.Name = "contextMenuStripHprotect";
            resources.ApplyResources(this.contextMenuStripHprotect, "contextMenuStripHprotect");
            // 
            // toolStripMenuAllCheckHprotect
            // 
            this.toolStripMenuAllCheckHprotect.Name = "toolStripMenuAllCheckHprotect";
            resources.ApplyResources(this.toolStripMenuAllCheckHprotect, "toolStripMenuAllCheckHprotect");
            this.toolStripMenuAllCheckHprotect.Click += new System.EventHandler(this.toolStripMenuAllCheckHprotect_Click);
            // 
            // toolStripMenuAllUnCheckHprotect
            // 
            this.toolStripMenuAllUnCheckHprotect.Name = "toolStripMenuAllUnCheckHprotect";
            resources.ApplyResources(this.toolStripMenuAllUnCheckHprotect, "toolStripMenuAllUnCheckHprotect");
            this.toolStripMenuAllUnCheckHprotect.Click += new System.EventHandler(this.toolStripMenuAllUnCheckHprotect_Click);
            // 
            // cmdSet
            // 
            resources.ApplyResources(this.cmdSet, "cmdSet");
            this.cmdSet.Name = "cmdSet";
            this.cmdSet.UseVisualStyleBackColor = true;
            this.cmdSet.Click += new System.EventHandler(this.cmdSet_Click);
            // 
            // panelHprotectChBase
            // 
            this.panelHprotectChBase.Controls.Add(this.gridHardProtectFrame);
            this.panelHprotectChBase.Controls.Add(this.panelHprotectTextBase);
            resources.ApplyResources(this.panelHprotectChBase, "panelHprotectChBase");
            this.panelHprotectChBase.Name = "panelHprotectChBase";
            // 
            // panelHprotectTextBase
            // 
            this.panelHprotectTextBase.Controls.Add(this.groupBoxHprotextForm);
            resources.ApplyResources(this.panelHprotectTextBase, "panelHprotectTextBase");
            this.panelHprotectTextBase.Name = "panelHprotectTextBase";
            // 
            // groupBoxHprotextForm
            // 
            this.groupBoxHprotextForm.Controls.Add(this.HardProtectTextContent);
            resources.ApplyResources(this.groupBoxHprotextForm, "groupBoxHprotextForm");
            this.groupBoxHprotextForm.Name = "groupBoxHprotextForm";
            this.groupBoxHprotextForm.TabStop = false;
            // 
            // HardProtectTextContent
            // 
            this.HardProtectTextContent.BackColor = System.Drawing.SystemColors.Control;
            this.HardProtectTextContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HardProtectTextContent.Cursor = System.Windows.Forms.Cursors.No;
            resources.ApplyResources(this.HardProtectTextContent, "HardProtectTextContent");
            this.HardProtectTextContent.Name = "HardProtectTextContent";
            this.HardProtectTextContent.ReadOnly = true;
            this.HardProtectTextContent.TabStop = false;
            // 
            // panelHprotectOkButtonBase
            // 
            this.panelHprotectOkButtonBase.Controls.Add(this.cmdSet);
            this.panelHprotectOkButtonBase.Controls.Add(this.button1);
            resources.ApplyResources(this.panelHprotectOkButtonBase, "panelHprotectOkButtonBase");
            this.panelHprotectOkButtonBase.Name = "panelHprotectOkButtonBase";
            // 
            // FormHardProtect2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelHprotectChBase);
            this.Controls.Add(this.panelHprotectOkButtonBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHardProtect2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormHardProtect2_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridHardProtectFrame)).EndInit();
            this.contextMenuStripHprotect.ResumeLayout(false);
            this.panelHprotectChBase.ResumeLayout(false);
            this.panelHprotectTextBase.ResumeLayout(false);
            this.groupBoxHprotextForm.ResumeLayout(false);
            this.groupBoxHprotextForm.PerformLayout();
            this.panelHprotectOkButtonBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView gridHardProtectFrame;
        private System.Windows.Forms.Button cmdSet;
        private System.Windows.Forms.Panel panelHprotectChBase;
        private System.Windows.Forms.Panel panelHprotectTextBase;
        private System.Windows.Forms.GroupBox groupBoxHprotextForm;
        private System.Windows.Forms.Panel panelHprotectOkButtonBase;
        private System.Windows.Forms.TextBox HardProtectTextContent;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHprotect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllCheckHprotect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllUnCheckHprotect;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectCh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rang;
    }
}
