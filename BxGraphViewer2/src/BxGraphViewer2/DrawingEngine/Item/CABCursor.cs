/*
 * Represents one of the two A/B cursors drawn as vertical lines over the voltage area. Each cursor
 * keeps its X position clamped between Min and Max. When it is linked through Other to its
 * partner, it also keeps at least CursorOtherOffset pixels of gap from that partner. Mouse drags
 * go through MoveFromMouce, which clamps the requested position and then lets the partner's
 * GetOffset push it clear. Resize keeps the position at the same fraction of the range when the
 * axis extent changes.
 */
using System;
using System.Linq;
using System.Drawing;

namespace BxGraphViewer2.DrawingEngine.Item {
    /// <summary>
    /// Voltageの描写の下にある、A,Bカーソル
    /// アクティブ/非アクティブとなります
    /// </summary>
    public class CABCursor:ICloneable {
        /// <summary>
        /// 互いのカーソルとは、10pixel以上離す
        /// </summary>
        private const float CursorOtherOffset = 10.0F;

        /// <summary>
        /// カーソルのタイプを表します
        /// </summary>
        protected ECursorType m_CursorType;
        /// <summary>
        /// 通常時の色です
        /// </summary>
        protected Color m_NormalColor = Color.White;
        /// <summary>
        /// アクティブ時の色です
        /// </summary>
        protected Color m_ActiveColor = Color.Red;
        /// <summary>
        /// フォントの色です
        /// </summary>
        protected Color m_FontColor = Color.White;
        /// <summary>
        /// 最小領域
        /// </summary>
        protected float m_Min;
        /// <summary>
        /// 最大領域
        /// </summary>
        protected float m_Max;
        /// <summary>
        /// 現在のX位置
        /// </summary>
        protected float m_X;
        /// <summary>
        /// 選択中かどうか
        /// </summary>
        protected bool m_Selected;
        /// <summary>
        /// もう1つのカーソル
        /// もう1つのカーソルから CursorOtherOffset 以上離して配置します
        /// </summary>
        protected CABCursor m_Other;

        /// <summary>
        /// 通常時の色
        /// </summary>
        public System.Drawing.Color NormalColor {
            get { return m_NormalColor; }
            set { m_NormalColor = value; }
        }
        /// <summary>
        /// アクティブ時の色
        /// </summary>
        public System.Drawing.Color ActiveColor {
            get { return m_ActiveColor; }
            set { m_ActiveColor = value; }
        }
        /// <summary>
        /// フォントの色
        /// </summary>
        public System.Drawing.Color FontColor {
            get { return m_FontColor; }
            set { m_FontColor = value; }
        }
        /// <summary>
        /// カーソルのタイプを設定、または取得します
        /// </summary>
        public ECursorType CursorType {
            get { return m_CursorType; }
            set { m_CursorType = value; }
        }
        /// <summary>
        /// 現在のX位置
        /// </summary>
        public float X {
            get { return m_X; }
            set { m_X = value; }
        }
        /// <summary>
        /// 最小領域
        /// </summary>
        public float Min {
            get { return m_Min; }
            set { m_Min = value; }
        }
        /// <summary>
        /// 最大領域
        /// </summary>
        public float Max {
            get { return m_Max; }
            set { m_Max = value; }
        }
        /// <summary>
        /// 選択中かどうか
        /// </summary>
        public bool Selected {
            get { return m_Selected; }
            set { m_Selected = value; }
        }
        /// <summary>
        /// もう1つのカーソル
        /// </summary>
        public CABCursor Other {
            get { return m_Other; }
            set { m_Other = value; }
        }

        /// <summary>
        /// 新しいインスタンスを生成します
        /// </summary>
        /// <param name="type">ABカーソルのどちらか</param>
        /// <param name="min">X軸原点位置</param>
        /// <param name="max">X軸終端位置</param>
        /// <param name="initX">原点からの初期位置</param>
        public CABCursor( ECursorType type, float min, float max, float initX ) {
            m_CursorType = type;
            m_Min = min;
            m_Max = max;
            // initX is relative to min, and MoveFromMouce clamps min + initX into [min, max].
            // Other is not set yet, so no partner gap applies. For example, min 100, max 900 and
            // initX 50 put X at 150.
            MoveFromMouce( min + initX );
        }

        /// <summary>
        /// 描写します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="height">Voltageの描写領域の高さ</param>
        public void Draw( Graphics g, int height ) {
            Draw( g, height, "" );
        }

        /// <summary>
        /// 描写します
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="height">Voltageの描写領域の高さ</param>
        /// <param name="value">文字列(Volt:Timeなど)</param>
        public void Draw( Graphics g, int height, string value ) {
            PointF pos1;
            PointF pos2;
            Pen pen;
            String cursorValue;

            Font fnt = CCanvas.GetFont();
            const float h_offset      = 2F;
            const float tri_size      = CABCursor.CursorOtherOffset;

            // Only the line colour depends on selection.
            if ( m_Selected == true ) {
                pos1 = new PointF( m_X, h_offset );
                pos2 = new PointF( m_X, height );
                pen  = new Pen( m_ActiveColor );
            } else {
                pos1 = new PointF( m_X, h_offset );
                pos2 = new PointF( m_X, height );
                pen  = new Pen( m_NormalColor );
            }

            g.DrawLine( pen, pos1, pos2 );

            // Downward-pointing marker: its top edge spans X ± 5 at y = 2 and its tip sits at (X,
            // 12), since tri_size is 10.
            PointF[] points = new PointF[] { new PointF( m_X + tri_size / 2.0F, h_offset ), new PointF( m_X - tri_size / 2.0F, h_offset ), new PointF( m_X, tri_size + h_offset ) };

            // The marker is filled with the normal colour even when the cursor is selected.
            Brush brs = new SolidBrush( m_NormalColor );
            g.FillPolygon( brs, points );

            // The value text is shown only for the selected cursor. It is drawn 5 px right of the
            // name, with three leading spaces so it starts after the name.
            if ( this.Selected ) {
                cursorValue   = string.Format( "   {0}", value );
            } else {
                cursorValue = "";
            }

            // Labels sit just under the marker; the cursor name starts 15 px left of the line at y
            // = 12.
            pos1.X -= 15.0F;
            pos1.Y += CABCursor.CursorOtherOffset;
            g.DrawString( ((ECursorType)CursorType).ToString(), fnt, new SolidBrush( m_FontColor ), pos1 );

            pos1.X += 5.0F;
            g.DrawString( cursorValue, fnt, new SolidBrush( m_FontColor ), pos1 );
        }

        /// <summary>
        /// 引数で指定された値が、カーソルの上か
        /// </summary>
        /// <param name="pos">X軸位置</param>
        /// <returns></returns>
        public bool IsInner( float pos ) {
            bool ret   = false;
            // The hit test accepts positions within 4 px on either side, bounds included. With X =
            // 100, anything from 96 to 104 counts as on the cursor.
            float line = m_X - 4.0F;
            float next = m_X + 4.0F;
            if ( line <= pos && next >= pos ) {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// マウスドラッグの位置から、移動します。
        /// </summary>
        /// <param name="x">X軸位置</param>
        /// <returns></returns>
        public bool MoveFromMouce( double x ) {
            // Returns true only when the partner cursor had to shift this one to keep the gap.
            // Clamping to Min/Max alone returns false.
            bool ret = false;
            m_X = (float)x;
            m_X = Math.Max( m_Min, m_X );
            m_X = Math.Min( m_Max, m_X );
            if ( m_Other != null ) {
                // GetOffset runs on the partner with the partner's type. With A at 100, dragging B
                // to 105 gives max(105, 110) = 110, so B stops 10 px right of A and true is
                // returned. With B at 300, dragging A to 295 gives min(295, 290) = 290.
                float pos = m_Other.GetOffset( m_X );
                if ( m_X != pos ) {
                    ret = true;
                }
                m_X = pos;
            }
            return ret;
        }

        /// <summary>
        /// オフセット段差以上離した位置を返します
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public float GetOffset( float x ) {
            float ret = 0.0F;
            // The switch uses this cursor's own type because the method is called on the partner
            // of the cursor being moved. An A partner forces the result to at least X + 10, and a
            // B partner to at most X − 10. Any other type yields 0.
            switch ( m_CursorType ) {
            case ECursorType.A:
                ret = Math.Max( x, m_X + CursorOtherOffset );
                break;
            case ECursorType.B:
                ret = Math.Min( x, m_X - CursorOtherOffset );
                break;
            }

            return ret;
        }

        /// <summary>
        /// 原点位置とサイズを変更し、X位置を変更します
        /// </summary>
        /// <param name="min">原点位置</param>
        /// <param name="max">終端位置</param>
        public void Resize( float min, float max ) {
            // Keeps the cursor at the same fraction of its range. With Min 0, Max 200 and X 50 the
            // fraction is 0.25, so after Resize(100, 500) X becomes 100 + 400 × 0.25 = 200. The
            // partner gap is not re-checked here.
            float size = m_Max - m_Min;
            size = (m_X - m_Min) / size;

            m_Min = min;
            m_Max = max;

            float nextsize = m_Max - m_Min;
            nextsize = nextsize * size;
            nextsize += m_Min;
            m_X = nextsize;
        }

        #region ICloneable メンバ

        /// <summary>
        /// 複製します
        /// </summary>
        /// <returns></returns>
        public object Clone() {
            // The constructor first places the copy at Min + Min (clamped), and then X is
            // overwritten with the real position. Other is not copied, so the copy has no partner
            // and starts unselected.
            CABCursor ret = new CABCursor( this.CursorType, this.Min, this.Max, this.Min );
            ret.X         = this.X;
            ret.NormalColor = this.NormalColor;
            return ret;
        }

        #endregion
    }
}
