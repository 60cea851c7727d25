/*
 * Y axis that plots the CELL end UB voltage ratio of each wave, with its icon, captions, DarkGreen
 * color and axis type passed to AAxisY. Min and max both return the wave's single value, so each
 * wave adds one point to the axis range. A null wave gives 0, or "---" as text.
 */
using System.Drawing;

using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life {
	/// <summary>
	/// LifeRatio用Y軸(CELL終止UB電圧比)
	/// </summary>
	public class CAxisYLifeEndCellUbVoltRatio : AAxisY {
		public CAxisYLifeEndCellUbVoltRatio( CGraphCommon settings ) :
			base( Properties.Resources.AxisCutUB_,
			settings,
			EAxisType.Y_LifeEndCellUbVoltRatio,
			DrawingEngine.LIFE_AXIS_Y_END_CELL_UB_RATIO_CAPTION,
			DrawingEngine.LIFE_AXIS_Y_END_CELL_UB_RATIO_UNIT_CAPTION,
			Color.DarkGreen,
			false ) {
		}
		/// <summary>
		/// Builds a fresh axis that shares the same settings object.
		/// </summary>
		protected override AAxis CreateMe() {
			return new CAxisYLifeEndCellUbVoltRatio( _Settings );
		}


		public override double GetKeyDataMin( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndCellUbVoltRatio;
		}

		public override double GetKeyDataMax( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndCellUbVoltRatio;
		}

		/// <summary>
		/// "---" is returned only for a null wave; any other wave's string is passed through as it
		/// is.
		/// </summary>
		public override string GetKeyDataString( IWaveData wave ) {
			string retval = "---";

			if( wave == null ) {
				return retval;
			}
			return wave.sLifeEndCellUbVoltRatio;
		}
	}
}
