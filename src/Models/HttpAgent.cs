/*
 * Holds a proxy host and port; the parameterless constructor leaves ip null and port 0.
 */
namespace priridex.Models
{
   class HttpAgent
    {
        public string ip { get; set; }
        public int port { get; set; }
        public HttpAgent() { }
        public HttpAgent(string ip,int port)
        {
            this.ip = ip;
            this.port = port;
        }
    }
}
