/*
 * Lists the students' homework for one course exercise as a paged grid, with filters for learning
 * center, student info and homework state. Each filter value and the sort are kept in ViewState,
 * so paging postbacks repeat the same query. GetParam saves the current filter inputs and a state
 * number, and PageSet1.QueryChange then re-runs getDataSource with them. The first request loads
 * the learning-center list, shows submit and mark totals, and queries with state 2. The format
 * helpers that the grid calls read State to decide what to display.
 */
using System;
using System.Collections;
using System.Data;


using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;
using OEMSEWebBase;
using TALRENIX.LMS.Controls;

public partial class TeacherCenter_OnLineJob_Controls_StudentList : System.Web.UI.UserControl
{
    /// <summary>
    /// The int properties fall back to 0 when unset. The string properties below have no fallback
    /// and throw if read before GetParam has stored them.
    /// </summary>
    private int CourseExerciseID
    {
        get { if (ViewState["CourseExerciseID"] == null) { ViewState["CourseExerciseID"] = 0; } return (int)ViewState["CourseExerciseID"]; }
        set { ViewState["CourseExerciseID"] = value; }
    }

    private string LCenterCode
    {
        get { return ViewState["LCenterCode"].ToString(); }
        set { ViewState["LCenterCode"] = value; }
    }

    private string LCenterName
    {
        get { return ViewState["LCenterName"].ToString(); }
        set { ViewState["LCenterName"] = value; }
    }

    private int StudentInfoType
    {
        get { if (ViewState["StudentInfoType"] == null) { ViewState["StudentInfoType"] = 0; } return (int)ViewState["StudentInfoType"]; }
        set { ViewState["StudentInfoType"] = value; }
    }

    private string StudentInfo
    {
        get { return ViewState["StudentInfo"].ToString(); }
        set { ViewState["StudentInfo"] = value; }
    }

    /// <summary>
    /// State is public and read during binding by FormatMarkTime and SumScore, so it must match the
    /// state that the rows were queried with.
    /// </summary>
    public int State
    {
        get { if (ViewState["State"] == null) { ViewState["State"] = 0; } return (int)ViewState["State"]; }
        set { ViewState["State"] = value; }
    }

    private string Sort
    {
        get { return ViewState["Sort"].ToString(); }
        set { ViewState["Sort"] = value; }
    }

    private int TeacherID
    {
        get { if (ViewState["TeacherID"] == null) { ViewState["TeacherID"] = 0; } return (int)ViewState["TeacherID"]; }
        set { ViewState["TeacherID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        // The pager is wired on every request, before the IsPostBack branch, so paging on
        // postbacks still has the grid and the data callback.
        PageSet1.pageInit(GridViewList, getDataSource);
        if (!IsPostBack)
        {
            //判断用户权限
            if (WebSession.CurrentUserType != TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Teacher)
            {
                OEMSEWebBase.WebUtil.ShowMessagePage("您没有权限访问该页面!");
            }
            //取得课程作业编号参数
            if (Request.QueryString["CourseExerciseID"] != null)
            {
                // int.Parse throws on an empty or non-numeric value; a missing parameter throws
                // below.
                CourseExerciseID = int.Parse(Request.QueryString["CourseExerciseID"]);
                InitControl();
            }
            else
            {
                throw new Exception("参数不正确。");
            }

            //不同状态下的作业份数
            Online_r_CourseExerciseLogic cel = new Online_r_CourseExerciseLogic();
            // Rows[0] is read directly, so this needs GetStudentNumByState to return at least one
            // row.
            DataTable dt = cel.GetStudentNumByState(CourseExerciseID);
            liStudentNumInfo.Text = string.Format("<b>提交人次总计：<font color=red size=3>{0}</font> 已批阅人次总计：<font color=red size=3>{1}</font></b>"
                 , dt.Rows[0]["SubmitNum"].ToString(), dt.Rows[0]["MarkNum"].ToString());
            
            // GetParam must run before QueryChange, because getDataSource reads the string
            // filters, which have no fallback and would throw if unset.
            GetParam(2);
            PageSet1.QueryChange();
        }
    }


    private void InitControl()
    {
        InitLcenter("");
    }

    private void InitLcenter(string lCenterName)
    {
        Online_r_CourseExerciseLogic cel = new Online_r_CourseExerciseLogic();
        Online_r_CourseExercise cele = cel.GetById(CourseExerciseID);
        LearningCenterLogic lcLogic = new LearningCenterLogic();
        // The learning centers are filtered by the name typed, the exercise's course and the
        // current teacher.
        ddl_Lcenter.DataSource = lcLogic.GetLCenterListByName(lCenterName, cele.CourseID, WebSession.Teacher.TeacherID);
        ddl_Lcenter.DataTextField = "LcenterName";
        ddl_Lcenter.DataValueField = "LcenterCode";
        ddl_Lcenter.DataBind();
        // "全部" with an empty value is inserted after DataBind so binding does not remove it;
        // choosing it stores "" as LCenterCode.
        ddl_Lcenter.Items.Insert(0, new ListItem("全部", ""));
    }

    /// <summary>
    /// This is the pager's callback. It passes the ViewState filters, the page index and the page
    /// size to the homework query, which returns the total row count through the out parameter, and
    /// then wraps the table for the current page.
    /// </summary>
    private IList getDataSource(int pageIndex, int pageSize, out int totalRecords)
    {
        Online_r_HomeworkLogic hLogic = new Online_r_HomeworkLogic();
        DataTable dt = hLogic.GetCourseExerciseStudentList(CourseExerciseID, LCenterName, LCenterCode, StudentInfoType, StudentInfo, State, pageIndex, pageSize, Sort, TeacherID, out totalRecords);

        TALRENIX.LMS.Controls.Public.PageDataSourceProvider pdp = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dt, pageIndex, pageSize);
        return pdp.PageDataSource;
    }

    /// <summary>
    /// An empty or null time shows "--"; otherwise the value must parse as a date, or
    /// DateTime.Parse throws.
    /// </summary>
    protected string FormatSubmitTime(string SubmitTime)
    {
        if (string.IsNullOrEmpty(SubmitTime))
        {
            return "--";
        }
        return DateTime.Parse(SubmitTime).ToShortDateString();
    }

    protected string FormatMarkTime(string MarkTime)
    {
        // For state 1 or 2 no mark time is shown, whatever value the row holds.
        if (State == 1 || State == 2)
        {
            return "--";
        }

        if (string.IsNullOrEmpty(MarkTime))
        {
            return "--";
        }
        return DateTime.Parse(MarkTime).ToShortDateString();
    }

    /// <summary>
    /// Adds the two scores as floats, treating an empty value as 0. For example, "3.5" and "" give
    /// 3.5, and "60" and "30" give "90". States 1 and 2 show "--" instead.
    /// </summary>
    protected string SumScore(string SubjectiveScore, string ObjectiveScore)
    {
        if (State == 1 || State == 2)
        {
            return "--";
        }

        float iSubjective = 0;
        float iObjective = 0;
        float iSum = 0;

        if (!string.IsNullOrEmpty(SubjectiveScore))
        {
            iSubjective = Convert.ToSingle(SubjectiveScore);
        }
        if (!string.IsNullOrEmpty(ObjectiveScore))
        {
            iObjective = Convert.ToSingle(ObjectiveScore);
        }
        iSum = iSubjective + iObjective;

        return iSum.ToString();
    }

    /// <summary>
    /// Saves the current filter inputs and the given state into ViewState, so later page changes
    /// reuse them. Sort is "SubmitTime" only for state 2 and empty for every other state.
    /// </summary>
    private void GetParam(int homeWorkState)
    {
        LCenterName = txt_LCenterName.Text;
        LCenterCode = ddl_Lcenter.SelectedValue;
        StudentInfoType = int.Parse(ddl_StudentInfoType.SelectedValue);
        StudentInfo = txt_StudentInfo.Text;
        State = homeWorkState;
        if (homeWorkState == 2)
        {
            Sort = "SubmitTime";
        }
        else
        {
            Sort = "";
        }
        TeacherID = WebSession.Teacher.TeacherID;
    }

    /// <summary>
    /// Re-queries with the values last saved by GetParam; the filter boxes are not read again here.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
    protected void txt_LCenterName_TextChanged(object sender, EventArgs e)
    {
        // Rebinding resets the dropdown to "全部" at index 0, so a center chosen earlier is no
        // longer selected.
        InitLcenter(txt_LCenterName.Text);
    }

    protected void lbtnUnScore_Click(object sender, EventArgs e)
    {
        // Each link button saves the filters with its own state number (2, 3 or 4) before
        // re-querying, and that number also decides how the format helpers show times and scores.
        GetParam(2);
        PageSet1.QueryChange();
    }
    protected void lbtnSaveScore_Click(object sender, EventArgs e)
    {
        GetParam(3);
        PageSet1.QueryChange();
    }
    protected void lbtnSubmitScore_Click(object sender, EventArgs e)
    {
        GetParam(4);
        PageSet1.QueryChange();
    }
}
