partial class StudentInfoImportForm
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudentInfoImportForm));
        this.listBox1 = new System.Windows.Forms.ListBox();
        this.groupControl2 = new System.Windows.Forms.GroupBox();
        this.progressBar1 = new System.Windows.Forms.ProgressBar();
        this.simpleButton2 = new System.Windows.Forms.Button();
        this.simpleButton1 = new System.Windows.Forms.Button();
        this.groupControl1 = new System.Windows.Forms.GroupBox();
        this.grid1 = new FlexCell.Grid();
        this.groupControl2.SuspendLayout();
        this.groupControl1.SuspendLayout();
        this.SuspendLayout();
        // 
        // listBox1
        // 
        this.listBox1.FormattingEnabled = true;
        this.listBox1.ItemHeight = 12;
        this.listBox1.Location = new System.Drawing.Point(10, 365);
        this.listBox1.Name = "listBox1";
        this.listBox1.Size = new System.Drawing.Size(48, 16);
        this.listBox1.TabIndex = 13;
        this.listBox1.Visible = false;
        this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
        // 
        // groupControl2
        // 
        this.groupControl2.Controls.Add(this.progressBar1);
        this.groupControl2.Location = new System.Drawing.Point(6, 302);
        this.groupControl2.Name = "groupControl2";
        this.groupControl2.Size = new System.Drawing.Size(307, 47);
        this.groupControl2.TabIndex = 12;
        this.groupControl2.TabStop = false;
        this.groupControl2.Text = "进度";
        // 
        // progressBar1
        // 
        this.progressBar1.Location = new System.Drawing.Point(6, 20);
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new System.Drawing.Size(295, 15);
        this.progressBar1.TabIndex = 0;
        // 
        // simpleButton2
        // 
        this.simpleButton2.Location = new System.Drawing.Point(240, 365);
        this.simpleButton2.Name = "simpleButton2";
        this.simpleButton2.Size = new System.Drawing.Size(73, 26);
        this.simpleButton2.TabIndex = 11;
        this.simpleButton2.Text = "退出";
        this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
        // 
        // simpleButton1
        // 
        this.simpleButton1.Location = new System.Drawing.Point(161, 365);
        this.simpleButton1.Name = "simpleButton1";
        this.simpleButton1.Size = new System.Drawing.Size(73, 26);
        this.simpleButton1.TabIndex = 10;
        this.simpleButton1.Text = "导入";
        this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
        // 
        // groupControl1
        // 
        this.groupControl1.Controls.Add(this.grid1);
        this.groupControl1.Location = new System.Drawing.Point(10, 10);
        this.groupControl1.Name = "groupControl1";
        this.groupControl1.Size = new System.Drawing.Size(307, 286);
        this.groupControl1.TabIndex = 9;
        this.groupControl1.TabStop = false;
        this.groupControl1.Text = "选择对应字段";
        // 
        // grid1
        // 
        this.grid1.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.CheckedImage")));
        this.grid1.DefaultFont = new System.Drawing.Font("宋体", 9F);
        this.grid1.DefaultRowHeight = 23;
        this.grid1.DisplayRowNumber = true;
        this.grid1.Dock = System.Windows.Forms.DockStyle.Left;
        this.grid1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.grid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        this.grid1.Location = new System.Drawing.Point(3, 17);
        this.grid1.Name = "grid1";
        this.grid1.ReadonlyFocusRect = FlexCell.FocusRectEnum.Solid;
        this.grid1.Rows = 1;
        this.grid1.Size = new System.Drawing.Size(298, 266);
        this.grid1.TabIndex = 21;
        this.grid1.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.UncheckedImage")));
        this.grid1.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(this.grid1_RowColChange);
        // 
        // StudentInfoImportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(323, 399);
        this.Controls.Add(this.listBox1);
        this.Controls.Add(this.groupControl2);
        this.Controls.Add(this.simpleButton2);
        this.Controls.Add(this.simpleButton1);
        this.Controls.Add(this.groupControl1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "StudentInfoImportForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "从学籍库中导入学籍信息到成绩表";
        this.Load += new System.EventHandler(this.StudentInfoImportForm_Load);
        this.groupControl2.ResumeLayout(false);
        this.groupControl1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button simpleButton2;
    private System.Windows.Forms.Button simpleButton1;
    private System.Windows.Forms.GroupBox groupControl1;
    private FlexCell.Grid grid1;
    private System.Windows.Forms.GroupBox groupControl2;
    private System.Windows.Forms.ProgressBar progressBar1;
    private System.Windows.Forms.ListBox listBox1;
}
