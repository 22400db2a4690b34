using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Logging
{
    internal static class Rs_e_CwCopyrightInfoLog
    {
        public static void WriteLog(Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo, BaseOperationEnum operation)
        {        
                WriteLog(rs_e_CwCopyrightInfo.CopyrightInfoID, operation);      
        }       
       
        public static void WriteLog(int copyrightInfoID, BaseOperationEnum operation)
        {
            StringBuilder contentBuilder = new StringBuilder();
            contentBuilder.Append("版权信息编号");
            contentBuilder.Append(": ");
            contentBuilder.Append(copyrightInfoID.ToString());
            LogHelper.WriteBusinessLog(GetRs_e_CwCopyrightInfoLogEvent(operation), contentBuilder.ToString(), LogHelper.GetOperationName(operation));
        }
        
       

        /// <summary>
        /// Maps only Remove, Add and Save. Any other operation throws ArgumentException, and
        /// because this runs while WriteLog evaluates its arguments, no entry is written for it.
        /// </summary>
        private static LogEventEnum GetRs_e_CwCopyrightInfoLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Rs_e_CwCopyrightInfoRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Rs_e_CwCopyrightInfoAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Rs_e_CwCopyrightInfoSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        

        
    }
}
