/*
 * Y-axis definition for the Life graph that plots each wave's end current ratio, drawn in red. The
 * min and max keys read the same field, so no wave adds a spread to the axis range. A null wave
 * falls back to 0.0 and "---".
 */
namespace BxGraphViewer2.DrawingEngine.Axis.Life {
	using System;
	using System.Drawing;
    using BxGraphViewer2.DrawingEngine.WaveData;

	/// <summary>
	/// Life: Y軸: 終止電流比
	/// </summary>
	public class CAxisYLifeEndCurrRatio : AAxisY {
		public CAxisYLifeEndCurrRatio(CGraphCommon settings)
            : base( BxGraphViewer2.Properties.Resources.AxisCutI_,
                    settings,
					EAxisType.Y_LifeEndCurrRatio,
					DrawingEngine.LIFE_AXIS_Y_END_CURR_RATIO_CAPTION,
					DrawingEngine.LIFE_AXIS_Y_END_CURR_RATIO_UNIT_CAPTION, Color.Red, false) {}

		#region オーバーライド

		/// <summary>
		/// Builds a new axis of the same kind from the stored settings.
		/// </summary>
		protected override AAxis CreateMe() {
			return new CAxisYLifeEndCurrRatio(this._Settings);
		}

		public override double GetKeyDataMin(IWaveData wave) {
			if(wave == null) {
				return 0.0;
			}
			return wave.dLifeEndCurrRatio;
		}

		public override double GetKeyDataMax(IWaveData wave) {
			if(wave == null) {
				return 0.0;
			}
			return wave.dLifeEndCurrRatio;
		}

		public override String GetKeyDataString(IWaveData wave) {
			if(wave == null) {
				return "---";
			}
            // The label is the wave's own string form of the ratio and is not formatted from the
            // numeric field.
            return wave.sLifeEndCurrRatio;
		}
		#endregion
	}
}
