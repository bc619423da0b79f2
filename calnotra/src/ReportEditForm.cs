/*
 * Dialog that creates or edits one custom report in Tbbb together with its ordered sub-report rows
 * in Tbbbzbb. The caller sets IsEditMode, ReportCategory and, for an edit, id before showing it.
 * Load fills the sub-report choices from reports of the same category and, in edit mode, the
 * stored values. Saving writes the report, replaces all of its sub-report rows, then publishes the
 * name and id through PublicXg and closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 新建/修改自定义报表(Tbbb)：名称、描述、数据行数、显示窗口和子报表(Tbbbzbb)；
    /// 保存后 PublicXg.name 为报表名称，PublicXg.TargetId 为报表 id
    /// </summary>
    public class ReportEditForm : Form
    {
        public bool IsEditMode = false;
        public string ReportCategory = "";
        public int id = 0;
        /// <summary>
        /// Public and read-only: the table name is set by the caller for a new report, or loaded
        /// from the stored report in edit mode.
        /// </summary>
        public TextBox textEdit2 = new TextBox { ReadOnly = true };
        private TextBox textEdit1 = new TextBox();
        private TextBox textEdit3 = new TextBox();
        private TextBox textEdit4 = new TextBox();
        private CheckBox checkBox1 = new CheckBox { Text = "学籍表格窗口显示", AutoSize = true };
        private CheckBox checkBox2 = new CheckBox { Text = "学籍卡片窗口显示", AutoSize = true };
        private DataGridView dataGridView1 = new DataGridView { AllowUserToResizeRows = false, RowHeadersWidth = 24 };
        private DataGridViewComboBoxColumn 子报表名称 = new DataGridViewComboBoxColumn { HeaderText = "子报表名称", Width = 220 };
        private DataGridViewTextBoxColumn 数据量 = new DataGridViewTextBoxColumn { HeaderText = "数据量", Width = 80 };
        private Button button1 = new Button { Text = "保存" };

        public ReportEditForm()
        {
            Text = "报表";
            ClientSize = new Size(400, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            string[] labels = { "表名", "报表名称", "报表描述", "数据行数" };
            Control[] inputs = { textEdit2, textEdit1, textEdit3, textEdit4 };
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                inputs[i].SetBounds(90, 12 + i * 30, 296, 21);
                Controls.Add(inputs[i]);
            }
            checkBox1.Location = new Point(90, 132);
            checkBox2.Location = new Point(240, 132);
            Controls.Add(new Label { Text = "子报表(按顺序)", Location = new Point(12, 165), AutoSize = true });
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { 子报表名称, 数据量 });
            dataGridView1.SetBounds(12, 185, 374, 165);
            button1.SetBounds(306, 360, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            Controls.AddRange(new Control[] { checkBox1, checkBox2, dataGridView1, button1 });
            Load += new EventHandler(ReportEditForm_Load);
        }

        private void ReportEditForm_Load(object sender, EventArgs e)
        {
            Text = (IsEditMode ? "修改报表" : "新建报表") + "   " + ReportCategory;
            子报表名称.Items.Clear();
            foreach (DataRow r in new Tbbb().GetList("").Tables[0].Rows)
            {
                // Offers other reports of the same category by name. The report itself is excluded
                // so it cannot become its own sub-report, and duplicate names are skipped.
                if (r["报表类别"].ToString() == ReportCategory && Convert.ToInt32(r["id"]) != id && !子报表名称.Items.Contains(r["报表名称"].ToString()))
                {
                    子报表名称.Items.Add(r["报表名称"].ToString());
                }
            }
            if (!IsEditMode)
            {
                return;
            }
            Tbbb bb = new Tbbb(id);
            textEdit2.Text = bb.表名;
            textEdit1.Text = bb.报表名称;
            textEdit3.Text = bb.报表描述;
            textEdit4.Text = bb.数据行数.ToString();
            checkBox1.Checked = bb.学籍表格窗口显示 == "是";
            checkBox2.Checked = bb.学籍卡片窗口显示 == "是";
            dataGridView1.Rows.Clear();
            foreach (DataRow r in new Tbbbzbb().GetList(" 父id=" + id).Tables[0].Rows)
            {
                // A stored name missing from the choices is added, because a
                // DataGridViewComboBoxCell whose value is not among its items raises a DataError.
                if (!子报表名称.Items.Contains(r["子报表名称"].ToString()))
                {
                    子报表名称.Items.Add(r["子报表名称"].ToString());
                }
                dataGridView1.Rows.Add(r["子报表名称"].ToString(), r["数据量"].ToString());
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int sl = 0;
            if (textEdit1.Text.Trim() == "")
            {
                CommonUtil.msginfo("请输入报表名称！");
                return;
            }
            // An empty row count is allowed and saved as null; any other text must parse as an
            // int.
            if (textEdit4.Text.Trim() != "" && !int.TryParse(textEdit4.Text.Trim(), out sl))
            {
                CommonUtil.msginfo("数据行数必须是整数！");
                return;
            }
            Tbbb bb = IsEditMode ? new Tbbb(id) : new Tbbb();
            string oldname = bb.报表名称;
            bb.报表名称 = textEdit1.Text.Trim();
            bb.表名 = textEdit2.Text;
            // The name check runs for new reports and for edits that rename. An edit that keeps
            // its name is therefore not reported as a duplicate of itself.
            if ((!IsEditMode || oldname != bb.报表名称) && bb.ExistsBb())
            {
                CommonUtil.msginfo("报表【" + bb.报表名称 + "】已经存在！");
                return;
            }
            bb.报表描述 = textEdit3.Text;
            bb.数据行数 = textEdit4.Text.Trim() == "" ? (int?)null : sl;
            bb.报表类别 = ReportCategory;
            bb.学籍表格窗口显示 = checkBox1.Checked ? "是" : "否";
            bb.学籍卡片窗口显示 = checkBox2.Checked ? "是" : "否";
            // Counts the same rows that the save loop below writes: rows that are not the new row
            // and have a non-empty name.
            bb.子报表数量 = 0;
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (!r.IsNewRow && Convert.ToString(r.Cells[0].Value) != "")
                {
                    bb.子报表数量++;
                }
            }
            if (IsEditMode)
            {
                bb.Update();
            }
            else
            {
                bb.使用 = "是";
                // A new report is marked 使用 = 是, and id takes the returned key, which the
                // sub-report rows below use as 父id.
                id = bb.Add();
            }
            Tbbbzbb zbb = new Tbbbzbb();
            // Sub-reports are replaced wholesale. The old rows are deleted, then non-blank grid
            // rows are re-added in grid order with 子报表序号 1, 2, 3 and so on.
            zbb.Deletezbb(id.ToString());
            zbb.父id = id;
            zbb.子报表序号 = 0;
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.IsNewRow || Convert.ToString(r.Cells[0].Value) == "")
                {
                    continue;
                }
                int n;
                zbb.子报表序号++;
                zbb.子报表名称 = Convert.ToString(r.Cells[0].Value);
                // A 数据量 that is empty or not an integer is saved as 0.
                zbb.数据量 = int.TryParse(Convert.ToString(r.Cells[1].Value), out n) ? n : 0;
                zbb.Add();
            }
            // Reached only after a successful save; every validation failure returns earlier and
            // leaves PublicXg untouched.
            PublicXg.name = bb.报表名称;
            PublicXg.TargetId = id;
            Close();
        }
    }
}
