// Stand-in for Microsoft.Office.Interop.Excel, which needs Excel itself. Only the members that
// MainForm's export calls are here. A worksheet keeps its cells and, each time a cell is set,
// writes the whole sheet as tab-separated rows to ExcelExport.txt beside the program.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        /// <summary>
        /// Setting Visible only stores the flag in this stub; in Excel it shows or hides the
        /// application window.
        /// </summary>
        public bool Visible { get; set; }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        /// <summary>
        /// The template argument is ignored here and a workbook with one sheet is always made;
        /// Excel bases the new workbook on the template when it is given a file name or a sheet
        /// type.
        /// </summary>
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly Sheets sheets = new Sheets();

        public Sheets Sheets
        {
            get { return sheets; }
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet() };

        /// <summary>
        /// Sheets are numbered from 1, as in Excel. A new workbook has one.
        /// </summary>
        public Worksheet this[int index]
        {
            get { return sheets[index - 1]; }
        }
    }

    public class Worksheet
    {
        private readonly SortedDictionary<int, SortedDictionary<int, object>> rows = new SortedDictionary<int, SortedDictionary<int, object>>();
        private int lastRow;
        private int lastColumn;

        /// <summary>
        /// The sheet's cells, indexed [row, column] from 1.
        /// </summary>
        public Worksheet Cells
        {
            get { return this; }
        }

        public Range this[int row, int column]
        {
            get { return new Range(this, row, column); }
        }

        internal object GetValue(int row, int column)
        {
            object value = null;
            SortedDictionary<int, object> cells;
            if (rows.TryGetValue(row, out cells))
            {
                cells.TryGetValue(column, out value);
            }
            return value;
        }

        internal void SetValue(int row, int column, object value)
        {
            if (!rows.ContainsKey(row))
            {
                rows[row] = new SortedDictionary<int, object>();
            }
            rows[row][column] = value;
            if (row > lastRow)
            {
                lastRow = row;
            }
            if (column > lastColumn)
            {
                lastColumn = column;
            }
            Save();
        }

        private void Save()
        {
            StringBuilder text = new StringBuilder();
            for (int row = 1; row <= lastRow; row++)
            {
                string[] line = new string[lastColumn];
                for (int column = 1; column <= lastColumn; column++)
                {
                    line[column - 1] = System.Convert.ToString(GetValue(row, column));
                }
                text.Append(string.Join("\t", line)).Append('\n');
            }
            File.WriteAllText(Path.Combine(System.Windows.Forms.Application.StartupPath, "ExcelExport.txt"), text.ToString());
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row;
        private readonly int column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public object Value2
        {
            get { return sheet.GetValue(row, column); }
            set { sheet.SetValue(row, column, value); }
        }
    }
}
