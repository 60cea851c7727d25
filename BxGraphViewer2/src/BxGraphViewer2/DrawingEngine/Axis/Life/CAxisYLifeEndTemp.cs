/*
 * Y axis for the end temperature of each wave. Unlike the ratio axes, it also names the database
 * column it maps to and the value that marks a cancelled reading there. Min and max both return
 * the wave's one value, so each wave adds a single point to the range. A null wave gives 0, or
 * "---" as text.
 */
using System.Windows.Forms;
using System.Drawing;

using BxGraphViewer2.DrawingEngine.WaveData;

namespace BxGraphViewer2.DrawingEngine.Axis.Life {
	/// <summary>
	/// Life用Y軸(温度)
	/// </summary>
	public class CAxisYLifeEndTemp : AAxisY {
		public CAxisYLifeEndTemp( CGraphCommon settings ) :
			base( Properties.Resources.AxisTemp,
			settings,
			EAxisType.Y_LifeEndTemp,
			DrawingEngine.LIFE_AXIS_Y_END_TEMP_CAPTION,
			DrawingEngine.LIFE_AXIS_Y_END_TEMP_UNIT_CAPTION,
			Color.Cyan,
			false ) {
			// データベース上のカラム名
			_DBColumnName = "CutTemperature";
			// データベース上の値がキャンセルコードの値
			_DBCancelCode = 3276.7f;
		}
		/// <summary>
		/// Builds a fresh axis that shares the same settings object.
		/// </summary>
		protected override AAxis CreateMe() {
			return new CAxisYLifeEndTemp( _Settings );
		}


		public override double GetKeyDataMin( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndTemp;
		}

		public override double GetKeyDataMax( IWaveData wave ) {
			if( wave == null ) {
				return 0;
			}
			return wave.dLifeEndTemp;
		}

		/// <summary>
		/// The "---" default applies only when the wave is null.
		/// </summary>
		public override string GetKeyDataString( IWaveData wave ) {
			string retval = "---";

			if( wave == null ) {
				return retval;
			}
			return wave.sLifeEndTemp;
		}
	}
}
