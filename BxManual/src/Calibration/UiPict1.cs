/*
 * Shows a calibration guide page on a white, double-buffered surface. It can show an image loaded
 * from a file beside the executable, a text drawn with the caller's font and brush, or both, with
 * the text painted over the image.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BxManual.Calibration
{
    /// <summary>
    /// 校正の案内画面: 実行ファイルの横に置いた接続図(SetPicture)か、DrawString で描く案内文を表示する。
    /// </summary>
    public class UiPict1 : UserControl
    {
        Image m_Image;

        string m_Text;
        Font m_Font;
        Brush m_Brush;
        float m_X;
        float m_Y;

        public UiPict1()
        {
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

        /// <summary>
        /// 実行ファイルのフォルダにある画像ファイルを表示する。null で消す。
        /// </summary>
        public void SetPicture(string fileName)
        {
            // The old image is disposed first, so if loading the new file throws, no image is
            // shown.
            if (m_Image != null)
            {
                m_Image.Dispose();
                m_Image = null;
            }
            if (fileName != null)
            {
                // Image.FromFile keeps the file open until the image is disposed.
                m_Image = Image.FromFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), fileName));
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Image != null)
            {
                // The image is drawn at its natural size from the top-left, and the control clips
                // any part that is larger.
                e.Graphics.DrawImage(m_Image, 0, 0, m_Image.Width, m_Image.Height);
            }
            if (m_Text != null)
            {
                e.Graphics.DrawString(m_Text, m_Font, m_Brush, m_X, m_Y);
            }
        }
    }
}
