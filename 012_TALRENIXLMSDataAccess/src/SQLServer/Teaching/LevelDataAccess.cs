/*
 * Loads Level records (ID, name, university code) from SQL Server on the read connection. It
 * fetches either a single level by key or all levels of one university. Both paths map rows
 * through the same private populate method, and only GetById caches its parameter array.
 */
using System.Collections.Generic;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Teaching;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using log4net;

namespace TALRENIX.LMS.DataAccess.SQLServer.Teaching
{
    public class LevelDataAccess
    {
        /// <summary>
        /// 根据主键获取Level
        /// </summary>
        /// <param name="levelID">主键</param>
        /// <returns>Level实例</returns>
        public Level GetById(int levelID)
        {
            Level entity = null;
            string storedProcName = "dbo.Pr_tb_e_Level_GetByPk";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, storedProcName);
            if (parms == null)
            {
                parms = new SqlParameter[] {
						new SqlParameter("@LevelID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, storedProcName, parms);
            }

            parms[0].Value = levelID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, parms))
            {
                // Only the first row is read, and the result stays null when the key is not found.
                if (reader.Read())
                {
                    entity = PopulateLevelFromDataReader(reader);
                }
            }
            return entity;
        }
        /// <summary>
        /// 根据院校主键获取Level
        /// </summary>
        /// <param name="universityCode">院校主键</param>
        /// <returns>Level集合</returns>
        public List<Level> GetByUniversity(string universityCode)
        {
            string storedProcName = "Pr_tb_e_Level_GetByUniversity";
            List<Level> levels = new List<Level>();
            // The university code is declared as VarChar(5). The array is rebuilt on each call
            // instead of coming from the parameter cache.
            SqlParameter[] param = new SqlParameter[] { new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5) };
            param[0].Value = universityCode;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, param))
            {
                while (reader.Read())
                {
                    levels.Add(PopulateLevelFromDataReader(reader));
                }
            }
            return levels;
        }
        /// <summary>
        /// 从数据阅读器中得到Level
        /// </summary>
        /// <param name="reader">数据阅读器</param>
        /// <returns>Level实例</returns>
        private Level PopulateLevelFromDataReader(SqlDataReader reader)
        {
            // Maps columns by name and skips NULLs, so those properties keep their defaults.
            // GetOrdinal throws if any of the three columns is missing from either procedure's
            // result.
            Level entity = new Level();
            int ordinal = reader.GetOrdinal("LevelID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LevelID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LevelName");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LevelName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("UniversityCode");
            if (!reader.IsDBNull(ordinal))
            {
                entity.UniversityCode = reader.GetString(ordinal);
            }
            return entity;
        }
    }
}
