/*
 * Draws the top and bottom edges of a graph frame, each spanning the plot area from its left X
 * position to its right one, in the user's axis colour.
 */
using ResultModel;
 using System.Drawing;
 using System.Drawing.Drawing2D;

 namespace PfxControl
 {
    internal class GraphFrameDrawer
    {
        /// <summary>
        /// The corner points are kept between calls; DrawFrameLine overwrites every coordinate it
        /// uses before drawing.
        /// </summary>
        private PointF coordinatesOfTopLeft;
        private PointF coordinatesOfTopRight;
        private PointF coordinatesOfBottomLeft;
        private PointF coordinatesOfBottomRight;
        private Pen framePen;
        private Color frameColor;
        private float frameWidth = 1.2f;

        internal GraphFrameDrawer()
        {
            coordinatesOfBottomLeft = new PointF();
            coordinatesOfBottomRight = new PointF();
            coordinatesOfTopLeft = new PointF();
            coordinatesOfTopRight = new PointF();
        }

        //<summary>
        //フレーム描画
        // </summary>
        private void DrawFrameLine(Graphics graphics, GraphDrawPointInfo drawPointInfo)
        {
            //上左右下
            coordinatesOfTopLeft.Y = coordinatesOfTopRight.Y = drawPointInfo.TopPointOfYAxis;
            coordinatesOfBottomLeft.Y = coordinatesOfBottomRight.Y = drawPointInfo.BottomPointOfYAxis;
            coordinatesOfBottomLeft.X = coordinatesOfTopLeft.X = drawPointInfo.LeftPointOfXAxis;
            coordinatesOfTopRight.X = coordinatesOfBottomRight.X = drawPointInfo.RightPointOfXAxis;
            graphics.DrawLine(framePen, coordinatesOfTopLeft, coordinatesOfTopRight);
            graphics.DrawLine(framePen, coordinatesOfBottomLeft, coordinatesOfBottomRight);
        }

        /// <summary>
        /// Draws nothing when the point info is flagged S_ERROR. Otherwise it builds a new pen of
        /// width 1.2 from the axis colour before calling DrawFrameLine, which depends on framePen
        /// already being set.
        /// </summary>
        internal void DrawFrame(UserDefineInfo userInfo, Graphics graphics, GraphDrawPointInfo drawPointInfo)
        {
            if (drawPointInfo.GraphDrawPointInfoStatus == GraphDrawPointInfo.ObjectStatus.S_ERROR)
            {
                return;
            }
            frameColor = userInfo.Custom.AxisColor;
            framePen = new Pen(frameColor, frameWidth);
            DrawFrameLine(graphics, drawPointInfo);
        }
    }
 }
