/*
 * Holds one movable text annotation on a graph picture: its text, font, pixel position and the
 * picture size that position belongs to. Draw paints the text and records its measured size. The X
 * and Y setters use that size to keep the text inside the picture, and IsInner uses it for
 * hit-testing; a hit sets a flag so the next Draw adds a red frame. On resize, CalcDrawPoint moves
 * the point relative to the graph's axis margins, and SavePoint and ResetPoint keep one backup of
 * point and size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer.Life;

namespace BxGraphViewer
{
    [Serializable]
    public class GraphComent
    {
        protected string _Comment; // コメント
        protected int _X; //描画開始位置X
        protected int _Y; //描画開始位置Y
        protected int _Xback; //描画開始位置X (バックアップ用)
        protected int _Yback; //描画開始位置Y (バックアップ用)
        protected int _Size; //文字サイズ
        protected bool _Enable; //描画の有無。
        protected System.Drawing.Font _font; // コメントのフォント情報。
        /// <summary>
        /// Text size measured by the latest Draw; it stays empty until the first Draw, so clamping
        /// and hit tests before then treat the text as zero-sized.
        /// </summary>
        protected System.Drawing.SizeF _sizef;
        protected System.Drawing.Brush _brush;
        /// <summary>
        /// Set by IsInner and cleared by ClearIsInner; Draw reads it to decide on the red frame.
        /// </summary>
        bool isInner = false;

        /// <summary>
        /// Data-space position matching the pixel point, filled by SetCalc2Value and turned back
        /// into pixels by SetCalc2Point.
        /// </summary>
        PointF m_PValue = new PointF();     // 実際値

        // ピクチャサイズ (現在)
        protected System.Drawing.Size _picSize;
        // ピクチャサイズ (バックアップ用)
        protected System.Drawing.Size _picSizeBack;

        /// <summary>
        /// Leaves the picture size at 0x0, so until PicSize is set any positive X or Y given
        /// through the setters is pulled back to minus the measured text size, which is 0 before
        /// the first Draw.
        /// </summary>
        public GraphComent()
        {
            _Comment = "Comment";
            _X = 0;
            _Y = 0;
            _Size = 10;
            _font = new System.Drawing.Font("Verdana", _Size);
            _brush = new SolidBrush( Properties.Settings.Default.AxisColor );
            _Enable = true;
        }

        public GraphComent(System.Drawing.Size picSize)
        {
            _Comment = "Comment";
            _X = 0;
            _Y = 0;
            _Size = 10;
            _font = new System.Drawing.Font("Verdana", _Size);
            _brush = new SolidBrush( Properties.Settings.Default.AxisColor );
            _Enable = true;
            _picSize = picSize;
        }

        public virtual string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

         public virtual string X
        {
            get { return _X.ToString(); }
            set 
            {
                // int.Parse throws on text that is not a whole number, leaving _X unchanged.
                // Example: picture width 300, text width 80, value 250 gives 250 + 80 > 300, so X
                // becomes 220; a negative value becomes 0. If the text is wider than the picture,
                // the first branch can still give a negative X.
                _X = int.Parse( value );

                if (_picSize.Width < _X + _sizef.Width)
                {
                    _X = _picSize.Width - (int)_sizef.Width;
                }
                else if (0 > _X)
                {
                    _X = 0;
                }
            }
        }

        public virtual string Y
        {
            get { return _Y.ToString(); }
            set 
            {
                _Y = int.Parse( value );

                // Same rule vertically, using the picture height and measured text height.
                if (_picSize.Height < _Y + _sizef.Height)
                {
                    _Y = _picSize.Height - (int)_sizef.Height;
                }
                else if(0 > _Y)
                {
                    _Y = 0;
                }
            }
        }

        public string Size
        {
            get { return _Size.ToString(); }
            set 
            { 
                _Size = int.Parse(value); 
                // The font is rebuilt, but _sizef keeps the old measurement until the next Draw.
                _font = new System.Drawing.Font("Verdana", _Size);
            }
        }

        public bool Enable
        {
            get { return _Enable; }
            set { _Enable = value; }
        }

        public System.Drawing.Size PicSize
        {
            get { return _picSize; }
            set { _picSize = value; }
        }

        public System.Drawing.Point Point
        {
            get { return new Point( _X, _Y ); }
            set { _X = value.X; _Y = value.Y; }
        }

        public System.Drawing.PointF PValue
        {
            get { return m_PValue; }
            set { m_PValue = value; }
        }

        //====================================
        // 描画
        //====================================
        public virtual void Draw(System.Drawing.Graphics g, System.Drawing.Size drawPicSize)
        {
            // For an empty or negative picture size nothing is drawn and _sizef is not updated.
            if (0 >= drawPicSize.Width || 0 >= drawPicSize.Height)
            {
                return;
            }

            if (_Enable)
            {
                int tempX;
                int tempY;
                tempX = _X;
                tempY = _Y;
                g.DrawString(_Comment, _font, _brush, tempX, tempY);
                // Measuring after drawing keeps _sizef matched to the current text and font for
                // the setters and IsInner.
                _sizef = g.MeasureString(_Comment, _font);
                if (true == isInner)
                {
                    Pen p = new Pen(Color.Red);
                    g.DrawRectangle(p, tempX, tempY, _sizef.Width, _sizef.Height);
                }
            }
        }

        public virtual bool IsInner(System.Drawing.Point p)
        {
            if (false == _Enable)
            {
                isInner = false;
                return false;
            }

            // Bounds are inclusive on all four sides and use the size from the last Draw.
            if (p.X >= _X && p.X <= (_X + _sizef.Width) &&
                p.Y >= _Y && p.Y <= (_Y + _sizef.Height))
            {
                isInner = true;
                return true;
            }
            else
            {
                isInner = false;
                return false;
            }
        }

        public virtual void DrawRect(System.Drawing.Graphics g)
        {
        }

        /// <summary>
        /// isInner の状態を false にする。
        /// </summary>
        public void ClearIsInner()
        {
            isInner = false;
        }

        public void CalcDrawPoint(System.Drawing.Size drawPicSize)
        {
            // The pre-resize point is saved for ResetPoint; _picSizeBack is not touched here, so
            // it still holds what SaveSize or SavePoint stored.
            _Xback = _X;
            _Yback = _Y;

            // 現在位置をドロー時点に同期する前に、座標を保存。

            int tempX;
            int tempY;
            CalcDrawPoint(drawPicSize, out tempX, out tempY);
            _X = tempX;
            _Y = tempY;

            // _picSize is updated only after the helper runs, because the helper scales from the
            // old size in _picSize to the new one.
            _picSize = drawPicSize;
        }

        /// <summary>
        /// PictureBox のサイズだけ保存します。
        /// </summary>
        public void SaveSize()
        {
            _picSizeBack = _picSize;
        }

        public void SavePoint()
        {
            _Xback = _X;
            _Yback = _Y;
            _picSizeBack = _picSize;
        }

        public void ResetPoint()
        {
            _X = _Xback;
            _Y = _Yback;
            _picSize = _picSizeBack;
        }

        // drawPicSize-描画PictureBoxのサイズ
        protected void CalcDrawPoint(System.Drawing.Size drawPicSize, out int tempX, out int tempY)
        {
            PfxControl.GraphDrawer gObj = Program.GraphViewerGraphController.GetGraphDrawer();
            // Margins come from the graph drawer's current axis positions measured against the new
            // size, and the same margins are used for both old and new sizes.
            int yAxisTopMargin = gObj.GraphDrawPointInfo.TopPointOfYAxis;
            int yAxisBottomMargin = drawPicSize.Height - gObj.GraphDrawPointInfo.BottomPointOfYAxis;
            int xAxisLeftMargin = gObj.GraphDrawPointInfo.LeftPointOfXAxis;
            int xAxisRightMargin = drawPicSize.Width - gObj.GraphDrawPointInfo.RightPointOfXAxis;
            int delY = yAxisTopMargin + yAxisBottomMargin;
            int delX = xAxisLeftMargin + xAxisRightMargin;

            float valueOfScaleX;
            float valueOfScaleBackX;
            float valueOfScaleY;
            float valueOfScaleBackY;
            valueOfScaleX = drawPicSize.Width - delX;
            valueOfScaleBackX = _picSize.Width - delX;
            valueOfScaleY = drawPicSize.Height - delY;
            valueOfScaleBackY = _picSize.Height - delY;

            // A plot area of zero or less is treated as 1 pixel so the scale division never
            // divides by zero.
            if (0 >= valueOfScaleBackX)
            {
                valueOfScaleBackX = 1;
            }
            if (0 >= valueOfScaleBackY)
            {
                valueOfScaleBackY = 1;
            }
            if (0 >= valueOfScaleX)
            {
                valueOfScaleX = 1;
            }
            if (0 >= valueOfScaleY)
            {
                valueOfScaleY = 1;
            }

            // 拡大率
            float scaleFactorX = valueOfScaleX / valueOfScaleBackX;
            float scaleFactorY = valueOfScaleY / valueOfScaleBackY;

            {   // X
                if (_X < xAxisLeftMargin)
                {   // 元画面時点のX左マージンに位置した時
                    tempX = _X;
                }
                else if (_X > _picSize.Width - xAxisRightMargin)
                {
                    // Right of the plot area the point keeps its distance from the right edge.
                    // Example: old width 400, X 380, new width 600 gives 600 - 20 = 580.
                    tempX = drawPicSize.Width - (_picSize.Width - _X);
                }
                else
                {
                    // Example: left margin 50, X 150, factor 2.0 gives (100 × 2.0) + 50 = 250.
                    tempX = (int)(((float)(_X - xAxisLeftMargin)) * scaleFactorX + xAxisLeftMargin);
                }
            }

            {   // Y
                if (_Y < yAxisTopMargin)
                {
                    tempY = _Y;
                }
                else if (_Y > _picSize.Height - yAxisBottomMargin)
                {
                    tempY = drawPicSize.Height - (_picSize.Height - _Y);
                }
                else
                {
                    // Example: top margin 20, Y 120, old plot height 200, new 300 gives 100 × 1.5
                    // + 20 = 170.
                    tempY = (int)(((float)(_Y - yAxisTopMargin)) * scaleFactorY + yAxisTopMargin);
                }
            }
        }

        public void SetCalc2Value( BaseDraw baseDraw )
        {
            this.m_PValue = baseDraw.GetValue( this.Point );
        }

        public void SetCalc2Point( BaseDraw baseDraw )
        {
            // Reverse of SetCalc2Value; the Point setter skips the X/Y clamping.
            this.Point = baseDraw.GetPoint( this.m_PValue );
        }
    }
}
