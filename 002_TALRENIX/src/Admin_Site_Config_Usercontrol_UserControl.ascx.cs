/*
 * Shows and edits Site_Config_Usercontrol records in several modes: a paged grid filtered by name
 * prefix and type, an edit form, and a read-only view. The hosting page calls BindFromData, which
 * hands the record and mode to the Views control. DomainModel and ControlMode are read back from
 * Views. The BindFromData_Manage, _Edit and _Browse methods each fill their own set of controls.
 * UnBindFromData copies the form values onto a record, and only in Edit mode.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
public partial class Admin_Site_Config_Usercontrol_UserControl : System.Web.UI.UserControl, IMuliViewControl {


    /// <summary>
    /// Static, so one instance of each logic object serves every request and every copy of this
    /// control.
    /// </summary>
    static Site_Config_UsercontrolLogic Logic = new Site_Config_UsercontrolLogic();
    static Site_Config_ControltypeLogic ControlTypeLogic = new Site_Config_ControltypeLogic();
    private object m_DomainModel;
    public object DomainModel {
        get { return Views.DomainModel; }
        set { m_DomainModel = value; }
    }
    public ViewMode ControlMode {
        get { return Views.ControlMode; }
    }

    /// <summary>
    /// The add link and the pager wiring run on every request. The type list is filled only on the
    /// first request, and its leading item uses value -1, which getDataSource1 treats as "no type
    /// filter".
    /// </summary>
    public void BindFromData_Manage(object domainModel) {
        hylkAdd.NavigateUrl = "view.aspx?op=add&id=0";
        PageSet1.pageInit(GridViewList, new DataSourceDelegate(getDataSource1));
        if (!Page.IsPostBack) {
            ddlTypeSelecter.DataSource = ControlTypeLogic.GetAll();
            ddlTypeSelecter.DataTextField = "Name";
            ddlTypeSelecter.DataValueField = "ID";
            ddlTypeSelecter.DataBind();
            ddlTypeSelecter.Items.Insert(0, new ListItem("全部", "-1"));
            PageSet1.QueryChange();
        }

    }
    /// <summary>
    /// pageIndex is 1-based. For example, page 3 with page size 20 gives a beginIndex of 40.
    /// </summary>
    private IList getDataSource1(int pageIndex, int pageSize, out int totalRecords) {
        int beginIndex = (pageIndex - 1) * pageSize;
        int typeId;
        // A missing or non-numeric selection falls back to -1, which means all types.
        if (!int.TryParse(ddlTypeSelecter.SelectedValue, out typeId)) { typeId = -1; }
        // Single quotes are doubled so the typed name stays inside the SQL string literal built
        // below.
        string queryName = (txtquery.Text ?? string.Empty).Replace("'", "''");
        // The filter matches names that start with the typed text. When typeId is -1, "-1=-1" is
        // true and the type test is skipped. A typeId of 5 gives "(-1=5 or [TypeID]= 5)", which
        // keeps only type 5.
        System.Collections.IList src = Logic.GetPagedList(beginIndex, pageSize, "", string.Format(" AND [name] like '{0}%' AND (-1={1} or [TypeID]= {1})", queryName, typeId), out totalRecords);
        PageDataSourceProvider pds = new PageDataSourceProvider(src, pageIndex, pageSize);
        return pds.PageDataSource;

    }
    /// <summary>
    /// Only data rows are filled in. A status of 0 shows the disabled label, any other value shows
    /// nothing, and the type name is looked up once per row.
    /// </summary>
    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e) {
        if (e.Row.RowType == DataControlRowType.DataRow) {
            if (!GridViewList.IsEmpty) {
                Site_Config_Usercontrol dr = (Site_Config_Usercontrol)e.Row.DataItem;
                Label lbl = (Label)e.Row.FindControl("lblStatus");
                lbl.Text = dr.Status == 0 ? "停用" : "";
                lbl = (Label)e.Row.FindControl("lblType");
                lbl.Text = ControlTypeLogic.GetById(dr.TypeID).Name;

            }

        }
    }
    protected void btn_Search_Click(object sender, EventArgs e) {
        PageSet1.QueryChange();
    }
    /// <summary>
    /// The type list is bound before SelectedValue is set so that the value can be found. A record
    /// with ID 0, which is the new record the add page passes in, stops there and leaves the form
    /// blank.
    /// </summary>
    public void BindFromData_Edit(object domainModel) {
        if (!Page.IsPostBack) {
            Site_Config_Usercontrol data = (Site_Config_Usercontrol)domainModel;

            ddlType.DataSource = ControlTypeLogic.GetAll();
            ddlType.DataTextField = "Name";
            ddlType.DataValueField = "ID";
            ddlType.DataBind();


            if (data.ID == 0) { return; }

            txtName.Text = data.Name;
            txtPath.Text = data.Path;
            rblsStatus.SelectedValue = data.Status.ToString();
            txtDescription.Text = data.Description;
            ddlType.SelectedValue = data.TypeID.ToString();
        }
    }

    public void BindFromData_Browse(object domainModel) {
        Site_Config_Usercontrol data = (Site_Config_Usercontrol)domainModel;

        lblID.Text = data.ID.ToString();
        lblName.Text = data.Name;
        lblPath.Text = data.Path;
        lblStatus.Text = data.Status == 0 ? "停用" : "";
        lblDescription.Text = data.Description;
        lblTypeID.Text = ControlTypeLogic.GetById(data.TypeID).Name;
    }

    public void BindFromData_List(object domainModel) {
    }

    /// <summary>
    /// An empty text box keeps the record's existing value. Status and TypeID are always
    /// overwritten, and Convert.ToInt32 throws on a non-numeric selection.
    /// </summary>
    public object UnBindFromData(object domainModel) {
        if (ControlMode == ViewMode.Edit) {
            Site_Config_Usercontrol data = (Site_Config_Usercontrol)domainModel;
            if (!string.IsNullOrEmpty(txtName.Text)) { data.Name = Convert.ToString(txtName.Text); }
            if (!string.IsNullOrEmpty(txtPath.Text)) { data.Path = Convert.ToString(txtPath.Text); }
            data.Status = Convert.ToInt32(rblsStatus.SelectedValue);
            if (!string.IsNullOrEmpty(txtDescription.Text)) { data.Description = Convert.ToString(txtDescription.Text); }
            data.TypeID = Convert.ToInt32(ddlType.SelectedValue);
        }
        return domainModel;
    }
    public void BindFromData(object domainModel, ViewMode controlMode) {
        this.Views.BindFromData(domainModel, controlMode);
    }
}
