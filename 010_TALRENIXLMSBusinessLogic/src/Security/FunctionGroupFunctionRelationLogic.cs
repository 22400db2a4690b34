/*
 * Ties functions to a function group: when a member is associated, it is treated as a Function and
 * given the owning manager's key value as its group ID.
 */
using System;

using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security {
    public class FunctionGroupFunctionRelationLogic : DefaultManager {
        public FunctionGroupFunctionRelationLogic() : this(null) { }
        public FunctionGroupFunctionRelationLogic(IReportPk manager) : base(manager, new FunctionDataAccess()) { }

        protected override void doAssociate(BusinessEntities.Security.IReportPk member) {
            // The cast throws if the member is not a Function.
            var entity = (Function)member;
            entity.FunctionGroupID = (Int32)Manager.PK.Value;
        }
    }
}
