/*
 * Lists four row-selection styles for loading sources and maps each one to its Chinese display
 * label.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using priridex.Define;

namespace priridex.Models
{
   public class DowmLoad
    {
        /// <summary>
        /// 载入率取值范围
        /// </summary>
        public enum LoadSourceStyle
        {
            /// <summary>
            /// The dictionary below has an entry for each of the four members, so a lookup by any
            /// enum value finds a label.
            /// </summary>
            every,
            odd,
            even,
            interval
        }
        /// <summary>
        /// 载入率取值范围
        /// </summary>
        public static Dictionary<LoadSourceStyle, string> allDowmLoadSource = new Dictionary<LoadSourceStyle, string> {
            { LoadSourceStyle.every,"每一行"},
            { LoadSourceStyle.odd,"奇数行"},
            { LoadSourceStyle.even,"偶数行"},
            { LoadSourceStyle.interval,"每隔几行"}
        };
    }
}
