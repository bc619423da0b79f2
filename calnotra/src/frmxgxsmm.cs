/*
 * Resets the query password of every student listed in a grid that the caller supplies. The caller
 * must assign grid1 before the button is clicked, since the form never creates it. The first
 * option passes an empty string to updatexsdlmm, and the second passes the trimmed text from the
 * box. Rows are matched through the header column titled "id", and the count of successful updates
 * is logged and shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 批量修改学生查询密码：grid1 为学籍列表(表头行有 id 列)，列表中每个学生的查询密码改为身份证件号后6位或统一的密码
    /// </summary>
    public class frmxgxsmm : Form
    {
        public FlexCell.Grid grid1;
        private RadioButton radioButton1 = new RadioButton { Text = "身份证件号后6位", Checked = true };
        private RadioButton radioButton2 = new RadioButton { Text = "统一设为" };
        private TextBox textBox1 = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();

        public frmxgxsmm()
        {
            Text = "批量修改学生查询密码";
            ClientSize = new Size(340, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            radioButton1.SetBounds(12, 12, 200, 22);
            radioButton2.SetBounds(12, 44, 80, 22);
            textBox1.SetBounds(96, 44, 232, 21);
            button1.Text = "确定";
            button1.SetBounds(160, 88, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "退出";
            button2.SetBounds(248, 88, 80, 28);
            button2.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { radioButton1, radioButton2, textBox1, button1, button2 });
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty mm means the ID-number option is chosen. A blank entry under the
            // fixed-password option is rejected just below.
            string mm = radioButton2.Checked ? textBox1.Text.Trim() : "";
            if (radioButton2.Checked && mm == "")
            {
                CommonUtil.msginfo("请输入密码！");
                return;
            }
            int col = 0;
            // Searches header row 0 for a column titled "id", skipping column 0. If several match,
            // the last one wins, and col stays 0 when none is found.
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "id")
                {
                    col = i;
                }
            }
            // Rows below 2 means the grid holds only its header row.
            if (col == 0 || grid1.Rows < 2)
            {
                CommonUtil.msginfo("列表中没有学生！");
                return;
            }
            Tbxj bll = new Tbxj();
            int n = 0;
            for (int row = 1; row < grid1.Rows; row++)
            {
                // Blank id cells are skipped. n counts only rows where updatexsdlmm returns true.
                if (grid1.Cell(row, col).Text != "" && bll.updatexsdlmm(grid1.Cell(row, col).Text, mm))
                {
                    n++;
                }
            }
            CommonUtil.addlog("修改", "批量修改" + n + "个学生的查询密码", "");
            CommonUtil.msginfo("成功修改" + n + "个学生的查询密码！");
            Close();
        }
    }
}
