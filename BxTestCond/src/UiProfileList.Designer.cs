using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BxTestCond
{
    partial class UiProfileList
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelOperator = new System.Windows.Forms.Label();
            this.comboOperator = new System.Windows.Forms.ComboBox();
            this.labelCategory1 = new System.Windows.Forms.Label();
            this.labelProfType = new System.Windows.Forms.Label();
            this.labelCategory2 = new System.Windows.Forms.Label();
            this.panelBottomBase = new System.Windows.Forms.Panel();
            this.panelOption = new System.Windows.Forms.Panel();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.imageListButton = new System.Windows.Forms.ImageList(this.components);
            this.groupDisplayType = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboEditDate = new System.Windows.Forms.ComboBox();
            this.comboProfileType = new System.Windows.Forms.ComboBox();
            this.comboCategory2 = new System.Windows.Forms.ComboBox();
            this.comboCategory1 = new System.Windows.Forms.ComboBox();
            this.labelContents = new System.Windows.Forms.Label();
            this.panelFillBase = new System.Windows.Forms.Panel();
            this.gridProfList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Category1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Category2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Memo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateEditDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bsProfileList = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelPreViewBase = new System.Windows.Forms.Panel();
            this.gridPreView = new System.Windows.Forms.DataGridView();
            this.Column7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelContents = new System.Windows.Forms.Panel();
            this.imageMark = new System.Windows.Forms.ImageList(this.components);
            this.imageCheck = new System.Windows.Forms.ImageList(this.components);
            this.localTypeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localTypeName2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProfileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operatorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateIssueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateEditDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profileNameIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sumnailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.category1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.category2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiProfileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiMemoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiOperatorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiDateIssueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiDateEditDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiCategory1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiCategory2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiModelIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enableDeltaTimeSelectDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.enableSelectDeltaFixedTimeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.kiDeltaTimeSelectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deltaFixedTImeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiDeltaFixedTImeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiDeltaMaxDataNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deltaMaxDataNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiDeltaVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deltaVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enableDeltaVoltDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.kiDeltaCurrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deltaCurrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enableDeltaCurrDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.kiDeltaTempDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deltaTempDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enableDeltaTempDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.enumTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiTrigVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trigVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trigVoltEnableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.kiDelayTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.measureTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiSamplingTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sampTime1msDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sampTime10msDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sampTime100msDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.hsVoltTrigEdgeRisingDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.hsVoltTrigEdgeFallingDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.kiFastSamplingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fastSamplingEnableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.kiSocStartDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.socStartSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.socStartValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiSocEndDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.socEndSpecifiedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.socEndValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.socBaseEnableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.kiSocBaseEnableDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modelIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxChgTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profileIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iProfileTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seqNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.repeatDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkOutDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nowProfileDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kiTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rootDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modelIDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profileTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myTopDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pfx2500DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottomBase.SuspendLayout();
            this.panelOption.SuspendLayout();
            this.groupDisplayType.SuspendLayout();
            this.panelFillBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProfList)).BeginInit();
            this.cmGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileList)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelPreViewBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPreView)).BeginInit();
            this.panelContents.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOperator
            // 
            resources.ApplyResources(this.labelOperator, "labelOperator");
            this.labelOperator.Name = "labelOperator";
            // 
            // comboOperator
            // 
            this.comboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOperator.DropDownWidth = 288;
            resources.ApplyResources(this.comboOperator, "comboOperator");
            this.comboOperator.FormattingEnabled = true;
            this.comboOperator.Name = "comboOperator";
            this.comboOperator.Tag = "ProfileName";
            this.comboOperator.SelectedValueChanged += new System.EventHandler(this.DispType_SelectChanged);
            // 
            // labelCategory1
            // 
            resources.ApplyResources(this.labelCategory1, "labelCategory1");
            this.labelCategory1.Name = "labelCategory1";
            // 
            // labelProfType
            // 
            resources.ApplyResources(this.labelProfType, "labelProfType");
            this.labelProfType.Name = "labelProfType";
            // 
            // labelCategory2
            // 
            resources.ApplyResources(this.labelCategory2, "labelCategory2");
            this.labelCategory2.Name = "labelCategory2";
            // 
            // panelBottomBase
            // 
            this.panelBottomBase.Controls.Add(this.panelOption);
            resources.ApplyResources(this.panelBottomBase, "panelBottomBase");
            this.panelBottomBase.Name = "panelBottomBase";
            // 
            // panelOption
            // 
            this.panelOption.Controls.Add(this.cmdEdit);
            this.panelOption.Controls.Add(this.groupDisplayType);
            resources.ApplyResources(this.panelOption, "panelOption");
            this.panelOption.Name = "panelOption";
            // 
            // cmdEdit
            // 
            resources.ApplyResources(this.cmdEdit, "cmdEdit");
            this.cmdEdit.ImageList = this.imageListButton;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.button1_Click);
            // 
            // imageListButton
            // 
            this.imageListButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButton.ImageStream")));
            this.imageListButton.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListButton.Images.SetKeyName(0, "DatabaseEdit.bmp");
            // 
            // groupDisplayType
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboEditDate
            // 
            this.comboEditDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEditDate.DropDownWidth = 150;
            resources.ApplyResources(this.comboEditDate, "comboEditDate");
            this.comboEditDate.FormattingEnabled = true;
            this.comboEditDate.Name = "comboEditDate";
            this.comboEditDate.Tag = "DateEdit";
            this.comboEditDate.SelectedValueChanged += new System.EventHandler(this.DispType_SelectChanged);
            // 
            // comboProfileType
            // 
            this.comboProfileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProfileType.DropDownWidth = 200;
            resources.ApplyResources(this.comboProfileType, "comboProfileType");
            this.comboProfileType.FormattingEnabled = true;
            this.comboProfileType.Name = "comboProfileType";
            this.comboProfileType.Tag = "ProfileName";
            this.comboProfileType.SelectedValueChanged += new System.EventHandler(this.DispType_SelectChanged);
            // 
            // comboCategory2
            // 
            this.comboCategory2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory2.DropDownWidth = 288;
            resources.ApplyResources(this.comboCategory2, "comboCategory2");
            this.comboCategory2.FormattingEnabled = true;
            this.comboCategory2.Name = "comboCategory2";
            this.comboCategory2.Tag = "ProfileName";
            this.comboCategory2.SelectedValueChanged += new System.EventHandler(this.DispType_SelectChanged);
            // 
            // comboCategory1
            // 
            this.comboCategory1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory1.DropDownWidth = 288;
            resources.ApplyResources(this.comboCategory1, "comboCategory1");
            this.comboCategory1.FormattingEnabled = true;
            this.comboCategory1.Name = "comboCategory1";
            this.comboCategory1.Tag = "ProfileName";
            this.comboCategory1.SelectedValueChanged += new System.EventHandler(this.DispType_SelectChanged);
            // 
            // labelContents
            // 
            resources.ApplyResources(this.labelContents, "labelContents");
            this.labelContents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.labelContents.Name = "labelContents";
            // 
            // panelFillBase
            // 
            this.panelFillBase.Controls.Add(this.gridProfList);
            this.panelFillBase.Controls.Add(this.panel1);
            this.panelFillBase.Controls.Add(this.panelPreViewBase);
            resources.ApplyResources(this.panelFillBase, "panelFillBase");
            this.panelFillBase.Name = "panelFillBase";
            // 
            // gridProfList
            // 
            this.gridProfList.AllowUserToAddRows = false;
            this.gridProfList.AllowUserToDeleteRows = false;
            this.gridProfList.AllowUserToResizeRows = false;
            this.gridProfList.AutoGenerateColumns = false;
            this.gridProfList.BackgroundColor = System.Drawing.Color.White;
            this.gridProfList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridProfList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridProfList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProfList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Type,
            this.Operator,
            this.Category1,
            this.Category2,
            this.Memo,
            this.dateEditDataGridViewTextBoxColumn1});
            this.gridProfList.ContextMenuStrip = this.cmGrid;
            this.gridProfList.DataSource = this.bsProfileList;
            resources.ApplyResources(this.gridProfList, "gridProfList");
            this.gridProfList.MultiSelect = false;
            this.gridProfList.Name = "gridProfList";
            this.gridProfList.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridProfList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridProfList.RowHeadersVisible = false;
            this.gridProfList.RowTemplate.Height = 21;
            this.gridProfList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridProfList.DoubleClick += new System.EventHandler(this.gridProfList_DoubleClick);
            this.gridProfList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridProfList_CellClick);
            this.gridProfList.VisibleChanged += new System.EventHandler(this.gridProfList_VisibleChanged);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "sProfileName";
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "LocalTypeName";
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Operator
            // 
            this.Operator.DataPropertyName = "Operator";
            resources.ApplyResources(this.Operator, "Operator");
            this.Operator.Name = "Operator";
            this.Operator.ReadOnly = true;
            this.Operator.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Category1
            // 
            this.Category1.DataPropertyName = "Category1";
            resources.ApplyResources(this.Category1, "Category1");
            this.Category1.Name = "Category1";
            this.Category1.ReadOnly = true;
            this.Category1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Category2
            // 
            this.Category2.DataPropertyName = "Category2";
            resources.ApplyResources(this.Category2, "Category2");
            this.Category2.Name = "Category2";
            this.Category2.ReadOnly = true;
            this.Category2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Memo
            // 
            this.Memo.DataPropertyName = "Memo";
            resources.ApplyResources(this.Memo, "Memo");
            this.Memo.Name = "Memo";
            this.Memo.ReadOnly = true;
            this.Memo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dateEditDataGridViewTextBoxColumn1
            // 
            this.dateEditDataGridViewTextBoxColumn1.DataPropertyName = "DateEdit";
            resources.ApplyResources(this.dateEditDataGridViewTextBoxColumn1, "dateEditDataGridViewTextBoxColumn1");
            this.dateEditDataGridViewTextBoxColumn1.Name = "dateEditDataGridViewTextBoxColumn1";
            this.dateEditDataGridViewTextBoxColumn1.ReadOnly = true;
            this.dateEditDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmGrid
            // 
            this.cmGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleatToolStripMenuItem});
            this.cmGrid.Name = "cmGrid";
            resources.ApplyResources(this.cmGrid, "cmGrid");
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // deleatToolStripMenuItem
            // 
            this.deleatToolStripMenuItem.Name = "deleatToolStripMenuItem";
            resources.ApplyResources(this.deleatToolStripMenuItem, "deleatToolStripMenuItem");
            this.deleatToolStripMenuItem.Click += new System.EventHandler(this.deleatToolStripMenuItem_Click);
            // 
            // bsProfileList
            // 
            this.bsProfileList.DataSource = typeof(ConditionModel.ProfileName);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.label1.Name = "label1";
            // 
            // panelPreViewBase
            // 
            this.panelPreViewBase.Controls.Add(this.gridPreView);
            this.panelPreViewBase.Controls.Add(this.panelContents);
            resources.ApplyResources(this.panelPreViewBase, "panelPreViewBase");
            this.panelPreViewBase.Name = "panelPreViewBase";
            // 
            // gridPreView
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
            this.Column6});
            resources.ApplyResources(this.gridPreView, "gridPreView");
            this.gridPreView.Name = "gridPreView";
            this.gridPreView.ReadOnly = true;
            this.gridPreView.RowHeadersVisible = false;
            this.gridPreView.RowTemplate.Height = 18;
            this.gridPreView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPreView.ShowCellToolTips = false;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelContents
            // 
            this.panelContents.Controls.Add(this.labelContents);
            resources.ApplyResources(this.panelContents, "panelContents");
            this.panelContents.Name = "panelContents";
            // 
            // imageMark
            // 
            this.imageMark.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMark.ImageStream")));
            this.imageMark.TransparentColor = System.Drawing.Color.Magenta;
            this.imageMark.Images.SetKeyName(0, "Magenta.bmp");
            this.imageMark.Images.SetKeyName(1, "Mark.bmp");
            // 
            // imageCheck
            // 
            this.imageCheck.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCheck.ImageStream")));
            this.imageCheck.TransparentColor = System.Drawing.Color.Magenta;
            this.imageCheck.Images.SetKeyName(0, "Brank16.bmp");
            this.imageCheck.Images.SetKeyName(1, "ChkOn1.bmp");
            // 
            // localTypeNameDataGridViewTextBoxColumn
            // 
            this.localTypeNameDataGridViewTextBoxColumn.DataPropertyName = "LocalTypeName";
            resources.ApplyResources(this.localTypeNameDataGridViewTextBoxColumn, "localTypeNameDataGridViewTextBoxColumn");
            this.localTypeNameDataGridViewTextBoxColumn.Name = "localTypeNameDataGridViewTextBoxColumn";
            this.localTypeNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // localTypeName2DataGridViewTextBoxColumn
            // 
            this.localTypeName2DataGridViewTextBoxColumn.DataPropertyName = "LocalTypeName2";
            resources.ApplyResources(this.localTypeName2DataGridViewTextBoxColumn, "localTypeName2DataGridViewTextBoxColumn");
            this.localTypeName2DataGridViewTextBoxColumn.Name = "localTypeName2DataGridViewTextBoxColumn";
            this.localTypeName2DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sProfileNameDataGridViewTextBoxColumn
            // 
            this.sProfileNameDataGridViewTextBoxColumn.DataPropertyName = "sProfileName";
            resources.ApplyResources(this.sProfileNameDataGridViewTextBoxColumn, "sProfileNameDataGridViewTextBoxColumn");
            this.sProfileNameDataGridViewTextBoxColumn.Name = "sProfileNameDataGridViewTextBoxColumn";
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
            resources.ApplyResources(this.typeDataGridViewTextBoxColumn, "typeDataGridViewTextBoxColumn");
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            // 
            // memoDataGridViewTextBoxColumn
            // 
            this.memoDataGridViewTextBoxColumn.DataPropertyName = "Memo";
            resources.ApplyResources(this.memoDataGridViewTextBoxColumn, "memoDataGridViewTextBoxColumn");
            this.memoDataGridViewTextBoxColumn.Name = "memoDataGridViewTextBoxColumn";
            // 
            // operatorDataGridViewTextBoxColumn
            // 
            this.operatorDataGridViewTextBoxColumn.DataPropertyName = "Operator";
            resources.ApplyResources(this.operatorDataGridViewTextBoxColumn, "operatorDataGridViewTextBoxColumn");
            this.operatorDataGridViewTextBoxColumn.Name = "operatorDataGridViewTextBoxColumn";
            // 
            // dateIssueDataGridViewTextBoxColumn
            // 
            this.dateIssueDataGridViewTextBoxColumn.DataPropertyName = "DateIssue";
            resources.ApplyResources(this.dateIssueDataGridViewTextBoxColumn, "dateIssueDataGridViewTextBoxColumn");
            this.dateIssueDataGridViewTextBoxColumn.Name = "dateIssueDataGridViewTextBoxColumn";
            // 
            // dateEditDataGridViewTextBoxColumn
            // 
            this.dateEditDataGridViewTextBoxColumn.DataPropertyName = "DateEdit";
            resources.ApplyResources(this.dateEditDataGridViewTextBoxColumn, "dateEditDataGridViewTextBoxColumn");
            this.dateEditDataGridViewTextBoxColumn.Name = "dateEditDataGridViewTextBoxColumn";
            // 
            // profileNameIDDataGridViewTextBoxColumn
            // 
            this.profileNameIDDataGridViewTextBoxColumn.DataPropertyName = "ProfileName_ID";
            resources.ApplyResources(this.profileNameIDDataGridViewTextBoxColumn, "profileNameIDDataGridViewTextBoxColumn");
            this.profileNameIDDataGridViewTextBoxColumn.Name = "profileNameIDDataGridViewTextBoxColumn";
            this.profileNameIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sumnailDataGridViewTextBoxColumn
            // 
            this.sumnailDataGridViewTextBoxColumn.DataPropertyName = "Sumnail";
            resources.ApplyResources(this.sumnailDataGridViewTextBoxColumn, "sumnailDataGridViewTextBoxColumn");
            this.sumnailDataGridViewTextBoxColumn.Name = "sumnailDataGridViewTextBoxColumn";
            // 
            // category1DataGridViewTextBoxColumn
            // 
            this.category1DataGridViewTextBoxColumn.DataPropertyName = "Category1";
            resources.ApplyResources(this.category1DataGridViewTextBoxColumn, "category1DataGridViewTextBoxColumn");
            this.category1DataGridViewTextBoxColumn.Name = "category1DataGridViewTextBoxColumn";
            // 
            // category2DataGridViewTextBoxColumn
            // 
            this.category2DataGridViewTextBoxColumn.DataPropertyName = "Category2";
            resources.ApplyResources(this.category2DataGridViewTextBoxColumn, "category2DataGridViewTextBoxColumn");
            this.category2DataGridViewTextBoxColumn.Name = "category2DataGridViewTextBoxColumn";
            // 
            // kiProfileNameDataGridViewTextBoxColumn
            // 
            this.kiProfileNameDataGridViewTextBoxColumn.DataPropertyName = "kiProfileName";
            resources.ApplyResources(this.kiProfileNameDataGridViewTextBoxColumn, "kiProfileNameDataGridViewTextBoxColumn");
            this.kiProfileNameDataGridViewTextBoxColumn.Name = "kiProfileNameDataGridViewTextBoxColumn";
            // 
            // kiTypeDataGridViewTextBoxColumn
            // 
            this.kiTypeDataGridViewTextBoxColumn.DataPropertyName = "kiType";
            resources.ApplyResources(this.kiTypeDataGridViewTextBoxColumn, "kiTypeDataGridViewTextBoxColumn");
            this.kiTypeDataGridViewTextBoxColumn.Name = "kiTypeDataGridViewTextBoxColumn";
            // 
            // kiMemoDataGridViewTextBoxColumn
            // 
            this.kiMemoDataGridViewTextBoxColumn.DataPropertyName = "kiMemo";
            resources.ApplyResources(this.kiMemoDataGridViewTextBoxColumn, "kiMemoDataGridViewTextBoxColumn");
            this.kiMemoDataGridViewTextBoxColumn.Name = "kiMemoDataGridViewTextBoxColumn";
            // 
            // kiOperatorDataGridViewTextBoxColumn
            // 
            this.kiOperatorDataGridViewTextBoxColumn.DataPropertyName = "kiOperator";
            resources.ApplyResources(this.kiOperatorDataGridViewTextBoxColumn, "kiOperatorDataGridViewTextBoxColumn");
            this.kiOperatorDataGridViewTextBoxColumn.Name = "kiOperatorDataGridViewTextBoxColumn";
            // 
            // kiDateIssueDataGridViewTextBoxColumn
            // 
            this.kiDateIssueDataGridViewTextBoxColumn.DataPropertyName = "kiDateIssue";
            resources.ApplyResources(this.kiDateIssueDataGridViewTextBoxColumn, "kiDateIssueDataGridViewTextBoxColumn");
            this.kiDateIssueDataGridViewTextBoxColumn.Name = "kiDateIssueDataGridViewTextBoxColumn";
            // 
            // kiDateEditDataGridViewTextBoxColumn
            // 
            this.kiDateEditDataGridViewTextBoxColumn.DataPropertyName = "kiDateEdit";
            resources.ApplyResources(this.kiDateEditDataGridViewTextBoxColumn, "kiDateEditDataGridViewTextBoxColumn");
            this.kiDateEditDataGridViewTextBoxColumn.Name = "kiDateEditDataGridViewTextBoxColumn";
            // 
            // kiCategory1DataGridViewTextBoxColumn
            // 
            this.kiCategory1DataGridViewTextBoxColumn.DataPropertyName = "kiCategory1";
            resources.ApplyResources(this.kiCategory1DataGridViewTextBoxColumn, "kiCategory1DataGridViewTextBoxColumn");
            this.kiCategory1DataGridViewTextBoxColumn.Name = "kiCategory1DataGridViewTextBoxColumn";
            // 
            // kiCategory2DataGridViewTextBoxColumn
            // 
            this.kiCategory2DataGridViewTextBoxColumn.DataPropertyName = "kiCategory2";
            resources.ApplyResources(this.kiCategory2DataGridViewTextBoxColumn, "kiCategory2DataGridViewTextBoxColumn");
            this.kiCategory2DataGridViewTextBoxColumn.Name = "kiCategory2DataGridViewTextBoxColumn";
            // 
            // kiModelIDDataGridViewTextBoxColumn
            // 
            this.kiModelIDDataGridViewTextBoxColumn.DataPropertyName = "kiModelID";
            resources.ApplyResources(this.kiModelIDDataGridViewTextBoxColumn, "kiModelIDDataGridViewTextBoxColumn");
            this.kiModelIDDataGridViewTextBoxColumn.Name = "kiModelIDDataGridViewTextBoxColumn";
            // 
            // enableDeltaTimeSelectDataGridViewCheckBoxColumn
            // 
            this.enableDeltaTimeSelectDataGridViewCheckBoxColumn.DataPropertyName = "EnableDeltaTimeSelect";
            resources.ApplyResources(this.enableDeltaTimeSelectDataGridViewCheckBoxColumn, "enableDeltaTimeSelectDataGridViewCheckBoxColumn");
            this.enableDeltaTimeSelectDataGridViewCheckBoxColumn.Name = "enableDeltaTimeSelectDataGridViewCheckBoxColumn";
            // 
            // enableSelectDeltaFixedTimeDataGridViewCheckBoxColumn
            // 
            this.enableSelectDeltaFixedTimeDataGridViewCheckBoxColumn.DataPropertyName = "EnableSelectDeltaFixedTime";
            resources.ApplyResources(this.enableSelectDeltaFixedTimeDataGridViewCheckBoxColumn, "enableSelectDeltaFixedTimeDataGridViewCheckBoxColumn");
            this.enableSelectDeltaFixedTimeDataGridViewCheckBoxColumn.Name = "enableSelectDeltaFixedTimeDataGridViewCheckBoxColumn";
            // 
            // kiDeltaTimeSelectDataGridViewTextBoxColumn
            // 
            this.kiDeltaTimeSelectDataGridViewTextBoxColumn.DataPropertyName = "kiDeltaTimeSelect";
            resources.ApplyResources(this.kiDeltaTimeSelectDataGridViewTextBoxColumn, "kiDeltaTimeSelectDataGridViewTextBoxColumn");
            this.kiDeltaTimeSelectDataGridViewTextBoxColumn.Name = "kiDeltaTimeSelectDataGridViewTextBoxColumn";
            // 
            // deltaFixedTImeDataGridViewTextBoxColumn
            // 
            this.deltaFixedTImeDataGridViewTextBoxColumn.DataPropertyName = "DeltaFixedTIme";
            resources.ApplyResources(this.deltaFixedTImeDataGridViewTextBoxColumn, "deltaFixedTImeDataGridViewTextBoxColumn");
            this.deltaFixedTImeDataGridViewTextBoxColumn.Name = "deltaFixedTImeDataGridViewTextBoxColumn";
            // 
            // kiDeltaFixedTImeDataGridViewTextBoxColumn
            // 
            this.kiDeltaFixedTImeDataGridViewTextBoxColumn.DataPropertyName = "kiDeltaFixedTIme";
            resources.ApplyResources(this.kiDeltaFixedTImeDataGridViewTextBoxColumn, "kiDeltaFixedTImeDataGridViewTextBoxColumn");
            this.kiDeltaFixedTImeDataGridViewTextBoxColumn.Name = "kiDeltaFixedTImeDataGridViewTextBoxColumn";
            // 
            // kiDeltaMaxDataNumDataGridViewTextBoxColumn
            // 
            this.kiDeltaMaxDataNumDataGridViewTextBoxColumn.DataPropertyName = "kiDeltaMaxDataNum";
            resources.ApplyResources(this.kiDeltaMaxDataNumDataGridViewTextBoxColumn, "kiDeltaMaxDataNumDataGridViewTextBoxColumn");
            this.kiDeltaMaxDataNumDataGridViewTextBoxColumn.Name = "kiDeltaMaxDataNumDataGridViewTextBoxColumn";
            // 
            // deltaMaxDataNumDataGridViewTextBoxColumn
            // 
            this.deltaMaxDataNumDataGridViewTextBoxColumn.DataPropertyName = "DeltaMaxDataNum";
            resources.ApplyResources(this.deltaMaxDataNumDataGridViewTextBoxColumn, "deltaMaxDataNumDataGridViewTextBoxColumn");
            this.deltaMaxDataNumDataGridViewTextBoxColumn.Name = "deltaMaxDataNumDataGridViewTextBoxColumn";
            // 
            // kiDeltaVoltDataGridViewTextBoxColumn
            // 
            this.kiDeltaVoltDataGridViewTextBoxColumn.DataPropertyName = "kiDeltaVolt";
            resources.ApplyResources(this.kiDeltaVoltDataGridViewTextBoxColumn, "kiDeltaVoltDataGridViewTextBoxColumn");
            this.kiDeltaVoltDataGridViewTextBoxColumn.Name = "kiDeltaVoltDataGridViewTextBoxColumn";
            // 
            // deltaVoltDataGridViewTextBoxColumn
            // 
            this.deltaVoltDataGridViewTextBoxColumn.DataPropertyName = "DeltaVolt";
            resources.ApplyResources(this.deltaVoltDataGridViewTextBoxColumn, "deltaVoltDataGridViewTextBoxColumn");
            this.deltaVoltDataGridViewTextBoxColumn.Name = "deltaVoltDataGridViewTextBoxColumn";
            // 
            // enableDeltaVoltDataGridViewCheckBoxColumn
            // 
            this.enableDeltaVoltDataGridViewCheckBoxColumn.DataPropertyName = "EnableDeltaVolt";
            resources.ApplyResources(this.enableDeltaVoltDataGridViewCheckBoxColumn, "enableDeltaVoltDataGridViewCheckBoxColumn");
            this.enableDeltaVoltDataGridViewCheckBoxColumn.Name = "enableDeltaVoltDataGridViewCheckBoxColumn";
            // 
            // kiDeltaCurrDataGridViewTextBoxColumn
            // 
            this.kiDeltaCurrDataGridViewTextBoxColumn.DataPropertyName = "kiDeltaCurr";
            resources.ApplyResources(this.kiDeltaCurrDataGridViewTextBoxColumn, "kiDeltaCurrDataGridViewTextBoxColumn");
            this.kiDeltaCurrDataGridViewTextBoxColumn.Name = "kiDeltaCurrDataGridViewTextBoxColumn";
            // 
            // deltaCurrDataGridViewTextBoxColumn
            // 
            this.deltaCurrDataGridViewTextBoxColumn.DataPropertyName = "DeltaCurr";
            resources.ApplyResources(this.deltaCurrDataGridViewTextBoxColumn, "deltaCurrDataGridViewTextBoxColumn");
            this.deltaCurrDataGridViewTextBoxColumn.Name = "deltaCurrDataGridViewTextBoxColumn";
            // 
            // enableDeltaCurrDataGridViewCheckBoxColumn
            // 
            this.enableDeltaCurrDataGridViewCheckBoxColumn.DataPropertyName = "EnableDeltaCurr";
            resources.ApplyResources(this.enableDeltaCurrDataGridViewCheckBoxColumn, "enableDeltaCurrDataGridViewCheckBoxColumn");
            this.enableDeltaCurrDataGridViewCheckBoxColumn.Name = "enableDeltaCurrDataGridViewCheckBoxColumn";
            // 
            // kiDeltaTempDataGridViewTextBoxColumn
            // 
            this.kiDeltaTempDataGridViewTextBoxColumn.DataPropertyName = "kiDeltaTemp";
            resources.ApplyResources(this.kiDeltaTempDataGridViewTextBoxColumn, "kiDeltaTempDataGridViewTextBoxColumn");
            this.kiDeltaTempDataGridViewTextBoxColumn.Name = "kiDeltaTempDataGridViewTextBoxColumn";
            // 
            // deltaTempDataGridViewTextBoxColumn
            // 
            this.deltaTempDataGridViewTextBoxColumn.DataPropertyName = "DeltaTemp";
            resources.ApplyResources(this.deltaTempDataGridViewTextBoxColumn, "deltaTempDataGridViewTextBoxColumn");
            this.deltaTempDataGridViewTextBoxColumn.Name = "deltaTempDataGridViewTextBoxColumn";
            // 
            // enableDeltaTempDataGridViewCheckBoxColumn
            // 
            this.enableDeltaTempDataGridViewCheckBoxColumn.DataPropertyName = "EnableDeltaTemp";
            resources.ApplyResources(this.enableDeltaTempDataGridViewCheckBoxColumn, "enableDeltaTempDataGridViewCheckBoxColumn");
            this.enableDeltaTempDataGridViewCheckBoxColumn.Name = "enableDeltaTempDataGridViewCheckBoxColumn";
            // 
            // enumTypeDataGridViewTextBoxColumn
            // 
            this.enumTypeDataGridViewTextBoxColumn.DataPropertyName = "enumType";
            resources.ApplyResources(this.enumTypeDataGridViewTextBoxColumn, "enumTypeDataGridViewTextBoxColumn");
            this.enumTypeDataGridViewTextBoxColumn.Name = "enumTypeDataGridViewTextBoxColumn";
            // 
            // kiTrigVoltDataGridViewTextBoxColumn
            // 
            this.kiTrigVoltDataGridViewTextBoxColumn.DataPropertyName = "kiTrigVolt";
            resources.ApplyResources(this.kiTrigVoltDataGridViewTextBoxColumn, "kiTrigVoltDataGridViewTextBoxColumn");
            this.kiTrigVoltDataGridViewTextBoxColumn.Name = "kiTrigVoltDataGridViewTextBoxColumn";
            // 
            // trigVoltDataGridViewTextBoxColumn
            // 
            this.trigVoltDataGridViewTextBoxColumn.DataPropertyName = "TrigVolt";
            resources.ApplyResources(this.trigVoltDataGridViewTextBoxColumn, "trigVoltDataGridViewTextBoxColumn");
            this.trigVoltDataGridViewTextBoxColumn.Name = "trigVoltDataGridViewTextBoxColumn";
            // 
            // trigVoltEnableDataGridViewCheckBoxColumn
            // 
            this.trigVoltEnableDataGridViewCheckBoxColumn.DataPropertyName = "TrigVoltEnable";
            resources.ApplyResources(this.trigVoltEnableDataGridViewCheckBoxColumn, "trigVoltEnableDataGridViewCheckBoxColumn");
            this.trigVoltEnableDataGridViewCheckBoxColumn.Name = "trigVoltEnableDataGridViewCheckBoxColumn";
            // 
            // kiDelayTimeDataGridViewTextBoxColumn
            // 
            this.kiDelayTimeDataGridViewTextBoxColumn.DataPropertyName = "kiDelayTime";
            resources.ApplyResources(this.kiDelayTimeDataGridViewTextBoxColumn, "kiDelayTimeDataGridViewTextBoxColumn");
            this.kiDelayTimeDataGridViewTextBoxColumn.Name = "kiDelayTimeDataGridViewTextBoxColumn";
            // 
            // delayTimeDataGridViewTextBoxColumn
            // 
            this.delayTimeDataGridViewTextBoxColumn.DataPropertyName = "DelayTime";
            resources.ApplyResources(this.delayTimeDataGridViewTextBoxColumn, "delayTimeDataGridViewTextBoxColumn");
            this.delayTimeDataGridViewTextBoxColumn.Name = "delayTimeDataGridViewTextBoxColumn";
            // 
            // measureTimeDataGridViewTextBoxColumn
            // 
            this.measureTimeDataGridViewTextBoxColumn.DataPropertyName = "MeasureTime";
            resources.ApplyResources(this.measureTimeDataGridViewTextBoxColumn, "measureTimeDataGridViewTextBoxColumn");
            this.measureTimeDataGridViewTextBoxColumn.Name = "measureTimeDataGridViewTextBoxColumn";
            // 
            // kiSamplingTimeDataGridViewTextBoxColumn
            // 
            this.kiSamplingTimeDataGridViewTextBoxColumn.DataPropertyName = "kiSamplingTime";
            resources.ApplyResources(this.kiSamplingTimeDataGridViewTextBoxColumn, "kiSamplingTimeDataGridViewTextBoxColumn");
            this.kiSamplingTimeDataGridViewTextBoxColumn.Name = "kiSamplingTimeDataGridViewTextBoxColumn";
            // 
            // sampTime1msDataGridViewCheckBoxColumn
            // 
            this.sampTime1msDataGridViewCheckBoxColumn.DataPropertyName = "SampTime1ms";
            resources.ApplyResources(this.sampTime1msDataGridViewCheckBoxColumn, "sampTime1msDataGridViewCheckBoxColumn");
            this.sampTime1msDataGridViewCheckBoxColumn.Name = "sampTime1msDataGridViewCheckBoxColumn";
            // 
            // sampTime10msDataGridViewCheckBoxColumn
            // 
            this.sampTime10msDataGridViewCheckBoxColumn.DataPropertyName = "SampTime10ms";
            resources.ApplyResources(this.sampTime10msDataGridViewCheckBoxColumn, "sampTime10msDataGridViewCheckBoxColumn");
            this.sampTime10msDataGridViewCheckBoxColumn.Name = "sampTime10msDataGridViewCheckBoxColumn";
            // 
            // sampTime100msDataGridViewCheckBoxColumn
            // 
            this.sampTime100msDataGridViewCheckBoxColumn.DataPropertyName = "SampTime100ms";
            resources.ApplyResources(this.sampTime100msDataGridViewCheckBoxColumn, "sampTime100msDataGridViewCheckBoxColumn");
            this.sampTime100msDataGridViewCheckBoxColumn.Name = "sampTime100msDataGridViewCheckBoxColumn";
            // 
            // hsVoltTrigEdgeRisingDataGridViewCheckBoxColumn
            // 
            this.hsVoltTrigEdgeRisingDataGridViewCheckBoxColumn.DataPropertyName = "HsVoltTrigEdgeRising";
            resources.ApplyResources(this.hsVoltTrigEdgeRisingDataGridViewCheckBoxColumn, "hsVoltTrigEdgeRisingDataGridViewCheckBoxColumn");
            this.hsVoltTrigEdgeRisingDataGridViewCheckBoxColumn.Name = "hsVoltTrigEdgeRisingDataGridViewCheckBoxColumn";
            // 
            // hsVoltTrigEdgeFallingDataGridViewCheckBoxColumn
            // 
            this.hsVoltTrigEdgeFallingDataGridViewCheckBoxColumn.DataPropertyName = "HsVoltTrigEdgeFalling";
            resources.ApplyResources(this.hsVoltTrigEdgeFallingDataGridViewCheckBoxColumn, "hsVoltTrigEdgeFallingDataGridViewCheckBoxColumn");
            this.hsVoltTrigEdgeFallingDataGridViewCheckBoxColumn.Name = "hsVoltTrigEdgeFallingDataGridViewCheckBoxColumn";
            // 
            // kiFastSamplingDataGridViewTextBoxColumn
            // 
            this.kiFastSamplingDataGridViewTextBoxColumn.DataPropertyName = "kiFastSampling";
            resources.ApplyResources(this.kiFastSamplingDataGridViewTextBoxColumn, "kiFastSamplingDataGridViewTextBoxColumn");
            this.kiFastSamplingDataGridViewTextBoxColumn.Name = "kiFastSamplingDataGridViewTextBoxColumn";
            // 
            // fastSamplingEnableDataGridViewCheckBoxColumn
            // 
            this.fastSamplingEnableDataGridViewCheckBoxColumn.DataPropertyName = "FastSamplingEnable";
            resources.ApplyResources(this.fastSamplingEnableDataGridViewCheckBoxColumn, "fastSamplingEnableDataGridViewCheckBoxColumn");
            this.fastSamplingEnableDataGridViewCheckBoxColumn.Name = "fastSamplingEnableDataGridViewCheckBoxColumn";
            // 
            // kiSocStartDataGridViewTextBoxColumn
            // 
            this.kiSocStartDataGridViewTextBoxColumn.DataPropertyName = "kiSocStart";
            resources.ApplyResources(this.kiSocStartDataGridViewTextBoxColumn, "kiSocStartDataGridViewTextBoxColumn");
            this.kiSocStartDataGridViewTextBoxColumn.Name = "kiSocStartDataGridViewTextBoxColumn";
            // 
            // socStartSpecifiedDataGridViewCheckBoxColumn
            // 
            this.socStartSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "SocStartSpecified";
            resources.ApplyResources(this.socStartSpecifiedDataGridViewCheckBoxColumn, "socStartSpecifiedDataGridViewCheckBoxColumn");
            this.socStartSpecifiedDataGridViewCheckBoxColumn.Name = "socStartSpecifiedDataGridViewCheckBoxColumn";
            // 
            // socStartValueDataGridViewTextBoxColumn
            // 
            this.socStartValueDataGridViewTextBoxColumn.DataPropertyName = "SocStartValue";
            resources.ApplyResources(this.socStartValueDataGridViewTextBoxColumn, "socStartValueDataGridViewTextBoxColumn");
            this.socStartValueDataGridViewTextBoxColumn.Name = "socStartValueDataGridViewTextBoxColumn";
            // 
            // kiSocEndDataGridViewTextBoxColumn
            // 
            this.kiSocEndDataGridViewTextBoxColumn.DataPropertyName = "kiSocEnd";
            resources.ApplyResources(this.kiSocEndDataGridViewTextBoxColumn, "kiSocEndDataGridViewTextBoxColumn");
            this.kiSocEndDataGridViewTextBoxColumn.Name = "kiSocEndDataGridViewTextBoxColumn";
            // 
            // socEndSpecifiedDataGridViewCheckBoxColumn
            // 
            this.socEndSpecifiedDataGridViewCheckBoxColumn.DataPropertyName = "SocEndSpecified";
            resources.ApplyResources(this.socEndSpecifiedDataGridViewCheckBoxColumn, "socEndSpecifiedDataGridViewCheckBoxColumn");
            this.socEndSpecifiedDataGridViewCheckBoxColumn.Name = "socEndSpecifiedDataGridViewCheckBoxColumn";
            // 
            // socEndValueDataGridViewTextBoxColumn
            // 
            this.socEndValueDataGridViewTextBoxColumn.DataPropertyName = "SocEndValue";
            resources.ApplyResources(this.socEndValueDataGridViewTextBoxColumn, "socEndValueDataGridViewTextBoxColumn");
            this.socEndValueDataGridViewTextBoxColumn.Name = "socEndValueDataGridViewTextBoxColumn";
            // 
            // socBaseEnableDataGridViewCheckBoxColumn
            // 
            this.socBaseEnableDataGridViewCheckBoxColumn.DataPropertyName = "SocBaseEnable";
            resources.ApplyResources(this.socBaseEnableDataGridViewCheckBoxColumn, "socBaseEnableDataGridViewCheckBoxColumn");
            this.socBaseEnableDataGridViewCheckBoxColumn.Name = "socBaseEnableDataGridViewCheckBoxColumn";
            // 
            // kiSocBaseEnableDataGridViewTextBoxColumn
            // 
            this.kiSocBaseEnableDataGridViewTextBoxColumn.DataPropertyName = "kiSocBaseEnable";
            resources.ApplyResources(this.kiSocBaseEnableDataGridViewTextBoxColumn, "kiSocBaseEnableDataGridViewTextBoxColumn");
            this.kiSocBaseEnableDataGridViewTextBoxColumn.Name = "kiSocBaseEnableDataGridViewTextBoxColumn";
            this.kiSocBaseEnableDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // modelIdDataGridViewTextBoxColumn
            // 
            this.modelIdDataGridViewTextBoxColumn.DataPropertyName = "ModelId";
            resources.ApplyResources(this.modelIdDataGridViewTextBoxColumn, "modelIdDataGridViewTextBoxColumn");
            this.modelIdDataGridViewTextBoxColumn.Name = "modelIdDataGridViewTextBoxColumn";
            // 
            // maxChgTimeDataGridViewTextBoxColumn
            // 
            this.maxChgTimeDataGridViewTextBoxColumn.DataPropertyName = "MaxChgTime";
            resources.ApplyResources(this.maxChgTimeDataGridViewTextBoxColumn, "maxChgTimeDataGridViewTextBoxColumn");
            this.maxChgTimeDataGridViewTextBoxColumn.Name = "maxChgTimeDataGridViewTextBoxColumn";
            // 
            // errorDataGridViewTextBoxColumn
            // 
            this.errorDataGridViewTextBoxColumn.DataPropertyName = "Error";
            resources.ApplyResources(this.errorDataGridViewTextBoxColumn, "errorDataGridViewTextBoxColumn");
            this.errorDataGridViewTextBoxColumn.Name = "errorDataGridViewTextBoxColumn";
            this.errorDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // profileIDDataGridViewTextBoxColumn
            // 
            this.profileIDDataGridViewTextBoxColumn.DataPropertyName = "ProfileID";
            resources.ApplyResources(this.profileIDDataGridViewTextBoxColumn, "profileIDDataGridViewTextBoxColumn");
            this.profileIDDataGridViewTextBoxColumn.Name = "profileIDDataGridViewTextBoxColumn";
            // 
            // iProfileTypeDataGridViewTextBoxColumn
            // 
            this.iProfileTypeDataGridViewTextBoxColumn.DataPropertyName = "iProfileType";
            resources.ApplyResources(this.iProfileTypeDataGridViewTextBoxColumn, "iProfileTypeDataGridViewTextBoxColumn");
            this.iProfileTypeDataGridViewTextBoxColumn.Name = "iProfileTypeDataGridViewTextBoxColumn";
            // 
            // totalNoDataGridViewTextBoxColumn
            // 
            this.totalNoDataGridViewTextBoxColumn.DataPropertyName = "TotalNo";
            resources.ApplyResources(this.totalNoDataGridViewTextBoxColumn, "totalNoDataGridViewTextBoxColumn");
            this.totalNoDataGridViewTextBoxColumn.Name = "totalNoDataGridViewTextBoxColumn";
            // 
            // seqNoDataGridViewTextBoxColumn
            // 
            this.seqNoDataGridViewTextBoxColumn.DataPropertyName = "SeqNo";
            resources.ApplyResources(this.seqNoDataGridViewTextBoxColumn, "seqNoDataGridViewTextBoxColumn");
            this.seqNoDataGridViewTextBoxColumn.Name = "seqNoDataGridViewTextBoxColumn";
            // 
            // profNoDataGridViewTextBoxColumn
            // 
            this.profNoDataGridViewTextBoxColumn.DataPropertyName = "ProfNo";
            resources.ApplyResources(this.profNoDataGridViewTextBoxColumn, "profNoDataGridViewTextBoxColumn");
            this.profNoDataGridViewTextBoxColumn.Name = "profNoDataGridViewTextBoxColumn";
            // 
            // repeatDataGridViewTextBoxColumn
            // 
            this.repeatDataGridViewTextBoxColumn.DataPropertyName = "Repeat";
            resources.ApplyResources(this.repeatDataGridViewTextBoxColumn, "repeatDataGridViewTextBoxColumn");
            this.repeatDataGridViewTextBoxColumn.Name = "repeatDataGridViewTextBoxColumn";
            // 
            // linkDataGridViewTextBoxColumn
            // 
            this.linkDataGridViewTextBoxColumn.DataPropertyName = "Link";
            resources.ApplyResources(this.linkDataGridViewTextBoxColumn, "linkDataGridViewTextBoxColumn");
            this.linkDataGridViewTextBoxColumn.Name = "linkDataGridViewTextBoxColumn";
            // 
            // linkOutDataGridViewTextBoxColumn
            // 
            this.linkOutDataGridViewTextBoxColumn.DataPropertyName = "LinkOut";
            resources.ApplyResources(this.linkOutDataGridViewTextBoxColumn, "linkOutDataGridViewTextBoxColumn");
            this.linkOutDataGridViewTextBoxColumn.Name = "linkOutDataGridViewTextBoxColumn";
            // 
            // nowProfileDataGridViewCheckBoxColumn
            // 
            this.nowProfileDataGridViewCheckBoxColumn.DataPropertyName = "NowProfile";
            resources.ApplyResources(this.nowProfileDataGridViewCheckBoxColumn, "nowProfileDataGridViewCheckBoxColumn");
            this.nowProfileDataGridViewCheckBoxColumn.Name = "nowProfileDataGridViewCheckBoxColumn";
            // 
            // outStringDataGridViewTextBoxColumn
            // 
            this.outStringDataGridViewTextBoxColumn.DataPropertyName = "OutString";
            resources.ApplyResources(this.outStringDataGridViewTextBoxColumn, "outStringDataGridViewTextBoxColumn");
            this.outStringDataGridViewTextBoxColumn.Name = "outStringDataGridViewTextBoxColumn";
            // 
            // inStringDataGridViewTextBoxColumn
            // 
            this.inStringDataGridViewTextBoxColumn.DataPropertyName = "InString";
            resources.ApplyResources(this.inStringDataGridViewTextBoxColumn, "inStringDataGridViewTextBoxColumn");
            this.inStringDataGridViewTextBoxColumn.Name = "inStringDataGridViewTextBoxColumn";
            // 
            // kiTimeDataGridViewTextBoxColumn
            // 
            this.kiTimeDataGridViewTextBoxColumn.DataPropertyName = "KiTime";
            resources.ApplyResources(this.kiTimeDataGridViewTextBoxColumn, "kiTimeDataGridViewTextBoxColumn");
            this.kiTimeDataGridViewTextBoxColumn.Name = "kiTimeDataGridViewTextBoxColumn";
            this.kiTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // rootDataGridViewTextBoxColumn
            // 
            this.rootDataGridViewTextBoxColumn.DataPropertyName = "Root";
            resources.ApplyResources(this.rootDataGridViewTextBoxColumn, "rootDataGridViewTextBoxColumn");
            this.rootDataGridViewTextBoxColumn.Name = "rootDataGridViewTextBoxColumn";
            // 
            // modelIDDataGridViewTextBoxColumn1
            // 
            this.modelIDDataGridViewTextBoxColumn1.DataPropertyName = "ModelID";
            resources.ApplyResources(this.modelIDDataGridViewTextBoxColumn1, "modelIDDataGridViewTextBoxColumn1");
            this.modelIDDataGridViewTextBoxColumn1.Name = "modelIDDataGridViewTextBoxColumn1";
            // 
            // profileNameDataGridViewTextBoxColumn
            // 
            this.profileNameDataGridViewTextBoxColumn.DataPropertyName = "ProfileName";
            resources.ApplyResources(this.profileNameDataGridViewTextBoxColumn, "profileNameDataGridViewTextBoxColumn");
            this.profileNameDataGridViewTextBoxColumn.Name = "profileNameDataGridViewTextBoxColumn";
            // 
            // profileTypeDataGridViewTextBoxColumn
            // 
            this.profileTypeDataGridViewTextBoxColumn.DataPropertyName = "ProfileType";
            resources.ApplyResources(this.profileTypeDataGridViewTextBoxColumn, "profileTypeDataGridViewTextBoxColumn");
            this.profileTypeDataGridViewTextBoxColumn.Name = "profileTypeDataGridViewTextBoxColumn";
            // 
            // myTopDataGridViewTextBoxColumn
            // 
            this.myTopDataGridViewTextBoxColumn.DataPropertyName = "MyTop";
            resources.ApplyResources(this.myTopDataGridViewTextBoxColumn, "myTopDataGridViewTextBoxColumn");
            this.myTopDataGridViewTextBoxColumn.Name = "myTopDataGridViewTextBoxColumn";
            this.myTopDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pfx2500DataGridViewTextBoxColumn
            // 
            this.pfx2500DataGridViewTextBoxColumn.DataPropertyName = "Pfx2500";
            resources.ApplyResources(this.pfx2500DataGridViewTextBoxColumn, "pfx2500DataGridViewTextBoxColumn");
            this.pfx2500DataGridViewTextBoxColumn.Name = "pfx2500DataGridViewTextBoxColumn";
            // 
            // UiProfileList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFillBase);
            this.Controls.Add(this.panelBottomBase);
            this.Name = "UiProfileList";
            this.Resize += new System.EventHandler(this.UiProfileList_Resize);
            this.panelBottomBase.ResumeLayout(false);
            this.panelOption.ResumeLayout(false);
            this.groupDisplayType.ResumeLayout(false);
            this.groupDisplayType.PerformLayout();
            this.panelFillBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProfList)).EndInit();
            this.cmGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelPreViewBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPreView)).EndInit();
            this.panelContents.ResumeLayout(false);
            this.panelContents.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label labelOperator;
        private System.Windows.Forms.ComboBox comboOperator;
        private System.Windows.Forms.Label labelCategory1;
        private System.Windows.Forms.Label labelProfType;
        private System.Windows.Forms.Label labelCategory2;
        private Panel panelBottomBase;
        private Panel panelOption;
        private GroupBox groupDisplayType;
        protected Button cmdEdit;
        private ComboBox comboProfileType;
        private ComboBox comboCategory2;
        private ComboBox comboCategory1;
        private Label labelContents;
        private Panel panelFillBase;
        private DataGridView gridProfList;
        private Panel panelPreViewBase;
        private DataGridView gridPreView;
        private Panel panelContents;
        private ImageList imageMark;
        private ImageList imageCheck;
        private BindingSource bsProfileList;
        private DataGridViewTextBoxColumn localTypeNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn localTypeName2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sProfileNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn memoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn operatorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dateIssueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dateEditDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn profileNameIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sumnailDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn category1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn category2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiProfileNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiMemoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiOperatorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiDateIssueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiDateEditDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiCategory1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiCategory2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiModelIDDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn enableDeltaTimeSelectDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn enableSelectDeltaFixedTimeDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn kiDeltaTimeSelectDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn deltaFixedTImeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiDeltaFixedTImeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiDeltaMaxDataNumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn deltaMaxDataNumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiDeltaVoltDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn deltaVoltDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn enableDeltaVoltDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn kiDeltaCurrDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn deltaCurrDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn enableDeltaCurrDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn kiDeltaTempDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn deltaTempDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn enableDeltaTempDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn enumTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiTrigVoltDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn trigVoltDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn trigVoltEnableDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn kiDelayTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn delayTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn measureTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiSamplingTimeDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn sampTime1msDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn sampTime10msDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn sampTime100msDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn hsVoltTrigEdgeRisingDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn hsVoltTrigEdgeFallingDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn kiFastSamplingDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn fastSamplingEnableDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn kiSocStartDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn socStartSpecifiedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn socStartValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiSocEndDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn socEndSpecifiedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn socEndValueDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn socBaseEnableDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn kiSocBaseEnableDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn modelIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn maxChgTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn errorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn profileIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iProfileTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn seqNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn profNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn repeatDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn linkDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn linkOutDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn nowProfileDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn outStringDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn inStringDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kiTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn rootDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn modelIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn profileNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn profileTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn myTopDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pfx2500DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dateEditDataGridViewTextBoxColumn1;
        private ImageList imageListButton;
        private ContextMenuStrip cmGrid;
        private ToolStripMenuItem deleatToolStripMenuItem;     
        private Panel panel1;
        private Label label1;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ComboBox comboEditDate;
        private Label label2;
        private DataGridViewImageColumn Column7;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewImageColumn Column8;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewImageColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn Operator;
        private DataGridViewTextBoxColumn Category1;
        private DataGridViewTextBoxColumn Category2;
        private DataGridViewTextBoxColumn Memo;
    }
}
