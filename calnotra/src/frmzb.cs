/*
 * Moves one student, given by the Tbxj id in `id`, to another 届别 and class. Load reads the student
 * and lists every 届别 not marked graduated. Selecting the student's current 届别 triggers the class
 * refill, and then the current class is selected. Confirming calls updatebdzb. It then adds a
 * Tbydb row of type 转班 whose 来源 is the old 届别 plus class, approves that row at once through shtg,
 * and writes a log entry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 学生转班：id 为 Tbxj 的 id。学生改到所选届别、班级(变动='转班')，异动表记一行已审核的记录，来源为原班级
    /// </summary>
    public class frmzb : Form
    {
        /// <summary>
        /// Must be set before the form loads. Load passes it to Convert.ToInt32, which throws on ""
        /// or on non-numeric text.
        /// </summary>
        public string id = "";
        /// <summary>
        /// Holds the student read in Load. Its 届别 and 班级 are used for the same-class check and for
        /// the 来源 text.
        /// </summary>
        private Tbxj xs = new Tbxj();
        private Label label1 = new Label();
        private ComboBox comboBox1 = new ComboBox();
        private ComboBox comboBox2 = new ComboBox();
        private TextBox textBox1 = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();

        public frmzb()
        {
            Text = "学生转班";
            ClientSize = new Size(400, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            label1.SetBounds(12, 12, 376, 20);
            comboBox1.DropDownStyle = comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            行("转入届别", comboBox1, 40);
            行("转入班级", comboBox2, 70);
            行("转班原因", textBox1, 100);
            button1.Text = "确定";
            button1.SetBounds(220, 140, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "退出";
            button2.SetBounds(308, 140, 80, 28);
            button2.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { label1, button1, button2 });
            // The handler is attached before Load fills comboBox1, so selecting the current 届别 in
            // Load refills the class list first.
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            Load += new EventHandler(frmzb_Load);
        }

        /// <summary>
        /// Places a label 3 pixels lower than the field so their text lines up, and places the
        /// field at x 90 with width 298.
        /// </summary>
        private void 行(string 标签, Control c, int y)
        {
            Controls.Add(new Label { Text = 标签, Location = new Point(12, y + 3), AutoSize = true });
            c.SetBounds(90, y, 298, 21);
            Controls.Add(c);
        }

        private void frmzb_Load(object sender, EventArgs e)
        {
            xs.GetModel(Convert.ToInt32(id));
            label1.Text = xs.届别 + xs.班级 + "  " + xs.学籍号 + "  " + xs.姓名;
            // Only 届别 whose 是否毕业 is null or anything other than '√' are offered.
            DataTable dt = new Tbjb().GetList(" 是否毕业 is null or 是否毕业<>'√'").Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                comboBox1.Items.Add(dr["名称"].ToString());
            }
            // This selection raises SelectedIndexChanged, which must fill comboBox2 before the
            // next line can select the current class.
            comboBox1.SelectedItem = xs.届别;
            comboBox2.SelectedItem = xs.班级;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing also clears the class selection, so after each 届别 change bj stays empty
            // until a class is picked.
            comboBox2.Items.Clear();
            // Lists classes whose 父id is the grade id from getjbid, restricted to the current 学期.
            // The 学期 text has its quotes doubled.
            DataTable dt = new Tbbj().GetList(" 父id=" + ClassInfoService.getjbid(comboBox1.Text) + " and 学期='" + userqx.getdqxq().Replace("'", "''") + "'").Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                comboBox2.Items.Add(dr["班级名称"].ToString());
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string jb = comboBox1.Text, bj = comboBox2.Text;
            if (jb == "" || bj == "")
            {
                CommonUtil.msginfo("请选择转入的届别和班级！");
                return;
            }
            // Choosing the same 届别 and class the student already has is refused.
            if (jb == xs.届别 && bj == xs.班级)
            {
                CommonUtil.msginfo("学生已在该班级！");
                return;
            }
            string xq = userqx.getdqxq();
            string lj = ClassInfoService.getjblj(jb);
            // Taken before updatebdzb runs, so the 来源 and the log keep the class the student left.
            string yb = xs.届别 + xs.班级;
            xs.updatebdzb(jb, lj, bj, xq);
            Tbydb yd = new Tbydb
            {
                学籍号 = xs.学籍号, 学期 = xq, 异动类型 = "转班", 异动原因 = textBox1.Text, 姓名 = xs.姓名, 性别 = xs.性别,
                届别 = jb, 年级 = lj, 班级 = bj, 去向 = "", 来源 = yb, 异动时间 = DateTime.Today,
                办理人 = PublicUser.Username, 变动区域 = "", 备注 = ""
            };
            // Add's result is turned into a string and handed to shtg, so the new transfer record
            // is approved as soon as it is created.
            yd.shtg(yd.Add().ToString());
            CommonUtil.addlog("修改", "学生转班：" + xs.学籍号 + xs.姓名 + " " + yb + "→" + jb + bj, "");
            CommonUtil.msginfo("转班成功！");
            Close();
        }
    }
}
