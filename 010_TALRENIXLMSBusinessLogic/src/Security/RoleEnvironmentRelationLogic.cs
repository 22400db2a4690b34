/*
 * Relation manager that links a role to RoleEnvironment members. It writes the role key onto each
 * member before DefaultManager adds the member.
 */
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 角色（管理者）与环境的关联（成员RoleEnvironment）
    /// </summary>
    public class RoleEnvironmentRelationLogic : DefaultManager
    {
        /// <summary>
        /// Leaves Manager null, so it must be assigned before any association or member query.
        /// </summary>
        public RoleEnvironmentRelationLogic() : this(null) { }

        public RoleEnvironmentRelationLogic(IReportPk manager) : base(manager, new RoleEnvironmentDataAccess()) { }

        /// <summary>
        /// Manager.PK.Value must hold a boxed int, or the cast throws InvalidCastException.
        /// </summary>
        protected override void doAssociate(IReportPk member)
        {
            ((RoleEnvironment)member).RoleID = (int)Manager.PK.Value;
        }
    }
}
