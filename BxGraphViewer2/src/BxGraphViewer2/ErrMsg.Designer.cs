namespace BxGraphViewer2 {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrMsg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrMsg() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BxGraphViewer2.ErrMsg", typeof(ErrMsg).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべて使用して、このクラスのリソース
        ///   ルックアップを上書きします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Enter digit formula(1-digit) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ENTER_DIGIT {
            get {
                return ResourceManager.GetString("ENTER_DIGIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The file does not exist. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_NOT_EXIST {
            get {
                return ResourceManager.GetString("FILE_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The file name is blank. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILENAME_BLANK {
            get {
                return ResourceManager.GetString("FILENAME_BLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Specified file is not BPC-L3 file. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILENAME_NOT_BPCL3 {
            get {
                return ResourceManager.GetString("FILENAME_NOT_BPCL3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Try the process again after correcting the value given as &quot;step&quot; of the graph according to THB-1-4-0．
        ///法律シート. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IV_WIZARD_CAPACITY_STEP {
            get {
                return ResourceManager.GetString("IV_WIZARD_CAPACITY_STEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Since the time of the crushing base is not calculated by RSMII, the amplitude is not displayed. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IV_WIZARD_NOT_DELTA_FIXITED_TIME {
            get {
                return ResourceManager.GetString("IV_WIZARD_NOT_DELTA_FIXITED_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Because there is no data for voltage and current, the amplitude is not displayed. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IV_WIZARD_NOT_IV {
            get {
                return ResourceManager.GetString("IV_WIZARD_NOT_IV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Memory capacity missing に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MEMORY_CAPACITY_MISSING {
            get {
                return ResourceManager.GetString("MEMORY_CAPACITY_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A file name is necessary. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NAME_BLANK {
            get {
                return ResourceManager.GetString("NAME_BLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start point No..2 should be smaller than End point No..2. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NOT_2_POINT_LESS_THAN {
            get {
                return ResourceManager.GetString("NOT_2_POINT_LESS_THAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Exceeded the digit limit. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OVER_DIGIT {
            get {
                return ResourceManager.GetString("OVER_DIGIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Profile by the specified channel is not found..
        ///Continue? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROFILE_OPEN_WARNING {
            get {
                return ResourceManager.GetString("PROFILE_OPEN_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Volume and mass is not specified. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VOLUME_MASS_BLANK {
            get {
                return ResourceManager.GetString("VOLUME_MASS_BLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Volume and mass values are incorrect. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VOLUME_MASS_ENTER_DIGIT {
            get {
                return ResourceManager.GetString("VOLUME_MASS_ENTER_DIGIT", resourceCulture);
            }
        }
    }
}
