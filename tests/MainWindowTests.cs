using System.Linq;
using System.Windows.Forms;
using priridex.Define;
using priridex.Forms;
using priridex.Handlers;
using Xunit;

namespace priridex.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void SignIn_ShowsNicknameTheUsersTablesAndInnerNet()
        {
            using (new Stub())
            {
                Ui.Run(() =>
                {
                    Form1 main = Ui.OpenMain("demo");
                    Assert.Equal("demo", Vars.user.shortName);
                    Assert.Equal("demo", Ui.Field<ToolStripStatusLabel>(main, "tslbUser").Text);
                    // The stub answers on tableUrl, so the inner net is chosen.
                    Assert.Equal("内网", Ui.Field<ToolStripStatusLabel>(main, "tsslInOut").Text);
                    Assert.Equal(new[] { "请选择", Stub.Demo }, Ui.Field<ComboBox>(main, "comboBox1").Items.Cast<string>());
                    Assert.Equal(Stub.Demo, Ui.Field<ComboBox>(main, "comboBox1").SelectedItem);
                    Assert.Contains("/", Ui.Field<ComboBox>(main, "comboBoxPath").Items.Cast<string>());
                    Ui.Close(main);
                });
            }
        }

        [Fact]
        public void BaseServer_SwitchesToTheOuterNetOrSaysNeitherAnswers()
        {
            using (var stub = new Stub())
            {
                // No form is needed: SetBaseServer only writes the label's text, so this runs on
                // the test thread.
                var inOut = new ToolStripStatusLabel();
                Vars.tableUrl = "http://127.0.0.1:9"; // nothing listens there
                // With tableUrl unreachable, the outer url (still the stub) is tried and copied
                // into tableUrl.
                new HForms().SetBaseServer(inOut);
                Assert.Equal("外网", inOut.Text);
                Assert.Equal(stub.Url, Vars.tableUrl);
                // Both urls unreachable.
                Vars.tableUrl = Vars.tableOutUrl = "http://127.0.0.1:9";
                new HForms().SetBaseServer(inOut);
                Assert.Equal("内外网不可用", inOut.Text);
            }
        }

        [Fact]
        public void FloatingWindow_BringsBackTheMainWindowAndTheTrayShowsItAgain()
        {
            using (new Stub())
            {
                Ui.Run(() =>
                {
                    Form1 main = Ui.OpenMain("demo");
                    Form floating = Ui.Field<Form>(main, "myTopMost");
                    Assert.True(floating.Visible);
                    main.Close();
                    // Closing only hides the main window. WaitFor pumps messages so the close is
                    // handled.
                    Assert.True(Ui.WaitFor(() => !main.Visible, 5), "closing did not hide the main window");
                    Assert.True(floating.Visible);
                    // The floating window's first control takes the double-click.
                    Ui.DoubleClick(floating.Controls[0]);
                    Assert.True(main.Visible);
                    floating.Close();
                    Assert.True(Ui.WaitFor(() => !floating.Visible, 5), "closing did not hide the floating window");
                    // The static isShow flag follows the floating window's visibility.
                    Assert.False(FrmTopmost.isShow);
                    Ui.Field<ToolStripMenuItem>(main, "显示悬浮窗ToolStripMenuItem").PerformClick();
                    Assert.True(floating.Visible);
                    Ui.Close(main);
                });
            }
        }
    }
}
