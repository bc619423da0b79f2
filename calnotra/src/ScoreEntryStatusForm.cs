/*
 * Builds a per-class score-entry status report and shows it in a ReportForm grid. Getbj supplies
 * the class rows for SelectedGrade, getrkjs looks up each teacher, and getrs supplies the counts
 * compared for completion. simpleButton1_Click puts these together: first a fixed block of class
 * columns, then a column group for each subject listed in SelectedGrade.科目. SelectedGrade must be
 * filled in before the button is clicked, because every query reads its 届别, 学期, id or 科目.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace calnotra
{
    public partial class ScoreEntryStatusForm : Form
    {
        /// <summary>
        /// Every lookup reads this field, so the caller must set it before the report is run.
        /// </summary>
        public ScoreTables.ScoreTableInfo SelectedGrade = new ScoreTables.ScoreTableInfo();

        public ScoreEntryStatusForm()
        {
            InitializeComponent();
        }

        private void ScoreEntryStatusForm_Load(object sender, EventArgs e)
        {

        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Looks up the 父id for the grade's 届别, then lists that grade's classes for the term,
        /// leaving out rows whose 组合班级 is filled in.
        /// </summary>
        private DataTable Getbj()
        {
            Bririnor.BLL.Tbjb bjb = new Bririnor.BLL.Tbjb();
            string jbid = bjb.Getjbid(SelectedGrade.届别);

            Bririnor.BLL.Tbbj bjbll = new Bririnor.BLL.Tbbj();
            string searchstr = "父id=" + jbid + " and 学期='" + SqlText(SelectedGrade.学期) + "'";
            searchstr += " and (len(组合班级)=0 or 组合班级 is null)";
            DataSet ds = bjbll.GetList(searchstr);
            return ds.Tables[0];
        }

        /// <summary>
        /// Returns the 任课教师 of the first matching row, or "" when nothing matches. The "总分" subject
        /// is mapped to the "班主任" record.
        /// </summary>
        private string getrkjs(string km, string bj)
        {
            Bririnor.BLL.Tbrkjs bll = new Bririnor.BLL.Tbrkjs();
            string searchstr = "";
            if (km == "总分")
            {
                km = "班主任";
            }

            searchstr = " 届别='" + SqlText(SelectedGrade.届别) + "' and 科目='" + SqlText(km) + "' and 学期='" + SqlText(SelectedGrade.学期) + "' and 班级='" + SqlText(bj) + "'";

            DataSet ds = bll.GetList(searchstr);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["任课教师"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Gets the count from Tbcj.Gettjrs as a string; the caller sends it to Convert.ToInt32,
        /// which throws if the text is not a number. An empty subject gives the value shown in the
        /// class-count column.
        /// </summary>
        private string getrs(string bj, string km)
        {
            Bririnor.BLL.Tbcj cjb = new Bririnor.BLL.Tbcj();

            return cjb.Gettjrs(bj, km, SelectedGrade.id.ToString());
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

            // An empty box is treated as a tolerance of zero before the numeric check runs.
            if (textBox1.Text == "")
            {
                textBox1.Text = "0";
            }
            if (!CommonUtil.IsNumber(textBox1.Text))
            {
                CommonUtil.msginfo("误差人数必须输入（可以为0）!");
                return;
            }
            short kdxsd = 60;
            ReportForm f = new ReportForm();
            FlexCell.Grid grid1 = f.grid1;

            DataTable dt = Getbj();
            string[] bjarr = SelectedGrade.科目.Split(',');

            // Rows 1–2 hold the title, rows 3–4 the two-level header, and class rows are added
            // from row 5 onward. Column 0 is left out.
            grid1.Rows = 5;
            grid1.Cols = 4;

            grid1.Cell(3, 1).Text = "班级";
            grid1.Cell(3, 2).Text = "班主任";
            grid1.Cell(3, 3).Text = "班级人数";

            grid1.Column(3).Width = kdxsd;
            grid1.Column(3).Width = kdxsd;
            grid1.Range(3, 1, 4, 1).Merge();
            grid1.Range(3, 2, 4, 2).Merge();
            grid1.Range(3, 3, 4, 3).Merge();

            int row = 0;
            int i = 0;
            // Adds one row per class, holding its name, head teacher and count. row ends as the
            // last data row and later bounds the bordered range.
            for (i = 0; i < dt.Rows.Count; i++)
            {
                grid1.Rows = grid1.Rows + 1;
                row = grid1.Rows - 1;
                grid1.Cell(row, 1).Text = dt.Rows[i]["班级名称"].ToString();
                grid1.Cell(row, 2).Text = getrkjs("班主任", dt.Rows[i]["班级名称"].ToString());
                grid1.Cell(row, 3).Text = getrs(dt.Rows[i]["班级名称"].ToString(), "");
            }


            int nc = 0;
            progressBar1.Maximum = bjarr.Length;
            for (int q = 0; q < bjarr.Length; q++)
            {
                // "总分" gets no columns, but it still advances the progress bar.
                if (bjarr[q] != "总分")
                {
                    // nc is the first new column of this subject's group: a teacher column, a
                    // status column and, when checkBox2 is ticked, an unentered-count column.
                    nc = grid1.Cols;
                    grid1.Cols = grid1.Cols + 1;
                    grid1.Column(nc).Width = kdxsd;

                    grid1.Cell(3, nc).Text = bjarr[q].ToString();
                    grid1.Cell(4, nc).Text = "教师";
                    grid1.Column(4).Width = kdxsd;

                    grid1.Cols = grid1.Cols + 1;
                    grid1.Cell(4, nc + 1).Text = "完成情况";
                    grid1.Column(nc + 1).Width = kdxsd;

                    if (checkBox2.Checked)
                    {
                        grid1.Cols = grid1.Cols + 1;
                        grid1.Cell(4, grid1.Cols - 1).Text = "未录";
                        grid1.Column(grid1.Cols - 1).Width = kdxsd;
                    }
                    for (int o = 5; o < grid1.Rows; o++)
                    {

                        string strbjmc = grid1.Cell(o, 1).Text;
                        // rswr is the class count from column 3, and zrs is the count returned for
                        // this subject.
                        int rswr = Convert.ToInt32(grid1.Cell(o, 3).Text);
                        int  zrs=0;

                        // Walks this subject's columns and fills each one according to its row-4
                        // header text.
                        for (int v = nc; v < grid1.Cols; v++)
                        {
                            string sfzt = "未完成";

                            if (grid1.Cell(4, v).Text == "教师")
                            {
                                grid1.Cell(o, v).Text = getrkjs(bjarr[q], strbjmc);
                            }
                            zrs = Convert.ToInt32(getrs(strbjmc, bjarr[q]));
                            // The class counts as complete when the gap is within the tolerance.
                            // Example: class 45, entered 43, tolerance 3 gives 2 ≤ 3, so "已完成";
                            // with 41 entered the gap is 4 and the result is "未完成".
                            if (rswr - zrs <= Convert.ToInt32(textBox1.Text))
                            {
                                sfzt = "已完成";

                            }
                            // This check comes second, so an empty class always shows "没有数据", even
                            // though 0 − zrs would pass the tolerance test.
                            if (rswr == 0)
                            {
                                sfzt = "没有数据";
                            }


                            if (grid1.Cell(4, v).Text == "未录")
                            {
                                grid1.Cell(o, v).Text = (rswr - zrs).ToString();
                              
                            }

                            if (grid1.Cell(4, v).Text == "完成情况")
                            {
                                grid1.Cell(o, v).Text = sfzt;

                                if (sfzt == "未完成")
                                {
                                    grid1.Cell(o, v).ForeColor = Color.Red;
                                }
                                if(sfzt=="没有数据") {
                                    grid1.Cell(o, v).ForeColor = Color.Green;
                                }
                            }

                        }
                        // Merges the subject name in row 3 across every column of its group.
                        grid1.Range(3, nc, 3, grid1.Cols - 1).Merge();
                    }
                }
                progressBar1.Value = q + 1;
                // Lets the form repaint the progress bar during the long loop.
                Application.DoEvents();

            }
            grid1.Cell(1, 1).Text = SelectedGrade.成绩表名 + "录入情况";
            grid1.Cell(1, 1).FontName = "黑体";
            grid1.Cell(1, 1).FontSize = 16;
            grid1.Row(1).Height = 35;
            grid1.Cell(1, 1).Alignment = FlexCell.AlignmentEnum.flexAlignCenterCenter;
            // The title is merged across all columns, so this must run after every subject column
            // exists.
            grid1.Range(1, 1, 1, grid1.Cols - 1).Merge();
            grid1.PageSetup.PrintTitleRows = 4;
            grid1.FrozenRows = 4;

            grid1.FrozenCols = 3;
            grid1.Selection.Alignment = FlexCell.AlignmentEnum.flexAlignCenterCenter;
            // Centers and borders everything from the header down to the last class row.
            grid1.Range(3, 1, row, grid1.Cols - 1).SelectCells();
            grid1.Selection.Alignment = FlexCell.AlignmentEnum.flexAlignCenterCenter;
            grid1.Selection.set_Borders(FlexCell.EdgeEnum.flexAllBorders, FlexCell.LineStyleEnum.flexThin);
            CommonUtil.msginfo("统计完成");
            f.ShowDialog(this);


        }
    }
}
