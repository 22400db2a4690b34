/*
 * Lets an admin choose which control types a policy covers through a check box list, and
 * implements IMuliViewControl by handing binding, the current model and the mode to the inner
 * Views control. In edit mode, first load fills the list with all control types and checks those
 * whose id appears in the policy's comma-separated TypeIDs. UnBindFromData later joins the checked
 * ids back into TypeIDs before the page saves the policy.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.DataAnnotations;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic;

public partial class Admin_Site_Policy_UserControl : System.Web.UI.UserControl, IMuliViewControl
{
    #region 变量


    /// <summary>
    /// Static, so one logic instance is shared by all requests.
    /// </summary>
    private static Site_Config_ControltypeLogic Logic = new Site_Config_ControltypeLogic();
    #endregion

    #region 属性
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
    #endregion

    #region 方法

    private object m_DomainModel;
    #endregion


    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Delegates to Views, which also supplies the model and mode read through DomainModel and
    /// ControlMode.
    /// </summary>
    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        Views.BindFromData(domainModel, controlMode);
    }

    public void BindFromData_Manage(object domainModel)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void BindFromData_List(object domainModel)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void BindFromData_Edit(object domainModel)
    {
        // Runs only on first load so that the user's checks survive a postback instead of being
        // reset by a rebind.
        if (!this.Page.IsPostBack)
        {
            // Assumes the model is a Site_Config_Controltype_policy; any other type throws
            // InvalidCastException.
            Site_Config_Controltype_policy policy = (Site_Config_Controltype_policy)domainModel;
            cklsTypes.DataSource = Logic.GetAll();
            cklsTypes.DataTextField = "name";
            cklsTypes.DataValueField = "id";
            cklsTypes.DataBind();

            // A new policy (PathID 0) keeps every box unchecked.
            if (policy.PathID == 0) { return; }

            string[] checkedTypeIDs = null;
            if (string.IsNullOrEmpty(policy.TypeIDs))
            {
                checkedTypeIDs = new string[0];
            }
            else
            {
                // Example: TypeIDs "3,7" gives {"3","7"}, so the items with values 3 and 7 get
                // checked; the match is an exact string comparison, so " 7" with a space would not
                // match.
                checkedTypeIDs = policy.TypeIDs.Split(new char[] { ',' });
            }

            foreach (ListItem item in cklsTypes.Items)
            {
                if (Array.Exists<string>(checkedTypeIDs, (id) =>
                {
                    return item.Value.Equals(id);
                }))
                {
                    item.Selected = true;
                }
            }
        }
    }

    public object UnBindFromData(object domainModel)
    {
        // Only inline edit mode changes the model; other modes return it as passed in.
        if (ControlMode == ViewMode.EditInLine)
        {
            Site_Config_Controltype_policy policy = (Site_Config_Controltype_policy)domainModel;
            string ids = "";
            foreach (ListItem item in cklsTypes.Items)
            {
                if (item.Selected)
                {
                    ids += string.Format("{0},", item.Value);
                }
            }

            // Example: checking 3 and 7 builds "3,7," and the trailing comma is cut to "3,7"; with
            // nothing checked, TypeIDs keeps its earlier value.
            if (!string.IsNullOrEmpty(ids))
            {
                ids = ids.Substring(0, ids.Length - 1);
                policy.TypeIDs = ids;
            }

        }
        return domainModel;
    }

    public void BindFromData_Browse(object domainModel)
    {
        throw new Exception("The method or operation is not implemented.");
    }
}
