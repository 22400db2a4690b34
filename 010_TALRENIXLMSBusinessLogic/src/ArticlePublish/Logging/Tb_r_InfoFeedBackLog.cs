/*
 * Writes a business log entry for a feedback record. The entity overload reduces to the record's
 * ID. The ID overload builds a labelled content string. The private mapper turns the generic
 * operation into this record's log event, and LogHelper writes the entry.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging
{
    internal static class Tb_r_InfoFeedBackLog
    {
        /// <summary>
        /// Reads FeedBackID from the entity, so a null entity throws NullReferenceException before
        /// anything is logged.
        /// </summary>
        public static void WriteLog(Tb_r_InfoFeedBack tb_r_InfoFeedBack, BaseOperationEnum operation)
        {        
                WriteLog(tb_r_InfoFeedBack.FeedBackID, operation);      
        }       
       
        public static void WriteLog(int feedBackID, BaseOperationEnum operation)
        {
            StringBuilder contentBuilder = new StringBuilder();
            contentBuilder.Append("反馈编号");
            contentBuilder.Append(": ");
            contentBuilder.Append(feedBackID.ToString());
            // The event is resolved as an argument before WriteBusinessLog runs, so an unmapped
            // operation throws and nothing is written. For ID 42 the content is the fixed label,
            // then ": ", then "42".
            LogHelper.WriteBusinessLog(GetTb_r_InfoFeedBackLogEvent(operation), contentBuilder.ToString(), LogHelper.GetOperationName(operation));
        }
        
       

        private static LogEventEnum GetTb_r_InfoFeedBackLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_r_InfoFeedBackRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_r_InfoFeedBackAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_r_InfoFeedBackSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        

        
    }
}
