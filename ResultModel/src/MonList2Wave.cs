/*
 * Holds a list of monitoring records and turns it into per-quantity waveforms. The constructor
 * builds one wave object per quantity (elapsed time, Ah, Wh, current, voltage, temperature) from
 * the same list. The instance getters hand back each object's WaveData. The static helpers ignore
 * instance state. They walk any given list in order and copy one member of each record into a new
 * list, either the IKiValue member or the numeric member cast to double. Entry i of every result
 * therefore belongs to record i of the input.
 */
using System.Collections.Generic;
using MelmeVo;

namespace ResultModel
{
    /// <summary>
    /// SparexMonDataのリストからWave波形を生成展開するクラス
    /// </summary>
    public class MonList2Wave : IWave
    {
        #region フィールド
        /// <summary>
        /// 監視データリスト
        /// </summary>
        private List<IMonData> _MonData;
        #region 各波形データ生成インスタンス
        /// <summary>
        /// 経過時間波形データ生成インスタンス
        /// </summary>
        private IWaveData etime;
        /// <summary>
        /// Ah波形データ生成インスタンス
        /// </summary>
        private IWaveData capa;
        /// <summary>
        /// Wh波形データ生成インスタンス
        /// </summary>
        private IWaveData pow;
        /// <summary>
        /// I波形データ生成インスタンス
        /// </summary>
        private IWaveData curr;
        /// <summary>
        /// V波形データ生成インスタンス
        /// </summary>
        private IWaveData volt;
        /// <summary>
        /// 温度波形データ生成インスタンス
        /// </summary>
        private IWaveData temp;
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mon">監視データリスト</param>
        public MonList2Wave(List<IMonData> mon)
        {
            // Only the reference is stored, so later additions or removals made through the
            // caller's list are visible through ListMonData.
            _MonData = mon;
            // The six wave objects are created once here, all from the same list argument. Nothing
            // in this class rebuilds them later.
            etime = new ElapsedTimeWave(mon);
            capa = new CapacityWave(mon);
            pow = new PowerWave(mon);
            curr = new CurrWavw(mon);
            volt = new VoltWave(mon);
            temp = new TempWave(mon);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 監視データリスト
        /// </summary>
        public List<IMonData> ListMonData
        {
            get { return _MonData; }
            // Assigning a new list replaces only _MonData. etime through temp are not recreated,
            // so the instance getters keep reading the objects built in the constructor.
            set { _MonData = value; }
        }
        #endregion

        #region IWave メンバ
        /// <summary>
        /// 経過時間波形データを返す
        /// </summary>
        public List<IKiValue> GetElapsedTimes()
        {
            // Unlike the static GetElapsedTimes(List) overload below, this reads the wave object's
            // WaveData rather than walking _MonData.
            return etime.WaveData;
        }

        /// <summary>
        /// 容量波形データを返す
        /// </summary>
        public List<IKiValue> GetCapacities()
        {
            return capa.WaveData;
        }

        /// <summary>
        /// 電力波形データを返す
        /// </summary>
        public List<IKiValue> GetPoweres()
        {
            return pow.WaveData;
        }

        /// <summary>
        /// 電流波形データを返す
        /// </summary>
        public List<IKiValue> GetCurrests()
        {
            // Returns the current wave object's data; the method name's spelling is part of the
            // IWave member it implements.
            return curr.WaveData;

        }

        /// <summary>
        /// 電圧波形データを返す
        /// </summary>
        public List<IKiValue> GetVoltages()
        {
            return volt.WaveData;
        }
        #endregion

        #region クラスメソッド
        /// <summary>
        /// 監視データリストからIKiValueの経過時間波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>経過時間波形データ</returns>
        public static List<IKiValue> GetElapsedTimes(List<IMonData> listMonData)
        {
            // A new list is built on every call, so changing the result does not alter
            // listMonData. Its elements are whatever KiElapsedTime returns for each record.
            List<IKiValue> retval = new List<IKiValue>();

            // A null listMonData throws NullReferenceException at Count. An empty list returns an
            // empty result without entering the loop.
            for (int i = 0; i < listMonData.Count; i++)
            {
                // A null record throws here and the partly filled list is lost. Otherwise, one
                // entry is added per record in input order.
                retval.Add(listMonData[i].KiElapsedTime);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから経過時間波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>経過時間波形データ</returns>
        public static List<double> GetElapsedTimesDouble(List<IMonData> listMonData)
        {
            // Same walk as the IKiValue version, but each entry is a plain number, suitable where
            // only values are needed.
            List<double> retval = new List<double>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Example: three records with fElapsedTime 0, 10 and 20 give [0.0, 10.0, 20.0].
                retval.Add((double)listMonData[i].fElapsedTime);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストからIKiValueの容量波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>容量波形データ</returns>
        public static List<IKiValue> GetCapacities(List<IMonData> listMonData)
        {
            List<IKiValue> retval = new List<IKiValue>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Reads KiAh. GetCapacitiesDouble reads fAh from the same records.
                retval.Add(listMonData[i].KiAh);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから容量波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>容量波形データ</returns>
        public static List<double> GetCapacitiesDouble(List<IMonData> listMonData)
        {
            List<double> retval = new List<double>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Example: records with fAh 1.5 and 3 give [1.5, 3.0].
                retval.Add((double)listMonData[i].fAh);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストからIKiValueの電力波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>電力波形データ</returns>
        public static List<IKiValue> GetPoweres(List<IMonData> listMonData)
        {
            List<IKiValue> retval = new List<IKiValue>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Reads KiWh, while GetPoweresDouble reads fPower. The two power lists therefore
                // come from separate members of each record.
                retval.Add(listMonData[i].KiWh);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから電力波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>電力波形データ</returns>
        public static List<double> GetPoweresDouble(List<IMonData> listMonData)
        {
            List<double> retval = new List<double>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Reads fPower, not the KiWh member used by GetPoweres.
                retval.Add((double)listMonData[i].fPower);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストからIKiValueの電流波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>電流波形データ</returns>
        public static List<IKiValue> GetCurrests(List<IMonData> listMonData)
        {
            List<IKiValue> retval = new List<IKiValue>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Reads KiCurrent; a null or empty input behaves as in GetElapsedTimes(List).
                retval.Add(listMonData[i].KiCurrent);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから電流波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>電流波形データ</returns>
        public static List<double> GetCurrestsDouble(List<IMonData> listMonData)
        {
            List<double> retval = new List<double>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Example: records with fCurrent -2 and 2 give [-2.0, 2.0]; the sign is passed
                // through unchanged.
                retval.Add((double)listMonData[i].fCurrent);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストからIKiValueの電圧波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>電圧波形データ</returns>
        public static List<IKiValue> GetVoltages(List<IMonData> listMonData)
        {
            List<IKiValue> retval = new List<IKiValue>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Reads KiVoltage per record, keeping input order.
                retval.Add(listMonData[i].KiVoltage);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから電圧波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>電圧波形データ</returns>
        public static List<double> GetVoltagesDouble(List<IMonData> listMonData)
        {
            List<double> retval = new List<double>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Example: records with fVoltage 3.6 and 4.2 give [3.6, 4.2].
                retval.Add((double)listMonData[i].fVoltage);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから温度波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>温度波形データ</returns>
        public static List<IKiValue> GetTemperature(List<IMonData> listMonData)
        {
            List<IKiValue> retval = new List<IKiValue>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Temperature has static accessors only; no instance getter here returns the temp
                // object's data.
                retval.Add(listMonData[i].KiTemperature);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから最大電圧波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>最大電圧波形データ</returns>
        public static List<IKiValue> GetOpMaxVoltage(List<IMonData> listMonData)
        {
            List<IKiValue> retval = new List<IKiValue>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Reads KiOpMaxVolt. This and the other three Op helpers have no double-returning
                // counterpart in this class.
                retval.Add(listMonData[i].KiOpMaxVolt);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから最少電圧波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>最少電圧波形データ</returns>
        public static List<IKiValue> GetOpMinVoltage(List<IMonData> listMonData)
        {
            List<IKiValue> retval = new List<IKiValue>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Reads KiOpMinVolt per record, in the same order as the input.
                retval.Add(listMonData[i].KiOpMinVolt);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから最大温度波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>最大温度波形データ</returns>
        public static List<IKiValue> GetOpMaxTemperature(List<IMonData> listMonData)
        {
            List<IKiValue> retval = new List<IKiValue>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Reads KiOpMaxTemp per record.
                retval.Add(listMonData[i].KiOpMaxTemp);
            }

            return retval;
        }
        /// <summary>
        /// 監視データリストから最少温度波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>最少温度波形データ</returns>
        public static List<IKiValue> GetOpMinTemperature(List<IMonData> listMonData)
        {
            List<IKiValue> retval = new List<IKiValue>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Reads KiOpMinTemp per record, the last of the Op helpers.
                retval.Add(listMonData[i].KiOpMinTemp);
            }

            return retval;
        }

        /// <summary>
        /// 監視データリストから温度波形を生成する
        /// </summary>
        /// <param name="listMonData">監視データリスト</param>
        /// <returns>温度波形データ</returns>
        public static List<double> GetTemperatureDouble(List<IMonData> listMonData)
        {
            List<double> retval = new List<double>();

            for (int i = 0; i < listMonData.Count; i++)
            {
                // Example: records with fTemperature 25 and 26 give [25.0, 26.0].
                retval.Add((double)listMonData[i].fTemperature);
            }

            return retval;
        }
        #endregion
    }
}
