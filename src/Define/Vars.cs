/*
 * Holds process-wide static settings and shared state: the client id and service base URLs read
 * from appSettings when the class is first used, the logged-in user, download and row-selection
 * settings, status enums with display labels, and the JSON field names used when writing results
 * back. Every member is static, so any form or handler reads and changes the same values, and
 * nothing shown here locks them.
 */
using System.Collections.Generic;
using priridex.Models;
using System.Configuration;
using System.Net;
using System.Drawing;
using priridex.Handlers;

namespace priridex.Define
{
    //对常亮进行定义
    public class Vars
    {
        /// <summary>
        /// Each URL is read once from the config file; a missing key leaves the field null, and
        /// tableUrl can later be replaced by tableOutUrl in HForms.SetBaseServer.
        /// </summary>
        public static string clientId = ConfigurationManager.AppSettings["clientId"];
        public static string userUrl = ConfigurationManager.AppSettings["userUrl"];
        public static string macUrl = ConfigurationManager.AppSettings["macUrl"];
        public static string tableUrl = ConfigurationManager.AppSettings["tableUrl"];
        public static string tableOutUrl = ConfigurationManager.AppSettings["tableOutUrl"];

        //用户相关
        public static User user = null;

        public static int maxThreadNum = 4;  //最大的线程数
        public static int maxLoadOneTime = 10; //最大的一次下载数据量
        public static int downing = 0;

        //程序刷新相关
        public static Point setFormLocation = new Point();

        public static string dataTable = string.Empty;//当前正在处理的表

        #region  公共属性
        //平台设置相关
        public static WebProxy wp = new WebProxy("192.168.1.147", 808);

        public static string ip = null;

        #region old
        //下载 源 列表相关
        public static bool running = true;  //控制程序的执行状态  false 暂停
        public static bool useAgent = false; //是否使用代理
        public static int sizeNum = 500;

        //与配置表相关
        //视图下载相关
        public static int waitInterrupt = 0;  //下载之间的时间间隔

        /// <summary>
        /// Picks which rows GetLoadSources keeps by row id: odd, even, or interval. Any other
        /// value, including every, matches no case there and so keeps all rows.
        /// </summary>
        public static Models.DowmLoad.LoadSourceStyle loadSourceStyle = Models.DowmLoad.LoadSourceStyle.every;
        /// <summary>
        /// Used only in interval mode. Rows with id below loadStart are skipped, and when this
        /// value is nonzero only ids where (id - loadStart) is a multiple of it are kept. For
        /// example, loadStart 10 and interval 3 keep 10, 13, 16 and so on; zero keeps every id from
        /// loadStart up.
        /// </summary>
        public static int getSourceInterval = 0;
        public static int loadStart = 0;

        /// <summary>
        /// The default filter selects only rows whose dl_status is waitload.
        /// </summary>
        public static FiltData filtData = new FiltData() { dl_statusList = new List<int>() { (int)downLoadStatus.waitload } };
        #endregion

        //下载文件的相关
        public enum downLoadStatus
        {
            /// <summary>
            /// notLoad, waitload and loading take 0, 1 and 2 by position, while the later values
            /// are set explicitly to 4, 8 and 16.
            /// </summary>
            notLoad = 0,
            waitload,  //已经加载的
            loading,
            errorLoad = 4,
            loadSuccess = 8,
            checkSuccess = 16
        }
        /// <summary>
        /// Each label ends with the numeric code, so loading shows as its text followed by " 2".
        /// loadSuccess and checkSuccess have no entry, so indexing with them throws
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<downLoadStatus, string> dl_statusDic = new Dictionary<downLoadStatus, string>() 
        { 
            { downLoadStatus.notLoad, "未下载 " + (int)downLoadStatus.notLoad }, 
            { downLoadStatus.waitload, "等待下载 " + (int)downLoadStatus.waitload } ,
            { downLoadStatus.loading, "下载中 " + (int)downLoadStatus.loading } ,
            {downLoadStatus.errorLoad,"下载错误 " + (int)downLoadStatus.errorLoad}
        };
        public enum CombineStyle
        {
            union,
            intersection
        }

        //注入相关
        public enum zhuruStatus
        {
            hasZhuRu = 0,
            hasSubmitCheck = 1
        }
        public static Dictionary<zhuruStatus, string> zr_statusDic = new Dictionary<zhuruStatus, string>() 
        { 
            { zhuruStatus.hasZhuRu, "已注入 " + (int)zhuruStatus.hasZhuRu }, 
            { zhuruStatus.hasSubmitCheck, "已提交检查 " + (int)zhuruStatus.hasSubmitCheck } ,
        };

        //添加需要的字段名称
        public const string fieldProcess_json = "process_json";
        /// <summary>
        /// Column and sub-field names that identify which JSON values are written back to the table
        /// service.
        /// </summary>
        public const string Subfielddl_status = "dl_status";
        public const string fieldSource_json = "source_json";
        public const string fieldSublocal_path = "local_path";
        public const string fieldSubfile_type = "file_type";
        public const string fieldSubfile_md5 = "file_md5";
        public const string fieldSubFile_size = "file_size";

        public const string fieldEvaluation_json = "evaluation_json";
        public const string fieldSubPages = "pages";
        public const string fieldSubWords = "words";

        /// <summary>
        /// A one-second timer shared by the whole process; it is created here but not started, so
        /// its user must attach Elapsed and call Start.
        /// </summary>
        public static System.Timers.Timer timer = new System.Timers.Timer(1000);
        public static double lengthBefore = 0;
        public static double lengthAfter = 0;
        #endregion
    }
}
