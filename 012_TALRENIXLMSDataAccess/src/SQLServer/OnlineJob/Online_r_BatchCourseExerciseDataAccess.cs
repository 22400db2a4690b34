/*
 * Reads and writes the links between a course exercise and either recruit batches or exam batches,
 * through SQL Server stored procedures. Inserts and deletes run on the LMSWrite connection, and
 * queries run on LMSRead. Each method follows the same steps: it asks for a parameter array cached
 * under the connection string and procedure name, builds and caches one if there is none, fills
 * the values by index, and then executes. The paged query turns each row into an entity through
 * the private populate method. The list queries return the first DataTable of their DataSet. Exam
 * batch validity is checked by a text query that calls a scalar SQL function.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using log4net;

namespace TALRENIX.LMS.DataAccess.SQLServer.OnlineJob
{
    /// <summary>
    /// 必考作业表,r表
    /// </summary>
    public class Online_r_BatchCourseExerciseDataAccess
    {
        #region 添加 方法
        /// <summary>
        /// 添加实体
        /// </summary>
        /// <param name="online_r_BatchCourseExercise">实体</param>
        public void Add(Online_r_BatchCourseExercise online_r_BatchCourseExercise)
        {
            // The procedure name and the connection string together form the key under which the
            // parameter array is cached.
            string storedProcName = "dbo.Pr_online_r_BatchCourseExercise_Insert";

            // When nothing is cached, the array below is built once and stored, so later calls get
            // the same positional layout. The parms[n] assignments that follow depend on that
            // order, so reordering the array means updating every index in this method.
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, storedProcName);
            if (parms == null)
            {
                // Index 0 is an output parameter that the procedure fills with the new row's key.
                // Nothing is assigned to it before the call.
                parms = new SqlParameter[] {
						new SqlParameter("@BatchCourseExerciseID", SqlDbType.Int,4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null),
						new SqlParameter("@RecruitBatchID", SqlDbType.Int),
						new SqlParameter("@CourseExerciseID", SqlDbType.Int),
						new SqlParameter("@Status", SqlDbType.Int),
						new SqlParameter("@CreatorId", SqlDbType.Int),
						new SqlParameter("@CreateTime", SqlDbType.DateTime)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, storedProcName, parms);
            }

            parms[1].Value = online_r_BatchCourseExercise.RecruitBatchID;
            parms[2].Value = online_r_BatchCourseExercise.CourseExerciseID;
            parms[3].Value = online_r_BatchCourseExercise.Status;
            parms[4].Value = online_r_BatchCourseExercise.CreatorId;
            // A CreateTime left at DateTime.MinValue is sent as SQL NULL, because year 1 lies
            // below the 1753 lower bound of SQL Server's datetime type. The populate method maps
            // the other way: a NULL column leaves CreateTime at MinValue.
            if (online_r_BatchCourseExercise.CreateTime != DateTime.MinValue) { parms[5].Value = online_r_BatchCourseExercise.CreateTime; }
            else { parms[5].Value = DBNull.Value; }
            // The output parameter holds its value only after the command has executed on the
            // write connection.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parms);
            // Writes the generated key back onto the caller's entity, so the same object carries
            // its database ID once Add returns.
            online_r_BatchCourseExercise.BatchCourseExerciseID = (int)parms[0].Value;
        }
        #endregion

        #region 删除 方法
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="batchCourseExerciseID">主键</param>
        public void Remove(int batchCourseExerciseID)
        {
            // Deletes one link row by its own primary key. It uses the same cache-then-fill steps
            // as Add, with a single input parameter.
            string storedProcName = "dbo.Pr_online_r_BatchCourseExercise_Delete";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[] {
						new SqlParameter("@BatchCourseExerciseID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, storedProcName, parms);
            }

            parms[0].Value = batchCourseExerciseID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parms);
        }
        #endregion

        #region 获取分页列表 方法
        /// <summary>
        /// 获取分页列表 
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="CourseExerciseID">必考作业ID</param>
        /// <param name="totalRecords">总行数</param>
        /// <returns>Online_r_BatchCourseExercise数组</returns>
        public List<Online_r_BatchCourseExercise> GetPagedList(int startRowIndex, int maximumRows, int CourseExerciseID, out int totalRecords)
        {
            // When the procedure yields no rows, the list is returned empty rather than null.
            List<Online_r_BatchCourseExercise> online_r_BatchCourseExerciseList = new List<Online_r_BatchCourseExercise>();
            string storedProcName = "dbo.Pr_online_r_BatchCourseExercise_GetPagedList";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, storedProcName);
            if (parms == null)
            {
                // The fourth entry is the procedure's RETURN value, which this method hands out as
                // totalRecords, separate from the rows of the requested page.
                parms = new SqlParameter[] {
						new SqlParameter("@StartRowIndex", SqlDbType.Int),
						new SqlParameter("@MaximumRows", SqlDbType.Int),
						new SqlParameter("@CourseExerciseID", SqlDbType.Int),
						new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, storedProcName, parms);
            }

            // startRowIndex and maximumRows are passed straight through; the procedure decides how
            // they select the page.
            parms[0].Value = startRowIndex;
            parms[1].Value = maximumRows;
            parms[2].Value = CourseExerciseID;
            // Each row is mapped through PopulateOnline_r_BatchCourseExerciseFromDataReader. The
            // using block closes the reader before the return value is read.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, parms))
            {
                while (reader.Read())
                {
                    online_r_BatchCourseExerciseList.Add(PopulateOnline_r_BatchCourseExerciseFromDataReader(reader));
                }
            }
            // A SqlCommand's return and output values become available only after its data reader
            // is closed, so this read must stay after the using block.
            totalRecords = (int)parms[3].Value;
            return online_r_BatchCourseExerciseList;
        }
        #endregion

        #region 从数据阅读器中得到实体 方法
        /// <summary>
        /// 从数据阅读器中得到实体
        /// </summary>
        /// <param name="reader">数据阅读器</param>
        /// <returns>实体</returns>
        private Online_r_BatchCourseExercise PopulateOnline_r_BatchCourseExerciseFromDataReader(SqlDataReader reader)
        {
            // Maps the current row onto a new entity by column name. GetOrdinal throws if a column
            // is absent, so the procedure must return all six columns. A NULL column is skipped,
            // which leaves the property at its default: 0 for the ints and DateTime.MinValue for
            // CreateTime.
            Online_r_BatchCourseExercise online_r_BatchCourseExercise = new Online_r_BatchCourseExercise();
            int ordinal = reader.GetOrdinal("BatchCourseExerciseID");
            if (!reader.IsDBNull(ordinal))
            {
                online_r_BatchCourseExercise.BatchCourseExerciseID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("RecruitBatchID");
            if (!reader.IsDBNull(ordinal))
            {
                online_r_BatchCourseExercise.RecruitBatchID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CourseExerciseID");
            if (!reader.IsDBNull(ordinal))
            {
                online_r_BatchCourseExercise.CourseExerciseID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(ordinal))
            {
                online_r_BatchCourseExercise.Status = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatorId");
            if (!reader.IsDBNull(ordinal))
            {
                online_r_BatchCourseExercise.CreatorId = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ordinal))
            {
                online_r_BatchCourseExercise.CreateTime = reader.GetDateTime(ordinal);
            }
            return online_r_BatchCourseExercise;
        }
        #endregion

        #region 搜索条件的数据列表
        /// <summary>
        /// Passes a university code and a batch code, each declared as VarChar(200), together with
        /// the exercise ID. Only the first table of the resulting DataSet is returned, and any
        /// further result sets are dropped.
        /// </summary>
        public DataTable GetRecruitBatchByListAll(string UniversityCode, string BatchCode, int CourseExerciseID)
        {
            string storedProcName = "[dbo].[Pr_e_RecruitBatch_GetBatchListAll]";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
                    new SqlParameter("@UniversityCode",SqlDbType.VarChar,200),
                    new SqlParameter("@BatchCode",SqlDbType.VarChar,200),
                    new SqlParameter("@CourseExerciseID",SqlDbType.Int)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, storedProcName, parms);
            }
            parms[0].Value = UniversityCode;
            parms[1].Value = BatchCode;
            parms[2].Value = CourseExerciseID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, parms).Tables[0];
        }
        #endregion

        #region 获得某个题目下已经选择的学生信息
        /// <summary>
        /// Lists the recruit batches already linked to the given exercise, taken from the first
        /// table of the procedure's DataSet.
        /// </summary>
        public DataTable GetRecruitBatchChoosedList(int CourseExerciseID)
        {
            string storedProcName = "[dbo].[Pr_online_BatchCourseExercise_ChoosedList]";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
                    new SqlParameter("@CourseExerciseID",SqlDbType.Int)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, storedProcName, parms);
            }
            parms[0].Value = CourseExerciseID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, parms).Tables[0];
        }
        #endregion

        #region 添加 方法
        /// <summary>
        /// 添加学生
        /// </summary>
        /// <param name="RecruitBatchID">RecruitBatchID</param>
        /// <param name="CourseExerciseID">CourseExerciseID</param>
        /// <param name="CreatorId">CreatorId</param>
        public void Add(int RecruitBatchID, int CourseExerciseID, int CreatorId)
        {
            // Unlike Add(entity), this overload calls a different procedure, sends no status or
            // creation time, and reads back no generated key.
            string storedProcName = "[Pr_online_BatchCourseExercise_Insert]";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[] {
						new SqlParameter("@RecruitBatchID", SqlDbType.Int),
						new SqlParameter("@CourseExerciseID", SqlDbType.Int),				
						new SqlParameter("@CreatorId", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, storedProcName, parms);
            }
            parms[0].Value = RecruitBatchID;
            parms[1].Value = CourseExerciseID;
            parms[2].Value = CreatorId;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parms);            
        }
        #endregion

        #region 删除 方法
        /// <summary>
        /// 删除学生
        /// </summary>
        /// <param name="RecruitBatchID">RecruitBatchID</param>
        /// <param name="CourseExerciseID">CourseExerciseID</param>
        public void Remove(int RecruitBatchID, int CourseExerciseID)
        {
            // Removes a link identified by the recruit batch and exercise pair, not by the link's
            // own primary key as Remove(int) does.
            string storedProcName = "dbo.Pr_online_BatchCourseExercise_Delete";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[] {
						new SqlParameter("@RecruitBatchID", SqlDbType.Int),
                        new SqlParameter("@CourseExerciseID", SqlDbType.Int)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, storedProcName, parms);
            }
            parms[0].Value = RecruitBatchID;
            parms[1].Value = CourseExerciseID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parms);
        }
        #endregion
        
        #region 获得某个题目下已经选择的考试批次信息
        /// <summary>
        /// Exam-batch counterpart of GetRecruitBatchChoosedList: returns the first table of the
        /// procedure's DataSet for the given exercise.
        /// </summary>
        public DataTable GetExamBatchChoosedList(int CourseExerciseID)
        {
            string storedProcName = "[dbo].[Pr_online_ExamBatchCourseExercise_ChoosedList]";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
                    new SqlParameter("@CourseExerciseID",SqlDbType.Int)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, storedProcName, parms);
            }
            parms[0].Value = CourseExerciseID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, parms).Tables[0];
        }
        #endregion

        #region 添加考试批次 方法
        /// <summary>
        /// 添加考试批次
        /// </summary>
        /// <param name="BatchID">考试批次ID</param>
        /// <param name="CourseExerciseID">CourseExerciseID</param>
        /// <param name="CreatorId">CreatorId</param>
        public void AddExamBatch(int BatchID, int CourseExerciseID, int CreatorId)
        {
            // Links an exam batch to the exercise. The parameter layout mirrors Add(int, int,
            // int), with BatchID in place of RecruitBatchID.
            string storedProcName = "[Pr_online_ExamBatchCourseExercise_Insert]";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[] {
						new SqlParameter("@BatchID", SqlDbType.Int),
						new SqlParameter("@CourseExerciseID", SqlDbType.Int),				
						new SqlParameter("@CreatorId", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, storedProcName, parms);
            }
            parms[0].Value = BatchID;
            parms[1].Value = CourseExerciseID;
            parms[2].Value = CreatorId;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parms);
        }
        #endregion

        #region 删除考试批次 方法
        /// <summary>
        /// 删除处考试批次
        /// </summary>
        /// <param name="BatchID">考试批次ID</param>
        /// <param name="CourseExerciseID">CourseExerciseID</param>
        public void RemoveExamBatch(int BatchID, int CourseExerciseID)
        {
            // Removes an exam batch link by the batch and exercise pair, mirroring Remove(int,
            // int).
            string storedProcName = "dbo.Pr_online_ExamBatchCourseExercise_Delete";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[] {
						new SqlParameter("@BatchID", SqlDbType.Int),
                        new SqlParameter("@CourseExerciseID", SqlDbType.Int)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, storedProcName, parms);
            }
            parms[0].Value = BatchID;
            parms[1].Value = CourseExerciseID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parms);
        }
        #endregion

        #region 过期考试批次验证 方法
        public string IsValidExamBatch(int CourseExerciseID)
        {
            // Calls the scalar function through a text command rather than a stored procedure. The
            // integer is formatted directly into the SQL, so no parameter array or cache is
            // involved.
            string storedProcName = string.Format(" select [dbo].[Fn_online_IsValidExamBatch]({0})",CourseExerciseID);
            // ExecuteScalar returns the first column of the first row, and the cast expects that
            // value to be a string.
            return (string)SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.Text,storedProcName);
        }
        #endregion

    }
}
