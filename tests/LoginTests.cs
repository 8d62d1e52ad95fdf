using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using priridex.Define;
using priridex.Forms;
using Xunit;

namespace priridex.Tests
{
    public class LoginTests
    {
        [Fact]
        public void RefusedSignIn_ShowsTheServersMessageAndKeepsTheDialog()
        {
            using (new Stub())
            {
                Ui.Run(() =>
                {
                    // Vars.user is static; clearing it lets the last assert show that the refused
                    // sign-in set nothing.
                    Vars.user = null;
                    string message = null;
                    bool stillOpen = false;
                    // ShowDialog blocks this thread, so the dialog must be answered from another
                    // one.
                    new Thread(() =>
                    {
                        Form login = Ui.WaitForm(f => f is LoginForm);
                        Ui.Answer(login, "demo", "");
                        // The first visible form other than the login is the server's message box.
                        Form box = Ui.WaitForm(f => !(f is LoginForm));
                        message = Ui.Field<string>(box, "msgbox_text");
                        box.Invoke((Action)box.Close);
                        // Gives the dialog time to react to the box closing before checking that
                        // it stayed open.
                        Thread.Sleep(500);
                        stillOpen = login.Visible;
                        login.BeginInvoke((Action)(() => Ui.Field<Button>(login, "btnCancel").PerformClick()));
                    }) { IsBackground = true }.Start();
                    // Only btnCancel ends the dialog, so Cancel is the expected result.
                    Assert.Equal(DialogResult.Cancel, new LoginForm().ShowDialog());
                    Assert.Equal("用户名或密码错误", message);
                    Assert.True(stillOpen);
                    Assert.Null(Vars.user);
                });
            }
        }

        [Fact]
        public void Reset_SignsInAgainAndReloadsTheTables()
        {
            using (new Stub())
            {
                Ui.Run(() =>
                {
                    Form1 main = Ui.OpenMain("demo");
                    ComboBox tables = Ui.Field<ComboBox>(main, "comboBox1");
                    // Started before the click because the click shows the LoginForm and waits for
                    // the answer.
                    Ui.SignIn("other", "secret");
                    // 重置 signs in and reloads on the forms thread, before its click returns
                    Ui.Click(main, "重置ToolStripMenuItem_Click");
                    Assert.Equal(new[] { "请选择", "rec_cb_other_2026" }, tables.Items.Cast<string>());
                    Assert.Equal("other", Ui.Field<ToolStripStatusLabel>(main, "tslbUser").Text);
                    Assert.Equal("other", Vars.user.shortName);
                    Ui.Close(main);
                });
            }
        }
    }
}
