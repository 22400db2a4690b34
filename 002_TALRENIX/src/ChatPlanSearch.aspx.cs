/*
 * Lets a teacher search chat plans. It builds a SQL condition fragment from the search controls
 * and hands it to the CourseChatSearch1 control through its Filter property. On the first request,
 * initPage fills the university, course and chat-type lists and the date boxes for the session's
 * teacher, and then one search runs at once with those defaults. The teacher object is kept in
 * ViewState, so a later change of university can reload the matching courses without reading the
 * session again.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.Teaching;

public partial class ChatPlanSearch : BasePage
{
    private string strCriteria = "";
    /// <summary>
    /// Kept in ViewState so it survives postbacks. initPage sets it, and a read before that returns
    /// null. The stored object must be serializable for ViewState to hold it.
    /// </summary>
    private TeacherBaseInfo Teacher
    {
        get
        {
            return (TeacherBaseInfo)ViewState["Teacher"];
        }
        set
        {
            ViewState["Teacher"] = value;
        }
    }
    private bool IsManager
    {
        get
        {
            // Reads as false until a value has been stored.
            if (ViewState["_IsManager"] == null)
                return false;
            return (bool)ViewState["_IsManager"];
        }
        set
        {
            ViewState["_IsManager"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            initPage();
            // Runs the search once on first load, so results show with the default filter before
            // the user clicks anything.
            btnSearch_Click(sender, e);
        }
    }
    private static string SqlNumber(string value)
    {
        int number;
        // Returns the text unchanged only when it parses as an int, and otherwise "-1", the value
        // each numeric filter below treats as no restriction. For example, "abc" becomes "-1".
        return int.TryParse(value, out number) ? value : "-1";
    }
    private static string SqlText(string value)
    {
        // Doubles each single quote so the value can sit inside a quoted SQL literal. Null passes
        // through unchanged.
        return value == null ? value : value.Replace("'", "''");
    }
    private string getCriteria()
    {
        DateTime beginDate;
        DateTime endDate;
        string strTitle = SqlText(txtTitle.Text);
        string chatTypeCode = SqlNumber(ddlChatType.SelectedValue);
        string Status = SqlNumber(ddlStatus.SelectedValue);
        StringBuilder criteriaString = new StringBuilder();
        string universityCode = SqlText(ddlUniversity.SelectedValue);
        string strCourseID = SqlNumber(ddlCourse.SelectedValue);

        // An empty or unparseable begin date falls back to now, and an end date to now plus one
        // day. This is the same window initPage writes into the boxes.
        if (BeginDate.Text == "")
        {
            beginDate = System.DateTime.Now;
        }
        else
        {
            if (!DateTime.TryParse(BeginDate.Text, out beginDate))
                beginDate = System.DateTime.Now;
        }
        if (EndDate.Text == "")
        {
            endDate = System.DateTime.Now.AddDays(1);
        }
        else
        {
            if (!DateTime.TryParse(EndDate.Text, out endDate))
                endDate = System.DateTime.Now.AddDays(1);
        }
        // Each clause begins with "and", so the result has to follow another condition. A -1 value
        // makes its own test true: Status -1 gives "(-1=-1 or Status=-1)", which matches every
        // row, while 2 gives "(2=-1 or Status=2)".
        criteriaString.Append(string.Format("and ({0}=-1 or Status={0})", Status));
        criteriaString.Append(string.Format(" and ({0}=-1 or ChatTypeCode='{0}')", chatTypeCode));
        // A plan matches when it starts inside the window or when its end, BeginTime plus ChatSpan
        // minutes, falls inside it. The dates are written in the default DateTime format of the
        // server's culture.
        criteriaString.Append(string.Format(" and (BeginTime between '{0}' and '{1}'", beginDate, endDate));
        criteriaString.Append(string.Format(" or dateadd(n,ChatSpan,BeginTime) between '{0}' and '{1}')", beginDate, endDate));
        criteriaString.Append(string.Format(" and ChatTitle like '%{0}%'", strTitle));
        // Limits results to courses the logged-in user teaches at the selected university, and to
        // the chosen course unless that value is -1.
        criteriaString.Append(string.Format(" and CourseID in (Select courseID from vw_TeacherUniversityCourse where UniversityCode='{2}' and teacherID={0} and (courseID={1} or {1}=-1))", WebSession.User.UserID, strCourseID, universityCode));
        return criteriaString.ToString();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        CourseChatSearch1.Filter = getCriteria();
    }
    protected void GridViewTb_e_ChatPlan_Sorting(object sender, GridViewSortEventArgs e)
    {
    }
    private void initPage()
    {
        Teacher = WebSession.Teacher;
        int TeacherID = Teacher.TeacherID;

        UniversityLogic logic = new UniversityLogic();
        DataTable dt = logic.getUniversitysByTeacherID(TeacherID);
        ddlUniversity.DataSource = dt;
        ddlUniversity.DataValueField = "UniversityCode";
        ddlUniversity.DataTextField = "UniversityName";
        ddlUniversity.DataBind();
        // After binding, SelectedValue is the first university's code, or an empty string when the
        // teacher has none.
        string strUniversityCode = ddlUniversity.SelectedValue;
        initCourseInfo(TeacherID, strUniversityCode);
        //获取聊天方式
        ddlChatType.DataSource = ObjectDataSource_ChatType;
        ddlChatType.DataTextField = "ChatTypeName";
        ddlChatType.DataValueField = "ChatTypeCode";
        ddlChatType.DataBind();
        // The -1 entry is the "all types" choice that getCriteria turns into an always-true test.
        ddlChatType.Items.Insert(0, new ListItem("全部", "-1"));
        BeginDate.Text = System.DateTime.Now.ToString();
        EndDate.Text = System.DateTime.Now.AddDays(1).ToString();
    }
    /// <summary>
    /// 初始化课程名称
    /// </summary>
    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
        // With no university, the list is only cleared; otherwise it is rebound from the teacher's
        // courses at that university. Either way, the -1 "all courses" entry is put first.
        if (strUniversityCode == "")
            ddlCourse.Items.Clear();
        else
        {
            TeacherCourseLogic logic = new TeacherCourseLogic();
            DataTable dt = logic.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode);
            ddlCourse.DataSource = dt;
            ddlCourse.DataValueField = "CourseID";
            ddlCourse.DataTextField = "CourseName";
            ddlCourse.DataBind();
        }
        ddlCourse.Items.Insert(0, new ListItem("全部", "-1"));
    }

    protected void ddlUniversity_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strUniversityCode = ddlUniversity.SelectedValue;
        // Uses the Teacher that initPage stored in ViewState, since this handler runs only on
        // postback.
        initCourseInfo(Teacher.TeacherID, strUniversityCode);
    }
}
