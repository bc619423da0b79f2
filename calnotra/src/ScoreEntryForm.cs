/*
 * Score entry window that works on one opened score table at a time. Choosing a term fills the
 * grade list; choosing a grade fills listBox1 with matching tables and cjbid with their ids.
 * Opening a table copies its Tbcjb record into userqx.opencjb, and 加载成绩 rebuilds lie, dtcj and the
 * grid from it. Menu items built by 建菜单 act on userqx.opencjb and refuse to run until dtcj is set.
 * Saving compares grid cells with dtcj and writes only the changed editable cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 成绩录入窗口：按学期、年级选择成绩表(Tbcjb)打开，在 panel3 的 grid1 中录入、保存成绩(Tbcj)；
    /// 要用打开的成绩表(userqx.opencjb)的窗口都从这里的菜单打开(建菜单)
    /// </summary>
    public class ScoreEntryForm : Form
    {
        /// <summary>
        /// 填充数据后置为 true，重新加载成绩
        /// </summary>
        public bool tc = false;
        /// <summary>
        /// 组合查询成绩的条件(ScoreQueryForm 填写)
        /// </summary>
        public string zhcxcj = "";
        private MenuStrip menuStrip1 = new MenuStrip();
        private Panel panel1 = new Panel();
        private ComboBox comboBox1 = new ComboBox();
        private ComboBox comboBox2 = new ComboBox();
        private ListBox listBox1 = new ListBox();
        private Button button1 = new Button();
        private Label label1 = new Label();
        private Panel panel3 = new Panel();
        private FlexCell.Grid grid1 = new FlexCell.Grid();
        /// <summary>
        /// listBox1 中各成绩表的 id
        /// </summary>
        private List<string> cjbid = new List<string>();
        /// <summary>
        /// 表格各列(从第1列起)：名称、类型、长度、可修改("是")、隐藏("隐藏")
        /// </summary>
        private List<string[]> lie = new List<string[]>();
        /// <summary>
        /// 打开时读出的成绩，保存时与表格比较
        /// </summary>
        private DataTable dtcj;
        /// <summary>
        /// 当前用户不能修改本成绩表(只读用户或成绩表已锁定)
        /// </summary>
        private bool bkxg;

        public ScoreEntryForm()
        {
            Text = "成绩录入";
            ClientSize = new Size(1000, 640);
            StartPosition = FormStartPosition.CenterScreen;
            panel1.Dock = DockStyle.Left;
            panel1.Size = new Size(200, 616);
            panel1.Controls.Add(new Label { Text = "学期", Location = new Point(5, 10), AutoSize = true });
            panel1.Controls.Add(new Label { Text = "年级", Location = new Point(5, 40), AutoSize = true });
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.SetBounds(40, 6, 155, 20);
            // bdnj ends by setting SelectedIndex = 0 on comboBox2, which fires bdcjb. One term
            // pick therefore cascades down to the table list.
            comboBox1.SelectedIndexChanged += delegate { bdnj(); };
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.SetBounds(40, 36, 155, 20);
            comboBox2.SelectedIndexChanged += delegate { bdcjb(); };
            listBox1.SetBounds(5, 66, 190, 440);
            listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            // Double-clicking a table name opens it the same way the button does.
            listBox1.DoubleClick += new EventHandler(button1_Click);
            button1.Text = "打开成绩表";
            button1.SetBounds(5, 512, 190, 28);
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button1.Click += new EventHandler(button1_Click);
            panel1.Controls.AddRange(new Control[] { comboBox1, comboBox2, listBox1, button1 });
            label1.Dock = DockStyle.Top;
            label1.Height = 22;
            label1.TextAlign = ContentAlignment.MiddleLeft;
            panel3.Name = "panel3";
            panel3.Dock = DockStyle.Fill;
            grid1.Name = "grid1";
            grid1.Dock = DockStyle.Fill;
            grid1.Rows = 1;
            grid1.Cols = 1;
            // The grid's lock is recomputed on every cell move, so only editable columns accept
            // typing.
            grid1.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(grid1_RowColChange);
            panel3.Controls.Add(grid1);
            Controls.Add(panel3);
            Controls.Add(label1);
            Controls.Add(panel1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            // The menus are built once here, but their handlers read userqx.opencjb when clicked,
            // so they always act on the table open at that moment.
            建菜单();
            Load += new EventHandler(ScoreEntryForm_Load);
        }

        /// <summary>
        /// 菜单：各项打开的窗口都用当前打开的成绩表
        /// </summary>
        private void 建菜单()
        {
            ToolStripMenuItem 表 = 菜单("成绩表");
            // Items in this menu bypass 打开, so 保存, 删除 and 锁定 each check dtcj themselves.
            表.DropDownItems.Add("保存", null, new EventHandler(保存_Click));
            表.DropDownItems.Add("删除所选学生", null, new EventHandler(删除_Click));
            表.DropDownItems.Add("锁定成绩表", null, delegate { 锁定(true); });
            表.DropDownItems.Add("解除锁定", null, delegate { 锁定(false); });
            表.DropDownItems.Add("导出到Excel", null, delegate { CommonUtil.GridtoExcel(grid1, true, true); });
            表.DropDownItems.Add("退出", null, delegate { Close(); });

            ToolStripMenuItem 录入 = 菜单("录入");
            // A factory that returns null cancels the open. 可修改 and 可导入 show their own message
            // before returning false.
            打开(录入, "填充数据", () => 可修改() ? new FillDataForm { ScoreEntryHost = this, ColumnInfos = 可改列() } : null);
            打开(录入, "组合条件查询", () => new ScoreQueryForm { CallerForm = this, ScoreOptions = userqx.opencjb });
            // Clears zhcxcj and reloads, so every row of the open table shows again.
            录入.DropDownItems.Add("显示全部", null, delegate { zhcxcj = ""; 刷新(); });
            // Passing false skips the reload after the dialog closes, unless the dialog set tc.
            打开(录入, "设置显示列", () => new ColumnDisplayForm { TableKind = "成绩", ScoreEntryHost = this }, false);

            ToolStripMenuItem 导入 = 菜单("导入");
            打开(导入, "从学籍中导入学生", () => 可导入() ? new StudentInfoImportForm { OpenedGrade = userqx.opencjb } : null);
            打开(导入, "从Excel中导入成绩", () => 可导入() ? new frmdrexcelcj { opencjb = userqx.opencjb } : null);
            打开(导入, "将学生信息保存到学籍中", () => new StudentInfoImportForm { OpenedGrade = userqx.opencjb, ExportMode = true });

            ToolStripMenuItem 设置 = 菜单("设置");
            打开(设置, "设置本成绩表科目", () => new SubjectSettingsForm2 { id = userqx.opencjb.id });
            打开(设置, "新建成绩字段", () => new ScoreFieldEditForm { tbname = "tbcj" });
            打开(设置, "修改当前列字段", () => 当前列字段());
            打开(设置, "设置等级参数", () => new GradeLevelSettingsForm2(), false);

            ToolStripMenuItem 统计 = 菜单("统计");
            打开(统计, "计算总分、名次和等级", () => 可修改() ? new TotalScoreForm { currentSession = userqx.opencjb } : null);
            打开(统计, "统计成绩录入情况", () => new ScoreEntryStatusForm { SelectedGrade = userqx.opencjb }, false);

            ToolStripMenuItem 大小题 = 菜单("大小题");
            打开(大小题, "设置各科大小题名称", () => new frmszcjdt { opencjb = userqx.opencjb }, false);
            // 当前科目 runs first, so a missing subject column is reported and the permission checks
            // are skipped.
            打开(大小题, "从Excel中导入大题成绩", () => { string km = 当前科目(); return km != "" && 可导入() ? new ScoreExcelImportForm { selectedScoreSet = userqx.opencjb, subjectName = km } : null; }, false);
            打开(大小题, "从Excel中导入小题成绩", () => { string km = 当前科目(); return km != "" && 可导入() ? new ScoreExcelImportForm { selectedScoreSet = userqx.opencjb, subjectName = km, isBigQuestionMode = false } : null; }, false);
            打开(大小题, "从小题导入大题成绩", () => 可导入() ? new SubQuestionScoreImportForm { OpenedScoreBook = userqx.opencjb } : null, false);
            打开(大小题, "根据大题计算科目总分", () => { string km = 当前科目(); return km != "" && 可修改() ? new QuestionScoreForm { opencjb = userqx.opencjb, SubjectName = km, ByMajorQuestion = true } : null; }, false);
            打开(大小题, "根据小题计算科目总分", () => { string km = 当前科目(); return km != "" && 可修改() ? new QuestionScoreForm { opencjb = userqx.opencjb, SubjectName = km } : null; }, false);
            打开(大小题, "统计大题情况", () => new LargeSmallQuestionStatsForm { CurrentScoreSheet = userqx.opencjb }, false);
            打开(大小题, "统计小题情况", () => new LargeSmallQuestionStatsForm { CurrentScoreSheet = userqx.opencjb, StatsByLargeQuestion = false }, false);

            ToolStripMenuItem 成绩册 = 菜单("成绩册、考场");
            // With no row selected, the first call shows the prompt and null is returned. With a
            // selection, the second call returns the same id.
            打开(成绩册, "打印学生成绩册", () => 当前学生() == "" ? null : new PrintGradeBookForm { CurrentGradeBook = userqx.opencjb, id = 当前学生() }, false);
            打开(成绩册, "成绩册模版中心", () => new GradeTemplateCenterForm(), false);
            // The exam room form receives the table's 父id, not its own id.
            打开(成绩册, "编排考场", () => 可修改() ? new ExamRoomArrangeForm { ksid = userqx.opencjb.父id } : null);
        }

        private ToolStripMenuItem 菜单(string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            menuStrip1.Items.Add(item);
            return item;
        }

        /// <summary>
        /// 菜单项打开 form() 的窗口(返回 null 时不打开)；需要先打开成绩表，关闭后重新加载成绩(重新加载=false 时不加载)
        /// </summary>
        private void 打开(ToolStripMenuItem menu, string text, Func<Form> form, bool 重新加载 = true)
        {
            menu.DropDownItems.Add(text, null, delegate
            {
                // dtcj is assigned only in 加载成绩, so a null dtcj means no table has been opened in
                // this window yet.
                if (dtcj == null)
                {
                    CommonUtil.msginfo("请先打开成绩表！");
                    return;
                }
                Form f = form();
                if (f == null)
                {
                    return;
                }
                // Shown modally with this form as owner, and disposed once it closes.
                using (f)
                {
                    f.ShowDialog(this);
                }
                // tc forces a reload even when 重新加载 is false; 刷新 resets tc to false.
                if (重新加载 || tc)
                {
                    刷新();
                }
            });
        }

        private void ScoreEntryForm_Load(object sender, EventArgs e)
        {
            DataTable dt = new Tbxq().GetList("");
            comboBox1.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox1.Items.Add(dt.Rows[i]["学期"].ToString());
            }
            // On a DropDownList, setting Text selects the matching term. If no term matches,
            // SelectedIndex stays -1 and the first term is chosen; either selection fires bdnj.
            comboBox1.Text = userqx.getdqxq();
            if (comboBox1.SelectedIndex < 0 && comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
        }

        private static string SqlText(string s)
        {
            // Doubles single quotes so a value such as O'Neil stays inside its SQL string literal;
            // null becomes an empty string.
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// 所选学期的成绩表的年级
        /// </summary>
        private void bdnj()
        {
            DataTable dt = new Tbcjb().GetList(" 学期='" + SqlText(comboBox1.Text) + "'", "").Tables[0];
            comboBox2.Items.Clear();
            comboBox2.Items.Add("全部");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Several tables share a grade, so each distinct 年级 is listed only once, after the
                // leading 全部 entry.
                if (!comboBox2.Items.Contains(dt.Rows[i]["年级"].ToString()))
                {
                    comboBox2.Items.Add(dt.Rows[i]["年级"].ToString());
                }
            }
            // Items.Clear reset the index to -1, so setting 0 always fires bdcjb and the table
            // list first shows all grades.
            comboBox2.SelectedIndex = 0;
        }

        /// <summary>
        /// 所选学期、年级的成绩表
        /// </summary>
        private void bdcjb()
        {
            string where = " 学期='" + SqlText(comboBox1.Text) + "'";
            // 全部 adds no grade condition.
            if (comboBox2.Text != "全部")
            {
                where += " and 年级='" + SqlText(comboBox2.Text) + "'";
            }
            DataTable dt = new Tbcjb().GetList(where, "").Tables[0];
            listBox1.Items.Clear();
            // cjbid is rebuilt in step with listBox1, so a list index is also the index of that
            // table's id.
            cjbid.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                listBox1.Items.Add(dt.Rows[i]["成绩表名"].ToString());
                cjbid.Add(dt.Rows[i]["id"].ToString());
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                CommonUtil.msginfo("请选择成绩表！");
                return;
            }
            // Opening from the list drops any combined query, whereas 刷新 keeps it.
            zhcxcj = "";
            打开成绩表(cjbid[listBox1.SelectedIndex]);
        }

        /// <summary>
        /// 读出成绩表到 userqx.opencjb，再加载它的成绩
        /// </summary>
        private void 打开成绩表(string id)
        {
            Tbcjb bll = new Tbcjb();
            // Re-reads the record by id and copies it into a fresh ScoreTableInfo, turning ids and
            // the 增加/修改/删除/显示 flags into strings.
            bll.GetModel(Convert.ToInt32(id));
            ScoreTables.ScoreTableInfo cjb = new ScoreTables.ScoreTableInfo();
            cjb.id = bll.id.ToString();
            cjb.父id = bll.父id.ToString();
            cjb.成绩表名 = bll.成绩表名;
            cjb.考试名称 = bll.考试名称;
            // A null 科目 becomes empty, because 加载成绩 and 当前科目 call Split on it.
            cjb.科目 = bll.科目 ?? "";
            cjb.届别 = bll.届别;
            cjb.jbid = ClassInfoService.getjbid(bll.届别);
            cjb.年级 = bll.年级;
            cjb.学期 = bll.学期;
            cjb.参考班级 = bll.参考班级;
            cjb.增加 = bll.增加.ToString();
            cjb.修改 = bll.修改.ToString();
            cjb.删除 = bll.删除.ToString();
            cjb.显示 = bll.显示.ToString();
            cjb.时间 = bll.时间.ToString();
            cjb.操作人 = bll.操作人;
            cjb.计算机 = bll.计算机;
            cjb.开始时间 = bll.录入开始日期;
            cjb.结束时间 = bll.录入结束日期;
            // 加载成绩 reads the table back from userqx.opencjb, so this assignment must come first.
            userqx.opencjb = cjb;
            加载成绩();
        }

        /// <summary>
        /// 重新读出打开的成绩表(科目等可能已改)及成绩，保留查询条件
        /// </summary>
        private void 刷新()
        {
            // Re-reading the record picks up changes such as a new lock or subject list, while
            // zhcxcj is left as it was.
            tc = false;
            打开成绩表(userqx.opencjb.id);
        }

        /// <summary>
        /// 成绩表字段(显示在科目前)、各科目(及其班名、校名、等级)、显示在总分后的字段
        /// </summary>
        private void 加载成绩()
        {
            ScoreTables.ScoreTableInfo cjb = userqx.opencjb;
            // Computed once per load. A read-only user, or a table without 修改 rights, gets a grid
            // that stays locked in every column.
            bkxg = PublicUser.Userzd == "是" || !userqx.getcjqx("修改");
            // A 系统管理员 may edit every subject. Anyone else gets the getrkjskm result, which is
            // compared below as a comma-separated list unless it is 不限制.
            string rkkm = PublicUser.UserGroup == "系统管理员" ? "不限制" : userqx.getrkjskm();
            Tbcjglzd zd = new Tbcjglzd();
            lie.Clear();
            // Column order is: fields not marked 显示总分后, then four columns per subject, then fields
            // marked 显示总分后.
            加字段(zd.GetList(" 使用='是' and 显示='是' and 显示总分后<>'是'").Tables[0]);
            foreach (string km in cjb.科目.Split(','))
            {
                if (km == "")
                {
                    continue;
                }
                // A subject is editable only if it is not 总分 and is in rkkm. For example, with
                // rkkm = 语文,数学, 语文 is editable, 英语 is not, and 总分 never is.
                bool kx = km != "总分" && (rkkm == "不限制" || Array.IndexOf(rkkm.Split(','), km) >= 0);
                // 各科目的班名、校名、等级先隐藏(总分的显示)，可在"设置显示列"中显示
                string yc = km == "总分" ? "" : "隐藏";
                lie.Add(new string[] { km, "数值型", "", kx ? "是" : "否", "" });
                // The derived 班名, 校名 and 等级 columns are always marked not editable.
                lie.Add(new string[] { km + "班名", "数值型", "", "否", yc });
                lie.Add(new string[] { km + "校名", "数值型", "", "否", yc });
                lie.Add(new string[] { km + "等级", "文本型", "50", "否", yc });
            }
            加字段(zd.GetList(" 使用='是' and 显示='是' and 显示总分后='是'").Tables[0]);

            string where = " 父id=" + cjb.id;
            if (zhcxcj != "")
            {
                where += " and " + zhcxcj;
            }
            // Rows are sorted by 班级, 考号 and id. A non-empty zhcxcj is appended as an extra SQL
            // condition.
            dtcj = new Tbcj().GetList(where, "", "班级,考号,id", "升序").Tables[0];
            // Drops planned columns that dtcj lacks, such as a subject with no 等级 column. The cell
            // fill below then reads only columns that exist.
            lie.RemoveAll(l => !dtcj.Columns.Contains(l[0]));

            grid1.AutoRedraw = false;
            grid1.Rows = 1;
            grid1.Cols = 1;
            grid1.Cols = lie.Count + 1;
            grid1.Rows = dtcj.Rows.Count + 1;
            grid1.Column(0).Width = 40;
            for (int j = 0; j < lie.Count; j++)
            {
                grid1.Cell(0, j + 1).Text = lie[j][0];
                // Hidden columns get width 0 instead of being removed, so grid column j + 1 always
                // corresponds to lie[j].
                grid1.Column(j + 1).Width = (short)(lie[j][4] == "隐藏" ? 0 : 70);
                grid1.Column(j + 1).CellType = FlexCell.CellTypeEnum.TextBox;
                // Only editable 选择型 columns become dropdowns, filled from the 成绩 dictionary under
                // the column's name.
                if (lie[j][1] == "选择型" && lie[j][3] == "是")
                {
                    grid1.Column(j + 1).CellType = FlexCell.CellTypeEnum.ComboBox;
                    FlexCell.ComboBox cbo = grid1.ComboBox(j + 1);
                    cbo.Items.Clear();
                    cbo.Items.AddRange(CommonUtil.GetDictValues("成绩", lie[j][0]));
                }
            }
            for (int i = 0; i < dtcj.Rows.Count; i++)
            {
                grid1.Cell(i + 1, 0).Text = (i + 1).ToString();
                // The Tag of column 0 carries the Tbcj id. 保存, 删除 and 当前学生 all read it back.
                grid1.Cell(i + 1, 0).Tag = dtcj.Rows[i]["id"].ToString();
                for (int j = 0; j < lie.Count; j++)
                {
                    grid1.Cell(i + 1, j + 1).Text = dtcj.Rows[i][lie[j][0]].ToString();
                }
            }
            grid1.AutoRedraw = true;
            // The grid starts locked; grid1_RowColChange unlocks a cell only when the user moves
            // into an editable column.
            grid1.Locked = true;
            string lrsj = userqx.Getlrsj();
            // The label shows the table name, row count, entry period if any, (已锁定) when 修改 rights
            // are missing, and (查询结果) while a combined query is active.
            label1.Text = cjb.成绩表名 + "  共" + dtcj.Rows.Count + "人" + (lrsj == "" ? "" : "  录入时间：" + lrsj)
                + (userqx.getcjqx("修改") ? "" : "  (已锁定)") + (zhcxcj == "" ? "" : "  (查询结果)");
            Text = "成绩录入 - " + cjb.成绩表名;
        }

        private void 加字段(DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each field becomes name, type, length, its 修改 flag as editability, and an empty
                // hide mark.
                lie.Add(new string[] { dt.Rows[i]["名称"].ToString(), dt.Rows[i]["类型"].ToString(), dt.Rows[i]["长度"].ToString(), dt.Rows[i]["修改"].ToString(), "" });
            }
        }

        /// <summary>
        /// 能修改的列(FillDataForm.ColumnInfos 的格式：名称|类型|长度|名称)
        /// </summary>
        private List<string> 可改列()
        {
            List<string> l = new List<string>();
            foreach (string[] x in lie)
            {
                if (x[3] == "是")
                {
                    // A subject column yields 数学|数值型||数学: the length is empty and the name is
                    // repeated last.
                    l.Add(x[0] + "|" + x[1] + "|" + x[2] + "|" + x[0]);
                }
            }
            return l;
        }

        private void grid1_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            // e.Col is 1-based over lie. Column 0 and anything past lie stay locked, and the
            // short-circuit || ensures lie[e.Col - 1] is read only when it is in range.
            grid1.Locked = bkxg || e.Col < 1 || e.Col > lie.Count || lie[e.Col - 1][3] != "是";
        }

        /// <summary>
        /// 只读用户、锁定的成绩表、不在录入时间内(系统管理员除外)不能修改成绩
        /// </summary>
        private bool 可修改()
        {
            // The checks run in order and stop at the first failure, each with its own message:
            // read-only user, then locked table, then entry time, which 系统管理员 skips.
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能修改成绩！");
                return false;
            }
            if (!userqx.getcjqx("修改"))
            {
                CommonUtil.msginfo("此成绩表已锁定，不能修改成绩！");
                return false;
            }
            if (PublicUser.UserGroup != "系统管理员" && !userqx.pdlrsj())
            {
                CommonUtil.msginfo("现在不是成绩录入时间(" + userqx.Getlrsj() + ")，不能修改成绩！");
                return false;
            }
            return true;
        }

        private bool 可导入()
        {
            // Adds the 导入成绩 right and the 增加 permission in front of the 可修改 checks.
            if (!userqx.jcqx("导入成绩"))
            {
                CommonUtil.msginfo("你没有导入成绩的权限！");
                return false;
            }
            if (!userqx.getcjqx("增加"))
            {
                CommonUtil.msginfo("此成绩表已锁定，不能增加数据！");
                return false;
            }
            return 可修改();
        }

        /// <summary>
        /// 把表格中改过的成绩写回 Tbcj
        /// </summary>
        private void 保存_Click(object sender, EventArgs e)
        {
            if (dtcj == null)
            {
                CommonUtil.msginfo("请先打开成绩表！");
                return;
            }
            if (!可修改())
            {
                return;
            }
            // Maps each Tbcj id to its row as loaded, so every grid row is compared with its value
            // at load time.
            Dictionary<string, DataRow> yj = new Dictionary<string, DataRow>();
            foreach (DataRow r in dtcj.Rows)
            {
                yj[r["id"].ToString()] = r;
            }
            List<int[]> gd = new List<int[]>();
            for (int i = 1; i < grid1.Rows; i++)
            {
                DataRow r = yj[grid1.Cell(i, 0).Tag];
                for (int j = 0; j < lie.Count; j++)
                {
                    string z = grid1.Cell(i, j + 1).Text.Trim();
                    // Queues only editable cells whose trimmed text differs from the loaded value.
                    // For example, 85 loaded and 85 typed is skipped.
                    if (lie[j][3] != "是" || z == r[lie[j][0]].ToString())
                    {
                        continue;
                    }
                    // One non-numeric value in a 数值型 column stops the save before anything is
                    // written and selects that cell. Empty text is allowed.
                    if (lie[j][1] == "数值型" && z != "" && !CommonUtil.IsNumber(z))
                    {
                        CommonUtil.msginfo("第" + i + "行【" + lie[j][0] + "】必须为一个数值！");
                        grid1.Range(i, j + 1, i, j + 1).SelectCells();
                        return;
                    }
                    gd.Add(new int[] { i, j });
                }
            }
            // Second pass: each queued cell is written with its column name in brackets and the
            // column's type.
            Tbcj cj = new Tbcj();
            foreach (int[] x in gd)
            {
                cj.id = Convert.ToInt32(grid1.Cell(x[0], 0).Tag);
                cj.UpdateCj("[" + lie[x[1]][0] + "]", grid1.Cell(x[0], x[1] + 1).Text.Trim(), lie[x[1]][1]);
            }
            CommonUtil.msginfo("保存成功！共修改" + gd.Count + "个数据");
            // Reloads after saving, so dtcj holds the new values and the next save compares
            // against them.
            刷新();
        }

        private void 删除_Click(object sender, EventArgs e)
        {
            if (dtcj == null || grid1.Selection.FirstRow < 1)
            {
                CommonUtil.msginfo("请选择要删除的学生！");
                return;
            }
            if (PublicUser.Userzd == "是" || !userqx.getcjqx("删除"))
            {
                CommonUtil.msginfo("你是只读用户或此成绩表已锁定，不能删除！");
                return;
            }
            // A selection may run upward, so its bounds are normalised. For example, selecting
            // from row 7 up to row 4 deletes rows 4 to 7, four students.
            int a = Math.Min(grid1.Selection.FirstRow, grid1.Selection.LastRow);
            int b = Math.Max(grid1.Selection.FirstRow, grid1.Selection.LastRow);
            if (!CommonUtil.Confirm("请问是否删除所选的" + (b - a + 1) + "个学生的成绩？"))
            {
                return;
            }
            Tbcj cj = new Tbcj();
            for (int i = a; i <= b; i++)
            {
                // All ids are read from the grid Tags before 刷新 rebuilds the grid.
                cj.Delete(Convert.ToInt32(grid1.Cell(i, 0).Tag));
            }
            刷新();
        }

        /// <summary>
        /// 锁定后成绩表不能增加、修改、删除数据(Tbcjb 的 增加/修改/删除 为 1)
        /// </summary>
        private void 锁定(bool sd)
        {
            if (dtcj == null)
            {
                CommonUtil.msginfo("请先打开成绩表！");
                return;
            }
            if (PublicUser.UserGroup != "系统管理员")
            {
                CommonUtil.msginfo("只有系统管理员才能锁定或解锁成绩表！");
                return;
            }
            Tbcjb bll = new Tbcjb();
            bll.GetModel(Convert.ToInt32(userqx.opencjb.id));
            bll.锁定 = sd ? "是" : "否";
            // Unlocking writes 否 and 0 to the same fields. 刷新 then re-reads the record, so bkxg
            // and the label reflect the new state.
            bll.增加 = bll.修改 = bll.删除 = sd ? 1 : 0;
            bll.Update();
            刷新();
        }

        /// <summary>
        /// 修改当前列的成绩表字段(科目列不是字段)
        /// </summary>
        private Form 当前列字段()
        {
            int c = grid1.Selection.FirstCol;
            // Looks up the selected column header in Tbcjglzd. Subject and derived columns have no
            // row there, so they get the prompt; with no column selected, an empty name is
            // searched.
            DataTable dt = new Tbcjglzd().GetList(" 名称='" + SqlText(c > 0 ? grid1.Cell(0, c).Text : "") + "'").Tables[0];
            if (dt.Rows.Count == 0)
            {
                CommonUtil.msginfo("请先在表格中选择一个成绩表字段列！");
                return null;
            }
            return new ScoreFieldEditForm { tbname = "tbcj", xg = true, id = Convert.ToInt32(dt.Rows[0]["id"]) };
        }

        /// <summary>
        /// 表格中所选列的科目(不含总分)；没有选科目列时提示并返回 ""
        /// </summary>
        private string 当前科目()
        {
            int c = grid1.Selection.FirstCol;
            string km = c > 0 && c < grid1.Cols ? grid1.Cell(0, c).Text : "";
            // Accepts only a header listed in the table's 科目 and not 总分, so derived columns such
            // as 数学班名 are rejected.
            if (km == "" || km == "总分" || Array.IndexOf(userqx.opencjb.科目.Split(','), km) < 0)
            {
                CommonUtil.msginfo("请先在表格中选择一个科目列！");
                return "";
            }
            return km;
        }

        /// <summary>
        /// 表格中所选学生的成绩 id；没有选学生时提示并返回 ""
        /// </summary>
        private string 当前学生()
        {
            int r = grid1.Selection.FirstRow;
            // Row 0 is the header, so valid student rows run from 1 to Rows - 1.
            if (r < 1 || r >= grid1.Rows)
            {
                CommonUtil.msginfo("请先在表格中选择一个学生！");
                return "";
            }
            return grid1.Cell(r, 0).Tag;
        }
    }
}
