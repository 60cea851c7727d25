/*
 * Builds and drives the Y-axis controls for one slot on a tool strip: a label, a drop-down button
 * whose menu lists the available axes, and a combo box listing the ranges of the selected axis.
 * SetAxisType fills the menu and selects a default. From then on, menu clicks, the SelectedAxis
 * setter and SetAxisVisible all go through ChangeAxis, which stores the chosen axis in the
 * drop-down button's Tag, refills the range list and raises AxisChangeHandler. The button's Tag is
 * the shared state that marks the current axis. A range picked by the user raises
 * RangeChangeHandler, while index changes made by code detach that handler first so they raise
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BxGraphViewer2.DrawingEngine;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.Svc.Settings;

namespace BxGraphViewer2.Gui.Main.GraphPane
{
    public class CToolStripYAxisItem
    {
        /// <summary>
        /// Raised when a different axis is chosen. It carries the slot number, the new axis, the
        /// previous axis (null on the first selection, since the button's Tag starts null) and the
        /// range combo box's index.
        /// </summary>
        public event CAxisChangeEventArgs.DAxisChange AxisChangeHandler;
        /// <summary>
        /// Raised when the range selection changes while the handler is attached; its beforeAxis
        /// argument is always null.
        /// </summary>
        public event CAxisChangeEventArgs.DAxisChange RangeChangeHandler;

        /// <summary>軸名部(メインバーから見て軸名がそう見えるだけで、実態はボタン)</summary>
        private ToolStripLabel _AxisName;
        /// <summary>軸のタイプのサブメニューアイテム</summary>
        private Dictionary<IAxis, ToolStripMenuItem> _AxisTypeItem;
        /// <summary>軸のタイプ選択ボタン</summary>
        private ToolStripDropDownButton _AxisType;
        /// <summary>レンジ部</summary>
        private ToolStripComboBox _Range;

        /// <summary>
        /// Identifies this Y slot. SetAxisType uses it to look up the configured default axis type,
        /// and it is passed in both events.
        /// </summary>
        private EAxisYNum _AxisYNum;


        #region プロパティ

        /// <summary>左部軸名部</summary>
        public ToolStripLabel AxisName
        {
            get { return _AxisName; }
        }
        /// <summary>軸のタイプのサブメニューアイテム(未登録の場合はnull)</summary>
        public ToolStripMenuItem this[IAxis type]
        {
            // Unregistered axes give null through the caught lookup failure, also before
            // SetAxisType has built the dictionary.
            get { try { return _AxisTypeItem[type]; } catch { return null; } }
        }

        /// <summary>左部軸名部(ドロップダウン部)</summary>
        public ToolStripDropDownButton AxisType
        {
            get { return _AxisType; }
        }
        /// <summary>レンジ部</summary>
        public ToolStripComboBox Range
        {
            get { return _Range; }
        }

        public IAxis SelectedAxis
        {
            // Null until SetAxisType has selected an axis, and while SetAxisVisible has cleared
            // the tag before reselecting.
            get { return (IAxis)_AxisType.Tag; }
            set
            {
                // Axes not in the menu are ignored silently.
                if (_AxisTypeItem.ContainsKey(value))
                {
                    ChangeAxis(_AxisTypeItem[value]);
                }
            }
        }

        public bool Visible
        {
            set
            {
                _AxisName.Visible = value;
                _AxisType.Visible = value;
                _Range.Visible = value;
            }
        }

        public EAxisYNum AxisYNum
        {
            get
            {
                return _AxisYNum;
            }
            set
            {
                _AxisYNum = value;
            }
        }
        #endregion

        /// <summary>コンストラクタ</summary>
        public CToolStripYAxisItem(ToolStrip strip, string text, EAxisYNum num)
        {
            _AxisYNum = num;

            InitAxisName(text);
            InitAxisType();

            // DropDownList lets the user choose only from the listed ranges, so SelectedIndex maps
            // straight onto the axis range list.
            _Range = new ToolStripComboBox();
            _Range.DropDownStyle = ComboBoxStyle.DropDownList;
            _Range.SelectedIndexChanged += new EventHandler(Range_SelectedIndexChanged);

            // The strip shows the items in the order they are added: label, axis button, then
            // range box.
            strip.Items.Add(_AxisName);
            strip.Items.Add(_AxisType);
            strip.Items.Add(_Range);
        }

        /// <summary>表示内容の設定(実質 メインバーから見て軸種類選択メニュー)</summary>
        public void SetAxisType(CAxisSettings defAxis, IAxis[] list)
        {
            ToolStripMenuItem item = null;
            ToolStripMenuItem deffItem = null;

            // Rebuilds the item map on each call; the drop-down items added earlier are not
            // cleared here.
            _AxisTypeItem = new Dictionary<IAxis, ToolStripMenuItem>();

            foreach (IAxis axis in list)
            {
                // Each menu item's Tag is later read as the IAxisY it selects, both in ChangeAxis
                // and in the visibility check.
                item = axis.CreateMenuItem();
                // The first axis is the fallback default; a later axis matching the configured
                // type for this Y slot replaces it, and the last match wins.
                if (null == deffItem) { deffItem = item; }
                else if (defAxis.Y[_AxisYNum] == axis.AxisType) { deffItem = item; }
                item.Click += new EventHandler(AxisTypeItem_Click);
                _AxisTypeItem.Add(axis, item);
            }
            foreach (ToolStripMenuItem item2 in _AxisTypeItem.Values)
            {
                _AxisType.DropDownItems.Add(item2);
            }

            // Selecting the default raises AxisChangeHandler, so handlers should be attached
            // before this call.
            AxisTypeItem_Click(deffItem, null);
        }

        /// <summary>軸種類メニュー更新->メインバーから見て、指定の軸の表示・非表示を切り替える</summary>
        public void SetAxisVisible(IAxis axis, bool visible)
        {
            // Hiding the selected axis clears the selection, then selects the axis listed after
            // it. When it is the last one, controle is still true and it reselects itself.
            if (!visible && _AxisType.Tag == _AxisTypeItem[axis].Tag)
            {
                // Clearing the tag first keeps ChangeAxis from returning early when the same axis
                // is selected again.
                _AxisType.Tag = null;
                _AxisTypeItem[axis].Visible = visible;
                Expand(visible);
                // 表示状態の変更
                bool controle = false;
                IAxis nextSelectAxis = axis;
                // 目標の軸がデフォルト軸だった場合のために次の軸を取って置く
                foreach (IAxis item in _AxisTypeItem.Keys)
                {
                    if (controle) { nextSelectAxis = item; break; }
                    if (item == axis) { controle = true; }
                }
                // 目標の軸がデフォルト軸だった場合は取って置いた次の軸を指定する
                if (controle || nextSelectAxis != axis)
                {
                    if (_AxisTypeItem.ContainsKey(nextSelectAxis))
                    {
                        AxisTypeItem_Click(_AxisTypeItem[nextSelectAxis], null);
                    }
                }
            }
            else
            {
                _AxisTypeItem[axis].Visible = visible;
            }
        }

        public void Expand(bool flg)
        {
            _Range.Visible = flg;
        }

        /// <summary>レンジ表示の変更</summary>
        public void UpdateRange()
        {
            // Returns without change when no axis is selected or the selected axis is the Y_None
            // placeholder, which has no ranges to show.
            IAxisY item = (IAxisY)_AxisType.Tag;
            if (null == item) { return; }
            if (EAxisType.Y_None == item.AxisType) { return; }
            // 
            _Range.SelectedIndexChanged -= new EventHandler(Range_SelectedIndexChanged);
            _Range.SelectedIndex         = item.Range.RangeIdx;
            _Range.SelectedIndexChanged += new EventHandler(Range_SelectedIndexChanged);
        }
        private void OnAxisChange(EAxisYNum num, IAxis axis, IAxis beforeAxis)
        {
            if (null != AxisChangeHandler)
            {
                // The index sent is the one ChangeAxis has just set from the new axis's RangeIdx,
                // or -1 when that axis has no ranges and the cleared box has no selection.
                AxisChangeHandler(this, new CAxisChangeEventArgs(num, axis, beforeAxis, _Range.SelectedIndex));
            }
        }

        private void InitAxisName(string axisName)
        {
            _AxisName = new ToolStripLabel(axisName);
        }

        private void InitAxisType()
        {
            _AxisType = new ToolStripDropDownButton();
            // The tooltip is the label text followed by a message string for the Y-axis button.
            _AxisType.ToolTipText = _AxisName.Text + msgtxt.BTN_YAXIS;
            _AxisType.ImageTransparentColor = System.Drawing.Color.Magenta;
        }

        // 軸のタイプ変更
        private void ChangeAxis(ToolStripMenuItem axis)
        {
            // Choosing the already selected axis does nothing and raises no event.
            if (axis.Tag == _AxisType.Tag) { return; }

            IAxisY item = (IAxisY)axis.Tag;
            IAxisY old = (IAxisY)_AxisType.Tag;

            // タグの変更
            _AxisType.Image = axis.Image;
            // From here on the new axis counts as selected, so SelectedAxis and UpdateRange read
            // it.
            _AxisType.Tag = axis.Tag;

            // レンジの変更
            _Range.SelectedIndexChanged -= new EventHandler(Range_SelectedIndexChanged);
            string[] items = item.Range.GetRangeList();
            // The old axis's ranges are removed first; an axis with an empty range list leaves the
            // box empty with nothing selected.
            _Range.Items.Clear();
            if (0 < items.Length)
            {
                _Range.Items.AddRange(items);
                _Range.SelectedIndex = item.Range.RangeIdx;
            }
            _Range.SelectedIndexChanged += new EventHandler(Range_SelectedIndexChanged);
            // イベント
            try
            {
                // Finds the axis that owns this menu item, which is needed to check its type and
                // to pass it to the event. If no key matches, no event is raised.
                foreach (IAxis key in _AxisTypeItem.Keys)
                {
                    if (axis == _AxisTypeItem[key])
                    {
                        // The Y_None axis type hides the range combo box.
                        if (EAxisType.Y_None == key.AxisType)
                        {
                            Expand(false);
                        }
                        else
                        {
                            Expand(true);
                        }
                        // Any exception thrown by an AxisChangeHandler subscriber is swallowed by
                        // the empty catch below, so ChangeAxis still returns normally.
                        OnAxisChange(_AxisYNum, key, old);
                        break;
                    }
                }
            }
            catch { }
        }
        private void AxisTypeItem_Click(object sender, EventArgs e)
        {
            // The sender must be a ToolStripMenuItem; SetAxisType and SetAxisVisible call this
            // directly with their item and null event arguments.
            ChangeAxis((ToolStripMenuItem)sender);
        }

        /// <summary>レンジ変更処理(実質 メインバーから見てレンジ選択)</summary>
        private void Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null != RangeChangeHandler)
            {
                // The before-axis is null because only the range changed and the axis stays the
                // same.
                RangeChangeHandler(this, new CAxisChangeEventArgs(AxisYNum, SelectedAxis, null, _Range.SelectedIndex));
            }
        }
    }
}
