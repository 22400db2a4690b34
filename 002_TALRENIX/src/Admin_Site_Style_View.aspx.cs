/*
 * Code-behind for a page that adds, edits, views or deletes one Site_Style record. The action
 * comes from the op query-string value and the record from id. On first load Page_Load fetches the
 * record, or makes a new one for add, and binds it to UserControl1 in Edit or Read mode.
 * OnPreRender then shows the button that matches op on every request. The button postback lands in
 * btn_ClickHandle, which reads the model back from the control, stamps audit fields, saves, adds
 * or removes through Site_StyleLogic, and redirects to default.aspx.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.WebBase;
public class Admin_Site_Style_View : TALRENIX.LMS.WebBase.BasePage
{
    protected Content PageContent;
    protected Admin_Site_Style_UserControl UserControl1;
    protected Button btnAdd;
    protected Button btnUpdate;
    protected Button btnDelete;
    protected Button btnReturn;

    /// <summary>
    /// The field is static, so one Site_StyleLogic instance is shared by every request.
    /// </summary>
    private static Site_StyleLogic Logic = new Site_StyleLogic();
    /// <summary>
    /// Declares the two query-string parameters: id is checked by NaturalInt32RangeVerify, and op
    /// is limited by EnumTypeRangeVerify to add, edit, delete and view.
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]{
                RequestParameter.CreateRangeRequestParameter("id",RequestParameter.NaturalInt32RangeVerify),
                RequestParameter.CreateRangeRequestParameter("op",RequestParameter.EnumTypeRangeVerify("add","edit","delete","view"))
                };
        }
    }
    /// <summary>
    /// Lower-cases op and maps it to a display label for the action; any other value gives an empty
    /// string.
    /// </summary>
    protected string Operator
    {
        get
        {
            string operatedDesc = "";
            switch (Request.QueryString["op"].ToLower())
            {
                case "add":
                    operatedDesc = "添加";
                    break;
                case "edit":
                    operatedDesc = "修改";
                    break;
                case "delete":
                    operatedDesc = "删除";
                    break;
                case "view":
                    operatedDesc = "查看";
                    break;
            }
            return operatedDesc;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding runs only on the first request. On postback the control is not rebound, so
        // btn_ClickHandle reads back the values the user entered.
        if (!IsPostBack)
        {

            switch (Request.QueryString["op"])
            {
                case "add":
                    UserControl1.BindFromData(new Site_Style(), TALRENIX.LMS.Controls.Public.ViewMode.Edit);
                    break;
                case "edit":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), TALRENIX.LMS.Controls.Public.ViewMode.Edit);
                    break;
                case "view":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), TALRENIX.LMS.Controls.Public.ViewMode.Read);
                    break;
                // Delete shows the record read-only so it can be seen before btnDelete is pressed.
                case "delete":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), TALRENIX.LMS.Controls.Public.ViewMode.Read);
                    break;
            }
        }
    }

    /// <summary>
    /// Runs on every request, postbacks included, so button visibility always follows op: all three
    /// action buttons are hidden first and at most one is shown again.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        string op = Request.QueryString["op"];
        btnAdd.Visible = false;
        btnUpdate.Visible = false;
        btnDelete.Visible = false;

        switch (op)
        {
            case "add":
                btnAdd.Visible = true;
                break;
            case "edit":
                btnUpdate.Visible = true;
                break;
            // In view mode btnReturn becomes a close button whose client script closes the window
            // and returns false, so no postback is sent.
            case "view":
                btnReturn.Text = "关闭";
                btnReturn.OnClientClick = "window.close();return false;";
                break;
            case "delete":
                btnDelete.Visible = true;
                break;
        }
        base.OnPreRender(e);
    }

    /// <summary>
    /// Shared by the action buttons; the branch comes from the clicked button's CommandName, not
    /// from the query string.
    /// </summary>
    protected void btn_ClickHandle(object sender, EventArgs e)
    {
        switch (((Button)sender).CommandName)
        {
            case "add":
            case "edit":
                Site_Style model = (Site_Style)UserControl1.DomainModel;
                // A positive StyleID marks an existing record, so only the modifier fields are
                // stamped before Save.
                if (model.StyleID > 0)
                {
                    model.ModifyTime = DateTime.Now;
                    model.Modifier = WebSession.Administrator.LoginName;
                    Logic.Save(model);
                }
                else
                {
                    // A new record gets the current administrator as creator, and the modifier
                    // pair is copied from the creator pair so both start equal.
                    model.Creator = WebSession.Administrator.LoginName;
                    model.CreateTime = DateTime.Now;
                    model.Modifier = model.Creator;
                    model.ModifyTime = model.CreateTime;
                    Logic.Add(model);
                }
                break;
            case "delete":
                // Delete takes the id from the query string, not from the bound model.
                Logic.Remove(int.Parse(Request.QueryString["id"]));
                break;
        }
        // Reached after every branch, including an unmatched CommandName; Redirect ends the
        // response and returns to the list page.
        Response.Redirect("default.aspx");
    }
}
