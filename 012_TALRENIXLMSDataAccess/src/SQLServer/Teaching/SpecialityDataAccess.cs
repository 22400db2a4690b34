/*
 * Reads specialities from SQL Server through stored procedures on ConnectionString.LMSRead.
 * GetById and GetByUniversity read rows through a SqlDataReader and turn each into a Speciality
 * with PopulateSpecialityFromDataReader. GetClassInfo returns the procedure's first result table
 * unchanged. Only GetById keeps its parameter array in SqlHelperParameterCache; the other two
 * build a new array on every call.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Collections.Generic;

using TALRENIX.LMS.BusinessEntities.Teaching;

namespace TALRENIX.LMS.DataAccess.SQLServer.Teaching
{
    public class SpecialityDataAccess
    {
        /// <summary>
        /// 根据指定专业id返回专业实体
        /// </summary>
        /// <param name="specialityID">专业id</param>
        /// <returns>专业实体</returns>
        public Speciality GetById(int specialityID)
        {
            Speciality speciality = null;

            string procName = "dbo.Pr_tb_e_Speciality_GetByPk";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);

            if (commandParameters == null)
            {
                commandParameters =
                new SqlParameter[] {
                                        new SqlParameter("@SpecialityID", SqlDbType.Int)
                                   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, commandParameters);
            }

            // The value is set after the array is fetched or created, so the same step serves both
            // the first call and later cached calls.
            commandParameters[0].Value = specialityID;

            // The using block disposes the reader once reading finishes, or when conversion
            // throws.
            using (SqlDataReader reader = SqlHelper.ExecuteReader
            (
                ConnectionString.LMSRead,
                CommandType.StoredProcedure,
                procName,
                commandParameters
            ))
            {
                // Only the first row is read, and an unknown id leaves speciality null.
                if (reader.Read())
                {
                    speciality = PopulateSpecialityFromDataReader(reader);
                }
            }

            return speciality;
        }

        /// <summary>
        /// 获取指定学校下的所有专业信息
        /// </summary>
        /// <param name="universityCode">学校编码</param>
        /// <returns>专业信息列表</returns>
        public List<Speciality> GetByUniversity(string universityCode)
        {
            string procName = "Pr_tb_e_Speciality_GetByUniversity";
            List<Speciality> specialityList = new List<Speciality>();

            // @UniversityCode is declared as VarChar with length 5.
            SqlParameter[] commandParameters =
                new SqlParameter[] {
                                         new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5)
                                   };
            commandParameters[0].Value = universityCode;

            using (SqlDataReader reader = SqlHelper.ExecuteReader
            (
                ConnectionString.LMSRead,
                CommandType.StoredProcedure,
                procName,
                commandParameters
            ))
            {
                // Each returned row becomes one list entry; a school with no specialities yields
                // an empty list rather than null.
                while (reader.Read())
                {
                    specialityList.Add(PopulateSpecialityFromDataReader(reader));
                }
            }

            return specialityList;
        }

        /// <summary>
        /// 获取专业对应的层次、年级、班级信息
        /// </summary>
        /// <param name="specialityID"></param>
        /// <returns></returns>
        public DataTable GetClassInfo(int specialityID)
        {
            string sql = "[dbo].[Pr_gp_GetClassInfo]";

            SqlParameter[] parms = new SqlParameter[] {
                    new SqlParameter("@specialityID",SqlDbType.Int)
            };
            parms[0].Value = specialityID;

            // Only Tables[0] is returned; any further result sets from the procedure are dropped.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, sql, parms).Tables[0];
        }


        #region 转换：讲主体信息从DataReader转换成Speciality对象

        /// <summary>
        /// 将主体信息从DataReader转换成Speciality对象
        /// </summary>
        /// <param name="reader">数据阅读器</param>
        /// <returns>Speciality对象</returns>
        private Speciality PopulateSpecialityFromDataReader(SqlDataReader reader)
        {
            // Columns are found by name, so every procedure using this must return SpecialityID,
            // SpecialityName and UniversityCode, or GetOrdinal throws. A NULL value leaves the
            // matching property at its default.
            Speciality speciality = new Speciality();

            //专业id
            int specialityID = reader.GetOrdinal("SpecialityID");
            if (!reader.IsDBNull(specialityID))
            {
                speciality.SpecialityID = reader.GetInt32(specialityID);
            }

            //专业名称
            int specialityName = reader.GetOrdinal("SpecialityName");
            if (!reader.IsDBNull(specialityName))
            {
                speciality.SpecialityName = reader.GetString(specialityName);
            }

            //学校编码
            int universityCode = reader.GetOrdinal("UniversityCode");
            if (!reader.IsDBNull(universityCode))
            {
                speciality.UniversityCode = reader.GetString(universityCode);
            }

            return speciality;
        }

        #endregion
    }
}
