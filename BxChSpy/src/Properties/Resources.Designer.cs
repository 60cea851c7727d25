namespace BxChSpy.Properties {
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
		internal class Resources {
			
			private static global::System.Resources.ResourceManager resourceMan;
			
			private static global::System.Globalization.CultureInfo resourceCulture;
			
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			internal Resources() {
			}
			
			/// <summary>
			///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			internal static global::System.Resources.ResourceManager ResourceManager {
				get {
					if (object.ReferenceEquals(resourceMan, null)) {
						global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BxChSpy.Properties.Resources", typeof(Resources).Assembly);
						resourceMan = temp;
					}
					return resourceMan;
				}
			}
			
			/// <summary>
			///   このリソース クラスを使用してすべての resource データに対して、現在のスレッドの
			///   CurrentUICulture プロパティをオーバーライドします。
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
			
			internal static System.Drawing.Bitmap Database {
				get {
					object obj = ResourceManager.GetObject("Database", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap DbSave {
				get {
					object obj = ResourceManager.GetObject("DbSave", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap Mark {
				get {
					object obj = ResourceManager.GetObject("Mark", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap New {
				get {
					object obj = ResourceManager.GetObject("New", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap Open16 {
				get {
					object obj = ResourceManager.GetObject("Open16", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap OptionOpen {
				get {
					object obj = ResourceManager.GetObject("OptionOpen", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap Refresh {
				get {
					object obj = ResourceManager.GetObject("Refresh", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap Save16 {
				get {
					object obj = ResourceManager.GetObject("Save16", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap SearchIcon {
				get {
					object obj = ResourceManager.GetObject("SearchIcon", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap sequence_grid {
				get {
					object obj = ResourceManager.GetObject("sequence_grid", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap StartSetting {
				get {
					object obj = ResourceManager.GetObject("StartSetting", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap TestStop {
				get {
					object obj = ResourceManager.GetObject("TestStop", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
		}
}
