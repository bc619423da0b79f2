/*
 * Batch-assigns student photos by matching file names to current students. Choosing a folder lists
 * its photo files in listBox1. The import button loads the student table once, matches each file
 * name under the checked radio button, calls savephoto for each match and moves the rest into
 * listBox2. The progress bar advances per file, and Application.DoEvents keeps the window
 * repainting during the loop.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 批量导入学籍照片：文件夹中 .jpg/.jpeg/.bmp 文件名(第一个点之前)与在校学生的学籍号、姓名、学籍号+姓名
    /// 或身份证件号相同时存为该学生的照片；没有对上的文件列入未导入文件列表
    /// </summary>
    public class PhotoImportForm : Form
    {
        private TextBox textBox1 = new TextBox();
        /// <summary>
        /// The four radio buttons share groupControl4, so only one is checked at a time; matching
        /// by 学籍号 is the default.
        /// </summary>
        private RadioButton radioButton1 = new RadioButton { Text = "学籍号", Checked = true };
        private RadioButton radioButton2 = new RadioButton { Text = "姓名" };
        private RadioButton radioButton3 = new RadioButton { Text = "学籍号+姓名" };
        private RadioButton radioButton4 = new RadioButton { Text = "身份证件号" };
        private ProgressBar progressBar1 = new ProgressBar();
        private ListBox listBox1 = new ListBox();
        private ListBox listBox2 = new ListBox();
        private Button simpleButton1 = new Button();
        private Button simpleButton2 = new Button();
        private Button simpleButton3 = new Button();

        public PhotoImportForm()
        {
            Text = "批量导入照片(操作范围为在校学生)";
            ClientSize = new Size(511, 332);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            GroupBox groupControl1 = new GroupBox { Text = "照片保存位置", Bounds = new Rectangle(10, 10, 218, 94) };
            simpleButton1.Text = "选择";
            simpleButton1.SetBounds(9, 20, 60, 25);
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            textBox1.ReadOnly = true;
            textBox1.SetBounds(9, 54, 205, 21);
            groupControl1.Controls.AddRange(new Control[] { simpleButton1, textBox1 });
            GroupBox groupControl4 = new GroupBox { Text = "照片命名字段", Bounds = new Rectangle(10, 110, 218, 92) };
            radioButton1.SetBounds(9, 30, 90, 20);
            radioButton2.SetBounds(110, 30, 90, 20);
            radioButton3.SetBounds(9, 60, 100, 20);
            radioButton4.SetBounds(110, 60, 100, 20);
            groupControl4.Controls.AddRange(new Control[] { radioButton1, radioButton2, radioButton3, radioButton4 });
            GroupBox groupControl3 = new GroupBox { Text = "导入进度", Bounds = new Rectangle(10, 216, 218, 63) };
            progressBar1.SetBounds(9, 31, 197, 17);
            groupControl3.Controls.Add(progressBar1);
            GroupBox groupControl2 = new GroupBox { Text = "待导入文件列表", Bounds = new Rectangle(233, 10, 131, 269) };
            listBox1.SetBounds(4, 22, 123, 232);
            groupControl2.Controls.Add(listBox1);
            GroupBox groupControl5 = new GroupBox { Text = "未导入文件列表", Bounds = new Rectangle(369, 10, 131, 269) };
            listBox2.SetBounds(4, 22, 123, 232);
            groupControl5.Controls.Add(listBox2);
            simpleButton2.Text = "导入照片";
            simpleButton2.SetBounds(355, 296, 70, 26);
            simpleButton2.Click += new EventHandler(simpleButton2_Click);
            simpleButton3.Text = "退出";
            simpleButton3.SetBounds(430, 296, 70, 26);
            simpleButton3.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { groupControl1, groupControl4, groupControl3, groupControl2, groupControl5, simpleButton2, simpleButton3 });
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog { Description = "请选择保存照片文件的文件夹" };
            // An empty SelectedPath is also rejected, so the current lists stay as they are.
            if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectedPath != "")
            {
                textBox1.Text = dialog.SelectedPath;
                readfile(textBox1.Text);
            }
        }

        /// <summary>
        /// 列出文件夹(不含子文件夹)中的照片文件名
        /// </summary>
        private void readfile(string path)
        {
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            // GetFiles without a pattern scans only the top folder. ToUpper makes the extension
            // test case-insensitive, so Photo.JpG is accepted. Both lists were cleared first, so a
            // new folder starts fresh.
            foreach (FileInfo f in new DirectoryInfo(path).GetFiles())
            {
                string ext = f.Extension.ToUpper();
                if (ext == ".JPG" || ext == ".JPEG" || ext == ".BMP")
                {
                    listBox1.Items.Add(f.Name);
                }
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (listBox1.Items.Count == 0)
            {
                CommonUtil.msginfo("当前文件夹中没有导入的照片文件！照片必须为：JPEG,JPG,BMP格式！");
                return;
            }
            tbdata bll = new tbdata();
            // Loads id, 学籍号, 姓名 and 身份证件号 of 在校学生 once; each file is then matched by scanning this
            // table in memory.
            DataTable dt = bll.Getlist("0", "id,学籍号,姓名,身份证件号", "", "", "", "", "", "", "", "", "0", "在校学生").Tables[0];
            listBox2.Items.Clear();
            progressBar1.Maximum = listBox1.Items.Count;
            int sl = 0;
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                string strname = listBox1.Items[i].ToString();
                // The key is the text before the first dot, so 2019001.front.jpg is matched as
                // 2019001.
                string mc = strname.Split('.')[0].Trim();
                string strbh = "";
                foreach (DataRow dr in dt.Rows)
                {
                    string xjh = dr["学籍号"].ToString();
                    // The first matching student wins. In 学籍号+姓名 mode the two are joined without a
                    // separator, as in 2019001张三. 身份证件号 mode also requires a non-empty key, so
                    // blank ID numbers never match.
                    if ((radioButton1.Checked && mc == xjh) || (radioButton2.Checked && mc == dr["姓名"].ToString())
                        || (radioButton3.Checked && mc == xjh + dr["姓名"]) || (radioButton4.Checked && mc != "" && mc == dr["身份证件号"].ToString()))
                    {
                        strbh = xjh;
                        break;
                    }
                }
                // A student whose 学籍号 is empty leaves strbh empty, so that file is listed as not
                // imported even though it matched.
                if (strbh != "")
                {
                    // The photo is always saved against the student's 学籍号 in tbxj, whichever field
                    // was used to match.
                    bll.savephoto(Path.Combine(textBox1.Text, strname), "tbxj", strbh);
                }
                else
                {
                    listBox2.Items.Add(strname);
                    sl++;
                }
                progressBar1.Value = i + 1;
                // Lets the progress bar and lists repaint during a long loop. It also lets other
                // clicks be processed while the import is running.
                Application.DoEvents();
            }
            // The imported count is total files minus unmatched files; sl counts only the files
            // that had no match.
            int n = listBox1.Items.Count - sl;
            CommonUtil.msginfo("成功导入" + n + "数据！" + (sl > 0 ? "还有" + sl + "条数据未导入！" : ""));
            CommonUtil.addlog("修改", "导入" + n + "个学生的照片", "");
        }
    }
}
