/*
 * Adds and removes links between a report and a user role through a data-access object shared by
 * all instances, with no checks of its own.
 */
using TALRENIX.LMS.BusinessEntities.LMSReports;
using TALRENIX.LMS.DataAccess.SQLServer.LMSReports;

namespace TALRENIX.LMS.BusinessLogic.LMSReports
{
    /// <summary>
    /// 报表权限设置（报表与用户角色的对应）业务逻辑类
    /// </summary>
    public class ReportForUserRolesLogic
    {
        private static readonly ReportForUserRolesDataAccess reportForUserRolesDal = new ReportForUserRolesDataAccess();

        /// <summary>
        /// 添加报表权限设置
        /// </summary>
        /// <param name="reportForUserRoles">报表权限设置</param>
        public void Add(ReportForUserRoles reportForUserRoles)
        {
            reportForUserRolesDal.Add(reportForUserRoles);
        }

        /// <summary>
        /// 删除报表权限设置
        /// </summary>
        /// <param name="reportForUserRoles">报表权限设置</param>
        public void Remove(ReportForUserRoles reportForUserRoles)
        {
            // Only SourceID and UserRoleCode pick the row to delete; other properties of the
            // argument are ignored, and a null argument fails here on the property access.
            reportForUserRolesDal.Remove(reportForUserRoles.SourceID, reportForUserRoles.UserRoleCode);
        }
    }
}
