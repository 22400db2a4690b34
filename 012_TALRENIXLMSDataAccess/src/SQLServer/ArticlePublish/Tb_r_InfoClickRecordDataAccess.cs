/*
 * Reads and writes click records through stored procedures, sending writes to the LMSWrite
 * connection and reads to LMSRead. Each method looks up a parameter array cached under its
 * connection string and procedure name. On first use it builds and caches that array, then fills
 * values by array position and runs the procedure through SqlHelper. The insert returns the new
 * key through an output parameter, and the paged query returns its total through the return value.
 * Every reader-based method maps rows with one shared populate helper.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
	public class Tb_r_InfoClickRecordDataAccess
	{
		public void Add(Tb_r_InfoClickRecord tb_r_InfoClickRecord)
		{
			string cmdText = "dbo.Pr_tb_r_InfoClickRecord_Insert";
			// A null result means no set is cached yet for this connection and procedure. The
			// array built below must list parameters in the same order as the index assignments
			// further down, so reordering it would shift every value into the wrong parameter.
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, cmdText);
			if (parameters == null)
			{
				parameters = new SqlParameter[]{
					new SqlParameter("@ArticleClickID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@SentObjectID", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@UserType", SqlDbType.VarChar, 10)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, cmdText, parameters);
			}

			// Index 0 is skipped because it is the output key, so only indexes 1 to 4 carry input.
			parameters[1].Value = tb_r_InfoClickRecord.UserID;
			parameters[2].Value = tb_r_InfoClickRecord.SentObjectID;
            parameters[3].Value = tb_r_InfoClickRecord.CreateTime;
            parameters[4].Value = tb_r_InfoClickRecord.UserType;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, cmdText, parameters);

			// This is read after ExecuteNonQuery, once the procedure has had the chance to set the
			// output. The direct cast throws if the value comes back as DBNull, so the insert
			// procedure must assign it.
			tb_r_InfoClickRecord.ArticleClickID = (int)parameters[0].Value;
		}

		/// <summary>
		/// Deletes by key alone, and no result or affected-row count is returned to the caller.
		/// </summary>
		public void Remove(int articleClickID)
		{
			string cmdText = "dbo.Pr_tb_r_InfoClickRecord_Delete";

			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, cmdText);
			if (parameters == null)
			{
				parameters = new SqlParameter[]{
					new SqlParameter("@ArticleClickID", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, cmdText, parameters);
			}

			parameters[0].Value = articleClickID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, cmdText, parameters);
		}

		/// <summary>
		/// Updates the row matched by ArticleClickID with the user, sent object and create time.
		/// UserType is not among this procedure's parameters.
		/// </summary>
		public void Save(Tb_r_InfoClickRecord tb_r_InfoClickRecord)
		{
			string cmdText = "dbo.Pr_tb_r_InfoClickRecord_Update";
			
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, cmdText);
			if (parameters == null)
			{
				parameters = new SqlParameter[]{
					new SqlParameter("@ArticleClickID", SqlDbType.Int),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@SentObjectID", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, cmdText, parameters);
			}

			parameters[0].Value = tb_r_InfoClickRecord.ArticleClickID;
			parameters[1].Value = tb_r_InfoClickRecord.UserID;
			parameters[2].Value = tb_r_InfoClickRecord.SentObjectID;
			parameters[3].Value = tb_r_InfoClickRecord.CreateTime;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, cmdText, parameters);
		}

		/// <summary>
		/// Returns null when the procedure yields no row. If more than one row comes back, only the
		/// first is mapped.
		/// </summary>
		public Tb_r_InfoClickRecord GetById(int articleClickID)
		{
			Tb_r_InfoClickRecord tb_r_InfoClickRecord = null;
			string cmdText = "dbo.Pr_tb_r_InfoClickRecord_GetByPK";

            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, cmdText);
			if (parameters == null)
			{
				parameters = new SqlParameter[]{
					new SqlParameter("@ArticleClickID", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, cmdText, parameters);
			}

			parameters[0].Value = articleClickID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, cmdText, parameters))
			{
				if (reader.Read())
				{
					tb_r_InfoClickRecord = PopulateTb_r_InfoClickRecordFromDataReader(reader);
				}
			}

			return tb_r_InfoClickRecord;
		}

		/// <summary>
		/// This procedure takes no parameters, so nothing is cached. An empty result gives an empty
		/// list, not null.
		/// </summary>
		public List<Tb_r_InfoClickRecord> GetAll()
		{
			string cmdText = "dbo.Pr_tb_r_InfoClickRecord_GetAll";
			List<Tb_r_InfoClickRecord> tb_r_InfoClickRecordList = new List<Tb_r_InfoClickRecord>();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, cmdText))
			{
				while (reader.Read())
				{
					tb_r_InfoClickRecordList.Add(PopulateTb_r_InfoClickRecordFromDataReader(reader));
				}
			}

			return tb_r_InfoClickRecordList;
		}

		public List<Tb_r_InfoClickRecord> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<Tb_r_InfoClickRecord> tb_r_InfoClickRecordList = new List<Tb_r_InfoClickRecord>();
			string cmdText = "dbo.Pr_tb_r_InfoClickRecord_GetPagedList";

			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, cmdText);
			if (parameters == null)
			{
				// @ReturnValue uses the ReturnValue direction, so it carries the procedure's
				// return code rather than a result column. That code is read back below as the
				// total record count.
				parameters = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, cmdText, parameters);
			}

			parameters[0].Value = startRowIndex;
			parameters[1].Value = maximumRows;
			parameters[2].Value = sortExpression;
			parameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, cmdText, parameters))
			{
				while (reader.Read())
				{
					tb_r_InfoClickRecordList.Add(PopulateTb_r_InfoClickRecordFromDataReader(reader));
				}
			}

			// This is read only after the using block has disposed the reader. A stored
			// procedure's return value reaches the parameter only once its result set is closed,
			// so reading it inside the loop would not yet see the total.
			totalRecords = (int)parameters[4].Value;
			return tb_r_InfoClickRecordList;
		}

		/// <summary>
		/// Maps the current row by column name, so column order in the result set does not matter,
		/// but a missing column makes GetOrdinal throw. A DBNull column leaves that property at the
		/// value a freshly constructed record holds.
		/// </summary>
		private Tb_r_InfoClickRecord PopulateTb_r_InfoClickRecordFromDataReader(SqlDataReader reader)
		{
			Tb_r_InfoClickRecord tb_r_InfoClickRecord = new Tb_r_InfoClickRecord();

			int ordinal = reader.GetOrdinal("ArticleClickID");
			if (!reader.IsDBNull(ordinal))
			{
                tb_r_InfoClickRecord.ArticleClickID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("UserID");
			if (!reader.IsDBNull(ordinal))
			{
                tb_r_InfoClickRecord.UserID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("SentObjectID");
			if (!reader.IsDBNull(ordinal))
			{
                tb_r_InfoClickRecord.SentObjectID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(ordinal))
			{
                tb_r_InfoClickRecord.CreateTime = reader.GetDateTime(ordinal);
			}

			return tb_r_InfoClickRecord;
		}
	}
}
