/*
 * Shows one chat type in a DetailsView whose mode, header and visible buttons depend on the Op
 * query value. Op may be add, edit, view or delete, in any letter case. This setup runs only on
 * the first request, and any other Op value throws with the raw URL in the message. After a
 * successful insert, update or delete, the data source events send the browser back to
 * Default.aspx so the list reflects the change.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Tb_b_ChatType_Detail : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // A missing Op parameter makes ToLower throw before the switch is reached.
            string strOp = Request.QueryString["Op"].ToLower();

            switch (strOp)
            {
                // Only the insert button is left showing.
                case "add":
                    //设置DetailsView的模式为Insert模式。
                    this.DetailsViewTb_b_ChatType.DefaultMode = DetailsViewMode.Insert;
                    DetailsViewTb_b_ChatType.HeaderText = "增加";
                    //隐藏相关的按钮
                    Button ButtonDelOk = (Button)DetailsViewTb_b_ChatType.FindControl("ImageButtonDeleteOk");
                    if (ButtonDelOk != null)
                        ButtonDelOk.Visible = false;

                    Button ButtonEditOk = (Button)DetailsViewTb_b_ChatType.FindControl("ImageButtonUpdateOk");
                    if (ButtonEditOk != null)
                        ButtonEditOk.Visible = false;

                    break;
                // Only the update button is left showing. ButtonDelOk here is the variable
                // declared in the add case: all sections of a switch share one scope, so it is
                // reassigned rather than declared again.
                case "edit":
                    //设置DetailsView的模式为Edit模式。
                    this.DetailsViewTb_b_ChatType.DefaultMode = DetailsViewMode.Edit;
                    DetailsViewTb_b_ChatType.HeaderText = "修改";
                    //隐藏相关的按钮
                    Button ButtonInsertOk = (Button)DetailsViewTb_b_ChatType.FindControl("ImageButtonInsertOk");
                    if (ButtonInsertOk != null)
                        ButtonInsertOk.Visible = false;

                    ButtonDelOk = (Button)DetailsViewTb_b_ChatType.FindControl("ImageButtonDeleteOk");
                    if (ButtonDelOk != null)
                        ButtonDelOk.Visible = false;

                    break;
                // All three action buttons are hidden, so the record can only be read.
                case "view":
                    //设置DetailsView的模式为ReadOnly模式。
                    this.DetailsViewTb_b_ChatType.DefaultMode = DetailsViewMode.ReadOnly;
                    DetailsViewTb_b_ChatType.HeaderText = "详细信息";
                    //隐藏相关的按钮
                    ButtonInsertOk = (Button)DetailsViewTb_b_ChatType.FindControl("ImageButtonInsertOk");
                    if (ButtonInsertOk != null)
                        ButtonInsertOk.Visible = false;

                    ButtonDelOk = (Button)DetailsViewTb_b_ChatType.FindControl("ImageButtonDeleteOk");
                    if (ButtonDelOk != null)
                        ButtonDelOk.Visible = false;

                    ButtonEditOk = (Button)DetailsViewTb_b_ChatType.FindControl("ImageButtonUpdateOk");
                    if (ButtonEditOk != null)
                        ButtonEditOk.Visible = false;
                    break;
                // Only the delete button stays, next to the warning label made visible below.
                case "delete":
                    //设置DetailsView的模式为ReadOnly模式。
                    this.DetailsViewTb_b_ChatType.DefaultMode = DetailsViewMode.ReadOnly;
                    DetailsViewTb_b_ChatType.HeaderText = "删除";
                    //隐藏相关的按钮
                    ButtonInsertOk = (Button)DetailsViewTb_b_ChatType.FindControl("ImageButtonInsertOk");
                    if (ButtonInsertOk != null)
                        ButtonInsertOk.Visible = false;

                    ButtonEditOk = (Button)DetailsViewTb_b_ChatType.FindControl("ImageButtonUpdateOk");
                    if (ButtonEditOk != null)
                        ButtonEditOk.Visible = false;
                    //显示警告标签
                    Label labelDeleteWarning = (Label)DetailsViewTb_b_ChatType.FindControl("LabelDeleteWarning");
                    if (labelDeleteWarning != null)
                        labelDeleteWarning.Visible = true;

                    break;
                default:
                    throw new Exception("参数错误，请求地址为：" + Request.RawUrl);
            }

        }
    }
    /// <summary>
    /// 更新后转向，以刷新列表显示结果
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_b_ChatType_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // When the update reports an exception, there is no redirect and the page stays.
        // Response.Redirect with one argument ends the current response.
        if (e.Exception == null)
            Response.Redirect("Default.aspx");
    }
    /// <summary>
    /// 增加后转向，以刷新列表显示结果
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_b_ChatType_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // An insert that reports an exception does not redirect.
        if (e.Exception == null)
            Response.Redirect("Default.aspx");
    }
    /// <summary>
    /// 删除后转向，以刷新列表显示结果
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_b_ChatType_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // A delete that reports an exception does not redirect.
        if (e.Exception == null)
            Response.Redirect("Default.aspx");
    }
}
