/*
 * Picking a folder fills listBox1 with the names of its photo files and puts the folder path in
 * the read-only textBox1. The import button reads teacher numbers, names and ID numbers through
 * Tbjsdata.Getlist and compares each file's base name against the field chosen by the four radio
 * buttons. Each match is saved through savephoto with the full file path and the matched teacher's
 * number; each miss is added to listBox2. A progress bar advances per file, and a summary message
 * and a log entry follow the loop. Because import rebuilds the path from textBox1 and the names
 * from listBox1, a folder must be chosen first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;
using System.IO;
namespace calnotra
{
    /// <summary>
    /// Bulk-imports teacher photos from one folder. A file is saved to a teacher when its base name
    /// matches that teacher's number, name, or number followed by name. Files that match no teacher
    /// are added to listBox2.
    /// </summary>
    public class PhotoImportForm2 : Form
    {
        public int CategoryId = 0;
        private IContainer components = null;
        private Button simpleButton3;
        private Button simpleButton2;
        private GroupBox groupControl4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private GroupBox groupControl1;
        private Button simpleButton1;
        private TextBox textBox1;
        private GroupBox groupControl3;
        private ProgressBar progressBar1;
        private GroupBox groupControl2;
        private ListBox listBox1;
        private GroupBox groupControl5;
        /// <summary>
        /// Names of files that matched no teacher are added here by the import handler.
        /// </summary>
        private ListBox listBox2;
        private RadioButton radioButton4;

        public PhotoImportForm2()
        {
            InitializeComponent();
        }

        private void PhotoImportForm2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a folder picker and, on OK with a non-empty path, stores the path and lists its
        /// photo files. The listBox1 group title is reset whether or not a folder was chosen.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择保存照片文件的文件夹";
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string foldPath = dialog.SelectedPath;
                if (foldPath != "")
                {
                    textBox1.Text = foldPath;
                    // readfile clears listBox1 first, so choosing another folder replaces the
                    // previous list.
                    readfile(textBox1.Text);
                }
            }
            groupControl2.Text = "待导入文件列表";
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Lists only .jpg, .jpeg and .bmp files, in any letter case, and does not read subfolders.
        /// Only file names are kept, so the folder path is rejoined from textBox1 at import time.
        /// </summary>
        private void readfile(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] files = dir.GetFiles();
            listBox1.Items.Clear();
            FileInfo tempFile;
            String msg = "";
            for (int i = 0; i < files.Length; i++)
            {
                tempFile = files[i];
                // Extension includes the leading dot, so "photo.Jpg" gives ".Jpg", which
                // upper-cases to ".JPG" and passes.
                if (tempFile.Extension.ToString().ToUpper() == ".JPG" || tempFile.Extension.ToString().ToUpper() == ".JPEG" || tempFile.Extension.ToString().ToUpper() == ".BMP")
                {
                    msg = tempFile.Name;
                    listBox1.Items.Add(msg);
                }
            }

        }

        /// <summary>
        /// Imports the listed files. It needs the permission for this function name and at least
        /// one listed file before it reads any teacher data.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            string gnname = "导入教师照片";
            // The permission check runs before any file is touched.
            if (!userqx.jcqx(gnname))
            {
                CommonUtil.msgerr("你不具有管理 " + gnname + " 的权限");
                return;
            }
            if (listBox1.Items.Count == 0)
            {
                CommonUtil.msginfo("当前文件夹中没有导入的照片文件！照片必须为：JPEG,JPG,BMP格式！");
                return;
            }
            Tbjsdata bll = new Tbjsdata();
            DataSet ds = new DataSet();
            // Only these four columns are requested: id, plus 编号, 姓名 and 身份证件号, which the matching
            // loop compares against file names.
            ds = bll.Getlist("id,编号,姓名,身份证件号", "", "", "", "", "", "", "", "");
            DataTable dt = ds.Tables[0];
            string[] strarr;
            string strname = "";   //文件名称
            bool isinsert;  //是否符合条件
            string strbh = "";   //编号
            string folderName = textBox1.Text;
            // listBox1 only fills after a folder is picked, so textBox1 is not empty here. A
            // trailing backslash, as a drive root path has, is dropped so the join below does not
            // double it.
            if (textBox1.Text.Substring(textBox1.Text.Length - 1, 1) == "\\") 
            {
                folderName = folderName.Substring(0, folderName.Length - 1);
            }
            string filestr = "";
            Tbjsdata jsbll = new Tbjsdata();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Maximum equals the file count and Value is set to i + 1 after each file, so the bar
            // is full once the last file is handled.
            progressBar1.Maximum = listBox1.Items.Count;
            int sl = 0;
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                strname = listBox1.Items[i].ToString();
                // Only the text before the first dot is compared, so "1001.a.jpg" matches number
                // 1001.
                strarr = strname.Split('.');
                isinsert = false;
                strbh = "";
                // The first matching row wins, and later rows with the same number or name are not
                // tried.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // This is read before the checks so that, after a break, strbh holds the
                    // matched row's number, which savephoto receives.
                    strbh = dt.Rows[j]["编号"].ToString();
                    // The four radio buttons share groupControl4, so only one is checked and only
                    // one of the four tests can succeed for a row. Trim removes spaces around the
                    // base name, so "1001 .jpg" still matches number 1001.
                    if (radioButton1.Checked && strarr[0].Trim() == strbh)
                    {
                        isinsert = true;
                        break;
                    }
                    if (radioButton2.Checked && strarr[0].Trim() == dt.Rows[j]["姓名"].ToString())
                    {
                        isinsert = true;
                        break;
                    }
                    // Number and name are joined with no separator, so number 1001 matches a file
                    // named "1001" followed directly by the name.
                    if (radioButton3.Checked && strarr[0].Trim() == strbh + dt.Rows[j]["姓名"].ToString())
                    {
                        isinsert = true;
                        break;
                    }
                    // Compares with the ID number column when the 身份证件号 option is chosen.
                    if (radioButton4.Checked && strarr[0].Trim() == dt.Rows[j]["身份证件号"].ToString())
                    {
                        isinsert = true;
                        break;
                    }
                }
                // When no row matched, strbh holds the last row's number, but it is not used
                // because isinsert is false.
                if (isinsert)
                {
                    filestr = folderName + "\\" + strname;
                    // The file is stored under the fixed table name "tbjs" and the matched
                    // teacher's number.
                    jsbll.savephoto(filestr, "tbjs", strbh);
                }
                else
                {
                    listBox2.Items.Add(listBox1.Items[i]);
                    sl++;
                }
                // Value never passes Maximum, because i + 1 is at most listBox1.Items.Count.
                progressBar1.Value = i + 1;
                // Lets the progress bar repaint, since the loop runs on the UI thread.
                Application.DoEvents();
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (sl == 0)
            {
                // The imported count is the number of files matched, and sl is the number
                // unmatched. For example, 10 files with 3 unmatched report 7.
                CommonUtil.msginfo("成功导入" + (listBox1.Items.Count - sl).ToString() + "数据！");
            }
            else
            {
                CommonUtil.msginfo("成功导入" + (listBox1.Items.Count - sl).ToString() + "数据！还有" + sl.ToString() + "条数据未导入！");
            }
            // The log entry records the matched count, for example 7 when 10 files are listed and
            // 3 are unmatched.
            CommonUtil.addlog("修改", "导入" + (listBox1.Items.Count - sl).ToString() + "个人的照片", "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the folder, naming-field, progress and two file-list groups. radioButton1
        /// starts checked, so matching by number is the default, and textBox1 is read-only, so the
        /// path can only come from the folder picker.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PhotoImportForm2));
            this.groupControl5 = new GroupBox();
            this.listBox2 = new ListBox();
            this.groupControl2 = new GroupBox();
            this.listBox1 = new ListBox();
            this.simpleButton3 = new Button();
            this.simpleButton2 = new Button();
            this.groupControl4 = new GroupBox();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.groupControl1 = new GroupBox();
            this.simpleButton1 = new Button();
            this.textBox1 = new TextBox();
            this.groupControl3 = new GroupBox();
            this.progressBar1 = new ProgressBar();
            this.groupControl5.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.groupControl4.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.listBox2);
            this.groupControl5.Location = new Point(369, 10);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new Size(131, 269);
            this.groupControl5.TabIndex = 19;
            this.groupControl5.TabStop = false;
            this.groupControl5.Text = "未导入文件列表";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new Point(4, 22);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new Size(123, 232);
            this.listBox2.TabIndex = 19;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.listBox1);
            this.groupControl2.Location = new Point(233, 10);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(131, 269);
            this.groupControl2.TabIndex = 18;
            this.groupControl2.TabStop = false;
            this.groupControl2.Text = "待导入文件列表";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new Point(4, 22);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(123, 232);
            this.listBox1.TabIndex = 19;
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new Point(430, 296);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(70, 26);
            this.simpleButton3.TabIndex = 17;
            this.simpleButton3.Text = "退出";
            this.simpleButton3.Click += new EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new Point(355, 296);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(70, 26);
            this.simpleButton2.TabIndex = 16;
            this.simpleButton2.Text = "导入照片";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.radioButton4);
            this.groupControl4.Controls.Add(this.radioButton3);
            this.groupControl4.Controls.Add(this.radioButton2);
            this.groupControl4.Controls.Add(this.radioButton1);
            this.groupControl4.Location = new Point(10, 110);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new Size(218, 92);
            this.groupControl4.TabIndex = 15;
            this.groupControl4.TabStop = false;
            this.groupControl4.Text = "照片命名字段";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(102, 63);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(83, 16);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Text = "身份证件号";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(9, 63);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(77, 16);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "编号+姓名";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(102, 34);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(47, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "姓名";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(9, 34);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(47, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "编号";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.textBox1);
            this.groupControl1.Location = new Point(10, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(218, 94);
            this.groupControl1.TabIndex = 14;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "照片保存位置";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(9, 22);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(52, 22);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "选择";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(9, 54);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(205, 21);
            this.textBox1.TabIndex = 0;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.progressBar1);
            this.groupControl3.Location = new Point(10, 216);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(218, 63);
            this.groupControl3.TabIndex = 13;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "导入进度";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(9, 31);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(197, 17);
            this.progressBar1.TabIndex = 0;
            // 
            // PhotoImportForm2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(511, 332);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl3);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PhotoImportForm2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "批量导入照片(操作范围为全部数据)";
            this.Load += new EventHandler(this.PhotoImportForm2_Load);
            this.groupControl5.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
