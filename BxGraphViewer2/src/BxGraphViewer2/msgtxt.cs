/*
 * Exposes each string stored in the BxGraphViewer2.msgtxt embedded resources as a static read-only
 * property, so callers write msgtxt.ST_DATE instead of passing key strings around. Every property
 * getter goes through the ResourceManager property, which builds one ResourceManager for this
 * assembly on first use and caches it in a static field. The getter then calls GetString, using
 * its own name as the key and the culture held in resourceCulture. The Culture setter changes that
 * shared culture for all later lookups; while it is null, lookups follow the calling thread's
 * CurrentUICulture. No call order is required, since the manager is built on first use.
 */
namespace BxGraphViewer2 {
    /// <summary>
    ///   リソースの文字列を型指定してルックアップするためなどのメソッドを備えた、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    // クラスを再生成するには、帰属関係を削除してから、ResGen
    // または Visual Studio のような別のツールを使います。
    // ResGen の添付オプションは -str です。
    // ビルドし直すとき、C# ファイル名を変更してこのファイルだけを再生成した場合は、prjx ファイルも手で編集して、
    // リソース ファイルの名前変更を取り込む必要があります。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class msgtxt {
        
        /// <summary>
        /// Holds the one ResourceManager, which is built on first access and stays null until then.
        /// Every string property reads it through the ResourceManager property rather than
        /// directly, so the creation step runs before any lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetString call. It starts null, and a null culture makes
        /// ResourceManager resolve against the calling thread's CurrentUICulture at each call, so
        /// two threads with different UI cultures can get different text from the same property.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Instances carry no state, because every member is static; the attribute only silences
        /// the code-analysis warning about this constructor never being called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal msgtxt() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // This null check defers creation. The first read of any string property pays for
                // building the manager, and every later read reuses the same cached object.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the manifest name of the compiled msgtxt resources
                    // in this assembly, and satellite assemblies for other cultures are found by
                    // the same name. If no resource set can be found even for the neutral culture,
                    // GetString throws MissingManifestResourceException instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BxGraphViewer2.msgtxt", typeof(msgtxt).Assembly);
                    // The manager is built in a local first and then stored, so the field is only
                    // ever assigned a fully constructed manager.
                    resourceMan = temp;
                }
                // Callers may also use the returned manager directly with any key, bypassing the
                // typed properties; a misspelled key then returns null at run time instead of
                // failing to compile.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース ルックアップに対す
        ///   る現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns null until something assigns a culture, which means lookups are
                // following the thread's CurrentUICulture.
                return resourceCulture;
            }
            // Setting a culture pins every later lookup to it. For example, assigning en-US makes
            // ST_DATE return the en-US entry, falling back to en and then to the neutral resources
            // if that key is absent. Assigning null restores thread-based lookup, and because the
            // field is static the change affects all threads at once.
            set {
                // Any CultureInfo is accepted, including one with no satellite resources, in which
                // case lookups fall back to the neutral resources.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every string property from here on follows one pattern: its key is its own name spelled
        /// exactly, so BTN_ADD_COMMENT asks the manager for "BTN_ADD_COMMENT". The compiler cannot
        /// check that the key exists in the resx file, so a missing or renamed entry shows up only
        /// when the getter runs.
        /// </summary>
        internal static string BTN_ADD_COMMENT {
            get {
                // Passing resourceCulture, not the thread's culture, is what lets the Culture
                // setter take effect; when the field is null, the manager itself substitutes
                // CurrentUICulture. If the key is absent from every culture, including the neutral
                // resources, GetString returns null instead of throwing.
                return ResourceManager.GetString("BTN_ADD_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The string is fetched again on every read rather than stored, so reading
        /// BTN_CURSOR_CLEAR after Culture changes yields the new culture's text. Code that copied
        /// the old value keeps it until it reads the property again.
        /// </summary>
        internal static string BTN_CURSOR_CLEAR {
            get {
                return ResourceManager.GetString("BTN_CURSOR_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is used as written, BTN_DELL_COMMENT. ResourceManager matches keys
        /// case-sensitively unless its IgnoreCase flag is set, and this class never sets it, so the
        /// resx entry must match character for character.
        /// </summary>
        internal static string BTN_DELL_COMMENT {
            get {
                return ResourceManager.GetString("BTN_DELL_COMMENT", resourceCulture);
            }
        }
        
        internal static string BTN_DOWN {
            get {
                return ResourceManager.GetString("BTN_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        /// BTN_NEXT_PROFILE and BTN_PREV_PROFILE are separate entries. A culture's resources may
        /// supply both, one or neither, and each missing one falls back to the parent or neutral
        /// culture on its own.
        /// </summary>
        internal static string BTN_NEXT_PROFILE {
            get {
                return ResourceManager.GetString("BTN_NEXT_PROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// BTN_OVERLAP and BTN_OVERLAP_CLEAR are looked up by whole key, not by prefix, so sharing
        /// a stem gives them no shared value; editing one entry leaves the other unchanged.
        /// </summary>
        internal static string BTN_OVERLAP {
            get {
                return ResourceManager.GetString("BTN_OVERLAP", resourceCulture);
            }
        }
        
        internal static string BTN_OVERLAP_CLEAR {
            get {
                return ResourceManager.GetString("BTN_OVERLAP_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_PREV_PROFILE {
            get {
                return ResourceManager.GetString("BTN_PREV_PROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Repeated reads are cheap after the first, because the manager caches each culture's
        /// resource set once it is loaded; a getter like BTN_UP then costs a table lookup rather
        /// than another resource load.
        /// </summary>
        internal static string BTN_UP {
            get {
                return ResourceManager.GetString("BTN_UP", resourceCulture);
            }
        }
        
        /// <summary>
        /// Properties appear in alphabetical order of key with case ignored, which is why
        /// BTN_XZOOM_IN and BTN_XZOOM_OUT sit between BTN_UP and BTN_YAXIS.
        /// </summary>
        internal static string BTN_XZOOM_IN {
            get {
                return ResourceManager.GetString("BTN_XZOOM_IN", resourceCulture);
            }
        }
        
        internal static string BTN_XZOOM_OUT {
            get {
                return ResourceManager.GetString("BTN_XZOOM_OUT", resourceCulture);
            }
        }
        
        internal static string BTN_YAXIS {
            get {
                return ResourceManager.GetString("BTN_YAXIS", resourceCulture);
            }
        }
        
        internal static string BTN_ZOOM_IN {
            get {
                return ResourceManager.GetString("BTN_ZOOM_IN", resourceCulture);
            }
        }
        
        internal static string BTN_ZOOM_OUT {
            get {
                return ResourceManager.GetString("BTN_ZOOM_OUT", resourceCulture);
            }
        }
        
        /// <summary>
        /// CANT_OPEN_THE_FILE is returned as stored; this class does not format it or combine it
        /// with any other value, so any message built around it is assembled by the caller.
        /// </summary>
        internal static string CANT_OPEN_THE_FILE {
            get {
                return ResourceManager.GetString("CANT_OPEN_THE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CD_ keys are three independent lookups like all the others; the prefix groups them
        /// by name and position only, not by any code here.
        /// </summary>
        internal static string CD_ITEM {
            get {
                return ResourceManager.GetString("CD_ITEM", resourceCulture);
            }
        }
        
        internal static string CD_SETTING {
            get {
                return ResourceManager.GetString("CD_SETTING", resourceCulture);
            }
        }
        
        internal static string CD_STEP {
            get {
                return ResourceManager.GetString("CD_STEP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CMB_ entries follow the same case-ignoring order, so CMB_Capacity_Ah comes before
        /// CMB_CellTemperature, and CMB_Charge comes before CMB_Current. The mixed case is part of
        /// each key and must be kept in the resx.
        /// </summary>
        internal static string CMB_Capacity_Ah {
            get {
                return ResourceManager.GetString("CMB_Capacity_Ah", resourceCulture);
            }
        }
        
        internal static string CMB_Capacity_Wh {
            get {
                return ResourceManager.GetString("CMB_Capacity_Wh", resourceCulture);
            }
        }
        
        internal static string CMB_CellTemperature {
            get {
                return ResourceManager.GetString("CMB_CellTemperature", resourceCulture);
            }
        }
        
        internal static string CMB_CellVoltage {
            get {
                return ResourceManager.GetString("CMB_CellVoltage", resourceCulture);
            }
        }
        
        internal static string CMB_ChamberTemperature {
            get {
                return ResourceManager.GetString("CMB_ChamberTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        /// CMB_Charge and CMB_DisCharge are distinct keys. Because matching is case-sensitive, an
        /// entry spelled CMB_Discharge would not satisfy the CMB_DisCharge getter, which would then
        /// return null.
        /// </summary>
        internal static string CMB_Charge {
            get {
                return ResourceManager.GetString("CMB_Charge", resourceCulture);
            }
        }
        
        internal static string CMB_Current {
            get {
                return ResourceManager.GetString("CMB_Current", resourceCulture);
            }
        }
        
        internal static string CMB_DisCharge {
            get {
                return ResourceManager.GetString("CMB_DisCharge", resourceCulture);
            }
        }
        
        /// <summary>
        /// CMB_None is fetched the same way as every other entry; this class gives it no special
        /// meaning and returns whatever the active culture supplies.
        /// </summary>
        internal static string CMB_None {
            get {
                return ResourceManager.GetString("CMB_None", resourceCulture);
            }
        }
        
        internal static string CMB_Power {
            get {
                return ResourceManager.GetString("CMB_Power", resourceCulture);
            }
        }
        
        internal static string CMB_SOC_BMS {
            get {
                return ResourceManager.GetString("CMB_SOC_BMS", resourceCulture);
            }
        }
        
        internal static string CMB_SOC_Measure {
            get {
                return ResourceManager.GetString("CMB_SOC_Measure", resourceCulture);
            }
        }
        
        internal static string CMB_Temperature {
            get {
                return ResourceManager.GetString("CMB_Temperature", resourceCulture);
            }
        }
        
        internal static string CMB_Voltage {
            get {
                return ResourceManager.GetString("CMB_Voltage", resourceCulture);
            }
        }
        
        /// <summary>
        /// CURRENT is sorted among the others purely by spelling, so it follows the CMB_ group,
        /// just as TIME lands near the end.
        /// </summary>
        internal static string CURRENT {
            get {
                return ResourceManager.GetString("CURRENT", resourceCulture);
            }
        }

        /// <summary>
        /// Excel_File sorts before EXE_CHARGE only because the ordering ignores case: compared in
        /// lowercase, "exc" comes before "exe".
        /// </summary>
        internal static string Excel_File {
            get {
                return ResourceManager.GetString("Excel_File", resourceCulture);
            }
        }

        /// <summary>
        /// Four EXE_ keys follow. EXE_CHARGE and EXE_CHARGE_REST are separate lookups, and the
        /// shorter key is never used as a fallback for the longer one.
        /// </summary>
        internal static string EXE_CHARGE {
            get {
                return ResourceManager.GetString("EXE_CHARGE", resourceCulture);
            }
        }
        
        internal static string EXE_CHARGE_REST {
            get {
                return ResourceManager.GetString("EXE_CHARGE_REST", resourceCulture);
            }
        }
        
        internal static string EXE_DISCHG {
            get {
                return ResourceManager.GetString("EXE_DISCHG", resourceCulture);
            }
        }
        
        internal static string EXE_DISCHG_REST {
            get {
                return ResourceManager.GetString("EXE_DISCHG_REST", resourceCulture);
            }
        }

        /// <summary>
        /// File_Image comes before the FS_ group for the same reason as Excel_File: in lowercase,
        /// "fi" sorts before "fs".
        /// </summary>
        internal static string File_Image {
            get {
                return ResourceManager.GetString("File_Image", resourceCulture);
            }
        }

        /// <summary>
        /// Each FS_ getter, like every getter here, can throw MissingManifestResourceException on
        /// first use if the neutral resources named in the ResourceManager property are not
        /// embedded in the assembly. This class does not catch that exception.
        /// </summary>
        internal static string FS_BATTERY {
            get {
                return ResourceManager.GetString("FS_BATTERY", resourceCulture);
            }
        }
        
        internal static string FS_BROWSE {
            get {
                return ResourceManager.GetString("FS_BROWSE", resourceCulture);
            }
        }
        
        internal static string FS_CAMB_COND {
            get {
                return ResourceManager.GetString("FS_CAMB_COND", resourceCulture);
            }
        }
        
        internal static string FS_CAMB_NAME {
            get {
                return ResourceManager.GetString("FS_CAMB_NAME", resourceCulture);
            }
        }
        
        internal static string FS_CYCLE {
            get {
                return ResourceManager.GetString("FS_CYCLE", resourceCulture);
            }
        }
        
        internal static string FS_PROJECT {
            get {
                return ResourceManager.GetString("FS_PROJECT", resourceCulture);
            }
        }
        
        internal static string FS_START {
            get {
                return ResourceManager.GetString("FS_START", resourceCulture);
            }
        }
        
        internal static string FS_STATUS {
            get {
                return ResourceManager.GetString("FS_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The HC_ entries resolve like the rest. With Culture set to ja-JP, HC_CAPA_AH tries the
        /// ja-JP satellite, then ja, then the neutral resources, and returns the first value found.
        /// </summary>
        internal static string HC_CAPA_AH {
            get {
                return ResourceManager.GetString("HC_CAPA_AH", resourceCulture);
            }
        }
        
        internal static string HC_CAPA_WH {
            get {
                return ResourceManager.GetString("HC_CAPA_WH", resourceCulture);
            }
        }
        
        internal static string HC_CHAMBER_TEMP {
            get {
                return ResourceManager.GetString("HC_CHAMBER_TEMP", resourceCulture);
            }
        }
        
        internal static string HC_CURR {
            get {
                return ResourceManager.GetString("HC_CURR", resourceCulture);
            }
        }
        
        internal static string HC_ELAPSEDTIME {
            get {
                return ResourceManager.GetString("HC_ELAPSEDTIME", resourceCulture);
            }
        }
        
        internal static string HC_MAX_TEMP {
            get {
                return ResourceManager.GetString("HC_MAX_TEMP", resourceCulture);
            }
        }
        
        internal static string HC_MAX_VOLT {
            get {
                return ResourceManager.GetString("HC_MAX_VOLT", resourceCulture);
            }
        }
        
        internal static string HC_MIN_TEMP {
            get {
                return ResourceManager.GetString("HC_MIN_TEMP", resourceCulture);
            }
        }
        
        internal static string HC_MIN_VOLT {
            get {
                return ResourceManager.GetString("HC_MIN_VOLT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key HC_OPETATION is used exactly as written, so callers and the resx must both use
        /// this spelling.
        /// </summary>
        internal static string HC_OPETATION {
            get {
                return ResourceManager.GetString("HC_OPETATION", resourceCulture);
            }
        }
        
        internal static string HC_STATUS {
            get {
                return ResourceManager.GetString("HC_STATUS", resourceCulture);
            }
        }
        
        internal static string HC_TEMP {
            get {
                return ResourceManager.GetString("HC_TEMP", resourceCulture);
            }
        }
        
        internal static string HC_VOLT {
            get {
                return ResourceManager.GetString("HC_VOLT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LI_ group is the longest run of related keys. Adding one needs only a new resx entry
        /// and regeneration, because no getter depends on another.
        /// </summary>
        internal static string LI_Capacity {
            get {
                return ResourceManager.GetString("LI_Capacity", resourceCulture);
            }
        }
        
        internal static string LI_CellCutTemperature {
            get {
                return ResourceManager.GetString("LI_CellCutTemperature", resourceCulture);
            }
        }
        
        internal static string LI_CellCutVoltage {
            get {
                return ResourceManager.GetString("LI_CellCutVoltage", resourceCulture);
            }
        }
        
        internal static string LI_CellUnbalance {
            get {
                return ResourceManager.GetString("LI_CellUnbalance", resourceCulture);
            }
        }
        
        internal static string LI_ChgMaxPower {
            get {
                return ResourceManager.GetString("LI_ChgMaxPower", resourceCulture);
            }
        }
        
        internal static string LI_ConstantCurrent {
            get {
                return ResourceManager.GetString("LI_ConstantCurrent", resourceCulture);
            }
        }
        
        internal static string LI_ConstantVoltage {
            get {
                return ResourceManager.GetString("LI_ConstantVoltage", resourceCulture);
            }
        }
        
        internal static string LI_CutCurrent {
            get {
                return ResourceManager.GetString("LI_CutCurrent", resourceCulture);
            }
        }
        
        internal static string LI_CutTemperature {
            get {
                return ResourceManager.GetString("LI_CutTemperature", resourceCulture);
            }
        }
        
        internal static string LI_CutVoltage {
            get {
                return ResourceManager.GetString("LI_CutVoltage", resourceCulture);
            }
        }
        
        internal static string LI_CycleNo {
            get {
                return ResourceManager.GetString("LI_CycleNo", resourceCulture);
            }
        }
        
        internal static string LI_DisMaxPower {
            get {
                return ResourceManager.GetString("LI_DisMaxPower", resourceCulture);
            }
        }
        
        /// <summary>
        /// LI_ElapsedTime and HC_ELAPSEDTIME are separate keys with separate values. They differ in
        /// prefix and case, so neither can stand in for the other.
        /// </summary>
        internal static string LI_ElapsedTime {
            get {
                return ResourceManager.GetString("LI_ElapsedTime", resourceCulture);
            }
        }
        
        internal static string LI_EndSOC {
            get {
                return ResourceManager.GetString("LI_EndSOC", resourceCulture);
            }
        }
        
        internal static string LI_MaxTemperature {
            get {
                return ResourceManager.GetString("LI_MaxTemperature", resourceCulture);
            }
        }
        
        internal static string LI_MaxVoltage {
            get {
                return ResourceManager.GetString("LI_MaxVoltage", resourceCulture);
            }
        }
        
        internal static string LI_MinVoltage {
            get {
                return ResourceManager.GetString("LI_MinVoltage", resourceCulture);
            }
        }
        
        internal static string LI_OpenCurrent {
            get {
                return ResourceManager.GetString("LI_OpenCurrent", resourceCulture);
            }
        }
        
        internal static string LI_OpenTemperature {
            get {
                return ResourceManager.GetString("LI_OpenTemperature", resourceCulture);
            }
        }
        
        internal static string LI_OpenVoltage {
            get {
                return ResourceManager.GetString("LI_OpenVoltage", resourceCulture);
            }
        }
        
        internal static string LI_Power {
            get {
                return ResourceManager.GetString("LI_Power", resourceCulture);
            }
        }
        
        internal static string LI_StartingCurrent {
            get {
                return ResourceManager.GetString("LI_StartingCurrent", resourceCulture);
            }
        }
        
        internal static string LI_StartingTemperature {
            get {
                return ResourceManager.GetString("LI_StartingTemperature", resourceCulture);
            }
        }
        
        internal static string LI_StartingVoltage {
            get {
                return ResourceManager.GetString("LI_StartingVoltage", resourceCulture);
            }
        }
        
        internal static string LI_StartSOC {
            get {
                return ResourceManager.GetString("LI_StartSOC", resourceCulture);
            }
        }
        
        /// <summary>
        /// NOT_EXISTS_FILE, like CANT_OPEN_THE_FILE, is returned unformatted; the getter only
        /// chooses the culture and the key.
        /// </summary>
        internal static string NOT_EXISTS_FILE {
            get {
                return ResourceManager.GetString("NOT_EXISTS_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Output_of_Excel_of_text_data and Save_of_graph_image are placed among the upper-case
        /// keys by the case-ignoring order. That puts them between NOT_EXISTS_FILE and the ST_
        /// group, with OVERLAP_INFO_MSG between them because "out" precedes "ove".
        /// </summary>
        internal static string Output_of_Excel_of_text_data {
            get {
                return ResourceManager.GetString("Output_of_Excel_of_text_data", resourceCulture);
            }
        }
        
        internal static string OVERLAP_INFO_MSG {
            get {
                return ResourceManager.GetString("OVERLAP_INFO_MSG", resourceCulture);
            }
        }
        
        internal static string Save_of_graph_image {
            get {
                return ResourceManager.GetString("Save_of_graph_image", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ST_ group starts here and runs through ST_YES, ahead of the STR_ group.
        /// </summary>
        internal static string ST_AD_MOVING_AVERAGE {
            get {
                return ResourceManager.GetString("ST_AD_MOVING_AVERAGE", resourceCulture);
            }
        }
        
        internal static string ST_AFTER_CHARGE {
            get {
                return ResourceManager.GetString("ST_AFTER_CHARGE", resourceCulture);
            }
        }
        
        internal static string ST_AFTER_CHARGE_REST {
            get {
                return ResourceManager.GetString("ST_AFTER_CHARGE_REST", resourceCulture);
            }
        }
        
        internal static string ST_AFTER_DISCHARGE {
            get {
                return ResourceManager.GetString("ST_AFTER_DISCHARGE", resourceCulture);
            }
        }
        
        internal static string ST_AFTER_DISCHARGE_REST {
            get {
                return ResourceManager.GetString("ST_AFTER_DISCHARGE_REST", resourceCulture);
            }
        }
        
        internal static string ST_AUTO_RANGE {
            get {
                return ResourceManager.GetString("ST_AUTO_RANGE", resourceCulture);
            }
        }
        
        internal static string ST_BATTERY_TYPE {
            get {
                return ResourceManager.GetString("ST_BATTERY_TYPE", resourceCulture);
            }
        }
        
        internal static string ST_CAPACITY {
            get {
                return ResourceManager.GetString("ST_CAPACITY", resourceCulture);
            }
        }
        
        internal static string ST_CAPACITY_RATIO {
            get {
                return ResourceManager.GetString("ST_CAPACITY_RATIO", resourceCulture);
            }
        }
        
        internal static string ST_CHAMBER_POWER_OFF {
            get {
                return ResourceManager.GetString("ST_CHAMBER_POWER_OFF", resourceCulture);
            }
        }
        
        internal static string ST_CHAMBER_SYNC {
            get {
                return ResourceManager.GetString("ST_CHAMBER_SYNC", resourceCulture);
            }
        }
        
        internal static string ST_CHARGE_VOLTAGE {
            get {
                return ResourceManager.GetString("ST_CHARGE_VOLTAGE", resourceCulture);
            }
        }
        
        internal static string ST_COMMENT {
            get {
                return ResourceManager.GetString("ST_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        /// ST_CONDITION_FILENALE is the key as spelled; a resx entry spelled any other way would
        /// leave this getter returning null.
        /// </summary>
        internal static string ST_CONDITION_FILENALE {
            get {
                return ResourceManager.GetString("ST_CONDITION_FILENALE", resourceCulture);
            }
        }
        
        internal static string ST_CURRENT_AUTO_FINE {
            get {
                return ResourceManager.GetString("ST_CURRENT_AUTO_FINE", resourceCulture);
            }
        }
        
        internal static string ST_DATE {
            get {
                return ResourceManager.GetString("ST_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter, ST_DUT_CONFIRM_COMBINE shares resourceCulture with all the others.
        /// One Culture assignment switches the whole set at once, and there is no per-property
        /// culture.
        /// </summary>
        internal static string ST_DUT_CONFIRM_COMBINE {
            get {
                return ResourceManager.GetString("ST_DUT_CONFIRM_COMBINE", resourceCulture);
            }
        }
        
        internal static string ST_DUT_PROTECTION {
            get {
                return ResourceManager.GetString("ST_DUT_PROTECTION", resourceCulture);
            }
        }
        
        internal static string ST_END_TIME {
            get {
                return ResourceManager.GetString("ST_END_TIME", resourceCulture);
            }
        }
        
        internal static string ST_FILE_NAME {
            get {
                return ResourceManager.GetString("ST_FILE_NAME", resourceCulture);
            }
        }
        
        internal static string ST_FREQ {
            get {
                return ResourceManager.GetString("ST_FREQ", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does no null handling of its own; whatever GetString yields, including null,
        /// is returned directly.
        /// </summary>
        internal static string ST_HEADERNULL {
            get {
                return ResourceManager.GetString("ST_HEADERNULL", resourceCulture);
            }
        }
        
        internal static string ST_IMPED_ALARM {
            get {
                return ResourceManager.GetString("ST_IMPED_ALARM", resourceCulture);
            }
        }
        
        internal static string ST_IMPEDANCE {
            get {
                return ResourceManager.GetString("ST_IMPEDANCE", resourceCulture);
            }
        }
        
        internal static string ST_JUDGE_TEMP {
            get {
                return ResourceManager.GetString("ST_JUDGE_TEMP", resourceCulture);
            }
        }
        
        internal static string ST_JUDGMENT_COUNT {
            get {
                return ResourceManager.GetString("ST_JUDGMENT_COUNT", resourceCulture);
            }
        }
        
        internal static string ST_LIFE_JUDGMENT {
            get {
                return ResourceManager.GetString("ST_LIFE_JUDGMENT", resourceCulture);
            }
        }
        
        /// <summary>
        /// ST_LIFE_JUDGMENT and ST_LIFE_JUDGMENT_EN are two keys resolved through the same culture.
        /// The suffix on the second is only part of its name, and this class does not switch
        /// cultures for it.
        /// </summary>
        internal static string ST_LIFE_JUDGMENT_EN {
            get {
                return ResourceManager.GetString("ST_LIFE_JUDGMENT_EN", resourceCulture);
            }
        }
        
        internal static string ST_LOW_LEVEL {
            get {
                return ResourceManager.GetString("ST_LOW_LEVEL", resourceCulture);
            }
        }
        
        internal static string ST_MAIN_DRAW {
            get {
                return ResourceManager.GetString("ST_MAIN_DRAW", resourceCulture);
            }
        }
        
        internal static string ST_MAIN_FILE_READ {
            get {
                return ResourceManager.GetString("ST_MAIN_FILE_READ", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ST_MAIN_ keys are four independent strings. Reading them in any order gives the same
        /// results, because no getter changes shared state.
        /// </summary>
        internal static string ST_MAIN_START_DRAW_COUNT {
            get {
                return ResourceManager.GetString("ST_MAIN_START_DRAW_COUNT", resourceCulture);
            }
        }
        
        internal static string ST_MAIN_WAIT {
            get {
                return ResourceManager.GetString("ST_MAIN_WAIT", resourceCulture);
            }
        }
        
        internal static string ST_MASS {
            get {
                return ResourceManager.GetString("ST_MASS", resourceCulture);
            }
        }
        
        internal static string ST_MEAS_COND {
            get {
                return ResourceManager.GetString("ST_MEAS_COND", resourceCulture);
            }
        }
        
        internal static string ST_MEAS_TIMING {
            get {
                return ResourceManager.GetString("ST_MEAS_TIMING", resourceCulture);
            }
        }
        
        internal static string ST_MODE {
            get {
                return ResourceManager.GetString("ST_MODE", resourceCulture);
            }
        }
        
        internal static string ST_MODULE_SETTING {
            get {
                return ResourceManager.GetString("ST_MODULE_SETTING", resourceCulture);
            }
        }
        
        internal static string ST_NO {
            get {
                return ResourceManager.GetString("ST_NO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four ST_NOMINAL_ keys run in case-ignoring order; ST_NOMINAL_CAPA_AH precedes
        /// ST_NOMINAL_CAPA_WH because "a" comes before "w".
        /// </summary>
        internal static string ST_NOMINAL_CAPA_AH {
            get {
                return ResourceManager.GetString("ST_NOMINAL_CAPA_AH", resourceCulture);
            }
        }
        
        internal static string ST_NOMINAL_CAPA_WH {
            get {
                return ResourceManager.GetString("ST_NOMINAL_CAPA_WH", resourceCulture);
            }
        }
        
        internal static string ST_NOMINAL_VALUE {
            get {
                return ResourceManager.GetString("ST_NOMINAL_VALUE", resourceCulture);
            }
        }
        
        internal static string ST_NOMINAL_VOLT {
            get {
                return ResourceManager.GetString("ST_NOMINAL_VOLT", resourceCulture);
            }
        }
        
        internal static string ST_NOTE {
            get {
                return ResourceManager.GetString("ST_NOTE", resourceCulture);
            }
        }
        
        internal static string ST_OPERATOR {
            get {
                return ResourceManager.GetString("ST_OPERATOR", resourceCulture);
            }
        }
        
        internal static string ST_PRE_DISCHARGE_TEMP {
            get {
                return ResourceManager.GetString("ST_PRE_DISCHARGE_TEMP", resourceCulture);
            }
        }
        
        internal static string ST_PROFILE {
            get {
                return ResourceManager.GetString("ST_PROFILE", resourceCulture);
            }
        }
        
        internal static string ST_PROFILE_TYPE {
            get {
                return ResourceManager.GetString("ST_PROFILE_TYPE", resourceCulture);
            }
        }
        
        internal static string ST_PROJECTNAME {
            get {
                return ResourceManager.GetString("ST_PROJECTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString can be called from several threads on the same manager, so these getters may
        /// be read off the UI thread as well as on it.
        /// </summary>
        internal static string ST_RANGE {
            get {
                return ResourceManager.GetString("ST_RANGE", resourceCulture);
            }
        }
        
        internal static string ST_REPEAT {
            get {
                return ResourceManager.GetString("ST_REPEAT", resourceCulture);
            }
        }
        
        internal static string ST_SEQ_NAME {
            get {
                return ResourceManager.GetString("ST_SEQ_NAME", resourceCulture);
            }
        }
        
        internal static string ST_START_TIME {
            get {
                return ResourceManager.GetString("ST_START_TIME", resourceCulture);
            }
        }
        
        internal static string ST_STATE {
            get {
                return ResourceManager.GetString("ST_STATE", resourceCulture);
            }
        }
        
        internal static string ST_TEST_END_TEMP {
            get {
                return ResourceManager.GetString("ST_TEST_END_TEMP", resourceCulture);
            }
        }
        
        internal static string ST_TYPE {
            get {
                return ResourceManager.GetString("ST_TYPE", resourceCulture);
            }
        }
        
        internal static string ST_UPP_LEVEL {
            get {
                return ResourceManager.GetString("ST_UPP_LEVEL", resourceCulture);
            }
        }
        
        internal static string ST_VOLTAGE {
            get {
                return ResourceManager.GetString("ST_VOLTAGE", resourceCulture);
            }
        }
        
        internal static string ST_VOLUME {
            get {
                return ResourceManager.GetString("ST_VOLUME", resourceCulture);
            }
        }
        
        internal static string ST_WAIT_TIME {
            get {
                return ResourceManager.GetString("ST_WAIT_TIME", resourceCulture);
            }
        }
        
        internal static string ST_XAXIS {
            get {
                return ResourceManager.GetString("ST_XAXIS", resourceCulture);
            }
        }
        
        /// <summary>
        /// ST_YAXIS1 through ST_YAXIS4 are four separate entries, and the trailing digit is part of
        /// each key. The class offers no indexed access, so code choosing among them by number must
        /// map the number to a property itself.
        /// </summary>
        internal static string ST_YAXIS1 {
            get {
                return ResourceManager.GetString("ST_YAXIS1", resourceCulture);
            }
        }
        
        internal static string ST_YAXIS2 {
            get {
                return ResourceManager.GetString("ST_YAXIS2", resourceCulture);
            }
        }
        
        internal static string ST_YAXIS3 {
            get {
                return ResourceManager.GetString("ST_YAXIS3", resourceCulture);
            }
        }
        
        internal static string ST_YAXIS4 {
            get {
                return ResourceManager.GetString("ST_YAXIS4", resourceCulture);
            }
        }
        
        internal static string ST_YES {
            get {
                return ResourceManager.GetString("ST_YES", resourceCulture);
            }
        }
        
        /// <summary>
        /// The STR_ group follows the ST_ group; STR_OFF_PERIOD and STR_OFF_POINT precede the
        /// STR_ON_ pair because "off" sorts before "on".
        /// </summary>
        internal static string STR_OFF_PERIOD {
            get {
                return ResourceManager.GetString("STR_OFF_PERIOD", resourceCulture);
            }
        }
        
        internal static string STR_OFF_POINT {
            get {
                return ResourceManager.GetString("STR_OFF_POINT", resourceCulture);
            }
        }
        
        internal static string STR_ON_PERIOD {
            get {
                return ResourceManager.GetString("STR_ON_PERIOD", resourceCulture);
            }
        }
        
        internal static string STR_ON_POINT {
            get {
                return ResourceManager.GetString("STR_ON_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_PRG_ADD_ONE_OVERLAP sorts before STR_PRG_ADD_OVERLAP because "one" precedes "ove";
        /// despite the shared stem, the two keys are unrelated lookups.
        /// </summary>
        internal static string STR_PRG_ADD_ONE_OVERLAP {
            get {
                return ResourceManager.GetString("STR_PRG_ADD_ONE_OVERLAP", resourceCulture);
            }
        }
        
        internal static string STR_PRG_ADD_OVERLAP {
            get {
                return ResourceManager.GetString("STR_PRG_ADD_OVERLAP", resourceCulture);
            }
        }
        
        internal static string STR_PRG_CHANGE_CURRENT_PROFILE {
            get {
                return ResourceManager.GetString("STR_PRG_CHANGE_CURRENT_PROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_PRG_OPEN_0, STR_PRG_OPEN_1 and STR_PRG_OPEN_2 are three independent keys. The
        /// numeric suffix is not used for indexing here, so each must exist in the resx under its
        /// full name.
        /// </summary>
        internal static string STR_PRG_OPEN_0 {
            get {
                return ResourceManager.GetString("STR_PRG_OPEN_0", resourceCulture);
            }
        }
        
        internal static string STR_PRG_OPEN_1 {
            get {
                return ResourceManager.GetString("STR_PRG_OPEN_1", resourceCulture);
            }
        }
        
        internal static string STR_PRG_OPEN_2 {
            get {
                return ResourceManager.GetString("STR_PRG_OPEN_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The STR_PRINT_ getters resolve through resourceCulture like the rest. If Culture is left
        /// null, text fetched on a thread whose CurrentUICulture differs from the UI thread's can
        /// come back in another language.
        /// </summary>
        internal static string STR_PRINT_CONDITION {
            get {
                return ResourceManager.GetString("STR_PRINT_CONDITION", resourceCulture);
            }
        }
        
        internal static string STR_PRINT_GENERAL {
            get {
                return ResourceManager.GetString("STR_PRINT_GENERAL", resourceCulture);
            }
        }
        
        internal static string STR_PRINT_INDEX_ITEM {
            get {
                return ResourceManager.GetString("STR_PRINT_INDEX_ITEM", resourceCulture);
            }
        }
        
        internal static string STR_PRINT_INDEX_VALUE {
            get {
                return ResourceManager.GetString("STR_PRINT_INDEX_VALUE", resourceCulture);
            }
        }
        
        internal static string STR_PRINT_RESULT {
            get {
                return ResourceManager.GetString("STR_PRINT_RESULT", resourceCulture);
            }
        }
        
        internal static string STR_REFERENCE {
            get {
                return ResourceManager.GetString("STR_REFERENCE", resourceCulture);
            }
        }
        
        /// <summary>
        /// STR_UPDATE_COUNT_DOWN is fetched afresh on each read, so code that reads it repeatedly
        /// sees a Culture change on the next read without any reload step.
        /// </summary>
        internal static string STR_UPDATE_COUNT_DOWN {
            get {
                return ResourceManager.GetString("STR_UPDATE_COUNT_DOWN", resourceCulture);
            }
        }
        
        internal static string TIME {
            get {
                return ResourceManager.GetString("TIME", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TSB_ keys repeat the pattern. TSB_CAPA_CURR and TSB_CAPA_POW differ only after the
        /// shared stem, and "curr" sorts before "pow".
        /// </summary>
        internal static string TSB_CAPA_CURR {
            get {
                return ResourceManager.GetString("TSB_CAPA_CURR", resourceCulture);
            }
        }
        
        internal static string TSB_CAPA_POW {
            get {
                return ResourceManager.GetString("TSB_CAPA_POW", resourceCulture);
            }
        }
        
        internal static string TSB_CELL_TEMP {
            get {
                return ResourceManager.GetString("TSB_CELL_TEMP", resourceCulture);
            }
        }
        
        internal static string TSB_CELL_VOLT {
            get {
                return ResourceManager.GetString("TSB_CELL_VOLT", resourceCulture);
            }
        }
        
        internal static string TSB_CURRENT {
            get {
                return ResourceManager.GetString("TSB_CURRENT", resourceCulture);
            }
        }
        
        internal static string TSB_SOC_BMS {
            get {
                return ResourceManager.GetString("TSB_SOC_BMS", resourceCulture);
            }
        }
        
        internal static string TSB_SOC_MEAS {
            get {
                return ResourceManager.GetString("TSB_SOC_MEAS", resourceCulture);
            }
        }
        
        internal static string TSB_TEMPERATURE {
            get {
                return ResourceManager.GetString("TSB_TEMPERATURE", resourceCulture);
            }
        }
        
        internal static string TSB_VOLTAGE {
            get {
                return ResourceManager.GetString("TSB_VOLTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TYPE_ keys close the class. TYPE_CC_CHG and TYPE_CC_DISCH precede TYPE_CCCV_CHG
        /// because the underscore after CC sorts ahead of a third C.
        /// </summary>
        internal static string TYPE_CC_CHG {
            get {
                return ResourceManager.GetString("TYPE_CC_CHG", resourceCulture);
            }
        }
        
        internal static string TYPE_CC_DISCH {
            get {
                return ResourceManager.GetString("TYPE_CC_DISCH", resourceCulture);
            }
        }
        
        /// <summary>
        /// TYPE_CCCV_CHG is looked up independently of TYPE_CC_CHG; the overlapping stem has no
        /// effect on which value is returned.
        /// </summary>
        internal static string TYPE_CCCV_CHG {
            get {
                return ResourceManager.GetString("TYPE_CCCV_CHG", resourceCulture);
            }
        }
        
        internal static string TYPE_CP_DISCH {
            get {
                return ResourceManager.GetString("TYPE_CP_DISCH", resourceCulture);
            }
        }
        
        /// <summary>
        /// TYPE_PATTERN is the last key in the order, so a new key that sorts after it would be
        /// placed below this getter on regeneration.
        /// </summary>
        internal static string TYPE_PATTERN {
            get {
                return ResourceManager.GetString("TYPE_PATTERN", resourceCulture);
            }
        }
    }
}
