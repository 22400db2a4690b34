/*
 * Shows the signed-in user's contacts in a grid and lets the user sort, page, search, delete the
 * checked contacts, move them into groups, or pass them to a messaging page. GetData picks the
 * list from the query-string keys Moor, CateGoryID, or QuerySelect with QueryType. SortGridView
 * reloads and sorts that list on every bind, while the paging and sorting handlers only change the
 * page index or the ViewState sort key before rebinding. Bulk actions read the checked rows
 * through each row's doCheckBox and idHiddenField controls. They run CheckOwnContact on a contact
 * before changing it.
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
using TALRENIX.LMS.BusinessLogic.Address;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessEntities.Address;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities.PublicEnum;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class Address_AddRight : System.Web.UI.Page
{
    /// <summary>
    /// Holds the list loaded during the current request only; it is not kept in ViewState, so on a
    /// postback it stays empty until GetData or a search fills it.
    /// </summary>
    List<TALRENIX.LMS.BusinessEntities.Address.Address_Contact> add_co = new List<TALRENIX.LMS.BusinessEntities.Address.Address_Contact>();
    /// <summary>
    /// The sort key lives in ViewState so it survives postbacks; the first read stores "UserName",
    /// so the first bind sorts by user name.
    /// </summary>
    protected string sortExpression
    {
        get
        {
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
    protected void Page_Load(object sender, EventArgs e)
    {
        // The grid is bound here only on the first request; on postbacks it restores itself from
        // view state, and the paging and sorting handlers rebind it.
        if (!IsPostBack)
        {
            SortGridView(sortExpression);
        }

        // A false answer in the confirm dialog returns false from onclick and so stops the
        // postback.
        deleteLinkButton.Attributes.Add("onclick", "JavaScript:return confirm('确定删除？');");
        EmailLinkButton.Attributes.Add("onclick", "JavaScript:return confirm('确定发送？');");
        MessageLinkButton.Attributes.Add("onclick", "JavaScript:return confirm('确定发送？');");
        // The search area is hidden while a fixed list is shown (Moor 1 or 2).
        search.Visible = IsVisible();
        if (TALRENIX.LMS.WebBase.WebSession.CurrentUserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student)
        {
            MobileLinkButton.Enabled = false;
        }
        else
        {
            Control tea_ctr = LoadControl(TALRENIX.LMS.WebBase.WebUtility.AppPath + "/TeacherCenter/Controls/TeacherInfo.ascx");
        }

        // 学生环境下，指定院校不需要展示
        if (WebSession.User.UserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student && WebSession.StudentSchoolInfomation.UniversityCode == "10048")
        {
            AdsLargeLocation1.Visible = false;
        }
    }

    /// <summary>
    /// Returns the ViewState value when one exists, otherwise the session's current user type; this
    /// class never writes ViewState["UserType"] itself.
    /// </summary>
    private TALRENIX.LMS.BusinessEntities.User.UserTypeEnum UserType
    {
        get
        {
            TALRENIX.LMS.BusinessEntities.User.UserTypeEnum result;

            object temp = this.ViewState["UserType"];
            if (temp == null)
            {
                result = TALRENIX.LMS.WebBase.WebSession.CurrentUserType;
            }
            else
            {
                result = (TALRENIX.LMS.BusinessEntities.User.UserTypeEnum)temp;
            }

            return result;
        }
    }
    /// <summary>
    /// Reads the session user ID once, caches it in ViewState, and serves later reads from there.
    /// </summary>
    private int UserId
    {
        get
        {
            int result;
            object obj = this.ViewState["UserID"];

            if (obj == null)
            {
                result = TALRENIX.LMS.WebBase.WebSession.User.UserID;
                this.ViewState["UserID"] = result;
            }
            else
            {
                result = (int)obj;
            }

            return result;
        }
    }
    /// <summary>
    /// Sources are tried in a fixed order: Moor, then CateGoryID, then QuerySelect and QueryType
    /// together, then the user's own contacts; for example ?Moor=2&amp;CateGoryID=5 loads teachers
    /// and ignores the group.
    /// </summary>
    protected List<TALRENIX.LMS.BusinessEntities.Address.Address_Contact> GetData()
    {
        if (!string.IsNullOrEmpty(Request.QueryString["Moor"]))//个人中心,显示三种联系人
        {
            if (Request.QueryString["Moor"].ToString() == "1")//同学
            {
                // Students get schoolmates looked up by their student code; other users get their
                // students looked up by user ID.
                if (this.UserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student)
                {
                    add_co = AddressLogic.Address_MySchoolmateByUserID(TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode);
                }
                else
                {
                    add_co = AddressLogic.Address_MyStudentByUserID(this.UserId);
                }
            }
            else if (Request.QueryString["Moor"].ToString() == "2")//老师
            {
                add_co = AddressLogic.Address_MyTeacher_GetList(this.UserId, this.UserType);
            }
            else//自定义联系人
            {
                // Any Moor value other than 1 or 2 falls back to the user's custom contacts.
                add_co = AddressLogic.Address_Contact_GetListByUserID(this.UserId);
            }
        }
        else if (!string.IsNullOrEmpty(Request.QueryString["CateGoryID"]))
        {
            // A non-numeric CateGoryID makes Convert.ToInt32 throw; a group that is not found
            // comes back null, passes the owner check and its contacts are still requested.
            Address_CateGory cateGory = AddressLogic.Address_CateGory_GetByCateGoryID(Convert.ToInt32(Request.QueryString["CateGoryID"]));
            if (cateGory != null && cateGory.UserID != TALRENIX.LMS.WebBase.WebSession.User.UserID)
            {
                throw new Exception("您没有权限查看这个联系组！");
            }
            add_co = AddressLogic.Address_Contact_GetListByCateGoryID(Convert.ToInt32(Request.QueryString["CateGoryID"]));
        }
        else if (!string.IsNullOrEmpty(Request.QueryString["QuerySelect"]) && !string.IsNullOrEmpty(Request.QueryString["QueryType"]))
        {
            add_co = AddressLogic.Address_Contact_GetListByQuery(Request.QueryString["QueryType"].ToString(), Request.QueryString["QuerySelect"].ToString(), this.UserId);
        }
        else
        {
            add_co = AddressLogic.Address_Contact_GetListByUserID(this.UserId);
        }
        return add_co;
    }

    /// <summary>
    /// The query is run once only to learn whether anything matches; on a match the page redirects
    /// to AddressIndex.aspx with the type and text in the query string, so GetData repeats the
    /// query there; no match hides the grid.
    /// </summary>
    protected void SelectQuery_Click(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
            if (QueryTextBox.Text.Trim().Length != 0)
            {
                add_co = AddressLogic.Address_Contact_GetListByQuery(queryddl.SelectedValue, QueryTextBox.Text.Trim(), this.UserId);
                if (add_co.Count > 0)
                {
                    Response.Redirect("AddressIndex.aspx?QueryType=" + queryddl.SelectedValue + "&QuerySelect=" + QueryTextBox.Text.Trim());
                }
                else
                {
                    BasePage.MessgeBox("没有找到您要查找的结果", this.Page);
                    GridView1.Visible = false;
                }
            }
            else
            {
                BasePage.MessgeBox("请输入搜索条件", this.Page);
            }
        }
    }

    /// <summary>
    /// NewPageIndex -1 comes from the pager's page-number box (TextBox1), whose 1-based entry is
    /// turned into a 0-based index; with 5 pages, "3" gives 2, "0" gives -1 and then 0, "99" gives
    /// 4, and non-numeric text cancels the change.
    /// </summary>
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {

        GridView gv = (GridView)sender;


        int newPageIndex = 0;
        if (e.NewPageIndex == -1)
        {
            GridViewRow pagerRow = gv.BottomPagerRow;
            if (pagerRow != null)
            {
                TextBox txtTargetPage = (TextBox)pagerRow.FindControl("TextBox1");
                if (int.TryParse(txtTargetPage.Text.Trim(), out newPageIndex))
                {
                    newPageIndex--; //索引基值转换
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
        else
        {
            newPageIndex = e.NewPageIndex;
        }
        //防止新索引值超出范围异常
        newPageIndex = newPageIndex < 0 ? 0 : newPageIndex;
        newPageIndex = newPageIndex >= gv.PageCount ? gv.PageCount - 1 : newPageIndex;
        gv.PageIndex = newPageIndex;
        // Rebinding is needed because the list is not kept between requests.
        SortGridView(sortExpression);
    }
    protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Only the sort key changes here; the current page index is left as it was.
        sortExpression = e.SortExpression;
        SortGridView(sortExpression);
    }

    /// <summary>
    /// Always reloads through GetData first; sort keys other than UserName and RealName keep the
    /// order GetData returned, and both known keys sort ascending with string CompareTo.
    /// </summary>
    private void SortGridView(string sortExpression)
    {
        add_co = GetData();
        if (add_co.Count > 0)
        {
            switch (sortExpression)
            {
                case "UserName": //按用户名排序
                    add_co.Sort(delegate(TALRENIX.LMS.BusinessEntities.Address.Address_Contact x, TALRENIX.LMS.BusinessEntities.Address.Address_Contact y) { return x.UserName.CompareTo(y.UserName); });
                    break;
                case "RealName":
                    add_co.Sort(delegate(TALRENIX.LMS.BusinessEntities.Address.Address_Contact x, TALRENIX.LMS.BusinessEntities.Address.Address_Contact y) { return x.RealName.CompareTo(y.RealName); });
                    break;
            }

        }
        // The grid is made visible again because an empty search result hides it.
        GridView1.Visible = true;
        GridView1.DataSource = add_co;
        GridView1.DataBind();
    }

    /// <summary>
    /// CommandArgument is the ID of the target group; this works only for custom contacts (no
    /// Moor). When a group is shown, checked contacts move from it into the target: Update moves
    /// the link if the target lacks it, otherwise the link in the current group is just deleted.
    /// With no group shown, links to the target are only created where missing.
    /// </summary>
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "add")
        {
            if (string.IsNullOrEmpty(Request.QueryString["Moor"]))
            {
                if (!string.IsNullOrEmpty(Request.QueryString["CateGoryID"]))
                {
                    if (e.CommandArgument.ToString() != Request.QueryString["CateGoryID"].ToString())
                    {
                        foreach (GridViewRow row in GridView1.Rows)
                        {
                            CheckBox cbx = (CheckBox)row.FindControl("doCheckBox");
                            HiddenField hid = (HiddenField)row.FindControl("idHiddenField");
                            if (cbx.Checked)
                            {
                                // The ownership check throws before this contact changes, but rows
                                // handled earlier in the loop keep their changes.
                                CheckOwnContact(hid.Value);
                                if (!AddressLogic.Address_Category_Contact_IsExist(Convert.ToInt32(e.CommandArgument), Convert.ToInt32(hid.Value)))
                                {
                                    AddressLogic.Address_Category_Contact_Update(Convert.ToInt32(e.CommandArgument), Convert.ToInt32(Request.QueryString["CateGoryID"]), Convert.ToInt32(hid.Value));
                                }
                                else
                                {
                                    AddressLogic.Address_Category_Contact_Delete(Convert.ToInt32(Request.QueryString["CateGoryID"]), Convert.ToInt32(hid.Value));

                                }
                            }
                        }
                        JsUtility.MessageBoxAndReloadTop("迁移联系人成功!", "addindex.aspx", this.Page);

                    }
                    else
                    {
                        // Picking the group already being viewed changes nothing and only shows a
                        // message.
                        BasePage.MessgeBox("联系人已经迁移到组中！", this.Page);
                    }
                }

                else
                {
                    foreach (GridViewRow row in GridView1.Rows)
                    {
                        CheckBox cbx = (CheckBox)row.FindControl("doCheckBox");
                        HiddenField hid = (HiddenField)row.FindControl("idHiddenField");
                        if (cbx.Checked)
                        {
                            CheckOwnContact(hid.Value);
                            if (!AddressLogic.Address_Category_Contact_IsExist(Convert.ToInt32(e.CommandArgument), Convert.ToInt32(hid.Value)))
                            {
                                AddressLogic.Address_Category_Contact_Create(Convert.ToInt32(e.CommandArgument), Convert.ToInt32(hid.Value));
                            }
                        }
                    }
                    JsUtility.MessageBoxAndReloadTop("迁移联系人成功!", "addindex.aspx", this.Page);
                }
            }
            else
            {
                BasePage.MessgeBox("不能移动固定联系人到自定义组", this.Page);
            }

        }
    }
    // 选中的联系人不是当前用户的联系人时拒绝
    private void CheckOwnContact(string contactID)
    {
        // A contact that is not found (null) passes this check without an exception.
        Address_Contact contact = AddressLogic.Address_Contact_GetByContactID(Convert.ToInt32(contactID));
        if (contact != null && contact.UserID != TALRENIX.LMS.WebBase.WebSession.User.UserID)
        {
            throw new Exception("您没有权限操作这个联系人！");
        }
    }
    protected void deleteLinkButton_Click(object sender, EventArgs e)
    {
        // Deleting is allowed only for custom contacts; fixed lists (any Moor value) are refused.
        if (string.IsNullOrEmpty(Request.QueryString["Moor"]))
        {
            foreach (GridViewRow row in GridView1.Rows)
            {
                CheckBox cbx = (CheckBox)row.FindControl("doCheckBox");
                HiddenField hid = (HiddenField)row.FindControl("idHiddenField");
                if (cbx.Checked)
                {
                    CheckOwnContact(hid.Value);
                    // Each checked contact is removed as soon as it passes the check, so an
                    // exception on a later row leaves earlier deletions done.
                    AddressLogic.Address_Contact_Remove(Convert.ToInt32(hid.Value));
                }
            }
            JsUtility.MessageBoxAndReloadTop("删除联系人成功", "addindex.aspx", this.Page);
        }
        else
        {
            BasePage.MessgeBox("不能删除固定联系人", this.Page);
        }
    }

    /// <summary>
    /// Returns false only for Moor 1 or 2; any other value or no Moor gives true.
    /// </summary>
    protected bool IsVisible()
    {
        bool flag = true;
        if (!string.IsNullOrEmpty(Request.QueryString["Moor"]))
        {
            if (Request.QueryString["Moor"].ToString() == "1" || Request.QueryString["Moor"].ToString() == "2")
            {
                flag = false;
            }
        }
        return flag;
    }
    /// <summary>
    /// Collects the checked contact IDs from the hidden fields into a comma list, e.g. rows 7 and
    /// 12 give "7,12", and stores it in Session["users"] for Message.aspx to read.
    /// </summary>
    protected void SendLinkButton_Command(object sender, CommandEventArgs e)
    {
        if (e.CommandName.ToString() == "send")
        {
            string tel = null;
            int flag = 0;
            foreach (GridViewRow row in GridView1.Rows)
            {
                CheckBox cbx = (CheckBox)row.FindControl("doCheckBox");
                HiddenField hid = (HiddenField)row.FindControl("idHiddenField");

                if (cbx.Checked)
                {
                    if (tel == "" || tel == null)
                    {
                        tel = hid.Value;
                    }
                    else
                    {
                        tel = tel + "," + hid.Value;
                    }
                }
            }
            // Sets flag when any checked row's email link text is empty or null; this is used only
            // by the email branch.
            foreach (GridViewRow row in GridView1.Rows)
            {
                CheckBox box = (CheckBox)row.FindControl("doCheckBox");
                HyperLink link = (HyperLink)row.FindControl("EmailHyperLink");
                if (box.Checked && link.Text == "" | link.Text == null)
                {
                    flag = 1;
                    break;
                }
            }
            if (tel != null)
            {
                // Both branches end with Session["users"] holding the new list, replacing any
                // earlier value.
                if (Session["users"] == null)
                {
                    Session["users"] = tel;
                }
                else
                {
                    Session.Remove("users");
                    Session["users"] = tel;
                }
                // usertype is 3 for custom contacts, 1 for Moor 1 and 2 for Moor 2; msstype in the
                // URL picks 1 message, 2 mobile, 3 email.
                int usertype = 3;//区分用户类型
                if (!string.IsNullOrEmpty(Request.QueryString["Moor"]))
                {
                    if (Request.QueryString["Moor"].ToString() == "1")
                    {
                        usertype = 1;
                    }
                    else if (Request.QueryString["Moor"].ToString() == "2")
                    {
                        usertype = 2;
                    }
                }
                string url = "";
                switch (e.CommandArgument.ToString())
                {
                    case "message":
                        // Site messages are refused for custom contacts, though the session list
                        // has already been stored.
                        if (string.IsNullOrEmpty(Request.QueryString["Moor"]))
                        {
                            BasePage.MessgeBox("自定义联系人不能发送站内消息", this.Page);
                        }
                        else
                        {
                            url = string.Format("Message.aspx?msstype=1&usertype=" + usertype);
                            Response.Redirect(url);
                        }
                        break;
                    case "mobile":
                        url = string.Format("Message.aspx?msstype=2&usertype=" + usertype);
                        Response.Redirect(url);
                        break;
                    case "email":
                        if (flag == 1)
                        {
                            BasePage.MessgeBox("包含空的Email,请重新选择.", this.Page);
                        }
                        else
                        {
                            url = string.Format("Message.aspx?msstype=3&usertype=" + usertype);
                            Response.Redirect(url);
                        }
                        break;
                }
            }
            else
            {
                // tel stays null only when no row was checked.
                BasePage.MessgeBox("未选择发送者", this.Page);
            }
        }
    }
    protected void ObjectDataSource1_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Fills the ObjectDataSource's first select parameter with the current user's ID.
        e.InputParameters[0] = TALRENIX.LMS.WebBase.WebSession.User.UserID;
    }
}
