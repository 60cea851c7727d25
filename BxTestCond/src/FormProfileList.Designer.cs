namespace BxTestCond
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	
	public partial class FormProfileList : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageMark;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Panel panelFillBase;
		private System.Windows.Forms.DataGridView gridProfList;
		private System.Windows.Forms.Panel panelBottomBase;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.BindingSource bsProfileList;
		private System.Windows.Forms.GroupBox groupDisplayType;
		private System.Windows.Forms.Panel panelPreViewBase;
		private System.Windows.Forms.DataGridView gridPreView;
		private System.Windows.Forms.Panel panelContents;
		private System.Windows.Forms.Label labelContents;
		private System.Windows.Forms.Button buttonDelProf;
		private System.Windows.Forms.ImageList imageCheck;
		private System.Windows.Forms.CheckBox checkOption;
		private System.Windows.Forms.Panel panelOption;
		private System.Windows.Forms.ImageList imageOption;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelBtnOkBase;
		private System.Windows.Forms.ImageList imageProfBtn;
		private System.Windows.Forms.ComboBox comboCategory2;
		private System.Windows.Forms.ComboBox comboCategory1;
		private System.Windows.Forms.ComboBox comboProfileType;
		private System.Windows.Forms.Label labelProfType;
		private System.Windows.Forms.Label labelCategory1;
		private System.Windows.Forms.Label labelCategory2;
		private System.Windows.Forms.Label labelOperator;
		private System.Windows.Forms.ComboBox comboOperator;
		private System.Windows.Forms.OpenFileDialog openFile;
		private System.Windows.Forms.SaveFileDialog saveFile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboEditDate;
		private System.Windows.Forms.DataGridViewImageColumn Column7;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewImageColumn Column8;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewImageColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn operatorDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Category1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Category2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Memo;
		private System.Windows.Forms.DataGridViewTextBoxColumn DateEdit;
		 
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProfileList));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.imageMark = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.panelFillBase = new System.Windows.Forms.Panel();
			this.gridProfList = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.operatorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Category1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Category2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Memo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DateEdit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bsProfileList = new System.Windows.Forms.BindingSource(this.components);
			this.panelPreViewBase = new System.Windows.Forms.Panel();
			this.gridPreView = new System.Windows.Forms.DataGridView();
			this.Column7 = new System.Windows.Forms.DataGridViewImageColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewImageColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelContents = new System.Windows.Forms.Panel();
			this.labelContents = new System.Windows.Forms.Label();
			this.buttonDelProf = new System.Windows.Forms.Button();
			this.imageProfBtn = new System.Windows.Forms.ImageList(this.components);
			this.panelBottomBase = new System.Windows.Forms.Panel();
			this.panelOption = new System.Windows.Forms.Panel();
			this.groupDisplayType = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboEditDate = new System.Windows.Forms.ComboBox();
			this.labelOperator = new System.Windows.Forms.Label();
			this.comboOperator = new System.Windows.Forms.ComboBox();
			this.labelProfType = new System.Windows.Forms.Label();
			this.labelCategory1 = new System.Windows.Forms.Label();
			this.labelCategory2 = new System.Windows.Forms.Label();
			this.comboProfileType = new System.Windows.Forms.ComboBox();
			this.comboCategory2 = new System.Windows.Forms.ComboBox();
			this.comboCategory1 = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.checkOption = new System.Windows.Forms.CheckBox();
			this.imageOption = new System.Windows.Forms.ImageList(this.components);
			this.panelBtnOkBase = new System.Windows.Forms.Panel();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.imageCheck = new System.Windows.Forms.ImageList(this.components);
			this.openFile = new System.Windows.Forms.OpenFileDialog();
			this.saveFile = new System.Windows.Forms.SaveFileDialog();
			this.panelFillBase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridProfList).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bsProfileList).BeginInit();
			this.panelPreViewBase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridPreView).BeginInit();
			this.panelContents.SuspendLayout();
			this.panelBottomBase.SuspendLayout();
			this.panelOption.SuspendLayout();
			this.groupDisplayType.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelBtnOkBase.SuspendLayout();
			this.SuspendLayout();
			//
			//imageMark
			//
			this.imageMark.ImageStream = ((System.Windows.Forms.ImageListStreamer)resources.GetObject("imageMark.ImageStream"));
			this.imageMark.TransparentColor = System.Drawing.Color.Magenta;
			this.imageMark.Images.SetKeyName(0, "Magenta.bmp");
			this.imageMark.Images.SetKeyName(1, "Mark.bmp");
			//
			//statusStrip1
			//
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			//
			//panelFillBase
			//
			resources.ApplyResources(this.panelFillBase, "panelFillBase");
			this.panelFillBase.Controls.Add(this.gridProfList);
			this.panelFillBase.Controls.Add(this.panelPreViewBase);
			this.panelFillBase.Name = "panelFillBase";
			//
			//gridProfList
			//
			this.gridProfList.AllowUserToAddRows = false;
			this.gridProfList.AllowUserToResizeRows = false;
			this.gridProfList.AutoGenerateColumns = false;
			this.gridProfList.BackgroundColor = System.Drawing.Color.White;
			this.gridProfList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9f);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridProfList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.gridProfList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridProfList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1,
				this.Column2,
				this.typeDataGridViewTextBoxColumn,
				this.operatorDataGridViewTextBoxColumn,
				this.Category1,
				this.Category2,
				this.Memo,
				this.DateEdit
			});
			this.gridProfList.DataSource = this.bsProfileList;
			resources.ApplyResources(this.gridProfList, "gridProfList");
			this.gridProfList.MultiSelect = false;
			this.gridProfList.Name = "gridProfList";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9f);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridProfList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.gridProfList.RowHeadersVisible = false;
			this.gridProfList.RowTemplate.Height = 21;
			this.gridProfList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gridProfList_Scroll);
			this.gridProfList.DoubleClick += new System.EventHandler(this.gridProfList_DoubleClick);
			this.gridProfList.Paint += new System.Windows.Forms.PaintEventHandler(this.gridProfList_Paint);
			this.gridProfList.SelectionChanged += new System.EventHandler(this.gridProfList_SelectionChanged);
			//
			//Column1
			//
			resources.ApplyResources(this.Column1, "Column1");
			this.Column1.Name = "Column1";
			this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			//
			//Column2
			//
			this.Column2.DataPropertyName = "sProfileName";
			resources.ApplyResources(this.Column2, "Column2");
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			//
			//typeDataGridViewTextBoxColumn
			//
			this.typeDataGridViewTextBoxColumn.DataPropertyName = "LocalTypeName";
			resources.ApplyResources(this.typeDataGridViewTextBoxColumn, "typeDataGridViewTextBoxColumn");
			this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
			this.typeDataGridViewTextBoxColumn.ReadOnly = true;
			//
			//operatorDataGridViewTextBoxColumn
			//
			this.operatorDataGridViewTextBoxColumn.DataPropertyName = "Operator";
			resources.ApplyResources(this.operatorDataGridViewTextBoxColumn, "operatorDataGridViewTextBoxColumn");
			this.operatorDataGridViewTextBoxColumn.Name = "operatorDataGridViewTextBoxColumn";
			this.operatorDataGridViewTextBoxColumn.ReadOnly = true;
			//
			//Category1
			//
			this.Category1.DataPropertyName = "Category1";
			resources.ApplyResources(this.Category1, "Category1");
			this.Category1.Name = "Category1";
			this.Category1.ReadOnly = true;
			//
			//Category2
			//
			this.Category2.DataPropertyName = "Category2";
			resources.ApplyResources(this.Category2, "Category2");
			this.Category2.Name = "Category2";
			this.Category2.ReadOnly = true;
			//
			//Memo
			//
			this.Memo.DataPropertyName = "Memo";
			resources.ApplyResources(this.Memo, "Memo");
			this.Memo.Name = "Memo";
			this.Memo.ReadOnly = true;
			//
			//DateEdit
			//
			this.DateEdit.DataPropertyName = "DateEdit";
			resources.ApplyResources(this.DateEdit, "DateEdit");
			this.DateEdit.Name = "DateEdit";
			this.DateEdit.ReadOnly = true;
			//
			//bsProfileList
			//
			this.bsProfileList.DataSource = typeof(ConditionModel.ProfileName);
			//
			//panelPreViewBase
			//
			resources.ApplyResources(this.panelPreViewBase, "panelPreViewBase");
			this.panelPreViewBase.Controls.Add(this.gridPreView);
			this.panelPreViewBase.Controls.Add(this.panelContents);
			this.panelPreViewBase.Name = "panelPreViewBase";
			//
			//gridPreView
			//
			this.gridPreView.BackgroundColor = System.Drawing.Color.White;
			this.gridPreView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridPreView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridPreView.ColumnHeadersVisible = false;
			this.gridPreView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column7,
				this.Column3,
				this.Column4,
				this.Column8,
				this.Column5,
				this.Column6
			});
			resources.ApplyResources(this.gridPreView, "gridPreView");
			this.gridPreView.Name = "gridPreView";
			this.gridPreView.ReadOnly = true;
			this.gridPreView.RowHeadersVisible = false;
			this.gridPreView.RowTemplate.Height = 18;
			this.gridPreView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.gridPreView.ShowCellToolTips = false;
			//
			//Column7
			//
			resources.ApplyResources(this.Column7, "Column7");
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			//
			//Column3
			//
			resources.ApplyResources(this.Column3, "Column3");
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			//Column4
			//
			resources.ApplyResources(this.Column4, "Column4");
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			//Column8
			//
			resources.ApplyResources(this.Column8, "Column8");
			this.Column8.Name = "Column8";
			this.Column8.ReadOnly = true;
			this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			//
			//Column5
			//
			resources.ApplyResources(this.Column5, "Column5");
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			//Column6
			//
			resources.ApplyResources(this.Column6, "Column6");
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			//
			//panelContents
			//
			this.panelContents.Controls.Add(this.labelContents);
			resources.ApplyResources(this.panelContents, "panelContents");
			this.panelContents.Name = "panelContents";
			//
			//labelContents
			//
			resources.ApplyResources(this.labelContents, "labelContents");
			this.labelContents.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
			this.labelContents.Name = "labelContents";
			//
			//buttonDelProf
			//
			resources.ApplyResources(this.buttonDelProf, "buttonDelProf");
			this.buttonDelProf.ImageList = this.imageProfBtn;
			this.buttonDelProf.Name = "buttonDelProf";
			this.buttonDelProf.UseVisualStyleBackColor = true;
			this.buttonDelProf.Click += new System.EventHandler(this.buttonDeleteProf_Click);
			//
			//imageProfBtn
			//
			this.imageProfBtn.ImageStream = ((System.Windows.Forms.ImageListStreamer)resources.GetObject("imageProfBtn.ImageStream"));
			this.imageProfBtn.TransparentColor = System.Drawing.Color.Magenta;
			this.imageProfBtn.Images.SetKeyName(0, "DbLoad.bmp");
			this.imageProfBtn.Images.SetKeyName(1, "AddProfile.bmp");
			this.imageProfBtn.Images.SetKeyName(2, "DbDel.bmp");
			//
			//panelBottomBase
			//
			this.panelBottomBase.Controls.Add(this.panelOption);
			this.panelBottomBase.Controls.Add(this.panel1);
			this.panelBottomBase.Controls.Add(this.panelBtnOkBase);
			resources.ApplyResources(this.panelBottomBase, "panelBottomBase");
			this.panelBottomBase.Name = "panelBottomBase";
			//
			//panelOption
			//
			this.panelOption.Controls.Add(this.buttonDelProf);
			this.panelOption.Controls.Add(this.groupDisplayType);
			resources.ApplyResources(this.panelOption, "panelOption");
			this.panelOption.Name = "panelOption";
			//
			//groupDisplayType
			//
			this.groupDisplayType.Controls.Add(this.label2);
			this.groupDisplayType.Controls.Add(this.comboEditDate);
			this.groupDisplayType.Controls.Add(this.labelOperator);
			this.groupDisplayType.Controls.Add(this.comboOperator);
			this.groupDisplayType.Controls.Add(this.labelProfType);
			this.groupDisplayType.Controls.Add(this.labelCategory1);
			this.groupDisplayType.Controls.Add(this.labelCategory2);
			this.groupDisplayType.Controls.Add(this.comboProfileType);
			this.groupDisplayType.Controls.Add(this.comboCategory2);
			this.groupDisplayType.Controls.Add(this.comboCategory1);
			resources.ApplyResources(this.groupDisplayType, "groupDisplayType");
			this.groupDisplayType.Name = "groupDisplayType";
			this.groupDisplayType.TabStop = false;
			//
			//label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			//comboEditDate
			//
			this.comboEditDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboEditDate.FormattingEnabled = true;
			resources.ApplyResources(this.comboEditDate, "comboEditDate");
			this.comboEditDate.Name = "comboEditDate";
			this.comboEditDate.Tag = "DateEdit";
			this.comboEditDate.SelectedValueChanged += new System.EventHandler(DispType_SelectChanged);
			//
			//labelOperator
			//
			resources.ApplyResources(this.labelOperator, "labelOperator");
			this.labelOperator.Name = "labelOperator";
			//
			//comboOperator
			//
			this.comboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOperator.DropDownWidth = 288;
			this.comboOperator.FormattingEnabled = true;
			resources.ApplyResources(this.comboOperator, "comboOperator");
			this.comboOperator.Name = "comboOperator";
			this.comboOperator.Tag = "ProfileName";
			this.comboOperator.SelectedValueChanged += new System.EventHandler(DispType_SelectChanged);
			//
			//labelProfType
			//
			resources.ApplyResources(this.labelProfType, "labelProfType");
			this.labelProfType.Name = "labelProfType";
			//
			//labelCategory1
			//
			resources.ApplyResources(this.labelCategory1, "labelCategory1");
			this.labelCategory1.Name = "labelCategory1";
			//
			//labelCategory2
			//
			resources.ApplyResources(this.labelCategory2, "labelCategory2");
			this.labelCategory2.Name = "labelCategory2";
			//
			//comboProfileType
			//
			this.comboProfileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboProfileType.FormattingEnabled = true;
			resources.ApplyResources(this.comboProfileType, "comboProfileType");
			this.comboProfileType.Name = "comboProfileType";
			this.comboProfileType.Tag = "ProfileName";
			this.comboProfileType.SelectedValueChanged += new System.EventHandler(DispType_SelectChanged);
			//
			//comboCategory2
			//
			this.comboCategory2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCategory2.DropDownWidth = 288;
			this.comboCategory2.FormattingEnabled = true;
			resources.ApplyResources(this.comboCategory2, "comboCategory2");
			this.comboCategory2.Name = "comboCategory2";
			this.comboCategory2.Tag = "ProfileName";
			this.comboCategory2.SelectedValueChanged += new System.EventHandler(DispType_SelectChanged);
			//
			//comboCategory1
			//
			this.comboCategory1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCategory1.DropDownWidth = 288;
			this.comboCategory1.FormattingEnabled = true;
			resources.ApplyResources(this.comboCategory1, "comboCategory1");
			this.comboCategory1.Name = "comboCategory1";
			this.comboCategory1.Tag = "ProfileName";
			this.comboCategory1.SelectedValueChanged += new System.EventHandler(DispType_SelectChanged);
			//
			//panel1
			//
			this.panel1.Controls.Add(this.checkOption);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			//
			//checkOption
			//
			resources.ApplyResources(this.checkOption, "checkOption");
			this.checkOption.Checked = true;
			this.checkOption.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkOption.ImageList = this.imageOption;
			this.checkOption.Name = "checkOption";
			this.checkOption.UseVisualStyleBackColor = true;
			this.checkOption.Click += new System.EventHandler(checkOption_Click);
			//
			//imageOption
			//
			this.imageOption.ImageStream = ((System.Windows.Forms.ImageListStreamer)resources.GetObject("imageOption.ImageStream"));
			this.imageOption.TransparentColor = System.Drawing.Color.Magenta;
			this.imageOption.Images.SetKeyName(0, "OptionOpen.bmp");
			this.imageOption.Images.SetKeyName(1, "OptionClose.bmp");
			//
			//panelBtnOkBase
			//
			this.panelBtnOkBase.Controls.Add(this.buttonOpen);
			this.panelBtnOkBase.Controls.Add(this.buttonCancel);
			resources.ApplyResources(this.panelBtnOkBase, "panelBtnOkBase");
			this.panelBtnOkBase.Name = "panelBtnOkBase";
			//
			//buttonOpen
			//
			resources.ApplyResources(this.buttonOpen, "buttonOpen");
			this.buttonOpen.ImageList = this.imageProfBtn;
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new System.EventHandler(buttonOpen_Click);
			//
			//buttonCancel
			//
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			//
			//imageCheck
			//
			this.imageCheck.ImageStream = ((System.Windows.Forms.ImageListStreamer)resources.GetObject("imageCheck.ImageStream"));
			this.imageCheck.TransparentColor = System.Drawing.Color.Magenta;
			this.imageCheck.Images.SetKeyName(0, "Brank16.bmp");
			this.imageCheck.Images.SetKeyName(1, "ChkOn1.bmp");
			//
			//openFile
			//
			this.openFile.FileName = "*.exp";
			//
			//saveFile
			//
			this.saveFile.FileName = "*.exp";
			//
			//FormProfileList
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.panelFillBase);
			this.Controls.Add(this.panelBottomBase);
			this.Controls.Add(this.statusStrip1);
			this.MinimizeBox = false;
			this.Name = "FormProfileList";
			this.Load += new System.EventHandler(this.FormProfileList_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProfileList_FormClosing);
			this.Resize += new System.EventHandler(this.FormProfileList_Resize);
			this.panelFillBase.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridProfList).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bsProfileList).EndInit();
			this.panelPreViewBase.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridPreView).EndInit();
			this.panelContents.ResumeLayout(false);
			this.panelContents.PerformLayout();
			this.panelBottomBase.ResumeLayout(false);
			this.panelOption.ResumeLayout(false);
			this.groupDisplayType.ResumeLayout(false);
			this.groupDisplayType.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panelBtnOkBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
	}
	
}
