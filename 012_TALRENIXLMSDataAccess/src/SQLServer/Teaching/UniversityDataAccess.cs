/*
 * Reads university data for teachers and courses from stored procedures, always over the LMSRead
 * connection; none of these methods write. Two methods return a procedure's raw DataSet for a
 * teacher, one of them also matching a centre name. Another returns the course table for a
 * university code. The typed reads send each row through PopulateUniversityFromDataReader into
 * University objects, giving either a list of all rows or the first row for a code. GetById keeps
 * its parameter array in SqlHelperParameterCache, so later calls reuse it.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Teaching;


namespace TALRENIX.LMS.DataAccess.SQLServer.Teaching
{
    public partial class UniversityDataAccess
    {

        #region 获取学校信息
        /// <summary>
        /// 获取学校信息
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet getUniversitysByTeacherID(int iTeacherID)
        {
            //创建Command对象
            string strCommandText = "University_GetUniversitysByTeacherID";
            //参数
            SqlParameter[] paras = 
            {
                new SqlParameter("@TeacherID", SqlDbType.Int)
            };
            paras[0].Value = iTeacherID;
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strCommandText, paras))
            {
                return ds;
            }
        }
        #endregion

        #region 检查教师是否有该级别中心权限
        /// <summary>
        /// 获取教师是否具有中心权限
        /// </summary>
        /// <param name="iTeacherID">teacherid</param>
        /// <param name="lcenterName">中心名称</param>
        /// <returns></returns>
        public DataSet getTeacherLcenter(int iTeacherID, string lcenterName)
        {
            //创建Command对象
            string strCommandText = "Pr_gp_GetTeacherLcenter";
            //参数
            SqlParameter[] paras = 
            {
                new SqlParameter("@TeacherID", SqlDbType.Int),
                new SqlParameter("@LcenterName", SqlDbType.VarChar,100)
            };
            // LcenterName goes out as VarChar(100). The DataSet is returned as the procedure built
            // it, so callers read its tables to learn the outcome for this teacher and centre.
            paras[0].Value = iTeacherID;
            paras[1].Value = lcenterName;
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strCommandText, paras))
            {
                return ds;
            }
        }
        #endregion 
    }

}
namespace TALRENIX.LMS.DataAccess.SQLServer.Teaching
{
    /// <summary>
    /// UniversityDataAccess 学校数据处理类。
    /// </summary>
    public partial class UniversityDataAccess
    {
        #region 获取全部学校资料
        /// <summary>
        /// 获取全部学校资料
        /// </summary>
        public List<University> GetAllUniversitys()
        {
            //创建Command对象
            string strCommandText = "Pr_tb_e_University_GetAll";

            // The list is created before the query runs. An empty result set therefore gives an
            // empty list, not null.
            List<University> list = new List<University>();
            // null is passed for the parameters because this procedure is called without any. The
            // using block closes the reader after the last row has been mapped.
            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, strCommandText, null))
            {

                while (dr.Read())
                {
                    list.Add(PopulateUniversityFromDataReader(dr));
                }

            }

            return list;
        }

        #endregion

        #region 根据主键获取学校信息

        /// <summary>
        /// 根据主键获取学校信息
        /// </summary>
        public University GetById(string universityCode)
        {
            University item = null;
            //创建Command对象
            string strCommandText = "dbo.Pr_tb_e_University_GetByPk";
            // When nothing is cached yet for this connection string and procedure, the lookup
            // gives null, so the array is built and stored. Later calls get the cached set and
            // only assign the value.
            SqlParameter[] paras = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strCommandText);
            if (paras == null)
            {
                paras = new SqlParameter[]  {new SqlParameter("@UniversityCode", SqlDbType.VarChar,5)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strCommandText, paras);
            }
            //参数赋值
            paras[0].Value = universityCode;
            using (SqlDataReader dr = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, strCommandText, paras))
            {
                // Only the first row is mapped and any further rows are ignored. If there is no
                // row, item stays null and null is returned.
                if (dr.Read())
                {
                    item = PopulateUniversityFromDataReader(dr);
                }
            }
            return item;
        }

        /// <summary>
        /// Maps the reader's current row, so call it only after Read() has returned true. Each
        /// column is looked up by name, so a missing column makes GetOrdinal throw
        /// IndexOutOfRangeException. A NULL column leaves that property at its default.
        /// </summary>
        private University PopulateUniversityFromDataReader(SqlDataReader reader)
        {
            University item = new University();

            int _UniversityCode = reader.GetOrdinal("UniversityCode");

            if (!reader.IsDBNull(_UniversityCode))
            {
                // GetString needs a character column. Any other SQL type throws
                // InvalidCastException here and in the two mappings below.
                item.UniversityCode = reader.GetString(_UniversityCode);
            }

            int _UniversityName = reader.GetOrdinal("UniversityName");

            if (!reader.IsDBNull(_UniversityName))
            {
                item.UniversityName = reader.GetString(_UniversityName);
            }

            int _UniversityAbbreviation = reader.GetOrdinal("UniversityAbbreviation");

            if (!reader.IsDBNull(_UniversityAbbreviation))
            {
                item.UniversityAbbreviation = reader.GetString(_UniversityAbbreviation);
            }
            return item;
        }


        #endregion

        #region 获取一个学校的所有课程
        /// <summary>
        /// 获取一个学校的所有课程
        /// </summary>
        /// <param name="universityCode">学校编码</param>
        public DataTable GetCoursesByUniversity(string universityCode)
        {
            string strCommandText = "Pr_tb_e_Course_GetListByUniversityCode";
            SqlParameter[] paras = 
                               { 
                                  new SqlParameter("@UniversityCode", SqlDbType.VarChar,200)
                               };
            // The code is sent as VarChar(200). Only the first table of the procedure's result is
            // returned, so a procedure with no result set makes Tables[0] throw.
            paras[0].Value = universityCode;
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strCommandText, paras))
            {
                return ds.Tables[0];
            }
        }
        #endregion
    }
    //END CLASS UniversityDataAccess
}
//END NAMESPACE TALRENIX.LMS.DataAccess.SQLServer.Teaching
