using MelmeVo;
using System;

namespace BxGraphViewer2.DrawingEngine.WaveData {
	/// <summary>
	/// 一つのデータの非同期で発生する値
	/// </summary>
	public interface IWaveData : ICloneable {
		/// <summary>
		/// 高速データを所有しているか
		/// </summary>
		bool HasHighSpeedData { get; }

		/// <summary>
		/// IV計算カーブをもっているか
		/// </summary>
		bool HasIVData { get; }

		/// <summary>
		/// シーケンステーブルの休止/休止終了のもの有無
		/// </summary>
		bool IsRest { get; }

		/// <summary>
		/// ポイント名称
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// 結果ファイル名(パスあり)
		/// </summary>
		string FileName { get; set; }

		/// <summary>
		/// モデル
		/// </summary>
		Pfx2500 Model { get; }

		/// <summary>
		/// 最初のステップからの経過時間
		/// </summary>
		TimeSpan tElapsedTime { get; set; }

		/// <summary>
		/// 最初のステップからの経過時間
		/// </summary>
		double dElapsedTime { get; }

		/// <summary>
		/// 電圧値
		/// </summary>
		double dVoltage { get;set; }

		/// <summary>
		/// 電流値
		/// </summary>
		double dCurrent { get; set; }

		/// <summary>
		/// 基準になる電流値
		/// </summary>
		double dBaseCurrent { get; set; }

		/// <summary>
		/// 温度値
		/// </summary>
		double dTemperature { get; set; }

		/// <summary>
		/// チャンバー温度値
		/// </summary>
		double dChamberTemperature { get; set; }

		/// <summary>
		/// 基準になる電力値
		/// </summary>
		double dBasePower { get; set; }

		/// <summary>
		/// 電力値
		/// </summary>
		double dPower { get; set; }

		/// <summary>
		/// 基準になる積算容量値
		/// </summary>
		double dBaseAh { get; set; }

		/// <summary>
		/// 積算容量値
		/// </summary>
		double dAh { get; set; }

		/// <summary>
		/// 基準になる積算電力量値
		/// </summary>
		double dBaseWh { get; set; }

		/// <summary>
		/// 積算電力量値
		/// </summary>
		double dWh { get; set; }

		/// <summary>
		/// 実測SOC値
		/// </summary>
		double dSocMeas { get; set; }

		/// <summary>
		/// BMS計算SOC値
		/// </summary>
		double dSocBms { get; set; }

		/// <summary>
		/// セル電圧値
		/// </summary>
		double[] dCellVoltage { get; }

		/// <summary>
		/// セル電圧値の小さな数
		/// </summary>
		double dCellVoltageMin { get; set; }

		/// <summary>
		/// セル電圧値の大きい数
		/// </summary>
		double dCellVoltageMax { get; set; }

		/// <summary>
		/// セル温度値
		/// </summary>
		double[] dCellTemperature { get; }

		/// <summary>
		/// セル温度値の小さい数
		/// </summary>
		double dCellTemperatureMin { get; set; }

		/// <summary>
		/// セル温度値の大きい数
		/// </summary>
		double dCellTemperatureMax { get; set; }

		/// <summary>
		/// IV OFF値
		/// </summary>
		IWaveData iIvOff { get; set; }

		/// <summary>
		/// IV ON値
		/// </summary>
		IWaveData iIvOn { get; set; }

		/// <summary>
		/// 差分電圧
		/// </summary>
		double dIvDeltaV { get; set; }

		/// <summary>
		/// 通電電流値の値
		/// </summary>
		double dIvIon { get; set; }

		/// <summary>
		/// IV抵抗値
		/// </summary>
		double dIvR { get; set; }

		/// <summary>
		/// 拡張プロフィールのサイクルインデックス
		/// </summary>
		double dLifeIndex { get; }

		/// <summary>
		/// 拡張プロフィールのサイクル回数
		/// </summary>
		double dLifeCycle { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル開始時の積算容量値
		/// </summary>
		double dLifeBaseAh { get; set; }

		/// <summary>
		/// 拡張プロフィール用の積算容量値
		/// </summary>
		double dLifeAh { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル開始時の積算電力量値
		/// </summary>
		double dLifeBaseWh { get; set; }

		/// <summary>
		/// 拡張プロフィール用の積算電力量値
		/// </summary>
		double dLifeWh { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル開始時設定経過時間
		/// </summary>
		double dLifeTime { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止電圧値
		/// </summary>
		double dLifeEndVolt { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止電流値
		/// </summary>
		double dLifeBaseEndCurr { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止電流値
		/// </summary>
		double dLifeEndCurr { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止温度値
		/// </summary>
		double dLifeEndTemp { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止SOC値
		/// </summary>
		double dLifeEndSoc { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止セル電圧値
		/// </summary>
		double dLifeEndCellVolt { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止アンバランス電圧値
		/// </summary>
		double dLifeEndCellUbVolt { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止セル温度値
		/// </summary>
		double dLifeEndCellTemp { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル容量比率値
		/// </summary>
		double dLifeAhRatio { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル電力量比率値
		/// </summary>
		double dLifeWhRatio { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル経過時間比率値
		/// </summary>
		double dLifeTimeRatio { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止電圧値比率値
		/// </summary>
		double dLifeEndVoltRatio { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止電流値比率値
		/// </summary>
		double dLifeEndCurrRatio { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止温度値比率値
		/// </summary>
		double dLifeEndTempRatio { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止SOC値比率値
		/// </summary>
		double dLifeEndSocRatio { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止セル電圧値比率値
		/// </summary>
		double dLifeEndCellVoltRatio { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止アンバランス電圧値比率値
		/// </summary>
		double dLifeEndCellUbVoltRatio { get; set; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止セル温度値比率値
		/// </summary>
		double dLifeEndCellTempRatio { get; set; }

		/// <summary>
		/// 経過時間の時:分:秒.1/100秒表記
		/// </summary>
		string sElapsedTime { get; set; }

		/// <summary>
		/// 状態値を表す文字列
		/// </summary>
		string sStatus { get; set; }

		/// <summary>
		/// 動作を表す文字列
		/// </summary>
		string sOperation { get; set; }

		/// <summary>
		/// 電圧値の文字列表現
		/// </summary>
		string sVoltage { get; }

		/// <summary>
		/// 電流値の文字列表現
		/// </summary>
		string sCurrent { get; }

		/// <summary>
		/// 温度値の文字列表現
		/// </summary>
		string sTemperature { get; }

		/// <summary>
		/// チャンバー温度値の文字列表現
		/// </summary>
		string sChamberTemperature { get; }

		/// <summary>
		/// 電力値の文字列表現
		/// </summary>
		string sPower { get; }

		/// <summary>
		/// 積算容量値の文字列表現
		/// </summary>
		string sAh { get; }

		/// <summary>
		/// 積算電力量値の文字列表現
		/// </summary>
		string sWh { get; }

		/// <summary>
		/// 実測SOC値の文字列表現
		/// </summary>
		string sSocMeas { get; }

		/// <summary>
		/// BMS計算SOC値の文字列表現
		/// </summary>
		string sSocBms { get; }

		/// <summary>
		/// セル電圧の最大のポジションを文字列表現
		/// </summary>
		string sCellVoltageMaxTerm { get; }

		/// <summary>
		/// セル電圧の最大値を文字列表現
		/// </summary>
		string sCellVoltageMax { get; }

		/// <summary>
		/// セル電圧の最小のポジションを文字列表現
		/// </summary>
		string sCellVoltageMinTerm { get; }

		/// <summary>
		/// セル電圧の最小値を文字列表現
		/// </summary>
		string sCellVoltageMin { get; }

		/// <summary>
		/// セル温度の最小値を文字列表現
		/// </summary>
		string sCellTemperatureMin { get; }

		/// <summary>
		/// セル温度の最大値を文字列表現
		/// </summary>
		string sCellTemperatureMax { get; }

		/// <summary>
		/// セル電圧1～76の文字列表現
		/// </summary>
		string sCellVoltage1 { get; }
		/// <summary>
		/// The cell strings are fixed properties numbered 1 to 76. They are not indexed, so each
		/// new cell needs its own member.
		/// </summary>
		string sCellVoltage2 { get; }
		string sCellVoltage3 { get; }
		string sCellVoltage4 { get; }
		string sCellVoltage5 { get; }
		string sCellVoltage6 { get; }
		string sCellVoltage7 { get; }
		string sCellVoltage8 { get; }
		string sCellVoltage9 { get; }
		string sCellVoltage10 { get; }
		string sCellVoltage11 { get; }
		string sCellVoltage12 { get; }
		string sCellVoltage13 { get; }
		string sCellVoltage14 { get; }
		string sCellVoltage15 { get; }
		string sCellVoltage16 { get; }
		string sCellVoltage17 { get; }
		string sCellVoltage18 { get; }
		string sCellVoltage19 { get; }
		string sCellVoltage20 { get; }
		string sCellVoltage21 { get; }
		string sCellVoltage22 { get; }
		string sCellVoltage23 { get; }
		string sCellVoltage24 { get; }
		string sCellVoltage25 { get; }
		string sCellVoltage26 { get; }
		string sCellVoltage27 { get; }
		string sCellVoltage28 { get; }
		string sCellVoltage29 { get; }
		string sCellVoltage30 { get; }
		string sCellVoltage31 { get; }
		string sCellVoltage32 { get; }
		string sCellVoltage33 { get; }
		string sCellVoltage34 { get; }
		string sCellVoltage35 { get; }
		string sCellVoltage36 { get; }
		string sCellVoltage37 { get; }
		string sCellVoltage38 { get; }
		string sCellVoltage39 { get; }
		string sCellVoltage40 { get; }
		string sCellVoltage41 { get; }
		string sCellVoltage42 { get; }
		string sCellVoltage43 { get; }
		string sCellVoltage44 { get; }
		string sCellVoltage45 { get; }
		string sCellVoltage46 { get; }
		string sCellVoltage47 { get; }
		string sCellVoltage48 { get; }
		string sCellVoltage49 { get; }
		string sCellVoltage50 { get; }
		string sCellVoltage51 { get; }
		string sCellVoltage52 { get; }
		string sCellVoltage53 { get; }
		string sCellVoltage54 { get; }
		string sCellVoltage55 { get; }
		string sCellVoltage56 { get; }
		string sCellVoltage57 { get; }
		string sCellVoltage58 { get; }
		string sCellVoltage59 { get; }
		string sCellVoltage60 { get; }
		string sCellVoltage61 { get; }
		string sCellVoltage62 { get; }
		string sCellVoltage63 { get; }
		string sCellVoltage64 { get; }
		string sCellVoltage65 { get; }
		string sCellVoltage66 { get; }
		string sCellVoltage67 { get; }
		string sCellVoltage68 { get; }
		string sCellVoltage69 { get; }
		string sCellVoltage70 { get; }
		string sCellVoltage71 { get; }
		string sCellVoltage72 { get; }
		string sCellVoltage73 { get; }
		string sCellVoltage74 { get; }
		string sCellVoltage75 { get; }
		string sCellVoltage76 { get; }

		/// <summary>
		/// セル温度1～12の文字列表現
		/// </summary>
		string sCellTemperature1 { get; }
		/// <summary>
		/// Cell temperature strings likewise run from 1 to 12 as separate properties.
		/// </summary>
		string sCellTemperature2 { get; }
		string sCellTemperature3 { get; }
		string sCellTemperature4 { get; }
		string sCellTemperature5 { get; }
		string sCellTemperature6 { get; }
		string sCellTemperature7 { get; }
		string sCellTemperature8 { get; }
		string sCellTemperature9 { get; }
		string sCellTemperature10 { get; }
		string sCellTemperature11 { get; }
		string sCellTemperature12 { get; }

		/// <summary>
		/// 差分電圧の文字列表現
		/// </summary>
		string sIvDeltaV { get; }

		/// <summary>
		/// 通電電流値の文字列表現
		/// </summary>
		string sIvIon { get; }

		/// <summary>
		/// IV抵抗値の文字列表現
		/// </summary>
		string sIvR { get; }

		/// <summary>
		/// 拡張プロフィールのサイクルインデックスの文字列表現
		/// </summary>
		string sLifeIndex { get; }

		/// <summary>
		/// 拡張プロフィールのサイクル回数の文字列表現
		/// </summary>
		string sLifeCycle { get; }

		/// <summary>
		/// 拡張プロフィール用の積算容量値の文字列表現
		/// </summary>
		string sLifeAh { get; }

		/// <summary>
		/// 拡張プロフィール用の積算電力量値の文字列表現
		/// </summary>
		string sLifeWh { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル開始時設定経過時間の文字列表現
		/// </summary>
		string sLifeTime { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止電圧値の文字列表現
		/// </summary>
		string sLifeEndVolt { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止電流値の文字列表現
		/// </summary>
		string sLifeEndCurr { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止温度値の文字列表現
		/// </summary>
		string sLifeEndTemp { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止SOC値の文字列表現
		/// </summary>
		string sLifeEndSoc { get; }
		
		/// <summary>
		/// 拡張プロフィール用のサイクル終止セル電圧値の文字列表現
		/// </summary>
		string sLifeEndCellVolt { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止アンバランス電圧値の文字列表現
		/// </summary>
		string sLifeEndCellUbVolt { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止セル温度値の文字列表現
		/// </summary>
		string sLifeEndCellTemp { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル容量比率値の文字列表現
		/// </summary>
		string sLifeAhRatio { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル電力量比率値の文字列表現
		/// </summary>
		string sLifeWhRatio { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル経過時間比率値の文字列表現
		/// </summary>
		string sLifeTimeRatio { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止電圧値比率値の文字列表現
		/// </summary>
		string sLifeEndVoltRatio { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止電流値比率値の文字列表現
		/// </summary>
		string sLifeEndCurrRatio { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止温度値比率値の文字列表現
		/// </summary>
		string sLifeEndTempRatio { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止SOC値比率値の文字列表現
		/// </summary>
		string sLifeEndSocRatio { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止セル電圧値比率値の文字列表現
		/// </summary>
		string sLifeEndCellVoltRatio { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止アンバランス電圧値比率値の文字列表現
		/// </summary>
		string sLifeEndCellUbVoltRatio { get; }

		/// <summary>
		/// 拡張プロフィール用のサイクル終止セル温度値比率値の文字列表現
		/// </summary>
		string sLifeEndCellTempRatio { get; }

		/// <summary>
		/// 自分自身のデータ
		/// </summary>
		IWaveData Data { get; }

		/// <summary>
		/// 基準値を補正するデータ
		/// </summary>
		IWaveData BaseData { get; set; }
	}
}
