/*
 * Course-ware view-log records are stored through a shared data-access object. Each add, remove
 * and save also writes a business log entry through Rs_e_CourseWareViewLogLog. The log call comes
 * after the data call, so an operation that throws is never logged. Removing a list is a plain
 * loop with no transaction, and GetById throws when the record is missing.
 */
using System.Collections.Generic;
using System.Transactions;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;

namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    /// <summary>
    /// Rs_e_CourseWareViewLogLogic 的摘要说明
    /// </summary>
    public class Rs_e_CourseWareViewLogLogic
    {
        /// <summary>
        /// Shared by all instances because it is static.
        /// </summary>
        private static readonly Rs_e_CourseWareViewLogDataAccess rs_e_CourseWareViewLogDal = new Rs_e_CourseWareViewLogDataAccess();

        public void Add(Rs_e_CourseWareViewLog rs_e_CourseWareViewLog)
        {
            rs_e_CourseWareViewLogDal.Add(rs_e_CourseWareViewLog);
            // Logging follows the data call, so a failed Add throws before any log entry is
            // written.
            Logging.Rs_e_CourseWareViewLogLog.WriteLog(rs_e_CourseWareViewLog, BaseOperationEnum.Add);
        }

        public void Remove(int courseWareViewID)
        {
            rs_e_CourseWareViewLogDal.Remove(courseWareViewID);
            // Only the ID is logged here, because the entity overload of Remove reduces to this
            // one before anything is recorded.
            Logging.Rs_e_CourseWareViewLogLog.WriteLog(courseWareViewID, BaseOperationEnum.Remove);
        }

        public void Remove(Rs_e_CourseWareViewLog rs_e_CourseWareViewLog)
        {
            Remove(rs_e_CourseWareViewLog.CourseWareViewID);
        }

        public void Remove(List<Rs_e_CourseWareViewLog> rs_e_CourseWareViewLogs)
        {
            // Each item is removed and logged on its own. If a later item throws, the earlier
            // removals and their log entries stay in place.
            foreach (Rs_e_CourseWareViewLog rs_e_CourseWareViewLog in rs_e_CourseWareViewLogs)
            {
                Remove(rs_e_CourseWareViewLog);
            }
        }

        public void Save(Rs_e_CourseWareViewLog rs_e_CourseWareViewLog)
        {
            rs_e_CourseWareViewLogDal.Save(rs_e_CourseWareViewLog);
            // The log records the entity as passed in, after the data layer has saved it.
            Logging.Rs_e_CourseWareViewLogLog.WriteLog(rs_e_CourseWareViewLog, BaseOperationEnum.Save);
        }

        public Rs_e_CourseWareViewLog GetById(int courseWareViewID)
        {
            Rs_e_CourseWareViewLog rs_e_CourseWareViewLog = rs_e_CourseWareViewLogDal.GetById(courseWareViewID);
            if (rs_e_CourseWareViewLog == null)
            {
                // A missing record is reported as an exception carrying the requested ID rather
                // than as a null result.
                throw new Rs_e_CourseWareViewLogNotFoundException(courseWareViewID);
            }
            return rs_e_CourseWareViewLog;
        }
    }
}
