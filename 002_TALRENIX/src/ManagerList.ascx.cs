/*
 * Lets an administrator list CMS posts of one catalog, filter them by date and status, and move
 * them through entry, audit and publishing according to PostRole. On the first load, PostRole
 * ("1", "2" or "3") decides which toolbar buttons show and which status is preselected. On each
 * row bind, it decides which action link shows and whether that link is enabled. PageValueInit
 * copies the filter values into ViewState, and getDataSource reads them back when the PageSet1
 * pager asks for a page. Button2_Command applies one bulk status change to every checked row and
 * then rebinds the grid.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase; 
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Public;
public partial class Admin_CMS_ManagerList : System.Web.UI.UserControl
{
    //绑定查询起始时间属性
    private string m_BeginTime
    {
        set { this.ViewState["BeginTime"] = value; }
        get
        {
            // The getter calls ToString on the ViewState entry, so PageValueInit must have stored
            // a value first. An empty start date becomes 1900-01-01 so that DateTime.Parse in
            // getDataSource gets a parsable value.
            if (this.ViewState["BeginTime"].ToString() == "")
            {
                this.ViewState["BeginTime"] = "1900-01-01";
            }
            return this.ViewState["BeginTime"].ToString();
        }

    }
    private string m_EndTime
    {
        set { this.ViewState["EndTime"] = value; }
        get
        {
            if (this.ViewState["EndTime"].ToString() == "")
            {
                // An empty end value is replaced by the current time of day as text, which
                // DateTime.Parse reads as today at that time.
                this.ViewState["EndTime"] = DateTime.Now.ToShortTimeString();
            }
            return this.ViewState["EndTime"].ToString();
        }
    }

    //绑定查询栏目属性
    private int CatalogID
    {
        set { this.ViewState["CatalogID"] = value; }
        get
        {
            // There is no default catalog, so reading this before PageInit or PageValueInit has
            // stored one throws.
            if (this.ViewState["CatalogID"] == null)
            {
                throw new Exception("未指定栏目！");
            }
            return (int)this.ViewState["CatalogID"];
        }
    }

    //绑定查询状态属性
    private string m_Status
    {
        set { this.ViewState["Status"] = value; }
        get { return this.ViewState["Status"].ToString(); }
    }
    // 信息发布角色，“录入信息”为1，“审核信息”为2，“发布信息”为3
    public string PostRole
    {
        get
        {
            // PostRole has to be set before the first load's PageInit to affect the toolbar. When
            // unset, it defaults to "1", and RowDataBound reads it again on every bind.
            if (this.ViewState["PostRole"] == null)
            {
                this.ViewState["PostRole"] = "1";
            }
            return this.ViewState["PostRole"].ToString();
        }
        set { this.ViewState["PostRole"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        SetDateTimeTextBoxAttribute();
        // The grid and getDataSource are wired into the pager on every load, so postback paging
        // can still call back for data.
        this.PageSet1.pageInit(GridViewList, getDataSource);
        if (!IsPostBack)
        {
            PageInit();
        }
    }
    #region 日期控件
    private void SetDateTimeTextBoxAttribute()
    {

        TextBox tbBegin = null;
        TextBox tbEnd = null;

        tbBegin = this.BeginTime;
        tbEnd = this.EndTime;

        //继续完成对DateTimeTextbox的参数的设置
        if (tbBegin != null)
        {
            tbBegin.Attributes.Add("readonly", "");
            tbBegin.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            tbBegin.Attributes.Add("class", "Wdate");
            // MAXDATE and MINDATE read the other box's value so the start cannot pass the end, and
            // picking a start opens the end picker.
            tbBegin.Attributes.Add("MAXDATE", "#F{$('" + tbEnd.ClientID + "').value}");
            tbBegin.Attributes.Add("onPicked", "$('" + tbEnd.ClientID + "').onfocus()");

        }
        if (tbEnd != null)
        {
            tbEnd.Attributes.Add("readonly", "");
            tbEnd.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            tbEnd.Attributes.Add("MINDATE", "#F{$('" + tbBegin.ClientID + "').value}");
            tbEnd.Attributes.Add("class", "Wdate");

        }
        string scriptString = @"  <script language=""javascript"" type=""text/javascript"" src=""{0}/DateControl/WdatePicker.js""></script>";
        // Registered under the fixed key "datetimejs", so the script include is emitted only once
        // per page even if the hosting page registers it too.
        this.Page.RegisterClientScriptBlock("datetimejs", string.Format(scriptString, WebUtility.AppPath));
    }
    #endregion

    private void PageInit()
    {
        //绑定栏目
        CatalogLogic cl = new CatalogLogic();
        CMS_CatalogExtendLogic catalogExtendsLogic = new CMS_CatalogExtendLogic();
        RoleLogic roleLogic = new RoleLogic();
        // Only catalogs mapped to the logged-in administrator's role are listed, and a role with
        // none throws. Catalogs whose extended type is not 1 are skipped below.
        Node[] cList = cl.GetCatalogsByRoleCode(WebSession.Administrator.MapRole.RoleCode);
        if (cList.Length == 0)
        {
            throw new Exception("操作被拒绝！原因：当前角色没有分配任何栏目！");
        }
        foreach (Node node in cList)
        {
            if (catalogExtendsLogic.GetById(node.NodeID).CatalogTypeID != 1)
                continue;
            Role role = (Role)roleLogic.GetNodeByID(((Catalog)node).RoleID);
            // One dash per two characters of the role code, e.g. a 6-character code gives "———",
            // then the role name and the catalog name in brackets.
            string text = string.Format("｜{0}{1}『{2}』", "".PadLeft(role.RoleCode.Length / 2, '—'), role.RoleName, node.NodeName);
            ListItem li = new ListItem(text, node.NodeID.ToString());
            if (!string.IsNullOrEmpty(Request.QueryString["CatalogID"]))
            {
                if (Request.QueryString["CatalogID"].Equals(node.NodeID.ToString()))
                {
                    li.Selected = true;
                }

            }
            ddlCatalogs.Items.Add(li);
        }
        // If the query-string CatalogID matched no entry, or was absent, the first catalog is
        // selected.
        if (ddlCatalogs.SelectedIndex == -1)
            ddlCatalogs.SelectedIndex = 0;
        CatalogID = int.Parse(ddlCatalogs.SelectedValue);
        //绑定状态
        DictionaryLogic dictionaryLogic = new DictionaryLogic();
        Status.DataSource = dictionaryLogic.GetDictionary(DictionaryEnums.CMS_Post_Status);
        Status.DataValueField = "StatusCode";
        Status.DataTextField = "StatusName";
        Status.DataBind();
        // "-1" is the "all" choice and is passed to GetPostList like any other code.
        Status.Items.Insert(0, new ListItem("全部", "-1"));

        // Every toolbar button starts hidden, and the switch reveals only the buttons for the
        // current role. An unknown role shows none and keeps the "all" status.
        btnAdd.Visible = false;
        btnSubmit.Visible = false;
        btnDelete.Visible = false;
        btnAudit.Visible = false;
        btnCancelAudit.Visible = false;
        btnPublish.Visible = false;
        btnCancelPublish.Visible = false;

        switch (PostRole)
        {
            case "1":
                // Each role presets the status filter: "0" for entry, "1" for audit and "3" for
                // publishing. Setting SelectedValue requires that code to exist in the dictionary
                // list; otherwise the list control throws.
                Status.SelectedValue = "0";
                //创建新增连接
                btnAdd.NavigateUrl = string.Format("Edit.aspx?CatalogID={0}&PostID={1}", CatalogID, 0);
                btnAdd.Visible = true;
                btnSubmit.Visible = true;
                btnDelete.Visible = true;
                break;
            case "2":
                Status.SelectedValue = "1";
                btnAudit.Visible = true;
                btnCancelAudit.Visible = true;
                break;
            case "3":
                Status.SelectedValue = "3";
                btnPublish.Visible = true;
                btnCancelPublish.Visible = true;
                break;
            default:
                break;
        }
        //初始化页面参数
        PageValueInit();
    }
    /// <summary>
    /// Both the search button and a catalog change route here, so paging keeps the last searched
    /// filters rather than whatever is currently typed in the boxes.
    /// </summary>
    private void PageValueInit()
    {
        //绑定时间
        m_BeginTime = BeginTime.Text;
        m_EndTime = EndTime.Text;
        //绑定状态
        m_Status = Status.SelectedValue;
        //绑定栏目
        CatalogID = int.Parse(ddlCatalogs.SelectedValue);
        //触发数据更改
        this.PageSet1.QueryChange();
    }
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        PageValueInit();
    }
    /// <summary>
    /// The query is rebuilt from the ViewState filters (an empty start box becomes 1900-01-01).
    /// PostLogic returns the requested page and the total count, and the table is wrapped for the
    /// grid.
    /// </summary>
    private IList getDataSource(int pageIndex, int pageSize, out int totalRecords)
    {
        //栏目ID，信息开始时间，信息结束时间，录入状态
        QueryParm queryParm = new QueryParm();
        queryParm.BeginTime = DateTime.Parse(m_BeginTime);
        queryParm.EndTime = DateTime.Parse(m_EndTime);
        queryParm.Status = int.Parse(m_Status);
        queryParm.CatalogID = CatalogID;
        //查询数据并分页
        PostLogic logic = new PostLogic();
        DataTable dt = logic.GetPostList(queryParm, pageIndex, pageSize, out totalRecords);
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider dataSource = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dt, pageIndex, pageSize);
        return dataSource.PageDataSource;
    }
    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            int state = (int)drv["Status"];
            // Only the action link belonging to the current role is made visible on the row.
            switch (PostRole)
            {
                case "1":
                    //按钮链接
                    HyperLink btn_Save = (HyperLink)e.Row.FindControl("btn_Save");
                    btn_Save.Visible = true;
                    btn_Save.NavigateUrl = string.Format("Edit.aspx?CatalogID={1}&PostID={0}", drv["PostID"], CatalogID);

                    HyperLink btn_Submit = (HyperLink)e.Row.FindControl("btn_Submit");
                    btn_Submit.Visible = true;
                    btn_Submit.NavigateUrl = string.Format("Edit.aspx?CatalogID={1}&PostID={0}", drv["PostID"], CatalogID);

                    HyperLink btn_Delete = (HyperLink)e.Row.FindControl("btn_Delete");
                    btn_Delete.Visible = true;
                    btn_Delete.NavigateUrl = string.Format("delete.aspx?CatalogID={1}&PostID={0}", drv["PostID"], CatalogID);
                    // For the entry role, save and submit (both of which open Edit.aspx) are
                    // disabled once the status is above 0. Delete stays active whatever the
                    // status.
                    if (state > 0)
                    {
                        btn_Save.Enabled = false;
                        btn_Submit.Enabled = false;
                    }
                    break;
                case "2":
                    HyperLink btn_Audit = (HyperLink)e.Row.FindControl("btn_Audit");
                    btn_Audit.Visible = true;
                    // Audit is active only for statuses 1 through 4, so status 0 or 5 shows a
                    // disabled link. This matches the guard that bulk Audit uses in
                    // Button2_Command.
                    if (state < 1 || state > 4)
                    {
                        btn_Audit.Enabled = false;
                    }
                    else
                    {
                        btn_Audit.NavigateUrl = string.Format("Audit.aspx?CatalogID={1}&PostID={0}", drv["PostID"], CatalogID);
                    }
                    break;
                case "3":
                    HyperLink btn_Publish = (HyperLink)e.Row.FindControl("btn_Publish");
                    btn_Publish.Visible = true;
                    // Publish is active from status 3 upward, e.g. status 2 is disabled and status
                    // 5 is enabled, the same threshold that Button2_Command applies.
                    if (state < 3)
                    {
                        btn_Publish.Enabled = false;
                    }
                    else
                    {
                        btn_Publish.NavigateUrl = string.Format("Publish.aspx?CatalogID={1}&PostID={0}", drv["PostID"], CatalogID);
                    }
                    break;

                default:
                    break;
            }

            //标题超链接
            string postType = "1";
            // A null postType counts as type 1. Type 1 links to News.aspx on the WebDomain host,
            // type 2 uses the screened PostConent column, and other types leave the link unset.
            if (!Convert.IsDBNull(drv["postType"]))
            {
                postType = Convert.ToString(drv["postType"]);
            }

            HyperLink hlkTitle = (HyperLink)e.Row.FindControl("hlkTitle");

            switch (postType)
            {
                case "1":
                    hlkTitle.NavigateUrl = string.Format("http://{0}/News.aspx?postid={1}", ConfigurationManager.AppSettings["WebDomain"], drv["PostID"]);
                    break;
                case "2":
                    hlkTitle.NavigateUrl = GetPostLinkUrl(Convert.ToString(drv["PostConent"]));
                    break;
                default:
                    break;
            }
        }

    }
    //链接型信息的地址只接受http/https或站内相对地址
    private static string GetPostLinkUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
            return string.Empty;
        Uri uri;
        if (Uri.TryCreate(url, UriKind.Absolute, out uri))
        {
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) ? url : string.Empty;
        }
        // Otherwise, a colon is allowed only after a '/', '\', '?' or '#', where it cannot start a
        // scheme. For example, "docs/a:b" is kept, "foo:bar" becomes empty, and text with no colon
        // is kept.
        int colon = url.IndexOf(':');
        if (colon >= 0)
        {
            int separator = url.IndexOfAny(new char[] { '/', '\\', '?', '#' });
            if (separator < 0 || separator > colon)
                return string.Empty;
        }
        return url;
    }
    protected void ddlCatalogs_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The search runs first so that CatalogID already holds the new catalog when the add link
        // is rebuilt.
        btn_Search_Click(sender, e);
        btnAdd.NavigateUrl = string.Format("Edit.aspx?CatalogID={0}&PostID={1}", CatalogID, 0);
    }
    protected void Button2_Command(object sender, CommandEventArgs e)
    {
        // Collects the DataKeys of rows whose Checkbox1 is ticked. Each key is cast to int, so the
        // grid's key column must hold integers.
        List<int> selected = new List<int>();
        foreach (GridViewRow item in this.GridViewList.Rows)
        {
            HtmlInputCheckBox cb = (HtmlInputCheckBox)item.FindControl("Checkbox1");
            if (cb.Checked)
            {
                selected.Add((int)this.GridViewList.DataKeys[item.RowIndex].Value);
            }
        }
        // With nothing ticked, the method does nothing: there is no rebind and no message.
        if (selected.Count > 0)
        {
            PostLogic logic = new PostLogic();
            foreach (int id in selected)
            {

                Post post = logic.GetById(id);
                // Each post is reloaded and handled on its own. A post that fails a command's
                // status check is skipped without notice, and the success message still shows.
                switch (e.CommandName)
                {

                    case "Submit":
                        // Submit moves any post below status 3 to status 1 through Save, e.g. 0 or
                        // 2 becomes 1.
                        if (post.Status >= 3)
                            break;
                        post.Status = 1;
                        logic.Save(post);
                        break;
                    case "Delete":
                        // Delete removes the post whatever its status.
                        logic.Remove(id);
                        break;
                    case "Audit":
                        // Audit and CancelAudit accept only statuses 1 through 4 and set status 3
                        // or 2 respectively. Both record the current administrator as auditor
                        // through PostAudit.
                        if (post.Status < 1 || post.Status > 4)
                            break;
                        post.Auditor = TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName;
                        post.AuditorName = TALRENIX.LMS.WebBase.WebSession.Administrator.RealName;
                        post.Status = 3;
                        post.Remark = "批量审核通过！";
                        logic.PostAudit(post);
                        break;
                    case "CancelAudit":
                        if (post.Status < 1 || post.Status > 4)
                            break;
                        post.Auditor = TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName;
                        post.AuditorName = TALRENIX.LMS.WebBase.WebSession.Administrator.RealName;
                        post.Status = 2;
                        post.Remark = "批量审核不通过！";
                        logic.PostAudit(post);
                        break;
                    case "Publish":
                        // Publish and CancelPublish accept status 3 and above and set status 5 or
                        // 4, recording the publisher through PostPublish. For example, a status 4
                        // post can be published again to 5.
                        if (post.Status < 3)
                            break;
                        post.Publisher = TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName;
                        post.PublisherName = TALRENIX.LMS.WebBase.WebSession.Administrator.RealName;
                        post.Status = 5;
                        post.Remark = "批量发布过！";
                        logic.PostPublish(post);
                        break;
                    case "CancelPublish":
                        if (post.Status < 3)
                            break;
                        post.Publisher = TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName;
                        post.PublisherName = TALRENIX.LMS.WebBase.WebSession.Administrator.RealName;
                        post.Status = 4;
                        post.Remark = "批量撤销发布过！";
                        logic.PostPublish(post);
                        break;

                    default:
                        break;
                }

            }
            // The grid is rebound so that changed statuses and removed rows show at once.
            PageSet1.dataBind();
            JsUtility.MessageBox("操作成功！", Page);
        }
    }
}
