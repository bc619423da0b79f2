/*
 * Designs grproLib reports through frmzdybb and ReportEditForm, saves them to Tbbb, and checks
 * what their previews and a student card's report buttons load. Design creates a report, selects
 * it in the tree, saves it and records the time of the save, which Dispose uses to wait out the
 * timer that closes the 提示 window. Previews collects the GRReportView controls of all open forms,
 * and each test closes them before moving on.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Bririnor.DBUtility;
using grproLib;
using Xunit;

namespace calnotra.Tests
{
    [Collection("db")]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Keeps the tick digits after the tenth, so report names carry a suffix that changes from
        /// run to run and the Single lookups do not meet reports left by earlier runs.
        /// </summary>
        static readonly string U = DateTime.Now.Ticks.ToString().Substring(10);
        /// <summary>
        /// Time of the last save; MinValue means nothing was saved, so Dispose does not wait.
        /// </summary>
        static DateTime saved = DateTime.MinValue;

        // 保存报表启动的 TimerCloseMsg 两秒后关闭标题为“提示”的窗口：等它走完，免得关掉后面测试的提示
        public void Dispose()
        {
            // DoEvents keeps the message loop running while this waits, so the timer started by
            // the save can fire.
            while (DateTime.Now < saved.AddSeconds(2.1))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void ReportDesignedInFrmzdybbIsSavedLoadsBackAndPreviewsItsRows()
        {
            Ui.Login();
            int id;
            using (frmzdybb f = new frmzdybb())
            {
                f.Show();
                // The report is designed over 学籍 with 50 data rows.
                id = Design(f, "学籍", "设计" + U, "50");
                GridppReport report = Ui.Get<GridppReport>(f, "report");
                TreeView tv = Ui.Get<TreeView>(f, "tv1");
                TreeNode leaf = tv.SelectedNode;
                // Selecting the parent node clears DetailGrid, and selecting the leaf again
                // reloads the report with the table's fields.
                tv.SelectedNode = leaf.Parent;
                Assert.Null(report.DetailGrid);
                tv.SelectedNode = leaf;
                Assert.Contains("姓名", Fields(report));
                Assert.Contains("学籍号", Fields(report));

                // toolStripButton3, answered with Yes, switches the design to landscape.
                Ui.Answer(() => Ui.Click(f, "toolStripButton3_Click"), "Yes");
                Assert.Equal(GRPaperOrientation.grpoLandscape, report.DesignPaperOrientation);

                // The preview of a report set to 50 rows holds 50 records.
                Ui.Click(f, "toolStripButton4_Click");
                GridppReport shown = Previews().Last().Report;
                Assert.Equal(50, shown.DetailGrid.Recordset.RecordCount);
                ClosePreviews();

                // a blank 数据行数 previews two rows, not the row count of the report selected before
                Design(f, "异动表", "异动行" + U, "");
                Ui.Click(f, "toolStripButton4_Click");
                Assert.Equal("select top 2 * from 异动表", Previews().Last().Report.DetailGrid.Recordset.QuerySQL);
                ClosePreviews();

                // 修改报表 and 新建报表 with a report under 异动表 selected save 报表类别 学籍, so the report stays in the tree
                foreach (string[] step in new[] { new[] { "toolStripButton2_Click", "异动行", "异动改" }, new[] { "toolStripButton1_Click", "异动改", "异动新" } })
                {
                    // The tree is reloaded before each step, so the node looked up below reflects
                    // the rename made by the previous step.
                    Ui.Click(f, "frmzdybb_Load");
                    tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "异动表").Nodes.Cast<TreeNode>().Single(n => n.Text == step[1] + U);
                    // The timer fills in the new name in ReportEditForm while the click below
                    // shows that form modally.
                    Timer t = new Timer { Interval = 50 };
                    t.Tick += delegate
                    {
                        ReportEditForm d = Application.OpenForms.OfType<ReportEditForm>().FirstOrDefault(x => x.Visible);
                        if (d == null) return;
                        t.Stop();
                        Ui.Get<TextBox>(d, "textEdit1").Text = step[2] + U;
                        Ui.Click(d, "button1_Click");
                    };
                    t.Start();
                    Ui.Click(f, step[0]);
                    t.Dispose();
                    // PublicXg.TargetId holds the id of the report just saved, and its 报表类别 must
                    // still be 学籍.
                    Assert.Equal("学籍", new Bririnor.BLL.Tbbb(PublicXg.TargetId).报表类别);
                    Ui.Click(f, "frmzdybb_Load");
                    Assert.Contains(tv.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "异动表").Nodes.Cast<TreeNode>(), n => n.Text == step[2] + U);
                }
            }
            // Reopening the first report in edit mode loads its saved row count of 50; it is then
            // renamed, and its stored file must remain.
            using (ReportEditForm d = new ReportEditForm { IsEditMode = true, ReportCategory = "学籍", id = id })
            {
                Ui.Click(d, "ReportEditForm_Load");
                Assert.Equal("50", Ui.Get<TextBox>(d, "textEdit4").Text);
                Ui.Get<TextBox>(d, "textEdit1").Text = "改名" + U;
                Ui.Click(d, "button1_Click");
            }
            Assert.Equal("改名" + U, new Bririnor.BLL.Tbbb(id).报表名称);
            Assert.NotNull(new Bririnor.BLL.Tbbb(id).文件);
        }

        [Fact]
        public void ReportButtonOfAStudentsCardPrintsTheStudentWithPaddedSubReportAndTheRecordCard()
        {
            Ui.Login();
            string xjh = "BB" + U;
            // A student with two 异动表 rows, which the sub-report shows.
            DbHelperSQL.ExecuteSql("insert into Tbxj (在籍, 毕业, 学籍号, 姓名) values (1, 0, @x, '报表生')", new SqlParameter("@x", xjh));
            DbHelperSQL.ExecuteSql("insert into 异动表 (学籍号, 异动类型) values (@x, '转入'), (@x, '复学')", new SqlParameter("@x", xjh));
            using (frmzdybb f = new frmzdybb())
            {
                f.Show();
                Design(f, "异动表", "异动" + U, "");
                // The 档案 report has the 异动 report as a sub-report padded to 4 rows, so the preview
                // shows the two rows followed by two nulls.
                Design(f, "学籍", "档案" + U, "", "学籍", "异动" + U, "4");
            }
            using (StudentCardForm card = new StudentCardForm { Category = "学籍", tbname = "tbxj", StudentNo = xjh })
            {
                card.Show();
                // The card's button named after the report is passed as sender to its click
                // handler.
                Ui.Call(card, "TSbb_Click", Ui.Get<ToolStrip>(card, "toolStrip2").Items["档案" + U], EventArgs.Empty);
                AxgrproLib.GRReportView view = Previews().Last();
                Assert.Equal(1, view.Report.DetailGrid.Recordset.RecordCount);
                Assert.Equal("报表生", Value(view.Report, "姓名"));
                Assert.Equal(new object[] { "转入", "复学", null, null }, SubReportColumn(view, "异动类型"));
                ClosePreviews();

                GridppReport shown = null;
                Timer t = new Timer { Interval = 50 };
                // The print-card button opens a preview that this timer picks up, keeps the report
                // of and closes, so the click can return.
                t.Tick += delegate { if (Previews().Count > 0) { t.Stop(); shown = Previews()[0].Report; ClosePreviews(); } };
                t.Start();
                Assert.Empty(Ui.Answer(() => Ui.Click(card, "toolStripButton13_Click")));
                Assert.Equal("打印档案卡", shown.Title);
                Assert.Equal(1, shown.DetailGrid.Recordset.RecordCount);
                Assert.Equal(xjh, Value(shown, "学籍号"));
                Assert.Equal("报表生", Value(shown, "姓名"));
            }
        }

        [Fact]
        public void ScoreReportIsListedUnderItsTableAndPreviewsTbcj()
        {
            Ui.Login();
            using (frmzdybb f = new frmzdybb())
            {
                f.Show();
                // A report of category 成绩 over 成绩 previews the tbcj table.
                Design(f, "成绩", "成绩" + U, "", "成绩");
                Ui.Click(f, "toolStripButton4_Click");
                Assert.Equal("select top 2 * from tbcj", Previews().Last().Report.DetailGrid.Recordset.QuerySQL);
                ClosePreviews();
            }
        }

        // 在 frmzdybb 中新建报表(ReportEditForm 按 toolStripButton1_Click 的设置)，选中它并保存到数据库
        static int Design(frmzdybb f, string table, string name, string rows, string category = "学籍", string sub = null, string subRows = null)
        {
            // PublicXg.name is cleared so the assertion below shows that the save set it to the
            // new name.
            PublicXg.name = "";
            // textEdit2 receives the table name before Load runs.
            using (ReportEditForm d = new ReportEditForm { textEdit2 = { Text = table }, ReportCategory = category })
            {
                Ui.Click(d, "ReportEditForm_Load");
                Ui.Get<TextBox>(d, "textEdit1").Text = name;
                Ui.Get<TextBox>(d, "textEdit4").Text = rows;
                Ui.Get<CheckBox>(d, "checkBox2").Checked = true;
                // A sub-report row holds the sub-report's name and its row count.
                if (sub != null) Ui.Get<DataGridView>(d, "dataGridView1").Rows.Add(sub, subRows);
                Ui.Click(d, "button1_Click");
            }
            Assert.Equal(name, PublicXg.name);
            Ui.Click(f, "frmzdybb_Load");
            TreeView tv = Ui.Get<TreeView>(f, "tv1");
            // The new report is looked up under its table node, two levels below the roots.
            tv.SelectedNode = tv.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == table).Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            Assert.Equal(new[] { "保存成功！" }, Ui.Answer(() => Ui.Click(f, "toolStripButton8_Click")));
            // The save time lets Dispose wait for the timer that closes the 提示 window.
            saved = DateTime.Now;
            // Returns the id the save left in PublicXg.TargetId.
            return PublicXg.TargetId;
        }

        static List<string> Fields(GridppReport r)
        {
            return r.DetailGrid.Recordset.Fields.Cast<IGRField>().Select(x => x.Name).ToList();
        }

        static object Value(GridppReport r, string field)
        {
            return r.DetailGrid.Recordset.Fields.Cast<IGRField>().Single(x => x.Name == field).Value;
        }

        // 预览中子报表表格 field 列的各行
        static object[] SubReportColumn(AxgrproLib.GRReportView preview, string field)
        {
            // The preview's grid sits inside an inner GRReportView; Single throws unless there is
            // exactly one of each.
            DataGridView g = preview.Controls.OfType<AxgrproLib.GRReportView>().Single().Controls.OfType<DataGridView>().Single();
            int c = g.Columns.Cast<DataGridViewColumn>().Single(x => x.HeaderText == field).Index;
            return g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[c].Value).ToArray();
        }

        static List<AxgrproLib.GRReportView> Previews()
        {
            return Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<AxgrproLib.GRReportView>()).ToList();
        }

        static void ClosePreviews()
        {
            // Each preview is closed through the form that holds it.
            foreach (AxgrproLib.GRReportView v in Previews()) v.FindForm().Close();
        }
    }
}
