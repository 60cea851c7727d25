/*
 * Provides draw commands for dragging a Y-axis anchor. CAnchorMoveStart marks the anchor as
 * selected and draws it, or clears the canvas with a no-data message when the X axis has no data.
 * CAnchorMoving converts the drag position to an axis value. While that value lies more than 1.2
 * range steps from the centre, it calls Up or Down on the axis and redraws only if the axis moved.
 * Both commands paint into the buffer's graphics and then refresh the buffer.
 */
using System;

using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.Axis;

namespace BxGraphViewer2.DrawingEngine.Command
{
  public class CAnchorMoving : ADrawCommand
  {
    private EAxisYNum _Num;
    private double _Move;

    public CAnchorMoving(string sender, EAxisYNum num, double move)
      : base(sender, EDrawCommandType.AnchorMoving)
    {
      this._Num = num;
      this._Move = move;
    }

    protected override void DoAction(CCanvasHelperParam param)
    {
      CAnchor anchor;
      IAxisY axisY;
      double value;
      double tmpValue, upLimit, dwLimit;
      bool redraw = false;

      anchor = param.Canvas.Anchor[this._Num];
      axisY = param.Canvas.AxisY[this._Num];
      value = axisY.GetValue(param.Canvas.WavePlotter, this._Move);

      // The allowed window is ±1.2 × RangeDetail around the centre. With RangeDetail 10 and an
      // offset of 35, Up runs three times (35 → 25 → 15 → 5).
      upLimit = axisY.Range.RangeDetail * 1.2f;
      dwLimit = (axisY.Range.RangeDetail * 1.2f) * -1;

      tmpValue = value - axisY.Range.Center;
      // The offset is rounded to one digit beyond the range resolution before the limits are
      // compared.
      tmpValue = Math.Round(tmpValue, axisY.Range.Resolution + 1);

      while (upLimit < tmpValue)
      {
        axisY.Up();
        tmpValue -= axisY.Range.RangeDetail;
        redraw = true;
      }

      while (dwLimit > tmpValue)
      {
        axisY.Down();
        tmpValue += axisY.Range.RangeDetail;
        redraw = true;
      }

      // Anchor and strong layers are redrawn only when the axis actually moved.
      if (redraw == true)
      {
        param.Canvas.DrawAnchorLayer(anchor);
        param.Canvas.DrawStrongLayer(anchor, null, null);

        param.Canvas.Paint(param.Buffer.Graphics);
        param.Buffer.Refresh();
      }
    }
  }
  public class CAnchorMoveStart : ADrawCommand
  {
    EAxisYNum _Num;
    public CAnchorMoveStart(string sender, EAxisYNum num)
      : base(sender, EDrawCommandType.AnchorMoveStart)
    {
      this._Num = num;
    }

    protected override void DoAction(CCanvasHelperParam param)
    {
      CAnchor anchor = param.Canvas.Anchor[this._Num];
      if (param.Canvas.AxisX.IsExists() == true)
      {
        anchor.Selected = true;
        param.Canvas.DrawAnchorLayer(anchor);
        param.Canvas.DrawStrongLayer(anchor, null, null);
      }
      else
      {
        param.Canvas.Clear(DrawingEngine.STR_CANVAS_NO_DATA);
      }

      // The canvas is painted and refreshed in both branches, so the no-data message also appears
      // on screen.
      param.Canvas.Paint(param.Buffer.Graphics);
      param.Buffer.Refresh();
    }
  }
}
