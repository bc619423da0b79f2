using System;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 录入毕业生去向：xjh 为学籍号，保存 毕业去向 和 毕业证编号
    /// </summary>
    public class frmlrbysxx : Form
    {
        public string xjh = "";
        private Tbxj xs = new Tbxj();
        private Label label1 = new Label();
        private ComboBox comboBox1 = new ComboBox();
        private TextBox textBox1 = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();

        public frmlrbysxx()
        {
            Text = "录入毕业生去向";
            ClientSize = new Size(400, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            label1.SetBounds(12, 12, 376, 20);
            Controls.Add(new Label { Text = "毕业去向", Location = new Point(12, 43), AutoSize = true });
            comboBox1.SetBounds(90, 40, 298, 21);
            Controls.Add(new Label { Text = "毕业证编号", Location = new Point(12, 73), AutoSize = true });
            textBox1.SetBounds(90, 70, 298, 21);
            button1.Text = "保存";
            button1.SetBounds(220, 110, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "退出";
            button2.SetBounds(308, 110, 80, 28);
            button2.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { label1, comboBox1, textBox1, button1, button2 });
            Load += new EventHandler(frmlrbysxx_Load);
        }

        private void frmlrbysxx_Load(object sender, EventArgs e)
        {
            CommonUtil.FillDictComboBox("毕业去向", "学籍", comboBox1);
            xs.GetModel(xjh);
            label1.Text = xs.届别 + xs.班级 + "  " + xs.学籍号 + "  " + xs.姓名;
            comboBox1.Text = xs.毕业去向;
            textBox1.Text = xs.毕业证编号;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            xs.毕业去向 = comboBox1.Text.Trim();
            xs.毕业证编号 = textBox1.Text.Trim();
            if (xs.updatebyxx())
            {
                CommonUtil.addlog("修改", "录入毕业生去向：" + xs.学籍号 + xs.姓名, "");
                CommonUtil.msginfo("保存成功！");
                Close();
            }
            else
            {
                CommonUtil.msgerr("保存失败！");
            }
        }
    }
}
