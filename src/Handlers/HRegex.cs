/*
 * Pulls the short name from a table name of the form rec_cb_<name>_<four digits>.
 */
using System.Text.RegularExpressions;

namespace priridex.Handlers
{
    //正则表达式处理
    class HRegex
    {
         /// <summary>
         /// The greedy group stops at the last _dddd, so rec_cb_abc_1234_5678 gives abc_1234, and a
         /// name with no match gives an empty string.
         /// </summary>
         Regex userShortName = new Regex(@"(rec_cb_){1}(?<tableShortName>.*)(_\d{4}){1}");

         public string GetShortName(string tableName)
         {
             return userShortName.Match(tableName).Groups["tableShortName"].Value;
         }
    }
}
