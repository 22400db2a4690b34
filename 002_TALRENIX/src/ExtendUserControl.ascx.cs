/*
 * Edits and displays the extension record of a catalog (icon, public flag, catalog type and
 * configuration text) inside a multi-view user control. BindFromData first stores the model in
 * ViewState and then hands it to the multi-view. The catalog type dropdown's change handler later
 * reads the saved Config from that ViewState entry to bind the nested configuration control, in a
 * mode chosen by the selected type ID. The edit path fills the dropdown from all catalog types
 * before selecting the saved one. UnBindFromData writes every edit control back onto the entity,
 * taking Config from the nested control's model.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessEntities.CMS; 
using TALRENIX.LMS.BusinessLogic.CMS; 

public class Admin_CMS_Catalog_ExtendUserControl : System.Web.UI.UserControl, IMuliViewControl
{
    protected CustomMuliView Views;
    protected View View_Manager;
    protected View View_Edit;
    protected TextBox txtCatalogIcon;
    protected RadioButtonList rblsIsPublic;
    protected DropDownList ddlCatalogTypeID;
    protected Label lblDescription1;
    protected Admin_CMS_Catalog_ConfigControl ConfigControl1;
    protected View View_Read;
    protected Label lblCatalogIcon;
    protected Label lblIsPublic;
    protected Label lblCatalogTypeID;
    protected Label lblDescription2;
    protected Label lblConfig;
    protected View View_List;

    /// <summary>
    /// Both logic objects are static and therefore shared across requests; CatalogTypeLogic
    /// supplies the dropdown items and the type descriptions.
    /// </summary>
    private static CMS_CatalogTypeLogic CatalogTypeLogic = new CMS_CatalogTypeLogic(); 
    private static CMS_CatalogExtendLogic Logic = new CMS_CatalogExtendLogic(); 
    #region IViewControl 成员  
    /// <summary>
    /// The getter reads the multi-view's model, while the setter stores into ViewState, where the
    /// change handler finds the model on later postbacks.
    /// </summary>
    public object DomainModel
    {
        get { return Views.DomainModel; }
        set { ViewState["m_DomainModel"] = value; }
    }

    public ViewMode ControlMode
    {
        get { return Views.ControlMode; }
    }

    public void BindFromData_Manage(object domainModel)
    {
    }

    /// <summary>
    /// Runs only on the first request. The dropdown is filled from all catalog types, showing
    /// TypeName and keyed by TypeID, before any selection is made, because selecting by value needs
    /// the items to be present.
    /// </summary>
    public void BindFromData_Edit(object domainModel)
    {
        if (!Page.IsPostBack)
        {
            CMS_CatalogExtend catalogExtend = (CMS_CatalogExtend)domainModel;
           
            ddlCatalogTypeID.DataSource = CatalogTypeLogic.GetAll();
            ddlCatalogTypeID.DataTextField = "TypeName";
            ddlCatalogTypeID.DataValueField = "TypeID";
            ddlCatalogTypeID.DataBind();
          
            // For CatalogID 0 the handler runs against the dropdown's default selection, binding
            // the config control and the description, and the saved fields are not copied.
            if (catalogExtend.CatalogID == 0)
            {
                this.ddlCatalogTypeID_SelectedIndexChanged(ddlCatalogTypeID,EventArgs.Empty);
                return;
            }

            if (catalogExtend.CatalogIcon != null)
            {
                if (catalogExtend.CatalogIcon.GetTypeCode() == System.TypeCode.DateTime)
                {
                    txtCatalogIcon.Text = catalogExtend.CatalogIcon.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", catalogExtend.CatalogIcon);
                }
                else
                {
                    txtCatalogIcon.Text = catalogExtend.CatalogIcon.ToString();
                }
            }

            // Selection is by string value: an IsPublic of 1 selects the item whose value is "1".
            rblsIsPublic.SelectedValue = catalogExtend.IsPublic.ToString();
            // Setting Text selects the item whose value equals the saved type ID; the handler then
            // binds the config control for that type.
            ddlCatalogTypeID.Text = catalogExtend.CatalogTypeID.ToString();
            ddlCatalogTypeID_SelectedIndexChanged(ddlCatalogTypeID, EventArgs.Empty);
            lblDescription1.Text = CatalogTypeLogic.GetById(catalogExtend.CatalogTypeID).Description;
        }
    }

    public void BindFromData_Browse(object domainModel)
    {
        CMS_CatalogExtend catalogExtend = (CMS_CatalogExtend)domainModel;

        if (catalogExtend.CatalogIcon != null)
        {
            if (catalogExtend.CatalogIcon.GetTypeCode() == System.TypeCode.DateTime)
            {
                lblCatalogIcon.Text = catalogExtend.CatalogIcon.Equals(DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}", catalogExtend.CatalogIcon);
            }
            else
            {
                lblCatalogIcon.Text = catalogExtend.CatalogIcon.ToString();
            }
        }

        // An IsPublic of 1 shows 是 (yes); any other value shows 否 (no).
        lblIsPublic.Text = catalogExtend.IsPublic == 1 ? "是" : "否";
        // One lookup of the type row supplies both the type name label and the description label.
        CMS_CatalogType type = CatalogTypeLogic.GetById(catalogExtend.CatalogTypeID);
        lblCatalogTypeID.Text = type.TypeName;
        if (catalogExtend.Config != null)
        {
            lblConfig.Text = catalogExtend.Config.ToString();
        }
        
        lblDescription2.Text = type.Description;
    
    }
    public void BindFromData_List(object domainModel)
    {
    }

    /// <summary>
    /// In edit mode every field is overwritten, empty text included, unlike the non-empty check in
    /// the catalog type control. IsPublic and CatalogTypeID are parsed from the selected values,
    /// and Config is the nested control's model as text.
    /// </summary>
    public object UnBindFromData(object domainModel)
    {
        if (ControlMode == ViewMode.Edit_Mode)
        {
            CMS_CatalogExtend catalogExtend = (CMS_CatalogExtend)domainModel;

            catalogExtend.CatalogIcon = Convert.ToString(txtCatalogIcon.Text);

            catalogExtend.IsPublic = Convert.ToInt32(rblsIsPublic.SelectedValue);

            catalogExtend.CatalogTypeID = Convert.ToInt32(ddlCatalogTypeID.SelectedValue);

            catalogExtend.Config = ConfigControl1.DomainModel.ToString();
        }
        return domainModel;
    }

    /// <summary>
    /// The ViewState copy must be stored before the multi-view binds, because the change handler,
    /// which BindFromData_Edit calls, reads the model from ViewState.
    /// </summary>
    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        //强制性业务数据重新绑定
        this.DomainModel = domainModel;
        Views.BindFromData(domainModel, controlMode);
    }

    #endregion

    /// <summary>
    /// Type ID "1" binds the config control in manage mode with an empty string. "2" binds it in
    /// edit mode and "3" in browse mode, both with the Config saved in ViewState. Any other ID
    /// leaves the config control as it was. The description label always follows the selected type.
    /// </summary>
    protected void ddlCatalogTypeID_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlCatalogTypeID.SelectedValue == "1")
        {
            ConfigControl1.BindFromData("",ViewMode.Manage_Mode);
        }
        if (ddlCatalogTypeID.SelectedValue == "2")
        {
            // Casting the ViewState entry requires DomainModel to have been set to a
            // CMS_CatalogExtend first, as BindFromData does.
            ConfigControl1.BindFromData(((CMS_CatalogExtend)ViewState["m_DomainModel"]).Config,ViewMode.Edit_Mode );
        }
        if (ddlCatalogTypeID.SelectedValue == "3")
        {
            ConfigControl1.BindFromData(((CMS_CatalogExtend)ViewState["m_DomainModel"]).Config, ViewMode.Browse_Mode);
        }
       lblDescription1.Text = CatalogTypeLogic.GetById(int.Parse(ddlCatalogTypeID.SelectedValue)).Description;
    }
}
