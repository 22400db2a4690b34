/*
 * Shows a paged, filterable list of posts for one catalog and lets an administrator edit each
 * post's display order inline. The catalog dropdown lists only type-1 catalogs assigned to the
 * administrator's role. On the first request, PageInit fills the catalog and status dropdowns and
 * then calls PageValueInit. PageValueInit copies the filter controls into ViewState-backed
 * properties. getDataSource is the paging callback handed to PageSet1, and it builds its query
 * only from those stored values. Grid row events switch edit mode, save a changed order through
 * PostLogic.UpdateEcPostOrder and call PageSet1.QueryChange.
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
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessLogic.Public;
using TALRENIX.LMS.Controls;

public partial class Admin_CMS_Post_PostOrder : System.Web.UI.Page
{
    private static Dictionary<string, int> bh = null;
    #region 页面属性

    /// <summary>
    /// The getter calls ToString on the ViewState entry, so it needs a prior set; PageValueInit
    /// does that before any query runs. A blank date box is stored as "" and is read back as
    /// "1900-01-01", so an empty start means no lower limit.
    /// </summary>
    private string m_BeginTime
    {
        get
        {
            if (this.ViewState["BeginTime"].ToString() == "")
            {
                this.ViewState["BeginTime"] = "1900-01-01";
            }
            return this.ViewState["BeginTime"].ToString();
        }
        set
        {
            this.ViewState["BeginTime"] = value;
        }
    }
    /// <summary>
    /// Like m_BeginTime, this must be set before it is read. An empty value is replaced by the
    /// current time's short string, which DateTime.Parse in getDataSource reads as today at that
    /// time.
    /// </summary>
    private string m_EndTime
    {
        get
        {
            if (this.ViewState["EndTime"].ToString() == "")
            {
                this.ViewState["EndTime"] = DateTime.Now.ToShortTimeString();
            }
            return this.ViewState["EndTime"].ToString();
        }
        set
        {
            this.ViewState["EndTime"] = value;
        }
    }

    /// <summary>
    /// Throws when no catalog has been chosen yet; otherwise the ViewState value is unboxed
    /// straight to int.
    /// </summary>
    private int CatalogID
    {
        get
        {
            if (this.ViewState["CatalogID"] == null)
            {
                throw new Exception("未指定栏目！");
            }
            return (int)this.ViewState["CatalogID"];
        }
        set
        {
            this.ViewState["CatalogID"] = value;
        }
    }
    /// <summary>
    /// Holds the Status dropdown's selected value as a string; "-1" comes from the prepended "全部"
    /// item, and getDataSource parses it with int.Parse.
    /// </summary>
    private string m_Status
    {
        get { return this.ViewState["Status"].ToString(); }
        set { this.ViewState["Status"] = value; }
    }
    /// <summary>
    /// Lazily defaults to "1" the first time it is read without having been set.
    /// </summary>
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
        set
        {
            this.ViewState["PostRole"] = value;
        }
    }
    #endregion

    /// <summary>
    /// The date-box attributes and the paging callback are registered on every request, including
    /// postbacks; the dropdowns and filters are initialised only on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        SetDateTimeTextBoxAttribute();
        PageSet1.pageInit(GridViewList, getDataSource);
        if (!IsPostBack)
        {
            PageInit();
        }
    }

    /// <summary>
    /// Turns the two date text boxes into linked pickers: the start date cannot pass the end box's
    /// value, and the end date cannot precede the start box's value.
    /// </summary>
    private void SetDateTimeTextBoxAttribute()
    {

        TextBox tbBeginTime = null;
        TextBox tbEndTime = null;

            tbBeginTime = BeginTime;
             tbEndTime = EndTime;

        if (tbBeginTime != null)
        {
            // readonly stops typing, so only the picker script fills the box.
            tbBeginTime.Attributes.Add("readonly", "");
            tbBeginTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            tbBeginTime.Attributes.Add("class", "Wdate");
            // The MAXDATE expression reads the end box's current client-side value. onPicked then
            // focuses the end box so its picker opens next.
            tbBeginTime.Attributes.Add("MAXDATE", "#F{$('" + tbEndTime.ClientID + "').value}");
            tbBeginTime.Attributes.Add("onPicked", "$('" + tbEndTime.ClientID + "').onfocus()");
        }
        if (tbEndTime != null)
        {
            tbEndTime.Attributes.Add("readonly", "");
            tbEndTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            tbEndTime.Attributes.Add("MINDATE", "#F{$('" + tbBeginTime.ClientID + "').value}");
            tbEndTime.Attributes.Add("class", "Wdate");
        }

        string js = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        // The script block is registered under the fixed key "datetimejs", so the script include
        // is emitted only once per page.
        this.Page.RegisterClientScriptBlock("datetimejs", string.Format(js, WebUtility.AppPath));
    }
    /// <summary>
    /// Fills the catalog dropdown from the catalogs mapped to the administrator's role, fills the
    /// status dropdown from the dictionary and then stores the initial filters.
    /// </summary>
    private void PageInit()
    {
        TALRENIX.LMS.BusinessLogic.CMS.CatalogLogic catalogsvr = new TALRENIX.LMS.BusinessLogic.CMS.CatalogLogic();
        TALRENIX.LMS.BusinessLogic.CMS.CMS_CatalogExtendLogic cateExtBll = new CMS_CatalogExtendLogic();
        TALRENIX.LMS.BusinessLogic.Security.RoleLogic rolebll = new RoleLogic(); ;

        CMS_CatalogExtend cateExt;
        Node[] nodes = catalogsvr.GetCatalogsByRoleCode(WebSession.Administrator.MapRole.RoleCode);
        // A role with no catalogs stops the page here, because CatalogID needs a selected item.
        if (nodes.Length == 0)
        {
            throw new Exception("操作被拒绝！原因：当前角色没有分配任何栏目！");
        }

        foreach (Node catalogNode in nodes)
        {
            cateExt = cateExtBll.GetById(catalogNode.NodeID);
            // Only catalogs whose extension record has CatalogTypeID 1 are offered; all others are
            // skipped.
            if (cateExt.CatalogTypeID != 1)
            {
                continue;
            }
            TALRENIX.LMS.BusinessEntities.Security.Role curRole = (TALRENIX.LMS.BusinessEntities.Security.Role)rolebll.GetNodeByID(((TALRENIX.LMS.BusinessEntities.CMS.Catalog)catalogNode).RoleID);
            // Each label is indented by one dash per two characters of the owning role's RoleCode.
            // For example, a six-character code gives three dashes, then the role name, then the
            // catalog name in corner brackets.
            string sRoleName = string.Format("｜{0}{1}『{2}』",
                "".PadLeft(curRole.RoleCode.Length / 2, '—'),
                curRole.RoleName,
                catalogNode.NodeName);
            ListItem li = new ListItem(sRoleName, catalogNode.NodeID.ToString());
            // When the query string names a CatalogID, the item with the same NodeID text is
            // preselected.
            if (!string.IsNullOrEmpty(Request.QueryString["CatalogID"]))
            {
                if (Request.QueryString["CatalogID"].Equals(catalogNode.NodeID.ToString()))
                {
                    li.Selected = true;
                }
            }
            ddlCatalogs.Items.Add(li);
        }

        // With no match from the query string, the first item becomes the selection.
        if (ddlCatalogs.SelectedIndex == -1)
        {
            ddlCatalogs.SelectedIndex = 0;
        }
        CatalogID = int.Parse(ddlCatalogs.SelectedValue);


        DictionaryLogic dic = new DictionaryLogic();
        Status.DataSource = dic.GetDictionary(DictionaryEnums.CMS_Post_Status);
        Status.DataValueField = "StatusCode";
        Status.DataTextField = "StatusName";
        Status.DataBind();
        // The "全部" item with value -1 is inserted after DataBind, so it stays at index 0 and is
        // not removed by the binding.
        Status.Items.Insert(0, new ListItem("全部", "-1"));

        PageValueInit();
    }
    /// <summary>
    /// Copies every filter control into ViewState and only then calls QueryChange. Calling
    /// QueryChange first would let getDataSource read stale or unset filters.
    /// </summary>
    private void PageValueInit()
    {
        m_BeginTime = BeginTime.Text;
        m_EndTime = EndTime.Text;
        m_Status = Status.SelectedValue;
        CatalogID = int.Parse(ddlCatalogs.SelectedValue);

        PageSet1.QueryChange();
    }
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        PageValueInit();
    }
    #region 分页控件
    /// <summary>
    /// Builds a QueryParm from the stored filters and gets one page of rows plus the total count
    /// from PostLogic.GetPostList. It then wraps the DataTable in PageDataSourceProvider for the
    /// grid.
    /// </summary>
    private IList getDataSource(int pageIndex, int pageSize, out int totalRecords)
    {
        QueryParm queryParm = new QueryParm();
        // Both dates and the status come from strings kept in ViewState. A value DateTime.Parse or
        // int.Parse cannot read throws here.
        queryParm.BeginTime = DateTime.Parse(m_BeginTime);
        queryParm.EndTime = DateTime.Parse(m_EndTime);
        queryParm.Status = int.Parse(m_Status);
        queryParm.CatalogID = CatalogID;

        PostLogic bll = new PostLogic();
        DataTable source = bll.GetPostList(queryParm, pageIndex, pageSize, out totalRecords);
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider PDS = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(source, pageIndex, pageSize);
        return PDS.PageDataSource;
    }
    #endregion

    /// <summary>
    /// Changing the catalog runs the same path as the search button, so every filter, not just the
    /// catalog, is re-read.
    /// </summary>
    protected void ddlCatalogs_SelectedIndexChanged(object sender, EventArgs e)
    {
        btn_Search_Click(sender, e);
    }
    /// <summary>
    /// Sets the edit row first and then re-queries, so the grid is rebound with that row in edit
    /// mode.
    /// </summary>
    protected void GridViewList_RowEditing(object sender, GridViewEditEventArgs e)
    {
        GridViewList.EditIndex = e.NewEditIndex;
        PageSet1.QueryChange();

    }
    /// <summary>
    /// EditIndex -1 means no row is in edit mode.
    /// </summary>
    protected void GridViewList_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewList.EditIndex = -1;
        PageSet1.QueryChange();
    }
    /// <summary>
    /// Saves a new order for one row, but only when it differs from the order already stored. For
    /// example, a stored 3 and an entered 3 make no call, while an entered 5 calls
    /// UpdateEcPostOrder with the post, the current catalog and 5.
    /// </summary>
    protected void GridViewList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        int iPostId = Convert.ToInt32(GridViewList.DataKeys[e.RowIndex]["PostID"]);
        int iPostOrder = -1;
        // A DBNull order is treated as -1, so any entered value other than -1 counts as a change.
        if (!Convert.IsDBNull(GridViewList.DataKeys[e.RowIndex]["PostOrder"]))
        {
            iPostOrder = Convert.ToInt32(GridViewList.DataKeys[e.RowIndex]["PostOrder"]);
        }
        // The edit text box is expected as Controls[1] of the fifth cell. Non-numeric text makes
        // Convert.ToInt32 throw.
        int iNewPostOrder = Convert.ToInt32(((TextBox)GridViewList.Rows[e.RowIndex].Cells[4].Controls[1]).Text.Trim());

        if (iPostOrder != iNewPostOrder)
        {
            PostLogic bll = new PostLogic();
            bll.UpdateEcPostOrder(iPostId, CatalogID, iNewPostOrder);

        }
        GridViewList.EditIndex = -1;
        PageSet1.QueryChange();
    }
    /// <summary>
    /// Sets each title link from the row's postType, which is read as "1" when it is DBNull. Type
    /// "1" links to News.aspx on the WebDomain app setting with the PostID. Type "2" uses
    /// PostConent itself as the URL. Any other type leaves the link without a URL.
    /// </summary>
    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            string postType = "1";
            if (!Convert.IsDBNull(drv["postType"]))
            {
                postType = Convert.ToString(drv["postType"]);
            }
            HyperLink hlkTitle = (HyperLink)e.Row.FindControl("hlkTitle");
            switch (postType)
            {
                case "1":
                    hlkTitle.NavigateUrl = string.Format("http://{0}/News.aspx?postid={1}",
                          System.Configuration.ConfigurationManager.AppSettings["WebDomain"],
                          drv["PostID"]);
                    break;
                case "2":
                    hlkTitle.NavigateUrl = Convert.ToString(drv["PostConent"]);
                    break;
            }
        }
    }
}
