/*
 * Vertical axis for BMS-computed SOC, drawn in gold. Each sample's dSocBms serves as both the key
 * minimum and the key maximum, and sSocBms is its label. A null sample gives 0.0 and "---".
 */
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Profile {
	public class CAxisYSocBms : AAxisY {
		public CAxisYSocBms( CGraphCommon settings )
			: base( Properties.Resources.AxisSoc, 
					settings, 
					EAxisType.Y_SocBms, 
					DrawingEngine.PROFILE_AXIS_Y_SOC_BMS_CAPTION, 
					DrawingEngine.PROFILE_AXIS_Y_SOC_BMS_UNIT_CAPTION, 
					Color.Gold, false ) {
		}

		protected override AAxis CreateMe() {
			return new CAxisYSocBms( this._Settings );
		}

		public override double GetKeyDataMin( IWaveData wave ) {
			if ( wave == null ) {
				return 0.0;
			}
			return wave.dSocBms;
		}

		public override double GetKeyDataMax( IWaveData wave ) {
			// Delegates to GetKeyDataMin, so any change made there also changes the maximum.
			return this.GetKeyDataMin( wave );
		}

		public override string GetKeyDataString( IWaveData wave ) {
			if ( wave == null ) {
				return "---";
			}
			return wave.sSocBms;
		}
	}
}
