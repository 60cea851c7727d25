using System.Collections.Generic;
using MelmeVo;
using ResultModel;

namespace BxGraphViewer2.DrawingEngine.WaveData {
	/// <summary>
	/// 一つのデータの非同期で発生する値を所有しているIWaveDataCollectionからのデータを作成する
	/// </summary>
	public interface IWaveDataHelper {
		/// <summary>
		/// 結果ファイルからコレクションを作成。
		/// </summary>
		/// <param name="common">一般的な作成条件</param>
		/// <param name="profile">元データ</param>
		/// <param name="file">結果ファイル</param>
		/// <returns>プロフィール用のデータ</returns>
		List<IWaveData> Create( CGraphCommon common, IWaveDataCollection profile, B3kResultFile file );
		/// <summary>
		/// Overload of Create that takes an extra offset string.
		/// </summary>
		List<IWaveData> Create( CGraphCommon common, IWaveDataCollection profile, B3kResultFile file, string offset );

		/// <summary>
		/// 結果ファイルから高速用のコレクションを作成。
		/// </summary>
		/// <param name="common">一般的な作成条件</param>
		/// <param name="profile">元データ</param>
		/// <param name="file">結果ファイル</param>
		/// <returns>高速の作成結果</returns>
		List<IWaveData> CreateHs( CGraphCommon common, IWaveDataCollection profile, B3kResultFile file );
		/// <summary>
		/// Overload of CreateHs that takes an extra offset string, used for high-speed data.
		/// </summary>
		List<IWaveData> CreateHs( CGraphCommon common, IWaveDataCollection profile, B3kResultFile file, string offset );

		/// <summary>
		/// 拡張プロフィールからコレクションを作成。
		/// </summary>
		/// <param name="common">一般的な作成条件</param>
		/// <param name="profile">元データ</param>
		/// <param name="model">型番</param>
		/// <param name="columns">列定義の値</param>
		/// <param name="name">ポイント名称</param>
		/// <param name="fileName">結果ファイル</param>
		/// <param name="baseCycle">サイクル回数</param>
		/// <returns>拡張プロフィール用に作成されたデータ</returns>
		List<IWaveData> CreateLife( CGraphCommon common, IWaveDataCollection profile, Pfx2500 model, List<DBColumn> columns, string name, string fileName, int baseCycle );

		/// <summary>
		/// 設定値から、データの値を更新する。
		/// </summary>
		/// <param name="list">元データ</param>
		/// <param name="common">一般的な作成条件</param>
		/// <param name="volume">体積</param>
		/// <param name="mass">重量</param>
		void Update( List<IWaveData> list, CGraphCommon common,
						float volume, float mass );
	}
}
