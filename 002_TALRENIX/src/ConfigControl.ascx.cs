/*
 * Edits a catalog's type setting inside a CustomMuliView, where the domain model is a type string.
 * In edit mode the model preselects the list on first load and UnBindFromData returns the list's
 * value; other modes pass the model through unchanged. The mode and the current model are read
 * from the Views control, and BindFromData hands binding over to it.
 */
using System;
using TALRENIX.LMS.Controls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.CMS;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.Controls.Public;

public partial class Admin_CMS_Catalog_ConfigControl : System.Web.UI.UserControl, IMuliViewControl
{
    #region IMuliViewControl 成员

    private object m_DomainModel;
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
    public ViewMode ControlMode
    {
        get
        {
            return Views.ControlMode;
        }
    }
    public void BindFromData_Manage(Object domainModel)
    {
    }
    public void BindFromData_Edit(Object domainModel)
    {
        // Only on the first request, so a postback keeps the user's choice.
        if (!Page.IsPostBack)
        {
            // The model must be a string or null, and another type fails the cast. Null or empty
            // leaves the list's default selection.
            string catalogType = (string)domainModel;
            if (string.IsNullOrEmpty(catalogType))
            {
                return;
            }

            DropDownControl1.SelectedValue = catalogType;
        }
    }
    public void BindFromData_Browse(Object domainModel)
    {
    }
    public void BindFromData_List(Object domainModel)
    {
    }
    public Object UnBindFromData(object domainModel)
    {
        if (ControlMode == ViewMode.Edit)
        {
            return DropDownControl1.SelectedValue;
        }

        return domainModel;
    }
    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        Views.BindFromData(domainModel, controlMode);
    }
    #endregion

    #region 控件事件

    protected void ddlCatalogTypeID_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    #endregion
}
