/*
 * Looks up and creates web sign-up accounts in Oracle. Each query method binds caller input to
 * named :v_ placeholders, runs plain SQL through a fresh OracleHelper on
 * ConnectionString.OracleConn, and hands back the resulting DataSet unchanged; the methods share
 * no state between calls. Name lookups lowercase the input and compare it to lower(column), so
 * matching ignores case. InsertNetRegister instead calls the PKG_NET_REGISTER.pr_net_register_i
 * procedure and turns its two output values into a new id plus an error message.
 */
using System;
using System.Data;
using TALRENIX.Oracle.Data;
using System.Data.OracleClient;
using log4net;

namespace TALRENIX.LMS.DataAccess.Oracle.NetSignUp
{
    /// <summary>
    /// Net_RegisterDataAccess data access class.
    /// </summary>
    public class Net_RegisterDataAccess
    {
        protected string strSQL = "";
        /// <summary>
        /// Constructor
        /// </summary>
        public Net_RegisterDataAccess()
		{
		}

        #region User Interface
        /// <summary>
        /// Searches three account tables at once and labels each hit with its source table in the
        /// usertable column, with each table's key exposed as userid; union all keeps every match,
        /// so a name present in two tables yields two rows and an unknown name yields an empty
        /// table.
        /// </summary>
        public DataSet GetRegisterByNickName(string nickName)
        {
            string strSql = @"
            Select 'net_register' as usertable, registerid as userid, username as nickname, password From net_register where lower(username) = :v_UserName 
            union all select 'jc_passport' as usertable, passportid as userid, username as nickname, password from jc_passport where lower(username) = :v_UserName 
            union all select 'zs_user' as usertable, userid as userid, loginname as nickname, password from zs_user where lower(loginname) = :v_UserName
            ";

            OracleParameterCollection outputParameters = new OracleParameterCollection();
            OracleParameter oParam1 = outputParameters.Add("v_UserName", OracleType.VarChar);
            // Lowercasing here pairs with lower(username) in the SQL; a null nickName throws
            // before any query runs.
            oParam1.Value = nickName.ToLower();

            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                return oraHelper.ExecuteDataSet(CommandType.Text,
                                            strSql, outputParameters);
            }
        }

        /// <summary>
        /// Finds user names whose certificate number matches, in net_register and USER_ALL_V.
        /// translate removes the digits and keeps hyphens and any other characters, so the length
        /// test picks one branch per value: '12345X' leaves 'X' (length 1) and is compared against
        /// upper(CertificateNo), while '123456' leaves an empty string, which Oracle treats as
        /// null, and is compared to the column as stored.
        /// </summary>
        public DataSet GetRegisterByCertificateNo(string certificateNo)
        {
            string strSql = @"Select username as username From net_register where upper(certificateNo) = :v_CertificateNo and length(translate(:v_CertificateNo, '-0123456789', '-'))>=1 
            union all SELECT username as username FROM net_register WHERE CertificateNo = :v_CertificateNo and length(translate(:v_CertificateNo, '-0123456789', '-')) is null
            union all SELECT loginname as username FROM USER_ALL_V WHERE upper(CertificateNo) =:v_CertificateNo and length(translate(:v_CertificateNo, '-0123456789', '-'))>=1 
            union all SELECT loginname as username FROM USER_ALL_V WHERE CertificateNo = :v_CertificateNo and length(translate(:v_CertificateNo, '-0123456789', '-')) is null
            ";

            // 15位身份证兼容
            if (certificateNo.Length == 15)
            {
                // For 15-character input each branch also accepts a stored number equal to what
                // the database function fun_GetCertificateNo returns for the input, so one value
                // may match under either form.
                strSql = @"Select username as username From net_register where (upper(certificateNo) = :v_CertificateNo or upper(certificateNo) = upper(fun_GetCertificateNo(:v_CertificateNo))) and length(translate(:v_CertificateNo, '-0123456789', '-'))>=1 
            union all SELECT username as username FROM net_register WHERE (CertificateNo = :v_CertificateNo or CertificateNo = fun_GetCertificateNo(:v_CertificateNo)) and length(translate(:v_CertificateNo, '-0123456789', '-')) is null
            union all SELECT loginname as username FROM USER_ALL_V WHERE (upper(certificateNo) = :v_CertificateNo or upper(certificateNo) = upper(fun_GetCertificateNo(:v_CertificateNo))) and length(translate(:v_CertificateNo, '-0123456789', '-'))>=1 
            union all SELECT loginname as username FROM USER_ALL_V WHERE (CertificateNo = :v_CertificateNo or CertificateNo =fun_GetCertificateNo(:v_CertificateNo)) and length(translate(:v_CertificateNo, '-0123456789', '-')) is null
            ";
            }

            OracleParameterCollection outputParameters = new OracleParameterCollection();
            OracleParameter oParam1 = outputParameters.Add("v_CertificateNo", OracleType.VarChar);
            // Upper-casing lets a trailing lowercase letter in the input match
            // upper(CertificateNo); the Length check above runs first, so a null argument throws
            // there.
            oParam1.Value = certificateNo.ToUpper();

            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                return oraHelper.ExecuteDataSet(CommandType.Text,
                                            strSql, outputParameters);
            }
        }

        /// <summary>
        /// Inserts a registration through the package procedure and returns the new register id, or
        /// 0 when the procedure reports a message; errorMsg receives that message.
        /// </summary>
        public int InsertNetRegister(string userName, string password, out string errorMsg)
        {
            int registerId = 0;
            OracleParameterCollection outputParameters = new OracleParameterCollection();
            OracleParameter oParam1 = outputParameters.Add("p_username", OracleType.VarChar);
            oParam1.Value = userName;
            OracleParameter oParam2 = outputParameters.Add("p_password", OracleType.VarChar);
            oParam2.Value = password;
            OracleParameter oParam3 = outputParameters.Add("o_registerid", OracleType.Number);
            oParam3.Direction = ParameterDirection.Output;
            // An output VarChar needs an explicit size, here 1000 characters, to hold the returned
            // text.
            OracleParameter oParam4 = outputParameters.Add("o_message", OracleType.VarChar, 1000);
            oParam4.Direction = ParameterDirection.Output;

            // This helper is closed explicitly with CloseDb below rather than by a using block.
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            oraHelper.ExecuteNonQuery(CommandType.StoredProcedure,
                                        "PKG_NET_REGISTER.pr_net_register_i", outputParameters);
            // A database null message becomes an empty string through DBNull.ToString, so it
            // counts as success.
            errorMsg = outputParameters["o_message"].Value.ToString();
            if (errorMsg == "")
                registerId = Convert.ToInt32(outputParameters["o_registerid"].Value);
            oraHelper.CloseDb();

            return registerId;
        }

        /// <summary>
        /// Returns every net_register column for a case-insensitive user name match, unlike
        /// GetRegisterByNickName, which returns four columns from three tables.
        /// </summary>
        public DataSet GetRegisterProfileByNickName(string nickName)
        {
            string strSql = @"
            Select * From net_register where lower(username) = :v_UserName 
            ";

            OracleParameterCollection outputParameters = new OracleParameterCollection();
            OracleParameter oParam1 = outputParameters.Add("v_UserName", OracleType.VarChar);
            oParam1.Value = nickName.ToLower();

            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                return oraHelper.ExecuteDataSet(CommandType.Text,
                                            strSql, outputParameters);
            }
        }

        /// <summary>
        /// Fetches net_register rows whose registerid equals the argument; an unknown id gives an
        /// empty table.
        /// </summary>
        public DataSet GetRegisterByID(int registerId)
        {
            string strSql = @"
            Select * From net_register where registerid = :v_RegisterId 
            ";

            OracleParameterCollection outputParameters = new OracleParameterCollection();
            OracleParameter oParam1 = outputParameters.Add("v_RegisterId", OracleType.VarChar);
            oParam1.Value = registerId;

            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                return oraHelper.ExecuteDataSet(CommandType.Text,
                                            strSql, outputParameters);
            }
        }

        /// <summary>
        /// Finds registrations created from a given source and source record; both values must
        /// match.
        /// </summary>
        public DataSet GetRegisterBySignUpSource(int signUpSource, int signUpSourceId)
        {
            string strSql = @"
            Select * From net_register where signUpSource = :v_SignUpSource and signUpSourceId=:v_SignUpSourceId
            ";

            OracleParameterCollection outputParameters = new OracleParameterCollection();
            OracleParameter oParam1 = outputParameters.Add("v_SignUpSource", OracleType.VarChar);
            oParam1.Value = signUpSource;
            OracleParameter oParam2 = outputParameters.Add("v_SignUpSourceId", OracleType.VarChar);
            oParam2.Value = signUpSourceId;

            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                return oraHelper.ExecuteDataSet(CommandType.Text,
                                            strSql, outputParameters);
            }
        }

        /// <summary>
        /// Returns the base profile plus WorkStatus and educationtype for a login name, joined on
        /// openstuno and limited to student rows with ISSTUDY = 'Y', so students with any other
        /// ISSTUDY value are left out.
        /// </summary>
        public DataSet GetStudentInfoByLoginName(string loginName)
        {
            string strSql = @"
            Select sbi.*, stu.WorkStatus, stu.educationtype From student stu
            inner join studentbaseinfo sbi on stu.openstuno=sbi.openstuno
            where stu.ISSTUDY='Y' and lower(sbi.loginname) = :v_LoginName 
            ";

            OracleParameterCollection outputParameters = new OracleParameterCollection();
            OracleParameter oParam1 = outputParameters.Add("v_LoginName", OracleType.VarChar);
            oParam1.Value = loginName.ToLower();

            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                return oraHelper.ExecuteDataSet(CommandType.Text,
                                            strSql, outputParameters);
            }
        }

        /// <summary>
        /// Reads every zs_user column for one numeric user id, bound as Int32.
        /// </summary>
        public DataSet GetZsUserInfoByUserId(int userId)
        {
            string strSql = @"
            Select * From zs_user where userid = :v_UserId 
            ";

            OracleParameterCollection outputParameters = new OracleParameterCollection();
            OracleParameter oParam1 = outputParameters.Add("v_UserId", OracleType.Int32);
            oParam1.Value = userId;

            using (OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                return oraHelper.ExecuteDataSet(CommandType.Text,
                                            strSql, outputParameters);
            }
        }

        #endregion

    }

}
