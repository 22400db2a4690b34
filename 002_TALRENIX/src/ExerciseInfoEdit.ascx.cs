/*
 * Edits an online exercise for one course from a teacher page: on first load it fills the form
 * with defaults, and in edit mode it then overlays the stored exercise. Operation, Exercise and
 * CourseID are kept in view state, so the host page sets them before the first load and they
 * survive postbacks. In add mode only the test-paper button is shown; it checks both tabs, copies
 * the form into a new Online_e_Exercise and adds it. In edit mode only the save button is shown;
 * it reloads the stored record, overwrites the general fields and saves it, and the rule panel
 * stays disabled. Answer conditions, question types and chapters are stored as comma-separated
 * strings, each built and parsed by a pair of helpers.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using WebRreferences.ItemDB.Chapter;
using TALRENIX.LMS.WebRreferences.ItemDB;
using TALRENIX.LMS.WebBase;

public class TeacherCenter_OnLineJob_Controls_ExerciseInfoEdit : System.Web.UI.UserControl
{
    /// <summary>
    /// 日期控件获得焦点、失去焦点脚本
    /// </summary>
    private const string onPickedScript = "$('{0}').focus();";
    /// <summary>
    /// Picker with a date-and-time format, used for the exercise's start, end and show-answer
    /// dates.
    /// </summary>
    private const string onfocusScript = "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true,'whyGreen');";
    /// <summary>
    /// Picker with no format argument, used for the question-creation range, which
    /// ReadExerciseRuleInfo later widens to whole days.
    /// </summary>
    private const string onfocusScript2 = "new WdatePicker(this,null,false,'whyGreen');";
    
    /// <summary>
    /// The doubled braces are format escapes, so after string.Format the text holds single braces
    /// around the other field's value expression.
    /// </summary>
    private const string limitedDateScript = "#F{{$('{0}').value;}})"; 

    protected TextBox txtExerciseName;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtExerciseDesc;
    protected DropDownList ddlExerciseType;
    protected TextBox txtMaxTry;
    protected TextBox txtPassScore;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox txtStartDate;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected TextBox txtEndDate;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected Panel panel1;
    protected RadioButtonList rblIsShowAnswer;
    protected CustomValidator vld_ShowanswerConditionNotNull;
    protected Panel spnShowAnswerCondition;
    protected CheckBox chkUntilPass;
    protected CheckBox chkUntilMaxTry;
    protected CheckBox chkUntilDate;
    protected TextBox txtShowDate;
    protected Panel PanelRule;
    protected Literal LiteralCourseName;
    protected TreeView trvChapters;
    protected RadioButtonList rblPaperBuildMode;
    protected TextBox txtPaperNum;
    protected TextBox txtQuesCreateFrom;
    protected TextBox txtQuesCreateUntil;
    protected RadioButtonList rblQuestionSource;
    protected CheckBoxList cblQuestionType;
    protected TeacherCenter_OnLineJob_Controls_CourseRule CourseRule1;
    protected Button btn_Save;
    protected Button btn_SaveTestPaper;
    protected Button btn_Cancel;
    protected Literal LiteralInfo;

    /// <summary>
    /// 作业操作
    /// </summary>
    private static readonly Online_e_ExerciseLogic l_Exercise = new Online_e_ExerciseLogic();
    /// <summary>
    /// Defaults to Add when nothing is stored yet, so a host that never sets it gets the add
    /// behaviour.
    /// </summary>
    public int Operation
    {
        get
        {
            if (ViewState["Operation"] == null)
            {
                ViewState["Operation"] = (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.Add;
            }
            return (int)ViewState["Operation"];
        }
        set
        {
            ViewState["Operation"] = value;
        }
    }
    /// <summary>
    /// Must be set by the host before the first load in edit mode, because ExerciseInit reads it at
    /// once; in add mode it stays null until ReadExerciseTemplateInfo creates one.
    /// </summary>
    public Online_e_Exercise Exercise
    {
        get
        {
            return (Online_e_Exercise)ViewState["Exercise"];
        }
        set
        {
            ViewState["Exercise"] = value;
        }
    }
    /// <summary>
    /// Holds the chapter rows only while BuildChaptersTree runs; bindTreeView reads it at every
    /// level of recursion.
    /// </summary>
    DataSet ds = null;
    /// <summary>
    /// Rule id given to a new exercise; ReadExerciseRuleInfo replaces it only when CourseRule1
    /// returns a non-empty id.
    /// </summary>
    Guid DefaultRuleID = new Guid("00000009-0000-0000-0000-000000000000");
    /// <summary>
    /// Zero means no course, which InitDefaultValue shows as an undetermined course and which skips
    /// the course lookup.
    /// </summary>
    public int CourseID
    {
        get
        {
            if (ViewState["CourseID"] == null)
            {
                ViewState["CourseID"] = 0;
            }
            return (int)ViewState["CourseID"];
        }
        set
        {
            ViewState["CourseID"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

        // Defaults must be built before ExerciseInit in edit mode, since it selects values in
        // lists and tree nodes that InitDefaultValue creates.
        if (!IsPostBack)
        {
            InitDefaultValue();
            if (Operation == (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.Add)//添加
            {
                // btn_Save_Click only acts in edit mode, so in add mode the sole way to save is
                // the test-paper button.
                btn_Save.Visible = false;
            }
            if (Operation == (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.Edit)//修改
            {
                ExerciseInit();
                btn_SaveTestPaper.Visible = false;
                // Rule settings cannot be changed after creation; btn_Save_Click also never reads
                // them.
                PanelRule.Enabled = false;
            }
        }

        #region 为日期控件 添加脚本
        // Runs on every request, postbacks included, unlike the defaults above.
        initDateControlAttribute();
        #endregion
    }

    #region 初始化 -为控件添加脚本
    /// <summary>
    /// 为控件初始化脚本
    /// </summary>
    private void initDateControlAttribute()
    {
        // When a start date is picked, focus moves to the end field; MAXDATE and MINDATE point
        // each picker at the other field's value so the range stays ordered.
        txtStartDate.Attributes.Add("onPicked", string.Format(onPickedScript, txtEndDate.ClientID));
        txtStartDate.Attributes.Add("onfocus", onfocusScript);
        txtStartDate.Attributes.Add("MAXDATE", string.Format(limitedDateScript, txtEndDate.ClientID));

        txtEndDate.Attributes.Add("onfocus", onfocusScript);
        txtEndDate.Attributes.Add("MINDATE", string.Format(limitedDateScript, txtStartDate.ClientID));

        txtShowDate.Attributes.Add("onfocus", onfocusScript);
        txtShowDate.Attributes.Add("MINDATE", string.Format(limitedDateScript, txtStartDate.ClientID));

        txtQuesCreateFrom.Attributes.Add("onPicked", string.Format(onPickedScript, txtQuesCreateUntil.ClientID));
        txtQuesCreateFrom.Attributes.Add("onfocus", onfocusScript2);
        txtQuesCreateFrom.Attributes.Add("MAXDATE", string.Format(limitedDateScript, txtQuesCreateUntil.ClientID));
        
        txtQuesCreateUntil.Attributes.Add("onfocus", onfocusScript2);
        txtQuesCreateUntil.Attributes.Add("MINDATE", string.Format(limitedDateScript, txtQuesCreateFrom.ClientID));

        // Calls a client function named OnTreeNodeChecked on any click inside the tree.
        trvChapters.Attributes.Add("onclick", "OnTreeNodeChecked()");

        //readonly
        txtStartDate.Attributes.Add("readonly", "");
        // Read-only inputs make the user choose dates through the picker instead of typing them.
        txtEndDate.Attributes.Add("readonly", "");
        txtShowDate.Attributes.Add("readonly", "");
        txtQuesCreateFrom.Attributes.Add("readonly", "");
        txtQuesCreateUntil.Attributes.Add("readonly", "");

    }
    #endregion

    #region 初时化默认值
    private void InitDefaultValue()
    {
        #region 初始化 作业信息tab
        Tb_e_CourseLogic l_Course = new Tb_e_CourseLogic();
        Tb_e_Course c = null;
        // With no course the code is empty, so the exercise-type filter below is skipped.
        if (CourseID == 0)
        {
            this.LiteralCourseName.Text = "未确定课程";
        }
        else
        {
            c = l_Course.GetById(CourseID);
            this.LiteralCourseName.Text = c.CourseName;
        }

        string universityCode = (c == null) ? "" : c.UniversityCode;

        #region 设置下拉列表
        this.ddlExerciseType.Items.Clear();
        foreach (ListItem item in Online_e_ExerciseLogic.GetExercieTypeDataSource())
        {
            //是否过滤
            if (!string.IsNullOrEmpty(universityCode) && ConfigurationManager.AppSettings["OnLineJob.FXL.Universitys"].IndexOf(universityCode)!=-1)
            {//过滤
                if (ConfigurationManager.AppSettings["OnLineJob.FXL.ExerciseTypes"].IndexOf(item.Value) == -1)
                {
                    continue;
                }
            }
            //赋值
            this.ddlExerciseType.Items.Add(item);
        }
        #endregion

        // Filtered lists take their first item because the default value "2" may have been removed
        // from them.
        if (!string.IsNullOrEmpty(universityCode) && ConfigurationManager.AppSettings["OnLineJob.FXL.Universitys"].IndexOf(universityCode) != -1)
        {
            this.ddlExerciseType.SelectedIndex = 0;
        }
        else
        { 
            this.ddlExerciseType.SelectedValue = "2";
        }
        this.txtMaxTry.Text = "5";
        this.txtPassScore.Text = "60";
        // Start defaults to today at 00:00:00 and end to six months later at 23:59:59, written
        // with the current culture's short date.
        this.txtStartDate.Text = string.Format("{0}{1}", DateTime.Now.ToShortDateString(), " 00:00:00");
        this.txtEndDate.Text = string.Format("{0}{1}", DateTime.Now.AddMonths(6).ToShortDateString(), " 23:59:59");
        this.rblIsShowAnswer.SelectedValue = "0";
        #endregion
        #region 初始化 作业规则tab
        BuildChaptersTree(CourseID);//章节树

        this.rblPaperBuildMode.DataSource = Online_e_ExerciseLogic.GePaperModeDataSource();
        this.rblPaperBuildMode.DataTextField = "Text";
        this.rblPaperBuildMode.DataValueField = "Value";
        this.rblPaperBuildMode.DataBind();
        // "2" is the fixed-paper mode, according to the comment in ExerciseErrorMessage.
        this.rblPaperBuildMode.SelectedValue = "2";
        //是否启用显示答案条件
        setShowAnswerConditionEnable();
        //是否启用试卷份数
        setPaperNumEnable();

        this.txtQuesCreateFrom.Text = "2000-01-01";
        this.txtQuesCreateUntil.Text = DateTime.Now.ToShortDateString();

        this.rblQuestionSource.DataSource = Online_e_ExerciseLogic.GetQuesetionSourceDataSource();
        this.rblQuestionSource.DataTextField = "Text";
        this.rblQuestionSource.DataValueField = "Value";
        this.rblQuestionSource.DataBind();
        this.rblQuestionSource.SelectedValue = "3";

        this.cblQuestionType.DataSource = Online_e_ExerciseLogic.GetQuesetionTypeDataSource();
        this.cblQuestionType.DataTextField = "Text";
        this.cblQuestionType.DataValueField = "Value";
        this.cblQuestionType.DataBind();
        // All question types start selected.
        foreach (ListItem item in this.cblQuestionType.Items)
        {
           item.Selected = true;
        }
        this.CourseRule1.CourseID = CourseID;
        #endregion
    }
    #endregion
    #region 读取信息
    private void ExerciseInit()
    {
        #region 读取 作业信息tab
        this.txtExerciseName.Text = Exercise.ExerciseName;
        this.txtExerciseDesc.Text = Exercise.ExerciseDesc;
        // Each value must match an item built by InitDefaultValue.
        this.ddlExerciseType.SelectedValue = Exercise.ExerciseType.ToString();
        this.txtMaxTry.Text = Exercise.MaxTimesOfTrying.ToString();
        this.txtPassScore.Text = Exercise.PassScore.ToString();
        this.txtStartDate.Text = Exercise.StartDate.ToString();
        this.txtEndDate.Text = Exercise.EndDate.ToString();
        this.rblIsShowAnswer.SelectedValue = Exercise.IsShowAnswer.ToString();
        // Sets the checkboxes and the show date from the stored string;
        // setShowAnswerConditionEnable at the end may clear them again when answers are hidden or
        // the mode is random.
        ShowAnswerCondition(Exercise.ShowAnswerCondition);
        #endregion
        #region 读取 作业规则tab
        setChaptersSelected(this.trvChapters.Nodes[0], Exercise.Chapters);
        this.rblPaperBuildMode.SelectedValue = Exercise.PaperBuildingMode.ToString();
        // Must come before the paper count is written, because in fixed mode it overwrites the
        // text with "1".
        setPaperNumEnable();
        this.txtPaperNum.Text = Exercise.PaperNum.ToString();
        this.txtQuesCreateFrom.Text = Exercise.QuestionCreateTimeFrom.ToString();
        this.txtQuesCreateUntil.Text = Exercise.QuestionCreateTimeTo.ToString();
        this.rblQuestionSource.SelectedValue = Exercise.QuestionSource.ToString();
        SetQuestionType(Exercise.QuestionType);
        this.CourseRule1.RuleID = Exercise.RuleID.ToString();
        setShowAnswerConditionEnable();
        #endregion
    }
    #endregion

    #region 错误验证
    /// <summary>
    /// Returns an empty string when valid; otherwise one message per failed check. The doubled
    /// backslashes put a literal backslash-r backslash-n into the text, not real line breaks.
    /// </summary>
    private string ExerciseErrorMessage()
    {
        string sRet = string.Empty;
        //名称不能为空
        if (string.IsNullOrEmpty(txtExerciseName.Text))
        {
            sRet += "作业信息不能为空。\\r\\n";
        }
        if (string.IsNullOrEmpty(txtStartDate.Text))
        {
            sRet += "作业开始时间不能为空。\\r\\n";
        }
        if (string.IsNullOrEmpty(txtEndDate.Text))
        {
            sRet += "作业结束时间不能为空。\\r\\n";
        }
        if (rblIsShowAnswer.SelectedValue == "1" && rblPaperBuildMode.SelectedValue == "2")//固定试卷，显示答案必须做以下选择
        {
            // Any ticked condition counts, including the date condition on its own.
            if (!chkUntilPass.Checked && !chkUntilMaxTry.Checked && !chkUntilDate.Checked)
            {
                sRet += "固定试卷显示答案条件必须有一项。\\r\\n";
            }
        }
        return sRet;
    }
    /// <summary>
    /// Adds the rule-tab checks to the general ones, because creating a test paper saves both tabs.
    /// </summary>
    private string TestPaperErrorMessage()
    {
        string sRet = string.Empty;
        sRet += ExerciseErrorMessage();

        // Counts the root node too when it is checked.
        if (this.trvChapters.CheckedNodes.Count == 0)
        {
            sRet += "考试范围不能为空。\\r\\n";
        }
        if (string.IsNullOrEmpty(this.txtQuesCreateFrom.Text))
        {
            sRet += "试题创建开始时间不能为空。\\r\\n";
        }
        if (string.IsNullOrEmpty(this.txtQuesCreateUntil.Text))
        {
            sRet += "试题创建结束时间不能为空。\\r\\n";
        }
        if (string.IsNullOrEmpty(CourseRule1.GetRuleID()))
        {
            sRet += "请选择策略。\\r\\n";
        }
        return sRet;
    }
    #endregion

    #region 将设置值给作业对象
    /// <summary>
    /// Edit mode reloads the stored record by the id kept in view state, so fields not on this form
    /// keep their saved values. The int, float and DateTime parses throw on bad text; the calling
    /// handlers catch that and rethrow it with their own message.
    /// </summary>
    private void ReadExerciseTemplateInfo()
    {
        #region 如果是添加,创建新对象
        if (Operation == (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.Add)
        {
             // The creator comes from the teacher in the session, not from the form.
             TeacherBaseInfo teacher = WebSession.Teacher;
             Exercise = new Online_e_Exercise();
             Exercise.ExerciseId = Guid.NewGuid();
             Exercise.CreatorId = teacher.TeacherID;
             Exercise.CreateName = teacher.RealName;
             Exercise.CreateTime = DateTime.Now;
             Exercise.CourseID = CourseID;
             Exercise.RuleID = DefaultRuleID;
        }
        #endregion
        #region 如果修改,获取要修改的对象
        else
        {
            Exercise = l_Exercise.GetById(Exercise.ExerciseId);
        }
        #endregion
        Exercise.ExerciseName = txtExerciseName.Text;
        Exercise.ExerciseDesc = txtExerciseDesc.Text;
        Exercise.ExerciseType = int.Parse(ddlExerciseType.SelectedValue);
        Exercise.MaxTimesOfTrying = int.Parse(txtMaxTry.Text);
        Exercise.PassScore = float.Parse(txtPassScore.Text);
        // Time limit is always saved as zero from this form.
        Exercise.PaperLimitingTime = 0;
        DateTime StartTime = DateTime.Parse(txtStartDate.Text);
        DateTime EndTime = DateTime.Parse(txtEndDate.Text);
        Exercise.StartDate = StartTime;
        Exercise.EndDate = EndTime;
        Exercise.IsShowAnswer = int.Parse(rblIsShowAnswer.SelectedValue);
        Exercise.ShowAnswerCondition = this.AnswerConditionString();
        Exercise.PaperBuildingMode = int.Parse(rblPaperBuildMode.SelectedValue);
    }
    /// <summary>
    /// Only the add path calls this, after ReadExerciseTemplateInfo has created the Exercise
    /// object.
    /// </summary>
    private void ReadExerciseRuleInfo()
    {
        Exercise.Chapters = this.getChaptersString();
        Exercise.PaperNum = int.Parse(this.txtPaperNum.Text);

        if (!string.IsNullOrEmpty(this.txtQuesCreateFrom.Text.Trim()) && !string.IsNullOrEmpty(this.txtQuesCreateUntil.Text.Trim()))
        {
            DateTime createTimeFrom = DateTime.Parse(this.txtQuesCreateFrom.Text.Trim());
            DateTime createTimeTo = DateTime.Parse(this.txtQuesCreateUntil.Text.Trim());
            // Widens the range to whole days: the from date becomes that day's midnight and the
            // until date becomes 23:59:59 of its day, so questions created at any time on either
            // day are included.
            createTimeFrom = new DateTime(createTimeFrom.Year,createTimeFrom.Month,createTimeFrom.Day,0,0,0);
            createTimeTo = new DateTime(createTimeTo.Year, createTimeTo.Month, createTimeTo.Day, 23, 59, 59);
            Exercise.QuestionCreateTimeFrom = createTimeFrom;
            Exercise.QuestionCreateTimeTo = createTimeTo;
        }

        Exercise.QuestionSource = int.Parse(this.rblQuestionSource.SelectedValue);
        Exercise.QuestionType = this.GetQuestionType();
        if (!string.IsNullOrEmpty(CourseRule1.GetRuleID()))
        {
            Exercise.RuleID = new Guid(CourseRule1.GetRuleID());
        }
    }
    #region 设置是否可以用
    /// <summary>
    /// Conditions apply only when answers are shown and the paper is fixed ("2"); in every other
    /// case the checkboxes are cleared and their panel disabled. When enabled with no show date
    /// yet, it fills in today plus one month.
    /// </summary>
    private void setShowAnswerConditionEnable()
    {
        //如果不显示,则不需要选择显示条件
        if (rblIsShowAnswer.SelectedValue == "0")
        {
            chkUntilPass.Checked = false;
            chkUntilMaxTry.Checked = false;
            chkUntilDate.Checked = false;
            spnShowAnswerCondition.Enabled = false;
        }
        else       //如果是显示,根据出卷方式判断,如果是系统随机出,不需要选择条件
        {
            if (rblPaperBuildMode.SelectedValue == "1")//随机出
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
                    txtShowDate.Text = DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd");
                }
            }
        }
    }
    #endregion
    #region 处理显示答案条件
    /// <summary>
    /// Handles changes to the show-answer radio list.
    /// </summary>
    protected void RadioButtonList_SelectedIndexChanged(object sender, EventArgs e)
    {
        setShowAnswerConditionEnable();
    }
    //当显示答案时,需要选择条件，否则警报
    protected void vld_ShowanswerConditionNotNull_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (rblIsShowAnswer.SelectedValue == "1" && !chkUntilPass.Checked && !chkUntilMaxTry.Checked && !chkUntilDate.Checked)
        {
            args.IsValid = false;
            return;
        }
    }
    /// <summary>
    /// Reads the format written by AnswerConditionString: the first two entries are flags for the
    /// pass and max-try conditions, and a third non-empty entry is the show date. For example
    /// "1,0," splits into "1", "0" and "", so pass is ticked, max-try is not, and the date box is
    /// unticked.
    /// </summary>
    private void ShowAnswerCondition(string AnswerCondition)
    {
        if (!string.IsNullOrEmpty(AnswerCondition))
        {
            string[] conditions = AnswerCondition.Split(',');
            chkUntilPass.Checked = (conditions[0] == "1") ? true : false;
            chkUntilMaxTry.Checked = (conditions[1] == "1") ? true : false;
            if (conditions.Length > 2)
            {
                if (!string.IsNullOrEmpty(conditions[2]))
                {
                    chkUntilDate.Checked = true;
                    txtShowDate.Text = conditions[2];
                }
                else
                {
                    chkUntilDate.Checked = false;
                }
            }
        }
    }
    /// <summary>
    /// Empty when answers are hidden. Otherwise two flags, each followed by a comma, then the
    /// show-date text if that box is ticked: pass ticked alone gives "1,0,".
    /// </summary>
    private string AnswerConditionString()
    {
        string res = "";
        if (rblIsShowAnswer.SelectedValue == "1")
        {
            res += chkUntilPass.Checked ? "1," : "0,";
            res += chkUntilMaxTry.Checked ? "1," : "0,";
            res += chkUntilDate.Checked ? txtShowDate.Text : "";
        }
        return res;
    }
    #endregion
    #region 固定试卷份数 处理
    /// <summary>
    /// Only random mode ("1") allows several papers; fixed mode forces the count to 1.
    /// </summary>
    private void setPaperNumEnable()
    {
        if (rblPaperBuildMode.SelectedValue == "1")
        {
            txtPaperNum.Enabled = true;
        }
        else
        {
            txtPaperNum.Text = "1";
            txtPaperNum.Enabled = false;
        }
    }
    /// <summary>
    /// Build mode changes both the paper count and whether answer conditions apply, so both helpers
    /// run again.
    /// </summary>
    protected void rblPaperBuildMode_SelectedIndexChanged(object sender, EventArgs e)
    {
        setPaperNumEnable();
        setShowAnswerConditionEnable();
    }
    /// <summary>
    /// Applies the same rule as setPaperNumEnable, but to a mode passed in instead of the list's
    /// current value.
    /// </summary>
    private void PaperBuildModeChange(string PaperBuildMode)
    {
        if (PaperBuildMode == "1")
        {
            txtPaperNum.Enabled = true;
        }
        else
        {
            txtPaperNum.Text = "1";
            txtPaperNum.Enabled = false;
        }
    }
    #endregion
    #region 题型
    /// <summary>
    /// Matches flags to list items by position; an item whose flag is not "1" is cleared.
    /// </summary>
    private void SetQuestionType(string strQuestionType)
    {
        if (!string.IsNullOrEmpty(strQuestionType))
        {
            string[] st = strQuestionType.Split(',');
            int i = 0;
            foreach (ListItem li in this.cblQuestionType.Items)
            {
                if (st[i] == "1")
                {
                    li.Selected = true;
                }
                else
                {
                    li.Selected = false;
                }
                i++;
            }
        }
    }
    /// <summary>
    /// Writes one flag per item, in list order, each followed by a comma: with three types and the
    /// first and third selected the result is "1,0,1,".
    /// </summary>
    private string GetQuestionType()
    {
        string sRet = string.Empty;
        foreach (ListItem li in this.cblQuestionType.Items)
        {
            if (li.Selected)
            {
                sRet += "1,";
            }
            else
            {
                sRet += "0,";
            }
        }
         return sRet;
    }
    #endregion
    #region 章节树
    /// <summary>
    /// 构建章节树
    /// </summary>
    /// <param name="courseID"></param>
    private void BuildChaptersTree(int courseID)
    {
        Chapter chapterService = ServiceFactory.CreateChapterService();
        ds = chapterService.GetSubjectChapter(courseID);
        // Builds the tree below the first root node, matching its Value against each row's
        // ParentID.
        bindTreeView(this.trvChapters.Nodes[0]);
    }
    private void bindTreeView(TreeNode node)
    {
        DataView dv = new DataView(ds.Tables[0]);
        // The filter compares ParentID to the node's value, so a node with value 5 gets the rows
        // whose ParentID is 5, in chapter id order.
        dv.RowFilter = "ParentID = " + node.Value;
        dv.Sort = "Chapterid";
        foreach (DataRowView dr in dv)
        {    

            TreeNode newNode = new TreeNode();
            newNode.Text = dr["ChapterName"].ToString();
            newNode.Value = dr["ChapterID"].ToString();
            newNode.ShowCheckBox = true;
            // Clicking a node's text expands it instead of posting back.
            newNode.SelectAction = TreeNodeSelectAction.Expand;
            node.ChildNodes.Add(newNode);
            // Depth-first: the whole subtree of this chapter is built before the next sibling is
            // added.
            bindTreeView(newNode);
            // Runs again after each node is added and ticks and expands every node built so far,
            // the root included. A course with no chapter rows never reaches it, so nothing is
            // ticked.
            setAllTreeNodesChecked();
        }
    }//进入章节树默认全部选中章节树
    private void setAllTreeNodesChecked()
    {
    
        foreach (TreeNode treeNode in trvChapters.Nodes)
        {

            expandAndCheckNode(treeNode);
        }
    }
    private void expandAndCheckNode(TreeNode treeNode)
    {
        treeNode.Expanded = true;
        treeNode.Checked = true;
        foreach (TreeNode childNode in treeNode.ChildNodes)
        {
            expandAndCheckNode(childNode);
        }
    }

    /// <summary>
    /// Joins the values of the ticked nodes with commas, leaving out any node whose value is "0":
    /// ticked values "0", "12" and "15" give "12,15".
    /// </summary>
    private string getChaptersString()
    {
        string chaptersString = "";
        foreach (TreeNode node in this.trvChapters.CheckedNodes)
        {
            if (node.Value != "0")
            {
                chaptersString += node.Value + ",";
            }
        }
        return (chaptersString == "") ? "" : chaptersString.Substring(0, chaptersString.Length - 1);
    }
    /// <summary>
    /// A comma is appended to the list and to each value before the search, so chapters "3,7"
    /// become "3,7," and node 7 is found as "7,". The method recurses through every level, and each
    /// child is set twice, once here and again as the next call's root.
    /// </summary>
    private void setChaptersSelected(TreeNode rootnode, string chapters)
    {
        string cs = chapters + ",";
        if (cs.Contains(rootnode.Value + ","))
        {
            rootnode.Checked = true;
            rootnode.Expand();
        }
        else
        {
            rootnode.Checked = false;
        }

        foreach (TreeNode node in rootnode.ChildNodes)
        {
            if (cs.Contains(node.Value + ","))
            {
                node.Checked = true;
                node.Expand();
            }
            else
            {
                node.Checked = false;
            }
            setChaptersSelected(node, chapters);
        }
    }
    #endregion
    #endregion

    #region 保存
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        string sError = ExerciseErrorMessage();
        // When valid in add mode nothing happens here, since this button is hidden then.
        if (string.IsNullOrEmpty(sError))
        {
            if (Operation == (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.Edit)
            {
                try
                {
                    ReadExerciseTemplateInfo();
                    //把对象的值传给数据库
                    l_Exercise.Save(Exercise);
                    // Shows the message and closes the window on success.
                    JsUtility.MessageBoxAndClose("修改作业信息成功。", Page);
                }
                catch (Exception ex)
                {
                    // Rethrows with only the original message, so the original stack trace does
                    // not travel with it.
                    throw new Exception(string.Format("作业信息修改失败:{0}", ex.Message));
                }
            }
        }
        else
        {
            JsUtility.MessageBox(sError, Page);
        }
    }
    protected void btn_SaveTestPaper_Click(object sender, EventArgs e)
    {
        string sError = TestPaperErrorMessage();
        if (!string.IsNullOrEmpty(sError))
        {
            JsUtility.MessageBox(sError, Page);
        }
        else
        {
            // In edit mode a valid click does nothing, since this button is hidden then.
            if (Operation == (int)TALRENIX.LMS.BusinessEntities.InfoWindowCommon.OperationEnum.Add)
            {
                try
                {
                    ReadExerciseTemplateInfo();
                    ReadExerciseRuleInfo();
                    //把对象的值传给数据库
                    l_Exercise.Add(Exercise,WebSession.Teacher.LoginName);
                    JsUtility.MessageBoxAndClose("作业试卷创建成功。", Page);
                }
                catch (Exception ex)
                {
                    // Replaces angle brackets in the original message with HTML entities before
                    // rethrowing.
                    throw new Exception(string.Format("作业试卷创建失败:{0}", ex.Message.Replace("<", "&lt;").Replace(">", "&gt;")));
                }
            }
        }
    }
    #endregion
}
