/*
 * Logs add, save and remove operations on article click records. Callers pass either the record or
 * its ArticleClickID, and both paths end in one LogHelper.WriteBusinessLog call. That call carries
 * an event chosen from the operation, a text naming the click record ID, and the operation name.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging
{
    /// <summary>
    /// 表"Tb_r_InfoClickRecord"（文章点击记录）日志记录
    /// </summary>
    internal static class Tb_r_InfoClickRecordLog
    {
        /// <summary>
        /// 写"Tb_r_InfoClickRecord"日志
        /// </summary>
        /// <param name="tb_r_InfoClickRecord">主体</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(Tb_r_InfoClickRecord tb_r_InfoClickRecord, BaseOperationEnum operation)
        {
            // Only ArticleClickID is taken from the record; a null record throws
            // NullReferenceException before logging.
            WriteLog(tb_r_InfoClickRecord.ArticleClickID, operation);
        }

        /// <summary>
        /// 写"Tb_r_InfoClickRecord"日志
        /// </summary>
        /// <param name="articleClickID">主体的编号</param>
        /// <param name="operation">操作</param>
        public static void WriteLog(int articleClickID, BaseOperationEnum operation)
        {
            // For click ID 7 the message reads 文章点击记录编号: 7. Because the event is resolved first,
            // an unmapped operation aborts the write.
            LogHelper.WriteBusinessLog(
                GetTb_r_InfoClickRecordLogEvent(operation),
                new StringBuilder("文章点击记录编号").Append(": ").Append(articleClickID.ToString()).ToString(),
                LogHelper.GetOperationName(operation));
        }

        /// <summary>
        /// 获取日志事件
        /// </summary>
        /// <param name="operation">操作</param>
        private static LogEventEnum GetTb_r_InfoClickRecordLogEvent(BaseOperationEnum operation)
        {
            // Operations outside Remove, Add and Save fall to the default branch and throw
            // ArgumentException.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_r_InfoClickRecordRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_r_InfoClickRecordAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_r_InfoClickRecordSave;
                default:
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
