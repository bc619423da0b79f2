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
            // A random name in the temp folder keeps parallel or leftover runs from sharing a
            // file.
            string file = Path.Combine(Path.GetTempPath(), "calnotra-excel-" + Path.GetRandomFileName() + ".xls");
            DataTable dt = new DataTable();
            dt.Columns.Add("学籍号");
            dt.Columns.Add("姓名");
            dt.Rows.Add("20230001", "张三");
            dt.Rows.Add("20230002", "李四");

            Excel writer = new Excel();
            // The target file is set before any sheet is added. WriteToFile reports "成功" on
            // success.
            writer.saveexcel(file);
            writer.toexcel(dt, "学生");
            Assert.Equal("成功", writer.WriteToFile());

            Excel reader = new Excel();
            reader.openexcel(file);
            Assert.Equal(new[] { "学生" }, reader.GetSheet());
            DataTable back = reader.ReadCellDt("学生");
            Assert.Equal(new[] { "学籍号", "姓名" }, new[] { back.Columns[0].ColumnName, back.Columns[1].ColumnName });
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal("张三", back.Rows[0]["姓名"].ToString());
            Assert.Equal("20230002", back.Rows[1]["学籍号"].ToString());
            // ReadCell gives the header row joined by commas, then each data row joined by tabs.
            Assert.Equal(new[] { "学籍号,姓名", "20230001\t张三", "20230002\t李四" }, reader.ReadCell("学生", new System.Windows.Forms.ProgressBar()));
            File.Delete(file);
        }
    }
}
