/*
 * Declares an empty class in the Oracle data-access namespace.
 */
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle
{
    public class OracleDataAccess
    {
    }
}
