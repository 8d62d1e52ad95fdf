/*
 * Builds a SQL condition from filter settings: an id range, an exact title, a db_json substring, a
 * ref_domain match and two status lists each add at most one clause, and combineStyle decides
 * whether the clauses are joined with and or with or.
 */
using priridex.Define;
using System;
using System.Collections.Generic;

namespace priridex.Models
{
    public class FiltData
    {
        public Vars.CombineStyle combineStyle { get; set; }
        public int idFrom { get; set; }
        public int idTo { get; set; }
        public string title { get; set; }
        public string db_name { get; set; }
        public string re_domain { get; set; }
        public List<int> dl_statusList { get; set; }
        public List<int> zr_statusList { get; set; }
        // 组合筛选条件语句
        public string GetSelectStr()
        {
            List<string> list = new List<string>();
            // With idFrom 0 and idTo 5 this gives "id<=5", 3 and 5 give "(id>=3 and id<=5)", 4 and
            // 4 give "id=4", 7 and 0 give "id>7", and both zero or idFrom above a nonzero idTo
            // give no clause.
            if (idFrom < idTo)
            {
                if (idFrom == 0) list.Add(string.Format("id<={0}", idTo));
                else list.Add(string.Format("(id>={0} and id<={1})", idFrom, idTo));
            }
            else if (idTo == idFrom && idFrom != 0)
            {
                list.Add(string.Format("id={0}", idFrom));
            }
            else if (idFrom > 0 && idTo == 0)
            {
                list.Add(string.Format("id>{0}", idFrom));
            }
            if (!string.IsNullOrWhiteSpace(title)) list.Add(string.Format("title='{0}'", EscapeSql(title)));
            if (!string.IsNullOrWhiteSpace(db_name))
            {
                list.Add(string.Format("db_json like '%{0}%'", EscapeSql(db_name)));
            }
            if (!string.IsNullOrWhiteSpace(re_domain))
            {
                // Uses the MySQL -> JSON path operator to compare the ref_domain key of
                // source_json with a quoted string.
                list.Add(string.Format("source_json->'$.ref_domain' ='{0}'", EscapeSql(re_domain)));
            }
            if (dl_statusList != null && dl_statusList.Count > 0)
            {
                // The integers are joined unquoted, so [1, 2] becomes "process_json->'$.dl_status'
                // in(1,2)".
                list.Add(string.Format("process_json->'$.dl_status' in({0})", string.Join(",", dl_statusList.ToArray())));
            }
            if (zr_statusList != null && zr_statusList.Count > 0)
            {
                list.Add(string.Format("process_json->'$.zr_status' in({0})", string.Join(",", zr_statusList.ToArray())));
            }
            // Null rather than an empty string when no filter is set.
            if (list.Count == 0) return null;
            else return combineStyle == Vars.CombineStyle.intersection ? string.Join(" and ", list.ToArray()) : string.Join(" or ", list.ToArray());
        }
        // 转义字符串中的引号和反斜杠
        private static string EscapeSql(string value)
        {
            // Doubles backslashes, then single quotes: a\b becomes a\\b and O'Brien becomes
            // O''Brien.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
