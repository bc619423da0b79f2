/*
 * Shows a docked screen with two FlexCell grids. The left grid lists the extra tables whose 类别
 * matches Category, loaded through Tbjsfjb. Selecting a row there loads that table's fields into
 * the right grid through Tbjsglzd. Toolbar buttons open modal dialogs to create, edit, order or
 * set formulas, then reload the affected grid, while deletions call the BLL objects and drop the
 * grid row. Most editing actions first check the permission name "设置教师附加表及字段" through userqx.jcqx.
 * Columns are located partly by header text and partly by fixed indexes, with column 1 parsed as
 * an id and column 2 read as a name.
 */
namespace calnotra
{
    using FlexCell;
    using Bririnor.BLL;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public class TeacherExtraTableSettingsForm : DockContent
    {
        private IContainer components = null;
        private GroupBox groupControl1;
        private Grid grid1;
        /// <summary>
        /// Empty until the Load handler sets it. It is used in the addfjb filter, in the grid1
        /// report titles and as the lb value passed to frmjsfjb.
        /// </summary>
        public string Category = "";
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripButton4;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private Splitter splitter1;
        private GroupBox groupControl2;
        private Grid grid2;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton10;
        private ToolStripSeparator toolStripDropDownButton1;
        private ToolStripButton toolStripButton11;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton12;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton13;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton15;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton14;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton16;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButton17;
        private ToolStripButton toolStripButton18;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton 帮助LToolStripButton;

        public TeacherExtraTableSettingsForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens help under the topic key "教师", the same key whatever is selected.
        /// </summary>
        private void 帮助LToolStripButton_Click(object sender, EventArgs e)
        {
            CommonUtil.showhelp("教师");
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null input becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value == null) ? "" : value.Replace("'", "''");
        }

        private void addfjb()
        {
            Bririnor.BLL.Tbjsfjb tbjsfjb = new Bririnor.BLL.Tbjsfjb();
            // The filter keeps rows of the current Category and excludes the row named 教师. The
            // column list fixes the order id, 名称, 属性, 显示, 顺序, which the later fixed-index reads of
            // grid1 depend on. Tables[0] is the first table of the returned DataSet.
            DataTable table = tbjsfjb.GetzdList(" 类别='" + SqlText(this.Category) + "' and 名称<>'教师'", "id,名称,属性,显示,顺序").Tables[0];
            CommonUtil.bindgrid(table, this.grid1);
            // Rows includes the header row, so the test is true only when at least one data row
            // exists. Selecting row 1 then gives actions that read Selection.FirstRow a data row
            // to work on.
            if (this.grid1.Rows > 1)
            {
                this.grid1.Range(1, 1, 1, 1).SelectCells();
            }
            // Uses the same key string that toolStripButton18 passes to savegridwith.
            CommonUtil.szgridwith(this.grid1, "设置教师附加表");
        }

        private void binddata(string tbname)
        {
            Tbjsglzd tbjsglzd = new Tbjsglzd();
            // Fetches the field rows whose 表名 equals the given table name and rebinds grid2. The
            // key passed to szgridwith matches the one toolStripButton15 saves under.
            DataTable table = tbjsglzd.GetList(" 表名='" + SqlText(tbname) + "'").Tables[0];
            CommonUtil.bindgrid(table, this.grid2);
            CommonUtil.szgridwith(this.grid2, "教师附加表字段设置");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmszjsfjb_Load(object sender, EventArgs e)
        {
            this.grid2.PageSetup.Landscape = true;
            // Category must be set before addfjb runs, because both the SQL filter and the report
            // title read it.
            this.Category = "教师";
            this.addfjb();
            // This title exists only until printing. toolStripButton8 clears and rebuilds the
            // titles each time.
            this.grid1.ReportTitles.Add(new ReportTitle("【" + this.Category + "】附加表设置情况", new Font("Arial", 18f, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
        }

        private void grid1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A double-click on a table row does the same as the 修改 button, including its permission
        /// and selection checks.
        /// </summary>
        private void grid1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.toolStripButton2_Click(sender, e);
        }

        /// <summary>
        /// Scans the header row from column 1 for the 名称 column and loads the fields of the
        /// selected table. It returns after the first match. If no header matches, grid2 is left
        /// unchanged.
        /// </summary>
        private void grid1_RowColChange(object Sender, Grid.RowColChangeEventArgs e)
        {
            for (int i = 1; i < this.grid1.Cols; i++)
            {
                if (this.grid1.Cell(0, i).Text == "名称")
                {
                    this.binddata(this.grid1.Cell(this.grid1.Selection.FirstRow, i).Text);
                    return;
                }
            }
        }

        private void grid2_KeyDown(object Sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marking Ctrl+V as handled stops the keystroke from being processed further, so nothing
        /// is pasted into the list.
        /// </summary>
        private void grid1_KeyDown(object Sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V))
            {
                e.Handled = true;
            }
        }

        private void grid2_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A double-click on a field row acts as the field 修改 button.
        /// </summary>
        private void grid2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.toolStripButton6_Click(sender, e);
        }

        /// <summary>
        /// The group boxes are added to Controls in the order Fill, splitter, Left. WinForms docks
        /// in reverse order, so the left panel and splitter are placed first and groupControl2
        /// fills the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TeacherExtraTableSettingsForm));
            this.groupControl1 = new GroupBox();
            this.grid1 = new Grid();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripSeparator();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripButton9 = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolStripButton18 = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.toolStripButton16 = new ToolStripButton();
            this.splitter1 = new Splitter();
            this.groupControl2 = new GroupBox();
            this.grid2 = new Grid();
            this.toolStrip2 = new ToolStrip();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButton10 = new ToolStripButton();
            this.toolStripDropDownButton1 = new ToolStripSeparator();
            this.toolStripButton11 = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripButton12 = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripButton13 = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripButton15 = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripButton14 = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripButton17 = new ToolStripButton();
            this.帮助LToolStripButton = new ToolStripButton();
            this.groupControl1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            base.SuspendLayout();
            this.groupControl1.Controls.Add(this.grid1);
            this.groupControl1.Controls.Add(this.toolStrip1);
            this.groupControl1.Dock = DockStyle.Left;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0x1ab, 0x13e);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "附加表列表";
            this.grid1.CheckedImage = (Bitmap)resources.GetObject("grid1.CheckedImage");
            this.grid1.Cols = 5;
            this.grid1.DefaultFont = new Font("宋体", 9f);
            this.grid1.DefaultRowHeight = 0x17;
            this.grid1.DisplayRowNumber = true;
            this.grid1.Dock = DockStyle.Fill;
            this.grid1.Font = new Font("Tahoma", 9f);
            this.grid1.GridColor = Color.FromArgb(0xc0, 0xc0, 0xc0);
            this.grid1.Location = new Point(2, 0x3a);
            this.grid1.Name = "grid1";
            this.grid1.Rows = 1;
            this.grid1.SelectionMode = SelectionModeEnum.ByRow;
            this.grid1.Size = new Size(0x1a7, 0x102);
            this.grid1.TabIndex = 10;
            this.grid1.UncheckedImage = (Bitmap)resources.GetObject("grid1.UncheckedImage");
            this.grid1.KeyDown += new Grid.KeyDownEventHandler(this.grid1_KeyDown);
            this.grid1.RowColChange += new Grid.RowColChangeEventHandler(this.grid1_RowColChange);
            this.grid1.Load += new EventHandler(this.grid1_Load);
            this.grid1.MouseDoubleClick += new MouseEventHandler(this.grid1_MouseDoubleClick);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripSeparator1, this.toolStripButton3, this.toolStripButton4, this.toolStripButton8, this.toolStripButton9, this.toolStripSeparator8, this.toolStripButton18, this.toolStripSeparator10, this.toolStripButton16 });
            this.toolStrip1.Location = new Point(2, 0x17);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new Size(0x1a7, 0x23);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButton1.Image = calnotra.Properties.Resources.Icon0129;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(0x21, 0x20);
            this.toolStripButton1.Text = "新建";
            this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            this.toolStripButton2.CheckOnClick = true;
            this.toolStripButton2.Image = calnotra.Properties.Resources.Icon0030;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(0x21, 0x20);
            this.toolStripButton2.Text = "修改";
            this.toolStripButton2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x23);
            this.toolStripButton3.Image = calnotra.Properties.Resources.Icon0004;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(0x21, 0x20);
            this.toolStripButton3.Text = "删除";
            this.toolStripButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(6, 0x23);
            this.toolStripButton8.Image = calnotra.Properties.Resources.Icon001091;
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(0x21, 0x20);
            this.toolStripButton8.Text = "打印";
            this.toolStripButton8.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton8.Click += new EventHandler(this.toolStripButton8_Click);
            this.toolStripButton9.Image = calnotra.Properties.Resources.Icon0028;
            this.toolStripButton9.ImageTransparentColor = Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new Size(0x21, 0x20);
            this.toolStripButton9.Text = "导出";
            this.toolStripButton9.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton9.Click += new EventHandler(this.toolStripButton9_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 0x23);
            this.toolStripButton18.Image = calnotra.Properties.Resources.Icon0600;
            this.toolStripButton18.ImageTransparentColor = Color.Magenta;
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.Size = new Size(0x39, 0x20);
            this.toolStripButton18.Text = "保存列宽";
            this.toolStripButton18.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton18.Click += new EventHandler(this.toolStripButton18_Click);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 0x23);
            this.toolStripButton16.Image = calnotra.Properties.Resources.exit;
            this.toolStripButton16.ImageTransparentColor = Color.Magenta;
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Size = new Size(0x21, 0x20);
            this.toolStripButton16.Text = "退出";
            this.toolStripButton16.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton16.Click += new EventHandler(this.toolStripButton16_Click);
            this.splitter1.Location = new Point(0x1ab, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(4, 0x13e);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            this.groupControl2.Controls.Add(this.grid2);
            this.groupControl2.Controls.Add(this.toolStrip2);
            this.groupControl2.Dock = DockStyle.Fill;
            this.groupControl2.Location = new Point(0x1af, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(0x287, 0x13e);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "附加表字段列表";
            this.grid2.CheckedImage = (Bitmap)resources.GetObject("grid2.CheckedImage");
            this.grid2.Cols = 5;
            this.grid2.DefaultFont = new Font("宋体", 9f);
            this.grid2.DefaultRowHeight = 0x17;
            this.grid2.DisplayRowNumber = true;
            this.grid2.Dock = DockStyle.Fill;
            this.grid2.Font = new Font("Tahoma", 9f);
            this.grid2.GridColor = Color.FromArgb(0xc0, 0xc0, 0xc0);
            this.grid2.Location = new Point(2, 0x3a);
            this.grid2.Name = "grid2";
            this.grid2.Rows = 1;
            this.grid2.SelectionMode = SelectionModeEnum.ByRow;
            this.grid2.Size = new Size(0x283, 0x102);
            this.grid2.TabIndex = 11;
            this.grid2.UncheckedImage = (Bitmap)resources.GetObject("grid2.UncheckedImage");
            this.grid2.Load += new EventHandler(this.grid2_Load);
            this.grid2.MouseDoubleClick += new MouseEventHandler(this.grid2_MouseDoubleClick);
            this.toolStrip2.Items.AddRange(new ToolStripItem[] { this.toolStripButton5, this.toolStripButton6, this.toolStripSeparator2, this.toolStripButton7, this.toolStripSeparator3, this.toolStripButton10, this.toolStripDropDownButton1, this.toolStripButton11, this.toolStripSeparator4, this.toolStripButton12, this.toolStripSeparator5, this.toolStripButton13, this.toolStripSeparator6, this.toolStripButton15, this.toolStripSeparator7, this.toolStripButton14, this.toolStripSeparator9, this.toolStripButton17, this.帮助LToolStripButton });
            this.toolStrip2.Location = new Point(2, 0x17);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new Size(0x283, 0x23);
            this.toolStrip2.TabIndex = 8;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStripButton5.Image = calnotra.Properties.Resources.Icon0129;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(0x21, 0x20);
            this.toolStripButton5.Text = "新建";
            this.toolStripButton5.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            this.toolStripButton6.CheckOnClick = true;
            this.toolStripButton6.Image = calnotra.Properties.Resources.Icon0030;
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(0x21, 0x20);
            this.toolStripButton6.Text = "修改";
            this.toolStripButton6.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x23);
            this.toolStripButton7.Image = calnotra.Properties.Resources.Icon0004;
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(0x21, 0x20);
            this.toolStripButton7.Text = "删除";
            this.toolStripButton7.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 0x23);
            this.toolStripButton10.Image = calnotra.Properties.Resources.Icon0018;
            this.toolStripButton10.ImageTransparentColor = Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new Size(0x39, 0x20);
            this.toolStripButton10.Text = "设置排序";
            this.toolStripButton10.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton10.Click += new EventHandler(this.toolStripButton10_Click);
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(6, 0x23);
            this.toolStripButton11.Image = calnotra.Properties.Resources.Icon0227;
            this.toolStripButton11.ImageTransparentColor = Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new Size(0x39, 0x20);
            this.toolStripButton11.Text = "设置公式";
            this.toolStripButton11.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton11.Click += new EventHandler(this.toolStripButton11_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 0x23);
            this.toolStripButton12.Image = calnotra.Properties.Resources.Icon0441;
            this.toolStripButton12.ImageTransparentColor = Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new Size(0x51, 0x20);
            this.toolStripButton12.Text = "设置组合字段";
            this.toolStripButton12.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton12.Click += new EventHandler(this.toolStripButton12_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 0x23);
            this.toolStripButton13.Image = calnotra.Properties.Resources.Icon001091;
            this.toolStripButton13.ImageTransparentColor = Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new Size(0x39, 0x20);
            this.toolStripButton13.Text = "打印预览";
            this.toolStripButton13.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton13.Click += new EventHandler(this.toolStripButton13_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 0x23);
            this.toolStripButton15.Image = calnotra.Properties.Resources.Icon0600;
            this.toolStripButton15.ImageTransparentColor = Color.Magenta;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Size = new Size(0x39, 0x20);
            this.toolStripButton15.Text = "保存列宽";
            this.toolStripButton15.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton15.Click += new EventHandler(this.toolStripButton15_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 0x23);
            this.toolStripButton14.Image = calnotra.Properties.Resources.Icon0028;
            this.toolStripButton14.ImageTransparentColor = Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new Size(0x21, 0x20);
            this.toolStripButton14.Text = "导出";
            this.toolStripButton14.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton14.Click += new EventHandler(this.toolStripButton14_Click);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 0x23);
            this.toolStripButton17.Image = calnotra.Properties.Resources.exit;
            this.toolStripButton17.ImageTransparentColor = Color.Magenta;
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Size = new Size(0x21, 0x20);
            this.toolStripButton17.Text = "退出";
            this.toolStripButton17.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton17.Click += new EventHandler(this.toolStripButton17_Click);
            this.帮助LToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.帮助LToolStripButton.ForeColor = Color.Black;
            this.帮助LToolStripButton.Image = calnotra.Properties.Resources.Icon0809;
            this.帮助LToolStripButton.ImageTransparentColor = Color.Magenta;
            this.帮助LToolStripButton.Name = "帮助LToolStripButton";
            this.帮助LToolStripButton.Size = new Size(0x43, 0x20);
            this.帮助LToolStripButton.Text = "帮助(&H)";
            this.帮助LToolStripButton.Click += new EventHandler(this.帮助LToolStripButton_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x438, 0x13e);
            base.Controls.Add(this.groupControl2);
            base.Controls.Add(this.splitter1);
            base.Controls.Add(this.groupControl1);
            base.MaximizeBox = true;
            base.MinimizeBox = true;
            base.Name = "frmszjsfjb";
            this.Text = "设置教师管理附加表";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.frmszjsfjb_Load);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// After the dialog closes, the table list is reloaded whatever the dialog result, which
        /// picks up any new table.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string name = "";
            name = "设置教师附加表及字段";
            if (!userqx.jcqx(name))
            {
                CommonUtil.msgerr("你不具有管理 " + name + " 的权限");
            }
            else
            {
                new frmjsfjb
                {
                    Text = "新建附加表",
                    lb = this.Category
                }.ShowDialog();
                this.addfjb();
            }
        }

        /// <summary>
        /// The id column is searched from column 0, and the last matching header wins. The dialog
        /// gets column 2 of the selected field row as lb. Afterwards grid2 is rebuilt from column 2
        /// of grid1's selected row, and only when a data row is selected there.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            string name = "";
            name = "设置教师附加表及字段";
            if (!userqx.jcqx(name))
            {
                CommonUtil.msgerr("你不具有管理 " + name + " 的权限");
            }
            else
            {
                string str2 = "";
                for (int i = 0; i < this.grid2.Cols; i++)
                {
                    if (this.grid2.Cell(0, i).Text == "id")
                    {
                        str2 = this.grid2.Cell(this.grid2.Selection.FirstRow, i).Text;
                    }
                }
                if (str2 != "")
                {
                    new frmjszdpx
                    {
                        lb = this.grid2.Cell(this.grid2.Selection.FirstRow, 2).Text,
                        id = str2
                    }.ShowDialog();
                    if (this.grid1.Selection.FirstRow > 0)
                    {
                        string tbname = this.grid1.Cell(this.grid1.Selection.FirstRow, 2).Text;
                        this.binddata(tbname);
                    }
                }
            }
        }

        /// <summary>
        /// A field row must be selected. The id search only decides whether the dialog opens. The
        /// values actually passed come from fixed columns 2 and 1 of the selected row.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            string name = "";
            name = "设置教师附加表及字段";
            if (!userqx.jcqx(name))
            {
                CommonUtil.msgerr("你不具有管理 " + name + " 的权限");
            }
            else if (this.grid2.Selection.FirstRow >= 1)
            {
                string str2 = "";
                for (int i = 0; i < this.grid2.Cols; i++)
                {
                    if (this.grid2.Cell(0, i).Text == "id")
                    {
                        str2 = this.grid2.Cell(this.grid2.Selection.FirstRow, i).Text;
                    }
                }
                if (str2 != "")
                {
                    new frmjszdgs
                    {
                        tbname = this.grid2.Cell(this.grid2.Selection.FirstRow, 2).Text,
                        id = this.grid2.Cell(this.grid2.Selection.FirstRow, 1).Text
                    }.ShowDialog();
                    if (this.grid1.Selection.FirstRow > 0)
                    {
                        string tbname = this.grid1.Cell(this.grid1.Selection.FirstRow, 2).Text;
                        this.binddata(tbname);
                    }
                }
            }
        }

        /// <summary>
        /// Always passes the literal 教师 rather than Category, and does not reload either grid
        /// afterwards.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            string name = "";
            name = "设置教师附加表及字段";
            if (!userqx.jcqx(name))
            {
                CommonUtil.msgerr("你不具有管理 " + name + " 的权限");
            }
            else
            {
                new FieldGroupForm
                {
                    lb = "教师"
                }.ShowDialog();
            }
        }

        /// <summary>
        /// The main title takes its table name from column 2 of grid1's selected row. Any
        /// exception, including one from building the titles or from the preview, shows the same
        /// printer message.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            try
            {
                this.grid2.ReportTitles.Clear();
                this.grid2.ReportTitles.Add(new ReportTitle("【" + this.grid1.Cell(this.grid1.Selection.FirstRow, 2).Text + "】字段设置情况", new Font("Arial", 18f, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                this.grid2.ReportTitles.Add(new ReportTitle("", new Font("Arial", 18f, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                this.grid2.PageSetup.PrintGridLines = true;
                this.grid2.PageSetup.PrintFixedRow = true;
                this.grid2.PageSetup.PrintFixedColumn = true;
                this.grid2.PageSetup.BlackAndWhite = true;
                this.grid2.PageSetup.Landscape = true;
                CommonUtil.PrintPreview(this.grid2);
            }
            catch (Exception)
            {
                CommonUtil.msginfo("请检查是否安装有打印机!");
            }
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            // Exports grid2 through CommonUtil.GridtoExcel with the flags true and false.
            CommonUtil.GridtoExcel(this.grid2, true, false);
        }

        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            // Saving is skipped silently when no table row is selected in grid1.
            if (this.grid1.Selection.FirstRow > 0)
            {
                string tbname = this.grid1.Cell(this.grid1.Selection.FirstRow, 3).Text;
                CommonUtil.savegridwith(this.grid2, "教师附加表字段设置");
                CommonUtil.msginfo("设置列宽成功！");
            }
        }

        /// <summary>
        /// Both 退出 buttons, one on each toolbar, simply close the form.
        /// </summary>
        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void toolStripButton17_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            // Saves grid1 widths under the key that addfjb later reads back.
            CommonUtil.savegridwith(this.grid1, "设置教师附加表");
            CommonUtil.msginfo("保存列宽成功!");
        }

        /// <summary>
        /// A permission check comes first, then a check that a table row is selected (FirstRow 0 is
        /// the header). tbid is parsed from column 1 with Convert.ToInt32, which throws on empty or
        /// non-numeric text. The list is reloaded after the dialog closes.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            string name = "";
            name = "设置教师附加表及字段";
            if (!userqx.jcqx(name))
            {
                CommonUtil.msgerr("你不具有管理 " + name + " 的权限");
            }
            else if (this.grid1.Selection.FirstRow < 1)
            {
                CommonUtil.msginfo("请先选择想要修改的附加表!");
            }
            else
            {
                new frmjsfjb
                {
                    tbid = Convert.ToInt32(this.grid1.Cell(this.grid1.Selection.FirstRow, 1).Text),
                    lb = this.Category,
                    Text = "修改附加表"
                }.ShowDialog();
                this.addfjb();
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            string name = "";
            name = "设置教师附加表及字段";
            if (!userqx.jcqx(name))
            {
                CommonUtil.msgerr("你不具有管理 " + name + " 的权限");
            }
            else if (this.grid1.Selection.FirstRow < 1)
            {
                CommonUtil.msginfo("请先选择想要删除的附加表!");
            }
            else
            {
                // Column 2 holds the table name and column 3 the 属性 value, following the column
                // order requested in addfjb.
                string str2 = this.grid1.Cell(this.grid1.Selection.FirstRow, 2).Text;
                // Rows whose 属性 is 系统定义 are refused without asking.
                if (this.grid1.Cell(this.grid1.Selection.FirstRow, 3).Text == "系统定义")
                {
                    CommonUtil.msginfo("【" + str2 + "】字段为系统定义表，不能删除");
                }
                else
                {
                    int tbid = Convert.ToInt32(this.grid1.Cell(this.grid1.Selection.FirstRow, 1).Text);
                    // Any answer other than No proceeds with the deletion.
                    if (MessageBox.Show("请问你是否要删除【" + str2 + "】表？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
                    {
                        Bririnor.BLL.Tbjsfjb tbjsfjb = new Bririnor.BLL.Tbjsfjb();
                        // The BLL delete takes both the numeric id and the table name. The grid
                        // row is then removed locally instead of the list being reloaded.
                        tbjsfjb.Delete(tbid, str2);
                        this.grid1.RemoveItem(this.grid1.Selection.FirstRow);
                        CommonUtil.msginfo("删除附加表成功！");
                    }
                }
            }
        }

        /// <summary>
        /// Finds the selected table name through grid1's 名称 header, keeping the last match. The
        /// field dialog opens only when that name is non-empty, and grid2 is reloaded for the same
        /// table after it closes.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            string name = "";
            name = "设置教师附加表及字段";
            if (!userqx.jcqx(name))
            {
                CommonUtil.msgerr("你不具有管理 " + name + " 的权限");
            }
            else
            {
                string str2 = "";
                for (int i = 0; i < this.grid1.Cols; i++)
                {
                    if (this.grid1.Cell(0, i).Text == "名称")
                    {
                        str2 = this.grid1.Cell(this.grid1.Selection.FirstRow, i).Text;
                    }
                }
                if (str2 != "")
                {
                    frmjszd frmjszd = new frmjszd();
                    Tbjsglzd tbjsglzd = new Tbjsglzd();
                    frmjszd.tbname = str2;
                    frmjszd.ShowDialog();
                    this.binddata(str2);
                }
            }
        }

        /// <summary>
        /// Requires a selected field row.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            string name = "";
            name = "设置教师附加表及字段";
            if (!userqx.jcqx(name))
            {
                CommonUtil.msgerr("你不具有管理 " + name + " 的权限");
            }
            else if (this.grid2.Selection.FirstRow < 1)
            {
                CommonUtil.msginfo("请先选择想修改的字段!");
            }
            else
            {
                // The row index is captured before the dialog, because the reload afterwards reads
                // the table name from column 2 of this row in the old grid2 data.
                int num = this.grid2.Selection.FirstRow;
                frmjszd frmjszd = new frmjszd
                {
                    Text = "修改字段"
                };
                string str2 = "";
                for (int i = 0; i < this.grid1.Cols; i++)
                {
                    if (this.grid1.Cell(0, i).Text == "名称")
                    {
                        str2 = this.grid1.Cell(this.grid1.Selection.FirstRow, i).Text;
                    }
                }
                for (int j = 0; j < this.grid2.Rows; j++)
                {
                    if (this.grid2.Cell(0, j).Text.ToLower() == "id")
                    {
                        // The field id is always taken from column 1 of the captured row.
                        // Convert.ToInt32 throws on non-numeric text.
                        frmjszd.id = Convert.ToInt32(this.grid2.Cell(num, 1).Text);
                    }
                }
                frmjszd.tbname = str2;
                frmjszd.ShowDialog();
                this.binddata(this.grid2.Cell(num, 2).Text);
            }
        }

        /// <summary>
        /// Requires a selected field row. Table and field names are found through the 名称 headers of
        /// grid1 and grid2, and the id comes from column 1 of the selected field row. When id stays
        /// 0, for example when grid2 has no id header, nothing happens.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            string name = "";
            name = "设置教师附加表及字段";
            if (!userqx.jcqx(name))
            {
                CommonUtil.msgerr("你不具有管理 " + name + " 的权限");
            }
            else
            {
                string tbname = "";
                string str3 = "";
                int id = 0;
                if (this.grid2.Selection.FirstRow < 1)
                {
                    CommonUtil.msginfo("请先选择想要删除的字段!");
                }
                else
                {
                    Tbjsglzd tbjsglzd;
                    int i;
                    for (i = 0; i < this.grid1.Cols; i++)
                    {
                        if (this.grid1.Cell(0, i).Text == "名称")
                        {
                            tbname = this.grid1.Cell(this.grid1.Selection.FirstRow, i).Text;
                        }
                    }
                    for (i = 0; i < this.grid2.Cols; i++)
                    {
                        if (this.grid2.Cell(0, i).Text == "名称")
                        {
                            str3 = this.grid2.Cell(this.grid2.Selection.FirstRow, i).Text;
                        }
                        if (this.grid2.Cell(0, i).Text.ToLower() == "id")
                        {
                            id = Convert.ToInt32(this.grid2.Cell(this.grid2.Selection.FirstRow, 1).Text);
                        }
                    }
                    if (id != 0)
                    {
                        // Only the 属性 column decides the next step. A value other than 系统定义 breaks
                        // straight to the normal confirmation. A system-defined field needs an
                        // extra Confirm; declining it returns without deleting, and accepting it
                        // falls through to the normal question as well.
                        for (i = 1; i < this.grid2.Cols; i++)
                        {
                            if (this.grid2.Cell(0, i).Text == "属性")
                            {
                                if (this.grid2.Cell(this.grid2.Selection.FirstRow, i).Text != "系统定义")
                                {
                                    break;
                                }
                                if (CommonUtil.Confirm("【" + tbname + "】下的【" + str3 + "】字段为系统定义字段，删除后可能会出错，请问你是否一定要删除？"))
                                {
                                    break;
                                }
                                return;
                            }
                        }
                        if (MessageBox.Show("请问你是否要删除【" + tbname + "】下的【" + str3 + "】字段？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
                        {
                            tbjsglzd = new Tbjsglzd();
                            // Deletes by table name, id and field name, then removes only the
                            // selected grid row instead of reloading.
                            tbjsglzd.Delete(tbname, id, str3);
                            this.grid2.RemoveItem(this.grid2.Selection.FirstRow);
                            CommonUtil.msginfo("删除字段成功！");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds grid1's report titles from Category and sets black-and-white printing with grid
        /// lines and fixed rows and columns. Any exception shows the printer message.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            try
            {
                this.grid1.ReportTitles.Clear();
                this.grid1.ReportTitles.Add(new ReportTitle("【" + this.Category + "】附加表设置情况", new Font("Arial", 18f, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                this.grid1.ReportTitles.Add(new ReportTitle("", new Font("Arial", 18f, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                this.grid1.PageSetup.PrintGridLines = true;
                this.grid1.PageSetup.PrintFixedRow = true;
                this.grid1.PageSetup.PrintFixedColumn = true;
                this.grid1.PageSetup.BlackAndWhite = true;
                CommonUtil.PrintPreview(this.grid1);
            }
            catch (Exception)
            {
                CommonUtil.msginfo("请检查是否安装有打印机!");
            }
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            // Exports grid1 with the same flags used for grid2.
            CommonUtil.GridtoExcel(this.grid1, true, false);
        }
    }
}
