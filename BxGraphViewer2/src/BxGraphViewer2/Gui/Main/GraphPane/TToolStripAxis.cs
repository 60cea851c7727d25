/*
 * Toolbar for choosing a graph's axes, with one X item and four Y items (Y1 to Y4) divided by
 * separators. The strip relays the items' events as its own, with itself as the sender. X zoom, X
 * cursor clear and Y range events are wired in the constructor, and axis change events are wired
 * in Init. A Y axis change is relayed only after a check that no two Y items show the same axis.
 * Y1 has no visibility setter; X, Y2, Y3 and Y4 are shown or hidden together with a neighbouring
 * separator.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.Svc.Settings;

namespace BxGraphViewer2.Gui.Main.GraphPane
{
	/// <summary>
	/// 軸変更用ツールバー
	/// </summary>
	public class TToolStripAxis : ToolStrip
	{
		// fields ////////////////////////////////////////////////////////
		protected CToolStripXAxisItem m_XAxis  ;  // X軸メニュー
		/// <summary>
		/// The four Y items share one change handler and one range handler; each is told its slot
		/// through EAxisYNum.
		/// </summary>
		protected CToolStripYAxisItem m_Y1Axis ;  // Y1軸メニュー
		protected CToolStripYAxisItem m_Y2Axis ;  // Y2軸メニュー
		protected CToolStripYAxisItem m_Y3Axis ;  // Y3軸メニュー
		protected CToolStripYAxisItem m_Y4Axis ;  // Y4軸メニュー
		protected ToolStripSeparator  m_XtoY1Sep;  // セパレータ
		protected ToolStripSeparator  m_Y1to2Sep;  // セパレータ
		protected ToolStripSeparator  m_Y2to3Sep;  // セパレータ
		protected ToolStripSeparator  m_Y3to4Sep;  // セパレータ

		/// <summary>
		/// X軸変更イベント
		/// </summary>
		public event CAxisChangeEventArgs.DAxisChange XAxisChangeHandler;

		///<summary>
		/// Ｘ軸ズームインイベント
		///</summary>
		public event CAxisChangeEventArgs.DAxisChange XZoomInClickHandler;

		///<summary>
		/// Ｘ軸ズームアウトイベント
		///</summary>
		public event CAxisChangeEventArgs.DAxisChange XZoomOutClickHandler;

		///<summary>
		/// Ｘ軸カーソルクリアイベント
		///</summary>
		public event CAxisChangeEventArgs.DAxisChange XCursorClearClickHandler;

		/// <summary>
		/// Y軸変更イベント
		/// </summary>
		public event CAxisChangeEventArgs.DAxisChange YAxisChangeHandler;

		/// <summary>
		/// Y軸範囲変更イベント
		/// </summary>
		public event CAxisChangeEventArgs.DAxisChange YRangeChangeHandler;

		public CToolStripXAxisItem XAxis
		{
			get	{ return m_XAxis; }
		}

		public CToolStripYAxisItem Y1Axis
		{
			get	{ return m_Y1Axis; }
		}

		public CToolStripYAxisItem Y2Axis
		{
			get	{ return m_Y2Axis; }
		}

		public CToolStripYAxisItem Y3Axis
		{
			get	{ return m_Y3Axis; }
		}

		public CToolStripYAxisItem Y4Axis
		{
			get	{ return m_Y4Axis; }
		}

		public bool XAxisVisible
		{
			// The separator after the X item shows and hides with it.
			set
			{
				m_XAxis.Visible    = value;
				m_XtoY1Sep.Visible = value;
			}
		}
		public bool Y2AxisVisible
		{
			set
			{
				// Each Y setter toggles the separator before its item, so hiding Y4 also removes
				// the divider between Y3 and Y4.
				m_Y2Axis.Visible    = value;
				m_Y1to2Sep.Visible  = value;
			}
		}
		public bool Y3AxisVisible
		{
			set
			{
				m_Y3Axis.Visible    = value;
				m_Y2to3Sep.Visible  = value;
			}
		}
		public bool Y4AxisVisible
		{
			set
			{
				m_Y4Axis.Visible    = value;
				m_Y3to4Sep.Visible  = value;
			}
		}

		public TToolStripAxis()
		{
			m_XAxis = new CToolStripXAxisItem(this, "X");
			m_XtoY1Sep = new ToolStripSeparator();
			Items.Add(m_XtoY1Sep);
			
			m_Y1Axis = new CToolStripYAxisItem(this,"Y1",EAxisYNum.Y1);
			m_Y1to2Sep  = new ToolStripSeparator();
			Items.Add(m_Y1to2Sep);
			
			m_Y2Axis = new CToolStripYAxisItem(this,"Y2",EAxisYNum.Y2);
			m_Y2to3Sep  = new ToolStripSeparator();
			Items.Add(m_Y2to3Sep);
	
			m_Y3Axis = new CToolStripYAxisItem(this,"Y3",EAxisYNum.Y3);
			m_Y3to4Sep    = new ToolStripSeparator();
			Items.Add(m_Y3to4Sep);

			m_Y4Axis = new CToolStripYAxisItem(this,"Y4",EAxisYNum.Y4);

			// Zoom, cursor and range events are wired once, here, while axis change events are
			// wired in Init.
			m_XAxis.ZoomInClickHandler += new CAxisChangeEventArgs.DAxisChange(Axis_XZoomInClick);
			m_XAxis.ZoomOutClickHandler += new CAxisChangeEventArgs.DAxisChange(Axis_XZoomOutClick);
			m_XAxis.CursorClearClickHandler += new CAxisChangeEventArgs.DAxisChange(Axis_XCursorClearClick);

			m_Y1Axis.RangeChangeHandler += new CAxisChangeEventArgs.DAxisChange(Axis_YRangeChange);
			m_Y2Axis.RangeChangeHandler += new CAxisChangeEventArgs.DAxisChange(Axis_YRangeChange);
			m_Y3Axis.RangeChangeHandler += new CAxisChangeEventArgs.DAxisChange(Axis_YRangeChange);
			m_Y4Axis.RangeChangeHandler += new CAxisChangeEventArgs.DAxisChange(Axis_YRangeChange);
		}

		/// <summary>
		/// ツールバーのメニューアイテムを初期化する
		///   CToolStripAxisが呼ばれる前にインスタンス化されていないと
		///   エラーが発生する。
		/// </summary>
		/// <param name="defAxis">共有初期軸ID</param>
		/// <param name="x">X軸一覧</param>
		/// <param name="y">Y軸一覧</param>
		public void Init(CAxisSettings defAxis, IAxis[] x, IAxis[] y)
		{
			// The X item is shown only when both the defaults and the X axis list are given.
			if ((defAxis != null) && (x != null))
			{
				m_XAxis.SetAxisType(defAxis, x);
				XAxisVisible = true;
			}
			else
			{
				XAxisVisible = false;
			}

			// Without a Y list the Y items keep their current state.
			if ((defAxis != null) && (y != null))
			{
				// All four Y items get the same defaults and the same list of Y axes to choose
				// from.
				m_Y1Axis.SetAxisType(defAxis, y);
				m_Y2Axis.SetAxisType(defAxis, y);
				m_Y3Axis.SetAxisType(defAxis, y);
				m_Y4Axis.SetAxisType(defAxis, y);
			}

			// These subscriptions are added on every call, so a second Init would relay each axis
			// change twice.
			m_XAxis.AxisChangeHandler += new CAxisChangeEventArgs.DAxisChange(Axis_XAxisChangeHandler);
			m_Y1Axis.AxisChangeHandler += new CAxisChangeEventArgs.DAxisChange(Axis_YAxisChangeHandler);
			m_Y2Axis.AxisChangeHandler += new CAxisChangeEventArgs.DAxisChange(Axis_YAxisChangeHandler);
			m_Y3Axis.AxisChangeHandler += new CAxisChangeEventArgs.DAxisChange(Axis_YAxisChangeHandler);
			m_Y4Axis.AxisChangeHandler += new CAxisChangeEventArgs.DAxisChange(Axis_YAxisChangeHandler);
		}

		/// <summary>
		/// 範囲の表記を更新する
		/// </summary>
		public void UpdateRange()
		{
			// Refreshes the range text of all four Y items, hidden ones included.
			m_Y1Axis.UpdateRange();
			m_Y2Axis.UpdateRange();
			m_Y3Axis.UpdateRange();
			m_Y4Axis.UpdateRange();
		}

		/// <summary>
		/// X軸変更イベントの中継
		/// </summary>
		/// <param name="sender">軸</param>
		/// <param name="e">引数</param>
		private void Axis_XAxisChangeHandler(Object sender, CAxisChangeEventArgs e)
		{
			// Relays the event with this strip as sender instead of the item, and does nothing
			// when no one has subscribed; the other relays below work the same way.
			if (XAxisChangeHandler != null) {
				XAxisChangeHandler(this, e);
			}
		}
		/// <summary>
		/// X軸ズームインボタンイベントの中継
		/// </summary>
		/// <param name="sender">軸</param>
		/// <param name="e">引数</param>
		private void Axis_XZoomInClick(Object sender, CAxisChangeEventArgs e)
		{
			if (XZoomInClickHandler != null) {
				XZoomInClickHandler(this, e);
			}
		}
		/// <summary>
		/// X軸ズームアウトボタンイベントの中継
		/// </summary>
		/// <param name="sender">軸</param>
		/// <param name="e">引数</param>
		private void Axis_XZoomOutClick(Object sender, CAxisChangeEventArgs e)
		{
			if (XZoomOutClickHandler != null) {
				XZoomOutClickHandler(this, e);
			}
		}
		/// <summary>
		/// X軸カーソルクリアボタンイベントの中継
		/// </summary>
		/// <param name="sender">軸</param>
		/// <param name="e">引数</param>
		private void Axis_XCursorClearClick(Object sender, CAxisChangeEventArgs e)
		{
			if (XCursorClearClickHandler != null) {
				XCursorClearClickHandler(this, e);
			}
		}
		/// <summary>
		/// Y軸変更イベントの中継
		/// </summary>
		/// <param name="sender">軸</param>
		/// <param name="e">引数</param>
		private void Axis_YAxisChangeHandler(Object sender, CAxisChangeEventArgs e)
		{
			// The same axis may not be chosen on two Y items. If another item already shows
			// e.Axis, this item is set back to BeforeAxis and the change is not forwarded.
			// Choosing the Y_None axis is always forwarded, since several items may be empty.
			CToolStripYAxisItem now = (CToolStripYAxisItem)sender;
			// The cast above holds because only the four Y items are wired to this handler.
			bool flag = false;

			// Example: Y1 shows axis A and the user picks A on Y3. The Y1 branch matches, Y3 is
			// set back to its previous axis, and nothing is relayed.
			if (EAxisType.Y_None != e.Axis.AxisType)
			{
				if ((m_Y1Axis != now) && (m_Y1Axis.SelectedAxis == e.Axis))
				{
					now.SelectedAxis = e.BeforeAxis;
				}
				else if ((m_Y2Axis != now) && (m_Y2Axis.SelectedAxis == e.Axis))
				{
					now.SelectedAxis = e.BeforeAxis;
				}
				else if ((m_Y3Axis != now) && (m_Y3Axis.SelectedAxis == e.Axis))
				{
					now.SelectedAxis = e.BeforeAxis;
				}
				else if ((m_Y4Axis != now) && (m_Y4Axis.SelectedAxis == e.Axis))
				{
					now.SelectedAxis = e.BeforeAxis;
				}
				else
				{
					flag = true;
				}
			}else{
				flag = true;
			}

			if (flag && (YAxisChangeHandler != null)) {
				YAxisChangeHandler(this, e);
			}

		}
		/// <summary>
		/// Y軸範囲変更イベントの中継
		/// </summary>
		/// <param name="sender">軸</param>
		/// <param name="e">引数</param>
		private void Axis_YRangeChange(Object sender, CAxisChangeEventArgs e)
		{
			if (YRangeChangeHandler != null) {
				YRangeChangeHandler(this, e);
			}
		}
		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BxGraphViewer2.Gui.Main.GraphPane.TToolStripAxis));
			this.SuspendLayout();
			// 
			// TToolStripAxis
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Font = null;
			this.ResumeLayout(false);
		}
		#endregion

	}
}
