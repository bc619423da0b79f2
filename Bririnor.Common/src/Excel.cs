/*
 * Reads worksheets of an Excel workbook into lists of delimited strings or into DataTables, and
 * builds a new .xls workbook from DataTables to save to disk. All state is static and shared by
 * every instance: filename is the path to read or write, hssfworkbook holds the current workbook,
 * and nn/nnmax report export progress. To read, call openexcel to set the path, then GetSheet or a
 * ReadCell method; each of these reloads the file into hssfworkbook. To write, call saveexcel to
 * start an empty workbook, add sheets with toexcel, cjbtoexcel or toexcelmb, then call
 * WriteToFile. Any read in between replaces the workbook being built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Bririnor.Common
{

    /// <summary>
    /// Instances have no state of their own. Two instances share one file path and one workbook, so
    /// they cannot read or build different workbooks at the same time.
    /// </summary>
    public class Excel
    {
        /// <summary>
        /// Path used by every read method and by WriteToFile; openexcel and saveexcel set it.
        /// </summary>
        public static string filename = "";
        /// <summary>
        /// Only records the path. The file is opened later by each read method, so a missing or
        /// locked file fails there, not here.
        /// </summary>
        public void openexcel(string Excelname)
        {
            filename = Excelname;
        }
        /// <summary>
        /// Records the output path and replaces the shared workbook with a new empty one, dropping
        /// whatever an earlier read or export left there. Call it before the export methods and
        /// WriteToFile.
        /// </summary>
        public void saveexcel(string Excelname)
        {
            filename = Excelname;
            InitializeWorkbook();
        }
        /// <summary>
        /// Returns the sheet names in workbook order. The file is reloaded on every call, and the
        /// stream is closed as soon as WorkbookFactory.Create has read it, so the file is not held
        /// open afterwards.
        /// </summary>
        public string[] GetSheet()
        {  //获取excel表中的所有sheet名称
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = WorkbookFactory.Create(stream);
            }
            // The first pass counts the sheets so the array can be sized; the second pass fills it
            // in the same order.
            int kk = 0;
            foreach (ISheet item in hssfworkbook)
            {
                kk++;
            }
            string[] str = new string[kk];
            kk = 0;
            foreach (ISheet item in hssfworkbook)
            {
                str[kk] = item.SheetName;
                kk++;
            }
            return str;
        }

        public static string sheet = "";

        /// <summary>
        /// Returns one string per sheet row. The first line is the header with its fields joined by
        /// commas; every later line has its fields joined by tabs. Both bounds come from the data:
        /// columns end at the first null or empty header cell, and rows end at the first row that
        /// is missing or has a null or empty first cell. Example: header cells
        /// "Id","Name","","Note" give two columns, so "Note" and everything to its right are
        /// ignored.
        /// </summary>
        public List<string> ReadCell(string Sheetname, ProgressBar progressBar)
        {
            List<string> collection = new List<string>();
            // Reloads the file on every call, so the shared workbook always holds the sheet just
            // read.
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = WorkbookFactory.Create(stream);
            }
            ISheet sheetA = hssfworkbook.GetSheet(Sheetname);

            IRow rowTitle = sheetA.GetRow(0);
            // LastCellNum is one past the last header cell index, so it works directly as the
            // exclusive bound that the scan below trims.
            int ncolumn = rowTitle.LastCellNum;
            // LastRowNum is the last row's 0-based index, so the sheet has one row more.
            int nrow = sheetA.LastRowNum + 1;

            for (int ii = 0; ii < ncolumn; ii++)   //取得实际列数
            {
                if (rowTitle.GetCell(ii) == null)
                {
                    ncolumn = ii;
                    break;
                }
                else
                {
                    if (rowTitle.GetCell(ii).ToString() == "")
                    {
                        ncolumn = ii;
                        break;
                    }
                }
            }

            // Example: rows 0..5 exist and row 3 has an empty first cell. nrow becomes 3, so only
            // rows 0..2 (the header and two data rows) are read, and rows 4 and 5 are dropped even
            // if they hold data.
            for (int ii = 0; ii < nrow; ii++)   //取得实际行数
            {
                IRow row = sheetA.GetRow(ii);
                if (row == null)
                {
                    nrow = ii;
                    break;
                }
                if (row.GetCell(0) == null)
                {
                    nrow = ii;
                    break;
                }
                if (row.GetCell(0).ToString() == "")
                {
                    nrow = ii;
                    break;
                }
            }

            // The bar is set to ii + 1 after row ii, so it moves from 1 up to nrow while the rows
            // are read.
            progressBar.Value = 1;
            progressBar.Maximum = nrow + 1;
            progressBar.Minimum = 1;

            string vv = "";
            string vvv = "";
            for (int ii = 0; ii < nrow; ii++)
            {
                IRow row = sheetA.GetRow(ii);

                vv = "";
                for (int jj = 0; jj < ncolumn; jj++)   //读取单元格值
                {
                    ICell cell = row.GetCell(jj);
                    if (row.GetCell(jj) == null)
                    {
                        vvv = "";
                    }
                    else
                    {
                        try
                        {
                            // Blank cells, and any type not listed such as Boolean or Error, yield
                            // an empty string. A numeric cell whose style format index is 14, 180
                            // or 181 becomes a short date in the current culture. Any other number
                            // uses double.ToString, so 3 prints as "3" and 2.5 as "2.5" with the
                            // culture's decimal separator.
                            switch (cell.CellType)
                            {
                                case CellType.Blank:
                                    vvv = "";
                                    break;
                                case CellType.String:
                                    vvv = cell.StringCellValue;
                                    break;
                                case CellType.Numeric:
                                    if (cell.CellStyle.DataFormat == 14 || cell.CellStyle.DataFormat == 180 || cell.CellStyle.DataFormat == 181)
                                    {
                                        vvv = cell.DateCellValue.ToShortDateString();
                                    }
                                    else
                                    {
                                        vvv = cell.NumericCellValue.ToString();
                                    }
                                    break;
                                case CellType.Formula:
                                    // Formula cells are read as their cached result. An error
                                    // result throws and falls to the catch, which uses the cell's
                                    // own ToString.
                                    vvv = cell.CachedFormulaResultType == CellType.String ? cell.StringCellValue : cell.NumericCellValue.ToString();
                                    break;
                                default:
                                    vvv = "";
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception while reading the typed value falls back to the cell's
                            // own text form, so one odd cell does not stop the read.
                            vvv = cell.ToString();
                        }
                    }
                    // Empty values still add a separator, so every line has the same number of
                    // fields. Example: "a", "", "c" builds "\ta\t\tc", and the leading tab is
                    // stripped to give "a\t\tc". A comma inside a value stays in its field.
                    if (vvv == "")
                    {
                        vv += "\t";
                    }
                    else
                    {
                        vv = vv + "\t" + vvv;
                    }
                }
                // Drops the tab that was added before the first field.
                vv = vv.Substring(1);
                if (ii == 0)  //表头
                {
                    // Only the header line uses commas; data lines keep tabs. Callers must
                    // therefore split the first line and the other lines on different separators.
                    vv = vv.Replace("\t", ",");
                }
                collection.Add(vv);
                progressBar.Value = ii + 1;
            }
            return collection;
        }

        /// <summary>
        /// Builds a DataTable with one column per header cell and one row per data row below the
        /// header. The progress bar is shown during the load and hidden at the end. Bounds follow
        /// the same rules as ReadCell: columns stop at the first null or empty header cell, and
        /// rows stop at the first missing row or the first row whose first cell is null or empty.
        /// </summary>
        public DataTable ReadCellDt(string Sheetname, ProgressBar progressBar)
        {
            progressBar.Visible = true;
            DataTable dt = new DataTable();
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = WorkbookFactory.Create(stream);
            }
            ISheet sheetA = hssfworkbook.GetSheet(Sheetname);

            IRow rowTitle = sheetA.GetRow(0);

            // A sheet with no first row yields an empty table with no columns.
            if (rowTitle == null)
            {
                return dt;
            }

            int ncolumn = rowTitle.LastCellNum;
            // Here nrow is the last row index, not a count, and the scan below keeps it that way.
            // Example: header in row 0, data in rows 1..3, and an empty first cell in row 4. The
            // scan stops at ii = 4 and sets nrow to 3, so rows 1..3 are loaded.
            int nrow = sheetA.LastRowNum;

            for (int ii = 0; ii < ncolumn; ii++)   //取得实际列数
            {
                if (rowTitle.GetCell(ii) == null)
                {
                    ncolumn = ii;
                    break;
                }
                else
                {
                    if (rowTitle.GetCell(ii).ToString() == "")
                    {
                        ncolumn = ii;
                        break;
                    }
                }
            }

            for (int ii = 0; ii <= nrow; ii++)   //取得实际行数
            {
                IRow row = sheetA.GetRow(ii);
                if (row == null)
                {
                    nrow = ii - 1;
                    break;
                }
                if (row.GetCell(0) == null)
                {
                    nrow = ii - 1;
                    break;
                }
                if (row.GetCell(0).ToString() == "")
                {
                    nrow = ii - 1;
                    break;
                }
            }
            IRow row1 = sheetA.GetRow(0);

            // 建立DataTable的Coloumns,把全部设置为字符
            for (int ii = 0; ii < ncolumn; ii++)
            {
                // Header text is trimmed before it becomes a column name, so " Qty " and "Qty"
                // count as duplicates.
                string str1 = row1.GetCell(ii).ToString().Trim();
                int kk = 0;
                // Makes header names unique for DataTable. A repeat gets the first free suffix from
                // 2 on. Example: "Qty","Qty","Qty" become "Qty","Qty2","Qty3".
                for (int jj = 0; jj < dt.Columns.Count; jj++)
                {
                    if (dt.Columns[jj].Caption == str1)
                    {
                        kk++;
                    }
                }
                if (kk > 0)
                {
                    kk++;
                    while (dt.Columns.Contains(str1 + kk.ToString()))
                    {
                        kk++;
                    }
                    str1 = str1 + kk.ToString();
                }
                // A DataColumn created by name alone has type string, so the numbers assigned
                // below are stored as text.
                DataColumn dc = new DataColumn(str1);
                dt.Columns.Add(dc);
            }
            // nrow is 0 when only the header exists, and -1 when the header row's own first cell
            // is empty. In both cases Maximum keeps its old value and the row loop below does not
            // run.
            if (nrow > 0)
            {
                progressBar.Maximum = nrow;
            }
            // Data starts at row 1 because row 0 gave the column names. Cells fill the row by
            // position, in the column order created above.
            for (int ii = 1; ii <= nrow; ii++)
            {
                DataRow dr = dt.NewRow();
                IRow row = sheetA.GetRow(ii);
                for (int jj = 0; jj < ncolumn; jj++)   //读取单元格值
                {
                    ICell cell = row.GetCell(jj);
                    if (row.GetCell(jj) == null)
                    {
                        dr[jj] = "";
                    }
                    else
                    {
                        try
                        {
                            switch (cell.CellType)
                            {
                                case CellType.Blank:
                                    dr[jj] = "";
                                    break;
                                case CellType.String:
                                    dr[jj] = cell.StringCellValue;
                                    break;
                                case CellType.Numeric:
                                    // Date-formatted numbers go in as short-date text; other
                                    // numbers are assigned as doubles and stored as text by the
                                    // string columns.
                                    if (cell.CellStyle.DataFormat == 14 || cell.CellStyle.DataFormat == 180 || cell.CellStyle.DataFormat == 181)
                                    {
                                        dr[jj] = cell.DateCellValue.ToShortDateString();
                                    }
                                    else
                                    {
                                        dr[jj] = cell.NumericCellValue;
                                    }
                                    break;
                                case CellType.Formula:
                                    dr[jj] = cell.CachedFormulaResultType == CellType.String ? (object)cell.StringCellValue : cell.NumericCellValue;
                                    break;
                                default:
                                    dr[jj] = "";
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            dr[jj] = cell.ToString();
                        }
                    }
                }
                dt.Rows.Add(dr);
                progressBar.Value = ii;
                // Lets the form handle pending window messages after each row, so the bar repaints
                // during a long load and other UI events can run before this method returns.
                Application.DoEvents();
            }
            progressBar.Visible = false;
            return dt;
        }

        /// <summary>
        /// Gives the same result as the progress-bar overload without touching any control. It
        /// still calls Application.DoEvents after each row, so pending window messages are handled
        /// during the load.
        /// </summary>
        public DataTable ReadCellDt(string Sheetname)
        {
            DataTable dt = new DataTable();
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = WorkbookFactory.Create(stream);
            }
            ISheet sheetA = hssfworkbook.GetSheet(Sheetname);

            IRow rowTitle = sheetA.GetRow(0);

            if (rowTitle == null)
            {
                return dt;
            }

            int ncolumn = rowTitle.LastCellNum;
            int nrow = sheetA.LastRowNum;

            for (int ii = 0; ii < ncolumn; ii++)   //取得实际列数
            {
                if (rowTitle.GetCell(ii) == null)
                {
                    ncolumn = ii;
                    break;
                }
                else
                {
                    if (rowTitle.GetCell(ii).ToString() == "")
                    {
                        ncolumn = ii;
                        break;
                    }
                }
            }
            for (int ii = 0; ii <= nrow; ii++)   //取得实际行数
            {
                IRow row = sheetA.GetRow(ii);
                if (row == null)
                {
                    nrow = ii - 1;
                    break;
                }
                if (row.GetCell(0) == null)
                {
                    nrow = ii - 1;
                    break;
                }
                if (row.GetCell(0).ToString() == "")
                {
                    nrow = ii - 1;
                    break;
                }
            }
            IRow row1 = sheetA.GetRow(0);

            // 建立DataTable的Coloumns,把全部设置为字符
            for (int ii = 0; ii < ncolumn; ii++)
            {
                string str1 = row1.GetCell(ii).ToString().Trim();
                int kk = 0;
                // Counting equal captions and then searching for a free numeric suffix keeps the
                // column names unique, as in the overload above.
                for (int jj = 0; jj < dt.Columns.Count; jj++)
                {
                    if (dt.Columns[jj].Caption == str1)
                    {
                        kk++;
                    }
                }
                if (kk > 0)
                {
                    kk++;
                    while (dt.Columns.Contains(str1 + kk.ToString()))
                    {
                        kk++;
                    }
                    str1 = str1 + kk.ToString();
                }
                DataColumn dc = new DataColumn(str1);
                dt.Columns.Add(dc);
            }

            // Rows 1..nrow are read here; when nrow is 0 or -1 the table keeps its columns and
            // gets no rows.
            for (int ii = 1; ii <= nrow; ii++)
            {
                DataRow dr = dt.NewRow();
                IRow row = sheetA.GetRow(ii);
                for (int jj = 0; jj < ncolumn; jj++)   //读取单元格值
                {
                    ICell cell = row.GetCell(jj);
                    if (row.GetCell(jj) == null)
                    {
                        dr[jj] = "";
                    }
                    else
                    {
                        try
                        {
                            switch (cell.CellType)
                            {
                                case CellType.Blank:
                                    dr[jj] = "";
                                    break;
                                case CellType.String:
                                    dr[jj] = cell.StringCellValue;
                                    break;
                                case CellType.Numeric:
                                    if (cell.CellStyle.DataFormat == 14 || cell.CellStyle.DataFormat == 180 || cell.CellStyle.DataFormat == 181)
                                    {
                                        dr[jj] = cell.DateCellValue.ToShortDateString();
                                    }
                                    else
                                    {
                                        dr[jj] = cell.NumericCellValue;
                                    }
                                    break;
                                case CellType.Formula:
                                    dr[jj] = cell.CachedFormulaResultType == CellType.String ? (object)cell.StringCellValue : cell.NumericCellValue;
                                    break;
                                default:
                                    dr[jj] = "";
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            dr[jj] = cell.ToString();
                        }
                    }
                }
                dt.Rows.Add(dr);
                Application.DoEvents();
            }
            return dt;
        }

        /// <summary>
        /// Reads a fixed rectangle given by 1-based inclusive bounds, with no header row. Columns
        /// are named by position with the 列 suffix, and every row in the range is loaded whether or
        /// not it is empty. Example: firstrow 2, lastrow 4, firstcol 1, lastcol 3 reads zero-based
        /// rows 1..3 and cells 0..2 into columns "1列", "2列" and "3列".
        /// </summary>
        public DataTable ReadCellDt(string Sheetname, int firstrow, int lastrow, int firstcol, int lastcol)
        {
            DataTable dt = new DataTable();

            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = WorkbookFactory.Create(stream);
            }

            ISheet sheetA = hssfworkbook.GetSheet(Sheetname);

            IRow rowTitle = sheetA.GetRow(0);
            IRow row1 = sheetA.GetRow(0);

            int jj = 0;
            // Adds one column per index from firstcol to lastcol, so the table has lastcol -
            // firstcol + 1 columns.
            for (int ii = firstcol; ii <= lastcol; ii++)
            {
                jj++;
                string str1 = jj.ToString() + "列";
                DataColumn dc = new DataColumn(str1);
                dt.Columns.Add(dc);
            }

            // Subtracting one turns firstrow into a 0-based index. lastrow needs no change,
            // because as an exclusive bound it already equals the 0-based index of the last row
            // plus one.
            for (int ii = (firstrow - 1); ii < lastrow; ii++)
            {
                DataRow dr = dt.NewRow();
                IRow row = sheetA.GetRow(ii);
                // jj is the target DataTable column and restarts at 0 for each row, while jjj
                // walks the sheet columns from firstcol - 1.
                jj = 0;
                for (int jjj = (firstcol - 1); jjj < lastcol; jjj++)   //读取单元格值
                {
                    ICell cell = row.GetCell(jjj);
                    if (row.GetCell(jjj) == null)
                    {
                        dr[jj] = "";
                    }
                    else
                    {
                        try
                        {
                            switch (cell.CellType)
                            {
                                case CellType.Blank:
                                    dr[jj] = "";
                                    break;
                                case CellType.String:
                                    dr[jj] = cell.StringCellValue;
                                    break;
                                case CellType.Numeric:
                                    if (cell.CellStyle.DataFormat == 14 || cell.CellStyle.DataFormat == 180 || cell.CellStyle.DataFormat == 181)
                                    {
                                        dr[jj] = cell.DateCellValue.ToShortDateString();
                                    }
                                    else
                                    {
                                        dr[jj] = cell.NumericCellValue;
                                    }
                                    break;
                                case CellType.Formula:
                                    dr[jj] = cell.CachedFormulaResultType == CellType.String ? (object)cell.StringCellValue : cell.NumericCellValue;
                                    break;
                                default:
                                    dr[jj] = "";
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            dr[jj] = cell.ToString();
                        }
                    }
                    jj++;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        // 导出普通EXCEL
        public void toexcel(DataTable dt,  string Sheetname)
        {
            // Adds a sheet to the workbook started by saveexcel, with the column captions in row 0
            // and each DataTable row on the next sheet row. Every cell is written as a string
            // cell, so numbers arrive in the sheet as text. The print scale is 100 percent.
            ISheet sheet1 = hssfworkbook.CreateSheet(Sheetname);   //创建工作簿
            sheet1.PrintSetup.Scale = 100;
            sheet1.PrintSetup.PaperSize = 9;
            IRow row1 = sheet1.CreateRow(0);  //写入EXCEL的行数,我这里指写入到第（1）行,同理可以else addrow来进行下行操作
            ICell cell1;
            for (int ii = 0; ii < dt.Columns.Count; ii++)
            {
                cell1 = HSSFCellUtil.CreateCell(row1, ii, dt.Columns[ii].Caption);
            }
            // nnmax holds the total row count and nn the number of rows written so far, so other
            // code can follow the export through these static fields.
            nnmax = dt.Rows.Count;
            string values1 = "";
            for (int ii = 0; ii < dt.Rows.Count; ii++)
            {
                row1 = sheet1.CreateRow(ii + 1);
                for (int jj = 0; jj < dt.Columns.Count; jj++)
                {
                    values1 = "";
                    // DateTime columns are written as yyyy-MM-dd text. An empty value (DBNull
                    // gives "") stays empty. Other values go through ToString and
                    // Convert.ToDateTime, so they are parsed with the current culture.
                    if (dt.Columns[jj].DataType.ToString() == "System.DateTime")
                    {
                        if (dt.Rows[ii][jj].ToString() != "")
                        {
                            DateTime dtime1 = Convert.ToDateTime(dt.Rows[ii][jj].ToString());
                            values1 = dtime1.ToString("yyyy-MM-dd");
                        }
                    }
                    else
                    {
                        values1 = dt.Rows[ii][jj].ToString();
                    }
                    cell1 = HSSFCellUtil.CreateCell(row1, jj, values1);
                }
                nn = ii + 1;
            }
        }

        // 导出表表EXCEL
        public void cjbtoexcel(DataTable dtbt, DataTable dtcj, string Sheetname, double[] kd, string bt)
        {
            // Builds a report sheet: an optional title row from bt, a multi-row header taken from
            // the rows of dtbt with blank cells merged into their neighbours, then the body rows
            // of dtcj. All cells are bordered and centred, and every row is 21 points high. kd
            // gives each column's width in characters and needs an entry for every dtbt column.
            // Apostrophes are removed from the sheet name, and an empty name becomes 全部.
            Sheetname = Sheetname.Replace("'", "");
            if (Sheetname == "")
            {
                Sheetname = "全部";
            }
            ISheet sheettmp = hssfworkbook.CreateSheet(Sheetname);   //创建工作簿
            sheettmp.PrintSetup.PaperSize = 9;
            sheettmp.PrintSetup.Scale = 200;
            int jrow = 0;
            // With a title, row 0 holds bt merged across all dtbt columns, row 1 stays blank, and
            // the table starts at jrow = 2. Without a title it starts at row 0.
            if (bt != "")
            {
                HSSFCellStyle class3 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                class3.VerticalAlignment = VerticalAlignment.Center;
                class3.Alignment = HorizontalAlignment.Center;
                HSSFFont class30 = (HSSFFont)hssfworkbook.CreateFont();
                class30.FontHeightInPoints = 16;
                class30.FontName = "黑体";
                class3.SetFont(class30);
                IRow rowtmp = sheettmp.CreateRow(0);
                ICell celltmp = HSSFCellUtil.CreateCell(rowtmp, 0, bt);
                celltmp.CellStyle = class3;
                CellRangeAddress cell1 = new CellRangeAddress(0, 0, 0, dtbt.Columns.Count - 1);
                sheettmp.AddMergedRegion(cell1);
                rowtmp = sheettmp.CreateRow(1);
                jrow = 2;
            }
            // Row jrow gets the standard height but no cells here; the rows of dtbt start one row
            // below it, at jrow + 1.
            IRow row1 = sheettmp.CreateRow(jrow);
            row1.HeightInPoints = 21;
            // A single style (thin borders on all four sides, centred both ways, 11-point font) is
            // created once and reused for every header and body cell.
            HSSFCellStyle class1 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
            class1.BorderBottom = BorderStyle.Thin;
            class1.BorderLeft = BorderStyle.Thin;
            class1.BorderRight = BorderStyle.Thin;
            class1.BorderTop = BorderStyle.Thin;
            class1.VerticalAlignment = VerticalAlignment.Center;
            class1.Alignment = HorizontalAlignment.Center;
            HSSFFont class0 = (HSSFFont)hssfworkbook.CreateFont();
            class0.FontName = "宋体";
            class0.FontHeightInPoints = 11;
            class1.SetFont(class0);
            nnmax = dtbt.Rows.Count;
            string str1 = "";
            for (int ii = 0; ii < dtbt.Rows.Count; ii++)
            {
                row1 = sheettmp.CreateRow(jrow + ii + 1);
                row1.HeightInPoints = 21;
                for (int jj = 0; jj < dtbt.Columns.Count; jj++)
                {
                    str1 = "";
                    str1 = dtbt.Rows[ii][jj].ToString();
                    ICell cell1 = HSSFCellUtil.CreateCell(row1, jj, str1);
                    cell1.CellStyle = class1;
                    if (ii == 0)
                    {
                        // Width is measured in 1/256 of a character and set once per column, while
                        // the first header row is written. Example: kd[jj] = 10 gives (10 + 1.72)
                        // * 256 = 3000.32, cast to 3000.
                        sheettmp.SetColumnWidth(jj, (int)((kd[jj] + 1.72) * 256));
                    }
                }
            }

            // Merges header cells. Each non-empty cell in the first header row is extended down
            // over empty cells below it and right over empty cells after it, as one region when
            // both apply. Example: "A","","" in that row merges columns 0..2.
            for (int jj = 0; jj < dtbt.Columns.Count; jj++)
            {
                // k1 keeps the first header row and row11 grows downward from it; k2 grows
                // rightward from jj.
                int row11 = jrow + 1;
                IRow row2 = sheettmp.GetRow(jrow + 1);
                string str2 = row2.GetCell(jj).ToString();
                if (str2 != "")
                {
                    int k1 = row11;
                    int k2 = jj;
                    // Counts the consecutive empty cells below, in the same column. Example: with
                    // jrow 2 and two header rows, "Name" in row 3 above an empty cell in row 4
                    // moves row11 to 4, so rows 3..4 of that column are merged.
                    for (int ii = 1; ii < dtbt.Rows.Count; ii++)
                    {
                        IRow row0 = sheettmp.GetRow(jrow + 1 + ii);
                        if (row0.GetCell(jj).ToString() == "")
                        {
                            row11++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    for (int ii = jj + 1; ii < dtbt.Columns.Count; ii++)
                    {
                        if (row2.GetCell(ii).ToString() == "")
                        {
                            k2++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // The vertical case wins and includes any horizontal extent as well. A
                    // single-row horizontal merge is made only when nothing below was empty.
                    if(k1 != row11 && row11 > 0)
                    {
                        CellRangeAddress cell = new CellRangeAddress(k1, row11, jj, k2);
                        sheettmp.AddMergedRegion(cell);
                    }
                    else if (jj != k2 && k2 > 0)
                    {
                        CellRangeAddress cell = new CellRangeAddress(k1, k1, jj, k2);
                        sheettmp.AddMergedRegion(cell);
                    }
                }
            }

            // Body rows follow straight after the last dtbt row. They are written as string cells
            // in the same bordered style, with no date formatting, and nnmax becomes the body row
            // count.
            nnmax = dtcj.Rows.Count;
            string str3 = "";
            for (int ii = 0; ii < dtcj.Rows.Count; ii++)
            {
                row1 = sheettmp.CreateRow(jrow+1+ii + dtbt.Rows.Count);
                row1.HeightInPoints = 21;
                for (int jj = 0; jj < dtcj.Columns.Count; jj++)
                {
                    str3 = "";
                    str3 = dtcj.Rows[ii][jj].ToString();
                    ICell cell1 = HSSFCellUtil.CreateCell(row1, jj, str3);
                    cell1.CellStyle = class1;

                }
            }
        }

        // 导出特定EXCEL格式
        public void toexcel(DataTable dt, string Sheetname, double[] kd, string bt)
        {
            // Adds a sheet with the same optional title and bordered layout as cjbtoexcel, but the
            // header is one row of column captions at row jrow, and data rows follow from jrow +
            // 1. kd sets the width of every column and needs at least dt.Columns.Count entries.
            // DateTime columns become yyyy-MM-dd text, and nn/nnmax track progress as in the plain
            // toexcel.
            ISheet sheet1 = hssfworkbook.CreateSheet(Sheetname);   //创建工作簿
            sheet1.PrintSetup.Scale = 200;
            sheet1.PrintSetup.PaperSize = 9;

            int jrow = 0;
            if (bt != "")
            {
                HSSFCellStyle class3 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                class3.VerticalAlignment = VerticalAlignment.Center;
                class3.Alignment = HorizontalAlignment.Center;
                HSSFFont class30 = (HSSFFont)hssfworkbook.CreateFont();
                class30.FontHeightInPoints = 16;
                class30.FontName = "黑体";
                class3.SetFont(class30);
                IRow rowtmp = sheet1.CreateRow(0);
                ICell celltmp = HSSFCellUtil.CreateCell(rowtmp, 0, bt);
                celltmp.CellStyle = class3;
                // The title merge spans columns 0..Count-1. Example: with 5 columns it covers
                // cells 0..4 of row 0.
                CellRangeAddress cell1 = new CellRangeAddress(0, 0, 0, dt.Columns.Count - 1);
                sheet1.AddMergedRegion(cell1);
                rowtmp = sheet1.CreateRow(1);
                jrow = 2;
            }
            IRow row1 = sheet1.CreateRow(jrow);
            row1.HeightInPoints = 21;
            HSSFCellStyle class1 = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
            class1.BorderBottom = BorderStyle.Thin;
            class1.BorderLeft = BorderStyle.Thin;
            class1.BorderRight = BorderStyle.Thin;
            class1.BorderTop = BorderStyle.Thin;
            class1.VerticalAlignment = VerticalAlignment.Center;
            class1.Alignment = HorizontalAlignment.Center;
            HSSFFont class0 = (HSSFFont)hssfworkbook.CreateFont();
            class0.FontName = "宋体";
            class0.FontHeightInPoints = 11;
            class1.SetFont(class0);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                ICell cell1 = HSSFCellUtil.CreateCell(row1, i, dt.Columns[i].Caption);
                cell1.CellStyle = class1;
                sheet1.SetColumnWidth(i, (int)((kd[i]+1.72) * 256));
            }
            nnmax = dt.Rows.Count;
            string values1 = "";
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                row1 = sheet1.CreateRow(jrow + 1+j);
                row1.HeightInPoints = 21;
                for (int ii = 0; ii < dt.Columns.Count; ii++)
                {
                    values1 = "";
                    if (dt.Columns[ii].DataType.ToString() == "System.DateTime")
                    {
                        if (dt.Rows[j][ii].ToString() != "")
                        {
                            DateTime dtime1 = Convert.ToDateTime(dt.Rows[j][ii].ToString());
                            values1 = dtime1.ToString("yyyy-MM-dd");
                        }
                    }
                    else
                    {
                        values1 = dt.Rows[j][ii].ToString();
                    }

                    ICell cell1 = HSSFCellUtil.CreateCell(row1, ii, values1);
                    cell1.CellStyle = class1;
                }
                nn = j + 1;
            }
        }


        /// <summary>
        /// Works like the plain toexcel, but without date formatting. Any caption that starts with
        /// "column" in any letter case is written as a blank header cell; this covers the names
        /// Column1, Column2 and so on that a DataTable gives to unnamed columns. The print scale is
        /// 200 percent.
        /// </summary>
        public void toexcelmb(DataTable dt, string Sheetname)
        {
            ISheet sheet1 = hssfworkbook.CreateSheet(Sheetname);   //创建工作簿
            sheet1.PrintSetup.Scale = 200;
            sheet1.PrintSetup.PaperSize = 9;
            IRow row1 = sheet1.CreateRow(0);  //写入EXCEL的行数,我这里指写入到第（0）行,同理可以else addrow来进行下行操作
            ICell cell1;
            for (int ii = 0; ii < dt.Columns.Count; ii++)
            {
                // A caption shorter than six characters cannot start with "column", so it is
                // written unchanged; the length check also keeps Substring(0, 6) in range.
                // Example: "Col" stays, while "ColumnX" and "COLUMN" become "".
                if (dt.Columns[ii].Caption.Length < 6)
                {
                    cell1 = HSSFCellUtil.CreateCell(row1, ii, dt.Columns[ii].Caption);
                }
                else
                {
                    if (dt.Columns[ii].Caption.Substring(0, 6).ToLower() == "column")
                    {
                        cell1 = HSSFCellUtil.CreateCell(row1, ii, "");
                    }
                    else
                    {
                        cell1 = HSSFCellUtil.CreateCell(row1, ii, dt.Columns[ii].Caption);
                    }
                }
            }
            nnmax = dt.Rows.Count;
            string values1 = "";
            for (int ii = 0; ii < dt.Rows.Count; ii++)
            {
                row1 = sheet1.CreateRow(ii + 1);
                for (int jj = 0; jj < dt.Columns.Count; jj++)
                {
                    // Values are written with ToString alone, so DateTime values keep their full
                    // default text.
                    values1 = dt.Rows[ii][jj].ToString();
                    cell1 = HSSFCellUtil.CreateCell(row1, jj, values1);
                }
                nn = ii + 1;
            }
        }

        #region 初始化 (工作薄,工作表,单元格)
        /// <summary>
        /// 工作薄
        /// </summary>
        private static IWorkbook hssfworkbook;
        /// <summary>
        /// 初始化Excel
        /// </summary>
        private static void InitializeWorkbook()
        {
            // Replaces the shared workbook with a new empty .xls (HSSF) workbook, so sheets built
            // earlier and any loaded file are dropped.
            hssfworkbook = new HSSFWorkbook();

            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "示例公司";
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Subject = "导出到Excel";
        }
        #endregion

        #region 写文件
        /// <summary>
        /// 写文件
        /// </summary>
        public string WriteToFile()
        {
            try
            {
                // Writes the shared workbook to filename, creating the file or overwriting an
                // existing one. It returns "成功" when the write completes and "失败" if anything
                // throws, so no exception reaches the caller, who must check the returned text.
                FileStream file = new FileStream(filename, FileMode.Create);
                hssfworkbook.Write(file);
                file.Close();
                return "成功";
            }
            catch
            {
                return "失败";
            }
        }

        /// <summary>
        /// nn counts the rows written by the latest export and nnmax holds its total. Both are
        /// static, so a later export overwrites the values of an earlier one.
        /// </summary>
        public static int nn;
        public static int nnmax;
        #endregion
    }
}
