/*
 * Shows one user in the dvRole DetailsView for adding, editing, viewing or deleting, as chosen by
 * the op query value. Before the ObjectDataSource writes the user, it fills in the fields the form
 * does not supply. A request with no query string at all is redirected to edit the signed-in
 * administrator's own account with self=1. Each request first checks roleid against the
 * administrator's role, then on first load sets the DetailsView mode and reveals the matching
 * confirm button by client script. Updating keeps the stored role and creation stamps, inserting
 * takes the role from roleid, and both encrypt the typed password. After a save the page returns
 * to the role's user list, or for self edits reloads itself with a message.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.WebBase;
using Open.Security.Provider;

public partial class Admin_User_Function_View : TALRENIX.LMS.WebBase.BasePage
{
    #region Property

    /// <summary>
    /// 该模块的业务逻辑层
    /// </summary>
    private static UserLogic UserLogic = new UserLogic();
    /// <summary>
    /// Passed to TreeNavigationTool1 and also used to look up the requested role node in the
    /// permission check.
    /// </summary>
    private static RoleLogic roleLogic = new RoleLogic();

    private string UserRole
    {
        get { return TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.RoleCode; }
    }

    /// <summary>
    /// 指示页面控件操作状态
    /// </summary>
    protected string Operator
    {
        get
        {
            string op = "";
            // Requires op in the query string. Matching uses the lower-cased value, and an unknown
            // value gives an empty string.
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

    private string LoginName
    {
        get { return TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName; }
    }

    #endregion

    #region Event Handle

    protected override TALRENIX.LMS.WebBase.RequestParameter[] PageRequestArgs
    {
        get
        {
            // Order matters because other methods read these entries by index: 1 for id and 3 for
            // roleid. The first entry redirects to the self-edit URL when the query string has no
            // keys at all.
            RequestParameter[] parameters =
                   {
                       new RequestParameter("Request.QueryStringCount", Request.QueryString.Count, (value) => 
                           {  
                               if ((int)value == 0)
                               {
                                   Response.Redirect(string.Format("~/Admin/User/View.aspx?id={0}&op=edit&roleid={1}&self=1"
                                       , TALRENIX.LMS.WebBase.WebSession.Administrator.UserID
                                       , TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.RoleID));
                               }

                           }),
                       RequestParameter.CreateRangeRequestParameter("id", Request.QueryString["id"], RequestParameter.NaturalInt32RangeVerify), 
                       RequestParameter.CreateRangeRequestParameter("op", Request.QueryString["op"],RequestParameter.EnumTypeRangeVerify("add","edit","delete","view")), 
                       RequestParameter.CreateRangeRequestParameter("roleid", Request.QueryString["roleid"],RequestParameter.NaturalInt32RangeVerify)                     
                   };
            return parameters;
        }
    }

    /// <summary>
    /// 页面加载事件处理方法
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">参数对象</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        TreeNavigationTool1.NodeLogicImpl = roleLogic;

        #region check permit
        // Role 0 skips the node lookup. A non system administrator asking for role 0, or for a
        // role whose node code does not start with the administrator's role code, is sent back
        // with an access-denied message.
        int roleID = Convert.ToInt32(PageRequestArgs[3].ParameterValue.ToString());
        Node role = (roleID == 0) ? null : roleLogic.GetNodeByID(roleID);
        TALRENIX.LMS.BusinessEntities.Security.Role p = TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole;
        
        if ((!TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.IsSysAdminRole && roleID == 0) || (role != null && !role.NodeCode.StartsWith(UserRole)))
        {
            TALRENIX.LMS.WebBase.JsUtility.MessageBoxAndRedirect("访问被拒绝，原因：权限不足！", String.Format("{0}/Admin/Default.aspx", TALRENIX.LMS.WebBase.WebUtility.AppPath), this.Page);
        }
        
        #endregion
        if (!Page.IsPostBack)
        {
            // This match is case-sensitive, unlike Operator, so only lower-case op values set a
            // mode here.
            switch (Request.QueryString["op"])
            {
                case "add":
                    dvRole.DefaultMode = DetailsViewMode.Insert;
                    // The element IDs are fixed strings that must match the rendered client IDs of
                    // the DetailsView buttons. The script makes the matching hidden button
                    // visible.
                    Page.ClientScript.RegisterStartupScript(Page.GetType(), "", "document.getElementById('ctl00_ContentPlaceHolder1_dvRole_ImageButtonInsertOk').style.display=\"block\";", true);
                    break;
                case "edit":
                    //显示的为编辑模式
                    dvRole.DefaultMode = DetailsViewMode.Edit;
                    Page.ClientScript.RegisterStartupScript(Page.GetType(), "", "document.getElementById('ctl00_ContentPlaceHolder1_dvRole_ImageButtonUpdateOk').style.display=\"block\";", true);
                    break;
                case "view":
                    //显示的为只读模式
                    dvRole.DefaultMode = DetailsViewMode.ReadOnly;
                    break;
                case "delete":
                    string strUserID = Request.QueryString["id"];
                    int userID = TALRENIX.LMS.WebBase.WebSession.Administrator.UserID;
                    // Compares the id query text with the current administrator's user ID, so an
                    // attempt to delete one's own account stops the page with an exception.
                    if (strUserID.Equals(userID.ToString()))
                    {
                        throw new Exception("用户不能删除自身！");
                    }

                    //显示的为只读模式
                    dvRole.DefaultMode = DetailsViewMode.ReadOnly;

                    Page.ClientScript.RegisterStartupScript(Page.GetType(), "", "document.getElementById('ctl00_ContentPlaceHolder1_dvRole_ImageButtonDeleteOk').style.display=\"block\";", true);
                    //删除的显示文字
                    Label lblDelWarn = (Label)dvRole.FindControl("LabelDeleteWarning");
                    // The warning label may be absent from the template, in which case it is
                    // skipped.
                    if (lblDelWarn != null)
                    {
                        lblDelWarn.Visible = true;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// DetailsView绑定数据后触发的方法
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">参数对象</param>
    protected void dvRole_DataBound(object sender, EventArgs e)
    {
        // Both password boxes get the current text as their value attribute, so the rendered edit
        // form carries the same password in each.
        if (dvRole.DefaultMode == DetailsViewMode.Edit)
        {
            TextBox txtPassWord = (TextBox)dvRole.FindControl("TextBoxPassWord");
            txtPassWord.Attributes.Add("value", txtPassWord.Text);

            string password = txtPassWord.Text;
            txtPassWord = (TextBox)dvRole.FindControl("TextBoxPassWord2");
            txtPassWord.Attributes.Add("value", password);
        }
    }

    /// <summary>
    /// 数据源在进行更新前发生的事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">参数对象</param>
    protected void ObjectDataSourceSite_Role_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // The form's user object is completed from the stored copy. Role, creator and creation
        // time are kept as stored, so this form cannot change them.
        User user = (User)e.InputParameters[0];

        //保存设置用户信息
        User pObj = UserLogic.GetUserByID(user.UserID);

        //角色id
        user.RoleID = pObj.RoleID;

        //控件对象
        TextBox TextBoxPassWord = (TextBox)dvRole.FindControl("TextBoxPassWord");

        // The typed password is passed through CrypProvider.Encryptor on every update, whether or
        // not it was changed.
        user.PassWord = CrypProvider.Encryptor(TextBoxPassWord.Text);//加密
        user.Creator = pObj.Creator;
        user.CreateTime = pObj.CreateTime;
        user.ModifyTime = DateTime.Now;
        user.Modifier = LoginName;

        RadioButtonList RBtnListState = (RadioButtonList)dvRole.FindControl("rbtnlistState");
        // The selected radio value must be an integer. With no selection, the empty value makes
        // Convert.ToInt32 throw.
        user.Status = Convert.ToInt32(RBtnListState.SelectedValue);
    }

    /// <summary>
    /// 数据源插入前发生的事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">参数对象</param>
    protected void ObjectDataSourceSite_Role_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        User user = (User)e.InputParameters[0];
        //密码转换
        TextBox TextBoxPassWord = (TextBox)dvRole.FindControl("TextBoxPassWord");
        user.PassWord = CrypProvider.Encryptor(TextBoxPassWord.Text);//加密

        // Creation and modification stamps start out equal: the same login name for both, with the
        // two times read one after the other.
        user.CreateTime = DateTime.Now;
        user.Creator = LoginName;
        user.ModifyTime = DateTime.Now;
        user.Modifier = user.Creator;

        RadioButtonList RBtnListState = (RadioButtonList)dvRole.FindControl("rbtnlistState");
        user.Status = Convert.ToInt32(RBtnListState.SelectedValue);

        // The new user joins the role named by roleid (parameter index 3).
        user.RoleID = Convert.ToInt32(PageRequestArgs[3].ParameterValue.ToString());
    }

    /// <summary>
    /// 数据源保存后事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">参数对象</param>
    protected void ObjectDataSourceSite_Role_Save(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            // Rethrows the inner exception, so the error raised by the called data method reaches
            // the caller instead of the wrapping one.
            throw e.Exception.InnerException;
        }

        // Without self, the user goes back to the role's user list. With self (set by the no-query
        // redirect), a success message is shown and the same URL reloads.
        if (string.IsNullOrEmpty(Request.QueryString["self"]))
        {
            Response.Redirect(string.Format("Default.aspx?roleid={0}", PageRequestArgs[3].ParameterValue));
        }
        else
        {
            TALRENIX.LMS.WebBase.JsUtility.MessageBoxAndRedirect("用户信息修改成功！", Request.RawUrl, Page);
        }
    }

    /// <summary>
    /// 数据源删除前事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">参数对象</param>
    protected void ObjectDataSourceSite_Role_Deleting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        User user = (User)e.InputParameters[0];
        // The user to delete is identified only by the id query value (parameter index 1).
        user.UserID = Convert.ToInt32(PageRequestArgs[1].ParameterValue.ToString());
    }

    #endregion

    /// <summary>
    /// Returns CrypProvider.Decryptor's result for the given stored password.
    /// </summary>
    public string GetDecPassword(string password)
    {
        return CrypProvider.Decryptor(password);
    }


    private void Page_Paramter_Error(object value)
    {
        // Same rule as the first PageRequestArgs entry: a query string count of 0 redirects to
        // edit the signed-in administrator's own account.
        if ((int)value == 0)
        {
            Response.Redirect(string.Format("~/Admin/User/View.aspx?id={0}&op=edit&roleid={1}&self=1"
                                       , TALRENIX.LMS.WebBase.WebSession.Administrator.UserID
                                       , TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.RoleID));
        }
    }
}
