/*
 * Drives the score forms through their handlers against the test database. Each test uses its own
 * term, 届别, grade and exam names, so tests in the shared "db" collection don't match one another's
 * rows. 建成绩表 sets these up and batch-creates a score table. 打开 loads ScoreEntryForm and opens that
 * table. 建表并加学生 adds two classes and four students, either through the register import or by
 * writing tbcj rows directly. The open table is read through the static field userqx.opencjb by
 * reflection, so 表 is used only after 打开 has run, and results are read back with 成绩 and 列.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.Common;
using Bririnor.DBUtility;
using Xunit;

namespace calnotra.Tests
{
    /// <summary>
    /// 成绩：每个测试用自己的学期、届别、年级、考试名称(后缀 s)，经批量新建成绩表建表，在 ScoreEntryForm 中打开
    /// </summary>
    [Collection("db")]
    public class ScoresTests
    {
        /// <summary>
        /// Six hex characters of a new GUID. xUnit makes a new instance for each test, so each test
        /// gets its own suffix for every name it creates and looks up.
        /// </summary>
        readonly string s = Guid.NewGuid().ToString("N").Substring(0, 6);
        string 学期 => "学期" + s;
        string 届别 => "届" + s;
        string 年级 => "年级" + s;
        /// <summary>
        /// The table name the test expects to see in listBox1. With s = "a1b2c3" it is
        /// 届a1b2c3学期a1b2c3(年级a1b2c3)期中a1b2c3, and 打开 selects exactly this text.
        /// </summary>
        string 表名 => 届别 + 学期 + "(" + 年级 + ")期中" + s;

        /// <summary>打开的成绩表(userqx.opencjb)</summary>
        static ScoreTables.ScoreTableInfo 表 => (ScoreTables.ScoreTableInfo)typeof(ScoreEntryForm).Assembly.GetType("calnotra.userqx").GetField("opencjb").GetValue(null);

        static void Sql(string sql, params object[] v)
        {
            DbHelperSQL.ExecuteSql(sql, v.Select((x, i) => new SqlParameter("@p" + i, x)).ToArray());
        }

        /// <summary>
        /// Passes the action and the replies "Yes" and "OK" to Ui.Answer, then asserts that the
        /// returned messages equal msgs in order. When no msgs are given, it asserts that the
        /// returned sequence is empty.
        /// </summary>
        static void Ok(Action a, params string[] msgs)
        {
            Assert.Equal(msgs, Ui.Answer(a, "Yes", "OK"));
        }

        /// <summary>
        /// 学期、考试名称、考试级别、年级科目用程序的窗口建；届别(没有窗口)直接写入；再批量新建成绩表
        /// </summary>
        void 建成绩表()
        {
            Ui.Login();
            var xq = new SemesterForm();
            Ui.Get<TextBox>(xq, "textBox1").Text = 学期;
            Ui.Click(xq, "simpleButton1_Click");
            var ks = new ExamNameSettingsForm();
            Ui.Get<TextBox>(ks, "textBox1").Text = "期中" + s;
            Ui.Click(ks, "simpleButton1_Click");
            var jb = new CategorySettingsForm { name = "考试级别" };
            Ui.Get<TextBox>(jb, "textBox1").Text = "校级" + s;
            Ui.Click(jb, "simpleButton1_Click");
            new Tbjb { 名称 = 届别, 当前年级 = 年级, 顺序 = 1 }.Add();

            var km = new SubjectSettingsForm();
            Ui.Get<TextBox>(km, "textBox1").Text = 年级;
            Ui.Click(km, "simpleButton1_Click");
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(km, "grid1");
            foreach (string k in new[] { "语文", "数学" })
            {
                // Each subject goes into the grid's last row (g.Rows - 1), columns 1 to 3, and is
                // saved on its own. The loop therefore expects the success message twice.
                g.Cell(g.Rows - 1, 1).Text = k;
                g.Cell(g.Rows - 1, 2).Text = "100";
                g.Cell(g.Rows - 1, 3).Text = "1";
                Ok(() => Ui.Click(km, "simpleButton2_Click"), "保存" + 年级 + "科目成功！");
            }

            var pl = new BatchScoreTableForm();
            // The Load handler runs before any combo box is set and before the loop reads
            // checkedListBox1's items.
            Ui.Click(pl, "frmxjcjbpl_Load");
            Ui.Get<ComboBox>(pl, "comboBox4").Text = 学期;
            Ui.Get<ComboBox>(pl, "comboBox3").Text = "期中" + s;
            Ui.Get<ComboBox>(pl, "comboBox6").Text = "校级" + s;
            CheckedListBox c = Ui.Get<CheckedListBox>(pl, "checkedListBox1");
            // Checks only the item equal to this test's 届别 and unchecks every other item, so 届别
            // entries left by other tests are not batch-created here.
            for (int i = 0; i < c.Items.Count; i++) c.SetItemChecked(i, c.Items[i].ToString() == 届别);
            Ok(() => Ui.Click(pl, "simpleButton2_Click"), "批量新建考试名称成功!");
        }

        /// <summary>
        /// 两个班、四个学生：从学籍中导入到成绩表，或直接写入成绩表
        /// </summary>
        ScoreEntryForm 建表并加学生(bool 从学籍导入 = false)
        {
            建成绩表();
            int jbid = Convert.ToInt32(new Tbjb().Getjbid(届别));
            foreach (string bj in new[] { "一班", "二班" })
                new Tbbj { 父id = jbid, 班级名称 = bj + s, 学期 = 学期, 组合班级 = "", 顺序 = 1 }.Add();
            // The table is opened before any student is added, because each row takes 表.id as its
            // 父id.
            ScoreEntryForm f = 打开();
            string[] xs = { "一班|甲", "一班|乙", "二班|丙", "二班|丁" };
            // One Tbcj object is reused for all four rows. Each pass overwrites the same htdata
            // keys before calling AddCj.
            Tbcj cj = new Tbcj();
            cj.GetColumn("");
            for (int i = 0; i < xs.Length; i++)
            {
                // Each xs entry is class|name, and both parts get the suffix. For example, entry 0
                // becomes 学籍号 a1b2c30, name 甲a1b2c3 and class 一班a1b2c3, followed by 届别, 年级 and
                // 表.id.
                string[] x = { s + i, xs[i].Split('|')[1] + s, 届别, 年级, xs[i].Split('|')[0] + s, 表.id };
                if (从学籍导入)
                    Sql("insert into tbxj (学籍号,姓名,届别,年级,班级,在籍) values (@p0,@p1,@p2,@p3,@p4,1)", x.Take(5).ToArray());
                else
                {
                    // Pairs each column name with the value in the same position, so 父id receives
                    // 表.id and ties the row to the open table.
                    foreach (var kv in new[] { "学籍号", "姓名", "届别", "年级", "班级", "父id" }.Zip(x, (k, v) => new { k, v })) cj.htdata[kv.k] = kv.v;
                    cj.AddCj();
                }
            }
            if (从学籍导入)
            {
                // The import form gets the open table as OpenedGrade. The expected message counts
                // the four tbxj rows just written.
                var dr = new StudentInfoImportForm { OpenedGrade = 表 };
                Ui.Click(dr, "StudentInfoImportForm_Load");
                Ok(() => Ui.Click(dr, "simpleButton1_Click"), "导入4条学籍信息到成绩表中成功！");
                等计时关闭();
            }
            // 刷新 runs after all rows exist, so the grid the tests read includes them.
            Ui.Call(f, "刷新");
            return f;
        }

        /// <summary>
        /// TimerCloseMsg 两秒后关闭"提示"框：等它过去，免得它关掉后面的提示框
        /// </summary>
        static void 等计时关闭()
        {
            // Pumps the message loop for 2.2 s in 20 ms steps, so a WinForms timer on this thread
            // can tick while the test waits.
            for (DateTime end = DateTime.Now.AddSeconds(2.2); DateTime.Now < end; System.Threading.Thread.Sleep(20)) Application.DoEvents();
        }

        ScoreEntryForm 打开()
        {
            var f = new ScoreEntryForm();
            Ui.Click(f, "ScoreEntryForm_Load");
            Ui.Get<ComboBox>(f, "comboBox1").Text = 学期;
            Ui.Get<ListBox>(f, "listBox1").SelectedItem = 表名;
            Ui.Click(f, "button1_Click");
            return f;
        }

        static FlexCell.Grid 表格(ScoreEntryForm f) => Ui.Get<FlexCell.Grid>(f, "grid1");

        /// <summary>
        /// Returns the first column whose header text (row 0) equals name. First throws
        /// InvalidOperationException when no header matches, and one test relies on that to show a
        /// column is gone.
        /// </summary>
        static int 列(FlexCell.Grid g, string name) => Enumerable.Range(0, g.Cols).First(j => g.Cell(0, j).Text == name);

        /// <summary>
        /// 表格中按姓名找行，填入各科成绩
        /// </summary>
        void 填(ScoreEntryForm f, string 姓名, string 语文, string 数学)
        {
            FlexCell.Grid g = 表格(f);
            // Searches data rows from 1, since row 0 holds headers, and matches the name with the
            // suffix added. First throws if no row matches.
            int r = Enumerable.Range(1, g.Rows - 1).First(i => g.Cell(i, 列(g, "姓名")).Text == 姓名 + s);
            g.Cell(r, 列(g, "语文")).Text = 语文;
            g.Cell(r, 列(g, "数学")).Text = 数学;
        }

        DataRow 成绩(string 姓名)
        {
            // Filters tbcj by the open table's id and the suffixed name, then returns the first
            // row. Rows[0] throws IndexOutOfRangeException if there is no such row.
            return new Tbcj().GetList(" 父id=" + 表.id + " and 姓名='" + 姓名 + s + "'").Tables[0].Rows[0];
        }

        [Fact]
        public void BatchCreatedTableAppearsInScoreEntryListWithTheGradesSubjects()
        {
            建成绩表();
            ScoreEntryForm f = 打开();
            Assert.Contains(表名, Ui.Get<ListBox>(f, "listBox1").Items.Cast<string>());
            Assert.Equal(表名, 表.成绩表名);
            // Holds the grade's two subjects in the order they were saved, then 总分.
            Assert.Equal("语文,数学,总分", 表.科目);
            Assert.Equal(new Tbjb().Getjbid(届别), 表.jbid);

            var km = new SubjectSettingsForm2 { id = 表.id };
            Ui.Click(km, "SubjectSettingsForm2_Load");
            // Item 1 is the second subject, 数学. Unchecking it and saving removes it, so after 刷新
            // 科目 drops 数学 and 列 throws for that column.
            Ui.Get<CheckedListBox>(km, "checkedListBox1").SetItemChecked(1, false);
            Ok(() => Ui.Click(km, "simpleButton1_Click"), "保存成功！");
            Ui.Call(f, "刷新");
            Assert.Equal("语文,总分", 表.科目);
            Assert.Throws<InvalidOperationException>(() => 列(表格(f), "数学"));
        }

        [Fact]
        public void ColumnDisplayFormHidesAndShowsScoreColumns()
        {
            建成绩表();
            ScoreEntryForm f = 打开();
            FlexCell.Grid g = 表格(f);
            var xs = new ColumnDisplayForm { TableKind = "成绩", ScoreEntryHost = f };
            Ui.Click(xs, "ColumnDisplayForm_Load");
            CheckedListBox c = Ui.Get<CheckedListBox>(xs, "checkedListBox1");
            Assert.False(c.GetItemChecked(c.Items.IndexOf("语文班名")));
            c.SetItemChecked(c.Items.IndexOf("考号"), false);
            c.SetItemChecked(c.Items.IndexOf("语文班名"), true);
            Ui.Click(xs, "simpleButton1_Click");
            // A hidden column keeps its place with width 0, so 列 still finds 考号; a column that is
            // shown gets width 60.
            Assert.Equal(0, g.Column(列(g, "考号")).Width);
            Assert.Equal(60, g.Column(列(g, "语文班名")).Width);
        }

        [Fact]
        public void StudentsCopiedInShowAsRowsAndATypedScoreIsSaved()
        {
            ScoreEntryForm f = 建表并加学生(true);
            FlexCell.Grid g = 表格(f);
            // Four student rows plus the header row make 5.
            Assert.Equal(5, g.Rows);
            // Both sides are sorted because the test does not depend on the grid's row order.
            Assert.Equal(new[] { "甲", "乙", "丙", "丁" }.Select(x => x + s).OrderBy(x => x), Enumerable.Range(1, 4).Select(i => g.Cell(i, 列(g, "姓名")).Text).OrderBy(x => x));

            填(f, "甲", "88.5", "");
            // Only one cell changed, so the save reports one value, and 语文 reads back as the
            // decimal 88.5m.
            Ok(() => Ui.Click(f, "保存_Click"), "保存成功！共修改1个数据");
            Assert.Equal(88.5m, 成绩("甲")["语文"]);
            填(f, "乙", "8.5.5", "");
            // The expected message names 乙's grid row (1 to 4), found the same way 填 finds it.
            // Nothing is written, so 语文 stays DBNull.
            Ok(() => Ui.Click(f, "保存_Click"), "第" + Enumerable.Range(1, 4).First(i => g.Cell(i, 列(g, "姓名")).Text == "乙" + s) + "行【语文】必须为一个数值！");
            Assert.Equal(DBNull.Value, 成绩("乙")["语文"]);
        }

        [Fact]
        public void StudentsOfAScoreTableAreSavedToTheRegister()
        {
            建表并加学生();
            // Copies 学籍号 into 考号 so that the mapping below can carry it to 身份证件号.
            Sql("update tbcj set 考号=学籍号 where 父id=@p0", 表.id);
            // With ExportMode set, the form copies score-table students into tbxj, as the message
            // and the tbxj query below check.
            var dc = new StudentInfoImportForm { OpenedGrade = 表, ExportMode = true };
            Ui.Click(dc, "StudentInfoImportForm_Load");
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(dc, "grid1");
            // Finds the mapping row whose column 1 reads 考号 and sets its column 2 to 身份证件号.
            g.Cell(Enumerable.Range(1, g.Rows - 1).First(i => g.Cell(i, 1).Text == "考号"), 2).Text = "身份证件号";
            Ok(() => Ui.Click(dc, "simpleButton1_Click"), "从成绩表中导入学籍信息成功！");
            // Student 0 has 学籍号 s + "0", so its copied 身份证件号 must equal that same value.
            Assert.Equal(s + "0", DbHelperSQL.GetSingle("select 身份证件号 from tbxj where 学籍号=@h", new SqlParameter("@h", s + "0")));
        }

        [Fact]
        public void NumberCheckTakesAtMostOneDotAndAtLeastOneDigit()
        {
            // IsNumber is found on calnotra.CommonUtil by reflection and invoked as a static
            // method.
            var isNumber = typeof(MainForm).Assembly.GetType("calnotra.CommonUtil").GetMethod("IsNumber");
            // The first four cases must pass. The other seven must fail: two or more dots, a lone
            // sign or dot, a blank and an empty string. Where keeps the input order, so the result
            // compares with Take(4).
            string[] cases = { "88.5", "-3", ".5", " 7 ", "8.5.5", "1.2.3", "-", "+", ".", " ", "" };
            Assert.Equal(cases.Take(4), cases.Where(x => (bool)isNumber.Invoke(null, new object[] { x })));
        }

        [Fact]
        public void LockedTableRefusesSavingUntilUnlocked()
        {
            ScoreEntryForm f = 建表并加学生();
            // 锁定 is called with true and then false. While the table is locked, the save is
            // refused and 语文 stays DBNull; after unlocking, the same 70 is saved.
            Ui.Call(f, "锁定", true);
            填(f, "甲", "70", "");
            Ok(() => Ui.Click(f, "保存_Click"), "此成绩表已锁定，不能修改成绩！");
            Assert.Equal(DBNull.Value, 成绩("甲")["语文"]);
            Ui.Call(f, "锁定", false);
            填(f, "甲", "70", "");
            Ok(() => Ui.Click(f, "保存_Click"), "保存成功！共修改1个数据");
            Assert.Equal(70m, 成绩("甲")["语文"]);
        }

        [Fact]
        public void EntryWindowAndReadOnlyUserAndTeachersSubjectsLimitSaving()
        {
            ScoreEntryForm f = 建表并加学生();
            // Sets an entry window that has already passed, so the first save is refused and the
            // message quotes the window.
            Sql("update tbcjb set 录入开始日期='2000-01-01', 录入结束日期='2000-01-02' where id=@p0", 表.id);
            // The group's 管理科目 is 管理任教科目, and tbrkjs below assigns 老师 only 语文. So of the values 60
            // and 61, only 语文 is saved.
            Sql("insert into tbyhz (名称,管理范围,管理科目) values (@p0,'不限制管理范围','管理任教科目')", "教师组" + s);
            // Two users in that group, both with password "1": 老师 has 只能读取数据 否 and 只读 has 是.
            Sql("insert into tbuser (名称,密码,用户组,只能读取数据) values (@p0,'1',@p1,'否'),(@p2,'1',@p1,'是')", "老师" + s, "教师组" + s, "只读" + s);
            Sql("insert into tbrkjs (学期,届别,科目,任课教师) values (@p0,@p1,'语文',@p2)", 学期, 届别, "老师" + s);
            // The finally block logs back in as the default user, so later tests don't run as 只读.
            try
            {
                Ui.Login("老师" + s, "1");
                f = 打开();
                填(f, "甲", "60", "61");
                Ok(() => Ui.Click(f, "保存_Click"), "现在不是成绩录入时间(2000-01-01至2000-01-02)，不能修改成绩！");
                // Clearing both dates removes the window. One value is then saved, 语文, while 数学
                // stays DBNull.
                Sql("update tbcjb set 录入开始日期='', 录入结束日期='' where id=@p0", 表.id);
                填(f, "甲", "60", "61");
                Ok(() => Ui.Click(f, "保存_Click"), "保存成功！共修改1个数据");
                Assert.Equal(60m, 成绩("甲")["语文"]);
                Assert.Equal(DBNull.Value, 成绩("甲")["数学"]);

                Ui.Login("只读" + s, "1");
                f = 打开();
                填(f, "乙", "50", "");
                Ok(() => Ui.Click(f, "保存_Click"), "你是只读用户，不能修改成绩！");
            }
            finally { Ui.Login(); }
        }

        [Fact]
        public void FillDataWritesAColumnAndQueryFiltersTheRows()
        {
            ScoreEntryForm f = 建表并加学生();
            // ColumnInfos is the result of calling 可改列 on the score form, cast to List<string>.
            var tc = new FillDataForm { ScoreEntryHost = f, ColumnInfos = (System.Collections.Generic.List<string>)Ui.Call(f, "可改列") };
            Ui.Click(tc, "FillDataForm_Load");
            Ui.Get<ComboBox>(tc, "comboBox1").Text = "数学";
            // Start 60 and step 10 fill the four rows in grid order with 60, 70, 80 and 90, which
            // the grid shows with one decimal.
            Ui.Get<TextBox>(tc, "textBox1").Text = "60";
            Ui.Get<TextBox>(tc, "textBox2").Text = "10";
            Ok(() => Ui.Click(tc, "simpleButton1_Click"), "自动填充成功!");
            Assert.True(f.tc);
            Ui.Call(f, "刷新");
            FlexCell.Grid g = 表格(f);
            Assert.Equal(new[] { "60.0", "70.0", "80.0", "90.0" }, Enumerable.Range(1, 4).Select(i => g.Cell(i, 列(g, "数学")).Text));

            var cx = new ScoreQueryForm { CallerForm = f, ScoreOptions = 表 };
            Ui.Click(cx, "frmzhcxcj_Load");
            Ui.Get<ComboBox>(cx, "comboBox1").Text = "数学";
            // Querying 数学 with 75 is expected to leave only 80 and 90, so the grid has the header
            // plus two rows.
            Ui.Get<ComboBox>(cx, "comboBox5").Text = "75";
            Ui.Click(cx, "simpleButton4_Click");
            Ui.Click(cx, "toolStripButton3_Click");
            Ui.Call(f, "刷新");
            Assert.Equal(3, g.Rows);
            Assert.Equal(new[] { "80.0", "90.0" }, new[] { g.Cell(1, 列(g, "数学")).Text, g.Cell(2, 列(g, "数学")).Text });
        }

        [Fact]
        public void TotalScoreFormGivesTotalsClassAndSchoolRanksAndLevels()
        {
            ScoreEntryForm f = 建表并加学生();
            填(f, "甲", "90", "80");
            填(f, "乙", "70", "95");
            填(f, "丙", "85", "60");
            填(f, "丁", "60", "");
            // Seven values: four 语文 and three 数学, with 丁's 数学 left empty.
            Ok(() => Ui.Click(f, "保存_Click"), "保存成功！共修改7个数据");

            var dj = new GradeLevelSettingsForm2();
            Ui.Click(dj, "frmszljdjcs_Load");
            TreeView tv = Ui.Get<TreeView>(dj, "tv1");
            tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == 年级);
            // tv1_AfterSelect is called directly with the chosen grade node, so the grid loads
            // that grade.
            Ui.Call(dj, "tv1_AfterSelect", tv, new TreeViewEventArgs(tv.SelectedNode));
            foreach (string d in new[] { "优", "良" })
            {
                Ui.Get<TextBox>(dj, "textBox1").Text = d + s;
                Ui.Click(dj, "toolStripButton6_Click");
            }
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(dj, "grid1");
            // For each level row, every column from 3 on gets 85 for 优 and 0 for any other level.
            // The levels below show that 85 or more is 优 and anything lower is 良.
            for (int i = 1; i < g.Rows; i++)
                for (int j = 3; j < g.Cols; j++)
                    g.Cell(i, j).Text = g.Cell(i, 1).Text == "优" + s ? "85" : "0";
            Ok(() => Ui.Click(dj, "toolStripButton3_Click"), "保存" + 年级 + "各科等级参数成功!");

            var zf = new TotalScoreForm { currentSession = 表 };
            Ui.Click(zf, "frmjszf_Load");
            // No messages are listed, so Ok asserts that the calculation shows none.
            Ok(() => Ui.Click(zf, "simpleButton1_Click"));
            string[] 名 = { "甲", "乙", "丙", "丁" };
            // Totals: 甲 90+80=170, 乙 70+95=165, 丙 85+60=145, and 丁 60 with 数学 empty.
            Assert.Equal(new[] { 170m, 165m, 145m, 60m }, 名.Select(x => Convert.ToDecimal(成绩(x)["总分"])));
            // School ranks follow 170 > 165 > 145 > 60. Class ranks are counted within 一班 (甲, 乙)
            // and within 二班 (丙, 丁).
            Assert.Equal(new[] { 1, 2, 3, 4 }, 名.Select(x => Convert.ToInt32(成绩(x)["总分校名"])));
            Assert.Equal(new[] { 1, 2, 1, 2 }, 名.Select(x => Convert.ToInt32(成绩(x)["总分班名"])));
            // Ranking 语文 alone, 90, 85, 70, 60 puts 甲 first, 丙 second, 乙 third and 丁 fourth.
            Assert.Equal(new[] { 1, 3, 2, 4 }, 名.Select(x => Convert.ToInt32(成绩(x)["语文校名"])));
            Assert.Equal(new[] { "优", "良", "优", "良" }.Select(x => x + s), 名.Select(x => 成绩(x)["语文等级"].ToString()));
            // 甲 has one 优 (语文 90) and one 良 (数学 80, below 85).
            Assert.Equal("1优" + s + "1良" + s, 成绩("甲")["等级统计"]);
            Assert.Equal("85%", 成绩("甲")["得分率"]);
            Assert.Equal(60, new Tbcj().Getkmmin("父id=" + 表.id + " and 姓名='丁" + s + "'", "1", "总分"));

            // 语文 levels by proportion, 优 38 % and 良 62 % of 4 students: 取整 gives 优 to 1.52 → 1 student,
            // 不计算等级 leaves the levels as they are, 四舍五入 gives 优 to 2
            Sql("update Tbdj set 方式='比例', 内容=case when 名称=@p1 then '38' else '62' end where 父id=2 and 年级=@p0 and 科目='语文'", 年级, "优" + s);
            foreach (var step in new[] { new { 不计算 = false, 四舍五入 = false, 等级 = "优良良良" }, new { 不计算 = true, 四舍五入 = true, 等级 = "优良良良" }, new { 不计算 = false, 四舍五入 = true, 等级 = "优良优良" } })
            {
                zf = new TotalScoreForm { currentSession = 表 };
                Ui.Click(zf, "frmjszf_Load");
                Ui.Get<CheckBox>(zf, "checkBox3").Checked = step.不计算;
                Ui.Get<RadioButton>(zf, "radioButton8").Checked = step.四舍五入;
                Ok(() => Ui.Click(zf, "simpleButton1_Click"));
                // Each step builds a new form, so checkbox states don't carry over. Levels are
                // compared with the suffix removed, one character per student in 甲乙丙丁 order.
                Assert.Equal(step.等级, string.Concat(名.Select(x => 成绩(x)["语文等级"].ToString().Replace(s, ""))));
            }
        }

        [Fact]
        public void ExcelScoresImportAfterTheMissingClassIsCreated()
        {
            ScoreEntryForm f = 建表并加学生();
            string file = Path.Combine(Path.GetTempPath(), "calnotra-cj-" + s + ".xls");
            DataTable dt = new DataTable();
            foreach (string c in new[] { "班级", "姓名", "语文", "数学" }) dt.Columns.Add(c);
            // 戊 is in the existing 一班 and 己 is in 三班, which doesn't exist yet. The first check
            // therefore fails at row 2, column 1.
            dt.Rows.Add("一班" + s, "戊" + s, "77", "66");
            dt.Rows.Add("三班" + s, "己" + s, "55", "44");
            // The calls run as path, then sheet 成绩 from dt, then the write, and the test requires
            // the write to return 成功.
            Excel x = new Excel();
            x.saveexcel(file);
            x.toexcel(dt, "成绩");
            Assert.Equal("成功", x.WriteToFile());

            var dr = new frmdrexcelcj { opencjb = 表 };
            Ui.Click(dr, "frmdrexcelcj_Load");
            Ui.Get<TextBox>(dr, "textBox1").Text = file;
            Ui.Call(dr, "GetSheet");
            Ok(() => Ui.Click(dr, "toolStripButton6_Click"), "第：2行,第：1列班级名称【三班" + s + "】在系统中不存在");

            // Given both class names from the file, the class form lists only the missing 三班 and
            // creates it.
            var bj = new frmdrexcelbj { Semester = 表.学期, GradeLevel = 届别, jbid = 表.jbid, ClassNames = new System.Collections.Generic.List<string> { "一班" + s, "三班" + s } };
            Ui.Click(bj, "frmdrexcelbj_Load");
            Assert.Equal(new[] { "三班" + s }, Ui.Get<CheckedListBox>(bj, "checkedListBox1").Items.Cast<string>());
            Ok(() => Ui.Click(bj, "simpleButton1_Click"), "新建1个班级成功！");

            // The check is rerun on the same form and now passes. The import then writes both
            // rows, and 己's row keeps the new class.
            Ok(() => Ui.Click(dr, "toolStripButton6_Click"), "校验数据成功！可以导入了！");
            Ok(() => Ui.Click(dr, "toolStripButton7_Click"), "导入数据成功！共计导入：2条数据");
            Assert.Equal(77m, 成绩("戊")["语文"]);
            Assert.Equal("三班" + s, 成绩("己")["班级"]);
            File.Delete(file);
            等计时关闭();
        }

        [Fact]
        public void TrialModeBlocksSavingAScoreField()
        {
            Ui.Login();
            var zd = new ScoreFieldEditForm { tbname = "tbcj" };
            Ui.Click(zd, "ScoreFieldEditForm_Load");
            Ui.Get<TextBox>(zd, "textEdit1").Text = "备注" + s;
            // The save is refused in trial mode, and no tbcjglzd row with the new name appears.
            Ok(() => Ui.Click(zd, "simpleButton1_Click"), "试用版本不具有此功能");
            Assert.Equal(0, new Tbcjglzd().GetList(" 名称='备注" + s + "'").Tables[0].Rows.Count);
        }
    }
}
