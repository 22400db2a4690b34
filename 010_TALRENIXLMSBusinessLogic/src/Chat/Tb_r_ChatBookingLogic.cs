/*
 * Handles chat bookings: a student books a plan or cancels a booking, bookings are read or saved,
 * and a plan's booked teachers are flattened into a string dictionary. Booking and cancelling
 * first load the plan through Tb_e_ChatPlanLogic, so a missing plan surfaces as that class's
 * not-found exception. Both also check a flag on the plan before changing any rows. Each change
 * writes a business log entry only after the data-layer call returns, so a write that throws
 * leaves no log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Chat.Exceptions;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Chat;

namespace TALRENIX.LMS.BusinessLogic.Chat
{
    /// <summary>
    /// 表Tb_r_ChatBooking管理器类
    /// </summary>
    public class Tb_r_ChatBookingLogic
    {
        /// <summary>
        /// 表的数据层访问实现类
        /// </summary>
        private static readonly Tb_r_ChatBookingDataAccess tb_r_ChatBookingDal = new Tb_r_ChatBookingDataAccess();

        /// <summary>
        /// 答疑计划管理器
        /// </summary>
        private static readonly Tb_e_ChatPlanLogic tb_e_ChatPlanLogic = new Tb_e_ChatPlanLogic();

        /// <summary>
        /// 学生预约答疑活动
        /// </summary>
        /// <param name="chatPlanID">答疑计划编号</param>
        /// <param name="userID">学生用户编号</param>
        /// <exception cref="Tb_r_ChatBookingForbidden">已停止预约或已预约过</exception>
        public void ChatBooking(int chatPlanID, int userID)
        {
            // GetById throws Tb_e_ChatPlanNotFoundException for an unknown plan, so CanBooking is
            // read without a null check.
            Tb_e_ChatPlan plan = tb_e_ChatPlanLogic.GetById(chatPlanID);
            if (!plan.CanBooking)
            {
                throw new Tb_r_ChatBookingForbidden("该答疑活动已停止预约。");
            }
            // The duplicate check loads every booking of the plan and compares UserID in memory.
            // Any existing booking with this UserID blocks a new one, whatever its UserType.
            List<Tb_r_ChatBooking> bookings = tb_r_ChatBookingDal.GetAll(chatPlanID);
            if (bookings.Exists(delegate(Tb_r_ChatBooking b) { return b.UserID == userID; }))
            {
                throw new Tb_r_ChatBookingForbidden("您已预约过该答疑活动。");
            }

            Tb_r_ChatBooking booking = new Tb_r_ChatBooking();
            booking.ChatPlanID = chatPlanID;
            booking.UserID = userID;
            // Bookings made through this method are always stored with UserType student and the
            // current local time.
            booking.UserType = "student";
            booking.CreateTime = DateTime.Now;
            tb_r_ChatBookingDal.Add(booking);
            // The log text carries both ids; for example, plan 5 and user 42 give 答疑计划编号: 5, 用户编号:
            // 42.
            LogHelper.WriteBusinessLog(LogEventEnum.Tb_r_ChatBookingAdd,
                string.Format("答疑计划编号: {0}, 用户编号: {1}", chatPlanID, userID),
                LogHelper.GetOperationName(BaseOperationEnum.Add));
        }

        /// <summary>
        /// 取消预约
        /// </summary>
        /// <param name="chatBookingID">预约编号（答疑活动列表行的 ChatBookingID）</param>
        /// <exception cref="Tb_r_ChatBookingNotFoundException" />
        /// <exception cref="Tb_r_ChatBookingForbidden">答疑活动已结束</exception>
        public void ChatCancelBooking(int chatBookingID)
        {
            Tb_r_ChatBooking booking = tb_r_ChatBookingDal.GetById(chatBookingID);
            // A missing booking throws here, while a missing plan throws inside
            // Tb_e_ChatPlanLogic.GetById on the next check.
            if (booking == null)
            {
                throw new Tb_r_ChatBookingNotFoundException(chatBookingID);
            }
            // Removal is allowed only while the plan's CanCancelBooking is true. Otherwise the
            // booking stays and nothing is logged.
            if (!tb_e_ChatPlanLogic.GetById(booking.ChatPlanID).CanCancelBooking)
            {
                throw new Tb_r_ChatBookingForbidden(chatBookingID, "该答疑活动已结束，不能取消预约。");
            }
            tb_r_ChatBookingDal.Remove(chatBookingID);
            LogHelper.WriteBusinessLog(LogEventEnum.Tb_r_ChatBookingRemove,
                string.Concat("预约编号: ", chatBookingID.ToString()),
                LogHelper.GetOperationName(BaseOperationEnum.Remove));
        }

        /// <summary>
        /// 用户对答疑计划的预约，没有预约时返回null
        /// </summary>
        public Tb_r_ChatBooking GetById(int chatPlanID, int userID)
        {
            return tb_r_ChatBookingDal.GetById(chatPlanID, userID);
        }

        /// <summary>
        /// 保存预约
        /// </summary>
        public void Save(Tb_r_ChatBooking tb_r_ChatBooking)
        {
            tb_r_ChatBookingDal.Save(tb_r_ChatBooking);
            // The log uses the ChatBookingID held on the object after Save returns.
            LogHelper.WriteBusinessLog(LogEventEnum.Tb_r_ChatBookingSave,
                string.Concat("预约编号: ", tb_r_ChatBooking.ChatBookingID.ToString()),
                LogHelper.GetOperationName(BaseOperationEnum.Save));
        }

        /// <summary>
        /// 答疑计划已预约的教师：指导教师（UserType 为 admin）和其他教师的登录名、姓名与编号，
        /// 键为 masterTeacherLoginName、masterTeacherRealName、masterTeacherID、otherTeacherLoginNames、
        /// otherTeacherRealNames、otherTeacherIDs，多个值以逗号分隔
        /// </summary>
        public IDictionary<string, string> GetBookedTeacherInfoDictionary(int chatPlanID)
        {
            // Rows are split by UserType. A row whose UserType equals admin, ignoring case, fills
            // the master fields, and any other row is appended to the other lists. With several
            // admin rows the last one wins, and with none the master values stay empty strings.
            // For example, rows (admin, t1, id 7), (teacher, t2, id 8) and (teacher, t3, id 9)
            // give masterTeacherID 7 and otherTeacherIDs 8,9.
            DataTable teachers = tb_r_ChatBookingDal.GetBookedTeacherList(chatPlanID);
            string masterLoginName = string.Empty, masterRealName = string.Empty, masterID = string.Empty;
            List<string> otherLoginNames = new List<string>(), otherRealNames = new List<string>(), otherIDs = new List<string>();
            foreach (DataRow row in teachers.Rows)
            {
                if (string.Equals(row["UserType"].ToString(), "admin", StringComparison.OrdinalIgnoreCase))
                {
                    masterLoginName = row["LoginName"].ToString();
                    masterRealName = row["RealName"].ToString();
                    masterID = row["UserID"].ToString();
                }
                else
                {
                    otherLoginNames.Add(row["LoginName"].ToString());
                    otherRealNames.Add(row["RealName"].ToString());
                    otherIDs.Add(row["UserID"].ToString());
                }
            }

            // All six keys are always present, even when the table has no rows. List values are
            // joined with commas and no spaces, in table row order.
            IDictionary<string, string> teacherDic = new Dictionary<string, string>();
            teacherDic["masterTeacherLoginName"] = masterLoginName;
            teacherDic["masterTeacherRealName"] = masterRealName;
            teacherDic["masterTeacherID"] = masterID;
            teacherDic["otherTeacherLoginNames"] = string.Join(",", otherLoginNames.ToArray());
            teacherDic["otherTeacherRealNames"] = string.Join(",", otherRealNames.ToArray());
            teacherDic["otherTeacherIDs"] = string.Join(",", otherIDs.ToArray());
            return teacherDic;
        }
    }
}
