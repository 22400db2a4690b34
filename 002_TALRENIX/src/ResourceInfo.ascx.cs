/*
 * Edits one resource, or creates one when ResourceID is 0. On the first request the type, source
 * and format lists are filled from dictionary tables, and for an existing resource the form is
 * then filled from Ex_e_ResourceLogic.GetById. btnSave_Click either reloads the stored entity and
 * overwrites the editable fields, or builds a new one with creator data and the PointsRuleID, then
 * adds it and keeps its ID. Both IDs live in view state, so they survive postbacks between load
 * and save.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.ExResource;
using TALRENIX.LMS.BusinessLogic.ExResource;
using TALRENIX.LMS.BusinessLogic.Dictionary;

public class Admin_ExResource_Controls_ResourceInfo : System.Web.UI.UserControl
{
    protected TextBox txtResourceName;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtLocation;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox txtResourceDesc;
    protected TextBox txtRExPointsScore;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected DropDownList ddlResType;
    protected DropDownList ddlResFrom;
    protected DropDownList ddlFormat;
    protected RadioButtonList RadioButtonList1;
    protected Button btnSave;

    public int ResourceID
    {
        get
        {
            if (this.ViewState["ResourceID"] == null)
            {
                // 0 means no resource yet; btnSave_Click uses it to choose between update and add.
                this.ViewState["ResourceID"] = 0;
            }
            return (int)this.ViewState["ResourceID"];
        }
        set { this.ViewState["ResourceID"] = value; }
    }
    /// <summary>
    /// 积分规则ID
    /// </summary>
    public int PointsRuleID
    {
        get
        {
            if (this.ViewState["PointsRuleID"] == null)
            {
                // Defaults to 1 unless a host sets it; only new resources receive this value.
                this.ViewState["PointsRuleID"] = 1;
            }
            return (int)this.ViewState["PointsRuleID"];
        }
        set { this.ViewState["PointsRuleID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The lists are bound before BindResource because setting SelectedValue on a
            // DropDownList throws when the value is not among its bound items.
            BindDictionary("ex_b_ResourceType", ddlResType);
            BindDictionary("ex_b_ResourceFrom", ddlResFrom);
            BindDictionary("ex_b_ResourceFormat", ddlFormat);

            if (ResourceID != 0)
            {
                BindResource(ResourceID);
            }
        }
    }

    public void BindResource(int resourceID)
    {
        Ex_e_Resource resource = new Ex_e_Resource();
        Ex_e_ResourceLogic logic = new Ex_e_ResourceLogic();
        resource = logic.GetById(resourceID);

        txtResourceName.Text = resource.ResourceName;
        txtLocation.Text = resource.ResourceLocation;
        txtResourceDesc.Text = resource.ResourceDesc;
        txtRExPointsScore.Text = resource.ExPointsScore.ToString();

        // Each stored code must be present in the matching dictionary list, or the assignment
        // throws.
        ddlFormat.SelectedValue = resource.ResFormatCode;
        ddlResFrom.SelectedValue = resource.ResFromCode;
        ddlResType.SelectedValue = resource.ResTypeCode;

        // The state is matched as text, so state 1 must exist as an item with value 1 in the radio
        // list.
        RadioButtonList1.SelectedValue = resource.ResourceState.ToString();
    }

    private void BindDictionary(string tableName, DropDownList ddl)
    {
        WebLogDictionaryLogic logic = new WebLogDictionaryLogic();
        DataTable dt = logic.GetDictionaryList(tableName);
        ddl.DataSource = dt;
        // Items show ColumnNameValue and submit ColumnCodeValue, the code stored on the resource.
        ddl.DataTextField = "ColumnNameValue";
        ddl.DataValueField = "ColumnCodeValue";
        ddl.DataBind();
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        Ex_e_Resource resource = new Ex_e_Resource();
        Ex_e_ResourceLogic logic = new Ex_e_ResourceLogic();

        if (ResourceID != 0)
        {
            // Reloads the stored entity first so fields not on this form keep their saved values;
            // only the edited fields and the modifier stamp are overwritten.
            resource = logic.GetById(ResourceID);
            resource.ResourceName = txtResourceName.Text;
            resource.ResourceLocation = txtLocation.Text;
            resource.ResourceDesc = txtResourceDesc.Text;
            // The score text is parsed as an integer; text that is not a number makes
            // Convert.ToInt32 throw and nothing is saved.
            resource.ExPointsScore = Convert.ToInt32(txtRExPointsScore.Text);

            resource.ResFormatCode = ddlFormat.SelectedValue;
            resource.ResFromCode = ddlResFrom.SelectedValue;
            resource.ResTypeCode = ddlResType.SelectedValue;

            resource.ResourceState = Convert.ToInt32(RadioButtonList1.SelectedValue);

            resource.ModifierID = WebSession.Administrator.UserID;
            resource.Modifier = WebSession.Administrator.LoginName;
            resource.ModifyTime = DateTime.Now;
            logic.Save(resource);
        }
        else
        {
            resource.ResourceName = txtResourceName.Text;
            resource.ResourceLocation = txtLocation.Text;
            resource.ResourceDesc = txtResourceDesc.Text;
            resource.PointsRuleID = PointsRuleID;
            resource.ExPointsScore = Convert.ToInt32(txtRExPointsScore.Text);

            resource.ResFormatCode = ddlFormat.SelectedValue;
            resource.ResFromCode = ddlResFrom.SelectedValue;
            resource.ResTypeCode = ddlResType.SelectedValue;

            resource.ResourceState = Convert.ToInt32(RadioButtonList1.SelectedValue);

            resource.CreatorID = WebSession.Administrator.UserID;
            resource.Creator = WebSession.Administrator.LoginName;
            resource.CreateTime = DateTime.Now;

            resource.ModifierID = WebSession.Administrator.UserID;
            resource.Modifier = WebSession.Administrator.LoginName;
            // A new resource gets the same time as both its created and its modified stamp.
            resource.ModifyTime = resource.CreateTime;

            logic.Add(resource);
            // Keeps the entity's ResourceID after Add; once it is non-zero, the next save on this
            // control takes the update branch.
            ResourceID = resource.ResourceID;
        }

        // Registered under the key showMessage1, so one alert is emitted per response.
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1",
   string.Format("<script languge='javascript'>alert('课件信息保存成功！');</script>"));
    }
}
