/*
 * Runs reporting queries against SQL Server stored procedures and hands back their results: each
 * public method builds its own SqlParameter array, fills it from a Hashtable of conditions or from
 * plain arguments, and passes it to SqlHelper with the ConnectionString.LoggingWrite connection
 * string. The class keeps no fields, so calls share no state and may come in any order. Results
 * come back in four shapes: a whole DataSet, only its first DataTable, a scalar cast to int, or
 * the text of an output parameter. Date bounds equal to DateTime.MinValue are replaced with
 * SqlDateTime.MinValue before they are sent.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.DataAccess.SQLServer.Behavior
{
    /// <summary>
    /// 用户行为分析数据操作层
    /// </summary>
    public class BehaviorDataAccess
    {
        /// <summary>
        /// 得到学生发帖情况
        /// </summary>
        /// <param name="htCondition">查询参数HashTable集合</param>
        /// <returns></returns>
        public DataSet GetStudentBBS(Hashtable htCondition)
        {
            // The Hashtable must hold the keys BeginTime, EndTime, UniversityCode, CourseID,
            // UserName and TeacherID; any other keys are ignored.
            const string ProcedureName = "[dbo].[Pr_Behavior_StudentBBS]";
            // The values are assigned by array index below, so the order of this array and the
            // index assignments must change together. With CommandType.StoredProcedure the
            // procedure binds each value by its "@" name, not by its position.
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@BeginDate", SqlDbType.DateTime),
			        new SqlParameter("@EndDate", SqlDbType.DateTime),
			        new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
					new SqlParameter("@CourseID",SqlDbType.Int),
					new SqlParameter("@UserName",SqlDbType.VarChar,20),
                    new SqlParameter("@TeacherID", SqlDbType.Int)
										};
            // These are unboxing casts. A missing key yields null, which throws
            // NullReferenceException. A key holding any type other than DateTime throws
            // InvalidCastException. A caller that wants no date bound must still store
            // DateTime.MinValue.
            DateTime begintime = (DateTime)htCondition["BeginTime"];
            DateTime endtime = (DateTime)htCondition["EndTime"];

            // SQL Server datetime cannot hold DateTime.MinValue (year 1), so sending it unchanged
            // would fail. It is swapped for SqlDateTime.MinValue, the smallest value the column
            // type accepts. The end bound gets the same treatment: an EndTime of DateTime.MinValue
            // also becomes SqlDateTime.MinValue, not a maximum.
            _sqlParameters[0].Value = begintime == DateTime.MinValue ? SqlDateTime.MinValue : begintime;
            _sqlParameters[1].Value = endtime == DateTime.MinValue ? SqlDateTime.MinValue : endtime;
            // ToString on a missing key throws NullReferenceException. The parameter is declared
            // VarChar of length 5, so longer codes do not fit the declared size.
            _sqlParameters[2].Value = htCondition["UniversityCode"].ToString();
            // The cast needs a boxed int exactly. A boxed long, short or numeric string stored
            // under CourseID throws InvalidCastException, even if its value is small.
            _sqlParameters[3].Value = (int)htCondition["CourseID"];
            _sqlParameters[4].Value = htCondition["UserName"].ToString();

            // TeacherID sits last, at index 5, after UserName. The five-parameter methods below
            // put it at index 4 instead.
            _sqlParameters[5].Value = (int)htCondition["TeacherID"];

            // ExecuteDataset returns every result set the procedure produces, as separate tables.
            // The read goes through the LoggingWrite connection string, like every query in this
            // class.
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);

            return ds;

        }

        /// <summary>
        /// 得到学生发帖情况详细
        /// </summary>
        /// <param name="htCondition">查询参数HashTable集合</param>
        /// <returns></returns>
        public DataSet GetStudentBBSDetail(Hashtable htCondition)
        {
            // Uses the same Hashtable keys and the same six-parameter layout as GetStudentBBS;
            // only the procedure differs. A change to the inputs of one usually has to be made in
            // the other too.
            const string ProcedureName = "[dbo].[Pr_Behavior_StudentBBSDetail]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@BeginDate", SqlDbType.DateTime),
			        new SqlParameter("@EndDate", SqlDbType.DateTime),
			        new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
					new SqlParameter("@CourseID",SqlDbType.Int),
					new SqlParameter("@UserName",SqlDbType.VarChar,20),
                    new SqlParameter("@TeacherID", SqlDbType.Int)
										};
            // A missing key or a wrong boxed type fails here, just as in GetStudentBBS.
            DateTime begintime = (DateTime)htCondition["BeginTime"];
            DateTime endtime = (DateTime)htCondition["EndTime"];

            // A DateTime.MinValue bound becomes SqlDateTime.MinValue, so the value stays in SQL
            // datetime range.
            _sqlParameters[0].Value = begintime == DateTime.MinValue ? SqlDateTime.MinValue : begintime;
            _sqlParameters[1].Value = endtime == DateTime.MinValue ? SqlDateTime.MinValue : endtime;
            _sqlParameters[2].Value = htCondition["UniversityCode"].ToString();
            _sqlParameters[3].Value = (int)htCondition["CourseID"];
            _sqlParameters[4].Value = htCondition["UserName"].ToString();

            _sqlParameters[5].Value = (int)htCondition["TeacherID"];

            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);

            return ds;

        }

        /// <summary>
        /// 得到近期评论数量
        /// </summary>
        /// <param name="htCondition">查询参数HashTable集合</param>
        /// <returns></returns>
        public DataSet GetUniversityCourseBBS(Hashtable htCondition)
        {
            // There is no @UserName here, so the array has five entries and TeacherID moves to
            // index 4. Any UserName key in the Hashtable is never read.
            const string ProcedureName = "[dbo].[Pr_Behavior_UniversityCourse]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@BeginDate", SqlDbType.DateTime),
			        new SqlParameter("@EndDate", SqlDbType.DateTime),
			        new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
					new SqlParameter("@CourseID",SqlDbType.Int),
                    new SqlParameter("@TeacherID", SqlDbType.Int)
										};
            // The casts throw on a missing key or a non-DateTime value, so both date keys must be
            // present.
            DateTime begintime = (DateTime)htCondition["BeginTime"];
            DateTime endtime = (DateTime)htCondition["EndTime"];

            _sqlParameters[0].Value = begintime == DateTime.MinValue ? SqlDateTime.MinValue : begintime;
            _sqlParameters[1].Value = endtime == DateTime.MinValue ? SqlDateTime.MinValue : endtime;
            _sqlParameters[2].Value = htCondition["UniversityCode"].ToString();
            _sqlParameters[3].Value = (int)htCondition["CourseID"];
            // Index 4 here is TeacherID. Copying the six-parameter assignments into this method
            // would write past the end of the array.
            _sqlParameters[4].Value = (int)htCondition["TeacherID"];

            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);

            return ds;
        }

        /// <summary>
        /// 得到课程文件的点击数
        /// </summary>
        /// <param name="htCondition">查询参数HashTable集合</param>
        /// <returns></returns>
        public DataSet GetUniversityCourseClickNum(Hashtable htCondition)
        {
            // Has the same five-parameter shape and the same Hashtable keys as
            // GetUniversityCourseBBS, with a different procedure.
            const string ProcedureName = "[dbo].[Pr_Behavior_UniversityCourseClickNum]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@BeginDate", SqlDbType.DateTime),
			        new SqlParameter("@EndDate", SqlDbType.DateTime),
			        new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
					new SqlParameter("@CourseID",SqlDbType.Int),
                    new SqlParameter("@TeacherID", SqlDbType.Int)
										};
            DateTime begintime = (DateTime)htCondition["BeginTime"];
            DateTime endtime = (DateTime)htCondition["EndTime"];

            // A DateTime.MinValue bound becomes SqlDateTime.MinValue, so the value stays in SQL
            // datetime range.
            _sqlParameters[0].Value = begintime == DateTime.MinValue ? SqlDateTime.MinValue : begintime;
            _sqlParameters[1].Value = endtime == DateTime.MinValue ? SqlDateTime.MinValue : endtime;
            _sqlParameters[2].Value = htCondition["UniversityCode"].ToString();
            _sqlParameters[3].Value = (int)htCondition["CourseID"];
            // TeacherID is at index 4 because this layout has no UserName parameter.
            _sqlParameters[4].Value = (int)htCondition["TeacherID"];

            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);

            return ds;

        }

        /// <summary>
        /// 得到学生学习统计
        /// </summary>
        /// <param name="htCondition">查询参数HashTable集合</param>
        /// <returns></returns>
        public DataSet GetStudentCourseStat(Hashtable htCondition)
        {
            // Uses the same six-parameter layout as GetStudentBBS, with UserName at index 4 and
            // TeacherID at index 5.
            const string ProcedureName = "[dbo].[Pr_Behavior_StudentCourseStat]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@BeginDate", SqlDbType.DateTime),
			        new SqlParameter("@EndDate", SqlDbType.DateTime),
			        new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
					new SqlParameter("@CourseID",SqlDbType.Int),
					new SqlParameter("@UserName",SqlDbType.VarChar,20),
                    new SqlParameter("@TeacherID", SqlDbType.Int)
										};
            // Both date keys must hold boxed DateTime values, or the casts throw.
            DateTime begintime = (DateTime)htCondition["BeginTime"];
            DateTime endtime = (DateTime)htCondition["EndTime"];

            _sqlParameters[0].Value = begintime == DateTime.MinValue ? SqlDateTime.MinValue : begintime;
            _sqlParameters[1].Value = endtime == DateTime.MinValue ? SqlDateTime.MinValue : endtime;
            _sqlParameters[2].Value = htCondition["UniversityCode"].ToString();
            _sqlParameters[3].Value = (int)htCondition["CourseID"];
            _sqlParameters[4].Value = htCondition["UserName"].ToString();
            // The value must be a boxed int, or the cast throws InvalidCastException.
            _sqlParameters[5].Value = (int)htCondition["TeacherID"];

            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);

            return ds;

        }

        /// <summary>
        /// 课程评论统计
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="universityCode"></param>
        /// <param name="courseId"></param>
        /// <param name="teacherName"></param>
        /// <returns></returns>
        public DataSet GetTeacherCourseStat(DateTime beginDate, DateTime endDate, string universityCode, int courseId, string teacherName)
        {
            // Takes plain arguments instead of a Hashtable, so no unboxing can fail here. It
            // filters by teacherName, sent as VarChar of length 20, rather than by a TeacherID.
            const string ProcedureName = "[dbo].[Pr_Behavior_TeacherCourseStat]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@BeginDate", SqlDbType.DateTime),
			        new SqlParameter("@EndDate", SqlDbType.DateTime),
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@TeacherName", SqlDbType.VarChar,20)
										};
            // Passing DateTime.MinValue for either bound sends SqlDateTime.MinValue, as in the
            // Hashtable-based methods.
            _sqlParameters[0].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            _sqlParameters[1].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
            // The strings are passed through as given, without trimming or checking.
            _sqlParameters[2].Value = universityCode;
            _sqlParameters[3].Value = courseId;
            _sqlParameters[4].Value = teacherName;

            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);

            return ds;
        }

        /// <summary>
        /// 得到教师的未回复评论
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="universityCode"></param>
        /// <param name="courseId"></param>
        /// <param name="teacherName"></param>
        /// <returns></returns>
        public DataSet GetTeacherUnReplyTopics(DateTime beginDate, DateTime endDate, string universityCode, int courseId, string teacherName)
        {
            // Has the same signature and parameter layout as GetTeacherCourseStat; only the
            // procedure name differs.
            const string ProcedureName = "[dbo].[Pr_Behavior_TeacherUnReplyTopics]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@BeginDate", SqlDbType.DateTime),
			        new SqlParameter("@EndDate", SqlDbType.DateTime),
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@TeacherName", SqlDbType.VarChar,20)
										};
            // A DateTime.MinValue bound is replaced the same way, so the value stays within the
            // SQL datetime range.
            _sqlParameters[0].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            _sqlParameters[1].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
            _sqlParameters[2].Value = universityCode;
            _sqlParameters[3].Value = courseId;
            _sqlParameters[4].Value = teacherName;

            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);

            return ds;
        }

        /// <summary>
        /// 得到教师的近期教室使用情况
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="universityCode"></param>
        /// <param name="courseId"></param>
        /// <param name="teacherName"></param>
        /// <returns></returns>
        public DataSet GetTeacherClassRoomSata(DateTime beginDate, DateTime endDate, string universityCode, int courseId, string teacherName)
        {
            // Has the same five-parameter layout as the two teacher queries above, with no
            // Hashtable and no unboxing.
            const string ProcedureName = "[dbo].[Pr_Behavior_TeacherClassRoom]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@BeginDate", SqlDbType.DateTime),
			        new SqlParameter("@EndDate", SqlDbType.DateTime),
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@TeacherName", SqlDbType.VarChar,20)
										};
            // Both bounds are mapped separately, so one can be "unset" (DateTime.MinValue) while
            // the other holds a real date.
            _sqlParameters[0].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            _sqlParameters[1].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
            _sqlParameters[2].Value = universityCode;
            _sqlParameters[3].Value = courseId;
            _sqlParameters[4].Value = teacherName;

            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);

            return ds;
        }

        /// <summary>
        /// 获取学生在某门课程(或全部课程)获得的总积分和在各种积分渠道获得的积分
        /// </summary>
        /// <returns></returns>
        public DataSet GetStudentCoursePoints(string universityCode, int courseId,string RealName,string LoginName, int TeacherID)
        {
            // Sends no dates. The array order (university, course, TeacherID, RealName, LoginName)
            // differs from the argument order, where TeacherID comes last. Index assignments must
            // follow the array, not the signature.
            const string ProcedureName = "[dbo].[pr_Mall_r_GetStudentCoursePoints]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
                    new SqlParameter("@CourseID",SqlDbType.Int),
                    new SqlParameter("@TeacherID", SqlDbType.Int),
                    new SqlParameter("@RealName", SqlDbType.VarChar,40),
                     new SqlParameter("@LoginName", SqlDbType.VarChar,20)
										};
            // RealName is declared VarChar of length 40, twice the LoginName size.
            _sqlParameters[0].Value = universityCode;
            _sqlParameters[1].Value = courseId;
            _sqlParameters[2].Value = TeacherID;
            _sqlParameters[3].Value = RealName;
            _sqlParameters[4].Value = LoginName;
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);

            return ds;

        }

        /// <summary>
        /// 获取学生某门课程某种积分的详细信息
        /// (获取积分详情)
        /// </summary>
        /// <returns></returns>
        public DataSet GetStudentCoursePointsDetail(string StudentCode, int CourseID, int PointsRuleID)
        {
            // Narrows the points lookup to one student, one course and one rule by PointsRuleID.
            // StudentCode is declared VarChar of length 30.
            const string ProcedureName = "[dbo].[pr_Mall_r_StudentCoursePointsDetail]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@StudentCode",SqlDbType.VarChar,30),
                    new SqlParameter("@CourseID",SqlDbType.Int),
                    new SqlParameter("@PointsRuleID", SqlDbType.Int)
										};
            // The three values go in array order: StudentCode, CourseID, PointsRuleID.
            _sqlParameters[0].Value = StudentCode;
            _sqlParameters[1].Value = CourseID;
            _sqlParameters[2].Value = PointsRuleID;
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);
            return ds;
        }

        /// <summary>
        /// 我的积分的详细信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetMyPoints(string StudentCode)
        {
            // Takes only StudentCode and returns the procedure's full DataSet.
            const string ProcedureName = "[dbo].[pr_Mall_GetByRuleExplainAndPointsNum]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@StudentCode",SqlDbType.VarChar,30)
										};
            _sqlParameters[0].Value = StudentCode;
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);
            return ds;
        }

        /// <summary>
        /// 到获取学生我的积分
        /// </summary>
        /// <returns></returns>
        public int GetMyTotalPoints(string StudentCode)
        {
            // ExecuteScalar reads the first column of the first row. The int cast throws
            // NullReferenceException when no row comes back, and InvalidCastException when the
            // value is SQL NULL (DBNull) or a type such as bigint or decimal.
            const string ProcedureName = "[dbo].[pr_Mall_GetByMyTotalPoints]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@StudentCode",SqlDbType.VarChar,30)
										};
            _sqlParameters[0].Value = StudentCode;
            int i = (int)SqlHelper.ExecuteScalar(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);
            return i;
        }

        /// <summary>
        /// 到获取学生我的积分详细
        /// </summary>
        /// <returns></returns>
        public DataTable GetMyTotalPointsDetail(string StudentCode)
        {
            // Only Tables[0] is kept, so any further result sets are dropped. If the procedure
            // returns no result set, the indexer throws. This is a different procedure from the
            // one used by GetStudentCoursePointsDetail.
            const string ProcedureName = "[dbo].[pr_Mall_r_GetStudentCoursePointsDetail]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@StudentCode",SqlDbType.VarChar,30)
										};
            _sqlParameters[0].Value = StudentCode;
            DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters).Tables[0];
            return dt;
        }
        /// <summary>
        /// 到获取学生积分余额
        /// </summary>
        /// <returns></returns>
        public int GetMyPointsBalance(string StudentCode, int pointsRuleID)
        {
            // Returns one int for one student and one rule. The cast throws if the procedure
            // yields no row, NULL, or a non-int column.
            const string ProcedureName = "[dbo].[pr_Mall_GetMyPointsBalance]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@StudentCode",SqlDbType.VarChar,30),
                    new SqlParameter("@PointsRuleID",SqlDbType.Int)
										};
            _sqlParameters[0].Value = StudentCode;
            _sqlParameters[1].Value = pointsRuleID;
            // The cast demands a boxed int, so the procedure's result column must be int.
            int i = (int)SqlHelper.ExecuteScalar(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);
            return i;
        }
        /// <summary>
        /// 到获取学生积分兑换
        /// </summary>
        /// <returns></returns>
        public int GetMyExchangedPoints(string StudentCode, int pointsRuleID)
        {
            // Has the same shape and the same scalar cast rules as GetMyPointsBalance, against the
            // exchanged-points procedure.
            const string ProcedureName = "[dbo].[pr_Mall_GetMyExchangedPoints]";
            SqlParameter[] _sqlParameters = new SqlParameter[]{
			        new SqlParameter("@StudentCode",SqlDbType.VarChar,30),
                    new SqlParameter("@PointsRuleID",SqlDbType.Int)
										};
            _sqlParameters[0].Value = StudentCode;
            _sqlParameters[1].Value = pointsRuleID;
            // No rows or a NULL result makes this cast throw rather than return zero.
            int i = (int)SqlHelper.ExecuteScalar(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                                  _sqlParameters);
            return i;
        }

        /// <summary>
        /// 获得寒暑假学生在线时间
        /// </summary>
        /// <returns>返回查询到的在线时间</returns>
        public string GetVocationStudentOnlineTime(string loginName)
        {
            // The result comes back through the @OnlineTime output parameter, not a result set, so
            // ExecuteNonQuery is enough.
            const string ProcedureName = "[dbo].[Pr_UserLog_GetVocationStudentOnlineTime]";
            SqlParameter[] _sqlParameters = new SqlParameter[]
                                                {
                                                    new SqlParameter("@LoginName", SqlDbType.VarChar, 20),
                                                    new SqlParameter("@OnlineTime", SqlDbType.VarChar, 20)
                                                };
            _sqlParameters[0].Value = loginName;
            // Without the Output direction, the value the procedure assigns would not be copied
            // back into the SqlParameter. The Value must be read only after the call returns.
            _sqlParameters[1].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                _sqlParameters);
            // If the procedure leaves @OnlineTime as NULL, Value is DBNull and ToString gives an
            // empty string. The declared size caps the text at 20 characters.
            return _sqlParameters[1].Value.ToString();
        }

        /// <summary>
        /// 获得学生在线时间
        /// </summary>
        /// <returns>返回查询到的在线时间</returns>
        public string GetStudentOnlineTime(string loginName)
        {
            // Has the same output-parameter pattern as GetVocationStudentOnlineTime, against a
            // different procedure.
            const string ProcedureName = "[dbo].[Pr_UserLog_GetStudentOnlineTime]";
            SqlParameter[] _sqlParameters = new SqlParameter[]
                                                {
                                                    new SqlParameter("@LoginName", SqlDbType.VarChar, 20),
                                                    new SqlParameter("@OnlineTime", SqlDbType.VarChar, 20)
                                                };
            _sqlParameters[0].Value = loginName;
            // The direction must be set before execution for the procedure's value to be copied
            // back.
            _sqlParameters[1].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, ProcedureName,
                                _sqlParameters);
            // A NULL output becomes an empty string here, not null.
            return _sqlParameters[1].Value.ToString();
        }
    }
}
