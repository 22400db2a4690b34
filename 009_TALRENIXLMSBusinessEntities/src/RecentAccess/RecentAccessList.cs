/*
 * Keeps a most-recent-first list of RecentAccessItem entries and turns it to and from one
 * '|'-joined string, with each piece produced or parsed by RecentAccessItem itself.
 */
using System;
using System.Collections.Generic;

namespace TALRENIX.LMS.BusinessEntities.RecentAccess
{
    /// <summary>
    /// 最近访问列表：最近访问的排在最前，以字符串形式保存在Cookie中
    /// </summary>
    public class RecentAccessList
    {
        /// <summary>
        /// 列表中各项之间的分隔符（项内各字段以逗号分隔）
        /// </summary>
        const char ItemSeparator = '|';

        List<RecentAccessItem> m_RecentAccessItems = new List<RecentAccessItem>();
        /// <summary>
        /// 最近访问项，最近的在前
        /// </summary>
        public List<RecentAccessItem> RecentAccessItems
        {
            get { return m_RecentAccessItems; }
        }

        public RecentAccessList()
        {
        }

        /// <summary>
        /// 由ConvertToString生成的字符串还原列表，任何一项格式有误都抛出FormatException
        /// </summary>
        public RecentAccessList(string FormatStr)
        {
            // A null FormatStr throws NullReferenceException here; an empty one yields an empty
            // list.
            foreach (string item in FormatStr.Split(ItemSeparator))
            {
                // Empty pieces are skipped, so a doubled or trailing '|' adds no item.
                if (item.Length > 0)
                    m_RecentAccessItems.Add(new RecentAccessItem(item));
            }
        }

        /// <summary>
        /// 加到最前；已有的相同项先移除
        /// </summary>
        public void Insert(RecentAccessItem item)
        {
            // Removes every entry for which old == item holds before inserting, so re-adding an
            // entry leaves one copy, moved to index 0.
            m_RecentAccessItems.RemoveAll(delegate(RecentAccessItem old) { return old == item; });
            m_RecentAccessItems.Insert(0, item);
        }

        /// <summary>
        /// 转换为字符串
        /// </summary>
        public string ConvertToString()
        {
            string[] items = new string[m_RecentAccessItems.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = m_RecentAccessItems[i].ConvertToString();
            }
            // An empty list gives "", which the string constructor turns back into an empty list.
            return string.Join(ItemSeparator.ToString(), items);
        }
    }
}
