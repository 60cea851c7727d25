/*
 * Builds one plotted sample from a result file, one monitor record and up to two optional
 * extension-board records, plus a time offset shared by the whole file. The full constructor
 * parses and shifts the elapsed time, copies the unit readings, and sets each minimum or maximum
 * cell value only when its "---" guards allow it. It then fills the cell arrays: first the PFX OP
 * block from ex1, then the OP03 block from ex2. The numeric properties return the stored fields.
 * The text properties format a field on every read, using a format object fetched from _Model each
 * time. Clone copies the cell arrays, so a copy can be edited without touching the source.
 */
using System;
using MelmeVo;

namespace BxGraphViewer2.DrawingEngine.WaveData
{
    /// <summary>
    /// One monitoring record turned into graph values and display strings. Values that are absent
    /// in the source stay NaN, so a plot or text cell can tell them apart from a real zero.
    /// </summary>
    public class CWaveData : AWaveData
    {
        /// <summary>
        /// Cell voltages use PFX OP terms first, then OP03 terms. Cell temperatures cover only the
        /// PFX OP terms.
        /// </summary>
        public CWaveData()
        {
            // The parameterless constructor leaves every slot at 0.0, not NaN, because only the
            // full constructor resets them. An instance built this way therefore shows zeros where
            // a loaded record would show gaps. The size must reach 76, or sCellVoltage76 throws
            // IndexOutOfRangeException.
            _CellVoltage = new double[GlobalInfo.MaxPfxOpTerms + GlobalInfo.MaxOp03Terms];
            // Temperatures have no OP03 block, so this array is shorter than _CellVoltage. An
            // index of MaxPfxOpTerms or more is valid for voltages but out of range here.
            _CellTemperature = new double[GlobalInfo.MaxPfxOpTerms];
        }

        /// <summary>
        /// ex1 and ex2 may be null, in which case their cell slots stay NaN. b3k and mon must not
        /// be null. offset and mon.ElapsedTime must each contain a ':'.
        /// </summary>
        public CWaveData(ResultModel.B3kResultFile b3k,
            ResultModel.IMonData mon, 
            ResultModel.MonOpBoard ex1, 
            ResultModel.SL01MonData ex2,
            string offset)
            : this()
        {
            // This is the first use of b3k, so a null b3k throws here before any field of this
            // instance is set.
            this._Name = b3k.ProfileContainer.Profile.ProfileName;
            // GetFileName drops the folder. Two result files with the same name in different
            // folders get the same _FileName.
            this._FileName = System.IO.Path.GetFileName(b3k.FileName);
            // Every text property below reads _Model on each get, so this must be set before any
            // of them is read.
            this._Model = b3k.ProfileContainer.Pfx2500;

            // 経過時間
            TimeSpan timeOffset = TimeSpan.Parse(ToTimeSpanFormat(offset));
            // The offset is added to the record's own elapsed time, so every record of a file
            // shifts by the same amount.
            TimeSpan timeMon = TimeSpan.Parse(ToTimeSpanFormat(mon.ElapsedTime));
            // The two spans are added before any text is produced. For example, "1:00:00.000" plus
            // an offset of "0:30:00.000" gives 1 hour 30 minutes, and both later fields use that
            // sum.
            timeMon += timeOffset;
            _tElapsedTime = timeMon;
            // TotalMilliseconds carries the full span, including days and fractions. For example,
            // 1 hour 30 minutes is 5,400,000 ms, and multiplying by 0.001 gives 5400 seconds.
            _ElapsedTime = timeMon.TotalMilliseconds * 0.001;
            // This text counts whole days as hours, so it matches _ElapsedTime in seconds, which
            // carries the full span.
            _sElapsedTime = String.Format("{0}:{1:00}:{2:00}.{3:000}", timeMon.Days * 24 + timeMon.Hours, timeMon.Minutes, timeMon.Seconds, timeMon.Milliseconds);
            // 休止中
            this._IsRest = mon.IsRest;
            // プロファイルタイプ
            this._ProfType = b3k.ProfileContainer.Profile.GetProfileType();

            // ステータス
            _sStatus = mon.State;
            // オペレーション
            _sOperation = mon.Operation;

            // ユニットモニタ．ユニット電圧
            _Voltage = mon.KiVoltage.ToDouble();

            // ユニットモニタ．ユニット電流
            _BaseCurrent = mon.KiCurrent.ToDouble();
            // The current, power, Ah and Wh values start equal to their base value. The base and
            // display values are kept apart so the display value can be replaced later without
            // losing the source.
            _Current = _BaseCurrent;

            // ユニットモニタ．ユニット電力
            _BasePower = mon.KiPower.ToDouble();
            // The setters on the base and display pairs write only their own field. Changing
            // dBasePower later does not update dPower, so a caller that changes a base value must
            // also set the display value.
            _Power = _BasePower;

            // ユニットモニタ．ユニットAh
            _fBaseAh = mon.KiAh.ToDouble();
            // Ah follows the same rule as power: dBaseAh and dAh move independently after
            // construction.
            _Ah = _fBaseAh;

            // ユニットモニタ．ユニットWh
            _BaseWh = mon.KiWh.ToDouble();
            // Wh also starts as a copy of its base, and setting dBaseWh later does not update dWh.
            _Wh = _BaseWh;

            // ユニットモニタ．ユニット温度
            _Temperature = mon.KiTemperature.ToDouble();

            // ユニットモニタ．テスト室温度
            _ChamberTemperature = mon.fChamberTemperature;

            // ユニットモニタ．測定ＳＯＣ
            _SocMeas = mon.KiSoc.ToDouble();

            // ユニットモニタ．ＢＭＳ　ＳＯＣ
            _SocBms = mon.KiSocBMS.ToDouble();

            // ユニットモニタ．最小セル電圧
            // これはどことも混ざらないので保護操作は不要
            _CellVoltageMin = double.NaN;
            // "---" in the term marks that no cell holds the minimum. The voltage is then not read
            // and stays NaN.
            _sCellVoltageMinTerm = mon.OpMinVoltTerm;
            // The != here compares string contents. Only the exact text "---" counts as absent,
            // and any other text, including an empty one, goes on to the value check below.
            if ("---" != _sCellVoltageMinTerm)
            {
                // KiOpMinVolt is read only after the term check passes, so a record with no
                // minimum term never touches the voltage value.
                IKiValue kiValue = mon.KiOpMinVolt;
                // This second guard covers a term that is present while its value text is still
                // "---". In that case _CellVoltageMin stays NaN.
                if ("---" != kiValue.Text)
                    _CellVoltageMin = kiValue.ToDouble();
            }

            // ユニットモニタ．最大セル電圧
            //これはどことも混ざらないので保護操作は不要
            _CellVoltageMax = double.NaN;
            // The stored term text is returned as-is by sCellVoltageMaxTerm, so a "---" term shows
            // as "---" while the voltage stays NaN.
            _sCellVoltageMaxTerm = mon.OpMaxVoltTerm;
            // The maximum mirrors the minimum: a term guard first, then a value guard.
            if ("---" != _sCellVoltageMaxTerm)
            {
                // KiOpMaxVolt is fetched only when a term exists.
                IKiValue kiValue = mon.KiOpMaxVolt;
                // A value text of "---" leaves _CellVoltageMax at NaN, even when a term is
                // present.
                if ("---" != kiValue.Text)
                    _CellVoltageMax = kiValue.ToDouble();
            }

            // ユニットモニタ．最小セル温度
            _CellTemperatureMin = double.NaN;
            // The temperature min and max have no term guard. Only their own text decides whether
            // they stay NaN.
            IKiValue kiValueCellTemperatureMin = mon.KiOpMinTemp;
            // Unlike the voltages, the temperature minimum is read whether or not a term exists.
            // Its own "---" text is the only gate.
            if ("---" != kiValueCellTemperatureMin.Text)
            {
                _CellTemperatureMin = kiValueCellTemperatureMin.ToDouble();
            }

            // ユニットモニタ．最大セル温度
            _CellTemperatureMax = double.NaN;
            // The maximum temperature has the same single guard as the minimum.
            IKiValue kiValueCellTemperatureMax = mon.KiOpMaxTemp;
            // When the text is "---", the field keeps the NaN set just above.
            if ("---" != kiValueCellTemperatureMax.Text)
                _CellTemperatureMax = kiValueCellTemperatureMax.ToDouble();

            // Each slot is reset to NaN first. A slot whose text is "---", or a record without
            // ex1, therefore never keeps a value.
            for (int i = 0; i < GlobalInfo.MaxPfxOpTerms; i++)
            {
                _CellVoltage[i] = Double.NaN;
                _CellTemperature[i] = Double.NaN;
                // ex1 is checked inside the loop, so a null ex1 still lets every slot be reset to
                // NaN before the check.
                if (ex1 != null)
                {
                    // The text form OpVolt(i) decides whether the slot is filled, but the number
                    // comes from OpVoltage[i]. Both must describe the same cell index.
                    if ("---" != ex1.OpVolt(i))
                        _CellVoltage[i] = ex1.OpVoltage[i];
                    // Temperatures use the same text-then-number pairing, through OpTemp(i) and
                    // OpTemperature[i].
                    if ("---" != ex1.OpTemp(i))
                        _CellTemperature[i] = ex1.OpTemperature[i];
                }
            }

            // ＯＰ３付属時

            int num_OP03TermNum;
            // Only OP03TermNum × InsertOPBNum slots hold data. For example, 4 terms × 3 boards
            // fill slots 0 to 11, and the remaining OP03 slots stay NaN.
            if (ex2 != null)
                num_OP03TermNum = ex2.OP03TermNum * ex2.InsertOPBNum;
            else
                num_OP03TermNum = 0;

            // The loop covers every OP03 slot whether or not ex2 exists, so each slot is reset.
            // When the product computed above is larger than MaxOp03Terms, the extra readings are
            // ignored because j never reaches them.
            for (int j = 0; j < GlobalInfo.MaxOp03Terms; j++)
            {
                // OP03 readings are stored after the PFX OP block, at MaxPfxOpTerms + j, so the
                // two sources never overlap.
                _CellVoltage[j + GlobalInfo.MaxPfxOpTerms] = Double.NaN;
                // With ex2 null, num_OP03TermNum is 0, so this condition fails for every j and all
                // OP03 slots stay NaN.
                if ((ex2 != null) && (j < num_OP03TermNum))
                {
                    // The text form sOpVolt(j) gates the slot, and "---" leaves it NaN.
                    if ("---" != ex2.sOpVolt(j))
                    {
                        // The value is read with the same index j that the loop uses, while it is
                        // stored with an offset of MaxPfxOpTerms. For example, OP03 reading 0
                        // lands in slot MaxPfxOpTerms.
                        _CellVoltage[j + GlobalInfo.MaxPfxOpTerms] = ex2.GetDoubleData(j);
                    }
                }
            }
        }

        /// <summary>
        /// 複製. セル値の配列も複製する.
        /// </summary>
        public override object Clone()
        {
            // MemberwiseClone copies every field in one step, including the base-class fields.
            // Reference-type fields would then point at the same objects as the source, which is
            // why the two arrays are replaced next.
            CWaveData ret = (CWaveData)this.MemberwiseClone();
            // Without this copy, writing through dCellVoltage on the clone would also change the
            // source's voltages.
            ret._CellVoltage = (double[])this._CellVoltage.Clone();
            // The temperature array needs its own copy for the same reason.
            ret._CellTemperature = (double[])this._CellTemperature.Clone();
            return ret;
        }

        #region プロパティ

        #region バインドありデータ（AWaveDataのプロパティを上書き）

        //プロファイルタイプ
        protected enumProfileType _ProfType = enumProfileType.PROFILE_NONSELECT;

        //経過時間（自動計算）
        protected double _ElapsedTime;
        /// <summary>
        /// The setter changes only _tElapsedTime. dElapsedTime and sElapsedTime keep the values
        /// from construction, so after a set the three can differ.
        /// </summary>
        public override TimeSpan tElapsedTime { get { return _tElapsedTime; } set { _tElapsedTime = value; } }
        /// <summary>
        /// There is no setter, so the elapsed seconds can change only through the constructor or a
        /// clone.
        /// </summary>
        public override double dElapsedTime { get { return this._ElapsedTime; } }
        /// <summary>
        /// The default is a zero span, so an instance from the parameterless constructor reports
        /// 00:00:00.
        /// </summary>
        protected TimeSpan _tElapsedTime = new TimeSpan(); // 表示用ＭＭ：ＤＤ．ｍｍｍ

        // バインドなし
        public override bool HasHighSpeedData { get { return false; } }
        /// <summary>
        /// This record type reports no high-speed data and no IV data, whatever the source file
        /// holds.
        /// </summary>
        public override bool HasIVData { get { return false; } }

        //電圧（データ）
        protected double _Voltage;
        /// <summary>
        /// The voltage has no base and display pair, so this setter is the only place it changes
        /// after construction.
        /// </summary>
        public override double dVoltage { get { return this._Voltage; } set { _Voltage = value; } }

        //電流（基本）（データ）
        protected double _BaseCurrent;
        /// <summary>
        /// Setting dBaseCurrent does not change dCurrent, which keeps the value it was given in the
        /// constructor or by its own setter.
        /// </summary>
        public override double dBaseCurrent { get { return this._BaseCurrent; } set { _BaseCurrent = value; } }

        //電流（自動計算）
        protected double _Current;
        /// <summary>
        /// This property behaves like the shorter ones: get returns _Current and set replaces it,
        /// with no link to _BaseCurrent.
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
                return;
            }
        }

        //温度
        protected double _Temperature;
        public override double dTemperature { get { return this._Temperature; } set { _Temperature = value; } }

        protected double _ChamberTemperature;
        public override double dChamberTemperature { get { return _ChamberTemperature; } set { _ChamberTemperature = value; } }

        //電力（基本）（データ）
        protected double _BasePower;
        public override double dBasePower { get { return this._BasePower; } set { _BasePower = value; } }

        //電力（自動計算）
        protected double _Power;
        /// <summary>
        /// dPower starts equal to dBasePower, and sPower formats this display field, not the base.
        /// </summary>
        public override double dPower { get { return this._Power; } set { _Power = value; } }

        //Ah（基本）（データ）
        protected double _fBaseAh;
        public override double dBaseAh { get { return this._fBaseAh; } set { _fBaseAh = value; } }

        //Ah（自動計算）
        protected double _Ah;
        /// <summary>
        /// sAh formats _Ah, so replacing dAh changes the text that is shown while dBaseAh keeps the
        /// source reading.
        /// </summary>
        public override double dAh { get { return this._Ah; } set { _Ah = value; } }

        //Wh（基本）（データ）
        protected double _BaseWh;
        public override double dBaseWh { get { return this._BaseWh; } set { _BaseWh = value; } }

        protected double _Wh;
        /// <summary>
        /// sWh formats this display field, so replacing dWh changes the text while dBaseWh keeps
        /// the source reading.
        /// </summary>
        public override double dWh { get { return this._Wh; } set { _Wh = value; } }//Wh（自動計算）

        //測定SoC（自動計算）
        protected double _SocMeas;
        /// <summary>
        /// The measured SoC and the BMS SoC use the same format object, from GetMonSocClone, in
        /// their text properties.
        /// </summary>
        public override double dSocMeas { get { return this._SocMeas; } set { _SocMeas = value; } }

        //BMS SoC
        protected double _SocBms;
        public override double dSocBms { get { return this._SocBms; } set { _SocBms = value; } }

        //最小セル電圧（自動計算）
        protected double _CellVoltageMin;
        /// <summary>
        /// After construction this holds NaN whenever either guard found "---". A setter call can
        /// replace that NaN with any value.
        /// </summary>
        public override double dCellVoltageMin { get { return this._CellVoltageMin; } set { _CellVoltageMin = value; } }
        /// <summary>
        /// The default "---" means an instance that was never loaded reports no minimum term.
        /// </summary>
        protected string _sCellVoltageMinTerm = "---";

        //最大セル電圧（自動計算）
        protected double _CellVoltageMax;
        public override double dCellVoltageMax { get { return this._CellVoltageMax; } set { _CellVoltageMax = value; } }
        protected string _sCellVoltageMaxTerm = "---";

        //各セル電圧（自動計算）
        protected double[] _CellVoltage;
        /// <summary>
        /// The array itself is returned, not a copy, so a caller that writes into it changes this
        /// instance's voltages and every text property read afterwards.
        /// </summary>
        public override double[] dCellVoltage { get { return this._CellVoltage; } }

        //最小セル温度
        protected double _CellTemperatureMin;
        public override double dCellTemperatureMin { get { return this._CellTemperatureMin; } set { _CellTemperatureMin = value; } }

        //最大セル温度
        protected double _CellTemperatureMax;
        public override double dCellTemperatureMax { get { return this._CellTemperatureMax; } set { _CellTemperatureMax = value; } }

        //各セル温度
        protected double[] _CellTemperature;
        /// <summary>
        /// This array is also returned directly, so writes go into this instance. Clone is the way
        /// to get an independent set.
        /// </summary>
        public override double[] dCellTemperature { get { return this._CellTemperature; } }

        //ステータス
        protected string _sStatus = "---";
        /// <summary>
        /// "---" shows only for an instance built with the parameterless constructor, because the
        /// full constructor overwrites it with mon.State.
        /// </summary>
        public override string sStatus { get { return this._sStatus; } }

        //オペレーション
        protected string _sOperation = "---";
        public override string sOperation { get { return this._sOperation; } }

        //経過時間（自動計算）
        protected string _sElapsedTime = "---";
        /// <summary>
        /// The full constructor always overwrites this text from the shifted span, so "---" appears
        /// only on an unloaded instance.
        /// </summary>
        public override string sElapsedTime { get { return this._sElapsedTime; } }

        #endregion

        #region バインドありデータ（文字列版）

        // Error のとき、ＮＡとする場合もあるため文字列における Cache は入れ込まないように修正した。

        //電圧
        public override string sVoltage { get { return ToString(_Model.GetMonVoltageClone(), _Voltage); } }

        //電流
        public override string sCurrent { get { return ToString(_Model.GetMonCurrentClone(), this._Current); } }

        //温度
        public override string sTemperature { get { return ToString(_Model.GetMonTemperatureClone(), _Temperature); } }

        //テスト室温度
        public override string sChamberTemperature { get { return ToString(_Model.GetMonTemperatureClone(), this._ChamberTemperature); } }

        //電力
        public override string sPower { get { return ToString(_Model.GetMonPowerClone(), _Power); } }

        //Ah
        public override string sAh { get { return ToString(_Model.GetMonAhClone(), _Ah); } }

        //Wh
        public override string sWh { get { return ToString(_Model.GetMonWhClone(), _Wh); } }

        //測定SoC
        public override string sSocMeas { get { return ToString(_Model.GetMonSocClone(), _SocMeas); } }

        //ＢＭＳＳｏＣ
        public override string sSocBms { get { return ToString(_Model.GetMonSocClone(), _SocBms); } }

        //最大セル電圧
        public override string sCellVoltageMaxTerm { get { return _sCellVoltageMaxTerm; } }
        /// <summary>
        /// The minimum and maximum cell voltages use the same format object as the single-cell
        /// voltages, so all of them display alike.
        /// </summary>
        public override string sCellVoltageMax { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltageMax); } }

        //最小セル電圧
        public override string sCellVoltageMinTerm { get { return _sCellVoltageMinTerm; } }
        /// <summary>
        /// A NaN here comes from either "---" guard in the constructor and is passed to ToString
        /// unchanged.
        /// </summary>
        public override string sCellVoltageMin { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltageMin); } }

        //最小セル温度
        public override string sCellTemperatureMin { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperatureMin); } }

        //最大セル温度
        public override string sCellTemperatureMax { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperatureMax); } }

        /// <summary>
        /// Each numbered property maps to one fixed array slot: sCellVoltageN reads index N-1. The
        /// array must hold at least 76 entries.
        /// </summary>
        public override string sCellVoltage1 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[0]); } }
        /// <summary>
        /// Properties with N above MaxPfxOpTerms read OP03 slots. Property N shows OP03 reading N -
        /// 1 - MaxPfxOpTerms, and it is NaN when that reading is beyond the OP03 term count times
        /// the board count.
        /// </summary>
        public override string sCellVoltage2 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[1]); } }
        public override string sCellVoltage3 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[2]); } }
        public override string sCellVoltage4 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[3]); } }
        public override string sCellVoltage5 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[4]); } }
        public override string sCellVoltage6 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[5]); } }
        public override string sCellVoltage7 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[6]); } }
        public override string sCellVoltage8 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[7]); } }
        public override string sCellVoltage9 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[8]); } }
        public override string sCellVoltage10 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[9]); } }
        public override string sCellVoltage11 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[10]); } }
        public override string sCellVoltage12 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[11]); } }
        public override string sCellVoltage13 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[12]); } }
        public override string sCellVoltage14 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[13]); } }
        public override string sCellVoltage15 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[14]); } }
        public override string sCellVoltage16 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[15]); } }
        public override string sCellVoltage17 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[16]); } }
        public override string sCellVoltage18 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[17]); } }
        public override string sCellVoltage19 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[18]); } }
        public override string sCellVoltage20 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[19]); } }
        public override string sCellVoltage21 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[20]); } }
        public override string sCellVoltage22 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[21]); } }
        public override string sCellVoltage23 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[22]); } }
        public override string sCellVoltage24 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[23]); } }
        public override string sCellVoltage25 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[24]); } }
        public override string sCellVoltage26 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[25]); } }
        public override string sCellVoltage27 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[26]); } }
        public override string sCellVoltage28 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[27]); } }
        public override string sCellVoltage29 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[28]); } }
        public override string sCellVoltage30 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[29]); } }
        public override string sCellVoltage31 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[30]); } }
        public override string sCellVoltage32 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[31]); } }
        public override string sCellVoltage33 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[32]); } }
        public override string sCellVoltage34 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[33]); } }
        public override string sCellVoltage35 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[34]); } }
        public override string sCellVoltage36 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[35]); } }
        public override string sCellVoltage37 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[36]); } }
        public override string sCellVoltage38 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[37]); } }
        public override string sCellVoltage39 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[38]); } }
        public override string sCellVoltage40 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[39]); } }
        public override string sCellVoltage41 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[40]); } }
        public override string sCellVoltage42 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[41]); } }
        public override string sCellVoltage43 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[42]); } }
        public override string sCellVoltage44 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[43]); } }
        public override string sCellVoltage45 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[44]); } }
        public override string sCellVoltage46 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[45]); } }
        public override string sCellVoltage47 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[46]); } }
        public override string sCellVoltage48 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[47]); } }
        public override string sCellVoltage49 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[48]); } }
        public override string sCellVoltage50 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[49]); } }
        public override string sCellVoltage51 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[50]); } }
        public override string sCellVoltage52 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[51]); } }
        public override string sCellVoltage53 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[52]); } }
        public override string sCellVoltage54 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[53]); } }
        public override string sCellVoltage55 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[54]); } }
        public override string sCellVoltage56 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[55]); } }
        public override string sCellVoltage57 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[56]); } }
        public override string sCellVoltage58 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[57]); } }
        public override string sCellVoltage59 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[58]); } }
        public override string sCellVoltage60 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[59]); } }
        public override string sCellVoltage61 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[60]); } }
        public override string sCellVoltage62 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[61]); } }
        public override string sCellVoltage63 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[62]); } }
        public override string sCellVoltage64 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[63]); } }
        public override string sCellVoltage65 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[64]); } }
        public override string sCellVoltage66 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[65]); } }
        public override string sCellVoltage67 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[66]); } }
        public override string sCellVoltage68 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[67]); } }
        public override string sCellVoltage69 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[68]); } }
        public override string sCellVoltage70 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[69]); } }
        public override string sCellVoltage71 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[70]); } }
        public override string sCellVoltage72 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[71]); } }
        public override string sCellVoltage73 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[72]); } }
        public override string sCellVoltage74 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[73]); } }
        public override string sCellVoltage75 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[74]); } }
        public override string sCellVoltage76 { get { return ToString(_Model.GetMonOpVoltageClone(), _CellVoltage[75]); } }

        /// <summary>
        /// sCellTemperatureN reads index N-1, so at least 12 temperature slots are required.
        /// </summary>
        public override string sCellTemperature1 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[0]); } }
        /// <summary>
        /// Each get fetches a new format object from _Model, as the voltages do. Nothing is cached,
        /// so a change in _Model's settings shows on the next read.
        /// </summary>
        public override string sCellTemperature2 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[1]); } }
        public override string sCellTemperature3 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[2]); } }
        public override string sCellTemperature4 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[3]); } }
        public override string sCellTemperature5 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[4]); } }
        public override string sCellTemperature6 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[5]); } }
        public override string sCellTemperature7 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[6]); } }
        public override string sCellTemperature8 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[7]); } }
        public override string sCellTemperature9 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[8]); } }
        public override string sCellTemperature10 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[9]); } }
        public override string sCellTemperature11 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[10]); } }
        public override string sCellTemperature12 { get { return ToString(_Model.GetMonOpTemperatureClone(), _CellTemperature[11]); } }

        #endregion

        #endregion

        #region プライベート

        //
        // 経過時間の文字列を TimeSpan の形式に加工する
        //
        //　入力：時間：分：秒.ミリ秒（時間は24以上もあり）
        //　出力：日.時間：分：秒.ミリ秒
        //
        private string ToTimeSpanFormat(string strTime)
        {
            // A string without ':' makes IndexOf return -1, and Substring(-1) then throws.
            int index = strTime.IndexOf(':');
            // Substring(index) keeps the first ':' and everything after it. For example,
            // "27:05:10.250" gives ":05:10.250".
            string strRightTime = strTime.Substring(index);
            // Split takes the text before the first ':' as whole hours. int.Parse throws on an
            // empty or non-numeric part.
            int intLeftTime = int.Parse(strTime.Split(':')[0]);
            // Hours of 24 or more become days so that TimeSpan.Parse accepts them. For example,
            // "27:05:10.250" becomes day 1, hour 03, giving "1.03:05:10.250".
            int day = intLeftTime / 24;
            // Only the leftover hours under 24 remain after the whole days are taken out. For 27
            // hours, day is 1 and intLeftTime becomes 3.
            intLeftTime -= day * 24;
            // strRightTime keeps its leading ':', so it joins directly after the two-digit hour.
            string strResult = String.Format("{0}.{1:D2}{2}", day, intLeftTime, strRightTime);
            // The result uses the days.hours:minutes:seconds form that the constructor then passes
            // to TimeSpan.Parse.
            return strResult;
        }
        #endregion

    }
}
