/*
 * Reads province and centre data by LCenter code through three stored procedures on the LMSRead
 * connection. Each method builds a fresh parameter array per call, runs the procedure through
 * SqlHelper.ExecuteDataset and returns only the first result table, so no state is shared between
 * calls.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Behavior
{
    public class BehaviorCyriFenDataAccess
    {
        //根据中心编码获取省，中心名称获取
        public DataTable GetProvinceLCenter(string lcenterCode, string provinceCode)
        {
            const string spName = "[dbo].[Pr_gp_e_GetProvinceCodeNameLCenterName]";

            // The array order fixes the indexes used below: 0 is @LCenterCode and 1 is
            // @ProvinceCode. A null argument is stored as a null Value, not as DBNull.
            SqlParameter[] commandParameters = new SqlParameter[]
            {
                new SqlParameter("@LCenterCode", SqlDbType.VarChar, 10),
                new SqlParameter("@ProvinceCode", SqlDbType.VarChar, 100)
            };
            commandParameters[0].Value = lcenterCode;
            commandParameters[1].Value = provinceCode;
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);

            // Later result sets are ignored, and a DataSet with no tables makes Tables[0] throw
            // rather than return null.
            return ds.Tables[0];
        }

        //根据中心编码获取省编码、名称
        public DataTable GetProvinceByLCenterCode(string lcenterCode)
        {
            const string spName = "[dbo].[Pr_gp_e_GetProvince]";

            // Here @LCenterCode is declared with size 100, while the other two methods in this
            // class declare it with size 10.
            SqlParameter[] commandParameters = new SqlParameter[]
            {
                new SqlParameter("@LCenterCode", SqlDbType.VarChar, 100)
            };
            commandParameters[0].Value = lcenterCode;
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);
         
            return ds.Tables[0];
        }

        //根据中心获取学员统计信息
        public DataTable GetStudentStatisticByLCenterCode(string lcenterCode)
        {
            const string spName = "[dbo].[Pr_gp_e_GetStudentStatisticByLCenterCode]";

            SqlParameter[] commandParameters = new SqlParameter[]
            {
                new SqlParameter("@LCenterCode", SqlDbType.VarChar, 10)
            };
            commandParameters[0].Value = lcenterCode;
            // Reuses the GetProvinceLCenter pattern: one parameter, the read connection, and only
            // the first table returned.
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);

            return ds.Tables[0];
        }
    }
}
