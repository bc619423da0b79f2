using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 根据公式更新学籍：列出设了公式的学籍字段(Tbxjglzd.公式)，按勾选的各字段公式更新其表的全部记录；
    /// 被锁定(不允许修改)的表跳过
    /// </summary>
    public class frmgsgx : Form
    {
        private FlexCell.Grid grid1 = new FlexCell.Grid();
        private ToolStrip toolStrip1 = new ToolStrip();

        public frmgsgx()
        {
            Text = "根据公式更新学籍";
            ClientSize = new Size(540, 360);
            StartPosition = FormStartPosition.CenterParent;
            toolStrip1.Items.Add("全选", null, new EventHandler(toolStripButton1_Click));
            toolStrip1.Items.Add("反选", null, new EventHandler(toolStripButton2_Click));
            toolStrip1.Items.Add("全不选", null, new EventHandler(toolStripButton3_Click));
            toolStrip1.Items.Add(new ToolStripSeparator());
            toolStrip1.Items.Add("更新", null, new EventHandler(toolStripButton7_Click));
            toolStrip1.Items.Add(new ToolStripSeparator());
            toolStrip1.Items.Add("退出", null, delegate { Close(); });
            grid1.Dock = DockStyle.Fill;
            Controls.Add(grid1);
            Controls.Add(toolStrip1);
            Load += delegate { binddata(); };
        }

        private void binddata()
        {
            // Only fields with a non-empty formula are listed.
            DataTable dt = new Tbxjglzd().GetList(" len(公式)>0").Tables[0];
            // Redrawing is turned off while the grid is filled and turned back on afterwards.
            grid1.AutoRedraw = false;
            // Column 0 is the fixed column, and columns 1 to 4 hold select, table, field and
            // formula.
            grid1.Cols = 5;
            grid1.Rows = dt.Rows.Count + 1;
            grid1.Cell(0, 1).Text = "选择";
            grid1.Cell(0, 2).Text = "表名";
            grid1.Cell(0, 3).Text = "字段";
            grid1.Cell(0, 4).Text = "公式";
            grid1.Column(1).Width = 30;
            grid1.Column(2).Width = 90;
            grid1.Column(3).Width = 90;
            grid1.Column(4).Width = 280;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                grid1.Cell(i + 1, 2).Text = dt.Rows[i]["表名"].ToString();
                grid1.Cell(i + 1, 3).Text = dt.Rows[i]["名称"].ToString();
                grid1.Cell(i + 1, 4).Text = dt.Rows[i]["公式"].ToString();
            }
            grid1.Column(1).CellType = FlexCell.CellTypeEnum.CheckBox;
            grid1.AutoRedraw = true;
            grid1.Refresh();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                // "1" means checked and "" means unchecked. The update loop tests for exactly "1".
                grid1.Cell(i, 1).Text = "1";
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                grid1.Cell(i, 1).Text = grid1.Cell(i, 1).Text == "" ? "1" : "";
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                grid1.Cell(i, 1).Text = "";
            }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // A grid with only one row has just the header.
            if (grid1.Rows == 1)
            {
                CommonUtil.msginfo("当前没有需要更新的公式！");
                return;
            }
            try
            {
                tbfjb bll = new tbfjb();
                tbdata tbbll = new tbdata();
                int cc = 0;
                for (int i = 1; i < grid1.Rows; i++)
                {
                    if (grid1.Cell(i, 1).Text != "1")
                    {
                        continue;
                    }
                    string bm = grid1.Cell(i, 2).Text;
                    // A locked table is reported and skipped. cc still counts every checked row,
                    // including skipped ones.
                    if (!bll.GetXgLock(bm))
                    {
                        CommonUtil.msginfo(bm + "已被锁定不能修改！不能根据公式更新字段：" + grid1.Cell(i, 3).Text);
                    }
                    else
                    {
                        // The table name 学籍 maps to tbxj. Any other 表名 is passed unchanged.
                        tbbll.updategs(bm == "学籍" ? "tbxj" : bm, grid1.Cell(i, 3).Text, grid1.Cell(i, 4).Text);
                    }
                    cc++;
                }
                if (cc > 0)
                {
                    CommonUtil.addlog("修改", "根据公式更新学籍" + cc + "个字段", "");
                    CommonUtil.msginfo("根据公式更新成功！");
                }
                else
                {
                    CommonUtil.msginfo("请你先选择需要更新的字段！");
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining fields. Updates made before it are not undone
                // here.
                CommonUtil.msgerr(ex.Message, "错误提示");
            }
        }
    }
}
