using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 从指定考试(另一个成绩表)导入大题、小题设置到打开的成绩表(userqx.opencjb)，按同名科目替换
    /// </summary>
    public class ExamSettingsImportForm : Form
    {
        private ListBox listBox1 = new ListBox();
        private DataTable dt;
        private Button button1 = new Button();

        public ExamSettingsImportForm()
        {
            Text = "从指定考试导入大小题设置";
            ClientSize = new Size(360, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "选择已设置大小题的成绩表", Location = new Point(12, 12), AutoSize = true });
            listBox1.SetBounds(12, 35, 336, 244);
            button1.Text = "导入";
            button1.SetBounds(268, 290, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            Controls.AddRange(new Control[] { listBox1, button1 });
            Load += delegate
            {
                // Only other exam tables that have at least one large- or small-question setting
                // are listed. The open table is excluded, so it cannot import from itself. Its id
                // is converted to an int before being joined into the SQL.
                dt = new Tbcjb().GetList(" id<>" + Convert.ToInt32(userqx.opencjb.id)
                    + " and id in(select 父id from Tbcjdtsz union select 父id from Tbcjxtsz)").Tables[0];
                foreach (DataRow row in dt.Rows)
                {
                    listBox1.Items.Add(row["成绩表名"].ToString());
                }
            };
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                CommonUtil.msginfo("请选择成绩表！");
                return;
            }
            if (!CommonUtil.Confirm("导入后本成绩表同名科目的大小题设置将被替换，是否继续？"))
            {
                return;
            }
            // The rows of dt are in list box order, so SelectedIndex picks the matching row.
            string fid = dt.Rows[listBox1.SelectedIndex]["id"].ToString();
            int dts = 0, xts = 0;
            // Only subjects of the open table are copied, so subjects that exist only in the
            // source are ignored. The values returned by Copy are summed and shown as question
            // counts.
            foreach (string km in userqx.opencjb.科目.Split(','))
            {
                dts += new LargeQuestionSettings().Copy(fid, userqx.opencjb.id, km);
                xts += new Tbcjxtsz().Copy(fid, userqx.opencjb.id, km);
            }
            CommonUtil.msginfo("导入完成：大题" + dts + "题，小题" + xts + "题");
            Close();
        }
    }
}
