/*
 * Serves article, deadline, statistics, permission, comment, feedback, reader and send-target
 * queries and updates by forwarding each call to a new ArticleDataAccess created inside the
 * method. The class therefore keeps no state between calls and needs no call order. Most query
 * methods unwrap the first table of the DataSet the data layer returns. Two methods do more:
 * ModDeadLine writes a business log entry through Tb_e_InfoLog before updating, and
 * GetArticleByCourseID reads through ArticleCache and fills it on a miss.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Caching;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    /// <summary>
    /// 文章信息的逻辑层
    /// </summary>
    public class ArticleLogic
    {
        /// <summary>
        /// 获取全部文章附件
        /// </summary>
        /// <param name="htArticle"></param>
        /// <returns></returns>
        public DataSet getArticles(Hashtable htArticle)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            // The Hashtable of filter values goes to the data layer unchanged, and the whole
            // DataSet is returned, unlike most methods below that hand back only Tables[0].
            return AD.getArticleList(htArticle);
        }

        /// <summary>
        /// Same pass-through as getArticles but against the deadline query, again returning the
        /// full DataSet.
        /// </summary>
        public DataSet getArticlesDeadLine(Hashtable htArticle)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            return AD.getArticleListDeadLine(htArticle);
        }

        /// <summary>
        /// Sets a new end date on the articles in strArticleIDList; the list string is forwarded
        /// untouched, so its format is whatever ArticleDataAccess.ModDeadLine parses.
        /// </summary>
        public int ModDeadLine(string strArticleIDList, System.DateTime dtModDateEnd, String UpdateMan, String Target)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            // The log entry is written before the update, so it is recorded even when the
            // data-layer call that follows throws; Target is used only for the log, while
            // UpdateMan goes to the update.
            Tb_e_InfoLog.WriteLog(LogEventEnum.Tb_e_Info_ModifyDeadline, Target, "公告导学批量设置截止时间");

            return AD.ModDeadLine(strArticleIDList, dtModDateEnd, UpdateMan);
        }
        /// <summary>
        /// Returns only the first table; a DataSet with no tables makes the indexer throw rather
        /// than yield an empty result.
        /// </summary>
        public DataTable GetArticlesStatic(Hashtable htArticle)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            return AD.GetArticlesStatic(htArticle).Tables[0];
        }
        /// <summary>
        /// Paged form of GetArticlesStatic: startRowIndex and pageSize are forwarded as given, and
        /// totalRecords is filled by the data layer through its own out parameter, not computed
        /// here.
        /// </summary>
        public DataTable GetArticlesStatic_GP(Hashtable htArticle, int startRowIndex, int pageSize, out int totalRecords)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            return AD.GetArticlesStatic_GP(htArticle, startRowIndex, pageSize, out totalRecords).Tables[0];
        }

        /// <summary>
        /// 根据文章获得查看的权限
        /// </summary>
        /// <param name="iArticleID"></param>
        /// <returns></returns>
        public DataTable getInfoLevelByArticleID(int iArticleID)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            DataSet ds =  AD.getInfoLevelByArticleID(iArticleID);
            // Only the first table is kept; any further tables the permission query returns are
            // dropped.
            return ds.Tables[0];
        }
        /// <summary>
        /// 根据发给的对象获得评论信息
        /// </summary>
        /// <param name="iSendObjectID"></param>
        /// <returns></returns>
        public DataTable getCommentsBySendObjectID(int iSendObjectID)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            return AD.getCommentsBySendObjectID(iSendObjectID).Tables[0];
        }
        /// <summary>
        /// 根据发给的对象获得反馈信息
        /// </summary>
        /// <param name="iSendObjectID"></param>
        /// <returns></returns>
        public DataTable getFeedBackBySendObjectID(int iSendObjectID)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            return AD.getFeedBackBySendObjectID(iSendObjectID).Tables[0];
        }
        /// <summary>
        /// 根据发给的对象获得阅读用户信息
        /// </summary>
        /// <param name="iSendObjectID"></param>
        /// <returns></returns>
        public DataTable getReadUserInfoListBySendObjectID(int iSendObjectID)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            return AD.getReadUserInfoListBySendObjectID(iSendObjectID).Tables[0];
        }
        /// <summary>
        /// 根据反馈的条目编号获得查看的权限
        /// </summary>
        /// <param name="iCommentItemID"></param>
        /// <returns></returns>
        public DataTable getInfoLevelByCommentItemID(int iCommentItemID)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            DataSet ds = AD.getInfoLevelByCommentItemID(iCommentItemID);
            // As with getInfoLevelByArticleID, only Tables[0] is returned.
            return ds.Tables[0];
        }
        /// <summary>
        /// 取消或发送文章
        /// </summary>
        /// <param name="iArticleID"></param>
        /// <param name="iIsOpen"></param>
        /// <returns></returns>
        public int SendArticlebyID(int iArticleID, int iIsOpen)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            // iIsOpen is forwarded as an int flag choosing between sending and withdrawing; this
            // layer does not check its value.
            return AD.SendArticlebyID(iArticleID,iIsOpen);
        }
        /// <summary>
        /// 取消或发送文章批量
        /// </summary>
        /// <param name="strArticleIDList"></param>
        /// <param name="iIsOpen"></param>
        /// <returns></returns>
        public int SendArticlebyIDList(String strArticleIDList, int iIsOpen)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            // Batch form of SendArticlebyID; the ID list string and the flag go through as given,
            // and the data layer's int result is returned.
            return AD.SendArticlebyIDList(strArticleIDList, iIsOpen);
        }
        /// <summary>
        /// 根据文章ID删除文章及信息条目表关闭
        /// </summary>
        /// <param name="strArticleIDList"></param>
        /// <returns></returns>
        public int DeleteArticlebyIDList(String strArticleIDList)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            // No log entry is written for this delete, unlike ModDeadLine; the ID list string is
            // passed through as is.
            return AD.DeleteArticlebyIDList(strArticleIDList);
        }
        /// <summary>
        /// 增加发布对象
        /// </summary>
        /// <param name="iArticleID"></param>
        /// <param name="strCourseIDList"></param>
        /// <returns></returns>
        public int AddSendObject(int iArticleID, String strCourseIDList)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            // The course list string goes to the data layer in one call, neither split nor checked
            // here.
            return AD.AddSendObject(iArticleID, strCourseIDList);
        }
        /// <summary>
        /// 根据文章获取所发布的对象
        /// </summary>
        /// <param name="iArticleID"></param>
        /// <returns></returns>
        public DataTable getSendObjectbyArticleByID(int iArticleID)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            return AD.getSendObjectbyArticleByID(iArticleID).Tables[0];
        }
        /// <summary>
        /// 根据发布对象批量删除发布的对象
        /// </summary>
        /// <param name="strSentObjectIDList"></param>
        /// <returns></returns>
        public int DeleteSendObjects(String strSentObjectIDList)
        {
            ArticleDataAccess AD = new ArticleDataAccess();
            // Removes send targets by their own IDs, not by article ID; the ID list string is
            // passed through unchecked.
            return AD.DeleteSendObjects(strSentObjectIDList);
        }
        /// <summary>
        /// 根据课程编号和栏目编号获取公开文章
        /// </summary>
        /// <param name="iCourseID">课程编号</param>
        /// <param name="strColumnCode">栏目编号</param>
        /// <param name="iRowCount">行数</param>
        /// <returns></returns>
        public DataTable GetArticleByCourseID(int iCourseID, string strColumnCode, int iRowCount)
        {
            // The cache lookup comes first; its key is built from course ID and column code only,
            // so iRowCount plays no part in finding a cached table.
            DataTable dt = ArticleCache.GetArticleByCourseID(iCourseID, strColumnCode);
            // A null from the cache counts as a miss and triggers a database load.
            if (dt == null)
            {
                ArticleDataAccess DAL = new ArticleDataAccess();
                // iRowCount reaches the query only on a miss. For example, a first call with (5,
                // "X", 10) loads and caches a table, and a later call with (5, "X", 3) gets that
                // same cached table back unchanged.
                dt = DAL.GetArticleByCourseID(iCourseID, strColumnCode, iRowCount).Tables[0];
                // The freshly loaded table is stored under the same course and column key before
                // it is returned, so later calls with that key can be served from the cache.
                ArticleCache.AddArticleForCourseID(iCourseID, strColumnCode, dt);
            }

            return dt;
        }
        /// <summary>
        /// 根据学习帐号与栏目类型获取文章
        /// </summary>
        /// <param name="StudentCode">学习帐号</param>
        /// <param name="strColumnCode">栏目编号</param>
        /// <param name="iRowCount">返回的行数</param>
        /// <returns></returns>
        public DataTable GetArticleByStudentCode(string StudentCode, string strColumnCode, int iRowCount)
        {
            ArticleDataAccess DAL = new ArticleDataAccess();
            // Not cached, unlike GetArticleByCourseID: each call queries the database and returns
            // the first table.
            return DAL.GetArticleByStudentCode(StudentCode, strColumnCode, iRowCount).Tables[0];
        }
        /// <summary>
        /// 根据学习帐号与栏目类型,文章类型获取文章
        /// </summary>
        /// <param name="StudentCode">学习帐号</param>
        /// <param name="strColumnCode">栏目编号</param>
        /// <param name="ArticleTypeID">文章类型</param>
        /// <param name="iRowCount">返回的行数</param>
        /// <returns></returns>
        public DataTable GetArticleByStudentCodeArticleType(string StudentCode, string strColumnCode,int ArticleTypeID, int iRowCount)
        {
            ArticleDataAccess DAL = new ArticleDataAccess();
            // Same as GetArticleByStudentCode with an extra article type filter, and also
            // uncached.
            return DAL.GetArticleByStudentCodeArticleType(StudentCode, strColumnCode, ArticleTypeID, iRowCount).Tables[0];
        }
        /// <summary>
        /// 根据班主任登录名及查询的课程编号及栏目代码查询返回文章详细信息
        /// </summary>
        /// <param name="strLoginName">登录名</param>
        /// <param name="iCourseID">课程编号</param>
        /// <param name="strColumnCode">栏目代码</param>
        /// <returns></returns>
        public DataTable GetArticlesByTeacherCourse(string strLoginName, int iCourseID, string strColumnCode)
        {
            ArticleDataAccess DAL = new ArticleDataAccess();
            // Filters by login name, course and column code with no row limit passed, returning
            // the first table.
            return DAL.GetArticlesByTeacherCourse(strLoginName, iCourseID, strColumnCode).Tables[0];
        }
        /// <summary>
        /// 根据课程编号与学习中心编号、栏目类型获取文章
        /// </summary>
        /// <param name="iCourseID">课程编号</param>
        /// <param name="strLCenterCode">学习中心编号</param>
        /// <param name="strColumnCode">栏目编号</param>
        /// <param name="iRowCount">返回的行数</param>
        /// <returns></returns>
        public DataTable GetArticleByCourseIDAndLCenterCode(int iCourseID,string strLCenterCode, string strColumnCode, int iRowCount)
        {
            ArticleDataAccess DAL = new ArticleDataAccess();
            // Adds a learning-centre code to the course and column filters and forwards iRowCount;
            // uncached.
            return DAL.GetArticleByCourseIDAndLCenterCode(iCourseID, strLCenterCode, strColumnCode, iRowCount).Tables[0];
        }


    }
}
