using System;

using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.DrawingEngine.Command
{
    public class CAnchorMoveEnd : ADrawCommand
    {
        /// <summary>
        /// Y axis number of the moved anchor
        /// </summary>
        private EAxisYNum _Num;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sender">Calling method</param>
        /// <param name="num">Y axis number</param>
        public CAnchorMoveEnd(string sender, EAxisYNum num)
            : base(sender, EDrawCommandType.AnchorMoveEnd)
        {
            this._Num = num;
        }  // End of Constructor

        /// <summary>
        /// Ends the anchor move and redraws all layers
        /// </summary>
        /// <param name="param">Command parameters</param>
        protected override void DoAction(CCanvasHelperParam param)
        {
            // Taken before the branch so the anchor for this Y axis can be deselected once the
            // drag is over.
            CAnchor _previous = param.Canvas.Anchor[this._Num];

            if (param.Canvas.AxisX.IsExists())
            {
                // Cleared before the layers are redrawn, so the anchor layer paints it as no
                // longer selected.
                _previous.Selected = false;

                // The layers are drawn grid first and anchor last, so each later layer sits on top
                // of the earlier ones.
                param.Canvas.DrawGridLayer();
                param.Canvas.DrawWaveLayer(_Num);
                param.Canvas.DrawStrongLayer(null, null, null);
                param.Canvas.DrawCommentLayer(null);
                param.Canvas.DrawCursorLayer(false, true);
                param.Canvas.DrawAnchorLayer(null);
            }
            else
            {
                // With no X axis there is nothing to plot, so the canvas shows only the no-data
                // message.
                param.Canvas.Clear(DrawingEngine.STR_CANVAS_NO_DATA);
            }  // End of if ~ else

            // Runs on both branches, so the buffer always shows the latest canvas state.
            param.Canvas.Paint(param.Buffer.Graphics);
            param.Buffer.Refresh();

        }  // End of DoAction()
    }  // End of class
}  // End of Namespace
