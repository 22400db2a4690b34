/*
 * Shows one interactive template in a DetailsView set up for adding, editing, viewing or deleting,
 * chosen on the first request by the Op query-string value. Each mode sets the page title and
 * makes visible only its own confirm button, plus the warning label for delete. When the
 * ObjectDataSource finishes an insert, update or delete without an exception, the browser is sent
 * back to Default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities;

public partial class Admin_Interactive_InteractiveTemplate_Detail : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Op is lower-cased before matching, so case does not matter. A missing Op gives null,
            // and ToLower then throws a NullReferenceException before the switch runs.
            string operation = Request.QueryString["Op"].ToLower();
            switch (operation)
            {
                case "add":
                    DetailsViewInteractiveTemplate.DefaultMode = DetailsViewMode.Insert;
                    lblTitle.Text = "增加好友动态模板";
                    // FindControl returns null if the button is absent from the current template,
                    // so the null check lets the mode still load without it.
                    Button btnAddOk = (Button)DetailsViewInteractiveTemplate.FindControl("ButtonInsertOk");
                    if (btnAddOk != null)
                    {
                        btnAddOk.Visible = true;
                    }
                    break;
                case "edit":
                    DetailsViewInteractiveTemplate.DefaultMode = DetailsViewMode.Edit;
                    lblTitle.Text = "修改好友动态模板";
                    Button btnModifyOk = (Button)DetailsViewInteractiveTemplate.FindControl("ButtonUpdateOk");
                    if (btnModifyOk != null)
                    {
                        btnModifyOk.Visible = true;
                    }
                    break;
                case "view":
                    DetailsViewInteractiveTemplate.DefaultMode = DetailsViewMode.ReadOnly;
                    lblTitle.Text = "查看好友动态模板";
                    break;
                case "delete":
                    DetailsViewInteractiveTemplate.DefaultMode = DetailsViewMode.ReadOnly;
                    lblTitle.Text = "删除好友动态模板";
                    Button btnDeleteOk = (Button)DetailsViewInteractiveTemplate.FindControl("ButtonDeleteOk");
                    if (btnDeleteOk != null)
                    {
                        btnDeleteOk.Visible = true;
                    }
                    Label lblWarning = (Label)DetailsViewInteractiveTemplate.FindControl("LabelDeleteWarning");
                    if (lblWarning != null)
                    {
                        lblWarning.Visible = true;
                    }
                    break;
                default:
                    // Any other Op value stops the request with an exception that carries the raw
                    // URL.
                    throw new Exception("参数错误，请求地址为：" + Request.RawUrl);
            }
        }
    }

    /// <summary>
    /// Each handler redirects only when the data operation reported no exception. Otherwise no
    /// redirect is made and the user stays on this page.
    /// </summary>
    protected void ObjectDataSourceInteractiveTemplate_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
            Response.Redirect("Default.aspx");
    }

    protected void ObjectDataSourceInteractiveTemplate_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
            Response.Redirect("Default.aspx");
    }

    protected void ObjectDataSourceInteractiveTemplate_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
            Response.Redirect("Default.aspx");
    }
}
