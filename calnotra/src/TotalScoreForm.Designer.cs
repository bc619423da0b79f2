partial class TotalScoreForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalScoreForm));
        this.groupControl1 = new System.Windows.Forms.GroupBox();
        this.groupControl4 = new System.Windows.Forms.GroupBox();
        this.checkBox3 = new System.Windows.Forms.CheckBox();
        this.checkBox6 = new System.Windows.Forms.CheckBox();
        this.label3 = new System.Windows.Forms.Label();
        this.checkBox7 = new System.Windows.Forms.CheckBox();
        this.radioButton9 = new System.Windows.Forms.RadioButton();
        this.label2 = new System.Windows.Forms.Label();
        this.radioButton8 = new System.Windows.Forms.RadioButton();
        this.radioButton7 = new System.Windows.Forms.RadioButton();
        this.groupControl3 = new System.Windows.Forms.GroupBox();
        this.label1 = new System.Windows.Forms.Label();
        this.comboBox1 = new System.Windows.Forms.ComboBox();
        this.checkBox10 = new System.Windows.Forms.CheckBox();
        this.checkBox8 = new System.Windows.Forms.CheckBox();
        this.checkBox9 = new System.Windows.Forms.CheckBox();
        this.checkBox4 = new System.Windows.Forms.CheckBox();
        this.checkBox5 = new System.Windows.Forms.CheckBox();
        this.checkBox1 = new System.Windows.Forms.CheckBox();
        this.grid2 = new FlexCell.Grid();
        this.simpleButton2 = new System.Windows.Forms.Button();
        this.simpleButton1 = new System.Windows.Forms.Button();
        this.progressBar1 = new System.Windows.Forms.ProgressBar();
        this.groupControl2 = new System.Windows.Forms.GroupBox();
        this.simpleButton4 = new System.Windows.Forms.Button();
        this.simpleButton3 = new System.Windows.Forms.Button();
        this.groupControl1.SuspendLayout();
        this.groupControl4.SuspendLayout();
        this.groupControl3.SuspendLayout();
        this.groupControl2.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupControl1
        // 
        this.groupControl1.Controls.Add(this.groupControl4);
        this.groupControl1.Controls.Add(this.groupControl3);
        this.groupControl1.Controls.Add(this.grid2);
        this.groupControl1.Location = new System.Drawing.Point(10, 10);
        this.groupControl1.Name = "groupControl1";
        this.groupControl1.Size = new System.Drawing.Size(618, 337);
        this.groupControl1.TabIndex = 0;
        this.groupControl1.TabStop = false;
        this.groupControl1.Text = "选择科目";
        // 
        // groupControl4
        // 
        this.groupControl4.Controls.Add(this.checkBox3);
        this.groupControl4.Controls.Add(this.checkBox6);
        this.groupControl4.Controls.Add(this.label3);
        this.groupControl4.Controls.Add(this.checkBox7);
        this.groupControl4.Controls.Add(this.radioButton9);
        this.groupControl4.Controls.Add(this.label2);
        this.groupControl4.Controls.Add(this.radioButton8);
        this.groupControl4.Controls.Add(this.radioButton7);
        this.groupControl4.Location = new System.Drawing.Point(351, 182);
        this.groupControl4.Name = "groupControl4";
        this.groupControl4.Size = new System.Drawing.Size(261, 152);
        this.groupControl4.TabIndex = 41;
        this.groupControl4.TabStop = false;
        this.groupControl4.Text = "等级";
        // 
        // checkBox3
        // 
        this.checkBox3.AutoSize = true;
        this.checkBox3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.checkBox3.ForeColor = System.Drawing.Color.Navy;
        this.checkBox3.Location = new System.Drawing.Point(4, 32);
        this.checkBox3.Name = "checkBox3";
        this.checkBox3.Size = new System.Drawing.Size(91, 18);
        this.checkBox3.TabIndex = 39;
        this.checkBox3.Text = "不计算等级";
        this.checkBox3.UseVisualStyleBackColor = true;
        // 
        // checkBox6
        // 
        this.checkBox6.AutoSize = true;
        this.checkBox6.Location = new System.Drawing.Point(98, 32);
        this.checkBox6.Name = "checkBox6";
        this.checkBox6.Size = new System.Drawing.Size(132, 16);
        this.checkBox6.TabIndex = 26;
        this.checkBox6.Text = "分班级类别计算等级";
        this.checkBox6.UseVisualStyleBackColor = true;
        this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(2, 113);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(77, 12);
        this.label3.TabIndex = 31;
        this.label3.Text = "等级计算范围";
        // 
        // checkBox7
        // 
        this.checkBox7.AutoSize = true;
        this.checkBox7.Location = new System.Drawing.Point(7, 128);
        this.checkBox7.Name = "checkBox7";
        this.checkBox7.Size = new System.Drawing.Size(216, 16);
        this.checkBox7.TabIndex = 32;
        this.checkBox7.Text = "只计算成绩不为空的部分(实考人数)";
        this.checkBox7.UseVisualStyleBackColor = true;
        // 
        // radioButton9
        // 
        this.radioButton9.AutoSize = true;
        this.radioButton9.Location = new System.Drawing.Point(127, 85);
        this.radioButton9.Name = "radioButton9";
        this.radioButton9.Size = new System.Drawing.Size(71, 16);
        this.radioButton9.TabIndex = 29;
        this.radioButton9.TabStop = true;
        this.radioButton9.Text = "只入不舍";
        this.radioButton9.UseVisualStyleBackColor = true;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(2, 63);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(137, 12);
        this.label2.TabIndex = 30;
        this.label2.Text = "按比例计算等级人数方式";
        // 
        // radioButton8
        // 
        this.radioButton8.AutoSize = true;
        this.radioButton8.Location = new System.Drawing.Point(58, 85);
        this.radioButton8.Name = "radioButton8";
        this.radioButton8.Size = new System.Drawing.Size(71, 16);
        this.radioButton8.TabIndex = 28;
        this.radioButton8.TabStop = true;
        this.radioButton8.Text = "四舍五入";
        this.radioButton8.UseVisualStyleBackColor = true;
        // 
        // radioButton7
        // 
        this.radioButton7.AutoSize = true;
        this.radioButton7.Checked = true;
        this.radioButton7.Location = new System.Drawing.Point(4, 85);
        this.radioButton7.Name = "radioButton7";
        this.radioButton7.Size = new System.Drawing.Size(47, 16);
        this.radioButton7.TabIndex = 27;
        this.radioButton7.TabStop = true;
        this.radioButton7.Text = "取整";
        this.radioButton7.UseVisualStyleBackColor = true;
        // 
        // groupControl3
        // 
        this.groupControl3.Controls.Add(this.label1);
        this.groupControl3.Controls.Add(this.comboBox1);
        this.groupControl3.Controls.Add(this.checkBox10);
        this.groupControl3.Controls.Add(this.checkBox8);
        this.groupControl3.Controls.Add(this.checkBox9);
        this.groupControl3.Controls.Add(this.checkBox4);
        this.groupControl3.Controls.Add(this.checkBox5);
        this.groupControl3.Controls.Add(this.checkBox1);
        this.groupControl3.Location = new System.Drawing.Point(351, 20);
        this.groupControl3.Name = "groupControl3";
        this.groupControl3.Size = new System.Drawing.Size(261, 157);
        this.groupControl3.TabIndex = 40;
        this.groupControl3.TabStop = false;
        this.groupControl3.Text = "计算总分和排名";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(4, 55);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(77, 12);
        this.label1.TabIndex = 38;
        this.label1.Text = "计算总分方式";
        // 
        // comboBox1
        // 
        this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Items.AddRange(new object[] {
        "所有科目为空时总分为空",
        "所有科目为空时总分为0",
        "有缺考科目时总分为空"});
        this.comboBox1.Location = new System.Drawing.Point(87, 52);
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.Size = new System.Drawing.Size(158, 20);
        this.comboBox1.TabIndex = 37;
        this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
        // 
        // checkBox10
        // 
        this.checkBox10.AutoSize = true;
        this.checkBox10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.checkBox10.ForeColor = System.Drawing.Color.Navy;
        this.checkBox10.Location = new System.Drawing.Point(4, 27);
        this.checkBox10.Name = "checkBox10";
        this.checkBox10.Size = new System.Drawing.Size(134, 18);
        this.checkBox10.TabIndex = 35;
        this.checkBox10.Text = "不计算总分,只排名";
        this.checkBox10.UseVisualStyleBackColor = true;
        this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
        // 
        // checkBox8
        // 
        this.checkBox8.AutoSize = true;
        this.checkBox8.Location = new System.Drawing.Point(4, 85);
        this.checkBox8.Name = "checkBox8";
        this.checkBox8.Size = new System.Drawing.Size(120, 16);
        this.checkBox8.TabIndex = 33;
        this.checkBox8.Text = "总分取整(舍小数)";
        this.checkBox8.UseVisualStyleBackColor = true;
        this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
        // 
        // checkBox9
        // 
        this.checkBox9.AutoSize = true;
        this.checkBox9.Location = new System.Drawing.Point(113, 85);
        this.checkBox9.Name = "checkBox9";
        this.checkBox9.Size = new System.Drawing.Size(132, 16);
        this.checkBox9.TabIndex = 34;
        this.checkBox9.Text = "总分四舍五入后取整";
        this.checkBox9.UseVisualStyleBackColor = true;
        this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
        // 
        // checkBox4
        // 
        this.checkBox4.AutoSize = true;
        this.checkBox4.Checked = true;
        this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBox4.Location = new System.Drawing.Point(4, 113);
        this.checkBox4.Name = "checkBox4";
        this.checkBox4.Size = new System.Drawing.Size(162, 16);
        this.checkBox4.TabIndex = 25;
        this.checkBox4.Text = "总分相同名次留空1,2,2,4";
        this.checkBox4.UseVisualStyleBackColor = true;
        this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
        // 
        // checkBox5
        // 
        this.checkBox5.AutoSize = true;
        this.checkBox5.Location = new System.Drawing.Point(4, 134);
        this.checkBox5.Name = "checkBox5";
        this.checkBox5.Size = new System.Drawing.Size(162, 16);
        this.checkBox5.TabIndex = 24;
        this.checkBox5.Text = "总分相同名次连续1,2,2,3";
        this.checkBox5.UseVisualStyleBackColor = true;
        this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
        // 
        // checkBox1
        // 
        this.checkBox1.AutoSize = true;
        this.checkBox1.Location = new System.Drawing.Point(123, 27);
        this.checkBox1.Name = "checkBox1";
        this.checkBox1.Size = new System.Drawing.Size(132, 16);
        this.checkBox1.TabIndex = 1;
        this.checkBox1.Text = "按班级类别排校名次";
        this.checkBox1.UseVisualStyleBackColor = true;
        this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
        // 
        // grid2
        // 
        this.grid2.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid2.CheckedImage")));
        this.grid2.DefaultFont = new System.Drawing.Font("宋体", 9F);
        this.grid2.DefaultRowHeight = 23;
        this.grid2.DisplayRowNumber = true;
        this.grid2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.grid2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        this.grid2.Location = new System.Drawing.Point(2, 20);
        this.grid2.Name = "grid2";
        this.grid2.ReadonlyFocusRect = FlexCell.FocusRectEnum.None;
        this.grid2.Rows = 1;
        this.grid2.Size = new System.Drawing.Size(345, 314);
        this.grid2.TabIndex = 21;
        this.grid2.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid2.UncheckedImage")));
        this.grid2.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(this.grid2_RowColChange);
        // 
        // simpleButton2
        // 
        this.simpleButton2.Location = new System.Drawing.Point(539, 417);
        this.simpleButton2.Name = "simpleButton2";
        this.simpleButton2.Size = new System.Drawing.Size(71, 26);
        this.simpleButton2.TabIndex = 15;
        this.simpleButton2.Text = "退出";
        this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
        // 
        // simpleButton1
        // 
        this.simpleButton1.Location = new System.Drawing.Point(463, 417);
        this.simpleButton1.Name = "simpleButton1";
        this.simpleButton1.Size = new System.Drawing.Size(71, 26);
        this.simpleButton1.TabIndex = 14;
        this.simpleButton1.Text = "计算";
        this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
        // 
        // progressBar1
        // 
        this.progressBar1.Location = new System.Drawing.Point(9, 22);
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new System.Drawing.Size(606, 21);
        this.progressBar1.TabIndex = 0;
        // 
        // groupControl2
        // 
        this.groupControl2.Controls.Add(this.progressBar1);
        this.groupControl2.Location = new System.Drawing.Point(7, 352);
        this.groupControl2.Name = "groupControl2";
        this.groupControl2.Size = new System.Drawing.Size(621, 51);
        this.groupControl2.TabIndex = 16;
        this.groupControl2.TabStop = false;
        this.groupControl2.Text = "进度";
        // 
        // simpleButton4
        // 
        this.simpleButton4.Location = new System.Drawing.Point(7, 417);
        this.simpleButton4.Name = "simpleButton4";
        this.simpleButton4.Size = new System.Drawing.Size(71, 26);
        this.simpleButton4.TabIndex = 18;
        this.simpleButton4.Text = "设置科目";
        this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
        // 
        // simpleButton3
        // 
        this.simpleButton3.Location = new System.Drawing.Point(83, 417);
        this.simpleButton3.Name = "simpleButton3";
        this.simpleButton3.Size = new System.Drawing.Size(71, 26);
        this.simpleButton3.TabIndex = 19;
        this.simpleButton3.Text = "设置等级";
        this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click_1);
        // 
        // TotalScoreForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(640, 453);
        this.Controls.Add(this.simpleButton3);
        this.Controls.Add(this.simpleButton4);
        this.Controls.Add(this.groupControl2);
        this.Controls.Add(this.simpleButton2);
        this.Controls.Add(this.simpleButton1);
        this.Controls.Add(this.groupControl1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TotalScoreForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "计算总分";
        this.Load += new System.EventHandler(this.frmjszf_Load);
        this.groupControl1.ResumeLayout(false);
        this.groupControl4.ResumeLayout(false);
        this.groupControl4.PerformLayout();
        this.groupControl3.ResumeLayout(false);
        this.groupControl3.PerformLayout();
        this.groupControl2.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    private System.Windows.Forms.GroupBox groupControl1;
    private System.Windows.Forms.Button simpleButton2;
    private System.Windows.Forms.Button simpleButton1;
    private System.Windows.Forms.ProgressBar progressBar1;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.GroupBox groupControl2;
    private FlexCell.Grid grid2;
    private System.Windows.Forms.Button simpleButton4;
    private System.Windows.Forms.CheckBox checkBox4;
    private System.Windows.Forms.CheckBox checkBox5;
    private System.Windows.Forms.CheckBox checkBox6;
    private System.Windows.Forms.Button simpleButton3;
    private System.Windows.Forms.RadioButton radioButton9;
    private System.Windows.Forms.RadioButton radioButton8;
    private System.Windows.Forms.RadioButton radioButton7;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckBox checkBox7;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox checkBox9;
    private System.Windows.Forms.CheckBox checkBox8;
    private System.Windows.Forms.CheckBox checkBox10;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.CheckBox checkBox3;
    private System.Windows.Forms.GroupBox groupControl3;
    private System.Windows.Forms.GroupBox groupControl4;
}
