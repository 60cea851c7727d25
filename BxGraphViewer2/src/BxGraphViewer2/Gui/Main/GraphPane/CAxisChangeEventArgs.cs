/*
 * Bundles an axis change for event handlers: the new axis, the axis it replaced, which Y axis
 * changed, and an integer range. All are set once and exposed read-only, and the nested delegate
 * gives handlers their signature.
 */
using System;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine;

namespace BxGraphViewer2.Gui.Main.GraphPane
{
    /// <summary>
    /// 座標変更時に実行される。
    /// </summary>
    public class CAxisChangeEventArgs : EventArgs
    {
        //自身が持つデータ
        private IAxis _Axis;
        //変更前
        private IAxis _BeforeAxis;
        //左右どちらか
        private EAxisYNum _AxisYNum;
        private int _Range;

        //各プロパティ
        public IAxis Axis
        {
            get
            {
                return this._Axis;
            }
        }
        public IAxis BeforeAxis
        {
            get
            {
                return this._BeforeAxis;
            }
        }
        public EAxisYNum AxisYNum
        {
            get
            {
                return this._AxisYNum;
            }
        }
        public int Range
        {
            get
            {
                return this._Range;
            }
        }

        /// <summary>
        /// Stores each argument as passed, with no null or range checks, so handlers may receive
        /// null axes.
        /// </summary>
        public CAxisChangeEventArgs(EAxisYNum num, IAxis axis, IAxis beforeAxis, int range)
        {
            this._AxisYNum = num;
            this._Axis = axis;
            this._BeforeAxis = beforeAxis;
            this._Range = range;
        }
        /// <summary>
        /// Handlers get the sender plus these immutable values.
        /// </summary>
        public delegate void DAxisChange(object sender, CAxisChangeEventArgs e);
    }
}
