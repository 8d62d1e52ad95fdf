/*
 * Holds workflow state grouped by the prefixes cb, zr and zj, each with a user, a DateTime, an int
 * status and a comment, plus dl_status, from_tool and group_code; any DateTime left unset is
 * DateTime.MinValue.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace priridex.Models
{
    public class Process
    {
        public string cb_user { get; set; }
        public DateTime cb_time { get; set; }
        public int cb_status { get; set; }
        public string cb_comment { get; set; }
        public int dl_status { get; set; }
        public string zr_user { get; set; }
        public DateTime zr_time { get; set; }
        public int zr_status { get; set; }
        public string zr_comment { get; set; }
        public string zj_user { get; set; }
        public DateTime zj_time { get; set; }
        public int zj_status { get; set; }
        public string zj_comment { get; set; }
        public string from_tool { get; set; }
        public string group_code { get; set; }

    }
}
