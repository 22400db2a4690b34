/*
 * Shows one group type in a DetailsView set up for adding, editing, viewing or deleting, chosen on
 * the first request by the Op query-string value. Each mode sets the page title and makes visible
 * only the confirm button that belongs to it, plus the warning label for delete. When the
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

public partial class Admin_Interactive_GroupType_Detail : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Op is matched case-insensitively through ToLower. If Op is absent, QueryString
            // returns null and ToLower throws a NullReferenceException instead of reaching the
            // default branch.
            string operation = Request.QueryString["Op"].ToLower();
            switch (operation)
            {
                case "add":
                    DetailsViewGroupType.DefaultMode = DetailsViewMode.Insert;
                    lblTitle.Text = "增加圈子类别";
                    // FindControl returns null when the control is not in the current template, so
                    // each mode checks for null before showing its button or label.
                    Button btnAddOk = (Button)DetailsViewGroupType.FindControl("ButtonInsertOk");
                    if (btnAddOk != null)
                    {
                        btnAddOk.Visible = true;
                    }
                    // In insert mode the first field row of the DetailsView is hidden.
                    DetailsViewGroupType.Rows[0].Visible = false;
                    break;
                case "edit":
                    DetailsViewGroupType.DefaultMode = DetailsViewMode.Edit;
                    lblTitle.Text = "修改圈子类别";
                    Button btnModifyOk = (Button)DetailsViewGroupType.FindControl("ButtonUpdateOk");
                    if (btnModifyOk != null)
                    {
                        btnModifyOk.Visible = true;
                    }
                    break;
                case "view":
                    DetailsViewGroupType.DefaultMode = DetailsViewMode.ReadOnly;
                    lblTitle.Text = "查看圈子类别";
                    break;
                case "delete":
                    DetailsViewGroupType.DefaultMode = DetailsViewMode.ReadOnly;
                    lblTitle.Text = "删除圈子类别";
                    Button btnDeleteOk = (Button)DetailsViewGroupType.FindControl("ButtonDeleteOk");
                    if (btnDeleteOk != null)
                    {
                        btnDeleteOk.Visible = true;
                    }
                    Label lblWarning = (Label)DetailsViewGroupType.FindControl("LabelDeleteWarning");
                    if (lblWarning != null)
                    {
                        lblWarning.Visible = true;
                    }
                    break;
                default:
                    // Any Op value not matched above stops the request with an exception that
                    // carries the raw URL.
                    throw new Exception("参数错误，请求地址为：" + Request.RawUrl);
            }
        }
    }

    /// <summary>
    /// Each of the three handlers redirects only on success. When e.Exception is set, no redirect
    /// is made.
    /// </summary>
    protected void ObjectDataSourceGroupType_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
            Response.Redirect("Default.aspx");
    }

    protected void ObjectDataSourceGroupType_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
            Response.Redirect("Default.aspx");
    }

    protected void ObjectDataSourceGroupType_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
            Response.Redirect("Default.aspx");
    }
}
