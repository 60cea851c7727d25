/*
 * Defines the shared vocabulary of the program: enums for actions applied to setting values and
 * the statuses they return, profile and pattern kinds, graph and axis display options, selectable
 * data columns and form events. It also holds constant tables of PFX command numbers, profile
 * names, database table names and SQL keyword fragments. IKiValue ties several of these together:
 * its SetValue, ChkValue and DoAction methods take an ActionMode or a value and report an
 * ActionStatus, and its suffix-aware conversions take an EngineeringSuffixMode. Most enums here
 * number their members implicitly from zero, so inserting a member shifts every later value.
 */
using System;


namespace MelmeVo
{
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using dao;

    // アクションモード
    public enum ActionMode
    {
        /// <summary>
        /// Every member has an explicit number, 0 through 21 without gaps, so the values stay fixed
        /// even if the members are reordered; IKiValue.SetValue and DoAction take one of these to
        /// choose how a value is changed.
        /// </summary>
        NO_ACTION           = 0,    // アクションなし
        DIRECT              = 1,    // ダイレクト
        INDIRECT            = 2,    // インダイレクト
        INDIRECT_MUL		= 3,    // インダイレクト(Duty)
        ADD					= 4,    // 加算・減算
        IN_RANGE			= 5,	// 範囲指定       
        TOGGLE				= 6,    // トグル
        ROTATE				= 7,    // 回転
        INIT				= 8,    // 初期化
        RESTORE				= 9,    // 元に戻す
        MINR_MAXE			= 10,   // MIN範囲指定/ENABLE
        MIN					= 11,   // MIN
        MAX					= 12,   // MAX
        DIRECT_NOCHK		= 13,	// ダイレクト(チェックなし)
        ACQUISITION			= 14,	// データ取得(入力・表示のみ用)
        GET_STATUS          = 15,   // 制御状態取得
        SET_DAC             = 16,   // DAC出力
        GET_ADC             = 17,   // ADC測定
        NC                  = 18,   // NCのみ用

        /// <summary>
        /// The three user-defined modes continue the sequence at 19, 20 and 21, right after NC =
        /// 18.
        /// </summary>
        ACT_USER1           = 19,   // ユーザー定義
        ACT_USER2           = 20,   // ユーザー定義
        ACT_USER3           = 21,   // ユーザー定義
    };


    // アクションステータス
    public enum ActionStatus
    {
        /// <summary>
        /// Each SetValue, ChkValue and DoAction overload of IKiValue returns one of these; the
        /// numbers run 0 through 12 with ACTST_OK as 0, so default(ActionStatus) is ACTST_OK.
        /// </summary>
        ACTST_OK			= 0,    // 正常
        ACTST_MIN			= 1,    // 最小値設定
        ACTST_MAX			= 2,    // 最大値設定
        ACTST_NG			= 3,    // その他の処理エラー
        ACTST_NGMIN			= 4,    // 最小値設定エラー
        ACTST_NGMAX			= 5,    // 最大値設定エラー
        ACTST_BUSY			= 6,    // 大循環エラー
        ACTST_OVER			= 7,    // OVERLIMITエラー
        ACTST_UNDER			= 8,    // UNDERLIMITエラー
        ACTST_LENGTH		= 9,    // 設定値のデータサイズが大きすぎる
        ACTST_USER1         = 10,   // ユーザー定義用
        ACTST_USER2         = 11,   // ユーザー定義用
        ACTST_USER3         = 12,   // ユーザー定義用
    };

    /// <summary>
    /// Holds a single string; as with any struct, a default instance has that field null.
    /// </summary>
    public struct TeCommands
    {
        public String SetMon2WDT_Timeout;
    };

    // 実行モジュールの種類
    public enum ApplicationType
    {
        AT_TEST_EXECUTIVE = 0,      // テスト実行モジュール
        AT_GRAPH_VIEWER   = 1,      // グラフビューワ
        AT_FAST_CHARGE    = 2,      // 急速充電
    };

    // プロファイル種別
    public enum enumProfileType
    {
        /// <summary>
        /// Members after PROFILE_PATTERN number upward from 0, so PROFILE_PAUSE is 5,
        /// PROFILE_DIS_CP_CV is 8, PROFILE_ALL is 9 and PROFILE_NONSELECT is 10.
        /// </summary>
        PROFILE_PATTERN = 0,
        PROFILE_CHG_CC,
        PROFILE_CHG_CC_CV,
        PROFILE_DIS_CC,
        PROFILE_DIS_CP,
        PROFILE_PAUSE,
        PROFILE_CV_CHARACT,
        PROFILE_DIS_CC_CV,
        PROFILE_DIS_CP_CV,
        PROFILE_ALL,
        PROFILE_NONSELECT,
    };

    // 設定値の種別定義
    public static class KiValueType
    {
        // プロファイル種別（enumProfileTypeと同じ番号）
        public enum PROFILE_TYPE
        {
            /// <summary>
            /// Each member takes its value from enumProfileType, so an integer cast between the two
            /// enums keeps the same profile, and renumbering enumProfileType renumbers these too;
            /// PROFILE_ALL and PROFILE_NONSELECT have no member here.
            /// </summary>
            PROFILE_PATTERN = enumProfileType.PROFILE_PATTERN,
            PROFILE_CHG_CC = enumProfileType.PROFILE_CHG_CC,
            PROFILE_CHG_CC_CV = enumProfileType.PROFILE_CHG_CC_CV,
            PROFILE_DIS_CC = enumProfileType.PROFILE_DIS_CC,
            PROFILE_DIS_CP = enumProfileType.PROFILE_DIS_CP,
            PROFILE_PAUSE = enumProfileType.PROFILE_PAUSE,
            PROFILE_CV_CHARACT = enumProfileType.PROFILE_CV_CHARACT,
            PROFILE_DIS_CC_CV = enumProfileType.PROFILE_DIS_CC_CV,
            PROFILE_DIS_CP_CV = enumProfileType.PROFILE_DIS_CP_CV,
        };
    }

    // 設定値リストの選択番号
    public enum KiValueIdx
    {
        /// <summary>
        /// The only member is 0, so default(KiValueIdx) is KiValueDefaultIdx.
        /// </summary>
        KiValueDefaultIdx = 0,
    };

    // 寿命結果の項目番号（寿命グラフの軸選択の並び）
    public enum LifeResultIndex
    {
        /// <summary>
        /// Numbered 0 to 20 in this order. The RESULT_ names also exist in SelectedColumn but with
        /// other numbers: RESULT_OPEN_VOLTAGE is 1 here and 23 there, an offset of 22 that holds
        /// through RESULT_ELAPSED_TIME (20 versus 42), while CHARGE_DISCHARGE_COUNT is 0 here and 1
        /// there, so a plain integer cast between the two enums does not keep the meaning.
        /// </summary>
        CHARGE_DISCHARGE_COUNT = 0,
        RESULT_OPEN_VOLTAGE,
        RESULT_OPEN_TEMP,
        RESULT_STARTING_VOLTAGE,
        RESULT_STARTING_TEMP,
        RESULT_START_SOC,
        RESULT_CUT_CELL_VOLTAGE,
        RESULT_CUT_CELL_TEMP,
        RESULT_CUT_CELL_UNBALANCE,
        RESULT_CUT_VOLTAGE,
        RESULT_CUT_CURRENT,
        RESULT_CUT_TEMP,
        RESULT_END_SOC,
        RESULT_MAX_VOLTAGE,
        RESULT_MIN_VOLTAGE,
        RESULT_CHG_POWER,
        RESULT_DIS_POWER,
        RESULT_MAX_TEMP,
        RESULT_CAPACITY_AH,
        RESULT_CAPACITY_WH,
        RESULT_ELAPSED_TIME,
    };

    // CC/CP切り替え制御
    public enum enumCCCPPERCENT
    {
        /// <summary>
        /// CC = 0, CC_PERCENT = 1, CP = 2, CP_PERCENT = 3; each even value is a plain mode and the
        /// odd value after it is its percent form.
        /// </summary>
        CC = 0,
        CC_PERCENT,
        CP,
        CP_PERCENT,
    }

    // パターンタイプ
    public enum enumPatternType
    {
        /// <summary>
        /// Numbered 0 to 4 in the listed order, with PATTERN_REST as 4.
        /// </summary>
        PATTERN_CC_CHG = 0,     // CC充電
        PATTERN_CC_CAP_CHG,     // CC+容量指定充電
        PATTERN_CC_DIS,         // CC放電
        PATTERN_CP_DIS,         // CP放電
        PATTERN_REST,           // 休止
    }

    // ALM/SYNC切替
    public enum enumALMSYNC
    {
        ALM = 0,
        PAUSE,
        CONTINUE,
    }

    // モニタレンジ    
    public enum enumVoltRange
    {
        /// <summary>
        /// VOLT_LO is 0 and VOLT_HI is 1, so default(enumVoltRange) selects the low range.
        /// </summary>
        VOLT_LO = 0
        , VOLT_HI
    };

    // エンジニアリングサフィックス変換モード
    public enum EngineeringSuffixMode
    {
        ESM_NORMAL = 0,
        ESM_U,
        ESM_M,
        ESM_K,
        ESM_MEGA
    };

    // グラフ表示モード
    public enum GraphMode
    {
        GM_NORMAL = 0,
        GM_LOG,
    };

    // レンジモード
    public enum RangeMode
    {
        RM_AUTO = 0,
        RM_FIX,
        RM_SCROLL,
    };

    // XAxis幅モード
    public enum XAxisExtendMode
    {
        XM_FIX = 0,
        XM_MULTI,
    };

    // X軸表示モード
    public enum XAxisTypeMode
    {
        XA_BOTTOM = 0,
        XA_CENTER,
        XA_ERROR,
    };

    // WF数量
    public enum X_MassUnit
    {
        /// <summary>
        /// NONE = 0, so a default X_MassUnit reads as no mass unit.
        /// </summary>
        NONE = 0,
        KG,
        L,
    };

    // 容量単位
    public enum X_CapacityUnit
    {
        AH = 0,
        WH,
    };

    // 時間単位
    public enum X_TimeUnit
    {
        /// <summary>
        /// Four time formats numbered 0 to 3, with TIME_H_M as the default.
        /// </summary>
        TIME_H_M = 0,
        TIME_M_S,
        TIME_M,
        TIME_S
    };

    // X軸
    public enum SelectedColumn
    {
        /// <summary>
        /// Implicit numbering runs from TIME = 0 up to DQ_DI = 45 without gaps.
        /// </summary>
        TIME                = 0,
        CHARGE_DISCHARGE_COUNT,
        VOLTAGE,
        CELL_VOLTAGE,
        CELL_VOLTAGE_MIN,
        CELL_VOLTAGE_MAX,
        CURRENT,
        TEMP,
        CELL_TEMP,
        CELL_TEMP_MIN,
        CELL_TEMP_MAX,
        POWER,
        CAPACITY_AH,
        CAPACITY_WH,
        SOC,
        SOCBMS,
        LIFE_CAPATICY,
        IMPEDANCE,
        CHAMBER_TEMP,
        IV,
        VI_CHARGE,
        VI_DISCHARGE,
        USER_DEFINE,
        /// <summary>
        /// RESULT_OPEN_VOLTAGE lands on 23 because the 23 members above it take 0 to 22.
        /// </summary>
        RESULT_OPEN_VOLTAGE,
        RESULT_OPEN_TEMP,
        RESULT_STARTING_VOLTAGE,
        RESULT_STARTING_TEMP,
        RESULT_START_SOC,
        RESULT_CUT_CELL_VOLTAGE,
        RESULT_CUT_CELL_TEMP,
        RESULT_CUT_CELL_UNBALANCE,
        RESULT_CUT_VOLTAGE,
        RESULT_CUT_CURRENT,
        RESULT_CUT_TEMP,
        RESULT_END_SOC,
        RESULT_MAX_VOLTAGE,
        RESULT_MIN_VOLTAGE,
        RESULT_CHG_POWER,
        RESULT_DIS_POWER,
        RESULT_MAX_TEMP,
        RESULT_CAPACITY_AH,
        RESULT_CAPACITY_WH,
        RESULT_ELAPSED_TIME,
        /// <summary>
        /// EFFICIENT_WORK, DQ_DV and DQ_DI follow RESULT_ELAPSED_TIME = 42 as 43, 44 and 45.
        /// </summary>
        EFFICIENT_WORK,
        DQ_DV,
        DQ_DI,
        /// <summary>
        /// Explicitly 99, apart from the 0 to 45 range of every other member, so an array or loop
        /// bounded by the last ordinary member does not cover NONE.
        /// </summary>
        NONE                = 99,
    };

    public enum ViewTypeCond
    {
        CT_CENE = 0,
        CT_COND,
        CT_SEQ,
        CT_SEQ_BLOCK,
    };

    public enum ViewTypeGraph
    {
        /// <summary>
        /// Numbered 0 to 12 in the listed order, so GT_LIFE is 8 and GT_EFFICIENCY is 12.
        /// </summary>
        GT_PROF_ONE_CYCLE = 0, // 1CYCLEのプロファイル＋計測値表示
        GT_PROF_ALL,	// プロファイル全体の計測値表示
        GT_SEQ_ALL,	// シーケンス全体の計測値表示
        GT_ALL,	// 全体の計測値表示
        GT_RESULT,	// 結果表示
        GT_CELL_MONITOR,	// Batt Monitor表示
        GT_CELL_MONITOR2,	// Batt Monitor表示2
        GT_CHAMBER_MONITOR, // チャンバモニタ表示
        GT_LIFE,		// サイクル寿命グラフ
        GT_IV,		// I-Vグラフ
        GT_2PROF,		// 2プロファイルグラフ
        GT_COMP,		// 比較グラフ
        GT_EFFICIENCY,	// 効率グラフ
    };

    // Y軸モード
    public enum YAxisTypeMode
    {
        /// <summary>
        /// Modes 0 to 7 pair the left and right axis contents given beside them; YA_MODE_ERROR
        /// follows as 8.
        /// </summary>
        YA_MODE_0 = 0,		// 左表示:電圧[V],右表示:電流[A]
        YA_MODE_1,			// 左表示:電圧[V],右表示:電力[W]
        YA_MODE_2,			// 左表示:電圧[V],右表示:電力[W]　三通表示：電流[A]
        YA_MODE_3,			// 左表示:電圧[V],右表示:容量[Ah][Wh]
        YA_MODE_4,			// 左表示:電圧[V],右表示:温度[℃]
        YA_MODE_5,          // 左表示:Balance[mV],右表示:温度[℃]
        YA_MODE_6,			// 左表示:Cap-Tmp[℃],右表示:温度[℃]
        YA_MODE_7,          // 左表示:温度[℃],右表示:温度[℃]
        YA_MODE_ERROR,		// 不正な値
    };

    // Y軸指定
    public enum Y_Axis
    {
        Voltage = 0,
        Current,
        Power,
        Capacity,
    };

    // フォームイベント
    public enum FormEvent
    {
        FE_TAB_CHANGED = 0,
        FE_CHANNEL_CHANGED,
        FE_GRAPH_COLUMN_CHANGED,
        FE_WINDOW_SIZE_CHANGED,
        FE_GRAPH_CUSTOMIZE,
        FE_TIMER,
    };

    // グラフ保存形式
    public enum SaveFormat
    {
        /// <summary>
        /// Numbering starts at 1, so default(SaveFormat), which is 0, matches no named format.
        /// </summary>
        JPG = 1,
        BMP = 2,
        PNG = 3
    };

    // PFXコマンド定義
    public struct PfxCommand
    {
        /// <summary>
        /// Command numbers are Int32 constants grouped in a struct, so they are used as
        /// PfxCommand.Run and so on without an instance; the list is not in numeric order, so
        /// finding the name for a number means scanning all members.
        /// </summary>
        public const Int32 Protect = 6;
        public const Int32 System = 8;
        public const Int32 Chg_Condition = 9;
        public const Int32 Dischg_Condition = 10;
        public const Int32 PatternMode = 11;
        public const Int32 Step = 12;
        public const Int32 EEP_Cmd = 13;
        public const Int32 EEP_Write = 14;
        public const Int32 Ver = 15;
        public const Int32 EEP_Read = 16;
        public const Int32 Mon = 18;
        public const Int32 Result = 19;
        public const Int32 Res2 = 20;
        public const Int32 Mon2 = 21;
        public const Int32 MonClear = 22;
        public const Int32 Change = 23;
        public const Int32 AlarmReset = 24;
        public const Int32 Graph_Record = 33;
        public const Int32 Run = 34;
        public const Int32 Stop = 35;
        public const Int32 H_Protect_Assist = 36;
        public const Int32 SetHProtect = 38;
        public const Int32 NextProfile = 52;
        public const Int32 Set16DAC = 65;

        public const Int32 OBProtect = 76;
        public const Int32 OB_Cut_Condition = 77;
        public const Int32 OBInfo = 78;
        public const Int32 Init_OBProtect = 87;
        public const Int32 Init_OB_Cut_Condition = 88;
        public const Int32 OB_Meas_Subject = 91;
        public const Int32 MonHs1 = 94;
        public const Int32 SetMon2WDT = 95;
        public const Int32 MonHs3 = 96;
        public const Int32 Sync = 100;
        public const Int32 Pause = 101;
        public const Int32 IpConfig = 102;
        public const Int32 Ready = 105;
        public const Int32 RcvMot = 106;
        public const Int32 FWrite = 107;
        public const Int32 CntInc = 108;
        public const Int32 CVCharacterMode = 102;

        public const Int32 Mon3 = 1;			//測定値読み込みコマンド
        public const Int32 ChangeManualMode = 111;
        public const Int32 CalValue = 112;
        public const Int32 DacCalValue = 113;
        public const Int32 GetSL01Info = 114;
        public const Int32 GetOp03Num = 115;
        public const Int32 GetSL01Num = 116;
    };

    /// <summary>
    /// Three settings kept as strings; a default instance has all three null.
    /// </summary>
    public struct BpcThreshold
    {
        public string LimitMeasPoint;
        public string SortIntervalLimit;
        public string MonDataRecvdLimit;
    };

   

    /// <summary>
    /// Contract for a setting value item that joins formatting, IDataErrorInfo messages, equality
    /// through IAsserEqual, binary and XML serialization and disposal with its own range,
    /// bit-layout, conversion, action and recordset members.
    /// </summary>
    public interface IKiValue : IFormattable, IDataErrorInfo, IAsserEqual<IKiValue>, ISerializable, IXmlSerializable, IDisposable
    {
        // プロパティ
        string    Text { get; set; }            // コントロールの文字列
        bool      Checked { get; set; }         // チェックフラグ
        string    Caption { get; set; }         // 表示文字列

        string    CaptionLocal { get; }         // ローカル変数からの取得

        string    Suffix { get; set; }            // サフィックス文字列
        bool      EnableOption { get; set; }      // オプション有効化フラグ
        bool      Enabled { get; set; }           // 有効化フラグ
        int       ByteSize { get; set; }          // バイト数
        int       BitSize { get; set; }           // ビット数
        int       BitOffset { get; set; }         // ビットオフセット
        int       Id { get; set; }                // シリアライズ用ID
        bool      Pol { get; set; }               // 極性

        /// <summary>
        /// dMin, dMax and Resolution can also be set together in a single SetMinMax call that takes
        /// the suffix as well.
        /// </summary>
        double    dMin { get; set; }              // 最小値
        double    dMax { get; set; }              // 最大値
        double    Resolution { get; set; }        // 分解能（最小1単位）
        string    Format { get; set; }            // 表示形式
    
        // 取得メソッド
        double    ToDouble();
        float	  ToFloat();
        double	ToDouble(EngineeringSuffixMode suf);
        Int32     ToInt32();
        Int32	ToInt32(EngineeringSuffixMode suf);

        void		IncValue();
        void		DecValue();
    
        bool		TryParse(string data);
        new string	ToString(bool pol);
        
        // 設定メソッド
        ActionStatus	SetValue(ActionMode mode, double dValue);
		/// <summary>
		/// The double and Int32 overloads take the same ActionMode, so one mode can be applied to
		/// either number type.
		/// </summary>
		ActionStatus	SetValue(ActionMode mode, Int32 iValue);

        /// <summary>
        /// These overloads move the value to and from a DAO recordset; SetValue reports an
        /// ActionStatus while GetValue returns nothing, and the opt variants add one extra string
        /// argument.
        /// </summary>
        ActionStatus	SetValue(dao.Recordset dbRs);
        void	GetValue(dao.Recordset dbRs);

        ActionStatus	SetValue(dao.Recordset dbRs, string opt);
        void	GetValue(dao.Recordset dbRs, string opt);

        void	SetMinMax(double dMin, double dMax, double dResolution, string sSuffix);
        void	SetEnabmelDebugPrint(bool b);

        // チェックメソッド
        ActionStatus  ChkValue();
        ActionStatus ChkValue(double dValue);
        ActionStatus ChkValue(Int32 iValue);

        // シリアライズ関連
        Int32 BinarySerialize(byte[] array, Int32 offset, bool pol);
        Int32 BinarySerialize(byte[] array, Int32 offset);
        Int32 BinarySerialize(byte[] array, bool pol);
        Int32 BinarySerialize(byte[] array);

        Int32 BinaryDeSerialize(byte[] array, Int32 offset);
        Int32 BinaryDeSerialize(byte[] array);

        void ResetSerializeCounter();
        void SetSerializeCounter(Int32 count);
        void IncSerializeCounter();

        void SetSuffixMode(EngineeringSuffixMode suf, string format, double dres);

        DataType GetDataType();
        void SetDataType(DataType dt);
        void DebugPrint();

        string GetErrMsg();
        string GetStrMessage();
        void ChkErrMsg();

        IKiValue Clone(); // Make a cloned object.
        void Copy(IKiValue dist); // Copy to distination object.
        void ParseKiValue(IKiValue dist); // Copy to NULL-member object.

        string GetString(double d);
        string GetString(Int32 i);

        string GetToolTipMessage();

        void SetCansel();
        void Dispose();

        ActionStatus DoAction(ActionMode mode);
    };

    /// <summary>
    /// IKiValue closes this over itself, so its AssertEqual and Equals compare against another
    /// IKiValue.
    /// </summary>
    public interface IAsserEqual<T>
    {
        void AssertEqual(T other, bool tf);
        bool Equals(T other);
    };


    public struct StrProfileName
    {
        // プロファイル名
        public const string Pattern = "Pattern";
        /// <summary>
        /// The nine names follow the order of enumProfileType members 0 to 8, from Pattern to CP-CV
        /// Discharge.
        /// </summary>
        public const string CCCharge = "CC Charge";
        public const string CCCVCharge = "CC-CV Charge";
        public const string CCDischarge = "CC Discharge";
        public const string CPDischarge = "CP Discharge";
        public const string Pause = "Pause";
        public const string CVChara = "CV Characteristic";
        public const string CCCVDischarge = "CC-CV Discharge";
        public const string CPCVDischarge = "CP-CV Discharge";
    };

    // プロファイルテーブルデータベースフィールド定義
    public struct TabelName
    {
        /// <summary>
        /// Plain strings that can be appended to StrSqlCommand fragments; for example SelectSQL +
        /// Profile gives "SELECT * FROM tblProfile".
        /// </summary>
        public const string qCategory1List = "Category1List";
        public const string qCategory2List = "Category2List";
        public const string qOperatorList = "OperatorList";
        public const string qMemoList = "MemoList";
        public const string qStepRowList = "StepRowCountList";
        public const string qIVStepRowList = "IVStepRowCountList";

        public const string MdbVersion = "tblMdbVersion";
        public const string Profile = "tblProfile";
        public const string ProfileOp03 = "tblProfileOp03";
        public const string CCCharge = "tblCCCharge";
        public const string CCCVCharge = "tblCCCVCharge";
        public const string CCDischarge = "tblCCDischarge";
        public const string CCCVDischarge = "tblCCCVDischarge";
        public const string CPDischarge = "tblCPDischarge";
        public const string CPCVDischarge = "tblCPCVDischarge";
        public const string Pattern = "tblPattern";
        public const string Step = "tblStep";
        public const string CVChara = "tblCVChara";
        public const string CVCharaStep = "tblCVCharaStep";
        public const string ChamberProfile = "tblChamberProfile";
        public const string ChamberStep = "tblChamberStep";
        public const string Pause = "tblPause";
    };

    public struct StrSqlCommand
    {
        /// <summary>
        /// Each fragment carries its own surrounding spaces, so SelectSQL + TabelName.Step +
        /// WhereSQL yields "SELECT * FROM tblStep WHERE " with no extra separators.
        /// </summary>
        public const string SelectSQL = "SELECT * FROM ";
        public const string WhereSQL = " WHERE ";
        public const string OrderBySQL = " ORDER BY ";
        public const string AndSQL = " AND ";
        public const string OrSQL = " OR ";
        
    }
}
