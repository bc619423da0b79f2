/*
 * Sums the score columns the user ticks into one total for each student row, then ranks those
 * totals within each class and across the whole set. Loading the form fills the grid with one
 * ticked row per question. Each grid row holds the question's name and, in its Tag, the key of its
 * score column. Clicking the calculate button runs jszf once for each class category, or once for
 * "全部". jszf writes the totals and then the class and school ranks through DbHelperSQL to tbcjdt
 * or tbcjxt. ByMajorQuestion, opencjb and SubjectName must be set before the form loads, because
 * the Load handler reads them.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using FlexCell;
using Bririnor.BLL;
using Bririnor.DBUtility;

namespace calnotra
{
    public partial class QuestionScoreForm : Form
    {
        /// <summary>
        /// Chooses the data on both paths: true uses the major-question tables, "t" column keys and
        /// tbcjdt; false uses the minor-question tables, "T" keys and tbcjxt.
        /// </summary>
        public bool ByMajorQuestion=false;
        /// <summary>
        /// Its id filters the question lists and score rows by 父id; its 届别 and 学期 pick the classes
        /// that are ranked.
        /// </summary>
        public ScoreTables.ScoreTableInfo opencjb = new ScoreTables.ScoreTableInfo();
        public string SubjectName = "";
        public QuestionScoreForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes "".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Takes "key|name" entries. Resetting Rows to 1 first drops any earlier rows while keeping
        /// the header row 0. Column 1 set to "1" means ticked, and jszf reads it as such.
        /// </summary>
        private void bdkm(List<string> lst)
        {
            grid2.Rows = 1;
            grid2.Cols = 3;
            grid2.Column(1).CellType = CellTypeEnum.CheckBox;
            grid2.Cell(0, 1).Text = "选择";
            grid2.Cell(0, 2).Text = "科目";
            grid2.Column(0).Width = 20;
            grid2.Column(1).Width = 50;
            grid2.Column(2).Width = 90;
            grid2.Rows = lst.Count + 1;
            for (int i = 0; i < lst.Count; i++)
            {
                string[] kmzd = lst[i].Split('|');
                grid2.Cell(i + 1, 2).Text = kmzd[1];
                grid2.Cell(i + 1, 2).Tag = kmzd[0];
                grid2.Cell(i + 1, 1).Text = "1";
            }
        }

        private void QuestionScoreForm_Load(object sender, EventArgs e)
        {
            if (ByMajorQuestion)
            {
                this.Text = "根据大题计算" + SubjectName + "总分";
            }
            else
            {
                this.Text = "根据小题计算" + SubjectName + "总分";
            }
            List<string> lst = getdxt();
            bdkm(lst);
        }

        /// <summary>
        /// checkBox2 and checkBox3 are kept opposite, so exactly one is on. Setting checkBox3 fires
        /// its handler, which gives checkBox2 the value it already has, so the two handlers do not
        /// loop.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                checkBox3.Checked = false;
            }
            else
            {
                checkBox3.Checked = true;
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                checkBox2.Checked = false;
            }
            else
            {
                checkBox2.Checked = true;
            }
        }

        /// <summary>
        /// Unlike the other pairs, unticking one rounding box leaves the other alone, so both may
        /// be off but never both on.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox8.Checked)
            {
                checkBox9.Checked = false;
            }
        }

        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox9.Checked)
            {
                checkBox8.Checked = false;
            }
        }

        /// <summary>
        /// Keeps exactly one of the two ranking styles on; pm reads only checkBox4.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                checkBox5.Checked = false;
            }
            else
            {
                checkBox5.Checked = true;
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            {
                checkBox4.Checked = false;
            }
            else
            {
                checkBox4.Checked = true;
            }
        }

        private void grid2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With checkBox1 ticked, each category is totalled and ranked separately, so the school
        /// rank is a rank within that category.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                CategoryBll bjlbb = new CategoryBll();
                DataSet bjlbds = bjlbb.GetList(" 类别='班级类别'");
                DataTable bjlbdt = bjlbds.Tables[0];
                for (int i = 0; i < bjlbdt.Rows.Count; i++)
                {
                    jszf(bjlbdt.Rows[i]["名称"].ToString());
                }
            }
            else
            {
                jszf("全部");
            }
            this.Close();
        }

        /// <summary>
        /// Computes totals unless checkBox10 is ticked; ranking always runs afterwards.
        /// </summary>
        private void jszf(string lb)
        {
            Double zf = 0;
            string cj = "";
            Boolean cjfk = false;
            DataTable dt = getcj(lb);
            if (lb == "全部")
            {
                groupControl2.Text = "正在计算学生总分";
            }
            else
            {
                groupControl2.Text = "正在计算" + lb + "学生总分";
            }
            new Tbcj();
            progressBar1.Maximum = dt.Rows.Count;
            DataTable dt1 = new DataTable();
            DataColumn dc = new DataColumn("id");
            dt1.Columns.Add(dc);
            dc = new DataColumn("总分");
            dt1.Columns.Add(dc);
            if (!checkBox10.Checked)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow rw = dt1.NewRow();
                    zf = 0;
                    cjfk = false;
                    // Value runs from 1 to Rows.Count, which matches Maximum.
                    progressBar1.Value = i + 1;
                    // Lets the progress bar and group caption repaint while the loop holds the UI
                    // thread.
                    Application.DoEvents();
                    for (int j = 1; j < grid2.Rows; j++)
                    {
                        if (grid2.Cell(j, 1).Text == "1")
                        { 
                            cj = dt.Rows[i][grid2.Cell(j, 2).Tag.ToString()].ToString();
                            if (cj != "")
                            {
                                cjfk = true;
                                zf = zf + Convert.ToDouble(cj);
                            }
                        }                    
                    }

                    rw["id"] = dt.Rows[i]["id"];
                    // The check-box handlers keep at most one of these steps on. For 87.5, the
                    // first gives 87 and the second gives Floor(88.0) = 88.
                    if (checkBox8.Checked)
                    {
                        zf = Math.Floor(zf);
                    }
                    if (checkBox9.Checked)
                    {
                        zf = Math.Floor(zf + 0.5);
                    }
                    // Because checkBox2 and checkBox3 are opposite, turning checkBox2 off makes a
                    // row whose selected scores are all blank store "0".
                    if (checkBox2.Checked && !cjfk)
                    {
                        rw["总分"] = null;
                    }
                    else
                    {
                        rw["总分"] = zf.ToString();
                    }
                    dt1.Rows.Add(rw);
                }
                // Writes the totals by id before ranking starts.
                if (ByMajorQuestion)
                {
                    DbHelperSQL.UpdateZf(dt1, "tbcjdt");
                }
                else
                {
                    DbHelperSQL.UpdateZf(dt1, "tbcjxt");
                }
            }

            // Reloads the rows so the ranking sees the totals just written, or the stored totals
            // when only ranking.
            dt = getcj(lb);
            DataView dv = dt.DefaultView;
            DataTable dtbj = Getbj(lb);
            DataTable szf;
            string szd= "总分";
            progressBar1.Maximum = dtbj.Rows.Count;
            for (int i = 0; i < dtbj.Rows.Count; i++)
            {
                progressBar1.Value = i + 1;
                groupControl2.Text = "正在排" + dtbj.Rows[i]["班级名称"] + szd + "班名";
                Application.DoEvents();
                // Limits the view to one class and sorts by total, highest first. ToTable copies
                // the rows in that order, which pm relies on as rank order.
                dv.RowFilter = " 班级='" + SqlText(dtbj.Rows[i]["班级名称"].ToString()) + "'";
                dv.Sort = szd+" desc";
                szf = dv.ToTable();
                pm(szf, szd, "班名");
            }
            groupControl2.Text = "正在排" + szd + "校名";
            Application.DoEvents();
            // Clearing the filter ranks every row loaded for this category.
            dv.RowFilter = "";
            dv.Sort = szd+" desc";
            szf = dv.ToTable();
            pm(szf, szd, "校名");
            groupControl2.Text = "完成";
        }

        /// <summary>
        /// Assigns ranks to rows already sorted descending. For totals 95, 90, 90, 80, checkBox4
        /// gives 1, 2, 2, 4 because mc = i + 1, and checkBox5 gives 1, 2, 2, 3 because mc only
        /// increments.
        /// </summary>
        private void pm(DataTable dt, string km,string pmzd)
        {
            int mc = 0;
            string cj = "";
            Double x = 0;
            Double y = 0;
            bool szkb=false;
            if (checkBox4.Checked)
            {
                szkb = true;
            }
            DataColumn dc1 = new DataColumn("id");
            DataTable dt1 = new DataTable();
            dt1.Columns.Add(dc1);
            dc1 = new DataColumn(pmzd);
            dt1.Columns.Add(dc1);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cj = dt.Rows[i][km].ToString();
                // Blank totals skip the ranking step and get a row with a blank rank. If the
                // first row is blank, y stays 0 and no later positive score passes x < y.
                if (cj != "")
                {
                    x = Convert.ToDouble(cj);                    
                    if (i == 0)
                    {
                        // Makes y larger than x so the first row always passes x < y and gets rank
                        // 1.
                        y = x + 1;
                    }
                    if (x < y)
                    {
                        if (szkb)
                        {
                            mc = i + 1;
                        }
                        else
                        {
                            mc = mc + 1;
                        }
                    }
                    y = x;
                }
                DataRow rw = dt1.NewRow();
                rw[0] = dt.Rows[i]["id"];
                // A blank total gets a null rank instead of the rank of the previous row.
                rw[1] = cj == "" ? null : (object)mc;
                dt1.Rows.Add(rw);
            }
            // Writes the ranks to the column named by pmzd ("班名" or "校名"), matched by id.
            if (ByMajorQuestion)
            {
                DbHelperSQL.Updatepm(dt1, "tbcjdt", pmzd);
            }
            else
            {
                DbHelperSQL.Updatepm(dt1, "tbcjxt", pmzd);
            }
        }

        /// <summary>
        /// Selects classes of the open table's 届别 and 学期 that have no 组合班级 value, limited to one
        /// category unless lb is "全部".
        /// </summary>
        private DataTable Getbj(string lb)
        {
            Tbbj bj = new Tbbj();
            Tbjb jb = new Tbjb();
            string bjwhere = " 父id=" + jb.Getjbid(opencjb.届别) + " and 学期='" + opencjb.学期 + "'";
            bjwhere = bjwhere + " and (len(组合班级)=0 or 组合班级 is null)";
            if (lb != "全部")
            {
                bjwhere = bjwhere + " and 班级类别='" + SqlText(lb) + "'";
            }
            DataSet bjds = bj.GetList(bjwhere);
            DataTable dt = bjds.Tables[0];
            return dt;
        }

        /// <summary>
        /// Numbers the keys by row order, e.g. t1, t2; they must match the score table's column
        /// names.
        /// </summary>
        private List<string> getdxt()
        {
            List<string> lst = new List<string>();
            if (ByMajorQuestion)
            {
                LargeQuestionSettings dxt = new LargeQuestionSettings();
                DataSet dxtds = dxt.GetList(" 父id=" + opencjb.id + " and 科目='" + SqlText(SubjectName) + "'");
                DataTable dt = dxtds.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    lst.Add("t" + (i + 1).ToString() + "|" + dt.Rows[i]["大题名称"]);
                }                
            }
            else
            {
                Tbcjxtsz xxt = new Tbcjxtsz();
                DataSet dxtds = xxt.GetList(" 父id=" + opencjb.id + " and 科目='" + SqlText(SubjectName) + "'");
                DataTable dt = dxtds.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    lst.Add("T" + (i + 1).ToString() + "|" + dt.Rows[i]["小题名称"]);
                }   
            }
            return lst;
        }

        private string getjbid()
        {
            Tbjb jb = new Tbjb();
            return jb.Getjbid(opencjb.届别);
        }

        /// <summary>
        /// For a category, keeps score rows whose 班级 belongs to that category in the current 届别.
        /// </summary>
        private DataTable getcj(string lb)
        {
            string strSql = "";
            strSql = " 父id=" + opencjb.id + " and 科目='" + SqlText(SubjectName) + "'";
            if (lb != "全部")
            {
                strSql = strSql + " and 班级 in(select 班级名称 from tbbj where 班级类别='" + SqlText(lb) + "' and 父id=" + getjbid() + ")";
            }
            if (ByMajorQuestion)
            {
                LargeQuestionScoreTable dxt = new LargeQuestionScoreTable();
                DataSet dxtds = dxt.GetList(strSql);
                DataTable dtcj = dxtds.Tables[0];
                return dtcj;
            }
            else
            {
                Tbcjxt xtb = new Tbcjxt();
                DataSet xtds=xtb.GetList(strSql);
                DataTable dtcj = xtds.Tables[0];
                return dtcj;
            }
        }

        /// <summary>
        /// Closes the form without calculating.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
