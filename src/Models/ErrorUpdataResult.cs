/*
 * Has the same six string fields as ErrorUpdata, but the two classes share no base type, so
 * neither converts to the other.
 */
namespace priridex.Models
{
    class ErrorUpdataResult
    {
        public string timestamp { get; set; }
        public string status { get; set; }
        public string error { get; set; }
        public string exception { get; set; }
        public string message { get; set; }
        public string path { get; set; }
    }
}
