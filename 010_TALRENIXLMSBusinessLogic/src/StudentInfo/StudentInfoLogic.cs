/*
 * Passes student-information requests to a new Oracle StudentInfoDataAccess created on each call,
 * with no checks, caching or transactions of its own. Search and save parameters travel as
 * Hashtables whose keys the data-access layer reads, and its DataTables, Hashtables, counts and
 * flags come back unchanged.
 */
using System.Data.SqlClient;
using System.Collections;
using System.Data;
using System.Transactions;

namespace TALRENIX.LMS.BusinessLogic.StudentInfo
{   /// <summary>
    /// 学生基本信息业务类
    /// </summary>
    public class StudentInfoLogic
    {

        /// <summary>
        /// 更新学生真实姓名
        /// </summary>
        /// <param name="UserID">学生ID</param>
        /// <param name="RealName">真实姓名</param>
        /// <returns></returns>
        public bool UpdateRealName(int UserID, string RealName)
        {
            // The success flag comes straight from the data access; no validation of the name
            // happens here.
            return new DataAccess.Oracle.StudentInfo.StudentInfoDataAccess().UpdateRealName(UserID, RealName);
        }

        /// <summary>
        /// 保存学生基础信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public int SaveStudentSelfInfo(Hashtable ht)
        {
            // Both save methods take the same Hashtable and differ only in which data-access
            // method they call.
            return new DataAccess.Oracle.StudentInfo.StudentInfoDataAccess().SaveStudentSelfInfo(ht);
        }

        /// <summary>
        /// 保存学生基础信息(国培专用，直接保存为完整)
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public int SaveStudentSelfInfoCyrifen(Hashtable ht)
        {
            // Routes to a separate data-access method; the Hashtable is passed through without
            // changes.
            return new DataAccess.Oracle.StudentInfo.StudentInfoDataAccess().SaveStudentSelfInfoCyrifen(ht);
        }
        

        /// <summary>
        /// 获取学生信息
        /// </summary>
        /// <param name="htSearch"></param>
        /// <returns></returns>
        public DataTable GetStudentInfo(Hashtable htSearch)
        {
            return new DataAccess.Oracle.StudentInfo.StudentInfoDataAccess().GetStudentInfo(htSearch);
        }


        /// <summary>
        /// Same search-Hashtable pattern as GetStudentInfo, but for academic-year registration
        /// records.
        /// </summary>
        public DataTable GetAcademicYearRegInfo(Hashtable htSearch)
        {
            return new DataAccess.Oracle.StudentInfo.StudentInfoDataAccess().GetAcademicYearRegInfo(htSearch);
        }
        

        /// <summary>
        /// 更新学生学年签到
        /// </summary>
        /// <param name="htSearch"></param>
        /// <returns>s_Result:-1：已存在记录；0：错误；1：更新成功；2：插入成功</returns>
        public Hashtable InsertAcademicYearReg(Hashtable htSearch)
        {
            // The Hashtable holding s_Result is returned as built by the data access, and this
            // layer does not inspect the code.
            return new DataAccess.Oracle.StudentInfo.StudentInfoDataAccess().InsertAcademicYearReg(htSearch);
        }

        /// <summary>
        /// 根据userid获取openstuno
        /// </summary>
        /// <param name="StudentID"></param>
        /// <returns></returns>
        public string GetOpenStuNoForUserID(int StudentID)
        {
            // The user ID is passed on as the student ID argument of the data-access lookup.
            return new DataAccess.Oracle.StudentInfo.StudentInfoDataAccess().GetOpenStuNoForStudentID(StudentID);
        }


        /// <summary>
        /// 根据Openuniversitystuno获取学生信息
        /// </summary>
        /// <param name="UniversityStuno"></param>
        /// <returns></returns>
        public DataTable GetStudentInfoByUniversityStuNo(string UniversityStuno)
        {
            // Whatever the data access returns when no student matches is passed back as is.
            return new DataAccess.Oracle.StudentInfo.StudentInfoDataAccess().GetStudentInfoByUniversityStuNo(UniversityStuno);
        }

        /// <summary>
        /// 根据身份证号获取学生信息
        /// </summary>
        /// <param name="CertificateNo"></param>
        /// <returns></returns>
        public DataTable GetStudentInfoByCertificateNo(string CertificateNo)
        {
            // Like the lookup above, the certificate number is passed through without trimming or
            // format checks.
            return new DataAccess.Oracle.StudentInfo.StudentInfoDataAccess().GetStudentInfoByCertificateNo(CertificateNo);
        }

    }
}
