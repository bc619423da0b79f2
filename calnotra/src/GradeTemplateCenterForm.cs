using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 成绩册模版中心：按类别列出保存在数据库(Tbbbmb)中的表格模板，在 grid1 中编辑，
    /// 由 ScoreTemplateForm / TemplateGeneratorForm 生成(它们写入 Owner.Controls["grid1"])，保存、删除
    /// </summary>
    public class GradeTemplateCenterForm : Form
    {
        private FlexCell.Grid grid1 = new FlexCell.Grid();
        private ComboBox comboBox1 = new ComboBox();
        private ListBox listBox1 = new ListBox();
        private TextBox textBox1 = new TextBox();
        private ToolStrip toolStrip1 = new ToolStrip();
        private DataTable dt = new DataTable();

        public GradeTemplateCenterForm()
        {
            Text = "成绩册模版中心";
            ClientSize = new Size(1000, 620);
            StartPosition = FormStartPosition.CenterScreen;
            Panel panel1 = new Panel { Dock = DockStyle.Left, Width = 210 };
            panel1.Controls.Add(new Label { Text = "模板类别", Location = new Point(6, 8), AutoSize = true });
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Items.AddRange(new object[] { "成绩册", "成绩条", "成绩统计(按班级)", "成绩统计(按任课教师)", "成绩统计" });
            comboBox1.SetBounds(6, 28, 196, 21);
            comboBox1.SelectedIndexChanged += delegate { bdmb(""); };
            panel1.Controls.Add(new Label { Text = "模板名称", Location = new Point(6, 58), AutoSize = true });
            textBox1.SetBounds(6, 78, 196, 21);
            listBox1.SetBounds(6, 108, 196, 500);
            listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
            panel1.Controls.AddRange(new Control[] { comboBox1, textBox1, listBox1 });
            // Rows and Cols drop to one cell first so the previous template's cells are gone
            // before the blank 8×8 grid is set.
            toolStrip1.Items.Add("新建", Properties.Resources.新建, delegate { grid1.Rows = 1; grid1.Cols = 1; grid1.Rows = 8; grid1.Cols = 8; textBox1.Text = ""; });
            toolStrip1.Items.Add("生成模板", Properties.Resources.Icon0004, new EventHandler(toolStripButton2_Click));
            // Row 0 is never an insert position. With row 0 selected, the new row goes in at 1.
            toolStrip1.Items.Add("插入行", Properties.Resources.grid_row_insert_below, delegate { grid1.InsertRow(Math.Max(1, grid1.Selection.FirstRow), 1); });
            // Row 0 is never removed.
            toolStrip1.Items.Add("删除行", Properties.Resources.grid_row_delete, delegate { if (grid1.Selection.FirstRow > 0) grid1.RemoveItem(grid1.Selection.FirstRow); });
            toolStrip1.Items.Add("保存模板", Properties.Resources.保存1, new EventHandler(toolStripButton5_Click));
            toolStrip1.Items.Add("删除模板", Properties.Resources.删除, new EventHandler(toolStripButton6_Click));
            toolStrip1.Items.Add("退出", Properties.Resources.exit, delegate { Close(); });
            // Keep the name "grid1": the generator dialogs are shown with this form as owner, and
            // they write into Owner.Controls["grid1"].
            grid1.Name = "grid1";
            grid1.Dock = DockStyle.Fill;
            Controls.Add(grid1);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            // Setting the index raises SelectedIndexChanged, which lists the first category's
            // templates.
            Load += delegate { comboBox1.SelectedIndex = 0; };
        }

        /// <summary>
        /// 列出当前类别的模板，并选中名为 mc 的模板
        /// </summary>
        private void bdmb(string mc)
        {
            // Single quotes in the category are doubled so the text stays inside the filter's
            // quoted literal. dt is replaced, so the list indexes now refer to the new rows.
            dt = new ReportTemplateTable().GetList(" 类别='" + comboBox1.Text.Replace("'", "''") + "'").Tables[0];
            listBox1.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                listBox1.Items.Add(row["名称"].ToString());
            }
            // IndexOf gives -1 for an empty or unknown name, so nothing is selected. The selection
            // handler ignores -1, so the grid keeps whatever it shows.
            listBox1.SelectedIndex = listBox1.Items.IndexOf(mc);
        }

        /// <summary>
        /// Loading and saving both go through this one fixed file, which is overwritten each time.
        /// CreateDirectory does nothing if the folder already exists.
        /// </summary>
        private string tempfile()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, "模板中心.flx");
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }
            // The list index equals the dt row index because bdmb fills listBox1 from dt in row
            // order. Any filtering or sorting of the list would break this.
            DataRow row = dt.Rows[listBox1.SelectedIndex];
            textBox1.Text = row["名称"].ToString();
            // A template with no stored file only changes the name, and the grid keeps the
            // previous cells.
            if (row["文件"] != DBNull.Value)
            {
                File.WriteAllBytes(tempfile(), (byte[])row["文件"]);
                grid1.OpenFile(tempfile());
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (comboBox1.Text == "成绩册" || comboBox1.Text == "成绩条")
            {
                ScoreTemplateForm frm = new ScoreTemplateForm();
                frm.ReportType = comboBox1.Text;
                frm.ShowDialog(this);
            }
            else
            {
                TemplateGeneratorForm frm = new TemplateGeneratorForm();
                frm.ReportCategory = comboBox1.Text;
                frm.ShowDialog(this);
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            string mc = textBox1.Text.Trim();
            if (mc == "")
            {
                CommonUtil.msginfo("请输入模板名称！");
                return;
            }
            grid1.SaveFile(tempfile());
            new ReportTemplateTable().Save(comboBox1.Text, mc, File.ReadAllBytes(tempfile()));
            // Reloading and reselecting the saved name reopens that template from what was just
            // stored.
            bdmb(mc);
            CommonUtil.msginfo("保存模板成功！");
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0 || !CommonUtil.Confirm("是否删除模板【" + listBox1.Text + "】？"))
            {
                return;
            }
            // The id comes from dt by the same index as the list selection.
            new ReportTemplateTable().Delete(Convert.ToInt32(dt.Rows[listBox1.SelectedIndex]["id"]));
            bdmb("");
        }
    }
}
