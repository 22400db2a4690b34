/*
 * Hosts the record control for one of four operations, chosen by the "op" query value. Page_Load
 * binds a new or loaded record in Edit or Browse mode. OnPreRender shows the one action button
 * that fits the operation. The button handler then adds, saves or removes the record and returns
 * to default.aspx.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.Controls.Public;



public partial class Admin_Site_Config_Usercontrol_View : TALRENIX.LMS.WebBase.BasePage {

    static Site_Config_UsercontrolLogic Logic = new Site_Config_UsercontrolLogic();

    /// <summary>
    /// Declares the accepted query values: "id" as a natural Int32 and "op" as one of add, edit,
    /// delete or view.
    /// </summary>
    protected override RequestParameter[] PageRequestArgs {
        get {
            return new RequestParameter[]{
                           RequestParameter.CreateRangeRequestParameter("id",RequestParameter.NaturalInt32RangeVerify)
                           ,RequestParameter.CreateRangeRequestParameter("op",RequestParameter.EnumTypeRangeVerify("add","edit","delete","view"))
           };
        }
    }
    /// <summary>
    /// Lowercases "op" so that mixed case still maps to its label. Any value outside the four cases
    /// yields an empty string.
    /// </summary>
    protected string Operator {
        get {
            String str = "";
            switch (Request.QueryString["op"].ToLower()) {
                case "add": str = "添加"; break;
                case "edit": str = "修改"; break;
                case "delete": str = "删除"; break;
                case "view": str = "查看"; break;
            }
            return str;
        }
    }
    /// <summary>
    /// Binding runs on the first request only. Delete binds in Browse mode so the record is shown
    /// read-only before the delete button is pressed.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        if (!Page.IsPostBack) {
            String str = Request.QueryString["op"];
            switch (str) {
                case "add":
                    UserControl1.BindFromData(new Site_Config_Usercontrol(), ViewMode.Edit);
                    break;
                case "edit":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Edit);
                    break;
                case "view":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Browse);
                    break;

                case "delete":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Browse);
                    break;

            }

        }
    }
    /// <summary>
    /// Runs on every request, postbacks included. All three action buttons are hidden first and
    /// then at most one is shown again, so for view the only button left is the return button.
    /// </summary>
    protected override void OnPreRender(EventArgs e) {
        String str = Request.QueryString["op"];
        btnAdd.Visible = false;
        btnUpdate.Visible = false;
        btnDelete.Visible = false;
        switch (str) {
            case "add":
                btnAdd.Visible = true;
                break;
            case "edit":
                btnUpdate.Visible = true;
                break;
            case "view":

                btnReturn.Text = "关闭";
                // In view mode the return button closes the browser window on the client and
                // cancels the postback.
                btnReturn.OnClientClick = "window.close();return false;";
                break;
            case "delete":
                btnDelete.Visible = true;
                break;

        }

        base.OnPreRender(e);
    }

    /// <summary>
    /// The button's CommandName picks the action. Add and edit share a branch: a record with an ID
    /// above 0 is saved, and anything else is added as new.
    /// </summary>
    protected void btn_ClickHandle(object sender, EventArgs e) {
        string cmd = ((Button)sender).CommandName;
        switch (cmd) {
            case "add":
            case "edit":
                Site_Config_Usercontrol data = (Site_Config_Usercontrol)UserControl1.DomainModel;
                if (data.ID > 0) {
                    Logic.Save(data);
                } else {
                    Logic.Add(data);
                }
                break;
            case "delete":
                Logic.Remove(int.Parse(Request.QueryString["id"]));
                break;
        }

        // Every command ends with a redirect to the list page.
        Response.Redirect("default.aspx");
    }
}
