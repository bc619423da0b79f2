/*
 * Writes .xls workbooks and reads them back through the Excel helper. One test writes a DataTable
 * and reads it back, both as a DataTable and as text lines. Another builds a sheet directly with
 * NPOI that holds repeated headers, a comma inside a cell and a text formula. The third checks the
 * merged header region that cjbtoexcel writes. The writer needs saveexcel before toexcel and
 * WriteToFile, and the reader needs openexcel before any read.
 */
using System.Data;
using System.IO;
using Bririnor.Common;
using Xunit;

namespace calnotra.Tests
{
    public class ExcelTests
    {
        [Fact]
        public void WorkbookWithChineseTextIsWrittenAndReadBack()
        {
            // Path.GetRandomFileName gives each test its own workbook, which the test deletes at
            // its end.
            string file = Path.Combine(Path.GetTempPath(), "calnotra-excel-" + Path.GetRandomFileName() + ".xls");
            DataTable dt = new DataTable();
            dt.Columns.Add("学籍号");
            dt.Columns.Add("姓名");
            dt.Rows.Add("20230001", "张三");
            dt.Rows.Add("20230002", "李四");

            Excel writer = new Excel();
            writer.saveexcel(file);
            writer.toexcel(dt, "学生");
            // WriteToFile reports success by returning the string 成功, which is what is checked
            // here.
            Assert.Equal("成功", writer.WriteToFile());

            Excel reader = new Excel();
            reader.openexcel(file);
            Assert.Equal(new[] { "学生" }, reader.GetSheet());
            DataTable back = reader.ReadCellDt("学生");
            Assert.Equal(new[] { "学籍号", "姓名" }, new[] { back.Columns[0].ColumnName, back.Columns[1].ColumnName });
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal("张三", back.Rows[0]["姓名"].ToString());
            Assert.Equal("20230002", back.Rows[1]["学籍号"].ToString());
            // ReadCell gives the headers joined by commas as its first line, then each data row
            // joined by tabs.
            Assert.Equal(new[] { "学籍号,姓名", "20230001\t张三", "20230002\t李四" }, reader.ReadCell("学生", new System.Windows.Forms.ProgressBar()));
            File.Delete(file);
        }

        [Fact]
        public void RepeatedHeadersCommasAndTextFormulasAreReadAsTheyStand()
        {
            string file = Path.Combine(Path.GetTempPath(), "calnotra-excel-" + Path.GetRandomFileName() + ".xls");
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = book.CreateSheet("成绩");
            var head = sheet.CreateRow(0);
            var row = sheet.CreateRow(1);
            // The three 分 headers are expected to come back from ReadCellDt as 分, 分2 and 分3, in
            // both ColumnName and Caption.
            string[] names = { "姓名", "分", "分", "分" };
            for (int i = 0; i < names.Length; i++)
            {
                head.CreateCell(i).SetCellValue(names[i]);
            }
            row.CreateCell(0).SetCellValue("张三,李");
            row.CreateCell(1).SetCellFormula("\"优\"&\"秀\"");
            row.CreateCell(2).SetCellValue(80);
            row.CreateCell(3).SetCellValue(90);
            // Evaluating the formula caches its text result in the file, so the reader is expected
            // to see 优秀 in that cell rather than the formula.
            NPOI.HSSF.UserModel.HSSFFormulaEvaluator.EvaluateAllFormulaCells(book);
            using (FileStream stream = File.Create(file))
            {
                book.Write(stream);
            }

            Excel reader = new Excel();
            reader.openexcel(file);
            DataTable back = reader.ReadCellDt("成绩");
            Assert.Equal(new[] { "姓名", "分", "分2", "分3" }, new[] { back.Columns[0].ColumnName, back.Columns[1].ColumnName, back.Columns[2].ColumnName, back.Columns[3].Caption });
            Assert.Equal("优秀", back.Rows[0][1].ToString());
            Assert.Equal("分3", reader.ReadCellDt("成绩", new System.Windows.Forms.ProgressBar()).Columns[3].ColumnName);
            // ReadCell, unlike ReadCellDt, keeps the repeated headers unrenamed and writes the
            // comma inside 张三,李 as it stands.
            Assert.Equal(new[] { "姓名,分,分,分", "张三,李\t优秀\t80\t90" }, reader.ReadCell("成绩", new System.Windows.Forms.ProgressBar()));
            File.Delete(file);
        }

        [Fact]
        public void ScoreBookHeaderCellsMergeDownAndRightWithoutOverlap()
        {
            string file = Path.Combine(Path.GetTempPath(), "calnotra-excel-" + Path.GetRandomFileName() + ".xls");
            DataTable head = new DataTable();
            head.Columns.Add("a");
            head.Columns.Add("b");
            head.Columns.Add("c");
            // Header rows land from sheet row 2 on. 姓名 sits at A2, with a blank at B2 to its right
            // and blanks at A3 and B3 below, so they merge into the single region A2:B3. 语文 and 分
            // have no blanks beside them, so the sheet has exactly one merged region.
            head.Rows.Add("姓名", "", "语文");
            head.Rows.Add("", "", "分");
            DataTable body = head.Clone();
            body.Rows.Add("张三", "", "90");

            Excel writer = new Excel();
            writer.saveexcel(file);
            writer.cjbtoexcel(head, body, "成绩", new double[] { 10, 10, 10 }, "");
            Assert.Equal("成功", writer.WriteToFile());

            var sheet = NPOI.SS.UserModel.WorkbookFactory.Create(file).GetSheet("成绩");
            Assert.Equal(1, sheet.NumMergedRegions);
            Assert.Equal("A2:B3", sheet.GetMergedRegion(0).FormatAsString());
            File.Delete(file);
        }
    }
}
