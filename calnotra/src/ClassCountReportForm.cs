/*
 * Builds a class headcount report. The user picks grades, a student status and a set of breakdown
 * fields, and the form fills a FlexCell grid on a ReportForm with one row per class. Load fills
 * the grade list (with a hidden parallel list of grade ids), the term list and the field list. The
 * count button calls addcol, which lays out a two-row header with one column per field value and
 * then calls tjxxbj to append class rows. For each class row, tjrs reads header rows 3 and 4 back
 * to choose which business-layer count fills each column, and grade subtotals and a grand total
 * are summed from the grid text afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.Common;
using System.Linq;
using FlexCell;

namespace calnotra
{
    public class ClassCountReportForm : Form
    {
        /// <summary>
        /// Selects which grades are listed: 0 shows grades not marked graduated, any other value
        /// the graduated ones. It is read in Load, so it must be set before the form is shown, and
        /// its string form goes into each count call in tjrs.
        /// </summary>
        public int GraduationStatus = 0;
        /// <summary>
        /// Holds comma-joined values per item of checkedListBox1, at the same index: 0 and 1 are
        /// the entry and exit change types, 2 is empty for the age band, and from 3 on each
        /// student-record field's dictionary values.
        /// </summary>
        string[] tjzdz;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button simpleButton3;
        private System.Windows.Forms.Button simpleButton2;
        private System.Windows.Forms.Button simpleButton1;
        private System.Windows.Forms.GroupBox groupControl1;
        private System.Windows.Forms.GroupBox groupControl3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button simpleButton4;
        private System.Windows.Forms.Button simpleButton5;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button simpleButton6;
        private System.Windows.Forms.GroupBox groupControl2;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button simpleButton7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar progressBar2;

        public ClassCountReportForm()
        {
            InitializeComponent();
        }

        private void ClassCountReportForm_Load(object sender, EventArgs e)
        {
            // Grades load before anything reads checkedListBox2, and listBox1 is filled in the
            // same loop, so both lists share indexes.
            addjb();
            bdxq();
            comboBox2.SelectedIndex = 0;
            // The three fixed items must stay at indexes 0, 1 and 2: the count button checks index
            // 2 for the age band, and addcol formats age labels only when j is 2.
            checkedListBox1.Items.Add("增加人数");
            checkedListBox1.Items.Add("减少人数");
            checkedListBox1.Items.Add("年龄段");
            System.Data.DataSet ds = CommonUtil.GetStudentSelectFields("学籍");
            System.Data.DataTable dt = ds.Tables[0];
            // The three extra slots are for the fixed items, so field row i lands at i + 3, the
            // same index it gets in checkedListBox1.
            tjzdz = new string[dt.Rows.Count + 3];
            tjzdz[0] = PublicBdlx.EntryChangeTypes;
            tjzdz[1] = PublicBdlx.ExitChangeTypes;
            tjzdz[2] = "";
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                checkedListBox1.Items.Add(dt.Rows[i]["名称"].ToString());
                string[] zd = CommonUtil.GetDictValues("学籍",dt.Rows[i]["名称"].ToString());
                string str = "";
                for (int j = 0; j < zd.Length; j++)
                {
                    
                    if (j == 0)
                    {
                        str = zd[j];
                    }
                    else
                    {
                        str = str + "," + zd[j];
                    }
                }
                tjzdz[i + 3] = str; 
            } 
        }
        /// <summary>
        /// Fills the term combo with 不限制 first and then the terms newest first, selecting the one
        /// flagged 是. If none is flagged, index 0 (不限制) is chosen. The chosen term only restricts
        /// the change counts in tjrs.
        /// </summary>
        private void bdxq()
        {
            Bririnor.BLL.Tbxq b = new Bririnor.BLL.Tbxq();
            DataTable dt = b.GetList(0, "", " 建立时间 desc");
            comboBox1.Items.Add("不限制");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox1.Items.Add(dt.Rows[i]["学期"].ToString());
                if (dt.Rows[i]["当前学期"].ToString() == "是")
                {
                    comboBox1.Text = dt.Rows[i]["学期"].ToString();
                }
            }
            if (comboBox1.Text == "" && comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 载入届别
        /// </summary>
        private void addjb()
        {
            Bririnor.BLL.Tbjb b = new Bririnor.BLL.Tbjb();
            string strwhere = "";
            if (GraduationStatus == 0)
            {
                strwhere = "是否毕业<>'√'";
            }
            else
            {
                strwhere = "是否毕业='√'";
            }
            System.Data.DataSet ds = b.GetList(strwhere);
            DataTable dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Item text is "name(current grade)"; tjxxbj splits it at '(' to recover the grade
                // name.
                checkedListBox2.Items.Add(dt.Rows[i]["名称"].ToString() + "(" + dt.Rows[i]["当前年级"].ToString() + ")");
                // Keeps the grade id at the same index as the visible item; tjxxbj uses it to
                // query that grade's classes.
                listBox1.Items.Add(dt.Rows[i]["id"].ToString());
                checkedListBox2.SetItemChecked(i, true);
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                checkedListBox1.SetItemChecked(i, true);
        }
        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                checkedListBox1.SetItemChecked(i, false);
        }
        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    checkedListBox1.SetItemChecked(i, false);
                    
                }
                else
                {
                    checkedListBox1.SetItemChecked(i, true);
                    
                }
                
            }
        }
        /// <summary>
        /// Reads the age-band breakpoints as the 参数1 text of the parameter row named 年龄段, or ""
        /// when there is no such row. Callers split it on commas, so "" yields a single empty
        /// entry, which addcol treats as no columns.
        /// </summary>
        private string Getlld()
        {
            Bririnor.BLL.ParameterTable c = new Bririnor.BLL.ParameterTable();
            DataSet ds = c.GetList(" 名称='年龄段'");
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["参数1"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            if (checkedListBox2.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("请选择统计届别!");
                return;
            }
            if (comboBox2.Text != "在校学生")
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (checkedListBox1.Items[i].ToString() == "增加学生" || checkedListBox1.Items[i].ToString() =="减少学生")
                    {
                        checkedListBox1.SetSelected(i, false); 
                    }
                }
            }
            // Index 2 is the age-band item; without breakpoints there would be no age columns to
            // build.
            if (checkedListBox1.GetItemChecked(2) && Getlld() == "")
            {
                CommonUtil.msginfo("你选择了统计年段段，当前年龄段还未设置！请设置后统计！");
                return;
            }
            // Gives, for example, 在校学生 + 班级人数情况 = 在校学生班级人数情况.
            string bt = Getbt();
            ReportForm frm = new ReportForm();
            this.Cursor = Cursors.WaitCursor;
            // Rows 0 to 4 hold the title in row 1 and the header in rows 3 and 4, so the first
            // class row is 5; the grand total in tjxxbj starts summing at row 5 on that basis.
            frm.grid1.Rows = 5;
            // Builds the header and also fills every data row, which can take a while, hence the
            // wait cursor around it.
            addcol(frm.grid1,bt);
            this.Cursor = Cursors.Default;
            this.Focus();
            frm.ShowDialog(this);
        }
        /// <summary>
        /// 统计人数
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void tjrs(string jb,string bj ,int row, int col,Grid grid1)
        {
            // Fills one class row from column col to the last column. Row 3 of the header names
            // the field and row 4 the value; lx is the status choice passed to the plain and age
            // counts.
            string lx = comboBox2.Text;
            Bririnor.BLL.tbdata b = new Bririnor.BLL.tbdata();
            string lb = "";
            string zd = "";
            string xq = "";
            // xq stays "" for 不限制 and is used only by the change counts.
            if (comboBox1.Text != "不限制")
            {
                xq = comboBox1.Text;
            }
            // This is the same split addcol uses for the age header, so the n-th age column
            // matches lld[n].
            string[] lld = Getlld().Split(',');
            int n = 0;
            

            for (int j = col; j < grid1.Cols; j++)
            {
                // The 人数 column gets the class's overall count with no field filter.
                if (grid1.Cell(3,j).Text == "人数")
                {
                    grid1.Cell(row,j).Text = b.GetCount(GraduationStatus.ToString(), jb, bj, "", "", "", "", "0",lx).ToString();
                }
                else
                {
                    // Row 3 carries the field name only in the first column of its merged group,
                    // so lb keeps the last non-empty name for the later columns of that group.
                    if (grid1.Cell(3,j).Text != "")
                    {
                        lb =grid1.Cell(3,j).Text;
                    }
                    zd = grid1.Cell(4,j).Text;
                    if (lb == "增加人数" || lb == "减少人数")
                    {
                        grid1.Cell(row,j).Text = b.GetbdCount(GraduationStatus.ToString(), jb, bj, zd, "0",xq).ToString();
                    }
                    else if (lb == "年龄段")
                    { 
                        if (zd == "")
                        {
                            grid1.Cell(row,j).Text = "0";
                        }
                        else
                        {
                            // Example: breakpoints "6,7,8" give columns <6岁, 7岁 and >8岁. The first
                            // asks for ages < 6, the last for ages > 8, and the middle strips 岁
                            // from "7岁" and asks for = 7. With a single breakpoint, the first rule
                            // wins and only < is counted.
                            if (n == 0)
                            {
                                grid1.Cell(row,j).Text = b.GetLldCount(GraduationStatus.ToString(), jb, bj, lld[0], "<", "0", lx).ToString();

                            }
                            else if (n == lld.Count() - 1)
                            {
                                grid1.Cell(row,j).Text = b.GetLldCount(GraduationStatus.ToString(), jb, bj, lld[lld.Count() - 1], ">", "0", lx).ToString();
                            }
                            else
                            {
                                grid1.Cell(row,j).Text = b.GetLldCount(GraduationStatus.ToString(), jb, bj, zd.Replace("岁", ""), "=", "0", lx).ToString();
                            }
                        }
                        // Incremented even for an empty label, so the position stays aligned with
                        // the header columns.
                        n++;
                        
                    }
                    else
                    {
                        // Any other field counts students whose field lb equals the text value zd.
                        grid1.Cell(row,j).Text = b.GetCount(GraduationStatus.ToString(), jb, bj, lb, zd, "=", "文本型","0",lx).ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 统计学生变动
        /// </summary>
        /// <param name="grid1"></param>
        private void tjxxbj(Grid grid1)
        {
            // zhj1 marks the last header row and zhj2 the last row before the current grade's
            // classes; the grand total and subtotals cover the rows after these markers.
            int zhj1 = 0, zhj2 = 0;
            zhj1 = grid1.Rows - 1;
            // progressBar1 steps once per checked grade, progressBar2 once per class of that
            // grade.
            progressBar1.Maximum =checkedListBox2.CheckedItems.Count;
            int a = 0;
            for (int i = 0; i < checkedListBox2.Items.Count; i++)
            {
                if (checkedListBox2.GetItemChecked(i))
                {
                    a++;
                    progressBar1.Value = a;
                    string[] jb = checkedListBox2.Items[i].ToString().Split('(');
                    Bririnor.BLL.Tbbj b = new Bririnor.BLL.Tbbj();
                    // Selects classes whose 父id is the grade id at the same index in listBox1 and
                    // whose term is the current term from userqx, not the combo selection. Single
                    // quotes are doubled before going into the filter text.
                    System.Data.DataSet ds = b.GetList(" 父id=" + listBox1.Items[i].ToString() + " and 学期='" + (userqx.getdqxq() ?? "").Replace("'", "''") + "'");
                    System.Data.DataTable dt = ds.Tables[0];
                    zhj2 = grid1.Rows - 1;
                    progressBar2.Maximum = dt.Rows.Count;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        progressBar2.Value = j + 1;
                        grid1.Rows = grid1.Rows + 1;
                        grid1.Cell(grid1.Rows - 1, 1).Text = jb[0];
                        grid1.Cell(grid1.Rows - 1, 2).Text = dt.Rows[j]["班级名称"].ToString();
                        string bj = "";
                        // A combined class is counted by its 组合班级 value instead of its own name.
                        // That value is kept in the class cell's Tag so the totals below can skip
                        // such rows.
                        if (dt.Rows[j]["组合班级"].ToString() == "")
                        {
                            bj = dt.Rows[j]["班级名称"].ToString();
                        }
                        else
                        {
                            grid1.Cell(grid1.Rows - 1, 2).Tag = dt.Rows[j]["组合班级"].ToString();
                            bj = dt.Rows[j]["组合班级"].ToString();
                        }
                        tjrs(jb[0],bj, grid1.Rows - 1, 3,grid1);
                    }
                    //合计
                    if ((grid1.Rows - 1 - zhj2) > 1)
                    {
                        grid1.Rows = grid1.Rows + 1;
                        grid1.Cell(grid1.Rows - 1, 1).Text = jb[0];
                        grid1.Cell(grid1.Rows - 1, 2).Text = "合计";
                        for (int j = 3; j < grid1.Cols; j++)
                        {
                            int n = 0;
                            for (int l = zhj2 + 1; l < grid1.Rows - 1; l++)
                            {
                                if (CommonUtil.IsNumber(grid1.Cell(l, j).Text) && grid1.Cell(l, j).Text !=""&&grid1.Cell(l,2).Tag.ToString()=="")
                                {
                                    n = n + System.Convert.ToInt32(grid1.Cell(l, j).Text);
                                }
                            }
                            grid1.Cell(grid1.Rows - 1 , j).Text =n.ToString();
                        }
                    }
                    // Checked after the subtotal row is added. For example, two classes plus the
                    // subtotal make three rows, so column 1 merges across all three; a single
                    // class gets neither subtotal nor merge.
                    if ((grid1.Rows - 1 - zhj2) > 1)
                    {
                        grid1.Range(zhj2 + 1, 1, grid1.Rows - 1, 1).MergeCells = true;
                    }
                    // Lets the progress bars repaint between grades.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            //合计
            if ((grid1.Rows - 1 - zhj1) > 1)
            {
                grid1.Rows = grid1.Rows + 1;
                grid1.Cell(grid1.Rows - 1, 1).Text = "总计";
                grid1.Range(grid1.Rows - 1, 1, grid1.Rows - 1, 2).MergeCells = true;
                for (int j = 3; j < grid1.Cols; j++)
                {
                    int n = 0;
                    for (int l = 5; l < grid1.Rows - 1; l++)
                    {
                        if (grid1.Cell(l, 2).Text != "合计" && CommonUtil.IsNumber(grid1.Cell(l, j).Text) && grid1.Cell(l, j).Text != "" && grid1.Cell(l, 2).Tag.ToString() == "")
                        {
                            n = n + System.Convert.ToInt32(grid1.Cell(l, j).Text);
                        }
                    }
                    grid1.Cell(grid1.Rows - 1, j).Text = n.ToString();
                }
            }
        }
        /// <summary>
        /// 构造列
        /// </summary>
        /// <param name="grid1"></param>
        /// <param name="bt"></param>
        private void addcol(Grid grid1, string bt)
        {
            grid1.Cell(1, 1).Text = bt;
            // The fixed part ends at column 3; each checked field appends its columns after that.
            grid1.Cols = 4;
            grid1.Cell(3, 1).Text = "届别";
            grid1.Cell(3, 2).Text = "班级";
            grid1.Cell(3, 3).Text = "人数";
            grid1.Column(1).Width = 100;
            grid1.Column(2).Width = 100;
            grid1.Column(3).Width = 70;
            //合并
            for (int i = 1; i < grid1.Cols; i++)
            {
                // Each fixed heading spans rows 3 and 4, since these columns have no value row.
                grid1.Range(3,i,4,i).MergeCells =true;
            }
            //设置班级情况
            string[] zd;
            int col = 0;
            // Column groups follow the order of checkedListBox1, and tjrs relies on this same
            // layout when it reads rows 3 and 4 back.
            for (int j = 0; j <= checkedListBox1.Items.Count - 1; j++)
            {
                if (checkedListBox1.GetItemChecked(j))
                {
                    if (checkedListBox1.Items[j].ToString() == "增加人数" || checkedListBox1.Items[j].ToString() == "减少人数")
                    {
                        if (checkedListBox1.Items[j].ToString() == "增加人数")
                        {
                            zd = PublicBdlx.EntryChangeTypes.Split(',');
                        }
                        else
                        {
                            zd = PublicBdlx.ExitChangeTypes.Split(',');
                        }
                    }
                    else if (checkedListBox1.Items[j].ToString() == "年龄段")
                    {
                        zd = Getlld().Split(',');
                    }
                    else
                    {
                        zd = CommonUtil.GetDictValues("学籍",checkedListBox1.Items[j].ToString());
                    }
                    col = grid1.Cols;
                    int n = 0;
                    // A field whose value list starts empty, such as an unset age band, adds no
                    // columns.
                    if (zd[0] != "")
                    {
                        foreach (string s in zd)
                        {
                            grid1.Cols = grid1.Cols + 1;
                            // j is 2 only for the age-band item. Its labels mark the first
                            // breakpoint as below and the last as above, so "6,7,8" becomes <6岁,
                            // 7岁 and >8岁.
                            if (j == 2)
                            {
                                if (n == 0)
                                {
                                    grid1.Cell(4, grid1.Cols - 1).Text = "<" + s + "岁";
                                }
                                else if (n == zd.Count() - 1)
                                {
                                    grid1.Cell(4, grid1.Cols - 1).Text = ">" + s + "岁";
                                }
                                else
                                {
                                    grid1.Cell(4, grid1.Cols - 1).Text = s + "岁";
                                }
                                n++;
                            }
                            else
                            {
                                grid1.Cell(4, grid1.Cols - 1).Text = s;
                            }
                            grid1.Column(grid1.Cols-1).Width = 40;
                        }
                        // The field name goes into row 3 of the group's first column only and is
                        // merged across the group.
                        grid1.Cell(3,col).Text =checkedListBox1.Items[j].ToString() ;
                        grid1.Range(3,col,3,grid1.Cols-1).MergeCells =true;
                    }
                }
            }
            // The title merge happens here because only now is the final column count known.
            grid1.Range(1,1,1,grid1.Cols-1).MergeCells =true;
            grid1.Range(1,1,1,1).SelectCells ();
            grid1.Selection.FontName = "黑体";
            grid1.Selection.FontSize = 16;
            grid1.Selection.Alignment = AlignmentEnum.CenterCenter;
            grid1.Range(3, 1, 4, grid1.Cols - 1).SelectCells();
            grid1.Selection.FontName = "黑体";
            grid1.Selection.FontSize = 10;
            grid1.Selection.Alignment = AlignmentEnum.CenterCenter;
            grid1.Selection.set_Borders(EdgeEnum.EdgeBottom | EdgeEnum.EdgeInsideHorizontal | EdgeEnum.EdgeInsideVertical | EdgeEnum.EdgeLeft | EdgeEnum.EdgeRight | EdgeEnum.EdgeTop, LineStyleEnum.LineSingle);
            grid1.Selection.WrapText =true;
            grid1.Row(4).Height =40;
            grid1.Row(3).Height =30;
            //遍历插值
            tjxxbj(grid1);
            // Borders run from row 4 to the last row, covering the rows tjxxbj appended.
            grid1.Range(4, 1, grid1.Rows - 1, grid1.Cols - 1).SelectCells();
            grid1.Selection.set_Borders(EdgeEnum.EdgeBottom | EdgeEnum.EdgeInsideHorizontal | EdgeEnum.EdgeInsideVertical | EdgeEnum.EdgeLeft | EdgeEnum.EdgeRight | EdgeEnum.EdgeTop, LineStyleEnum.LineSingle);
            grid1.Selection.FontName = "宋体";
            grid1.Selection.FontSize = 10;
            grid1.Selection.WrapText =true;
        }
        private string Getbt()
        {
            string bt = "";
            bt ="班级人数情况";
            if (comboBox2.Text != "不限制")
            {
                bt = comboBox2.Text + bt;
            }
            
            return bt;
        }

        /// <summary>
        /// Opens the age-band settings modally; Getlld queries the parameter on each call, so new
        /// breakpoints apply to the next count.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            AgeRangeSettingsForm frm = new AgeRangeSettingsForm();
            frm.ShowDialog();
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            
        }

        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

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
        /// Lays out the controls, wires the Load and button click handlers, and sets the comboBox2
        /// status texts that tjrs passes as lx.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton3 = new System.Windows.Forms.Button();
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupControl3 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.simpleButton4 = new System.Windows.Forms.Button();
            this.simpleButton5 = new System.Windows.Forms.Button();
            this.simpleButton6 = new System.Windows.Forms.Button();
            this.groupControl2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.simpleButton7 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.groupControl1.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(9, 22);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(164, 324);
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(183, 22);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(51, 25);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "全选";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(183, 51);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(51, 25);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "反选";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(183, 84);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(51, 25);
            this.simpleButton3.TabIndex = 3;
            this.simpleButton3.Text = "全不选";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.listBox1);
            this.groupControl1.Controls.Add(this.simpleButton3);
            this.groupControl1.Controls.Add(this.checkedListBox1);
            this.groupControl1.Controls.Add(this.simpleButton2);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Location = new System.Drawing.Point(278, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(248, 363);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "选择统计字段";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(183, 123);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(71, 124);
            this.listBox1.TabIndex = 11;
            this.listBox1.Visible = false;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.progressBar2);
            this.groupControl3.Controls.Add(this.progressBar1);
            this.groupControl3.Location = new System.Drawing.Point(6, 291);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(266, 82);
            this.groupControl3.TabIndex = 8;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "统计";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(4, 22);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(248, 21);
            this.progressBar1.TabIndex = 0;
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(439, 388);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(72, 26);
            this.simpleButton4.TabIndex = 9;
            this.simpleButton4.Text = "退出";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(361, 388);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(72, 26);
            this.simpleButton5.TabIndex = 10;
            this.simpleButton5.Text = "统计";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Location = new System.Drawing.Point(9, 237);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(104, 26);
            this.simpleButton6.TabIndex = 45;
            this.simpleButton6.Text = "设置年龄段";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.label3);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Controls.Add(this.comboBox1);
            this.groupControl2.Controls.Add(this.simpleButton7);
            this.groupControl2.Controls.Add(this.simpleButton6);
            this.groupControl2.Controls.Add(this.label2);
            this.groupControl2.Controls.Add(this.comboBox2);
            this.groupControl2.Controls.Add(this.checkedListBox2);
            this.groupControl2.Location = new System.Drawing.Point(6, 10);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(266, 276);
            this.groupControl2.TabIndex = 12;
            this.groupControl2.TabStop = false;
            this.groupControl2.Text = "选择统计范围";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(195, 213);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 77;
            this.label3.Text = "(统计变动)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 76;
            this.label1.Text = "统计学期";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(66, 211);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(131, 20);
            this.comboBox1.TabIndex = 75;
            // 
            // simpleButton7
            // 
            this.simpleButton7.Location = new System.Drawing.Point(118, 237);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(110, 26);
            this.simpleButton7.TabIndex = 74;
            this.simpleButton7.Text = "重新计算学生年龄";
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 182);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 73;
            this.label2.Text = "在籍情况";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "在校学生",
            "复学学生",
            "变动入学生",
            "其他学校转入",
            "变动出学生",
            "在籍生"});
            this.comboBox2.Location = new System.Drawing.Point(66, 179);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(186, 20);
            this.comboBox2.TabIndex = 72;
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(9, 25);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(243, 148);
            this.checkedListBox2.TabIndex = 71;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(4, 49);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(248, 21);
            this.progressBar2.TabIndex = 1;
            // 
            // ClassCountReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 427);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClassCountReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "统计班级人数";
            this.Load += new System.EventHandler(this.ClassCountReportForm_Load);
            this.groupControl1.ResumeLayout(false);
            this.groupControl3.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
