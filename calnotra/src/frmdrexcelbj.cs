using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 导入成绩前新建 Excel 中有、届别(jbid)在学期(Semester)中还没有的班级
    /// </summary>
    public class frmdrexcelbj : Form
    {
        /// <summary>
        /// These fields are set by the caller before the form is shown. jbid must be numeric.
        /// </summary>
        public string Semester = "";
        public string GradeLevel = "";
        public string jbid = "";
        public List<string> ClassNames = new List<string>();
        private CheckedListBox checkedListBox1 = new CheckedListBox();
        private ComboBox comboBox1 = new ComboBox();
        private Button simpleButton1 = new Button();
        private Button simpleButton2 = new Button();

        public frmdrexcelbj()
        {
            ClientSize = new Size(300, 340);
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            checkedListBox1.CheckOnClick = true;
            checkedListBox1.SetBounds(10, 10, 280, 250);
            Controls.Add(new Label { Text = "班级类别", Location = new Point(10, 272), AutoSize = true });
            comboBox1.SetBounds(80, 268, 210, 20);
            simpleButton1.Text = "新建班级";
            simpleButton1.SetBounds(120, 304, 80, 26);
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            simpleButton2.Text = "退出";
            simpleButton2.SetBounds(210, 304, 80, 26);
            simpleButton2.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { checkedListBox1, comboBox1, simpleButton1, simpleButton2 });
            Load += new EventHandler(frmdrexcelbj_Load);
        }

        private void frmdrexcelbj_Load(object sender, EventArgs e)
        {
            // The title is built in Load because the public fields are not yet set when the
            // constructor runs.
            Text = "新建" + GradeLevel + Semester + "缺少的班级";
            DataTable lb = new CategoryBll().GetList(" 类别='班级类别'").Tables[0];
            for (int i = 0; i < lb.Rows.Count; i++)
            {
                comboBox1.Items.Add(lb.Rows[i]["名称"].ToString());
            }
            bdbj();
        }

        /// <summary>
        /// 列出还没有的班级(全部选中)
        /// </summary>
        private void bdbj()
        {
            // These are the classes that already exist under this 届别 in this term.
            DataTable dt = new Tbbj().GetList(" 父id=" + Convert.ToInt32(jbid) + " and 学期='" + Semester.Replace("'", "''") + "'").Tables[0];
            checkedListBox1.Items.Clear();
            foreach (string bj in ClassNames)
            {
                // Blank names are skipped. A name counts as existing only on an exact match of
                // 班级名称.
                if (bj != "" && dt.Select("班级名称='" + bj.Replace("'", "''") + "'").Length == 0)
                {
                    checkedListBox1.Items.Add(bj, true);
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("没有要新建的班级！");
                return;
            }
            Tbbj bll = new Tbbj();
            bll.学期 = Semester;
            string sx = bll.Getmaxsx();
            // When the term has no classes, numbering starts at 1 and goes up by one for each new
            // class.
            int n = sx == "" ? 1 : Convert.ToInt32(sx);
            // The same bll object is reused, so every field is reassigned on each pass.
            foreach (object bj in checkedListBox1.CheckedItems)
            {
                bll.父id = Convert.ToInt32(jbid);
                bll.班级名称 = bj.ToString();
                bll.班级代码 = bj.ToString();
                bll.组合班级 = "";
                bll.不参与统计排名 = "否";
                bll.班级类别 = comboBox1.Text;
                bll.顺序 = n++;
                bll.Add();
            }
            // The count is read before bdbj rebuilds the list.
            CommonUtil.msginfo("新建" + checkedListBox1.CheckedItems.Count + "个班级成功！");
            // Rebuilding drops the new classes from the list because they now exist.
            bdbj();
        }
    }
}
