/*
 * Decodes a 32-bit monitor status word into alarm flags, status flags and a state code, and turns
 * them into a display string. setData is the entry point: if bit 31 is set it treats the word as
 * an alarm, sets one flag per bit and keeps the whole word in iValue; otherwise it sets the status
 * flags and keeps only the low byte as the state code. Text then picks the first set alarm flag in
 * a fixed priority order, or looks the state code up in the msg table. The binary methods write
 * the value through static counters shared in AbstractValue and read four bytes back through
 * setData.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using MelmeVo;
using System.Diagnostics;

using log4net;


namespace ResultModel
{
#region MonStataus

    [Serializable]
	public class MonStataus2 : AbstractValue
	{
        string _sts;
        /// <summary>
        /// Alarm flags are set by setData's alarm branch and cleared by resetAlm; _Chamber and
        /// _FileErr are touched by neither reset and change only through their setters or Clone.
        /// </summary>
        bool _Alm;
        bool _ETC;
        bool _SLComm;
        bool _INIT;
        bool _SHOCKDET;
        bool _EXTALM;
        bool _UNBLANCE;
        bool _OP_SLOT3;
        bool _OP_SLOT2;
        bool _OP_SLOT1;
        bool _PS_POW_ALM;
        bool _PS_ALM;
        bool _PLZ_ALM;
        bool _OHP;
        bool _PS_B;
        bool _CD_B;
        bool _H_OCP;
        bool _H_UVP;
        bool _H_OVP;
        bool _LowRange;
        bool _AcOff;
        bool _Comm;
        bool _OAH;
        bool _OTP;
        bool _S_OCP;
        bool _S_UVP;
        bool _S_OVP;
        bool _Conn;
        bool _Chamber;
        bool _FileErr;
        bool _OFCF;
        bool _OFWF;
        bool _Graph;
        bool _Err;
        bool _REGENE;

        /// <summary>
        /// State names indexed by the low byte of iValue; empty entries are codes without a name,
        /// and codes from 61 to 255 fall outside the table.
        /// </summary>
        string[] msg;
        /// <summary>
        /// Text reads msg, so both constructors call this first; the table has 61 entries, indices
        /// 0 to 60.
        /// </summary>
        void SubConstractor()
        {

            msg = new string[61];
            msg[0] = "Idle";
            msg[1] = "Idle";
            msg[2] = "Idle(DUT Connenction Warning)";
            msg[3] = "Idle(Protection Warning)";
            msg[4] = "H Protection";
            msg[5] = "Idle(Ext Alarm Warning)";  
            msg[6] = "Idle(Shock Detect Warning)";
            msg[7] = "";
            msg[8] = "";
            msg[9] = "";
            msg[10] = "Charge";
            msg[11] = "Charge Rest";
            msg[12] = "Charge Sync";
            msg[13] = "Charge End";
            msg[14] = "Discharge";
            msg[15] = "Discharge Rest";
            msg[16] = "Discharge Sync";
            msg[17] = "Discharge End";
            msg[18] = "Pause";
            msg[19] = "Sync";
            msg[20] = "";
            msg[21] = "";
            msg[22] = "";
            msg[23] = "";
            msg[24] = "";
            msg[25] = "";
            msg[26] = "";
            msg[27] = "";
            msg[28] = "";
            msg[29] = "Receiving Data";

            msg[30] = "Pattern";
            msg[31] = "Pattern Rest";
            msg[32] = "Pattern Sync";
            msg[33] = "Pattern End";
            msg[34] = "I-V";
            msg[35] = "I-V Rest";
            msg[36] = "I-V Sync";
            msg[37] = "I-V End";
            msg[38] = "PAUSE";
            msg[39] = "PAUSE Rest";
            msg[40] = "PAUSE Sync";
            msg[41] = "PAUSE End";
            msg[42] = "Sync";
            msg[43] = "";
            msg[44] = "";
            msg[45] = "";
            msg[46] = "";
            msg[47] = "";
            msg[48] = "";
            msg[49] = "";
            msg[50] = "";

            msg[51] = "Idle(OHP Warning)";
            msg[52] = "Idle(PS PowerOff Status Warning)";
            msg[53] = "Idle(PS Alarm Status Warning)";
            msg[54] = "Idle(PLZ Alarm Status Warning)";
            msg[55] = "Idle(HOVP Warning)";
            msg[56] = "Idle(HUVP Warning)";
            msg[57] = "Idle(HOCP Warning)";
            msg[58] = "Idle(OP_SLOT1 Warning)";
            msg[59] = "Idle(OP_SLOT2 Warning)";
            msg[60] = "Idle(OP_SLOT3 Warning)";

        }

		/// <summary>
		/// resetAlm and resetStat leave every decoded flag false and iValue 0, so a new instance
		/// reads as state 0, Idle.
		/// </summary>
		public MonStataus2()
		{
            SubConstractor();
			resetAlm();
			resetStat();
            SetDataType(MelmeVo.DataType.TYPE_INT);
            ByteSize = 4;
            BitSize = 32;
            BitOffset = 0;
			Caption = "MonStataus";
			_iMax = Int32.MaxValue;
			// Alarm words kept in iValue have bit 31 set and are negative, so the limits span the
			// whole int range.
			_iMin = Int32.MinValue;
		}
        /// <summary>
        /// Clone calls this; it stores each flag passed in and takes StandardState as iValue
        /// unchanged, whether it is a full alarm word or a low-byte state code.
        /// </summary>
        public MonStataus2(bool Alm, bool ETC, bool SHOCKDET, bool EXTALM, bool UNBLANCE, bool OP_SLOT3, bool OP_SLOT2, bool OP_SLOT1, bool PS_POW_ALM, bool PS_ALM, bool PLZ_ALM, bool OHP, bool PS_B, bool CD_B, bool H_OCP, bool H_UVP, bool H_OVP, bool LowRange, bool AcOff, bool Comm, bool OAH, bool OTP, bool S_OCP, bool S_UVP, bool S_OVP, bool Conn, bool OFCF, bool OFWF, bool Graph, bool Err,bool REGENE, int StandardState)
		{
            SubConstractor();
            _Alm = Alm;
            _ETC = ETC;
			_SLComm = SLComm;
			_INIT = INIT;
			_SHOCKDET = SHOCKDET;
			_EXTALM = EXTALM;
			_UNBLANCE = UNBLANCE;
			_OP_SLOT3 = OP_SLOT3;
			_OP_SLOT2 = OP_SLOT2;
			_OP_SLOT1 = OP_SLOT1;
			_PS_POW_ALM = PS_POW_ALM;
			_PS_ALM = PS_ALM;
			_PLZ_ALM = PLZ_ALM;
			_OHP = OHP;
			_PS_B = PS_B;
			_CD_B = CD_B;
			_H_OCP = H_OCP;
			_H_UVP = H_UVP;
			_H_OVP = H_OVP;
			_LowRange = LowRange;
			_AcOff = AcOff;
			_Comm = Comm;
			_OAH = OAH;
			_OTP = OTP;
			_S_OCP = S_OCP;
			_S_UVP = S_UVP;
			_S_OVP = S_OVP;
			_Conn = Conn;
			_OFCF = OFCF;
			_OFWF = OFWF;
			_Graph = Graph;
			_Err = Err;
			_REGENE = REGENE;
			iValue = StandardState;
            SetDataType(MelmeVo.DataType.TYPE_INT);
            ByteSize = 4;
            BitSize = 32;
            BitOffset = 0;
			Caption = "MonStataus";
			_iMax = Int32.MaxValue;
			_iMin = Int32.MinValue;
		}


		/// <summary>
		/// Clears the flags decoded from an alarm word, including _LowRange, but leaves _Chamber,
		/// _FileErr, the status flags and iValue as they are.
		/// </summary>
		private void resetAlm()
		{
            _Alm = false;
			_ETC = false;
			_SLComm = false;
			_INIT = false;
			_SHOCKDET = false;
			_EXTALM = false;
			_UNBLANCE = false;
			_OP_SLOT3 = false;
			_OP_SLOT2 = false;
			_OP_SLOT1 = false;
			_PS_POW_ALM = false;
			_PS_ALM = false;
			_PLZ_ALM = false;
			_OHP = false;
			_PS_B = false;
			_CD_B = false;
			_H_OCP = false;
			_H_UVP = false;
			_H_OVP = false;
			_LowRange = false;
			_AcOff = false;
			_Comm = false;
			_OAH = false;
			_OTP = false;
			_S_OCP = false;
			_S_UVP = false;
			_S_OVP = false;
			_Conn = false;
		}

		/// <summary>
		/// Clears the flags decoded from a non-alarm word and sets iValue to 0; _LowRange is left
		/// alone here, because setData's resetAlm call clears it.
		/// </summary>
		private void resetStat()
		{
			_OFCF = false;
			_OFWF = false;
			_Graph = false;
			_Err = false;
			_REGENE = false;
			iValue = 0;
		}

		public bool Alm
		{
			get { return _Alm; }
		}
		public bool IsIdelOrStanby
		{
			get
			{
                // True only for state codes 0 and 1; after an alarm word iValue has bit 31 set and
                // is negative, so this is false.
                return ((iValue == 0) || (iValue == 1));
            }		
        }

        public bool IsIdelOrStanbyOrEnd
        {
            get
            {
                // Adds codes 13, 17, 33, 37 and 41, which index the Charge End, Discharge End,
                // Pattern End, I-V End and PAUSE End entries of msg.
                return ((iValue == 0) || (iValue == 1)  || (iValue == 13) || (iValue == 17) || (iValue == 33) || (iValue == 37) || (iValue == 41));
            }
        }

        public bool ETC
        {
            get { return _ETC; }
        }

		public bool SLComm
		{
			get	{ return _SLComm; }
		}
		public bool INIT
		{
			get	{ return _INIT;	}
		}
		public bool SHOCKDET
		{
			get { return _SHOCKDET; }
		}
		public bool EXTALM
		{
            get { return _EXTALM; }
		}
		public bool UNBLANCE
		{
            get { return _UNBLANCE; }
		}
		public bool OP_SLOT3
		{
            get { return _OP_SLOT3; }
		}
		public bool OP_SLOT2
		{
            get { return _OP_SLOT2; }
		}
		public bool OP_SLOT1
		{
            get { return _OP_SLOT1; }
		}
		public bool PS_POW_ALM
		{
            get { return _PS_POW_ALM; }
		}
		public bool PS_ALM
		{
            get { return _PS_ALM; }
		}
		public bool PLZ_ALM
		{
            get { return _PLZ_ALM; }
		}
		public bool OHP
		{
            get { return _OHP; }
		}
		public bool PS_B
		{
            get { return _PS_B; }
		}
		public bool CD_B
		{
            get { return _CD_B; }
		}
		public bool H_OCP
		{
            get { return _H_OCP; }
		}
		public bool H_UVP
		{
            get { return _H_UVP; }
		}
		public bool H_OVP
		{
            get { return _H_OVP; }
		}
		public bool LowRange
		{
            get { return _LowRange; }
		}
		public bool AcOff
		{
            get { return _AcOff; }
		}
		public bool Comm
		{
            get { return _Comm; }
		}
		public bool OAH
		{
            get { return _OAH; }
		}
		public bool OTP
		{
            get { return _OTP; }
		}
		public bool S_OCP
		{
            get { return _S_OCP; }
		}
		public bool S_UVP
		{
            get { return _S_UVP; }
		}
		public bool S_OVP
		{
            get { return _S_OVP; }
		}
		public bool Conn
		{
            get { return _Conn; }
		}
        public bool Chamber
        {
            get { return _Chamber; }
            // Alm is recomputed from this flag, FileErr and bit 31 of the current iValue. After
            // setData has handled an alarm word, iValue holds the whole word, so bit 31 is still
            // set.
            set { _Chamber = value; _Alm = (_Chamber || _FileErr || ((iValue & 0x80000000) != 0)); }
        }
        public bool FileErr
        {
            get { return _FileErr; }
            // Same recomputation as Chamber; the next setData with a word lacking bit 31 sets _Alm
            // false again through resetAlm even while this flag stays true.
            set { _FileErr = value; _Alm = (_FileErr || _Chamber || ((iValue & 0x80000000) != 0)); }
        }
        public bool OFCF
        {
            get { return _OFCF; }
        }
        public bool OFWF
        {
            get { return _OFWF; }
        }
		public bool Graph
		{
			get	{ return _Graph; }
            // Setting forces bit 12 into iValue; clearing masks with 0x7FFFEFFF, which also clears
            // bit 31, so a later Chamber or FileErr assignment no longer counts the alarm bit.
            set { _Graph = value; if (value) { iValue |= 0x00001000; } else { iValue &= 0x7FFFEFFF; } }
		}
		public bool Err
        {
            get { return _Err; }
		}
		public bool REGENE
		{
			get	{ return _REGENE; }
		}
		/// <summary>
		/// Reads and writes iValue directly; assigning decodes no flags, so setData must be called
		/// when the flags have to follow the value.
		/// </summary>
		public int StandardState
		{
			get { return iValue; }
            set
            {
                iValue = value;
            }
		}

        /// <summary>
        /// Same direct access to iValue as StandardState, with no decoding.
        /// </summary>
        public int iVlue
        {
            get { return iValue; }
            set { iValue = value; }
        }

		public override string Text
		{
			get
			{
				// With an alarm, the first set flag in this order wins; _H_OCP and _LowRange are
				// not checked, so a word with only those bits, or only bit 31, ends at UnknownErr.
				// Example: 0x80000041 sets _Comm and _Conn and returns Alm:Comm.
				if (_Alm == true)
				{
					if (_SLComm == true)
					{
						return "Alm:SLComm";
					}
					else  if (_INIT == true)
					{
						return "Alm:Init";
					}
					else  if (_SHOCKDET == true)
					{
						return "Alm:SHOCKDET";
					}
					else  if (_EXTALM == true)
					{
						return "Alm:EXTALM";
					}
					else  if (_UNBLANCE == true)
					{
						return "Alm:UNBLANCE";
					}
					else  if (_OP_SLOT3 == true)
					{
						return "Alm:OP_SLOT3";
					}
					else  if (_OP_SLOT2 == true)
					{
						return "Alm:OP_SLOT2";
					}
					else  if (_OP_SLOT1 == true)
					{
						return "Alm:OP_SLOT1";
					}
					else  if (_PS_POW_ALM == true)
					{
						return "Alm:PS_POW";
					}
					else  if (_PS_ALM == true)
					{
						return "Alm:PS";
					}
					else  if (_PLZ_ALM == true)
					{
						return "Alm:PLZ";
					}
					else  if (_OHP == true)
					{
						return "Alm:OHP";
					}
					else  if (_PS_B == true)
					{
						return "Alm:PS_B";
					}
					else  if (_CD_B == true)
					{
						return "Alm:CD_B";
					}
					else  if (_ETC == true)
					{
						return "Alm:ETC";
					}
					else  if (_H_UVP == true)
					{
						return "Alm:HUVP";
					}
					else  if (_H_OVP == true)
					{
						return "Alm:HOVP";
					}
                    else if (_AcOff == true)
                         {
                        return "Alm:AcOff";
                    }
                    else if (_Comm == true)
                    {
                        return "Alm:Comm";
                    }
                    else if (_OAH == true)
                    {
                        return "Alm:OAH";
                    }
                    else if (_OTP == true)
                    {
                        return "Alm:OTP";
                    }
                    else if (_S_OCP == true)
                    {
                        return "Alm:SOCP";
                    }
                    else if (_S_UVP == true)
                    {
                        return "Alm:SUVP";
                    }
                    else if (_S_OVP == true)
                    {
                        return "Alm:SOVP";
                    }
                    else if (_Conn == true)
                    {
                        return "Alm:Conn";
                    }
                    else if (_Chamber == true)
                    {
                        return "Alm:Chamber";
                    }
                    else if (_FileErr == true)
                    {
                        return "Alm:FileErr";
                    }
            	}
				else
				{
					// Example: setData(0x0000100A) sets _Graph and leaves iValue 0x0A, so this
					// returns msg[10], Charge.
					int nStat = iValue & 0xff;
					if (nStat < msg.Length)
					{
						return msg[nStat];
					}
					else
					{
						// A state code beyond the table is traced with the raw value in decimal
						// and hex before UnknownErr is returned.
						Trace.WriteLine(string.Format("{0} [ALARM]         iValue={1}[0x{1:X8}]", DateTime.Now.ToString("[yyyy-MM-dd] (HH:mm:ss.fff)"), iValue));
                    }
                }
				return "UnknownErr";
			}

			set
			{
				_sts = value;
			}
		}
		
		/// <summary>
		/// Decodes a raw word; resetAlm runs first, so no alarm flag from the previous word
		/// survives.
		/// </summary>
		public void setData(int data)
		{
			resetAlm();
			// Bit 31 selects the branch; the alarm branch does not call resetStat, so _OFCF,
			// _OFWF, _Graph, _Err and _REGENE keep their previous values.
			if ((data & 0x80000000) != 0)
			{
				// alarm
				_Alm = true;
				// The whole word is kept, so iValue is negative and Text never indexes msg with it
				// while _Alm is true.
				iValue = data;
				if ((data &0x10000000)!=0)	_SLComm=true;
				if ((data &0x08000000)!=0)	_INIT=true;
				if ((data &0x02000000)!=0)	_SHOCKDET=true;
				if ((data &0x01000000)!=0)	_EXTALM=true;
				if ((data &0x00800000)!=0)	_UNBLANCE=true;
				if ((data &0x00400000)!=0)	_OP_SLOT3=true;
				if ((data &0x00200000)!=0)	_OP_SLOT2=true;
				if ((data &0x00100000)!=0)	_OP_SLOT1=true;
				if ((data &0x00080000)!=0)	_PS_POW_ALM=true;
				if ((data &0x00040000)!=0)	_PS_ALM=true;
				if ((data &0x00020000)!=0)	_PLZ_ALM=true;
				if ((data &0x00010000)!=0)	_H_OCP=true;
				if ((data &0x00004000)!=0)	_OHP=true;
				if ((data &0x00002000)!=0)	_PS_B=true;
				if ((data &0x00001000)!=0)	_CD_B=true;
				if ((data &0x00000800)!=0)	_ETC=true;
				if ((data &0x00000400)!=0)	_H_UVP=true;
				if ((data &0x00000200)!=0)	_H_OVP=true;
				if ((data &0x00000100)!=0)	_LowRange=true;
				if ((data &0x00000080)!=0)	_AcOff=true;
				if ((data &0x00000040)!=0)	_Comm=true;
				if ((data &0x00000020)!=0)	_OAH=true;
				if ((data &0x00000010)!=0)	_OTP=true;
				if ((data &0x00000008)!=0)	_S_OCP=true;
				if ((data &0x00000004)!=0)	_S_UVP=true;
				if ((data &0x00000002)!=0)	_S_OVP=true;
				if ((data &0x00000001)!=0)	_Conn=true;
			}
			else
			{
				resetStat();
				if ((data &0x00004000)!=0) _OFCF = true;
				if ((data &0x00002000)!=0) _OFWF = true;
				if ((data &0x00001000)!=0) _Graph = true;
				if ((data &0x00000800)!=0) _Err = true;
				if ((data &0x00000200)!=0) _REGENE = true;
				if ((data &0x00000100)!=0) _LowRange = true;
				// Only the low byte survives, so the flag bits just decoded are dropped from
				// iValue; e.g. 0x00004111 gives _OFCF and _LowRange true and iValue 0x11, which is
				// 17, Discharge End.
				iValue = data & 0xff;

			}

			// The base class is handed the raw data, not the possibly masked iValue.
			SetValue(ActionMode.ACQUISITION, data);
		}

		public override IKiValue Clone()
		{
            // The constructor receives every flag it takes; _SLComm, _INIT, _Chamber and _FileErr
            // are then copied field by field.
            MonStataus2 copy = new MonStataus2(_Alm, _ETC, this._SHOCKDET, _EXTALM, _UNBLANCE, _OP_SLOT3, _OP_SLOT2, _OP_SLOT1, _PS_POW_ALM, _PS_ALM, _PLZ_ALM, _OHP, _PS_B, _CD_B, _H_OCP, _H_UVP, _H_OVP, _LowRange, _AcOff, _Comm, _OAH, _OTP, _S_OCP, _S_UVP, _S_OVP, _Conn, _OFCF, _OFWF, _Graph, _Err, _REGENE, iValue);
            copy._SLComm = _SLComm;
            copy._INIT = _INIT;
            copy._Chamber = _Chamber;
            copy._FileErr = _FileErr;
            return copy;
		}

		public override int ToInt32()
		{
			return iValue;
		}

		public override MelmeVo.ActionStatus DoAction(MelmeVo.ActionMode mode)
		{
			// Re-decodes the stored iValue. After a non-alarm word that is only the state code, so
			// the status flags come out cleared; after an alarm word the same alarm flags are
			// rebuilt.
			setData(iValue);
            return ActionStatus.ACTST_OK;
		}

        /// <summary>
        /// Swaps the two bytes at offset, reversing the order BitConverter produced.
        /// </summary>
        private void reverse2(byte[] array, int offset)
        {
            byte tmp;
            tmp = array[offset];
            array[offset] = array[offset + 1];
            array[offset + 1] = tmp;
        }
        /// <summary>
        /// Reverses four bytes in place, so bytes 0, 1, 2, 3 end up as 3, 2, 1, 0.
        /// </summary>
        private void reverse4(byte[] array, int offset)
        {
            byte tmp1, tmp2;
            tmp1 = array[offset];
            tmp2 = array[offset + 1];
            array[offset] = array[offset + 3];
            array[offset + 1] = array[offset + 2];
            array[offset + 2] = tmp2;
            array[offset + 3] = tmp1;
        }

        /// <summary>
        /// Writes byteSize bytes of the value's BitConverter form, then reverses them for sizes 2
        /// and 4. The cancel value replaces the real one when the option is enabled but the value
        /// is disabled. Each branch produces four bytes, so byteSize must not exceed 4; a dataType
        /// outside these cases writes nothing, yet the reversal still runs.
        /// </summary>
        private void setArryByte(byte[] array, int offset, int byteSize)
        {
            byte[] vByte;
            switch (dataType)
            {
                case MelmeVo.DataType.TYPE_FLAOT:
                    {
                        float tmp;
                        if ((_EnableOption == true) && (_Enabled == false))
                        {
                            tmp = (float)_iCansel;
                        }
                        else
                        {
                            tmp = (float)dValue;
                        }
                        vByte = BitConverter.GetBytes(tmp);
                        for (int i = 0; i < byteSize; i++)
                        {
                            array[i + offset] = vByte[i];
                        }
                    }
                    break;
                case MelmeVo.DataType.TYPE_DOUBLE:
                    {
                        int tmp;
                        if ((_EnableOption == true) && (_Enabled == false))
                        {
                            tmp = _iCansel;
                        }
                        else
                        {
                            // Stored as a scaled integer: dValue 3.0 with dResolution 0.5 gives 6,
                            // and the cast truncates toward zero.
                            tmp = (int)(dValue / dResolution);
                        }
                        vByte = BitConverter.GetBytes(tmp);
                        for (int i = 0; i < byteSize; i++)
                        {
                            array[i + offset] = vByte[i];
                        }
                    }
                    break;
                case MelmeVo.DataType.TYPE_INT:
                case MelmeVo.DataType.TYPE_H_M_S:
                case MelmeVo.DataType.TYPE_H_M_S_D:
                case MelmeVo.DataType.TYPE_H_M:
                    {
                        if ((_EnableOption == true) && (_Enabled == false))
                        {
                            vByte = BitConverter.GetBytes(_iCansel);
                        }
                        else
                        {
                            vByte = BitConverter.GetBytes(iValue);
                        }
                        for (int i = 0; i < byteSize; i++)
                        {
                            array[i + offset] = vByte[i];
                        }
                    }
                    break;
            }
            // With byteSize 2 the first two BitConverter bytes are swapped; on a little-endian
            // machine an iValue of 0x1234 is written as 0x12 then 0x34.
            if (byteSize == 2)
            {
                reverse2(array, offset);
            }
            else if (byteSize == 4)
            {
                reverse4(array, offset);
            }

        }
        /// <summary>
        /// ORs the value into the single byte at offset without clearing it, so bits already set
        /// there stay set; e.g. iValue 3 at bitOffset 2 adds 0x0C, and bits shifted past bit 7 are
        /// lost.
        /// </summary>
        private void setArryBit(byte[] array, int offset, int bitOffset)
        {
            byte tmp=0;
            switch (dataType)
            {
                case MelmeVo.DataType.TYPE_BOOL:
                    if (bValue == true)
                    {
                        tmp = 1;
                        tmp <<= bitOffset;
                        array[offset] |= tmp;
                    }
                    break;
                case MelmeVo.DataType.TYPE_INT:
                    tmp = (byte)iValue;
                    tmp <<= bitOffset;
                    array[offset] |= tmp;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Serialize to byte[] from current value
        /// </summary>
        /// <param name="array">Storage</param>
        /// <param name="offset">Start index of the storage.</param>
        /// <returns>Finish index.</returns>
        public override int BinarySerialize(byte[] array, int offset)
        {
            // A _ByteSize of 0 marks a bit field, and the returned offset is then unchanged so the
            // next field can share the same byte.
            if (_ByteSize != 0)
            {
                setArryByte(array, offset, _ByteSize);
            }
            else
            {
                setArryBit(array, offset, _BitOffset);
            }
            return offset + _ByteSize;
        }

        public override int BinarySerialize(byte[] array)
        {
            // The counters are static and shared by every AbstractValue, so fields must be written
            // in layout order. When the previous field was a bit field (size 0) and this one is a
            // byte field, the counter first steps past the shared byte: a bit field at index 5
            // leaves the counter at 5, and a following 4-byte field writes bytes 6 to 9 and leaves
            // 10.
            if (AbstractValue._SerailzeCounterBefor == 0)
            {
                if (_ByteSize != 0)
                {
                    AbstractValue._SerailzeCounter++;
                }
            }
            AbstractValue._SerailzeCounter = BinarySerialize(array, AbstractValue._SerailzeCounter);
            AbstractValue._SerailzeCounterBefor = _ByteSize;
            return AbstractValue._SerailzeCounter;
        }

        public override int BinaryDeSerialize(byte[] array, int offset)
        {
            // Always reads four bytes and advances by four, whatever _ByteSize is, and decodes
            // them through setData so the flags and iValue follow its rules.
            int tmp = 0;
            tmp = getReaDataByte(array, offset, 4);
            setData(tmp);
            return offset + 4;
        }
	}
#endregion Mon_Stat
}
