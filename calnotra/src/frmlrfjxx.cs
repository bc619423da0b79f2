using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace calnotra
{
    using ComboBox = System.Windows.Forms.ComboBox;
    /// <summary>
    /// 录入/修改学生附加表的一条记录(学籍卡片打开)；TeacherExtraInfoForm 是教师的同类窗口
    /// </summary>
    public class frmlrfjxx : Form
    {
        public string fjbname = "";//附加表名
        public string lb = "";//字段设置中的表名
        public DataView dv;//字段设置
        public string bh = "";//学籍号
        public string xm = "";//姓名
        public int id = 0;//修改的记录id
        public bool xg = false;//修改
        private Panel panel3 = new Panel();
        private ToolStrip toolStrip2 = new ToolStrip();

        public frmlrfjxx()
        {
            Text = "录入学生附加表";
            ClientSize = new Size(560, 300);
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            panel3.Dock = DockStyle.Fill;
            panel3.AutoScroll = true;
            toolStrip2.Items.Add("保存", Properties.Resources.Icon0100, new EventHandler(toolStripButton5_Click));
            toolStrip2.Items.Add("退出", Properties.Resources.exit, delegate { Close(); });
            Controls.Add(panel3);
            Controls.Add(toolStrip2);
            Load += new EventHandler(frmlrfjxx_Load);
        }

        private void frmlrfjxx_Load(object sender, EventArgs e)
        {
            dv.RowFilter = "表名='" + lb + "'";
            dv.Sort = "顺序 asc";
            int k = 0;
            foreach (DataRowView dr in dv)
            {
                Label l = new Label { Text = dr["名称"].ToString(), Location = new Point(15 + k % 2 * 270, 15 + k / 2 * 30), Size = new Size(90, 21) };
                if (dr["必填"].ToString() == "是")
                {
                    l.ForeColor = Color.FromArgb(192, 0, 0);
                }
                ComboBox cb = new ComboBox { Tag = dr["名称"].ToString(), Name = "cb" + k, Location = new Point(105 + k % 2 * 270, 15 + k / 2 * 30), Size = new Size(160, 21) };
                cb.DropDownStyle = dr["类型"].ToString() == "选择型" ? ComboBoxStyle.DropDownList : ComboBoxStyle.Simple;
                if (cb.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    CommonUtil.FillDictComboBox(cb.Tag.ToString(), "学籍", cb);
                }
                panel3.Controls.Add(cb);
                panel3.Controls.Add(l);
                k++;
            }
            if (xg)
            {
                binddata();
            }
            else
            {
                toolStrip2.Items[0].Text = "增加";
            }
        }

        private void binddata()
        {
            Bririnor.BLL.tbdata tb = new Bririnor.BLL.tbdata();
            DataTable dt = tb.Getlist(fjbname, id, "").Tables[0];
            if (dt.Rows.Count == 0)
            {
                return;
            }
            foreach (DataRowView dr in dv)
            {
                foreach (Control c in panel3.Controls)
                {
                    if (c is ComboBox && c.Tag.ToString() == dr["名称"].ToString())
                    {
                        c.Enabled = dr["修改"].ToString() == "是";
                        if (dt.Columns.Contains(c.Tag.ToString()))
                        {
                            object v = dt.Rows[0][c.Tag.ToString()];
                            c.Text = v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : v.ToString();
                        }
                    }
                }
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能保存学籍信息！");
                return;
            }
            dv.RowFilter = "表名='" + lb + "'";
            foreach (Control c in panel3.Controls)
            {
                if (!(c is ComboBox))
                {
                    continue;
                }
                foreach (DataRowView dr in dv)
                {
                    if (dr["名称"].ToString() != c.Tag.ToString())
                    {
                        continue;
                    }
                    string lx = dr["类型"].ToString();
                    if (c.Text == "" && dr["必填"].ToString() == "是")
                    {
                        CommonUtil.msgerr("【" + c.Tag + "】必须填写！");
                        c.Focus();
                        return;
                    }
                    if (c.Text != "" && (lx == "文本型" || lx == "选择型") && c.Text.Length + c.Text.Count(ch => ch > 127) > Convert.ToInt32(dr["长度"]))
                    {
                        CommonUtil.msgerr("【" + c.Tag + "】长度超过：" + dr["长度"] + "(汉字长度为2，字母为1）！");
                        c.Focus();
                        return;
                    }
                    if (c.Text != "" && ((lx == "日期型" && !CommonUtil.Isdate(c.Text)) || (lx == "数值型" && !CommonUtil.IsNumber(c.Text))))
                    {
                        CommonUtil.msgerr("【" + c.Tag + "】 应是" + lx + "数据！请重输！");
                        c.Focus();
                        return;
                    }
                }
            }
            Bririnor.BLL.tbdata tb = new Bririnor.BLL.tbdata();
            tb.Tbname = fjbname;
            tb.Lb = lb;
            tb.GetColumn();
            foreach (Control c in panel3.Controls)
            {
                if (c is ComboBox)
                {
                    tb.htdata[c.Tag.ToString()] = c.Text;
                }
            }
            if (xg)
            {
                tb.updatefjb(id);
                CommonUtil.addlog("修改", "修改学籍号为：" + bh + "的【" + fjbname + "】信息", "");
            }
            else
            {
                tb.addfjb(bh);
                CommonUtil.addlog("增加", "增加学籍号为：" + bh + "的【" + fjbname + "】信息", "");
            }
            TimerCloseMsg.StartKiller();
            CommonUtil.msginfo(xg ? "修改成功" : "添加成功");
            if (!xg)
            {
                foreach (Control c in panel3.Controls)
                {
                    if (c is ComboBox && c.Enabled)
                    {
                        c.Text = "";
                    }
                }
            }
        }
    }
}
