/*
 * Builds a business log entry for a learning center. The entity overload reduces to
 * LearningCenterCode, and the code overload makes the message from the TeachingResource label, ":
 * " and the code. The event is resolved before the message is built, so an ArgumentException from
 * that lookup means nothing is written.
 */
using System;
using System.Linq;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.Teaching.Resources;

namespace TALRENIX.LMS.BusinessLogic.Teaching.Logging
{
    /// <summary>
    /// 学习中心日志类
    /// </summary>
    internal static class LearningCenterLog
    {
        #region 公共方法

        #region WriteLog(写日志)

        /// <summary>
        /// 写学习中心日志
        /// </summary>
        /// <param name="learningCenter">学习中心实体</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(LearningCenter learningCenter, BaseOperationEnum operation)
        {
            // A null entity throws NullReferenceException before the event lookup.
            WriteLog(learningCenter.LearningCenterCode, operation);
        }

        /// <summary>
        /// 写学习中心日志
        /// </summary>
        /// <param name="learningCenterCode">学习中心编号</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(string learningCenterCode, BaseOperationEnum operation)
        {
            // The arguments are evaluated in order, so the event lookup runs before the message
            // string is built.
            LogHelper.WriteBusinessLog(
                GetLearningCenterLogEvent(operation),
                string.Concat(TeachingResource.LearningCenterCode, ": ", learningCenterCode),
                LogHelper.GetOperationName(operation)
                );
        }

        #endregion

        #region GetLearningCenterLogEvent(获取日志事件)

        /// <summary>
        /// 获取学习中心日志事件
        /// </summary>
        /// <param name="operation"       >操作类型</param>
        /// <returns></returns>
        private static LogEventEnum GetLearningCenterLogEvent(BaseOperationEnum operation)
        {
            throw new ArgumentException("操作类型");
        }

        #endregion

        #endregion
    }
}
