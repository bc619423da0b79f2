using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 教师信息列表(学籍的 StudentRecordForm 对应的教师窗口)：左边部门树(addjsbm)，右边教师表格(表格窗口显示的字段)；
    /// 增加、修改(TeacherInfoForm)、删除、组合查询(TeacherQueryForm)、显示字段(ColumnDisplayForm)、导出到Excel
    /// </summary>
    public class TeacherReportForm : Form
    {
        /// <summary>
        /// 组合查询条件(TeacherQueryForm 填写)；不为空时表格按它查询，选择部门后清空
        /// </summary>
        public string CurrentQuerySql = "";
        /// <summary>
        /// An empty value means all departments. Selecting the root node, which has no parent, sets
        /// it back to empty.
        /// </summary>
        public string DepartmentName = "";//当前部门，空为全部
        /// <summary>
        /// This stays empty for the system administrator group because Load skips the lookup, so
        /// binddata never restricts that group.
        /// </summary>
        private string glbm = "";//用户组的管理部门方式
        private Panel panel2 = new Panel();
        private Panel panel3 = new Panel();
        private FlexCell.Grid grid1 = new FlexCell.Grid();
        private TreeView tv1 = new TreeView();
        private Splitter splitter1 = new Splitter();
        private ToolStrip toolStrip1 = new ToolStrip();
        private Label label1 = new Label();

        public TeacherReportForm()
        {
            Text = "教师信息管理";
            ClientSize = new Size(1000, 640);
            panel2.Name = "panel2";
            panel2.Dock = DockStyle.Fill;
            panel3.Name = "panel3";
            panel3.Dock = DockStyle.Fill;
            grid1.Name = "grid1";
            grid1.Dock = DockStyle.Fill;
            grid1.Locked = true;
            grid1.DisplayRowNumber = true;
            grid1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            grid1.DoubleClick += delegate { edit(); };
            label1.Dock = DockStyle.Bottom;
            panel3.Controls.Add(grid1);
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(label1);
            tv1.Dock = DockStyle.Left;
            tv1.Width = 160;
            tv1.HideSelection = false;
            tv1.AfterSelect += new TreeViewEventHandler(tv1_AfterSelect);
            splitter1.Dock = DockStyle.Left;
            toolStrip1.Items.Add(按钮("增加", Properties.Resources.Icon0129, toolStripButton1_Click));
            toolStrip1.Items.Add(按钮("修改", Properties.Resources.Icon0030, delegate { edit(); }));
            toolStrip1.Items.Add(按钮("删除", Properties.Resources.Icon0004, toolStripButton3_Click));
            toolStrip1.Items.Add(按钮("组合查询", Properties.Resources.Icon0012, toolStripButton4_Click));
            toolStrip1.Items.Add(按钮("显示字段", Properties.Resources.Icon0018, toolStripButton5_Click));
            toolStrip1.Items.Add(按钮("导出到Excel", Properties.Resources.toexcel, delegate { CommonUtil.GridtoExcel(grid1, true, false); }));
            toolStrip1.Items.Add(按钮("退出", Properties.Resources.exit, delegate { Close(); }));
            Controls.Add(panel2);
            Controls.Add(splitter1);
            Controls.Add(tv1);
            Controls.Add(toolStrip1);
            Load += new EventHandler(TeacherReportForm_Load);
        }

        private static ToolStripButton 按钮(string text, Image image, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text, image, click);
            b.TextImageRelation = TextImageRelation.ImageAboveText;
            return b;
        }

        private void TeacherReportForm_Load(object sender, EventArgs e)
        {
            // Any group other than the system administrator gets its managed-department mode,
            // which binddata checks.
            if (PublicUser.UserGroup != "系统管理员")
                glbm = new Tbyhz().Getyhzglbm(PublicUser.UserGroup);
            addjsbm.addglbm(tv1);
            // Setting SelectedNode raises AfterSelect, which clears the query and calls binddata.
            // With an empty tree nothing is raised, so binddata is called directly.
            if (tv1.Nodes.Count > 0)
                tv1.SelectedNode = tv1.Nodes[0];
            else
                binddata();
        }

        private void tv1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Picking any node drops the combined query, so the department filter takes over
            // again.
            DepartmentName = e.Node.Parent == null ? "" : e.Node.Text;
            CurrentQuerySql = "";
            binddata();
        }

        /// <summary>
        /// 部门树中的部门(逗号分隔)
        /// </summary>
        private string bmlist()
        {
            // Only the direct children of the first root node are collected. For example, children
            // A and B give "A,B", and an empty tree gives "".
            string s = "";
            if (tv1.Nodes.Count > 0)
                foreach (TreeNode tn in tv1.Nodes[0].Nodes)
                    s = s == "" ? tn.Text : s + "," + tn.Text;
            return s;
        }

        /// <summary>
        /// 按排序字段(排序、排序方式)得到 order by
        /// </summary>
        private string getpx()
        {
            // Rows with a null 排序 are left out, and the rest are ordered by 排序. For example, 编号/升序
            // and 姓名/降序 give " order by [编号] asc,[姓名] desc". Any 排序方式 other than 升序 gives desc.
            DataView dv = new DataView(new Tbjsglzd().GetList("").Tables[0], "表名='教师' and 排序 is not null", "排序 asc", DataViewRowState.CurrentRows);
            string px = "";
            foreach (DataRowView drv in dv)
                px = (px == "" ? " order by " : px + ",") + "[" + drv["名称"] + "]" + (drv["排序方式"].ToString() == "升序" ? " asc" : " desc");
            return px;
        }

        /// <summary>
        /// 按组合查询条件或所选部门重新取教师列表；只能管理指定部门的用户在“全部”下只看到所管理的部门
        /// </summary>
        public void binddata()
        {
            Tbjsdata bll = new Tbjsdata();
            // id is always fetched ahead of the fields set to show in the grid window.
            string zd = "id," + bll.Getzd("表名='教师' and 使用='是' and 表格窗口显示='是'");
            string bm = DepartmentName;
            // A restricted user viewing "all" is limited to the departments listed in the tree.
            if (bm == "" && glbm != "" && glbm != "不限制管理部门")
                bm = bmlist();
            DataTable dt;
            // A combined query ignores the department filter entirely.
            if (CurrentQuerySql != "")
                dt = bll.Getlist(zd, getpx(), CurrentQuerySql).Tables[0];
            else if (bm == "" && glbm != "" && glbm != "不限制管理部门")
                dt = bll.Getlist(zd, "", "1=0").Tables[0];
            else
                dt = bll.Getlist(zd, getpx(), "", bm, "", "", "", "", "").Tables[0];
            CommonUtil.bindgrid(dt, grid1);
            for (int j = 0; j < dt.Columns.Count; j++)
                if (dt.Columns[j].DataType == typeof(DateTime))
                {
                    // Grid column j+1 holds table column j, because grid column 0 is the
                    // row-number column.
                    grid1.Column(j + 1).FormatString = "yyyy-MM-dd";
                    grid1.Column(j + 1).CellType = FlexCell.CellTypeEnum.Calendar;
                }
            // Rows - 1 leaves out the header row.
            label1.Text = "当前共计：" + (grid1.Rows - 1).ToString() + "个教师";
        }

        /// <summary>
        /// 第 row 行的编号
        /// </summary>
        private string getbh(int row)
        {
            // The 编号 column is found by its header text. Row 0, a row out of range, or a grid
            // without a 编号 column gives "".
            for (int j = 1; j < grid1.Cols; j++)
                if (row > 0 && row < grid1.Rows && grid1.Cell(0, j).Text == "编号")
                    return grid1.Cell(row, j).Text;
            return "";
        }

        private TeacherInfoForm card()
        {
            TeacherInfoForm f = new TeacherInfoForm();
            f.CategoryName = "教师";
            f.tbname = "tbjs";
            // A new teacher starts in the department currently selected in the tree.
            f.DepartmentName = DepartmentName;
            return f;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            card().ShowDialog(this);
            binddata();
        }

        private void edit()
        {
            // Only the first selected row is edited, even when several rows are selected.
            string bh = getbh(grid1.Selection.FirstRow);
            if (bh == "")
            {
                CommonUtil.msginfo("请先选择教师！");
                return;
            }
            TeacherInfoForm f = card();
            f.TeacherId = bh;
            f.editbool = true;
            f.ShowDialog(this);
            binddata();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Read-only users are stopped before any lock check or confirmation.
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能删除教师信息！");
                return;
            }
            // A false result from GetScLock means the teacher table is locked against deletion.
            if (!new Tbjsfjb().GetScLock("教师"))
            {
                CommonUtil.msginfo("当前教师表已锁定，不能删除教师信息！");
                return;
            }
            // The selection can be dragged upward, so the range is normalised. For example,
            // FirstRow 5 and LastRow 2 delete rows 2 to 5, four teachers.
            int r1 = Math.Min(grid1.Selection.FirstRow, grid1.Selection.LastRow);
            int r2 = Math.Max(grid1.Selection.FirstRow, grid1.Selection.LastRow);
            // A row below 1 is the header or no selection.
            if (r1 < 1)
            {
                CommonUtil.msginfo("请先选择行！");
                return;
            }
            if (!CommonUtil.Confirm("请问你是否要删除选中的：" + (r2 - r1 + 1).ToString() + "位教师，删除后数据不能恢复？"))
                return;
            Tbjsdata bll = new Tbjsdata();
            bll.Tbname = "tbjs";
            // Rows are read while the grid is still unchanged. The grid is rebuilt only once,
            // after all deletions.
            for (int i = r1; i <= r2; i++)
            {
                string bh = getbh(i);
                bll.Delete(bh);
                CommonUtil.addlog("删除", "删除编号为：" + bh + "的教师信息", "");
            }
            binddata();
        }

        /// <summary>
        /// 设置表格中显示哪些字段
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            ColumnDisplayForm f = new ColumnDisplayForm();
            f.TableKind = "教师";
            f.TeacherInfoHost = this;
            f.ShowDialog(this);
        }

        /// <summary>
        /// 组合查询：TeacherQueryForm 把条件写入 CurrentQuerySql；取消时保留原来的条件
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // The condition is cleared before the dialog so that a non-empty value afterwards can
            // only come from the query form. An empty result restores the old condition.
            string sql = CurrentQuerySql;
            CurrentQuerySql = "";
            TeacherQueryForm f = new TeacherQueryForm();
            f.SourceForm = this;
            // The query form gets the same department list and management mode that binddata uses
            // to limit restricted users.
            f.departmentList = bmlist();
            f.managedDeptCode = glbm;
            f.ShowDialog(this);
            if (CurrentQuerySql == "")
                CurrentQuerySql = sql;
            binddata();
        }
    }
}
