/*
 * Reads and writes student records in an Oracle database. Each method builds an
 * OracleParameterCollection of named bind variables, opens its own OracleHelper on
 * ConnectionString.OracleConn, and runs either inline SQL or a stored procedure. It then closes
 * the helper with CloseDb, except UpdateRealName, which disposes it through a using block. Results
 * come back as a bool, as an int or Hashtable read from an output parameter, as a DataTable, or as
 * a single string. The longer queries are built in the shared strSQL field, so an instance holds
 * whichever statement was built last.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.StudentInfo
{
    /// <summary>
    /// Holds no state apart from strSQL, and every call opens and closes its own helper.
    /// </summary>
    public class StudentInfoDataAccess
    {
        /// <summary>
        /// Scratch text for GetStudentInfo, GetAcademicYearRegInfo and the two lookup methods. Each
        /// of them assigns it with = before appending, so no text carries over from an earlier
        /// call.
        /// </summary>
        protected string strSQL = "";

        /// <summary>
        /// 更新个人真实姓名
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="RealName"></param>
        public bool UpdateRealName(int UserID, string RealName)
        {
            // The :v_realName and :v_userID placeholders are bound by name to the parameters added
            // below, whose names drop the colon.
            string sql = "update studentbaseinfo set realname=:v_realName where userID=:v_userID";
            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("v_realName", OracleType.VarChar).Value = RealName;
            prams.Add("v_userID",OracleType.Int32).Value = UserID;
            // The block disposes the helper when it ends, including when ExecuteNonQuery throws.
            using (OracleHelper db = new OracleHelper(ConnectionString.OracleConn))
            {
                // Passes on the helper's bool result unchanged; no row count is returned.
                return db.ExecuteNonQuery(CommandType.Text, sql, prams);
            }
        }

        /// <summary>
        /// 修改学生个人资料
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public int SaveStudentSelfInfo(Hashtable ht)
        {
            int result = 0;

            // Values come from the Hashtable by key, and a missing key gives null. Keys are
            // matched case-sensitively, so OpenStuNo is mixed case and the other keys are lower
            // case.
            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("v_OpenStuNo", OracleType.VarChar).Value = ht["OpenStuNo"];
            prams.Add("v_REALNAME", OracleType.VarChar).Value = ht["realname"];
            prams.Add("v_sex", OracleType.VarChar).Value = ht["sex"];
            prams.Add("v_nativeplace", OracleType.VarChar).Value = ht["nativeplace"];
            prams.Add("v_nation", OracleType.VarChar).Value = ht["nation"];
            prams.Add("v_marriage", OracleType.VarChar).Value = ht["marriage"];
            prams.Add("v_politics", OracleType.VarChar).Value = ht["politics"];
            prams.Add("v_company", OracleType.VarChar).Value = ht["company"];
            prams.Add("v_technicaltype", OracleType.VarChar).Value = ht["technicaltype"];
            prams.Add("v_postaddress", OracleType.VarChar).Value = ht["postaddress"];
            prams.Add("v_postcode", OracleType.VarChar).Value = ht["postcode"];
            prams.Add("v_hukou", OracleType.VarChar).Value = ht["hukou"];
            prams.Add("v_homeaddress", OracleType.VarChar).Value = ht["homeaddress"];
            prams.Add("v_officephone", OracleType.VarChar).Value = ht["officephone"];
            prams.Add("v_homephone", OracleType.VarChar).Value = ht["homephone"];
            prams.Add("v_mobilephone", OracleType.VarChar).Value = ht["mobilephone"];
            prams.Add("v_pager", OracleType.VarChar).Value = ht["pager"];
            // The procedure writes this output parameter, and it is read back by name after
            // execution. The parameter names must match the names the procedure declares.
            prams.Add("ReturnValue", System.Data.OracleClient.OracleType.Number).Direction = ParameterDirection.Output;

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            // The helper's return value is ignored here; the outcome is reported only through
            // ReturnValue.
            db.ExecuteNonQuery(CommandType.StoredProcedure, "zsLmsstudent_U", prams);
            // If the procedure leaves ReturnValue unset, its value is DBNull and Convert.ToInt32
            // throws InvalidCastException instead of returning 0.
            result = Convert.ToInt32(prams["ReturnValue"].Value);
            db.CloseDb();

            return result;
        }

        /// <summary>
        /// 修改学生个人资料（国培专属、其他学生无权限）
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public int SaveStudentSelfInfoCyrifen(Hashtable ht)
        {
            // Same contract as SaveStudentSelfInfo but calls the separate zsLmsstudent_U_Cyrifen
            // procedure; the field set must stay identical to what that procedure declares.
            int result = 0;

            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("v_OpenStuNo", OracleType.VarChar).Value = ht["OpenStuNo"];
            prams.Add("v_REALNAME", OracleType.VarChar).Value = ht["realname"];
            prams.Add("v_sex", OracleType.VarChar).Value = ht["sex"];
            prams.Add("v_nativeplace", OracleType.VarChar).Value = ht["nativeplace"];
            prams.Add("v_nation", OracleType.VarChar).Value = ht["nation"];
            prams.Add("v_marriage", OracleType.VarChar).Value = ht["marriage"];
            prams.Add("v_politics", OracleType.VarChar).Value = ht["politics"];
            prams.Add("v_company", OracleType.VarChar).Value = ht["company"];
            prams.Add("v_technicaltype", OracleType.VarChar).Value = ht["technicaltype"];
            prams.Add("v_postaddress", OracleType.VarChar).Value = ht["postaddress"];
            prams.Add("v_postcode", OracleType.VarChar).Value = ht["postcode"];
            prams.Add("v_hukou", OracleType.VarChar).Value = ht["hukou"];
            prams.Add("v_homeaddress", OracleType.VarChar).Value = ht["homeaddress"];
            prams.Add("v_officephone", OracleType.VarChar).Value = ht["officephone"];
            prams.Add("v_homephone", OracleType.VarChar).Value = ht["homephone"];
            prams.Add("v_mobilephone", OracleType.VarChar).Value = ht["mobilephone"];
            prams.Add("v_pager", OracleType.VarChar).Value = ht["pager"];
            prams.Add("ReturnValue", System.Data.OracleClient.OracleType.Number).Direction = ParameterDirection.Output;

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            db.ExecuteNonQuery(CommandType.StoredProcedure, "zsLmsstudent_U_Cyrifen", prams);
            // Converted the same way as in SaveStudentSelfInfo, so an unset ReturnValue throws
            // here too.
            result = Convert.ToInt32(prams["ReturnValue"].Value);
            db.CloseDb();

            return result;
        }
        /// <summary>
        /// 取得学生学籍信息(个人资料)
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentInfo(Hashtable ht)
        {
            // Builds one row of enrolment details per matching student. Callers read the columns
            // by the Chinese aliases given here.
            strSQL = "Select d.Name 所属学习中心,b.BatchCode 入学批次,h.BatchCode 学籍批次,f.Name 专业,e.Name 层次";
            // decode maps STUDYMODE 2 and 1 to two labels and any other value to a default label.
            strSQL += ",i.Name 学籍状态,a.OpenStuNo 奥鹏卡号,decode(a.STUDYMODE,2,'学分制',1,'学年制','未知') 教学服务模式,";
            // For mode 2 the standard is g.FactTuition with a per-credit suffix; for mode 1 it is
            // t.facttuition, the student's summed term tuition, with a total suffix.
            strSQL += "decode(a.STUDYMODE,2,g.FactTuition||'元/学分',1,t.facttuition||'（总学费）','未知') 当前学费标准,";
            // The balance subquery appears twice because decode uses it once to test for null and
            // once as the value. If the student has no fy_stuaccount_tuition rows, the subquery
            // returns nothing, decode sees null and yields 0, and the unit suffix is appended to
            // the result.
            strSQL += "decode((";
            strSQL += "Select (nvl(m.summoney,0)-nvl(n.waitsubtractmoney,0)) From";
            // summoney is PAY + WITHDRAW - SUBTRACT - REFUNDMENT, with nulls counted as 0. For
            // example, 5000 + 0 - 1200 - 300 gives 3500.
            strSQL += "         (Select StudentCode,SUM(NVL(PAY,0))+SUM(NVL(WITHDRAW,0))-SUM(NVL(SUBTRACT,0))-SUM(NVL(REFUNDMENT,0)) summoney From fy_stuaccount_tuition where StudentCode=:StudentCode group by StudentCode";
            strSQL += "         ) m,";
            // Pending fees are choosecoursefee summed over courses with subtractfeeflag 0 and
            // needcharge 'y' in any case. Continuing the example, 800 pending leaves a balance of
            // 3500 - 800 = 2700.
            strSQL += "         (Select StudentCode,sum(choosecoursefee) waitsubtractmoney from jw_student_course where subtractfeeflag=0  And lower(needcharge)='y' And StudentCode=:StudentCode group by StudentCode";
            // The (+) outer join keeps the account total when the student has no pending courses;
            // nvl then treats the missing total as 0.
            strSQL += "         ) n where m.StudentCode=n.StudentCode(+) ";
            strSQL += "),null,0,(";
            strSQL += "Select (nvl(m.summoney,0)-nvl(n.waitsubtractmoney,0)) From";
            strSQL += "         (Select StudentCode,SUM(NVL(PAY,0))+SUM(NVL(WITHDRAW,0))-SUM(NVL(SUBTRACT,0))-SUM(NVL(REFUNDMENT,0)) summoney From fy_stuaccount_tuition where StudentCode=:StudentCode group by StudentCode";
            strSQL += "         ) m,";
            strSQL += "         (Select StudentCode,sum(choosecoursefee) waitsubtractmoney from jw_student_course where subtractfeeflag=0  And lower(needcharge)='y' And StudentCode=:StudentCode group by StudentCode";
            strSQL += "         ) n where m.StudentCode=n.StudentCode(+)";
            strSQL += "))||'元' As 学费余额";
            // These inner joins drop the student entirely if the batch, university, centre, level
            // or speciality row is missing. jc_University contributes no column but still filters.
            // The left joins below keep the row and leave their columns null.
            strSQL += " From Student a Inner Join zs_Recruit_Batch b On a.RecruitBatchID=b.RecruitBatchID";
            strSQL += " Inner Join jc_University c On b.UniversityCode=c.UniversityCode";
            strSQL += " Inner Join jc_Lcenter d On a.LcenterCode=d.LcenterCode";
            strSQL += " Inner Join jw_Level e On a.LevelID=e.LevelID";
            strSQL += " Inner Join jw_Speciality f On a.SpecialityID=f.SpecialityID";
            strSQL += " Left Join zs_Student_Tuition g On a.StudentCode=g.StudentCode";
            // Term tuition is summed per student before the join, so this join adds at most one
            // row.
            strSQL += " Left Join (select sum(facttuition) facttuition,StudentCode from ZS_STUDENT_termtuition where StudentCode=:StudentCode group by StudentCode) t On a.StudentCode=t.StudentCode";
            strSQL += " Left Join zs_StuStatus_Batch h On a.StatusBatchID=h.StatusBatchID ";
            strSQL += " Left Join dic_StudentStyle i On a.StudentStyle=i.StuStyleCode ";
            strSQL += " Where a.StudentCode=:StudentCode"; 

            OracleParameterCollection prams = new OracleParameterCollection();
            // One parameter serves every :StudentCode placeholder in the statement, because
            // binding is by name.
            prams.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            // A student code with no match yields a table with no rows.
            DataTable dt = db.ExecuteDataTable(CommandType.Text, strSQL, prams);
            db.CloseDb();

            return dt;
        }

        /// <summary>
        /// 得到当前注册学年
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetAcademicYearRegInfo(Hashtable ht)
        {
            // PersonAcademicID is the student's registered year ID, or 0 when the current year has
            // no registration row.
            strSQL = "Select a.AcademicID,YearName,YearCode,d.Remark,Nvl(d.AcademicID,0) As PersonAcademicID";
            strSQL += ",To_Char(RegBTime,'yyyy-mm-dd') As RegBTime,To_Char(RegETime,'yyyy-mm-dd') As RegETime";
            // Both bounds are cut to whole dates, and the end gets +1, so the whole last day
            // counts. A window ending on day D accepts SysDate until midnight starting D+1.
            strSQL += ",(Case When SysDate Between To_Date(To_Char(a.RegBTime,'yyyy-mm-dd'),'yyyy-mm-dd') And To_Date(To_Char(a.RegETime,'yyyy-mm-dd'),'yyyy-mm-dd')+1 Then 1 Else 0 End) As IsRegTime";
            // On 1=1 pairs every academic year with the student. The next join keeps only years
            // whose university matches the student's recruit batch.
            strSQL += " From jw_AcademicYear a Inner Join Student b On 1=1";
            strSQL += " Inner Join zs_Recruit_Batch c On b.RecruitBatchID=c.RecruitBatchID And a.UniversityCode=c.UniversityCode";
            strSQL += " Left Join jw_StuacademicYear_Reg d On b.StudentCode=d.StudentCode And a.AcademicID=d.AcademicID";
            // The year with the highest AcademicID for that university is taken as the current
            // one.
            strSQL += " Where a.AcademicID=(Select Max(AcademicID) From jw_AcademicYear Where UniversityCode=c.UniversityCode)";
            strSQL += " And b.StudentCode=:StudentCode";

            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = db.ExecuteDataTable(CommandType.Text, strSQL, prams);
            db.CloseDb();

            return dt;
        }

        /// <summary>
        /// 学年制注册
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Hashtable InsertAcademicYearReg(Hashtable ht)
        {
            // The keys here carry the v_ prefix, unlike the keys used by the other methods.
            Hashtable htResult = new Hashtable();
            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("v_AcademicID", OracleType.Number).Value = ht["v_AcademicID"];
            prams.Add("v_UniversityCode", OracleType.VarChar).Value = ht["v_UniversityCode"];
            prams.Add("v_StudentCode", OracleType.VarChar).Value = ht["v_StudentCode"];
            prams.Add("v_Remark", OracleType.VarChar).Value = ht["v_Remark"];
            prams.Add("ReturnValue", System.Data.OracleClient.OracleType.Number,2).Direction = ParameterDirection.Output;

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            db.ExecuteNonQuery(CommandType.StoredProcedure, "jw_StuacademicYear_Reg_IU", prams);
            // The output is stored as a string, so a DBNull value becomes an empty string instead
            // of throwing.
            htResult.Add("ReturnValue", prams["ReturnValue"].Value.ToString());
            db.CloseDb();

            return htResult;
        }

        /// <summary>
        /// 判断通行证是否可用
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <returns>true为可用，false不可用</returns>
        public bool IsPassportAvailable(string userName) 
        {
            // Adds the matching row counts from jc_passport.username and zs_user.loginname; both
            // subqueries share one bind variable.
            string sql = "\r\n" +
                "select (select count(*) from jc_passport where username = :v_UserName)\r\n" +
                " + (select count(*) from zs_user where loginname = :v_UserName) as namecount from dual ";
            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("v_UserName", OracleType.VarChar, 20).Value = userName;

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            object objNameCount = oracleHelper.ExecuteScalar(CommandType.Text, sql, prams);
            oracleHelper.CloseDb();

            // The name is free only when the total is 0. For example, one match in either table
            // gives 1, and the method returns false.
            return objNameCount.ToString() == "0";
        }

        /// <summary>
        /// 变更学生账户
        /// </summary>
        /// <param name="openStudentCardNo">学生卡号</param>
        /// <param name="userName">用户名</param>
        /// <param name="email">电子邮箱</param>
        /// <param name="password">密码</param>
        public void ChangeUserAccount(string openStudentCardNo, string userName, string email, string password) 
        {
            // Declared sizes are 15, 20, 40 and 128 characters for card number, user name, email
            // and password.
            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("v_OpenStudentCardNo", OracleType.VarChar, 15).Value = openStudentCardNo;
            prams.Add("v_UserName", OracleType.VarChar, 20).Value = userName;
            prams.Add("v_Email", OracleType.VarChar, 40).Value = email;
            prams.Add("v_Password", OracleType.VarChar, 128).Value = password;

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            // No output parameter is declared, so the method reports nothing back to its caller.
            db.ExecuteNonQuery(CommandType.StoredProcedure, "student_ChangeUserAccount", prams);
            db.CloseDb();
        }
        /// <summary>
        /// 修改登录密码
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="password">新密码</param>
        /// <returns>操作是否成功</returns>
        public bool ChangePassword(int userId, string password, out string errMsg)
        {
            // Starts as success, and only a retcode of 2 turns it into failure.
            bool isSuccess = true;
            OracleParameterCollection prams = new OracleParameterCollection();
            // Output parameters are listed first, but binding is by name, so order in the
            // collection does not matter.
            prams.Add("errbuff", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;
            prams.Add("retcode", OracleType.Number).Direction = ParameterDirection.Output;
            prams.Add("v_UserId", OracleType.Int32).Value = userId;
            prams.Add("v_Password", OracleType.VarChar, 128).Value = password;

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            db.ExecuteNonQuery(CommandType.StoredProcedure, "student_ChangePassword", prams);

            // The out parameter must be assigned on every path; null here means no error.
            errMsg = null;

            // Only the exact string "2" counts as failure. Any other code, or a DBNull that prints
            // as an empty string, returns true.
            if (prams["retcode"].Value.ToString() == "2")
            {
                errMsg = prams["errbuff"].Value.ToString();
                isSuccess = false;
            }

            db.CloseDb();
            return isSuccess;
        }

        /// <summary>
        /// 得到学生OpenStuNo
        /// </summary>
        /// <param name="StudentID"></param>
        /// <returns></returns>
        public string GetOpenStuNoForStudentID(int StudentID)
        {
            // Selects all columns, but only OPENSTUNO from the first row is used.
            string strSql = "SELECT * FROM studentBaseinfo where UserID = :p_StudentID";
            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("p_StudentID", OracleType.Number, 10).Value = StudentID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            OracleDataReader reader = null;

            try
            {
                reader = helper.ExecuteReader(CommandType.Text, strSql, prams);
                // No row gives an empty string. GetString throws if OPENSTUNO is null in the row
                // found.
                if (reader.Read())
                    return reader.GetString(reader.GetOrdinal("OPENSTUNO")).ToString();
                return "";
            }
            catch (Exception eA)
            {
                // Callers receive a plain Exception carrying only the original message, with no
                // inner exception or original type.
                throw new Exception(eA.Message);
            }
            finally
            {
                // Runs on every path, including both returns inside try.
                helper.CloseDb();
            }

        }

        #region XueXin

        /// <summary>
        /// 脚本使用：根据扩展卡号，取得必要相关信息
        /// </summary>
        /// <param name="UniversityStuno">扩展卡号</param>
        /// <returns></returns>
        public DataTable GetStudentInfoByUniversityStuNo(string UniversityStuno)
        {
            // All joins are inner joins, so a student missing a batch, level or speciality row is
            // not returned.
            strSQL = "select a.Email,a.realname,a.loginname,d.Code as LevelCode,c.BatchCode, b.UniversityStuNo, b.LcenterCode,e.code as SpecialityCode\r\n" +
                        "from studentbaseinfo a inner join student b on a.openstuno=b.openstuno\r\n" +
                        "inner join zs_recruit_batch c on b.recruitbatchID=c.RECRUITBATCHID\r\n" +
                        "inner join jw_level d on b.LevelID=d.LevelID\r\n" +
                        "inner join jw_speciality e on b.SPECIALITYID=e.SPECIALITYID\r\n" +
                        "where UniversityStuno=:v_UniversityStuno";

            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("v_UniversityStuno", OracleType.VarChar).Value = UniversityStuno;

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = db.ExecuteDataTable(CommandType.Text, strSQL, prams);
            db.CloseDb();
            return dt;
        }

        /// <summary>
        /// 脚本使用：根据CertificateNo，取得必要相关信息
        /// </summary>
        /// <param name="CertificateNo">身份证号</param>
        /// <returns></returns>
        public DataTable GetStudentInfoByCertificateNo(string CertificateNo)
        {
            // jw_level and jw_speciality add no columns here, but their inner joins still require
            // matching rows.
            strSQL = "select a.loginname,a.password,c.universitycode\r\n" +
                        "from studentbaseinfo a inner join student b on a.openstuno=b.openstuno\r\n" +
                        "inner join zs_recruit_batch c on b.recruitbatchID=c.RECRUITBATCHID\r\n" +
                        "inner join jw_level d on b.LevelID=d.LevelID\r\n" +
                        "inner join jw_speciality e on b.SPECIALITYID=e.SPECIALITYID\r\n" +
                        "where CertificateNo=:v_CertificateNo";

            OracleParameterCollection prams = new OracleParameterCollection();
            prams.Add("v_CertificateNo", OracleType.VarChar).Value = CertificateNo;

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = db.ExecuteDataTable(CommandType.Text, strSQL, prams);
            db.CloseDb();
            return dt;
        } 
        #endregion

    }
}
