using System;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 审核变动出的办理：列出异动表中未审核的记录；通过后记录可在变动情况中查到，不通过时学生回到在校学生
    /// </summary>
    public class frmshbdc : Form
    {
        private FlexCell.Grid grid1 = new FlexCell.Grid();
        private Button button1 = new Button();
        private Button button2 = new Button();
        private Button button3 = new Button();

        public frmshbdc()
        {
            Text = "审核变动出的办理";
            ClientSize = new Size(800, 450);
            StartPosition = FormStartPosition.CenterParent;
            Panel panel1 = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            button1.Text = "审核通过";
            button1.SetBounds(12, 8, 90, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "审核不通过";
            button2.SetBounds(110, 8, 90, 28);
            button2.Click += new EventHandler(button2_Click);
            button3.Text = "退出";
            button3.SetBounds(208, 8, 90, 28);
            button3.Click += delegate { Close(); };
            panel1.Controls.AddRange(new Control[] { button1, button2, button3 });
            grid1.Dock = DockStyle.Fill;
            grid1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            Controls.Add(grid1);
            Controls.Add(panel1);
            Load += delegate { binddata(); };
        }

        private void binddata()
        {
            // Only records whose 审核 is null are listed, so reloading after a review drops the rows
            // that were just approved or rejected.
            CommonUtil.bindgrid(new Tbydb().GetList(" 审核 is null").Tables[0], grid1);
        }

        /// <summary>
        /// Finds the column by its header text in row 0 and returns the cell text. Gives "" when no
        /// header matches, so a grid without an "id" column passes "" on.
        /// </summary>
        private string 列(int row, string name)
        {
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == name)
                {
                    return grid1.Cell(row, i).Text;
                }
            }
            return "";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            sh(true);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            sh(false);
        }

        /// <summary>
        /// 审核所选的各行
        /// </summary>
        private void sh(bool tg)
        {
            // Row 0 is the header, so a FirstRow below 1 means no data row is selected.
            if (grid1.Selection.FirstRow < 1)
            {
                CommonUtil.msginfo("请先选择要审核的记录！");
                return;
            }
            Tbydb yd = new Tbydb();
            int n = 0;
            // Every row from the first to the last selected row is handled, both ends included.
            for (int row = grid1.Selection.FirstRow; row <= grid1.Selection.LastRow; row++)
            {
                if (tg)
                {
                    yd.shtg(列(row, "id"));
                }
                else
                {
                    yd.shbtg(列(row, "id"));
                    // Only a rejection touches Tbxj, through updatebdqx with the row's 学籍号. An
                    // approval changes only the change record.
                    new Tbxj().updatebdqx(列(row, "学籍号"));
                }
                n++;
            }
            // n counts every row in the range. It does not check whether shtg or shbtg succeeded.
            CommonUtil.addlog("修改", "审核变动出学籍" + (tg ? "通过" : "不通过") + n + "人", "");
            binddata();
        }
    }
}
