/*
 * Y axis for the end voltage ratio of each wave, built on AAxisY with its icon, captions,
 * LimeGreen color and axis type. Min and max return the same per-wave value, so each wave is one
 * point in the range. A null wave gives 0, or "---" for its text.
 */
using System.Drawing;

using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life {
	/// <summary>
	/// LifeRatio用Y軸(左部電圧降下比)
	/// </summary>
	public class CAxisYLifeEndVoltRatio : AAxisY {
		public CAxisYLifeEndVoltRatio( CGraphCommon settings ) :
			base( Properties.Resources.AxisCutV_,
			settings,
			EAxisType.Y_LifeEndVoltRatio,
			DrawingEngine.LIFE_AXIS_Y_END_VOLT_RATIO_CAPTION,
			DrawingEngine.LIFE_AXIS_Y_END_VOLT_RATIO_UNIT_CAPTION,
			Color.LimeGreen,
			false ) {
		}
		/// <summary>
		/// Builds a fresh axis that shares the same settings object.
		/// </summary>
		protected override AAxis CreateMe() {
			return new CAxisYLifeEndVoltRatio( _Settings );
		}


		public override double GetKeyDataMin( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndVoltRatio;
		}

		public override double GetKeyDataMax( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndVoltRatio;
		}

		/// <summary>
		/// The "---" default applies only when the wave is null.
		/// </summary>
		public override string GetKeyDataString( IWaveData wave ) {
			string retval = "---";

			if( wave == null ) {
				return retval;
			}
			return wave.sLifeEndVoltRatio;
		}
	}
}
