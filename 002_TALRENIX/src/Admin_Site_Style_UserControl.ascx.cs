/*
 * Lists, edits and displays Site_Style records, with each view mode bound by its own method. The
 * manage view pages a grid filtered by the site picked in a drop-down, the list view pages every
 * style, the edit view fills a form from one model, and the browse view shows one model as labels.
 * BindFromData hands the model and mode to the Views container, and ControlMode and DomainModel
 * are read back from it. UnBindFromData copies form values into the model only in EditInLine mode.
 * Paged queries go through Site_StyleLogic.GetPagedList with an extra condition string, and site
 * names come from Site_EnvironmentLogic.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;

using TALRENIX.LMS.WebBase;


using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic;



public partial class Admin_Site_Style_UserControl : System.Web.UI.UserControl, IMuliViewControl
{
    /// <summary>
    /// 是否包含时间控件
    /// </summary>
    private static bool IsIncludeDataTimeField = false;
    /// <summary>
    /// Both logic objects are static, so one instance of each is shared by every request and every
    /// instance of this control.
    /// </summary>
    private static TALRENIX.LMS.BusinessLogic.Site.Site_StyleLogic Logic = new TALRENIX.LMS.BusinessLogic.Site.Site_StyleLogic();
    private static Site_EnvironmentLogic EnvLogic = new Site_EnvironmentLogic();
    #region 属性
    /// <summary>
    /// The timeControls array is empty, so only the script registration has any effect here.
    /// </summary>
    private void DateTimeControlSetting()
    {
        TextBox[] timeControls = new TextBox[]{
        };

        foreach (TextBox tb in timeControls)
        {
            tb.Attributes.Add("readonly", "");
            tb.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            tb.Attributes.Add("class", "Wdate");
        }
        //注册脚本
        string script = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        // The "datetimejs" key means the script is registered only once per page.
        Page.RegisterClientScriptBlock("datetimejs", string.Format(script, WebUtility.AppPath));
    }
    public object DomainModel
    {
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
    /// The mode is read from Views, so UnBindFromData checks against whatever mode Views currently
    /// holds.
    /// </summary>
    public TALRENIX.LMS.Controls.Public.ViewMode ControlMode
    {
        get
        {
            return Views.ControlMode;
        }
    }
    #endregion

    #region 方法
    private object m_DomainModel;




    #endregion

    #region 自动生成
    /// <summary>
    /// Sets up the manage view. pageInit runs on every request, so paging events on a postback
    /// still reach getDataSource1. The site list and the first query run only on the first load.
    /// </summary>
    public void BindFromData_Manage(object domainModel)
    {
        // id=0 opens view.aspx in add mode with a new style.
        hylkAdd.NavigateUrl = "view.aspx?op=add&id=0";
        // PageSet1 calls getDataSource1 with a page index and size whenever the grid needs a page.
        PageSet1.pageInit(GridViewList, new DataSourceDelegate(getDataSource1));
        if (!this.Page.IsPostBack)
        {
            // Only environments whose type is known to Site_EnvironmentTypeLogic are offered as
            // sites.
            foreach (TALRENIX.LMS.BusinessEntities.Security.IEnvironment item in TALRENIX.LMS.WebBase.Context.AdminContext.GetEnvironmentsByType(new Site_EnvironmentTypeLogic().GetAll().ToArray()))
            {
                ddlSites1.Items.Add(new ListItem(item.Name, item.ID.ToString()));
            }
            // The first query runs after the site list is filled, so it filters by the first site.
            PageSet1.QueryChange();
        }
    }
    /// <summary>
    /// Builds one page of styles for the manage grid. GetPagedList fills totalRecords, which
    /// PageSet1 can then use to work out the page count.
    /// </summary>
    private IList getDataSource1(int pageIndex, int pageSize, out int totalRecords)
    {
        // The page index starts at 1, so page 2 with size 10 starts at row 10.
        int startIndex = (pageIndex - 1) * pageSize;
        int siteId;
        // If parsing fails, siteId stays 0, which gives the filter "AND SiteID=0".
        int.TryParse(ddlSites1.SelectedValue, out siteId);
        // This string becomes part of the data query; siteId is always an int here.
        IList result = Logic.GetPagedList(startIndex, pageSize, "", string.Format(" AND SiteID={0}", siteId), out totalRecords);
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider pageds = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(result, pageIndex, pageSize);
        return pageds.PageDataSource;
    }
    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // IsEmpty guards the placeholder row that an empty grid shows, which has no Site_Style
        // item.
        if (e.Row.RowType == DataControlRowType.DataRow && !GridViewList.IsEmpty)
        {
            // DataItem is the Site_Style from the page list that getDataSource1 returned.
            var item = (Site_Style)e.Row.DataItem;
            var lbl = (Label)e.Row.FindControl("lblSite");
            // An unknown SiteID leads to a lookup whose result is used for Name straight away.
            lbl.Text = EnvLogic.GetEnvironmentByID(item.SiteID).Name;
            // The preview image uses ImageUrl exactly as stored.
            var img = (Image)e.Row.FindControl("imgPreView");
           img.ImageUrl= item.ImageUrl;

            lbl = (Label)e.Row.FindControl("lblStatus");
            // Status 0 shows "停用"; any other status shows nothing.
            lbl.Text = item.Status == 0 ? "停用" : "";
        }
    }
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    /// <summary>
    /// Fills the edit form. While IsIncludeDataTimeField is false, no date-picker script is
    /// registered. On a postback nothing is refilled, so what the user typed survives into
    /// UnBindFromData.
    /// </summary>
    public void BindFromData_Edit(object domainModel)
    {
        if (IsIncludeDataTimeField)
        {
            DateTimeControlSetting();
        }

        if (!this.Page.IsPostBack)
        {
            Site_Style model = (Site_Style)domainModel;
            // The site list is filled before SelectedValue is set below, so the stored site can be
            // matched.
            foreach (TALRENIX.LMS.BusinessEntities.Security.IEnvironment item in TALRENIX.LMS.WebBase.Context.AdminContext.GetEnvironmentsByType(new Site_EnvironmentTypeLogic().GetAll().ToArray()))
            {
                ddlSites.Items.Add(new ListItem(item.Name, item.ID.ToString()));
            }

            // A new style (StyleID 0) gets only the site list, with no fields filled in.
            if (model.StyleID == 0) { return; }
            // A SiteID missing from the offered environments is added as an item whose text is the
            // raw ID, so it can still be selected. The empty catch lets the remaining fields be
            // filled even if selection fails.
            try
            {
                if (ddlSites.Items.FindByValue(model.SiteID.ToString()) == null)
                {
                    ddlSites.Items.Add(new ListItem(model.SiteID.ToString(), model.SiteID.ToString()));
                }
                ddlSites.SelectedValue = model.SiteID.ToString();
            }
            catch { ;}

            // Each null check leaves the text box at its markup default instead of assigning null.
            if (model.Name != null)
            {
                txtName.Text = model.Name.ToString();
            }

            if (model.Path != null)
            {
                txtPath.Text = model.Path.ToString();
            }

            if (model.ImageUrl != null)
            {
                txtImageUrl.Text = model.ImageUrl.ToString();
            }

            if (model.Description != null)
            {
                txtDescription.Text = model.Description.ToString();
            }



            // Status must match one of the radio list values, or this assignment throws.
            rblsStatus.SelectedValue = model.Status.ToString();

        }

    }
    /// <summary>
    /// Fills the read-only labels on every load, postbacks included. Each field goes through the
    /// same test: a value whose type code is DateTime is shown as yyyy-MM-dd, and the default date
    /// parsed in the code is shown as blank. Any other value uses ToString. For string fields such
    /// as Name, the type code is String, so the else branch always runs.
    /// </summary>
    public void BindFromData_Browse(object domainModel)
    {
        Site_Style model = (Site_Style)domainModel;
        //主键特殊处理
        if (model.StyleID.GetTypeCode() == TypeCode.DateTime)
        {
            lblStyleID.Text = model.StyleID.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.StyleID);
        }
        else
        {
            lblStyleID.Text = model.StyleID.ToString();
        }
        // The site label uses the same per-item environment lookup as the manage grid.
        lblSiteID.Text = EnvLogic.GetEnvironmentByID(model.SiteID).Name;
        if (model.Name != null)
        {
            if (model.Name.GetTypeCode() == TypeCode.DateTime)
            {
                lblName.Text = model.Name.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.Name);
            }
            else
            {
                lblName.Text = model.Name.ToString();
            }
        }
        if (model.Path != null)
        {
            if (model.Path.GetTypeCode() == TypeCode.DateTime)
            {
                lblPath.Text = model.Path.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.Path);
            }
            else
            {
                lblPath.Text = model.Path.ToString();
            }
        }
        if (model.ImageUrl != null)
        {
            if (model.ImageUrl.GetTypeCode() == TypeCode.DateTime)
            {
                lblImageUrl.Text = model.ImageUrl.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.ImageUrl);
            }
            else
            {
                lblImageUrl.Text = model.ImageUrl.ToString();
            }
        }
        if (model.Description != null)
        {
            if (model.Description.GetTypeCode() == TypeCode.DateTime)
            {
                lblDescription.Text = model.Description.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.Description);
            }
            else
            {
                lblDescription.Text = model.Description.ToString();
            }
        }

        lblStatus.Text = model.Status == 0 ? "停用" : "";

        if (model.Creator != null)
        {
            if (model.Creator.GetTypeCode() == TypeCode.DateTime)
            {
                lblCreator.Text = model.Creator.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.Creator);
            }
            else
            {
                lblCreator.Text = model.Creator.ToString();
            }
        }
        // CreateTime is tested without a null check, so it is formatted by date when its type code
        // is DateTime.
        if (model.CreateTime.GetTypeCode() == TypeCode.DateTime)
        {
            lblCreateTime.Text = model.CreateTime.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.CreateTime);
        }
        else
        {
            lblCreateTime.Text = model.CreateTime.ToString();
        }
        if (model.Modifier != null)
        {
            if (model.Modifier.GetTypeCode() == TypeCode.DateTime)
            {
                lblModifier.Text = model.Modifier.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.Modifier);
            }
            else
            {
                lblModifier.Text = model.Modifier.ToString();
            }
        }
        if (model.ModifyTime.GetTypeCode() == TypeCode.DateTime)
        {
            lblModifyTime.Text = model.ModifyTime.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.ModifyTime);
        }
        else
        {
            lblModifyTime.Text = model.ModifyTime.ToString();
        }
    }
    /// <summary>
    /// Sets up the list view. As with the manage view, pageInit runs on every request and the first
    /// query runs only on the first load.
    /// </summary>
    public void BindFromData_List(object domainModel)
    {
        PageSet2.pageInit(GridViewReadList, new DataSourceDelegate(getDataSource2));
        if (!this.Page.IsPostBack)
        {
            PageSet2.QueryChange();
        }
    }
    /// <summary>
    /// Pages through all styles. The format call has no placeholder, so the empty argument changes
    /// nothing.
    /// </summary>
    private IList getDataSource2(int pageIndex, int pageSize, out int totalRecords)
    {
        int startIndex = (pageIndex - 1) * pageSize;
        // No filter is applied here: "AND 1=1" matches every style across all sites.
        IList result = Logic.GetPagedList(startIndex, pageSize, "", string.Format(" AND 1=1 ", ""), out totalRecords);
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider pageds = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(result, pageIndex, pageSize);
        return pageds.PageDataSource;
    }
    /// <summary>
    /// No per-row changes are made in the list grid, so rows show only what the markup binds.
    /// </summary>
    protected void GridViewReadList_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }
    #region 接口实现

    /// <summary>
    /// Changes the given model in place and returns that same object. In every mode other than
    /// EditInLine, it is returned untouched.
    /// </summary>
    public object UnBindFromData(object domainModel)
    {
        if (ControlMode == TALRENIX.LMS.Controls.Public.ViewMode.EditInLine)
        {
            Site_Style model = (Site_Style)domainModel;
            // The site is always taken from the drop-down, so it must hold a numeric value.
            model.SiteID = Convert.ToInt32(ddlSites.SelectedValue);
            // Empty text boxes leave the model's old values in place, so a field cannot be cleared
            // to empty from this form.
            if (!string.IsNullOrEmpty(txtName.Text))
            {
                model.Name = Convert.ToString(txtName.Text);
            } if (!string.IsNullOrEmpty(txtPath.Text))
            {
                model.Path = Convert.ToString(txtPath.Text);
            } if (!string.IsNullOrEmpty(txtImageUrl.Text))
            {
                model.ImageUrl = Convert.ToString(txtImageUrl.Text);
            } if (!string.IsNullOrEmpty(txtDescription.Text))
            {
                model.Description = Convert.ToString(txtDescription.Text);
            }
            // Convert.ToInt32 on an empty SelectedValue throws FormatException, so a status must
            // be selected before saving.
            model.Status = Convert.ToInt32(rblsStatus.SelectedValue);
        }
        return domainModel;
    }
    /// <summary>
    /// All view switching is left to Views, which receives the model and the requested mode
    /// unchanged.
    /// </summary>
    public void BindFromData(object domainModel, TALRENIX.LMS.Controls.Public.ViewMode controlMode)
    {
        Views.BindFromData(domainModel, controlMode);
    }



    #endregion

    #endregion
}
