/*
 * Runs one Oracle text command with the given parameters on a new helper, closes the helper, and
 * returns its boolean result.
 */
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.NetSignUp
{
    public class NetSignUpCommonDataAccess
    {
        public static bool ExecuteSQL(string sql, OracleParameterCollection parms)
        {
            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            bool result = db.ExecuteNonQuery(CommandType.Text, sql, parms);
            db.CloseDb();
            return result;
        }
    }
}
