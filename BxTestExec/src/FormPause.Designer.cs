namespace BxTestExec
{
partial class FormPause {
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows フォーム デザイナで生成されたコード

	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPause));
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		this.gridPauseFrame = new System.Windows.Forms.DataGridView();
		this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
		this.contextMenuPauseForm = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.toolStripMenuAllChPauseNow = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuAllChPause = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuAllChPauseCancel = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuAllChUncheckPause = new System.Windows.Forms.ToolStripMenuItem();
		this.PauseTextContent = new System.Windows.Forms.TextBox();
		this.panelPauseTextBase = new System.Windows.Forms.Panel();
		this.groupBoxPauseForm = new System.Windows.Forms.GroupBox();
		this.imageListPause16 = new System.Windows.Forms.ImageList(this.components);
		this.panelOkButtonBase = new System.Windows.Forms.Panel();
		this.PauseButtonOK = new System.Windows.Forms.Button();
		this.PausebuttonCancel = new System.Windows.Forms.Button();
		this.panelPauseChBase = new System.Windows.Forms.Panel();
		((System.ComponentModel.ISupportInitialize)(this.gridPauseFrame)).BeginInit();
		this.contextMenuPauseForm.SuspendLayout();
		this.panelPauseTextBase.SuspendLayout();
		this.groupBoxPauseForm.SuspendLayout();
		this.panelOkButtonBase.SuspendLayout();
		this.panelPauseChBase.SuspendLayout();
		this.SuspendLayout();
		// 
		// gridPauseFrame
		// 
		this.gridPauseFrame.AccessibleDescription = null;
		this.gridPauseFrame.AccessibleName = null;
		this.gridPauseFrame.AllowUserToAddRows = false;
		this.gridPauseFrame.AllowUserToDeleteRows = false;
		this.gridPauseFrame.AllowUserToResizeRows = false;
		resources.ApplyResources(this.gridPauseFrame, "gridPauseFrame");
		this.gridPauseFrame.BackgroundColor = System.Drawing.Color.White;
		this.gridPauseFrame.BackgroundImage = null;
		this.gridPauseFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.gridPauseFrame.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
		dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
		dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		this.gridPauseFrame.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
		this.gridPauseFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.gridPauseFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column4,
			this.Column7,
			this.Column6,
			this.Column2});
		this.gridPauseFrame.ContextMenuStrip = this.contextMenuPauseForm;
		this.gridPauseFrame.Font = null;
		this.gridPauseFrame.MultiSelect = false;
		this.gridPauseFrame.Name = "gridPauseFrame";
		this.gridPauseFrame.RowHeadersVisible = false;
		this.gridPauseFrame.RowTemplate.Height = 21;
		this.gridPauseFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.gridPauseFrame.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPauseFrame_CellValueChanged);
		this.gridPauseFrame.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPauseFrame_CellEnter);
		this.gridPauseFrame.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPauseFrame_CellContentClick);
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
			"Pause",
			"PauseCancel"});
		this.Column2.Name = "Column2";
		// 
		// contextMenuPauseForm
		// 
		this.contextMenuPauseForm.AccessibleDescription = null;
		this.contextMenuPauseForm.AccessibleName = null;
		resources.ApplyResources(this.contextMenuPauseForm, "contextMenuPauseForm");
		this.contextMenuPauseForm.BackgroundImage = null;
		this.contextMenuPauseForm.Font = null;
		this.contextMenuPauseForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuAllChPauseNow,
			this.toolStripMenuAllChPause,
			this.toolStripMenuAllChPauseCancel,
			this.toolStripMenuAllChUncheckPause});
		this.contextMenuPauseForm.Name = "contextMenuPauseForm";
		// 
		// toolStripMenuAllChPauseNow
		// 
		this.toolStripMenuAllChPauseNow.AccessibleDescription = null;
		this.toolStripMenuAllChPauseNow.AccessibleName = null;
		resources.ApplyResources(this.toolStripMenuAllChPauseNow, "toolStripMenuAllChPauseNow");
		this.toolStripMenuAllChPauseNow.BackgroundImage = null;
		this.toolStripMenuAllChPauseNow.Name = "toolStripMenuAllChPauseNow";
		this.toolStripMenuAllChPauseNow.ShortcutKeyDisplayString = null;
		this.toolStripMenuAllChPauseNow.Click += new System.EventHandler(this.toolStripMenuAllChPauseNow_Click);
		// 
		// toolStripMenuAllChPause
		// 
		this.toolStripMenuAllChPause.AccessibleDescription = null;
		this.toolStripMenuAllChPause.AccessibleName = null;
		resources.ApplyResources(this.toolStripMenuAllChPause, "toolStripMenuAllChPause");
		this.toolStripMenuAllChPause.BackgroundImage = null;
		this.toolStripMenuAllChPause.Name = "toolStripMenuAllChPause";
		this.toolStripMenuAllChPause.ShortcutKeyDisplayString = null;
		this.toolStripMenuAllChPause.Click += new System.EventHandler(this.toolStripMenuAllChPause_Click);
		// 
		// toolStripMenuAllChPauseCancel
		// 
		this.toolStripMenuAllChPauseCancel.AccessibleDescription = null;
		this.toolStripMenuAllChPauseCancel.AccessibleName = null;
		resources.ApplyResources(this.toolStripMenuAllChPauseCancel, "toolStripMenuAllChPauseCancel");
		this.toolStripMenuAllChPauseCancel.BackgroundImage = null;
		this.toolStripMenuAllChPauseCancel.Name = "toolStripMenuAllChPauseCancel";
		this.toolStripMenuAllChPauseCancel.ShortcutKeyDisplayString = null;
		this.toolStripMenuAllChPauseCancel.Click += new System.EventHandler(this.toolStripMenuAllChPauseCancel_Click);
		// 
		// toolStripMenuAllChUncheckPause
		// 
		this.toolStripMenuAllChUncheckPause.AccessibleDescription = null;
		this.toolStripMenuAllChUncheckPause.AccessibleName = null;
		resources.ApplyResources(this.toolStripMenuAllChUncheckPause, "toolStripMenuAllChUncheckPause");
		this.toolStripMenuAllChUncheckPause.BackgroundImage = null;
		this.toolStripMenuAllChUncheckPause.Name = "toolStripMenuAllChUncheckPause";
		this.toolStripMenuAllChUncheckPause.ShortcutKeyDisplayString = null;
		this.toolStripMenuAllChUncheckPause.Click += new System.EventHandler(this.toolStripMenuAllChUncheckPause_Click);
		// 
		// PauseTextContent
		// 
		this.PauseTextContent.AccessibleDescription = null;
		this.PauseTextContent.AccessibleName = null;
		resources.ApplyResources(this.PauseTextContent, "PauseTextContent");
		this.PauseTextContent.BackColor = System.Drawing.SystemColors.Control;
		this.PauseTextContent.BackgroundImage = null;
		this.PauseTextContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.PauseTextContent.Cursor = System.Windows.Forms.Cursors.No;
		this.PauseTextContent.Font = null;
		this.PauseTextContent.Name = "PauseTextContent";
		this.PauseTextContent.ReadOnly = true;
		this.PauseTextContent.TabStop = false;
		// 
		// panelPauseTextBase
		// 
		this.panelPauseTextBase.AccessibleDescription = null;
		this.panelPauseTextBase.AccessibleName = null;
		resources.ApplyResources(this.panelPauseTextBase, "panelPauseTextBase");
		this.panelPauseTextBase.BackgroundImage = null;
		this.panelPauseTextBase.Controls.Add(this.groupBoxPauseForm);
		this.panelPauseTextBase.Font = null;
		this.panelPauseTextBase.Name = "panelPauseTextBase";
		// 
		// groupBoxPauseForm
		// 
		this.groupBoxPauseForm.AccessibleDescription = null;
		this.groupBoxPauseForm.AccessibleName = null;
		resources.ApplyResources(this.groupBoxPauseForm, "groupBoxPauseForm");
		this.groupBoxPauseForm.BackgroundImage = null;
		this.groupBoxPauseForm.Controls.Add(this.PauseTextContent);
		this.groupBoxPauseForm.Font = null;
		this.groupBoxPauseForm.Name = "groupBoxPauseForm";
		this.groupBoxPauseForm.TabStop = false;
		// 
		// imageListPause16
		// 
		this.imageListPause16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPause16.ImageStream")));
		this.imageListPause16.TransparentColor = System.Drawing.Color.Magenta;
		this.imageListPause16.Images.SetKeyName(0, "Pause.bmp");
		// 
		// panelOkButtonBase
		// 
		this.panelOkButtonBase.AccessibleDescription = null;
		this.panelOkButtonBase.AccessibleName = null;
		resources.ApplyResources(this.panelOkButtonBase, "panelOkButtonBase");
		this.panelOkButtonBase.BackgroundImage = null;
		this.panelOkButtonBase.Controls.Add(this.PauseButtonOK);
		this.panelOkButtonBase.Controls.Add(this.PausebuttonCancel);
		this.panelOkButtonBase.Font = null;
		this.panelOkButtonBase.Name = "panelOkButtonBase";
		// 
		// PauseButtonOK
		// 
		this.PauseButtonOK.AccessibleDescription = null;
		this.PauseButtonOK.AccessibleName = null;
		resources.ApplyResources(this.PauseButtonOK, "PauseButtonOK");
		this.PauseButtonOK.BackColor = System.Drawing.SystemColors.Control;
		this.PauseButtonOK.BackgroundImage = null;
		this.PauseButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.PauseButtonOK.Font = null;
		this.PauseButtonOK.ImageList = this.imageListPause16;
		this.PauseButtonOK.Name = "PauseButtonOK";
		this.PauseButtonOK.UseVisualStyleBackColor = true;
		this.PauseButtonOK.Click += new System.EventHandler(this.PauseButtonOK_Click);
		// 
		// PausebuttonCancel
		// 
		this.PausebuttonCancel.AccessibleDescription = null;
		this.PausebuttonCancel.AccessibleName = null;
		resources.ApplyResources(this.PausebuttonCancel, "PausebuttonCancel");
		this.PausebuttonCancel.BackgroundImage = null;
		this.PausebuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.PausebuttonCancel.Font = null;
		this.PausebuttonCancel.Name = "PausebuttonCancel";
		this.PausebuttonCancel.UseVisualStyleBackColor = true;
		this.PausebuttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
		// 
		// panelPauseChBase
		// 
		this.panelPauseChBase.AccessibleDescription = null;
		this.panelPauseChBase.AccessibleName = null;
		resources.ApplyResources(this.panelPauseChBase, "panelPauseChBase");
		this.panelPauseChBase.BackgroundImage = null;
		this.panelPauseChBase.Controls.Add(this.gridPauseFrame);
		this.panelPauseChBase.Controls.Add(this.panelPauseTextBase);
		this.panelPauseChBase.Font = null;
		this.panelPauseChBase.Name = "panelPauseChBase";
		// 
		// FormPause
		// 
		this.AccessibleDescription = null;
		this.AccessibleName = null;
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackgroundImage = null;
		this.CancelButton = this.PausebuttonCancel;
		this.Controls.Add(this.panelOkButtonBase);
		this.Controls.Add(this.panelPauseChBase);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = null;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormPause";
		((System.ComponentModel.ISupportInitialize)(this.gridPauseFrame)).EndInit();
		this.contextMenuPauseForm.ResumeLayout(false);
		this.panelPauseTextBase.ResumeLayout(false);
		this.groupBoxPauseForm.ResumeLayout(false);
		this.groupBoxPauseForm.PerformLayout();
		this.panelOkButtonBase.ResumeLayout(false);
		this.panelPauseChBase.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	#endregion

	public System.Windows.Forms.DataGridView gridPauseFrame;
	private System.Windows.Forms.TextBox PauseTextContent;
	private System.Windows.Forms.Panel panelPauseTextBase;
	private System.Windows.Forms.ImageList imageListPause16;
	private System.Windows.Forms.Panel panelOkButtonBase;
	private System.Windows.Forms.Button PauseButtonOK;
	private System.Windows.Forms.Button PausebuttonCancel;
	private System.Windows.Forms.Panel panelPauseChBase;
	private System.Windows.Forms.ContextMenuStrip contextMenuPauseForm;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChPause;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChPauseCancel;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChUncheckPause;
	private System.Windows.Forms.GroupBox groupBoxPauseForm;
	private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
	private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
	private System.Windows.Forms.DataGridViewComboBoxColumn Column2;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuAllChPauseNow;
}
}
