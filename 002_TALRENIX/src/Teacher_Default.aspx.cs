/*
 * Lists a teacher's exercises in a paged grid filtered by university, course, exercise type and
 * paper mode, and sends each row action to an edit, view, delete, open/close, paper list or
 * student list page. Filter values and the page number travel in the query string. getParams reads
 * them into the fields on every request, and on the first request initControl pushes them back
 * into the drop-downs and grid after Page_Load has run. GetQueryUrl rebuilds that query from the
 * current drop-downs, and the navigation handlers URL-encode it with the grid page index as
 * BackUrl so the target page can return to the same view. The object data sources get the session
 * teacher's ID through their Selecting handlers.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using OEMSEWebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using OpenTestPaper.Configuration;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;

public partial class Teacher_Default : System.Web.UI.Page
{
    private string g_University;          //大学名称
    private string g_CourseName;          //课程名称
    private string g_ExerciseType;        //作业类型
    private string g_PaperMode;           //试卷类型

    /// <summary>
    /// Zero-based grid page index, set from the PageIndex query value in getParams and overwritten
    /// by the pager handler before it is applied to the grid.
    /// </summary>
    private int newPageIndex;
    private int g_courseID = 0;
    /// <summary>
    /// Cleared on the first request when the teacher's role code is "05", alongside hiding the add
    /// button.
    /// </summary>
    public bool _pVisible = true;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The role check runs only on the first request; on postbacks the button's Visible
            // setting is carried in view state.
            if (WebSession.Teacher.UserRoleCode == "05")
            {
                btn_AddExercise.Visible = false;
                _pVisible = false;
            }
        }
        // Runs on every request, so the filter fields and page index are filled before
        // Page_LoadComplete and the event handlers read them.
        getParams();
    }

    protected void Page_LoadComplete(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Applied only on the first request so postbacks keep the user's drop-down and grid
            // selections.
            initControl();
        }
    }



    private void getParams()
    {
        // Convert.ToInt32 turns a missing CourseID into 0.
        g_courseID = Convert.ToInt32(Request.QueryString["CourseID"]);

        //大学名称
        string s_University = Request.QueryString["University"];
        // A missing filter value becomes "" so that initControl skips it.
        g_University = (s_University == null ? "" : s_University);

        //课程名称
        string s_CourseName = Request.QueryString["CourseName"];
        g_CourseName = (s_CourseName == null ? "" : s_CourseName);

        //作业类型
        string s_ExerciseType = Request.QueryString["ExerciseType"];
        g_ExerciseType = (s_ExerciseType == null ? "" : s_ExerciseType);

        //试卷类型
        string s_PaperMode = Request.QueryString["PaperMode"];
        g_PaperMode = (s_PaperMode == null ? "" : s_PaperMode);

        if (Request.QueryString["PageIndex"] != null)
        {
            // A PageIndex value that is not an integer makes int.Parse throw.
            newPageIndex = int.Parse(Request.QueryString["PageIndex"].ToString());
        }
        else
        {
            newPageIndex = 0;
        }
    }

    protected void btn_AddExercise_Click(object sender, EventArgs e)
    {
        // The current page index is appended to BackUrl so the edit page can return to the same
        // grid page; for example, page index 2 adds "&PageIndex=2" after the filter query.
        int i_PageIndex = GV_ExerciseList.PageIndex;
        string PageIndex = i_PageIndex.ToString();
        // The whole back URL is encoded so its own & separators stay inside the BackUrl parameter
        // instead of splitting the outer query.
        string path = String.Format("HomeworkManage/AjaxHomeworkEdit.aspx?Mode=Add&CourseID={0}&BackUrl={1}", ddl_CourseName.SelectedValue, Server.UrlEncode(GetQueryUrl() + "&PageIndex=" + PageIndex));
        Response.Redirect(path.ToString());
    }

    protected void GV_ExerciseList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lab_State = (Label)e.Row.FindControl("lb_State");
            LinkButton lb_OpenClose = (LinkButton)e.Row.FindControl("lb_OpenClose");

            // The label arrives bound to the numeric state. 0 shows as closed with an open action,
            // and 1 shows as open with a close action; any other value keeps its number and leaves
            // the button text unchanged.
            int state = int.Parse(lab_State.Text);
            switch (state)
            {
                case 0:
                    lab_State.Text = " 关闭";
                    lb_OpenClose.Text = "打开";
                    break;
                case 1:
                    lab_State.Text = "打开";
                    lb_OpenClose.Text = "关闭";
                    break;
            }
        }
    }

    protected void lb_Modify_Command(object sender, CommandEventArgs e)
    {
        int i_PageIndex = GV_ExerciseList.PageIndex;
        string PageIndex = i_PageIndex.ToString();
        StringBuilder sb = new StringBuilder();
        sb.Append("HomeworkManage/AjaxHomeworkEdit.aspx?Mode=Edit&ExerciseID=" + e.CommandArgument.ToString());
        sb.Append("&BackUrl=" + Server.UrlEncode(GetQueryUrl() + "&PageIndex=" + PageIndex));

        Response.Redirect(sb.ToString());
    }

    protected void lb_Delete_Command(object sender, CommandEventArgs e)
    {
        // The exercise's test papers are removed before the exercise itself, then the grid rebinds
        // so the row disappears.
        Guid exerciseId = new Guid(e.CommandArgument.ToString());
        ExerciseLogic er_Logic = new ExerciseLogic();
        TestPaperLogic tp_Logic = new TestPaperLogic();
        tp_Logic.Remove(exerciseId);
        er_Logic.RemoveLogic(exerciseId);
        GV_ExerciseList.DataBind();
    }

    protected void lb_OpenClose_Command(object sender, CommandEventArgs e)
    {
        // The command argument is "exerciseId#state", where state is the current one; "…#1" closes
        // the exercise and "…#0" tries to open it.
        string[] args = e.CommandArgument.ToString().Split(new char[] { '#' });
        string exerciseId = args[0].ToString();
        Guid id = new Guid(args[0].ToString());
        int state = int.Parse(args[1].ToString());

        ExerciseLogic logic = new ExerciseLogic();

        Exercise entity = logic.GetById(new Guid(exerciseId));

        if (state == 1)
        {
            entity.State = 0;
        }
        else
        {
            TestPaperLogic tlogic = new TestPaperLogic();
            int RecordCount = 0;
            // Opening is refused with an exception unless at least one test paper is assigned to
            // the exercise.
            tlogic.GetPaperListByExerciseID(id, out RecordCount);
            if (RecordCount == 0)
            {
                throw new Exception("该作业还没有分配试卷，不能打开！");
            }

            entity.State = 1;
        }

        // The grid rebinds after saving so the row shows the new state.
        logic.Save(entity);
        GV_ExerciseList.DataBind();
    }

    protected void Query_Click(object sender, EventArgs e)
    {
        Response.Redirect(GetQueryUrl());
    }

    private string GetQueryUrl()
    {
        // Besides building the URL, this overwrites the filter fields with the current drop-down
        // values.
        g_University = ddl_University.SelectedValue;
        g_CourseName = ddl_CourseName.SelectedValue;
        g_ExerciseType = ddl_ExerciseType.SelectedValue;
        g_PaperMode = ddl_PaperMode.SelectedValue;

        StringBuilder sb = new StringBuilder();
        sb.Append("Default.aspx?University=" + g_University);
        sb.Append("&CourseName=" + g_CourseName);
        sb.Append("&ExerciseType=" + g_ExerciseType);
        sb.Append("&PaperMode=" + g_PaperMode);
        return sb.ToString();
    }

    protected void lb_ExerciseName_Command(object sender, CommandEventArgs e)
    {
        Response.Redirect("HomeworkManage/AjaxHomeworkEdit.aspx?Mode=ReadOnly&ExerciseID=" + e.CommandArgument.ToString());
    }


    /// <summary>
    /// Maps stored paper mode codes to display text: 1 is random, 2 is fixed, and anything else is
    /// an undefined type.
    /// </summary>
    protected string getStringPaperMode(int paperMode)
    {
        switch (paperMode)
        {
            case 1:
                return "随机";
            case 2:
                return "固定";
            default:
                return "未定义类型";
        }
    }

    /// <summary>
    /// Returns true only when HomeworkLogic.AllowEdit reports a record count of 0 for the exercise.
    /// </summary>
    protected bool allowDelete(string exerciseID)
    {
        int record;
        HomeworkLogic logic = new HomeworkLogic();
        logic.AllowEdit(new Guid(exerciseID), out record);
        if (record == 0)
        {
            return true;
        }
        return false;
    }
    protected void seePapers_Command(object sender, CommandEventArgs e)
    {
        this.Response.Redirect("HomeworkManage/TestPaperList.aspx?ExerciseID=" + e.CommandArgument.ToString());
    }
    protected void lb_StudentExercise_Command(object sender, CommandEventArgs e)
    {
        int i_PageIndex = GV_ExerciseList.PageIndex;
        string PageIndex = i_PageIndex.ToString();

        StringBuilder sb = new StringBuilder();

        sb.Append("HomeworkJudge/StudentList.aspx?CourseID=" + ddl_CourseName.SelectedValue.ToString() + "&ExerciseID=" + e.CommandArgument.ToString());
        sb.Append("&BackUrl=" + Server.UrlEncode(GetQueryUrl() + "&PageIndex=" + PageIndex));

        Response.Redirect(sb.ToString());
    }
    protected void DS_ExerciseList_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Supplies the session teacher's ID as the teacherId parameter of the exercise list query.
        e.InputParameters["teacherId"] = WebSession.Teacher.TeacherID;
    }
    protected void DS_CourseName_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["teacherId"] = WebSession.Teacher.TeacherID;
    }
    protected void ods_UniversityList_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["iTeacherId"] = WebSession.Teacher.TeacherID;
    }
    /// <summary>
    /// Reloads the course drop-down with this teacher's courses at the selected university. The
    /// Query and add buttons are enabled when at least one course is found and are otherwise left
    /// as they were.
    /// </summary>
    protected void ddl_University_SelectedIndexChanged(object sender, EventArgs e)
    {
        TeacherCourseLogic cLogic = new TeacherCourseLogic();
        DataTable dt = cLogic.GetCourseListByUniversityAndTeacherID(WebSession.Teacher.TeacherID, ddl_University.SelectedValue);
        ddl_CourseName.Items.Clear();
        ddl_CourseName.DataSource = dt;
        ddl_CourseName.DataValueField = "CourseID";
        ddl_CourseName.DataTextField = "CourseName";
        ddl_CourseName.DataBind();

        if(dt.Rows.Count<1)
        {
        }
        else
        {
            Query.Enabled = true;
            btn_AddExercise.Enabled = true;
        }
    }
    protected void ddl_University_DataBound(object sender, EventArgs e)
    {
        // Calling the change handler after the university list binds fills the course list for the
        // initially selected university.
        ddl_University_SelectedIndexChanged(sender, e);
    }

    private void initControl()
    {
        Utility.Cryptography.Rijndael rijndael = new Utility.Cryptography.Rijndael();

        //用户身份验证(解决返回课本页面再跳转无效问题)
        string loginName = rijndael.Encrypto(WebSession.Teacher.LoginName);
        string login_pas = rijndael.Encrypto(WebSession.Teacher.UserPassword);
        string courseResourceID = rijndael.Encrypto(g_courseID.ToString());
        string signature = rijndael.CreateSignature(WebSession.Teacher.LoginName + WebSession.Teacher.UserPassword + g_courseID.ToString());
        string hostUrl = ItemDBWeb.HostUrl;
        if (!hostUrl.EndsWith("/")) hostUrl += "/";
        string url = string.Format("{4}Portal.aspx?p1={0}&p2={1}&p3={2}&p4={3}", Server.UrlEncode(loginName), Server.UrlEncode(login_pas), Server.UrlEncode(courseResourceID), Server.UrlEncode(signature), hostUrl);

        // Only non-empty query values are applied, so a fresh visit keeps each drop-down's default
        // selection.
        if (g_University != "")
        {
            this.ddl_University.SelectedValue = g_University;
        }
        if (g_CourseName != "")
        {
            this.ddl_CourseName.SelectedValue = g_CourseName;
        }
        if (g_ExerciseType != "")
        {
            this.ddl_ExerciseType.SelectedValue = g_ExerciseType;
        }
        if (g_PaperMode != "")
        {
            this.ddl_PaperMode.SelectedValue = g_PaperMode;
        }

        //作业列表
        GV_ExerciseList.PageIndex = newPageIndex;
    }
    protected void GV_ExerciseList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView tb = (GridView)sender;
        // A page index of -1 is treated as the go-to-page button. The number typed in the pager
        // text box is 1-based, so typing 3 selects index 2. If the pager row is missing, the index
        // keeps its value from the query string.
        if (e.NewPageIndex == -1)
        {
            GridViewRow pagerRow = tb.BottomPagerRow;
            if (pagerRow != null)
            {
                TextBox txt = (TextBox)pagerRow.FindControl("PageGoIndexTb_e_OffLineJob");
                if (txt != null)
                {
                    if (int.TryParse(txt.Text, out newPageIndex))
                    {
                        newPageIndex--;
                    }
                    else
                    {
                        // Non-numeric input or a missing text box cancels the page change.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        else
        {
            newPageIndex = e.NewPageIndex;
        }
        // Clamps into the valid range: with 5 pages, typing 0 gives index 0 and typing 99 gives
        // index 4.
        newPageIndex = newPageIndex < 0 ? 0 : newPageIndex;
        newPageIndex = newPageIndex >= tb.PageCount ? tb.PageCount - 1 : newPageIndex;
        tb.PageIndex = newPageIndex;
    }
}
