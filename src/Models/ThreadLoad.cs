/*
 * Bundles a record id with its Source and Process pair, a target file name, a total size and an
 * HTTP request.
 */
using System.Collections.Generic;

namespace priridex.Models
{
   class ThreadLoad
    {
        public KeyValuePair<int, KeyValuePair<Source, Process>> kv { get; set; }
        public string fileFullName { get; set; }
        public long fileSizeAll { get; set; }
        public System.Net.HttpWebRequest request { get; set; }
    }
}
