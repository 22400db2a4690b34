/*
 * Lists CMS posts of one catalog in a paged grid, filtered by a date range and a status, and gives
 * each row edit, delete and view links. Page_Load hands getDataSource to the PageSet1 pager on
 * every request, and fills the catalog and status lists only on the first request. PageInit and
 * the search handlers go through PageValueInit, which stores the current filter inputs in
 * ViewState and then asks the pager to re-query. getDataSource reads those ViewState values back,
 * so they must be stored before any data is fetched. RowDataBound builds the row links, and
 * GetPostLinkUrl screens the target of link-type posts.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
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
public partial class Admin_CMS_Post_ManagePost : BasePage
{
    //绑定查询起始时间属性
    private string m_BeginTime
    {
        // Filters live in ViewState so they survive postbacks. The getter calls ToString, so
        // PageValueInit must have stored a value first. An empty start date falls back to
        // 1900-01-01, which gives DateTime.Parse in getDataSource a parsable value.
        set { this.ViewState["BeginTime"] = value; }
        get
        {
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
                // DateTime.Parse in getDataSource reads as today at that time.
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
        // The date picker attributes are set on every request, not only on the first load.
        SetDateTimeTextBoxAttribute();
        this.PageSet1.pageInit(GridViewList, getDataSource);
        if (!IsPostBack)
        {
            PageInit();
        }
    }
    private void PageInit()
    {
        //绑定栏目
        CatalogLogic cl = new CatalogLogic();
        CMS_CatalogExtendLogic catalogExtendsLogic = new CMS_CatalogExtendLogic();
        RoleLogic roleLogic = new RoleLogic();

        // Only catalogs mapped to the logged-in administrator's role are offered; a role with none
        // stops the page with an exception.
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
            // The dash count is half the length of the owning role's code, e.g. a 6-character code
            // gives "———", followed by the role name and the catalog name in brackets.
            string text = string.Format("｜{0}{1}『{2}』", "".PadLeft(role.RoleCode.Length / 2, '—'), role.RoleName, node.NodeName);
            ListItem li = new ListItem(text, node.NodeID.ToString());
            // A CatalogID in the query string preselects the matching entry; with no match or no
            // parameter, the first entry is selected below.
            if (!string.IsNullOrEmpty(Request.QueryString["CatalogID"]))
            {
                if (Request.QueryString["CatalogID"].Equals(node.NodeID.ToString()))
                {
                    li.Selected = true;
                }
                
            }
            ddlCatalogs.Items.Add(li);
        }
        if (ddlCatalogs.SelectedIndex == -1)
            ddlCatalogs.SelectedIndex = 0;

        CatalogID = int.Parse(ddlCatalogs.SelectedValue);
        //绑定状态
        DictionaryLogic dictionaryLogic = new DictionaryLogic();
        Status.DataSource = dictionaryLogic.GetDictionary(DictionaryEnums.CMS_Post_Status);
        Status.DataValueField = "StatusCode";
        Status.DataTextField = "StatusName";
        Status.DataBind();
        // "-1" is inserted at the top as the "all" choice and is passed to GetPostList like any
        // other status code.
        Status.Items.Insert(0, new ListItem("全部", "-1"));

        //创建新增连接
        btnAdd.NavigateUrl = string.Format("QuickEditPost.aspx?CatalogID={0}&PostID={1}", CatalogID, 0);
        //初始化页面参数
        PageValueInit();
    }
    /// <summary>
    /// The search button and a catalog change both route here, so later paging keeps using the last
    /// searched filters rather than whatever is currently typed in the boxes.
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
    /// The pager calls this with the page it wants. The query is rebuilt from the ViewState filters
    /// (an empty start box becomes 1900-01-01), and PostLogic returns that page and the total
    /// count, which is wrapped for the grid.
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

            //按钮链接
            HyperLink btn_Delete = (HyperLink)e.Row.FindControl("btn_Delete");
            btn_Delete.NavigateUrl = string.Format("delete.aspx?CatalogID={1}&PostID={0}&From=QuickPublish", drv["PostID"], CatalogID);
            HyperLink btn_Save = (HyperLink)e.Row.FindControl("btn_Save");
            btn_Save.NavigateUrl = string.Format("QuickEditPost.aspx?CatalogID={1}&PostID={0}", drv["PostID"], CatalogID);
            //标题超链接
            string postType = "1";
            if (!Convert.IsDBNull(drv["postType"]))
            {
                postType = Convert.ToString(drv["postType"]);
            }

            HyperLink hlkTitle = (HyperLink)e.Row.FindControl("hlkTitle");

            // Type 1 links to News.aspx on the host named by the WebDomain app setting, and type 2
            // uses the screened PostConent column. Any other type leaves the title link unset, and
            // a null postType counts as type 1.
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
        // For a string that is not an absolute URI, a colon is allowed only after a '/', '\', '?'
        // or '#', where it cannot start a scheme. For example, "docs/a:b" is kept, "foo:bar"
        // becomes empty, and "/News.aspx" with no colon is kept.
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
        // The search runs first so that CatalogID holds the newly chosen catalog before the add
        // link is rebuilt from it.
        btn_Search_Click(sender, e);
        btnAdd.NavigateUrl = string.Format("QuickEditPost.aspx?CatalogID={0}&PostID={1}", CatalogID, 0);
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
            // The read-only boxes force dates to be chosen through WdatePicker. MAXDATE and
            // MINDATE read the other box's value so the start cannot pass the end, and picking a
            // start opens the end picker.
            tbBegin.Attributes.Add("readonly", "");
            tbBegin.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            tbBegin.Attributes.Add("class", "Wdate");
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
        // per page even when several controls register it.
        this.Page.RegisterClientScriptBlock("datetimejs", string.Format(scriptString, WebUtility.AppPath));
    }
    #endregion
}
