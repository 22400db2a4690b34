/*
 * Business logic that links PageUrl records to a function. It is built on DefaultManager with a
 * PageUrlDataAccess and copies the owning manager's primary key into the FunctionID of each
 * associated PageUrl.
 */
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security.Exceptions;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    public class FunctionPageUrlRelationLogic : DefaultManager
    {
        #region ctor
        /// <summary>
        /// Passes a null manager to the base constructor.
        /// </summary>
        public FunctionPageUrlRelationLogic() : this(null) { }
        public FunctionPageUrlRelationLogic(IReportPk manager)
            : base(manager, new PageUrlDataAccess())
        { }
        #endregion

        /// <summary>
        /// Expects member to be a PageUrl, and any other IReportPk makes the cast throw
        /// InvalidCastException.
        /// </summary>
        protected override void doAssociate(IReportPk member)
        {
            PageUrl pageUrl = (PageUrl)member;
            pageUrl.FunctionID = (int)Manager.PK.Value;
        }
    }
}
