/*
 * Exports teacher photos from the database into a folder the user picks, writing one image file
 * per teacher named from up to three chosen fields. The folder button fills a read-only text box
 * through a folder dialog. The export button then reads that box and the three combo boxes, checks
 * a permission through userqx.jcqx, fetches rows through Tbjsdata().Getlist and writes each stored
 * photo while advancing a progress bar. The whole export runs on the UI thread, and the exit
 * button closes the form.
 */
namespace calnotra
{
    using Bririnor.BLL;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmjspictoexcel : Form
    {
        private IContainer components;
        private GroupBox groupControl3;
        private ProgressBar progressBar1;
        private Button simpleButton1;
        private Button simpleButton2;
        private Label label1;
        private GroupBox groupControl1;
        private Button simpleButton3;
        /// <summary>
        /// Read-only and set only by simpleButton3_Click, so its text is either empty or a path
        /// returned by the folder dialog.
        /// </summary>
        private TextBox textBox1;
        private GroupBox groupControl4;
        private Label label6;
        /// <summary>
        /// The three combo boxes are DropDownList with the same three field names, so each Text is
        /// either empty or one of 编号, 姓名 or 身份证件号; they are read in the order comboBox4, comboBox5,
        /// comboBox6.
        /// </summary>
        private ComboBox comboBox6;
        private ComboBox comboBox5;
        private Label label5;
        private ComboBox comboBox4;
        public int SelectedIndex;

        public frmjspictoexcel()
        {
            this.InitializeComponent();
        }

        private void frmjspictoexcel_Load(object sender, EventArgs e)
        {
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            string str = "导出教师照片";
            // The same string is passed to the permission check and reused in the refusal message.
            if (!userqx.jcqx(str))
            {
                CommonUtil.msgerr("你不具有管理 " + str + " 的权限");
            }
            else
            {
                // The three selected field names are concatenated and later replaced with row
                // values, so choosing 编号 and 姓名 for teacher "张三" numbered 001 yields "001张三.jpg".
                // Picking the same field twice gives one name, since Replace substitutes every
                // occurrence.
                string str2 = this.comboBox4.Text + this.comboBox5.Text + this.comboBox6.Text;
                // Empty only when all three combo boxes are unselected; any one selection is
                // enough.
                if (str2 == "")
                {
                    CommonUtil.msginfo("请选择一个导出字段!");
                }
                else if (this.textBox1.Text == "")
                {
                    CommonUtil.msginfo("请你选择保存的文件夹！");
                }
                else
                {
                    // The empty check above guarantees at least one character here, so the
                    // last-character test below never indexes out of range.
                    string str3 = this.textBox1.Text;
                    // Drops a single trailing backslash so the path join below never doubles it,
                    // e.g. a drive root "D:\" becomes "D:" and files go to "D:\name.jpg".
                    if (this.textBox1.Text.Substring(this.textBox1.Text.Length - 1, 1) == @"\")
                    {
                        str3 = str3.Substring(0, str3.Length - 1);
                    }
                    this.Cursor = Cursors.WaitCursor;
                    // Only the first table of the result is read, and it must have the 编号, 姓名, 照片
                    // and 身份证件号 columns used below.
                    DataSet list = new Tbjsdata().Getlist("id,编号,姓名,照片,身份证件号", "", "", "", "", "", "", "", "");
                    DataTable table = list.Tables[0];
                    // Maximum equals the row count and Value runs 1..Count, so the bar ends full;
                    // with zero rows the loop never runs and the count reported is 0.
                    this.progressBar1.Maximum = table.Rows.Count;
                    string str4 = "";
                    int num = 0;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        this.progressBar1.Value = i + 1;
                        // Lets the form repaint the progress bar during the loop, which runs on
                        // the UI thread.
                        Application.DoEvents();
                        str4 = str2;
                        // Presence is tested on the template str2, while replacement runs on str4;
                        // if a 编号 value itself contains the text 姓名, the next Replace substitutes
                        // that text too.
                        if (str2.IndexOf("编号") >= 0)
                        {
                            str4 = str4.Replace("编号", table.Rows[i]["编号"].ToString());
                        }
                        if (str2.IndexOf("姓名") >= 0)
                        {
                            str4 = str4.Replace("姓名", table.Rows[i]["姓名"].ToString());
                        }
                        if (str2.IndexOf("身份证件号") >= 0)
                        {
                            str4 = str4.Replace("身份证件号", table.Rows[i]["身份证件号"].ToString());
                        }
                        str4 = Path.Combine(str3, str4);
                        // The extension is added after the join so it lands on the file name, e.g.
                        // folder plus 001张三 becomes folder\001张三.jpg.
                        str4 = str4 + ".jpg";
                        // Rows without a photo are skipped and not counted, so the total reported
                        // can be lower than the row count.
                        if (table.Rows[i]["照片"] != DBNull.Value)
                        {
                            // The stream stays open until after Save because the image decoded by
                            // Image.FromStream reads from it; Image.Save with only a path keeps
                            // the image's own format where an encoder exists, so the .jpg name
                            // does not re-encode the bytes.
                            using (MemoryStream stream = new MemoryStream((byte[])table.Rows[i]["照片"]))
                            using (Image image = Image.FromStream(stream))
                            {
                                // Any existing file with the same name is removed first, so rows that
                                // produce the same name overwrite each other and only the last one
                                // remains.
                                CommonUtil.DelFile(str4);
                                image.Save(str4);
                            }
                            num++;
                        }
                    }
                    this.Cursor = Cursors.Default;
                    CommonUtil.msginfo("导出照片成功！共导出" + num.ToString() + "人！");
                    try
                    {
                        // Opening the folder is optional; a failure here is ignored so it never
                        // hides the success message already shown.
                        System.Diagnostics.Process.Start("explorer.exe", this.textBox1.Text);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Only an OK result with a non-empty path changes textBox1, so cancelling keeps the
            // previous folder.
            FolderBrowserDialog dialog = new FolderBrowserDialog
            {
                Description = "请选择保存照片文件的文件夹"
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string selectedPath = dialog.SelectedPath;
                if (selectedPath != "")
                {
                    this.textBox1.Text = selectedPath;
                }
            }
        }

        /// <summary>
        /// The components field is never assigned in InitializeComponent, so it stays null and only
        /// the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with pixel positions and sizes. The group boxes and the form are
        /// suspended first and resumed last, so their child controls are laid out once, after all
        /// properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmjspictoexcel));
            this.groupControl1 = new GroupBox();
            this.simpleButton3 = new Button();
            this.textBox1 = new TextBox();
            this.simpleButton2 = new Button();
            this.simpleButton1 = new Button();
            this.groupControl3 = new GroupBox();
            this.label1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.groupControl4 = new GroupBox();
            this.label6 = new Label();
            this.comboBox6 = new ComboBox();
            this.comboBox5 = new ComboBox();
            this.label5 = new Label();
            this.comboBox4 = new ComboBox();
            this.groupControl1.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.groupControl4.SuspendLayout();
            base.SuspendLayout();
            this.groupControl1.Controls.Add(this.simpleButton3);
            this.groupControl1.Controls.Add(this.textBox1);
            this.groupControl1.Location = new Point(12, 0x61);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0x151, 0x4a);
            this.groupControl1.TabIndex = 12;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "照片保存位置";
            this.simpleButton3.Location = new Point(0x11a, 0x24);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(0x2b, 0x15);
            this.simpleButton3.TabIndex = 1;
            this.simpleButton3.Text = "选择";
            this.simpleButton3.Click += new EventHandler(this.simpleButton3_Click);
            this.textBox1.Location = new Point(13, 0x24);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(0x107, 0x15);
            this.textBox1.TabIndex = 0;
            this.simpleButton2.Location = new Point(0xab, 0x109);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(0x53, 0x1d);
            this.simpleButton2.TabIndex = 9;
            this.simpleButton2.Text = "导出";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            this.simpleButton1.Location = new Point(260, 0x109);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(0x59, 30);
            this.simpleButton1.TabIndex = 8;
            this.simpleButton1.Text = "退出";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            this.groupControl3.Controls.Add(this.label1);
            this.groupControl3.Controls.Add(this.progressBar1);
            this.groupControl3.Location = new Point(12, 0xb1);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(0x151, 0x49);
            this.groupControl3.TabIndex = 6;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "导出进度";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 0x24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 12);
            this.label1.TabIndex = 1;
            this.progressBar1.Location = new Point(10, 0x24);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(0x13b, 0x18);
            this.progressBar1.TabIndex = 0;
            this.groupControl4.Controls.Add(this.label6);
            this.groupControl4.Controls.Add(this.comboBox6);
            this.groupControl4.Controls.Add(this.comboBox5);
            this.groupControl4.Controls.Add(this.label5);
            this.groupControl4.Controls.Add(this.comboBox4);
            this.groupControl4.Location = new Point(12, 12);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new Size(0x151, 0x4a);
            this.groupControl4.TabIndex = 13;
            this.groupControl4.TabStop = false;
            this.groupControl4.Text = "照片命名字段";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0xd8, 0x27);
            this.label6.Name = "label6";
            this.label6.Size = new Size(11, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "+";
            this.comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            object[] items = new object[] { "编号", "姓名", "身份证件号" };
            this.comboBox6.Items.AddRange(items);
            this.comboBox6.Location = new Point(0xed, 0x24);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new Size(0x58, 20);
            this.comboBox6.TabIndex = 3;
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            items = new object[] { "编号", "姓名", "身份证件号" };
            this.comboBox5.Items.AddRange(items);
            this.comboBox5.Location = new Point(0x7c, 0x25);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size(0x58, 20);
            this.comboBox5.TabIndex = 2;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x67, 0x27);
            this.label5.Name = "label5";
            this.label5.Size = new Size(11, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "+";
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            items = new object[] { "编号", "姓名", "身份证件号" };
            this.comboBox4.Items.AddRange(items);
            this.comboBox4.Location = new Point(9, 0x25);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(0x58, 20);
            this.comboBox4.TabIndex = 0;
            base.ClientSize = new Size(0x167, 0x137);
            base.Controls.Add(this.groupControl4);
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.simpleButton2);
            base.Controls.Add(this.simpleButton1);
            base.Controls.Add(this.groupControl3);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmjspictoexcel";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "导出教师照片";
            base.Load += new EventHandler(this.frmjspictoexcel_Load);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
