/*
 * Writes a business log entry for a user-log record, keyed by its LogID. Add is the only operation
 * mapped to an event; any other operation throws ArgumentException before anything is written.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.BusinessLogic.User.Logging
{
   static internal class Tb_e_UserLogLog
    {
        public static void WriteLog(Tb_e_UserLog tb_e_UserLog, BaseOperationEnum operation)
        {
            // Reads only LogID, so a null entity throws here.
            WriteLog(tb_e_UserLog.LogID, operation);
        }

        public static void WriteLog(int logID, BaseOperationEnum operation)
        {
     
              // The label starts out empty, so the message is just ": " followed by the ID. For
              // example, LogID 42 gives ": 42".
              LogHelper.WriteBusinessLog(GetTb_e_UserLogLogEvent(operation), new StringBuilder("").Append(": ")
														.Append(logID.ToString()).ToString(), LogHelper.GetOperationName(operation));
        }

        private static LogEventEnum GetTb_e_UserLogLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_UserLogAdd;
                default:
                    // Remove and Save are not mapped here and end up in this throw.
                    throw new ArgumentException("操作类型");
            }
        }

    }
}
