#pragma warning disable 1591

namespace MelmeVo {
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。ローカライズされた文字列を検索するなどの処理を行います。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder により、ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を再実行するか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class msgtxt {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal msgtxt() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MelmeVo.msgtxt", typeof(msgtxt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AddProfile {
            get {
                return ResourceManager.GetString("AddProfile", resourceCulture);
            }
        }
        
        public static string AddsSequence {
            get {
                return ResourceManager.GetString("AddsSequence", resourceCulture);
            }
        }
        
        public static string AlmSLCommMainText {
            get {
                return ResourceManager.GetString("AlmSLCommMainText", resourceCulture);
            }
        }
        
        public static string AlmSLCommTitle {
            get {
                return ResourceManager.GetString("AlmSLCommTitle", resourceCulture);
            }
        }
        
        public static string AutoTime {
            get {
                return ResourceManager.GetString("AutoTime", resourceCulture);
            }
        }
        
        public static string BTN_CANCEL {
            get {
                return ResourceManager.GetString("BTN_CANCEL", resourceCulture);
            }
        }
        
        public static string BTN_END {
            get {
                return ResourceManager.GetString("BTN_END", resourceCulture);
            }
        }
        
        public static string BTN_NO {
            get {
                return ResourceManager.GetString("BTN_NO", resourceCulture);
            }
        }
        
        public static string BTN_OK {
            get {
                return ResourceManager.GetString("BTN_OK", resourceCulture);
            }
        }
        
        public static string BTN_YES {
            get {
                return ResourceManager.GetString("BTN_YES", resourceCulture);
            }
        }
        
        public static string CanselStopReserv {
            get {
                return ResourceManager.GetString("CanselStopReserv", resourceCulture);
            }
        }
        
        public static string CanselTemporaryStopReserv {
            get {
                return ResourceManager.GetString("CanselTemporaryStopReserv", resourceCulture);
            }
        }
        
        public static string CapaCcRatioAh {
            get {
                return ResourceManager.GetString("CapaCcRatioAh", resourceCulture);
            }
        }
        
        public static string CapacityAh {
            get {
                return ResourceManager.GetString("CapacityAh", resourceCulture);
            }
        }
        
        public static string CapacityWh {
            get {
                return ResourceManager.GetString("CapacityWh", resourceCulture);
            }
        }
        
        public static string CapaCpRatioWh {
            get {
                return ResourceManager.GetString("CapaCpRatioWh", resourceCulture);
            }
        }
        
        public static string CapaRatioFalse {
            get {
                return ResourceManager.GetString("CapaRatioFalse", resourceCulture);
            }
        }
        
        public static string CapaRatioTrue {
            get {
                return ResourceManager.GetString("CapaRatioTrue", resourceCulture);
            }
        }
        
        public static string CATEGORY1 {
            get {
                return ResourceManager.GetString("CATEGORY1", resourceCulture);
            }
        }
        
        public static string CATEGORY2 {
            get {
                return ResourceManager.GetString("CATEGORY2", resourceCulture);
            }
        }
        
        public static string CC_CHARGE {
            get {
                return ResourceManager.GetString("CC_CHARGE", resourceCulture);
            }
        }
        
        public static string CC_CHARGE_AH {
            get {
                return ResourceManager.GetString("CC_CHARGE_AH", resourceCulture);
            }
        }
        
        public static string CC_DISCHARGE {
            get {
                return ResourceManager.GetString("CC_DISCHARGE", resourceCulture);
            }
        }
        
        public static string CCCV_CHARGE {
            get {
                return ResourceManager.GetString("CCCV_CHARGE", resourceCulture);
            }
        }
        
        public static string CCMode {
            get {
                return ResourceManager.GetString("CCMode", resourceCulture);
            }
        }
        
        public static string CellUnbalance {
            get {
                return ResourceManager.GetString("CellUnbalance", resourceCulture);
            }
        }
        
        public static string CHAMSTATE_ALM {
            get {
                return ResourceManager.GetString("CHAMSTATE_ALM", resourceCulture);
            }
        }
        
        public static string CHAMSTATE_IDLE {
            get {
                return ResourceManager.GetString("CHAMSTATE_IDLE", resourceCulture);
            }
        }
        
        public static string CHAMSTATE_PAUSE {
            get {
                return ResourceManager.GetString("CHAMSTATE_PAUSE", resourceCulture);
            }
        }
        
        public static string CHAMSTATE_RUN {
            get {
                return ResourceManager.GetString("CHAMSTATE_RUN", resourceCulture);
            }
        }
        
        public static string CHAMSTATE_SYNC {
            get {
                return ResourceManager.GetString("CHAMSTATE_SYNC", resourceCulture);
            }
        }
        
        public static string CHAMSTATE_WAITTEMP {
            get {
                return ResourceManager.GetString("CHAMSTATE_WAITTEMP", resourceCulture);
            }
        }
        
        public static string CHAMSTATE_WAITTIME {
            get {
                return ResourceManager.GetString("CHAMSTATE_WAITTIME", resourceCulture);
            }
        }
        
        public static string Charge {
            get {
                return ResourceManager.GetString("Charge", resourceCulture);
            }
        }
        
        public static string CHG_DISCHG {
            get {
                return ResourceManager.GetString("CHG_DISCHG", resourceCulture);
            }
        }
        
        public static string Complete {
            get {
                return ResourceManager.GetString("Complete", resourceCulture);
            }
        }
        
        public static string CP_DISCHARGE {
            get {
                return ResourceManager.GetString("CP_DISCHARGE", resourceCulture);
            }
        }
        
        public static string CPMode {
            get {
                return ResourceManager.GetString("CPMode", resourceCulture);
            }
        }
        
        public static string CURR_A {
            get {
                return ResourceManager.GetString("CURR_A", resourceCulture);
            }
        }
        
        public static string CURR_P {
            get {
                return ResourceManager.GetString("CURR_P", resourceCulture);
            }
        }
        
        public static string CURR_POW {
            get {
                return ResourceManager.GetString("CURR_POW", resourceCulture);
            }
        }
        
        public static string date1D {
            get {
                return ResourceManager.GetString("date1D", resourceCulture);
            }
        }
        
        public static string date1M {
            get {
                return ResourceManager.GetString("date1M", resourceCulture);
            }
        }
        
        public static string date1W {
            get {
                return ResourceManager.GetString("date1W", resourceCulture);
            }
        }
        
        public static string date2D {
            get {
                return ResourceManager.GetString("date2D", resourceCulture);
            }
        }
        
        public static string date3D {
            get {
                return ResourceManager.GetString("date3D", resourceCulture);
            }
        }
        
        public static string Deleate {
            get {
                return ResourceManager.GetString("Deleate", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteAll {
            get {
                return ResourceManager.GetString("DeleteAll", resourceCulture);
            }
        }
        
        public static string DIALOG_ERROR {
            get {
                return ResourceManager.GetString("DIALOG_ERROR", resourceCulture);
            }
        }
        
        public static string DIALOG_INFO {
            get {
                return ResourceManager.GetString("DIALOG_INFO", resourceCulture);
            }
        }
        
        public static string DIALOG_QUES {
            get {
                return ResourceManager.GetString("DIALOG_QUES", resourceCulture);
            }
        }
        
        public static string DIALOG_WARN {
            get {
                return ResourceManager.GetString("DIALOG_WARN", resourceCulture);
            }
        }
        
        public static string DisCharge {
            get {
                return ResourceManager.GetString("DisCharge", resourceCulture);
            }
        }
        
        public static string DISP_ALL {
            get {
                return ResourceManager.GetString("DISP_ALL", resourceCulture);
            }
        }
        
        public static string EEPROMLoad {
            get {
                return ResourceManager.GetString("EEPROMLoad", resourceCulture);
            }
        }
        
        public static string EEPROMSave {
            get {
                return ResourceManager.GetString("EEPROMSave", resourceCulture);
            }
        }
        
        public static string END_CELL {
            get {
                return ResourceManager.GetString("END_CELL", resourceCulture);
            }
        }
        
        public static string END_MAX_T {
            get {
                return ResourceManager.GetString("END_MAX_T", resourceCulture);
            }
        }
        
        public static string END_MAX_V {
            get {
                return ResourceManager.GetString("END_MAX_V", resourceCulture);
            }
        }
        
        public static string END_MIN_T {
            get {
                return ResourceManager.GetString("END_MIN_T", resourceCulture);
            }
        }
        
        public static string END_MIN_V {
            get {
                return ResourceManager.GetString("END_MIN_V", resourceCulture);
            }
        }
        
        public static string END_PACK {
            get {
                return ResourceManager.GetString("END_PACK", resourceCulture);
            }
        }
        
        public static string END_TEMP {
            get {
                return ResourceManager.GetString("END_TEMP", resourceCulture);
            }
        }
        
        public static string END_TERM {
            get {
                return ResourceManager.GetString("END_TERM", resourceCulture);
            }
        }
        
        public static string END_TERM2 {
            get {
                return ResourceManager.GetString("END_TERM2", resourceCulture);
            }
        }
        
        public static string END_UB {
            get {
                return ResourceManager.GetString("END_UB", resourceCulture);
            }
        }
        
        public static string END_UNB {
            get {
                return ResourceManager.GetString("END_UNB", resourceCulture);
            }
        }
        
        public static string ERROR_INPUT_VALUE_SETTING {
            get {
                return ResourceManager.GetString("ERROR_INPUT_VALUE_SETTING", resourceCulture);
            }
        }
        
        public static string ErrorStartCurrEndCurr {
            get {
                return ResourceManager.GetString("ErrorStartCurrEndCurr", resourceCulture);
            }
        }
        
        public static string ExportSeqDataCancel {
            get {
                return ResourceManager.GetString("ExportSeqDataCancel", resourceCulture);
            }
        }
        
        public static string ExportSeqDataFinish {
            get {
                return ResourceManager.GetString("ExportSeqDataFinish", resourceCulture);
            }
        }
        
        public static string ExportSeqDataHeaderMsg {
            get {
                return ResourceManager.GetString("ExportSeqDataHeaderMsg", resourceCulture);
            }
        }
        
        public static string ExportSeqDataMainMsg {
            get {
                return ResourceManager.GetString("ExportSeqDataMainMsg", resourceCulture);
            }
        }
        
        public static string EXTEND {
            get {
                return ResourceManager.GetString("EXTEND", resourceCulture);
            }
        }
        
        public static string ExtendRestTime {
            get {
                return ResourceManager.GetString("ExtendRestTime", resourceCulture);
            }
        }
        
        public static string FALLING {
            get {
                return ResourceManager.GetString("FALLING", resourceCulture);
            }
        }
        
        public static string FALSE {
            get {
                return ResourceManager.GetString("FALSE", resourceCulture);
            }
        }
        
        public static string FileOld {
            get {
                return ResourceManager.GetString("FileOld", resourceCulture);
            }
        }
        
        public static string FIN_CHAIN {
            get {
                return ResourceManager.GetString("FIN_CHAIN", resourceCulture);
            }
        }
        
        public static string FIN_EMPTY {
            get {
                return ResourceManager.GetString("FIN_EMPTY", resourceCulture);
            }
        }
        
        public static string FIN_LIFEJUDGE {
            get {
                return ResourceManager.GetString("FIN_LIFEJUDGE", resourceCulture);
            }
        }
        
        public static string FIN_TOTALTIME {
            get {
                return ResourceManager.GetString("FIN_TOTALTIME", resourceCulture);
            }
        }
        
        public static string FINISHBY_ACOFF {
            get {
                return ResourceManager.GetString("FINISHBY_ACOFF", resourceCulture);
            }
        }
        
        public static string FINISHBY_CAPACITY {
            get {
                return ResourceManager.GetString("FINISHBY_CAPACITY", resourceCulture);
            }
        }
        
        public static string FINISHBY_CCLIMITTIME {
            get {
                return ResourceManager.GetString("FINISHBY_CCLIMITTIME", resourceCulture);
            }
        }
        
        public static string FINISHBY_CDB {
            get {
                return ResourceManager.GetString("FINISHBY_CDB", resourceCulture);
            }
        }
        
        public static string FINISHBY_CELLBURNOUTALM {
            get {
                return ResourceManager.GetString("FINISHBY_CELLBURNOUTALM", resourceCulture);
            }
        }
        
        public static string FINISHBY_CELLCOMMUNICATIONALM {
            get {
                return ResourceManager.GetString("FINISHBY_CELLCOMMUNICATIONALM", resourceCulture);
            }
        }
        
        public static string FINISHBY_CELLTEMP {
            get {
                return ResourceManager.GetString("FINISHBY_CELLTEMP", resourceCulture);
            }
        }
        
        public static string FINISHBY_CELLUNBALVOLT {
            get {
                return ResourceManager.GetString("FINISHBY_CELLUNBALVOLT", resourceCulture);
            }
        }
        
        public static string FINISHBY_CELLUNBALVOLTALM {
            get {
                return ResourceManager.GetString("FINISHBY_CELLUNBALVOLTALM", resourceCulture);
            }
        }
        
        public static string FINISHBY_CHGSTARTMAXVOLT {
            get {
                return ResourceManager.GetString("FINISHBY_CHGSTARTMAXVOLT", resourceCulture);
            }
        }
        
        public static string FINISHBY_CONNECTIONALM {
            get {
                return ResourceManager.GetString("FINISHBY_CONNECTIONALM", resourceCulture);
            }
        }
        
        public static string FINISHBY_CUTVOLT {
            get {
                return ResourceManager.GetString("FINISHBY_CUTVOLT", resourceCulture);
            }
        }
        
        public static string FINISHBY_CVTIME {
            get {
                return ResourceManager.GetString("FINISHBY_CVTIME", resourceCulture);
            }
        }
        
        public static string FINISHBY_DISCAPACITY {
            get {
                return ResourceManager.GetString("FINISHBY_DISCAPACITY", resourceCulture);
            }
        }
        
        public static string FINISHBY_dTdt {
            get {
                return ResourceManager.GetString("FINISHBY_dTdt", resourceCulture);
            }
        }
        
        public static string FINISHBY_DV {
            get {
                return ResourceManager.GetString("FINISHBY_DV", resourceCulture);
            }
        }
        
        public static string FINISHBY_ELECTRICENERGY {
            get {
                return ResourceManager.GetString("FINISHBY_ELECTRICENERGY", resourceCulture);
            }
        }
        
        public static string FINISHBY_EXTINALM {
            get {
                return ResourceManager.GetString("FINISHBY_EXTINALM", resourceCulture);
            }
        }
        
        public static string FINISHBY_EXTINREST {
            get {
                return ResourceManager.GetString("FINISHBY_EXTINREST", resourceCulture);
            }
        }
        
        public static string FINISHBY_HOCP {
            get {
                return ResourceManager.GetString("FINISHBY_HOCP", resourceCulture);
            }
        }
        
        public static string FINISHBY_HOVP {
            get {
                return ResourceManager.GetString("FINISHBY_HOVP", resourceCulture);
            }
        }
        
        public static string FINISHBY_HUVP {
            get {
                return ResourceManager.GetString("FINISHBY_HUVP", resourceCulture);
            }
        }
        
        public static string FINISHBY_INIT {
            get {
                return ResourceManager.GetString("FINISHBY_INIT", resourceCulture);
            }
        }
        
        public static string FINISHBY_ITTIME {
            get {
                return ResourceManager.GetString("FINISHBY_ITTIME", resourceCulture);
            }
        }
        
        public static string FINISHBY_MANUAL {
            get {
                return ResourceManager.GetString("FINISHBY_MANUAL", resourceCulture);
            }
        }
        
        public static string FINISHBY_MAXOFFTIME {
            get {
                return ResourceManager.GetString("FINISHBY_MAXOFFTIME", resourceCulture);
            }
        }
        
        public static string FINISHBY_MAXTEMP {
            get {
                return ResourceManager.GetString("FINISHBY_MAXTEMP", resourceCulture);
            }
        }
        
        public static string FINISHBY_MAXVOLT {
            get {
                return ResourceManager.GetString("FINISHBY_MAXVOLT", resourceCulture);
            }
        }
        
        public static string FINISHBY_OHP {
            get {
                return ResourceManager.GetString("FINISHBY_OHP", resourceCulture);
            }
        }
        
        public static string FINISHBY_OPBOARDALM {
            get {
                return ResourceManager.GetString("FINISHBY_OPBOARDALM", resourceCulture);
            }
        }
        
        public static string FINISHBY_PARALLELCONNECTALM {
            get {
                return ResourceManager.GetString("FINISHBY_PARALLELCONNECTALM", resourceCulture);
            }
        }
        
        public static string FINISHBY_PATTERNEND {
            get {
                return ResourceManager.GetString("FINISHBY_PATTERNEND", resourceCulture);
            }
        }
        
        public static string FINISHBY_PATTERNREPEAT {
            get {
                return ResourceManager.GetString("FINISHBY_PATTERNREPEAT", resourceCulture);
            }
        }
        
        public static string FINISHBY_PATTERNTIME {
            get {
                return ResourceManager.GetString("FINISHBY_PATTERNTIME", resourceCulture);
            }
        }
        
        public static string FINISHBY_PSB {
            get {
                return ResourceManager.GetString("FINISHBY_PSB", resourceCulture);
            }
        }
        
        public static string FINISHBY_SHOCKDETECT {
            get {
                return ResourceManager.GetString("FINISHBY_SHOCKDETECT", resourceCulture);
            }
        }
        
        public static string FINISHBY_SLComm {
            get {
                return ResourceManager.GetString("FINISHBY_SLComm", resourceCulture);
            }
        }
        
        public static string FINISHBY_SOAH {
            get {
                return ResourceManager.GetString("FINISHBY_SOAH", resourceCulture);
            }
        }
        
        public static string FINISHBY_SOCP {
            get {
                return ResourceManager.GetString("FINISHBY_SOCP", resourceCulture);
            }
        }
        
        public static string FINISHBY_SOTP {
            get {
                return ResourceManager.GetString("FINISHBY_SOTP", resourceCulture);
            }
        }
        
        public static string FINISHBY_SOVP {
            get {
                return ResourceManager.GetString("FINISHBY_SOVP", resourceCulture);
            }
        }
        
        public static string FINISHBY_STOP {
            get {
                return ResourceManager.GetString("FINISHBY_STOP", resourceCulture);
            }
        }
        
        public static string FINISHBY_SUVP {
            get {
                return ResourceManager.GetString("FINISHBY_SUVP", resourceCulture);
            }
        }
        
        public static string FINISHBY_TESTING {
            get {
                return ResourceManager.GetString("FINISHBY_TESTING", resourceCulture);
            }
        }
        
        public static string FINISHBY_TESTTIME {
            get {
                return ResourceManager.GetString("FINISHBY_TESTTIME", resourceCulture);
            }
        }
        
        public static string FINISHBY_THEMOCONNECTIONALM {
            get {
                return ResourceManager.GetString("FINISHBY_THEMOCONNECTIONALM", resourceCulture);
            }
        }
        
        public static string Finishedby {
            get {
                return ResourceManager.GetString("Finishedby", resourceCulture);
            }
        }
        
        public static string FINISHRESTBY_RESTTEMP {
            get {
                return ResourceManager.GetString("FINISHRESTBY_RESTTEMP", resourceCulture);
            }
        }
        
        public static string FINISHRESTBY_RESTTIME {
            get {
                return ResourceManager.GetString("FINISHRESTBY_RESTTIME", resourceCulture);
            }
        }
        
        public static string FixTime {
            get {
                return ResourceManager.GetString("FixTime", resourceCulture);
            }
        }
        
        public static string FormatErr {
            get {
                return ResourceManager.GetString("FormatErr", resourceCulture);
            }
        }
        
        public static string FormatIsDifferent {
            get {
                return ResourceManager.GetString("FormatIsDifferent", resourceCulture);
            }
        }
        
        public static string INFO_INPUT_MODELID {
            get {
                return ResourceManager.GetString("INFO_INPUT_MODELID", resourceCulture);
            }
        }
        
        public static string INFO_RESTORE_COMPLETE {
            get {
                return ResourceManager.GetString("INFO_RESTORE_COMPLETE", resourceCulture);
            }
        }
        
        public static string INFO_SAVE_BPCT3 {
            get {
                return ResourceManager.GetString("INFO_SAVE_BPCT3", resourceCulture);
            }
        }
        
        public static string INFO_SAVE_PROFILE {
            get {
                return ResourceManager.GetString("INFO_SAVE_PROFILE", resourceCulture);
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static string InfoUpdateProfileComplete {
            get {
                return ResourceManager.GetString("InfoUpdateProfileComplete", resourceCulture);
            }
        }
        
        public static string IsSetIt {
            get {
                return ResourceManager.GetString("IsSetIt", resourceCulture);
            }
        }
        
        public static string Itfailedinforwardingthefile {
            get {
                return ResourceManager.GetString("Itfailedinforwardingthefile", resourceCulture);
            }
        }
        
        public static string Itfailedinwriting {
            get {
                return ResourceManager.GetString("Itfailedinwriting", resourceCulture);
            }
        }
        
        public static string ItIsPossibleToUpdate {
            get {
                return ResourceManager.GetString("ItIsPossibleToUpdate", resourceCulture);
            }
        }
        
        public static string ItIsReactivating {
            get {
                return ResourceManager.GetString("ItIsReactivating", resourceCulture);
            }
        }
        
        public static string ItIsWritengIt {
            get {
                return ResourceManager.GetString("ItIsWritengIt", resourceCulture);
            }
        }
        
        public static string IV_WIZARD_NOT_DELTA_FIXITED_TIME {
            get {
                return ResourceManager.GetString("IV_WIZARD_NOT_DELTA_FIXITED_TIME", resourceCulture);
            }
        }
        
        public static string JumpMenu {
            get {
                return ResourceManager.GetString("JumpMenu", resourceCulture);
            }
        }
        
        public static string LAST_TIME {
            get {
                return ResourceManager.GetString("LAST_TIME", resourceCulture);
            }
        }
        
        public static string LAST_VOLT {
            get {
                return ResourceManager.GetString("LAST_VOLT", resourceCulture);
            }
        }
        
        public static string LastTime {
            get {
                return ResourceManager.GetString("LastTime", resourceCulture);
            }
        }
        
        public static string LifeText {
            get {
                return ResourceManager.GetString("LifeText", resourceCulture);
            }
        }
        
        public static string LinkMenu {
            get {
                return ResourceManager.GetString("LinkMenu", resourceCulture);
            }
        }
        
        public static string Loop_Count {
            get {
                return ResourceManager.GetString("Loop_Count", resourceCulture);
            }
        }
        
        public static string loopCount {
            get {
                return ResourceManager.GetString("loopCount", resourceCulture);
            }
        }
        
        public static string Mass {
            get {
                return ResourceManager.GetString("Mass", resourceCulture);
            }
        }
        
        public static string MAX_TIME {
            get {
                return ResourceManager.GetString("MAX_TIME", resourceCulture);
            }
        }
        
        public static string MAX_VOLT {
            get {
                return ResourceManager.GetString("MAX_VOLT", resourceCulture);
            }
        }
        
        public static string MeasPointOver {
            get {
                return ResourceManager.GetString("MeasPointOver", resourceCulture);
            }
        }
        
        public static string MEG_CHAMBERCONNECTERROR {
            get {
                return ResourceManager.GetString("MEG_CHAMBERCONNECTERROR", resourceCulture);
            }
        }
        
        public static string MIN_VOLT {
            get {
                return ResourceManager.GetString("MIN_VOLT", resourceCulture);
            }
        }
        
        public static string modeCC {
            get {
                return ResourceManager.GetString("modeCC", resourceCulture);
            }
        }
        
        public static string modeCP {
            get {
                return ResourceManager.GetString("modeCP", resourceCulture);
            }
        }
        
        public static string MyPC {
            get {
                return ResourceManager.GetString("MyPC", resourceCulture);
            }
        }
        
        public static string NO_ERROR {
            get {
                return ResourceManager.GetString("NO_ERROR", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NonSelect {
            get {
                return ResourceManager.GetString("NonSelect", resourceCulture);
            }
        }
        
        public static string NoStep {
            get {
                return ResourceManager.GetString("NoStep", resourceCulture);
            }
        }
        
        public static string NotSet {
            get {
                return ResourceManager.GetString("NotSet", resourceCulture);
            }
        }
        
        public static string OP_NOT_USE {
            get {
                return ResourceManager.GetString("OP_NOT_USE", resourceCulture);
            }
        }
        
        public static string OP_USE_NUM {
            get {
                return ResourceManager.GetString("OP_USE_NUM", resourceCulture);
            }
        }
        
        public static string OP_USE_NUM_S {
            get {
                return ResourceManager.GetString("OP_USE_NUM_S", resourceCulture);
            }
        }
        
        public static string OpenProfile {
            get {
                return ResourceManager.GetString("OpenProfile", resourceCulture);
            }
        }
        
        public static string PAUSE_SYNCCHAMBER {
            get {
                return ResourceManager.GetString("PAUSE_SYNCCHAMBER", resourceCulture);
            }
        }
        
        public static string Point {
            get {
                return ResourceManager.GetString("Point", resourceCulture);
            }
        }
        
        public static string POW_P {
            get {
                return ResourceManager.GetString("POW_P", resourceCulture);
            }
        }
        
        public static string POW_W {
            get {
                return ResourceManager.GetString("POW_W", resourceCulture);
            }
        }
        
        public static string PowerCapacity {
            get {
                return ResourceManager.GetString("PowerCapacity", resourceCulture);
            }
        }
        
        public static string PROF_COMMENT {
            get {
                return ResourceManager.GetString("PROF_COMMENT", resourceCulture);
            }
        }
        
        public static string PROF_MEMO {
            get {
                return ResourceManager.GetString("PROF_MEMO", resourceCulture);
            }
        }
        
        public static string PROF_NAME {
            get {
                return ResourceManager.GetString("PROF_NAME", resourceCulture);
            }
        }
        
        public static string PROF_OPERATOR {
            get {
                return ResourceManager.GetString("PROF_OPERATOR", resourceCulture);
            }
        }
        
        public static string PROF_STEP {
            get {
                return ResourceManager.GetString("PROF_STEP", resourceCulture);
            }
        }
        
        public static string PROF_TIME {
            get {
                return ResourceManager.GetString("PROF_TIME", resourceCulture);
            }
        }
        
        public static string PROF_TYPE {
            get {
                return ResourceManager.GetString("PROF_TYPE", resourceCulture);
            }
        }
        
        public static string PROF_VALUE {
            get {
                return ResourceManager.GetString("PROF_VALUE", resourceCulture);
            }
        }
        
        public static string PROFILE_TYPE {
            get {
                return ResourceManager.GetString("PROFILE_TYPE", resourceCulture);
            }
        }
        
        public static string ProfNo {
            get {
                return ResourceManager.GetString("ProfNo", resourceCulture);
            }
        }
        
        public static string ProfTotalTime {
            get {
                return ResourceManager.GetString("ProfTotalTime", resourceCulture);
            }
        }
        
        public static string Propaty {
            get {
                return ResourceManager.GetString("Propaty", resourceCulture);
            }
        }
        
        public static string QuesDeleteProfile {
            get {
                return ResourceManager.GetString("QuesDeleteProfile", resourceCulture);
            }
        }
        
        public static string QuesUpdateProfile {
            get {
                return ResourceManager.GetString("QuesUpdateProfile", resourceCulture);
            }
        }
        
        public static string REPEATCOUNT {
            get {
                return ResourceManager.GetString("REPEATCOUNT", resourceCulture);
            }
        }
        
        public static string RepeatNo {
            get {
                return ResourceManager.GetString("RepeatNo", resourceCulture);
            }
        }
        
        public static string REST {
            get {
                return ResourceManager.GetString("REST", resourceCulture);
            }
        }
        
        public static string RestTemperature {
            get {
                return ResourceManager.GetString("RestTemperature", resourceCulture);
            }
        }
        
        public static string RISING {
            get {
                return ResourceManager.GetString("RISING", resourceCulture);
            }
        }
        
        public static string SearchingSL01PFX {
            get {
                return ResourceManager.GetString("SearchingSL01PFX", resourceCulture);
            }
        }
        
        public static string SearchSL01PFX {
            get {
                return ResourceManager.GetString("SearchSL01PFX", resourceCulture);
            }
        }
        
        public static string SearchSL01PFXCancel {
            get {
                return ResourceManager.GetString("SearchSL01PFXCancel", resourceCulture);
            }
        }
        
        public static string SearchSL01PFXFinish {
            get {
                return ResourceManager.GetString("SearchSL01PFXFinish", resourceCulture);
            }
        }
        
        public static string SearchSL01PFXTimeout {
            get {
                return ResourceManager.GetString("SearchSL01PFXTimeout", resourceCulture);
            }
        }
        
        public static string Sending {
            get {
                return ResourceManager.GetString("Sending", resourceCulture);
            }
        }
        
        public static string SEQ_ADD_CURR {
            get {
                return ResourceManager.GetString("SEQ_ADD_CURR", resourceCulture);
            }
        }
        
        public static string SEQ_ADD_POW {
            get {
                return ResourceManager.GetString("SEQ_ADD_POW", resourceCulture);
            }
        }
        
        public static string SEQ_CHARGE_CHAMBER {
            get {
                return ResourceManager.GetString("SEQ_CHARGE_CHAMBER", resourceCulture);
            }
        }
        
        public static string SEQ_DISCHG_CHAMBER {
            get {
                return ResourceManager.GetString("SEQ_DISCHG_CHAMBER", resourceCulture);
            }
        }
        
        public static string SEQ_END {
            get {
                return ResourceManager.GetString("SEQ_END", resourceCulture);
            }
        }
        
        public static string SEQ_MAX_TEMP {
            get {
                return ResourceManager.GetString("SEQ_MAX_TEMP", resourceCulture);
            }
        }
        
        public static string SEQ_MAX_VOLT {
            get {
                return ResourceManager.GetString("SEQ_MAX_VOLT", resourceCulture);
            }
        }
        
        public static string SEQ_MIN_TEMP {
            get {
                return ResourceManager.GetString("SEQ_MIN_TEMP", resourceCulture);
            }
        }
        
        public static string SEQ_MIN_VOLT {
            get {
                return ResourceManager.GetString("SEQ_MIN_VOLT", resourceCulture);
            }
        }
        
        public static string SEQ_NAME {
            get {
                return ResourceManager.GetString("SEQ_NAME", resourceCulture);
            }
        }
        
        public static string SEQ_REPEAT {
            get {
                return ResourceManager.GetString("SEQ_REPEAT", resourceCulture);
            }
        }
        
        public static string SEQ_TIME {
            get {
                return ResourceManager.GetString("SEQ_TIME", resourceCulture);
            }
        }
        
        public static string SeqNo {
            get {
                return ResourceManager.GetString("SeqNo", resourceCulture);
            }
        }
        
        public static string SetRangeError {
            get {
                return ResourceManager.GetString("SetRangeError", resourceCulture);
            }
        }
        
        public static string SETTING_RANGE {
            get {
                return ResourceManager.GetString("SETTING_RANGE", resourceCulture);
            }
        }
        
        public static string SHORTEN {
            get {
                return ResourceManager.GetString("SHORTEN", resourceCulture);
            }
        }
        
        public static string SOAH {
            get {
                return ResourceManager.GetString("SOAH", resourceCulture);
            }
        }
        
        public static string SocBaseEnable {
            get {
                return ResourceManager.GetString("SocBaseEnable", resourceCulture);
            }
        }
        
        public static string SOCP {
            get {
                return ResourceManager.GetString("SOCP", resourceCulture);
            }
        }
        
        public static string SOTP {
            get {
                return ResourceManager.GetString("SOTP", resourceCulture);
            }
        }
        
        public static string SOVP {
            get {
                return ResourceManager.GetString("SOVP", resourceCulture);
            }
        }
        
        public static string ST_TERM {
            get {
                return ResourceManager.GetString("ST_TERM", resourceCulture);
            }
        }
        
        public static string STEP_TRIGGER {
            get {
                return ResourceManager.GetString("STEP_TRIGGER", resourceCulture);
            }
        }
        
        public static string STEPC {
            get {
                return ResourceManager.GetString("STEPC", resourceCulture);
            }
        }
        
        public static string STEPD {
            get {
                return ResourceManager.GetString("STEPD", resourceCulture);
            }
        }
        
        public static string StopReservation {
            get {
                return ResourceManager.GetString("StopReservation", resourceCulture);
            }
        }
        
        public static string STRING_MAXLEN {
            get {
                return ResourceManager.GetString("STRING_MAXLEN", resourceCulture);
            }
        }
        
        public static string SUVP {
            get {
                return ResourceManager.GetString("SUVP", resourceCulture);
            }
        }
        
        public static string TemporaryStop {
            get {
                return ResourceManager.GetString("TemporaryStop", resourceCulture);
            }
        }
        
        public static string TemporaryStopReserv {
            get {
                return ResourceManager.GetString("TemporaryStopReserv", resourceCulture);
            }
        }
        
        public static string TESTING {
            get {
                return ResourceManager.GetString("TESTING", resourceCulture);
            }
        }
        
        public static string TheFileIsBroken {
            get {
                return ResourceManager.GetString("TheFileIsBroken", resourceCulture);
            }
        }
        
        public static string TIME_MIN {
            get {
                return ResourceManager.GetString("TIME_MIN", resourceCulture);
            }
        }
        
        public static string TIME_SEC {
            get {
                return ResourceManager.GetString("TIME_SEC", resourceCulture);
            }
        }
        
        public static string TitleProfileAddSeq {
            get {
                return ResourceManager.GetString("TitleProfileAddSeq", resourceCulture);
            }
        }
        
        public static string TitleProfileEdit {
            get {
                return ResourceManager.GetString("TitleProfileEdit", resourceCulture);
            }
        }
        
        public static string toolCVFill {
            get {
                return ResourceManager.GetString("toolCVFill", resourceCulture);
            }
        }
        
        public static string toolTipAdd {
            get {
                return ResourceManager.GetString("toolTipAdd", resourceCulture);
            }
        }
        
        public static string toolTipDelete {
            get {
                return ResourceManager.GetString("toolTipDelete", resourceCulture);
            }
        }
        
        public static string toolTipDown {
            get {
                return ResourceManager.GetString("toolTipDown", resourceCulture);
            }
        }
        
        public static string toolTipMoveBack {
            get {
                return ResourceManager.GetString("toolTipMoveBack", resourceCulture);
            }
        }
        
        public static string toolTipMoveFirst {
            get {
                return ResourceManager.GetString("toolTipMoveFirst", resourceCulture);
            }
        }
        
        public static string toolTipMoveLast {
            get {
                return ResourceManager.GetString("toolTipMoveLast", resourceCulture);
            }
        }
        
        public static string toolTipMoveNext {
            get {
                return ResourceManager.GetString("toolTipMoveNext", resourceCulture);
            }
        }
        
        public static string toolTipPatternPasteExcel {
            get {
                return ResourceManager.GetString("toolTipPatternPasteExcel", resourceCulture);
            }
        }
        
        public static string toolTipPatternStepAdd {
            get {
                return ResourceManager.GetString("toolTipPatternStepAdd", resourceCulture);
            }
        }
        
        public static string toolTipPatternStepDel {
            get {
                return ResourceManager.GetString("toolTipPatternStepDel", resourceCulture);
            }
        }
        
        public static string toolTipProfAdd {
            get {
                return ResourceManager.GetString("toolTipProfAdd", resourceCulture);
            }
        }
        
        public static string toolTipProfDel {
            get {
                return ResourceManager.GetString("toolTipProfDel", resourceCulture);
            }
        }
        
        public static string toolTipProfEdit {
            get {
                return ResourceManager.GetString("toolTipProfEdit", resourceCulture);
            }
        }
        
        public static string toolTipRefresh {
            get {
                return ResourceManager.GetString("toolTipRefresh", resourceCulture);
            }
        }
        
        public static string toolTipSeqAdd {
            get {
                return ResourceManager.GetString("toolTipSeqAdd", resourceCulture);
            }
        }
        
        public static string toolTipSeqDel {
            get {
                return ResourceManager.GetString("toolTipSeqDel", resourceCulture);
            }
        }
        
        public static string toolTipUp {
            get {
                return ResourceManager.GetString("toolTipUp", resourceCulture);
            }
        }
        
        public static string toolTipZoomIn {
            get {
                return ResourceManager.GetString("toolTipZoomIn", resourceCulture);
            }
        }
        
        public static string toolTipZoomOut {
            get {
                return ResourceManager.GetString("toolTipZoomOut", resourceCulture);
            }
        }
        
        public static string TRUE {
            get {
                return ResourceManager.GetString("TRUE", resourceCulture);
            }
        }
        
        public static string TurnOn {
            get {
                return ResourceManager.GetString("TurnOn", resourceCulture);
            }
        }
        
        public static string typeCcChg {
            get {
                return ResourceManager.GetString("typeCcChg", resourceCulture);
            }
        }
        
        public static string typeCccvChg {
            get {
                return ResourceManager.GetString("typeCccvChg", resourceCulture);
            }
        }
        
        public static string typeCccvDis {
            get {
                return ResourceManager.GetString("typeCccvDis", resourceCulture);
            }
        }
        
        public static string typeCcDis {
            get {
                return ResourceManager.GetString("typeCcDis", resourceCulture);
            }
        }
        
        public static string typeCpcvDis {
            get {
                return ResourceManager.GetString("typeCpcvDis", resourceCulture);
            }
        }
        
        public static string typeCpDis {
            get {
                return ResourceManager.GetString("typeCpDis", resourceCulture);
            }
        }
        
        public static string typeCvChar {
            get {
                return ResourceManager.GetString("typeCvChar", resourceCulture);
            }
        }
        
        public static string typePattern {
            get {
                return ResourceManager.GetString("typePattern", resourceCulture);
            }
        }
        
        public static string typePause {
            get {
                return ResourceManager.GetString("typePause", resourceCulture);
            }
        }
        
        public static string ValivaleRestTime {
            get {
                return ResourceManager.GetString("ValivaleRestTime", resourceCulture);
            }
        }
        
        public static string VISA_LIBRARY_NOT_FOUND {
            get {
                return ResourceManager.GetString("VISA_LIBRARY_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string VISA_RESOURCE_NOT_FOUND {
            get {
                return ResourceManager.GetString("VISA_RESOURCE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string VISACOMP {
            get {
                return ResourceManager.GetString("VISACOMP", resourceCulture);
            }
        }
        
        public static string VISAINST {
            get {
                return ResourceManager.GetString("VISAINST", resourceCulture);
            }
        }
        
        public static string VOLT_V {
            get {
                return ResourceManager.GetString("VOLT_V", resourceCulture);
            }
        }
        
        public static string VOLTAGE_RANGE {
            get {
                return ResourceManager.GetString("VOLTAGE_RANGE", resourceCulture);
            }
        }
        
        public static string Volume {
            get {
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }
        
        public static string WARN_BACKUP_MDB {
            get {
                return ResourceManager.GetString("WARN_BACKUP_MDB", resourceCulture);
            }
        }
        
        public static string WARN_CHAMBER_MAX_NUM {
            get {
                return ResourceManager.GetString("WARN_CHAMBER_MAX_NUM", resourceCulture);
            }
        }
        
        public static string WARN_CHG_CAPACITY_OVER {
            get {
                return ResourceManager.GetString("WARN_CHG_CAPACITY_OVER", resourceCulture);
            }
        }
        
        public static string WARN_DCHG_CAPACITY_OVER {
            get {
                return ResourceManager.GetString("WARN_DCHG_CAPACITY_OVER", resourceCulture);
            }
        }
        
        public static string WARN_ERR_EXISTS {
            get {
                return ResourceManager.GetString("WARN_ERR_EXISTS", resourceCulture);
            }
        }
        
        public static string WARN_MDB_NOTEXIST {
            get {
                return ResourceManager.GetString("WARN_MDB_NOTEXIST", resourceCulture);
            }
        }
        
        public static string WARN_NO_PROFILENAME {
            get {
                return ResourceManager.GetString("WARN_NO_PROFILENAME", resourceCulture);
            }
        }
        
        public static string WARN_NOMATCH {
            get {
                return ResourceManager.GetString("WARN_NOMATCH", resourceCulture);
            }
        }
        
        public static string WARN_PAT_STEP_MAX_NUM {
            get {
                return ResourceManager.GetString("WARN_PAT_STEP_MAX_NUM", resourceCulture);
            }
        }
        
        public static string WARN_PROF_MAX_NUM {
            get {
                return ResourceManager.GetString("WARN_PROF_MAX_NUM", resourceCulture);
            }
        }
        
        public static string WARN_RESTORE_MDB {
            get {
                return ResourceManager.GetString("WARN_RESTORE_MDB", resourceCulture);
            }
        }
        
        public static string WARN_SAVE_PROFILE {
            get {
                return ResourceManager.GetString("WARN_SAVE_PROFILE", resourceCulture);
            }
        }
        
        public static string WARN_SEQ_MAX_NUM {
            get {
                return ResourceManager.GetString("WARN_SEQ_MAX_NUM", resourceCulture);
            }
        }
        
        public static string WARN_SEQNAME {
            get {
                return ResourceManager.GetString("WARN_SEQNAME", resourceCulture);
            }
        }
        
        public static string WARN_WRITE_PROTECT {
            get {
                return ResourceManager.GetString("WARN_WRITE_PROTECT", resourceCulture);
            }
        }
        
        public static string WarnClearTestCondition {
            get {
                return ResourceManager.GetString("WarnClearTestCondition", resourceCulture);
            }
        }
        
        public static string WarnCloseApplication {
            get {
                return ResourceManager.GetString("WarnCloseApplication", resourceCulture);
            }
        }
        
        public static string WarnLicense {
            get {
                return ResourceManager.GetString("WarnLicense", resourceCulture);
            }
        }
        
        public static string WarnModelIdNotFoundError {
            get {
                return ResourceManager.GetString("WarnModelIdNotFoundError", resourceCulture);
            }
        }
        
        public static string WarnNoProfile {
            get {
                return ResourceManager.GetString("WarnNoProfile", resourceCulture);
            }
        }
        
        public static string WarnNoSetProfile {
            get {
                return ResourceManager.GetString("WarnNoSetProfile", resourceCulture);
            }
        }
        
        public static string WarnProfileName {
            get {
                return ResourceManager.GetString("WarnProfileName", resourceCulture);
            }
        }
        
        public static string WarnProfileOverWrite {
            get {
                return ResourceManager.GetString("WarnProfileOverWrite", resourceCulture);
            }
        }
        
        public static string WarnProjectFileReadError {
            get {
                return ResourceManager.GetString("WarnProjectFileReadError", resourceCulture);
            }
        }
        
        public static string WarnSL01SlotErr {
            get {
                return ResourceManager.GetString("WarnSL01SlotErr", resourceCulture);
            }
        }
        
        public static string WarnZeroTime {
            get {
                return ResourceManager.GetString("WarnZeroTime", resourceCulture);
            }
        }
        
        public static string WritingWasCompleted {
            get {
                return ResourceManager.GetString("WritingWasCompleted", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
