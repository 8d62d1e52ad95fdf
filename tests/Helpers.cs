using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using priridex.Define;
using priridex.Forms;
using priridex.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace priridex.Tests
{
    // stubs/server.py on a port of its own, with the data of stubs/storm.sql
    sealed class Stub : IDisposable
    {
        public const string Demo = "rec_cb_demo_2026";
        public static readonly string Root = FindRoot();
        readonly System.Diagnostics.Process process;
        public readonly string Url;

        public Stub()
        {
            // the program's connection limit (Form1's constructor), urls (App.config) and settings (Vars)
            ServicePointManager.DefaultConnectionLimit = 100;
            // Port 0 lets the OS pick a free port. The listener is stopped again so the Python
            // server can bind that port.
            var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "server.py") + "\" " + Url.Split(':')[2]) { UseShellExecute = false });
            // No forms thread exists yet, so there is nothing to pump. Get returns null until the
            // server accepts connections.
            Assert.True(Ui.WaitFor(() => Get("/storm/text") == "yes", 10, false), "stand-in server did not start");
            // Vars is static and shared by all tests. Each Stub resets it, which is why tests must
            // not run in parallel.
            Vars.userUrl = Url + "/user/login";
            Vars.tableUrl = Vars.tableOutUrl = Url;
            Vars.maxThreadNum = 4;
            Vars.maxLoadOneTime = 10;
            Vars.waitInterrupt = 0;
            Vars.loadSourceStyle = DowmLoad.LoadSourceStyle.every;
            Vars.filtData = new FiltData { dl_statusList = new System.Collections.Generic.List<int> { 1 } };
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "server.py"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public string Get(string path)
        {
            try
            {
                using (var wc = new WebClient { Encoding = Encoding.UTF8 }) return wc.DownloadString(Url + path);
            }
            catch (WebException) { return null; }
        }

        // every row of a table, its json fields parsed
        public JObject[] Rows(string table)
        {
            // Only the first 100 rows, sorted by id ascending, so Rows(...)[0] is the lowest id.
            var rows = JObject.Parse(Get("/storm/where?table=" + table + "&where=where 1=1&page=1&size=100&sort=id&dir=asc"))["list"];
            // String fields named *_json are parsed, so a test can index into them, e.g.
            // ["process_json"]["dl_status"].
            return rows.Select(r => new JObject(((JObject)r).Properties().Select(p =>
                new JProperty(p.Name, p.Value.Type == JTokenType.String && p.Name.EndsWith("_json") ? JToken.Parse((string)p.Value) : p.Value)))).ToArray();
        }

        public void Dispose()
        {
            process.Kill();
            // Waits for the exit so the port and process are gone before the next test starts its
            // own server.
            process.WaitForExit();
        }
    }

    static class Ui
    {
        // runs forms code on a thread of its own, as the program's main thread
        public static void Run(Action body)
        {
            Exception error = null;
            var ended = new ManualResetEvent(false);
            // The exception is kept and rethrown on the test thread, because an unhandled one here
            // would end the whole test process.
            var t = new Thread(() => { try { body(); } catch (Exception e) { error = e; } ended.Set(); }) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Background thread, so a body that never ends fails the test after 3 minutes without
            // keeping the process alive.
            Assert.True(ended.WaitOne(TimeSpan.FromMinutes(3)), "forms code did not end");
            // Capture keeps the original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // waits for done; pump: the thread runs forms and handles their messages meanwhile. Another
        // thread must not pump: under Mono it can take the wake-up that a dialog's thread waits for
        public static bool WaitFor(Func<bool> done, int seconds, bool pump = true)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // done is tested once before the deadline is checked, so seconds = 0 still gives it
            // one try.
            while (!done())
            {
                if (DateTime.Now > end) return false;
                if (pump) Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        public static T Field<T>(object o, string name)
        {
            // GetField returns null for an unknown name, which then throws NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // an event handler of a form, as its control calls it
        public static void Click(object form, string handler)
        {
            // sender is null, so only handlers that ignore sender can be called this way.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        // a double-click on a control, as the user gives it
        public static void DoubleClick(Control control)
        {
            // OnDoubleClick is protected; invoking it raises the control's DoubleClick event.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        // the open form that matches, looked for from another thread
        public static Form WaitForm(Func<Form, bool> match)
        {
            Form found = null;
            Assert.True(WaitFor(() =>
            {
                // OpenForms may change while it is enumerated from this thread; the next poll
                // tries again.
                try { found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f)); }
                catch (InvalidOperationException) { }
                return found != null;
            }, 30, false), "form did not show");
            return found;
        }

        // answers the next LoginForm as a user would
        public static Thread SignIn(string user, string password)
        {
            var t = new Thread(() => Answer(WaitForm(f => f is LoginForm), user, password)) { IsBackground = true };
            t.Start();
            return t;
        }

        public static void Answer(Form login, string user, string password)
        {
            // Posted to the login's own thread without waiting, so this thread is free while the
            // click is handled.
            login.BeginInvoke((Action)(() =>
            {
                Field<TextBox>(login, "tbUserName").Text = user;
                Field<TextBox>(login, "tbPassword").Text = password;
                Field<Button>(login, "btnLogin").PerformClick();
            }));
        }

        // the main window as the program starts it, signed in as user
        public static Form1 OpenMain(string user)
        {
            // The answering thread waits up to 30 seconds for a LoginForm; every test user shares
            // the password "secret".
            SignIn(user, "secret");
            var main = new Form1();
            main.Show();
            return main;
        }

        public static void Close(Form1 main)
        {
            // The floating window is disposed as well, so no form of this test stays open for the
            // next.
            Field<Form>(main, "myTopMost").Dispose();
            main.Dispose();
        }
    }
}
