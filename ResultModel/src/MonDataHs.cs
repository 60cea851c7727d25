/*
 * Decodes a high-speed monitor block from a byte array into at most 100 samples of time, voltage
 * and current, and can encode samples back into an array. Each field is read or written by a value
 * object: three are cloned from a Pfx2500 and four are built here as counters. BinaryDeSerialze
 * fills the parallel _time, _volt and _curr arrays. The getters index into those arrays. The
 * start-millisecond value is kept between calls, so the order in which blocks are decoded affects
 * the computed times. Dispose releases the value objects and nulls the arrays, and any getter used
 * after it throws.
 */
using System;
using MelmeVo;
using log4net;


namespace ResultModel
{
    /// <summary>
    /// ハイスピードモニタに用いるデータテーブルとスキャンデータ
    /// 
    /// </summary>
    /// <date>2013.03.01</date>
    /// <version>2.2.2</version>
    public class MonDataHs
    {        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pfx2500">参照するPfx2500の設定</param>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public MonDataHs(Pfx2500 pfx2500)
        {
            // Kept only as a reference; Dispose drops it without disposing it.
            _pfx = pfx2500;
            _HsVoltage = _pfx.GetMonVoltageClone();
            _HsCurrent = _pfx.GetMonCurrentClone();
            _HsTime = _pfx.GetMonElapsedTimeClone();
            // Counter decoders built locally, because Pfx2500 supplies templates only for voltage,
            // current and elapsed time.
            _HsMonCount = new DefaultValue(9114, "HsMonCount", 0, 0, 65535, 1.0, "", false, false, -1, 4, 32, 0);
            _HsLoopCount = new DefaultValue(9115, "HsMonLoopCount", 0, 0, 65535, 1.0, "", false, false, -1, 2, 16, 0);
            _HsKindOfTime = new DefaultValue(9115, "HsMonKindOfTime", 0, 0, 65535, 1.0, "", false, false, -1, 2, 16, 0);
            _HsStartTimeMs = new DefaultValue(9114, "HsMonCount", 0, 0, 65535, 1.0, "", false, false, -1, 4, 32, 0);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public MonDataHs() { }

        /// <summary>
        /// バイト配列からデータを読み込む
        /// </summary>
        /// <param name="array">配列</param>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public void BinaryDeSerialze(byte[] array)
        {
            // Fixed read layout: loop count at offset 1, time step at 3, monitor count at 5, start
            // milliseconds at 9, and elapsed time at 13.
            _HsLoopCount.BinaryDeSerialize(array, 1);
            _hsmonloopcount = _HsLoopCount.ToInt32();
            _HsKindOfTime.BinaryDeSerialize(array, 3);
            _hskindoftime = _HsKindOfTime.ToInt32();
            _HsMonCount.BinaryDeSerialize(array, 5);
            _hsmoncount = _HsMonCount.ToInt32();
            _HsStartTimeMs.BinaryDeSerialize(array, 9);
            _hsstartmstemp = _HsStartTimeMs.ToInt32();
        
            // Holds the elapsed-time field as an integer; each sample time adds this value times
            // 100 to its millisecond parts.
            _HsTime.BinaryDeSerialize(array, 13);
            int Hs5sSecCount = _HsTime.ToInt32();

            // A loop count of 102 or more is treated as 0, so no samples are decoded and the
            // arrays keep their earlier contents.
            if (_hsmonloopcount >= 102)
            {
                _hsmonloopcount = 0;
            }

            // A count of 101 marks a reset block: it takes in a new start-millisecond value and
            // yields exactly one sample.
            if (_hsmonloopcount == 101)
            {
                /* cnt100が101だとMonLplとHSLplのカウンタがリセットされる */ //Reset

               
                /* ハイスピード計測 時 経過時間を100倍した値を開始時刻付加部分(ms 3桁)記録 */
                _hsstartms = _hsstartmstemp;
                // For example, elapsed 4 and start 250 give a time of 650.
                _time[0] = Hs5sSecCount * 100 + _hsstartms;
                _HsVoltage.BinaryDeSerialize(array, 17);
                _volt[0] = _HsVoltage.ToFloat();
                _HsCurrent.BinaryDeSerialize(array, 417);
                _curr[0] = _HsCurrent.ToFloat();
                // Reports the reset block as holding one sample, which is what HsloopCount returns
                // afterwards.
                _hsmonloopcount = 1;
            }
            else 
            {
                // Counts from 0 to 100 reach this loop; 100 fills the arrays exactly, since their
                // size is 100.
                for (int i = 0; i < _hsmonloopcount; i++)
                {
                    // Uses the start milliseconds from the latest reset block, or 0 if none has
                    // been decoded. With elapsed 3, step 10 and start 20, the samples are 330, 340
                    // and so on.
                    _time[i] = Hs5sSecCount * 100 + (i + 1) * _hskindoftime + _hsstartms;
                    _HsVoltage.BinaryDeSerialize(array, i * 4 + 17);
                    _volt[i] = _HsVoltage.ToFloat();
                    _HsCurrent.BinaryDeSerialize(array, i * 4 + 417);
                    _curr[i] = _HsCurrent.ToFloat();
                }
            }
        }

        /// <summary>
        /// オブジェクトのデータをバイト配列にする
        /// </summary>
        /// <returns>バイト配列</returns>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public byte[] BinarySerialze()
        {
            // The 805-byte buffer fits the elapsed time plus 100 four-byte voltages from offset 5
            // and 100 four-byte currents from offset 405, a different layout from the read side.
            byte[] array = new byte[100 * 4 + 405];
            // Resets the shared serialize counter so that the parameterless BinarySerialize writes
            // the elapsed time at the start of this array.
            this._HsTime.SetSerializeCounter(1);
            // Integer division drops the millisecond part; for example, 650 becomes 6.
            _HsTime.SetValue(ActionMode.DIRECT, _time[0] / 100);
            _HsTime.BinarySerialize(array);
            // Always writes all 100 slots whatever the loop count, so unused slots carry whatever
            // values they held before.
            for (int i = 0; i < 100; i++)
            {
                _HsVoltage.SetValue(ActionMode.DIRECT, _volt[i]);
                _HsVoltage.BinarySerialize(array, i * 4 + 5);

                _HsCurrent.SetValue(ActionMode.DIRECT, _curr[i]);
                _HsCurrent.BinarySerialize(array, i * 4 + 405);
                
            }
            return array;
        }

        /// <summary>
        /// ハイスピードモニタデータをロードする
        /// </summary>
        /// <param name="i">データテーブル番号</param>
        /// <returns>モニタデータ</returns>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public MonDataHSLight GetHsBlockData(int i)
        {
            // The index is not checked; values outside 0 to 99 throw IndexOutOfRangeException.
            MonDataHSLight data = new MonDataHSLight();
            data.fElapsedTime = _time[i];
            data.iTimeKind = _hskindoftime;
            data.fVoltage = _volt[i];
            data.fCurrent = _curr[i];
            return data;
        }

        /// <summary>
        /// 配列から電圧データを返す
        /// </summary>
        /// <param name="i">データテーブル番号</param>
        /// <returns>電圧</returns>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public string HsVoltage(int i)
        {
            return _volt[i].ToString();
        }

        /// <summary>
        /// 配列から電流データを返す
        /// </summary>
        /// <param name="i">データテーブル番号</param>
        /// <returns>電流</returns>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public string HsCurrent(int i)
        {
            return _curr[i].ToString();
        }

        /// <summary>
        /// 配列から時間データを返す
        /// </summary>
        /// <param name="i">データテーブル番号</param>
        /// <returns>時間</returns>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public string HsTime(int i)
        {
            return _time[i].ToString();
        }


        /// <summary>
        /// ハイスピードのモニタ周期
        /// </summary>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public int HsKindOfTime
        {
            get { return _hskindoftime; }
        }

        /// <summary>
        /// ハイスピードのモニタカウント
        /// </summary>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public int HsMonCount
        {
            get { return _hsmoncount; }
        }

        /// <summary>
        /// 計測ループ数
        /// </summary>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public int HsloopCount
        {
            get { return _hsmonloopcount; }
            set { _hsmonloopcount = value; }
        }

        /// <summary>
        ///  計測の経過時間（[10]ms）
        /// </summary>
        /// <date>2013.03.01</date>
        /// <version>2.2.2</version>
        /// 
        public int HsElapsedTime
        {
            // First sample time, in the same combined form as the other sample times.
            get { return _time[0]; }
        }


        private MelmeVo.Pfx2500 _pfx;//機能ライブラリから参照する

        private IKiValue _HsVoltage;
        private IKiValue _HsCurrent;
        private IKiValue _HsTime;
        private IKiValue _HsLoopCount;
        private IKiValue _HsKindOfTime;
        private IKiValue _HsMonCount;
        private IKiValue _HsStartTimeMs;

        /// <summary>
        /// Decoded counters, cached as integers after each BinaryDeSerialize so the getters need
        /// not re-read the value objects.
        /// </summary>
        private int _hsmonloopcount;
        private int _hskindoftime;
        private int _hsmoncount;
        /// <summary>
        /// Changed only by a reset block (loop count 101); _hsstartmstemp is overwritten on every
        /// decode.
        /// </summary>
        private int _hsstartms;
        private int _hsstartmstemp;

        /// <summary>
        /// Parallel arrays: index i of each describes the same sample.
        /// </summary>
        private float[] _volt = new float[100];
        private float[] _curr = new float[100];
        private int[] _time = new int[100];
        private byte[] backup;

        #region IDisposable メンバ
        /// <summary>
        /// The finalizer runs the same cleanup as an explicit Dispose.
        /// </summary>
        ~MonDataHs()
        {
            Dispose();
        }
        /// <summary>
        /// Each value object is disposed only if it is not null and is then set to null, so a
        /// second call skips them.
        /// </summary>
        public void Dispose()
        {
            _time = null;
            _volt = null;
            _curr = null;
            backup = null;
            if (_HsCurrent != null)
            {
                _HsCurrent.Dispose();
                _HsCurrent = null;
            }
            if (_HsKindOfTime != null)
            {
                _HsKindOfTime.Dispose();
                _HsKindOfTime = null;
            }
            if (_HsLoopCount != null)
            {
                _HsLoopCount.Dispose();
                _HsLoopCount = null;
            }
            if (_HsMonCount != null)
            {
                _HsMonCount.Dispose();
                _HsMonCount = null;
            }
            if (_HsStartTimeMs != null)
            {
                _HsStartTimeMs.Dispose();
                _HsStartTimeMs = null;
            }
            if (_HsTime != null)
            {
                _HsTime.Dispose();
                _HsTime = null;
            }
            if (_HsVoltage != null)
            {
                _HsVoltage.Dispose();
                _HsVoltage = null;
            }

            // The Pfx2500 is only referenced here, so it is released without being disposed.
            _pfx = null;
            // Reports the disposal to the debugging helper, keyed by this object's hash code.
            MelmeVo.GcDebugger.DisposeMonDataLight(this.GetHashCode());
            GC.SuppressFinalize(this);
        }


        #endregion
    }
}
