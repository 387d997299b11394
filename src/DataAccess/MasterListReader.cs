/*
 * Reads a pipe-delimited text file into a DataTable. The first line gives the column names and
 * each later non-blank line gives one row. Any failure while opening the file or building columns
 * makes the whole read return null.
 */
using System;
using System.IO;
using System.Text;

using System.Data;

namespace RensaFen.DataAccess
{
    internal class MasterListReader
    {
        /// <summary>
        /// An empty file also returns null, since ReadLine gives null and splitting it throws
        /// inside the try. Duplicate header names throw on Columns.Add and end the same way.
        /// </summary>
        internal static DataTable ReadFromFile(string fileName)
        {
            var dataTable = new DataTable();

            try
            {
                using (var reader = new StreamReader(fileName, Encoding.UTF8))
                {
                    BuildColumns(dataTable, reader);
                    FillData(dataTable, reader);
                }
            }
            catch (Exception)
            {
                dataTable = null;
            }

            return dataTable;
        }
      
     
        #region Internal private methods

        /// <summary>
        /// Lines are trimmed and blank ones skipped. Extra values beyond the column count are
        /// dropped, and a short line leaves its remaining columns unset. A row that throws while
        /// being added is skipped without a message.
        /// </summary>
        private static void FillData(DataTable dataTable, StreamReader reader)
        {
            var delimeter = new char[] { '|' };

            while (!reader.EndOfStream)
            {
                var line = reader.ReadLine().Trim();

                if (!string.IsNullOrEmpty(line))
                {
                    try
                    {
                        var values = line.Split(delimeter);
                        var dataRow = dataTable.NewRow();

                        for (int i = 0; i < dataTable.Columns.Count && i < values.Length; i++)
                        {
                            dataRow[i] = values[i];
                        }

                        dataTable.Rows.Add(dataRow);
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Header names are not trimmed, so spaces around a pipe become part of the column name.
        /// </summary>
        private static void BuildColumns(DataTable dataTable, StreamReader reader)
        {
            var delimeter = new char[] { '|' };
            string[] columns = reader.ReadLine().Split(delimeter);
            foreach (string column in columns)
            {
                dataTable.Columns.Add(column);
            }
        }

        #endregion
    }
}
