/*
 * Handles adding, editing, viewing and deleting one environment on a single page, steered by the
 * op query value. The user control is bound once per first load, one action button is shown before
 * rendering, and a click saves or removes the entity before returning to default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Site;

public partial class Admin_Site_Environment_View : TALRENIX.LMS.WebBase.BasePage
{
    static Site_EnvironmentLogic Logic = new Site_EnvironmentLogic();//初始化逻辑

    #region 基类属性
    /// <summary>
    /// 此页面生成请求参数列表
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            // id must pass the natural Int32 range check, and op is limited to add, edit, delete
            // and view.
            return new RequestParameter[]
            { 
                RequestParameter.CreateRangeRequestParameter("id",RequestParameter.NaturalInt32RangeVerify),
                RequestParameter.CreateRangeRequestParameter("op",RequestParameter.EnumTypeRangeVerify("add","edit","delete","view"))
            };
        }
    }
    #endregion

    #region 属性
    /// <summary>
    /// string类型的操作属性，格式化界面显示。
    /// </summary>
    protected string Operator
    {
        get
        {
            string rtnStr = "";
            // Returns the display label for op, compared in lower case, or an empty string for any
            // other value. A missing op throws on ToLower.
            switch (Request.QueryString["op"].ToLower())
            {
                case "add":
                    rtnStr = "添加";
                    break;
                case "edit":
                    rtnStr = "修改";
                    break;
                case "delete":
                    rtnStr = "删除";
                    break;
                case "view":
                    rtnStr = "查看";
                    break;
                default:
                    break;
            }

            return rtnStr;
        }
    }
    #endregion

    /// <summary>
    /// 事件处理函数：页面加载
    /// </summary>
    /// <param name="sender">源对象</param>
    /// <param name="e">传入事件参数</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binds only when the page is not posting back. add gets a new entity in Edit mode, edit
        // gets the stored one in Edit mode, and view and delete get the stored one read-only in
        // Browse mode.
        if (this.Page.IsPostBack == false)
        {
            string strst = Request.QueryString["op"];

            switch (strst)
            {
                case "add":
                    UserControl1.BindFromData(new TALRENIX.LMS.BusinessEntities.Site.Site_Environment(), ViewMode.Edit);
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
    /// 事件处理函数
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPreRender(EventArgs e)
    {
        string strst = Request.QueryString["op"];
        // All three buttons start hidden, and op picks at most one to show. view instead turns the
        // return button into a client-side window close that cancels the postback.
        this.btnAdd.Visible = false;
        this.btnUpdate.Visible = false;
        this.btnDelete.Visible = false;
        switch (strst)
        {
            case "add":
                this.btnAdd.Visible = true;
                break;
            case "edit":
                this.btnUpdate.Visible = true;
                break;
            case "view":
                this.btnReturn.Text = "关闭";
                this.btnReturn.OnClientClick = "window.close();return false;";
                break;
            case "delete":
                this.btnDelete.Visible = true;
                break;
        }
        base.OnPreRender(e);
    }

    protected void btn_ClickHandle(object sender, EventArgs e)
    {
        // The button's CommandName decides the action. add and edit save when ID is above 0 and
        // add otherwise, so ID 3 is updated and ID 0 is inserted.
        switch (((System.Web.UI.WebControls.Button)(sender)).CommandName)
        {
            case "add":
            case "edit":
                Site_Environment entity = ((Site_Environment)UserControl1.DomainModel);
                if (entity.ID > 0)
                {
                    Logic.Save(entity);
                }
                else
                {
                    Logic.Add(entity);
                }
                break;
            case "delete":
                // Removes by the id in the query string, not by the bound entity.
                Logic.Remove(int.Parse(Request.QueryString["id"]));
                break;
        }
        Response.Redirect("default.aspx");
    }
}
