// Stand-in for GemBox.Spreadsheet: a small replacement written for this project, with only the
// members RensaFen calls. XLS and XLSX are handed to NPOI; CSV and ODS are read and written in
// FileFormats.cs. Every cell is kept as a string.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GemBox.Spreadsheet
{
    /// <summary>Holds the licence key. No key lifts the free limit.</summary>
    public static class SpreadsheetInfo
    {
        internal static string LicenseKey { get; private set; }

        public static void SetLicense(string licenseKey) => LicenseKey = licenseKey;
    }

    /// <summary>Thrown when a file has more than 5 sheets or a sheet has more than 150 rows.</summary>
    public class FreeLimitReachedException : Exception
    {
        internal const int MaxRows = 150;
        internal const int MaxSheets = 5;

        internal FreeLimitReachedException(string message) : base(message) { }

        internal static void Check(ExcelFile file)
        {
            if (file.Worksheets.Count > MaxSheets)
                throw new FreeLimitReachedException($"Free limit reached: more than {MaxSheets} sheets.");
            var sheet = file.Worksheets.FirstOrDefault(s => s.Rows.Count > MaxRows);
            if (sheet != null)
                throw new FreeLimitReachedException($"Free limit reached: sheet '{sheet.Name}' has more than {MaxRows} rows.");
        }
    }

    public class ExcelFile
    {
        public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

        /// <summary>Loads a .csv, .xls, .xlsx or .ods file, chosen by the extension.</summary>
        public static ExcelFile Load(string fileName)
        {
            var file = new ExcelFile();
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".csv": CsvFormat.Read(file, fileName); break;
                case ".xls":
                case ".xlsx": NpoiFormat.Read(file, fileName); break;
                case ".ods": OdsFormat.Read(file, fileName); break;
                default: throw new NotSupportedException("Unsupported spreadsheet file: " + fileName);
            }
            FreeLimitReachedException.Check(file);
            return file;
        }

        public void Save(string fileName, SaveOptions options)
        {
            FreeLimitReachedException.Check(this);
            options.Save(this, fileName);
        }
    }

    public class ExcelWorksheetCollection : IEnumerable<ExcelWorksheet>
    {
        private readonly List<ExcelWorksheet> _sheets = new List<ExcelWorksheet>();

        internal int Count => _sheets.Count;

        public ExcelWorksheet Add(string name)
        {
            var sheet = new ExcelWorksheet(name);
            _sheets.Add(sheet);
            return sheet;
        }

        public IEnumerator<ExcelWorksheet> GetEnumerator() => _sheets.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ExcelWorksheet
    {
        internal ExcelWorksheet(string name) { Name = name; }

        internal string Name { get; }

        /// <summary>The cells, row by row; rows may differ in length.</summary>
        internal List<List<string>> Rows { get; } = new List<List<string>>();

        internal void SetValue(int row, int column, string value)
        {
            while (Rows.Count <= row) Rows.Add(new List<string>());
            var cells = Rows[row];
            while (cells.Count <= column) cells.Add("");
            cells[column] = value ?? "";
        }

        /// <summary>Drops empty cells at the end of each row and empty rows at the end.</summary>
        internal void TrimTrailingEmpty()
        {
            foreach (var cells in Rows)
                while (cells.Count > 0 && cells[cells.Count - 1].Length == 0) cells.RemoveAt(cells.Count - 1);
            while (Rows.Count > 0 && Rows[Rows.Count - 1].Count == 0) Rows.RemoveAt(Rows.Count - 1);
        }

        /// <summary>Writes the column names first (when ColumnHeaders), then each row's values.</summary>
        public void InsertDataTable(DataTable dataTable, InsertDataTableOptions options)
        {
            int row = options.StartRow;
            if (options.ColumnHeaders)
            {
                for (int c = 0; c < dataTable.Columns.Count; c++)
                    SetValue(row, options.StartColumn + c, dataTable.Columns[c].ColumnName);
                row++;
            }
            foreach (DataRow dataRow in dataTable.Rows)
            {
                for (int c = 0; c < dataTable.Columns.Count; c++)
                    SetValue(row, options.StartColumn + c, Convert.ToString(dataRow[c], CultureInfo.CurrentCulture));
                row++;
            }
        }

        /// <summary>
        /// One string column per used column and one DataRow per sheet row, the first row
        /// included; empty cells become "".
        /// </summary>
        public DataTable CreateDataTable(CreateDataTableOptions options)
        {
            var table = new DataTable(Name);
            int columns = Rows.Count == 0 ? 0 : Rows.Max(r => r.Count);
            for (int c = 0; c < columns; c++)
                table.Columns.Add(null, typeof(string));
            foreach (var cells in Rows)
                table.Rows.Add(Enumerable.Range(0, columns).Select(c => c < cells.Count ? cells[c] : "").ToArray<object>());
            return table;
        }
    }

    public class InsertDataTableOptions
    {
        public bool ColumnHeaders { get; set; }
        public int StartColumn { get; set; }
        public int StartRow { get; set; }
    }

    public enum ColumnTypeResolution { AutoPreferStringCurrentCulture }

    /// <summary>Every column comes out as strings, whatever the resolution.</summary>
    public class CreateDataTableOptions
    {
        public ColumnTypeResolution Resolution { get; set; }
    }

    public enum CsvType { CommaDelimited }

    /// <summary>The format to save in; each subclass writes its own.</summary>
    public abstract class SaveOptions
    {
        internal abstract void Save(ExcelFile file, string fileName);
    }

    /// <summary>Comma-delimited UTF-8 text of the first sheet.</summary>
    public class CsvSaveOptions : SaveOptions
    {
        public CsvSaveOptions(CsvType csvType) { }

        internal override void Save(ExcelFile file, string fileName) => CsvFormat.Write(file, fileName);
    }

    public class XlsSaveOptions : SaveOptions
    {
        internal override void Save(ExcelFile file, string fileName) => NpoiFormat.Write(file, fileName, xlsx: false);
    }

    public class XlsxSaveOptions : SaveOptions
    {
        internal override void Save(ExcelFile file, string fileName) => NpoiFormat.Write(file, fileName, xlsx: true);
    }

    public class OdsSaveOptions : SaveOptions
    {
        internal override void Save(ExcelFile file, string fileName) => OdsFormat.Write(file, fileName);
    }
}
