/*
 * Links functions to a user. When the base DefaultManager associates a member, the member is cast
 * to UserFunction and gets the manager's primary key as its UserID.
 */
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 管理用户（管理者）单独授予的功能（成员UserFunction）
    /// </summary>
    public class UserFunctionRelationLogic : DefaultManager
    {
        /// <summary>
        /// With no manager given, null is passed on to the base constructor.
        /// </summary>
        public UserFunctionRelationLogic() : this(null) { }

        public UserFunctionRelationLogic(IReportPk manager) : base(manager, new UserFunctionDataAccess()) { }

        /// <summary>
        /// A member that is not a UserFunction throws InvalidCastException at this cast.
        /// </summary>
        protected override void doAssociate(IReportPk member)
        {
            ((UserFunction)member).UserID = (int)Manager.PK.Value;
        }
    }
}
