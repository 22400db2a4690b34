using TALRENIX.LMS.BusinessEntities.LMSReports;
using TALRENIX.LMS.DataAccess.SQLServer.LMSReports;

namespace TALRENIX.LMS.BusinessLogic.LMSReports
{
    /// <summary>
    /// 报表与用户角色关系业务逻辑类
    /// </summary>
    public class ReportForUserRolesLogic
    {
        private static readonly ReportForUserRolesDataAccess reportForUserRolesDal = new ReportForUserRolesDataAccess();

        /// <summary>
        /// 把报表授权给角色
        /// </summary>
        public void Add(ReportForUserRoles reportForUserRoles)
        {
            reportForUserRolesDal.Add(reportForUserRoles);
        }

        /// <summary>
        /// 取消角色的报表授权
        /// </summary>
        public void Remove(ReportForUserRoles reportForUserRoles)
        {
            reportForUserRolesDal.Remove(reportForUserRoles.SourceID, reportForUserRoles.UserRoleCode);
        }
    }
}
