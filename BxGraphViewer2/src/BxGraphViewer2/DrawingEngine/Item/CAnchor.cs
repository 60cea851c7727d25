/*
 * Draws a Y-axis marker at the plot's left or right grid edge, made of the text of num.ToString()
 * next to a 20 by 20 arrow. It records where the marker was drawn so that mouse clicks can be
 * tested against it later. The constructor measures the text once and fixes the layout: triangle
 * offset = text width + 10, box width = offset + 20, box height = 20. Each Draw places the box at
 * the Y pixel of the axis range center, picks the arrow's rotation from whether that point is
 * above, below or inside the grid, and stores the hit box that IsInner checks. Two nested path
 * classes hold shapes built around their own origin, which Draw positions by translating the
 * Graphics and then resetting it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.Plotter;

namespace BxGraphViewer2.DrawingEngine.Item
{
    /// <summary>
    /// Anchorのクラス
    /// </summary>
    public class CAnchor : ICloneable
    {
        #region フィールド
        /// <summary>
        /// Only gates IsInner; Draw paints the anchor whatever its value.
        /// </summary>
        bool _Enable;
        bool _Selected;

        /// <summary>
        /// Kept so that Clone can rebuild the text path from the same font.
        /// </summary>
        Font _Font;

        EAxisYNum _Num;
        SizeF _Size;
        PointF _Pos;
        /// <summary>
        /// Corners of the hit box from the last Draw; until Draw runs, both stay at (0,0).
        /// </summary>
        PointF _IsInnerStart;
        PointF _IsInnerEnd;
        /// <summary>
        /// Distance from the box's text edge to the triangle's center, equal to text width plus
        /// _MarginX; it is fixed in the constructor.
        /// </summary>
        float _TriangleOffset;

        StringPath _StringPath;
        TrianglePath _TrianglePath;
        #endregion

        #region プロパティ
        /// <summary>
        /// 使用可能かを取得／設定.
        /// </summary>
        public bool Enable
        {
            get
            {
                return _Enable;
            }
            set
            {
                _Enable = value;
            }
        }

        /// <summary>
        /// 選択中かを取得／設定.
        /// </summary>
        public bool Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                _Selected = value;
            }
        }

        /// <summary>
        /// 番号を取得.
        /// </summary>
        public EAxisYNum Num
        {
            get
            {
                return _Num;
            }
        }
        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so this value is already set when
        /// the constructor computes _TriangleOffset.
        /// </summary>
        float _MarginX = 10f;


        /// <summary>
        /// CAnchorのインスタンスを1件生成する。
        /// </summary>
        /// <param name="num"></param>
        /// <param name="font"></param>
        public CAnchor(EAxisYNum num, Font font)
        {
            this._Num = num;
            this._Font = font;

            // Measures and builds the text path once; the label never changes for this instance.
            this._StringPath = new StringPath(num.ToString(), font);
            this._TrianglePath = new TrianglePath(20f, 20f);
            // Example: with a measured text width of 30, the offset is 30 + 10 = 40, so the
            // triangle's center sits 40 px from the text's edge.
            this._TriangleOffset = this._StringPath.Width + this._MarginX;

            this._Size = new SizeF();
            // The triangle is 20 wide, so with an offset of 40 the box is 60 wide.
            this._Size.Width = this._TriangleOffset + this._TrianglePath.Width;
            // The height comes from the triangle alone, so text taller than 20 px extends past the
            // box used for hit testing.
            this._Size.Height = this._TrianglePath.Height;
        }

        #region ICloneable メンバ

        /// <summary>
        /// インスタンスのコピーを生成する。
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Builds a new anchor from Num and Font only, so Enable, Selected, the last position
            // and the path rotation all start again at their defaults.
            CAnchor my = new CAnchor(this._Num, this._Font);
            return my;
        }
        #endregion

        #region 公開用メソッド

        /// <summary>
        /// Anchorを描画する。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="plotter"></param>
        /// <param name="axis"></param>
        /// <param name="settings"></param>
        /// <param name="right"></param>
        public void Draw(Graphics g, CWavePlotter plotter, IAxisY axis, CGraphCommon settings, bool right)
        {
            // Fills the arrow with the axis color; the text and outlines use the settings' scale
            // color.
            SolidBrush brush = new SolidBrush(axis.Color);
            SolidBrush blackBrush = new SolidBrush(settings.ScaleColor);
            Pen blackPen = new Pen(blackBrush);
            float py; // 座標用
            float rotate = 0;

            blackPen.Width = 1.5f;

            // 軸の中間位置を取得.
            py = plotter.GetPointY(axis.GetRatio(axis.Range.Center));

            // 右端のAnchorならば...
            if (right == true)
            {
                // The box ends at the right grid edge; with a width of 60 it starts 60 px to the
                // left of GridPosEnd.X.
                this._Pos = new PointF(plotter.GridPosEnd.X - this._Size.Width, py);
                // Hit box spanning the full box width, half the height above and half below py.
                this._IsInnerStart = new PointF(this._Pos.X,
                                                this._Pos.Y - this._Size.Height / 2);
                this._IsInnerEnd = new PointF(this._Pos.X + this._Size.Width,
                                              this._Pos.Y + this._Size.Height / 2);

                // 座標から回転角度を決定.
                if (plotter.GridPosStart.Y >= this._Pos.Y)
                {
                    // py at or above the grid's starting Y, in screen coordinates where Y grows
                    // downward: turning the right-pointing arrow by 270 makes it point up.
                    rotate = 270;
                }
                else if (plotter.GridPosEnd.Y <= this._Pos.Y)
                {
                    // py at or below the grid's ending Y: a 90-degree turn makes the arrow point
                    // down.
                    rotate = 90;
                }
                else
                {
                    // Inside the grid, the right-edge arrow is turned 180 so that it points left
                    // into the plot.
                    rotate = 180;
                }

                // 背景（白く塗りつぶす）.
                g.FillRectangle(new SolidBrush(settings.BackColor),
                                this._Pos.X,
                                this._Pos.Y - this._Size.Height / 2,
                                this._Size.Width, this._Size.Height);

                // 選択軸なら、ScaleWidthに水平線を描画する.
                if (this._Selected)
                {
                    // The line runs from the triangle's center across to the left grid edge, and
                    // it is drawn before the triangle so the arrow covers its start.
                    g.DrawLine(
                        new Pen(brush, settings.LineWidth),
                        plotter.GridPosEnd.X - this._TriangleOffset, py,
                        plotter.GridPosStart.X, py);
                }

                // 文字列描画.
                this._StringPath.Draw(g,
                    new PointF(plotter.GridPosEnd.X - this._StringPath.Width, this._Pos.Y),
                    0, blackPen, blackBrush);

                // 三角形描画.
                this._TrianglePath.Draw(g,
                    new PointF(plotter.GridPosEnd.X - this._TriangleOffset, this._Pos.Y),
                    rotate, blackPen, brush);
            }
            else // 左端のAnchorならば...
            {
                // The box starts at the left grid edge and extends right by its width.
                this._Pos = new PointF(plotter.GridPosStart.X, py);
                this._IsInnerStart = new PointF(this._Pos.X,
                                                this._Pos.Y - this._Size.Height / 2);
                this._IsInnerEnd = new PointF(this._Pos.X + this._Size.Width,
                                              this._Pos.Y + this._Size.Height / 2);

                // 座標から回転角度を決定.
                if (plotter.GridPosStart.Y >= this._Pos.Y)
                {
                    // As on the right side, a point at or above the grid's starting Y gives an
                    // arrow pointing up.
                    rotate = 270;
                }
                else if (plotter.GridPosEnd.Y <= this._Pos.Y)
                {
                    rotate = 90;
                }
                else
                {
                    // Inside the grid, the left-edge arrow keeps its unrotated direction, pointing
                    // right into the plot.
                    rotate = 0;
                }

                // 背景（白く塗りつぶす）.
                g.FillRectangle(new SolidBrush(settings.BackColor),
                                this._Pos.X,
                                this._Pos.Y - this._Size.Height / 2,
                                this._Size.Width, this._Size.Height);

                // 選択軸なら、ScaleWidthに水平線を描画する.
                if (this._Selected)
                {
                    // The line runs from the triangle's center to the right grid edge, under the
                    // triangle that is drawn next.
                    g.DrawLine(
                        new Pen(brush, settings.LineWidth),
                        this._Pos.X + this._TriangleOffset, py,
                        plotter.GridPosEnd.X, py);
                }

                // 文字列描画.
                this._StringPath.Draw(g, this._Pos, 0, blackPen, blackBrush);

                // 三角形描画.
                this._TrianglePath.Draw(g,
                    new PointF(this._Pos.X + this._TriangleOffset, this._Pos.Y),
                    rotate, blackPen, brush);
            }
        }

        /// <summary>
        /// アンカー内部かどうかを取得.
        /// </summary>
        /// <param name="pos">クリック位置</param>
        /// <returns>アンカー内部ならtrue</returns>
        public bool IsInner(Point pos)
        {
            bool isInner = false;

            // A disabled anchor is never hit; the edges are inclusive, and the box is the one
            // stored by the last Draw.
            if (this._Enable && this._IsInnerStart.X <= pos.X && pos.X <= this._IsInnerEnd.X)
            {
                if (this._IsInnerStart.Y <= pos.Y && pos.Y <= this._IsInnerEnd.Y)
                {
                    isInner = true;
                }
            }
            return isInner;
        }
        #endregion

        #region 内部パス用のクラス
        /// <summary>
        /// パス用
        /// </summary>
        private abstract class MyPath
        {
            /// <summary>
            /// Size of the unrotated shape; the layout in CAnchor uses these values, not the bounds
            /// of the rotated path.
            /// </summary>
            protected float _Width;
            protected float _Height;

            protected float _Rotate;
            /// <summary>
            /// Built around its own origin; rotations are applied to this path in place and persist
            /// between draws.
            /// </summary>
            protected GraphicsPath _Path;

            /// <summary>
            /// 幅
            /// </summary>
            public float Width { get { return _Width; } }
            /// <summary>
            /// 高さ
            /// </summary>
            public float Height { get { return _Height; } }
            /// <summary>
            /// 回転済み角度
            /// </summary>
            public float Rotate { get { return _Rotate; } }

            /// <summary>
            /// 移動・変更などの変形を実施.
            /// </summary>
            /// <param name="g">描画HDC</param>
            /// <param name="pos">位置</param>
            /// <param name="rotate">回転</param>
            protected void TranslateTransform(Graphics g, PointF pos, float rotate)
            {
                Matrix m;

                // Rotates only by the difference from the angle already applied, so the total turn
                // equals the requested angle; for example, going from 270 to 90 turns by -180.
                float rotoff = rotate - _Rotate;
                if (rotoff != 0)
                {
                    m = new Matrix();
                    m.Rotate(rotoff);
                    // Rotation is about the path's origin, which is the triangle's center, so the
                    // shape turns in place.
                    _Path.Transform(m);
                }
                // Records the new total so the next call can work out its difference.
                _Rotate = rotate;

                // Shifts the Graphics origin to pos; callers must call ResetTransform after
                // drawing, which also clears any transform set on g before.
                g.TranslateTransform(pos.X, pos.Y);
            }
        }

        /// <summary>
        /// 三角形パスクラス
        /// </summary>
        private class TrianglePath : MyPath
        {
            /// <summary>
            /// 三角形クラスのインスタンスを1件生成する。
            /// </summary>
            /// <param name="width">幅</param>
            /// <param name="height">高さ</param>
            public TrianglePath(float width, float height)
            {
                // Half sizes center the polygon on the origin, so the rotation in
                // TranslateTransform turns it about its middle.
                float height2 = height / 2;
                float width2 = width / 2;

                this._Width = width;
                this._Height = height;

                this._Path = new GraphicsPath();
                // With 20 by 20, the points are (-10,-10), (10,0), (-10,10), (-10,5), (0,0) and
                // (-10,-5): the tip is at +X and a notch is cut back to the origin, so rotation 0
                // points right.
                this._Path.AddPolygon(new PointF[] {
                    new PointF(-width2, - height2),
                    new PointF(width2, 0),
                    new PointF(-width2, height2),
                    new PointF(-width2, height2/2),
                    new PointF(0, 0),
                    new PointF(-width2, -height2/2),
                });
            }

            /// <summary>
            /// 描画する。
            /// </summary>
            /// <param name="g">描画HDC</param>
            /// <param name="pos">位置</param>
            /// <param name="rotate">回転</param>
            /// <param name="pen">線属性</param>
            /// <param name="brush">線属性</param>
            public void Draw(Graphics g, PointF pos, float rotate, Pen pen, Brush brush)
            {
                // Rotates the path if needed, then moves the origin to pos, the triangle's center.
                this.TranslateTransform(g, pos, rotate);
                g.FillPath(brush, this._Path);
                g.DrawPath(pen, this._Path);
                // Restores the identity transform so later drawing on g is not shifted.
                g.ResetTransform();
            }
        }

        /// <summary>
        /// 文字列パスクラス
        /// </summary>
        private class StringPath : MyPath
        {
            /// <summary>
            /// 文字列クラスのインスタンスを1件生成する。
            /// </summary>
            /// <param name="str">文字列</param>
            /// <param name="font">フォント</param>
            public StringPath(string str, Font font)
            {
                // TextRenderer measures in whole pixels; that width sets _TriangleOffset and the
                // box width in CAnchor.
                SizeF size = TextRenderer.MeasureText(str, font);

                this._Width = size.Width;
                this._Height = size.Height;

                this._Path = new GraphicsPath();
                // Style value 1 is FontStyle.Bold, and the em size equals the measured height. The
                // start point (0, -Height/2) puts the text's top half its height above the origin,
                // so the text is centered vertically on the point it is drawn at.
                this._Path.AddString(str, font.FontFamily, 1, this._Height,
                                     new PointF(0, this._Height / 2 * -1),
                                     new StringFormat());
            }

            /// <summary>
            /// 描画する。
            /// </summary>
            /// <param name="g">描画HDC</param>
            /// <param name="pos">位置</param>
            /// <param name="rotate">回転</param>
            /// <param name="pen">線属性</param>
            /// <param name="brush">線属性</param>
            public void Draw(Graphics g, PointF pos, float rotate, Pen pen, Brush brush)
            {
                // Both callers pass 0, so after construction the rotation difference is 0 and the
                // path is never transformed.
                this.TranslateTransform(g, pos, rotate);
                // The glyphs are filled with the brush and not outlined.
                g.FillPath(brush, this._Path);
                g.ResetTransform();
            }
        }
        #endregion
    }
}
