/*
 * Keeps parameter templates in a static table keyed by connection string and command text, and
 * hands out cloned parameters on each read.
 */
using System;
using System.Collections;
using System.Data.Odbc;

namespace OdbcSpace
{
    /// <summary>
    /// 按连接字符串和命令文本缓存参数数组；取出的是副本，调用者可以自由设置参数值。
    /// </summary>
    public sealed class OdbcHelperParameterCache
    {
        private OdbcHelperParameterCache() { }

        /// <summary>
        /// The synchronized wrapper routes concurrent reads and writes from different requests
        /// through one lock.
        /// </summary>
        private static Hashtable paramCache = Hashtable.Synchronized(new Hashtable());

        public static void CacheParameterSet(string connectionString, string commandText, params OdbcParameter[] commandParameters)
        {
            // An example key is "cs:select ...". A second call with the same pair replaces the
            // entry, and the array passed in is stored as is.
            paramCache[connectionString + ":" + commandText] = commandParameters;
        }

        /// <summary>
        /// 没有缓存时返回 null
        /// </summary>
        public static OdbcParameter[] GetCachedParameterSet(string connectionString, string commandText)
        {
            OdbcParameter[] cached = (OdbcParameter[])paramCache[connectionString + ":" + commandText];
            if (cached == null)
                return null;
            OdbcParameter[] copies = new OdbcParameter[cached.Length];
            // Each parameter is cloned, so values a caller sets never reach the cached template or
            // other callers.
            for (int i = 0; i < cached.Length; i++)
                copies[i] = (OdbcParameter)((ICloneable)cached[i]).Clone();
            return copies;
        }
    }
}
