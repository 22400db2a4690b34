/*
 * Handles degree applications through one static Oracle data-access object that all instances
 * share. Each method forwards its arguments to one data-access method. Some names differ:
 * getStudentDegreeCondition calls getStudentDegreeConditionData. There are two batch queries:
 * GetDegreeBatchs filters with bools, getDegreeBatch with strings. Write methods report their
 * outcome through an out message.
 */
using System.Collections;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.StudentGraduate;

namespace TALRENIX.LMS.BusinessLogic.StudentGraduate
{
    /// <summary>
    /// 学位申请业务逻辑类
    /// </summary>
    public class StudentDegreeLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly StudentDegreeDataAccess studentDegreeDal = new StudentDegreeDataAccess();

        /// <summary>
        /// 获取学位批次明细
        /// </summary>
        public DataTable GetDegreeBatchs(string l_sUniversityCode, string l_sStatus, bool l_bOnlyActive, bool l_bOnlyApplyDate)
        {
            // l_bOnlyActive and l_bOnlyApplyDate are passed as bools, unlike the string filters of
            // getDegreeBatch.
            return studentDegreeDal.GetDegreeBatchs(l_sUniversityCode, l_sStatus, l_bOnlyActive, l_bOnlyApplyDate);
        }

        /// <summary>
        /// 学生学位申请情况
        /// </summary>
        public DataTable GetDegreeStudentInfo(string l_sStudentCode)
        {
            // The student's degree application status rows.
            return studentDegreeDal.GetDegreeStudentInfo(l_sStudentCode);
        }

        /// <summary>
        /// 学位学历申请条件
        /// </summary>
        public DataTable GetStudentDegreeConditionInfo(string l_sStudentCode, int l_iGraduateType)
        {
            // Condition rows for the given student and graduation type.
            return studentDegreeDal.GetStudentDegreeConditionInfo(l_sStudentCode, l_iGraduateType);
        }

        /// <summary>
        /// 操作学生学位申请
        /// </summary>
        public bool OpereteStudentApplyDegree(Hashtable l_hSelfCommand, out string l_sOperateInfo)
        {
            // Returns the data layer's bool. l_sOperateInfo is always assigned by the out call and
            // carries its message, which the caller can show whether the result is true or false.
            return studentDegreeDal.OpereteStudentApplyDegree(l_hSelfCommand, out l_sOperateInfo);
        }

        /// <summary>
        /// 获取学生学位学历得分，根据学士申请条件
        /// </summary>
        public DataTable getStudentDegreeCondition(string l_sStudentCode)
        {
            // Forwards to getStudentDegreeConditionData, whose name differs from this method's.
            return studentDegreeDal.getStudentDegreeConditionData(l_sStudentCode);
        }

        /// <summary>
        /// 获取学位申请批次（参数可以按是否是有效批次进行过滤，是否允许报名过滤）
        /// </summary>
        public DataTable getDegreeBatch(string l_sUniversityCode, string l_sStatus, string l_sAllowApply)
        {
            // Status and allow-apply filters are passed as strings, so their accepted values are
            // set by the data layer.
            return studentDegreeDal.getDegreeBatchData(l_sUniversityCode, l_sStatus, l_sAllowApply);
        }

        /// <summary>
        /// 获取学生的学位申请信息
        /// </summary>
        public DataTable getStudentDegreeApplyInfoData(string l_sStudentCode)
        {
            // The student's stored degree application.
            return studentDegreeDal.getStudentDegreeApplyInfoData(l_sStudentCode);
        }

        /// <summary>
        /// 增加学生的学位申请信息
        /// </summary>
        public DataTable setStudentApply(Hashtable ht, out string _Message)
        {
            // Adds an application. The data layer fills both the returned DataTable and _Message,
            // so the caller should check both.
            return studentDegreeDal.setStudentApplyData(ht, out _Message);
        }

        /// <summary>
        /// 删除学生的学位申请信息
        /// </summary>
        public DataTable deleteApply(Hashtable ht, out string _Message)
        {
            // Deletes an application. The result and _Message come straight from deleteApplyData.
            return studentDegreeDal.deleteApplyData(ht, out _Message);
        }
    }
}
