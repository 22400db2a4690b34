/*
 * Code-behind for the page that adds, edits, views or deletes a single Site_Template. It is driven
 * by the op and id query-string values. On first load Page_Load binds either a new template or the
 * one fetched by id to UserControl1, in Edit mode for add and edit and in Read mode for view and
 * delete. OnPreRender picks the visible button from op on every request. The clicked button posts
 * to btn_ClickHandle, which reads the model back through UserControl1.DomainModel, sets audit
 * fields, calls Site_TemplateLogic, and redirects to default.aspx.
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
public class Admin_Site_Template_View : TALRENIX.LMS.WebBase.BasePage
{
    protected Content PageContent;
    protected Admin_Site_Template_UserControl UserControl1;
    protected Button btnAdd;
    protected Button btnUpdate;
    protected Button btnDelete;
    protected Button btnReturn;

    /// <summary>
    /// Static, so a single Site_TemplateLogic instance serves every request.
    /// </summary>
    private static Site_TemplateLogic Logic = new Site_TemplateLogic();
    /// <summary>
    /// Declares id, checked by NaturalInt32RangeVerify, and op, which EnumTypeRangeVerify restricts
    /// to add, edit, delete and view.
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
    /// Maps the lower-cased op to a display label for the current action, or to an empty string
    /// when no case matches.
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
        // Only the first request binds the control; postbacks skip this, so the values typed into
        // the form survive until btn_ClickHandle reads them.
        if (!IsPostBack)
        {

            switch (Request.QueryString["op"])
            {
                case "add":
                    UserControl1.BindFromData(new Site_Template(), TALRENIX.LMS.Controls.Public.ViewMode.Edit);
                    break;
                case "edit":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), TALRENIX.LMS.Controls.Public.ViewMode.Edit);
                    break;
                case "view":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), TALRENIX.LMS.Controls.Public.ViewMode.Read);
                    break;
                // Delete binds read-only, so the record is displayed before btnDelete confirms the
                // removal.
                case "delete":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), TALRENIX.LMS.Controls.Public.ViewMode.Read);
                    break;
            }
        }
    }

    /// <summary>
    /// Applied on every request, so all three action buttons are hidden first and then at most one
    /// is shown again according to op.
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
            // For view, btnReturn becomes a close button; its client script closes the window and
            // returns false, so no postback occurs.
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
    /// One handler serves every action button and branches on the clicked button's CommandName.
    /// </summary>
    protected void btn_ClickHandle(object sender, EventArgs e)
    {
        switch (((Button)sender).CommandName)
        {
            case "add":
            case "edit":
                Site_Template model = (Site_Template)UserControl1.DomainModel;
                // A positive TemplateID means the record already exists: only Modifier and
                // ModifyTime are set before Save.
                if (model.TemplateID > 0)
                {
                    model.ModifyTime = DateTime.Now;
                    model.Modifier = WebSession.Administrator.LoginName;
                    Logic.Save(model);
                }
                else
                {
                    // A new record takes the current administrator as creator, and the modifier
                    // fields copy the creator fields so both pairs match.
                    model.Creator = WebSession.Administrator.LoginName;
                    model.CreateTime = DateTime.Now;
                    model.Modifier = model.Creator;
                    model.ModifyTime = model.CreateTime;
                    Logic.Add(model);
                }
                break;
            case "delete":
                // Removal uses the id query-string value rather than the bound model.
                Logic.Remove(int.Parse(Request.QueryString["id"]));
                break;
        }
        // Runs after any branch, even an unmatched CommandName; Redirect ends the response and
        // sends the browser back to the list.
        Response.Redirect("default.aspx");
    }
}
