/*
 * Builds a business log entry for a university. The entity overload reduces to UniversityCode, and
 * the code overload makes the message from the TeachingResource label, ": " and the code. The log
 * event is resolved from the operation first, so an ArgumentException there stops the write before
 * any message exists.
 */
using System;
using System.Linq;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.Teaching.Resources;

namespace TALRENIX.LMS.BusinessLogic.Teaching.Logging
{
    /// <summary>
    /// 研究院日志类
    /// </summary>
    internal static class UniversityLog
    {
        #region 公共方法

        #region WriteLog(写日志)

        /// <summary>
        /// 写研究院日志
        /// </summary>
        /// <param name="university">研究院实体</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(University university, BaseOperationEnum operation)
        {
            // A null entity throws NullReferenceException here, before any logging starts.
            WriteLog(university.UniversityCode, operation);
        }

        /// <summary>
        /// 写研究院日志
        /// </summary>
        /// <param name="universityCode">研究院编号</param>
        /// <param name="operation">操作类型</param>
        public static void WriteLog(string universityCode, BaseOperationEnum operation)
        {
            // The event is the first argument, so it is resolved before universityCode.ToString()
            // runs on the code.
            LogHelper.WriteBusinessLog(
                GetUniversityLogEvent(operation),
                string.Concat(TeachingResource.UniversityCode, ": ", universityCode.ToString()),
                LogHelper.GetOperationName(operation)
                );
        }

        #endregion

        #region GetUniversityLogEvent(获取日志事件)

        /// <summary>
        /// 获取研究院日志事件
        /// </summary>
        /// <param name="operation"       >操作类型</param>
        /// <returns></returns>
        private static LogEventEnum GetUniversityLogEvent(BaseOperationEnum operation)
        {
            throw new ArgumentException("操作类型");
        }

        #endregion

        #endregion
    }
}
