/*
 * Builds and draws a framed legend box for a graph, with one row per Y axis whose type is not
 * Y_None. Each row holds the axis caption, a short sample of the axis line and the axis value at
 * two cursor positions, A and B. Update must run before Draw, because it fills the two column
 * lists and the layout that Draw reads. Update builds the rows and deals them alternately into a
 * left and a right column, and GraphInfoRectangle then derives the box size and each column's x
 * offsets from the measured text sizes. Draw centres the box on the given point, draws the frame
 * and then each column's sample lines, captions and A/B values.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using System.Windows.Forms;

using BxGraphViewer2.DrawingEngine.Axis;


namespace BxGraphViewer2.DrawingEngine.Item
{
  /// <summary>
  /// Only Font and FontColor come from the constructor; OutsideLineColor, AxisX and AxisY are set
  /// through properties, and AxisX and AxisY must be set before Update reads them.
  /// </summary>
  public class CGraphInfo
    {

    #region メンバ
    Font _Font;

        /// <summary>
        /// フォント
        /// </summary>
        public Font Font {
            get { return _Font; }
            set { _Font = value; }
        }


        Color _OutsideLineColor;

        /// <summary>
        /// 枠の色
        /// </summary>
        public Color OutsideLineColor {
            get { return _OutsideLineColor; }
            set { _OutsideLineColor = value; }
        }


        Color _FontColor;

        /// <summary>
        /// フォント色
        /// </summary>
        public Color FontColor
        {
            get { return _FontColor; }
            set { _FontColor = value; }
        }


        IAxisX _AxisX;

        /// <summary>
        /// X軸
        /// </summary>
        public IAxisX AxisX {
            get { return _AxisX; }
            set { _AxisX = value; }
        }


        CAxisYCollection _AxisY;

        /// <summary>
        /// Y軸
        /// </summary>
        public CAxisYCollection AxisY {
            get { return _AxisY; }
            set { _AxisY = value; }
        }


        /// <summary>
        /// Rows in odd positions (1st, 3rd, …) from Sort; stays null until the first Update.
        /// </summary>
        List<GraphInfoRecord> _Left;


        /// <summary>
        /// Rows in even positions (2nd, 4th, …); may be empty, and then no right column is laid
        /// out.
        /// </summary>
        List<GraphInfoRecord> _Right;


        /// <summary>
        /// Layout from the last Update; null before it, which is why Width and Height fall back to
        /// 0.
        /// </summary>
        GraphInfoRectangle _Rect;


        #region ■横幅_横幅
        public int Width {
               get {
           int width = 0;
           if (_Rect != null) {
               width = _Rect.Width;
           }
           return width;
        }
      }
      
        #endregion



        #region ■縦幅_縦幅
        public int Height {
               get {
           int height = 0;
           if (_Rect != null) {
               height = _Rect.Height;
           }
           return height;
        }
      }
      
        #endregion







        #endregion

        #region ■コンストラクタ_GraphInfo
        /// <summary>
        /// コンストラクタ1
        /// </summary>
        public CGraphInfo(Font font, Color fontColor)
        {
            _Font = font;
            _FontColor = fontColor;
        }
        #endregion


        #region ■描画情報の更新_Update

        /// <summary>
        /// 描画情報の更新
        /// </summary>	
        public void Update(double currA, double currB, bool meas, bool marker) {
            // Sort must run before the rectangle is built, because the layout measures the left
            // and right columns separately. All three fields are replaced on each call, so rows
            // reflect the current axes and the cursor values passed here.
            var data = GetGraphInfoRecord(_AxisX, _AxisY, currA, currB, meas);
            Sort(data, out _Left, out _Right);
            _Rect = new GraphInfoRectangle(_Font, _Left, _Right, meas);
        }
        #endregion

        #region ■描画情報の更新_Draw

        /// <summary>
        /// 描画
        /// </summary>
        public void Draw(Graphics g, PointF start, float width, bool meas, bool marker) {

      try {
      // Centres the box horizontally on start with integer halving; for example, a width of 185
      // shifts it left by 92.
      start.X -= _Rect.Width/2;

            // 枠
            g.DrawRectangle(new Pen(_OutsideLineColor), start.X, start.Y, _Rect.Width, _Rect.Height);

            // 余白分
            start.X += 5;
            // This inset of 5 on each side matches GraphInfoRectangle.Margin, and every column
            // offset in _Rect is measured from this inset origin.
            start.Y += 5;

            // 左
            this.DrawAxis(g, _Left, _Rect, start, width, meas, marker, true);

            // 右(データの設定ないと表示しない）
            this.DrawAxis(g, _Right, _Rect, start, width, meas, marker, false);
      }
      catch (Exception e) {
        // Any exception while drawing, for example _Rect still being null before the first Update,
        // is logged, and the rest of the box is skipped.
        Program.Logger.Error(e);
      }
        }



        #endregion


        #region ■描画情報の更新_DrawAxis

    /// <summary>
    /// 軸描画
    /// </summary>
        void DrawAxis(Graphics g, List<GraphInfoRecord> list, GraphInfoRectangle rect, PointF start, float width, bool meas, bool marker, bool leftFlag) {

            Pen pen;
            // One brush in FontColor is used for every text in the column.
            Brush brush = new SolidBrush(_FontColor);

            // 波形部分
            var pos = start;
            // The first pass draws the sample lines, starting at the column's line offset.
            if (leftFlag) {
                pos.X += rect.LeftAxisLinePos;
            }
            else {
                pos.X += rect.RightAxisLinePos;
            }

            // Each sample line is centred vertically on its caption row (row top plus half the
            // caption height) and is 20 px long, matching WaveLine. The marker goes at its
            // midpoint, 10 px in.
            foreach (var item in list) {
                pen = item.GetPen(width);
                // The pen is null only when the row has no Y axis; then nothing is drawn, but the
                // row still advances below, so rows stay aligned.
                if (pen != null) {
                    var from = new PointF(pos.X, pos.Y + item.AxisSize.Height / 2);
                    var to = new PointF(pos.X + 20, from.Y);
                    var point = new PointF(from.X + (to.X - from.X) / 2, from.Y);

                    // サンプリングマーカー無し
                    g.DrawLine(pen, from, to);

                    // サンプリングマーカー有り
                    if (marker) {
                        item.DrawSamplingMarker(g, point, width);
                    }
                }
                // Advancing by the caption height keeps these lines level with the captions drawn
                // in the next pass.
                pos.Y += item.AxisSize.Height;
            }


            // 軸
            pos = start;
            if (leftFlag){
                pos.X += rect.LeftAxisPos;
            }
            else {
                pos.X += rect.RightAxisPos;
            }
            foreach (var item in list) {
                g.DrawString(item.AxisCaption, item.Font, brush, pos);
                pos.Y += item.AxisSize.Height;
            }

            // A,B
            if (meas) {
                pos = start;
                if (leftFlag) {
                    pos.X += rect.LeftMeasAPos;
                }
                else {
                    pos.X += rect.RightMeasAPos;
                }
                // A and B rows advance by their own measured heights, so they line up with the
                // caption rows only when those heights are equal.
                foreach (var item in list) {
                    g.DrawString(item.MeasA, item.Font, brush, pos);
                    pos.Y += item.MeasASize.Height;
                }

                pos = start;
                if (leftFlag) {
                    pos.X += rect.LeftMeasBPos;
                }
                else {
                    pos.X += rect.RightMeasBPos;
                }
                foreach (var item in list) {
                    g.DrawString(item.MeasB, item.Font, brush, pos);
                    pos.Y += item.MeasBSize.Height;
                }
            }
        }
        #endregion

        #region ■描画情報の更新_GetGraphInfoRecord

        List<GraphInfoRecord> GetGraphInfoRecord(IAxisX x, CAxisYCollection y, double currA, double currB, bool meas) {

            // Rows are measured with the canvas font from CCanvas.GetFont, not with _Font.
            var font = CCanvas.GetFont();
            var all = new List<GraphInfoRecord>();

            // Wave data comes from the first entry of the X axis collection, so that collection
            // needs at least one entry.
            var waveData = x.GetAllWaveDataList(x.Collection[0]);
            foreach (var ay in y.Values) {
                // Y_None axes get no row at all, so they take no space in the layout.
                if (ay.AxisType == EAxisType.Y_None) {
                    continue;
                }
                var item = new GraphInfoRecord(font);
                item.Y = ay;
                // Each value is formatted with its cursor label, giving for example "A : "
                // followed by the axis key data string.
                item.MeasA = this.GetDrawMeasString(x, ay, waveData, currA, "A : {0}");
                item.MeasB = this.GetDrawMeasString(x, ay, waveData, currB, "B : {0}");
                item.Enable = true;
                all.Add(item);
            }
            return all;
        }
        #endregion


        #region ■描画情報の更新_GetDrawMeasString

                string GetDrawMeasString(IAxisX x, IAxisY y, List<WaveData.IWaveData> waveData, double curr, string fmt) {

            string dataString;
            WaveData.IWaveData data = null;

            // If no sample matches the cursor value, the first sample is used instead; an empty
            // waveData list makes that index lookup throw.
            data = x.GetWaveData(curr, waveData);
            if (data == null) {
                data = waveData[0];
            }
            dataString = y.GetKeyDataString(data);
            return string.Format(fmt, dataString);
        }
    #endregion

        #region ■描画情報の更新_Sort

    /// <summary>
    /// 左右に分離
    /// </summary>
        void Sort(List<GraphInfoRecord> all, out List<GraphInfoRecord> left, out List<GraphInfoRecord> right) {
            left = new List<GraphInfoRecord>();
            right = new List<GraphInfoRecord>();

            // The counter starts at 1, so with 5 rows the left column gets rows 1, 3 and 5 and the
            // right gets 2 and 4. The left column always has as many rows as the right, or one
            // more.
            int i = 1;
            foreach (var item in all) {
                if (i % 2 != 0) {
                    left.Add(item);
                }
                else {
                    right.Add(item);
                }
                i++;
            }
        }
   
    #endregion


        #region ■クラス_GraphInfoRecord

    /// <summary>
    /// 各行の情報
    /// </summary>
        class GraphInfoRecord {
            string _AxisCaption = "";
            string _MeasA = "";
            string _MeasB = "";
            Size _DiffSize = new Size(0, 0);
            Size _AxisSize = new Size(0, 0);
            Size _MeasASize = new Size(0, 0);
            Size _MeasBSize = new Size(0, 0);
            Font _Font;
            bool _Enable;
            IAxisY _Y;


            #region メンバ
    /// <summary>
    /// フォント
    /// </summary>
            public Font Font {
                get { return _Font; }
            }


            #region ■有効無効_Enable
    public bool Enable {
              get { return _Enable; }
              set { _Enable = value; }
           }

            #endregion
            #region ■軸_Y
    /// <summary>
    /// A write-only setter that also copies the axis caption, which re-measures AxisSize through
    /// AxisCaption.
    /// </summary>
    public IAxisY Y {
              set {
           _Y = value;
           AxisCaption = _Y.Caption;
        }
      }
      
            #endregion





            #region ■軸追加_AxisCaption
    public string AxisCaption {
              get { return _AxisCaption; }
              set {
           _AxisCaption = value;
           // This depends on _Font already being assigned, which the constructor does before
           // setting the first caption.
           _AxisSize = TextRenderer.MeasureText(_AxisCaption, _Font);
        }
      }

            #endregion



            #region ■追加_GetPen
    public Pen GetPen(float width) {
              Pen pen;
              if (_Y != null) {
                  // The pen comes from the axis's line option, using the axis colour and the width
                  // passed to Draw.
                  pen = _Y.LineOption.GetPen(_Y.Color, width);
              }
              else {
                  pen = null;
              }
              return pen;
      }


            #endregion

            #region ■計測A_MeasA
    public string MeasA {
              get { return _MeasA; }
              set {
           _MeasA = value;
           _MeasASize = TextRenderer.MeasureText(_MeasA, _Font);
        }
      }


            #endregion
            #region ■計測B_MeasB
    public string MeasB {
              get { return _MeasB; }
              set {
           _MeasB = value;
           _MeasBSize = TextRenderer.MeasureText(_MeasB, _Font);
        }
      }

            #endregion




            #region ■横幅_DiffSize
    public Size DiffSize {
              get { return _DiffSize; }
      }
      
            #endregion



            #region ■高さ_AxisSize
    public Size AxisSize {
              get { return _AxisSize; }
      }
      
            #endregion

            #region ■高さ_MeasASize
    public Size MeasASize {
              get { return _MeasASize; }
      }
      
            #endregion

            #region ■高さ_MeasBSize
    public Size MeasBSize {
              get { return _MeasBSize; }
      }
      
            #endregion




            #endregion

            #region ■コンストラクタ_GraphInfoRecord
        /// <summary>
        /// コンストラクタ1
        /// </summary>
          public GraphInfoRecord(Font font) {
              _Font = font;
              // The placeholder caption gives the row a measured AxisSize from the start instead
              // of leaving it at 0×0.
              AxisCaption = " ";
          }
            
            #endregion

            #region ■サンプリングマーカー描画_Sampling
        /// <summary>
        /// サンプリングマーカー描画_Sampling
        /// </summary>
        public void DrawSamplingMarker(System.Drawing.Graphics graphics, System.Drawing.PointF point, float width)
        {
            // Markers are drawn only for rows that have an axis.
            if (_Y != null)
            {
                _Y.DrawSamplingMarker(graphics, point, width);
            }
        }
            #endregion


        }
        #endregion
  

        #region ■クラス_GraphInfoRectangle


    /// <summary>
    /// 矩形情報の更新
    /// </summary>
        class GraphInfoRectangle {

            #region 定数
            // 余白
            public const int Margin = 5;

            // 波形線の長さ
            public const int WaveLine = 20;
            #endregion

            #region メンバ
            int _LeftAxis;
            int _LeftMeasA;
            int _LeftMeasB;
            int _RightAxis;
            int _RightMeasA;
            int _RightMeasB;


            #region ■横幅_Width
    public int Width;
      
            #endregion


            #region ■縦幅_Height
    public int Height;
      
            #endregion


            #region ■差分位置_Diff
    public int DiffPos;
            #endregion






            #region ■左波形位置_LeftAxisLinePos
    public int LeftAxisLinePos;
      
            #endregion


            #region ■左軸位置_LeftAxisPos
    public int LeftAxisPos;
      
            #endregion


            #region ■左A計測位置_LeftMeasAPos
    public int LeftMeasAPos;
      
            #endregion


            #region ■左B計測位置_LeftMeasBPos
    public int LeftMeasBPos;
      
            #endregion








            #region ■右波形位置_RightAxisLinePos
    public int RightAxisLinePos;
      
            #endregion


            #region ■右軸位置_RightAxisPos
    public int RightAxisPos;
      
            #endregion


            #region ■右A計測位置_RightMeasAPos
    public int RightMeasAPos;
      
            #endregion


            #region ■右B計測位置_RightMeasBPos
    public int RightMeasBPos;
      
            #endregion


            #endregion

            #region ■コンストラクタ_GraphInfoRectangle
        /// <summary>
        /// コンストラクタ1
        /// </summary>
          public GraphInfoRectangle(Font font, List<GraphInfoRecord> left, List<GraphInfoRecord> right, bool meas) {
              // 左
              foreach (var item in left) {
                  // The caption width counts every left row, but the A/B widths count only enabled
                  // rows.
                  _LeftAxis = Math.Max(_LeftAxis, item.AxisSize.Width);
                  if (item.Enable) {
                      _LeftMeasA = Math.Max(_LeftMeasA, item.MeasASize.Width);
                      _LeftMeasB = Math.Max(_LeftMeasB, item.MeasBSize.Width);

                      // Measの幅に満たない場合は補う
                      var diff = _LeftMeasA + _LeftMeasB;
                      if (diff < item.MeasBSize.Width) {
                          _LeftMeasB += item.MeasBSize.Width - diff;
                      }
                  }
                  // Height sums the left rows only, since Sort never gives the right column more
                  // rows than the left.
                  this.Height += item.AxisSize.Height;
              }
              // The width is built up from left to right. For example, with meas, a 60 px caption
              // and A/B widths of 50 each, the left part is 5+20+60+50+50 = 185; without meas it
              // is 5+20+60+5 = 90.
              this.Width += Margin;
              this.Width += WaveLine;
              this.Width += _LeftAxis;
              if (meas) {
                  this.Width += _LeftMeasA;
                  this.Width += _LeftMeasB;
              }
              else {
                  this.Width += Margin;
              }

              // 右の登録あり
              if (0 < right.Count) {

                  // 右
                  foreach (var item in right) {
                      if (item.Enable) {
                          _RightAxis = Math.Max(_RightAxis, item.AxisSize.Width);
                          _RightMeasA = Math.Max(_RightMeasA, item.MeasASize.Width);
                          _RightMeasB = Math.Max(_RightMeasB, item.MeasBSize.Width);
                      }
                  }

                  // The right column adds only its line, caption and values (or a margin), with no
                  // leading margin of its own.
                  this.Width += WaveLine;

                  this.Width += _RightAxis;
                  if (meas) {
                      this.Width += _RightMeasA;
                      this.Width += _RightMeasB;
                  }
                  else {
                      this.Width += Margin;
                  }
              }
              // This closing margin balances the margin added at the start.
              this.Width += Margin;

              // 10 covers the 5 px inset at the top and at the bottom.
              this.Height += 10;


              // 描画位置
              if (meas) {
                  // Offsets continue the running width. With the example above, LeftAxisPos = 20,
                  // LeftMeasAPos = 80, LeftMeasBPos = 130 and RightAxisLinePos = 130+50+5 = 185.
                  this.LeftAxisLinePos = 0;
                  this.LeftAxisPos = WaveLine;
                  this.LeftMeasAPos = this.LeftAxisPos + _LeftAxis;
                  this.LeftMeasBPos = this.LeftMeasAPos + _LeftMeasA;
                  this.RightAxisLinePos = this.LeftMeasBPos + _LeftMeasB + Margin;
                  this.RightAxisPos = this.RightAxisLinePos + WaveLine;
                  this.RightMeasAPos = this.RightAxisPos + _RightAxis;
                  this.RightMeasBPos = this.RightMeasAPos + _RightMeasA;
              }
              else {
                  // Without meas, the A/B offsets stay 0; Draw reads them only when meas is true.
                  this.LeftAxisLinePos = 0;
                  this.LeftAxisPos = WaveLine;
                  this.RightAxisLinePos = this.LeftAxisPos + _LeftAxis + Margin;
                  this.RightAxisPos = this.RightAxisLinePos + WaveLine;
              }



          }
            #endregion






        #endregion


        }
    }
}
