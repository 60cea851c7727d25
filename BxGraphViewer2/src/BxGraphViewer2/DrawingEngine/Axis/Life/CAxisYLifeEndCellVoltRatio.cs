/*
 * Y axis that plots the CELL end voltage ratio of each wave, built on AAxisY with its own icon,
 * captions, YellowGreen color and axis type. GetKeyDataMin and GetKeyDataMax return the same
 * per-wave value, so a wave adds a single point to the range. A null wave gives 0, or "---" as
 * text.
 */
using System.Drawing;

using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life {
	/// <summary>
	/// LifeRatio用Y軸(CELL終止電圧比)
	/// </summary>
	public class CAxisYLifeEndCellVoltRatio : AAxisY {
		public CAxisYLifeEndCellVoltRatio( CGraphCommon settings ) :
			base( Properties.Resources.AxisCutCellV_,
			settings,
			EAxisType.Y_LifeEndCellVoltRatio,
			DrawingEngine.LIFE_AXIS_Y_END_CELL_VOLT_RATIO_CAPTION,
			DrawingEngine.LIFE_AXIS_Y_END_CELL_VOLT_RATIO_UNIT_CAPTION,
			Color.YellowGreen,
			false ) {
		}
		/// <summary>
		/// Builds a fresh axis that shares the same settings object.
		/// </summary>
		protected override AAxis CreateMe() {
			return new CAxisYLifeEndCellVoltRatio( _Settings );
		}


		public override double GetKeyDataMin( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndCellVoltRatio;
		}

		public override double GetKeyDataMax( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndCellVoltRatio;
		}

		/// <summary>
		/// "---" covers only a null wave; for any other wave the stored string is returned
		/// unchanged.
		/// </summary>
		public override string GetKeyDataString( IWaveData wave ) {
			string retval = "---";

			if( wave == null ) {
				return retval;
			}
			return wave.sLifeEndCellVoltRatio;
		}
	}
}
