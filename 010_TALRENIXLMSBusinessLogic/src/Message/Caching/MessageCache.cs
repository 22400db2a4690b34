/*
 * Caches announcement tables for two views, learning-center and university, in a business cache.
 * Each Add, Get and Remove call first reads that view's cache configuration by enum name. When
 * caching is disabled, Add and Remove do nothing and Get returns null. The entry key is built from
 * the configured key prefix, every criterion and the row count. Reads and removals therefore only
 * reach an entry stored with equal criteria and rows.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

using System.Transactions;
using TALRENIX.LMS.BusinessLogic.Logging;


using System.Collections;
using Open.Foundation.Utils.BizCache;
using Open.Foundation.Utils;

using TALRENIX.LMS.BusinessLogic.Caching;

namespace TALRENIX.LMS.BusinessLogic.Message.Caching
{
    internal class MessageCache
    {
        /// <summary>
        /// Builds the prefix, then key_value, for each criterion, then rows_N. For prefix Msg,
        /// criteria {type: 2} and rows 5, the key is Msgtype_2,rows_5.
        /// </summary>
        private static string GetCacheKey(string initKey, Hashtable criteria, int rows)
        {
            StringBuilder strKey = new StringBuilder(initKey);
            foreach (string key in criteria.Keys)
            {
                // Every criterion value must be non-null because ToString is called on it. The
                // parts follow the Hashtable's enumeration order.
                strKey.Append(key + "_" + criteria[key].ToString() + ",");
            }
            strKey.Append("rows_" + rows.ToString());
            return strKey.ToString();
        }

        /// <summary>
        /// 添加学习中心公告信息
        /// </summary>
        /// <param name="criteria">查询条件</param>
        /// <param name="rows">显示行</param>
        /// <param name="Message">公告信息</param>
        public static void AddLearningCenterMessage(Hashtable criteria, int rows, DataTable Message)
        {
            // The configuration item supplies the on/off switch, the key prefix and the cache
            // duration; when it is disabled the table is not stored.
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.MessageLearningCenter.ToString());
            if (config.Enabled)
            {
                CacheHelper.Add(GetCacheKey(config.CacheKey, criteria, rows), Message, config.CacheDuration);
            }
        }
        /// <summary>
        /// 得到学习中心公告信息
        /// </summary>
        /// <param name="criteria">查询条件</param>
        /// <param name="rows">显示行</param>
        /// <returns>公告信息</returns>
        public static DataTable GetLearningCenterMessage(Hashtable criteria, int rows)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.MessageLearningCenter.ToString());
            if (config.Enabled)
            {
                // The cached object is cast straight to DataTable, so only DataTable values may be
                // stored under these keys.
                return (DataTable)CacheHelper.Get(GetCacheKey(config.CacheKey, criteria, rows));
            }
            else
                return null;
        }
        /// <summary>
        /// 移除学习中心公告信息
        /// </summary>
        /// <param name="criteria">查询条件</param>
        /// <param name="rows">显示行</param>
        public static void RemoveLearningCenterMessage(Hashtable criteria, int rows)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.MessageLearningCenter.ToString());
            if (config.Enabled)
            {
                // Removal must use the same criteria and row count as the Add call, since the key
                // is rebuilt from them.
                CacheHelper.Remove(GetCacheKey(config.CacheKey, criteria, rows));
            }
        }

        /// <summary>
        /// 添加院校公告信息
        /// </summary>
        /// <param name="criteria">查询条件</param>
        /// <param name="rows">显示行</param>
        /// <param name="Message">公告信息</param>
        public static void AddUniversityMessage(Hashtable criteria, int rows, DataTable Message)
        {
            // Same flow as the learning-center methods, but driven by the MessageUniversity
            // configuration item, which supplies its own switch, prefix and duration.
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.MessageUniversity.ToString());
            if (config.Enabled)
            {
                CacheHelper.Add(GetCacheKey(config.CacheKey, criteria, rows), Message, config.CacheDuration);
            }
        }
        /// <summary>
        /// 得到院校公告信息
        /// </summary>
        /// <param name="criteria">查询条件</param>
        /// <param name="rows">显示行</param>
        /// <returns>公告信息</returns>
        public static DataTable GetUniversityMessage(Hashtable criteria, int rows)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.MessageUniversity.ToString());
            if (config.Enabled)
            {
                return (DataTable)CacheHelper.Get(GetCacheKey(config.CacheKey, criteria, rows));
            }
            else
                return null;
        }
        /// <summary>
        /// 移除院校公告信息
        /// </summary>
        /// <param name="criteria">查询条件</param>
        /// <param name="rows">显示行</param>
        public static void RemoveUniversityMessage(Hashtable criteria, int rows)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.MessageUniversity.ToString());
            if (config.Enabled)
            {
                CacheHelper.Remove(GetCacheKey(config.CacheKey, criteria, rows));
            }
        }
    }
}
