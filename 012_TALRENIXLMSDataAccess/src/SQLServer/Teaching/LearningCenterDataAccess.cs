/*
 * Reads learning-center data from SQL Server stored procedures over the read connection. GetById
 * and SearchLearningCenterByKey turn rows into LearningCenter entities through
 * PopulateLearningCenterFromDataReader, which maps only the code and name columns.
 * GetLCenterListByKey and GetLCenterListByName return DataSet results instead. Only GetById caches
 * its parameter array in SqlHelperParameterCache, and the other methods build a new array on every
 * call.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Teaching;

namespace TALRENIX.LMS.DataAccess.SQLServer.Teaching
{
    /// <summary>
    /// LearningCenter数据访问类
    /// </summary>
    public class LearningCenterDataAccess
    {
        #region 获取LearningCenter
        /// <summary>
        /// 根据主键获取学习中心
        /// </summary>
        /// <param name="learningCenterCode">学习中心编码</param>
        /// <returns>学习中心对象</returns>
        public LearningCenter GetById(string learningCenterCode)
        {
            // Stays null when no center has this code.
            LearningCenter learningCenter = null;
            const string spName = "dbo.Pr_tb_e_LCenter_GetByPk";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // The code is declared as VarChar with size 10, which limits how much of the
                // string is sent.
                commandParameters = new SqlParameter[] {new SqlParameter("@LcenterCode", SqlDbType.VarChar, 10)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = learningCenterCode;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                // Only the first matching row is used.
                if (reader.Read())
                {
                    learningCenter = PopulateLearningCenterFromDataReader(reader);
                }
            }
            return learningCenter;
        }
        #endregion
        /// <summary>
        /// 按照Key取得学习中心列表
        /// </summary>
        /// <param name="UniversityCode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public System.Data.DataSet GetLCenterListByKey(string UniversityCode, string key)
        {
            const string spName = "[dbo].[Pr_tb_e_LCenter_GetByKey]";


            // The array is built fresh on each call instead of coming from the parameter cache.
            // The university code is declared with size 5 and the key with size 100.
            SqlParameter[] commandParameters = new SqlParameter[]{
                                                                     new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
                                                                     new SqlParameter("@key",SqlDbType.VarChar,100)
                                                                 };
            commandParameters[0].Value = UniversityCode;
            commandParameters[1].Value = key;

            // The whole result comes back as a DataSet, so callers reach tables and columns by the
            // names the procedure produces.
            DataSet ds = SqlHelper.ExecuteDataset(
                ConnectionString.LMSRead, CommandType.StoredProcedure,
                spName,
                commandParameters);

            return ds;
        }
        /// <summary>
        /// Search the learning centers by the keyword
        /// </summary>
        /// <param name="searchKey"></param>
        /// <returns></returns>
        public List<LearningCenter> SearchLearningCenterByKey(string searchKey)
        {
            // This name is not schema-qualified, unlike the other procedure names here, so SQL
            // Server resolves it through the caller's default schema.
            const string spName = "Pr_tb_e_LCenter_SearchByKey";

            List<LearningCenter> list = new List<LearningCenter>();

            SqlParameter[] commandParameters = new SqlParameter[]{
                                                                     new SqlParameter("@key",SqlDbType.VarChar,100)
                                                                 };
            commandParameters[0].Value = searchKey;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(
                ConnectionString.LMSRead, CommandType.StoredProcedure,
                spName,
                commandParameters))
            {
                // Each row becomes an entity with only the code and name filled, and no match
                // gives an empty list.
                while (reader.Read())
                {
                    list.Add(PopulateLearningCenterFromDataReader(reader));
                }
            }
            return list;
        }

        #region 辅助方法

        /// <summary>
        /// 填充LearningCenter实体类
        /// </summary>
        /// <param name="reader">从数据库中获取LearningCenter的DataReader</param>
        /// <returns>LearningCenter实体类</returns>
        private LearningCenter PopulateLearningCenterFromDataReader(SqlDataReader reader)
        {
            LearningCenter learningCenter = new LearningCenter();

            // The columns LcenterCode and LcenterName must appear in every result set passed here,
            // or GetOrdinal throws IndexOutOfRangeException.
            int ord_LearningCenterCode = reader.GetOrdinal("LcenterCode");
            if (!reader.IsDBNull(ord_LearningCenterCode))
            {
                learningCenter.LearningCenterCode = reader.GetString(ord_LearningCenterCode);
            }

            int ord_LearningCenterName = reader.GetOrdinal("LcenterName");
            if (!reader.IsDBNull(ord_LearningCenterName))
            {
                learningCenter.LearningCenterName = reader.GetString(ord_LearningCenterName);
            }
            return learningCenter;
        }
        #endregion
        /// <summary>
        /// According to LcenterName, CourseID and TeacherID to get LCenterList
        /// </summary>
        /// <param name="LcenterName"></param>
        /// <param name="CourseID"></param>
        /// <param name="TeacherID"></param>
        /// <returns></returns>
        public System.Data.DataSet GetLCenterListByName(string LcenterName, int CourseID, int TeacherID)
        {
            const string spName = "Pr_tb_e_LCenter_GetByName";


            // The name is declared with size 100. CourseID and TeacherID are plain ints, so this
            // method has no way to send SQL NULL for them.
            SqlParameter[] commandParameters = new SqlParameter[]{
                                                                     new SqlParameter("@LcenterName",SqlDbType.VarChar,100),
                                                                     new SqlParameter("@CourseID",SqlDbType.Int),
                                                                    new SqlParameter("@TeacherID",SqlDbType.Int)
                                                                 };
            commandParameters[0].Value = LcenterName;
            commandParameters[1].Value = CourseID;
            commandParameters[2].Value = TeacherID;

            using (System.Data.DataSet ds = SqlHelper.ExecuteDataset(
                ConnectionString.LMSRead, CommandType.StoredProcedure,
                spName,
                commandParameters))
            {
                return ds;
            }
        }


    }
}
