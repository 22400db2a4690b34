/*
 * Maps rows of the resource type table to Tb_b_ResourceType objects and back by calling one stored
 * procedure per operation through SqlHelper. Add, Save and Remove run against the LMSWrite
 * connection string, while GetById, GetAll and GetPagedList read through LMSRead. Each method that
 * takes arguments first asks SqlHelperParameterCache for an array stored under its connection
 * string and procedure name. It builds and caches the array only when none is stored, then fills
 * the values by position. Every read path turns rows into entities through the shared private
 * mapper, so the column names the mapper expects must match what each procedure returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Inquiry;

namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
	/// <summary>
	/// Keeps no fields; the only state the methods share is the parameter cache, keyed by
	/// connection string and procedure name.
	/// </summary>
	public class Tb_b_ResourceTypeDataAccess
	{
		/// <summary>
		/// 插入
		/// </summary>
		/// <param name="tb_b_ResourceType"></param>
		public void Add(Tb_b_ResourceType tb_b_ResourceType)
		{
            const string procName = "dbo.Pr_tb_b_ResourceType_Insert";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			// Null means nothing is cached yet for this key. The array built below fixes the order
			// that the index-based assignments rely on, so adding or reordering a parameter here
			// must be matched in those assignments.
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@ResourceTypeCode", SqlDbType.VarChar, 2), 
														   new SqlParameter("@ResourceTypeName", SqlDbType.VarChar, 50),
														   new SqlParameter("@PublicCode", SqlDbType.UniqueIdentifier, 16)
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, commandParameters);
			}

			// A null code or name is sent as DBNull, so the procedure receives SQL NULL instead of
			// treating the argument as not supplied.
			if (tb_b_ResourceType.ResourceTypeCode != null)
				commandParameters[0].Value = tb_b_ResourceType.ResourceTypeCode;
			else
				commandParameters[0].Value = DBNull.Value;
			if (tb_b_ResourceType.ResourceTypeName != null)
				commandParameters[1].Value = tb_b_ResourceType.ResourceTypeName;
			else
				commandParameters[1].Value = DBNull.Value;
			// PublicCode is assigned without a null check and goes out as a uniqueidentifier.
			commandParameters[2].Value = tb_b_ResourceType.PublicCode;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, commandParameters);
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="resourceTypeCode"></param>
		public void Remove(string resourceTypeCode)
		{
            const string procName = "dbo.Pr_tb_b_ResourceType_Delete";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@ResourceTypeCode", SqlDbType.VarChar, 2) 
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, commandParameters);
			}

			// The code is assigned as is; a null argument sets Value to null rather than DBNull,
			// which ADO.NET treats as an argument that was not supplied.
			commandParameters[0].Value = resourceTypeCode;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, commandParameters);
		}

		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="tb_b_ResourceType"></param>
		public void Save(Tb_b_ResourceType tb_b_ResourceType)
		{
            const string procName = "dbo.Pr_tb_b_ResourceType_Update";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@ResourceTypeCode", SqlDbType.VarChar, 2), 
														   new SqlParameter("@ResourceTypeName", SqlDbType.VarChar, 50),
														   new SqlParameter("@PublicCode", SqlDbType.UniqueIdentifier, 16)
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, commandParameters);
			}

			// Same null-to-DBNull handling as Add; which row the three values update is decided
			// inside the procedure.
			if (tb_b_ResourceType.ResourceTypeCode != null)
				commandParameters[0].Value = tb_b_ResourceType.ResourceTypeCode;
			else
				commandParameters[0].Value = DBNull.Value;
			if (tb_b_ResourceType.ResourceTypeName != null)
				commandParameters[1].Value = tb_b_ResourceType.ResourceTypeName;
			else
				commandParameters[1].Value = DBNull.Value;
			commandParameters[2].Value = tb_b_ResourceType.PublicCode;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, commandParameters);
		}

		/// <summary>
		/// Looks up one resource type by its code on the read connection and returns null when the
		/// procedure yields no row.
		/// </summary>
		public Tb_b_ResourceType GetById(string resourceTypeCode)
		{
            Tb_b_ResourceType tb_b_ResourceType = null;
            const string procName = "dbo.Pr_tb_b_ResourceType_GetByPK";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@ResourceTypeCode", SqlDbType.VarChar, 2)
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, commandParameters);
			}

			commandParameters[0].Value = resourceTypeCode;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, commandParameters))
            {
                // Only the first row is mapped; any further rows are ignored.
                if (reader.Read())
                {
                    tb_b_ResourceType = PopulateTb_b_ResourceTypeFromDataReader(reader);
                }
            }

            return tb_b_ResourceType;
		}

		/// <summary>
		/// Returns every row the procedure yields, or an empty list when there are none; the result
		/// is never null.
		/// </summary>
		public List<Tb_b_ResourceType> GetAll()
		{
            const string procName = "dbo.Pr_tb_b_ResourceType_GetAll";
            List<Tb_b_ResourceType> list = new List<Tb_b_ResourceType>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName))
            {
                while (reader.Read())
                {
                    list.Add(PopulateTb_b_ResourceTypeFromDataReader(reader));
                }
            }

			return list;
		}

		/// <summary>
		/// Returns one page of rows and reports the overall row count through totalRecords. The row
		/// index, page size, sort and criteria values are passed through unchanged, so their
		/// meaning is set by the procedure.
		/// </summary>
		public List<Tb_b_ResourceType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
            List<Tb_b_ResourceType> list = new List<Tb_b_ResourceType>();
            const string procName = "dbo.Pr_tb_b_ResourceType_GetPagedList";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
			if (commandParameters == null)
			{
				// The sort and criteria parameters have no size, so ADO.NET infers it from each
				// assigned value. @ReturnValue carries the procedure's return code, which is used
				// below as the total count.
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@StartRowIndex", SqlDbType.Int, 4), 
														   new SqlParameter("@MaximumRows", SqlDbType.Int, 4), 
														   new SqlParameter("@SortExpression", SqlDbType.VarChar), 
														   new SqlParameter("@Criteria", SqlDbType.VarChar), 
														   new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, commandParameters);
			}

			commandParameters[0].Value = startRowIndex;
			commandParameters[1].Value = maximumRows;
			commandParameters[2].Value = sortExpression;
			commandParameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, commandParameters))
            {
                while (reader.Read())
                {
                    list.Add(PopulateTb_b_ResourceTypeFromDataReader(reader));
                }
            }

            // Read after the using block, because a return value is only filled in once the reader
            // is closed; inside the loop it would not yet hold the count.
            totalRecords = (int)(commandParameters[4]).Value;
				

			return list;
		}

		#region private
		/// <summary>
		///	为一个Tb_b_ResourceType对象设置属性
		/// </summary>
		/// <param name="reader">访问数据库的SqlDataReader对象</param>
		/// <returns>Tb_b_ResourceType对象</returns>
		private Tb_b_ResourceType PopulateTb_b_ResourceTypeFromDataReader(SqlDataReader reader)
		{
			// Columns are located by name with GetOrdinal, so their order in the result set does
			// not matter, but a missing column makes GetOrdinal throw.
			Tb_b_ResourceType tb_b_ResourceType = new Tb_b_ResourceType();

			int resourceTypeCode = reader.GetOrdinal("ResourceTypeCode");
			// A NULL column is skipped and leaves the property as the new entity started, e.g. a
			// NULL ResourceTypeName leaves the name unset.
			if (!reader.IsDBNull(resourceTypeCode))
				tb_b_ResourceType.ResourceTypeCode = reader.GetString(resourceTypeCode);
			int resourceTypeNameIndex = reader.GetOrdinal("ResourceTypeName");
			if (!reader.IsDBNull(resourceTypeNameIndex))
				tb_b_ResourceType.ResourceTypeName = reader.GetString(resourceTypeNameIndex);
			int publicCodeIndex = reader.GetOrdinal("PublicCode");
			if (!reader.IsDBNull(publicCodeIndex))
				tb_b_ResourceType.PublicCode = reader.GetGuid(publicCodeIndex);
			return tb_b_ResourceType;
		}
		#endregion
	}
}
