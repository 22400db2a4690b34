/*
 * A drop-down of the current role's resource directories that passes its selection change on to
 * the host as SelectIndexChanged. On the first request, Page_Load fills the list from
 * GetDirectories and reselects any value set earlier through SelectedValue. It then copies the
 * validation group and AutoPostBack setting to the inner controls and raises the event once so
 * listeners can load data for the initial selection. These settings live in ViewState, so hosts
 * must set AutoPostBack and ValidationGroupName before this control's Page_Load runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.UpLoadResourceManage;
using TALRENIX.LMS.WebBase;

public partial class Admin_ResourceManage_Controls_DropDownControl : System.Web.UI.UserControl
{
    static object SelectIndexChangedEvent = new object();
    public event EventHandler SelectIndexChanged
    {
        add { Events.AddHandler(SelectIndexChangedEvent, value); }
        remove { Events.RemoveHandler(SelectIndexChangedEvent, value); }
    }

    /// <summary>
    /// Stays false until the list has been filled, and decides whether SelectedValue can apply a
    /// value at once or must wait for Page_Load.
    /// </summary>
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
        set { ViewState["IsLoaded"] = value; }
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
        // Disabling also turns off the required-field validator, so a disabled list never blocks
        // page validation.
        set
        {
            ViewState["Enable"] = value;
            DropDownList1.Enabled = value;
            RequiredFieldValidator1.Enabled = value;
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
    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request because event wiring is not kept between postbacks; with
        // AutoPostBack off, the inner list's change is not forwarded.
        if (AutoPostBack)
        {
            DropDownList1.SelectedIndexChanged += new EventHandler(DropDownList1_SelectedIndexChanged);
        }
        if (!Page.IsPostBack)
        {
            DirectoryManageLogic dirManager = new DirectoryManageLogic(WebUtility.RoleResourcePath, WebSession.Administrator.MapRole.RoleCode, WebUtility.RoleResourceUrl);
            DataTable dirs = dirManager.GetDirectories();
            // With no directories the method returns here: the list keeps its markup items,
            // IsLoaded stays false, the validation group is not copied and no event is raised.
            if (dirs.Rows.Count == 0) return;
            DropDownList1.Items.Clear();
            foreach (DataRow dir in dirs.Rows)
            {
                // Items show "/" plus the directory name, e.g. "/Images", while the value is the
                // role-relative path; SelectedRelativePath later strips the slashes from the text.
                string value = string.Format("/{0}", dir["Name"]);
                ListItem item = new ListItem(value, (string)dir["RoleRelativePath"]);
                // A value stored by the SelectedValue setter before loading is matched here,
                // ignoring case.
                if (ViewState["SelectedDepartmentID"] != null
                    && ViewState["SelectedDepartmentID"].ToString().Equals((string)dir["RoleRelativePath"], StringComparison.InvariantCultureIgnoreCase))
                {
                    item.Selected = true;
                }
                DropDownList1.Items.Add(item);
            }
            IsLoaded = true;
            RequiredFieldValidator1.ValidationGroup = ValidationGroupName;
            DropDownList1.AutoPostBack = AutoPostBack;
            DropDownList1_SelectedIndexChanged(DropDownList1, EventArgs.Empty);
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
            if (DropDownList1.SelectedIndex < 0)
            {
                return "";
            }
            return DropDownList1.SelectedValue;
        }
        set
        {
            // Once loaded, the value is applied at once. A value not among the items makes the
            // list's setter throw, which is ignored here. The value is still stored so a
            // first-request load can select it.
            if (IsLoaded)
            {
                try
                {
                    DropDownList1.SelectedValue = value;
                }
                catch
                {
                }
            }
            ViewState["SelectedDepartmentID"] = value;
        }
    }

    public string SelectedRelativePath
    {
        get
        {
            // Removes every '/' from the item text, so "/Images" yields "Images"; no selection or
            // an empty value gives "".
            if (DropDownList1.SelectedIndex < 0||DropDownList1.SelectedValue=="")
            {
                return "";
            }
            return DropDownList1.SelectedItem.Text.Replace("/", "");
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
