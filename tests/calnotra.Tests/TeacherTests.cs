/*
 * Tests for the teacher-management forms, driven through the Ui helper. Each test logs in, seeds
 * rows with DbHelperSQL or through the program's own forms, and opens forms the way a user would.
 * It then sets their controls, invokes their private handlers by name, and checks three things:
 * the message texts collected by Ui.Answer, the grid contents read back by Column, and the values
 * stored in the database. Card builds the teacher card the way the list opens it.
 * LetTimerCloseMsgRun is called after tests whose saves arm the delayed box-closing timer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.DBUtility;
using Xunit;

namespace calnotra.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so these tests take turns with the
    /// shared database and the thread's message boxes.
    /// </summary>
    [Collection("db")]
    public class TeacherTests
    {
        /// <summary>
        /// Appends the first six hex digits of a new GUID, so "T" gives something like "T3fa85f".
        /// Each run's teacher numbers, table names and search tokens then differ from rows already
        /// in the shared database.
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// Inserts straight into Tbjs without going through the card. A null birth date or age
        /// becomes DBNull, which leaves that column empty.
        /// </summary>
        static void AddTeacher(string bh, string name, string dept = "行政", string birth = null, int? age = null)
        {
            DbHelperSQL.ExecuteSql("insert into Tbjs (编号, 姓名, 部门, 出生日期, 年龄) values (@b, @n, @d, @c, @a)",
                new SqlParameter("@b", bh), new SqlParameter("@n", name), new SqlParameter("@d", dept),
                new SqlParameter("@c", (object)birth ?? DBNull.Value), new SqlParameter("@a", (object)age ?? DBNull.Value));
        }

        /// <summary>The card as TeacherReportForm opens it.</summary>
        static TeacherInfoForm Card(string bh = "", string dept = "", Form list = null)
        {
            // An empty number gives a blank card for adding, with editbool false. A number opens
            // that teacher for editing. Owner is the list whose rows the card's next button steps
            // through.
            TeacherInfoForm card = new TeacherInfoForm { CategoryName = "教师", tbname = "tbjs", DepartmentName = dept, TeacherId = bh, editbool = bh != "", Owner = list };
            // Show raises the form's Load, which must run before the tests read or fill its
            // fields.
            card.Show();
            return card;
        }

        /// <summary>
        /// The card's saves arm TimerCloseMsg, which closes the next box titled 提示 two seconds later; let it
        /// fire now so it can't close a box of a later test.
        /// </summary>
        static void LetTimerCloseMsgRun()
        {
            // Pumps messages every 20 ms for 2.2 s. That is a little past the two-second delay, so
            // the pending timer tick gets to run on this thread.
            for (DateTime end = DateTime.Now.AddSeconds(2.2); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        }

        /// <summary>
        /// Finds a card input by its Tag among the ComboBoxes in panel3. If no box matches, First
        /// throws and the test fails.
        /// </summary>
        static ComboBox Field(Form form, string name) =>
            Ui.Get<Panel>(form, "panel3").Controls.OfType<ComboBox>().First(c => (string)c.Tag == name);

        /// <summary>
        /// Finds the column whose header row 0 equals the given text and returns rows 1 to Rows-1.
        /// A grid with Rows = 4 gives three values, and array index i is grid row i+1.
        /// </summary>
        static string[] Column(FlexCell.Grid grid, string header)
        {
            int col = Enumerable.Range(0, grid.Cols).First(j => grid.Cell(0, j).Text == header);
            return Enumerable.Range(1, grid.Rows - 1).Select(i => grid.Cell(i, col).Text).ToArray();
        }

        /// <summary>
        /// Adds a teacher with a photo on the card, finds him in the department list, steps through
        /// the list, edits him, and checks that a duplicate number is refused.
        /// </summary>
        [Fact]
        public void TeacherAddedOnTheCardWithPhotoAppearsInTheListAndIsEdited()
        {
            Ui.Login();
            string bh = Unique("T"), photo = Path.GetTempFileName() + ".jpg";
            // An 8×8 JPEG gives the card real image data to store. The temp file name plus ".jpg"
            // is a new path, so the empty temp file itself is not overwritten.
            using (Bitmap b = new Bitmap(8, 8)) b.Save(photo, ImageFormat.Jpeg);
            TeacherInfoForm card = Card("", "语文组");
            Field(card, "编号").Text = bh;
            Field(card, "姓名").Text = "李明";
            Field(card, "出生日期").Text = "1980年5月1日";
            card.PhotoFile = photo;
            // toolStripButton6_Click saves the card. Exactly one message, 添加成功, must appear, after
            // which the card holds the new number as its TeacherId.
            Assert.Equal(new[] { "添加成功" }, Ui.Answer(() => Ui.Click(card, "toolStripButton6_Click")));
            Assert.Equal(bh, card.TeacherId);
            card.Close();
            // A second teacher in the same department ensures the list has at least two rows to
            // step through.
            AddTeacher(Unique("T"), "张华", "语文组");

            TeacherReportForm list = new TeacherReportForm();
            list.Show();
            TreeView tree = Ui.Get<TreeView>(list, "tv1");
            // Choosing a department node under the root filters the grid to that department, which
            // the next assertions rely on.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "语文组");
            FlexCell.Grid grid = Ui.Get<FlexCell.Grid>(list, "grid1");
            // IndexOf returns -1 when the number is missing, so row becomes 0 and the assertion
            // fails.
            int row = Array.IndexOf(Column(grid, "编号"), bh) + 1;
            Assert.True(row > 0);
            Assert.All(Column(grid, "部门"), d => Assert.Equal("语文组", d));
            Assert.Equal("李明", Column(grid, "姓名")[row - 1]);
            // the card opened from the list steps through the list's rows
            grid.Range(1, 1, 1, 1).SelectCells();
            card = Card(Column(grid, "编号")[0], "", list);
            Ui.Click(card, "toolStripButton5_Click");
            Assert.Equal(Column(grid, "编号")[1], card.TeacherId);
            card.Close();

            card = Card(bh);
            Assert.NotNull(Ui.Get<PictureBox>(card, "pictureBox1").Image);
            // The birth date was typed as Chinese date text but comes back in yyyy-MM-dd form.
            Assert.Equal("1980-05-01", Field(card, "出生日期").Text);
            Field(card, "姓名").Text = "李明华";
            Assert.Equal(new[] { "修改成功" }, Ui.Answer(() => Ui.Click(card, "toolStripButton6_Click")));
            card.Close();
            // binddata reloads the list so that the edited name shows.
            list.binddata();
            Assert.Contains("李明华", Column(grid, "姓名"));

            // the same number can't be added twice
            card = Card();
            Field(card, "编号").Text = bh;
            Field(card, "姓名").Text = "王芳";
            Assert.Equal(new[] { "编号已存在，不能重复！" }, Ui.Answer(() => Ui.Click(card, "toolStripButton6_Click")));
            card.Close();
            list.Close();
            // The saves above armed the timer that closes the next 提示 box.
            LetTimerCloseMsgRun();
        }

        /// <summary>
        /// Creates an extra teacher table and a field in it, adds a row to it from the card, and
        /// checks that deleting the teacher empties that table.
        /// </summary>
        [Fact]
        public void ExtraTableCreatedInTheSettingsGetsARowFromTheCardAndGoesWithTheTeacher()
        {
            Ui.Login();
            string tb = Unique("培训"), bh = Unique("T");
            AddTeacher(bh, "赵强");
            frmjsfjb table = new frmjsfjb { Text = "新建附加表", lb = "教师" };
            table.Show();
            Ui.Get<TextBox>(table, "textBox1").Text = tb;
            Assert.Equal(new[] { "新建附加表成功！" }, Ui.Answer(() => Ui.Click(table, "simpleButton1_Click")));
            table = new frmjsfjb { lb = "教师" };
            table.Show();
            Ui.Get<TextBox>(table, "textBox1").Text = tb;
            // A second attempt with the same name must be rejected, with the name shown in 【】
            // brackets.
            Assert.Equal(new[] { "【" + tb + "】表已存在，请另取名称！" }, Ui.Answer(() => Ui.Click(table, "simpleButton1_Click")));
            table.Close();

            TeacherExtraTableSettingsForm settings = new TeacherExtraTableSettingsForm();
            settings.Show();
            Assert.Contains(tb, Column(Ui.Get<FlexCell.Grid>(settings, "grid1"), "名称"));
            // frmjszd adds the text field 培训内容 to the new table. The card later shows that field
            // in its grid.
            frmjszd field = new frmjszd { tbname = tb };
            field.Show();
            Ui.Get<TextBox>(field, "textBox1").Text = "培训内容";
            Assert.Equal(new[] { "新建字段成功！" }, Ui.Answer(() => Ui.Click(field, "simpleButton1_Click")));
            field.Close();
            settings.Close();

            TeacherInfoForm card = Card(bh);
            // The card's toolbar has one button per extra table, labelled with the table name.
            // TSButton_Click receives that button as its sender.
            ToolStripItem button = Ui.Get<ToolStrip>(card, "toolStrip1").Items.Cast<ToolStripItem>().First(i => i.Text == tb);
            Ui.Call(card, "TSButton_Click", button, EventArgs.Empty);
            // The row form is given the table, the card's FieldView, the teacher's number and his
            // name. Its toolStripButton5 saves the row.
            TeacherExtraInfoForm row = new TeacherExtraInfoForm { ExtraTableName = tb, RecordView = card.FieldView, RecordNumber = bh, PersonName = "赵强" };
            row.Show();
            Field(row, "培训内容").Text = "班主任培训";
            Assert.Equal(new[] { "添加成功" }, Ui.Answer(() => Ui.Click(row, "toolStripButton5_Click")));
            row.Close();
            FlexCell.Grid grid = Ui.Get<FlexCell.Grid>(card, "grid1");
            // bindfjbdata reloads the card's grid1 for this teacher, which must now hold exactly
            // the one saved value.
            Ui.Call(card, "bindfjbdata", grid, bh);
            Assert.Equal(new[] { "班主任培训" }, Column(grid, "培训内容"));
            card.Close();

            // deleting the teacher from the list takes his extra rows with him
            TeacherReportForm list = new TeacherReportForm();
            list.Show();
            FlexCell.Grid teachers = Ui.Get<FlexCell.Grid>(list, "grid1");
            int r = Array.IndexOf(Column(teachers, "编号"), bh) + 1;
            teachers.Range(r, 1, r, 1).SelectCells();
            // Deleting asks for confirmation, which is answered with whichever of "Yes" or "是" the
            // box offers.
            Ui.Answer(() => Ui.Click(list, "toolStripButton3_Click"), "Yes", "是");
            Assert.DoesNotContain(bh, Column(teachers, "编号"));
            // Only this teacher had a row in the new table, so it must now be empty.
            Assert.Equal(0, DbHelperSQL.Query("select * from [" + tb + "]").Tables[0].Rows.Count);
            list.Close();
            LetTimerCloseMsgRun();
        }

        /// <summary>
        /// Builds two conditions in the query form, applies them to the list, and checks that a new
        /// query form shows them again.
        /// </summary>
        [Fact]
        public void CombinedQueryFindsTheTeachersOfTheChosenDepartmentsAndIsKeptForNextTime()
        {
            Ui.Login();
            string token = Unique("查"), a = Unique("T"), b = Unique("T");
            AddTeacher(a, token + "甲", "行政");
            AddTeacher(b, token + "乙", "数学组");
            AddTeacher(Unique("T"), token + "丙", "语文组");
            TeacherReportForm list = new TeacherReportForm();
            list.Show();
            // departmentList supplies the choices for an "includes" condition on 部门.
            TeacherQueryForm query = new TeacherQueryForm { SourceForm = list, departmentList = "行政,语文组,数学组" };
            query.Show();
            ComboBox field = Ui.Get<ComboBox>(query, "comboBox1"), how = Ui.Get<ComboBox>(query, "comboBox4");
            field.SelectedItem = "年龄";
            Ui.Get<ComboBox>(query, "comboBox2").Text = "30";
            field.SelectedItem = "出生日期";
            // Switching the field to 出生日期 must leave radioButton2 checked.
            Assert.True(Ui.Get<RadioButton>(query, "radioButton2").Checked);
            field.SelectedItem = "部门";
            how.SelectedItem = "包括";
            // "包括" on 部门 swaps in the multi-select box, which lists the three given departments.
            Assert.True(Ui.Get<HsComboBox>(query, "hsComboBox1").Visible);
            Assert.Equal(3, Ui.Get<HsComboBox>(query, "hsComboBox1").CheckedListBox.Items.Count);
            Ui.Get<HsComboBox>(query, "hsComboBox1").Text = "行政,数学组";
            // simpleButton4 adds the current condition to the condition grid, and toolStripButton3
            // applies the collected conditions to the list.
            Ui.Click(query, "simpleButton4_Click");
            field.SelectedItem = "姓名";
            how.SelectedItem = "包含";
            Ui.Get<ComboBox>(query, "comboBox5").Text = token;
            Ui.Click(query, "simpleButton4_Click");
            Ui.Click(query, "toolStripButton3_Click");
            // The in-list keeps 行政 and 数学组, so the 丙 teacher in 语文组 is left out even though his
            // name contains the token.
            Assert.Equal("(部门 in('行政','数学组') and 姓名 like '%" + token + "%')", list.CurrentQuerySql);
            list.binddata();
            // OrderBy puts a first without relying on the grid's order. The unique token limits
            // the match to these two rows.
            Assert.Equal(new[] { a, b }, Column(Ui.Get<FlexCell.Grid>(list, "grid1"), "编号").OrderBy(x => x == a ? 0 : 1));

            query = new TeacherQueryForm { SourceForm = list };
            query.Show();
            Assert.Equal(new[] { "部门", "姓名" }, Column(Ui.Get<FlexCell.Grid>(query, "grid1"), "字段"));
            query.Close();
            list.Close();
        }

        [Fact]
        public void ColumnsHiddenInColumnDisplayFormLeaveTheTeacherList()
        {
            Ui.Login();
            TeacherReportForm list = new TeacherReportForm();
            list.Show();
            // TableKind 教师 sets the title and the column choices, and TeacherInfoHost is the list
            // that receives the result.
            ColumnDisplayForm columns = new ColumnDisplayForm { TableKind = "教师", TeacherInfoHost = list };
            columns.Show();
            Assert.Equal("设置当前教师字段显示情况", columns.Text);
            CheckedListBox names = Ui.Get<CheckedListBox>(columns, "checkedListBox1");
            Assert.Equal(new[] { "编号", "姓名", "性别", "出生日期", "身份证件号", "部门", "在职情况" }, names.Items.Cast<string>());
            names.SetItemChecked(names.Items.IndexOf("性别"), false);
            Ui.Click(columns, "simpleButton1_Click");
            FlexCell.Grid grid = Ui.Get<FlexCell.Grid>(list, "grid1");
            Func<string, int> width = h => grid.Column(Enumerable.Range(0, grid.Cols).First(j => grid.Cell(0, j).Text == h)).Width;
            // A hidden column stays in the grid with zero width, so width() still finds its
            // header.
            Assert.Equal(0, width("性别"));
            Assert.True(width("姓名") > 0);
            list.Close();
        }

        [Fact]
        public void FormulaUpdateRecalculatesTheAgeOfEveryTeacher()
        {
            Ui.Login();
            string bh = Unique("T");
            AddTeacher(bh, "孙丽", "行政", "1990-03-01");
            FormulaUpdateForm form = new FormulaUpdateForm();
            form.Show();
            FlexCell.Grid grid = Ui.Get<FlexCell.Grid>(form, "grid1");
            // Column 1 of the 年龄 row marks that field for the formula update, and "1" selects it.
            grid.Cell(Array.IndexOf(Column(grid, "字段"), "年龄") + 1, 1).Text = "1";
            Assert.Equal(new[] { "根据公式更新成功！" }, Ui.Answer(() => Ui.Click(form, "toolStripButton7_Click")));
            form.Close();
            // The recalculated age is the difference of the current year and 1990, without regard
            // to month.
            Assert.Equal(DateTime.Now.Year - 1990, Convert.ToInt32(new Tbjsdata().Getlist("tbjs", bh).Tables[0].Rows[0]["年龄"]));
        }

        [Fact]
        public void CombinedFieldIsWrittenAsAFormulaAndFilledByTheFormulaUpdate()
        {
            Ui.Login();
            string tb = Unique("荣誉"), bh = Unique("T");
            AddTeacher(bh, "钱进");
            // Registers the extra table and its three text fields through Tbjsfjb and Tbjsglzd.
            // The seeded row leaves 说明 empty.
            Assert.True(new Tbjsfjb { 类别 = "教师", 名称 = tb, 属性 = "用户定义", 显示 = "是", 顺序 = "9" }.Add());
            string[] names = { "年度", "名称", "说明" };
            for (int i = 0; i < 3; i++)
                new Tbjsglzd { 名称 = names[i], 类型 = "文本型", 长度 = 50, 顺序 = i, 使用 = "是", 属性 = "用户定义" }.Add(tb);
            DbHelperSQL.ExecuteSql("insert into [" + tb + "] (编号, 年度, 名称) values (@b, '2025', '优秀教师')", new SqlParameter("@b", bh));

            FieldGroupForm group = new FieldGroupForm { lb = "教师" };
            group.Show();
            // Choosing 说明 as the target lists the table's other fields, 年度 and 名称, as parts.
            Ui.Get<ComboBox>(group, "comboBox1").SelectedItem = tb + ".说明";
            CheckedListBox fields = Ui.Get<CheckedListBox>(group, "checkedListBox1");
            Assert.Equal(new[] { "年度", "名称" }, fields.Items.Cast<string>());
            fields.SetItemChecked(0, true);
            fields.SetItemChecked(1, true);
            Ui.Get<TextBox>(group, "textBox1").Text = "年";
            // With both parts checked and "年" as the joining text, the saved formula becomes
            // concat([年度],'年',[名称]).
            Ui.Answer(() => Ui.Click(group, "simpleButton1_Click"));

            FormulaUpdateForm form = new FormulaUpdateForm();
            form.Show();
            FlexCell.Grid grid = Ui.Get<FlexCell.Grid>(form, "grid1");
            // Column 2 of the formula grid holds the table name and column 4 the formula.
            int row = Enumerable.Range(1, grid.Rows - 1).First(i => grid.Cell(i, 2).Text == tb);
            Assert.Equal("concat([年度],'年',[名称])", grid.Cell(row, 4).Text);
            grid.Cell(row, 1).Text = "1";
            Assert.Equal(new[] { "根据公式更新成功！" }, Ui.Answer(() => Ui.Click(form, "toolStripButton7_Click")));
            form.Close();
            // The formula joins "2025", "年" and "优秀教师".
            Assert.Equal("2025年优秀教师", DbHelperSQL.GetSingle("select 说明 from [" + tb + "]"));
        }

        [Fact]
        public void StatisticsCountTheTeachersOfADepartmentByAgeBand()
        {
            Ui.Login();
            string dept = Unique("部");
            // A fresh department holds exactly the four teachers aged 28, 35, 38 and 55.
            DbHelperSQL.ExecuteSql("insert into Tbjsbm (名称) values (@m)", new SqlParameter("@m", dept));
            foreach (int age in new[] { 28, 35, 38, 55 })
                AddTeacher(Unique("T"), "教师" + age, dept, null, age);
            AgeRangeSettingsForm bands = new AgeRangeSettingsForm { lb = "教师" };
            bands.Show();
            // The band limits 30, 40 and 50 are saved by button1_Click.
            Ui.Get<TextBox>(bands, "textBox1").Text = "30,40,50";
            Ui.Click(bands, "button1_Click");

            TeacherStatisticsForm stats = new TeacherStatisticsForm();
            stats.Show();
            CheckedListBox depts = Ui.Get<CheckedListBox>(stats, "checkedListBox2");
            for (int i = 0; i < depts.Items.Count; i++)
                depts.SetItemChecked(i, (string)depts.Items[i] == dept);
            Ui.Get<CheckedListBox>(stats, "checkedListBox1").SetItemChecked(0, true);
            ReportForm report = new ReportForm();
            // The report grid needs five rows: addcol writes the headers in rows 3 and 4 and the
            // department's counts in row 5.
            report.grid1.Rows = 5;
            Ui.Call(stats, "addcol", report.grid1, "教师人数情况");
            string bh = Unique("T");
            // This teacher is stored with age 1 and born in 1980, so simpleButton7's recalculation
            // shows as a changed age.
            AddTeacher(bh, "赵年", Unique("部"), "1980-06-01", 1);
            Assert.Equal(new[] { "重新计算教师年龄完成！" }, Ui.Answer(() => Ui.Get<Button>(stats, "simpleButton7").PerformClick()));
            stats.Close();
            Assert.Equal(DateTime.Now.Year - 1980, Convert.ToInt32(new Tbjsdata().Getlist("tbjs", bh).Tables[0].Rows[0]["年龄"]));
            FlexCell.Grid g = report.grid1;
            Assert.Equal(new[] { "部门", "人数", "年龄段" }, new[] { g.Cell(3, 1).Text, g.Cell(3, 2).Text, g.Cell(3, 3).Text });
            Assert.Equal(new[] { "<=30岁", "30--40岁", ">=50岁" }, Enumerable.Range(3, 3).Select(j => g.Cell(4, j).Text));
            // The 28-year-old falls under <=30, the 35- and 38-year-olds under 30--40, and the
            // 55-year-old under >=50, for 4 in all.
            Assert.Equal(new[] { dept, "4", "1", "2", "1" }, Enumerable.Range(1, 5).Select(j => g.Cell(5, j).Text));
        }

        [Fact]
        public void PhotosAreImportedByNumberAndExportedNamedByNumber()
        {
            Ui.Login();
            // A source folder and a sibling output folder, both uniquely named.
            string bh = Unique("T"), dir = Path.Combine(Path.GetTempPath(), Unique("zp")), outdir = dir + "out";
            AddTeacher(bh, "周敏");
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(outdir);
            using (Bitmap b = new Bitmap(8, 8)) b.Save(Path.Combine(dir, bh + ".jpg"), ImageFormat.Jpeg);
            // An empty file named for no teacher is counted as not imported, which gives the "1
            // imported, 1 left" message.
            File.WriteAllText(Path.Combine(dir, "无此人.jpg"), "");
            PhotoImportForm2 import = new PhotoImportForm2();
            import.Show();
            Ui.Get<TextBox>(import, "textBox1").Text = dir;
            // readfile lists the folder's files for simpleButton2 to import.
            Ui.Call(import, "readfile", dir);
            Assert.Equal(new[] { "成功导入1数据！还有1条数据未导入！" }, Ui.Answer(() => Ui.Click(import, "simpleButton2_Click")));
            import.Close();
            string sfz = Unique("110");
            // The second round matches by ID number. The photo is cleared first so that the
            // NotNull check proves the new import stored it.
            DbHelperSQL.ExecuteSql("update Tbjs set 身份证件号=@s where 编号=@b", new SqlParameter("@s", sfz), new SqlParameter("@b", bh));
            File.Move(Path.Combine(dir, bh + ".jpg"), Path.Combine(dir, sfz + ".jpg"));
            DbHelperSQL.ExecuteSql("update Tbjs set 照片=null where 编号=@b", new SqlParameter("@b", bh));
            import = new PhotoImportForm2();
            import.Show();
            // radioButton4 switches matching from number to ID number.
            Ui.Get<RadioButton>(import, "radioButton4").Checked = true;
            Ui.Get<TextBox>(import, "textBox1").Text = dir;
            Ui.Call(import, "readfile", dir);
            Assert.Equal(new[] { "成功导入1数据！还有1条数据未导入！" }, Ui.Answer(() => Ui.Click(import, "simpleButton2_Click")));
            import.Close();
            Assert.NotNull(DbHelperSQL.GetSingle("select 照片 from Tbjs where 编号=@b", new SqlParameter("@b", bh)));

            frmjspictoexcel export = new frmjspictoexcel();
            export.Show();
            // Choosing 编号 names the exported files by teacher number, so the photo must appear as
            // that number plus .jpg.
            Ui.Get<ComboBox>(export, "comboBox4").SelectedItem = "编号";
            Ui.Get<TextBox>(export, "textBox1").Text = outdir;
            Ui.Answer(() => Ui.Click(export, "simpleButton2_Click"));
            export.Close();
            Assert.True(new FileInfo(Path.Combine(outdir, bh + ".jpg")).Length > 0);
        }
    }
}
