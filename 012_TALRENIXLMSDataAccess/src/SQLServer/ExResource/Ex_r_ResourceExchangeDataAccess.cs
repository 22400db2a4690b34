/*
 * Maps Ex_r_ResourceExchange entities to and from SQL Server stored procedures through the
 * SqlHelper data application block, always using ConnectionString.LoggingWrite. Each method that
 * sends parameters asks the parameter cache for its procedure's parameter set, builds and caches
 * the set on first use, fills the values by position and then runs the procedure. GetById, GetAll
 * and GetPagedList turn reader rows into entities through one private mapper, while the resource
 * and student queries return a raw DataTable. The paged and filtered queries pass the procedure's
 * return value back as totalRecords. Add writes the generated key back into the entity it was
 * given, and AddExchange hands back the procedure's result code and message.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.ExResource
{
	/// <summary>
	/// This class is responsible for carrying out database work
	/// for Ex_r_ResourceExchange records.
	/// </summary>
	public class Ex_r_ResourceExchangeDataAccess
	{
		#region Add Methods
		/// <summary>
		/// Add a Ex_r_ResourceExchange into database table Ex_r_ResourceExchange.
		/// </summary>
		/// <param name="ex_r_ResourceExchange">Ex_r_ResourceExchange, the Ex_r_ResourceExchange object.</param>
		public void Add(TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange ex_r_ResourceExchange)
		{
			// The procedure name is also the cache key for its parameter set, so the same string
			// must be used for both the lookup and CacheParameterSet.
			string spName = "dbo.Pr_ex_r_ResourceExchange_Insert";
			// This is null the first time for this connection string and procedure, which sends
			// control into the block that builds the set.
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LoggingWrite, spName);
			if (parameterArray == null)
			{
				// Values are later assigned by position, so this order is the contract. Index 0 is
				// the output key, and indexes 1 to 6 are ResourceID, StudentCode, PointsRuleID,
				// ExPointsScore, ExchangeTime and BeAdded. Inserting or reordering a parameter
				// shifts every index used below.
				SqlParameter[] param = { new SqlParameter("@ResourceExchangeID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null), new SqlParameter("@ResourceID", SqlDbType.Int), new SqlParameter("@StudentCode", SqlDbType.VarChar, 20), new SqlParameter("@PointsRuleID", SqlDbType.Int), new SqlParameter("@ExPointsScore", SqlDbType.Int), new SqlParameter("@ExchangeTime", SqlDbType.DateTime), new SqlParameter("@BeAdded", SqlDbType.Int)};
				parameterArray = param;
				// Stores the new array so later calls skip building it; the current call goes on
				// with the array built here.
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterArray);
			}

			parameterArray[1].Value = ex_r_ResourceExchange.ResourceID;
			// A null StudentCode is sent as DBNull so that the column receives SQL NULL.
			if (ex_r_ResourceExchange.StudentCode != null)
			{
				parameterArray[2].Value = ex_r_ResourceExchange.StudentCode;
			}
			else
			{
				parameterArray[2].Value = System.DBNull.Value;
			}
			parameterArray[3].Value = ex_r_ResourceExchange.PointsRuleID;
			parameterArray[4].Value = ex_r_ResourceExchange.ExPointsScore;
			parameterArray[5].Value = ex_r_ResourceExchange.ExchangeTime;
			parameterArray[6].Value = ex_r_ResourceExchange.BeAdded;
			// The output parameter at index 0 holds the procedure's value only after this call has
			// returned.
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterArray);
			// Copies the key set by the procedure back into the caller's entity, so after Add the
			// same object can be passed to Save, or its key can be passed to Remove or GetById.
			ex_r_ResourceExchange.ResourceExchangeID = (int)parameterArray[0].Value;
		}

		#endregion Add Methods
		#region Remove Methods
		/// <summary>
		/// Removes a Ex_r_ResourceExchange from database table Ex_r_ResourceExchange.
		/// </summary>
		/// <param name="resourceExchangeID">Int32, resourceExchange ID.</param>
		public void Remove(int resourceExchangeID)
		{
			string spName = "dbo.Pr_ex_r_ResourceExchange_Delete";
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LoggingWrite, spName);
			if (parameterArray == null)
			{
				// The only parameter is the key of the row to delete.
				SqlParameter[] param = { new SqlParameter("@ResourceExchangeID", SqlDbType.Int)};
				parameterArray = param;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterArray);
			}

			parameterArray[0].Value = resourceExchangeID;
			// No row count or other result is read back from this call.
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterArray);
		}

		#endregion Remove Methods
		#region Save Methods
		/// <summary>
		/// Updates a record in table Ex_r_ResourceExchange.
		/// </summary>
		/// <param name="ex_r_ResourceExchange">Ex_r_ResourceExchange, the Ex_r_ResourceExchange object.</param>
		public void Save(TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange ex_r_ResourceExchange)
		{
			string spName = "dbo.Pr_ex_r_ResourceExchange_Update";
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LoggingWrite, spName);
			if (parameterArray == null)
			{
				// This set matches the insert set, except that the key at index 0 is an input that
				// names the row to change.
				SqlParameter[] param = { new SqlParameter("@ResourceExchangeID", SqlDbType.Int), new SqlParameter("@ResourceID", SqlDbType.Int), new SqlParameter("@StudentCode", SqlDbType.VarChar, 20), new SqlParameter("@PointsRuleID", SqlDbType.Int), new SqlParameter("@ExPointsScore", SqlDbType.Int), new SqlParameter("@ExchangeTime", SqlDbType.DateTime), new SqlParameter("@BeAdded", SqlDbType.Int)};
				parameterArray = param;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterArray);
			}

			// The key must belong to an existing row, for example one assigned by Add or read by
			// GetById.
			parameterArray[0].Value = ex_r_ResourceExchange.ResourceExchangeID;
			parameterArray[1].Value = ex_r_ResourceExchange.ResourceID;
			// This is the same null-to-DBNull handling as in Add.
			if (ex_r_ResourceExchange.StudentCode != null)
			{
				parameterArray[2].Value = ex_r_ResourceExchange.StudentCode;
			}
			else
			{
				parameterArray[2].Value = System.DBNull.Value;
			}
			parameterArray[3].Value = ex_r_ResourceExchange.PointsRuleID;
			parameterArray[4].Value = ex_r_ResourceExchange.ExPointsScore;
			parameterArray[5].Value = ex_r_ResourceExchange.ExchangeTime;
			parameterArray[6].Value = ex_r_ResourceExchange.BeAdded;
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterArray);
		}

		#endregion Save Methods
		#region GetById Method
		/// <summary>
		/// Returns an instance of Ex_r_ResourceExchange class.
		/// </summary>
		/// <param name="resourceExchangeID">Int32, resourceExchange ID.</param>
		public TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange GetById(int resourceExchangeID)
		{
			// This stays null when the procedure returns no row, so callers must check the result
			// for null.
			TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange ex_r_ResourceExchange = null;
			string spName = "dbo.Pr_ex_r_ResourceExchange_GetByPK";
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LoggingWrite, spName);
			if (parameterArray == null)
			{
				SqlParameter[] param = { new SqlParameter("@ResourceExchangeID", SqlDbType.Int)};
				parameterArray = param;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterArray);
			}

			parameterArray[0].Value = resourceExchangeID;
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterArray))
			{
				// Only the first row is read; any further rows are ignored.
				if(reader.Read())
				{
					ex_r_ResourceExchange = PopulateEx_r_ResourceExchangeFromDataReader(reader);
				}
			}

			return ex_r_ResourceExchange;
		}

		#endregion GetById Method
		#region GetAll Methods
		/// <summary>
		/// Returns all Ex_r_ResourceExchange objects.
		/// </summary>
		public System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange> GetAll()
		{
			string spName = "dbo.Pr_ex_r_ResourceExchange_GetAll";
			System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange> ex_r_ResourceExchangeList = new System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange>() ;
			// This procedure takes no parameters, so the cache is skipped and a typed null array
			// is passed.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, (SqlParameter[])null))
			{
				// Each row becomes a new entity. An empty result gives an empty list, never null.
				while(reader.Read())
				{
					ex_r_ResourceExchangeList.Add(PopulateEx_r_ResourceExchangeFromDataReader(reader));
				}
			}

			return ex_r_ResourceExchangeList;
		}

		#endregion GetAll Methods
		#region GetPagedList Method 
		/// <summary>
		/// Returns one page of Ex_r_ResourceExchange objects.
		/// </summary>
		public System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange> ex_r_ResourceExchangeList = new System.Collections.Generic.List<TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange>();
			string spName = "dbo.Pr_ex_r_ResourceExchange_GetPagedList";
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LoggingWrite, spName);
			if (parameterArray == null)
			{
				// Indexes 0 to 3 carry the paging window, the sort text and the criteria text.
				// Index 4 receives the procedure's return value, which is handed back as
				// totalRecords.
				SqlParameter[] param = { new SqlParameter("@StartRowIndex",SqlDbType.Int),new SqlParameter("@MaximumRows",SqlDbType.Int),new SqlParameter("@SortExpression",SqlDbType.VarChar),new SqlParameter("@Criteria",SqlDbType.VarChar),new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null) };
				parameterArray = param;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterArray);
			}

			parameterArray[0].Value = startRowIndex;
			parameterArray[1].Value = maximumRows;
			// The sort and criteria strings are passed to the procedure unchanged.
			parameterArray[2].Value = sortExpression;
			parameterArray[3].Value = criteria;
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterArray))
			{
				while(reader.Read())
				{
					ex_r_ResourceExchangeList.Add(PopulateEx_r_ResourceExchangeFromDataReader(reader));
				}
			}

			// This is read only after the using block has closed the reader, because ADO.NET fills
			// return and output values only once the reader is closed. Moving this line inside the
			// block would read the value before it is set.
			totalRecords = (int)parameterArray[4].Value;
			return ex_r_ResourceExchangeList;
		}

		#endregion GetPagedList Method
		#region GetByResourceID
		/// <summary>
		/// Returns Ex_r_ResourceExchange objects matched search criteria.
		/// </summary>
		public System.Data.DataTable GetByResourceID(int startRowIndex,int maximumRows,string sortExpression, int resourceID, out int totalRecords)
		{
			string spName = "dbo.Pr_ex_r_ResourceExchange_GetByResourceID";
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LoggingWrite, spName);
			if (parameterArray == null)
			{
				// This uses the same paging layout as GetPagedList, with a resource id at index 3
				// in place of criteria and the return value still at index 4.
				SqlParameter[] param = { new SqlParameter("@StartRowIndex",SqlDbType.Int),new SqlParameter("@MaximumRows",SqlDbType.Int),new SqlParameter("@SortExpression",SqlDbType.VarChar), new SqlParameter("@ResourceID",SqlDbType.Int),new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null) };
				parameterArray = param;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterArray);
			}

			parameterArray[0].Value = startRowIndex;
			parameterArray[1].Value = maximumRows;
			parameterArray[2].Value = sortExpression;
			parameterArray[3].Value = resourceID;
			// ExecuteDataset reads the whole result into a DataSet before returning, so the return
			// value is already set on the next line. Only the first table is kept.
			System.Data.DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterArray).Tables[0];
			totalRecords = (int)parameterArray[4].Value;
			return dt;
		}
	
		#endregion GetByResourceID
		#region GetByStudent
		/// <summary>
		/// Returns Ex_r_ResourceExchange objects matched search criteria.
		/// </summary>
		public System.Data.DataTable GetByStudent(int startRowIndex,int maximumRows,string sortExpression, string studentCode, int pointsRuleID, string resTypeCode,string resourceName, out int totalRecords)
		{
			string spName = "dbo.Pr_ex_r_ResourceExchange_GetByStudent";
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LoggingWrite, spName);
			if (parameterArray == null)
			{
				// There are eight parameters: paging and sort at 0 to 2, the four filters at 3 to
				// 6 and the return value at 7.
				SqlParameter[] param = { new SqlParameter("@StartRowIndex",SqlDbType.Int),new SqlParameter("@MaximumRows",SqlDbType.Int),new SqlParameter("@SortExpression",SqlDbType.VarChar), new SqlParameter("@StudentCode",SqlDbType.VarChar),new SqlParameter("@PointsRuleID",SqlDbType.Int),new SqlParameter("@ResTypeCode",SqlDbType.VarChar),new SqlParameter("@ResourceName",SqlDbType.VarChar),new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null) };
				parameterArray = param;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterArray);
			}

			parameterArray[0].Value = startRowIndex;
			parameterArray[1].Value = maximumRows;
			parameterArray[2].Value = sortExpression;
			// The four filter values are passed exactly as given.
			parameterArray[3].Value = studentCode;
			parameterArray[4].Value = pointsRuleID;
			parameterArray[5].Value = resTypeCode;
			parameterArray[6].Value = resourceName;
			System.Data.DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterArray).Tables[0];
			// The index is 7 rather than 4 because three more filter inputs come before the return
			// value in this set.
			totalRecords = (int)parameterArray[7].Value;
			return dt;
		}
		#endregion GetByStudent
		/// <summary>
		/// AddExchange
		/// </summary>
		public int AddExchange(int resourceID, string studentcode, out string errorMessage)
		{
			string spName = "dbo.Pr_ex_r_ResourceExchange_AddExchange";
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
			if (parameterArray == null)
			{
				// The message parameter is built without a direction, and its size of 100 caps the
				// length of the returned text.
				SqlParameter[] param = { new SqlParameter("@ResourceID",SqlDbType.Int),
										   new SqlParameter("@StudentCode", SqlDbType.VarChar,30),
										   new SqlParameter("@ErrorMessage", SqlDbType.VarChar,100),
										   new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null) };
				parameterArray = param;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterArray);
			}
			// The direction is set on every call, not only when the set is built, so index 2 acts
			// as an output whether the array came from the cache or was just created.
			parameterArray[2].Direction = ParameterDirection.Output;
			parameterArray[0].Value = resourceID;
			// StudentCode is declared here as VarChar of 30, unlike the 20 used in Add and Save.
			parameterArray[1].Value = studentcode;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterArray);
			// The procedure's message comes back through the output parameter, which is filled
			// once ExecuteNonQuery has returned.
			errorMessage=(string)parameterArray[2].Value;
			// The return value at index 3 becomes the method's result, and the caller reads it
			// together with errorMessage.
			return (int)parameterArray[3].Value;
		}

		#region PopulateEx_r_ResourceExchange Helper Method
		/// <summary>
		/// PopulateEx_r_ResourceExchangeFromDataReader:	Creates an instance of Ex_r_ResourceExchange class, and populates it with data from the supplied SqlDataReader.
		/// </summary>
		private TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange PopulateEx_r_ResourceExchangeFromDataReader(SqlDataReader reader)
		{
			// Each call makes a new entity. Any property whose column is NULL keeps the entity's
			// default value.
			TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange ex_r_ResourceExchange = new TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange();
			// GetOrdinal finds each column by name, so column order in the result does not matter.
			// Every column named in this method must be present, or GetOrdinal throws
			// IndexOutOfRangeException.
			int indexResourceExchangeID = reader.GetOrdinal("ResourceExchangeID");
			if (!reader.IsDBNull(indexResourceExchangeID))
			{
				ex_r_ResourceExchange.ResourceExchangeID = reader.GetInt32(indexResourceExchangeID);
			}
			int indexResourceID = reader.GetOrdinal("ResourceID");
			if (!reader.IsDBNull(indexResourceID))
			{
				ex_r_ResourceExchange.ResourceID = reader.GetInt32(indexResourceID);
			}
			int indexStudentCode = reader.GetOrdinal("StudentCode");
			if (!reader.IsDBNull(indexStudentCode))
			{
				// GetString needs a character column; the other fields use GetInt32 or GetDateTime
				// and need matching column types.
				ex_r_ResourceExchange.StudentCode = reader.GetString(indexStudentCode);
			}
			int indexPointsRuleID = reader.GetOrdinal("PointsRuleID");
			if (!reader.IsDBNull(indexPointsRuleID))
			{
				ex_r_ResourceExchange.PointsRuleID = reader.GetInt32(indexPointsRuleID);
			}
			int indexExPointsScore = reader.GetOrdinal("ExPointsScore");
			if (!reader.IsDBNull(indexExPointsScore))
			{
				ex_r_ResourceExchange.ExPointsScore = reader.GetInt32(indexExPointsScore);
			}
			int indexExchangeTime = reader.GetOrdinal("ExchangeTime");
			if (!reader.IsDBNull(indexExchangeTime))
			{
				ex_r_ResourceExchange.ExchangeTime = reader.GetDateTime(indexExchangeTime);
			}
			int indexBeAdded = reader.GetOrdinal("BeAdded");
			if (!reader.IsDBNull(indexBeAdded))
			{
				ex_r_ResourceExchange.BeAdded = reader.GetInt32(indexBeAdded);
			}
			// The reader stays on its current row; the caller's loop or single Read call moves it
			// on.
			return ex_r_ResourceExchange;
		}

		#endregion PopulateEx_r_ResourceExchange Helper Method
	}
}
