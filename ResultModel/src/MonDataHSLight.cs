/*
 * Holds one block of high-speed luminous-flux monitor data: an elapsed time in milliseconds, a
 * voltage and a current. The values can be read as numbers or as formatted text. The class
 * converts to and from a fixed 12-byte binary record with BinarySeriailze and BinaryDeSerialze. It
 * also supports .NET ISerializable through GetObjectData and the matching constructor, which use
 * the keys "etime", "volt" and "curr".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace ResultModel
{
    /// <summary>
    /// 光束度回収用 モニタデータ
    /// </summary>
    [Serializable()]
    public class MonDataHSLight : IDisposable, ISerializable
    {
        #region 変数
        /// <summary>
        /// Elapsed time in whole milliseconds; fElapsedTime and sElapsedTime both derive their
        /// values from this field.
        /// </summary>
        private int    _etime;
        private int    _timdkind;
        private float  _volt;
        private float  _curr;

        private float _Resolution = 0.001f;
        #endregion

        #region デシリアライズ
        /// <summary>
        /// Restores only the three values that GetObjectData writes, so the time kind and
        /// Resolution keep their field defaults after deserialization.
        /// </summary>
        public MonDataHSLight(SerializationInfo info, StreamingContext context)
        {
            _etime = (int)info.GetValue("etime", typeof(int));
            _volt = (float)info.GetValue("volt", typeof(float)); 
            _curr = (float)info.GetValue("curr", typeof(float)); 
        }
        #endregion

        #region コンストラクタ
        public MonDataHSLight()
        {
        }
        #endregion

        public float Resolution
        {
            get { return this._Resolution; }
            set { this._Resolution = value; }
        }

        #region プロパティ
        public float fElapsedTime
        {
            // Converts the stored milliseconds to seconds; for example, 1500 gives 1.5.
            get { return _etime * 0.001f; }
            set { _etime = (int)value; }
        }
        public float fVoltage
        {
            get { return _volt; }
            set { _volt = value; }
        }
        public float fCurrent
        {
            get { return _curr; }
            set { _curr = value; }
        }

        public int iTimeKind
        {
            get { return this._timdkind; }
            set { this._timdkind = value; }
        }

        public string sElapsedTime
        {
            get{
                // Worked example for 3723456 ms: the hours are 3723456/3600000 = 1 and the
                // remainder is 123456; the minutes are 123456/60000 = 2 and the remainder is 3456;
                // the seconds are 3456/1000 = 3 and the milliseconds are 456, giving
                // "1:02:03.456".
                int thousand_huns = this._etime % 3600000;
                int thousand_tens = thousand_huns % 60000;
                string tmp;
                tmp = (this._etime / 3600000).ToString() + ":" + (thousand_huns / 60000).ToString("00") + ":" + (thousand_tens / 1000).ToString("00") + "." + (thousand_tens % 1000).ToString("000");
                return tmp;
            }
            set
            {
                string val = value;
                // The input must contain at least two ':' separators, or indexing val2[2] throws.
                // An empty hour, minute or second part is treated as 0.
                string[] val2 = val.Split(':');
                if (string.IsNullOrEmpty(val2[0]))
                {
                    val2[0] = "0";
                }
                if (string.IsNullOrEmpty(val2[1]))
                {
                    val2[1] = "0";
                }
                if (string.IsNullOrEmpty(val2[2]))
                {
                    val2[2] = "0";
                }

                double val_8 = double.Parse(val2[2]);
                // The seconds part may carry a fraction, and any fraction below a millisecond is
                // truncated; for example, "1:02:03.456" gives 3600000 + 120000 + 3456.
                _etime = int.Parse(val2[0]) * 3600000 + int.Parse(val2[1]) * 60000 + (int)(val_8 * 1000);
            }
        }

        public string sVoltage
        {
            // Always shows four decimals; for example, 1.5f gives "1.5000" (the decimal separator
            // follows the current culture).
            get { return _volt.ToString("0.0000"); }
        }
        public string sCurrent
        {
            get { return _curr.ToString("0.0000"); }
        }
        #endregion

        #region serialized
        /// <summary>
        /// デシリアライズ
        /// </summary>
        /// <param name="array">バイナリデータ</param>
        public void BinaryDeSerialze(byte[] array)
        {
            // The record layout is: bytes 0-3 hold the time as an Int32, bytes 4-7 the voltage as
            // a Single, and bytes 8-11 the current as a Single, all in BitConverter's machine byte
            // order. The array must hold at least 12 bytes from offset 0.
            int pos = 0;
            
            _etime = BitConverter.ToInt32(array, pos);
            pos += 4;
            _volt = BitConverter.ToSingle(array, pos);
            pos += 4;
            _curr = BitConverter.ToSingle(array, pos);
            pos += 4;
        }

        /// <summary>
        /// シリアライズ
        /// </summary>
        /// <returns>バイナリデータ</returns>
        public byte[] BinarySeriailze()
        {
            // Produces the same 12-byte layout that BinaryDeSerialze reads, so the two methods
            // round-trip all three values.
            byte[] array = new byte[12];
            byte[] byteArray;
            int pos = 0;

            byteArray = BitConverter.GetBytes(_etime);
            byteArray.CopyTo(array, pos);
            pos += 4;
            byteArray = BitConverter.GetBytes(_volt);
            byteArray.CopyTo(array, pos);
            pos += 4;
            byteArray = BitConverter.GetBytes(_curr);
            byteArray.CopyTo(array, pos);
            pos += 4;
            return array;
        }

        #endregion        

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MonDataHSLight()
        {
            // Finalization only calls Dispose, which suppresses any further finalization.
            Dispose();
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        public void Dispose()
        {
            // There are no resources to release, so disposing only removes the object from the
            // finalizer queue.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// シリアライズ
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        public void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // These key names must match the ones read in the deserialization constructor.
            info.AddValue("etime", _etime, typeof(int));
            info.AddValue("volt", _volt, typeof(float));
            info.AddValue("curr", _curr, typeof(float));

        }
    }
}
