/*
 * Writes the business log entry for score compute tasks. The event comes from the operation, and
 * the message is "计算任务编号: " followed by the task's PtsComputeTaskId. Only Add is mapped, and the
 * mapping runs before the log call, so any other operation throws ArgumentException and nothing is
 * logged.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Pts;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Pts.Logging
{
    /// <summary>
    /// 成绩计算任务日志
    /// </summary>
    static class Tb_e_PtsComputeTaskLog
    {
        #region WriteLog

        /// <summary>
        /// 写成绩计算任务业务日志
        /// </summary>
        public static void WriteLog(Tb_e_PtsComputeTask tb_e_PtsComputeTask, BaseOperationEnum operation)
        {
            // A null task throws NullReferenceException when its ID is read for the message.
            LogHelper.WriteBusinessLog(GetTb_e_PtsComputeTaskLogEvent(operation),
                new StringBuilder().Append("计算任务编号").Append(": ").Append(tb_e_PtsComputeTask.PtsComputeTaskId.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        private static LogEventEnum GetTb_e_PtsComputeTaskLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_PtsComputeTaskAdd;
                // Remove, Save and every other operation are rejected here, so only task creation
                // can be logged.
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
