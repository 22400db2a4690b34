/*
 * Maps Site_Config_Controltype_policy entities, made of a PathID and a TypeIDs string, to and from
 * SQL Server stored procedures through SqlHelper. Insert, update and delete run against the
 * LMSWrite connection, while single-row, full and paged reads use LMSRead. Each parameterised
 * method builds its SqlParameter array once per connection and procedure name and stores it in
 * SqlHelperParameterCache. It then fills the values by position on every call. Every reader result
 * goes through one private mapper that reads columns by name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;

using Microsoft.ApplicationBlocks.Data;

using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.DataAccess.SQLServer.Site
{
	public class Site_Config_Controltype_policyDataAccess
	{
		#region 增删改基本操作
		/// <summary>
		/// 添加记录
		/// </summary>
		public void Add(Site_Config_Controltype_policy site_Config_Controltype_policy)
		{
			string spName = "dbo.Pr_Site_Config_Controltype_policy_Insert";
			// The cache is keyed by connection string and procedure name and returns null until
			// CacheParameterSet has run for that pair, so the first call builds the array. The
			// indexes used below depend on the order declared here.
			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
					new SqlParameter("@PathID", SqlDbType.Int),
					new SqlParameter("@TypeIDs", SqlDbType.VarChar, 100)};
				
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName,parms);
			}
			parms[0].Value = site_Config_Controltype_policy.PathID;
            // A SqlParameter whose Value is null is treated as not supplied, so a missing TypeIDs
            // becomes DBNull.Value to send an explicit SQL NULL.
            if (null != site_Config_Controltype_policy.TypeIDs)
                parms[1].Value = site_Config_Controltype_policy.TypeIDs;
            else
                parms[1].Value = DBNull.Value;
			
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,System.Data.CommandType.StoredProcedure , spName, parms); 
		}
		
		/// <summary>
		/// 删除记录
		/// </summary>
		public void Remove(int pathID)
		{
			string spName = "dbo.Pr_Site_Config_Controltype_policy_Delete";
			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
					new SqlParameter("@PathID", SqlDbType.Int)};
				
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName,parms);
			}
			parms[0].Value = pathID;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,System.Data.CommandType.StoredProcedure , spName, parms);
		}
		/// <summary>
		/// 更新一条记录
		/// </summary>
		public void Save(Site_Config_Controltype_policy site_Config_Controltype_policy)
		{
			// This uses the same parameter layout as Add but a separate cache entry, because the
			// key includes the procedure name.
			string spName = "dbo.Pr_Site_Config_Controltype_policy_Update";
			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
					new SqlParameter("@PathID", SqlDbType.Int),
					new SqlParameter("@TypeIDs", SqlDbType.VarChar, 100)};
				
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName,parms);
			}
			parms[0].Value = site_Config_Controltype_policy.PathID;
            if (null != site_Config_Controltype_policy.TypeIDs)
                parms[1].Value = site_Config_Controltype_policy.TypeIDs;
            else
                parms[1].Value = DBNull.Value;
			
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,System.Data.CommandType.StoredProcedure , spName, parms); 
		}
		#endregion 增删改基本操作
		
		#region 获取实例
		/// <summary>
		/// 获取单个实体
		/// </summary>
		public Site_Config_Controltype_policy GetById(int pathID)
		{
			Site_Config_Controltype_policy site_Config_Controltype_policy = null;
			
			string spName = "dbo.Pr_Site_Config_Controltype_policy_GetByPK";
			// Reads cache under LMSRead, so this entry is separate from any entry built for the
			// write connection.
			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
					new SqlParameter("@PathID", SqlDbType.Int)};
					
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName,parms);	
			}
			parms[0].Value = pathID;
			
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName,parms))
			{
				// Only the first row is mapped. If the procedure returns no row, null is returned
				// and callers must check for it.
				if(reader.Read())
				{
					site_Config_Controltype_policy = PopulateSite_Config_Controltype_policyFromDataReader(reader);
				}
			}
			return site_Config_Controltype_policy;
		}
		#endregion 获取实例
		
		#region 取集合方法
		/// <summary>
		/// 获取所有实体集合
		/// </summary>
		public List<Site_Config_Controltype_policy> GetAll()
		{
			string spName = "dbo.Pr_Site_Config_Controltype_policy_GetAll";
			
			List<Site_Config_Controltype_policy> site_Config_Controltype_policyCollection = new List<Site_Config_Controltype_policy>();
			// No parameters are passed, so nothing is cached for this procedure.
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, null))
			{
				while(reader.Read())
				{
					site_Config_Controltype_policyCollection.Add(PopulateSite_Config_Controltype_policyFromDataReader(reader));
				}
			}
			return (site_Config_Controltype_policyCollection);
		}
		
		/// <summary>
		/// 获取所有实体分页集合
		/// </summary>
		public List<Site_Config_Controltype_policy> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<Site_Config_Controltype_policy> site_Config_Controltype_policyCollection = new List<Site_Config_Controltype_policy>();
			
			string spName = "dbo.Pr_Site_Config_Controltype_policy_GetPagedList";
			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null)
					};
				
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName,parms);
			}
			
			// Values are set by index: 0 to 3 are the inputs and 4 is the return value, matching
			// the declaration order above.
			parms[0].Value = startRowIndex;
			parms[1].Value = maximumRows;
			parms[2].Value = sortExpression;
			parms[3].Value = criteria;
			
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,CommandType.StoredProcedure, spName,parms))
			{
				while(reader.Read())
				{
					site_Config_Controltype_policyCollection.Add(PopulateSite_Config_Controltype_policyFromDataReader(reader));
				}
			}
			// A return value is filled in only after the reader is closed, which is why this read
			// follows the using block. A value that is not an int would make the cast throw.
			totalRecords = (int)parms[4].Value;
			
			return (site_Config_Controltype_policyCollection);
		}
		#endregion 获取实体集合
		
		#region 给实体赋值的方法
		/// <summary>
		/// GetOrdinal throws if the result set lacks a PathID or TypeIDs column. A NULL in either
		/// column leaves that property at the value a new entity starts with.
		/// </summary>
		private Site_Config_Controltype_policy PopulateSite_Config_Controltype_policyFromDataReader(SqlDataReader reader)
		{
			Site_Config_Controltype_policy site_Config_Controltype_policy = new Site_Config_Controltype_policy();
			
			int ordinal = reader.GetOrdinal("PathID");
			if (!reader.IsDBNull(ordinal))
				site_Config_Controltype_policy.PathID = reader.GetInt32(ordinal);
			ordinal = reader.GetOrdinal("TypeIDs");
			if (!reader.IsDBNull(ordinal))
				site_Config_Controltype_policy.TypeIDs = reader.GetString(ordinal);
			return site_Config_Controltype_policy;
		}
		#endregion 给实体赋值的方法
		
	}
}
