/*
 * A reply carrying a numeric id and a message text.
 */
namespace priridex.Models
{
    class RightUpDataResult
    {
        public int id { get; set; }
        public string message { get; set; }
    }
}
