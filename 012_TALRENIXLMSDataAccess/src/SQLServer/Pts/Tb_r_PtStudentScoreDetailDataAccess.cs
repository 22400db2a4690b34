/*
 * Maps one detail record, keyed by batch, course and student code, to stored procedures for
 * insert, update, delete, lookup by key, full listing and paging. Every method except GetAll
 * builds its SqlParameter array only when SqlHelperParameterCache has none for the connection
 * string and procedure name, stores it there, and then fills values by position. The array
 * literal's order and the index assignments must therefore stay in step. Writes go through
 * SqlHelper.ExecuteNonQuery, reads through SqlHelper.ExecuteReader, and each read row becomes an
 * entity via the private populate method. All calls use ConnectionString.LoggingWrite.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Pts;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.DataAccess.SQLServer.Pts
{
    /// <summary>
    /// Keeps no fields; each method works only from its arguments and the shared parameter cache,
    /// so nothing is carried between calls on an instance.
    /// </summary>
    public class Tb_r_PtStudentScoreDetailDataAccess
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="tb_r_PtStudentScoreDetail">学生学习明细</param>
        public void Add(Tb_r_PtStudentScoreDetail tb_r_PtStudentScoreDetail)
        {
            // The cache key is the connection string plus this name, so Add and Save keep separate
            // parameter arrays even though their shapes match.
            string spName = "dbo.Pr_tb_r_PtStudentScoreDetail_Insert";

            // 获取参数数组
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            // A null result means this procedure has not been cached yet in this process; after
            // the first call the cached array is reused and only its values change.
            if (commandParameters == null)
            {
                // Each decimal score is declared with precision 7 and scale 4, so values must fit
                // within 999.9999; for example 85.5 goes in as 85.5000.
                commandParameters = new SqlParameter[]
                {
                    new SqlParameter("@BatchID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@StudentCode", SqlDbType.VarChar, 30),
                    new SqlParameter("@Score", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@PassFlag", SqlDbType.Int),
                    new SqlParameter("@ScoreOlHw", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreOffHw", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreForum", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreCourseTime", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreChat", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreQuery", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null)
                };

                // 缓冲参数数组
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }

            // 获取参数值
            commandParameters[0].Value = tb_r_PtStudentScoreDetail.BatchID;
            // Indexes 0 to 10 follow the order of the literal above; reordering either side would
            // send values to the wrong procedure parameters.
            commandParameters[1].Value = tb_r_PtStudentScoreDetail.CourseID;

            // A null student code is sent as DBNull, because a CLR null in Value is not treated as
            // SQL NULL by SqlClient.
            if (tb_r_PtStudentScoreDetail.StudentCode != null)
                commandParameters[2].Value = tb_r_PtStudentScoreDetail.StudentCode;
            else
                commandParameters[2].Value = DBNull.Value;

            // Score fields are assigned without a null check, so they are passed exactly as the
            // entity holds them.
            commandParameters[3].Value = tb_r_PtStudentScoreDetail.Score;
            commandParameters[4].Value = tb_r_PtStudentScoreDetail.PassFlag;
            commandParameters[5].Value = tb_r_PtStudentScoreDetail.ScoreOlHw;
            commandParameters[6].Value = tb_r_PtStudentScoreDetail.ScoreOffHw;
            commandParameters[7].Value = tb_r_PtStudentScoreDetail.ScoreForum;
            commandParameters[8].Value = tb_r_PtStudentScoreDetail.ScoreCourseTime;
            commandParameters[9].Value = tb_r_PtStudentScoreDetail.ScoreChat;
            commandParameters[10].Value = tb_r_PtStudentScoreDetail.ScoreQuery;

            // Nothing is read back; success is only the absence of an exception from the procedure
            // call.
            SqlHelper.ExecuteNonQuery(
                ConnectionString.LoggingWrite,
                CommandType.StoredProcedure,
                spName,
                commandParameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="batchID">班级ID</param>
        /// <param name="courseID">课程ID</param>
        /// <param name="studentCode">学号</param>
        public void Remove(int batchID, int courseID, string studentCode)
        {
            // Delete takes only the three key parts, matching the key used by GetById.
            string spName = "dbo.Pr_tb_r_PtStudentScoreDetail_Delete";

            // 获取参数数组
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            // Same cache pattern as Add, under this procedure's own name, with a three-slot array.
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]
                {
                    new SqlParameter("@BatchID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@StudentCode", SqlDbType.VarChar, 30)
                };

                // 缓冲参数数组
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }

            // 获取参数值
            commandParameters[0].Value = batchID;
            commandParameters[1].Value = courseID;
            // Unlike Add and Save, the student code is assigned directly here with no DBNull
            // mapping.
            commandParameters[2].Value = studentCode;

            SqlHelper.ExecuteNonQuery(
                ConnectionString.LoggingWrite,
                CommandType.StoredProcedure,
                spName,
                commandParameters);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="tb_r_PtStudentScoreDetail">学生学习明细</param>
        public void Save(Tb_r_PtStudentScoreDetail tb_r_PtStudentScoreDetail)
        {
            // Same eleven-parameter shape and order as Add, cached under the update procedure's
            // name; changes to one list should be mirrored in the other.
            string spName = "dbo.Pr_tb_r_PtStudentScoreDetail_Update";

            // 获取参数数组
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]
                {
                    new SqlParameter("@BatchID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@StudentCode", SqlDbType.VarChar, 30),
                    new SqlParameter("@Score", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@PassFlag", SqlDbType.Int),
                    new SqlParameter("@ScoreOlHw", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreOffHw", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreForum", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreCourseTime", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreChat", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ScoreQuery", SqlDbType.Decimal, 5, ParameterDirection.Input, false, 7, 4, string.Empty, DataRowVersion.Default, null)
                };

                // 缓冲参数数组
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }

            // 获取参数值
            commandParameters[0].Value = tb_r_PtStudentScoreDetail.BatchID;
            commandParameters[1].Value = tb_r_PtStudentScoreDetail.CourseID;

            // Mirrors Add: a null student code becomes DBNull before the call.
            if (tb_r_PtStudentScoreDetail.StudentCode != null)
                commandParameters[2].Value = tb_r_PtStudentScoreDetail.StudentCode;
            else
                commandParameters[2].Value = DBNull.Value;

            // Decimal scores must still fit precision 7, scale 4, that is up to 999.9999, as
            // declared in the array above.
            commandParameters[3].Value = tb_r_PtStudentScoreDetail.Score;
            commandParameters[4].Value = tb_r_PtStudentScoreDetail.PassFlag;
            commandParameters[5].Value = tb_r_PtStudentScoreDetail.ScoreOlHw;
            commandParameters[6].Value = tb_r_PtStudentScoreDetail.ScoreOffHw;
            commandParameters[7].Value = tb_r_PtStudentScoreDetail.ScoreForum;
            commandParameters[8].Value = tb_r_PtStudentScoreDetail.ScoreCourseTime;
            commandParameters[9].Value = tb_r_PtStudentScoreDetail.ScoreChat;
            commandParameters[10].Value = tb_r_PtStudentScoreDetail.ScoreQuery;

            SqlHelper.ExecuteNonQuery(
                ConnectionString.LoggingWrite,
                CommandType.StoredProcedure,
                spName,
                commandParameters);
        }

        /// <summary>
        /// 根据主健查询
        /// </summary>
        /// <param name="batchID">班级ID</param>
        /// <param name="courseID">课程ID</param>
        /// <param name="studentCode">学号</param>
        /// <returns>学生学习明细</returns>
        public Tb_r_PtStudentScoreDetail GetById(int batchID, int courseID, string studentCode)
        {
            // Stays null when the procedure returns no row, so callers get null rather than an
            // exception for a missing key.
            Tb_r_PtStudentScoreDetail tb_r_PtStudentScoreDetail = null;

            string spName = "dbo.Pr_tb_r_PtStudentScoreDetail_GetByPk";

            // 获取参数数组
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            // Shares the three-slot shape of Remove but is cached separately under the lookup
            // procedure's name.
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]
                {
                    new SqlParameter("@BatchID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@StudentCode", SqlDbType.VarChar, 30)
                };

                // 缓冲参数数组
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }

            // 获取参数值
            commandParameters[0].Value = batchID;
            commandParameters[1].Value = courseID;
            commandParameters[2].Value = studentCode;

            // The using block disposes the reader when done, which closes it before the entity is
            // returned.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(
                ConnectionString.LoggingWrite,
                CommandType.StoredProcedure,
                spName,
                commandParameters))
            {
                // Only the first row is read; any further rows the procedure returns are ignored.
                if (reader.Read())
                {
                    tb_r_PtStudentScoreDetail = PopulateTb_r_PtStudentScoreDetailFromDataReader(reader);
                }
            }

            return tb_r_PtStudentScoreDetail;
        }

        /// <summary>
        /// 返回学生学习明细列表
        /// </summary>
        /// <returns>学生学习明细列表</returns>
        public List<Tb_r_PtStudentScoreDetail> GetAll()
        {
            // No parameters are sent here, so the cache is not consulted at all.
            string spName = "dbo.Pr_tb_r_PtStudentScoreDetail_GetAll";

            List<Tb_r_PtStudentScoreDetail> tb_r_PtStudentScoreDetailList = new List<Tb_r_PtStudentScoreDetail>();

            // Passing null as the parameter array runs the procedure with no arguments.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(
                ConnectionString.LoggingWrite,
                CommandType.StoredProcedure,
                spName, null))
            {
                // Each row becomes one entity in read order; an empty result set yields an empty
                // list, not null.
                while (reader.Read())
                {
                    tb_r_PtStudentScoreDetailList.Add(PopulateTb_r_PtStudentScoreDetailFromDataReader(reader));
                }
            }

            return tb_r_PtStudentScoreDetailList;
        }

        /// <summary>
        /// 返回学生学习明细分页列表
        /// </summary>
        /// <param name="startRowIndex">开始行索引</param>
        /// <param name="maximumRows">每页最多行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="totalRecords">总行数</param>
        /// <returns>学生学习明细分页列表</returns>
        public List<Tb_r_PtStudentScoreDetail> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The list starts empty, so a page with no rows returns an empty list while
            // totalRecords still comes from the return value.
            List<Tb_r_PtStudentScoreDetail> tb_r_PtStudentScoreDetailList = new List<Tb_r_PtStudentScoreDetail>();

            string spName = "dbo.Pr_tb_r_PtStudentScoreDetail_GetPagedList";

            // 获取参数数组
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            if (commandParameters == null)
            {
                // The fifth slot is not filled by the caller; it has direction ReturnValue and
                // receives the procedure's integer RETURN result, which is used as the total row
                // count.
                commandParameters = new SqlParameter[]
                {
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4,
                        ParameterDirection.ReturnValue, false, 0, 0,
                        string.Empty, DataRowVersion.Default, null)
                };

                // 缓冲参数数组
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }

            // 获取参数值
            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            // Sort expression and criteria are passed through as given, as varchar without a
            // declared size.
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;

            // Rows for the requested page are read in the order the procedure returns them.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(
                ConnectionString.LoggingWrite,
                CommandType.StoredProcedure,
                spName,
                commandParameters))
            {
                while (reader.Read())
                {
                    tb_r_PtStudentScoreDetailList.Add(PopulateTb_r_PtStudentScoreDetailFromDataReader(reader));
                }
            }

            // Return values from a procedure become available only after the reader is closed, so
            // this read must stay after the using block; moving it inside would not see the value.
            totalRecords = (int)commandParameters[4].Value;

            return tb_r_PtStudentScoreDetailList;
        }

        /// <summary>
        /// 从数据库返回的只进只读流中返回一个学生学习明细实体对象
        /// </summary>
        /// <param name="reader">数据库返回的只进只读流</param>
        /// <returns>学生学习明细实体对象</returns>
        private Tb_r_PtStudentScoreDetail PopulateTb_r_PtStudentScoreDetailFromDataReader(SqlDataReader reader)
        {
            // Starts from a default entity; any column that is DBNull leaves the matching property
            // at the value the constructor gave it.
            Tb_r_PtStudentScoreDetail tb_r_PtStudentScoreDetail = new Tb_r_PtStudentScoreDetail();

            // Columns are found by name, so their order in the result set does not matter, but
            // every name below must be present or GetOrdinal throws IndexOutOfRangeException.
            int batchIDOrdinal = reader.GetOrdinal("BatchID");
            // The null check comes first because GetInt32 and the other typed getters throw on a
            // DBNull column.
            if (!reader.IsDBNull(batchIDOrdinal))
                tb_r_PtStudentScoreDetail.BatchID = reader.GetInt32(batchIDOrdinal);

            int courseIDOrdinal = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(courseIDOrdinal))
                tb_r_PtStudentScoreDetail.CourseID = reader.GetInt32(courseIDOrdinal);

            int studentCodeOrdinal = reader.GetOrdinal("StudentCode");
            if (!reader.IsDBNull(studentCodeOrdinal))
                tb_r_PtStudentScoreDetail.StudentCode = reader.GetString(studentCodeOrdinal);

            // GetDecimal requires the column to be a SQL decimal or numeric; a float or int column
            // here would fail with an invalid cast.
            int scoreOrdinal = reader.GetOrdinal("Score");
            if (!reader.IsDBNull(scoreOrdinal))
                tb_r_PtStudentScoreDetail.Score = reader.GetDecimal(scoreOrdinal);

            // PassFlag is read as a 32-bit integer, matching the Int parameter used when it is
            // written.
            int passFlagOrdinal = reader.GetOrdinal("PassFlag");
            if (!reader.IsDBNull(passFlagOrdinal))
                tb_r_PtStudentScoreDetail.PassFlag = reader.GetInt32(passFlagOrdinal);

            int scoreOlHwOrdinal = reader.GetOrdinal("ScoreOlHw");
            if (!reader.IsDBNull(scoreOlHwOrdinal))
                tb_r_PtStudentScoreDetail.ScoreOlHw = reader.GetDecimal(scoreOlHwOrdinal);

            int scoreOffHwOrdinal = reader.GetOrdinal("ScoreOffHw");
            if (!reader.IsDBNull(scoreOffHwOrdinal))
                tb_r_PtStudentScoreDetail.ScoreOffHw = reader.GetDecimal(scoreOffHwOrdinal);

            int scoreForumOrdinal = reader.GetOrdinal("ScoreForum");
            if (!reader.IsDBNull(scoreForumOrdinal))
                tb_r_PtStudentScoreDetail.ScoreForum = reader.GetDecimal(scoreForumOrdinal);

            int scoreCourseTimeOrdinal = reader.GetOrdinal("ScoreCourseTime");
            if (!reader.IsDBNull(scoreCourseTimeOrdinal))
                tb_r_PtStudentScoreDetail.ScoreCourseTime = reader.GetDecimal(scoreCourseTimeOrdinal);

            int scoreChatOrdinal = reader.GetOrdinal("ScoreChat");
            if (!reader.IsDBNull(scoreChatOrdinal))
                tb_r_PtStudentScoreDetail.ScoreChat = reader.GetDecimal(scoreChatOrdinal);

            int scoreQueryOrdinal = reader.GetOrdinal("ScoreQuery");
            if (!reader.IsDBNull(scoreQueryOrdinal))
                tb_r_PtStudentScoreDetail.ScoreQuery = reader.GetDecimal(scoreQueryOrdinal);

            // Returns the populated entity without advancing the reader; callers control iteration
            // with Read.
            return tb_r_PtStudentScoreDetail;
        }
    }
}
