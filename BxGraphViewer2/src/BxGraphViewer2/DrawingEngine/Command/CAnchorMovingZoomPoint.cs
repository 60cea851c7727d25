/*
 * Command run while an anchor is dragged: when the dragged position lies more than 1.2 range
 * details from the centre of its Y axis, the axis centre is shifted toward it and the anchor and
 * strong layers are redrawn.
 */
using System;

using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.Axis;

namespace BxGraphViewer2.DrawingEngine.Command
{
    /// <summary>
    /// アンカードラッグ中
    /// </summary>
    public class CAnchorMovingZoomPoint : ADrawCommand
    {
        EAxisYNum _Num;
        double _Move;
        public CAnchorMovingZoomPoint(string sender, EAxisYNum num, double move)
            : base(sender, EDrawCommandType.AnchorMovingZoomPoint)
        {
            _Num = num;
            _Move = move;
        }

        protected override void DoAction(CCanvasHelperParam param)
        {
            CAnchor anchor = param.Canvas.Anchor[_Num];
            IAxisY y = param.Canvas.AxisY[_Num];

            double value;
            double limit;
            double limitUp;
            double limitDown;
            bool redraw = false;

            value = y.GetValue(param.Canvas.WavePlotter, _Move);

            limitUp = y.Range.RangeDetail * 1.2f;
            limitDown = y.Range.RangeDetail * -1.2f;
            // limit is the dragged value's offset from the centre, rounded one digit past the axis
            // resolution. The loops count each CenterUp or CenterDown call as moving the centre by
            // one RangeDetail and stop once the offset is within ±1.2 details: with RangeDetail 10
            // and offset 25, two CenterUp calls leave 5.
            limit = value - y.Range.Center;

            limit = Math.Round(limit, y.Range.Resolution + 1);
            while (limitUp < limit)
            {
                y.Range.CenterUp();
                limit -= y.Range.RangeDetail;
                redraw = true;
            }
            while (limitDown > limit)
            {
                y.Range.CenterDown();
                limit += y.Range.RangeDetail;
                redraw = true;
            }
            // Nothing is repainted when the centre did not move.
            if (redraw)
            {
                param.Canvas.DrawAnchorLayer(anchor);

                param.Canvas.DrawStrongLayer(anchor,null,null);
                param.Canvas.Paint(param.Buffer.Graphics);
                param.Buffer.Refresh();
            }
        }
    }
}
