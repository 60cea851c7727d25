/*
 * Maps a data type to a number of decimal places and uses that count to round values, give the
 * axis step size and format values as text. CheckValue marks a value as unusable if it is
 * double.MaxValue, double.MinValue, NaN or infinite. Unusable values are left unrounded and are
 * shown as "---" by the formatters that check.
 */
using System;
using System.Windows.Forms;

using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.MousePick;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine
{
	public class CResolution
	{
		/// <summary>
		/// Number of decimal digits kept for this data type; 0 means whole numbers.
		/// </summary>
		protected int _Unit = 0;

    /// <summary>
    /// True means the value is unusable, not that it is valid; callers test for false before using
    /// the value.
    /// </summary>
    public static bool CheckValue(double value)
    {
      bool result;

      if (double.MaxValue == value)
      {
        result = true;
      }
      else
      {
        if (double.MinValue == value)
        {
          result = true;
        }
        else
        {
          if (double.IsNaN(value))
          {
            result = true;
          }
          else
          {
            if (double.IsInfinity(value))
            {
              result = true;
            }
            else
            {
              result = false;
            }
          }
        }
      }

      return result;
    }
		
		public EResolutionType	DataType
		{
			get
			{
				return this._DataType;
			}
		}
		public int	Unit
		{
			get
			{
				return this._Unit;
			}
		}

		protected EResolutionType	_DataType = EResolutionType.Time;
		/// <summary>
		/// Decimal places per type: Volt and Curr 4, Reg 2, Power, Ah, Wh and Time 3, Temp and Rate
		/// 1, Cycle and any other type 0.
		/// </summary>
		public CResolution(EResolutionType type)
    {
      int tmpUnit;
      switch (type)
      {
        case EResolutionType.Volt:
        case EResolutionType.Curr:
          tmpUnit = 4;
          break;
        case EResolutionType.Reg:
          tmpUnit = 2;
          break;
        case EResolutionType.Power:
        case EResolutionType.Ah:
        case EResolutionType.Wh:
        case EResolutionType.Time:
          tmpUnit = 3;
          break;
        case EResolutionType.Temp:
        case EResolutionType.Rate:
          tmpUnit = 1;
          break;
        case EResolutionType.Cycle:
          tmpUnit = 0;
          break;
        default:
          tmpUnit = 0;
          break;
      }

      this._DataType = type;

      this._Unit = tmpUnit;
		}

    /// <summary>
    /// Rounds through decimal to Unit digits: with Unit 3, 1.23456 becomes 1.235. An unusable
    /// value, or a failed conversion, is logged if it fails and returned unchanged.
    /// </summary>
    public double ChangeResolution(double value)
    {
      try
      {
        if (CResolution.CheckValue(value) == false)
        {
          decimal dec = (decimal)value;
          dec = Math.Round(dec, this._Unit);
          value = double.Parse(dec.ToString());
        }
      }
      catch (Exception err)
      {
        Program.Logger.Error(err);
      }

      return value;
    }
		
    // 해상도 (축의 값 증감 단위)
    public double GetResolution()
    {
      // Divides 1 by 10 once per decimal digit: Unit 3 gives 0.001 and Unit 0 gives 1. The result
      // passes through float parsing, so it has float precision.
      decimal result = 1.0m;

      for (int i = 0; i < this._Unit; i++)
      {
        result /= 10;
      }

      return float.Parse(result.ToString());
    }

    /// <summary>
    /// Value is in seconds and is converted to whole milliseconds. For 3725 s, HMin gives "1:2",
    /// MinS gives "62:5", Min gives "62.083" and S gives "3725.000". Parts are not zero-padded, and
    /// a unit not listed gives an empty string.
    /// </summary>
    protected string FormatTimeValue(ETimeUnit unit, double value)
    {
      string tmpData = "";

      if (CResolution.CheckValue(value) == true)
      {
        return "---";
      }

      switch (unit)
      {
        case ETimeUnit.HMin:
          {
            TimeSpan span = new TimeSpan(0, 0, 0, 0, (int)(value * 1000));
            int time1 = (int)span.TotalHours;
            int time2 = span.Minutes;
            tmpData = string.Format("{0}:{1}", time1, time2);
          }
          break;
        case ETimeUnit.MinS:
          {
            TimeSpan span = new TimeSpan(0, 0, 0, 0, (int)(value * 1000));
            int time1 = (int)span.TotalMinutes;
            int time2 = span.Seconds;
            tmpData = string.Format("{0}:{1}", time1, time2);
          }
          break;
        case ETimeUnit.Min:
          {
            TimeSpan span = new TimeSpan(0, 0, 0, 0, (int)(value * 1000));
            tmpData = span.TotalMinutes.ToString("F3");
          }
          break;
        case ETimeUnit.S:
          {
            tmpData = value.ToString("F3");
          }
          break;
      }

      return tmpData;
    }
    public virtual string FormatTimeValue(double value)
    {
      // Formats seconds as h:mm:ss.fff with unbounded hours: 3725.5 s is 3725500 ms, so msModH is
      // 125500 and msModS is 5500, giving "1:02:05.500". Unlike the overload above, this method
      // does not check the value with CheckValue.
      int msTime = (int)(value * 1000);

      int msModH = msTime % 3600000;
      int msModS = msModH % 60000;

      string tmpResult = "";

      tmpResult = (msTime / 3600000).ToString()
        + ":" + (msModH / 60000).ToString("00")
        + ":" + (msModS / 1000).ToString("00")
        + "." + (msModS % 1000).ToString("000");

      return tmpResult;
    }
    /// <summary>
    /// Uses the default double text for usable values and "---" for values CheckValue rejects.
    /// </summary>
    public virtual string FormatFloatValue(double value)
    {
      string tmpResult;

      if (CResolution.CheckValue(value) == false)
      {
        tmpResult = value.ToString();
      }
      else
      {
        tmpResult = "---";
      }

      return tmpResult;
    }
	}
}
