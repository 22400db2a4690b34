/*
 * Asks the database to send offline-homework notices to students of a course, using one stored
 * procedure for each group of students. The three private senders build the same six parameters
 * and differ only in the procedure they call. The public methods choose the channel from
 * MessageType and pass the title and body through. SMS variants take no title and send a fixed
 * one. Every send is a single ExecuteNonQuery on the LMSWrite connection with a freshly built
 * parameter array.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.OfflineHw;

namespace TALRENIX.LMS.DataAccess.SQLServer.OfflineHw
{
    public class OfflineHwMessageDataAccess
    {
        #region 公共
        private enum MessageType
        {
            NetworkMessage = 1,
            Sms = 2,
            Email = 3
        }
        #endregion
        #region 有提交的学生

        private void SendToStudentByCourse(MessageType messageType, string messageTitle, string message, int homeworkId, int courseId, int teacherId)
        {
            string storeProcName = "dbo.Pr_OfflineHwMessage_SendToStudentByCourse";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@MessageType",SqlDbType.Int),
                new SqlParameter("@MessageTitle",SqlDbType.VarChar,200),
                new SqlParameter("@Message",SqlDbType.Text),
                new SqlParameter("@JobID",SqlDbType.Int),
                new SqlParameter("@CourseID",SqlDbType.Int),
                new SqlParameter("@TeacherID",SqlDbType.Int)
            };

            // The enum goes out as its integer, e.g. Email becomes 3.
            parameters[0].Value = (int)messageType;
            if (messageTitle != null)
            {
                parameters[1].Value = messageTitle;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            // Unlike the title, a null message is not converted to DBNull, and ADO.NET treats a
            // null Value as not supplied.
            parameters[2].Value = message;
            parameters[3].Value = homeworkId;
            parameters[4].Value = courseId;
            parameters[5].Value = teacherId;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storeProcName, parameters);
        }

        public void SendSmsToStudentByCourse(string message, int homeworkId, int courseId, int teacherId)
        {
            // Callers cannot set an SMS title; this fixed string always fills @MessageTitle.
            SendToStudentByCourse(MessageType.Sms, "离线作业消息", message, homeworkId, courseId, teacherId);
        }

        public void SendEmailToStudentByCourse(string messageTitle, string message, int homeworkId, int courseId, int teacherId)
        {
            // The caller's title is passed on and may be null, in which case it is sent as DBNull.
            SendToStudentByCourse(MessageType.Email, messageTitle, message, homeworkId, courseId, teacherId);
        }

        public void SendNetworkMessageToStudentByCourse(string messageTitle, string message, int homeworkId, int courseId, int teacherId)
        {
            SendToStudentByCourse(MessageType.NetworkMessage, messageTitle, message, homeworkId, courseId, teacherId);
        }

        #endregion
        #region 未下载的学生

        /// <summary>
        /// Same parameter layout and null handling as SendToStudentByCourse; only the procedure
        /// name differs. A change to the parameter list must therefore be repeated in all three
        /// private senders.
        /// </summary>
        private void SendToUndownloadStudentByCourse(MessageType messageType, string messageTitle, string message, int homeworkId, int courseId, int teacherId)
        {
            string storeProcName = "dbo.Pr_OfflineHwMessage_SendToUndownloadStudentByCourse";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@MessageType",SqlDbType.Int),
                new SqlParameter("@MessageTitle",SqlDbType.VarChar,200),
                new SqlParameter("@Message",SqlDbType.Text),
                new SqlParameter("@JobID",SqlDbType.Int),
                new SqlParameter("@CourseID",SqlDbType.Int),
                new SqlParameter("@TeacherID",SqlDbType.Int)
            };

            parameters[0].Value = (int)messageType;
            if (messageTitle != null)
            {
                parameters[1].Value = messageTitle;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            parameters[2].Value = message;
            parameters[3].Value = homeworkId;
            parameters[4].Value = courseId;
            parameters[5].Value = teacherId;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storeProcName, parameters);
        }

        public void SendSmsToUndownloadStudentByCourse(string message, int homeworkId, int courseId, int teacherId)
        {
            // The same fixed title as the other SMS sends fills @MessageTitle.
            SendToUndownloadStudentByCourse(MessageType.Sms, "离线作业消息", message, homeworkId, courseId, teacherId);
        }

        public void SendEmailToUndownloadStudentByCourse(string messageTitle, string message, int homeworkId, int courseId, int teacherId)
        {
            SendToUndownloadStudentByCourse(MessageType.Email, messageTitle, message, homeworkId, courseId, teacherId);
        }

        public void SendNetworkMessageToUndownloadStudentByCourse(string messageTitle, string message, int homeworkId, int courseId, int teacherId)
        {
            SendToUndownloadStudentByCourse(MessageType.NetworkMessage, messageTitle, message, homeworkId, courseId, teacherId);
        }

        #endregion

        #region 下载但未提交的学生

        /// <summary>
        /// Third copy of the shared mapping; it calls the procedure for students who downloaded the
        /// homework but have not submitted it.
        /// </summary>
        private void SendToUnsubmitStudentByCourse(MessageType messageType, string messageTitle, string message, int homeworkId, int courseId, int teacherId)
        {
            string storeProcName = "dbo.Pr_OfflineHwMessage_SendToUnsubmitStudentByCourse";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@MessageType",SqlDbType.Int),
                new SqlParameter("@MessageTitle",SqlDbType.VarChar,200),
                new SqlParameter("@Message",SqlDbType.Text),
                new SqlParameter("@JobID",SqlDbType.Int),
                new SqlParameter("@CourseID",SqlDbType.Int),
                new SqlParameter("@TeacherID",SqlDbType.Int)
            };

            parameters[0].Value = (int)messageType;
            if (messageTitle != null)
            {
                parameters[1].Value = messageTitle;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            parameters[2].Value = message;
            parameters[3].Value = homeworkId;
            parameters[4].Value = courseId;
            parameters[5].Value = teacherId;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storeProcName, parameters);
        }

        public void SendSmsToUnsubmitStudentByCourse(string message, int homeworkId, int courseId, int teacherId)
        {
            // Fixed SMS title again, so all three SMS paths send identical titles.
            SendToUnsubmitStudentByCourse(MessageType.Sms, "离线作业消息", message, homeworkId, courseId, teacherId);
        }

        public void SendEmailToUnsubmitStudentByCourse(string messageTitle, string message, int homeworkId, int courseId, int teacherId)
        {
            SendToUnsubmitStudentByCourse(MessageType.Email, messageTitle, message, homeworkId, courseId, teacherId);
        }

        public void SendNetworkMessageToUnsubmitStudentByCourse(string messageTitle, string message, int homeworkId, int courseId, int teacherId)
        {
            // The network message passes the caller's title through, with the same DBNull handling
            // when it is null.
            SendToUnsubmitStudentByCourse(MessageType.NetworkMessage, messageTitle, message, homeworkId, courseId, teacherId);
        }

        #endregion
    }
}
