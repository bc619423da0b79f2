/*
 * Tests register changes by driving the forms' handlers and reading back tbxj, Tbydb and the
 * change query grid. The changes covered are transfers out and in, class changes, graduate data,
 * photos, formula fields and query passwords. Every test uses the fixed 届别 异动届. 学生 creates that 届别
 * with 1班 and 2班 when it is missing and then adds one student, while each test keeps to its own
 * 学籍号. 在校 and 查询变动 report whether a student counts as current and what the change query lists, and
 * 审核 approves or rejects a pending change.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bririnor.BLL;
using Xunit;

namespace calnotra.Tests
{
    [Collection("db")]
    public class StudentChangesTests
    {
        /// <summary>
        /// The 届别 shared by every test in this class; the distinct 学籍号 values YD001 to YD501 keep
        /// each test's student apart.
        /// </summary>
        const string 届 = "异动届";

        /// <summary>A current student of 异动届 (classes 1班 and 2班 of the current term); returns its id.</summary>
        static int 学生(string xjh, string xm, int by = 0)
        {
            Ui.Login();
            // A result of "0" is taken to mean the 届别 is missing, so the 届别 and its classes are
            // created once per database and then reused.
            if (ClassInfoService.getjbid(届) == "0")
            {
                int jbid = new Tbjb { 名称 = 届, 当前年级 = "七年级", 顺序 = 1 }.Add();
                foreach (string bj in new[] { "1班", "2班" })
                    new Tbbj { 父id = jbid, 班级名称 = bj, 学期 = new Tbxq().GetList(" 当前学期='是'").Rows[0]["学期"].ToString(), 顺序 = 1 }.Add();
            }
            // The new student starts in 1班 with 审核 0, 在籍 0 and 毕业 set to by. Add returns the new
            // id.
            return new Tbxj { 审核 = 0, 在籍 = 0, 毕业 = by, 届别 = 届, 年级 = "七年级", 班级 = "1班", 学籍号 = xjh, 姓名 = xm, 性别 = "男" }.Add();
        }

        static bool 在校(string xjh)
        {
            // Lists 在校学生 of 届 filtered by 学籍号; exactly one row means the student counts as
            // current.
            return new tbdata().Getlist("0", "学籍号", "", xjh, 届, "", "", "", "", "", "0", "在校学生").Tables[0].Rows.Count == 1;
        }

        static string[] 列(FlexCell.Grid grid, string name)
        {
            // Starts at column 1 and row 1, skipping column 0 and the header row. First throws if
            // no header matches.
            int col = Enumerable.Range(1, grid.Cols - 1).First(i => grid.Cell(0, i).Text == name);
            return Enumerable.Range(1, grid.Rows - 1).Select(r => grid.Cell(r, col).Text).ToArray();
        }

        static FlexCell.Grid 查询变动(string 类型, string xjh)
        {
            ChangeRecordQueryForm q = new ChangeRecordQueryForm();
            Ui.Click(q, "ChangeRecordQueryForm_Load");
            // 类型 picks the change kind, such as 变动出, 转入 or 全部, and the search field is 学籍号.
            Ui.Get<ComboBox>(q, "comboBox3").SelectedItem = 类型;
            Ui.Get<ComboBox>(q, "comboBox4").SelectedItem = "学籍号";
            Ui.Get<TextBox>(q, "textBox1").Text = xjh;
            Ui.Click(q, "button1_Click");
            return Ui.Get<FlexCell.Grid>(q, "grid1");
        }

        static void 审核(string xjh, string button)
        {
            frmshbdc sh = new frmshbdc();
            Ui.Call(sh, "binddata");
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(sh, "grid1");
            // The student's grid row is its index in the 学籍号 column plus 1 for the header.
            int row = Array.IndexOf(列(g, "学籍号"), xjh) + 1;
            // The row is selected before the button runs. The tests use button1_Click to approve
            // and button2_Click to reject.
            g.Range(row, 1, row, 1).SelectCells();
            Ui.Click(sh, button);
            // After either button, the student must no longer be in the pending list.
            Assert.DoesNotContain(xjh, 列(Ui.Get<FlexCell.Grid>(sh, "grid1"), "学籍号"));
        }

        static string[] 变动出(int id, string 类型)
        {
            frmbdc f = new frmbdc { id = id.ToString() };
            Ui.Click(f, "frmbdc_Load");
            Ui.Get<ComboBox>(f, "comboBox1").SelectedItem = 类型;
            Ui.Get<TextBox>(f, "textBox2").Text = "实验中学";
            // Returns every message shown, so callers can assert either success or refusal.
            return Ui.Answer(() => Ui.Click(f, "button1_Click")).ToArray();
        }

        [Fact]
        public void TransferOutLeavesTheListIsAuditedIntoTheChangeQueryAndResumingBringsTheStudentBack()
        {
            int id = 学生("YD001", "异动甲");
            Assert.True(在校("YD001"));
            Assert.Equal(new[] { "办理变动出学籍成功，等待审核！" }, 变动出(id, "转出"));

            Tbxj xs = new Tbxj();
            xs.GetModel(id);
            // A transfer out sets 在籍 3 and 变动 转出 and removes the student from 在校. The change query
            // stays empty until the change is approved.
            Assert.Equal(3, xs.在籍);
            Assert.Equal("转出", xs.变动);
            Assert.False(在校("YD001"));
            DataRow yd = new Tbydb().GetList("学籍号='YD001'").Tables[0].Rows[0];
            Assert.Equal("实验中学", yd["去向"]);
            // 办理人 records the logged-in user, admin.
            Assert.Equal("admin", yd["办理人"]);
            Assert.Empty(列(查询变动("变动出", "YD001"), "学籍号"));

            审核("YD001", "button1_Click");
            Assert.Equal(new[] { "转出" }, 列(查询变动("变动出", "YD001"), "异动类型"));

            TransferInForm fin = new TransferInForm();
            Ui.Click(fin, "TransferInForm_Load");
            Ui.Get<ComboBox>(fin, "comboBox1").SelectedItem = "复学";
            ComboBox students = Ui.Get<ComboBox>(fin, "comboBox2");
            // The 复学 list entries start with the 学籍号 and a space, and Single requires exactly one
            // match.
            students.SelectedItem = students.Items.Cast<string>().Single(s => s.StartsWith("YD001 "));
            Ui.Get<ComboBox>(fin, "comboBox4").SelectedItem = 届;
            Ui.Get<ComboBox>(fin, "comboBox5").SelectedItem = "2班";
            Assert.Equal(new[] { "办理变动入学籍成功！" }, Ui.Answer(() => Ui.Click(fin, "button1_Click")));

            xs.GetModel(id);
            // Resuming sets 在籍 2 and moves the student to the chosen 2班.
            Assert.Equal(2, xs.在籍);
            Assert.Equal("2班", xs.班级);
            Assert.True(在校("YD001"));
            Assert.Equal(new[] { "复学" }, 列(查询变动("变动入", "YD001"), "异动类型"));
        }

        [Fact]
        public void RejectedTransferOutReturnsTheStudentAndIsNotAChange()
        {
            int id = 学生("YD002", "异动乙");
            变动出(id, "休学");
            // A second transfer out of the same student is refused and leaves a single Tbydb row.
            Assert.Equal(new[] { "该学生已经变动出学籍！" }, 变动出(id, "转出"));
            Assert.Single(new Tbydb().GetList("学籍号='YD002'").Tables[0].Rows);

            // Rejecting returns the student to 在校 and marks the Tbydb row 未通过. The change query
            // under 全部 then lists nothing for the student.
            审核("YD002", "button2_Click");
            Assert.True(在校("YD002"));
            Assert.Equal("未通过", new Tbydb().GetList("学籍号='YD002'").Tables[0].Rows[0]["审核"]);
            Assert.Empty(列(查询变动("全部", "YD002"), "学籍号"));
        }

        [Fact]
        public void TransferInAddsAStudentFromAnotherSchoolOnceAndChangeClassMovesOne()
        {
            学生("YD100", "异动丙");
            TransferInForm f = new TransferInForm();
            Ui.Click(f, "TransferInForm_Load");
            Ui.Get<ComboBox>(f, "comboBox1").SelectedItem = "转入";
            Ui.Get<TextBox>(f, "textBox1").Text = "YD101";
            Ui.Get<TextBox>(f, "textBox2").Text = "转来生";
            Ui.Get<ComboBox>(f, "comboBox4").SelectedItem = 届;
            Ui.Get<ComboBox>(f, "comboBox5").SelectedItem = "1班";
            Ui.Get<TextBox>(f, "textBox3").Text = "城南小学";
            Assert.Equal(new[] { "办理变动入学籍成功！" }, Ui.Answer(() => Ui.Click(f, "button1_Click")));
            // A second click with the same 学籍号 is refused, so the student is added only once.
            Assert.Equal(new[] { "学籍号 YD101 已经存在！" }, Ui.Answer(() => Ui.Click(f, "button1_Click")));

            Tbxj xs = new Tbxj();
            xs.GetModel("YD101");
            // A student transferred in from another school has 在籍 1.
            Assert.Equal(1, xs.在籍);
            Assert.Equal("转来生", new Tbxj(xs.id).姓名);
            // YD102 is added with only 学籍号, 姓名 and 身份证件号, to check that 身份证件号 reads back as given.
            new Tbxj { 学籍号 = "YD102", 姓名 = "带证生", 身份证件号 = "110101201001011234" }.Add();
            Tbxj zj = new Tbxj();
            zj.GetModel("YD102");
            Assert.Equal("110101201001011234", zj.身份证件号);
            Assert.True(在校("YD101"));
            Assert.Equal(new[] { "城南小学" }, 列(查询变动("转入", "YD101"), "来源"));

            frmzb zb = new frmzb { id = xs.id.ToString() };
            Ui.Click(zb, "frmzb_Load");
            // Moving a student to the class they are already in is refused. After choosing 2班 the
            // move succeeds, and 来源 holds 届 plus the old class.
            Assert.Equal(new[] { "学生已在该班级！" }, Ui.Answer(() => Ui.Click(zb, "button1_Click")));
            Ui.Get<ComboBox>(zb, "comboBox2").SelectedItem = "2班";
            Assert.Equal(new[] { "转班成功！" }, Ui.Answer(() => Ui.Click(zb, "button1_Click")));
            xs.GetModel("YD101");
            Assert.Equal("2班", xs.班级);
            Assert.Equal(new[] { 届 + "1班" }, 列(查询变动("转班", "YD101"), "来源"));
        }

        [Fact]
        public void GraduateDestinationIsSavedAndGraduatesAreExportedOneSheetPerTable()
        {
            // by = 1 creates the student as a graduate, since the export below filters on 毕业学生.
            学生("YD201", "毕业丁", 1);
            frmlrbysxx f = new frmlrbysxx { xjh = "YD201" };
            Ui.Click(f, "frmlrbysxx_Load");
            Ui.Get<ComboBox>(f, "comboBox1").Text = "升入高中";
            Ui.Get<TextBox>(f, "textBox1").Text = "BY2026001";
            Assert.Equal(new[] { "保存成功！" }, Ui.Answer(() => Ui.Click(f, "button1_Click")));
            Tbxj xs = new Tbxj();
            xs.GetModel("YD201");
            Assert.Equal("升入高中", xs.毕业去向);
            Assert.Equal("BY2026001", xs.毕业证编号);

            string file = Path.Combine(Path.GetTempPath(), "calnotra-by-" + Path.GetRandomFileName() + ".xls");
            frmtoexcel ex = new frmtoexcel();
            Ui.Click(ex, "frmtoexcel_Load");
            CheckedListBox tables = Ui.Get<CheckedListBox>(ex, "checkedListBox1");
            for (int i = 0; i < tables.Items.Count; i++)
                tables.SetItemChecked(i, tables.Items[i].ToString() == "学籍" || tables.Items[i].ToString() == "异动表");
            Ui.Get<ComboBox>(ex, "comboBox1").SelectedItem = "毕业学生";
            Ui.Get<ComboBox>(ex, "comboBox2").SelectedItem = 届;
            Ui.Get<TextBox>(ex, "textBox1").Text = file;
            // The export's messages are answered but not asserted.
            Ui.Answer(() => Ui.Click(ex, "button1_Click"));

            Bririnor.Common.Excel reader = new Bririnor.Common.Excel();
            reader.openexcel(file);
            Assert.Equal(new[] { "学籍", "异动表" }, reader.GetSheet());
            DataTable sheet = reader.ReadCellDt("学籍");
            // Other tests create students with 毕业 0, so YD201 is the only graduate of 届.
            Assert.Equal(new[] { "YD201" }, sheet.Rows.Cast<DataRow>().Select(r => r["学籍号"].ToString()).ToArray());
            Assert.Equal("毕业丁", sheet.Rows[0]["姓名"].ToString());
            File.Delete(file);
        }

        [Fact]
        public void PhotosAreImportedFromAFolderByStudentNumberAndExportedAsFiles()
        {
            学生("YD301", "照片生");
            string dir = Path.Combine(Path.GetTempPath(), "calnotra-photos-" + Path.GetRandomFileName());
            string outdir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outdir);
            using (Bitmap bmp = new Bitmap(4, 4))
            {
                // Two images are written: one named after an existing 学籍号 and one matching no
                // student. A text file is added next to them, and listBox1 is expected to hold
                // only the 2 images.
                bmp.Save(Path.Combine(dir, "YD301.jpg"), ImageFormat.Jpeg);
                bmp.Save(Path.Combine(dir, "无此人.jpg"), ImageFormat.Jpeg);
            }
            File.WriteAllText(Path.Combine(dir, "说明.txt"), "");

            PhotoImportForm f = new PhotoImportForm();
            Ui.Get<TextBox>(f, "textBox1").Text = dir;
            Ui.Call(f, "readfile", dir);
            Assert.Equal(2, Ui.Get<ListBox>(f, "listBox1").Items.Count);
            // One photo is imported and one is left over, and the leftover file is listed in
            // listBox2.
            Assert.Equal(new[] { "成功导入1数据！还有1条数据未导入！" }, Ui.Answer(() => Ui.Click(f, "simpleButton2_Click")));
            Assert.Equal(new[] { "无此人.jpg" }, Ui.Get<ListBox>(f, "listBox2").Items.Cast<string>().ToArray());
            Tbxj xs = new Tbxj();
            xs.GetModel("YD301");
            Assert.NotNull(xs.照片);

            frmpictoexcel ex = new frmpictoexcel { by = 0 };
            Ui.Get<ComboBox>(ex, "comboBox5").SelectedItem = "姓名";
            Ui.Get<TextBox>(ex, "textBox1").Text = outdir;
            Ui.Answer(() => Ui.Click(ex, "simpleButton2_Click"));
            // With 姓名 chosen, the exported file is named 学籍号 followed by 姓名. Its bytes must equal
            // the imported JPEG's.
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "YD301.jpg")), File.ReadAllBytes(Path.Combine(outdir, "YD301照片生.jpg")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FormulaUpdateFillsTheCheckedFieldUnlessItsTableIsLocked()
        {
            学生("YD401", "公式生");
            // Creates a 附加 table under 学籍, whose 数值型 field has the 公式 len(学籍号).
            Assert.True(new tbfjb { 类别 = "学籍", 名称 = "公式附表", 属性 = "附加", 显示 = "是", 顺序 = "9" }.Add());
            int tbid = int.Parse(new tbfjb().GetBmid("公式附表", "学籍"));
            new Tbxjglzd { 名称 = "学号长度", 属性 = "自定义", 类型 = "数值型", 长度 = 0, 顺序 = 1, 使用 = "是", 公式 = "len(学籍号)" }.Add("公式附表");
            // addfjb creates YD401's row in the new table, so the formula has a row to fill.
            new tbdata { Tbname = "公式附表", ht = new Hashtable(), htdata = new Hashtable() }.addfjb("YD401");
            Func<string> 值 = () => new tbdata().Getlist("公式附表", "YD401").Tables[0].Rows[0]["学号长度"].ToString();

            frmgsgx f = new frmgsgx();
            Ui.Call(f, "binddata");
            FlexCell.Grid g = Ui.Get<FlexCell.Grid>(f, "grid1");
            int row = Array.IndexOf(列(g, "字段"), "学号长度") + 1;
            // Checks the field in column 1 of its grid row.
            g.Cell(row, 1).Text = "1";
            // With 0, the update reports the table as locked and leaves the value empty. With 1,
            // it fills len("YD401") = 5.
            new tbfjb().updatexgqx(tbid, 0);
            Assert.Equal(new[] { "公式附表已被锁定不能修改！不能根据公式更新字段：学号长度", "根据公式更新成功！" },
                Ui.Answer(() => Ui.Click(f, "toolStripButton7_Click")));
            Assert.Equal("", 值());

            new tbfjb().updatexgqx(tbid, 1);
            Ui.Answer(() => Ui.Click(f, "toolStripButton7_Click"));
            Assert.Equal("5", 值());
            // Deletes the table so it doesn't stay in the shared database for later tests.
            new tbfjb().Delete(tbid, "公式附表");
        }

        [Fact]
        public void QueryPasswordsOfTheListedStudentsBecomeTheIdTailOrTheGivenOne()
        {
            int id = 学生("YD501", "密码生");
            new Tbxj().UpdateZd(id.ToString(), "身份证件号", "110101201001011234", "文本型");
            // A hand-built grid replaces the form's grid1. It has headers 学籍号 and id, and one row
            // with only the id filled.
            FlexCell.Grid list = new FlexCell.Grid { Rows = 2, Cols = 3 };
            list.Cell(0, 1).Text = "学籍号";
            list.Cell(0, 2).Text = "id";
            list.Cell(1, 2).Text = id.ToString();
            Func<string> 密码 = () => new Tbxj().GetList("学籍号='YD501'", "查询密码").Tables[0].Rows[0][0].ToString();

            frmxgxsmm f = new frmxgxsmm { grid1 = list };
            Assert.Equal(new[] { "成功修改1个学生的查询密码！" }, Ui.Answer(() => Ui.Click(f, "button1_Click")));
            // With the default choice, the password becomes the last six characters of 身份证件号.
            Assert.Equal("011234", 密码());

            Ui.Get<RadioButton>(f, "radioButton2").Checked = true;
            // Choosing radioButton2 with an empty textBox1 is refused; once abc123 is typed, it
            // becomes the password.
            Assert.Equal(new[] { "请输入密码！" }, Ui.Answer(() => Ui.Click(f, "button1_Click")));
            Ui.Get<TextBox>(f, "textBox1").Text = "abc123";
            Ui.Answer(() => Ui.Click(f, "button1_Click"));
            Assert.Equal("abc123", 密码());
        }
    }
}
