using System;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 设置打开的成绩表(userqx.opencjb)中一个科目的大题数(szdt)或小题数
    /// </summary>
    public class frmszstsl : Form
    {
        public bool szdt = true;
        public string km = "";
        /// <summary>
        /// 现有题数
        /// </summary>
        public int stsl = 0;
        private NumericUpDown numericUpDown1 = new NumericUpDown();
        private Button button1 = new Button();

        public frmszstsl()
        {
            ClientSize = new Size(300, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Label label1 = new Label { Location = new Point(12, 15), AutoSize = true };
            numericUpDown1.SetBounds(12, 40, 120, 21);
            // The caller sets szdt and stsl after construction, so Load sets the real limit: 50
            // for large questions, 150 for small ones.
            numericUpDown1.Maximum = 150;
            button1.Text = "确定";
            button1.SetBounds(208, 70, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            Controls.AddRange(new Control[] { label1, numericUpDown1, button1 });
            Load += delegate
            {
                string st = szdt ? "大题" : "小题";
                Text = "设置" + km + st + "数";
                label1.Text = km + "的" + st + "数(现有" + stsl + "题，减少时删去最后的题)";
                numericUpDown1.Maximum = szdt ? 50 : 150;
                // Setting Value above Maximum throws ArgumentOutOfRangeException, so a larger
                // existing count is cut to the limit.
                numericUpDown1.Value = Math.Min(stsl, (int)numericUpDown1.Maximum);
            };
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // 键入的题数也用上：Mono 的 NumericUpDown 读 Value 时不取键入的文本
            int sl;
            if (!int.TryParse(numericUpDown1.Text.Trim(), out sl))
            {
                sl = (int)numericUpDown1.Value;
            }
            // Typed text may be outside the range. For example, 200 typed for small questions
            // becomes 150, and -3 becomes 0.
            sl = Math.Max(0, Math.Min(sl, (int)numericUpDown1.Maximum));
            // Asks only when the count shrinks. With stsl 10 and sl 7, it warns that settings from
            // question 8 on will be deleted.
            if (sl < stsl && !CommonUtil.Confirm("将删除第" + (sl + 1) + "题以后的设置，是否继续？"))
            {
                return;
            }
            if (szdt)
            {
                new LargeQuestionSettings().Updatesl(userqx.opencjb.id, km, sl);
            }
            else
            {
                new Tbcjxtsz().Updatesl(userqx.opencjb.id, km, sl);
            }
            Close();
        }
    }
}
