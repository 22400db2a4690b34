/*
 * Shows the signed-in administrator's role and login name and lists the environments of the
 * current user context for switching. Choosing an environment switches the context and reloads the
 * outermost window at index.aspx through a script written into the response. Exit clears the
 * session and redirects to the admin login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessEntities.Security;

public partial class Admin_Top : System.Web.UI.Page
{
    
    protected void Page_Init(object sender, EventArgs e)
    {
        // This runs in Page_Init, so the label is set on every request, postbacks included.
        lblUserInfo.Text = string.Format("欢迎：{0} {1} 登陆", WebSession.Administrator.MapRole.RoleName, WebSession.Administrator.LoginName);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Page.Title = "后台管理平台-" + Page.Title;

        if (!Page.IsPostBack)
        {
            ddlEnvironments.DataSource = AdminContext.CurrentUserContext.Environments;
            ddlEnvironments.DataTextField = "Name";
            ddlEnvironments.DataValueField = "ID";
            ddlEnvironments.DataBind();
            ddlEnvironments.SelectedValue = AdminContext.CurrentUserContext.CurrentEnvironment.ID.ToString();
            // With exactly two entries and the current environment ID at 0, the second entry is
            // chosen and switched to at once, without the user picking it.
            if (ddlEnvironments.Items.Count == 2 && AdminContext.CurrentUserContext.CurrentEnvironment.ID == 0)
            {
                ddlEnvironments.SelectedIndex = 1;
                ddlEnvironments_SelectedIndexChanged(sender, e);
            }
        }
    }
    protected void lkbtnExit_Click(object sender, EventArgs e)
    {
        Session.Clear();
        Response.Redirect("~/Admin/login.aspx");
    }
  
    protected void ddlEnvironments_SelectedIndexChanged(object sender, EventArgs e)
    {
        AdminContext.SwitchEnvironment(int.Parse(ddlEnvironments.SelectedValue));
        // window.top reloads the outermost frame, so the whole admin layout changes, not just this
        // frame.
        Response.Write(@"<script language='javascript'> window.top.location = 'index.aspx';</script>");
    }
}
