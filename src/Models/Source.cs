/*
 * Describes one source file: where it came from, its names and type, its MD5 values, local and
 * remote paths, and a publish URL, all as strings.
 */
namespace priridex.Models
{
    public class Source
    {
        public string source { get; set; }
        public string source_md5 { get; set; }
        public string ref_page { get; set; }
        public string ref_domain { get; set; }
        public string organization { get; set; }
        public string file_name { get; set; }
        public string file_type { get; set; }
        public string file_md5 { get; set; }
        public string local_path { get; set; }
        public string remote_path { get; set; }
        public string urlforpublish { get; set; }
        public string file_origin_name { get; set; }
    }
}
