/*
 * Shows two result files, a primary and a secondary one, as a single joined graph in a WinForms
 * control. It answers graph-viewer events through UpDate, which loads or drops both files on Open
 * or Close and redraws the layers. Next and Prev first draw a small voltage and current preview
 * from each file's summary data. A background worker then waits for clicks to stop before loading
 * the full monitor data and announcing the new count, which UpDate picks up again. X zoom moves
 * the two AB cursors in steps on a second worker, redrawing over a cached background on each step.
 * The Y1–Y4 buttons zoom and shift each axis through the shared controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelmeVo;
using ResultModel;

namespace BxGraphViewer
{
	/// <summary>
	/// Ui2Profile の概要の説明です。
	/// </summary>
	public class Ui2Profile : UiProfilePain, IGVObserver
	{
		/// <summary>
		/// Drawing surface for bmpPreview, kept for the control's lifetime; DrawPreView clears it
		/// and draws a framed box about 220 px square on each call.
		/// </summary>
		private Graphics gp;
		/// <summary>
		/// Surface for the voltage trace, framed as a 200 x 100 box (rectangle 0,0,199,99).
		/// </summary>
		private Graphics gpVolt;		//ダイジェスト グラフ用
		/// <summary>
		/// Surface for the current trace, framed the same 200 x 100 way as the voltage one.
		/// </summary>
		private Graphics gpCurr;		//ダイジェスト グラフ用
		/// <summary>
		/// Primary result file; most drawing and zooming here first requires both it and
		/// _B3kResultFile2 to be non-null.
		/// </summary>
		private B3kResultFile _B3kResultFile;
		/// <summary>
		/// Secondary result file; its samples are placed after the primary's last elapsed time in
		/// the preview and in the X-zoom maths.
		/// </summary>
		private B3kResultFile _B3kResultFile2;
		/// <summary>
		/// Filled by bwPreview_DoWork from the primary file's GetMonDataes after the wait loop
		/// ends.
		/// </summary>
		private List<IMonData> _MonDataes;
		/// <summary>
		/// Set by the preview worker around GetMonDataes; Next and Prev return at once while it is
		/// set, and completion clears it again.
		/// </summary>
		private bool DontTuch = false;
		/// <summary>
		/// Set by Next/Prev when the preview worker is already running; the worker's wait loop then
		/// sleeps another round, so quick repeated clicks lead to one load after clicking stops.
		/// </summary>
		private bool MoreSleep = false;

		/// <summary>
		/// Initializes a new instance of the <see cref="Ui2Profile"/> class.
		/// </summary>
		/// <param name="gcc">The GCC.</param>
		public Ui2Profile (WaveDispAreaController gcc) :base(gcc
		      ,ProfilePainEnum.Profile2)
		{
			// Must run first: GraphPicBox, the tool strips and the drop-down buttons used below
			// exist only after the designer code has run.
			InitializeComponent();

			//---[Start] 追加 2007.01.29
			myElement = GVElement.Profile2;
			//---[End]
			AssignLayer(GraphPicBox);
			// These three Graphics objects are created once and reused by every DrawPreView call
			// rather than created per draw.
			gp = Graphics.FromImage(bmpPreview);
			gpVolt = Graphics.FromImage(bmpPreviewVolt);	//ダイジェスト グラフ用
			gpCurr = Graphics.FromImage(bmpPreviewCurr);	//ダイジェスト グラフ用
			// The Y2–Y4 axis buttons are built in code and share image-list entries 0..3 for zoom
			// in, zoom out, up and down.
			tsY2ZoomIn = new ToolStripButton(imgListYButton.Images[0]);
			tsY2ZoomOut = new ToolStripButton(imgListYButton.Images[1]);
			tsY2Up = new ToolStripButton(imgListYButton.Images[2]);
			tsY2Down = new ToolStripButton(imgListYButton.Images[3]);
			tsY3ZoomIn = new ToolStripButton(imgListYButton.Images[0]);
			tsY3ZoomOut = new ToolStripButton(imgListYButton.Images[1]);
			tsY3Up = new ToolStripButton(imgListYButton.Images[2]);
			tsY3Down = new ToolStripButton(imgListYButton.Images[3]);
			tsY4ZoomIn = new ToolStripButton(imgListYButton.Images[0]);
			tsY4ZoomOut = new ToolStripButton(imgListYButton.Images[1]);
			tsY4Up = new ToolStripButton(imgListYButton.Images[2]);
			tsY4Down = new ToolStripButton(imgListYButton.Images[3]);
            
			// Each handler calls the controller with a fixed axis index: 1 for Y2, 2 for Y3, 3 for
			// Y4 (Y1 is 0).
			tsY2ZoomIn.Click += new System.EventHandler(this.tsbY2ZoomIn_Click);
			tsY2ZoomOut.Click += new System.EventHandler(this.tsbY2ZoomOut_Click);
			tsY2Up.Click += new System.EventHandler(this.tsY2Up_Click);
			tsY2Down.Click += new System.EventHandler(this.tsY2Down_Click);
			tsY3ZoomIn.Click += new System.EventHandler(this.tsbY3ZoomIn_Click);
			tsY3ZoomOut.Click += new System.EventHandler(this.tsbY3ZoomOut_Click);
			tsY3Up.Click += new System.EventHandler(this.tsY3Up_Click);
			tsY3Down.Click += new System.EventHandler(this.tsY3Down_Click);
			tsY4ZoomIn.Click += new System.EventHandler(this.tsbY4ZoomIn_Click);
			tsY4ZoomOut.Click += new System.EventHandler(this.tsbY4ZoomOut_Click);
			tsY4Up.Click += new System.EventHandler(this.tsY4Up_Click);
			tsY4Down.Click += new System.EventHandler(this.tsY4Down_Click);
			// Each Tag records the action, the Profile2 element and the axis index (1..3), which
			// matches the index the matching click handler passes to the controller.
			tsY2ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Profile2, 1);
			tsY2ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Profile2, 1);
			tsY2Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile2, 1);
			tsY2Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile2, 1);
			tsY3ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Profile2, 2);
			tsY3ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Profile2, 2);
			tsY3Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile2, 2);
			tsY3Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile2, 2);
			tsY4ZoomIn.Tag = new GraphEvent(GVEventCode.ButtonZoomIn, GVElement.Profile2, 3);
			tsY4ZoomOut.Tag = new GraphEvent(GVEventCode.ButtonZoomOut, GVElement.Profile2, 3);
			tsY4Up.Tag = new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile2, 3);
			tsY4Down.Tag = new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile2, 3);


			// Hands the Y-axis strip and the four axis drop-downs, in Y1..Y4 order, to the
			// base-class setup helpers.
			SetYToolStrip(tsProfile);
			SetYToolStripDropDownButton(tsdbY1, toolStripDropDownButton1, toolStripDropDownButton2, toolStripDropDownButton3);

			// Tab number 1 matches the SelectTabIndex = 1 and ChangeSelectedTab(1) calls made in
			// the resize handler.
			m_tabNo = 1;
			// Shared overlap list for this two-file view; mouse-down redraws each entry and
			// mouse-up clears each entry's note selection.
			_OverLapInfo = Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory.OverLapInfo2Profile;
		}


		/// <summary>
		/// Draws the pre view.
		/// </summary>
		/// <param name="mons1">The mons1.</param>
		/// <param name="mons2">The mons2.</param>
		public void DrawPreView(List<IMonData> mons1, List<IMonData> mons2)
		{
			// One pen variable, first set to the voltage color and then reassigned to the current
			// color.
			Pen p;
			// Starting min at 10 and max at -10 means the range found below always has min <= 10
			// and max >= -10, even when all samples lie outside that band.
			float max = -10, min = 10;
			float diff;

			//---[Start] グラフ背景色の変更 2007.01.25
			Pen gWhite = new Pen(Color.Black);
			// Frame pens: black outline, light-gray inner edge, and dark-gray plus light-gray
			// lines at 218/219 px that form a shadowed right and bottom edge.
			Pen gReen = new Pen(Color.LightGray);
			// Dark gray is used only for the inner shadow lines at 218 px.
			Pen gGray = new Pen(Color.DarkGray);
			// Clearing first wipes the previous file's preview before anything is drawn.
			gp.Clear(Color.LightSteelBlue);
			//---[End]
			gp.DrawRectangle(gWhite, 0, 0, 217, 217);
			// Inner light-gray box sits one pixel inside the black 217 px outline.
			gp.DrawRectangle(gReen, 1, 1, 215, 215);

			// Shadow lines at 218 and 219 px lie just outside the outlined box.
			gp.DrawLine(gGray, 0, 218, 218, 218);
			gp.DrawLine(gGray, 218, 0, 218, 218);
			gp.DrawLine(gReen, 0, 219, 219, 219);
			gp.DrawLine(gReen, 219, 0, 219, 219);

			//電圧
			//---[Start] グラフ背景色の変更 2007.01.25
			gpVolt.Clear(Color.White);
			//---[End]
			gpVolt.DrawRectangle(gWhite, 0, 0, 199, 99);

			//電流
			//---[Start] グラフ背景色の変更 2007.01.25
			gpCurr.Clear(Color.White);
			//---[End]
			gpCurr.DrawRectangle(gWhite, 0, 0, 199, 99);

			// Voltage uses the line color of CustomDataList entry 2; current further down uses
			// entry 6.
			p = new Pen(userDefInfo.Custom.CustomDataList[2].LineColor);

			// With one or no primary samples there is no segment to draw, so the frames stay
			// empty; enablePreview and the refresh at the end are then skipped.
			if(mons1.Count <= 1)
				return;

			//最大最小を求める
			for (int i = 0; i < mons1.Count; i++)
			{
				// The min/max scan runs over both lists so the two files share one vertical scale;
				// e.g. voltages 3.0–4.2 in one file and 3.1–4.0 in the other give min 3.0, max
				// 4.2.
				if (min >= mons1[i].fVoltage)
					min = (float)(mons1[i].fVoltage);
				if (max <= mons1[i].fVoltage)
					max = (float)(mons1[i].fVoltage);
			}

			// Second list is folded into the same min/max as the first.
			for (int i = 0; i < mons2.Count; i++)
			{
				if (min >= mons2[i].fVoltage)
					min = (float)(mons2[i].fVoltage);
				if (max <= mons2[i].fVoltage)
					max = (float)(mons2[i].fVoltage);
			}

			// Diff is the voltage span used by pointX; for 3.0–4.2 it is 1.2.
			diff = Math.Abs(max - min);
			// A flat trace would give diff 0 and divide by zero in pointX, so the span has a floor
			// of 0.01.
			if(diff < 0.01) diff = 0.01f;

			// The 198 px width covers the primary's time span plus the secondary's; e.g. 0–100 s
			// and 0–50 s give 198 / 150 = 1.32 px per second.
			float scaleX = 198f / (float)(mons1[mons1.Count - 1].fElapsedTime - mons1[0].fElapsedTime + mons2[mons2.Count - 1].fElapsedTime - mons2[0].fElapsedTime);
			// X positions use each sample's elapsed time times scaleX directly, with no
			// subtraction of the first sample's time.
			float startX = 0;
			// Shifts so the minimum lands at y = 80: pointX(min) - plusY = 80, and with diff = max
			// - min the maximum lands 25 px higher at y = 55.
			float plusY = pointX(min, diff) - 80;

			// Draws the primary voltage trace segment by segment; n samples give n - 1 lines.
			for (int i = 0; i < mons1.Count - 1; i++)
				gpVolt.DrawLine(p
				       , startX + (float)((mons1[i].fElapsedTime) * scaleX)
				       , pointX((float)(mons1[i].fVoltage), diff) - plusY
				       , startX + (float)((mons1[i + 1].fElapsedTime) * scaleX)
				       , pointX((float)(mons1[i + 1].fVoltage), diff) - plusY
				      );

			// Vertical connector at the join, from the primary's last voltage to the secondary's
			// first voltage, at the primary's last x.
			gpVolt.DrawLine(p
			       , startX + (float)(mons1[mons1.Count - 1].fElapsedTime * scaleX)
			       , pointX((float)(mons1[mons1.Count - 1].fVoltage), diff) - plusY
			       , startX + (float)(mons1[mons1.Count - 1].fElapsedTime * scaleX)
			       , pointX((float)(mons2[0].fVoltage), diff) - plusY
			      );

			// Secondary samples are offset by the primary's last elapsed time, so the second file
			// continues to the right of the first.
			for (int i = 0; i < mons2.Count - 1; i++)
				gpVolt.DrawLine(p
				       , startX + (float)((mons1[mons1.Count - 1].fElapsedTime + mons2[i].fElapsedTime) * scaleX)
				       , pointX((float)(mons2[i].fVoltage), diff) - plusY
				       , startX + (float)((mons1[mons1.Count - 1].fElapsedTime + mons2[i + 1].fElapsedTime) * scaleX)
				       , pointX((float)(mons2[i + 1].fVoltage), diff) - plusY
				      );

			// Switches to the current line color before rescanning.
			p = new Pen(userDefInfo.Custom.CustomDataList[6].LineColor);

			// Resets the range with the same 10 / -10 starting values before scanning current.
			max = -10;
			min = 10;

			// Current min/max across the primary samples.
			for (int i = 0; i < mons1.Count; i++)
			{
				if (min >= mons1[i].fCurrent)
					min = (float)(mons1[i].fCurrent);
				if (max <= mons1[i].fCurrent)
					max = (float)(mons1[i].fCurrent);
			}

			// Secondary current samples are folded into the same range.
			for (int i = 0; i < mons2.Count; i++)
			{
				if (min >= mons2[i].fCurrent)
					min = (float)(mons2[i].fCurrent);
				if (max <= mons2[i].fCurrent)
					max = (float)(mons2[i].fCurrent);
			}

			// The span is widened to include zero: currents 1..5 give diff 5 (0..5), and -2..5
			// give diff 7.
			diff = Math.Abs(Math.Max(max, 0) - Math.Min(min, 0));
			// Same 0.01 floor as for voltage, so an all-zero current still gives a finite scale.
			if(diff < 0.01) diff = 0.01f;

			// Current shares scaleX with voltage, so both traces line up in time.
			startX = 0;
			// Puts zero at y = 50; with diff 7, a current of 5 lands at 50 - 5*25/7 ≈ 32.1 and -2
			// at ≈ 57.1.
			plusY = pointX(0, diff) - 50;

			// Primary current trace, drawn like the voltage trace.
			for (int i = 0; i < mons1.Count - 1; i++)
				gpCurr.DrawLine(p
				       , startX + (float)((mons1[i].fElapsedTime) * scaleX)
				       , pointX((float)(mons1[i].fCurrent), diff) - plusY
				       , startX + (float)((mons1[i + 1].fElapsedTime) * scaleX)
				       , pointX((float)(mons1[i + 1].fCurrent), diff) - plusY
				      );

			// Vertical connector at the join for current, like the voltage connector.
			gpCurr.DrawLine(p
			       , startX + (float)(mons1[mons1.Count - 1].fElapsedTime * scaleX)
			       , pointX((float)(mons1[mons1.Count - 1].fCurrent), diff) - plusY
			       , startX + (float)(mons1[mons1.Count - 1].fElapsedTime * scaleX)
			       , pointX((float)(mons2[0].fCurrent), diff) - plusY
			      );

			// Secondary current trace with the same time offset as the voltage trace.
			for (int i = 0; i < mons2.Count - 1; i++)
				gpCurr.DrawLine(p
				       , startX + (float)((mons1[mons1.Count - 1].fElapsedTime  + mons2[i].fElapsedTime) * scaleX)
				       , pointX((float)(mons2[i].fCurrent), diff) - plusY
				       , startX + (float)((mons1[mons1.Count - 1].fElapsedTime  + mons2[i + 1].fElapsedTime) * scaleX)
				       , pointX((float)(mons2[i + 1].fCurrent), diff) - plusY
				      );



			// The Paint handler overlays the preview via ModifyPreview only while this flag is
			// set.
			this.enablePreview = true;
			// Repaints so the new preview shows at once.
			GraphPicBox.Refresh();
		}

		/// <summary>
		/// Returns a vertical pixel offset: 50 - x*25/diff, so larger values sit higher and one
		/// full span covers 25 px.
		/// </summary>
		private float pointX(float x, float diff)
		{
			return 50 - x * 25 / diff ;
		}



		#region [Public] IGVObserver メンバ
		/// <summary>
		/// Ups the date.
		/// </summary>
		/// <param name="ev">The ev.</param>
		/// <returns></returns>
		public bool UpDate(GraphEvent ev)
		{
			// Starts false and is then taken from UpDateCommon; the YSelect case can also set it.
			bool isChanged = false;

			// Close disables the data buttons, clears measurements and the graph, then drops both
			// file references so later checks see no data.
			if(ev.EventCode == GVEventCode.Close)
			{
				this.tsbOverLap.Enabled = false;
				this.tsbClear.Enabled = false;
				this.tsbNext.Enabled = false;
				this.tsbPrev.Enabled = true;
				this.tsbXZoomIn.Enabled = false;
				this.tsbXZoomOut.Enabled = false;
				this.tsAddComment.Enabled = false;
				this.tsbDelete.Enabled = false;

				ClearCurrMeas();
				UpdateLayer(GVEventCode.UpDate);
				GraphPicBox.Refresh();
				_B3kResultFile = null;
				// With the secondary reference null, the check after UpDateCommon returns false
				// for any later event until a new Open.
				_B3kResultFile2 = null;
			}

			// Open enables the buttons, loads both current result files, builds the current
			// measurement and restores the saved axis selections.
			if (ev.EventCode == GVEventCode.Open)
			{
				this.tsbOverLap.Enabled = true;
				this.tsbClear.Enabled = true;
				this.tsbNext.Enabled = true;
				this.tsbPrev.Enabled = false;
				this.tsbXZoomIn.Enabled = true;
				this.tsbXZoomOut.Enabled = true;
				this.tsAddComment.Enabled = true;
				this.tsbDelete.Enabled = true;

				_B3kResultFile = _gcc.GetResultData();
				_B3kResultFile2 = _gcc.GetResultData2();
				CreateCurrMeas(_B3kResultFile, _B3kResultFile2);

				// The Y1 menu has no "none" entry: its items carry tags 1..10 at positions 0..9,
				// so the saved selection is turned into a 0-based index by subtracting 1.
				ChangeYMenuItem((ToolStripMenuItem)tsdbY1.DropDownItems[Program.tmProfileCustom.Y1AXsisSelect - 1], 0, ev, false);

				// The Y2–Y4 menus start with a "none" item tagged 0, so the saved value is the
				// position itself; negative values are skipped.
				if(Program.tmProfileCustom.Y2AXsisSelect >= 0)
				{
					ChangeYMenuItem((ToolStripMenuItem)toolStripDropDownButton1.DropDownItems[Program.tmProfileCustom.Y2AXsisSelect], 1, ev, false);
				}

				if(Program.tmProfileCustom.Y3AXsisSelect >= 0)
				{
					ChangeYMenuItem((ToolStripMenuItem)toolStripDropDownButton2.DropDownItems[Program.tmProfileCustom.Y3AXsisSelect], 2, ev, false);
				}

				if(Program.tmProfileCustom.Y4AXsisSelect >= 0)
				{
					ChangeYMenuItem((ToolStripMenuItem)toolStripDropDownButton3.DropDownItems[Program.tmProfileCustom.Y4AXsisSelect], 3, ev, false);
				}
			}

			// Shared handling in the base class runs for every event, even when this tab is not
			// showing.
			isChanged = UpDateCommon(ev, ViewTypeGraph.GT_2PROF);

			// When another tab is selected, only YSelect goes on; all other events end here with
			// false.
			if(Program.formGraphViewer.ProfilePainSelectTab != ProfilePainSelectTab.e2Profile
			        && ev.EventCode != GVEventCode.YSelect)
				return false;

			// Without a secondary file there is nothing to draw past this point.
			if(_B3kResultFile2 == null)	return false;

			// The comment layer is redrawn before any event-specific work.
			DrawCommentLayer(bmpCommentLayer);

			switch (ev.EventCode)
			{
			// After a count change, both files are fetched again and the buttons and data are
			// updated for the new position.
			case GVEventCode.PostCountNo:
				_B3kResultFile = _gcc.GetResultData();
				_B3kResultFile2 = _gcc.GetResultData2();
				this.SetButtonEnable(this.tsbNext, this.tsbPrev, 2);
				this.ChangeData(_B3kResultFile, _B3kResultFile2);
				break;
			// UpDate from another element redraws layers and repaints; from the profile custom
			// form it also clears both AB cursor stacks.
			case GVEventCode.UpDate:
				if (ev.Element != GVElement.Profile2)
				{
					this.UpdateLayer(GVEventCode.UpDate);
					this.PaintGraphisc();
					GraphPicBox.Refresh();
					if(ev.Element == GVElement.FormProfPainCust)
					{
						abcurr[0].StackClear();
						abcurr[1].StackClear();
					}
				}
				else if(GVElement.FormProfPainCust == ev.Element && isChanged == true)
					break;  //render because isChange==true

				break;
			// YSelect reapplies all four axis selections so this view follows a change made in
			// another view.
			case GVEventCode.YSelect:
				// Forcing Y1 to at least 1 keeps the index Y1 - 1 from going negative.
				if (Program.tmProfileCustom.Y1AXsisSelect <= 0)
				{
					Program.tmProfileCustom.Y1AXsisSelect = 1;
				}

				this.ChangeYMenuItem((ToolStripMenuItem)tsdbY1.DropDownItems[Program.tmProfileCustom.Y1AXsisSelect - 1], 0, ev, false);
				this.ChangeYMenuItem((ToolStripMenuItem)toolStripDropDownButton1.DropDownItems[Program.tmProfileCustom.Y2AXsisSelect], 1, ev, false);
				this.ChangeYMenuItem((ToolStripMenuItem)toolStripDropDownButton2.DropDownItems[Program.tmProfileCustom.Y3AXsisSelect], 2, ev, false);
				this.ChangeYMenuItem((ToolStripMenuItem)toolStripDropDownButton3.DropDownItems[Program.tmProfileCustom.Y4AXsisSelect], 3, ev, false);
				// Only when the event came from _Sender or from Profile are the selected columns
				// pushed back and a redraw asked for.
				if (ev.Element == _Sender || ev.Element == GVElement.Profile)
				{
					Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
					isChanged = true;
				}
				break;
			// Count-update events are ignored here.
			case GVEventCode.UpDateCountNo:
				//何もしない
				break;
			}

			// A full layer rebuild happens on a change, on Open or on Dummy, and only while both
			// files are loaded.
			if (isChanged
			        || GVEventCode.Open == ev.EventCode
			        || ev.EventCode == GVEventCode.Dummy)
			{
				if (_B3kResultFile != null && _B3kResultFile2 != null)
				{
					UpdateLayer(ev.EventCode);
					UpdateCurrentGraphNote2();
					GraphPicBox.Refresh();
				}
			}

			// Callers get whether the view's state changed.
			return isChanged;
		}

		#endregion

		#region 押されたボタン

		/// <summary>
		///オーバーラップボタンのイベント
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbOverLap_Click(object sender, EventArgs e)
		{
			// The controller builds the overlap for the two-file view; the graph note, layer and
			// comment layer are then refreshed to include it.
			_gcc.OverLap2Profile();
			//----[Start] 2007.01.10 グラフ注釈表示（文字表示 単一選択）
			AddGraphNote();
			//注釈用オーバーラップ情報
			UpdateLayer(GVEventCode.UpDate);	//2007.10.30 Update
			// Comment layer is redrawn last, on top of the refreshed layers.
			DrawCommentLayer(bmpCommentLayer);
			//----[End]
			
		}

		/// <summary>
		///クリアボタンのイベント
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbClear_Click(object sender, EventArgs e)
		{
			// After clearing overlaps, the resize handler is reused with null arguments to rebuild
			// every layer at the current size.
			_gcc.ClearOverLap2Profile();
			GraphPicBox_SizeChanged(null, null);
		}

		/// <summary>
		///次データボタンのイベント
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbNext_Click(object sender, EventArgs e)
		{
			// Ignored while the preview worker is loading monitor data.
			if(DontTuch) return;
			// The primary moves to the next result; the secondary is just read again as the
			// current one.
			_B3kResultFile = _gcc.GetNextResultData();
			_B3kResultFile2 = _gcc.GetResultData2();
			// Buttons are updated before the null check, so they reflect the new position even
			// when no data came back.
			this.SetButtonEnable(this.tsbNext, this.tsbPrev, 2);

			// The quick preview draws from each file's Sumnail data rather than the full monitor
			// data.
			if(_B3kResultFile == null || _B3kResultFile2 == null)
				return;

			//---[Start] メモリ削減の為、プレビュー表示を変更する
			//該当ファイルのサマリ情報よりプレビュー表示を行う
			this.DrawPreView(_B3kResultFile.Sumnail, _B3kResultFile2.Sumnail);
			//---[End]

			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PreCountNo, GVElement.Profile,_gcc.CurrentNo));
			// PreCountNo has already been sent; the full load starts on the worker, or, if one is
			// running, MoreSleep makes it wait longer so only the last click loads.
			if (!this.bwPreview.IsBusy)
				this.bwPreview.RunWorkerAsync();
			else
			{
				MoreSleep = true;
			}

			// Repaints at once with the preview while the full data loads in the background.
			PaintGraphisc();
			GraphPicBox.Refresh();

		}

		/// <summary>
		///前データボタンのイベント
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbPrev_Click(object sender, EventArgs e)
		{
			// Same flow as Next, moving the primary back one result.
			if(DontTuch) return;
			// Only the primary steps back; the secondary is read again unchanged.
			_B3kResultFile = _gcc.GetPrevResultData();
			_B3kResultFile2 = _gcc.GetResultData2();
			this.SetButtonEnable(this.tsbNext, this.tsbPrev, 2);

			if(_B3kResultFile == null || _B3kResultFile2 == null)
				return;


			//---[Start] メモリ削減の為、プレビュー表示を変更する
			//該当ファイルのサマリ情報よりプレビュー表示を行う
			this.DrawPreView(_B3kResultFile.Sumnail, _B3kResultFile2.Sumnail);
			//---[End]

			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PreCountNo, GVElement.Profile,_gcc.CurrentNo));
			// Like Next: start the loader, or extend its wait if it is already running.
			if (!this.bwPreview.IsBusy)
				this.bwPreview.RunWorkerAsync();
			else
			{
				MoreSleep = true;
			}
			PaintGraphisc();
			GraphPicBox.Refresh();

		}

		/// <summary>
		/// Add Comment(注釈)
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		public void tsAddComment_Click(object sender, EventArgs e)
		{
			//注釈テキストボックス表示
			this.AddComment();
			// Comment layer is redrawn right after the new comment is added so the comment shows.
			DrawCommentLayer(bmpCommentLayer);
			//現状の注釈をクリア
			DrawCurrentCommentRect();
			// Composites the layers before the repaint.
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		/// <summary>
		/// Dellコメント(注釈の削除)
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		public void tsbDelete_Click(object sender, EventArgs e)
		{
			// Repaint shows the graph after the selected comment is deleted.
			this.DellComment();
			GraphPicBox.Refresh();
		}

		#endregion

		#region Picture Box
		/// <summary>
		/// GraphPicBox MouseClick
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		private void GraphPicBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Any click recomposites the layers into the display buffer.
			this.PaintGraphisc();
		}


		/// <summary>
		/// GraphPicBox Paint event.
		/// ダイジェスト グラフの描画を追加
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
		private void GraphPicBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws the composited layers first so the preview overlay lands on top.
			grTop.Render(e.Graphics);

			if(enablePreview)
				ModifyPreview(e.Graphics);
		}


		/// <summary>
		/// Draws the overlap layer.
		/// </summary>
		/// <param name="info">オーバーラップの情報管理クラス</param>
		private ProfilePainReturnCode DrawLayerForOverLap2(OverLapInfo info)
		{
			// Returns an error code without drawing when the controller has no life data or wave
			// memory.
			if (Program.GraphViewerGraphController.LifeData == null
			        || Program.GraphViewerGraphController.GraphContorolCenter.WaveMemory == null)
				return ProfilePainReturnCode.eErrorParam;

			// Draws into the shared wave layer bitmap, not onto the screen.
			Graphics gr = Graphics.FromImage(this.bmpWaveLayer);
			if (gr == null) return ProfilePainReturnCode.eErrorDataNull;

			// Both Draw and Draw2 are called on the same surface for each overlap entry.
			info.Draw(gr);
			info.Draw2(gr);
			this.PaintGraphisc();
			// Refreshes picBox, the base-class box, after compositing.
			picBox.Refresh();
			return ProfilePainReturnCode.eSuccess;
		}

		/// <summary>
		/// GraphPicBox MouseDowm
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e"> MouseClickしたイベント内容</param>
		private void GraphPicBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set when a comment was hit, so AB cursor hit-testing is skipped.
			bool result = false;

			//Get the keys pressed
			Keys keys = ModifierKeys;

			// Every AB cursor is deselected before hit-testing, so a press on empty space leaves
			// none selected.
			for (int i = 0; i < abcurr.Length; i++)
				abcurr[i].Selected = false;

			// 追加した注釈を確認してみる。
			if (this.SetCurrentComment(e))
			{

				#region [private] Draw Comment
				//注釈を選択状態にする
				//----[Start] 追加 2007.01.29 オーバーラップ表示の切替えを行う為
				foreach (OverLapInfo item in _OverLapInfo)
				{
					// Each overlap entry is redrawn so its note selection state shows.
					DrawLayerForOverLap2(item);
				}
				//----[End]
				DrawCommentLayer2(bmpCommentLayer);
				//注釈エリアを描く
				DrawCurrentCommentRect();
				// After the comment layer and comment rectangle are drawn, the layers are
				// composited and shown.
				this.PaintGraphisc();
				GraphPicBox.Refresh();

				#endregion

				// A comment hit wins over an AB cursor under the same point.
				result = true;
			}

			if(result)
				return;

			// ab注釈線を見つけたなら、
			for (int i = 0; i < abcurr.Length; i++)
			{
				// The first cursor containing the point is chosen; index 1 - i pairs cursor 0 with
				// cursor 1.
				if (abcurr[i].IsInner(new Point(e.X, e.Y)))
				{
					// ab注釈線を選択状態にする。
					if (Keys.Shift == keys)
						abcurr[1 - i].OtherSelected = true;

					// AB cursor layer is redrawn to show the new selection.
					DrawLayerABMeas(bmpLayer1);
					this.PaintGraphisc();
					GraphPicBox.Refresh();
					// Caches the graph without AB cursors in grTopBk; the zoom animation renders
					// this cache and then draws the cursors over it on each step.
					ModifyGraphNonABCurr(grTopBk.Graphics);
					return;
				}
			}
		}

		/// <summary>
		/// GraphPicBox MouseMove
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		private void GraphPicBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only drags with the left button move objects; plain hovering does nothing.
			if (e.Button == MouseButtons.Left)
			{
				// Moves the selected objects, then redraws the comment and AB layers so both
				// follow the pointer.
				MoveGraphObjects(e); //----[Start] 追加 2007.02.06
				DrawCommentLayer(bmpCommentLayer);
				DrawLayerABMeas(bmpLayer1);
				this.PaintGraphisc();
				GraphPicBox.Refresh();
			}
		}

		/// <summary>
		/// GraphPicBox MouseUp
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		private void GraphPicBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Ends the drag for the selected cursor and its partner if it was Shift-linked.
			for (int i = 0; i < abcurr.Length; i++)
			{
				if (abcurr[i].Selected)
				{
					// マウスアップ時の注釈のスキャンをする。
					abcurr[i].MouseUp(new Point(e.X, e.Y));
					// The partner (index 1 - i) is released at the same point when it was linked
					// with Shift.
					if (abcurr[1 - i].OtherSelected)
						abcurr[1 - i].MouseUp(new Point(e.X, e.Y));

					// AB layer is redrawn at the cursors' final positions.
					DrawLayerABMeas(bmpLayer1);
					// ここで、updateを出している理由は、以下となる。
					// ab注釈の数値をフィールドに書き出すことを示す。
					// それによって、frommainwindowで、グラフビューのabに対する移動を実施している関数であるupdate(GraphEvent)が
					// コールされることになる。逆側の値は、マウスムーブに通らないと反映できない。
					Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ABCursor, GVElement.Profile, abcurr[0].GetFSec(), abcurr[1].GetFSec()));

					// Repaint after the ABCursor notification.
					this.PaintGraphisc();
					GraphPicBox.Refresh();
				}
			}
			//----[Start] 追加 2007.02.06
			foreach (OverLapInfo item in _OverLapInfo)
			{
				// Note selections on every overlap entry are cleared on each mouse-up, whatever
				// was dragged.
				item.ClearNoteSelected();
			}
			UpdateLayer(GVEventCode.UpDate);
			//----[End]
			//追加された注釈の選択状態を全て解除する
			OffSecectedFlag();

			// Each comment's hit state is reset so the next press hit-tests afresh.
			foreach (GraphComent gCom in gc)
				gCom.ClearIsInner();

			DrawCommentLayer(bmpCommentLayer);
			// ResetBindings(false) refreshes bound comment values without signalling a schema
			// change.
			bsComment.ResetBindings(false); //2007.10.30
			this.PaintGraphisc();
			GraphPicBox.Refresh();
		}

		/// <summary>
		/// GraphPicBox SizeChanged
		/// ダイジェスト グラフの描画を追加
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void GraphPicBox_SizeChanged(object sender, System.EventArgs e)
		{
			// Layers are reassigned before the early returns, so they match the new size even when
			// no files are open.
			this.AssignLayer(GraphPicBox);

			// Returns when the controller has no user definition info yet.
			if(Program.GraphViewerGraphController.UserDefInfo == null)
				return;

			//初期表示では、ファイルを開いていないので値がない
			if (this._B3kResultFile == null || _B3kResultFile2 == null)
			{
				// With no files open, the top layer is just cleared to the configured background
				// color.
				grTop.Graphics.Clear(Program.tmProfileCustom.UserDefineInfo.Custom.GraphBackColor);
				return;
			}

			// The current measurement is refreshed against the resized box.
			if (currMeas != null)
				currMeas.ReFresh(picBox);

			//グラフ押下時は、グラフを強制的に、活性化する。
			//表示しているのがテーブルログやリストログのときはテーブルログに切り替え
			Program.GraphViewerGraphController.GraphContorolCenter.SelectTabIndex = 1;
			// Forces the two-profile graph tab to be the selected one, then updates the selected
			// columns to match.
			Program.GraphViewerGraphController.UserDefInfo.Info.SelectedTabIndex = ViewTypeGraph.GT_2PROF;
			Program.GraphViewerGraphController.UpdateSelectedColumn(Program.GraphViewerGraphController.UserDefInfo.Info);

			//指定されたタブを選択状態にする
			_gcc.WaveMemory.ChangeSelectedTab(1);

			// Layer rebuild only runs when user definition info exists.
			if (userDefInfo != null)
				UpdateLayer(GVEventCode.UpDate);

			// AB cursors are redrawn for the new size; the comment layer is then drawn in resize
			// mode.
			DrawLayerABMeas(bmpLayer1);
			//---[Start] リサイズイベントから呼ばれるときは、UpdateSpecInfoしないようにする
			DrawCommentLayer(bmpCommentLayer,true);
			//---[End]

			PaintGraphisc();
			// Repaint after all layers are rebuilt for the new size.
			GraphPicBox.Refresh();
		}

		#endregion

		#region 縦軸イベント
		/// <summary>
		///Y1 MenuItem クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY1MenuItem_Click(object sender, EventArgs e)
		{
			// The item's tag string ("1".."10") is copied to the Y1 drop-down so the button
			// remembers the choice.
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			tsdbY1.Tag = item.Tag;
			// Axis index 0 is Y1; a null event marks this as a direct menu choice.
			ChangeYMenuItem((ToolStripMenuItem)sender, 0, null, false);
			//----[Start] 修正 2007.01.29 GVEventCode.ButtonUp->GVEventCode.YSelect
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.Profile2));
			// Selected columns are pushed to the controller after the YSelect notice goes out.
			Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
			//----[End]
		}

		/// <summary>
		///Y2 MenuItem クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY2MenuItem_Click(object sender, EventArgs e)
		{
			// Axis index 1 is Y2; its menu positions equal its tags 0..10.
			ChangeYMenuItem((ToolStripMenuItem)sender, 1, null, false);
			// The YSelect notice lets the other views pick up the new axis.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.Profile2));
			// Column selection is updated after the notice, as for Y1.
			Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
		}

		/// <summary>
		///Y3 MenuItem クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY3MenuItem_Click(object sender, EventArgs e)
		{
			// Axis index 2 is Y3.
			ChangeYMenuItem((ToolStripMenuItem)sender, 2, null, false);
			// Same notice and column update as for Y2.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.Profile2));
			// Same column update as for the other axes.
			Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
		}

		/// <summary>
		///Y4 MenuItem クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY4MenuItem_Click(object sender, EventArgs e)
		{
			// Axis index 3 is Y4.
			ChangeYMenuItem((ToolStripMenuItem)sender, 3, null, false);
			// Same notice and column update as for the other axes.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.YSelect, GVElement.Profile2));
			// Same column update as for the other axes.
			Program.GraphViewerGraphController.UpdateSelectedColumn(UserDefInfo.Info);
		}

		/// <summary>
		///Y1 ZoomIn クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbY1ZoomIn_Click(object sender, EventArgs e)
		{
			ToolStripButton tmpsb = (ToolStripButton)sender;
			// Y1 zoom uses axis index 0 and passes only the primary file to the controller.
			Program.GraphViewerGraphController.ZoomOfYAxis(true, 0, _B3kResultFile);
			// Zoom clicks notify with the ButtonUp code and the Profile element, then recomposite
			// and repaint.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y1 ZoomOut クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbY1ZoomOut_Click(object sender, EventArgs e)
		{
			ToolStripButton tmpsb = (ToolStripButton)sender;
			// Zoom out is the same call with false.
			Program.GraphViewerGraphController.ZoomOfYAxis(false, 0, _B3kResultFile);
			// Zoom out also sends ButtonUp, like zoom in.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y1 Up クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY1Up_Click(object sender, EventArgs e)
		{
			ToolStripButton tmpsb = (ToolStripButton)sender;
			// Up shifts the axis with false; the Down handler passes true.
			Program.GraphViewerGraphController.MovementOfYAxis(false, 0);
			// ButtonUp notice with the current count number.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y1 Down クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY1Down_Click(object sender, EventArgs e)
		{
			ToolStripButton tmpsb = (ToolStripButton)sender;
			// Down shifts with true and sends a ButtonDown notice.
			Program.GraphViewerGraphController.MovementOfYAxis(true, 0);
			// ButtonDown notice with the current count number.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y2 ZoomIn クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbY2ZoomIn_Click(object sender, EventArgs e)
		{
			// Y2 zoom in is axis index 1, again with the primary file.
			Program.GraphViewerGraphController.ZoomOfYAxis(true, 1, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y2 ZoomOut クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbY2ZoomOut_Click(object sender, EventArgs e)
		{
			// Y2 zoom out is axis index 1.
			Program.GraphViewerGraphController.ZoomOfYAxis(false, 1, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y2 Up クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY2Up_Click(object sender, EventArgs e)
		{
			// Y2 up is axis 1 with false.
			Program.GraphViewerGraphController.MovementOfYAxis(false, 1);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y2 Down クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY2Down_Click(object sender, EventArgs e)
		{
			// Y2 down is axis 1 with true.
			Program.GraphViewerGraphController.MovementOfYAxis(true, 1);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y3 ZoomIn クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbY3ZoomIn_Click(object sender, EventArgs e)
		{
			// Y3 zoom in is axis index 2.
			Program.GraphViewerGraphController.ZoomOfYAxis(true, 2, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y3 ZoomOut クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbY3ZoomOut_Click(object sender, EventArgs e)
		{
			// Y3 zoom out is axis index 2.
			Program.GraphViewerGraphController.ZoomOfYAxis(false, 2, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y3 Up クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY3Up_Click(object sender, EventArgs e)
		{
			// Y3 up is axis 2 with false.
			Program.GraphViewerGraphController.MovementOfYAxis(false, 2);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y3 Down クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY3Down_Click(object sender, EventArgs e)
		{
			// Y3 down is axis 2 with true.
			Program.GraphViewerGraphController.MovementOfYAxis(true, 2);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y4 ZoomIn クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbY4ZoomIn_Click(object sender, EventArgs e)
		{
			// Y4 zoom in is axis index 3.
			Program.GraphViewerGraphController.ZoomOfYAxis(true, 3, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y4 ZoomOut クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbY4ZoomOut_Click(object sender, EventArgs e)
		{
			// Y4 zoom out is axis index 3.
			Program.GraphViewerGraphController.ZoomOfYAxis(false, 3, _B3kResultFile);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y4 Up クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY4Up_Click(object sender, EventArgs e)
		{
			// Y4 up is axis 3 with false.
			Program.GraphViewerGraphController.MovementOfYAxis(false, 3);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonUp, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}


		/// <summary>
		///Y4 Down クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsY4Down_Click(object sender, EventArgs e)
		{
			// Y4 down is axis 3 with true.
			Program.GraphViewerGraphController.MovementOfYAxis(true, 3);
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.ButtonDown, GVElement.Profile,_gcc.CurrentNo));
			PaintGraphisc();
			GraphPicBox.Refresh();
		}

		#endregion

		#region Button 押下
		/// <summary>
		///X軸 ZoomIn クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		public void tsbXZoomIn_Click(object sender, EventArgs e)
		{
			float start, stepr1, stepr2;

			// Zoom needs both files, since the range can reach into the secondary.
			if(_B3kResultFile == null || _B3kResultFile2 == null)
				return;

			// Clicks during a running zoom animation are ignored.
			if (!bwZoom.IsBusy)
			{
				// Start time from cursor 0; past the primary's maximum elapsed time it lies in the
				// secondary, e.g. with primary max 100 s, 130 s becomes secondary GetOnPoint(30) +
				// 100.
				start = abcurr[0].ZoomInStart(Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].AxisMin);
				if (_B3kResultFile.MonMinMax.dElapsedTimeMax < start)
				{
					_gcc.ZoomInStartTime =
					    _B3kResultFile2.GetOnPoint(start - (float)_B3kResultFile.MonMinMax.dElapsedTimeMax) + _B3kResultFile.MonMinMax.dElapsedTimeMax;
				}
				else
				{
					_gcc.ZoomInStartTime = _B3kResultFile.GetOnPoint(start);
				}

				// End time from cursor 1, seeded with the current axis maximum.
				start = abcurr[1].ZoomInStart(Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].AxisMax);

				stepr1 = _B3kResultFile.GetOnPoint(start);
				stepr2 = _B3kResultFile2.GetOnPoint(start);
				// The end is snapped on both files and the largest of the two snapped values and
				// the raw time is kept.
				_gcc.ZoomInEndTime = Math.Max(Math.Max(stepr1, stepr2), start);

				// The X axis becomes a fixed range spanning the new start and end times.
				Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].IsAutoRange = RangeMode.RM_FIX;
				Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].AxisMin = _gcc.ZoomInStartTime;
				Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].AxisMax = _gcc.ZoomInEndTime;

				// The graph without cursors is cached first so the animation can draw over it.
				ModifyGraphNonABCurr(grTopBk.Graphics);
				// Starts the stepped cursor movement; completion rebuilds the layers.
				this.bwZoom.RunWorkerAsync();
			}
		}


		/// <summary>
		///X軸 ZoomOut クリック
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		public void tsbXZoomOut_Click(object sender, EventArgs e)
		{
			// Zoom out, like zoom in, needs both files.
			if(_B3kResultFile == null || _B3kResultFile2 == null)
				return;

			if (!bwZoom.IsBusy)
			{
				// The X axis is set to a fixed range before the new limits are chosen.
				Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].IsAutoRange = RangeMode.RM_FIX;

				// GetLastSide gives the previous range limits; NaN means there is none to return
				// to.
				float minref = abcurr[0].GetLastSide();
				float maxref = abcurr[1].GetLastSide();

				if (float.IsNaN(minref))
				{
					// With no stored range, the axis restarts at 0 with a doubled maximum and each
					// cursor's pixel x is halved, e.g. max 200 s becomes 400 s and x = 300 becomes
					// 150.
					int minX = abcurr[0].X / 2;
					int maxX = abcurr[1].X / 2;
					Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].AxisMin =  0;
					Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].AxisMax *= 2;

					abcurr[0].MoveTo(minX);
					abcurr[1].MoveTo(maxX);
				}
				else
				{
					// With a stored range, the zoom times come from each cursor's ZoomOutStart
					// snapped on the primary, and the axis returns to the stored limits.
					_gcc.ZoomInStartTime = _B3kResultFile.GetOnPoint(abcurr[0].ZoomOutStart());
					_gcc.ZoomInEndTime = _B3kResultFile.GetOnPoint(abcurr[1].ZoomOutStart());
					Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].AxisMin = minref;
					Program.GraphViewerGraphController.UserDefInfo.Custom.CustomDataList[0].AxisMax = maxref;
				}

				ModifyGraphNonABCurr(grTopBk.Graphics);
				// After the animation starts, the AB reset button is disabled once cursor 1 has no
				// stored ranges left.
				this.bwZoom.RunWorkerAsync();

				//ABリセット用ボタンの活性化判定
				if (abcurr[1].GetStackSize() == 0)
					toolStripButton1.Enabled = false;
			}
		}

		/// <summary>
		/// Handles the DoWork event of the bwZoom control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
		private void bwZoom_DoWork(object sender, DoWorkEventArgs e)
		{
			// This worker reports progress; each tick repaints on the UI thread.
			BackgroundWorker worker = (BackgroundWorker)sender;
			int loop = 0;

			while (true)
			{
				// Every 100 ms both cursors take one step; the loop ends only when cursor 1's
				// MoveStep returns true, and cursor 0's result is not checked.
				System.Threading.Thread.Sleep(100);
				this.abcurr[0].MoveStep();
				if (this.abcurr[1].MoveStep())
				{
					return;
				}

				// Progress reports drive bwZoom_ProgressChanged, which redraws the cursors over
				// the cached background.
				worker.ReportProgress(0);
				loop++;
			}
		}

		/// <summary>
		/// Handles the RunWorkerCompleted event of the bwZoom control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
		private void bwZoom_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// On completion the AB layer and all layers are rebuilt for the new X range.
			DrawLayerABMeas(bmpLayer1);
			//---[Start] リサイクルイベントを呼びださないように修正
			UpdateLayer(GVEventCode.UpDate);
			//---[End]
			PaintGraphisc();
			// Final repaint after the zoom finishes.
			GraphPicBox.Refresh();
		}


		#endregion

		#region Background Worker
		//次データ決定ボタンのバックグランドワーカ処理。

		/// <summary>
		///バックグラウンドワーカ 処理実行
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
		private void bwPreview_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Wait loop: each round clears MoreSleep, sleeps, and repeats if a Next/Prev click set
			// it again meanwhile.
			do
			{
				// Clearing at the top of each round means only clicks made during this sleep cause
				// another round.
				MoreSleep = false;
				//If mondata is empty then sleep for 1 seconds
				if(_B3kResultFile.IsNullMonDataes())
					System.Threading.Thread.Sleep(1000);
				else
					System.Threading.Thread.Sleep(500);
			}
			while (MoreSleep);

			// Next/Prev are blocked only while the full monitor data is read.
			DontTuch = true;
			_MonDataes = _B3kResultFile.GetMonDataes();
			DontTuch = false;
		}

		/// <summary>
		///バックグラウンドワーカ 処理完了
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
		private void bwPreview_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// The wait cursor is shown while the graph is redrawn with the new data.
			Program.formGraphViewer.Cursor = Cursors.WaitCursor;
			//拡大情報をクリアして再描画
			ReDraw();

			// Overlaps are rebuilt for the new data after ReDraw.
			_gcc.ChangeOverLap2Profile();

			UpdateCurrentGraphNote2();
			// The PostCountNo notice comes back into UpDate, which fetches both files again and
			// updates the data.
			Program.GraphViewerGraphController.NotifyObservers(new GraphEvent(GVEventCode.PostCountNo, GVElement.Profile2,_gcc.CurrentNo));
			GraphPicBox.Refresh();
			// Clears the Next/Prev block again on the UI thread.
			DontTuch = false;
		}

		/// <summary>
		/// Background Worker
		/// 処理中の定期通知を受け取った処理
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
		private void bwZoom_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			// Runs on the UI thread: renders the cached graph (without cursors) into the top
			// buffer, then draws the cursors at their current step.
			grTopBk.Render(grTop.Graphics);
			DrawLayerAB(grTop.Graphics);
			// Each progress tick is shown at once.
			GraphPicBox.Refresh();
		}

		#endregion

		/// <summary>
		/// Handles the Click event of the toolStripButton1 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// ClearABCurrStack returns the count left; at 0 the reset button is disabled, just as
			// zoom out does when cursor 1's stack runs out.
			if (0 == this.ClearABCurrStack())
				toolStripButton1.Enabled = false;
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal always runs, for both explicit disposal and finalization.
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbOverLap;
		private System.Windows.Forms.ToolStripButton tsbClear;
		private System.Windows.Forms.ToolStripButton tsbPrev;
		private System.Windows.Forms.ToolStripButton tsbNext;
		private System.Windows.Forms.ToolStripButton tsbXZoomIn;
		private System.Windows.Forms.ToolStripButton tsbXZoomOut;
		private System.Windows.Forms.PictureBox GraphPicBox;
		private System.Windows.Forms.ToolStrip tsProfile;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		/// <summary>
		/// Y1 drop-down; its items hold tags "1".."10" at positions 0..9.
		/// </summary>
		private System.Windows.Forms.ToolStripDropDownButton tsdbY1;
		private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem currentToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem temperatureToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem capacityToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem capacityWhToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem sOCMeasureToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem sOCBMSToolStripMenuItem4;
		private System.Windows.Forms.ToolStripButton tsbY1ZoomIn;
		private System.Windows.Forms.ToolStripButton tsbY1ZoomOut;
		private System.Windows.Forms.ToolStripButton tsY1Up;
		private System.Windows.Forms.ToolStripButton tsY1Down;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		/// <summary>
		/// Y2 drop-down; position 0 is the "none" item with tag "0", so positions equal tags.
		/// </summary>
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripLabel toolStripLabel4;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
		private System.Windows.Forms.ToolStripButton tsAddComment;
		private System.Windows.Forms.ToolStripMenuItem cellVoltageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cellTemperatureToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cellVoltageToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem cellTemperatureToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem cellVoltageToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem cellTemperatureToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem cellVoltageToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem cellTemToolStripMenuItem;
		/// <summary>
		/// Loads full monitor data after Next/Prev; it does not report progress.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bwPreview;
		/// <summary>
		/// Moves the AB cursors during X zoom; it reports progress so each step can be drawn.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bwZoom;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripMenuItem powerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem powerToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem powerToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem powerToolStripMenuItem3;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Places toolStrip1 in the bottom panel and tsProfile in the top panel, sets each axis
		/// menu item's Tag string, and wires the handlers, including both background workers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ui2Profile));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbOverLap = new System.Windows.Forms.ToolStripButton();
			this.tsbClear = new System.Windows.Forms.ToolStripButton();
			this.tsbPrev = new System.Windows.Forms.ToolStripButton();
			this.tsbNext = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbXZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tsbXZoomOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsAddComment = new System.Windows.Forms.ToolStripButton();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.GraphPicBox = new System.Windows.Forms.PictureBox();
			this.tsProfile = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tsdbY1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.currentToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.temperatureToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.powerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.capacityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.capacityWhToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.sOCMeasureToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.sOCBMSToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellVoltageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cellTemperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbY1ZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tsbY1ZoomOut = new System.Windows.Forms.ToolStripButton();
			this.tsY1Up = new System.Windows.Forms.ToolStripButton();
			this.tsY1Down = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.powerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellVoltageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellTemperatureToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.powerToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellVoltageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellTemperatureToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
			this.powerToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellVoltageToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.cellTemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bwPreview = new System.ComponentModel.BackgroundWorker();
			this.bwZoom = new System.ComponentModel.BackgroundWorker();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GraphPicBox)).BeginInit();
			this.tsProfile.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.BottomToolStripPanel
			// 
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip1);
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.GraphPicBox);
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsProfile);
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOverLap,
            this.tsbClear,
            this.tsbPrev,
            this.tsbNext,
            this.toolStripSeparator2,
            this.tsbXZoomIn,
            this.tsbXZoomOut,
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.tsAddComment,
            this.tsbDelete});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// tsbOverLap
			// 
			this.tsbOverLap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbOverLap, "tsbOverLap");
			this.tsbOverLap.Image = global::BxGraphViewer.Properties.Resources.chart_line_edit;
			this.tsbOverLap.Name = "tsbOverLap";
			this.tsbOverLap.Click += new System.EventHandler(this.tsbOverLap_Click);
			// 
			// tsbClear
			// 
			this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbClear, "tsbClear");
			this.tsbClear.Image = global::BxGraphViewer.Properties.Resources.eraser;
			this.tsbClear.Name = "tsbClear";
			this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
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
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsbXZoomIn
			// 
			this.tsbXZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbXZoomIn, "tsbXZoomIn");
			this.tsbXZoomIn.Image = global::BxGraphViewer.Properties.Resources.ZoomIn;
			this.tsbXZoomIn.Name = "tsbXZoomIn";
			this.tsbXZoomIn.Click += new System.EventHandler(this.tsbXZoomIn_Click);
			// 
			// tsbXZoomOut
			// 
			this.tsbXZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbXZoomOut, "tsbXZoomOut");
			this.tsbXZoomOut.Image = global::BxGraphViewer.Properties.Resources.ZoomOut;
			this.tsbXZoomOut.Name = "tsbXZoomOut";
			this.tsbXZoomOut.Click += new System.EventHandler(this.tsbXZoomOut_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
			this.toolStripButton1.Image = global::BxGraphViewer.Properties.Resources._1312938996_arrow_circle_double;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsAddComment
			// 
			this.tsAddComment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsAddComment, "tsAddComment");
			this.tsAddComment.Name = "tsAddComment";
			this.tsAddComment.Click += new System.EventHandler(this.tsAddComment_Click);
			// 
			// tsbDelete
			// 
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbDelete, "tsbDelete");
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
			// 
			// GraphPicBox
			// 
			this.GraphPicBox.BackColor = System.Drawing.Color.DarkBlue;
			resources.ApplyResources(this.GraphPicBox, "GraphPicBox");
			this.GraphPicBox.Name = "GraphPicBox";
			this.GraphPicBox.TabStop = false;
			this.GraphPicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseMove);
			this.GraphPicBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseClick);
			this.GraphPicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseDown);
			this.GraphPicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphPicBox_Paint);
			this.GraphPicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphPicBox_MouseUp);
			this.GraphPicBox.SizeChanged += new System.EventHandler(this.GraphPicBox_SizeChanged);
			// 
			// tsProfile
			// 
			resources.ApplyResources(this.tsProfile, "tsProfile");
			this.tsProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsdbY1,
            this.tsbY1ZoomIn,
            this.tsbY1ZoomOut,
            this.tsY1Up,
            this.tsY1Down,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.toolStripDropDownButton1,
            this.toolStripSeparator6,
            this.toolStripLabel3,
            this.toolStripDropDownButton2,
            this.toolStripSeparator11,
            this.toolStripLabel4,
            this.toolStripDropDownButton3});
			this.tsProfile.Name = "tsProfile";
			// 
			// toolStripLabel1
			// 
			resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
			this.toolStripLabel1.Name = "toolStripLabel1";
			// 
			// tsdbY1
			// 
			this.tsdbY1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsdbY1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem,
            this.currentToolStripMenuItem4,
            this.temperatureToolStripMenuItem3,
            this.powerToolStripMenuItem,
            this.capacityToolStripMenuItem1,
            this.capacityWhToolStripMenuItem4,
            this.sOCMeasureToolStripMenuItem4,
            this.sOCBMSToolStripMenuItem4,
            this.cellVoltageToolStripMenuItem,
            this.cellTemperatureToolStripMenuItem});
			resources.ApplyResources(this.tsdbY1, "tsdbY1");
			this.tsdbY1.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			this.tsdbY1.Name = "tsdbY1";
			// 
			// selectToolStripMenuItem
			// 
			this.selectToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.selectToolStripMenuItem, "selectToolStripMenuItem");
			this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
			this.selectToolStripMenuItem.Tag = "1";
			this.selectToolStripMenuItem.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// currentToolStripMenuItem4
			// 
			this.currentToolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.CurrAxis;
			resources.ApplyResources(this.currentToolStripMenuItem4, "currentToolStripMenuItem4");
			this.currentToolStripMenuItem4.Name = "currentToolStripMenuItem4";
			this.currentToolStripMenuItem4.Tag = "2";
			this.currentToolStripMenuItem4.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// temperatureToolStripMenuItem3
			// 
			this.temperatureToolStripMenuItem3.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.temperatureToolStripMenuItem3, "temperatureToolStripMenuItem3");
			this.temperatureToolStripMenuItem3.Name = "temperatureToolStripMenuItem3";
			this.temperatureToolStripMenuItem3.Tag = "3";
			this.temperatureToolStripMenuItem3.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// powerToolStripMenuItem
			// 
			this.powerToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.PowAxis;
			this.powerToolStripMenuItem.Name = "powerToolStripMenuItem";
			resources.ApplyResources(this.powerToolStripMenuItem, "powerToolStripMenuItem");
			this.powerToolStripMenuItem.Tag = "4";
			// 
			// capacityToolStripMenuItem1
			// 
			this.capacityToolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.AhAxis;
			resources.ApplyResources(this.capacityToolStripMenuItem1, "capacityToolStripMenuItem1");
			this.capacityToolStripMenuItem1.Name = "capacityToolStripMenuItem1";
			this.capacityToolStripMenuItem1.Tag = "5";
			this.capacityToolStripMenuItem1.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// capacityWhToolStripMenuItem4
			// 
			this.capacityWhToolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.WhAxis;
			resources.ApplyResources(this.capacityWhToolStripMenuItem4, "capacityWhToolStripMenuItem4");
			this.capacityWhToolStripMenuItem4.Name = "capacityWhToolStripMenuItem4";
			this.capacityWhToolStripMenuItem4.Tag = "6";
			this.capacityWhToolStripMenuItem4.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// sOCMeasureToolStripMenuItem4
			// 
			this.sOCMeasureToolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.sOCMeasureToolStripMenuItem4, "sOCMeasureToolStripMenuItem4");
			this.sOCMeasureToolStripMenuItem4.Name = "sOCMeasureToolStripMenuItem4";
			this.sOCMeasureToolStripMenuItem4.Tag = "7";
			this.sOCMeasureToolStripMenuItem4.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// sOCBMSToolStripMenuItem4
			// 
			this.sOCBMSToolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.sOCBMSToolStripMenuItem4, "sOCBMSToolStripMenuItem4");
			this.sOCBMSToolStripMenuItem4.Name = "sOCBMSToolStripMenuItem4";
			this.sOCBMSToolStripMenuItem4.Tag = "8";
			this.sOCBMSToolStripMenuItem4.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// cellVoltageToolStripMenuItem
			// 
			this.cellVoltageToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.cellVoltageToolStripMenuItem, "cellVoltageToolStripMenuItem");
			this.cellVoltageToolStripMenuItem.Name = "cellVoltageToolStripMenuItem";
			this.cellVoltageToolStripMenuItem.Tag = "9";
			this.cellVoltageToolStripMenuItem.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// cellTemperatureToolStripMenuItem
			// 
			this.cellTemperatureToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.cellTemperatureToolStripMenuItem, "cellTemperatureToolStripMenuItem");
			this.cellTemperatureToolStripMenuItem.Name = "cellTemperatureToolStripMenuItem";
			this.cellTemperatureToolStripMenuItem.Tag = "10";
			this.cellTemperatureToolStripMenuItem.Click += new System.EventHandler(this.tsY1MenuItem_Click);
			// 
			// tsbY1ZoomIn
			// 
			this.tsbY1ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbY1ZoomIn, "tsbY1ZoomIn");
			this.tsbY1ZoomIn.Name = "tsbY1ZoomIn";
			this.tsbY1ZoomIn.Click += new System.EventHandler(this.tsbY1ZoomIn_Click);
			// 
			// tsbY1ZoomOut
			// 
			this.tsbY1ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbY1ZoomOut, "tsbY1ZoomOut");
			this.tsbY1ZoomOut.Name = "tsbY1ZoomOut";
			this.tsbY1ZoomOut.Click += new System.EventHandler(this.tsbY1ZoomOut_Click);
			// 
			// tsY1Up
			// 
			this.tsY1Up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsY1Up.Image = global::BxGraphViewer.Properties.Resources.UpBlue;
			resources.ApplyResources(this.tsY1Up, "tsY1Up");
			this.tsY1Up.Name = "tsY1Up";
			this.tsY1Up.Click += new System.EventHandler(this.tsY1Up_Click);
			// 
			// tsY1Down
			// 
			this.tsY1Down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsY1Down.Image = global::BxGraphViewer.Properties.Resources.DownBlue;
			resources.ApplyResources(this.tsY1Down, "tsY1Down");
			this.tsY1Down.Name = "tsY1Down";
			this.tsY1Down.Click += new System.EventHandler(this.tsY1Down_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// toolStripLabel2
			// 
			resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
			this.toolStripLabel2.Name = "toolStripLabel2";
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.powerToolStripMenuItem1,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.cellVoltageToolStripMenuItem1,
            this.cellTemperatureToolStripMenuItem1});
			resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
			this.toolStripDropDownButton1.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			// 
			// noneToolStripMenuItem
			// 
			this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
			resources.ApplyResources(this.noneToolStripMenuItem, "noneToolStripMenuItem");
			this.noneToolStripMenuItem.Tag = "0";
			this.noneToolStripMenuItem.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Tag = "1";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Image = global::BxGraphViewer.Properties.Resources.CurrAxis;
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Tag = "2";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// powerToolStripMenuItem1
			// 
			this.powerToolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.PowAxis;
			this.powerToolStripMenuItem1.Name = "powerToolStripMenuItem1";
			resources.ApplyResources(this.powerToolStripMenuItem1, "powerToolStripMenuItem1");
			this.powerToolStripMenuItem1.Tag = "4";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Tag = "3";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Image = global::BxGraphViewer.Properties.Resources.AhAxis;
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Tag = "5";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Image = global::BxGraphViewer.Properties.Resources.WhAxis;
			resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Tag = "6";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Tag = "7";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Tag = "8";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// cellVoltageToolStripMenuItem1
			// 
			this.cellVoltageToolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.cellVoltageToolStripMenuItem1, "cellVoltageToolStripMenuItem1");
			this.cellVoltageToolStripMenuItem1.Name = "cellVoltageToolStripMenuItem1";
			this.cellVoltageToolStripMenuItem1.Tag = "9";
			this.cellVoltageToolStripMenuItem1.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// cellTemperatureToolStripMenuItem1
			// 
			this.cellTemperatureToolStripMenuItem1.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.cellTemperatureToolStripMenuItem1, "cellTemperatureToolStripMenuItem1");
			this.cellTemperatureToolStripMenuItem1.Name = "cellTemperatureToolStripMenuItem1";
			this.cellTemperatureToolStripMenuItem1.Tag = "10";
			this.cellTemperatureToolStripMenuItem1.Click += new System.EventHandler(this.tsY2MenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// toolStripLabel3
			// 
			resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
			this.toolStripLabel3.Name = "toolStripLabel3";
			// 
			// toolStripDropDownButton2
			// 
			this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.powerToolStripMenuItem2,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.cellVoltageToolStripMenuItem2,
            this.cellTemperatureToolStripMenuItem2});
			resources.ApplyResources(this.toolStripDropDownButton2, "toolStripDropDownButton2");
			this.toolStripDropDownButton2.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
			this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			this.toolStripMenuItem8.Tag = "0";
			this.toolStripMenuItem8.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Tag = "1";
			this.toolStripMenuItem9.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Image = global::BxGraphViewer.Properties.Resources.CurrAxis;
			resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Tag = "2";
			this.toolStripMenuItem10.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Tag = "3";
			this.toolStripMenuItem11.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// powerToolStripMenuItem2
			// 
			this.powerToolStripMenuItem2.Image = global::BxGraphViewer.Properties.Resources.PowAxis;
			this.powerToolStripMenuItem2.Name = "powerToolStripMenuItem2";
			resources.ApplyResources(this.powerToolStripMenuItem2, "powerToolStripMenuItem2");
			this.powerToolStripMenuItem2.Tag = "4";
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Image = global::BxGraphViewer.Properties.Resources.AhAxis;
			resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Tag = "5";
			this.toolStripMenuItem12.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Image = global::BxGraphViewer.Properties.Resources.WhAxis;
			resources.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Tag = "6";
			this.toolStripMenuItem13.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem14
			// 
			this.toolStripMenuItem14.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem14, "toolStripMenuItem14");
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Tag = "7";
			this.toolStripMenuItem14.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripMenuItem15
			// 
			this.toolStripMenuItem15.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Tag = "8";
			this.toolStripMenuItem15.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// cellVoltageToolStripMenuItem2
			// 
			this.cellVoltageToolStripMenuItem2.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.cellVoltageToolStripMenuItem2, "cellVoltageToolStripMenuItem2");
			this.cellVoltageToolStripMenuItem2.Name = "cellVoltageToolStripMenuItem2";
			this.cellVoltageToolStripMenuItem2.Tag = "9";
			this.cellVoltageToolStripMenuItem2.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// cellTemperatureToolStripMenuItem2
			// 
			this.cellTemperatureToolStripMenuItem2.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.cellTemperatureToolStripMenuItem2, "cellTemperatureToolStripMenuItem2");
			this.cellTemperatureToolStripMenuItem2.Name = "cellTemperatureToolStripMenuItem2";
			this.cellTemperatureToolStripMenuItem2.Tag = "10";
			this.cellTemperatureToolStripMenuItem2.Click += new System.EventHandler(this.tsY3MenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// toolStripLabel4
			// 
			resources.ApplyResources(this.toolStripLabel4, "toolStripLabel4");
			this.toolStripLabel4.Name = "toolStripLabel4";
			// 
			// toolStripDropDownButton3
			// 
			this.toolStripDropDownButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem16,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.powerToolStripMenuItem3,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23,
            this.cellVoltageToolStripMenuItem3,
            this.cellTemToolStripMenuItem});
			resources.ApplyResources(this.toolStripDropDownButton3, "toolStripDropDownButton3");
			this.toolStripDropDownButton3.Image = global::BxGraphViewer.Properties.Resources.NoneAxis;
			this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
			// 
			// toolStripMenuItem16
			// 
			this.toolStripMenuItem16.Name = "toolStripMenuItem16";
			resources.ApplyResources(this.toolStripMenuItem16, "toolStripMenuItem16");
			this.toolStripMenuItem16.Tag = "0";
			this.toolStripMenuItem16.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem17
			// 
			this.toolStripMenuItem17.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");
			this.toolStripMenuItem17.Name = "toolStripMenuItem17";
			this.toolStripMenuItem17.Tag = "1";
			this.toolStripMenuItem17.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem18
			// 
			this.toolStripMenuItem18.Image = global::BxGraphViewer.Properties.Resources.CurrAxis;
			resources.ApplyResources(this.toolStripMenuItem18, "toolStripMenuItem18");
			this.toolStripMenuItem18.Name = "toolStripMenuItem18";
			this.toolStripMenuItem18.Tag = "2";
			this.toolStripMenuItem18.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem19
			// 
			this.toolStripMenuItem19.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.toolStripMenuItem19, "toolStripMenuItem19");
			this.toolStripMenuItem19.Name = "toolStripMenuItem19";
			this.toolStripMenuItem19.Tag = "3";
			this.toolStripMenuItem19.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// powerToolStripMenuItem3
			// 
			this.powerToolStripMenuItem3.Image = global::BxGraphViewer.Properties.Resources.PowAxis;
			this.powerToolStripMenuItem3.Name = "powerToolStripMenuItem3";
			resources.ApplyResources(this.powerToolStripMenuItem3, "powerToolStripMenuItem3");
			this.powerToolStripMenuItem3.Tag = "4";
			// 
			// toolStripMenuItem20
			// 
			this.toolStripMenuItem20.Image = global::BxGraphViewer.Properties.Resources.AhAxis;
			resources.ApplyResources(this.toolStripMenuItem20, "toolStripMenuItem20");
			this.toolStripMenuItem20.Name = "toolStripMenuItem20";
			this.toolStripMenuItem20.Tag = "5";
			this.toolStripMenuItem20.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem21
			// 
			this.toolStripMenuItem21.Image = global::BxGraphViewer.Properties.Resources.WhAxis;
			resources.ApplyResources(this.toolStripMenuItem21, "toolStripMenuItem21");
			this.toolStripMenuItem21.Name = "toolStripMenuItem21";
			this.toolStripMenuItem21.Tag = "6";
			this.toolStripMenuItem21.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem22
			// 
			this.toolStripMenuItem22.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem22, "toolStripMenuItem22");
			this.toolStripMenuItem22.Name = "toolStripMenuItem22";
			this.toolStripMenuItem22.Tag = "7";
			this.toolStripMenuItem22.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// toolStripMenuItem23
			// 
			this.toolStripMenuItem23.Image = global::BxGraphViewer.Properties.Resources.SOCAxis;
			resources.ApplyResources(this.toolStripMenuItem23, "toolStripMenuItem23");
			this.toolStripMenuItem23.Name = "toolStripMenuItem23";
			this.toolStripMenuItem23.Tag = "8";
			this.toolStripMenuItem23.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// cellVoltageToolStripMenuItem3
			// 
			this.cellVoltageToolStripMenuItem3.Image = global::BxGraphViewer.Properties.Resources.VoltAxis;
			resources.ApplyResources(this.cellVoltageToolStripMenuItem3, "cellVoltageToolStripMenuItem3");
			this.cellVoltageToolStripMenuItem3.Name = "cellVoltageToolStripMenuItem3";
			this.cellVoltageToolStripMenuItem3.Tag = "9";
			this.cellVoltageToolStripMenuItem3.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// cellTemToolStripMenuItem
			// 
			this.cellTemToolStripMenuItem.Image = global::BxGraphViewer.Properties.Resources.TempAxis;
			resources.ApplyResources(this.cellTemToolStripMenuItem, "cellTemToolStripMenuItem");
			this.cellTemToolStripMenuItem.Name = "cellTemToolStripMenuItem";
			this.cellTemToolStripMenuItem.Tag = "10";
			this.cellTemToolStripMenuItem.Click += new System.EventHandler(this.tsY4MenuItem_Click);
			// 
			// bwPreview
			// 
			this.bwPreview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPreview_DoWork);
			this.bwPreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPreview_RunWorkerCompleted);
			// 
			// bwZoom
			// 
			this.bwZoom.WorkerReportsProgress = true;
			this.bwZoom.WorkerSupportsCancellation = true;
			this.bwZoom.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZoom_DoWork);
			this.bwZoom.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZoom_RunWorkerCompleted);
			this.bwZoom.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwZoom_ProgressChanged);
			// 
			// Ui2Profile
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer1);
			this.Name = "Ui2Profile";
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GraphPicBox)).EndInit();
			this.tsProfile.ResumeLayout(false);
			this.tsProfile.PerformLayout();
			this.ResumeLayout(false);

		}


		#endregion
		#endregion

	}
}
