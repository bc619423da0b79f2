/*
 * Builds a teacher head-count report. On load it fills three checked lists: departments,
 * employment statuses, and statistic fields, with the age-range entry first. The 统计 button checks
 * the choices, lays out a FlexCell grid header from the checked fields, fills one row per checked
 * department with counts from Tbjsdata plus a total row, and shows the grid in ReportForm. The
 * grid header is the shared state: rows 3 and 4 hold each column's field name and value, and the
 * counting code reads them back, so columns must exist before counts are filled. Age-range
 * boundaries come from the 教师年龄段 parameter as a comma-separated list, read afresh on each use.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.DBUtility;
using Bririnor.Common;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;

namespace calnotra
{
    public class TeacherStatisticsForm : Form
    {
        /// <summary>
        /// Filled on load with one entry per teacher select field plus three leading entries: index
        /// 0 and 1 from the PublicBdlx change types, index 2 empty, and index i+3 the comma-joined
        /// dictionary values of field row i.
        /// </summary>
        string[] tjzdz;//统计字典的值
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupControl2;
        private System.Windows.Forms.Button simpleButton7;
        private System.Windows.Forms.Button simpleButton6;
        /// <summary>
        /// Departments to count; each checked item becomes one report row.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.GroupBox groupControl1;
        private System.Windows.Forms.Button simpleButton3;
        /// <summary>
        /// Statistic fields; index 0 is always 年龄段 because it is added first on load, which the 统计
        /// check and addcol rely on.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button simpleButton2;
        private System.Windows.Forms.Button simpleButton1;
        private System.Windows.Forms.Button simpleButton5;
        private System.Windows.Forms.Button simpleButton4;
        private System.Windows.Forms.GroupBox groupControl3;
        private System.Windows.Forms.GroupBox groupControl4;
        /// <summary>
        /// Employment statuses used as a filter on every count.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox3;

        public TeacherStatisticsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the three checked lists; 年龄段 is added before the database fields so that it sits
        /// at index 0.
        /// </summary>
        private void frmtjjs_Load(object sender, EventArgs e)
        {

            addzzqk();

            addbm();

            checkedListBox1.Items.Add("年龄段");
            // The 名称 column of each row gives the field name shown in the list, and the same name
            // is the key for its dictionary values.
            DataSet Ds = CommonUtil.GetTeacherSelectFields("教师");
            DataTable Ld = Ds.Tables[0];
           
            // Three extra slots hold the leading entries, so field row i lands at i+3; for
            // example, 4 field rows give an array of 7.
            tjzdz=new string[Ld.Rows.Count+3];
            tjzdz[0]=PublicBdlx.EntryChangeTypes;
            tjzdz[1]=PublicBdlx.ExitChangeTypes;
            tjzdz[2] = "";
            for (int i = 0; i <=Ld.Rows.Count-1; i++)
            {
                checkedListBox1.Items.Add(Ld.Rows[i]["名称"].ToString());
                string[] st = CommonUtil.GetDictValues("教师", Ld.Rows[i]["名称"].ToString());
                string s1 = "";
                // Joins the values with commas and no trailing separator; an empty value array
                // leaves s1 as "".
                for (int j = 0; j < st.Length; j++)
                {
                    if (j == 0)
                    {
                        s1 = st[j];
                    }
                    else
                    {
                        s1 = s1 + "," + st[j];
                    }
                }
                tjzdz[i + 3] = s1;
            }


        }
        /// <summary>
        /// Lists every department from Tbjsbm with an empty filter and checks each one, so by
        /// default all departments are counted.
        /// </summary>
        void addbm()
        {
            Tbjsbm tbjsbm = new Tbjsbm();
            DataSet Dslld = tbjsbm.GetList("");
            DataTable dtlld = Dslld.Tables[0];
            for (int j = 0; j < dtlld.Rows.Count; j++)
            {
                checkedListBox2.Items.Add(dtlld.Rows[j]["名称"].ToString());
                // Index j matches the item just added because the list is empty when the form
                // loads.
                this.checkedListBox2.SetItemChecked(j, true);
            }
        }
        /// <summary>
        /// Loads the teacher 在职情况 dictionary entries and checks them all; clearing first keeps the
        /// indexes aligned with SetItemChecked(j).
        /// </summary>
        void addzzqk()
        {
            this.checkedListBox3.Items.Clear();
            DictionaryTable bll = new DictionaryTable();
            string sqlStr = " 类别='教师' and 名称='在职情况'";
            DataSet Dslld = bll.GetList(sqlStr);
            DataTable dtlld = Dslld.Tables[0];
            for (int j = 0; j < dtlld.Rows.Count; j++)
            {
                this.checkedListBox3.Items.Add(dtlld.Rows[j]["字典"].ToString());
                this.checkedListBox3.SetItemChecked(j, true);
            }
        }


        private void simpleButton4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks every statistic field.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
            {
                this.checkedListBox1.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unchecks every statistic field.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
            {
                this.checkedListBox1.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Inverts each field's check state.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
            {
                if (this.checkedListBox1.GetItemChecked(i))
                {
                    this.checkedListBox1.SetItemChecked(i, false);
                }
                else
                {
                    this.checkedListBox1.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Returns the 参数1 text of the first 教师年龄段 parameter row, or "" when there is no row. It
        /// queries on every call, so a change saved in the settings dialog takes effect on the next
        /// report.
        /// </summary>
        string Getlld()
        {

            ParameterTable tb = new ParameterTable();
            DataSet Ds = tb.GetList(" 名称='教师年龄段'");
            DataTable Ld = Ds.Tables[0];
            if (Ld.Rows.Count > 0)
            {
                return Ld.Rows[0]["参数1"].ToString();
               
            }
            return "";
        }

        /// <summary>
        /// Validates the selections, then builds and shows the report modally; the wait cursor
        /// covers the whole build because addcol also runs the counts.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)//统计
        {
            if (this.checkedListBox2.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("请选择统计部门!");
                return;
            }
            if (checkedListBox3.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("请选择统计的在职情况!");
                return;
            }
            // Index 0 is the 年龄段 entry, so an age report with no configured boundary list is
            // refused before any grid work starts.
            if (this.checkedListBox1.GetItemChecked(0) == true&&Getlld()=="")
            {
                CommonUtil.msginfo("你选择了统计年段段，当前年龄段还未设置！请设置后统计！");
                return;
            }
            string sBt = Getbt();
            ReportForm f = new ReportForm();
            this.Cursor = Cursors.WaitCursor;
            // Starting at 5 rows reserves rows 0–4 for the title in row 1 and the two header rows
            // 3 and 4; department rows are appended from row 5.
            f.grid1.Rows = 5;//为了好一点，一定要设定一个较大的值
            addcol(f.grid1, sBt);
            this.Cursor = Cursors.Default;
            this.Focus();
            f.ShowDialog(this);
        }
        /// <summary>
        /// Returns "" when every status is checked, meaning no status filter; otherwise it returns
        /// the checked statuses joined by commas in list order, so with items A, B, C and A and C
        /// checked it gives "A,C".
        /// </summary>
        string getzzqk()
        {
            string a = "";
            if (checkedListBox3.Items.Count == checkedListBox3.CheckedItems.Count)
            {
                return "";
            }
            for (int j = 0; j < checkedListBox3.Items.Count; j++)
            {
                if (checkedListBox3.GetItemChecked(j))
                {
                    if (a == "")
                    {
                        a = checkedListBox3.Items[j].ToString();
                    }
                    else
                    {
                        a = a + "," + checkedListBox3.Items[j].ToString();
                    }
                }

            }
            return a;
        }
        /// <summary>
        /// Same rule as getzzqk applied to the department list: "" when all are checked, otherwise
        /// the checked names joined by commas.
        /// </summary>
        string getbm()
        {
            string a = "";
            if (checkedListBox2.Items.Count == checkedListBox2.CheckedItems.Count)
            {
                return "";
            }
            for (int j = 0; j < checkedListBox2.Items.Count; j++)
            {
                if (checkedListBox2.GetItemChecked(j))
                {
                    if (a == "")
                    {
                        a = checkedListBox2.Items[j].ToString();
                    }
                    else
                    {
                        a = a + "," + checkedListBox2.Items[j].ToString();
                    }
                }

            }
            return a;
        }

        /// <summary>
        /// Fills one department row from column col rightward, reading each column's header to
        /// choose the count. The 人数 column gets the department total, age columns get range counts,
        /// and other columns count teachers whose field equals the row-4 value; zzqk filters every
        /// count.
        /// </summary>
        void tjrs(string bm, int row, int col, FlexCell.Grid grid1,string zzqk)
        {
            Tbjsdata bll = new Tbjsdata();
            string sFieldName = "";
            string sFieldcs = "";
            string s1 = "";
            string s2 = "";
            string[] lld = Getlld().Split(',');
            int i1 = 0;
            for (int i = col; i < grid1.Cols; i++)
            {
                if (grid1.Cell(3, i).Text == "人数")
                {
                    grid1.Cell(row, i).Text = bll.GetCount(bm, "", "", "", "", zzqk).ToString();
                }
                else 
                {
                    // Within a field group only the first column carries the field name in row 3,
                    // so an empty cell keeps the previous name for the columns that follow.
                    if (grid1.Cell(3, i).Text != "")
                    {
                        sFieldName = grid1.Cell(3, i).Text;
                    }
                    sFieldcs = grid1.Cell(4, i).Text;
                    if (sFieldName == "年龄段")
                    {
                        // An age column with no row-4 label gets 0, but it still advances i1 below
                        // so that later columns stay aligned with the boundary list.
                        if (sFieldcs == "")
                        {
                            grid1.Cell(row, i).Text = "0";
                        }
                        else
                        {
                            // i1 counts age columns in order against the boundary list. With
                            // "30,40,50", column 0 calls GetLldCount with s1="30", s2=""; column 1
                            // with s2="30", s1="40"; column 2 with s2="50", s1="". These match the
                            // labels "<=30岁", "30--40岁" and ">=50岁" that addcol writes.
                            if (i1 == 0)
                            {
                                s1 = lld[0];
                                s2 = "";
                            }
                            else if (i1 == lld.Count() - 1)
                            {
                                s2 = lld[lld.Count() - 1];
                                s1 = "";
                            }
                            else
                            {
                                s2 = s1;
                                s1 = lld[i1];
                            }
                            grid1.Cell(row, i).Text = bll.GetLldCount(bm, s1, s2, zzqk).ToString();
                        }
                        i1++;
                    }
                    else
                    {
                        // Compares the field named in row 3 against the value in row 4 as text
                        // with "=".
                        grid1.Cell(row, i).Text = bll.GetCount(bm, sFieldName, sFieldcs, "=", "文本型", zzqk).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row per checked department and counts each through tjrs, then adds a 合计 row
        /// when two or more departments were added.
        /// </summary>
        void tj(FlexCell.Grid grid1)
        {
            int iHjRow = 0;
            string sField = "";
            // Rows is 5 when called from addcol, so iHjRow is 4, the last header row.
            iHjRow = grid1.Rows - 1;
            progressBar1.Maximum = checkedListBox2.CheckedItems.Count;
            int iStep = 0;
            string sZzqk = getzzqk();

            for (int i = 0; i < checkedListBox2.Items.Count; i++)
            {
                if (checkedListBox2.GetItemChecked(i))
                {
                    sField = checkedListBox2.Items[i].ToString();
                    grid1.Rows = grid1.Rows + 1;
                    grid1.Cell(grid1.Rows-1, 1).Text = sField;
                    iStep += 1;
                    progressBar1.Value = iStep;
                    // Lets the form repaint the progress bar between departments, since the counts
                    // run on the UI thread.
                    System.Windows.Forms.Application.DoEvents();
                    tjrs(sField, grid1.Rows-1, 2, grid1,sZzqk);

                }
            }
            // With 3 checked departments, Rows goes from 5 to 8 and the data sits in rows 5–7;
            // 7−4=3, so a total row is added at row 8. With one department, 5−4=1 and no total is
            // added.
            if (grid1.Rows-1 - iHjRow > 1)//行数大于1才要加合计
            {
                grid1.Rows = grid1.Rows + 1;
                grid1.Cell(grid1.Rows-1, 1).Text = "合计";
                for (int j = 2; j < grid1.Cols; j++)
                {
                    int a = 0;
                    // Sums from row 5 up to the row before the total, skipping 合计 rows and any
                    // cell that is empty or not numeric.
                    for (int i = 5; i < grid1.Rows - 1; i++)
                    {
                        if (grid1.Cell(i, 1).Text != "合计")
                        {
                            if (CommonUtil.IsNumber(grid1.Cell(i, j).Text) && grid1.Cell(i, j).Text != "")
                            {
                                a = a + Convert.ToInt32(grid1.Cell(i, j).Text);
                            }
                        }
                    }
                    grid1.Cell(grid1.Rows - 1, j).Text = a.ToString();
                }
            }

        }
        /// <summary>
        /// Lays out the grid header from the checked fields, calls tj to fill the data, then
        /// formats the body. The header must be complete before tj runs because tjrs reads rows 3
        /// and 4 to decide each column's count.
        /// </summary>
        void addcol(FlexCell.Grid grid1, string bt)
        {
            grid1.Cell(1, 1).Text=bt;
            // Cols=3 gives column 1 (部门) and column 2 (人数) besides column 0.
            grid1.Cols = 3;//初始化表格只有两列
            grid1.Cell(3, 1).Text = "部门";
            grid1.Cell(3, 2).Text = "人数";
            grid1.Column(1).Width = 100;
            grid1.Column(2).Width = 50;
            for (int i = 1; i < grid1.Cols; i++)
            {
                grid1.Range(3, i, 4, i).MergeCells = true;//第三行，第四行合并，相当于两行表头
            }
            string[] s = null;
            int imincols = 0;
            for (int j = 0; j <= this.checkedListBox1.Items.Count - 1; j++)
            {
                if (this.checkedListBox1.GetItemChecked(j))
                {
                    // Age columns come from the boundary list; every other field uses its
                    // dictionary values.
                    if (this.checkedListBox1.Items[j].ToString() == "年龄段")
                    {
                        s = Getlld().Split(',');
                    }
                    else
                    {
                        s = CommonUtil.GetDictValues("教师", this.checkedListBox1.Items[j].ToString());
                    }
                    // Records the group's first new column so that its row-3 name and merge span
                    // the whole group.
                    imincols = grid1.Cols;
                    int k = 0;
                    string a = "";
                    // A field whose first value is empty gets no columns and no header.
                    if (s[0] != "")
                    {
                        foreach (string a1 in s)
                        {
                            grid1.Cols = grid1.Cols + 1;
                            // j==0 is the 年龄段 entry, so only it gets range labels: "<=" on the
                            // first boundary, ">=" on the last, and "previous--current" in
                            // between. For example, "30,40,50" gives "<=30岁", "30--40岁" and
                            // ">=50岁", while other fields show the raw value.
                            if (j == 0)
                            {
                                if (k == 0)
                                {
                                    grid1.Cell(4, grid1.Cols - 1).Text = "<=" + a1 + "岁";
                                }
                                else if (k == s.Count() - 1)
                                {
                                    grid1.Cell(4, grid1.Cols - 1).Text = ">=" + a1 + "岁";
                                }
                                else
                                {
                                    grid1.Cell(4, grid1.Cols - 1).Text = a + "--" + a1 + "岁";
                                }
                                a = a1;
                                k++;
                            }
                            else
                            {
                               grid1.Cell(4, grid1.Cols - 1).Text = a1;
                            }
                            grid1.Column(grid1.Cols - 1).Width = 40;
                        }
                        grid1.Cell(3, imincols).Text = this.checkedListBox1.Items[j].ToString();
                        grid1.Range(3, imincols, 3, grid1.Cols - 1).MergeCells = true; 
                    }
                }
            }
            // The title row is merged across every column built above.
            grid1.Range(1, 1, 1, grid1.Cols-1).MergeCells = true;
            grid1.Range(1, 1, 1, 1).SelectCells();
            grid1.Selection.FontName = "黑体";
            grid1.Selection.FontSize = 16;
            grid1.Selection.Alignment = FlexCell.AlignmentEnum.CenterVertical |
                FlexCell.AlignmentEnum.HorizontalCenter;//标题文字居中

            grid1.Range(3, 1, 4, grid1.Cols-1).SelectCells();//设置表头
            grid1.Selection.FontName = "黑体";
            grid1.Selection.FontSize = 10;
            grid1.Selection.Alignment = FlexCell.AlignmentEnum.CenterVertical |
                FlexCell.AlignmentEnum.HorizontalCenter;//文字居中
            grid1.Selection.set_Borders(FlexCell.EdgeEnum.EdgeAll, FlexCell.LineStyleEnum.led_single); 
            grid1.Selection.WrapText = true;
            grid1.Row(4).Height = 40;
            grid1.Row(3).Height = 30;
            // Counts are filled here, after the header exists and before body formatting, so the
            // borders below cover the appended rows.
            tj(grid1);
            // Covers row 4 through the last row, including any 合计 row.
            grid1.Range(4, 1, grid1.Rows - 1, grid1.Cols - 1).SelectCells();
            grid1.Selection.set_Borders(FlexCell.EdgeEnum.EdgeAll, FlexCell.LineStyleEnum.led_single);
            grid1.Selection.FontName = "宋体";
            grid1.Selection.FontSize = 10;
            grid1.Selection.WrapText = true;


        }

        /// <summary>
        /// The title is the status filter prefixed to 教师人数情况; when every status is checked the
        /// prefix is empty.
        /// </summary>
        string Getbt()
        {
            string s1 = "";
           s1= "教师人数情况";
           s1 = getzzqk() +s1;
            return s1;
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            AgeRangeSettingsForm f = new AgeRangeSettingsForm();
            f.ShowDialog();
        }

        /// <summary>
        /// Recomputes every teacher's 年龄 with the formula of the 年龄 field in Tbjsglzd.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            DataTable dt = new Tbjsglzd().GetList(" 表名='教师' and 名称='年龄'").Tables[0];
            // Stops when no 年龄 field row exists or its formula is empty.
            if (dt.Rows.Count == 0 || dt.Rows[0]["公式"].ToString() == "")
            {
                CommonUtil.msginfo("年龄字段没有设置公式！");
                return;
            }
            // Applies the formula to the 年龄 column of table tbjs.
            new Tbjsdata().updategs("tbjs", "年龄", dt.Rows[0]["公式"].ToString());
            CommonUtil.msginfo("重新计算教师年龄完成！");
        }

        /// <summary>
        /// Wired to the 设置年龄段 button; opens the settings dialog modally for the 教师 category, and
        /// the next report picks up the change through Getlld.
        /// </summary>
        private void simpleButton6_Click_1(object sender, EventArgs e)
        {
            AgeRangeSettingsForm f = new AgeRangeSettingsForm();
            f.lb = "教师";
            f.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the department, status and field groups, the progress group, and the 统计
        /// and 退出 buttons. CheckOnClick lets a single click toggle a list item, listBox1 is hidden,
        /// and Load runs frmtjjs_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl2 = new System.Windows.Forms.GroupBox();
            this.simpleButton7 = new System.Windows.Forms.Button();
            this.simpleButton6 = new System.Windows.Forms.Button();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.simpleButton3 = new System.Windows.Forms.Button();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.simpleButton5 = new System.Windows.Forms.Button();
            this.simpleButton4 = new System.Windows.Forms.Button();
            this.groupControl3 = new System.Windows.Forms.GroupBox();
            this.groupControl4 = new System.Windows.Forms.GroupBox();
            this.checkedListBox3 = new System.Windows.Forms.CheckedListBox();
            this.groupControl2.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.groupControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.simpleButton7);
            this.groupControl2.Controls.Add(this.simpleButton6);
            this.groupControl2.Controls.Add(this.checkedListBox2);
            this.groupControl2.Location = new System.Drawing.Point(10, 10);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(208, 264);
            this.groupControl2.TabIndex = 17;
            this.groupControl2.TabStop = false;
            this.groupControl2.Text = "选择统计范围";
            // 
            // simpleButton7
            // 
            this.simpleButton7.Location = new System.Drawing.Point(85, 231);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(113, 26);
            this.simpleButton7.TabIndex = 74;
            this.simpleButton7.Text = "重新计算教师年龄";
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Location = new System.Drawing.Point(4, 231);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(75, 26);
            this.simpleButton6.TabIndex = 45;
            this.simpleButton6.Text = "设置年龄段";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click_1);
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(4, 26);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(198, 180);
            this.checkedListBox2.TabIndex = 71;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(4, 30);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(406, 21);
            this.progressBar1.TabIndex = 0;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(184, 133);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(71, 124);
            this.listBox1.TabIndex = 11;
            this.listBox1.Visible = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.listBox1);
            this.groupControl1.Controls.Add(this.simpleButton3);
            this.groupControl1.Controls.Add(this.checkedListBox1);
            this.groupControl1.Controls.Add(this.simpleButton2);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Location = new System.Drawing.Point(433, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(248, 330);
            this.groupControl1.TabIndex = 13;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "选择统计字段";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(184, 94);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(51, 25);
            this.simpleButton3.TabIndex = 3;
            this.simpleButton3.Text = "全不选";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(10, 33);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(164, 292);
            this.checkedListBox1.TabIndex = 0;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(184, 61);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(51, 25);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "反选";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(184, 33);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(51, 25);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "全选";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(532, 355);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(72, 26);
            this.simpleButton5.TabIndex = 16;
            this.simpleButton5.Text = "统计";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(609, 355);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(72, 26);
            this.simpleButton4.TabIndex = 15;
            this.simpleButton4.Text = "退出";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.progressBar1);
            this.groupControl3.Location = new System.Drawing.Point(10, 279);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(417, 61);
            this.groupControl3.TabIndex = 14;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "统计";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.checkedListBox3);
            this.groupControl4.Location = new System.Drawing.Point(224, 10);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(203, 264);
            this.groupControl4.TabIndex = 18;
            this.groupControl4.TabStop = false;
            this.groupControl4.Text = "在职情况";
            // 
            // checkedListBox3
            // 
            this.checkedListBox3.CheckOnClick = true;
            this.checkedListBox3.FormattingEnabled = true;
            this.checkedListBox3.Location = new System.Drawing.Point(12, 22);
            this.checkedListBox3.Name = "checkedListBox3";
            this.checkedListBox3.Size = new System.Drawing.Size(184, 228);
            this.checkedListBox3.TabIndex = 59;
            // 
            // TeacherStatisticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 393);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.groupControl3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmtjjs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "统计教师信息";
            this.Load += new System.EventHandler(this.frmtjjs_Load);
            this.groupControl2.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.groupControl3.ResumeLayout(false);
            this.groupControl4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
