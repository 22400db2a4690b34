/*
 * Lists the users that belong to one role, showing a row number, the status and whether each user
 * has individual function links. The roleid query value picks the role. An empty value redirects
 * back with the signed-in administrator's role. A value of 0 is allowed only for system
 * administrators and is treated as role ID 1. Any other role must have a node code that starts
 * with the administrator's role code. Page_Load resolves the role on every request, then
 * LoadMemberTree points the role-user relation at it and binds the grid through GetUsers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.Controls.Public;

public partial class Admin_User_Function_Default :TALRENIX.LMS.WebBase.BasePage
{
    #region Field
    //角色管理逻辑层 
    private static RoleLogic roleLogic = new RoleLogic();
    /// <summary>
    /// Shared by every row bound in gvRoles_RowDataBound; its Manager is reassigned to each row's
    /// user before the lookup.
    /// </summary>
    private UserFunctionRelationLogic userFunctionRelationLogic = new UserFunctionRelationLogic((IReportPk)null);
    /// <summary>
    /// Given the page's role in LoadMemberTree and read by GetUsers when the grid binds, so
    /// LoadMemberTree must set Manager before binding.
    /// </summary>
    private RoleUserRelationLogic roleUserRelationLogic = new RoleUserRelationLogic((IReportPk)null);
    private int m_RoleID;
    #endregion
    #region Property
    protected override TALRENIX.LMS.WebBase.RequestParameter[] PageRequestArgs
    {
        get
        {
            // Each read builds a new array. The callback redirects when roleid is missing or
            // empty, sending the request back with the administrator's own role ID.
            TALRENIX.LMS.WebBase.RequestParameter[] parameters = { new TALRENIX.LMS.WebBase.RequestParameter("roleid", Request.QueryString["roleid"], (value) => 
            {
                if (String.IsNullOrEmpty( (string)value))
                {
                    Response.Redirect(String.Format("Default.aspx?roleid={0}", TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.RoleID));
                }
            }) };
            return parameters;
        }
    }

    private string UserRole
    {
        get
        {
            return TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.RoleCode;
        }
    }

    private int RoleID
    {
        get
        {
            return m_RoleID;
        }
        set
        {
            m_RoleID = value;
        }
    }
    #endregion
    #region Event Handle
    
    protected void Page_Load(object sender, EventArgs e)
    {
     

        // Role 0 means no specific role, so no node is looked up for it.
        int roleID = Convert.ToInt32(PageRequestArgs[0].ParameterValue.ToString());
        Node role = (roleID == 0) ? null : roleLogic.GetNodeByID(roleID);
        TALRENIX.LMS.BusinessEntities.Security.Role p = TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole;
        // Denies access when a non system administrator asks for role 0, or when the node code
        // does not start with the administrator's role code. For example, code 01 may open 0103
        // but not 02.
        if ((!TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.IsSysAdminRole && roleID == 0) || (role != null && !role.NodeCode.StartsWith(UserRole)))
        {
            TALRENIX.LMS.WebBase.JsUtility.MessageBoxAndRedirect("访问被拒绝，原因：权限不足！", String.Format("{0}/Admin/Default.aspx", TALRENIX.LMS.WebBase.WebUtility.AppPath), this.Page);
        }

        if (!Page.IsPostBack)
        {
            
            // Both branches give the same result on first load and on postback: role 0 maps to
            // role ID 1, and any other value is kept.
            if (PageRequestArgs[0].ParameterValue.ToString() == "0")
            {
                m_RoleID = 1;
            }
            else
            {
                m_RoleID = Convert.ToInt32(PageRequestArgs[0].ParameterValue.ToString());
            }

        }
        else
        {
            m_RoleID = (roleID == 0) ? 1 : roleID;
        }

        LoadMemberTree();
    }  
     
    private void LoadMemberTree()
    {
        Role role = new Role();
        role.NodeID = RoleID;
        roleUserRelationLogic.Manager=role;

        // GetUsers supplies the rows. Paging is off, so the whole member array is the data source
        // and row indexes match array indexes, which gvRoles_RowDataBound relies on.
        gvRoles.Initialization(new IPageDataSource(GetUsers), null);
        gvRoles.CustomAllowPaging =false;
        gvRoles.AutoGenerateColumns =false;
        // A single blank User is shown when the role has no members.
        gvRoles.EmptyData = new User[] { new User() };
        gvRoles.CustomDataBind();
    }

    protected void gvRoles_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row number shown is 1-based; for example, RowIndex 0 shows 1.
            e.Row.Cells[0].Text =Convert.ToString( e.Row.RowIndex+1);
            User user = ((IList<User>)gvRoles.DataSource)[e.Row.RowIndex];

            var lblState = (Label)e.Row.FindControl("lblState");
            // Status 1 shows the enabled label; any other value shows the disabled label.
            lblState.Text = user.Status == 1 ? "启用" : "禁用";

            lblState = (Label)e.Row.FindControl("lblUserFunction");
            if (lblState != null)
            {
                userFunctionRelationLogic.Manager = user;
                // Shows yes when the user has at least one function link, otherwise no.
                lblState.Text = userFunctionRelationLogic.GetAllMembers("").Length > 0 ? "是" : "否";
            }
        }
    }
    
    /// <summary>
    /// Same check as the roleid callback in PageRequestArgs: an empty value redirects with the
    /// administrator's role ID.
    /// </summary>
    private void Page_Paramter_Error(object value)
    {
        if (string.IsNullOrEmpty((string)value))
        {
            Response.Redirect(string.Format("Default.aspx?roleid={0}", TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.RoleID));
        }
    }

    private IList GetUsers(int pageIndex, int pageSize, out int totalRecordCount)
    {
        // Page index and size are ignored and the record count stays 0; every member of the role
        // is returned.
        totalRecordCount = 0;
        return (User[])roleUserRelationLogic.GetAllMembers("");
    }
    #endregion
}
