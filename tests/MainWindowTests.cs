using System.Linq;
using System.Windows.Forms;
using priridex.Define;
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
                    Assert.Equal("demo", Ui.Field<ToolStripStatusLabel>(main, "tslbUser").Text);
                    Assert.Equal("内网", Ui.Field<ToolStripStatusLabel>(main, "tsslInOut").Text);
                    Assert.Equal(new[] { "请选择", Stub.Demo }, Ui.Field<ComboBox>(main, "comboBox1").Items.Cast<string>());
                    Assert.Equal(Stub.Demo, Ui.Field<ComboBox>(main, "comboBox1").SelectedItem);
                    Assert.Contains("/", Ui.Field<ComboBox>(main, "comboBoxPath").Items.Cast<string>());
                    Ui.Close(main);
                });
            }
        }
    }
}
