/*
 * Draws a whole-run overview graph inside a user control. Cached bitmaps hold the plotted SOC,
 * voltage and chamber-temperature traces of a list of profile records, and a transparent overlay
 * bitmap holds the hatched highlight of the current record plus a title. The control is driven
 * through UpDate: Open loads the full list, computes the scales with MakeMinMax, allocates buffers
 * with MakeBuffer and renders, while later events, resizes and toolbar clicks rebuild only what
 * changed. ViewState selects one of three data scopes, each with its own background bitmap, and
 * the Paint handler draws that bitmap and then the overlay. Clicks map an x position to a record
 * through _XPosi and _TotalNo, which every render refills, and post that record as a PostCountNo
 * event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BxGraphViewer.Properties;
using ResultModel;

using System.Drawing.Drawing2D;


namespace BxGraphViewer
{
    public class UiAll : UserControl, IGVObserver
    {
        /// <summary>
        /// Designer container; it owns the context menu and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Controller passed to the constructor. It is used for sequence and repeat navigation, for
        /// reloading result data, and for the IsCVChar test that decides where marker triangles go.
        /// </summary>
        private WaveDispAreaController _gcc;
        /// <summary>
        /// Records currently plotted. Each scope change replaces this list, and the draw methods
        /// read it. It stays null until Open or a zoom assigns it.
        /// </summary>
        private List<ResultModel.ProfileData> _ProfileData;
        /// <summary>
        /// The voltage extremes start at opposite ends (100 and -100) so the first sample narrows
        /// both. MakeMinMax only ever moves them outward and never resets them.
        /// </summary>
        private float _minVolt = 100;
        private float _maxVolt = -100;

        /// <summary>
        /// Pixel shift added to every voltage y so the range minimum lands near the bottom,
        /// computed as h*min/delta.
        /// </summary>
        private int _offsetVolt;

        /// <summary>
        /// Pixels per volt, h/delta.
        /// </summary>
        private float _gainVolt;

        /// <summary>
        /// The chamber extremes both start at zero, so the computed range always includes zero.
        /// </summary>
        private float _minCamber;

        private float _maxCamber;

        private int _offsetCamber;

        private float _gainCamber;

        /// <summary>
        /// Cumulative right-edge x of each record, without the 10 px left margin. It is parallel by
        /// index to _TotalNo and is refilled by MakeBack and DrawAllPain.
        /// </summary>
        private List<int> _XPosi;
        private List<uint> _TotalNo;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbFirst;
        private System.Windows.Forms.ToolStripButton tsbPrev;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbZoomIn;
        private System.Windows.Forms.ToolStripButton tsbZoomOut;
        private System.Windows.Forms.PictureBox pictureTotalGraph;
        /// <summary>
        /// Background bitmaps for ViewState 0, 1 and 2 respectively, all sized to MySize and
        /// recreated together by MakeBuffer.
        /// </summary>
        private Bitmap grAll;
        private Bitmap grSeqAll;
        private Bitmap grProfAll;
        /// <summary>
        /// Overlay drawn over the active background, holding the highlight and the title; its
        /// background colour is made transparent.
        /// </summary>
        private Bitmap grCursor;

        /// <summary>
        /// Triangle outline in local coordinates, closed by repeating its first point. Because GDI
        /// y grows downward, the tip (0,+4) points down. target receives the transformed copy.
        /// </summary>
        private PointF[] mark;
        private PointF[] target;

        /// <summary>
        /// Sequence and repeat numbers last used to build a scoped background. Navigation compares
        /// against them to skip rebuilding an unchanged bitmap.
        /// </summary>
        private UInt32 seq_bak;
        private UInt32 rep_bak;

        private bool fst;

        /// <summary>
        /// True between the Open and Close events. It gates painting, resizing, magnification and
        /// updates.
        /// </summary>
        private bool _start;

        /// <summary>
        /// Scope selector: 0 is the whole run, 1 is one sequence, 2 is one repeat of a sequence.
        /// </summary>
        private int ViewState;

        /// <summary>
        /// Size of the bitmaps and the picture box: width is HMag times the panel width plus 1,
        /// height is the panel height minus 20.
        /// </summary>
        private System.Drawing.Size MySize;
        private System.Windows.Forms.ToolStripButton tsbAllPropat;
        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.ToolStripSplitButton tsbHMag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        /// <summary>
        /// Horizontal magnification factor taken from the menu Tags (1, 2, 5 or 10); it widens the
        /// picture inside the scrolling panel.
        /// </summary>
        private int HMag = 1;
        private System.Windows.Forms.ContextMenuStrip msAllPain;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem preferenceToolStripMenuItem;

        /// <summary>
        /// Releases the designer-created components before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, context menu and picture box. The magnification items in both menus
        /// carry their factor as a string Tag ("1", "2", "5", "10"), and both handlers parse it and
        /// call Mag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiAll));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.panelBase = new System.Windows.Forms.Panel();
            this.pictureTotalGraph = new System.Windows.Forms.PictureBox();
            this.msAllPain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.preferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAllPropat = new System.Windows.Forms.ToolStripButton();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPrev = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsbHMag = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.panelBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTotalGraph)).BeginInit();
            this.msAllPain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panelBase);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // panelBase
            // 
            resources.ApplyResources(this.panelBase, "panelBase");
            this.panelBase.BackColor = System.Drawing.Color.DarkBlue;
            this.panelBase.Controls.Add(this.pictureTotalGraph);
            this.panelBase.Name = "panelBase";
            this.panelBase.SizeChanged += new System.EventHandler(this.panelBase_SizeChanged);
            // 
            // pictureTotalGraph
            // 
            this.pictureTotalGraph.BackColor = System.Drawing.Color.DarkBlue;
            this.pictureTotalGraph.ContextMenuStrip = this.msAllPain;
            resources.ApplyResources(this.pictureTotalGraph, "pictureTotalGraph");
            this.pictureTotalGraph.Name = "pictureTotalGraph";
            this.pictureTotalGraph.TabStop = false;
            this.pictureTotalGraph.DoubleClick += new System.EventHandler(this.pictureTotalGraph_DoubleClick);
            this.pictureTotalGraph.Click += new System.EventHandler(this.pictureTotalGraph_Click);
            this.pictureTotalGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureTotalGraph_Paint);
            // 
            // msAllPain
            // 
            resources.ApplyResources(this.msAllPain, "msAllPain");
            this.msAllPain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItem1,
            this.toolStripSeparator3,
            this.preferenceToolStripMenuItem});
            this.msAllPain.Name = "msAllPain";
            // 
            // zoomInToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomInToolStripMenuItem, "zoomInToolStripMenuItem");
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomOutToolStripMenuItem, "zoomOutToolStripMenuItem");
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10});
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Tag = "1";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.toolStripMenuItem8.Tag = "2";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            this.toolStripMenuItem9.Tag = "5";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            this.toolStripMenuItem10.Tag = "10";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // preferenceToolStripMenuItem
            // 
            resources.ApplyResources(this.preferenceToolStripMenuItem, "preferenceToolStripMenuItem");
            this.preferenceToolStripMenuItem.Name = "preferenceToolStripMenuItem";
            this.preferenceToolStripMenuItem.Click += new System.EventHandler(this.preferenceToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAllPropat,
            this.tsbFirst,
            this.tsbPrev,
            this.tsbNext,
            this.tsbLast,
            this.toolStripSeparator1,
            this.tsbZoomIn,
            this.tsbZoomOut,
            this.tsbHMag});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbAllPropat
            // 
            this.tsbAllPropat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbAllPropat, "tsbAllPropat");
            this.tsbAllPropat.Name = "tsbAllPropat";
            this.tsbAllPropat.Click += new System.EventHandler(this.tsbAllPropat_Click);
            // 
            // tsbFirst
            // 
            this.tsbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbFirst, "tsbFirst");
            this.tsbFirst.Image = global::BxGraphViewer.Properties.Resources.MoveFirst;
            this.tsbFirst.Name = "tsbFirst";
            this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
            // 
            // tsbPrev
            // 
            this.tsbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbPrev, "tsbPrev");
            this.tsbPrev.Image = global::BxGraphViewer.Properties.Resources.MoveBack;
            this.tsbPrev.Name = "tsbPrev";
            this.tsbPrev.Click += new System.EventHandler(this.tsbPrev_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbNext, "tsbNext");
            this.tsbNext.Image = global::BxGraphViewer.Properties.Resources.MoveNext;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbLast
            // 
            this.tsbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbLast, "tsbLast");
            this.tsbLast.Image = global::BxGraphViewer.Properties.Resources.MoveLast;
            this.tsbLast.Name = "tsbLast";
            this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbZoomIn
            // 
            this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomIn, "tsbZoomIn");
            this.tsbZoomIn.Image = global::BxGraphViewer.Properties.Resources.ZoomIn;
            this.tsbZoomIn.Name = "tsbZoomIn";
            this.tsbZoomIn.Click += new System.EventHandler(this.tsbZoomIn_Click);
            // 
            // tsbZoomOut
            // 
            this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbZoomOut, "tsbZoomOut");
            this.tsbZoomOut.Image = global::BxGraphViewer.Properties.Resources.ZoomOut;
            this.tsbZoomOut.Name = "tsbZoomOut";
            this.tsbZoomOut.Click += new System.EventHandler(this.tsbZoomOut_Click);
            // 
            // tsbHMag
            // 
            this.tsbHMag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHMag.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
            resources.ApplyResources(this.tsbHMag, "tsbHMag");
            this.tsbHMag.Name = "tsbHMag";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Tag = "1";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.tsbHMag_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Tag = "2";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.tsbHMag_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Tag = "5";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.tsbHMag_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Tag = "10";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.tsbHMag_Click);
            // 
            // UiAll
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "UiAll";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.panelBase.ResumeLayout(false);
            this.panelBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTotalGraph)).EndInit();
            this.msAllPain.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        
        public UiAll(WaveDispAreaController gcc)
        {
            // Double buffering and user painting are turned on after layout so the blitted bitmaps
            // don't flicker.
            this.InitializeComponent();
            // Double buffering parameter(for control)
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this._gcc = gcc;

            // The position lists start empty, so a click before the first render matches no
            // record.
            _XPosi = new List<int>();
            _TotalNo = new List<uint>();

            ViewState = 0;

            // Zoom out starts disabled because ViewState 0 is already the widest scope.
            this.tsbZoomOut.Enabled = false;

            // Replaces the shared preferences dialog on Program; tsbAllPropat_Click shows it.
            Program.formAllPaincust = new FormAllPainCust();

            // Marker triangle drawn above records for which IsCVChar is true.
            mark = new PointF[4];
            mark[0] = new PointF(-4, -4);
            mark[1] = new PointF(+4, -4);
            mark[2] = new PointF(+0, +4);
            mark[3] = new PointF(-4, -4);

            // Provisional size taken from the designer layout. Open and resizes recompute it from
            // the panel.
            MySize = new System.Drawing.Size(pictureTotalGraph.Size.Width - 20, pictureTotalGraph.Size.Height);
            pictureTotalGraph.Size = this.panelBase.Size;

            panelBase.BackColor = Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor;
        }

        /// <summary>
        /// Maps a SOC value to y, so higher values sit higher on screen above a 10 px bottom
        /// margin. For example, with h=200 and soc=90: p = 200*90/180 = 100, and the result is
        /// 200-100-10 = 90.
        /// </summary>
        private int GetSocPoint(float soc, int h)
        {
            int p = (int)((float)h * soc / 180.0f);
            return h - p - 10;
        }

        /// <summary>
        /// Maps a voltage to y using the gain and offset from MakeMinMax. With h=100, min=2 and
        /// max=4: delta=|6-2|=4, gain=25 and offset=50, so 2 V gives 100-50+50-10=90 and 4 V gives
        /// 100-100+50-10=40. The top part of the plot stays free as headroom.
        /// </summary>
        private int GetVoltPoint(double volt, int h)
        {
            return h - (int)((double)_gainVolt * volt) + _offsetVolt - 10;
        }

        /// <summary>
        /// Same mapping for chamber temperature, using the chamber gain and offset.
        /// </summary>
        private int GetChamberPoint(double temp, int h)
        {
            return h - (int)((double)_gainCamber * temp) + _offsetCamber - 10;
        }

        /// <summary>
        /// Computes the scale gains and offsets for a plot height h. With skip false it first scans
        /// every sample of _ProfileData, which must already be set, widening the stored extremes.
        /// With skip true (used on resize) it keeps the previous extremes and only rescales them to
        /// the new h.
        /// </summary>
        private void MakeMinMax(int h, bool skip)
        {
            if (!skip)
            {
                for (int i = 0; i < _ProfileData.Count; i++)
                {
                    for (int j = 0; j < _ProfileData[i].MonData.Count; j++)
                    {
                        if (_minVolt >= _ProfileData[i].MonData[j].fVoltage)
                        {
                            _minVolt = _ProfileData[i].MonData[j].fVoltage;
                        }
                        if (_maxVolt <= _ProfileData[i].MonData[j].fVoltage)
                        {
                            _maxVolt = _ProfileData[i].MonData[j].fVoltage;
                        }
                        if (_minCamber >= _ProfileData[i].MonData[j].fChamberTemperature)
                        {
                            _minCamber = _ProfileData[i].MonData[j].fChamberTemperature;
                        }
                        if (_maxCamber <= _ProfileData[i].MonData[j].fChamberTemperature)
                        {
                            _maxCamber = _ProfileData[i].MonData[j].fChamberTemperature;
                        }
                    }
                }
            }

            // Voltage range runs from the minimum to 1.5 times the maximum, leaving headroom. The
            // 0.01 floor keeps the division finite when all readings are equal.
            float delta = Math.Abs(_maxVolt * 1.5f - _minVolt);
            if (delta <= 0.01) delta = 0.01f;
            _gainVolt = h / delta;
            _offsetVolt = (int)(h * _minVolt / delta);

            // Chamber range uses 1.1 times the maximum, again floored at 0.01.
            delta = Math.Abs(_maxCamber * 1.1f - _minCamber);
            if (delta <= 0.01) delta = 0.01f;
            _gainCamber = h / delta;
            // The gain is shrunk to 80%, but the offset still uses the unscaled delta. With
            // _minCamber at zero, 0 °C maps to h-10 and the maximum lands about 0.727*h above it.
            _gainCamber = _gainCamber * 0.8f;
            _offsetCamber = (int)(h * _minCamber / delta);
        }

        /// <summary>
        /// Draws one record's voltage as line segments between consecutive samples. x is 10 +
        /// w*(t+timex)/d, where timex is the record's start time and d is the total run time. For
        /// example, with w=500, d=100, timex=20 and t=10: x = 10+500*0.3 = 160. t1 starts at 0, so
        /// the first segment begins at the record start.
        /// </summary>
        private void DrawPofileVolt(Graphics g, ProfileData pd, float timex, float d)
        {
            int h, w;

            h = MySize.Height;
            w = MySize.Width - 20;

            // Preference switch; when it is off, nothing is drawn and the scale is unaffected.
            if (Settings.Default.AllVoltEnable == false)
                return;

            Pen pen = new Pen(Settings.Default.AllVoltColor);
            float V1 = 0;
            float V2;
            float t1 = 0;
            float t2 = 0;
            // Needs at least two samples to form a segment; shorter records draw nothing.
            if (pd.MonData.Count < 2) return;
            V1 = pd.MonData[0].fVoltage;
            for (int i = 1; i < pd.MonData.Count; i++)
            {
                t2 = (float)pd.MonData[i].KiElapsedTime.ToFloat();
                V2 = pd.MonData[i].fVoltage;
                g.DrawLine(pen, 10 + w * ((t1 + timex) / d), GetVoltPoint(V1, h), 10 + w * ((t2 + timex) / d), GetVoltPoint(V2, h));
                V1 = V2;
                t1 = t2;
            }
        }

        /// <summary>
        /// Chamber-temperature counterpart of DrawPofileVolt, with the same x mapping.
        /// </summary>
        private void DrawPofileChamber(Graphics g, ProfileData pd, float timex, float d)
        {
            int h, w;

            h = MySize.Height;
            w = MySize.Width - 20;

            if (Settings.Default.AllChamberEnable == false)
                return;

            Pen pen = new Pen(Settings.Default.AllChmberColor);
            float V1 = 0;
            float V2;
            float t1 = 0;
            float t2 = 0;
            if (pd.MonData.Count < 2) return;
            V1 = pd.MonData[0].fChamberTemperature;
            // A NaN first reading makes the whole record's chamber trace skip.
            if (float.IsNaN(V1))
            {
                return;
            }

            for (int i = 1; i < pd.MonData.Count; i++)
            {
                t2 = (float)pd.MonData[i].KiElapsedTime.ToFloat();
                V2 = pd.MonData[i].fChamberTemperature;
                g.DrawLine(pen, 10 + w * ((t1 + timex) / d), GetChamberPoint(V1, h), 10 + w * ((t2 + timex) / d), GetChamberPoint(V2, h));
                V1 = V2;
                t1 = t2;
            }
        }

        /// <summary>
        /// SOC counterpart. Soc is stored as text and parsed with float.Parse under the current
        /// culture, which throws FormatException on text it can't parse.
        /// </summary>
        private void DrawPofileSOC(Graphics g, ProfileData pd, float timex, float d)
        {
            int h, w;

            h = MySize.Height;
            w = MySize.Width - 20;

            if (Settings.Default.AllSocEnable == false)
                return;

            Pen pen = new Pen(Settings.Default.AllSocColor);
            float V1 = 0;
            float V2;
            float t1 = 0;
            float t2 = 0;
            if (pd.MonData.Count < 2) return;
            V1 = float.Parse(pd.MonData[0].Soc);
            for (int i = 1; i < pd.MonData.Count; i++)
            {
                t2 = (float)pd.MonData[i].KiElapsedTime.ToFloat();
                V2 = float.Parse(pd.MonData[i].Soc);
                g.DrawLine(pen, 10 + w * ((t1 + timex) / d), GetSocPoint(V1, h), 10 + w * ((t2 + timex) / d), GetSocPoint(V2, h));
                V1 = V2;
                t1 = t2;
            }
        }

        /// <summary>
        /// Resizes the picture box to MySize and replaces all four bitmaps, disposing the old ones
        /// first. The new bitmaps are blank, so callers must redraw a background and the overlay
        /// afterwards. MakeBuffer must also run before them, since they measure
        /// pictureTotalGraph.Size.
        /// </summary>
        private void MakeBuffer()
        {
            pictureTotalGraph.Size = MySize;

            if (grAll != null)
            {
                grAll.Dispose();
            }
            if (grSeqAll != null)
            {
                grSeqAll.Dispose();
            }
            if (grProfAll != null)
            {
                grProfAll.Dispose();
            }
            if (grCursor != null)
            {
                grCursor.Dispose();
            }

            // Make graph base image buffer
            grAll = new Bitmap(MySize.Width, MySize.Height);
            grSeqAll = new Bitmap(MySize.Width, MySize.Height);
            grProfAll = new Bitmap(MySize.Width, MySize.Height);

            // Cursol for graph base(transparent)
            grCursor = new Bitmap(MySize.Width, MySize.Height);
        }

        /// <summary>
        /// Renders one background from _ProfileData. It clears to the graph colour, refills the
        /// position lists, and then, per record in time order, draws a start tick, the three traces
        /// and an optional marker. If d is zero, every x computed here becomes non-finite.
        /// </summary>
        private void MakeBack(Graphics g)
        {
            Size sz;
            float d, t;
            float p = 0;
            int h;
            int w;

            d = GetTotalElapesdTime();

            sz = pictureTotalGraph.Size;
            h = sz.Height;
            w = pictureTotalGraph.Size.Width - 20;

            Pen pen = new Pen(Settings.Default.AxisColor);
            SolidBrush sb = new SolidBrush(Settings.Default.AxisColor);
            _XPosi.Clear();
            _TotalNo.Clear();

            g.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);

            p = 0;
            for (int i = 0; i < _ProfileData.Count; i++)
            {
                p += _ProfileData[i].GetTotalElapsedTime();
                // Cumulative end position. For example, with w=480 and record durations 30 and 70,
                // the stored values are 144 and 480.
                _XPosi.Add((int)(w * (p / d)));
                _TotalNo.Add(_ProfileData[i].TotalNo);
            }

            t = 0;
            for (int i = 0; i < _ProfileData.Count; i++)
            {

                // A record with Repeat 0 and ProfNo 0 gets a full-height divider. Otherwise ProfNo
                // 0 gets a tick from 0.95h to 0.85h (20 px when h=200), and any other record gets
                // a shorter tick to 0.90h (10 px).
                if (_ProfileData[i].Repeat == 0 && _ProfileData[i].ProfNo == 0)
                {
                    g.DrawLine(pen, 10 + w * (t / d), 5, 10 + w * (t / d), h - 5);
                }
                else
                {
                    if (_ProfileData[i].ProfNo == 0)
                    {
                        g.DrawLine(pen, 10 + w * (t / d), h * 0.95F, 10 + w * (t / d), h * 0.85F);
                    }
                    else
                    {
                        g.DrawLine(pen, 10 + w * (t / d), h * 0.95F, 10 + w * (t / d), h * 0.90F);
                    }
                }
                // SOC is drawn first, so voltage and then chamber traces paint over it where they
                // overlap.
                DrawPofileSOC(g, _ProfileData[i], t, d);

                DrawPofileVolt(g, _ProfileData[i], t, d);

                DrawPofileChamber(g, _ProfileData[i], t, d);


                // CV status
                if (_gcc.IsCVChar((int)_ProfileData[i].TotalNo))
                {
                    // The mark is passed to ABCursor.Transform with the record start x plus 12 and
                    // y 6, and the returned points are filled in the axis colour.
                    target = ABCursor.Transform(mark, 10 + 2 + (w * (t / d)), 4 + 2, 0);
                    g.FillPolygon(sb, target);
                }
                // Advances the start offset only after drawing, so each record is placed at the
                // sum of the durations before it.
                t += _ProfileData[i].GetTotalElapsedTime();

            }
        }

        /// <summary>
        /// Each of the three wrappers renders whatever _ProfileData currently holds into its own
        /// scope bitmap. Callers must load the matching list first, because the wrappers load no
        /// data.
        /// </summary>
        private void MakeAllBack()
        {
            MakeBack(Graphics.FromImage((System.Drawing.Image)grAll));
        }

        private void MakeSeqAllBack()
        {
            MakeBack(Graphics.FromImage((System.Drawing.Image)grSeqAll));
        }

        private void MakeProfAllBack()
        {
            MakeBack(Graphics.FromImage((System.Drawing.Image)grProfAll));
        }

        /// <summary>
        /// Redraws the overlay: it clears to the graph colour, refills the position lists, hatches
        /// the span of the record whose TotalNo equals the controller's CurrentNo, writes the scope
        /// title, and then turns the background colour transparent. It returns early before
        /// MakeBuffer has created grCursor.
        /// </summary>
        public void DrawAllPain()
        {
            int h, w, d;
            Size sz;
            Pen pen;
            float t;
            float ftotal = 0;
            int itotal = 0;
            Font font;

            if (grCursor == null)
            {
                return;
            }

            Graphics g = Graphics.FromImage((System.Drawing.Image)grCursor);
            HatchBrush br = new HatchBrush(HatchStyle.LightUpwardDiagonal, Color.Gray, Color.FromArgb(64, Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor));

            _XPosi.Clear();
            _TotalNo.Clear();

            sz = this.pictureTotalGraph.Size;
            h = sz.Height;
            w = this.pictureTotalGraph.Size.Width - 20;

            pen = new Pen(Settings.Default.AxisColor);

            g.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);

            t = GetTotalElapesdTime();

            for (int i = 0; i < _ProfileData.Count; i++)
            {
                ftotal += _ProfileData[i].GetTotalElapsedTime();
                _XPosi.Add((int)(w * (ftotal / t)));
                _TotalNo.Add(_ProfileData[i].TotalNo);

            }

            for (int i = 0; i < _ProfileData.Count; i++)
            {

                // The span of record i runs from the previous record's end (0 for the first) to
                // its own end.
                if (i == 0)
                {
                    itotal = 0;
                }
                else
                {
                    itotal = _XPosi[i - 1];
                }

                // is now.
                if (_ProfileData[i].TotalNo == Program.GraphViewerGraphController.GraphContorolCenter.CurrentNo)
                {
                    // Keeps the highlight at least 4 px wide. For example, with the previous end
                    // at 100 and this end at 103: 103-100-2 = 1, so the width is 4. With an end at
                    // 150, the width is 48. The rectangle starts at itotal+12, which is the 10 px
                    // margin plus a 2 px gap.
                    if (_XPosi[i] - itotal - 2 < 4)
                    {
                        d = 4;
                    }
                    else
                    {
                        d = _XPosi[i] - itotal - 2;
                    }
                    g.FillRectangle(br, 10 + 2 + itotal, 5, d, h - 10);
                }
            }

            font = new Font("Verdana", 9);
            // The title follows the scope: the project name for 0, the sequence name for 1, and
            // the sequence name plus the repeat number for 2.
            switch (ViewState)
            {
                case 0: // 全表示
                    g.DrawString(Program.GraphViewerGraphController.LifeData.condition.general.comment.ProjectName, font, new SolidBrush(Settings.Default.AxisColor), 10, 5);
                    break;
                case 1:
                    g.DrawString(Program.GraphViewerGraphController.LifeData.DBProfileData.GetSeqName(Program.GraphViewerGraphController.GraphContorolCenter.CurrentSeqNo), font, new SolidBrush(Settings.Default.AxisColor), 10, 5);
                    break;
                case 2:
                    // The repeat number is shown plus one, so a zero-based repeat 0 appears as 1.
                    g.DrawString(Program.GraphViewerGraphController.LifeData.DBProfileData.GetSeqName(Program.GraphViewerGraphController.GraphContorolCenter.CurrentSeqNo) + "-" + (Program.GraphViewerGraphController.GraphContorolCenter.CurrentRepeatNo + 1), font, new SolidBrush(Settings.Default.AxisColor), 10, 5);
                    break;
            }
            // Pixels still in the graph colour become transparent, so the background bitmap shows
            // through everywhere except the hatch and the text.
            grCursor.MakeTransparent(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
        }

        /// <summary>
        /// Sum of every record's duration; it is 0 for an empty list.
        /// </summary>
        private float GetTotalElapesdTime()
        {
            float p = 0;
            for (int i = 0; i < _ProfileData.Count; i++)
            {
                p += _ProfileData[i].GetTotalElapsedTime();
            }
            return p;
        }

        /// <summary>
        /// Before Open, only the background brush is painted. Afterwards it draws the scope bitmap
        /// matching ViewState and then the overlay. The panel colour is reapplied on each paint so
        /// preference changes show without reopening.
        /// </summary>
        private void pictureTotalGraph_Paint(object sender, PaintEventArgs e)
        {
            if (_start)
            {
                switch (ViewState)
                {
                    case 0:
                        e.Graphics.DrawImage(grAll, 0, 0);
                        break;
                    case 1:
                        e.Graphics.DrawImage(grSeqAll, 0, 0);
                        break;
                    case 2:
                        e.Graphics.DrawImage(grProfAll, 0, 0);
                        break;
                }
                e.Graphics.DrawImage(grCursor, 0, 0);

            }
            else
            {
                PictureBox sdr = (PictureBox)sender;
                e.Graphics.FillRectangle(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackBrush, new Rectangle(0, 0, sdr.Width, sdr.Height));
            }
            panelBase.BackColor = Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor;
        }


        /// <summary>
        /// Selects the first record whose right edge lies beyond the click x minus the 10 px
        /// margin. With _XPosi {144, 480}, x=100 gives 90 and the first record, x=300 gives 290 and
        /// the second, and a click past 490 matches nothing. The cast assumes the event carries
        /// MouseEventArgs.
        /// </summary>
        private void pictureTotalGraph_Click(object sender, System.EventArgs e)
        {
            MouseEventArgs ee = (MouseEventArgs)e;

            for (int x = 0; x < _XPosi.Count; x++)
            {
                if (ee.X - 10 < _XPosi[x])
                {
                    // The event is tagged AllPain, so this control's own UpDate ignores it and
                    // other observers react.
                    Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PostCountNo, GVElement.AllPain, (int)_TotalNo[x]));
                    break;
                }
            }
            DrawAllPain();
            pictureTotalGraph.Refresh();

        }

        /// <summary>
        /// Enables navigation and magnification. Callers set the zoom buttons themselves
        /// afterwards.
        /// </summary>
        private void SetMoveButtonEnable()
        {
            tsbFirst.Enabled = true;
            tsbPrev.Enabled = true;
            tsbNext.Enabled = true;
            tsbLast.Enabled = true;
            tsbHMag.Enabled = true;
        }

        /// <summary>
        /// Moves one scope narrower, clamped at 2. It captures the current sequence and repeat
        /// first, loads the narrower list, rebuilds that scope's bitmap, and stores the numbers in
        /// the fields so later navigation can skip unchanged rebuilds. sender and e are not read,
        /// so the menu can pass null.
        /// </summary>
        private void tsbZoomIn_Click(object sender, System.EventArgs e)
        {

            // These locals shadow the fields of the same name, which is why the stores below use
            // this.
            uint seq_bak, rep_bak;


            seq_bak = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentSeqNo;
            rep_bak = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentRepeatNo;

            ViewState++;
            if (ViewState >= 2)
            {
                ViewState = 2;
            }
            switch (ViewState)
            {
                case 0:
                    tsbFirst.Enabled = false;
                    tsbPrev.Enabled = false;
                    tsbNext.Enabled = false;
                    tsbLast.Enabled = false;
                    tsbZoomIn.Enabled = true;
                    tsbZoomOut.Enabled = false;
                    this.zoomInToolStripMenuItem.Enabled = true;
                    this.zoomOutToolStripMenuItem.Enabled = false;
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailAll();
                    break;
                case 1:
                    SetMoveButtonEnable();
                    tsbZoomIn.Enabled = true;
                    tsbZoomOut.Enabled = true;

                    this.zoomInToolStripMenuItem.Enabled = true;
                    this.zoomOutToolStripMenuItem.Enabled = true;

                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailSeqAll(seq_bak);
                    this.seq_bak = seq_bak;
                    MakeSeqAllBack();
                    break;
                case 2:
                    SetMoveButtonEnable();
                    tsbZoomIn.Enabled = false;
                    tsbZoomOut.Enabled = true;

                    this.zoomInToolStripMenuItem.Enabled = false;
                    this.zoomOutToolStripMenuItem.Enabled = true;

                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailProfAll(seq_bak, rep_bak);
                    this.seq_bak = seq_bak;
                    this.rep_bak = rep_bak;
                    MakeProfAllBack();
                    break;
            }
            DrawAllPain();
            pictureTotalGraph.Refresh();
        }

        /// <summary>
        /// Moves one scope wider, clamped at 0. Returning to the full view also reallocates the
        /// buffers before the full background is redrawn.
        /// </summary>
        private void tsbZoomOut_Click(object sender, System.EventArgs e)
        {
            uint seq_bak, rep_bak;


            seq_bak = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentSeqNo;
            rep_bak = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentRepeatNo;

            ViewState--;
            if (ViewState <= 0)
            {
                ViewState = 0;
            }
            switch (ViewState)
            {
                case 0:
                    tsbFirst.Enabled = false;
                    tsbPrev.Enabled = false;
                    tsbNext.Enabled = false;
                    tsbLast.Enabled = false;
                    tsbZoomIn.Enabled = true;
                    tsbZoomOut.Enabled = false;
                    this.zoomInToolStripMenuItem.Enabled = true;
                    this.zoomOutToolStripMenuItem.Enabled = false;
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailAll();
                    MakeBuffer();
                    MakeAllBack();
                    break;
                case 1:
                    SetMoveButtonEnable();
                    tsbZoomIn.Enabled = true;
                    tsbZoomOut.Enabled = true;
                    this.zoomInToolStripMenuItem.Enabled = true;
                    this.zoomOutToolStripMenuItem.Enabled = true;
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailSeqAll(seq_bak);
                    this.seq_bak = seq_bak;
                    MakeSeqAllBack();
                    break;
                case 2:
                    SetMoveButtonEnable();
                    tsbZoomIn.Enabled = false;
                    tsbZoomOut.Enabled = true;
                    this.zoomInToolStripMenuItem.Enabled = false;
                    this.zoomOutToolStripMenuItem.Enabled = true;
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailProfAll(seq_bak, rep_bak);
                    this.seq_bak = seq_bak;
                    this.rep_bak = rep_bak;
                    MakeProfAllBack();
                    break;
            }
            DrawAllPain();
            pictureTotalGraph.Refresh();
        }

        /// <summary>
        /// At the deepest scope it only refreshes the overlay. Otherwise it runs the click
        /// selection and then zooms in one level, which reads CurrentSeqNo and CurrentRepeatNo
        /// after the click notification has been sent.
        /// </summary>
        private void pictureTotalGraph_DoubleClick(object sender, System.EventArgs e)
        {

            DrawAllPain();
            if (ViewState >= 2)
            {
                return;
            }

            pictureTotalGraph_Click(sender, e);
            tsbZoomIn_Click(sender, e);


        }

        /// <summary>
        /// Steps the controller with PrevSeq, then reads the new position and reloads result data.
        /// The scoped list is rebuilt only when the sequence (or, in scope 2, also the repeat)
        /// changed, and the overlay is always redrawn. Finally the new CurrentNo is posted to the
        /// other observers.
        /// </summary>
        private void tsbFirst_Click(object sender, System.EventArgs e)
        {
            this._gcc.PrevSeq();
            int no = Program.GraphViewerGraphController.GraphContorolCenter.CurrentNo;
            uint seq = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentSeqNo;
            uint rep = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentRepeatNo;

            _gcc.GetResultData();

            switch (ViewState)
            {
                case 1:
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailSeqAll(seq);
                    if (seq_bak != seq)
                    {
                        MakeSeqAllBack();
                    }
                    seq_bak = seq;

                    break;
                case 2:
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailProfAll(seq, rep);
                    if (seq_bak != seq || rep_bak != rep)
                    {
                        MakeProfAllBack();
                    }
                    seq_bak = seq;
                    rep_bak = rep;
                    break;
            }
            DrawAllPain();
            pictureTotalGraph.Refresh();
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PostCountNo, GVElement.AllPain, no));

        }

        /// <summary>
        /// Same flow as tsbFirst_Click, but it steps with PrevRep.
        /// </summary>
        private void tsbPrev_Click(object sender, System.EventArgs e)
        {
            this._gcc.PrevRep();
            int no = Program.GraphViewerGraphController.GraphContorolCenter.CurrentNo;
            uint seq = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentSeqNo;
            uint rep = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentRepeatNo;

            _gcc.GetResultData();
            switch (ViewState)
            {
                case 1:
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailSeqAll(seq);
                    if (seq_bak != seq)
                    {
                        MakeSeqAllBack();
                    }
                    seq_bak = seq;

                    break;
                case 2:
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailProfAll(seq, rep);
                    if (seq_bak != seq || rep_bak != rep)
                    {
                        MakeProfAllBack();
                    }
                    seq_bak = seq;
                    rep_bak = rep;
                    break;
            }
            DrawAllPain();
            pictureTotalGraph.Refresh();
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PostCountNo, GVElement.AllPain, no));
        }

        /// <summary>
        /// Same flow, stepping with NextRep.
        /// </summary>
        private void tsbNext_Click(object sender, System.EventArgs e)
        {
            this._gcc.NextRep();
            int no = Program.GraphViewerGraphController.GraphContorolCenter.CurrentNo;
            uint seq = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentSeqNo;
            uint rep = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentRepeatNo;
            _gcc.GetResultData();

            switch (ViewState)
            {
                case 1:
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailSeqAll(seq);
                    if (seq_bak != seq)
                    {
                        MakeSeqAllBack();
                    }
                    seq_bak = seq;

                    break;
                case 2:
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailProfAll(seq, rep);
                    if (seq_bak != seq || rep_bak != rep)
                    {
                        MakeProfAllBack();
                    }
                    seq_bak = seq;
                    rep_bak = rep;
                    break;
            }
            DrawAllPain();
            pictureTotalGraph.Refresh();
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PostCountNo, GVElement.AllPain, no));
        }

        /// <summary>
        /// Same flow, stepping with NextSeq.
        /// </summary>
        private void tsbLast_Click(object sender, System.EventArgs e)
        {
            this._gcc.NextSeq();
            int no = Program.GraphViewerGraphController.GraphContorolCenter.CurrentNo;
            uint seq = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentSeqNo;
            uint rep = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentRepeatNo;

            _gcc.GetResultData();
            switch (ViewState)
            {
                case 1:
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailSeqAll(seq);
                    if (seq_bak != seq)
                    {
                        MakeSeqAllBack();
                    }
                    seq_bak = seq;

                    break;
                case 2:
                    _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailProfAll(seq, rep);
                    if (seq_bak != seq || rep_bak != rep)
                    {
                        MakeProfAllBack();
                    }
                    seq_bak = seq;
                    rep_bak = rep;
                    break;
            }
            DrawAllPain();
            pictureTotalGraph.Refresh();
            Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PostCountNo, GVElement.AllPain, no));
        }

        /// <summary>
        /// Observer entry point. It returns false for events this control posted itself (element
        /// AllPain) and true otherwise, including when it ignores the event.
        /// </summary>
        public bool UpDate(GraphEvent pfxEvent)
        {
            if (pfxEvent.Element == GVElement.AllPain)
            {
                return false;
            }

            uint seq, rep;
            switch (pfxEvent.EventCode)
            {
                case GVEventCode.Close:
                    // Stops bitmap painting; Paint falls back to the plain background brush.
                    _start = false;
                    tsbZoomIn.Enabled = false;
                    msAllPain.Enabled = false;
                    zoomInToolStripMenuItem.Enabled = false;
                    zoomOutToolStripMenuItem.Enabled = true;
                    this.tsbHMag.Enabled = false;

                    pictureTotalGraph.Refresh();
                    break;
                case GVEventCode.Open:
                    panelBase.BackColor = Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor;
                    pictureTotalGraph.Size = panelBase.Size;
                    // For example, with a 600x300 panel and HMag 2, MySize becomes 1201x280.
                    MySize = new System.Drawing.Size((HMag * panelBase.Size.Width) + 1, panelBase.Size.Height - 20);
                    MakeBuffer();
                    tsbZoomIn.Enabled = true;
                    msAllPain.Enabled = true;
                    zoomInToolStripMenuItem.Enabled = true;
                    zoomOutToolStripMenuItem.Enabled = false;
                    this.tsbHMag.Enabled = true;

                    this.ViewState = 0;
                    tsbFirst.Enabled = false;
                    tsbPrev.Enabled = false;
                    tsbNext.Enabled = false;
                    tsbLast.Enabled = false;
                    tsbZoomOut.Enabled = false;
                    this._ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailAll();
                    // _start is set before rendering. MakeMinMax needs the freshly loaded list and
                    // the same height as MySize, so it must run before MakeAllBack.
                    this._start = true;
                    MakeMinMax(panelBase.Size.Height - 20, false);
                    MakeAllBack();
                    DrawAllPain();
                    pictureTotalGraph.Refresh();
                    break;
                // Does a full rebuild of the current scope, except before Open or when the event
                // comes from FormProfPainCust.
                case GVEventCode.UpDate:
                    if (_start == false)
                    {
                        return true;
                    }

                    if (pfxEvent.Element == GVElement.FormProfPainCust)
                    {
                        break;
                    }

                    MakeBuffer();
                    if (ViewState == 0)
                    {
                        MakeAllBack();
                    }
                    else if (ViewState == 1)
                    {
                        MakeSeqAllBack();
                    }
                    else if (ViewState == 2)
                    {
                        MakeProfAllBack();
                    }
                    DrawAllPain();
                    pictureTotalGraph.Refresh();
                    break;
                // The position changed elsewhere. The scoped list and its bitmap are rebuilt only
                // when the sequence or repeat differs from the stored one, while the overlay is
                // always redrawn so the highlight follows CurrentNo.
                case GVEventCode.PreCountNo:
                    seq = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentSeqNo;
                    rep = (uint)Program.GraphViewerGraphController.GraphContorolCenter.CurrentRepeatNo;
                    if (ViewState == 0)
                    {
                        DrawAllPain();
                    }
                    else if (ViewState == 1)
                    {
                        if (seq != this.seq_bak)
                        {
                            _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailSeqAll(seq);
                            this.seq_bak = seq;
                            MakeSeqAllBack();
                        }
                        DrawAllPain();
                    }
                    else if (ViewState == 2)
                    {
                        if (seq != this.seq_bak || rep != this.rep_bak)
                        {
                            _ProfileData = Program.GraphViewerGraphController.LifeData.GetSumnailProfAll(seq, rep);
                            this.seq_bak = seq;
                            this.rep_bak = rep;
                            MakeProfAllBack();
                        }
                        DrawAllPain();
                    }
                    pictureTotalGraph.Refresh();
                    break;
            }
            return true;
        }

        private void tsbAllPropat_Click(object sender, EventArgs e)
        {
            // Opens the preferences dialog created in the constructor, modally.
            Program.formAllPaincust.ShowDialog();
        }

        /// <summary>
        /// Applies a magnification factor. HMag is stored even before Open so the Open event picks
        /// it up. After Open it rebuilds all three scope bitmaps from whichever list is current.
        /// </summary>
        private void Mag(int x)
        {
            pictureTotalGraph.Size = panelBase.Size;
            this.HMag = x;
            if (_start == false)
            {
                return;
            }

            MySize = new System.Drawing.Size((HMag * panelBase.Size.Width) + 1, panelBase.Size.Height - 20);

            MakeBuffer();
            MakeAllBack();
            MakeSeqAllBack();
            MakeProfAllBack();
            DrawAllPain();
            pictureTotalGraph.Refresh();
        }

        /// <summary>
        /// Handler for the toolbar split-button items; the Tag string holds the factor.
        /// </summary>
        private void tsbHMag_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsb = (ToolStripMenuItem)sender;
            Mag(int.Parse((string)tsb.Tag));

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The menu items reuse the toolbar handlers, passing nulls that those handlers never read.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsbZoomIn_Click(null, null);
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsbZoomOut_Click(null, null);

        }

        private void preferenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsbAllPropat_Click(null, null);
        }

        /// <summary>
        /// Handler for the context-menu magnification items, mirroring tsbHMag_Click.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsb = (ToolStripMenuItem)sender;
            Mag(int.Parse((string)tsb.Tag));
        }

        /// <summary>
        /// Ignored before Open. Afterwards it recomputes MySize and rescales the existing extremes
        /// to the new height without rescanning data (skip true), then reallocates the buffers and
        /// redraws the current scope.
        /// </summary>
        private void panelBase_SizeChanged(object sender, EventArgs e)
        {
            Panel p = (Panel)sender;
            if (_start == false)
            {
                return;
            }


            MySize = new System.Drawing.Size((this.HMag * p.Size.Width) + 1, p.Size.Height - 20);
            MakeMinMax(p.Size.Height - 20, true);
            MakeBuffer();
            switch (ViewState)
            {
                case 0:
                    MakeAllBack();
                    break;
                case 1:
                    MakeSeqAllBack();
                    break;
                case 2:
                    MakeProfAllBack();
                    break;
            }

            DrawAllPain();
            pictureTotalGraph.Refresh();
        }

    }
}
