/*
 * Search page for exchange resources: it fills the type and source filters from dictionary tables
 * on first load and, on search, packs all filters into a new ResourceParmBase for ResourceList1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessEntities.ExResource;
using TALRENIX.LMS.BusinessLogic.Dictionary;

public class Admin_ExResource_ResourceSearch : System.Web.UI.Page
{
    protected Content Content1;
    protected DropDownList ddlResourceType;
    protected DropDownList ddlResourceFrom;
    protected DropDownList ddlResourceState;
    protected TextBox txtResourceName;
    protected Button btnSearch;
    protected HyperLink hlk_Add;
    protected Admin_ExResource_Controls_ResourceList ResourceList1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindDictionary("ex_b_ResourceType", ddlResourceType);
            BindDictionary("ex_b_ResourceFrom", ddlResourceFrom);
        }
    }
    private void BindDictionary(string tableName, DropDownList ddl)
    {
        WebLogDictionaryLogic logic = new WebLogDictionaryLogic();
        DataTable dt = logic.GetDictionaryList(tableName);
        ddl.DataSource = dt;
        ddl.DataTextField = "ColumnNameValue";
        ddl.DataValueField = "ColumnCodeValue";
        ddl.DataBind();
        // Unlike the editor's lists, these get a leading entry labelled all with an empty value.
        ddl.Items.Insert(0, new ListItem("全部", ""));
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // A new object is built on each search so no filter from an earlier search carries over.
        ResourceParmBase param = new ResourceParmBase();
        param.ResourceType = ddlResourceType.SelectedValue;
        param.ResourceFrom = ddlResourceFrom.SelectedValue;

        // The state list's values must be numeric text for Convert.ToInt32; the name is trimmed
        // before use.
        param.ResourceState = Convert.ToInt32(ddlResourceState.SelectedValue);
        param.ResourceName = txtResourceName.Text.Trim();

        // Assigning Params stores it and calls PageSet1.QueryChange inside the list; Refresh then
        // rebinds through the list's QueryData, which reads these parameters.
        ResourceList1.Params = param;
        ResourceList1.Refresh();
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {

    }
}
