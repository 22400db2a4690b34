/*
 * User control for site templates, holding several views in one CustomMuliView: a paged,
 * site-filtered list, an edit form and a read-only detail view. BindFromData passes the model and
 * mode to Views. The public methods BindFromData_Manage, BindFromData_Edit, BindFromData_Browse
 * and UnBindFromData fill or read the controls of each view. The list side gets its pages through
 * getDataSource1, which PageSet1 receives as its data-source delegate, and formats each row in
 * GridViewList_RowDataBound. The edit and detail views show site names through the shared
 * Site_EnvironmentLogic, and UnBindFromData copies form input back onto the Site_Template it is
 * given.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
public class Admin_Site_Template_UserControl : System.Web.UI.UserControl, IMuliViewControl
{
    protected CustomMuliView Views;
    protected View View_Manager;
    protected HyperLink hylkAdd;
    protected DropDownList ddlSites1;
    protected Button btn_Search;
    protected CustomGridView GridViewList;
    protected Ascx_PageSet PageSet1;
    protected View View_Edit;
    protected DropDownList ddlSites;
    protected RequiredFieldValidator RequiredFieldValidatorSiteID;
    protected TextBox txtName;
    protected RequiredFieldValidator RequiredFieldValidatorName;
    protected TextBox txtPath;
    protected RequiredFieldValidator RequiredFieldValidatorPath;
    protected TextBox txtImageUrl;
    protected RequiredFieldValidator RequiredFieldValidatorImageUrl;
    protected TextBox txtDescription;
    protected RadioButtonList rblsStatus;
    protected View View_Read;
    protected Label lblTemplateID;
    protected Label lblSiteID;
    protected Label lblName;
    protected Label lblPath;
    protected Label lblImageUrl;
    protected Label lblDescription;
    protected Label lblStatus;
    protected Label lblCreator;
    protected Label lblCreateTime;
    protected Label lblModifier;
    protected Label lblModifyTime;
    protected View View_List;

    private object m_DomainModel;
    public object DomainModel
    {
        get { return Views.DomainModel; }
        set { m_DomainModel = value; }
    }
    /// <summary>
    /// The mode comes from Views as well; UnBindFromData relies on it to decide whether to read the
    /// form at all.
    /// </summary>
    public ViewMode ControlMode
    {
        get { return Views.ControlMode; }
    }
    #region Field VarDeclare
    private static bool IsIncludeDataTimeField = false;
    #endregion
    /// <summary>
    /// Both logic objects are static, so one instance of each is shared across all requests and
    /// users.
    /// </summary>
    private static Site_TemplateLogic Logic = new Site_TemplateLogic();
    private static Site_EnvironmentLogic EnvLogic = new Site_EnvironmentLogic();

    /// <summary>
    /// 时间控件脚本的精简版本(首选)
    /// </summary>
    private void DateTimeControlSetting()
    {
        TextBox[] textboxList = new TextBox[]{

                    };
        foreach (TextBox textBox in textboxList)
        {
            textBox.Attributes.Add("readonly", "");
            textBox.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            textBox.Attributes.Add("class", "Wdate");
        }
        string script = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        Page.RegisterClientScriptBlock("datetimejs", string.Format(script, WebUtility.AppPath));
    }

    /// <summary>
    /// Runs on every request: pageInit wires the pager to GridViewList and getDataSource1 each
    /// time. The site filter list is filled only on first load and is not refilled on postback.
    /// </summary>
    public void BindFromData_Manage(object domainModel)
    {
        // id=0 is included so the view page gets an id value alongside op=add.
        hylkAdd.NavigateUrl = "view.aspx?op=add&id=0";

        PageSet1.pageInit(this.GridViewList, new DataSourceDelegate(getDataSource1));

        if (!this.Page.IsPostBack)
        {

            // Environment types come from Site_EnvironmentTypeLogic.GetAll. Each matching
            // environment becomes an option with its name as text and its ID as value.
            foreach (var item in TALRENIX.LMS.WebBase.Context.AdminContext.GetEnvironmentsByType(new Site_EnvironmentTypeLogic().GetAll().ToArray()))
            {
                ddlSites1.Items.Add(new ListItem(item.Name, item.ID.ToString()));
            }
        }
    }

    /// <summary>
    /// Pager callback that turns the 1-based pageIndex into a row offset; for example, page 3 with
    /// size 20 starts at row 40.
    /// </summary>
    private System.Collections.IList getDataSource1(int pageIndex, int pageSize, out int totalRecords)
    {
        int first = (pageIndex - 1) * pageSize;
        string envIDs = TALRENIX.LMS.WebBase.Context.AdminContext.GetEnvironmenIDsByType("Site");
        int siteID;
        // If the selected value does not parse, TryParse leaves siteID at 0 and the filter becomes
        // " AND SiteID =0".
        int.TryParse(ddlSites1.SelectedValue, out siteID);
        // totalRecords comes straight from GetPagedList, and the returned rows are wrapped by
        // PageDataSourceProvider for the grid.
        System.Collections.IList list = Logic.GetPagedList(first, pageSize, "", string.Format(" AND SiteID ={0}", siteID), out totalRecords);
        PageDataSourceProvider prod = new PageDataSourceProvider(list, pageIndex, pageSize);
        return prod.PageDataSource;
    }

    /// <summary>
    /// Only data rows are filled, and nothing is done while the grid reports IsEmpty.
    /// </summary>
    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && !GridViewList.IsEmpty)
        {
            Site_Template m = (Site_Template)e.Row.DataItem;
            Label l = (Label)e.Row.FindControl("lblSite");
            // Each row does its own environment lookup to turn SiteID into a name.
            l.Text = EnvLogic.GetEnvironmentByID(m.SiteID).Name;
            Image img = (Image)e.Row.FindControl("imgPreView");
            img.ImageUrl = m.ImageUrl;
            l = (Label)e.Row.FindControl("lblStatus");
            // Status 0 shows a fixed label; any other status leaves the cell empty.
            l.Text = m.Status == 0 ? "停锟斤拷" : "";
        }
    }

    /// <summary>
    /// The filter value lives in ddlSites1 and is read inside getDataSource1, so this handler
    /// passes nothing to PageSet1.QueryChange.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    /// <summary>
    /// Fills the edit form only on the first request, so on postback the user's input is not
    /// overwritten before UnBindFromData reads it.
    /// </summary>
    public void BindFromData_Edit(object domainModel)
    {
        if (IsIncludeDataTimeField)
        {
            DateTimeControlSetting();
        }
        if (!Page.IsPostBack)
        {
            Site_Template model = (Site_Template)domainModel;

            foreach (var item in TALRENIX.LMS.WebBase.Context.AdminContext.GetEnvironmentsByType(new Site_EnvironmentTypeLogic().GetAll().ToArray()))
            {
                ddlSites.Items.Add(new ListItem(item.Name, item.ID.ToString()));
            }
            // A new template, with TemplateID 0, keeps the form's defaults once the site list is
            // filled.
            if (model.TemplateID == 0)
            {
                return;
            }
			try
            {
                // If the saved SiteID is not among the listed environments, an option labelled
                // with the raw ID is added so SelectedValue can still be set to it.
                if (ddlSites.Items.FindByValue(model.SiteID.ToString()) == null)
                {
                    ddlSites.Items.Add(new ListItem(model.SiteID.ToString(), model.SiteID.ToString()));
                }
                ddlSites.SelectedValue = model.SiteID.ToString();
            }
            catch
            {
            }
            if (model.Name != null)
            {
                this.txtName.Text = model.Name.ToString();
            }
            if (model.Path != null)
            {
                this.txtPath.Text = model.Path.ToString();
            }
            if (model.ImageUrl != null)
            {
                this.txtImageUrl.Text = model.ImageUrl.ToString();
            }
            if (model.Description != null)
            {
                this.txtDescription.Text = model.Description.ToString();
            }
            
            // Status is matched against the radio list by its string form; for example, 1 selects
            // the item whose value is "1".
            this.rblsStatus.SelectedValue = model.Status.ToString();
        }
    }

    /// <summary>
    /// Fills the read-only labels. Each field goes through the same test: a value whose type code
    /// is DateTime is shown as yyyy-MM-dd, or blank when it equals 1900-01-01, and any other value
    /// is shown with ToString. A null reference field leaves its label untouched.
    /// </summary>
    public void BindFromData_Browse(object domainModel)
    {	
        Site_Template model = (Site_Template)domainModel;
        if (model.TemplateID.GetTypeCode() == TypeCode.DateTime)
        {
            lblTemplateID.Text = model.TemplateID.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", model.TemplateID);
        }
        else
        {
            lblTemplateID.Text = model.TemplateID.ToString();
        }
        // The site is shown by its environment name rather than by its ID.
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

        // Same status rule as the list grid: 0 gives the fixed label, and any other value gives an
        // empty label.
        lblStatus.Text = model.Status == 0 ? "停锟斤拷" : "" ;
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
        // CreateTime and ModifyTime are tested without a null guard, unlike the reference fields
        // above.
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

    public void BindFromData_List(object domainModel)
    {
    }

    /// <summary>
    /// Copies form input onto the given model only in Edit mode; in any other mode the model comes
    /// back unchanged. The same instance that was passed in is returned.
    /// </summary>
    public object UnBindFromData(object domainModel)
    {
        if (ControlMode == ViewMode.Edit)
        {
            Site_Template model = (Site_Template)domainModel;
            // SiteID is always overwritten from the dropdown value, parsed with Convert.ToInt32.
            model.SiteID = Convert.ToInt32(ddlSites.SelectedValue);
            // An empty text box leaves the model's existing value in place rather than clearing
            // it. For example, blanking Description keeps the description already on the model.
            if (!string.IsNullOrEmpty(this.txtName.Text))
            {
                model.Name = Convert.ToString(this.txtName.Text);
            }
            if (!string.IsNullOrEmpty(this.txtPath.Text))
            {
                model.Path = Convert.ToString(this.txtPath.Text);
            }
            if (!string.IsNullOrEmpty(this.txtImageUrl.Text))
            {
                model.ImageUrl = Convert.ToString(this.txtImageUrl.Text);
            }
            if (!string.IsNullOrEmpty(this.txtDescription.Text))
            {
                model.Description = Convert.ToString(this.txtDescription.Text);
            }
            // Status is always taken from the selected radio item's value.
            model.Status = Convert.ToInt32(this.rblsStatus.SelectedValue);

        }
        return domainModel;
    }
    /// <summary>
    /// Entry point for pages. The view page, for instance, passes ViewMode.Edit for add and edit,
    /// and ViewMode.Read for view and delete.
    /// </summary>
    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        Views.BindFromData(domainModel, controlMode);
    }
}
