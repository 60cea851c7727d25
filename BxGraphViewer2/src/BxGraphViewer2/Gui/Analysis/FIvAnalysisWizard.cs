/*
 * Shows a dialog where the user picks charge or discharge and the on-period sampling point, and
 * previews that choice as a drawn pulse waveform. Init must run before the form paints, because
 * painting reads the stored settings and colour. Any radio change or picture box resize calls
 * Refresh, which repaints through pictureBox1_Paint. That method draws the axes and hands off to
 * DrawWave, which builds the pulse points and labels them through DrawPeriod and DrawTarget. Form
 * resizing is deferred to idle time, and Charge and Positive report the selections once the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine;
using System.Drawing.Drawing2D;

namespace BxGraphViewer2.Gui.Analysis {
  public partial class FIvAnalysisWizard : Form {

    /// <summary>
    /// Supplies every colour and the current polarity used in painting; it stays null until Init,
    /// so a paint before Init throws.
    /// </summary>
    private CGraphCommon _Settings;
    private Color _CurrentColor;

    public FIvAnalysisWizard () {
      InitializeComponent ();
    }



    /// <summary>
    /// Call this before showing the form; nothing else assigns these fields.
    /// </summary>
    public void Init ( CGraphCommon settings, Color current ) {
      this._Settings = settings;
      this._CurrentColor = current;
    }

    public bool Charge {
      get { return this.rdCharge.Checked; }
    }

    /// <summary>
    /// True when the first on-period point is chosen; DrawWave then marks the second on-pulse point
    /// instead of the last one.
    /// </summary>
    public bool Positive {
      get { return this.rdFistOnPeriod.Checked; }
    }


    #region OnResize
    /// <summary>
    /// Holds the pending resize arguments; a non-null value means an idle handler is already
    /// subscribed.
    /// </summary>
    protected EventArgs _ResizeEA;

    /// <summary>
    /// Only the first resize in a burst is stored and subscribed, so later resizes before the
    /// application goes idle are dropped and the base layout runs once.
    /// </summary>
    protected override void OnResize ( EventArgs e ) {
      if ( this._ResizeEA == null ) {
        this._ResizeEA = e;
        Application.Idle += this.OnIdle;
      }
    }

    /// <summary>
    /// Runs the deferred base resize, then clears the field and unsubscribes so the next resize can
    /// arm it again.
    /// </summary>
    private void OnIdle ( object s, EventArgs e ) {
      if ( this._ResizeEA != null ) {
        base.OnResize ( this._ResizeEA );
        this._ResizeEA = null;
        Application.Idle -= this.OnIdle;
      }
    }
    #endregion OnResize

    private void pictureBox1_Resize ( object sender, EventArgs e ) {
      this.Refresh ();
    }

    /// <summary>
    /// Builds 5 off points, 10 on points and 5 trailing off points, stepping x by one width each.
    /// In charge mode, off points sit at end.Y-70 and on points at start.Y+70. The first on point
    /// uses start.Y+105 and the first trailing point uses end.Y-105; discharge swaps these levels.
    /// </summary>
    private void DrawWave ( Graphics g, Point start, Point end, Size size, bool charge, bool positive ) {
      int wavenum = 5;
      int onnum = 10;
      int offnum = 5;

      int total = wavenum + onnum + offnum;
      int height = 70;
      int height_offset = 70;

      // Twenty points span 19 gaps, so a 380 pixel width gives width 20 and a last x of
      // start.X+380; integer division can leave spare pixels on the right.
      int width = size.Width / (total - 1);

      List<Point> wave = new List<Point> ();
      List<Point> offpulse = new List<Point> ();
      List<Point> onpulse = new List<Point> ();
      List<Point> offpulsar = new List<Point> ();

      int base_x = start.X;

      //offpulse
      for ( int i = 0; i < wavenum ; i ++ ) {
        if ( charge ) {
          offpulse.Add ( new Point ( base_x, end.Y - height ) );
        } else {
          offpulse.Add ( new Point ( base_x, start.Y + height_offset ) );
        }
        base_x += width;
      }

      //onpulse
      for ( int i = 0; i < onnum ; i ++ ) {
        if ( i == 0 ) {
          if ( charge ) {
            onpulse.Add ( new Point ( base_x, start.Y + (int)( height_offset * 1.5 ) ) );
          } else {
            onpulse.Add ( new Point ( base_x, end.Y - (int)( height * 1.5 ) ) );
          }
        } else {
          if ( charge ) {
            onpulse.Add ( new Point ( base_x, start.Y + height_offset ) );
          } else {
            onpulse.Add ( new Point ( base_x, end.Y - height ) );
          }
        }
        base_x += width;
      }

      //offpulsar
      for ( int i = 0; i < offnum ; i ++ ) {
        if ( i == 0 ) {
          if ( charge ) {
            offpulsar.Add ( new Point ( base_x, end.Y - (int)( height * 1.5 ) ) );
          } else {
            offpulsar.Add ( new Point ( base_x, start.Y + (int)( height_offset * 1.5 ) ) );
          }
        } else {
          if ( charge ) {
            offpulsar.Add ( new Point ( base_x, end.Y - height ) );
          } else {
            offpulsar.Add ( new Point ( base_x, start.Y + height_offset ) );
          }
        }
        base_x += width;
      }

      wave.AddRange ( offpulse );
      wave.AddRange ( onpulse );
      wave.AddRange ( offpulsar );

      g.DrawLines ( new Pen ( this._CurrentColor ), wave.ToArray () );
      foreach ( Point p in wave ) {
        g.FillRectangle ( new SolidBrush ( this._CurrentColor ) , p.X - 5, p.Y - 5, 10, 10 );
      }

      {//draw period and target
        Pen dot = new Pen ( this._Settings.GridInsideColor, 2.0f );
        {

          //draw all period
          int all_y = end.Y - (int)( height * 0.5 );
          {
            g.DrawLine ( dot, wave [ 0 ].X, all_y, wave [ wave.Count - 1 ].X, all_y );

            // Section boundaries are the x positions of the last off point and the last on point.
            Point secstart = offpulse [ offpulse.Count - 1 ];
            secstart = new Point ( secstart.X, all_y );
            Point secend = onpulse [ onpulse.Count - 1 ];
            secend = new Point ( secend.X, all_y );

            g.DrawLine ( dot, secstart.X, all_y - 10, secstart.X, all_y + 10 );
            g.DrawLine ( dot, secend.X, all_y - 10, secend.X, all_y + 10 );

            DrawPeriod ( g, msgtxt.STR_OFF_PERIOD, new Point ( start.X, all_y ), secstart );
            DrawPeriod ( g, msgtxt.STR_ON_PERIOD, secstart, secend );
            DrawPeriod ( g, msgtxt.STR_OFF_PERIOD, secend, new Point ( end.X, all_y ) );
          }


          // The off sampling point is always the last point before the on period.
          DrawTarget ( g, msgtxt.STR_OFF_POINT, offpulse [ offpulse.Count - 1 ], start, end, size );
          if ( positive ) {
            DrawTarget ( g, msgtxt.STR_ON_POINT, onpulse [ 1 ], start, end, size );
          } else {
            DrawTarget ( g, msgtxt.STR_ON_POINT, onpulse [ onpulse.Count - 1 ], start, end, size );
          }
        }
      }
    }

    /// <summary>
    /// Centres the text between start and end, 5 pixels below the line, and fills a background box
    /// first so the bar does not show through the label.
    /// </summary>
    private void DrawPeriod ( Graphics g, string text, Point start, Point end ) {
      SolidBrush tb = new SolidBrush ( this._Settings.ScaleColor );

      Point labpos = new Point ( start.X + (int)( ( end.X - start.X ) / 2 ), start.Y + 5 );
      Size labsize = TextRenderer.MeasureText ( text, this.Font );
      Point laborg = new Point ( labpos.X - (int)( labsize.Width / 2 ), labpos.Y );

      g.FillRectangle ( new SolidBrush ( this._Settings.BackColor ), new Rectangle ( laborg, labsize ) );
      g.DrawString ( text, this.Font, tb, laborg );
    }

    /// <summary>
    /// Draws a dashed vertical line at pos.X spanning the plot height, places the label centred at
    /// the top, then clears an equal box beneath it and draws a down arrow through that box.
    /// </summary>
    private void DrawTarget ( Graphics g, string text, Point pos, Point start, Point end, Size size ) {
      SolidBrush tb = new SolidBrush ( this._Settings.ScaleColor );
      SolidBrush backb = new SolidBrush ( this._Settings.BackColor );

      Pen gridp = new Pen ( this._Settings.GridInsideColor );
      gridp.DashStyle = DashStyle.Custom;
      gridp.DashPattern = new float [ 2 ] { 4f, 4f };

      Pen arrp = new Pen ( this._Settings.GridInsideColor );
      arrp.CustomEndCap = new AdjustableArrowCap ( 4, 4 );


      g.DrawLine ( gridp, new Point ( pos.X, start.Y ), new Point ( pos.X, end.Y ) );


      Size ontargsize = TextRenderer.MeasureText ( text, this.Font );
      Point ontaging = new Point ( pos.X - (int)( ontargsize.Width / 2 ), start.Y );
      g.FillRectangle ( backb, new Rectangle ( ontaging, ontargsize ) );
      g.DrawString ( text, this.Font, tb, ontaging );
      ontaging.Y += ontargsize.Height;
      g.FillRectangle ( backb, new Rectangle ( ontaging, ontargsize ) );
      g.DrawLine ( arrp, pos.X, ontaging.Y, pos.X, ontaging.Y + ontargsize.Height );
    }

    /// <summary>
    /// Uses 30 pixel margins; both axes start at the bottom-left corner and end in arrow caps, with
    /// "[A]" left of the vertical axis at mid height and "t" under the horizontal axis at mid
    /// width.
    /// </summary>
    private void pictureBox1_Paint ( object sender, PaintEventArgs e ) {
      int wmargin = 30;
      int hmargin = 30;
      Size tsize = Size.Empty;
      Point tbase = Point.Empty;
      Point tlimit = Point.Empty;

      Graphics gr = e.Graphics;

      Pen linep = new Pen ( this._Settings.GridOutsideColor );
      SolidBrush tb = new SolidBrush ( this._Settings.ScaleColor );
      linep.CustomEndCap = new AdjustableArrowCap ( 4, 4 );

      tsize = new Size ( this.pictureBox1.Size.Width - ( wmargin * 2 ), this.pictureBox1.Size.Height - ( hmargin * 2 ) );
      tbase = new Point ( wmargin, hmargin );
      tlimit = new Point ( tbase.X + tsize.Width, tbase.Y + tsize.Height );

      gr.Clear ( this._Settings.BackColor );
      gr.DrawLine ( linep, new Point ( tbase.X, tlimit.Y ), tbase );
      gr.DrawLine ( linep, new Point ( tbase.X, tlimit.Y ), tlimit );

      string scale = "[A]";
      Size scalesize = TextRenderer.MeasureText ( scale, this.Font );
      Point scalepos = tbase;
      scalepos.Y += (int)( tsize.Height / 2 );
      scalepos.X -= scalesize.Width;
      gr.DrawString ( scale, this.Font, tb, scalepos );

      scale = "t";
      scalesize = TextRenderer.MeasureText ( scale, this.Font );
      scalepos = new Point ( tbase.X, tlimit.Y );
      scalepos.X += (int)( tsize.Width / 2 );
      gr.DrawString ( scale, this.Font, tb, scalepos );

      // ChgUp_DisDown passes the charge choice as is, ChgDown_DisUp inverts it, and ChgUp_DisUp
      // always draws charge shape; any other polarity draws no wave.
      switch ( this._Settings.CurrentPolarity ) {
        case ECurrentPolarity.ChgUp_DisDown:
          this.DrawWave ( gr, tbase, tlimit, tsize, this.rdCharge.Checked, this.rdFistOnPeriod.Checked );
          break;

        case ECurrentPolarity.ChgDown_DisUp:
          this.DrawWave ( gr, tbase, tlimit, tsize, !this.rdCharge.Checked, this.rdFistOnPeriod.Checked );
          break;

        case ECurrentPolarity.ChgUp_DisUp:
          this.DrawWave ( gr, tbase, tlimit, tsize, true, this.rdFistOnPeriod.Checked );
          break;
      }
    }



    private void rdPositive_CheckedChanged ( object sender, EventArgs e ) {
      this.Refresh ();
    }

    private void rdCharge_CheckedChanged ( object sender, EventArgs e ) {
      this.Refresh ();
    }

    /// <summary>
    /// Setting DialogResult closes the form when it was shown with ShowDialog.
    /// </summary>
    private void btnOk_Click ( object sender, EventArgs e ) {
      this.DialogResult = DialogResult.OK;
    }




  }
}
