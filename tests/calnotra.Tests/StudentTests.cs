/*
 * Drives the student record screens against the database fixture. Each test gets a fresh cohort
 * named from a random tag, with classes 一班 and 二班 and student A/甲 in 二班, plus a StudentRecordForm
 * open on 一班. Tests call the list's and card's handlers through Ui, handle the dialogs those
 * handlers open with When and FileDialog, and check grid columns and tables. After a save that
 * starts a message-box closing timer, the test stores the time in 关闭计时 and Dispose waits it out,
 * so the timer cannot close a box of the next test.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.DBUtility;
using Xunit;

namespace calnotra.Tests
{
    [Collection("db")]
    public class StudentTests : IDisposable
    {
        /// <summary>
        /// A new instance per test gives each test its own tag, so cohort, student and user names
        /// never clash with other tests or earlier runs.
        /// </summary>
        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// 届别 is set in the constructor; 班级 is the class the list opens on, which starts with no
        /// students.
        /// </summary>
        readonly string 届别, 班级 = "一班";
        StudentRecordForm list;
        /// <summary>When a save last started TimerCloseMsg, whose timer closes a "提示" box 2 s later.</summary>
        DateTime 关闭计时 = DateTime.MinValue;

        public StudentTests()
        {
            Ui.Login();
            届别 = "届" + tag;
            // Inserts the cohort and reads back its id with @@IDENTITY in the same batch, so both
            // classes below can point to it through 父id.
            int jbid = Convert.ToInt32(DbHelperSQL.GetSingle("insert into Tbjb (名称, 当前年级, 是否毕业) values (@n, '七年级', '');select @@IDENTITY", new SqlParameter("@n", 届别)));
            // Both classes go into the term flagged as current in Tbxq.
            foreach (string bj in new[] { "一班", "二班" })
                DbHelperSQL.ExecuteSql("insert into Tbbj (父id, 班级名称, 学期, 组合班级) values (@f, @b, @x, '')",
                    new SqlParameter("@f", jbid), new SqlParameter("@b", bj), new SqlParameter("@x", DbHelperSQL.GetSingle("select 学期 from Tbxq where 当前学期='是'")));
            // The one student every test can count on: A plus tag, named 甲 plus tag, in 二班.
            学生("A" + tag, "甲" + tag, "二班");
            // opened as the main window's 学籍管理 / 在校学生 opens it
            list = new StudentRecordForm { ViewMode = 0, CategoryName = "学籍" };
            list.Show();
            // Starting on 一班 means the list is empty until a test adds a student there or selects
            // another node.
            选择(班级);
        }

        public void Dispose()
        {
            list.Close();
            // let that timer fire here rather than on a message box of a later test
            while (DateTime.Now < 关闭计时.AddSeconds(2.1))
            {
                // While 关闭计时 is still MinValue the deadline is long past and nothing is waited;
                // otherwise DoEvents runs the pending tick and Sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        void 学生(string xjh, string xm, string bj)
        {
            // Every student goes into this test's cohort in 七年级 with 在籍 and 毕业 set to 0.
            DbHelperSQL.ExecuteSql("insert into Tbxj (在籍, 毕业, 学籍号, 姓名, 届别, 年级, 班级) values (0, 0, @h, @m, @j, '七年级', @b)",
                new SqlParameter("@h", xjh), new SqlParameter("@m", xm), new SqlParameter("@b", bj), new SqlParameter("@j", 届别));
        }

        /// <summary>Selects this test's cohort in the class tree, or one of its classes.</summary>
        void 选择(string bj = null)
        {
            // Cohort nodes sit under the first root, labelled with cohort and grade, e.g.
            // 届1a2b3c(七年级); First throws if the cohort is not in the tree.
            TreeNode jb = Ui.Get<TreeView>(list, "tv1").Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == 届别 + "(七年级)");
            // Null selects the cohort node itself, which lists the students of both classes.
            Ui.Get<TreeView>(list, "tv1").SelectedNode = bj == null ? jb : jb.Nodes.Cast<TreeNode>().First(n => n.Text == bj);
        }

        /// <summary>The texts of one column of the student list.</summary>
        string[] 列(string name)
        {
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(list, "grid1");
            // Row 0 holds the headers and column 0 is not searched; First throws when no header
            // matches.
            int c = Enumerable.Range(1, g.Cols - 1).First(i => g.Cell(0, i).Text == name);
            // A grid with no students has Rows 1, giving an empty array.
            return Enumerable.Range(1, g.Rows - 1).Select(r => g.Cell(r, c).Text).ToArray();
        }

        /// <summary>Runs act on the dialog of type T once a handler has opened it, then closes it.</summary>
        static void When<T>(Action<T> act) where T : Form
        {
            // The handler that opens the dialog does not return until it closes, so a timer
            // ticking inside the dialog's message loop is how act reaches it.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopping and disposing before act keeps a later tick from running act a second
                // time while act itself pumps messages.
                t.Stop();
                t.Dispose();
                act(f);
                // Closes the dialog only if act left it open, which ends the call that opened it.
                if (f.Visible) f.Close();
            };
            t.Start();
        }

        /// <summary>Answers the next save or open file dialog with a file name.</summary>
        static void FileDialog(string file)
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // The common dialog is found by the full type name of the form it shows itself in.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                if (f == null) return;
                t.Stop();
                t.Dispose();
                // The editable combo box is the file name box; typing the path there and pressing
                // Save or Open makes the dialog return that file.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
            t.Start();
        }

        static ComboBox 框(Form card, string field)
        {
            // Card fields are combo boxes in panel3 whose Tag holds the field name, such as 学籍号 or
            // 姓名.
            return Ui.Get<Panel>(card, "panel3").Controls.OfType<ComboBox>().First(c => c.Tag.ToString() == field);
        }

        [Fact]
        public void StudentAddedOnTheCardAppearsInTheListUnderItsClass()
        {
            // When is set up before the click, since the click opens the card and returns only
            // after it closes.
            When<StudentCardForm>(card =>
            {
                // A new card starts in the class selected in the tree.
                Assert.Equal(班级, 框(card, "班级").Text);
                框(card, "学籍号").Text = "B" + tag;
                框(card, "姓名").Text = "乙" + tag;
                Ui.Click(card, "toolStripButton6_Click");
            });
            // Only 添加成功 is required among the messages shown while the card is open.
            Assert.Contains("添加成功", Ui.Answer(() => Ui.Click(list, "toolStripButton10_Click_1")));
            关闭计时 = DateTime.Now;
            // With 一班 selected, the list now holds just the new student.
            Assert.Equal(new[] { "乙" + tag }, 列("姓名"));
            Assert.Equal(new[] { 班级 }, 列("班级"));
        }

        [Fact]
        public void CardSavesAPhotoAndStepsThroughTheList()
        {
            // H joins A in 二班 and the cohort is selected, so the list holds A then H.
            学生("H" + tag, "辛" + tag, "二班");
            选择();
            string jpg = Path.Combine(Path.GetTempPath(), "calnotra-zp-" + tag + ".jpg");
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(8, 8)) bmp.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
            // Filled inside the card and checked once it has closed.
            string[] seen = new string[3];
            When<StudentCardForm>(card =>
            {
                // Queued before simpleButton2_Click so the file dialog it shows is answered with
                // the jpg.
                FileDialog(jpg);
                Ui.Click(card, "simpleButton2_Click");
                Ui.Click(card, "toolStripButton6_Click");
                // The card opens on A; stepping forward reaches H, and stepping forward again from
                // the last row gives 已到最后一个了！ and stays on H.
                Ui.Click(card, "toolStripButton5_Click_2");
                seen[0] = card.StudentNo;
                Ui.Click(card, "toolStripButton5_Click_2");
                // toolStripButton8_Click steps back to A, so the card's number and 姓名 field show
                // A's values.
                Ui.Click(card, "toolStripButton8_Click");
                seen[1] = card.StudentNo;
                seen[2] = 框(card, "姓名").Text;
            });
            // 修改成功 comes from the photo save, since the card edits an existing student.
            Assert.Equal(new[] { "修改成功", "已到最后一个了！" }, Ui.Answer(() => Ui.Click(list, "toolStripButton7_Click_2")));
            关闭计时 = DateTime.Now;
            File.Delete(jpg);
            Assert.Equal(new[] { "H" + tag, "A" + tag, "甲" + tag }, seen);
            // The photo lands on A, the student the card opened on.
            Assert.NotNull(DbHelperSQL.GetSingle("select 照片 from Tbxj where 学籍号=@h", new SqlParameter("@h", "A" + tag)));
        }

        [Fact]
        public void SelectedStudentIsDeletedFromTheList()
        {
            选择("二班");
            // Answering Yes confirms deleting the one selected student, A.
            Assert.Equal(new[] { "请问你是否要删除选中的：1位学生，删除后数据不能恢复？" }, Ui.Answer(() => Ui.Click(list, "toolStripButton3_Click"), "Yes"));
            Assert.Empty(列("姓名"));
            // GetSingle gives null when no row matches.
            Assert.Null(DbHelperSQL.GetSingle("select id from Tbxj where 学籍号=@h", new SqlParameter("@h", "A" + tag)));
        }

        [Fact]
        public void CardRefusesMissingNameDuplicateNumberAndReadOnlyUser()
        {
            When<StudentCardForm>(card =>
            {
                框(card, "学籍号").Text = "C" + tag;
                // A number without a name is refused first.
                Ui.Click(card, "toolStripButton6_Click");
                // Then A's number, already taken, is refused even with a name filled in.
                框(card, "学籍号").Text = "A" + tag;
                框(card, "姓名").Text = "丙" + tag;
                Ui.Click(card, "toolStripButton6_Click");
                // Userzd is static and seen by every later test, so finally sets it back.
                PublicUser.Userzd = "是";
                try { Ui.Click(card, "toolStripButton6_Click"); }
                finally { PublicUser.Userzd = "否"; }
            });
            Assert.Equal(new[] { "【姓名】必须填写！", "学籍号已存在，不能重复！", "你是只读用户，不能保存学籍信息！" },
                Ui.Answer(() => Ui.Click(list, "toolStripButton10_Click_1")));
            // Still only A: none of the three saves wrote a row.
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle("select count(1) from Tbxj where 届别=@j", new SqlParameter("@j", 届别))));
        }

        [Fact]
        public void CardAddsAndEditsAttachedRowsAndOpensTransferOut()
        {
            // Created and shown directly rather than from the list, so it is not modal and the
            // test can keep clicking it between dialogs.
            StudentCardForm card = new StudentCardForm { Category = "学籍", tbname = "tbxj", StudentNo = "A" + tag, editbool = true };
            card.Show();
            When<frmlrfjxx>(f =>
            {
                框(f, "异动类型").Text = "转入";
                框(f, "异动时间").Text = "2026-09-01";
                // Passes the dialog as sender, which is what Ui.Click does.
                Ui.Call(f, "toolStripButton5_Click", f, EventArgs.Empty);
            });
            // toolStripButton1_Click opens the entry dialog for a new attached row.
            Assert.Equal(new[] { "添加成功" }, Ui.Answer(() => Ui.Click(card, "toolStripButton1_Click")));
            关闭计时 = DateTime.Now;
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(card, "grid1");
            // The header row plus the one new row.
            Assert.Equal(2, g.Rows);
            // Selecting cell (1,2) picks that row for toolStripButton2_Click, which opens the
            // dialog filled with it.
            g.Range(1, 2, 1, 2).SelectCells();
            When<frmlrfjxx>(f =>
            {
                Assert.Equal("转入", 框(f, "异动类型").Text);
                框(f, "异动类型").Text = "复学";
                Ui.Call(f, "toolStripButton5_Click", f, EventArgs.Empty);
            });
            Assert.Equal(new[] { "修改成功" }, Ui.Answer(() => Ui.Click(card, "toolStripButton2_Click")));
            关闭计时 = DateTime.Now;
            DataTable dt = new tbdata().Getlist("异动表", "A" + tag).Tables[0];
            // Single fails if the edit added a row instead of changing the existing one.
            Assert.Equal("复学", dt.Rows.Cast<DataRow>().Single()["异动类型"]);

            string id = null;
            When<frmbdc>(f => id = f.id);
            Ui.Click(card, "toolStripButton9_Click");
            // frmbdc holds the Tbxj id of the card's student, as text.
            Assert.Equal(DbHelperSQL.GetSingle("select id from Tbxj where 学籍号=@h", new SqlParameter("@h", "A" + tag)).ToString(), id);
            card.Close();
        }

        [Fact]
        public void ListSortsAndCombinedQueryNarrowsItAndIsKept()
        {
            学生("D" + tag, "丁" + tag, "一班");
            // A's date 2010-12-01 is before D's 2011-03-05, so a descending sort by date puts D
            // first.
            DbHelperSQL.ExecuteSql("update Tbxj set 出生日期='2010-12-01' where 学籍号=@h", new SqlParameter("@h", "A" + tag));
            DbHelperSQL.ExecuteSql("update Tbxj set 出生日期='2011-03-05' where 学籍号=@h", new SqlParameter("@h", "D" + tag));
            选择();
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(list, "grid1");
            int rq = Enumerable.Range(1, g.Cols - 1).First(i => g.Cell(0, i).Text == "出生日期");
            // Sort handlers act on the column of the selected cell, so a cell in row 1 of that
            // column is selected first.
            g.Range(1, rq, 1, rq).SelectCells();
            Ui.Click(list, "降序ToolStripMenuItem_Click");
            Assert.Equal(new[] { "D" + tag, "A" + tag }, 列("学籍号"));
            int c = Enumerable.Range(1, g.Cols - 1).First(i => g.Cell(0, i).Text == "学籍号");
            g.Range(1, c, 1, c).SelectCells();
            // By number, D plus tag sorts after A plus tag, so descending keeps D, A and ascending
            // flips it to A, D.
            Ui.Click(list, "降序ToolStripMenuItem_Click");
            Assert.Equal(new[] { "D" + tag, "A" + tag }, 列("学籍号"));
            Ui.Click(list, "升序ToolStripMenuItem_Click");
            Assert.Equal(new[] { "A" + tag, "D" + tag }, 列("学籍号"));
            When<StudentQueryForm>(q =>
            {
                // comboBox1 names the field and comboBox5 the value; simpleButton4_Click adds the
                // condition before toolStripButton3_Click applies it.
                Ui.Get<ComboBox>(q, "comboBox1").SelectedItem = "姓名";
                Ui.Get<ComboBox>(q, "comboBox5").Text = "丁" + tag;
                Ui.Click(q, "simpleButton4_Click");
                Ui.Click(q, "toolStripButton3_Click");
            });
            Ui.Click(list, "toolStripButton8_Click_1");
            Assert.Equal(new[] { "丁" + tag }, 列("姓名"));

            // A fresh query form with this list as parent shows the kept 姓名 condition; its value
            // sits in row 1, column 4.
            StudentQueryForm again = new StudentQueryForm { ParentForm = list };
            Ui.Click(again, "frmzhcx_Load");
            Assert.Equal("丁" + tag, Ui.Get<FlexCell.Grid>(again, "grid1").Cell(1, 4).Text);
        }

        [Fact]
        public void QueryByCohortAndClassListOnTheLastTerm()
        {
            // the query form loads the conditions saved by the last query
            DbHelperSQL.ExecuteSql("delete from Tbzhcx where 类别='学籍'");
            // D in 一班 is the student the class condition must exclude.
            学生("D" + tag, "丁" + tag, "一班");
            选择();
            When<StudentQueryForm>(q =>
            {
                Ui.Get<ComboBox>(q, "comboBox1").SelectedItem = "届别";
                Ui.Get<ComboBox>(q, "comboBox5").SelectedItem = 届别;
                Ui.Click(q, "simpleButton4_Click");
                Ui.Get<ComboBox>(q, "comboBox1").SelectedItem = "班级";
                // 包括 with 二班 limits the class; together with the cohort condition only A remains.
                Ui.Get<ComboBox>(q, "comboBox4").SelectedItem = "包括";
                Ui.Get<ComboBox>(q, "hsComboBox1").Text = "二班";
                Ui.Click(q, "simpleButton4_Click");
                ComboBox terms = Ui.Get<ComboBox>(q, "comboBox6");
                terms.SelectedIndex = terms.Items.Count - 1;
                Ui.Click(q, "toolStripButton3_Click");
            });
            Ui.Click(list, "toolStripButton8_Click_1");
            Assert.Equal(new[] { "甲" + tag }, 列("姓名"));
            // Removes the conditions this query saved, so later query forms start empty.
            DbHelperSQL.ExecuteSql("delete from Tbzhcx where 类别='学籍'");
        }

        [Fact]
        public void TeacherWhoTeachesAndLeadsAClassSeesItAndMayEditIt()
        {
            string 组 = "班主任组" + tag, 用户 = "班主任" + tag;
            // The group's scope covers classes its members teach and lead, and it may edit student
            // records; the user below is not read-only.
            DbHelperSQL.ExecuteSql("insert into tbyhz (名称,管理范围,修改学籍) values (@g,'管理任教年级班级+任班主任班级','是')", new SqlParameter("@g", 组));
            DbHelperSQL.ExecuteSql("insert into tbuser (名称,密码,用户组,只能读取数据) values (@u,'1',@g,'否')", new SqlParameter("@u", 用户), new SqlParameter("@g", 组));
            // Two assignments in 二班 for the current term, a subject and 班主任, so the user both
            // teaches and leads that class.
            foreach (string 科目 in new[] { "语文", "班主任" })
                DbHelperSQL.ExecuteSql("insert into tbrkjs (学期,届别,班级,科目,任课教师) values (@x,@j,'二班',@k,@u)", new SqlParameter("@x", DbHelperSQL.GetSingle("select 学期 from Tbxq where 当前学期='是'")),
                    new SqlParameter("@j", 届别), new SqlParameter("@k", 科目), new SqlParameter("@u", 用户));
            // finally logs admin back in so later tests do not run as the teacher.
            try
            {
                Ui.Login(用户, "1");
                StudentRecordForm own = new StudentRecordForm { ViewMode = 0, CategoryName = "学籍" };
                own.Show();
                TreeView tv = Ui.Get<TreeView>(own, "tv1");
                tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == 届别 + "(七年级)").Nodes.Cast<TreeNode>().First(n => n.Text == "二班");
                FlexCell.Grid g = Ui.Get<FlexCell.Grid>(own, "grid1");
                int c = Enumerable.Range(1, g.Cols - 1).First(i => g.Cell(0, i).Text == "姓名");
                Assert.Equal("甲" + tag, g.Cell(1, c).Text);
                g.Range(1, c, 1, c).SelectCells();
                // An unlocked grid means the teacher may edit the selected cell.
                Assert.False(g.Locked);
                own.Close();
            }
            finally { Ui.Login(); }
        }

        [Fact]
        public void SavedWidthComesBackAndHiddenColumnGetsNoWidth()
        {
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(list, "grid1");
            // Columns are found by header text, since their positions depend on the field setup.
            g.Column(Enumerable.Range(1, g.Cols - 1).First(i => g.Cell(0, i).Text == "姓名")).Width = 123;
            Assert.Equal(new[] { "保存列宽成功！" }, Ui.Answer(() => Ui.Click(list, "保存列宽ToolStripMenuItem_Click")));
            list.Close();
            // Replacing list makes Dispose close the new form, and the width can only come from
            // the saved setting.
            list = new StudentRecordForm { ViewMode = 0, CategoryName = "学籍" };
            list.Show();
            g = Ui.Get<FlexCell.Grid>(list, "grid1");
            Assert.Equal(123, g.Column(Enumerable.Range(1, g.Cols - 1).First(i => g.Cell(0, i).Text == "姓名")).Width);

            When<ColumnDisplayForm>(f =>
            {
                CheckedListBox items = Ui.Get<CheckedListBox>(f, "checkedListBox1");
                // The hidden column stays in the grid with width 0, so its header can still be
                // found.
                items.SetItemChecked(items.Items.IndexOf("性别"), false);
                Ui.Click(f, "simpleButton1_Click");
            });
            Ui.Click(list, "toolStripMenuItem12_Click");
            Assert.Equal(0, g.Column(Enumerable.Range(1, g.Cols - 1).First(i => g.Cell(0, i).Text == "性别")).Width);
            Assert.True(g.Column(Enumerable.Range(1, g.Cols - 1).First(i => g.Cell(0, i).Text == "姓名")).Width > 0);
        }

        [Fact]
        public void ExcelFileImportsItsRowsIntoTheChosenCohort()
        {
            string file = Path.Combine(Path.GetTempPath(), "calnotra-xj-" + tag + ".xls");
            DataTable dt = new DataTable();
            foreach (string c in new[] { "学籍号", "姓名", "班级" }) dt.Columns.Add(c);
            // A one-sheet workbook named 学籍 holding two students, one in each class; WriteToFile
            // returns 成功 when it has written.
            dt.Rows.Add("E" + tag, "戊" + tag, "一班");
            dt.Rows.Add("F" + tag, "己" + tag, "二班");
            Bririnor.Common.Excel x = new Bririnor.Common.Excel();
            x.saveexcel(file);
            x.toexcel(dt, "学籍");
            Assert.Equal("成功", x.WriteToFile());

            选择();
            When<ExcelStudentImportForm>(f =>
            {
                // The import form opens on the cohort selected in the tree.
                Assert.Equal(届别 + "(七年级)", Ui.Get<ComboBox>(f, "comboBox4").Text);
                Ui.Get<TextBox>(f, "textBox1").Text = file;
                // GetSheet reads the sheets of the file whose path was just typed.
                Ui.Call(f, "GetSheet");
                // Validation (toolStripButton6_Click) runs before toolStripButton7_Click imports.
                Ui.Click(f, "toolStripButton6_Click");
                Ui.Click(f, "toolStripButton7_Click");
            });
            Assert.Equal(new[] { "校验数据成功！可以导入了！", "导入Excel数据成功！" }, Ui.Answer(() => Ui.Click(list, "导入Excel模板ToolStripMenuItem_Click")));
            File.Delete(file);
            // Moving to a class and back makes selecting the cohort a change again, so the list
            // reloads with the imported rows.
            选择(班级);
            选择();
            // A and F in 二班, E in 一班; both sides are sorted so grid order does not matter.
            Assert.Equal(new[] { "二班", "一班", "二班" }.OrderBy(s => s), 列("班级").OrderBy(s => s));
            Assert.Contains("己" + tag, 列("姓名"));
        }

        [Fact]
        public void ListExportIsReadBackAndTemplateHasASheetPerTable()
        {
            选择();
            string file = Path.Combine(Path.GetTempPath(), "calnotra-xjdc-" + tag + ".xls");
            FileDialog(file);
            Assert.Equal(new[] { "导出为Excel文件成功！" }, Ui.Answer(() => Ui.Click(list, "导出当前数据ToolStripMenuItem_Click")));
            Bririnor.Common.Excel x = new Bririnor.Common.Excel();
            x.openexcel(file);
            // The first sheet of the export holds the list shown, here A alone.
            DataTable back = x.ReadCellDt(x.GetSheet()[0]);
            Assert.Equal("甲" + tag, back.Rows.Cast<DataRow>().Single()["姓名"].ToString());
            File.Delete(file);

            // The template goes to the same path, free again after the delete above.
            FileDialog(file);
            Ui.Answer(() => Ui.Click(list, "生成Excel模版ToolStripMenuItem_Click"));
            x = new Bririnor.Common.Excel();
            x.openexcel(file);
            Assert.Contains("学籍", x.GetSheet());
            // Besides 学籍, the template has a sheet for 异动表 whose first column is 学籍号.
            Assert.Equal("学籍号", x.ReadCellDt("异动表").Columns[0].ColumnName);
            File.Delete(file);
        }

        [Fact]
        public void ClassCountReportCountsTheStudentsOfEachClass()
        {
            // G joins A in 二班, so the report should count 2 there and 0 in 一班.
            学生("G" + tag, "庚" + tag, "二班");
            FlexCell.Grid report = null;
            When<ClassCountReportForm>(f =>
            {
                CheckedListBox jb = Ui.Get<CheckedListBox>(f, "checkedListBox2");
                // Only this test's cohort is checked, so classes of other cohorts stay out of the
                // totals.
                for (int i = 0; i < jb.Items.Count; i++) jb.SetItemChecked(i, jb.Items[i].ToString() == 届别 + "(七年级)");
                // Set up inside the first dialog because simpleButton5_Click opens ReportForm from
                // there.
                When<ReportForm>(r => report = r.grid1);
                Ui.Click(f, "simpleButton5_Click");
            });
            Ui.Click(list, "toolStripButton5_Click");
            // Rows 5 to 7, columns 2 and 3, hold class and count: 一班 0, 二班 2, 合计 2.
            Assert.Equal(new[] { "一班", "0", "二班", "2", "合计", "2" },
                Enumerable.Range(5, 3).SelectMany(r => new[] { report.Cell(r, 2).Text, report.Cell(r, 3).Text }));
        }

        [Fact]
        public void TrialModeBlocksSavingAStudentField()
        {
            FieldEditForm f = new FieldEditForm { tbname = "学籍" };
            f.Show();
            Ui.Get<TextBox>(f, "textEdit1").Text = "字段" + tag;
            Ui.Get<ComboBox>(f, "comboBoxEdit1").SelectedItem = "文本型";
            // In trial mode the save stops with this message.
            Assert.Equal(new[] { "试用版本不具有此功能" }, Ui.Answer(() => Ui.Click(f, "simpleButton1_Click")));
            // No Tbxjglzd row has the new name, so nothing was saved.
            Assert.Equal(0, new Tbxjglzd().GetList("名称='字段" + tag + "'").Tables[0].Rows.Count);
            f.Close();
        }
    }
}
