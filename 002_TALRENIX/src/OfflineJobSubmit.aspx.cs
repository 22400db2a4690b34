/*
 * Queues an offline homework submission export as a background job and shows the user's jobs of
 * the same task name in SubmitTaskList1. Each export button copies the stored procedure call
 * template and fills its bracketed placeholders in a fixed order. ValidateDateScope fills the
 * dates, CombineCondition fills university and state filters, and the button sets [verstion] to 0
 * for a brief export or 1 for a detailed one. Alongside, a human-readable condition text is built
 * unless the user typed one into tbCondition. InsertJobTask stores the script, data source name
 * and condition under the current administrator, and the task list is refreshed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.StaDataExport;

public partial class Admin_StaDataExport_OfflineJobSubmit : System.Web.UI.Page
{
    /// <summary>
    /// The task name labels the page, tags every queued job and filters SubmitTaskList1, so those
    /// three stay in step.
    /// </summary>
    private string strTaskName
    {
        get
        {
            if (ViewState["strTaskName"] == null)
            {
                ViewState["strTaskName"] = "离线作业提交情况查询";
            }
            return ViewState["strTaskName"].ToString();
        }
        set
        {
            ViewState["strTaskName"] = value;
        }
    }

    private string strDataSource
    {
        get
        {
            // Stored with each job as its data source name; the value itself is passed through
            // unchanged.
            if (ViewState["strDataSource"] == null)
            {
                ViewState["strDataSource"] = "Lms";
            }
            return ViewState["strDataSource"].ToString();
        }
        set
        {
            ViewState["strDataSource"] = value;
        }
    }

    private string strScript
    {
        get
        {
            if (ViewState["strScript"] == null)
            {
                // Placeholders in square brackets are replaced by plain string substitution;
                // [DatetimeBegin], [DatetimeEnd] and [University] sit inside quotes, while
                // [State], [SubmitState] and [verstion] are filled with integer text.
                ViewState["strScript"] = "exec [dbo].[Teaching_Export_OfflineJobSubmit] '[DatetimeBegin]','[DatetimeEnd]', '[University]',[State],[SubmitState],[verstion],@TotalRecord out";
            }
            return ViewState["strScript"].ToString();
        }
        set
        {
            ViewState["strScript"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LabelTitle.Text = strTaskName;
            // Both boxes start at the current time, so an immediate export covers an empty-length
            // range that still passes validation.
            BeginDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            EndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            SetDateTimeTextBoxAttribute();
            BindUniversity();

            // TaskName and LoginName are set before Refresh because the list filters its query by
            // them.
            SubmitTaskList1.TaskName = strTaskName;
            SubmitTaskList1.LoginName = WebSession.Administrator.LoginName;
            SubmitTaskList1.Refresh();
        }
    }

    private void SetDateTimeTextBoxAttribute()
    {
        TextBox tbUpperDate = null;
        TextBox tbLowerDate = null;

        tbUpperDate = BeginDate;
        tbLowerDate = EndDate;

        if (tbUpperDate != null)
        {
            tbUpperDate.Attributes.Add("readonly", "");
            tbUpperDate.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            tbUpperDate.Attributes.Add("class", "Wdate");
            tbUpperDate.Attributes.Add("MAXDATE", "#F{$('" + tbLowerDate.ClientID + "').value}");
            tbUpperDate.Attributes.Add("onPicked", "$('" + tbLowerDate.ClientID + "').onfocus()");
        }
        if (tbLowerDate != null)
        {
            tbLowerDate.Attributes.Add("readonly", "");
            tbLowerDate.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            tbLowerDate.Attributes.Add("MINDATE", "#F{$('" + tbUpperDate.ClientID + "').value}");
            tbLowerDate.Attributes.Add("class", "Wdate");
        }

        string js = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        Page.RegisterClientScriptBlock("datetimejs", string.Format(js, WebUtility.AppPath));
    }

    /// <summary>
    /// 绑定学校
    /// </summary>
    private void BindUniversity()
    {
        ddlUniversity.DataSource = AdminContext.GetEnvironmentsByType("University");
        ddlUniversity.DataTextField = "Name";
        ddlUniversity.DataValueField = "Parm";
        ddlUniversity.DataBind();

        // Removes the first entry whose value is "default"; the loop stops there, so a second such
        // entry would stay.
        for (int i = 0; i < ddlUniversity.Items.Count; i++)
        {
            if (ddlUniversity.Items[i].Value == "default")
            {
                ddlUniversity.Items.RemoveAt(i);
                break;
            }
        }
    }

    protected void btnExport_Click(object sender, EventArgs e)
    {
        // Works on a copy, so the stored template keeps its placeholders for the next export.
        string strCurrentScript = strScript;

        string strCondition = string.Empty;
        string strMsg = string.Empty;

        // On an invalid range the method returns before anything is queued; the alert comes from
        // ValidateDateScope.
        if (!ValidateDateScope(ref strCurrentScript, ref strCondition))
        {
            return;
        }
        CombineCondition(ref strCurrentScript, ref strCondition);

        // 0 marks the brief export; btnExportDetail passes 1 instead.
        strCurrentScript = strCurrentScript.Replace("[verstion]", "0");

        AddConditionItem(ref strCondition, string.Format("简版导出", new object[0]));

        // strCondition is empty only when tbCondition had text, because AddConditionItem skips
        // every item then; the typed text replaces the built one. With tbCondition empty the
        // result reads "作业起止时间 自：… 至：… 院校：… 试卷状态：… 作业提交状态：… 简版导出".
        if (strCondition == string.Empty)
        {
            strCondition = tbCondition.Text.Trim();
        }

        InsertJobTask(strCurrentScript, strCondition);
        // Refreshing the list after inserting makes the new job appear without a page reload.
        SubmitTaskList1.Refresh();

        ScriptManager.RegisterStartupScript(this.btnExport, this.GetType(), "jump", "alert('任务已提交！');", true);
    }

    protected void btnExportDetail_Click(object sender, EventArgs e)
    {
        string strCurrentScript = strScript;

        string strCondition = string.Empty;
        string strMsg = string.Empty;

        if (!ValidateDateScope(ref strCurrentScript, ref strCondition))
        {
            return;
        }

        CombineCondition(ref strCurrentScript, ref strCondition);

        // 1 selects the detailed export; everything else matches btnExport_Click.
        strCurrentScript = strCurrentScript.Replace("[verstion]", "1");

        AddConditionItem(ref strCondition, string.Format("明细导出", new object[0]));

        if (strCondition == string.Empty)
        {
            strCondition = tbCondition.Text.Trim();
        }

        InsertJobTask(strCurrentScript, strCondition);
        SubmitTaskList1.Refresh();

        ScriptManager.RegisterStartupScript(this.btnExportDetail, this.GetType(), "jump", "alert('任务已提交！');", true);
    }

    private void CombineCondition(ref string strCurrentScript, ref string strCondition)
    {
        // Single quotes in the university value are doubled because this placeholder sits inside a
        // quoted literal in the script.
        strCurrentScript = strCurrentScript.Replace("[University]", ddlUniversity.SelectedValue.Replace("'", "''"));
        AddConditionItem(ref strCondition, string.Format("院校：{0}", ddlUniversity.SelectedItem.Text));

        // The state value goes through Convert.ToInt32, so only integer text reaches the script,
        // and a non-numeric value throws FormatException.
        strCurrentScript = strCurrentScript.Replace("[State]", Convert.ToInt32(ddlOfflineJobState.SelectedValue).ToString());
        AddConditionItem(ref strCondition, string.Format("试卷状态：{0}", ddlOfflineJobState.SelectedItem.Text));

        strCurrentScript = strCurrentScript.Replace("[SubmitState]", Convert.ToInt32(ddlSubmitState.SelectedValue).ToString());
        AddConditionItem(ref strCondition, string.Format("作业提交状态：{0}", ddlSubmitState.SelectedItem.Text));
    }

    private bool ValidateDateScope(ref string strCurrentScript, ref string strCondition)
    {
        // Both texts are parsed with Convert.ToDateTime, which throws on text it cannot read;
        // equal begin and end values pass.
        if (Convert.ToDateTime(BeginDate.Text) > Convert.ToDateTime(EndDate.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>alert('请重新设置时间范围！')</script>");
            return false;
        }

        // Dates are filled only after the range check, so a rejected range leaves the working
        // script untouched.
        strCurrentScript = strCurrentScript.Replace("[DatetimeBegin]", BeginDate.Text.Replace("'", "''"));
        strCurrentScript = strCurrentScript.Replace("[DatetimeEnd]", EndDate.Text.Replace("'", "''"));
        AddConditionItem(ref strCondition, string.Format("作业起止时间 自：{0} 至：{1}", BeginDate.Text, EndDate.Text));

        return true;
    }

    private void AddConditionItem(ref string strCondition, string strConditionItem)
    {
        // When the user typed their own condition, no generated item is added, and the caller
        // later substitutes the typed text.
        if (tbCondition.Text.Trim() == string.Empty)
        {
            if (strCondition == string.Empty)
            {
                strCondition = strConditionItem;
            }
            else
            {
                // Items are joined with single spaces in call order: dates, university, job state,
                // submit state, export type.
                strCondition = strCondition + " " + strConditionItem;
            }
        }
    }

    private void InsertJobTask(string strCurrentScript, string strCondition)
    {
        DataExportLogic logic = new DataExportLogic();
        string LoginName = "";
        // The job is recorded under the logged-in administrator, the same login the task list
        // filters by.
        LoginName = WebSession.Administrator.LoginName;
        int permitShare = 0;
        permitShare = 0;
        // Passes 0 as permitShare.
        logic.InsertJobTask(strTaskName, strCurrentScript, strDataSource, strCondition, LoginName, permitShare);
    }
}
