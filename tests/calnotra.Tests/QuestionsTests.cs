using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.DBUtility;
using Xunit;

namespace calnotra.Tests
{
    [Collection("db")]
    public class QuestionsTests
    {
        static int Id(string sql, params object[] v)
        {
            return Convert.ToInt32(DbHelperSQL.GetSingle(sql + ";select @@IDENTITY", v.Select((x, i) => new SqlParameter("@p" + i, x)).ToArray()));
        }

        static DataTable Rows(string sql, params object[] v)
        {
            return DbHelperSQL.Query(sql, v.Select((x, i) => new SqlParameter("@p" + i, x)).ToArray()).Tables[0];
        }

        /// <summary>
        /// A cohort jb with classes 一班 (code 1) and 二班 (code 2), an exam and its score table for jb with the
        /// given subjects, opened as ScoreEntryForm opens it (userqx.opencjb).
        /// </summary>
        static ScoreTables.ScoreTableInfo OpenTable(string jb, string kms)
        {
            int jbid = Id("insert into Tbjb(名称,当前年级) values(@p0,'七年级')", jb);
            Id("insert into Tbbj(父id,班级名称,班级代码,学期) values(@p0,'一班','1',@p1)", jbid, jb + "学期");
            Id("insert into Tbbj(父id,班级名称,班级代码,学期) values(@p0,'二班','2',@p1)", jbid, jb + "学期");
            int ks = Id("insert into Tbcjb(父id,考试名称) values(0,@p0)", jb + "期中");
            string mc = jb + "(七年级)期中";
            int id = Id("insert into Tbcjb(父id,考试名称,成绩表名,届别,年级,学期,科目) values(@p0,'期中',@p1,@p2,'七年级',@p3,@p4)", ks, mc, jb, jb + "学期", kms);
            var info = new ScoreTables.ScoreTableInfo { id = id.ToString(), 父id = ks.ToString(), 成绩表名 = mc, 考试名称 = "期中", 科目 = kms, 届别 = jb, jbid = jbid.ToString(), 年级 = "七年级", 学期 = jb + "学期" };
            typeof(MainForm).Assembly.GetType("calnotra.userqx").GetField("opencjb").SetValue(null, info);
            return info;
        }

        static void SetCount(bool szdt, string km, int stsl, int sl)
        {
            frmszstsl frm = new frmszstsl { szdt = szdt, km = km, stsl = stsl };
            Ui.Call(frm, "OnLoad", EventArgs.Empty);
            Ui.Get<NumericUpDown>(frm, "numericUpDown1").Value = sl;
            Ui.Answer(() => Ui.Click(frm, "button1_Click"), "Yes");
        }

        [Fact]
        public void QuestionNamesAreSetPerSubjectAndImportedIntoAnotherTable()
        {
            ScoreTables.ScoreTableInfo a = OpenTable("题名届", "语文,数学,总分");
            SetCount(true, "语文", 0, 2);
            SetCount(false, "语文", 0, 4);

            using (frmszcjdt frm = new frmszcjdt { opencjb = a })
            {
                frm.Show();
                TreeView tv = Ui.Get<TreeView>(frm, "tv1");
                Assert.Equal(new[] { "语文", "数学" }, tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                FlexCell.Grid dt = Ui.Get<FlexCell.Grid>(frm, "grid1");
                Assert.Equal(3, dt.Rows);
                int mc = Enumerable.Range(1, dt.Cols - 1).First(c => dt.Cell(0, c).Text == "大题名称");
                int fw = Enumerable.Range(1, dt.Cols - 1).First(c => dt.Cell(0, c).Text == "小题范围");
                dt.Cell(1, mc).Text = "选择题";
                dt.Cell(1, fw).Text = "１－３";
                Assert.Equal("1-3", dt.Cell(1, fw).Text);
                Assert.Equal(new[] { "小题范围超过当前已设置小题数量。" }, Ui.Answer(() => dt.Cell(2, fw).Text = "4-5"));
                Assert.Equal("", dt.Cell(2, fw).Text);
            }
            DataTable dts = Rows("select 大题名称,小题范围 from Tbcjdtsz where 父id=@p0 and 科目='语文' order by id", a.id);
            Assert.Equal(new[] { "选择题|1-3", "第2题|" }, dts.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));

            SetCount(false, "语文", 4, 3);
            Assert.Equal(new[] { "第1题", "第2题", "第3题" }, Rows("select 小题名称 from Tbcjxtsz where 父id=@p0 order by id", a.id).Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            ScoreTables.ScoreTableInfo b = OpenTable("题名届二", "语文,总分");
            SetCount(true, "语文", 0, 5);
            ExamSettingsImportForm import = new ExamSettingsImportForm();
            Ui.Call(import, "OnLoad", EventArgs.Empty);
            ListBox list = Ui.Get<ListBox>(import, "listBox1");
            list.SelectedIndex = list.Items.IndexOf(a.成绩表名);
            Assert.Equal(new[] { "导入完成：大题2题，小题3题" }, Ui.Answer(() => Ui.Click(import, "button1_Click"), "Yes").Skip(1));
            Assert.Equal(new[] { "选择题|1-3", "第2题|" }, Rows("select 大题名称,小题范围 from Tbcjdtsz where 父id=@p0 order by id", b.id).Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
            Assert.Equal(3, new Tbcjxtsz().GetListCount(" 父id=" + b.id));
        }
    }
}
