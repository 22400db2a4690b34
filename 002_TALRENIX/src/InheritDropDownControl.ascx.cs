/*
 * A drop-down of BankFolderCatalogType catalog folders that belong to roles other than the
 * administrator's, passing its selection change on as SelectIndexChanged. On the first request
 * Page_Load reads the role's catalogs, keeps those that pass the filter, and adds one item per
 * catalog. Each item's value is the catalog's configuration string, which the upload page and
 * resource list split into a role code and a path. The event is raised after loading only when at
 * least one item was added.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.WebBase;

public partial class Admin_ResourceManage_Controls_InheritDropDownControl : System.Web.UI.UserControl
{
    private const int BankFolderCatalogType = 2;

    static object SelectIndexChangedEvent = new object();
    public event EventHandler SelectIndexChanged
    {
        add { Events.AddHandler(SelectIndexChangedEvent, value); }
        remove { Events.RemoveHandler(SelectIndexChangedEvent, value); }
    }

    private bool IsLoaded
    {
        get
        {
            if (ViewState["IsLoaded"] == null)
            {
                ViewState["IsLoaded"] = false;
            }
            return (bool)ViewState["IsLoaded"];
        }
        set { 
            ViewState["IsLoaded"] = value;
        }
    }


    public bool AutoPostBack
    {
        get
        {
            if (ViewState["AutoPostBack"] == null)
            {
                ViewState["AutoPostBack"] = false;
            }
            return (bool)ViewState["AutoPostBack"];
        }
        set { ViewState["AutoPostBack"] = value; }
    }

    public bool Enable
    {
        get
        {
            if (ViewState["Enable"] == null)
            {
                ViewState["Enable"] = true;
            }
            return (bool)ViewState["Enable"];
        }
        set
        {
            ViewState["Enable"] = value;
            // Disabling also disables the validator, so an inactive list does not fail validation.
            DropDownList1.Enabled = value;
            RequiredFieldValidator1.Enabled = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request because event wiring is not kept across postbacks.
        if (AutoPostBack)
        {
            DropDownList1.SelectedIndexChanged += new EventHandler(DropDownList1_SelectedIndexChanged);
        }
        if (!Page.IsPostBack)
        {
            CatalogLogic catalogLogic = new CatalogLogic();
            CMS_CatalogExtendLogic extendLogic = new CMS_CatalogExtendLogic();
            RoleLogic roleLogic = new RoleLogic();
            Node[] catalogs = catalogLogic.GetCatalogsByRoleCode(WebSession.Administrator.MapRole.RoleCode);
            bool isInit = false;
            foreach (Node ndCatalog in catalogs)
            {
                var extend = extendLogic.GetById(ndCatalog.NodeID);
                // Skips catalogs of any other type and those whose RoleCode is the administrator's
                // own, so only other roles' folders are listed.
                if (extend.CatalogTypeID != BankFolderCatalogType || ((TALRENIX.LMS.BusinessEntities.CMS.Catalog)ndCatalog).RoleCode==WebSession.Administrator.MapRole.RoleCode)
                {
                    continue;
                }
                // Markup items are cleared only when the first matching catalog is found, so with
                // no match the list keeps what it already held.
                if (!isInit)
                {
                    isInit = true;
                    DropDownList1.Items.Clear();
                }
                string xmlConfig = extend.Config;
                Role role = (Role)roleLogic.GetNodeByID(((TALRENIX.LMS.BusinessEntities.CMS.Catalog)ndCatalog).RoleID);
                // The text is "/", the role name, then the config from its last '/': a config
                // "/x/y" of a role named "Sales" shows as "/Sales/y".
                string value = string.Format("/{0}{1}", role.RoleName, xmlConfig.Substring(xmlConfig.LastIndexOf('/')));
                ListItem item = new ListItem(value, xmlConfig);
                DropDownList1.Items.Add(item);

            }
            IsLoaded = true;
            RequiredFieldValidator1.ValidationGroup = ValidationGroupName;
            DropDownList1.AutoPostBack = AutoPostBack;
            // When nothing matched, no event fires and listeners are not asked to load.
            if (isInit)
            {
                DropDownList1_SelectedIndexChanged(DropDownList1, EventArgs.Empty);
            }
        }
    }
    private void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Events[SelectIndexChangedEvent] != null)
        {
            ((EventHandler)Events[SelectIndexChangedEvent])(DropDownList1, e);
        }
    }

    

    public string SelectedValue
    {
        get
        {
            // Returns "" when nothing is selected; callers split this value on '/'.
            if (DropDownList1.SelectedIndex < 0)
            {
                return "";
            }
            return DropDownList1.SelectedValue;
        }
    }
    

    public string ValidationGroupName
    {
        get
        {
            if (ViewState["ValidationGroupName"] == null)
            {
                ViewState["ValidationGroupName"] = "";
            }
            return (string)ViewState["ValidationGroupName"];
        }
        set
        {
            ViewState["ValidationGroupName"] = value;
        }
    }
}
