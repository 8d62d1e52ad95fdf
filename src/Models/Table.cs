/*
 * The name and row count of one table.
 */
namespace priridex.Models
{
   class Table
    {
        public string table_name { get; set; }
        public int table_rows { get; set; }
    }
}
