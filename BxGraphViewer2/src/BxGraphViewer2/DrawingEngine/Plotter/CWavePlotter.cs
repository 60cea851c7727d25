/*
 * Maps normalized wave values to pixel positions in the graph area and back again. Resize must run
 * first. It sets fixed margins around the grid from the total drawing size, stores the grid's
 * width and height as slopes, and stores its top-left corner as offsets. CalcPoint and CalcValue
 * then apply these as the linear function a·x + b and its inverse.
 */
using System.Drawing;

namespace BxGraphViewer2.DrawingEngine.Plotter {
    public class CWavePlotter {
        #region プロパティ

        /// <summary>
        /// グラフ描画領域サイズ
        /// </summary>
        public Size GridAreaSize {
            get { return _GridAreaSize; }
        }

        /// <summary>
        /// グラフ描画領域－スタート座標
        /// </summary>
        public Point GridPosStart {
            get { return _GridPosStart; }
        }

        /// <summary>
        /// グラフ描画領域－エンド座標
        /// </summary>
        public Point GridPosEnd {
            get { return _GridPosEnd; }
        }

        /// <summary>
        /// サンプリングドット取得座標－スタート
        /// </summary>
        public PointF SamplingDotPosStart {
            get { return _SamplingDotPosStart; }
        }

        /// <summary>
        /// サンプリングドット取得座標－エンド
        /// </summary>
        public PointF SamplingDotPosEnd {
            get { return _SamplingDotPosEnd; }
        }

        public float SamplingDotPosY {
            get { return _SamplingDotPosY; }
        }
        #endregion

        /// <summary>
        /// 描画環境のサイズから、各パーツの移置を決定する
        /// </summary>
        /// <param name="allSize"></param>
        public void Resize( Size allSize ) {

            // Margins are 140 px left and right, 60 px at the top and 110 px at the bottom. With a
            // 1000 × 600 area the grid is 720 × 430, starting at (140, 60) and ending at (860,
            // 490).
            _GridAreaSize.Width  = allSize.Width  - 280;
            _GridAreaSize.Height = allSize.Height - 170;

            _GridPosStart.X = 140;
            _GridPosStart.Y =  60;

            _GridPosEnd.X = allSize.Width - 140;
            _GridPosEnd.Y = allSize.Height- 110;

            // The sampling-dot strip lies above the grid, from 30 px to 20 px above its top.
            // SamplingDotPosY is the strip's vertical midpoint: (40 − 30) / 2 + 30 = 35 in the
            // 1000 × 600 example.
            _SamplingDotPosStart.X = _GridPosStart.X;
            _SamplingDotPosStart.Y = _GridPosStart.Y - 30;

            _SamplingDotPosEnd.X = _GridPosEnd.X;
            _SamplingDotPosEnd.Y = _GridPosStart.Y - 20;

            _SamplingDotPosY = (_SamplingDotPosEnd.Y - _SamplingDotPosStart.Y);
            _SamplingDotPosY = (_SamplingDotPosY / 2);
            _SamplingDotPosY = (_SamplingDotPosY + _SamplingDotPosStart.Y);

            // A value of 0 maps to the grid's start edge and 1 to its end edge; for Y, 0 is the
            // top. In the example, GetPointX(0.5) = 720 × 0.5 + 140 = 500.
            _XA = _GridAreaSize.Width;
            _XB = _GridPosStart.X;

            _YA = _GridAreaSize.Height;
            _YB = _GridPosStart.Y;
        }

        #region 計算ロジック

        public float CalcPoint( float x, float a, float b ) {
            float y = a * x + b;
            return y;
        }

        /// <summary>
        /// Inverse of CalcPoint. In the example, CnvPointToValueX(500) gives (500 − 140) / 720 =
        /// 0.5.
        /// </summary>
        public double CalcValue( float y, float a, float b ) {
            double x = (y - b) / a;
            return x;
        }
        #endregion

        #region プロパティ流用用ロジック

        public float GetPointX( double x ) {
            float y = CalcPoint( (float)x, _XA, _XB );
            return y;
        }

        public float GetPointY( double y ) {
            float res = CalcPoint( (float)y, _YA, _YB );
            return res;
        }

        public PointF CnvValueToPointF( double x, double y ) {
            return new PointF() {
                X = GetPointX( x ),
                Y =  GetPointY( y )
            };
        }

        public double CnvPointToValueX( double pos ) {
            double val = CalcValue( (float)pos,_XA,_XB );
            return val;
        }

        public double CnvPointToValueY( double pos ) {
            double val = CalcValue( (float)pos, _YA, _YB );
            return val;
        }

        #endregion

        #region インスタンスメンバ

        private Size _GridAreaSize = new Size( 40, 40 );
        private Point _GridPosStart = new Point( 0, 0 );
        private Point _GridPosEnd = new Point( 0, 0 );
        private float _SamplingDotPosY;

        private PointF _SamplingDotPosStart = new PointF( 0, 0 );
        private PointF _SamplingDotPosEnd = new PointF( 0, 0 );
        #endregion

        private float _XA;

        private float _XB;

        private float _YA;

        private float _YB;


    }
}
