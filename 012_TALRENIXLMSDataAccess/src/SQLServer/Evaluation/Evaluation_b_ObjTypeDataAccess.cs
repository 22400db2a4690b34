/*
 * Reads and writes Evaluation_b_ObjType rows through stored procedures called with SqlHelper.
 * Writes go to the LMSWrite connection and reads to LMSRead. Each method looks up a parameter
 * array cached under its connection string and procedure name. On a miss it builds and caches one,
 * then fills values by position, so the array order and the indexes used afterwards must match.
 * Every reading method turns rows into entities through
 * PopulateEvaluation_b_ObjTypeFromDataReader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Evaluation
{
    public class Evaluation_b_ObjTypeDataAccess
    {
        /// <summary>
        /// Inserts one entity, sending a null ObjTypeCode or ObjTypeName as DBNull.Value so the
        /// procedure receives SQL NULL.
        /// </summary>
        public void Add(Evaluation_b_ObjType evaluation_b_ObjType)
        {
            string sqlCommand = "dbo.Pr_evaluation_b_ObjType_Insert";
            // A null result means nothing is cached yet for this connection and procedure pair,
            // and the set is built below.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sqlCommand);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
                    new SqlParameter("@ObjTypeCode", SqlDbType.VarChar, 4),
					new SqlParameter("@ObjTypeName", SqlDbType.VarChar, 50)
				};

                // Later calls with the same connection string and procedure name take the cached
                // set, so the parameter layout here must stay in step with the index assignments
                // below.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sqlCommand, parameterValues);
            }
            if (evaluation_b_ObjType.ObjTypeCode != null)
                parameterValues[0].Value = evaluation_b_ObjType.ObjTypeCode;
            else
                parameterValues[0].Value = DBNull.Value;

            if (evaluation_b_ObjType.ObjTypeName != null)
                parameterValues[1].Value = evaluation_b_ObjType.ObjTypeName;
            else
                parameterValues[1].Value = DBNull.Value;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sqlCommand, parameterValues);
        }
        /// <summary>
        /// Deletes by code, passing objTypeCode as given.
        /// </summary>
        public void Remove(string objTypeCode)
        {
            string sqlCommand = "dbo.Pr_evaluation_b_ObjType_Delete";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sqlCommand);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
                    new SqlParameter("@ObjTypeCode", SqlDbType.VarChar, 4)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sqlCommand, parameterValues);
            }
            parameterValues[0].Value = objTypeCode;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sqlCommand, parameterValues);
        }
        /// <summary>
        /// Updates with the same two parameters in the same order as Add, cached under its own key
        /// because the procedure name differs.
        /// </summary>
        public void Save(Evaluation_b_ObjType evaluation_b_ObjType)
        {
            string sqlCommand = "dbo.Pr_evaluation_b_ObjType_Update";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sqlCommand);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
                    new SqlParameter("@ObjTypeCode", SqlDbType.VarChar, 4),
					new SqlParameter("@ObjTypeName", SqlDbType.VarChar, 50)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sqlCommand, parameterValues);
            }
            if (evaluation_b_ObjType.ObjTypeCode != null)
                parameterValues[0].Value = evaluation_b_ObjType.ObjTypeCode;
            else
                parameterValues[0].Value = DBNull.Value;

            if (evaluation_b_ObjType.ObjTypeName != null)
                parameterValues[1].Value = evaluation_b_ObjType.ObjTypeName;
            else
                parameterValues[1].Value = DBNull.Value;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sqlCommand, parameterValues);
        }
        /// <summary>
        /// Returns the first row mapped to an entity, or null when the procedure returns no rows.
        /// </summary>
        public Evaluation_b_ObjType GetById(string objTypeCode)
        {
            Evaluation_b_ObjType evaluation_b_ObjType = null;
            string sqlCommand = "dbo.Pr_evaluation_b_ObjType_GetByPK";
            // The key includes LMSRead, so this set is cached apart from any write-side set for
            // the same procedure.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sqlCommand);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
                    new SqlParameter("@ObjTypeCode", SqlDbType.VarChar, 4)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sqlCommand, parameterValues);
            }
            parameterValues[0].Value = objTypeCode;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sqlCommand, parameterValues))
            {
                // Only the first row is read and any further rows are ignored.
                if (reader.Read())
                {
                    evaluation_b_ObjType = PopulateEvaluation_b_ObjTypeFromDataReader(reader);
                }
            }
            return evaluation_b_ObjType;
        }
        /// <summary>
        /// Returns every row the procedure yields, or an empty list when there are none. The
        /// procedure takes no parameters, so no cache lookup is needed.
        /// </summary>
        public List<Evaluation_b_ObjType> GetAll()
        {
            string sqlCommand = "dbo.Pr_evaluation_b_ObjType_GetAll";
            List<Evaluation_b_ObjType> totalRecords = new List<Evaluation_b_ObjType>();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sqlCommand))
            {
                while (reader.Read())
                {
                    totalRecords.Add(PopulateEvaluation_b_ObjTypeFromDataReader(reader));
                }
            }
            return totalRecords;
        }
        /// <summary>
        /// Fills one page of entities from the procedure and reports the procedure's return value
        /// through totalRecords.
        /// </summary>
        public List<Evaluation_b_ObjType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<Evaluation_b_ObjType> records = new List<Evaluation_b_ObjType>();
            string sqlCommand = "dbo.Pr_evaluation_b_ObjType_GetPagedList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sqlCommand);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sqlCommand, parameterValues);
            }
            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            // Sort and criteria strings are passed to the procedure as plain VarChar values, and
            // the page arithmetic is left to it.
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sqlCommand, parameterValues))
            {
                while (reader.Read())
                {
                    records.Add(PopulateEvaluation_b_ObjTypeFromDataReader(reader));
                }
            }
            // This runs after the reader is disposed, because ADO.NET fills return and output
            // parameters only once the reader is closed. The cast throws if the procedure returned
            // no value.
            totalRecords = (int)parameterValues[4].Value;
            return records;
        }

        #region Private Methods

        /// <summary>
        /// Maps the current row by column name, so a result set lacking either column throws when
        /// GetOrdinal runs. A NULL column leaves that property at the value the constructor set,
        /// and GetString requires both columns to be character data.
        /// </summary>
        private Evaluation_b_ObjType PopulateEvaluation_b_ObjTypeFromDataReader(SqlDataReader reader)
        {
            Evaluation_b_ObjType evaluation_b_ObjType = new Evaluation_b_ObjType();

            int iObjTypeCode = reader.GetOrdinal("ObjTypeCode");
            if (!reader.IsDBNull(iObjTypeCode))
                evaluation_b_ObjType.ObjTypeCode = reader.GetString(iObjTypeCode);

            int iObjTypeName = reader.GetOrdinal("ObjTypeName");
            if (!reader.IsDBNull(iObjTypeName))
                evaluation_b_ObjType.ObjTypeName = reader.GetString(iObjTypeName);

            return evaluation_b_ObjType;
        }
        #endregion
    }
}
