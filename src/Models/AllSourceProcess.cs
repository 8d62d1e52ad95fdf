/*
 * Holds one page of a paged listing: the total count, page number, page size, sort field and
 * direction, a message of any shape, and the records themselves.
 */
using priridex.Forms;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace priridex.Models
{
    public class AllSourceProcess
    {
        public int total { get; set; }
        /// <summary>
        /// Inside this class, List resolves to the nested record type below, not to the generic
        /// System.Collections.Generic.List.
        /// </summary>
        public List[] list { get; set; }
        public int page { get; set; }
        public int size { get; set; }
        public string sort { get; set; }
        public string dir { get; set; }
        public object message { get; set; }

        /// <summary>
        /// One record; each *_json property is kept as plain text, and nothing in this class parses
        /// it.
        /// </summary>
        public class List
        {

            public int id { get; set; }
            public string gui { get; set; }

            public string doc_type { get; set; }

            public string title { get; set; }

            public string subject { get; set; }

            public string description { get; set; }

            public string location { get; set; }

            public string source_json { get; set; }

            public string process_json { get; set; }

            public string series_json { get; set; }

            public string db_json { get; set; }

            public string publish_json { get; set; }

        }

    }
}
