/*
 * A flat row in which every field, id and cb_time included, is a string, so no parsing or type
 * checks happen here.
 */
namespace priridex.Models
{
    public class LoadModel
    {
        public string id { get; set; }
        public string dbname { get; set; }
        public string filename { get; set; }
        public string source { get; set; }
        public string ref_domain { get; set; }
        public string cb_time { get; set; }
    }
}
