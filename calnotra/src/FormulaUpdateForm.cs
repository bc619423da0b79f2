/*
 * Loads every stored field formula into a FlexCell grid on form load, one row per field, with a
 * checkbox column in front. The three selection buttons rewrite the check text of all data rows.
 * The update button first checks a permission, then walks the checked rows, maps the table name,
 * asks Tbjsfjb whether that table may be changed, and hands table, field and formula to
 * Tbjsdata.updategs. Loading, selecting and updating share no state except the grid cells, so
 * column positions and the "1"/"" check text must stay the same in all of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.Common;

namespace calnotra
{
    /// <summary>
    /// Lists teacher fields that have a stored formula and recalculates the checked ones, one field
    /// per row. Fields of locked tables are skipped with a message.
    /// </summary>
    public class FormulaUpdateForm : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Column 1 holds the check text, column 2 the table name as shown, column 3 the field name
        /// and column 4 the formula. Row 0 is the header, which is why every loop over the grid
        /// starts at row 1.
        /// </summary>
        private FlexCell.Grid grid1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton5;

        public FormulaUpdateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent. The update handler does not call
        /// binddata again, so the grid keeps the formulas as they were read here.
        /// </summary>
        private void FormulaUpdateForm_Load(object sender, EventArgs e)
        {
            binddata();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void binddata()
        {
            // Resetting to the header row first drops any rows from an earlier fill before the
            // grid is rebuilt.
            grid1.Rows = 1;
            Tbjsglzd bll=new Tbjsglzd();
            // Only fields with a non-empty formula are listed.
            DataSet ds=bll.GetList(" len(公式)>0");
            DataTable dt=ds.Tables[0];
            // Redraw stays off while cells are filled and is turned back on after the checkbox
            // column is set.
            grid1.AutoRedraw=false;
            int i=0;
            // Column 0 is never written; columns 1 to 4 carry the data described on grid1.
            grid1.Cols = 5;
            grid1.Rows = 1;
            grid1.Cell(0, 1).Text = "选择";
            grid1.Cell(0, 2).Text = "表名";
            grid1.Cell(0, 3).Text = "字段";
            grid1.Cell(0, 4).Text = "公式";
            grid1.Column(1).Width = 30;
            grid1.Column(2).Width = 90;
            grid1.Column(3).Width = 90;
            grid1.Column(4).Width = 280;
            // A null or empty result leaves only the header row, which the update handler reads as
            // nothing to update.
            if (dt != null && dt.Rows.Count != 0)
            {
                grid1.Rows = 1;
                // Row 0 is the header, so table row i goes to grid row i + 1. For example, 3
                // formulas give 4 grid rows.
                grid1.Rows = dt.Rows.Count + 1;
                for (i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    grid1.Cell(i + 1, 2).Text = dt.Rows[i]["表名"].ToString();
                    // The field name comes from the 名称 column and is later passed to updategs as
                    // the field to recalculate.
                    grid1.Cell(i + 1, 3).Text = dt.Rows[i]["名称"].ToString();
                    grid1.Cell(i + 1, 4).Text = dt.Rows[i]["公式"].ToString();
                }
            }
            else
            {
                grid1.Rows = 1;
            }
            // Check state lives in the cell text: "1" is checked and "" is unchecked. The toolbar
            // buttons and the update loop rely on this.
            grid1.Column(1).CellType = FlexCell.CellTypeEnum.CheckBox;
            grid1.AutoRedraw=true;
            grid1.Refresh();
        }

        private void grid1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks every data row by writing "1", the exact text the update loop tests for.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                grid1.Cell(i, 1).Text = "1";
            }

        }

        /// <summary>
        /// Unchecks every data row by writing empty text.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                grid1.Cell(i, 1).Text = "";
            }
        }

        /// <summary>
        /// Flips each data row's check state.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                // Any text other than "" counts as checked and is cleared.
                if (grid1.Cell(i, 1).Text == "")
                {
                    grid1.Cell(i, 1).Text = "1";
                }
                else
                {
                    grid1.Cell(i, 1).Text = "";
                }
            }
        }

        /// <summary>
        /// Runs the update for checked rows. Without the permission for this function name it
        /// returns before reading the grid.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            string gnname = "公式更新老师信息";
            if (!userqx.jcqx(gnname))
            {
                CommonUtil.msgerr("你不具有管理 " + gnname + " 的权限");
                return;
            }
            try
            {
                // One row means only the header is present, so no formulas are listed.
                if (grid1.Rows == 1)
                {
                    CommonUtil.msginfo("当前没有需要更新的公式！");
                    return;
                }
                Tbjsfjb bll = new Tbjsfjb();
                Tbjsdata tbbll = new Tbjsdata();
                string fieldstr, gsstr;
                string tablename;
                int cc = 0;
                for (int i = 1; i < grid1.Rows; i++)
                {
                    // Only the exact text "1" counts as checked here, while the invert button
                    // treats any non-empty text as checked.
                    if (grid1.Cell(i, 1).Text == "1")
                    {
                        // The grid shows the teacher table as "教师", while updates need the table
                        // name "tbjs". Other table names pass through unchanged.
                        if (grid1.Cell(i, 2).Text == "教师")
                        {
                            tablename = "tbjs";
                        }
                        else
                        {
                            tablename = grid1.Cell(i, 2).Text;
                        }
                        string tableznname = tablename;
                        if (tableznname == "tbjs")
                        {
                            tableznname = "教师";
                        }
                        // The lock check takes the display name, so "tbjs" is mapped back first.
                        if (!bll.GetXgLock(tableznname))
                        {
                            CommonUtil.msginfo(tableznname + "已被锁定不能修改！不能根据公式更新字段：" + grid1.Cell(i, 3).Text);
                        }
                        else
                        {
                            fieldstr = grid1.Cell(i, 3).Text;
                            gsstr = grid1.Cell(i, 4).Text;
                            // Each checked row is a separate updategs call, so rows earlier in the
                            // grid are already updated when a later row is processed.
                            tbbll.updategs(tablename,fieldstr,gsstr);
                        }
                        // cc counts every checked row, locked or not. It only chooses between the
                        // success message and the nothing-selected message.
                        cc++;
                    }
                }
                if(cc>0)
                {
                    CommonUtil.msginfo("根据公式更新成功！");
                }
                else
                {
                    CommonUtil.msginfo("请你先选择需要更新的字段！");
                }

            }
            catch (Exception ex)
            {
                // An exception ends the loop, so rows after the failing one are not processed.
                // Rows already updated are not undone by this method.
                CommonUtil.msgerr(ex.Message, "错误提示");
            }
        }

        /// <summary>
        /// Closes the form without touching the grid or the data.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Frees the designer container when it exists, then lets the base form release its
        /// controls.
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
        /// Builds the toolbar with the select-all, invert, clear, update and exit buttons, docks
        /// the grid to fill the rest of the form, and wires each click handler and the form Load
        /// handler. DisplayRowNumber on the grid shows row numbers beside the data.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormulaUpdateForm));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton5 = new ToolStripButton();
            this.grid1 = new FlexCell.Grid();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton7,
            this.toolStripSeparator2,
            this.toolStripButton5});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(708, 35);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::calnotra.Properties.Resources.box_checked;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(33, 32);
            this.toolStripButton1.Text = "全选";
            this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::calnotra.Properties.Resources.box_checked_all_over;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(33, 32);
            this.toolStripButton2.Text = "反选";
            this.toolStripButton2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::calnotra.Properties.Resources.box_unchecked_all_over;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(45, 32);
            this.toolStripButton3.Text = "全不选";
            this.toolStripButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 35);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(81, 32);
            this.toolStripButton7.Text = "根据公式更新";
            this.toolStripButton7.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 35);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = global::calnotra.Properties.Resources.exit;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(33, 32);
            this.toolStripButton5.Text = "退出";
            this.toolStripButton5.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            // 
            // grid1
            // 
            this.grid1.CheckedImage = ((Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.DefaultFont = new Font("宋体", 9F);
            this.grid1.DisplayRowNumber = true;
            this.grid1.Dock = DockStyle.Fill;
            this.grid1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.grid1.GridColor = Color.FromArgb(192, 192, 192);
            this.grid1.Location = new Point(0, 35);
            this.grid1.Name = "grid1";
            this.grid1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            this.grid1.Size = new Size(708, 322);
            this.grid1.TabIndex = 4;
            this.grid1.UncheckedImage = ((Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            this.grid1.Load += new EventHandler(this.grid1_Load);
            // 
            // FormulaUpdateForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(708, 357);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormulaUpdateForm";
            this.Text = "根据公式更新数据";
            this.Load += new EventHandler(this.FormulaUpdateForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
