/*
 * Reads and writes the rows that link a query to a published resource (resource code, resource
 * type code, query ID, create time), using the SqlHelper application block against SQL Server.
 * Reads go through the ConnectionString.LMSRead connection and writes through
 * ConnectionString.LMSWrite. Most methods call a stored procedure. They fetch its parameter array
 * from SqlHelperParameterCache, keyed by connection string and procedure name; on a cache miss
 * they build the array and cache it, then fill values by position and execute. Two count methods
 * run inline SQL instead. Row-returning methods map each reader row to an entity through the
 * private populate method, and the class keeps no state of its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessEntities;
using Microsoft.ApplicationBlocks.Data;
using System.Collections.Generic;

namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
    /// <summary>
    /// Stateless, so instances can be shared. The only cross-call state is the parameter cache,
    /// which every stored-procedure method uses through the same lookup, build and cache steps.
    /// </summary>
    public class Tb_r_QueryPublishObjectDataAccess
    {
        /// <summary>
        /// Counts the link rows for one query, keeping only those whose resource code appears as a
        /// MasterCourseID in a tb_r_MasterSlaveCourse row where SlaveCourseID equals
        /// MasterCourseID.
        /// </summary>
        public int GetPublishObjectCountByQuery(int queryID)
        {
            // Example: with master-slave rows (C1,C1) and (C1,C2), the subquery yields only C1. A
            // query linked to C1 and C2 therefore counts 1.
            string strSQL = @"SELECT COUNT(*) FROM dbo.tb_r_QueryPublishObject WHERE [QueryID]=@QueryID and resourcecode in ( SELECT MasterCourseID FROM dbo.tb_r_MasterSlaveCourse WHERE SlaveCourseID = MasterCourseID)";

            SqlParameter[] parameters = {
																new SqlParameter("@QueryID", SqlDbType.Int)
								 };
            parameters[0].Value = queryID;

            // COUNT(*) always returns exactly one row, so ExecuteScalar yields a number and
            // Convert.ToInt32 gives 0 when nothing matches.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.Text, strSQL, parameters));
        }

        /// <summary>
        /// Counts the link rows for a resource code, whatever its type, but only where the joined
        /// tb_e_Query row has IsDelete = 0.
        /// </summary>
        public int GetPublishObjectCountByResourceCode(string resourceCode)
        {
            // Example: if resource R is published in queries 5 and 7 and query 7 has IsDelete = 1,
            // the join filter leaves one row and the result is 1.
            string strSQL = @"SELECT COUNT(*) FROM dbo.tb_r_QueryPublishObject a INNER JOIN tb_e_Query b ON a.QueryID=b.QueryID WHERE b.[IsDelete]=0 AND [ResourceCode]=@ResourceCode";

            SqlParameter[] parameters = {
																new SqlParameter("@ResourceCode", SqlDbType.VarChar)
								 };
            parameters[0].Value = resourceCode;

            return Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.Text, strSQL, parameters));
        }

        /// <summary>
        /// Returns the first result table of the procedure for the given resource type and code.
        /// The columns are whatever the procedure selects, so callers read them by name.
        /// </summary>
        public DataTable GetQueryListByResource(string resourceType, string resourceCode)
        {
            string prName = "dbo.Pr_tb_r_QueryPublishObject_GetQueryListByResource";
            // The cache is keyed by connection string plus procedure name. The first call misses,
            // builds the array below and stores it; later calls take the stored set, so values
            // must be assigned on every call.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, prName);
            // Values are set by index, so the order of this array must match the assignments that
            // follow. Once cached, that order applies to every later call.
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@ResourceType", SqlDbType.VarChar),
								new SqlParameter("@ResourceCode", SqlDbType.VarChar)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, prName, parameters);
            }
            parameters[0].Value = resourceType;
            parameters[1].Value = resourceCode;
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, prName, parameters);
            // Only Tables[0] is used; any further result sets the procedure returns are ignored.
            return ds.Tables[0];
        }

        /// <summary>
        /// Returns the query ID found by the procedure for a resource type and code, as a string.
        /// </summary>
        public string GetQueryIdByResourceAttribute(string resourceType, string resourceCode)
        {
            string prName = "dbo.Pr_tb_r_QueryPublishObject_GetQueryID";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@ResourceType", SqlDbType.VarChar),
								new SqlParameter("@ResourceCode", SqlDbType.VarChar)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, prName, parameters);
            }
            parameters[0].Value = resourceType;
            parameters[1].Value = resourceCode;
            // Convert.ToString turns a null or DBNull scalar into a string rather than null, so
            // callers never receive null from this method.
            return Convert.ToString(SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, prName, parameters));
        }

        /// <summary>
        /// Inserts one link row from the entity through the insert procedure on the write
        /// connection. The five-parameter layout is the same one Save uses.
        /// </summary>
        public void Add(Tb_r_QueryPublishObject tb_r_QueryPublishObject)
        {
            String prName = "dbo.Pr_tb_r_QueryPublishObject_Insert";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@QueryPublishID", SqlDbType.Int),
								new SqlParameter("@ResourceCode", SqlDbType.VarChar,50),
								new SqlParameter("@QueryID", SqlDbType.Int),
								new SqlParameter("@ResourceTypeCode", SqlDbType.VarChar,2),
								new SqlParameter("@CreateTime", SqlDbType.DateTime)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, prName, parameters);
            }
            // QueryPublishID is sent as supplied by the caller; this method does not read back any
            // generated key.
            parameters[0].Value = tb_r_QueryPublishObject.QueryPublishID;
            // A C# null in Value would not reach SQL Server as NULL, so null strings are mapped to
            // DBNull.Value. The int and DateTime fields are value types and are passed directly.
            if (tb_r_QueryPublishObject.ResourceCode != null)
            {
                parameters[1].Value = tb_r_QueryPublishObject.ResourceCode;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            parameters[2].Value = tb_r_QueryPublishObject.QueryID;
            if (tb_r_QueryPublishObject.ResourceTypeCode != null)
            {
                parameters[3].Value = tb_r_QueryPublishObject.ResourceTypeCode;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            // CreateTime is taken from the entity, not set here, so the caller decides the stored
            // timestamp.
            parameters[4].Value = tb_r_QueryPublishObject.CreateTime;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, prName, parameters);
        }

        /// <summary>
        /// Deletes the single link row with the given QueryPublishID. The three Remove overloads
        /// each use a different procedure name, so their cached parameter sets never collide.
        /// </summary>
        public void Remove(int queryPublishID)
        {
            String prName = "dbo.Pr_tb_r_QueryPublishObject_Delete";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@QueryPublishID", SqlDbType.Int)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, prName, parameters);
            }
            parameters[0].Value = queryPublishID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, prName, parameters);
        }

        /// <summary>
        /// Deletes the links of one query for one resource type. The type parameter is declared
        /// VarChar(2), matching ResourceTypeCode in Add.
        /// </summary>
        public void Remove(int queryID, string resourceType)
        {
            String prName = "dbo.Pr_tb_r_QueryPublishObject_DeleteByQuery";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@QueryID", SqlDbType.Int),
								new SqlParameter("@ResourceType", SqlDbType.VarChar,2)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, prName, parameters);
            }
            parameters[0].Value = queryID;
            parameters[1].Value = resourceType;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, prName, parameters);
        }

        /// <summary>
        /// Deletes every link for a resource code and type, whichever queries they belong to.
        /// </summary>
        public void Remove(string resourceCode, string resourceType)
        {
            String prName = "dbo.Pr_tb_r_QueryPublishObject_DeleteByResource";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@ResourceCode", SqlDbType.VarChar,50),
								new SqlParameter("@ResourceType", SqlDbType.VarChar,2)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, prName, parameters);
            }
            parameters[0].Value = resourceCode;
            parameters[1].Value = resourceType;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, prName, parameters);
        }

        /// <summary>
        /// Updates an existing link row through the update procedure. It fills the same parameters
        /// in the same order as Add, including the null-to-DBNull mapping for the two string
        /// fields.
        /// </summary>
        public void Save(Tb_r_QueryPublishObject tb_r_QueryPublishObject)
        {
            String prName = "dbo.Pr_tb_r_QueryPublishObject_Update";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@QueryPublishID", SqlDbType.Int),
								new SqlParameter("@ResourceCode", SqlDbType.VarChar,50),
								new SqlParameter("@QueryID", SqlDbType.Int),
								new SqlParameter("@ResourceTypeCode", SqlDbType.VarChar,2),
								new SqlParameter("@CreateTime", SqlDbType.DateTime)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, prName, parameters);
            }
            parameters[0].Value = tb_r_QueryPublishObject.QueryPublishID;
            if (tb_r_QueryPublishObject.ResourceCode != null)
            {
                parameters[1].Value = tb_r_QueryPublishObject.ResourceCode;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            parameters[2].Value = tb_r_QueryPublishObject.QueryID;
            if (tb_r_QueryPublishObject.ResourceTypeCode != null)
            {
                parameters[3].Value = tb_r_QueryPublishObject.ResourceTypeCode;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            parameters[4].Value = tb_r_QueryPublishObject.CreateTime;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, prName, parameters);
        }

        /// <summary>
        /// Returns the entity for a primary key, or null when the procedure returns no row. Only
        /// the first row is read.
        /// </summary>
        public Tb_r_QueryPublishObject GetById(int queryPublishID)
        {
            Tb_r_QueryPublishObject tb_r_QueryPublishObject = null;
            String prName = "dbo.Pr_tb_r_QueryPublishObject_GetByPK";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@QueryPublishID", SqlDbType.Int)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, prName, parameters);
            }
            parameters[0].Value = queryPublishID;
            // The using block disposes the reader when mapping ends or an exception is thrown.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, prName, parameters))
            {
                if (reader.Read())
                {
                    tb_r_QueryPublishObject = PopulateTb_r_QueryPublishObjectFromDataReader(reader);
                }
            }
            return tb_r_QueryPublishObject;
        }

        /// <summary>
        /// Returns every row the list procedure yields for the code, type and query ID. The list is
        /// empty, not null, when nothing matches.
        /// </summary>
        public List<Tb_r_QueryPublishObject> GetQueryPublishObjectList(string resourceCode, string resourceType, int queryID)
        {
            String prName = "dbo.Pr_tb_r_GetQueryPublishObjectList";
            List<Tb_r_QueryPublishObject> tb_r_QueryPublishObjects = new List<Tb_r_QueryPublishObject>();
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@ResourceCode", SqlDbType.VarChar),
								new SqlParameter("@ResourceType", SqlDbType.VarChar),
								new SqlParameter("@QueryID", SqlDbType.Int)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, prName, parameters);
            }
            parameters[0].Value = resourceCode;
            parameters[1].Value = resourceType;
            parameters[2].Value = queryID;
            // Each row goes through the same populate method, so the procedure must return every
            // column that method asks for.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, prName, parameters))
            {
                while (reader.Read())
                {
                    tb_r_QueryPublishObjects.Add(PopulateTb_r_QueryPublishObjectFromDataReader(reader));
                }
            }
            return tb_r_QueryPublishObjects;
        }

        /// <summary>
        /// Same flow as GetQueryPublishObjectList but calls the search procedure. Any difference in
        /// matching lies in that procedure, not in this code.
        /// </summary>
        public List<Tb_r_QueryPublishObject> GetQueryPublishObjectSearch(string resourceCode, string resourceType, int queryID)
        {
            String prName = "dbo.Pr_tb_r_GetQueryPublishObject_Search";
            List<Tb_r_QueryPublishObject> tb_r_QueryPublishObjects = new List<Tb_r_QueryPublishObject>();
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@ResourceCode", SqlDbType.VarChar),
								new SqlParameter("@ResourceType", SqlDbType.VarChar),
								new SqlParameter("@QueryID", SqlDbType.Int)
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, prName, parameters);
            }
            parameters[0].Value = resourceCode;
            parameters[1].Value = resourceType;
            parameters[2].Value = queryID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, prName, parameters))
            {
                while (reader.Read())
                {
                    tb_r_QueryPublishObjects.Add(PopulateTb_r_QueryPublishObjectFromDataReader(reader));
                }
            }
            return tb_r_QueryPublishObjects;
        }

        /// <summary>
        /// Returns one page of rows plus the total count. startRowIndex, maximumRows,
        /// sortExpression and criteria are passed straight to the procedure, which interprets them.
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            string prName = "dbo.Pr_tb_r_QueryPublishObject_GetPagedList";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, prName);
            if (parameters == null)
            {
                // The fifth parameter has direction ReturnValue, so after execution it holds the
                // procedure's RETURN value, which this method uses as the total record count.
                parameters = new SqlParameter[]     {
								new SqlParameter("@StartRowIndex", SqlDbType.Int),
								new SqlParameter("@MaximumRows", SqlDbType.Int),
								new SqlParameter("@SortExpression", SqlDbType.VarChar),
								new SqlParameter("@Criteria", SqlDbType.VarChar),
								new SqlParameter("@ReturnValue", SqlDbType.Int, 4,ParameterDirection.ReturnValue,false,0,0,string.Empty,DataRowVersion.Default,null)                
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, prName, parameters);
            }
            parameters[0].Value = startRowIndex;
            parameters[1].Value = maximumRows;
            parameters[2].Value = sortExpression;
            parameters[3].Value = criteria;
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, prName, parameters);
            // The count is read by position 4, so the ReturnValue entry must stay last in the
            // array. It can only be read after ExecuteDataset has run the procedure.
            totalRecords = (int)parameters[4].Value;
            return ds.Tables[0];
        }

        /// <summary>
        /// Same paging contract as GetPagedList, run against the history procedure. Its output also
        /// sets totalRecords from the ReturnValue parameter at index 4.
        /// </summary>
        public DataTable GetGetQueryPublishObjectHistoryPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            string prName = "dbo.Pr_tb_r_QueryPublishObject_GetPagedList_History";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, prName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]     {
								new SqlParameter("@StartRowIndex", SqlDbType.Int),
								new SqlParameter("@MaximumRows", SqlDbType.Int),
								new SqlParameter("@SortExpression", SqlDbType.VarChar),
								new SqlParameter("@Criteria", SqlDbType.VarChar),
								new SqlParameter("@ReturnValue", SqlDbType.Int, 4,ParameterDirection.ReturnValue,false,0,0,string.Empty,DataRowVersion.Default,null)                
								 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, prName, parameters);
            }
            parameters[0].Value = startRowIndex;
            parameters[1].Value = maximumRows;
            parameters[2].Value = sortExpression;
            parameters[3].Value = criteria;
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, prName, parameters);
            totalRecords = (int)parameters[4].Value;
            return ds.Tables[0];
        }
        
        #region private function

        /// <summary>
        /// Builds one entity from the reader's current row; callers must already have called Read
        /// successfully. Columns are found by name, so column order in the result set does not
        /// matter, but GetOrdinal throws if a column is absent.
        /// </summary>
        private Tb_r_QueryPublishObject PopulateTb_r_QueryPublishObjectFromDataReader(SqlDataReader reader)
        {
            Tb_r_QueryPublishObject tb_r_QueryPublishObject = new Tb_r_QueryPublishObject();
            int i;
            i = reader.GetOrdinal("QueryPublishID");
            // A NULL column leaves the matching property as the new object holds it, because the
            // typed getters throw on DBNull.
            if (!reader.IsDBNull(i))
            {
                tb_r_QueryPublishObject.QueryPublishID = reader.GetInt32(i);
            }
            i = reader.GetOrdinal("ResourceCode");
            if (!reader.IsDBNull(i))
            {
                tb_r_QueryPublishObject.ResourceCode = reader.GetString(i);
            }
            i = reader.GetOrdinal("QueryID");
            if (!reader.IsDBNull(i))
            {
                tb_r_QueryPublishObject.QueryID = reader.GetInt32(i);
            }
            i = reader.GetOrdinal("ResourceTypeCode");
            if (!reader.IsDBNull(i))
            {
                tb_r_QueryPublishObject.ResourceTypeCode = reader.GetString(i);
            }
            i = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(i))
            {
                tb_r_QueryPublishObject.CreateTime = reader.GetDateTime(i);
            }
            return tb_r_QueryPublishObject;
        }
        #endregion
    }
}
