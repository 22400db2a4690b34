/*
 * Wraps stored procedures for operation types, keyed by an int operation type, and for FuncOper
 * procedures that pair a function type ID with an operation type. All calls, including reads, run
 * over the logging write connection. Read methods return the first table of the result DataSet as
 * a DataTable rather than entities, and write methods return nothing. Parameterized calls use a
 * parameter array cached per connection string and procedure name, built on first use and filled
 * by position on every call.
 */
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.Logging;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Logging
{
    /// <summary>
    /// OperationType data access class definition
    /// </summary>
    public class LmsOperationTypeDataAccess
    {

			 public DataTable OperationTypeGet(int functiontypeid)
			{
				const string spName = "[dbo].[Pr_LmsOperationType_GetByFunction]";

				// Even this read goes through LoggingWrite, so its cached set is keyed under that
				// connection string.
				SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
				if (parameterCache == null)
				{ 
				parameterCache = new SqlParameter[] { 
								  new SqlParameter("@FunctionTypeID", functiontypeid)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName,parameterCache);
				 }
				                              parameterCache[0].Value = functiontypeid;
				// ExecuteDataset loads the whole result into memory, and only its first table is
				// returned; any further result sets are dropped.
				return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterCache).Tables[0];
			}

			 public DataTable OperationTypeGetByPK(int operationtype)
			{
				const string spName = "[dbo].[Pr_LmsOperationType_GetByPK]";

				SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
				if (parameterCache == null)
				{ 
				parameterCache = new SqlParameter[] { 
								  new SqlParameter("@OperationType", operationtype)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName,parameterCache);
				 }
				                              parameterCache[0].Value = operationtype;
				return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterCache).Tables[0];
			}

			 public DataTable NoRelatedFunctionGet()
			{
				const string spName = "[dbo].[Pr_LmsOperationType_GetNoRelatedFunction]";

				
				// With no parameters there is nothing to cache, so the overload without a
				// parameter array is used.
				return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName).Tables[0];
			}

			 public void FuncOperDelete(int operationtype)
			{
				// Only the operation type is sent, so this call cannot target a single function
				// type ID.
				const string spName = "[dbo].[Pr_LmsFuncOper_Delete]";

				SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
				if (parameterCache == null)
				{ 
				parameterCache = new SqlParameter[] { 
								  new SqlParameter("@OperationType", operationtype)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName,parameterCache);
				 }
				                              parameterCache[0].Value = operationtype;
				SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterCache);
			}

			 public void FunctionDelete(int operationtype)
			{
			 			// Despite the method name, this runs the operation-type delete procedure,
			 			// with the operation type as its only argument.
			 			const string spName = "[dbo].[Pr_LmsOperationType_Delete]";

			 			SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
			 			if (parameterCache == null)
			 			{
			 				parameterCache = new SqlParameter[] { 
			 								  new SqlParameter("@OperationType", operationtype)};

			 				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName,parameterCache);
			 			}
				                              parameterCache[0].Value = operationtype;
				SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterCache);
			}

			 public void OperationTypeUpdate(int operationtype, string operationtypename, string comment)
			{
				const string spName = "[dbo].[Pr_LmsOperationType_Update]";

				SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
				if (parameterCache == null)
				{ 
				// The name and comment are declared VarChar of size 128. Longer strings are cut to
				// 128 characters when sent, and text is converted to the database code page rather
				// than kept as Unicode.
				parameterCache = new SqlParameter[] { 
								  new SqlParameter("@OperationType", operationtype),
								  new SqlParameter("@OperationTypeName", SqlDbType.VarChar, 128),
								  new SqlParameter("@Comment", SqlDbType.VarChar, 128)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName,parameterCache);
				 }
				                              parameterCache[0].Value = operationtype;
				                              parameterCache[1].Value = operationtypename;
				                              parameterCache[2].Value = comment;
				SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterCache);
			}

			 public void OperationTypeInsert(int operationtype, string operationtypename, string comment)
			{
				// Insert takes the operation type key from the caller instead of reading one back,
				// so that same int identifies the row for later updates and deletes.
				const string spName = "[dbo].[Pr_LmsOperationType_Insert]";

				SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
				if (parameterCache == null)
				{ 
				parameterCache = new SqlParameter[] { 
								  new SqlParameter("@OperationType", operationtype),
								  new SqlParameter("@OperationTypeName", SqlDbType.VarChar, 128),
								  new SqlParameter("@Comment", SqlDbType.VarChar, 128)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName,parameterCache);
				 }
				                              parameterCache[0].Value = operationtype;
				                              parameterCache[1].Value = operationtypename;
				                              parameterCache[2].Value = comment;
				SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterCache);
			}

			 public void FuncOperInsert(int functiontypeid, int operationtype)
			{
				const string spName = "[dbo].[Pr_LmsFuncOper_Insert]";

				SqlParameter[] parameterCache = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
				if (parameterCache == null)
				{ 
				// The function type ID comes first and the operation type second, and the
				// positional assignments below rely on that order.
				parameterCache = new SqlParameter[] { 
								  new SqlParameter("@FunctionTypeID", functiontypeid),
								  new SqlParameter("@OperationType", operationtype)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName,parameterCache);
				 }
				                              parameterCache[0].Value = functiontypeid;
				                              parameterCache[1].Value = operationtype;
				SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterCache);
			}
    }
}
