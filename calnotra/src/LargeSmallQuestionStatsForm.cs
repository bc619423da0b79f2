/*
 * Builds a per-class statistics report for the large or small questions of one subject in a score
 * sheet, and shows it in a FlexCell grid on a ReportForm. On load, the form fills the class
 * categories, classes, student categories, subjects and option lists; choosing a subject refreshes
 * the question count in label2. The statistics button checks the selections and calls tj. tj
 * downloads the matching score rows once through getcj and builds a template row of markers from
 * getkm's question list. It then fills one row per getbj entry with the tj* helpers, which query
 * that in-memory DataTable, and can add rank columns through pm with sort1 or sort2.
 * CurrentScoreSheet and StatsByLargeQuestion are read by the load handler, the question queries
 * and the score download. Several methods rely on checkedListBox2 and the hidden listBox2 keeping
 * the same item order.
 */
using System;
using System.Data;
using System.Drawing;
using FlexCell;
using System.Data.SqlClient;
using System.Windows.Forms;
using Bririnor.BLL;
using System.Collections.Generic;
using System.Linq;

namespace calnotra
{
    /// <summary>
    /// A dialog form whose designer fields are named by control type and number. The logic tells
    /// them apart only by these names, so the designer captions in InitializeComponent show which
    /// control is which.
    /// </summary>
    public class LargeSmallQuestionStatsForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupControl1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupControl5;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.RadioButton radioButton18;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.GroupBox groupControl3;
        private System.Windows.Forms.Button simpleButton5;
        private System.Windows.Forms.Button simpleButton4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupControl2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.GroupBox groupControl4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.CheckedListBox checkedListBox3;

        /// <summary>
        /// Holds the sheet's id, name, comma-separated subjects and grade. The id is pasted
        /// unquoted into every sheet filter string (bddt, bdxt, getdtkm, getxtkm, getcj), and a
        /// null id makes bdbj skip loading classes.
        /// </summary>
        public calnotra.ScoreTables.ScoreTableInfo CurrentScoreSheet = new calnotra.ScoreTables.ScoreTableInfo();
        /// <summary>
        /// true selects the large-question tables (LargeQuestionSettings, LargeQuestionScoreTable,
        /// columns t1, t2...); false selects the small-question ones (Tbcjxtsz, Tbcjxt, columns T1,
        /// T2...). It is read at load for the title, on every subject change, in getkm and in
        /// getcj.
        /// </summary>
        public bool StatsByLargeQuestion = true;
        public LargeSmallQuestionStatsForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the student-category list used when radioButton5 is chosen. Each dictionary row
        /// returned for the given type and name adds its "字典" value as one item, and the list is
        /// cleared first, so a second call replaces the items rather than adding to them.
        /// </summary>
        private void bdxslb()
        {
            DictionaryTable te = new DictionaryTable();
            DataSet ds = te.GetList(" 类别='成绩' and 名称='学生类别'");
            DataTable dt = ds.Tables[0];
            checkedListBox3.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                checkedListBox3.Items.Add(dt.Rows[i]["字典"].ToString());
            }
        }

        /// <summary>
        /// Order matters: class lists must load before the subject list is filled. Setting
        /// comboBox2.SelectedIndex inside bdkm fires the question-count update.
        /// </summary>
        private void frmtjdxt_Load(object sender, EventArgs e)
        {
            bdbjlb();
            bdbj();

            bdxslb();
            // The window title names the sheet and says whether large or small questions are being
            // counted; the report title built in tj uses the sheet name the same way.
            if (StatsByLargeQuestion)
            {
                this.Text = "统计" + CurrentScoreSheet.成绩表名 + "大题情况";
            }
            else
            {
                this.Text = "统计" + CurrentScoreSheet.成绩表名 + "小题情况";
            }
            // Offers 1%..100% for the score-rate threshold; 80% is the default.
            for (int i = 1; i <= 100; i++)
            { 
                comboBox4.Items.Add(i.ToString()+"%");
            }
            // comboBox4 is a DropDownList, so assigning Text selects the matching item that the
            // loop above just added; the text is later parsed by tjdfl and shown in the report
            // title.
            comboBox4.Text = "80%";
            // Runs after the threshold list exists; if at least one entry was added, it selects
            // the first subject, which updates label2 through comboBox2_SelectedIndexChanged.
            bdkm();
            // Index 0 of comboBox3 is "平均分". Selecting it fires comboBox3_SelectedIndexChanged,
            // which hides the threshold box.
            comboBox3.SelectedIndex = 0;
            // Index 1 of comboBox1 is "1", so results default to one decimal place through gsh.
            comboBox1.SelectedIndex = 1;
    
        }
        /// <summary>
        /// Adds one item per class-category row, taking the "名称" field. It does not clear the list
        /// first, so items build up across calls. These names are matched by text against the
        /// hidden listBox2 entries and against the "X合计" labels built in getbj.
        /// </summary>
        private void bdbjlb()
        {
            CategoryBll tb = new CategoryBll();
            DataSet ds = tb.GetList(" 类别='班级类别'");
            DataTable dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                checkedListBox1.Items.Add(dt.Rows[i]["名称"].ToString());
            }

        }
        /// <summary>
        /// The classes and their categories belong to a saved sheet, so nothing can be loaded
        /// before the sheet has an id.
        /// </summary>
        private void bdbj()
        {
            // Without a saved sheet id there are no classes to list.
            if (CurrentScoreSheet.id == null)
            {
                return ;
            }

            // Both the visible class list and the hidden category list go to
            // ClassInfoService.addcjbbj. getbj, getzdlbbj, getzdlbbj2 and gettjbj then read item j
            // of listBox2 as the category of item j of checkedListBox2.
            ClassInfoService.addcjbbj(checkedListBox2, listBox2);

        }
        /// <summary>
        /// "总分" is left out because the total is always added as the last column by getkm.
        /// </summary>
        private void bdkm()
        {
                    // Example: 科目 "语文,数学,总分" gives two items, 语文 and 数学. An empty 科目 splits into
                    // one empty string, which is added as an empty item;
                    // comboBox2_SelectedIndexChanged then returns early on its empty text.
                    string[] kms = CurrentScoreSheet.科目.Split(',');
                    for (int i = 0; i < kms.Length; i++)
                    {
                        if (kms[i] != "总分")
                        {
                            comboBox2.Items.Add(kms[i]);
                        }
                    }
                    if (comboBox2.Items.Count > 0)
                    { 
                        // Selecting the first subject raises comboBox2_SelectedIndexChanged, which
                        // writes the question count into label2 through bddt or bdxt.
                        comboBox2.SelectedIndex = 0;
                    }

        }

        /// <summary>
        /// Closes the form without building a report.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Every tj* helper takes bj as either "" (all rows, filter "true") or a comma-separated
        /// list of quoted class names for a DataTable "in(...)" filter. Compute returns DBNull for
        /// an empty set, which ToString turns into "".
        /// </summary>
        private string tjbzc(DataTable dt, string bj, string km, int tjxsws)
        {
            string strwhere;
            if (bj == "")
            {
                 strwhere = "true";
            }
            else
            {
                strwhere="班级 in(" + bj + ")";
            }
            // bj and km go into the aggregate and filter expressions unchanged, so km must be a
            // column name of the downloaded table, such as t1 or T1, as produced by getkm.
            string tjkk = dt.Compute("stdev(" + km + ")", strwhere).ToString();
            // An empty result becomes "0" here, while the avg path of tjpjf returns "" for the
            // same case.
            if (tjkk == "")
            {
                return "0";
            }
            return gsh(Convert.ToDouble(tjkk), tjxsws).ToString();
        }
        /// <summary>
        /// tjfw == 1 uses DataTable avg, which skips empty scores. Otherwise every matching row
        /// counts toward the divisor and an empty score adds 0. Example: scores 8, 6 and empty
        /// -&gt; 4.67 rather than 7. With no matching rows the result is "0".
        /// </summary>
        private string tjpjf(DataTable dt, string bj, string km, int tjfw, int tjxsws)
        {
            string strwhere;
            if (bj == "")
            {
                strwhere = "true";
            }
            else
            {
                strwhere = "班级 in(" + bj + ")";
            }
            string tjkk;
            int ks;
            double zf;
            string dtzf;
            string strbj;
            // tjfw is 1 when checkBox1 is ticked; tj builds it once and passes it through
            // unchanged.
            if (tjfw == 1)
            {
                // DataTable avg divides by the number of non-null values in the filtered rows, and
                // returns DBNull when there are none.
                tjkk = dt.Compute("avg(" + km + ")", strwhere).ToString();
                if (tjkk != "")
                {
                    double i = gsh(Convert.ToDouble(tjkk), tjxsws);
                    return i.ToString();
                }
                return "";
            }
            else
            {
                ks = 0;
                zf = 0;
                dtzf = "";
                // The manual path counts every row in the class set as a student, including rows
                // with an empty score; that is what makes the divisor larger than avg's.
                if (bj == "")
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ks++;
                        dtzf = dt.Rows[i][km].ToString();
                        if (dtzf != "")
                        {
                            zf = zf + Convert.ToDouble(dtzf);
                        }
                    }
                }
                else
                {
                    strbj = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Class membership is tested by finding "'name'" inside the quoted list
                        // bj. The quotes keep one class name from matching as part of another.
                        strbj = "'" + dt.Rows[i]["班级"].ToString() + "'";
                        if (bj.IndexOf(strbj) >= 0)
                        {
                            ks++;
                            dtzf = dt.Rows[i][km].ToString();
                            if (dtzf != "")
                            {
                                zf = zf + Convert.ToDouble(dtzf);
                            }
                        }
                    }
                }
                // ks is 0 only when the filter matched no rows; that case gives "0" instead of a
                // division by zero.
                if (ks > 0)
                {
                    return gsh(zf / ks, tjxsws).ToString();
                }
                else
                {
                    return "0";
                }
            } 

        }
        /// <summary>
        /// Counts scores at or above a percentage of the full mark, taken from comboBox4 (for
        /// example "80%"). The threshold is floored: 80% of 15 = 12, 80% of 14 = 11.2 -&gt; 11, so
        /// a score of 11 counts.
        /// </summary>
        private string tjdfl(DataTable dt, string bj, string km, double mf)
        {
            string tj;
            string strwhere;

            // The threshold text always ends in "%" because the only items are "1%".."100%", so
            // stripping "%" leaves a whole number from 1 to 100.
            int bfb = Convert.ToInt32(comboBox4.Text.Replace("%", ""));
            double d=Math.Floor(bfb*mf/100);

            if (bj == "")
            {
                // A null score fails the ">=" comparison, so empty scores are never counted as
                // reaching the threshold.
                strwhere = km + ">=" + d.ToString();
            }
            else
            {

                strwhere = "班级 in(" + bj + ") and " + km + ">=" + d.ToString();

            }
            // The result is a plain count, not a ratio, so tjxsws is not needed here.
            tj = dt.Compute("count(" + km + ")", strwhere).ToString();
            return tj;
        }
        /// <summary>
        /// Counts scores equal to the full mark. A full mark of 0 gives the same count as a zero
        /// count.
        /// </summary>
        private string tjmf(DataTable dt, string bj, string km, double mf)
        {
            string tj;
            string strwhere;
            if (bj == "")
            {
                // Example: full mark 10 builds the filter "t1=10", so only exact full marks count;
                // a 9.5 out of 10 does not.
                strwhere = km + "=" + mf.ToString();
            }
            else
            {

                strwhere = "班级 in(" + bj + ") and " + km + "=" + mf.ToString();

            }
            tj = dt.Compute("count(" + km + ")", strwhere).ToString();
            return tj;
        }
        /// <summary>
        /// The expected headcount counts 姓名 over the rows in the class set, whether or not those
        /// rows have a score, which is why it can be larger than tjskrs.
        /// </summary>
        private string tjykrs(DataTable dt, string bj)
        {
            string tj;
            string strwhere;
            if (bj == "")
            {
                strwhere = "true";
            }
            else
            {
                strwhere = "班级 in(" + bj + ")";
            }
            // The rows already carry only the chosen classes and student categories from getcj, so
            // "true" here means all downloaded rows, not the whole school.
            tj = dt.Compute("count(姓名)", strwhere).ToString();
            return tj;
        }
        /// <summary>
        /// Returns the highest value of km in the class set; with no values, DBNull turns into "".
        /// </summary>
        private string tjzgf(DataTable dt, string bj, string km)
        {
            string tj;
            string strwhere;
            if (bj == "")
            {
                strwhere = "true";
            }
            else
            {
                strwhere = "班级 in(" + bj + ")";
            }
            // With ranking on, pm ranks this result with higher values first, because getpmfs
            // returns 0 for "最高分".
            tj = dt.Compute("max(" + km + ")", strwhere).ToString();
            return tj;
        }
        /// <summary>
        /// Returns the lowest value of km in the class set; with no values, DBNull turns into "".
        /// </summary>
        private string tjzdf(DataTable dt, string bj, string km)
        {
            string tj;
            string strwhere;
            if (bj == "")
            {
                strwhere = "true";
            }
            else
            {
                strwhere = "班级 in(" + bj + ")";
            }
            // With ranking on, pm ranks this result with lower values first, because getpmfs
            // returns 1 for "最低分".
            tj = dt.Compute("min(" + km + ")", strwhere).ToString();
            return tj;
        }
        /// <summary>
        /// Counts scores exactly equal to 0. Empty scores are not counted.
        /// </summary>
        private string tjlf(DataTable dt, string bj, string km, double mf)
        {
            string tj;
            string strwhere;

            if (bj == "")
            {
                // mf is not used; the filter always compares with 0.
                strwhere = km + "=0";
            }
            else
            {

                strwhere = "班级 in(" + bj + ") and " + km + "=0" ;

            }
            tj = dt.Compute("count(" + km + ")", strwhere).ToString();
            return tj;
        }
        private string tjqk(DataTable dt, string bj, string km)
        {
            string tj;
            string strwhere;

            if (bj == "")
            {
                strwhere = km + " is null";
            }
            else
            {

                strwhere = "班级 in(" + bj + ") and " + km + " is null";

            }
            tj = dt.Compute("count(" + km + ")", strwhere).ToString();
            return tj;
        }
        /// <summary>
        /// Difficulty coefficient = average / full mark. The average is taken to 3 decimals first
        /// and rounded again to tjxsws. Example: average 7.5, full mark 10 -&gt; 0.75. A full mark
        /// of 0 returns "0", an empty average "" as 平均分 shows it.
        /// </summary>
        private string tjldxs(DataTable dt, string bj, string km, double mf, int tjfw, int tjxsws)
        {
            // Taking the average to 3 places first keeps the ratio from being rounded twice at a
            // coarse setting. Example: average 7.456 at tjxsws 1 would be 7.5 → 0.75 of 10, but
            // 7.456 → 0.7456 → 0.7.
            string pjf = tjpjf(dt, bj, km, tjfw, 3);
            if (pjf == "")
            {
                return "";
            }

            // pjf is either a formatted number or "0" here, so the conversion succeeds for any
            // score data the helpers accept.
            double pjfd = Convert.ToDouble(pjf);

            // The zero check comes after the average, so a full mark of 0 still returns "" when
            // there is no average.
            if (mf == 0)
            {
                return "0";
            }
            return gsh(pjfd / mf, tjxsws).ToString();
        }
        /// <summary>
        /// Discrimination: mean of the top qfdxs1 percent minus mean of the bottom qfdxs2 percent,
        /// divided by the full mark. A 0 for either percentage is replaced by 27. Example: 40
        /// scored students, 27 -&gt; 10 per group; top mean 9, bottom mean 4, full mark 10 -&gt;
        /// 0.5.
        /// </summary>
        private string tjqfd(DataTable dt, string bj, string km, double mf, int tjfw, int tjxsws,int qfdxs1,int qfdxs2)
        {
            int zrs = 0;
            double zf1=0,zf2=0;
            int qfdrs;
            string text;
            // tj always passes 27 and 27, so the fallback only matters for other callers.
            if (qfdxs1 == 0)
            {
                qfdxs1 = 27;
            }
            if (qfdxs2 == 0)
            {
                qfdxs2 = 27;
            }
            // zrs is the number of non-null scores in the class set, which sets the group sizes.
            // With tjfw == 1 the ">=0" filter drops empty scores in the same way.
            if (bj == "")
            {
                if (tjfw == 0)
                {
                    zrs = Convert.ToInt32(dt.Compute("count(" + km + ")", "true").ToString());
                }
                else
                {
                    zrs = Convert.ToInt32(dt.Compute("count(" + km + ")", km + ">=0").ToString());
                }
            }
            else
            {
                if (tjfw == 0)
                {
                    zrs = Convert.ToInt32(dt.Compute("count(" + km + ")", "班级 in(" + bj + ")").ToString());
                }
                else
                {
                    zrs = Convert.ToInt32(dt.Compute("count(" + km + ")", km + ">=0 and 班级 in(" + bj + ")").ToString());
                }
            }
            qfdrs = Convert.ToInt32(Math.Floor(Convert.ToDouble(zrs * qfdxs1 / 100)));
            if (qfdrs == 0)
            {
                return "";
            }
            // DefaultView is shared with dtcj, so the RowFilter and Sort set here stay on the
            // downloaded table after this call returns.
            DataView dv = dt.DefaultView;
            // 总计 (bj "") takes every row, so a filter left by a class row is cleared.
            dv.RowFilter = bj == "" ? "" : " 班级 in(" + bj + ")";
            dv.Sort = km + " desc";
            // ToTable copies only the filtered rows in sort order, so Rows[0] of the copy is the
            // highest score in the class set.
            dt = dv.ToTable();
            zf1 = 0;
            text = "";
            // Sums only the first qfdrs rows of the descending sort. The break stops early if the
            // table has fewer rows, but the sum is still divided by qfdrs.
            for (int i = 0; i < qfdrs; i++)
            {
                text = dt.Rows[i][km].ToString();
                if (text != "")
                {
                    zf1 = zf1 + Convert.ToDouble(text);
                }
                if (i + 1 == dt.Rows.Count)
                {
                    break;
                }
            }
            if (qfdrs > 0)
            {
                zf1 = zf1 / qfdrs;
            }
            // The bottom group uses its own percentage. Example: 40 students and 27 again give 10
            // rows from the low end.
            qfdrs = Convert.ToInt32(Math.Floor(Convert.ToDouble(zrs * qfdxs2 / 100)));
            if (qfdrs == 0)
            {
                return "";
            }
            // dt is now the filtered, descending copy made above, so the class filter is already
            // applied. The bottom group sorts that copy ascending. With tjfw == 1, rows with no
            // score are dropped so they cannot fill the bottom group.
            dv = dt.DefaultView;
            string bjh = "";
            if (bj != "")
            {
                bjh = " 班级 in(" + bj + ")";
            }
            if (tjfw == 1)
            {

                if (bjh == "")
                {
                    bjh = km + ">=0";
                }
                else
                {
                    bjh = bjh + " and " + km + ">=0";
                }
            }
            if (bjh != "")
            {
                dv.RowFilter = bjh;
            }
            dv.Sort = km + " asc";
            // The ascending copy puts the lowest scores first, so the loop below sums the bottom
            // qfdrs values.
            dt = dv.ToTable();
            zf2 = 0;
            for (int i = 0; i < qfdrs; i++)
            {
                text = dt.Rows[i][km].ToString();
                if (text != "")
                {
                    zf2 = zf2 + Convert.ToDouble(text);
                }
                if (i + 1 == dt.Rows.Count)
                {
                    break;
                }
            }
            if (qfdrs > 0)
            {
                zf2 = zf2 / qfdrs;
            }
            // A full mark of 0 returns "0" instead of dividing by zero.
            if (mf == 0)
            {
                return "0";
            }
            // Example from two groups of 10: top sum 90 → 9, bottom sum 40 → 4, full mark 10 → (9
            // - 4) / 10 = 0.5, then rounded to tjxsws.
            return gsh((zf1 - zf2) / mf, tjxsws).ToString();

        }
        /// <summary>
        /// Counts students who actually sat the exam, meaning a score &gt;= 0 in the first
        /// statistic column. A null score fails the comparison, so absent students are excluded.
        /// Only the part of tjkm before '|' is the column name.
        /// </summary>
        private string tjskrs(DataTable dt, string bj, string tjkm)
        {
            string tj;
            string strwhere;
            // tj passes the tag "column|full mark", or "总分|0", so tjkm1[0] is always a column name
            // of the score table.
            string[] tjkm1 = tjkm.Split('|');
            tjkm = tjkm1[0];
            strwhere = tjkm + ">=0";
            if (bj != "")
            {
                strwhere = strwhere + " and 班级 in(" + bj + ")";
            }
            // Counting 姓名 gives the number of rows that pass the filter, so one student row counts
            // once, whatever the score.
            tj = dt.Compute("count(姓名)", strwhere).ToString();
            return tj;

        }

        /// <summary>
        /// Math.Round uses banker's rounding by default: 2.5 -&gt; 2 at 0 places.
        /// </summary>
        private double gsh(double i, int tjxsws)
        {

            return System.Math.Round(i, tjxsws);
        }

        /// <summary>
        /// Doubles every single quote so that a value can sit inside a quoted SQL literal: a'b
        /// becomes a''b. Every value quoted into a query by the form's SQL-building methods passes
        /// through it first.
        /// </summary>
        private string sqlstr(string s)
        {
            return s.Replace("'", "''");
        }

        /// <summary>
        /// The threshold box matters only for score rate.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox3.Text == "得分率")
            {
                comboBox4.Visible = true;
            }
            else
            {
                comboBox4.Visible = false ;
            }
        }

        /// <summary>
        /// Any change of subject refreshes label2, so the count shown always belongs to the subject
        /// in comboBox2.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty text comes from the empty item that bdkm adds when 科目 is empty; no query is
            // made for it.
            if (comboBox2.Text == "")
            {
                return;
            }
            if (StatsByLargeQuestion)
            {
                bddt();
            }
            else
            {
                bdxt();
            }            
        }
        /// <summary>
        /// Counts the large-question settings rows for this sheet and subject. The same filter in
        /// getdtkm lists those rows, so the label matches the number of question columns in the
        /// report.
        /// </summary>
        private void bddt()
        {
            Bririnor.BLL.LargeQuestionSettings tb = new Bririnor.BLL.LargeQuestionSettings();
            int rs=tb.GetListCount(" 父id=" + CurrentScoreSheet.id + " and 科目='" + sqlstr(comboBox2.Text) + "'");
            // tj strips "共计" and "大题" from this text and expects a whole number to remain.
            label2.Text = "共计" + rs.ToString() + "大题";

        }
        /// <summary>
        /// Small-question counterpart of bddt, using the Tbcjxtsz settings and the "小题" suffix that
        /// tj strips again.
        /// </summary>
        private void bdxt()
        {
            Bririnor.BLL.Tbcjxtsz tb = new Bririnor.BLL.Tbcjxtsz();
            int rs = tb.GetListCount(" 父id=" + CurrentScoreSheet.id + " and 科目='" + sqlstr(comboBox2.Text) + "'");
            label2.Text = "共计" + rs.ToString() + "小题";

        }


        /// <summary>
        /// Checks the selections before any query runs. Each failed check shows a message and
        /// returns before tj. "所有班级" and "全部类别学生" need no check because they select nothing
        /// explicitly.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (radioButton2.Checked && checkedListBox1.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("请选择需要统计的班级类别！");
                return;
            }
            if (radioButton3.Checked && checkedListBox2.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("请选择需要自定义统计的班级！");
                return;
            }
            if (radioButton5.Checked && checkedListBox3.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("请选择需要统计的学生类别！");
                return;
            }
            // comboBox1 is a DropDownList, so its text is empty only when no item is selected, and
            // otherwise parses as 0 to 3 in tj.
            if (comboBox1.Text == "")
            {
                CommonUtil.msginfo("请选择统计数据的小数位数！");
                return;
            }
            tj();

        }
        /// <summary>
        /// Builds the report in three passes: a grid whose row n1 is a template row of "#...#"
        /// markers, one row per entry from getbj filled with figures, then rank columns filled from
        /// the finished figures. The template row is removed just before the dialog opens, so every
        /// lookup of markers or tags must happen before RemoveItem.
        /// </summary>
        private void tj()
        {
            // Columns 1 to 3 hold the class label, the expected count and the sat count; question
            // columns begin at grid index 4. Rows 1 and 2 are for the title, which is merged and
            // styled at the end.
            ReportForm frmbbtj = new ReportForm();
            FlexCell.Grid gd1 = frmbbtj.grid1;
            gd1.Rows = 4;
            gd1.Cols = 4;
            // label2 holds "共计N大题" or "共计N小题", or the designer's "共计0题" when no subject is
            // listed.
            Convert.ToInt32(label2.Text.Replace("共计", "").Replace("大题", "").Replace("小题", "").Replace("题", ""));
            // Each entry is "column|display name|full mark", with "总分" last, so the report always
            // ends with a total column.
            List<string> kms = getkm();
            // Ranking mode needs two header rows (question name over figure and "名次"), so the
            // fixed headers are merged over rows 3–4 and the template row moves down to row 5.
            if (checkBox3.Checked)
            {
                gd1.Rows = 6;
                gd1.Cell(3, 1).Text = "班级";
                gd1.Range(3, 1, 4, 1).Merge();
                gd1.Cell(3, 2).Text = "应考人数";
                gd1.Range(3, 2, 4, 2).Merge();
                gd1.Cell(3, 3).Text = "实考人数";
                gd1.Range(3, 3, 4, 3).Merge();
                gd1.Cell(5, 1).Text = "#班级#";
                gd1.Cell(5, 2).Text = "#应考人数#";
                gd1.Cell(5, 3).Text = "#实考人数#";

                // Ranking mode adds two columns per question: the figure, then a "名次" column whose
                // marker "#排名(k)#" holds the grid index k of the figure column it ranks.
                for (int i = 0; i < kms.Count(); i++)
                {
                    string[] tjxm = kms[i].Split('|');
                    // Example: for the first question Cols goes from 4 to 6, the figure goes in
                    // column 4 and its rank in column 5, and the marker reads "#排名(4)#".
                    gd1.Cols = gd1.Cols + 2;
                    gd1.Column(gd1.Cols - 1).Width = 35;
                    gd1.Column(gd1.Cols - 2).Width = 55;
                    gd1.Cell(3, gd1.Cols - 2).Text = tjxm[1];
                    // The second header row shows the subject name over every figure column.
                    gd1.Cell(4, gd1.Cols - 2).Text = comboBox2.Text;
                    gd1.Cell(5, gd1.Cols - 2).Text = "#统计#";
                    // The tag keeps the column name and full mark, dropping the display name. Pass
                    // 2 reads it back by splitting on '|'.
                    gd1.Cell(5, gd1.Cols - 2).Tag = tjxm[0] + "|" + tjxm[2];
                    gd1.Cell(4, gd1.Cols - 1).Text = "名次";
                    gd1.Cell(5, gd1.Cols - 1).Text = "#排名(" + (gd1.Cols - 2).ToString() + ")#";
                    // The question name in row 3 spans both of its columns.
                    gd1.Range(3, gd1.Cols - 2, 3, gd1.Cols - 1).Merge();
           
                   
                
                }
            }
            else
            {
                // One header row, so the template row is row 4.
                gd1.Rows = 5;
                gd1.Cell(3, 1).Text = "班级";

                gd1.Cell(3, 2).Text = "应考人数";

                gd1.Cell(3, 3).Text = "实考人数";
                gd1.Cell(4, 1).Text = "#班级#";

                gd1.Cell(4, 2).Text = "#应考人数#";

                gd1.Cell(4, 3).Text = "#实考人数#";

                for (int i = 0; i < kms.Count(); i++)
                {
                    string[] tjxm = kms[i].Split('|');
                    // Example: the first question is added as column 4 and Cols becomes 5; each
                    // later question takes the next index.
                    gd1.Cols = gd1.Cols + 1;
                    gd1.Column(gd1.Cols - 1).Width = 55;
                    gd1.Cell(3, gd1.Cols - 1).Text = tjxm[1];
                    gd1.Cell(4, gd1.Cols - 1).Text = "#统计#";
                    gd1.Cell(4, gd1.Cols - 1).Tag = tjxm[0]+"|"+tjxm[2];

                }
            }
            // tjfw is passed to tjpjf, tjldxs and tjqfd; the other statistics do not use it.
            int tjfw = 0;
            if (checkBox1.Checked)
            {
                tjfw = 1;
            }
            // tjbj runs parallel to bjs. "总计" maps to "" so it covers all downloaded rows. "X合计"
            // maps to the quoted list of classes in category X. Any other entry is a single quoted
            // class name.
            List<string> bjs = getbj();
            string[] tjbj = new string[bjs.Count];
            for (int i = 0; i < bjs.Count; i++)
            {
                // A single class becomes "'name'", which makes a valid one-item "in(...)" list and
                // matches the quoted test in tjpjf.
                tjbj[i] = "'" + bjs[i] + "'";
                if (bjs[i] == "总计")
                {
                    tjbj[i] = "";
                }
                // Category totals are recognised by the label text "X合计" that getbj builds, so a
                // category name must match its checked-list text exactly.
                for (int j = 0; j < checkedListBox1.Items.Count; j++)
                {
                    if (bjs[i] == checkedListBox1.Items[j].ToString() + "合计")
                    {
                        tjbj[i] = getzdlbbj2(checkedListBox1.Items[j].ToString());
                    }
                
                }
            }
            groupControl3.Text = "步骤1：正在下载成绩信息";
            // getcj already limits rows to the chosen classes and student categories, so "总计"
            // means the total over that selection, not over the whole sheet.
            DataTable dtcj = getcj();
            double fz = 0;
            // A precision of 0 to 3 places, which is valid input for Math.Round in gsh.
            int tjxsws = Convert.ToInt32(comboBox1.Text);
            // n1 is the template row: row 5 with rankings, row 4 without. Data rows start at n1 +
            // 1.
            int n1 = gd1.Rows - 1;
            // Example: ranking mode with three entries: n1 = 5, Rows goes from 6 to 9, and the
            // data rows are 6, 7 and 8.
            gd1.Rows = gd1.Rows + bjs.Count;
            string tjkmi="";
            // One progress step per report row.
            progressBar1.Maximum = bjs.Count;
            for (int i = 0; i < bjs.Count; i++)
            {

                groupControl3.Text = "步骤2：正在统计" + comboBox2.Text + comboBox3.Text;
                progressBar1.Value = i + 1;
                // Lets the status text and progress bar repaint during the loop. It also processes
                // other pending window messages while the loop runs.
                Application.DoEvents();
                // Column 1 shows the getbj label, and pm later reads that label to decide which
                // rows take part in ranking.
                gd1.Cell(i + n1 + 1, 1).Text = bjs[i];
                gd1.Cell(i + n1 + 1, 2).Text = tjykrs(dtcj, tjbj[i]);
                tjkmi = "总分|0";
                // Sat-count uses the tag of column 4, the first question column. "总分|0" is used
                // only when no question column exists.
                if (gd1.Cols > 4)
                {
                    tjkmi = gd1.Cell(n1, 4).Tag.ToString();
                }
                gd1.Cell(i + n1 + 1, 3).Text = tjskrs(dtcj, tjbj[i], tjkmi);

                // Only columns marked "#统计#" are computed; rank columns are skipped here and
                // filled in pass 3 from these results.
                for (int j = 4; j <= gd1.Cols - 1; j++)
                {
                    if (gd1.Cell(n1, j).Text == "#统计#")
                    {
                        tjkmi = gd1.Cell(n1, j).Tag.ToString();
                        string[] tjxm = tjkmi.Split('|');
                        tjkmi = tjxm[0];
                        // Tag format is "column|full mark". An empty full mark becomes 0, which
                        // makes the ratio statistics return "0".
                        if (tjxm[1] != "")
                        {
                            fz = Convert.ToDouble(tjxm[1]);
                        }
                        else
                        {
                            fz = 0;
                        }
                        // Each of the nine items in comboBox3 has a case, so every figure column
                        // gets a value.
                        switch (comboBox3.Text)
                        {
                            case "平均分":
                                gd1.Cell(i + n1 + 1, j).Text = tjpjf(dtcj, tjbj[i], tjkmi, tjfw, tjxsws);
                                break;
                            case "满分":
                                gd1.Cell(i + n1 + 1, j).Text = tjmf(dtcj, tjbj[i], tjkmi, fz);
                                break;
                            case "标准差":
                                gd1.Cell(i + n1 + 1, j).Text = tjbzc(dtcj, tjbj[i], tjkmi, tjxsws);
                                break;
                            case "最高分":
                                gd1.Cell(i + n1 + 1, j).Text = tjzgf(dtcj, tjbj[i], tjkmi);
                                break;
                            case "最低分":
                                gd1.Cell(i + n1 + 1, j).Text = tjzdf(dtcj, tjbj[i], tjkmi);
                                break;
                            case "0分":
                                gd1.Cell(i + n1 + 1, j).Text = tjlf(dtcj, tjbj[i], tjkmi, fz);
                                break;
                            case "难度系数":
                                gd1.Cell(i + n1 + 1, j).Text = tjldxs(dtcj, tjbj[i], tjkmi, fz, tjfw, tjxsws);
                                break;
                            case "区分度":
                                // 27 percent for both the top and the bottom group.
                                gd1.Cell(i + n1 + 1, j).Text = tjqfd(dtcj, tjbj[i], tjkmi, fz, tjfw, tjxsws,27,27);
                                break;
                            case "得分率":
                                gd1.Cell(i + n1 + 1, j).Text = tjdfl(dtcj, tjbj[i], tjkmi, fz);
                                break; 
                            default :
                                break;
                        }


                    }
                }
            }
            groupControl3.Text = "步骤3：正在对排名列进行更新";
            // The bar steps once per grid column in pass 3.
            progressBar1.Maximum = gd1.Cols - 1;
            // Pass 3 finds each "#排名(k)#" marker in the template row and ranks column k into this
            // column over all data rows. Any exception while ranking one column is swallowed, so
            // that rank column is left blank.
            for (int i = 3; i < gd1.Cols; i++)
            {
                progressBar1.Value = i;
                Application.DoEvents();
                int pmj = 0, pmyj = 0;
                // Every template cell from column 3 on is checked. The fixed and "#统计#" cells fail
                // the comparison and are skipped; only rank markers go on.
                if (gd1.Cell(n1, i).Text.Substring(0, 3) == "#排名")
                {
                    string pmyjl = gd1.Cell(n1, i).Text;
                    pmyjl = pmyjl.Replace("#排名(", "").Replace(")#", "");
                    // The text left between the marker's brackets is the grid index of the figure
                    // column that this column ranks.
                    if (CommonUtil.IsNumber(pmyjl))
                    {
                        pmyj = Convert.ToInt32(pmyjl);
                        try
                        {
                            pmj = i;
                            // Column 1 holds the labels, and ranking covers only the data rows n1
                            // + 1 .. Rows - 1. getpmfs sets the direction from the chosen
                            // statistic.
                            pm(1, pmj, pmyj, gd1, n1 + 1, gd1.Rows - 1, getpmfs(comboBox3.Text));
                        }
                        catch
                        { 
                        
                        }
                    }
                }
            }

            // For score rate, the threshold goes into the title, for example "...得分率(80%)分析".
            string Title = CurrentScoreSheet.成绩表名 + comboBox2.Text;
            if (comboBox3.Text == "得分率")
            {
                Title = Title + comboBox3.Text + "(" + comboBox4.Text + ")" + "分析";
            }
            else
            {
                Title = Title + comboBox3.Text + "分析";
            }
            // The title row spans all columns. The body styling begins at row 3 and so includes
            // the template row, which is removed afterwards.
            gd1.Range(1, 1, 1, gd1.Cols - 1).MergeCells = true;
            gd1.Range(1, 1, 1, 1).SelectCells();
            gd1.Cell(1, 1).Text = Title;
            gd1.Selection.FontName = "黑体";
            gd1.Selection.FontSize = (float)14;
            gd1.Selection.Alignment = AlignmentEnum.CenterCenter;
            gd1.Range(3, 1, gd1.Rows - 1, gd1.Cols - 1).SelectCells();
            gd1.Selection.FontSize = (float)10;
            gd1.Selection.Alignment = AlignmentEnum.CenterCenter;
            gd1.Selection.set_Borders(EdgeEnum.Outside | EdgeEnum.Inside, LineStyleEnum.Thin);
            gd1.Selection.WrapText = true;

            // After the template row is removed, every data row moves up one index; nothing below
            // reads rows by index again.
            gd1.RemoveItem(n1);
            this.Focus();
            // Shown modally with this form as owner, so the statistics form waits until the report
            // closes.
            frmbbtj.ShowDialog(this);


        }
        /// <summary>
        /// Ranks column pmyjl into column pml for rows row1..row2, using column bjl as the row
        /// label. pmfs == 1 ranks lower values first. The label rows "总计" and "...合计" get -1000,
        /// which marks them as never ranked.
        /// </summary>
        private void pm(int bjl, int pml, int pmyjl, Grid grid, int row1, int row2, int pmfs)
        {
            // The three arrays are parallel, with one slot per data row; index j stands for grid
            // row row1 + j.
            double[] cjs = new double[row2 - row1 + 1];
            string[] bjs1 = new string[row2 - row1 + 1];
            int[] pms = new int[row2 - row1 + 1];
            int j = 0; 
            bool by;
            for (int i = 0; i < cjs.Length; i++)
            {
                bjs1[i] = "";
            }
            for (int i = row1; i <= row2; i++)
            {
                by = false;
                // Labels go to sort1 and sort2 for the category match, while -1000 in cjs marks
                // rows that no one may rank against.
                bjs1[j] = grid.Cell(i, bjl).Text;
                cjs[j] = -1000;
                // Rows labelled "总计", empty, or containing "合计" keep -1000, so totals never take
                // or change a rank.
                if (grid.Cell(i, bjl).Text != "总计" && grid.Cell(i, bjl).Text != "")
                {
                    if (checkBox2.Checked)
                    {
                        if (grid.Cell(i, bjl).Text.IndexOf("合计") < 0)
                        {
                            by = true;
                        }
                    }
                    else
                    {
                        if (grid.Cell(i, bjl).Text.IndexOf("合计") < 0)
                        {
                            by = true;
                        }
                    }
                }
                if (by == true)
                {
                    // Text that CommonUtil.IsNumber rejects is ranked as 0.
                    if (CommonUtil.IsNumber(grid.Cell(i, pmyjl).Text))
                    {
                        // Example: figures 8.5, 7 and "" give 8.5, 7 and 0, so an empty figure
                        // ranks as the lowest value in descending order.
                        cjs[j] = Convert.ToDouble(grid.Cell(i, pmyjl).Text);
                    }
                    else
                    {
                        cjs[j] = 0;
                    }
                }
                // j runs in step with the grid row, so pms[j] later writes back to the same row it
                // came from.
                j++;
            }
            // Per-category ranking ranks each checked category separately. A cell is written only
            // while empty, so a class in two categories keeps the rank from the first category
            // processed.
            if (checkBox2.Checked)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                { 
                    if (checkedListBox1.GetItemChecked(i))
                    {
                        if (pmfs == 1)
                        {
                            // Each sort call starts by resetting every slot of pms to -1000, so
                            // only classes of the current category carry ranks after it.
                            pms = sort2(bjs1, cjs, pms, checkedListBox1.Items[i].ToString());  
                        }
                        else
                        {
                            pms = sort1(bjs1, cjs, pms, checkedListBox1.Items[i].ToString());
                        }
                        j = 0;
                        for (int k = row1; k <= row2; k++)
                        { 
                            if (pms[j] != -1000 && grid.Cell(k, pml).Text == "")
                            {
                                grid.Cell(k, pml).Text = pms[j].ToString();
                            }
                            j++;
                        }
                    }
                }
                // In per-category mode no overall ranking is made, so classes outside every
                // checked category stay without a rank.
                return;
            }
            // bjlb "" ranks all non-total rows together.
            if (pmfs == 1)
            {
                pms = sort2(bjs1, cjs, pms, "");
            }
            else
            {
                pms = sort1(bjs1, cjs, pms, "");
            }
            j = 0;
            for (int i = row1; i <= row2; i++)
            {
                // The empty-cell check means a rank column filled once is never overwritten.
                if (pms[j] != -1000 && grid.Cell(i, pml).Text == "")
                {
                    grid.Cell(i, pml).Text = pms[j].ToString();
                }
                j++;
            }

        }
        /// <summary>
        /// Order of rows in the report: classes (all, checked, or grouped by checked category, each
        /// group followed by "X合计"), then always "总计" last.
        /// </summary>
        private List<string> getbj()
        {
            List<string> bjs = new List<string>();
            // radioButton1, 2 and 3 share groupControl1, so only one of them is checked and only
            // one of these branches adds classes.
            if (radioButton1.Checked)
            {
                for (int i = 0; i < checkedListBox2.Items.Count; i++)
                { 
                    // "所有班级" lists every class in checkedListBox2, whether it is checked or not.
                    bjs.Add(checkedListBox2.Items[i].ToString());
                }
            }
            if (radioButton3.Checked)
            {

                for (int i = 0; i < checkedListBox2.Items.Count; i++)
                {
                     if (checkedListBox2.GetItemChecked(i))
                    {
                        bjs.Add(checkedListBox2.Items[i].ToString());
                    } 
                }
            }
            if (radioButton2.Checked)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (checkedListBox1.GetItemChecked(i))
                    {
                        // listBox2 is a hidden list parallel to checkedListBox2: item j holds the
                        // category of class j. Any code that changes one list must keep the
                        // indexes aligned.
                        for (int j = 0; j < listBox2.Items.Count; j++)
                        {
                            if (listBox2.Items[j].ToString() == checkedListBox1.Items[i].ToString())
                            {
                               // Classes follow the order of the hidden list, so each category's
                               // classes are grouped together before its total row.
                               bjs.Add(checkedListBox2.Items[j].ToString());
                            }
                        }
                        // The total row label is the category name plus "合计", which tj and pm
                        // recognise later.
                        bjs.Add(checkedListBox1.Items[i].ToString() + "合计");
                    }
                }
            }
            // "总计" is added in every mode and becomes the last row; tj maps it to "" so it covers
            // all downloaded rows.
            bjs.Add("总计");
            return bjs;
        
        }
        /// <summary>
        /// Returns the quoted class list for a category. A category with no classes yields "''" so
        /// the filter matches no row. An empty string here would be read as "all rows" by the tj*
        /// helpers.
        /// </summary>
        private string getzdlbbj2(string bjlb)
        {
            string bj = "";
            // An empty category name returns "", which the tj* helpers read as all rows.
            if (bjlb == "")
            { 
                return bj;
            }
            for (int i = 0; i < listBox2.Items.Count; i++)
            {
                if (listBox2.Items[i].ToString() == bjlb)
                {
                    if (bj == "")
                    {
                        // Example: a category holding classes A and B gives "'A','B'", which fits
                        // inside 班级 in(...).
                        bj = "'" + checkedListBox2.Items[i].ToString() + "'";
                    }
                    else
                    {
                        bj = bj + ",'" + checkedListBox2.Items[i].ToString() + "'";
                    }
                }
            }
            if (bj == "")
            { 
                bj = "''";
            }
            return bj;
        }
        /// <summary>
        /// Returns 1 for the statistics where a lower value ranks better: "最低分" and "0分".
        /// </summary>
        private int getpmfs(string tjxm)
        {
            // getpmfs does a substring search of the statistic name in this list. Example: "0分" is
            // found, so 1; "平均分" is not, so 0.
            string tjks = "最低分,0分";
            if (tjks.IndexOf(tjxm) >= 0)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Unquoted counterpart of getzdlbbj2, used to match labels in sort1/sort2. An empty result
        /// there means no category restriction.
        /// </summary>
        private string getzdlbbj(string bjlb)
        {
            // An empty category name gives "", which sort1 and sort2 read as no restriction.
            string bj = "";
            if (bjlb == "")
            { 
                return bj;
            }
            for (int i = 0; i < listBox2.Items.Count; i++)
            {
                if (listBox2.Items[i].ToString() == bjlb)
                {
                    if (bj == "")
                    {
                        bj = checkedListBox2.Items[i].ToString();
                    }
                    else
                    {
                        // Example: a category with classes A and B gives "A,B". sort1 and sort2
                        // split it on ',' and compare each part with the row labels.
                        bj = bj + "," + checkedListBox2.Items[i].ToString();
                    }
                }
            }
            return bj;
        }

        /// <summary>
        /// Chooses the question list from StatsByLargeQuestion, in the same way getcj chooses the
        /// score table.
        /// </summary>
        private List<string> getkm()
        {
            if (StatsByLargeQuestion)
            {
                return getdtkm();
            }
            return getxtkm();
        }
        /// <summary>
        /// Full mark of the selected subject for this grade. Returns "0" when none is configured.
        /// </summary>
        private string getkmmf()
        { 
            Tbkm te = new Tbkm();
            // Grade and subject are both escaped with sqlstr; the first matching row's 满分 is used.
            DataSet ds = te.GetList(" 年级='"+sqlstr(CurrentScoreSheet.年级.ToString())+"' and 科目='"+sqlstr(comboBox2.Text)+"'");
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["满分"].ToString();
            }
            return "0";
        }
        /// <summary>
        /// Entries are "column|display name|full mark". Column names t1, t2... follow the row order
        /// of the settings query, and the score table is expected to use the same names. "总分" is
        /// appended with the subject's full mark from getkmmf.
        /// </summary>
        private List<string> getdtkm()
        {

            LargeQuestionSettings tb = new LargeQuestionSettings();
            DataSet ds = tb.GetList(" 父id=" + CurrentScoreSheet.id + " and 科目='" + sqlstr(comboBox2.Text)+"'");
            DataTable dt = ds.Tables[0];
            List<string> dtkm = new List<string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Example: two settings rows, named P and Q with full marks 10 and 15, give
                // "t1|P|10" and "t2|Q|15", followed by the total entry.
                dtkm.Add("t"+(i+1).ToString()+"|"+dt.Rows[i]["大题名称"].ToString()+"|"+dt.Rows[i]["满分"].ToString());

            }
            dtkm.Add("总分|总分|"+getkmmf());
            return dtkm;
        
        }
        /// <summary>
        /// Same format as getdtkm, with upper-case T1, T2... for small questions.
        /// </summary>
        private List<string> getxtkm()
        {
            Tbcjxtsz tb = new Tbcjxtsz();
            DataSet ds = tb.GetList(" 父id=" + CurrentScoreSheet.id + " and 科目='" + sqlstr(comboBox2.Text) + "'");
            DataTable dt = ds.Tables[0];
            List<string> dtkm = new List<string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Example: the first small question with full mark 5 gives "T1|<小题名称>|5".
                dtkm.Add("T" + (i + 1).ToString() + "|" + dt.Rows[i]["小题名称"].ToString() + "|" + dt.Rows[i]["满分"].ToString());
            }
            dtkm.Add("总分|总分|" + getkmmf());
            return dtkm;
        }


        /// <summary>
        /// Per-category ranking only applies when classes come from categories. Choosing categories
        /// turns it on; choosing all classes turns it off.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            checkBox2.Checked = true;
            checkBox2.Enabled = true;
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picking a category in the list switches the class source to categories, so getbj and
        /// gettjbj read the checked categories.
        /// </summary>
        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            radioButton2.Checked = true;
        }

        /// <summary>
        /// Picking a class in the list switches the class source to the checked classes.
        /// </summary>
        private void checkedListBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            radioButton3.Checked = true;
        }
        /// <summary>
        /// pd true leaves the names unquoted. tj calls this with false to build an SQL "in" list.
        /// Names are escaped with sqlstr. With "所有班级" nothing is added, so the query is not
        /// narrowed by class.
        /// </summary>
        private string gettjbj(bool pd)
        {
            // An empty result means no class restriction, both in getcj's query and in the report
            // rows.
            string tjbj = "";
            string ys = "'";
            if (pd)
            {
                ys = "";
            }
            // Only checked classes are listed; the radioButton3 branch in simpleButton4_Click has
            // already made sure at least one exists.
            if (radioButton3.Checked)
            {

                for (int i = 0; i < checkedListBox2.Items.Count; i++)
                {
                    if (checkedListBox2.GetItemChecked(i))
                    {
                        if (tjbj == "")
                        {
                            tjbj = ys + sqlstr(checkedListBox2.Items[i].ToString()) + ys;
                        }
                        else
                        {

                            tjbj = tjbj + "," + ys + sqlstr(checkedListBox2.Items[i].ToString()) + ys;
                        }
                    }
                }
            }
            // Category mode expands each checked category to its classes through the
            // index-parallel hidden list, like getbj.
            if (radioButton2.Checked)
            {
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (checkedListBox1.GetItemChecked(i))
                    {
                        for (int j = 0; j < listBox2.Items.Count; j++)
                        {
                            if (listBox2.Items[j].ToString() == checkedListBox1.Items[i].ToString())
                            {
                                if (tjbj == "")
                                {
                                    tjbj = ys + sqlstr(checkedListBox2.Items[j].ToString())+ys;
                                }
                                else
                                {
                                    tjbj = tjbj + "," + ys + sqlstr(checkedListBox2.Items[j].ToString()) + ys;
                                }
                            }
                        }

                    }
                }

            }
            return tjbj;

        }
        /// <summary>
        /// Downloads all score rows of this sheet and subject once. Every statistic is then
        /// computed in memory from this table.
        /// </summary>
        private DataTable getcj()
        {
            string strwhere;
             // Sheet id and subject select one sheet's rows for the current subject; the class and
             // student-category filters are added as extra "and" terms.
             strwhere = " 父id=" + CurrentScoreSheet.id + " and 科目='" + sqlstr(comboBox2.Text) + "'";
            string tjbj = gettjbj(false);
            if (tjbj != "")
            {
                strwhere = strwhere + " and 班级 in(" + tjbj + ")";
            }
            // simpleButton4_Click makes sure at least one student category is checked before this
            // runs, so the "in(...)" list is not empty.
            if (radioButton5.Checked)
            {
                string xslb = "";
                for (int i = 0; i < checkedListBox3.Items.Count; i++)
                {
                    if (checkedListBox3.GetItemChecked(i))
                    {
                        if (xslb == "")
                        {
                            xslb = "'" + sqlstr(checkedListBox3.Items[i].ToString()) + "'";
                        }
                        else
                        {
                            xslb = xslb + ",'" + sqlstr(checkedListBox3.Items[i].ToString()) + "'";
                        }
                    }
                }
                strwhere = strwhere + " and 学生类别 in(" + xslb + ")";
            }
            // The score-table class matches the settings table used by getkm, so the t or T column
            // names in the tags exist in the returned table.
            if (StatsByLargeQuestion == false)
            {
                Tbcjxt tb = new Tbcjxt();
                DataSet ds = tb.GetList(strwhere);
                return ds.Tables[0];
            }
            else
            {
                LargeQuestionScoreTable tb = new LargeQuestionScoreTable();
                DataSet ds = tb.GetList(strwhere);
                return ds.Tables[0];
            }

        }
        /// <summary>
        /// Competition ranking with the higher value first: rank = 1 + number of other eligible
        /// values strictly greater. Ties share a rank and the next rank is skipped: 90, 85, 85, 80
        /// -&gt; 1, 2, 2, 4. bjlb "" ranks all rows together. Otherwise only rows whose label is a
        /// class in that category take part. Rows outside get -1000.
        /// </summary>
        private int[] sort1(string[] bj, double[] cj, int[] jg, string bjlb)
        {
            double fz;
            // With bjlb "" the split gives a single empty string, which matches no label; the lbbj
            // == "" check below then admits every row.
            string lbbj = getzdlbbj(bjlb);
            List<string> bjs = new List<string>();
            bjs = lbbj.Split(',').ToList();
            bool by = false;
            for (int i = 0; i < cj.Length; i++)
            {
                by = false;
                // Every slot is reset first, so the pms array passed in by pm carries no ranks
                // from an earlier category.
                jg[i] = -1000;
                for (int j = 0; j < bjs.Count; j++)
                { 
                    if (bjs[j] == bj[i])
                    {
                        by = true;
                        break;
                    }
                }
                if (lbbj == "")
                {
                    by = true;
                }
                
                if (by==true)
                {
                    // Rows with -1000 are total or label rows from pm; they get no rank and are
                    // never counted as higher values.
                    if (cj[i] != -1000)
                    {

                        int pmfs = 1;
                        fz = cj[i];
                        for (int j = 0; j < cj.Length; j++)
                        {
                            if (j != i && cj[j] != -1000)
                            {
                                // With a category, only rows whose label is one of its classes can
                                // raise the rank. The inner break stops at the first matching
                                // name, whether the value was higher or not.
                                if (lbbj != "")
                                {
                                    for (int k = 0; k < bjs.Count; k++)
                                    {
                                        if (bjs[k] == bj[j])
                                        {
                                            if (fz < cj[j])
                                            {
                                                pmfs++;
                                                break;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Example without a category: values 90, 85, 85, 80. For the
                                    // 80, three other values are greater, so its rank is 1 + 3 =
                                    // 4.
                                    if (fz < cj[j])
                                    {
                                        pmfs++;
                                    }
                                }
                            }
                        }
                        jg[i] = pmfs;
                    }
                    else
                    {
                        jg[i] = -1000;
                    }
                }

            }
            return jg;
        }
        /// <summary>
        /// Same as sort1 but the lower value ranks first: 3, 5, 5, 9 -&gt; 1, 2, 2, 4.
        /// </summary>
        private int[] sort2(string[] bj, double[] cj, int[] jg, string bjlb)
        {
            double fz;
            string lbbj = getzdlbbj(bjlb);

            bool by = false;
            List<string> bjs = new List<string>();
            bjs = lbbj.Split(',').ToList();
            for (int i = 0; i < cj.Length; i++)
            {
                by = false;
                jg[i] = -1000;
                for (int j = 0; j < bjs.Count; j++)
                {
                    if (bjs[j] == bj[i])
                    {
                        by = true;
                        break;
                    }
                }
                if (lbbj == "")
                {
                    by = true;
                }
                if (by==true)
                {
                // Rows outside the category already have -1000 from the reset above, so only
                // eligible, non-total rows reach this check.
                if (cj[i] != -1000)
                {
                    int pmfs = 1;
                    fz = cj[i];
                    for (int j = 0; j < cj.Length; j++)
                    {
                        if (j != i && cj[j] != -1000)
                        {
                            if (lbbj != "")
                            {
                                for (int k = 0; k < bjs.Count; k++)
                                {
                                    if (bjs[k] == bj[j])
                                    {
                                        // Strictly lower values raise the rank, so equal values
                                        // share a rank.
                                        if (fz > cj[j])
                                        {
                                            pmfs++;
                                            break;
                                        }
                                        else
                                        { 
                                            break;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // Example: values 3, 5, 5, 9. For the 9, three other values are
                                // lower, so its rank is 1 + 3 = 4.
                                if (fz > cj[j])
                                {
                                    pmfs++;
                                }
                            }
                        }
                    }
                    jg[i] = pmfs;
                }
                else
                {
                    jg[i] = -1000;
                }
                }
            }
            return jg;
        }

        /// <summary>
        /// Ticking per-category ranking switches the class source to categories.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Only ticking is handled; unticking leaves the class source as it is.
            if (checkBox2.Checked)
            {
                radioButton2.Checked = true;
            }
        }

        /// <summary>
        /// The per-category box starts disabled in the designer and is turned off again whenever
        /// "所有班级" changes, because pm's per-category branch would then rank by categories the
        /// report rows do not group by.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            checkBox2.Checked = false;
            checkBox2.Enabled = false;
        }

        private void checkedListBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a student category in the list selects "指定类别学生", so getcj adds the
            // student-category filter.
            radioButton5.Checked = true;
        }

        /// <summary>
        /// components is only created by designer code that needs it, so the null check keeps
        /// Dispose working when it was never created.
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
        /// Designer layout. Several settings here matter to the logic: listBox2 is hidden,
        /// checkBox2 starts disabled, comboBox3 lists the nine statistics with "平均分" at index 0,
        /// comboBox1 offers 0 to 3 decimal places, comboBox4 starts hidden, and label2 starts as
        /// "共计0题", which tj can still parse.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupControl5 = new System.Windows.Forms.GroupBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupControl3 = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.simpleButton5 = new System.Windows.Forms.Button();
            this.simpleButton4 = new System.Windows.Forms.Button();
            this.groupControl2 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupControl4 = new System.Windows.Forms.GroupBox();
            this.checkedListBox3 = new System.Windows.Forms.CheckedListBox();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.groupControl1.SuspendLayout();
            this.groupControl5.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.groupControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.listBox2);
            this.groupControl1.Controls.Add(this.checkBox2);
            this.groupControl1.Controls.Add(this.checkedListBox2);
            this.groupControl1.Controls.Add(this.radioButton3);
            this.groupControl1.Controls.Add(this.checkedListBox1);
            this.groupControl1.Controls.Add(this.radioButton2);
            this.groupControl1.Controls.Add(this.radioButton1);
            this.groupControl1.Location = new System.Drawing.Point(10, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(225, 268);
            this.groupControl1.TabIndex = 29;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "统计班级";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(147, 69);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(63, 160);
            this.listBox2.TabIndex = 20;
            this.listBox2.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Enabled = false;
            this.checkBox2.Location = new System.Drawing.Point(12, 241);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(108, 16);
            this.checkBox2.TabIndex = 21;
            this.checkBox2.Text = "分班级类别排名";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(121, 50);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(97, 164);
            this.checkedListBox2.TabIndex = 4;
            this.checkedListBox2.SelectedIndexChanged += new System.EventHandler(this.checkedListBox2_SelectedIndexChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(121, 29);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(71, 16);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "指定班级";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(12, 79);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(92, 148);
            this.checkedListBox1.TabIndex = 2;
            this.checkedListBox1.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(9, 50);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(95, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "指定班级类别";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(9, 29);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(71, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "所有班级";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.comboBox4);
            this.groupControl5.Controls.Add(this.label4);
            this.groupControl5.Controls.Add(this.label2);
            this.groupControl5.Controls.Add(this.comboBox3);
            this.groupControl5.Controls.Add(this.comboBox2);
            this.groupControl5.Location = new System.Drawing.Point(241, 10);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(443, 59);
            this.groupControl5.TabIndex = 37;
            this.groupControl5.TabStop = false;
            this.groupControl5.Text = "选择科目和分析项目";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(366, 32);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(65, 20);
            this.comboBox4.TabIndex = 39;
            this.comboBox4.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(194, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 38;
            this.label4.Text = "统计项目";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(127, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "共计0题";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "平均分",
            "最高分",
            "最低分",
            "满分",
            "得分率",
            "0分",
            "标准差",
            "难度系数",
            "区分度"});
            this.comboBox3.Location = new System.Drawing.Point(246, 32);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(115, 20);
            this.comboBox3.TabIndex = 36;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(11, 32);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(111, 20);
            this.comboBox2.TabIndex = 36;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.comboBox1.Location = new System.Drawing.Point(203, 60);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(51, 20);
            this.comboBox1.TabIndex = 35;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(171, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 34;
            this.label3.Text = "保留          位";
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Location = new System.Drawing.Point(159, 31);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(131, 16);
            this.radioButton13.TabIndex = 7;
            this.radioButton13.TabStop = true;
            this.radioButton13.Text = "统计比例数据为小数";
            this.radioButton13.UseVisualStyleBackColor = true;
            // 
            // radioButton18
            // 
            this.radioButton18.AutoSize = true;
            this.radioButton18.Checked = true;
            this.radioButton18.Location = new System.Drawing.Point(9, 31);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(143, 16);
            this.radioButton18.TabIndex = 0;
            this.radioButton18.TabStop = true;
            this.radioButton18.Text = "统计比例数据为百分数";
            this.radioButton18.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(9, 62);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(156, 16);
            this.checkBox1.TabIndex = 41;
            this.checkBox1.Text = "成绩为空不参与成绩分析";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.checkBox3);
            this.groupControl3.Controls.Add(this.comboBox1);
            this.groupControl3.Controls.Add(this.checkBox1);
            this.groupControl3.Controls.Add(this.label3);
            this.groupControl3.Controls.Add(this.radioButton18);
            this.groupControl3.Controls.Add(this.radioButton13);
            this.groupControl3.Location = new System.Drawing.Point(390, 75);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(294, 143);
            this.groupControl3.TabIndex = 42;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "选择分析项目";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(9, 95);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(96, 16);
            this.checkBox3.TabIndex = 42;
            this.checkBox3.Text = "统计排名情况";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(593, 299);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(78, 30);
            this.simpleButton5.TabIndex = 44;
            this.simpleButton5.Text = "退出";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(511, 299);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(77, 30);
            this.simpleButton4.TabIndex = 43;
            this.simpleButton4.Text = "统计";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.progressBar1);
            this.groupControl2.Location = new System.Drawing.Point(240, 223);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(443, 56);
            this.groupControl2.TabIndex = 45;
            this.groupControl2.TabStop = false;
            this.groupControl2.Text = "统计进度";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(11, 25);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(419, 19);
            this.progressBar1.TabIndex = 0;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.checkedListBox3);
            this.groupControl4.Controls.Add(this.radioButton5);
            this.groupControl4.Controls.Add(this.radioButton4);
            this.groupControl4.Location = new System.Drawing.Point(241, 75);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(144, 143);
            this.groupControl4.TabIndex = 46;
            this.groupControl4.TabStop = false;
            this.groupControl4.Text = "统计学生类别";
            // 
            // checkedListBox3
            // 
            this.checkedListBox3.CheckOnClick = true;
            this.checkedListBox3.FormattingEnabled = true;
            this.checkedListBox3.Location = new System.Drawing.Point(4, 59);
            this.checkedListBox3.Name = "checkedListBox3";
            this.checkedListBox3.Size = new System.Drawing.Size(118, 68);
            this.checkedListBox3.TabIndex = 5;
            this.checkedListBox3.SelectedIndexChanged += new System.EventHandler(this.checkedListBox3_SelectedIndexChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(4, 43);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(95, 16);
            this.radioButton5.TabIndex = 2;
            this.radioButton5.Text = "指定类别学生";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Checked = true;
            this.radioButton4.Location = new System.Drawing.Point(4, 22);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(95, 16);
            this.radioButton4.TabIndex = 1;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "全部类别学生";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // LargeSmallQuestionStatsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 339);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LargeSmallQuestionStatsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "统计大小题";
            this.Load += new System.EventHandler(this.frmtjdxt_Load);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.groupControl2.ResumeLayout(false);
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
