/*
 * Drives the score-analysis windows end to end against the test database. Each test builds its own
 * cohort, classes, exam and score table through parameterized inserts, then creates the forms
 * directly. It sets their controls and calls their private handlers through the Ui helpers, then
 * checks the message boxes they raise and the rows or report grids they produce. The tests cover
 * question naming and counts, importing them into another table, Excel import of minor-question
 * scores rolled up into major ones with ranks, per-class question statistics, grade-book templates
 * and printing, and exam-room arrangement.
 */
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
    /// <summary>
    /// Tests in the same xUnit collection run one after another, so these share the database only
    /// with tests they cannot overlap.
    /// </summary>
    [Collection("db")]
    public class QuestionsTests
    {
        static int Id(string sql, params object[] v)
        {
            // Appending select @@IDENTITY makes GetSingle return the identity of the row just
            // inserted. Each value in v is bound in order as @p0, @p1 and so on, so
            // Id("…values(@p0,@p1)", 5, "x") binds @p0=5 and @p1='x'.
            return Convert.ToInt32(DbHelperSQL.GetSingle(sql + ";select @@IDENTITY", v.Select((x, i) => new SqlParameter("@p" + i, x)).ToArray()));
        }

        static DataTable Rows(string sql, params object[] v)
        {
            // Binds values the same way as Id and returns the first result table.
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
            // An exam node has 父id 0; the score table below is inserted as its child.
            int ks = Id("insert into Tbcjb(父id,考试名称) values(0,@p0)", jb + "期中");
            // This name, such as 题统届(七年级)期中, is the one the statistics report titles and the
            // import list show later.
            string mc = jb + "(七年级)期中";
            int id = Id("insert into Tbcjb(父id,考试名称,成绩表名,届别,年级,学期,科目) values(@p0,'期中',@p1,@p2,'七年级',@p3,@p4)", ks, mc, jb, jb + "学期", kms);
            var info = new ScoreTables.ScoreTableInfo { id = id.ToString(), 父id = ks.ToString(), 成绩表名 = mc, 考试名称 = "期中", 科目 = kms, 届别 = jb, jbid = jbid.ToString(), 年级 = "七年级", 学期 = jb + "学期" };
            // Forms read the open table from the static userqx.opencjb, which this line sets by
            // reflection. Whichever OpenTable ran last is the one they see, so the order of
            // OpenTable calls within a test matters.
            typeof(MainForm).Assembly.GetType("calnotra.userqx").GetField("opencjb").SetValue(null, info);
            return info;
        }

        static void SetCount(bool szdt, string km, int stsl, int sl)
        {
            // With szdt true the count applies to major questions (Tbcjdtsz); with false it
            // applies to minor questions (Tbcjxtsz). stsl is the count already set and sl is the
            // new one.
            frmszstsl frm = new frmszstsl { szdt = szdt, km = km, stsl = stsl };
            Ui.Call(frm, "OnLoad", EventArgs.Empty);
            Ui.Get<NumericUpDown>(frm, "numericUpDown1").Text = sl.ToString();
            // Clicking the button raises a confirmation, which is answered Yes.
            Ui.Answer(() => Ui.Click(frm, "button1_Click"), "Yes");
        }

        [Fact]
        public void QuestionNamesAreSetPerSubjectAndImportedIntoAnotherTable()
        {
            ScoreTables.ScoreTableInfo a = OpenTable("题名届", "语文,数学,总分");
            SetCount(true, "语文", 0, 2);
            // This gives 语文 two major questions and four minor ones.
            SetCount(false, "语文", 0, 4);

            using (frmszcjdt frm = new frmszcjdt { opencjb = a })
            {
                frm.Show();
                TreeView tv = Ui.Get<TreeView>(frm, "tv1");
                // The subject tree lists the table's subjects without 总分.
                Assert.Equal(new[] { "语文", "数学" }, tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                FlexCell.Grid dt = Ui.Get<FlexCell.Grid>(frm, "grid1");
                // One header row plus one row for each of the two major questions.
                Assert.Equal(3, dt.Rows);
                int mc = Enumerable.Range(1, dt.Cols - 1).First(c => dt.Cell(0, c).Text == "大题名称");
                int fw = Enumerable.Range(1, dt.Cols - 1).First(c => dt.Cell(0, c).Text == "小题范围");
                dt.Cell(1, mc).Text = "选择题";
                // The full-width digits and dash are expected to be normalised to 1-3.
                dt.Cell(1, fw).Text = "１－３";
                Assert.Equal("1-3", dt.Cell(1, fw).Text);
                // Minor question 5 does not exist while only four are set, so the range is
                // rejected with a message and the cell is cleared.
                Assert.Equal(new[] { "小题范围超过当前已设置小题数量。" }, Ui.Answer(() => dt.Cell(2, fw).Text = "4-5"));
                Assert.Equal("", dt.Cell(2, fw).Text);
                FlexCell.Grid xt = Ui.Get<FlexCell.Grid>(frm, "grid2");
                int xmc = Enumerable.Range(1, xt.Cols - 1).First(c => xt.Cell(0, c).Text == "小题名称");
                Assert.True(xmc >= xt.FixedCols);
                // The column left of the name holds the minor question numbers 1 to 4; the column
                // right of it (set to 6 below) is stored as 满分.
                Assert.Equal(new[] { "1", "2", "3", "4" }, Enumerable.Range(1, 4).Select(r => xt.Cell(r, xmc - 1).Text));
                xt.Cell(2, xmc).Text = "填空";
                xt.Cell(2, xmc + 1).Text = "6";
            }
            // Edits are read from the database after the form is disposed, so they must be written
            // by then. Rows left unnamed get the default name 第n题.
            DataTable dts = Rows("select 大题名称,小题范围 from Tbcjdtsz where 父id=@p0 and 科目='语文' order by id", a.id);
            Assert.Equal(new[] { "选择题|1-3", "第2题|" }, dts.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));

            // Reducing the minor count from 4 to 3 drops the fourth row but keeps the edited
            // second one (填空, 满分 6).
            SetCount(false, "语文", 4, 3);
            Assert.Equal(new[] { "第1题|", "填空|6", "第3题|" }, Rows("select 小题名称,满分 from Tbcjxtsz where 父id=@p0 order by id", a.id).Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));

            // Opening b makes it userqx.opencjb, so the import below writes into b.
            ScoreTables.ScoreTableInfo b = OpenTable("题名届二", "语文,总分");
            SetCount(true, "语文", 0, 5);
            ExamSettingsImportForm import = new ExamSettingsImportForm();
            Ui.Call(import, "OnLoad", EventArgs.Empty);
            ListBox list = Ui.Get<ListBox>(import, "listBox1");
            list.SelectedIndex = list.Items.IndexOf(a.成绩表名);
            // The first message is the confirmation answered Yes, so it is skipped. b's five major
            // questions are replaced by a's two, and a's three minor questions are copied.
            Assert.Equal(new[] { "导入完成：大题2题，小题3题" }, Ui.Answer(() => Ui.Click(import, "button1_Click"), "Yes").Skip(1));
            Assert.Equal(new[] { "选择题|1-3", "第2题|" }, Rows("select 大题名称,小题范围 from Tbcjdtsz where 父id=@p0 order by id", b.id).Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
            Assert.Equal(3, new Tbcjxtsz().GetListCount(" 父id=" + b.id));
        }

        /// <summary>Runs action and returns the grid of the ReportForm it shows, closing that window.</summary>
        static FlexCell.Grid Report(Action action)
        {
            // Stays null if action shows no ReportForm.
            FlexCell.Grid grid = null;
            Timer timer = new Timer { Interval = 50 };
            // A Windows Forms timer ticks only while messages are pumped, for example while the
            // report window is shown. The handler keeps that window's grid and closes the window,
            // which lets action return.
            timer.Tick += delegate
            {
                ReportForm f = Application.OpenForms.OfType<ReportForm>().FirstOrDefault(x => x.Visible);
                if (f != null) { grid = f.grid1; f.Close(); }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return grid;
        }

        static string Line(FlexCell.Grid g, int row, int from)
        {
            // Joins the cells of one row from column from to the last column, separated by commas.
            return string.Join(",", Enumerable.Range(from, g.Cols - from).Select(c => g.Cell(row, c).Text));
        }

        [Fact]
        public void MinorScoresFromExcelGiveMajorScoresSubjectTotalsAndRanks()
        {
            ScoreTables.ScoreTableInfo t = OpenTable("题分届", "语文,总分");
            new Tbcjxtsz().Updatesl(t.id, "语文", 3);
            new LargeQuestionSettings().Updatesl(t.id, "语文", 2);
            // Major 1 covers minors 1 and 2, and major 2 covers minor 3.
            DbHelperSQL.ExecuteSql("update Tbcjdtsz set 小题范围=case when 大题名称='第1题' then '1-2' else '3' end where 父id=" + t.id);

            ScoreExcelImportForm excel = new ScoreExcelImportForm { selectedScoreSet = t, subjectName = "语文", isBigQuestionMode = false };
            Ui.Call(excel, "OnLoad", EventArgs.Empty);
            DataTable sheet = new DataTable();
            foreach (string c in new[] { "学籍号", "姓名", "班级", "1", "2", "3" }) sheet.Columns.Add(c);
            sheet.Rows.Add("TF1", "甲", "一班", "5", "4", "8");
            sheet.Rows.Add("TF2", "乙", "一班", "3", "3", "6");
            sheet.Rows.Add("TF3", "丙", "二班", "4", "5", "8");
            sheet.Rows.Add("TF4", "丁", "二班", "2", "", "");
            sheet.Rows.Add("TF5", "戊", "一班", "", "", "");
            FlexCell.Grid g1 = Ui.Get<FlexCell.Grid>(excel, "grid1");
            g1.Rows = sheet.Rows.Count + 1;
            g1.Cols = sheet.Columns.Count + 1;
            // Grid row 0 takes the sheet headers and rows 1 to 5 the records; data starts at grid
            // column 1.
            for (int c = 0; c < sheet.Columns.Count; c++)
                for (int r = -1; r < sheet.Rows.Count; r++)
                    g1.Cell(r + 1, c + 1).Text = r < 0 ? sheet.Columns[c].ColumnName : sheet.Rows[r][c].ToString();
            Ui.Call(excel, "bdzd");
            // Validation must succeed before the import button stores the five rows.
            Assert.Equal(new[] { "校验数据成功！可以导入了！" }, Ui.Answer(() => Ui.Click(excel, "toolStripButton6_Click")));
            Assert.Contains("导入数据成功！共计导入：5条数据", Ui.Answer(() => Ui.Click(excel, "toolStripButton7_Click"), "Yes"));

            SubQuestionScoreImportForm sub = new SubQuestionScoreImportForm { OpenedScoreBook = t };
            Ui.Call(sub, "OnLoad", EventArgs.Empty);
            Ui.Get<ComboBox>(sub, "comboBox1").SelectedItem = "学籍号";
            // Each student's minor scores are summed into major scores, matched by 学籍号.
            Assert.Equal("从小题导入学生大题成绩成功!", Ui.Answer(() => Ui.Click(sub, "simpleButton2_Click"), "Yes").Last());

            QuestionScoreForm zf = new QuestionScoreForm { opencjb = t, SubjectName = "语文", ByMajorQuestion = true };
            Ui.Call(zf, "OnLoad", EventArgs.Empty);
            Ui.Click(zf, "simpleButton1_Click");
            DataTable dt = Rows("select 学籍号,t1,t2,总分,班名,校名 from Tbcjdt where 父id=@p0 order by 学籍号", t.id);
            // Examples: TF1 has 5+4=9 and 8, for a total of 17. TF4 has only 2, so t2 stays empty
            // and the total is 2. TF1 and TF3 tie at 17 and both rank 1 in class and school, so
            // TF2's 12 ranks 3 in school but 2 in 一班. TF5 has no scores and gets no totals or
            // ranks.
            Assert.Equal(new[] { "TF1 9.0 8.0 17.0 1 1", "TF2 6.0 6.0 12.0 2 3", "TF3 9.0 8.0 17.0 1 1", "TF4 2.0  2.0 2 4", "TF5     " },
                dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }

        [Fact]
        public void QuestionStatisticsGiveEachClassItsAveragePerQuestion()
        {
            ScoreTables.ScoreTableInfo t = OpenTable("题统届", "语文,总分");
            new LargeQuestionSettings().Updatesl(t.id, "语文", 2);
            foreach (object[] r in new[] { new object[] { "一班", 9, 8 }, new object[] { "一班", 6, 6 }, new object[] { "二班", 9, 8 }, new object[] { "二班", 2, DBNull.Value } })
                Id("insert into Tbcjdt(父id,科目,姓名,班级,t1,t2,总分) values(@p0,'语文','某',@p1,@p2,@p3,@p4)", t.id, r[0], r[1], r[2], Convert.ToInt32(r[1]) + (r[2] is int b ? b : 0));

            using (LargeSmallQuestionStatsForm frm = new LargeSmallQuestionStatsForm { CurrentScoreSheet = t })
            {
                frm.Show();
                Assert.Equal("共计2大题", Ui.Get<Label>(frm, "label2").Text);
                Ui.Get<ComboBox>(frm, "comboBox3").SelectedItem = "平均分";
                FlexCell.Grid g = Report(() => Ui.Click(frm, "simpleButton4_Click"));
                Assert.Equal("题统届(七年级)期中语文平均分分析", g.Cell(1, 1).Text);
                // Row 1 holds the title and row 3 the headers; the class rows follow from row 4,
                // with 总计 last.
                Assert.Equal("班级,应考人数,实考人数,第1题,第2题,总分", Line(g, 3, 1));
                Assert.Equal("一班,2,2,7.5,7,14.5", Line(g, 4, 1));
                // 二班's 第2题 average is (8+0)/2=4, so the empty score counts as 0 here. Its total is
                // (17+2)/2=9.5.
                Assert.Equal("二班,2,2,5.5,4,9.5", Line(g, 5, 1));
                // Over all four students: t1 26/4=6.5, t2 22/4=5.5, total 48/4=12.
                Assert.Equal("总计,4,4,6.5,5.5,12", Line(g, 6, 1));

                // 一班 (9,8) (0,6), 二班 (9,) (2,) (5,) (7,), 满分 10: 区分度 of 总计 takes every class
                DbHelperSQL.ExecuteSql("update Tbcjdtsz set 满分=10 where 父id=" + t.id);
                // t1 values of 6 become 0 and 二班 loses every t2; 总分 is left as it was.
                DbHelperSQL.ExecuteSql("update Tbcjdt set t1=case when t1=6 then 0 else t1 end, t2=case when 班级='二班' then null else t2 end where 父id=" + t.id);
                Id("insert into Tbcjdt(父id,科目,姓名,班级,t1,总分) values(@p0,'语文','某','二班',5,5),(@p0,'语文','某','二班',7,7)", t.id);
                Ui.Get<ComboBox>(frm, "comboBox3").SelectedItem = "区分度";
                g = Report(() => Ui.Click(frm, "simpleButton4_Click"));
                Assert.StartsWith("总计,6,6,0.9,", Line(g, 6, 1));
                // 难度系数 with 成绩为空不参与成绩分析: 二班 has no 第2题 scores
                Ui.Get<CheckBox>(frm, "checkBox1").Checked = true;
                Ui.Get<ComboBox>(frm, "comboBox3").SelectedItem = "难度系数";
                g = Report(() => Ui.Click(frm, "simpleButton4_Click"));
                // 二班's 第1题 scores are 9, 2, 5 and 7: (9+2+5+7)/4/10 = 0.575, shown as 0.6. The 第2题
                // cell is empty because 二班 has no scores there.
                Assert.StartsWith("二班,4,4,0.6,,", Line(g, 5, 1));
                // 0分 ranked with 统计排名情况: fewer zeros rank first
                Ui.Get<CheckBox>(frm, "checkBox3").Checked = true;
                Ui.Get<ComboBox>(frm, "comboBox3").SelectedItem = "0分";
                g = Report(() => Ui.Click(frm, "simpleButton4_Click"));
                // With ranking on, the class rows start one row lower, and each question shows a
                // count followed by a rank: 一班 has one zero and ranks 2.
                Assert.StartsWith("一班,2,2,1,2,", Line(g, 5, 1));
                Assert.StartsWith("二班,4,4,0,1,", Line(g, 6, 1));
            }

            // A table that lists no subject but 总分 keeps the designer's "共计0题" and still gives a report
            using (LargeSmallQuestionStatsForm frm = new LargeSmallQuestionStatsForm { CurrentScoreSheet = OpenTable("题空届", "总分") })
            {
                frm.Show();
                Ui.Get<RadioButton>(frm, "radioButton5").Checked = true;
                // With radioButton5 chosen, the report is refused with this message; with
                // radioButton4 chosen it runs.
                Assert.Equal(new[] { "请选择需要统计的学生类别！" }, Ui.Answer(() => Ui.Click(frm, "simpleButton4_Click")));
                Ui.Get<RadioButton>(frm, "radioButton4").Checked = true;
                Assert.Equal("题空届(七年级)期中平均分分析", Report(() => Ui.Click(frm, "simpleButton4_Click")).Cell(1, 1).Text);
            }
        }

        [Fact]
        public void TemplateMadeInTheCentrePrintsAStudentsGradeBook()
        {
            // 历史 is added as a 七年级 subject so the template maker lists it.
            new Tbkm { 年级 = "七年级", 科目 = "历史", 类别 = "", 满分 = 100, 顺序 = 9, 计入系数 = 1 }.Add();
            ScoreTables.ScoreTableInfo t = OpenTable("册届", "历史,总分");
            int ks2 = Id("insert into Tbcjb(父id,考试名称) values(0,'册届期末')");
            int t2 = Id("insert into Tbcjb(父id,考试名称,成绩表名,届别,年级,学期) values(@p0,'期末','册届(七年级)期末','册届','七年级','册届学期')", ks2);
            int id = Id("insert into Tbcj(父id,学籍号,姓名,班级,历史,总分) values(@p0,'CJ1','王五','一班',85,85)", t.id);
            // CJ1 has scores in two exams of the same cohort: 85 in 期中 and 90.5 in 期末.
            Id("insert into Tbcj(父id,学籍号,姓名,班级,历史,总分) values(@p0,'CJ1','王五','一班',90.5,90.5)", t2);

            using (GradeTemplateCenterForm centre = new GradeTemplateCenterForm())
            {
                centre.Show();
                ScoreTemplateForm maker = new ScoreTemplateForm { ReportType = "成绩册", Owner = centre };
                Ui.Call(maker, "OnLoad", EventArgs.Empty);
                CheckedListBox fields = Ui.Get<CheckedListBox>(maker, "checkedListBox1");
                fields.SetItemChecked(fields.Items.IndexOf("姓名"), true);
                ListBox subjects = Ui.Get<ListBox>(maker, "listBox2");
                subjects.SelectedItem = "历史";
                Ui.Click(maker, "listBox2_DoubleClick");
                // The maker writes into its owner's grid: 标题 in row 1 and one field placeholder
                // per column in row 6.
                Ui.Click(maker, "button1_Click");
                FlexCell.Grid template = Ui.Get<FlexCell.Grid>(centre, "grid1");
                Assert.Equal("[标题]", template.Cell(1, 1).Text);
                Assert.Equal("#姓名#,#历史#", Line(template, 6, 1));
                maker = new ScoreTemplateForm { ReportType = "成绩册", Owner = centre };
                Ui.Call(maker, "OnLoad", EventArgs.Empty);
                // With no score field chosen, the maker refuses and the centre's template is left
                // unchanged.
                Assert.Equal(new[] { "请至少先把一个成绩字段！" }, Ui.Answer(() => Ui.Click(maker, "button1_Click")));
                Assert.Equal("#姓名#,#历史#", Line(template, 6, 1));

                Ui.Get<TextBox>(centre, "textBox1").Text = "册届成绩册";
                Assert.Equal(new[] { "保存模板成功！" }, Ui.Answer(() => Ui.Click(centre, "toolStripButton5_Click")));
            }

            using (PrintGradeBookForm book = new PrintGradeBookForm { CurrentGradeBook = t, id = id.ToString() })
            {
                book.Show();
                CheckedListBox templates = Ui.Get<CheckedListBox>(book, "checkedListBox1");
                int k = templates.Items.IndexOf("册届成绩册");
                for (int i = 0; i < templates.Items.Count; i++) templates.SetItemChecked(i, i == k);
                // Both score tables holding CJ1 are checked by default.
                Assert.Equal(2, Ui.Get<CheckedListBox>(book, "checkedListBox2").CheckedItems.Count);
                FlexCell.Grid g = Report(() => Ui.Click(book, "simpleButton4_Click"));
                Assert.Equal("学生【王五】历次成绩(学籍号:CJ1)", g.Cell(1, 1).Text);
                // The rows below the template header start at row 6, with 期末 listed before 期中.
                Assert.Equal(new[] { "王五,90.5", "王五,85" }, Enumerable.Range(6, g.Rows - 6).Select(r => Line(g, r, 1)));
            }
        }

        [Fact]
        public void ArrangingRoomsGivesEachStudentARoomSeatAndExamNumberByTotal()
        {
            ScoreTables.ScoreTableInfo t = OpenTable("考场届", "语文,总分");
            foreach (object[] r in new[] { new object[] { "戊", "一班", 60 }, new object[] { "己", "二班", 90 }, new object[] { "庚", "一班", 80 }, new object[] { "辛", "二班", 70 } })
                Id("insert into Tbcj(父id,姓名,班级,总分) values(@p0,@p1,@p2,@p3)", t.id, r[0], r[1], r[2]);
            // Rooms 1 and 2 have two seats each; room 3 has no seat counts.
            Id("insert into Tbkskc(父id,考场编号,考场名称,各列人数,总座位数,A年级座位数,B年级座位数) values(@p0,1,'第一考场','1/1',2,1,1)", t.父id);
            Id("insert into Tbkskc(父id,考场编号,考场名称,各列人数,总座位数,A年级座位数,B年级座位数) values(@p0,2,'第二考场','1/1',2,1,1)", t.父id);
            Id("insert into Tbkskc(父id,考场编号,考场名称,各列人数) values(@p0,3,'第三考场','')", t.父id);
            Id("insert into Tbksrc(父id,年级,考场编号) values(@p0,'七年级','1-3')", t.父id);

            using (ExamRoomArrangeForm frm = new ExamRoomArrangeForm { ksid = t.父id })
            {
                frm.Show();
                CheckedListBox grades = Ui.Get<CheckedListBox>(frm, "checkedListBox1");
                Assert.Equal(new[] { "考场届(七年级)" }, grades.Items.Cast<string>());
                grades.SelectedIndex = 0;
                // 第三考场 has no seats set yet and adds none
                Assert.Equal("4", Ui.Get<TextBox>(frm, "textBox10").Text);
                Assert.Equal("正合适", Ui.Get<TextBox>(frm, "textBox9").Text);
                Ui.Get<RadioButton>(frm, "radioButton2").Checked = true;
                TextBox rule = Ui.Get<TextBox>(frm, "textBox4");
                rule.Text = "考室编号-座号";
                // The rule may hold only the defined field names, so the hyphen makes it fail.
                Assert.Equal(new[] { "考号生成规则设置失败!请不要有系统定义外的字符!" }, Ui.Answer(() => Ui.Click(frm, "simpleButton3_Click")));
                rule.Text = "班级代码考室编号座号";
                // 第二考场 keeps its seat totals but has no 各列人数: two students are left without a seat
                FlexCell.Grid rooms = Ui.Get<FlexCell.Grid>(frm, "grid1");
                // Column 6 of grid row 2 is 第二考场's 各列人数.
                rooms.Cell(2, 6).Text = "";
                Assert.Equal(new[] { "当前差:2个座位!" }, Ui.Answer(() => Ui.Click(frm, "simpleButton3_Click")));
                rooms.Cell(2, 6).Text = "1/1";
                Assert.Equal(new[] { "编排考场成功！" }, Ui.Answer(() => Ui.Click(frm, "simpleButton3_Click")));
            }
            DataTable dt = Rows("select 姓名,考场,考场名称,座号,考号 from Tbcj where 父id=@p0 order by 总分 desc", t.id);
            // Students are seated in order of falling 总分, first filling 第一考场. The exam number
            // joins the class code, a two-digit room number and a two-digit seat number. 己 from 二班
            // in room 1, seat 1 gets 20101; 戊 from 一班 in room 2, seat 2 gets 10202.
            Assert.Equal(new[] { "己 01 第一考场 1 20101", "庚 01 第一考场 2 10102", "辛 02 第二考场 1 20201", "戊 02 第二考场 2 10202" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }
    }
}
