/*
 * Reads and writes subjective-result records through stored procedures, with one procedure per
 * operation, mapping between the Evaluation_e_ResultSubjective entity and SqlParameter arrays.
 * Writes use ConnectionString.LMSWrite and reads use ConnectionString.LMSRead. Each method asks
 * SqlHelperParameterCache for a parameter set keyed by connection string and procedure name,
 * builds and caches the set on first use, then fills values by array position. The position order
 * in each array is therefore what binds a value to its procedure parameter. Every read path passes
 * each row to PopulateEvaluation_e_ResultSubjectiveFromDataReader, the one place where columns
 * become entity properties.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Evaluation;

namespace TALRENIX.LMS.DataAccess.SQLServer.Evaluation
{
    /// <summary>
    /// Data Access class for Evaluation_e_ResultSubjective
    /// </summary>
	public class Evaluation_e_ResultSubjectiveDataAccess
	{
        /// <summary>
        /// Inserts one record and writes the database-generated key back onto the passed entity, so
        /// the caller can use ResultSubID after the call. The entity's ResultSubID is not sent on
        /// input.
        /// </summary>
        public void Add(TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective evaluation_e_ResultSubjective)
        {
            const string spName = "dbo.Pr_evaluation_e_ResultSubjective_Insert";
            // A null result means this connection-string and procedure pair has not been cached
            // yet in this process, so the array below is built once and stored for later calls.
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (spParams == null)
            {
                // Slot 0 is an output that the procedure fills with the new key, and slots 1 to 7
                // are inputs. The declared sizes of 30, 5 and 2000 characters apply to
                // StudentCode, UniversityCode and Remark.
                spParams = new SqlParameter[]
					   {
						   new SqlParameter("@ResultSubID", SqlDbType.Int,4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
						   new SqlParameter("@StudentCode", SqlDbType.VarChar,30),
						   new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),
						   new SqlParameter("@CourseID", SqlDbType.Int),
						   new SqlParameter("@CoursewareID", SqlDbType.Int),
						   new SqlParameter("@PlateID", SqlDbType.Int),
						   new SqlParameter("@Remark", SqlDbType.VarChar,2000),
						   new SqlParameter("@CreateTime", SqlDbType.DateTime)
					   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
            }

            // A null string is sent as DBNull.Value so that the column receives SQL NULL rather
            // than a missing parameter value.
            if (evaluation_e_ResultSubjective.StudentCode != null)
            {
              spParams[1].Value = evaluation_e_ResultSubjective.StudentCode;
            }
            else
            {
              spParams[1].Value = DBNull.Value;
            }

            if (evaluation_e_ResultSubjective.UniversityCode != null)
            {
              spParams[2].Value = evaluation_e_ResultSubjective.UniversityCode;
            }
            else
            {
              spParams[2].Value = DBNull.Value;
            }
            // CourseID, CoursewareID, PlateID and CreateTime are assigned directly, with no DBNull
            // mapping.
            spParams[3].Value = evaluation_e_ResultSubjective.CourseID;
            spParams[4].Value = evaluation_e_ResultSubjective.CoursewareID;
            spParams[5].Value = evaluation_e_ResultSubjective.PlateID;

            if (evaluation_e_ResultSubjective.Remark != null)
            {
              spParams[6].Value = evaluation_e_ResultSubjective.Remark;
            }
            else
            {
              spParams[6].Value = DBNull.Value;
            }
            spParams[7].Value = evaluation_e_ResultSubjective.CreateTime;
            // The output slot is only filled once ExecuteNonQuery has returned, so the key can be
            // read no earlier than the next line.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
            // If the procedure assigns 42, the entity's ResultSubID becomes 42, and Save or Remove
            // can later address that row by this key.
            evaluation_e_ResultSubjective.ResultSubID = (int)spParams[0].Value;
        }

        /// <summary>
        /// Deletes by key through the delete procedure. Nothing is read back, so this method does
        /// not report whether a row matched.
        /// </summary>
        public void Remove(int resultSubID)
        {
            const string spName = "dbo.Pr_evaluation_e_ResultSubjective_Delete";
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[]
					   {
						   new SqlParameter("@ResultSubID", SqlDbType.Int)
					   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
            }

            spParams[0].Value = resultSubID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
        }

        /// <summary>
        /// Updates the row identified by ResultSubID with every other field of the entity. The
        /// parameter layout mirrors Add, except that slot 0 is an input carrying the existing key
        /// instead of an output.
        /// </summary>
        public void Save(TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective evaluation_e_ResultSubjective)
        {
            const string spName = "dbo.Pr_evaluation_e_ResultSubjective_Update";
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[]
					   {
						   new SqlParameter("@ResultSubID", SqlDbType.Int),
						   new SqlParameter("@StudentCode", SqlDbType.VarChar,30),
						   new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),
						   new SqlParameter("@CourseID", SqlDbType.Int),
						   new SqlParameter("@CoursewareID", SqlDbType.Int),
						   new SqlParameter("@PlateID", SqlDbType.Int),
						   new SqlParameter("@Remark", SqlDbType.VarChar,2000),
						   new SqlParameter("@CreateTime", SqlDbType.DateTime)
					   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
            }

            // The key goes into slot 0 because the array is positional and @ResultSubID was
            // declared first.
            spParams[0].Value = evaluation_e_ResultSubjective.ResultSubID;
            if (evaluation_e_ResultSubjective.StudentCode != null)
            {
              spParams[1].Value = evaluation_e_ResultSubjective.StudentCode;
            }
            else
            {
              spParams[1].Value = DBNull.Value;
            }

            if (evaluation_e_ResultSubjective.UniversityCode != null)
            {
              spParams[2].Value = evaluation_e_ResultSubjective.UniversityCode;
            }
            else
            {
              spParams[2].Value = DBNull.Value;
            }
            spParams[3].Value = evaluation_e_ResultSubjective.CourseID;
            spParams[4].Value = evaluation_e_ResultSubjective.CoursewareID;
            spParams[5].Value = evaluation_e_ResultSubjective.PlateID;

            if (evaluation_e_ResultSubjective.Remark != null)
            {
              spParams[6].Value = evaluation_e_ResultSubjective.Remark;
            }
            else
            {
              spParams[6].Value = DBNull.Value;
            }

            spParams[7].Value = evaluation_e_ResultSubjective.CreateTime;

            // Nothing is read back after the update, and the entity is left exactly as it was
            // passed.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
        }

        /// <summary>
        /// Returns null when the procedure yields no row; otherwise it maps only the first row and
        /// never reads any further rows.
        /// </summary>
        public TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective GetById(int resultSubID)
        {
            TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective _Evaluation_e_ResultSubjective = null;
            const string spName = "dbo.Pr_evaluation_e_ResultSubjective_GetByPK";
            
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[]
					   {
						   new SqlParameter("@ResultSubID", SqlDbType.Int)
					   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
            }

            spParams[0].Value = resultSubID;
            // The using block disposes the reader, which closes it, even if mapping throws partway
            // through.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
            {
                if (reader.Read())
                {
                    _Evaluation_e_ResultSubjective = PopulateEvaluation_e_ResultSubjectiveFromDataReader(reader);
                }
            }
            return _Evaluation_e_ResultSubjective;
        }

        /// <summary>
        /// This procedure takes no parameters, so nothing is cached here. The method returns an
        /// empty list, never null, when no rows come back.
        /// </summary>
        public List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective> GetAll()
        {
            const string spName = "dbo.Pr_evaluation_e_ResultSubjective_GetAll";
            List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective> _Evaluation_e_ResultSubjectiveCollection = new List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
            {
                while (reader.Read())
                {
                    _Evaluation_e_ResultSubjectiveCollection.Add(PopulateEvaluation_e_ResultSubjectiveFromDataReader(reader));
                }
            }
            return _Evaluation_e_ResultSubjectiveCollection;
        }

        /// <summary>
        /// startRowIndex, maximumRows, sortExpression and criteria pass unchanged to the procedure,
        /// which does the paging, sorting and filtering, while this method only maps the rows it
        /// gets back. totalRecords is the procedure's return value, independent of how many rows
        /// this page holds.
        /// </summary>
        public List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective> _Evaluation_e_ResultSubjectiveCollection =
                new List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective>();
            const string spName = "dbo.Pr_evaluation_e_ResultSubjective_GetPagedList";
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (spParams == null)
            {
                // Slot 4 is declared as ReturnValue, so it is not sent to the procedure; instead
                // it receives the procedure's RETURN status, which is read back as totalRecords.
                spParams = new SqlParameter[]
					       {
						         new SqlParameter("@StartRowIndex", SqlDbType.Int),
						         new SqlParameter("@MaximumRows", SqlDbType.Int),
						         new SqlParameter("@SortExpression", SqlDbType.VarChar),
						         new SqlParameter("@Criteria", SqlDbType.VarChar),
						         new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
					        };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
            }
          
            spParams[0].Value = startRowIndex;
            spParams[1].Value = maximumRows;
            spParams[2].Value = sortExpression;
            spParams[3].Value = criteria;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
            {
                while (reader.Read())
                {
                    _Evaluation_e_ResultSubjectiveCollection.Add(PopulateEvaluation_e_ResultSubjectiveFromDataReader(reader));
                }
            }
            // This read comes after the using block because ADO.NET fills return values and output
            // parameters only once the reader is closed. Inside the loop, the slot would not yet
            // hold the procedure's value.
            totalRecords = (int)spParams[4].Value;
            return _Evaluation_e_ResultSubjectiveCollection;
        }

        #region 留痕主观题
        /// <summary>
        /// 根据(课程ID、学件ID、插件ID、学员编号)获取学员留痕题信息列表
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <param name="coursewareID">学件ID</param>
        /// <param name="plateID">插件ID</param>
        /// <param name="studentCode">学员ID</param>
        public List<Evaluation_e_ResultSubjective> GetByStudentCw(int courseID, int coursewareID, int plateID, string studentCode)
        {
            // Filters on all four values together and returns every matching row in the order the
            // procedure yields them. An empty list means no match.
            List<Evaluation_e_ResultSubjective> entityList = new List<Evaluation_e_ResultSubjective>();
            const string spName = "dbo.Pr_evaluation_e_ResultSubjective_GetByStudentCw";
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[]
					       {
						         new SqlParameter("@CourseID", SqlDbType.Int),
						         new SqlParameter("@CoursewareID", SqlDbType.Int),
						         new SqlParameter("@PlateID", SqlDbType.Int),
						         new SqlParameter("@StudentCode", SqlDbType.VarChar)
					        };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
            }

            spParams[0].Value = courseID;
            spParams[1].Value = coursewareID;
            spParams[2].Value = plateID;
            spParams[3].Value = studentCode;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
            {
                while (reader.Read())
                {
                    entityList.Add(PopulateEvaluation_e_ResultSubjectiveFromDataReader(reader));
                }
            }
            return entityList;
        }
        #endregion

        /// <summary>
        /// Maps the reader's current row to a new entity by column name, so column order does not
        /// matter, but every procedure feeding this method must return all eight named columns,
        /// since GetOrdinal throws for a missing one. The caller must already have called Read and
        /// got true. A SQL NULL leaves the matching property at the entity's default instead of
        /// assigning it.
        /// </summary>
        private TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective PopulateEvaluation_e_ResultSubjectiveFromDataReader(SqlDataReader reader)
        {
          TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective _Evaluation_e_ResultSubjective = new TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_ResultSubjective();
          {
            int ResultSubID = reader.GetOrdinal("ResultSubID");
            if (!reader.IsDBNull(ResultSubID))
              _Evaluation_e_ResultSubjective.ResultSubID = reader.GetInt32(ResultSubID);
            int StudentCode = reader.GetOrdinal("StudentCode");
            if (!reader.IsDBNull(StudentCode))
              _Evaluation_e_ResultSubjective.StudentCode = reader.GetString(StudentCode);
            int UniversityCode = reader.GetOrdinal("UniversityCode");
            if (!reader.IsDBNull(UniversityCode))
              _Evaluation_e_ResultSubjective.UniversityCode = reader.GetString(UniversityCode);
            int CourseID = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(CourseID))
              _Evaluation_e_ResultSubjective.CourseID = reader.GetInt32(CourseID);
            int CoursewareID = reader.GetOrdinal("CoursewareID");
            if (!reader.IsDBNull(CoursewareID))
              _Evaluation_e_ResultSubjective.CoursewareID = reader.GetInt32(CoursewareID);
            int PlateID = reader.GetOrdinal("PlateID");
            if (!reader.IsDBNull(PlateID))
              _Evaluation_e_ResultSubjective.PlateID = reader.GetInt32(PlateID);
            int Remark = reader.GetOrdinal("Remark");
            if (!reader.IsDBNull(Remark))
              _Evaluation_e_ResultSubjective.Remark = reader.GetString(Remark);
            int CreateTime = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(CreateTime))
              _Evaluation_e_ResultSubjective.CreateTime = reader.GetDateTime(CreateTime);
          }
          return _Evaluation_e_ResultSubjective;
        }
	}
}
