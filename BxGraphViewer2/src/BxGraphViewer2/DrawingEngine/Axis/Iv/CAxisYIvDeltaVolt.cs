using System;
using System.Collections.Generic;
using System.Drawing;
using BxGraphViewer2.DrawingEngine.WaveData;


namespace BxGraphViewer2.DrawingEngine.Axis.Iv
{
	/// <summary>
	/// 内部抵抗vsΔV
	/// </summary>
	public class CAxisYIvDeltaVolt : AAxisY
	{
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="settings">共通作図設定</param>
		public CAxisYIvDeltaVolt(CGraphCommon settings)
			: base( Properties.Resources.AxisVolt, settings, EAxisType.Y_IvDeltaVoltage, DrawingEngine.IV_AXIS_Y_DELTA_VOLT_CAPTION, DrawingEngine.IV_AXIS_Y_DELTA_VOLT_UNIT_CAPTION, Color.LimeGreen, false)
		{

		}

		/// <summary>
		/// この軸のインスタンスを発行する
		/// </summary>
		/// <returns>インスタンス</returns>
		protected  override AAxis CreateMe()
		{
			return new CAxisYIvDeltaVolt(_Settings);
		}
		public    override double GetKeyDataMin(IWaveData wave)
		{
			if (wave == null) { return 0.0f; }
			return wave.dIvDeltaV;
		}
		/// <summary>
		/// この軸の基準となる数値を返す
		/// </summary>
		/// <param name="wave">WAVEデータ</param>
		/// <returns>軸を決める値</returns>
		public override double GetKeyDataMax(IWaveData wave)
		{
			// ΔV has one value per record, so the min and max keys are the same.
			return GetKeyDataMin(wave);
		}
		/// <summary>
		///この軸の基準となる数値の文字列表現を返す
		/// </summary>
		/// <param name="wave">WAVEデータ</param>
		/// <returns>軸を決める値</returns>
		public override String GetKeyDataString(IWaveData wave)
		{
			if (wave == null) { return "----"; }
			return wave.sIvDeltaV;
		}

		/// <summary>
		/// ローカル用
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public override List<IWaveData> GetAllWaveDataList(IWaveDataCollection collection)
		{
			// Takes every record in the collection instead of the base class selection.
			return collection.AllWaveData;
		}
	}
}
