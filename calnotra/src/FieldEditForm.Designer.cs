namespace calnotra
{
    partial class FieldEditForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditForm));
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.checkEdit6 = new System.Windows.Forms.CheckBox();
            this.checkEdit4 = new System.Windows.Forms.CheckBox();
            this.checkEdit5 = new System.Windows.Forms.CheckBox();
            this.checkEdit3 = new System.Windows.Forms.CheckBox();
            this.textEdit3 = new System.Windows.Forms.TextBox();
            this.labelControl5 = new System.Windows.Forms.Label();
            this.checkEdit2 = new System.Windows.Forms.CheckBox();
            this.checkEdit1 = new System.Windows.Forms.CheckBox();
            this.labelControl4 = new System.Windows.Forms.Label();
            this.textEdit2 = new System.Windows.Forms.TextBox();
            this.labelControl3 = new System.Windows.Forms.Label();
            this.comboBoxEdit1 = new System.Windows.Forms.ComboBox();
            this.labelControl2 = new System.Windows.Forms.Label();
            this.textEdit1 = new System.Windows.Forms.TextBox();
            this.labelControl1 = new System.Windows.Forms.Label();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(306, 247);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(70, 30);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "退出";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(229, 247);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(71, 30);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "新建";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEdit6);
            this.groupControl1.Controls.Add(this.checkEdit4);
            this.groupControl1.Controls.Add(this.checkEdit5);
            this.groupControl1.Controls.Add(this.checkEdit3);
            this.groupControl1.Controls.Add(this.textEdit3);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.checkEdit2);
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.textEdit2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.comboBoxEdit1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(10, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(366, 221);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "请输入";
            // 
            // checkEdit6
            // 
            this.checkEdit6.Checked = true;
            this.checkEdit6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit6.Location = new System.Drawing.Point(243, 99);
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Size = new System.Drawing.Size(84, 16);
            this.checkEdit6.TabIndex = 16;
            this.checkEdit6.Text = "修改";
            // 
            // checkEdit4
            // 
            this.checkEdit4.Checked = true;
            this.checkEdit4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit4.Location = new System.Drawing.Point(11, 128);
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Size = new System.Drawing.Size(140, 16);
            this.checkEdit4.TabIndex = 15;
            this.checkEdit4.Text = "在表格窗体显示该字段";
            // 
            // checkEdit5
            // 
            this.checkEdit5.Location = new System.Drawing.Point(156, 99);
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Size = new System.Drawing.Size(84, 16);
            this.checkEdit5.TabIndex = 14;
            this.checkEdit5.Text = "必填字段";
            // 
            // checkEdit3
            // 
            this.checkEdit3.Checked = true;
            this.checkEdit3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit3.Location = new System.Drawing.Point(11, 99);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Size = new System.Drawing.Size(98, 16);
            this.checkEdit3.TabIndex = 12;
            this.checkEdit3.Text = "启用该字段";
            // 
            // textEdit3
            // 
            this.textEdit3.Location = new System.Drawing.Point(91, 184);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(80, 21);
            this.textEdit3.TabIndex = 11;
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSize = true;
            this.labelControl5.Location = new System.Drawing.Point(13, 187);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 12);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "字段显示顺序号";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Enabled = false;
            this.checkEdit2.Location = new System.Drawing.Point(11, 157);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Size = new System.Drawing.Size(297, 16);
            this.checkEdit2.TabIndex = 9;
            this.checkEdit2.Text = "显示在树形窗口(只有字段类型为选择型时此选项才有效)";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Checked = true;
            this.checkEdit1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit1.Location = new System.Drawing.Point(156, 128);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(171, 16);
            this.checkEdit1.TabIndex = 8;
            this.checkEdit1.Text = "在卡片窗体显示该字段";
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSize = true;
            this.labelControl4.Location = new System.Drawing.Point(184, 30);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(88, 12);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "*不能重复添加字段";
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(237, 63);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(116, 21);
            this.textEdit2.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSize = true;
            this.labelControl3.Location = new System.Drawing.Point(189, 66);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(41, 12);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "字段长度";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(61, 63);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Size = new System.Drawing.Size(117, 20);
            this.comboBoxEdit1.TabIndex = 4;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSize = true;
            this.labelControl2.Location = new System.Drawing.Point(13, 65);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 12);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "字段类型";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(61, 27);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(116, 21);
            this.textEdit1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSize = true;
            this.labelControl1.Location = new System.Drawing.Point(13, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(41, 12);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "字段名称";
            // 
            // FieldEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 289);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建字段";
            this.Load += new System.EventHandler(this.frmzd_Load);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
