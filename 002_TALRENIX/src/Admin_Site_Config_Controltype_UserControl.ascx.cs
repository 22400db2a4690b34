/*
 * Add, edit, browse and list views for control-type records, used by the Default and View pages.
 * BindFromData passes the model and mode to the Views control, and DomainModel and ControlMode are
 * read back from it. The list view pages through records whose Name starts with the search text.
 * The edit view fills text boxes that UnBindFromData later copies back onto the model.
 */
using System;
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
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;

public partial class Admin_Site_Config_Controltype_UserControl : UserControl ,IMuliViewControl
{
    #region Private Variable
    private object m_DomainModel;
    /// <summary>
    /// Static, so one logic instance serves every request.
    /// </summary>
    private static Site_Config_ControltypeLogic Logic = new Site_Config_ControltypeLogic();
    #endregion
    #region Public Member
    public object DomainModel
    {
        // The getter reads the model held by Views, not m_DomainModel.
        get {return Views.DomainModel;}
        set { m_DomainModel = value; }
    }
    public ViewMode ControlMode
    {
        get { return Views.ControlMode; }
    }
    #endregion
    # region BindFromData_Manage
    public void BindFromData_Manage(object domainModel)
    {
        hylkAdd.NavigateUrl = "view.aspx?op=add&id=0";       
        // Registers the grid and data callback with the pager; the first query runs only on
        // initial load, and later ones come from btn_Search_Click.
        PageSet1.pageInit(GridViewList, getDataSource1);
		if (!Page.IsPostBack)
		{
			this.PageSet1.QueryChange();
		}
    }
    
    private IList getDataSource1(int pageIndex, int pageSize, out int totalRecords)
	{
		// Converts the 1-based page index to a row offset, e.g. page 3 of size 20 starts at row
		// 40.
		int curPageNo = (pageIndex - 1) * pageSize;
		// Filters Name by prefix, with each single quote in the search text doubled inside the SQL
		// literal.
		IList allMembers = Logic.GetPagedList(curPageNo, pageSize,"", string.Format(" AND [Name] like '{0}%'", this.txtquery.Text.Replace("'", "''")), out totalRecords);
		PageDataSourceProvider pageData = new PageDataSourceProvider(allMembers, pageIndex, pageSize);
		return pageData.PageDataSource;
	}
    
    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
              
    }
    
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
    
    # endregion
    
    #region BindFromData_Edit
    /// <summary>
    /// Fills the boxes only on first load; a model with ID 0 is a new record, so the boxes stay
    /// empty.
    /// </summary>
    public void BindFromData_Edit(object domainModel)
    {
                if (!Page.IsPostBack)
                {
                    Site_Config_Controltype current = (Site_Config_Controltype)domainModel;
                    if(current.ID == 0)
                    {
                            return;  
                    }
                    this.txtName.Text = current.Name;
                    this.txtDescription.Text = current.Description;
                }
    }

    # endregion
    
    #region BindFromData_Browse
    /// <summary>
    /// Shows the model read-only in labels, on every call including postbacks.
    /// </summary>
    public void BindFromData_Browse(object domainModel)
    {
                Site_Config_Controltype current = (Site_Config_Controltype)domainModel;
                this.lblID.Text = current.ID.ToString();
                this.lblName.Text = current.Name;
                this.lblDescription.Text = current.Description;
    }

    # endregion
    
    # region BindFromData_List
    public void BindFromData_List(object domainModel)
    {
    
    }
    # endregion
    
    # region UnBindFromData
    /// <summary>
    /// Copies edited text onto the passed model only in Edit mode; an empty box leaves the model's
    /// old value in place. Returns the same object.
    /// </summary>
    public object UnBindFromData(object domainModel)
    {
              if(this.ControlMode == ViewMode.Edit)
                {
                    Site_Config_Controltype current = (Site_Config_Controltype)domainModel;
                    if (!string.IsNullOrEmpty(this.txtName.Text))
                    {
                        current.Name = Convert.ToString(this.txtName.Text); 
                    }
                    if (!string.IsNullOrEmpty(this.txtDescription.Text))
                        current.Description = Convert.ToString(this.txtDescription.Text); 
                }
           return domainModel;
    }
    # endregion
    
    /// <summary>
    /// Entry point for host pages; forwards model and mode to Views.
    /// </summary>
    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        Views.BindFromData(domainModel, controlMode);
    }


}
