// Stand-in for FlexCell.Grid (commercial grid control, not served by any registry): files.
// SaveFile/OpenFile keep a grid in this stand-in's own tab-separated text format (cells' text, tags,
// fonts, colours, alignment and borders, column widths and types, row heights, merges); files in the
// vendor's own format are not read. ExportToExcel writes an .xls workbook with NPOI.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;

namespace FlexCell
{
    public partial class Grid
    {
        const string FileMark = "FlexCellStub\t1";

        public void SaveFile(string path)
        {
            CommitEdit(false);
            var lines = new List<string> { FileMark, Join("grid", Rows, Cols, fixedCols, frozenRows, frozenCols, defaultRowHeight) };
            for (int c = 0; c < Cols; c++)
                lines.Add(Join("col", c, cols[c].Width, cols[c].Visible ? 1 : 0, (int)cols[c].CellType, Escape(cols[c].FormatString)));
            for (int r = 0; r < Rows; r++)
                if (rows[r].Height > 0) lines.Add(Join("row", r, rows[r].Height));
            foreach (var m in merges) lines.Add(Join("merge", m.R1, m.C1, m.R2, m.C2));
            for (int r = 0; r < Rows; r++)
                for (int c = 0; c < Cols; c++)
                {
                    var d = Peek(r, c);
                    if (d == null) continue;
                    lines.Add(Join("cell", r, c, Escape(d.Text), Escape(d.Tag), Escape(d.FontName ?? ""), d.FontSize.ToString(CultureInfo.InvariantCulture),
                        d.ForeColor.IsEmpty ? "" : d.ForeColor.ToArgb().ToString(), (int)d.Alignment, d.WrapText ? 1 : 0,
                        (int)d.Border[0], (int)d.Border[1], (int)d.Border[2], (int)d.Border[3]));
                }
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }

        /// <summary>Loads a file written by SaveFile; returns false (grid left empty) for any other file.</summary>
        public bool OpenFile(string path)
        {
            CancelEdit();
            var lines = File.ReadAllLines(path, Encoding.UTF8);
            bool wasRedraw = autoRedraw;
            autoRedraw = false;
            merges.Clear();
            Rows = 1; Cols = 1;
            rows[0].Cells[0] = null; rows[0].Height = 0; cols[0] = new ColumnData { Width = 40 };
            bool ours = lines.Length > 0 && lines[0] == FileMark;
            foreach (var line in ours ? lines.Skip(1) : Enumerable.Empty<string>())
            {
                var f = line.Split('\t');
                int I(int k) => int.Parse(f[k], CultureInfo.InvariantCulture);
                switch (f[0])
                {
                    case "grid":
                        Rows = I(1); Cols = I(2); fixedCols = I(3); frozenRows = I(4); frozenCols = I(5); defaultRowHeight = (short)I(6);
                        break;
                    case "col":
                        cols[I(1)] = new ColumnData { Width = (short)I(2), Visible = f[3] == "1", CellType = (CellTypeEnum)I(4), FormatString = Unescape(f[5]) };
                        break;
                    case "row": rows[I(1)].Height = (short)I(2); break;
                    case "merge": merges.Add(new MergeArea { R1 = I(1), C1 = I(2), R2 = I(3), C2 = I(4) }); break;
                    case "cell":
                        rows[I(1)].Cells[I(2)] = new CellData
                        {
                            Text = Unescape(f[3]), Tag = Unescape(f[4]), FontName = f[5] == "" ? null : Unescape(f[5]),
                            FontSize = float.Parse(f[6], CultureInfo.InvariantCulture),
                            ForeColor = f[7] == "" ? Color.Empty : Color.FromArgb(I(7)),
                            Alignment = (AlignmentEnum)I(8), WrapText = f[9] == "1",
                            Border = new[] { (LineStyleEnum)I(10), (LineStyleEnum)I(11), (LineStyleEnum)I(12), (LineStyleEnum)I(13) },
                        };
                        break;
                }
            }
            SelectRange(1, fixedCols, 1, fixedCols, false);
            AutoRedraw = wasRedraw;
            return ours;
        }

        static string Join(params object[] parts) => string.Join("\t", parts);

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char n = s[++i];
                sb.Append(n == 't' ? '\t' : n == 'r' ? '\r' : n == 'n' ? '\n' : n);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the shown columns to an .xls file: row 0 only when fixedRow, the fixed columns only
        /// when fixedCol. Merged areas and column widths go with them. Returns false if writing failed.
        /// </summary>
        public bool ExportToExcel(string file, bool fixedRow, bool fixedCol)
        {
            CommitEdit(false);
            try
            {
                var book = new HSSFWorkbook();
                var sheet = book.CreateSheet("Sheet1");
                int firstRow = fixedRow ? 0 : 1;
                var shown = Enumerable.Range(fixedCol ? 0 : Math.Min(fixedCols, Cols), Cols - (fixedCol ? 0 : Math.Min(fixedCols, Cols)))
                    .Where(c => ColWidth(c) > 0).ToList();
                for (int k = 0; k < shown.Count; k++)
                    sheet.SetColumnWidth(k, Math.Min(255 * 256, ColWidth(shown[k]) * 256 / 7));
                for (int r = firstRow; r < Rows; r++)
                {
                    var row = sheet.CreateRow(r - firstRow);
                    row.HeightInPoints = RowHeight(r) * 0.75f;
                    for (int k = 0; k < shown.Count; k++)
                    {
                        string text = DisplayText(r, shown[k]);
                        if (text != "") row.CreateCell(k).SetCellValue(text);
                    }
                }
                foreach (var m in merges)
                {
                    int c1 = shown.FindIndex(c => c >= m.C1), c2 = shown.FindLastIndex(c => c <= m.C2);
                    int r1 = Math.Max(m.R1, firstRow) - firstRow, r2 = m.R2 - firstRow;
                    if (c1 >= 0 && c2 >= c1 && r2 >= r1 && (r2 > r1 || c2 > c1))
                        sheet.AddMergedRegion(new CellRangeAddress(r1, r2, c1, c2));
                }
                using (var stream = new FileStream(file, FileMode.Create, FileAccess.Write))
                    book.Write(stream);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
