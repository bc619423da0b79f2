using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 导出学籍照片：by 为 0 时导出在校学生、1 时导出毕业生的照片，每人一个 .jpg 文件(照片原样写出)，文件名由所选字段拼成
    /// </summary>
    public class frmpictoexcel : Form
    {
        public int by = 0;
        private ComboBox comboBox4 = new ComboBox();
        private ComboBox comboBox5 = new ComboBox();
        private ComboBox comboBox6 = new ComboBox();
        private TextBox textBox1 = new TextBox();
        private ProgressBar progressBar1 = new ProgressBar();
        private Button simpleButton1 = new Button();
        private Button simpleButton2 = new Button();
        private Button simpleButton3 = new Button();

        public frmpictoexcel()
        {
            Text = "导出学籍照片";
            ClientSize = new Size(359, 311);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            GroupBox groupControl4 = new GroupBox { Text = "照片命名字段", Bounds = new Rectangle(12, 12, 337, 74) };
            int x = 9;
            foreach (ComboBox cb in new[] { comboBox4, comboBox5, comboBox6 })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.AddRange(new object[] { "", "学籍号", "姓名", "身份证件号" });
                cb.SetBounds(x, 36, 88, 20);
                groupControl4.Controls.Add(cb);
                if (cb != comboBox6)
                {
                    groupControl4.Controls.Add(new Label { Text = "+", Location = new Point(x + 93, 39), AutoSize = true });
                }
                x += 114;
            }
            comboBox4.SelectedIndex = 1;
            GroupBox groupControl1 = new GroupBox { Text = "照片保存位置", Bounds = new Rectangle(12, 97, 337, 74) };
            textBox1.ReadOnly = true;
            textBox1.SetBounds(13, 36, 263, 21);
            simpleButton3.Text = "选择";
            simpleButton3.SetBounds(282, 34, 45, 25);
            simpleButton3.Click += new EventHandler(simpleButton3_Click);
            groupControl1.Controls.AddRange(new Control[] { textBox1, simpleButton3 });
            GroupBox groupControl3 = new GroupBox { Text = "导出进度", Bounds = new Rectangle(12, 177, 337, 73) };
            progressBar1.SetBounds(10, 36, 315, 24);
            groupControl3.Controls.Add(progressBar1);
            simpleButton2.Text = "导出";
            simpleButton2.SetBounds(171, 265, 83, 29);
            simpleButton2.Click += new EventHandler(simpleButton2_Click);
            simpleButton1.Text = "退出";
            simpleButton1.SetBounds(260, 265, 89, 30);
            simpleButton1.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { groupControl4, groupControl1, groupControl3, simpleButton2, simpleButton1 });
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog { Description = "请选择保存照片文件的文件夹" };
            if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectedPath != "")
            {
                textBox1.Text = dialog.SelectedPath;
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (comboBox4.Text + comboBox5.Text + comboBox6.Text == "")
            {
                CommonUtil.msginfo("请选择一个导出字段!");
                return;
            }
            if (textBox1.Text == "")
            {
                CommonUtil.msginfo("请你选择保存的文件夹！");
                return;
            }
            Cursor = Cursors.WaitCursor;
            DataTable dt = new tbdata().Getlist(by.ToString(), "id,学籍号,姓名,照片,身份证件号", " order by 届别,班级,学籍号", "", "", "", "", "", "", "", "0", "").Tables[0];
            progressBar1.Maximum = dt.Rows.Count;
            int num = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                progressBar1.Value = i + 1;
                Application.DoEvents();
                if (dt.Rows[i]["照片"] == DBNull.Value)
                {
                    continue;
                }
                string name = "";
                foreach (ComboBox cb in new[] { comboBox4, comboBox5, comboBox6 })
                {
                    if (cb.Text != "")
                    {
                        name += dt.Rows[i][cb.Text].ToString();
                    }
                }
                string file = Path.Combine(textBox1.Text, name + ".jpg");
                CommonUtil.DelFile(file);
                File.WriteAllBytes(file, (byte[])dt.Rows[i]["照片"]);
                num++;
            }
            Cursor = Cursors.Default;
            CommonUtil.msginfo("导出照片成功！共导出" + num + "人！");
        }
    }
}
