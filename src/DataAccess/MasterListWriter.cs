/*
 * Saves a DataTable in one of five formats. The plain-text form uses the pipe layout that
 * MasterListReader reads; the others write one GemBox worksheet with headers.
 */
using System;
using System.IO;
using System.Text;

using System.Data;
using GemBox.Spreadsheet;

namespace RensaFen.DataAccess
{
    internal class MasterListWriter
    {
        /// <summary>
        /// Each Save method matches this signature, so a caller can hold whichever one it has
        /// chosen as a single delegate.
        /// </summary>
        internal delegate void SaveToFileDelegate(string fileName, DataTable dataTable);

        /// <summary>
        /// The text is UTF-8 and any existing file is overwritten, since append is false.
        /// </summary>
        internal static void SaveToText(string fileName, DataTable data)
        {
            using (var writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                WriteHeader(writer, data);
                WriteData(writer, data);
            }
        }

        /// <summary>
        /// The sheet is saved as comma-delimited CSV, so only the sheet's cells end up in the file.
        /// </summary>
        internal static void SaveToCsv(string fileName, DataTable data)
        {
            var ef = new ExcelFile();

            ExcelWorksheet ws = ef.Worksheets.Add("Master list");

            ws.InsertDataTable(data,
                  new InsertDataTableOptions
                  {
                      ColumnHeaders = true,
                      StartColumn = 0,
                      StartRow = 0
                  });         

            ef.Save(fileName, new CsvSaveOptions(CsvType.CommaDelimited));        
        }

        internal static void SaveToXls(string fileName, DataTable data)
        {
            var ef = new ExcelFile();

            ExcelWorksheet ws = ef.Worksheets.Add("Result sheet");

            ws.InsertDataTable(data,
                  new InsertDataTableOptions
                  {
                      ColumnHeaders = true,
                      StartColumn = 0,
                      StartRow = 0
                  });

            ef.Save(fileName, new XlsSaveOptions());
        }

        internal static void SaveToXlsx(string fileName, DataTable data)
        {
            var ef = new ExcelFile();

            ExcelWorksheet ws = ef.Worksheets.Add("Result sheet");

            ws.InsertDataTable(data,
                  new InsertDataTableOptions
                  {
                      ColumnHeaders = true,
                      StartColumn = 0,
                      StartRow = 0
                  });

            ef.Save(fileName, new XlsxSaveOptions());
        }

        internal static void SaveToOds(string fileName, DataTable data)
        {
            var ef = new ExcelFile();

            ExcelWorksheet ws = ef.Worksheets.Add("Result sheet");

            ws.InsertDataTable(data,
                  new InsertDataTableOptions
                  {
                      ColumnHeaders = true,
                      StartColumn = 0,
                      StartRow = 0
                  });

            ef.Save(fileName, new OdsSaveOptions());
        }
        
        #region internal private methods

        /// <summary>
        /// Cells are trimmed and joined with "|", and the last cell ends the line. Columns " x ",
        /// "y", "z " give "x|y|z". The table needs at least one column, since the last index is
        /// Count - 1.
        /// </summary>
        private static void WriteData(StreamWriter writer, DataTable data)
        {
            // write the data
            foreach (DataRow row in data.Rows)
            {
                var builder = new StringBuilder();
                for (int i = 0; i < data.Columns.Count - 1; i++)
                {
                    builder.Append(row[i].ToString().Trim());
                    builder.Append("|");
                }

                builder.AppendLine(row[data.Columns.Count - 1].ToString().Trim());

                writer.Write(builder.ToString());
            }
        }

        /// <summary>
        /// Names are written untrimmed, so the header matches what BuildColumns reads back.
        /// </summary>
        private static void WriteHeader(StreamWriter writer, DataTable data)
        {            
            var builder = new StringBuilder();
            
            // write the header 
            for (int i = 0; i < data.Columns.Count - 1; i++)
            {
                builder.Append(data.Columns[i].ColumnName);
                builder.Append("|");
            }
            builder.Append(data.Columns[data.Columns.Count - 1].ColumnName);

            writer.WriteLine(builder.ToString());
        }
        #endregion 
    }
}
