/*
 * Holds the look and axis range of one chart line: caption, colors, widths, range mode, scale
 * settings and the selected column. Round pulls the current axis range inside the configured
 * limits and widens it when it is narrower than the minimum span. The AxisMax and AxisMin setters,
 * and the full constructor, also copy the new value into a matching backup field. Clone builds an
 * independent copy through the full constructor.
 */
using System;
using System.Linq;
using System.Drawing;
using MelmeVo;

namespace ResultModel
{
    public class LineCustomData
    {
        private String caption;
        private Color lineColor;
        private float lineWidth;
        private Color axisColor;
        private float axisWidth;

        private RangeMode isAutoRange;

        private float axisMax;
        /// <summary>
        /// Defaults to the full float range, so Round clamps nothing until a real limit is set.
        /// </summary>
        private float axisMaxLimit = Single.MaxValue;
        /// <summary>
        /// Backup of the last value given to the AxisMax setter or constructor; Round and the
        /// default constructor leave it unchanged, and in the default constructor it stays 0.
        /// </summary>
        private float axisMaxBak;
        private float axisMin;
        private float axisMinLimit = Single.MinValue;
        private float axisMinBak;
        /// <summary>
        /// Smallest span allowed between axisMin and axisMax before Round widens the range.
        /// </summary>
        private float axisDiffLimit = 0.1f;

        private bool axisScaleMode;
        private float axisScaleInterval;
        private UInt32 axisScaleCount;

        SelectedColumn selectedColumn;

        /// <summary>
        /// Starts with an auto range of -1 to 1, four scale divisions at interval 5, and widths of
        /// 1; the caption stays null and both colors are the empty default Color.
        /// </summary>
        public LineCustomData()
        {

            lineColor = new Color();
            axisColor = new Color();

            this.axisWidth = 1.0f;
            this.axisScaleMode = false;
            this.axisScaleInterval = 5.0f;
            this.axisScaleCount = 4;
            this.lineWidth = 1.0f;
            this.isAutoRange = RangeMode.RM_AUTO;

            this.axisMin = -1.0f;
            this.axisMax = 1.0f;
            this.selectedColumn = SelectedColumn.NONE;
        }
        /// <summary>
        /// Unlike the property setters, this constructor sets the range limits directly, without
        /// checking them against axisMax and axisMin.
        /// </summary>
        public LineCustomData(String caption, Color lineColor, float lineWidth,
            Color axisColor, float axisWidth, RangeMode isAutoRange,
            float axisMax, float axisMin, float axisMaxLimit, float axisMinLimit, float axisDiffLimit,
            bool axisScaleMode, float axisScaleInterval, UInt32 axisScaleCount, SelectedColumn column)
        {
            this.caption = caption;
            this.lineColor = lineColor;
            this.lineWidth = lineWidth;
            this.axisColor = axisColor;
            this.axisWidth = axisWidth;
            this.isAutoRange = isAutoRange;
            this.axisMax = axisMax;
            axisMaxBak = axisMax;
            this.axisMin = axisMin;
            axisMinBak = axisMin;
            this.axisMaxLimit = axisMaxLimit;
            this.axisMinLimit = axisMinLimit;
            this.axisDiffLimit = axisDiffLimit;
            this.axisScaleMode = axisScaleMode;
            this.axisScaleInterval = axisScaleInterval;
            this.axisScaleCount = axisScaleCount;
            this.selectedColumn = column;
        }

        /// <summary>
        /// Clamps first and widens second, so a widened axisMax can end up above axisMaxLimit.
        /// </summary>
        public void Round()
        {
            axisMax = Math.Min(axisMax, axisMaxLimit);
            axisMin = Math.Max(axisMin, axisMinLimit);
            // For example, max 1.05, min 1.0 and a limit of 0.1 give a span of 0.05, so max
            // becomes 1.15 and min becomes 1.05, a span of exactly 0.1.
            if (axisDiffLimit > (axisMax - axisMin))
            {
                axisMax += axisDiffLimit;
                axisMin = axisMax - axisDiffLimit;
            }

        }

        public String Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }

        public Color LineColor
        {
            get { return this.lineColor; }
            set { this.lineColor = value; }
        }

        public float LineWidth
        {
            get { return this.lineWidth; }
            set { this.lineWidth = value; }
        }

        public Color AxisColor
        {
            get { return this.axisColor; }
            set { this.axisColor = value; }
        }

        public float AxisWidth
        {
            get { return this.axisWidth; }
            set { this.axisWidth = value; }
        }

        public RangeMode IsAutoRange
        {
            get { return this.isAutoRange; }
            set { this.isAutoRange = value; }
        }

        /// <summary>
        /// Each assignment also updates the backup, so only Round can make axisMax and its backup
        /// differ.
        /// </summary>
        public float AxisMax
        {
            get { return this.axisMax; }
            set { axisMax = value; axisMaxBak =  axisMax; }
        }

        public float AxisMin
        {
            get { return this.axisMin; }
            set { axisMin = value; axisMinBak = axisMin; }
        }

        public float AxisMaxLimit
        {
            get { return this.axisMaxLimit; }
            set { this.axisMaxLimit = value; }
        }

        public float AxisMinLimit
        {
            get { return this.axisMinLimit; }
            set { this.axisMinLimit = value; }
        }

        public float AxisDiffLimit
        {
            get { return this.axisDiffLimit; }
            set { this.axisDiffLimit = value; }
        }

        public SelectedColumn SelectedColumn
        {
            get { return this.selectedColumn; }
            set { this.selectedColumn = value; }
        }

        public bool AxisScaleMode
        {
            get { return this.axisScaleMode; }
            set { this.axisScaleMode = value; }
        }

        public float AxisScaleInterval
        {
            get { return this.axisScaleInterval; }
            set { this.axisScaleInterval = value; }
        }

        public UInt32 AxisScaleCount
        {
            get { return this.axisScaleCount; }
            set { this.axisScaleCount = value; }
        }

        /// <summary>
        /// Passes the current axisMax and axisMin, so in the copy the backups equal those current
        /// values rather than this object's backups.
        /// </summary>
        public LineCustomData Clone()
        {
            return new LineCustomData(this.caption, this.lineColor, this.lineWidth, this.axisColor, this.axisWidth,
                this.isAutoRange, this.axisMax, this.axisMin, this.axisMaxLimit, this.axisMinLimit, this.axisDiffLimit, this.axisScaleMode, this.axisScaleInterval, this.axisScaleCount, this.selectedColumn);
        }
    }
}
