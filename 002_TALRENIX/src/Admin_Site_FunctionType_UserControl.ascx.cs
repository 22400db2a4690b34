/*
 * Manages function type records in one user control: a paged grid filtered by type-name prefix
 * (Manage), an edit form (Edit) and read-only labels (Browse). BindFromData passes the model and
 * mode to Views, and DomainModel and ControlMode read back from it. getDataSource1 fetches pages
 * through the static Logic, ordered by OrderNO and then TypeID. UnBindFromData copies form input
 * back onto the entity in Modfiy mode.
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
/// Admin_Site_FunctionType_UserControl 的摘要说明，对应数据表：Site_FunctionType
/// </summary>
public partial class Admin_Site_FunctionType_UserControl : System.Web.UI.UserControl, IMuliViewControl
{
    /// <summary>
    /// Static, so one instance is shared across all requests.
    /// </summary>
    private static Site_FunctionTypeLogic Logic = new Site_FunctionTypeLogic();

    private object m_DomainModel;

    /// <summary>
    /// 当前模型
    /// </summary>
    public object DomainModel
    {
        get
        {
            // The getter returns Views.DomainModel; the setter's m_DomainModel is not read by it.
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
        // The add link opens the view page with op=add; the view page does not read id for an add.
        hylkAdd.NavigateUrl = "view.aspx?op=add&id=0";
        // The pager is initialised on every request, but the first query runs only on the initial
        // load.
        PageSet1.pageInit(GridViewList, new DataSourceDelegate(getDataSource1));
        if (!this.Page.IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }

    private IList getDataSource1(int pageIndex, int pageSize, out int totalRecords)
    {
        // Turns the 1-based page into a row offset (page 2, size 10 gives startIndex 10) and sorts
        // by OrderNO and then TypeID. Quotes in the prefix are doubled, so "o'k" yields " AND
        // [TypeName] like 'o''k%'".
        int startIndex = (pageIndex - 1) * pageSize;
        IList list = Logic.GetPagedList(startIndex, pageSize, " OrderNO,TypeID", string.Format(" AND [TypeName] like '{0}%'", txtquery.Text.Replace("'", "''")), out totalRecords);
        PageDataSourceProvider pds = new PageDataSourceProvider(list, pageIndex, pageSize);
        return pds.PageDataSource;
    }

    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow && !GridViewList.IsEmpty)
        {
            Site_FunctionType item = (Site_FunctionType)e.Row.DataItem;

            Label lblStatus = (Label)e.Row.FindControl("lblStatus");
            // Status 0 shows the fixed label text; any other value leaves the label empty.
            lblStatus.Text = (item.Status == 0 ? "停锟斤拷" : "");
        }
    }


    protected void btn_Search_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
    /// <summary>
    /// 绑定数据源
    /// </summary>

    public void BindFromData_Edit(object domainModel)
    {
        // Binds on the first load only. TypeID 0 means a new record, so the form keeps its
        // defaults. ddlOrderNO is matched by the OrderNO string, and an OrderNO with no matching
        // item makes the SelectedValue assignment throw.
        if (!this.Page.IsPostBack)
        {
            Site_FunctionType dm = (Site_FunctionType)domainModel;

            if (dm.TypeID == 0) { return; }
            txtTypeName.Text = dm.TypeName;
            ddlOrderNO.SelectedValue = dm.OrderNO.ToString();;
            rblsStatus.SelectedValue = dm.Status.ToString();;
        }
    }

    /// <summary>
    /// 绑定数据源
    /// </summary>

    public void BindFromData_Browse(object domainModel)
    {
        Site_FunctionType dm = (Site_FunctionType)domainModel;

        // Each field is checked for a DateTime type code. A date equal to 1900-1-1 shows as empty
        // and any other date as yyyy-MM-dd; non-date fields use ToString. TypeName is skipped when
        // null.
        if (dm.TypeID.GetTypeCode() == TypeCode.DateTime)
        {
            lblTypeID.Text = dm.TypeID.Equals(DateTime.Parse("1900-1-1")) ? "" : String.Format("{0:yyyy-MM-dd}", dm.TypeID);
        }
        else
        {
            lblTypeID.Text = dm.TypeID.ToString();
        }
        if (dm.TypeName != null)
        {
            if (dm.TypeName.GetTypeCode() == TypeCode.DateTime)
            {
                lblTypeName.Text = dm.TypeName.Equals(DateTime.Parse("1900-1-1")) ? "" : String.Format("{0:yyyy-MM-dd}", dm.TypeName);
            }
            else
            {
                lblTypeName.Text = dm.TypeName.ToString();
            }
        }
        if (dm.OrderNO.GetTypeCode() == TypeCode.DateTime)
        {
            lblOrderNO.Text = dm.OrderNO.Equals(DateTime.Parse("1900-1-1")) ? "" : String.Format("{0:yyyy-MM-dd}", dm.OrderNO);
        }
        else
        {
            lblOrderNO.Text = dm.OrderNO.ToString();
        }
        if (dm.Status.GetTypeCode() == TypeCode.DateTime)
        {
            lblStatus.Text = dm.Status.Equals(DateTime.Parse("1900-1-1")) ? "" : String.Format("{0:yyyy-MM-dd}", dm.Status);
        }
        else
        {
            // Uses the same Status text mapping as the grid: the fixed text for 0, empty
            // otherwise.
            lblStatus.Text = (dm.Status == 0 ? "停锟斤拷" : "");
        }
    }

    /// <summary>
    /// 绑定数据源
    /// </summary>

    public void BindFromData_List(object domainModel)
    {
    }

    /// <summary>
    /// 将表单中的数据提交到数据实体中
    /// </summary>

    public object UnBindFromData(object domainModel)
    {
        // Writes back only in Modfiy mode. An empty type name keeps the current value, while
        // OrderNO and Status are always overwritten from the selected values.
        if (ControlMode == ViewMode.Modfiy)
        {
            Site_FunctionType dm = (Site_FunctionType)domainModel;
            if (!string.IsNullOrEmpty(txtTypeName.Text))
            {
                dm.TypeName = Convert.ToString(txtTypeName.Text);
            }

            dm.OrderNO = Convert.ToInt32(ddlOrderNO.SelectedValue);
            dm.Status = Convert.ToInt32(rblsStatus.SelectedValue);
        }
        return domainModel;
    }

    /// <summary>
    /// 根据当前界面的状态绑定数据
    /// </summary>
    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        // Mode dispatch is delegated to Views.
        Views.BindFromData(domainModel, controlMode);
    }
}
