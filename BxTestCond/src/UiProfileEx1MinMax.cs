/*
 * A WinForms control, derived from UiProfileEx1, that edits per-term end conditions in a grid
 * bound to a BindingSource of ConditionModel.OPCutoffPattern rows. Each row has enable flags plus
 * max/min voltage and max temperature. InitializeComponent builds the grid, context menu and
 * copy/paste buttons. InitLocal then hands the grid, binding source and paste button to the
 * inherited fields _GridEnd, _BsCell and _BtnPaste. SetCellReadOnly and every event handler work
 * through those fields, so InitLocal must have run before them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;

namespace BxTestCond
{
  public class UiProfileEx1MinMax : UiProfileEx1
  {
    private IContainer components;
    private ContextMenuStrip contextMenuStripCellCond;
    public DataGridView gridPatternEndCell;
    private ErrorProvider epOPCutoffChgCC;
    private Panel panelCopyBtnBase;
    private Button buttonCcChgEndCellCopy;
    private Button buttonCcChgEndCellPaste;
    private Label labelUB;
    private ImageList imageCopy;
    private ToolStripMenuItem toolStripMenuCopyToAllChannel;
    private ToolStripMenuItem toolStripMenuAllCheck;
    private ToolStripMenuItem toolStripMenuAllUnCheck;
    private ToolTip toolTip1;
    private DataGridViewTextBoxColumn termDataGridViewTextBoxColumn;
    private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
    private DataGridViewCheckBoxColumn TempEnable;
    private DataGridViewCheckBoxColumn UnbEnable;
    private DataGridViewTextBoxColumn maxVoltDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn minVoltDataGridViewTextBoxColumn1;
    private DataGridViewTextBoxColumn maxTempDataGridViewTextBoxColumn;
    private BindingSource bsOPCutoffPattern;
    private ToolStripMenuItem allCheckUBToolStripMenuItem;
    private ToolStripMenuItem allUnCheckUBToolStripMenuItem;
    
    /// <summary>
    /// Disposing the components container also releases the context menu, tooltip, image list,
    /// error provider and binding source, because each was created with it as owner.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    
   
    /// <summary>
    /// The order in Columns.AddRange fixes the column indices 0 to 6 that InitLocal and
    /// SetCellReadOnly address by number. Reordering columns here means updating those indices too.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfileEx1MinMax));
      this.contextMenuStripCellCond = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuCopyToAllChannel = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuAllCheck = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuAllUnCheck = new System.Windows.Forms.ToolStripMenuItem();
      this.allCheckUBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.allUnCheckUBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.panelCopyBtnBase = new System.Windows.Forms.Panel();
      this.labelUB = new System.Windows.Forms.Label();
      this.buttonCcChgEndCellCopy = new System.Windows.Forms.Button();
      this.imageCopy = new System.Windows.Forms.ImageList(this.components);
      this.buttonCcChgEndCellPaste = new System.Windows.Forms.Button();
      this.epOPCutoffChgCC = new System.Windows.Forms.ErrorProvider(this.components);
      this.gridPatternEndCell = new System.Windows.Forms.DataGridView();
      this.termDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.TempEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.UnbEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.maxVoltDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.minVoltDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.maxTempDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.bsOPCutoffPattern = new System.Windows.Forms.BindingSource(this.components);
      this.contextMenuStripCellCond.SuspendLayout();
      this.panelCopyBtnBase.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.epOPCutoffChgCC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridPatternEndCell)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsOPCutoffPattern)).BeginInit();
      this.SuspendLayout();
      // 
      // epOPCutoffChgCC
      // 
      this.epOPCutoffChgCC.SetIconAlignment(this.contextMenuStripCellCond, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStripCellCond.IconAlignment"))));
      // 
      // contextMenuStripCellCond
      // 
      this.contextMenuStripCellCond.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCopyToAllChannel,
            this.toolStripMenuAllCheck,
            this.toolStripMenuAllUnCheck,
            this.allCheckUBToolStripMenuItem,
            this.allUnCheckUBToolStripMenuItem});
      this.contextMenuStripCellCond.Name = "contextMenuStripCellCond";
      resources.ApplyResources(this.contextMenuStripCellCond, "contextMenuStripCellCond");
      // 
      // toolStripMenuCopyToAllChannel
      // 
      this.toolStripMenuCopyToAllChannel.Name = "toolStripMenuCopyToAllChannel";
      resources.ApplyResources(this.toolStripMenuCopyToAllChannel, "toolStripMenuCopyToAllChannel");
      this.toolStripMenuCopyToAllChannel.Click += new System.EventHandler(this.toolStripMenuCopyToAllChannel_Click);
      // 
      // toolStripMenuAllCheck
      // 
      this.toolStripMenuAllCheck.Name = "toolStripMenuAllCheck";
      resources.ApplyResources(this.toolStripMenuAllCheck, "toolStripMenuAllCheck");
      this.toolStripMenuAllCheck.Click += new System.EventHandler(this.toolStripMenuAllCheck_Click);
      // 
      // toolStripMenuAllUnCheck
      // 
      this.toolStripMenuAllUnCheck.Name = "toolStripMenuAllUnCheck";
      resources.ApplyResources(this.toolStripMenuAllUnCheck, "toolStripMenuAllUnCheck");
      this.toolStripMenuAllUnCheck.Click += new System.EventHandler(this.toolStripMenuAllUnCheck_Click);
      // 
      // allCheckUBToolStripMenuItem
      // 
      this.allCheckUBToolStripMenuItem.Name = "allCheckUBToolStripMenuItem";
      resources.ApplyResources(this.allCheckUBToolStripMenuItem, "allCheckUBToolStripMenuItem");
      this.allCheckUBToolStripMenuItem.Click += new System.EventHandler(this.allCheckUBToolStripMenuItem_Click);
      // 
      // allUnCheckUBToolStripMenuItem
      // 
      this.allUnCheckUBToolStripMenuItem.Name = "allUnCheckUBToolStripMenuItem";
      resources.ApplyResources(this.allUnCheckUBToolStripMenuItem, "allUnCheckUBToolStripMenuItem");
      this.allUnCheckUBToolStripMenuItem.Click += new System.EventHandler(this.allUnCheckUBToolStripMenuItem_Click);
      // 
      // panelCopyBtnBase
      // 
      this.panelCopyBtnBase.Controls.Add(this.labelUB);
      this.panelCopyBtnBase.Controls.Add(this.buttonCcChgEndCellCopy);
      this.panelCopyBtnBase.Controls.Add(this.buttonCcChgEndCellPaste);
      resources.ApplyResources(this.panelCopyBtnBase, "panelCopyBtnBase");
      this.epOPCutoffChgCC.SetIconAlignment(this.panelCopyBtnBase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCopyBtnBase.IconAlignment"))));
      this.panelCopyBtnBase.Name = "panelCopyBtnBase";
      // 
      // labelUB
      // 
      resources.ApplyResources(this.labelUB, "labelUB");
      this.epOPCutoffChgCC.SetIconAlignment(this.labelUB, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelUB.IconAlignment"))));
      this.labelUB.Name = "labelUB";
      // 
      // buttonCcChgEndCellCopy
      // 
      this.epOPCutoffChgCC.SetIconAlignment(this.buttonCcChgEndCellCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCcChgEndCellCopy.IconAlignment"))));
      resources.ApplyResources(this.buttonCcChgEndCellCopy, "buttonCcChgEndCellCopy");
      this.buttonCcChgEndCellCopy.ImageList = this.imageCopy;
      this.buttonCcChgEndCellCopy.Name = "buttonCcChgEndCellCopy";
      this.buttonCcChgEndCellCopy.UseVisualStyleBackColor = true;
      this.buttonCcChgEndCellCopy.Click += new System.EventHandler(this.buttonCcChgEndCellCopy_Click);
      // 
      // imageCopy
      // 
      this.imageCopy.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCopy.ImageStream")));
      this.imageCopy.TransparentColor = System.Drawing.Color.Magenta;
      this.imageCopy.Images.SetKeyName(0, "Copy.bmp");
      this.imageCopy.Images.SetKeyName(1, "Paste.bmp");
      // 
      // buttonCcChgEndCellPaste
      // 
      resources.ApplyResources(this.buttonCcChgEndCellPaste, "buttonCcChgEndCellPaste");
      this.epOPCutoffChgCC.SetIconAlignment(this.buttonCcChgEndCellPaste, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCcChgEndCellPaste.IconAlignment"))));
      this.buttonCcChgEndCellPaste.ImageList = this.imageCopy;
      this.buttonCcChgEndCellPaste.Name = "buttonCcChgEndCellPaste";
      this.buttonCcChgEndCellPaste.UseVisualStyleBackColor = true;
      this.buttonCcChgEndCellPaste.Click += new System.EventHandler(this.buttonCcChgEndCellPaste_Click);
      // 
      // epOPCutoffChgCC
      // 
      this.epOPCutoffChgCC.ContainerControl = this;
      this.epOPCutoffChgCC.DataSource = this.bsOPCutoffPattern;
      // 
      // gridPatternEndCell
      // 
      this.gridPatternEndCell.AllowUserToAddRows = false;
      this.gridPatternEndCell.AllowUserToDeleteRows = false;
      this.gridPatternEndCell.AllowUserToResizeRows = false;
      this.gridPatternEndCell.AutoGenerateColumns = false;
      this.gridPatternEndCell.BackgroundColor = System.Drawing.Color.White;
      this.gridPatternEndCell.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F);
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.gridPatternEndCell.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.gridPatternEndCell.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridPatternEndCell.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.termDataGridViewTextBoxColumn,
            this.dataGridViewCheckBoxColumn1,
            this.TempEnable,
            this.UnbEnable,
            this.maxVoltDataGridViewTextBoxColumn,
            this.minVoltDataGridViewTextBoxColumn1,
            this.maxTempDataGridViewTextBoxColumn});
      this.gridPatternEndCell.ContextMenuStrip = this.contextMenuStripCellCond;
      this.gridPatternEndCell.DataSource = this.bsOPCutoffPattern;
      resources.ApplyResources(this.gridPatternEndCell, "gridPatternEndCell");
      this.epOPCutoffChgCC.SetIconAlignment(this.gridPatternEndCell, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridPatternEndCell.IconAlignment"))));
      this.gridPatternEndCell.MultiSelect = false;
      this.gridPatternEndCell.Name = "gridPatternEndCell";
      this.gridPatternEndCell.RowHeadersVisible = false;
      this.gridPatternEndCell.RowTemplate.Height = 21;
      this.gridPatternEndCell.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridPatternEndCell.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCcChargeEndCell_MouseDown);
      this.gridPatternEndCell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCcChargeEndCell_KeyDown);
      this.gridPatternEndCell.Resize += new System.EventHandler(this.gridCcChargeEndCell_Resize);
      this.gridPatternEndCell.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCcChargeEndCell_CellContentClick);
      // 
      // termDataGridViewTextBoxColumn
      // 
      this.termDataGridViewTextBoxColumn.DataPropertyName = "Term";
      resources.ApplyResources(this.termDataGridViewTextBoxColumn, "termDataGridViewTextBoxColumn");
      this.termDataGridViewTextBoxColumn.Name = "termDataGridViewTextBoxColumn";
      this.termDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dataGridViewCheckBoxColumn1
      // 
      this.dataGridViewCheckBoxColumn1.DataPropertyName = "Enable";
      resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
      this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
      this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      // 
      // TempEnable
      // 
      this.TempEnable.DataPropertyName = "TempEnable";
      resources.ApplyResources(this.TempEnable, "TempEnable");
      this.TempEnable.Name = "TempEnable";
      // 
      // UnbEnable
      // 
      this.UnbEnable.DataPropertyName = "UnbEnable";
      resources.ApplyResources(this.UnbEnable, "UnbEnable");
      this.UnbEnable.Name = "UnbEnable";
      // 
      // maxVoltDataGridViewTextBoxColumn
      // 
      this.maxVoltDataGridViewTextBoxColumn.DataPropertyName = "MaxVolt";
      resources.ApplyResources(this.maxVoltDataGridViewTextBoxColumn, "maxVoltDataGridViewTextBoxColumn");
      this.maxVoltDataGridViewTextBoxColumn.Name = "maxVoltDataGridViewTextBoxColumn";
      this.maxVoltDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // minVoltDataGridViewTextBoxColumn1
      // 
      this.minVoltDataGridViewTextBoxColumn1.DataPropertyName = "MinVolt";
      resources.ApplyResources(this.minVoltDataGridViewTextBoxColumn1, "minVoltDataGridViewTextBoxColumn1");
      this.minVoltDataGridViewTextBoxColumn1.Name = "minVoltDataGridViewTextBoxColumn1";
      this.minVoltDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // maxTempDataGridViewTextBoxColumn
      // 
      this.maxTempDataGridViewTextBoxColumn.DataPropertyName = "MaxTemp";
      resources.ApplyResources(this.maxTempDataGridViewTextBoxColumn, "maxTempDataGridViewTextBoxColumn");
      this.maxTempDataGridViewTextBoxColumn.Name = "maxTempDataGridViewTextBoxColumn";
      this.maxTempDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // bsOPCutoffPattern
      // 
      this.bsOPCutoffPattern.DataSource = typeof(ConditionModel.OPCutoffPattern);
      // 
      // UiProfileEx1MinMax
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridPatternEndCell);
      this.Controls.Add(this.panelCopyBtnBase);
      this.Name = "UiProfileEx1MinMax";
      this.contextMenuStripCellCond.ResumeLayout(false);
      this.panelCopyBtnBase.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.epOPCutoffChgCC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridPatternEndCell)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsOPCutoffPattern)).EndInit();
      this.ResumeLayout(false);

    }

    
    public UiProfileEx1MinMax()
      : base()
    {
      InitializeComponent();
    }
    
    protected override void InitLocal()
    {
      // Base-class copy, paste and check helpers reach the grid only through these fields, so they
      // have nothing to work on until this runs.
      this._GridEnd = this.gridPatternEndCell;
      this._BsCell = this.bsOPCutoffPattern;
      this._BtnPaste = this.buttonCcChgEndCellPaste;
      // Header indices follow the AddRange order: Term, Enable, TempEnable, UnbEnable, MaxVolt,
      // MinVolt, MaxTemp.
      this._GridEnd.Columns[0].HeaderText = msgtxt.END_TERM2;
      this._GridEnd.Columns[1].HeaderText = msgtxt.END_CELL;
      this._GridEnd.Columns[2].HeaderText = msgtxt.END_TEMP;
      this._GridEnd.Columns[3].HeaderText = msgtxt.END_UB;
      this._GridEnd.Columns[4].HeaderText = msgtxt.END_MAX_V;
      this._GridEnd.Columns[5].HeaderText = msgtxt.END_MIN_V;
      this._GridEnd.Columns[6].HeaderText = msgtxt.END_MAX_T;
    }

    
    public override void SetCellReadOnly()
    {
      // Without measurement settings no row is locked and cell states are left as they are.
      if (this._OpMeasSetting == null)
      {
        return;
      }

      int iCell;
      string[] stGrid;

      for (int row = 0; row < this._GridEnd.RowCount; row++)
      {
        // 機能設定によってデータをセル編集できなくする。
        {
          // The Term text must contain a '-', or stGrid[1] is out of range. A part that fails to
          // parse becomes 0. For example, "3-2" gives iOpMax 3 and iOpZone 2, so iCell = (3-1)*4 +
          // (2-1) = 9, meaning four zones per unit.
          stGrid = ((string)this._GridEnd.Rows[row].Cells[0].Value).Split('-');
          int iOpMax, iOpZone;
          int.TryParse(stGrid[0], out iOpMax);
          int.TryParse(stGrid[1], out iOpZone);
          iCell = (iOpMax - 1) * 4 + (iOpZone - 1);

          // Every editable column is first reset to editable and white. This matters because the
          // checks below only ever lock cells, so a cell locked on an earlier call would otherwise
          // stay grey after its setting was re-enabled.
          for (int col = 1; col < 7; col++)
          {
            this._GridEnd.Rows[row].Cells[col].ReadOnly = false;
            this._GridEnd.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.White;
            this._GridEnd.Rows[row].Cells[col].Style.SelectionBackColor = Color.FromArgb(255, 255, 179);
          }

          // With voltage measurement off, the cell-enable and UB flags are cleared and locked. Max
          // and min voltage are only locked, so their stored values are kept.
          if (this._OpMeasSetting[iCell].OpVoltEnable == false)
          {
            this._GridEnd.Rows[row].Cells[1].ReadOnly = true;
            this._GridEnd.Rows[row].Cells[1].Value = false;
            this._GridEnd.Rows[row].Cells[1].Style.BackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[1].Style.SelectionBackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[3].ReadOnly = true;
            this._GridEnd.Rows[row].Cells[3].Value = false;
            this._GridEnd.Rows[row].Cells[3].Style.BackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[3].Style.SelectionBackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[4].ReadOnly = true;
            this._GridEnd.Rows[row].Cells[4].Style.BackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[4].Style.SelectionBackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[5].ReadOnly = true;
            this._GridEnd.Rows[row].Cells[5].Style.BackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[5].Style.SelectionBackColor = System.Drawing.Color.LightGray;
          }
          
          // With temperature measurement off, the TempEnable flag is cleared and locked, and max
          // temperature is locked but keeps its value.
          if (this._OpMeasSetting[iCell].OpTempEnable == false)
          {
            this._GridEnd.Rows[row].Cells[2].ReadOnly = true;
            this._GridEnd.Rows[row].Cells[2].Value = false;
            this._GridEnd.Rows[row].Cells[2].Style.BackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[2].Style.SelectionBackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[6].ReadOnly = true;
            this._GridEnd.Rows[row].Cells[6].Style.BackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[6].Style.SelectionBackColor = System.Drawing.Color.LightGray;
          }
          
          // This applies only when both the group setting and _CellCVEnable are true. It locks the
          // same voltage cells as the case above but leaves the UB flag column editable.
          if (this._OpMeasSetting[iCell].OpGroupEnable == true &&
              this._CellCVEnable == true)
          {
            this._GridEnd.Rows[row].Cells[1].ReadOnly = true;
            this._GridEnd.Rows[row].Cells[1].Value = false;
            this._GridEnd.Rows[row].Cells[1].Style.BackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[1].Style.SelectionBackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[4].ReadOnly = true;
            this._GridEnd.Rows[row].Cells[4].Style.BackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[4].Style.SelectionBackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[5].ReadOnly = true;
            this._GridEnd.Rows[row].Cells[5].Style.BackColor = System.Drawing.Color.LightGray;
            this._GridEnd.Rows[row].Cells[5].Style.SelectionBackColor = System.Drawing.Color.LightGray;
          }
        }

      }
    }

    #region デリゲートイベント関数
    private void buttonCcChgEndCellCopy_Click(object sender, EventArgs e)
    {
      CellCopy();
    }
    private void buttonCcChgEndCellPaste_Click(object sender, EventArgs e)
    {
      CellPaste();
    }

    private void toolStripMenuCopyToAllChannel_Click(object sender, EventArgs e)
    {
      SetCellCopyToAllChannel(true);
    }
    private void toolStripMenuAllCheck_Click(object sender, EventArgs e)
    {
      SetCellAllCheck();
    }
    private void toolStripMenuAllUnCheck_Click(object sender, EventArgs e)
    {
      SetCellAllUnCheck();
    }
    private void allCheckUBToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.SetCellAllCheckUB();
    }
    private void allUnCheckUBToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.SetCellAllUnCheckUB();
    }


    private void gridCcChargeEndCell_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      
      DataGridView dgv = (DataGridView)sender;
      // Columns 1 to 3 are check boxes. EndEdit commits the toggle at once, so the bound row
      // changes without the user leaving the cell.
      if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3)
      {
        dgv.EndEdit();
      }
    }


    private void gridCcChargeEndCell_KeyDown(object sender, KeyEventArgs e)
    {
      // CTRL+C CTRL+V判定
      SetCellCtrlC_V(e, true);
    }

    private void gridCcChargeEndCell_MouseDown(object sender, MouseEventArgs e)
    {
      // 右クリック判定
      DataGridView grid = (DataGridView)sender;
      // The hit test turns the mouse position into a row index. A click on a header or empty area
      // gives a negative index and is ignored.
      DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
      if (e.Button == MouseButtons.Right && hit.RowIndex >= 0)
      {
        // A right-click moves the current cell to the clicked row but keeps the current column.
        // This way, context-menu actions such as copy to all channels act on the row under the
        // mouse.
        this._GridEnd.CurrentCell = this._GridEnd[this._GridEnd.CurrentCell.ColumnIndex, hit.RowIndex];
      }

    }

    private void gridCcChargeEndCell_Resize(object sender, EventArgs e)
    {
      resize_gridProfileEndCondCell();
    }
    #endregion


  }
}
