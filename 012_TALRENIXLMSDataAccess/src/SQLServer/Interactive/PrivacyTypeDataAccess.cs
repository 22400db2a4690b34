/*
 * Maps privacy type entities to and from SQL Server stored procedure calls. Inserts, updates and
 * deletes go through the interactive write connection, and single, full and paged reads go through
 * the interactive read connection. Each parameterized method looks up a parameter array cached per
 * connection string and procedure name, builds and caches it on first use, fills in values by
 * position, then runs the procedure. Rows become entities through one private mapper, so every
 * read procedure must return PrivacyTypeID and PrivacyTypeName columns. The class keeps no fields,
 * so the helper's parameter cache is the only state shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.Interactive;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    /// <summary>
    /// TPrivacyType data access class definition
    /// </summary>
    public class PrivacyTypeDataAccess
    {
        #region Public Methods

        /// <summary>
        /// Adds the specified TPrivacyType.
        /// </summary>
        /// <param name="privacyType">The TPrivacyType.</param>
        public void Add(PrivacyType privacyType)
        {
            const string spName = "dbo.Pr_FI_PrivacyType_Insert";

            // The cache is keyed by both connection string and procedure name, so a set cached
            // here is reused only by calls with this same pair. The positions used below (0 = ID,
            // 1 = name) must match the order the array is built in.
            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);
            if (parameterCache == null)
            {
                // The ID is declared as an output parameter so the procedure can hand back the key
                // it creates; no input value is set for it.
                parameterCache = new SqlParameter[] { 
								      new SqlParameter("@PrivacyTypeID", SqlDbType.Int,4,ParameterDirection.Output,false, 0, 0, string.Empty, DataRowVersion.Default, null),
								      new SqlParameter("@PrivacyTypeName", SqlDbType.NVarChar, 50)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, parameterCache);
            }

            // A null name is sent as DBNull so the procedure receives SQL NULL; in ADO.NET a
            // parameter whose Value is null is treated as not supplied.
            if (privacyType.PrivacyTypeName != null)
                parameterCache[1].Value = privacyType.PrivacyTypeName;
            else
                parameterCache[1].Value = DBNull.Value;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, parameterCache);
            // The output value is readable only after the command has run. It is written back into
            // the passed entity so the caller sees the new key: if the procedure returns 7,
            // privacyType.PrivacyTypeID becomes 7.
            privacyType.PrivacyTypeID = (int)parameterCache[0].Value;
        }

        /// <summary>
        /// Removes the specified TPrivacyType.
        /// </summary>
        /// <param name="privacyTypeID">The privacy type ID.</param>
        public void Remove(int privacyTypeID)
        {
            const string spName = "dbo.Pr_FI_PrivacyType_Delete";

            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);
            if (parameterCache == null)
            {
                parameterCache = new SqlParameter[] { 
								      new SqlParameter("@PrivacyTypeID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, parameterCache);
            }

            // Values are assigned after the cache lookup on every call, since the cached set is
            // built without them.
            parameterCache[0].Value = privacyTypeID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, parameterCache);
        }

        /// <summary>
        /// Saves the specified TPrivacyType.
        /// </summary>
        /// <param name="privacyType">The TPrivacyType.</param>
        public void Save(PrivacyType privacyType)
        {
            const string spName = "dbo.Pr_FI_PrivacyType_Update";

            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);
            if (parameterCache == null)
            {
                parameterCache = new SqlParameter[] { 
                                      new SqlParameter("@PrivacyTypeID", SqlDbType.Int),
								      new SqlParameter("@PrivacyTypeName", SqlDbType.NVarChar, 50)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, parameterCache);
            }

            // Unlike in Add, the ID is an input here and picks the row to update; the name gets
            // the same null-to-DBNull treatment as in Add.
            parameterCache[0].Value = privacyType.PrivacyTypeID;
            if (privacyType.PrivacyTypeName != null)
                parameterCache[1].Value = privacyType.PrivacyTypeName;
            else
                parameterCache[1].Value = DBNull.Value;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, parameterCache);
        }

        /// <summary>
        /// Gets the TPrivacyType by id.
        /// </summary>
        /// <param name="privacyTypeID">The privacy type ID.</param>
        /// <returns>TPrivacyType Model</returns>
        public PrivacyType GetById(int privacyTypeID)
        {
            // This stays null when the procedure returns no row, so callers must test for null
            // rather than expect an exception.
            PrivacyType privacyType = null;

            const string spName = "dbo.Pr_FI_PrivacyType_GetByPk";

            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);
            if (parameterCache == null)
            {
                parameterCache = new SqlParameter[] { 
								      new SqlParameter("@PrivacyTypeID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterCache);
            }

            parameterCache[0].Value = privacyTypeID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, parameterCache))
            {
                // Only the first row is read; any further rows the procedure returns are ignored.
                if (reader.Read())
                {
                    privacyType = PopulatePrivacyTypeFromDataReader(reader);
                }
            }

            return privacyType;
        }

        /// <summary>
        /// Gets all TPrivacyType.
        /// </summary>
        /// <returns>PrivacyType List</returns>
        public List<PrivacyType> GetAll()
        {
            const string spName = "dbo.Pr_FI_PrivacyType_GetAll";

            List<PrivacyType> privacyTypeList = new List<PrivacyType>();
            // The procedure takes no parameters, so nothing is cached and null is passed. With no
            // rows the method returns an empty list, never null.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, null))
            {
                while (reader.Read())
                {
                    privacyTypeList.Add(PopulatePrivacyTypeFromDataReader(reader));
                }
            }

            return privacyTypeList;
        }

        /// <summary>
        /// Gets the paged list.
        /// </summary>
        /// <param name="startRowIndex">Start index of the row.</param>
        /// <param name="maximumRows">The maximum rows.</param>
        /// <param name="sortExpression">The sort expression.</param>
        /// <param name="criteria">The criteria.</param>
        /// <param name="totalRecords">The total records.</param>
        /// <returns>PrivacyType List</returns>
        public List<PrivacyType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<PrivacyType> privacyTypeList = new List<PrivacyType>();

            const string spName = "dbo.Pr_FI_PrivacyType_GetPagedList";

            SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);
            if (parameterCache == null)
            {
                // The fifth entry captures the procedure's RETURN value, which this method hands
                // back as totalRecords rather than counting the rows in this page.
                parameterCache = new SqlParameter[] { 
								      new SqlParameter("@StartRowIndex", SqlDbType.Int),
								      new SqlParameter("@MaximumRows", SqlDbType.Int),
								      new SqlParameter("@SortExpression", SqlDbType.VarChar),
								      new SqlParameter("@Criteria", SqlDbType.VarChar),
								      new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, parameterCache);
            }

            parameterCache[0].Value = startRowIndex;
            parameterCache[1].Value = maximumRows;
            parameterCache[2].Value = sortExpression;
            parameterCache[3].Value = criteria;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, parameterCache))
            {
                while (reader.Read())
                {
                    privacyTypeList.Add(PopulatePrivacyTypeFromDataReader(reader));
                }
            }
            // A command's return and output values are filled in only once its reader is closed,
            // so this read has to stay after the using block; inside it the value is not yet
            // available.
            totalRecords = (int)parameterCache[4].Value;
            return privacyTypeList;
        }
        #endregion

        #region private Utility Methods

        /// <summary>
        /// Populates a PrivacyType from a SqlDataReader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>PrivacyType Model</returns>
        private PrivacyType PopulatePrivacyTypeFromDataReader(SqlDataReader reader)
        {
            PrivacyType privacyType = new PrivacyType();

            // GetOrdinal finds the column by name, so a result set without PrivacyTypeID or
            // PrivacyTypeName makes it throw IndexOutOfRangeException.
            int privacyTypeIDIndex = reader.GetOrdinal("PrivacyTypeID");
            // A NULL column is skipped, leaving the property at whatever value a new PrivacyType
            // starts with.
            if (!reader.IsDBNull(privacyTypeIDIndex))
                privacyType.PrivacyTypeID = reader.GetInt32(privacyTypeIDIndex);

            int privacyTypeNameIndex = reader.GetOrdinal("PrivacyTypeName");
            if (!reader.IsDBNull(privacyTypeNameIndex))
                privacyType.PrivacyTypeName = reader.GetString(privacyTypeNameIndex);

            return privacyType;
        }


        #endregion
    }
}
