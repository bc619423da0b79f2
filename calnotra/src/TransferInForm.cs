using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 办理变动入学籍：转入为其他学校转来的新学生(在籍=1)，其余类型(复学等)让变动出的学生回到所选班级(在籍=2)；
    /// 异动表记一行已审核的记录
    /// </summary>
    public class TransferInForm : Form
    {
        /// <summary>
        /// Rows are in the same order as the comboBox2 items, and button1_Click relies on that to
        /// map the selected index to a row.
        /// </summary>
        private DataTable dtbdc;
        private ComboBox comboBox1 = new ComboBox();
        private ComboBox comboBox2 = new ComboBox();
        private TextBox textBox1 = new TextBox();
        private TextBox textBox2 = new TextBox();
        private ComboBox comboBox3 = new ComboBox();
        private ComboBox comboBox4 = new ComboBox();
        private ComboBox comboBox5 = new ComboBox();
        private DateTimePicker dateTimePicker1 = new DateTimePicker();
        private TextBox textBox3 = new TextBox();
        private TextBox textBox4 = new TextBox();
        private TextBox textBox5 = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();

        public TransferInForm()
        {
            Text = "变动入学籍";
            ClientSize = new Size(400, 420);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // DropDownList limits Text to listed values, so the Text comparisons in this form see
            // only those values.
            foreach (ComboBox cb in new[] { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5 })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            comboBox1.Items.AddRange(PublicBdlx.EntryChangeTypes.Split(','));
            comboBox3.Items.AddRange(new object[] { "男", "女" });
            行("异动类型", comboBox1, 12);
            行("变动出的学生", comboBox2, 42);
            行("学籍号", textBox1, 72);
            行("姓名", textBox2, 102);
            行("性别", comboBox3, 132);
            行("转入届别", comboBox4, 162);
            行("转入班级", comboBox5, 192);
            行("异动时间", dateTimePicker1, 222);
            行("来源", textBox3, 252);
            行("异动原因", textBox4, 282);
            行("备注", textBox5, 312);
            button1.Text = "确定";
            button1.SetBounds(220, 375, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "退出";
            button2.SetBounds(308, 375, 80, 28);
            button2.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { button1, button2 });
            // The handlers are attached before Load sets SelectedIndex, so the first selection
            // already sets which inputs are enabled.
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            comboBox4.SelectedIndexChanged += new EventHandler(comboBox4_SelectedIndexChanged);
            Load += new EventHandler(TransferInForm_Load);
        }

        private void 行(string 标签, Control c, int y)
        {
            Controls.Add(new Label { Text = 标签, Location = new Point(12, y + 3), AutoSize = true });
            c.SetBounds(100, y, 288, 21);
            Controls.Add(c);
        }

        private void TransferInForm_Load(object sender, EventArgs e)
        {
            // 在籍=3 marks students who have left the roll, as set by frmbdc. Graduates are
            // excluded. The ordering fixes the index mapping used by comboBox2.
            dtbdc = new Tbxj().GetList(" 在籍=3 and 毕业=0 order by 届别,班级,学籍号").Tables[0];
            foreach (DataRow dr in dtbdc.Rows)
            {
                comboBox2.Items.Add(dr["学籍号"] + " " + dr["姓名"] + " (" + dr["届别"] + dr["班级"] + "，" + dr["变动"] + ")");
            }
            // Only 届别 not marked as graduated are offered.
            DataTable dt = new Tbjb().GetList(" 是否毕业 is null or 是否毕业<>'√'").Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                comboBox4.Items.Add(dr["名称"].ToString());
            }
            // This raises comboBox1_SelectedIndexChanged, which sets the initial enabled state.
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// 转入时录入新学生的学籍号、姓名、性别，其余类型从变动出的学生中选择
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool zr = comboBox1.Text == "转入";
            comboBox2.Enabled = !zr;
            textBox1.Enabled = textBox2.Enabled = comboBox3.Enabled = zr;
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Classes from the previously chosen 届别 are cleared, so a class must be picked again
            // after changing 届别.
            comboBox5.Items.Clear();
            // Only classes of the current term are listed. Apostrophes in the term are doubled for
            // the SQL literal.
            DataTable dt = new Tbbj().GetList(" 父id=" + ClassInfoService.getjbid(comboBox4.Text) + " and 学期='" + userqx.getdqxq().Replace("'", "''") + "'").Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                comboBox5.Items.Add(dr["班级名称"].ToString());
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string lx = comboBox1.Text, jb = comboBox4.Text, bj = comboBox5.Text;
            if (jb == "" || bj == "")
            {
                CommonUtil.msginfo("请选择转入的届别和班级！");
                return;
            }
            // The current term is stamped on both the student and the change record.
            string xq = userqx.getdqxq();
            string lj = ClassInfoService.getjblj(jb);
            Tbxj xs = new Tbxj();
            if (lx == "转入")
            {
                if (textBox1.Text.Trim() == "" || textBox2.Text.Trim() == "")
                {
                    CommonUtil.msginfo("请输入学籍号和姓名！");
                    return;
                }
                // A 学籍号 that already exists is rejected, so 转入 never overwrites a student.
                if (xs.Exists(textBox1.Text.Trim()))
                {
                    CommonUtil.msginfo("学籍号 " + textBox1.Text.Trim() + " 已经存在！");
                    return;
                }
                // A transferred-in student is created unreviewed (审核=0) but on the roll (在籍=1).
                xs = new Tbxj { 审核 = 0, 在籍 = 1, 毕业 = 0, 学期 = xq, 变动 = lx, 届别 = jb, 年级 = lj, 班级 = bj, 学籍号 = textBox1.Text.Trim(), 姓名 = textBox2.Text.Trim(), 性别 = comboBox3.Text };
                xs.Add();
            }
            else
            {
                if (comboBox2.SelectedIndex < 0)
                {
                    CommonUtil.msginfo("请选择变动出的学生！");
                    return;
                }
                // The selected index maps to dtbdc through the shared ordering from Load.
                xs.GetModel(Convert.ToInt32(dtbdc.Rows[comboBox2.SelectedIndex]["id"]));
                xs.updatefx(jb, lj, bj, xq);
            }
            // Name and sex come from xs, which is either the newly added student or the loaded
            // returning student.
            Tbydb yd = new Tbydb
            {
                学籍号 = xs.学籍号, 学期 = xq, 异动类型 = lx, 异动原因 = textBox4.Text, 姓名 = xs.姓名, 性别 = xs.性别,
                届别 = jb, 年级 = lj, 班级 = bj, 去向 = "", 来源 = textBox3.Text, 异动时间 = dateTimePicker1.Value.Date,
                办理人 = PublicUser.Username, 变动区域 = "", 备注 = textBox5.Text
            };
            // The id returned by Add is passed straight to shtg, so entry records are approved at
            // once. frmbdc leaves exit records pending.
            yd.shtg(yd.Add().ToString());
            CommonUtil.addlog("修改", "变动入学籍(" + lx + ")：" + xs.学籍号 + xs.姓名, "");
            CommonUtil.msginfo("办理变动入学籍成功！");
            Close();
        }
    }
}
