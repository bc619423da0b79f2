/*
 * Main window that starts as a login box and becomes a menu shell. A successful login fills
 * PublicUser, hides the login group and builds the top menus. Menu items are created through 打开
 * with a factory, so every click makes a new form shown modelessly. The admissions menu rebuilds
 * its field submenus from Tbzszd whenever it opens, and closing this window exits the application.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace calnotra
{
    /// <summary>
    /// 主窗口：先登录(Tbuser 的 名称、密码)，再由菜单打开各模块；关闭时结束程序
    /// </summary>
    public class MainForm : Form
    {
        private MenuStrip menuStrip1 = new MenuStrip();
        private GroupBox groupBox1 = new GroupBox();
        private TextBox textBox1 = new TextBox();
        private TextBox textBox2 = new TextBox();
        private Button button1 = new Button();

        public MainForm()
        {
            Text = PublicValue.softname == "" ? "calnotra" : PublicValue.softname;
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            groupBox1.Text = "用户登录";
            groupBox1.SetBounds(300, 180, 300, 160);
            groupBox1.Controls.Add(new Label { Text = "用户名", Location = new Point(20, 35), AutoSize = true });
            groupBox1.Controls.Add(new Label { Text = "密码", Location = new Point(20, 70), AutoSize = true });
            textBox1.SetBounds(90, 32, 180, 21);
            textBox2.SetBounds(90, 67, 180, 21);
            textBox2.PasswordChar = '*';
            button1.Text = "登录";
            button1.SetBounds(190, 105, 80, 28);
            button1.Click += new EventHandler(button1_Click);
            groupBox1.Controls.AddRange(new Control[] { textBox1, textBox2, button1 });
            // Enter submits the login. The menu bar stays hidden until 登录 succeeds.
            AcceptButton = button1;
            menuStrip1.Visible = false;
            Controls.Add(groupBox1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
        }

        /// <summary>
        /// 用户名和密码与 Tbuser 一致时填写 PublicUser 并返回 true
        /// </summary>
        public bool 登录(string 用户名, string 密码)
        {
            Bririnor.BLL.Tbuser bll = new Bririnor.BLL.Tbuser();
            bll.名称 = 用户名;
            // 名称 is set on Tbuser before GetUser, and only the first returned row is checked.
            DataTable dt = bll.GetUser();
            // An empty name is refused even if a row comes back. The stored 密码 must equal the
            // input exactly.
            if (用户名 == "" || dt.Rows.Count == 0 || dt.Rows[0]["密码"].ToString() != 密码)
            {
                return false;
            }
            PublicUser.Username = dt.Rows[0]["名称"].ToString();
            PublicUser.Password = 密码;
            PublicUser.UserID = Convert.ToInt32(dt.Rows[0]["id"]);
            PublicUser.UserGroup = dt.Rows[0]["用户组"].ToString();
            PublicUser.Userzd = dt.Rows[0]["只能读取数据"].ToString();
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The name is trimmed, but the password is passed exactly as typed.
            if (!登录(textBox1.Text.Trim(), textBox2.Text))
            {
                CommonUtil.msginfo("用户名或密码错误！");
                return;
            }
            groupBox1.Visible = false;
            // Cleared so that Enter no longer triggers the hidden login button.
            AcceptButton = null;
            Text = Text + " - " + PublicUser.Username;
            学籍菜单();
            成绩菜单();
            教师菜单();
            招生菜单();
            报表菜单();
            menuStrip1.Visible = true;
        }

        private ToolStripMenuItem 菜单(string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            menuStrip1.Items.Add(item);
            return item;
        }

        /// <summary>
        /// The factory runs on each click, so every click opens a new independent window. Show is
        /// modeless, so several copies can be open at once.
        /// </summary>
        private static void 打开(ToolStripMenuItem menu, string text, Func<Form> form)
        {
            menu.DropDownItems.Add(text, null, delegate { form().Show(); });
        }

        private void 学籍菜单()
        {
            ToolStripMenuItem menu = 菜单("学籍管理");
            打开(menu, "在校学生", () => new StudentRecordForm { ViewMode = 0, CategoryName = "学籍", Text = "在校学生" });
            打开(menu, "毕业学生", () => new StudentRecordForm { ViewMode = 1, CategoryName = "学籍", Text = "毕业学生" });
            打开(menu, "新建学籍字段", () => new FieldEditForm { tbname = "学籍" });
        }

        private void 成绩菜单()
        {
            ToolStripMenuItem menu = 菜单("成绩管理");
            打开(menu, "成绩录入", () => new ScoreEntryForm());
            打开(menu, "批量新建成绩表", () => new BatchScoreTableForm());
        }

        private void 教师菜单()
        {
            ToolStripMenuItem menu = 菜单("教师管理");
            打开(menu, "教师信息", () => new TeacherReportForm());
            打开(menu, "设置教师附加表及字段", () => new TeacherExtraTableSettingsForm());
            打开(menu, "统计教师信息", () => new TeacherStatisticsForm());
            打开(menu, "根据公式更新数据", () => new FormulaUpdateForm());
            打开(menu, "批量导入教师照片", () => new PhotoImportForm2());
            打开(menu, "导出教师照片", () => new frmjspictoexcel());
        }

        private void 招生菜单()
        {
            ToolStripMenuItem menu = 菜单("招生管理");
            打开(menu, "招生管理中心", () => new AdmissionsMainForm());
            打开(menu, "设置收费标准", () => new FeeStandardForm());
            打开(menu, "新建招生字段", () => new FieldSettingsForm2());
            // 修改字段和设置公式：子菜单列出招生字段(Tbzsglzd)，每次打开菜单时重新读取
            ToolStripMenuItem xg = (ToolStripMenuItem)menu.DropDownItems.Add("修改招生字段");
            ToolStripMenuItem gs = (ToolStripMenuItem)menu.DropDownItems.Add("设置招生字段公式");
            // Both submenus are cleared and refilled on every opening, so fields added through
            // 新建招生字段 appear without restarting the program.
            menu.DropDownOpening += delegate
            {
                xg.DropDownItems.Clear();
                gs.DropDownItems.Clear();
                foreach (DataRow r in new Bririnor.BLL.Tbzszd().GetList("").Tables[0].Rows)
                {
                    // id is declared inside the loop, so each pair of lambdas captures its own
                    // field id.
                    int id = Convert.ToInt32(r["id"]);
                    打开(xg, r["名称"].ToString(), () => new FieldSettingsForm2 { id = id });
                    打开(gs, r["名称"].ToString(), () => new FieldFormulaForm2 { id = id.ToString() });
                }
            };
        }

        private void 报表菜单()
        {
            打开(菜单("自定义报表"), "自定义报表设计", () => new frmzdybb());
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Application.Exit ends the message loop, which also closes module windows opened from
            // the menus.
            Application.Exit();
        }
    }
}
