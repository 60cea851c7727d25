/*
 * Provides a WinForms user control that draws a graph pane from stacked bitmap layers and composes
 * them into a BufferedGraphics shown through a PictureBox. The bottom layer holds the axes and
 * grid from the controller's PreDraw; above it come the current waves, the user comments with the
 * overlap notes, the overlap waves, and the A/B cursors. AssignLayer must run first, because it
 * allocates the buffers and bitmaps at the picture box size. UpDateCommon and UpdateLayer then
 * rebuild only the layers an event touches, and DrawLayerForOverLap draws one wave per call so a
 * caller can spread the work. Snapshot, WriteFullScreen, GetBitmap and GetBufferedGraphics redraw
 * every layer at another size into temporary bitmaps, saving the A/B cursor and overlap positions
 * before and restoring them after; the nested CurrMeas and CurrMeasIV classes write the
 * measurement text at the two cursors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using MelmeVo;
using ResultModel;
using BxGraphViewer.Properties;

namespace BxGraphViewer
{
    public class UiProfilePain : UserControl, IUiProfilePain
    {
        /// <summary>
        /// Controller of this pane's wave area; it supplies CurrentNo, the overlap list and wave
        /// memory, and it receives the open, clear and change calls that the view-type switches
        /// dispatch.
        /// </summary>
        protected WaveDispAreaController _gcc;

        // 描画関連
        protected BufferedGraphicsContext context;
        /// <summary>
        /// Front buffer that PaintGraphisc composes the layers into; AssignLayer reallocates it at
        /// the picture box size.
        /// </summary>
        protected BufferedGraphics grTop;
        /// <summary>
        /// Back-up of grTop, filled by SetBuckupLayer; while isCancel is set, PaintGraphisc renders
        /// this into grTop instead of composing the layers again.
        /// </summary>
        protected BufferedGraphics grTopBk;
        /// <summary>
        /// ModifyGraph draws this layer last, so the A/B cursors sit above every other layer;
        /// DrawLayerAB clears it and turns its background color transparent.
        /// </summary>
        protected Bitmap bmpLayer1;                 // 軸、目盛り
        /// <summary>
        /// DrawCommentLayer clears this to the graph back color, draws onto it, then makes that
        /// color transparent so the layers beneath show through.
        /// </summary>
        protected Bitmap bmpCommentLayer;           // コメント + A,B

        // 追加レイヤ
        protected Bitmap bmpWaveLayer;              // 波形
        /// <summary>
        /// ModifyGraph draws this above the comment layer, and UpdateLayer rebuilds it together
        /// with bmpWaveLayer.
        /// </summary>
        protected Bitmap bmpOverLapLayer;           // オーバーラップ波形

        /// <summary>
        /// ModifyGraph draws this first; DrawBottomLayer fills it through the controller's PreDraw.
        /// </summary>
        protected Bitmap bmpBottomLayer;            // プレビュー、計測

        /// <summary>
        /// Assigning through the UserDefInfo property also builds a new plot from it, which resets
        /// the plot's drawing indexes.
        /// </summary>
        protected UserDefineInfo userDefInfo;       // このユーザコントロールで用いるユーザインフォ

        /// <summary>
        /// When false, UpDateCommon still runs its open and close handling but then returns false,
        /// and the event-specific redraws are skipped.
        /// </summary>
        protected bool isCurrentTab;
        
        /// <summary>
        /// Read by PaintGraphisc and DrawWaveLayerForOneWave; PaintGraphisc clears it once it has
        /// restored the back-up buffer.
        /// </summary>
        protected bool isCancel;
        /// <summary>
        /// Step state of DrawLayerForOverLap: false means the next call draws the bottom layer,
        /// true means it draws one more wave.
        /// </summary>
        protected bool isContinue;
        protected bool isAddWave;

        /// <summary>
        /// Serializes writes into grTop. PaintGraphisc waits on it and then releases it.
        /// </summary>
        protected Semaphore semGraph;
        /// <summary>
        /// Holds the layer and wave indexes that WaveMemory.GetDrawData reads and UpdateIndex
        /// advances; ResetIndex rewinds them after a complete or cancelled pass.
        /// </summary>
        protected GraphDrawingPlotInfo plot;

        protected GVElement myElement;

        protected List<SelectedColumn> columnList;

        /// <summary>
        /// User comments in drawing order. Later entries paint over earlier ones, which is why
        /// SetCurrentComment searches them from the end.
        /// </summary>
        protected List<GraphComent> gc;
        /// <summary>
        /// Font size that AddComment gives a new comment, stored on it as a string. It starts at 10
        /// and then follows the most recently added comment.
        /// </summary>
        protected Int32 commentFontSize;
        /// <summary>
        /// The comment or overlap note last hit by SetCurrentComment. It is drawn with a selection
        /// rectangle, and MoveGraphObjects moves it with the mouse; null means nothing is selected.
        /// </summary>
        protected GraphComent currentComment;

        protected BindingSource bsComment;
        protected BindingSource bsTextProfileData;
        protected BindingSource bsTextHsMonData;

        public GraphDrawingPlotInfo Plot
        {
            get { return plot; }
        }

        public GVElement MyElement
        {
            get { return myElement; }
        }

        public List<SelectedColumn> ColumnList
        {
            get { return columnList; }
        }

        // -- A/B
        protected ABCursor[] abcurr;
        /// <summary>
        /// Cursor times saved by SaveCurrPos before an export redraw. DrawLayerABTime moves the
        /// cursors to these times on the export bitmap. Index 0 is A and index 1 is B.
        /// </summary>
        private Single[] timABCurr = new Single[2];
        /// <summary>
        /// Pixel X of each cursor on screen, saved before an export so RestoreABCurrPosition can
        /// put the cursors back.
        /// </summary>
        private Int32[] posABCurr = new Int32[2];
        /// <summary>
        /// Screen-size setting of each cursor, saved before DrawLayerABTime overwrites it with the
        /// export bitmap size.
        /// </summary>
        private Size[] sizeBak = new Size[2];
        /// <summary>
        /// The A and B cursors; index 0 is always A and index 1 is always B.
        /// </summary>
        public ABCursor[] ABCursor
        {
            get { return abcurr; }
        }

        /// <summary>
        /// ModifyPreview draws these three bitmaps; the 200x100 volt and current images sit inside
        /// the 220x220 preview frame.
        /// </summary>
        protected Bitmap bmpPreview;
        protected Bitmap bmpPreviewVolt;
        protected Bitmap bmpPreviewCurr;
        protected Boolean enablePreview = false;
        /// <summary>
        /// Color matrix and attributes applied when the preview bitmap is drawn, so that the
        /// preview comes out translucent.
        /// </summary>
        protected ColorMatrix cm;
        protected ImageAttributes ia;

        protected PictureBox picBox;

        protected int m_tabNo=-1;

        /// <summary>
        /// Creates only the column list. Everything else stays null until the two-argument
        /// constructor and AssignLayer run.
        /// </summary>
        public UiProfilePain()
        {
            columnList = new List<SelectedColumn>();
        }

        /// <summary>
        /// Sets up the cursors, the preview bitmaps, the translucency matrix, the binding sources
        /// and the paint lock. Drawing still needs AssignLayer, because this constructor allocates
        /// no layers.
        /// </summary>
        public UiProfilePain(WaveDispAreaController gcc, ProfilePainEnum myProfilePain)
            : this()
        {
            InitializeComponent();
            MyProfilePain = myProfilePain;
            gc = new List<GraphComent>();

            // A/B
            abcurr = new ABCursor[2];

            _gcc = gcc;
            bmpPreview = new Bitmap(220, 220);
            bmpPreviewVolt = new Bitmap(200, 100);
            bmpPreviewCurr = new Bitmap(200, 100);
            abcurr[0] = new ABCursor("A", false, 200);
            abcurr[1] = new ABCursor("B", true, 300);
            // Each cursor holds the other through Other. MoveGraphObjects relies on this pairing
            // to drag both cursors together when they are aligned.
            abcurr[0].Other = abcurr[1];
            abcurr[1].Other = abcurr[0];
            // These Program-wide references are overwritten on each construction, so they point at
            // the cursors of the pane built last.
            Program.ACursor = abcurr[0];
            Program.BCursor = abcurr[1];
            // MouseUp is given the same positions the cursors were created at, 200 and 300, so
            // their settled state starts equal to their initial position.
            abcurr[0].MouseUp(200);
            abcurr[1].MouseUp(300);

            // 透明にするカラーマトリクス
            cm = new ColorMatrix();
            // The diagonal keeps red, green and blue unchanged and scales alpha to 80%, so a fully
            // opaque preview pixel is drawn at 0.8 opacity.
            cm.Matrix00 = 1F;
            cm.Matrix11 = 1F;
            cm.Matrix22 = 1F;
            cm.Matrix33 = 0.8F;
            cm.Matrix44 = 1F;
            ia = new ImageAttributes();
            ia.SetColorMatrix(cm);

            bsComment = new BindingSource();  // ユーザコントロールに対するBingSource バインディング
            bsTextHsMonData = new BindingSource();
            bsTextProfileData = new BindingSource();

            // The semaphore starts with no free slot and a maximum of one, and Release(1) frees
            // that slot, so it behaves as a lock; a second Release without a WaitOne would throw
            // SemaphoreFullException.
            semGraph = new Semaphore(0, 1);
            semGraph.Release(1);

            commentFontSize = 10;
        }

        /// <summary>
        /// 0 while the Y2 zoom and move buttons are absent from the tool strip, 4 once inserted.
        /// AddButton adds this to the insertion offsets of Y3 and Y4.
        /// </summary>
        protected Int32 y2ButtonCount = 0;

        /// <summary>
        /// Same 0-or-4 count for the Y3 buttons; it shifts where the Y4 buttons are inserted.
        /// </summary>
        protected Int32 y3ButtonCount = 0;

        protected Int32 y4ButtonCount = 0;

        protected ProfilePainEnum MyProfilePain;

        protected ToolStrip tsProfilePain;

        protected ToolStripButton tsY2ZoomIn;

        protected ToolStripButton tsY2ZoomOut;

        protected ToolStripButton tsY2Up;

        protected ToolStripButton tsY2Down;

        protected ToolStripButton tsY3ZoomIn;

        protected ToolStripButton tsY3ZoomOut;

        protected ToolStripButton tsY3Up;

        protected ToolStripButton tsY3Down;

        protected ToolStripButton tsY4ZoomIn;

        protected ToolStripButton tsY4ZoomOut;

        protected ToolStripButton tsY4Up;

        protected ToolStripButton tsY4Down;

        protected ToolStripDropDownButton tsddby1;

        protected ToolStripDropDownButton tsddby2;

        protected ToolStripDropDownButton tsddby3;

        protected ToolStripDropDownButton tsddby4;

        /// <summary>
        /// Image lists loaded from the resource stream in InitializeComponent, with magenta drawn
        /// as transparent.
        /// </summary>
        protected ImageList imgListYButton;

        private IContainer components;

        protected ImageList imgListYAxis;

        protected GVElement _Sender;

        protected FormLifeOverLap fmLife;

        /// <summary>
        /// Set once an open has been handled. While it is false, UpDateCommon treats an event whose
        /// code is the zero value as an open.
        /// </summary>
        protected Boolean InitOpen = false;

        /// <summary>
        /// Measurement overlays; DrawLayerMeas uses currMeas when it is set and falls back to
        /// currMeasIV otherwise.
        /// </summary>
        protected CurrMeas currMeas;

        protected CurrMeasIV currMeasIV;

        /// <summary>
        /// May be null. SaveSize, RestPoint, DrawCommentLayer and SetCurrentComment each check for
        /// null before they walk it.
        /// </summary>
        protected List<OverLapInfo> _OverLapInfo;

        /// <summary>
        /// Designer setup. The images come from the embedded ImageStream, and SetKeyName only names
        /// them by index, so the key order must match the stream.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiProfilePain));
            this.imgListYButton = new System.Windows.Forms.ImageList(this.components);
            this.imgListYAxis = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imgListYButton
            // 
            this.imgListYButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListYButton.ImageStream")));
            this.imgListYButton.TransparentColor = System.Drawing.Color.Magenta;
            this.imgListYButton.Images.SetKeyName(0, "ZoomInY.bmp");
            this.imgListYButton.Images.SetKeyName(1, "ZoomOutY.bmp");
            this.imgListYButton.Images.SetKeyName(2, "UpBlue.bmp");
            this.imgListYButton.Images.SetKeyName(3, "DownBlue.bmp");
            // 
            // imgListYAxis
            // 
            this.imgListYAxis.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListYAxis.ImageStream")));
            this.imgListYAxis.TransparentColor = System.Drawing.Color.Magenta;
            this.imgListYAxis.Images.SetKeyName(0, "VoltAxis.bmp");
            this.imgListYAxis.Images.SetKeyName(1, "CurrAxis.bmp");
            this.imgListYAxis.Images.SetKeyName(2, "TempAxis.bmp");
            // 
            // UiProfilePain
            // 
            this.Name = "UiProfilePain";
            this.ResumeLayout(false);

        }

        // BindingSource を設定
        public void SetBindingSource(BindingSource b1, BindingSource b2, BindingSource b3, BindingSource b4)
        {
            // Only b1, b2 and b4 are kept. b2 becomes the profile text source and b4 the monitor
            // text source.
            bsComment = b1;
            bsTextProfileData = b2;
            bsTextHsMonData = b4;
        }

        /// <summary>
        /// メモ情報をバインディングソースにセット
        /// </summary>
        /// <param name="b1"></param>
        public void RefreshBindingSource(BindingSource b1)
        {
            // Rebuilds b1 from gc in the same order. ResetBindings(false) then tells bound
            // controls that the items changed, not the schema.
            b1.Clear();
            for (Int32 i = 0; i < gc.Count; i++)
            {
                b1.Add(gc[i]);
            }
            b1.ResetBindings(false);
        }

        protected void SetYToolStrip(ToolStrip ts)
        {
            // Stores the tool strip that AddButton and RemoveButton insert the Y axis buttons into
            // and remove them from.
            tsProfilePain = ts;
        }
        protected void SetYToolStripDropDownButton(ToolStripDropDownButton y1, ToolStripDropDownButton y2, ToolStripDropDownButton y3, ToolStripDropDownButton y4)
        {
            // Dropdown buttons for Y1 to Y4; ChangeYMenuItem sets their images from the chosen
            // menu item.
            tsddby1 = y1;
            tsddby2 = y2;
            tsddby3 = y3;
            tsddby4 = y4;
        }

        protected void tsYx_Click(object sender, EventArgs e)
        {
            // Shared click handler. The button's Tag must hold a GraphEvent, otherwise the cast
            // throws, and the event is broadcast to every observer of the controller.
            var tsYx = (ToolStripButton)sender;
            Program.GraphViewerGraphController.NotifyObservers((GraphEvent)tsYx.Tag);
        }

        protected void AssignLayer(PictureBox pic)
        {
            // Must run before any drawing and again after a resize. Each buffer and layer is sized
            // to the picture box, and the previous ones are disposed first.
            context = BufferedGraphicsManager.Current;
            // Raising MaximumBuffer lets Allocate keep a buffer of the full picture size in the
            // shared context.
            context.MaximumBuffer = new Size(pic.Width, pic.Height);

            if (grTop != null)
                grTop.Dispose();
            // Both buffers target this control's Graphics with the same rectangle, so grTop and
            // grTopBk can be rendered into each other directly.
            grTop = context.Allocate(this.CreateGraphics(), new Rectangle(0, 0, pic.Width, pic.Height));

            if (grTopBk != null)
                grTopBk.Dispose();
            grTopBk = context.Allocate(this.CreateGraphics(), new Rectangle(0, 0, pic.Width, pic.Height));

            if (bmpLayer1 != null)
                bmpLayer1.Dispose();
            bmpLayer1 = new Bitmap(pic.Width, pic.Height);

            if (bmpCommentLayer != null)
                bmpCommentLayer.Dispose();
            bmpCommentLayer = new Bitmap(pic.Width, pic.Height);

            if (bmpWaveLayer != null)
                bmpWaveLayer.Dispose();
            bmpWaveLayer = new Bitmap(pic.Width, pic.Height);

            if (bmpOverLapLayer != null)
                bmpOverLapLayer.Dispose();
            bmpOverLapLayer = new Bitmap(pic.Width, pic.Height);

            if (bmpBottomLayer != null)
                bmpBottomLayer.Dispose();
            bmpBottomLayer = new Bitmap(pic.Width, pic.Height);

            // Every later redraw sizes its layers from picBox, so it must be the picture the
            // buffers were allocated for.
            picBox = pic;
        }
        /// <summary>
        /// Broadcasts both cursor times in one ABCursor event once a drag ends.
        /// </summary>
        public void ABMouseUp()
        {
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ABCursor, GVElement.Profile,
                                                                              abcurr[0].GetFSec(),
                                                                              abcurr[1].GetFSec()));
        }

        /// <summary>
        /// Copies the cell min/max and per-cell visibility settings into userDefInfo; IsDraw and
        /// IsFillDraw read them while the waves are drawn.
        /// </summary>
        public void UpdateUserDefineInfo()
        {
            userDefInfo.Info.CellTempOnlyMinMax = Settings.Default.MinMaxCellTemp;
            userDefInfo.Info.CellVoltOnlyMinMax = Settings.Default.MinMaxCellVolt;
            var drawTemp = Settings.Default.CellTemp;
            var drawVolt = Settings.Default.CellVolt;

            // Each setting string goes through Boolean.Parse, so anything other than a true/false
            // text throws FormatException. The volt list is indexed by the temperature list's
            // count, so it must have at least as many entries.
            for (var i = 0; i < drawTemp.Count; i++)
            {
                userDefInfo.Info.DrawCellTemp[i] = Boolean.Parse(drawTemp[i]);
                userDefInfo.Info.DrawCellVolt[i] = Boolean.Parse(drawVolt[i]);
            }
        }

        #region グラフに関するノート描画


        /// <summary>
        /// Adds a comment at the picture size and shows it at once by redrawing the comment layer
        /// and composing the front buffer.
        /// </summary>
        protected void AddComment()
        {
            // Uses the last comment's size, so a new note matches the previous one. Int32.Parse
            // throws if that size is not a number; with no comments the current field value is
            // kept.
            if (this.gc.Count != 0)
                this.commentFontSize = Int32.Parse(gc[gc.Count - 1].Size);

            var g = new GraphComent(this.picBox.Size);
            g.Size = this.commentFontSize.ToString();
            // The comment is added to both bsComment and gc. The grid and the drawing must both
            // see it.
            this.bsComment.Add(g);
            this.bsComment.ResetBindings(false);

            this.gc.Add(g);
            
            DrawCommentLayer(this.bmpCommentLayer);
            PaintGraphisc();
            
        }

        protected void DellComment()
        {
            // Empties both the binding list and gc, then redraws, so the comment layer ends up
            // holding only the overlap notes.
            this.bsComment.Clear();
            this.bsComment.ResetBindings(false);

            this.gc.Clear();
            
            DrawCommentLayer(this.bmpCommentLayer);
            PaintGraphisc();
        }

        protected void DrawCommentLayer(Bitmap bmp)
        {
            // Draws at the stored positions (sw false). Exports pass true to recompute positions
            // for a different bitmap size.
            DrawCommentLayer(bmp, false);
        }
        protected void SaveSize()
        {
            // SaveSize and RestPoint bracket an export. Each overlap saves its note geometry
            // before DrawCommentLayer(..., true) recalculates it, and gets it back afterwards.
            if (_OverLapInfo != null)
            {
                foreach (var overlap in _OverLapInfo)
                {
                    overlap.SaveSize();
                }
            }
        }
        protected void RestPoint()
        {
            if (_OverLapInfo != null)
            {
                foreach (var overlap in _OverLapInfo)
                {
                    overlap.RestPoint();
                }
            }
        }
        protected void DrawCommentLayer(Bitmap bmp, Boolean sw)
        {
            // Without loaded data the bitmap is left as it was, including any old content.
            if (Program.GraphViewerGraphController.LifeData == null)
                return;

            // Comment
            var g = Graphics.FromImage(bmp);
            // Clearing to the back color and calling MakeTransparent at the end leave only what
            // was drawn visible over the lower layers.
            g.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);

            foreach (GraphComent gc in this.gc)
            {
                // With sw true each note recomputes its point for this bitmap's size before
                // drawing, so an export at another size keeps notes in proportion.
                if (sw)
                    gc.CalcDrawPoint(bmp.Size);
                gc.Draw(g, bmp.Size);
            }

            // OverLap
            if (_OverLapInfo != null)
            {
                foreach (var overlap in _OverLapInfo)
                {
                    if (sw)
                        overlap.CalcDrawPointNote(bmp.Size);
                    overlap.DrawNote(g, bmp.Size);
                }
            }
            

            // The selected comment is drawn again with its rectangle, but not on the Life element.
            if (this.myElement != GVElement.Life && currentComment != null)
            {
                currentComment.Draw(g, bmp.Size);
                // DrawCurrentCommentRect always draws into bmpCommentLayer, whatever bitmap was
                // passed in.
                DrawCurrentCommentRect();
            }

            // Any pixel drawn in exactly the back color also becomes transparent.
            bmp.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);

            g.Dispose();
        }

        /// <summary>
        /// Differs from DrawCommentLayer: comments are drawn against picBox.Size instead of the
        /// bitmap size, positions are never recomputed, and the selected comment is highlighted for
        /// every element.
        /// </summary>
        protected void DrawCommentLayer2(Bitmap bmp)
        {
            if (Program.GraphViewerGraphController.LifeData == null)
                return;

            var g = Graphics.FromImage(bmp);
            g.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);

            foreach (GraphComent gc in this.gc)
            {
                gc.Draw(g, this.picBox.Size);
            }

            if (_OverLapInfo != null)
            {
                foreach (var overlap in _OverLapInfo)
                {
                    overlap.DrawNote(g, bmp.Size);
                }
            }
            

            if (currentComment != null)
            {
                currentComment.Draw(g, bmp.Size);
                DrawCurrentCommentRect();
            }

            bmp.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);

            g.Dispose();
        }


        /// <summary>
        /// Enables Next only while CurrentNo is below MaxCount - count. For example, with MaxCount
        /// 10 and count 2, CurrentNo 7 leaves it enabled and 8 disables it. Prev is disabled at 0
        /// and below.
        /// </summary>
        protected void SetButtonEnable(ToolStripButton tsNext, ToolStripButton tsPrev, Int32 count)
        {
            if (_gcc.CurrentNo >= Program.GraphViewerGraphController.MaxCount - count)
            {
                tsNext.Enabled = false;
            }
            else
            {
                tsNext.Enabled = true;
            }

            if (_gcc.CurrentNo <= 0)
            {
                tsPrev.Enabled = false;
            }
            else
            {
                tsPrev.Enabled = true;
            }
        } 
        #endregion

        public UserDefineInfo UserDefInfo
        {
            get
            {
                return userDefInfo;
            }
            set
            {
                userDefInfo = value;
                // A fresh plot is built from the new info, so any drawing in progress loses its
                // indexes.
                plot = new GraphDrawingPlotInfo(userDefInfo);
            }
        }

        public bool IsCurrentTab
        {
            get
            {
                return isCurrentTab;
            }
            set
            {
                isCurrentTab = value;
            }
        }
        /// <summary>
        /// Common event handling for derived panes. It returns false when this tab is not current,
        /// so the caller can skip its own redraw.
        /// </summary>
        protected Boolean UpDateCommon(GraphEvent ev, ViewTypeGraph viewType)
        {
            #region Common
            // On close the wave and overlap layers are replaced with empty bitmaps, so no stale
            // waves remain.
            if (GVEventCode.Close == ev.EventCode)
            {
                InitOpen = false;
                bmpWaveLayer.Dispose();
                bmpWaveLayer = new Bitmap(picBox.Width, picBox.Height);

                bmpOverLapLayer.Dispose();
                bmpOverLapLayer = new Bitmap(picBox.Width, picBox.Height);
            }
            // Runs on Open, and also on the first event whose code is the zero value. It reloads
            // the colors, current polarity and rest drawing from settings, then drops the overlaps
            // and comments.
            if (GVEventCode.Open == ev.EventCode || (InitOpen == false && ev.EventCode == 0))
            {
                InitOpen = true;
                UserDefInfo.Custom.AxisColor = Settings.Default.AxisColor;
                UserDefInfo.Custom.GridColor = Settings.Default.ScaleColor;
                UserDefInfo.Info.CurrentPol = Settings.Default.CurrPol;
                UserDefInfo.Info.DrawRest = Settings.Default.DrawRest;
                ClearOverLap(viewType);
                gc.Clear();
                CreateAllGraphNote();
            }
            // Everything below runs only for the visible tab.
            if (!IsCurrentTab)
            {
                return false;
            }
            #endregion
            Console.WriteLine("UpDateCommon【event】 : " + ev.EventCode + "//" + myElement);
            switch (ev.EventCode)
            {
                case GVEventCode.UpDate:
                    // A profile customization update refreshes the selected columns (except on
                    // VI), the notes and the comment layer, and empties the wave layers so they
                    // redraw.
                    if (GVElement.FormProfPainCust == ev.Element)
                    {
                        if (GVElement.VI != myElement)
                        {
                            Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
                        }
                        UpdateAllGraphNote();
                        DrawCommentLayer(bmpCommentLayer);
                        bmpWaveLayer.Dispose();
                        bmpWaveLayer = new Bitmap(picBox.Width, picBox.Height);

                        bmpOverLapLayer.Dispose();
                        bmpOverLapLayer = new Bitmap(picBox.Width, picBox.Height);
                    }
                    else if (GVElement.FormAllPainCust == ev.Element)
                    {
                        // A whole-window customization only reloads the colors and flags, then
                        // redraws the comment and cursor layers; the waves are kept.
                        UserDefInfo.Custom.AxisColor = Settings.Default.AxisColor;
                        UserDefInfo.Info.CurrentPol = Settings.Default.CurrPol;
                        UserDefInfo.Info.DrawRest = Settings.Default.DrawRest;
                        DrawCommentLayer(bmpCommentLayer);
                        DrawLayerAB(bmpLayer1);
                    }
                    break;
                // Up and down buttons change the overlap set for this view type, so the wave
                // layers are emptied to be redrawn.
                case GVEventCode.ButtonUp:
                case GVEventCode.ButtonDown:
                    ChangeOverLap(viewType);
                    DrawCommentLayer(bmpCommentLayer);
                    bmpWaveLayer.Dispose();
                    bmpWaveLayer = new Bitmap(picBox.Width, picBox.Height);

                    bmpOverLapLayer.Dispose();
                    bmpOverLapLayer = new Bitmap(picBox.Width, picBox.Height);
                    break;
                case GVEventCode.YSelect:
                    UpdateAllGraphNote();
                    DrawCommentLayer(bmpCommentLayer);
                    bmpWaveLayer.Dispose();
                    bmpWaveLayer = new Bitmap(picBox.Width, picBox.Height);

                    bmpOverLapLayer.Dispose();
                    bmpOverLapLayer = new Bitmap(picBox.Width, picBox.Height);
                    break;
                // Cursor events need no layer rebuild here.
                case GVEventCode.ABCursor:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Dispatches to the controller by view type. Other view types do nothing.
        /// </summary>
        public void ChangeOverLap(ViewTypeGraph viewType)
        {
            switch (viewType)
            {
                case ViewTypeGraph.GT_PROF_ONE_CYCLE:
                    _gcc.ChangeOverLapProfile();
                    break;
                case ViewTypeGraph.GT_2PROF:
                    _gcc.ChangeOverLap2Profile();
                    break;
                
                case ViewTypeGraph.GT_IV:
                    _gcc.ChangeOverLapVI();
                    break;
            }

        }
        /// <summary>
        /// Copies the current front buffer into grTopBk. PaintGraphisc restores that copy when a
        /// draw is cancelled.
        /// </summary>
        public void SetBuckupLayer()
        {
            grTop.Render(grTopBk.Graphics);
        }

        /// <summary>
        /// 全体レイヤーを更新
        /// </summary>
        /// <param name="code"></param>
        protected void UpdateLayer(GVEventCode code)
        {
            // These events change what is plotted. All three data layers are redrawn at picture
            // size and composed into grTop, while the comment and cursor layers are kept.
            if (code == GVEventCode.UpDate ||
                code == GVEventCode.Open ||
                code == GVEventCode.YSelect ||
                code == GVEventCode.ButtonZoomIn ||
                code == GVEventCode.ButtonUp ||
                code == GVEventCode.ButtonDown
                )
            {
                bmpWaveLayer.Dispose();
                bmpWaveLayer = new Bitmap(picBox.Width, picBox.Height);

                bmpOverLapLayer.Dispose();
                bmpOverLapLayer = new Bitmap(picBox.Width, picBox.Height);

                DrawBottomLayer(bmpBottomLayer);

                DrawWaveLayerForOneLayer(bmpWaveLayer, ProfilePainLayer.eWaveLayer);
                DrawWaveLayerForOneLayer(bmpOverLapLayer, ProfilePainLayer.eOverLapLayer);
                
                PaintGraphisc(grTop.Graphics);
            }
            else if (code == GVEventCode.PostCountNo)
            {
                // A count change only replaces the current-wave layer; the bottom and overlap
                // layers are kept.
                bmpWaveLayer.Dispose();
                bmpWaveLayer = new Bitmap(picBox.Width, picBox.Height);
                DrawWaveLayerForOneLayer(bmpWaveLayer, ProfilePainLayer.eWaveLayer);
                
                PaintGraphisc(grTop.Graphics);
            }

        }

        private void ClearOverLap(ViewTypeGraph viewType)
        {
            switch (viewType)
            {
                case ViewTypeGraph.GT_PROF_ONE_CYCLE:
                    _gcc.ClearOverLapProfile();
                    break;
                case ViewTypeGraph.GT_2PROF:
                    _gcc.ClearOverLap2Profile();
                    break;
                case ViewTypeGraph.GT_IV:
                    _gcc.ClearOverLapVI();
                    break;
            }

        }

        private void AddOverLap(ViewTypeGraph viewType)
        {
            switch (viewType)
            {
                case ViewTypeGraph.GT_PROF_ONE_CYCLE:
                    _gcc.OverLapProfile();
                    break;
                case ViewTypeGraph.GT_2PROF:
                    _gcc.OverLap2Profile();
                    break;
                case ViewTypeGraph.GT_IV:
                    _gcc.OverLapVI();
                    break;
            }
        }
        public void CreateAllGraphNote()
        {
        }

        public void AddGraphNote()
        {
            // Takes the most recently added overlap only; a null or empty list returns without
            // doing anything.
            var list = _gcc.GetOverLapDatas();
            if (list == null)
                return;
            if (0 >= list.Count)
                return;

            var overlap = list[list.Count - 1];
            
            IsContains(overlap.FileName);
        }

        public void UpdateAllGraphNote()
        {
            var list = _gcc.GetOverLapDatas();
            // Passes each overlap to UpdateGraphNote in list order.
            foreach (var overlap in list)
            {
                UpdateGraphNote(overlap);
            }
        }

        public void UpdateGraphNote(OverLapInfo overlap)
        {
        }

        public void UpdateCurrentGraphNote()
        {
            var list = _gcc.GetOverLapDatas();
            if (list == null)
                return;
            var no = 0;
            var i = list.Count;
        }

        public void UpdateCurrentGraphNote2()
        {
            var list = _gcc.GetOverLapDatas();
            if (list == null)
                return;
            var no = 0;
            var i = list.Count;
        }

        /// <summary>
        /// Builds one note per wave of the overlap and links each note and the overlap both ways
        /// through Node1..Node4 and OverLapInfo. Returns null for a null overlap.
        /// </summary>
        private GraphNote[] CreateGraphNote(OverLapInfo overlap)
        {
            if (overlap == null)
                return null;
            GraphNote[] gg = new GraphNote[4];
            gg[0] = new GraphNote(picBox.Size, overlap.WaveName1, 0);
            gg[1] = new GraphNote(picBox.Size, overlap.WaveName2, 1);
            gg[2] = new GraphNote(picBox.Size, overlap.WaveName3, 2);
            gg[3] = new GraphNote(picBox.Size, overlap.WaveName4, 3);

            gg[0].FileName = overlap.FileName;
            gg[1].FileName = overlap.FileName;
            gg[2].FileName = overlap.FileName;
            gg[3].FileName = overlap.FileName;

            gg[0].Enable = overlap.EnableNote;
            gg[1].Enable = overlap.EnableNote;
            gg[2].Enable = overlap.EnableNote;
            gg[3].Enable = overlap.EnableNote;

            // Each note's brush takes the color of its own wave, so the label matches its line.
            gg[0].WaveBrush = new SolidBrush(overlap.Color1);
            gg[1].WaveBrush = new SolidBrush(overlap.Color2);
            gg[2].WaveBrush = new SolidBrush(overlap.Color3);
            gg[3].WaveBrush = new SolidBrush(overlap.Color4);

            overlap.Node1 = gg[0];
            overlap.Node2 = gg[1];
            overlap.Node3 = gg[2];
            overlap.Node4 = gg[3];

            gg[0].OverLapInfo = overlap;
            gg[1].OverLapInfo = overlap;
            gg[2].OverLapInfo = overlap;
            gg[3].OverLapInfo = overlap;

            // Aligns all four notes on the smallest X, capped by the picture width. For example,
            // with width 800 and X values 650, 700, 640 and 900, all four become 640.
            var width = picBox.Size.Width;
            Int32 i;
            foreach (var aGg in gg)
            {
                i = Int32.Parse(aGg.X);
                if (width > i)
                    width = i;
            }
            foreach (var aGg in gg)
            {
                aGg.X = width.ToString();
            }
            
            return gg;
        }

        protected Boolean IsContains(String fileName)
        {
            return false;
        }

        protected void AddIndepFile(DragEventArgs e)
        {
            // Each dropped file is opened and its notes added. A failure shows a message naming
            // that file and moves on to the next.
            var files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            for (Int32 i = 0; i < files.Length; i++)
            {
                try
                {
                    _gcc.IndepOpen(files[i]);
                    AddGraphNote();
                }
                catch
                {
                    MessageBox.Show(msgtxt.CANT_OPEN_THE_FILE + ":" + files[i]);
                }
            }
        }

        /// <summary>
        /// 指定したランダムテストデータファイルを開く＆グラフに追加
        /// </summary>
        /// <param name="s"></param>
        protected void AddIndepFile(String[] s)
        {
            // Same as the drag-and-drop overload, except that null or empty paths are skipped.
            for (Int32 i = 0; i < s.Length; i++)
            {
                try
                {
                    if (!String.IsNullOrEmpty(s[i]))
                    {
                        _gcc.IndepOpen(s[i]);
                        AddGraphNote();
                    }
                }
                catch
                {
                    MessageBox.Show(msgtxt.CANT_OPEN_THE_FILE + ":" + s[i]);
                }
            }
        }

        protected void ClearCommentSelect()
        {
            // Clears the inner-hit state of every comment; overlap notes are not touched.
            foreach (var c in gc)
            {
                c.ClearIsInner();
            }
        }

        protected Boolean SetCurrentComment(MouseEventArgs e)
        {
            // The mouse point is made relative to this control's location, the same frame used by
            // MoveGraphObjects.
            var pt = new Point(e.X - Location.X, e.Y - Location.Y);

            // Resetting first means a miss always leaves nothing selected.
            currentComment = null;
            Int32 i;
            // Searches from the last comment, the one drawn on top, so the topmost overlapping
            // comment wins.
            for (i = gc.Count - 1; i >= 0; i--)
            {
                if (gc[i].IsInner(pt))
                {
                    currentComment = gc[i];
                    return true;
                }
            }

            // Overlap notes are tried only after every comment misses, each overlap from the last,
            // and inside one overlap Node1 to Node4 in order; notes that report IsNone cannot be
            // selected.
            if (_OverLapInfo != null)
            {
                for (i = _OverLapInfo.Count - 1; i >= 0; i--)
                {
                    if (_OverLapInfo[i].Node1.IsInner(pt) && !_OverLapInfo[i].Node1.IsNone())
                    {
                        currentComment = _OverLapInfo[i].Node1;
                        return true;
                    }
                    if (_OverLapInfo[i].Node2.IsInner(pt) && !_OverLapInfo[i].Node2.IsNone())
                    {
                        currentComment = _OverLapInfo[i].Node2;
                        return true;
                    }
                    if (_OverLapInfo[i].Node3.IsInner(pt) && !_OverLapInfo[i].Node3.IsNone())
                    {
                        currentComment = _OverLapInfo[i].Node3;
                        return true;
                    }
                    if (_OverLapInfo[i].Node4.IsInner(pt) && !_OverLapInfo[i].Node4.IsNone())
                    {
                        currentComment = _OverLapInfo[i].Node4;
                        return true;
                    }
                }
            }

            
            return false;
        }

        protected void OffSecectedFlag()
        {
            // Drops the selection, so the next comment draw shows no rectangle.
            currentComment = null;
        }

        public void RemoveNote(String fileName)
        {
            ReDraw();
        }

        
        public void ReDraw()
        {
            // Hides the preview, redraws the comments, composes grTop and refreshes the picture
            // box.
            enablePreview = false;
            DrawCommentLayer(this.bmpCommentLayer);
            Console.WriteLine("// 【Refresh】UiProfilePain.ReDraw");
            PaintGraphisc();
            picBox.Refresh();
        }
        public void RemoveComment(Int32 index)
        {
            // An index out of range is ignored, but the pane is still redrawn. bsComment is not
            // changed here.
            if (0 <= index && index < gc.Count)
            {
                gc.RemoveAt(index);
            }
            ReDraw();
        }

        protected void DrawCurrentCommentRect()
        {
            // Draws the selection rectangle straight onto bmpCommentLayer, over what is already
            // there.
            var g = Graphics.FromImage(bmpCommentLayer);
            if (currentComment != null)
            {
                currentComment.DrawRect(g);
            }
            g.Dispose();
        }

        protected void MoveGraphObjects(MouseEventArgs e)
        {
            var g = Graphics.FromImage(bmpCommentLayer);
            if (currentComment != null)
            {
                // A dragged comment takes the mouse point relative to the control, stored as
                // strings.
                currentComment.X = (e.X - Location.X).ToString();
                currentComment.Y = (e.Y - Location.Y).ToString();
                DrawCurrentCommentRect();
            }
            else
            {
                //"A" and "B" Cursor
                // 0は常にAカーソル,1は常にBカーソル
                for (Int32 i = 0; i < abcurr.Length; i++)
                {
                    // j is the other cursor of the pair. For i 0 it is 1 (B), and for i 1 it is 0
                    // (A).
                    var j = 1 - i;  // iのother
                    if (abcurr[i].Selected)
                    {
                        abcurr[i].Move(new Point(e.X, e.Y));
                        // When the other cursor is aligned with this one, both move to the same
                        // point, so the pair is dragged together.
                        if (abcurr[j].OtherSelected)    // ＡＢともにalignされているとき
                        {
                            abcurr[j].Move(new Point(e.X, e.Y));
                        }
                    }
                }
            }
            g.Dispose();
        }

        protected void ModifyPreview(Graphics g)
        {
            // Places the preview 20 px from the left and 10 px above the bottom. With height 600
            // the frame spans y 370 to 590, and the volt and current images land at y 377 and 482.
            var rect = new Rectangle(20, picBox.Size.Height - 230, 220, 220);

            // ia applies the 0.8 alpha matrix, so the preview frame is translucent while the two
            // inner images are opaque.
            g.DrawImage(bmpPreview, rect, 0, 0, 220, 220, GraphicsUnit.Pixel, ia);
            g.DrawImage(bmpPreviewVolt, 30, picBox.Size.Height - 223);
            g.DrawImage(bmpPreviewCurr, 30, picBox.Size.Height - 118);

        }

        // 全体描画
        protected void ModifyGraph(Graphics g)
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Fixed layer order: bottom, waves, comments, overlap waves, then cursors. Each later
            // layer covers the earlier ones wherever it is not transparent.
            g.DrawImage(bmpBottomLayer, 0, 0);
            g.DrawImage(bmpWaveLayer, 0, 0);
            g.DrawImage(bmpCommentLayer, 0, 0);
            g.DrawImage(bmpOverLapLayer, 0, 0);
            g.DrawImage(bmpLayer1, 0, 0);


        }
        // 全体描画
        protected void ModifyGraphNonABCurr(Graphics g)
        {
            // Same order as ModifyGraph, without bmpLayer1, so the A/B cursors are left out.
            g.DrawImage(bmpBottomLayer, 0, 0);
            g.DrawImage(bmpWaveLayer, 0, 0);
            g.DrawImage(bmpCommentLayer, 0, 0);
            g.DrawImage(bmpOverLapLayer, 0, 0);
        }

        public void ChangeNoteEnabled(Int32 row, Boolean enabled)
        {
            ReDraw();
        }

        public void ChangeWaveEnabled(Int32 no, Boolean enabled)
        {
            // Only sets the flag. IsDraw reads it on the next wave redraw, and nothing is
            // repainted here.
            _gcc.WaveMemory.OverLapInfosProfile[no].EnableWave = enabled;
        }
        public void ChangeGraphNote(Int32 row, OverLapInfo overlap)
        {
            ReDraw();
        }

        public void ChangeCommentEnabled(Int32 index, Boolean enabled)
        {
            // Only an index inside gc changes an Enable flag, but the pane is redrawn either way.
            if (0 <= index && index < gc.Count)
            {
                gc[index].Enable = enabled;
            }
            ReDraw();
        }

        /// <summary>
        /// 全画面の印刷時に使用。全体を印刷は、うまくかけない
        /// </summary>
        /// <param name="bmp"></param>
        public void WriteFullScreen(Bitmap bmp)
        {
            // Cursor and note positions are saved before drawing at the target size and are not
            // restored here, so the screen keeps the positions of the bitmap's size.
            SaveCurrPos();
            var g = Graphics.FromImage(bmp);

            var tmpLayer1 = new Bitmap(bmp.Size.Width, bmp.Size.Height);  // 軸、目盛り
            var tmpLayer2 = new Bitmap(bmp.Size.Width, bmp.Size.Height);  // 計測、A,B
            var tmpLayer3 = new Bitmap(bmp.Size.Width, bmp.Size.Height);  // メモ
            DrawBottomLayer(tmpLayer1);
            // Life and Efficient both use the life wave path here and skip the measurement layer.
            // tmpLayer2 then stays a fresh, fully transparent bitmap, so drawing it adds nothing.
            if (GVElement.Life == myElement || GVElement.Efficient == myElement)
            {
                DrawLifeWave(tmpLayer1);
            }
            else
            {
                // Current and overlap waves both go onto tmpLayer1 above its axes.
                DrawWaveLayerAll(tmpLayer1, tmpLayer1);
            }
            
            // true recomputes note positions for the target size.
            DrawCommentLayer(tmpLayer3, true);    // 引数 true
            if (GVElement.Life != myElement && GVElement.Efficient != myElement)
            {
                var gs = Graphics.FromImage(tmpLayer2);
                gs.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
                // Measurements and cursors share tmpLayer2. Its back color is cleared first and
                // made transparent after, so only the text and cursor lines remain.
                DrawLayerMeas(tmpLayer2);

                DrawLayerABTime(tmpLayer2, this.timABCurr);           // 計測情報
                tmpLayer2.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            }
            // Here the comments are composed below the measurement layer, the reverse of the
            // export methods.
            g.DrawImage(tmpLayer1, 0, 0);
            g.DrawImage(tmpLayer3, 0, 0);
            g.DrawImage(tmpLayer2, 0, 0);
            g.Dispose();
        }

        public void RestoreABCurrPosition()
        {
            // Life and Efficient never redrew the cursors at another size, so only the overlap
            // note points are restored for them.
            if (GVElement.Life != myElement && GVElement.Efficient != myElement)
            {
                for (var i = 0; i < posABCurr.Length; i++)
                {
                    // Size comes back before the moves so that the saved pixel X is read against
                    // the screen size.
                    abcurr[i].Size = sizeBak[i];
                    abcurr[i].Move(posABCurr[i]);
                    abcurr[i].X = posABCurr[i];
                    abcurr[i].MouseUp(posABCurr[i]);
                }
            }
            RestPoint();
        }
        private void SaveCurrPos()
        {
            // Stores each cursor's time, pixel X and size, then the overlap note sizes. Every
            // export calls this before its layer redraw.
            for (var i = 0; i < timABCurr.Length; i++)
            {
                timABCurr[i] = abcurr[i].GetFSec();
                posABCurr[i] = abcurr[i].X;
                sizeBak[i] = this.abcurr[i].Size;
            }
            SaveSize();
        }

        // 任意のサイズ
        public void Snapshot(SaveFileDialog sfd, Size size)
        {
            SaveCurrPos();

            // Each layer is drawn fresh at the requested size, so the saved image can be larger or
            // smaller than the screen.
            var bmp = new Bitmap(size.Width, size.Height);
            var g = Graphics.FromImage(bmp);

            var tmpLayer1 = new Bitmap(size.Width, size.Height);
            var tmpLayer2 = new Bitmap(size.Width, size.Height);
            var tmpLayer3 = new Bitmap(size.Width, size.Height);
            

            DrawBottomLayer(tmpLayer1);                     // 軸、目盛り
            // Life draws the life waves and Efficient draws its own data. Both leave tmpLayer2
            // empty and transparent, so they carry no cursors or measurements.
            if (GVElement.Life == myElement)
            {
                DrawLifeWave(tmpLayer1);                    // オーバーラップ波形
            }
            else if (GVElement.Efficient == myElement)
            {
                DrawEffWave(tmpLayer1);                    // オーバーラップ波形
            }
            else if (GVElement.VI == myElement)
            {
                var gs = Graphics.FromImage(tmpLayer2);
                gs.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);


                DrawWaveLayerAll(tmpLayer1, tmpLayer1); // 波形
                
                
                DrawLayerMeas(tmpLayer2);  // 計測情報

                DrawLayerABTime(tmpLayer2, this.timABCurr);           // 計測情報
                tmpLayer2.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            }
            else
            {
                var gs = Graphics.FromImage(tmpLayer2);
                gs.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
                

                DrawWaveLayerAll(tmpLayer1, tmpLayer1); // 波形

                
                DrawLayerMeas(tmpLayer2);  // 計測情報

                DrawLayerABTime(tmpLayer2, this.timABCurr);           // 計測情報
                tmpLayer2.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            }
            // Unlike WriteFullScreen, comments go above the measurements.
            DrawCommentLayer(tmpLayer3, true);               // メモレイヤ：引数

            g.DrawImage(tmpLayer1, 0, 0); 
            g.DrawImage(tmpLayer2, 0, 0);
            g.DrawImage(tmpLayer3, 0, 0); 

            // The dialog's filter index picks the format. An index matching none of these cases
            // saves nothing, and the bitmap is still disposed.
            switch ((SaveFormat) sfd.FilterIndex)
            {
                case SaveFormat.BMP:
                    bmp.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                    break;

                case SaveFormat.JPG:
                    try
                    {
                        bmp.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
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

            // Puts the cursors and notes back at screen size after the export redraw.
            RestoreABCurrPosition();
        }

        public BufferedGraphics GetBufferedGraphics(Size size)
        {
            // The layers are drawn onto a white-cleared buffer, so transparent areas come out
            // white.
            var bufferedGraphics = GetBufferedGraphicsWhite(size);

            SaveCurrPos();

            var g = bufferedGraphics.Graphics;

            var tmpLayer1 = new Bitmap(size.Width, size.Height);
            var tmpLayer2 = new Bitmap(size.Width, size.Height);
            var tmpLayer3 = new Bitmap(size.Width, size.Height);

            DrawBottomLayer(tmpLayer1);                     // 軸、目盛り
            if (GVElement.Life == myElement)
            {
                DrawLifeWave(tmpLayer1);                    // オーバーラップ波形
            }
            else if (GVElement.Efficient == myElement)
            {
                DrawEffWave(tmpLayer1);                    // オーバーラップ波形
            }
            else if (GVElement.VI == myElement)
            {
                var gs = Graphics.FromImage(tmpLayer2);
                gs.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);


                DrawWaveLayerAll(tmpLayer1, tmpLayer1); // 波形
                

                DrawLayerMeas(tmpLayer2);  // 計測情報
                DrawLayerABTime(tmpLayer2, this.timABCurr);           // 計測情報

                tmpLayer2.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            }
            else
            {
                var gs = Graphics.FromImage(tmpLayer2);
                gs.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);


                DrawWaveLayerAll(tmpLayer1, tmpLayer1); // 波形


                DrawLayerMeas(tmpLayer2);  // 計測情報

                DrawLayerABTime(tmpLayer2, this.timABCurr);           // 計測情報
                tmpLayer2.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            }
            DrawCommentLayer(tmpLayer3, true);               // メモレイヤ：引数

            g.DrawImage(tmpLayer1, 0, 0);
            g.DrawImage(tmpLayer2, 0, 0);
            g.DrawImage(tmpLayer3, 0, 0);


            // The caller owns the returned buffer and must dispose it.
            RestoreABCurrPosition();
            return bufferedGraphics;
        }
        public Bitmap GetBitmap(Size size)
        {
            // Same layers as GetBufferedGraphics, but on a fresh bitmap, so uncovered areas stay
            // transparent instead of white. The caller must dispose it.
            var bmp = new Bitmap(size.Width, size.Height);
            SaveCurrPos();
            var g = Graphics.FromImage(bmp);

            var tmpLayer1 = new Bitmap(size.Width, size.Height);
            var tmpLayer2 = new Bitmap(size.Width, size.Height);
            var tmpLayer3 = new Bitmap(size.Width, size.Height);

            DrawBottomLayer(tmpLayer1);                     // 軸、目盛り
            if (GVElement.Life == myElement)
            {
                DrawLifeWave(tmpLayer1);                    // オーバーラップ波形
            }
            else if (GVElement.Efficient == myElement)
            {
                DrawEffWave(tmpLayer1);                    // オーバーラップ波形
            }
            else if (GVElement.VI == myElement)
            {
                var gs = Graphics.FromImage(tmpLayer2);
                gs.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);


                DrawWaveLayerAll(tmpLayer1, tmpLayer1); // 波形
                

                DrawLayerMeas(tmpLayer2);  // 計測情報
                DrawLayerABTime(tmpLayer2, this.timABCurr);           // 計測情報

                tmpLayer2.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            }
            else
            {
                var gs = Graphics.FromImage(tmpLayer2);
                gs.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);


                DrawWaveLayerAll(tmpLayer1, tmpLayer1); // 波形


                DrawLayerMeas(tmpLayer2);  // 計測情報

                DrawLayerABTime(tmpLayer2, this.timABCurr);           // 計測情報
                tmpLayer2.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            }
            DrawCommentLayer(tmpLayer3, true);               // メモレイヤ：引数

            g.DrawImage(tmpLayer1, 0, 0);
            g.DrawImage(tmpLayer2, 0, 0);
            g.DrawImage(tmpLayer3, 0, 0);


            RestoreABCurrPosition();
            return bmp;
        }
        public BufferedGraphics GetBufferedGraphicsWhite(Size size)
        {
            var bmp = new Bitmap(size.Width, size.Height);
            // A new context per call, sized to the bitmap, so this buffer is independent of the
            // on-screen context.
            var context = new BufferedGraphicsContext();
            context.MaximumBuffer = bmp.Size;
            var bufferedGraphics = context.Allocate(Graphics.FromImage(bmp), new Rectangle(0, 0, bmp.Size.Width, bmp.Size.Height));
            // Cleared to white; later drawing goes on top.
            bufferedGraphics.Graphics.Clear(Color.White);

            return bufferedGraphics;
        }
        protected void DrawLayerABTime(Bitmap bmp,Single[] tim)
        {
            if (Program.GraphViewerGraphController.LifeData == null)
                return;
            var g = Graphics.FromImage(bmp);

            for (var i = 0; i < abcurr.Length; i++)
            {
                // Each cursor takes the target size and is moved by time rather than pixel, so it
                // lands at the same time on a bitmap of a different width.
                abcurr[i].Size = bmp.Size;
                abcurr[i].Move(tim[i]);
                abcurr[i].Draw(g);
            }
            g.Dispose();
        }
        // 全体描画
        protected void DrawLayerAB(Bitmap bmp)
        {
            // Without data nothing is drawn and the bitmap keeps its old content.
            if (Program.GraphViewerGraphController.LifeData == null)
                return;
            var g = Graphics.FromImage(bmp);
            // Clears to the back color and makes it transparent afterwards, so only the cursor
            // lines show above the lower layers.
            g.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            for (var i = 0; i < abcurr.Length; i++)
            {
                abcurr[i].Size = bmp.Size;
                abcurr[i].Draw(g);
            }
            bmp.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);

            g.Dispose();
        }

        /// <summary>
        /// Draws the cursors without clearing, so earlier content such as the measurement text
        /// stays.
        /// </summary>
        protected void DrawLayerAB(Bitmap bmp,Boolean tf)
        {
            if (Program.GraphViewerGraphController.LifeData == null)
                return;
            var g = Graphics.FromImage(bmp);
            for (var i = 0; i < abcurr.Length; i++)
            {
                abcurr[i].Size = bmp.Size;

                abcurr[i].Draw(g);
            }
            g.Dispose();
        }

        /// <summary>
        /// 指定したグラフィックスに描く
        /// </summary>
        /// <param name="graphics"></param>
        protected void DrawLayerAB(Graphics graphics)
        {
            if (Program.GraphViewerGraphController.LifeData == null)
                return;
            // Draws at each cursor's current size and position, without resizing.
            for (int i = 0; i < abcurr.Length; i++)
            {
                abcurr[i].Draw(graphics);
            }
        }
        protected Boolean DrawBottomLayer(Bitmap bmp)
        {
            Boolean b;
            var g = Graphics.FromImage(bmp);
            // The controller draws axes and grid for this element at the bitmap size. Its result
            // is returned, and DrawLayerForOverLap uses it as the go-ahead for drawing waves.
            b = Program.GraphViewerGraphController.PreDraw(bmp.Size, g, this.myElement);
            g.Dispose();

            return b;
        }

        protected void PaintGraphisc(Graphics g)
        {
            // A cancelled draw restores the backed-up frame under the lock and clears the flag, so
            // the next call composes normally.
            if (isCancel)
            {
                semGraph.WaitOne();
                grTopBk.Render(grTop.Graphics);
                semGraph.Release(1);
                isCancel = false;
                return;
            }
            // Composition into the front buffer holds the semaphore, so a restore and a compose
            // cannot overlap.
            semGraph.WaitOne();
            ModifyGraph(g);
            semGraph.Release(1);
        }
        protected void PaintGraphisc()
        {
            PaintGraphisc(grTop.Graphics);
        }


        //----------------------
        //その他プロファイル
        //----------------------

        /// <summary>
        /// 複数回に分けてレイヤを描画する。今回、描画した場合はtrue.全体が描かれたらfalse
        /// </summary>
        /// <returns></returns>
        public virtual Boolean DrawLayerForOverLap(int tabNo)
        {
            // Incremental drawing: the first call draws the bottom layer, and each later call
            // draws one wave. It returns true while more remains, so a caller repeats it until it
            // returns false.
            ProfilePainReturnCode code = ProfilePainReturnCode.eErrorInit;

            // If the bottom layer draw returns false, isContinue stays false and the next call
            // tries the bottom layer again.
            if (!isContinue)
            {
                isContinue = DrawBottomLayer(bmpBottomLayer);
                return isContinue;
            }
                code = DrawWaveLayerForOneWave(tabNo);

            // eSuccessContinue keeps going. Completion or cancel rewinds the plot indexes, and any
            // error stops without rewinding.
            switch (code)
            {
                case ProfilePainReturnCode.eSuccessContinue:
                    isContinue = true;
                    break;
                case ProfilePainReturnCode.eSuccess:
                case ProfilePainReturnCode.eSuccessCancel:
                    this.plot.ResetIndex();
                    isContinue = false;
                    break;
                default:
                    isContinue = false;
                    break;
            }
            // Applied after each step, so any back-colored pixels in the wave layer turn
            // transparent.
            bmpWaveLayer.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            return isContinue;
        }

        public void SetPaintPictureEvent()
        {
            Console.WriteLine("// 【Refresh】UiProfilePain.SetPaintPictureEvent ");
            // Composes grTop from the current layers and repaints the picture box.
            PaintGraphisc();
            picBox.Refresh();
        }
        /// <summary>
        /// With no data nothing is drawn; otherwise both layers are drawn in one pass each.
        /// </summary>
        protected void DrawWaveLayerAll(Bitmap bmpWave, Bitmap bmpOverLap)
        {
            if (Program.GraphViewerGraphController.LifeData == null)
                return;
            DrawWaveLayerForOneLayer(bmpWave, ProfilePainLayer.eWaveLayer);
            DrawWaveLayerForOneLayer(bmpOverLap, ProfilePainLayer.eOverLapLayer);
        }

        /// <summary>
        /// Draws every wave of one layer in a single call. It returns eSuccess when the data runs
        /// out or the layer ends, and returns the SetLayerIndex code when that call does not
        /// succeed.
        /// </summary>
        protected ProfilePainReturnCode DrawWaveLayerForOneLayer(Bitmap bmp, ProfilePainLayer layer)
        {
            var g = Graphics.FromImage(bmp);
            ProfilePainReturnCode code = plot.SetLayerIndex(layer);

            if (code != ProfilePainReturnCode.eSuccess)
            {
                g.Dispose();
                return code;
            }
            // Without a control center nothing can be fetched, so it reports an init error.
            if (Program.GraphViewerGraphController.GraphContorolCenter == null)
            {                 
                g.Dispose();
                return ProfilePainReturnCode.eErrorInit;
            }

            OneWaveDrawData drawData;
            do
            {
                // VI draws read the selected columns; every other element reads the plot's current
                // wave.
                if (GVElement.VI != myElement)
                {
                    drawData = Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.GetDrawData(plot, myElement);
                }
                else
                {
                    drawData = Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.GetDrawDataVI(plot, myElement, columnList);
                }
                // A null draw data or a null X list ends the pass and rewinds the indexes.
                if (drawData == null)
                {
                    plot.ResetIndex();
                    g.Dispose();
                    return ProfilePainReturnCode.eSuccess;
                }
                if (drawData.XDataList == null)
                {
                    plot.ResetIndex();
                    g.Dispose();
                    return ProfilePainReturnCode.eSuccess;
                }

                // A min/max fill takes precedence over lines and skips the IsDraw check, so a
                // hidden wave or cell can still be filled. VI never fills.
                if (this.IsFillDraw(drawData) && GVElement.VI != myElement)
                {
                    Program.GraphViewerGraphController.StartSampling = plot.IsCurrentWaveLayer();
                    Program.GraphViewerGraphController.FillWaveRange(g, drawData);
                }
                else if (this.IsDraw(drawData))
                {
                    // The loop continues while UpdateIndex reports the same layer, so it stops as
                    // soon as the plot moves to another layer or past the end.
                    Program.GraphViewerGraphController.StartSampling = plot.IsCurrentWaveLayer();
                    Program.GraphViewerGraphController.DrawOneWave(g, drawData, plot);
                }

            } while (plot.UpdateIndex(drawData) == layer);

            g.Dispose();

            return ProfilePainReturnCode.eSuccess;
        }

        protected Graphics GetGraphicsInWaveBmp()
        {
            // Picks the bitmap for the plot's current layer. It returns null when the plot is on
            // neither, and the caller reports an init error.
            if (plot.IsCurrentWaveLayer())
            {
                return Graphics.FromImage(bmpWaveLayer);
            }
            if (plot.IsOverLapLayer())
            {
                return Graphics.FromImage(bmpOverLapLayer);
            }
            return null;
        }

        protected virtual ProfilePainReturnCode DrawWaveLayerForOneWave(int tabNo)
        {
            // Missing data or wave memory is a parameter error, and the step state is left as it
            // is.
            if (Program.GraphViewerGraphController.LifeData == null ||
                Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory == null)
            {

                return ProfilePainReturnCode.eErrorParam;
            }
            // A cancel rewinds the plot and reports eSuccessCancel; DrawLayerForOverLap then
            // stops.
            if (isCancel)
            {
                plot.ResetIndex();
                return ProfilePainReturnCode.eSuccessCancel;
            }

            Graphics g = GetGraphicsInWaveBmp();
            if (g == null)
                return ProfilePainReturnCode.eErrorInit;

            // Like DrawWaveLayerForOneLayer, a min/max fill goes before the cell lines; unlike it,
            // this step does not test XDataList for null.
            OneWaveDrawData drawData = Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.GetDrawData(plot, myElement);

            if (drawData == null)
            {
                plot.ResetIndex();
                g.Dispose();
                return ProfilePainReturnCode.eSuccess;
            }

            // Lines are drawn only when the wave is visible and not in min/max mode. Min/max mode
            // always fills, even for a hidden wave.
            if (this.IsDraw(drawData) && !this.IsFillDraw(drawData))
            {
                Program.GraphViewerGraphController.StartSampling = plot.IsCurrentWaveLayer();
                Program.GraphViewerGraphController.DrawOneWave(g, drawData, plot);
            }
            else if (this.IsFillDraw(drawData))
            {
                Program.GraphViewerGraphController.StartSampling = plot.IsCurrentWaveLayer();
                Program.GraphViewerGraphController.FillWaveRange(g, drawData);
            }
            
            g.Dispose();

            // Advances the plot to the next wave. eSuccessContinue is returned even when that was
            // the last one, so the end is detected by a null draw data on the next call.
            plot.UpdateIndex(drawData);

            return ProfilePainReturnCode.eSuccessContinue;
        }

        
        public Boolean IsDraw(OneWaveDrawData drawData)
        {
            // Starts as visible, and each check below can only hide the wave. The overlap's
            // EnableWave is checked first, then the per-cell switches for cell temperature and
            // voltage at the plot's current cell index.
            Boolean res = true;

            // 非表示
            if (!_gcc.WaveMemory.OverLapInfosProfile[plot.CurrentNo].EnableWave)
                return false;

            // セルは非表示
            if (SelectedColumn.CELL_TEMP == drawData.YName && !userDefInfo.Info.DrawCellTemp[plot.CurrentCellNo])
                return false;
            
            if (SelectedColumn.CELL_VOLTAGE == drawData.YName && !userDefInfo.Info.DrawCellVolt[plot.CurrentCellNo])
                return false;

            return res;
        }

        public Boolean IsFillDraw(OneWaveDrawData drawData)
        {
            // True only for cell temperature or cell voltage with the matching min/max-only
            // setting on. Every other column is drawn as lines.
            Boolean res = false;

            if ((drawData.YName == SelectedColumn.CELL_TEMP) && userDefInfo.Info.CellTempOnlyMinMax == true)
                res = true;

            if ((drawData.YName == SelectedColumn.CELL_VOLTAGE) && userDefInfo.Info.CellVoltOnlyMinMax == true)
                res = true;
            return res;
        }

        protected ProfilePainReturnCode DrawLayerForOverLap(OverLapInfo info)
        {
            if (Program.GraphViewerGraphController.LifeData == null ||
                Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory == null)
            {
                return ProfilePainReturnCode.eErrorParam;
            }
            // Draws the overlap straight onto the current wave layer, then composes grTop and
            // repaints at once.
            var g = Graphics.FromImage(bmpWaveLayer);
            if (g == null)
               return ProfilePainReturnCode.eErrorDataNull;
            info.Draw(g);
            PaintGraphisc();
            picBox.Refresh();
            return ProfilePainReturnCode.eSuccess;
        }
        protected void AddButton(Int32 yAxisToolStripNo)
        {
            // Insertion index on the tool strip. Y2 goes at 9. Y3 goes at 12 plus the Y2 count, so
            // 12 or 16. Y4 goes at 15 plus both counts, so 15, 19 or 23. This keeps the axes in
            // order whichever was added first.
            var offset = 0;
            switch (yAxisToolStripNo)
            {
                case 1:
                    // A count of 0 means the buttons are absent. Setting 4 first makes a repeated
                    // add a no-op.
                    if (y2ButtonCount == 0)
                    {
                        y2ButtonCount = 4;
                        offset = 9;
                        AddToolStripButton(tsProfilePain,offset, tsY2ZoomIn, tsY2ZoomOut, tsY2Up, tsY2Down);
                    }
                    break;
                case 2:
                    if (y3ButtonCount == 0)
                    {
                        y3ButtonCount = 4;
                        offset = 12;
                        offset += y2ButtonCount;
                        AddToolStripButton(tsProfilePain, offset, tsY3ZoomIn, tsY3ZoomOut, tsY3Up, tsY3Down);
                    }
                    break;
                case 3:
                    if (y4ButtonCount == 0)
                    {
                        y4ButtonCount = 4;
                        offset = 15;
                        offset += y2ButtonCount;
                        offset += y3ButtonCount;
                        AddToolStripButton(tsProfilePain, offset, tsY4ZoomIn, tsY4ZoomOut, tsY4Up, tsY4Down);
                    }
                    break;
            }
        }
        protected void RemoveButton(Int32 yAxisToolStripNo)
        {
            switch (yAxisToolStripNo)
            {
                case 1:
                    // Removal only runs when the buttons are present, so a double remove is
                    // harmless; the count returns to 0 so later insert offsets shrink.
                    if (y2ButtonCount == 4)
                    {
                        y2ButtonCount = 0;
                        RemoveToolStripButton(tsProfilePain,tsY2ZoomIn, tsY2ZoomOut, tsY2Up, tsY2Down);
                    }
                    break;
                case 2:
                    if (y3ButtonCount == 4)
                    {
                        y3ButtonCount = 0;
                        RemoveToolStripButton(tsProfilePain,tsY3ZoomIn, tsY3ZoomOut, tsY3Up, tsY3Down);
                    }
                    break;
                case 3:
                    if (y4ButtonCount == 4)
                    {
                        y4ButtonCount = 0;
                        RemoveToolStripButton(tsProfilePain, tsY4ZoomIn, tsY4ZoomOut, tsY4Up, tsY4Down);
                    }
                    break;
                default:
                    break;
            }
        }
        protected void RemoveToolStripButton(ToolStrip ts,
            ToolStripButton zoomIn,
            ToolStripButton zoomOut,
            ToolStripButton up,
            ToolStripButton down)
        {
            ts.Items.Remove(zoomIn);
            ts.Items.Remove(zoomOut);
            ts.Items.Remove(up);
            ts.Items.Remove(down);
        }
        protected void AddToolStripButton(ToolStrip ts,int offset,
            ToolStripButton zoomIn,
            ToolStripButton zoomOut,
            ToolStripButton up,
            ToolStripButton down)
        {
            // Inserted one after another starting at offset, so the order is zoom in, zoom out,
            // up, down.
            ts.Items.Insert(offset, zoomIn);
            ts.Items.Insert(offset+1, zoomOut);
            ts.Items.Insert(offset+2, up);
            ts.Items.Insert(offset+3, down);
        }

        /// <summary>
        /// プロファイルタグ上部のドロップダウンメニューでタグが指定された時
        /// </summary>
        /// <param name="tm"></param>
        /// <param name="yMenuItemNo"></param>
        /// <param name="ev"></param>
        /// <param name="skipProfCustom"></param>
        protected void ChangeYMenuItem(ToolStripMenuItem tm, Int32 yMenuItemNo,GraphEvent ev, bool skipProfCustom)
        {
            // The menu item's Tag is parsed as a short number; 0 means no axis. Int16.Parse throws
            // when the tag is not numeric.
            Int32 n = Int16.Parse((String)tm.Tag);

            // Y1 (index 0) has no buttons. For Y2 to Y4, choosing 0 removes the buttons and any
            // other value adds them.
            if (yMenuItemNo > 0)
            {
                if (n == 0)
                {
                    RemoveButton(yMenuItemNo);
                }
                else
                {
                    AddButton(yMenuItemNo);
                }
            }
            switch (yMenuItemNo)
            {
                case 0:
                    tsddby1.Image = tm.Image;
                    // The choice is stored in the profile settings only when no event is passed
                    // and skipProfCustom is false.
                    if (ev == null && !skipProfCustom)
                        Program.tmProfileCustom.Y1AXsisSelect = n;
                    break;
                case 1:
                    tsddby2.Image = tm.Image;
                    if (ev == null && !skipProfCustom)
                        Program.tmProfileCustom.Y2AXsisSelect = n;
                    break;
                case 2:
                    tsddby3.Image = tm.Image;
                    if (ev == null && !skipProfCustom)
                        Program.tmProfileCustom.Y3AXsisSelect = n;
                    break;
                case 3:
                    tsddby4.Image = tm.Image;
                    if (ev == null && !skipProfCustom)
                        Program.tmProfileCustom.Y4AXsisSelect = n;
                    break;
            }
        }
        public void DrawLifeWave(Bitmap bmpWaveLayer)
        {
            // Draws every wave from the life form onto the given bitmap; without the form nothing
            // is drawn.
            if (fmLife == null)
                return;
            var drawDatas = fmLife.OneWaveDrawData;
            var g = Graphics.FromImage(bmpWaveLayer);
            foreach(OneWaveDrawData drawData in drawDatas)
            {
                Program.GraphViewerGraphController.DrawOneWave(g, drawData);
            }
            
        }
        public void DrawEffWave(Bitmap bmpWaveLayer)
        {
            // Same as DrawLifeWave, but the data comes from the efficiency form and a null list
            // skips drawing.
            if (Program.fmEff.OneWaveDrawData == null)
                return;
            var drawDatas = Program.fmEff.OneWaveDrawData;
            var g = Graphics.FromImage(bmpWaveLayer);
            foreach(OneWaveDrawData drawData in drawDatas)
            {
                Program.GraphViewerGraphController.DrawOneWave(g, drawData);
            }
            
        }

        public Int32 ClearABCurrStack()
        {
            // Clears both cursor stacks and returns only B's result.
            abcurr[0].StackClear();
            var num=abcurr[1].StackClear();
            return num;
        }

        protected void ClearCurrMeas()
        {
            currMeas = null;
        }

        protected void ClearCurrMeasIV()
        {
            currMeasIV = null;
        }

        protected void CreateCurrMeas(B3kResultFile b3k1, B3kResultFile b3k2)
        {
            // Binds the measurement overlay to the two result files and to this pane's cursor
            // array, so later cursor moves are read directly.
            currMeas = new CurrMeas(b3k1, b3k2, abcurr, picBox);
        }

        public void ChangeData(B3kResultFile b3k1, B3kResultFile b3k2)
        {
            // Throws if no CreateCurrMeas call has set currMeas.
            currMeas.ChangeData(b3k1, b3k2);
        }

        protected void CreateCurrMeasIV(B3kResultFile b3k1)
        {
            currMeasIV = new CurrMeasIV(b3k1, abcurr, picBox);
        }

        public void ChangeDataIV(B3kResultFile b3k1)
        {
            currMeasIV.ChangeDataIV(b3k1);
        }

        protected void DrawLayerMeas(Bitmap bmp)
        {
            // When both overlays exist, only the time-based one is drawn.
            if (currMeas != null)
            {
                currMeas.DrawLayerMeas(bmp);
                return;
            }
            if (currMeasIV != null)
            {
                currMeasIV.DrawLayerMeas(bmp);
            }
        }

        protected void DrawLayerABMeas(Bitmap bmp)
        {
            // Builds a cursor-and-measurement layer: clear to the back color, write the text, draw
            // the cursors over it without clearing, then make the back color transparent.
            var g = Graphics.FromImage(bmp);
            g.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            DrawLayerMeas(bmp);
            DrawLayerAB(bmp, false);
            bmp.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
            g.Dispose();
        }

        /// <summary>
        /// Writes the time difference between the cursors and, for each cursor, the monitor values
        /// of the selected Y axes, read from one result file or from two files joined end to end.
        /// </summary>
        public class CurrMeas
        {
            private Font _Font;

            private Brush brush;

            private PointF _Point;

            private B3kResultFile _b3k1;

            private B3kResultFile _b3k2;

            private ABCursor[] _abcurr;

            public CurrMeas(B3kResultFile b3k1, B3kResultFile b3k2, ABCursor[] abcurr, PictureBox box)
            {
                _Font = new Font("Verdana", 8F);
                brush = new SolidBrush(Settings.Default.AxisColor);
                _b3k1 = b3k1;
                _b3k2 = b3k2;
                _abcurr = abcurr;
                // The constructor places the text 180 px from the right edge. DrawLayerMeas moves
                // it to 200 px from the right of the target size.
                _Point = new PointF(box.Width - 180, 40f);
            }

            public void ChangeData(B3kResultFile b3k1, B3kResultFile b3k2)
            {
                _b3k1 = b3k1;
                _b3k2 = b3k2;
            }

            public void ReFresh(PictureBox box)
            {
                // A new brush picks up a changed axis color; the old brush is not disposed here.
                brush = new SolidBrush(Settings.Default.AxisColor);
                _Point = new PointF(box.Width - 180, 40f);
            }

            public void DrawLayerMeas(Bitmap bmp)
            {
                var graphics = Graphics.FromImage(bmp);
                DrawLayerMeas(graphics, bmp.Size);
                graphics.Dispose();
            }

            public void DrawLayerMeas(Graphics graphics, Size size)
            {
                MonDataLight mon;
                Int32 offset = 10;
                // Recomputed per draw, so exports at another width keep the text near the right
                // edge.
                _Point.X = (size.Width - 200);

                // 計測値表示、非表示
                if (!Program.fmOverall.EnableMeasure)
                    return;

                if (Program.GraphViewerGraphController.LifeData == null)
                    return;

                DrawLayerMeasTime(graphics, _Font, _Point, _abcurr);           // 計測情報
                mon = GetMonFromTime(_b3k1, _b3k2, _abcurr[0]);
                // Each block returns the next free offset, so the B rows continue below the A
                // rows.
                offset = DrawLayerMeasMeasYn(graphics, _Font, _Point, mon, "DataA:", offset);

                mon = GetMonFromTime(_b3k1, _b3k2, _abcurr[1]);
                offset = DrawLayerMeasMeasYn(graphics, _Font, _Point, mon, "DataB:", offset);
            }

            private void DrawLayerMeasTime(Graphics graphics, Font font, PointF p, ABCursor[] abcurr)
            {
                // B minus A, so it is negative when B is left of A. Any value below 0.01,
                // negatives included, uses three decimals. 0.005 gives "0.005", 0.05 gives "0.05"
                // and 12.34 gives "12.3".
                var tim = abcurr[1].GetFSec() - abcurr[0].GetFSec();
                string s;
                if (tim < 0.01)
                {
                    s = tim.ToString("0.000");
                }
                else if (tim < 0.1)
                {
                    s = tim.ToString("0.00");
                }
                else
                {
                    s = tim.ToString("0.0");
                }
                graphics.DrawString("Diff Time:" + s, font, brush, p.X, p.Y);
            }

            // コンボボックスが2つのときは、数分しか時間経過してないので、
            // 2つ目のデータを選択する
            private MonDataLight GetMonFromTime(B3kResultFile b3k1, B3kResultFile b3k2, ABCursor abcurr)
            {
                // With a second file, its times are shifted by the first file's last elapsed time
                // so both lie on one axis, and the sample nearer the cursor wins.
                MonDataLight mon1;
                MonDataLight mon2;
                Single tim = abcurr.GetFSec();
                mon1 = b3k1.GetMonDataLightOnPoint(tim);

                if (b3k2 == null)
                    return mon1;

                // Example: the first file ends at 3600 and the cursor is at 3605. The second file
                // is asked for 5. If mon1 is at 3600 and mon2 at 5, the distances are 5 and 0, so
                // mon2 is used. Ties also go to mon2.
                mon2 = b3k2.GetMonDataLightOnPoint(tim - b3k1.MonMinMax.dElapsedTimeMax);
                var ab1 = Math.Abs(mon1.fElapsedTime - tim);
                var ab2 = Math.Abs(mon2.fElapsedTime + b3k1.MonMinMax.dElapsedTimeMax - tim);
                if (ab1 < ab2)
                {
                    return mon1;
                }
                else
                {
                    return mon2;
                }
            }

            private Int32 DrawLayerMeasMeasYn(Graphics graphics, Font font, PointF point, MonDataLight mon, String cap, Int32 offset)
            {
                // Axis selections come from the profile settings; 0 means the axis is off.
                Int32 y1 = Program.tmProfileCustom.Y1AXsisSelect;
                Int32 y2 = Program.tmProfileCustom.Y2AXsisSelect;
                Int32 y3 = Program.tmProfileCustom.Y3AXsisSelect;
                Int32 y4 = Program.tmProfileCustom.Y4AXsisSelect;

                // Y1 is always written. Each enabled axis adds a 10 px row. With only Y2 enabled,
                // the A rows land at +10 and +20 and return 30, and the B rows land at +30 and
                // +40.
                DrawLayerMeasMeas(graphics, font, point.X, point.Y + offset, mon, "Y1 " + cap, y1);
                offset += 10;
                if (y2 != 0)
                {
                    DrawLayerMeasMeas(graphics, font, point.X, point.Y + offset, mon, "Y2 " + cap, y2);
                    offset += 10;
                }
                if (y3 != 0)
                {
                    DrawLayerMeasMeas(graphics, font, point.X, point.Y + offset, mon, "Y3 " + cap, y3);
                    offset += 10;
                }
                if (y4 != 0)
                {
                    DrawLayerMeasMeas(graphics, font, point.X, point.Y + offset, mon, "Y4 " + cap, y4);
                    offset += 10;
                }
                return offset;
            }

            private void DrawLayerMeasMeas(Graphics graphics, Font font, Single x, float y, MonDataLight mon, String cap, Int32 no)
            {
                if (mon != null)
                {
                    // The axis selection number is cast to MonMinMaxIndex to pick the value. A
                    // null sample writes nothing, but the row is still counted by the caller.
                    String s = mon.GetData((MonMinMaxIndex)no).ToString();
                    graphics.DrawString(cap + s, font, brush, x, y);
                }
            }
        }

        /// <summary>
        /// Measurement overlay for the current-voltage graph. Here the cursor values are currents,
        /// and each is looked up in one result file for a positive-side and a negative-side
        /// voltage.
        /// </summary>
        public class CurrMeasIV
        {
            private Font _Font;

            private Brush brush;

            private PointF _Point;

            private B3kResultFile _b3k1;

            private ABCursor[] _abcurr;
            public B3kResultFile B3kResultFile
            {
                get
                {
                    return _b3k1;
                }
                set
                {
                    _b3k1 = value;
                }
            }
            public CurrMeasIV(B3kResultFile b3k1, ABCursor[] abcurr, PictureBox box)
            {
                _Font = new Font("Verdana", 8F);
                brush = new SolidBrush(Settings.Default.AxisColor);
                _b3k1 = b3k1;
                _abcurr = abcurr;
                _Point = new PointF(box.Width - 180, 40f);
            }

            public void ChangeDataIV(B3kResultFile b3k1)
            {
                _b3k1 = b3k1;
            }

            public void ReFresh(PictureBox box)
            {
                brush = new SolidBrush(Settings.Default.AxisColor);
                _Point = new PointF(box.Width - 180, 40f);
            }

            public void DrawLayerMeas(Bitmap bmp)
            {
                // Nothing is drawn until a result file is set.
                if (_b3k1 == null)
                    return;
                var graphics = Graphics.FromImage(bmp);
                DrawLayerMeas(graphics, bmp.Size);
                graphics.Dispose();
            }

            public void DrawLayerMeas(Graphics graphics, Size size)
            {
                Single voltPo;
                Single voltNe;

                Int32 offset = 10;
                _Point.X = (size.Width - 200);

                // 計測値表示、非表示
                if (!Program.fmOverall.EnableMeasure)
                    return;

                if (Program.GraphViewerGraphController.LifeData == null)
                    return;

                // The header line shows the current difference between the cursors, formatted like
                // the time difference in CurrMeas.
                DrawLayerMeasCurr(graphics, _Font, _Point, _abcurr);           // 計測情報
                // Both voltages come from the same cursor value, one searched on the positive side
                // and one on the negative side.
                voltPo = GetIVFromCurrPo(_b3k1, _abcurr[0]);
                voltNe = GetIVFromCurrNe(_b3k1, _abcurr[0]);
                offset = DrawLayerMeasMeasYn(graphics, _Font, _Point, voltPo, voltNe, "DataA:", offset);

                voltPo = GetIVFromCurrPo(_b3k1, _abcurr[1]);
                voltNe = GetIVFromCurrNe(_b3k1, _abcurr[1]);
                offset = DrawLayerMeasMeasYn(graphics, _Font, _Point, voltPo, voltNe, "DataB:", offset);
            }

            private void DrawLayerMeasCurr(Graphics graphics, Font font, PointF p, ABCursor[] abcurr)
            {
                // B minus A on the current axis; any value below 0.01, negatives included, uses
                // three decimals.
                var curr = abcurr[1].GetFSec() - abcurr[0].GetFSec();
                string s;
                if (curr < 0.01)
                {
                    s = curr.ToString("0.000");
                }
                else if (curr < 0.1)
                {
                    s = curr.ToString("0.00");
                }
                else
                {
                    s = curr.ToString("0.0");
                }
                graphics.DrawString("Diff Curr:" + s, font, brush, p.X, p.Y);
            }

            private Single GetIVFromCurrPo(B3kResultFile b3k1, ABCursor abcurr)
            {
                Single iv;
                // The cursor value is read as a current and passed to the file's positive-side
                // search.
                Single curr = abcurr.GetFSec();
                iv = b3k1.BinarySearchCurrPo(curr);
                return iv;
            }
            private Single GetIVFromCurrNe(B3kResultFile b3k1, ABCursor abcurr)
            {
                Single iv;
                Single curr = abcurr.GetFSec();
                iv = b3k1.BinarySearchCurrNe(curr);
                return iv;
            }

            private Int32 DrawLayerMeasMeasYn(Graphics graphics, Font font, PointF point, Single voltPo, Single voltNe, String cap, Int32 offset)
            {
                // Axis selections come from the VI pane. Y1 is always written and Y2 only when it
                // is not NONE, each on a 10 px row.
                SelectedColumn y1 = Program.formGraphViewer.UiVI.Y1Sel;
                SelectedColumn y2 = Program.formGraphViewer.UiVI.Y2Sel;

                DrawLayerMeasMeas(graphics, font, point.X, point.Y + offset, voltPo, voltNe, "Y1 " + cap, y1);
                offset += 10;
                if (y2 != SelectedColumn.NONE)
                {
                    DrawLayerMeasMeas(graphics, font, point.X, point.Y + offset, voltPo, voltNe, "Y2 " + cap, y2);
                    offset += 10;
                }
                return offset;
            }

            private void DrawLayerMeasMeas(Graphics graphics, Font font, Single x, Single y, Single voltPo, Single voltNe, String cap, SelectedColumn no)
            {
                String s;
                // A current column shows the negative-side value, and every other column shows the
                // positive-side value.
                if (no == SelectedColumn.CURRENT)
                {
                    s = voltNe.ToString();
                    graphics.DrawString(cap + s, font, brush, x, y);
                    return;
                }
                s = voltPo.ToString();
                graphics.DrawString(cap + s, font, brush, x, y);
            }
        }
    }
}
