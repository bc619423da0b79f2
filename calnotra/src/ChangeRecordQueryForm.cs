using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 查询变动情况：按届别、学期、异动类型和姓名/学籍号查异动表中已审核的记录，可导出到Excel
    /// </summary>
    public class ChangeRecordQueryForm : Form
    {
        private FlexCell.Grid grid1 = new FlexCell.Grid();
        private ComboBox comboBox1 = new ComboBox();
        private ComboBox comboBox2 = new ComboBox();
        private ComboBox comboBox3 = new ComboBox();
        private ComboBox comboBox4 = new ComboBox();
        private TextBox textBox1 = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();
        private Button button3 = new Button();

        public ChangeRecordQueryForm()
        {
            Text = "查询变动情况";
            ClientSize = new Size(980, 500);
            StartPosition = FormStartPosition.CenterParent;
            Panel panel1 = new Panel { Dock = DockStyle.Top, Height = 40 };
            foreach (ComboBox cb in new[] { comboBox1, comboBox2, comboBox3, comboBox4 })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            comboBox4.Items.AddRange(new object[] { "姓名", "学籍号" });
            int x = 8;
            foreach (Control c in new Control[] { new Label { Text = "届别" }, comboBox1, new Label { Text = "学期" }, comboBox2,
                new Label { Text = "异动类型" }, comboBox3, comboBox4, textBox1, button1, button2, button3 })
            {
                // Labels get 14 pixels per character, so "异动类型" gives 56. The term box is 170
                // wide, the field box and buttons are 70, and the other boxes are 100.
                int w = c is Label ? c.Text.Length * 14 : c == comboBox2 ? 170 : c == comboBox4 ? 70 : c is Button ? 70 : 100;
                // Labels sit 4 pixels lower than the inputs to line up their text. Buttons are 24
                // high and everything else is 21.
                c.SetBounds(x, c is Label ? 13 : 9, w, c is Button ? 24 : 21);
                x += w + 6;
                panel1.Controls.Add(c);
            }
            button1.Text = "查询";
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "导出";
            button2.Click += delegate { CommonUtil.GridtoExcel(grid1, true, false); };
            button3.Text = "退出";
            button3.Click += delegate { Close(); };
            grid1.Dock = DockStyle.Fill;
            // The grid is added before the panel on purpose. Docking runs in reverse z-order, so
            // the top-docked panel is placed first and the filled grid takes the remaining space.
            Controls.Add(grid1);
            Controls.Add(panel1);
            Load += new EventHandler(ChangeRecordQueryForm_Load);
        }

        private void ChangeRecordQueryForm_Load(object sender, EventArgs e)
        {
            comboBox1.Items.Add("全部");
            foreach (DataRow dr in new Tbjb().GetList("").Tables[0].Rows)
            {
                comboBox1.Items.Add(dr["名称"].ToString());
            }
            comboBox2.Items.Add("全部");
            foreach (DataRow dr in new Tbxq().GetList("").Rows)
            {
                comboBox2.Items.Add(dr["学期"].ToString());
            }
            // The first four items are fixed. "变动入" and "变动出" stand for groups that are expanded
            // into comma lists in button1_Click. The individual types follow them.
            comboBox3.Items.AddRange(new object[] { "全部", "变动入", "变动出", "转班" });
            comboBox3.Items.AddRange(PublicBdlx.EntryChangeTypes.Split(','));
            comboBox3.Items.AddRange(PublicBdlx.ExitChangeTypes.Split(','));
            comboBox1.SelectedIndex = comboBox3.SelectedIndex = comboBox4.SelectedIndex = 0;
            // If the current term is not in the list, the index stays -1, and "全部" is used
            // instead.
            comboBox2.SelectedItem = userqx.getdqxq();
            if (comboBox2.SelectedIndex < 0)
            {
                comboBox2.SelectedIndex = 0;
            }
            // One query runs with the default choices. The sender and args are not read.
            button1_Click(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string jb = comboBox1.Text == "全部" ? "" : comboBox1.Text;
            string xq = comboBox2.Text == "全部" ? "" : comboBox2.Text;
            string lx = comboBox3.Text == "全部" ? "" : comboBox3.Text;
            if (lx == "变动入")
            {
                lx = PublicBdlx.EntryChangeTypes;
            }
            else if (lx == "变动出")
            {
                lx = PublicBdlx.ExitChangeTypes;
            }
            // The field name is passed only when the search text is not empty; otherwise both the
            // field and the text go as empty strings.
            string zd = textBox1.Text.Trim() == "" ? "" : comboBox4.Text;
            DataTable dt = new tbdata().GetbdList(jb, "", lx, xq, zd, textBox1.Text.Trim(), "包含", "文本型").Tables[0];
            CommonUtil.bindgrid(dt, grid1);
        }
    }
}
