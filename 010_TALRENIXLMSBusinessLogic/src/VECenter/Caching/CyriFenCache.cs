/*
 * Caches statistics DataTables under the CyriFen business cache configuration. Each public Get/Add
 * pair passes the report name, its conditions and the date to the shared private Get and Add.
 * These read the configuration on every call, build the key the same way, and do nothing when
 * caching is disabled. A Get finds what an Add stored only if both pass the same values in the
 * same order, so changing one side's parameters means changing the other.
 */
using System.Data;
using TALRENIX.LMS.BusinessLogic.Caching;
using Open.Foundation.Utils.BizCache;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.BusinessLogic.VECenter.Caching
{
    /// <summary>
    /// 国培统计分析缓存：每张统计表按报表名、查询条件和日期（yyyyMMdd）缓存
    /// </summary>
    internal class CyriFenCache
    {
        /// <summary>
        /// The report name is the first key segment, which keeps different reports with equal
        /// conditions apart.
        /// </summary>
        public static DataTable GetGpProvinceStatistic(int levelType, string date)
        {
            return Get("GpProvinceStatistic", levelType, date);
        }

        public static void AddGpProvinceStatistic(int levelType, string date, DataTable table)
        {
            Add(table, "GpProvinceStatistic", levelType, date);
        }

        public static DataTable GetGpProvinceLevelStatistic(int levelType, string date)
        {
            return Get("GpProvinceLevelStatistic", levelType, date);
        }

        public static void AddGpProvinceLevelStatistic(int levelType, string date, DataTable table)
        {
            Add(table, "GpProvinceLevelStatistic", levelType, date);
        }

        public static DataTable GetGpQxStatistic(string province, int specialityID, int showQuxian, string date)
        {
            return Get("GpQxStatistic", province, specialityID, showQuxian, date);
        }

        public static void AddGpQxStatistic(string province, int specialityID, int showQuxian, string date, DataTable table)
        {
            Add(table, "GpQxStatistic", province, specialityID, showQuxian, date);
        }

        public static DataTable GetGpClassQxStatistic(string provinceCode, string lcenterCode, int showQuxian, string date)
        {
            return Get("GpClassQxStatistic", provinceCode, lcenterCode, showQuxian, date);
        }

        public static void AddGpClassQxStatistic(string provinceCode, string lcenterCode, int showQuxian, string date, DataTable table)
        {
            Add(table, "GpClassQxStatistic", provinceCode, lcenterCode, showQuxian, date);
        }

        public static DataTable GetGpStudentStatistic(string provinceCode, string lcenterCode, string quxian, string date)
        {
            return Get("GpStudentStatistic", provinceCode, lcenterCode, quxian, date);
        }

        public static void AddGpStudentStatistic(string provinceCode, string lcenterCode, string quxian, string date, DataTable table)
        {
            Add(table, "GpStudentStatistic", provinceCode, lcenterCode, quxian, date);
        }

        /// <summary>
        /// 缓存键：配置的键格式填入以"_"连接的报表名和条件，如"CyriFen_GpProvinceStatistic_1_20240101"
        /// </summary>
        private static string GetKey(BizCacheItem config, object[] parts)
        {
            // For example, GetGpQxStatistic("P1", 3, 1, "20240101") joins to
            // "GpQxStatistic_P1_3_1_20240101", which is then placed into the configured format. A
            // null string condition becomes an empty segment, so null and "" share a key.
            return string.Format(config.CacheKey, string.Join("_", parts));
        }

        private static DataTable Get(params object[] parts)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.CyriFen.ToString());
            // When caching is disabled, null comes back just as on a miss, so callers must be
            // ready to build the table themselves.
            if (config.Enabled)
            {
                return (DataTable)CacheHelper.Get(GetKey(config, parts));
            }
            else
                return null;
        }

        private static void Add(DataTable table, params object[] parts)
        {
            BizCacheItem config = BizCacheUtility.GetConfig(BizCacheItemEnum.CyriFen.ToString());
            if (config.Enabled)
            {
                // The table is stored for the configured duration; when caching is disabled it is
                // simply not stored.
                CacheHelper.Add(GetKey(config, parts), table, config.CacheDuration);
            }
        }
    }
}
