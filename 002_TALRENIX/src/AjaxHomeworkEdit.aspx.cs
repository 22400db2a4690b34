/*
 * Code-behind for a teacher page that creates, edits or only displays an exercise record. On the
 * first load it reads the query string, checks that the current teacher is assigned the exercise's
 * course, and then either fills default values (add) or loads the stored exercise into the
 * controls and locks some or all of them (edit or any other mode). When Next is clicked it checks
 * access again, builds an Exercise from the controls, adds or saves it, and then shows a message
 * page or redirects to SelectRule.aspx. The ID and mode fields are re-read on every request, while
 * the return URL and the cached edit-lock flag are kept in ViewState.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using WebRreferences.ItemDB.Chapter;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessEntities.User;

using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using OEMSEWebBase;

public partial class Teacher_HomeworkManage_AjaxHomeworkEdit : System.Web.UI.Page
{
    /// <summary>
    /// Format string that takes a client ID; after a date is picked, focus moves to the paired date
    /// box.
    /// </summary>
    private const string onPickedScript = "$('{0}').focus();";
    private const string onfocusScript = "new WdatePicker(this,null,false,'whyGreen');";
    /// <summary>
    /// The doubled braces escape to single literal braces, so the formatted value is an expression
    /// that reads the other box's current value and serves as a date bound.
    /// </summary>
    private const string limitedDateScript = "#F{{$('{0}').value;}})";

    /// <summary>
    /// Stays Guid.Empty when the ExerciseID parameter is absent.
    /// </summary>
    Guid exerciseID;
    /// <summary>
    /// Stays 0 when CourseID is absent or empty; add mode treats 0 as an error.
    /// </summary>
    int courseID;
    /// <summary>
    /// Filled by BuildChaptersTree and read by the recursive bindTreeView calls.
    /// </summary>
    DataSet ds = null;
    /// <summary>
    /// Defaults to "add" and is compared case-insensitively; any value other than "add" or "edit"
    /// is handled as read-only view.
    /// </summary>
    string editMode = "add";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too, because these fields are plain members and are not kept between
        // requests.
        getParams();
        if (!IsPostBack)
        {
            switch (editMode.ToLower())
            {
                case "add":
                    if (courseID != 0)
                    {
                        checkPrivilageByCourseId(courseID);
                    }
                    else
                    {
                        throw new TALRENIX.LMS.BusinessLogic.TeacherCourse.Exceptions.TeacherNotHasAnyChooseCourse();
                    }
                    // The tree is built from the course given in the query string, and every
                    // chapter starts checked.
                    BuildChaptersTree(courseID);
                    // The question-creation range defaults to the span from 2001-1-1 to today.
                    txtQuesCreateFrom.Text = "2001-1-1";
                    txtQuesCreateUntil.Text = DateTime.Now.Date.ToShortDateString();
                    break;
                case "edit":
                    checkPrivilageByExerciseId(exerciseID);
                    setControlValueByExercise(exerciseID);
                    setControlStateForEdit();
                    break;
                default:
                    checkPrivilageByExerciseId(exerciseID);
                    setControlValueByExercise(exerciseID);
                    setControlStateForView();
                    break;
            }
            // Runs after the switch, so the enable states reflect the values just loaded in edit
            // or view mode.
            InitializeTree();
        }        
    }

    protected void Page_LoadComplete(object sender, EventArgs e)
    {
        // Runs on every request after event handling, so the date boxes always get their picker
        // attributes with the current client IDs.
        initDateControlAttribute();
    }
    #region 初始化加载数据

    /// <summary>
    /// 获取参数，并保存
    /// </summary>
    private void getParams()
    {
        if (Request.QueryString["ExerciseID"] != null)
        {
            // Throws a FormatException if the value is not a valid GUID.
            exerciseID = new Guid(Request.QueryString["ExerciseID"]);
        }

        if (Request.QueryString["CourseID"] != null
            && Request.QueryString["CourseID"] != "")
        {
            // int.Parse throws on a non-numeric value.
            courseID = int.Parse(Request.QueryString["CourseID"]);
        }

        if (Request.QueryString["Mode"] != null)
        {
            editMode = Request.QueryString["Mode"];
        }

        string backUrl = Request.QueryString["BackUrl"];
        if (backUrl != null && backUrl != "")
        {
            // The given BackUrl is appended to a fixed folder, and the button handlers read it
            // back from ViewState.
            ViewState["BackUrl"] = "~/SOLRARIXExercise/Teacher/" + backUrl;
        }
        else
        {
            ViewState["BackUrl"] = "~/SOLRARIXExercise/Teacher/Default.aspx";
        }
    }



    /// <summary>
    /// 检查用户通过课程号访问作业的权限
    /// </summary>
    private void checkPrivilageByCourseId(int courseId)
    {
        TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();

        // Courses assigned to the teacher held in the session.
        DataTable courseList = teacherCourseLogic.getCourseListByTeacherID(WebSession.Teacher.TeacherID);

        // A DataTable filter such as "CourseId = 12"; no matching row means no access, and the
        // request fails with an exception.
        if (courseList.Select("CourseId = " + courseId.ToString()).Length == 0)
        {
            throw new Exception("您没有权限浏览这个试卷，或者作业参数错误！");
        }

    }
    /// <summary>
    /// 检查用户通过作业号访问作业的权限
    /// </summary>
    private void checkPrivilageByExerciseId(Guid exerciseId)
    {
        ExerciseLogic exerciseLogic = new ExerciseLogic();
        // The exercise is loaded only to find its course, and the course check does the rest.
        Exercise exercise = exerciseLogic.GetExerciseById(exerciseId);

        checkPrivilageByCourseId(exercise.CourseID);
    }
    #endregion

    #region 控件触发事件
    /// <summary>
    /// One handler serves two radio lists and picks its action by control ID; other IDs are
    /// ignored.
    /// </summary>
    protected void RadioButtonList_SelectedIndexChanged(object sender, EventArgs e)
    {
        RadioButtonList sourceControl = sender as RadioButtonList;
        switch (sourceControl.ID)
        {
            case "rblPaperBuildMode":
                setPaperNumEnable();
                break;
            case "rblIsShowAnswer":
                setShowAnswerConditionEnable();
                break;
            default:
                break;
        }
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        // IsValid also covers the two server validators below.
        if (this.Page.IsValid)
        {

            Exercise exercise = new Exercise();
            ExerciseLogic exerciseLogic = new ExerciseLogic();
            switch (editMode.ToLower())
            {
                case "add":
                    // Access is checked again on postback, because the query string parameters can
                    // differ from the first load.
                    checkPrivilageByCourseId(courseID);
                    //控制存储数据库
                    exercise = getExerciseFromControl();
                    exerciseLogic.Add(exercise);
                    break;
                case "edit":
                    checkPrivilageByExerciseId(exerciseID);
                    //控制存储数据库
                    exercise = getExerciseFromControl();
                    exerciseLogic.Save(exercise);
                    break;
                // Nothing is saved in view mode; only the ID is carried so the redirect below can
                // use it.
                default:
                    //为重建保存记录
                    exercise.ExerciseId = exerciseID;
                    break;
            }

            // An edit of an exercise that already has records ends here; add, view and
            // still-editable edits go on to rule selection.
            if (editMode.ToLower() == "edit" && !getAllowDeleteState())
            {
                //如果不能删除，则无须调用规则设置页面
                WebUtil.ShowMessagePage("操作成功！", ViewState["BackUrl"].ToString());
            }
            else
            {
                // The new or existing ID and the URL-encoded return path, for example
                // "~/SOLRARIXExercise/Teacher/Default.aspx", are passed to the rule page.
                Response.Redirect(string.Format("SelectRule.aspx?ExerciseID={0}&BackUrl={1}", exercise.ExerciseId, Server.UrlEncode(ViewState["BackUrl"].ToString())));
            }
        }
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect(ViewState["BackUrl"].ToString());
    }
    protected void vld_ChaptersNotNull_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // Valid only when at least one tree node is checked.
        args.IsValid = trvChapters.CheckedNodes.Count == 0 ? false : true;
    }
    protected void vld_ShowanswerConditionNotNull_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // When the value is "1", at least one of the three condition boxes must be ticked;
        // otherwise IsValid keeps its default.
        if (rblIsShowAnswer.SelectedValue == "1" && !chkUntilPass.Checked
                                                 && !chkUntilMaxTry.Checked
                                                 && !chkUntilDate.Checked)
        {
            args.IsValid = false;
        }
    }
    #endregion   


    #region 初始化各项控件的内容或状态

    private void initDateControlAttribute()
    {

        // Start and end dates bound each other: picking a start date moves focus to the end box,
        // the start's MAXDATE is the end box's value, and the end's MINDATE is the start box's
        // value.
        txtStartDate.Attributes.Add("onPicked", string.Format(onPickedScript, txtEndDate.ClientID));
        txtStartDate.Attributes.Add("onfocus", onfocusScript);
        txtStartDate.Attributes.Add("MAXDATE", string.Format(limitedDateScript, txtEndDate.ClientID));

        txtEndDate.Attributes.Add("onfocus", onfocusScript);
        txtEndDate.Attributes.Add("MINDATE", string.Format(limitedDateScript, txtStartDate.ClientID));

        // The question-creation pair is linked the same way as the start/end pair.
        txtQuesCreateFrom.Attributes.Add("onPicked", string.Format(onPickedScript, txtQuesCreateUntil.ClientID));
        txtQuesCreateFrom.Attributes.Add("onfocus", onfocusScript);
        txtQuesCreateFrom.Attributes.Add("MAXDATE", string.Format(limitedDateScript, txtQuesCreateUntil.ClientID));

        txtQuesCreateUntil.Attributes.Add("onfocus", onfocusScript);
        txtQuesCreateUntil.Attributes.Add("MINDATE", string.Format(limitedDateScript, txtQuesCreateFrom.ClientID));

        txtShowDate.Attributes.Add("onfocus", onfocusScript);
        // The earliest date for showing answers is the question-creation start date.
        txtShowDate.Attributes.Add("MINDATE", string.Format(limitedDateScript, txtQuesCreateFrom.ClientID));
    }
    private void setControlStateForEdit()
    {
        // When the exercise already has records, the fields that define how papers are built are
        // locked, while the name, dates and answer settings stay editable.
        bool isAllowDelete = getAllowDeleteState();

        if (!isAllowDelete)
        {
            NumericUpDownExtender3.Enabled = false; //不能修改做题时间

            this.trvChapters.Enabled = false;  //不能修改章节范围
            this.rblPaperBuildMode.Enabled = false; //不能修改组卷模式
            this.txtPaperNum.Enabled = false; //不能修改组卷数目

            this.txtQuesCreateFrom.Enabled = false; //不能修改试题创建时间范围
            this.txtQuesCreateUntil.Enabled = false;

            this.rblQuestionSource.Enabled = false; //不能修改试题来源
            this.cblQuestionType.Enabled = false; //不能修改试题类型
        }
    }
    private void setControlStateForView()
    {
        // View mode disables the three spin extenders and the whole form panel, and hides Next so
        // nothing can be submitted.
        NumericUpDownExtender1.Enabled = false;
        NumericUpDownExtender2.Enabled = false;
        NumericUpDownExtender3.Enabled = false;

        this.panFormView.Enabled = false;
        this.btnNext.Visible = false;
    }

    /// <summary>
    /// 返回修改作业的删除状态：
    /// （作业已做过，则不能修改作业规则：章节范围、出卷规则、做题时间）
    /// </summary>
    private bool getAllowDeleteState()
    {
        // The result is cached in ViewState, so AllowEdit is called at most once per page
        // lifetime; an empty value counts as not yet cached.
        if (ViewState["AllowDelete"] == null || ViewState["AllowDelete"].ToString() == "")
        {
            int recordSum;

            HomeworkLogic logic = new HomeworkLogic();
            // Only the out count is used; the method's return value is ignored.
            logic.AllowEdit(this.exerciseID, out recordSum);

            // Zero records means nobody has worked on the exercise yet, so its rules may still
            // change.
            if (recordSum == 0)
            {
                ViewState["AllowDelete"] = true;
            }
            else
            {
                ViewState["AllowDelete"] = false;
            }
        }
        return Convert.ToBoolean(ViewState["AllowDelete"]);
    }

    private void InitializeTree()
    {
        //注册TreeView页面脚本函数
        trvChapters.Attributes.Add("onclick", "OnTreeNodeChecked()");


        //初始化页面
        setPaperNumEnable();
        // Brings the dependent controls in line with whatever selection was just loaded or
        // defaulted.
        setShowAnswerConditionEnable();

        if (editMode.ToLower() == "add")
        {
            // Items are bound first so the default selections below have items to act on.
            this.rblQuestionSource.DataBind();
            this.cblQuestionType.DataBind();
            // Defaults the type to the numeric value of the Homework enum member.
            this.ddlExerciseType.SelectedValue = Convert.ToInt32(SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.ExerciseLogic.ExerciseType.Homework).ToString();
            this.txtMaxTry.Text = "5";
            this.txtPaperNum.Text = "1";
            this.txtPassScore.Text = "60";
            // Selects the last source option; this throws if the list bound no items.
            this.rblQuestionSource.Items[this.rblQuestionSource.Items.Count - 1].Selected = true;

            // Every question type starts selected.
            foreach (ListItem item in this.cblQuestionType.Items)
            {
                item.Selected = true;
            }
        }

    }

    #endregion

    #region 章节树
    /// <summary>
    /// 构造章节树
    /// </summary>
    /// <param name="courseID">课程号</param>
    private void BuildChaptersTree(int courseID)
    {
        Chapter dbChaptersTree = new Chapter();

        // Table 0 of this DataSet must have ParentID, ChapterID and ChapterName columns.
        ds = dbChaptersTree.GetSubjectChapter(courseID);

        // Building starts from the tree's first top-level node, whose Value is the ParentID filter
        // for the first chapter level.
        this.bindTreeView(this.trvChapters.Nodes[0]);

    }
    private void bindTreeView(TreeNode node)
    {
        DataView dv = new DataView(ds.Tables[0]);
        // For example, a node with Value "5" yields the filter "ParentID = 5", which gives the
        // direct children of chapter 5.
        dv.RowFilter = "ParentID = " + node.Value;
        // Siblings are added in ChapterID order.
        dv.Sort = "Chapterid";

        foreach (DataRowView row in dv)
        {
            TreeNode newNode = new TreeNode();
            newNode.Text = row["ChapterName"].ToString();
            newNode.Value = row["ChapterID"].ToString();
            newNode.ShowCheckBox = true;
            newNode.SelectAction = TreeNodeSelectAction.Expand;

            node.ChildNodes.Add(newNode);

            // Depth-first recursion that stops at chapters that have no child rows.
            bindTreeView(newNode);   //子节点递归

            // Runs once per added row and re-walks the whole tree, so every node built ends up
            // checked and expanded; edit and view modes then reset the checks with
            // setChaptersSelected.
            setAllTreeNodesChecked();
        }
    }
    /// <summary>
    /// 将树中所有节点打钩
    /// </summary>
    private void setAllTreeNodesChecked()
    {
        foreach (TreeNode treeNode in this.trvChapters.Nodes)
        {
            expandAndCheckNode(treeNode);
        }
    }
    /// <summary>
    /// 展开和选中子树的根树
    /// </summary>
    /// <param name="treeNode"></param>
    private void expandAndCheckNode(TreeNode treeNode)
    {
        // Recurses through the whole subtree so that all of it is expanded and checked.
        treeNode.Expanded = true;
        treeNode.Checked = true;

        foreach (TreeNode node in treeNode.ChildNodes)
        {
            expandAndCheckNode(node);
        }
    }

    /// <summary>
    /// 获取树中的节点号，返回逗号分隔的字符串。
    /// </summary>
    private string getChaptersString()
    {
        // Produces values such as "3,7,12".
        string chapters = "";

        foreach (TreeNode treeNode in this.trvChapters.CheckedNodes)
        {
            // A node whose Value is "0" is left out of the stored list.
            if (treeNode.Value != "0")
            {
                chapters += treeNode.Value + ",";
            }
        }

        //去掉最后一个逗号
        return chapters == "" ? "" : chapters.Substring(0, chapters.Length - 1);
    }

    /// <summary>
    /// 设置所选的章节至章节树中
    /// </summary>
    /// <param name="rootnode">章节树根节点</param>
    /// <param name="chapters">章节组</param>
    private void setChaptersSelected(TreeNode rootnode, string chapters)
    {
        // The trailing comma lets each node be tested as "value,"; with chapters "3,12", node "3"
        // is found as "3," and node "4" is not.
        string tempChapters = chapters + ",";

        if (tempChapters.Contains(rootnode.Value + ",")) //包含章节
        {
            rootnode.Checked = true;
            rootnode.Expand();
        }
        else
        {
            rootnode.Checked = false;
        }

        // Each child is set here, and the recursive call then handles its own subtree the same
        // way.
        foreach (TreeNode tn in rootnode.ChildNodes)
        {
            if (tempChapters.Contains(tn.Value + ","))
            {
                tn.Checked = true;
                tn.Expand();
            }
            else
            {
                tn.Checked = false;
            }

            this.setChaptersSelected(tn, chapters);
        }
    }

    #endregion

    #region 其他处理函数
    private void setPaperNumEnable()
    {
        // Only mode "1" lets the teacher choose how many papers to build; any other mode forces 1
        // and locks the box.
        if (this.rblPaperBuildMode.SelectedValue == "1")
        {
            this.txtPaperNum.Enabled = true;
            this.NumericUpDownExtender2.Enabled = true;
        }
        else
        {
            this.txtPaperNum.Text = "1";
            this.txtPaperNum.Enabled = false;
            this.NumericUpDownExtender2.Enabled = false;
        }
    }
    private void setShowAnswerConditionEnable()
    {
        // Modes "0" and "2" have no conditions; any other mode enables them.
        if (this.rblIsShowAnswer.SelectedValue == "0"
            || this.rblIsShowAnswer.SelectedValue == "2")
        {
            this.spnShowAnswerCondition.Enabled = false;
        }
        else
        {
            this.spnShowAnswerCondition.Enabled = true;

            if (this.txtShowDate.Text.Trim() == "")
            {
                // An empty show date defaults to one month from today in yyyy-MM-dd form.
                this.txtShowDate.Text = DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd");
            }
        }
    }
    #endregion
    #region 根据对象创建或修改一个作业
    /// <summary>
    /// 由指定的作业初始化界面控件
    /// </summary>
    private void setControlValueByExercise(Guid exerciseID)
    {
        ExerciseLogic manager = new ExerciseLogic();
        Exercise exercise = manager.GetExerciseById(exerciseID);

        // The tree is built from the exercise's own course before its chapters are checked at the
        // end of this method.
        BuildChaptersTree(exercise.CourseID);

        txtExerciseName.Text = exercise.ExerciseName;
        txtExerciseDesc.Text = exercise.ExerciseDesc;
        ddlExerciseType.SelectedValue = exercise.ExerciseType.ToString();
        rblPaperBuildMode.SelectedValue = exercise.PaperBuildingMode.ToString();
        txtTimeLimit.Text = exercise.PaperLimitingTime.ToString();
        txtMaxTry.Text = exercise.MaxTimesOfTrying.ToString();
        txtPaperNum.Text = exercise.PaperNum.ToString();
        txtPassScore.Text = exercise.PassScore.ToString();
        txtStartDate.Text = exercise.StartDate.ToString("yyyy-MM-dd");
        txtEndDate.Text = exercise.EndDate.ToString("yyyy-MM-dd");

        rblIsShowAnswer.SelectedValue = exercise.IsShowAnswer.ToString();
        if (exercise.IsShowAnswer == 1)     //如果是，则有展示条件，否则默认为''
        {
            // The stored form is "pass,maxTry,date"; for example "1,0," ticks the pass box, leaves
            // max-try unticked and leaves the date box unticked.
            string[] setShowAnswerCondition = exercise.ShowAnswerCondition.Split(',');
            chkUntilPass.Checked = setShowAnswerCondition[0] == "1";
            chkUntilMaxTry.Checked = setShowAnswerCondition[1] == "1";
            // The date box is only changed when a third element exists.
            if (setShowAnswerCondition.Length > 2)
            {
                if (!string.IsNullOrEmpty(setShowAnswerCondition[2]))
                {
                    chkUntilDate.Checked = true;
                    txtShowDate.Text = setShowAnswerCondition[2];
                }
                else
                {
                    chkUntilDate.Checked = false;
                }
            }
        }

        txtQuesCreateFrom.Text = exercise.QuestionCreateTimeFrom.ToString("yyyy-MM-dd");
        txtQuesCreateUntil.Text = exercise.QuestionCreateTimeTo.ToString("yyyy-MM-dd");

        rblQuestionSource.SelectedValue = exercise.QuestionSource.ToString();

        // One flag per item, matched by position; with "1,0,1" the first and third items are
        // selected. More flags than items throws.
        string[] selectedValue = exercise.QuestionType.Split(',');
        cblQuestionType.DataBind();
        for (int i = 0; i < selectedValue.Length; i++)
        {
            this.cblQuestionType.Items[i].Selected = (selectedValue[i] == "1");
        }

        this.rblExerciseState.SelectedValue = exercise.State.ToString();
        setChaptersSelected(this.trvChapters.Nodes[0], exercise.Chapters);
    }
    /// <summary>
    /// 由界面控件初始化一个作业对象
    /// </summary>
    private Exercise getExerciseFromControl()
    {
        Exercise exercise = null;
        ExerciseLogic tempLogic = new ExerciseLogic();

        // Add builds a new record with a new GUID, the session teacher as creator and state 0.
        // Edit reloads the stored record so that fields this form does not show keep their values.
        // The method is only called from the add and edit branches of btnNext_Click.
        switch (editMode.ToLower())
        {
            case "add":
                TeacherBaseInfo loginUserInfo = WebSession.Teacher;
                exercise = new Exercise();
                exercise.ExerciseId = System.Guid.NewGuid();
                exercise.CreatorId = loginUserInfo.TeacherID;
                exercise.CreateName = loginUserInfo.RealName;
                exercise.CreateTime = DateTime.Now;
                exercise.CourseID = this.courseID;
                exercise.State = 0;

                break;
            case "edit":
                exercise = tempLogic.GetById(exerciseID);

                break;
            default:
                break;
        }

        exercise.ExerciseName = this.txtExerciseName.Text;
        exercise.ExerciseDesc = this.txtExerciseDesc.Text;
        exercise.ExerciseType = int.Parse(this.ddlExerciseType.SelectedValue);
        exercise.PaperBuildingMode = int.Parse(this.rblPaperBuildMode.SelectedValue);
        exercise.PaperLimitingTime = int.Parse(this.txtTimeLimit.Text);
        exercise.MaxTimesOfTrying = int.Parse(this.txtMaxTry.Text);
        exercise.PaperNum = int.Parse(this.txtPaperNum.Text);
        // These parses throw on text that is not numeric in the current culture.
        exercise.PassScore = float.Parse(this.txtPassScore.Text);


        DateTime exerciseStartDate = DateTime.Parse(this.txtStartDate.Text);
        DateTime exerciseEndDate = DateTime.Parse(this.txtEndDate.Text);

        // The start date is set to 00:00:00 and the end date to 23:59:59, so the whole last day is
        // included.
        exerciseStartDate = new DateTime(exerciseStartDate.Year, exerciseStartDate.Month, exerciseStartDate.Day, 0, 0, 0); ;
        exerciseEndDate = new DateTime(exerciseEndDate.Year, exerciseEndDate.Month, exerciseEndDate.Day, 23, 59, 59);


        exercise.StartDate = exerciseStartDate;
        exercise.EndDate = exerciseEndDate;

        //是否显示作业答案
        exercise.IsShowAnswer = int.Parse(this.rblIsShowAnswer.SelectedValue);

        string showAnswerCondition = "";
        // With pass ticked and the other two boxes unticked, the result is "1,0,"; a ticked date
        // box appends the date text.
        if (exercise.IsShowAnswer == 1) //如果显示，则设置条件
        {
            showAnswerCondition += this.chkUntilPass.Checked ? "1," : "0,";
            showAnswerCondition += this.chkUntilMaxTry.Checked ? "1," : "0,";
            showAnswerCondition += this.chkUntilDate.Checked ? this.txtShowDate.Text : "";
        }
        else
        {
            exercise.ShowAnswerCondition = "";
        }
        exercise.ShowAnswerCondition = showAnswerCondition;

        DateTime questionCreateFrom = DateTime.Parse(this.txtQuesCreateFrom.Text.Trim());
        DateTime questionCreateUntil = DateTime.Parse(this.txtQuesCreateUntil.Text.Trim());

        questionCreateFrom = new DateTime(questionCreateFrom.Year, questionCreateFrom.Month, questionCreateFrom.Day, 0, 0, 0);
        questionCreateUntil = new DateTime(questionCreateUntil.Year, questionCreateUntil.Month, questionCreateUntil.Day, 23, 59, 59);


        exercise.QuestionCreateTimeFrom = questionCreateFrom;
        exercise.QuestionCreateTimeTo = questionCreateUntil;

        exercise.QuestionSource = int.Parse(this.rblQuestionSource.SelectedValue);
        string questionType = "";
        // Writes one flag per item in list order, for example "1,0,1" after trimming. This is the
        // format setControlValueByExercise reads back.
        foreach (ListItem item in this.cblQuestionType.Items)
        {
            if (item.Selected)
            {
                questionType += "1,";
            }
            else
            {
                questionType += "0,";
            }
        }
        exercise.QuestionType = questionType.TrimEnd(',');

        // An empty string results when only a node with Value "0" is checked.
        exercise.Chapters = getChaptersString();

        return exercise;
    }
    #endregion
}
