/*
 * Records a terminal log entry in Oracle by calling a stored procedure with seven input values
 * taken directly from the caller's arguments. AddUserTermiallog builds the parameter collection,
 * opens an OracleHelper on ConnectionString.OracleConn, and returns whatever the helper's
 * ExecuteNonQuery reports.
 */
using System;
using System.Data;
using TALRENIX.Oracle.Data;
using System.Data.OracleClient;

namespace TALRENIX.LMS.DataAccess.Oracle.Log
{
    public class UserTermiallogDataAccess
    {
        /// <summary>
        /// Writes one terminal log row through JALLANOR_USERTERMIALLOG_I; the parameter names must match
        /// the procedure's argument names.
        /// </summary>
        public bool AddUserTermiallog(string TermialTypeCode, int UserID, string LoginName, string LogTypeCode,
            decimal Money, string StudyCardNO, int OrderID)
        {
            string SQLString = "JALLANOR_USERTERMIALLOG_I";
            // Despite the collection's name, every parameter added here keeps the default input
            // direction, and nothing is read back after the call.
            OracleParameterCollection outputParameters = new OracleParameterCollection();
            outputParameters.Add("v_TERMIALTYPECODE", OracleType.VarChar).Value = TermialTypeCode;
            outputParameters.Add("v_USERID", OracleType.Int32).Value = UserID;              
            outputParameters.Add("v_LOGINNAME", OracleType.VarChar).Value = LoginName;
            outputParameters.Add("v_LOGTYPECODE", OracleType.VarChar).Value = LogTypeCode;
            outputParameters.Add("v_MONEY", OracleType.Number).Value = Money;
            outputParameters.Add("v_STUDYCARDNO", OracleType.VarChar).Value =StudyCardNO;
            outputParameters.Add("v_ORDERID", OracleType.Int32).Value = OrderID;

            // The using block disposes the helper once the procedure returns or throws.
            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
               return oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, SQLString, outputParameters);              
            }
        }
    }
}
