/*
 * Lets an operator create one score-table record per checked cohort for a chosen semester and
 * exam, and open a student import for that semester and exam. On load the form binds cohorts
 * together with a parallel list of their grades, then semesters, exam names and exam levels, all
 * read through the business-layer classes. The three settings buttons open a dialog and rebind
 * their list when it closes. Creating checks the user's rights and inputs, then, per checked
 * cohort, offers to replace an existing table, makes sure the shared parent record exists, and
 * adds the child with subjects from getljkm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace calnotra
{
    public class BatchScoreTableForm : Form
    {
        /// <summary>
        /// Disposed in Dispose only when non-null. InitializeComponent here never assigns it, so
        /// that branch is skipped.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupControl1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button simpleButton10;
        /// <summary>
        /// Exam-level list filled by bdksjb. Its text is stored as 考试级别 on every table created.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Button simpleButton1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Exam-name list filled by bdksmc. Its text is part of the parent key, the where clause
        /// and the table name.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Button simpleButton4;
        /// <summary>
        /// Semester list filled by bdxq. Like the exam name, it feeds the parent key, the where
        /// clause and the table name.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupControl4;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        /// <summary>
        /// When checked, the two pickers' dates become the entry window of each new table. When
        /// unchecked, empty strings are stored instead.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupControl3;
        /// <summary>
        /// Cohort names. Its item order must stay equal to lstjblj, because grades are looked up by
        /// item index.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button simpleButton3;
        private System.Windows.Forms.Button simpleButton2;
        private System.Windows.Forms.Button simpleButton5;

        public BatchScoreTableForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Grade of each cohort, filled in bdjb in the same order as the checked list items.
        /// </summary>
        List<string> lstjblj = new List<string>();
        /// <summary>
        /// Formats both pickers to show seconds, presets a ten-day window, then fills the four
        /// lists.
        /// </summary>
        private void frmxjcjbpl_Load(object sender, EventArgs e)
        {
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Value = DateTime.Now;
            // The default entry window runs from now to ten days later, matching the group box
            // caption.
            this.dateTimePicker2.Value = DateTime.Now.AddDays(10);
            // bdjb must run only once, because lstjblj is appended to and never cleared.
            bdjb();
            bdxq();
            bdksmc();
            bdksjb();
        }

        /// <summary>
        /// Fills the level list from category rows whose 类别 is 考试级别, using each row's 名称.
        /// </summary>
        private void bdksjb()
        {
            Bririnor.BLL.CategoryBll bll = new Bririnor.BLL.CategoryBll();
            System.Data.DataSet ds = bll.GetList(" 类别='考试级别'");
            System.Data.DataTable dt = ds.Tables[0];
            comboBox6.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox6.Items.Add(dt.Rows[i]["名称"].ToString());
            }
            // Select the first level so 考试级别 is not left empty when levels exist.
            if (comboBox6.Items.Count > 0)
            {
                comboBox6.SelectedIndex = 0;
            }
        }
        private void bdksmc()
        {
            // An empty where string asks for every exam name. Nothing is selected afterwards, so
            // the operator must pick one.
            Bririnor.BLL.Tbksmc bll = new Bririnor.BLL.Tbksmc();
            System.Data.DataSet ds = bll.GetList("");
            System.Data.DataTable dt = ds.Tables[0];
            comboBox3.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox3.Items.Add(dt.Rows[i]["名称"].ToString());
            }
        }
        private void bdjb()
        {
            // Reads every cohort row. 名称 goes to the checked list and 当前年级 goes to lstjblj at the
            // same position.
            Bririnor.BLL.Tbjb bll = new Bririnor.BLL.Tbjb();
            System.Data.DataSet ds = bll.GetList("");
            System.Data.DataTable dt = ds.Tables[0];
            checkedListBox1.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                checkedListBox1.Items.Add(dt.Rows[i]["名称"].ToString());
                lstjblj.Add(dt.Rows[i]["当前年级"].ToString());
                // Every cohort starts checked, so the operator unchecks the ones that are not
                // taking the exam.
                checkedListBox1.SetItemChecked(i, true);
            }
        }
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            SemesterForm frm = new SemesterForm();
            frm.ShowDialog();
            // The semester list is rebound after the dialog closes, so edits made there show up
            // here.
            bdxq();
        }
        /// <summary>
        /// 绑定学期试图
        /// </summary>
        private void bdxq()
        {
            // Unlike the other binders, this GetList returns a DataTable directly rather than a
            // DataSet.
            Bririnor.BLL.Tbxq bll = new Bririnor.BLL.Tbxq();
            System.Data.DataTable dt = bll.GetList("");
            // Clearing first keeps a rebind from duplicating items. It also clears the selection,
            // so the empty-text test below only sees a 当前学期 match from this pass.
            comboBox4.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox4.Items.Add(dt.Rows[i]["学期"].ToString());
                // If several rows are marked 是, the last one wins. If none is marked, the first
                // item is selected below.
                if (dt.Rows[i]["当前学期"].ToString() == "是")
                {
                    // The combo is a drop-down list, so assigning Text selects the matching item
                    // just added.
                    comboBox4.Text = dt.Rows[i]["学期"].ToString();
                }
            }
            if (comboBox4.Text == "" && comboBox4.Items.Count > 0)
            {
                comboBox4.SelectedIndex = 0;
            }
        }
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' literal in the where strings
        /// built below; null becomes "".
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Example: O'Neil becomes O''Neil, which can sit between quotes in the where strings.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Bririnor.BLL.Tbyhz bllgl = new Bririnor.BLL.Tbyhz();
            // glfw is the management scope of the current user's group. The value 不限制管理范围 lets a
            // non-administrator through the first check.
            string glfw = bllgl.Getyhzglfw(PublicUser.UserGroup);
            // The checks run in order: group or scope first, then read-only, then the named right,
            // and only then the form inputs.
            if (PublicUser.UserGroup != "系统管理员" && glfw != "不限制管理范围")
            {
                CommonUtil.msginfo("只有系统管理员和不限制管理范围的操作员才能批量新建成绩表!");
                return;
            }
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能导入成绩！");
                return;
            }
            if (!userqx.jcqx("新建成绩表"))
            {
                CommonUtil.msginfo("你没有新建成绩表的权限！"); return;
            }
            // Inputs are only checked after all rights checks pass. The exam level and the time
            // limit are not required.
            if (this.checkedListBox1.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("请你选择参加考试的届别!");return;
            }
            if (comboBox4.Text == "")
            {
                CommonUtil.msginfo("请选择学期!");return;
            }
            if (comboBox3.Text == "")
            {
                CommonUtil.msginfo("请选择考试名称!"); return;
            }
            // One bll instance serves the lookup, the delete, the parent add and every child add.
            // Each field the child needs is set again on each pass.
            Bririnor.BLL.Tbcjb bll = new Bririnor.BLL.Tbcjb();
             List<string> lstjbmc=new List<string>();
             List<string> lstjblj2 = new List<string>();
            // Walks every item rather than CheckedItems, because the index i is needed to reach
            // the grade in lstjblj.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
			{
                if (checkedListBox1.GetItemChecked(i))
                {
                    lstjbmc.Add(this.checkedListBox1.Items[i].ToString());
                    // lstjblj is index-aligned with checkedListBox1.Items, so item i's grade is
                    // lstjblj[i]. lstjbmc and lstjblj2 keep that pairing for the checked items
                    // only.
                    lstjblj2.Add(lstjblj[i]);
                } 
			}
              //循环创建表
            for (int i = 0; i < lstjbmc.Count; i++)
            {
                string sqlwhere="";
                // The where clause matches only tables with an empty or null 参考班级, so per-class
                // tables for the same cohort, semester and exam are never found or overwritten
                // here.
                sqlwhere=" 届别='"+SqlQuote(lstjbmc[i])+"' and 学期='"+SqlQuote(comboBox4.Text)+"' and 考试名称='"+SqlQuote(comboBox3.Text)+"' and (参考班级='' or 参考班级 is null)";
                // Only the first matching row is used below. Any other row that matches is left as
                // it is.
                System.Data.DataSet ds = bll.GetList(sqlwhere);
                System.Data.DataTable dt = ds.Tables[0];
                // Stays 0 when no table exists. Otherwise it holds the id that is deleted.
                int cjid = 0;
                if (dt.Rows.Count > 0)
                {
                    // Declining returns at once: cohorts earlier in the list keep the tables just
                    // created, and later ones are not created.
                    if (!CommonUtil.Confirm("当前" + lstjbmc[i] + comboBox4.Text + comboBox3.Text + "成绩表已存在，请问是否覆盖？以前的数据会全部丢失！"))
                    {
                        return;
                    }
                    // The old table is deleted before the new one is added, so accepting the
                    // prompt discards its data even if a later step fails.
                    cjid = Convert.ToInt32(dt.Rows[0]["id"].ToString());
                    bll.id = cjid;
                    bll.delcjb();
                }
                //取得成绩科目
                string kms = getljkm(lstjblj2[i]);
                // The parent record is keyed by semester text followed by exam text, e.g. "S1" +
                // "Mid" gives "S1Mid". The first cohort creates it and the rest reuse it.
                int cjfid =bll.Getfid(comboBox4.Text+comboBox3.Text);
                if (cjfid == 0)
                {
                    //创建父Id
                    bll.考试名称 = comboBox4.Text + comboBox3.Text;
                    bll.父id = 0;
                    bll.锁定 = "否";
                    bll.编排监考 = "否";
                    // Add returns the new record's id. Children take that id as their 父id.
                    cjfid = bll.Add();
                }
                // The parent fields set above are overwritten here, because the same bll instance
                // is then reused for the child record.
                bll.父id = cjfid;
                bll.届别 = lstjbmc[i];
                bll.年级 = lstjblj2[i];
                bll.学期 = comboBox4.Text;
                // An empty 参考班级 marks the table as cohort-wide, which is what the where clause
                // above searches for on the next run.
                bll.参考班级 = "";
                bll.考试名称 = comboBox3.Text;
                // Example: cohort "C1", semester "S1", grade "G7", exam "Mid" gives "C1S1(G7)Mid".
                bll.成绩表名 = lstjbmc[i] + comboBox4.Text + "(" + lstjblj2[i] + ")" + comboBox3.Text;
                bll.编排考场 = "否";
                bll.科目 = kms;
                // New tables start with the 增加, 修改, 删除 and 显示 flags at 0.
                bll.增加 = 0;
                bll.修改 = 0;
                bll.删除 = 0;
                bll.操作人 = PublicUser.Username;
                bll.时间 = DateTime.Now;
                bll.显示 = 0;
                bll.考试级别 = comboBox6.Text;
                if (checkBox1.Checked)
                {
                    // ToShortDateString keeps only the date part, so the time shown by the pickers
                    // is not stored.
                    bll.录入结束日期 = CommonUtil.getdatestr(this.dateTimePicker2.Value.ToShortDateString());
                    bll.录入开始日期 = CommonUtil.getdatestr(this.dateTimePicker1.Value.ToShortDateString());
                }
                else
                {
                    // Empty strings mean the score-entry window is not limited.
                    bll.录入结束日期 = "";
                    bll.录入开始日期 = "";
                }
                // Records the machine name of the workstation that created the table.
                bll.计算机 = System.Net.Dns.GetHostName();
                cjid =bll.Add();
            }
            // Reached only when every checked cohort was processed without a declined prompt.
            CommonUtil.msginfo("批量新建考试名称成功!");
        }
        /// <summary>
        /// 取得课目
        /// </summary>
        private string getljkm(string lj)
        {
            // Example: rows 语文, 总分, 数学 give 语文,数学,总分. A grade with no rows, or with only 总分, gives
            // 总分.
            string km = "";
            Bririnor.BLL.Tbkm bllkm = new Bririnor.BLL.Tbkm();
            // Matches subject rows on 年级 equal to the cohort's grade text.
            System.Data.DataSet dskm = bllkm.GetList(" 年级='" + SqlQuote(lj) + "'");
            System.Data.DataTable dtkm = dskm.Tables[0];
            for (int i = 0; i < dtkm.Rows.Count; i++)
            {
                // Any 总分 row is skipped here so it appears exactly once, at the end.
                if (dtkm.Rows[i]["科目"].ToString() != "总分")
                {
                    if (km == "")
                    {
                        km = dtkm.Rows[i]["科目"].ToString();
                    }
                    else
                    {
                        km = km + "," + dtkm.Rows[i]["科目"].ToString();
                    }
                }                
            }
            if (km == "")
            {
                km = "总分";
            }
            else
            {
                km = km + ",总分";
            }
            return km;
        }


        /// <summary>
        /// This is the handler wired to the semester button in InitializeComponent. The rebind
        /// reselects the semester marked 当前学期.
        /// </summary>
        private void simpleButton4_Click_1(object sender, EventArgs e)
        {
            SemesterForm frm = new SemesterForm();
            frm.ShowDialog();
            bdxq();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so bdksmc runs only after it closes.
            ExamNameSettingsForm frm = new ExamNameSettingsForm();
            frm.ShowDialog();
            // The exam-name list is rebound after the dialog closes. No item is preselected, so
            // the create step still requires a choice.
            bdksmc();
        }

        private void simpleButton10_Click(object sender, EventArgs e)
        {
            CategorySettingsForm frm = new CategorySettingsForm();
            // name tells the category dialog which 类别 to edit. Here that is the same category
            // bdksjb reads.
            frm.name = "考试级别";
            frm.ShowDialog();
            // The levels are rebound after the dialog closes, which resets the selection to the
            // first level.
            bdksjb();
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // Uses the same group, scope and read-only gates as creation, but checks the 导入成绩
            // right.
            Bririnor.BLL.Tbyhz bllgl = new Bririnor.BLL.Tbyhz();
            string glfw = bllgl.Getyhzglfw(PublicUser.UserGroup);
            if (PublicUser.UserGroup != "系统管理员" && glfw != "不限制管理范围")
            {
                CommonUtil.msginfo("只有系统管理员和不限制管理范围的操作员才能导入学籍到成绩表!");
                return;
            }
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能导入成绩！");
                return;
            }
            if (!userqx.jcqx("导入成绩"))
            {
                CommonUtil.msginfo("你没有导入成绩的权限！"); return;
            }
            Bririnor.BLL.Tbcjb bll = new Bririnor.BLL.Tbcjb();
            // Finds the parent record by the same semester+exam key and 父id=0, so the import works
            // only after that parent has been created.
            System.Data.DataSet ds = bll.GetList(" 考试名称='" + SqlQuote(comboBox4.Text + comboBox3.Text) + "' and 父id=0");
            System.Data.DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
            {
                CommonUtil.msginfo(comboBox4.Text + comboBox3.Text + "还没有建立!");
                return;
            }
            // If several parents match, the first row's id is used.
            string fid = dt.Rows[0]["id"].ToString();
            StudentInfoImportForm frm = new StudentInfoImportForm();
            frm.ParentId = fid;
            // ExportMode is false, so the dialog opens for importing students into the tables
            // under that parent.
            frm.ExportMode = false;
            frm.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. It attaches simpleButton4_Click_1 to the semester button, wires the
        /// other three buttons and Load, and names the form frmxjcjbpl.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.simpleButton10 = new System.Windows.Forms.Button();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.simpleButton4 = new System.Windows.Forms.Button();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupControl4 = new System.Windows.Forms.GroupBox();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupControl3 = new System.Windows.Forms.GroupBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.simpleButton3 = new System.Windows.Forms.Button();
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton5 = new System.Windows.Forms.Button();
            this.groupControl1.SuspendLayout();
            this.groupControl4.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.simpleButton10);
            this.groupControl1.Controls.Add(this.comboBox6);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.comboBox3);
            this.groupControl1.Controls.Add(this.simpleButton4);
            this.groupControl1.Controls.Add(this.comboBox4);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Location = new System.Drawing.Point(10, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(483, 141);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "选择参考年级";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "考试级别";
            // 
            // simpleButton10
            // 
            this.simpleButton10.Location = new System.Drawing.Point(378, 103);
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.Size = new System.Drawing.Size(99, 22);
            this.simpleButton10.TabIndex = 11;
            this.simpleButton10.Text = "设置考试级别";
            this.simpleButton10.Click += new System.EventHandler(this.simpleButton10_Click);
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new System.Drawing.Point(62, 105);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(310, 20);
            this.comboBox6.TabIndex = 2;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(378, 67);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(99, 22);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "设置考试名称";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "考试名称";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(62, 67);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(310, 20);
            this.comboBox3.TabIndex = 2;
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(378, 29);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(99, 22);
            this.simpleButton4.TabIndex = 6;
            this.simpleButton4.Text = "管理学期";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click_1);
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(62, 31);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(310, 20);
            this.comboBox4.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "学期名称";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.dateTimePicker2);
            this.groupControl4.Controls.Add(this.label6);
            this.groupControl4.Controls.Add(this.dateTimePicker1);
            this.groupControl4.Controls.Add(this.checkBox1);
            this.groupControl4.Location = new System.Drawing.Point(10, 156);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(483, 60);
            this.groupControl4.TabIndex = 8;
            this.groupControl4.TabStop = false;
            this.groupControl4.Text = "成绩录入时间限制(默认间隔10天）";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(298, 30);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(179, 21);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(275, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "至";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(104, 30);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(165, 21);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(11, 30);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(96, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "启用时间限制";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.checkedListBox1);
            this.groupControl3.Location = new System.Drawing.Point(510, 12);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(300, 206);
            this.groupControl3.TabIndex = 9;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "选择考试届别";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.ColumnWidth = 100;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(8, 27);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(281, 164);
            this.checkedListBox1.TabIndex = 0;
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(637, 231);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(77, 26);
            this.simpleButton3.TabIndex = 11;
            this.simpleButton3.Text = "退出";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(546, 231);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(86, 26);
            this.simpleButton2.TabIndex = 10;
            this.simpleButton2.Text = "新建考试";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(10, 231);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(107, 26);
            this.simpleButton5.TabIndex = 12;
            this.simpleButton5.Text = "批量导入学生";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // BatchScoreTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 270);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmxjcjbpl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量新建成绩表";
            this.Load += new System.EventHandler(this.frmxjcjbpl_Load);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
