/*
 * Reuses CReportPrinterLife unchanged, adding no members or overrides of its own.
 */
namespace BxGraphViewer2.Svc.Printer {
    public class CReportPrinterRatio : CReportPrinterLife {
    }
}
