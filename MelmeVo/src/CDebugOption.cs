/*
 * Holds three debug switches as static flags. Load sets each flag true only if a marker file with
 * the matching name exists in the current working directory; until Load runs, all three stay
 * false.
 */
namespace MelmeVo
{
	using System.IO;

	#region デバッグ項目状態管理クラス

	public class CDebugOption {
		public static bool EnableMonWdtToPFX;	// Pfx チャンネルから BPC へのモニタリングワッチドッグ有効状態
		public static bool EnableMonWdtToSL01;	// SL01 から BPC へのモニタリングワッチドッグ有効状態
		public static bool EnableChSpy;			// チャンネルスパイ有効状態

		public static void Load() {
			EnableMonWdtToPFX = File.Exists("EnableMonWdtPFX");
			EnableMonWdtToSL01 = File.Exists("EnableMonWdtSL01");
			EnableChSpy = File.Exists("EnableChSpy");
		}
	}
	#endregion
}
