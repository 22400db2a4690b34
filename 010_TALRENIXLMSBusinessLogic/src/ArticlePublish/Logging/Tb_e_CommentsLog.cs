/*
 * Writes a business log entry when a comment record is added, removed or saved. Both overloads end
 * in one call to LogHelper.WriteBusinessLog. The event is chosen from the operation, and the
 * message is a fixed label, then ": ", then the comment ID. Remove, Add and Save are the only
 * operations with an event; any other operation throws.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging
{
   static internal class Tb_e_CommentsLog
    {
        public static void WriteLog(Tb_e_Comments tb_e_Comments, BaseOperationEnum operation)
        {
           
            // The entity overload reads only CommentID, so a null entity fails here before
            // anything is logged.
            WriteLog(tb_e_Comments.CommentID, operation);
        }

        public static void WriteLog(int commentID, BaseOperationEnum operation)
        {
     
              LogHelper.WriteBusinessLog(GetTb_e_CommentsLogEvent(operation), new StringBuilder("评论编号").Append(": ")
														.Append(commentID.ToString()).ToString(), LogHelper.GetOperationName(operation));
        }

        private static LogEventEnum GetTb_e_CommentsLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_e_CommentsRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_CommentsAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_e_CommentsSave;
                default:
                    // An operation with no matching event throws before LogHelper is reached, so
                    // nothing is logged for it.
                    throw new ArgumentException("操作类型");
            }
        }

    }
}
