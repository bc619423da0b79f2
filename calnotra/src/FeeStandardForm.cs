/*
 * Lets staff view and edit the fee amount for each fee item, filtered by fee category, student
 * type, term and grade, in a docked window. On load the combo boxes and term list are filled, and
 * bdsj runs. bdsj builds an SQL filter from the four selections, inserts a row for each fee item
 * of the category that lacks one, queries again and binds the grid. The grade tree, the student
 * type and term combo boxes and the query button all call bdsj again. The field pd is shared by
 * load, bdsj and CellChange, and it decides whether an edit in the 收费标准 column is written back by
 * row id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;

namespace calnotra
{
    /// <summary>
    /// A DockContent from the WeifenLuo docking library, so the form can be hosted as a docked
    /// pane. It opens maximized when shown on its own.
    /// </summary>
    public class FeeStandardForm : DockContent
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton10;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton5;
        private Panel panel1;
        private Label label2;
        private ComboBox comboBox1;
        private Label label10;
        private Button simpleButton1;
        private ComboBox comboBox2;
        private Label label1;
        private FlexCell.Grid grid1;
        private Splitter splitter1;
        private TreeView tv1;
        private Label label3;
        private ComboBox comboBox3;
        private ToolStripButton 帮助LToolStripButton;

        public FeeStandardForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// False from construction until load finishes, and again during every bdsj rebind. It is
        /// true only while the grid holds user edits that CellChange should save.
        /// </summary>
        bool pd;
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        private void bdxq()//绑定学期设置当前学期
        {
            Bririnor.BLL.Tbxq bll = new Bririnor.BLL.Tbxq();
            // An empty filter returns every term row. The 学期 column fills the list and 当前学期 marks
            // the current one.
            DataTable dt = bll.GetList("");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox3.Items.Add(dt.Rows[i]["学期"].ToString());
                // If several terms are marked current, the last one wins. If none is, the check
                // below selects the first term.
                if (dt.Rows[i]["当前学期"].ToString() == "是")
                {
                    // comboBox3 has no designer items and bdxq runs once from load, so index i is
                    // always the item just added for row i. Each assignment also raises
                    // comboBox3_SelectedIndexChanged, which runs bdsj.
                    comboBox3.SelectedIndex = i;
                }
            }
            if (comboBox3.Items.Count > 0 && comboBox3.Text == "")
            {
                comboBox3.SelectedIndex = 0;
            }
        }
        private void frmszsfbz_Load(object sender, EventArgs e)
        {
            //绑定新生招生收费
            comboBox1.SelectedIndex = 0;

            CommonUtil.FillDictComboBox("学生类别", "招生", comboBox2);//添加学生类别

            bdxq();//绑定学期设置当前学期

            //绑定数据
            bdsj();
            // Setting SelectedIndex in bdxq and on comboBox1 raises the change handlers during
            // load. Those handlers rebuild the tree and rebind the grid, so the field flag is set
            // only after all of them have run.
            pd = true;
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // Saved under the same key that szgridwith reads at the end of bdsj, so the widths
            // come back on each rebind.
            CommonUtil.savegridwith(grid1, "设置收费标准");
            CommonUtil.msginfo("保存列宽成功!");
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)//打印
        {
            grid1.ReportTitles.Clear();
            // The heading joins category and student type. For example, 新生招生收费 and 行政收费 give
            // "新生招生收费行政收费收费标准".
            grid1.ReportTitles.Add(new FlexCell.ReportTitle(comboBox1.Text + comboBox2.Text + "收费标准", new Font("Arial", 18, FontStyle.Bold), System.Windows.Forms.HorizontalAlignment.Center, Color.Black, true, 0));
            // The empty second title adds a blank line between the heading and the grid.
            grid1.ReportTitles.Add(new FlexCell.ReportTitle("", new Font("Arial", 18, FontStyle.Bold), System.Windows.Forms.HorizontalAlignment.Center, Color.Black, true, 0));

            grid1.PageSetup.PrintGridLines = true;//打印表格线	
            grid1.PageSetup.PrintFixedRow = true;//固定标题	
            grid1.PageSetup.PrintFixedColumn = true;//固定列	
            grid1.PageSetup.BlackAndWhite = true;//黑白打印	
            CommonUtil.PrintPreview(grid1);
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            CommonUtil.GridtoExcel(grid1, true, false);
        }

        /// <summary>
        /// Grade name taken from the selected tree node. Empty means no grade filter, and newly
        /// added rows get an empty grade.
        /// </summary>
        string lj = "";
        /// <summary>
        /// Only the node text is used, so a grade whose name is 全部 could not be told apart from the
        /// root.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tv1.SelectedNode == null)
            {
                return;
            }
            // Selecting the root node clears lj, and so the grade filter.
            if (tv1.SelectedNode.Text == "全部")
                lj = "";
            else
                lj = tv1.SelectedNode.Text;
            //绑定数据
            bdsj();
        }
        private void bdsj()//绑定数据
        {
            // Clears the field flag so that CellChange ignores the cell writes made while the grid
            // is rebound. Otherwise every bound value would be written back through updatesfbz.
            pd = false;
            string strwhere = "";
            // Each part is joined with "and" only when strwhere already has text. For example,
            // 学期报名收费, no grade, no student type and term T1 give " 类别='学期报名收费' and   (学生类型 is null
            // or 学生类型='') and  学期='T1'".
            if (comboBox1.Text != "")//新生招生还是学期报名
            {
                strwhere = " 类别='" + SqlText(comboBox1.Text) + "'";
            }
            if (lj != "")//年级
            {
                if (strwhere == "")
                {
                    strwhere = " 年级='" + SqlText(lj) + "'";
                }
                else
                {
                    strwhere = strwhere + " and  年级='" + SqlText(lj) + "'";
                }
            }
            if (comboBox2.Text != "")//学生类别
            {
                if (strwhere == "")
                {
                    strwhere = " 学生类型='" + SqlText(comboBox2.Text) + "'";
                }
                else
                {
                    strwhere = strwhere + " and  学生类型='" + SqlText(comboBox2.Text) + "'";
                }
            }
            else
            {//处理空的
                // An empty student type matches only rows stored without a type, not every type.
                // Rows added below under this selection store the empty text.
                if (strwhere == "")
                {
                    strwhere = " (学生类型 is null or 学生类型='')";
                }
                else
                {
                    strwhere = strwhere + " and   (学生类型 is null or 学生类型='')";
                }
            }

            if (comboBox3.Text != "")//学期
            {
                if (strwhere == "")
                {
                    strwhere = " 学期='" + SqlText(comboBox3.Text) + "'";
                }
                else
                {
                    strwhere = strwhere + " and  学期='" + SqlText(comboBox3.Text) + "'";
                }
            }


            // The same instance serves both queries and also holds the field values for each Add
            // call.
            Bririnor.BLL.Tbsfbz bll = new Bririnor.BLL.Tbsfbz();
            DataSet ds = bll.GetList(strwhere);
            DataTable dt = ds.Tables[0];


            //判断是否所有的收费项目都拥有了
            DataTable dtsfxm = getsfxm();
            // Names are compared as text against dt as fetched before this loop. dt is not
            // refreshed while rows are added.
            for (int x = 0; x < dtsfxm.Rows.Count; x++)
            {
                // This local flag is separate from the field pd and only records whether the
                // current fee item already has a row.
                bool pd = false;
                for (int y = 0; y < dt.Rows.Count; y++)
                {
                    if (dt.Rows[y]["收费名称"].ToString() == dtsfxm.Rows[x]["收费名称"].ToString())
                    {
                        pd = true;
                    }
                }
                // Adds a row for each fee item of the chosen category that is missing for this
                // category, student type, term and grade. The amount is left for staff to enter.
                if (!pd)
                {
                    // Only 收费名称 changes between iterations. The other fields are set again to the
                    // same current selections.
                    bll.类别 = comboBox1.Text;
                    bll.学生类型 = comboBox2.Text;
                    bll.学期 = comboBox3.Text;
                    bll.年级 = lj;
                    bll.收费名称 = dtsfxm.Rows[x]["收费名称"].ToString();
                    bll.Add();
                }
            }

            // Queries again with the same filter so that rows added above appear in the grid.
            ds = bll.GetList(strwhere);
            dt = ds.Tables[0];


            // Keeps only the header row before binding, so rows from the previous filter do not
            // remain.
            grid1.Rows = 1;
            // bindgrid fills the grid from dt, including the id column that CellChange and delete
            // look up by header.
            CommonUtil.bindgrid(dt, grid1);
            CommonUtil.szgridwith(grid1, "设置收费标准");
            // Edits made by staff are saved from here on.
            pd = true;
        }
        /// <summary>
        /// Filters only by fee category, so every student type, term and grade gets the same list
        /// of fee items.
        /// </summary>
        private DataTable getsfxm()//获取收费项目
        {
            string strwhere = "";
            
            // With no category chosen the filter stays empty, and every fee item is returned.
            if (comboBox1.Text != "")
            {
                strwhere = " 类别='" + SqlText(comboBox1.Text) + "'";
            }
            Bririnor.BLL.FeeItemService bll = new Bririnor.BLL.FeeItemService();
            DataSet ds = bll.GetList(strwhere);
            DataTable dt = ds.Tables[0];
            return dt;
        }

        /// <summary>
        /// Only the 收费标准 column is editable. All other columns lock as soon as the cursor leaves
        /// it.
        /// </summary>
        private void grid1_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            // Row 0 holds the column headers, so the column is identified by its header text, not
            // by its position.
            if (grid1.Cell(0, e.Col).Text == "收费标准")
            {
                grid1.Locked = false;
            }
            else
            {
                grid1.Locked = true;
            }
        }

        private void grid1_CellChange(object Sender, FlexCell.Grid.CellChangeEventArgs e)
        {
            // Skips the cell writes that bindgrid makes while bdsj rebinds.
            if (!pd)
                return;
            if (grid1.Cell(0, e.Col).Text != "收费标准")
                return;
            string id = "";
            // Finds the id column by its header text, so column order does not matter. If no
            // header is "id", nothing is saved.
            for (int i = 0; i < grid1.Cols; i++)
            {
                // Matches "id" exactly, while the delete handler compares the header in lower
                // case.
                if (grid1.Cell(0, i).Text == "id")
                {
                    id = grid1.Cell(e.Row, i).Text;
                    break;
                }
            }
            if (id == "")
                return;
            Bririnor.BLL.Tbsfbz bll = new Bririnor.BLL.Tbsfbz();
            string sfbz = grid1.Cell(e.Row, e.Col).Text;
            // A cleared cell is stored as 0 and shows 0.
            if (sfbz == "")
            {
                sfbz = "0";
                grid1.Cell(e.Row, e.Col).Text = "0";
            }
            // A non-integer entry is reported and the cell is cleared, but 0 is still saved for
            // that row.
            if (!CommonUtil.IsNumber(sfbz))
            {
                CommonUtil.msginfo("收费标准必须为一个数值！");
                grid1.Cell(e.Row, e.Col).Text = "";
                sfbz = "0";
            }
            // Writes the amount as text for that one row id. No other column of the row is saved.
            bll.updatesfbz(id,sfbz);
        }

        /// <summary>
        /// The grade tree is rebuilt from the enrolment grade list for new-student fees and from
        /// the grade table for term fees. The grid is not reloaded here.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The empty table is always replaced by one of the two queries below.
            DataTable dt = new DataTable();
            if (comboBox1.Text == "新生招生收费")
            {
                dt = getzslj();
            }
            else
            {
                dt = getlj();
            }
            // Clearing the tree also clears lj, so the next bdsj has no grade filter until a grade
            // node is picked.
            tv1.Nodes.Clear();
            lj = "";
            TreeNode tr = tv1.Nodes.Add("全部");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each grade becomes a child of the single 全部 root, named from the 名称 column.
                tr.Nodes.Add(dt.Rows[i]["名称"].ToString());
            }
            tv1.ExpandAll();
        }
        /// <summary>
        /// Returns every enrolment grade row, with no filter. It is used when the category is
        /// 新生招生收费.
        /// </summary>
        private DataTable  getzslj()
        {
            Bririnor.BLL.Tbzslj bll = new Bririnor.BLL.Tbzslj();
            DataSet ds = bll.GetList("");
            return ds.Tables[0];
        }
        /// <summary>
        /// Returns every grade row, with no filter. It is used for term registration fees.
        /// </summary>
        private DataTable getlj()
        {
            Bririnor.BLL.Tblj bll = new Bririnor.BLL.Tblj();
            DataSet ds = bll.GetList("");
            return ds.Tables[0];
        }

        private void grid1_Load(object sender, EventArgs e)
        {

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Re-runs the query with the current selections. Fee items still missing for them are
            // added as well.
            bdsj();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so a selection that starts there or is empty is refused.
            if (grid1.Selection.FirstRow <= 0)
            {
                CommonUtil.msginfo("请先选择行！");
                return;
            }
            string id = "";
            int ls = 0;
            // The loop does not stop at a match, so if several headers equal id in any case, the
            // last one is used.
            for (int i = 0; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text.ToLower() == "id")
                {
                    ls = i;
                }
            }
            // Column 0 holds row numbers, so 0 here means no id column was found.
            if (ls == 0)
            {
                return;
            }

            int hfirst = 0;
            int hlast = 0;
            // The selection may have been dragged upward, so the ends are put in order first.
            if (grid1.Selection.FirstRow > grid1.Selection.LastRow)
            {
                hfirst = grid1.Selection.LastRow;
                hlast = grid1.Selection.FirstRow;
            }
            else
            {
                hlast = grid1.Selection.LastRow;
                hfirst = grid1.Selection.FirstRow;
            }


            // The count covers the whole ordered range. For example, rows 3 to 5 give 5 - 3 + 1 =
            // 3.
            if (!CommonUtil.Confirm("请问你是否要删除选中的：" + (hlast - hfirst + 1).ToString() + "收费标准，删除后数据不能恢复？"))//误操作
            {
                return;
            }

            Bririnor.BLL.Tbsfbz bll = new Bririnor.BLL.Tbsfbz();
            // Rows are removed from the bottom up so that the indexes of rows not yet deleted do
            // not shift.
            for (int i = hlast; i >= hfirst; i--)
            {
                id = grid1.Cell(i, ls).Text;
                // Each row is deleted in the database and then removed from the grid, one row at a
                // time, so both change together.
                bll.Delete(Convert.ToInt32(id));
                grid1.RemoveItem(i);
            }
        }

        private void 帮助LToolStripButton_Click(object sender, EventArgs e)
        {
            // Opens the help topic 招生, the same name passed as the dictionary group for the
            // student types.
            CommonUtil.showhelp("招生");
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new student type reloads the grid at once, without waiting for the query button.
            bdsj();
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also raised while bdxq fills the list during load, before pd is first set to true.
            bdsj();
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer created container-owned components. Only then
            // does it need disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid, which fills the space, is added first and the toolbar last. WinForms docks the
        /// last-added control first, so the toolbar sits at the top, the filter panel below it, the
        /// tree on the left, and the grid takes what remains.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeeStandardForm));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton10 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButton5 = new ToolStripButton();
            this.帮助LToolStripButton = new ToolStripButton();
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.comboBox3 = new ComboBox();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.label10 = new Label();
            this.simpleButton1 = new Button();
            this.comboBox2 = new ComboBox();
            this.label1 = new Label();
            this.grid1 = new FlexCell.Grid();
            this.splitter1 = new Splitter();
            this.tv1 = new TreeView();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton4,
            this.toolStripButton7,
            this.toolStripSeparator2,
            this.toolStripButton10,
            this.toolStripSeparator3,
            this.toolStripButton5,
            this.帮助LToolStripButton});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(744, 35);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = Properties.Resources.Icon0004Alt;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(81, 32);
            this.toolStripButton3.Text = "删除收费标准";
            this.toolStripButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 35);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = Properties.Resources.Icon001091;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(33, 32);
            this.toolStripButton4.Text = "打印";
            this.toolStripButton4.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = Properties.Resources.toexcel;
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(63, 32);
            this.toolStripButton7.Text = "导出Excel";
            this.toolStripButton7.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 35);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = Properties.Resources.Icon0600;
            this.toolStripButton10.ImageTransparentColor = Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new Size(57, 32);
            this.toolStripButton10.Text = "保存列宽";
            this.toolStripButton10.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton10.Click += new EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 35);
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
            // 帮助LToolStripButton
            // 
            this.帮助LToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.帮助LToolStripButton.ForeColor = Color.Black;
            this.帮助LToolStripButton.Image = Properties.Resources.Icon0809;
            this.帮助LToolStripButton.ImageTransparentColor = Color.Magenta;
            this.帮助LToolStripButton.Name = "帮助LToolStripButton";
            this.帮助LToolStripButton.Size = new Size(51, 32);
            this.帮助LToolStripButton.Text = "帮助(&H)";
            this.帮助LToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.帮助LToolStripButton.Click += new EventHandler(this.帮助LToolStripButton_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBox3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(744, 37);
            this.panel1.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(399, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.TabIndex = 74;
            this.label3.Text = "学期";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point(434, 6);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(139, 20);
            this.comboBox3.TabIndex = 73;
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(195, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 72;
            this.label2.Text = "学生类别";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "新生招生收费",
            "学期报名收费"});
            this.comboBox1.Location = new Point(63, 6);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(118, 20);
            this.comboBox1.TabIndex = 70;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(805, 8);
            this.label10.Name = "label10";
            this.label10.Size = new Size(69, 19);
            this.label10.TabIndex = 69;
            this.label10.Text = "已录取";
            this.label10.Visible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(579, 6);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(45, 21);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "行政收费",
            "代管费"});
            this.comboBox2.Location = new Point(247, 7);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(139, 20);
            this.comboBox2.TabIndex = 4;
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "收费类别";
            // 
            // grid1
            // 
            this.grid1.CheckedImage = ((Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.Cols = 3;
            this.grid1.DefaultFont = new Font("宋体", 9F);
            this.grid1.DefaultRowHeight = ((short)(23));
            this.grid1.DisplayRowNumber = true;
            this.grid1.Dock = DockStyle.Fill;
            this.grid1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.grid1.GridColor = Color.FromArgb(192, 192, 192);
            this.grid1.Location = new Point(181, 72);
            this.grid1.Name = "grid1";
            this.grid1.Rows = 1;
            this.grid1.Size = new Size(563, 201);
            this.grid1.TabIndex = 24;
            this.grid1.UncheckedImage = ((Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            this.grid1.CellChange += new FlexCell.Grid.CellChangeEventHandler(this.grid1_CellChange);
            this.grid1.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(this.grid1_RowColChange);
            this.grid1.Load += new EventHandler(this.grid1_Load);
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(176, 72);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(5, 201);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // tv1
            // 
            this.tv1.Dock = DockStyle.Left;
            this.tv1.Font = new Font("Tahoma", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tv1.Location = new Point(0, 72);
            this.tv1.Name = "tv1";
            this.tv1.ShowNodeToolTips = true;
            this.tv1.Size = new Size(176, 201);
            this.tv1.TabIndex = 22;
            this.tv1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // FeeStandardForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(744, 273);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tv1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FeeStandardForm";
            this.Text = "设置收费标准";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmszsfbz_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
