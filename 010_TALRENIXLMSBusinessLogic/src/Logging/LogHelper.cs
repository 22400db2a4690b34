/*
 * Writes business and error log records to the log store and reads them back. Business records get
 * the local time and machine name, and inside a web request also the client address and raw URL.
 * The shorter overload takes the operator from the request's authenticated user. Error records
 * store a numeric user ID as text and no request details. GetOperationName maps a
 * BaseOperationEnum to its display label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using TALRENIX.LMS.BusinessEntities.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Logging;

namespace TALRENIX.LMS.BusinessLogic.Logging
{
    /// <summary>
    /// 日志帮助类：把业务日志和错误日志写入日志库（LmsBusinessLog、LmsErrorLog），并查询它们
    /// </summary>
    public class LogHelper
    {
        //数据抽象层入口点
        private static readonly LmsBusinessLogDataAccess lmsBusinessLogDal = new LmsBusinessLogDataAccess();
        /// <summary>
        /// Static like the business-log accessor, so one object serves every call and every
        /// LogHelper instance.
        /// </summary>
        private static readonly LmsErrorLogDataAccess lmsErrorLogDal = new LmsErrorLogDataAccess();

        /// <summary>
        /// 写业务日志，操作人取当前请求的登录名
        /// </summary>
        /// <param name="logEvent">日志事件，其值记为操作类型</param>
        /// <param name="target">操作对象</param>
        /// <param name="remark">备注（多为操作名称）</param>
        public static void WriteBusinessLog(LogEventEnum logEvent, string target, string remark)
        {
            HttpContext context = HttpContext.Current;
            string userName = null;
            // Outside a request, or for an anonymous user, the operator stays null rather than an
            // empty name.
            if (context != null && context.User != null && context.User.Identity.IsAuthenticated)
            {
                userName = context.User.Identity.Name;
            }
            // User type is always null on this path.
            WriteBusinessLog(logEvent, target, remark, userName, null);
        }

        /// <summary>
        /// 写业务日志
        /// </summary>
        /// <param name="logEvent">日志事件，其值记为操作类型</param>
        /// <param name="target">操作对象</param>
        /// <param name="remark">备注</param>
        /// <param name="userName">操作人</param>
        /// <param name="userType">操作人类型</param>
        public static void WriteBusinessLog(LogEventEnum logEvent, string target, string remark, string userName, string userType)
        {
            LmsBusinessLog lmsBusinessLog = new LmsBusinessLog();
            // Local server time, not UTC.
            lmsBusinessLog.CreateTime = DateTime.Now;
            lmsBusinessLog.UserName = userName;
            lmsBusinessLog.UserType = userType;
            // The enum's numeric value is stored, not its name.
            lmsBusinessLog.OperationType = (int)logEvent;
            lmsBusinessLog.Target = target;
            lmsBusinessLog.ServerName = Environment.MachineName;
            lmsBusinessLog.Remark = remark;
            HttpContext context = HttpContext.Current;
            // Callers without an HttpContext, such as non-web code, leave the IP address and page
            // URL unset.
            if (context != null)
            {
                lmsBusinessLog.IpAddress = context.Request.UserHostAddress;
                lmsBusinessLog.PageURL = context.Request.RawUrl;
            }
            lmsBusinessLogDal.Add(lmsBusinessLog);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="userId">用户编号，记为操作人</param>
        /// <param name="notifyMessage">提示给用户的信息</param>
        /// <param name="baseErrorMessage">原始错误信息</param>
        /// <param name="trace">错误堆栈或出错位置</param>
        /// <param name="userType">操作人类型</param>
        /// <param name="remark">备注（如出错页面）</param>
        public static void WriteErrorLog(int userId, string notifyMessage, string baseErrorMessage, string trace, string userType, string remark)
        {
            LmsErrorLog lmsErrorLog = new LmsErrorLog();
            lmsErrorLog.CreateTime = DateTime.Now;
            // The numeric user ID is stored in the UserName column as text, so 42 becomes "42".
            lmsErrorLog.UserName = userId.ToString();
            lmsErrorLog.UserType = userType;
            lmsErrorLog.NotifyMessage = notifyMessage;
            lmsErrorLog.BaseErrorMessage = baseErrorMessage;
            lmsErrorLog.Trace = trace;
            lmsErrorLog.Remark = remark;
            lmsErrorLogDal.Add(lmsErrorLog);
        }

        /// <summary>
        /// 获取操作名称
        /// </summary>
        /// <param name="operation">操作</param>
        /// <returns>删除、添加或保存</returns>
        public static string GetOperationName(BaseOperationEnum operation)
        {
            // Each defined member maps to a fixed label. Any other value, such as
            // (BaseOperationEnum)7, throws ArgumentException.
            switch (operation)
            {
                case BaseOperationEnum.Remove:
                    return "删除";
                case BaseOperationEnum.Add:
                    return "添加";
                case BaseOperationEnum.Save:
                    return "保存";
                default:
                    throw new ArgumentException("操作类型");
            }
        }

        /// <summary>
        /// 按时间段、操作人、功能类型和操作类型查询业务日志
        /// </summary>
        public static DataTable BusinessLogGet(DateTime starttime, DateTime endtime, string username, int functiontypeid, int operationtype)
        {
            // Passed straight through; the data layer decides how the numeric filters are matched.
            return lmsBusinessLogDal.BusinessLogGet(starttime, endtime, username, functiontypeid, operationtype);
        }

        /// <summary>
        /// 分页获取指定用户的错误日志
        /// </summary>
        public List<LmsErrorLog> ErrorLogGetPagedListByUser(int startRowIndex, int maximumRows, string userName, out int totalRecords)
        {
            // Unlike the other members this is an instance method. totalRecords receives the full
            // match count for paging.
            return lmsErrorLogDal.GetPagedListByUser(startRowIndex, maximumRows, userName, out totalRecords);
        }
    }
}
