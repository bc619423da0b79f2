using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 设置一个类别(name，如 考试级别)的各项名称(Tblb)：新建、删除
    /// </summary>
    public class CategorySettingsForm : Form
    {
        public string name = "";
        private ListBox listBox1 = new ListBox();
        private TextBox textBox1 = new TextBox();
        private Button simpleButton1 = new Button();
        private Button simpleButton2 = new Button();
        private Button simpleButton3 = new Button();
        /// <summary>
        /// This list runs parallel to listBox1: ids[i] is the row id of the item at index i. Both
        /// are filled together in bdlb, and delete relies on that pairing.
        /// </summary>
        private List<int> ids = new List<int>();

        public CategorySettingsForm()
        {
            ClientSize = new Size(360, 300);
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            listBox1.SetBounds(10, 10, 230, 280);
            textBox1.SetBounds(250, 10, 100, 21);
            simpleButton1.Text = "新建";
            simpleButton1.SetBounds(250, 40, 100, 26);
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            simpleButton2.Text = "删除";
            simpleButton2.SetBounds(250, 75, 100, 26);
            simpleButton2.Click += new EventHandler(simpleButton2_Click);
            simpleButton3.Text = "退出";
            simpleButton3.SetBounds(250, 264, 100, 26);
            simpleButton3.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { listBox1, textBox1, simpleButton1, simpleButton2, simpleButton3 });
            // The title and list are set in Load rather than in the constructor, because the
            // caller assigns name after construction.
            Load += delegate { Text = "设置" + name; bdlb(); };
        }

        private void bdlb()
        {
            // Quotes in the name are doubled so the name stays inside the SQL string literal.
            DataTable dt = new CategoryBll().GetList(" 类别='" + name.Replace("'", "''") + "'").Tables[0];
            listBox1.Items.Clear();
            ids.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                listBox1.Items.Add(dt.Rows[i]["名称"].ToString());
                ids.Add(Convert.ToInt32(dt.Rows[i]["id"]));
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string mc = textBox1.Text.Trim();
            if (mc == "")
            {
                CommonUtil.msginfo("请输入名称！");
                return;
            }
            // The duplicate check compares only against the names currently shown. It is an exact,
            // case-sensitive match after trimming.
            if (listBox1.Items.Contains(mc))
            {
                CommonUtil.msginfo("【" + mc + "】已存在！");
                return;
            }
            CategoryBll bll = new CategoryBll();
            bll.类别 = name;
            bll.名称 = mc;
            bll.Add();
            textBox1.Text = "";
            // The list is reloaded so that ids also picks up the id of the new row.
            bdlb();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                CommonUtil.msginfo("请选择要删除的名称！");
                return;
            }
            if (CommonUtil.Confirm("请问是否删除【" + listBox1.SelectedItem + "】？"))
            {
                new CategoryBll().Delete(ids[listBox1.SelectedIndex]);
                bdlb();
            }
        }
    }
}
