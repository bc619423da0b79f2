/*
 * Generic report viewer: the caller fills the public grid1 and shows the form, and the toolbar
 * offers print preview, page setup, Excel export and exit for that grid. Setting cj before showing
 * changes the title to 成绩册.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace calnotra
{
    /// <summary>
    /// 通用报表窗口：调用者填好 grid1 后显示，可预览打印、页面设置、导出到Excel
    /// </summary>
    public class ReportForm : Form
    {
        public FlexCell.Grid grid1 = new FlexCell.Grid();
        /// <summary>
        /// 成绩册
        /// </summary>
        public bool cj = false;
        private ToolStrip toolStrip1 = new ToolStrip();

        public ReportForm()
        {
            Text = "报表";
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            grid1.Name = "grid1";
            grid1.Dock = DockStyle.Fill;
            toolStrip1.Items.Add("打印预览", Properties.Resources.Icon0030, delegate { CommonUtil.PrintPreview(grid1); });
            toolStrip1.Items.Add("页面设置", Properties.Resources.Icon0129, delegate { grid1.ShowPageSetupDialog(); });
            toolStrip1.Items.Add("导出到Excel", Properties.Resources.toexcel, delegate { CommonUtil.GridtoExcel(grid1, false, false); });
            toolStrip1.Items.Add("退出", Properties.Resources.exit, delegate { Close(); });
            Controls.Add(grid1);
            Controls.Add(toolStrip1);
            // Checked on Load so that a cj value set after construction still takes effect.
            Load += delegate { if (cj) Text = "成绩册"; };
        }
    }
}
