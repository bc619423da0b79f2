/*
 * Prints one student's scores from several exams into a FlexCell grade-book template. On load it
 * reads the student record for id and fills three lists: the exam-level filter, the score tables
 * for CurrentGradeBook's 届别, and the stored templates. The score-table and template lists are each
 * paired with a hidden list box that holds the database id at the same index. Printing writes the
 * chosen template's bytes to a temp .flx file and opens it in a ReportForm grid. For each ticked
 * score table it tags header-row columns from the placeholders and appends one grid row per result
 * row, then removes the placeholder row before showing the report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FlexCell;

namespace calnotra
{
    public partial class PrintGradeBookForm : Form
    {

        /// <summary>
        /// Supplies the 届别 that addcjb filters score tables by. Set it before the form loads,
        /// because that filter already runs during Load.
        /// </summary>
        public ScoreTables.ScoreTableInfo CurrentGradeBook = new ScoreTables.ScoreTableInfo();
        /// <summary>
        /// Student record id. Load passes it through sqlid, so it must parse as a long integer.
        /// </summary>
        public string id = "";
        /// <summary>
        /// 学籍号 read during Load. getcj uses it to keep only this student's rows from each score
        /// table.
        /// </summary>
        private string xjh = "";
        /// <summary>
        /// Path of the template file that xzbb last wrote. Empty means no usable template was
        /// written.
        /// </summary>
        private string bbfile = "";

        public PrintGradeBookForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilds the exam-level filter with "全部考试" first. After Clear the index is -1, so
        /// setting it to 0 raises comboBox2_SelectedIndexChanged, and addcjb fills the exam list.
        /// </summary>
        private void bdksjb()
        {
            Bririnor.BLL.CategoryBll bll = new Bririnor.BLL.CategoryBll();
            DataSet ds = bll.GetList(" 类别='考试级别'");
            DataTable dtb = ds.Tables[0];
            comboBox2.Items.Clear();
            comboBox2.Items.Add("全部考试");
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                comboBox2.Items.Add(dtb.Rows[i]["名称"].ToString());
            }
            comboBox2.SelectedIndex = 0;

        }
        private void PrintGradeBookForm_Load(object sender, EventArgs e)
        {
            // Runs first so the exam list already exists when checkBox1 is ticked below.
            bdksjb();
           

            Bririnor.BLL.Tbcj bll = new Bririnor.BLL.Tbcj();
            DataSet ds = bll.GetList(" id=" + sqlid(id), "id,学籍号,姓名");
            DataTable dt = ds.Tables[0];

            // With no matching student the template list stays empty and bbfile stays empty, so
            // printing only shows the empty-template message.
            if (dt.Rows.Count == 0)
                return;

            xjh = dt.Rows[0]["学籍号"].ToString();

            textBox1.Text = "学生【" + dt.Rows[0]["姓名"].ToString() + "】历次成绩(学籍号:" + xjh + ")";
            this.Text = "打印" + textBox1.Text;
            bdcjbb();

            // checkBox1 starts unchecked, so setting it raises CheckedChanged, and selectcjb ticks
            // every exam that is already listed.
            checkBox1.Checked = true;      
        }
        /// <summary>
        /// Doubles single quotes so the values stay inside the SQL string literals. Both lists are
        /// filled in step, so index i in checkedListBox2 and listBox2 names the same score table;
        /// the rebuilt items start unticked.
        /// </summary>
        private void addcjb()
        {
            Bririnor.BLL.Tbcjb bll = new Bririnor.BLL.Tbcjb();

            
            DataSet ds;

            string cjtj = " 届别='" + Convert.ToString(CurrentGradeBook.届别).Replace("'", "''") + "'";
            if (comboBox2.Text != "全部考试")
            {
                cjtj = cjtj + " and 考试级别='" + comboBox2.Text.Replace("'", "''") + "'";
            }

            ds = bll.GetList(cjtj);

            DataTable dt = ds.Tables[0];

            listBox2.Items.Clear(); 
            checkedListBox2.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    checkedListBox2.Items.Add(dt.Rows[i]["成绩表名"].ToString());
                    listBox2.Items.Add(dt.Rows[i]["id"].ToString());
                }

              }

           }

        /// <summary>
        /// Skips rows whose 文件 is null, so checkedListBox1 and listBox1 stay aligned over templates
        /// that have file data. The first template is ticked by default.
        /// </summary>
        private void bdcjbb()
        {

            Bririnor.BLL.ReportTemplateTable bll = new Bririnor.BLL.ReportTemplateTable();

            string cjtj = "";
            cjtj = " 类别='成绩册'";

            DataSet ds = bll.GetList(cjtj);

            DataTable dt = ds.Tables[0];

            checkedListBox1.Items.Clear();
            listBox1.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["文件"] != System.DBNull.Value)
                {
                    checkedListBox1.Items.Add(dt.Rows[i]["名称"].ToString());
                    listBox1.Items.Add(dt.Rows[i]["id"].ToString());
                }
            }
            if (checkedListBox1.Items.Count > 0)
            {
                checkedListBox1.SetItemChecked(0, true);
            }

        }


         private void simpleButton5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            selectcjb();
        }
        /// <summary>
        /// Sets every listed exam to the current state of checkBox1.
        /// </summary>
        private void selectcjb()
        {
            bool xx = false;
            if (checkBox1.Checked == true)
            {
                xx = true;
            }
            for (int i = 0; i < checkedListBox2.Items.Count; i++)
            {
                checkedListBox2.SetItemChecked(i, xx);
            }

        }

        /// <summary>
        /// Clears bbfile first, so a template without data leaves it empty. bbfile is set only
        /// after the bytes have been written.
        /// </summary>
        private void xzbb(string bbmc,string bbid)
        {
            if (bbid == "")
                return;

            bbfile = "";
            Bririnor.BLL.ReportTemplateTable bll = new Bririnor.BLL.ReportTemplateTable();
            string cjtj = "";
            cjtj = "  id=" + sqlid(bbid);

            DataSet ds = bll.GetList(cjtj);

            DataTable dt = ds.Tables[0];

            string tempdir = AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\\\temp";
            if (!System.IO.Directory.Exists(tempdir))
            {
                System.IO.Directory.CreateDirectory(tempdir);
            }
            if (dt.Rows[0]["文件"] == System.DBNull.Value)
                return;
            string bbnewfile = tempdir + "\\" + bbmc + ".flx";
            // Removes any earlier file of the same name, because FileMode.CreateNew throws if the
            // file already exists.
            CommonUtil.DelFile(bbnewfile);

            byte[] fileData = null;
            fileData = (byte[])dt.Rows[0]["文件"];

            System.IO.FileStream file = new global::System.IO.FileStream(bbnewfile,System.IO.FileMode.CreateNew);
            System.IO.BinaryWriter w = new global::System.IO.BinaryWriter(file);
            w.Write(fileData, 0, fileData.Length);
            w.Close();
            file.Close();
            w.Dispose();
            file.Dispose();

            bbfile = bbnewfile;

        }

        

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            ReportForm frm = new ReportForm();
            frm.cj = true;
            FlexCell.Grid grid = frm.grid1;

            // Uses only the first ticked template; the break stops the scan after it.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    xzbb(checkedListBox1.Items[i].ToString(),listBox1.Items[i].ToString());
                    break;
                }
            }
            if (bbfile == "")
            {
                CommonUtil.msginfo("你选择的报表文件为空，不能统计！");
                return;
            }

            grid.OpenFile(bbfile);

            // t2 becomes the first row, scanned top to bottom and left to right from column 1,
            // that has a cell with a bottom border.
            int t1 = 0;
            int t2 = 0;
            string title = textBox1.Text;
            bool bz=false;
            for (int row = 1; row < grid.Rows; row++)
            {
                for (int col = 1; col < grid.Cols; col++)
                {
                    if (grid.Cell(row, col).get_Border((EdgeEnum)EdgeEnum.xlEdgeBottom) != LineStyleEnum.None)
                    {
                        t2 =row;
                        bz = true;
                        break;
                    }

                }
                if (bz == true)
                {
                    break;
                }

            }
            // t1 ends up as the last row with a cell whose text starts with "<" or "#". Only that row is
            // treated as the data template, and its height is copied to every inserted row.
            for (int row = 1; row < grid.Rows; row++)
            {
                for (int col = 1; col < grid.Cols; col++)
                {
                    // Puts the print title from textBox1 in place of every "[标题]" marker.
                    if (grid.Cell(row, col).Text.IndexOf("[标题]")>=0)
                    {
                        grid.Cell(row, col).Text = grid.Cell(row, col).Text.Replace("[标题]", title);
                    }
                    if (grid.Cell(row, col).Text != "")
                    {
                        // A cell whose text starts with "<" or "#" marks a placeholder such as
                        // "<总分>" or "#总分#" (as the template centre generates it).
                        // Substring is only reached on text that is not empty.
                        if ("<#".Contains(grid.Cell(row, col).Text.Substring(0, 1)))
                        {
                            t1 = row;
                        }
                    }
                }
            }

            DataTable dt1 = new DataTable();
            // The bar counts every listed score table, ticked or not, so Value = jj + 1 never
            // exceeds Maximum. DoEvents lets it repaint.
            progressBar1.Maximum = checkedListBox2.Items.Count;
            for (int jj = 0; jj < checkedListBox2.Items.Count; jj++)
            {
                progressBar1.Value = jj + 1;
                Application.DoEvents();
                if (checkedListBox2.GetItemChecked(jj) == true)
                {
                    dt1 = getcj(listBox2.Items[jj].ToString());
                    // Getcol runs again for each score table because tables can have different
                    // result columns. addcj reads the tags it leaves in row 0.
                    Getcol(grid, dt1, 1);
                    addcj(grid, dt1, t2, t1, checkedListBox2.Items[jj].ToString());
                }
            }

            // The data rows were appended below the placeholder row, so removing row t1 drops only
            // the template line and the data moves up one row.
            grid.RemoveItem(t1);
            frm.ShowDialog(this);

        }
        /// <summary>
        /// Appends one row per result at the bottom of the grid. A spare row is added first so each
        /// InsertRow lands before it. For example, with 5 rows t1 = 5 and Rows becomes 6; two
        /// results are inserted at 5 and 6, pushing the spare to 7, and Rows = 7 drops it again.
        /// </summary>
        private void addcj(Grid grid, DataTable dt1, int csrow, int tjrow, string ksmc)
        {
            int t1 = grid.Rows;
            grid.Rows = grid.Rows + 1;
            string tag = "";
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                Application.DoEvents();

                grid.InsertRow(t1, 1);
                // Each new row takes the height of the placeholder row.
                grid.Row(t1).Height = grid.Row(tjrow).Height;
                for (int j = 1; j < grid.Cols; j++)
                {
                    // Fills column j from the tag Getcol left in row 0; an empty tag leaves the
                    // cell blank. The tag is used as a column name in dt1, which holds while
                    // Caption equals ColumnName, as it does by default.
                    tag = grid.Cell(0, j).Tag.ToString();
                    if (tag != "")
                    {
                        if (tag == "考试名称")
                        {
                            grid.Cell(t1, j).Text = ksmc;
                        }
                        else
                        {
                            // Only a trailing ".0" is stripped: "85.0" becomes "85", while "10.05"
                            // stays as it is.
                            string cjz = dt1.Rows[i][tag].ToString();
                            grid.Cell(t1, j).Text = cjz.EndsWith(".0", StringComparison.Ordinal) ? cjz.Substring(0, cjz.Length - 2) : cjz;
                        }
                    }

                }

              
                t1 = t1 + 1;
            }
            grid.Rows = grid.Rows - 1;


        }
        /// <summary>
        /// Returns the rows of one score table, found by its 父id, for this student's 学籍号.
        /// </summary>
        private DataTable getcj(string id)
        {
            string sqltj = " 父id=" + sqlid(id) + " and 学籍号='" + xjh.Replace("'", "''") + "'";

            Bririnor.BLL.Tbcj bll = new Bririnor.BLL.Tbcj();
        
            DataSet ds = bll.GetList(sqltj);
            
            DataTable dtb = ds.Tables[0];
            return dtb;
        }
        /// <summary>
        /// Round-trips the id through long so only a plain integer reaches the SQL text. For
        /// example, " 42" gives "42" and "-7" gives "-7"; text that is not an integer throws
        /// FormatException, and a value beyond the long range throws OverflowException.
        /// </summary>
        private static string sqlid(string v)
        {
            return long.Parse(v, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Writes the tag for each column from 1 onwards into row 0 (t3). Each tag is reset to
        /// empty first, so tags from an earlier score table don't carry over.
        /// </summary>
        private void Getcol(Grid grid, DataTable dt, int cjxh)
        {
            int tsrow = 0;
            string tsdy = "";
            int t3 = 0;

            // The last row with a "<" or "#" cell wins. The inner break only ends the column scan for
            // that row. If no row matches, tsrow stays 0 and the header row is read instead.
            for (int row = 1; row < grid.Rows; row++)
            {
                for (int col = 0; col < grid.Cols; col++)
                {
                    if (grid.Cell(row, col).Text.Length > 0)
                    {
                        if ("<#".Contains(grid.Cell(row, col).Text.Substring(0, 1)))
                        {
                            tsrow = row;
                            break;
                        }
                    }
                }
            }

            for (int i = 1; i < grid.Cols; i++)
            {
                string tsx = grid.Cell(tsrow, i).Text;
              
                grid.Cell(t3, i).Tag = "";

                // A cell that mentions 考试名称 anywhere is tagged for the exam name rather than a
                // result column.
                if (tsx.IndexOf("考试名称") >= 0)
                {
                    grid.Cell(t3, i).Tag = "考试名称";
                    continue;
                }
                // The cell needs more than one character. For example, "<语文>" and "#语文#" both
                // become "语文" once every <, > and # is stripped.
                if (tsx.Length > 1)
                {
                    if ("<#".Contains(tsx.Substring(0, 1)))
                    {
                        tsx = tsx.Replace("<", "");
                        tsx = tsx.Replace(">", "");
                        tsx = tsx.Replace("#", "");

                        for (int l = 0; l < dt.Columns.Count; l++)
                        {
                            // tsdy is always empty here, so a placeholder "<X>" or "#X#" matches the result
                            // column whose Caption is exactly X.
                            if (tsx == dt.Columns[l].Caption + tsdy)
                            {
                                grid.Cell(t3, i).Tag = dt.Columns[l].Caption;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void simpleButton9_Click(object sender, EventArgs e)
        {
            // Once the template centre closes, the template list is reloaded, which moves the tick
            // back to the first template.
            GradeTemplateCenterForm frm = new GradeTemplateCenterForm();
            frm.ShowDialog();
            bdcjbb();
        }

        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Leaves exactly the selected template ticked and unticks all others; if nothing is
            // selected, every item ends up unticked.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (i != checkedListBox1.SelectedIndex)
                {
                    checkedListBox1.SetItemChecked(i, false);
                }
                else
                {
                    checkedListBox1.SetItemChecked(i, true);
                }
            }
        }

        private void groupControl2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the level filter rebuilds the exam list for the new level.
            addcjb();
        }
    }
}
