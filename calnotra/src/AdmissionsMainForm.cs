/*
 * Shows admissions records in a docked window, where a grade and semester picker, a category tree
 * and a one-field query bar together decide which rows the grid shows. Loading reads the column
 * definitions for the chosen grade and builds the grid headers and the tree from them. Only after
 * that does it set pd, which turns on the combo-box handlers. Tree clicks and the query button
 * write the shared filter fields; binddata turns them, plus an ordering and a column list read
 * from the shared columnView, into a query that fills the grid, and keeps the SQL text that
 * reports and the message dialog reuse. Toolbar actions check a permission name, act on the
 * selected rows through their hidden id column, and most of them rebind afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FlexCell;
using System.Drawing;
using Bririnor.BLL;
using Bririnor.DBUtility;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;

namespace calnotra
{
    using ComboBox = System.Windows.Forms.ComboBox;
    /// <summary>
    /// Hosted as dockable content. The add, edit, delete, admit, refuse and fee handlers all call
    /// binddata after their change so the grid reflects it.
    /// </summary>
    public class AdmissionsMainForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Shared view over the column-definition rows that GetCol loads. GetCol, bdtv,
        /// comboBox1_SelectedIndexChanged, getzd and getpx each overwrite its RowFilter or Sort, so
        /// any reader must set the filter it needs first. getpx sets only Sort, so it walks
        /// whatever filter the previous caller left.
        /// </summary>
        public DataView columnView;
        public int rowStyle = 1;
        /// <summary>
        /// Stays false until AdmissionsMainForm_Load has finished. Filling and selecting comboBox5
        /// and comboBox4 during loading raises their SelectedIndexChanged handlers, which return at
        /// once while this is false. Without that guard they would call binddata before columnView
        /// exists and would rewrite the saved grade.
        /// </summary>
        bool pd;
        /// <summary>
        /// Three field/value pairs that tv1_AfterSelect sets from the selected tree node and that
        /// are passed unchanged to Tbzsdata.GetSql, Getlist and GetCount. tv1_AfterSelect resets
        /// all six to empty before filling only the ones that the node's depth calls for.
        /// </summary>
        public string statusField1 = ""; public string statusValue1 = ""; public string paymentField = ""; public string paymentValue = ""; public string studentField = ""; public string studentValue = "";
        /// <summary>
        /// Query-bar state. simpleButton1_Click sets field, value and operator, and
        /// comboBox1_SelectedIndexChanged sets the field type. currentQuerySql holds the all-column
        /// SQL that binddata built last; until the first binddata it is an empty string. A tree
        /// click clears field and value but keeps operator and type.
        /// </summary>
        public string filterField = ""; public string filterValue = ""; public string filterOperator = ""; public string filterFieldType = ""; public string currentQuerySql = "";

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton toolStripButton2;
        private ToolStripMenuItem 导入成绩ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripDropDownButton toolStripButton15;
        private ToolStripMenuItem 升序ToolStripMenuItem1;
        private ToolStripMenuItem 降序ToolStripMenuItem1;
        private ToolStripDropDownButton toolStripButton13;
        private ToolStripMenuItem 打印预览ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 页面设置ToolStripMenuItem;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripDropDownButton toolStripButton1;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem 发送短信当前所有ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton toolStripButton3;
        private Panel panel1;
        private Button simpleButton1;
        private ComboBox comboBox3;
        private ComboBox comboBox2;
        private ComboBox comboBox1;
        private Label label2;
        private TreeView tv1;
        private Splitter splitter1;
        /// <summary>
        /// Column 0 is the row-number column and data columns start at 1. Row 0 holds the captions
        /// that the toolbar handlers search for "id", and after bdsj that column is hidden.
        /// </summary>
        public FlexCell.Grid grid1;
        private ToolStripMenuItem 导出为ExcelToolStripMenuItem;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton8;
        private Label label10;
        private ComboBox comboBox5;
        private Label label3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton10;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton12;
        private ComboBox comboBox4;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton16;
        private ToolStripButton 帮助LToolStripButton;

        public AdmissionsMainForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adds each Tbxq row's 学期 in the order returned and selects the row whose 当前学期 is "是". If
        /// several rows match, the last one wins because later assignments overwrite: rows A (否), B
        /// (是), C (是) select C. If no row is marked, the check after the loop falls back to the
        /// first item.
        /// </summary>
        private void bdxq()
        {
            Tbxq bll = new Tbxq();
            DataTable dt = bll.GetList("");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox4.Items.Add(dt.Rows[i]["学期"].ToString());
                if (dt.Rows[i]["当前学期"].ToString() == "是")
                {
                    comboBox4.SelectedIndex = i;
                }
            }
            if (comboBox4.Items.Count > 0 && comboBox4.Text == "")
            {
                comboBox4.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// The order of steps matters. bdlj must pick the grade before GetCol filters the
        /// definitions by comboBox5.Text, and GetCol must create columnView before bdtv reads it.
        /// pd is set last so that combo handlers fired during these steps do nothing. The grid is
        /// not filled here; it shows headers only until a tree node, semester, grade or query
        /// triggers binddata.
        /// </summary>
        private void AdmissionsMainForm_Load(object sender, EventArgs e)
        {
            // Restores the tree width that splitter1_SplitterMoved saved. An empty value keeps the
            // designer width, and a non-numeric value makes Convert.ToInt32 throw.
            string r = ConfigINI.ReadINIFile("parameter", "zstvwidth");
            if (r != "")
            {
                tv1.Width = Convert.ToInt32(r);
            }
            // Report buttons are appended after the designer items.
            addbb(toolStrip2);
            grid1.PageSetup.Landscape = true;
            grid1.PageSetup.PrintFixedColumn = true;
            bdlj();
            bdxq();
            GetCol();
            bdtv();
            pd = true;
        }
        /// <summary>
        /// Rebuilds the grid headers and the query-bar field list for the selected grade. Only
        /// definitions with 使用 and 表格窗口显示 equal to "是" become columns, ordered by 顺序. Grid column
        /// i, counting from 1, gets the i-th row's 名称, and date-typed rows make a date column.
        /// </summary>
        private void GetCol()
        {
            Tbzszd bllp = new Tbzszd();
            // A definition applies when 指定年级使用 is empty, null or equal to the grade text. Quotes
            // in the grade are doubled so a name containing an apostrophe stays one SQL literal.
            DataSet textTimeLineDS = bllp.GetList("指定年级使用='' or (指定年级使用 is null) or 指定年级使用='"+comboBox5.Text.Replace("'", "''")+"'");
            DataTable pieDT = textTimeLineDS.Tables[0];
            columnView = new DataView(textTimeLineDS.Tables[0]);
            columnView.RowFilter = " 使用='是' and  表格窗口显示='是'";
            columnView.Sort = "顺序 asc";
            // Shrinking to one row and one column drops earlier captions before the loop adds one
            // column per definition, so changing the grade leaves no stale columns.
            grid1.Rows = 1;
            grid1.Cols = 1;
            int i = 0;
            foreach (System.Data.DataRowView drv in columnView)
            {
                i++;
                grid1.Cols = grid1.Cols + 1;
                grid1.Cell(0, i).Text=drv["名称"].ToString();
                if (drv["类型"].ToString() == "日期型")
                {
                    grid1.Column(i).CellType = CellTypeEnum.Date;
                }
                comboBox1.Items .Add (drv["名称"].ToString());
            }
            // With no definitions the grid has only column 0, and the range 1..Cols-1 would be
            // empty.
            if (grid1.Cols >1)
            {
                grid1.Range(0, 1, 0, grid1.Cols - 1).WrapText = true;
            }
            grid1.Row(0).Height  = 40;
            // Reapplies the widths that toolStripButton10_Click saves under the same key, so both
            // places must keep using "招生表格查询".
            CommonUtil.szgridwith(grid1, "招生表格查询");

            columnView.Sort = "顺序 asc";
            // Selecting the first field raises comboBox1_SelectedIndexChanged, which is not
            // guarded by pd. It sets up the operator and value boxes and changes
            // columnView.RowFilter.
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Fills the grade list from Tbzslj and restores the grade that
        /// comboBox5_SelectedIndexChanged saved under "zslj". With nothing saved, the first item is
        /// chosen.
        /// </summary>
        private void bdlj()
        {
            Tbzslj bll = new Tbzslj();
            DataSet dits = bll.GetList("");
            DataTable dt = dits.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox5.Items.Add(dt.Rows[i]["名称"].ToString());
            }
            string zslj = "";
            zslj = ConfigINI.ReadINIFile("parameter", "zslj");
            if (zslj != "")
            {
                comboBox5.Text = zslj;
            }
            else
            {
                if (comboBox5.Items.Count > 0)
                {
                    comboBox5.SelectedIndex = 0;
                }
            }
            // When the table has no rows, two built-in grade names are offered so that GetCol and
            // bdtv still have a grade text to filter on.
            if (comboBox5.Items.Count == 0)
            {
                comboBox5.Items.Add("一年级");
                comboBox5.Items.Add("七年级");
                comboBox5.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Rebuilds the tree in the shape tv1_AfterSelect depends on. There are three roots. Under
        /// 已录取学生 sit the payment nodes 已缴费 and 未缴费, each holding one node per dictionary value;
        /// under the other two roots the dictionary values sit directly. Each value node's Tag is
        /// its column name. Only 选择型 columns whose 树形显示年级 contains the grade text are used; this is
        /// a substring test, so an empty grade text matches every column.
        /// </summary>
        private void bdtv()
        {
            tv1.Nodes.Clear();
            columnView.RowFilter = " 类型='选择型'";
            columnView.Sort = "顺序 asc";
            TreeNode root = tv1.Nodes.Add("已录取学生");
            TreeNode jfnode = root.Nodes.Add("已缴费");
            TreeNode wjfnode = root.Nodes.Add("未缴费");
            // Example: column X with dictionary values P and Q, whose 树形显示年级 contains the selected
            // grade, adds P and Q under both payment nodes and under each of the other two roots,
            // each tagged "X".
            foreach (System.Data.DataRowView drv in columnView)
            {
                if (drv["树形显示年级"].ToString().IndexOf(comboBox5.Text)>=0)
                {
                    string bqm = drv["名称"].ToString();
                    DataTable dt = getxzx(bqm);
                    for (int j = 0; j < dt.Rows .Count; j++)
                    {
                        TreeNode childnode = jfnode.Nodes.Add(dt.Rows[j]["字典"].ToString());
                        childnode.Tag = bqm;
                        childnode = wjfnode.Nodes.Add(dt.Rows[j]["字典"].ToString());
                        childnode.Tag = bqm;
                    }
                }
            }
            TreeNode wlq = tv1.Nodes.Add("未录取学生");
            foreach (System.Data.DataRowView drv in columnView)
            {
                if (drv["树形显示年级"].ToString().IndexOf(comboBox5.Text) >= 0)
                {
                    string bqm = drv["名称"].ToString();
                    DataTable dt = getxzx(bqm);
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        TreeNode childnode = wlq.Nodes.Add(dt.Rows[j]["字典"].ToString());
                        childnode.Tag = bqm;
                    }
                }
            }
            TreeNode jjlq = tv1.Nodes.Add("拒绝录取学生");
            foreach (System.Data.DataRowView drv in columnView)
            {
                if (drv["树形显示年级"].ToString().IndexOf(comboBox5.Text) >= 0)
                {
                    string bqm = drv["名称"].ToString();
                    DataTable dt = getxzx(bqm);
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        TreeNode childnode = jjlq.Nodes.Add(dt.Rows[j]["字典"].ToString());
                        childnode.Tag = bqm;
                    }
                }
            }
            // The 选择型 filter set at the top stays on columnView, and getpx sees it if binddata
            // runs next.
            tv1.ExpandAll();
        }
        /// <summary>
        /// Saves the grade first, then reruns GetCol and bdtv, because both the column set and the
        /// tree depend on the grade; bdtv has to come second since it reads the columnView that
        /// GetCol creates. Rebuilding the tree does not clear the filter fields, so binddata still
        /// applies the previously selected node's values.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pd == false)
            {
                return;
            }
            ConfigINI.WriteINIFile("parameter", "zslj", comboBox5.Text);
            if (tv1.Nodes.Count == 0)
            {
                return;
            }
            GetCol();
            bdtv();
            binddata();
        }
        /// <summary>
        /// Adds one button per report definition for table 招生 that has a non-null file. Each Tag
        /// packs the id and category as "id|category" for TSbb_Click to split; for example, id 12
        /// gives "12|招生".
        /// </summary>
        private void addbb(ToolStrip ts)
        {
            Tbbb bll = new Tbbb();
            DataSet textTimeLineDS = bll.GetList(" 表名='招生' and 文件 is not null and 报表类别='招生'");
            DataTable pieDT = textTimeLineDS.Tables[0];
            if (pieDT.Rows.Count > 0)
            {
                ToolStripItem[] a = new ToolStripItem[pieDT.Rows.Count];
                for (int i = 0; i < pieDT.Rows.Count; i++)
                {
                    a[i] = new ToolStripButton();
                    a[i].Tag = pieDT.Rows[i]["id"].ToString()+"|"+ pieDT.Rows[i]["报表类别"].ToString();
                    a[i].Name = pieDT.Rows[i]["报表名称"].ToString();
                    a[i].Text = a[i].Name;
                    a[i].Size = new System.Drawing.Size(33, 32);
                    a[i].Click += new System.EventHandler(this.TSbb_Click);
                    a[i].DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    a[i].Image = calnotra.Properties.Resources.Icon0535;
                    a[i].TextImageRelation = TextImageRelation.ImageBeforeText;
                }
                ts.Items.AddRange(a);
            }
        }
        /// <summary>
        /// Splits the Tag that addbb wrote: index 0 is the report id and index 1 the category. The
        /// report gets 编号 as its student-id field and currentQuerySql, which is the query text for
        /// the grid's current filter, or empty if nothing has been bound yet.
        /// </summary>
        private void TSbb_Click(object sender, EventArgs e)
        {
            ToolStripButton ts = (ToolStripButton)sender;
            string[] rt = ts.Tag.ToString().Split('|');
            printzdybb bbl = new printzdybb(); 
            bbl.StudentIdField = "编号"; 
            bbl.bbid = rt[0]; 
            bbl.ReportCategory = rt[1]; 
            bbl.QuerySQL = currentQuerySql;
            bbl.print(false, false);

        }
        /// <summary>
        /// Saves the width that AdmissionsMainForm_Load reads back.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ConfigINI.WriteINIFile("parameter", "zstvwidth", tv1.Width.ToString());
        }
        /// <summary>
        /// Sets up the operator list (comboBox2) and the value box (comboBox3) for the chosen
        /// field's 类型. 文本型 offers = and 包含 with free text. 选择型 offers only = with a drop-down of
        /// dictionary values. 日期型 and 数值型 offer =, &gt;= and &lt;= with free text. Any other type
        /// leaves comboBox2 as it was. The type goes into comboBox3.Tag and filterFieldType right
        /// away, while filterField changes only when 查询 is pressed.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Narrows columnView to the chosen name, and later getpx calls see this filter. If
            // several definitions share the name, the last one's settings win.
            columnView.RowFilter = " 名称='" + comboBox1.Text + "'";
            foreach (System.Data.DataRowView drv in columnView)
            {
                filterFieldType = drv["类型"].ToString();
                comboBox3.Tag = filterFieldType;
                if (drv["类型"].ToString() == "文本型")
                {
                    comboBox2.Items.Clear();
                    comboBox2.Items.Add("=");
                    comboBox2.Items.Add("包含");
                    comboBox3.Items.Clear();
                    comboBox3.Text = "";
                    comboBox3.DropDownStyle = ComboBoxStyle.Simple;
                }
                if (drv["类型"].ToString() == "选择型")
                {
                    comboBox2.Items.Clear();
                    comboBox3.Items.Clear();
                    comboBox2.Items.Add("=");
                    CommonUtil.FillDictComboBox(comboBox1.Text, "招生", comboBox3);
                    if (comboBox3.Items.Count > 0)
                    {
                        comboBox3.SelectedIndex = 0;
                    }
                    comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                if (drv["类型"].ToString() == "日期型")
                {
                    comboBox2.Items.Clear();
                    comboBox2.Items.Add("=");
                    comboBox2.Items.Add(">=");
                    comboBox2.Items.Add("<=");
                    comboBox3.Items.Clear();
                    comboBox3.Text = "";
                    comboBox3.DropDownStyle = ComboBoxStyle.Simple;
                }
                if (drv["类型"].ToString() == "数值型")
                {
                    comboBox2.Items.Clear();
                    comboBox2.Items.Add("=");
                    comboBox2.Items.Add(">=");
                    comboBox2.Items.Add("<=");
                    comboBox3.Items.Clear();
                    comboBox3.Text = "";
                    comboBox3.DropDownStyle = ComboBoxStyle.Simple;
                }
                // Preselects the first operator, which is = for each of the four types.
                if (comboBox2.Items.Count > 0)
                {
                    comboBox2.SelectedIndex = 0;
                }
                
            }
        }
        /// <summary>
        /// Recursively paints a node and all its descendants black, which clears the blue highlight
        /// left by an earlier selection.
        /// </summary>
        private void selectall(TreeNode TN)
        {
            TN.ForeColor = Color.Black;
            if (TN.Nodes.Count > 0)
            {
                for (int i = 0; i < TN.Nodes.Count; i++)
                {
                    TreeNode chiTn;
                    chiTn = TN.Nodes[i];
                    selectall(chiTn);
                }
            }
        }
        /// <summary>
        /// Turns the selected node's depth into filter fields and then rebinds; Nodes[0] to
        /// Nodes[2] must be the three roots that bdtv builds. Depth 0 sets only 录取状态, to the root
        /// text without "学生". At depth 1 under 已录取学生 it adds 缴费 = 是 or 否. At depth 1 under the
        /// other roots it reuses the payment pair for the node's column and value. Depth 2 exists
        /// only under a payment node and fills all three pairs.
        /// </summary>
        private void tv1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectall(tv1.Nodes[0]);
            selectall(tv1.Nodes[1]);
            selectall(tv1.Nodes[2]);
            tv1.SelectedNode.ForeColor = Color.Blue;
            // The query-bar field and value are cleared too, so a tree click drops any 查询
            // condition.
            filterField = ""; filterValue = ""; studentField = ""; studentValue = ""; statusField1 = ""; statusValue1 = ""; paymentField = ""; paymentValue = "";
            string r = tv1.SelectedNode.Text;
            if (r == "已录取学生" || r == "未录取学生" || r == "拒绝录取学生")
            {
                statusField1 = "录取状态"; statusValue1 = r.Replace("学生","");
            }
            else
            {
                // Example: value P tagged X under 未缴费 under 已录取学生 gives 录取状态 = 已录取, 缴费 = 否 and X =
                // P. The same value directly under 未录取学生 gives 录取状态 = 未录取, with X = P held in the
                // payment pair.
                string r1 = tv1.SelectedNode.Parent.Text;
                if (r1 == "已录取学生" || r1 == "未录取学生" || r1 == "拒绝录取学生")
                {
                    statusField1 = "录取状态"; statusValue1 = r1.Replace("学生", "");
                    if (r1 == "已录取学生")
                    {
                        paymentField = "缴费";
                        if (tv1.SelectedNode.Text == "已缴费")
                        {
                            paymentValue = "是";
                        }
                        else
                        {
                            paymentValue = "否";
                        }
                    }
                    else
                    {
                        paymentField = tv1.SelectedNode.Tag.ToString();
                        paymentValue = tv1.SelectedNode.Text;
                    }
                }
                else { statusField1 = "录取状态"; statusValue1 = tv1.SelectedNode.Parent.Parent.Text.Replace("学生", ""); paymentField = "缴费"; if (tv1.SelectedNode.Parent.Text == "已缴费") { paymentValue = "是"; } else { paymentValue = "否"; } studentField = tv1.SelectedNode.Tag.ToString(); studentValue = tv1.SelectedNode.Text; }
            }
            binddata();
        }
        /// <summary>
        /// Calls Tbzsdata twice with the same filter, semester and grade arguments. GetSql with "*"
        /// produces the text kept in currentQuerySql, and Getlist with the visible-column list
        /// produces the rows shown. getpx runs before getzd, so it sees the RowFilter left by
        /// whichever method ran before binddata.
        /// </summary>
        public void binddata()
        {
            string sql = getpx();
            string zd = getzd();
            string xq = comboBox4.Text;
            // An empty operator, meaning 查询 has not been pressed yet, becomes "=" and stays stored
            // for later calls.
            if (filterOperator == "")
            {
                filterOperator = "=";
            }
            Tbzsdata bll = new Tbzsdata();
            currentQuerySql = bll.GetSql("*", sql, "", statusField1, statusValue1, paymentField, paymentValue, studentField, studentValue, filterField, filterValue, filterOperator, filterFieldType, xq,comboBox5.Text );
            DataSet tjds = bll.Getlist(zd, sql, "", statusField1, statusValue1, paymentField, paymentValue, studentField, studentValue, filterField, filterValue, filterOperator, filterFieldType, xq,comboBox5.Text);
            DataTable dt = tjds.Tables[0];           
            bdsj(grid1, dt);
            
        }
        /// <summary>
        /// Joins, in 顺序 order, the names of definitions with 表格窗口显示 = 是 and appends id, which bdsj
        /// hides. For example, 姓名 and 性别 give "姓名,性别,id", and no definitions give "id". Unlike
        /// GetCol it does not require 使用 = 是; bdsj takes its headers from the returned columns, so
        /// the grid follows this list.
        /// </summary>
        private string getzd()
        {
            string r = "";
            columnView.RowFilter = "表格窗口显示='是'";
            columnView.Sort = "顺序 ASC";
            foreach (System.Data.DataRowView drv in columnView)
            {
                if (r == "")
                {
                    r = drv["名称"].ToString();
                }
                else
                {
                    r = r + "," + drv["名称"].ToString();
                }
            }
            if (r == "")
            {
                r = "id";
            }
            else
            {
                r = r + ",id";
            }
            return r;
        }
        /// <summary>
        /// Walks columnView in 排序 order under the active RowFilter, skips rows whose 排序 is empty,
        /// and builds an ORDER BY clause. 升序 gives asc, and any other 排序方式 gives desc. Example: 姓名
        /// (1, 升序) and 报名号 (2, 降序) give " order by 姓名 asc,报名号 desc". With no sort rows it returns
        /// "".
        /// </summary>
        private string getpx()
        {
            string r = "";
            columnView.Sort = "排序 ASC";
            foreach (System.Data.DataRowView drv in columnView)
            {
                if (drv["排序"].ToString() != "")
                {
                    if (r == "")
                    {
                        if (drv["排序方式"].ToString() == "升序")
                        {
                            r = " order by " + drv["名称"].ToString() + " asc";
                        }
                        else
                        {
                            r = " order by " + drv["名称"].ToString() + " desc";
                        }
                    }
                    else
                    {
                        if (drv["排序方式"].ToString() == "升序")
                        {
                            r = r + "," + drv["名称"].ToString() + " asc";
                        }
                        else
                        {
                            r = r + "," + drv["名称"].ToString() + " desc";
                        }
                    }
                }
            }
            return r;
        }
        /// <summary>
        /// Copies a result table into the grid: table column k goes to grid column k+1 and row j to
        /// grid row j+1, because row 0 and column 0 are headers. Redrawing is switched off during
        /// the fill and back on at the end. Afterwards it formats DateTime columns as dates, counts
        /// 男 and 女 in a column captioned 性别, and writes the totals to label3.
        /// </summary>
        private void bdsj(FlexCell.Grid grid,DataTable dt)
        {
            int ii = dt.Columns.Count - 1;
            int jj = dt.Rows.Count - 1;

            grid1.AutoRedraw = false;
            // Captions are set before the row check so that an empty result still shows the right
            // headers.
            grid1.Cols = dt.Columns.Count + 1;
            int ii1 = 1;
            for (; ii1 < grid1.Cols; ii1++)
            {
                if (dt.Columns[ii1 - 1].Caption == "id")
                {
                    grid1.Column(ii1).Visible = false;
                }
                grid.Cell(0, ii1).Text = dt.Columns[ii1 - 1].Caption;
            }
            if (dt != null && dt.Rows.Count != 0)
            {
                // Shrinking to the header row first discards the old data rows before the new size
                // is set.
                grid.Rows = 1;
                grid.Cols = ii + 2;
                grid.Rows = dt.Rows.Count + 1;

                for (int j = 0; j <= jj; j++)
                {
                    for (ii1 = 0; ii1 <= ii; ii1++)
                    {
                        grid.Cell(j + 1, ii1 + 1).Text = dt.Rows[j][ii1].ToString();
                    }
                }

                grid.Range(1, 1, 1, 1).SelectCells();

            }
            else
            {
                grid.Rows = 1;
            }
            // The gender scan checks grid columns 0 to ii and counts only cells exactly equal to 男
            // or 女. Other values are included in the total but in neither count.
            int fe = 0; int fe1 = 0;
            for (int j = 0; j <= ii; j++)
            {
                if (dt.Columns[j].DataType.ToString() == "System.DateTime")
                {
                    grid.Column(j + 1).FormatString = "yyyy-MM-dd"; grid.Column(j + 1).CellType = CellTypeEnum.Date; 
                }

                if (grid.Cell(0, j).Text == "性别")
                {
                    for (int kk = 1; kk < grid.Rows; kk++)
                    {
                        if (grid.Cell(kk, j).Text == "男")
                        {
                            fe++;
                        }
                        if (grid.Cell(kk, j).Text == "女")
                        {
                            fe1++;
                        }
                    }
                }
            }


            grid1.Locked = false;
            // Example: three rows with 男, 男, 女 give "当前共计：3个学生.其中:【男】2人,【女】1人". Without a 性别
            // column, only the total is shown.
            if (fe == 0 && fe1 == 0)
            {
                label3.Text = "当前共计：" + (grid1.Rows - 1).ToString() + "个学生";
            }
            else {
                label3.Text = "当前共计：" + (grid1.Rows - 1).ToString() + "个学生.其中:【男】" + fe.ToString() + "人,【女】" + fe1.ToString() + "人";
            }
            
            grid.AutoRedraw = true;
            grid.Refresh();
            // Also restores the normal cursor in case the caller set a wait cursor.
            this.Cursor = Cursors.Default;

        }
        /// <summary>
        /// Checks the query bar, then stores field, operator and value as the filter and rebinds;
        /// comboBox3.Tag holds the type that comboBox1_SelectedIndexChanged stored. An empty value
        /// is refused for 数值型; for other types the user may confirm and query with an empty value.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string dd = comboBox3.Tag.ToString();

            if (comboBox3.Text == "")
            {
                if (filterFieldType != "数值型")
                {
                    if (!CommonUtil.Confirm("查询内容为空，请问是否继续查询？"))
                    {
                        return;
                    }
                }
                else
                {
                    CommonUtil.msginfo("请输入查询内容!");
                    return;
                }
            }
            else
            {
                // Numbers must pass IsNumber and dates must pass Isdate before they are used as the
                // filter.
                if (dd == "数值型")
                {
                    if (!CommonUtil.IsNumber(comboBox3.Text))
                    {
                        CommonUtil.msginfo("你查询的字段:【" + comboBox1.Text + "】是数值型字段,查询内容必须为数值!");
                        return;
                    }
                }
                if (dd == "日期型")
                {
                    if (!CommonUtil.Isdate(comboBox3.Text))
                    {
                        CommonUtil.msginfo("你查询的字段:【" + comboBox1.Text + "】是日期型字段,查询内容必须为日期!");
                        return;
                    }
                }
            }
            // The tree-derived fields are left as they are, so both sets are passed to the next
            // query.
            filterOperator = comboBox2.Text;
            filterField = comboBox1.Text;
            filterValue = comboBox3.Text;
            binddata();
        }
        /// <summary>
        /// Requires the 招生信息录入 permission. The modal entry dialog gets the grade, the semester and
        /// the status value of the selected tree node (empty before any tree click), and the grid
        /// is rebound after the dialog closes.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            string mkmc = "招生信息录入";
            if (userqx.jcqx(mkmc) == false)
            {
                CommonUtil.msgerr("你不具有管理 " + mkmc + " 的权限");
                return;
            }

            StudentEntryForm ss = new StudentEntryForm();
            ss.ParentForm = this;
            ss.GradeName = comboBox5.Text;
            ss.PaymentStatus = statusValue1;
            ss.Semester = comboBox4.Text;
            ss.ShowDialog();
            binddata();
        }
        /// <summary>
        /// Exceptions from the page-setup dialog are caught and discarded.
        /// </summary>
        private void 页面设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                grid1.ShowPageSetupDialog();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// The title joins semester, grade, the field names statusField1 and paymentField (not
        /// their values) and 情况. After choosing a payment node under 已录取学生, the middle reads
        /// 录取状态缴费. The empty second title adds a blank line below it.
        /// </summary>
        private void 打印预览ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grid1.ReportTitles.Clear();
            grid1.ReportTitles.Add(new ReportTitle(comboBox4.Text +comboBox5.Text+ statusField1 + paymentField + "情况", new Font("Arial", 18, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
            grid1.ReportTitles.Add(new ReportTitle("", new Font("Arial", 18, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
            grid1.PageSetup.PrintGridLines = true;
            grid1.PageSetup.PrintFixedRow = true;
            CommonUtil.PrintPreview(grid1);
        }

        private void 导出为ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {

            CommonUtil.GridtoExcel(grid1, true, false);
        }


        /// <summary>
        /// Column 0 is the row-number column, so a selection that starts there is ignored. Sorting
        /// reorders only the rows already in the grid, and the next binddata brings back the getpx
        /// order.
        /// </summary>
        private void 升序ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (grid1.Selection.FirstCol <= 0)
            {
                return;
            }
            grid1.Column(grid1.Selection.FirstCol).Sort(SortEnum.Ascending);
        }

        /// <summary>
        /// Same guard as the ascending sort, but sorts in descending order.
        /// </summary>
        private void 降序ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (grid1.Selection.FirstCol <= 0)
            {
                return;
            }
            grid1.Column(grid1.Selection.FirstCol).Sort(SortEnum.Descending);
        }

        /// <summary>
        /// Requires 招生信息删除. The id column is found by caption, ignoring case. nn stays 0 when no id
        /// column exists, since data columns start at 1, and the method then returns without
        /// deleting.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            string mkmc = "招生信息删除";
            if (userqx.jcqx(mkmc) == false)
            {
                CommonUtil.msgerr("你不具有管理 " + mkmc + " 的权限");
                return;
            }
            if (grid1.Selection.FirstRow <= 0)
            {
                CommonUtil.msginfo("请先选择行！");
                return;
            }
            string lsh = "";
            int nn = 0;
            for (int i = 0; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text.ToLower() == "id")
                {
                    nn = i;
                }
            }
            if (nn == 0)
            {
                return;
            }
            int hh1 = 0; int hh2 = 0;
            // A selection dragged upwards has FirstRow greater than LastRow, so the ends are
            // ordered first: FirstRow 7 and LastRow 4 give rows 4 to 7, which is four students,
            // each deleted by its own call.
            if (grid1.Selection.FirstRow > grid1.Selection.LastRow)
            {

                hh1 = grid1.Selection.LastRow; hh2 = grid1.Selection.FirstRow;
            }
            else
            {
                hh2 = grid1.Selection.LastRow; hh1 = grid1.Selection.FirstRow;
            }
            if (!CommonUtil.Confirm("请问你是否要删除选中的：" + (hh2 - hh1 + 1).ToString() + "位学生，删除后数据不能恢复？"))
            {
                return;
            }

            Tbzsdata bll = new Tbzsdata();
            for (int i = hh1; i <= hh2; i++)
            {
                lsh = grid1.Cell(i, nn).Text;
                bll.Delete(lsh);
            }
            binddata();
        }

        /// <summary>
        /// Requires 招生信息修改. The grid is rebound after edit returns, even when no row was selected.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            string mkmc = "招生信息修改";
            if (userqx.jcqx(mkmc) == false)
            {
                CommonUtil.msgerr("你不具有管理 " + mkmc + " 的权限");
                return;
            }
            edit();
            binddata();
        }
        /// <summary>
        /// Edits only the first selected row. Its id is read from the column captioned exactly
        /// "id". With no selection or an empty id the method returns without opening a dialog;
        /// otherwise the dialog gets StudentId and editbool = true and is shown modally with this
        /// form as owner.
        /// </summary>
        private void edit()
        {

            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            string sj = "";
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "id")
                {
                    sj = grid1.Cell(grid1.Selection.FirstRow, i).Text;
                }
            }
            if (sj == "")
            {
                return;
            }

            StudentEntryForm ss= new StudentEntryForm() ;
            ss.ParentForm = this;
            ss.StudentId = sj;
            ss.editbool = true;
            ss.ShowDialog(this);
        }
        private void grid1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gives the message dialog the all-column SQL that binddata built last, or an empty string
        /// if nothing has been bound yet.
        /// </summary>
        private void 发送短信当前所有ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmmessgbox ff = new frmmessgbox();
            ff.fsck = 4;
            ff.sql = currentQuerySql;
            ff.qbfw = true;
            ff.ShowDialog(this);
        }

        /// <summary>
        /// Requires 招生录取. Finds the id column and orders the selected rows the same way as the
        /// delete handler.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            string mkmc = "招生录取";
            if (userqx.jcqx(mkmc) == false)
            {
                CommonUtil.msgerr("你不具有管理 " + mkmc + " 的权限");
                return;
            }
            if (grid1.Selection.FirstRow <= 0)
            {
                CommonUtil.msginfo("请先选择行！");
                return;
            }
            string lsh = "";
            int nn = 0;
            for (int i = 0; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text.ToLower() == "id")
                {
                    nn = i;
                }
            }
            if (nn == 0)
            {
                return;
            }
            int hh1 = 0; int hh2 = 0;
            if (grid1.Selection.FirstRow > grid1.Selection.LastRow)
            {

                hh1 = grid1.Selection.LastRow; hh2 = grid1.Selection.FirstRow;
            }
            else
            {
                hh2 = grid1.Selection.LastRow; hh1 = grid1.Selection.FirstRow;
            }
            if (!CommonUtil.Confirm("请问你是否录取：" + (hh2 - hh1 + 1).ToString() + "位学生？"))
            {
                return;
            }

            Tbzsdata bll = new Tbzsdata();
            List<string> sjid = new List<string>(); 
            for (int i = hh1; i <= hh2; i++)
            {
                lsh = grid1.Cell(i, nn).Text;
                sjid.Add(lsh);
            }
            // All selected ids go to updatelq in a single call rather than one call per row.
            bll.updatelq(sjid);
            binddata();
        }

        /// <summary>
        /// Requires 招生收费 and works on the first selected row's id only. The dialog is modal, and
        /// the grid is rebound after it closes.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            string mkmc = "招生收费";
            if (userqx.jcqx(mkmc) == false)
            {
                CommonUtil.msgerr("你不具有管理 " + mkmc + " 的权限");
                return;
            }
            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            string bmh = "";
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "id")
                {
                    bmh = grid1.Cell(grid1.Selection.FirstRow, i).Text;
                }
            }
            if (bmh == "")
            {
                return;
            }
            frmzstf ss = new frmzstf();
            ss.id = bmh;
            ss.ShowDialog();
            binddata();
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Widths are stored under the key that GetCol reads back through szgridwith.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            CommonUtil.savegridwith(grid1, "招生表格查询");
            CommonUtil.msginfo("保存列宽成功！");
        }
        /// <summary>
        /// Returns the dictionary rows for one column name in category 招生; callers read their 字典
        /// column. Quotes in the name are doubled so it stays a single literal.
        /// </summary>
        private DataTable getxzx(string zd)
        {
            DictionaryTable bll = new DictionaryTable();
            DataSet textTimeLineDS = bll.GetList(" 名称='" + zd.Replace("'", "''") + "' and 类别='招生'");
            DataTable pieDT = textTimeLineDS.Tables[0];
            return pieDT;
        }

        /// <summary>
        /// Builds a table of counts in a new ReportForm grid and shows it modally. Row 1 holds the
        /// title, row 3 group captions, row 4 value captions and row 5 counts. Each GetCount call
        /// repeats the tree filter, semester and grade and adds one condition: none for the total,
        /// then 性别 男/女, 缴费 是/否, and each dictionary value of every 选择型 column other than 性别. The
        /// query-bar condition is not included, and those columns are not filtered by grade.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            string xq = comboBox4.Text;
            this.Cursor = Cursors.WaitCursor;
            ReportForm bblg = new ReportForm();
            Tbzsdata bll = new Tbzsdata();
            FlexCell.Grid grid = bblg.grid1;
            // Six columns give indexes 0 to 5. Column 0 stays empty, column 1 holds the total,
            // columns 2 and 3 hold the counts by sex, and columns 4 and 5 the counts by payment.
            grid.Cols = 6;
            grid.Rows = 6;
            grid.Cell(1, 1).Text = comboBox4.Text + comboBox5.Text + statusField1 + paymentField + "情况";
            grid.Cell(1, 1).FontName = "黑体";
            grid.Cell(1, 1).FontSize = 16;
            grid.Cell(3, 1).Text = "人数";
            grid.Range(3, 1, 3, 3).MergeCells = true;
            grid.Cell(4, 1).Text = "人数";
            grid.Cell(4, 2).Text = "男";
            grid.Cell(4, 3).Text = "女";
            grid.Cell(5, 1).Text = bll.GetCount(statusField1, statusValue1, paymentField, paymentValue, studentField, studentValue, "", "", "", "", xq,comboBox5.Text ).ToString();
            grid.Cell(5, 2).Text = bll.GetCount(statusField1, statusValue1, paymentField, paymentValue, studentField, studentValue, "性别", "男", "=", "选择型", xq, comboBox5.Text).ToString();
            grid.Cell(5, 3).Text = bll.GetCount(statusField1, statusValue1, paymentField, paymentValue, studentField, studentValue, "性别", "女", "=", "选择型", xq, comboBox5.Text).ToString();
            grid.Cell(3, 4).Text = "缴费";
            grid.Cell(4, 4).Text = "是";
            grid.Cell(4, 5).Text = "否";
            grid.Range(3, 4, 3, 5).MergeCells = true;
            grid.Cell(5, 4).Text = bll.GetCount(statusField1, statusValue1, paymentField, paymentValue, studentField, studentValue, "缴费", "是", "=", "选择型", xq, comboBox5.Text).ToString();
            grid.Cell(5, 5).Text = bll.GetCount(statusField1, statusValue1, paymentField, paymentValue, studentField, studentValue, "缴费", "否", "=", "选择型", xq, comboBox5.Text).ToString();
            Tbzszd bzz = new Tbzszd();
            DataSet textTimeLineDS = bzz.GetList(" 类型='选择型' and 名称<>'性别'");
            DataTable pieDT = textTimeLineDS.Tables[0];
            // mn is the last used column. Each column that has dictionary values widens the grid
            // by its value count and fills columns from mn+1 onward. For example, from Cols 6 and
            // mn 5, three values make Cols 9, fill columns 6 to 8, merge row 3 over them and set
            // mn to 8. Columns without values add nothing.
            int mn = 5;
            for (int i = 0; i < pieDT.Rows.Count; i++)
            {
                DataTable xzx = getxzx(pieDT.Rows[i]["名称"].ToString());
                if (xzx.Rows.Count > 0)
                {
                    grid.Cols = grid.Cols + xzx.Rows.Count;
                    grid.Cell(3, mn + 1).Text = pieDT.Rows[i]["名称"].ToString();
                    for (int j = 0; j < xzx.Rows.Count; j++)
                    {
                        grid.Cell(4, mn + j + 1).Text = xzx.Rows[j]["字典"].ToString();
                        grid.Cell(5, mn + j + 1).Text = bll.GetCount(statusField1, statusValue1, paymentField, paymentValue, studentField, studentValue, pieDT.Rows[i]["名称"].ToString(), xzx.Rows[j]["字典"].ToString(), "=", "选择型", xq, comboBox5.Text).ToString();
                    }
                    grid.Range(3, mn + 1, 3, grid.Cols - 1).MergeCells = true;
                    mn = grid.Cols - 1;
                }
            }
            grid.Range(1, 1, 1, grid.Cols - 1).MergeCells  = true;
            grid.Range(1, 1, 1, grid.Cols - 1).SelectCells();
            grid.Selection.Alignment = AlignmentEnum.CenterJustified;
            grid.Range(3, 1, grid.Rows - 1, grid.Cols - 1).SelectCells();
            grid.Selection.Alignment = AlignmentEnum.CenterJustified;
            grid.Selection.set_Borders(EdgeEnum.Outside | EdgeEnum.Inside, LineStyleEnum.Thin);
            grid.Refresh();
            // AutoFit can make short captions too narrow, so widths below 60 are raised to 60.
            for (int i = 1; i < grid.Cols; i++)
            {
                grid.Column(i).AutoFit();

                if (grid.Column(i).Width  < 60)
                {
                    grid.Column(i).Width  = 60;
                }
                
            }
            // The wait cursor is reset before the completion message and the modal report appear.
            this.Cursor = Cursors.Default;
            CommonUtil.msginfo("统计完成！");
            bblg.ShowDialog();
        }

        /// <summary>
        /// Requires 招生信息录入, the same permission as adding. The import dialog gets the grade and
        /// semester, and the grid is not rebound afterwards.
        /// </summary>
        private void 导入成绩ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string mkmc = "招生信息录入";
            if (userqx.jcqx(mkmc) == false)
            {
                CommonUtil.msgerr("你不具有管理 " + mkmc + " 的权限");
                return;
            }
            ImportAdmissionExcelForm ss = new ImportAdmissionExcelForm();
            ss.gradeName = comboBox5.Text;
            ss.semester = comboBox4.Text;
            ss.ShowDialog();
        }
        /// <summary>
        /// Same permission and row handling as the admit handler, but passes the ids to updateblq.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            string mkmc = "招生录取";
            if (userqx.jcqx(mkmc) == false)
            {
                CommonUtil.msgerr("你不具有管理 " + mkmc + " 的权限");
                return;
            }
            if (grid1.Selection.FirstRow <= 0)
            {
                CommonUtil.msginfo("请先选择行！");
                return;
            }
            string lsh = "";
            int nn = 0;
            for (int i = 0; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text.ToLower() == "id")
                {
                    nn = i;
                }
            }
            if (nn == 0)
            {
                return;
            }
            int hh1 = 0; int hh2 = 0;
            if (grid1.Selection.FirstRow > grid1.Selection.LastRow)
            {

                hh1 = grid1.Selection.LastRow; hh2 = grid1.Selection.FirstRow;
            }
            else
            {
                hh2 = grid1.Selection.LastRow; hh1 = grid1.Selection.FirstRow;
            }
            if (!CommonUtil.Confirm("请问你是否要拒绝录取：" + (hh2 - hh1 + 1).ToString() + "位学生？"))
            {
                return;
            }

            Tbzsdata bll = new Tbzsdata();
            List<string> sjid = new List<string>(); 
            for (int i = hh1; i <= hh2; i++)
            {
                lsh = grid1.Cell(i, nn).Text;
                sjid.Add(lsh);
            }
            bll.updateblq(sjid);
            binddata();
        }
        /// <summary>
        /// Changing the semester changes only the query, not the columns or the tree, so a rebind
        /// is enough. pd keeps this handler from running while bdxq selects the default semester.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pd == false)
            {
                return;
            }
            binddata();
        }
        /// <summary>
        /// Same permission and single-row id lookup as the refund handler, but opens the charge
        /// dialog frmzssf.
        /// </summary>
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            string mkmc = "招生收费";
            if (userqx.jcqx(mkmc) == false)
            {
                CommonUtil.msgerr("你不具有管理 " + mkmc + " 的权限");
                return;
            }
            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            string bmh = "";
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "id")
                {
                    bmh = grid1.Cell(grid1.Selection.FirstRow, i).Text;
                }
            }
            if (bmh == "")
            {
                return;
            }
            frmzssf ss = new frmzssf();
            ss.id = bmh;
            ss.ShowDialog();
            binddata();
        }

        /// <summary>
        /// Opens the fee statistics for the current grade and semester; unlike the other fee
        /// actions, it checks no permission.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            FeeStatisticsForm ss = new FeeStatisticsForm();
            ss.Grade = comboBox5.Text;
            ss.Semester = comboBox4.Text;
            ss.ShowDialog();
        }

        /// <summary>
        /// Requires 招生收费 and a confirmation. It then loads the selected record to read its 报名号; if
        /// Getlist(bmh) returns no row, nothing is changed. updatesfqx runs on the record before
        /// deletesfjl is called with the fee-record condition.
        /// </summary>
        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            string mkmc = "招生收费";
            if (userqx.jcqx(mkmc) == false)
            {
                CommonUtil.msgerr("你不具有管理 " + mkmc + " 的权限");
                return;
            }
            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            string bmh = "";
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "id")
                {
                    bmh = grid1.Cell(grid1.Selection.FirstRow, i).Text;
                }
            }
            if (bmh == "")
            {
                return;
            }
            if (!CommonUtil.Confirm("请问你要取消该生收费操作吗?"))
            {
                return;
            }
            Tbzsdata bll = new Tbzsdata();
            DataSet cy = bll.Getlist(bmh);
            DataTable dt = cy.Tables[0];

            if (dt.Rows.Count == 0)
            {
                return;
            }
            Tbsfjl bllp = new Tbsfjl();

            // The condition matches 学期, 年级 and 学籍号 equal to the record's 报名号, with quotes doubled
            // in each value. Example: semester S, grade G and 报名号 N give 学期='S' and 年级='G' and
            // 学籍号='N' and 类别='新生招生收费' and 性质='收费'.
            string wh = "学期='" + comboBox4.Text.Replace("'", "''") + "' and 年级='" + comboBox5.Text.Replace("'", "''") + "' and 学籍号='" + dt.Rows[0]["报名号"].ToString().Replace("'", "''") + "' and 类别='新生招生收费' and 性质='收费'";
            bll.updatesfqx(bmh);
            bllp.deletesfjl(wh);
            binddata();

            CommonUtil.msginfo("取消收费成功!");
        }

        private void 帮助LToolStripButton_Click(object sender, EventArgs e)
        {
            CommonUtil.showhelp("招生");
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
        /// Designer layout. The tree nodes built here are thrown away when bdtv clears and rebuilds
        /// the tree during loading. Docking is resolved from the last-added control first:
        /// toolStrip2 takes the top edge, panel1 the strip below it, tv1 the left side with
        /// splitter1 beside it, and grid1 fills the rest. Changing the Controls.Add order changes
        /// this layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdmissionsMainForm));
            TreeNode treeNode1 = new TreeNode("本学区学生");
            TreeNode treeNode2 = new TreeNode("外来人员学生");
            TreeNode treeNode3 = new TreeNode("已录取学生", new TreeNode[] { treeNode1, treeNode2 });
            TreeNode treeNode4 = new TreeNode("未录取学生");
            TreeNode treeNode5 = new TreeNode("未通过审核学生");
            TreeNode treeNode6 = new TreeNode("全部", new TreeNode[] { treeNode3, treeNode4, treeNode5 });
            this.grid1 = new FlexCell.Grid();
            this.splitter1 = new Splitter();
            this.tv1 = new TreeView();
            this.panel1 = new Panel();
            this.comboBox4 = new ComboBox();
            this.label3 = new Label();
            this.comboBox5 = new ComboBox();
            this.label10 = new Label();
            this.simpleButton1 = new Button();
            this.comboBox3 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.toolStrip2 = new ToolStrip();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton2 = new ToolStripDropDownButton();
            this.导入成绩ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem15 = new ToolStripSeparator();
            this.导出为ExcelToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripButton15 = new ToolStripDropDownButton();
            this.升序ToolStripMenuItem1 = new ToolStripMenuItem();
            this.降序ToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripButton13 = new ToolStripDropDownButton();
            this.打印预览ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.页面设置ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripButton9 = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripButton14 = new ToolStripButton();
            this.toolStripButton16 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripDropDownButton();
            this.toolStripMenuItem17 = new ToolStripSeparator();
            this.发送短信当前所有ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.toolStripButton12 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton10 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.帮助LToolStripButton = new ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.Cols = 15;
            this.grid1.DefaultFont = new Font("宋体", 9F);
            this.grid1.DefaultRowHeight = ((short)(23));
            this.grid1.DisplayRowArrow = true;
            this.grid1.DisplayRowNumber = true;
            this.grid1.Dock = DockStyle.Fill;
            this.grid1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.grid1.GridColor = Color.FromArgb(192, 192, 192);
            this.grid1.Location = new Point(202, 71);
            this.grid1.Name = "grid1";
            this.grid1.ReadonlyFocusRect = FlexCell.FocusRectEnum.Solid;
            this.grid1.Rows = 1;
            this.grid1.Size = new Size(849, 270);
            this.grid1.TabIndex = 32;
            this.grid1.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            this.grid1.Load += new System.EventHandler(this.grid1_Load);
            // 
            // splitter1
            // 
            this.splitter1.ImeMode = ImeMode.NoControl;
            this.splitter1.Location = new Point(199, 71);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 270);
            this.splitter1.TabIndex = 24;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // tv1
            // 
            this.tv1.Dock = DockStyle.Left;
            this.tv1.Font = new Font("Tahoma", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tv1.HideSelection = false;
            this.tv1.Location = new Point(0, 71);
            this.tv1.Name = "tv1";
            treeNode1.Name = "节点5";
            treeNode1.Text = "本学区学生";
            treeNode2.Name = "节点6";
            treeNode2.Text = "外来人员学生";
            treeNode3.Name = "节点1";
            treeNode3.Text = "已录取学生";
            treeNode4.Name = "节点3";
            treeNode4.Text = "未录取学生";
            treeNode5.Name = "节点4";
            treeNode5.Text = "未通过审核学生";
            treeNode6.Name = "节点0";
            treeNode6.Text = "全部";
            this.tv1.Nodes.AddRange(new TreeNode[] { treeNode6 });
            this.tv1.Size = new Size(199, 270);
            this.tv1.TabIndex = 20;
            this.tv1.AfterSelect += new TreeViewEventHandler(this.tv1_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.comboBox4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBox5);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Controls.Add(this.comboBox3);
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1051, 37);
            this.panel1.TabIndex = 19;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new Point(105, 9);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(92, 20);
            this.comboBox4.TabIndex = 72;
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(598, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 71;
            this.label3.Text = "招生年级";
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new Point(9, 9);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size(92, 20);
            this.comboBox5.TabIndex = 70;
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("黑体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(673, 9);
            this.label10.Name = "label10";
            this.label10.Size = new Size(69, 19);
            this.label10.TabIndex = 69;
            this.label10.Text = "已录取";
            this.label10.Visible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(539, 8);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(45, 21);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point(418, 7);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(116, 20);
            this.comboBox3.TabIndex = 4;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(363, 6);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(51, 20);
            this.comboBox2.TabIndex = 3;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(255, 7);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(103, 20);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(224, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "查询";
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton7,
            this.toolStripButton6,
            this.toolStripButton5,
            this.toolStripSeparator2,
            this.toolStripButton2,
            this.toolStripButton15,
            this.toolStripButton13,
            this.toolStripSeparator16,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripSeparator4,
            this.toolStripButton14,
            this.toolStripButton16,
            this.toolStripButton4,
            this.toolStripSeparator12,
            this.toolStripButton1,
            this.toolStripSeparator13,
            this.toolStripButton12,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton10,
            this.toolStripSeparator3,
            this.帮助LToolStripButton});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new Size(1051, 34);
            this.toolStrip2.TabIndex = 11;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = calnotra.Properties.Resources.Icon0129;
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(49, 31);
            this.toolStripButton7.Text = "增加";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = calnotra.Properties.Resources.Icon0030;
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(49, 31);
            this.toolStripButton6.Text = "修改";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = calnotra.Properties.Resources.Icon0004;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(49, 31);
            this.toolStripButton5.Text = "删除";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 34);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DropDownItems.AddRange(new ToolStripItem[] {
            this.导入成绩ToolStripMenuItem,
            this.toolStripMenuItem15,
            this.导出为ExcelToolStripMenuItem});
            this.toolStripButton2.Image = calnotra.Properties.Resources.ExcelReport32;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(82, 31);
            this.toolStripButton2.Text = "导入(出)";
            // 
            // 导入成绩ToolStripMenuItem
            // 
            this.导入成绩ToolStripMenuItem.Name = "导入成绩ToolStripMenuItem";
            this.导入成绩ToolStripMenuItem.Size = new Size(184, 22);
            this.导入成绩ToolStripMenuItem.Text = "从Excel导入学生信息";
            this.导入成绩ToolStripMenuItem.Click += new System.EventHandler(this.导入成绩ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new Size(181, 6);
            // 
            // 导出为ExcelToolStripMenuItem
            // 
            this.导出为ExcelToolStripMenuItem.Name = "导出为ExcelToolStripMenuItem";
            this.导出为ExcelToolStripMenuItem.Size = new Size(184, 22);
            this.导出为ExcelToolStripMenuItem.Text = "导出为Excel";
            this.导出为ExcelToolStripMenuItem.Click += new System.EventHandler(this.导出为ExcelToolStripMenuItem_Click);
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.DropDownItems.AddRange(new ToolStripItem[] {
            this.升序ToolStripMenuItem1,
            this.降序ToolStripMenuItem1});
            this.toolStripButton15.Image = calnotra.Properties.Resources.Sort;
            this.toolStripButton15.ImageTransparentColor = Color.Magenta;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Size = new Size(58, 31);
            this.toolStripButton15.Text = "排序";
            // 
            // 升序ToolStripMenuItem1
            // 
            this.升序ToolStripMenuItem1.Name = "升序ToolStripMenuItem1";
            this.升序ToolStripMenuItem1.Size = new Size(94, 22);
            this.升序ToolStripMenuItem1.Text = "升序";
            this.升序ToolStripMenuItem1.Click += new System.EventHandler(this.升序ToolStripMenuItem1_Click);
            // 
            // 降序ToolStripMenuItem1
            // 
            this.降序ToolStripMenuItem1.Name = "降序ToolStripMenuItem1";
            this.降序ToolStripMenuItem1.Size = new Size(94, 22);
            this.降序ToolStripMenuItem1.Text = "降序";
            this.降序ToolStripMenuItem1.Click += new System.EventHandler(this.降序ToolStripMenuItem1_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DropDownItems.AddRange(new ToolStripItem[] {
            this.打印预览ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.页面设置ToolStripMenuItem});
            this.toolStripButton13.Image = ((Image)(resources.GetObject("toolStripButton13.Image")));
            this.toolStripButton13.ImageTransparentColor = Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new Size(58, 31);
            this.toolStripButton13.Text = "打印";
            // 
            // 打印预览ToolStripMenuItem
            // 
            this.打印预览ToolStripMenuItem.Name = "打印预览ToolStripMenuItem";
            this.打印预览ToolStripMenuItem.Size = new Size(118, 22);
            this.打印预览ToolStripMenuItem.Text = "打印预览";
            this.打印预览ToolStripMenuItem.Click += new System.EventHandler(this.打印预览ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(115, 6);
            // 
            // 页面设置ToolStripMenuItem
            // 
            this.页面设置ToolStripMenuItem.Name = "页面设置ToolStripMenuItem";
            this.页面设置ToolStripMenuItem.Size = new Size(118, 22);
            this.页面设置ToolStripMenuItem.Text = "页面设置";
            this.页面设置ToolStripMenuItem.Click += new System.EventHandler(this.页面设置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new Size(6, 34);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = calnotra.Properties.Resources.Icon0110;
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(73, 31);
            this.toolStripButton8.Text = "录取学生";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = calnotra.Properties.Resources.Icon0023;
            this.toolStripButton9.ImageTransparentColor = Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new Size(73, 31);
            this.toolStripButton9.Text = "拒录学生";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 34);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Image = calnotra.Properties.Resources.Icon0535;
            this.toolStripButton14.ImageTransparentColor = Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new Size(73, 31);
            this.toolStripButton14.Text = "收费操作";
            this.toolStripButton14.Click += new System.EventHandler(this.toolStripButton14_Click);
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.Image = calnotra.Properties.Resources.box_unchecked;
            this.toolStripButton16.ImageTransparentColor = Color.Magenta;
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Size = new Size(73, 31);
            this.toolStripButton16.Text = "取消收费";
            this.toolStripButton16.Click += new System.EventHandler(this.toolStripButton16_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = calnotra.Properties.Resources.Icon0000;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(73, 31);
            this.toolStripButton4.Text = "申请退费";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 34);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem17,
            this.发送短信当前所有ToolStripMenuItem});
            this.toolStripButton1.Image = calnotra.Properties.Resources.MoveColumnLeft32;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(58, 31);
            this.toolStripButton1.Text = "短信";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new Size(175, 6);
            // 
            // 发送短信当前所有ToolStripMenuItem
            // 
            this.发送短信当前所有ToolStripMenuItem.Name = "发送短信当前所有ToolStripMenuItem";
            this.发送短信当前所有ToolStripMenuItem.Size = new Size(178, 22);
            this.发送短信当前所有ToolStripMenuItem.Text = "发送短信(当前所有)";
            this.发送短信当前所有ToolStripMenuItem.Click += new System.EventHandler(this.发送短信当前所有ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new Size(6, 34);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.Image = calnotra.Properties.Resources.Chart;
            this.toolStripButton12.ImageTransparentColor = Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new Size(73, 31);
            this.toolStripButton12.Text = "统计收费";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = calnotra.Properties.Resources.Chart;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(97, 31);
            this.toolStripButton3.Text = "统计录取情况";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 34);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = calnotra.Properties.Resources.Icon0600;
            this.toolStripButton10.ImageTransparentColor = Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new Size(73, 37);
            this.toolStripButton10.Text = "保存列宽";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 40);
            // 
            // 帮助LToolStripButton
            // 
            this.帮助LToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.帮助LToolStripButton.ForeColor = Color.Black;
            this.帮助LToolStripButton.Image = calnotra.Properties.Resources.Icon0809;
            this.帮助LToolStripButton.ImageTransparentColor = Color.Magenta;
            this.帮助LToolStripButton.Name = "帮助LToolStripButton";
            this.帮助LToolStripButton.Size = new Size(67, 37);
            this.帮助LToolStripButton.Text = "帮助(&H)";
            this.帮助LToolStripButton.Click += new System.EventHandler(this.帮助LToolStripButton_Click);
            // 
            // AdmissionsMainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1051, 341);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tv1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "AdmissionsMainForm";
            this.Text = "招生管理中心";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AdmissionsMainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
