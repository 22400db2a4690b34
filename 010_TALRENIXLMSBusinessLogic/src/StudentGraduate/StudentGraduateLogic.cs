/*
 * Business layer for graduation management that passes each request straight to the Oracle
 * graduation data-access class. Read methods return that class's DataTable unchanged: batches, a
 * student's graduation record, comments, basic data, rewards and punishments, elective courses,
 * conditions, thesis materials and estimates. Write methods pass a Hashtable or a status code
 * through and return its success flag together with its out message. Each method builds its own
 * data-access object, so the class holds no state between calls.
 */
using TALRENIX.LMS.DataAccess.Oracle.StudentGraduate;
using System.Data;
using System.Collections;

namespace TALRENIX.LMS.BusinessLogic.StudentGraduate
{
    /// <summary>
    /// 说明：毕业管理办理逻辑类
    /// </summary>
    public class StudentGraduateLogic
    {
        /// <summary>
        /// 获取批次的所有数据
        /// </summary>
        /// <param name="l_universityId">学校ID</param>
        /// <param name="l_status">状态</param>
        /// <param name="l_bOnlyActive">是否是当前状态</param>
        /// <returns>返回数据集</returns>
        public DataTable GetGraduateBatchsInfo(string l_universityId, string l_status, bool l_bOnlyActive)
        {
            // A fresh data-access object per call, with university ID, status and active-only flag
            // passed on as given. No filtering or checking is done here.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetGraduateBatchsInfo(l_universityId, l_status, l_bOnlyActive);
        }

        /// <summary>
        /// 获取毕业学生所有的信息数据
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        /// <returns>返回数据集</returns>
        public DataTable GetGraduateStudentDataInfo(string l_sStudentCode)
        {
            // Only the student code is passed on; an empty or unknown code gets whatever result
            // the data layer produces.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetGraduateStudentDataInfo(l_sStudentCode);
        }

        /// <summary>
        /// 获取一个学生的评语字典数据
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        /// <returns>评语的信息数据</returns>
        public DataTable GetStudentCommentDataInfo(string l_sStudentCode)
        {
            // Same per-call data-access pattern, returning the student's comment data unchanged.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetStudentCommentDataInfo(l_sStudentCode);
        }

        /// <summary>
        /// 获取学生的基本信息内容
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        /// <returns>学生基本信息数据集合</returns>
        public DataTable GetStudentAllInfoByCode(string l_sStudentCode)
        {
            // Basic student data, forwarded without change.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetStudentAllInfoByCode(l_sStudentCode);
        }

        /// <summary>
        /// 获取一个学生的奖惩记录集合
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        /// <returns>返回一个奖惩记录集合</returns>
        public DataTable GetRewardsPunishmentsByStuCode(string l_sStudentCode)
        {
            // Reward and punishment rows are returned exactly as the data layer builds them.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetRewardsPunishmentsByStuCode(l_sStudentCode);
        }

        /// <summary>
        /// 获取一个学生选修课信息
        /// </summary>
        /// <param name="l_sStudentCode">学生学格</param>
        /// <returns>返回选修课的信息</returns>
        public DataTable GetSelectCourseByStuCode(string l_sStudentCode)
        {
            // Elective-course rows for the student code, forwarded as is.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetSelectCourseByStuCode(l_sStudentCode);
        }

        /// <summary>
        /// 获取学生毕业信息表信息
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        /// <returns>学生毕业信息表信息</returns>
        public DataTable GetStudentGraduateInfoData(string l_sStudentCode)
        {
            // The student's graduation record table, forwarded without post-processing.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetStudentGraduateInfoData(l_sStudentCode);

        }

        /// <summary>
        /// 获取学生毕业条件数据信息
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        public DataTable GetStudentGraduateConditionData(string l_sStudentCode)
        {
            // This overload takes no type code; the overload below adds one to narrow the
            // condition data.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetStudentGraduateConditionData(l_sStudentCode);
        }

        /// <summary>
        /// 根据类型获取对应的条件数据
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        /// <param name="l_ConditionTypeCode">条件类型编码</param>
        public DataTable GetStudentGraduateConditionData(string l_sStudentCode, string l_ConditionTypeCode)
        {
            // The condition-type code is passed along with the student code; how it filters rows
            // is decided in the data layer.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetStudentGraduateConditionData(l_sStudentCode, l_ConditionTypeCode);
        }

        /// <summary>
        /// 获取学生论文资料信息
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        /// <returns>返回一个数据集</returns>
        public DataTable GetStudentGraduateStuPaperStuffData(string l_sStudentCode)
        {
            // Thesis-material data for the student, forwarded unchanged.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetStudentGraduateStuPaperStuffData(l_sStudentCode);
        }

        /// <summary>
        /// 学生所有的估计数据信息
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        /// <returns>返回一个数据集</returns>
        public DataTable GetStudentGraduateEstimatedinfoData(string l_sStudentCode)
        {
            // Estimate data for the student, forwarded unchanged.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.GetStudentGraduateEstimatedinfoData(l_sStudentCode);
        }

        /// <summary>
        /// 创建student_graduate数据
        /// </summary>
        /// <param name="l_hSelfCommand">需要保存的数据信息</param>
        /// <param name="l_sOperateInfo">操作返回的信息</param>
        /// <returns>成功或失败</returns>
        public bool SetStudentGraduteInfo(Hashtable l_hSelfCommand, out string l_sOperateInfo)
        {
            // The Hashtable is handed over unread, so its keys must match what the data layer
            // expects. The out message and the bool both come straight from that call.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.SetStudentGraduteInfo(l_hSelfCommand, out l_sOperateInfo);
        }

        /// <summary>
        /// 设置学生毕业材料的状态code
        /// </summary>
        /// <param name="l_sStudentCode">学生编码</param>
        /// <param name="l_sStuApplyStatus">毕业条件的申请状态code</param>
        /// <param name="l_sOperateInfo">操作返回的信息</param>
        /// <returns>成功或失败</returns>
        public bool SetStudentGraduateApplyStatus(string l_sStudentCode, string l_sStuApplyStatus, out string l_sOperateInfo)
        {
            // The student code and the new apply-status code pass through. Success and the message
            // are reported only through the return value and the out parameter.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.SetStudentGraduateApplyStatus(l_sStudentCode, l_sStuApplyStatus, out l_sOperateInfo);
        }

        /// <summary>
        /// 录入学生自己证言
        /// </summary>
        /// <param name="l_hSelfCommand">自己学生毕业的信息</param>
        /// <param name="l_sOperateInfo">操作返回的信息</param>
        /// <returns>成功或失败</returns>
        public bool SetStudentSelfCommand(Hashtable l_hSelfCommand, out string l_sOperateInfo)
        {
            // The self-statement Hashtable is forwarded unread; the result flag and out message
            // come from the data layer.
            StudentGraduateDataAccess gradaccess = new StudentGraduateDataAccess();
            return gradaccess.SetStudentSelfCommand(l_hSelfCommand, out l_sOperateInfo);
        }
    }

}
