/*
 * Keeps an off-screen BufferedGraphics buffer for a PictureBox so that callers can draw through
 * Graphics and then show the result with Refresh. Refresh repaints the control on its UI thread,
 * and the Paint handler copies the buffer to the screen while holding a lock on this instance.
 * Dispose releases the buffer and sets it to null, so Graphics must not be read after Dispose. The
 * finalizer also calls Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BxGraphViewer2.DrawingEngine
{
    /// <remarks>
    /// ダブルバッファリング
    /// </remarks>
    public class CDoubleBuffer
    {
        private BufferedGraphics myBuffer;

        private PictureBox _Control;

        public CDoubleBuffer(PictureBox control)
        {
            _Control = control;

            BufferedGraphicsContext currentContext =
                BufferedGraphicsManager.Current;

            // The buffer's size is fixed here from the control's DisplayRectangle, and nothing in
            // this class reallocates it when the control is resized.
            myBuffer = currentContext.Allocate(control.CreateGraphics(),
                control.DisplayRectangle);

            control.Paint += new PaintEventHandler(control_Paint);
        }

        void control_Paint(object sender, PaintEventArgs e)
        {
            Program.Logger.Info("Paint");
            if (null != myBuffer)
            {
                // Copying to the screen is serialized on this instance, and any error during
                // rendering is logged rather than rethrown out of the Paint event.
                lock (this)
                    try
                    {
                        myBuffer.Render(e.Graphics);
                    }
                    catch (Exception excep)
                    {
                        Program.Logger.Error(excep);
                    }
            }
        }

        ~CDoubleBuffer()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (null != myBuffer)
            {
                myBuffer.Dispose();
                myBuffer = null;
            }
            GC.Collect();
        }

        public Graphics Graphics
        {
            get{ return myBuffer.Graphics; }
        }

        public void Refresh()
        {
            if (_Control.InvokeRequired)
            {
                // Invoke runs Refresh again on the control's thread and waits for it to finish
                // before this call returns.
                _Control.Invoke(new DRefresh(this.Refresh));
                return;
            }

            _Control.Refresh();
        }
        delegate void DRefresh();
    }    
}
