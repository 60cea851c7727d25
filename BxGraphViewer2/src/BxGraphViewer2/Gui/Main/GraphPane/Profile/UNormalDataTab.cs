/*
 * Shows a list of wave data in three read-only grids on separate tabs. All three grids are bound
 * to one binding source, so they share the same rows and the same current item. A right-click menu
 * can move the master grid to cursor A or B of the canvas. It can also raise an event that asks
 * for a cursor to be moved to the current row. Init must supply the canvas before the go-to items
 * run, and UpdateData supplies the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.Gui.Main.GraphPane.Profile
{
  public partial class UNormalDataTab : UserControl
  {
    private bool _EnableContextMenu = true;
    private DrawingEngine.CCanvas _Canvas;
    /// <summary>
    /// The grid that last got a mouse-up while the menu was enabled.
    /// </summary>
    private DataGridView _Active;
    public event DMoveCursorHereEventHandler MoveCursorAHere;
    public event DMoveCursorHereEventHandler MoveCursorBHere;

    public bool EnableContextMenu
    {
      get { return _EnableContextMenu; }
      set { _EnableContextMenu = value; }
    }

    public UNormalDataTab()
    {
      InitializeComponent();
      gridMaster.AutoGenerateColumns = false;
      gridCellVolt.AutoGenerateColumns = false;
      gridCellTemp.AutoGenerateColumns = false;
    }

    public void Init(BxGraphViewer2.DrawingEngine.CCanvas canvas)
    {
      _Canvas = canvas;
    }

    public void UpdateData(List<BxGraphViewer2.DrawingEngine.WaveData.IWaveData> data)
    {
      gridMaster.Enabled = true;
      gridCellVolt.Enabled = true;
      gridCellTemp.Enabled = true;
      bsMaster.DataSource = data;
      // Passing false means the list's schema is unchanged, so the grids only re-read their
      // values.
      bsMaster.ResetBindings(false);
    }

    /// <summary>
    /// Checks the bound list in order and makes the first item that equals the cursor's data the
    /// current row. If no item matches, the master grid keeps its cleared selection.
    /// </summary>
    private void ChangeCurrentRow(ECursorType type)
    {
      IWaveData cursor = _Canvas.GetCursorWaveData(type);
      gridMaster.ClearSelection();
      for (int i = 0; i < bsMaster.List.Count; i++)
      {
        IWaveData data = (IWaveData)bsMaster.List[i];
        if (cursor.Equals(data))
        {
          gridMaster.CurrentCell = gridMaster[0, i];
          break;
        }
      }
    }

    /// <summary>
    /// Does nothing if the event has no subscribers or the master grid has no current cell.
    /// </summary>
    private void OnMoveCursorHere(DMoveCursorHereEventHandler dle)
    {
      IWaveData sender = null;
      if (dle != null && gridMaster.CurrentCell != null)
      {
        sender = (IWaveData)bsMaster.Current;
        dle(this, new CMoveCursorHereEventArgs(sender));
      }
    }

    private void goToCursorAToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ChangeCurrentRow(ECursorType.A);
    }

    private void goToCursorBToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ChangeCurrentRow(ECursorType.B);
    }

    private void moveTheCursorAHereToolStripMenuItem_Click(object sender, EventArgs e)
    {
      OnMoveCursorHere(this.MoveCursorAHere);
    }

    private void moveTheCursorBHereToolStripMenuItem_Click(object sender, EventArgs e)
    {
      OnMoveCursorHere(this.MoveCursorBHere);
    }

    private void gridMaster_MouseUp(object sender, MouseEventArgs e)
    {
      if (_EnableContextMenu)
      {
        _Active = (DataGridView)sender;
        // The menu opens only on a right-click over a grid that has at least one row.
        if (0 < _Active.RowCount && MouseButtons.Right == e.Button)
        {
          contextMenuStrip.Show(_Active.PointToScreen(e.Location));
        }
      }
    }
    private void gridMaster_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      DataGridView grid = (DataGridView)sender;
      // Leaves 4 pixels of margin at the right of the row header. Row index 0 is drawn as "1".
      Rectangle r = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);
      TextRenderer.DrawText(e.Graphics,
          (e.RowIndex + 1).ToString(),
          grid.RowHeadersDefaultCellStyle.Font,
          r,
          grid.RowHeadersDefaultCellStyle.ForeColor,
          TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

    }
  }
}
