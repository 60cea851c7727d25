namespace BxGraphViewer2.DrawingEngine {
	/// <summary>
	///   指定された言語に依存する文字列などを検索するための、厳密に型指定されたリソース クラスです。
	/// </summary>
	// このクラスは StronglyTypedResourceBuilder というクラスが ResGen
	// または Visual Studio のようなツールを使用して自動生成されました。
	// メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
	// ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class DrawingEngine {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal DrawingEngine() {
		}
		
		/// <summary>
		///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BxGraphViewer2.DrawingEngine.DrawingEngine", typeof(DrawingEngine).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの CurrentUICulture
		///   プロパティをオーバーライドします。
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
		///   Y軸無し(なし) に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string AXIS_Y_NONE_CAPTION {
			get {
				return ResourceManager.GetString("AXIS_Y_NONE_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   電流 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string IV_AXIS_X_CURR_CAPTION {
			get {
				return ResourceManager.GetString("IV_AXIS_X_CURR_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [A] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string IV_AXIS_X_CURR_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("IV_AXIS_X_CURR_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   電圧差分 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string IV_AXIS_Y_DELTA_VOLT_CAPTION {
			get {
				return ResourceManager.GetString("IV_AXIS_Y_DELTA_VOLT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [V] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string IV_AXIS_Y_DELTA_VOLT_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("IV_AXIS_Y_DELTA_VOLT_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   抵抗 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string IV_AXIS_Y_RESISTANCE_CAPTION {
			get {
				return ResourceManager.GetString("IV_AXIS_Y_RESISTANCE_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [mΩ] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string IV_AXIS_Y_RESISTANCE_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("IV_AXIS_Y_RESISTANCE_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   サイクル番号 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_X_CYCLE_NO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_X_CYCLE_NO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [回] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_X_CYCLE_NO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_X_CYCLE_NO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   容量 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_AH_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_AH_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   容量比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_AH_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_AH_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_AH_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_AH_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [AH] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_AH_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_AH_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   CELL温度 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_TEMP_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_TEMP_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   CELL温度比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_TEMP_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_TEMP_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_TEMP_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_TEMP_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [℃] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_TEMP_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_TEMP_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   設定CELL電圧 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_UB_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_UB_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   設定CELL電圧比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_UB_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_UB_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_UB_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_UB_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [V] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_UB_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_UB_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   CELL電圧 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_VOLT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_VOLT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   CELL電圧比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_VOLT_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_VOLT_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_VOLT_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_VOLT_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [V] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CELL_VOLT_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CELL_VOLT_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   終止電流 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CURR_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CURR_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   終止電流比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CURR_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CURR_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CURR_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CURR_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [A] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_CURR_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_CURR_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   終止SOC に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_SOC_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_SOC_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   終止SOC比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_SOC_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_SOC_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_SOC_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_SOC_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_SOC_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_SOC_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   終止温度 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_TEMP_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_TEMP_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   終止温度比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_TEMP_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_TEMP_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_TEMP_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_TEMP_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [℃] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_TEMP_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_TEMP_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   終止電圧 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_VOLT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_VOLT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   終止電圧比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_VOLT_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_VOLT_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_VOLT_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_VOLT_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [V] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_END_VOLT_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_END_VOLT_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   時間 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_TIME_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_TIME_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   時間比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_TIME_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_TIME_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_TIME_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_TIME_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [min] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_TIME_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_TIME_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   電力量 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_WH_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_WH_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   電力量比 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_WH_RATIO_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_WH_RATIO_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_WH_RATIO_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_WH_RATIO_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [WH] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string LIFE_AXIS_Y_WH_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("LIFE_AXIS_Y_WH_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   容量 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_X_AH_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_X_AH_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [AH] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_X_AH_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_X_AH_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   時間 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_X_TIME_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_X_TIME_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [min] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_X_TIME_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_X_TIME_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   電力量 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_X_WH_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_X_WH_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [WH] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_X_WH_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_X_WH_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   容量 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_AH_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_AH_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [AH] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_AH_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_AH_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   CELL温度 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_CELL_TEMP_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_CELL_TEMP_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [℃] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_CELL_TEMP_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_CELL_TEMP_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   CELL電圧 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_CELL_VOLT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_CELL_VOLT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [V] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_CELL_VOLT_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_CELL_VOLT_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   チャンバー温度 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_CHAMBER_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_CHAMBER_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [℃] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_CHAMBER_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_CHAMBER_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   電流 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_CURR_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_CURR_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [A] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_CURR_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_CURR_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   N/A に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_POWER_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_POWER_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   N/A に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_POWER_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_POWER_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   SOC BMS に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_SOC_BMS_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_SOC_BMS_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_SOC_BMS_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_SOC_BMS_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   SOC実測 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_SOC_MEAS_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_SOC_MEAS_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [%] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_SOC_MEAS_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_SOC_MEAS_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   温度 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_TEMP_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_TEMP_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [℃] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_TEMP_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_TEMP_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   電圧 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_VOLT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_VOLT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [V] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_VOLT_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_VOLT_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   電力量 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_WH_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_WH_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   [WH] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string PROFILE_AXIS_Y_WH_UNIT_CAPTION {
			get {
				return ResourceManager.GetString("PROFILE_AXIS_Y_WH_UNIT_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   グラフ描画データがありません に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string STR_CANVAS_NO_DATA {
			get {
				return ResourceManager.GetString("STR_CANVAS_NO_DATA", resourceCulture);
			}
		}
		
		/// <summary>
		///   コメントの編集 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string STR_MENU_COMMENT_EDIT {
			get {
				return ResourceManager.GetString("STR_MENU_COMMENT_EDIT", resourceCulture);
			}
		}
		
		/// <summary>
		///   フォントサイズの変更 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string STR_MENU_COMMENT_FONT_SIZE {
			get {
				return ResourceManager.GetString("STR_MENU_COMMENT_FONT_SIZE", resourceCulture);
			}
		}
		
		/// <summary>
		///   コメントの削除 に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string STR_MENU_COMMENT_REMOVE {
			get {
				return ResourceManager.GetString("STR_MENU_COMMENT_REMOVE", resourceCulture);
			}
		}
		
		/// <summary>
		///   {0}：\n{1},\n[{2}] に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string STR_MOUSE_PICK_AXIS {
			get {
				return ResourceManager.GetString("STR_MOUSE_PICK_AXIS", resourceCulture);
			}
		}
		
		/// <summary>
		///   ファイル名：{0} に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string STR_MOUSE_PICK_FILENAME {
			get {
				return ResourceManager.GetString("STR_MOUSE_PICK_FILENAME", resourceCulture);
			}
		}
		
		/// <summary>
		///   名前：{0} に類似しているローカライズされた文字列を検索します。
		/// </summary>
		internal static string STR_MOUSE_PICK_NAME {
			get {
				return ResourceManager.GetString("STR_MOUSE_PICK_NAME", resourceCulture);
			}
		}
	}
}
