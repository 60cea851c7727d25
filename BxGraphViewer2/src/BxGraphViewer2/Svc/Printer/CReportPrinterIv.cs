/*
 * Iv report printer that uses the profile printer's tables unchanged.
 */
namespace BxGraphViewer2.Svc.Printer {
	/// <summary>
	/// Iv試験用の帳票印刷用のクラス
	/// </summary>
	public class CReportPrinterIv : CReportPrinterProfile {
		public CReportPrinterIv() {
		}
	}
}
