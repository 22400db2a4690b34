/*
 * Relation manager that links a role to RoleFunction members. It writes the role key onto each
 * member before DefaultManager stores it.
 */
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 角色（管理者）与功能的关联（成员RoleFunction）
    /// </summary>
    public class RoleFunctionRelationLogic : DefaultManager
    {
        /// <summary>
        /// Leaves Manager null; assign it before associating or querying.
        /// </summary>
        public RoleFunctionRelationLogic() : this(null) { }

        public RoleFunctionRelationLogic(IReportPk manager) : base(manager, new RoleFunctionDataAccess()) { }

        /// <summary>
        /// Manager.PK.Value must hold a boxed int for the cast to succeed.
        /// </summary>
        protected override void doAssociate(IReportPk member)
        {
            ((RoleFunction)member).RoleID = (int)Manager.PK.Value;
        }
    }
}
