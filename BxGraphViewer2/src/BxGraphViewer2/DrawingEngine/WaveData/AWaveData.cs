using System;
using MelmeVo;

namespace BxGraphViewer2.DrawingEngine.WaveData
{
    /// <summary>
    /// 波形データ基本クラス.
    /// </summary>
    public abstract class AWaveData : IWaveData, ICloneable
    {
        /// <summary>
        /// 休止ステップ区間か.
        /// </summary>
        protected bool _IsRest = false;

        /// <summary>
        /// Pfx2500 Model.
        /// </summary>
        protected MelmeVo.Pfx2500 _Model = null;

        /// <summary>
        /// ハイスピードデータのエンコードステータスを表す文字列.
        /// </summary>
        protected string _Name = "";

        /// <summary>
        /// ファイル名.
        /// </summary>
        protected string _FileName = "";

        /// <summary>
        /// 同一.
        /// </summary>
        /// <returns>IWaveDataインスタンス</returns>
        public abstract Object Clone();

        #region Method.
        #region 変換処理.

        /// <summary>
        /// 数値はそれぞれの数値に応じた単位を付けて文字列に変換する.
        /// </summary>
        /// <param name="kiVal">IKiValue型</param>
        /// <param name="val">double型の数値</param>
        /// <returns>文字列</returns>
        protected string ToString(IKiValue kiVal, double val)
        {
            // "---" is the placeholder shown for any value that is out of range or not available.
            string ret = "---";

            // The value is formatted only when CheckValue returns false. Otherwise the placeholder
            // is returned.
            if (!(CResolution.CheckValue(val)))
            {
                // This writes the value into the caller's kiVal, so the instance passed in is
                // changed as a side effect.
                kiVal.SetValue(ActionMode.DIRECT_NOCHK, val);
                ret = kiVal.ToString();
            }

            return ret;
        }

        #endregion
        #endregion

        #region Property.
        /// <summary>
        /// ハイスピードデータを持っているか.
        /// </summary>
        public virtual bool HasHighSpeedData
        {
            // Subclasses that carry high-speed data override this. The base class reports none.
            get { return false; }
        }

        /// <summary>
        /// Ivデータを持っているか.
        /// </summary>
        public virtual bool HasIVData
        {
            // Subclasses that carry IV data override this. The base class reports none.
            get { return false;}
        }

        /// <summary>
        /// IsRest.
        /// </summary>
        public virtual bool IsRest
        {
            // The base class never changes _IsRest, so it stays false unless a subclass sets it.
            get { return this._IsRest; }
        }

        /// <summary>
        /// Name.
        /// </summary>
        public virtual string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        /// <summary>
        /// FileName.
        /// </summary>
        public string FileName
        {
            get { return this._FileName; }
            set { this._FileName = value; }
        }

        /// <summary>
        /// Model.
        /// </summary>
        public MelmeVo.Pfx2500 Model
        {
            // Read-only here. The base class leaves it null, so callers must handle null for
            // subclasses that never assign it.
            get { return this._Model; }
        }

        #region 変換前数値データ.

        /// <summary>
        /// 経過時間: 時間.
        /// </summary>
        public virtual System.TimeSpan tElapsedTime
        {
            // Returns a new zero TimeSpan each time. The setter discards the value.
            get { return new System.TimeSpan(); }
            set { }
        }

        /// <summary>
        /// 経過時間: sec.
        /// </summary>
        public virtual double dElapsedTime
        {
            // Every numeric default below is NaN and its setter ignores writes. A record type only
            // reports the quantities it overrides, and NaN marks the rest as absent rather than
            // zero.
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 端子間電圧 Vt.
        /// </summary>
        public virtual double dVoltage
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 電流: 基本単位[A].
        /// </summary>
        public virtual double dBaseCurrent
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 電流.
        /// </summary>
        public virtual double dCurrent
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 温度Vt.
        /// </summary>
        public virtual double dTemperature
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 槽内温度.
        /// </summary>
        public virtual double dChamberTemperature
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 電力: 基本単位[W].
        /// </summary>
        public virtual double dBasePower
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 電力.
        /// </summary>
        public virtual double dPower
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 容量: 基本単位[Ah].
        /// </summary>
        public virtual double dBaseAh
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 容量.
        /// </summary>
        public virtual double dAh
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// Wh: 基本単位[Wh].
        /// </summary>
        public virtual double dBaseWh
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// Wh.
        /// </summary>
        public virtual double dWh
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// SOC(電量計).
        /// </summary>
        public virtual double dSocMeas
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// SOC(BMS).
        /// </summary>
        public virtual double dSocBms
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 最低セル電圧.
        /// </summary>
        public virtual double dCellVoltageMin
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 最高セル電圧.
        /// </summary>
        public virtual double dCellVoltageMax
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// セル電圧(個別).
        /// </summary>
        public virtual double[] dCellVoltage
        {
            // Array defaults are null, not empty arrays. Callers must check for null before
            // reading a length or an index.
            get { return null; }
            set { }
        }

        /// <summary>
        /// 最低セル温度.
        /// </summary>
        public virtual double dCellTemperatureMin
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// 最高セル温度.
        /// </summary>
        public virtual double dCellTemperatureMax
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// セル温度(個別).
        /// </summary>
        public virtual double[] dCellTemperature
        {
            // Null means this record type carries no per-cell temperatures.
            get { return null; }
            set { }
        }

        #endregion

        #region 文字列変換データ.

        /// <summary>
        /// 経過時間.
        /// </summary>
        public virtual string sElapsedTime
        {
            // These string defaults return the same "---" placeholder that ToString uses for
            // invalid values, so absent and invalid values look the same.
            get { return "---"; }
            set { }
        }

        /// <summary>
        /// ステータス.
        /// </summary>
        public virtual string sStatus
        {
            get { return "---"; }
            set { }
        }

        /// <summary>
        /// 動作モード.
        /// </summary>
        public virtual string sOperation
        {
            get { return "---"; }
            set { }
        }

        /// <summary>
        /// 電圧.
        /// </summary>
        public virtual string sVoltage
        {
            // Display strings from here on are read-only. Subclasses override the getters to
            // format their own values.
            get { return "---"; }
        }

        /// <summary>
        /// 電流.
        /// </summary>
        public virtual string sCurrent
        {
            get { return "---"; }
        }

        /// <summary>
        /// 温度.
        /// </summary>
        public virtual string sTemperature
        {
            get { return "---"; }
        }

        /// <summary>
        /// 槽内温度.
        /// </summary>
        public virtual string sChamberTemperature
        {
            get { return "---"; }
        }
    
        /// <summary>
        /// 電力.
        /// </summary>
        public virtual string sPower
        {
            get { return "---"; }
        }

        /// <summary>
        /// Ah.
        /// </summary>
        public virtual string sAh
        {
            get { return "---"; }
        }

        /// <summary>
        /// Ah(G).
        /// </summary>
        public virtual string sAhG
        {
            get { return "---"; }
        }

        /// <summary>
        /// Ah(L).
        /// </summary>
        public virtual string sAhL
        {
            get { return "---"; }
        }

        /// <summary>
        /// Wh.
        /// </summary>
        public virtual string sWh
        {
            get { return "---"; }
        }

        /// <summary>
        /// Wh(G).
        /// </summary>
        public virtual string sWhG
        {
            get { return "---"; }
        }

        /// <summary>
        /// Wh(L).
        /// </summary>
        public virtual string sWhL
        {
            get { return "---"; }
        }

        /// <summary>
        /// SOC(電量計).
        /// </summary>
        public virtual string sSocMeas
        {
            get { return "---"; }
        }

        /// <summary>
        /// SOC(BMS).
        /// </summary>
        public virtual string sSocBms
        {
            get { return "---"; }
        }

        /// <summary>
        /// 最高セル電圧の端子番号.
        /// </summary>
        public virtual string sCellVoltageMaxTerm
        {
            get { return "---"; }
        }

        /// <summary>
        /// 最高セル電圧.
        /// </summary>
        public virtual string sCellVoltageMax
        {
            get { return "---"; }
        }

        /// <summary>
        /// 最低セル電圧の端子番号.
        /// </summary>
        public virtual string sCellVoltageMinTerm
        {
            get { return "---"; }
        }

        /// <summary>
        /// 最低セル電圧.
        /// </summary>
        public virtual string sCellVoltageMin
        {
            get { return "---"; }
        }

        /// <summary>
        /// 最低セル温度.
        /// </summary>
        public virtual string sCellTemperatureMin
        {
            get { return "---"; }
        }

        /// <summary>
        /// 最高セル温度.
        /// </summary>
        public virtual string sCellTemperatureMax
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧1.
        /// </summary>
        public virtual string sCellVoltage1
        {
            // Per-cell voltage strings are fixed properties numbered 1 to 76. A record with more
            // cells has no property to expose the extra ones.
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧2.
        /// </summary>
        public virtual string sCellVoltage2
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧3.
        /// </summary>
        public virtual string sCellVoltage3
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧4.
        /// </summary>
        public virtual string sCellVoltage4
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧5.
        /// </summary>
        public virtual string sCellVoltage5
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧6.
        /// </summary>
        public virtual string sCellVoltage6
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧7.
        /// </summary>
        public virtual string sCellVoltage7
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧8.
        /// </summary>
        public virtual string sCellVoltage8
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧9.
        /// </summary>
        public virtual string sCellVoltage9
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧10.
        /// </summary>
        public virtual string sCellVoltage10
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧11.
        /// </summary>
        public virtual string sCellVoltage11
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧12.
        /// </summary>
        public virtual string sCellVoltage12
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧13.
        /// </summary>
        public virtual string sCellVoltage13
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧14.
        /// </summary>
        public virtual string sCellVoltage14
        {
            get { return "---"; }
        }
    
        /// <summary>
        /// セル電圧15.
        /// </summary>
        public virtual string sCellVoltage15
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧16.
        /// </summary>
        public virtual string sCellVoltage16
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧17.
        /// </summary>
        public virtual string sCellVoltage17
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧18.
        /// </summary>
        public virtual string sCellVoltage18
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧19.
        /// </summary>
        public virtual string sCellVoltage19
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧20.
        /// </summary>
        public virtual string sCellVoltage20
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧21.
        /// </summary>
        public virtual string sCellVoltage21
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧22.
        /// </summary>
        public virtual string sCellVoltage22
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧23.
        /// </summary>
        public virtual string sCellVoltage23
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧24.
        /// </summary>
        public virtual string sCellVoltage24
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧25.
        /// </summary>
        public virtual string sCellVoltage25
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧26.
        /// </summary>
        public virtual string sCellVoltage26
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧27.
        /// </summary>
        public virtual string sCellVoltage27
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧28.
        /// </summary>
        public virtual string sCellVoltage28
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧29.
        /// </summary>
        public virtual string sCellVoltage29
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧30.
        /// </summary>
        public virtual string sCellVoltage30
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧31.
        /// </summary>
        public virtual string sCellVoltage31
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧32.
        /// </summary>
        public virtual string sCellVoltage32
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧33.
        /// </summary>
        public virtual string sCellVoltage33
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧34.
        /// </summary>
        public virtual string sCellVoltage34
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧35.
        /// </summary>
        public virtual string sCellVoltage35
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧36.
        /// </summary>
        public virtual string sCellVoltage36
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧37.
        /// </summary>
        public virtual string sCellVoltage37
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧38.
        /// </summary>
        public virtual string sCellVoltage38
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧39.
        /// </summary>
        public virtual string sCellVoltage39
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧40.
        /// </summary>
        public virtual string sCellVoltage40
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧41.
        /// </summary>
        public virtual string sCellVoltage41
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧42.
        /// </summary>
        public virtual string sCellVoltage42
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧43.
        /// </summary>
        public virtual string sCellVoltage43
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧44.
        /// </summary>
        public virtual string sCellVoltage44
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧45.
        /// </summary>
        public virtual string sCellVoltage45
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧46.
        /// </summary>
        public virtual string sCellVoltage46
        {
            get { return "---"; }
        }
    
        /// <summary>
        /// セル電圧47.
        /// </summary>
        public virtual string sCellVoltage47
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧48.
        /// </summary>
        public virtual string sCellVoltage48
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧49.
        /// </summary>
        public virtual string sCellVoltage49
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧50.
        /// </summary>
        public virtual string sCellVoltage50
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧51.
        /// </summary>
        public virtual string sCellVoltage51
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧52.
        /// </summary>
        public virtual string sCellVoltage52
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧53.
        /// </summary>
        public virtual string sCellVoltage53
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧54.
        /// </summary>
        public virtual string sCellVoltage54
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧55.
        /// </summary>
        public virtual string sCellVoltage55
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧56.
        /// </summary>
        public virtual string sCellVoltage56
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧57.
        /// </summary>
        public virtual string sCellVoltage57
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧58.
        /// </summary>
        public virtual string sCellVoltage58
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧59.
        /// </summary>
        public virtual string sCellVoltage59
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧60.
        /// </summary>
        public virtual string sCellVoltage60
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧61.
        /// </summary>
        public virtual string sCellVoltage61
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧62.
        /// </summary>
        public virtual string sCellVoltage62
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧63.
        /// </summary>
        public virtual string sCellVoltage63
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧64.
        /// </summary>
        public virtual string sCellVoltage64
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧65.
        /// </summary>
        public virtual string sCellVoltage65
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧66.
        /// </summary>
        public virtual string sCellVoltage66
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧67.
        /// </summary>
        public virtual string sCellVoltage67
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧68.
        /// </summary>
        public virtual string sCellVoltage68
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧69.
        /// </summary>
        public virtual string sCellVoltage69
        {
            get { return "---"; }
        }
    
        /// <summary>
        /// セル電圧70.
        /// </summary>
        public virtual string sCellVoltage70
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧71.
        /// </summary>
        public virtual string sCellVoltage71
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧72.
        /// </summary>
        public virtual string sCellVoltage72
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧73.
        /// </summary>
        public virtual string sCellVoltage73
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧74.
        /// </summary>
        public virtual string sCellVoltage74
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧75.
        /// </summary>
        public virtual string sCellVoltage75
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル電圧76.
        /// </summary>
        public virtual string sCellVoltage76
        {
            get { return "---"; }
        }
    
        /// <summary>
        /// セル温度1.
        /// </summary>
        public virtual string sCellTemperature1
        {
            // Per-cell temperature strings are fixed properties numbered 1 to 12.
            get { return "---"; }
        }

        /// <summary>
        /// セル温度2.
        /// </summary>
        public virtual string sCellTemperature2
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度3.
        /// </summary>
        public virtual string sCellTemperature3
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度4.
        /// </summary>
        public virtual string sCellTemperature4
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度5.
        /// </summary>
        public virtual string sCellTemperature5
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度6.
        /// </summary>
        public virtual string sCellTemperature6
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度7.
        /// </summary>
        public virtual string sCellTemperature7
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度8.
        /// </summary>
        public virtual string sCellTemperature8
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度9.
        /// </summary>
        public virtual string sCellTemperature9
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度10.
        /// </summary>
        public virtual string sCellTemperature10
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度11.
        /// </summary>
        public virtual string sCellTemperature11
        {
            get { return "---"; }
        }

        /// <summary>
        /// セル温度12.
        /// </summary>
        public virtual string sCellTemperature12
        {
            get { return "---"; }
        }
    
        /// <summary>
        /// IV計算結果: 放電パルスOFF時.
        /// </summary>
        public virtual IWaveData iIvOff
        {
            // Null means no IV result exists. The setters discard values, so assigning one here
            // has no effect unless a subclass overrides it.
            get { return null; }
            set { }
        }

        /// <summary>
        /// IV計算結果: 放電パルスON時.
        /// </summary>
        public virtual IWaveData iIvOn
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// IV計算結果: ΔV[V] .
        /// </summary>
        public virtual double dIvDeltaV
        {
            // The IV numeric results follow the NaN convention. The matching strings below follow
            // the "---" convention.
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// IV計算結果: Ion[A] .
        /// </summary>
        public virtual double dIvIon
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// IV計算結果: R[ohm].
        /// </summary>
        public virtual double dIvR
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// IV計算結果: ΔV[V] .
        /// </summary>
        public virtual string sIvDeltaV
        {
            get { return "---"; }
        }

        /// <summary>
        /// IV計算結果: Ion[A] .
        /// </summary>
        public virtual string sIvIon
        {
            get { return "---"; }
        }

        /// <summary>
        /// IV計算結果: R[ohm].
        /// </summary>
        public virtual string sIvR
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 寿命指数(%).
        /// </summary>
        public virtual double dLifeIndex
        {
            // Getter only. A subclass must override it to supply a value, because there is no
            // setter to assign one.
            get { return System.Double.NaN; }
        }

        /// <summary>
        /// サイクル寿命試験: 寿命サイクル.
        /// </summary>
        public virtual double dLifeCycle
        {
            get { return System.Double.NaN; }
        }

        /// <summary>
        /// サイクル寿命試験: 容量基準値[Ah](初期値).
        /// </summary>
        public virtual double dLifeBaseAh
        {
            // Cycle-life reference and end values default to NaN, and their writes are ignored.
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 容量保持率.
        /// </summary>
        public virtual double dLifeAh
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: WH基準値[WH](初期値).
        /// </summary>
        public virtual double dLifeBaseWh
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: WH保持率.
        /// </summary>
        public virtual double dLifeWh
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 放電時間.
        /// </summary>
        public virtual double dLifeTime
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 終止電圧.
        /// </summary>
        public virtual double dLifeEndVolt
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 終止電流(容量(Ah)指定時).
        /// </summary>
        public virtual double dLifeBaseEndCurr
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 終止電流.
        /// </summary>
        public virtual double dLifeEndCurr
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 周囲温度.
        /// </summary>
        public virtual double dLifeEndTemp
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: SOC終止.
        /// </summary>
        public virtual double dLifeEndSoc
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: セル終止電圧.
        /// </summary>
        public virtual double dLifeEndCellVolt
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: セル過充電終止.
        /// </summary>
        public virtual double dLifeEndCellUbVolt
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: セル終止温度.
        /// </summary>
        public virtual double dLifeEndCellTemp
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: ΔAh現在値(基準値￡‰終了値,計算値).
        /// </summary>
        public virtual double dLifeAhRatio
        {
            // The ratio values default to NaN, just like the raw values they are derived from.
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: ΔWh現在値(基準値￡‰終了値,計算値).
        /// </summary>
        public virtual double dLifeWhRatio
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 放電時間現在値(設定値をもとに計算).
        /// </summary>
        public virtual double dLifeTimeRatio
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 終止電圧現在値(設定値￡‰終了値,計算値).
        /// </summary>
        public virtual double dLifeEndVoltRatio
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 終止電流現在値(設定値￡‰終了値,計算値).
        /// </summary>
        public virtual double dLifeEndCurrRatio
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 周囲温度終止現在値(設定値￡‰終了値,計算値).
        /// </summary>
        public virtual double dLifeEndTempRatio
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: SOC終止現在値(設定値￡‰終了値,計算値).
        /// </summary>
        public virtual double dLifeEndSocRatio
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: セル終止電圧現在値(設定値￡‰終了値,計算値).
        /// </summary>
        public virtual double dLifeEndCellVoltRatio
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: セル過充電終止現在値(設定値￡‰終了値,計算値).
        /// </summary>
        public virtual double dLifeEndCellUbVoltRatio
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: セル終止温度現在値(設定値￡‰終了値,計算値).
        /// </summary>
        public virtual double dLifeEndCellTempRatio
        {
            get { return System.Double.NaN; }
            set { }
        }

        /// <summary>
        /// サイクル寿命試験: 寿命判定用ステップ.
        /// </summary>
        public virtual IWaveData Data
        {
            // Null unless a cycle-life subclass supplies the step it uses for the life judgement.
            get { return null; }
        }

        /// <summary>
        /// サイクル寿命試験: 基準データ(初期データを使用).
        /// </summary>
        public virtual IWaveData BaseData
        {
            // Null by default. Assignments are discarded unless a subclass overrides the setter.
            get { return null; }
            set { }
        }

        #endregion

        #region 文字列変換データ(サイクル寿命試験用).

        /// <summary>
        /// サイクル寿命試験: 寿命指数(%).
        /// </summary>
        public virtual string sLifeIndex
        {
            // The cycle-life display strings default to the same placeholder as the other display
            // strings.
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 寿命サイクル.
        /// </summary>
        public virtual string sLifeCycle
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 容量.
        /// </summary>
        public virtual string sLifeAh
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: Wh.
        /// </summary>
        public virtual string sLifeWh
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 放電時間・放電サイクル.
        /// </summary>
        public virtual string sLifeTime
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 終止電圧.
        /// </summary>
        public virtual string sLifeEndVolt
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 終止電流・容量.
        /// </summary>
        public virtual string sLifeEndCurr
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 周囲温度.
        /// </summary>
        public virtual string sLifeEndTemp
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: SOC終止.
        /// </summary>
        public virtual string sLifeEndSoc
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: セル終止電圧.
        /// </summary>
        public virtual string sLifeEndCellVolt
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: セル過充電終止.
        /// </summary>
        public virtual string sLifeEndCellUbVolt
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: セル終止温度.
        /// </summary>
        public virtual string sLifeEndCellTemp
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: ΔAh現在値(基準値→終了値,計算値).
        /// </summary>
        public virtual string sLifeAhRatio
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: ΔWh現在値(基準値→終了値,計算値).
        /// </summary>
        public virtual string sLifeWhRatio
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 放電時間・放電サイクル現在値(設定値をもとに計算).
        /// </summary>
        public virtual string sLifeTimeRatio
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 終止電圧現在値(設定値→終了値,計算値).
        /// </summary>
        public virtual string sLifeEndVoltRatio
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 終止電流・終止容量現在値(設定値→終了値,計算値).
        /// </summary>
        public virtual string sLifeEndCurrRatio
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: 周囲温度終止現在値(設定値→終了値,計算値).
        /// </summary>
        public virtual string sLifeEndTempRatio
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: SOC終止現在値(設定値→終了値,計算値).
        /// </summary>
        public virtual string sLifeEndSocRatio
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: セル終止電圧現在値(設定値→終了値,計算値).
        /// </summary>
        public virtual string sLifeEndCellVoltRatio
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: セル過充電終止現在値(設定値→終了値,計算値).
        /// </summary>
        public virtual string sLifeEndCellUbVoltRatio
        {
            get { return "---"; }
        }

        /// <summary>
        /// サイクル寿命試験: セル終止温度現在値(設定値→終了値,計算値).
        /// </summary>
        public virtual string sLifeEndCellTempRatio
        {
            get { return "---"; }
        }

        #endregion
        #endregion
    }
}
