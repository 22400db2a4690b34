/*
 * One DetailsView handles adding, editing, viewing and deleting title-type records, chosen by the
 * Op query value. On the first request, Page_Load sets the view's mode and header and hides the
 * confirm buttons that do not belong to that operation. Each ObjectDataSource handler returns to
 * Default.aspx once its insert, update or delete succeeds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Tb_b_TitleType_Detail : TALRENIX.LMS.WebBase.BasePage 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs only on the first request, not on postbacks such as confirm-button clicks.
        if (!IsPostBack)
        {
            // Op is matched without regard to case. A request without Op throws a
            // NullReferenceException here, and an unknown value falls through to the default case.
            string requestOperation = Request.QueryString["Op"].ToLower();
            switch (requestOperation)
            {
                case "add":
                    // In insert mode the delete and update confirm buttons are hidden, so only the
                    // insert one can stay visible.
                    DetailsViewTb_b_TitleType.DefaultMode = DetailsViewMode.Insert;
                    DetailsViewTb_b_TitleType.HeaderText = "增加调查题型表";
                    // FindControl can return null when the current template lacks the button, so
                    // each lookup is checked before the button is hidden.
                    Button deleteConfirmButton = (Button)DetailsViewTb_b_TitleType.FindControl("ImageButtonDeleteOk");
                    if (deleteConfirmButton != null)
                    {
                        deleteConfirmButton.Visible = false;
                    }
                    Button updateConfirmButton = (Button)DetailsViewTb_b_TitleType.FindControl("ImageButtonUpdateOk");
                    if (updateConfirmButton != null)
                    {
                        updateConfirmButton.Visible = false;
                    }
                    break;
                case "edit":
                    // Edit mode keeps only the update confirm button.
                    DetailsViewTb_b_TitleType.DefaultMode = DetailsViewMode.Edit;
                    DetailsViewTb_b_TitleType.HeaderText = "修改调查题型表";
                    Button insertConfirmButton = (Button)DetailsViewTb_b_TitleType.FindControl("ImageButtonInsertOk");
                    if (insertConfirmButton != null)
                    {
                        insertConfirmButton.Visible = false;
                    }
                    Button deleteConfirmButton2 = (Button)DetailsViewTb_b_TitleType.FindControl("ImageButtonDeleteOk");
                    if (deleteConfirmButton2 != null)
                    {
                        deleteConfirmButton2.Visible = false;
                    }
                    break;
                case "view":
                    // The read-only view hides all three confirm buttons.
                    DetailsViewTb_b_TitleType.DefaultMode = DetailsViewMode.ReadOnly;
                    DetailsViewTb_b_TitleType.HeaderText = "调查题型表详细信息";
                    Button insertConfirmButton2 = (Button)DetailsViewTb_b_TitleType.FindControl("ImageButtonInsertOk");
                    if (insertConfirmButton2 != null)
                    {
                        insertConfirmButton2.Visible = false;
                    }
                    Button deleteConfirmButton3 = (Button)DetailsViewTb_b_TitleType.FindControl("ImageButtonDeleteOk");
                    if (deleteConfirmButton3 != null)
                    {
                        deleteConfirmButton3.Visible = false;
                    }
                    Button updateConfirmButton2 = (Button)DetailsViewTb_b_TitleType.FindControl("ImageButtonUpdateOk");
                    if (updateConfirmButton2 != null)
                    {
                        updateConfirmButton2.Visible = false;
                    }
                    break;
                case "delete":
                    // Delete also uses read-only mode, so the record is shown rather than edited.
                    // The delete confirm button stays, and LabelDeleteWarning is made visible.
                    DetailsViewTb_b_TitleType.DefaultMode = DetailsViewMode.ReadOnly;
                    DetailsViewTb_b_TitleType.HeaderText = "删除调查题型表";
                    Button insertConfirmButton3 = (Button)DetailsViewTb_b_TitleType.FindControl("ImageButtonInsertOk");
                    if (insertConfirmButton3 != null)
                    {
                        insertConfirmButton3.Visible = false;
                    }
                    Button updateConfirmButton3 = (Button)DetailsViewTb_b_TitleType.FindControl("ImageButtonUpdateOk");
                    if (updateConfirmButton3 != null)
                    {
                        updateConfirmButton3.Visible = false;
                    }   
                    Label deleteWarningLabel = (Label)DetailsViewTb_b_TitleType.FindControl("LabelDeleteWarning");
                    if (deleteWarningLabel != null)
                    {
                        deleteWarningLabel.Visible = true;
                    } 
                    break;
                default:
                    // Any other Op fails the request, and the error message includes the raw URL.
                    throw new Exception("参数错误，请求地址为：" + Request.RawUrl);
            }
        }
    }

    protected void ObjectDataSourceTb_b_TitleType_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // The redirect happens only when the operation raised no exception. On failure there is no
        // redirect and the page goes on processing.
        if (e.Exception == null)
        {
            Response.Redirect("Default.aspx");
        }
    }

    protected void ObjectDataSourceTb_b_TitleType_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            Response.Redirect("Default.aspx");
        }
    }

    protected void ObjectDataSourceTb_b_TitleType_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            Response.Redirect("Default.aspx");
        }
    }
}
