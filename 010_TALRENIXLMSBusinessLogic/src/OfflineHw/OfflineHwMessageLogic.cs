/*
 * Sends homework reminders for one course assignment to two groups of students: those who have not
 * downloaded it and those who have not submitted it. Each group can get an SMS, an email and an
 * in-site message. Each boolean switches one channel on, and each switched-on channel becomes one
 * call to a shared static data-access object. The flags are independent, and a text whose flag is
 * false is never read.
 */
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw
{
    /// <summary>
    /// 离线作业提醒信息业务逻辑类：通过短信、邮件或站内信提醒课程学生
    /// </summary>
    public class OfflineHwMessageLogic
    {
        /// <summary>
        /// 表的数据层访问实现类
        /// </summary>
        private static readonly OfflineHwMessageDataAccess offlineHwMessageDal = new OfflineHwMessageDataAccess();

        /// <summary>
        /// 向课程中未下载（第一组参数）或未提交（第二组参数）作业的学生发送所选的提醒
        /// </summary>
        /// <param name="homeworkId">作业编号</param>
        /// <param name="courseId">课程编号</param>
        /// <param name="teacherId">教师编号</param>
        public void SendToUndownloadOrUnsubmitStudentByCourse(int homeworkId, int courseId, int teacherId,
            bool isSmsToUndownload, string smsToUndownload,
            bool isEmailToUndownload, string emailTitleToUndownload, string emailToUndownload,
            bool isMessageToUndownload, string messageTitleToUndownload, string messageToUndownload,
            bool isSmsToUnsubmit, string smsToUnsubmit,
            bool isEmailToUnsubmit, string emailTitleToUnsubmit, string emailToUnsubmit,
            bool isMessageToUnsubmit, string messageTitleToUnsubmit, string messageToUnsubmit)
        {
            // The six checks run in a fixed order: SMS, then email, then in-site message, first
            // for the not-downloaded group and then for the not-submitted group. If one call
            // throws, none of the later channels is reached. If every flag is false, the method
            // does nothing.
            if (isSmsToUndownload)
            {
                offlineHwMessageDal.SendSmsToUndownloadStudentByCourse(smsToUndownload, homeworkId, courseId, teacherId);
            }
            if (isEmailToUndownload)
            {
                offlineHwMessageDal.SendEmailToUndownloadStudentByCourse(emailTitleToUndownload, emailToUndownload, homeworkId, courseId, teacherId);
            }
            if (isMessageToUndownload)
            {
                offlineHwMessageDal.SendNetworkMessageToUndownloadStudentByCourse(messageTitleToUndownload, messageToUndownload, homeworkId, courseId, teacherId);
            }
            // The not-submitted sends mirror the not-downloaded ones and use the same homework,
            // course and teacher ids. Only the email and in-site message calls take a title, so a
            // title given for SMS has no parameter to go to.
            if (isSmsToUnsubmit)
            {
                offlineHwMessageDal.SendSmsToUnsubmitStudentByCourse(smsToUnsubmit, homeworkId, courseId, teacherId);
            }
            if (isEmailToUnsubmit)
            {
                offlineHwMessageDal.SendEmailToUnsubmitStudentByCourse(emailTitleToUnsubmit, emailToUnsubmit, homeworkId, courseId, teacherId);
            }
            if (isMessageToUnsubmit)
            {
                offlineHwMessageDal.SendNetworkMessageToUnsubmitStudentByCourse(messageTitleToUnsubmit, messageToUnsubmit, homeworkId, courseId, teacherId);
            }
        }
    }
}
