/*
 * Groups three string lists for titles, reference domains and database names. The constructor
 * stores the given list references without copying them, so later changes to those lists show
 * here.
 */
using System.Collections.Generic;

namespace priridex.Models
{
    public class TitleRefdomainDbname
    {
        public List<string> titleList { get; set; }
        public List<string> refDomainList { get; set; }
        public List<string> dbNameList { get; set; }
        public TitleRefdomainDbname() { }
        public TitleRefdomainDbname(List<string> titleList,List<string> refDomainList,List<string> dbNameList) {
            this.titleList = titleList;
            this.refDomainList = refDomainList;
            this.dbNameList = dbNameList;
        }
    }
}
