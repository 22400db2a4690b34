/*
 * Reads two student counts, each by selecting an Oracle package function from dual and returning
 * the scalar as a string; every call opens its own helper and disposes it at the end of the using
 * block.
 */
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

using TALRENIX.LMS.BusinessEntities;
namespace TALRENIX.LMS.DataAccess.Oracle.StudentsServerCenter
{
    public class SSC3FScreanDataAccess
    {
        public string GetCurrentIncreaseStuCount()
        {
            string str_Count = string.Empty;

            string sql = "Select Pkg_Screen.GetCurrentIncreaseStuCount From dual";

            using (OracleHelper db = new OracleHelper(ConnectionString.OracleConn))
            {
                // If ExecuteScalar returned null, calling ToString here would throw instead of
                // leaving the empty string.
                str_Count = db.ExecuteScalar(CommandType.Text, sql, null).ToString();
            }
            return str_Count;
        }
        public string GetCurrentSumStuCount()
        {
            string str_Count = string.Empty;

            string sql = "Select Pkg_Screen.GetCurrentSumStuCount From dual";

            using (OracleHelper db = new OracleHelper(ConnectionString.OracleConn))
            {
                str_Count = db.ExecuteScalar(CommandType.Text, sql, null).ToString();
            }
            return str_Count;
        }
    }
}
