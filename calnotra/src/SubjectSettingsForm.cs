/*
 * Maintains grades in Tblj and, for the selected grade, its subjects in Tbkm with full marks and a
 * weighting coefficient. Picking a grade in the list box reloads the grid through bdkm. Each grid
 * row keeps its Tbkm id in the Tag of column 0, and an empty Tag marks the trailing blank row used
 * to add a subject. Saving walks every row, updating tagged rows and adding the others, then
 * reloads the grid; deleting removes the selected tagged row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 科目字典：年级(Tblj)及各年级的科目、满分、计入总分系数(Tbkm；新科目在成绩表 tbcj 中加列)
    /// </summary>
    public class SubjectSettingsForm : Form
    {
        private ListBox listBox1 = new ListBox();
        private TextBox textBox1 = new TextBox();
        private Button simpleButton1 = new Button();
        private FlexCell.Grid grid1 = new FlexCell.Grid();
        private Button simpleButton2 = new Button();
        private Button simpleButton3 = new Button();
        private Button simpleButton4 = new Button();

        public SubjectSettingsForm()
        {
            Text = "设置年级科目";
            ClientSize = new Size(560, 360);
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            listBox1.SetBounds(10, 10, 150, 280);
            // Every selection change rebuilds the grid for the new grade, including selections
            // made in code by bdlj and simpleButton1_Click.
            listBox1.SelectedIndexChanged += delegate { bdkm(); };
            textBox1.SetBounds(10, 296, 150, 21);
            simpleButton1.Text = "新建年级";
            simpleButton1.SetBounds(10, 322, 150, 26);
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            grid1.SetBounds(170, 10, 380, 306);
            grid1.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(grid1_RowColChange);
            simpleButton2.Text = "保存";
            simpleButton2.SetBounds(300, 322, 80, 26);
            simpleButton2.Click += new EventHandler(simpleButton2_Click);
            simpleButton3.Text = "删除科目";
            simpleButton3.SetBounds(385, 322, 80, 26);
            simpleButton3.Click += new EventHandler(simpleButton3_Click);
            simpleButton4.Text = "退出";
            simpleButton4.SetBounds(470, 322, 80, 26);
            simpleButton4.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { listBox1, textBox1, simpleButton1, grid1, simpleButton2, simpleButton3, simpleButton4 });
            Load += delegate { bdlj(); };
        }

        private void bdlj()
        {
            DataTable dt = new Tblj().GetList("").Tables[0];
            listBox1.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                listBox1.Items.Add(dt.Rows[i]["名称"].ToString());
            }
            // Selecting index 0 fires SelectedIndexChanged and loads the first grade. The explicit
            // bdkm call still runs afterwards, and when there are no grades it leaves the grid
            // with its header row only.
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
            }
            bdkm();
        }

        /// <summary>
        /// 所选年级的科目，最后一行空着用来新建科目；第0列的 Tag 为科目的 id
        /// </summary>
        private void bdkm()
        {
            // Resetting to one row drops every previous data row before the headers are rewritten,
            // so an unselected grade shows headers only.
            grid1.Rows = 1;
            grid1.Cols = 4;
            grid1.Cell(0, 1).Text = "科目";
            grid1.Cell(0, 2).Text = "满分";
            grid1.Cell(0, 3).Text = "计入总分系数";
            grid1.Column(3).Width = 100;
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }
            // Single quotes in the grade name are doubled before it goes into the filter text,
            // e.g. O'K becomes O''K.
            DataTable dt = new Tbkm().GetList(" 年级='" + listBox1.Text.Replace("'", "''") + "'").Tables[0];
            // The count is the header row plus one row per subject plus one blank row: 3 subjects
            // give Rows = 5, with data in rows 1 to 3 and row 4 left for a new subject.
            grid1.Rows = dt.Rows.Count + 2;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                grid1.Cell(i + 1, 0).Tag = dt.Rows[i]["id"].ToString();
                grid1.Cell(i + 1, 1).Text = dt.Rows[i]["科目"].ToString();
                grid1.Cell(i + 1, 2).Text = dt.Rows[i]["满分"].ToString();
                grid1.Cell(i + 1, 3).Text = dt.Rows[i]["计入系数"].ToString();
            }
        }

        /// <summary>
        /// Column 0 only holds the id Tag, so it is locked on every row.
        /// </summary>
        private void grid1_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            // 已有科目的名称是成绩表的列名，不在这里修改
            grid1.Locked = e.Col == 0 || (e.Col == 1 && grid1.Cell(e.Row, 0).Tag != "");
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string lj = textBox1.Text.Trim();
            Tblj bll = new Tblj();
            if (lj == "" || bll.Existslj(lj))
            {
                CommonUtil.msginfo("请输入一个新的年级名称！");
                return;
            }
            string sx = bll.Getmaxsx();
            bll.名称 = lj;
            // An empty result from Getmaxsx gives order 1; otherwise the returned value is used as
            // it is.
            bll.顺序 = sx == "" ? 1 : Convert.ToInt32(sx);
            bll.Add();
            textBox1.Text = "";
            bdlj();
            // Setting Text selects the matching item, which fires SelectedIndexChanged and shows
            // the new grade's subject grid.
            listBox1.Text = lj;
        }

        /// <summary>
        /// 保存各行：空科目名的行跳过，满分为整数，系数为数值(空时为1)
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                CommonUtil.msginfo("请先选择年级！");
                return;
            }
            // Row 0 is the header, so the scan starts at 1; the trailing blank row is skipped by
            // the empty-name check below.
            for (int i = 1; i < grid1.Rows; i++)
            {
                if (grid1.Cell(i, 1).Text.Trim() == "")
                {
                    continue;
                }
                int mf;
                double xs = 1;
                // When column 3 is blank, TryParse is not called and xs stays 1: "100" with ""
                // gives mf 100 and xs 1, while "100" with "abc" stops the save with a message. A
                // stop at row i leaves the rows before it already written.
                if (!int.TryParse(grid1.Cell(i, 2).Text.Trim(), out mf) || (grid1.Cell(i, 3).Text.Trim() != "" && !double.TryParse(grid1.Cell(i, 3).Text.Trim(), out xs)))
                {
                    CommonUtil.msginfo("第" + i + "行：满分必须为整数，计入总分系数必须为数值！");
                    return;
                }
                Tbkm bll = new Tbkm();
                if (grid1.Cell(i, 0).Tag != "")
                {
                    // For an existing row the stored record is loaded into bll before the grid
                    // values overwrite its fields.
                    bll.GetModel(Convert.ToInt32(grid1.Cell(i, 0).Tag));
                }
                bll.年级 = listBox1.Text;
                bll.科目 = grid1.Cell(i, 1).Text.Trim();
                bll.满分 = mf;
                bll.计入系数 = xs;
                // The grid row index becomes the order, so subjects are numbered 1, 2, 3 in their
                // on-screen sequence.
                bll.顺序 = i;
                if (grid1.Cell(i, 0).Tag == "")
                {
                    bll.Add();
                }
                else
                {
                    // Tagged rows are updated with the subject name passed as the argument;
                    // untagged rows take the Add branch above.
                    bll.Update(bll.科目);
                }
            }
            CommonUtil.msginfo("保存" + listBox1.Text + "科目成功！");
            bdkm();
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Only the first row of the selection is deleted; row 0 and rows without an id Tag are
            // refused.
            int r = grid1.Selection.FirstRow;
            if (r < 1 || grid1.Cell(r, 0).Tag == "")
            {
                CommonUtil.msginfo("请选择要删除的科目！");
                return;
            }
            if (CommonUtil.Confirm("请问是否删除" + listBox1.Text + "的科目【" + grid1.Cell(r, 1).Text + "】？"))
            {
                new Tbkm().Delete(Convert.ToInt32(grid1.Cell(r, 0).Tag));
                bdkm();
            }
        }
    }
}
