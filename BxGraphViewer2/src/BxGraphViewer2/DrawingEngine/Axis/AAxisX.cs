/*
 * Base for horizontal axes that map wave data keys onto a CRangeX. SetData records the key
 * extremes of the given collections and pads them through AutoRangeRegulation while auto-range is
 * on. GetRatio and GetValue then translate between key values and fractions of the plot width.
 * Subclasses supply the key through GetKeyDataMin and GetKeyDataMax, which also drive sorting,
 * binary lookup and zoom.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using BxGraphViewer2.DrawingEngine.Plotter;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis
{
    public abstract class AAxisX : AAxis, IAxisX
    {
		/// <summary>
		/// The range that every conversion here reads; a subclass must assign it in its
		/// constructor, since the members below dereference it.
		/// </summary>
		protected CRangeX _Range;

        /// <summary>
        /// Constructor
        /// </summary>
		public AAxisX(Bitmap icon, CGraphCommon settings) : base(icon, settings)
        {
        }

        #region IAxisX impliments

		/// <summary>
		/// Automatic range adjustment
		/// </summary>
		public override bool AutoRange
		{
			get
			{
				return _Range.AutoRange;
			}
			set
			{
				_Range.AutoRange = value;
			}
		}

        /// <summary>
        /// Set range
        /// </summary>
		public void SetRange(double min, double max)
		{
			// Each setter returns a check message, and both messages go to the error log; the
			// minimum is set before the maximum.
			string checkMsg = _Range.SetMin(min);
			Program.Logger.Error(checkMsg);
			checkMsg = _Range.SetMax(max);
			Program.Logger.Error(checkMsg);
		}

		/// <summary>
		/// Range minimum
		/// </summary>
		public override double RangeMin
		{
			get
			{
				return _Range.Min;
			}
		}

		/// <summary>
		/// Range maximum
		/// </summary>
		public override double RangeMax
		{
			get
			{
				return _Range.Max;
			}
		}

		public override double GetRange()
		{
			return _Range.GetRange();
		}

		public override string GetString(double value) 
		{
			return _Range.GetString(value);
		}

		/// <summary>
		/// Waveform set
		/// </summary>
		public override void SetData(List<IWaveDataCollection> collections)
		{
			_Collection = collections;
			_InputMin = GetValueMin();
			_InputMax = GetValueMax();
			// A zero span, for example from a single sample, is replaced by -1..1 so the auto
			// range has a nonzero width to pad.
			if (_InputMin == _InputMax)
			{
				_InputMin = -1;
				_InputMax = 1;
			}
			AutoRangeRegulation();
		}

		/// <summary>
		/// Sampling Dot Draw
		/// </summary>
		public void DrawSamplingDot(Graphics graphics, CWavePlotter plotter, Color color)
		{
			Pen pen = new Pen(color);
			// Only the first collection is marked: each sample whose key gives false from
			// CResolution.CheckValue gets a 0.5 by 0.5 rectangle at its X position, on the
			// plotter's sampling-dot row.
			if (0 < _Collection.Count)
			{
				IWaveDataCollection col = _Collection[0];
				List<IWaveData> waveList = GetAllWaveDataList(col);

				foreach (IWaveData wave in waveList)
				{
					double value = GetKeyDataMin(wave);
					if (!CResolution.CheckValue(value))
					{
						value = plotter.GetPointX(GetRatio(value));
						graphics.DrawRectangle(pen, (float)value, plotter.SamplingDotPosY, 0.5f, 0.5f);
					}
				}
			}
		}

		/// <summary>
		/// Get waveform data from axis's value
		/// </summary>
		public virtual IWaveData GetWaveData(double value, List<IWaveData> list)
		{
			// The search starts at the middle with a quarter-length step; for 8 items it probes
			// index 4, then 2 or 6, then moves one index at a time.
			return BinarySearch(list, value, list.Count / 2, list.Count / 4);
		}

		/// <summary>
		/// Binary search
		/// </summary>
		protected virtual IWaveData BinarySearch(List<IWaveData> waves, double value, int point, int offset)
		{
			// Reaching the last element returns it, so values beyond the final key resolve to the
			// last sample.
			if (waves.Count <= point + 1)
			{
				return waves[point];
			}
			// Stepping below index 0 means the value lies before the first key, and null is
			// returned.
			if (0 > point)
			{
				return null;
			}
			// A match is the element whose key is at or below the value while the next key is
			// above it, so the list must be sorted by ascending key, the order Compare gives.
			if (GetKeyDataMin(waves[point]) <= value && GetKeyDataMin(waves[point + 1]) > value)
			{
				return waves[point];
			}
			else
			{
				// The step is halved but never drops below 1, so the search keeps walking one
				// element at a time once the step has shrunk.
				int next = offset / 2;
				if (0 == next)
				{
					next = 1;
				}

				if (GetKeyDataMin(waves[point]) > value)
				{
					return BinarySearch(waves, value, point - offset, next);
				}
				else
				{
					return BinarySearch(waves, value, point + offset, next);
				}
			}
		}

		/// <summary>
		/// Get axis's value from position
		/// </summary>
		public override double GetValue(CWavePlotter plotter, double pos)
		{
			// The plotter's result is treated as a fraction of the range; 0.25 on a 10..30 range
			// gives 15. NaN is returned unchanged.
			double value = plotter.CnvPointToValueX(pos);
			if (!double.IsNaN(value))
			{
				value *= _Range.GetRange();
				value += _Range.Min;
			}
			return value;
		}

		/// <summary>
		/// Zoom-in
		/// </summary>
		public virtual void ZoomIn(IWaveData min, IWaveData max)
		{
			// Turning auto-range off keeps a later SetData from overwriting the zoomed span,
			// because AutoRangeRegulation only acts while auto-range is on.
			_Range.ChangeRange(GetKeyDataMin(min), GetKeyDataMax(max));
			_Range.AutoRange = false;
		}

		/// <summary>
		/// Zoom-out
		/// </summary>
		public virtual void ZoomOut(double min, double max)
		{
			_Range.ChangeRange(min, max);
			_Range.AutoRange = false;
		}

		/// <summary>
		/// Ratio of axis's value within the range
		/// </summary>
		public override double GetRatio(double value)
		{
			double ratio = 0;
			double buf = value;
			// The value is clamped to the range first; on a 10..30 range, 15 gives 0.25 and 35
			// gives 1.
			buf = Math.Max(_Range.Min, buf);
			buf = Math.Min(_Range.Max, buf);
			ratio = Math.Abs(_Range.Min - buf) / _Range.GetRange();
			return ratio;
		}

		/// <summary>
		/// IComparer<IWaveData> Compair function
		/// </summary>
		public virtual int Compare(IWaveData x, IWaveData y)
		{
			// Nulls sort before any wave; other waves are ordered by their minimum key, the order
			// BinarySearch relies on.
			if (x == null && y == null)
			{
				return 0;
			}
			if (x == null)
			{
				return -1;
			}
			if (y == null)
			{
				return 1;
			}
			double xV = GetKeyDataMin(x);
			double yV = GetKeyDataMin(y);
			if (xV < yV)
			{
				return -1;
			}
			else if (xV > yV)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Auto-range adjustment
		/// </summary>
		public override void AutoRangeRegulation()
		{
			if (_Range.AutoRange)
			{
				double REGULATION_RERATIO = 0.1;

                double countval;
				double max;
				double min;

                // Only the maximum is padded, by 10% of the span; keys 0..50 give a range of
                // 0..55. A zero span falls back to 10% of the maximum's magnitude.
                min = _InputMin;
                max = _InputMax;
                countval = Math.Abs(_InputMin - _InputMax) * REGULATION_RERATIO;
                if (0 == countval)
                {
                    countval = Math.Abs(_InputMax) * REGULATION_RERATIO;
                }
                max = max + countval;

				_Range.AutoRangeRegulation(min, max);
			}
		}

		#endregion

        /// <summary>
        /// cp src to dst
        /// </summary>
		protected override void Copy(AAxis src, AAxis dst)
		{
			base.Copy(src, dst);
			((AAxisX)dst)._Range = ((AAxisX)src)._Range;
		}

		/// <summary>
		/// Get measure time list
		/// </summary>
		/// <returns>null</returns>
		public override string[] GetMeasureList()
		{
			return null;
		}
    }
}
