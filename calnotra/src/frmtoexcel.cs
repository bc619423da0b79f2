/*
 * Exports student registry data to an Excel workbook, with one sheet for each checked table. On
 * Load the checked list is filled with the 名称 of each tbfjb row whose 类别 is '学籍'. The 届别 combo
 * gets "全部" followed by every Tbjb 名称. The export button checks the choices and tells the Excel
 * helper where to save. It then adds one table per checked name, each built by getdata and
 * filtered by graduation status and, unless "全部" is chosen, by 届别. The file is written only once,
 * after all sheets are added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.DBUtility;

namespace calnotra
{
    /// <summary>
    /// 导出学籍数据(含附加表)到Excel：每个勾选的学籍表(tbfjb 类别='学籍')一页，附加表带学籍号、姓名；
    /// 范围为在校或毕业学生，可限定届别
    /// </summary>
    public class frmtoexcel : Form
    {
        /// <summary>
        /// Each checked item is a table name. It becomes both the source queried by getdata and the
        /// sheet name, and sheets follow the list's order.
        /// </summary>
        private CheckedListBox checkedListBox1 = new CheckedListBox();
        /// <summary>
        /// Index 0 ("在校学生") turns into 毕业=0 in getdata and "毕业学生" turns into 1.
        /// </summary>
        private ComboBox comboBox1 = new ComboBox();
        /// <summary>
        /// Holds "全部" or a 届别 name. "全部" removes the 届别 condition from the query.
        /// </summary>
        private ComboBox comboBox2 = new ComboBox();
        /// <summary>
        /// Target path, filled by the 选择 dialog or typed by hand. Only an empty value is rejected
        /// before exporting.
        /// </summary>
        private TextBox textBox1 = new TextBox();
        private Button button1 = new Button();
        private Button button2 = new Button();
        private Button button3 = new Button();

        public frmtoexcel()
        {
            Text = "导出学籍数据(含附加表)";
            ClientSize = new Size(400, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "导出的表", Location = new Point(12, 12), AutoSize = true });
            checkedListBox1.CheckOnClick = true;
            checkedListBox1.SetBounds(12, 32, 376, 140);
            // DropDownList keeps Text to one of the listed items, and getdata compares Text
            // against exact strings.
            comboBox1.DropDownStyle = comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Items.AddRange(new object[] { "在校学生", "毕业学生" });
            Controls.Add(new Label { Text = "学生", Location = new Point(12, 188), AutoSize = true });
            comboBox1.SetBounds(60, 185, 120, 21);
            Controls.Add(new Label { Text = "届别", Location = new Point(200, 188), AutoSize = true });
            comboBox2.SetBounds(240, 185, 148, 21);
            Controls.Add(new Label { Text = "保存到", Location = new Point(12, 223), AutoSize = true });
            textBox1.SetBounds(60, 220, 270, 21);
            button3.Text = "选择";
            button3.SetBounds(336, 219, 52, 23);
            button3.Click += new EventHandler(button3_Click);
            button1.Text = "导出";
            button1.SetBounds(220, 285, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Text = "退出";
            button2.SetBounds(308, 285, 80, 28);
            button2.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { checkedListBox1, comboBox1, comboBox2, textBox1, button1, button2, button3 });
            Load += new EventHandler(frmtoexcel_Load);
        }

        private void frmtoexcel_Load(object sender, EventArgs e)
        {
            foreach (DataRow dr in new tbfjb().GetList(" 类别='学籍'").Tables[0].Rows)
            {
                // Only the table named "学籍" starts out checked.
                checkedListBox1.Items.Add(dr["名称"].ToString(), dr["名称"].ToString() == "学籍");
            }
            comboBox2.Items.Add("全部");
            foreach (DataRow dr in new Tbjb().GetList("").Tables[0].Rows)
            {
                comboBox2.Items.Add(dr["名称"].ToString());
            }
            // comboBox2 always holds "全部" at index 0, so index 0 is valid even when Tbjb returns
            // no rows.
            comboBox1.SelectedIndex = comboBox2.SelectedIndex = 0;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog { Title = "导出学籍数据", Filter = "Excel文件|*.xls" };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = sfd.FileName;
            }
        }

        /// <summary>
        /// 一个表的导出数据：学籍表为各使用字段，附加表为学籍号、姓名加其使用字段
        /// </summary>
        private DataTable getdata(string tb)
        {
            List<string> zd = new List<string>();
            // Getzd returns the used field names of table tb, separated by commas. The quotes in
            // tb are doubled so the name fits inside the condition, and empty pieces are skipped
            // below.
            foreach (string s in new tbdata().Getzd(" 表名='" + tb.Replace("'", "''") + "' and 使用='是'").Split(','))
            {
                // Add-on tables drop their own 学籍号 and 姓名 because the select list already takes
                // both from tbxj. The 学籍 table keeps every field.
                if (s != "" && (tb == "学籍" || (s != "学籍号" && s != "姓名")))
                {
                    // Each field is qualified by its table, for example field F of table T becomes
                    // [T].[F], and field F of 学籍 becomes tbxj.[F].
                    zd.Add((tb == "学籍" ? "tbxj" : "[" + tb + "]") + ".[" + s + "]");
                }
            }
            // An add-on table is inner-joined on 学籍号, so only students who have a row in it are
            // exported. Its fields are appended only when there are any.
            string sql = tb == "学籍" ? "select " + string.Join(",", zd) + " from tbxj"
                : "select tbxj.学籍号,tbxj.姓名" + (zd.Count > 0 ? "," + string.Join(",", zd) : "") + " from [" + tb + "] inner join tbxj on [" + tb + "].学籍号=tbxj.学籍号";
            // Rows are ordered by 届别, then 班级, then 学籍号.
            sql += " where tbxj.毕业=@毕业" + (comboBox2.Text == "全部" ? "" : " and tbxj.届别=@届别") + " order by tbxj.届别,tbxj.班级,tbxj.学籍号";
            // @届别 is passed even when "全部" leaves it out of the SQL text.
            return DbHelperSQL.Query(sql, new SqlParameter("@毕业", SqlDbType.Int) { Value = comboBox1.Text == "毕业学生" ? 1 : 0 },
                new SqlParameter("@届别", SqlDbType.VarChar, 50) { Value = comboBox2.Text }).Tables[0];
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("请选择要导出的表！");
                return;
            }
            if (textBox1.Text == "")
            {
                CommonUtil.msginfo("请选择保存的文件！");
                return;
            }
            Bririnor.Common.Excel excel = new Bririnor.Common.Excel();
            // Calls must come in this order: saveexcel with the path, then toexcel for each table,
            // then a single WriteToFile.
            excel.saveexcel(textBox1.Text);
            foreach (object tb in checkedListBox1.CheckedItems)
            {
                excel.toexcel(getdata(tb.ToString()), tb.ToString());
            }
            // Only the exact result "成功" counts as success. Any other text shows the failure
            // message.
            if (excel.WriteToFile() == "成功")
            {
                CommonUtil.msginfo("导出为Excel文件成功！\n文件：" + textBox1.Text);
            }
            else
            {
                CommonUtil.msgerr("导出为Excel文件失败！");
            }
        }
    }
}
