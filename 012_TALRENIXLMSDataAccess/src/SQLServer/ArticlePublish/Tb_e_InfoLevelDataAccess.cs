/*
 * Adds, deletes, updates and reads info-level records through one stored procedure per operation.
 * Writes go to LMSWrite and reads to LMSRead. Each method takes its parameter array from
 * SqlHelperParameterCache, keyed by connection string and procedure name, or builds and caches it
 * on a miss. Values are then set by index, so the index order must match the array built on a
 * miss. Every reader row is mapped to an entity by PopulateTb_e_InfoLevelFromDataReader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
	public class Tb_e_InfoLevelDataAccess
	{
		/// <summary>
		/// 添加
		/// </summary>
		public void Add(Tb_e_InfoLevel tb_e_InfoLevel)
		{
			
			const string spName = "dbo.Pr_tb_e_InfoLevel_Insert";

            SqlParameter[] parameterValues = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            // On a cache miss the array is built in the procedure's parameter order and stored, so
            // later calls skip this step.
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
				        new SqlParameter("@LevelCode",SqlDbType.VarChar,10),
				        new SqlParameter("@CommentItemID",SqlDbType.Int),
				        new SqlParameter("@LevelName",SqlDbType.VarChar,100),
				        new SqlParameter("@LevelScore",SqlDbType.Int)
				        };
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
			// Null strings are sent as DBNull so the procedure receives SQL NULL; the int fields
			// are assigned directly.
			if (tb_e_InfoLevel.LevelCode != null)
			{
				parameterValues[0].Value = tb_e_InfoLevel.LevelCode;
			}
			else
			{
				parameterValues[0].Value = DBNull.Value;
			}
			parameterValues[1].Value = tb_e_InfoLevel.CommentItemID;
			if (tb_e_InfoLevel.LevelName != null)
			{
				parameterValues[2].Value = tb_e_InfoLevel.LevelName;
			}
			else
			{
				parameterValues[2].Value = DBNull.Value;
			}
			parameterValues[3].Value = tb_e_InfoLevel.LevelScore;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		/// <summary>
		/// 删除一个对象：根据 levelCode
		/// </summary>
		public void Remove(string levelCode)
		{
			
			const string spName = "dbo.Pr_tb_e_InfoLevel_Delete";

            SqlParameter[] parameterValues = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
				new SqlParameter("@LevelCode",SqlDbType.VarChar,10)};
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
			// The key is passed as given, so a null levelCode is assigned as null, not DBNull.
			parameterValues[0].Value =levelCode;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		/// <summary>
		/// 更新
		/// </summary>
		public void Save(Tb_e_InfoLevel tb_e_InfoLevel)
		{
			
			// Uses the same four parameters and null handling as Add, but against the update
			// procedure.
			const string spName = "dbo.Pr_tb_e_InfoLevel_Update";

            SqlParameter[] parameterValues = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
				        new SqlParameter("@LevelCode",SqlDbType.VarChar,10),
				        new SqlParameter("@CommentItemID",SqlDbType.Int),
				        new SqlParameter("@LevelName",SqlDbType.VarChar,100),
				        new SqlParameter("@LevelScore",SqlDbType.Int)
				        };
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
			if (tb_e_InfoLevel.LevelCode != null)
			{
				parameterValues[0].Value = tb_e_InfoLevel.LevelCode;
			}
			else
			{
				parameterValues[0].Value = DBNull.Value;
			}
			parameterValues[1].Value = tb_e_InfoLevel.CommentItemID;
			if (tb_e_InfoLevel.LevelName != null)
			{
				parameterValues[2].Value = tb_e_InfoLevel.LevelName;
			}
			else
			{
				parameterValues[2].Value = DBNull.Value;
			}
			parameterValues[3].Value = tb_e_InfoLevel.LevelScore;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

        /// <summary>
        /// 根据主键获取一个对象
        /// </summary>
        public Tb_e_InfoLevel GetById(string levelCode)
        {
        	Tb_e_InfoLevel tb_e_InfoLevel = null;

			const string spName = "dbo.Pr_tb_e_InfoLevel_GetByPK";

            // Reads cache under LMSRead, so this entry is separate from any cached for the write
            // connection.
            SqlParameter[] parameterValues = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
				new SqlParameter("@LevelCode",SqlDbType.VarChar,10)};
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }
			parameterValues[0].Value =levelCode;

 			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
			{
				// Only the first row is mapped; when the procedure returns none the method returns
				// null.
				if (reader.Read())
				{
					tb_e_InfoLevel = PopulateTb_e_InfoLevelFromDataReader(reader);
				}
			}
			return tb_e_InfoLevel;
		}

		/// <summary>
		/// 获取集合
		/// </summary>
        public List<Tb_e_InfoLevel> GetAll()
		{
			const string spName = "dbo.Pr_tb_e_InfoLevel_GetAll";

			var tb_e_InfoLevelList = new List<Tb_e_InfoLevel>();
			// A null parameter array is passed because the GetAll procedure takes no parameters.
			using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, (SqlParameter[])null))
			{
				while (reader.Read())
				{
					tb_e_InfoLevelList.Add(PopulateTb_e_InfoLevelFromDataReader(reader));
				}
			}
			return tb_e_InfoLevelList;
		}

		/// <summary>
		/// 根据指定条件查询数据
		/// </summary>
		/// <param name="startRowIndex">开始行</param>
		/// <param name="maximumRows">获取行数</param>
		/// <param name="sortExpression">查询排序条件</param>
		/// <param name="criteria">查询条件</param>
		/// <param name="totalRecords">返回结果集总条数</param>
		/// <returns></returns>
        public List<Tb_e_InfoLevel> GetPagedList(int startRowIndex, int maximumRows, string sortExpression,
			string criteria, out int totalRecords)
		{
			var tb_e_InfoLevelList = new List<Tb_e_InfoLevel>();
            string spName = "dbo.Pr_tb_e_InfoLevel_GetPagedList";

            SqlParameter[] parameterValues = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                // The fifth entry is a ReturnValue parameter that receives the procedure's return
                // value, which is used as the total record count.
                parameterValues = new[]{
					new SqlParameter("@StartRowIndex",SqlDbType.Int),
					new SqlParameter("@MaximumRows",SqlDbType.Int),
					new SqlParameter("@SortExpression",SqlDbType.VarChar),
					new SqlParameter("@Criteria",SqlDbType.VarChar),
					new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,
                        false, 0, 0, string.Empty, DataRowVersion.Default, null)
					};
                Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            // A null sortExpression or criteria is sent as DBNull so the procedure receives SQL NULL.
            parameterValues[2].Value = (object)sortExpression ?? DBNull.Value;
            parameterValues[3].Value = (object)criteria ?? DBNull.Value;

			using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
			{
				while (reader.Read())
				{
					tb_e_InfoLevelList.Add(PopulateTb_e_InfoLevelFromDataReader(reader));
				}
			}

			// The return value is read after the using block because ADO.NET fills return values
			// only once the reader is closed; reading it inside the loop would not yet give the
			// procedure's total.
			totalRecords = (int)parameterValues[4].Value;
			return tb_e_InfoLevelList;
		}

		/// <summary>
		/// 查询数据
		/// </summary>
		/// <returns> </returns>
		private Tb_e_InfoLevel PopulateTb_e_InfoLevelFromDataReader(SqlDataReader reader)
		{
			var tb_e_InfoLevel = new Tb_e_InfoLevel();
			// GetOrdinal looks each column up by name and throws if the column is missing. A NULL
			// column is skipped, so that property keeps the entity's default value.
			int levelCodeIndex = reader.GetOrdinal("LevelCode");
			if (!reader.IsDBNull(levelCodeIndex)) tb_e_InfoLevel.LevelCode = reader.GetString(levelCodeIndex);
			int commentItemIDIndex = reader.GetOrdinal("CommentItemID");
			if (!reader.IsDBNull(commentItemIDIndex)) tb_e_InfoLevel.CommentItemID = reader.GetInt32(commentItemIDIndex);
			int levelNameIndex = reader.GetOrdinal("LevelName");
			if (!reader.IsDBNull(levelNameIndex)) tb_e_InfoLevel.LevelName = reader.GetString(levelNameIndex);
			int levelScoreIndex = reader.GetOrdinal("LevelScore");
			if (!reader.IsDBNull(levelScoreIndex)) tb_e_InfoLevel.LevelScore = reader.GetInt32(levelScoreIndex);
			return tb_e_InfoLevel;
		}

    }
}
