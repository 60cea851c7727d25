/*
 * Holds one typed setting value and converts it between several forms: display text with
 * engineering scaling, a double, an integer count of resolution steps, a packed byte or bit-field
 * image, a DAO recordset field, XML elements and .NET serialization data. Text enters through
 * SetValue(string), which validates with TryParse and then calls SetValue(ActionMode, double) or
 * SetValue(ActionMode, int). Those overloads update dValue and iValue and run the min/max checks
 * that fill ErrMsg. The getStrValue overloads format a value and also store the result in _Text,
 * which the "SCPI" format reads later. Binary reads and writes can walk a buffer through the
 * static _SerailzeCounter cursor, which every instance shares, so ResetSerializeCounter or
 * SetSerializeCounter must be called before a run of fields laid out in order.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.Reflection;

namespace MelmeVo
{
    /// <summary>
    /// One setting stored either as dValue, or as iValue counted in resolution steps, plus bValue for
    /// bools and _Text for strings. _iCansel is the "no value" sentinel.
    /// </summary>
    [Serializable]
    public abstract class AbstractValue : IKiValue, IFormattable, IDataErrorInfo, IAsserEqual<IKiValue>, ISerializable, IXmlSerializable ,IDisposable
    {
        /// <summary>
        /// Shared by every instance; it looks up the "UNUSED", "ErrInfo", "ErrInfo_Time" and
        /// "FormatErr" strings used in the messages below.
        /// </summary>
        protected static System.Resources.ResourceManager res =
                     new System.Resources.ResourceManager("MelmeVo.Resources", typeof(Resources).Assembly);
        
        [NonSerialized]
        private static bool EnableDebugPrint = true;

        /// <summary>
        /// Chooses which fields hold the value and which branch each switch below takes;
        /// TYPE_H_M_S_D is formatted and serialized but left out of text parsing and range checks.
        /// </summary>
        protected DataType dataType;
        protected int _Id;
        /// <summary>
        /// Names the database field and the XML element, and prefixes DebugPrint output; error
        /// messages and ChkErrMsg carry sCaptionLocal instead.
        /// </summary>
        protected string sCaption;
        protected string sCaptionLocal;
        /// <summary>
        /// Size of one iValue step: conversions use dValue = iValue * dResolution, so with 0.1 an
        /// iValue of 25 stands for 2.5; conversions from dValue back to iValue truncate the
        /// quotient.
        /// </summary>
        protected double dResolution;
        protected string sFormat;
        protected double dValue;
        /// <summary>
        /// For the time types iValue counts minutes (TYPE_H_M), seconds (TYPE_H_M_S) or tenths of a
        /// second (TYPE_H_M_S_D), as the formatting in getStrValue shows.
        /// </summary>
        protected int iValue;
        /// <summary>
        /// The double bounds check dValue and the int bounds check iValue; the dMin and dMax
        /// setters keep each pair in step, but SetMinMax does not.
        /// </summary>
        protected double _dMin;
        protected double _dMax;
        protected int _iMin;
        protected int _iMax;
        /// <summary>
        /// Unit text that getStrValueWithSuffix appends in brackets; for TYPE_H_M_S the exact text
        /// "h:min" also switches the display to hours and minutes.
        /// </summary>
        protected string sSuffix;
        /// <summary>
        /// Selects the multiplier from getMug and the prefix letter in getStrValueWithSuffix;
        /// output multiplies by it and SetValue(ActionMode, double) divides by it.
        /// </summary>
        protected EngineeringSuffixMode engineeringSuffixMode;
        public abstract string Text	{get; set;}
        /// <summary>
        /// Last text produced or accepted. Every getStrValue call overwrites it, so formatting the
        /// value has a side effect that the "SCPI" format relies on.
        /// </summary>
        protected string _Text;
        protected bool bValue;
        /// <summary>
        /// Longest string shown for TYPE_STRING; a longer _Text is cut on display, and this length
        /// appears in the tooltip message.
        /// </summary>
        protected int maxlen;


        /// <summary>
        /// With _EnableOption set and _Enabled false the value counts as unused: checks return
        /// ACTST_OK, GetStrMessage shows the UNUSED resource, and byte serialization writes
        /// _iCansel instead of the value.
        /// </summary>
        protected bool _EnableOption;
        protected bool _Enabled;

        /// <summary>
        /// A _ByteSize of 0 marks a bit field, read and written through _BitOffset and _BitSize
        /// inside one byte; otherwise it is the field width in bytes.
        /// </summary>
        protected int _ByteSize;
        protected int _BitSize;
        protected int _BitOffset;
        /// <summary>
        /// Prefix that the "SCPI" format places before _Text, with a space between them.
        /// </summary>
        protected string _ScpiHeader;
        //NaNを何に変換するか
        protected int _iCansel;
        protected bool _Pol;
        public abstract IKiValue Clone();
        public abstract ActionStatus DoAction(ActionMode mode);

        /// <summary>
        /// Returns, computed in decimal, the factor that turns the stored base value into the
        /// chosen engineering unit. ESM_M gives 1000, so a dValue of 0.0025 shows as 2.5; ESM_K
        /// gives 0.001, ESM_MEGA 0.000001 and ESM_U 1000000. Any other mode, including ESM_NORMAL,
        /// leaves the factor at 1.
        /// </summary>
        double getMug(EngineeringSuffixMode suf)
        {
            decimal mug = 1.0m;

            switch (suf)
            {

                case EngineeringSuffixMode.ESM_U:
                    mug = 1000000.0m;
                    break;
                case EngineeringSuffixMode.ESM_M:
                    mug *= 1000.0m;
                    break;
                case EngineeringSuffixMode.ESM_K:
                    mug *= 0.001m;
                    break;
                case EngineeringSuffixMode.ESM_MEGA:
                    mug *= 0.000001m;
                    break;
            }
            return (double)mug;
        }
 
        string getStrValue()
        {
            return getStrValue(engineeringSuffixMode, false);
        }

        /// <summary>
        /// Unlike ToString, this checks the enable option: an optional value that is switched off
        /// returns the UNUSED resource text instead of a number.
        /// </summary>
        public virtual string GetStrMessage()
        {
            if (_EnableOption && _Enabled == false)
            {
                return res.GetString("UNUSED");
            }
            return getStrValue(engineeringSuffixMode, false);
        }

        /// <summary>
        /// Formats the current value by type and stores the text in _Text before returning it; pol
        /// true negates only the INT and double results. Example for TYPE_DOUBLE: dValue 0.0025
        /// with ESM_M and sFormat "0.0" gives 1 * 1000 * 0.0025 = 2.5, printed as "2.5".
        /// </summary>
        protected string getStrValue(EngineeringSuffixMode suf,bool pol)
        {
            string ret = "";
            double mug, iiplus = 1.0;
            int iplus = 1;
            mug = getMug(suf);
            if (pol == true)
            {
                iiplus = -1.0;
                iplus = -1;
            }

            switch (dataType)
            {
                case DataType.TYPE_BOOL:
                    if (bValue == true)
                    {
                        ret = msgtxt.TRUE;
                    }
                    else
                    {
                        ret = msgtxt.FALSE;
                    }
                    break;
                case DataType.TYPE_INT:
                    int i = iplus * iValue;
                    ret = i.ToString();
                    break;
                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                    // The sign, the multiplier and the value are each turned into a decimal
                    // through their text, so the product is taken in decimal rather than double
                    // before sFormat is applied.
                    decimal dmug1 = Decimal.Parse(iiplus.ToString());
                    decimal dmug2 = Decimal.Parse(mug.ToString());
                    decimal ddval = Decimal.Parse(dValue.ToString());

                    ret = (dmug1 * dmug2 * ddval).ToString(sFormat);
                    break;
                case DataType.TYPE_STRING:
                    if (_Text.Length > maxlen)
                    {
                        ret = _Text.Substring(0, maxlen);
                    }
                    else
                    {
                        ret = _Text;
                    }
                    break;

                // iValue is in tenths of a second, 36000 per hour and 600 per minute. For 37234,
                // the hour part is 1 with remainder 1234; that gives 2 minutes with remainder 34,
                // which is 3 seconds and 4 tenths, shown as 1:02:03.4.
                case DataType.TYPE_H_M_S_D://0:0:0.0
                    int zan2 = iValue % 36000;
                    int zan3 = zan2 % 600;
                    ret = (iValue / 36000).ToString() + ":" + (zan2 / 600).ToString("00") + ":" +
                          (zan3 / 10).ToString("00") + "." + (zan3 % 10).ToString("0");
                    break;
                // iValue is in minutes: 125 shows as 2:05.
                case DataType.TYPE_H_M://0:00
                    int min3 = iValue;
                    int zan4 = min3 / 60;
                    ret = zan4.ToString() + ":" + (min3 % 60).ToString("00");
                    break;
                // iValue is in seconds: 3725 shows as 1:02:05, or as 1:02 when Suffix is exactly
                // "h:min".
                case DataType.TYPE_H_M_S://245:00:00
                    int zan = iValue % 3600;
                    if (Suffix == "h:min")
                    {
                        int min = iValue / 3600;
                        ret = min.ToString() + ":" + (zan / 60).ToString("00");
                    }
                    else
                    {
                        ret = (iValue / 3600).ToString() + ":" + (zan / 60).ToString("00") + ":" + (zan % 60).ToString("00");
                    }
                    break;
            }
            _Text = ret;
            return ret;
        }
        public virtual string getStrValueWithSuffix()
        {
            return getStrValueWithSuffix(engineeringSuffixMode);
        }
        /// <summary>
        /// Builds text such as 2.5[mV] for ESM_M with sSuffix "V". The bracket is left off when
        /// sSuffix is null or empty and for TYPE_BOOL, and ESM_NORMAL adds no prefix letter.
        /// </summary>
        string getStrValueWithSuffix(EngineeringSuffixMode suf)
        {
            string retsuf = "";
            switch (suf)
            {

                case EngineeringSuffixMode.ESM_U:
                    retsuf = "u";
                    break;
                case EngineeringSuffixMode.ESM_M:
                    retsuf = "m";
                    break;
                case EngineeringSuffixMode.ESM_K:
                    retsuf = "k";
                    break;
                case EngineeringSuffixMode.ESM_MEGA:
                    retsuf = "M";
                    break;
            }
            if (dataType != DataType.TYPE_BOOL)
            {
                if (string.IsNullOrEmpty(sSuffix))
                {
                    return getStrValue(suf, false);
                }
                return getStrValue(suf, false) + "[" + retsuf + sSuffix + "]";

            }
            return getStrValue(suf, false);
        }
        /// <summary>
        /// Stores the "no value" sentinel in iValue only; dValue and _Text keep their old contents.
        /// </summary>
        public void SetCansel()
        {
            iValue = _iCansel;
        }
        public bool Checked
        {
            get { return bValue; }
            // The text becomes "True" or "False" from bool.ToString, the form that
            // SetValue(string) parses back for TYPE_BOOL.
            set { bValue = value; _Text = bValue.ToString(); }
        }

        public string Caption
        {
            get
            {
                return sCaption;
            }
            set
            {
                sCaption = value;
            }
        }


        public string CaptionLocal
        {
            get
            {
                return sCaptionLocal;
            }
        }

        public bool EnableOption
        {
            get { return _EnableOption; }
            set { _EnableOption = value; }
        }
        /// <summary>
        /// For BOOL, the enabled state follows bValue.
        /// </summary>
        public bool Enabled
        {
            get
            {
                switch (dataType)
                {
                    case DataType.TYPE_BOOL:
                        _Enabled = bValue;
                        break;
                }
                return _Enabled;
            }
            set
            {
                if (dataType == DataType.TYPE_BOOL)
                {
                    bValue = value;
                }
                _Enabled = value;
                // Enabling re-runs ChkValue so ErrMsg reflects the current value at once;
                // disabling clears ErrMsg. For TYPE_BOOL the flag and bValue are set together.
                if (_Enabled == true)
                {
                    ChkValue();
                }
                else
                {
                    ErrMsg = null;
                }
            }
        }
 

        public string Suffix
        {
            get
            {
                return sSuffix;
            }
            set
            {
                sSuffix = value as string;
            }
        }
        public int ByteSize
        {
            get
            {
                return _ByteSize;
            }
            set
            {
                _ByteSize = value;
            }
        }
        public int BitSize
        {
            get
            {
                return _BitSize;
            }
            set
            {
                _BitSize = value;
            }
        }
        public int BitOffset
        {
            get
            {
                return _BitOffset;
            }
            set
            {
                _BitOffset = value;
            }
        }


        /// <summary>
        /// Reads go through ToInt32, so _Pol and the sentinel rule apply. Writes use DIRECT_NOCHK,
        /// which stores iValue without clamping, sets or clears ErrMsg, and leaves dValue as it
        /// was.
        /// </summary>
        public int iVlue
        {
            get { return ToInt32(); }
            set { SetValue(ActionMode.DIRECT_NOCHK, value); }
        }
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        public bool Pol
        {
            get { return _Pol;}
            set { _Pol = value; }
        }
        public double dVlue
        {
            get { return ToDouble(); }
            set { SetValue(ActionMode.DIRECT_NOCHK, value); }
        }
        public double dMin
        {
            get
            {
                return _dMin;
            }
            // Keeps the int bound in step by truncating toward zero: 2.9 gives 2 and -2.9 gives
            // -2.
            set
            {
                _dMin = value;
                _iMin = (int)_dMin;
            }
        }
        public double dMax
        {
            get
            {
                return _dMax;
            }
            set
            {
                _dMax = value;
                _iMax = (int)_dMax;
            }
        }
        public double Resolution
        {
            get
            {
                return dResolution;
            }
            set
            {
                dResolution = value;
            }
        }
        public string Format
        {
            get
            {
                return sFormat;
            }
            set
            {
                sFormat = value;
            }
        }
        public double ToDouble()
        {
            return ToDouble(engineeringSuffixMode);
        }
        public float ToFloat()
        {
            float num = (float)ToDouble();
            return num;
        }
        /// <summary>
        /// Returns the value in the chosen engineering unit. A sentinel iValue is returned as it
        /// is, whatever the type. Step-counted types give multiplier * iValue * dResolution and the
        /// double types scale dValue; both are negated when _Pol is set and round-tripped through
        /// sFormat, so with "0.00" an iValue of 25 at resolution 0.1 gives 2.5. TYPE_STRING and
        /// TYPE_BOOL give 0.
        /// </summary>
        public double ToDouble(EngineeringSuffixMode suf)
        {
            double num = 0;
            if (this._iCansel == this.iValue)
            {
                return this.iValue;
            }
            double mug = getMug(suf);
            decimal dmug = Decimal.Parse(mug.ToString());
            decimal dival;
            decimal ddRes = Decimal.Parse(dResolution.ToString());
            decimal dtnum;
            switch (dataType)
            {
                case DataType.TYPE_INT:
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M_S_D:
                case DataType.TYPE_H_M:
                    dival = Decimal.Parse(iValue.ToString());
                    dtnum = dmug * dival * ddRes;
                    if (_Pol == true)
                    {
                        dtnum *= -1;
                    }
                    num = Double.Parse(dtnum.ToString(sFormat));
                    break;
                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                    dival = Decimal.Parse(dValue.ToString());
                    dtnum = dmug * dival;
                    if (_Pol == true)
                    {
                        dtnum *= -1;
                    }
                    num = Double.Parse(dtnum.ToString(sFormat));
                    break;
                case DataType.TYPE_STRING:
                    break;
            }
            return num;
        }
        public virtual int ToInt32()
        {
            return ToInt32(engineeringSuffixMode);
        }
        /// <summary>
        /// Returns the step count. For the double types, dValue is first rounded by sFormat and
        /// then divided by dResolution with truncation: 2.57 with "0.0" and resolution 0.1 gives
        /// 2.6 / 0.1 = 26. The sentinel is returned unchanged, and _Pol negates every other result.
        /// </summary>
        public int ToInt32(EngineeringSuffixMode suf)
        {
            int num = 0;
            if (this._iCansel == this.iValue)
            {
                return iValue;
            }
            switch (dataType)
            {
                case DataType.TYPE_INT:
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M_S_D:
                case DataType.TYPE_H_M:
                    num = iValue;
                    if (_Pol == true)
                    {
                        num *= -1;
                    }
                    break;
                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                    decimal ddval = (decimal)dValue;
                    decimal ddres = (decimal)dResolution;
                    num = (int)(Decimal.Parse(ddval.ToString(sFormat)) / ddres);
                    if (_Pol == true)
                    {
                        num *= -1;
                    }
                    break;

                case DataType.TYPE_STRING:
                    break;
            }
            return num;
        }
    

        /// <summary>
        /// 文字列による測定値から物理センサ値への変換
        /// </summary>
        /// <param name="str">文字列数値</param>
        public ActionStatus SetValue(string str)
        {
            // Failed parsing returns ACTST_NG with ErrMsg already set by TryParse. The status of
            // the inner SetValue calls is not passed on, so an out-of-range number still returns
            // ACTST_OK and shows up only in ErrMsg.
            ActionStatus actst = ActionStatus.ACTST_OK;
            if (!TryParse(str))
            {
                return ActionStatus.ACTST_NG;
            }
            switch (dataType)
            {
                case DataType.TYPE_BOOL:
                    // bool.Parse accepts "True" or "False" in any letter case, text that TryParse
                    // has already checked.
                    bValue = bool.Parse(str);
                    _Text = bValue.ToString();
                    break;

                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                    // "---" is the text form of the sentinel, matching what GetString(double)
                    // returns for NaN; it is stored without a range check.
                    if ("---" == str)
                    {
                        SetValue(ActionMode.DIRECT_NOCHK, _iCansel);
                    }
                    else
                    {
                        // Blank input counts as zero. IN_RANGE stores an out-of-range number as
                        // given and records the range message in ErrMsg instead of clamping; _Text
                        // is then rebuilt from the stored value in the base unit.
                        if (str.Trim() == "")
                        {
                            str = "0.0";
                        }
                        SetValue(ActionMode.IN_RANGE, double.Parse(str));
                    }
                    _Text = getStrValue(EngineeringSuffixMode.ESM_NORMAL, false);
                    break;

                case DataType.TYPE_INT:
                    if ("---" == str)
                    {
                        SetValue(ActionMode.DIRECT_NOCHK, _iCansel);
                    }
                    else
                    {
                        if (str.Trim() == "")
                        {
                            str = "0";
                        }
                        SetValue(ActionMode.IN_RANGE, int.Parse(str));
                    }
                    _Text = getStrValue(EngineeringSuffixMode.ESM_NORMAL, false);
                    break;
                // A single number is taken as given, and "h:mm" becomes minutes: "2:05" gives
                // 125. Fields after the second are ignored.
                case DataType.TYPE_H_M://0:00
                    if (str.Trim() == "")
                    {
                        str = "0";
                    }
                    string[] hof = str.Split(':');
                    int sec1;
                    if (hof.Length == 1)
                    {
                        sec1 = int.Parse(hof[0]);
                    }
                    else
                    {
                        sec1 = (int.Parse(hof[0]) * 60) + int.Parse(hof[1]);
                    }
                    SetValue(ActionMode.IN_RANGE, sec1);

                    int zan4 = sec1 % 60;
                    _Text = (sec1 / 60).ToString() + ":" + zan4.ToString("00");
                    break;
                // One field is seconds, two fields are minutes and seconds ("2:05" is 125), and
                // three are hours, minutes and seconds ("1:02:05" is 3725). _Text is then rebuilt
                // as h:mm:ss, so "2:05" is shown as 0:02:05.
                case DataType.TYPE_H_M_S://245:00:00
                    if (str.Trim() == "")
                    {
                        str = "0";
                    }
                    string[] hms = str.Split(':');
                    int sec;
                    if (hms.Length == 1)
                    {
                        sec = int.Parse(hms[0]);
                    }
                    else if (hms.Length == 2)
                    {
                        sec = (int.Parse(hms[0]) * 60) + int.Parse(hms[1]);
                    }
                    else
                    {
                        sec = (int.Parse(hms[0]) * 3600) + (int.Parse(hms[1]) * 60) + int.Parse(hms[2]);
                    }
                    SetValue(ActionMode.IN_RANGE, sec);
                    int zan = sec % 3600;
                    _Text = (sec / 3600).ToString() + ":" + (zan / 60).ToString("00") + ":" + (zan % 60).ToString("00");
                    break;

                case DataType.TYPE_STRING:
                    _Text = str;
                    break;
                // Nothing is parsed or stored for this type, and the status stays ACTST_OK.
                case DataType.TYPE_H_M_S_D://0:0:0.0
                    break;
            }
            return actst;
        }
        /// <summary>
        /// データベースから測定値を読み出しセットする
        /// </summary>
        /// <param name="dbRs"></param>
        public ActionStatus SetValue(dao.Recordset dbRs)
        {
            // Reads the field named by sCaption and parses it as text; a COMException from the
            // recordset is swallowed and reported as ACTST_NG.
            try
            {
                string buf = dbRs.Fields[sCaption].Value.ToString();
                return SetValue(buf);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }

            return ActionStatus.ACTST_NG;
        }
        /// <summary>
        /// Reads the field whose name is sCaption followed by opt; unlike the overload above, COM
        /// errors are not caught here.
        /// </summary>
        public ActionStatus SetValue(dao.Recordset dbRs, string opt)
        {
            string buf = dbRs.Fields[sCaption + opt].Value.ToString();
            return SetValue(buf);
        }
        public void GetValue(dao.Recordset dbRs)
        {
            // Writes the Text property into the field named by sCaption, the same field that
            // SetValue(dao.Recordset) reads.
            dbRs.Fields[sCaption].Value = this.Text;
        }
        public void GetValue(dao.Recordset dbRs, string opt)
        {
            dbRs.Fields[sCaption+opt].Value = this.Text;
        }
        /// <summary>
        /// Min-Maxより下値を設定しようとしたら、Minに、大きい値を設定しようとしたらMaxに固定する
        /// </summary>
        /// <returns></returns>
        private ActionStatus checkMinMaxDoubleLimit()
        {
            // Clamps dValue only; iValue and ErrMsg are left as they are.
            ActionStatus actst = ActionStatus.ACTST_OK;
            if (dValue > _dMax)
            {
                dValue = _dMax;
                actst = ActionStatus.ACTST_MAX;
            }
            else if (dValue < _dMin)
            {
                dValue = _dMin;
                actst = ActionStatus.ACTST_MIN;
            }
            return actst;
        }
        /// <summary>
        /// Min-Maxより下値を設定しようとしたら、Minに、大きい値を設定しようとしたらMaxが帰る
        /// </summary>
        /// <returns></returns>
        private ActionStatus checkMinMaxDouble()
        {
            // Leaves dValue untouched. An out-of-range value fills ErrMsg with the range text from
            // GetToolTipMessage, and an in-range value clears it.
            ActionStatus actst = ActionStatus.ACTST_OK;
            if (dValue > _dMax)
            {
                actst = ActionStatus.ACTST_MAX;
                setErrInfo();
            }
            else if (dValue < _dMin)
            {
                actst = ActionStatus.ACTST_MIN;
                setErrInfo();
            }
            else
            {
                ErrMsg = null;
            }
            return actst;
        }
       
        /// <summary>
        /// Min-Maxより下値を設定しようとしたら、Minに、大きい値を設定しようとしたらMaxに固定する
        /// </summary>
        /// <returns></returns>
        private ActionStatus checkMinMaxIntLimit()
        {
            // Clamps iValue only; dValue and ErrMsg are left as they are.
            ActionStatus actst = ActionStatus.ACTST_OK;
            if (iValue > _iMax)
            {
                iValue = _iMax;
                actst = ActionStatus.ACTST_MAX;
            }
            else if (iValue < _iMin)
            {
                iValue = _iMin;
                actst = ActionStatus.ACTST_MIN;
            }
            return actst;
        }
        /// <summary>
        /// Min-Maxより下値を設定しようとしたら、Minに、大きい値を設定しようとしたらMaxが帰る
        /// </summary>
        /// <returns></returns>
        private ActionStatus checkMinMaxInt()
        {
            // Same as checkMinMaxDouble, but tests iValue against _iMin and _iMax.
            ActionStatus actst = ActionStatus.ACTST_OK;
            if (iValue > _iMax)
            {
                actst = ActionStatus.ACTST_MAX;
                setErrInfo();
            }
            else if (iValue < _iMin)
            {
                actst = ActionStatus.ACTST_MIN;
                setErrInfo();
            }
            else
            {
                ErrMsg = null;
            }
            return actst;
        }
        /// <summary>
        /// ActionMode.IN_RANGEで設定しようとすると、正常な値以外が帰る
        /// DIRECTで設定しようとすると、正常な値に修正されて帰る
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="dValue"></param>
        public ActionStatus SetValue(ActionMode mode, double dValue)
        {
            // Input is in the unit set by engineeringSuffixMode. The listed values, the float and
            // double extremes, and NaN all map to the sentinel, which is then stored in both
            // fields with no check, and ACTST_OK is returned.
            ActionStatus actst = ActionStatus.ACTST_OK;
            decimal ddval;
            decimal ddRes = Decimal.Parse(dResolution.ToString());

            if (214748.4 == dValue || 2147484000 == dValue || Single.MaxValue == dValue ||
                 Single.MinValue == dValue || double.MaxValue == dValue || double.MinValue == dValue
                  || Double.IsNaN(dValue))
            {
                dValue = this._iCansel;
            }
            // (int)dValue truncates, so any value whose integer part equals _iCansel is taken as
            // the sentinel.
            if (this._iCansel == (int)dValue)
            {
                ddval = Decimal.Parse(dValue.ToString());
                this.iValue = (int)dValue;
                this.dValue = dValue;
                return ActionStatus.ACTST_OK;
            }
            // Converts from the engineering unit to the base unit in decimal: with ESM_K, whose
            // multiplier is 0.001, an input of 2.5 becomes 2500.
            decimal dmug = (decimal)getMug(engineeringSuffixMode);
            decimal ddouble = (decimal)dValue;
            dValue = (double)(ddouble/dmug);



            // Derives the number of decimals to round to from sFormat. A format containing '.'
            // gives its length minus 2, so "0.00" gives 2 and "0.0" gives 1; a format without '.',
            // or no format, gives 0.
            int k;
            if (sFormat != null)
            {
                k = sFormat.IndexOf('.');
                if (0 <= k)
                {
                    k = sFormat.Length - 2;
                }
                else
                {
                    k = 0;
                }
            }
            else
            {
                k = 0;
            }

            // Continuing the example, 2500 rounded to 1 decimal stays 2500.0, and with dResolution
            // 0.1 the step count becomes 25000. Math.Round defaults to rounding half to even, so
            // 2.25 rounded to 1 decimal gives 2.2.
            dValue = Math.Round(dValue, k);
            // DIRECT stores the value and clamps it into range. IN_RANGE and DIRECT_NOCHK store it
            // as given and report through ErrMsg. INDIRECT adds to the current dValue and
            // INDIRECT_MUL multiplies it, then both clamp. MAX and MIN set dValue to a bound
            // without changing iValue. Any other mode, such as TOGGLE, changes nothing and returns
            // ACTST_OK.
            switch (mode)
            {
                case ActionMode.DIRECT:
                    this.dValue = dValue;
                    ddval = Decimal.Parse(dValue.ToString());
                    iValue = (int)(ddval / ddRes);
                    actst = checkMinMaxDoubleLimit();
                    break;
                case ActionMode.IN_RANGE:
                case ActionMode.DIRECT_NOCHK:
                    this.dValue = dValue;
                    ddval = Decimal.Parse(dValue.ToString());
                    iValue = (int)(ddval / ddRes);
                    actst = checkMinMaxDouble();
                    break;
                case ActionMode.INDIRECT:
                    this.dValue += dValue;
                    ddval = Decimal.Parse(dValue.ToString());
                    iValue = (int)(ddval / ddRes);
                    actst = checkMinMaxDoubleLimit();
                    break;
                case ActionMode.INDIRECT_MUL:
                    this.dValue *= dValue;
                    ddval = Decimal.Parse(dValue.ToString());
                    iValue = (int)(ddval / ddRes);
                    actst = checkMinMaxDoubleLimit();
                    break;
                case ActionMode.MAX:
                    this.dValue = _dMax;
                    actst = ActionStatus.ACTST_MAX;
                    break;
                case ActionMode.MIN:
                    this.dValue = _dMin;
                    actst = ActionStatus.ACTST_MIN;
                    break;
            }
            return actst;
        }
        /// <summary>
        /// SetValue(ActionMode mode, double dValue)を呼んでやりたいことはできると思うが，数値が丸め込まれる部分がニガテなので
        ///  注意：ActionMode.IN_RANGEで設定しようとすると、正常な値以外が帰る
        ///  DIRECTで設定しようとすると、正常な値に修正されて帰る
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="iValue"></param>
        public ActionStatus SetValue(ActionMode mode, int iValue)
        {
            // Takes a step count, with no engineering multiplier applied. dValue is derived as
            // iValue * dResolution in decimal, so 25 steps of 0.1 give 2.5.
            ActionStatus actst = ActionStatus.ACTST_OK;
            decimal ddival;
            decimal ddRes = Decimal.Parse(dResolution.ToString());

            if (2147484000 ==(double) iValue)
            {
                iValue = this._iCansel;
            }
            // The sentinel is stored with dValue set to sentinel * dResolution, and no range check
            // is made.
            if (this._iCansel == iValue)
            {
                ddival = Decimal.Parse(iValue.ToString());
                this.iValue = iValue;
                dValue = Double.Parse((ddival * ddRes).ToString());
                return ActionStatus.ACTST_OK;
            }

            // Modes follow the double overload, with these differences: DIRECT_NOCHK updates
            // iValue only and leaves dValue as it was, MAX and MIN set iValue only, and TOGGLE
            // computes 1 - iValue, swapping 0 and 1 and turning any other v into 1 - v.
            switch (mode)
            {
                case ActionMode.DIRECT:
                    this.iValue = iValue;
                    ddival = Decimal.Parse(iValue.ToString());
                    dValue = Double.Parse((ddival * ddRes).ToString());
                    actst = checkMinMaxIntLimit();
                    break;
                case ActionMode.IN_RANGE:
                    this.iValue = iValue;
                    ddival = Decimal.Parse(iValue.ToString());
                    dValue = Double.Parse((ddival * ddRes).ToString());
                    actst = checkMinMaxInt();
                    break;
                case ActionMode.INDIRECT:
                    this.iValue += iValue;
                    ddival = Decimal.Parse(iValue.ToString());
                    dValue = Double.Parse((ddival * ddRes).ToString());
                    actst = checkMinMaxIntLimit();
                    break;
                case ActionMode.INDIRECT_MUL:
                    this.iValue *= iValue;
                    ddival = Decimal.Parse(iValue.ToString());
                    dValue = Double.Parse((ddival * ddRes).ToString());
                    actst = checkMinMaxIntLimit();
                    break;
                case ActionMode.MAX:
                    this.iValue = _iMax;
                    actst = ActionStatus.ACTST_MAX;
                    break;
                case ActionMode.MIN:
                    this.iValue = _iMin;
                    actst = ActionStatus.ACTST_MIN;
                    break;
                case ActionMode.DIRECT_NOCHK:
                    this.iValue = iValue;
                    actst = checkMinMaxInt();
                    break;
                case ActionMode.TOGGLE:
                    this.iValue = 1 - this.iValue;
                    break;
            }
            return actst;
        }


        public void SetEnabmelDebugPrint(bool b)
        {
            EnableDebugPrint = b;
        }
        /// <summary>
        /// Re-checks the stored value by type and returns the status without changing the value.
        /// Out-of-range int and time values pass the range to ErrInfo.setErrInfo and then refresh
        /// ErrMsg through checkMinMaxInt; the double types do the same with the double bounds. An
        /// in-range value leaves ErrMsg untouched. TYPE_BOOL, TYPE_STRING and TYPE_H_M_S_D are not
        /// checked.
        /// </summary>
        public ActionStatus ChkValue()
        {
            ActionStatus ast = ActionStatus.ACTST_OK;
            if (_EnableOption && _Enabled == false)
            {
                return ActionStatus.ACTST_OK;
            }
            switch (dataType)
            {
                case DataType.TYPE_INT:
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M:
                    ast = ChkValue(iValue);

                    if (ActionStatus.ACTST_OK != ast)
                    {
                        ErrInfo.setErrInfo(CaptionLocal, _iMin, _iMax);
                        checkMinMaxInt();
                    }
                    break;
                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                    ast = ChkValue(dValue);
                    if (ActionStatus.ACTST_OK != ast)
                    {
                        ErrInfo.setErrInfo(CaptionLocal, _dMin, _dMax);
                        checkMinMaxDouble();
                    }
                    break;
                case DataType.TYPE_STRING:
                    break;

                case DataType.TYPE_H_M_S_D://0:0:0.0
                    break;
            }
            return ast;
        }

        /// <summary>
        /// Checks a candidate value without storing it or touching ErrMsg. The bounds are
        /// inclusive, so a value equal to _dMax is ACTST_OK, and a disabled optional value always
        /// passes.
        /// </summary>
        public ActionStatus ChkValue(double dValue)
        {
            ActionStatus ast = ActionStatus.ACTST_OK;
            if (_EnableOption && _Enabled == false)
            {
                return ActionStatus.ACTST_OK;
            }
            if (dValue > _dMax)
            {
                ast = ActionStatus.ACTST_MAX;
            }
            else if (dValue < _dMin)
            {
                ast = ActionStatus.ACTST_MIN;
            }
            return ast;
        }
        /// <summary>
        /// Same as ChkValue(double), but tests an int candidate against _iMin and _iMax.
        /// </summary>
        public ActionStatus ChkValue(int iValue)
        {
            ActionStatus ast = ActionStatus.ACTST_OK;
            if (_EnableOption && _Enabled == false)
            {
                return ActionStatus.ACTST_OK;
            }
            if (iValue > _iMax)
            {
                ast = ActionStatus.ACTST_MAX;
            }
            else if (iValue < _iMin)
            {
                ast = ActionStatus.ACTST_MIN;
            }
            return ast;
        }

        /// <summary>
        /// Sets the engineering mode and resolution together; a null format keeps the current
        /// sFormat. iValue is not rescaled, so step-counted values read back through the new
        /// resolution.
        /// </summary>
        public void SetSuffixMode(EngineeringSuffixMode suf, string format, double dres)
        {
            engineeringSuffixMode = suf;
            if (format != null)
            {
                sFormat = format;
            }
            dResolution = dres;
        }
        public DataType GetDataType()
        {
            return dataType;
        }
        public void SetDataType(DataType dt)
        {
            dataType = dt;
        }
        /// <summary>
        /// Sets the double bounds, the resolution and the unit. Unlike the dMin and dMax setters,
        /// it leaves _iMin and _iMax as they were, so int checks keep their previous bounds.
        /// </summary>
        public void SetMinMax(double dMin, double dMax, double dResolution, string sSuffix)
        {
            _dMin = dMin;
            _dMax = dMax;
            this.dResolution = dResolution;
            this.sSuffix = sSuffix;
        }
        /// <summary>
        /// Prints the caption and the formatted value to the console; the formatting also refreshes
        /// _Text.
        /// </summary>
        public void DebugPrint()
        {
            System.Console.WriteLine(sCaption + ":" + getStrValue());
        }


        /// <summary>
        /// Fills the "ErrInfo" resource with an int range. TYPE_H_M bounds are divided by 60 and
        /// TYPE_H_M_S bounds by 3600, both truncated. Other types are scaled by the engineering
        /// multiplier, so 0..500 with ESM_M appears as 0..500000.
        /// </summary>
        string GetErrInfo(string sCaption, int iMin, int iMax)
        {
            string rets;
            string sFormat;

            sFormat = res.GetString("ErrInfo"); 

            if (dataType == DataType.TYPE_H_M)
            {
                return string.Format(sFormat, (iMin / 60), (iMax / 60));
            }
            else if (dataType == DataType.TYPE_H_M_S)
            {
                return string.Format(sFormat, (iMin / 3600), (iMax / 3600));
            }

            decimal mug =(decimal)getMug(engineeringSuffixMode);
            decimal imin = (decimal)iMin*mug;
            decimal imax = (decimal)iMax*mug;
            rets = string.Format(sFormat, imin, imax);
            return rets;
        }
        /// <summary>
        /// Fills the "ErrInfo_Time" resource with the bounds as text. For TYPE_H_M_S the seconds
        /// are split into whole hours and whole minutes, so 9000 reads 2:30; for TYPE_H_M the
        /// minutes are split by 60, so 125 reads 2:05. A single-digit second field gets a leading
        /// zero, and other types pass the raw ints.
        /// </summary>
        string GetErrInfo_Time(string sCaption, int iMin, int iMax)
        {
            string sFormat;
            sFormat = res.GetString("ErrInfo_Time");
            if (dataType == DataType.TYPE_H_M_S)
            {
                string tf1, tf2;
                int min1,h1,sec1,min2,h2,sec2;
                min1 = iMin / 3600;
                sec1 = iMin - (min1 * 3600);
                h1 = sec1 / 60;
                min2 = iMax / 3600;
                sec2 = iMax - (min2 * 3600);
                h2 = sec2 / 60;
                if (h1 <= 9)
                {
                    tf1 = min1.ToString() + ":" + "0" + h1.ToString();
                }
                else
                {
                    tf1 = min1.ToString() + ":" + h1.ToString();
                }
                if (h2 <= 9)
                {
                    tf2 = min2.ToString() + ":" + "0" + h2.ToString();
                }
                else
                {
                    tf2 = min2.ToString() + ":" + h2.ToString();
                }
                return string.Format(sFormat, tf1, tf2);

            }
            else if (dataType == DataType.TYPE_H_M)
            {
                string tf1, tf2;
                int min1,h1,min2,h2;
                min1 = iMin / 60;
                h1 = iMin%60;
                min2 = iMax / 60;
                h2 = iMax%60;
                if (h1 <= 9)
                {
                    tf1 = min1.ToString() + ":" + "0" + h1.ToString();
                }
                else
                {
                    tf1 = min1.ToString() + ":" + h1.ToString();
                }
                if (h2 <= 9)
                {
                    tf2 = min2.ToString() + ":" + "0" + h2.ToString();
                }
                else
                {
                    tf2 = min2.ToString() + ":" + h2.ToString();
                }
                return string.Format(sFormat, tf1, tf2);
            }
            else
            {
                return string.Format(sFormat, iMin, iMax);
            }
        }
        /// <summary>
        /// Sets ErrMsg to the range message, except for a disabled optional value, whose message is
        /// cleared instead.
        /// </summary>
        private void setErrInfo()
        {
            if (_EnableOption && _Enabled == false)
            {
                ErrMsg = null;
            }
            else
            {
                ErrMsg = GetToolTipMessage();
            }
        }

        /// <summary>
        /// The bounds are multiplied by the engineering multiplier in double, so a _dMax of 0.5
        /// with ESM_M reads 500.
        /// </summary>
        string GetErrInfo(string sCaption, double dMin, double dMax)
        {
            string sFormat;
            double mug = 1.0;
            mug = getMug(engineeringSuffixMode);
            sFormat = res.GetString("ErrInfo"); 
            return string.Format(sFormat, dMin * mug, dMax * mug);
        }

        /// <summary>
        /// "---" is always accepted as the sentinel. Only BOOL, the double types, INT, H_M and
        /// H_M_S are checked, using the current culture. Success does not clear ErrMsg.
        /// </summary>
        public bool TryParse(string data)
        {
            bool rb = true;
            if ("---" == data)
            {
                return rb;
            }
            switch (dataType)
            {
                case DataType.TYPE_BOOL:
                    bool b;
                    rb = bool.TryParse(data,out b);
                    break;
                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                    double d;
                    rb = double.TryParse(data, out d);
                    break;
                case DataType.TYPE_INT:
                    int i;
                    rb = Int32.TryParse(data, out i);
                    break;
                case DataType.TYPE_STRING:
                    break;
                case DataType.TYPE_H_M:
                case DataType.TYPE_H_M_S:
                    // Blank time text passes, because SetValue(string) treats it as zero. Only the
                    // first two fields are checked for TYPE_H_M and the first three for
                    // TYPE_H_M_S, matching how SetValue reads them.
                    if (data.Trim() != "")
                    {
                        string[] f = data.Split(':');
                        for (int n = 0; n < f.Length && n < (dataType == DataType.TYPE_H_M ? 2 : 3); n++)
                        {
                            int h;
                            if (!Int32.TryParse(f[n], out h))
                            {
                                rb = false;
                            }
                        }
                    }
                    break;
                case DataType.TYPE_H_M_S_D:
                    break;
            }
            // On failure, ErrMsg becomes the "FormatErr" resource text.
            if (!rb)
            {
                string s = res.GetString("FormatErr");
                ErrMsg = s;
            }

            return rb;
        }

        /// <summary>
        /// Returns the allowed-range text for the type, which setErrInfo also uses as ErrMsg.
        /// TYPE_STRING reports maxlen through msgtxt.STRING_MAXLEN, and TYPE_BOOL or any unlisted
        /// type gives null.
        /// </summary>
        public string GetToolTipMessage()
        {
            switch (dataType)
            {
                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                    return GetErrInfo(sCaption, _dMin, _dMax);
                case DataType.TYPE_INT:
                    return GetErrInfo(sCaption, _iMin, _iMax);
                case DataType.TYPE_STRING:
                    return string.Format(msgtxt.STRING_MAXLEN, this.maxlen.ToString());
                case DataType.TYPE_H_M:
                    return GetErrInfo_Time(sCaption, _iMin,_iMax);
                case DataType.TYPE_H_M_S:
                    return GetErrInfo_Time(sCaption, _iMin,_iMax);
                default:
                case DataType.TYPE_BOOL:
                    return null;
            }
        }
 
        #region Basic_Operation
        /// <summary>
        /// Steps the value up: double types by ten resolution steps, step-counted types by one, and
        /// bool is inverted. Fields change directly, with no range check, no ErrMsg update and no
        /// sync between dValue and iValue.
        /// </summary>
        public void IncValue()
        {
            switch (dataType)
            {
                case DataType.TYPE_BOOL:
                    bValue=(!bValue);
                    break;
                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                    dValue += dResolution * 10;
                    break;
                case DataType.TYPE_INT:
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M:
                    iValue++;
                    break;
                case DataType.TYPE_STRING:
                    _Text = "X" + _Text;
                    break;
                case DataType.TYPE_H_M_S_D:
                    break;
            }
        }
        /// <summary>
        /// Mirror of IncValue, stepping down by the same amounts.
        /// </summary>
        public void DecValue()
        {
            switch (dataType)
            {
                case DataType.TYPE_BOOL:
                    bValue = (!bValue);
                    break;
                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                    dValue -= dResolution * 10;
                    break;
                case DataType.TYPE_INT:
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M:
                    iValue--;
                    break;
                case DataType.TYPE_STRING:
                    _Text = _Text.Substring(1);
                    break;
                case DataType.TYPE_H_M_S_D:
                    break;
            }
        }
        #endregion

        #region Binary_Serialize
        /// <summary>
        /// Swaps two bytes in place; it is applied after writing and before reading 2-byte fields
        /// to change their byte order.
        /// </summary>
        void reverse2(byte[] array, int offset)
        {
            byte atmp = array[offset];
            byte btmp = array[offset + 1];
            array[offset] = btmp;
            array[offset + 1] = atmp;
        }
        /// <summary>
        /// Reverses four bytes in place, the 4-byte counterpart of reverse2.
        /// </summary>
        void reverse4(byte[] array, int offset)
        {
            byte atmp = array[offset];
            byte btmp = array[offset + 1];
            byte ctmp = array[offset + 2];
            byte dtmp = array[offset + 3];
            array[offset] = dtmp;
            array[offset + 1] = ctmp;
            array[offset + 2] = btmp;
            array[offset + 3] = atmp;
        }
        void setArryByte(byte[] array, int offset, int byteSize)
        {
            setArryByte(array, offset, byteSize, false);
        }
        /// <summary>
        /// Writes the value into array at offset using byteSize bytes. BitConverter produces bytes
        /// in host order, and the reversal at the end flips 2- and 4-byte fields, putting the most
        /// significant byte first on a little-endian host; other sizes are copied as produced, so a
        /// size of 1 takes the first byte. A disabled optional value writes _iCansel instead.
        /// </summary>
        void setArryByte(byte[] array, int offset, int byteSize,bool pol)
        {
            byte[] src;
            int num;
            switch (dataType)
            {
                // TYPE_FLAOT writes the single-precision bytes of dValue, not a step count.
                case DataType.TYPE_FLAOT:
                    float fval;
                    if (_EnableOption && _Enabled == false)
                    {
                        fval = (float)this._iCansel;
                    }
                    else
                    {
                        fval = (float)dValue;
                    }
                    src = BitConverter.GetBytes(fval);
                    for (int i = 0; i < byteSize; i++)
                    {
                        array[i + offset] = src[i];
                    }
                    break;
                case DataType.TYPE_DOUBLE:
                    if (_EnableOption && _Enabled == false)
                    {
                        num = (int)this._iCansel;
                    }
                    else if (pol)
                    {
                        // TYPE_DOUBLE writes dValue as a step count rounded half away from zero:
                        // dValue 1.3 with resolution 0.5 gives 2.6 + 0.5, stored as 3, and -1.3
                        // gives -3. With pol the sign is flipped first, so 1.3 is stored as -3.
                        if (dValue > 0)
                        {
                            num = (int)((-1.0 * dValue / dResolution) - 0.5);
                        }
                        else
                        {
                            num = (int)((-1.0 * dValue / dResolution) + 0.5);
                        }
                    }
                    else
                    {
                        
                        if (dValue > 0)
                        {
                            num = (int)((dValue / dResolution) + 0.5);
                        }
                        else
                        {
                            num = (int)((dValue / dResolution) - 0.5);
                        }
                    }
                    src = BitConverter.GetBytes(num);
                    for (int i = 0; i < byteSize; i++)
                    {
                        array[i + offset] = src[i];
                    }
                    break;
                case DataType.TYPE_INT:
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M_S_D:
                case DataType.TYPE_H_M:
                    if (_EnableOption && _Enabled == false)
                    {
                        src = BitConverter.GetBytes(this._iCansel);
                    }
                    else
                    {
                        src = BitConverter.GetBytes(iValue);
                    }
                    for (int i = 0; i < byteSize; i++)
                    {
                        array[i + offset] = src[i];
                    }
                    break;
                case DataType.TYPE_STRING:
                    break;
            }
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
        /// Packs a bit field by shifting the value left by bitOffset and OR-ing it into the byte.
        /// Bits are only set, never cleared, so the target byte must start at zero for a false bool
        /// or a zero int to read back as such; only the low 8 bits of iValue survive the byte cast.
        /// </summary>
        void setArryBit(byte[] array, int offset, int bitOffset)
        {
            byte tbyte = 0;
            switch (dataType)
            {
                case DataType.TYPE_BOOL:
                    if (bValue == true)
                    {
                        tbyte = 0x01;
                        tbyte <<= bitOffset;
                        array[offset] |= tbyte;
                    }
                    break;
                case DataType.TYPE_INT:
                    tbyte = (byte)iValue;
                    tbyte <<= bitOffset;
                    array[offset] |= tbyte;
                    break;
            }
        }
        /// <summary>
        /// Byte fields (_ByteSize not 0) are written whole; otherwise the value is a bit field at
        /// _BitOffset within the byte at offset. The returned next offset adds _ByteSize, which is
        /// 0 for bit fields, so consecutive bit fields share one byte.
        /// </summary>
        public virtual int BinarySerialize(byte[] array, int offset)
        {
            if (_ByteSize != 0)//バイトメソッド
            {
                setArryByte(array, offset, _ByteSize);
            }
            else //ビットメソッド
            {
                setArryBit(array, offset, _BitOffset);
            }
            return offset + _ByteSize;//アクセスした次のアドレスを返す
        }
        public virtual int BinarySerialize(byte[] array, int offset , bool pol)
        {
            if (_ByteSize != 0)//バイトメソッド
            {
                setArryByte(array, offset, _ByteSize,pol);
            }
            else //ビットメソッド
            {
                setArryBit(array, offset, _BitOffset);
            }
            return offset + _ByteSize;//アクセスした次のアドレスを返す
        }
        /// <summary>
        /// Writes at the shared cursor and advances it. _SerailzeCounterBefor holds the byte size
        /// of the previous field: when it is 0 (a bit field) and this is a byte field, the cursor
        /// first steps past the shared bit byte. Example: with bit fields at byte 5 followed by a
        /// 2-byte field, the cursor moves to 6, bytes 6 and 7 are written, and 8 is returned.
        /// </summary>
        public virtual int BinarySerialize(byte[] array)
        {
            if (_SerailzeCounterBefor == 0)
            {
                if(_ByteSize != 0)
                    _SerailzeCounter++;
            }
            _SerailzeCounter = BinarySerialize(array, _SerailzeCounter);
            _SerailzeCounterBefor = _ByteSize;
            return _SerailzeCounter;
        }
        /// <summary>
        /// Same walk as BinarySerialize(byte[]), passing pol through to flip the sign of
        /// TYPE_DOUBLE step counts.
        /// </summary>
        public virtual int BinarySerialize(byte[] array, bool pol)
        {
            if (_SerailzeCounterBefor == 0)
            {
                if (_ByteSize != 0)
                    _SerailzeCounter++;
            }
            _SerailzeCounter = BinarySerialize(array, _SerailzeCounter,pol);
            _SerailzeCounterBefor = _ByteSize;
            return _SerailzeCounter;
        }
        /// <summary>
        /// Reads a 1-, 2- or 4-byte integer stored most significant byte first. The reversal
        /// happens in place on the caller's buffer, so those bytes stay reversed afterwards. A
        /// 2-byte field is read signed when _dMin is below 0 and unsigned otherwise; any other size
        /// returns 0.
        /// </summary>
        protected virtual int getReaDataByte(byte[] array, int offset, int byteSize)
        {
            int retval = 0;
            switch (byteSize)
            {
                case 1:
                    retval = array[offset];
                    break;
                case 2:
                    reverse2(array, offset);
                    if (this._dMin < 0.0)
                    {
                        retval = System.BitConverter.ToInt16(array, offset);
                    }
                    else
                    {
                        retval = System.BitConverter.ToUInt16(array, offset);
                    }
                    break;
                case 4:
                    reverse4(array, offset);
                    retval = System.BitConverter.ToInt32(array, offset);
                    break;
            }
            return retval;
        }
        /// <summary>
        /// Reads a bit field: the byte is shifted right by bitOffset, then TYPE_BOOL takes the
        /// lowest bit and TYPE_INT keeps the lowest bitSize bits. Example: byte 0b10110100 with
        /// offset 2 and size 3 becomes 0b00101101, masked by 0b111 to 5.
        /// </summary>
        void setReaDataBit(byte[] array, int offset, int bitOffset, int bitSize)
        {
            byte tbyte = array[offset];
            byte tbyte2;
            int i;
            tbyte >>= bitOffset;

            switch (dataType)
            {
                case DataType.TYPE_BOOL:
                    if ((tbyte & 0x01) == 0)
                    {
                        bValue = false;
                    }
                    else
                    {
                        bValue = true;
                    }
                    break;
                case DataType.TYPE_INT:
                    tbyte2 = 0;
                    // Builds the mask one bit at a time, so a size of 3 gives 0b111; a size of 8
                    // or more gives 0xFF.
                    for (i = 0; i < bitSize; i++)
                    {
                        tbyte2 <<= 1;
                        tbyte2 |= 0x01;
                    }
                    tbyte &= tbyte2;
                    iValue = tbyte;
                    break;
            }

        }
        /// <summary>
        /// Multiplies in decimal through text, so 3 steps of 0.1 give 0.3 rather than the double
        /// product 0.30000000000000004.
        /// </summary>
        double GetResolutionValue(double value,double reso)
        {
            decimal ivalo = Decimal.Parse(value.ToString());
            decimal ires = Decimal.Parse(reso.ToString());
            return (double)(Double.Parse((ivalo * ires).ToString()));
        }
        /// <summary>
        /// Reads this field at offset and returns the next offset, mirroring BinarySerialize;
        /// TYPE_FLAOT and TYPE_STRING read nothing. A raw value equal to _iCansel switches the
        /// value off through the Enabled setter, which also clears ErrMsg; otherwise dValue becomes
        /// raw * dResolution.
        /// </summary>
        public virtual int BinaryDeSerialize(byte[] array, int offset)
        {
            if (_ByteSize != 0)//バイトメソッド
            {
                switch (dataType)
                {
                    case DataType.TYPE_FLAOT:
                        break;
                    case DataType.TYPE_DOUBLE:
                        iValue = getReaDataByte(array, offset, _ByteSize);
                        // For TYPE_DOUBLE the sentinel is also kept in dValue, while the step
                        // types below set dValue to 0.
                        if (_iCansel == iValue)
                        {
                            Enabled = false;
                            dValue = iValue;
                        }
                        else
                        {
                            dValue = GetResolutionValue(iValue, dResolution);
                        }
                        break;
                    case DataType.TYPE_INT:
                    case DataType.TYPE_H_M_S_D:
                    case DataType.TYPE_H_M:
                        iValue = getReaDataByte(array, offset, _ByteSize);
                        if (_iCansel == iValue)
                        {
                            Enabled = false;
                            dValue = 0;
                        }
                        else
                        {
                            dValue = GetResolutionValue(iValue, dResolution);
                        }

                        break;
                    // For TYPE_H_M_S, iValue is replaced by the truncated scaled value, so raw 30
                    // with resolution 60 ends as 1800 in both fields; the other step types keep
                    // the raw count in iValue.
                    case DataType.TYPE_H_M_S:
                        iValue = getReaDataByte(array, offset, _ByteSize);
                        if (_iCansel == iValue)
                        {
                            Enabled = false;
                            dValue = 0;
                        }
                        else
                        {
                            dValue = GetResolutionValue(iValue, dResolution);
                            iValue = (int)dValue;
                        }
                        break;
                    case DataType.TYPE_STRING:
                        break;
                }
            }
            else //ビットメソッド
            {
                setReaDataBit(array, offset, _BitOffset, _BitSize);
            }
            return offset + _ByteSize;//アクセスした次のアドレスを返す
        }
        /// <summary>
        /// Reads at the shared cursor with the same bit-byte step as BinarySerialize(byte[]). If
        /// the cursor is at or past the end of array, nothing is read and the cursor is returned
        /// unchanged.
        /// </summary>
        public int BinaryDeSerialize(byte[] array)
        {
            if (_SerailzeCounterBefor == 0)
            {
                if (_ByteSize != 0)
                    _SerailzeCounter++;
            }
            if (array.Length <= _SerailzeCounter)
            {
                return _SerailzeCounter;
            }
            _SerailzeCounter = BinaryDeSerialize(array, _SerailzeCounter);
            _SerailzeCounterBefor = _ByteSize;
            return _SerailzeCounter;
        }
        
        /// <summary>
        /// Starts a new walk at byte 0; setting _SerailzeCounterBefor to 1 keeps the first byte
        /// field from being pushed past byte 0 by the bit-byte step.
        /// </summary>
        public void ResetSerializeCounter()
        {
            _SerailzeCounter = 0;
            _SerailzeCounterBefor=1;
        }
        /// <summary>
        /// Starts a walk at count, and likewise keeps the first byte field from stepping past it.
        /// </summary>
        public void SetSerializeCounter(int count)
        {
            _SerailzeCounter = count;
            _SerailzeCounterBefor = 1;
        }
        /// <summary>
        /// Moves the cursor one byte forward and suppresses the bit-byte step for the next field.
        /// </summary>
        public void IncSerializeCounter()
        {
            _SerailzeCounter++;
            _SerailzeCounterBefor=1;
        }
        #endregion

        /// <summary>
        /// Uses the current engineering mode without the pol sign and, like every getStrValue call,
        /// overwrites _Text.
        /// </summary>
        public override string ToString()
        {
            return getStrValue(engineeringSuffixMode, false);
        }
        public string ToString(bool pol)
        {
            return getStrValue(engineeringSuffixMode,pol);
        }

        public void AssertEqual(IKiValue other,bool tf)
        {
            IKiValue avOther = (IKiValue)other;
            string ss, val;

            switch (dataType)
            {
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M:
                    if (this.iValue == other.ToInt32())
                        return ;
                    break;
                default:
                     ss = avOther.ToString();
                     val = this.ToString();
                    if (val.Equals(ss))
                        return ;
                    break;
                    
            }
        }
        /// <summary>
        /// Two values are equal when their data types and Ids match, Enabled matches if this value
        /// has the enable option, and the values agree. Time types compare iValue with
        /// other.ToInt32(), which applies the other value's _Pol and sentinel rule. All other types
        /// compare formatted text, so values that differ only beyond sFormat's decimals count as
        /// equal, and formatting refreshes _Text on both sides.
        /// </summary>
        public bool Equals(IKiValue other)
        {
            IKiValue avOther = (IKiValue)other;
            if (avOther == null)
            {
                return false;
            }
            if (this.dataType != avOther.GetDataType())
            {
                return false;
            }
            if (this.Id != avOther.Id)
            {
                return false;
            }
            if (this.EnableOption && this.Enabled != other.Enabled)
            {
                return false;
            }
            switch (dataType)
            {
                case DataType.TYPE_H_M_S:
                case DataType.TYPE_H_M:
                    if (this.iValue == other.ToInt32())
                        return true;
                    return false;
                default:

                    string s = avOther.ToString();
                    string val = this.ToString();
                    if (val.Equals(s))
                        return true;
                    return false;
                    }
        }

        /// <summary>
        /// Static, so one cursor is shared by every AbstractValue and subclass instance; walks over
        /// different buffers must not be interleaved.
        /// </summary>
        [NonSerialized]
        protected static int _SerailzeCounter = 0;
        /// <summary>
        /// Byte size of the last field walked; 0 marks a preceding bit field, and the reset methods
        /// set it to 1.
        /// </summary>
        [NonSerialized]
        protected static int _SerailzeCounterBefor = 0;

        #region IDataErrorInfo Members

        /// <summary>
        /// The object-level error is always null; data binding reads ErrMsg through the indexer
        /// instead.
        /// </summary>
        public string Error
        {
            get { return null; }
        }
        /// <summary>
        /// One message slot for the whole value. The range checks and TryParse set it; in-range
        /// checks, disabling and a disabled setErrInfo clear it.
        /// </summary>
        [NonSerialized]
        private string ErrMsg;
        /// <summary>
        /// Every column name returns the same message.
        /// </summary>
        public string this[string columnName]
        {
            get { return ErrMsg; }
        }
        public string GetErrMsg()
        {
            return ErrMsg;
        }
        /// <summary>
        /// Throws ArgumentException carrying ErrMsg, with sCaptionLocal as the parameter name,
        /// whenever a message is pending.
        /// </summary>
        public void ChkErrMsg()
        {
            if (ErrMsg != null)
            {
                throw new System.ArgumentException(ErrMsg, sCaptionLocal);
            }
        }
        /// <summary>
        /// Copies configuration and current value into dist, which must be an AbstractValue or the
        /// cast throws InvalidCastException. _Pol is not among the copied fields, so dist keeps its
        /// own.
        /// </summary>
        public void Copy(IKiValue dist)
        {
            AbstractValue av = (AbstractValue)dist;

            av.dataType = this.dataType;
            av._Id = _Id;
            av.sCaption = sCaption;
            av.sCaptionLocal = sCaptionLocal;
            av.dResolution = dResolution;
            av.sFormat = sFormat;
            av.dValue = dValue;
            av.iValue = iValue;
            av._dMin = this._dMin;
            av._dMax = this._dMax;
            av._iMin = this._iMin;
            av._iMax = this._iMax;
            av.sSuffix = sSuffix;
            av.engineeringSuffixMode = engineeringSuffixMode;
            av._Text = this._Text;

            av._iCansel = this._iCansel;
            av.bValue = bValue;

            av._EnableOption = _EnableOption;
            av._Enabled = _Enabled;

            av.maxlen = maxlen;

            av._ByteSize = _ByteSize;
            av._BitSize = _BitSize;
            av._BitOffset = _BitOffset;
            av._ScpiHeader = _ScpiHeader;
        }
        /// <summary>
        /// This is the same as Copy, except that bValue, _EnableOption and _Enabled keep their values in
        /// dist.
        /// </summary>
        public void ParseKiValue(IKiValue dist)
        {
            AbstractValue av = (AbstractValue)dist;

            av.dataType = this.dataType;
            av._Id = _Id;
            av.sCaption = sCaption;
            av.sCaptionLocal = sCaptionLocal;
            av.dResolution = dResolution;
            av.sFormat = sFormat;
            av.dValue = dValue;
            av.iValue = iValue;
            av._dMin = this._dMin;
            av._dMax = this._dMax;
            av._iMin = this._iMin;
            av._iMax = this._iMax;
            av.sSuffix = sSuffix;
            av.engineeringSuffixMode = engineeringSuffixMode;
            av._Text = this._Text;
            av._iCansel = this._iCansel;

            av.maxlen = maxlen;

            av._ByteSize = _ByteSize;
            av._BitSize = _BitSize;
            av._BitOffset = _BitOffset;
            av._ScpiHeader = _ScpiHeader;
        }

        #endregion

        #region IFormattable Members

        /// <summary>
        /// A custom formatter that formatProvider supplies for this type takes over entirely.
        /// Otherwise "ws" calls the virtual getStrValueWithSuffix(), "wes" uses the current mode
        /// directly, and "wmegas", "wks", "wms" and "wus" force one prefix. "SCPI" joins
        /// _ScpiHeader with the last stored _Text, and any other code, including null, gives the
        /// plain value.
        /// </summary>
        string IFormattable.ToString(string format, System.IFormatProvider formatProvider)
        {
            string retval = null;
            System.ICustomFormatter formatter;
            if (formatProvider != null)
            {
                formatter = formatProvider.GetFormat(this.GetType()) as System.ICustomFormatter;
                if (formatter != null)
                {
                    return formatter.Format(format, this, formatProvider);
                }
            }

            switch (format)
            {
                case "ws":
                    retval = getStrValueWithSuffix();
                    break;
                case "wes":
                    retval = getStrValueWithSuffix(engineeringSuffixMode);
                    break;
                case "wmegas":
                    retval = getStrValueWithSuffix(EngineeringSuffixMode.ESM_MEGA);
                    break;
                case "wks":
                    retval = getStrValueWithSuffix(EngineeringSuffixMode.ESM_K);
                    break;
                case "wms":
                    retval = getStrValueWithSuffix(EngineeringSuffixMode.ESM_M);
                    break;
                case "wus":
                    retval = getStrValueWithSuffix(EngineeringSuffixMode.ESM_U);
                    break;
                case "SCPI":
                    retval = _ScpiHeader+" "+ _Text;
                    break;
                default:
                    retval = getStrValue();
                    break;
            }
            return retval;
        }

        #endregion
        #region Serialize
        /// <summary>
        /// Writes the type, Id, caption and enable state for every type, then only what that type
        /// needs: bValue for TYPE_BOOL, text and maxlen for TYPE_STRING, and otherwise the format
        /// settings plus either dValue and the double bounds (TYPE_DOUBLE) or iValue and the int
        /// bounds (every other type, including TYPE_FLAOT).
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("dataType", dataType, typeof(DataType));
            info.AddValue("Id",_Id);
            info.AddValue("sCaption", this.sCaption);
            info.AddValue("_EnableOption", this._EnableOption);
            info.AddValue("_Enabled", this._Enabled);
            switch (dataType)
            {
                case DataType.TYPE_BOOL:
                    info.AddValue("_Checked", this.bValue);
                    break;
                case DataType.TYPE_STRING:
                    info.AddValue("_Text", this._Text);
                    info.AddValue("maxlen", maxlen);
                    break;
                default:
                    info.AddValue("dResolution", this.dResolution);
                    info.AddValue("sFormat", this.sFormat);
                    info.AddValue("sSuffix", this.sSuffix);
                    info.AddValue("engineeringSuffixMode", this.engineeringSuffixMode,typeof(EngineeringSuffixMode));

                    if (dataType == DataType.TYPE_DOUBLE)
                    {
                        info.AddValue("dValue", this.dValue);
                        info.AddValue("dMin", this._dMin);
                        info.AddValue("dMax", this._dMax);
                    }
                    else
                    {
                        info.AddValue("iValue", this.iValue);
                        info.AddValue("iMin", this._iMin);
                        info.AddValue("iMax", this._iMax);
                    }
                    break;
            }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads only when the reader is on an element named sCaption and expects the layout
        /// WriteXml produces: an Enabled element when _EnableOption is set, then Value, which goes
        /// through the Text setter. Both sides must agree on _EnableOption. Any exception is
        /// swallowed and leaves the reader wherever it stopped.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            if (reader.Name != sCaption)
            {
                return;
            }
            try
            {
                reader.ReadStartElement(sCaption);
                if (_EnableOption)
                {
                    _Enabled = bool.Parse(reader.ReadElementString("Enabled"));
                }
                Text = reader.ReadElementString("Value");
                reader.ReadEndElement();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes an element named sCaption that holds an optional Enabled flag and the Value text,
        /// the layout ReadXml expects.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement(sCaption);
            if (_EnableOption)
            {
                writer.WriteElementString("Enabled", _Enabled.ToString());
            }
            writer.WriteElementString("Value", Text);
            writer.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// Formats a given int without changing iValue, though _Text is still overwritten. TYPE_H_M
        /// divides the argument by 60 twice, so 7500 gives 2:05; TYPE_H_M_S and TYPE_H_M_S_D follow
        /// getStrValue, so 3725 seconds gives 1:02:05.
        /// </summary>
        protected string getStrValue(int iValue, EngineeringSuffixMode suf)
        {
            string ret = "";
            double mug;

            int num, sec;
            mug = getMug(suf);


            switch (dataType)
            {
                case DataType.TYPE_INT:
                    ret = iValue.ToString();
                    break;
                case DataType.TYPE_H_M:
                    sec = iValue / 60;
                    num = sec / 60;

                    ret = num.ToString() + ":" + (sec % 60).ToString("00");
                    break;
                case DataType.TYPE_H_M_S:
                    num = iValue % 3600;
                    ret = (iValue / 3600).ToString() + ":" + (num / 60).ToString("00") + ":" + (num % 60).ToString("00");
                    break;
                case DataType.TYPE_H_M_S_D://0:0:0.0
                    num = iValue % 36000;
                    var num2 = num % 600;
                    ret = (iValue / 36000).ToString() + ":" + (num / 600).ToString("00") + ":" +
                          (num2 / 10).ToString("00") + "." + (num2 % 10).ToString("0");
                    break;
            }
            _Text = ret;
            return ret;
        }
        /// <summary>
        /// Formats a given double scaled by the engineering multiplier for TYPE_DOUBLE, TYPE_FLAOT
        /// and TYPE_H_M_S_D; other types give an empty string, which is also stored in _Text.
        /// </summary>
        protected string getStrValue(double dvalue, EngineeringSuffixMode suf)
        {
            string ret = "";
            double mug;
            mug = getMug(suf);

            switch (dataType)
            {
                case DataType.TYPE_DOUBLE:
                case DataType.TYPE_FLAOT:
                case DataType.TYPE_H_M_S_D:
                    ret = (mug * dvalue).ToString(sFormat);
                    break;
            }
            _Text = ret;
            return ret;
        }
        /// <summary>
        /// NaN comes out as "---", the sentinel text that TryParse and SetValue(string) accept
        /// back.
        /// </summary>
        public string GetString(double d)
        {
            if (Double.IsNaN(d))
            {
                return "---";
            }
            return getStrValue(d, engineeringSuffixMode);
        }

        public string GetString(int i)
        {
            return getStrValue(i, engineeringSuffixMode);
        }
        #region IDisposable メンバ

        /// <summary>
        /// The finalizer and an explicit Dispose both pass GetHashCode() to
        /// GcDebugger.DisposeKiValue; GC.SuppressFinalize keeps the finalizer from running again
        /// after an explicit call.
        /// </summary>
        ~AbstractValue()
        {
            Dispose();
        }
        public void Dispose()
        {
            GcDebugger.DisposeKiValue(GetHashCode());
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
