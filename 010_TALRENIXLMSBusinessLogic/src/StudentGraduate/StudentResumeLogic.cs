/*
 * Forwards a student's resume entity to the Oracle data-access layer to be saved, adding no checks
 * of its own.
 */
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.DataAccess.Oracle.StudentGraduate;

namespace TALRENIX.LMS.BusinessLogic.StudentGraduate
{
    /// <summary>
    /// 学生简历业务逻辑类
    /// </summary>
    public class StudentResumeLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly StudentResumeDataAccess studentResumeDal = new StudentResumeDataAccess();

        /// <summary>
        /// 保存（添加或修改）学生履历信息
        /// </summary>
        public bool OperateStudentResumeData(StudentResume studentResume)
        {
            // The result is the data layer's success flag, and any exception it throws reaches the
            // caller unchanged.
            return studentResumeDal.OperateStudentResumeData(studentResume);
        }
    }
}
