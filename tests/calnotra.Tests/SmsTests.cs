/*
 * Tests sending SMS from frmmessgbox. SmsStandIn runs a separate dotnet process on the port the
 * generated SOAP client is configured for, and that process writes each note it receives to a temp
 * log read back through Notes. Each test first sets the Tbmsg account row through 设置帐号 and seeds
 * Tbzs rows carrying its own random tag. It then opens the form over a query for those rows and
 * clicks send, and checks the boxes answered by Ui.Answer, the notes received and the Tbmsglog
 * row. Filtering on the tag keeps notes and log rows of other tests out of the checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.DBUtility;
using Xunit;

namespace calnotra.Tests
{
    /// <summary>Starts the SMS service stand-in (stubs/SmsService) on the port of the tests' client endpoint.</summary>
    public sealed class SmsStandIn : IDisposable
    {
        readonly Process process;
        /// <summary>
        /// A fresh log path per fixture, so two runs never read each other's notes.
        /// </summary>
        readonly string log = Path.Combine(Path.GetTempPath(), "calnotra-sms-" + Guid.NewGuid().ToString("N") + ".log");

        public SmsStandIn()
        {
            // Walks up from the test binaries' folder to the one holding calnotra.sln, so the
            // service's build output is found by a path relative to the solution.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "calnotra.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            // Taking the port from the client's configured endpoint keeps the service and the code
            // under test on the same address.
            int port = new ServiceReference1.WebServiceInterfaceSoapClient().Endpoint.Address.Uri.Port;
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(root, "stubs/SmsService/bin/Debug/net10.0/SmsService.dll") + "\" " + port + " \"" + log + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The service prints ready once it listens, and reading that first line blocks until
            // then, so no test sends too early; any other first line, or end of output, kills the
            // process and fails the fixture.
            if (process.StandardOutput.ReadLine() != "ready")
            {
                Dispose();
                throw new InvalidOperationException("The SMS service stand-in did not start.");
            }
        }

        /// <summary>The notes that reached the service, one line each: time, user, cid, number, content.</summary>
        public string[] Notes { get { return File.Exists(log) ? File.ReadAllLines(log) : new string[0]; } }

        public void Dispose()
        {
            // The catch lets the log file still be deleted when the process state cannot be
            // queried.
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(); } catch (InvalidOperationException) { }
            File.Delete(log);
        }
    }

    /// <summary>
    /// The db collection gives this class the shared database fixture and keeps it from running
    /// alongside the other database tests; IClassFixture gives both tests one service process.
    /// </summary>
    [Collection("db")]
    public class SmsTests : IClassFixture<SmsStandIn>
    {
        readonly SmsStandIn sms;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own tag and sees only
        /// its own rows and notes.
        /// </summary>
        readonly string tag = "短信" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public SmsTests(SmsStandIn sms)
        {
            this.sms = sms;
            Ui.Login();
        }

        static void 设置帐号(bool 有)
        {
            // Clearing first leaves at most the one row written below, so passing false means
            // there is no account at all.
            DbHelperSQL.ExecuteSql("delete from Tbmsg");
            // The sixth argument (姓名) is the field the 学籍 check in the second test relies on, and
            // the seventh (联系电话) the one the 招生 label names; 实验中学 comes back in each note,
            // appended in 【】.
            if (有) new Tbmsg().Update("school", "pw", "c01", "实验中学", "", "姓名", "联系电话", "");
        }

        string 招生查询(params string[] 电话)
        {
            // Every entry, empty ones included, becomes a row named with the tag, so
            // ("13811112222", "13933334444", "") gives 3 people but only 2 numbers.
            foreach (string d in 电话)
                DbHelperSQL.ExecuteSql("insert into Tbzs (姓名, 联系电话) values (@xm, @dh)", new SqlParameter("@xm", tag), new SqlParameter("@dh", d));
            return "select * from Tbzs where 姓名='" + tag + "'";
        }

        static frmmessgbox 打开(int fsck, string sql, string 内容)
        {
            // The Load handler is called directly and the form is never shown; the caller disposes
            // it.
            frmmessgbox f = new frmmessgbox { fsck = fsck, sql = sql, qbfw = true };
            Ui.Click(f, "frmmessgbox_Load");
            Ui.Get<TextBox>(f, "textBox1").Text = 内容;
            return f;
        }

        static DataTable 日志(string 内容)
        {
            // The prefix match finds any log row whose text starts with the given content.
            return DbHelperSQL.Query("select 成功条数, 类别, 操作员 from Tbmsglog where 短信内容 like @c", new SqlParameter("@c", 内容 + "%")).Tables[0];
        }

        [Fact]
        public void SmsToAdmissionsQueryResultReachesTheServiceAndIsLogged()
        {
            设置帐号(true);
            using (frmmessgbox f = 打开(4, 招生查询("13811112222", "13933334444", ""), tag + "明天报到"))
            {
                Assert.Equal("查询结果共 3 人，电话号码 2 个(字段：联系电话)", Ui.Get<Label>(f, "label1").Text);
                Assert.Equal(new[] { "成功发送 2 条短信。" }, Ui.Answer(() => Ui.Click(f, "button1_Click")));
            }
            // Each log line is tab separated with the time first; dropping it leaves user, cid,
            // number and content, e.g. school|c01|13811112222|….
            string[] notes = sms.Notes.Where(n => n.Contains(tag)).Select(n => string.Join("|", n.Split('\t').Skip(1))).ToArray();
            Assert.Equal(new[] { "school|c01|13811112222|" + tag + "明天报到【实验中学】", "school|c01|13933334444|" + tag + "明天报到【实验中学】" }, notes);
            DataTable log = 日志(tag);
            // One log row for the whole send rather than one per number: 成功条数 2, 类别 招生, 操作员 admin.
            Assert.Equal(1, log.Rows.Count);
            Assert.Equal("2|招生|admin", string.Join("|", log.Rows[0].ItemArray));
        }

        [Fact]
        public void WithoutAccountOrNumbersNothingIsSent()
        {
            设置帐号(false);
            // With no account row the send is refused before any number is looked at.
            using (frmmessgbox f = 打开(4, 招生查询("13811112222"), tag))
                Assert.Equal(new[] { "尚未设置短信帐号，不能发送！" }, Ui.Answer(() => Ui.Click(f, "button1_Click")));
            设置帐号(true);
            using (frmmessgbox f = 打开(1, 招生查询("13811112222"), tag))  // 学籍 takes the parent phone field (here 姓名)
                Assert.Equal(new[] { "查询结果中没有电话号码！" }, Ui.Answer(() => Ui.Click(f, "button1_Click")));
            // Neither refused send may reach the service or write a log row.
            Assert.DoesNotContain(sms.Notes, n => n.Contains(tag));
            Assert.Equal(0, 日志(tag).Rows.Count);
        }
    }
}
