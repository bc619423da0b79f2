using System;
using System.Drawing;
using System.Windows.Forms;

namespace calnotra
{
    /// <summary>
    /// 设置统计用的年龄段分界点(如 30,40,50)；lb 为 "教师" 时设置教师年龄段
    /// </summary>
    public class AgeRangeSettingsForm : Form
    {
        public string lb = "";
        private TextBox textBox1 = new TextBox();
        private Button button1 = new Button();

        public AgeRangeSettingsForm()
        {
            Text = "设置年龄段";
            ClientSize = new Size(360, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "年龄分界点(用逗号分隔，如 30,40,50)", Location = new Point(12, 15), AutoSize = true });
            textBox1.SetBounds(12, 40, 336, 21);
            button1.Text = "保存";
            button1.SetBounds(268, 78, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            Controls.AddRange(new Control[] { textBox1, button1 });
            Load += delegate
            {
                System.Data.DataTable dt = new Bririnor.BLL.ParameterTable().GetList(" 名称='" + csmc() + "'").Tables[0];
                textBox1.Text = dt.Rows.Count > 0 ? dt.Rows[0]["参数1"].ToString() : "";
            };
        }

        /// <summary>
        /// Load and save both use this name, so they read and write the same parameter row.
        /// </summary>
        private string csmc()
        {
            return lb == "教师" ? "教师年龄段" : "年龄段";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Full-width commas are turned into ASCII commas first, so "30，40,50" splits into
            // three parts just like "30,40,50".
            string[] sz = textBox1.Text.Replace("，", ",").Split(',');
            string v = "";
            // Starting at -1 lets the first value be 0 or more. Each later value must be strictly
            // larger, so duplicates or a descending order are rejected. Empty input also fails,
            // because it splits into one empty part.
            int last = -1;
            foreach (string s in sz)
            {
                int n;
                if (!int.TryParse(s.Trim(), out n) || n <= last)
                {
                    CommonUtil.msginfo("年龄段必须是由小到大的整数，用逗号分隔！");
                    return;
                }
                last = n;
                // Values are saved again without spaces, so " 30 , 40" is stored as "30,40".
                v = v == "" ? n.ToString() : v + "," + n;
            }
            new Bririnor.BLL.ParameterTable().Updatecs(csmc(), v);
            Close();
        }
    }
}
