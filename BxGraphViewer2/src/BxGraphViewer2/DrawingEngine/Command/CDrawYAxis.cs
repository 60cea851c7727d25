/*
 * Command that installs a Y axis in the canvas slot given by its number, then repaints either
 * every layer or the no-data message when no X axis exists.
 */
using System;

using BxGraphViewer2.DrawingEngine.Axis;

namespace BxGraphViewer2.DrawingEngine.Command
{
    /// <summary>
    /// 座標の描画
    /// </summary>
    public class CDrawYAxis : ADrawCommand
    {
        EAxisYNum _Num;
        IAxisY _Y;

        public CDrawYAxis(string sender, EAxisYNum num, IAxisY y)
            : base(sender, EDrawCommandType.DrawYAxis)
        {
            _Num = num;
            _Y = y;
        }

        protected override void DoAction(CCanvasHelperParam param)
        {
            param.Canvas.SetAxisY(_Num, _Y);
            if (param.Canvas.AxisX.IsExists())
            {
                param.Canvas.DrawGridLayer();
                // Only the wave layer of this axis number is redrawn; the other layers are rebuilt
                // whole.
                param.Canvas.DrawWaveLayer(_Num);

                param.Canvas.DrawStrongLayer(null,null,null);
                param.Canvas.DrawCommentLayer(null);
                param.Canvas.DrawCursorLayer(false, true);
                param.Canvas.DrawAnchorLayer(null);
            }
            else
            {
                param.Canvas.Clear(DrawingEngine.STR_CANVAS_NO_DATA);
            }
            // Paint and Refresh run in both branches so the new state reaches the screen.
            param.Canvas.Paint(param.Buffer.Graphics);
            param.Buffer.Refresh();
        }
    }
}
