/*
 * Reads a teacher's profile from jc_teacherinfo, rewrites its contact fields, and changes the
 * password through a stored procedure, all against the Oracle connection string. Each method
 * builds its own parameter collection, opens an OracleHelper, runs one command and then closes the
 * helper. The only state kept between calls is the SQL text field, so the methods can be called in
 * any order.
 */
using System;
using System.Linq;
using TALRENIX.Oracle.Data;

using System.Data.OracleClient;
using System.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.TeacherInfo
{
    public class TeacherInfoDataAccess
    {
        /// <summary>
        /// Shared by the two SQL-text methods; each reassigns it from scratch before running, so
        /// text from an earlier call never carries into the next query.
        /// </summary>
        protected string strSQL = "";
       
        /// <summary>
        /// 获取教师基本信息
        /// </summary>
        public DataTable GetTeacherInfo(string mTeacherID)
        {

            // Each code column (sex, nation, health, education, degree, source) is turned into its
            // display name by a scalar subquery on a dic_ table; a code with no dictionary row
            // yields null in that column rather than dropping the teacher. Dates come back as
            // 'YYYY-MM-DD' strings, not DateTime values.
            strSQL = "select truename,namespell,(select name from dic_sex where sexcode=a.sex)as sex,(select name from dic_nation where nationcode=a.nation) as nation, ";
            strSQL += "  (select name from dic_health where healthcode=a.health) as health,TO_CHAR(birthdate,'YYYY-MM-DD') as birthdate,nativeplace,idcard,";
            strSQL += " (select name from dic_education  where educationcode=a.maxeducation) as maxeducation,(select name from dic_degree  where degreecode=a.maxdegree) as maxdegree,graduateschool,specialty, ";
            strSQL += " zhicheng,zhiwu,TO_CHAR(workdate,'YYYY-MM-DD')  as workdate,teachdate,currentjob,teachcourse,officephone,homephone,mobilephone,email,company,homeaddress,postcode,(select name from dic_teachersource  where teachersource=a.source) as source,remark from jc_teacherinfo  a where UserID=:teacherid";         

            OracleParameterCollection sqlParms = new OracleParameterCollection();
            // Binds the single :teacherid placeholder; the returned table holds one row per
            // matching UserID, or none when the ID is unknown.
            sqlParms.Add("TeacherId",OracleType.VarChar).Value = mTeacherID;

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = oh.ExecuteDataTable(CommandType.Text,strSQL,sqlParms);
            oh.CloseDb();
            return dt;
        }
        /// <summary>
        /// 组织编辑资料
        /// </summary>
        public void UpdateTeacherInfo(string mOfficePhone, string mHomePhone, string mMobilePhone, string mEmail, string mCompany, string mHomeAddress, string mPostCode,string mTeacherID)
        {
            // Only the seven contact columns change; name, education and the other profile data
            // stay as stored.
            strSQL = "update jc_teacherinfo set officephone=:officephone,homephone=:homephone,mobilephone=:mobilephone,";
            strSQL += " email=:email,company=:company,homeaddress=:homeaddress,postcode=:postcode where UserID=:teacherid";

            OracleParameterCollection sqlParms = new OracleParameterCollection();
            sqlParms.Add("officephone", OracleType.VarChar).Value = mOfficePhone;
            sqlParms.Add("homephone", OracleType.VarChar).Value = mHomePhone;
            sqlParms.Add("mobilephone", OracleType.VarChar).Value = mMobilePhone;
            sqlParms.Add("email", OracleType.VarChar).Value = mEmail;
            sqlParms.Add("company", OracleType.VarChar).Value = mCompany;
            sqlParms.Add("homeaddress", OracleType.VarChar).Value = mHomeAddress;
            sqlParms.Add("postcode", OracleType.VarChar).Value = mPostCode;
            sqlParms.Add("teacherid", OracleType.VarChar).Value = mTeacherID;
            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            oh.ExecuteNonQuery(CommandType.Text, strSQL, sqlParms);
            oh.CloseDb();
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="password">当前密码</param>
        /// <param name="errMsg">OutPut</param>
        /// <returns></returns>
        public bool ChangePassword(int userId,string password,out string errMsg)
        {
            // Stays true unless the procedure reports code 2.
            bool returnValue=true;
            OracleParameterCollection sqlParms = new OracleParameterCollection();
            // An output varchar needs its size up front; 1000 characters bounds the error message
            // the procedure can hand back.
            sqlParms.Add("errbuff", OracleType.VarChar,1000).Direction = ParameterDirection.Output;
            sqlParms.Add("retcode", OracleType.Number).Direction = ParameterDirection.Output;
            sqlParms.Add("v_UserId", OracleType.Int32).Value = userId;
            sqlParms.Add("v_Password",OracleType.VarChar,128).Value = password;

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            oh.ExecuteNonQuery(CommandType.StoredProcedure, "jc_teacher_ChangePassword", sqlParms);
            errMsg = null;
            // Only retcode 2 counts as failure: 2 copies errbuff into errMsg and returns false,
            // while 0, 1 or a null code (DBNull prints as an empty string) return true with errMsg
            // left null.
            if (sqlParms["retcode"].Value.ToString() == "2")
            {               
                errMsg = sqlParms["errbuff"].Value.ToString();
                returnValue = false;        
            }    
            oh.CloseDb();
            return returnValue;
        }   
    }
}
