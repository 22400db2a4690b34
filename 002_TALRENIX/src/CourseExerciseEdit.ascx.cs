/*
 * Edits the settings of one course exercise, meaning an exercise assigned to a course: name,
 * description, type, attempt limit, pass score, date window, answer-display rules and state. The
 * host sets CourseExercise before the first load. Page_Load then loads the underlying exercise,
 * keeps its paper building mode in view state, fills defaults in InitControls and overwrites them
 * from CourseExercise. The answer-display checkboxes are editable only when answers are shown and
 * the mode is "2", and setShowAnswerConditionEnable reapplies this whenever the radio list
 * changes. On save, ExerciseErrorMessage checks the fields, ReadCourseExerciseInfo copies the
 * controls back into the entity, and the logic layer persists it.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_OnLineJob_Controls_CourseExerciseEdit : System.Web.UI.UserControl
{
    /// <summary>
    /// Client-side script templates for the date boxes; {0} is replaced with a client ID in
    /// InitControls.
    /// </summary>
    private const string onPickedScript = "$('{0}').focus();";
    private const string onfocusScript = "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true,'whyGreen');";
    /// <summary>
    /// The doubled braces come out of string.Format as single braces, so the text that reaches the
    /// page keeps literal { and } around the other box's value lookup.
    /// </summary>
    private const string limitedDateScript = "#F{{$('{0}').value;}})";
    /// <summary>
    /// Static readonly, so one instance of each logic object is shared by every instance of this
    /// control and by every request.
    /// </summary>
    private static readonly Online_e_ExerciseLogic l_Exercise = new Online_e_ExerciseLogic();
    private static readonly Online_r_CourseExerciseLogic l_CourseExercise = new Online_r_CourseExerciseLogic();

    /// <summary>
    /// Stored in view state so the entity survives postbacks. The host must assign it before the
    /// first Page_Load, because that method reads its ExerciseID at once.
    /// </summary>
    public Online_r_CourseExercise CourseExercise
    {
        get { return (Online_r_CourseExercise)ViewState["CourseExercise"]; }
        set { ViewState["CourseExercise"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {    
        if (!IsPostBack)
        {
            Online_e_Exercise exercise = new Online_e_Exercise();
            exercise = l_Exercise.GetById(CourseExercise.ExerciseID);
            // This must be stored before InitControls runs, because setShowAnswerConditionEnable
            // reads it. It stays in view state so that the checks run on later postbacks can read
            // it too.
            ViewState["PaperBuildingMode"] = exercise.PaperBuildingMode;        //试卷组卷模式 1：系统组卷，2：固定试卷

            Tb_e_CourseLogic l_CourserLogic = new Tb_e_CourseLogic();
            LiteralCourseName.Text = l_CourserLogic.GetCourseNameByCourseID(CourseExercise.CourseID);

            // The exercise may belong to a different course than the one it is assigned to, so
            // both course names are shown.
            LiteralExCourseName.Text = l_CourserLogic.GetCourseNameByCourseID(exercise.CourseID);
            
            // Defaults are set first and then overwritten by the saved values, so a field that
            // InitCourseExerciseControls does not touch (such as txtShowDate) keeps its default.
            InitControls();
            if (CourseExercise != null)
            {
                InitCourseExerciseControls();
            }
        }
    }

    /// <summary>
    /// 初始化试卷管理控件
    /// </summary>
    private void InitControls()
    {
        // Picking a start date moves focus to the end box. Each box's MAXDATE or MINDATE points at
        // the other box, so the picker limits the range to start ≤ show date and start ≤ end.
        txtStartDate.Attributes.Add("onPicked", string.Format(onPickedScript, txtEndDate.ClientID));
        txtStartDate.Attributes.Add("onfocus", onfocusScript);
        txtStartDate.Attributes.Add("MAXDATE", string.Format(limitedDateScript, txtEndDate.ClientID));

        txtEndDate.Attributes.Add("onfocus", onfocusScript);
        txtEndDate.Attributes.Add("MINDATE", string.Format(limitedDateScript, txtStartDate.ClientID));

        txtShowDate.Attributes.Add("onfocus", onfocusScript);
        txtShowDate.Attributes.Add("MINDATE", string.Format(limitedDateScript, txtStartDate.ClientID));

        Tb_e_CourseLogic l_course = new Tb_e_CourseLogic();
        Tb_e_Course course = l_course.GetById(CourseExercise.CourseID);
        // If no course is found, this is empty, and the university-based filter below is skipped.
        string courseUniversity = course == null ? "" : course.UniversityCode;  //所属大学

        ddlExerciseType.Items.Clear();
        foreach (ListItem item in Online_e_ExerciseLogic.GetExercieTypeDataSource())
        {
            // For a course whose university code occurs in the OnLineJob.FXL.Universitys setting,
            // only types whose value occurs in OnLineJob.FXL.ExerciseTypes are kept. Both are
            // plain text searches within the setting strings.
            if (
                 !string.IsNullOrEmpty(courseUniversity) 
                 && ConfigurationManager.AppSettings["OnLineJob.FXL.Universitys"].IndexOf(courseUniversity) != -1
                 && ConfigurationManager.AppSettings["OnLineJob.FXL.ExerciseTypes"].IndexOf(item.Value) == -1
                )
            { 
                continue;
            }
            ddlExerciseType.Items.Add(item);
        }

        // Restricted universities get the first remaining type; all others default to type "1".
        if (!string.IsNullOrEmpty(courseUniversity) && ConfigurationManager.AppSettings["OnLineJob.FXL.Universitys"].IndexOf(courseUniversity) != -1)
        {
            ddlExerciseType.SelectedIndex = 0;
        }
        else
        {
            ddlExerciseType.SelectedValue = "1";
        }

        // New-form defaults: 5 attempts, pass score 60, answers hidden, state "0". Hiding answers
        // clears and disables the condition checkboxes.
        txtMaxTry.Text = "5";
        txtPassScore.Text = "60";
        rblIsShowAnswer.SelectedValue = "0";
        setShowAnswerConditionEnable();
        ddl_State.SelectedValue = "0";
    }

    /// <summary>
    /// 初始化试卷管理控件值
    /// </summary>
    private void InitCourseExerciseControls()
    {
        txtExerciseName.Text = CourseExercise.ExerciseName;
        txtExerciseDesc.Text = CourseExercise.ExerciseDesc;
        ddlExerciseType.SelectedValue = CourseExercise.ExerciseType.ToString();
        txtMaxTry.Text = CourseExercise.MaxTimesOfTrying.ToString();
        txtPassScore.Text = CourseExercise.PassScore.ToString();        
        txtStartDate.Text = CourseExercise.StartDate.ToString();
        txtEndDate.Text = CourseExercise.EndDate.ToString();

        // setShowAnswerConditionEnable must run before ShowAnswerCondition. It may clear the
        // checkboxes, and the stored condition string then sets them again.
        rblIsShowAnswer.SelectedValue = CourseExercise.IsShowAnswer.ToString();
        setShowAnswerConditionEnable();
        ShowAnswerCondition(CourseExercise.ShowAnswerCondition);
        ddl_State.SelectedValue = CourseExercise.State.ToString();        
    }

    /// <summary>
    /// 作业信息验证
    /// </summary>
    /// <returns></returns>
    private string ExerciseErrorMessage()
    {
        // Each failed check appends its message; an empty result means every check passed.
        string errorMessage = string.Empty;
        if (string.IsNullOrEmpty(txtExerciseName.Text))
        {
            // The doubled backslashes put the characters \r\n into the text, not actual line
            // breaks.
            errorMessage += "作业信息不能为空。\\r\\n";
        }

        if (string.IsNullOrEmpty(txtStartDate.Text))
        {
            errorMessage += "作业开始时间不能为空。\\r\\n";
        }

        if (string.IsNullOrEmpty(txtEndDate.Text))
        {
            errorMessage += "作业结束时间不能为空。\\r\\n";
        }

       // At least one condition is required only for mode "2", matching the only case in which
       // setShowAnswerConditionEnable enables the checkboxes.
       if (rblIsShowAnswer.SelectedValue == "1" && ViewState["PaperBuildingMode"].ToString() == "2" && !chkUntilPass.Checked && !chkUntilMaxTry.Checked && !chkUntilDate.Checked)
        {
            errorMessage += "显示答案条件必须有一项。\\r\\n";
        }

        return errorMessage;
    }

    /// <summary>
    /// 读取界面中对象试卷信息
    /// </summary>
    private void ReadCourseExerciseInfo()
    {
        // Call this only after ExerciseErrorMessage returns empty. It writes into the view-state
        // entity in place, which btn_Save_Click then saves.
        CourseExercise.ExerciseName = txtExerciseName.Text;
        CourseExercise.ExerciseDesc = txtExerciseDesc.Text;
        // int.Parse, float.Parse and DateTime.Parse throw FormatException on unreadable text. This
        // runs before the try block in btn_Save_Click.
        CourseExercise.ExerciseType = int.Parse(ddlExerciseType.SelectedValue);
        CourseExercise.MaxTimesOfTrying = int.Parse(txtMaxTry.Text);
        CourseExercise.PassScore = float.Parse(txtPassScore.Text);

        // The time limit is always written as 0, whatever was stored before.
        CourseExercise.PaperLimitingTime = 0;
        DateTime startDate = DateTime.Parse(txtStartDate.Text);
        DateTime endDate = DateTime.Parse(txtEndDate.Text);

        CourseExercise.StartDate = startDate;
        CourseExercise.EndDate = endDate;

        CourseExercise.IsShowAnswer = int.Parse(rblIsShowAnswer.SelectedValue);
        CourseExercise.ShowAnswerCondition = AnswerConditionString(); 

        CourseExercise.State = int.Parse(ddl_State.SelectedValue);
    }

    /// <summary>
    /// Clears and disables the condition panel when answers are hidden or the mode is "1".
    /// Otherwise it enables the panel and, if the show-date box is blank, fills it with the date
    /// one month from today.
    /// </summary>
    private void setShowAnswerConditionEnable()
    {
        if (rblIsShowAnswer.SelectedValue == "0" )
        {
            chkUntilPass.Checked = false;
            chkUntilMaxTry.Checked = false;
            chkUntilDate.Checked = false;
            spnShowAnswerCondition.Enabled = false;
        }
        else
        {
            if (ViewState["PaperBuildingMode"].ToString() == "1")
            {
                chkUntilPass.Checked = false;
                chkUntilMaxTry.Checked = false;
                chkUntilDate.Checked = false;
                spnShowAnswerCondition.Enabled = false;
            }
            else
            {
                spnShowAnswerCondition.Enabled = true;
                if (txtShowDate.Text.Trim() == "")
                {
                    // Only a blank box is filled, so a date the user entered or one loaded from
                    // the saved condition is kept.
                    txtShowDate.Text = DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd");
                }
            }
        }
    }

    protected void RadioButtonList_SelectedIndexChanged(object sender, EventArgs e)
    {
        setShowAnswerConditionEnable();    
    }

    /// <summary>
    /// Unlike ExerciseErrorMessage, this check ignores the paper building mode. It leaves IsValid
    /// untouched when at least one condition is ticked or answers are hidden.
    /// </summary>
    protected void vld_ShowanswerConditionNotNull_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (rblIsShowAnswer.SelectedValue == "1" 
            && chkUntilPass.Checked == false
            && chkUntilMaxTry.Checked == false
            && chkUntilDate.Checked == false 
            )
        {
            args.IsValid = false;
        }
    }

    /// <summary>
    /// Parses the format built by AnswerConditionString: pass flag, attempts flag, then an optional
    /// date. For example, "1,0," splits into "1", "0" and "", which ticks only chkUntilPass and
    /// leaves chkUntilDate unticked. An empty string changes nothing.
    /// </summary>
    private void ShowAnswerCondition(string AnswerCondition)
    {
        if (!string.IsNullOrEmpty(AnswerCondition))
        {
            string[] w = AnswerCondition.Split(',');  //固定试卷
            chkUntilPass.Checked = w[0] == "1";
            chkUntilMaxTry.Checked = w[1] == "1";
            // The date checkbox is touched only when a third field exists, so a two-field string
            // leaves it as it was.
            if (w.Length > 2)
            {
                if (!string.IsNullOrEmpty(w[2]))
                {
                    chkUntilDate.Checked = true;
                    txtShowDate.Text = w[2];
                }
                else
                {
                    chkUntilDate.Checked = false;
                }
            }
        }
    }

    /// <summary>
    /// With answers shown, this builds "flag,flag,date". For example, pass ticked, attempts
    /// unticked and date unticked gives "1,0,". With answers hidden, it returns an empty string.
    /// </summary>
    private string AnswerConditionString()
    {
        string strAns = "";
        if(rblIsShowAnswer.SelectedValue == "1")
        {
            strAns += (chkUntilPass.Checked == true ? "1," : "0,");
            strAns += (chkUntilMaxTry.Checked == true ? "1," : "0,");
            strAns += (chkUntilDate.Checked == true ? txtShowDate.Text : "");
        }
        return strAns;
    }    

    /// <summary>
    /// 保存修改作业信息
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        string errorMessage = ExerciseErrorMessage();
        // Nothing is copied or saved unless every check passed; otherwise the collected messages
        // are shown and the entity is left unchanged.
        if (string.IsNullOrEmpty(errorMessage))
        {
            ReadCourseExerciseInfo();
            try
            {
                l_CourseExercise.Save(CourseExercise);

                // The success message closes the window only after Save returns without throwing.
                JsUtility.MessageBoxAndClose("修改作业信息成功。", this.Page);
            }
            catch (Exception exc)
            {
                // Only the original message is carried into the new exception; the original
                // exception object is not attached.
                throw new Exception(string.Format("修改作业信息失败:{0}", exc.Message));
            }
        }
        else
        {
            JsUtility.MessageBox(errorMessage, this.Page);
        }
    }
}
