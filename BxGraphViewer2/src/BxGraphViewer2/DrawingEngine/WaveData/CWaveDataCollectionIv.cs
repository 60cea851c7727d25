/*
 * Holds the samples of one IV profile in a single list under a given name. AllWaveData, WaveData
 * and GetUpdateWaveData all return that same list object, so whatever one caller adds or sorts is
 * seen by the others. SetData replaces the list's contents and stamps the collection name onto
 * each incoming sample. The high-speed wave, multiple, restore, category, file name, profile name
 * and condition members throw NotSupportedException, as do the file- and model-based SetData
 * overloads, so the collection can only be filled through the list overload.
 */
using System;
using System.Collections.Generic;
using MelmeVo;
using BxGraphViewer2.DrawingEngine.Axis;
using BxGraphViewer2.DrawingEngine.Item;
using ResultModel;

namespace BxGraphViewer2.DrawingEngine.WaveData
{
    public class CWaveDataCollectionIv : AWaveDataCollection
    {
        #region field and properties

        /// <summary>
        /// IVプロファイルデータ
        /// </summary>
        protected List<IWaveData> _WaveDataProfile = new List<IWaveData>();

        #endregion

        #region properties

        /// <summary>
        /// プライベートフィールドsNormalの値を取得・設定する
        /// </summary>
        public override bool NormalData
        {
            // Always reports normal data, and the setter discards any value assigned to it.
            get { return true; }
            set { }
        }

        /// <summary>
        /// 全ての波形データのリストを取得する
        /// </summary>
        public override List<IWaveData> AllWaveData
        {
            // This returns the live list, not a copy. Clone adds its copied samples to the new
            // instance through this getter.
            get { return _WaveDataProfile; }
        }

        /// <summary>
        /// プライベートフィールドm_waveData[Listの形で格納している波形データの部分]の値を取得する
        /// </summary>
        public override List<IWaveData> WaveData
        {
            get { return _WaveDataProfile; }
        }

        /// <summary>
        /// ユニットが格納している波形データの構造体配列を取得する
        /// </summary>
        public override List<IWaveData> HsWaveData
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// マルチかどうか
        /// </summary>
        public override bool Multiple
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// リストアかどうか
        /// </summary>
        public override bool RestData
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        #endregion

        #region constractor

        /// <summary>
        /// コンストラクタ　カテゴリを与える
        /// </summary>
        public CWaveDataCollectionIv(string name, CGraphCommon settings)
            : base(settings, new CWaveDataIvHelper())
        {
            this._Name = name;
        }

        #endregion

        #region public method

        /// <summary>
        /// データを設定する
        /// </summary>
        /// <param name="data">データ</param>
        public override void SetData(List<IWaveData> data)
        {
            _WaveDataProfile.Clear();
            foreach (var item in data)
            {
                // Names are written onto the caller's sample objects, which are then stored by
                // reference, so the caller and this collection share the same objects.
                item.Name = this._Name;
            }
            // An empty input leaves the collection empty after the Clear above.
            if (0 < data.Count)
            {
                _WaveDataProfile.AddRange(data.ToArray());
            }
        }

        /// <summary>
        /// 指定された軸で波形データをソートする
        /// </summary>
        /// <param name="axisX">指定された軸（横軸）</param>
        public override void Sort(IAxisX axisX)
        {
            if (_WaveDataProfile != null)
            {
                // List.Sort uses axisX as the comparer for the samples. This sort is not stable,
                // so samples with equal keys may change their relative order.
                _WaveDataProfile.Sort(axisX);
            }
        }

        /// <summary>
        /// 更新対象の波形データ配列を取得する
        /// </summary>
        /// <returns>更新対象の波形データ配列</returns>
        protected override List<IWaveData> GetUpdateWaveData()
        {
            return _WaveDataProfile;
        }

        /// <summary>
        /// ディープコピーで複製を作る
        /// </summary>
        /// <returns>複製された新規の波形データユニット</returns>
        public override Object Clone()
        {
            // The name and the settings are shared with the copy. The overlap info is cloned, and
            // each sample is replaced by the result of its own Clone.
            var wdc = new CWaveDataCollectionIv(this._Name, _Settings);
            wdc._OverlapInfo = (COverlapInfo)this._OverlapInfo.Clone();
            wdc._IsCurrent = this._IsCurrent;
            foreach (var item in AllWaveData)
            {
                wdc.AllWaveData.Add((IWaveData)item.Clone());
            }
            return wdc;
        }

        /// <summary>
        /// カテゴリ１プロパティ
        /// </summary>
        public override string Category1
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// カテゴリ２プロパティ
        /// </summary>
        public override string Category2
        {
            get { throw new NotSupportedException(); }
        }

        #endregion

        public override string GetFullPath()
        {
            throw new NotSupportedException();
        }

        public override string FileName
        {
            get { throw new NotSupportedException(); }
        }

        public override string ProfileName
        {
            get { throw new NotSupportedException(); }
        }

        public override List<ProfileCondition> Condition
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Neither the file-based loader nor the model-based loader is supported here; data enters
        /// only through SetData(List&lt;IWaveData&gt;).
        /// </summary>
        public override void SetData(B3kResultFile file, B3kResultFile file2)
        {
            throw new NotSupportedException();
        }

        public override void SetData(Pfx2500 model, List<DBColumn> life, string name, string fileName, int baseCycle)
        {
            throw new NotSupportedException();
        }
    }
}
