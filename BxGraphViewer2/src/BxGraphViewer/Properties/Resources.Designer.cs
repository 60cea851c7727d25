namespace BxGraphViewer.Properties {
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
						global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BxGraphViewer.Properties.Resources", typeof(Resources).Assembly);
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
			
			internal static System.Drawing.Bitmap _1312938996_arrow_circle_double {
				get {
					object obj = ResourceManager.GetObject("_1312938996_arrow_circle_double", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap AhAxis {
				get {
					object obj = ResourceManager.GetObject("AhAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap CellTAxis {
				get {
					object obj = ResourceManager.GetObject("CellTAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap CellVAxis {
				get {
					object obj = ResourceManager.GetObject("CellVAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap Charge {
				get {
					object obj = ResourceManager.GetObject("Charge", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap chart_line_edit {
				get {
					object obj = ResourceManager.GetObject("chart_line_edit", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap CurrAxis {
				get {
					object obj = ResourceManager.GetObject("CurrAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap DisCharge {
				get {
					object obj = ResourceManager.GetObject("DisCharge", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap Dorvatix {
				get {
					object obj = ResourceManager.GetObject("Dorvatix", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap DownBlue {
				get {
					object obj = ResourceManager.GetObject("DownBlue", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap eraser {
				get {
					object obj = ResourceManager.GetObject("eraser", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap MoveBack {
				get {
					object obj = ResourceManager.GetObject("MoveBack", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap MoveFirst {
				get {
					object obj = ResourceManager.GetObject("MoveFirst", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap MoveLast {
				get {
					object obj = ResourceManager.GetObject("MoveLast", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap MoveNext {
				get {
					object obj = ResourceManager.GetObject("MoveNext", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap NoneAxis {
				get {
					object obj = ResourceManager.GetObject("NoneAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap Open16 {
				get {
					object obj = ResourceManager.GetObject("Open16", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap PowAxis {
				get {
					object obj = ResourceManager.GetObject("PowAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap PowAxis1 {
				get {
					object obj = ResourceManager.GetObject("PowAxis1", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap PowAxis2 {
				get {
					object obj = ResourceManager.GetObject("PowAxis2", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap PowAxis3 {
				get {
					object obj = ResourceManager.GetObject("PowAxis3", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap Print {
				get {
					object obj = ResourceManager.GetObject("Print", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap PrintPreview {
				get {
					object obj = ResourceManager.GetObject("PrintPreview", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap SOCAxis {
				get {
					object obj = ResourceManager.GetObject("SOCAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap TempAxis {
				get {
					object obj = ResourceManager.GetObject("TempAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap UpBlue {
				get {
					object obj = ResourceManager.GetObject("UpBlue", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap VoltAxis {
				get {
					object obj = ResourceManager.GetObject("VoltAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap WhAxis {
				get {
					object obj = ResourceManager.GetObject("WhAxis", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap ZoomIn {
				get {
					object obj = ResourceManager.GetObject("ZoomIn", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static System.Drawing.Bitmap ZoomOut {
				get {
					object obj = ResourceManager.GetObject("ZoomOut", resourceCulture);
					return ((System.Drawing.Bitmap)(obj));
				}
			}
		}
}
