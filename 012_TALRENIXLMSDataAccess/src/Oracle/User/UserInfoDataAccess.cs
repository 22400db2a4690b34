/*
 * Loads student accounts from Oracle, checks whether a login name is taken, and registers new
 * students through stored procedures. Three lookups select the same column list from
 * StudentBaseInfo or ZS_USER and map the first row into a StudentBaseInfo through one shared
 * private mapper, returning null when nothing matches. IsExistsUser and both OraUserRegist
 * overloads lower-case the login name, so the form compared by the availability check is the form
 * later stored. GetStudentBaseInfo resolves a set-top-box TV ID to a student row with an account
 * balance.
 */
using System;
using System.Data;

using System.Data.OracleClient;

using TALRENIX.Oracle.Data;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.DataAccess.Oracle.User
{
    public class UserInfoDataAccess
    {
        /// <summary>
        /// 通过uerid获取学生用户信息
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public StudentBaseInfo getUserInfobyUserID(int UserID)
        {
            // Stays null when no row matches, which is how a missing user shows to the caller.
            StudentBaseInfo model = null;
            string sql;
            OracleParameterCollection sqlParms;
            sql = "SELECT UserID, OpenStuNo, LoginName, Password, "
                + " RealName, MobilePhone, Email FROM StudentbaseInfo WHERE userID=:UserID";

            sqlParms = new OracleParameterCollection();           
            sqlParms.Add("UserID", OracleType.VarChar).Value = UserID;

            using (OracleHelper OracleHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                using (OracleDataReader dr = OracleHelper.ExecuteReader(System.Data.CommandType.Text, sql, sqlParms))
                {
                    // Only the first row is mapped; any further rows with the same key are
                    // ignored.
                    if (dr.Read())
                    {
                        //populate the Student object with the DataReader
                        model = PopulateElhStudentFromDataReader(dr);
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 通过登录名获取平台学生生成用信息
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public StudentBaseInfo GetElhStudentByLoginName(string userName)
        {
            StudentBaseInfo model = null;
            string strSQL;
            OracleParameterCollection sqlParms;
            // Same column list as the other lookups but read from ZS_USER, so the one mapper
            // serves both tables.
            strSQL = "SELECT UserID, OpenStuNo, LoginName, Password, "
                + " RealName, MobilePhone, Email FROM ZS_USER WHERE loginname=:userName";

            sqlParms = new OracleParameterCollection();
            sqlParms.Add("userName", OracleType.VarChar).Value = userName;

            using (OracleHelper OracleHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                using (OracleDataReader dr = OracleHelper.ExecuteReader(System.Data.CommandType.Text, strSQL, sqlParms))
                {
                    if (dr.Read())
                    {
                        //populate the Student object with the DataReader
                        model = PopulateElhStudentFromDataReader(dr);
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 通过登录名获取平台学生用信息
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public StudentBaseInfo GetStudentBaseInfoByLoginName(string userName)
        {
            StudentBaseInfo model = null;
            string strSQL;
            OracleParameterCollection sqlParms;
            strSQL = "SELECT UserID, OpenStuNo, LoginName, Password, "
                + " RealName, MobilePhone, Email FROM StudentBaseInfo WHERE loginname=:userName";

            sqlParms = new OracleParameterCollection();
            sqlParms.Add("userName", OracleType.VarChar).Value = userName;

            using (OracleHelper OracleHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                using (OracleDataReader dr = OracleHelper.ExecuteReader(System.Data.CommandType.Text, strSQL, sqlParms))
                {
                    if (dr.Read())
                    {
                        //populate the Student object with the DataReader
                        model = PopulateElhStudentFromDataReader(dr);
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 注册新用户账号，检测是否存在用户名
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public bool IsExistsUser(string userName)
        {
            string strSQL;
            OracleParameterCollection sqlParms;
            // The union merges login names from zs_user and user names from jc_passport and drops
            // duplicates. The stored side is lower-cased in SQL and the input in C#, so "Tom" and
            // "tom" collide and the check ignores case.
            strSQL = @"select count(*) from (select loginname from zs_user union select username as loginname from jc_passport) a where lower(a.loginname)=:userName";
            sqlParms = new OracleParameterCollection();
            // A null userName throws NullReferenceException here, before any query runs.
            sqlParms.Add("userName", OracleType.VarChar).Value = userName.ToLower();
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            int result = 0;
            // COUNT(*) always yields exactly one number, so the scalar is never null; any count
            // above zero means the name is taken.
            result = int.Parse(helper.ExecuteScalar(System.Data.CommandType.Text, strSQL, sqlParms).ToString());
            helper.CloseDb();
            return result > 0 ? true : false;
        }

        /// <summary>
        /// 调用注册存储过程
        /// 注册新用户账号检测用户名，注册
        /// 公开培训卡号为空
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public void OraUserRegist(UserInfo user, string OpenPXCardno, string SourceFlagCode, ref string OpenStuNo)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            // Lower-casing matches the comparison in IsExistsUser; a null LoginName throws here
            // before the procedure runs.
            parameters.Add("v_loginname", OracleType.VarChar).Value = user.LoginName.ToLower();
            parameters.Add("v_password", OracleType.VarChar).Value = user.PassWord;
            parameters.Add("v_email", OracleType.VarChar).Value = user.Email;
            // This overload passes the caller's card number and source flag to
            // EC_LmsStudentbaseInfo_I; the two-argument overload calls LmsStudentbaseInfo_I
            // without them.
            parameters.Add("v_openpxcardno", OracleType.VarChar).Value = OpenPXCardno;
            parameters.Add("v_sourceflagcode", OracleType.VarChar).Value = SourceFlagCode;
            // Both outputs are filled by the procedure: the new ID is parsed back into user.UserID
            // and the student number is returned through the ref argument, so the UserInfo passed
            // in is modified.
            parameters.Add("v_userID", OracleType.Number, 1).Direction = System.Data.ParameterDirection.Output;
            parameters.Add("v_Openstuno", OracleType.VarChar, 15).Direction = System.Data.ParameterDirection.Output;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            //连接数据库
            helper.ExecuteNonQuery(CommandType.StoredProcedure, "EC_LmsStudentbaseInfo_I", parameters);
            // int.Parse throws if the procedure leaves the ID null (DBNull prints as an empty
            // string) or returns a value outside the int range.
            user.UserID = int.Parse(parameters["v_userID"].Value.ToString());
            OpenStuNo = parameters["v_Openstuno"].Value.ToString();
            helper.CloseDb();
        }      

        /// <summary>
        /// 调用注册存储过程
        /// 注册新用户账号检测用户名，注册
        /// 公开培训卡号自动生成
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public void OraUserRegist(UserInfo user, ref string OpenStuNo)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_loginname", OracleType.VarChar).Value = user.LoginName.ToLower();
            parameters.Add("v_password", OracleType.VarChar).Value = user.PassWord;
            parameters.Add("v_email", OracleType.VarChar).Value = user.Email;
            parameters.Add("v_userID", OracleType.Number, 1).Direction = System.Data.ParameterDirection.Output;
            parameters.Add("v_Openstuno", OracleType.VarChar, 15).Direction = System.Data.ParameterDirection.Output;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            //连接数据库
            helper.ExecuteNonQuery(CommandType.StoredProcedure, "LmsStudentbaseInfo_I", parameters);
            user.UserID = int.Parse(parameters["v_userID"].Value.ToString());
            OpenStuNo = parameters["v_Openstuno"].Value.ToString();
            helper.CloseDb();
        }


        /// <summary>
        /// PopulateElhStudentFromDataReader
        /// </summary>
        private StudentBaseInfo PopulateElhStudentFromDataReader(OracleDataReader reader)
        {
            // A DBNull column leaves the entity's default in place; the reader has to expose all
            // seven named columns, or GetOrdinal throws.
            StudentBaseInfo student = new StudentBaseInfo();

            if (reader.IsDBNull(reader.GetOrdinal("UserID")) == false)
                student.StudentID = reader.GetInt32(reader.GetOrdinal("UserID"));

            if (reader.IsDBNull(reader.GetOrdinal("LoginName")) == false)
                student.LoginName = reader.GetString(reader.GetOrdinal("LoginName"));

            if (reader.IsDBNull(reader.GetOrdinal("Password")) == false)
                student.UserPassword = reader.GetString(reader.GetOrdinal("Password"));

            // Fixed values, not read from the row: every mapped record is marked valid and typed
            // as a student, whichever table it came from.
            student.IsValid = 1;
            student.UserType = UserTypeEnum.Student;

            if (reader.IsDBNull(reader.GetOrdinal("RealName")) == false)
                student.RealName = reader.GetString(reader.GetOrdinal("RealName"));

            if (reader.IsDBNull(reader.GetOrdinal("MobilePhone")) == false)
                student.MobilePhone = reader.GetString(reader.GetOrdinal("MobilePhone"));

            if (reader.IsDBNull(reader.GetOrdinal("Email")) == false)
                student.Email = reader.GetString(reader.GetOrdinal("Email"));

            if (reader.IsDBNull(reader.GetOrdinal("OpenStuNo")) == false)
                student.OpenStudentCardNo = reader.GetString(reader.GetOrdinal("OpenStuNo"));

            return student;
        }

        /// <summary>
        /// 通过机顶盒号查询学生基本资料
        /// </summary>
        /// <param name="TvID"></param>
        /// <returns></returns>
        public DataTable GetStudentBaseInfo(string TvID)
        {
            DataTable dt = null;
            // The balance is computed per row by the database function. The '=' subquery needs
            // tvID to map to at most one user: no user gives an empty table, and two or more make
            // Oracle raise an error.
            string SqlCmd = @"select userID,loginname,password,Fun_GetStudentAccountMoney_JALLANOR(userID) as  Accountmoney 
from studentbaseinfo where userID=(select userID from Jallanor_TvUser where tvID=:TvID)";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("TvID", OracleType.NVarChar).Value = TvID; //TV号
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                dt = helper.ExecuteDataTable(CommandType.Text, SqlCmd, parameters);
            }
            return dt;
        }

    }
}
