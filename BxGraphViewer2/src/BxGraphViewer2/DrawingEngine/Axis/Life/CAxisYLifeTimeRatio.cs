/*
 * Y-axis definition for the Life graph that plots each wave's time ratio in gray. The min and max
 * keys are both the single dLifeTimeRatio value. The label text comes straight from
 * sLifeTimeRatio, and a null wave yields 0.0 or "---".
 */
namespace BxGraphViewer2.DrawingEngine.Axis.Life {
	using System;
	using System.Drawing;
    using BxGraphViewer2.DrawingEngine.WaveData;

	/// <summary>
	/// Life: Y軸: 時間比
	/// </summary>
	public class CAxisYLifeTimeRatio : AAxisY {
		public CAxisYLifeTimeRatio(CGraphCommon settings)
            : base( BxGraphViewer2.Properties.Resources.AxisEtime_,
                    settings,
					EAxisType.Y_LifeTimeRatio,
					DrawingEngine.LIFE_AXIS_Y_TIME_RATIO_CAPTION,
					DrawingEngine.LIFE_AXIS_Y_TIME_RATIO_UNIT_CAPTION, Color.Gray, false) {}

		#region オーバーライド

		/// <summary>
		/// Builds a copy of this axis that keeps the same settings reference.
		/// </summary>
		protected override AAxis CreateMe() {
			return new CAxisYLifeTimeRatio(this._Settings);
		}

		public override double GetKeyDataMin(IWaveData wave) {
			if(wave == null) {
				return 0.0;
			}
			return wave.dLifeTimeRatio;
		}

		public override double GetKeyDataMax(IWaveData wave) {
			if(wave == null) {
				return 0.0;
			}
			return wave.dLifeTimeRatio;
		}

		public override String GetKeyDataString(IWaveData wave) {
			if(wave == null) {
				return "---";
			}
            return wave.sLifeTimeRatio;
		}
		#endregion
	}
}
