using System;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 办理学生变动出学籍：id 为 Tbxj 的 id。学生的 在籍 改为 3 (不再列入在校学生)，异动表记一行待审核的记录
    /// </summary>
    public class frmbdc : Form
    {
        /// <summary>
        /// This must be a numeric Tbxj id, because Load converts it with Convert.ToInt32.
        /// </summary>
        public string id = "";
        private Tbxj xs = new Tbxj();
        private Label label1 = new Label();
        private ComboBox comboBox1 = new ComboBox();
        private DateTimePicker dateTimePicker1 = new DateTimePicker();
        private TextBox textBox1 = new TextBox();
        private TextBox textBox2 = new TextBox();
        private TextBox textBox3 = new TextBox();
        private TextBox textBox4 = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();

        public frmbdc()
        {
            Text = "变动出学籍";
            ClientSize = new Size(400, 290);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            label1.SetBounds(12, 12, 376, 20);
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Items.AddRange(PublicBdlx.ExitChangeTypes.Split(','));
            行("异动类型", comboBox1, 40);
            行("异动时间", dateTimePicker1, 70);
            行("异动原因", textBox1, 100);
            行("去向", textBox2, 130);
            行("变动区域", textBox3, 160);
            行("备注", textBox4, 190);
            button1.Text = "确定";
            button1.SetBounds(220, 245, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "退出";
            button2.SetBounds(308, 245, 80, 28);
            button2.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { label1, button1, button2 });
            Load += new EventHandler(frmbdc_Load);
        }

        private void 行(string 标签, Control c, int y)
        {
            Controls.Add(new Label { Text = 标签, Location = new Point(12, y + 3), AutoSize = true });
            c.SetBounds(90, y, 298, 21);
            Controls.Add(c);
        }

        private void frmbdc_Load(object sender, EventArgs e)
        {
            xs.GetModel(Convert.ToInt32(id));
            label1.Text = xs.届别 + xs.班级 + "  " + xs.学籍号 + "  " + xs.姓名;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A student whose change status is already "3" cannot be processed a second time.
            if (xs.Getxsydzt(xs.学籍号) == "3")
            {
                CommonUtil.msginfo("该学生已经变动出学籍！");
                return;
            }
            if (comboBox1.Text == "")
            {
                CommonUtil.msginfo("请选择异动类型！");
                return;
            }
            string xq = userqx.getdqxq();
            // The student is marked as exited before the change record is written.
            xs.updatebdc(comboBox1.Text, xq);
            // An exit record fills 去向 and 变动区域 and leaves 来源 empty, the reverse of TransferInForm.
            Tbydb yd = new Tbydb
            {
                学籍号 = xs.学籍号, 学期 = xq, 异动类型 = comboBox1.Text, 异动原因 = textBox1.Text, 姓名 = xs.姓名, 性别 = xs.性别,
                届别 = xs.届别, 年级 = xs.年级, 班级 = xs.班级, 去向 = textBox2.Text, 来源 = "", 异动时间 = dateTimePicker1.Value.Date,
                办理人 = PublicUser.Username, 变动区域 = textBox3.Text, 备注 = textBox4.Text
            };
            // The record is added without shtg, so it waits for review, as the message says.
            yd.Add();
            CommonUtil.addlog("修改", "变动出学籍(" + comboBox1.Text + ")：" + xs.学籍号 + xs.姓名, "");
            CommonUtil.msginfo("办理变动出学籍成功，等待审核！");
            Close();
        }
    }
}
