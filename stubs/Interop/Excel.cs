// Stand-in for Microsoft.Office.Interop.Excel (the COM interop of the Excel program), which no
// package serves here: only the members that the old viewer's Excel export calls. Excel is a host
// program that is not rebuilt: this Application is a plain workbook whose sheet cells keep the
// values set through Range.Value2, and SaveAs writes the first sheet out as plain text, one line a
// row, the cells separated by tabs. Its objects are managed objects, not COM objects.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public enum XlSaveConflictResolution { xlUserResolution = 1 }

    public class Application
    {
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

        // The file format and the other options are not read: the file is always plain text.
        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode,
            object conflictResolution, object addToMru, object textCodepage, object textVisualLayout,
            object local)
        {
            File.WriteAllLines((string)fileName, ((Worksheet)Worksheets[1]).Rows.Select(r => string.Join("\t", r)));
        }

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }
    }

    public class Sheets
    {
        private readonly Worksheet first = new Worksheet();

        // A new workbook has one sheet, number 1.
        public object this[object index]
        {
            get { return first; }
        }
    }

    public class Worksheet
    {
        // The cells' values, row by row from row 1 and column 1; unset cells are null.
        internal readonly List<List<object>> Rows = new List<List<object>>();

        // The range of the one cell at an A1-style address (cell2, the other corner, is not given).
        public Range get_Range(object cell1, object cell2)
        {
            string address = ((string)cell1).ToUpperInvariant();
            int digits = address.IndexOfAny("0123456789".ToCharArray());
            int column = 0;
            foreach (char c in address.Substring(0, digits))
            {
                column = column * 26 + c - 'A' + 1;
            }
            return new Range(this, int.Parse(address.Substring(digits)), column, 1, 1);
        }

        internal void Set(int row, int column, object value)
        {
            while (Rows.Count < row) Rows.Add(new List<object>());
            List<object> cells = Rows[row - 1];
            while (cells.Count < column) cells.Add(null);
            cells[column - 1] = value;
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column, rows, columns;

        internal Range(Worksheet sheet, int row, int column, int rows, int columns)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.rows = rows;
            this.columns = columns;
        }

        public Range get_Resize(object rowSize, object columnSize)
        {
            return new Range(sheet, row, column, (int)rowSize, (int)columnSize);
        }

        // Sets each cell of the range: a two-dimensional array gives one value a cell, a
        // one-dimensional array the values of each row, anything else the same value to all.
        public object Value2
        {
            set
            {
                System.Array values = value as System.Array;
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < columns; j++)
                    {
                        sheet.Set(row + i, column + j, values == null ? value : values.Rank == 1 ? values.GetValue(j) : values.GetValue(i, j));
                    }
                }
            }
        }
    }
}
