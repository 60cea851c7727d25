/*
 * Holds one high-speed sample as a wave point. The constructor copies voltage and current from a
 * MonDataHSLight record, turns its elapsed-time string plus an offset string into seconds and into
 * display text, and keeps the model used later to format voltage and current. Both time strings
 * pass through ToTimeSpanFormat first, which moves hours of 24 or more into days, because
 * TimeSpan.Parse rejects an hour field above 23. HasHighSpeedData always returns true, and Clone
 * is a shallow copy, so copies share the same model object.
 */
using System;
using MelmeVo;
using ResultModel;

namespace BxGraphViewer2.DrawingEngine.WaveData
{
    /// <summary>
    /// 高速Wave用CWaveDataHsクラス。
    /// </summary>
    public class CWaveDataHs : AWaveData
    {
        /// <summary>
        /// 経過時間
        /// </summary>
        protected double _ElapsedTime;
        /// <summary>
        /// 電圧
        /// </summary>
        protected double _Voltage;
        /// <summary>
        /// 電流
        /// </summary>
        protected double _Current;
        /// <summary>
        /// ベース電流
        /// </summary>
        protected double _BaseCurrent;

        /// <summary>
        /// CWaveDataのインスタンスを1件生成する.
        /// </summary>
        public CWaveDataHs() : base() { }

        /// <summary>
        /// CWaveDataのインスタンスを1件生成する.
        /// </summary>
        /// <param name="model">モデル</param>
        /// <param name="name">Wave名</param>
        /// <param name="fileName">ファイルパス</param>
        /// <param name="hs">高速Wave</param>
        /// <param name="offset">経過時間のオフセット</param>
        public CWaveDataHs(Pfx2500 model, string name, string fileName, MonDataHSLight hs, string offset)
            : this()
        {
            // 識別名
            this._Name = name;
            // ファイルパス
            this._FileName = fileName;
            // Pfx機種
            this._Model = model;
            // 経過時間
            TimeSpan spanOffset = TimeSpan.Parse(ToTimeSpanFormat(offset));
            // Example: "25:30:15.500" is rewritten to "1.01:30:15.500", which parses as 1 day 1 h
            // 30 min 15.5 s.
            TimeSpan span = TimeSpan.Parse(ToTimeSpanFormat(hs.sElapsedTime));
            // The offset is added after parsing, so the sum may pass a day without any extra
            // handling; an offset of "0:00:10.000" added to the example above gives 91825.5 s.
            span += spanOffset;
            // TotalMilliseconds * 0.001 converts to seconds; the value passes through float before
            // it is stored in the double field.
            this._ElapsedTime = (float)(span.TotalMilliseconds * 0.001);
            // Hours uses the whole hours of span, days included, so 25 hours is shown as
            // "25:00:00.000".
            this.m_sElapsedTime = string.Format("{0}:{1:00}:{2:00}.{3:000}", (int)span.TotalHours, span.Minutes, span.Seconds, span.Milliseconds);
            // 電圧
            this._Voltage = hs.fVoltage;
            // ベース電流
            this._BaseCurrent = hs.fCurrent;
            // 電流
            this._Current = hs.fCurrent;
        }

        /// <summary>
        /// 複製.
        /// </summary>
        public override object Clone()
        {
            // MemberwiseClone copies field values only, so the clone shares _Model with this
            // instance.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// HsWaveを持つかを取得
        /// </summary>
        public override bool HasHighSpeedData
        {
            get
            {
                // Fixed for this type, whatever data it holds.
                return true;
            }
        }

        /// <summary>
        /// 経過時間[s]を取得。
        /// </summary>
        public override double dElapsedTime
        {
            get
            {
                return this._ElapsedTime;
            }
        }
        /// <summary>
        /// 電圧値[V]を取得/設定。
        /// </summary>
        public override double dVoltage
        {
            get
            {
                return this._Voltage;
            }
            set
            {
                this._Voltage = value;
            }
        }
        /// <summary>
        /// ベース電流値[mA]を取得/設定。
        /// </summary>
        public override double dBaseCurrent
        {
            get
            {
                return this._BaseCurrent;
            }
            set
            {
                this._BaseCurrent = value;
            }
        }
        /// <summary>
        /// 電流値[A]を取得/設定。
        /// </summary>
        public override double dCurrent
        {
            get
            {
                return this._Current;
            }
            set
            {
                this._Current = value;
            }
        }
        /// <summary>
        /// Stays "---" for instances built with the parameterless constructor; only the data
        /// constructor formats it.
        /// </summary>
        protected string m_sElapsedTime = "---";

        /// <summary>
        /// 経過時間[s]文字列を取得。
        /// </summary>
        public override string sElapsedTime
        {
            get
            {
                return this.m_sElapsedTime;
            }
        }
        /// <summary>
        /// 電圧文字列を取得。
        /// </summary>
        public override string sVoltage
        {
            get
            {
                // Formats on every read, passing what the model's GetMonVoltageClone returns to
                // the base ToString together with the stored voltage.
                return ToString(this._Model.GetMonVoltageClone(), this._Voltage);
            }
        }
        /// <summary>
        /// 電流文字列を取得。
        /// </summary>
        public override string sCurrent
        {
            get
            {
                // Uses _Current, not _BaseCurrent; the two start equal but can diverge through
                // their setters.
                return ToString(this._Model.GetMonCurrentClone(), this._Current);
            }
        }

        /// <summary>
        /// Expects the hours before the first ':' followed by the rest of the time, for example
        /// "25:30:15.500", and returns "day.HH" plus that rest. Without a ':', IndexOf gives -1 and
        /// Substring throws, and a non-numeric hours part makes int.Parse throw.
        /// </summary>
        private string ToTimeSpanFormat(string strTime)
        {
            int pos = strTime.IndexOf(':');
            // Keeps the leading ':', so the rest can be appended directly after the two-digit
            // hour.
            string strSec = strTime.Substring(pos);
            int time = int.Parse(strTime.Split(':')[0]);
            // Integer division splits off whole days: 25 gives day 1 with 1 hour remaining, while
            // 23 gives day 0 and stays 23.
            int day = time / 24;
            time -= day * 24;
            // D2 pads the hour, so 3 hours with 0 days becomes "0.03" followed by the rest.
            string format = string.Format("{0}.{1:D2}{2}", day, time, strSec);
            return format;
        }
    }
}
