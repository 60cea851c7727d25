/*
 * Y-axis definition for the Life graph that plots each wave's end cell temperature ratio. The min
 * and max keys both return the same value, so each wave spans only that one value on the axis. A
 * null wave gives 0.0 for both keys and "---" as its label.
 */
namespace BxGraphViewer2.DrawingEngine.Axis.Life {
	using System;
	using System.Drawing;
    using BxGraphViewer2.DrawingEngine.WaveData;

	/// <summary>
	/// Life: Y軸: CELL温度比
	/// </summary>
	public class CAxisYLifeEndCellTempRatio : AAxisY {
		public CAxisYLifeEndCellTempRatio(CGraphCommon settings)
			: base( BxGraphViewer2.Properties.Resources.AxisCutCellT_,
                    settings,
					EAxisType.Y_LifeEndCellTempRatio,
					DrawingEngine.LIFE_AXIS_Y_END_CELL_TEMP_RATIO_CAPTION,
					DrawingEngine.LIFE_AXIS_Y_END_CELL_TEMP_RATIO_UNIT_CAPTION, Color.SkyBlue, false) {}

		#region オーバーライド

		/// <summary>
		/// Builds a fresh instance of this axis that shares the same settings object, so the copy
		/// keeps the current graph configuration.
		/// </summary>
		protected override AAxis CreateMe() {
			return new CAxisYLifeEndCellTempRatio(this._Settings);
		}

		public override double GetKeyDataMin(IWaveData wave) {
			if(wave == null) {
				return 0.0;
			}
			// For example, a wave whose dLifeEndCellTempRatio is 95.0 gives both min and max as
			// 95.0.
			return wave.dLifeEndCellTempRatio;
		}

		public override double GetKeyDataMax(IWaveData wave) {
			if(wave == null) {
				return 0.0;
			}
			return wave.dLifeEndCellTempRatio;
		}

		public override String GetKeyDataString(IWaveData wave) {
			if(wave == null) {
				return "---";
			}
            return wave.sLifeEndCellTempRatio;
		}
		#endregion
	}
}
