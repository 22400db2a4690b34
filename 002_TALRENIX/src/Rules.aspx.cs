/*
 * Lets a teacher pick a paper-building rule for one exercise, check it against the item bank, and
 * then generate papers for that exercise. The first load reads the exercise id and back URL from
 * the query string and rejects teachers who do not hold the exercise's course. It then saves the
 * teacher in view state and binds the course's rules into a grid with checkboxes. Validating and
 * adding both read the first checked rule, convert the exercise's question-type flags into
 * item-bank type codes and call the remote Rules and TestPaper services. Adding then replaces the
 * exercise's stored papers with the generated ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using OEMSEWebBase;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using Exercise = SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.Exercise;
using ExerciseLogic = SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.ExerciseLogic;
using Rules = WebRreferences.ItemDB.Rules.Rules;
using TestPaper = SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.TestPaper;
using User = TALRENIX.LMS.BusinessEntities.User;
using WebUtil = OEMSEWebBase.WebUtil;
using TestPaperLogic = SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.TestPaperLogic;

/// <summary>
/// 这个页面用于作业的策略设置
/// </summary>
public partial class Teacher_Rules : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            
            getParams();
            checkPrivilage();

            if (!IsPostBack)//保护本页只允许老师以上级别访问。
            {
                if (WebSession.CurrentUserType != TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Teacher)//如果不是老师都无权限访问此页。
                {
                    WebUtil.ShowMessagePage("您没有权限访问该页面!");
                }
            }
            // Postback handlers read the teacher from here, so papers built later carry the
            // teacher captured on the first load.
            ViewState["Teacher"] = WebSession.Teacher;

            // Clears any exercise left in session; Bind_RulesList stores the current one right
            // after.
            Session.Add("Exercise", null);
            Bind_RulesList();
        }
    }

    private void getParams()
    {
        string strBackUrl = Request.QueryString["BackUrl"];
        // A BackUrl given in the query string wins; otherwise the exercise home page becomes the
        // target shown after papers are added.
        if (strBackUrl != null && strBackUrl != "")
        {
            ViewState["BackUrl"] = strBackUrl;
        }
        else
        {
            ViewState["BackUrl"] = "~/SOLRARIXExercise/Teacher/Default.aspx";
        }
    }

    private void checkPrivilage()
    {
        // The Guid constructor throws on a missing or malformed ExerciseID, so a bad link fails
        // here before any lookup.
        Guid exerciseId = new Guid(Request.QueryString["ExerciseID"]);
        ExerciseLogic exerciseLogic = new ExerciseLogic();
        Exercise exercise = exerciseLogic.GetExerciseById(exerciseId);

        TeacherCourseLogic logic = new TeacherCourseLogic();
        // The course list is filtered with a DataTable expression on CourseId; no matching row
        // means the teacher does not hold the exercise's course, and the exception below stops the
        // request.
        DataTable dTable_Course = logic.getCourseListByTeacherID(WebSession.Teacher.TeacherID);

        //如果老师没有该课程权限(用户的课程列表近不包含该课程)
        if(dTable_Course.Select("CourseId = " + exercise.CourseID).Length == 0)
        {
            throw new Exception("您没有权限浏览这个试卷，或者作业参数错误！");
        }

    }

    private void Bind_RulesList()
    {
        string exerciseID = Request.QueryString["ExerciseID"];
        ExerciseLogic exerciseLogic = new ExerciseLogic();
        
        Exercise exercise = exerciseLogic.GetById(new Guid(exerciseID));

        Session["Exercise"] = exercise;

        Rules rule = new Rules();
        DataSet rules = rule.GetRulesList(exercise.CourseID);

        // With no rules for the course nothing can be built, so both action buttons are hidden;
        // the validate button is shown again whenever rules exist.
        if (rules.Tables[0].Rows.Count == 0)
        {
            btn_AddPapers.Visible = false;
        }

        if (rules.Tables[0].Rows.Count == 0)
        {
            btn_ValidatePapers.Visible = false;
        }
        else
        {
            btn_ValidatePapers.Visible = true;
        }

        gv_RulesList.DataSource = rules;
        gv_RulesList.DataBind();
    }

    protected void gv_RulesList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header rows have a RowIndex of -1, so only the first data row is pre-checked, making the
        // first rule the default choice.
        if (e.Row.RowIndex == 0)//第一个radio为默认选择项
        {
            CheckBox cb_RuleSelect = (CheckBox)e.Row.FindControl("cb_RuleSelect");
            cb_RuleSelect.Checked = true;
        }

        if(e.Row.RowType == DataControlRowType.DataRow)
        {
            // Hovering the second cell shows the rule content through client script; single quotes
            // in the content are swapped for full-width ones so they cannot end the quoted
            // JavaScript argument.
            TableRow tr = e.Row;

            //为了显示策略的详细内容，加入鼠标事件。
            tr.Cells[1].Attributes.Add("onmouseover", string.Format("ShowQuestionContent('{0}')",gv_RulesList.DataKeys[e.Row.RowIndex]["RuleContent"].ToString().Replace("'","＇")));
            tr.Cells[1].Attributes.Add("onmouseout", "HideQuestionContent()");
        }
    }

    private string getRuleGuid()
    {
        string strRuleGuid = string.Empty;
        // Returns the RuleID data key of the first checked row, or an empty string when none is
        // checked; callers pass the result to new Guid, which throws on an empty string.
        foreach(GridViewRow gvr in gv_RulesList.Rows)
        {
            CheckBox cb_RuleSelect = (CheckBox)gvr.FindControl("cb_RuleSelect");
            if (cb_RuleSelect.Checked)
            {
                strRuleGuid = gv_RulesList.DataKeys[gvr.RowIndex]["RuleID"].ToString();
                break;
            }
        }

        return strRuleGuid;
    }
    /// <summary>
    /// 这个方法用于根据策略内容生成试卷
    /// </summary>
    /// <param name="ruleID"></param>
    private DataSet getPapers(Guid ruleID)
    {
        // Reloads the exercise by the query-string id rather than using the copy kept in session.
        SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.Exercise exercise = new ExerciseLogic().GetById(new Guid(Request.QueryString["ExerciseID"]));

        //根据业务规则，在每门课下面有一套对应的题目类型，课程中心里面定义有哪些类型，其他表（如Exercise）中必须完全包含这些类型，不能多，不能少。
        //因此取高校课程id所对应的题目类型。
        TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic logic_CourseLogic = new TALRENIX.LMS.BusinessLogic.Course.Tb_e_CourseLogic();
        // The course record is used only for its UniversityCode, which is passed to the paper
        // builder.
        TALRENIX.LMS.BusinessEntities.Course.Tb_e_Course course = logic_CourseLogic.GetById(exercise.CourseID);

        //从作业中获得本次作业的题目类型
        //由于历史原因，这里按题目类型的固定顺序，将题目序号转变成题库中的类型。
        string questionTypes = "";
        // QuestionType holds comma-separated flags in a fixed order; positions 0, 1 and 2 map to
        // item-bank types 3, 1 and 2, and only positions flagged "1" are joined. For example
        // "1,0,1" gives "3,2" and "0,1,1" gives "1,2".
        string[] questionType_int = exercise.QuestionType.Split(",".ToCharArray());
        for(int i = 0; i < questionType_int.Length; i ++)
        {
            string questionType = "";
            switch (i)
            {
                case 0:
                    questionType = "3";
                    break;
                case 1:
                    questionType = "1";
                    break;
                case 2:
                    questionType = "2";
                    break;
            }

            if (questionType_int[i].ToString() == "1")
            {
                if (questionTypes == "")
                {
                    questionTypes = questionType;
                }
                else
                {
                    questionTypes = questionTypes + "," + questionType;
                }
            }
   
        }

        WebRreferences.ItemDB.TestPaper.TestPaper tp = new WebRreferences.ItemDB.TestPaper.TestPaper();
        tp.Timeout = -1;
        // The source is passed as 1 when QuestionSource is 1 and as QuestionSource + 2 otherwise,
        // so 2 becomes 4 and 3 becomes 5, matching the switch in ExerciseValidate. The teacher's
        // login and real name come from view state.
        DataSet ds = tp.AutoBuildPaper(ruleID,exercise.Chapters,questionTypes,exercise.QuestionSource == 1 ? 1 : exercise.QuestionSource + 2,exercise.QuestionCreateTimeFrom,exercise.QuestionCreateTimeTo,
            course.UniversityCode,exercise.ExerciseType,((User.TeacherBaseInfo)ViewState["Teacher"]).LoginName,((User.TeacherBaseInfo)ViewState["Teacher"]).RealName
            ,exercise.ExerciseName,exercise.PaperLimitingTime,1,exercise.PaperNum);

        return ds;
    }

    private void AddPapers()
    {
        //添加试卷时，将原来的属于该作业的试卷全部删除。
        checkPrivilage();
        int mode;
        string exerciseID = Request.QueryString["ExerciseID"].ToString();
        TestPaperLogic testPaperLogic = new TestPaperLogic();
        // Existing papers and their mode are read before anything changes; mode 0 is treated as
        // the exercise having no papers yet.
        List<TestPaper> testPapers = testPaperLogic
            .GetPaperListByExerciseID(new Guid(exerciseID), out mode);

        //先取得所有将要生成的试卷，这个xml中的试卷已经可以保证是满足随机条件的了。
        DataSet ds = getPapers(new Guid(getRuleGuid()));
        //往testPaperInfo表中添加记录。
        List<TestPaper> testPaperList = new List<TestPaper>();
        OpenTestPaper.TestPaper opt = new OpenTestPaper.TestPaper();
        // Each row of the generated DataSet becomes one paper entity tied to this exercise;
        // DisplayCount must already be an int in the row, since it is unboxed directly.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            TestPaper tp = new TestPaper();
            tp.ExerciseId = new Guid(exerciseID);
            tp.TestPaperId = new Guid(dr["TestPaperID"].ToString());
            tp.TestPaperName = dr["TestPaperName"].ToString();
            tp.Mode = int.Parse(dr["Mode"].ToString());
            tp.TestPaperContent = dr["TestPaperContent"].ToString();
            tp.DisplayCount = (int)dr["DisplayCount"];

            // A missing DisplayTime falls back to the current time.
            if (DBNull.Value != dr["DisplayTime"])
            {
                tp.DisplayTime = Convert.ToDateTime(dr["DisplayTime"]);
            }
            else
            {
                tp.DisplayTime = DateTime.Now;
            }

            tp.CreatorId = ((User.TeacherBaseInfo)ViewState["Teacher"]).TeacherID;
            tp.CreateTime = DateTime.Now;
            tp.Creator = ((User.TeacherBaseInfo)ViewState["Teacher"]).RealName;

            testPaperList.Add(tp);
        }

        // New papers are generated before the old ones are removed, so a failure in the remote
        // build leaves the stored papers untouched; removal happens only for a non-zero mode.
        if (mode != 0) {
            testPaperLogic.Remove(testPapers);
        }
        testPaperLogic.Add(testPaperList);

        // The success message links back to the BackUrl saved on the first load.
        WebUtil.ShowMessagePage("操作成功！", ViewState["BackUrl"].ToString());
    }
    /// <summary>
    /// 这个方法用于验证作业的模式以及作业中的题目数量是否满足策略的需要。
    /// </summary>
    /// <returns></returns>
    private bool ExerciseValidate(out string result)
    {
        string exerciseID = Request.QueryString["ExerciseID"];
        ExerciseLogic exerciseLogic = new ExerciseLogic();
       
        Exercise exercise = exerciseLogic.GetById(new Guid(exerciseID));

        string ruleguid = getRuleGuid();
        // With no rule checked, the message page asking for a rule is shown.
        if (ruleguid == string.Empty)
        {
            WebUtil.ShowMessagePage("请选择策略！");//抛出没有选择策略的异常。
        }

        Guid ruleID = new Guid(ruleguid);

        //从作业中获得本次作业的题目类型
        //由于历史原因，这里按题目类型的固定顺序，将题目序号转变成题库中的类型。
        string questionTypes = "";
        string[] questionType_int = exercise.QuestionType.Split(",".ToCharArray());
        for (int i = 0; i < questionType_int.Length; i++)
        {
            string questionType = "";
            switch (i)
            {
                case 0:
                    questionType = "3";
                    break;
                case 1:
                    questionType = "1";
                    break;
                case 2:
                    questionType = "2";
                    break;
            }

            if (questionType_int[i].ToString() == "1")
            {
                if (questionTypes == "")
                {
                    questionTypes = questionType;
                }
                else
                {
                    questionTypes = questionTypes + "," + questionType;
                }
            }

        }

        string loginname = WebSession.Teacher.LoginName;
        int tyoe = 1;
        // Maps QuestionSource to the item-bank source code: 1 to 1, 2 to 4, 3 to 5; any other
        // value keeps the default 1.
        switch (exercise.QuestionSource)
        {
            case 1:
                tyoe = 1;
                break;
            case 2:
                tyoe = 4;
                break;
            case 3:
                tyoe = 5;
                break;
        }
                
        WebRreferences.ItemDB.Rules.Rules ruleserver = new WebRreferences.ItemDB.Rules.Rules();
        // CheckRule returns whether the rule can be met and fills result with the XML report that
        // the validate button displays.
        bool isvalide = ruleserver.CheckRule(
            ruleID, exercise.Chapters, 
            questionTypes,
            tyoe,
            loginname,
            exercise.QuestionCreateTimeFrom, exercise.QuestionCreateTimeTo, out result);
        return isvalide;
    }

    protected void btn_AddPapers_Click(object sender, EventArgs e)
    {
        AddPapers();
    }
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        // Returns to the exercise editor in edit mode for the same exercise, not to the saved
        // BackUrl.
        Response.Redirect("AjaxHomeworkEdit.aspx?Mode=Edit&ExerciseID=" + Request.QueryString["ExerciseID"]);
    }
    /// <summary>
    /// 选择完策略之后，需要验证一下。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_ValidatePapers_Click(object sender, EventArgs e)
    {
        // Swaps the rule list for the validation panel and its form buttons; an invalid rule
        // disables adding until the user goes back.
        pnl_RulesList.Visible = false;
        pnl_ExerciseValidate.Visible = true;
        pnl_ValidateButton.Visible = false;
        pnl_FormButton.Visible = true;
        string result = "";
        if (ExerciseValidate(out result))
        {
            lbl_Message.Text = "策略有效";
        }
        else
        {
            btn_AddPapers.Enabled = false;
            lbl_Message.Text = "策略无效！题库中试题数量不能满足策略要求数量，请重新调整策略或增加题库试题数量。";
        }
        xml_CheckResult.DocumentContent = result;
    }
    protected void btn_Back_Validate_Click(object sender, EventArgs e)
    {
        // Restores the rule list view and re-enables adding, undoing what validation changed.
        pnl_RulesList.Visible = true;
        pnl_ExerciseValidate.Visible = false;
        pnl_ValidateButton.Visible = true;
        pnl_FormButton.Visible = false;
        btn_AddPapers.Enabled = true;
    }
}
