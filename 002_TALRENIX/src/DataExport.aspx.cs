/*
 * Runs an export task described in the "JobTask" configuration section, picked by the FunId query
 * value. On first load it copies the task's title, data source and script into ViewState and shows
 * only the input controls listed for the task. On submit it reloads the configuration entry and
 * checks each listed control. Each value replaces its placeholder in the script and adds to a
 * condition text. The finished task is then inserted for the current administrator.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.StaDataExport;
using TALRENIX.LMS.WebBase;


public partial class Admin_StaDataExport_DataExport : System.Web.UI.Page
{
    /// <summary>
    /// Not persisted, so it is null on every postback until ButtonSubmitOk reloads it using the
    /// FunId kept in ViewState.
    /// </summary>
    private FunctionElement function;
    
    /// <summary>
    /// This and the next two properties are ViewState-backed strings that read as "" before they
    /// are first set.
    /// </summary>
    private string strTaskName 
    {
        get
        {
            if (this.ViewState["strTaskName"] == null)
            {
                this.ViewState["strTaskName"] = "";
            }
            return this.ViewState["strTaskName"].ToString();
        }
        set
        {
            this.ViewState["strTaskName"] = value;
        }
    }
    private string strDataSource
    {
        get
        {
            if (this.ViewState["strDataSource"] == null)
            {
                this.ViewState["strDataSource"] = "";
            }
            return this.ViewState["strDataSource"].ToString();
        }
        set
        {
            this.ViewState["strDataSource"] = value;
        }
    }
    private string strScript
    {
        get
        {
            if (this.ViewState["strScript"] == null)
            {
                this.ViewState["strScript"] = "";
            }
            return this.ViewState["strScript"].ToString();
        }
        set
        {
            this.ViewState["strScript"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            HideControls();

            InitPage();
        }
        // Event handlers are not kept between requests, so the university-change handler is
        // attached again on each one. This happens only when the course list is shown.
        if (CourseList1.Visible)
        {
            UniversityList1.UniversityCheckChanged += new ChangeUniverCheckEventHandler(OnUniversityCheckChanged);
        }
    }

    /// <summary>
    /// Starts from the configured script. Each listed control replaces its placeholder. If any
    /// check fails, the method returns after an alert and no task is inserted.
    /// </summary>
    protected void ButtonSubmitOk_Click(object sender, EventArgs e)
    {
        string strCurrentScript=strScript;          //初始化为预定义的脚本
        string strCondition = string.Empty;

        if (function == null)
        {
            TasksConfig tasksConfig = (TasksConfig)System.Configuration.ConfigurationManager.GetSection("JobTask");
            function = tasksConfig.JobTasks.getFunctionElement((string)this.ViewState["FunId"]);
        }

        for (int i = 0; i < function.Controls.Count; i++)
        {
            string controlID = function.Controls[i].CtrlID;
            switch (controlID)
            {
                case "UniversityList":
                    if (!ValidateUniversity(ref strCurrentScript, ref strCondition))
                    {
                        return;
                    }
                    break;
                case "CourseList":
                    if (!ValidateCourse(ref strCurrentScript, ref strCondition))
                    {
                        return;
                    }
                    break;
                case "DatetimeScope":
                    if (!ValidateDateScope(ref strCurrentScript, ref strCondition))
                    {
                        return;
                    }
                    break;
                default:
                    break;
            }
        }

        // If no control added condition text (for example, when the user typed one, see
        // AddConditionItem), the typed condition is used.
        if (strCondition == string.Empty)
        {
            strCondition = tbCondition.Text.Trim();
        }

        InsertJobTask(strCurrentScript, strCondition);

        SubmitTaskList1.Refresh();
        ScriptManager.RegisterStartupScript(ButtonSubmitOk, GetType(), "jump", "alert('任务已提交！')", true);
    }


    /// <summary>
    /// 院校选择改变时，触发对课程列表的刷新
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnUniversityCheckChanged(object sender, EventArgs e)
    {
        // Restricts the course list to the universities now selected.
        CourseList1.SelectedUniversity = UniversityList1.Value;

        CourseList1.Refresh();
    }
    private void HideControls()
    {
        UniversityList1.Visible = false;
        CourseList1.Visible = false;
        DatetimeScope1.Visible = false;
    }

    private void InitPage()
    {
        string funID = Request.QueryString["FunId"];
        // Saved so that postbacks can find the configuration entry again.
        this.ViewState["FunId"] = funID;
        string controlID = string.Empty;

        TasksConfig tasksConfig = (TasksConfig)System.Configuration.ConfigurationManager.GetSection("JobTask");

        function = tasksConfig.JobTasks.getFunctionElement(funID);

        strTaskName = function.Title;
        LabelTitle.Text = strTaskName;
        strDataSource = function.DataSource;
        strScript = function.Script;
        for (int i = 0; i < function.Controls.Count; i++)
        {
            controlID = function.Controls[i].CtrlID;
            switch (controlID)
            {
                case "UniversityList":
                    UniversityList1.getTitle = function.Controls[i].Name;
                    UniversityList1.Visible = true;
                    break;
                case "CourseList":
                    CourseList1.getTitle = function.Controls[i].Name;
                    CourseList1.Visible = true;
                    break;
                case "DatetimeScope":
                    DatetimeScope1.getTitle = function.Controls[i].Name;
                    // Boolean.Parse accepts "true" or "false" in any case and throws on anything
                    // else.
                    DatetimeScope1.ShowDatetimeBegin = Boolean.Parse(function.Controls[i].ShowDatetimeBegin);
                    DatetimeScope1.ShowDatetimeEnd = Boolean.Parse(function.Controls[i].ShowDatetimeEnd);
                    DatetimeScope1.Visible = true;
                    break;
                default:
                    break;
            }
        }

        // The submitted-task list is filtered to this task title and the current administrator.
        SubmitTaskList1.TaskName = strTaskName;
        SubmitTaskList1.LoginName = LoginName;
    }

    private bool ValidateUniversity(ref string strCurrentScript, ref string strCondition)
    {
        if (UniversityList1.Value == null)
        {
            this.ClientScript.RegisterStartupScript(this.GetType (),"MessageShow","<script language='jscript'>alert('请选择院校！')</script>");
            return false;
        }

        // Quotes are doubled before substitution, so a'b becomes a''b. Every occurrence of
        // "[UniversityList]" is replaced.
        strCurrentScript = strCurrentScript.Replace("[UniversityList]", UniversityList1.Value.Replace("'", "''"));
        AddConditionItem(ref strCondition, UniversityList1.QueryCondition);

        return true;
    }

    private bool ValidateCourse(ref string strCurrentScript, ref string strCondition)
    {
        if (CourseList1.Value == null)
        {
            this.ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>alert('请选择课程！')</script>");
            return false;
        }

        strCurrentScript = strCurrentScript.Replace("[CourseList]", CourseList1.Value.Replace("'", "''"));
        AddConditionItem(ref strCondition, CourseList1.QueryCondition);

        return true;
    }

    /// <summary>
    /// The order check runs only when both ends are shown. Convert.ToDateTime turns null into
    /// DateTime.MinValue.
    /// </summary>
    private bool ValidateDateScope(ref string strCurrentScript, ref string strCondition)
    {
        //判断开始时间不晚于结束时间
        if (DatetimeScope1.ShowDatetimeBegin && DatetimeScope1.ShowDatetimeEnd && (Convert.ToDateTime(DatetimeScope1.BeginDateTime) > Convert.ToDateTime(DatetimeScope1.EndDateTime)))
        {
            this.ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>alert('请重新设置时间范围！')</script>");
            return false;
        }

        if (DatetimeScope1.ShowDatetimeBegin)
        {
            // A null value replaces the placeholder with an empty string.
            strCurrentScript = strCurrentScript.Replace("[DatetimeBegin]", (DatetimeScope1.BeginDateTime ?? string.Empty).Replace("'", "''"));
        }
        if (DatetimeScope1.ShowDatetimeEnd)
        {
            strCurrentScript = strCurrentScript.Replace("[DatetimeEnd]", (DatetimeScope1.EndDateTime ?? string.Empty).Replace("'", "''"));
        }

        AddConditionItem(ref strCondition, DatetimeScope1.ConditionDesc);

        return true;
    }

    /// <summary>
    /// Appends only while the condition box is empty. For example, items "X" and "Y" give "X Y".
    /// Once the user has typed a condition, the generated items are ignored.
    /// </summary>
    private void AddConditionItem(ref string strCondition, string strConditionItem)
    {
        if (tbCondition.Text.Trim() == string.Empty)
        {
            if (strCondition == string.Empty)
            {
                strCondition = strConditionItem;
            }
            else
            {
                strCondition = strCondition + " " + strConditionItem;
            }
        }
    }

    private void InsertJobTask(string strCurrentScript, string strCondition)
    {
        DataExportLogic logic = new DataExportLogic();
        // Sharing is off unless the checkbox is ticked.
        int permitShare = 0;
        if (cbPermitShare.Checked)
        {
            permitShare = 1;
        }

        logic.InsertJobTask(strTaskName, strCurrentScript, strDataSource, strCondition
            , LoginName, permitShare);
    }
    #region 定义属性

    /// <summary>
    /// 获取当前登录的用户
    /// </summary>
    private string LoginName
    {
        get
        {
            return WebSession.Administrator.LoginName;
        }
    }
    #endregion

    /// <summary>
    /// Both validators repeat the null checks done in ValidateUniversity and ValidateCourse.
    /// </summary>
    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (UniversityList1.Value == null)
        {
            args.IsValid = false;
        }
        else
        {
            args.IsValid = true;
        }
    }
    protected void CustomValidator2_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (CourseList1.Value == null)
        {
            args.IsValid = false;
        }
        else
        {
            args.IsValid = true;
        }
    }
}
