/*
 * Exercises the business and data layer classes directly against the test database without opening
 * a window. It covers term records, attached tables that follow a student's 学籍号 through renames
 * and deletes, subject score columns in TBCJ, rollback of a failed transaction, and storing a
 * photo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Bririnor.BLL;
using Bririnor.DBUtility;
using Xunit;

namespace calnotra.Tests
{
    [Collection("db")]
    public class DatabaseTests
    {
        [Fact]
        public void TermIsAddedAndListedBackNewestFirst()
        {
            // The ids are expected to be consecutive, so nothing else may insert into Tbxq between
            // the two Add calls.
            int first = new Tbxq { 学期 = "2024-2025学年第一学期", 顺序 = 90, 当前学期 = "否", 建立时间 = new DateTime(2024, 9, 1, 8, 30, 0) }.Add();
            int second = new Tbxq { 学期 = "2024-2025学年第二学期", 顺序 = 91, 当前学期 = "是", 建立时间 = new DateTime(2025, 2, 17) }.Add();
            Assert.True(first > 0);
            Assert.Equal(first + 1, second);

            // GetList(1, filter, order) returns the top row, so with 顺序 descending the term with
            // 91 comes before the one with 90.
            DataTable top = new Tbxq().GetList(1, "顺序>=90", "顺序 desc");
            Assert.Single(top.Rows);
            Assert.Equal("2024-2025学年第二学期", top.Rows[0]["学期"]);
            Assert.Equal(second, top.Rows[0]["id"]);
            Assert.Equal(new DateTime(2025, 2, 17), top.Rows[0]["建立时间"]);
            // Reading back by id must keep the time of day stored in 建立时间.
            Assert.Equal(new DateTime(2024, 9, 1, 8, 30, 0), new Tbxq(first).建立时间);
        }

        [Fact]
        public void AttachedTableIsCreatedFollowsTheStudentAndIsRenamedAndDropped()
        {
            var student = new tbdata { Tbname = "tbxj", ht = new Hashtable { { "学籍号", "文本型" }, { "姓名", "文本型" } } };
            student.htdata = new Hashtable { { "学籍号", "T2024001" }, { "姓名", "张三" } };
            student.add();

            Assert.True(new tbfjb { 类别 = "学籍", 名称 = "家庭信息", 属性 = "附加", 显示 = "是", 顺序 = "5" }.Add());
            Assert.True(DbHelperSQL.TabExists("家庭信息"));
            // addfjb creates the attached row for T2024001.
            new tbdata { Tbname = "家庭信息", ht = new Hashtable(), htdata = new Hashtable() }.addfjb("T2024001");

            student.htdata = new Hashtable { { "学籍号", "T2024002" } };
            // Changing the 学籍号 through updatebh carries the attached row over to T2024002.
            student.updatebh("T2024001");
            Assert.Equal(1, new tbdata().Getlist("家庭信息", "T2024002").Tables[0].Rows.Count);

            int id = int.Parse(new tbfjb().GetBmid("家庭信息", "学籍"));
            // Renaming the tbfjb record renames its table as well.
            new tbfjb(id) { 名称 = "家庭情况" }.Update("家庭信息");
            Assert.False(DbHelperSQL.TabExists("家庭信息"));
            Assert.True(DbHelperSQL.TabExists("家庭情况"));

            // Deleting the student also removes its attached rows.
            Assert.True(student.Delete("T2024002"));
            Assert.Equal(0, new tbdata().Getlist("家庭情况", "T2024002").Tables[0].Rows.Count);

            // Deleting the tbfjb record drops its table.
            new tbfjb().Delete(id, "家庭情况");
            Assert.False(DbHelperSQL.TabExists("家庭情况"));
        }

        [Fact]
        public void ExamSubjectAddsScoreColumnsAndRenamesIt()
        {
            new Tbkskm { 名称 = "物理", 顺序 = 7 }.Add();
            // Adding a subject adds four columns to TBCJ: the score and its 班名, 校名 and 等级 columns.
            foreach (string column in new[] { "物理", "物理班名", "物理校名", "物理等级" })
                Assert.True(DbHelperSQL.ColumnExists("TBCJ", column));

            var subject = new Tbkskm();
            subject.GetModel(Convert.ToInt32(subject.GetList("名称='物理'").Tables[0].Rows[0]["id"]));
            subject.名称 = "物理A";
            subject.Update("物理");
            Assert.True(DbHelperSQL.ColumnExists("tbcj", "物理A"));
            Assert.False(DbHelperSQL.ColumnExists("tbcj", "物理"));

            DbHelperSQL.ExecuteSql("insert into tbcj (父id,学籍号,物理A,物理A班名) values (1,'T9',88.5,'3')");
            DataRow row = DbHelperSQL.Query("select 物理A,物理A班名 from tbcj where 学籍号='T9'").Tables[0].Rows[0];
            // The score reads back as a decimal and 班名 as an int.
            Assert.Equal(88.5m, row["物理A"]);
            Assert.Equal(3, row["物理A班名"]);
        }

        [Fact]
        public void FailingStatementRollsBackTheTransaction()
        {
            // The first statement is valid and the second names a table that does not exist, so
            // ExecuteSqlTran throws and the first insert must not remain.
            var sqls = new List<string> { "insert into Tbxq (学期,顺序) values ('回滚学期',1)", "insert into 不存在的表 (a) values (1)" };
            Assert.Throws<SqlException>(() => DbHelperSQL.ExecuteSqlTran(sqls));
            Assert.False(DbHelperSQL.Exists("select count(1) from Tbxq where 学期='回滚学期'"));
        }

        [Fact]
        public void PhotoIsStoredAndReadBack()
        {
            new tbdata { Tbname = "tbxj", ht = new Hashtable { { "学籍号", "文本型" } }, htdata = new Hashtable { { "学籍号", "P2024001" } } }.add();
            // 10000 bytes from a fixed seed give the same photo on every run; the file is deleted
            // after saving, so the read-back comes from the database.
            byte[] photo = new byte[10000];
            new Random(7).NextBytes(photo);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, photo);
            new tbdata().savephoto(file, "tbxj", "P2024001");
            File.Delete(file);

            Assert.Equal(photo, (byte[])new tbdata().Getlist("tbxj", "P2024001", "照片").Tables[0].Rows[0]["照片"]);
        }
    }
}
