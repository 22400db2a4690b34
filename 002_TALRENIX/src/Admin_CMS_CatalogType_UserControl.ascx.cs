/*
 * Maintains catalog type records through one user control whose multi-view shows a paged,
 * searchable list, an edit form or a read-only view of a CMS_CatalogType. In manage mode the pager
 * is given the grid and getDataSource1, which turns the page number and the search box into a
 * prefix query on TypeName through the shared logic object. The edit and browse methods copy
 * entity fields into text boxes or labels. UnBindFromData copies non-empty text box values back
 * onto the entity when the control is in edit mode. The host page calls BindFromData with a model
 * and a mode, which are handed to the multi-view.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;  
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessEntities.CMS; 
using TALRENIX.LMS.BusinessLogic.CMS; 
/// <summary>
///CMS_CatalogType表的维护
/// </summary>
public class Admin_CMS_CatalogType_UserControl : System.Web.UI.UserControl, IMuliViewControl
{
    protected CustomMuliView Views;
    protected View View_Manager;
    protected HyperLink hylkAdd;
    protected TextBox txtquery;
    protected Button btn_Search;
    protected CustomGridView GridViewList;
    protected Label LabNo;
    protected HyperLink hlView;
    protected HyperLink hlEdit;
    protected HyperLink hlDelete;
    protected Ascx_PageSet PageSet1;
    protected View View_Edit;
    protected TextBox txtTypeName;
    protected TextBox txtDescription;
    protected View View_Read;
    protected Label lblTypeID;
    protected Label lblTypeName;
    protected Label lblDescription;
    protected View View_List;

    /// <summary>
    /// Static, so one instance is shared by every control instance and request; getDataSource1 uses
    /// it for paged queries.
    /// </summary>
    private static CMS_CatalogTypeLogic Logic = new CMS_CatalogTypeLogic(); 
    #region IViewControl 成员  
    private object m_DomainModel;

    /// <summary>
    /// Reads come from the multi-view's model; a value assigned here is kept only in m_DomainModel.
    /// </summary>
    public object DomainModel
    {
        get { return Views.DomainModel; }
        set { m_DomainModel = value; }
    }

    public ViewMode ControlMode
    {
        get { return Views.ControlMode; }
    }

    /// <summary>
    /// The add link and pager wiring are repeated on every request, postbacks included. The first
    /// query runs only on the initial request; later queries come from btn_Search_Click.
    /// </summary>
    public void BindFromData_Manage(object domainModel)
    {
        this.hylkAdd.NavigateUrl = "view.aspx?op=add&id=0";
        this.PageSet1.pageInit(this.GridViewList, new DataSourceDelegate(getDataSource1)); 

        if (!Page.IsPostBack)
        {
            this.PageSet1.QueryChange();
        }

    }

    //数据源定义.
    private System.Collections.IList getDataSource1(int pageIndex, int pageSize, out int totalRecords)
    {
        // pageIndex is 1-based: page 3 with pageSize 10 gives startRowIndex 20, the zero-based
        // offset of the first row. GetPagedList sets totalRecords for the pager.
        int startRowIndex = (pageIndex - 1) * pageSize;
        // The search text becomes a prefix match on TypeName, with each single quote doubled so
        // the text stays inside the SQL literal. Typing ab produces AND [TypeName] like 'ab%'; an
        // empty box produces like '%', which matches any non-null TypeName.
        IList tempList = Logic.GetPagedList(startRowIndex, pageSize, "", string.Format(" AND [TypeName] like '{0}%'",txtquery.Text.Replace("'", "''")), out totalRecords);
        // The fetched rows are wrapped, together with the page index and size, into the page data
        // source that is returned to the pager.
        PageDataSourceProvider pds = new PageDataSourceProvider( tempList ,pageIndex, pageSize);
        return pds.PageDataSource;
    }

    #region 删除按钮

    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }
    #endregion

    /// <summary>
    /// Asks the pager to query again; getDataSource1 reads txtquery.Text each time it runs.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
    /// <summary>
    /// The boxes are filled only on the first request, so text typed before a postback is not
    /// overwritten. The cast requires a CMS_CatalogType model.
    /// </summary>
    public void BindFromData_Edit(object domainModel)
    {
        if (!Page.IsPostBack)
        {
            CMS_CatalogType catalogType = (CMS_CatalogType)domainModel;

            // A TypeID of 0 leaves both boxes empty.
            if (catalogType.TypeID == 0)
            {
                return;
            }

            if (catalogType.TypeName != null)
            {
                // A DateTime value is shown as yyyy-MM-dd, with 1900-1-1 shown as empty; any other
                // type is shown through ToString.
                if (catalogType.TypeName.GetTypeCode() == System.TypeCode.DateTime)
                {
                    txtTypeName.Text = catalogType.TypeName.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", catalogType.TypeName);
                }
                else
                {
                    txtTypeName.Text = catalogType.TypeName.ToString();
                }
            }

            if (catalogType.Description != null)
            {
                if (catalogType.Description.GetTypeCode() == System.TypeCode.DateTime)
                {
                    txtDescription.Text = catalogType.Description.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", catalogType.Description);
                }
                else
                {
                    txtDescription.Text = catalogType.Description.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Unlike the edit method, this runs on postbacks too. Each field follows the edit form's
    /// formatting rule, and TypeID has no null check, so its label is always written.
    /// </summary>
    public void BindFromData_Browse(object domainModel)
    {
        CMS_CatalogType catalogType = (CMS_CatalogType)domainModel;

        if (catalogType.TypeID.GetTypeCode() == System.TypeCode.DateTime)
        {
            lblTypeID.Text = catalogType.TypeID.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", catalogType.TypeID);
        }
        else
        {
            lblTypeID.Text = catalogType.TypeID.ToString();
        }

        if (catalogType.TypeName != null)
        {
            if (catalogType.TypeName.GetTypeCode() == System.TypeCode.DateTime)
            {
                lblTypeName.Text = catalogType.TypeName.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", catalogType.TypeName);
            }
            else
            {
                lblTypeName.Text = catalogType.TypeName.ToString();
            }
        }

        if (catalogType.Description != null)
        {
            if (catalogType.Description.GetTypeCode() == System.TypeCode.DateTime)
            {
                lblDescription.Text = catalogType.Description.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", catalogType.Description);
            }
            else
            {
                lblDescription.Text = catalogType.Description.ToString();
            }
        }
    }
    public void BindFromData_List(object domainModel)
    {
    }

    /// <summary>
    /// The text boxes are read back only in edit mode. A box left empty keeps the entity's existing
    /// value instead of clearing it. The same object that was passed in is returned.
    /// </summary>
    public object UnBindFromData(object domainModel)
    {
        if (ControlMode == ViewMode.Edit_Mode)
        {
            CMS_CatalogType catalogType = (CMS_CatalogType)domainModel;

            if(!string.IsNullOrEmpty(txtTypeName.Text))
                catalogType.TypeName = Convert.ToString(txtTypeName.Text);

            if(!string.IsNullOrEmpty(txtDescription.Text))
                catalogType.Description = Convert.ToString(txtDescription.Text);
        }
        return domainModel;
    }

    /// <summary>
    /// Passes the model and mode to the multi-view, from which DomainModel and ControlMode are
    /// later read.
    /// </summary>
    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        Views.BindFromData(domainModel, controlMode);
    }

    #endregion
}
