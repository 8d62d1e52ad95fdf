using priridex.Define;
using priridex.Handlers;
using priridex.Forms;
using priridex.Models;
using Newtonsoft.Json;
using System;
using System.Timers;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Compression;
using System.Management;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;



namespace priridex
{
    public partial class Form1 : Form
    {

        public Form1()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            ServicePointManager.DefaultConnectionLimit = 100;//并发连接数

        }
        private FormWindowState fwsPrevious;    // window state of the form
        private FrmTopmost myTopMost;
        public static double newSum = 0;
        public static StringBuilder sbErrorLinks = new StringBuilder();
        HForms hf = new HForms();
        HPublic hP = new HPublic();

        /// <summary>
        /// hadLoad is reset on every run, while allHadLoad keeps counting for the whole session.
        /// </summary>
        int hadLoad = 0;
        int allHadLoad = 0;
        
        System.Timers.Timer time = new System.Timers.Timer(1000);
        double oldSum = 0;
        private void Form1_Load(object sender, EventArgs e)
        {
            
            hf.SetBaseServer(tsslInOut);
            FormLoadd();
            fwsPrevious = this.WindowState;
            myTopMost = new FrmTopmost(this);
            myTopMost.Show();//显示那个浮动窗体
            ServicePointManager.Expect100Continue = false;

            Control.CheckForIllegalCrossThreadCalls = false;//线程
            hf.DeleTmp();
            


            Vars.ip = hf.GetIp();

        }
        private void FormLoadd()
        {
            string version = "";
            try
            {
                version = CurrentVersion();
                string[] v = version.Split('.');
                version = string.Format("{0}.{1}.{2}.{3}", v[0], v[1], v[2], int.Parse(v[3]) + 1);
            }
            catch { }

            this.Text = "下载器" + version;
            LoginForm loginForm = new LoginForm();
            if (DialogResult.OK == loginForm.ShowDialog())
            {
                comboBox1.Items.Clear();
                tslbUser.Text = Vars.user.nickname;
                hf.GetTable(Vars.user.shortName, comboBox1);

                // The last table is selected. With no tables the index becomes -1, which clears
                // the selection.
                comboBox1.SelectedIndex = comboBox1.Items.Count - 1;
                // Drives are added only once, so running this again from 重置 does not duplicate
                // them. Index 0 is the "请选择" placeholder.
                if (comboBoxPath.Items.Count == 0)
                {
                    comboBoxPath.Items.Clear();
                    comboBoxPath.Items.Add("请选择");
                    foreach (string str in Directory.GetLogicalDrives())
                        comboBoxPath.Items.Add(str);
                    comboBoxPath.SelectedIndex = 0;
                }
            }
            else
            {
                // The tray icon is disposed before Environment.Exit so it does not stay in the
                // notification area.
                notifyIcon1.Dispose();
                Environment.Exit(0);
            }
        }
        private static string CurrentVersion()
        {
            return System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
        }
        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SingleObject.GetSingle().sf == null)
                SingleObject.GetSingle().sf = new SetForm();
            SingleObject.GetSingle().sf.StartPosition = FormStartPosition.Manual;
            // A location of (0,0) is taken to mean no saved position, and the settings form is
            // then placed flush against the left edge of the main window.
            if (Vars.setFormLocation == default(Point))
                SingleObject.GetSingle().sf.Location = new Point(Location.X - SingleObject.GetSingle().sf.Width, Location.Y);
            else
                SingleObject.GetSingle().sf.Location = Define.Vars.setFormLocation;
            SingleObject.GetSingle().sf.WindowState = FormWindowState.Normal;
            SingleObject.GetSingle().sf.Activate();
            SingleObject.GetSingle().sf.Show();
        }


        private void btnLoad_Click(object sender, EventArgs e)
        {

            // Removing the handler before adding it keeps repeated clicks from attaching it more
            // than once.
            time.Elapsed -= new ElapsedEventHandler(Time_Elapsed);
            time.Elapsed += new ElapsedEventHandler(Time_Elapsed);
            time.Enabled = true;
            Vars.running = true;
            Thread th = new Thread(new ThreadStart(BeginLoad));
            th.IsBackground = true;
            th.Start();
        }
        /// <summary>
        /// The timer fires every 1000 ms, so the change in the byte total between ticks is the
        /// speed per second. For example, a change of 3,145,728 bytes gives 3072 KB/S, which is
        /// over 1024, so it is shown as 3 MB/S.
        /// </summary>
        private void Time_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The static total is copied into a local once, so the stored value and the difference
            // both use the same reading.
            double newSum = Form1.newSum;
            double oldSum = this.oldSum;
            this.oldSum = newSum;
            double speed = Math.Round((newSum - oldSum) / 1024, 2);
            string str = speed + "KB/S";
            if (speed > 1024)
            {
                speed = Math.Round((newSum - oldSum) / (1024 * 1024), 2);
                str = speed + "MB/S";
            }
            UI(() => lbsumspeed.Text = "下载速度：" + str);
        }

        private void BeginLoad()
        {

            UI(() => lbresult.Text = "");
            // With no IP, one more lookup is attempted and the run ends. The user has to click
            // again.
            if (string.IsNullOrEmpty(Define.Vars.ip))
            {
                Vars.ip = hf.GetIp();
                return;
            }
            UI(() => btnLoad.Enabled = false);
            UI(() => lbSum.Text = "0");
            hadLoad = 0;
            string selectMessage = hf.CheckSelect(comboBoxPath, comboBox1);
            if (!string.IsNullOrEmpty(selectMessage))
            {
                MessageBox.Show(this, selectMessage);
                UI(() => btnLoad.Enabled = true);

                return;
            }

            UI(() => lbDownLoadIng.Text = "获取数据中......");

            int sizeNum = Vars.sizeNum;
            string table = comboBox1.SelectedItem.ToString();
            Define.Vars.dataTable = table;

            string pathSelect = comboBoxPath.SelectedItem.ToString().ToLower();
            int total = hf.GetTotal(table, 1, sizeNum);
            // ref_domain becomes a folder name, so a record whose ref_domain contains any of these
            // characters, including the full-width question mark, is marked failed and skipped.
            List<string> invalidChars = new List<string>("/ @ \\ : * ? ？ < > |".Split(' '));
            StringBuilder stringBuilder = new StringBuilder();


            UI(() => lbSum.Text = "---");
            UI(() => lbDownLoadIng.Text = "---");


            Dictionary<string, Source> sources = hf.GetLoadSources(table, Define.Vars.filtData.GetSelectStr());
            if (sources.Count == 0)
            {
                UI(() => lbSum.Text = "0");
                UI(() => btnLoad.Enabled = true);
                return;
            }
            UI(() => lbSum.Text = sources.Count.ToString());
            UI(() => lbDownLoadIng.Text = "验证链接中......");
            // This limit only applies to connections to hosts that have not been contacted yet.
            ServicePointManager.DefaultConnectionLimit = sources.Count;
            List<LoadModel> llist = new List<LoadModel>();
            foreach (KeyValuePair<string, Source> kv in sources)
            {
                bool isValid = true;
                // Keys are expected to be "id dbname cb_time" separated by single spaces, and the
                // id must parse as an int.
                string[] idDbnameCbtime = kv.Key.Split(' ');
                invalidChars.ForEach(x =>
                {

                    if (kv.Value.ref_domain.Contains(x))
                    {
                        loadFalse(new IdLocalpath(int.Parse(idDbnameCbtime[0])));
                        isValid = false;
                    }
                });

                if (isValid)
                {
                    llist.Add(new LoadModel { dbname = idDbnameCbtime[1], id = idDbnameCbtime[0], filename = kv.Value.file_name, source = kv.Value.source, ref_domain = kv.Value.ref_domain, cb_time = idDbnameCbtime[2] });
                }
            }
            // i only advances when a thread is started or the item is skipped. While the number of
            // active downloads is at maxLoadOneTime, the same item is retried once a second.
            int i = 0;
            while (i < llist.Count)
            {
                
                // Stopping only ends dispatching. Threads already started keep running.
                if (!Define.Vars.running)
                {
                    
                    break;

                }
                string current = llist[i].id;
                UI(() => lbDownLoadIng.Text = current);
                GC.Collect();
                if (Define.Vars.downing >= Define.Vars.maxLoadOneTime)
                {
                    Thread.Sleep(1000);
                    continue;
                }
                // pathSelect is a lowercased drive root. cb_time is joined to it with no
                // separator, so "d:\" with cb_time "ab" gives
                // "d:\abseekerfiles\<shortName>\<dbname>\<ref_domain>\".
                string folderName = pathSelect + llist[i].cb_time.ToLower() + "seekerfiles\\" + Define.Vars.user.shortName.ToLower() + "\\" + llist[i].dbname.ToLower() + "\\" + llist[i].ref_domain.ToLower() + "\\";
                string fileFullName = folderName + llist[i].filename;
                if (!IsInsideFolder(folderName, fileFullName))
                {
                    loadFalse(new IdLocalpath(int.Parse(llist[i].id)));
                    i++;
                    continue;
                }
                
                Thread thread = new Thread(new ParameterizedThreadStart(LoadThread));
                
                thread.IsBackground = true;
                loadThread lt = new loadThread(llist,i,fileFullName);
                thread.Start(lt);
                i++;

            }
            UI(() => this.btnLoad.Enabled = true);
            // This text appears once every item has been dispatched, even while started threads
            // are still downloading.
            UI(() => lbDownLoadIng.Text = lbresult.Text = "下载完成！");


        }
        /// <summary>
        /// Both paths are resolved to full form first, so "..\" segments in a file name cannot
        /// leave the folder. The separator is appended so that "d:\a\b\" does not accept
        /// "d:\a\bc\x.pdf", and the length check rejects the folder itself. Any exception from
        /// GetFullPath, such as an illegal character, counts as outside, and the caller then marks
        /// the record as failed.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            try
            {
                string baseFull = Path.GetFullPath(folder);
                if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    baseFull += Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.Length > baseFull.Length && full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        // 在界面线程上更新控件: Mono 下别的线程直接改控件, 会与界面线程的绘制相撞而使 libgdiplus 崩溃
        private void UI(Action a)
        {
            if (InvokeRequired) BeginInvoke(a); else a();
        }
        public void ShowSpeed(string spd,string name)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(spd))
                return;
            UI(() => listBox1.Items.Add(name + ":" + spd));
        }
        public void LoadThread(object loadthread)
        {
                // The counter is raised first, and each return path below lowers it again.
                // BeginLoad reads this count to limit how many downloads run at once.
                Interlocked.Increment(ref Define.Vars.downing);
                loadThread lt = loadthread as loadThread;
                if (lt == null)
                    return;

                string urlStatus = null;
                if (!hf.CheckUrl(lt.list[lt.i].source, ref urlStatus))
                {
                    loadFalse(new IdLocalpath(int.Parse(lt.list[lt.i].id)));

                    Interlocked.Decrement(ref Define.Vars.downing);
                    return;

                }
                UI(() => lbdowning.Text = Define.Vars.downing.ToString());
                // A null status after a passing check also marks the record as failed. An empty
                // string selects a plain download, and "gzip" or "deflate" select the
                // decompressing path.
                if (urlStatus == null)
                {
                    
                    loadFalse(new IdLocalpath(int.Parse(lt.list[lt.i].id)));
                    Interlocked.Decrement(ref Define.Vars.downing);
                    return;
                }
                // Each download waits waitInterrupt seconds before it starts, and the countdown is
                // shown to the user.
                ShowInterval();
                DownLoad(lt.list, lt.i, lt.fileFullName, urlStatus);
          
            Interlocked.Decrement(ref Define.Vars.downing);
            Thread.CurrentThread.Abort();
        }
        private void ShowLinkLoading()
        {
            lbDownLoadIng.Text = "下载链接中......";
        }

        #region 下载
        private void DownLoad(List<LoadModel> llist, int i , string fileFullName, string urlStatus)
        {

           
            if (urlStatus=="")
            {
                //判断这个链接文件字节长度及线程开启数 
                string url = llist[i].source;

                string id = llist[i].id;

                    CHttpDownload chd = new CHttpDownload(url, Vars.maxThreadNum, i + "@", this);

                    // When a size is known, the multi-threaded downloader is used. Otherwise a
                    // single-threaded download runs, and it only counts as a success if Pdf
                    // reports isPdfInUse.
                    if (chd.lFileSizeAll > 0)
                    {
                        chd.loadSpeedCallBack = ShowSpeed;
                        //文件路径及文件名
                        if (!Directory.Exists(Path.GetDirectoryName(fileFullName)))
                            Directory.CreateDirectory(Path.GetDirectoryName(fileFullName));


                        chd.StartDownload(fileFullName, new IdLocalpath(int.Parse(llist[i].id), fileFullName));
                        
                    }
                    else
                    {
                        bool isLoaded = hf.DownloadDanThread(url, fileFullName);
                        this.ShowSpeed(isLoaded == true ? "下载完成" : "下载失败", Path.GetFileName(fileFullName));
                        if(isLoaded)
                        {
                            Pdf pd = new Pdf(fileFullName);
                            IdLocalpath il =new IdLocalpath(int.Parse(id),fileFullName);
                            if (pd.isPdfInUse)
                            {
                                LoadSucc(il);

                            }
                            else
                            {
                                loadFalse(il);
                            }
                        }
                    }
            }
            else if (urlStatus == "gzip")
            {
                LoadGzipOrDeflate(Define.Vars.wp, llist[i], Define.Vars.dataTable, fileFullName, true);
            }
            else if (urlStatus == "deflate")
            {
                LoadGzipOrDeflate(Define.Vars.wp, llist[i], Define.Vars.dataTable, fileFullName, false);
            }
        }
        #endregion



        private void ShowInterval()
        {
            for (int i = 1; i <= Define.Vars.waitInterrupt; i++)
            {
                Application.DoEvents();
                string pause = "暂停第" + i + "秒";
                UI(() => lbDownLoadIng.Text = pause);
                Thread.Sleep(1000);
            }
        }
        public List<string> Read(string path)
        {
            List<string> list = new List<string>();
            StreamReader streamReader = new StreamReader(path, Encoding.Default);
            string str;
            while ((str = streamReader.ReadLine()) != null)
            {
                list.Add(str);
            }
            return list;
        }
        #region Gzip
        private void LoadGzipOrDeflate(WebProxy wp, LoadModel lm, string tableName, string fileFullName,bool isGzip)
        {
            try
            {
                HttpWebRequest hwr = WebRequest.Create(lm.source) as HttpWebRequest;
                if (hwr == null)
                    return;
                if (Define.Vars.useAgent)
                    hwr.Proxy = wp;
                hwr.Timeout = 5000;
                hwr.ReadWriteTimeout = 5000;
                hwr.KeepAlive = true;
                hwr.Headers.Add("Accept-Encoding: gzip, deflate");
                HttpWebResponse hre = hwr.GetResponse() as HttpWebResponse;
                if (hre == null)
                    return;
                GZipStream gs = null;
                DeflateStream ds = null;
                if (isGzip)
                {
                    gs = new GZipStream(hre.GetResponseStream(), CompressionMode.Decompress);
                    StreamSavefile(int.Parse(lm.id), fileFullName, gs, ds, isGzip);

                }
                else
                {
                    ds = new DeflateStream(hre.GetResponseStream(), CompressionMode.Decompress);
                    StreamSavefile(int.Parse(lm.id), fileFullName, gs, ds, isGzip);
                }
            }
            catch
            {
                return;
            }
        }
        private void StreamSavefile(int id,string fileFullName,GZipStream gs,DeflateStream ds,bool isGzip)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileFullName));
                // FileMode.Create overwrites any existing file with the same name.
                using (FileStream fs = new FileStream(fileFullName, FileMode.Create, FileAccess.Write))
                {
                    // bufferSize is reused to hold the number of bytes each Read returns, and a
                    // return of 0 ends the stream.
                    int bufferSize = 512;
                    byte[] buffer = new byte[bufferSize];
                        while (true)
                        {
                            if (isGzip)
                                bufferSize = gs.Read(buffer, 0, buffer.Length);
                            else
                                bufferSize = ds.Read(buffer, 0, buffer.Length);
                            if (bufferSize > 0)
                            {
                                fs.Write(buffer, 0, bufferSize);
                            }
                            else
                            {
                                break;
                            }
                        }
                        // The file is closed before LoadSucc so that the MD5 and PDF checks read
                        // the complete file.
                        fs.Close();
                        LoadSucc(new IdLocalpath(id, fileFullName));
                        if (isGzip)
                            gs.Close();
                        else
                            ds.Close();
                }
            }
            catch
            {
                loadFalse(new IdLocalpath(id));
                if (isGzip) gs.Close(); else ds.Close();
            }
        }


        #endregion

        /// <summary>
        /// 更新任务状态为下载中
        /// </summary>
        /// <param name="il"></param>
        public void LoadingStatus(IdLocalpath il)
        {
            // Sets dl_status inside process_json to the loading value for this one id.
            UpData upData = new UpData(Define.Vars.dataTable, "process_json", "dl_status", (int)Vars.downLoadStatus.loading + "", new List<int> { il.id }, "storm");
            hf.UpdatasubField(upData);
        }
        /// <summary>
        /// 更新任务状态为失败
        /// </summary>
        public void loadFalse(IdLocalpath il)
        {
            UpData upData = new UpData(Define.Vars.dataTable, "process_json", "dl_status", (int)Vars.downLoadStatus.errorLoad + "", new List<int> {il.id}, "storm");
            hf.UpdatasubField(upData);
        }
        /// <summary>
        /// 下载成功维护下载次数
        /// </summary>
        public void LoadSucc(IdLocalpath il)
        {

            hadLoad++;
            allHadLoad++;
            UI(() => lbAllHadLoad.Text = allHadLoad + "");
            // The stored path is prefixed with this machine's IP and "@", so the record shows
            // which machine holds the file.
            string localpath = Define.Vars.ip + "@" + il.localpath;
            UpData upData = new UpData(Define.Vars.dataTable, "source_json", "local_path", localpath, new List<int> { il.id }, "storm");
            hf.UpdatasubField(upData);
            UpData upData1 = new UpData(Define.Vars.dataTable, "process_json", "dl_status", (int)Vars.downLoadStatus.loadSuccess + "", new List<int> { il.id}, "storm");
            hf.UpdatasubField(upData1);
            // The MD5 and PDF fields are written only when the file exists on disk.
            if (File.Exists(il.localpath))
            {
                string md5 = hf.GetMD5HashFromFile(il.localpath);
                UpData upData2 = new UpData(Define.Vars.dataTable, "source_json", "file_md5", md5, new List<int> { il.id }, "storm");
                hf.UpdatasubField(upData2);
                Pdf pdf = new Pdf(il.localpath);
                if (pdf.isPdfInUse)
                {
                    UpData upData3 = new UpData(Define.Vars.dataTable, "source_json", "file_size", pdf.pdfFileSize, new List<int> { il.id}, "storm");
                    hf.UpdatasubField(upData3);

                    // upData3 is reused: field, subField and val are changed between calls, so
                    // each update must be sent before the next change.
                    upData3.field = "evaluation_json";
                    upData3.subField = "pages";
                    upData3.val = pdf.pageSum;
                    hf.UpdatasubField(upData3);

                    upData3.subField = "words";
                    upData3.val = pdf.pdfWords;
                    hf.UpdatasubField(upData3);
                }
                else
                {
                    pdf.Dispose();
                }
            }
        }
        /// <summary>
        /// 获取跳转后链接
        /// </summary>
        /// <param name="originalAddress"></param>
        /// <returns></returns>
        public static string GetTheRedirectUrl(string originalAddress)
        {

            GC.Collect();
            try
            {
                string redirectUrl;
                HttpWebRequest request = WebRequest.Create(originalAddress) as HttpWebRequest;
                request.Timeout = 5000;
                request.ReadWriteTimeout = 5000;
                WebResponse respon = request.GetResponse();
                // ResponseUri is the address after any automatic redirects. Any failure returns
                // "".
                redirectUrl = respon.ResponseUri.ToString();
                respon.Close();
                return redirectUrl;
            }
            catch
            {
                return "";
            }

        }

        private void 重置ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FormLoadd();
        }

        #region 窗口状态栏
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is turned into hiding to the tray. Other close
            // reasons go ahead, and 退出 ends the process directly.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
                this.Hide();
            }
        }
        #endregion

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Only BeginLoad's loop reads this flag, so downloads already running finish on their
            // own.
            Define.Vars.running = false;
            btnLoad.Enabled = true;
            
            
        }
        private void 显示主界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            WindowState = FormWindowState.Normal;
            Focus();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            hf.DeleTmp();
            notifyIcon1.Dispose();
            Environment.Exit(0);
            
        }

        private void 显示悬浮窗ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmTopmost.isShow = true;
            myTopMost.Visible = FrmTopmost.isShow;
            myTopMost.Activate();
        }
        public void RestoreWindow()
        {
            this.Show();
            WindowState = fwsPrevious;
            Activate();
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing shows the floating window if it is set to be visible. fwsPrevious keeps
            // the last state that was not minimized, so RestoreWindow can return to Normal or
            // Maximized.
            if (WindowState == FormWindowState.Minimized)
            {                
                myTopMost.Visible = FrmTopmost.isShow;
            }
            else if (WindowState != fwsPrevious)
            {
                fwsPrevious = WindowState;
            }
            
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The list and index are passed rather than the item, and the thread reads list[i].
        /// </summary>
        private class loadThread
        {
            public loadThread(List<LoadModel> list, int i, string name)
            {
                this.list = list;
                this.i = i;
                this.fileFullName = name;
            }
            public List<LoadModel> list
            { get; set; }
            public int i
            { get; set; }
            public string fileFullName
            {
                get; set;
            }
        }

        
    }
}
