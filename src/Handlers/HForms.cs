/*
 * Collects the form-side helpers that talk to the table service and the local disk. Service calls
 * build a URL from Vars.tableUrl, fetch it through HPublic.GetResult or Post, and deserialize the
 * JSON with Newtonsoft; a parse failure becomes an empty or default result instead of an
 * exception. GetLoadSources filters rows by Vars.loadSourceStyle and keys each kept source by id,
 * database name and month, and UpdatasubField posts results back and logs server messages to
 * Form1.sbErrorLinks. SetBaseServer can switch Vars.tableUrl to the external URL, so it must run
 * before the calls that depend on it. The remaining methods are file, hash, encryption and
 * local-address utilities.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using priridex.Models;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using priridex.Define;
using System.Net;

namespace priridex.Handlers
{
    class HForms
    {
        HPublic hp = new HPublic();
        HRegex hr = new HRegex();

        /// <summary>
        /// 获取系统中拥有的所有表
        /// </summary>
        public void GetTable(string shortName, ComboBox cb)
        {
            // The placeholder goes in at index 0 and is selected at the end; CheckSelect treats
            // that index as nothing chosen.
            cb.Items.Add("请选择");
            string url = Vars.tableUrl + "/m/storm/all";
            string strJson = hp.GetResult(url);
            List<Table> tableList = null;
            try
            {
                tableList = JsonConvert.DeserializeObject<List<Table>>(strJson);
            }
            catch { }
            // A failed request or invalid JSON leaves only the placeholder in the box.
            if (tableList != null)
            {
                tableList.ForEach(x =>
                {
                    // A table is listed only when its short name from HRegex equals shortName.
                    // Names the pattern doesn't match give an empty short name, so they appear
                    // only when shortName is empty.
                    string tShortName = hr.GetShortName(x.table_name);
                    if (shortName == tShortName)
                    {
                        cb.Items.Add(x.table_name);
                    }
                });
            }
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取数据总数
        /// </summary>
        public int GetTotal(string tableName, int pageNum, int sizeNum)
        {
            string postDataUrl = GetDataUrl(tableName, pageNum, sizeNum);
            string strJson = hp.GetResult(postDataUrl);
            AllSourceProcess all = null;
            try
            {
                all = JsonConvert.DeserializeObject<AllSourceProcess>(strJson);
            }
            catch { }
            // A failed request or an unparsable body returns 0, which looks the same as an empty
            // table.
            if (all == null)
            {
                return 0;
            }
            return all.total;
        }

        /// <summary>
        /// 获取下载数据
        /// </summary>
        public Dictionary<string, Source> GetLoadSources(string tableName, string whereStr)
        {
            Dictionary<string, Source> sDictionary = new Dictionary<string, Source>();//source 字典
            string url = string.Empty;
            // An empty filter becomes 1=1, so the URL always carries a complete where clause.
            if (string.IsNullOrWhiteSpace(whereStr)) whereStr = "1=1";
            url = string.Format("{0}/storm/where/source?table={1}&where=where {2}", Vars.tableUrl, tableName, whereStr);
            string strJson = hp.GetResult(url);

            List<LoadData> ldlist = null;
            try
            {
                ldlist = JsonConvert.DeserializeObject<List<LoadData>>(strJson);
            }
            catch { }

            if (ldlist == null) return sDictionary;
            foreach (LoadData ld in ldlist)
            {
                // Inside these cases, continue skips to the next row and break only leaves the
                // switch, which keeps the row.
                switch (Vars.loadSourceStyle)
                {
                    case Models.DowmLoad.LoadSourceStyle.odd:
                        {
                            if (ld.id % 2 == 0) continue;
                            break;
                        }

                    case Models.DowmLoad.LoadSourceStyle.even:
                        {
                            if (ld.id % 2 == 1) continue;
                            break;
                        }

                    case Models.DowmLoad.LoadSourceStyle.interval:
                        {
                            if (ld.id < Vars.loadStart) continue;
                            if (Vars.getSourceInterval != 0)
                                if ((ld.id - Vars.loadStart) % Vars.getSourceInterval != 0) continue;
                            break;
                        }
                }

                Source source = null;
                try
                {
                    // A row whose source or process JSON can't be parsed is dropped. A bad db_json
                    // leaves dbname null, and the check below drops that row as well.
                    source = JsonConvert.DeserializeObject<Source>(ld.source_json);
                }
                catch { continue; }

                Process process = null;
                try
                {
                    process = JsonConvert.DeserializeObject<Process>(ld.process_json);
                }
                catch { continue; }

                List<Dbname> dbname = null;
                try
                {
                    dbname = JsonConvert.DeserializeObject<List<Dbname>>(ld.db_json);
                }
                catch { }

                try
                {
                    // A row is kept only when it has a nonempty source URL, a cb_time and at least
                    // one database name; any exception inside this block also skips the row.
                    if (source != null && !string.IsNullOrEmpty(source.source) && process != null && process.cb_time != null && dbname != null && dbname.Count > 0)
                    {
                        // Only the first database name is used. The stored key also appends
                        // cb_time formatted as yyyyMM, so id 42 with database abc gives "42 abc "
                        // followed by six year-month digits. If Add meets an existing key it
                        // throws, the catch swallows it, and the first entry stays.
                        string tempkey = ld.id + " " + dbname[0].db_name;
                        if (!sDictionary.Keys.Contains(tempkey))
                            sDictionary.Add(ld.id + " " + dbname[0].db_name + " " + process.cb_time.ToString("yyyyMM"), source);
                    }
                }
                catch { }
            }
            return sDictionary;
        }

        /// <summary>
        /// 获取的数据的请求url
        /// </summary>
        /// <param name="tableName">表名</param>
        public string GetDataUrl(string tableName, int pageNum, int sizeNum)
        {
            // Asks only for rows where both source_json and process_json are present, sorted by id
            // with the newest first; pageNum and sizeNum are passed through unchanged.
            string urlPara = "table=" + tableName + "&where=where source_json is not null and process_json is not null&" + "page=" + pageNum + "&size=" + sizeNum + "&sort=id&dir=desc"; //在这里可以选择更新类型
            return Vars.tableUrl + "/storm/where?" + urlPara;
        }

        //回写数据
        public bool UpdatasubField(UpData updata)
        {
            if (updata == null) return false;
            string jsonStr = JsonConvert.SerializeObject(updata);
            string strUrl = Vars.tableUrl + "/storm/update";
            string returnResult = hp.Post(jsonStr, strUrl);

            // Only an empty JSON array counts as success. Anything else returns false, including
            // the empty string Post gives on failure.
            if (returnResult == "[]")
            {
                return true;
            }
            else
            {
                List<RightUpDataResult> obj = null;
                try
                {
                    // The reply is first read as a list and only the first message is logged. If
                    // that throws, for example on an empty list where obj[0] fails, the reply is
                    // read again as a single error object.
                    obj = JsonConvert.DeserializeObject<List<RightUpDataResult>>(returnResult);
                    if (!string.IsNullOrEmpty(obj[0].message))
                        Form1.sbErrorLinks.AppendLine(updata.ids + ":" + obj[0].message);
                }
                catch
                {
                    ErrorUpdataResult objError = null;
                    try
                    {
                        objError = JsonConvert.DeserializeObject<ErrorUpdataResult>(returnResult);
                        if (!string.IsNullOrEmpty(objError.message))
                            Form1.sbErrorLinks.AppendLine(updata.ids + ":" + objError.message);
                    }
                    catch { }
                }
                return false;
            }
        }

        //判断实体的属性是否都为空
        public bool IsAllNull(object ob)
        {
            // Returns true for null or when every public instance property reads as null. A
            // value-type property is never null, so any such property makes the result false.
            bool result = true;
            if (ob == null) return true;

            Type _type = ob.GetType();
            System.Reflection.PropertyInfo[] _array = _type.GetProperties();

            foreach (System.Reflection.PropertyInfo pi in _array)
            {
                object proValue = pi.GetValue(ob, null);
                if (proValue != null)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 保存错误监测链接
        /// </summary>
        public void Write(string path, string content)
        {
            if (File.Exists(path))
            {
                // An existing file is truncated and rewritten with the system default encoding and
                // no trailing newline.
                FileStream fs = new FileStream(path, FileMode.Create);
                //获得字节数组
                byte[] data = System.Text.Encoding.Default.GetBytes(content);
                //开始写入
                fs.Write(data, 0, data.Length);
                //清空缓冲区、关闭流
                fs.Flush();
                fs.Close();
            }
            else
            {
                // A new file is created through StreamWriter, which writes UTF-8 and adds a
                // newline after the content.
                StreamWriter sw = new StreamWriter(path, true);
                sw.WriteLine(content.ToCharArray());
                sw.Close();
            }
        }

        /// <summary>
        /// 检查是否有未选择项
        /// </summary>
        public string CheckSelect(ComboBox cb1, ComboBox cb2)
        {
            // Returns an empty string when both boxes have a real item selected; otherwise it
            // returns one line for each missing choice.
            StringBuilder sb = new StringBuilder();

            //检验是否选择路径
            if (cb1.SelectedIndex <= 0)
            {
                sb.AppendLine("请选择路径");
            }
            //检验是否选择数据库
            if (cb2.SelectedIndex <= 0)
            {
                sb.AppendLine("请选择要操作的数据库");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 检查链接
        /// </summary>
        public bool CheckUrl(string url, ref string contentType)
        {
            // Returns true only for a 200 response. contentType becomes gzip only for a
            // gzip-encoded PDF, empty when there is no encoding, and deflate for deflate; in any
            // other case it keeps the caller's value.
            bool result = false;
            HttpWebRequest request = null;
            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;
                // Both the connect and the read/write timeouts are 240000 ms, which is four
                // minutes.
                request.Timeout = 240000;
                request.KeepAlive = false;
                request.ReadWriteTimeout = 240000;
                request.Headers.Add("Accept-Encoding: gzip, deflate");
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                string strContentType = response.ContentType.ToLower();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    result = true;
                    string strcontentEncoding = response.ContentEncoding.ToLower();
                    if (strcontentEncoding.Contains("gzip"))
                    {
                        if (strContentType.Contains("pdf"))
                            contentType = "gzip";
                    }
                    else if (string.IsNullOrEmpty(strcontentEncoding))
                        contentType = "";
                    else if (strcontentEncoding.Contains("deflate"))
                        contentType = "deflate";
                }
            }
            catch
            {
                string[] res = url.Split(new string[] { "//", "/" }, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder sourcePath = new StringBuilder();
                sourcePath.Append("\\");
                bool hasFound = true;
                foreach (string r in res)
                {
                    if (hasFound)
                    {
                        sourcePath.Append(r);
                        hasFound = false;
                    }
                    else
                    {
                        sourcePath.Append("\\");
                        sourcePath.Append(r);
                    }
                }

                if (File.Exists(@url))
                    MessageBox.Show("yes");
            }
            finally
            {
                // Aborting in finally ends the request whether it succeeded or threw.
                if (request != null)
                    request.Abort();
            }
            return result;
        }

        /// <summary>
        /// 清空缓存
        /// </summary>
        public void DeleTmp()//删除一切临时文件
        {
            // Only *.tmp files directly in the startup folder are removed. A file that can't be
            // deleted throws out of the loop, and later files are left in place.
            string[] filenames = Directory.GetFiles(Application.StartupPath, "*.tmp");
            foreach (string filename in filenames)
            {
                File.Delete(filename);
            }
        }

        /// <summary>
        /// 获取本机的Ip地址
        /// </summary>
        public string GetIp()
        {
            string myip = string.Empty;
            // Keeps the last IPv4 address in the host's list (InterNetwork is the IPv4 family), or
            // returns an empty string when there is none.
            System.Net.IPAddress[] addressList = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
            foreach (System.Net.IPAddress add in addressList)
            {
                if (add.AddressFamily.ToString() == "InterNetwork")
                {
                    myip = add.ToString();
                }
            }
            return myip;
        }

        /// <summary>
        /// 加密字符串
        /// </summary>
        public string EncodeStr(string ss)
        {
            // Rijndael with its default 128-bit block, a 32-byte key, ECB mode (so no IV) and
            // PKCS7 padding, returned as Base64. DecodeStr reverses it only because it uses the
            // same key and settings.
            byte[] key = Encoding.UTF8.GetBytes("12345678901234567890123456789012");
            byte[] inputByteArray = Encoding.UTF8.GetBytes(ss);

            RijndaelManaged rm = new RijndaelManaged();
            rm.Key = key;
            rm.Mode = CipherMode.ECB;
            rm.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rm.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);

            return Convert.ToBase64String(resultArray);
        }

        /// <summary>
        /// 解密字符串
        /// </summary>
        public string DecodeStr(string ss)
        {
            byte[] key = Encoding.UTF8.GetBytes("12345678901234567890123456789012");
            // The input must be Base64 produced by EncodeStr. Other text throws FormatException or
            // CryptographicException, and nothing here catches it.
            byte[] inputByteArray = Convert.FromBase64String(ss);

            RijndaelManaged rm = new RijndaelManaged();
            rm.Key = key;
            rm.Mode = CipherMode.ECB;
            rm.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rm.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);

            return Encoding.UTF8.GetString(resultArray);
        }
        /// <summary>
        /// 创建txt文件
        /// </summary>
        public void CreateTxt(string path, string content)
        {
            // FileMode.Create replaces any existing file, and StreamWriter writes the content as
            // UTF-8.
            FileStream fs1 = new FileStream(path, System.IO.FileMode.Create);
            StreamWriter sw = new StreamWriter(fs1);
            sw.Write(content);
            sw.Flush();
            sw.Close();
            fs1.Close();
        }

        /// <summary>
        /// 读取Text文件
        /// </summary>
        public string ReadTxt(string path)
        {
            string content = "";
            StreamReader sr = new StreamReader(path, Encoding.UTF8);
            content = sr.ReadToEnd();
            sr.Close();
            return content;
        }

        /// <summary>
        /// 获取文件的MD5特征码
        /// </summary>
        public string GetMD5HashFromFile(string fileName)//获取文件的MD5
        {
            try
            {
                // FileShare.ReadWrite lets the file be hashed while another process still has it
                // open for writing.
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();
                //MD5
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits, so the result is 32 characters.
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // On any failure a message box is shown and an empty string is returned, so
                // callers must check for it.
                MessageBox.Show("GetMD5HashFromFile() fail,error:" + ex.Message);
                return "";
            }
        }

        public static TitleRefdomainDbname GetTitleRefdomainDbname(object tableobj)
        {
            // tableobj must not be null, since ToString is called on it. The method returns null
            // when the request fails or the body doesn't deserialize into the model.
            string tablename = tableobj.ToString();
            TitleRefdomainDbname tmodel = null;
            string getUrl = Vars.tableUrl + "/storm/search/gather1?table=" + tablename;
            HPublic hp = new HPublic();
            string result = hp.GetResult(getUrl);
            try
            {
                tmodel = JsonConvert.DeserializeObject<TitleRefdomainDbname>(result);
            }
            catch { }
            return tmodel;
        }

        double oldSum = 0;
        public void ShowSpeed(ListView lv, double sum)
        {
            // Only stores the latest sum; the list view is not touched.
            oldSum = sum;
        }

        public void SetBaseServer(ToolStripStatusLabel tsslInOut)
        {
            // Probes the internal base URL and then the external one, each time expecting the
            // exact body "yes". On external success it replaces Vars.tableUrl, so every later URL
            // built from it goes to the external server. GetResult returns an empty string on any
            // error, so a timeout counts as not reachable.
            string strUrl = "/storm/text";
            string dataResult = hp.GetResult(Vars.tableUrl + strUrl);
            if (dataResult == "yes")
            {
                tsslInOut.Text = "内网";
            }
            else
            {
                string dataOutResult = hp.GetResult(Vars.tableOutUrl + strUrl);
                if (dataOutResult == "yes")
                {
                    Vars.tableUrl = Vars.tableOutUrl;
                    tsslInOut.Text = "外网";
                }
                else
                {
                    tsslInOut.Text = "内外网不可用";
                }
            }
        }

        //单线程下载
        public bool DownloadDanThread(string url, string path)
        {
            bool result = false;
            //创建一个临时文件夹，临时文件夹当前目录
            string strTempPath = Path.GetDirectoryName(path) + "\\temp";
            Directory.CreateDirectory(strTempPath);
            string tempFileToSave = strTempPath + "\\" + Path.GetFileName(path) + ".temp";
            if (File.Exists(tempFileToSave))
            {
                File.Delete(tempFileToSave);
            }
            FileStream fs = null;
            HttpWebResponse response = null;
            try
            {
                fs = new FileStream(tempFileToSave, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                response = request.GetResponse() as HttpWebResponse;
                Stream responseSteam = response.GetResponseStream();
                byte[] bArr = new byte[1024];
                // Reads 1024-byte chunks until Read returns 0, adding each chunk's size to the
                // shared counter Form1.newSum.
                int size = responseSteam.Read(bArr, 0, bArr.Length);
                while (size > 0)
                {
                    fs.Write(bArr, 0, size);
                    Form1.newSum += size;
                    size = responseSteam.Read(bArr, 0, bArr.Length);
                }
                fs.Close();
                responseSteam.Close();

                // File.Move throws if the destination exists, so any old file is deleted first.
                if (File.Exists(path)) File.Delete(path);
                File.Move(tempFileToSave, path);
                result = true;
            }
            catch (Exception ex)
            {
                // The temp file stays in the temp folder after a failure; it is deleted at the
                // start of the next attempt for the same path.
                if (fs != null) fs.Close();
                if (response != null) response.Close();
                MessageBox.Show(ex.Message);
                result = false;
            }
            return result;
        }
    }
}
