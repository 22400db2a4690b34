/*
 * Maps points rule rows to Mall_e_PointsRule objects through stored procedures run with SqlHelper,
 * all against the LoggingWrite connection string, including the reads. Add inserts a rule and
 * writes the identifier produced by the procedure back onto the passed object, so the caller can
 * use that object's PointsRuleID right after the call. Save and Remove address a rule by
 * PointsRuleID, and GetById, GetAll and GetPagedList build entities through one private mapper.
 * Parameter arrays are cached per connection string and procedure name and filled by position. An
 * unset CreateTime is sent as NULL on both insert and update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Mall;

namespace TALRENIX.LMS.DataAccess.SQLServer.Mall
{
	/// <summary>
	/// Keeps no fields; calls share only the parameter cache entries stored under LoggingWrite.
	/// </summary>
	public class Mall_e_PointsRuleDataAccess
	{
		/// <summary>
		/// 插入
		/// </summary>
		/// <param name="mall_e_PointsRule"></param>
		public void Add(Mall_e_PointsRule mall_e_PointsRule)
		{
            const string procName = "dbo.Pr_Mall_e_PointsRule_Insert";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
			if (commandParameters == null)
			{
				// The first entry is an output parameter, so no value is set for it before the
				// call and it is read back afterwards. Positions 1 to 4 must match the index-based
				// assignments below.
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@PointsRuleID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null), 
														   new SqlParameter("@PointsRuleName", SqlDbType.VarChar, 200), 
														   new SqlParameter("@Status", SqlDbType.Int, 4), 
														   new SqlParameter("@Creator", SqlDbType.VarChar, 20), 
														   new SqlParameter("@CreateTime", SqlDbType.DateTime, 8)
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
			}

			// Null strings become DBNull, so the procedure receives SQL NULL.
			if (mall_e_PointsRule.PointsRuleName != null)
				commandParameters[1].Value = mall_e_PointsRule.PointsRuleName;
			else
				commandParameters[1].Value = DBNull.Value;
			// Status is sent without any check, whatever value the entity holds.
			commandParameters[2].Value = mall_e_PointsRule.Status;
			if (mall_e_PointsRule.Creator != null)
				commandParameters[3].Value = mall_e_PointsRule.Creator;
			else
				commandParameters[3].Value = DBNull.Value;
			// DateTime.MinValue marks an unset time and is sent as NULL; that value also lies
			// below the earliest one the SQL Server datetime type accepts.
			if (mall_e_PointsRule.CreateTime != DateTime.MinValue)
				commandParameters[4].Value = mall_e_PointsRule.CreateTime;
			else
				commandParameters[4].Value = DBNull.Value;

			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters);

			// Copies the identifier the procedure placed in the output parameter onto the caller's
			// object, e.g. 17 for a newly inserted rule; a DBNull value here makes the cast throw.
			mall_e_PointsRule.PointsRuleID = (int)commandParameters[0].Value;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="pointsRuleID"></param>
		public void Remove(int pointsRuleID)
		{
            const string procName = "dbo.Pr_Mall_e_PointsRule_Delete";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@PointsRuleID", SqlDbType.Int, 4) 
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
			}

			// Here the id is a plain input parameter, unlike the output one in Add.
			commandParameters[0].Value = pointsRuleID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters);
		}

		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="mall_e_PointsRule"></param>
		public void Save(Mall_e_PointsRule mall_e_PointsRule)
		{
            const string procName = "dbo.Pr_Mall_e_PointsRule_Update";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
			if (commandParameters == null)
			{
				// Unlike Add, @PointsRuleID is an input here and identifies the row to update; the
				// same position order applies to the other four.
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@PointsRuleID", SqlDbType.Int, 4), 
														   new SqlParameter("@PointsRuleName", SqlDbType.VarChar, 200), 
														   new SqlParameter("@Status", SqlDbType.Int, 4), 
														   new SqlParameter("@Creator", SqlDbType.VarChar, 20), 
														   new SqlParameter("@CreateTime", SqlDbType.DateTime, 8)
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
			}

			commandParameters[0].Value = mall_e_PointsRule.PointsRuleID;
			if (mall_e_PointsRule.PointsRuleName != null)
				commandParameters[1].Value = mall_e_PointsRule.PointsRuleName;
			else
				commandParameters[1].Value = DBNull.Value;
			commandParameters[2].Value = mall_e_PointsRule.Status;
			if (mall_e_PointsRule.Creator != null)
				commandParameters[3].Value = mall_e_PointsRule.Creator;
			else
				commandParameters[3].Value = DBNull.Value;
			// Same MinValue rule as Add, so saving an entity whose CreateTime is unset sends NULL
			// for that column.
			if (mall_e_PointsRule.CreateTime != DateTime.MinValue)
				commandParameters[4].Value = mall_e_PointsRule.CreateTime;
			else
				commandParameters[4].Value = DBNull.Value;

			SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters);
		}

		/// <summary>
		/// Returns the rule with the given id, or null when the procedure returns no row; only the
		/// first row is read.
		/// </summary>
		public Mall_e_PointsRule GetById(int pointsRuleID)
		{
            Mall_e_PointsRule mall_e_PointsRule = null;
            const string procName = "dbo.Pr_Mall_e_PointsRule_GetByPk";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@PointsRuleID", SqlDbType.Int, 4) 
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
			}

			commandParameters[0].Value = pointsRuleID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters))
            {
                if (reader.Read())
                {
                    mall_e_PointsRule = PopulateMall_e_PointsRuleFromDataReader(reader);
                }
            }

            return mall_e_PointsRule;
		}

		/// <summary>
		/// Returns all rules the procedure yields, as an empty list rather than null when there are
		/// none.
		/// </summary>
		public List<Mall_e_PointsRule> GetAll()
		{
            const string procName = "dbo.Pr_Mall_e_PointsRule_GetAll";
            List<Mall_e_PointsRule> list = new List<Mall_e_PointsRule>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName))
            {
                while (reader.Read())
                {
                    list.Add(PopulateMall_e_PointsRuleFromDataReader(reader));
                }
            }

			return list;
		}

		/// <summary>
		/// Pages through rules: the four inputs go to the procedure unchanged, and totalRecords
		/// comes from the procedure's return value.
		/// </summary>
		public List<Mall_e_PointsRule> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
            List<Mall_e_PointsRule> list = new List<Mall_e_PointsRule>();
            const string procName = "dbo.Pr_Mall_e_PointsRule_GetPagedList";
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
			if (commandParameters == null)
			{
				// A size of 0 on the two VarChar parameters lets ADO.NET take the length from each
				// assigned value, so long sort or filter strings are not cut to a fixed width.
				commandParameters = new SqlParameter[] {
														   new SqlParameter("@StartRowIndex", SqlDbType.Int, 4), 
														   new SqlParameter("@MaximumRows", SqlDbType.Int, 4), 
														   new SqlParameter("@SortExpression", SqlDbType.VarChar, 0), 
														   new SqlParameter("@Criteria", SqlDbType.VarChar, 0), 
														   new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
													   };
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
			}

			commandParameters[0].Value = startRowIndex;
			commandParameters[1].Value = maximumRows;
			// A null sortExpression or criteria sets Value to null, which ADO.NET treats as not
			// supplied rather than as SQL NULL.
			commandParameters[2].Value = sortExpression;
			commandParameters[3].Value = criteria;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters))
            {
                while (reader.Read())
                {
                    list.Add(PopulateMall_e_PointsRuleFromDataReader(reader));
                }
            }

            // Read only after the reader is disposed, since the return value is filled in when the
            // reader closes. For example, a procedure returning 42 gives totalRecords 42 even when
            // this page holds 10 rows.
            totalRecords = (int)(commandParameters[4]).Value;

			return list;
		}

	#region private
		/// <summary>
		///	为一个Mall_e_PointsRule对象设置属性
		/// </summary>
		/// <param name="reader">访问数据库的SqlDataReader对象</param>
		/// <returns>Mall_e_PointsRule对象</returns>
		private Mall_e_PointsRule PopulateMall_e_PointsRuleFromDataReader(SqlDataReader reader)
		{
			// Columns are found by name, so their order in the result set does not matter, but a
			// missing column makes GetOrdinal throw.
			Mall_e_PointsRule mall_e_PointsRule = new Mall_e_PointsRule();

			int orgID = reader.GetOrdinal("PointsRuleID");
			// Each NULL column is skipped, and the property keeps whatever value the new entity
			// starts with.
			if (!reader.IsDBNull(orgID))
				mall_e_PointsRule.PointsRuleID = reader.GetInt32(orgID);
			int orgCode = reader.GetOrdinal("PointsRuleName");
			if (!reader.IsDBNull(orgCode))
				mall_e_PointsRule.PointsRuleName = reader.GetString(orgCode);
			int statusIndex = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(statusIndex))
				mall_e_PointsRule.Status = reader.GetInt32(statusIndex);
			int creatorIndex = reader.GetOrdinal("Creator");
			if (!reader.IsDBNull(creatorIndex))
				mall_e_PointsRule.Creator = reader.GetString(creatorIndex);
			int createTimeIndex = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(createTimeIndex))
				mall_e_PointsRule.CreateTime = reader.GetDateTime(createTimeIndex);

			return mall_e_PointsRule;
		}
	#endregion
	}
}
