/*
 * Fills one column of the score grid on ScoreEntryHost, either with an arithmetic sequence or with
 * one repeated value, over the whole grid or the selected rows. On load the combo box is filled
 * with the display names taken from ColumnInfos. The fill button checks the input, finds grid1
 * inside the host's panel3, works out the row range, and calls Tbcj.UpdateCj once per row. After
 * the last row it sets the host's tc flag and closes. ScoreEntryHost and ColumnInfos must both be
 * set before the form is shown and used.
 */
namespace calnotra
{
    using ComboBox = System.Windows.Forms.ComboBox;
    using FlexCell;
    using Bririnor.BLL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Writes one score column for the whole grid or the selected rows, either as an arithmetic
    /// sequence or as one repeated value, saving row by row through Tbcj.
    /// </summary>
    public class FillDataForm : Form
    {
        private IContainer components;
        /// <summary>
        /// Set by the caller before the fill button is clicked. The grid is found through this
        /// host's panel3, and its tc field is set to true once a fill finishes.
        /// </summary>
        public ScoreEntryForm ScoreEntryHost;
        private GroupBox groupControl1;
        private GroupBox groupControl2;
        private GroupBox groupControl3;
        /// <summary>
        /// Each entry is '|' separated: part 1 is the data type and part 3 is the name shown.
        /// Entries with fewer than four parts are not listed, which would shift the combo index
        /// away from this list's index.
        /// </summary>
        public List<string> ColumnInfos = new List<string>();
        private ProgressBar progressBar1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Button simpleButton1;
        private Button simpleButton2;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox4;
        private ComboBox comboBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label5;

        public FillDataForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lists part 3 of each entry in the combo. An empty ColumnInfos leaves the combo empty, so
        /// the fill button stops at its first check.
        /// </summary>
        private void FillDataForm_Load(object sender, EventArgs e)
        {
            if (this.ColumnInfos.Count > 0)
            {
                for (int i = 0; i < this.ColumnInfos.Count; i++)
                {
                    string[] strArray = this.ColumnInfos[i].Split(new char[] { '|' });
                    if (strArray.Length >= 4)
                    {
                        this.comboBox1.Items.Add(strArray[3]);
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.groupControl3 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.groupControl2 = new System.Windows.Forms.GroupBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupControl3.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.groupControl1.SuspendLayout();
            base.SuspendLayout();
            this.groupControl3.Controls.Add(this.progressBar1);
            this.groupControl3.Location = new System.Drawing.Point(10, 170);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(0x1b3, 0x3d);
            this.groupControl3.TabIndex = 0x13;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "统计";
            this.progressBar1.Location = new System.Drawing.Point(9, 30);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(0x19f, 0x15);
            this.progressBar1.TabIndex = 0;
            this.simpleButton2.Location = new System.Drawing.Point(0x175, 0xf7);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(0x47, 0x1d);
            this.simpleButton2.TabIndex = 0x12;
            this.simpleButton2.Text = "退出";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            this.simpleButton1.Location = new System.Drawing.Point(0x129, 0xf7);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(0x47, 0x1d);
            this.simpleButton1.TabIndex = 0x11;
            this.simpleButton1.Text = "填充";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            this.groupControl2.Controls.Add(this.textBox4);
            this.groupControl2.Controls.Add(this.label5);
            this.groupControl2.Controls.Add(this.radioButton4);
            this.groupControl2.Controls.Add(this.textBox2);
            this.groupControl2.Controls.Add(this.label3);
            this.groupControl2.Controls.Add(this.textBox1);
            this.groupControl2.Controls.Add(this.label2);
            this.groupControl2.Controls.Add(this.radioButton3);
            this.groupControl2.Location = new System.Drawing.Point(10, 0x45);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(0x1b3, 0x5f);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.TabStop = false;
            this.groupControl2.Text = "选择填充形式";
            this.textBox4.Location = new System.Drawing.Point(140, 0x42);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(0x11c, 0x15);
            this.textBox4.TabIndex = 7;
            this.textBox4.TextChanged += new EventHandler(this.textBox4_TextChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0x6c, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x1d, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "内容";
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(9, 0x43);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(0x47, 0x10);
            this.radioButton4.TabIndex = 5;
            this.radioButton4.Text = "相同的值";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.textBox2.Location = new System.Drawing.Point(0x14c, 0x22);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(0x5c, 0x15);
            this.textBox2.TabIndex = 4;
            this.textBox2.TextChanged += new EventHandler(this.textBox2_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0x11d, 0x25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x29, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "间隔值";
            this.textBox1.Location = new System.Drawing.Point(140, 0x20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(0x6d, 0x15);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0x62, 0x22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x29, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "起始值";
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(9, 0x20);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(0x47, 0x10);
            this.radioButton3.TabIndex = 0;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "等差数列";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.groupControl1.Controls.Add(this.radioButton2);
            this.groupControl1.Controls.Add(this.radioButton1);
            this.groupControl1.Controls.Add(this.comboBox1);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Location = new System.Drawing.Point(10, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(0x1b3, 0x36);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "选择填充列";
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(0x141, 0x1f);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(0x5f, 0x10);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "填充选定的行";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(220, 30);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(0x5f, 0x10);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "填充表格整列";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(0x3f, 0x1b);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(0x97, 20);
            this.comboBox1.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择列";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1c8, 0x123);
            base.Controls.Add(this.groupControl3);
            base.Controls.Add(this.simpleButton2);
            base.Controls.Add(this.simpleButton1);
            base.Controls.Add(this.groupControl2);
            base.Controls.Add(this.groupControl1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FillDataForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "填充数据在成绩表中(只能填充能修改的列)";
            base.Load += new EventHandler(this.FillDataForm_Load);
            this.groupControl3.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Checks run in this order: column, then the input for the chosen mode, then the column's
        /// data type. Each failure shows a message and returns, leaving the form open with nothing
        /// written.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The combo is a DropDownList, so its Text is empty only while no item is selected.
            if (this.comboBox1.Text == "")
            {
                CommonUtil.msginfo("请选择需要填充的列!");
            }
            else
            {
                if (this.radioButton3.Checked)
                {
                    if (this.textBox1.Text == "")
                    {
                        CommonUtil.msginfo("请输入起始值!");
                        return;
                    }
                    if (this.textBox2.Text == "")
                    {
                        CommonUtil.msginfo("请输入间隔值!");
                        return;
                    }
                    if (!CommonUtil.IsNumber(this.textBox1.Text))
                    {
                        CommonUtil.msginfo("要填充的起始值必须为一个数值!");
                        this.textBox1.Focus();
                        return;
                    }
                    if (!CommonUtil.IsNumber(this.textBox2.Text))
                    {
                        CommonUtil.msginfo("要填充的间隔值必须为一个数值!");
                        this.textBox2.Focus();
                        return;
                    }
                }
                // A blank start or step value has already returned above, so only the fixed-value
                // mode needs its own empty check.
                if (this.radioButton4.Checked && (this.textBox4.Text == ""))
                {
                    CommonUtil.msginfo("请输入填充值!");
                }
                else
                {
                    // The combo index is used directly as an index into ColumnInfos. It points at
                    // the right entry only when every entry has at least four parts.
                    string[] strArray = this.ColumnInfos[this.comboBox1.SelectedIndex].Split(new char[] { '|' });
                    // The field name passed to UpdateCj is the displayed name, which is part 3 of
                    // the entry.
                    string numFieldName = this.comboBox1.Text;
                    // Part 1 is passed to UpdateCj unchanged and is also compared with 数值型 just
                    // below.
                    string dataType = strArray[1];
                    // Only the fixed-value mode is checked here, because sequence values were
                    // already validated as integers.
                    if ((strArray[1] == "数值型") && (this.radioButton4.Checked && !CommonUtil.IsNumber(this.textBox4.Text)))
                    {
                        CommonUtil.msginfo("你要填充的列为数值,请输入一个数值!");
                        this.textBox4.Focus();
                    }
                    else
                    {
                        // Both controls are looked up by name, so the host must keep a panel named
                        // panel3 that holds a grid named grid1.
                        Panel panel = (Panel) this.ScoreEntryHost.Controls["panel3"];
                        Grid grid = (Grid) panel.Controls["grid1"];
                        int num = 0;
                        int num2 = 0;
                        if (this.radioButton1.Checked)
                        {
                            // Row 0 is the header row, so a whole-column fill covers rows 1
                            // through Rows-1.
                            num = 1;
                            num2 = grid.Rows - 1;
                        }
                        else
                        {
                            // Both ends of the selection are filled. For example, dragging from
                            // row 5 up to row 2 gives FirstRow 5 and LastRow 2; after the swap
                            // below that becomes rows 2 to 5, which is four rows.
                            num = grid.Selection.FirstRow;
                            num2 = grid.Selection.LastRow;
                            // A selection dragged upward reports FirstRow below LastRow, so the
                            // two are swapped.
                            if (num > num2)
                            {
                                int num3 = num;
                                num = num2;
                                num2 = num3;
                            }
                        }
                        // Stays 0 in fixed-value mode, where it is not read.
                        int num4 = 0;
                        if (this.radioButton3.Checked)
                        {
                            num4 = Convert.ToInt32(this.textBox1.Text);
                        }
                        // One instance serves every row. Its id is reassigned before each UpdateCj
                        // call.
                        Tbcj cj = new Tbcj();
                        // The choices stay as they are until the fill ends, since the loop
                        // below lets other clicks and typing run.
                        this.groupControl1.Enabled = this.groupControl2.Enabled = this.simpleButton1.Enabled = false;
                        // One step per row; for example, rows 3 to 7 give a maximum of 5.
                        this.progressBar1.Maximum = (num2 - num) + 1;
                        for (int i = num; i <= num2; i++)
                        {
                            // The record id comes from the tag of the row's column 0 cell.
                            cj.id = Convert.ToInt32(grid.Cell(i, 0).Tag);
                            // Counts from 1 and reaches Maximum on the last row. For rows 3 to 7,
                            // row 3 gives 1 and row 7 gives 5.
                            this.progressBar1.Value = (i - num) + 1;
                            string values = "";
                            if (this.radioButton3.Checked)
                            {
                                // The current value is written before the step is added. For
                                // example, a start of 10 with a step of 5 writes 10, 15, 20; a
                                // negative step counts down.
                                values = num4.ToString();
                                // The step text is parsed again on every row rather than once
                                // before the loop.
                                num4 += Convert.ToInt32(this.textBox2.Text);
                            }
                            else
                            {
                                values = this.textBox4.Text;
                            }
                            // Writes one row at a time, so if a row fails partway, the rows before
                            // it are already saved.
                            cj.UpdateCj(numFieldName, values, dataType);
                            // Lets the progress bar repaint during the loop. Other UI events can
                            // also run at this point.
                            Application.DoEvents();
                        }
                        // Set only after every row has been written.
                        this.ScoreEntryHost.tc = true;
                        CommonUtil.msginfo("自动填充成功!");
                        // The form closes only on this path. Every validation failure above leaves
                        // it open for another try.
                        base.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Closes without writing anything.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Typing a start value selects the sequence mode.
            this.radioButton3.Checked = true;
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            // Typing a step value selects the sequence mode.
            this.radioButton3.Checked = true;
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            // Typing a value selects the fixed-value mode.
            this.radioButton4.Checked = true;
        }
    }
}
