/*
 * Saves user login log entries through a shared SQL Server data access object and, as a separate
 * step, records them in the business log as an add. Callers run Add before SetUserLog so the
 * logged entry carries its generated LogID.
 */
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.User.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.User;

namespace TALRENIX.LMS.BusinessLogic.User
{
    /// <summary>
    /// 用户登录日志业务逻辑类
    /// </summary>
    public class Tb_e_UserLogLogic
    {
        private static readonly Tb_e_UserLogDataAccess tb_e_UserLogDal = new Tb_e_UserLogDataAccess();

        /// <summary>
        /// 保存一条用户登录日志（LogID由库生成后写回）
        /// </summary>
        public void Add(Tb_e_UserLog tb_e_UserLog)
        {
            tb_e_UserLogDal.Add(tb_e_UserLog);
        }

        /// <summary>
        /// 把已保存的用户登录日志登记到业务日志
        /// </summary>
        public void SetUserLog(Tb_e_UserLog tb_e_UserLog)
        {
            Tb_e_UserLogLog.WriteLog(tb_e_UserLog, BaseOperationEnum.Add);
        }
    }
}
