/*
 * Lets the user edit the large and small question settings of one score table, one subject at a
 * time. Choosing a subject in the tree rebinds grid1 with LargeQuestionSettings rows and grid2
 * with Tbcjxtsz rows. Both are filtered by 父id equal to opencjb.id and by the subject name. Each
 * edited cell is written back at once through Updatezd, keyed by the row's id. The shared flags pd
 * and lrpd stop loaded values from being saved and hold the cursor on a rejected 满分. The toolbar
 * buttons change question counts, print, export, save column widths or import, then reload the
 * grids whose rows may have changed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.Common;

namespace calnotra
{
    /// <summary>
    /// Edits one score table's large and small question settings, one subject at a time; opencjb
    /// must be set before the form loads.
    /// </summary>
    public class frmszcjdt : Form
    {
        /// <summary>
        /// Three of its values are read here: id as the 父id filter, 成绩表名 for the window and print
        /// titles, and 科目 as a comma-separated subject list.
        /// </summary>
        public ScoreTables.ScoreTableInfo opencjb = new ScoreTables.ScoreTableInfo();

        /// <summary>
        /// True while a grid is being rebound, so that the CellChange handlers do not write the
        /// loaded values back to the database.
        /// </summary>
        bool pd = false;
        /// <summary>
        /// Set when a 满分 edit is rejected; the LeaveCell handlers then keep the cursor in the cell.
        /// Every new edit clears it first.
        /// </summary>
        bool lrpd = false;
        /// <summary>
        /// Subject of the selected tree node; empty for "全部" or no selection, which blocks the
        /// count buttons.
        /// </summary>
        string km = "";

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton5;
        private Panel panel2;
        private Label label1;
        private Panel panel3;
        private Splitter splitter1;
        private TreeView tv1;
        private Panel panel1;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton11;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton13;
        private ToolStripButton toolStripButton14;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton15;
        private ToolStripSeparator toolStripSeparator8;
        private FlexCell.Grid grid1;
        private Splitter splitter2;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButton12;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton18;
        private ToolStripButton toolStripButton19;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButton20;
        private ToolStripSeparator toolStripSeparator10;
        private FlexCell.Grid grid2;

        /// <summary>
        /// Only builds the controls; the grids stay empty (one header row, three columns) until
        /// Load selects a subject.
        /// </summary>
        public frmszcjdt()
        {
            InitializeComponent();
        }

        private void frmszcjdt_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed caption with one naming the open table.
            Text = "设置" + opencjb.成绩表名 + "各科大小题名称";

            //加载科目列表
            bdkm();
        }

        /// <summary>
        /// Builds the subject tree under one "全部" root and leaves out "总分", which has no questions.
        /// </summary>
        private void bdkm()
        {
            TreeNode nod = tv1.Nodes.Add("全部");

            // For example, "语文,数学,总分" yields the nodes 语文 and 数学 under 全部.
            string[] str = opencjb.科目.Split(',');

            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] != "总分")
                {
                    nod.Nodes.Add(str[i]);
                }
            }

            // Selecting the first subject raises AfterSelect, which loads both grids; with no
            // subjects only the large question grid is bound, to an empty result.
            if (nod.Nodes.Count > 0)
            {
                // Setting SelectedNode in code raises AfterSelect just like a click, so both grids
                // are bound before the form is shown.
                tv1.SelectedNode = nod.Nodes[0];
            }
            else
            {
                bdsj();
            }

            // Expanding after the selection keeps every subject visible under the root.
            tv1.ExpandAll();
        }

        /// <summary>
        /// Binds the small question grid to the selected subject; mirrors bdsj.
        /// </summary>
        private void bdsj2()
        {
            pd = true;
            string tj = "";
            // Both binders reset km, and AfterSelect calls them in turn with the same node, so km
            // ends up as the same subject.
            km = "";

            // No selection and "全部" both filter on id=-1 and get an empty grid, and km stays
            // empty.
            if (tv1.SelectedNode == null)
            {
                tj = " id=-1";
            }
            else if (tv1.SelectedNode.Text == "全部")
            {
                tj = "id=-1";
            }
            else
            {
                km = tv1.SelectedNode.Text;
                // Single quotes in the subject are doubled so it stays one SQL string literal,
                // e.g. a'b becomes 'a''b'.
                tj = " 父id=" + opencjb.id + " and 科目='" + tv1.SelectedNode.Text.Replace("'", "''") + "'";
            }

            Tbcjxtsz bll = new Tbcjxtsz();
            // The condition string is passed as is, and only the first table of the result is
            // used.
            DataSet ds = bll.GetList(tj);
            DataTable dtt = ds.Tables[0];

            CommonUtil.bindgrid(dtt, grid2);
            // The key "设置小题" is also passed to savegridwith by the small question save-widths
            // button, so widths saved there are applied on every rebind.
            CommonUtil.szgridwith(grid2, "设置小题");
            // Keeps the leading columns frozen while scrolling; this grid freezes one more than
            // the large question grid.
            grid2.FixedCols = 5;

            // Starts at column 1 because column 0 shows row numbers; the 父id column is only needed
            // for filtering, so it is hidden.
            for (int j = 1; j < grid2.Cols; j++)
            {
                if (grid2.Cell(0, j).Text == "父id")
                {
                    grid2.Column(j).Visible = false;
                }
            }

            pd = false;
        }

        /// <summary>
        /// Binds the large question grid to the selected subject. Like bdsj2, it sets pd during
        /// binding, resets km and hides 父id, but it freezes four columns and reads
        /// LargeQuestionSettings.
        /// </summary>
        private void bdsj()
        {
            pd = true;
            string tj = "";
            km = "";

            if (tv1.SelectedNode == null)
            {
                tj = " id=-1";
            }
            else if (tv1.SelectedNode.Text == "全部")
            {
                tj = "id=-1";
            }
            else
            {
                km = tv1.SelectedNode.Text;
                tj = " 父id=" + opencjb.id + " and 科目='" + tv1.SelectedNode.Text.Replace("'", "''") + "'";
            }

            LargeQuestionSettings bll = new LargeQuestionSettings();
            DataSet ds = bll.GetList(tj);
            DataTable dtt = ds.Tables[0];

            CommonUtil.bindgrid(dtt, grid1);
            // Uses the key "设置大题", the same one toolStripButton15 saves under.
            CommonUtil.szgridwith(grid1, "设置大题");
            grid1.FixedCols = 4;

            for (int j = 1; j < grid1.Cols; j++)
            {
                if (grid1.Cell(0, j).Text == "父id")
                {
                    grid1.Column(j).Visible = false;
                }
            }

            pd = false;
        }

        /// <summary>
        /// Both grids follow the subject; the 小题范围 check reads grid2's row count, so grid2 must
        /// also match the subject.
        /// </summary>
        private void tv1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            bdsj();
            bdsj2();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripButton15_Click_1(object sender, EventArgs e)
        {
            // The saved widths take effect the next time bdsj runs.
            CommonUtil.savegridwith(grid1, "设置大题");
            CommonUtil.msginfo("保存列宽成功");
        }

        private void toolStripButton14_Click_1(object sender, EventArgs e)
        {
            CommonUtil.GridtoExcel(grid1, true, true);
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so repeated printing does not stack titles; the empty second title
                // adds a blank line under the heading.
                grid1.ReportTitles.Clear();
                // Both titles use the same font and centring; only the first holds text.
                grid1.ReportTitles.Add(new FlexCell.ReportTitle(opencjb.成绩表名 + "大题设置",
                 new Font("Arial", 14, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                grid1.ReportTitles.Add(new FlexCell.ReportTitle("", new Font("Arial", 14, FontStyle.Bold),
                 HorizontalAlignment.Center, Color.Black, true, 0));

                grid1.PageSetup.PrintGridLines = true;
                // Prints the header row and the frozen leading columns set in bdsj along with the
                // data.
                grid1.PageSetup.PrintFixedRow = true;
                grid1.PageSetup.PrintFixedColumn = true;
                grid1.PageSetup.BlackAndWhite = true;
                CommonUtil.PrintPreview(grid1);
            }
            catch (Exception)
            {
                // Any exception from building the titles or the preview ends up here and shows the
                // printer message.
                CommonUtil.msginfo("请检查是否安装有打印机!");
            }
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            // km is empty when 全部 or nothing is selected, so the dialog never opens without a real
            // subject.
            if (km == "")
            {
                CommonUtil.msginfo("请选择科目!");
                return;
            }

            frmszstsl frm = new frmszstsl();
            // szdt is true here and false in the small question button; the dialog also receives
            // the subject and current count.
            frm.szdt = true;
            frm.km = km;
            // Current number of large questions: all rows minus the header row.
            frm.stsl = grid1.Rows - 1;

            // ShowDialog blocks until the dialog closes, so the reload below sees its changes.
            frm.ShowDialog();
            // Reloads after the dialog so the grid shows the rows it added or removed.
            bdsj();
        }

        private void grid1_CellChanging(object Sender, FlexCell.Grid.CellChangingEventArgs e)
        {

        }

        /// <summary>
        /// Saves one edited cell of a large question row straight to the database, keyed by the
        /// row's id column.
        /// </summary>
        private void grid1_CellChange(object Sender, FlexCell.Grid.CellChangeEventArgs e)
        {
            if (pd == true)
                return;

            // Cleared at the start of each edit, so an earlier rejected 满分 in either grid stops
            // holding the cursor.
            lrpd = false;
            // The header text is also passed to Updatezd as the field name, so header captions
            // must match stored field names.
            string lm = grid1.Cell(0, e.Col).Text;
            string nr = grid1.Cell(e.Row, e.Col).Text;
            // Text is the default type; only the 满分 column is sent as 数值型.
            string nrtype = "文本型";

            LargeQuestionSettings bll = new LargeQuestionSettings();

            // The id column is found by header text, case-insensitive, so column order may change.
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text.ToLower() == "id")
                {
                    bll.id = Convert.ToInt32(grid1.Cell(e.Row, i).Text);
                    break;
                }
            }

            // Normalises the range before checking it: spaces go and full-width digits and dash
            // become ASCII, e.g. "３－５" becomes "3-5". The cleaned text is written back into the
            // cell.
            if (lm == "小题范围" && nr != "")
            {
                nr = nr.Replace(" ", "");
                nr = nr.Replace("－", "-");
                nr = nr.Replace("１", "1");
                nr = nr.Replace("２", "2");
                nr = nr.Replace("３", "3");
                nr = nr.Replace("４", "4");
                nr = nr.Replace("５", "5");
                nr = nr.Replace("６", "6");
                nr = nr.Replace("７", "7");
                nr = nr.Replace("８", "8");
                nr = nr.Replace("９", "9");
                nr = nr.Replace("０", "0");

                // The cleaned form is shown even when the checks below then clear it.
                grid1.Cell(e.Row, e.Col).Text = nr;
                // Every part split on '-' must be an integer no greater than the number of small
                // questions, which is grid2's rows minus the header. With 10 small questions "3-5"
                // passes and "3-12" is cleared.
                string[] str = nr.Split('-');

                // A single number such as "5" gives one part, "3-5" gives two, and each is checked
                // the same way.
                for (int i = 0; i < str.Count(); i++)
                {
                    if (!CommonUtil.IsNumber(str[i]))
                    {
                        CommonUtil.msginfo("小题范围格式不正确。例：3-5(表示第3题到第5题)。");
                        grid1.Cell(e.Row, e.Col).Text = "";
                        // Unlike a bad 满分, a bad range does not lock the cursor; the cell is only
                        // emptied.
                        lrpd = false;
                        // Returning here skips Updatezd, so the rejected text is never saved.
                        return;
                    }

                    if (Convert.ToInt32(str[i]) > grid2.Rows - 1)
                    {
                        CommonUtil.msginfo("小题范围超过当前已设置小题数量。");
                        grid1.Cell(e.Row, e.Col).Text = "";
                        lrpd = false;
                        return;
                    }
                }
            }
            
            // 满分 is stored as a number; an empty value is allowed, any non-integer is cleared.
            if (lm == "满分")
            {
                // The type is set before validation so that an accepted value, including an empty
                // one, is saved as 数值型.
                nrtype = "数值型";
                if (CommonUtil.IsNumber(nr) == false && nr != "")
                {
                    CommonUtil.msginfo("列：" + grid1.Cell(0, e.Col).Text + "必须为数值型数据！");
                    grid1.Cell(e.Row, e.Col).Text = "";
                    // Set after the cell is cleared; the LeaveCell handler then cancels any move
                    // until another edit clears the flag.
                    lrpd = true;
                    return;
                }
            }

            // Non-range, non-score columns are saved as text without checking.
            bll.Updatezd(lm, nr, nrtype);

        }

        /// <summary>
        /// Cancelling the leave keeps focus on the cleared 满分 cell, so the user must enter a valid
        /// value there first.
        /// </summary>
        private void grid1_LeaveCell(object Sender, FlexCell.Grid.LeaveCellEventArgs e)
        {
            if (lrpd == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same print setup as the large question print button, applied to grid2 with a 小题设置 title.
        /// </summary>
        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            try
            {
                grid2.ReportTitles.Clear();
                grid2.ReportTitles.Add(new FlexCell.ReportTitle(opencjb.成绩表名 + "小题设置",
                 new Font("Arial", 14, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                grid2.ReportTitles.Add(new FlexCell.ReportTitle("", new Font("Arial", 14, FontStyle.Bold),
                 HorizontalAlignment.Center, Color.Black, true, 0));

                grid2.PageSetup.PrintGridLines = true;
                grid2.PageSetup.PrintFixedRow = true;
                grid2.PageSetup.PrintFixedColumn = true;
                grid2.PageSetup.BlackAndWhite = true;
                CommonUtil.PrintPreview(grid2);
            }
            catch (Exception)
            {
                CommonUtil.msginfo("请检查是否安装有打印机!");
            }
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            if (km == "")
            {
                CommonUtil.msginfo("请选择科目!");
                return;
            }

            frmszstsl frm = new frmszstsl();
            frm.szdt = false;
            frm.km = km;
            // Current number of small questions, excluding the header row.
            frm.stsl = grid2.Rows - 1;

            frm.ShowDialog();
            // Only grid2 is reloaded, but later 小题范围 checks in grid1 read grid2.Rows and so use
            // the new count at once.
            bdsj2();
        }

        private void toolStripButton19_Click(object sender, EventArgs e)
        {
            CommonUtil.GridtoExcel(grid2, true, true);
        }

        private void toolStripButton20_Click(object sender, EventArgs e)
        {
            CommonUtil.savegridwith(grid2, "设置小题");
            CommonUtil.msginfo("保存列宽成功");
        }

        /// <summary>
        /// Shares lrpd with grid1, so a rejected 满分 in either grid holds the cursor in the grid
        /// where it happened.
        /// </summary>
        private void grid2_LeaveCell(object Sender, FlexCell.Grid.LeaveCellEventArgs e)
        {
            if (lrpd == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same as grid1_CellChange for small questions, without the range check.
        /// </summary>
        private void grid2_CellChange(object Sender, FlexCell.Grid.CellChangeEventArgs e)
        {
            if (pd == true)
                return;

            // Resets the flag shared with grid1, so any new edit releases the cursor lock.
            lrpd = false;
            string lm = grid2.Cell(0, e.Col).Text;
            string nr = grid2.Cell(e.Row, e.Col).Text;
            string nrtype = "文本型";

            // Small question rows are read and written through Tbcjxtsz, the same class bdsj2
            // binds from.
            Tbcjxtsz bll = new Tbcjxtsz();

            for (int i = 1; i < grid2.Cols; i++)
            {
                if (grid2.Cell(0, i).Text.ToLower() == "id")
                {
                    bll.id = Convert.ToInt32(grid2.Cell(e.Row, i).Text);
                    break;
                }
            }

            // The small question grid validates only 满分; every other column, including any range
            // text, is saved as text.
            if (lm == "满分")
            {
                nrtype = "数值型";
                if (CommonUtil.IsNumber(nr) == false && nr != "")
                {
                    CommonUtil.msginfo("列：" + grid2.Cell(0, e.Col).Text + "必须为数值型数据！");
                    grid2.Cell(e.Row, e.Col).Text = "";
                    // Holds the cursor just as in grid1; 458 names the column from its header
                    // text.
                    lrpd = true;
                    return;
                }
            }

            bll.Updatezd(lm, nr, nrtype);

        }

        /// <summary>
        /// The import may change both lists, so both grids are reloaded afterwards.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // No table or subject is passed to the import dialog; the grids reload from the
            // database once it closes.
            ExamSettingsImportForm frm = new ExamSettingsImportForm();
            frm.ShowDialog();
            bdsj();
            bdsj2();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the main toolbar and label strip at the top, then a tree on the left
        /// and, past a splitter, the large question grid with its toolbar above a second splitter
        /// and the small question grid with its own toolbar. Controls are added in the reverse of
        /// their docking order because WinForms docks the last-added control first, so toolStrip1
        /// ends up at the very top. The grid, tree, button and Load events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmszcjdt));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripButton5 = new ToolStripButton();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.panel3 = new Panel();
            this.panel1 = new Panel();
            this.grid2 = new FlexCell.Grid();
            this.toolStrip3 = new ToolStrip();
            this.toolStripButton12 = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripButton18 = new ToolStripButton();
            this.toolStripButton19 = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripButton20 = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.splitter2 = new Splitter();
            this.grid1 = new FlexCell.Grid();
            this.toolStrip2 = new ToolStrip();
            this.toolStripButton11 = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripButton13 = new ToolStripButton();
            this.toolStripButton14 = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripButton15 = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.splitter1 = new Splitter();
            this.tv1 = new TreeView();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton3,
                this.toolStripSeparator4,
                this.toolStripButton5});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(817, 35);
            this.toolStrip1.TabIndex = 18;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = Properties.Resources.ExcelReport32;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(93, 32);
            this.toolStripButton3.Text = "从指定考试导入";
            this.toolStripButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 35);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = Properties.Resources.exit;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(33, 32);
            this.toolStripButton5.Text = "退出";
            this.toolStripButton5.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(817, 44);
            this.panel2.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(55, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "科目列表";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.splitter1);
            this.panel3.Controls.Add(this.tv1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 79);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(817, 433);
            this.panel3.TabIndex = 23;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grid2);
            this.panel1.Controls.Add(this.toolStrip3);
            this.panel1.Controls.Add(this.splitter2);
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(209, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(604, 429);
            this.panel1.TabIndex = 28;
            // 
            // grid2
            // 
            this.grid2.CheckedImage = ((Bitmap)(resources.GetObject("grid2.CheckedImage")));
            this.grid2.Cols = 3;
            this.grid2.DefaultFont = new Font("宋体", 9F);
            this.grid2.DefaultRowHeight = ((short)(23));
            this.grid2.DisplayRowNumber = true;
            this.grid2.Dock = DockStyle.Fill;
            this.grid2.EnterKeyMoveTo = FlexCell.MoveToEnum.NextRow;
            this.grid2.Font = new Font("Tahoma", 9F);
            this.grid2.GridColor = Color.FromArgb(192, 192, 192);
            this.grid2.Location = new Point(0, 294);
            this.grid2.Name = "grid2";
            this.grid2.Rows = 1;
            this.grid2.Size = new Size(604, 135);
            this.grid2.TabIndex = 34;
            this.grid2.UncheckedImage = ((Bitmap)(resources.GetObject("grid2.UncheckedImage")));
            this.grid2.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.grid2_CellChange);
            this.grid2.LeaveCell += new FlexCell.Grid.LeaveCellEventHandler(this.grid2_LeaveCell);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton12,
                this.toolStripSeparator6,
                this.toolStripButton18,
                this.toolStripButton19,
                this.toolStripSeparator9,
                this.toolStripButton20,
                this.toolStripSeparator10});
            this.toolStrip3.Location = new Point(0, 259);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new Size(604, 35);
            this.toolStrip3.TabIndex = 33;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.Image = Properties.Resources.新建;
            this.toolStripButton12.ImageTransparentColor = Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new Size(69, 32);
            this.toolStripButton12.Text = "设置小题数";
            this.toolStripButton12.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton12.Click += new EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 35);
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.Image = Properties.Resources.Icon001091;
            this.toolStripButton18.ImageTransparentColor = Color.Magenta;
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.Size = new Size(33, 32);
            this.toolStripButton18.Text = "打印";
            this.toolStripButton18.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton18.Click += new EventHandler(this.toolStripButton18_Click);
            // 
            // toolStripButton19
            // 
            this.toolStripButton19.Image = Properties.Resources.toexcel;
            this.toolStripButton19.ImageTransparentColor = Color.Magenta;
            this.toolStripButton19.Name = "toolStripButton19";
            this.toolStripButton19.Size = new Size(63, 32);
            this.toolStripButton19.Text = "导出Excel";
            this.toolStripButton19.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton19.Click += new EventHandler(this.toolStripButton19_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 35);
            // 
            // toolStripButton20
            // 
            this.toolStripButton20.Image = Properties.Resources.Icon0600;
            this.toolStripButton20.ImageTransparentColor = Color.Magenta;
            this.toolStripButton20.Name = "toolStripButton20";
            this.toolStripButton20.Size = new Size(57, 32);
            this.toolStripButton20.Text = "保存列宽";
            this.toolStripButton20.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton20.Click += new EventHandler(this.toolStripButton20_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 35);
            // 
            // splitter2
            // 
            this.splitter2.Dock = DockStyle.Top;
            this.splitter2.ImeMode = ImeMode.NoControl;
            this.splitter2.Location = new Point(0, 254);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new Size(604, 5);
            this.splitter2.TabIndex = 32;
            this.splitter2.TabStop = false;
            // 
            // grid1
            // 
            this.grid1.CheckedImage = ((Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.Cols = 3;
            this.grid1.DefaultFont = new Font("宋体", 9F);
            this.grid1.DefaultRowHeight = ((short)(23));
            this.grid1.DisplayRowNumber = true;
            this.grid1.Dock = DockStyle.Top;
            this.grid1.EnterKeyMoveTo = FlexCell.MoveToEnum.NextRow;
            this.grid1.Font = new Font("Tahoma", 9F);
            this.grid1.GridColor = Color.FromArgb(192, 192, 192);
            this.grid1.Location = new Point(0, 35);
            this.grid1.Name = "grid1";
            this.grid1.Rows = 1;
            this.grid1.Size = new Size(604, 219);
            this.grid1.TabIndex = 31;
            this.grid1.UncheckedImage = ((Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            this.grid1.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.grid1_CellChange);
            this.grid1.CellChanging += new FlexCell.Grid.CellChangingEventHandler(this.grid1_CellChanging);
            this.grid1.LeaveCell += new FlexCell.Grid.LeaveCellEventHandler(this.grid1_LeaveCell);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton11,
                this.toolStripSeparator5,
                this.toolStripButton13,
                this.toolStripButton14,
                this.toolStripSeparator7,
                this.toolStripButton15,
                this.toolStripSeparator8});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(604, 35);
            this.toolStrip2.TabIndex = 30;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Image = Properties.Resources.Icon0004;
            this.toolStripButton11.ImageTransparentColor = Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new Size(69, 32);
            this.toolStripButton11.Text = "设置大题数";
            this.toolStripButton11.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton11.Click += new EventHandler(this.toolStripButton11_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 35);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.Image = Properties.Resources.Icon001091;
            this.toolStripButton13.ImageTransparentColor = Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new Size(33, 32);
            this.toolStripButton13.Text = "打印";
            this.toolStripButton13.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton13.Click += new EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Image = Properties.Resources.toexcel;
            this.toolStripButton14.ImageTransparentColor = Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new Size(63, 32);
            this.toolStripButton14.Text = "导出Excel";
            this.toolStripButton14.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton14.Click += new EventHandler(this.toolStripButton14_Click_1);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 35);
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.Image = Properties.Resources.Icon0600;
            this.toolStripButton15.ImageTransparentColor = Color.Magenta;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Size = new Size(57, 32);
            this.toolStripButton15.Text = "保存列宽";
            this.toolStripButton15.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton15.Click += new EventHandler(this.toolStripButton15_Click_1);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 35);
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(203, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(6, 429);
            this.splitter1.TabIndex = 25;
            this.splitter1.TabStop = false;
            // 
            // tv1
            // 
            this.tv1.Dock = DockStyle.Left;
            this.tv1.Font = new Font("宋体", 10.5F);
            this.tv1.ItemHeight = 20;
            this.tv1.Location = new Point(0, 0);
            this.tv1.Name = "tv1";
            this.tv1.Size = new Size(203, 429);
            this.tv1.TabIndex = 21;
            this.tv1.AfterSelect += new TreeViewEventHandler(this.tv1_AfterSelect);
            // 
            // frmszcjdt
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(817, 512);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmszcjdt";
            this.Text = "设置成绩分析大题";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmszcjdt_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
