using Xunit;

namespace calnotra.Tests
{
    [Collection("db")]
    public class LoginTests
    {
        [Fact]
        public void SeededAdministratorLogsInAndWrongPasswordOrNameIsRefused()
        {
            MainForm form = new MainForm();
            Assert.False(form.登录("admin", "wrong"));
            Assert.False(form.登录("nobody", "admin"));
            Assert.False(form.登录("", ""));

            Assert.True(form.登录("admin", "admin"));
            Assert.Equal("admin", PublicUser.Username);
            Assert.Equal("系统管理员", PublicUser.UserGroup);
            Assert.Equal("否", PublicUser.Userzd);
            Assert.Equal("admin", PublicUser.Password);
            Assert.True(PublicUser.UserID > 0);
            form.Dispose();
        }
    }
}
