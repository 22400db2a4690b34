/*
 * Add, edit, view and delete page for a function type, driven by the "id" and "op" query values.
 * Page_Load binds UserControl1 on the first request, and OnPreRender leaves only the button for op
 * visible. btn_ClickHandle saves, adds or removes the record and then redirects to default.aspx.
 */
#region using System; 

using System;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;

#endregion using System;

/// <summary>
/// Admin_Site_FunctionType_View 的摘要说明
/// </summary>
public partial class Admin_Site_FunctionType_View : TALRENIX.LMS.WebBase.BasePage
{
    private static Site_FunctionTypeLogic Logic = new Site_FunctionTypeLogic();

    /// <summary>
    /// 针对URL中参数的定义
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            // id must pass NaturalInt32RangeVerify, and op must be one of add, edit, delete or
            // view.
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
            // op is lowercased before matching; unknown values give an empty title word.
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
        // Add binds an empty entity for editing, and edit loads it by id. View and delete load it
        // in Browse mode, so a delete shows the record read-only before the button is pressed.
        if (!IsPostBack)
        {
            //根据操作类型绑定数据到界面
            switch (Request.QueryString["op"])
            {
                case "add":
                    UserControl1.BindFromData(new Site_FunctionType(), ViewMode.Modfiy);
                    break;
                case "edit":
                    UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Modfiy);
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

    protected override void OnPreRender(EventArgs e)
    {
        ///隐藏无关按钮
        string op = Request.QueryString["op"];
        // All action buttons are hidden, then the one for op is shown again; in view mode the
        // return button closes the window without posting back.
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
                Site_FunctionType dm = (Site_FunctionType)UserControl1.DomainModel;

                // A TypeID above 0 updates the existing row; otherwise the record is inserted, as
                // for one reached through op=add from new Site_FunctionType().
                if (dm.TypeID > 0) { Logic.Save(dm); }
                else { Logic.Add(dm); }
                break;
            case "delete":
                // Deletes by the query-string id; the redirect below then runs for every command.
                Logic.Remove(int.Parse(Request.QueryString["id"]));
                break;
        }
        this.Response.Redirect("default.aspx");
    }
}
