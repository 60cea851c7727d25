/*
 * Renders two LifeRec lists into a picture box by layering a BaseDraw pass, a WaveDraw pass, a
 * BaseDraw mask and a LifeComment overlay, always in that order, through one shared paint routine.
 * SetLifeRec stores the data and repaints, and the toolbar handlers change BaseDraw's Y settings
 * and then repaint. The X range passed to BaseDraw is computed from the second list only.
 * WriteFullScreen, Snapshot and GetBitmap save the comment positions, paint into an off-screen
 * bitmap with repositioning turned on, and then restore those positions so the on-screen layout is
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;
using ResultModel;

namespace BxGraphViewer.Life
{
    public partial class UiEfficient2 : UserControl, IGVObserver , IUiProfilePain , IUiBase
    {
        private FormEfficient fmEff;
        private UserDefineInfo effInfo;
        private bool m_IsCurrentTab;//タブの状態。（選択されている状態=true／それ以外＝false）

        private BaseDraw m_BaseDraw;
        private WaveDraw m_WaveDraw;
        private LifeComment m_LifeComment;
        private LifeConst m_LifeConst;

        /// <summary>
        /// Drawing area with a 20 px margin taken off, set only by SetSize; for example, a 400x300
        /// picture box gives a width of 380 and a height of 280.
        /// </summary>
        private float m_Height;
        private float m_Width;

        private List<LifeRec> m_LifeRec1;
        private List<LifeRec> m_LifeRec2;
        private SelectedColumn[] m_SelectedColumn;

        /// <summary>
        /// Created once from the picture box; the comment add, delete and drag handlers draw
        /// through it.
        /// </summary>
        private Graphics m_Graphics;

        private bool m_HasData;
        /// <summary>
        /// Guards GraphPicBox_SizeChanged; the constructor sets it to true and nothing here sets it
        /// to false.
        /// </summary>
        private bool startFlag;

        public UiEfficient2()
        {
            InitializeComponent();

            // GraphPicBox only exists after InitializeComponent, so this call and the helper
            // constructions must come after it.
            m_Graphics = GraphPicBox.CreateGraphics();
            m_BaseDraw = new BaseDraw(this);
            m_WaveDraw = new WaveDraw(this);
            m_LifeComment = new LifeComment(this);
            m_LifeConst = new LifeConst();

            startFlag = true;
        }

        /// <summary>
        /// Stores the list references as given, marks the control as having data, and repaints at
        /// once so the new data appears.
        /// </summary>
        public void SetLifeRec(List<LifeRec> data1, List<LifeRec> data2, SelectedColumn[] selectedColumn)
        {
            m_LifeRec1 = data1;
            m_LifeRec2 = data2;
            m_SelectedColumn = selectedColumn;
            m_HasData = true;

            GraphPicBox.Refresh();
        }


        public FormEfficient FormEfficient
        {
            get { return fmEff; }
            set { fmEff = value; }
        }
        public UserDefineInfo UserDefInfo
        {
            // Always reads the global profile; the setter discards the value, and effInfo is not
            // used.
            get { return Program.tmProfileCustom.UserDefineInfo; }
            set { }
        }
        /// <summary>
        /// Update recomputes the sizes and then repaints. Close clears HasData but keeps the lists,
        /// so a later SetLifeRec is what restores the data. Other codes are ignored, and the method
        /// always returns true.
        /// </summary>
        public bool UpDate(GraphEvent pfxEvent)
        {
            switch (pfxEvent.EventCode)
            {
                case GVEventCode.UpDate:
                    SetSize();
                    GraphPicBox.Refresh();
                    break;
                case GVEventCode.Close:
                    m_HasData = false;
                    GraphPicBox.Refresh();
                    break;
                case GVEventCode.Init:
                    break;
                case GVEventCode.Open:
                    break;
                case GVEventCode.EfficientDataUpDate:
                    break;
            }
            return true;
        }
        private void SetSize()
        {
            // The comment layer is sized to the full picture box, while the width and height below
            // leave out the margin.
            m_LifeComment.ReSize(this.GraphPicBox.Size);
            m_Width = (float)(GraphPicBox.Width - 20);
            m_Height = (float)(GraphPicBox.Height - 20);
        }
        /// <summary>
        /// The caller owns bmp. Painting with calsize true moves the comments to fit bmp's size,
        /// and ResetPoint then puts back the positions saved for the screen.
        /// </summary>
        public void WriteFullScreen(Bitmap bmp)
        {
            SaveCurrPos();
            Graphics g = Graphics.FromImage(bmp);
            GraphPicBox_Paint(g, bmp.Size, true);

            g.Dispose();

            ResetPoint();
        }
        public void Snapshot(SaveFileDialog sfd, Size size)
        {
            SaveCurrPos();

            Bitmap bmp = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(bmp);
            GraphPicBox_Paint(g, bmp.Size, true);

            // FilterIndex is cast straight to SaveFormat, so the dialog's filter order must match
            // the enum values; an index that matches none of these cases saves nothing.
            switch ((SaveFormat)sfd.FilterIndex)
            {
                case SaveFormat.JPG:
                    bmp.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    break;
                case SaveFormat.BMP:
                    try
                    {
                        bmp.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                    catch (Exception)
                    {

                    }
                    break;
                case SaveFormat.PNG:
                    bmp.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                    break;
            }
            bmp.Dispose();
            g.Dispose();
            ResetPoint();
        }
        public Bitmap GetBitmap(Size size)
        {
            // Like WriteFullScreen and Snapshot, this restores the saved positions. The
            // caller owns the returned bitmap and must dispose it.
            SaveCurrPos();

            Bitmap bmp = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(bmp);
            GraphPicBox_Paint(g, size, true);

            g.Dispose();

            ResetPoint();

            return bmp;
        }
        public void RestoreABCurrPosition()
        {

        }
        public void SetToolStripBottun()
        {
        }

        public bool IsCurrentTab
        {
            get { return m_IsCurrentTab; }
            set { this.m_IsCurrentTab = value; }
        }

        public float LifeHeight { get { return m_Height; } }
        public float LifeWidth { get { return m_Width; } }

        public bool HasData { get { return m_HasData; } }
        /// <summary>
        /// Colours are read from the global profile on each call, so a profile change shows up on
        /// the next paint.
        /// </summary>
        public Color BaseColor { get { return Program.tmProfileCustom.UserDefineInfo.Custom.AxisBackColor; } }
        public Color AxisColor { get { return Program.tmProfileCustom.UserDefineInfo.Custom.AxisColor; } }
        public Color GridColor { get { return Program.tmProfileCustom.UserDefineInfo.Custom.GridColor; } }

        /// <summary>
        /// The SelectedColumn value is used as an index into CustomDataList, so the enum order must
        /// match the list order.
        /// </summary>
        public Color GetColor(SelectedColumn sc) { return Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)sc].AxisColor; }
        public LineCustomData GetLineCustomData(SelectedColumn sc) { return Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)sc]; }
        public string GetSelectedColumnCaption ( SelectedColumn sc ){ return Program.tmProfileCustom.UserDefineInfo.Custom.CustomDataList[(int)sc].Caption ; }

        public LifeConst LifeConst { get { return m_LifeConst; } }

        /// <summary>
        /// Refresh2 and ReDraw do the same thing: they recompute the sizes and force a repaint.
        /// </summary>
        public void Refresh2()
        {
            SetSize();
            GraphPicBox.Refresh();
        }
        public void ReDraw()
        {
            SetSize();
            GraphPicBox.Refresh();
        }
        public void RefreshBindingSource(BindingSource b1)
        {
            m_LifeComment.RefreshBindingSource(b1);
        }

        public void UpdateUserDefineInfo()
        {
        }

        private void GraphPicBox_Paint(object sender, PaintEventArgs e)
        {
            GraphPicBox_Paint(e.Graphics, this.GraphPicBox.Size, false);
        }

        private void GraphPicBox_Paint(Graphics g, Size size, bool calsize)
        {
            // For an off-screen size, comment positions are worked out before drawing and moved
            // afterward, once BaseDraw has laid out the graph at that size.
            if (calsize)
            {
                m_LifeComment.CalcPosition(m_BaseDraw);
            }
            float minX;
            float maxX;
            // The X range comes from m_LifeRec2 only, and the same min/max goes to both Draw and
            // DrawMask.
            GetMinMaxX(m_LifeRec2,out minX,out maxX);

            SetToolStripBottun();

            // The order of these calls sets the stacking: clear, base, wave, then the mask over
            // the wave, and the comments drawn last on top.
            m_BaseDraw.InitClear(g);
            m_BaseDraw.Draw(g, size, m_SelectedColumn, m_LifeRec1, m_LifeRec2,minX,maxX);
            m_WaveDraw.Draw(g, size, m_SelectedColumn, m_LifeRec1, m_LifeRec2, m_BaseDraw);
            m_BaseDraw.DrawMask(g, size, m_SelectedColumn, m_LifeRec1, m_LifeRec2,minX,maxX);

            if (calsize)
            {
                m_LifeComment.MovePosition(m_BaseDraw);
            }
            m_LifeComment.DrawCommentLayer(g, size, false);
        }

        /// <summary>
        /// Returns 0/0 when m_LifeRec2 is null. An empty list leaves min at float.MaxValue and max
        /// at float.MinValue. For XData values 3, 1 and 7, the result is min 1 and max 7.
        /// </summary>
        private void GetMinMaxX(List<LifeRec> data,out float min , out float max )
        {
            float mi = float.MaxValue;
            float ma = float.MinValue;
            if( m_LifeRec2 == null )
            {
                min = 0;
                max = 0;
                return ;
            }
            for(int i = 0 ; i < data.Count ; ++i )
            {
                mi = Math.Min(mi, data[i].XData );
                ma = Math.Max(ma, data[i].XData );
            }
            min = mi;
            max = ma;
        }

        /// <summary>
        /// Each Y button changes state inside BaseDraw and then repaints, because the new scale
        /// only shows up on the next paint.
        /// </summary>
        private void tsbZoomIn1_Click(object sender, EventArgs e)
        {
            m_BaseDraw.ZoomInY1();
            GraphPicBox.Refresh();
        }

        private void tsbZoomOut1_Click(object sender, EventArgs e)
        {
            m_BaseDraw.ZoomOutY1();
            GraphPicBox.Refresh();
        }

        private void tsbY1Up_Click(object sender, EventArgs e)
        {
            m_BaseDraw.UpY1();
            GraphPicBox.Refresh();
        }

        private void tsbY1Down_Click(object sender, EventArgs e)
        {
            m_BaseDraw.DownY1();
            GraphPicBox.Refresh();
        }

        private void tsbZoomIn2_Click(object sender, EventArgs e)
        {

            m_BaseDraw.ZoomInY2();
            GraphPicBox.Refresh();
        }

        private void tsbZoomOut2_Click(object sender, EventArgs e)
        {
            m_BaseDraw.ZoomOutY2();
            GraphPicBox.Refresh();
        }

        private void tsbY2Up_Click(object sender, EventArgs e)
        {
            m_BaseDraw.UpY2();
            GraphPicBox.Refresh();
        }

        private void tsbY2Down_Click(object sender, EventArgs e)
        {
            m_BaseDraw.DownY2();
            GraphPicBox.Refresh();
        }

        private void tsAddComment_Click(object sender, EventArgs e)
        {
            // Passes the size without the margin and the Graphics made in the constructor; no
            // repaint follows here, unlike the delete handler.
            Size size = new Size( (int)this.m_Width , (int)this.m_Height );
            m_LifeComment.AddComment(m_Graphics, size);
        }

        private void tsbDelComment_Click(object sender, EventArgs e)
        {
            Size size = new Size( (int)this.m_Width , (int)this.m_Height );
            m_LifeComment.DellComment(m_Graphics, size);
            GraphPicBox.Refresh();
        }

        private void GraphPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Passes the control's Location along with the mouse event, so LifeComment can place
            // the click relative to the control's position in its parent.
            m_LifeComment.SetCurrentComment(e, this.Location);
        }
        private void GraphPicBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Comments are dragged only while the left button is held, with a repaint on every
            // move.
            if (e.Button == MouseButtons.Left)
            {
                m_LifeComment.MoveGraphObjects(e, m_Graphics, this.Location);
                GraphPicBox.Refresh();
            }
        }
        private void GraphPicBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Called for any button, so any button release ends a drag and triggers a repaint.
            m_LifeComment.Mouse_Up();
            GraphPicBox.Refresh();
        }
        /// <summary>
        /// Pairs with ResetPoint; each bitmap export calls this before painting and ResetPoint
        /// after it.
        /// </summary>
        private void SaveCurrPos()
        {
            m_LifeComment.SavePosition();
        }
        private void ResetPoint()
        {
            m_LifeComment.LoadPosition();
        }


        private void GraphPicBox_SizeChanged(object sender, EventArgs e)
        {
            // When the flag is false, a resize does not recompute m_Width and m_Height or resize
            // the comment layer.
            if (startFlag == false)
            {
                return;
            }
            SetSize();
        }

        public void SetPaintPictureEvent()
        {
        }
    }
}
