/*
 * Fetches speciality detail lists from SQL Server stored procedures through the Application Blocks
 * SqlHelper and returns the first table of each result. getSpecialityDetailList takes no filter.
 * The other two methods call the same filtered procedure and differ only in their connection
 * string, LMSRead versus LoggingWrite.
 */
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

namespace TALRENIX.LMS.DataAccess.SQLServer.Teacher
{
    /// <summary>
    /// 培养状态举报数据访问类
    /// </summary>
    public class TrainingStateDataAccess
    {
        /// <summary>
        /// 获取专业信息
        /// </summary>
        public DataTable getSpecialityDetailList()
        {
            string cmdStr = "dbo.Pr_gp_e_SpecialityDetailGetList";
            // Tables[0] requires the procedure to return at least one result set.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, cmdStr).Tables[0];
        }
        /// <summary>
        /// 根据省市层次获取专业信息
        /// </summary>
        public DataTable getSpecialityDetailListLms(string province, string levelName, string cityClassName)
        {
            string cmdStr = "dbo.Pr_gp_e_SpecialityDetail_GetList";
            // Each value is assigned by array index below, so the array order must stay province,
            // level name, city class name. Each parameter is declared as VarChar of size 50.
            SqlParameter[] iPas =
            {
			        new SqlParameter("@province",SqlDbType.VarChar,50),               
			        new SqlParameter("@levelName",SqlDbType.VarChar,50),
                    new SqlParameter("@CityClassName",SqlDbType.VarChar,50)
            };
            iPas[0].Value = province;
            iPas[1].Value = levelName;
            iPas[2].Value = cityClassName;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, cmdStr, iPas).Tables[0];
        }
        /// <summary>
        /// 根据省市层次获取专业信息
        /// </summary>
        public DataTable getSpecialityDetailListWebLog(string province, string levelName, string cityClassName)
        {
            string cmdStr = "dbo.Pr_gp_e_SpecialityDetail_GetList";
            SqlParameter[] spas =
            {
			        new SqlParameter("@province",SqlDbType.VarChar,50),               
			        new SqlParameter("@levelName",SqlDbType.VarChar,50),
                    new SqlParameter("@CityClassName",SqlDbType.VarChar,50)
            };
            spas[0].Value = province;
            spas[1].Value = levelName;
            spas[2].Value = cityClassName;

            // Makes the same call as getSpecialityDetailListLms, but against the LoggingWrite
            // connection.
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, cmdStr,spas).Tables[0];
        }
    }
}
