/*
 * Writes a business log entry for a courseware distribution (课件发放) operation, identified by its
 * course ID and courseware ID pair. The operation selects the log event, and the message lists
 * both IDs. The entity overload reads the two IDs and forwards them to the ID overload.
 */
using System;
using System.Linq;
using System.Text;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Logging
{
    /// <summary>
    /// 课件发放日志记录
    /// </summary>
    internal static class Rs_r_CoursewarePromulgateLog
    {
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="rs_r_CoursewarePromulgate">Rs_r_CoursewarePromulgate信息</param>
        /// <param name="operation">操作名称</param>
        public static void WriteLog(Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate, BaseOperationEnum operation)
        {
            // A null entity throws NullReferenceException when its IDs are read.
            WriteLog(rs_r_CoursewarePromulgate.CourseID, rs_r_CoursewarePromulgate.CoursewareID, operation);
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="courseID">课程编号</param>
        /// <param name="coursewareID">课件编号</param>
        /// <param name="operation">操作名称</param>
        public static void WriteLog(int courseID, int coursewareID, BaseOperationEnum operation)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("课程编号").Append(": ").Append(courseID);
            sb.Append(",");
            sb.Append("课件编号").Append(": ").Append(coursewareID);
            // Example: course 5 and courseware 12 give "课程编号: 5,课件编号: 12". The event is resolved
            // first, so an unsupported operation throws before LogHelper is called.
            LogHelper.WriteBusinessLog(GetRs_r_CoursewarePromulgateLogEvent(operation), sb.ToString(), LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取自动日志事件
        /// </summary>
        /// <param name="operation">操作名称</param>
        /// <returns></returns>
        private static LogEventEnum GetRs_r_CoursewarePromulgateLogEvent(BaseOperationEnum operation)
        {
            // Only Remove, Add and Save map to an event; any other value throws ArgumentException.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Rs_r_CoursewarePromulgateRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Rs_r_CoursewarePromulgateAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Rs_r_CoursewarePromulgateSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
