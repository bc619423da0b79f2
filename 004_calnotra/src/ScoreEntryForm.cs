using System;
using System.Drawing;
using System.Windows.Forms;

namespace calnotra
{
    /// <summary>
    /// 成绩录入窗口：打开一个成绩表，在 panel3 的 grid1 中录入
    /// </summary>
    public class ScoreEntryForm : Form
    {
        /// <summary>
        /// 填充数据后置为 true，重新加载成绩
        /// </summary>
        public bool tc = false;
        /// <summary>
        /// 组合查询成绩的条件(ScoreQueryForm 填写)
        /// </summary>
        public string zhcxcj = "";
        private Panel panel3 = new Panel();
        private FlexCell.Grid grid1 = new FlexCell.Grid();

        public ScoreEntryForm()
        {
            Text = "成绩录入";
            ClientSize = new Size(1000, 640);
            panel3.Name = "panel3";
            panel3.Dock = DockStyle.Fill;
            grid1.Name = "grid1";
            grid1.Dock = DockStyle.Fill;
            panel3.Controls.Add(grid1);
            Controls.Add(panel3);
        }
    }
}
