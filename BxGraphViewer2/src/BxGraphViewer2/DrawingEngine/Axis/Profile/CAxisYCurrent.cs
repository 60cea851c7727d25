/*
 * Vertical axis for current, drawn in red. Each sample's dCurrent serves as both the key minimum
 * and the key maximum, so a single sample adds one point to the range, and sCurrent is its label.
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile {
	public class CAxisYCurrent : AAxisY {
		public CAxisYCurrent( CGraphCommon settings )
			: base( Properties.Resources.AxisCurr, 
					settings, 
					EAxisType.Y_Current, 
					DrawingEngine.PROFILE_AXIS_Y_CURR_CAPTION, 
					DrawingEngine.PROFILE_AXIS_Y_CURR_UNIT_CAPTION, 
					Color.Red, true ) {
		}

		protected override AAxis CreateMe() {
			// Builds a fresh axis of this type from this axis's _Settings.
			return new CAxisYCurrent( this._Settings );
		}

		public override double GetKeyDataMin( IWaveData wave ) {
			// A null sample yields 0.0 for both bounds and the label "---".
			if ( wave == null ) {
				return 0.0;
			}
			return wave.dCurrent;
		}

		public override double GetKeyDataMax( IWaveData wave ) {
			if ( wave == null ) {
				return 0.0;
			}
			return wave.dCurrent;
		}

		public override string GetKeyDataString( IWaveData wave ) {
			if ( wave == null ) {
				return "---";
			}
			return wave.sCurrent;
		}
	}
}
