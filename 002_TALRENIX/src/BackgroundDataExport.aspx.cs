/*
 * Submits a background export task built from a chosen template. The group list filters both the
 * template grid and the task list below it. Picking a template's radio button fills in the task
 * name and example, enables the script and description boxes, and keeps the template's data source
 * in ViewState. Submitting inserts the job task using those values.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

using TALRENIX.LMS.BusinessLogic.StaDataExport;
 
 
public partial class Admin_StaDataExport_BackgroundDataExport : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // On first load the first group, "All" with an empty value, is shown, and the task
            // list uses the pattern "%".
            string selectedGroup = string.Empty;
            LoadTemplateGroup();
            selectedGroup = ddlGroup.SelectedValue;
            ShowTemplateList(selectedGroup);
            SubmitTaskList1.TaskName = "%";
            SubmitTaskList1.LoginName = "";
            SubmitTaskList1.Refresh();
        }
 
    }

    /// <summary>
    /// Kept in ViewState so the data source chosen by the radio button survives until the submit
    /// postback. It is null until a template is picked.
    /// </summary>
    private string DataSourceChk
    {
        get
        {
            return (string)this.ViewState["DataSourceChk"];
        }
        set
        {
            this.ViewState["DataSourceChk"] = value;
        }
    }

    private void LoadTemplateGroup()
    {
        DataExportLogic logic = new DataExportLogic();

        DataTable dt = logic.GetTemplateGroup();

        // The leading item has an empty value, which ddlGroup_SelectedIndexChanged maps back to
        // the "%" task pattern.
        ddlGroup.Items.Add(new ListItem("全部",""));
        foreach (DataRow dr in dt.Rows)
        {
            ddlGroup.Items.Add(new ListItem(dr["GroupName"].ToString(), dr["GroupName"].ToString()));
        }
    }

    /// <summary>
    /// Rebinding the grid drops any template selection, so the pending task fields are cleared and
    /// disabled with it.
    /// </summary>
    private void ShowTemplateList(string selGroup)
    {
        DataExportLogic logic = new DataExportLogic();

        DataTable dt = logic.GetTemplate(selGroup);

        gvw_Template.DataSource = dt;
        gvw_Template.DataBind();

        CleanNewTask();
    }

    /// <summary>
    /// Adds the client handler setRadio to each row's radio button. Rows without one, such as the
    /// header, make FindControl return null, and the resulting exception is swallowed.
    /// </summary>
    protected void gvw_Template_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        try
        {
            ((RadioButton)e.Row.FindControl("rdbChecked")).Attributes.Add("onclick", "setRadio(this)");
        }
        catch { }
    }

    

    protected void ddlGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
        string selectedGroup = string.Empty;
        selectedGroup = ddlGroup.SelectedValue; 
        ShowTemplateList(selectedGroup);

        if (ddlGroup.SelectedValue == "")
        {
            SubmitTaskList1.TaskName = "%";
        }
        else
        {
            // Task names are built as group + "_" + name (see rdbChecked_CheckedChanged). Group A
            // therefore gives the pattern "A_%".
            SubmitTaskList1.TaskName = ddlGroup.SelectedValue + "_%";
        }
        SubmitTaskList1.Refresh();
    }

    protected void rdbChecked_CheckedChanged(object sender, EventArgs e)
    {
        if (((RadioButton)sender).Checked)
        {
            // Assumes the radio's parent is a cell whose parent is the GridViewRow. The grid's
            // DataKeys must include Example and DataSource.
            GridViewRow gvr = (GridViewRow)((RadioButton)sender).Parent.Parent;
            Label lw = (Label)gvr.FindControl("lblGroup");
            Label ln = (Label)gvr.FindControl("lblName");

            lblName.Text = lw.Text + "_" + ln.Text;
            lblExample.Text = gvw_Template.DataKeys[gvr.RowIndex].Values["Example"].ToString();
            tbScript.Text = string.Empty;
            tbDescription.Text = string.Empty;
            tbScript.Enabled = true;
            tbDescription.Enabled = true;

            DataSourceChk = gvw_Template.DataKeys[gvr.RowIndex].Values["DataSource"].ToString();
            
        }
    }

    /// <summary>
    /// The script and description boxes stay disabled until a template is selected.
    /// </summary>
    private void CleanNewTask()
    {
        lblName.Text = string.Empty;
        lblExample.Text = string.Empty;
        tbScript.Text = string.Empty;
        tbDescription.Text = string.Empty;
        tbScript.Enabled = false;
        tbDescription.Enabled = false;
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        InsertJobTask();
        ScriptManager.RegisterStartupScript(btnSubmit, GetType(), "jump", "alert('任务已提交！');", true);
    }

    private void InsertJobTask()
    {
        DataExportLogic logic = new DataExportLogic();

        string script = tbScript.Text;
        string desc = tbDescription.Text;
        // Every task submitted from this page is marked as shared.
        int permitShare = 1;    //共享标识


        string taskName =lblName.Text;
        
        logic.InsertJobTask(taskName, script, DataSourceChk, desc
            , WebSession.Administrator.LoginName, permitShare);
    }
}
