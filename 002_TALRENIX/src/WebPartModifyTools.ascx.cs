/*
 * User control that gives an administrator a toolbar for editing page personalization. It has mode
 * link buttons, a panel to choose a control type and list available user controls, and a panel to
 * cancel or apply saved changes. OnInit hides the control unless an administrator is logged in
 * with an impersonated user context. If it stays visible and the request is unauthenticated,
 * OnInit issues a forms cookie for a fixed name and reloads the same URL. lkbtn_Command decides
 * which panels show. OnPreRender rebinds the lists for a visible control list, and for a visible
 * cancel panel it fills the change list once page state has been saved. Cancel and apply pass the
 * page's app-relative path to CustomPersonalizationProvider.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Security.Principal;
using TALRENIX.LMS.BusinessLogic.Personalization;
using TALRENIX.LMS.BusinessEntities.Personalization;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.WebBase.Provider;
using TALRENIX.LMS.Controls.MonoCompatibility;

public class Admin_Personalization_Controls_WebPartModifyTools : System.Web.UI.UserControl
{ 
    /// <summary>
    /// Per-request cache, filled on the first call of DataListDataBinder.
    /// </summary>
    private List<UserControlInfo> m_webparttable = null;

    /// <summary>
    /// Per-request cache of zone rows, filled on the first call of DDListDataBinder.
    /// </summary>
    private DataTable m_webzonetable = null;

    private WebPartManager m_manager = null;

    protected LinkButton lkbtnBrowse;
    protected LinkButton lkbtnDesign;
    protected LinkButton lkbtnCatalog;
    protected LinkButton lkbtnAdd;
    protected Panel Pn_Cancel;
    protected DropDownList ddlChangdList;
    protected Button btnCancel;
    protected Button btnApply;
    protected Panel Pn_ControlList;
    protected DropDownList ddl_ControlTypes;
    protected DataList dl_List;
    protected DropDownList ddlZones;
    protected Button btn_AddControl;

    /// <summary>
    /// Defaults to "WebPartManager1" and writes that default into ViewState on first read, so it
    /// survives postbacks.
    /// </summary>
    public string WebPartManagerID
    {
        get
        {
            if (this.ViewState["WebPartManagerID"] == null)
                this.ViewState["WebPartManagerID"] = "WebPartManager1";

            return (string)(this.ViewState["WebPartManagerID"]);
        }

        set
        {
            this.ViewState["WebPartManagerID"] = value;
        }
    }

    private void DataListDataBinder()
    {
        if (m_webparttable == null)
        {
            m_webparttable = GetUserControlInfosAboutPage();
        }

        dl_List.DataSource = m_webparttable;
        dl_List.DataKeyField = "AscxPath";
        dl_List.DataBind();
    }

    private void DDListDataBinder()
    {
        if (m_webzonetable == null)
        {
            // GetParentPageZones returns a table with HeaderText and ID columns but no rows, so
            // ddlZones binds no items.
            m_webzonetable = GetParentPageZones();
        }

        ddlZones.DataSource = m_webzonetable;
        ddlZones.DataTextField = "HeaderText";
        ddlZones.DataValueField = "ID";

        ddlZones.DataBind();
    }

    private void DDLControlTypeBinder()
    {
        ddl_ControlTypes.DataSource = GetControlTypeAboutPage();
        ddl_ControlTypes.DataTextField = "Name";
        ddl_ControlTypes.DataValueField = "ID";

        ddl_ControlTypes.DataBind();
    }
    protected override void OnInit(EventArgs e)
    {
        // Visibility starts true and is then cleared by any of the three checks below.
        Visible = true;
        this.Page.EnableViewState = true;
        // 只有管理员有此权限
        if (UserContext.IsAnonymLogin || !AdminContext.IsAdminLogin
            || (AdminContext.IsAdminLogin && AdminContext.CurrentUserContext.ImpersonUserContext == null)
            )
        {
            // Hidden for anonymous logins, for non-administrators, and for administrators with no
            // impersonated user context.
            Visible = false;
        }

        //判断是否验证，没有的话则强制登陆，因为IsInRole里面判断了权限，需要验证身份
        if (Visible && !Request.IsAuthenticated)
        {
            // Issues a non-persistent forms cookie for a fixed user name, then re-requests the
            // same URL so the next request arrives authenticated. Response.Redirect(string) ends
            // the current response, so base.OnInit is not reached on this pass.
            FormsAuthentication.SetAuthCookie("PersonalizationImpersonUser", false); //是伪造的用户，解决权限
            Response.Redirect(Request.Url.ToString());
        }

        base.OnInit(e);
    }

    private void SwitchWebPartManagerMode(string modeName)
    {
    }

    protected void Button2_Click(object sender, EventArgs e)
    {

    }

    private WebPartManager CurrentWebPartManager
    {
        get
        {
            // Creates the manager on first access and caches it in m_manager; a constructor
            // failure is rethrown as TypeLoadException with its own message.
            if (m_manager == null)
            {
                try
                {
                    m_manager = new WebPartManager();
                }
                catch
                {
                    throw new TypeLoadException("需要传入类型为WebPartManager的ID");
                }
            }
            return m_manager;
        }
    }

    private DataTable GetParentPageZones()
    {
        DataTable m_table =
            new DataTable() { Columns = { "HeaderText", "ID" } };

        return m_table;
    }
    protected override void OnPreRender(EventArgs e)
    {
        if (Pn_ControlList.Visible)
        {
            WebPartManager mgr = CurrentWebPartManager;
            DDListDataBinder();
            // The selection is saved first because rebinding replaces the items; it is restored
            // only if that value still exists.
            string selectedType = ddl_ControlTypes.SelectedValue;
            DDLControlTypeBinder();
            if (ddl_ControlTypes.Items.FindByValue(selectedType) != null)
                ddl_ControlTypes.SelectedValue = selectedType;

            // Rebinding does not raise SelectedIndexChanged, so the handler is called directly to
            // fill dl_List for the chosen type.
            ddl_ControlTypes_SelectedIndexChanged(ddl_ControlTypes, new EventArgs());
        }

        if (Pn_Cancel.Visible)
        {
            // The handler runs after view state is saved. Its changes still render but are not
            // saved, so the change list is rebuilt from the provider whenever this panel is shown.
            this.Page.SaveStateComplete += new EventHandler(Page_SaveStateComplete);
        }

        base.OnPreRender(e);
    }

    void Page_SaveStateComplete(object sender, EventArgs e)
    {
        // Returning false from ConfirmCancel, which receives the list's client ID, cancels the
        // postback.
        btnCancel.Attributes.Add("onclick", string.Format("if(!ConfirmCancel('{0}')) return false;", ddlChangdList.ClientID));

        ddlChangdList.Items.Clear();
        DataTable changedlist = CustomPersonalizationProvider.GetChangedList(this.Page.AppRelativeVirtualPath);
        int i = 0;
        foreach (DataRow dr in changedlist.Rows)
        {
            // Entries are numbered downward from the row count: three rows give labels "3 …", "2
            // …" and "1 …", each followed by LastUpdatedDate, with batchid as the value.
            ddlChangdList.Items.Add(new ListItem(string.Format("{0} {1}", changedlist.Rows.Count - i, dr["LastUpdatedDate"].ToString()), dr["batchid"].ToString()));
            i++;
        }
    }

    /// <summary>
    /// 获取当前页面的所有该Path上的UserControl
    /// </summary>
    /// <returns></returns>
    private List<UserControlInfo> GetUserControlInfosAboutPage()
    {
        List<UserControlInfo> m_lst = null;
        string path = this.Page.AppRelativeVirtualPath;
        int status = 1;
        string type = ddl_ControlTypes.SelectedValue;
        ControlTypePolicyLogic log = new ControlTypePolicyLogic();
        string policy = log.GetControlTypePolicyByPath(path);
        UserControlsLogic logic = new UserControlsLogic();
        m_lst = logic.GetUserControlsByTypeID(2, status);
        return m_lst;
    }

    private List<ControlType> GetControlTypeAboutPage()
    {
        List<ControlType> m_lst = null;
        string path = this.Page.AppRelativeVirtualPath;        
        ControlTypePolicyLogic log = new ControlTypePolicyLogic();
        string policy = log.GetControlTypePolicyByPath(path);
        // An empty or missing policy leaves the result null; otherwise the policy string is passed
        // as-is to GetControlTypesByIDs.
        if (policy != null && policy != string.Empty)
        {
            ControlTypeLogic logic = new ControlTypeLogic();
            m_lst = logic.GetControlTypesByIDs(policy);
        }
        return m_lst;
    }
    protected void ddl_ControlTypes_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        // An empty selection returns early and leaves dl_List as it was; a non-numeric value makes
        // Convert.ToInt32 throw.
        if (string.IsNullOrEmpty(ddl.SelectedValue))
            return;
        int typeid = Convert.ToInt32(ddl.SelectedValue);
        List<UserControlInfo> lst = null;
        UserControlsLogic logic = new UserControlsLogic();
        // Lists the user controls of the chosen type with status 1, keyed by their Path field.
        lst = logic.GetUserControlsByTypeID(typeid, 1);
        dl_List.DataSource = lst;
        dl_List.DataKeyField = "Path";
        dl_List.DataBind();
    }    

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // The batch comes from the raw posted field changedbatchid. If that field is missing,
        // int.Parse throws ArgumentNullException; if it is non-numeric, it throws FormatException.
        CustomPersonalizationProvider.CancelChanged(this.Page.AppRelativeVirtualPath, int.Parse(Request.Form["changedbatchid"]));
    }

    protected void btnApply_Click(object sender, EventArgs e)
    {
        CustomPersonalizationProvider.ApplyChanged(this.Page.AppRelativeVirtualPath);
    }

    /// <summary>
    /// 处理标题类按钮点击事件
    /// </summary>      
    protected void lkbtn_Command(object sender, CommandEventArgs e)
    {
        // All four buttons are re-enabled first, then the button for the current command is
        // disabled to mark the active mode. An unknown command leaves all four enabled.
        lkbtnBrowse.Enabled = true;
        lkbtnDesign.Enabled = true;
        lkbtnCatalog.Enabled = true;
        lkbtnAdd.Enabled = true;

        switch (e.CommandName)
        {
            case "Browse":
                lkbtnBrowse.Enabled = false;
                break;
            case "Design":
                lkbtnDesign.Enabled = false;
                break;
            case "Catalog":
                lkbtnCatalog.Enabled = false;
                break;
            case "Add":
                lkbtnAdd.Enabled = false;
                break;
        }

        // Add only reveals the control list; every other command goes through
        // SwitchWebPartManagerMode and hides that list.
        if (string.Compare(e.CommandName, "Add") == 0)
        {
            Pn_ControlList.Visible = true;
        }
        else
        {
            SwitchWebPartManagerMode(e.CommandName);
            Pn_ControlList.Visible = false;
        }

        // The cancel panel is hidden in Browse mode; in every other mode it is shown only when an
        // administrator is logged in.
        if (string.Compare(e.CommandName, "Browse") == 0)
        {
            Pn_Cancel.Visible = false;
        }
        else
        {
            if (AdminContext.IsAdminLogin)
                Pn_Cancel.Visible = true;
            else
                Pn_Cancel.Visible = false;
        }
    }

    /// <summary>
    /// 模拟IPrincipal接口，处理下面情况：
    /// iexam判断权限时，Roles.IsUserInRole()返回false，URLAuthorizationModule中抛出401错误导致退出系统
    /// </summary>
    private class PersonalizationUser : IPrincipal
    {
        /// <summary>
        /// Returns a new PersonalizationIdentity on each read.
        /// </summary>
        public IIdentity Identity
        {
            get
            {
                return new PersonalizationIdentity();
            }
        }
        /// <summary>
        /// Grants every role name, so any role check made through this principal passes.
        /// </summary>
        public bool IsInRole(string role)
        {
            return true;
        }
    }

    /// <summary>
    /// 模拟IIdentity接口
    /// iexam判断权限时，Roles.IsUserInRole()返回false，URLAuthorizationModule中抛出401错误导致退出系统
    /// </summary>
    private class PersonalizationIdentity : IIdentity
    {

        /// <summary>
        /// Reports forms authentication, an authenticated state and a fixed name, regardless of the
        /// actual request.
        /// </summary>
        public string AuthenticationType
        {
            get
            {
                return "Forms";
            }
        }

        public bool IsAuthenticated
        {
            get
            {
                return true;
            }
        }

        public string Name
        {
            get
            {
                return "Personalization";
            }
        }
    }
}
