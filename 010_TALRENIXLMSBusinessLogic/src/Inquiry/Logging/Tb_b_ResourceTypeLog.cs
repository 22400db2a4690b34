/*
 * Writes a business log entry when a resource type changes, identified by its string code. The
 * entity overload forwards the code, the string overload builds a labelled content string, and the
 * mapper picks the log event for the operation before LogHelper writes it.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Logging
{
    internal static class Tb_b_ResourceTypeLog
    {
        public static void WriteLog(Tb_b_ResourceType tb_b_ResourceType, BaseOperationEnum operation)
        {        
                WriteLog(tb_b_ResourceType.ResourceTypeCode, operation);      
        }       
       
        /// <summary>
        /// Calls ToString on the code, so a null code throws NullReferenceException before logging.
        /// Code "X1" yields the label, then ": ", then "X1".
        /// </summary>
        public static void WriteLog(string resourceTypeCode, BaseOperationEnum operation)
        {
            StringBuilder contentBuilder = new StringBuilder();
            contentBuilder.Append("资源类型代码");
            contentBuilder.Append(": ");
            contentBuilder.Append(resourceTypeCode.ToString());
            LogHelper.WriteBusinessLog(GetTb_b_ResourceTypeLogEvent(operation), contentBuilder.ToString(), LogHelper.GetOperationName(operation));
        }
        
       

        /// <summary>
        /// Only Remove, Add and Save have events. Other operations throw ArgumentException while
        /// WriteLog is still building its call, so nothing is logged.
        /// </summary>
        private static LogEventEnum GetTb_b_ResourceTypeLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_b_ResourceTypeRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_b_ResourceTypeAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_b_ResourceTypeSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        

        
    }
}
