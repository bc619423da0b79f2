/*
 * Checks the login on MainForm: a wrong password shows an error and leaves the menu empty, and 登录
 * refuses an unknown name and empty input. The admin credentials then fill the menu and the static
 * PublicUser fields.
 */
using System.Windows.Forms;
using Xunit;

namespace calnotra.Tests
{
    [Collection("db")]
    public class LoginTests
    {
        [Fact]
        public void SeededAdministratorLogsInAndWrongPasswordOrNameIsRefused()
        {
            using (MainForm form = new MainForm())
            {
                Ui.Get<TextBox>(form, "textBox1").Text = "admin";
                Ui.Get<TextBox>(form, "textBox2").Text = "wrong";
                Assert.Equal(new[] { "用户名或密码错误！" }, Ui.Answer(() => Ui.Click(form, "button1_Click")));
                // An empty menu strip shows that the failed login built no menu.
                Assert.False(Ui.Get<MenuStrip>(form, "menuStrip1").Items.Count > 0);
                Assert.False(form.登录("nobody", "admin"));
                Assert.False(form.登录("", ""));

                Ui.Get<TextBox>(form, "textBox2").Text = "admin";
                Ui.Click(form, "button1_Click");
                Assert.True(Ui.Get<MenuStrip>(form, "menuStrip1").Items.Count > 0);
                Assert.Equal("admin", PublicUser.Username);
                Assert.Equal("系统管理员", PublicUser.UserGroup);
                Assert.Equal("否", PublicUser.Userzd);
                Assert.Equal("admin", PublicUser.Password);
                Assert.True(PublicUser.UserID > 0);
            }
        }
    }
}
