/*
 * Holds a compact snapshot of one monitor sample, taken from a full IMonData, and formats it for
 * display, graphs and storage. The public constructor copies voltage, current, Ah, Wh, elapsed
 * time, temperature, state and SOC out of the source. When an Op01Pfx is given, it also copies the
 * cell temperature min/max and the group min/max voltage with where each was measured. The display
 * and IKiValue properties write the stored numbers back into the value objects of the held mon
 * before reading them, so mon must be set first. BinarySeriailze writes a fixed 84-byte layout,
 * and BinaryDeSerialze reads the layout chosen by the static FileVer.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Text;                  // Encoding
using System.Windows.Forms;
using ConditionModel;
using MelmeVo;

namespace ResultModel {
  /// <summary>
  /// ライトモニタデータ
  /// </summary>
  [Serializable()]
  public class MonDataLight : IMonData, IComparable<IMonData>, ISerializable, IDisposable {

    /// <summary>
    /// Source of formatting objects and live flags. Every display and Ki property writes into this
    /// object, so all snapshots that share one mon also share that scratch state. The deserializing
    /// constructor leaves it unset, so SetMonData must be called before those properties are used.
    /// </summary>
    private IMonData mon;

    private int _ope;
    private int _state;
    /// <summary>
    /// Elapsed time in tenths of the unit that _offsetTime uses; for example, 1234 with an offset
    /// of 5 reads as 118.4 through fElapsedTime.
    /// </summary>
    private int _etime;
    private float _volt;
    private float _curr;
    private float _capa;
    private float _pow;
    private float _temp;
    /// <summary>
    /// SOC scaled by 10 by the public constructor ("52.3" becomes 523); the getters divide by 10 or
    /// by 1000 depending on SocUnit.
    /// </summary>
    private int _soc;
    private int _socbms;
    private float _ChambetTemp;
    private int _opVoltMinExpNo;
    private int _opVoltMinBoardNo;
    private int _opVoltMinTermNo;
    private int _opVoltMaxExpNo;
    private int _opVoltMaxBoardNo;
    private int _opVoltMaxTermNo;
    private bool _Pol;
    private bool _Special;
    private int _offsetTime;
    /// <summary>
    /// When false, the Ah, Wh and Current displays and their Ki values show the negated stored
    /// value; the raw fAh, fWh and fCurrent stay unsigned.
    /// </summary>
    private bool _CurrPol = false;

    /// <summary>
    /// Static and shared by every instance. It selects which byte layout BinaryDeSerialze reads, so
    /// callers must set it to the loaded file's version before deserializing. BinarySeriailze
    /// ignores it and always writes the 262 layout.
    /// </summary>
    public static uint FileVer = 262;
    public bool Graph {
      get {
        // Reads and writes the flag on the held mon, not on this snapshot, so it reflects whatever
        // mon is currently attached.
        if (mon.Graph == true) {
          return true;
        } else {
          return false;
          }
        }
      set {
        mon.Graph = value;
        }
      }

    public bool Almflag {
      get {
        if (mon.Almflag == true) {
          return true;
          } else {
          return false;
          }
        }
      }

    public bool Special {
      set {
        _Special = value;
        }

      get {
        return _Special;
        }
      }

    public int OffsetTime {
      set {
        _offsetTime = value;
        }
      get {
        return _offsetTime;
        }
      }

    public bool CurrPol {
      get {
        return _CurrPol;
        }
      set {
        _CurrPol = value;
        }
      }

    /// <summary>
    /// Static and shared by every instance. True divides stored SOC by 10 and false divides it by
    /// 1000, for both display text and graph values.
    /// </summary>
    public static bool SocUnit = true;

    #region プロパティ

    public bool IsRest {
      // Operation code 0 counts as rest.
      get { return _ope == 0; }
      }

    public string State {
      get {
        // setData must run before Text, because the text comes from the shared status object of
        // mon that this call reloads.
        mon.MonStataus2.setData(_state);
        return mon.MonStataus2.Text;
        }
      }

    public string Operation {
      get {
        mon.MonOperation.setData(_ope);
        return mon.MonOperation.Text;
        }
      }

    public string ElapsedTime {
      get { return mon.KiElapsedTime.GetString((int)_etime); }
      }

    public string Ah {
      get {
        // With _CurrPol false, a stored 2.5 is formatted as -2.5.
        if (_CurrPol) {
          return mon.KiAh.GetString((double)_capa);
          } else {
          return mon.KiAh.GetString((double)(-1 * _capa));
          }
        }
      }

    public string Wh {
      get {
        if (_CurrPol) {
          return mon.KiWh.GetString((double)_pow);
          } else {
          return mon.KiWh.GetString((double)(-1 * _pow));
          }
        }
      }

    public string Current {
      get {
        if (_CurrPol) {
          return mon.KiCurrent.GetString((double)_curr);
          } else {
          return mon.KiCurrent.GetString((double)(-1 * _curr));
          }
        }
      }

    public string Voltage {
      get { return mon.KiVoltage.GetString(_volt); }
      }

    public string Temperature {
      get {
        mon.MonTemperature.setData(_temp);
        return mon.MonTemperature.Text;
        }
      }

    /// <summary>
    /// Uses mon.KiTemperature for formatting, while Temperature above goes through
    /// mon.MonTemperature.
    /// </summary>
    public string ChamberTemp {
      get { return mon.KiTemperature.GetString(_ChambetTemp); }
      }

    public string OpMaxVolt {
      get {
        // Single.MinValue is the field's initial value and means no group voltage was captured, so
        // "---" is shown instead.
        if (Single.MinValue != _opVoltMax) {
          return mon.KiGroupMaxVoltage.GetString(_opVoltMax);
          } else {
          return "---";
          }
        }
      }

    public string OpMaxVoltTerm {
      get {
        // An ExpNo of 0 means no location was captured. A captured ExpNo is at least 1, because
        // the constructor adds 1 to the raw number, so a location reads like "Exp3#4-7".
        if (_opVoltMaxExpNo > 0) {
          return String.Format("Exp{0}#{1}-{2}", _opVoltMaxExpNo, _opVoltMaxBoardNo, _opVoltMaxTermNo);
        } else {
          return "---";
          }
        }
      }

    public string OpMinVolt {
      get {
        if (Single.MaxValue != _opVoltMin) {
          return mon.KiGroupMinVoltage.GetString(_opVoltMin);
          } else {
          return "---";
          }
        }
      }

    public string OpMinVoltTerm {
      get {
        if (_opVoltMinExpNo > 0) {
          return String.Format("Exp{0}#{1}-{2}", _opVoltMinExpNo, _opVoltMinBoardNo, _opVoltMinTermNo);
        } else {
          return "---";
          }
        }
      }

    public string Soc {
      get {
        if (SocUnit) {
          // With SocUnit true, a stored 523 becomes 52.3 and prints "52.3"; with it false, the
          // same value prints "0.523".
          float socf = _soc / 10.0f;
          return socf.ToString("0.0");
          } else {
          return (_soc / 1000.0f).ToString("0.000");
          }
        }
      }

    public string Soc_Percent {
      get {
        // Always divides by 10, whatever SocUnit is set to.
        return (_soc / 10.0f).ToString("0.0");
        }
      }

    public string SocBMS {
      get {
        if (SocUnit) {
          float socbmsf = _socbms / 10.0f;
          return socbmsf.ToString("0.0");
          } else {
          return (_socbms / 1000.0f).ToString("0.000");
          }
        }
      }

    public float fSoc {
      get {
        if (SocUnit) {
          return _soc / 10.0f;
          } else {
          return _soc / 1000.0f;
          }
        }
      }

    public float fSocBMS {
      get {
        if (SocUnit) {
          return _socbms / 10.0f;
          } else {
          return _socbms / 1000.0f;
          }
        }
      }

    public float fOpMaxTemp {
      // Stays Single.MinValue when no enabled cell temperature was read, and that sentinel is
      // returned as is.
      get { return _opTempMax; }
      }

    public float fOpMinTemp {
      get { return _opTempMin; }
      }

    public float fChamberTemperature {
      get { return _ChambetTemp; }
      set { 
        _ChambetTemp = value;
        }
      }

    public float fAh {
      get { return _capa; }
      }

    public float fWh {
      get { return _pow; }
      }

    public float fCurrent {
      get { return _curr; }
      }

    public float fElapsedTime {
      get {
        // Subtracts the offset after scaling: with _etime 1234 and _offsetTime 5 this gives 123.4
        // - 5 = 118.4.
        return (float)_etime / 10 - _offsetTime;
        }
      set {
        // Stores the value without adding _offsetTime back, and the int cast truncates: 118.45
        // gives 1184.
        _etime = (int)(value * 10.0);
        }
      }

    public float fPower {
      // Goes through KiPower, so the held mon must be set; the product is volt times current with
      // no _CurrPol sign change.
      get { return KiPower.ToFloat(); }
      }

    public float fTemperature {
      get { return _temp; }
      }

    public float fVoltage {
      get { return _volt; }
      }

    public float fOpMaxVolt {
      get { return _opVoltMax; }
      }

    public float fOpMinVolt {
      get { return _opVoltMin; }
      }

    public IKiValue KiElapsedTime {
      get {
        // Offset is scaled by 10 to match _etime: 1234 - 5 * 10 = 1184.
        mon.KiElapsedTime.SetValue(ActionMode.IN_RANGE, _etime - _offsetTime * 10);
        // The value is loaded into mon's shared object first, and the result of Clone() on it is
        // returned.
        return mon.KiElapsedTime.Clone();
        }
      set {
        mon.KiElapsedTime = value;
        }
      }

    public IKiValue KiAh {
      get {
        if (_CurrPol) {
          mon.KiAh.SetValue(ActionMode.IN_RANGE, (double)_capa);
          } else {
          mon.KiAh.SetValue(ActionMode.IN_RANGE, (double)(-1 * _capa));
          }
        return mon.KiAh.Clone();
        }
      }

    public IKiValue KiWh {
      get {
        if (_CurrPol) {
          mon.KiWh.SetValue(ActionMode.IN_RANGE, (double)_pow);
          } else {
          mon.KiWh.SetValue(ActionMode.IN_RANGE, (double)(-1 * _pow));
          }
        return mon.KiWh.Clone();
        }
      }

    public IKiValue KiCurrent {
      get {
        if (_CurrPol) {
          mon.KiCurrent.SetValue(ActionMode.IN_RANGE, (double)_curr);
          } else {
          mon.KiCurrent.SetValue(ActionMode.IN_RANGE, (double)(-1 * _curr));
          }
        return mon.KiCurrent.Clone();
        }
      }

    public IKiValue KiVoltage {
      get {
        mon.KiVoltage.SetValue(ActionMode.IN_RANGE, (double)_volt);
        return mon.KiVoltage.Clone();
        }
      }

    public IKiValue KiPower {
      get {
        // Power is computed here as current times voltage rather than read from a stored field.
        mon.KiPower.SetValue(ActionMode.IN_RANGE, (double)(_curr * _volt));
        return mon.KiPower.Clone();
        }
      }

    public IKiValue KiTemperature {
      get {
        // Reuses mon.MonTemperature as the value object, the same one the Temperature text
        // property loads.
        mon.MonTemperature.SetValue(ActionMode.IN_RANGE, (double)_temp);
        return mon.MonTemperature.Clone();
        }
      }

    public IKiValue KiSoc {
      get {
        // Passes the raw stored integer, without the SocUnit scaling that fSoc applies.
        mon.KiSoc.SetValue(ActionMode.IN_RANGE, _soc);
        return mon.KiSoc.Clone();
        }
      }

    public IKiValue KiSocBMS {
      get {
        mon.KiSocBMS.SetValue(ActionMode.IN_RANGE, _socbms);
        return mon.KiSocBMS.Clone();
        }
      }

    public IKiValue KiOpMaxVolt {
      get {
        mon.KiOpMaxVolt.SetValue(ActionMode.IN_RANGE, (double)_opVoltMax);
        return mon.KiOpMaxVolt.Clone();
        }
      }

    public IKiValue KiOpMinVolt {
      get {
        mon.KiOpMinVolt.SetValue(ActionMode.IN_RANGE, (double)_opVoltMin);
        return mon.KiOpMinVolt.Clone();
        }
      }

    public IKiValue KiOpMaxTemp {
      get {
        mon.KiOpMaxTemp.SetValue(ActionMode.IN_RANGE, (double)_opTempMax);
        return mon.KiOpMaxTemp.Clone();
        }
      }

    public IKiValue KiOpMinTemp {
      get {
        mon.KiOpMinTemp.SetValue(ActionMode.IN_RANGE, (double)_opTempMin);
        return mon.KiOpMinTemp.Clone();
        }
      }

    #endregion

    /// <summary>
    /// These sentinels mark "no reading". Min starts at the largest float and max at the smallest,
    /// so the first real sample replaces each one in the Math.Min and Math.Max loop. They are also
    /// what remains after a deserialization whose layout has no cell fields.
    /// </summary>
    private float _opVoltMin = Single.MaxValue;
    private float _opVoltMax = Single.MinValue;
    private float _opTempMin = Single.MaxValue;
    private float _opTempMax = Single.MinValue;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="m">IMonDataオブジェクト</param>
    /// <param name="soc">ＳＯＣ</param>
    /// <param name="socbms">ＳＯＣＢＭＳ</param>
    /// <param name="cuurPol">Ａｈカレント極性</param>
    /// <param name="op01Pfx">操作拡張ユニット設定クラス</param>
    /// <param name="opCount">設置操作拡張ユニット台数</param>
    public MonDataLight(IMonData m, string soc, string socbms, bool cuurPol, Op01Pfx op01Pfx, int opCount) {
      // Stays null unless op01Pfx is given, and null skips all cell and group-voltage capture
      // below.
      Op01Measure[] op01meases = null;
      mon = m;
      if (op01Pfx != null) {
        op01meases = op01Pfx.OpMeasEnable;
        }
      _volt = mon.KiVoltage.ToFloat();
      _curr = mon.KiCurrent.ToFloat();
      _Pol = mon.KiCurrent.Pol;
      _capa = mon.KiAh.ToFloat();
      _pow = mon.KiWh.ToFloat();
      _etime = mon.KiElapsedTime.ToInt32();
      _temp = mon.MonTemperature.ToFloat();
      _ChambetTemp = mon.fChamberTemperature;
      {
        double sac;
        // A null string stores 0. A string that fails to parse leaves _soc unchanged, which is 0
        // on a new instance.
        if (soc != null) {
          if (Double.TryParse(soc, out sac)) {
            _soc = (int)(sac * 10);
            }
        } else {
          _soc = 0;
          }
      }
      {
        double sbms;
        if (socbms != null) {
          if (Double.TryParse(socbms, out sbms)) {
            // Stored without scaling and truncated by the cast, so "52.7" becomes 52.
            _socbms = (int)(sbms * 1);
            }
        } else {
          _socbms = 0;
          }
      }
      _ope = mon.MonOperation.ToInt32();
      _state = mon.MonStataus2.ToInt32();
      _offsetTime = 0;
      _CurrPol = cuurPol;
      if (op01meases != null) {
        // When cell settings are present, the source must be a MonData2Block, or this cast throws
        // InvalidCastException.
        MonData2Block monblc = (MonData2Block)m;
        // The unit count is clamped to what the settings report. For example, opCount 3 with KiNum
        // 2 gives 2, and with 4 sensors per unit only indices 0 to 7 are scanned.
        opCount = Math.Min(opCount, op01Pfx.Op01Info.KiNum.ToInt32());
        for (int i = 0; i < op01meases.Length; i++) {
          if (i >= (opCount * 4)) {
            break;
            }
          // Only sensors flagged as enabled take part, so disabled ones cannot pull the min or
          // max.
          if (op01meases[i].OpTempEnable == true) {
            _opTempMax = Math.Max(_opTempMax, monblc.KiOpTemperature(i).ToFloat());
            _opTempMin = Math.Min(_opTempMin, monblc.KiOpTemperature(i).ToFloat());
            }
          }
        // Group voltage and its location are captured only when both slot numbers are nonzero;
        // otherwise all six location fields stay 0 and both voltages keep their sentinels.
        if (monblc.KiGroupMaxVoltagePFXSlotNo.ToInt32() != 0 && monblc.KiGroupMinVoltagePFXSlotNo.ToInt32() != 0) {
          _opVoltMax = monblc.KiGroupMaxVoltage.ToFloat();
          // The raw number is shifted by 1 so that 0 can mean "not captured". An ExpNo of 1 then
          // takes its board number from the PFX slot, and anything higher takes it from the SL
          // slot.
          _opVoltMaxExpNo = monblc.KiGroupMaxVoltageSLNo.ToInt32() + 1;
          if (_opVoltMaxExpNo > 1) {
            _opVoltMaxBoardNo = monblc.KiGroupMaxVoltageSLSlotNo.ToInt32();
          } else {
            _opVoltMaxBoardNo = monblc.KiGroupMaxVoltagePFXSlotNo.ToInt32();
            }
          _opVoltMaxTermNo = monblc.KiGroupMaxVoltageTermNo.ToInt32();
          _opVoltMin = monblc.KiGroupMinVoltage.ToFloat();
          _opVoltMinExpNo = monblc.KiGroupMinVoltageSLNo.ToInt32() + 1;
          if (_opVoltMinExpNo > 1) {
            _opVoltMinBoardNo = monblc.KiGroupMinVoltageSLSlotNo.ToInt32();
          } else {
            _opVoltMinBoardNo = monblc.KiGroupMinVoltagePFXSlotNo.ToInt32();
            }
          _opVoltMinTermNo = monblc.KiGroupMinVoltageTermNo.ToInt32();
          }
        }
      }

    protected MonDataLight(SerializationInfo info, StreamingContext context) {
      // The whole snapshot travels as one byte array under the key "MonData", written by
      // GetObjectData.
      byte[] byte_mondata = (byte[])info.GetValue("MonData", typeof(byte[]));
      // Decoding follows the static FileVer. mon is not restored, so SetMonData is needed before
      // any formatting property is read.
      BinaryDeSerialze(byte_mondata);
      _offsetTime = 0;
      }

    /// <summary>
    /// プライベートコンストラクタ
    /// </summary>
    /// <param name="mon"></param>
    /// <param name="_ope"></param>
    /// <param name="_state"></param>
    /// <param name="_etime"></param>
    /// <param name="_soc"></param>
    /// <param name="_socbms"></param>
    /// <param name="_volt"></param>
    /// <param name="_curr"></param>
    /// <param name="_capa"></param>
    /// <param name="_pow"></param>
    /// <param name="_temp"></param>
    /// <param name="_ChambetTemp"></param>
    /// <param name="_Pol"></param>
    /// <param name="_Special"></param>
    /// <param name="_offsetTime"></param>
    /// <param name="_opVoltMin"></param>
    /// <param name="_opVoltMax"></param>
    /// <param name="_opTempMin"></param>
    /// <param name="_opTempMax"></param>
    /// <param name="_opVoltMinSLNo"></param>
    /// <param name="_opVoltMinBoardNo"></param>
    /// <param name="_opVoltMinTermNo"></param>
    /// <param name="_opVoltMaxSLNo"></param>
    /// <param name="_opVoltMaxBoardNo"></param>
    /// <param name="_opVoltMaxTermNo"></param>
    protected MonDataLight(IMonData mon, int _ope, int _state, int _etime, int _soc, int _socbms, float _volt, float _curr, float _capa,
      float _pow, float _temp, float _ChambetTemp, bool _Pol, bool _Special, int _offsetTime, float _opVoltMin, float _opVoltMax,
      float _opTempMin, float _opTempMax, int _opVoltMinSLNo, int _opVoltMinBoardNo, int _opVoltMinTermNo,
      int _opVoltMaxSLNo, int _opVoltMaxBoardNo, int _opVoltMaxTermNo) {
      // Copies each argument as given. The _opVolt...SLNo arguments land in the ExpNo fields, so
      // they must already include the +1 shift, and _CurrPol is not among them, so it starts
      // false.
      this.mon = mon;
      this._ope = _ope;
      this._state = _state;
      this._etime = _etime;
      this._soc = _soc;
      this._socbms = _socbms;
      this._volt = _volt;
      this._curr = _curr;
      this._capa = _capa;
      this._pow = _pow;
      this._temp = _temp;
      this._ChambetTemp = _ChambetTemp;
      this._Pol = _Pol;
      this._Special = _Special;
      this._offsetTime = _offsetTime;
      this._opVoltMin = _opVoltMin;
      this._opVoltMax = _opVoltMax;
      this._opTempMin = _opTempMin;
      this._opTempMax = _opTempMax;
      this._opVoltMinExpNo = _opVoltMinSLNo;
      this._opVoltMinBoardNo = _opVoltMinBoardNo;
      this._opVoltMinTermNo = _opVoltMinTermNo;
      this._opVoltMaxExpNo = _opVoltMaxSLNo;
      this._opVoltMaxBoardNo = _opVoltMaxBoardNo;
      this._opVoltMaxTermNo = _opVoltMaxTermNo;
      }

    /// <summary>
    /// IMonDataオブジェクトを変更する
    /// </summary>
    /// <param name="m">IMonDataオブジェクト</param>
    public void SetMonData(IMonData m) {
      // Swaps the formatting source for this snapshot only; the stored numbers are untouched.
      mon = m;
      }

    /// <summary>
    /// プライベートIMonDataの経過時間変更
    /// </summary>
    /// <param name="t"></param>
    public void SetElapsedTime(int t) {
      // Takes raw tenths, unlike the fElapsedTime setter, which multiplies by 10.
      _etime = t;
      }

    /// <summary>
    /// グラフ用データの取得
    /// </summary>
    /// <param name="select">インデックス番号</param>
    /// <returns>データ</returns>
    public float GetData(MonMinMaxIndex select) {
      float d;
      // Returns the raw stored value, without the sign change that _CurrPol applies to the display
      // properties.
      switch (select) {
      case MonMinMaxIndex.IndexVolatege:
        d = this._volt;
        break;
      case MonMinMaxIndex.IndexCurrent:
        d = this._curr;
        break;
      case MonMinMaxIndex.IndexTemperature:
        d = this._temp;
        break;
      case MonMinMaxIndex.IndexPower:
        // Power is computed on demand, as in KiPower.
        d = this._volt * this._curr;
        break;
      case MonMinMaxIndex.IndexCapacityAh:
        d = this._capa;
        break;
      case MonMinMaxIndex.IndexCapacityWh:
        d = this._pow;
        break;
      case MonMinMaxIndex.IndexSOC:
        if (SocUnit) {
          d = (float)(this._soc / 10.0f);
          } else {
          d = (float)(this._soc / 1000.0f);
          }
        break;
      case MonMinMaxIndex.IndexSOCBMS:
        if (SocUnit) {
          d = (float)(this._socbms / 10.0f);
          } else {
          d = (float)(this._socbms / 1000.0f);
          }
        break;
      case MonMinMaxIndex.IndexChamberTemp:
        d = _ChambetTemp;
        break;
      case MonMinMaxIndex.IndexCellVoltageMin:
        // The cell min/max cases can return the Single sentinels when nothing was captured, and
        // callers plotting these values need to allow for that.
        d = _opVoltMin;
        break;
      case MonMinMaxIndex.IndexCellVoltageMax:
        d = _opVoltMax;
        break;
      case MonMinMaxIndex.IndexCellTemperatureMin:
        d = _opTempMin;
        break;
      case MonMinMaxIndex.IndexCellTemperatureMax:
        d = _opTempMax;
        break;
      default:
        // Any index not listed here yields 0.
        d = 0.0f;
        break;
        }
      return d;
      }

    public void SetCurrPol(bool pol) {
      _CurrPol = pol;
      }

    #region IComparable<MonDataLight> メンバ

    public int CompareTo(IMonData other) {
      // Both times are scaled back to tenths, offsets included. For example, 12.3 against 10.0
      // gives 123 - 100 = 23, and a difference smaller than one tenth truncates to 0, so such
      // samples compare as equal.
      float et1 = this.fElapsedTime * 10;
      float et2 = other.fElapsedTime * 10;
      return (int)(et1 - et2);
      }

    #endregion

    #region ISerializable メンバー   ver262

    public void BinaryDeSerialze(byte[] array) {               //[Bin-TAGS-MD-1]

      // Every branch reads with BitConverter in the machine's byte order, so files move only
      // between machines of the same endianness. A FileVer outside 256 to 262 matches no branch
      // and leaves every field at its initial value.
      if (FileVer == 262U) {                                 //[Bin-TAGS-MD-2]

        // Version 262 layout: 21 four-byte fields at offsets 0 to 80, mirroring BinarySeriailze
        // exactly.
        _volt             = BitConverter.ToSingle(array, 0);//V
        _curr             = BitConverter.ToSingle(array, 4);//A
        _capa             = BitConverter.ToSingle(array, 8);//Ah/不使用
        _pow              = BitConverter.ToSingle(array, 12);//Wh/不使用
        _etime            = BitConverter.ToInt32(array, 16);//経過時間
        _temp             = BitConverter.ToSingle(array, 20);//温度
        _ChambetTemp      = BitConverter.ToSingle(array, 24);//恒温槽温度
        _soc              = BitConverter.ToInt32(array, 28);//SOC
        _ope              = BitConverter.ToInt32(array, 32);//運転状態
        _state            = BitConverter.ToInt32(array, 36);//状態
        _socbms           = BitConverter.ToInt32(array, 40);//SOCBMS
        _opVoltMin        = BitConverter.ToSingle(array, 44);//最小セル電圧
        _opVoltMax        = BitConverter.ToSingle(array, 48);//最大セル電圧
        _opTempMin        = BitConverter.ToSingle(array, 52);//最小セル温度
        _opTempMax        = BitConverter.ToSingle(array, 56);//最大セル温度
        _opVoltMinExpNo   = BitConverter.ToInt32(array, 60);//最小セルの増設番号
        _opVoltMinBoardNo = BitConverter.ToInt32(array, 64);//最小セルのボード番号
        _opVoltMinTermNo  = BitConverter.ToInt32(array, 68);//最小セルのターミナル番号
        _opVoltMaxExpNo   = BitConverter.ToInt32(array, 72);//最大セルの増設番号
        _opVoltMaxBoardNo = BitConverter.ToInt32(array, 76);//最大セルのボード番号
        _opVoltMaxTermNo  = BitConverter.ToInt32(array, 80);//最大セルのターミナル番号
        }
      else                                                      //[Bin-TAGS-MD-3]
      if (FileVer == 261U || FileVer == 260U) {

        // Versions 261 and 260 end after the cell temperature at offset 56, so the six location
        // fields stay 0 and their texts show "---".
        _volt           = BitConverter.ToSingle(array, 0);//V
        _curr           = BitConverter.ToSingle(array, 4);//A
        _capa           = BitConverter.ToSingle(array, 8);//Ah/不使用
        _pow            = BitConverter.ToSingle(array, 12);//Wh/不使用
        _etime          = BitConverter.ToInt32(array, 16);//経過時間
        _temp           = BitConverter.ToSingle(array, 20);//温度
        _ChambetTemp    = BitConverter.ToSingle(array, 24);//恒温槽温度
        _soc            = BitConverter.ToInt32(array, 28);//SOC
        _ope            = BitConverter.ToInt32(array, 32);//運転状態
        _state          = BitConverter.ToInt32(array, 36);//状態
        _socbms         = BitConverter.ToInt32(array, 40);//SOCBMS
        _opVoltMin      = BitConverter.ToSingle(array, 44);//最小セル電圧
        _opVoltMax      = BitConverter.ToSingle(array, 48);//最大セル電圧
        _opTempMin      = BitConverter.ToSingle(array, 52);//最小セル温度
        _opTempMax      = BitConverter.ToSingle(array, 56);//最大セル温度

      }
      else
      if (FileVer == 259U || FileVer == 258U) {

        // Versions 259 and 258 end at SOCBMS, so the cell voltage and temperature fields keep
        // their sentinel initial values.
        _volt           = BitConverter.ToSingle(array, 0);//V
        _curr           = BitConverter.ToSingle(array, 4);//A
        _capa           = BitConverter.ToSingle(array, 8);//Ah/不使用
        _pow            = BitConverter.ToSingle(array, 12);//Wh/不使用
        _etime          = BitConverter.ToInt32(array, 16);//経過時間
        _temp           = BitConverter.ToSingle(array, 20);//温度
        _ChambetTemp    = BitConverter.ToSingle(array, 24);//恒温槽温度
        _soc            = BitConverter.ToInt32(array, 28);//SOC
        _ope            = BitConverter.ToInt32(array, 32);//運転状態
        _state          = BitConverter.ToInt32(array, 36);//状態
        _socbms         = BitConverter.ToInt32(array, 40);//SOCBMS

      }
      else
      if (FileVer == 257U) {

        _volt           = BitConverter.ToSingle(array, 0);//V
        _curr           = BitConverter.ToSingle(array, 4);//A
        _capa           = BitConverter.ToSingle(array, 8);//Ah/不使用
        _pow            = BitConverter.ToSingle(array, 12);//Wh/不使用
        _etime          = BitConverter.ToInt32(array, 16);//経過時間
        _temp           = BitConverter.ToSingle(array, 20);//温度
        _ChambetTemp    = BitConverter.ToSingle(array, 24);//恒温槽温度
        _soc            = BitConverter.ToInt32(array, 28);//SOC
        _ope            = BitConverter.ToInt32(array, 32);//運転状態
        _state          = BitConverter.ToInt32(array, 36);//状態
        // The read result is discarded. The catch absorbs the exception BitConverter throws when
        // the array has fewer than 44 bytes, so such short records still load, and _socbms stays
        // 0.
        try {
          BitConverter.ToInt32(array, 40);//SOCBMS
        } catch {
          }
        }
      else
      if (FileVer == 256U) {
        // Version 256 stores the analog values as 8-byte doubles, narrowed to float here, so every
        // offset after the first field differs from the later layouts.
        _volt           = (float)BitConverter.ToDouble(array, 0);//V
        _curr           = (float)BitConverter.ToDouble(array, 8);//A
        _capa           = (float)BitConverter.ToDouble(array, 16);//Ah/不使用
        _pow            = (float)BitConverter.ToDouble(array, 24);//Wh/不使用
        _etime          =        BitConverter.ToInt32 (array, 32);//経過時間
        _temp           = (float)BitConverter.ToDouble(array, 36);//温度
        _ChambetTemp    = (float)BitConverter.ToDouble(array, 44);//恒温槽温度
        _soc            =      BitConverter.ToInt32 (array, 52);//SOC
        _ope            = BitConverter.ToInt32(array, 56);//運転状態
        _state          = BitConverter.ToInt32(array, 60);//状態
        try {
          BitConverter.ToInt32(array, 64);//SOCBMS
        } catch {
          }
        }
      }

    // シリアライズできるようはバイト列に変換

    public byte[] BinarySeriailze() {                     //[Bin-TAGS-MD-4]
      // The buffer must hold at least 84 bytes, because the last field is copied to offset 80;
      // CopyTo throws ArgumentException on a shorter one.
      byte[] texts = new byte[GlobalInfo.FileSizeNow.MonDataLightSize];
      byte[] valueB;
      // Field order and offsets must match the 262 branch of BinaryDeSerialze; changing one
      // without the other corrupts reads.
      valueB = BitConverter.GetBytes(_volt);
      valueB.CopyTo(texts, 0);
      valueB = BitConverter.GetBytes(_curr);
      valueB.CopyTo(texts, 4);
      valueB = BitConverter.GetBytes(_capa);
      valueB.CopyTo(texts, 8);
      valueB = BitConverter.GetBytes(_pow);
      valueB.CopyTo(texts, 12);
      valueB = BitConverter.GetBytes(_etime);
      valueB.CopyTo(texts, 16);
      valueB = BitConverter.GetBytes(_temp);
      valueB.CopyTo(texts, 20);
      valueB = BitConverter.GetBytes(_ChambetTemp);
      valueB.CopyTo(texts, 24);
      valueB = BitConverter.GetBytes(_soc);
      valueB.CopyTo(texts, 28);
      valueB = BitConverter.GetBytes(_ope);
      valueB.CopyTo(texts, 32);
      valueB = BitConverter.GetBytes(_state);
      valueB.CopyTo(texts, 36);
      valueB = BitConverter.GetBytes(_socbms);
      valueB.CopyTo(texts, 40);
      valueB = BitConverter.GetBytes(_opVoltMin);
      valueB.CopyTo(texts, 44);
      valueB = BitConverter.GetBytes(_opVoltMax);
      valueB.CopyTo(texts, 48);
      valueB = BitConverter.GetBytes(_opTempMin);
      valueB.CopyTo(texts, 52);
      valueB = BitConverter.GetBytes(_opTempMax);
      valueB.CopyTo(texts, 56);
      valueB = BitConverter.GetBytes(_opVoltMinExpNo);
      valueB.CopyTo(texts, 60);
      valueB = BitConverter.GetBytes(_opVoltMinBoardNo);
      valueB.CopyTo(texts, 64);
      valueB = BitConverter.GetBytes(_opVoltMinTermNo);
      valueB.CopyTo(texts, 68);
      valueB = BitConverter.GetBytes(_opVoltMaxExpNo);
      valueB.CopyTo(texts, 72);
      valueB = BitConverter.GetBytes(_opVoltMaxBoardNo);
      valueB.CopyTo(texts, 76);
      valueB = BitConverter.GetBytes(_opVoltMaxTermNo);
      valueB.CopyTo(texts, 80);

      return texts;
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context) {
      // Pairs with the protected deserializing constructor, which reads the same key back.
      byte[] byte_mondata = BinarySeriailze();
      info.AddValue("MonData", byte_mondata, typeof(byte[]));
    }
    ~MonDataLight() {
      // Runs Dispose only if it was not already called explicitly, since Dispose suppresses
      // finalization; either way the hash code is reported once.
      Dispose();
      }
    #endregion
    public void Dispose()                                    //[O271.1]debug
    {                                                        //[O271.1]debug
      // Reports this instance's hash code to GcDebugger.
      GcDebugger.DisposeMonDataLight(this.GetHashCode());    //[O271.1]debug
      GC.SuppressFinalize(this);                             //[O271.1]debug
    }                                                        //[O271.1]debug

    #region 未使用メソッド

    //IMonDeta の実装用
    public IMonData IMonClone() {
      // The clone shares the same mon reference. _CurrPol is not passed on, so the clone shows
      // negated Ah, Wh and Current until SetCurrPol(true) is called on it.
      return new MonDataLight(mon, this._ope, this._state, this._etime, this._soc, this._socbms, this._volt, this._curr, this._capa,
        this._pow, this._temp, this._ChambetTemp, this._Pol, this._Special, this._offsetTime, this._opVoltMin, this._opVoltMax,
        this._opTempMin, this._opTempMax, this._opVoltMinExpNo, this._opVoltMinBoardNo, this._opVoltMinTermNo,
        this._opVoltMaxExpNo, this._opVoltMaxBoardNo, this._opVoltMaxTermNo);
      }
    #endregion

    #region IMonData メンバ

    string IMonData.State {
      get {
        // Same result as the public State property, but the interface setter throws.
        mon.MonStataus2.setData(_state);
        return mon.MonStataus2.Text;
        }
      set {
        throw new NotImplementedException();
        }
      }

    public bool IOErr {
      get {
        // From here to the end of the class, every member throws NotImplementedException, so code
        // holding this object as IMonData may use only the members implemented above.
        throw new NotImplementedException();
        }
      set {
        throw new NotImplementedException();
        }
      }

    public Bitmap SocImage {
      get { throw new NotImplementedException(); }
      }

    public MonStataus MonStataus {
      get { throw new NotImplementedException(); }
      }

    public MonStataus2 MonStataus2 {
      get { throw new NotImplementedException(); }
      }

    public MonOperation MonOperation {
      get { throw new NotImplementedException(); }
      }

    public MonTemperature MonTemperature {
      get { throw new NotImplementedException(); }
      }

    public IMonData GetMonData(int n) {
      throw new NotImplementedException();
      }

    public bool Grflag {

      get { throw new NotImplementedException(); }
      }

    public IKiValue KiAlmflag {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiMonCount {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiHsMonflag {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiPatternRepeatNum {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiHsMon3flag {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiOperation {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiOpStateofSlot(int i) {
      throw new NotImplementedException();
      }

    public IKiValue KiOpTemperature(int i) {
      throw new NotImplementedException();
      }

    public IKiValue KiOpVoltage(int i) {
      throw new NotImplementedException();
      }

    public IKiValue KiMonStataus {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMaxVoltage {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMinVoltage {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMaxVoltagePFXSlotNo {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMaxVoltageSLNo {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMaxVoltageSLSlotNo {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMaxVoltageTermNo {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMinVoltagePFXSlotNo {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMinVoltageSLNo {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMinVoltageSLSlotNo {
      get { throw new NotImplementedException(); }
      }

    public IKiValue KiGroupMinVoltageTermNo {
      get { throw new NotImplementedException(); }
      }

    public int Command {
      get { throw new NotImplementedException(); }
      }

    public void SetMonData(byte[] byte_mondata) {
      throw new NotImplementedException();
      }

    public string GetOperation(int operation) {
      throw new NotImplementedException();
      }

    #endregion

    }//class
  }//namespace ResultModel
