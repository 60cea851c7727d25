/*
 * Holds the life-profile waves built from one source file and exposes them to the drawing engine.
 * SetData has the base class's helper build the waves from a model and life columns, then replaces
 * the stored list and records the name and path. AllWaveData, WaveData and GetUpdateWaveData all
 * return that same list instance, so sorting, min/max updates and callers all see the same
 * objects. Clone copies the identifying state and each wave, then re-links every copied wave to
 * one base wave.
 */
using System;
using System.Collections.Generic;
using System.IO;



namespace BxGraphViewer2.DrawingEngine.WaveData
{
    /// <summary>
    /// ライフプロファイル用の波形データコレクション
    /// ※特殊なのでコレクション用のサポートクラスにしなかった
    /// </summary>
    public class CWaveDataCollectionLife : AWaveDataCollection
    {
        /// <summary>
        /// The single backing list behind AllWaveData, WaveData and GetUpdateWaveData; it is
        /// cleared and refilled in place by SetData rather than replaced, so references handed out
        /// earlier stay live.
        /// </summary>
        protected List<IWaveData> _AllWaveData = new List<IWaveData>();
        /// <summary>
        /// Full path as passed to SetData; stays empty until SetData runs.
        /// </summary>
        protected string _FileName = "";


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="settings"></param>
        public CWaveDataCollectionLife(CGraphCommon settings)
            : base(settings, new CWaveDataLifeHelper())
        {
        }

        #region 公開用プロパティ
        /// <summary>
        /// 全波形データ
        /// </summary>
        public override List<IWaveData> AllWaveData
        {
            get
            {
                return _AllWaveData;
            }
        }

        /// <summary>
        /// 波形データ ※AllWaveDataと同じ
        /// </summary>
        public override List<IWaveData> WaveData
        {
            get
            {
                return _AllWaveData;
            }
        }
        #endregion

        /// <summary>
        /// 通常データか ※常にtrue
        /// </summary>
        public override bool NormalData
        {
            get
            {
                // The setter discards any assigned value, so this always reads true.
                return true;
            }
            set
            {
            }
        }

        #region 公開用メソッド
        /// <summary>
        /// ファイルのフルパスを返す
        /// </summary>
        /// <returns>ファイルのフルパス</returns>
        public override string GetFullPath()
        {
            return this._FileName;
        }

        /// <summary>
        /// ファイル名を返す
        /// </summary>
        public override string FileName
        {
            // Strips directories from the stored path, e.g. "logs/run1.csv" gives "run1.csv";
            // before SetData the stored value is empty and so is the result.
            get { return Path.GetFileName(_FileName); }
        }

        /// <summary>
        /// データをセットする
        /// </summary>
        public override void SetData(MelmeVo.Pfx2500 model, List<ResultModel.DBColumn> life, string name, string fileName, int baseCycle)
        {
            // The helper is asked to build waves before the count check below, so it runs even
            // when life is empty.
            List<IWaveData> datas = this._WaveDataHelper.CreateLife(this._Settings, this, model, life, name, fileName, baseCycle);
            this._Name = name;
            this._FileName = fileName;
            // Clearing first means a call with no life rows leaves the collection empty instead of
            // keeping the previous file's waves.
            this._AllWaveData.Clear();
            if (0 < life.Count)
                this._AllWaveData.AddRange(datas);
        }

        /// <summary>
        /// 波形データをソートする
        /// </summary>
        /// <param name="axisX"></param>
        public override void Sort(Axis.IAxisX axisX)
        {
            // axisX is handed to List.Sort as the ordering, so the waves are reordered in place in
            // the shared list.
            if (_AllWaveData != null)
                _AllWaveData.Sort(axisX);
        }

        /// <summary>
        /// XYのMinMax更新対象になる波形データを返す
        /// </summary>
        /// <returns></returns>
        protected override List<IWaveData> GetUpdateWaveData()
        {
            // Min/max updates scan the same list that is drawn, with no filtering.
            return this._AllWaveData;
        }

        /// <summary>
        /// クローンメソッド
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            CWaveDataCollectionLife newData = new CWaveDataCollectionLife(this._Settings);
            newData._Name = this._Name;
            newData._FileName = this._FileName;
            // Overlap info gets its own copy so changes on the clone do not reach this collection.
            newData._OverlapInfo = (Item.COverlapInfo)this._OverlapInfo.Clone();
            newData._IsCurrent = this._IsCurrent;
            IWaveData orgMainData = null;
            foreach (IWaveData data in AllWaveData)
            {
                // The first wave is taken as a fallback, then replaced by any later wave whose
                // BaseData points to itself; e.g. for waves A, B, C where only B is its own base,
                // B is chosen. With no waves this stays null.
                if (orgMainData == null || data.BaseData == data)
                    orgMainData = data;
                // Each wave is cloned individually so the new list does not share wave objects
                // with this one.
                newData.AllWaveData.Add((IWaveData)data.Clone());
            }
            foreach (IWaveData data in newData.AllWaveData)
            {
                // Every copied wave, the copy of the chosen one included, gets orgMainData from
                // the source list as its base, so the clones point at this collection's base wave,
                // not at a copy of it.
                data.BaseData = orgMainData;
            }
            return newData;
        }

        /// <summary>
        /// カテゴリー1
        /// </summary>
        public override string Category1
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// カテゴリー2
        /// </summary>
        public override string Category2
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// プロファイル名
        /// </summary>
        public override string ProfileName
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// 応用波形データ(HS波形データ)
        /// </summary>
        public override List<IWaveData> HsWaveData
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// 多重データか
        /// </summary>
        public override bool Multiple
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 残存率データか
        /// </summary>
        public override bool RestData
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// ※複数ファイルから取得するため、利用不可
        /// </summary>
        /// <param name="file"></param>
        /// <param name="file2"></param>
        public override void SetData(ResultModel.B3kResultFile file, ResultModel.B3kResultFile file2)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 条件情報
        /// </summary>
        public override List<ResultModel.ProfileCondition> Condition
        {
            get { throw new NotImplementedException(); }
        }
        #endregion

        /// <summary>
        /// セット
        /// </summary>
        /// <param name="data"></param>
        public override void SetData(List<IWaveData> data)
        {
            throw new NotImplementedException();
        }
    }
}
