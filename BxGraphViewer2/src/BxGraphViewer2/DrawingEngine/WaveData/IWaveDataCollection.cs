using System;
using System.Collections.Generic;
using MelmeVo;
using ResultModel;
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.Axis;

namespace BxGraphViewer2.DrawingEngine.WaveData {
	/// <summary>
	/// 一つのデータの非同期で発生する値の配列
	/// </summary>
	public interface IWaveDataCollection : ICloneable {
		/// <summary>
		/// 重複情報。Nullの場合、オーバーラップしていない。
		/// </summary>
		COverlapInfo OverlapInfo { get; }

		/// <summary>
		/// プロフィール名
		/// </summary>
		string Name { get; }

		/// <summary>
		/// 波形表示を行うかのフラグ。
		/// </summary>
		bool EnableWave { get; set; }
		/// <summary>
		/// Returns the full path of the result the collection was built from.
		/// </summary>
		string GetFullPath();

		/// <summary>
		/// プロフィール名
		/// </summary>
		string ProfileName { get; }

		/// <summary>
		/// ファイルパス
		/// </summary>
		string FileName { get; }

		/// <summary>
		/// 分類用項目1
		/// </summary>
		string Category1 { get; }

		/// <summary>
		/// 分類用項目2
		/// </summary>
		string Category2 { get; }

		/// <summary>
		/// 条件
		/// </summary>
		List<ProfileCondition> Condition { get; }

		/// <summary>
		/// 電流密度算出用の体積
		/// </summary>
		float Volume { get; set; }

		/// <summary>
		/// 重量エネルギー密度算出用の重量
		/// </summary>
		float Mass { get; set; }

		/// <summary>
		/// 電流ログが有効かどうか
		/// </summary>
		bool IsCurrent { get; set; }

		/// <summary>
		/// 繰り返し検出が有効かどうか
		/// </summary>
		bool Multiple { get; set; }

		/// <summary>
		/// 正常検出が有効かどうか
		/// </summary>
		bool NormalData { get; set; }

		/// <summary>
		/// 休止検出が有効かどうか
		/// </summary>
		bool RestData { get; set; }


		/// <summary>
		/// 重複設定も含めて、このコレクションが所有しているレコード全部。
		/// </summary>
		List<IWaveData> AllWaveData { get; }

		/// <summary>
		/// 重複設定を無視して、一番最初にあったレコードのみの所有
		/// </summary>
		List<IWaveData> WaveData { get; }

		/// <summary>
		/// 高速レコード
		/// </summary>
		List<IWaveData> HsWaveData { get; }

		/// <summary>
		/// 結果ファイルからデータを作成
		/// </summary>
		/// <param name="file">プロフィール用の結果ファイル</param>
		/// <param name="file2">拡張プロフィール用の結果ファイル</param>
		void SetData( B3kResultFile file, B3kResultFile file2 );

		/// <summary>
		/// 休止検出用のデータを作成
		/// </summary>
		/// <param name="data">データ</param>
		void SetData( List<IWaveData> data );

		/// <summary>
		/// ステアリング生ポイントデータ用のデータを作成
		/// </summary>
		/// <param name="model">型番</param>
		/// <param name="life">サイクル条件</param>
		/// <param name="name">ポイント名称</param>
		/// <param name="fileName">ML2500ファイル名</param>
		/// <param name="baseCycle">サイクル回数</param>
		void SetData( Pfx2500 model, List<DBColumn> life, string name, string fileName, int baseCycle );

		/// <summary>
		/// 引数のAxisに合わせて並べ替える
		/// </summary>
		/// <param name="axisX">並べ変え基準</param>
		void Sort( IAxisX axisX );

		/// <summary>
		/// 実データの値を更新
		/// </summary>
		void UpdateWaveData();
	}
}
