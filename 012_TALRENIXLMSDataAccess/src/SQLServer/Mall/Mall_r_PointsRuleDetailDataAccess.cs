/*
 * Reads and writes points-rule detail records through SQL Server stored procedures: insert, a
 * partial update, delete, a status change, a lookup by key, a listing filtered by status, and a
 * single integer total per rule. Every public method runs the same steps: fetch a cached
 * SqlParameter array keyed by connection string and procedure name, build and cache it on first
 * use, assign values by array position, then execute through SqlHelper. Every call uses
 * ConnectionString.LoggingWrite, reads included. Rows read by key are turned into entities by the
 * private populate helper, which leaves NULL columns at the entity's default values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Mall;

namespace TALRENIX.LMS.DataAccess.SQLServer.Mall
{
	/// <summary>
	/// Holds no state of its own; the only shared state is the SqlHelperParameterCache entries, one
	/// per procedure name.
	/// </summary>
	public class Mall_r_PointsRuleDetailDataAccess
	{
		/// <summary>
		/// 插入表Mall_r_PointsRuleDetail的一条记录，参数直接是表的字段
		/// </summary>
		/// <param name="Mall_r_PointsRuleDetail">BusinessEntities.Mall_r_PointsRuleDetail</param>
		public void Add(Mall_r_PointsRuleDetail mall_r_PointsRuleDetail) 
		{
			
			#region Prepare SqlParameter
			
			string sqlStoredProcedure ="dbo.Pr_Mall_r_PointsRuleDetail_Insert";
			
			// The cache key is the connection string plus this exact procedure text, so the value
			// assigned just above must stay the same on every call for the cached set to be found
			// again.
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure);
			if (parameters == null)
			{
				// The position of each parameter in this array is what the value assignments below
				// rely on, so adding or reordering entries means renumbering every parameters[n]
				// line. @RuleID is first and output-only, so no input value is set for it.
				parameters = new SqlParameter[] {
					new SqlParameter("@RuleID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), String.Empty,DataRowVersion.Default, null),
					new SqlParameter("@PointsRuleID", SqlDbType.Int),
					new SqlParameter("@PointItemID", SqlDbType.Int),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@UnitPoints", SqlDbType.Int),
					new SqlParameter("@MaxPoints", SqlDbType.Int),
                    new SqlParameter("@PreDays", SqlDbType.Int), 
                    new SqlParameter("@PointUnitCode", SqlDbType.VarChar, 50),
					new SqlParameter("@Creator", SqlDbType.VarChar, 50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
                    new SqlParameter("@RuleExplain", SqlDbType.VarChar, 500)

                                         };
				// Stored only after it is built, so the first call to Add pays the construction
				// cost and later calls take the cached branch.
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure, parameters);
			}
			
			
			// Indexes start at 1 because slot 0 is the output key filled in by the procedure.
			parameters[1].Value =mall_r_PointsRuleDetail.PointsRuleID; 
			parameters[2].Value =mall_r_PointsRuleDetail.PointItemID; 
			parameters[3].Value =mall_r_PointsRuleDetail.Status; 
			parameters[4].Value =mall_r_PointsRuleDetail.UnitPoints; 
			parameters[5].Value =mall_r_PointsRuleDetail.MaxPoints; 
            parameters[6].Value = mall_r_PointsRuleDetail.PreDays; 
            // A null code is sent as DBNull so the column is written as SQL NULL.
            if (mall_r_PointsRuleDetail.PointUnitCode != null)
            {
                parameters[7].Value = mall_r_PointsRuleDetail.PointUnitCode;
            }
            else
            {
                parameters[7].Value = System.DBNull.Value;
            } 
			if (mall_r_PointsRuleDetail.Creator != null)
			{
				parameters[8].Value =mall_r_PointsRuleDetail.Creator; 
			}
			else
			{
				parameters[8].Value =System.DBNull.Value;
			}
			
			// DateTime is a value type, so an entity whose CreateTime was never set holds
			// DateTime.MinValue; that value is sent as NULL. For example, new
			// Mall_r_PointsRuleDetail() with only PointsRuleID set inserts NULL for Creator,
			// CreateTime and PointUnitCode.
			if (mall_r_PointsRuleDetail.CreateTime != DateTime.MinValue)
			{
				parameters[9].Value =mall_r_PointsRuleDetail.CreateTime; 
			}
			else
			{
				parameters[9].Value =System.DBNull.Value;
			}

            parameters[10].Value = mall_r_PointsRuleDetail.RuleExplain; 

			#endregion
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sqlStoredProcedure, parameters);
			// Copies the key produced by the insert back onto the passed entity, so callers read
			// the new RuleID from their own object after Add returns.
			mall_r_PointsRuleDetail.RuleID = (int)parameters[0].Value;
		}

        /// <summary>
        /// 更新表Mall_r_PointsRuleDetail的一条记录，参数直接是表的字段
        /// </summary>
        /// <param name="Mall_r_PointsRuleDetail">BusinessEntities.Mall_r_PointsRuleDetail</param>
        public void Save(Mall_r_PointsRuleDetail mall_r_PointsRuleDetail)
        {

            #region Prepare SqlParameter

            // A partial update: it sends only PreDays, RuleExplain, UnitPoints, PointUnitCode and
            // MaxPoints, keyed by RuleID. Status, PointsRuleID, PointItemID, Creator and
            // CreateTime are not passed, so changes to them on the entity are not written here.
            string sqlStoredProcedure = "[dbo].[Pr_Mall_r_PointsRuleDetail_UpdatePreDays]";

            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure);
            if (parameters == null)
            {
                // Unlike Add, the key here is an input at position 0 and no field gets a
                // null-to-DBNull conversion.
                parameters = new SqlParameter[] {
					new SqlParameter("@RuleId", SqlDbType.Int),
                    new SqlParameter("@PreDays", SqlDbType.Int), 
                    new SqlParameter("@RuleExplain", SqlDbType.VarChar, 500),
                    new SqlParameter("@UnitPoints", SqlDbType.Int) ,
                    new SqlParameter("@PointUnitCode", SqlDbType.VarChar, 50),
                    new SqlParameter("@MaxPoints", SqlDbType.Int)
                    
                                         };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure, parameters);
            }


            // RuleID must hold an existing key, such as one set by Add or read by GetById, for the
            // update to match a row.
            parameters[0].Value = mall_r_PointsRuleDetail.RuleID;
            parameters[1].Value = mall_r_PointsRuleDetail.PreDays;
            parameters[2].Value = mall_r_PointsRuleDetail.RuleExplain;
            parameters[3].Value = mall_r_PointsRuleDetail.UnitPoints;
            parameters[4].Value = mall_r_PointsRuleDetail.PointUnitCode;
            parameters[5].Value = mall_r_PointsRuleDetail.MaxPoints;
            

            #endregion

            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sqlStoredProcedure, parameters);
        }

        /// <summary>
        /// 删除表Mall_r_PointsRuleDetail的一条记录，参数直接是主键
        /// </summary>
        /// <param name="RuleID">BusinessEntities.Mall_r_PointsRuleDetail.RuleID</param>
        public void Remove(int ruleID) 
		{
			#region Prepare SqlParameter
			
			// Deletes by primary key only; the entity is not needed.
			string sqlStoredProcedure ="dbo.Pr_Mall_r_PointsRuleDetail_Delete";
			
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure);
			if (parameters == null)
			{
				parameters = new SqlParameter[] {
					new SqlParameter("@RuleID", SqlDbType.Int)
                                                
                                         };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure, parameters);
			}
			
			
			parameters[0].Value =ruleID; 
			#endregion
			
			// No row count is returned, so an unknown RuleID completes without any signal to the
			// caller.
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sqlStoredProcedure, parameters);
		}

        /// <summary>
		/// 启用或停用积分规则
		/// </summary>
		/// <param name="RuleID">RuleID</param>
		/// <param name="Status">状态（0：停用，1：启用）</param>
        public void ModifyStatus(int ruleID, int status)
		{
			#region Prepare SqlParameter
			
			string sqlStoredProcedure ="[dbo].[Pr_Mall_r_PointsRuleDetail_UpdateStatus]";
			
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure);
			if (parameters == null)
			{
				parameters = new SqlParameter[] {
					
					 new SqlParameter("@RuleID", SqlDbType.Int),
                     new SqlParameter("@status", SqlDbType.Int )
                                         };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure, parameters);
			}
			
			parameters[0].Value =ruleID ; 
			parameters[1].Value =status ; 
			
			
			#endregion
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sqlStoredProcedure, parameters);
		}
	
		

		/// <summary>
		/// 查询BusinessEntities.Mall_r_PointsRuleDetail表的一条记录，参数是主键
		/// </summary>
		/// <param name="RuleID">BusinessEntities.Mall_r_PointsRuleDetail.RuleID</param>
		public Mall_r_PointsRuleDetail GetById(int RuleId) 
		{
			// Stays null unless a row is read, so callers get null for an unknown key.
			Mall_r_PointsRuleDetail mall_r_PointsRuleDetail = null;

             #region Prepare SqlParameter
			
			string sqlStoredProcedure ="dbo.Pr_Mall_r_PointsRuleDetail_GetByPk";
			
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure);
			if (parameters == null)
			{
				parameters = new SqlParameter[] {
					new SqlParameter("@RuleID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure, parameters);
			}
			
			
			parameters[0].Value =RuleId; 
			#endregion			
			
			// The using block disposes the reader once the first row has been mapped; any further
			// rows are ignored.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sqlStoredProcedure, parameters))
			{
				if (reader.Read())
				{
					// Column mapping is done by the shared helper below, so the procedure's result
					// set must include every column that helper looks up.
					mall_r_PointsRuleDetail = PopulateMall_r_PointsRuleDetailFromDataReader(reader);					
				}
			}
			
			return mall_r_PointsRuleDetail;		
		}

        /// <summary>
        /// 获取所有的积分规则项
        /// </summary>
        public DataTable GetAllPointsRuleDetail(int Status)
		{
			#region Prepare SqlParameter
			
			string sqlStoredProcedure ="[dbo].[Pr_Mall_r_PointsRuleDetail_GetAllRuleDetail]";
			
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure);
			if (parameters == null)
			{
				parameters = new SqlParameter[]{  new SqlParameter("@Status", SqlDbType.Int ) };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure, parameters);
			}
			
			parameters[0].Value = Status ; 
			#endregion	
		
			// Only the first table of the returned DataSet is used; any further result sets are
			// dropped.
			return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sqlStoredProcedure, parameters).Tables[0];
		}

        /// <summary>
        /// 根据积分规则获取单日总分
        /// </summary>
        public int GetDayPointsByRuleID(int RuleID)
		{
			#region Prepare SqlParameter
			
			string sqlStoredProcedure ="[dbo].[pr_Mall_r_PointsRuleDetail_GetbyRuleID]";
			
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure);
			if (parameters == null)
			{
				parameters = new SqlParameter[]{  new SqlParameter("@RuleID", SqlDbType.Int )};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, sqlStoredProcedure, parameters);
			}
			
			parameters[0].Value = RuleID; 
			#endregion	
		
		
			// Convert.ToInt32 turns a null scalar, which occurs when the procedure returns no
			// rows, into 0.
			return  System.Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LoggingWrite, CommandType.StoredProcedure, sqlStoredProcedure, parameters));
		}

        #region Private Methods 
		
		/// <summary>
		/// Turns the current reader row into a new entity. Each column is located by name with
		/// GetOrdinal, so an absent column raises an exception rather than being skipped.
		/// </summary>
		private Mall_r_PointsRuleDetail PopulateMall_r_PointsRuleDetailFromDataReader(SqlDataReader reader)
		{
			// The entity starts at its defaults, and any NULL column below leaves that default
			// untouched: 0 for the integer fields, null for the strings, DateTime.MinValue for
			// CreateTime.
			Mall_r_PointsRuleDetail mall_r_PointsRuleDetail = new Mall_r_PointsRuleDetail();

            int iRuleID = reader.GetOrdinal("RuleID");
			if (!reader.IsDBNull(iRuleID))
				mall_r_PointsRuleDetail.RuleID = reader.GetInt32(iRuleID);
		
			int iPointsRuleID = reader.GetOrdinal("PointsRuleID");
			if (!reader.IsDBNull(iPointsRuleID))
				mall_r_PointsRuleDetail.PointsRuleID = reader.GetInt32(iPointsRuleID);
            
            int iPointItemID = reader.GetOrdinal("PointItemID");
            if (!reader.IsDBNull(iPointItemID))
                mall_r_PointsRuleDetail.PointItemID = reader.GetInt32(iPointItemID);

            int iStatus = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(iStatus))
                mall_r_PointsRuleDetail.Status = reader.GetInt32(iStatus);

            int iUnitPoints = reader.GetOrdinal("UnitPoints");
            if (!reader.IsDBNull(iUnitPoints))
                mall_r_PointsRuleDetail.UnitPoints = reader.GetInt32(iUnitPoints);

            int iMaxPoints = reader.GetOrdinal("MaxPoints");
            if (!reader.IsDBNull(iMaxPoints))
                mall_r_PointsRuleDetail.MaxPoints = reader.GetInt32(iMaxPoints);

            int iPointUnitCode = reader.GetOrdinal("PointUnitCode");
            if (!reader.IsDBNull(iPointUnitCode))
                mall_r_PointsRuleDetail.PointUnitCode = reader.GetString(iPointUnitCode);

            int iPreDays = reader.GetOrdinal("PreDays");
            if (!reader.IsDBNull(iPreDays))
                mall_r_PointsRuleDetail.PreDays = reader.GetInt32(iPreDays);

            int iCreator = reader.GetOrdinal("Creator");
			if (!reader.IsDBNull(iCreator))
				mall_r_PointsRuleDetail.Creator = reader.GetString(iCreator);
			
			// A NULL CreateTime stays at DateTime.MinValue, the value that Add sends back to the
			// database as NULL, so that convention holds in both directions.
			int iCreateTime = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(iCreateTime))
				mall_r_PointsRuleDetail.CreateTime = reader.GetDateTime(iCreateTime);
			
			int iRuleExplain = reader.GetOrdinal("RuleExplain");
			if (!reader.IsDBNull(iRuleExplain))
				mall_r_PointsRuleDetail.RuleExplain = reader.GetString(iRuleExplain);

			
			// Returns the entity filled from the current row only; moving the reader forward is
			// left to the caller.
			return mall_r_PointsRuleDetail;
		}
		#endregion
	}
}
