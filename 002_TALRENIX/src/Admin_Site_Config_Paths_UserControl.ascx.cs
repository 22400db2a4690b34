/*
 * Manages path configuration records in one user control with four binding modes: a filterable
 * paged grid (Manage), a second simpler grid (List), an edit form (Edit) and read-only labels
 * (Browse). BindFromData hands the model and mode to Views, and DomainModel and ControlMode read
 * back from it. The pagers call getDataSource1 or getDataSource2 to fetch one page through the
 * shared static Logic, and row binding turns the numeric Status and IsPublic codes into display
 * text. UnBindFromData copies form input back onto the entity only in Modfiy mode.
 */
#region using System; 

using System;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
using System.Data;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
#endregion using System;

/// <summary>
/// Admin_Site_Config_Paths_UserControl 的摘要说明，对应数据表：Site_Config_Path
/// </summary>
public partial class Admin_Site_Config_Paths_UserControl : System.Web.UI.UserControl, IMuliViewControl
{
    /// <summary>
    /// Checked by BindFromData_Edit; while false, the date picker setup is not run.
    /// </summary>
    private static bool IsIncludeDataTimeField = false;

    /// <summary>
    /// Static, so one logic instance per application domain is shared by every request and every
    /// instance of this control.
    /// </summary>
    private static Site_Config_PathLogic Logic = new Site_Config_PathLogic();
    private static TALRENIX.LMS.BusinessLogic.Site.Site_EnvironmentLogic EnvLogic = new TALRENIX.LMS.BusinessLogic.Site.Site_EnvironmentLogic();

    /// <summary>
    /// Each listed text box is made read-only and opens the picker on focus. The picker script is
    /// then registered under the key "datetimejs", so it is emitted once per page; with the empty
    /// array here, only the script registration has an effect.
    /// </summary>
    private void DateTimeControlSetting()
    {
        TextBox[] dateTimeControls = new TextBox[] { };
        foreach (TextBox item in dateTimeControls)
        {
            item.Attributes.Add("readonly", "");
            item.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            item.Attributes.Add("class", "Wdate");
        }

        string script = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        this.Page.RegisterClientScriptBlock("datetimejs", string.Format(script, WebUtility.AppPath));
    }

    private object m_DomainModel;

    /// <summary>
    /// 当前模型
    /// </summary>
    public object DomainModel
    {
        // The getter returns whatever Views holds; a value assigned through the setter goes to
        // m_DomainModel, which the getter does not read.
        get
        {
            return Views.DomainModel;
        }
        set
        {
            m_DomainModel = value;
        }
    }

    /// <summary>
    /// 界面视图模型
    /// </summary>
    public ViewMode ControlMode
    {
        get
        {
            return Views.ControlMode;
        }
    }

    /// <summary>
    /// 绑定数据源
    /// </summary>

    public void BindFromData_Manage(object domainModel)
    {
        // The add link opens view.aspx with op=add; that page does not read id for an add.
        hylkAdd.NavigateUrl = "view.aspx?op=add&id=0";
        // pageInit runs on every request, postbacks included, while the site list fill and the
        // first query happen only on the first load.
        PageSet1.pageInit(GridViewList, new DataSourceDelegate(getDataSource1));
        if (!this.Page.IsPostBack)
        {
            // The site dropdown lists environments of every type returned by
            // Site_EnvironmentTypeLogic.GetAll, with the name as text and the ID as value.
            foreach (TALRENIX.LMS.BusinessEntities.Security.IEnvironment env in TALRENIX.LMS.WebBase.Context.AdminContext.GetEnvironmentsByType(new Site_EnvironmentTypeLogic().GetAll().ToArray()))
            {
                ddlSites1.Items.Add(new ListItem(env.Name, env.ID.ToString()));
            }

            PageSet1.QueryChange();
        }
    }

    /// <summary>
    /// Turns the 1-based page number into a row offset (page 3, size 20 gives startIndex 40) and
    /// passes an empty sort argument. Single quotes in the search text are doubled and the text is
    /// used as a Name prefix. A non-numeric ddlType value becomes -1, which makes "{1}=-1" true so
    /// IsPublic is not filtered. For example, text "ab" with type "1" yields " AND [Name] like
    /// 'ab%' AND (IsPublic=1 or 1=-1)".
    /// </summary>
    private IList getDataSource1(int pageIndex, int pageSize, out int totalRecords)
    {
        int startIndex = (pageIndex - 1) * pageSize;
        int publicType;
        if (!int.TryParse(ddlType.SelectedValue, out publicType)) { publicType = -1; }
        IList list = Logic.GetPagedList(startIndex, pageSize, "", string.Format(" AND [Name] like '{0}%' AND (IsPublic={1} or {1}=-1)", txtquery.Text.Replace("'", "''"), publicType), out totalRecords);
        PageDataSourceProvider pds = new PageDataSourceProvider(list, pageIndex, pageSize);
        return pds.PageDataSource;
    }

    /// <summary>
    /// For data rows, Status 0 shows as disabled and any other value as enabled. IsPublic 0 shows
    /// as login required and any other value as public. The site column shows the environment name,
    /// looked up per row by SiteID.
    /// </summary>
    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && !GridViewList.IsEmpty)
        {
            Site_Config_Path item = (Site_Config_Path)e.Row.DataItem;

            Label lblStatus = (Label)e.Row.FindControl("lblStatus");
            lblStatus.Text = (item.Status == 0 ? "停用" : "启用");

            lblStatus = (Label)e.Row.FindControl("lblIsPublic");
            lblStatus.Text = (item.IsPublic == 0 ? "要求登录" : "公共");

            lblStatus = (Label)e.Row.FindControl("lblSite");
            lblStatus.Text = EnvLogic.GetEnvironmentByID(item.SiteID).Name;
        }
    }

    /// <summary>
    /// Re-runs the pager query with the current search text and type filter.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    /// <summary>
    /// 绑定数据源
    /// </summary>

    public void BindFromData_Edit(object domainModel)
    {
        // Date picker setup sits outside the postback check, so when enabled it runs on every
        // request.
        if (IsIncludeDataTimeField)
        {
            DateTimeControlSetting();
        }
        if (!this.Page.IsPostBack)
        {
            // The site list is filled before the PathId check, so a new record (PathId 0) still
            // gets the options while its fields stay blank.
            Site_Config_Path dm = (Site_Config_Path)domainModel;

            foreach (TALRENIX.LMS.BusinessEntities.Security.IEnvironment env in TALRENIX.LMS.WebBase.Context.AdminContext.GetEnvironmentsByType(new Site_EnvironmentTypeLogic().GetAll().ToArray()))
            {
                ddlSites.Items.Add(new ListItem(env.Name, env.ID.ToString()));
            }

            if (dm.PathId == 0) { return; }
            try
            {
                // If the record's SiteID is not among the listed environments, an item using the
                // raw ID as both text and value is added so the selection can still be shown. Any
                // exception from selecting is swallowed, and the remaining fields still bind.
                if (ddlSites.Items.FindByValue(dm.SiteID.ToString()) == null)
                {
                    ddlSites.Items.Add(new ListItem(dm.SiteID.ToString(), dm.SiteID.ToString()));
                }
                ddlSites.SelectedValue = dm.SiteID.ToString();
            }
            catch { }
            txtName.Text = dm.Name;
            txtPath.Text = dm.Path;
            // Radio lists are matched by the integer's string form; for example, Status 1 selects
            // the item whose value is "1".
            rblsStatus.SelectedValue = dm.Status.ToString();
            rblsIsPublic.SelectedValue = dm.IsPublic.ToString();
            txtDescription.Text = dm.Description;
        }
    }

    /// <summary>
    /// 绑定数据源
    /// </summary>

    public void BindFromData_Browse(object domainModel)
    {
        // Fills read-only labels using the same 0/non-zero text mapping as the grid, plus the
        // environment name looked up by SiteID.
        Site_Config_Path dm = (Site_Config_Path)domainModel;
        lblPathId.Text = dm.PathId.ToString();
        lblName.Text = dm.Name;
        lblPath.Text = dm.Path;
        lblStatus.Text = (dm.Status == 0 ? "停用" : "启用");
        lblIsPublic.Text = (dm.IsPublic == 0 ? "要求登录" : "公共");
        lblDescription.Text = dm.Description;
        lblSiteID.Text = EnvLogic.GetEnvironmentByID(dm.SiteID).Name;
    }

    /// <summary>
    /// 绑定数据源
    /// </summary>

    public void BindFromData_List(object domainModel)
    {
        // List mode uses a second pager and grid with a name-only prefix filter taken from
        // txtquery2.
        PageSet2.pageInit(GridViewList2, new DataSourceDelegate(getDataSource2));
        if (!this.Page.IsPostBack)
        {
            PageSet2.QueryChange();
        }
    }

    /// <summary>
    /// Uses the same offset arithmetic and quote doubling as getDataSource1, but without the
    /// IsPublic condition.
    /// </summary>
    private IList getDataSource2(int pageIndex, int pageSize, out int totalRecords)
    {
        int startIndex = (pageIndex - 1) * pageSize;
        IList list = Logic.GetPagedList(startIndex, pageSize, "", string.Format(" AND [Name] like '{0}%'", txtquery2.Text.Replace("'", "''")), out totalRecords);
        PageDataSourceProvider pds = new PageDataSourceProvider(list, pageIndex, pageSize);
        return pds.PageDataSource;
    }

    protected void GridViewList2_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && !GridViewList.IsEmpty)
        {
            Site_Config_Path item = (Site_Config_Path)e.Row.DataItem;

            Label lblStatus = (Label)e.Row.FindControl("lblStatus");
            // Only Status and IsPublic are mapped to text here; there is no site column.
            lblStatus.Text = (item.Status == 0 ? "停用" : "启用");

            lblStatus = (Label)e.Row.FindControl("lblIsPublic");
            lblStatus.Text = (item.IsPublic == 0 ? "要求登录" : "公共");
        }
    }

    protected void btn_Search2_Click(object sender, EventArgs e)
    {
        PageSet2.QueryChange();
    }

    /// <summary>
    /// 将表单中的数据提交到数据实体中
    /// </summary>

    public object UnBindFromData(object domainModel)
    {
        // Writes back only in Modfiy mode; in any other mode the model is returned untouched.
        // Empty name, path or description leave the entity's existing value, while Status,
        // IsPublic and SiteID are always overwritten from the selected values via Convert.ToInt32.
        if (ControlMode == ViewMode.Modfiy)
        {
            Site_Config_Path dm = (Site_Config_Path)domainModel;

            if (!string.IsNullOrEmpty(txtName.Text))
            {
                dm.Name = txtName.Text;
            }

            if (!string.IsNullOrEmpty(txtPath.Text))
            {
                dm.Path = txtPath.Text;
            }

            dm.Status = Convert.ToInt32(rblsStatus.SelectedValue);
            dm.IsPublic = Convert.ToInt32(rblsIsPublic.SelectedValue);

            if (!string.IsNullOrEmpty(txtDescription.Text))
            {
                dm.Description = txtDescription.Text;
            }

            dm.SiteID = Convert.ToInt32(ddlSites.SelectedValue);
        }
        return domainModel;
    }

    /// <summary>
    /// 根据当前界面的状态绑定数据
    /// </summary>
    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        // Mode dispatch is left to Views, which DomainModel and ControlMode also read from.
        Views.BindFromData(domainModel, controlMode);
    }
}
