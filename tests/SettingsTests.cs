using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using priridex.Define;
using priridex.Forms;
using priridex.Handlers;
using priridex.Models;
using Xunit;

namespace priridex.Tests
{
    public class SettingsTests
    {
        // the ids of the rows that the next download asks for
        static int[] Ids()
        {
            // Each key starts with the row id and a space, e.g. "5 …" gives 5.
            return new HForms().GetLoadSources(Stub.Demo, Vars.filtData.GetSelectStr()).Keys.Select(k => int.Parse(k.Split(' ')[0])).ToArray();
        }

        [Fact]
        public void SavedSettings_ChangeTheRowsTheNextDownloadAsksFor()
        {
            using (new Stub())
            {
                Ui.Run(() =>
                {
                    Form1 main = Ui.OpenMain("demo");
                    Vars.dataTable = Stub.Demo; // as after a download
                    // The default point means no saved location, so the form opens just left of
                    // the main window: x = main.X − set.Width.
                    Vars.setFormLocation = default(Point);
                    Ui.Click(main, "设置ToolStripMenuItem_Click");
                    SetForm set = SingleObject.GetSingle().sf;
                    Assert.True(set.Visible);
                    Assert.Equal(new Point(main.Location.X - set.Width, main.Location.Y), set.Location);
                    Assert.Equal(new[] { "journal", "wanfang" }, Ui.Field<ComboBox>(set, "cbDbName").Items.Cast<string>());
                    Action save = () => Ui.Field<Button>(set, "btnSave").PerformClick();
                    ComboBox style = Ui.Field<ComboBox>(set, "cbLoadStyle");

                    style.SelectedItem = "奇数行";
                    save();
                    // The stub's demo table has ids 1 to 8 with status 1.
                    Assert.Equal(new[] { 1, 3, 5, 7 }, Ids());
                    style.SelectedItem = "偶数行";
                    save();
                    Assert.Equal(new[] { 2, 4, 6, 8 }, Ids());
                    style.SelectedItem = "每隔几行";
                    Ui.Field<NumericUpDown>(set, "nudLoadStart").Value = 2;
                    Ui.Field<NumericUpDown>(set, "nudInterval").Value = 3;
                    save();
                    // Start 2, interval 3: ids 2, 5, 8.
                    Assert.Equal(new[] { 2, 5, 8 }, Ids());

                    style.SelectedItem = "每一行";
                    Ui.Field<NumericUpDown>(set, "nudIdFrom").Value = 3;
                    Ui.Field<NumericUpDown>(set, "nudIdTo").Value = 6;
                    Ui.Field<ComboBox>(set, "cbDbName").Text = "journal";
                    Ui.Field<ComboBox>(set, "cbReDomain").Text = "notes.org";
                    Ui.Field<ComboBox>(set, "cbCombine").SelectedItem = Vars.CombineStyle.intersection;
                    save();
                    // Ids 3 to 6 intersected with db journal leaves 5 and 6.
                    Assert.Equal(new[] { 5, 6 }, Ids());

                    CheckedListBox dl = Ui.Field<CheckedListBox>(set, "clbDlStatus");
                    dl.SetItemChecked(1, false); // 等待下载 1
                    dl.SetItemChecked(3, true);  // 下载错误 4
                    save();
                    // Only status 4 is checked now, and no row has it yet, so nothing is asked
                    // for.
                    Assert.Empty(Ids());

                    set.Close();
                    Assert.True(Ui.WaitFor(() => !set.Visible, 5), "closing did not hide the settings");
                    // Closing stores the form's location for the next time it opens.
                    Assert.Equal(set.Location, Vars.setFormLocation);
                    Ui.Close(main);
                });
            }
        }

        [Fact]
        public void Filter_SelectsTheRowsOnTheServer()
        {
            using (new Stub())
            {
                // Each case replaces the static filter before reading the ids.
                Func<FiltData, int[]> ids = f => { Vars.filtData = f; return Ids(); };
                Assert.Equal(new[] { 1, 2 }, ids(new FiltData { idTo = 2 }));
                Assert.Equal(new[] { 3 }, ids(new FiltData { idFrom = 3, idTo = 3 }));
                Assert.Equal(new[] { 7, 8 }, ids(new FiltData { idFrom = 6 }));
                Assert.Equal(new[] { 7 }, ids(new FiltData { title = "坏域名" }));
                // The quotes stay part of the searched title, so no row matches rather than every
                // row.
                Assert.Empty(ids(new FiltData { title = "x' or '1'='1" }));
                Assert.Equal(new[] { 5, 6 }, ids(new FiltData { idTo = 6, db_name = "journal", combineStyle = Vars.CombineStyle.intersection }));
                // Union: id ≤ 1 or db journal.
                Assert.Equal(new[] { 1, 5, 6, 7, 8 }, ids(new FiltData { idTo = 1, db_name = "journal", combineStyle = Vars.CombineStyle.union }));
            }
        }

        [Fact]
        public void WriteBack_ReportsIdsAndStatementsTheServerRefuses()
        {
            using (var stub = new Stub())
            {
                var hf = new HForms();
                Assert.True(hf.UpdatasubField(new UpData(Stub.Demo, Vars.fieldProcess_json, Vars.Subfielddl_status, "4", new List<int> { 1 })));
                Assert.Equal("4", (string)stub.Rows(Stub.Demo)[0]["process_json"]["dl_status"]);
                Vars.filtData = new FiltData { dl_statusList = new List<int> { 4 } }; // 下载错误 rows, to load again
                // The stub restarts for each test, so row 1 is the only row with status 4.
                Assert.Equal(new[] { 1 }, Ids());
                Assert.False(hf.UpdatasubField(new UpData(Stub.Demo, Vars.fieldProcess_json, Vars.Subfielddl_status, "4", new List<int> { 99 })));
                // sbErrorLinks is static and keeps growing, so only its end is checked.
                Assert.EndsWith(":id 99 不存在", Form1.sbErrorLinks.ToString().Trim());
                Assert.False(hf.UpdatasubField(new UpData("rec_cb_none_2026", Vars.fieldProcess_json, Vars.Subfielddl_status, "4", new List<int> { 1 })));
                // For an unknown table, the server's own message is appended.
                Assert.EndsWith(":no such table: rec_cb_none_2026", Form1.sbErrorLinks.ToString().Trim());
            }
        }
    }
}
