/*
 * Exercises sign-in in three ways. First, the main window shows the login control and switches to
 * the work tabs after a correct password. Second, the login control alone is checked for
 * Runtime.user, the log_record row of each attempt, and the remembered credentials under the
 * roaming application-data folder. Third, the login URL is pointed at a port that cannot be
 * reached. Every attempt goes through the control's private text boxes and its button handler.
 */
using migrater.component.Config;
using migrater.component.UI;
using migrater.Forms;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static migrater.Tests.UI;

namespace migrater.Tests
{
    /// <summary>
    /// Against the sign-in stand-in, with the user admin / admin123 of stubs/signin/users.txt.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Fills the control's two private boxes and calls its button handler directly, without a
        /// click.
        /// </summary>
        static void signIn(ucLogin login, string user, string password)
        {
            Get<TextBox>(login, "textBox1").Text = user;
            Get<TextBox>(login, "textBox2").Text = password;
            Call(login, "button1_Click");
        }

        static object lastLoginResult()
        {
            // Takes the newest Login row from all runs; each check relies on it being the attempt
            // just made.
            return ScratchDb.Config.GetScalar("select result from log_record where action='Login' order by id desc limit 1");
        }

        [Fact]
        public void StartShowsTheLoginThenTheWorkTabs()
        {
            using (var main = new frmMain())
            {
                main.Show();
                var login = Get<ucLogin>(main, "ucLogin1");
                var tabs = Get<TabControl>(main, "tabControl1");

                // A wrong password leaves the login control on view and the tabs hidden.
                signIn(login, "admin", "wrong");
                Assert.Equal("用户名或密码错误", Get<Label>(main, "lbMessage").Text);
                Assert.True(login.Visible);
                Assert.False(tabs.Visible);

                signIn(login, "admin", "admin123");
                Assert.False(login.Visible);
                Assert.True(tabs.Visible);
                // Each tab holds its control as its first child; the transfer control is expected
                // to carry the signed-in user.
                var transfer = (ucTransferCloudNew2Old)Get<TabPage>(main, "tpTransfer").Controls[0];
                Assert.Equal("管理员", transfer.user.nickname);
                Assert.IsType<ucDeleteSourceData>(Get<TabPage>(main, "tpDeleteSourceData").Controls[0]);
                Assert.IsType<ucCreateConnection>(Get<TabPage>(main, "tpCreateConnection").Controls[0]);

                // The old-tool button opens Form1 as a separate window; exactly one is expected,
                // and it is closed so it does not outlive the test.
                Call(main, "btnOldTool_Click");
                var old = Application.OpenForms.OfType<Form1>().Single();
                old.Close();
            }
        }

        [Fact]
        public void LoginSetsTheUserRemembersItAndLogsTheTask()
        {
            // Runtime.user is static, so it is cleared first to show that a failed attempt leaves
            // it null.
            Runtime.user = null;
            var login = new ucLogin();
            // Load is called by hand because the control is not shown here; it is what reads the
            // remembered file.
            Call(login, "ucLogin_Load");
            LoginEventArgs raised = null;
            login.LoginEvent += (s, e) => raised = e;

            signIn(login, "admin", "bad");
            Assert.False(raised.user.success);
            Assert.Null(Runtime.user);
            Assert.Equal("用户名或密码错误", lastLoginResult());

            signIn(login, "admin", "admin123");
            Assert.True(raised.user.success);
            Assert.Equal("1", Runtime.user.userId);
            // A success is logged as the nickname, the user id in brackets and a trailing space.
            Assert.Equal("管理员(1) ", lastLoginResult());
            string saved = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GDMigrater", "user.txt");
            string remembered = File.ReadAllText(saved);
            Assert.StartsWith("user=admin\r\npwd=", remembered);
            // The password is stored in some form other than plain text, yet a new control
            // restores it on load.
            Assert.DoesNotContain("admin123", remembered);
            var next = new ucLogin();
            Call(next, "ucLogin_Load");
            Assert.Equal("admin", Get<TextBox>(next, "textBox1").Text);
            Assert.Equal("admin123", Get<TextBox>(next, "textBox2").Text);

            // A failed attempt does not overwrite the remembered file.
            signIn(login, "admin", "bad");
            Assert.Equal(remembered, File.ReadAllText(saved));
        }

        [Fact]
        public void LoginWithTheServiceUnreachableFailsWithItsMessage()
        {
            // The program's settings as Mono keeps them once read, pointed at a closed port here.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The cached Configuration is reached through a non-public property so that reads
            // which follow see the changed LoginUrl without the file being touched.
            var config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system);
            var setting = config.AppSettings.Settings["LoginUrl"];
            string url = setting.Value;
            // A local port expected to refuse the connection; the failure message must be both
            // raised and logged as the result.
            setting.Value = "http://127.0.0.1:9/login/pwd";
            try
            {
                var login = new ucLogin();
                LoginEventArgs raised = null;
                login.LoginEvent += (s, e) => raised = e;
                signIn(login, "admin", "admin123");
                Assert.False(raised.user.success);
                Assert.NotEmpty(raised.user.message);
                Assert.Equal(raised.user.message, lastLoginResult());
            }
            finally
            {
                // Restored in finally so that later tests reach the configured URL again.
                setting.Value = url;
            }
        }
    }
}
