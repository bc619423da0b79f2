/*
 * Edits grade-level parameters per subject for one school grade at a time. A tree of grades from
 * Tblj feeds the grid. Picking a grade stores its name in lj and calls bddjcs. bddjcs builds the
 * grid: one row per level name (Tbdj rows with 父id=0), column 2 for the setting type, and one
 * column per subject of that grade (Tbkm) from column 3 on. Each filled cell's Tag holds the id of
 * its Tbdj record, and save() uses that Tag to choose insert or update. Every write path first
 * checks the "设置成绩等级" permission, and without it bddjcs locks the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Bririnor.BLL;

namespace calnotra
{
    public class GradeLevelSettingsForm2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton5;
        private Panel panel2;
        private ProgressBar progressBar1;
        private Label label3;
        private Label label1;
        private FlexCell.Grid grid1;
        private Splitter splitter1;
        private TreeView tv1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;

        /// <summary>
        /// Name of the selected grade; empty until a grade node is picked, and used as the grade
        /// filter for subjects and records and as the 年级 written by save().
        /// </summary>
        private string lj = "";
        /// <summary>
        /// Built in code rather than in InitializeComponent; holds the name typed for a new level.
        /// </summary>
        private TextBox textBox1 = new TextBox();

        public GradeLevelSettingsForm2()
        {
            InitializeComponent();
            // 等级名称(Tbdj 中 父id=0 的行)在这里增加、删除
            this.textBox1.SetBounds(460, 8, 100, 21);
            this.panel2.Controls.Add(textBox1);
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add("增加等级", null, new EventHandler(this.toolStripButton6_Click));
            this.toolStrip1.Items.Add("删除等级", null, new EventHandler(this.toolStripButton7_Click));
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            string mc = textBox1.Text.Trim();
            // Permission is checked before any database access.
            if (!userqx.jcqx("设置成绩等级"))
            {
                CommonUtil.msgerr("你不具有管理 设置成绩等级 的权限");
                return;
            }
            Tbdj bll = new Tbdj();
            // A blank name, or one that Exists reports as present, is rejected before anything is
            // written.
            if (mc == "" || bll.Exists(mc, ""))
            {
                CommonUtil.msginfo("请输入一个新的等级名称！");
                return;
            }
            bll.父id = 0;
            bll.名称 = mc;
            // The new level goes last in order: with 3 levels already stored, 顺序 becomes 4.
            bll.顺序 = bll.GetList(" 父id=0").Tables[0].Rows.Count + 1;
            bll.Add();
            textBox1.Text = "";
            // The grid is only rebuilt once a grade is chosen, because bddjcs filters subjects and
            // records by lj.
            if (lj != "") bddjcs();
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so r < 1 means no level row is selected. The condition
            // short-circuits, so the confirm box only appears when the user has permission and a
            // row is selected.
            int r = grid1.Selection.FirstRow;
            if (!userqx.jcqx("设置成绩等级") || r < 1 || !CommonUtil.Confirm("请问是否删除等级【" + grid1.Cell(r, 1).Text + "】？"))
            {
                return;
            }
            Tbdj bll = new Tbdj();
            // Quotes are doubled before the name goes into the filter text. Only the first
            // matching row is deleted.
            DataTable dt = bll.GetList(" 父id=0 and 名称='" + grid1.Cell(r, 1).Text.Replace("'", "''") + "'").Tables[0];
            if (dt.Rows.Count > 0) bll.Delete(Convert.ToInt32(dt.Rows[0]["id"]));
            bddjcs();
        }

        private void frmszljdjcs_Load(object sender, EventArgs e)
        {
            bdlj();
        }
        /// <summary>
        /// 绑定年级
        /// </summary>

        private void bdlj()
        {
            // Builds one root "全部" with every grade as its child. Each child's Tag is the grade id
            // as a string. BeginUpdate/EndUpdate hold off redrawing while the nodes are added.
            Tblj objlj = new Tblj();
            DataSet ds = objlj.GetList("");
            DataTable dtlj = ds.Tables[0];
            tv1.BeginUpdate();

            tv1.Nodes.Add("全部");
            TreeNode parent = tv1.Nodes[0];
            for (int i = 0; i < dtlj.Rows.Count; i++)
            {
                TreeNode xt;
                xt = parent.Nodes.Add(dtlj.Rows[i]["名称"].ToString());
                xt.Tag = dtlj.Rows[i]["id"].ToString();

            }
            tv1.ExpandAll();
            tv1.Nodes[0].EnsureVisible();
            tv1.EndUpdate();
        }

        private void tv1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root node is skipped, so lj never becomes "全部". label3 stays hidden, but its
            // text becomes the print title.
            if (tv1.SelectedNode == null) return;
            if (tv1.SelectedNode.Text == "全部") return;
            lj = tv1.SelectedNode.Text;
            label3.Text = lj;
            bddjcs();

        }

        //绑定各科等级分数
        private void bddjcs()
        {
            Tbdj bll = new Tbdj();
            DataSet ds = bll.GetList(" 父id=0");
            DataTable dt = ds.Tables[0];
            // Shrinking to the header row first drops old data rows before resizing. Resetting
            // Cols to 3 drops the previous grade's subject columns.
            grid1.Rows = 1;
            grid1.Rows = dt.Rows.Count + 1;
            grid1.Cols = 3;

            grid1.Cell(0, 1).Text = "等级名称";
            grid1.Cell(0, 2).Text = "设置类型";
            grid1.Column(1).Width = 120;
            grid1.Column(2).Width = 150;
            // Column 0 shows row numbers (DisplayRowNumber), so columns 0 to 2 stay fixed while
            // subject columns scroll.
            grid1.FixedCols = 3;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                grid1.Cell(i + 1, 1).Text = dt.Rows[i]["名称"].ToString();
            }

            Tbkm bllkm = new Tbkm();
            // One column is appended per subject of the grade, so the subject for column 3+i is
            // row i of this result.
            ds = bllkm.GetList(" 年级='" + lj.Replace("'", "''") + "'");
            dt = ds.Tables[0];
            grid1.Cols = grid1.Cols + dt.Rows.Count;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                grid1.Cell(0, 3 + i).Text = dt.Rows[i]["科目"].ToString();
            }

            // Each data cell scans this grade's records for one whose 名称 matches the row and 科目
            // matches the column header, then copies 内容 and puts the record id in Tag. Cells with
            // no match keep blank text.
            Tbdj bylj = new Tbdj();
            string strWhere=" 年级='" + lj.Replace("'", "''") + "'";
            ds = bylj.GetList(strWhere);
            dt = ds.Tables[0];
            // Every match overwrites ztfs, so the last matched record's 方式 decides the radio
            // button. If there are no records, ztfs stays 1 and the grid shows 分数.
            int ztfs = 1;
            for (int i = 1; i < grid1.Rows; i++)
            {
                for (int j = 3; j < grid1.Cols; j++)
                {
                    for (int kk = 0; kk < dt.Rows.Count; kk++)
                    {
                        if (grid1.Cell(i, 1).Text == dt.Rows[kk]["名称"].ToString() && grid1.Cell(0, j).Text == dt.Rows[kk]["科目"].ToString())
                        {
                            grid1.Cell(i, j).Text = dt.Rows[kk]["内容"].ToString();
                            if (dt.Rows[kk]["方式"].ToString() == "比例")
                            {
                                ztfs = 2;
                            }
                            else
                            {
                                ztfs = 1;
                            }
                            grid1.Cell(i, j).Tag = dt.Rows[kk]["id"].ToString();
                            break;
                        }
                    }

                }
            }

            // Setting Checked also raises that button's CheckedChanged handler, which fills column
            // 2 the same way.
            if (ztfs == 1)
            {
                radioButton1.Checked = true;
                for (int i = 1; i < grid1.Rows; i++)
                {
                    grid1.Cell(i, 2).Text ="分数";
                }
            }
            else
            {
                radioButton2.Checked = true;
                for (int i = 1; i < grid1.Rows; i++)
                {
                    grid1.Cell(i, 2).Text = "比例";
                }
            }
            // The Contains check keeps the hint from being appended again each time bddjcs
            // rebinds.
            string f = "设置成绩等级";
            if (!userqx.jcqx(f))
            {
                grid1.Locked = true;
                string hint = "(你不具有设置等级参数的权限)";
                if (!this.Text.Contains(hint))
                    this.Text = this.Text + hint;
            }

        }
        //保存设置
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Every subject cell must be non-empty and numeric. The first failing cell is selected
            // and saving stops, so save() only runs on a fully filled grid.
            string qxmc = "设置成绩等级";
            if (!userqx.jcqx(qxmc))
            {
                CommonUtil.msgerr("你不具有管理 " + qxmc + " 的权限");
                return;
            }

            //检查数据输入状态
            for (int i = 1; i < grid1.Rows; i++)
            {
                for (int j = 3; j < grid1.Cols; j++)
                {
                    if (grid1.Cell(i, j).Text == "")
                    {
                        CommonUtil.msginfo("请在单元格(" + i.ToString() + "," + j.ToString() + ")填入参数!");
                        grid1.Range(i, j, i, j).SelectCells();
                        return;
                    }
                    if (!CommonUtil.IsNumber(grid1.Cell(i, j).Text))
                    {
                        CommonUtil.msginfo("单元格(" + i.ToString() + "," + j.ToString() + ")值：[" + grid1.Cell(i, j).Text + "]不是一个数值，请重填!");
                        grid1.Range(i, j, i, j).SelectCells();
                        return;
                    }
                }
            }
            save();
        }
        private void save()
        {
            // A header-only grid has nothing to save.
            if (grid1.Rows == 1) return;
            Tbdj bll = new Tbdj();

            progressBar1.Left = label3.Left + label3.Width + 40;
            progressBar1.Width = panel2.Width - (progressBar1.Left) - 50;

            // Progress counts subject columns. With 5 subjects, Maximum is 5 and Value steps
            // through 1 to 5, once per finished column.
            progressBar1.Maximum = grid1.Cols - 3;
            progressBar1.Visible = true;
            this.Cursor = Cursors.WaitCursor;

            for (int i = 3; i < grid1.Cols; i++)
            {
                for (int j = 1; j < grid1.Rows; j++)
                {
                    // Cells with neither text nor a record id are skipped.
                    if (grid1.Cell(j, i).Text == "" && grid1.Cell(j, i).Tag.ToString() == "") continue;
                
                    bll.年级 = lj;
                    // Saved per-subject records use 父id 2, while level names use 0. 方式 comes from
                    // column 2, as set by the radio buttons.
                    bll.父id = 2;
                    bll.名称 = grid1.Cell(j, 1).Text;
                    bll.方式 = grid1.Cell(j, 2).Text;
                    bll.科目 = grid1.Cell(0, i).Text;
                    bll.内容 = Convert.ToInt32 (grid1.Cell(j, i).Text);
                    // An empty Tag means no record exists, so the cell is inserted; otherwise the
                    // record with that id is updated. The same bll object is reused, and its
                    // fields are overwritten for each cell.
                    if (grid1.Cell(j, i).Tag.ToString() =="")
                    {
                        bll.Add();
                    }
                    else
                    {
                        bll.id =Convert .ToInt32 ( grid1.Cell(j, i).Tag.ToString());
                        bll.Update();
                    }

                }
                progressBar1.Value = i - 2;
                // Lets the progress bar repaint inside the long loop.
                Application.DoEvents();
            }
            progressBar1.Visible = false;
            this.Cursor = Cursors.Default;
            CommonUtil.msginfo("保存" + lj + "各科等级参数成功!");
            // The selection is remembered because bddjcs rebuilds the grid; it is restored
            // afterwards.
            int xx = grid1.Selection.FirstRow;
            int yy = grid1.Selection.FirstCol;
            bddjcs();
            grid1.Range(xx, yy, xx, yy).SelectCells();

        }
        //导出EXECL
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            CommonUtil.GridtoExcel(grid1, true, true);
        }
        //页面设置
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            grid1.ShowPageSetupDialog();
        }
        //打印
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                // Titles are cleared so that repeated prints don't stack them. The first title is
                // the grade name and the second is a blank line. Any exception is reported as a
                // missing printer.
                grid1.ReportTitles.Clear();
                grid1.ReportTitles.Add(new FlexCell.ReportTitle(label3.Text + "等级设置", new Font("Arial", 18, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                grid1.ReportTitles.Add(new FlexCell.ReportTitle("", new Font("Arial", 16, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                grid1.PageSetup.PrintGridLines = true;
                grid1.PageSetup.PrintFixedRow = true;
                grid1.PageSetup.PrintFixedColumn = true;
                grid1.PageSetup.PrintFixedColumn = true;
                grid1.PageSetup.BlackAndWhite = true;
                CommonUtil.PrintPreview(grid1);
            }
            catch (Exception)
            {
                CommonUtil.msginfo("请检查是否安装有打印机!");
            }

        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Column 2 of every row is rewritten, and save() stores it as 方式.
            for (int i = 1; i < grid1.Rows; i++)
            {
                grid1.Cell(i, 2).Text = "分数";
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                grid1.Cell(i, 2).Text = "比例";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless set elsewhere, so only base disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is laid out from the last added control back. toolStrip1 and then panel2 take
        /// the top, tv1 and splitter1 take the left, and grid1 fills the rest. Load is wired to
        /// frmszljdjcs_Load, which fills the tree.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradeLevelSettingsForm2));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton5 = new ToolStripButton();
            this.panel2 = new Panel();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.progressBar1 = new ProgressBar();
            this.label3 = new Label();
            this.label1 = new Label();
            this.grid1 = new FlexCell.Grid();
            this.splitter1 = new Splitter();
            this.tv1 = new TreeView();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripButton4,
            this.toolStripSeparator2,
            this.toolStripButton5});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(670, 35);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = calnotra.Properties.Resources.新建;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(63, 32);
            this.toolStripButton1.Text = "导出Excel";
            this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = calnotra.Properties.Resources.保存1;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(33, 32);
            this.toolStripButton3.Text = "保存";
            this.toolStripButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 35);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.CheckOnClick = true;
            this.toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(57, 32);
            this.toolStripButton2.Text = "页面设置";
            this.toolStripButton2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = calnotra.Properties.Resources.Icon001091;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(33, 32);
            this.toolStripButton4.Text = "打印";
            this.toolStripButton4.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 35);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = calnotra.Properties.Resources.exit;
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
            this.panel2.Controls.Add(this.radioButton2);
            this.panel2.Controls.Add(this.radioButton1);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(670, 38);
            this.panel2.TabIndex = 22;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(287, 10);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(107, 16);
            this.radioButton2.TabIndex = 6;
            this.radioButton2.Text = "等级为比例方式";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(174, 11);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(107, 16);
            this.radioButton1.TabIndex = 5;
            this.radioButton1.Text = "等级为分数方式";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(449, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(170, 12);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(400, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "label3";
            this.label3.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "年级列表";
            // 
            // grid1
            // 
            this.grid1.CheckedImage = (Bitmap)resources.GetObject("grid1.CheckedImage");
            this.grid1.Cols = 3;
            this.grid1.DefaultFont = new Font("宋体", 9F);
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DisplayRowNumber = true;
            this.grid1.Dock = DockStyle.Fill;
            this.grid1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.grid1.GridColor = Color.FromArgb(192, 192, 192);
            this.grid1.Location = new Point(176, 73);
            this.grid1.Name = "grid1";
            this.grid1.Rows = 1;
            this.grid1.Size = new Size(494, 200);
            this.grid1.TabIndex = 27;
            this.grid1.UncheckedImage = (Bitmap)resources.GetObject("grid1.UncheckedImage");
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(170, 73);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(6, 200);
            this.splitter1.TabIndex = 26;
            this.splitter1.TabStop = false;
            // 
            // tv1
            // 
            this.tv1.Dock = DockStyle.Left;
            this.tv1.Font = new Font("宋体", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tv1.HideSelection = false;
            this.tv1.Location = new Point(0, 73);
            this.tv1.Name = "tv1";
            this.tv1.Size = new Size(170, 200);
            this.tv1.TabIndex = 25;
            this.tv1.AfterSelect += new TreeViewEventHandler(this.tv1_AfterSelect);
            // 
            // GradeLevelSettingsForm2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(670, 273);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tv1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "GradeLevelSettingsForm2";
            this.Text = "设置年级等级参数";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmszljdjcs_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
