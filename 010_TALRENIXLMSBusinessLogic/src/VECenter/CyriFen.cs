/*
 * Builds statistics tables for reporting by reading rows from the data-access layer and, in some
 * methods, merging them with web-log rows and forum post data from a web service. Several methods
 * first ask CyriFenCache for a table, using a key that includes today's date as yyyyMMdd, and only
 * query and store on a miss. GetGpStuBehaviorBySpecQx and GetGpProvinceStuBehavior query on every
 * call. The merging methods clone the LMS table's schema, append extra columns and copy each LMS
 * row by column index. They then fill the extra columns from the first matching row of the other
 * tables, computing ratios that fall back to 0 when the denominator is 0. Posts are looked up only
 * for one hard-coded province value.
 */
using System;
using TALRENIX.LMS.DataAccess.SQLServer.VECenter;
using System.Data;

using TALRENIX.LMS.BusinessLogic.VECenter.Caching;
using TALRENIX.LMS.WebRreferences.ItemDB;
/*国培类*/
namespace TALRENIX.LMS.BusinessLogic.VECenter
{
    /// <summary>
    /// 查询国培统计分析相关数据表
    /// </summary>
    public class CyriFen
    {
        /// <summary>
        /// 获取某一级别的各省份统计分析
        /// </summary>
        /// <param name="levelType">1表示专家级；2表示引领级；3表示骨干级</param>
        /// <returns></returns>
        public DataTable GetProvinceStatistic(int levelType)
        {
            // The current date, formatted yyyyMMdd, is passed with levelType as the lookup key,
            // and the same pair is used when storing the rebuilt table at the end.
            DataTable dt = TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.GetGpProvinceStatistic(levelType, DateTime.Now.ToString("yyyyMMdd"));
            DataTable dtLms = null;//LMS
            DataTable dtWebLog = null;////163服务器
            CyriFenDataAccess gdal = new CyriFenDataAccess();

            /*如果在缓存中没有获取到数据，池中重建缓存View_GpProvinceStatistics*/
            if (dt == null)
            {
                // Both tables must be non-null, since the loop below reads their Rows directly and
                // joins them on the Province column.
                dtLms = gdal.GetGpProvinceStatisticLms(levelType);
                dtWebLog = gdal.GetGpProvinceStatisticWebLog(levelType);

                /*保存到缓存*/
                dt = dtLms.Clone();

                /*-------------创建新列--------------*/
                DataColumn dcolTopics = new DataColumn("Topics", typeof(int));
                DataColumn dcolReplies = new DataColumn("Replies", typeof(int));
                DataColumn dcolDigests = new DataColumn("Digests", typeof(int));
                DataColumn dcolPosts = new DataColumn("Posts", typeof(string));

                // The rate columns are float, so the guarded divisions below store fractions such
                // as 0.25 rather than whole numbers.
                DataColumn dcolLoginLearnerRate = new DataColumn("LoginLearnerRate", typeof(float));
                DataColumn dcolStudiedLearnerRate = new DataColumn("StudiedLearnerRate", typeof(float));
                DataColumn dcolPassesOfflineJobRate = new DataColumn("PassesOfflineJobRate", typeof(float));
                DataColumn dcolFinishedItemRate = new DataColumn("FinishedItemRate", typeof(float));
                // Extra columns are appended after the cloned ones, so positions 0 to
                // dtLms.Columns.Count-1 still line up with dtLms for the index-based copy below.
                dt.Columns.Add(dcolTopics);
                dt.Columns.Add(dcolReplies);
                dt.Columns.Add(dcolDigests);
                dt.Columns.Add(dcolPosts);
                
                dt.Columns.Add(dcolLoginLearnerRate);
                dt.Columns.Add(dcolStudiedLearnerRate);
                dt.Columns.Add(dcolPassesOfflineJobRate);
                dt.Columns.Add(dcolFinishedItemRate);

                /*-------------将两个表中的数据插入到新创建的表中-------------*/
                for (int i = 0; i < dtLms.Rows.Count; i++)
                {
                    // Clone copied only the schema, so the new row starts empty: the LMS values
                    // are copied by position, and the appended columns stay DBNull until filled.
                    DataRow drInsert = dt.NewRow();
                    for (int j = 0; j < dtLms.Columns.Count; j++)
                    {
                        drInsert[j] = dtLms.Rows[i][j];
                    }
                    // Linear search for the first web-log row with the same Province text. If none
                    // matches, Topics, Replies, Digests and both login-based rates stay DBNull.
                    for (int k = 0; k < dtWebLog.Rows.Count; k++)
                    {
                        if (dtLms.Rows[i]["Province"].ToString() == dtWebLog.Rows[k]["Province"].ToString())
                        {
                            drInsert["Topics"] = dtWebLog.Rows[k]["Topics"];
                            drInsert["Replies"] = dtWebLog.Rows[k]["Replies"];
                            drInsert["Digests"] = dtWebLog.Rows[k]["Digests"];
                            // LoginLearnerCount / LearnerCount, where Convert.ToSingle forces
                            // floating division (int/int would truncate to 0). Example: 30 logins
                            // among 120 learners gives 0.25, and 0 learners gives 0. The (int)
                            // casts throw if a count is DBNull or not an int.
                            drInsert["LoginLearnerRate"] = ((int)dtLms.Rows[i]["LearnerCount"]) == 0 ? 0.00F : System.Convert.ToSingle(((int)dtWebLog.Rows[k]["LoginLearnerCount"])) / ((int)dtLms.Rows[i]["LearnerCount"]);
                            // Divides the LMS StudiedLearnerCount by the web-log
                            // LoginLearnerCount, mixing both sources. For example, 24 studied with
                            // 30 logged in gives 0.8, and 0 logins gives 0.
                            drInsert["StudiedLearnerRate"] = ((int)dtWebLog.Rows[k]["LoginLearnerCount"]) == 0 ? 0.00F : System.Convert.ToSingle(((int)dtLms.Rows[i]["StudiedLearnerCount"])) / ((int)dtWebLog.Rows[k]["LoginLearnerCount"]);
                            // Only the first matching web-log row is used when several share a
                            // province.
                            break;
                        }
                    }
                    // Only the hard-coded province gets Posts from the web service, which is
                    // called again for each such row. Every other row gets an empty string.
                    if (drInsert["Province"].ToString() == "湖北")
                    {
                        drInsert["Posts"] = ServiceFactory.CreateCyriFenWebService().GetGPClassBBSPosts();
                    }
                    else 
                    {
                        drInsert["Posts"] = "";
                    }
                    // Both ratios use only LMS columns, so they are set for every row whether or
                    // not a web-log match was found. For example, 9 passed of 12 offline jobs
                    // gives 0.75, and 0 jobs gives 0.
                    drInsert["PassesOfflineJobRate"] = ((int)dtLms.Rows[i]["TotalOfflineJobCount"]) == 0 ? 0.00F : System.Convert.ToSingle(((int)dtLms.Rows[i]["PassesOfflineJobCount"])) / ((int)dtLms.Rows[i]["TotalOfflineJobCount"]);
                    drInsert["FinishedItemRate"] = ((int)dtLms.Rows[i]["TotalItemCount"]) == 0 ? 0.00F : System.Convert.ToSingle(((int)dtLms.Rows[i]["FinishedItemCount"])) / ((int)dtLms.Rows[i]["TotalItemCount"]);
                    dt.Rows.Add(drInsert);
                }
                // Stores the finished table under the same levelType and date key read at the top,
                // so a later lookup with that key can return it without rebuilding.
                TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.AddGpProvinceStatistic(levelType, DateTime.Now.ToString("yyyyMMdd"), dt);
            }
            return dt;
        }

        /// <summary>
        /// 获取各省各级别的统计分析
        /// </summary>
        /// <param name="levelType">各省各级别</param>
        /// <returns></returns>
        public DataTable GetProvinceLevelStatistic(int levelType)
        {
            // Same cache-then-query pattern with no merging: the data-access table is stored and
            // returned exactly as produced.
            DataTable dt = TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.GetGpProvinceLevelStatistic(levelType, DateTime.Now.ToString("yyyyMMdd"));
            CyriFenDataAccess gdal = new CyriFenDataAccess();
            if (dt == null)
            {
                dt = gdal.GetGpProvinceLevelStatistic(levelType);

                TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.AddGpProvinceLevelStatistic(levelType, DateTime.Now.ToString("yyyyMMdd"), dt);
            }
            return dt;
        }

        /// <summary>
        /// 查询国培统计分析-各省各专业/区县统计分析相关数据表
        /// </summary>
        /// <param name="province">省份</param>
        /// <param name="specialityID">专业ID</param>
        /// <param name="showQuxian">是否按区县显示（1区分区或0不分区）</param>
        /// <returns></returns>
        public DataTable GetQxStatistic(string province, int specialityID, int showQuxian)
        {
            // The key combines province, specialityID, showQuxian and the date, so each
            // combination is cached separately.
            DataTable dt = TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.GetGpQxStatistic(province, specialityID, showQuxian, DateTime.Now.ToString("yyyyMMdd"));
            
            DataTable dtLms = null;//lms
            DataTable dtWebLog = null;//163
            DataTable dtPosts = null;//交流平台
            CyriFenDataAccess gdal = new CyriFenDataAccess();

            /*如果在缓存中没有获取到数据，池中重建缓存*/
            if (dt == null)
            {
                dtLms = gdal.GetGpQxStatisticLms(province, specialityID, showQuxian);
                dtWebLog = gdal.GetGpQxStatisticWebLog(province, specialityID, showQuxian);
                // The posts table is fetched on every rebuild, whichever province is requested,
                // though it is only read for the hard-coded province below. showQuxian 0 uses the
                // all-speciality call; any other value uses the per-county call for this
                // specialityID.
                if (showQuxian == 0)
                {
                    dtPosts = ServiceFactory.CreateCyriFenWebService().GetGPClassBBSSpecialityPosts().Tables[0];
                }
                else
                {
                    dtPosts = ServiceFactory.CreateCyriFenWebService().GetGPClassBBSSpecialityPostsQX(specialityID.ToString()).Tables[0];
                }

                /*保存到缓存*/
                dt = dtLms.Clone();

                /*-------------创建新列--------------*/
                DataColumn dcolTopics = new DataColumn("Topics", typeof(int));
                DataColumn dcolReplies = new DataColumn("Replies", typeof(int));
                DataColumn dcolDigests = new DataColumn("Digests", typeof(int));
                DataColumn dcolPosts = new DataColumn("Posts", typeof(string));

                // This table also carries the raw LoginLearnerCount from the web log alongside the
                // rates.
                DataColumn dcolLoginLearnerCount = new DataColumn("LoginLearnerCount", typeof(int));
                DataColumn dcolLoginLearnerRate = new DataColumn("LoginLearnerRate", typeof(float));
                DataColumn dcolStudiedLearnerRate = new DataColumn("StudiedLearnerRate", typeof(float));
                DataColumn dcolPassesOfflineJobRate = new DataColumn("PassesOfflineJobRate", typeof(float));
                DataColumn dcolFinishedItemRate = new DataColumn("FinishedItemRate", typeof(float));

                dt.Columns.Add(dcolTopics);
                dt.Columns.Add(dcolReplies);
                dt.Columns.Add(dcolDigests);
                dt.Columns.Add(dcolPosts);

                dt.Columns.Add(dcolLoginLearnerCount);
                dt.Columns.Add(dcolLoginLearnerRate);
                dt.Columns.Add(dcolStudiedLearnerRate);
                dt.Columns.Add(dcolPassesOfflineJobRate);
                dt.Columns.Add(dcolFinishedItemRate);
                /*-------将数据插入到新表中-------*/
                for (int i = 0; i < dtLms.Rows.Count; i++)
                {
                    DataRow drInsert = dt.NewRow();
                    for (int j = 0; j < dtLms.Columns.Count; j++)
                    {
                        drInsert[j] = dtLms.Rows[i][j];
                    }

                    for (int k = 0; k < dtWebLog.Rows.Count; k++)
                    {
                        // With showQuxian 0, rows join on specialityID alone. Any other value
                        // requires both specialityID and quxian to match, so both tables must then
                        // have a quxian column.
                        if (showQuxian == 0)
                        {
                            if (dtLms.Rows[i]["specialityID"].ToString() == dtWebLog.Rows[k]["specialityID"].ToString())
                            {
                                drInsert["Topics"] = dtWebLog.Rows[k]["Topics"];
                                drInsert["Replies"] = dtWebLog.Rows[k]["Replies"];
                                drInsert["Digests"] = dtWebLog.Rows[k]["Digests"];
                                drInsert["LoginLearnerCount"] = dtWebLog.Rows[k]["LoginLearnerCount"];
                                // Same guarded ratios as in GetProvinceStatistic. For example, 45
                                // logins of 150 learners gives 0.3, and a zero denominator yields
                                // 0 instead of a division.
                                drInsert["LoginLearnerRate"] = (((int)dtLms.Rows[i]["LearnerCount"])==0? 0.00F:System.Convert.ToSingle(((int)dtWebLog.Rows[k]["LoginLearnerCount"]))/((int)dtLms.Rows[i]["LearnerCount"]));
                                drInsert["StudiedLearnerRate"] = (((int)dtWebLog.Rows[k]["LoginLearnerCount"])==0? 0.00F:System.Convert.ToSingle(((int)dtLms.Rows[i]["StudiedLearnerCount"]))/((int)dtWebLog.Rows[k]["LoginLearnerCount"]));
                                break;
                            }
                        }
                        else
                        {
                            if (dtLms.Rows[i]["specialityID"].ToString() == dtWebLog.Rows[k]["specialityID"].ToString() && dtLms.Rows[i]["quxian"].ToString() == dtWebLog.Rows[k]["quxian"].ToString())
                            {
                                drInsert["Topics"] = dtWebLog.Rows[k]["Topics"];
                                drInsert["Replies"] = dtWebLog.Rows[k]["Replies"];
                                drInsert["Digests"] = dtWebLog.Rows[k]["Digests"];
                                drInsert["LoginLearnerCount"] = dtWebLog.Rows[k]["LoginLearnerCount"];
                                drInsert["LoginLearnerRate"] = (((int)dtLms.Rows[i]["LearnerCount"])==0? 0.00F:System.Convert.ToSingle(((int)dtWebLog.Rows[k]["LoginLearnerCount"]))/((int)dtLms.Rows[i]["LearnerCount"]));
                                drInsert["StudiedLearnerRate"] = (((int)dtWebLog.Rows[k]["LoginLearnerCount"])==0? 0.00F:System.Convert.ToSingle(((int)dtLms.Rows[i]["StudiedLearnerCount"]))/((int)dtWebLog.Rows[k]["LoginLearnerCount"]));
                                break;
                            }
                        }
                    }
                    // Posts starts as an empty string for every row; only the hard-coded province
                    // can replace it.
                    drInsert["Posts"] = "";
                    if (province == "湖北")
                    {
                        // Per-speciality mode matches posts on specialityID. Per-county mode
                        // matches on quxian only, since the per-county web call above was already
                        // given specialityID.
                        for (int m = 0; m < dtPosts.Rows.Count; m++)
                        {
                            if (showQuxian == 0)
                            {
                                if (dtLms.Rows[i]["specialityID"].ToString() == dtPosts.Rows[m]["specialityID"].ToString())
                                {
                                    drInsert["Posts"] = dtPosts.Rows[m]["Posts"];
                                    break;
                                }
                            }
                            else
                            {
                                if (dtLms.Rows[i]["quxian"].ToString() == dtPosts.Rows[m]["quxian"].ToString())
                                {
                                    drInsert["Posts"] = dtPosts.Rows[m]["Posts"];
                                    break;
                                }
                            }
                        }
                        if (drInsert["Posts"] == "")
                        {
                            drInsert["Posts"] = "0/0/0";
                        }
                    }
                    // LMS-only ratios, set for every row whether or not a web-log row matched.
                    drInsert["PassesOfflineJobRate"] = ((int)dtLms.Rows[i]["TotalOfflineJobCount"]) == 0 ? 0.00F : System.Convert.ToSingle(((int)dtLms.Rows[i]["PassesOfflineJobCount"])) / ((int)dtLms.Rows[i]["TotalOfflineJobCount"]);
                    drInsert["FinishedItemRate"] = ((int)dtLms.Rows[i]["TotalItemCount"]) == 0 ? 0.00F : System.Convert.ToSingle(((int)dtLms.Rows[i]["FinishedItemCount"])) / ((int)dtLms.Rows[i]["TotalItemCount"]);
                    dt.Rows.Add(drInsert);
                }
                // Cached under the same four-part key that was read at the top of the method.
                TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.AddGpQxStatistic(province, specialityID, showQuxian, DateTime.Now.ToString("yyyyMMdd"), dt);
            }
            return dt;
        }

        /// <summary>
        /// 查询国培分班统计统计界面报表
        /// </summary>
        /// <param name="provinceCode">省</param>
        /// <param name="LCenterCode">市</param>
        /// <param name="showQuxian">(1分区；0不分区)</param>
        /// <returns></returns>
        public DataTable GetClassQxStatistic(string provinceCode, string LCenterCode, int showQuxian)
        {
            // The data-access table is returned unchanged and cached by provinceCode, LCenterCode,
            // showQuxian and date.
            DataTable dt = TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.GetGpClassQxStatistic(provinceCode, LCenterCode, showQuxian, DateTime.Now.ToString("yyyyMMdd"));
            CyriFenDataAccess gdal = new CyriFenDataAccess();
            if (dt == null)
            {
                dt = gdal.GetGpClassQxStatistic(provinceCode, LCenterCode, showQuxian);
                TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.AddGpClassQxStatistic(provinceCode, LCenterCode, showQuxian, DateTime.Now.ToString("yyyyMMdd"), dt);
            }
            return dt;
        }

        /// <summary>
        /// 根据某级省获取各分班统计信息
        /// </summary>
        /// <param name="provinceCode"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public DataTable GetClassStatisticByProvinceLevel(string provinceCode, int level)
        {
            // Uses the class-statistic cache with level.ToString() in the LCenterCode slot and
            // showQuxian fixed at 0. A call with level 2 therefore uses the same key as
            // GetClassQxStatistic(provinceCode, "2", 0).
            DataTable dt = TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.GetGpClassQxStatistic(provinceCode, level.ToString(), 0, DateTime.Now.ToString("yyyyMMdd"));
            CyriFenDataAccess gdal = new CyriFenDataAccess();
            if (dt == null)
            {
                dt = gdal.GetGpClassStatistic(provinceCode, level);
                TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.AddGpClassQxStatistic(provinceCode, level.ToString(), 0, DateTime.Now.ToString("yyyyMMdd"), dt);
            }
            return dt;
        }

        /// <summary>
        /// 查询国培统计分析-各省各专业/区县统计分析相关数据表
        /// </summary>
        /// <param name="province">省份</param>
        /// <param name="specialityID">专业ID</param>
        /// <param name="quxian">学员所在区县</param>
        /// <returns></returns>
        public DataTable GetGpStuBehaviorBySpecQx(string province, int specialityID, string quxian)
        {
            // Not cached: both databases and the posts web service are queried on every call.
            // province is not passed to these queries; it only decides whether posts are merged.
            DataTable dt = null;
            DataTable dtLms = null;//lms
            DataTable dtWebLog = null;//163
            DataTable dtPosts = null;//交流平台
            CyriFenDataAccess gdal = new CyriFenDataAccess();
            dtLms = gdal.GetGpStuBehaviorBySpecQxLms(specialityID, quxian);
            dtWebLog = gdal.GetGpStuBehaviorBySpecQxWeblog(specialityID, quxian);
            // Posts are fetched for specialityID and quxian even when province is not the
            // hard-coded value; in that case the table is not read.
            dtPosts = ServiceFactory.CreateCyriFenWebService().GetGPClassBBSSStudentPosts(specialityID.ToString(), quxian).Tables[0];
            dt = dtLms.Clone();
            DataColumn dcolTopics = new DataColumn("Topics", typeof(int));
            DataColumn dcolReplies = new DataColumn("Replies", typeof(int));
            DataColumn dcolDigests = new DataColumn("Digests", typeof(int));
            DataColumn dcolPosts = new DataColumn("Posts", typeof(string));
            dt.Columns.Add(dcolTopics);
            dt.Columns.Add(dcolReplies);
            dt.Columns.Add(dcolDigests);
            dt.Columns.Add(dcolPosts);

            for (int i = 0; i < dtLms.Rows.Count; i++)
            {
                DataRow drInsert = dt.NewRow();
                for (int j = 0; j < dtLms.Columns.Count; j++)
                {
                    drInsert[j] = dtLms.Rows[i][j];
                }

                // Joins per student on UserID text. Students without a web-log row keep DBNull
                // forum counts unless posts data fills them below.
                for (int k = 0; k < dtWebLog.Rows.Count; k++)
                {
                    if (dtLms.Rows[i]["UserID"].ToString() == dtWebLog.Rows[k]["UserID"].ToString())
                    {
                        drInsert["Topics"] = dtWebLog.Rows[k]["Topics"];
                        drInsert["Replies"] = dtWebLog.Rows[k]["Replies"];
                        drInsert["Digests"] = dtWebLog.Rows[k]["Digests"];
                        break;
                    }
                }
                drInsert["Posts"] = "";
                if (province == "湖北")
                {
                    for (int m = 0; m < dtPosts.Rows.Count; m++)
                    {
                        // Matches on trimmed login name against UserName. A match replaces the
                        // web-log Topics, Replies and Digests with PostNum, ReplyNum and
                        // BestPostNum from the posts service.
                        if (dtLms.Rows[i]["Loginname"].ToString().Trim() == dtPosts.Rows[m]["UserName"].ToString().Trim())
                        {
                            drInsert["Posts"] = dtPosts.Rows[m]["Posts"];
                            drInsert["Topics"] = dtPosts.Rows[m]["PostNum"];
                            drInsert["Replies"] = dtPosts.Rows[m]["ReplyNum"];
                            drInsert["Digests"] = dtPosts.Rows[m]["BestPostNum"];
                            break;
                        }
                    }
                    if (drInsert["Posts"] == "")
                    {
                        drInsert["Posts"] = "0 / 0 / 0";
                    }
                }

                dt.Rows.Add(drInsert);
            }

            return dt;
        }

        /// <summary>
        /// 根据区县和专业统计学员信息
        /// </summary>
        /// <param name="provinceCode"></param>
        /// <param name="lcenterCode"></param>
        /// <param name="quxian"></param>
        /// <returns></returns>
        public DataTable GetGpStudentStatistic(string provinceCode, string lcenterCode, string quxian)
        {
            DataTable dt = TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.GetGpStudentStatistic(provinceCode, lcenterCode, quxian, DateTime.Now.ToString("yyyyMMdd"));
            CyriFenDataAccess gdal = new CyriFenDataAccess();
            if (dt == null)
            {
                dt = gdal.GetGpStudentStatistic(provinceCode, lcenterCode, quxian);
                TALRENIX.LMS.BusinessLogic.VECenter.Caching.CyriFenCache.AddGpStudentStatistic(provinceCode, lcenterCode, quxian, DateTime.Now.ToString("yyyyMMdd"), dt);
            }
            return dt;
        }

        /// <summary>
        /// 查询国培统计分析-各省学员行为统计相关数据表
        /// </summary>
        /// <param name="province">省份</param>
        /// <returns></returns>
        public DataTable GetGpProvinceStuBehavior(string province)
        {
            // Not cached; each call queries both sources for the given province.
            DataTable dt = null;
            DataTable dtLms = null;//lms
            DataTable dtWebLog = null;//163

            CyriFenDataAccess gdal = new CyriFenDataAccess();
            dtLms = gdal.GetGpProvinceStuBehaviorLms(province);
            dtWebLog = gdal.GetGpProvinceStuBehaviorWeblog(province);
            dt = dtLms.Clone();
            // Only Posts is appended, so the web log contributes nothing else to this table.
            DataColumn dcolPosts = new DataColumn("Posts", typeof(string));
            dt.Columns.Add(dcolPosts);

            for (int i = 0; i < dtLms.Rows.Count; i++)
            {
                DataRow drInsert = dt.NewRow();
                for (int j = 0; j < dtLms.Columns.Count; j++)
                {
                    drInsert[j] = dtLms.Rows[i][j];
                }

                // The first web-log row with the same UserID supplies Posts; students without one
                // keep DBNull.
                for (int k = 0; k < dtWebLog.Rows.Count; k++)
                {
                    if (dtLms.Rows[i]["UserID"].ToString() == dtWebLog.Rows[k]["UserID"].ToString())
                    {
                        drInsert["Posts"] = dtWebLog.Rows[k]["Posts"];
                        break;
                    }
                }
                dt.Rows.Add(drInsert);
            }

            return dt;
        }
    }
}
