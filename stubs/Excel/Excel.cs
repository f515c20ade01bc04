// Stand-in for Excel (a host program; there is no COM here). It keeps the cells it is given and
// writes the sheet to a CSV file (';' separated) that can be opened, saying on standard output
// where. Its classes implement the interfaces declared in src/Microsoft/Office/Interop/Excel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        /// <summary>
        /// Only stored; unlike Excel, setting it shows or hides no window.
        /// </summary>
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; private set; }

        public Application()
        {
            Workbooks = new WorkbookList();
        }
    }

    public class WorkbookList : Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();

        /// <summary>
        /// Template is ignored here; Excel bases the new workbook on it when one is given.
        /// </summary>
        public Workbook Add(object Template)
        {
            var book = new Workbook();
            books.Add(book);
            return book;
        }

        public IEnumerator GetEnumerator() { return books.GetEnumerator(); }
    }

    public class Workbook
    {
        public dynamic Sheets { get; private set; }

        public Workbook()
        {
            Sheets = new SheetList();
        }
    }

    public class SheetList : Sheets
    {
        private readonly List<_Worksheet> sheets = new List<_Worksheet> { new _Worksheet() };

        /// <summary>
        /// Only a number from 1 works; Excel also accepts a sheet name, which throws here.
        /// </summary>
        public object this[object Index] { get { return sheets[Convert.ToInt32(Index) - 1]; } }

        public IEnumerator GetEnumerator() { return sheets.GetEnumerator(); }
    }

    public class _Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Rows = new SortedDictionary<int, SortedDictionary<int, object>>();
        public string FileName { get; private set; }
        public dynamic Cells { get; private set; }

        public _Worksheet()
        {
            FileName = Path.Combine(Path.GetTempPath(), "DorriBex-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".csv");
            Cells = new CellGrid(this);
            Console.WriteLine("Excel: " + FileName);
        }

        internal void Save()
        {
            int columns = Rows.Values.Max(r => r.Keys.Max());
            var text = new StringBuilder();
            foreach (var row in Rows.Values)
                text.AppendLine(string.Join(";", Enumerable.Range(1, columns).Select(c => Quote(row.ContainsKey(c) ? row[c] : null))));
            File.WriteAllText(FileName, text.ToString(), new UTF8Encoding(true));
        }

        private static string Quote(object value)
        {
            string text = Convert.ToString(value) ?? "";
            return text.IndexOfAny(new[] { ';', '"', '\n' }) >= 0 ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
        }
    }

    public class CellGrid
    {
        private readonly _Worksheet sheet;

        internal CellGrid(_Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[int row, int column] { get { return new Cell(sheet, row, column); } }
    }

    public class Cell : Range
    {
        private readonly _Worksheet sheet;
        private readonly int row, column;

        internal Cell(_Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Cell(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1); }
            set { new Cell(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1).Value2 = value; }
        }

        public object Value2
        {
            get
            {
                SortedDictionary<int, object> cells;
                return sheet.Rows.TryGetValue(row, out cells) && cells.ContainsKey(column) ? cells[column] : null;
            }
            // Each set rewrites the CSV file with the whole sheet, whereas in Excel Value2 only
            // changes the cell in memory.
            set
            {
                if (!sheet.Rows.ContainsKey(row))
                    sheet.Rows[row] = new SortedDictionary<int, object>();
                sheet.Rows[row][column] = value;
                sheet.Save();
            }
        }

        public IEnumerator GetEnumerator() { yield return this; }
    }
}
