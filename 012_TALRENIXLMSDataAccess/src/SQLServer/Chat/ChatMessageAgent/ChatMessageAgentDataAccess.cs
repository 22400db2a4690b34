/*
 * Sends a message to a course and cancels that sending, each through one stored procedure that
 * returns nothing to the caller. Both methods follow one pattern: they look up a parameter array
 * in SqlHelperParameterCache under the connection string and procedure name, build and cache it
 * when none is found, then set values by array position and run ExecuteNonQuery. Because values
 * are set by index, the order in which the parameters are created is what binds each argument to
 * its procedure parameter.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data; 
using TALRENIX.LMS.BusinessEntities.Chat.SelectOption; 
namespace TALRENIX.LMS.DataAccess.SQLServer.Chat.ChatMessageAgent
{
    public class ChatMessageAgentDataAccess
    {

        /// <summary>
        /// 根据课程发送消息
        /// </summary>
        public void AddMessage(int MessageType,string MsgTitle,string Msg,int JobID,int CourseID,int TeacherID)
        {
            // The six parameters are matched to arguments only by position, from index 0
            // (MessageType) to index 5 (TeacherID), so reordering the array without the
            // assignments below sends values to the wrong procedure parameters.
            string spName = "Pr_ChatMessage_SendByCourse";

            List<Entity> list = new List<Entity>();
            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (sqlParams == null)
            {
                // @MessageTitle is declared as VarChar 200, so SqlParameter cuts a 250-character
                // title to its first 200 characters before sending; @Message is declared as Text
                // with size 4000.
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@MessageType",SqlDbType.Int),
                                                    new SqlParameter("@MessageTitle",SqlDbType.VarChar,200),
                                                    new SqlParameter("@Message",SqlDbType.Text,4000),
                                                    new SqlParameter("@JobID",SqlDbType.Int),
                                                    new SqlParameter("@CourseID",SqlDbType.Int),
                                                    new SqlParameter("@TeacherID",SqlDbType.Int)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, sqlParams);
            }

            sqlParams[0].Value = MessageType;
            sqlParams[1].Value = MsgTitle;
            sqlParams[2].Value = Msg;
            sqlParams[3].Value = JobID;
            sqlParams[4].Value = CourseID;
            sqlParams[5].Value = TeacherID; 
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, sqlParams);
        }


        /// <summary>
        /// 取消消息发送
        /// </summary>
        public void CancelMessage(int JobID, int CourseID, int TeacherID)
        {
            // The cancel call is identified only by the job, course and teacher IDs at indexes 0
            // to 2, the same three values AddMessage receives as its last three arguments.
            string spName = "Pr_ChatMessage_Cancel";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@JobID",SqlDbType.Int),
                                                    new SqlParameter("@CourseID",SqlDbType.Int),
                                                    new SqlParameter("@TeacherID",SqlDbType.Int)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, sqlParams);
            }

            sqlParams[0].Value = JobID;
            sqlParams[1].Value = CourseID;
            sqlParams[2].Value = TeacherID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, sqlParams);
        }  
    }
}
