/*
 * Manages chat plans. Lookup by id throws when the plan is missing, and the paged, per-teacher and
 * per-student listings pass straight through to the data layer. Save checks for a room conflict,
 * writes the plan and its bookings in one transaction, and then logs. Save is the one method here
 * that coordinates both data-access objects, and it relies on the plan's ChatPlanID to choose
 * between insert and update.
 */
using System.Data;
using System.Transactions;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Chat.Exceptions;
using TALRENIX.LMS.BusinessLogic.Chat.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Chat;

namespace TALRENIX.LMS.BusinessLogic.Chat
{
    /// <summary>
    /// 表Tb_e_ChatPlan管理器类
    /// </summary>
    public class Tb_e_ChatPlanLogic
    {
        /// <summary>
        /// 表的数据层访问实现类
        /// </summary>
        private static readonly Tb_e_ChatPlanDataAccess tb_e_ChatPlanDal = new Tb_e_ChatPlanDataAccess();

        /// <summary>
        /// 预约表的数据层访问实现类
        /// </summary>
        private static readonly Tb_r_ChatBookingDataAccess tb_r_ChatBookingDal = new Tb_r_ChatBookingDataAccess();

        /// <summary>
        /// 根据主键查询实例
        /// </summary>
        /// <exception cref="Tb_e_ChatPlanNotFoundException" />
        public Tb_e_ChatPlan GetById(int chatPlanID)
        {
            Tb_e_ChatPlan tb_e_ChatPlan = tb_e_ChatPlanDal.GetById(chatPlanID);
            // A null result becomes Tb_e_ChatPlanNotFoundException, so callers such as
            // Tb_r_ChatBookingLogic can read plan properties without a null check.
            if (tb_e_ChatPlan == null)
            {
                throw new Tb_e_ChatPlanNotFoundException(chatPlanID);
            }
            return tb_e_ChatPlan;
        }

        /// <summary>
        /// 保存答疑计划（新计划添加，已有计划更新）及其指导教师、其他教师和通知内容
        /// </summary>
        /// <param name="tb_e_ChatPlan">答疑计划</param>
        /// <param name="masterTeacherID">指导教师编号</param>
        /// <param name="teacherIDs">其他教师编号串</param>
        /// <param name="smsMessage">短信通知内容</param>
        /// <param name="emailMessage">邮件通知内容</param>
        /// <exception cref="Tb_e_ChatPlanSaveException">聊天室在该时间段已被占用</exception>
        public void Save(Tb_e_ChatPlan tb_e_ChatPlan, int masterTeacherID, string teacherIDs, string smsMessage, string emailMessage)
        {
            bool result;
            // The conflict check runs before the transaction opens and is not part of it. A false
            // result means the chosen room is taken in that time slot, and nothing is written.
            tb_e_ChatPlanDal.Check(tb_e_ChatPlan, out result);
            if (!result)
            {
                throw new Tb_e_ChatPlanSaveException(tb_e_ChatPlan.ChatPlanID, "所选聊天室在该时间段已有其他答疑活动，请重新选择时间或聊天室。");
            }

            // A ChatPlanID of 0 marks a new plan. The operation is fixed here, before any write,
            // so the log after the transaction records Add or Save as chosen at this point.
            BaseOperationEnum operation = tb_e_ChatPlan.ChatPlanID == 0 ? BaseOperationEnum.Add : BaseOperationEnum.Save;
            // The plan write and the booking save share one TransactionScope. If either throws,
            // Complete is skipped and the scope is disposed without committing.
            using (TransactionScope scope = new TransactionScope())
            {
                if (operation == BaseOperationEnum.Add)
                {
                    tb_e_ChatPlanDal.Add(tb_e_ChatPlan);
                }
                else
                {
                    tb_e_ChatPlanDal.Update(tb_e_ChatPlan);
                }
                // Reads tb_e_ChatPlan.ChatPlanID after Add or Update, so for a new plan the
                // bookings use whatever id the plan object holds at that point.
                tb_r_ChatBookingDal.Save(tb_e_ChatPlan.ChatPlanID, masterTeacherID, teacherIDs, smsMessage, emailMessage);
                scope.Complete();
            }

            // Logging runs only after Complete and outside the scope, so a save that throws writes
            // no log entry.
            Tb_e_ChatPlanLog.WriteLog(tb_e_ChatPlan, operation);
        }

        /// <summary>
        /// 分页查询答疑计划，criteria为以 and 开头的过滤条件
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            return tb_e_ChatPlanDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 教师当前正在进行的答疑活动
        /// </summary>
        public DataTable GetStaringChatListForTeacher(int teacherID)
        {
            return tb_e_ChatPlanDal.GetStaringChatListForTeacher(teacherID);
        }

        /// <summary>
        /// 学生在某课程中当前可预约或进行中的答疑活动
        /// </summary>
        public DataTable GetStaringChatListForStudent(int courseID, int studentID)
        {
            return tb_e_ChatPlanDal.GetStaringChatListForStudent(courseID, studentID);
        }
    }
}
