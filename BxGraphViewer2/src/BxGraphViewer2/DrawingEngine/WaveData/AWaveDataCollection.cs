using System;
using System.Collections.Generic;

namespace BxGraphViewer2.DrawingEngine.WaveData {
	/// <summary>
	/// Base for a profile's wave collection; volume, mass and visibility live in its overlap info.
	/// </summary>
	public abstract class AWaveDataCollection : IWaveDataCollection, System.ICloneable {
		/// <summary>
		/// 描画画像の設定値
		/// </summary>
		protected CGraphCommon _Settings;

		/// <summary>
		/// オーバーラップパラメータ
		/// </summary>
		protected Item.COverlapInfo _OverlapInfo;

		public abstract string Category1 { get; }
		public abstract string Category2 { get; }
		/// <summary>
		/// F_ID[.オーバーラップIndex]
		/// </summary>
		public string Name {
			get { return this._Name; }
		}
		protected string _Name = "";

		public abstract string GetFullPath();

		/// <summary>
		/// オーバーラップパラメータ
		/// </summary>
		public Item.COverlapInfo OverlapInfo {
			get { return this._OverlapInfo; }
		}

		/// <summary>
		/// オーバーラップパラメータ(検索用)
		/// </summary>
		public bool EnableWave {
			// These properties read and write the overlap info, so changing them also changes what
			// OverlapInfo returns.
			get { return this._OverlapInfo.EnableWave; }
			set { this._OverlapInfo.EnableWave = value; }
		}
		public bool IsCurrent {
			get { return this._IsCurrent; }
			set { this._IsCurrent = value; }
		}
		protected bool _IsCurrent = false;
		public float Volume {
			get { return this._OverlapInfo.Volume; }
			set { this._OverlapInfo.Volume = value; }
		}
		public float Mass {
			get { return this._OverlapInfo.Mass; }
			set { this._OverlapInfo.Mass = value; }
		}

		/// <summary>
		/// ファイル名
		/// </summary>
		public abstract string FileName { get; }
		/// <summary>
		/// プロファイル名
		/// </summary>
		public abstract string ProfileName { get; }
		/// <summary>
		/// プロファイル条件
		/// </summary>
		public abstract List<ResultModel.ProfileCondition> Condition { get; }

		/// <summary>
		/// WaveDataヘルパー
		/// </summary>
		protected IWaveDataHelper _WaveDataHelper;

		public abstract List<IWaveData> AllWaveData { get; }
		public abstract List<IWaveData> WaveData { get; }
		public abstract List<IWaveData> HsWaveData { get; }

		public abstract bool Multiple { get; set; }
		public abstract bool NormalData { get; set; }
		public abstract bool RestData { get; set; }

		/// <summary>
		/// 取り込んだデータを元にWaveDataを生成する
		/// </summary>
		/// <param name="settings"></param>
		/// <param name="helper"></param>
		public AWaveDataCollection(CGraphCommon settings, IWaveDataHelper helper) {
			this._Settings = settings;
			this._OverlapInfo = new Item.COverlapInfo();
			// New collections start with the volume and mass from the graph settings; overlap
			// loads may replace them later.
			this._OverlapInfo.Volume = settings.CapacityUnitVolume;
			this._OverlapInfo.Mass = settings.CapacityUnitMass;
			this._WaveDataHelper = helper;
		}

		/// <summary>
		/// データを張り付ける
		/// </summary>
		/// <param name="file"></param>
		/// <param name="file2"></param>
		public abstract void SetData(ResultModel.B3kResultFile file, ResultModel.B3kResultFile file2);
		/// <summary>
		/// PFXNEXT-v2.0.3以降
		/// データを直接張り付ける
		/// 現時点でカレントサイクルでのみしか使用しないため、内容はとりあえずカレントサイクル用でスケールを適用するためのものに特化しています。
		/// </summary>
		/// <param name="data"></param>
		public abstract void SetData(List<IWaveData> data);
		/// <summary>
		/// ユーザー操作によりCsvファイルから生成したWaveDataを編集した後、
		/// 積み上げ等の値の再計算などを行うためのメソッド
		/// </summary>
		public void UpdateWaveData() {
			// The selected collection always takes the current volume and mass from the graph
			// settings, while overlaps keep their own.
			if (this.IsCurrent) {
				this.Volume = this._Settings.CapacityUnitVolume;
				this.Mass = this._Settings.CapacityUnitMass;
			}
			// 通常データ更新
			this._WaveDataHelper.Update(this.GetUpdateWaveData(), this._Settings, this.Volume, this.Mass);
		}
		/// <summary>
		/// PFXNEXT-v2.0.0対応
		/// 使用状況を参照することで外部依存を残していく。
		/// </summary>
		/// <param name="model"></param>
		/// <param name="life"></param>
		/// <param name="name"></param>
		/// <param name="fileName"></param>
		public abstract void SetData(MelmeVo.Pfx2500 model, List<ResultModel.DBColumn> life, string name, string fileName, int baseCycle);
		/// <summary>
		/// PFXNEXT-v2.0.0対応
		/// 使用状況を参照することで外部依存を残していく。
		/// </summary>
		/// <returns></returns>
		protected abstract List<IWaveData> GetUpdateWaveData();

		/// <summary>
		/// データをソートする
		/// </summary>
		public abstract void Sort(Axis.IAxisX axisX);

		/// <summary>
		/// コピー
		/// </summary>
		/// <returns></returns>
		public abstract object Clone();
	}
}
