/*
 * Y axis for the Life end SOC ratio, configured through AAxisY with its icon, captions, Yellow
 * color and axis type. Min and max return the same value of the wave, which adds one point to the
 * axis range. A null wave yields 0, or "---" for the label.
 */
using System.Drawing;

using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life {
	/// <summary>
	/// LifeRatio用Y軸(Life終止SOC比)
	/// </summary>
	public class CAxisYLifeEndSocRatio : AAxisY {
		public CAxisYLifeEndSocRatio( CGraphCommon settings ) :
			base( Properties.Resources.AxisCutSOC_,
			settings,
			EAxisType.Y_LifeEndSocRatio,
			DrawingEngine.LIFE_AXIS_Y_END_SOC_RATIO_CAPTION,
			DrawingEngine.LIFE_AXIS_Y_END_SOC_RATIO_UNIT_CAPTION,
			Color.Yellow,
			false ) {
		}
		/// <summary>
		/// Builds a fresh axis that shares the same settings object.
		/// </summary>
		protected override AAxis CreateMe() {
			return new CAxisYLifeEndSocRatio( _Settings );
		}


		public override double GetKeyDataMin( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndSocRatio;
		}

		public override double GetKeyDataMax( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndSocRatio;
		}

		/// <summary>
		/// The "---" default applies only when the wave is null.
		/// </summary>
		public override string GetKeyDataString( IWaveData wave ) {
			string retval = "---";

			if( wave == null ) {
				return retval;
			}
			return wave.sLifeEndSocRatio;
		}
	}
}
