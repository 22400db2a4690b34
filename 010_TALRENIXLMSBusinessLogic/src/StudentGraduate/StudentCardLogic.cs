/*
 * Looks up student-card data through one static Oracle data-access object that all instances
 * share, with two overloads that pass their strings straight to the data layer.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.StudentGraduate;

namespace TALRENIX.LMS.BusinessLogic.StudentGraduate
{
    /// <summary>
    /// 学生证业务逻辑类
    /// </summary>
    public class StudentCardLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly StudentCardDataAccess studentCardDal = new StudentCardDataAccess();

        /// <summary>
        /// 按姓名、学号、证件号和证件类型查询学生证信息
        /// </summary>
        public DataTable GetStudentCardInfo(string l_sRealName, string l_sOpenStuNO, string l_sCertificateNO, string l_sCardType)
        {
            // All four criteria go through unchanged; how empty values are handled is up to the
            // data layer.
            return studentCardDal.GetStudentCardInfo(l_sRealName, l_sOpenStuNO, l_sCertificateNO, l_sCardType);
        }

        /// <summary>
        /// 根据学号获取学生证信息
        /// </summary>
        public DataTable GetStudentCardInfo(string l_sStudentCode)
        {
            // Lookup by student number alone, returned as the data layer's DataTable.
            return studentCardDal.GetStudentCardInfo(l_sStudentCode);
        }
    }
}
