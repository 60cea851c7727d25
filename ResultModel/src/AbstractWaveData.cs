/*
 * Base class for result holders that keep a list of IMonData monitoring records next to a list of
 * IKiValue waveform points. Both lists sit behind plain read-write properties, and each subclass
 * decides how GetWaveData builds the waveform.
 */
using System.Collections.Generic;
using MelmeVo;
using ConditionModel;

namespace ResultModel
{
    /// <summary>
    /// 監視データクラス
    /// </summary>
    public abstract class AbstractWaveData : IWaveData
    {
        #region ---フィールド---

        /// <summary>
        /// 監視データリスト
        /// </summary>
        protected List<IMonData> _MonData;

        /// <summary>
        /// 波形データ
        /// </summary>
        protected List<IKiValue> _WaveData;
        
        #endregion

        #region ---コンストラクタ---

        /// <summary>
        /// Both lists start as null and stay null until a caller assigns MonDataes or WaveData or a
        /// subclass fills the fields.
        /// </summary>
        protected AbstractWaveData()
        {
        }

        #endregion

        #region ---メソッド---

        /// <summary>
        /// 波形データを取得する
        /// </summary>
        public abstract List<IKiValue> GetWaveData();

        #endregion

        #region ---プロパティ---

        /// <summary>
        /// 監視データプロパティ
        /// </summary>
        public List<IMonData> MonDataes
        {
            get { return _MonData; }
            // The setters store the caller's list reference itself, so later changes to that list
            // show through here.
            set { _MonData = value; }
        }

        /// <summary>
        /// 波形データプロパティ
        /// </summary>
        public List<IKiValue> WaveData
        {
            get { return _WaveData; }
            set { _WaveData = value; }
        }
        #endregion
    }
}
