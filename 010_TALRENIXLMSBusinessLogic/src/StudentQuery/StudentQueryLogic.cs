/*
 * Serves the student-information pages by forwarding each query to a data-access object and
 * returning its DataTable unchanged. Every StudentQueryLogic shares two static data-access
 * instances. The Oracle one answers the basic, enrollment, photo, plan, tuition and lookup-table
 * queries. The SQL Server one answers only the per-course score detail. No method here filters,
 * caches or validates its input, so empty or null keys go straight to the data layer.
 */
using System;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.StudentQuery;

namespace TALRENIX.LMS.BusinessLogic.StudentQuery
{
    /// <summary>
    /// 学生信息查询业务逻辑类
    /// </summary>
    public class StudentQueryLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly StudentQueryDataAccess studentQueryDal = new StudentQueryDataAccess();

        /// <summary>
        /// 平时成绩明细的数据访问类实例（SQL Server）
        /// </summary>
        private static readonly TALRENIX.LMS.DataAccess.SQLServer.StudentQuery.StudentQueryDataAccess scoreDal = new TALRENIX.LMS.DataAccess.SQLServer.StudentQuery.StudentQueryDataAccess();

        /// <summary>
        /// 学生基本信息
        /// </summary>
        public DataTable GetStudentBasicInfo(string strStudentCode)
        {
            return studentQueryDal.GetStudentBasicInfo(strStudentCode);
        }

        /// <summary>
        /// 学生入学信息
        /// </summary>
        public DataTable GetStudentPreInfo(string strStudentCode)
        {
            return studentQueryDal.GetStudentPreInfo(strStudentCode);
        }

        /// <summary>
        /// 学生电子照片信息以及照片信息
        /// </summary>
        public DataTable GetStudentPhotoInfo(string strStudentCode)
        {
            return studentQueryDal.GetStudentPhotoInfo(strStudentCode);
        }

        /// <summary>
        /// 查询学生自有信息
        /// </summary>
        public DataTable GetStudentSelfInfo(string strOpenStuNo)
        {
            // This lookup is keyed by strOpenStuNo rather than by the student code the other
            // lookups take, so callers must pass that number.
            return studentQueryDal.GetStudentSelfInfo(strOpenStuNo);
        }

        /// <summary>
        /// 获取民族对应表
        /// </summary>
        public DataTable GetNation()
        {
            // This is a lookup table with no parameters and nothing is cached here, so every call
            // reaches the database.
            return studentQueryDal.GetNation();
        }

        /// <summary>
        /// 获取政治面貌对应表
        /// </summary>
        public DataTable GetPolitics()
        {
            return studentQueryDal.GetPolitics();
        }

        /// <summary>
        /// 已注册学生基本信息
        /// </summary>
        public DataTable GetStudentPlaninfo(string strStudentCode)
        {
            return studentQueryDal.GetStudentPlaninfo(strStudentCode);
        }

        /// <summary>
        /// 得到学生计划所对应的住区设置
        /// </summary>
        public DataTable GetStudentPlanOwnerShipInfo()
        {
            return studentQueryDal.GetStudentPlanOwnerShipInfo();
        }

        /// <summary>
        /// 学费账户信息
        /// </summary>
        public DataTable GetStudentTuition(string l_sStudentCode, int l_sCurrentTerm)
        {
            // The term is an int despite the l_s prefix and is passed through as given.
            return studentQueryDal.GetStudentTuition(l_sStudentCode, l_sCurrentTerm);
        }

        /// <summary>
        /// 学生某课程在学期内的平时成绩明细
        /// </summary>
        public DataTable getScoreDetail(int courseID, string studentCode, DateTime termBeginDate, DateTime termEndDate)
        {
            // This is the only call that goes to the SQL Server layer; the two dates bound the
            // term whose detail rows come back.
            return scoreDal.getScoreDetail(courseID, studentCode, termBeginDate, termEndDate);
        }
    }
}
