/*
 * Writes business-log entries for query publish objects, all under the same Add, Remove or Save
 * event chosen from the operation. Records can be identified in three ways: by the publish ID (the
 * entity overload forwards QueryPublishID), by a query ID plus resource type, or by a resource
 * code plus resource type. Each overload builds its own labelled message and passes it to
 * LogHelper together with the operation name.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.Inquiry;


namespace TALRENIX.LMS.BusinessLogic.Inquiry.Logging
{
    internal static class Tb_r_QueryPublishObjectLog
    {
        #region 调查发布对象日志

        public static void WriteLog(Tb_r_QueryPublishObject tb_r_QueryPublishObject, BaseOperationEnum operation)
        {
            WriteLog(tb_r_QueryPublishObject.QueryPublishID, operation);
        }

        public static void WriteLog(int queryPublishID, BaseOperationEnum operation)
        {
            LogHelper.WriteBusinessLog(GetTb_r_QueryPublishObjectLogEvent(operation),
                new StringBuilder()
                .Append("调查发布对象编号").Append(": ").Append(queryPublishID.ToString()).ToString(),
                LogHelper.GetOperationName(operation)
                );
        }

        /// <summary>
        /// Used when records are addressed by question set and resource type rather than by a
        /// single ID. For queryID 5 and type "X", the message ends "QueryID=5、ResourceTypeCode=X".
        /// This overload is told apart from the next one only by the type of its first parameter:
        /// int here, string there.
        /// </summary>
        public static void WriteLog(int queryID, string resourceType, BaseOperationEnum operation)
        {
            LogHelper.WriteBusinessLog(GetTb_r_QueryPublishObjectLogEvent(operation),
                new StringBuilder()
                .Append("调查发布对象问卷ID、资源类型组合").Append(": ").AppendFormat("QueryID={0}、ResourceTypeCode={1}", queryID, resourceType).ToString(),
                LogHelper.GetOperationName(operation)
                );
        }

        /// <summary>
        /// Same shape as the query overload, but keyed by a string resource code. For code "A1" and
        /// type "X", the message ends "ResourceCode=A1、ResourceTypeCode=X".
        /// </summary>
        public static void WriteLog(string resourceCode, string resourceType, BaseOperationEnum operation)
        {
            LogHelper.WriteBusinessLog(GetTb_r_QueryPublishObjectLogEvent(operation),
                new StringBuilder()
                .Append("关联资源ID、资源类型组合").Append(": ").AppendFormat("ResourceCode={0}、ResourceTypeCode={1}", resourceCode, resourceType).ToString(),
                LogHelper.GetOperationName(operation)
                );
        }

        /// <summary>
        /// Shared by all four WriteLog overloads. Operations other than Remove, Add and Save throw
        /// ArgumentException, so no entry is written for them.
        /// </summary>
        private static LogEventEnum GetTb_r_QueryPublishObjectLogEvent(BaseOperationEnum operation)
        {
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_r_QueryPublishObjectRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_r_QueryPublishObjectAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_r_QueryPublishObjectSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
        #endregion
    }
}
