/*
 * Builds and holds the value definitions for settings, protections, battery data, patterns,
 * graphs, results, monitor data and chamber control, each an IKiValue carrying an id, caption,
 * range, step, display format and unit. setModelID (or setPfx2500, which forwards to it) creates
 * the definitions, resets the charge and discharge power limits and then refills an id-keyed map
 * over them. After that, the VoltRange setter rewrites the voltage, pattern-voltage and OVP/UVP
 * limits for the stored model and range, and SetUnit switches the power-capacity, volume and mass
 * display units. ChangeKiValue looks an incoming value up in the map by id, checks its caption and
 * passes it the matching definition, while the Get...Clone methods hand out clones of single
 * definitions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace MelmeVo
{
    /// <summary>
    /// 規定値関連クラス
    /// </summary>
    [Serializable]
    public class Pfx2500
    {
        /// <summary>
        /// Lookup from definition id to definition, filled only by MakeKiValues and read only by
        /// ChangeKiValue. It stays null until setModelID has run once, so calling ChangeKiValue on
        /// a fresh instance throws a NullReferenceException.
        /// </summary>
        private Dictionary<int, IKiValue> KiValues;

        /// <summary>
        /// Model number given to setModelID, read back through ModelID. The VoltRange setter uses
        /// it to choose model-specific limits, but setModelID builds the same definitions whatever
        /// its value.
        /// </summary>
        private int _ModelId;

        /// <summary>
        /// Each IKiValue field below is replaced by a new instance on every setModelID call. Code
        /// that kept a reference to an earlier instance therefore keeps that instance's limits, not
        /// the rebuilt ones.
        /// </summary>
        private IKiValue Curr;
        private IKiValue Pow;
        private IKiValue Volt;
        /// <summary>
        /// DeltaVolt (id 1005, caption "DVolt") is a separate entry from DeltaVoltage (id 20010,
        /// caption "DeltaVolt"), so the caption "DeltaVolt" only matches id 20010 in ChangeKiValue.
        /// </summary>
        private IKiValue DeltaVolt;
        /// <summary>
        /// CVVolt's dMax is the first thing the VoltRange setter reads, and that setter then
        /// overwrites it with the range's working voltage.
        /// </summary>
        private IKiValue CVVolt;
        private IKiValue DisCVVolt;
        private IKiValue MaxVolt;
        private IKiValue CutVolt;
        private IKiValue Time;
        private IKiValue MaskTime;
        private IKiValue CVTime;
        private IKiValue ITTime;
        private IKiValue RestTime;
        private IKiValue Temp;
        private IKiValue MaxTemp;
        private IKiValue MinTemp;
        private IKiValue RestTemp;
        private IKiValue LastStepRestTemp;
        private IKiValue dTdT;
        private IKiValue Ratio;
        private IKiValue CapaVolt;
        private IKiValue LimitCurr;
        private IKiValue CellMaxVolt;
        private IKiValue CellCutVolt;
        private IKiValue CellMaxTemp;
        private IKiValue SeqTime;
        /// <summary>
        /// DisCurr, DisPow and DisVolt reuse the captions "Curr", "Pow" and "Volt", so
        /// ChangeKiValue tells them apart from Curr, Pow and Volt by id alone.
        /// </summary>
        private IKiValue DisCurr;
        private IKiValue DisPow;
        /// <summary>
        /// DisVolt is not among the values the VoltRange setter rescales, so it keeps the 0–60 V
        /// range it gets in setModelID in every range.
        /// </summary>
        private IKiValue DisVolt;
        /// <summary>
        /// ExtendRestTime and the other DefaultEnum fields (StartStep, PatternChgDChgMode,
        /// DeltaTimeSelect, HsTrigerEdge, HsSamplingTime) can only be reached through their
        /// Get...Clone methods, because MakeKiValues doesn't add them to the map.
        /// </summary>
        private DefaultEnum ExtendRestTime;
        private IKiValue ChgCellCVVoltage;
        private IKiValue DischgCellCVVoltage;
        private IKiValue ChgITCurr;
        private IKiValue DisITCurr;
        private IKiValue IntegrlCurr;
        private IKiValue IntegrlPow;
        private IKiValue JudgeLifeEnable;
        /// <summary>
        /// Protection limits with ids 3001–3006. Of these, only OVP and UVP are changed by the
        /// VoltRange setter; OTP, OAH, OCP and ProtectDelay keep their setModelID ranges.
        /// </summary>
        private IKiValue OVP;
        private IKiValue UVP;
        private IKiValue OTP;
        private IKiValue OAH;
        private IKiValue OCP;
        private IKiValue ProtectDelay;
        /// <summary>
        /// Option protections with ids 3007–3009, sized for the 20 V cell range and the −100 to 400
        /// °C temperature range. The VoltRange setter doesn't touch them.
        /// </summary>
        private IKiValue OpOVP;
        private IKiValue OpUVP;
        private IKiValue OpOTP;
        /// <summary>
        /// HOVP and HUVP (ids 3010 and 3011) keep their 66 V and −6 V bounds in both voltage
        /// ranges, because the VoltRange setter doesn't rewrite them.
        /// </summary>
        private IKiValue HOVP;
        private IKiValue HUVP;
        /// <summary>
        /// Battery data with ids 4001–4008. PowCapacity, Volume and Mass are the three values whose
        /// display unit SetUnit switches.
        /// </summary>
        private IKiValue NominalCapacity;
        private IKiValue NominalVoltage;
        private IKiValue Volume;
        private IKiValue Mass;
        private IKiValue PowCapacity;
        private IKiValue Capacity;
        private IKiValue SocAh;
        /// <summary>
        /// Pattern settings use ids 5001–5034, except PatternStepTrigger, which is keyed at 23004.
        /// </summary>
        private IKiValue PatternCVVolt;
        private IKiValue PatternTotalTime;
        private IKiValue PatternLoopCount;
        private IKiValue PatternIntegrlCurr;
        private IKiValue PatternIntegrlPow;
        private IKiValue PatternMaxVolt;
        private IKiValue PatternMinVolt;
        private IKiValue PatternMaxCurr;
        private IKiValue PatternMinCurr;
        private IKiValue PatternMaxTemp;
        private IKiValue PatternMinTemp;
        private IKiValue CapacityEnable;
        private DefaultEnum PatternChgDChgMode;
        private IKiValue PatternLimitVolt;
        private IKiValue PatternUpperLimitCurr;
        private IKiValue PatternUnderLimitCurr;
        private DefaultEnum StartStep;
        private IKiValue PatternChgCellCV;
        private IKiValue PatternDischgCellCV;
        private IKiValue PatternStepCurr;
        private IKiValue PatternStepPow;
        private IKiValue PatternStepRatio;
        private IKiValue PatternStepCount;
        private IKiValue PatternStepIvCurr;
        private IKiValue PatternStepTime;
        private IKiValue PatternStepTrigger;
        /// <summary>
        /// Graph scale entries with ids 6001–6004.
        /// </summary>
        private IKiValue GraphCurr;
        private IKiValue GraphVolt;
        private IKiValue GraphTemp;
        private IKiValue GraphTime;
        /// <summary>
        /// UnbalanceMargin uses id 7001, and LinkSeq and LinkProf use 7101 and 7102.
        /// </summary>
        private IKiValue UnbalanceMargin;
        private IKiValue LinkSeq;
        private IKiValue LinkProf;
        /// <summary>
        /// Text entries with ids 20001–20006, built with the string overload and a length of 20, 48
        /// or 50.
        /// </summary>
        private IKiValue Type;
        private IKiValue ProfileName;
        private IKiValue Memo;
        private IKiValue Operator;
        private IKiValue DateIssue;
        private IKiValue DateEdit;
        /// <summary>
        /// Delta sampling settings: an enum for the time mode (20007) and numeric entries
        /// 20008–20012.
        /// </summary>
        private DefaultEnum DeltaTimeSelect;
        private IKiValue DeltaFixedTime;
        private IKiValue DeltaMaxDataNum;
        private IKiValue DeltaVoltage;
        private IKiValue DeltaCurr;
        private IKiValue DeltaTemp;
        private IKiValue Category1;
        private IKiValue Category2;
        /// <summary>
        /// High-speed sampling settings with ids 20015–20020. HsTrigerEdge and HsSamplingTime among
        /// them are enums and stay out of the map.
        /// </summary>
        private IKiValue HsFastSampling;
        private IKiValue HsDelayTime;
        private IKiValue HsTrigVolt;
        private DefaultEnum HsTrigerEdge;
        private DefaultEnum HsSamplingTime;
        private IKiValue HsMeasureTime;
        private IKiValue SOCStartSpecified;
        private IKiValue SOCEndSpecified;
        private IKiValue SOCBaseEnable;
        /// <summary>
        /// String entry with id 20024 and caption "ModelID". It is not the int that ModelID
        /// returns, which comes from _ModelId.
        /// </summary>
        private IKiValue ModelId;
        private IKiValue ProfileMasterID;
        /// <summary>
        /// Result values with ids 8001–8032. They use display formats with four decimals for
        /// voltage and current, one more than the "0.000" of the settings.
        /// </summary>
        private IKiValue ResultHeader;
        private IKiValue ResultFinishedBy;
        private IKiValue ResultOpenVoltage;
        private IKiValue ResultOpenCurrent;
        private IKiValue ResultOpenTemperature;
        private IKiValue ResultStartingVoltage;
        private IKiValue ResultStartingCurrent;
        private IKiValue ResultStartingTemperature;
        private IKiValue ResultCutVoltage;
        private IKiValue ResultCutCurrent;
        private IKiValue ResultCutTemperature;
        private IKiValue ResultElapsedTime;
        private IKiValue ResultElapsedTime2;
        private IKiValue ResultCapacity;
        private IKiValue ResultPower;
        private IKiValue ResultMaxVoltage;
        private IKiValue ResultMinVoltage;
        private IKiValue ResultMaxTemperature;
        private IKiValue ResultChgMaxPower;
        private IKiValue ResultDisMaxPower;
        private IKiValue ResultConstantVoltage;
        private IKiValue ResultConstantCurrent;
        private IKiValue ResultConstantCurrentTime;
        private IKiValue ResultStartSOC;
        private IKiValue ResultEndSOC;
        private IKiValue ResultCellCutVoltage;
        private IKiValue ResultCellCutTemperature;
        private IKiValue ResultCellMaxVoltage;
        private IKiValue ResultCellMaxTemperature;
        private IKiValue ResultCellUnbalanceVoltage;
        private IKiValue ResultRestElapsedTime;
        private IKiValue ResultRestCutTemperature;
        /// <summary>
        /// Result group entries with ids 8033–8052, in blocks of five: four single-byte location
        /// numbers followed by the group voltage.
        /// </summary>
        private IKiValue ResGroupMaxVoltagePFXSlotNo;
        private IKiValue ResGroupMaxVoltageSLNo;
        private IKiValue ResGroupMaxVoltageSLSlotNo;
        private IKiValue ResGroupMaxVoltageTermNo;
        private IKiValue ResGroupMaxVoltage;
        private IKiValue ResGroupMinVoltagePFXSlotNo;
        private IKiValue ResGroupMinVoltageSLNo;
        private IKiValue ResGroupMinVoltageSLSlotNo;
        private IKiValue ResGroupMinVoltageTermNo;
        private IKiValue ResGroupMinVoltage;
        private IKiValue ResFinGroupMaxVoltagePFXSlotNo;
        private IKiValue ResFinGroupMaxVoltageSLNo;
        private IKiValue ResFinGroupMaxVoltageSLSlotNo;
        private IKiValue ResFinGroupMaxVoltageTermNo;
        private IKiValue ResFinGroupMaxVoltage;
        private IKiValue ResFinGroupMinVoltagePFXSlotNo;
        private IKiValue ResFinGroupMinVoltageSLNo;
        private IKiValue ResFinGroupMinVoltageSLSlotNo;
        private IKiValue ResFinGroupMinVoltageTermNo;
        private IKiValue ResFinGroupMinVoltage;
        /// <summary>
        /// Monitor values with ids 9001–9140. MonElapsedTime, MonAh, MonWh and MonElapsedTime2 are
        /// clones of Result definitions with new ids rather than separately constructed values.
        /// </summary>
        private IKiValue MonOperation;
        private IKiValue MonElapsedTime;
        private IKiValue MonAh;
        private IKiValue MonWh;
        private IKiValue MonCurrent;
        private IKiValue MonVoltage;
        private IKiValue MonPulseA;
        private IKiValue MonPulseB;
        private IKiValue MonTemperature;
        private IKiValue MonPulseAInformation;
        private IKiValue MonPulseBInformation;
        private IKiValue MonElapsedTime2;
        private IKiValue MonPower;
        private IKiValue MonGrflag;
        private IKiValue MonAlmflag;
        private IKiValue MonCount;
        private IKiValue MonHsMonflag;
        private IKiValue MonSoc;
        private IKiValue MonPatternCount;
        private IKiValue MonOpKindofSlot3;
        private IKiValue MonOpInfoofSlot3;
        private IKiValue MonOpKindofSlot2;
        private IKiValue MonOpInfoofSlot2;
        private IKiValue MonOpKindofSlot1;
        private IKiValue MonOpInfoofSlot1;
        private IKiValue MonOpStateofSlot;
        private IKiValue MonOpVoltage;
        private IKiValue MonOpPulseAVoltage;
        private IKiValue MonOpPulseBVoltage;
        private IKiValue MonOpTemperature;
        private IKiValue MonGroupMaxVoltagePFXSlotNo;
        private IKiValue MonGroupMaxVoltageSLNo;
        private IKiValue MonGroupMaxVoltageSLSlotNo;
        private IKiValue MonGroupMaxVoltageTermNo;
        private IKiValue MonGroupMaxVoltage;
        private IKiValue MonGroupMinVoltagePFXSlotNo;
        private IKiValue MonGroupMinVoltageSLNo;
        private IKiValue MonGroupMinVoltageSLSlotNo;
        private IKiValue MonGroupMinVoltageTermNo;
        private IKiValue MonGroupMinVoltage;
        private IKiValue MonSlOpVoltage;
        /// <summary>
        /// Chamber control entries with ids 10001–10006.
        /// </summary>
        private IKiValue ChamberTemp;
        private IKiValue ChamberTime;
        private IKiValue ChamberHumidity;
        private IKiValue JudgeTemp;
        private IKiValue WaitTime;
        private IKiValue TempWaitLimitedTime;
        /// <summary>
        /// GV entries with ids 50000 and 50001, the highest ids in the map.
        /// </summary>
        private IKiValue GVResistance;
        private IKiValue GVRatio;

        /// <summary>
        /// Power limits held as plain doubles, with no unit or range object attached. GetChgPower,
        /// GetDisPower and both GetVoltMax tables read them.
        /// </summary>
        private double _ChgPoweLimit;
        private double _DisPoweLimit;

        /// <summary>
        /// モデルIDを指定したPfx2500クラスを作成する
        /// </summary>
        /// <param name="modelId">モデルID</param>
        /// <param name="Version">バージョン</param>
        public void setPfx2500(int modelId, string Version)
        {
            // setModelID stores _ModelId again, so this method gives the same result as calling
            // setModelID directly.
            _ModelId = modelId;
            setModelID(modelId);
        }

        /// <summary>
        /// 基板別データ
        /// </summary>
        /// <param name="modelId"></param>
        public void setModelID(int modelId)
        {
            // Every call rebuilds every value from scratch. Any dMax, dMin, unit or suffix changes
            // made before (VoltRange, SetUnit) are lost and must be applied again afterwards.
            _ModelId = modelId;

            // Charge current, power and voltage default to a range of 0–50 A, 0–1000 W and 0–60 V.
            // Their discharge counterparts (1031–1033) use the same ranges under separate ids.
            Curr = new DefaultValue(1001, "Curr", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);
            // Pow's 0–1000 W range is fixed here. SetPowLimit later changes only the limit
            // doubles, never this definition's range.
            Pow = new DefaultValue(1002, "Pow", "0.0", 0d, 1000.0d, 0.001d, "0.00", "W", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);
            // Volt starts with the full 60 V maximum. The VoltRange setter later replaces its dMax
            // with the working voltage of the selected range and model.
            Volt = new DefaultValue(1004, "Volt", "0.0", 0d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);
            // Each DefaultValue gets an id, caption, default text, min, max, step, display format,
            // unit and suffix mode, followed by two flags, a sentinel int and a byte size. The
            // byte size is 4 for the ±50 A and ±60 V values and 2 for temperatures kept in tenths.
            DeltaVolt = new DefaultValue(1005, "DVolt", "0.010", 0.01d, 1d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, 65535, 2);
            // CVVolt, DisCVVolt, MaxVolt, CutVolt and CapaVolt are built with the 60 V maximum and
            // rescaled together by the VoltRange setter. DisCVVolt, CutVolt and CapaVolt pass
            // int.MinValue where CVVolt and MaxVolt pass int.MaxValue.
            CVVolt = new DefaultValue(1006, "CVVolt", "0.0", 0d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            DisCVVolt = new DefaultValue(1007, "DisCVVolt", "0.0", 0d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MinValue, 4);
            MaxVolt = new DefaultValue(1008, "MaxVolt", "0.0", 0d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            CutVolt = new DefaultValue(1009, "CutVolt", "0.0", 0d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // Time maximum 35999940 = 9999 × 3600 + 59 × 60, which is 9999 h 59 min in seconds.
            Time = new DefaultTimeValue(1010, DataType.TYPE_H_M_S, "Time", 0, 0, 35999940, 1d, "h:min", false, true, 4, 32, 0);
            // The mask time is limited to 60–3600 and defaults to its own minimum of 60.
            MaskTime = new DefaultTimeValue(1011, DataType.TYPE_H_M_S, "MaskTime", 60, 60, 3600, 1d, "h:min", false, true, 2, 16, 0);
            // CVTime defaults to 60 but allows 0, so its default sits above its minimum, unlike
            // MaskTime, whose default equals its minimum.
            CVTime = new DefaultTimeValue(1012, DataType.TYPE_H_M_S, "CVTime", 60, 0, 35999940, 1d, "h:min", false, true, 4, 32, 0);
            // ITTime shares CVTime's default and range but passes its two flags as true, false,
            // where the other time entries pass false, true.
            ITTime = new DefaultTimeValue(1013, DataType.TYPE_H_M_S, "ITTime", 60, 0, 35999940, 1d, "h:min", true, false, 4, 32, 0);
            // RestTime, Time and PatternTotalTime share the 0–35999940 range and the default of 0.
            RestTime = new DefaultTimeValue(1014, DataType.TYPE_H_M_S, "RestTime", 0, 0, 35999940, 1d, "h:min", false, true, 4, 32, 0);
            // Temperatures use a step of 0.1 and a 2-byte size, so a 16-bit count of tenths covers
            // the −40 to 100 °C range.
            Temp = new DefaultValue(1015, "Temp", "50.0", -40d, 100.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, true, 32767, 2);
            // MaxTemp and MinTemp share the −40 to 100 °C range and differ in default (50.0
            // against 40.0) and in the trailing int (32767 against −32768).
            MaxTemp = new DefaultValue(1016, "MaxTemp", "50.0", -40d, 100.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, false, 32767, 2);
            MinTemp = new DefaultValue(1017, "MinTemp", "40.0", -40d, 100.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, true, -32768, 2);
            // RestTemp and LastStepRestTemp have the same definition apart from id and caption.
            RestTemp = new DefaultValue(1018, "RestTemp", "40.0", -40d, 100.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, false, -32768, 2);
            LastStepRestTemp = new DefaultValue(1019, "LastStepRestTemp", "40.0", -40d, 100.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, false, -32768, 2);
            // dTdT's default of "0.5" equals its minimum, so an untouched value is the smallest
            // rate allowed.
            dTdT = new DefaultValue(1020, "dTdT", "0.5", 0.5d, 10d, 0.1d, "0.0", "°C/min", EngineeringSuffixMode.ESM_NORMAL, true, true, 65535, 2);
            // Ratio runs from 0 to 100 % in steps of 0.1 and is displayed with one decimal.
            Ratio = new DefaultValue(1021, "Ratio", "0.0", 0d, 100.0d, 0.1d, "0.0", "%", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 2);
            // CapaVolt is one of the voltages the VoltRange setter rescales. For example, in
            // VOLT_LO on model 8104 its maximum becomes 15.0 V.
            CapaVolt = new DefaultValue(1022, "CapaVolt", "0.0", 0d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MinValue, 4);
            // LimitCurr copies Curr's 0–50 A range, step and format under its own id (1026).
            LimitCurr = new DefaultValue(1026, "LimitCurr", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);
            // CellMaxVolt defaults to "20.000", its own maximum, while CellCutVolt defaults to 0
            // over the same 0–20 V range.
            CellMaxVolt = new DefaultValue(1027, "CellMaxVolt", "20.000", 0d, 20.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            CellCutVolt = new DefaultValue(1028, "CellCutVolt", "0.0", 0d, 20.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // Cell-level temperature limits span −100 to 400 °C, which is wider than the pack
            // temperature range of −40 to 100 °C.
            CellMaxTemp = new DefaultValue(1029, "CellMaxTemp", "80.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, true, 32767, 2);
            // SeqTime is the only setting time built with TYPE_H_M instead of TYPE_H_M_S, and its
            // maximum is 599999.
            SeqTime = new DefaultTimeValue(1030, DataType.TYPE_H_M, "SeqTime", 0, 0, 599999, 1d, "h:min", false, true, 4, 32, 0);
            // Each enum is created with a default index of 0, and the option added with true is
            // marked as the default entry.
            ExtendRestTime = new DefaultEnum(1034, "ExtendRestTime", 0);
            // EXTEND is added first and flagged true. Reordering the Add calls would change which
            // index each option gets.
            ExtendRestTime.Add(msgtxt.EXTEND, true);
            ExtendRestTime.Add(msgtxt.SHORTEN, false);
            // The charge and discharge cell CV voltages use the 0–20 V cell range, and the
            // VoltRange setter leaves them unchanged.
            ChgCellCVVoltage = new DefaultValue(1035, "ChgCellCVVoltage", "0.0", 0d, 20.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, false, int.MaxValue, 4);
            DischgCellCVVoltage = new DefaultValue(1036, "DischgCellCVVoltage", "0.0", 0d, 20.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, false, int.MaxValue, 4);
            // The charge and discharge IT currents share the caption "ITCurr". ChangeKiValue
            // therefore tells them apart only by id.
            ChgITCurr = new DefaultValue(1037, "ITCurr", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, true, false, int.MinValue, 4);
            // DisITCurr differs from ChgITCurr only in id (1038 against 1037).
            DisITCurr = new DefaultValue(1038, "ITCurr", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, true, false, int.MinValue, 4);

            // StartStep's id 5018 lies in the pattern block, but since DefaultEnums stay out of
            // the map, that id is never looked up in ChangeKiValue.
            StartStep = new DefaultEnum(5018, "StartStep", 0);
            // STEPC is added first and marked true, so StartStep follows the same pattern as the
            // other enums in this method.
            StartStep.Add(msgtxt.STEPC, true);
            StartStep.Add(msgtxt.STEPD, false);

            // Example of the shared captions: a value with Id 1031 and Caption "Curr" matches
            // DisCurr in ChangeKiValue, and one with Id 1001 and Caption "Curr" matches Curr.
            DisCurr = new DefaultValue(1031, "Curr", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);
            DisPow = new DefaultValue(1032, "Pow", "0.0", 0d, 1000.0d, 0.001d, "0.00", "W", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);
            DisVolt = new DefaultValue(1033, "Volt", "0.0", 0d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);
            // IntegrlCurr and IntegrlPow run from 0 to 9999 in steps of 0.1, coarser than the
            // 0.0001 step of the pattern integration limits further down.
            IntegrlCurr = new DefaultValue(2001, "IntegrlCurr", "0.0", 0d, 9999.0d, 0.1d, "0.0", "Ah", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            IntegrlPow = new DefaultValue(2002, "IntegrlPow", "0.0", 0d, 9999.0d, 0.1d, "0.0", "Wh", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // JudgeLifeEnable, CapacityEnable, HsFastSampling, SOCBaseEnable and
            // PatternStepTrigger are built with the overload that takes a bool and a trailing 0.
            JudgeLifeEnable = new DefaultValue(2003, "JudgeLifeEnable", false, 0);
            // OVP may go to 63 V and UVP from −6 to 57 V, which is ±5 % around the 60 V working
            // limit. The VoltRange setter rescales them for LO boards.
            OVP = new DefaultValue(3001, "OVP", "60.0", 0d, 63.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            // UVP is the only protection with a negative minimum that the VoltRange setter
            // changes: VOLT_HI sets it to −6 and VOLT_LO on model 8108 sets it to −1.0.
            UVP = new DefaultValue(3002, "UVP", "0.0", -6d, 57.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MinValue, 4);
            // OTP shares Temp's −40 to 100 °C range and defaults to the 100.0 upper end.
            OTP = new DefaultValue(3003, "OTP", "100.0", -40d, 100.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, true, 32767, 2);
            // OAH uses a percentage between 100 and 1000, and its default of 100 sits at the
            // minimum.
            OAH = new DefaultValue(3004, "OAH", "100.0", 100d, 1000.0d, 0.1d, "0", "%", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            // OCP spans the same 0–50 A as Curr with a default of 0.0.
            OCP = new DefaultValue(3005, "OCP", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            // The protection delay uses a blank display format and a 10–5000 ms range.
            ProtectDelay = new DefaultValue(3006, "Delay", "10", 10d, 5000.0d, 0.1d, "", "ms", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 2);
            // Option-board limits follow the 20 V cell range: OVP up to 21 V, and UVP from −2 to
            // 19 V.
            OpOVP = new DefaultValue(3007, "OP_OVP", "20.000", 0d, 21.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            // OpUVP starts at "0.000" inside its −2 to 19 V range, while OpOVP starts at its
            // 20.000 V default.
            OpUVP = new DefaultValue(3008, "OP_UVP", "0.000", -2d, 19.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MinValue, 4);
            // OpOTP uses the wide −100 to 400 °C range of the cell temperatures, not OTP's −40 to
            // 100 °C.
            OpOTP = new DefaultValue(3009, "OP_OTP", "100.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, true, 32767, 2);
            // HOVP and HUVP use a 0.1 V step with a 2-byte size. Their range reaches 66 V above
            // and −6 V below.
            HOVP = new DefaultValue(3010, "HOVP", "0.0", 0d, 66.0d, 0.1d, "0.0", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, 32767, 2);
            HUVP = new DefaultValue(3011, "HUVP", "0.0", -6d, 60.0d, 0.1d, "0.0", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, 32767, 2);
            // The battery data entries end with 8, where the other numeric entries end with 4 or
            // 2.
            NominalCapacity = new DefaultValue(4001, "NominalCapacity", "0.1", 0.001d, 2000.0d, 0.001d, "0.0000", "Ah", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 8);
            // NominalVoltage allows up to 60 V in both voltage ranges, because the VoltRange
            // setter doesn't rescale it.
            NominalVoltage = new DefaultValue(4002, "NominalVoltage", "1.0", 0.001d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);
            // Volume starts with format "0", step 1 and unit "ml", which is the same state SetUnit
            // produces when its vol flag is true.
            Volume = new DefaultValue(4003, "Volume", "1", 1d, 99999.0d, 1d, "0", "ml", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 8);
            // Mass starts with format "0", step 1 and unit "g", which is the same state SetUnit
            // produces when its mass flag is false.
            Mass = new DefaultValue(4004, "Mass", "1", 1d, 99999.0d, 1d, "0", "g", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 8);
            // PowCapacity is the value SetUnit switches between Wh and kWh, so its format and step
            // are changed later by that method.
            PowCapacity = new DefaultValue(4005, "PowCapacity", "0.1", 0.1d, 120000.0d, 0.001d, "0.0", "Wh", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 8);
            // Capacity and SocAh share the 0–55 Ah range but differ in step (0.0001 against 0.001)
            // and in their two flags.
            Capacity = new DefaultValue(4006, "Capacity", "0.0", 0d, 55.0d, 0.0001d, "0.000", "Ah", EngineeringSuffixMode.ESM_NORMAL, true, false, int.MaxValue, 4);
            SocAh = new DefaultValue(4008, "SocAh", "0.0", 0d, 55.0d, 0.001d, "0.000", "Ah", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MinValue, 4);
            // PatternCVVolt uses a 0.001 step, coarser than CVVolt's 0.0001, and it is rescaled by
            // the VoltRange setter along with CVVolt.
            PatternCVVolt = new DefaultValue(5001, "PatternCVVolt", "0.0", 0d, 60.0d, 0.001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);
            // PatternTotalTime copies Time's range and format, but its caption is "TotalTime",
            // which is the string ChangeKiValue compares.
            PatternTotalTime = new DefaultTimeValue(5002, DataType.TYPE_H_M_S, "TotalTime", 0, 0, 35999940, 1d, "h:min", false, true, 4, 32, 0);
            // This overload takes integer bounds and a width and ends with three ints (size, bits,
            // offset). Here that is a 4-byte, 32-bit field.
            PatternLoopCount = new DefaultValue(5003, "PatternLoopCount", 1, 1, 9999, 1d, "", true, true, -1, 4, 32, 0);
            // The pattern integration limits go up to 9999 with a 0.0001 step, where IntegrlCurr
            // and IntegrlPow use 0.1.
            PatternIntegrlCurr = new DefaultValue(5004, "PatternIntegrlCurr", "0.0", 0d, 9999.0d, 0.0001d, "0.000", "Ah", EngineeringSuffixMode.ESM_NORMAL, true, false, int.MaxValue, 4);
            PatternIntegrlPow = new DefaultValue(5005, "PatternIntegrlPow", "0.0", 0d, 9999.0d, 0.0001d, "0.0", "Wh", EngineeringSuffixMode.ESM_NORMAL, true, false, int.MaxValue, 4);
            // PatternMaxVolt and PatternMinVolt both have a minimum and default of 1 V. The
            // VoltRange setter changes only their maximum, so on the default model in VOLT_LO they
            // span 1–6 V.
            PatternMaxVolt = new DefaultValue(5006, "PatternMaxVolt", "1.0", 1d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            PatternMinVolt = new DefaultValue(5007, "PatternMinVolt", "1.0", 1d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MinValue, 4);
            // PatternMaxCurr and PatternMinCurr both span 0–50 A and differ only in id, caption
            // and trailing int.
            PatternMaxCurr = new DefaultValue(5008, "PatternMaxCurr", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            PatternMinCurr = new DefaultValue(5009, "PatternMinCurr", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MinValue, 4);
            // The pattern temperature limits default to 0.0, unlike Temp and MaxTemp, which
            // default to 50.0.
            PatternMaxTemp = new DefaultValue(5010, "PatternMaxTemp", "0.0", -40d, 100.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, false, 32767, 2);
            PatternMinTemp = new DefaultValue(5011, "PatternMinTemp", "0.0", -40d, 100.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, true, -32768, 2);
            // The caption here is "CapaRatio", so ChangeKiValue expects that string for id 5012,
            // not the field name. GetPatternCapacityEnableClone returns this entry.
            CapacityEnable = new DefaultValue(5012, "CapaRatio", false, 0);

            // PatternChgDChgMode offers CCMode first, marked true, and then CPMode.
            PatternChgDChgMode = new DefaultEnum(5013, "ChargeDischargeMode", 0);
            PatternChgDChgMode.Add(msgtxt.CCMode, true);
            PatternChgDChgMode.Add(msgtxt.CPMode, false);

            // PatternLimitVolt has a minimum and default of 1 V. Only its maximum follows the
            // VoltRange setter.
            PatternLimitVolt = new DefaultValue(5015, "LimitVolt", "1", 1d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            // PatternUpperLimitCurr spans 0–50 A, and its caption is "UpperLimitCurr".
            PatternUpperLimitCurr = new DefaultValue(5016, "UpperLimitCurr", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);
            // The under-limit current covers the negative side only, −50 to 0 A, as the mirror
            // image of the 0–50 A upper limit.
            PatternUnderLimitCurr = new DefaultValue(5017, "UnderLimitCurr", "0.0", -50.0d, 0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);

            // The pattern cell CV voltages stay within 0–20 V in both voltage ranges.
            PatternChgCellCV = new DefaultValue(5019, "PatternChgCellCV", "0.0", 0d, 20.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, false, int.MaxValue, 4);
            PatternDischgCellCV = new DefaultValue(5020, "PatternDischgCellCV", "0.0", 0d, 20.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, false, int.MaxValue, 4);
            // Pattern step current and power are signed: negative values are the discharge side.
            // The power range −1000 to 800 W matches the initial discharge/charge limits set at
            // the end of this method.
            PatternStepCurr = new DefaultValue(5030, "Curr", "0.0", -50.0d, 50d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            // PatternStepPow's −1000 to 800 W bounds are fixed here. SetPowLimit doesn't move them
            // when it changes the stored limits.
            PatternStepPow = new DefaultValue(5031, "Pow", "0.0", -1000.0d, 800.0d, 0.001d, "0.00", "W", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            // PatternStepRatio allows ±1000 % in steps of 0.1.
            PatternStepRatio = new DefaultValue(5032, "PatternStepRatio", "0.0", -1000.0d, 1000.0d, 0.1d, "0.0", "%", EngineeringSuffixMode.ESM_NORMAL, false, true, 32767, 2);
            // PatternStepCount is a 1–100 count with default 10 and an empty unit string.
            PatternStepCount = new DefaultValue(5033, "PatternStepCount", "10", 1.0d, 100.0d, 1d, "0", "", EngineeringSuffixMode.ESM_NORMAL, false, true, 32767, 2);
            // PatternStepIvCurr covers only 0–50 A, unlike the signed PatternStepCurr.
            PatternStepIvCurr = new DefaultValue(5034, "PatternStepIvCurr", "0.0", 0d, 50.0d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            // PatternStepTime uses id 5014, which falls between the pattern setting ids rather
            // than with the 5030 step block.
            PatternStepTime = new DefaultValue(5014, "Time", "0.1", 0.1d, 9999.9d, 0.1d, "0.0", "s", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);

            // Trigger uses id 23004, far outside the other pattern ids, and is created with the
            // bool overload.
            PatternStepTrigger = new DefaultValue(23004, "Trigger", false, 0);

            // GraphCurr and GraphVolt span 0.001–1 with a default of 0.5.
            GraphCurr = new DefaultValue(6001, "GraphCurr", "0.5", 1E-3d, 1d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            GraphVolt = new DefaultValue(6002, "GraphVolt", "0.5", 1E-3d, 1d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            // GraphTemp and GraphTime use the captions "GrapTemp" and "GrapTime". ChangeKiValue
            // compares these exact strings.
            GraphTemp = new DefaultValue(6003, "GrapTemp", "1.0", 0.1d, 10d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            GraphTime = new DefaultValue(6004, "GrapTime", "1.0", 0.1d, 3600.0d, 0.1d, "0.0", "s", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            // UnbalanceMargin spans 0.01–5 V with a default of 1.000 V.
            UnbalanceMargin = new DefaultValue(7001, "UnbalanceMargin", "1.000", 0.01d, 5, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, int.MaxValue, 4);

            // LinkSeq and LinkProf are whole numbers from 0 to 999, built with the integer
            // overload that ends in 4, 32, 0.
            LinkSeq = new DefaultValue(7101, "LinkSeqNo", 0, 0, 999, 1.0d, "SeqNo", true, true, -1, 4, 32, 0);
            LinkProf = new DefaultValue(7102, "LinkProfileNo", 0, 0, 999, 1.0d, "ProfileNo", true, true, -1, 4, 32, 0);

            // String values take the id, caption, empty default and maximum length in characters.
            Type = new DefaultValue(20001, "Type", "", 20);
            // ProfileName, Memo and Operator share the length of 48.
            ProfileName = new DefaultValue(20002, "ProfileName", "", 48);
            Memo = new DefaultValue(20003, "Memo", "", 48);
            Operator = new DefaultValue(20004, "Operator", "", 48);
            // The two date entries allow 50 characters, the longest of the text entries.
            DateIssue = new DefaultValue(20005, "DateIssue", "", 50);
            DateEdit = new DefaultValue(20006, "DateEdit", "", 50);

            // DeltaTimeSelect puts its true flag on the second option (AutoTime), unlike the other
            // enums here, which mark their first option.
            DeltaTimeSelect = new DefaultEnum(20007, "DeltaTimeSelect", 0);
            DeltaTimeSelect.Add(msgtxt.FixTime, false);
            DeltaTimeSelect.Add(msgtxt.AutoTime, true);

            // DeltaFixedTime spans 0.1–999.9 s in steps of 0.1.
            DeltaFixedTime = new DefaultValue(20008, "DeltaFixedTime", "1.0", 0.1d, 999.9d, 0.1d, "0.0", "s", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            // The data count starts at its minimum of 1024.
            DeltaMaxDataNum = new DefaultValue(20009, "DeltaMaxDataNum", 1024, 1024, 9999, 1.0d, "", true, true, -1, 4, 32, 0);
            // DeltaVoltage and DeltaCurr both span 0.001–0.999 with a default of 0.1 and a 0.0001
            // step.
            DeltaVoltage = new DefaultValue(20010, "DeltaVolt", "0.1", 0.001d, 0.999d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            DeltaCurr = new DefaultValue(20011, "DeltaCurr", "0.1", 0.001d, 0.999d, 0.0001d, "0.000", "A", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);
            // DeltaTemp spans 0.1–10 °C and ends in 2, like the other temperature entries.
            DeltaTemp = new DefaultValue(20012, "DeltaTemp", "1.0", 0.1d, 10d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 2);

            // Category1 and Category2 are text entries of up to 48 characters.
            Category1 = new DefaultValue(20013, "Category1", "", 48);
            Category2 = new DefaultValue(20014, "Category2", "", 48);

            // The caption "FastSamplingEnable" is what ChangeKiValue matches for id 20015.
            HsFastSampling = new DefaultValue(20015, "FastSamplingEnable", false, 0);
            // The high-speed delay and measure times are whole seconds: 0–999 and 0–600.
            HsDelayTime = new DefaultValue(20016, "DelayTime", 0, 0, 999, 1.0d, "s", true, true, -1, 4, 32, 0);
            // HsTrigVolt keeps its 0–60 V range in both voltage ranges, because the VoltRange
            // setter doesn't rescale it.
            HsTrigVolt = new DefaultValue(20017, "TrigVolt", "1.0", 0.0d, 60.0d, 0.0001d, "0.000", "V", EngineeringSuffixMode.ESM_NORMAL, true, true, -1, 4);

            // The caption is "HsVoltTrigEdge", and RISING is the option added with true.
            HsTrigerEdge = new DefaultEnum(20018, "HsVoltTrigEdge", 0);
            HsTrigerEdge.Add(msgtxt.RISING, true);
            HsTrigerEdge.Add(msgtxt.FALLING, false);

            HsSamplingTime = new DefaultEnum(20019, "SamplingTime", 0);
            // The sampling time choices are fixed display strings, and 1 ms is the default.
            HsSamplingTime.Add("1ms", true);
            HsSamplingTime.Add("10ms", false);
            // The three options are added in ascending order, so their index order is 1 ms, 10 ms,
            // 100 ms.
            HsSamplingTime.Add("100ms", false);
            HsMeasureTime = new DefaultValue(20020, "MeasureTime", 0, 0, 600, 1d, "s", true, true, -1, 4, 32, 0);

            // SOC start and end accept up to 120 %, and MonSoc uses the same cap.
            SOCStartSpecified = new DefaultValue(20021, "SOCStart", 0, 0, 120, 1.0d, "%", true, false, -1, 2, 16, 0);
            SOCEndSpecified = new DefaultValue(20022, "SOCEnd", 0, 0, 120, 1.0d, "%", true, false, -1, 2, 16, 0);
            // SOCBaseEnable uses the bool overload, like the other on/off entries.
            SOCBaseEnable = new DefaultValue(20023, "SOCBaseEnable", false, 0);
            // The string entry with caption "ModelID" has a length of 10. setModelID does not
            // write the model number into it.
            ModelId = new DefaultValue(20024, "ModelID", "", 10);
            // ProfileMasterID is a whole number from 0 to 99999, and both of its flags are false.
            ProfileMasterID = new DefaultValue(20025, "Profile_ID", 0, 0, 99999, 1.0d, "", false, false, -1, 4, 32, 0);

            // Result header fields are 1-byte/8-bit values and FinishedBy is 2-byte/16-bit, as
            // given by the last three arguments.
            ResultHeader = new DefaultValue(8001, "Header", 0, 0, 9999, 1.0d, "", false, true, -1, 1, 8, 0);
            ResultFinishedBy = new DefaultValue(8002, "FinishedBy", 0, 0, 9999, 1.0d, "", false, true, -1, 2, 16, 0);
            // Open voltage and current use the "0.0000" format, one decimal more than the matching
            // settings.
            ResultOpenVoltage = new DefaultValue(8003, "OpenVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultOpenCurrent = new DefaultValue(8004, "OpenCurrent", "0.0", 0d, 50.0d, 0.0001d, "0.0000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            // Result temperatures use the −100 to 400 °C range of the cell and option values, not
            // the −40 to 100 °C setting range.
            ResultOpenTemperature = new DefaultValue(8005, "OpenTemperature", "0.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, 32767, 2);
            ResultStartingVoltage = new DefaultValue(8006, "StartingVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            ResultStartingCurrent = new DefaultValue(8007, "StartingCurrent", "0.0", 0d, 50.0d, 0.0001d, "0.0000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultStartingTemperature = new DefaultValue(8008, "StartingTemperature", "0.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, 32767, 2);
            ResultCutVoltage = new DefaultValue(8009, "CutVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultCutCurrent = new DefaultValue(8010, "CutCurrent", "0.0", 0d, 50.0d, 0.0001d, "0.0000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultCutTemperature = new DefaultValue(8011, "CutTemperature", "0.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, 32767, 2);
            // ResultElapsedTime counts whole units up to 999999 and displays as "h:min:s".
            ResultElapsedTime = new DefaultTimeValue(8012, DataType.TYPE_H_M_S, "ElapsedTime", 0, 0, 999999, 1, "h:min:s", false, true, 4, 32, 0);
            // ElapsedTime2 uses tenths of a second (step 0.1, TYPE_H_M_S_D), while ElapsedTime
            // counts whole seconds. Both share the caption "ElapsedTime".
            ResultElapsedTime2 = new DefaultTimeValue(8013, DataType.TYPE_H_M_S_D, "ElapsedTime", 0, 0, 9999999, 0.1d, "s", false, true, 4, 32, 0);
            // ResultCapacity is signed (±50 Ah), while ResultPower allows only 0–50 Wh.
            ResultCapacity = new DefaultValue(8014, "Capacity", "0.0", -50.0d, 50.0d, 0.0001d, "0.000", "Ah", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultPower = new DefaultValue(8015, "Power", "0.0", 0d, 50.0d, 0.0001d, "0.0", "Wh", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultMaxVoltage = new DefaultValue(8016, "MaxVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultMinVoltage = new DefaultValue(8017, "MinVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultMaxTemperature = new DefaultValue(8018, "MaxTemperature", "0.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, 32767, 2);
            // Result max power may be negative and spans ±12000 W, which is wider than the
            // per-board limits.
            ResultChgMaxPower = new DefaultValue(8019, "ChgMaxPower", "0.0", -12000.0d, 12000.0d, 0.0001d, "0.00", "W", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultDisMaxPower = new DefaultValue(8020, "DisMaxPower", "0.0", -12000.0d, 12000.0d, 0.0001d, "0.00", "W", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // ResultConstantVoltage and ResultConstantCurrent follow the 60 V and 50 A ranges of
            // the other result voltages and currents.
            ResultConstantVoltage = new DefaultValue(8021, "ConstantVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultConstantCurrent = new DefaultValue(8022, "ConstantCurrent", "0.0", 0d, 50.0d, 0.0001d, "0.0000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // ResultConstantCurrentTime has a smaller maximum (99999) than the other result times.
            ResultConstantCurrentTime = new DefaultTimeValue(8023, DataType.TYPE_H_M_S, "ConstantCurrentTime", 0, 0, 99999, 1, "h:min:s", false, true, 4, 32, 0);
            // The result SOC values are capped at 100 %, while SOCStartSpecified, SOCEndSpecified
            // and MonSoc allow up to 120 %.
            ResultStartSOC = new DefaultValue(8024, "StartSOC", "0.0", 0d, 100.0d, 0.1d, "0.0", "%", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            ResultEndSOC = new DefaultValue(8025, "EndSOC", "0.0", 0d, 100.0d, 0.1d, "0.0", "%", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // Cell result voltages use the 0–20 V cell range.
            ResultCellCutVoltage = new DefaultValue(8026, "CellCutVoltage", "0.0", 0d, 20.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            ResultCellCutTemperature = new DefaultValue(8027, "CellCutTemperature", "0.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, 32767, 2);
            ResultCellMaxVoltage = new DefaultValue(8028, "CellMaxVoltage", "0.0", 0d, 20.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            ResultCellMaxTemperature = new DefaultValue(8029, "CellMaxTemperature", "0.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, 32767, 2);
            ResultCellUnbalanceVoltage = new DefaultValue(8030, "CellUnbalance", "0.0", 0d, 20.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            // ResultRestElapsedTime reaches 9999999, ten times the maximum of ResultElapsedTime.
            ResultRestElapsedTime = new DefaultTimeValue(8031, DataType.TYPE_H_M_S, "RestElapsedTime", 0, 0, 9999999, 1, "h:min:s", false, true, 4, 32, 0);
            ResultRestCutTemperature = new DefaultValue(8032, "RestTemperature", "0.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, 32767, 2);

            // Group slot, SL, SL-slot and terminal numbers are single bytes from 0 to 255.
            ResGroupMaxVoltagePFXSlotNo = new DefaultValue(8033, "GroupMaxVoltagePFXSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResGroupMaxVoltageSLNo = new DefaultValue(8034, "GroupMaxVoltageSLNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResGroupMaxVoltageSLSlotNo = new DefaultValue(8035, "GroupMaxVoltageSLSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResGroupMaxVoltageTermNo = new DefaultValue(8036, "GroupMaxVoltageTermNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            // Each group voltage follows its four location numbers and shares the 0–60 V range.
            ResGroupMaxVoltage = new DefaultValue(8037, "GroupMaxVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);

            ResGroupMinVoltagePFXSlotNo = new DefaultValue(8038, "GroupMinVoltagePFXSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResGroupMinVoltageSLNo = new DefaultValue(8039, "GroupMinVoltageSLNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResGroupMinVoltageSLSlotNo = new DefaultValue(8040, "GroupMinVoltageSLSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResGroupMinVoltageTermNo = new DefaultValue(8041, "GroupMinVoltageTermNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResGroupMinVoltage = new DefaultValue(8042, "GroupMinVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            // The Fin group blocks repeat the Res group layout under ids 8043–8052.
            ResFinGroupMaxVoltagePFXSlotNo = new DefaultValue(8043, "FinGroupMaxVoltagePFXSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResFinGroupMaxVoltageSLNo = new DefaultValue(8044, "FinGroupMaxVoltageSLNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResFinGroupMaxVoltageSLSlotNo = new DefaultValue(8045, "FinGroupMaxVoltageSLSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResFinGroupMaxVoltageTermNo = new DefaultValue(8046, "FinGroupMaxVoltageTermNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResFinGroupMaxVoltage = new DefaultValue(8047, "FinGroupMaxVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            ResFinGroupMinVoltagePFXSlotNo = new DefaultValue(8048, "FinGroupMinVoltagePFXSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResFinGroupMinVoltageSLNo = new DefaultValue(8049, "FinGroupMinVoltageSLNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResFinGroupMinVoltageSLSlotNo = new DefaultValue(8050, "FinGroupMinVoltageSLSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResFinGroupMinVoltageTermNo = new DefaultValue(8051, "FinGroupMinVoltageTermNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            ResFinGroupMinVoltage = new DefaultValue(8052, "FinGroupMinVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);

            // MonOperation is a 2-byte whole number from 0 to 9999.
            MonOperation = new DefaultValue(9001, "Operation", 0, 0, 9999, 1.0d, "", false, true, -1, 2, 16, 0);
            // The monitor elapsed time, Ah and Wh take their ranges and formats from the Result
            // values. Each then gets a 9000-series id so both can exist in the map.
            MonElapsedTime = ResultElapsedTime.Clone();
            // The clone has to come after ResultElapsedTime is built in this call. Placed earlier,
            // it would copy the previous call's instance, or throw on a null field the first time.
            // The new Id keeps the clone from replacing id 8012 in the map.
            MonElapsedTime.Id = 9002;
            // MonAh takes ResultCapacity's ±50 Ah range and is moved to id 9003.
            MonAh = ResultCapacity.Clone();
            MonAh.Id = 9003;
            // MonWh takes ResultPower's 0–50 Wh range and is moved to id 9004.
            MonWh = ResultPower.Clone();
            MonWh.Id = 9004;
            // Monitor current allows ±220 A, which is wider than the 50 A setting range.
            MonCurrent = new DefaultValue(9005, "Current", "0.0", -220.0d, 220.0d, 0.0001d, "0.0000", "A", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // MonVoltage, MonPulseA and MonPulseB keep 0–60 V in both voltage ranges, because the
            // VoltRange setter doesn't rescale monitor values.
            MonVoltage = new DefaultValue(9006, "Voltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            MonPulseA = new DefaultValue(9007, "PulseA", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            MonPulseB = new DefaultValue(9008, "PulseB", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            MonTemperature = new DefaultValue(9009, "Temperature", "0.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 2);
            // The pulse information entries use a voltage range but end in 2, while MonPulseA and
            // MonPulseB end in 4.
            MonPulseAInformation = new DefaultValue(9010, "PulseAInformation", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 2);
            MonPulseBInformation = new DefaultValue(9011, "PulseBInformation", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 2);
            // Like MonElapsedTime, this depends on ResultElapsedTime2 having been built above in
            // the same call, and it gets its own id, 9014.
            MonElapsedTime2 = ResultElapsedTime2.Clone();
            MonElapsedTime2.Id = 9014;
            // MonPower spans ±10000 W, which is independent of the power limits that SetPowLimit
            // stores.
            MonPower = new DefaultValue(9016, "Power", "0.0", -10000.0d, 10000.0d, 0.001d, "0.00", "W", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 4);

            // MonGrflag, MonAlmflag and MonCount are single-byte values from 0 to 255.
            MonGrflag = new DefaultValue(9025, "Grflag", 0, 0, 255, 1.0d, "", false, false, -1, 1, 8, 0);
            MonAlmflag = new DefaultValue(9026, "Almflag", 0, 0, 255, 1.0d, "", false, false, -1, 1, 8, 0);
            MonCount = new DefaultValue(9027, "MonCount", 0, 0, 255, 1.0d, "", false, false, -1, 1, 8, 0);
            // MonHsMonflag allows a maximum of 2559 but is declared with the same 1-byte/8-bit
            // layout as the other flags.
            MonHsMonflag = new DefaultValue(9028, "HsMonflag", 0, 0, 2559, 1.0d, "", false, false, -1, 1, 8, 0);
            // MonSoc is displayed with one decimal over 0–120 %.
            MonSoc = new DefaultValue(9029, "Soc", "0.0", 0, 120.0d, 0.1d, "0.0", "%", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 2);
            // MonPatternCount is a 2-byte count from 0 to 65535.
            MonPatternCount = new DefaultValue(9030, "PatternRepeatCount", 0, 0, 65535, 1.0d, "", false, false, -1, 2, 16, 0);
            // The option-slot kind and info fields end with size 0 plus a bit width and offset.
            // For example, Kind of Slot3 is 2 bits at offset 4 and Info of Slot3 is 1 bit at
            // offset 2.
            MonOpKindofSlot3 = new DefaultValue(9114, "OP_Kind of Slot3", 0, 0, 9999, 1.0d, "", false, true, -1, 0, 2, 4);
            MonOpInfoofSlot3 = new DefaultValue(9115, "OP_Info of Slot3", 0, 0, 9999, 1.0d, "", false, true, -1, 0, 1, 2);
            MonOpKindofSlot2 = new DefaultValue(9116, "OP_Kind of Slot2", 0, 0, 9999, 1.0d, "", false, true, -1, 0, 2, 2);
            MonOpInfoofSlot2 = new DefaultValue(9117, "OP_Info of Slot2", 0, 0, 9999, 1.0d, "", false, true, -1, 0, 1, 1);
            MonOpKindofSlot1 = new DefaultValue(9118, "OP_Kind of Slot1", 0, 0, 9999, 1.0d, "", false, true, -1, 0, 2, 0);
            MonOpInfoofSlot1 = new DefaultValue(9119, "OP_Info of Slot1", 0, 0, 9999, 1.0d, "", false, true, -1, 0, 1, 0);
            // OP_State is one full byte, while the slot kind and info entries above are narrower
            // bit fields.
            MonOpStateofSlot = new DefaultValue(9120, "OP_State", 0, 0, 255, 1.0d, "", false, false, -1, 1, 8, 0);
            // Option-board monitor voltages use the 0–20 V cell range.
            MonOpVoltage = new DefaultValue(9121, "OP_Voltage", "0.0", 0d, 20.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            MonOpPulseAVoltage = new DefaultValue(9122, "OP_PulseA", "0.0", 0, 20.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, -2147483647, 4);
            MonOpPulseBVoltage = new DefaultValue(9123, "OP_PulseB", "0.0", 0d, 20.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            MonOpTemperature = new DefaultValue(9124, "OP_Temperature", "0.0", -100.0d, 400.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, -1, 2);
            // The monitor group block (ids 9125–9134) repeats the result group layout: four
            // location bytes followed by the group voltage, twice.
            MonGroupMaxVoltagePFXSlotNo = new DefaultValue(9125, "MonGroupMaxVoltagePFXSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            MonGroupMaxVoltageSLNo = new DefaultValue(9126, "MonGroupMaxVoltageSLNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            MonGroupMaxVoltageSLSlotNo = new DefaultValue(9127, "MonGroupMaxVoltageSLSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            MonGroupMaxVoltageTermNo = new DefaultValue(9128, "MonGroupMaxVoltageTermNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            MonGroupMaxVoltage = new DefaultValue(9129, "MonGroupMaxVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            MonGroupMinVoltagePFXSlotNo = new DefaultValue(9130, "MonGroupMinVoltagePFXSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            MonGroupMinVoltageSLNo = new DefaultValue(9131, "MonGroupMinVoltageSLNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            MonGroupMinVoltageSLSlotNo = new DefaultValue(9132, "MonGroupMinVoltageSLSlotNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            MonGroupMinVoltageTermNo = new DefaultValue(9133, "MonGroupMinVoltageTermNo", 0, 0, 255, 1.0d, "", false, true, -1, 1, 8, 0);
            MonGroupMinVoltage = new DefaultValue(9134, "MonGroupMinVoltage", "0.0", 0d, 60.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MaxValue, 4);
            // MonSlOpVoltage uses id 9140, which leaves a gap after 9134.
            MonSlOpVoltage = new DefaultValue(9140, "SLOP_Voltage", "0.0", 0d, 20.0d, 0.0001d, "0.0000", "V", EngineeringSuffixMode.ESM_NORMAL, false, true, 2147483632, 4);

            // ChamberTemp spans −50 to 100 °C, wider on the low side than the −40 °C setting
            // temperatures, and defaults to 23.0.
            ChamberTemp = new DefaultValue(10001, "ChamberTemp", "23.0", -50.0d, 100.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // ChamberTime is in hours:minutes, with a minimum and default of 1.
            ChamberTime = new DefaultTimeValue(10002, DataType.TYPE_H_M, "ChamberTime", 1, 1, 599940, 1d, "h:min", false, true, -1, 4, 32, 0);
            // A humidity default of −1.0 sits at the minimum of the range, below any real
            // percentage.
            ChamberHumidity = new DefaultValue(10003, "ChamberHumidity", "-1.0", -1.0d, 100.0d, 0.1d, "0.0", "%", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // JudgeTemp spans 1–20 °C with a default at its 1.0 minimum.
            JudgeTemp = new DefaultValue(10004, "JudgeTemp", "1.0", 1.0d, 20.0d, 0.1d, "0.0", "°C", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // WaitTime uses the argument list without the −1 that ChamberTime and
            // TempWaitLimitedTime pass before their size, so those two are built through a
            // different constructor overload.
            WaitTime = new DefaultTimeValue(10005, DataType.TYPE_H_M_S, "WaitTime", 0, 0, 35999940, 1d, "h:min:s", false, true, 4, 32, 0);
            // The temperature-wait limit defaults to 1800 and must be at least 60, in the same
            // units as the other H_M_S times.
            TempWaitLimitedTime = new DefaultTimeValue(10006, DataType.TYPE_H_M_S, "TempWaitLimitedTime", 1800, 60, 35999940, 1d, "h:min:s", false, true, -1, 4, 32, 0);

            // GV resistance is signed, ±100000 mΩ with a 0.01 step, and GV ratio is ±100 %.
            GVResistance = new DefaultValue(50000, "GVResistance", "0", -100000.0d, 100000.0d, 0.01d, "0.00", "mΩ", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // GVRatio spans ±100 % in steps of 0.1.
            GVRatio = new DefaultValue(50001, "GVRatio", "0", -100.0d, 100.0d, 0.1d, "0.0", "%", EngineeringSuffixMode.ESM_NORMAL, false, true, int.MinValue, 4);
            // These are the default charge and discharge power limits. SetPowLimit replaces them
            // for a given board, and the replacement survives until the next setModelID.
            _ChgPoweLimit = 800.0d;
            // PatternStepPow was built above with −1000 and 800 W as its bounds, which are these
            // two defaults with the discharge side negated.
            _DisPoweLimit = 1000.0d;
            // The map must be rebuilt last, after every value above exists. Otherwise it would
            // hold references to instances that have already been replaced.
            MakeKiValues();
        }

        /// <summary>
        /// KiValueのマップ
        /// </summary>
        private void MakeKiValues()
        {
            // The map is created only once. Later calls reuse it.
            if (KiValues == null)
            {
                // The dictionary object is created once and then reused. This happens on the first
                // setModelID call.
                KiValues = new Dictionary<int, IKiValue>();
            }

            // Clearing the map drops the entries left from the previous setModelID call, so
            // lookups always see the instances built most recently.
            KiValues.Clear();

            // Each entry is keyed by its own Id. If two values had the same Id, the later one
            // would replace the earlier one without any error, so new ids must be unique.
            KiValues[Curr.Id] = Curr;
            KiValues[Pow.Id] = Pow;
            KiValues[Volt.Id] = Volt;
            KiValues[DeltaVolt.Id] = DeltaVolt;
            KiValues[CVVolt.Id] = CVVolt;
            KiValues[DisCVVolt.Id] = DisCVVolt;
            KiValues[MaxVolt.Id] = MaxVolt;
            KiValues[CutVolt.Id] = CutVolt;
            KiValues[Time.Id] = Time;
            KiValues[MaskTime.Id] = MaskTime;
            KiValues[CVTime.Id] = CVTime;
            KiValues[ITTime.Id] = ITTime;
            KiValues[RestTime.Id] = RestTime;
            KiValues[Temp.Id] = Temp;
            KiValues[MaxTemp.Id] = MaxTemp;
            KiValues[MinTemp.Id] = MinTemp;
            KiValues[RestTemp.Id] = RestTemp;
            KiValues[LastStepRestTemp.Id] = LastStepRestTemp;
            KiValues[dTdT.Id] = dTdT;
            KiValues[Ratio.Id] = Ratio;
            KiValues[CapaVolt.Id] = CapaVolt;
            KiValues[LimitCurr.Id] = LimitCurr;
            KiValues[CellMaxVolt.Id] = CellMaxVolt;
            KiValues[CellCutVolt.Id] = CellCutVolt;
            KiValues[CellMaxTemp.Id] = CellMaxTemp;
            KiValues[SeqTime.Id] = SeqTime;
            KiValues[DisCurr.Id] = DisCurr;
            KiValues[DisPow.Id] = DisPow;
            KiValues[DisVolt.Id] = DisVolt;
            KiValues[ChgCellCVVoltage.Id] = ChgCellCVVoltage;
            KiValues[DischgCellCVVoltage.Id] = DischgCellCVVoltage;
            KiValues[ChgITCurr.Id] = ChgITCurr;
            KiValues[DisITCurr.Id] = DisITCurr;
            KiValues[IntegrlCurr.Id] = IntegrlCurr;
            KiValues[IntegrlPow.Id] = IntegrlPow;
            KiValues[JudgeLifeEnable.Id] = JudgeLifeEnable;
            KiValues[OVP.Id] = OVP;
            KiValues[UVP.Id] = UVP;
            KiValues[OTP.Id] = OTP;
            KiValues[OAH.Id] = OAH;
            KiValues[OCP.Id] = OCP;
            KiValues[ProtectDelay.Id] = ProtectDelay;
            KiValues[OpOVP.Id] = OpOVP;
            KiValues[OpUVP.Id] = OpUVP;
            KiValues[OpOTP.Id] = OpOTP;
            KiValues[HOVP.Id] = HOVP;
            KiValues[HUVP.Id] = HUVP;
            KiValues[NominalCapacity.Id] = NominalCapacity;
            KiValues[NominalVoltage.Id] = NominalVoltage;
            KiValues[Volume.Id] = Volume;
            KiValues[Mass.Id] = Mass;
            KiValues[PowCapacity.Id] = PowCapacity;
            KiValues[Capacity.Id] = Capacity;
            KiValues[SocAh.Id] = SocAh;
            KiValues[PatternCVVolt.Id] = PatternCVVolt;
            KiValues[PatternTotalTime.Id] = PatternTotalTime;
            KiValues[PatternLoopCount.Id] = PatternLoopCount;
            KiValues[PatternIntegrlCurr.Id] = PatternIntegrlCurr;
            KiValues[PatternIntegrlPow.Id] = PatternIntegrlPow;
            KiValues[PatternMaxVolt.Id] = PatternMaxVolt;
            KiValues[PatternMinVolt.Id] = PatternMinVolt;
            KiValues[PatternMaxCurr.Id] = PatternMaxCurr;
            KiValues[PatternMinCurr.Id] = PatternMinCurr;
            KiValues[PatternMaxTemp.Id] = PatternMaxTemp;
            KiValues[PatternMinTemp.Id] = PatternMinTemp;
            KiValues[CapacityEnable.Id] = CapacityEnable;
            // PatternStepTime goes in under key 5014, among the 5012–5015 entries, not with the
            // 5030 step block.
            KiValues[PatternStepTime.Id] = PatternStepTime;
            KiValues[PatternLimitVolt.Id] = PatternLimitVolt;
            KiValues[PatternUpperLimitCurr.Id] = PatternUpperLimitCurr;
            KiValues[PatternUnderLimitCurr.Id] = PatternUnderLimitCurr;
            KiValues[PatternChgCellCV.Id] = PatternChgCellCV;
            KiValues[PatternDischgCellCV.Id] = PatternDischgCellCV;
            KiValues[PatternStepCurr.Id] = PatternStepCurr;
            KiValues[PatternStepPow.Id] = PatternStepPow;
            KiValues[PatternStepRatio.Id] = PatternStepRatio;
            KiValues[PatternStepCount.Id] = PatternStepCount;
            KiValues[PatternStepIvCurr.Id] = PatternStepIvCurr;
            // PatternStepTrigger is keyed at 23004, so a value for it must carry that id and the
            // caption "Trigger".
            KiValues[PatternStepTrigger.Id] = PatternStepTrigger;
            KiValues[GraphCurr.Id] = GraphCurr;
            KiValues[GraphVolt.Id] = GraphVolt;
            KiValues[GraphTemp.Id] = GraphTemp;
            KiValues[GraphTime.Id] = GraphTime;
            KiValues[UnbalanceMargin.Id] = UnbalanceMargin;
            KiValues[LinkSeq.Id] = LinkSeq;
            KiValues[LinkProf.Id] = LinkProf;
            // The text entries go in under 20001–20006 and are looked up by ChangeKiValue like any
            // numeric entry.
            KiValues[Type.Id] = Type;
            KiValues[ProfileName.Id] = ProfileName;
            KiValues[Memo.Id] = Memo;
            KiValues[Operator.Id] = Operator;
            KiValues[DateIssue.Id] = DateIssue;
            KiValues[DateEdit.Id] = DateEdit;
            KiValues[DeltaFixedTime.Id] = DeltaFixedTime;
            KiValues[DeltaMaxDataNum.Id] = DeltaMaxDataNum;
            KiValues[DeltaVoltage.Id] = DeltaVoltage;
            KiValues[DeltaCurr.Id] = DeltaCurr;
            KiValues[DeltaTemp.Id] = DeltaTemp;
            KiValues[Category1.Id] = Category1;
            KiValues[Category2.Id] = Category2;
            KiValues[HsFastSampling.Id] = HsFastSampling;
            KiValues[HsDelayTime.Id] = HsDelayTime;
            KiValues[HsTrigVolt.Id] = HsTrigVolt;
            KiValues[HsMeasureTime.Id] = HsMeasureTime;
            KiValues[SOCStartSpecified.Id] = SOCStartSpecified;
            KiValues[SOCEndSpecified.Id] = SOCEndSpecified;
            KiValues[SOCBaseEnable.Id] = SOCBaseEnable;
            // This is the string entry with id 20024. The int model number is not in the map.
            KiValues[ModelId.Id] = ModelId;
            KiValues[ProfileMasterID.Id] = ProfileMasterID;
            KiValues[ResultHeader.Id] = ResultHeader;
            KiValues[ResultFinishedBy.Id] = ResultFinishedBy;
            KiValues[ResultOpenVoltage.Id] = ResultOpenVoltage;
            KiValues[ResultOpenCurrent.Id] = ResultOpenCurrent;
            KiValues[ResultOpenTemperature.Id] = ResultOpenTemperature;
            KiValues[ResultStartingVoltage.Id] = ResultStartingVoltage;
            KiValues[ResultStartingCurrent.Id] = ResultStartingCurrent;
            KiValues[ResultStartingTemperature.Id] = ResultStartingTemperature;
            KiValues[ResultCutVoltage.Id] = ResultCutVoltage;
            KiValues[ResultCutCurrent.Id] = ResultCutCurrent;
            KiValues[ResultCutTemperature.Id] = ResultCutTemperature;
            // ResultElapsedTime (8012) and ResultElapsedTime2 (8013) share the caption
            // "ElapsedTime", so a value with that caption matches whichever of the two its id
            // names.
            KiValues[ResultElapsedTime.Id] = ResultElapsedTime;
            KiValues[ResultElapsedTime2.Id] = ResultElapsedTime2;
            KiValues[ResultCapacity.Id] = ResultCapacity;
            KiValues[ResultPower.Id] = ResultPower;
            KiValues[ResultMaxVoltage.Id] = ResultMaxVoltage;
            KiValues[ResultMinVoltage.Id] = ResultMinVoltage;
            KiValues[ResultMaxTemperature.Id] = ResultMaxTemperature;
            KiValues[ResultChgMaxPower.Id] = ResultChgMaxPower;
            KiValues[ResultDisMaxPower.Id] = ResultDisMaxPower;
            KiValues[ResultConstantVoltage.Id] = ResultConstantVoltage;
            KiValues[ResultConstantCurrent.Id] = ResultConstantCurrent;
            KiValues[ResultConstantCurrentTime.Id] = ResultConstantCurrentTime;
            KiValues[ResultStartSOC.Id] = ResultStartSOC;
            KiValues[ResultEndSOC.Id] = ResultEndSOC;
            KiValues[ResultCellCutVoltage.Id] = ResultCellCutVoltage;
            KiValues[ResultCellCutTemperature.Id] = ResultCellCutTemperature;
            KiValues[ResultCellMaxVoltage.Id] = ResultCellMaxVoltage;
            KiValues[ResultCellMaxTemperature.Id] = ResultCellMaxTemperature;
            KiValues[ResultCellUnbalanceVoltage.Id] = ResultCellUnbalanceVoltage;
            KiValues[ResultRestElapsedTime.Id] = ResultRestElapsedTime;
            KiValues[ResultRestCutTemperature.Id] = ResultRestCutTemperature;
            KiValues[ResGroupMaxVoltagePFXSlotNo.Id] = ResGroupMaxVoltagePFXSlotNo;
            KiValues[ResGroupMaxVoltageSLNo.Id] = ResGroupMaxVoltageSLNo;
            KiValues[ResGroupMaxVoltageSLSlotNo.Id] = ResGroupMaxVoltageSLSlotNo;
            KiValues[ResGroupMaxVoltageTermNo.Id] = ResGroupMaxVoltageTermNo;
            KiValues[ResGroupMaxVoltage.Id] = ResGroupMaxVoltage;
            KiValues[ResGroupMinVoltagePFXSlotNo.Id] = ResGroupMinVoltagePFXSlotNo;
            KiValues[ResGroupMinVoltageSLNo.Id] = ResGroupMinVoltageSLNo;
            KiValues[ResGroupMinVoltageSLSlotNo.Id] = ResGroupMinVoltageSLSlotNo;
            KiValues[ResGroupMinVoltageTermNo.Id] = ResGroupMinVoltageTermNo;
            KiValues[ResGroupMinVoltage.Id] = ResGroupMinVoltage;
            KiValues[ResFinGroupMaxVoltagePFXSlotNo.Id] = ResFinGroupMaxVoltagePFXSlotNo;
            KiValues[ResFinGroupMaxVoltageSLNo.Id] = ResFinGroupMaxVoltageSLNo;
            KiValues[ResFinGroupMaxVoltageSLSlotNo.Id] = ResFinGroupMaxVoltageSLSlotNo;
            KiValues[ResFinGroupMaxVoltageTermNo.Id] = ResFinGroupMaxVoltageTermNo;
            KiValues[ResFinGroupMaxVoltage.Id] = ResFinGroupMaxVoltage;
            KiValues[ResFinGroupMinVoltagePFXSlotNo.Id] = ResFinGroupMinVoltagePFXSlotNo;
            KiValues[ResFinGroupMinVoltageSLNo.Id] = ResFinGroupMinVoltageSLNo;
            KiValues[ResFinGroupMinVoltageSLSlotNo.Id] = ResFinGroupMinVoltageSLSlotNo;
            KiValues[ResFinGroupMinVoltageTermNo.Id] = ResFinGroupMinVoltageTermNo;
            KiValues[ResFinGroupMinVoltage.Id] = ResFinGroupMinVoltage;
            // The monitor entries start here. Their ids in the 9000s don't overlap the 8000s
            // result ids.
            KiValues[MonOperation.Id] = MonOperation;
            // MonElapsedTime, MonAh, MonWh and MonElapsedTime2 were given new ids after cloning.
            // Because of that they sit beside their Result originals instead of replacing them.
            KiValues[MonElapsedTime.Id] = MonElapsedTime;
            KiValues[MonAh.Id] = MonAh;
            KiValues[MonWh.Id] = MonWh;
            KiValues[MonCurrent.Id] = MonCurrent;
            KiValues[MonVoltage.Id] = MonVoltage;
            KiValues[MonPulseA.Id] = MonPulseA;
            KiValues[MonPulseB.Id] = MonPulseB;
            KiValues[MonTemperature.Id] = MonTemperature;
            KiValues[MonPulseAInformation.Id] = MonPulseAInformation;
            KiValues[MonPulseBInformation.Id] = MonPulseBInformation;
            KiValues[MonElapsedTime2.Id] = MonElapsedTime2;
            KiValues[MonPower.Id] = MonPower;
            KiValues[MonPatternCount.Id] = MonPatternCount;
            KiValues[MonGrflag.Id] = MonGrflag;
            KiValues[MonAlmflag.Id] = MonAlmflag;
            KiValues[MonCount.Id] = MonCount;
            KiValues[MonHsMonflag.Id] = MonHsMonflag;
            KiValues[MonSoc.Id] = MonSoc;
            KiValues[MonOpKindofSlot3.Id] = MonOpKindofSlot3;
            KiValues[MonOpInfoofSlot3.Id] = MonOpInfoofSlot3;
            KiValues[MonOpKindofSlot2.Id] = MonOpKindofSlot2;
            KiValues[MonOpInfoofSlot2.Id] = MonOpInfoofSlot2;
            KiValues[MonOpKindofSlot1.Id] = MonOpKindofSlot1;
            KiValues[MonOpInfoofSlot1.Id] = MonOpInfoofSlot1;
            KiValues[MonOpStateofSlot.Id] = MonOpStateofSlot;
            KiValues[MonOpVoltage.Id] = MonOpVoltage;
            KiValues[MonOpPulseAVoltage.Id] = MonOpPulseAVoltage;
            KiValues[MonOpPulseBVoltage.Id] = MonOpPulseBVoltage;
            KiValues[MonOpTemperature.Id] = MonOpTemperature;
            KiValues[MonGroupMaxVoltagePFXSlotNo.Id] = MonGroupMaxVoltagePFXSlotNo;
            KiValues[MonGroupMaxVoltageSLNo.Id] = MonGroupMaxVoltageSLNo;
            KiValues[MonGroupMaxVoltageSLSlotNo.Id] = MonGroupMaxVoltageSLSlotNo;
            KiValues[MonGroupMaxVoltageTermNo.Id] = MonGroupMaxVoltageTermNo;
            KiValues[MonGroupMaxVoltage.Id] = MonGroupMaxVoltage;
            KiValues[MonGroupMinVoltagePFXSlotNo.Id] = MonGroupMinVoltagePFXSlotNo;
            KiValues[MonGroupMinVoltageSLNo.Id] = MonGroupMinVoltageSLNo;
            KiValues[MonGroupMinVoltageSLSlotNo.Id] = MonGroupMinVoltageSLSlotNo;
            KiValues[MonGroupMinVoltageTermNo.Id] = MonGroupMinVoltageTermNo;
            KiValues[MonGroupMinVoltage.Id] = MonGroupMinVoltage;
            KiValues[MonSlOpVoltage.Id] = MonSlOpVoltage;
            KiValues[ChamberTemp.Id] = ChamberTemp;
            KiValues[ChamberTime.Id] = ChamberTime;
            KiValues[ChamberHumidity.Id] = ChamberHumidity;
            KiValues[JudgeTemp.Id] = JudgeTemp;
            KiValues[WaitTime.Id] = WaitTime;
            KiValues[TempWaitLimitedTime.Id] = TempWaitLimitedTime;
            KiValues[GVResistance.Id] = GVResistance;
            // GVRatio is the last entry. A definition added to setModelID without a matching line
            // here is unknown to ChangeKiValue and triggers its error message.
            KiValues[GVRatio.Id] = GVRatio;
        }

        /// <summary>
        /// Capaセクション以外の値の存在チェック
        /// </summary>
        /// <param name="val"></param>
        public void ChangeKiValue(IKiValue val)
        {
            // The id must exist and the caption must match. Only then does the stored default get
            // handed to val.ParseKiValue. If the id exists but the caption differs, the method
            // returns silently.
            if (KiValues.ContainsKey(val.Id))
            {
                // The entry found is the instance built by the most recent setModelID call,
                // because MakeKiValues clears the map before refilling it.
                IKiValue kiValue = KiValues[val.Id];
                // Ids alone are not enough: Curr/DisCurr, Pow/DisPow and ChgITCurr/DisITCurr share
                // captions but not ids. The caption check rejects a value whose id and caption
                // belong to different entries.
                if (kiValue.Caption.Equals(val.Caption))
                {
                    // The stored definition is the argument and val is the receiver. For example,
                    // Id 1031 with Caption "Curr" passes DisCurr to val, while Id 1001 with
                    // Caption "Volt" matches no caption and returns without parsing or a message.
                    val.ParseKiValue(kiValue);
                    // Returning here skips the else branch, so the error message appears only for
                    // ids missing from the map.
                    return;
                }
            }
            else
            {
                // DefaultEnum values such as ExtendRestTime, StartStep, PatternChgDChgMode,
                // DeltaTimeSelect, HsTrigerEdge and HsSamplingTime are never put in the map.
                // Passing one of them always ends here.
                MessageBox.Show("ChangeKiValue Error:" + val.Caption);
            }
        }
        /// <summary>
        /// 電力リミット値を基板に合わせて変更
        /// </summary>
        /// <param name="chg">充電リミット</param>
        /// <param name="dis">放電リミット</param>
        public void SetPowLimit(double chg, double dis)
        {
            // The limits are stored as given, with no range check. They only take effect through
            // GetChgPower, GetDisPower and the GetVoltMax helpers.
            _ChgPoweLimit = chg;
            // Neither value changes the ranges of Pow, DisPow or PatternStepPow. Those keep the
            // bounds setModelID gave them until the next rebuild.
            _DisPoweLimit = dis;
        }

        /// <summary>
        /// 表示時に単位を設定する
        /// </summary>
        /// <param name="powCapa"></param>
        /// <param name="vol"></param>
        /// <param name="mass"></param>
        public void SetUnit(bool powCapa, bool vol, bool mass)
        {
            // This applies to this instance's own PowCapacity, Volume and Mass. Clones handed out
            // earlier are not changed.
            SetUnit(powCapa, PowCapacity, vol, Volume, mass, Mass);
        }

        /// <summary>
        /// Each true flag selects the alternate display. For power capacity and mass that is the
        /// k-scaled unit (kWh, kg); for volume, false selects litres and true keeps ml.
        /// </summary>
        public void SetUnit(bool powCapa, IKiValue ikiPowCapa, bool vol, IKiValue ikiVolume, bool mass, IKiValue ikiMass)
        {
            // The three flags are handled independently, so any combination works. The objects
            // passed in are changed in place, and a null argument throws at its first member call.
            if (powCapa)
            {
                // In kWh mode the display uses three decimals with a step of 1, while Wh mode uses
                // one decimal with a step of 0.1.
                ikiPowCapa.SetSuffixMode(EngineeringSuffixMode.ESM_K, "0.000", 1d);
                // Each branch sets both the suffix mode and the Suffix string. Calling again with
                // the opposite flag therefore switches the unit back completely.
                ikiPowCapa.Suffix = "kWh";
            }
            else
            {
                // The format matches PowCapacity's format from setModelID, but the step becomes
                // 0.1, not the 0.001 it was built with.
                ikiPowCapa.SetSuffixMode(EngineeringSuffixMode.ESM_NORMAL, "0.0", 0.1d);
                ikiPowCapa.Suffix = "Wh";
            }

            // For volume the flag is reversed compared with the other two: true keeps the small
            // unit (ml) and false selects the k-scaled unit (l).
            if (vol)
            {
                // This leaves Volume exactly as setModelID builds it: ESM_NORMAL, format "0", step
                // 1, unit "ml".
                ikiVolume.SetSuffixMode(EngineeringSuffixMode.ESM_NORMAL, "0", 1.0d);
                ikiVolume.Suffix = "ml";
            }
            else
            {
                // Litres use ESM_K with three decimals, but the step stays 1.0, as in the ml
                // branch.
                ikiVolume.SetSuffixMode(EngineeringSuffixMode.ESM_K, "0.000", 1.0d);
                ikiVolume.Suffix = "l";
            }

            if (mass)
            {
                // Kilograms use ESM_K with three decimals and keep the step of 1.0.
                ikiMass.SetSuffixMode(EngineeringSuffixMode.ESM_K, "0.000", 1.0d);
                ikiMass.Suffix = "kg";
            }
            else
            {
                // This leaves Mass exactly as setModelID builds it: ESM_NORMAL, format "0", step
                // 1, unit "g".
                ikiMass.SetSuffixMode(EngineeringSuffixMode.ESM_NORMAL, "0", 1.0d);
                ikiMass.Suffix = "g";
            }

        }

        /// <summary>
        /// 電流の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetCurrClone()
        {
            // Every accessor returns a clone so callers can edit limits without changing the
            // defaults or the map entries.
            return Curr.Clone();
        }

        /// <summary>
        /// 電力の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetPowClone()
        {
            // The clone comes from Pow, whose range stays 0–1000 W whatever SetPowLimit stores.
            return Pow.Clone();
        }

        public IKiValue GetChgITCurrClone()
        {
            // ChgITCurr and DisITCurr share the caption "ITCurr", so a caller must keep their ids
            // to tell the two clones apart.
            return ChgITCurr.Clone();
        }

        public IKiValue GetDisITCurrClone()
        {
            return DisITCurr.Clone();
        }

        /// <summary>
        /// 電圧値の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetVoltClone()
        {
            // Volt's dMax is rewritten by the VoltRange setter. For example, after VOLT_LO on the
            // default model it is 6.0, and after VOLT_HI on model 8305 it is 100.0.
            return Volt.Clone();
        }

        /// <summary>
        /// 交流インピーダンス測定の電圧最大値
        /// </summary>
        /// <returns></returns>
        public IKiValue GetDeltaVoltClone()
        {
            // DeltaVolt keeps its 0.01–1 V range in both voltage ranges.
            return DeltaVolt.Clone();
        }

        /// <summary>
        /// CV電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetCVVoltClone()
        {
            // After VoltRange is set to VOLT_HI on model 7110, CVVolt's dMax is 40.0.
            return CVVolt.Clone();
        }

        /// <summary>
        /// 放電CV電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetDisCVVoltClone()
        {
            // DisCVVolt's maximum follows CVVolt's in the VoltRange setter.
            return DisCVVolt.Clone();
        }

        /// <summary>
        /// 上限電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetMaxVoltClone()
        {
            // MaxVolt's maximum is set to the same working voltage as Volt by the VoltRange
            // setter.
            return MaxVolt.Clone();
        }

        /// <summary>
        /// 下限電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetCutVoltClone()
        {
            // CutVolt's maximum is set to the same working voltage as Volt by the VoltRange
            // setter.
            return CutVolt.Clone();
        }

        /// <summary>
        /// 容量算出点降下電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetCapaVoltClone()
        {
            // CapaVolt is rescaled along with the other setting voltages.
            return CapaVolt.Clone();
        }

        /// <summary>
        /// 時間の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetTimeClone()
        {
            // Time allows 0 up to 35999940 and displays as "h:min".
            return Time.Clone();
        }

        public IKiValue GetSeqTimeClone()
        {
            // SeqTime uses TYPE_H_M, unlike Time.
            return SeqTime.Clone();
        }

        /// <summary>
        /// 電流遮断時間の最大値を取得する
        /// </summary>
        /// <returns></returns>
        public IKiValue GetMaskTimeClone()
        {
            // MaskTime is limited to 60–3600, a much narrower range than the other times.
            return MaskTime.Clone();
        }

        /// <summary>
        /// ＣＶ最大時間の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetCVTimeClone()
        {
            return CVTime.Clone();
        }

        /// <summary>
        /// IT終了時間の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetITTimeClone()
        {
            return ITTime.Clone();
        }

        /// <summary>
        /// インターバル時間の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetRestTimeClone()
        {
            return RestTime.Clone();
        }

        /// <summary>
        /// 温度補償値の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetTempClone()
        {
            // Temp spans −40 to 100 °C with a default of 50.0.
            return Temp.Clone();
        }

        /// <summary>
        /// 温度補償上限値の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetMaxTempClone()
        {
            return MaxTemp.Clone();
        }

        /// <summary>
        /// 温度補償下限値の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetMinTempClone()
        {
            return MinTemp.Clone();
        }

        /// <summary>
        /// インターバル温度の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetRestTempClone()
        {
            return RestTemp.Clone();
        }

        /// <summary>
        /// 最終Stepインターバル温度の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetLastStepRestTempClone()
        {
            return LastStepRestTemp.Clone();
        }

        /// <summary>
        /// SOC_Ah の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetSocAhClone()
        {
            // SocAh spans 0–55 Ah.
            return SocAh.Clone();
        }

        /// <summary>
        /// dTdt値の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetdTdTClone()
        {
            return dTdT.Clone();
        }

        /// <summary>
        /// C比最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetRatioClone()
        {
            return Ratio.Clone();
        }

        /// <summary>
        /// IT終了(IT_Limit_Cur)電流の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetLimitCurrClone()
        {
            return LimitCurr.Clone();
        }

        /// <summary>
        /// セル過電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetCellMaxVoltClone()
        {
            // CellMaxVolt defaults to 20.000 V, the top of its range.
            return CellMaxVolt.Clone();
        }

        /// <summary>
        /// セル下限電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetCellCutVoltClone()
        {
            return CellCutVolt.Clone();
        }

        /// <summary>
        /// セル過温度の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetCellMaxTempClone()
        {
            return CellMaxTemp.Clone();
        }

        public IKiValue GetExtendRestTimeClone()
        {
            // ExtendRestTime is a DefaultEnum returned as IKiValue. This getter is the only way
            // out of the class for it, since the map doesn't contain it.
            return ExtendRestTime.Clone();
        }

        public IKiValue GetStartStepClone()
        {
            // StartStep is likewise reachable only through this getter.
            return StartStep.Clone();
        }

        /// <summary>
        /// 放電最大電流の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetDisCurrClone()
        {
            // DisCurr has the same 0–50 A range as Curr, under id 1031.
            return DisCurr.Clone();
        }

        /// <summary>
        /// 放電最大電力の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetDisPowClone()
        {
            return DisPow.Clone();
        }

        /// <summary>
        /// 放電制限電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetDisVoltClone()
        {
            // DisVolt stays at 0–60 V after any VoltRange change, unlike Volt.
            return DisVolt.Clone();
        }

        /// <summary>
        /// 充電CVセル電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetChgCellCVVoltageClone()
        {
            return ChgCellCVVoltage.Clone();
        }

        /// <summary>
        /// 放電CVセル電圧の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetDischgCellCVVoltageClone()
        {
            return DischgCellCVVoltage.Clone();
        }

        /// <summary>
        /// 電流積算値 1/10 の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetIntegrlCurrClone()
        {
            return IntegrlCurr.Clone();
        }

        /// <summary>
        /// 電力積算値 1/10 の最大値を返す
        /// </summary>
        /// <returns></returns>
        public IKiValue GetIntegrlPowClone()
        {
            return IntegrlPow.Clone();
        }

        public IKiValue GetJudgeLifeEnableClone()
        {
            return JudgeLifeEnable.Clone();
        }

        public IKiValue GetOVPClone()
        {
            // OVP's dMax follows the VoltRange setter. For example, VOLT_HI on model 8108 gives
            // 73.5.
            return OVP.Clone();
        }

        public IKiValue GetUVPClone()
        {
            // UVP's dMin is also set by the VoltRange setter: −6.0 in VOLT_HI and −1.0 for model
            // 8108 in VOLT_LO.
            return UVP.Clone();
        }

        public IKiValue GetOTPClone()
        {
            return OTP.Clone();
        }

        public IKiValue GetOAHClone()
        {
            return OAH.Clone();
        }

        public IKiValue GetOCPClone()
        {
            return OCP.Clone();
        }

        public IKiValue GetOpOVPClone()
        {
            return OpOVP.Clone();
        }

        public IKiValue GetOpUVPClone()
        {
            return OpUVP.Clone();
        }

        public IKiValue GetOpOTPClone()
        {
            return OpOTP.Clone();
        }

        public IKiValue GetProtectDelayClone()
        {
            return ProtectDelay.Clone();
        }

        public IKiValue GetHOVPClone()
        {
            // HOVP keeps its 0–66 V range in both voltage ranges.
            return HOVP.Clone();
        }

        public IKiValue GetHUVPClone()
        {
            return HUVP.Clone();
        }

        public IKiValue GetVolumeClone()
        {
            // The clone's units are whatever the last SetUnit(bool, bool, bool) call left on
            // Volume.
            return Volume.Clone();
        }

        public IKiValue GetNominalCapacityClone()
        {
            return NominalCapacity.Clone();
        }

        public IKiValue GetNominalVoltageClone()
        {
            return NominalVoltage.Clone();
        }

        public IKiValue GetCapacityClone()
        {
            return Capacity.Clone();
        }

        public IKiValue GetMassClone()
        {
            // The clone's units are whatever the last SetUnit(bool, bool, bool) call left on Mass.
            return Mass.Clone();
        }

        public IKiValue GetPowCapacityClone()
        {
            // The clone's format, step and suffix reflect the last SetUnit(bool, bool, bool) call,
            // or setModelID's Wh setup if SetUnit has not run since.
            return PowCapacity.Clone();
        }

        public IKiValue GetPatternCVVoltClone()
        {
            return PatternCVVolt.Clone();
        }

        public IKiValue GetPatternTotalTimeClone()
        {
            return PatternTotalTime.Clone();
        }

        public IKiValue GetPatternLoopCountClone()
        {
            return PatternLoopCount.Clone();
        }

        public IKiValue GetPatternIntegrlCurrClone()
        {
            return PatternIntegrlCurr.Clone();
        }

        public IKiValue GetPatternIntegrlPowClone()
        {
            return PatternIntegrlPow.Clone();
        }

        public IKiValue GetPatternMaxVoltClone()
        {
            // Only PatternMaxVolt's maximum follows VoltRange. Its 1 V minimum stays.
            return PatternMaxVolt.Clone();
        }

        public IKiValue GetPatternMinVoltClone()
        {
            return PatternMinVolt.Clone();
        }

        public IKiValue GetPatternMaxCurrClone()
        {
            return PatternMaxCurr.Clone();
        }

        public IKiValue GetPatternMinCurrClone()
        {
            return PatternMinCurr.Clone();
        }

        public IKiValue GetPatternMaxTempClone()
        {
            return PatternMaxTemp.Clone();
        }

        public IKiValue GetPatternMinTempClone()
        {
            return PatternMinTemp.Clone();
        }

        public IKiValue GetPatternStepTimeClone()
        {
            return PatternStepTime.Clone();
        }

        public IKiValue GetPatternCapacityEnableClone()
        {
            // This returns the CapacityEnable entry, whose caption is "CapaRatio".
            return CapacityEnable.Clone();
        }

        public IKiValue GetPatternChgDChgModeClone()
        {
            // PatternChgDChgMode is a DefaultEnum, reachable only through this getter.
            return PatternChgDChgMode.Clone();
        }

        public IKiValue GetPatternLimitVoltClone()
        {
            return PatternLimitVolt.Clone();
        }

        /// <summary>
        /// This returns the upper-limit current, even though the name omits "Upper".
        /// </summary>
        public IKiValue GetPatternLimitCurrClone()
        {
            return PatternUpperLimitCurr.Clone();
        }

        public IKiValue GetPatternUnderLimitCurrClone()
        {
            // PatternUnderLimitCurr covers −50 to 0 A.
            return PatternUnderLimitCurr.Clone();
        }

        public IKiValue GetPatternChgCellCVClone()
        {
            return PatternChgCellCV.Clone();
        }

        public IKiValue GetPatternDischgCellCVClone()
        {
            return PatternDischgCellCV.Clone();
        }

        public IKiValue GetPatternStepTriggerClone()
        {
            return PatternStepTrigger.Clone();
        }

        /// <summary>
        /// 正負の電流（パターンステップ電流）を返す
        /// </summary>
        public IKiValue GetPMCurrClone()
        {
            // GetPMCurrClone and GetPatternStepCurrClone both clone PatternStepCurr and differ
            // only in name.
            return PatternStepCurr.Clone();
        }

        public IKiValue GetPatternStepCurrClone()
        {
            // Same source as GetPMCurrClone.
            return PatternStepCurr.Clone();
        }

        public IKiValue GetPatternStepPowClone()
        {
            // PatternStepPow's bounds are the −1000 to 800 W set in setModelID.
            return PatternStepPow.Clone();
        }

        public IKiValue GetPatternStepRatioClone()
        {
            return PatternStepRatio.Clone();
        }

        public IKiValue GetPatternStepCountClone()
        {
            return PatternStepCount.Clone();
        }

        public IKiValue GetPatternStepIvCurrClone()
        {
            return PatternStepIvCurr.Clone();
        }

        public IKiValue GetGraphCurrClone()
        {
            return GraphCurr.Clone();
        }

        public IKiValue GetGraphVoltClone()
        {
            return GraphVolt.Clone();
        }

        public IKiValue GetGraphTempClone()
        {
            return GraphTemp.Clone();
        }

        public IKiValue GetGraphTimeClone()
        {
            return GraphTime.Clone();
        }

        public IKiValue GetUnbalanceMarginClone()
        {
            return UnbalanceMargin.Clone();
        }

        public IKiValue GetTypeClone()
        {
            return Type.Clone();
        }

        public IKiValue GetProfileNameClone()
        {
            return ProfileName.Clone();
        }

        public IKiValue GetMemoClone()
        {
            return Memo.Clone();
        }

        public IKiValue GetOperatorClone()
        {
            return Operator.Clone();
        }

        public IKiValue GetDateIssueClone()
        {
            return DateIssue.Clone();
        }

        public IKiValue GetDateEditClone()
        {
            return DateEdit.Clone();
        }

        public IKiValue GetDeltaTimeSelectClone()
        {
            // DeltaTimeSelect is an enum whose true-flagged option is AutoTime, the second entry.
            return DeltaTimeSelect.Clone();
        }

        public IKiValue GetDeltaFixedTimeClone()
        {
            return DeltaFixedTime.Clone();
        }

        public IKiValue GetDeltaMaxDataNumClone()
        {
            return DeltaMaxDataNum.Clone();
        }

        public IKiValue GetDeltaVoltageClone()
        {
            return DeltaVoltage.Clone();
        }

        public IKiValue GetDeltaCurrClone()
        {
            return DeltaCurr.Clone();
        }

        public IKiValue GetDeltaTempClone()
        {
            return DeltaTemp.Clone();
        }

        public IKiValue GetCategory1Clone()
        {
            return Category1.Clone();
        }

        public IKiValue GetCategory2Clone()
        {
            return Category2.Clone();
        }

        public IKiValue GetHsFastSamplingClone()
        {
            return HsFastSampling.Clone();
        }

        public IKiValue GetHsTrigVoltClone()
        {
            return HsTrigVolt.Clone();
        }

        public IKiValue GetHsDelayTimeClone()
        {
            return HsDelayTime.Clone();
        }

        public IKiValue GetHsSamplingTimeClone()
        {
            // HsSamplingTime holds the three fixed strings "1ms", "10ms" and "100ms".
            return HsSamplingTime.Clone();
        }

        public IKiValue GetHsTrigerEdgeClone()
        {
            return HsTrigerEdge.Clone();
        }

        public IKiValue GetHsMeasureTimeClone()
        {
            return HsMeasureTime.Clone();
        }

        public IKiValue GetSocStartClone()
        {
            return SOCStartSpecified.Clone();
        }

        public IKiValue GetSocEndClone()
        {
            return SOCEndSpecified.Clone();
        }

        public IKiValue GetSocBaseEnableClone()
        {
            return SOCBaseEnable.Clone();
        }

        public IKiValue GetModelIdClone()
        {
            // This clones the string entry with id 20024. For the int model number, use ModelID.
            return ModelId.Clone();
        }

        public IKiValue GetProfileMasterIDClone()
        {
            return ProfileMasterID.Clone();
        }

        public IKiValue GetMonGrflagClone()
        {
            return MonGrflag.Clone();
        }

        public IKiValue GetMonAlmflagClone()
        {
            return MonAlmflag.Clone();
        }

        public IKiValue GetMonCountClone()
        {
            return MonCount.Clone();
        }

        public IKiValue GetMonPatternCountClone()
        {
            return MonPatternCount.Clone();
        }

        public IKiValue GetMonHsMonflagClone()
        {
            return MonHsMonflag.Clone();
        }

        public IKiValue GetMonOperationClone()
        {
            return MonOperation.Clone();
        }

        public IKiValue GetMonElapsedTimeClone()
        {
            // MonElapsedTime is itself a clone of ResultElapsedTime with Id 9002, so this returns
            // a clone of that clone.
            return MonElapsedTime.Clone();
        }

        public IKiValue GetMonElapsedTimeClone2()
        {
            // GetMonElapsedTimeClone2 returns MonElapsedTime2, which has id 9014.
            return MonElapsedTime2.Clone();
        }

        public IKiValue GetMonAhClone()
        {
            // MonAh carries ResultCapacity's ±50 Ah range under id 9003.
            return MonAh.Clone();
        }

        public IKiValue GetMonWhClone()
        {
            // MonWh carries ResultPower's 0–50 Wh range under id 9004.
            return MonWh.Clone();
        }

        public IKiValue GetMonPowerClone()
        {
            return MonPower.Clone();
        }

        public IKiValue GetMonSocClone()
        {
            return MonSoc.Clone();
        }

        public IKiValue GetMonCurrentClone()
        {
            // MonCurrent spans ±220 A.
            return MonCurrent.Clone();
        }

        public IKiValue GetMonVoltageClone()
        {
            return MonVoltage.Clone();
        }

        public IKiValue GetMonPulseAClone()
        {
            return MonPulseA.Clone();
        }

        public IKiValue GetMonPulseBClone()
        {
            return MonPulseB.Clone();
        }

        public IKiValue GetMonTemperatureClone()
        {
            return MonTemperature.Clone();
        }

        public IKiValue GetMonPulseAInformationClone()
        {
            return MonPulseAInformation.Clone();
        }

        public IKiValue GetMonPulseBInformationClone()
        {
            return MonPulseBInformation.Clone();
        }

        public IKiValue GetChamberTempClone()
        {
            return ChamberTemp.Clone();
        }

        public IKiValue GetChamberTimeClone()
        {
            return ChamberTime.Clone();
        }

        public IKiValue GetChamberHumidityClone()
        {
            return ChamberHumidity.Clone();
        }

        public IKiValue GetJudgeTempClone()
        {
            return JudgeTemp.Clone();
        }

        public IKiValue GetWaitTimeClone()
        {
            return WaitTime.Clone();
        }

        public IKiValue GetTempWaitLimitedTimeClone()
        {
            return TempWaitLimitedTime.Clone();
        }

        /// <summary>
        /// 充電電力リミットを返す
        /// </summary>
        /// <returns></returns>
        public double GetChgPower()
        {
            // This is 800.0 after setModelID, or the last value passed to SetPowLimit since then.
            return _ChgPoweLimit;
        }

        /// <summary>
        /// 放電電力リミットを返す
        /// </summary>
        /// <returns></returns>
        public double GetDisPower()
        {
            // This is 1000.0 after setModelID, or the last value passed to SetPowLimit since then.
            return _DisPoweLimit;
        }

        public IKiValue GetMonOpKintofSlot3Clone()
        {
            // GetMonOpKintofSlot3Clone returns MonOpKindofSlot3. The same holds for the Slot2 and
            // Slot1 getters below.
            return MonOpKindofSlot3.Clone();
        }

        public IKiValue GetMonOpInfoofSlot3Clone()
        {
            return MonOpInfoofSlot3.Clone();
        }

        public IKiValue GetMonOpKintofSlot2Clone()
        {
            return MonOpKindofSlot2.Clone();
        }

        public IKiValue GetMonOpInfoofSlot2Clone()
        {
            return MonOpInfoofSlot2.Clone();
        }

        public IKiValue GetMonOpKintofSlot1Clone()
        {
            return MonOpKindofSlot1.Clone();
        }

        public IKiValue GetMonOpInfoofSlot1Clone()
        {
            return MonOpInfoofSlot1.Clone();
        }

        public IKiValue GetMonOpStateofSlotClone()
        {
            return MonOpStateofSlot.Clone();
        }

        public IKiValue GetMonOpVoltageClone()
        {
            return MonOpVoltage.Clone();
        }

        public IKiValue GetMonSlOpVoltageClone()
        {
            // MonSlOpVoltage has id 9140 and spans 0–20 V.
            return MonSlOpVoltage.Clone();
        }

        public IKiValue GetMonOpPulseAVoltageClone()
        {
            return MonOpPulseAVoltage.Clone();
        }

        public IKiValue GetMonOpPulseBVoltageClone()
        {
            return MonOpPulseBVoltage.Clone();
        }

        public IKiValue GetMonOpTemperatureClone()
        {
            return MonOpTemperature.Clone();
        }

        public IKiValue GetMonGroupMaxVoltagePFXSlotNoClone()
        {
            return MonGroupMaxVoltagePFXSlotNo.Clone();
        }

        public IKiValue GetMonGroupMaxVoltageSLNoClone()
        {
            return MonGroupMaxVoltageSLNo.Clone();
        }

        public IKiValue GetMonGroupMaxVoltageSLSlotNoClone()
        {
            return MonGroupMaxVoltageSLSlotNo.Clone();
        }

        public IKiValue GetMonGroupMaxVoltageTermNoClone()
        {
            return MonGroupMaxVoltageTermNo.Clone();
        }

        public IKiValue GetMonGroupMaxVoltageClone()
        {
            return MonGroupMaxVoltage.Clone();
        }

        public IKiValue GetMonGroupMinVoltagePFXSlotNoClone()
        {
            return MonGroupMinVoltagePFXSlotNo.Clone();
        }

        public IKiValue GetMonGroupMinVoltageSLNoClone()
        {
            return MonGroupMinVoltageSLNo.Clone();
        }

        public IKiValue GetMonGroupMinVoltageSLSlotNoClone()
        {
            return MonGroupMinVoltageSLSlotNo.Clone();
        }

        public IKiValue GetMonGroupMinVoltageTermNoClone()
        {
            return MonGroupMinVoltageTermNo.Clone();
        }

        public IKiValue GetMonGroupMinVoltageClone()
        {
            return MonGroupMinVoltage.Clone();
        }

        public IKiValue GeResultHeaderClone()
        {
            // GeResultHeaderClone returns ResultHeader, a single-byte value from 0 to 9999 in
            // range.
            return ResultHeader.Clone();
        }

        public IKiValue GetResultFinishedByClone()
        {
            return ResultFinishedBy.Clone();
        }

        public IKiValue GetResultOpenVoltageClone()
        {
            return ResultOpenVoltage.Clone();
        }

        public IKiValue GetResultOpenCurrentClone()
        {
            return ResultOpenCurrent.Clone();
        }

        public IKiValue GetResultOpenTemperatureClone()
        {
            return ResultOpenTemperature.Clone();
        }

        public IKiValue GetResultStartingVoltageClone()
        {
            return ResultStartingVoltage.Clone();
        }

        public IKiValue GetResultStartingCurrentClone()
        {
            return ResultStartingCurrent.Clone();
        }

        public IKiValue GetResultStartingTemperatureClone()
        {
            return ResultStartingTemperature.Clone();
        }

        public IKiValue GetResultCutVoltageClone()
        {
            return ResultCutVoltage.Clone();
        }

        public IKiValue GetResultCutCurrentClone()
        {
            return ResultCutCurrent.Clone();
        }

        public IKiValue GetResultCutTemperatureClone()
        {
            return ResultCutTemperature.Clone();
        }

        public IKiValue GetResultElapsedTimeClone()
        {
            return ResultElapsedTime.Clone();
        }

        public IKiValue GetResultElapsedTime2Clone()
        {
            // ResultElapsedTime2 uses TYPE_H_M_S_D and steps of 0.1.
            return ResultElapsedTime2.Clone();
        }

        public IKiValue GetResultCapacityClone()
        {
            return ResultCapacity.Clone();
        }

        public IKiValue GetResultPowerClone()
        {
            return ResultPower.Clone();
        }

        public IKiValue GetResultMaxVoltageClone()
        {
            return ResultMaxVoltage.Clone();
        }

        public IKiValue GetResultMinVoltageClone()
        {
            return ResultMinVoltage.Clone();
        }

        public IKiValue GetResultMaxTemperatureClone()
        {
            return ResultMaxTemperature.Clone();
        }

        public IKiValue GetResultChgMaxPowerClone()
        {
            return ResultChgMaxPower.Clone();
        }

        public IKiValue GetResultDisMaxPowerClone()
        {
            return ResultDisMaxPower.Clone();
        }

        public IKiValue GetResultConstantVoltageClone()
        {
            return ResultConstantVoltage.Clone();
        }

        public IKiValue GetResultConstantCurrentClone()
        {
            return ResultConstantCurrent.Clone();
        }

        public IKiValue GetResultConstantCurrentTimeClone()
        {
            return ResultConstantCurrentTime.Clone();
        }

        public IKiValue GetResultStartSOCClone()
        {
            return ResultStartSOC.Clone();
        }

        public IKiValue GetResultEndSOCClone()
        {
            return ResultEndSOC.Clone();
        }

        public IKiValue GetResultCellCutVoltageClone()
        {
            return ResultCellCutVoltage.Clone();
        }

        public IKiValue GetResultCellCutTemperatureClone()
        {
            return ResultCellCutTemperature.Clone();
        }

        public IKiValue GetResultCellMaxVoltageClone()
        {
            return ResultCellMaxVoltage.Clone();
        }

        public IKiValue GetResultCellMaxTemperatureClone()
        {
            return ResultCellMaxTemperature.Clone();
        }

        public IKiValue GetResultCellUnbalanceVoltageClone()
        {
            return ResultCellUnbalanceVoltage.Clone();
        }

        public IKiValue GetResultRestElapsedTimeClone()
        {
            return ResultRestElapsedTime.Clone();
        }

        public IKiValue GetResultRestCutTemperatureClone()
        {
            return ResultRestCutTemperature.Clone();
        }

        public IKiValue GetResGroupMaxVoltagePFXSlotNoClone()
        {
            return ResGroupMaxVoltagePFXSlotNo.Clone();
        }

        public IKiValue GetResGroupMaxVoltageSLNoClone()
        {
            return ResGroupMaxVoltageSLNo.Clone();
        }

        public IKiValue GetResGroupMaxVoltageSLSlotNoClone()
        {
            return ResGroupMaxVoltageSLSlotNo.Clone();
        }

        public IKiValue GetResGroupMaxVoltageTermNoClone()
        {
            return ResGroupMaxVoltageTermNo.Clone();
        }

        public IKiValue GetResGroupMaxVoltageClone()
        {
            return ResGroupMaxVoltage.Clone();
        }

        public IKiValue GetResGroupMinVoltagePFXSlotNoClone()
        {
            return ResGroupMinVoltagePFXSlotNo.Clone();
        }

        public IKiValue GetResGroupMinVoltageSLNoClone()
        {
            return ResGroupMinVoltageSLNo.Clone();
        }

        public IKiValue GetResGroupMinVoltageSLSlotNoClone()
        {
            return ResGroupMinVoltageSLSlotNo.Clone();
        }

        public IKiValue GetResGroupMinVoltageTermNoClone()
        {
            return ResGroupMinVoltageTermNo.Clone();
        }

        public IKiValue GetResGroupMinVoltageClone()
        {
            return ResGroupMinVoltage.Clone();
        }

        public IKiValue GetResFinGroupMaxVoltagePFXSlotNoClone()
        {
            return ResFinGroupMaxVoltagePFXSlotNo.Clone();
        }

        public IKiValue GetResFinGroupMaxVoltageSLNoClone()
        {
            return ResFinGroupMaxVoltageSLNo.Clone();
        }

        public IKiValue GetResFinGroupMaxVoltageSLSlotNoClone()
        {
            return ResFinGroupMaxVoltageSLSlotNo.Clone();
        }

        public IKiValue GetResFinGroupMaxVoltageTermNoClone()
        {
            return ResFinGroupMaxVoltageTermNo.Clone();
        }

        public IKiValue GetResFinGroupMaxVoltageClone()
        {
            return ResFinGroupMaxVoltage.Clone();
        }

        public IKiValue GetResFinGroupMinVoltagePFXSlotNoClone()
        {
            return ResFinGroupMinVoltagePFXSlotNo.Clone();
        }

        public IKiValue GetResFinGroupMinVoltageSLNoClone()
        {
            return ResFinGroupMinVoltageSLNo.Clone();
        }

        public IKiValue GetResFinGroupMinVoltageSLSlotNoClone()
        {
            return ResFinGroupMinVoltageSLSlotNo.Clone();
        }

        public IKiValue GetResFinGroupMinVoltageTermNoClone()
        {
            return ResFinGroupMinVoltageTermNo.Clone();
        }

        public IKiValue GetResFinGroupMinVoltageClone()
        {
            return ResFinGroupMinVoltage.Clone();
        }

        public IKiValue GetGVResistance()
        {
            // This returns a clone like the Get...Clone methods, even though the name lacks
            // "Clone".
            return GVResistance.Clone();
        }

        public IKiValue GetGVRatio()
        {
            return GVRatio.Clone();
        }

        /// <summary>
        /// モデルID
        /// </summary>
        public int ModelID
        {
            get
            {
                // This is 0 on a fresh instance until setPfx2500 or setModelID has run.
                return _ModelId;
            }
        }

        /// <summary>
        /// Loレンジでのモデル毎の最大電圧を取得する
        /// </summary>
        /// <param name="modelId"></param>
        /// <param name="volt"></param>
        /// <param name="ovp"></param>
        /// <param name="uvp"></param>
        private void GetVoltMaxLo(int modelId, out double volt, out double ovp, out double uvp, out double chgpow, out double dispow)
        {
            // These Lo figures are the same as the ones the VoltRange setter uses, so a change in
            // one place has to be copied to the other. Here, though, the UVP minimum is not
            // touched.
            switch (modelId)
            {
                // For 8104, OVP sits 0.8 V above and UVP 1.5 V below the 15 V working limit.
                case 8104:
                    volt = 15.0;
                    ovp = 15.8;
                    uvp = 13.5;
                    break;
                // For 8108, OVP is 7.35 V (+5 %) and UVP is 6.75 V (0.25 V below 7 V).
                case 8108:
                    volt = 7.0;
                    ovp = 7.35;
                    uvp = 6.75;
                    break;
                // For 8305, the Lo limits are exactly ±5 % of 10 V.
                case 8305:
                    volt = 10.0;
                    ovp = 10.5;
                    uvp = 9.5;
                    break;
                // Any other id, including 0, gets the 6 V table: 6.3 V and 5.7 V are ±5 %.
                default:
                    volt = 6.0;
                    ovp = 6.3;
                    uvp = 5.7;
                    break;
            }

            // The power limits come straight from the fields set in setModelID or SetPowLimit.
            // They do not depend on the model.
            chgpow = _ChgPoweLimit;
            // dispow is set in the same way, so both power outputs are the same for the Lo and Hi
            // tables.
            dispow = _DisPoweLimit;
        }

        private void GetVoltMaxHi(int modelId, out double volt, out double ovp, out double uvp, out double chgpow, out double dispow)
        {
            // The 60/63/57 starting values are the default for any model not listed with its own
            // case.
            volt = 60.0;
            ovp = 63.0;
            uvp = 57.0;

            // As in the Lo table, the power outputs do not depend on the model.
            chgpow = _ChgPoweLimit;
            dispow = _DisPoweLimit;

            // volt, ovp and uvp start at the 60 V defaults, so the 7101–7106 and 7111 cases keep
            // them by breaking out with nothing changed.
            switch (modelId)
            {
                // Model 7107 uses ±10 %: 10 V, 11 V and 9 V.
                case 7107:
                    volt = 10.0;
                    ovp = 11.0;
                    uvp = 9.0;
                    break;
                // Models 7108 and 7109 share the 20 V table: 22 V and 18 V.
                case 7108:
                case 7109:
                    volt = 20.0;
                    ovp = 22.0;
                    uvp = 18.0;
                    break;
                case 7110:
                    volt = 40.0;
                    ovp = 44.0;
                    uvp = 36.0;
                    break;
                case 8108:
                    // Models 8108 and 8305 go above the 60 V default range in Hi (70 V and 100 V).
                    // The OVP/UVP bounds are ±5 % here, while the 71xx models use ±10 %; for
                    // example, 7110 gives 40 V, 44 V and 36 V.
                    volt = 70.0;
                    ovp = 73.5;
                    uvp = 67.5;
                    break;
                // Model 8305 reaches 100 V in Hi, with OVP at 105 V and UVP at 95 V.
                case 8305:
                    volt = 100.0;
                    ovp = 105.0;
                    uvp = 95.0;
                    break;
                case 7101:
                case 7102:
                case 7103:
                case 7104:
                case 7105:
                case 7106:
                case 7111:
                    break;
                default:
                    // Unknown models keep the 60 V defaults set above, the same limits that
                    // setModelID builds, so an earlier VOLT_LO switch does not carry over.
                    break;
            }
            return;
        }

        /// <summary>
        /// Picks the Lo or Hi table by range. The result is returned only through the out
        /// parameters, and no limits are stored.
        /// </summary>
        private void GetVoltMax(int modelId, enumVoltRange rang, out double volt, out double ovp, out double uvp, out double chgpow, out double dispow)
        {

            // These temporaries receive uvp and dispow from whichever table is called.
            double tmpUvp;
            double dispowTmp;

            // Any value other than VOLT_LO goes to the Hi table, the same test the VoltRange
            // setter uses.
            if (rang == enumVoltRange.VOLT_LO)
            {
                // volt, ovp and chgpow are written directly by the table method.
                GetVoltMaxLo(modelId, out volt, out ovp, out tmpUvp, out chgpow, out dispowTmp);
            }
            else
            {
                // Nothing here sets a UVP minimum. Only the VoltRange setter changes UVP.dMin.
                GetVoltMaxHi(modelId, out volt, out ovp, out tmpUvp, out chgpow, out dispowTmp);
            }
            // The temporaries just pass the table values through unchanged.
            uvp = tmpUvp;
            
            // dispow ends up as _DisPoweLimit whichever table ran.
            dispow = dispowTmp;
        }

        /// <summary>
        /// 基板レンジ
        /// </summary>
        public enumVoltRange VoltRange
        {
            get
            {
                // This returns the last assigned range, or VOLT_HI if the setter has not run yet.
                // setModelID doesn't change it.
                return _VOltRange;
            }
            set
            {
                // There is no early return when the value is unchanged, so assigning the same
                // range again recomputes and reapplies every limit below.
                _VOltRange = value;
                // Both ranges rewrite the limits: VOLT_HI takes them from GetVoltMaxHi and
                // VOLT_LO from the table below.
                {
                    // These starting values are overwritten by every case below, including
                    // default. Only uvpmin can keep what it reads here, and only for LO models
                    // other than 8108 and 8305.
                    double volt = CVVolt.dMax;
                    // Reading these needs the definitions from setModelID: on an instance where
                    // setModelID has not run, CVVolt is null and the first read throws.
                    double ovp = OVP.dMax;
                    double uvp = UVP.dMax;
                    // uvpmin keeps this value only in the LO branch for model 8104 and the default
                    // case.
                    double uvpmin = UVP.dMin;

                    // Any range other than VOLT_LO takes the Hi table.
                    if (_VOltRange != enumVoltRange.VOLT_LO)
                    {
                        double chgpow;
                        double dispow;
                        // The power outputs are read and discarded here. For example, model 7110
                        // yields volt 40, ovp 44 and uvp 36.
                        GetVoltMaxHi(ModelID, out volt, out ovp, out uvp, out chgpow, out dispow);
                        // Setting HI always restores −6, which undoes the −1.0 minimum from an
                        // earlier VOLT_LO on model 8108.
                        uvpmin = -6.0;
                    }
                    // This reads ModelID, so setModelID must have run first. Otherwise _ModelId is
                    // 0, the default case applies, and the 6 V limits are used.
                    else switch (ModelID)
                    {
                        // These LO numbers match GetVoltMaxLo case for case.
                        case 8104:
                            volt = 15.0;
                            ovp = 15.8;
                            uvp = 13.5;
                            break;
                        case 8108:
                            volt = 7.0;
                            ovp = 7.35;
                            uvp = 6.75;
                            // Model 8108 lets UVP go down to -1.0 V in the LO range. The other
                            // models keep UVP's own minimum, which is -6 V from setModelID unless
                            // something changed it afterwards.
                            uvpmin = -1.0;
                            break;
                        // Model 8305 in LO sets the −6 minimum explicitly, so an earlier −1.0 does
                        // not carry over.
                        case 8305:
                            volt = 10.0;
                            ovp = 10.5;
                            uvp = 9.5;
                            uvpmin = -6.0;
                            break;
                        // In LO, the default case also covers ModelID 0, giving 6.0, 6.3 and 5.7.
                        default:
                            volt = 6.0;
                            ovp = 6.3;
                            uvp = 5.7;
                            break;
                    }

                    // 電圧
                    Volt.dMax = volt;
                    // CVVolt.dMax follows the range selected above.
                    CVVolt.dMax = volt;
                    // All of these voltages share one cap. For example, VOLT_LO on model 8104
                    // makes each range 0–15 V.
                    DisCVVolt.dMax = volt;
                    CutVolt.dMax = volt;
                    MaxVolt.dMax = volt;
                    CapaVolt.dMax = volt;

                    // パターン
                    PatternCVVolt.dMax = volt;
                    // The pattern voltages keep their 1 V minimum, so for 8108 in LO,
                    // PatternMaxVolt spans 1–7 V.
                    PatternMaxVolt.dMax = volt;
                    PatternMinVolt.dMax = volt;
                    // DisVolt, NominalVoltage, HOVP, HUVP, HsTrigVolt and the result and monitor
                    // voltages are not in this list and keep their setModelID ranges.
                    PatternLimitVolt.dMax = volt;

                    // 保護
                    OVP.dMax = ovp;
                    // OVP and UVP get different caps from the working voltage. For example, on the
                    // default board the working limit is 6.0 V, OVP may go to 6.3 V and UVP to 5.7
                    // V, which is 5 % above and below.
                    UVP.dMax = uvp;
                    // Worked case: for 8108 in LO, UVP ends up spanning −1.0 to 6.75 V, OVP up to
                    // 7.35 V and Volt up to 7.0 V.
                    UVP.dMin = uvpmin;
                }
            }
        }
        /// <summary>
        /// A new instance starts in the HI range, matching the 60 V / 63 V / 57 V limits that
        /// setModelID builds.
        /// </summary>
        private enumVoltRange _VOltRange = enumVoltRange.VOLT_HI;
    }
}
