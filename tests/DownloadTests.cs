using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using priridex.Define;
using priridex.Handlers;
using Xunit;

namespace priridex.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// A file still being written reads as "busy", so its row simply mismatches until the next
        /// poll.
        /// </summary>
        static string Md5(string path)
        {
            try
            {
                using (var md5 = MD5.Create())
                    return string.Concat(md5.ComputeHash(File.ReadAllBytes(path)).Select(b => b.ToString("x2")));
            }
            catch (IOException) { return "busy"; } // still being written
        }

        // the main window, signed in as demo, with a drive of its own and the demo table chosen
        static Form1 Ready(out string drive)
        {
            Form1 main = Ui.OpenMain("demo");
            // A fresh temp folder for each run, offered and selected as the save drive.
            drive = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()).ToLower() + "/";
            ComboBox paths = Ui.Field<ComboBox>(main, "comboBoxPath");
            paths.Items.Add(drive);
            paths.SelectedItem = drive;
            return main;
        }

        // what a row should say when its download has ended: null when it does
        static string Mismatch(JObject row, string drive, int status, string served, string saved, int pages)
        {
            // Expected and actual values are built as parallel strings so that a failure shows
            // both in full.
            string want = "dl_status " + status;
            JToken source = row["source_json"], eval = row["evaluation_json"];
            string got = "dl_status " + row["process_json"]["dl_status"];
            if (saved != null)
            {
                string file = Path.Combine(Stub.Root, "stubs", "files", served);
                string local = drive + saved.Replace('/', '\\');
                // local_path must be Vars.ip, then "@", then the saved path with backslashes.
                want += " " + Vars.ip + "@" + local + " " + Md5(file);
                got += " " + source["local_path"] + " " + source["file_md5"];
                // The saved file's content is checked by hash only when the file exists.
                if (File.Exists(local)) got += " same file " + Md5(local);
                want += " same file " + Md5(file);
                if (pages > 0)
                {
                    // "alpha beta gamma" and "delta epsilon": 4 words as Pdf splits the pages' text at spaces
                    want += " size " + new FileInfo(file).Length + " pages " + pages + " words 4";
                    // pages and words are read only when evaluation_json is not null.
                    got += " size " + source["file_size"] + " pages " + (eval.Type == JTokenType.Null ? "" : eval["pages"] + " words " + eval["words"]);
                }
            }
            return want == got ? null : row["id"] + ": " + got + " instead of " + want;
        }

        [Fact]
        public void Download_SavesEachRowWhereTheCodePutsItAndWritesItBack()
        {
            using (var stub = new Stub())
            {
                Ui.Run(() =>
                {
                    string drive;
                    Form1 main = Ready(out drive);
                    // an older, longer file where two-pages.pdf is saved: the download replaces it whole
                    string old = drive + "202601seekerfiles/demo/wanfang/example.com/two-pages.pdf";
                    Directory.CreateDirectory(Path.GetDirectoryName(old));
                    File.WriteAllBytes(old, new byte[4096]);
                    Ui.Click(main, "btnLoad_Click");
                    Func<string[]> mismatches = () =>
                    {
                        JObject[] rows = stub.Rows(Stub.Demo);
                        return new[]
                        {
                            Mismatch(rows[0], drive, 8, "two-pages.pdf", "202601seekerfiles/demo/wanfang/example.com/two-pages.pdf", 2),
                            Mismatch(rows[1], drive, 8, "gzip/gzip.pdf", "202601seekerfiles/demo/wanfang/example.com/gzip.pdf", 2),
                            Mismatch(rows[2], drive, 8, "deflate/deflate.pdf", "202601seekerfiles/demo/wanfang/example.com/deflate.pdf", 2),
                            Mismatch(rows[3], drive, 8, "chunked/chunked.pdf", "202601seekerfiles/demo/wanfang/example.com/chunked.pdf", 2),
                            Mismatch(rows[4], drive, 8, "notes.txt", "202602seekerfiles/demo/journal/notes.org/notes.txt", 0),
                            Mismatch(rows[5], drive, 4, null, null, 0), // dead link
                            Mismatch(rows[6], drive, 4, null, null, 0), // ':' in the domain
                            Mismatch(rows[7], drive, 4, null, null, 0), // the file name leaves its folder
                        }.Where(m => m != null).ToArray();
                    };
                    // Polls until every row matches, then asserts again so that a failure lists
                    // the rows still wrong.
                    Ui.WaitFor(() => mismatches().Length == 0, 60);
                    Assert.True(mismatches().Length == 0, string.Join("\n", mismatches()));
                    // The row whose file name leaves its folder must not write outside that
                    // folder.
                    Assert.False(File.Exists(drive + "202602seekerfiles/demo/escape.pdf"));
                    ListBox lines = Ui.Field<ListBox>(main, "listBox1");
                    Ui.WaitFor(() => lines.Items.Contains("chunked.pdf:下载完成"), 10);
                    Assert.Contains("chunked.pdf:下载完成", lines.Items.Cast<string>());
                    // no row waits any more: 开始下载 can be pressed again
                    Ui.Click(main, "btnLoad_Click");
                    // With nothing left to download, the second click must reset the counters and
                    // enable the button again.
                    Assert.True(Ui.WaitFor(() => Ui.Field<Label>(main, "lbSum").Text == "0" && Ui.Field<Label>(main, "lbDownLoadIng").Text == "---" && Ui.Field<Button>(main, "btnLoad").Enabled, 10), "开始下载 stayed disabled");
                    Ui.Close(main);
                    Directory.Delete(drive, true);
                });
            }
        }

        [Fact]
        public void Stop_EndsTheLoopAndLeavesTheRowsNotReached()
        {
            using (var stub = new Stub())
            {
                Ui.Run(() =>
                {
                    string drive;
                    Form1 main = Ready(out drive);
                    // These settings keep rows unreached when Stop is clicked; the checks on rows
                    // 4, 5 and 7 depend on that.
                    Vars.maxLoadOneTime = 1;
                    Vars.waitInterrupt = 2;
                    Ui.Click(main, "btnLoad_Click");
                    Assert.True(Ui.WaitFor(() => Vars.downing > 0, 20));
                    Ui.Click(main, "buttonStop_Click");
                    // the loop ends at once, not after the rows still waiting
                    Assert.True(Ui.WaitFor(() => Ui.Field<Label>(main, "lbresult").Text == "下载完成！", 5), "the loop did not end");
                    Assert.True(Ui.WaitFor(() => Vars.downing == 0, 30));
                    JObject[] rows = stub.Rows(Stub.Demo);
                    // Row 0 was under way, so its status moved off 1. Rows 4, 5 and 7 were never
                    // reached and keep 1.
                    Assert.NotEqual("1", (string)rows[0]["process_json"]["dl_status"]);
                    Assert.Equal(new[] { "1", "1", "1" }, new[] { 4, 5, 7 }.Select(i => (string)rows[i]["process_json"]["dl_status"]));
                    Assert.True(Ui.Field<Button>(main, "btnLoad").Enabled);
                    Ui.Close(main);
                    Directory.Delete(drive, true);
                });
            }
        }

        [Fact]
        public void CheckSelect_AsksForDriveAndTableWhenTheBoxesHoldNoItemOfTheirList()
        {
            // typed text, or under Mono a choice made with the keyboard: SelectedIndex is -1
            var drives = new ComboBox();
            drives.Items.AddRange(new object[] { "请选择", "/" });
            drives.Text = "e:\\";
            var tables = new ComboBox();
            tables.Items.AddRange(new object[] { "请选择", Stub.Demo });
            tables.Text = "rec_cb_demo";
            // SelectedIndex is -1 in both boxes, so both prompts appear, each ending with a
            // newline.
            Assert.Equal("请选择路径" + Environment.NewLine + "请选择要操作的数据库" + Environment.NewLine, new HForms().CheckSelect(drives, tables));
        }
    }
}
