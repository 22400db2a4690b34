/*
 * Manages rows that attach a video advertisement to a course at a given play point and terminal
 * type. Add, Remove, Save and the read methods pass straight through to one shared data access
 * object, with no logging. The list Remove runs all of its deletions in a single TransactionScope.
 * SaveVideoAdsCoursesSet is the batch entry point: for every course ID in a comma-separated string
 * and every play point template, it looks the row up by course, play point code and terminal type
 * code. It then inserts a new row or updates the existing row's video and fly-word location.
 */
using System;
using System.Transactions;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    /// <summary>
    /// 表:rs_r_CourseWareAdLogic业务逻辑类
    /// </summary>
    public class Rs_r_CourseWareAdLogic
    {
        #region 成员变量
        
        private static readonly Rs_r_CourseWareAdDataAccess rs_r_CourseWareAdDal = new Rs_r_CourseWareAdDataAccess();

        #endregion

        #region 写操作
        
        #region Add
        /// <summary>
        /// 新增rs_r_CourseWareAd
        /// </summary>
        /// <param name="rs_r_CourseWareAd">rs_r_CourseWareAd</param>
        public void Add(Rs_r_CourseWareAd rs_r_CourseWareAd)
        {
            rs_r_CourseWareAdDal.Add(rs_r_CourseWareAd);
        }
        #endregion

        #region Remove

        /// <summary>
        /// 删除rs_r_CourseWareAd
        /// </summary>
        /// <param name="terminalVideoAdsID">rs_r_CourseWareAd主键</param>
        public void Remove(int terminalVideoAdsID)
        {
            rs_r_CourseWareAdDal.Remove(terminalVideoAdsID);
        }

        public void Remove(Rs_r_CourseWareAd rs_r_CourseWareAd)
        {
            Remove(rs_r_CourseWareAd.TerminalVideoAdsID);
        }

        public void Remove(List<Rs_r_CourseWareAd> rs_r_CourseWareAds)
        {
            // All deletions share one ambient transaction, and Complete is reached only after
            // every item succeeds. An exception disposes the scope uncompleted, so work enlisted
            // in it is rolled back.
            using(TransactionScope scope = new TransactionScope ())
            {
            foreach (Rs_r_CourseWareAd rs_r_CourseWareAd in rs_r_CourseWareAds)
            {
                Remove(rs_r_CourseWareAd);
            }
            scope.Complete();
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// 更新rs_r_CourseWareAd
        /// </summary>
        /// <param name="rs_r_CourseWareAd">rs_r_CourseWareAd</param>
        public void Save(Rs_r_CourseWareAd rs_r_CourseWareAd)
        {
            rs_r_CourseWareAdDal.Save(rs_r_CourseWareAd);
        }
        #endregion
        
        #endregion

        #region 读操作

        #region GetById

        /// <summary>
        /// 取得Rs_r_CourseWareAd
        /// </summary>
        /// <param name="terminalVideoAdsID">rs_r_CourseWareAd主键</param>
        /// <returns>Rs_r_CourseWareAd</returns>
        public Rs_r_CourseWareAd GetById(int terminalVideoAdsID)
        {
            Rs_r_CourseWareAd rs_r_CourseWareAd = rs_r_CourseWareAdDal.GetById(terminalVideoAdsID);
            if (rs_r_CourseWareAd == null)
                throw new Rs_r_CourseWareAdNotFoundException(terminalVideoAdsID);

            return rs_r_CourseWareAd;
        }
        /// <summary>
        /// 根据课程ID,终端类型,播放点获取播放信息
        /// </summary>
        /// <param name="courseID">课程Id</param>
        /// <param name="playpointCode">播放点编码</param>
        /// <param name="terminalTypeCode">终端编码</param>
        /// <returns>Rs_r_CourseWareAd</returns>
        public Rs_r_CourseWareAd GetByFk(int courseID, string playpointCode, string terminalTypeCode)
        {
            // Unlike GetById, there is no not-found check here: whatever the data layer returns,
            // including null, reaches the caller. SaveVideoAdsCoursesSet relies on that null to
            // choose an insert.
            return rs_r_CourseWareAdDal.GetByFk(courseID, playpointCode, terminalTypeCode);
        }


        #endregion
        #region GetAll

        /// <summary>
        /// 取得Rs_r_CourseWareAd列表
        /// </summary>
        /// <returns>Rs_r_CourseWareAd列表</returns>
        public List<Rs_r_CourseWareAd> GetAll()
        {
            return rs_r_CourseWareAdDal.GetAll();
        }

        #endregion

        #region GetPagedList

        /// <summary>
        /// 取得分页Rs_r_CourseWareAd列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        /// <returns>List</returns>
        public List<Rs_r_CourseWareAd> GetPagedList(int startRowIndex, int maximumRows,
            string sortExpression, string criteria, out int totalRecords)
        {
            return rs_r_CourseWareAdDal.GetPagedList(startRowIndex, maximumRows,
                sortExpression, criteria, out totalRecords);
        }

        #endregion
        #region 保存课件
        /// <summary>
        /// 保存关联课件,播放点数组
        /// </summary>
        /// <param name="videoAdsID">广告视频ID</param>
        /// <param name="coursesList">课件ID数组</param>
        /// <param name="lstTerminalPlayPoint">终端播放点集合</param>
        /// <param name="userID">操作者</param>
        public void SaveVideoAdsCoursesSet(int videoAdsID, string coursesList, List<Rs_r_CourseWareAd> lstTerminalPlayPoint, int userID)
        {
            // RemoveEmptyEntries drops blanks, so "3,,5," yields ["3","5"] and an empty string
            // leaves nothing to do. Each entry is later parsed with int.Parse, which throws
            // FormatException on text such as "a". Rows written before that point stay written,
            // because no transaction wraps this method.
            string[] strCourseID = coursesList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (strCourseID.Length > 0)
            {
                for (int i = 0; i < strCourseID.Length; i ++)
                {
                    // The work is courses times play points: 2 course IDs and 3 play points make 6
                    // lookups, each followed by one Add or Save.
                    foreach (Rs_r_CourseWareAd _Rs_r_CourseWareAd in lstTerminalPlayPoint)
                    {
                        Rs_r_CourseWareAd _CourseWareAd = GetByFk(int.Parse(strCourseID[i]), _Rs_r_CourseWareAd.PlaypointCode, _Rs_r_CourseWareAd.TerminalTypeCode);

                        if (_CourseWareAd == null)
                        {
                            // The template object from the caller's list is itself filled in and
                            // added, not a copy. After the call, that list item carries the last
                            // course ID, video ID, creator and time written to it.
                            _CourseWareAd = _Rs_r_CourseWareAd;
                            _CourseWareAd.CourseID = int.Parse(strCourseID[i]);
                            _CourseWareAd.VideoAdsID = videoAdsID;
                            _CourseWareAd.Status = 1;
                            _CourseWareAd.Creator = userID;
                            _CourseWareAd.CreateTime = System.DateTime.Now;
                            Add(_CourseWareAd);
                        }
                        else
                        {
                            // An existing row keeps its own terminal, play point and other fields.
                            // Only the video ID and the fly-word location taken from the template
                            // are overwritten before Save.
                            _CourseWareAd.VideoAdsID = videoAdsID;
                            _CourseWareAd.FlyWordLocation = _Rs_r_CourseWareAd.FlyWordLocation;
                            Save(_CourseWareAd);
                        }
                    }
                }
            }
        }
        #endregion

        #endregion        
    }
}
