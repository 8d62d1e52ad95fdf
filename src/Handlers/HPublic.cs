/*
 * Wraps HttpWebRequest for the rest of the program: GetResult performs a GET and Post sends a JSON
 * body. Both return the response text read as UTF-8, or an empty string on failure, so callers
 * cannot tell an error from an empty reply.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using priridex.Models;
using priridex.Define;

namespace priridex.Handlers
{
    //本类用来定义所有的公共类
    class HPublic
    {
        public string GetResult(string url)
        {
            string result = string.Empty;
            // The Uri constructor runs outside the try, so a malformed URL throws to the caller
            // instead of returning an empty string.
            Uri uri = new Uri(url);
            HttpWebRequest httpWebRequest = WebRequest.Create(uri) as HttpWebRequest;
            // 15-second timeout; any exception during the request, including a non-success status,
            // gives an empty result.
            httpWebRequest.Timeout = 15000;
            httpWebRequest.Method = "get";
            try
            {
                HttpWebResponse response = httpWebRequest.GetResponse() as HttpWebResponse;
                Stream backStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(backStream, Encoding.UTF8);
                result = sr.ReadToEnd();
            }
            catch { }
            return result;
        }

        /// <summary>
        /// 基本的POST功能
        /// </summary>
        public string Post(string postdata, string url)
        {
            //创建一个httpWebReuqest 实例对象
            string result = string.Empty;
            HttpWebRequest hwRequest = null;
            try
            {
                hwRequest = (HttpWebRequest)WebRequest.Create(url);
            }
            catch
            {//失败返回""
                return "";
            }
            hwRequest.Method = "POST";
            hwRequest.ContentType = "application/json";
            byte[] data = Encoding.UTF8.GetBytes(postdata);
            // ContentLength is the UTF-8 byte count, not the character count, so non-ASCII JSON is
            // sent in full.
            hwRequest.ContentLength = data.Length;

            try
            {
                using (Stream stream = hwRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
            }
            catch
            {
                return "";
            }
            //得到httpWebResponse对象
            try
            {
                HttpWebResponse httpWebReponse = (HttpWebResponse)hwRequest.GetResponse();
                Stream backStream = httpWebReponse.GetResponseStream();
                using (StreamReader sr = new StreamReader(backStream, Encoding.UTF8))
                {
                    result = sr.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // For HTTP error statuses the server's error body is still returned, which is what
                // lets UpdatasubField log its message; only a failure with no response returns an
                // empty string.
                HttpWebResponse httpWebReponse = ex.Response as HttpWebResponse;
                if (httpWebReponse == null) return "";
                StreamReader sr = new StreamReader(httpWebReponse.GetResponseStream(), Encoding.UTF8, false);
                result = sr.ReadToEnd();
            }
            return result;
        }
    }
}
