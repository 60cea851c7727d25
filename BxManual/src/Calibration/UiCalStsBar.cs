/*
 * Shows a calibration status page: a message label and a 0..100 progress bar docked at the bottom,
 * plus an optional text drawn on the white background. DrawString only stores its arguments and
 * invalidates; OnPaint draws the text, so the font and brush must stay valid while the text is
 * shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BxManual.Calibration
{
    /// <summary>
    /// 校正実行中の表示: 工程のメッセージ(Msg)、進捗(Value 0..100)と、DrawString で描く案内文。
    /// </summary>
    public class UiCalStsBar : UserControl
    {
        Label m_LabMsg;
        ProgressBar m_Progress;

        string m_Text;
        Font m_Font;
        Brush m_Brush;
        float m_X;
        float m_Y;

        public UiCalStsBar()
        {
            m_Progress = new ProgressBar();
            m_Progress.Dock = DockStyle.Bottom;
            m_Progress.Height = 24;
            m_Progress.Minimum = 0;
            m_Progress.Maximum = 100;

            m_LabMsg = new Label();
            m_LabMsg.Dock = DockStyle.Bottom;
            m_LabMsg.Height = 30;
            m_LabMsg.TextAlign = ContentAlignment.MiddleLeft;

            Controls.Add(m_LabMsg);
            // Added last, the progress bar docks first and sits at the very bottom, with the label
            // above it.
            Controls.Add(m_Progress);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        /// <summary>
        /// 案内文を描く。null で消す。
        /// </summary>
        public void DrawString(string s, Font font, Brush brush, float x, float y)
        {
            m_Text = s;
            m_Font = font;
            m_Brush = brush;
            m_X = x;
            m_Y = y;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Text != null)
            {
                // The text is drawn after base painting so it lies on the background; the
                // coordinates are pixels of this control.
                e.Graphics.DrawString(m_Text, m_Font, m_Brush, m_X, m_Y);
            }
        }

        public string Msg
        {
            get { return m_LabMsg.Text; }
            set { m_LabMsg.Text = value; }
        }

        /// <summary>
        /// 進捗 0..100。工程番号 x 10 で渡され、終了工程(100, 200)の 1000 以上は 100 として表示する。
        /// </summary>
        public int Value
        {
            get { return m_Progress.Value; }
            // Only the top is clamped, e.g. 150 shows 100.
            set { m_Progress.Value = Math.Min(value, m_Progress.Maximum); }
        }
    }
}
