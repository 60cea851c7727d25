/*
 * Builds a graph display from a stack of offscreen bitmaps: a grid layer, one wave layer per Y
 * axis, and comment, anchor, cursor and highlight layers. Each bitmap has a Graphics, and Paint
 * copies the bitmaps onto a target from back to front. ResizeLayer rebuilds every layer from the
 * area size after the wave plotter has laid out the grid, then repositions the pick cells, cursors
 * and comments. The constructor fills the per-axis tables and cursors before that first resize,
 * and the AxisY collection must be assigned before SetAxis or any wave or anchor drawing. The
 * overloads that draw into the canvas's own cursor, comment, anchor, highlight and wave layers
 * clear the layer to the back colour, draw, turn that colour transparent and recreate the
 * Graphics. Zooming pushes or pops saved ranges and cursor positions, and ZoomInProc or
 * ZoomOutProc is then called again and again to step the cursors until it returns false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.MousePick;
using BxGraphViewer2.DrawingEngine.WaveData;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.Item;

namespace BxGraphViewer2.DrawingEngine
{
    /// <summary>
    /// グラフを描くキャンバス
    /// </summary>
    public class CCanvas : IDisposable, ICloneable
    {
        /// <summary>グリッドの描画に使用する線の太さ（外線）を取得する</summary>
        public const float GridOutsidePenWidth = 1.5f;
        /// <summary>グリッドの描画に使用する線の太さ（内線）を取得する</summary>
        public const float GridInsidePenWidth = 1f;

        /// <summary>グラフの全描画領域の左側余白のデフォルト値を取得する</summary>
        public const int AllAreaMarginLeft = 140;
        /// <summary>グラフの全描画領域の右側余白のデフォルト値を取得する</summary>
        public const int AllAreaMarginRight = 140;
        /// <summary>グラフの全描画領域の上側余白のデフォルト値を取得する</summary>
        public const int AllAreaMarginTop = 60;
        /// <summary>グラフの全描画領域の下側余白のデフォルト値を取得する</summary>
        public const int AllAreaMarginBottom = 110;

        /// <summary>
        /// サンプリングドット描画領域のドットの横幅を取得する
        /// </summary>
        public const float SamplingDotWidth = 0.5f;
        /// <summary>
        /// サンプリングドット描画領域のドットの縦幅を取得する
        /// </summary>
        public const float SamplingDotHeight = 0.5f;

        /// <summary>
        /// サンプリングマーカーの描画幅を取得する
        /// サンプリングドットの12倍
        /// </summary>
        public const float SamplingMarkerWidth = SamplingDotWidth * 12;
        /// <summary>
        /// サンプリングマーカーの描画高さを取得する
        /// サンプリングドットの12倍
        /// </summary>
        public const float SamplingMarkerHeight = SamplingDotHeight * 12;

        /// <summary>印刷に使用するフォント名（Arial）を取得する</summary>
        public const string FontName = "Arial";
        /// <summary>印刷に使用するフォントサイズを取得する</summary>
        public const float FontSize = 8;

        /// <summary>
        /// カーソルが表示されるかどうか
        /// </summary>
        private bool _CursorVisible = true;

        /// <summary>
        /// カーソル計るメジャーが表示されるかどうか
        /// </summary>
        private bool _CursorMeasVisible = true;

        /// <summary>
        /// アンカーの値表示が表示されるかどうか
        /// </summary>
        private bool _AnchorVisible = true;

        /// <summary>
        /// サンプリングマーカーが表示されるかどうかを取得・設定する
        /// </summary>
        private bool _SamplingMarkerVisible = false;

        /// <summary>
        /// Each layer bitmap covers the whole drawing area and is replaced on every ResizeLayer.
        /// Paint draws them all unscaled at (0, 0), so they only line up because they share the
        /// same size, _AllAreaSize.
        /// </summary>
        private Bitmap _StrongLayerBmp;
        private Bitmap _AnchorLayerBmp;
        private Bitmap _CursorLayerBmp;
        private Bitmap _CommentLayerBmp;
        private Bitmap _GridLayerBmp;

        /// <summary>
        /// Each Graphics draws into the bitmap of the same name. The layer draw overloads dispose
        /// it after MakeTransparent and store a new one, so a reference kept from an earlier call
        /// should not be reused.
        /// </summary>
        private Graphics _StrongLayer;
        private Graphics _AnchorLayer;
        private Graphics _CursorLayer;
        private Graphics _CommentLayer;
        private Graphics _GridLayer;

        /// <summary>
        /// グラフ描画領域の情報取得設定クラスを取得する
        /// </summary>
        private CGraphInfo _GraphInfo;

        /// <summary>
        /// X 軸の情報取得設定クラスを取得する
        /// </summary>
        private IAxisX _AxisX;

        /// <summary>
        /// Y 軸の情報取得設定クラスの配列を取得、設定する
        /// </summary>
        private CAxisYCollection _AxisY;

        /// <summary>
        /// Holds one entry per Y axis number, filled in the constructor with a different marker
        /// type for each. SetAxisY hands the entry for a slot to whatever axis is registered there,
        /// so the marker shape follows the slot and not the axis object.
        /// </summary>
        private Dictionary<EAxisYNum, CLineOption> _LineOption = new Dictionary<EAxisYNum, CLineOption>();
        /// <summary>
        /// Holds four anchors, Y1 to Y4, created once in the constructor and never replaced.
        /// SetAxisY turns each one on or off according to the type of the axis registered in its
        /// slot.
        /// </summary>
        private Dictionary<EAxisYNum, CAnchor> _Anchor = new Dictionary<EAxisYNum, CAnchor>();

        /// <summary>
        /// The 60 by 60 default only lasts until the constructor's Resize. After that, this size
        /// drives the bitmap sizes, the plotter layout, the centring of the Diff and info text, and
        /// the X unit caption.
        /// </summary>
        private Size _AllAreaSize = new Size(60, 60);                                           // グラフの全描画領域
        private PointF _GraphInfoPos = new PointF(0, 0);                                       // グラフ描画領域の情報の描画位置
        private PointF _CursorDiffPos = new PointF(0, 0);                                      // カーソル間の差分値の描画位置

        /// <summary>
        /// 波形描画クラスの配列を取得、設定する
        /// </summary>
        private Dictionary<EAxisYNum, Bitmap> _WaveLayerBmp = new Dictionary<EAxisYNum, Bitmap>();
        /// <summary>
        /// The keys Y1 to Y4 match _WaveLayerBmp. ResizeLayer empties and refills both
        /// dictionaries, and the private DrawWaveLayer overload writes a recreated Graphics back
        /// under the same key.
        /// </summary>
        private Dictionary<EAxisYNum, Graphics> _WaveLayer = new Dictionary<EAxisYNum, Graphics>();

        /// <summary>
        /// 縦横軸のパラメーター設定及び描画を担当するクラスを取得する
        /// </summary>
        private CWavePlotter _WavePlotter = new CWavePlotter();

        /// <summary>
        /// 波形にマウスカーソルが乗ったか判定するクラスのコレクション
        /// </summary>
        private Dictionary<EAxisYNum, CMousePickCellCollection> _MousePickCellCollection = new Dictionary<EAxisYNum, CMousePickCellCollection>();

        /// <summary>
        /// コメント描画クラスを取得する
        /// </summary>
        private CCommentPlotter _CommentPlotter = new CCommentPlotter();

        /// <summary>
        /// カーソルA情報取得設定クラスを返す
        /// </summary>
        public CABCursor CursorA
        {
            get { return _CursorA; }
            // Replacing a cursor here does not relink the Other references. The next ResizeLayer
            // sets A and B to point at each other again.
            set { _CursorA = value; }
        }

        /// <summary>
        /// カーソルB情報取得設定クラスを返す
        /// </summary>
        public CABCursor CursorB
        {
            get { return _CursorB; }
            set { _CursorB = value; }
        }

        /// <summary>
        /// カーソルの情報取得設定クラスを取得する
        /// </summary>
        private CABCursor _CursorA;
        /// <summary>
        /// When either cursor is still null at resize time, ResizeLayer creates it. A gets a
        /// quarter of the grid width as its third constructor argument and B gets half.
        /// </summary>
        private CABCursor _CursorB;

        /// <summary>
        /// グラフ描画領域の共通情報取得設定クラスを取得する
        /// </summary>
        private CGraphCommon _GraphCommon;
        /// <summary>グラフ描画領域の共通情報を取得する</summary>
        public CGraphCommon GraphCommon { get { return _GraphCommon; } }
        /// <summary>波形領域の描画/計算クラスを取得する</summary>
        public CWavePlotter WavePlotter { get { return _WavePlotter; } }
        /// <summary>コメント描画クラスを取得する</summary>
        public CCommentPlotter CommentPlotter { get { return _CommentPlotter; } }
        /// <summary>X 軸の情報取得設定クラスを取得、設定する</summary>
        public IAxisX AxisX { get { return _AxisX; } set { _AxisX = value; } }
        /// <summary>Y 軸の情報取得設定クラスの配列を取得、設定する</summary>
        public CAxisYCollection AxisY { get { return _AxisY; } set { _AxisY = value; } }

        /// <summary>アンカーのコレクションを取得するKey:Y軸の種類, Value:アンカー</summary>
        public Dictionary<EAxisYNum, CAnchor> Anchor { get { return _Anchor; } }

        /// <summary>カーソルの表示、非表示状態を取得、設定する</summary>
        public bool CursorVisible
        {
            get { return _CursorVisible; }
            set { _CursorVisible = value; }
        }

        /// <summary>カーソルメジャーを表示するかどうかを取得・設定する</summary>
        public bool CursorMeasVisible
        {
            get { return _CursorMeasVisible; }
            set { _CursorMeasVisible = value; }
        }

        /// <summary>サンプリングマーカーを表示するかどうかを取得・設定する</summary>
        public bool SamplingMarkerVisible
        {
            // The flag is copied into each axis's line option only while waves or the highlighted
            // wave are drawn, and into the info block in DrawCursorLayer. A change is therefore
            // only seen after the next redraw.
            get { return _SamplingMarkerVisible; }
            set { _SamplingMarkerVisible = value; }
        }

        /// <summary>アンカーを表示するかどうかを取得・設定する</summary>
        public bool AnchorVisible
        {
            get { return _AnchorVisible; }
            set { _AnchorVisible = value; }
        }

        /// <summary>コメントのコレクションを取得する</summary>
        public List<CGraphComment> Comments { get { return _Comments; } }

        /// <summary>コメントのコレクションを取得する</summary>
        private List<CGraphComment> _Comments = new List<CGraphComment>();
        /// <summary>ズームでの操作のスタック</summary>
        private Stack<CZoomBack> _ZoomBack = new Stack<CZoomBack>();
        /// <summary>現在のズームアウト先</summary>
        private CZoomBack _CurrentZoomBack;

        /// <summary>
        /// 印刷に使用するフォントを取得する
        /// </summary>
        /// <returns>使用すフォント</returns>
        public static Font GetFont()
        {
            // Each call builds a new Font that the caller owns. Several draw methods here call it
            // once per draw.
            Font font = new Font(FontName, FontSize, FontStyle.Regular, GraphicsUnit.Point, 1);
            return font;
        }

        #region 描画レイヤーの処理
        /// <summary>
        /// 全ての描画レイヤーをリサイズする
        /// グラフ描画領域最上位レイヤをリサイズする。
        /// 付随する下位の描画レイヤーのリサイズも行う。
        /// </summary>
        /// <param name="size">グラフ描画領域最上位レイヤーの大きさ</param>
        protected void ResizeLayer(Size size)
        {
            // 描画レイヤーの大きさを変更する。
            Dispose();
            // Dispose releases the current layers but leaves the wave dictionaries filled until
            // they are cleared below. The new size has to be stored first, because the plotter,
            // the bitmaps and the text positions are all computed from _AllAreaSize.
            _AllAreaSize = size;

            // 子コントロールのレイアウトを変更する
            _WavePlotter.Resize(_AllAreaSize);
            // Pick cells are laid out against the grid area, so this must follow
            // _WavePlotter.Resize, which sets GridPosStart and GridAreaSize.
            foreach (EAxisYNum num in _MousePickCellCollection.Keys)
            {
                _MousePickCellCollection[num].Resize(_WavePlotter.GridPosStart, _WavePlotter.GridAreaSize);
            }

            // The cursor difference text sits centred horizontally and 45 pixels below the bottom
            // grid line. The graph info block goes 20 pixels under it. For example, a width of 800
            // and a grid bottom of 500 put the diff text at (400, 545) and the info at (400, 565).
            _CursorDiffPos.X = _AllAreaSize.Width / 2;
            _CursorDiffPos.Y = _WavePlotter.GridPosEnd.Y + 45;

            _GraphInfoPos.X = _CursorDiffPos.X;
            _GraphInfoPos.Y = _CursorDiffPos.Y + 20;

            // 描画レイヤーの大きさを変更する。
            _StrongLayerBmp = new Bitmap(_AllAreaSize.Width, _AllAreaSize.Height);
            _AnchorLayerBmp = new Bitmap(_AllAreaSize.Width, _AllAreaSize.Height);
            _CursorLayerBmp = new Bitmap(_AllAreaSize.Width, _AllAreaSize.Height);
            _CommentLayerBmp = new Bitmap(_AllAreaSize.Width, _AllAreaSize.Height);
            _GridLayerBmp = new Bitmap(_AllAreaSize.Width, _AllAreaSize.Height);

            // The wave bitmaps were disposed above, so the dictionary is emptied before re-adding.
            // Calling Add on a key that is still present would throw.
            _WaveLayerBmp.Clear();
            _WaveLayerBmp.Add(EAxisYNum.Y1, new Bitmap(_AllAreaSize.Width, _AllAreaSize.Height));
            _WaveLayerBmp.Add(EAxisYNum.Y2, new Bitmap(_AllAreaSize.Width, _AllAreaSize.Height));
            _WaveLayerBmp.Add(EAxisYNum.Y3, new Bitmap(_AllAreaSize.Width, _AllAreaSize.Height));
            _WaveLayerBmp.Add(EAxisYNum.Y4, new Bitmap(_AllAreaSize.Width, _AllAreaSize.Height));

            // 描画レイヤーの大きさを変更する。
            _StrongLayer = Graphics.FromImage(_StrongLayerBmp);
            _CursorLayer = Graphics.FromImage(_CursorLayerBmp);
            _AnchorLayer = Graphics.FromImage(_AnchorLayerBmp);
            _CommentLayer = Graphics.FromImage(_CommentLayerBmp);
            _GridLayer = Graphics.FromImage(_GridLayerBmp);

            // The old Graphics objects were disposed above. Clearing stops a stale Graphics from
            // surviving and the Add calls from failing on duplicate keys.
            _WaveLayer.Clear();
            _WaveLayer.Add(EAxisYNum.Y1, Graphics.FromImage(_WaveLayerBmp[EAxisYNum.Y1]));
            _WaveLayer.Add(EAxisYNum.Y2, Graphics.FromImage(_WaveLayerBmp[EAxisYNum.Y2]));
            _WaveLayer.Add(EAxisYNum.Y3, Graphics.FromImage(_WaveLayerBmp[EAxisYNum.Y3]));
            _WaveLayer.Add(EAxisYNum.Y4, Graphics.FromImage(_WaveLayerBmp[EAxisYNum.Y4]));

            // The comment plotter gets the full area size, not the grid size. The comments are
            // resized from it at the end of this method.
            _CommentPlotter.Resize(_AllAreaSize);

            // 演出の引継ぎが出来ない為力技
            if (_CursorA != null)
            {
                // An existing cursor keeps its state and only learns the new grid start and end X.
                // This covers cursors passed to the constructor, for example by Clone, and cursors
                // kept from an earlier resize.
                _CursorA.Resize(WavePlotter.GridPosStart.X, WavePlotter.GridPosEnd.X);
            }
            else
            {
                // For a grid from X 140 to 660 the width is 520, so cursor A gets 130 here and
                // cursor B gets 260 below.
                _CursorA = new CABCursor(ECursorType.A,
                                              WavePlotter.GridPosStart.X, WavePlotter.GridPosEnd.X,
                                              (WavePlotter.GridPosEnd.X - WavePlotter.GridPosStart.X) / 4);
            }
            if (_CursorB != null)
            {
                _CursorB.Resize(WavePlotter.GridPosStart.X, WavePlotter.GridPosEnd.X);
            }
            else
            {
                _CursorB = new CABCursor(ECursorType.B,
                                              WavePlotter.GridPosStart.X, WavePlotter.GridPosEnd.X,
                                              (WavePlotter.GridPosEnd.X - WavePlotter.GridPosStart.X) / 2);
            }
            // Each cursor holds a reference to the other. This is set after both exist, because
            // either one may have been created just above.
            _CursorA.Other = _CursorB;
            _CursorB.Other = _CursorA;

            // Cursor colours are copied from the settings on every resize, so a change made by
            // GrayScale shows up here again.
            _CursorA.NormalColor = _GraphCommon.GridOutsideColor;
            _CursorB.NormalColor = _GraphCommon.GridOutsideColor;
            _CursorA.FontColor = _GraphCommon.ScaleColor;
            _CursorB.FontColor = _GraphCommon.ScaleColor;
            foreach (CGraphComment comment in _Comments)
            {
                // Comments are resized after _CommentPlotter has taken the new area size, so they
                // work against the current layout.
                comment.Resize();
            }
        }
        #endregion

        /// <summary>
        /// CCanvas クラスの新しいインスタンスを初期化する
        /// </summary>
        public CCanvas(Size size, CGraphCommon settings, bool cursorVisible)
            : this(size, settings, cursorVisible, null, null)
        {
        }

        /// <summary>
        /// CCanvas クラスの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="size">描画領域大きさ</param>
        /// <param name="settings">グラフの設定情報</param>
        /// <param name="cursorVisible">カーソル情報の有無</param>
        public CCanvas(Size size, CGraphCommon settings, bool cursorVisible, CABCursor currA, CABCursor currB)
        {
            // Only the cursor flag comes from the caller. The measure, anchor and sampling marker
            // flags keep their field defaults of true, true and false until they are set through
            // their properties.
            _CursorVisible = cursorVisible;

            // GrayScale writes its colours into this settings object. Clone gives the copy its own
            // cloned settings, so greying one canvas does not touch the other.
            _GraphCommon = settings;
            // _GraphCommon must be set before this line and before Resize, because both read
            // colours from it.
            _GraphInfo = new CGraphInfo(GetFont(), _GraphCommon.GridOutsideColor);

            // プロッターの初期化
            _MousePickCellCollection.Add(EAxisYNum.Y1, new CMousePickCellCollection());
            // All four pick collections must exist before Resize runs, because ResizeLayer resizes
            // every entry in the dictionary.
            _MousePickCellCollection.Add(EAxisYNum.Y2, new CMousePickCellCollection());
            _MousePickCellCollection.Add(EAxisYNum.Y3, new CMousePickCellCollection());
            _MousePickCellCollection.Add(EAxisYNum.Y4, new CMousePickCellCollection());

            // 線描写の初期化
            _LineOption.Add(EAxisYNum.Y1, new CLineOption(ESamplingMarkerType.Rectangle));
            // Each axis slot gets its own marker shape: rectangle, cross, triangle and filled
            // ellipse for Y1 to Y4.
            _LineOption.Add(EAxisYNum.Y2, new CLineOption(ESamplingMarkerType.Cross));
            _LineOption.Add(EAxisYNum.Y3, new CLineOption(ESamplingMarkerType.Triangle));
            _LineOption.Add(EAxisYNum.Y4, new CLineOption(ESamplingMarkerType.FillEllipse));

            // アンカーの初期化
            Font font = GetFont();
            // The one Font instance made above is passed to all four anchors.
            _Anchor.Add(EAxisYNum.Y1, new CAnchor(EAxisYNum.Y1, font));
            _Anchor.Add(EAxisYNum.Y2, new CAnchor(EAxisYNum.Y2, font));
            _Anchor.Add(EAxisYNum.Y3, new CAnchor(EAxisYNum.Y3, font));
            _Anchor.Add(EAxisYNum.Y4, new CAnchor(EAxisYNum.Y4, font));

            // カーソルの初期化
            if (currA != null)
            {
                // A cursor given by the caller is used as it is. A null leaves the field empty so
                // that ResizeLayer creates a default cursor.
                _CursorA = currA;
            }
            if (currB != null)
            {
                _CursorB = currB;
            }

            // Resize must run last. It needs _GraphCommon, the pick collections and any cursors
            // passed in to be set already, and it swallows exceptions into the log.
            Resize(size);
        }

        /// <summary>
        /// 最前面に表示するレイヤーを描画する
        /// 表示順は、以下のとおり。
        /// カーソル、コメント、アンカー＞ワーニングエリア＞波形＞グリッド
        /// </summary>
        /// <param name="g">描画する対象のクラス</param>
        public void Paint(Graphics g)
        {
            // The order of the DrawImageUnscaled calls sets the stacking, with the grid at the
            // back and the highlight layer in front. Lower layers show through only where a
            // layer's back colour was made transparent. If one bitmap fails, for example because
            // it was disposed, the exception is logged and the layers after it are not drawn.
            try
            {
                // 背景
                g.DrawImageUnscaled(_GridLayerBmp, 0, 0);

                // 波形
                foreach (Bitmap bmp in _WaveLayerBmp.Values)
                {
                    // Wave bitmaps are drawn in the dictionary's enumeration order. Where two
                    // waves cross, the one drawn later covers the earlier one.
                    g.DrawImageUnscaled(bmp, 0, 0);
                }
                // コメント
                g.DrawImageUnscaled(_CommentLayerBmp, 0, 0);
                // アンカー
                g.DrawImageUnscaled(_AnchorLayerBmp, 0, 0);
                // カーソル、表示
                g.DrawImageUnscaled(_CursorLayerBmp, 0, 0);
                // 強調表示
                g.DrawImageUnscaled(_StrongLayerBmp, 0, 0);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a failed paint leaves the target partly drawn
                // and the caller is not told.
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 全ての描画レイヤーをリサイズする
        /// グラフ描画領域最上位レイヤをリサイズする。
        /// 付随する下位の描画レイヤーのリサイズも行う。
        /// </summary>
        /// <param name="size">グラフ描画領域最上位レイヤーの大きさ</param>
        public void Resize(Size size)
        {
            try
            {
                // Errors are only logged. A failure part way through ResizeLayer, such as a Bitmap
                // constructor rejecting a zero width or height, can leave the old layers disposed
                // and some new ones not built, so later draws and Paint also fail and are logged.
                ResizeLayer(size);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// このクラスで使われているすべてのリソースを解放
        /// 当クラスはこれを保持しているコントロールの Dispose() によって使用後に自動的にクリアされる
        /// </summary>
        public void Dispose()
        {
            // The fields are not set to null after disposal. ResizeLayer calls this to release the
            // old layers and then overwrites every field with new objects.
            if (_StrongLayer != null)
            {
                _StrongLayer.Dispose();
            }
            if (_CursorLayer != null)
            {
                _CursorLayer.Dispose();
            }
            if (_AnchorLayer != null)
            {
                _AnchorLayer.Dispose();
            }
            // コメント
            if (_CommentLayer != null)
            {
                _CommentLayer.Dispose();
            }
            // グリッド
            if (_GridLayer != null)
            {
                _GridLayer.Dispose();
            }
            // Graphics objects are released before the bitmaps they were created from.
            foreach (Graphics g in _WaveLayer.Values)
            {
                if (g != null) { g.Dispose(); }
            }

            // 強調表示
            if (_StrongLayerBmp != null)
            {
                _StrongLayerBmp.Dispose();
            }
            // カーソル、アンカー、コメント
            if (_CursorLayerBmp != null)
            {
                _CursorLayerBmp.Dispose();
            }
            if (_AnchorLayerBmp != null)
            {
                _AnchorLayerBmp.Dispose();
            }
            if (_CommentLayerBmp != null)
            {
                _CommentLayerBmp.Dispose();
            }
            // グリッド
            if (_GridLayerBmp != null)
            {
                _GridLayerBmp.Dispose();
            }
            // 波形
            foreach (Bitmap bmp in _WaveLayerBmp.Values)
            {
                // The disposed bitmaps stay in _WaveLayerBmp. ResizeLayer clears the dictionary
                // before adding new ones.
                if (bmp != null) { bmp.Dispose(); }
            }
        }

        /// <summary>
        /// モノクロモードに変更する
        /// </summary>
        public void GrayScale()
        {
            // グラフ全体
            _GraphCommon.BackColor = Color.White;
            // Nothing is redrawn here. The new colours show when each layer is next drawn, and
            // every later ResizeLayer copies GridOutsideColor and ScaleColor into the cursors
            // again.
            _GraphCommon.GridOutsideColor = Color.Gray;
            _GraphCommon.GridInsideColor = Color.Gray;
            _GraphCommon.ScaleColor = Color.Black;

            // カーソル情報
            _CursorA.NormalColor = _GraphCommon.GridOutsideColor;
            _CursorB.NormalColor = _GraphCommon.GridOutsideColor;
            _CursorA.FontColor = _GraphCommon.ScaleColor;
            _CursorB.FontColor = _GraphCommon.ScaleColor;

            // 各軸（色と線の形）
            _AxisX.Color = Color.Black;
            // The alpha is forced to 255, giving fully opaque black.
            _AxisY[EAxisYNum.Y1].Color = Color.FromArgb(255, Color.Black);
            // The same fully opaque black is set on all four Y axes, so in this mode the waves are
            // told apart by line pattern and marker.
            _AxisY[EAxisYNum.Y2].Color = Color.FromArgb(255, Color.Black);
            _AxisY[EAxisYNum.Y3].Color = Color.FromArgb(255, Color.Black);
            _AxisY[EAxisYNum.Y4].Color = Color.FromArgb(255, Color.Black);
            // The axes receive new line option objects in place of the _LineOption entries that
            // SetAxisY assigned. A later SetAxisY would put the entry back. Y1 gets no float
            // array, while Y2 to Y4 each get a different one with their marker type.
            _AxisY[EAxisYNum.Y1].LineOption = new CLineOption(ESamplingMarkerType.Rectangle);
            _AxisY[EAxisYNum.Y2].LineOption = new CLineOption(ESamplingMarkerType.Cross, new float[] { 2, 1, 2, 1, 4, 4 });
            _AxisY[EAxisYNum.Y3].LineOption = new CLineOption(ESamplingMarkerType.Triangle, new float[] { 4, 4 });
            _AxisY[EAxisYNum.Y4].LineOption = new CLineOption(ESamplingMarkerType.FillEllipse, new float[] { 2, 2 });

            // コメント
            foreach (CGraphComment comment in _Comments)
            {
                // Only existing comments are recoloured. Comments added later pick up ScaleColor,
                // now black, through AddComment.
                comment.FontColor = _GraphCommon.ScaleColor;
            }
        }

        /// <summary>
        /// 描画するX軸とY軸を登録する。
        /// </summary>
        public void SetAxis(IAxisX x, IAxisY y1, IAxisY y2, IAxisY y3, IAxisY y4)
        {
            // _AxisY must already hold a collection, set through the AxisY property, because
            // SetAxisY indexes into it. This class never creates that collection itself.
            _AxisX = x;
            SetAxisY(EAxisYNum.Y1, y1);
            SetAxisY(EAxisYNum.Y2, y2);
            SetAxisY(EAxisYNum.Y3, y3);
            SetAxisY(EAxisYNum.Y4, y4);
        }

        /// <summary>
        /// 登録してある Y 軸を変更する。
        /// </summary>
        public void SetAxisY(EAxisYNum num, IAxisY y)
        {
            _AxisY[num] = y;

            // The axis receives the canvas's line option for its slot, so any option the axis
            // carried before is replaced.
            _AxisY[num].LineOption = _LineOption[num];

            // Digital 以外が含まれていたら
            if (y.AxisType != EAxisType.Y_None)
            {
                // Any axis type other than Y_None enables the anchor for this slot, and Y_None
                // disables it. GetAxisYNumList and the wave and scale drawing use the same Y_None
                // test.
                _Anchor[num].Enable = true;
                return;
            }

            _Anchor[num].Enable = false;
        }

        /// <summary>
        /// コメントを新設する
        /// </summary>
        /// <returns></returns>
        public CGraphComment AddComment()
        {
            CGraphComment comment = null;

            // The comment gets the canvas's comment plotter and the current ScaleColor. It is
            // appended last, so DrawCommentLayer draws it over every earlier comment.
            comment = new CGraphComment(CommentPlotter, GraphCommon.ScaleColor);
            _Comments.Add(comment);
            return comment;
        }

        /// <summary>
        /// 指定したコメントを削除する
        /// </summary>
        /// <param name="comment"></param>
        public void RemoveComment(CGraphComment comment)
        {
            // List.Remove drops only the first matching entry and does nothing if the comment is
            // not in the list. The comment layer keeps showing it until DrawCommentLayer runs
            // again.
            _Comments.Remove(comment);
        }

        /// <summary>
        /// 全てのコメントを削除する
        /// </summary>
        public void RemoveComment()
        {
            // Only the list is emptied. The comment layer bitmap keeps its pixels until it is
            // redrawn.
            _Comments.Clear();
        }

        /// <summary>
        /// 指定したカーソル位置の波形データを返す。
        /// カーソル周辺部の描画で使用する。
        /// </summary>
        /// <param name="type">A カーソルならば A を B カーソルならば B を</param>
        /// <returns>指定したカーソル位置の波形データ</returns>
        public IWaveData GetCursorWaveData(ECursorType type)
        {
            CABCursor cursor;

            // カーソルコレクションから指定されたカーソルを取得
            if (ECursorType.A == type)
            {
                // Any type other than A selects cursor B.
                cursor = _CursorA;
            }
            else
            {
                cursor = _CursorB;
            }

            // グラフ描画領域の画素位置から値を取り出し、波形データを検索
            double x = _AxisX.GetValue(_WavePlotter, cursor.X);
            // Only the first collection on the X axis is searched for the cursor data.
            List<IWaveData> list = _AxisX.GetAllWaveDataList(_AxisX.Collection[0]);
            // GetValue turns the cursor's pixel X into an axis value, and GetWaveData looks that
            // value up in the list built from the first X collection. When the lookup returns
            // null, the first entry of the list is returned instead. An empty list makes list[0]
            // throw, and DrawCursorLayer catches and logs that.
            IWaveData wd = _AxisX.GetWaveData(x, list);
            if (null == wd)
            {
                wd = list[0];
            }
            return wd;
        }

        /// <summary>
        /// ズームインする
        /// </summary>
        public void ZoomIn()
        {
            ///カーソル位置を取得して変更した位置を保存しておく
            _ZoomBack.Push(new CZoomBack(_AxisX.RangeMin, _AxisX.RangeMax, _CursorA.X, _CursorB.X));


            // The push above records the range and both cursor pixels before anything changes, so
            // a later ZoomOut can pop exactly this state back.
            double x;
            ///カーソルが指し示す波形データを取得
            List<IWaveData> list = _AxisX.GetAllWaveDataList(_AxisX.Collection[0]);
            IWaveData minWaveData = null;
            IWaveData maxWaveData = null;

            // Cursor A's sample becomes the lower end of the new range and cursor B's the upper
            // end. A missed lookup on either side falls back to the first sample in the list.
            x= _AxisX.GetValue(_WavePlotter, _CursorA.X);
            minWaveData = _AxisX.GetWaveData(x, list);
            if (null == minWaveData)
            {
                minWaveData = list[0];
            }
            x = _AxisX.GetValue(_WavePlotter, _CursorB.X);
            maxWaveData = _AxisX.GetWaveData(x, list);
            if (null == maxWaveData)
            {
                maxWaveData = list[0];
            }

            ///カーソルの表示絞り込み用の増減値を決める
            _ZoomMinMove = (WavePlotter.GridPosStart.X - _CursorA.X) / 5;
            // Both steps are one fifth of the distance from the cursor to the grid edge, so A
            // moves left and B moves right. With a grid from 140 to 660, A at 390 and B at 400, A
            // steps by (140 − 390) / 5 = −50 and B by (660 − 400) / 5 = 52.
            _ZoomMaxMove = (WavePlotter.GridPosEnd.X - _CursorB.X) / 5;
            ///絞り込み処理開始
            _AxisX.ZoomIn(minWaveData, maxWaveData);
        }

        /// <summary>
        /// ズームイン処理の途中
        /// </summary>
        public bool ZoomInProc()
        {
            // Each call moves each cursor one step outward while it is still inside the grid edge,
            // and returns true if either one moved. The caller keeps calling until it gets false.
            bool CursorMove = false;
            double x;
            List<IWaveData> list = _AxisX.GetAllWaveDataList(_AxisX.Collection[0]);
            IWaveData minWaveData = null;

            ///カーソルAを目的の位置まで動かす
            x = _AxisX.GetValue(_WavePlotter, _CursorA.X);
            minWaveData = _AxisX.GetWaveData(x, list);
            _AxisX.GetKeyDataMin(minWaveData);
            IWaveData maxWaveData = null;
            ///カーソルBを目的の位置まで動かす
            x = _AxisX.GetValue(_WavePlotter, _CursorB.X);
            maxWaveData = _AxisX.GetWaveData(x, list);
            _AxisX.GetKeyDataMax(maxWaveData);

            Point pt = new Point();
            pt = WavePlotter.GridPosStart;
            // The test is made before each step. With the numbers from ZoomIn, and if
            // MoveFromMouce places A where asked, A goes 390, 340, 290, 240, 190, 140 over five
            // calls, and the sixth call finds 140 not beyond the start and leaves A alone.
            if (pt.X < _CursorA.X)
            {
                // The new X is the current X plus the negative step computed in ZoomIn.
                _CursorA.MoveFromMouce(_CursorA.X + _ZoomMinMove);
                CursorMove = true;
            }
            pt = new Point();
            pt = WavePlotter.GridPosEnd;
            if (pt.X > _CursorB.X)
            {
                // B uses the positive step from ZoomIn and stops once it is no longer left of the
                // grid end.
                _CursorB.MoveFromMouce(_CursorB.X + _ZoomMaxMove);
                CursorMove = true;
            }
            ///falseを返すと移動終了
            return CursorMove;
        }

        ///ズーム時のカーソル1回あたりの移動量
        private float _ZoomMinMove = 0;
        private float _ZoomMaxMove = 0;
        /// <summary>
        /// ズームアウトする
        /// </summary>
        public void ZoomOut()
        {
            // With no saved zoom state, the range is widened instead of restored, and the cursors'
            // current values become the targets so that they stay on the same data.
            if (_ZoomBack.Count == 0)
            {
                double minRange; //最小値の仮
                double maxRange; //最大値の仮
                List<IWaveData> list = _AxisX.GetAllWaveDataList(_AxisX.Collection[0]);
                IWaveData minWaveData = null;
                double tempMinKeyData, tempMaxKeyData;
                double x;
                x = _AxisX.GetValue(_WavePlotter, _CursorA.X);
                minWaveData = _AxisX.GetWaveData(x, list);
                tempMinKeyData = _AxisX.GetKeyDataMin(minWaveData);

                x = _AxisX.GetValue(_WavePlotter, _CursorB.X);
                minWaveData = _AxisX.GetWaveData(x, list);
                // Both cursor keys are read with GetKeyDataMin.
                tempMaxKeyData = _AxisX.GetKeyDataMin(minWaveData);

                // 現在のサンプルレートの範囲を算出する
                double tempRange = Math.Abs(_AxisX.InputMin - _AxisX.InputMax);
                // A quarter of the whole input span is added on each side. With InputMin 0,
                // InputMax 100, RangeMin 10 and RangeMax 50, the quarter is 25 and minRange is
                // −15. That is below InputMin, so maxRange becomes 50 + 25 + 15 = 90, and minRange
                // is then raised to 0, giving 0 to 90. The width lost at the bottom moves to the
                // top.
                tempRange /= 4;
                minRange = _AxisX.RangeMin - tempRange;

                // グラフ描画領域に収まらなくもなるなら修正する。
                if (_AxisX.InputMin > minRange)
                {
                    maxRange = _AxisX.RangeMax + tempRange + Math.Abs(minRange - _AxisX.InputMin);
                }
                else
                {
                    maxRange = _AxisX.RangeMax + tempRange;
                }

                // 指定上限範囲をオーバーするなら修正する。
                minRange = Math.Max(_AxisX.InputMin, minRange);

                // ズームする
                _AxisX.SetRange(minRange, maxRange);

                float minPos, maxPos;
                // These conversions run after SetRange, so the pixel targets belong to the widened
                // range and each cursor will sit over the same key value as before.
                minPos = _WavePlotter.GetPointX(_AxisX.GetRatio(tempMinKeyData));
                maxPos = _WavePlotter.GetPointX(_AxisX.GetRatio(tempMaxKeyData));

                // This target is not pushed onto the stack. It is only used to drive ZoomOutProc.
                _CurrentZoomBack = new CZoomBack(_AxisX.RangeMin, _AxisX.RangeMax, minPos, maxPos);

            }
            else//_ZoomBack.Count!=0でズームアウト
            {
                // Popping restores the range and the cursor pixels that the matching ZoomIn saved,
                // so repeated ZoomOut calls undo zoom-ins in reverse order.
                _CurrentZoomBack = _ZoomBack.Pop();
                _AxisX.ZoomOut(_CurrentZoomBack.Min, _CurrentZoomBack.Max);

            }
            // The step is one fifth of the distance to the target position. ZoomOutProc then moves
            // the cursors and snaps them onto the target.
            _ZoomMinMove = (_CurrentZoomBack.PosA - _CursorA.X) / 5;
            _ZoomMaxMove = (_CurrentZoomBack.PosB - _CursorB.X) / 5;
        }

        /// <summary>
        /// ズームOut中
        /// </summary>
        public bool ZoomOutProc()
        {
            // Cursor A is stepped only when its target lies to its right, and B only when its
            // target lies to its left. In the other direction the cursor is put on its target at
            // once. With target 300, A at 200 and a step of 20, A goes 220, 240 and so on until
            // MoveFromMouce returns true, and then it is placed exactly on 300.
            bool CursorMove = false;
            float tempMove = 0;

            ///CursorAを動かす
            if (_CurrentZoomBack.PosA > _CursorA.X)
            {
                tempMove = _CursorA.X + _ZoomMinMove;
                if (_CurrentZoomBack.PosA < tempMove)           //移動分が目標位置を飛び越えた
                {
                    tempMove = _CurrentZoomBack.PosA;            //移動分を目標位置に合わせる
                }

                // A true result from MoveFromMouce ends this cursor's movement by moving it
                // straight onto the target. A false result keeps the return value true so that the
                // caller calls again.
                if (_CursorA.MoveFromMouce(tempMove))
                {
                    tempMove = _CurrentZoomBack.PosA;
                    _CursorA.MoveFromMouce(tempMove);          //目標位置に動かす

                }
                else
                {
                    CursorMove = true;
                }
            }
            else
            {
                _CursorA.MoveFromMouce(_CurrentZoomBack.PosA);
            }

            ///CursorBを動かす
            if (_CurrentZoomBack.PosB < _CursorB.X)
            {
                tempMove = _CursorB.X + _ZoomMaxMove;
                if (_CurrentZoomBack.PosB > tempMove)           //移動分が目標位置を飛び越えた
                {
                    tempMove = _CurrentZoomBack.PosB;            //移動分を目標位置に合わせる
                }

                if (_CursorB.MoveFromMouce(tempMove))
                {
                    tempMove = _CurrentZoomBack.PosB;
                    _CursorB.MoveFromMouce(tempMove);          //目標位置に動かす
                }
                else
                {
                    CursorMove = true;
                }

            }
            else
            {
                _CursorB.MoveFromMouce(_CurrentZoomBack.PosB);
            }

            // The result is true while either cursor is still being stepped, so the caller repeats
            // until both report true from MoveFromMouce or were placed directly.
            return CursorMove;
        }

        /// <summary>
        /// This drops every saved zoom state, so the next ZoomOut falls back to the widening
        /// calculation.
        /// </summary>
        public virtual void ClearCursorHistory()
        {
            // _CurrentZoomBack and the step sizes are left as they are.
            _ZoomBack.Clear();
        }

        #region 描画処理で使用するイベント
        #region 描画進捗ダイアログ通知
        /// <summary>グラフの描画進捗率に変更があったときに発生するイベントを追加/削除する</summary>
        public event DInitDrawProgress InitDrawProgress;

        /// <summary>進捗率の状態を初期化する</summary>
        /// <param name="min">進捗率の最小値</param>
        /// <param name="max">進捗率の最大値</param>
        /// <param name="value">進捗率の現在値</param>
        protected void OnInitDrawProgress(int min, int max, int value)
        {
            // With no subscriber nothing is reported. DrawWaveLayer raises these three events in
            // the order init, update for each drawn collection, then end.
            if (null != InitDrawProgress)
            {
                InitDrawProgress(min, max, value);
            }
        }

        /// <summary>グラフの描画進捗率に変更があったときに発生するイベントを追加/削除する</summary>
        public event DUpdateDrawProgress UpdateDrawProgress;

        /// <summary>進捗率の現在値を変更する</summary>
        /// <param name="value">進捗率の現在値</param>
        protected void OnUpdateDrawProgress(int value)
        {
            if (null != UpdateDrawProgress)
            {
                UpdateDrawProgress(value);
            }
        }

        /// <summary>グラフの描画進捗率に変更があったときに発生するイベントを追加/削除する</summary>
        public event DEndDrawProgress EndDrawProgress;

        /// <summary>進捗率を終了状態にする</summary>
        protected void OnEndDrawProgress()
        {
            if (null != EndDrawProgress)
            {
                EndDrawProgress();
            }
        }
        #endregion
        #endregion

        #region 描画処理
        /// <summary>
        /// カーソル領域の描画
        /// コメント編集中の描画を行わない。
        /// </summary>
        public void DrawCursorLayer(Graphics g, bool showValue, bool showMeas)
        {
            double gridStartValue, gridEndValue;
            string valueText;
            IWaveData target = null;
            double gridDiffValue;

            Font font = GetFont();

            try
            {
                // Both values are read before the visibility check, because the info block below
                // uses them even when the cursors are hidden.
                gridStartValue = _AxisX.GetValue(_WavePlotter, _CursorA.X);
                gridEndValue = _AxisX.GetValue(_WavePlotter, _CursorB.X);

                // With the cursors hidden, neither cursor line, its value nor the Diff text is
                // drawn, but the info block is still drawn.
                if (_CursorVisible)
                {
                    if (showValue)
                    {
                        // カーソルA
                        target = GetCursorWaveData(ECursorType.A);
                        // The text shows the key of the sample found under each cursor, through
                        // GetCursorWaveData, rather than the raw pixel value.
                        valueText = _AxisX.GetKeyDataString(target);
                        _CursorA.Draw(g, WavePlotter.GridPosEnd.Y, valueText);

                        // カーソルB
                        target = GetCursorWaveData(ECursorType.B);
                        valueText = _AxisX.GetKeyDataString(target);
                        _CursorB.Draw(g, WavePlotter.GridPosEnd.Y, valueText);
                    }
                    else
                    {
                        // Without showValue, the cursors are drawn down to the grid bottom with no
                        // value text.
                        _CursorA.Draw(g, WavePlotter.GridPosEnd.Y);
                        _CursorB.Draw(g, WavePlotter.GridPosEnd.Y);
                    }

                    // カーソルメジャーの表示
                    if (_CursorMeasVisible)
                    {
                        // The difference is shown as an absolute value, so it does not matter
                        // which cursor is on the left.
                        gridDiffValue = Math.Abs(gridEndValue - gridStartValue);

                        // With cursor A at 2.5 and cursor B at 1.0 on the axis, the text is Diff :
                        // followed by GetString of 1.5.
                        valueText = string.Format("Diff : {0}", _AxisX.GetString(gridDiffValue));
                        Size diffSize = TextRenderer.MeasureText(valueText, font);

                        // The text is centred on _CursorDiffPos.X using the width measured by
                        // TextRenderer.
                        PointF diffPos = new PointF(_CursorDiffPos.X - diffSize.Width / 2, _CursorDiffPos.Y);
                        g.DrawString(valueText, font, new SolidBrush(_GraphCommon.ScaleColor), diffPos);
                    }
                }

                // グラフ描画領域の情報を描画する。
                _GraphInfo.OutsideLineColor = _GraphCommon.GridOutsideColor;
                // Colours and axes are copied into _GraphInfo before every draw, so a GrayScale
                // call or a new SetAxis shows up without rebuilding it.
                _GraphInfo.FontColor = _GraphCommon.ScaleColor;
                _GraphInfo.AxisX = _AxisX;
                _GraphInfo.AxisY = _AxisY;
                // When the cursors are hidden, the info block is drawn without the measurement
                // part whatever CursorMeasVisible says.
                if (_CursorVisible)
                {
                    _GraphInfo.Update(gridStartValue, gridEndValue, _CursorMeasVisible, _SamplingMarkerVisible);
                    _GraphInfo.Draw(g, _GraphInfoPos, _GraphCommon.LineWidth, _CursorMeasVisible, _SamplingMarkerVisible);
                }
                else
                {
                    _GraphInfo.Update(gridStartValue, gridEndValue, false, _SamplingMarkerVisible);
                    _GraphInfo.Draw(g, _GraphInfoPos, _GraphCommon.LineWidth, false, _SamplingMarkerVisible);
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the layer can be left with the cursors drawn
                // and the info block missing.
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// カーソル領域の描画
        /// コメント編集中の描画を行わない。
        /// </summary>
        public void DrawCursorLayer(bool showValue, bool showMeas)
        {
            try
            {
                // Clearing to BackColor and then making BackColor transparent turns every pixel
                // not drawn on into a see-through pixel for Paint. Anything drawn in exactly
                // BackColor becomes see-through too.
                _CursorLayer.Clear(_GraphCommon.BackColor);
                DrawCursorLayer(_CursorLayer, showValue, showMeas);
                _CursorLayerBmp.MakeTransparent(_GraphCommon.BackColor);

                // Later draws go through the Graphics stored here, not the one that was just
                // disposed.
                _CursorLayer.Dispose();
                _CursorLayer = Graphics.FromImage(_CursorLayerBmp);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// コメント編集中かどうか判断し、
        /// コメント領域を指定した描画レイヤーに描画する。
        /// </summary>
        public void DrawCommentLayer(Graphics g, CGraphComment activeComment)
        {
            try
            {
                // The comment passed as activeComment is left out here. DrawStrongLayer can draw
                // it on the highlight layer above.
                foreach (CGraphComment comment in _Comments)
                {
                    // コメント編集中のオブジェクトは描画しない
                    if (activeComment != comment)
                    {
                        comment.Draw(g);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// コメント編集中かどうか判断し、
        /// コメント領域を指定した描画レイヤーに描画する。
        /// </summary>
        public void DrawCommentLayer(CGraphComment activeComment)
        {
            try
            {
                // This is the same clear, draw, make transparent and recreate sequence as the
                // cursor layer, applied to the comment bitmap.
                _CommentLayer.Clear(_GraphCommon.BackColor);
                DrawCommentLayer(_CommentLayer, activeComment);
                _CommentLayerBmp.MakeTransparent(_GraphCommon.BackColor);

                _CommentLayer.Dispose();
                _CommentLayer = Graphics.FromImage(_CommentLayerBmp);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// アンカー編集中かどうか判断し、
        /// アンカー領域を指定した描画レイヤーに描画する。
        /// </summary>
        public void DrawAnchorLayer(Graphics g, CAnchor active)
        {
            IAxisY axisY;
            CAnchor anchor;
            bool brightColor;

            // The axis scales and labels are drawn on the anchor layer before the try block, so
            // they appear even when AnchorVisible is false. An exception from them reaches the
            // caller, and DrawAnchorLayer(CAnchor) catches and logs it.
            List<IAxisY> axisYlist = new List<IAxisY>();
            foreach (IAxisY tmp in _AxisY.Values)
            {
                axisYlist.Add(tmp);
            }
            DrawScale(g, _AxisX, axisYlist);
            List<EAxisYNum> list;

            try
            {
                if (_AnchorVisible)
                {
                    list = GetAxisYNumList();

                    // Anchors are drawn in reverse, so the first non-digital axis ends up on top.
                    // The brightness alternates by position in the non-digital list, not by axis
                    // number.
                    for (int index = list.Count - 1; 0 <= index; index--)
                    {
                        axisY = _AxisY[list[index]];
                        anchor = _Anchor[list[index]];

                        // コメント編集中のオブジェクトは描画しない
                        if (active != anchor)
                        {
                            // With non-digital axes [Y1, Y3, Y4], Y4 at index 2 is drawn first and
                            // not bright, Y3 at index 1 is bright, and Y1 at index 0 is drawn last
                            // and not bright.
                            brightColor = 1 == (index % 2);
                            anchor.Draw(g, _WavePlotter, axisY, _GraphCommon, brightColor);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 現在のアンカー情報を元に、
        /// アンカー領域を指定した描画レイヤーに描画する。
        /// </summary>
        public void DrawAnchorLayer(CAnchor active)
        {
            try
            {
                // Same layer sequence as the cursor and comment layers. The scales drawn inside
                // also become partly transparent wherever they use BackColor.
                _AnchorLayer.Clear(_GraphCommon.BackColor);
                DrawAnchorLayer(_AnchorLayer, active);
                _AnchorLayerBmp.MakeTransparent(_GraphCommon.BackColor);

                _AnchorLayer.Dispose();
                _AnchorLayer = Graphics.FromImage(_AnchorLayerBmp);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 前面に表示する描画対象を描画する
        /// </summary>
        public void DrawStrongLayer(Graphics g, CAnchor anchor, CGraphComment comment, CMousePickResult wave)
        {

            try
            {
                // Only one item is highlighted per call, tested in the order anchor, comment,
                // wave. With all three null the layer is left cleared.
                if (anchor != null)
                {
                    List<EAxisYNum> list = GetAxisYNumList();
                    // The brightness uses the same index rule as DrawAnchorLayer, so the
                    // highlighted anchor keeps its colour. For an anchor whose axis is Y_None,
                    // IndexOf gives −1, and −1 % 2 is −1 in C#, so it is drawn not bright.
                    int index = list.IndexOf(anchor.Num);
                    bool brightColor = 1 == (index % 2);
                    anchor.Draw(g, _WavePlotter, _AxisY[anchor.Num], _GraphCommon, brightColor);
                }
                else if (comment != null)
                {
                    comment.Draw(g);
                }
                else if (wave != null)
                {
                    // The picked axis is given the plotter and the current marker setting before
                    // drawing. These are the same assignments that the wave drawing makes.
                    wave.Param.Y.Plotter = _WavePlotter;
                    wave.Param.Y.LineOption.EnableSamplingMarker = _SamplingMarkerVisible;
                    wave.Param.Y.DrawStrong(g, wave);
                }
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 前面に表示する描画対象を描画する
        /// </summary>
        public void DrawStrongLayer(CAnchor anchor, CGraphComment comment, CMousePickResult wave)
        {
            try
            {
                // Same layer sequence, so the highlight layer is fully transparent apart from the
                // single item drawn.
                _StrongLayer.Clear(_GraphCommon.BackColor);
                DrawStrongLayer(_StrongLayer, anchor, comment, wave);
                _StrongLayerBmp.MakeTransparent(_GraphCommon.BackColor);

                _StrongLayer.Dispose();
                _StrongLayer = Graphics.FromImage(_StrongLayerBmp);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 波形コレクションを最後尾から取り出して、
        /// 波形領域を指定した描画レイヤーに描画する。
        /// </summary>
        public void DrawWaveLayer(Graphics g)
        {
            // 描画進捗ダイアログを表示
            int now = 0, max = 0;
            // The progress total counts the collections on non-digital axes only, so it matches
            // the number of progress updates. Y1 with 3 collections, Y2 of type Y_None and Y3 with
            // 2 give a maximum of 5.
            foreach (EAxisYNum key in _AxisY.Keys)
            {
                if (_AxisY[key].AxisType != EAxisType.Y_None)
                {
                    max += _AxisY[key].Collection.Count;
                }
            }
            OnInitDrawProgress(0, max, 0);

            foreach (EAxisYNum key in _AxisY.Keys)
            {
                // With a target Graphics, every axis is drawn onto it without clearing. With null,
                // each axis is drawn into its own wave bitmap, which is cleared and made
                // transparent first.
                if (null != g)
                {
                    DrawWaveLayer(g, key, ref now);
                }
                else
                {
                    DrawWaveLayer(key, ref now);
                }
            }
            // 描画進捗ダイアログを終了させる
            OnEndDrawProgress();
        }

        /// <summary>
        /// 波形コレクションを最後尾から取り出して、
        /// 波形領域を指定した描画レイヤーに描画する。
        /// </summary>
        public void DrawWaveLayer()
        {
            // Passing null selects the per-axis wave bitmaps, so Paint can stack them over the
            // grid.
            DrawWaveLayer(null);
        }

        /// <summary>
        /// 波形コレクションを最後尾から取り出して、
        /// 波形領域を指定した描画レイヤーに描画する。
        /// </summary>
        public void DrawWaveLayer(EAxisYNum num)
        {
            // 描画進捗ダイアログを表示
            int now = 0, max = 0;
            // A Y_None axis gives a maximum of 0. Its pick cells are still cleared when it is
            // drawn.
            if (_AxisY[num].AxisType != EAxisType.Y_None)
            {
                max = _AxisY[num].Collection.Count;
            }
            OnInitDrawProgress(0, max, 0);

            DrawWaveLayer(num, ref now);

            // 描画進捗ダイアログを終了させる
            OnEndDrawProgress();
        }

        #region 波形描画プライベート処理
        /// <summary>
        /// 波形コレクションから一つだけ取り出して、
        /// 波形領域を指定した描画レイヤーに描画する。
        /// </summary>
        /// <param name="g">描画対象の描画レイヤー</param>
        /// <param name="num">波形描画系統</param>
        /// <param name="now">現在の描画コレクションインデックス</param>
        private void DrawWaveLayer(Graphics g, EAxisYNum num, ref int now)
        {
            try
            {
                // The ref counter carries the running progress across axes, so a multi-axis redraw
                // reports one climbing count instead of restarting at each axis.
                IAxisY y = _AxisY[num];
                CMousePickCellCollection pc = _MousePickCellCollection[num];
                // Pick cells are cleared even for digital axes, so they never stay hittable after
                // redraw.
                pc.Clear();

                if (y.AxisType != EAxisType.Y_None)
                {
                    // 各波形に、波形を描画する為のプロッタークラスを関連付ける
                    y.Plotter = _WavePlotter;
                    // The plotter and marker flag are set on the axis before each draw, so an axis
                    // registered after the last draw still uses the current layout and setting.
                    y.LineOption.EnableSamplingMarker = _SamplingMarkerVisible;

                    List<CMousePickParam> ps;
                    foreach (IWaveDataCollection tmp in y.Collection)
                    {
                        // 波形を描画する
                        ps = y.Draw(g, _AxisX, tmp);
                        // Pick parameters are collected for every drawn collection, which builds
                        // the hit test data used by SelectionWave.
                        if (0 < ps.Count)
                        {
                            foreach (CMousePickParam p in ps)
                            {
                                pc.Add(p);
                            }
                        }

                        // 進捗率を上げる
                        now = now + 1;

                        // 描画進捗ダイアログを更新
                        OnUpdateDrawProgress(now);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 波形コレクションから一つだけ取り出して、
        /// 波形領域を指定した描画レイヤーに描画する。
        /// </summary>
        /// <param name="num">波形描画系統</param>
        /// <param name="now">現在の描画コレクションインデックス</param>
        private void DrawWaveLayer(EAxisYNum num, ref int now)
        {
            // After MakeTransparent the per-axis Graphics is recreated and stored back into the
            // dictionary.
            try
            {
                Graphics g = _WaveLayer[num];
                Bitmap bmp = _WaveLayerBmp[num];

                g.Clear(_GraphCommon.BackColor);
                DrawWaveLayer(g, num, ref now);
                // MakeTransparent acts on this axis's bitmap only, so the other axes keep their
                // own drawn pixels.
                bmp.MakeTransparent(_GraphCommon.BackColor);

                g.Dispose();
                _WaveLayer[num] = Graphics.FromImage(_WaveLayerBmp[num]);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// グリッド領域を指定した描画レイヤーに描画する
        /// </summary>
        public void DrawGridLayer(Graphics g)
        {
            try
            {
                // 全体領域内の背景色を塗る
                g.FillRectangle(new SolidBrush(_GraphCommon.BackColor), 0, 0, _AllAreaSize.Width, _AllAreaSize.Height);

                // Drawing order gives background fill, outer frame, dashed inner lines, the
                // sampling dot frame, and then the X axis's own sampling dots on top. This layer
                // is never made transparent, so it stays opaque at the back of Paint.
                DrawGridOutside(g);
                DrawGridInside(g, _GraphCommon.SplitX, _GraphCommon.SplitY);
                DrawSamplingDotArea(g);
                _AxisX.DrawSamplingDot(g, _WavePlotter, _GraphCommon.GridOutsideColor);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }

        /// <summary>
        /// グリッド領域を指定した描画レイヤーに描画する
        /// </summary>
        public void DrawGridLayer()
        {
            // Unlike the other layer overloads, this one does not clear or recreate the Graphics.
            // The full-area fill in DrawGridLayer(Graphics) covers the old content.
            DrawGridLayer(_GridLayer);
        }

        /// <summary>
        /// The message is centred on the grid layer's size and is measured with _GridLayer,
        /// whatever target g is.
        /// </summary>
        public void Clear(Graphics g, string message)
        {
            Font font = GetFont();
            SizeF strSize = _GridLayer.MeasureString(message, font);

            // On an 800 by 600 layer with text 120 wide and 14 high, the text starts at (340,
            // 293).
            float x = _GridLayerBmp.Width / 2 - (strSize.Width / 2);
            float y = _GridLayerBmp.Height / 2 - (strSize.Height / 2);

            g.Clear(_GraphCommon.BackColor);

            g.DrawString(message, font, new SolidBrush(_GraphCommon.ScaleColor), x, y);
        }

        /// <summary>
        /// This rebuilds every layer and removes all comments, which blanks everything except the
        /// centred message on the grid layer.
        /// </summary>
        public void Clear(string message)
        {
            try
            {
                // Rebuilding at the current size replaces every layer with a new blank bitmap.
                // Cursors and anchors keep their state, and only the comments are dropped.
                ResizeLayer(_AllAreaSize);
                _Comments.Clear();
                Clear(_GridLayer, message);
            }
            catch (Exception ex)
            {
                Program.Logger.Error(ex);
            }
        }
        #endregion

        #region 選択処理
        /// <summary>
        /// 指定した座標からカーソルを選択する
        /// </summary>
        /// <param name="pos">画素位置</param>
        /// <returns>カーソル情報取得設定クラス</returns>
        public CABCursor SelectionCursor(Point pos)
        {
            CABCursor target = null;

            // Hidden cursors are never selectable. A takes priority over B when both are hit.
            if (_CursorVisible)
            {
                // Only pos.X is passed, so a click at any height on the cursor's column can select
                // it.
                if (_CursorA.IsInner(pos.X))
                {
                    target = _CursorA;
                }
                else if (_CursorB.IsInner(pos.X))
                {
                    target = _CursorB;
                }
            }

            return target;
        }

        /// <summary>
        /// 指定した座標からアンカーを選択する
        /// </summary>
        /// <param name="pos">画素位置</param>
        /// <returns>アンカー描画クラス</returns>
        public CAnchor SelectionAnchor(Point pos)
        {
            CAnchor target = null;

            // The first hit in Y1 to Y4 order wins. Anchors are tested even when AnchorVisible is
            // false or the anchor is disabled, unless IsInner checks that.
            foreach (CAnchor anchor in _Anchor.Values)
            {
                if (anchor.IsInner(pos))
                {
                    target = anchor;
                    break;
                }
            }

            return target;
        }

        /// <summary>
        /// 指定した座標から添付コメントを参照する
        /// </summary>
        /// <param name="pos">画素位置</param>
        /// <returns>添付コメント情報取得設定クラス</returns>
        public CGraphComment SelectionComment(Point pos)
        {
            CGraphComment target = null;

            // The first comment in list order wins, which is the oldest added, even though later
            // comments are drawn on top.
            foreach (CGraphComment comment in _Comments)
            {
                if (comment.IsInner(pos))
                {
                    target = comment;
                    break;
                }
            }

            return target;
        }

        /// <summary>
        /// 指定した座標から波形を参照する
        /// </summary>
        /// <param name="pos">画素位置</param>
        /// <returns>波形判定クラス</returns>
        public CMousePickResult SelectionWave(Point pos)
        {

            CMousePickResult target = null;

            // Axes are searched in Y1 to Y4 order and the first hit is returned. It returns null
            // when nothing is hit.
            foreach (EAxisYNum key in _MousePickCellCollection.Keys)
            {
                // Picking uses the cells filled by the last DrawWaveLayer. Each redraw clears them
                // and ResizeLayer repositions them.
                target = _MousePickCellCollection[key].Picking(pos);
                if (null != target)
                {
                    break;
                }
            }

            return target;
        }
        #endregion

        /// <summary>
        /// クローンを生成する
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // The settings are cloned first and handed to the new canvas, so GrayScale on one
            // canvas does not recolour the other. The cursors are cloned and passed in, so the
            // constructor's Resize keeps their positions instead of creating defaults.
            CGraphCommon graphCommon = (CGraphCommon)_GraphCommon.Clone();
            CCanvas canvas = new CCanvas(_AllAreaSize,
                                             graphCommon,
                                             _CursorVisible,
                                             (CABCursor)CursorA.Clone(),
                                             (CABCursor)CursorB.Clone());
            // The flags are copied after construction, because the constructor only takes the
            // cursor flag.
            canvas.SamplingMarkerVisible = SamplingMarkerVisible;
            canvas.CursorMeasVisible = CursorMeasVisible;
            canvas.AnchorVisible = AnchorVisible;

            // The axes are assigned through the properties rather than SetAxis. The clones keep
            // the line options they were cloned with, and the new canvas's anchors are not enabled
            // or disabled from the axis types.
            canvas.AxisX = (IAxisX)_AxisX.Clone();
            canvas.AxisY = new CAxisYCollection(
                                (IAxisY)_AxisY[EAxisYNum.Y1].Clone(),
                                (IAxisY)_AxisY[EAxisYNum.Y2].Clone(),
                                (IAxisY)_AxisY[EAxisYNum.Y3].Clone(),
                                (IAxisY)_AxisY[EAxisYNum.Y4].Clone());

            // クラスは設定情報を保持できない仕様の為接続しなおし
            foreach (IAxisY a in canvas.AxisY.Values)
            {
                a.SetSettings(canvas.GraphCommon);
            }

            CGraphComment comment;
            foreach (var elem in _Comments)
            {
                comment = (CGraphComment)elem.Clone();
                // Comments are rebound to the new canvas's plotter, and their colour is reset from
                // the cloned settings.
                comment.ChangeCommentPlotter(canvas.CommentPlotter);
                comment.FontColor = canvas.GraphCommon.ScaleColor;
                canvas._Comments.Add(comment);
            }

            return canvas;
        }

        #region 描画のプライベート処理
        /// <summary>
        /// グラフ領域の描画
        /// ・外枠
        /// </summary>
        /// <param name="g">描画領域</param>
        private void DrawGridOutside(Graphics g)
        {
            Pen pen = new Pen(_GraphCommon.GridOutsideColor, 1f);
            // 四角を描画する
            PointF start, end;
            float beginX, finishX;
            float beginY, finishY;
            // The frame runs from GridPosStart at the top left to GridPosEnd at the bottom right.
            // The two horizontal lines are drawn first, then the two vertical ones.
            beginX = (float)WavePlotter.GridPosStart.X;
            finishX = (float)WavePlotter.GridPosEnd.X;
            beginY = (float)WavePlotter.GridPosStart.Y;
            finishY = (float)WavePlotter.GridPosEnd.Y;

            /// 横線
            start = new PointF(beginX, beginY);
            end = new PointF(finishX, beginY);
            g.DrawLine(pen, start, end);

            start = new PointF(beginX, finishY);
            end = new PointF(finishX, finishY);
            g.DrawLine(pen, start, end);

            // 縦線
            start = new PointF(beginX, beginY);
            end = new PointF(beginX, finishY);
            g.DrawLine(pen, start, end);

            start = new PointF(finishX, beginY);
            end = new PointF(finishX, finishY);
            g.DrawLine(pen, start, end);
        }

        /// <summary>
        /// グラフ領域の描画
        /// 目盛り間隔線（内側）
        /// </summary>
        /// <param name="g">描画領域</param>
        /// <param name="splitX">X軸の目盛り間隔</param>
        /// <param name="splitY">Y軸の目盛り間隔</param>
        private void DrawGridInside(Graphics g, int splitX, int splitY)
        {
            Pen pen;
            PointF start, end;
            float begin, step;

            // 破線設定
            pen = new Pen(_GraphCommon.GridInsideColor, GridInsidePenWidth);
            // A custom dash of 1 on and 5 off, with a pen width of 1, gives one-pixel dots six
            // pixels apart.
            pen.DashStyle = DashStyle.Custom;
            pen.DashPattern = new[] { 1f, 5f };


            begin = WavePlotter.GridPosStart.X;
            // Inner lines skip both edges. splitX of 4 over a width of 520 draws 3 lines at steps
            // of 130. A split of 0 or 1 draws nothing.
            step = (float)WavePlotter.GridAreaSize.Width / splitX;

            // 縦線（ループは、描画領域末端を描画しない為）
            while (1 < splitX--)
            {
                begin += step;
                start = new PointF(begin, WavePlotter.GridPosStart.Y);
                end = new PointF(begin, WavePlotter.GridPosEnd.Y);
                g.DrawLine(pen, start, end);
            }

            // 横線（ループは、描画領域末端を描画しない為）
            begin = WavePlotter.GridPosStart.Y;
            // A height of 400 with splitY 5 gives a step of 80 and four lines at 80, 160, 240 and
            // 320 below the grid top.
            step = (float)WavePlotter.GridAreaSize.Height / splitY;
            while (1 < splitY--)
            {
                begin += step;
                start = new PointF(WavePlotter.GridPosStart.X, begin);
                end = new PointF(WavePlotter.GridPosEnd.X, begin);
                g.DrawLine(pen, start, end);
            }
        }

        /// <summary>
        /// グラフ領域の描画
        /// ・サンプリングドット枠
        /// </summary>
        /// <param name="g">描画領域</param>
        private void DrawSamplingDotArea(Graphics g)
        {
            // Draws a bracket at each end of the sampling dot area: a vertical line with 5-pixel
            // ticks at top and bottom that point inward.
            Pen outside = new Pen(_GraphCommon.GridOutsideColor, 1f);

            PointF start;
            PointF end;

            // 左側縦線
            start = new PointF(WavePlotter.SamplingDotPosStart.X, WavePlotter.SamplingDotPosStart.Y);
            end = new PointF(WavePlotter.SamplingDotPosStart.X, WavePlotter.SamplingDotPosEnd.Y);
            g.DrawLine(outside, start, end);

            // 左側横線（上）
            start = new PointF(WavePlotter.SamplingDotPosStart.X, WavePlotter.SamplingDotPosStart.Y);
            end = new PointF(WavePlotter.SamplingDotPosStart.X + 5, WavePlotter.SamplingDotPosStart.Y);
            g.DrawLine(outside, start, end);

            // 左側横線（下）
            start = new PointF(WavePlotter.SamplingDotPosStart.X, WavePlotter.SamplingDotPosEnd.Y);
            end = new PointF(WavePlotter.SamplingDotPosStart.X + 5, WavePlotter.SamplingDotPosEnd.Y);
            g.DrawLine(outside, start, end);

            // 右側縦線
            start = new PointF(WavePlotter.SamplingDotPosEnd.X, WavePlotter.SamplingDotPosStart.Y);
            end = new PointF(WavePlotter.SamplingDotPosEnd.X, WavePlotter.SamplingDotPosEnd.Y);
            g.DrawLine(outside, start, end);

            // 右側横線（上）
            start = new PointF(WavePlotter.SamplingDotPosEnd.X, WavePlotter.SamplingDotPosStart.Y);
            end = new PointF(WavePlotter.SamplingDotPosEnd.X - 5, WavePlotter.SamplingDotPosStart.Y);
            g.DrawLine(outside, start, end);

            // 右側横線（下）
            start = new PointF(WavePlotter.SamplingDotPosEnd.X, WavePlotter.SamplingDotPosEnd.Y);
            end = new PointF(WavePlotter.SamplingDotPosEnd.X - 5, WavePlotter.SamplingDotPosEnd.Y);
            g.DrawLine(outside, start, end);
        }

        /// <summary>
        /// グラフ領域の描画
        /// ・X軸の取得設定用クラス
        /// ・Y軸の取得設定用クラスの配列
        /// </summary>
        /// <param name="g">描画領域</param>
        /// <param name="x">X軸の設定情報</param>
        /// <param name="axis">Y軸の設定情報</param>
        private void DrawScale(Graphics g, IAxisX x, List<IAxisY> axis)
        {
            // X軸メジャーの描画
            DrawScaleX(g, _GraphCommon.SplitX, x);

            // y軸メジャーの描画
            DrawScaleY(g, _GraphCommon.SplitY, axis);
        }

        /// <summary>
        /// グラフ領域の描画
        /// ・Y軸の取得設定用クラスの配列
        /// </summary>
        private void DrawScaleY(Graphics g, int splitY, List<IAxisY> axis)
        {
            int pos;
            int index = 0;

            // The position depends on the order among non-digital axes, not on the axis number.
            // The first goes left at the grid start, the second right at the grid end, the third
            // left halfway to the area's left edge, and the fourth right halfway to its right
            // edge. Width 800 with a grid from 140 to 660 gives 140, 660, 70 and 730.
            foreach (IAxisY axisY in axis)
            {
                if (axisY.AxisType != EAxisType.Y_None)
                {
                    switch (index)
                    {
                        case 0:
                            pos = WavePlotter.GridPosStart.X;
                            DrawScaleYLeft(g, splitY, axisY, pos);
                            break;
                        case 1:
                            pos = WavePlotter.GridPosEnd.X;
                            DrawScaleYRight(g, splitY, axisY, pos);
                            break;
                        case 2:
                            pos = WavePlotter.GridPosStart.X / 2;
                            DrawScaleYLeft(g, splitY, axisY, pos);
                            break;
                        case 3:
                            pos = WavePlotter.GridPosEnd.X + ((_AllAreaSize.Width - WavePlotter.GridPosEnd.X) / 2);
                            DrawScaleYRight(g, splitY, axisY, pos);
                            break;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// グラフ領域の描画
        /// ・Y軸の取得設定用クラスの配列
        /// </summary>
        private void DrawScaleYLeft(Graphics g, int splitY, IAxisY axis, int RangePos)
        {
            Pen outside = new Pen(_GraphCommon.GridOutsideColor, 1f);
            PointF start, end;
            SizeF text;
            Font font = GetFont();
            Brush brush = new SolidBrush(_GraphCommon.ScaleColor);
            if (axis.AxisType == EAxisType.Y_None)
            {
                return;
            }
            string[] measure = axis.GetMeasureList();

            int index;
            float beginY, stepY;

            ///[縦軸線の取得]
            beginY = WavePlotter.GridPosStart.Y;
            //描画位置決め用の左右端縦線
            start = new PointF(RangePos,
                                    WavePlotter.GridPosStart.Y);
            end = new PointF(RangePos,
                                  WavePlotter.GridPosEnd.Y);

            g.DrawLine(outside, start, end);

            // The loop draws splitY ticks starting at the grid top, and the bottom tick is drawn
            // separately after it. With a height of 400 and splitY 4, ticks fall at 0, 100, 200
            // and 300, then at the bottom.
            int count = splitY;

            stepY = (float)WavePlotter.GridAreaSize.Height / splitY;
            // 目盛線
            while (0 < count--)
            {
                end = new PointF(RangePos - 5, beginY);
                start = new PointF(RangePos, beginY);
                g.DrawLine(outside, start, end);

                beginY += stepY;
            }

            beginY = WavePlotter.GridPosEnd.Y;
            start = new PointF(RangePos, beginY);
            end = new PointF(RangePos - 5, beginY);

            g.DrawLine(outside, start, end);

            beginY = WavePlotter.GridPosStart.Y;
            stepY = (float)WavePlotter.GridAreaSize.Height / splitY;

            //軸以外のラベル
            start = new PointF(RangePos, beginY);
            // The unit caption is right-aligned 5 pixels left of the axis line and placed its own
            // height plus 20 pixels above the grid top.
            text = g.MeasureString(axis.UnitCaption, font);
            start.X -= text.Width + 5;
            start.Y -= text.Height + 20;
            g.DrawString(axis.UnitCaption, font, brush, start);

            // テキスト
            start = new PointF(RangePos, beginY);
            start.X -= 5;
            start.Y -= 8;
            // GetMeasureList must return at least splitY + 1 strings: index 0 at the top down to
            // index splitY at the bottom. Each label is moved left by its own width, so its right
            // edge stays 5 pixels from the axis, and it is raised 8 pixels from its tick.
            for (index = 0; index < splitY; index++)
            {
                text = g.MeasureString(measure[index], font);
                start.X -= text.Width;
                g.DrawString(measure[index], font, brush, start);
                start.X += text.Width;
                start.Y += stepY;
            }

            // After the loop, index equals splitY, so this draws the bottom label.
            text = g.MeasureString(measure[index], font);
            start.X -= text.Width;
            g.DrawString(measure[index], font, brush, start);
            start.X += text.Width;
        }

        /// <summary>
        /// グラフ領域の描画
        /// ・Y軸の取得設定用クラスの配列
        /// </summary>
        private void DrawScaleYRight(Graphics g, int splitY, IAxisY axis, int RangePos)
        {
            Pen outside = new Pen(_GraphCommon.GridOutsideColor, 1f);
            PointF start, end;
            SizeF text;
            Font font = GetFont();
            Brush brush = new SolidBrush(_GraphCommon.ScaleColor);
            if (axis.AxisType == EAxisType.Y_None)
            {
                return;
            }
            string[] measure = axis.GetMeasureList();

            int index;
            float beginY, stepY = (float)WavePlotter.GridAreaSize.Height / splitY;

            ///[縦軸線の取得]
            beginY = WavePlotter.GridPosStart.Y;
            //描画位置決め用の左右端縦線
            start = new PointF(RangePos,
                                    WavePlotter.GridPosStart.Y);
            end = new PointF(RangePos,
                                  WavePlotter.GridPosEnd.Y);

            g.DrawLine(outside, start, end);

            // Same tick layout as the left scale, but the ticks point 5 pixels to the right.
            for (int count = splitY; 0 < count; count--)
            {
                start = new PointF(RangePos, beginY);
                end = new PointF(RangePos + 5, beginY);
                g.DrawLine(outside, start, end);

                beginY += stepY;
            }

            beginY = WavePlotter.GridPosEnd.Y;
            start = new PointF(RangePos, beginY);
            end = new PointF(RangePos + 5, beginY);

            g.DrawLine(outside, start, end);

            beginY = WavePlotter.GridPosStart.Y;
            //軸以外のラベル
            start = new PointF(RangePos, beginY);
            text = g.MeasureString(axis.UnitCaption, font);
            start.X += 5;
            start.Y -= text.Height + 20;
            g.DrawString(axis.UnitCaption, font, brush, start);

            // テキスト
            start = new PointF(RangePos, beginY);
            start.X += 5;
            start.Y -= 8;
            // Labels here are left-aligned 5 pixels right of the axis, so they need no measuring.
            // The same splitY + 1 strings are required.
            for (index = 0; index < splitY; index++)
            {
                g.DrawString(measure[index], font, brush, start);
                start.Y += stepY;
            }

            g.DrawString(measure[index], font, brush, start);
        }

        /// <summary>
        /// グラフ領域の描画
        /// ・X軸の取得設定用クラス
        /// </summary>
        /// <param name="g">描画領域</param>
        /// <param name="splitX">X軸の目盛り間隔</param>
        /// <param name="axis">X軸の設定情報</param>
        private void DrawScaleX(Graphics g, int splitX, IAxisX axis)
        {
            Pen outside = new Pen(_GraphCommon.GridOutsideColor, 1f);
            PointF start, end;
            Font font = GetFont();
            Brush brush = new SolidBrush(_GraphCommon.ScaleColor);

            // An X axis whose AxisType is Y_None gets no scale.
            if (axis.AxisType == EAxisType.Y_None)
            {
                return;
            }

            // decimal is used when stepping the label values so that adding offsetX repeatedly
            // does not drift. For example, a range of 0 to 1 with splitX of 10 gives labels that
            // are exactly 0.1 apart.
            decimal beginX, offsetX;
            float stepX, posX, posY;
            int index;
            SizeF size;

            stepX = (float)WavePlotter.GridAreaSize.Width / splitX;
            // Each label step is the axis range divided by splitX. With splitX 0 the decimal
            // division throws, and a caller further up logs it.
            offsetX = (decimal)axis.GetRange() / splitX;

            ///[横軸線の取得]
            posX = WavePlotter.GridPosStart.X;
            posY = WavePlotter.GridPosEnd.Y;

            //描画位置決め用の上下横線
            start = new PointF(posX, posY);
            end = new PointF(posX + WavePlotter.GridAreaSize.Width, posY);
            g.DrawLine(outside, start, end);

            //上線の目盛線
            for (index = splitX; 0 <= index; index--)
            {
                // The loop runs splitX + 1 times, so both ends get a 5-pixel tick below the bottom
                // line. A width of 520 from 140 with splitX 4 gives ticks at 140, 270, 400, 530
                // and 660.
                start = new PointF(posX, posY + 5);
                end = new PointF(posX, posY);
                g.DrawLine(outside, start, end);
                posX += stepX;
            }

            // テキスト
            posX = WavePlotter.GridPosStart.X;
            start = new PointF(posX, posY);
            start.Y += 10;

            beginX = (decimal)axis.RangeMin;
            // Each label is centred on its tick, 10 pixels below the grid bottom. Its half width
            // is subtracted before drawing and added back, so the tick stepping is not disturbed.
            for (index = 0; index < splitX; index++)
            {
                size = g.MeasureString(axis.GetString((double)beginX), font);
                start.X -= size.Width / 2;
                g.DrawString(axis.GetString((double)beginX), font, brush, start);
                start.X += size.Width / 2;

                start.X += stepX;
                beginX += offsetX;
            }

            // The last label uses RangeMax directly instead of the accumulated sum.
            beginX = (decimal)axis.RangeMax;
            size = g.MeasureString(axis.GetString((double)beginX), font);
            start.X -= size.Width / 2;
            g.DrawString(axis.GetString((double)beginX), font, brush, start);
            start.X += size.Width / 2;

            // 軸の値
            posX = _AllAreaSize.Width - WavePlotter.GridAreaSize.Width;
            posX /= 2;
            posX += WavePlotter.GridAreaSize.Width / 2;
            start = new PointF(posX, posY);
            start.X -= 10;
            start.Y += 30;
            g.DrawString(axis.UnitCaption, font, brush, start);
        }
        #endregion

        /// <summary>
        /// Yの列挙型情報を返す
        /// </summary>
        /// <returns></returns>
        private List<EAxisYNum> GetAxisYNumList()
        {
            // Returns the non-digital axis numbers in key order. DrawAnchorLayer and
            // DrawStrongLayer both index into this list, so the anchor stacking and brightness
            // agree between the two layers.
            List<EAxisYNum> list = new List<EAxisYNum>();

            foreach (EAxisYNum num in _AxisY.Keys)
            {
                if (EAxisType.Y_None != _AxisY[num].AxisType)
                {
                    list.Add(num);
                }
            }
            return list;
        }
    }
}
