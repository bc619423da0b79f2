/*
 * Imports admission students from an Excel sheet in two passes. Picking a file fills the sheet
 * list; the import button then checks every row against the enabled admission fields before
 * writing any record. Callers set gradeName and semester before showing the form; they feed the
 * title, the field filter and the values stamped on each record. Each valid row becomes one
 * Tbzsdata record, and the program-filled fields in xtzd come from code rather than from the
 * sheet.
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
    /// 从Excel导入招生学生：第一行为招生字段名称，其余每行一个学生，导入到 gradeName 年级、semester 学期，
    /// 报名号自动生成，状态为未录取、未缴费
    /// </summary>
    public class ImportAdmissionExcelForm : Form
    {
        public string gradeName = "";
        public string semester = "";
        private TextBox textBox1 = new TextBox();
        private ComboBox comboBox1 = new ComboBox();
        private Button simpleButton1 = new Button();
        private Button simpleButton2 = new Button();
        /// <summary>
        /// 由程序填写的字段，Excel 中的这些列不导入
        /// </summary>
        private static readonly string[] xtzd = { "报名号", "年级", "学期", "录取状态", "缴费", "收款人", "收费日期" };

        public ImportAdmissionExcelForm()
        {
            Text = "从Excel导入学生信息";
            ClientSize = new Size(460, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Excel文件(第一行为字段名称，如 姓名、性别、出生日期)", Location = new Point(12, 12), AutoSize = true });
            textBox1.SetBounds(12, 36, 350, 21);
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            simpleButton1.Text = "选择文件";
            simpleButton1.SetBounds(368, 34, 80, 25);
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            Controls.Add(new Label { Text = "工作表", Location = new Point(12, 72), AutoSize = true });
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.SetBounds(70, 68, 150, 21);
            simpleButton2.Text = "导入";
            simpleButton2.SetBounds(368, 108, 80, 28);
            simpleButton2.Click += new EventHandler(simpleButton2_Click);
            Controls.AddRange(new Control[] { textBox1, simpleButton1, comboBox1, simpleButton2 });
            // Set on Load so that gradeName and semester, assigned after construction, appear in
            // the title.
            Load += delegate { Text = "从Excel导入【" + gradeName + "】" + semester + "学生信息"; };
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Excel文件(*.xls,*.xlsx)|*.xls;*.xlsx";
            if (openFile.ShowDialog(this) == DialogResult.OK)
            {
                textBox1.Text = openFile.FileName;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // The sheet list is cleared on every edit, so a path that does not exist leaves
            // comboBox1 empty, and the import button then stops with its prompt.
            comboBox1.Items.Clear();
            if (!File.Exists(textBox1.Text))
            {
                return;
            }
            Bririnor.Common.Excel ex = new Bririnor.Common.Excel();
            ex.openexcel(textBox1.Text);
            comboBox1.Items.AddRange(ex.GetSheet());
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// 先检查所有行(必填、数值型、日期型)，有错时一行也不导入
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (comboBox1.Text == "")
            {
                CommonUtil.msginfo("请先选择Excel文件和工作表！");
                return;
            }
            Bririnor.Common.Excel ex = new Bririnor.Common.Excel();
            ex.openexcel(textBox1.Text);
            DataTable dt = ex.ReadCellDt(comboBox1.Text);
            // The 姓名 column must exist even if the field table omits it; the row checks below also
            // treat 姓名 as required.
            if (!dt.Columns.Contains("姓名"))
            {
                CommonUtil.msginfo("Excel中没有【姓名】列！");
                return;
            }
            DataTable zd = new Tbzszd().GetList("").Tables[0];
            // Walks backwards so RemoveAt does not shift rows not yet visited. A field survives
            // only if 使用 is 是, 指定年级使用 is empty or equals gradeName, and its name is not in xtzd.
            for (int i = zd.Rows.Count - 1; i >= 0; i--)
            {
                string nj = zd.Rows[i]["指定年级使用"].ToString();
                if (zd.Rows[i]["使用"].ToString() != "是" || (nj != "" && nj != gradeName) || Array.IndexOf(xtzd, zd.Rows[i]["名称"].ToString()) >= 0)
                {
                    zd.Rows.RemoveAt(i);
                }
            }
            // Validation pass: every row is checked before any insert, so one bad cell aborts the
            // whole import.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                foreach (DataRow z in zd.Rows)
                {
                    string mc = z["名称"].ToString();
                    // A field with no matching sheet column counts as empty. A required field that
                    // has no column therefore fails on the first data row.
                    string v = dt.Columns.Contains(mc) ? dt.Rows[i][mc].ToString().Trim() : "";
                    string cw = "";
                    if (v == "" && (z["必填"].ToString() == "是" || mc == "姓名"))
                    {
                        cw = "必须填写";
                    }
                    else if (v != "" && z["类型"].ToString() == "数值型" && !CommonUtil.IsNumber(v))
                    {
                        cw = "应是数值型数据";
                    }
                    else if (v != "" && z["类型"].ToString() == "日期型" && !CommonUtil.Isdate(v))
                    {
                        cw = "应是日期型数据";
                    }
                    if (cw != "")
                    {
                        // i + 2 turns the index into a sheet row number, adding one for the header
                        // row and one for zero-based counting; data row 0 is reported as row 2.
                        CommonUtil.msginfo("第" + (i + 2) + "行【" + mc + "】" + cw + "！没有导入数据，请修改后再导入。");
                        return;
                    }
                }
            }
            Cursor = Cursors.WaitCursor;
            // Insert pass: a fresh Tbzsdata per row, with GetColumn called before htdata is
            // filled.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Tbzsdata bl = new Tbzsdata();
                bl.GetColumn();
                foreach (DataRow z in zd.Rows)
                {
                    string mc = z["名称"].ToString();
                    // Unlike the validation pass, fields with no sheet column are skipped here
                    // rather than written as empty.
                    if (dt.Columns.Contains(mc))
                    {
                        string v = dt.Rows[i][mc].ToString().Trim();
                        // Non-empty 日期型 values are rewritten as yyyy-MM-dd, so 2015/9/1 becomes
                        // 2015-09-01. Other values are stored trimmed.
                        bl.htdata[mc] = z["类型"].ToString() == "日期型" && v != "" ? Convert.ToDateTime(v).ToString("yyyy-MM-dd") : v;
                    }
                }
                // These keys are written after the sheet values. The field loop cannot overwrite
                // them, because xtzd names were removed from zd.
                bl.htdata["报名号"] = bl.GetBmh(gradeName);
                bl.htdata["年级"] = gradeName;
                bl.htdata["学期"] = semester;
                bl.htdata["录取状态"] = "未录取";
                bl.htdata["缴费"] = "否";
                bl.add();
            }
            Cursor = Cursors.Default;
            // The count equals dt.Rows.Count, because any validation error returned before the
            // first insert.
            CommonUtil.addlog("增加", "从Excel导入" + gradeName + "学生" + dt.Rows.Count + "个", "提示");
            CommonUtil.msginfo("导入成功！共导入" + dt.Rows.Count + "个学生。");
            Close();
        }
    }
}
