/*
 * Describes setting a field, and optionally a sub-field, to val for the rows listed in ids within
 * a table; bbase defaults to "storm" when built through the constructor.
 */
using System.Collections.Generic;

namespace priridex.Models
{
    public class UpData
    {
        /// <summary>
        /// Serialized under the JSON name base, because base is a C# keyword.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "base")]
        public string bbase { get; set; }
        public string table { get; set; }
        public string field { get; set; }
        public string subField { get; set; }
        public object val { get; set; }
        public List<int> ids { get; set; }
        public UpData() { }
        public UpData(string table, string field,string subField, object val, List<int> ids, string bbase= "storm")
        {
            this.table = table;
            this.field = field;
            this.subField = subField;
            this.val = val;
            this.ids = ids;
            this.bbase = bbase;
        }
    }
}
