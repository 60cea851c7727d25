/*
 * Draws the life graph pane: layered bitmaps are drawn, composed by PaintGraphisc and shown in
 * GraphPicBox, while toolbar buttons zoom or shift up to four Y axes and add, select, move or
 * delete comments. Every axis button, built by the designer or here, shares one set of click
 * handlers, and the GraphEvent in its Tag carries the axis number 0 to 3. A click asks the
 * controller to change that axis, notifies observers with LifeDataUpDate and repaints. The Y2, Y3
 * and Y4 offsets record which extra axis button sets are in tsLife and give the positions for
 * later sets.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MelmeVo;

namespace BxGraphViewer
{
    public partial class UiLife : UiProfilePain,IGVObserver
    {
        #region メンバー
        
        /// <summary>
        /// The strip that the extra Y axis button sets are added to and removed from; the
        /// constructor sets it to the designer's tsProfile.
        /// </summary>
        protected ToolStrip      tsLife;

        #region Y2-1
        protected ToolStripButton y2ZoomIn;
        protected ToolStripButton y2ZoomOut;
        protected ToolStripButton y2Up;
        protected ToolStripButton y2Down;
        /// <summary>
        /// Either 0 (the Y2 set is not in tsLife) or 4 (its four buttons are). It guards against
        /// adding or removing twice and shifts where the Y3 and Y4 sets go.
        /// </summary>
        protected int            Y2Offset =0;
        #endregion

        #region Y3-1
        protected ToolStripButton y3ZoomIn;
        protected ToolStripButton y3ZoomOut;
        protected ToolStripButton y3Up;
        protected ToolStripButton y3Down;
        protected int Y3Offset = 0;
        #endregion

        #region Y4-1
        protected ToolStripButton y4ZoomIn;
        protected ToolStripButton y4ZoomOut;
        protected ToolStripButton y4Up;
        protected ToolStripButton y4Down;
        protected int Y4Offset = 0;
        #endregion
        #endregion

        #region 生成破棄
        /// <summary>
        /// Order matters: InitializeComponent creates GraphPicBox and tsProfile before they are
        /// used, and tsLife must be set before SetToolStripBottun runs.
        /// </summary>
        public UiLife(WaveDispAreaController gcc) : base(gcc,ProfilePainEnum.Life)
        {
            InitializeComponent();

            myElement = GVElement.Life;

            AssignLayer(GraphPicBox);
           
            _gcc = gcc;

            // Image indexes 0 to 3 are zoom in, zoom out, up and down, matching the handlers
            // attached below.
            y2ZoomIn   = new ToolStripButton(imgListYButton.Images[0]);
            y2ZoomOut  = new ToolStripButton(imgListYButton.Images[1]);
            y2Up       = new ToolStripButton(imgListYButton.Images[2]);
            y2Down     = new ToolStripButton(imgListYButton.Images[3]);

            y3ZoomIn   = new ToolStripButton(imgListYButton.Images[0]);
            y3ZoomOut  = new ToolStripButton(imgListYButton.Images[1]);
            y3Up       = new ToolStripButton(imgListYButton.Images[2]);
            y3Down     = new ToolStripButton(imgListYButton.Images[3]);

            y4ZoomIn   = new ToolStripButton(imgListYButton.Images[0]);
            y4ZoomOut  = new ToolStripButton(imgListYButton.Images[1]);
            y4Up       = new ToolStripButton(imgListYButton.Images[2]);
            y4Down     = new ToolStripButton(imgListYButton.Images[3]);


            y2ZoomIn.Click  += new EventHandler(tsbZoomIn1_Click);
            y2ZoomOut.Click += new EventHandler(tsbZoomOut1_Click);
            y2Up.Click      += new EventHandler(tsbY1Up_Click);
            y2Down.Click    += new EventHandler(tsbY1Down_Click);


             y3ZoomIn.Click  += new EventHandler(tsbZoomIn1_Click);
            y3ZoomOut.Click += new EventHandler(tsbZoomOut1_Click);
            y3Up.Click      += new EventHandler(tsbY1Up_Click);
            y3Down.Click    += new EventHandler(tsbY1Down_Click);


            y4ZoomIn.Click  += new EventHandler(tsbZoomIn1_Click);
            y4ZoomOut.Click += new EventHandler(tsbZoomOut1_Click);
            y4Up.Click      += new EventHandler(tsbY1Up_Click);
            y4Down.Click    += new EventHandler(tsbY1Down_Click);


            #region ToolStripButton Event
            // Replaces the string Tags the designer set. The click handlers cast Tag to GraphEvent
            // and use its Data (0 for Y1 up to 3 for Y4) to pick the axis.
            tsbZoomIn1.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Life, 0);
            tsbZoomOut1.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Life, 0);

            tsbY1Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Life, 0);
            tsbY1Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Life, 0);


            y2ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Life, 1);
            y2ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Life, 1);

            y2Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Life, 1);
            y2Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Life, 1);



            y3ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Life, 2);
            y3ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Life, 2);

            y3Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Life, 2);
            y3Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Life, 2);



            y4ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Life, 3);
            y4ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Life, 3);

            y4Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Life, 3);
            y4Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Life, 3);
            #endregion

            tsLife = tsProfile;

            SetToolStripBottun();


        }
         #endregion

        /// <summary>
        /// Observer callback. It checks each event code on its own, and it returns true for every
        /// event, whether handled or not.
        /// </summary>
        public bool UpDate(GraphEvent pfxEvent)
        {
            if (pfxEvent.EventCode == GVEventCode.UpDate
                && pfxEvent.Element == GVElement.FormAllPainCust)
            {
                // A FormAllPainCust update copies the saved axis, grid, polarity and rest-drawing
                // settings into UserDefInfo.
                UserDefInfo.Custom.AxisColor = BxGraphViewer.Properties.Settings.Default.AxisColor;
                UserDefInfo.Custom.GridColor = BxGraphViewer.Properties.Settings.Default.ScaleColor;
                UserDefInfo.Info.CurrentPol = BxGraphViewer.Properties.Settings.Default.CurrPol;
                UserDefInfo.Info.DrawRest = BxGraphViewer.Properties.Settings.Default.DrawRest;

            }




            if (pfxEvent.EventCode == GVEventCode.LifeDataUpDate)
            {
                // Sender and args are unused by the size handler, so passing null reuses it to
                // rebuild every layer for the new life data.
                GraphPicBox_SizeChanged(null, null);
            }
            if (GVEventCode.Open == pfxEvent.EventCode)
            {
                PaintGraphisc();
                GraphPicBox.Refresh();
            }
            return true;

        }

        /// <summary>
        /// Shows or hides each extra axis set by its setting; a nonzero value means shown. Y2 is
        /// handled first, then Y3, then Y4, because the later insert positions add the offsets of
        /// the earlier sets.
        /// </summary>
        public void SetToolStripBottun()
        {

            if (BxGraphViewer.Properties.Settings.Default.Y2Life != 0)
            {
                AddButtonLife(1);
            }
            else
            {
                RemoveButtonLife(1);
            }
            if (BxGraphViewer.Properties.Settings.Default.Y3Life != 0)
            {
                AddButtonLife(2);
            }
            else
            {
                RemoveButtonLife(2);
            }
            if (BxGraphViewer.Properties.Settings.Default.Y4Life != 0)
            {
                AddButtonLife(3);
            }
            else
            {
                RemoveButtonLife(3);
            }
        }

        #region メソッド
        #region Y2-1
        /// <summary>
        /// yAxisToolStripNo 1, 2 and 3 stand for Y2, Y3 and Y4; any other value does nothing. The
        /// insert position is a base value plus 4 for each earlier set already present. For
        /// example, Y3 gets 9 alone, or 13 with Y2 shown. Y4 gets 11, 15 or 19.
        /// </summary>
        protected void AddButtonLife(int yAxisToolStripNo)
        {
            int Up=0;
            switch (yAxisToolStripNo) 
            {
                case 1:
                    if (Y2Offset == 0)
                    {
                        Y2Offset = 4;
                        Up = 7;
                        AddToolStripButton(tsLife, Up, y2ZoomIn, y2ZoomOut, y2Up, y2Down);
                    }
                    break;
                case 2:
                    if (Y3Offset == 0)
                    {
                        Y3Offset = 4;
                        Up = 9;
                        Up = Up + Y2Offset;
                        AddToolStripButton(tsLife, Up, y3ZoomIn, y3ZoomOut, y3Up, y3Down);
                    }
                    break;
                case 3:
                    if (Y4Offset == 0)
                    {
                        Y4Offset = 4;
                        Up = 11;
                        Up = Up + Y2Offset;
                        Up = Up + Y3Offset;
                        AddToolStripButton(tsLife, Up, y4ZoomIn, y4ZoomOut, y4Up, y4Down);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Removes a set only when its offset is 4 and resets it to 0, so calling it for a set that
        /// is absent does nothing.
        /// </summary>
        protected void RemoveButtonLife(int yAxisToolStripNo)
        {
            switch (yAxisToolStripNo) 
            {
                case 1:
                    if (Y2Offset == 4)
                    {
                        Y2Offset = 0;

                        RemoveToolStripButton(tsLife, y2ZoomIn, y2ZoomOut, y2Up, y2Down);
                    }
                    break;
                case 2:
                    if (Y3Offset == 4)
                    {
                        Y3Offset = 0;
                        RemoveToolStripButton(tsLife, y3ZoomIn, y3ZoomOut, y3Up, y3Down);

                    }
                    break;
                case 3:
                    if (Y4Offset == 4)
                    {
                        Y4Offset = 0;
                        RemoveToolStripButton(tsLife, y4ZoomIn, y4ZoomOut, y4Up, y4Down);
                    }
                    break;
                default:
                    break;
            }


        }
        #endregion
        #endregion

        #region イベントハンドラ
        private void tsAddComment_Click(object sender, EventArgs e)
        {

            // The new comment is drawn into the comment layer before the layers are composed, so
            // it shows at once.
            AddComment();
            DrawCommentLayer(bmpCommentLayer);


            PaintGraphisc();
            GraphPicBox.Refresh();
        }

        private void tsbDellComment_Click(object sender, EventArgs e)
        {
            // Only refreshes, so the screen shows whatever DellComment leaves in the composed
            // image.
            DellComment();

            GraphPicBox.Refresh();


        }

        private void tsbZoomIn1_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            GraphEvent ge = (GraphEvent)tsb.Tag;

            // true zooms in and the zoom-out handler passes false. The Tag's Data indexes
            // fmLife.SelectedIndex to find which column that axis shows.
            Program.GraphViewerGraphController.ZoomOfYAxisLife(true, Program.fmLife.SelectedIndex[ge.Data]);
            // Tells observers the life data changed. Any UiLife among them rebuilds its layers in
            // UpDate.
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.LifeDataUpDate, GVElement.Life, _gcc.CurrentNo));
            PaintGraphisc();
            GraphPicBox.Refresh();
        }

        private void tsbZoomOut1_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            GraphEvent ge = (GraphEvent)tsb.Tag;

            Program.GraphViewerGraphController.ZoomOfYAxisLife(false, Program.fmLife.SelectedIndex[ge.Data]);
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.LifeDataUpDate, GVElement.Life, _gcc.CurrentNo));
            PaintGraphisc();
            GraphPicBox.Refresh();
        }

        private void tsbY1Up_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            GraphEvent ge = (GraphEvent) tsb.Tag;
            
            // Up passes false and Down passes true to MovementOfYAxisLife.
            Program.GraphViewerGraphController.MovementOfYAxisLife(false, Program.fmLife.SelectedIndex[ge.Data]);
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.LifeDataUpDate, GVElement.Life, _gcc.CurrentNo));

            PaintGraphisc();
            GraphPicBox.Refresh();


        }
        private void tsbY1Down_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            GraphEvent ge = (GraphEvent) tsb.Tag;
            Program.GraphViewerGraphController.MovementOfYAxisLife(true, Program.fmLife.SelectedIndex[ge.Data]);

            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.LifeDataUpDate, GVElement.Life, _gcc.CurrentNo));
            PaintGraphisc();
            GraphPicBox.Refresh();

        }
        private void ModifyGraphLife(Graphics g)
        {
            // Draws bottom, wave and layer1 in that order, so each later bitmap is painted over
            // the earlier ones.
            g.DrawImage(bmpBottomLayer, 0, 0);
          g.DrawImage(bmpWaveLayer, 0, 0);
            g.DrawImage(bmpLayer1, 0, 0);
        
         
        }
        private void PaintGraphiscLife(Graphics g)
        {
            // Draws nothing until the controller holds life data.
            if (Program.GraphViewerGraphController.LifeData == null) return;
          
            ModifyGraphLife(g);




        }

        private void PaintGraphiscLife()
        {
            // Draws into grTop's Graphics, the buffer that the Paint handler renders.
            PaintGraphiscLife(grTop.Graphics);

        }

        /// <summary>
        /// Same steps as the size handler: marks the life tab as current, updates the selected
        /// columns, switches the wave memory to tab 2, redraws the bottom, comment and wave layers,
        /// then composes and refreshes.
        /// </summary>
        private void DoSizeChanged()
        {

            Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = 2;
            Program.GraphViewerGraphController.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_LIFE;
            Program.GraphViewerGraphController.UpdateLifeSelectedColumn(Program.GraphViewerGraphController.UserDefInfo.Info);

            _gcc.WaveMemory.ChangeSelectedTab(2);




            DrawBottomLayer(bmpBottomLayer);

            DrawCommentLayer(bmpCommentLayer);

            DrawLifeWave(bmpWaveLayer);

            PaintGraphisc();
            GraphPicBox.Refresh();
        }

        private void GraphPicBox_SizeChanged(object sender, EventArgs e)
        {
            // Reassigns the layers before the null check, so it runs on every resize, even before
            // any user info exists.
            AssignLayer(GraphPicBox);

            if (Program.GraphViewerGraphController.UserDefInfo == null) return;



            // Tab index 2 and ViewTypeGraph.GT_LIFE mark the life view as current before the columns
            // are chosen and the layers redrawn.
            Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex=2;
            Program.GraphViewerGraphController.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_LIFE;
            Program.GraphViewerGraphController.UpdateLifeSelectedColumn (Program.GraphViewerGraphController.UserDefInfo.Info);

            // Switches the wave memory to tab 2 before DrawLifeWave reads it.
            _gcc.WaveMemory.ChangeSelectedTab(2);




            DrawBottomLayer(bmpBottomLayer);

            DrawCommentLayer(bmpCommentLayer);

            DrawLifeWave(bmpWaveLayer);

            PaintGraphisc();
            GraphPicBox.Refresh();

        }

        private void GraphPicBox_Paint(object sender, PaintEventArgs e)
        {
            // Only copies the composed buffer to the screen; all drawing happens earlier in
            // PaintGraphisc.
            grTop.Render(e.Graphics);
          
        }


        private void GraphPicBox_MouseDown(object sender, MouseEventArgs e)
        {

            // Picks the comment under the cursor so that later left-button moves drag it.
            SetCurrentComment(e);
        }

        private void GraphPicBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves objects; plain hovering does no drawing.
            if (e.Button == MouseButtons.Left)
            {



                DrawCommentLayer(bmpCommentLayer);

                MoveGraphObjects(e);



                PaintGraphisc();
                GraphPicBox.Refresh();



            }

        }

        private void GraphPicBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Drops the selection when the button is released, then redraws so the selection is no
            // longer shown.
            ClearCommentSelect();

            DrawCommentLayer(bmpCommentLayer);

            PaintGraphisc();
            GraphPicBox.Refresh();
        }



        /// <summary>
        /// Lets the owner set or read the overlap form held in fmLife.
        /// </summary>
        public FormLifeOverLap FormLifeOverLap
        {
            get { return fmLife; } set { fmLife = value; }
        }

        private void GraphPicBox_MouseClick(object sender, MouseEventArgs e)
        {

            SetCurrentComment(e);



            DrawCommentLayer(bmpCommentLayer);

            // Draws the selected comment's rectangle after the comment layer is redrawn, so the
            // rectangle is not wiped.
            DrawCurrentCommentRect();


            PaintGraphisc();
            GraphPicBox.Refresh();


        }

       

        #endregion

    }
}
