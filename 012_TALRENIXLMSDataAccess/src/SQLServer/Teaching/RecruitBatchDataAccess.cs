/*
 * Reads recruit batch records from SQL Server through stored procedures on the LMSRead connection.
 * GetById fetches one batch by its integer id and GetByUniversity fetches every batch for a
 * university code, and both map rows with PopulateRecruitBatchFromDataReader.
 */
namespace TALRENIX.LMS.DataAccess.SQLServer.Teaching
{
	using System.Data;
	using System.Data.SqlClient;
	using Microsoft.ApplicationBlocks.Data;
	using System.Collections.Generic;

	using TALRENIX.LMS.BusinessEntities.Teaching;


	/// <summary>
	/// 招生批次数据访问接口。
	/// </summary>
	public class RecruitBatchDataAccess
	{
		/// <summary>
		/// 通过RecruitBatchID获取招生批次实体对象
		/// </summary>
		/// <param name="recruitBatchID"></param>
		/// <returns></returns>
		public RecruitBatch GetById(
			int recruitBatchID)
		{
			RecruitBatch recruitBatch = null;

			const string spName = "dbo.Pr_tb_e_RecruitBatch_GetByPk";

			SqlParameter[] cachedParms = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSRead, spName);

			// On a cache miss the one-parameter set is built and registered, so later lookups for
			// this procedure find it.
			if (cachedParms == null)
			{
				SqlParameter[] spParms = new SqlParameter[]
					{
						new SqlParameter("@RecruitBatchID", SqlDbType.Int)

					};

				cachedParms = spParms;

				SqlHelperParameterCache.CacheParameterSet(
					ConnectionString.LMSRead, spName, cachedParms);
			}


			cachedParms[0].Value = recruitBatchID;


			using (SqlDataReader reader = 
				SqlHelper.ExecuteReader(
				ConnectionString.LMSRead, 
				CommandType.StoredProcedure, 
				spName, 
				cachedParms))
			{
				// Returns null when no row matches; only the first row is mapped.
				if (reader.Read())
				{
					recruitBatch = 
						this.PopulateRecruitBatchFromDataReader(reader);
				}
			}

			return recruitBatch;
		}


		/// <summary>
		/// 通过学校代码获取招生批次列表
		/// </summary>
		/// <param name="universityCode">学校代码</param>
		/// <returns></returns>
		public List<RecruitBatch> GetByUniversity(string universityCode)
		{
			const string spName = "Pr_tb_e_RecruitBatch_GetByUniversity";

			List<RecruitBatch> recruitBatchList = new List<RecruitBatch>();

			// Unlike GetById, this builds a new parameter array on every call and does not use the
			// parameter cache.
			SqlParameter[] cachedParms = new SqlParameter[]
				{
					new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5)
				};

			// The parameter is VarChar of size 5, so a longer code is cut to its first five
			// characters when sent.
			cachedParms[0].Value = universityCode;

			using (SqlDataReader reader =
				SqlHelper.ExecuteReader(
				ConnectionString.LMSRead,
				CommandType.StoredProcedure,
				spName,
				cachedParms))
			{
				// Each returned row becomes one list entry; with no rows the list is empty rather
				// than null.
				while (reader.Read())
				{
					recruitBatchList.Add(
						this.PopulateRecruitBatchFromDataReader(reader));
				}
			}

			return recruitBatchList;
		}



		/// <summary>
		/// Maps the current row by column name: RecruitBatchID, BatchCode and BatchName must all be
		/// present, and any NULL column leaves the new entity's default in place.
		/// </summary>
		private RecruitBatch PopulateRecruitBatchFromDataReader(SqlDataReader reader)
		{
			RecruitBatch recruitBatch = new RecruitBatch();

			int ordinalRecruitBatchID = reader.GetOrdinal("RecruitBatchID");
			if (!reader.IsDBNull(ordinalRecruitBatchID))
			{
				recruitBatch.RecruitBatchID = reader.GetInt32(ordinalRecruitBatchID);
			}

			int ordinalBatchCode = reader.GetOrdinal("BatchCode");
			if (!reader.IsDBNull(ordinalBatchCode))
			{
				recruitBatch.BatchCode = reader.GetString(ordinalBatchCode);
			}

			int ordinalBatchName = reader.GetOrdinal("BatchName");
			if (!reader.IsDBNull(ordinalBatchName))
			{
				recruitBatch.BatchName = reader.GetString(ordinalBatchName);
			}

			return recruitBatch;

		}

	}

}
