// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program, not served here): only
// the members that DataLink's ExportToExcel calls. The cells set on a sheet are handed on to
// MiniExcel, which writes the .xlsx file on SaveAs.
namespace Microsoft.Office.Interop.Excel
{
    using System.Collections.Generic;
    using System.Linq;
    using MiniExcelLibs;

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add(object template = null) { return new Workbook(); }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
        public void SaveAs(object fileName)
        {
            Worksheet sheet = Worksheets[1];
            int columns = sheet.Cells.Values.Keys.Select(k => k.Value).DefaultIfEmpty(0).Max();
            int rows = sheet.Cells.Values.Keys.Select(k => k.Key).DefaultIfEmpty(0).Max();
            List<Dictionary<string, object>> table = new List<Dictionary<string, object>>();
            for (int r = 1; r <= rows; r++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                for (int c = 1; c <= columns; c++)
                {
                    object value;
                    sheet.Cells.Values.TryGetValue(new KeyValuePair<int, int>(r, c), out value);
                    row.Add("C" + c, value);
                }
                table.Add(row);
            }
            MiniExcel.SaveAs((string)fileName, table, printHeader: false, overwriteFile: true);
        }
        public void Close(bool saveChanges = false) { }
    }

    public class Sheets
    {
        private readonly Worksheet _Sheet = new Worksheet();
        /// <summary>
        /// Any index returns the same single sheet in this stub, whereas Excel's Worksheets
        /// collection holds one sheet per index and fails on an index out of range.
        /// </summary>
        public Worksheet this[int index] { get { return _Sheet; } }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Range
    {
        internal readonly Dictionary<KeyValuePair<int, int>, object> Values = new Dictionary<KeyValuePair<int, int>, object>();
        public object this[int row, int column]
        {
            // Reading a cell returns its stored value, or null, in this stub, whereas Excel's
            // Cells[row, column] returns a Range object.
            get { object value; Values.TryGetValue(new KeyValuePair<int, int>(row, column), out value); return value; }
            set { Values[new KeyValuePair<int, int>(row, column)] = value; }
        }
    }
}
