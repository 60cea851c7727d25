/*
 * Holds the selected cycle collection and a keyed set of overlaid collections, and keeps m_All as
 * their combined list with the selected one first. Every method that changes the selection or the
 * overlay dictionary ends with ChangeList, which rebuilds m_All from scratch. The Multiple,
 * NormalData and RestData setters push their value into every collection in m_All, and newly built
 * collections copy the stored flags. Sorting and recalculation are passed on to each collection in
 * m_All, and Clone gives a manager with new containers that share the same collection objects.
 */
using System;
using System.Collections.Generic;

namespace BxGraphViewer2.Svc.WaveManager {

	/// <summary>
	/// 選択中プロファイルとオーバーラップ中プロファイル群を管理するクラス
	/// </summary>
	public class CWaveManager : IWaveManager, System.ICloneable {

        /// <summary>
        /// 描画共通設定
        /// </summary>
        protected DrawingEngine.CGraphCommon m_GraphCommon;

		/// <summary>
		/// サイクル寿命波形(選択中プロファイル群)
		/// </summary>
		protected DrawingEngine.WaveData.IWaveDataCollection m_LifeCurrent = null;

		/// <summary>
		/// 複数サイクル取り込み有効、無効
		/// </summary>
		protected bool m_Multiple;

		/// <summary>
		/// プロファイルマネージャー画面へ情報を渡し通常のグラフ描画へ制限を掛けるためのメソッド
		/// </summary>
		public virtual bool ProfileManager {
			get {
				// Always true in this class; derived managers can override it.
				return true;
			}
		}
        /// <summary>
        /// Only collections already in m_All get the new value; ones built later copy m_Multiple
        /// when created by SetCurrent or the file-based AddOverlap.
        /// </summary>
        public virtual bool Multiple {
            get { return m_Multiple; }
            set {
                m_Multiple = value;
                foreach (DrawingEngine.WaveData.IWaveDataCollection data in m_All) {
                    data.Multiple = value;
                }
            }
        }

        protected bool m_NormalData = true;
        public virtual bool NormalData {
            get { return m_NormalData; }
            set {
                m_NormalData = value;
                foreach (DrawingEngine.WaveData.IWaveDataCollection data in m_All) {
                    data.NormalData = value;
                }
            }
        }
        protected bool m_RestData = true;
        public virtual bool RestData {
            get { return m_RestData; }
            set {
                m_RestData = value;
                foreach (DrawingEngine.WaveData.IWaveDataCollection data in m_All) {
                    data.RestData = value;
                }
            }
        }

		/// <summary>
		/// オーバーラップ中サイクル群
		/// </summary>
		protected List<DrawingEngine.WaveData.IWaveDataCollection> m_All = new List<DrawingEngine.WaveData.IWaveDataCollection>();
		/// <summary>
		/// オーバーラップ中プロファイル群
		/// </summary>
		protected Dictionary<string, DrawingEngine.WaveData.IWaveDataCollection> m_Overlap = new Dictionary<string, DrawingEngine.WaveData.IWaveDataCollection>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
        public CWaveManager(DrawingEngine.CGraphCommon common) {
			// Only stores the settings; the flags keep their field defaults, Multiple false and
			// NormalData and RestData true.
			this.m_GraphCommon = common;
		}
		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="org"></param>
        public CWaveManager(CWaveManager org) : this(org.m_GraphCommon) {
			this.m_LifeCurrent = org.m_LifeCurrent;
			// The list and dictionary are new, but the collection objects in them and
			// m_LifeCurrent are shared with org, so a change to a collection shows in both
			// managers.
			this.m_All = new List<DrawingEngine.WaveData.IWaveDataCollection>(org.m_All);
			this.m_Overlap = new Dictionary<string, DrawingEngine.WaveData.IWaveDataCollection>(org.m_Overlap);
            this.m_Multiple = org.m_Multiple;
            this.m_NormalData = org.m_NormalData;
            this.m_RestData = org.m_RestData;
		}

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public virtual void Init() {
			// The flags are kept; only the collections are dropped.
			this.m_All.Clear();
			this.m_Overlap.Clear();
			this.m_LifeCurrent = null;
		}

		/// <summary>
		/// 選択中のサイクルを登録する
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public virtual DrawingEngine.WaveData.IWaveDataCollection SetCurrent(ResultModel.B3kResultFile file1, ResultModel.B3kResultFile file2) {

			// Each call builds a fresh collection, replacing the previous selection entirely
			// rather than updating it.
			this.m_LifeCurrent = new DrawingEngine.WaveData.CWaveDataCollection(m_GraphCommon);
			this.m_LifeCurrent.Multiple = this.m_Multiple;
            this.m_LifeCurrent.NormalData = this.m_NormalData;
            this.m_LifeCurrent.RestData = this.m_RestData;
			// The flags are copied before SetData; IsCurrent and EnableWave are set only after the
			// data is loaded.
			this.m_LifeCurrent.SetData(file1, file2);
			this.m_LifeCurrent.IsCurrent = true;
			this.m_LifeCurrent.EnableWave = true;

			// Rebuilds m_All so the new selection becomes its first element.
			this.ChangeList();

			return this.m_LifeCurrent;
		}

		/// <summary>
		/// 作成済みの波形データで選択中のサイクルを置き換える
		/// </summary>
		public virtual DrawingEngine.WaveData.IWaveDataCollection SetCurrent(string name, List<DrawingEngine.WaveData.IWaveData> data) {
			this.m_LifeCurrent = new DrawingEngine.WaveData.CWaveDataCollection(m_GraphCommon);
			this.m_LifeCurrent.Multiple = this.m_Multiple;
			this.m_LifeCurrent.NormalData = this.m_NormalData;
			this.m_LifeCurrent.RestData = this.m_RestData;
			// Unlike the file overload, IsCurrent is set here before SetData.
			this.m_LifeCurrent.IsCurrent = true;
			this.m_LifeCurrent.SetData(data);
			this.m_LifeCurrent.EnableWave = true;

			this.ChangeList();

			return this.m_LifeCurrent;
		}

		/// <summary>
		/// 寿命データはCWaveManagerLifeが扱う
		/// </summary>
		public virtual DrawingEngine.WaveData.IWaveDataCollection SetCurrent(MelmeVo.Pfx2500 model, string name, string fileName, List<ResultModel.DBColumn> life, float volume, float mass, int baseCycle) {
			// Always throws NotSupportedException in this class.
			throw new NotSupportedException();
		}

		/// <summary>
		/// 重畳リストにプロファイルを追加登録する
		/// </summary>
		/// <param name="file1"></param>
		/// <param name="profile"></param>
		/// <returns></returns>
		public virtual DrawingEngine.WaveData.IWaveDataCollection AddOverlap(ResultModel.B3kResultFile file1, ResultModel.B3kResultFile file2) {

			DrawingEngine.WaveData.IWaveDataCollection data;

			// Overlays are keyed by file1.FileName. A repeated file name reloads the existing
			// collection, which keeps its own flags, Volume and Mass, instead of adding a second
			// entry.
			if (!this.m_Overlap.ContainsKey(file1.FileName)) {
				data = new DrawingEngine.WaveData.CWaveDataCollection(m_GraphCommon);
				data.Multiple = this.m_Multiple;
                data.NormalData = this.m_NormalData;
                data.RestData = this.m_RestData;
				data.SetData(file1, file2);
				this.m_Overlap.Add(file1.FileName, data);
			} else {
				// 既に重畳登録されている場合、データを更新する
				data = this.m_Overlap[file1.FileName];
				data.SetData(file1, file2);
			}
			// A loaded overlay is always shown, even if it was disabled before.
			data.EnableWave = true;

			this.ChangeList();

			return data;
		}

		/// <summary>
		/// 重畳リストにコレクションを登録する
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public virtual void AddOverlap(DrawingEngine.WaveData.IWaveDataCollection collection) {

			// Keyed by the collection's Name, so an existing entry with that key is replaced. The
			// collection is stored as given, without this manager's flags or EnableWave being
			// applied.
			string key = collection.Name;
			if (this.m_Overlap.ContainsKey(key)) {
				this.m_Overlap.Remove(key);
			}
			this.m_Overlap.Add(key, collection);

			this.ChangeList();
		}

		/// <summary>
		/// 重畳リストにプロファイルを追加する
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="profile"></param>
		/// <param name="settings"></param>
		public void AddOverlap(DrawingEngine.Item.COverlapInfo overlap) {

			// Loads the profile file named in the overlap info; when NextProfile is empty, null is
			// passed on as the second file.
			ResultModel.B3kResultFile profile = new ResultModel.B3kResultFile(overlap.Profile);
			ResultModel.B3kResultFile next;
			if("" != overlap.NextProfile) {
				next = new ResultModel.B3kResultFile(overlap.NextProfile);
			} else { 
				next = null;
			}

			DrawingEngine.WaveData.IWaveDataCollection data = this.AddOverlap(profile, next);
			// Values saved in the overlap info override those set during loading, and can turn the
			// wave off.
			data.EnableWave = overlap.EnableWave;
			data.Volume = overlap.Volume;
			data.Mass = overlap.Mass;

			this.ChangeList();
		}

		/// <summary>
		/// 重畳リストから指定プロファイルを削除する
		/// </summary>
		/// <param name="target"></param>
		public virtual void RemoveOverlap(DrawingEngine.WaveData.IWaveDataCollection target) {
			// Looks up by GetFullPath, so removal only happens when that matches the key used when
			// adding, a file name or Name; otherwise nothing changes and m_All is not rebuilt.
			string key = target.GetFullPath();
			if (this.m_Overlap.ContainsKey(key)) {
				this.m_Overlap.Remove(key);
				this.ChangeList();
			}
		}

		/// <summary>
		/// 重畳予約登録中ファイル情報を全削除する
		/// </summary>
		public virtual void RemoveOverlap() {
			this.m_Overlap.Clear();
			this.ChangeList();
		}

		/// <summary>
		///  内部リストと波形リストを一致させる
		/// </summary>
		protected void ChangeList() {
			// m_All is fully rebuilt: the selection first if there is one, then the overlays in
			// the dictionary's enumeration order. Example: selection A with overlays B and C gives
			// [A, B, C]; with no selection, [B, C].
			this.m_All.Clear();
			if (this.m_LifeCurrent != null) {
				this.m_All.Add(this.m_LifeCurrent);
			}
			foreach (string key in this.m_Overlap.Keys) {
				this.m_All.Add(this.m_Overlap[key]);
			}
		}

		/// <summary>
		/// 選択中のサイクルを取得する
		/// </summary>
		public virtual DrawingEngine.WaveData.IWaveDataCollection Current {
			get { return this.m_LifeCurrent; }
		}
		/// <summary>
		/// 全サイクルを取得する
		/// 1つめは選択中、2つめ以降は重畳中プロファイル
		/// </summary>
		public virtual List<DrawingEngine.WaveData.IWaveDataCollection> Collections {
			// Returns the live internal list, which ChangeList clears and refills in place.
			get { return this.m_All; }
		}
		/// <summary>
		/// 重畳サイクルを取得する
		/// </summary>
		public virtual List<DrawingEngine.WaveData.IWaveDataCollection> OverlapCollections {
			get {
				// Returns a new list on each call, so callers can change it without affecting the
				// manager.
				return new List<DrawingEngine.WaveData.IWaveDataCollection>(this.m_Overlap.Values);
			}
		}

		/// <summary>
		/// 波形データのソートを行う
		/// </summary>
		public virtual void Sort(DrawingEngine.Axis.IAxisX axisX) {
			// Sorts the selection and every overlay with the same x axis.
			foreach (DrawingEngine.WaveData.IWaveDataCollection data in this.m_All)
				data.Sort(axisX);
		}

		/// <summary>
		/// コピーする
		/// </summary>
		/// <returns></returns>
		public virtual object Clone() {
			// Uses the copy constructor, so the clone shares its collection objects with this
			// manager.
			CWaveManager newCopy = new CWaveManager(this);
			return newCopy;
		}

		/// <summary>
		/// ユーザー操作によりCsvファイルから生成したWaveDataを編集した後、
		/// 積み上げ等の値の再計算などを行うためのメソッド
		/// </summary>
		public void UpdateWaveData() {
			// With no selection nothing is recalculated, not even the overlays. The selection is
			// also the first entry of m_All, so the loop updates it again.
			if(this.Current != null) {
				this.Current.UpdateWaveData();
				foreach (DrawingEngine.WaveData.IWaveDataCollection data in this.m_All) {
					data.UpdateWaveData();
				}
			}
		}
	}
}
