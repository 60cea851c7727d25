// Stand-in for Microsoft.Office.Interop.Excel (the COM interop of the Excel program), which no
// package serves here: only the members that the old viewer's Excel export calls. Excel is a host
// program that is not rebuilt: as on a machine without Excel, creating the Application fails with
// the COM error "class not registered", and the caller shows its own message for that.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public enum XlSaveConflictResolution { xlUserResolution = 1 }

    public class Application
    {
        // REGDB_E_CLASSNOTREG: the Excel program is not installed.
        public Application()
        {
            throw new COMException("Microsoft Excel is not installed on this machine.", unchecked((int)0x80040154));
        }

        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add()
        {
            return new Workbook();
        }

        public void Close()
        {
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();

        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode,
            object conflictResolution, object addToMru, object textCodepage, object textVisualLayout,
            object local)
        {
        }

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class Sheets
    {
        private readonly Worksheet first = new Worksheet();

        // Sheets are numbered from 1.
        public object this[object index]
        {
            get { return first; }
        }
    }

    public class Worksheet
    {
        public Range get_Range(object cell1, object cell2)
        {
            return new Range();
        }
    }

    public class Range
    {
        public Range get_Resize(object rowSize, object columnSize)
        {
            return this;
        }

        public object Value2 { get; set; }
    }
}
