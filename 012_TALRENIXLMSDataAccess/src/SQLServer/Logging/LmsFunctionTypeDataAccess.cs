/*
 * Reads and writes function-type rows on the logging database through stored procedures, and links
 * one function type to a list of operation types. Every call uses the LoggingWrite connection
 * string, the reads included. Each method that takes arguments first asks SqlHelperParameterCache
 * for a parameter array stored under that connection string and procedure name. On a miss it
 * builds and stores the array, then fills values by position before running the procedure. The
 * class holds no state of its own.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Logging;

namespace TALRENIX.LMS.DataAccess.SQLServer.Logging
{
    public class LmsFunctionTypeDataAccess
    {   
       #region FunctionType函数
        /// <summary>
        /// Returns only the first table of the DataSet from the parameterless procedure, so any
        /// later result sets are dropped.
        /// </summary>
        public DataTable FunctionTypeGet()
        { 
            const string spName = "[dbo].[Pr_LmsFunctionType_GetAll]";
            
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName).Tables[0];
        }

        public void FunctionTypeDelete(int functiontypeid)
        {
            const string spName = "[dbo].[Pr_LmsFunctionType_Delete]";

            // The cache returns null the first time this connection string and procedure pair is
            // asked for, which is what triggers the build below.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            if (commandParameters == null)
            {
                // Values are assigned by index further down, so the position of each parameter in
                // this array must match those indexes.
                commandParameters = new[] 
                {
		            new SqlParameter("@FunctionTypeID",SqlDbType.Int)
		        };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }

            commandParameters[0].Value = functiontypeid;

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// Same lookup-or-build parameter pattern as the delete, returning the first table the
        /// procedure produces for the given id.
        /// </summary>
        public DataTable FunctionTypeGetByPK(int functiontypeid)
        { 
            const string spName = "[dbo].[Pr_LmsFunctionType_GetByPK]";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] 
                {
		            new SqlParameter("@FunctionTypeID",SqlDbType.Int)
		        };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }

            commandParameters[0].Value = functiontypeid;
            
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
        }

        public void FunctionTypeUpdate(int functiontypeid, string functiontypename, string comment)
        {
            const string spName = "[dbo].[Pr_LmsFunctionType_Update]";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            if (commandParameters == null)
            {
                // The two VarChar parameters are given a size of 128, which bounds how much of
                // each string is sent.
                commandParameters = new[] 
                {
		            new SqlParameter("@FunctionTypeID",SqlDbType.Int),
		            new SqlParameter("@FunctionTypeName",SqlDbType.VarChar,128),
		            new SqlParameter("@Comment",SqlDbType.VarChar,128)
		        };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }

            commandParameters[0].Value = functiontypeid;
            commandParameters[1].Value = functiontypename;
            commandParameters[2].Value = comment;

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        public int FunctionTypeInsert(string functiontypename, string comment)
        {
            const string spName = "[dbo].[Pr_LmsFunctionType_Insert]";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            if (commandParameters == null)
            {
                // @FunctionTypeID is declared as an Output parameter and is never given a value
                // here; the procedure writes the new id into it.
                commandParameters = new[] 
                {
		            new SqlParameter("@FunctionTypeID",SqlDbType.Int,4, ParameterDirection.Output,
			        false, 0, 0, string.Empty, DataRowVersion.Default, null),
		            new SqlParameter("@FunctionTypeName",SqlDbType.VarChar,128),
		            new SqlParameter("@Comment",SqlDbType.VarChar,128)
		        };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }

            commandParameters[1].Value = functiontypename;
            commandParameters[2].Value = comment;

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters);

            // The output value is read only after ExecuteNonQuery has finished; if the procedure
            // leaves it NULL, the unboxing cast to int throws.
            return (int)commandParameters[0].Value;
        }
        #endregion

        /// <summary>
        /// Calls a parameterless procedure and returns the first table of its result.
        /// </summary>
        public DataTable NoRelatedFunctionList()
        {
            const string spName = "[dbo].[Pr_LmsOperationType_GetNoRelatedFunction]";

            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName).Tables[0];
        }

        /// <summary>
        /// Sends the id together with the caller's whole list as one string, so a single procedure
        /// call handles the batch.
        /// </summary>
        public void FunctionTypeAppoint(int functiontypeid, string checkedmessage)
        {
            const string spName = "[dbo].[Pr_LmsFuncOper_InsertBatch]";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] 
                {
		            new SqlParameter("@FunctionTypeID",SqlDbType.Int),
		            new SqlParameter("@OperationTypeList",SqlDbType.VarChar)
		        };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, commandParameters);
            }
            commandParameters[0].Value = functiontypeid;
            commandParameters[1].Value = checkedmessage;

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, commandParameters);
        }
    }
}
