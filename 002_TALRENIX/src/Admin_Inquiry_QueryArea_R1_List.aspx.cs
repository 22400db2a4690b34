/*
 * Lists the inquiry queries for resource type "R1" and shows them in a grid, newest start time
 * first. The list is built only on the first request, not on postbacks. Administrators whose role
 * has a nonzero parent node see only the queries they created, while everyone else sees all of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessLogic.Security;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching;
public partial class Admin_Inquiry_QueryArea_R1_List : BasePage
{
    static readonly string ResourceType = "R1";
    /// <summary>
    /// Resolved once, when the class is first used, and then shared by every request.
    /// </summary>
    static readonly string PublicCode = new Tb_b_ResourceTypeLogic().GetById(ResourceType).PublicCode.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Assigned on every request, postbacks included, so the grid has a single blank query row
        // to use when it has no data.
        CustomGridView1.EmptyData = new Tb_e_Query[] { new Tb_e_Query() };

        if (!Page.IsPostBack)
        {
            ManagerForIndex_Query managerForIndex_Query_R1 = new ManagerForIndex_Query(new tb_e_SiteIndex(PublicCode), ResourceType);
            Tb_e_Query[] queryMembers = (Tb_e_Query[])(managerForIndex_Query_R1.GetAllMembers(null));

            List<Tb_e_Query> query = new List<Tb_e_Query>();
            // With a nonzero ParentNodeID, a query is kept only if its CreateMan equals the
            // administrator's login name.
            if (TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.ParentNodeID != 0)
            {
                foreach (Tb_e_Query item in queryMembers)
                {
                    if (item.CreateMan == TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName)
                    {
                        query.Add(item);
                    }
                }
            }
            else
            {
                query.AddRange(queryMembers);
            }

            // The comparer takes b before a, which reverses the order: a query that begins at
            // 10:00 sorts ahead of one that begins at 09:00.
            query.Sort(delegate (Tb_e_Query a, Tb_e_Query b)
            {
                return b.BeginTime.CompareTo(a.BeginTime);
            });

            CustomGridView1.DataSource = query;
            CustomGridView1.DataBind();
        }
    }
}
