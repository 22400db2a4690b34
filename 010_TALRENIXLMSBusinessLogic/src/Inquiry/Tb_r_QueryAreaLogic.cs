/*
 * Decides which questionnaires are open to a student, based on area records that name an area type
 * and an area code. QueryArea loads every area record and keeps those that IsInArea matches. It
 * removes duplicate query IDs, loads each query, drops missing or deleted ones and sorts the rest
 * newest first. The other methods forward directly to the area data access object.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 问卷开放区域业务逻辑类。区域类型：All（公共，编码“*”）、University（院校编码）、
    /// Lcenter（学习中心编码）、University_Lcenter（“院校编码,学习中心编码”）
    /// </summary>
    public class Tb_r_QueryAreaLogic
    {
        /// <summary>
        /// Both data access objects are static and shared by all instances.
        /// </summary>
        private static readonly Tb_r_QueryAreaDataAccess tb_r_QueryAreaDal = new Tb_r_QueryAreaDataAccess();
        private static readonly Tb_e_QueryDataAccess tb_e_QueryDal = new Tb_e_QueryDataAccess();

        /// <summary>
        /// 根据问卷编号和资源类型获得区域对象集合
        /// </summary>
        public List<Tb_r_QueryArea> GetQueryAreaByQueryIDForManagerMode(int queryID, string resourceType)
        {
            return tb_r_QueryAreaDal.GetQueryAreaByQueryIDForManagerMode(queryID, resourceType);
        }

        /// <summary>
        /// 删除一个区域
        /// </summary>
        public void Remove(int id)
        {
            tb_r_QueryAreaDal.Remove(id);
        }

        /// <summary>
        /// 保存一个区域
        /// </summary>
        public void Save(Tb_r_QueryArea tb_r_QueryArea)
        {
            tb_r_QueryAreaDal.Save(tb_r_QueryArea);
        }

        /// <summary>
        /// 对某院校某学习中心的学生开放的问卷，按创建时间从新到旧
        /// </summary>
        /// <param name="universityCode">院校编码</param>
        /// <param name="lcenterCode">学习中心编码</param>
        public List<Tb_e_Query> QueryArea(string universityCode, string lcenterCode)
        {
            List<int> queryIDs = new List<int>();
            // Every area record is loaded and filtered in memory; nothing here narrows the query
            // by university or learning centre.
            foreach (Tb_r_QueryArea area in tb_r_QueryAreaDal.GetAll())
            {
                // A questionnaire opened to the student through several areas, such as both "All"
                // and their university, is added only once.
                if (IsInArea(area, universityCode, lcenterCode) && !queryIDs.Contains(area.QueryID))
                {
                    queryIDs.Add(area.QueryID);
                }
            }

            List<Tb_e_Query> queries = new List<Tb_e_Query>();
            foreach (int queryID in queryIDs)
            {
                // Each query is loaded with a separate GetById call, one per distinct ID.
                Tb_e_Query query = tb_e_QueryDal.GetById(queryID);
                // Queries the data layer no longer has, or whose IsDelete is not 0, are left out.
                if (query != null && query.IsDelete == 0)
                {
                    queries.Add(query);
                }
            }
            // The comparison is reversed (b against a), so later CreateTime values come first;
            // List.Sort is unstable, so queries with equal times have no fixed order.
            queries.Sort(delegate(Tb_e_Query a, Tb_e_Query b) { return b.CreateTime.CompareTo(a.CreateTime); });
            return queries;
        }

        /// <summary>
        /// 区域是否包含某院校某学习中心
        /// </summary>
        public static bool IsInArea(Tb_r_QueryArea area, string universityCode, string lcenterCode)
        {
            // A null AreaType is treated as empty and falls to the default (no match). The type is
            // lower-cased, so "ALL" and "All" match alike, while codes are compared exactly.
            switch ((area.AreaType ?? string.Empty).ToLower())
            {
                case "all":
                    return true;
                case "university":
                    // Matches when AreaCode equals the student's university code, whatever their
                    // learning centre.
                    return area.AreaCode == universityCode;
                case "lcenter":
                    return area.AreaCode == lcenterCode;
                case "university_lcenter":
                    // Example: university "U01" and centre "L05" match only an AreaCode of exactly
                    // "U01,L05", with no spaces.
                    return area.AreaCode == string.Format("{0},{1}", universityCode, lcenterCode);
                default:
                    return false;
            }
        }
    }
}
