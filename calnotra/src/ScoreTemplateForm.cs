/*
 * Builds a print template of scores from choices made on this form and writes it into the owner
 * window's grid. On load, the subject list and the two field lists are filled from the data layer,
 * and the local grid is set up as a tick sheet with one row per chosen subject. Double-clicking a
 * subject adds a row. The build button prunes that sheet, and then tomb1 or tomb2, chosen by
 * ReportType, rebuilds the owner's grid, saves it and closes the form. ReportType must be set
 * before the form loads, and Owner must be a GradeTemplateCenterForm, because both builders cast
 * it and read its grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Bririnor.Common;
using Bririnor.BLL;
using Bririnor.DBUtility;
using Bririnor.GradeStatistics;
using FlexCell;
using System.IO;

namespace calnotra
{
    /// <summary>
    /// Lets staff pick score fields and subjects, tick per subject which columns to show, then
    /// rebuilds the owner window's grid as a score-book or score-slip template and saves it.
    /// </summary>
    public class ScoreTemplateForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBox2;
        /// <summary>
        /// Tick sheet with one subject per row below header row 0. Columns 2 to 10 count as ticked
        /// only when their text is exactly "1", and tomb2 and addzdtomb read those ticks to decide
        /// which output columns to emit.
        /// </summary>
        private FlexCell.Grid grid1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Fields placed before the subjects. getcjzd1 returns the checked ones, and button1_Click
        /// may tick 班级 here for the two-column layout.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        /// <summary>
        /// Fields placed after the subjects, read through getcjzd2.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        /// <summary>
        /// Two-column option for the score-book. Load hides it for other report types, and only
        /// tomb1 reads it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;

        /// <summary>
        /// Only "成绩册" (score-book) and "成绩条" (score-slip) produce a template in button1_Click; any
        /// other value closes nothing and builds nothing.
        /// </summary>
        public string ReportType = "";
        public ScoreTemplateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the subject list without duplicates and always puts "总分" last, whether or not the
        /// subject table returns it.
        /// </summary>
        private void addkm()
        {
            Tbkm kmBll = new Tbkm();
            DataSet dskm = new DataSet();
            dskm = kmBll.GetAllkm("");
            DataTable dt = dskm.Tables[0];
            // Each new name is checked against the items already in the list, so the first
            // occurrence is kept and later repeats are dropped.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                bool bl = false;
                for (int j = 0; j < this.listBox2.Items.Count; j++)
                {
                    if (dt.Rows[i]["科目"].ToString() == this.listBox2.Items[j].ToString())
                    {
                        bl = true;
                        break;
                    }
                }
                // "总分" is skipped here so that it is added exactly once, at the end.
                if (bl == false && dt.Rows[i]["科目"].ToString()!="总分")
                {
                    this.listBox2.Items.Add(dt.Rows[i]["科目"].ToString());
                }
            }
            this.listBox2.Items.Add("总分");
        }

        /// <summary>
        /// Fields flagged "显示总分后" = "是" go to the after-subjects list; all others go before the
        /// subjects.
        /// </summary>
        private void addcjzd()
        {
            Tbcjglzd BLL = new Tbcjglzd();
            DataSet ds = new DataSet();
            ds = BLL.GetList("");
            DataTable dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The comparison is with the exact text 是, so an empty or differently written flag
                // sends the field to the before-subjects list. Each field lands in exactly one of
                // the two lists.
                if (dt.Rows[i]["显示总分后"].ToString() == "是")
                {
                    this.checkedListBox2.Items.Add(dt.Rows[i]["名称"].ToString());
                }
                else
                {
                    this.checkedListBox1.Items.Add(dt.Rows[i]["名称"].ToString());
                }
            }
        }
        /// <summary>
        /// ReportType is read here only once, to set the grid size, the checkbox visibility and the
        /// title, so changing it after the form is shown does not redo these.
        /// </summary>
        private void frmcjzdtomb_Load(object sender, EventArgs e)
        {
            // The two-column option only applies to the score-book, so for other types the
            // checkbox is hidden and the grid takes its space.
            if (ReportType != "成绩册")
            {
                this.grid1.Height += this.checkBox1.Height * 2;
                this.checkBox1.Visible = false;
            }
            this.Text = this.Text + "   " + ReportType;
            this.addkm();
            this.addcjzd();
            grid1.DisplayFocusRect = false;
            grid1.DisplayDateTimeMask = true;
            grid1.DefaultFont = new Font("Tahoma", 8);
            grid1.DrawMode = FlexCell.DrawModeEnum.OwnerDraw;
            grid1.BorderStyle = FlexCell.BorderStyleEnum.FixedSingle;
            grid1.FixedRowColStyle = FlexCell.FixedRowColStyleEnum.Flat; //单线表头格式
            // Pasting is allowed, so tick cells can hold text other than "1". Such cells count as
            // unticked in button1_Click and in both builders.
            grid1.AllowUserPaste = FlexCell.ClipboardDataEnum.AllFormats;
            // Column 0 is the row number, column 1 the subject, and columns 2 to 10 are tick
            // boxes, one per output column.
            grid1.Rows = 1;
            grid1.Cols = 11;
            // The header order matches the order in which the builders emit a subject's columns:
            // current score, class rank, school rank and grade, then the same four for the
            // previous exam, then progress.
            grid1.Cell(0, 1).Text = "科目";
            grid1.Cell(0, 2).Text = "本次成绩";
            grid1.Cell(0, 3).Text = "班名";
            grid1.Cell(0, 4).Text = "校名";
            grid1.Cell(0, 5).Text = "等级";

            grid1.Cell(0, 6).Text = "上次成绩";
            grid1.Cell(0, 7).Text = "上次班名";
            grid1.Cell(0, 8).Text = "上次校名";
            grid1.Cell(0, 9).Text = "上次等级";

            grid1.Cell(0, 10).Text = "名次进步";
            // The code ticks a cell by writing "1" into it, as listBox2_DoubleClick does, and
            // treats only "1" as ticked.
            grid1.Column(2).CellType = FlexCell.CellTypeEnum.CheckBox;
            grid1.Column(3).CellType = FlexCell.CellTypeEnum.CheckBox;
           
            grid1.Column(4).CellType = FlexCell.CellTypeEnum.CheckBox;
            grid1.Column(5).CellType = FlexCell.CellTypeEnum.CheckBox;

            grid1.Column(6).CellType = FlexCell.CellTypeEnum.CheckBox;
            grid1.Column(7).CellType = FlexCell.CellTypeEnum.CheckBox;
          
            grid1.Column(8).CellType = FlexCell.CellTypeEnum.CheckBox;
            grid1.Column(9).CellType = FlexCell.CellTypeEnum.CheckBox;

            grid1.Column(10).CellType = FlexCell.CellTypeEnum.CheckBox;

            // Column 1 gets a width of 120 here, but the AutoFit loop below starts at column 1, so
            // that width is replaced by the fitted one. Only column 0 keeps its set width.
            grid1.Column(0).Width = 40;
            grid1.Column(1).Width = 120;
            for (int n = 1; n < grid1.Cols; n++)
            {
                grid1.Column(n).AutoFit();
            }

        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds the double-clicked subject as a new grid row with "本次成绩" ticked by default.
        /// </summary>
        private void listBox2_DoubleClick(object sender, EventArgs e)
        {
            // With nothing selected, SelectedIndex is -1 and the Items lookups below would fail,
            // so the handler stops here.
            if (listBox2.SelectedIndex < 0) return;
            int bls = 0;
            string rh = "";
            // Collects the rows that already hold this subject. For example, matches in rows 2 and
            // 5 give a count of 2 and the text "第2行,第5行" for the message.
            for (int n = 1; n < grid1.Rows; n++)
            {
                if (grid1.Cell(n, 1).Text == this.listBox2.Items[this.listBox2.SelectedIndex].ToString())
                {
                    bls++;
                    if (rh == "")
                    {
                        rh = "第" + n.ToString() + "行";
                    }
                    else
                    {
                        rh = rh + ",第" + n.ToString() + "行";
                    }
                }
            }
            // The warning fires when the subject already appears twice or more, but the row is
            // still added.
            if (bls >= 2)
            {
                CommonUtil.msginfo("你选择的统计项目[" + this.listBox2.Items[this.listBox2.SelectedIndex].ToString() + "]已出现在统计表中" + bls.ToString() + "次！位置在：" + rh);
            }
            // The new row goes at the bottom. Ticking only column 2 means the row survives the
            // pruning in button1_Click even if the user changes nothing else.
            grid1.Rows = grid1.Rows + 1;
            grid1.Cell(grid1.Rows - 1, 1).Text = this.listBox2.Items[this.listBox2.SelectedIndex].ToString();
            grid1.Cell(grid1.Rows - 1, 2).Text = "1";
        
        }

        /// <summary>
        /// Drops rows with nothing ticked, blanks the progress tick where it cannot be computed,
        /// then builds the template for the current report type.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The checkbox text says the two-column layout needs the class field, so it is ticked
            // here before the field lists are read.
            if (this.checkBox1.Checked == true)
            {
                for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
                {
                    if (this.checkedListBox1.Items[i].ToString() == "班级")
                    {
                        // Only the first item named 班级 is ticked. If the list has no such item,
                        // nothing changes and no message is shown.
                        this.checkedListBox1.SetItemChecked(i, true);
                        break;
                    }
                }
            }

            int bls = 0;
            // With only the header row there is nothing to prune, and the builders then emit just
            // the leading and trailing fields.
            if (grid1.Rows > 1)
            {
                // Runs bottom-up because RemoveItem shifts the rows below it up by one.
                for (int rows = grid1.Rows - 1; rows >= 1; rows--)
                {
                    bls = 0;
                    // A row is kept if any of columns 2 to 10 reads "1". A row with no ticks at
                    // all is removed.
                    for (int cols = 2; cols < grid1.Cols; cols++)
                    { 
                        if(grid1.Cell(rows,cols).Text=="1")
                        {
                             bls++;
                        }
                    }
                    if (bls == 0)
                    {
                        this.grid1.RemoveItem(rows);
                    }
                }
                // This pass runs after all removals, so the row indexes it walks are final.
                for (int rows = 1; rows < grid1.Rows; rows++)
                {
                    // Progress is computed from the current and previous school ranks, so it is
                    // kept only when both columns 4 and 8 are ticked.
                    if (grid1.Cell(rows, 4).Text != "1" || grid1.Cell(rows, 8).Text != "1")
                    {
                        grid1.Cell(rows, 10).Text = "";  
                    }
                }
            }
            if (ReportType == "成绩册")
            {
                tomb1();
            }
            if (ReportType == "成绩条")
            {
                tomb2();
            }
        }

        /// <summary>
        /// Checked fields that go before the subjects, in list order.
        /// </summary>
        private List<string> getcjzd1()
        {
            List<string> list = new List<string>();

            for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
            {
                if (this.checkedListBox1.GetItemChecked(i))
                {
                    list.Add(this.checkedListBox1.Items[i].ToString());
                }
            }
            return list;
        }
        /// <summary>
        /// Checked fields that go after the subjects, in list order.
        /// </summary>
        private List<string> getcjzd2()
        {
            List<string> list2 = new List<string>();

            for (int i = 0; i < this.checkedListBox2.Items.Count; i++)
            {
                if (this.checkedListBox2.GetItemChecked(i))
                {
                    list2.Add(this.checkedListBox2.Items[i].ToString());
                }
            }
            return list2;
        }

        /// <summary>
        /// Builds the score-book layout in the owner's grid: row 1 title, rows 4 and 5 the two
        /// header levels, row 6 the placeholder cells.
        /// </summary>
        private void tomb1()
        {
            // The owner must be a GradeTemplateCenterForm holding a control named "grid1",
            // otherwise the cast fails.
            GradeTemplateCenterForm MyOwner = (GradeTemplateCenterForm)this.Owner;
            // The grid is found by the key "grid1" among the owner's own child controls. It must
            // therefore sit directly on the owner form, not inside a container.
            FlexCell.Grid grid = (FlexCell.Grid)MyOwner.Controls["grid1"];
            // Both lists are read after button1_Click may have ticked 班级, so the two-column layout
            // includes that field.
            List<string> lstzd1 = getcjzd1();
            List<string> lstzd2 = getcjzd2();
            // At least one leading field is needed; the owner's grid keeps its template when this
            // returns.
            if (lstzd1.Count == 0)
            {
                CommonUtil.msginfo("请至少先把一个成绩字段！");
                return;
            }
            // Redraw is paused only after the field check passes, and it is turned back on before
            // the Refresh below, so an early return never leaves it off.
            grid.AutoRedraw = false;
            // Shrinking to 1x1 first discards the previous template before the new rows are set.
            grid.Rows = 1;
            grid.Cols = 1;
            // Cols is 1 at this point, so addzdtomb starts writing at column 1. Rows 0 to 6 exist,
            // and rows 2 and 3 stay blank between the title and the header rows.
            grid.Rows = 7;
            grid.Row(4).Height = 26;
            grid.Row(5).Height = 35;
            grid.Row(6).Height = 26;
            grid.Row(1).Height = 40;
            addzdtomb(grid, lstzd1, lstzd2);
            int intpos = 0;
            // For two columns, a 60-wide spacer column is inserted and the same field set is
            // written again to its right; intpos records the spacer.
            if (this.checkBox1.Checked)
            {
                grid.Cols = grid.Cols + 1;
                grid.Column(grid.Cols - 1).Width = 60;
                // Worked layout: with two leading fields, one subject with two ticks and no
                // trailing fields, the first block fills columns 1 to 4, the spacer is column 5
                // and the second block fills columns 6 to 9.
                intpos = grid.Cols - 1;
                addzdtomb(grid, lstzd1, lstzd2);
            }

            grid.Cell(1, 1).Text = "[标题]";
            grid.Cell(1, 1).FontSize = 16;
            grid.Cell(1, 1).FontName = "黑体";
            // The title merge covers every used column of row 1, so it is done only after both
            // blocks have been written.
            grid.Range(1, 1, 1, grid.Cols - 1).SelectCells();
            grid.Selection.Alignment = FlexCell.AlignmentEnum.CenterCenter;
            grid.Range(1, 1, 1, grid.Cols - 1).MergeCells = true;

            // The six top rows repeat on every printed page, and the first five stay frozen on
            // screen.
            grid.PageSetup.PrintTitleRows = 6; //打印时设置标题栏
            grid.FrozenRows = 5;
            // One frozen column keeps the first leading field visible during horizontal scrolling.
            grid.FrozenCols = 1;

            // Rows 4 to the last row, across all used columns, get size 11, centring and wrapping.
            // The selection left by the second SelectCells is the one that the single-column
            // border call applies to.
            grid.Range(4, 1, grid.Rows - 1, grid.Cols - 1).SelectCells();
            grid.Selection.FontSize = 11;
            grid.Selection.Alignment = FlexCell.AlignmentEnum.CenterCenter;
            grid.Range(4, 1, grid.Rows - 1, grid.Cols - 1).SelectCells();
            grid.Selection.WrapText = true; //自动换行
            grid.Selection.Alignment = FlexCell.AlignmentEnum.CenterCenter; //中间对齐
            // With one column the whole header block gets borders; with two, each half is bordered
            // separately so the spacer stays unlined.
            if (intpos == 0)
            {
                //画线
                grid.Selection.set_Borders(FlexCell.EdgeEnum.Outside | FlexCell.EdgeEnum.InsideHorizontal | FlexCell.EdgeEnum.InsideVertical, FlexCell.LineStyleEnum.Thin);
                for (int i = 1; i < grid.Cols; i++)
                {
                    grid.Column(i).AutoFit();
                    // Columns after the leading fields are capped at 40 wide after AutoFit,
                    // keeping the subject columns narrow.
                    if (i > lstzd1.Count)
                        if (grid.Column(i).Width > 40)
                        {
                            grid.Column(i).Width = 40;
                        }
                    // Row 0 shows the column numbers, which the progress formula refers to.
                    grid.Cell(0, i).Text = i.ToString();
                }
            }
            else
            {
                // Left half: columns 1 to intpos - 1. Right half: columns intpos + 1 to the last
                // column. Both span rows 4 to 6.
                grid.Range(4, 1, 6, intpos - 1).SelectCells();
                grid.Selection.set_Borders(FlexCell.EdgeEnum.Outside | FlexCell.EdgeEnum.InsideHorizontal | FlexCell.EdgeEnum.InsideVertical, FlexCell.LineStyleEnum.Thin);
                grid.Range(4, intpos + 1, 6, grid.Cols - 1).SelectCells();
                grid.Selection.set_Borders(FlexCell.EdgeEnum.Outside | FlexCell.EdgeEnum.InsideHorizontal | FlexCell.EdgeEnum.InsideVertical, FlexCell.LineStyleEnum.Thin);
                // The two-column branch applies no 40-wide cap, and the loop also passes the
                // spacer, so AutoFit replaces its width of 60 as well.
                for (int i = 1; i < grid.Cols; i++)
                {
                    grid.Column(i).AutoFit();
                    grid.Cell(0, i).Text = i.ToString();                    
                }
            }

            grid.AutoRedraw = true;
            grid.Refresh();
            
            string savePath1 = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\\\temp";
            // The folder is created when missing. SaveFile then writes the template, and the form
            // closes, so the owner's grid shows the new layout afterwards.
            if (!Directory.Exists(savePath1))
            {
                Directory.CreateDirectory(savePath1);
            }
            string fileName = savePath1 + "报表名称";
            // The file name does not vary, so every build writes to the same file.
            grid.SaveFile(fileName);
            this.Close();
        }

        /// <summary>
        /// Builds the score-slip layout: rows 1 and 2 are the header levels and row 3 holds the
        /// placeholder cells.
        /// </summary>
        private void tomb2()
        {
            // Uses the same owner lookup and leading-field check as tomb1. checkBox1 is not read
            // here, so a score-slip always has a single block.
            GradeTemplateCenterForm MyOwner = (GradeTemplateCenterForm)this.Owner;
            FlexCell.Grid grid = (FlexCell.Grid)MyOwner.Controls["grid1"];
            List<string> lstzd1 = getcjzd1();
            List<string> lstzd2 = getcjzd2();
            if (lstzd1.Count == 0)
            {
                CommonUtil.msginfo("请至少先把一个成绩字段！");
                return;
            }
            grid.AutoRedraw = false;
            grid.Rows = 1;
            grid.Cols = 1;
            // Rows 0 to 4 exist. Row 4 is only given a height of 50, and nothing is written into
            // it.
            grid.Rows = 5;
            grid.Row(1).Height = 22;
            grid.Row(2).Height = 22;
            grid.Row(3).Height = 22;
            grid.Row(4).Height = 50;

            //加字段头
            int intcol = grid.Cols;
            // Cols is 1 here, so the leading fields take columns 1 to lstzd1.Count.
            grid.Cols = grid.Cols + lstzd1.Count;
            for (int i = 0; i < lstzd1.Count; i++)
            {
                // Leading fields span header rows 1 and 2, and their placeholder is the field name
                // between "#" marks.
                grid.Cell(1, i + intcol).Text = lstzd1[i];
                grid.Cell(3, i + intcol).Text = "#" +lstzd1[i]+ "#";
                grid.Range(1, i + intcol, 2, i + intcol).MergeCells = true;
            }

            intcol = grid.Cols;
            int tcols;
            int jcols;
            // Each remaining row of the tick sheet becomes one subject block, in row order. A
            // subject added twice produces two blocks.
            for (int rowc = 1; rowc < grid1.Rows; rowc++)
            {
                // jb is the first column of this subject; tcols and jcols are reset so an unticked
                // rank stays 0.
                int jb = 0;
                jb = grid.Cols;
                tcols = 0;
                jcols = 0;
                if (grid1.Cell(rowc, 2).Text == "1")
                {
                    // Each tick appends one column at the right end, so a subject's columns follow
                    // the order of tick columns 2 to 10.
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(1, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text;
                    grid.Cell(2, grid.Cols - 1).Text = "本次";
                    grid.Cell(3, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "#";

                }
                if (grid1.Cell(rowc, 3).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(1, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text+"班名";
                    grid.Cell(2, grid.Cols - 1).Text = "班名";
                    grid.Cell(3, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "班名#";
                }
                if (grid1.Cell(rowc, 4).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(1, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text+"校名";
                    grid.Cell(2, grid.Cols - 1).Text = "校名";
                    grid.Cell(3, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "校名#";
                    // Records the current school-rank column for this subject's progress formula.
                    tcols = grid.Cols - 1;
                }
                if (grid1.Cell(rowc, 5).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(1, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text+"等级";
                    grid.Cell(2, grid.Cols - 1).Text = "等级";
                    grid.Cell(3, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "等级#";
                }
                if (grid1.Cell(rowc, 6).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(1, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text;
                    grid.Cell(2, grid.Cols - 1).Text = "上次";
                    // Previous-exam placeholders carry the "(2)" suffix to tell them apart from
                    // the current exam.
                    grid.Cell(3, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text +"(2)#";
                }
                if (grid1.Cell(rowc, 7).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(1, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text+"班名";
                    grid.Cell(2, grid.Cols - 1).Text = "上次班名";
                    grid.Cell(3, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "班名(2)#";
                }
                if (grid1.Cell(rowc, 8).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(1, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text+"校名";
                    grid.Cell(2, grid.Cols - 1).Text = "上次校名";
                    grid.Cell(3, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "校名(2)#";
                    // Records the previous school-rank column for this subject's progress formula.
                    jcols = grid.Cols - 1;
                }
                if (grid1.Cell(rowc, 9).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(1, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text+"等级";
                    grid.Cell(2, grid.Cols - 1).Text = "上次等级";
                    grid.Cell(3, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "等级(2)#";
                }
                // When column 4 or column 8 is not ticked, button1_Click has already cleared this
                // tick. The formula is then written only when both rank columns were ticked.
                if (grid1.Cell(rowc, 10).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(1, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text;
                    grid.Cell(2, grid.Cols - 1).Text = "进步";
                    // The progress cell holds a formula subtracting the current school-rank column
                    // from the previous one, e.g. current at column 7 and previous at column 11
                    // gives "=L11-L7".
                    grid.Cell(3, grid.Cols - 1).Text = "=L" + jcols.ToString() + "-L" + tcols.ToString() + "";
                }
                // A single column for a subject spans both header rows; several columns share the
                // subject name merged across row 1.
                if (jb == grid.Cols - 1)
                {
                    grid.Range(1, jb, 2, jb).MergeCells = true;
                }
                else
                {
                    grid.Range(1, jb, 1, grid.Cols - 1).MergeCells = true;
                }
            }

            //加字段头
            intcol = grid.Cols;
            // After-subject fields are appended last, each spanning both header rows.
            grid.Cols = grid.Cols + lstzd2.Count;
            for (int i = 0; i < lstzd2.Count; i++)
            {
                grid.Cell(1, i + intcol).Text = lstzd2[i];
                grid.Cell(3, i + intcol).Text = "#" + lstzd2[i] + "#";
                grid.Range(1, i + intcol, 2, i + intcol).MergeCells = true;
            }


            // Only rows 1 to 3 are styled and bordered. Row 4 keeps the grid defaults.
            grid.Range(1, 1, 3, grid.Cols - 1).SelectCells();
            grid.Selection.FontSize = 10;
            grid.Selection.Alignment = FlexCell.AlignmentEnum.CenterCenter;
            grid.Selection.WrapText = true; //自动换行
            //画线
            grid.Selection.set_Borders(FlexCell.EdgeEnum.Outside | FlexCell.EdgeEnum.InsideHorizontal | FlexCell.EdgeEnum.InsideVertical, FlexCell.LineStyleEnum.Thin);
            // Same 40-wide cap as the score-book for every column past the leading fields.
            for (int i = 1; i < grid.Cols; i++)
            {
                    grid.Column(i).AutoFit();
                    if (i > lstzd1.Count)
                        if (grid.Column(i).Width > 40)
                        {
                            grid.Column(i).Width = 40;
                        }
                    grid.Cell(0, i).Text = i.ToString();
            }

            grid.AutoRedraw = true;
            grid.Refresh();
            string savePath1 = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\\\temp";
            if (!Directory.Exists(savePath1))
            {
                Directory.CreateDirectory(savePath1);
            }
            string fileName = savePath1 + "报表名称";
            grid.SaveFile(fileName);
            this.Close();
        }

        /// <summary>
        /// Writes one block of the score-book headers into rows 4 to 6, starting at the grid's
        /// current last column; called twice for the two-column layout.
        /// </summary>
        private void addzdtomb(FlexCell.Grid grid,List<string> lstzd1,List<string> lstzd2)
        {
                     //加字段头
            int intcol = grid.Cols;
            // intcol is the first free column. On the second call from tomb1 it is the column just
            // after the spacer.
            grid.Cols = grid.Cols + lstzd1.Count;
            for (int i = 0; i < lstzd1.Count; i++)
            {
                grid.Cell(4, i + intcol).Text = lstzd1[i];
                grid.Cell(6, i + intcol).Text = "#" +lstzd1[i]+ "#";
                grid.Range(4, i + intcol, 5, i + intcol).MergeCells = true;
            }

            intcol = grid.Cols;
            int tcols;
            int jcols;
            // grid1 is this form's tick sheet, while grid is the owner's template. Rows of the
            // first are read to append columns to the second.
            for (int rowc = 1; rowc < grid1.Rows; rowc++)
            {
                int jb = 0;
                jb = grid.Cols;
                tcols = 0;
                jcols = 0;
                if (grid1.Cell(rowc, 2).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(4,  grid.Cols-1).Text = grid1.Cell(rowc, 1).Text;
                    grid.Cell(5, grid.Cols - 1).Text = "本次";
                    grid.Cell(6, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "#";

                }
                if (grid1.Cell(rowc, 3).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(4, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text + "班名";
                    grid.Cell(5, grid.Cols - 1).Text = "班名";
                    grid.Cell(6, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "班名#";
                }
                if (grid1.Cell(rowc, 4).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(4, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text + "校名";
                    grid.Cell(5, grid.Cols - 1).Text = "校名";
                    grid.Cell(6, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "校名#";
                    // Column of the current school rank, used by the progress formula below.
                    tcols = grid.Cols - 1;
                }
                if (grid1.Cell(rowc, 5).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(4, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text + "等级";
                    grid.Cell(5, grid.Cols - 1).Text = "等级";
                    grid.Cell(6, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "等级#";
                }
                if (grid1.Cell(rowc, 6).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(4, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text;
                    grid.Cell(5, grid.Cols - 1).Text = "上次";
                    grid.Cell(6, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "(2)#";
                }
                if (grid1.Cell(rowc, 7).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(4, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text + "班名";
                    grid.Cell(5, grid.Cols - 1).Text = "上次班名";
                    grid.Cell(6, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "班名(2)#";
                }
                if (grid1.Cell(rowc, 8).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(4, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text + "校名";
                    grid.Cell(5, grid.Cols - 1).Text = "上次校名";
                    grid.Cell(6, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "校名(2)#";
                    // Column of the previous school rank, used by the progress formula below.
                    jcols = grid.Cols - 1;
                }
                if (grid1.Cell(rowc, 9).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(4, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text + "等级";
                    grid.Cell(5, grid.Cols - 1).Text = "上次等级";
                    grid.Cell(6, grid.Cols - 1).Text = "#" + grid1.Cell(rowc, 1).Text + "等级(2)#";
                }
                if (grid1.Cell(rowc, 10).Text == "1")
                {
                    grid.Cols = grid.Cols + 1;
                    grid.Cell(4, grid.Cols - 1).Text = grid1.Cell(rowc, 1).Text;
                    grid.Cell(5, grid.Cols - 1).Text = "进步";
                    // The score-book puts the same column-reference formula in row 6 that tomb2
                    // puts in row 3. It uses the tcols and jcols set earlier for this same
                    // subject.
                    grid.Cell(6, grid.Cols - 1).Text = "=L" + jcols.ToString()+"-L"+tcols.ToString()+"";
                }
                // One column merges rows 4 and 5 for the subject; several columns merge the
                // subject name across row 4.
                if (jb == grid.Cols - 1)
                {
                    grid.Range(4, jb, 5, jb).MergeCells = true;
                }
                else
                {
                    grid.Range(4, jb, 4, grid.Cols - 1).MergeCells = true;
                }
            }

            //加字段头
            intcol = grid.Cols;
            // The trailing fields close each block, so in the two-column layout they appear once
            // in each half.
            grid.Cols = grid.Cols + lstzd2.Count;
            for (int i = 0; i < lstzd2.Count; i++)
            {
                grid.Cell(4, i + intcol).Text = lstzd2[i];
                grid.Cell(6, i + intcol).Text = "#" + lstzd2[i] + "#";
                grid.Range(4, i + intcol, 5, i + intcol).MergeCells = true;
            }

        }
        /// <summary>
        /// Closes without building, so the owner's grid keeps its current template.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The row-number and subject columns are locked so only the tick boxes can be changed.
        /// </summary>
        private void grid1_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            // The lock follows the current cell. Entering column 0 or 1 locks the grid, and moving
            // to any tick column unlocks it again.
            if (e.Col <= 1)
            {
                grid1.Locked = true;
                return;
            }
            else
            {
                grid1.Locked = false;
            }
        }

        /// <summary>
        /// Double-clicking a subject cell removes that row, as the group box caption tells the
        /// user.
        /// </summary>
        private void grid1_DoubleClick(object Sender, EventArgs e)
        {
            // Only a double-click whose selection starts in column 1 removes a row. Double-clicks
            // on tick cells do nothing here.
            if (grid1.Selection.FirstCol == 1)
            {
                this.grid1.RemoveItem(grid1.Selection.FirstRow);
            }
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
        /// Designer layout. The Cols value of 15 set here is overwritten by Load, which sets 11.
        /// The form's Name differs from the class name, and Load is wired to frmcjzdtomb_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScoreTemplateForm));
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.grid1 = new FlexCell.Grid();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox2
            // 
            this.listBox2.ColumnWidth = 130;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(10, 20);
            this.listBox2.MultiColumn = true;
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(321, 136);
            this.listBox2.TabIndex = 19;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            this.listBox2.DoubleClick += new System.EventHandler(this.listBox2_DoubleClick);
            // 
            // grid1
            // 
            this.grid1.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.Cols = 15;
            this.grid1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.grid1.DefaultRowHeight = ((short)(23));
            this.grid1.DisplayRowArrow = true;
            this.grid1.DisplayRowNumber = true;
            this.grid1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grid1.Location = new System.Drawing.Point(6, 17);
            this.grid1.Name = "grid1";
            this.grid1.ReadonlyFocusRect = FlexCell.FocusRectEnum.None;
            this.grid1.Rows = 1;
            this.grid1.Size = new System.Drawing.Size(580, 342);
            this.grid1.TabIndex = 32;
            this.grid1.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            this.grid1.DoubleClick += new FlexCell.Grid.DoubleClickEventHandler(this.grid1_DoubleClick);
            this.grid1.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(this.grid1_RowColChange);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(778, 435);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(93, 27);
            this.button1.TabIndex = 28;
            this.button1.Text = "生成模板";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(877, 435);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(87, 27);
            this.button2.TabIndex = 29;
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkedListBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(342, 112);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "成绩表字段(放在科目前）";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.ColumnWidth = 120;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(13, 17);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(318, 84);
            this.checkedListBox1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBox2);
            this.groupBox2.Location = new System.Drawing.Point(12, 127);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(342, 167);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "科目";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkedListBox2);
            this.groupBox3.Location = new System.Drawing.Point(10, 300);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(344, 114);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "成绩表字段(放在科目后)";
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.CheckOnClick = true;
            this.checkedListBox2.ColumnWidth = 120;
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Location = new System.Drawing.Point(10, 22);
            this.checkedListBox2.MultiColumn = true;
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(323, 84);
            this.checkedListBox2.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox1);
            this.groupBox4.Controls.Add(this.grid1);
            this.groupBox4.Location = new System.Drawing.Point(360, 9);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(599, 405);
            this.groupBox4.TabIndex = 33;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "选择科目(双击科目删除行)";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(14, 374);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(264, 16);
            this.checkBox1.TabIndex = 33;
            this.checkBox1.Text = "成绩册共有2栏(分2栏时，必须选择班级字段)";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // ScoreTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 474);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmcjzdtomb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "根据所选择的统计项目生成模板";
            this.Load += new System.EventHandler(this.frmcjzdtomb_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
