/*
 * Holds one setting value whose meaning depends on dataType: a double with limits, an integer (a
 * plain count or a time in minutes, seconds or tenths of a second), a checkbox bit, or a text with
 * a maximum length. Each constructor fills the base-class fields for one of these shapes and
 * resolves a localized caption, and the serialization constructor rebuilds the same shapes from
 * named entries. For the time types, the Text property converts between the stored integer and
 * colon-separated strings, using ConvTimeValue and ConvInt2String. Clone goes back through
 * whichever constructor matches the current dataType.
 */
using System;
using System.Text;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Permissions;

using log4net;

namespace MelmeVo
{
    [Serializable()]
    public class DefaultTimeValue : AbstractValue
    {
        ////////////////////////////////////////////////////////////////////////////////
        #region １）データメンバー

        //------------
        private readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        //////////////////////////////////////////////////////////////////////////////
        #region ２）コンストラクター、デストラクター

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sCaption"></param>
        /// <param name="dValue"></param>
        /// <param name="dMin"></param>
        /// <param name="dMax"></param>
        /// <param name="dResolution"></param>
        /// <param name="sFormat"></param>
        /// <param name="sSuffix"></param>
        /// <param name="engineeringSuffixMode"></param>
        /// <param name="EnableOption"></param>
        /// <param name="Enabled"></param>
        /// <param name="ByteSize"></param>
        public DefaultTimeValue(Int32 id, String sCaption, Double dValue, Double dMin, Double dMax, Double dResolution,
            String sFormat, String sSuffix, EngineeringSuffixMode engineeringSuffixMode, Boolean EnableOption, Boolean Enabled, Int32 ByteSize)
        {
            this.dataType = DataType.TYPE_DOUBLE;

            this._Id = id;
            this.sCaption = sCaption;
            this.dValue = dValue;
            this._dMin = dMin;
            this._dMax = dMax;
            this.dResolution = dResolution;
            this.sFormat = sFormat;
            this.sSuffix = sSuffix;
            this.engineeringSuffixMode = engineeringSuffixMode;
            this._EnableOption = EnableOption;
            this._Enabled = Enabled;
            this._ByteSize = ByteSize;
            // Bit width is derived from the byte size, e.g. ByteSize 2 gives _BitSize 16, and the
            // field always starts at bit offset 0.
            this._BitSize = (Int32)ByteSize * 8;
            this._BitOffset = 0;

            // Caption text is looked up with sCaption as the resource key; when the lookup returns
            // null a fixed placeholder caption is used instead, so sCaptionLocal is not left null.
            // Every constructor repeats this step.
            this.sCaptionLocal = res.GetString(sCaption);
            if (this.sCaptionLocal == null)
            {
                this.sCaptionLocal = "リソースがありません";
            }
        }

        /// <summary>
        /// コンストラクター１
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sCaption"></param>
        /// <param name="iValue"></param>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <param name="dResolution"></param>
        /// <param name="sSuffix"></param>
        /// <param name="EnableOption"></param>
        /// <param name="Enabled"></param>
        /// <param name="ByteSize"></param>
        /// <param name="BitSize"></param>
        /// <param name="BitOffset"></param>
        public DefaultTimeValue(Int32 id, DataType type, String sCaption, Int32 iValue, Int32 iMin, Int32 iMax, Double dResolution,
            String sSuffix, Boolean EnableOption, Boolean Enabled, Int32 ByteSize, Int32 BitSize, Int32 BitOffset)
        {
            // Integer-valued setting: type decides how Text formats and parses iValue (plain
            // count, minutes, seconds or tenths of a second), and the engineering suffix mode is
            // fixed to ESM_NORMAL.
            this.dataType = type;

            this._Id = id;
            this.sCaption = sCaption;
            this.iValue = iValue;
            this._iMin = iMin;
            this._iMax = iMax;
            this.dResolution = dResolution;
            this.sSuffix = sSuffix;
            this.engineeringSuffixMode = EngineeringSuffixMode.ESM_NORMAL;
            this._EnableOption = EnableOption;
            this._Enabled = Enabled;
            this._ByteSize = ByteSize;
            this._BitSize = BitSize;
            this._BitOffset = BitOffset;

            this.sCaptionLocal = res.GetString(sCaption);
            if (this.sCaptionLocal == null)
            {
                this.sCaptionLocal = "リソースがありません";
            }
        }

        // 条件分割用
        public DefaultTimeValue(Int32 id,DataType type, String sCaption, Int32 iValue, Int32 iMin, Int32 iMax, Double dResolution,
            String sSuffix, Boolean EnableOption, Boolean Enabled, Int32 iCansel, Int32 ByteSize, Int32 BitSize, Int32 BitOffset)
        {
            this.dataType = type;

            this._Id = id;
            this.sCaption = sCaption;
            this.iValue = iValue;
            this._iMin = iMin;
            this._iMax = iMax;
            this.dResolution = dResolution;
            this.sSuffix = sSuffix;
            this.engineeringSuffixMode = EngineeringSuffixMode.ESM_NORMAL;
            this._EnableOption = EnableOption;
            this._Enabled = Enabled;
            // Only this overload stores _iCansel; Clone uses it for integer and time types so that
            // _iCansel is carried over to the copy.
            this._iCansel = iCansel;
            this._ByteSize = ByteSize;
            this._BitSize = BitSize;
            this._BitOffset = BitOffset;

            this.sCaptionLocal = res.GetString(sCaption);
            if (this.sCaptionLocal == null)
            {
                this.sCaptionLocal = "リソースがありません";
            }
        }

        /// <summary>
        /// コンストラクターチェックボックス
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sCaption"></param>
        /// <param name="Checked"></param>
        /// <param name="BitOffset"></param>
        public DefaultTimeValue(Int32 id, String sCaption, Boolean Checked, Int32 BitOffset)
        {
            dataType = DataType.TYPE_BOOL;

            this._Id = id;
            this.sCaption = sCaption;
            this.bValue = Checked;
            this.engineeringSuffixMode = EngineeringSuffixMode.ESM_NORMAL;
            // A checkbox occupies a single bit at BitOffset and no whole bytes, hence ByteSize 0
            // and BitSize 1.
            this._ByteSize = 0;
            this._BitSize = 1;
            this._BitOffset = BitOffset;

            this.sCaptionLocal = res.GetString(sCaption);
            if (this.sCaptionLocal == null)
            {
                this.sCaptionLocal = "リソースがありません";
            }
        }

        /// <summary>
        /// コンストラクタ文字列
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sCaption"></param>
        /// <param name="Text"></param>
        /// <param name="maxlen"></param>
        public DefaultTimeValue(Int32 id, String sCaption, String Text, Int32 maxlen)
        {
            dataType = DataType.TYPE_STRING;

            this._Id = id;
            this.sCaption = sCaption;
            this._Text = Text;
            this.maxlen = maxlen;
            // No bit layout applies to a text setting, so all three size fields are zeroed.
            this._ByteSize = 0;
            this._BitSize = 0;
            this._BitOffset = 0;

            this.sCaptionLocal = res.GetString(sCaption);
            if (this.sCaptionLocal == null)
            {
                this.sCaptionLocal = "リソースがありません";
            }
        }

        /// <summary>
        /// Rebuilds an instance from SerializationInfo entries; the key names must match those
        /// written when the object was serialized, and GetValue or GetInt32 throw
        /// SerializationException for a key that is missing.
        /// </summary>
        protected DefaultTimeValue(SerializationInfo info, StreamingContext context)
        {
            this.dataType = (DataType)info.GetValue("dataType", typeof(DataType));
            this._Id = info.GetInt32("Id");
            this.sCaption = info.GetString("sCaption");
            this._EnableOption = info.GetBoolean("_EnableOption");
            this._Enabled = info.GetBoolean("_Enabled");
            // Only the entries relevant to dataType are read: bool reads _Checked, string reads
            // _Text and maxlen, and every other type reads resolution, format, suffix and suffix
            // mode, then either double or integer value and limits.
            switch (this.dataType)
            {
                case DataType.TYPE_BOOL:
                    bValue = info.GetBoolean("_Checked");
                    break;
                case DataType.TYPE_STRING:
                    this._Text = info.GetString("_Text");
                    this.maxlen = info.GetInt32("maxlen");
                    break;
                default:
                    this.dResolution = info.GetDouble("dResolution");
                    this.sFormat = info.GetString("sFormat");
                    this.sSuffix = info.GetString("sSuffix");
                    this.engineeringSuffixMode = (EngineeringSuffixMode)info.GetValue("engineeringSuffixMode", typeof(EngineeringSuffixMode));

                    if (this.dataType == DataType.TYPE_DOUBLE)
                    {
                        this.dValue = info.GetDouble("dValue");
                        this._dMin = info.GetDouble("dMin");
                        this._dMax = info.GetDouble("dMax");
                    }
                    else
                    {
                        this.iValue = info.GetInt32("iValue");
                        this._iMin = info.GetInt32("iMin");
                        this._iMax = info.GetInt32("iMax");
                    }
                    break;
            }
            this.sCaptionLocal = res.GetString(sCaption);
            if (this.sCaptionLocal == null)
            {
                this.sCaptionLocal = "リソースがありません";
            }
        }
        #endregion

        public override string Text
        {
            get
            {
                string ret = null;

                // Int32.MaxValue in iValue is treated as having no value and is shown as ---; this
                // check runs before dataType is looked at.
                if (iValue == Int32.MaxValue)
                {
                    return ("---");
                }

                switch (dataType)
                {
                    case DataType.TYPE_H_M:
                        {
                            // iValue holds minutes: 125 gives 125/60 = 2 and 125%60 = 5, shown as
                            // 2:05.
                            int iTime = iValue;
                            ret = (iTime / 60).ToString() + ":" + (iTime % 60).ToString("00");
                        }
                        break;
                    case DataType.TYPE_H_M_S:
                        {
                            // iValue holds seconds: 3725 gives 3725/3600 = 1 hour and a remainder
                            // of 125, i.e. 2 minutes 5 seconds, shown as 1:02:05.
                            int iDTime = iValue % 3600;
                            ret = (iValue / 3600).ToString() + ":" + (iDTime / 60).ToString("00") + ":" + (iDTime % 60).ToString("00");
                        }
                        break;
                    case DataType.TYPE_H_M_S_D:
                        {
                            ret = ConvInt2String(iValue);
                        }
                        break;
                    case DataType.TYPE_INT:
                        {
                            ret = iValue.ToString();
                        }
                        break;
                }
                // Types without a case here, such as double, bool and string, leave ret null, so
                // Text returns null for them.
                return ret;
            }
            set
            {
                try
                {
                    // This local iValue shadows the field; the field is written only through
                    // SetValue or, in the TYPE_H_M_S_D branch, explicitly through this.iValue.
                    int iValue = 0;
                    string sSrcValue = value;

                    string[] sTimes;

                    switch (dataType)
                    {
                        case DataType.TYPE_H_M:
                            // A bare integer is taken as minutes; anything else goes to
                            // ConvTimeValue as h:m, so "1:30" becomes 90.
                            if (Int32.TryParse(value, out iValue) == false)
                            {
                                iValue = ConvTimeValue(value, DataType.TYPE_H_M);
                            }
                            SetValue(iValue.ToString());
                            break;
                        case DataType.TYPE_H_M_S:
                            {
                                int iSec = 0;
                                int iMin = 0;
                                int iHour = 0;

                                // Accepts h:m:s, h:m (seconds 0) or a plain number of seconds.
                                // Empty or unparsable parts count as 0 because TryParse writes 0
                                // on failure, and with four or more parts the whole text fails to
                                // parse and gives 0. Example: "1:2:5" gives 5 + 120 + 3600 = 3725.
                                sTimes = sSrcValue.Split(':');
                                if (sTimes.Length == 3)
                                {
                                    if (String.IsNullOrEmpty(sTimes[0])) { sTimes[0] = "0"; }
                                    if (String.IsNullOrEmpty(sTimes[1])) { sTimes[1] = "0"; }
                                    if (String.IsNullOrEmpty(sTimes[2])) { sTimes[2] = "0"; }
                                    Int32.TryParse(sTimes[0], out iHour);
                                    Int32.TryParse(sTimes[1], out iMin);
                                    Int32.TryParse(sTimes[2], out iSec);
                                    iValue = iSec + (iMin * 60) + (iHour * 3600);
                                }
                                else if (sTimes.Length == 2)
                                {
                                    if (String.IsNullOrEmpty(sTimes[0])) { sTimes[0] = "0"; }
                                    if (String.IsNullOrEmpty(sTimes[1])) { sTimes[1] = "0"; }
                                    Int32.TryParse(sTimes[0], out iHour);
                                    Int32.TryParse(sTimes[1], out iMin);
                                    iValue = (iMin * 60) + (iHour * 3600);
                                }
                                else
                                {
                                    Int32.TryParse(value, out iValue);
                                }
                            }
                            SetValue(iValue.ToString());
                            break;
                        case DataType.TYPE_H_M_S_D:
                            // Units are tenths of a second and a blank input becomes 0. One part
                            // is minutes, so "1.5" gives 900; two parts are hours and minutes, so
                            // "1:30" gives 18000 + 36000 = 54000; otherwise parts are h:m:s with
                            // fractional seconds, so "0:1:2.5" gives 600 + 25 = 625. Casts to int
                            // truncate anything below a tenth, double.Parse uses the current
                            // culture's decimal separator, and malformed text throws into the
                            // catch below.
                            if (sSrcValue.Trim() == "") sSrcValue = "0";
                            sTimes = sSrcValue.Split(':');
                            if (sTimes.Length == 1)
                            {
                                if (String.IsNullOrEmpty(sTimes[0])) { sTimes[0] = "0"; }
                                double num = double.Parse(sTimes[0]);
                                iValue = (int)(num * 600.0);
                            }
                            else if (sTimes.Length == 2)
                            {
                                if (String.IsNullOrEmpty(sTimes[0])) { sTimes[0] = "0"; }
                                if (String.IsNullOrEmpty(sTimes[1])) { sTimes[1] = "0"; }
                                double num2 = double.Parse(sTimes[1]);
                                iValue = ((int)(num2 * 600.0)) + (int.Parse(sTimes[0]) * 36000);
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(sTimes[0])) { sTimes[0] = "0"; }
                                if (String.IsNullOrEmpty(sTimes[1])) { sTimes[1] = "0"; }
                                if (String.IsNullOrEmpty(sTimes[2])) { sTimes[2] = "0"; }
                                double num3 = double.Parse(sTimes[2]);
                                iValue = (((((int.Parse(sTimes[0]) * 60) * 60) * 10) + (int.Parse(sTimes[1]) * 60) * 10) + ((int)(num3 * 10.0)));
                            }
                            // Stored directly in the field instead of passing through SetValue as
                            // the other branches do.
                            this.iValue = iValue;
                            break;
                        case DataType.TYPE_INT:
                            // Plain integers are handed to SetValue as the raw text.
                            SetValue(value);
                            break;

                    }
                }
                catch (System.Exception e)
                {
                    // Every exception from the conversions is logged at Fatal level, with its
                    // message and the raw input, and is not rethrown, so callers of the setter get
                    // no error signal.
                    logger.Fatal(e.Message);
                    logger.Fatal(value);
                }
            }
        }

        /// <summary>
        /// Formats tenths of a second as h:mm:ss.d with unpadded hours: 37234 gives 37234/36000 = 1
        /// hour and a remainder of 1234, which is 1234/600 = 2 minutes and a remainder of 34, i.e.
        /// 03 seconds and 4 tenths, so the result is 1:02:03.4.
        /// </summary>
        public static string ConvInt2String(Int32 ivalue) 
        {
            string ret;
            int DT = ivalue % 36000;
            int DT1 = DT % 600;
            ret = (ivalue / 36000).ToString() + ":" + (DT / 600).ToString("00") + ":" + (DT1 / 10).ToString("00") + "." + (DT1 % 10).ToString("0");
            return ret;
        }

        /// <summary>
        /// Copies the value by calling the constructor that matches dataType and then passes the
        /// engineering suffix mode and resolution to SetSuffixMode on the copy. TYPE_FLAOT and any
        /// unlisted type leave buff null, so Clone returns null for them.
        /// </summary>
        public override IKiValue Clone()
        {
            DefaultTimeValue buff = null;
            switch (this.dataType)
            {
                case DataType.TYPE_INT:
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M_S_D:
                case DataType.TYPE_H_M:
                    buff = new DefaultTimeValue(_Id, dataType, sCaption, iValue, _iMin, _iMax, dResolution, sSuffix, _EnableOption, _Enabled, _iCansel, _ByteSize, _BitSize, _BitOffset);
                    break;
                case DataType.TYPE_BOOL:
                    buff = new DefaultTimeValue(_Id, sCaption, this.Checked, this._BitOffset);
                    break;
                case DataType.TYPE_STRING:
                    buff = new DefaultTimeValue(_Id, sCaption, _Text, maxlen);
                    break;
                case DataType.TYPE_DOUBLE:
                    buff = new DefaultTimeValue(_Id, sCaption, dValue,
                        _dMin, _dMax, dResolution, sFormat,
                        sSuffix, this.engineeringSuffixMode,
                        _EnableOption, _Enabled, _ByteSize);
                    break;
                case DataType.TYPE_FLAOT:  // 未定義
                    break;


            }
            if (buff != null)
            {
                buff.SetSuffixMode(this.engineeringSuffixMode, null, dResolution);
            }
            return buff;

        }

        /// <summary>
        /// Does nothing for any mode and always reports ACTST_OK.
        /// </summary>
        public override ActionStatus DoAction(ActionMode mode)
        {
            ActionStatus st = ActionStatus.ACTST_OK;
            return st;
        }

        /// <summary>
        /// Shows a value stored in seconds as hours and minutes, dropping the seconds: 3725 gives
        /// 62 minutes, shown as 1:02. The setter takes a bare integer as minutes (90 becomes 5400);
        /// otherwise it appends :00 and parses h:m:s, so "1:30" also becomes 5400. Unlike Text,
        /// this property catches no exceptions.
        /// </summary>
        public string Time_M
        {

            get
            {
                String ret = null;

                int iTime = iValue / 60;
                ret = (iTime / 60).ToString() + ":" + (iTime % 60).ToString("00");
                return ret;
            }
            set
            {
                int iValue;
                if (Int32.TryParse(value, out iValue))
                {
                    iValue *= 60;
                }
                else
                {
                    iValue = ConvTimeValue(value + ":00", DataType.TYPE_H_M_S);

                }
                SetValue(iValue.ToString());

            }
        }

        /// <summary>
        /// Splits on ':' and converts by Type: TYPE_H_M gives minutes, TYPE_H_M_S seconds and
        /// TYPE_H_M_S_D tenths of a second with fractional seconds, so "1:02:03.5" gives 35 + 1200
        /// + 36000 = 37235. Unparsable parts count as 0 and other types return 0. The text needs at
        /// least as many parts as Type reads; otherwise the indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        private int ConvTimeValue(String Time, DataType Type)
        {
            int iRet = 0;
            String[] sTimes = Time.Split(':');
            int iH;
            int iM;
            int iS;
            switch (Type)
            {
                case DataType.TYPE_H_M:
                    if (!Int32.TryParse(sTimes[0], out iH)) iH = 0;
                    if (!Int32.TryParse(sTimes[1], out iM)) iM = 0;
                    iRet = iM + (iH * 60);
                    break;
                case DataType.TYPE_H_M_S:
                    if (!Int32.TryParse(sTimes[0], out iH)) iH = 0;
                    if (!Int32.TryParse(sTimes[1], out iM)) iM = 0;
                    if (!Int32.TryParse(sTimes[2], out iS)) iS = 0;
                    iRet = iS + (iM * 60) + (iH * 3600);
                    break;
                case DataType.TYPE_H_M_S_D:
                    if (!Int32.TryParse(sTimes[0], out iH)) iH = 0;
                    if (!Int32.TryParse(sTimes[1], out iM)) iM = 0;
                    double d;
                    if (!Double.TryParse(sTimes[2], out d)) d = 0;
                    iRet = (int)(d * 10) + (iM * 600) + (iH * 36000);
                    break;
                default:
                    iRet = 0;
                    break;
            }
            return iRet;
        }
    }
}
