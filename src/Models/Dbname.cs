/*
 * Pairs a database name with its category, both as strings.
 */
namespace priridex.Models
{
   class Dbname
    {
        public string db_name { get; set; }
        public string category { get; set; }
    }
}
