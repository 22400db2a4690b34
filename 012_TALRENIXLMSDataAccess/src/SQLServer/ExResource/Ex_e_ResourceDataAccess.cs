/*
 * Reads and writes resource records through stored procedures, using the Data Access Application
 * Block helpers SqlHelper and SqlHelperParameterCache against ConnectionString.LoggingWrite for
 * every call. Each parameterised method looks up a parameter array cached under the connection
 * string and procedure name, builds and caches it on first use, fills values by array position,
 * then runs the procedure. Add and Save send the entity's fields. GetById, GetAll and the
 * criteria-string page query turn rows into Ex_e_Resource objects through the private populate
 * method. The two other page queries return raw DataTables, and each page query hands back a total
 * count from the procedure's return value.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

using TALRENIX.LMS.BusinessEntities.ExResource;
namespace TALRENIX.LMS.DataAccess.SQLServer.ExResource
{
	/// <summary>
	///		数据库操作类。
	/// </summary>
	public class Ex_e_ResourceDataAccess
	{
		/// <summary>
		/// 插入单条记录
		/// </summary>
		/// <param name="ex_e_Resource"></param>
		public void Add(Ex_e_Resource ex_e_Resource)
		{
			// Pr_ex_e_Resource_Insert
			string spName ="dbo.Pr_ex_e_Resource_Insert";
			
            // The cache key is the connection string plus the procedure name. The array below is
            // built only when the cache has no entry for it; otherwise the cached set is used and
            // only its values are refreshed.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            if (parameterValues == null)
            {
                 // Array order fixes the indices used below. @ResourceID at 0 is an Output
                 // parameter that receives the new key, and the fifteen entity fields fill indices
                 // 1 to 15. Adding or moving an entry shifts every index after it.
                 parameterValues = new SqlParameter[] {
                    new SqlParameter("@ResourceID", SqlDbType.Int,4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@ResourceName",  SqlDbType.VarChar,100),
                    new SqlParameter("@ResourceLocation",  SqlDbType.VarChar,200),
                    new SqlParameter("@ResourceDesc",  SqlDbType.VarChar,1000),
                    new SqlParameter("@ResTypeCode",  SqlDbType.VarChar,50),
                    new SqlParameter("@ResFromCode",  SqlDbType.VarChar,50),
                    new SqlParameter("@ResFormatCode",  SqlDbType.VarChar,50),
                    new SqlParameter("@PointsRuleID",  SqlDbType.Int),
                    new SqlParameter("@ExPointsScore",  SqlDbType.Int),
                    new SqlParameter("@ResourceState",  SqlDbType.Int),
                    new SqlParameter("@CreatorID",  SqlDbType.Int),
                    new SqlParameter("@Creator",  SqlDbType.VarChar,20),
                    new SqlParameter("@CreateTime",  SqlDbType.DateTime),
                    new SqlParameter("@ModifierID",  SqlDbType.Int),
                    new SqlParameter("@Modifier",  SqlDbType.VarChar,20),
                    new SqlParameter("@ModifyTime",  SqlDbType.DateTime)};

                // Stored under the same key that GetCachedParameterSet reads, so later calls skip
                // this branch.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterValues);
            }

					// String fields that are null are sent as DBNull.Value, which SqlClient passes
					// as SQL NULL. A plain null Value would leave the parameter with no value at
					// all.
					if( ex_e_Resource.ResourceName != null)
						parameterValues[1].Value = ex_e_Resource.ResourceName;
					else 
						parameterValues[1].Value = DBNull.Value ;


					if( ex_e_Resource.ResourceLocation != null)
						parameterValues[2].Value = ex_e_Resource.ResourceLocation;
					else 
						parameterValues[2].Value = DBNull.Value ;


					if( ex_e_Resource.ResourceDesc != null)
						parameterValues[3].Value = ex_e_Resource.ResourceDesc;
					else 
						parameterValues[3].Value = DBNull.Value ;


					if( ex_e_Resource.ResTypeCode != null)
						parameterValues[4].Value = ex_e_Resource.ResTypeCode;
					else 
						parameterValues[4].Value = DBNull.Value ;


					if( ex_e_Resource.ResFromCode != null)
						parameterValues[5].Value = ex_e_Resource.ResFromCode;
					else 
						parameterValues[5].Value = DBNull.Value ;


					if( ex_e_Resource.ResFormatCode != null)
						parameterValues[6].Value = ex_e_Resource.ResFormatCode;
					else 
						parameterValues[6].Value = DBNull.Value ;


					// Numeric and date fields have no null check and go to the procedure as they
					// stand on the entity.
					parameterValues[7].Value = ex_e_Resource.PointsRuleID;


					parameterValues[8].Value = ex_e_Resource.ExPointsScore;


					parameterValues[9].Value = ex_e_Resource.ResourceState;


					parameterValues[10].Value = ex_e_Resource.CreatorID;


					if( ex_e_Resource.Creator != null)
						parameterValues[11].Value = ex_e_Resource.Creator;
					else 
						parameterValues[11].Value = DBNull.Value ;


					// SQL Server datetime starts in 1753. A value such as DateTime.MinValue here
					// makes the call fail with an overflow instead of storing a date.
					parameterValues[12].Value = ex_e_Resource.CreateTime;


					parameterValues[13].Value = ex_e_Resource.ModifierID;


					if( ex_e_Resource.Modifier != null)
						parameterValues[14].Value = ex_e_Resource.Modifier;
					else 
						parameterValues[14].Value = DBNull.Value ;


					parameterValues[15].Value = ex_e_Resource.ModifyTime;

            // Output values are on the parameter objects once ExecuteNonQuery returns.
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterValues);

            // Writes the generated key back onto the caller's own entity, so the caller reads
            // ResourceID from the object it passed in. The cast needs the procedure to set the
            // output to an integer; a DBNull here throws InvalidCastException.
            ex_e_Resource.ResourceID = (int)parameterValues[0].Value;
		}

		/// <summary>
		/// 删除单条记录
		/// </summary>
		/// <param name="resourceID"></param>
		public void Remove(int  resourceID)
		{
		
			// Pr_ex_e_Resource_Delete
			string spName = "dbo.Pr_ex_e_Resource_Delete";
            // Same cache-or-build pattern as Add, with a single @ResourceID input at index 0.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

			if (parameterValues == null)
			{
				 parameterValues = new SqlParameter[]{
					 new SqlParameter("@ResourceID", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterValues);
			}

		   	parameterValues[0].Value = resourceID;

			// No row count or return value is read, so the caller cannot tell whether any row
			// matched resourceID.
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		/// <summary>
		/// 保存单条记录的数据
		/// </summary>
		/// <param name="ex_e_Resource"></param>
		/// <returns></returns>
		public int Save(Ex_e_Resource ex_e_Resource)
		{
			// Pr_ex_e_Resource_Update
			string spName = "dbo.Pr_ex_e_Resource_Update";
            // Receives the procedure's return value, which becomes Save's result.
            int result = 0;
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

			if (parameterValues == null)
			{
				 // Holds the same fifteen entity fields as Add, but @ResourceID at index 0 is an
				 // input naming the row to update. Index 16 is a ReturnValue parameter, read after
				 // execution.
				 parameterValues = new SqlParameter[] {
					new SqlParameter("@ResourceID", SqlDbType.Int),
												new SqlParameter("@ResourceName", SqlDbType.VarChar, 100),
												new SqlParameter("@ResourceLocation", SqlDbType.VarChar, 200),
												new SqlParameter("@ResourceDesc", SqlDbType.VarChar, 1000),
												new SqlParameter("@ResTypeCode", SqlDbType.VarChar, 50),
												new SqlParameter("@ResFromCode", SqlDbType.VarChar, 50),
												new SqlParameter("@ResFormatCode", SqlDbType.VarChar, 50),
												new SqlParameter("@PointsRuleID", SqlDbType.Int),
												new SqlParameter("@ExPointsScore", SqlDbType.Int),
												new SqlParameter("@ResourceState", SqlDbType.Int),
												new SqlParameter("@CreatorID", SqlDbType.Int),
												new SqlParameter("@Creator", SqlDbType.VarChar, 20),
												new SqlParameter("@CreateTime", SqlDbType.DateTime),
												new SqlParameter("@ModifierID", SqlDbType.Int),
												new SqlParameter("@Modifier", SqlDbType.VarChar, 20),
												new SqlParameter("@ModifyTime", SqlDbType.DateTime),
					new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null)
					};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterValues);
			}

		   	// The key comes from the entity, so it must already hold a stored ID, for example one
		   	// set by Add or read by GetById.
		   	parameterValues[0].Value = ex_e_Resource.ResourceID;

					if( ex_e_Resource.ResourceName != null)
						parameterValues[1].Value = ex_e_Resource.ResourceName;
					else 
						parameterValues[1].Value = DBNull.Value ;


					if( ex_e_Resource.ResourceLocation != null)
						parameterValues[2].Value = ex_e_Resource.ResourceLocation;
					else 
						parameterValues[2].Value = DBNull.Value ;


					if( ex_e_Resource.ResourceDesc != null)
						parameterValues[3].Value = ex_e_Resource.ResourceDesc;
					else 
						parameterValues[3].Value = DBNull.Value ;


					if( ex_e_Resource.ResTypeCode != null)
						parameterValues[4].Value = ex_e_Resource.ResTypeCode;
					else 
						parameterValues[4].Value = DBNull.Value ;


					if( ex_e_Resource.ResFromCode != null)
						parameterValues[5].Value = ex_e_Resource.ResFromCode;
					else 
						parameterValues[5].Value = DBNull.Value ;


					if( ex_e_Resource.ResFormatCode != null)
						parameterValues[6].Value = ex_e_Resource.ResFormatCode;
					else 
						parameterValues[6].Value = DBNull.Value ;


					parameterValues[7].Value = ex_e_Resource.PointsRuleID;


					parameterValues[8].Value = ex_e_Resource.ExPointsScore;


					parameterValues[9].Value = ex_e_Resource.ResourceState;


					parameterValues[10].Value = ex_e_Resource.CreatorID;


					if( ex_e_Resource.Creator != null)
						parameterValues[11].Value = ex_e_Resource.Creator;
					else 
						parameterValues[11].Value = DBNull.Value ;


					parameterValues[12].Value = ex_e_Resource.CreateTime;


					parameterValues[13].Value = ex_e_Resource.ModifierID;


					if( ex_e_Resource.Modifier != null)
						parameterValues[14].Value = ex_e_Resource.Modifier;
					else 
						parameterValues[14].Value = DBNull.Value ;


					parameterValues[15].Value = ex_e_Resource.ModifyTime;


			// Field values at 1 to 15 follow the same null-to-DBNull rule as Add.
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterValues);

            // A procedure that ends without an explicit RETURN still yields 0, so this cast sees
            // an integer once the call completes.
            result = (int)parameterValues[16].Value;

            return result;
		}

		/// <summary>
		/// 根据主键查找符合条件的记录
		/// </summary>
		/// <param name="resourceID"></param>
		/// <returns></returns>
		public Ex_e_Resource GetById(int  resourceID)
		{
		    // Stays null when the procedure returns no row, so callers must test the result for
		    // null.
		    Ex_e_Resource ex_e_Resource = null;
		
			// Pr_ex_e_Resource_GetByPK
			string spName = "dbo.Pr_ex_e_Resource_GetByPK";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

			if (parameterValues == null)
			{
				 parameterValues = new SqlParameter[]{
					 new SqlParameter("@ResourceID", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterValues);
			}

		   	parameterValues[0].Value = resourceID;

			// Disposing the reader at the end of the using block closes it once the row has been
			// mapped.
			using(SqlDataReader dataReader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterValues))
			{
			    // Only the first row is read; any further rows returned for the key are ignored.
			    if (dataReader.Read())
			    {
			        ex_e_Resource = PopulateEx_e_ResourceFromDataReader(dataReader);
			    }		
			}

			return ex_e_Resource;
		}

		/// <summary>
		/// 查找记录集
		/// </summary>
		/// <returns></returns>
		public List<Ex_e_Resource> GetAll()
		{
			// Takes no parameters, so there is no cache lookup.
			string spName ="dbo.Pr_ex_e_Resource_GetAll";
		    List<Ex_e_Resource> ex_e_ResourceList = new List<Ex_e_Resource>();

            // Passes a null parameter array, so the procedure is called with no parameters.
            using (SqlDataReader dataReader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, (SqlParameter[])null))
			{
			    // Rows become entities in the order the procedure returns them. An empty result
			    // gives an empty list, not null.
			    while (dataReader.Read())
			    {
			        ex_e_ResourceList.Add(PopulateEx_e_ResourceFromDataReader(dataReader));
			    }
			}

			return ex_e_ResourceList;
		}

		/// <summary>
		/// 查找记录集并分页显示
		/// </summary>
		/// <param name="startRowIndex"></param>
		/// <param name="maximumRows"></param>
		/// <param name="sortExpression"></param>
		/// <param name="criteria"></param>
		/// <returns></returns>
		public List<Ex_e_Resource> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<Ex_e_Resource>  ex_e_ResourceList = new List<Ex_e_Resource>();
  			string spName ="dbo.Pr_ex_e_Resource_GetPagedList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
			
            if (parameterValues == null)
            {
                // Four inputs at indices 0 to 3, plus the ReturnValue at 4, whose value is handed
                // back as totalRecords.
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows",SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterValues);
            }
			
			parameterValues[0].Value = startRowIndex;
			parameterValues[1].Value = maximumRows;
            // These VarChar parameters have no declared size, so SqlClient sizes them from the
            // value assigned on each call.
            parameterValues[2].Value = sortExpression;
			parameterValues[3].Value = criteria;
			
            using (SqlDataReader dataReader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterValues))
			{
			    while (dataReader.Read())
			    {
			        ex_e_ResourceList.Add(PopulateEx_e_ResourceFromDataReader(dataReader));
			    }
			}
			// Read only after the using block has closed the reader. SqlClient fills return and
			// output parameters when the reader closes, so reading index 4 inside the loop would
			// find no value yet.
			totalRecords = (int)parameterValues[4].Value;

			return ex_e_ResourceList;
		}

        //通过碰用基本条件统计该表的数据集
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, ResourceParmBase param, out int totalRecords)
        {
			// Chosen by the ResourceParmBase argument. It returns a DataTable, not entities, so
			// its columns are whatever this procedure selects.
			string spName ="dbo.Pr_ex_e_Resource_GetPagedListByBaseCond";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
			
            if (parameterValues == null)
            {
                // Seven inputs at indices 0 to 6; the ReturnValue at 7 becomes totalRecords.
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows",SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@ResTypeCode", SqlDbType.VarChar),
                    new SqlParameter("@ResFromCode", SqlDbType.VarChar),
                    new SqlParameter("@ResourceState", SqlDbType.Int),
                    new SqlParameter("@ResourceName", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterValues);
            }
			
			parameterValues[0].Value = startRowIndex;
			parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
			// Filters come from param's properties: ResourceType feeds @ResTypeCode and
			// ResourceFrom feeds @ResFromCode. A null param throws NullReferenceException here,
			// before any database call.
			parameterValues[3].Value = param.ResourceType;
            parameterValues[4].Value = param.ResourceFrom;
			parameterValues[5].Value = param.ResourceState;
			parameterValues[6].Value = param.ResourceName;
            // ExecuteDataset reads the whole result before it returns, so the return value at
            // index 7 is already set on the next line. Only the first result table is kept.
            DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
            totalRecords = (int)parameterValues[7].Value;
			return dt;
        }
        
		//兑换资源查询
        public DataTable GetPagedListForExchange(int startRowIndex, int maximumRows, string sortExpression, string studentCode, int pointsRuleID, int exPointsFrom, int exPointsTo, string resTypeCode, string resourceName, out int totalRecords)
        {			
            // Nine inputs at indices 0 to 8; the ReturnValue at index 9 is read into totalRecords.
            string spName = "dbo.Pr_ex_e_Resource_GetPagedListForExchange";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows",SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Studentcode", SqlDbType.VarChar),
                    new SqlParameter("@PointsRuleID", SqlDbType.Int),
                    new SqlParameter("@ExPointsFrom", SqlDbType.Int),
                    new SqlParameter("@ExPointsTo", SqlDbType.Int),
                    new SqlParameter("@ResTypeCode", SqlDbType.VarChar),
                    new SqlParameter("@ResourceName", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, parameterValues);
            }
			
			parameterValues[0].Value = startRowIndex;
			parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
			// studentCode, pointsRuleID and the exPointsFrom to exPointsTo pair are passed
			// straight through. How they filter the rows is decided by the procedure.
			parameterValues[3].Value = studentCode;
            parameterValues[4].Value = pointsRuleID;
			parameterValues[5].Value = exPointsFrom;
            parameterValues[6].Value = exPointsTo;
            parameterValues[7].Value = resTypeCode;
			parameterValues[8].Value = resourceName;

            // As in the other DataTable overload, the whole result is loaded before the return
            // value at index 9 is read.
            DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
            totalRecords = (int)parameterValues[9].Value;

			return dt;
        }

		/// <summary>
		/// Turns the reader's current row into a new entity. The caller must already have called
		/// Read() and got true. GetById, GetAll and the criteria-string GetPagedList all rely on
		/// it.
		/// </summary>
		private Ex_e_Resource PopulateEx_e_ResourceFromDataReader(SqlDataReader reader)
		{
			// Properties whose column is NULL keep whatever value this new object starts with.
			Ex_e_Resource ex_e_Resource = new Ex_e_Resource();
		    
					// GetOrdinal throws IndexOutOfRangeException for a missing column, so every
					// procedure whose rows come here must return all sixteen columns under these
					// names.
					int resourceID = reader.GetOrdinal("ResourceID");
					// Checking IsDBNull first is needed because the typed getters throw on a NULL
					// column.
					if (!reader.IsDBNull(resourceID))
			    		ex_e_Resource.ResourceID = reader.GetInt32(resourceID);

					// Each typed getter needs a matching SQL type: GetString for character
					// columns, GetInt32 for int and GetDateTime for datetime. A different column
					// type throws InvalidCastException.
					int resourceName = reader.GetOrdinal("ResourceName");
					if (!reader.IsDBNull(resourceName))
			    		ex_e_Resource.ResourceName = reader.GetString(resourceName);

					int resourceLocation = reader.GetOrdinal("ResourceLocation");
					if (!reader.IsDBNull(resourceLocation))
			    		ex_e_Resource.ResourceLocation = reader.GetString(resourceLocation);

					int resourceDesc = reader.GetOrdinal("ResourceDesc");
					if (!reader.IsDBNull(resourceDesc))
			    		ex_e_Resource.ResourceDesc = reader.GetString(resourceDesc);

					int resTypeCode = reader.GetOrdinal("ResTypeCode");
					if (!reader.IsDBNull(resTypeCode))
			    		ex_e_Resource.ResTypeCode = reader.GetString(resTypeCode);

					int resFromCode = reader.GetOrdinal("ResFromCode");
					if (!reader.IsDBNull(resFromCode))
			    		ex_e_Resource.ResFromCode = reader.GetString(resFromCode);

					int resFormatCode = reader.GetOrdinal("ResFormatCode");
					if (!reader.IsDBNull(resFormatCode))
			    		ex_e_Resource.ResFormatCode = reader.GetString(resFormatCode);

					// Even a NULL PointsRuleID still yields an entity, with the property left at
					// its starting value.
					int pointsRuleID = reader.GetOrdinal("PointsRuleID");
					if (!reader.IsDBNull(pointsRuleID))
			    		ex_e_Resource.PointsRuleID = reader.GetInt32(pointsRuleID);

					int exPointsScore = reader.GetOrdinal("ExPointsScore");
					if (!reader.IsDBNull(exPointsScore))
			    		ex_e_Resource.ExPointsScore = reader.GetInt32(exPointsScore);

					int resourceState = reader.GetOrdinal("ResourceState");
					if (!reader.IsDBNull(resourceState))
			    		ex_e_Resource.ResourceState = reader.GetInt32(resourceState);

					int creatorID = reader.GetOrdinal("CreatorID");
					if (!reader.IsDBNull(creatorID))
			    		ex_e_Resource.CreatorID = reader.GetInt32(creatorID);

					int creator = reader.GetOrdinal("Creator");
					if (!reader.IsDBNull(creator))
			    		ex_e_Resource.Creator = reader.GetString(creator);

					// Dates are read as DateTime with no conversion, in whatever time basis the
					// column stores.
					int createTime = reader.GetOrdinal("CreateTime");
					if (!reader.IsDBNull(createTime))
			    		ex_e_Resource.CreateTime = reader.GetDateTime(createTime);

					int modifierID = reader.GetOrdinal("ModifierID");
					if (!reader.IsDBNull(modifierID))
			    		ex_e_Resource.ModifierID = reader.GetInt32(modifierID);

					int modifier = reader.GetOrdinal("Modifier");
					if (!reader.IsDBNull(modifier))
			    		ex_e_Resource.Modifier = reader.GetString(modifier);

					int modifyTime = reader.GetOrdinal("ModifyTime");
					if (!reader.IsDBNull(modifyTime))
			    		ex_e_Resource.ModifyTime = reader.GetDateTime(modifyTime);

			
			// Every property is set only from a non-NULL column, so a row of all NULLs gives an
			// entity equal to a new one.
			return ex_e_Resource;
		}

	}
}
