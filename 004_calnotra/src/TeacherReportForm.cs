using System;
using System.Drawing;
using System.Windows.Forms;

namespace calnotra
{
    /// <summary>
    /// 教师信息列表(学籍的 StudentRecordForm 对应的教师窗口)
    /// </summary>
    public class TeacherReportForm : Form
    {
        /// <summary>
        /// 组合查询条件(TeacherQueryForm 填写)
        /// </summary>
        public string CurrentQuerySql = "";
        private Panel panel2 = new Panel();
        private Panel panel3 = new Panel();
        private FlexCell.Grid grid1 = new FlexCell.Grid();

        public TeacherReportForm()
        {
            Text = "教师信息";
            ClientSize = new Size(1000, 640);
            panel2.Name = "panel2";
            panel2.Dock = DockStyle.Fill;
            panel3.Name = "panel3";
            panel3.Dock = DockStyle.Fill;
            grid1.Name = "grid1";
            grid1.Dock = DockStyle.Fill;
            panel3.Controls.Add(grid1);
            panel2.Controls.Add(panel3);
            Controls.Add(panel2);
        }
    }
}
