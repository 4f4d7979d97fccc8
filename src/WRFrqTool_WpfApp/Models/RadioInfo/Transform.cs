/*
 * Converts a channel's subtone between two forms: a type and code pair (0 none, 1 CTCSS, 2 CDCSS,
 * 3 inverted CDCSS) and one position in a single combined list of ComoboxItem. CodeListIndex turns
 * the pair into a position, and CodeListType and CodeListCode turn a position back. All three must
 * agree on the block sizes 55 and 84. The list is built once, on first read, and then shared by
 * every caller.
 */
using System.Collections.Generic;
using System.Linq;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 亚音码表与信道亚音值之间的换算。
    /// 信道的亚音类型：0 无，1 CTCSS，2 CDCSS 正相，3 CDCSS 反相；亚音码：CTCSS 为 0..54，CDCSS 为正相码的序号 0..83。
    /// </summary>
    public static class Transform
    {
        private const int CTCSSCount = 55;
        private const int CDCSSCount = 84;

        private static List<ComoboxItem> _CTCSS_CDCSS_CodeList;

        /// <summary>
        /// 亚音码表：无，55 个 CTCSS，84 个 CDCSS 正相，84 个 CDCSS 反相（取自 Channel_ViewModel 的码表，首次读取时生成，此后为同一个表）
        /// </summary>
        public static List<ComoboxItem> CTCSS_CDCSS_CodeList
        {
            get
            {
                // Built on first read: the CTCSS list object of a new Channel_ViewModel becomes
                // the shared list, and it is extended in place with the CDCSS list minus that
                // list's first entry.
                if (_CTCSS_CDCSS_CodeList == null)
                {
                    Channel_ViewModel tables = new Channel_ViewModel();
                    _CTCSS_CDCSS_CodeList = tables.Subvioce_CTCSS_List;
                    _CTCSS_CDCSS_CodeList.AddRange(tables.Subvioce_CDCSS_List.Skip(1));
                }
                return _CTCSS_CDCSS_CodeList;
            }
        }

        /// <summary>
        /// 亚音类型与亚音码在码表中的位置
        /// </summary>
        public static int CodeListIndex(int type, int code)
        {
            switch (type)
            {
                case 1:
                    return 1 + code;
                case 2:
                    return 1 + CTCSSCount + code;
                case 3:
                    return 1 + CTCSSCount + CDCSSCount + code;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 码表位置对应的亚音类型
        /// </summary>
        public static int CodeListType(int index)
        {
            if (index <= 0)
                return 0;
            if (index <= CTCSSCount)
                return 1;
            return index <= CTCSSCount + CDCSSCount ? 2 : 3;
        }

        /// <summary>
        /// 码表位置对应的亚音码
        /// </summary>
        public static int CodeListCode(int index)
        {
            if (index <= 0)
                return 0;
            if (index <= CTCSSCount)
                return index - 1;
            // The normal and inverted CDCSS blocks both fold to codes 0..83 through the modulo.
            // For example, index 143 gives type 3 and code (143 - 1 - 55) % 84 = 3.
            return (index - 1 - CTCSSCount) % CDCSSCount;
        }
    }
}
