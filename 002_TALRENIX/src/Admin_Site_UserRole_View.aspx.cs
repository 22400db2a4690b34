/*
 * Lets an administrator move a user to a different role. The query string carries the user id, an
 * op value (only edit is declared) and the user's current roleid. On render the update button is
 * shown only for op=edit. Clicking it reads the role chosen in RoleTree1, and only when that role
 * differs from roleid does it release every function link the user has and save the user with the
 * new role. Every button click ends with a redirect to the user list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 角色编辑删除页面
/// </summary>
public partial class Admin_Site_UserRole_View : TALRENIX.LMS.WebBase.BasePage
{
    #region Property
    /// <summary>
    /// 该模块的业务逻辑层
    /// </summary>
    private static UserLogic Logic = new UserLogic();
    /// <summary>
    /// Used by the click handler: its Manager must be set to the user before members are listed and
    /// released.
    /// </summary>
    private UserFunctionRelationLogic UserFunctionRelation = new UserFunctionRelationLogic((IReportPk)null);

    protected override TALRENIX.LMS.WebBase.RequestParameter[] PageRequestArgs
    {
        get
        {
            // Declared parameters: id and roleid must pass the natural Int32 check, and op is
            // limited to the single value edit.
            RequestParameter[] parameters =
                   {
                       RequestParameter.CreateRangeRequestParameter("id", RequestParameter.NaturalInt32RangeVerify), 
                       RequestParameter.CreateRangeRequestParameter("op", RequestParameter.EnumTypeRangeVerify("edit")), 
                       RequestParameter.CreateRangeRequestParameter("roleid", RequestParameter.NaturalInt32RangeVerify)                  
                   };
            return parameters;
        }
    }

    /// <summary>
    /// 指示页面控件操作状态
    /// </summary>
    protected string Operator
    {
        get
        {
            string op = "";
            // Requires op in the query string. The value is lower-cased, so EDIT and edit both
            // give the edit label, and an unknown value yields an empty string.
            switch (Request.QueryString["op"].ToLower())
            {
                case "add":
                    op = "添加";
                    break;
                case "edit":
                    op = "修改";
                    break;
                case "delete":
                    op = "删除";
                    break;
                case "view":
                    op = "查看";
                    break;
            }
            return op;
        }
    }

    #endregion

    #region Event Handle

    /// <summary>
    /// 页面加载事件处理方法
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">参数对象</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            switch (Request.QueryString["op"])
            {
                case "edit":

                    break;
            }

        }       
    }

    protected override void OnPreRender(EventArgs e)
    {
        string _id = Request.QueryString["op"];
        // Hidden by default, so any op other than exactly edit (this comparison is case-sensitive)
        // renders no update button.
        btnUpdate.Visible = false;
        switch (_id)
        {
            case "edit":
                btnUpdate.Visible = true;
                break;
            default:
                break;

        }

        base.OnPreRender(e);
    }

    protected void btn_ClickHandle(object sender, EventArgs e)
    {
        switch (((Button)sender).CommandName)
        {
            case "edit":
                User user = Logic.GetUserByID(int.Parse(Request.QueryString["id"]));
                
                user.RoleID = RoleTree1.CurrentRoleID; //改变的角色ID


                // Compares the selected role ID as text with the roleid query value. For example,
                // 5 against "5" counts as unchanged, and then nothing is released or saved.
                if (!RoleTree1.CurrentRoleID.ToString().Equals(Request.QueryString["roleid"]))
                {//如果角色不一样
                    //清除页面中用户功能点
                    UserFunctionRelation.Manager = user;
                    IReportPk[] list = UserFunctionRelation.GetAllMembers("");
                    // Releases each function link found for the user before the user is saved with
                    // the new role.
                    foreach (IReportPk item in list)
                    {
                        UserFunctionRelation.ReleaseAssociate(item);
                    }
                    
                    Logic.Save(user);
                }
                break;
        }
         // Runs for every command name, including ones other than edit.
         Response.Redirect("~/Admin/User/Default.aspx");
    }
    #endregion

}
