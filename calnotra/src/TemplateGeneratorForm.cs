/*
 * Lets the user pick statistic items into grid1 and turns that choice into a report template on
 * the grid named "grid1" of the owning GradeTemplateCenterForm. Load fills three lists: built-in
 * items from GradeStatistics2.SystemStatItems, user-defined items queried through Tbtjcs, and
 * thirty score segments. It also sets up grid1 as a five-column picker. Double-clicking a list
 * entry appends it as a grid1 row, and double-clicking column 1 removes one. button1 picks tomb1
 * or tomb2 by ReportCategory; both rebuild the owner's grid from grid1, save it and close this
 * form, so the form must be shown with a GradeTemplateCenterForm as Owner.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace calnotra
{
    public partial class TemplateGeneratorForm : Form
    {
        public TemplateGeneratorForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be set by the caller before the form loads: Load appends it to the title and
        /// filters the built-in list by it, and button1_Click chooses the layout by comparing it to
        /// two exact strings.
        /// </summary>
        public string ReportCategory = "";

        /// <summary>
        /// Fills the three source lists and formats grid1. bdzdtjxm runs before grid1 is reset, and
        /// the two touch different controls.
        /// </summary>
        private void frmzdtjzdtomb_Load(object sender, EventArgs e)
        {
            this.Text = this.Text + "   " + ReportCategory;

            Bririnor.GradeStatistics.GradeStatistics2 tj = new Bririnor.GradeStatistics.GradeStatistics2();
            List<string> ls = new List<string>();
            // Items are split on commas only, with no trimming, so any spaces around a name stay
            // part of the list entry and of the grid text copied from it.
            ls = tj.SystemStatItems.Split(',').ToList();
            for (int i = 0; i < ls.Count; i++)
            {
                // For the teacher category the "任课教师" item is left out, since tomb1 builds a fixed
                // 任课教师 column with its own placeholder in that layout.
                if (ReportCategory == "成绩统计(按任课教师)" && ls[i] == "任课教师") 
                {
                }
                else
                {
                    listBox1.Items.Add(ls[i]);
                }
            }
            // Segment names are generated, 分数段1 through 分数段30, rather than read from stored
            // settings.
            for (int fd = 1; fd <= 30; fd++)
            {
                listBox3.Items.Add("分数段" + fd.ToString());
            }
            bdzdtjxm();

            grid1.DisplayFocusRect = false;
            grid1.DisplayDateTimeMask = true;
            grid1.DefaultFont = new Font("Tahoma", 8);
            grid1.DrawMode = FlexCell.DrawModeEnum.OwnerDraw;
            grid1.BorderStyle = FlexCell.BorderStyleEnum.FixedSingle;
            grid1.FixedRowColStyle = FlexCell.FixedRowColStyleEnum.Flat;

            grid1.AllowUserPaste = FlexCell.ClipboardDataEnum.Enabled;

            // One row leaves only header row 0. Column 0 shows row numbers, column 1 the item
            // name, and columns 2–4 are checkboxes that tomb1 and tomb2 read as ticked when their
            // Text is "1".
            grid1.Rows = 1;
            grid1.Cols = 5;
            grid1.Cell(0, 1).Text = "统计项目";
            grid1.Cell(0, 2).Text = "本次排名";
            grid1.Cell(0, 3).Text = "上次成绩";
            grid1.Cell(0, 4).Text = "上次名次";
            grid1.Column(2).CellType = FlexCell.CellTypeEnum.CheckBox;
            grid1.Column(3).CellType = FlexCell.CellTypeEnum.CheckBox;
            grid1.Column(4).CellType = FlexCell.CellTypeEnum.CheckBox;

            grid1.Column(0).Width = 40;
            grid1.Column(1).Width = 120;
            grid1.Column(2).Width = 55;
            grid1.Column(3).Width = 55;
            grid1.Column(4).Width = 55;
        }
        /// <summary>
        /// Builds an SQL IN list from the built-in names, quoting each and doubling inner single
        /// quotes (a,b'c becomes 'a','b''c'). It then asks Tbtjcs for rows outside category '分段统计'
        /// whose 名称 is not built-in, and lists each row's 名称 in listBox2.
        /// </summary>
        private void bdzdtjxm()
        {
            Bririnor.BLL.Tbtjcs tbtjcs = new Bririnor.BLL.Tbtjcs();
            string wherestr = "";
            string zdname = "";

            Bririnor.GradeStatistics.GradeStatistics2 tj = new Bririnor.GradeStatistics.GradeStatistics2();
            string xtdytjxm = tj.SystemStatItems;

            string[] xtdytjxmls = xtdytjxm.Split(',');
            xtdytjxm = "";
            for (int i = 0; i < xtdytjxmls.Length; i++ )
            {
                if (xtdytjxm == "")
                {
                    xtdytjxm = "'" + xtdytjxmls[i].Replace("'", "''") + "'";
                }
                else
                {
                    xtdytjxm = xtdytjxm + ",'" + xtdytjxmls[i].Replace("'", "''") + "'";
                }
            }
            // The filter text is concatenated into the condition passed to GetzdList, so the quote
            // doubling above is what keeps a name containing an apostrophe from breaking the
            // string literal.
            wherestr = " 类别<>'分段统计' and 名称 not in(" + xtdytjxm + ")";
            // Only 名称 is read from the result here, though more columns are requested.
            zdname = "id,名称,类别,参数个数,分学科设置参数,使用相同参数,使用相同参数2,参数1,参数2,参数3,顺序";

            DataSet ds = tbtjcs.GetzdList(wherestr, zdname);
            DataTable dt = ds.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                listBox2.Items.Add(dt.Rows[i]["名称"].ToString());
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Counts grid1 rows from 1 (row 0 is the header) whose column 1 equals the selected name
        /// and collects their row numbers. The new row is appended either way. The message only
        /// appears once two copies already exist: with the item at rows 1 and 3, it reports 2 and
        /// "第1行,第3行", then adds a third copy.
        /// </summary>
        private void listBox2_DoubleClick(object sender, EventArgs e)
        {
            if (listBox2.SelectedIndex < 0)
            {
                return;
            }
            int zjc = 0;
            string zjc2 = "";
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (grid1.Cell(i, 1).Text == listBox2.Items[listBox2.SelectedIndex].ToString())
                {
                    zjc = zjc + 1;
                    if (zjc2 == "")
                    {
                        zjc2 = "第" + i.ToString() + "行";
                    }
                    else
                    {
                        zjc2 = zjc2 + ",第" + i.ToString() + "行";
                    }
                }
            }
            if (zjc >= 2)
            {
                CommonUtil.msginfo("你选择的统计项目[" + listBox2.Items[listBox2.SelectedIndex].ToString() + "]已出现在统计表中" + zjc.ToString() + "次！位置在：" + zjc2);
            }

            grid1.Rows = grid1.Rows + 1;
            grid1.Cell(grid1.Rows - 1, 1).Text = listBox2.Items[listBox2.SelectedIndex].ToString();

        }

        private void listBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same duplicate count and append as listBox2_DoubleClick, applied to the selected score
        /// segment.
        /// </summary>
        private void listBox3_DoubleClick(object sender, EventArgs e)
        {
            if (listBox3.SelectedIndex < 0)
            {
                return;
            }
            int zjc = 0;
            string zjc2 = "";
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (grid1.Cell(i, 1).Text == listBox3.Items[listBox3.SelectedIndex].ToString())
                {
                    zjc = zjc + 1;
                    if (zjc2 == "")
                    {
                        zjc2 = "第" + i.ToString() + "行";
                    }
                    else
                    {
                        zjc2 = zjc2 + ",第" + i.ToString() + "行";
                    }
                }
            }
            if (zjc >= 2)
            {
                CommonUtil.msginfo("你选择的统计项目[" + listBox3.Items[listBox3.SelectedIndex].ToString() + "]已出现在统计表中" + zjc.ToString() + "次！位置在：" + zjc2);
            }

            grid1.Rows = grid1.Rows + 1;
            grid1.Cell(grid1.Rows - 1, 1).Text = listBox3.Items[listBox3.SelectedIndex].ToString();
        }

        /// <summary>
        /// Same duplicate count and append as listBox2_DoubleClick, applied to the selected
        /// built-in item.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }
            int zjc = 0;
            string zjc2 = "";
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (grid1.Cell(i, 1).Text == listBox1.Items[listBox1.SelectedIndex].ToString())
                {
                    zjc = zjc + 1;
                    if (zjc2 == "")
                    {
                        zjc2 = "第" + i.ToString() + "行";
                    }
                    else
                    {
                        zjc2 = zjc2 + ",第" + i.ToString() + "行";
                    }
                }
            }
            if (zjc >= 2)
            {
                CommonUtil.msginfo("你选择的统计项目[" + listBox1.Items[listBox1.SelectedIndex].ToString() + "]已出现在统计表中" + zjc.ToString() + "次！位置在：" + zjc2);
            }

            grid1.Rows = grid1.Rows + 1;
            grid1.Cell(grid1.Rows - 1, 1).Text = listBox1.Items[listBox1.SelectedIndex].ToString();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the two exact by-class and by-teacher strings use tomb1; every other value,
        /// including the empty default, gets the tomb2 layout.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (ReportCategory == "成绩统计(按班级)" || ReportCategory == "成绩统计(按任课教师)")
            {
                tomb1();
            }
            else
            {
                tomb2();
            }
        }
        /// <summary>
        /// Builds a layout with header rows 4–6 and placeholders in row 7. Column 1 holds 班级, and
        /// each grid1 item gets a value column plus one column per ticked option.
        /// </summary>
        private void tomb2()
        {
            // A 上次名次 tick is cleared unless 上次成绩 is also ticked. The #排名(n)# placeholder for 上次名次
            // then always points at the 上次 column just before it.
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (grid1.Cell(i, 3).Text != "1")
                {
                    grid1.Cell(i, 4).Text = "";
                }
            }
            // Throws if Owner is not a GradeTemplateCenterForm, and the grid is found by name only
            // among the owner's direct child controls.
            GradeTemplateCenterForm fcycx = (GradeTemplateCenterForm)Owner;
            FlexCell.Grid myGridzx = (FlexCell.Grid)fcycx.Controls["grid1"];

            // Shrinking to one row and column first clears the previous template, so the rebuilt
            // cells start empty.
            myGridzx.Rows = 1;
            myGridzx.Cols = 1;

            myGridzx.Cols = 2;
            // Eight rows give indexes 0–7. Row 1 is the title, rows 4–6 the three header lines,
            // and row 7 the placeholder line.
            myGridzx.Rows = 4 + 4;
            myGridzx.Row(4).Height = 26;
            myGridzx.Row(5).Height = 26;
            myGridzx.Row(6).Height = 26;
            myGridzx.Row(7).Height = 26;
            //标题
            myGridzx.Cell(1, 1).Text = "[标题]";
            myGridzx.Cell(1, 1).FontSize = 16;
            myGridzx.Cell(1, 1).FontName = "黑体";
            myGridzx.Row(1).Height = 40;

            myGridzx.Cell(4, 1).Text = "班级";
            myGridzx.Cell(7, 1).Text = "#班级#";
            myGridzx.Range(4, 1, 6, 1).MergeCells = true;

            // zjc counts data columns placed so far, so the current column is zjc+1 because column
            // 1 is 班级. Example: item X with 本次排名 ticked grows Cols 2→3 with hleft=2, giving column
            // 2 #科目#/X/本次/#X#. Then Cols grows to 4, and column 3 gets 名次 with #排名(2)#, the index
            // of X's value column.
            int zjc = 0;
            for (int i = 1; i < grid1.Rows; i++)
            {
                zjc = zjc + 1;
                //插入列
                int hleft = 0;
                myGridzx.Cols = myGridzx.Cols + 1;
                hleft = myGridzx.Cols - 1;
                myGridzx.Cell(4, zjc + 1).Text = "#科目#";
                myGridzx.Cell(5, zjc + 1).Text = grid1.Cell(i, 1).Text;
                myGridzx.Cell(6, zjc + 1).Text = "本次";
                myGridzx.Cell(7, zjc + 1).Text = "#" + grid1.Cell(i, 1).Text + "#";

                if (grid1.Cell(i, 2).Text == "1")
                {
                    zjc = zjc + 1;
                    myGridzx.Cols = myGridzx.Cols + 1;
                    myGridzx.Cell(6, 1 + zjc).Text = "名次";
                    myGridzx.Cell(7, 1 + zjc).Text = "#排名(" + (1 + zjc - 1).ToString() + ")#";
                }
                if (grid1.Cell(i, 3).Text == "1")
                {
                    zjc = zjc + 1;
                    myGridzx.Cols = myGridzx.Cols + 1;
                    myGridzx.Cell(6, 1 + zjc).Text = "上次";
                    myGridzx.Cell(7, 1 + zjc).Text = "#" + grid1.Cell(i, 1).Text + "(2)#";
                }
                if (grid1.Cell(i, 4).Text == "1")
                {
                    zjc = zjc + 1;
                    myGridzx.Cols = myGridzx.Cols + 1;
                    myGridzx.Cell(6, 1 + zjc).Text = "上次名次";
                    myGridzx.Cell(7, 1 + zjc).Text = "#排名(" + (1 + zjc - 1).ToString() + ")#";
                }

                // With no option columns, the item name and 本次 cells of its single column merge
                // vertically (rows 5–6). Otherwise the name in row 5 spans all of that item's
                // columns.
                if (hleft == myGridzx.Cols - 1)
                {
                    myGridzx.Range(5, hleft, 6, hleft).MergeCells = true;
                }
                else
                {
                    myGridzx.Range(5, hleft, 5,myGridzx.Cols - 1).MergeCells = true;
                }
            }
            // The #科目# cells in row 4 merge into one band over every data column from column 2 on.
            myGridzx.Range(4, 1 + 1, 4, myGridzx.Cols - 1).MergeCells = true;

            myGridzx.Range(1, 1, 1, myGridzx.Cols - 1).SelectCells();
            myGridzx.Selection.Alignment = FlexCell.AlignmentEnum.BlockCenter;
            myGridzx.Range(1, 1, 1, myGridzx.Cols - 1).MergeCells = true;

            myGridzx.PageSetup.PrintTitleRows = 7;
            myGridzx.FrozenRows = 5;
            myGridzx.FrozenCols = 1;

            // Font, centering and solid borders apply from row 4 to the last row across all used
            // columns; the second SelectCells reselects the same range.
            myGridzx.Range(4, 1, myGridzx.Rows - 1, myGridzx.Cols - 1).SelectCells();
            myGridzx.Selection.FontSize = 11;
            myGridzx.Selection.Alignment = FlexCell.AlignmentEnum.BlockCenter;
            myGridzx.Range(4, 1, myGridzx.Rows - 1, myGridzx.Cols - 1).SelectCells();
            myGridzx.Selection.Alignment = FlexCell.AlignmentEnum.BlockCenter;
            myGridzx.Selection.Borders[FlexCell.EdgeEnum.All] = FlexCell.LineStyleEnum.Solid;

            // AutoFit runs first, then the fixed widths below override it for columns 1 and 2.
            // This layout also writes the column index into header row 0.
            for (int kk = 1; kk < myGridzx.Cols; kk++)
            {
                myGridzx.Column(kk).AutoFit();
                myGridzx.Cell(0,kk).Text = kk.ToString();
            }
            myGridzx.Column(1).Width = 80;
            myGridzx.Column(2).Width = 120;

            string myFolder = AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\\\temp";
            // The folder is created if absent before the template is saved, then the form closes,
            // leaving the built template in the owner's grid.
            if (!System.IO.Directory.Exists(myFolder))
            {
                System.IO.Directory.CreateDirectory(myFolder);
            }
            myGridzx.SaveFile(myFolder + "报表名称");
            Close();

        }
        /// <summary>
        /// Builds the by-class or by-teacher layout with header rows 4–5 and placeholders in row 6.
        /// Leading fixed columns are 科目 and 班级 (falgg=2), with 任课教师 inserted between them for the
        /// teacher category (falgg=3, four columns).
        /// </summary>
        private void tomb1()
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (grid1.Cell(i, 3).Text != "1")
                {
                    grid1.Cell(i, 4).Text = "";
                }
            }

            GradeTemplateCenterForm fcycx = (GradeTemplateCenterForm)Owner;
            FlexCell.Grid myGridzx = (FlexCell.Grid)fcycx.Controls["grid1"];

            myGridzx.Rows = 1;
            myGridzx.Cols = 1;

            myGridzx.Cols = 3;
            myGridzx.Rows = 4 + 3;
            myGridzx.Row(4).Height = 26;
            myGridzx.Row(5).Height = 26;
            myGridzx.Row(6).Height = 26;
            //标题
            myGridzx.Cell(1, 1).Text = "[标题]";
            myGridzx.Cell(1, 1).FontSize = 16;
            myGridzx.Cell(1, 1).FontName = "黑体";
            myGridzx.Row(1).Height = 40;

            // falgg is the number of fixed leading columns, so item columns start at falgg+1.
            int falgg = 0;
            if (ReportCategory == "成绩统计(按班级)")
            {
                myGridzx.Cell(4, 1).Text = "科目";
                myGridzx.Cell(6, 1).Text = "#科目#";
                myGridzx.Range(4, 1, 5, 1).MergeCells = true;
                myGridzx.Cell(4, 2).Text = "班级";
                myGridzx.Range(4, 2, 5, 2).MergeCells = true;
                myGridzx.Cell(6, 2).Text = "#班级#";
                falgg = 2;
            }
            else
            {
                myGridzx.Cols = 4;
                myGridzx.Cell(4, 1).Text = "科目";
                myGridzx.Cell(6, 1).Text = "#科目#";
                myGridzx.Range(4, 1, 5, 1).MergeCells = true;
                myGridzx.Cell(4, 2).Text = "任课教师";
                myGridzx.Range(4, 2, 5, 2).MergeCells = true;
                myGridzx.Cell(6, 2).Text = "#任课教师#";
                myGridzx.Cell(4, 3).Text = "班级";
                myGridzx.Range(4, 3, 5, 3).MergeCells = true;
                myGridzx.Cell(6, 3).Text = "#班级#";
                falgg = 3;
            }
            int zjc = 0;
            // Example, by class: item X with 本次排名 and 上次成绩 ticked grows Cols 3→4 with hleft=3.
            // Column 3 gets X/本次/#X#, column 4 名次/#排名(3)#, and column 5 上次/#X(2)#, then X in row 4
            // merges across columns 3–5.
            for (int i = 1; i < grid1.Rows; i++)
            {
                zjc = zjc + 1;
                //插入列
                int hleft = 0;
                myGridzx.Cols = myGridzx.Cols + 1;
                hleft = myGridzx.Cols - 1;
                myGridzx.Cell(4, zjc + falgg).Text = grid1.Cell(i, 1).Text;
                myGridzx.Cell(5, zjc + falgg).Text = "本次";
                myGridzx.Cell(6, zjc + falgg).Text = "#" + grid1.Cell(i, 1).Text + "#";

                if (grid1.Cell(i, 2).Text == "1")
                {
                    zjc = zjc + 1;
                    myGridzx.Cols = myGridzx.Cols + 1;
                    myGridzx.Cell(5, falgg + zjc).Text = "名次";
                    myGridzx.Cell(6, falgg + zjc).Text = "#排名(" + (falgg + zjc - 1).ToString() + ")#";
                }
                if (grid1.Cell(i, 3).Text == "1")
                {
                    zjc = zjc + 1;
                    myGridzx.Cols = myGridzx.Cols + 1;
                    myGridzx.Cell(5, falgg + zjc).Text = "上次";
                    myGridzx.Cell(6, falgg + zjc).Text = "#" + grid1.Cell(i, 1).Text + "(2)#";
                }
                if (grid1.Cell(i, 4).Text == "1")
                {
                    zjc = zjc + 1;
                    myGridzx.Cols = myGridzx.Cols + 1;
                    myGridzx.Cell(5, falgg + zjc).Text = "上次名次";
                    myGridzx.Cell(6, falgg + zjc).Text = "#排名(" + (falgg + zjc - 1).ToString() + ")#";
                }

                // A single-column item merges its name cell vertically over rows 4–5. Otherwise
                // its name spans its columns in row 4.
                if (hleft == myGridzx.Cols - 1)
                {
                    myGridzx.Range(4, hleft, 5, hleft).MergeCells = true;
                }
                else
                {
                    myGridzx.Range(4, hleft, 4, myGridzx.Cols - 1).MergeCells = true;
                }
            }

            myGridzx.Range(1, 1, 1, myGridzx.Cols - 1).SelectCells();
            myGridzx.Selection.Alignment = FlexCell.AlignmentEnum.BlockCenter;
            myGridzx.Range(1, 1, 1, myGridzx.Cols - 1).MergeCells = true;

            // Six print title rows match this layout's rows up to the placeholder row 6.
            myGridzx.PageSetup.PrintTitleRows = 6;
            myGridzx.FrozenRows = 5;
            myGridzx.FrozenCols = 1;

            myGridzx.Range(4, 1, myGridzx.Rows - 1, myGridzx.Cols - 1).SelectCells();
            myGridzx.Selection.FontSize = 11;
            myGridzx.Selection.Alignment = FlexCell.AlignmentEnum.BlockCenter;
            myGridzx.Range(4, 1, myGridzx.Rows - 1, myGridzx.Cols - 1).SelectCells();
            myGridzx.Selection.Alignment = FlexCell.AlignmentEnum.BlockCenter;
            myGridzx.Selection.Borders[FlexCell.EdgeEnum.All] = FlexCell.LineStyleEnum.Solid;

            for (int kk = 1; kk < myGridzx.Cols; kk++)
            {
                myGridzx.Column(kk).AutoFit();
            }
            myGridzx.Column(1).Width = 80;
            myGridzx.Column(2).Width = 120;

            string myFolder = AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\\\temp";
            if (!System.IO.Directory.Exists(myFolder))
            {
                System.IO.Directory.CreateDirectory(myFolder);
            }
            myGridzx.SaveFile(myFolder + "报表名称");
            Close();

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Locks the grid while the current cell is in column 0 or 1, so item names can't be typed
        /// over, and unlocks it for the checkbox columns 2–4.
        /// </summary>
        private void grid1_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            if (e.Col <= 1)
            {
                grid1.Locked = true;
            }
            else
            {
                grid1.Locked = false;
            }
        }

        /// <summary>
        /// Double-clicking when the selection starts in column 1 removes that row. This is how an
        /// item added from the lists is taken back out.
        /// </summary>
        private void grid1_DoubleClick(object Sender, EventArgs e)
        {
            if (grid1.Selection.FirstCol == 1)
            {
                grid1.RemoveItem(grid1.Selection.FirstRow);
            }
        }
    }
}
