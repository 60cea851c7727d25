using System;
using MelmeVo;

namespace ResultModel
{
    /// <summary>
    /// アラーム監視用状態データ
    /// 
    /// int に与えられるデータの内容を定義する
    /// Alm = true の場合、Bit 0～15 は Alram 詳細を表す
    /// Alm = false の場合、Bit 0～19 は Status を表す
    /// 
    /// nICRDC_STAT		// b15   1 = アラーム発生, 0 =　正常状態
    /// nICRDC_ALM_OHP	// b14	異常温度検出
    /// nICRDC_ALM_PS_B	// b13	内部異常 I
    /// nICRDC_ALM_CD_B	// b12	内部異常 II	
    /// nICRDC_ALM_ETC	// b11	その他異常
    /// nICRDC_ALM_H_UVP	// b10	主回路電源低電圧
    /// nICRDC_ALM_H_OVP	// b09	主回路電源過電圧
    /// nICRDC_ALM_LOW		// b08	レンジ不適合
    /// nICRDC_ALM_AC_OFF	// b07	電源断
    /// nICRDC_ALM_COMM	// b06	通信異常
    /// nICRDC_ALM_OAH		// b05	電流積算不良
    /// nICRDC_ALM_OTP		// b04	過温度保護
    /// nICRDC_ALM_S_OCP	// b03	監視回路過電流
    /// nICRDC_ALM_S_UVP	// b02	監視回路不足電圧
    /// nICRDC_ALM_S_OVP	// b01	監視回路過電圧
    /// nICRDC_ALM_CONN	// b00	回路未完成
    /// 
    /// nSTAT_OFCF22	// b15 	FAST ALARM, 0=SLOW ALARM
    /// nSTAT_OFWF22	// b14　	OUTPUT, 0=INPUT
    /// nSTAT_C_V22	// b13 	Operation Mode, 0=C.C operation
    /// nSTAT_C_C22	// b12	パワートランジスタ状態
    /// nSTAT_ETC22	// b11
    /// nSTAT_ERR		// b10	三相監視回路異常
    /// nSTAT_REGENE	// b09	可変直流電源使用可(回生動作中)
    /// nSTAT_LOW		// b08　	レンジ不適合(未完成)
    /// nSTAT_STAND		
    /// nSTAT_IDLE1	
    /// nSTAT_IDLE2	
    /// nSTAT_IDLE	
    /// nSTAT_PROTECT
    /// nSTAT_HPROTECT
    /// nSTAT_ADJUST
    /// nSTAT_ERRPCS
    /// nSTAT_INIT
    /// nSTAT_RST
    /// nSTAT_CHA
    /// nSTAT_CHARST
    /// nSTAT_CHASYNC
    /// nSTAT_CHAST
    /// nSTAT_DIS
    /// nSTAT_DISST
    /// nSTAT_DISSYNC
    /// nSTAT_DISST
    /// nSTAT_OPEPAU
    /// nSTAT_OPESYNC
    /// 
    /// </summary>
    [Serializable]
    public class MonStataus : AbstractValue
    {
        #region アラーム状態
        /// <summary>
        /// The alarm flags below are only meaningful while _Alm is true. setData clears them all on
        /// every call and sets only those whose bit is 1 in an alarm word.
        /// </summary>
        private bool _Alm;          // TRUE: アラーム状態
        private bool _OHP;          // b14	異常温度検出
        private bool _PS_B;         // b13	内部異常 I
        private bool _CD_B;         // b12	内部異常 II	
        private bool _ETC;          // b11	その他異常
        private bool _H_UVP;        // b10	主回路電源低電圧
        private bool _H_OVP;        // b09	主回路電源過電圧
        private bool _LowRange;     // b08	レンジ不適合
        private bool _AcOff;        // b07	電源断
        private bool _Comm;         // b06	通信異常
        private bool _OAH;          // b05	電流積算不良
        private bool _OTP;          // b04	過温度保護
        private bool _S_OCP;        // b03	監視回路過電流
        private bool _S_UVP;        // b02	監視回路不足電圧
        private bool _S_OVP;        // b01	監視回路過電圧
        private bool _Conn;         // b00	回路未完成
        /// <summary>
        /// Must run before every decode. Otherwise a bit that has dropped back to 0 would leave its
        /// flag stuck at true from an earlier word.
        /// </summary>
        private void resetAlm()
        {
            _Alm = false;
            this._OHP = false;
            this._PS_B = false;
            this._CD_B = false;
            this._ETC = false;
            this._H_UVP = false;
            this._H_OVP = false;
            this._LowRange = false;
            this._AcOff = false;
            this._Comm = false;
            this._OAH = false;
            this._OTP = false;
            this._S_OCP = false;
            this._S_UVP = false;
            this._S_OVP = false;
            this._Conn = false;
        }
        #endregion
        #region その他状態
        /// <summary>
        /// These status fields are reset and reloaded only when a non-alarm word arrives. During an
        /// alarm they keep the values from the last non-alarm word.
        /// </summary>
        private bool _OFCF;         // FAST ALARM, 0=SLOW ALARM
        private bool _OFWF;         // OUTPUT, 0=INPUT
        private bool _Graph;        // Operation Mode, 0=C.C operation
        private bool _Err;          // パワートランジスタ状態
        private bool _REGENE;       // 可変直流電源使用可(回生動作中)
        /// <summary>
        /// Low byte (0..255) of the last non-alarm word. Text uses it as an index into msg.
        /// </summary>
        private int _StandardState;
        private void resetStat()
        {
            this._OFCF = false;
            this._OFWF = false;
            this._Graph = false;
            this._Err = false;
            this._REGENE = false;
            this._StandardState = 0;
        }
        #endregion

        private string[] msg;
        /// <summary>
        /// Builds the state-text table indexed by _StandardState. Entries 5..9 are empty strings,
        /// so those states display as blank text rather than "UnknownErr".
        /// </summary>
        void SubConstractor()
        {
            msg = new string[20];
            msg[0] = "Stand-By";
            msg[1] = "Idle";
            msg[2] = "Idle(DUT Connenction Warning)";
            msg[3] = "Idel(Protection Warning)";
            msg[4] = "H Protection";
            msg[5] = "";
            msg[6] = "";
            msg[7] = "";
            msg[8] = "";
            msg[9] = "";
            msg[10] = "Charge";
            msg[11] = "Charge Rest";
            msg[12] = "Charge SYNC";
            msg[13] = "Charge End";
            msg[14] = "Dischage";
            msg[15] = "Dischage Rest";
            msg[16] = "Dischage SYNC";
            msg[17] = "Dischage End";
            msg[18] = "Pause";
            msg[19] = "Sync";
        }
        /// <summary>
        /// Default form is a 32-bit value with range 0..Int32.MaxValue, all flags false and state 0
        /// ("Stand-By").
        /// </summary>
        public MonStataus()
        {
            SubConstractor();

            resetAlm();
            resetStat();

            // 基本データ設定
            this.SetDataType(DataType.TYPE_INT);		// デフォルトはINT32
            this.ByteSize = 4;
            this.BitSize = 32;
            this.BitOffset = 0;
            this.Caption = "MonStataus";

            this._iMax = Int32.MaxValue;
            this._iMin = 0;
        }
        /// <summary>
        /// Rebuilds a status from already-decoded flags. Clone relies on this. Unlike the default
        /// constructor, it declares a 16-bit value with range 0..UInt16.MaxValue.
        /// </summary>
        public MonStataus(bool Alm,
            bool OHP,          // b14	異常温度検出
            bool PS_B,         // b13	内部異常 I
            bool CD_B,         // b12	内部異常 II	
            bool ETC,          // b11	その他異常
            bool H_UVP,        // b10	主回路電源低電圧
            bool H_OVP,        // b09	主回路電源過電圧
            bool LowRange,     // b08	レンジ不適合
            bool AcOff,        // b07	電源断
            bool Comm,         // b06	通信異常
            bool OAH,          // b05	電流積算不良
            bool OTP,          // b04	過温度保護
            bool S_OCP,        // b03	監視回路過電流
            bool S_UVP,        // b02	監視回路不足電圧
            bool S_OVP,        // b01	監視回路過電圧
            bool Conn,         // b00	回路未完成
            bool OFCF,
            bool OFWF,
            bool Graph,
            bool Err,
            bool REGENE,
            int StandardState
            )
        {
            SubConstractor();

            this._Alm = Alm;

            this._OHP = OHP;
            this._PS_B = PS_B;
            this._CD_B = CD_B;
            this._ETC = ETC;
            this._H_UVP = H_UVP;
            this._H_OVP = H_OVP;
            this._LowRange = LowRange;
            this._AcOff = AcOff;
            this._Comm = Comm;
            this._OAH = OAH;
            this._OTP = OTP;
            this._S_OCP = S_OCP;
            this._S_UVP = S_UVP;
            this._S_OVP = S_OVP;
            this._Conn = Conn;

            this._OFCF = OFCF;
            this._OFWF = OFWF;
            this._Graph = Graph;
            this._Err = Err;
            this._REGENE = REGENE;
            this._StandardState = StandardState;

            // 基本データ設定
            this.SetDataType(DataType.TYPE_INT);
            // This constructor always declares a 16-bit value; Clone then restores the size of
            // its source.
            this.ByteSize = 2;
            this.BitSize = 16;
            this.BitOffset = 0;
            this.Caption = "MonStataus";

            this._iMax = UInt16.MaxValue;
            this._iMin = 0;
        }
        /// <summary>
        /// アラーム有状態
        /// </summary>
        public bool Alm { get { return _Alm; } }
        /// <summary>
        /// 異常温度検出
        /// </summary>
        public bool OHP { get { return _OHP; } }
        /// <summary>
        /// 内部異常 I
        /// </summary>
        public bool PS_B { get { return _PS_B; } }
        /// <summary>
        /// 内部異常 II	
        /// </summary>
        public bool CD_B { get { return _CD_B; } }
        /// <summary>
        /// その他異常
        /// </summary>
        public bool ETC { get { return _ETC; } }
        /// <summary>
        /// 主回路電源低電圧
        /// </summary>
        public bool H_UVP { get { return _H_UVP; } }
        /// <summary>
        /// 主回路電源過電圧
        /// </summary>
        public bool H_OVP { get { return _H_OVP; } }
        /// <summary>
        /// レンジ不適合
        /// </summary>
        public bool LowRange { get { return _LowRange; } }
        /// <summary>
        /// 電源断
        /// </summary>
        public bool AcOff { get { return _AcOff; } }
        /// <summary>
        /// CT通信異常
        /// </summary>
        public bool Comm { get { return _Comm; } }
        /// <summary>
        /// 電流積算不良
        /// </summary>
        public bool OAH { get { return _OAH; } }
        /// <summary>
        /// 過温度保護
        /// </summary>
        public bool OTP { get { return _OTP; } }
        /// <summary>
        /// 監視回路過電流
        /// </summary>
        public bool S_OCP { get { return _S_OCP; } }
        /// <summary>
        /// 監視回路不足電圧
        /// </summary>
        public bool S_UVP { get { return _S_UVP; } }
        /// <summary>
        /// 監視回路過電圧
        /// </summary>
        public bool S_OVP { get { return _S_OVP; } }
        /// <summary>
        /// 回路未完成
        /// </summary>
        public bool Conn { get { return _Conn; } }

        public bool OFCF { get { return _OFCF; } }
        public bool OFWF { get { return _OFWF; } }
        /// <summary>
        /// Graph mirrors bit 12 of the raw word, so the setter keeps iValue in step with the flag.
        /// </summary>
        public bool Graph
        {
            get { return _Graph; }
            set
            {
                _Graph = value;
                if (value == true)
                {
                    iValue |= 0x1000;
                }
                else
                {
                    // Clearing with 0xEFFF also drops every bit above 15. Only the low 16 bits
                    // other than b12 survive.
                    iValue &= 0xEFFF;
                }
            }
        }
        public bool Err { get { return _Err; } }
        public bool REGENE { get { return _REGENE; } }
        /// <summary>
        /// Setting the state replaces the whole raw word with the state number, so every alarm and
        /// status bit in iValue becomes 0.
        /// </summary>
        public int StandardState
        {
            get { return _StandardState; }
            set { iValue = _StandardState = value; }
        }

        /// <summary>
        /// 状態を文字列で返す
        /// </summary>
        public override string Text
        {
            get 
            {
                // In an alarm the first set flag in this fixed order decides the text. For
                // example, OHP and Conn both set gives "Alm:OHP".
                if(_Alm)
                {
                    if(this._OHP)
                    {
                        return "Alm:OHP";
                    }
                    if (this._PS_B)
                    {
                        return "Alm:PS_B";
                    }
                    if (this._CD_B)
                    {
                        return "Alm:CD_B";
                    }
                    if (this._ETC)
                    {
                        return "Alm:ETC";
                    }
                    // LowRange (b08) has no entry in this chain. An alarm word whose only detail
                    // bit is b08, or which has no detail bits at all, falls through to
                    // "UnknownErr".
                    if (this._H_UVP)
                    {
                        return "Alm:H_UVP";
                    }
                    if (this._H_OVP)
                    {
                        return "Alm:H_OVP";
                    }
                    if (this._AcOff)
                    {
                        return "Alm:AcOff";
                    }
                    if (this._Comm)
                    {
                        return "Alm:Comm";
                    }
                    if (this._OAH)
                    {
                        return "Alm:OAH";
                    }
                    if (this._OTP)
                    {
                        return "Alm:OTP";
                    }
                    if (this._S_OCP)
                    {
                        return "Alm:S_OCP";
                    }
                    if (this._S_UVP)
                    {
                        return "Alm:S_UVP";
                    }
                    if (this._S_OVP)
                    {
                        return "Alm:S_OVP";
                    }
                    if (this._Conn)
                    {
                        return "Alm:Conn";
                    }
                }
                else
                {
                    // Only the low byte is used as the index. States 0..19 map to msg; 20..255
                    // fall through to "UnknownErr".
                    if ((_StandardState & 0xff) < msg.Length)
                    {
                        return msg[_StandardState & 0xff];
                    }
                }

                return "UnknownErr";
            }
            // The text is derived from the decoded flags, so assignments are ignored.
            set { }
        }
        /// <summary>
        /// データをセットする
        /// </summary>
        public void setData(int data)
        {
            this.resetAlm();
            if ((data & 0x8000) != 0)		// アラーム状態検出
            {
                this._Alm = true;
                if ((data & 0x4000) != 0)
                {
                    this._OHP = true;
                }
                if ((data & 0x2000) != 0)
                {
                    this._PS_B = true;
                }
                if ((data & 0x1000) != 0)
                {
                    this._CD_B = true;
                }
                if ((data & 0x0800) != 0)
                {
                    this._ETC = true;
                }
                if ((data & 0x0400) != 0)
                {
                    this._H_UVP = true;
                }
                if ((data & 0x0200) != 0)
                {
                    this._H_OVP = true;
                }
                if ((data & 0x0100) != 0)
                {
                    this._LowRange = true;
                }
                if ((data & 0x0080) != 0)
                {
                    this._AcOff = true;
                }
                if ((data & 0x0040) != 0)
                {
                    this._Comm = true;
                }
                if ((data & 0x0020) != 0)
                {
                    this._OAH = true;
                }
                if ((data & 0x0010) != 0)
                {
                    this._OTP = true;
                }
                if ((data & 0x0008) != 0)
                {
                    this._S_OCP = true;
                }
                if ((data & 0x0004) != 0)
                {
                    this._S_UVP = true;
                }
                if ((data & 0x0002) != 0)
                {
                    this._S_OVP = true;
                }
                if ((data & 0x0001) != 0)
                {
                    this._Conn = true;
                }
            }
            else    // その他の情報
            {
                // Status fields are reset only in this branch. An alarm word therefore leaves the
                // previous status and state untouched.
                this.resetStat();

                if ((data & 0x4000) != 0)
                {
                    this._OFCF = true;
                }
                if ((data & 0x2000) != 0)
                {
                    this._OFWF = true;
                }
                if ((data & 0x1000) != 0)
                {
                    this._Graph = true;
                }
                if ((data & 0x0800) != 0)
                {
                    this._Err = true;
                }
                // Bit 10 (0x0400) is not decoded in a status word.
                if ((data & 0x0200) != 0)
                {
                    this._REGENE = true;
                }
                // LowRange shares b08 between the two layouts, so it is set by either kind of
                // word.
                if ((data & 0x0100) != 0)
                {
                    this._LowRange = true;
                }

                this._StandardState = data & 0xff;
            }

            // The raw word is stored after decoding. iValue therefore keeps every bit, including
            // those not mapped to a flag.
            this.SetValue(ActionMode.IN_RANGE, data);
        }

        #region IKiValue メンバ
        /// <summary>
        /// オブジェクトの複製を返す
        /// </summary>
        public override IKiValue Clone()
        {
            // The copy is built from the decoded fields, then takes the raw word, size and range
            // of the source.
            MonStataus retval =
                new MonStataus(this._Alm,
                this._OHP,          // b14	異常温度検出
                this._PS_B,         // b13	内部異常 I
                this._CD_B,         // b12	内部異常 II	
                this._ETC,          // b11	その他異常
                this._H_UVP,        // b10	主回路電源低電圧
                this._H_OVP,        // b09	主回路電源過電圧
                this._LowRange,     // b08	レンジ不適合
                this._AcOff,        // b07	電源断
                this._Comm,         // b06	通信異常
                this._OAH,          // b05	電流積算不良
                this._OTP,          // b04	過温度保護
                this._S_OCP,        // b03	監視回路過電流
                this._S_UVP,        // b02	監視回路不足電圧
                this._S_OVP,        // b01	監視回路過電圧
                this._Conn,         // b00	回路未完成
                this._OFCF,
                this._OFWF,
                this._Graph,
                this._Err,
                this._REGENE,
                this._StandardState
                );
            retval.ByteSize = this.ByteSize;
            retval.BitSize = this.BitSize;
            retval._iMax = this._iMax;
            retval._iMin = this._iMin;
            retval.iValue = this.iValue;

            return retval;
        }

        /// <summary>
        /// int型にキャストして返す
        /// </summary>
        public override int ToInt32()
        {
            // Returns only the state number, not the raw word. During an alarm this is still the
            // state from the last non-alarm word.
            return _StandardState;
        }

        /// <summary>
        /// Re-decodes whatever is in iValue, so flags set through the Graph or StandardState
        /// setters are re-derived from the raw word here.
        /// </summary>
        public override ActionStatus DoAction(ActionMode mode)
        {
            setData(this.iValue);     // 解析データ反映
            return ActionStatus.ACTST_OK;
        }
        #endregion
    }
}
