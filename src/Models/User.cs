/*
 * IdLocalpath pairs a record id with a local file path, and CHttpDownload passes it unchanged to
 * the Form1 status callbacks. User carries the fields of a login reply, such as token, role and
 * the success flag.
 */
using System.Security;
using System.Windows.Forms;

namespace priridex.Models
{
    public class IdLocalpath
    {
        public int id { get; set; }
        public string localpath { get; set; }
        public IdLocalpath() { }
        public IdLocalpath(int id,string localpath)
        {
            this.id = id;
            this.localpath = localpath;
        }
        /// <summary>
        /// Leaves localpath null, for callers that only have an id.
        /// </summary>
        public IdLocalpath(int id)
        {
            this.id = id;
            localpath = null;
        }
    }

    public class User
    {
        public string user_id { get; set; }
        public string nickname { get; set; }

        public int role { get; set; }
        public string shortName { get; set; }

        public string oid { get; set; }
        public string token { get; set; }
        public string ip { get; set; }
        public string icon { get; set; }
        public string message { get; set; }
        public string grantType { get; set; }
        public bool success { get; set; }
        public string product { get; set; }
    }
}
