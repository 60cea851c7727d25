/*
 * Holds one high-speed monitoring sample, made of an elapsed time in milliseconds, a voltage and a
 * current, and exposes it through IMonData. BinaryDeSerialze reads the sample from the front of a
 * byte array and BinarySeriailze writes it back, both with BitConverter in the machine's byte
 * order. sHsTime formats the millisecond count as h:mm:ss.fff and parses that form back. The
 * IMonData ElapsedTime, Voltage and Current getters return these string forms, while every other
 * IMonData getter and the CompareTo and GetObjectData methods throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MelmeVo;

namespace ResultModel
{
    public class MonDataHsBlock : IMonData, IComparable<IMonData>, System.Runtime.Serialization.ISerializable, IDisposable
    {
        // Interface IMonData の実装

        #region メンバ

        private int _hsbtime;
        /// <summary>
        /// The time kind is kept only in memory; neither BinaryDeSerialze nor BinarySeriailze reads
        /// or writes it.
        /// </summary>
        private int _hsbtimdkind;
        private float _hsbvolt;
        private float _hsbcurr;

        #endregion

        #region コンストラクタ

        public MonDataHsBlock()
        {

        }

        #endregion


        #region インターフェース 固有

        /// <summary>
        /// Reads bytes 0 to 3 as the time in milliseconds, 4 to 7 as voltage and 8 to 11 as
        /// current. An array shorter than 12 bytes makes BitConverter throw, bytes after 11 are
        /// ignored, and iHsTimeKind is left unchanged.
        /// </summary>
        public void BinaryDeSerialze(byte[] array)
        {

            int indx=0;

            _hsbtime = BitConverter.ToInt32(array, indx);
            indx += sizeof(Int32);

            _hsbvolt = BitConverter.ToSingle(array, indx);
            indx += sizeof(Single);

            _hsbcurr = BitConverter.ToSingle(array, indx);
            indx += sizeof(Single);
        }

        public byte[] BinarySeriailze()
        {
            // The buffer is 20 bytes but only 12 are written, so bytes 12 to 19 stay zero; a round
            // trip restores time, voltage and current but not iHsTimeKind.
            byte[] array = new byte[20];

            byte[] buf; 
            int indx = 0;
 
            // Each field is copied at the running offset and the offset then grows by that field's
            // size, so this order must match the read order in BinaryDeSerialze.
            buf = BitConverter.GetBytes(_hsbtime);
            buf.CopyTo(array, indx);
            indx += sizeof(Int32);
            
            buf = BitConverter.GetBytes(_hsbvolt);
            buf.CopyTo(array, indx);
            indx += sizeof(Single);            
            
            buf = BitConverter.GetBytes(_hsbcurr);
            buf.CopyTo(array, indx);
            indx += sizeof(Single);
            
            return array;
        }	
        #endregion

        #region プロパティ

        /// <summary>
        /// iHsElapsedTime is the raw millisecond count that sHsTime formats and parses and that
        /// comes first in the binary form.
        /// </summary>
        public int iHsElapsedTime
        {
            get { return _hsbtime; }
            set { _hsbtime = value; }
        }
        public int iHsTimeKind
        {
            get { return _hsbtimdkind; }
            set { _hsbtimdkind = value; }
        } 
        /// <summary>
        /// dHsVoltage and dHsCurrent are the numeric values behind sHsVolt and sHsCurr and the two
        /// floats of the binary form.
        /// </summary>
        public float dHsVoltage
        {
            get { return this._hsbvolt ; }
            set { this._hsbvolt = value; }
        }

        public float dHsCurrent
        {
            get { return this._hsbcurr; }
            set { this._hsbcurr = value; }
        }

        public string sHsTime
        {
            get 
            {
                // 0x36EE80 is 3,600,000, the milliseconds in an hour, which matches the setter's
                // 60 * 60 * 1000; millisec keeps the part below an hour and sec the part below a
                // minute, both still in milliseconds.
                int millisec = this._hsbtime % 0x36EE80;
                int sec = millisec % 60000;
                // Example: 3723456 ms leaves 123456 below the hour and 3456 below the minute,
                // giving 1:02:03.456. Hours are not padded, minutes and seconds take two digits
                // and milliseconds three.
                return ((int)(this._hsbtime / 0x36ee80)).ToString() + ":" 
                    + (millisec / 60000).ToString("00") + ":" 
                    + (sec / 1000).ToString("00") + "." 
                    + (sec % 1000).ToString("000"); 
            }
            set
            {
                string work = value;
                // The value must contain at least two colons, because with fewer parts indexing
                // buff[1] or buff[2] throws IndexOutOfRangeException; parts after the third are
                // ignored.
                string[] buff = work.Split(':');
                // Empty parts count as zero, so ":5:" means five minutes, or 300000 ms.
                if (string.IsNullOrEmpty(buff[0]))
                { buff[0] = "0"; }
                if (string.IsNullOrEmpty(buff[1]))
                { buff[1] = "0"; }
                if (string.IsNullOrEmpty(buff[2]))
                { buff[2] = "0"; }
                
                // Seconds may carry a fraction; double.Parse and int.Parse use the current
                // culture, so the decimal separator comes from that culture.
                double sec = double.Parse(buff[2]);
                

                // Example: "0:01:30.5" gives 0 + 60000 + 30500 = 90500 ms, and the cast to int
                // drops any fraction of a millisecond. The getter writes a literal point before
                // the milliseconds, so its output parses back to the same count only where the
                // current culture's decimal separator is a point.
                this._hsbtime = (int.Parse(buff[0]) * 60 * 60 * 1000) + (int.Parse(buff[1]) * 60 * 1000) + (int)(sec * 1000);
            }
        }

        public string sHsVolt
        {
            get
            {
                string work;

                // The voltage and current strings come from float.ToString with the current
                // culture and no fixed format.
                work = this._hsbvolt.ToString();
                return work;
            }
        }

        public string sHsCurr
        {
            get
            {
                string work;
                work = this._hsbcurr.ToString();
                return work;
            }
        }
        #endregion

        #region IMonData メンバ


        /// <summary>
        /// Current polarity is not stored for this record type, so the call returns without effect
        /// while the CurrPol property throws.
        /// </summary>
        public void SetCurrPol(bool pol)
        {
            return;
        }

        /// <summary>
        /// The finalizer and Dispose share one path: Dispose only calls GC.SuppressFinalize, so
        /// nothing is released and a disposed object skips finalization.
        /// </summary>
        ~MonDataHsBlock()
        {
            Dispose();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }


        public bool Graph
        {
            get
            {
                // From here on, IMonData members throw NotImplementedException. The exceptions are
                // SetCurrPol above and the ElapsedTime, Voltage and Current getters below, which
                // forward to the string properties.
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool Special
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

        public string State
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

        public string Operation
        {
            get { throw new NotImplementedException(); }
        }

        public string Ah
        {
            get { throw new NotImplementedException(); }
        }

        public string Wh
        {
            get { throw new NotImplementedException(); }
        }

        public string Soc
        {
            get { throw new NotImplementedException(); }
        }

        public string SocBMS
        {
            get { throw new NotImplementedException(); }
        }

        public string ElapsedTime
        {
            // Returns the h:mm:ss.fff text from sHsTime, not a millisecond count; KiElapsedTime
            // and fElapsedTime throw instead.
            get { return sHsTime; }
        }

        public string Voltage
        {
            // Voltage and Current return text, while fVoltage, fCurrent, KiVoltage and KiCurrent
            // throw, so numeric values must be read through dHsVoltage and dHsCurrent.
            get { return sHsVolt; }
        }

        public string Current
        {
            get { return sHsCurr; }
        }

        public string Temperature
        {
            get { throw new NotImplementedException(); }
        }

        public string OpMaxTemp
        {
            get { throw new NotImplementedException(); }
        }

        public string OpMinTemp
        {
            get { throw new NotImplementedException(); }
        }

        public System.Drawing.Bitmap SocImage
        {
            get { throw new NotImplementedException(); }
        }

        public bool Almflag
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiMonCount
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiHsMonflag
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiPatternRepeatNum
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiHsMon3flag
        {
            get { throw new NotImplementedException(); }
        }

        public MonStataus MonStataus
        {
            get { throw new NotImplementedException(); }
        }

        public MonStataus2 MonStataus2
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiMonStataus
        {
            get { throw new NotImplementedException(); }
        }

        public MonOperation MonOperation
        {
            get { throw new NotImplementedException(); }
        }

        public MonTemperature MonTemperature
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiAh
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiWh
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiSoc
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiSocBMS
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiElapsedTime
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

        public IKiValue KiVoltage
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiCurrent
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiTemperature
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiOpMaxTemp
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiOpMinTemp
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// SetElapsedTime throws, so the time has to be set through iHsElapsedTime or sHsTime.
        /// </summary>
        public void SetElapsedTime(int t)
        {
            throw new NotImplementedException();
        }

        public float fAh
        {
            get { throw new NotImplementedException(); }
        }

        public float fWh
        {
            get { throw new NotImplementedException(); }
        }

        public float fCurrent
        {
            get { throw new NotImplementedException(); }
        }

        public float fElapsedTime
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

        public float fPower
        {
            get { throw new NotImplementedException(); }
        }

        public float fTemperature
        {
            get { throw new NotImplementedException(); }
        }

        public float fVoltage
        {
            get { throw new NotImplementedException(); }
        }

        public float fSoc
        {
            get { throw new NotImplementedException(); }
        }

        public float fSocBMS
        {
            get { throw new NotImplementedException(); }
        }

        public float fChamberTemperature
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

        public bool IOErr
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
        /// Neither SetMonData overload fills this object; byte data has to go through
        /// BinaryDeSerialze.
        /// </summary>
        public void SetMonData(byte[] byte_mondata)
        {
            throw new NotImplementedException();
        }

        public void SetMonData(IMonData m)
        {
            throw new NotImplementedException();
        }

        public IMonData GetMonData(int n)
        {
            throw new NotImplementedException();
        }

        public int Command
        {
            get { throw new NotImplementedException(); }
        }

        public bool CurrPol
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

        public string ChamberTemp
        {
            get { throw new NotImplementedException(); }
        }

        public string OpMaxVolt
        {
            get { throw new NotImplementedException(); }
        }

        public string OpMaxVoltTerm
        {
            get { throw new NotImplementedException(); }
        }

        public string OpMinVolt
        {
            get { throw new NotImplementedException(); }
        }

        public string OpMinVoltTerm
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiOpMaxVolt
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiOpMinVolt
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMaxVoltage
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMinVoltage
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMaxVoltagePFXSlotNo
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMaxVoltageSLNo
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMaxVoltageSLSlotNo
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMaxVoltageTermNo
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMinVoltagePFXSlotNo
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMinVoltageSLNo
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMinVoltageSLSlotNo
        {
            get { throw new NotImplementedException(); }
        }

        public IKiValue KiGroupMinVoltageTermNo
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// IMonClone throws. A copy can be made by passing BinarySeriailze output to
        /// BinaryDeSerialze on a new instance, which leaves iHsTimeKind at zero.
        /// </summary>
        public IMonData IMonClone()
        {
            throw new NotImplementedException();
        }

        public bool IsRest
        {
            get { throw new NotImplementedException(); }
        }

        public float fOpMaxVolt
        {
            get { throw new NotImplementedException(); }
        }

        public float fOpMinVolt
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// CompareTo throws, so sorting that relies on the IComparable&lt;IMonData&gt; order of
        /// these objects fails.
        /// </summary>
        public int CompareTo(IMonData other)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// GetObjectData throws, so formatters that go through ISerializable cannot serialize this
        /// type.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            throw new NotImplementedException();
        }

        public IKiValue KiPower
        {
            get { throw new NotImplementedException(); }
        }
        
        #endregion
}
}
