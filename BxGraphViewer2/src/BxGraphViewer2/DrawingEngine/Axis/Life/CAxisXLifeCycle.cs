/*
 * Defines the X axis for life-cycle charts, where each wave is placed by its cycle number. The
 * constructor sets the axis caption, the unit caption, a cycle-resolution range, the "CycleNo"
 * database column and a NaN cancel code. The key-data methods read each wave's life index.
 * AutoRangeRegulation sets the range from 0 to the input maximum rounded to a multiple of SplitX.
 */
using System;

using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
  public class CAxisXLifeCycle : AAxisX
  {
    public CAxisXLifeCycle(CGraphCommon settings)
      : base(Properties.Resources.AxisXCn, settings)
    {
      this._AxisType = EAxisType.X_LifeCycle;
      this._Caption = DrawingEngine.LIFE_AXIS_X_CYCLE_NO_CAPTION;
      this._UnitCaption = DrawingEngine.LIFE_AXIS_X_CYCLE_NO_UNIT_CAPTION;
      this._Range = new CRangeX(EResolutionType.Cycle);
      this._Color = System.Drawing.Color.White;

      this._DBColumnName = "CycleNo";
      this._DBCancelCode = double.NaN;
      this._EnableHsWave = false;
    }

    protected override AAxis CreateMe()
    {
      return new CAxisXLifeCycle(this._Settings);
    }

    /// <summary>
    /// Min and max both return the wave's single life index, so each wave covers one point on this
    /// axis; a null wave gives 0.
    /// </summary>
    public override double GetKeyDataMin(IWaveData wave)
    {
      if (wave == null)
      {
        return 0;
      }
      return wave.dLifeIndex;
    }
    public override double GetKeyDataMax(IWaveData wave)
    {
      if (wave == null)
      {
        return 0;
      }
      return wave.dLifeIndex;
    }
    /// <summary>
    /// A null wave is shown as "---" rather than a number.
    /// </summary>
    public override string GetKeyDataString(IWaveData wave)
    {
      if (wave == null)
      {
        return "---";
      }
      return wave.sLifeIndex;
    }
    public override string GetString(double value)
    {
      return this._Range.GetString(value);
    }

    public override void AutoRangeRegulation()
    {
      if (this._Range.AutoRange == true)
      {
        // The range is regulated only when the recorded maximum is a usable number, not one of the
        // values CheckValue rejects.
        if (CResolution.CheckValue(this._InputMax) == false)
        {
          // Rounds the maximum to a multiple of SplitX: 23 with SplitX 10 gives 2.3 + 0.5 = 2.8,
          // rounded to 3, times 10 = 30, so the range becomes 0 to 30; decimal Math.Round sends .5
          // midpoints to the even integer.
          decimal tmpSplit = (decimal)this._Settings.SplitX;
          decimal tmpInputMax = (decimal)(double)this._InputMax;
          tmpInputMax = tmpInputMax / tmpSplit;
          tmpInputMax = tmpInputMax + 0.5m;
          decimal tmpDivision = Math.Round(tmpInputMax, 0);
          tmpDivision = tmpDivision * tmpSplit;
          this._Range.AutoRangeRegulation(0, (double)tmpDivision);
        }
      }
    }
  }
}
