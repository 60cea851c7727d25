/*
 * Shows per-terminal voltage limit settings in a five-column grid bound through a BindingSource to
 * OP03CutoffPattern items: Term, an enable check, max volt, min volt and an unbalance check.
 * InitLocal hands the grid, binding source and paste button to the base class, and the copy and
 * paste buttons and context-menu items route into base or overridden bulk operations. Those
 * operations walk every row and skip or grey terminals whose OpVoltEnable is false. Once the grid
 * holds exactly eight rows per unit, RowsAdded runs SetCellReadOnly, and in condition-table use it
 * then notifies the parent. Column widths are recomputed after each resize and after each data
 * binding.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ConditionModel;

using MelmeVo;

namespace BxTestCond
{
    public class UiProfileEx2MinMax : UiProfileEx2, IUiProfileOp03
    {
        /// <summary>
        /// Owns the context menu, binding source, image list and error provider created in
        /// InitializeComponent, so disposing it releases all four.
        /// </summary>
        private IContainer components;

        private DataGridView dgProfileOp03MinMax;
        /// <summary>
        /// Replaced through the Op03BindingSource setter, which keeps the grid and error provider
        /// pointing at the same instance.
        /// </summary>
        private BindingSource bsProfileOp03MinMax;
        private ContextMenuStrip contextMenuStripCellSovp;
        private ToolStripMenuItem toolStripMenuCellSovpCopyToAllChannel;
        private ToolStripMenuItem toolStripMenuCellSovpAllCheck;
        private ToolStripMenuItem toolStripMenuCellSovpAllUnCheck;
        private ToolStripMenuItem toolStripMenuCellSovpAllCheckUnbal;
        private ToolStripMenuItem toolStripMenuCellSovpAllUnCheckUnbal;
        private DataGridViewTextBoxColumn termDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn enableDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn maxVoltDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn minVoltDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn unbEnableDataGridViewCheckBoxColumn;
        /// <summary>
        /// Holds two images keyed Copy.bmp and Paste.bmp, and both buttons draw from it.
        /// </summary>
        private ImageList imageCopy;
        private Panel panelCopyBtnBase;
        private Label labelUB;
        private Button buttonCcChgEndCellCopy;
        private Button buttonCcChgEndCellPaste;
        /// <summary>
        /// Bound to the same binding source as the grid, so it reports errors from the bound items
        /// next to this control.
        /// </summary>
        private ErrorProvider errorProvider1;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only the base class runs; components stays null if
            // InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileEx2MinMax));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgProfileOp03MinMax = new System.Windows.Forms.DataGridView();
            this.termDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.maxVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unbEnableDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStripCellSovp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuCellSovpCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCellSovpAllUnCheckUnbal = new System.Windows.Forms.ToolStripMenuItem();
            this.bsProfileOp03MinMax = new System.Windows.Forms.BindingSource(this.components);
            this.imageCopy = new System.Windows.Forms.ImageList(this.components);
            this.panelCopyBtnBase = new System.Windows.Forms.Panel();
            this.labelUB = new System.Windows.Forms.Label();
            this.buttonCcChgEndCellCopy = new System.Windows.Forms.Button();
            this.buttonCcChgEndCellPaste = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgProfileOp03MinMax)).BeginInit();
            this.contextMenuStripCellSovp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileOp03MinMax)).BeginInit();
            this.panelCopyBtnBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgProfileOp03MinMax
            // 
            this.dgProfileOp03MinMax.AllowUserToAddRows = false;
            this.dgProfileOp03MinMax.AllowUserToDeleteRows = false;
            this.dgProfileOp03MinMax.AllowUserToResizeRows = false;
            this.dgProfileOp03MinMax.AutoGenerateColumns = false;
            this.dgProfileOp03MinMax.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgProfileOp03MinMax.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgProfileOp03MinMax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgProfileOp03MinMax.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn,
            this.enableDataGridViewCheckBoxColumn,
            this.maxVoltDataGridViewTextBoxColumn,
            this.minVoltDataGridViewTextBoxColumn,
            this.unbEnableDataGridViewCheckBoxColumn});
            this.dgProfileOp03MinMax.ContextMenuStrip = this.contextMenuStripCellSovp;
            this.dgProfileOp03MinMax.DataSource = this.bsProfileOp03MinMax;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgProfileOp03MinMax.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgProfileOp03MinMax, "dgProfileOp03MinMax");
            this.dgProfileOp03MinMax.Name = "dgProfileOp03MinMax";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgProfileOp03MinMax.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgProfileOp03MinMax.RowHeadersVisible = false;
            this.dgProfileOp03MinMax.RowTemplate.Height = 21;
            this.dgProfileOp03MinMax.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgProfileOp03MinMax.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgProfileOp03MinMax_RowsAdded);
            this.dgProfileOp03MinMax.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgProfileOp03MinMax_DataBindingComplete);
            this.dgProfileOp03MinMax.Resize += new System.EventHandler(this.dgProfileOp03MinMax_Resize);
            this.dgProfileOp03MinMax.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgProfileOp03MinMax_CellContentClick);
            // 
            // termDataGridViewTextBoxColumn
            // 
            this.termDataGridViewTextBoxColumn.DataPropertyName = "Term";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.termDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.termDataGridViewTextBoxColumn, "termDataGridViewTextBoxColumn");
            this.termDataGridViewTextBoxColumn.Name = "termDataGridViewTextBoxColumn";
            this.termDataGridViewTextBoxColumn.ReadOnly = true;
            this.termDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.termDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // enableDataGridViewCheckBoxColumn
            // 
            this.enableDataGridViewCheckBoxColumn.DataPropertyName = "Enable";
            resources.ApplyResources(this.enableDataGridViewCheckBoxColumn, "enableDataGridViewCheckBoxColumn");
            this.enableDataGridViewCheckBoxColumn.Name = "enableDataGridViewCheckBoxColumn";
            // 
            // maxVoltDataGridViewTextBoxColumn
            // 
            this.maxVoltDataGridViewTextBoxColumn.DataPropertyName = "MaxVolt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.maxVoltDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.maxVoltDataGridViewTextBoxColumn, "maxVoltDataGridViewTextBoxColumn");
            this.maxVoltDataGridViewTextBoxColumn.Name = "maxVoltDataGridViewTextBoxColumn";
            this.maxVoltDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // minVoltDataGridViewTextBoxColumn
            // 
            this.minVoltDataGridViewTextBoxColumn.DataPropertyName = "MinVolt";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.minVoltDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.minVoltDataGridViewTextBoxColumn, "minVoltDataGridViewTextBoxColumn");
            this.minVoltDataGridViewTextBoxColumn.Name = "minVoltDataGridViewTextBoxColumn";
            this.minVoltDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // unbEnableDataGridViewCheckBoxColumn
            // 
            this.unbEnableDataGridViewCheckBoxColumn.DataPropertyName = "UnbEnable";
            resources.ApplyResources(this.unbEnableDataGridViewCheckBoxColumn, "unbEnableDataGridViewCheckBoxColumn");
            this.unbEnableDataGridViewCheckBoxColumn.Name = "unbEnableDataGridViewCheckBoxColumn";
            // 
            // contextMenuStripCellSovp
            // 
            this.contextMenuStripCellSovp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCellSovpCopyToAllChannel,
            this.toolStripMenuCellSovpAllCheck,
            this.toolStripMenuCellSovpAllUnCheck,
            this.toolStripMenuCellSovpAllCheckUnbal,
            this.toolStripMenuCellSovpAllUnCheckUnbal});
            this.contextMenuStripCellSovp.Name = "contextMenuStripCellCond";
            resources.ApplyResources(this.contextMenuStripCellSovp, "contextMenuStripCellSovp");
            // 
            // toolStripMenuCellSovpCopyToAllChannel
            // 
            this.toolStripMenuCellSovpCopyToAllChannel.Name = "toolStripMenuCellSovpCopyToAllChannel";
            resources.ApplyResources(this.toolStripMenuCellSovpCopyToAllChannel, "toolStripMenuCellSovpCopyToAllChannel");
            this.toolStripMenuCellSovpCopyToAllChannel.Click += new System.EventHandler(this.toolStripMenuCellSovpCopyToAllChannel_Click);
            // 
            // toolStripMenuCellSovpAllCheck
            // 
            this.toolStripMenuCellSovpAllCheck.Name = "toolStripMenuCellSovpAllCheck";
            resources.ApplyResources(this.toolStripMenuCellSovpAllCheck, "toolStripMenuCellSovpAllCheck");
            this.toolStripMenuCellSovpAllCheck.Click += new System.EventHandler(this.toolStripMenuCellSovpAllCheck_Click);
            // 
            // toolStripMenuCellSovpAllUnCheck
            // 
            this.toolStripMenuCellSovpAllUnCheck.Name = "toolStripMenuCellSovpAllUnCheck";
            resources.ApplyResources(this.toolStripMenuCellSovpAllUnCheck, "toolStripMenuCellSovpAllUnCheck");
            this.toolStripMenuCellSovpAllUnCheck.Click += new System.EventHandler(this.toolStripMenuCellSovpAllUnCheck_Click);
            // 
            // toolStripMenuCellSovpAllCheckUnbal
            // 
            this.toolStripMenuCellSovpAllCheckUnbal.Name = "toolStripMenuCellSovpAllCheckUnbal";
            resources.ApplyResources(this.toolStripMenuCellSovpAllCheckUnbal, "toolStripMenuCellSovpAllCheckUnbal");
            this.toolStripMenuCellSovpAllCheckUnbal.Click += new System.EventHandler(this.toolStripMenuCellSovpAllCheckUnbal_Click);
            // 
            // toolStripMenuCellSovpAllUnCheckUnbal
            // 
            this.toolStripMenuCellSovpAllUnCheckUnbal.Name = "toolStripMenuCellSovpAllUnCheckUnbal";
            resources.ApplyResources(this.toolStripMenuCellSovpAllUnCheckUnbal, "toolStripMenuCellSovpAllUnCheckUnbal");
            this.toolStripMenuCellSovpAllUnCheckUnbal.Click += new System.EventHandler(this.toolStripMenuCellSovpAllUnCheckUnbal_Click);
            // 
            // bsProfileOp03MinMax
            // 
            this.bsProfileOp03MinMax.DataSource = typeof(ConditionModel.OP03CutoffPattern);
            // 
            // imageCopy
            // 
            this.imageCopy.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCopy.ImageStream")));
            this.imageCopy.TransparentColor = System.Drawing.Color.Magenta;
            this.imageCopy.Images.SetKeyName(0, "Copy.bmp");
            this.imageCopy.Images.SetKeyName(1, "Paste.bmp");
            // 
            // panelCopyBtnBase
            // 
            this.panelCopyBtnBase.Controls.Add(this.labelUB);
            this.panelCopyBtnBase.Controls.Add(this.buttonCcChgEndCellCopy);
            this.panelCopyBtnBase.Controls.Add(this.buttonCcChgEndCellPaste);
            resources.ApplyResources(this.panelCopyBtnBase, "panelCopyBtnBase");
            this.panelCopyBtnBase.Name = "panelCopyBtnBase";
            // 
            // labelUB
            // 
            resources.ApplyResources(this.labelUB, "labelUB");
            this.labelUB.Name = "labelUB";
            // 
            // buttonCcChgEndCellCopy
            // 
            resources.ApplyResources(this.buttonCcChgEndCellCopy, "buttonCcChgEndCellCopy");
            this.buttonCcChgEndCellCopy.ImageList = this.imageCopy;
            this.buttonCcChgEndCellCopy.Name = "buttonCcChgEndCellCopy";
            this.buttonCcChgEndCellCopy.UseVisualStyleBackColor = true;
            this.buttonCcChgEndCellCopy.Click += new System.EventHandler(this.buttonCcChgEndCellCopy_Click);
            // 
            // buttonCcChgEndCellPaste
            // 
            resources.ApplyResources(this.buttonCcChgEndCellPaste, "buttonCcChgEndCellPaste");
            this.buttonCcChgEndCellPaste.ImageList = this.imageCopy;
            this.buttonCcChgEndCellPaste.Name = "buttonCcChgEndCellPaste";
            this.buttonCcChgEndCellPaste.UseVisualStyleBackColor = true;
            this.buttonCcChgEndCellPaste.Click += new System.EventHandler(this.buttonCcChgEndCellPaste_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.bsProfileOp03MinMax;
            // 
            // UiProfileEx2MinMax
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgProfileOp03MinMax);
            this.Controls.Add(this.panelCopyBtnBase);
            this.Name = "UiProfileEx2MinMax";
            ((System.ComponentModel.ISupportInitialize)(this.dgProfileOp03MinMax)).EndInit();
            this.contextMenuStripCellSovp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsProfileOp03MinMax)).EndInit();
            this.panelCopyBtnBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public UiProfileEx2MinMax()
        {
            // This must come first, because the loop below reads the columns it creates. They are
            // added in the order Term, Enable, MaxVolt, MinVolt, UnbEnable, and every column index
            // used in this class depends on that order.
            InitializeComponent();

            // 设置栅格列的选择样式
            for (int i = 0; i < dgProfileOp03MinMax.ColumnCount; ++i)
            {
                dgProfileOp03MinMax.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The Term column keeps the control colour when selected, so it reads as a fixed
                // label. Editable columns get the pale yellow highlight that SetCellReadOnly also
                // uses.
                switch (i)
                {
                    case 0: // Term
                        dgProfileOp03MinMax.Columns[i].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                        break;
                    default:
                        dgProfileOp03MinMax.Columns[i].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 179);
                        break;
                }
            }
        }

        protected override void InitLocal()
        {
            // The base class runs its copy, paste and grid operations through these references.
            _Grid = this.dgProfileOp03MinMax;
            _Bs = this.bsProfileOp03MinMax;
            _BtnPaste = this.buttonCcChgEndCellPaste;
        }

        /// <summary>
        /// This is write-only. It takes effect at the next SetCellReadOnly pass and does not
        /// restyle the grid by itself.
        /// </summary>
        public bool CellCVEnable
        {
            set
            {
                _CellCVEnable = value;
            }
        }
        
        /// <summary>
        /// Returns the unit count kept in _Op03Num; SetCellReadOnly and RowsAdded act only when the
        /// grid holds _Op03Num * 8 rows.
        /// </summary>
        public int Op03Num
        {
            get
            {
                return _Op03Num;
            }
        }

        /// <summary>
        /// Replacing the BindingSource rebinds the grid and the error provider to it.
        /// </summary>
        public BindingSource Op03BindingSource
        {
            get
            {
                return this.bsProfileOp03MinMax;
            }
            set
            {
                this.bsProfileOp03MinMax = value;
                this.dgProfileOp03MinMax.DataSource = value;
                this.errorProvider1.DataSource = value;
            }
        }

        /// <summary>
        /// Called by the Resize and DataBindingComplete handlers. It assumes exactly five columns
        /// and a vertical scrollbar 18 px wide.
        /// </summary>
        public void resize_Sl01_grid()
        {
            int gridwidth = this.dgProfileOp03MinMax.Width;

            // When all rows plus the header do not fit in the grid height, a vertical scrollbar
            // appears. 18 px is taken off the width so the columns are not hidden under it. Rows
            // are taken as 21 px, matching RowTemplate.Height.
            if (this.dgProfileOp03MinMax.Height < this.dgProfileOp03MinMax.RowCount * 21 + this.dgProfileOp03MinMax.ColumnHeadersHeight)
            {
                gridwidth = gridwidth - 18;
            }
            
            // The width is split into fifths, and columns 0 to 3 take 0.8, 0.7, 1.3 and 1.3
            // shares. The last column gets the remainder less 3 px, so truncation does not leave a
            // gap. With 500 px: 80, 70, 130, 130, and 87.
            double glb = (double)gridwidth / (double)5;

            dgProfileOp03MinMax.Columns[0].Width = (int)(glb * 0.8);
            dgProfileOp03MinMax.Columns[1].Width = (int)(glb * 0.7);
            dgProfileOp03MinMax.Columns[2].Width = (int)(glb * 1.3);
            dgProfileOp03MinMax.Columns[3].Width = (int)(glb * 1.3);
            dgProfileOp03MinMax.Columns[4].Width = gridwidth - 3 - dgProfileOp03MinMax.Columns[0].Width
                                              - dgProfileOp03MinMax.Columns[1].Width
                                              - dgProfileOp03MinMax.Columns[2].Width
                                              - dgProfileOp03MinMax.Columns[3].Width;
        }

        /// <summary>
        /// Each size change re-splits the width, so the five columns always fill the visible area.
        /// </summary>
        private void dgProfileOp03MinMax_Resize(object sender, EventArgs e)
        {
            resize_Sl01_grid();
        }

        /// <summary>
        /// Binding changes RowCount, which can add or remove the scrollbar deduction in
        /// resize_Sl01_grid, so the widths are recomputed here too.
        /// </summary>
        private void dgProfileOp03MinMax_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            resize_Sl01_grid();
        }

        private void dgProfileOp03MinMax_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only dgProfileOp03MinMax wires this handler, so sender is always that grid.
            DataGridView dgView = (DataGridView)sender;

            // Columns 1 and 4 are checkboxes. Ending the edit at once commits the click to the
            // bound object, instead of waiting until the cell loses focus.
            if ((e.ColumnIndex == 1) || (e.ColumnIndex == 4))
            {
                dgView.EndEdit();
            }
        }

        private void toolStripMenuCellSovpCopyToAllChannel_Click(object sender, EventArgs e)
        {
            SetCellCopyToAllChannel();
        }

        /// <summary>
        /// SetCellAllCheck and SetCellAllUnCheck come from the base class unchanged. The unbalance
        /// variants and copy-to-all are overridden below so they can skip terminals that cannot be
        /// measured.
        /// </summary>
        private void toolStripMenuCellSovpAllCheck_Click(object sender, EventArgs e)
        {
            SetCellAllCheck();
        }

        private void toolStripMenuCellSovpAllUnCheck_Click(object sender, EventArgs e)
        {
            SetCellAllUnCheck();
        }

        private void toolStripMenuCellSovpAllCheckUnbal_Click(object sender, EventArgs e)
        {
            SetCellAllCheckUB();
        }

        private void toolStripMenuCellSovpAllUnCheckUnbal_Click(object sender, EventArgs e)
        {
            SetCellAllUnCheckUB();
        }

        /// <summary>
        /// 右键"到所有Op03"
        /// </summary>
        protected override void SetCellCopyToAllChannel()
        {
            // p is the unit index and t the terminal index within the unit. Both are recomputed
            // per row, and the current row is rewritten with its own values.
            int p, t;

            DataGridView dgView = _Grid;

            for (int i = 0; i < dgView.RowCount; ++i)
            {             
                // Row i maps to unit p and terminal t by GlobalInfo.MaxOp03Term. With 8 per unit,
                // row 13 gives p = 1, t = 5. This assumes the grid has no more rows than _Op03Pfx
                // covers.
                p = i / GlobalInfo.MaxOp03Term;
                t = i % GlobalInfo.MaxOp03Term;

                // Only terminals that can measure voltage get the enable and unbalance flags. Max
                // and min voltage are copied to every row, greyed or not.
                if (_Op03Pfx[p].OpMeasEnable[t].OpVoltEnable)
                {
                    // The source is the row of the current cell, so this throws if no cell is
                    // current.
                    dgView.Rows[i].Cells[1].Value = dgView.Rows[dgView.CurrentCell.RowIndex].Cells[1].Value;
                    dgView.Rows[i].Cells[4].Value = dgView.Rows[dgView.CurrentCell.RowIndex].Cells[4].Value;
                }

                // Max and min are copied even into greyed rows, because ReadOnly only blocks user
                // edits, not assignment from code. For example, if the current row holds 4.2 and
                // 3.0, every row gets 4.2 and 3.0.
                dgView.Rows[i].Cells[2].Value = dgView.Rows[dgView.CurrentCell.RowIndex].Cells[2].Value;
                dgView.Rows[i].Cells[3].Value = dgView.Rows[dgView.CurrentCell.RowIndex].Cells[3].Value;
            }
        }
        
        /// <summary>
        /// 右键"全部不平衡检测选择"
        /// </summary>
        protected override void SetCellAllCheckUB()
        {
            // Sets the unbalance check (column 4) on every measurable row; the enable check in
            // column 1 is left untouched.
            int p, t;

            DataGridView dgView = _Grid;

            for (int i = 0; i < dgView.RowCount; ++i)
            {
                p = i / GlobalInfo.MaxOp03Term;
                t = i % GlobalInfo.MaxOp03Term;

                // Unmeasurable terminals are skipped, so their unbalance flag stays false as
                // SetCellReadOnly set it.
                if (_Op03Pfx[p].OpMeasEnable[t].OpVoltEnable)
                {
                    dgView.Rows[i].Cells[4].Value = true;
                }
            }
        }

        /// <summary>
        /// 右键"全部不平衡检测反选"
        /// </summary>
        protected override void SetCellAllUnCheckUB()
        {
            // Mirrors SetCellAllCheckUB by clearing column 4 on measurable rows. Unmeasurable rows
            // are skipped, since SetCellReadOnly has already cleared them.
            int p, t;

            DataGridView dgView = _Grid;

            for (int i = 0; i < dgView.RowCount; ++i)
            {                
                p = i / GlobalInfo.MaxOp03Term;
                t = i % GlobalInfo.MaxOp03Term;

                if (_Op03Pfx[p].OpMeasEnable[t].OpVoltEnable)
                {
                    dgView.Rows[i].Cells[4].Value = false;
                }
            }
        }

        /// <summary>
        /// Grid设置只读
        /// </summary>
        public override void SetCellReadOnly()
        {
            // Does nothing unless the row count equals _Op03Num * 8. With 3 units that is 24 rows,
            // and unit 2, terminal 5 is row 2 * 8 + 5 = 21.
            DataGridView dgView = _Grid;

            // 项目数不变化
            if (_Op03Num * 8 == dgView.RowCount)
            {
                for (int p = 0; p < _Op03Num; ++p)
                {
                    for (int t = 0; t < 8; ++t)
                    {
                        for (int i = 1; i <= 4; ++i)
                        {
                            // Every cell is first reset to editable and white, and then
                            // unmeasurable terminals are greyed. Without the reset, a terminal
                            // that became measurable would keep its old grey, read-only state.
                            dgView.Rows[p * 8 + t].Cells[i].ReadOnly = false;

                            // 背景色
                            dgView.Rows[p * 8 + t].Cells[i].Style.BackColor = Color.White;
                            dgView.Rows[p * 8 + t].Cells[i].Style.SelectionBackColor = Color.FromArgb(255, 255, 179);
                        }

                        // Greys all four editable columns but clears only the two checks. The max
                        // and min values stay in the cells, and the greyed cells are drawn light
                        // grey both normally and when selected.
                        if (_Op03Pfx[p].OpMeasEnable[t].OpVoltEnable == false)
                        {
                            dgView.Rows[p * 8 + t].Cells[1].ReadOnly = true;
                            // A greyed terminal is also forced unchecked, so no check stays on for
                            // a terminal that cannot be measured.
                            dgView.Rows[p * 8 + t].Cells[1].Value = (object)false;
                            dgView.Rows[p * 8 + t].Cells[1].Style.BackColor = Color.LightGray;

                            dgView.Rows[p * 8 + t].Cells[1].Style.SelectionBackColor = Color.LightGray;
                            dgView.Rows[p * 8 + t].Cells[2].ReadOnly = true;
                            dgView.Rows[p * 8 + t].Cells[2].Style.BackColor = Color.LightGray;
                            dgView.Rows[p * 8 + t].Cells[2].Style.SelectionBackColor = Color.LightGray;

                            dgView.Rows[p * 8 + t].Cells[3].ReadOnly = true;
                            dgView.Rows[p * 8 + t].Cells[3].Style.BackColor = Color.LightGray;
                            dgView.Rows[p * 8 + t].Cells[3].Style.SelectionBackColor = Color.LightGray;

                            dgView.Rows[p * 8 + t].Cells[4].ReadOnly = true;
                            dgView.Rows[p * 8 + t].Cells[4].Value = (object)false;
                            dgView.Rows[p * 8 + t].Cells[4].Style.BackColor = Color.LightGray;
                            dgView.Rows[p * 8 + t].Cells[4].Style.SelectionBackColor = Color.LightGray;
                        }
                        // 组呼叫箱电池电压选择->0v使用线路不可入力
                        if (_Op03Pfx[p].OpMeasEnable[t].OpGroupEnable && _CellCVEnable)
                        {
                            // Runs after the OpVoltEnable block, so a terminal can be greyed twice
                            // with the same styles. Here only columns 1 to 3 are locked and the
                            // enable check is cleared, while the unbalance check in column 4 keeps
                            // whatever state the first pass gave it.
                            dgView.Rows[p * 8 + t].Cells[1].ReadOnly = true;
                            dgView.Rows[p * 8 + t].Cells[1].Value = (object)false;
                            dgView.Rows[p * 8 + t].Cells[1].Style.BackColor = Color.LightGray;

                            dgView.Rows[p * 8 + t].Cells[1].Style.SelectionBackColor = Color.LightGray;
                            dgView.Rows[p * 8 + t].Cells[2].ReadOnly = true;
                            dgView.Rows[p * 8 + t].Cells[2].Style.BackColor = Color.LightGray;
                            dgView.Rows[p * 8 + t].Cells[2].Style.SelectionBackColor = Color.LightGray;

                            dgView.Rows[p * 8 + t].Cells[3].ReadOnly = true;
                            dgView.Rows[p * 8 + t].Cells[3].Style.BackColor = Color.LightGray;
                            dgView.Rows[p * 8 + t].Cells[3].Style.SelectionBackColor = Color.LightGray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any event raised while the row count is not yet _Op03Num * 8 is ignored, so the
        /// read-only pass and the parent notification run only once the full set of rows is
        /// present.
        /// </summary>
        private void dgProfileOp03MinMax_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Uses the field directly rather than _Grid, so this handler works even before
            // InitLocal has set the base references.
            DataGridView dgView = this.dgProfileOp03MinMax;

            // 项目数不变化
            if (_Op03Num * 8 == dgView.RowCount)
            {
				// 作为Profile使用
                if (_ProfType != MelmeVo.enumProfileType.PROFILE_NONSELECT)
                {
                    // In the non-condition case, the parent is not told that rows were added.
                    SetCellReadOnly();
                    return;
                }
                // 作为线路条件表使用
                SetCellReadOnly();
                // This is called after the read-only pass, so the parent sees rows that are
                // already greyed and cleared.
                _Parent.Op03RowsAddEvent();
            }
        }

        /// <summary>
        /// Copy is inherited; this button only forwards the click.
        /// </summary>
        private void buttonCcChgEndCellCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        /// <summary>
        /// Paste is inherited and works through the _BtnPaste and _Grid references set in
        /// InitLocal.
        /// </summary>
        private void buttonCcChgEndCellPaste_Click(object sender, EventArgs e)
        {
            Paste();
        }
    }
}
