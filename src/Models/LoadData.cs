/*
 * Holds a record id and three JSON columns as raw strings, with no parsing here.
 */
namespace priridex.Models
{
    //导源时，数据源
    public class LoadData
    {
        public int id { get; set; }
        public string source_json { get; set; }
        public string process_json { get; set; }
        public string db_json { get; set; }
    }
}
