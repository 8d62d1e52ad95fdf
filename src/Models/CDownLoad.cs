/*
 * Downloads one HTTP file in parallel. Init asks the server for the content length and splits it
 * into one byte range per thread. StartDownload then starts one thread per range, and each thread
 * writes its part to a temporary file. A merge thread waits until every thread has set its done
 * flag, joins the temporary files in index order into the save path and deletes them. A one-second
 * timer sums the per-thread byte counts, reports the speed through loadSpeedCallBack and adds the
 * growth to Form1.newSum. Construct the object first, then call StartDownload; Form1 is told of
 * success or failure.
 */
using priridex.Define;
using System;
using System.Linq;
using System.Net.Cache;
using System.Windows.Forms;

namespace priridex.Models
{
    class CHttpDownload
    {
        private Form1 f1 =null;

        private string tmpPrefix = ""; //临时文件名前缀
        /// <summary>
        /// Bytes written so far to each thread's temporary file, indexed by thread index; the timer
        /// sums this array on every tick.
        /// </summary>
        private double[] readBytes = null;  ////每个线程当前长度
        public System.Timers.Timer time = null; //定义计时器 定时读取speed
        private int nThreadNum=0; //线程数

        private string strUrl=""; //文件下载路径
        private string strSavePath = "";//保存路径
        private System.Threading.Thread[] threads = null;//多线程下载

        private long[] nStartPosition = null; //开始位置

        private long[] nFileSize = null;   //请求网络文件大小

        private bool[] bThreadState = null; //线程状态

        /// <summary>
        /// Each receive thread increments this atomically to claim its own index, so the threads
        /// get distinct indexes 0..n-1 in the order they run.
        /// </summary>
        private int nThreadStarted=0;  //第几次
        //构造函数
        public CHttpDownload(string strUrl, int nThreadNum,string tmpPrefix,Form1 f1)
        {
            this.f1 = f1;
            this.tmpPrefix = tmpPrefix;
            this.strUrl = strUrl;
            this.nThreadNum = nThreadNum;
            // Set before Init so the buffers in StartReceive and MergeFiles use 1024 bytes unless
            // changed before StartDownload.
            nBufferSize = 1024;
            Init();
        }
        #region  获取文件大小;线程数;线程状态.... 
        ///读取每个线程当前长度
        public double CHttpDownReadBytes()
        {
            return readBytes.Sum();
        }
        //初始化线程数;文件大小;线程状态...
        private void Init()
        {
            readBytes = new double[nThreadNum];

            // The timer starts here, inside the constructor, before any download; until bytes
            // arrive each tick reports an empty speed string.
            time = new System.Timers.Timer(1000);   //创建一个计时器 延时1秒
           time.Elapsed += Time_Elapsed;
             time.Enabled = true;    //激活计时器


            threads = new System.Threading.Thread[nThreadNum];
            nStartPosition = new long[nThreadNum];
            nFileSize = new long[nThreadNum];
            bThreadState = new bool[nThreadNum];

            bHasMerge = false;


            System.Net.HttpWebRequest httpRequest = null;
            try
            {
                httpRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(strUrl);
            }
            catch
            {
                // If the request cannot be created, Init returns early, leaving lFileSizeAll at 0
                // and every range at 0.
                return;
            }
            if (httpRequest!=null)
            {
               


            System.Net.HttpWebResponse httpResponse = null;
            try
            {
                httpResponse = httpRequest.GetResponse() as System.Net.HttpWebResponse;
            }
            catch
            { }
                if (httpResponse == null) { return; }
                lFileSizeAll = httpResponse.ContentLength;
                // The response is only needed for its length, so the request is aborted without
                // reading the body.
                httpRequest.Abort();   //关闭解放资源...

                //每个线程开始的位置给数组赋值.
                long nLeaveSize = lFileSizeAll / nThreadNum;
                // Example: 10 bytes over 3 threads gives nLeaveSize 3 and nLastFileSize 4, so the
                // starts are 0, 3 and 6, nFileSize holds 2, 2 and 3, and the ranges are 0-2, 3-5
                // and 6-9.
                long nLastFileSize = nLeaveSize + lFileSizeAll % nThreadNum;
                for (int i = 0; i < nThreadNum; ++i)
                {
                    // False means the thread for this range has not finished; MergeFiles polls
                    // these flags.
                    bThreadState[i] = false;
                    nStartPosition[i] = nLeaveSize * i;
                    if (i == nThreadNum - 1)
                        nFileSize[i] = nLastFileSize - 1;

                    else nFileSize[i] = nLeaveSize - 1;
                }
            }
        }
        #endregion
        #region 由于线程还没结束前，DoubleReadBytes数组的长度的总和不会到文件大小，所以必须得加判断，让文件大小和长度同时达到0才会把timer的时间添加值为0
        /// <summary>
        /// 由于线程还没结束前，DoubleReadBytes数组的长度的总和不会到文件大小，所以必须得加判断，让文件大小和长度同时达到0才会把timer的时间添加值为0  
        /// </summary>
        public Action<string, string> loadSpeedCallBack;
        /// <summary>
        /// Runs on a thread-pool thread once a second. It adds the bytes gained since the last tick
        /// to Form1.newSum, then either reports completion or formats the speed from that gain.
        /// </summary>
        private void Time_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Unsubscribing takes effect for later ticks; the current tick still runs to the end.
            if(!Vars.running)            time.Elapsed -= Time_Elapsed;

            string strSpeed = "";
            double readSum = readBytes.Sum();
            Form1.newSum = Form1.newSum +  readSum-oldReadSum ;
            if (oldReadSum == readSum)
            {
                // Completion needs bytes that have stopped growing and an existing save file;
                // MergeFiles creates that file with FileMode.Create as it begins writing.
                if (readSum != 0 && System.IO.File.Exists(strSavePath))
                {
                    strSpeed = "下载完成！";
                    time.Enabled = false;
                }
            }

            else
            {
                // The gain is per one-second tick, so bytes per second. For example, 2,097,152
                // bytes gives 2048 KB, which is 1024 or more, so the text becomes "2MB/S".
                double speed = Math.Round((readSum - oldReadSum) / 1024, 2);
              strSpeed = speed + "KB/S";
                if (speed >= 1024)
                    strSpeed = Math.Round((readSum - oldReadSum) / (1024 * 1024), 2) + "MB/S";
                oldReadSum = readSum;
            }
            loadSpeedCallBack?.Invoke(strSpeed, System.IO.Path.GetFileName(strSavePath));
        }
        private double oldReadSum = 0;//上一次
        #endregion


        #region 线程部分
        //下载线程
        private void StartReceive()
        { 
            // Interlocked.Increment returns the new value, so subtracting 1 yields a 0-based index
            // that no other thread gets.
            int index = System.Threading.Interlocked.Increment(ref nThreadStarted) - 1;
            try
            {

                // MergeFiles rebuilds these same names, so the prefix must differ between
                // concurrent downloads that share the startup folder.
                string strFile = Application.StartupPath + "\\" + tmpPrefix + index + ".tmp";

                byte[] btReceive = new byte[nBufferSize];
                int nRecvLen = 0;
                //让文件流和网络流关闭的可能性最大

                var fs = new System.IO.FileStream(strFile, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
                System.IO.Stream st = null;
                try
                {
                    var req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(strUrl);
                    // 240000 ms, that is four minutes.
                    req.Timeout = 240000;

                    if (Vars.useAgent) req.Proxy = Vars.wp;  //设置代理服务器IP，伪装信息 
                    // AddRange includes both ends, so this asks for exactly nFileSize[index] + 1
                    // bytes, for example 3-5 for the second thread in the three-thread example.
                    req.AddRange(nStartPosition[index], nStartPosition[index] + nFileSize[index]);

                    st = req.GetResponse().GetResponseStream();

                     nRecvLen = st.Read(btReceive, 0, nBufferSize);
                    while (nRecvLen > 0)
                    {
                        fs.Write(btReceive, 0, nRecvLen);

                        nRecvLen = st.Read(btReceive, 0, nBufferSize);
                        readBytes[index] = fs.Length;
                    }
                    fs.Close();
                    st.Close();
                    req.Abort();
                }
                catch {
                    
                }
               
                // Repeated so the streams are closed on the failure path too; calling Close again
                // on a closed stream has no effect.
                fs.Close();
                if (st != null) st.Close();
                // Set whether or not the range arrived in full, so MergeFiles never waits forever
                // on a thread that failed.
                bThreadState[index] = true;
            }
            catch (Exception)
            {
                bThreadState[index] = true;
            }
           
        }
        #endregion
        /// <summary>
        /// Becomes true once MergeFiles sees every thread flag set; Init resets it to false.
        /// </summary>
        public bool bHasMerge { get; private set; }  //线程合并成完整文件

        //线程合并
        private void MergeFiles(object idlocalpath)
        {
            // The argument comes from Thread.Start(object); the as-cast yields null if it is not
            // an IdLocalpath.
            IdLocalpath idlocal = idlocalpath as IdLocalpath;

            try
            {
                // Polls every 100 ms until all the done flags are true.
                while (true)
                {
                    bHasMerge = true;

                    for (int i = 0; i < nThreadNum; ++i)
                    {
                        if (!bThreadState[i])
                        {
                            bHasMerge = false;
                            System.Threading.Thread.Sleep(100);
                            break;
                        }
                    }

                    if (bHasMerge)
                    {
                        break;
                    }
                }
                //定义缓冲区
                byte[] btReceive = new byte[nBufferSize];
                // FileMode.Create truncates any existing file at the save path.
                var fs = new System.IO.FileStream(strSavePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
                System.IO.FileStream fsTempFile = null;
                // Ascending j matches the ascending range starts, so joining the files restores
                // the original byte order.
                for (int j = 0; j < nThreadNum; ++j)
                {
                    // OpenOrCreate turns a missing temporary file into an empty one instead of an
                    // exception.
                    fsTempFile = new System.IO.FileStream(Application.StartupPath + "\\" + tmpPrefix + j + ".tmp", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);

                    while (true)
                    {
                        int nReturnLen = fsTempFile.Read(btReceive, 0, nBufferSize);

                        if (nReturnLen > 0)
                        {
                            fs.Write(btReceive, 0, nReturnLen);
                        }
                        else
                        {
                            break;
                        }
                    }
                    fsTempFile.Dispose();
                    fsTempFile.Close();

                    //删除零时文件

                    if (System.IO.File.Exists(Application.StartupPath + "\\" + tmpPrefix + j + ".tmp"))
                    {
                        System.IO.File.Delete(Application.StartupPath + "\\" + tmpPrefix + j + ".tmp");
                    }
                }
                var isSucc = false;  //线程下载文件是否成功

                // The download succeeds only if the merged length equals the content length that
                // Init read.
                if (fs.Length == lFileSizeAll) isSucc = true;
                fs.Flush();
                fs.Dispose();
                fs.Close();

                if (isSucc )    f1.LoadSucc(idlocal);
                else f1.loadFalse(idlocal);
            }
            catch(Exception)
            {
                 // Any exception during merging, deleting or callbacks is reported as a failure
                 // for the same item.
                 f1.loadFalse(idlocal);
            }
        }
        /// <summary>
        /// Set from the response's ContentLength in Init; it stays 0 if Init returned early.
        /// </summary>
        public long lFileSizeAll
        {
            get;
            private set;
        }
        public int nBufferSize
        {
            get;
            set;
        }
        //开始下载
        public void StartDownload(string strSaveFile, IdLocalpath idlocal)
        {
            // Form1 is told the item is loading before any thread starts; strSavePath is set next
            // because the timer and MergeFiles read it.
            f1.LoadingStatus(idlocal);
            strSavePath = strSaveFile; 
            //开启线程请求资源 
            for (int i = 0; i < nThreadNum; ++i)
            {
                threads[i] = new System.Threading.Thread(  StartReceive); 
                // Background threads do not keep the process alive on exit.
                threads[i].IsBackground = true; 
                threads[i].Start(); 
            }
            //每个进程结束开启merge线程
            System.Threading.Thread t_mergeFiles = new System.Threading.Thread(MergeFiles); 
         
            t_mergeFiles.IsBackground = true;
            // The merge thread starts at once and waits on the done flags itself.
            t_mergeFiles.Start(idlocal);
        }


    }
}
