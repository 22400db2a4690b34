/*
 * Links users to a role. When the base DefaultManager associates a member, the member is cast to
 * User and gets the manager's primary key as its RoleID.
 */
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 角色（管理者）下的管理用户（成员User）
    /// </summary>
    public class RoleUserRelationLogic : DefaultManager
    {
        /// <summary>
        /// With no manager given, null is passed on to the base constructor.
        /// </summary>
        public RoleUserRelationLogic() : this(null) { }

        public RoleUserRelationLogic(IReportPk manager) : base(manager, new UserDataAccess()) { }

        /// <summary>
        /// A member that is not a User throws InvalidCastException at this cast.
        /// </summary>
        protected override void doAssociate(IReportPk member)
        {
            ((BusinessEntities.Security.User)member).RoleID = (int)Manager.PK.Value;
        }
    }
}
