using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace calnotra
{
    /// <summary>
    /// 发送短信：给查询结果(sql)中的人发短信。fsck 为发送窗口：1 学籍(家长电话字段)、4 招生(招生电话字段)；
    /// 手机号码取自 Tbmsg 中为该窗口设置的字段，帐号(用户、密码、企业代码、签名)也取自 Tbmsg，发送后记入 Tbmsglog。
    /// </summary>
    public class frmmessgbox : Form
    {
        public int fsck;
        public string sql = "";
        public bool qbfw;  // 全部范围：发给查询结果的所有行
        private Label label1 = new Label();
        private TextBox textBox1 = new TextBox();
        private Button button1 = new Button();
        private DataRow zh;  // 短信帐号设置
        private List<string> hm = new List<string>();

        public frmmessgbox()
        {
            Text = "发送短信";
            ClientSize = new Size(420, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            label1.SetBounds(12, 12, 396, 20);
            textBox1.Multiline = true;
            textBox1.MaxLength = 200;
            textBox1.SetBounds(12, 38, 396, 140);
            button1.Text = "发送";
            button1.SetBounds(328, 190, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            Controls.AddRange(new Control[] { label1, textBox1, button1 });
            Load += new EventHandler(frmmessgbox_Load);
        }

        private string lb()
        {
            return fsck == 4 ? "招生" : "学籍";
        }

        private void frmmessgbox_Load(object sender, EventArgs e)
        {
            DataTable dt = new Bririnor.BLL.Tbmsg().GetList("").Tables[0];
            zh = dt.Rows.Count > 0 && dt.Rows[0]["用户"].ToString() != "" ? dt.Rows[0] : null;
            string zd = zh == null ? "" : zh[fsck == 4 ? "招生电话字段" : "家长电话字段"].ToString();
            int rs = 0;
            if (sql != "")
            {
                DataTable jg = Bririnor.DBUtility.DbHelperSQL.Query(sql).Tables[0];
                rs = jg.Rows.Count;
                if (jg.Columns.Contains(zd))
                    foreach (DataRow r in jg.Rows)
                        foreach (string s in Regex.Split(r[zd].ToString(), "[,;，；\\s]+"))
                            if (Regex.IsMatch(s, "^1\\d{10}$") && !hm.Contains(s)) hm.Add(s);  // 手机号码
            }
            label1.Text = zh == null ? "尚未设置短信帐号，不能发送！" : "查询结果共 " + rs + " 人，电话号码 " + hm.Count + " 个(字段：" + zd + ")";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (zh == null)
            {
                CommonUtil.msginfo("尚未设置短信帐号，不能发送！");
                return;
            }
            if (hm.Count == 0)
            {
                CommonUtil.msginfo("查询结果中没有电话号码！");
                return;
            }
            if (textBox1.Text.Trim() == "")
            {
                CommonUtil.msginfo("请输入短信内容！");
                return;
            }
            string nr = textBox1.Text.Trim() + (zh["签名"].ToString() == "" ? "" : "【" + zh["签名"] + "】");
            int n;
            try
            {
                ServiceReference1.WebServiceInterfaceSoapClient client = new ServiceReference1.WebServiceInterfaceSoapClient();
                n = client.SendNote(string.Join(",", hm.ToArray()), nr, zh["用户"].ToString(), zh["密码"].ToString(), zh["企业代码"].ToString(), "", "");
                client.Close();
            }
            catch (Exception ex)
            {
                CommonUtil.msgerr("发送失败：" + ex.Message);
                return;
            }
            Bririnor.BLL.Tbmsglog log = new Bririnor.BLL.Tbmsglog();
            log.操作员 = PublicUser.Username;
            log.短信内容 = nr;
            log.成功条数 = n;
            log.类别 = lb();
            log.Add();
            CommonUtil.msginfo("成功发送 " + n + " 条短信。");
            Close();
        }
    }
}
