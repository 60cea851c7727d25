using System.Collections.Generic;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.Item;
using BxGraphViewer2.DrawingEngine.WaveData;
using ResultModel;
using MelmeVo;

namespace BxGraphViewer2.Svc.WaveManager {
	/// <summary>
	/// 波形管理の原義
	/// </summary>
	public interface IWaveManager : System.ICloneable {
		/// <summary>
		/// 現在の結果
		/// </summary>
		IWaveDataCollection Current { get; }

		/// <summary>
		/// 保有するプロフィールの結果
		/// </summary>
		List<IWaveDataCollection> Collections { get; }

		/// <summary>
		/// 重複情報
		/// </summary>
		List<IWaveDataCollection> OverlapCollections { get; }

		/// <summary>
		/// プロフィールデータを処理するかどうか
		/// </summary>
		bool ProfileManager { get; }

		/// <summary>
		/// 繰り返し検出を行うかどうか
		/// </summary>
		bool Multiple { get; set; }

		/// <summary>
		/// 正常終了データ検出を行うかどうか
		/// </summary>
		bool NormalData { get; set; }

		/// <summary>
		/// 休止終了データ検出を行うかどうか
		/// </summary>
		bool RestData { get; set; }


		/// <summary>
		/// コレクションの初期化を行う。Currentメンバをnullにする。
		/// </summary>
		void Init();

		/// <summary>
		/// プロフィール用/拡張プロフィール用の結果ファイルから結果を作成し、Currentを置き換える
		/// </summary>
		/// <param name="file1">プロフィール用</param>
		/// <param name="file2">拡張プロフィール用</param>
		/// <returns>結果データ</returns>
		IWaveDataCollection SetCurrent( B3kResultFile file1, B3kResultFile file2 );

		/// <summary>
		/// 休止データ検出結果を用いてCurrentを置き換える。
		/// </summary>
		/// <param name="data">休止データ検出結果</param>
		/// <returns>結果データ</returns>
		IWaveDataCollection SetCurrent( string name, List<IWaveData> data );

		/// <summary>
		/// 実ステアリング生ポイントデータを用いてCurrentを置き換える。
		/// </summary>
		/// <returns>結果データ</returns>
		IWaveDataCollection SetCurrent( Pfx2500 model, string name, string fileName, List<DBColumn> life, float volume, float mass, int baseCycle );

		/// <summary>
		/// 結果ファイルから作成した新しいコレクションをOverlapCollectionに追加
		/// </summary>
		/// <param name="file1">プロフィール用</param>
		/// <param name="file2">拡張プロフィール用</param>
		/// <returns>結果データ</returns>
		IWaveDataCollection AddOverlap( B3kResultFile file1, B3kResultFile file2 );
		/// <summary>
		/// Adds a comparison entry described by overlap information.
		/// </summary>
		void AddOverlap( COverlapInfo overlap );
		/// <summary>
		/// Adds an already built collection as a comparison entry.
		/// </summary>
		void AddOverlap( IWaveDataCollection collection );

		/// <summary>
		/// OverlapCollectionから現在指定したコレクションを取り除く。
		/// </summary>
		/// <param name="target">取り除くコレクション</param>
		void RemoveOverlap( IWaveDataCollection target );
		/// <summary>
		/// Overload without a target that removes comparison entries.
		/// </summary>
		void RemoveOverlap();

		/// <summary>
		/// Reorders the data to follow the given X axis. Call it after changing the X axis kind so
		/// that nearest-point lookups stay valid.
		/// </summary>
		void Sort( IAxisX axisX );

		/// <summary>
		/// 実データの値を更新。表示対象が変化した際に呼ぶ
		/// </summary>
		void UpdateWaveData();
	}
}
