/*
 * Lists the signed-in user's address-book contacts in GridView1. The URL's query string picks
 * which list is shown: Moor for fixed lists, CateGoryID for one of the user's groups, or
 * QueryType/QuerySelect for a search. Sorting, paging and the first load all go through
 * SortGridView, which calls GetData again on every bind, so the list is never kept between
 * requests; only the sort key and user ID are kept in ViewState. The action handlers read the
 * checked rows of the grid to delete contacts, move them between groups, or put their IDs in
 * Session["users"] and open Message.aspx. Fixed lists (Moor present) refuse deletes and group
 * moves, and CheckOwnContact throws before a contact of another user is changed.
 */
using System; 
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.Address;
using TALRENIX.LMS.BusinessLogic.Address;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using User = TALRENIX.LMS.BusinessEntities.User;

public partial class Address_AddressIndex : System.Web.UI.Page
{

    /// <summary>
    /// Holds the most recently fetched contact list; GetData and SelectQuery_Click replace it, and
    /// each request gets a new page instance, so it starts empty every time.
    /// </summary>
    private List<Address_Contact> add_co = new List<Address_Contact>();
    public Address_AddressIndex()
    {

    }

    /// <summary>
    /// 排序
    /// </summary>
    protected string sortExpression
    {
        get
        {
            // The default "UserName" is written back on first read, so later postbacks find the
            // key set and keep that order until a sort command changes it.
            if (this.ViewState["gvsort"] == null)
            {
                this.ViewState["gvsort"] = "UserName";
            }
            return this.ViewState["gvsort"].ToString();
        }
        set
        {
            this.ViewState["gvsort"] = value;
        }
    }

    #region 获取数据属性

    private User.UserTypeEnum UserType
    {
        get
        {
            User.UserTypeEnum userType;
            // Falls back to WebSession.CurrentUserType whenever the ViewState key is absent;
            // unlike UserId, the session value is not stored back, so it is read again on each
            // access.
            object o = this.ViewState["UserType"];
            if (o == null)
                userType = WebSession.CurrentUserType;
            else
                userType = (User.UserTypeEnum)o;
            return userType;
        }
    }
    private int UserId
    {
        get
        {
            int userId;
            object o = this.ViewState["UserID"];
            if (o == null)
            {
                // The session user ID is cached in ViewState on first read, so later postbacks of
                // this page use the ID captured when it was first rendered.
                userId = WebSession.User.UserID;
                this.ViewState["UserID"] = userId;//放入viewState
            }
            else
                userId = (int)o;
            return userId;
        }

    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
         
        // The grid is bound only on the first request; on postbacks it is rebound by the sorting
        // and paging handlers or by the redirects in the action handlers.
        if (!IsPostBack)
        {
            SortGridView(sortExpression);
        } 
        //删除确认
        deleteLinkButton.Attributes.Add("onclick", "JavaScript:return confirm('确定删除？');");
        // Returning false from confirm stops the click on the client, so the server-side handler
        // runs only when the user accepts the dialog.
        EmailLinkButton.Attributes.Add("onclick", "JavaScript:return confirm('确定发送？');");
        MessageLinkButton.Attributes.Add("onclick", "JavaScript:return confirm('确定发送？');");
        // The search panel is hidden for the fixed lists Moor=1 and Moor=2 (see IsVisible).
        search.Visible = IsVisible();

        // The info control is loaded dynamically, so it must be added again on every request,
        // postbacks included; students also get MobileLinkButton disabled and no SMS confirm.
        if (WebSession.CurrentUserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student)
        {
            Control StudentControl = LoadControl(WebUtility.AppPath + "/StudentCenter/Controls/StudentInfo.ascx");
            MobileLinkButton.Enabled = false;
            this.PlaceHolder1.Controls.Add(StudentControl);
        }
        else
        {
            MobileLinkButton.Attributes.Add("onclick", "JavaScript:return confirm('确定发送？');");
            Control TeacherControl = LoadControl(WebUtility.AppPath + "/TeacherCenter/Controls/TeacherInfo.ascx");
            this.PlaceHolder1.Controls.Add(TeacherControl);
        }
    }
    /// <summary>
    /// 获取联系人
    /// </summary>
    protected List<Address_Contact> GetData()
    {
        // Moor takes precedence over CateGoryID, which takes precedence over a search. Moor "1"
        // gives schoolmates for a student and the user's own students otherwise, and "2" gives
        // teachers; any other non-empty Moor value falls through to the user's own contacts, just
        // like the default branch.
        if (!string.IsNullOrEmpty(Request.QueryString["Moor"]))
        {
            if (Request.QueryString["Moor"].ToString() == "1")
            {
                if (UserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student)
                {
                    add_co = AddressLogic.Address_MySchoolmateByUserID(TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode);
                }
                else
                {
                    add_co = AddressLogic.Address_MyStudentByUserID(UserId);
                }
            }
            else if (Request.QueryString["Moor"].ToString() == "2")
            {
                add_co = AddressLogic.Address_MyTeacher_GetList(UserId, UserType);
            }
            else
            {
                add_co = AddressLogic.Address_Contact_GetListByUserID(UserId);
            }
        }
        else if (!string.IsNullOrEmpty(Request.QueryString["CateGoryID"]))
        {
            // Convert.ToInt32 throws on a non-numeric CateGoryID. A group owned by another user
            // throws, while a group that is not found (null) passes and its contact list is still
            // fetched.
            Address_CateGory cateGory = AddressLogic.Address_CateGory_GetByCateGoryID(Convert.ToInt32(Request.QueryString["CateGoryID"]));
            if (cateGory != null && cateGory.UserID != WebSession.User.UserID)
            {
                throw new Exception("您没有权限查看这个联系组！");
            }
            add_co = AddressLogic.Address_Contact_GetListByCateGoryID(Convert.ToInt32(Request.QueryString["CateGoryID"]));
        }
        else if (!string.IsNullOrEmpty(Request.QueryString["QuerySelect"]) && !string.IsNullOrEmpty(Request.QueryString["QueryType"]))
        {
            // QueryType selects the field searched and QuerySelect the text; both come straight
            // from the URL built by SelectQuery_Click.
            add_co = AddressLogic.Address_Contact_GetListByQuery(Request.QueryString["QueryType"].ToString(), Request.QueryString["QuerySelect"].ToString(), UserId);
        }
        else
        {
            add_co = AddressLogic.Address_Contact_GetListByUserID(UserId);
        }
        return add_co;
    }
    /// <summary>
    /// 查询
    /// </summary>
    protected void SelectQuery_Click(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
            // The search runs here only to test for results; when there are any, the page
            // redirects with the terms in the URL, and GetData repeats the search on the new
            // request.
            if (QueryTextBox.Text.Trim().Length != 0)
            {
                add_co = AddressLogic.Address_Contact_GetListByQuery(queryddl.SelectedValue, QueryTextBox.Text.Trim(), UserId);

                if (add_co.Count > 0)
                {
                    Response.Redirect("AddressIndex.aspx?QueryType=" + queryddl.SelectedValue + "&QuerySelect=" + QueryTextBox.Text.Trim());
                }
                else
                {
                    BasePage.MessgeBox("没有找到您要查找的结果", this.Page);
                    // Hides the grid after an empty search; SortGridView makes it visible again on
                    // the next bind.
                    GridView1.Visible = false;
                }
            }
            else
            {
                BasePage.MessgeBox("请输入搜索条件", this.Page);
            }
        }
    }
    #region 绑定格子
    /// <summary>
    /// 格子页次改变
    /// </summary> 
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView gv = (GridView)sender;
        int newPageIndex = 0;

        ///由于页次调整控件是放在GridView的BottomPagerRow中的，当调整页次控件中的“跳转”按钮时触发PageIndexChanging事件，
        ///而它的NewPageIndex属性始终返回为  -1
        if (e.NewPageIndex == -1)
        {
            GridViewRow gvr = gv.BottomPagerRow;
            if (gvr != null)
            {
                TextBox tb = (TextBox)gvr.FindControl("TextBox1");
                // The user types a 1-based page number, so "3" becomes index 2; text that is not a
                // number cancels the paging.
                if (int.TryParse(tb.Text.Trim(), out newPageIndex))
                {
                    --newPageIndex;//设置索引
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }
        else//在相应点击的分页按钮查看相应的数据
        {
            newPageIndex = e.NewPageIndex;
        }
        // Clamps the index into the valid range: with PageCount 5, typing 9 gives 8 and then 4,
        // and typing 0 gives -1 and then 0.
        newPageIndex = newPageIndex < 0 ? 0 : newPageIndex;//数据页次索引小于0 取0
        newPageIndex = newPageIndex >= gv.PageCount ? (gv.PageCount - 1) : newPageIndex;//大于总页次取总页次-1
        gv.PageIndex = newPageIndex;
        //重新绑定GridView
        SortGridView(sortExpression);
    }
    /// <summary>
    /// 绑定排序
    /// </summary> 
    protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Storing the expression in ViewState makes later paging rebinds keep the same order.
        sortExpression = e.SortExpression;
        SortGridView(sortExpression);

    }
    protected void SortLinkButton__Command(object sender, CommandEventArgs e)
    {
        string commandName = e.CommandName;
        // Only the "sort" command is handled; its CommandArgument must be "UserName" or "RealName"
        // to change the order.
        if (commandName == "sort")
        {
            sortExpression = e.CommandArgument.ToString();
            SortGridView(sortExpression);
        }
    }
    /// <summary>
    /// 按UserName RealName排序并绑定到GridView1
    /// </summary>
    /// <param name="sortExpression">绑定格子排序的基础字段</param>
    private void SortGridView(string sortExpression)
    {
        // The data is fetched again on every bind rather than cached, so the grid reflects the
        // current query string.
        add_co = GetData();
        if ( add_co.Count > 0)
        {
            // Sorting is always ascending and does not toggle on repeat clicks; any other
            // expression leaves the order returned by AddressLogic. List.Sort is not stable, so
            // contacts with equal names may swap.
            switch (sortExpression)
            {
                case "UserName":
                    add_co.Sort(delegate(Address_Contact x, Address_Contact y)
                      {
                          return (x.UserName.CompareTo(y.UserName));
                      });
                    break;
                case "RealName":
                    add_co.Sort(delegate(Address_Contact x, Address_Contact y)
                     {
                         return (x.RealName.CompareTo(y.RealName));
                     });
                    break;
            }
        } 
        // Re-shows the grid in case a failed search hid it earlier.
        GridView1.Visible = true;
        GridView1.DataSource = add_co;
        GridView1.DataBind();
    }
    #endregion
    
    /// <summary>
    /// 移动选中的联系人到组
    /// </summary>
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // CommandArgument carries the target group ID; membership changes are allowed only for
        // custom contacts, so any Moor value is rejected below.
        if (e.CommandName == "add")
        {
            if (string.IsNullOrEmpty(Request.QueryString["Moor"]))
            {
                if (!string.IsNullOrEmpty(Request.QueryString["CateGoryID"]))
                {
                    // Moving into the group currently being viewed is refused with a message.
                    if (e.CommandArgument.ToString() != Request.QueryString["CateGoryID"].ToString())
                    {
                        foreach (GridViewRow gvrow in GridView1.Rows)
                        {
                            CheckBox doCheckBox = (CheckBox)gvrow.FindControl("doCheckBox");
                            HiddenField idHiddenField = (HiddenField)gvrow.FindControl("idHiddenField");
                            if (doCheckBox.Checked == true)
                            {
                                CheckOwnContact(idHiddenField.Value);
                                // If the contact is not yet in the target group, the update moves
                                // its membership from the current group to the target; if it is
                                // already there, it is only removed from the current group. Either
                                // way it ends up only in the target group.
                                if (!AddressLogic.Address_Category_Contact_IsExist(Convert.ToInt32(e.CommandArgument), Convert.ToInt32(idHiddenField.Value)))
                                {
                                    AddressLogic.Address_Category_Contact_Update(Convert.ToInt32(e.CommandArgument), Convert.ToInt32(Request.QueryString["CateGoryID"]), Convert.ToInt32(idHiddenField.Value));
                                }
                                else
                                {
                                    AddressLogic.Address_Category_Contact_Delete(Convert.ToInt32(Request.QueryString["CateGoryID"]), Convert.ToInt32(idHiddenField.Value));
                                }
                            }
                        }
                        // Reloading the same URL shows the changed membership and drops the
                        // postback state.
                        Response.Redirect(System.Web.HttpContext.Current.Request.RawUrl);
                    }
                    else
                    {
                        BasePage.MessgeBox("联系人已经迁移到组中！", this.Page);
                    }
                }
                else
                {
                    // When viewing all contacts, checked contacts are added to the target group
                    // without leaving other groups, and existing memberships are skipped to avoid
                    // duplicates.
                    foreach (GridViewRow gvrow in GridView1.Rows)
                    {
                        CheckBox doCheckBox = (CheckBox)gvrow.FindControl("doCheckBox");
                        HiddenField idHiddenField = (HiddenField)gvrow.FindControl("idHiddenField");
                        if (doCheckBox.Checked == true)
                        {
                            CheckOwnContact(idHiddenField.Value);
                            if (!AddressLogic.Address_Category_Contact_IsExist(Convert.ToInt32(e.CommandArgument), Convert.ToInt32(idHiddenField.Value)))
                            {
                                AddressLogic.Address_Category_Contact_Create(Convert.ToInt32(e.CommandArgument), Convert.ToInt32(idHiddenField.Value));
                            }
                        }
                    }
                    Response.Redirect(System.Web.HttpContext.Current.Request.RawUrl);
                }
            }
            else
            {
                BasePage.MessgeBox("不能移动固定联系人到自定义组", this.Page);
            }
        }
        
    }
    /// <summary>
    /// 选中的联系人不是当前用户的联系人时拒绝
    /// </summary>
    private void CheckOwnContact(string contactID)
    {
        // A contact that is not found (null) passes the check. The exception aborts the caller's
        // loop partway, and rows already changed earlier in that loop stay changed.
        Address_Contact contact = AddressLogic.Address_Contact_GetByContactID(Convert.ToInt32(contactID));
        if (contact != null && contact.UserID != WebSession.User.UserID)
        {
            throw new Exception("您没有权限操作这个联系人！");
        }
    }
    /// <summary>
    /// 删除
    /// </summary>
    protected void deleteLinkButton_Click(object sender, EventArgs e)
    {

        // Only custom contacts can be deleted; each checked row is checked for ownership before
        // removal.
        if (string.IsNullOrEmpty(Request.QueryString["Moor"]))
        {
            foreach (GridViewRow gvrow in GridView1.Rows)
            {
                CheckBox doCheckBox = (CheckBox)gvrow.FindControl("doCheckBox");
                HiddenField idHiddenField = (HiddenField)gvrow.FindControl("idHiddenField");
                if (doCheckBox.Checked == true)
                {
                    CheckOwnContact(idHiddenField.Value);
                    AddressLogic.Address_Contact_Remove(Convert.ToInt32(idHiddenField.Value));
                }
            }
            Response.Redirect(System.Web.HttpContext.Current.Request.RawUrl);
        }
        else
        {
            BasePage.MessgeBox("不能删除固定联系人", this.Page);
        }
        

    }
    /// <summary>
    /// 设否可用查询
    /// </summary>
    protected bool IsVisible()
    {
        bool IsVisible = true;
        // The search is shown for custom contacts, groups and searches, and for any Moor value
        // other than "1" and "2".
        if (!string.IsNullOrEmpty(Request.QueryString["Moor"]))
        {
            if (Request.QueryString["Moor"].ToString() == "1" || Request.QueryString["Moor"].ToString() == "2")
            {
                IsVisible = false;
            }
        }
        return IsVisible;
    }

    /// <summary>
    /// 发送站内消息，手机短信 电子邮件
    /// </summary>
    protected void SendLinkButton_Command(object sender, CommandEventArgs e)
    {
        if (e.CommandName.ToString() == "send")
        {
            // Builds a comma-separated ID list from the checked rows; for example, checking rows
            // with IDs 12 and 15 gives "12,15". It stays null when nothing is checked.
            string checkBoxValue = null;
            foreach (GridViewRow gvrow in GridView1.Rows)
            {
                CheckBox doCheckBox = (CheckBox)gvrow.FindControl("doCheckBox");
                HiddenField idHiddenField = (HiddenField)gvrow.FindControl("idHiddenField");

                if (doCheckBox.Checked == true)
                {
                    if (checkBoxValue == "" || checkBoxValue == null)
                    {
                        checkBoxValue = idHiddenField.Value;
                    }
                    else
                    {
                        checkBoxValue = checkBoxValue + "," + idHiddenField.Value;
                    }
                }
            }

            if (checkBoxValue != null)
            {
                // Both branches end with Session["users"] holding the new list, replacing any
                // earlier selection.
                if (Session["users"] == null)
                {
                    Session["users"] = checkBoxValue;
                }
                else
                {
                    Session.Remove("users");
                    Session["users"] = checkBoxValue;
                }

                // Default 3 stands for custom contacts; Moor=1 gives 1 and Moor=2 gives 2, and any
                // other Moor value keeps 3.
                int usertype = 3;
                if (!string.IsNullOrEmpty(Request.QueryString["Moor"]))
                {
                    if (Request.QueryString["Moor"].ToString() == "1")//系统联系人
                    {
                        usertype = 1;
                    }
                    else if (Request.QueryString["Moor"].ToString() == "2")//老师联系人
                    {
                        usertype = 2;
                    }
                }

                string url = "";

                switch (e.CommandArgument.ToString())
                {
                    case "message"://发送短信息
                        // Site messages are refused for custom contacts, so this channel needs a
                        // Moor value.
                        if (string.IsNullOrEmpty(Request.QueryString["Moor"]))
                        {
                                BasePage.MessgeBox("自定义联系人不能发送站内消息", this.Page);
                        }
                        else
                        {
                            url = "Message.aspx?msstype=1&usertype=" + usertype + "";

                            // Only the channel and list type travel in the URL; the selected IDs
                            // stay in Session["users"]. The script is registered under the key
                            // "jump", so only one window opens per request.
                            this.ClientScript.RegisterStartupScript(this.GetType(), "jump", "<script language='jscript'>window.open( '" + url + "','','');</script>");
                        }
                        break;
                    case "mobile"://发送手机短信
                        url = "Message.aspx?msstype=2&usertype=" + usertype + "";
                        this.ClientScript.RegisterStartupScript(this.GetType(), "jump", "<script language='jscript'>window.open( '" + url + "','','');</script>");
                        break;
                    case "email"://发送电子邮件
                        url = "Message.aspx?msstype=3&usertype=" + usertype + "";
                        this.ClientScript.RegisterStartupScript(this.GetType(), "jump", "<script language='jscript'>window.open( '" + url + "','','');</script>");
                        break;
                    default:
                        break;
                }
            }
            else
            {
                BasePage.MessgeBox("未选择发送者", this.Page);
            }
        }

        
    }
    protected void ObjectDataSource1_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Overrides the data source's first select parameter with the current session user's ID,
        // whatever value the markup supplied.
        e.InputParameters[0] = WebSession.User.UserID;
    }
}
