/*
 * Edits the control type policy of one owner, identified by the ownerid query value. On first load
 * it fetches that owner's policy and binds it to the user control in inline edit mode, using a new
 * empty policy when none is found. Saving reads the model back from the control, adds it when its
 * PathID is 0 and saves it otherwise, then returns to the list page with the same ownerid; the
 * other button returns there without saving.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Oracle.DataAccess.Client;
using TALRENIX.LMS.BusinessLogic.Site;
using System.ComponentModel.DataAnnotations;
using TALRENIX.LMS.WebBase;

using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic.Site.Exceptions;

public partial class Admin_Site_Config_Controltype_policy_View : BasePage
{
    /// <summary>
    /// Static, so one logic instance is shared by every request to this page.
    /// </summary>
    private static Site_Config_Controltype_policyLogic PolicyLogic = new Site_Config_Controltype_policyLogic();
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]{
                RequestParameter.CreateRangeRequestParameter("ownerid",RequestParameter.NaturalInt32RangeVerify)
            };
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            Site_Config_Controltype_policy model = null;
            try
            {
                // Query string lookups in ASP.NET ignore key case, so this reads the ownerid
                // argument; int.Parse throws if the value is missing or not numeric.
                model = PolicyLogic.GetById(int.Parse(Request.QueryString["ownerID"]));
            }
            catch (Site_Config_ControltypeNotFoundException)
            {
                // An empty policy has PathID 0, so a later save takes the Add branch.
                model = new Site_Config_Controltype_policy();
            }

            UserControl1.BindFromData(model, ViewMode.EditInLine);
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        Site_Config_Controltype_policy model = (Site_Config_Controltype_policy)UserControl1.DomainModel;
        // PathID 0 marks a policy not yet stored.
        if (model.PathID == 0)
        {
            PolicyLogic.Add(model);
        }
        else
        {
            PolicyLogic.Save(model);
        }
        Response.Redirect(string.Format("default.aspx?ownerid={0}", Request.QueryString["ownerID"]));
    }
    protected void btn_ClickHandle(object sender, EventArgs e)
    {
        Response.Redirect(string.Format("default.aspx?ownerid={0}", Request.QueryString["ownerID"]));
    }
}
