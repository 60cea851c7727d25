/*
 * Builds the X-axis part of a tool strip: a label, a drop-down for choosing the axis, and zoom-in,
 * zoom-out and cursor-clear buttons. The constructor adds them to the strip in that order.
 * SetAxisType must be called next; it fills the drop-down with one menu item per axis and selects
 * one. Picking an item, setting SelectedAxis or hiding the selected axis all go through
 * ChangeAxis. ChangeAxis stores the item's Tag on the drop-down and raises AxisChangeHandler. The
 * three buttons only raise their own events with an empty argument.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelmeVo;
using System.Xml.Serialization;
using System.Drawing;
using BxGraphViewer2.Svc;
using BxGraphViewer2.Svc.Settings;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.Properties;

namespace BxGraphViewer2.Gui.Main.GraphPane
{
public class CToolStripXAxisItem
{
	//プロパティ
	protected ToolStripLabel m_AxisName;

	public ToolStripLabel AxisName
	{
		get { return m_AxisName; }
	}

	protected Dictionary<IAxis, ToolStripMenuItem> m_AxisTypeItem;
	protected ToolStripDropDownButton m_AxisType;

	protected ToolStripButton m_ZoomIn;
	protected ToolStripButton m_ZoomOut;
	protected ToolStripButton m_CursorClear;

	/// <summary>
	/// Returns null instead of throwing when the axis has no menu item, including before
	/// SetAxisType has run.
	/// </summary>
	public ToolStripMenuItem this[IAxis type]
	{
		get {
			ToolStripMenuItem result = null;

			try {
				result = m_AxisTypeItem[type];
			} catch {}
			return result;
		}
	}
	public ToolStripDropDownButton EAxisType
	{
		get { return m_AxisType; }
	}

	public ToolStripButton ZoomIn
	{
		get { return m_ZoomIn; }
	}

	public ToolStripButton ZoomOut
	{
		get { return m_ZoomOut; }
	}

	public ToolStripButton CursorClear
	{
		get { return m_CursorClear; }
	}

	/// <summary>
	/// Reading gives the Tag of the selected item, which is null after the selected axis was
	/// hidden. Setting an axis that has no menu item is ignored.
	/// </summary>
	public IAxis SelectedAxis
	{
		get { return (IAxis)m_AxisType.Tag; }
		set {
			if (m_AxisTypeItem.ContainsKey(value)) {
				ChangeAxis(m_AxisTypeItem[value]);
			}
		}
	}

	public bool Visible
	{
		set {
			m_AxisName.Visible = value;
			m_AxisType.Visible = value;
			m_CursorClear.Visible = value;
			m_ZoomIn.Visible = value;
			m_ZoomOut.Visible = value;
		}
	}

	//イベントハンドル
	public event CAxisChangeEventArgs.DAxisChange AxisChangeHandler;
	public event CAxisChangeEventArgs.DAxisChange ZoomInClickHandler;
	public event CAxisChangeEventArgs.DAxisChange ZoomOutClickHandler;
	public event CAxisChangeEventArgs.DAxisChange CursorClearClickHandler;

	private void ZoomIn_Click(object sender, EventArgs e) {
		if (ZoomInClickHandler != null) {
			ZoomInClickHandler(this, new CAxisChangeEventArgs(EAxisYNum.None, null, null, 0));
		}
	}
	private void ZoomOut_Click(object sender, EventArgs e) {
		if (ZoomOutClickHandler != null) {
			ZoomOutClickHandler(this, new CAxisChangeEventArgs(EAxisYNum.None, null, null, 0));
		}
	}

	private void CursorClear_Click(object sender, EventArgs e) {
		if (CursorClearClickHandler != null) {
			CursorClearClickHandler(this, new CAxisChangeEventArgs(EAxisYNum.None, null, null, 0));
		}
	}

	public CToolStripXAxisItem(ToolStrip strip, string text)
	{
		m_ZoomIn = new ToolStripButton(Properties.Resources.ZoomIn);
		m_ZoomIn.ToolTipText = msgtxt.BTN_ZOOM_IN;
		m_ZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
		m_ZoomIn.Click += new EventHandler(ZoomIn_Click);

		m_ZoomOut = new ToolStripButton(Properties.Resources.ZoomOut);
		m_ZoomOut.ToolTipText = msgtxt.BTN_ZOOM_OUT;
		m_ZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
		m_ZoomOut.Click += new EventHandler(ZoomOut_Click);

		m_CursorClear = new ToolStripButton(Properties.Resources._1312938996_arrow_circle_double.ToBitmap());
		m_CursorClear.ToolTipText = msgtxt.BTN_CURSOR_CLEAR;
		m_CursorClear.ImageTransparentColor = System.Drawing.Color.Magenta;
		m_CursorClear.Click += new EventHandler(CursorClear_Click);

		InitAxisName(text);
		InitAxisType();
		strip.Items.Add(this.m_AxisName);
		strip.Items.Add(this.m_AxisType);
		strip.Items.Add(this.m_ZoomIn);
		strip.Items.Add(this.m_ZoomOut);
		strip.Items.Add(this.m_CursorClear);
	}

	/// <summary>
	/// The first axis in list is selected unless a later axis has the default X type; when several
	/// match, the last match wins. The click handler is called directly, so the choice raises
	/// AxisChangeHandler like a user click.
	/// </summary>
	public void SetAxisType(CAxisSettings defAxis, IAxis[] list)
	{
		ToolStripMenuItem item = null;
		ToolStripMenuItem select = null;

		m_AxisTypeItem = new Dictionary<IAxis, ToolStripMenuItem>();
		foreach (IAxis axis in list)
		{
			item = axis.CreateMenuItem();
			if (select == null) {
				select = item;
			} else if (defAxis.X == axis.AxisType) {
				select = item;
			}
			item.Click += new EventHandler(AxisTypeItem_Click);
			m_AxisTypeItem.Add(axis, item);
		}
		foreach (ToolStripMenuItem value in m_AxisTypeItem.Values)
		{
			this.m_AxisType.DropDownItems.Add(value);
		}
		this.AxisTypeItem_Click(select, null);
	}

	/// <summary>
	/// Hiding the selected axis clears the drop-down's Tag and hides the buttons, then selects the
	/// key that follows it in the dictionary's enumeration order. Clearing the Tag first keeps
	/// ChangeAxis from returning early. Showing an axis, or hiding one that is not selected, only
	/// changes its menu item.
	/// </summary>
	public void SetAxisVisible(IAxis axis, bool visible)
	{
		if (!visible && m_AxisType.Tag == m_AxisTypeItem[axis].Tag)
		{
			m_AxisType.Tag = null;
			m_AxisTypeItem[axis].Visible = visible;
			VisibleChange(visible);

			bool flg = false;
			IAxis tmp = axis;
			foreach (IAxis key in m_AxisTypeItem.Keys)
			{
				if (flg)
				{
					tmp = key;
					break;
				}
				if (key == axis)
				{
					flg = true;
				}
			}

			if ((flg || tmp != axis) && m_AxisTypeItem.ContainsKey(tmp))
			{
				this.AxisTypeItem_Click(m_AxisTypeItem[tmp], null);
				return;
			}
		}
		else
		{
			m_AxisTypeItem[axis].Visible = visible;
		}
	}

	#region 内部処理系
	#region よびだし

	#region AxisType切替時

	protected void OnAxisChange(EAxisYNum num, IAxis axis, IAxis beforeAxis)
	{
		if (AxisChangeHandler != null)
		{
			AxisChangeHandler(this, new CAxisChangeEventArgs(num, axis, beforeAxis, 0));
		}
	}
	#endregion

	#endregion

	protected void InitAxisName(string axisName)
	{
		m_AxisName = new ToolStripLabel(axisName);
	}
	protected void InitAxisType()
	{
		m_AxisType = new ToolStripDropDownButton();
		m_AxisType.ToolTipText = m_AxisName.Text + msgtxt.BTN_YAXIS;
		m_AxisType.ImageTransparentColor = System.Drawing.Color.Magenta;
	}

	/// <summary>
	/// Does nothing when the item is already selected, so no change event is raised twice for the
	/// same axis. The matching key is found by comparing menu items. Any exception from the loop or
	/// from event subscribers is caught, leaving the new image and Tag in place.
	/// </summary>
	protected void ChangeAxis(ToolStripMenuItem axis)
	{
		IAxis oldAxis = (IAxis)m_AxisType.Tag;

		if (axis.Tag == m_AxisType.Tag) return;

		m_AxisType.Image = axis.Image;
		m_AxisType.Tag = axis.Tag;
		try
		{
			foreach (IAxis key in m_AxisTypeItem.Keys)
			{
				if (axis == m_AxisTypeItem[key])
				{
					// An axis of type Y_None hides the zoom and cursor-clear buttons.
					if(key.AxisType == BxGraphViewer2.DrawingEngine.EAxisType.Y_None){
						VisibleChange(false);
					}
					else {
						VisibleChange(true);
					}
					OnAxisChange(EAxisYNum.None, key, oldAxis);
					break;
				}
			}
		}catch{}
	}

	protected void AxisTypeItem_Click(object sender, EventArgs e)
	{
		ChangeAxis((ToolStripMenuItem)sender);
	}

	/// <summary>
	/// Shows or hides the zoom and cursor-clear buttons; the label and drop-down are left as they
	/// are.
	/// </summary>
	protected void VisibleChange(bool flg)
	{
		m_ZoomIn.Visible = flg;
		m_ZoomOut.Visible = flg;
		m_CursorClear.Visible = flg;
	}
	#endregion
}
}
