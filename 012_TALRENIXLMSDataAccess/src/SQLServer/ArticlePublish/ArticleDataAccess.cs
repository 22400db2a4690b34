/*
 * Wraps the article stored procedures of the learning area in one stateless class, so its methods
 * can be called in any order. Each method builds a fixed SqlParameter array, fills it by index in
 * declaration order and runs the procedure through SqlHelper. Queries use ConnectionString.LMSRead
 * and hand back the filled DataSet. Changes such as send, deadline, delete and send-object edits
 * use ConnectionString.LMSWrite and return ExecuteNonQuery's count. The list and statistics
 * queries read their filters from a Hashtable whose keys callers must populate; the rest take
 * plain arguments, and multi-ID operations pass all IDs as one string handed to the procedure
 * unchanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
	/// <summary>
	/// 定义DataAcess对象
	/// </summary>
	public class ArticleDataAccess
	{
        #region 一站式平台学习园地
        /// <summary>
        /// 查询文章列表
        /// </summary>
        /// <param name="htArticle"></param>
        /// <returns></returns>
        public DataSet getArticleList(Hashtable htArticle)
        {
            // Filtered article list for the study area. Every parameter below is filled by its
            // array index, so adding, removing or reordering a parameter means changing the
            // matching prams[n] assignment too, or values land on the wrong names.
            string strSQL = "Article_GetArticles";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@ColumnCode",SqlDbType.VarChar,6),
						    new SqlParameter("@MainHead",SqlDbType.VarChar,100),
                            new SqlParameter("@KeyValue",SqlDbType.VarChar,100),
						    new SqlParameter("@BeginDate",SqlDbType.DateTime),
                            new SqlParameter("@EndDate", SqlDbType.DateTime),
                            new SqlParameter("@CreateMan",SqlDbType.VarChar,20),
                            new SqlParameter("@IsOpen", SqlDbType.Int),
                            new SqlParameter("@ArticleTypeID", SqlDbType.Int)};

            // These are unboxing casts, so a missing key or a value that is not a DateTime throws
            // here, before any connection is opened.
            DateTime beginDate = (DateTime)htArticle["BeginDate"];
            DateTime endDate = (DateTime)htArticle["EndDate"];

            // ToString is called on each string filter, so ColumnCode, MainHead, KeyValue and
            // CreateMan must all be present; a null entry throws NullReferenceException. Strings
            // longer than a parameter's Size are cut to that length when sent.
            prams[0].Value = htArticle["ColumnCode"].ToString();
            prams[1].Value = htArticle["MainHead"].ToString();
            prams[2].Value = htArticle["KeyValue"].ToString();
            // DateTime.MinValue (year 1) lies outside SQL Server datetime's range, which starts at
            // 1753-01-01, and would fail when sent. It is therefore swapped for
            // SqlDateTime.MinValue, so an unset BeginDate reaches the procedure as 1753-01-01
            // 00:00.
            prams[3].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            prams[4].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
            prams[5].Value = htArticle["CreateMan"].ToString();
            // IsOpen and ArticleTypeID go in as the stored objects without conversion, so their
            // types are only checked when the command runs.
            prams[6].Value = htArticle["IsOpen"];
            prams[7].Value = htArticle["ArticleTypeID"];

            // ExecuteDataset opens a connection on the read connection string, runs the procedure
            // and fills the DataSet with every result set it returns.
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }
        }


        /// <summary>
        /// 查询交作业列表老师端
        /// </summary>
        /// <param name="htArticle"></param>
        /// <returns></returns>
        public DataSet getArticleListDeadLine(Hashtable htArticle)
        {
            // Teacher-side homework list. It follows the same pattern as getArticleList, with its
            // own seven parameters in a different order, so the index mapping below must be kept
            // in step with this array.
            string strSQL = "Article_GetArticlesDeadLine";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@ColumnCode",SqlDbType.VarChar,6),
						    new SqlParameter("@MainHead",SqlDbType.VarChar,100),
						    new SqlParameter("@BeginDate",SqlDbType.DateTime),
                            new SqlParameter("@EndDate", SqlDbType.DateTime),
                            new SqlParameter("@ArticleTypeID", SqlDbType.Int),
                            new SqlParameter("@CreateMan",SqlDbType.VarChar,20),
                            new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5)};

            DateTime beginDate = (DateTime)htArticle["BeginDate"];
            DateTime endDate = (DateTime)htArticle["EndDate"];

            prams[0].Value = htArticle["ColumnCode"].ToString();
            prams[1].Value = htArticle["MainHead"].ToString();
            // The same DateTime.MinValue guard as in getArticleList, so an unset date is sent as
            // 1753-01-01 rather than failing.
            prams[2].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            prams[3].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
            prams[4].Value = htArticle["ArticleTypeID"];
            prams[5].Value = htArticle["CreateMan"].ToString();
            // UniversityCode is passed as the raw object, without ToString, so a missing key does
            // not throw here. A parameter whose Value is null is sent without a value, leaving the
            // procedure's default for @UniversityCode to apply.
            prams[6].Value = htArticle["UniversityCode"];

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }
        }


        /// <summary>
        /// 修改文章截至时间
        /// </summary>
        /// <param name="strArticleIDList"></param>
        /// <param name="dtModDateEnd"></param>
        /// <param name="UpdateMan"></param>
        /// <returns></returns>
        public int ModDeadLine(string strArticleIDList , DateTime dtModDateEnd , string UpdateMan)
        {
            // Gives every article in strArticleIDList the single end date dtModDateEnd and records
            // UpdateMan as the editor.
            string strSQL = "Article_ModDeadLineByIDList";

            // Size -1 makes @ArticleIDList varchar(max), so a long ID list is sent whole, unlike
            // the 2000-character list parameters used by the send and delete methods.
            SqlParameter[] prams = new SqlParameter[] {
                new SqlParameter("@ArticleIDList",SqlDbType.VarChar,-1),
                new SqlParameter("@ModDateEnd",SqlDbType.DateTime),
                new SqlParameter("@UpdateMan",SqlDbType.VarChar , 50)
            };

            prams[0].Value = strArticleIDList;
            prams[1].Value = dtModDateEnd;
            prams[2].Value = UpdateMan;

            // Returns the affected-row count reported by SQL Server, which is -1 if the procedure
            // turns row counts off with SET NOCOUNT ON.
            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strSQL, prams);

        }


        /// <summary>
        /// 文章统计查询
        /// </summary>
        /// <param name="htArticle"></param>
        /// <returns></returns>
        public DataSet GetArticlesStatic(Hashtable htArticle)
        {
            // Article statistics query with nine filters read from the Hashtable.
            string strSQL = "Article_GetArticlesStatic";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@ColumnCode",SqlDbType.VarChar,6),
						    new SqlParameter("@MainHead",SqlDbType.VarChar,100),
						    new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
                            new SqlParameter("@InfoLevel",SqlDbType.Int),
                            new SqlParameter("@courseID", SqlDbType.Int),                          
                            new SqlParameter("@BeginDate",SqlDbType.DateTime),
                            new SqlParameter("@EndDate", SqlDbType.DateTime),
                            new SqlParameter("@TeacherID",SqlDbType.Int),
                            new SqlParameter("@ArticleTypeID",SqlDbType.Int)};


            // As in getArticleList, each key read with ToString must be present in the table, or a
            // NullReferenceException is thrown.
            prams[0].Value = htArticle["ColumnCode"].ToString();
            prams[1].Value = htArticle["MainHead"].ToString();
            prams[2].Value = htArticle["UniversityCode"].ToString();
            prams[3].Value = htArticle["InfoLevel"];
            prams[4].Value = htArticle["courseID"];            
            // Dates are passed through as stored, without the DateTime.MinValue guard the list
            // queries apply. Callers must therefore supply values inside SQL Server's datetime
            // range.
            prams[5].Value = htArticle["BeginDate"];
            prams[6].Value = htArticle["EndDate"];
            prams[7].Value = htArticle["TeacherID"];
            prams[8].Value = htArticle["ArticleTypeID"];

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }
        }



        /// <summary>
        /// 文章统计查询（分页）
        /// </summary>
        /// <param name="htArticle"></param>
        /// <returns></returns>
        public DataSet GetArticlesStatic_GP(Hashtable htArticle, int startRowIndex, int pageSize, out int totalRecords)
        {
            // Paged variant of the statistics query. It takes fewer filters and reports the full
            // match count through totalRecords.
            string strSQL = "[dbo].[Article_GetArticlesStatic_GP]";

            // @BeginDate and @EndDate are declared VarChar with no size, so the size is taken from
            // the string value each time.
            SqlParameter[] prams = new SqlParameter[]{
                                new SqlParameter("@ColumnCode",SqlDbType.VarChar,6),
                                new SqlParameter("@MainHead",SqlDbType.VarChar,100),
                                new SqlParameter("@BeginDate",SqlDbType.VarChar),
                                new SqlParameter("@EndDate", SqlDbType.VarChar),                                
						        new SqlParameter("@TeacherID",SqlDbType.Int),						        
						        new SqlParameter("@StartRowIndex",SqlDbType.Int),
                                new SqlParameter("@MaximumRows",SqlDbType.Int),
                                new SqlParameter("@ReturnValue",SqlDbType.Int,10,ParameterDirection.ReturnValue,false,0,0,string.Empty,DataRowVersion.Default,null)};


            prams[0].Value = htArticle["ColumnCode"].ToString();
            prams[1].Value = htArticle["MainHead"].ToString();
            // ToString on a stored DateTime formats it with the current culture, so the procedure
            // receives that text and must be able to read it.
            prams[2].Value = htArticle["BeginDate"].ToString();
            prams[3].Value = htArticle["EndDate"].ToString();
            prams[4].Value = htArticle["TeacherID"];
            // The paging arguments are passed unchanged. For example, startRowIndex 20 and
            // pageSize 10 become @StartRowIndex = 20 and @MaximumRows = 10, and the procedure
            // decides which rows they select.
            prams[5].Value = startRowIndex;
            prams[6].Value = pageSize;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                // The ReturnValue parameter is only filled after the procedure has finished, so it
                // is read after ExecuteDataset returns. The int cast throws if the procedure
                // returns no value.
                totalRecords = (int)prams[7].Value;
                return ds;
            }
        }

        /// <summary>
        /// 查看文章评论详情
        /// </summary>
        /// <param name="iArticleID"></param>
        /// <returns></returns>
        public DataSet getInfoLevelByArticleID(int iArticleID)
        {
            // Fetches the details for one article by its ID.
            string strSQL = "Article_GetInfoLevelByArticleID";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@ArticleID",SqlDbType.Int)};

            prams[0].Value = iArticleID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }
        }

        /// <summary>
        /// 查看评论详情
        /// </summary>
        /// <param name="iSendObjectID"></param>
        /// <returns></returns>
        public DataSet getCommentsBySendObjectID(int iSendObjectID)
        {
            // Fetches the comments recorded for one send object, keyed by its SendObjectID.
            string strSQL = "Article_GetCommentsBySendObjectID";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@SendObjectID",SqlDbType.Int)};

            prams[0].Value = iSendObjectID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }

        }
        /// <summary>
        /// 查看反馈详情
        /// </summary>
        /// <param name="iSendObjectID"></param>
        /// <returns></returns>
        public DataSet getFeedBackBySendObjectID(int iSendObjectID)
        {
            // Fetches the feedback recorded for one send object, using the same single-key pattern
            // as getCommentsBySendObjectID.
            string strSQL = "Article_getFeedBackBySendObjectID";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@SendObjectID",SqlDbType.Int)};

            prams[0].Value = iSendObjectID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }

        }


        /// <summary>
        /// 列出阅读文章的学生信息
        /// </summary>
        /// <param name="iSendObjectID"></param>
        /// <returns></returns>
        public DataSet getReadUserInfoListBySendObjectID(int iSendObjectID)
        {
            // Lists the students who read the article behind one send object.
            string strSQL = "Article_getReadUserInfoListBySendObjectID";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@SendObjectID",SqlDbType.Int)};

            prams[0].Value = iSendObjectID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }

        }



        /// <summary>
        /// 查看文章评论对应文章的详情
        /// </summary>
        /// <param name="iCommentItemID"></param>
        /// <returns></returns>
        public DataSet getInfoLevelByCommentItemID(int iCommentItemID)
        {
            // Fetches the article that a comment item belongs to, looked up by the comment item's
            // ID.
            string strSQL = "Article_GetInfoLevelByCommentItemID";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@CommentItemID",SqlDbType.Int)};

            prams[0].Value = iCommentItemID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }
        }

        //根据ID发送文章
        public int SendArticlebyID(int iArticleID,int iIsOpen)
        {
            // Sends a single article with the given open flag. The iIsOpen value is forwarded
            // unchanged, and the affected-row count comes back.
            string strSQL = "Article_SendArticleByID";

            SqlParameter[] prams = new SqlParameter[]{
                                new SqlParameter("@ArticleID",SqlDbType.Int),
                                new SqlParameter("@IsOpen",SqlDbType.Int)};

            prams[0].Value = iArticleID;
            prams[1].Value = iIsOpen;

            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strSQL, prams);

        }

        

        /// <summary>
        /// 发送多个文章
        /// </summary>
        /// <param name="strArticleIDList"></param>
        /// <param name="iIsOpen"></param>
        /// <returns></returns>
        public int SendArticlebyIDList(string strArticleIDList, int iIsOpen)
        {
            string strSQL = "Article_SendArticleByIDList";

            // @ArticleIDList is capped at 2000 characters, so a longer list is cut and any IDs
            // past that point never reach the procedure. ModDeadLine's varchar(max) parameter has
            // no such limit.
            SqlParameter[] prams = new SqlParameter[]{
                                new SqlParameter("@ArticleIDList",SqlDbType.VarChar,2000),
                                new SqlParameter("@IsOpen",SqlDbType.Int)};

            prams[0].Value = strArticleIDList;
            prams[1].Value = iIsOpen;

            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strSQL, prams);

        }

        //删除文章
        public int DeleteArticlebyIDList(string strArticleIDList)
        {
            // Deletes every article in the ID list, which is subject to the same 2000-character
            // cap as SendArticlebyIDList. The return value is the affected-row count from
            // ExecuteNonQuery.
            string strSQL = "Article_DeleteArticleByIDList";

            SqlParameter[] prams = new SqlParameter[]{
                                    new SqlParameter("@ArticleIDList",SqlDbType.VarChar,2000)};

            prams[0].Value = strArticleIDList;

            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strSQL, prams);

        }


        /// <summary>
        /// 根据doc3.0, 添加发送对象
        /// 2007-06-28
        /// </summary>
        /// <param name="iArticleID"></param>
        /// <param name="strCourseIDList"></param>
        /// <returns></returns>
        public int AddSendObject(int iArticleID, string strCourseIDList)
        {
            // Attaches one article to each course in strCourseIDList as send objects. The course
            // list is limited to 2000 characters like the other list parameters.
            string strSQL = "Article_AddSendObject";

            SqlParameter[] prams = new SqlParameter[]{
                                    new SqlParameter("@ArticleID", SqlDbType.Int),
                                    new SqlParameter("@CourseIDList",SqlDbType.VarChar,2000)};

            prams[0].Value = iArticleID;
            prams[1].Value = strCourseIDList;

            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strSQL, prams);

        }

        /// <summary>
        /// 删除发送对象
        /// </summary>
        /// <param name="strSentObjectIDList"></param>
        /// <returns></returns>
        public int DeleteSendObjects(string strSentObjectIDList)
        {
            // Deletes the send objects named in the list, which is also capped at 2000 characters,
            // and returns the affected-row count.
            string strSQL = "Article_DeleteSendObjectByIDList";

            SqlParameter[] prams = new SqlParameter[]{
                                    new SqlParameter("@SendObjectIDList",SqlDbType.VarChar,2000)};

            prams[0].Value = strSentObjectIDList;

            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strSQL, prams);
        }

        /// <summary>
        /// 查询SendObject
        /// </summary>
        /// <param name="iArticleID"></param>
        /// <returns></returns>
        public DataSet getSendObjectbyArticleByID(int iArticleID)
        {
            // Returns the send objects of one article, the same objects that AddSendObject creates
            // and DeleteSendObjects removes.
            string strSQL = "Article_GetSendObjectByArticleID";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@ArticleID",SqlDbType.Int)};

            prams[0].Value = iArticleID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }
        }

        /// <summary>
        /// 通过“课程ID”得到“文章摘要”
        /// </summary>
        /// <param name="iCourseID"></param>
        /// <returns></returns>
        public DataSet GetArticleByCourseID(int iCourseID, string strColumnCode, int iRowCount)
        {
            // Article summaries for one course. Here @ColumnCode is only 3 characters, unlike the
            // 6 used by the list queries, so a longer code is cut when sent.
            string strSQL = "Article_getArticleByCourseID";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@CourseID",SqlDbType.Int),
                            new SqlParameter("@ColumnCode", SqlDbType.VarChar, 3),
                            new SqlParameter("@Rowcount", SqlDbType.Int)};

            prams[0].Value = iCourseID;
            prams[1].Value = strColumnCode;
            // iRowCount is forwarded as @Rowcount unchanged; the procedure decides how it limits
            // the result.
            prams[2].Value = iRowCount;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }

        }


        /// <summary>
        /// 通过学号取得文章
        /// </summary>
        /// <param name="StudentCode"></param>
        /// <returns></returns>
        public DataSet GetArticleByStudentCode(string StudentCode, string strColumnCode, int iRowCount)
        {
            // Articles for one student, keyed by student code. The code is limited to 30
            // characters and the column code to 3.
            string strSQL = "Article_getArticleByStudentCode";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@StudentCode",SqlDbType.VarChar, 30),
                            new SqlParameter("@ColumnCode", SqlDbType.VarChar, 3),
                            new SqlParameter("@Rowcount", SqlDbType.Int)};

            prams[0].Value = StudentCode;
            prams[1].Value = strColumnCode;
            prams[2].Value = iRowCount;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }

        }

        /// <summary>
        /// 按文章类型取得文章
        /// </summary>
        /// <param name="StudentCode"></param>
        /// <param name="strColumnCode"></param>
        /// <param name="iRowCount"></param>
        /// <returns></returns>
        public DataSet GetArticleByStudentCodeArticleType(string StudentCode, string strColumnCode, int ArticleTypeID,int iRowCount)
        {
            // Same lookup as GetArticleByStudentCode, with ArticleTypeID added as a third filter
            // placed before @Rowcount in the parameter order.
            string strSQL = "Article_getArticleByStudentCodeArticleType";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@StudentCode",SqlDbType.VarChar, 30),
                            new SqlParameter("@ColumnCode", SqlDbType.VarChar, 3),
                            new SqlParameter("@ArticleTypeID",SqlDbType.Int),
                            new SqlParameter("@Rowcount", SqlDbType.Int)};

            prams[0].Value = StudentCode;
            prams[1].Value = strColumnCode;
            prams[2].Value = ArticleTypeID;
            prams[3].Value = iRowCount;
            
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }

        }


        /// <summary>
        /// 根据老师用户名和课程ID查得文章
        /// </summary>
        /// <param name="strLoginName"></param>
        /// <param name="iCourseID"></param>
        /// <param name="strColumnCode"></param>
        /// <returns></returns>
        public DataSet GetArticlesByTeacherCourse(string strLoginName, int iCourseID, string strColumnCode)
        {
            // Articles for one teacher and course. The teacher's login name fills @CreateMan, the
            // same 20-character creator parameter that getArticleList uses.
            string strSQL = "Article_GetArticlesByTeacherCourse";
            SqlParameter[] prams = new SqlParameter[]{
                new SqlParameter("@CreateMan", SqlDbType.VarChar, 20),
                new SqlParameter("@CourseID", SqlDbType.Int),
                new SqlParameter("@ColumnCode",SqlDbType.VarChar, 3)};
            prams[0].Value = strLoginName;
            prams[1].Value = iCourseID;
            prams[2].Value = strColumnCode;
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }

        }

        /// <summary>
        /// [gp_getCyriFenNewZJBW]
        /// </summary>
        /// <returns></returns>
        public DataSet getCyriFenNewZJBW(int SpecialityID)
        {
            // Passes SpecialityID to gp_getCyriFenNewZJBW as its only parameter and returns the
            // resulting DataSet from the read connection.
            string strSQL = "gp_getCyriFenNewZJBW";

            SqlParameter[] prams = new SqlParameter[]{new SqlParameter("@SpecialityID",SqlDbType.Int)};
            prams[0].Value = SpecialityID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }
        }

        #region 基于课程ID和学习中心代码获得文章列表的方法
        public DataSet GetArticleByCourseIDAndLCenterCode(int iCourseID, string strLCenterCode, string strColumnCode, int iRowCount)
        {
            string strSQL = "Article_getArticleByCourseIDAndLCenterCode";

            SqlParameter[] prams = new SqlParameter[]{
						    new SqlParameter("@CourseID",SqlDbType.Int),
                            new SqlParameter("@LCenterCode", SqlDbType.VarChar, 10),
                            new SqlParameter("@ColumnCode", SqlDbType.VarChar, 3),
                            new SqlParameter("@Rowcount", SqlDbType.Int)};

            prams[0].Value = iCourseID;
            prams[1].Value = strLCenterCode;
            prams[2].Value = strColumnCode;
            // The row limit is passed last, matching its position in the parameter array above.
            prams[3].Value = iRowCount;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strSQL, prams))
            {
                return ds;
            }

        }
        #endregion

        #endregion
    }
}
