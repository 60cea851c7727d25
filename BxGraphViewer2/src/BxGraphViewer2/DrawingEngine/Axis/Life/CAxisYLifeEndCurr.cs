/*
 * Defines the Y axis of the Life group that reads each wave's end current from the CutCurrent
 * database column, with NaN as its cancel code. The minimum and maximum keys are the same value,
 * so each wave is one point on this axis. A null wave yields 0, or "---" as text.
 */
using System.Drawing;
using BxGraphViewer2.Properties;
using ResultModel;
using BxGraphViewer2.Svc.Settings;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life
{
public class CAxisYLifeEndCurr : AAxisY	
{
	public CAxisYLifeEndCurr(CGraphCommon settings)
		: base(Resources.AxisCurr,
		settings, EAxisType.Y_LifeEndCurr, DrawingEngine.LIFE_AXIS_Y_END_CURR_CAPTION, DrawingEngine.LIFE_AXIS_Y_END_CURR_UNIT_CAPTION, Color.Red, false)
	{
		_DBColumnName = "CutCurrent";
		_DBCancelCode = double.NaN;
	}

	protected override AAxis CreateMe()
	{
		return new CAxisYLifeEndCurr(_Settings);
	}

	public override double GetKeyDataMin(IWaveData wave)
	{
		if (wave == null) return 0;
		return wave.dLifeEndCurr;
	}
	public override double GetKeyDataMax(IWaveData wave)
	{
		if (wave == null) return 0;
		return wave.dLifeEndCurr;
	}

	public override string GetKeyDataString(IWaveData wave)
	{
		if (wave == null) return "---";
		return wave.sLifeEndCurr;
	}
}
}
