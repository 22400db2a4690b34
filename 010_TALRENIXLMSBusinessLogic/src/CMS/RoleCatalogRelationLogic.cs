/*
 * Manages links between a role and catalogs. Associating stamps the owning manager's key as the
 * RoleID of a RoleCatalog. Releasing first deletes this catalog's RoleCatalog rows for the role
 * and for every role whose code starts with its code, then runs the base release.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.DataAccess.SQLServer.CMS;
using TALRENIX.LMS.BusinessEntities.CMS;

namespace TALRENIX.LMS.BusinessLogic.CMS
{
    public class RoleCatalogRelationLogic : DefaultManager
    {
        #region 构造器 Constructors

        public RoleCatalogRelationLogic(IReportPk manager)
            : base(manager, new RoleCatalogDataAccess())
        { }
        #endregion
        #region 方法

        protected override void doAssociate(IReportPk member)
        {
            RoleCatalog roleCatalog = (RoleCatalog)member;
            // Manager.PK must be a KeyValuePair<string, object> holding an int, or this cast
            // throws.
            roleCatalog.RoleID = (int)Manager.PK.Value;
        }

        protected override void doReleaseAssociate(IReportPk member)
        {
            RoleCatalogDataAccess rda = new RoleCatalogDataAccess();

            RoleCatalog roleCatalog = (RoleCatalog)member;
            Role role = (Role)new RoleLogic().GetNodeByID(roleCatalog.RoleID);
            // For catalog 7 and role code "01" the filter is AND CatalogID=7 AND RoleCode like
            // '01%', which matches "01" and "0105". Quotes are doubled so the code stays a
            // literal, and a null code gives '%', which matches every role on that catalog.
            object[] roleCatalogs = rda.Query(
                                            string.Format(" AND CatalogID={0} AND RoleCode like '{1}%'",
                                            roleCatalog.CatalogID, (role.RoleCode ?? string.Empty).Replace("'", "''")));
            foreach (RoleCatalog rc in roleCatalogs)
            {
                rda.Delete(rc);
            }
            base.doReleaseAssociate(member);
        }

        #endregion
    }
}
