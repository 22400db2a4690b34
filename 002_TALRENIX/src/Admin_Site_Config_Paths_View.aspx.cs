/*
 * Add, edit, view and delete page for one path record and its control-type policy, driven by the
 * "id" and "op" query values. Page_Load binds UserControl1 to a Site_Config_Path and UserControl2
 * to a Site_Config_Controltype_policy, both fetched with the same id. OnPreRender leaves only the
 * button for the current operation visible. btn_ClickHandle reads both models back from the
 * controls, persists them and redirects to default.aspx.
 */
#region using System; 

using System;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;

#endregion using System;

/// <summary>
/// Admin_Site_Config_Paths_View 的摘要说明
/// </summary>
public partial class Admin_Site_Config_Paths_View : TALRENIX.LMS.WebBase.BasePage
{
    /// <summary>
    /// Static logic instances, shared by all requests to this page.
    /// </summary>
    private static Site_Config_PathLogic Logic = new Site_Config_PathLogic();
    private static Site_Config_Controltype_policyLogic PolicyLogic = new Site_Config_Controltype_policyLogic();
    /// <summary>
    /// 针对URL中参数的定义
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            // Declares the query values the base page checks: id must pass
            // NaturalInt32RangeVerify, and op must be one of the four operations.
            return new RequestParameter[]{
                RequestParameter.CreateRangeRequestParameter("id",RequestParameter.NaturalInt32RangeVerify),
                RequestParameter.CreateRangeRequestParameter("op",RequestParameter.EnumTypeRangeVerify("add","edit","delete","view"))
            };
        }
    }

    protected string Operator
    {
        get
        {
            string result = "";
            // op is lowercased before matching; any value outside the four cases yields an empty
            // title word.
            switch (Request.QueryString["op"].ToLower())
            {
                //根据取得的操作类型显示标题
                case "add": result = "添加"; break;
                case "edit": result = "修改"; break;
                case "delete": result = "删除"; break;
                case "view": result = "查看"; break;
            }
            return result;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding happens only on the first request, so postbacks do not rebind stored data over
        // the submitted form.
        if (!IsPostBack)
        {
            //根据操作类型绑定数据到界面
            switch (Request.QueryString["op"])
            {
                case "add":
                    UserControl1.BindFromData(new Site_Config_Path(), ViewMode.Modfiy);
                    UserControl2.BindFromData(new Site_Config_Controltype_policy(), ViewMode.Modfiy);
                    break;
                case "edit":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Modfiy);
                    // The policy is fetched with the same id value as the path.
                    UserControl2.BindFromData(PolicyLogic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Modfiy);
                    break;
                case "view":
                    // In view and delete, the path is shown read-only while the policy control is
                    // still bound in Modfiy mode.
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Browse);
                    UserControl2.BindFromData(PolicyLogic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Modfiy);
                    break;
                case "delete":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Browse);
                    UserControl2.BindFromData(PolicyLogic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Modfiy);
                    break;
            }
        }
    }

    protected override void OnPreRender(EventArgs e)
    {
        ///隐藏无关按钮
        string op = Request.QueryString["op"];
        // All three action buttons are hidden first, and then the one matching op is shown again.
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
            case "view":
                ///查看时改变按钮状态
                btnReturn.Text = "关闭";
                // Returning false stops the postback, so in view mode the button only closes the
                // window.
                btnReturn.OnClientClick = "window.close();return false;";
                break;
            case "delete":
                btnDelete.Visible = true;
                break;
        }
        base.OnPreRender(e);
    }

    protected void btn_ClickHandle(object sender, EventArgs e)
    {
        switch ((sender as System.Web.UI.WebControls.Button).CommandName)
        {
            case "add":
            case "edit":
                Site_Config_Path dm = (Site_Config_Path)UserControl1.DomainModel;
                Site_Config_Controltype_policy dm2 = (Site_Config_Controltype_policy)UserControl2.DomainModel;
                // A PathId above 0 means an existing row, which Save updates; otherwise Add
                // inserts it. The policy's PathID is copied from dm after the path call, so an id
                // that Add sets on dm reaches the policy before the policy is added.
                if (dm.PathId > 0)
                {
                    Logic.Save(dm);
                    dm2.PathID = dm.PathId;
                    PolicyLogic.Save(dm2);
                }
                else
                {
                    Logic.Add(dm);
                    dm2.PathID = dm.PathId;
                    PolicyLogic.Add(dm2);
                }
                break;
            case "delete":
                // The policy is removed before the path, both by the query-string id.
                PolicyLogic.Remove(int.Parse(Request.QueryString["id"]));
                Logic.Remove(int.Parse(Request.QueryString["id"]));
                break;
        }
        // Every command, including an unmatched one, ends by redirecting to the list page.
        this.Response.Redirect("default.aspx");
    }
}
