// Stand-in for GemBox.Spreadsheet: a small replacement written for this project. This file reads
// and writes the file formats: XLS and XLSX through NPOI, CSV and ODS by hand (the ODS zip through
// SharpZipLib, which NPOI brings along).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace GemBox.Spreadsheet
{
    /// <summary>XLS (HSSF) and XLSX (XSSF) through NPOI, every cell as a string.</summary>
    internal static class NpoiFormat
    {
        internal static void Read(ExcelFile file, string fileName)
        {
            IWorkbook workbook;
            using (var stream = File.OpenRead(fileName))
                workbook = WorkbookFactory.Create(stream);

            for (int s = 0; s < workbook.NumberOfSheets; s++)
            {
                ISheet source = workbook.GetSheetAt(s);
                ExcelWorksheet sheet = file.Worksheets.Add(source.SheetName);
                for (int r = 0; r <= source.LastRowNum; r++)
                {
                    IRow row = source.GetRow(r);
                    sheet.Rows.Add(new List<string>());
                    for (int c = 0; row != null && c < row.LastCellNum; c++)
                    {
                        ICell cell = row.GetCell(c);
                        // Every cell is stored as text here, unlike GemBox, which keeps numbers,
                        // dates and booleans as typed cell values.
                        sheet.SetValue(r, c, cell == null ? "" : CellText(cell));
                    }
                }
                sheet.TrimTrailingEmpty();
            }
        }

        /// <summary>
        /// Numbers (and dates) are written in the current culture, leaving the cell's number format
        /// aside; formula cells give their cached result.
        /// </summary>
        private static string CellText(ICell cell)
        {
            // Only the cached result of a formula is kept, as text. GemBox also loads the formula
            // itself into the cell.
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell)
                        ? cell.DateCellValue?.ToString(CultureInfo.CurrentCulture) ?? ""
                        : cell.NumericCellValue.ToString(CultureInfo.CurrentCulture);
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "TRUE" : "FALSE";
                default:
                    return "";
            }
        }

        internal static void Write(ExcelFile file, string fileName, bool xlsx)
        {
            // Every value goes out as a string cell with no styles or number formats, and empty
            // strings are skipped. GemBox writes typed values together with the formatting the
            // workbook holds.
            IWorkbook workbook = xlsx ? new XSSFWorkbook() : (IWorkbook)new HSSFWorkbook();
            foreach (ExcelWorksheet sheet in file.Worksheets)
            {
                ISheet target = workbook.CreateSheet(sheet.Name);
                for (int r = 0; r < sheet.Rows.Count; r++)
                {
                    IRow row = target.CreateRow(r);
                    for (int c = 0; c < sheet.Rows[r].Count; c++)
                        if (sheet.Rows[r][c].Length > 0)
                            row.CreateCell(c, CellType.String).SetCellValue(sheet.Rows[r][c]);
                }
            }
            using (var stream = File.Create(fileName))
                workbook.Write(stream);
        }
    }

    /// <summary>Comma-delimited text, one sheet; fields with a comma, quote or line break are quoted.</summary>
    internal static class CsvFormat
    {
        internal static void Read(ExcelFile file, string fileName)
        {
            string text = File.ReadAllText(fileName);
            ExcelWorksheet sheet = file.Worksheets.Add(Path.GetFileNameWithoutExtension(fileName));
            var field = new StringBuilder();
            int row = 0, column = 0;
            bool quoted = false;

            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (quoted)
                {
                    if (ch != '"') field.Append(ch);
                    else if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else quoted = false;
                }
                else if (ch == '"') quoted = true;
                else if (ch == ',') { sheet.SetValue(row, column++, field.ToString()); field.Clear(); }
                else if (ch == '\r' || ch == '\n')
                {
                    sheet.SetValue(row++, column, field.ToString());
                    field.Clear();
                    column = 0;
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                }
                else field.Append(ch);
            }
            if (field.Length > 0 || column > 0)
                sheet.SetValue(row, column, field.ToString());
            sheet.TrimTrailingEmpty();
        }

        internal static void Write(ExcelFile file, string fileName)
        {
            ExcelWorksheet sheet = file.Worksheets.FirstOrDefault();
            using (var writer = new StreamWriter(fileName, false, new UTF8Encoding(true)))
                foreach (List<string> cells in sheet?.Rows ?? new List<List<string>>())
                    writer.Write(string.Join(",", cells.Select(Quote)) + "\r\n");
        }

        private static string Quote(string value) =>
            value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
    }

    /// <summary>
    /// A plain OpenDocument spreadsheet: mimetype, META-INF/manifest.xml and content.xml. The zip
    /// goes through SharpZipLib (NPOI's own dependency), which, unlike System.IO.Compression on
    /// Mono, can store the mimetype entry uncompressed.
    /// </summary>
    internal static class OdsFormat
    {
        private const string MimeType = "application/vnd.oasis.opendocument.spreadsheet";
        private static readonly XNamespace Office = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
        private static readonly XNamespace Table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
        private static readonly XNamespace Text = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";
        private static readonly XNamespace Manifest = "urn:oasis:names:tc:opendocument:xmlns:manifest:1.0";

        internal static void Read(ExcelFile file, string fileName)
        {
            XDocument content;
            using (var zip = new ZipFile(fileName))
            {
                ZipEntry entry = zip.GetEntry("content.xml") ?? throw new InvalidDataException("No content.xml in " + fileName);
                using (Stream stream = zip.GetInputStream(entry))
                    content = XDocument.Load(stream);
            }

            foreach (XElement table in content.Descendants(Table + "table"))
            {
                ExcelWorksheet sheet = file.Worksheets.Add((string)table.Attribute(Table + "name"));
                int emptyRows = 0; // empty rows are only added once a row with a value follows
                foreach (XElement row in table.Descendants(Table + "table-row"))
                {
                    var cells = new List<string>();
                    int emptyCells = 0; // likewise for empty cells
                    foreach (XElement cell in row.Elements().Where(e => e.Name == Table + "table-cell" || e.Name == Table + "covered-table-cell"))
                    {
                        int repeat = Repeat(cell, "number-columns-repeated");
                        string value = string.Join("\n", cell.Elements(Text + "p").Select(ParagraphText));
                        if (value.Length == 0) { emptyCells += repeat; continue; }
                        cells.AddRange(Enumerable.Repeat("", emptyCells).Concat(Enumerable.Repeat(value, repeat)));
                        emptyCells = 0;
                    }

                    int rowRepeat = Repeat(row, "number-rows-repeated");
                    if (cells.Count == 0) { emptyRows += rowRepeat; continue; }
                    for (; emptyRows > 0; emptyRows--) sheet.Rows.Add(new List<string>());
                    for (int i = 0; i < rowRepeat; i++) sheet.Rows.Add(new List<string>(cells));
                }
            }
        }

        private static int Repeat(XElement element, string attribute) =>
            int.TryParse((string)element.Attribute(Table + attribute), out int n) && n > 0 ? n : 1;

        private static string ParagraphText(XElement paragraph)
        {
            var text = new StringBuilder();
            foreach (XNode node in paragraph.DescendantNodes())
            {
                if (node is XText t) text.Append(t.Value);
                else if (node is XElement e && e.Name == Text + "s") text.Append(' ', Math.Max(1, (int?)e.Attribute(Text + "c") ?? 1));
                else if (node is XElement tab && tab.Name == Text + "tab") text.Append('\t');
                else if (node is XElement br && br.Name == Text + "line-break") text.Append('\n');
            }
            return text.ToString();
        }

        internal static void Write(ExcelFile file, string fileName)
        {
            using (var zip = new ZipOutputStream(File.Create(fileName)) { UseZip64 = UseZip64.Off })
            {
                // The first entry, stored uncompressed, so the file type can be read at a fixed offset.
                byte[] mimeType = Encoding.ASCII.GetBytes(MimeType);
                var crc = new Crc32();
                crc.Update(mimeType);
                zip.PutNextEntry(new ZipEntry("mimetype") { CompressionMethod = CompressionMethod.Stored, Size = mimeType.Length, Crc = crc.Value });
                zip.Write(mimeType, 0, mimeType.Length);

                WriteXml(zip, "META-INF/manifest.xml", new XElement(Manifest + "manifest",
                    new XAttribute(XNamespace.Xmlns + "manifest", Manifest), new XAttribute(Manifest + "version", "1.2"),
                    new XElement(Manifest + "file-entry", new XAttribute(Manifest + "full-path", "/"),
                        new XAttribute(Manifest + "version", "1.2"), new XAttribute(Manifest + "media-type", MimeType)),
                    new XElement(Manifest + "file-entry", new XAttribute(Manifest + "full-path", "content.xml"),
                        new XAttribute(Manifest + "media-type", "text/xml"))));

                WriteXml(zip, "content.xml", new XElement(Office + "document-content",
                    new XAttribute(XNamespace.Xmlns + "office", Office), new XAttribute(XNamespace.Xmlns + "table", Table),
                    new XAttribute(XNamespace.Xmlns + "text", Text), new XAttribute(Office + "version", "1.2"),
                    new XElement(Office + "body", new XElement(Office + "spreadsheet",
                        file.Worksheets.Select(sheet => new XElement(Table + "table", new XAttribute(Table + "name", sheet.Name),
                            sheet.Rows.Select(cells => new XElement(Table + "table-row",
                                cells.Count == 0 ? new[] { new XElement(Table + "table-cell") } : cells.Select(CellElement)))))))));
            }
        }

        private static XElement CellElement(string value) => value.Length == 0
            ? new XElement(Table + "table-cell")
            : new XElement(Table + "table-cell", new XAttribute(Office + "value-type", "string"),
                value.Replace("\r\n", "\n").Split('\n').Select(line => new XElement(Text + "p", line)));

        private static void WriteXml(ZipOutputStream zip, string entryName, XElement root)
        {
            zip.PutNextEntry(new ZipEntry(entryName));
            using (XmlWriter writer = XmlWriter.Create(zip, new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false }))
                new XDocument(root).Save(writer);
        }
    }
}
