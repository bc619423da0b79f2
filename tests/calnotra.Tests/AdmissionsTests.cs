/*
 * Drives the admissions windows against a shared database to check applicant entry, admission,
 * refusal, deletion, fees, refunds, statistics, Excel import, SMS targeting and field setup. Each
 * test builds a form in code, sets its controls and runs its handlers by name, then checks both
 * what the window shows and the rows stored in tbzs. The helpers at the top find tree nodes, grid
 * rows and card fields by their visible text. Dialog catches a modal window by polling with a
 * timer. Several tests create their own grade names, so their counts are not mixed with other
 * tests' applicants.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bririnor.DBUtility;
using Xunit;

namespace calnotra.Tests
{
    /// <summary>
    /// Being in the "db" collection keeps these tests from running in parallel with the other
    /// classes in that collection, which share the same database and the static PublicUser login
    /// state.
    /// </summary>
    [Collection("db")]
    public class AdmissionsTests
    {
        /// <summary>
        /// Returns a shown main window whose term filter is forced to Term, so every test lists the
        /// applicants of the same term; callers close the window themselves.
        /// </summary>
        static AdmissionsMainForm OpenMain()
        {
            Ui.Login();
            AdmissionsMainForm main = new AdmissionsMainForm();
            main.Show();
            // the seeded term (other tests may flag a later one as current)
            Ui.Get<System.Windows.Forms.ComboBox>(main, "comboBox4").Text = Term;
            return main;
        }

        static string Text(Form f, string combo)
        {
            return Ui.Get<System.Windows.Forms.ComboBox>(f, combo).Text;
        }

        /// <summary>Selects a node of the status tree by its path, e.g. "已录取学生/已缴费".</summary>
        static void Node(AdmissionsMainForm main, string path)
        {
            TreeView tv = Ui.Get<TreeView>(main, "tv1");
            TreeNodeCollection nodes = tv.Nodes;
            TreeNode node = null;
            // Walks the path one level at a time, matching each segment exactly against the
            // children of the level reached so far; for example "已录取学生/未缴费" picks 未缴费 under 已录取学生,
            // and First throws when a segment has no match.
            foreach (string t in path.Split('/'))
            {
                node = nodes.Cast<TreeNode>().First(n => n.Text == t);
                nodes = node.Nodes;
            }
            tv.SelectedNode = node;
            // The AfterSelect handler is invoked directly, so the grid is reloaded for the chosen
            // node before this call returns instead of depending on the event being raised.
            Ui.Call(main, "tv1_AfterSelect", tv, new TreeViewEventArgs(node));
        }

        /// <summary>Grid row showing the applicant (0 when absent); the row is selected.</summary>
        static int Row(AdmissionsMainForm main, string name)
        {
            FlexCell.Grid g = main.grid1;
            // Row 0 holds the headers and data starts at index 1, so the 姓名 column is found by its
            // header text before any data row is searched.
            int col = Enumerable.Range(1, g.Cols - 1).First(c => g.Cell(0, c).Text == "姓名");
            // FirstOrDefault yields 0 when no row matches, and row 0 is the header row, so 0 can
            // safely mean absent.
            int row = Enumerable.Range(1, g.Rows - 1).FirstOrDefault(r => g.Cell(r, col).Text == name);
            // Selecting the whole row makes it the row that the toolbar clicks which follow in the
            // tests act on, such as admit, refuse, delete or collect fees.
            if (row > 0) g.Range(row, 1, row, g.Cols - 1).SelectCells();
            return row;
        }

        static DataRow Applicant(string name)
        {
            // Rows[0] throws when no applicant has the name, so callers use this only after the
            // record should exist; with duplicate names it returns whichever row the query lists
            // first.
            return DbHelperSQL.Query("select * from tbzs where 姓名=@n", new SqlParameter("@n", name)).Tables[0].Rows[0];
        }

        static void Set(StudentEntryForm card, string field, string value)
        {
            // Card fields are combo boxes in panel3 whose Tag holds the column name; First throws
            // if the card has no field with that Tag.
            Ui.Get<Panel>(card, "panel3").Controls.OfType<System.Windows.Forms.ComboBox>().First(c => (string)c.Tag == field).Text = value;
        }

        /// <summary>Runs open, which shows a T with ShowDialog; act runs on the shown T, which is then closed.</summary>
        static T Dialog<T>(Action open, Action<T> act) where T : Form
        {
            T seen = null;
            // A WinForms Timer ticks through the UI thread's message loop, which keeps running
            // while open() is blocked inside ShowDialog, so the tick can find the modal window and
            // act on it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a visible T counts, so a form of that type that exists but is not yet shown
                // is not picked.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // The timer is stopped before act runs, so a later tick cannot re-enter while act
                // shows its own message boxes.
                timer.Stop();
                seen = f;
                act(f);
                // Closing the form ends ShowDialog and lets open() return.
                f.Close();
            };
            timer.Start();
            // The finally stops and disposes the timer even if open throws, so no later tick
            // reaches a form of another test; seen stays null when no T ever became visible.
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// The seeded term: NewApplicant stores it and OpenMain selects it, so applicants made
        /// through the data layer show up in the main grid.
        /// </summary>
        const string Term = "2026-2027学年第一学期";

        /// <summary>An applicant made through the data layer (for jobs that start from an existing applicant) in a listed grade; returns its id.</summary>
        static string NewApplicant(string name, string grade, string status)
        {
            Bririnor.BLL.Tbzsdata bl = new Bririnor.BLL.Tbzsdata();
            // GetColumn runs before htdata is filled; the values below are keyed by column name.
            bl.GetColumn();
            bl.htdata["姓名"] = name;
            bl.htdata["性别"] = "女";
            // 报名号 is taken from GetBmh for the grade; the import test relies on two applicants
            // getting different numbers.
            bl.htdata["报名号"] = bl.GetBmh(grade);
            bl.htdata["年级"] = grade;
            bl.htdata["学期"] = Term;
            bl.htdata["录取状态"] = status;
            bl.htdata["缴费"] = "否";
            // The grade is added to Tbzslj only when it is missing, so repeated calls with the
            // same grade leave one row.
            if (DbHelperSQL.Query("select id from Tbzslj where 名称=@n", new SqlParameter("@n", grade)).Tables[0].Rows.Count == 0)
                DbHelperSQL.ExecuteSql("insert into Tbzslj (名称) values (@n)", new SqlParameter("@n", grade));
            // add() returns the new id, which is returned as text because
            // StudentEntryForm.StudentId is assigned a string.
            return bl.add().ToString();
        }

        static string Cell(FlexCell.Grid g, string rowText, string header)
        {
            // Locates a cell by the text in column 1 of its row and by the header in row 0; for
            // example Cell(grid, "合计", "实收金额") reads the 实收金额 column of the 合计 row, and First
            // throws when either is missing.
            int col = Enumerable.Range(1, g.Cols - 1).First(c => g.Cell(0, c).Text == header);
            int row = Enumerable.Range(1, g.Rows - 1).First(r => g.Cell(r, 1).Text == rowText);
            return g.Cell(row, col).Text;
        }

        [Fact]
        public void ApplicantEnteredShowsUnder未录取AndMovesTo已录取WhenAdmitted()
        {
            AdmissionsMainForm main = OpenMain();
            // The card takes its grade and term from the main window's combos, so the new
            // applicant lands in the grade and term the main grid is showing.
            StudentEntryForm card = new StudentEntryForm { ParentForm = main, GradeName = Text(main, "comboBox5"), Semester = Text(main, "comboBox4") };
            card.Show();
            // The apostrophe in the name passes through the save, list, search and rerun-query
            // steps below.
            Set(card, "姓名", "招生'甲");
            Set(card, "性别", "男");
            Set(card, "身份证号", "110101201301010011");
            Set(card, "联系电话", "13800000001");
            Assert.Equal(new[] { "添加成功" }, Ui.Answer(() => Ui.Click(card, "toolStripButton6_Click")));
            card.Close();

            // A new entry from the card is listed under 未录取学生 before admission.
            Node(main, "未录取学生");
            Assert.True(Row(main, "招生'甲") > 0);
            // After admitting the selected row with Yes, it leaves 未录取学生, appears under 已录取学生/未缴费,
            // and its 录取状态 in tbzs becomes 已录取.
            Assert.Contains("请问你是否录取：1位学生？", Ui.Answer(() => Ui.Click(main, "toolStripButton8_Click"), "Yes"));
            Assert.Equal(0, Row(main, "招生'甲"));
            Node(main, "已录取学生/未缴费");
            Assert.True(Row(main, "招生'甲") > 0);
            Assert.Equal("已录取", Applicant("招生'甲")["录取状态"]);

            // Searching by the field 姓名 for the exact name must give one grid row, and
            // currentQuerySql is rerun directly to check that the SQL the window kept returns that
            // same single record.
            System.Windows.Forms.ComboBox field = Ui.Get<System.Windows.Forms.ComboBox>(main, "comboBox1");
            field.SelectedIndex = field.FindStringExact("姓名");
            Ui.Get<System.Windows.Forms.ComboBox>(main, "comboBox3").Text = "招生'甲";
            Ui.Click(main, "simpleButton1_Click");
            Assert.Equal(1, main.grid1.Rows - 1);
            Assert.Single(DbHelperSQL.Query(main.currentQuerySql).Tables[0].Rows);

            // The saved column width must survive closing and reopening, so it is read back from a
            // fresh window.
            main.grid1.Column(2).Width = 123;
            Assert.Equal(new[] { "保存列宽成功！" }, Ui.Answer(() => Ui.Click(main, "toolStripButton10_Click")));
            main.Close();
            main = OpenMain();
            Assert.Equal(123, main.grid1.Column(2).Width);
            main.Close();
        }
    
        [Fact]
        public void CardRequires姓名AndAn18DigitIdNumber()
        {
            AdmissionsMainForm main = OpenMain();
            StudentEntryForm card = new StudentEntryForm { ParentForm = main, GradeName = Text(main, "comboBox5"), Semester = Term };
            card.Show();
            // With nothing filled in, the save stops at the 姓名 check.
            Assert.Equal(new[] { "【姓名】必须填写！" }, Ui.Answer(() => Ui.Click(card, "toolStripButton6_Click")));
            Set(card, "姓名", "招生无证");
            // A four-digit id number fails the 18-digit length check, and the count of 0 below
            // confirms that no row was written.
            Set(card, "身份证号", "1101");
            Assert.Equal(new[] { "身份证号不是18位！" }, Ui.Answer(() => Ui.Click(card, "toolStripButton6_Click")));
            Assert.Equal(0, DbHelperSQL.Query("select id from tbzs where 姓名='招生无证'").Tables[0].Rows.Count);
            card.Close();
            main.Close();
        }

        [Fact]
        public void AdmissionReportIsAButtonOfTheApplicantCard()
        {
            // A Tbbb row of category 招生 with a one-byte file gives the card a report to list; the
            // test only checks that toolStrip2 gains a button named after the report.
            DbHelperSQL.ExecuteSql("insert into Tbbb (报表名称,表名,报表类别,文件) values ('录取通知书','招生','招生',@fs)",
                new System.Data.SqlClient.SqlParameter("@fs", new byte[] { 1 }));
            AdmissionsMainForm main = OpenMain();
            StudentEntryForm card = new StudentEntryForm { ParentForm = main, GradeName = Text(main, "comboBox5"), Semester = Term };
            card.Show();
            Assert.Contains(Ui.Get<ToolStrip>(card, "toolStrip2").Items.Cast<ToolStripItem>(), i => i.Text == "录取通知书");
            card.Close();
            main.Close();
        }

        [Fact]
        public void ApplicantIsEditedStepwiseOnTheCardThenRefusedAndDeleted()
        {
            // Two applicants in 七年级 give the card a neighbour to step to; id2 is created after
            // id1.
            string id1 = NewApplicant("招生戊", "七年级", "未录取");
            string id2 = NewApplicant("招生己", "七年级", "未录取");
            AdmissionsMainForm main = OpenMain();
            Ui.Get<System.Windows.Forms.ComboBox>(main, "comboBox5").Text = "七年级";
            Node(main, "未录取学生");
            Row(main, "招生戊");
            // Setting StudentId with editbool opens the card on the existing record, so saving
            // reports 修改成功 and updates 联系电话 of that row.
            StudentEntryForm card = new StudentEntryForm { ParentForm = main, StudentId = id1, editbool = true };
            card.Show();
            Set(card, "身份证号", "110101201301010022");
            Set(card, "联系电话", "13800000005");
            Assert.Equal(new[] { "修改成功" }, Ui.Answer(() => Ui.Click(card, "toolStripButton6_Click")));
            Assert.Equal("13800000005", Applicant("招生戊")["联系电话"]);
            // toolStripButton5 steps to the next applicant (id2, whose name shows in the card
            // title) and toolStripButton8 steps back to id1.
            Ui.Click(card, "toolStripButton5_Click");
            Assert.Equal(id2, card.StudentId);
            Assert.Contains("招生己", card.Text);
            Ui.Click(card, "toolStripButton8_Click");
            Assert.Equal(id1, card.StudentId);
            card.Close();

            // Refusal acts on the selected row, so 招生己 is selected first; after Yes it is listed
            // under 拒绝录取学生.
            Row(main, "招生己");
            Assert.Contains("请问你是否要拒绝录取：1位学生？", Ui.Answer(() => Ui.Click(main, "toolStripButton9_Click"), "Yes"));
            Node(main, "拒绝录取学生");
            Assert.True(Row(main, "招生己") > 0);
            Node(main, "未录取学生");
            Row(main, "招生戊");
            // Deleting the selected 招生戊 with Yes removes it from both the grid and tbzs.
            Ui.Answer(() => Ui.Click(main, "toolStripButton5_Click"), "Yes");
            Assert.Equal(0, Row(main, "招生戊"));
            Assert.Equal(0, DbHelperSQL.Query("select id from tbzs where 姓名='招生戊'").Tables[0].Rows.Count);
            main.Close();
        }

        [Fact]
        public void GroupWithout招生录取RightCannotAdmit()
        {
            AdmissionsMainForm main = OpenMain();
            // A group whose 招生录取 right is 否 is inserted and made the current user group, so the
            // admit button answers with the missing-right message.
            DbHelperSQL.ExecuteSql("insert into Tbyhz (名称, 招生录取) values (@n, '否')", new SqlParameter("@n", "招生测试组"));
            PublicUser.UserGroup = "招生测试组";
            try
            {
                Assert.Equal(new[] { "你不具有管理 招生录取 的权限" }, Ui.Answer(() => Ui.Click(main, "toolStripButton8_Click")));
            }
            finally
            {
                // The finally runs even when the assertion fails, so the changed
                // PublicUser.UserGroup is replaced by a new login before the window closes.
                Ui.Login();
                main.Close();
            }
        }

        [Fact]
        public void FeeStandardIsEnteredForEachFeeItemOfAGrade()
        {
            Ui.Login();
            FeeStandardForm form = new FeeStandardForm();
            form.Show();
            // Once the form is shown, no Tbsfbz row may be left without a 类别.
            Assert.Equal(0, DbHelperSQL.Query("select count(*) from Tbsfbz where 类别 is null or 类别=''").Tables[0].Rows[0][0]);
            TreeView tv = Ui.Get<TreeView>(form, "tv1");
            // Selecting 一年级 under the first root node lists its fee items, 学费 and 住宿费, in column 6
            // with the standard in column 7.
            TreeNode node = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "一年级");
            tv.SelectedNode = node;
            Ui.Call(form, "treeView1_AfterSelect", tv, new TreeViewEventArgs(node));
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(form, "grid1");
            Assert.Equal(new[] { "学费", "住宿费" }, Enumerable.Range(1, g.Rows - 1).Select(r => g.Cell(r, 6).Text));
            Assert.Equal("收费标准", g.Cell(0, 7).Text);
            g.Cell(1, 7).Text = "900";
            // A non-numeric standard is refused with a message; the stored rows then hold 900 for
            // the first item, set by the cell edit above, and 0 for the second.
            Assert.Equal(new[] { "收费标准必须为一个数值！" }, Ui.Answer(() => g.Cell(2, 7).Text = "三百"));
            DataTable dt = DbHelperSQL.Query("select 收费名称,收费标准 from Tbsfbz where 年级='一年级' and 类别='新生招生收费' order by id").Tables[0];
            Assert.Equal(900m, dt.Rows[0]["收费标准"]);
            Assert.Equal(0m, dt.Rows[1]["收费标准"]);
            // Selecting the root lists the items of more than one grade, so more than two rows.
            tv.SelectedNode = tv.Nodes[0];
            Ui.Call(form, "treeView1_AfterSelect", tv, new TreeViewEventArgs(tv.Nodes[0]));
            Assert.True(g.Rows - 1 > 2);
            form.Close();
        }

        [Fact]
        public void FeeCollectedMarks已缴费IsCountedInStatisticsAndARefundReversesIt()
        {
            Ui.Login();
            // Standards of 800 for 学费 and 300 for 住宿费 in the grade 收费年级 give 800 + 300 = 1100.00
            // to collect.
            foreach (var fee in new[] { new { mc = "学费", je = "800" }, new { mc = "住宿费", je = "300" } })
            {
                Bririnor.BLL.Tbsfbz bz = new Bririnor.BLL.Tbsfbz { 类别 = "新生招生收费", 学生类型 = "", 学期 = Term, 年级 = "收费年级", 收费名称 = fee.mc };
                // Add returns the new standard's id, which updatesfbz uses to set the amount.
                bz.updatesfbz(bz.Add().ToString(), fee.je);
            }
            NewApplicant("招生庚", "收费年级", "已录取");
            AdmissionsMainForm main = OpenMain();
            Ui.Get<System.Windows.Forms.ComboBox>(main, "comboBox5").Text = "收费年级";
            Node(main, "已录取学生/未缴费");
            Row(main, "招生庚");
            // Collecting opens frmzssf modally and Dialog clicks its confirm button, after which
            // the sum is reported and 缴费 becomes 是; a second attempt on the applicant, now under
            // 已缴费, is refused.
            Assert.Equal(new[] { "收费成功！共收取：1100.00元" },
                Ui.Answer(() => Dialog<frmzssf>(() => Ui.Click(main, "toolStripButton14_Click"), d => Ui.Click(d, "simpleButton1_Click"))));
            Assert.Equal("是", Applicant("招生庚")["缴费"]);
            Node(main, "已录取学生/已缴费");
            Assert.True(Row(main, "招生庚") > 0);
            Assert.Equal(new[] { "该生：已缴费, 不能重复缴费！" },
                Ui.Answer(() => Dialog<frmzssf>(() => Ui.Click(main, "toolStripButton14_Click"), d => Ui.Click(d, "simpleButton1_Click"))));

            // The statistics window is given an empty action, so Dialog only closes it, and its
            // grid is read afterwards through the returned form.
            FeeStatisticsForm st = Dialog<FeeStatisticsForm>(() => Ui.Click(main, "toolStripButton12_Click"), d => { });
            Assert.Equal("1", Cell(st.grid1, "合计", "缴费人数"));
            Assert.Equal("1100.00", Cell(st.grid1, "合计", "实收金额"));
            Assert.Equal("800.00", Cell(st.grid1, "学费", "收费金额"));

            // In the refund dialog, row 1 column 4 is the 学费 refund: 900 exceeds the paid 800.00
            // and is refused, then 800 + 300 refunds the whole 1100, confirmed with Yes.
            List<string> shown = Ui.Answer(() => Dialog<frmzstf>(() => Ui.Click(main, "toolStripButton4_Click"), d =>
            {
                FlexCell.Grid g = Ui.Get<FlexCell.Grid>(d, "grid1");
                g.Cell(1, 4).Text = "900";
                Ui.Click(d, "simpleButton1_Click");
                g.Cell(1, 4).Text = "800";
                g.Cell(2, 4).Text = "300";
                Ui.Click(d, "simpleButton1_Click");
            }), "Yes");
            Assert.Equal(new[] { "【学费】的退费金额必须是0到800.00之间的数值！", "请问你是否给该生退费：1100元？", "退费成功！共退费：1100元" }, shown);
            Assert.Equal("否", Applicant("招生庚")["缴费"]);
            // After the refund, statistics show 1100.00 refunded and 1100 − 1100 = 0.00 received.
            st = Dialog<FeeStatisticsForm>(() => Ui.Click(main, "toolStripButton12_Click"), d => { });
            Assert.Equal("1100.00", Cell(st.grid1, "合计", "退费金额"));
            Assert.Equal("0.00", Cell(st.grid1, "合计", "实收金额"));
            main.Close();
        }

        [Fact]
        public void AdmissionStatisticsCountTheApplicantsOfTheSelectedNode()
        {
            // One 未录取 and one 已录取 applicant are placed in a grade of their own, 统计年级.
            NewApplicant("招生辛", "统计年级", "未录取");
            NewApplicant("招生壬", "统计年级", "已录取");
            AdmissionsMainForm main = OpenMain();
            Ui.Get<System.Windows.Forms.ComboBox>(main, "comboBox5").Text = "统计年级";
            Node(main, "未录取学生");
            FlexCell.Grid g = null;
            // The report grid is captured inside the dialog action so it can still be read after
            // Dialog closes the form.
            Assert.Equal(new[] { "统计完成！" }, Ui.Answer(() => Dialog<ReportForm>(() => Ui.Click(main, "toolStripButton3_Click"), d => g = d.grid1)));
            Assert.Equal(new[] { "1", "0", "1" }, new[] { g.Cell(5, 1).Text, g.Cell(5, 2).Text, g.Cell(5, 3).Text });
            main.Close();
        }

        [Fact]
        public void ApplicantsAreImportedFromAnExcelSheetUnlessARequiredFieldIsEmpty()
        {
            Ui.Login();
            // A random file name under the temp folder keeps runs from clashing over one workbook.
            string file = Path.Combine(Path.GetTempPath(), "calnotra-zs-" + Path.GetRandomFileName() + ".xls");
            DataTable dt = new DataTable();
            dt.Columns.Add("性别");
            dt.Columns.Add("姓名");
            dt.Columns.Add("出生日期");
            dt.Rows.Add("女", "招生癸", "2013-05-01");
            // The second data row has an empty 姓名; the error names 第3行 because the header takes
            // sheet row 1 and the data starts at row 2.
            dt.Rows.Add("男", "", "2013-06-01");
            Bririnor.Common.Excel w = new Bririnor.Common.Excel();
            w.saveexcel(file);
            w.toexcel(dt, "报名");
            w.WriteToFile();
            ImportAdmissionExcelForm form = new ImportAdmissionExcelForm { gradeName = "导入年级", semester = Term };
            Ui.Get<TextBox>(form, "textBox1").Text = file;
            // One bad row stops the whole import, so the count for 导入年级 stays 0.
            Assert.Equal(new[] { "第3行【姓名】必须填写！没有导入数据，请修改后再导入。" }, Ui.Answer(() => Ui.Click(form, "simpleButton2_Click")));
            Assert.Equal(0, DbHelperSQL.Query("select id from tbzs where 年级='导入年级'").Tables[0].Rows.Count);

            // After the name is filled in and the file is rewritten, the same form imports both
            // rows.
            dt.Rows[1]["姓名"] = "招生子";
            w.saveexcel(file);
            w.toexcel(dt, "报名");
            w.WriteToFile();
            Assert.Equal(new[] { "导入成功！共导入2个学生。" }, Ui.Answer(() => Ui.Click(form, "simpleButton2_Click")));
            DataRow r = Applicant("招生子");
            // Imported rows take grade and term from the form and get 未录取 and 缴费 否, while 性别 and
            // 出生日期 come from the sheet.
            Assert.Equal(new object[] { "导入年级", Term, "未录取", "否", "男" }, new[] { r["年级"], r["学期"], r["录取状态"], r["缴费"], r["性别"] });
            Assert.Equal(new DateTime(2013, 6, 1), r["出生日期"]);
            // Each imported applicant gets its own 报名号.
            Assert.NotEqual(Applicant("招生癸")["报名号"], r["报名号"]);
            File.Delete(file);
        }

        [Fact]
        public void SmsGoesToTheApplicantsOfTheLastQuery()
        {
            AdmissionsMainForm main = OpenMain();
            Node(main, "未录取学生");
            // The SMS form is caught and closed without sending; its fields then show that it
            // received the main window's last query, filtered on 未录取.
            frmmessgbox box = Dialog<frmmessgbox>(() => Ui.Click(main, "发送短信当前所有ToolStripMenuItem_Click"), d => { });
            Assert.Equal(4, box.fsck);
            Assert.True(box.qbfw);
            Assert.Equal(main.currentQuerySql, box.sql);
            Assert.Contains("录取状态='未录取'", box.sql);
            main.Close();
        }
    
        /// <summary>
        /// First throws when the menu has no item with that text.
        /// </summary>
        static ToolStripMenuItem Item(ToolStripMenuItem menu, string text)
        {
            return menu.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == text);
        }

        [Fact]
        public void AdmissionFieldIsCreatedEditedAndGivenAFormulaFromTheMainMenu()
        {
            // Logging in on MainForm fills menuStrip1, from which the 招生管理 menu is taken.
            using (MainForm m = new MainForm())
            {
                Ui.Get<TextBox>(m, "textBox1").Text = "admin";
                Ui.Get<TextBox>(m, "textBox2").Text = "admin";
                Ui.Click(m, "button1_Click");
                ToolStripMenuItem menu = Ui.Get<MenuStrip>(m, "menuStrip1").Items.OfType<ToolStripMenuItem>().First(i => i.Text == "招生管理");
                Item(menu, "新建招生字段").PerformClick();
                // The window opened by the menu click is taken as the last open
                // FieldSettingsForm2.
                FieldSettingsForm2 f = Application.OpenForms.OfType<FieldSettingsForm2>().Last();
                Ui.Get<TextBox>(f, "textEdit1").Text = "招生备注";
                Ui.Get<System.Windows.Forms.ComboBox>(f, "comboBoxEdit1").Text = "文本型";
                Assert.Equal(new[] { "新建字段成功！" }, Ui.Answer(() => Ui.Click(f, "simpleButton1_Click")));
                Assert.True(DbHelperSQL.ColumnExists("tbzs", "招生备注"));
                f.Close();

                // The menu is shown again before each step so that its sub-items for 招生备注 can be
                // found and clicked.
                menu.ShowDropDown();
                Item(Item(menu, "修改招生字段"), "招生备注").PerformClick();
                f = Application.OpenForms.OfType<FieldSettingsForm2>().Last();
                Assert.Equal("50", Ui.Get<TextBox>(f, "textEdit2").Text);
                // textEdit3 is stored as 顺序 in Tbzsglzd and read back as 99.
                Ui.Get<TextBox>(f, "textEdit3").Text = "99";
                Assert.Equal(new[] { "修改成功!" }, Ui.Answer(() => Ui.Click(f, "simpleButton1_Click")));
                Assert.Equal(99, DbHelperSQL.GetSingle("select 顺序 from Tbzsglzd where 名称='招生备注'"));
                f.Close();

                menu.ShowDropDown();
                Item(Item(menu, "设置招生字段公式"), "招生备注").PerformClick();
                FieldFormulaForm2 g = Application.OpenForms.OfType<FieldFormulaForm2>().Last();
                TextBox gs = Ui.Get<TextBox>(g, "textBox1");
                // A formula naming a field that does not exist must not pass the check, while 姓名
                // passes and is then saved as the field's 公式.
                gs.Text = "没有的字段";
                Assert.DoesNotContain("公式审核通过！", Ui.Answer(() => Ui.Click(g, "simpleButton2_Click")));
                gs.Text = "姓名";
                Assert.Equal(new[] { "公式审核通过！" }, Ui.Answer(() => Ui.Click(g, "simpleButton2_Click")));
                Assert.Equal(new[] { "更新公式成功！" }, Ui.Answer(() => Ui.Click(g, "simpleButton4_Click")));
                Assert.Equal("姓名", DbHelperSQL.GetSingle("select 公式 from Tbzsglzd where 名称='招生备注'"));
                g.Close();
            }
        }
    }
}
