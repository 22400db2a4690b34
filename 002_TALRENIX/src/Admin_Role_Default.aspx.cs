/*
 * Shows the child roles under the role named by the "roleid" query value in a grid, after checking
 * that the signed-in administrator may see that branch. Page_Load checks access and gives the grid
 * a delegate that loads the parent's child nodes, binding only on the first request.
 * gvRoles_RowDataBound reads the same DataSource list by row index to fill each row's number,
 * child count and state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;

public class Admin_Role_Default : BasePage
{
    protected Content PageContent;
    protected Admin_Controls_RoleTree RoleTree1;
    protected CustomGridView gvRoles;
    protected Label lblState;

    /// <summary>
    /// Static, so one instance is shared by every request.
    /// </summary>
    private static RoleLogic roleLogic = new RoleLogic();

    private string UserRole
    {
        get { return WebSession.Administrator.MapRole.RoleCode; }
    }

    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]
            {
                RequestParameter.CreateRangeRequestParameter("roleid",                    
                Request.QueryString["roleid"],RequestParameter.NaturalInt32RangeVerify)
            };
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        int parentID = Convert.ToInt32(PageRequestArgs[0].ParameterValue.ToString());
        
        // An id of 0 means the top level, so no node is looked up.
        var node = (parentID==0?null:roleLogic.GetNodeByID(parentID));
        TALRENIX.LMS.BusinessEntities.Security.IRole role = WebSession.Administrator.MapRole;

        // Only the system admin role may open the top level; other nodes must have codes starting
        // with the admin's role code. For example, role code "01" admits node "0103" but not
        // "0201".
        if ((!role.IsSysAdminRole&&parentID==0)||(node!=null&&!node.NodeCode.StartsWith(UserRole)))
        {
            JsUtility.MessageBoxAndRedirect("访问被拒绝，原因：权限不足！",
                string.Format("{0}/Admin/Default.aspx", WebUtility.AppPath), Page);
            return;
        }

        gvRoles.Initialization(new IPageDataSource(delegate(int pageIndex, int pageSize, out int totalRecordCount)
            {
                // Paging is off, so the total is never used.
                totalRecordCount = 0;
                Node _parent = new Role() { NodeID = parentID };               
                return roleLogic.GetNodeTreeForManager(_parent, true).ChildNodes;
            }), null);

        gvRoles.CustomAllowPaging = false;
        gvRoles.AutoGenerateColumns = false;
        gvRoles.EmptyData = new Role[] { new Role() };

        if (!Page.IsPostBack)
        {
            gvRoles.CustomDataBind();
        }
    }

    protected void gvRoles_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Cells[0].Text = Convert.ToString(e.Row.RowIndex + 1);

            // Row index matches the list position only because paging is off.
            var node = ((IList<Node>)gvRoles.DataSource)[e.Row.RowIndex];
            e.Row.Cells[2].Text = string.Format("{0}", node.ChildNodes.Count);
            e.Row.Cells[e.Row.Cells.Count - 1].Text = node.IsStateOpen ? "启用" : "禁用";
        }
    }
}
