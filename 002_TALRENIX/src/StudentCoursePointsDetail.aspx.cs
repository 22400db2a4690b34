/*
 * Shows one student's points records for a single course and points rule in a grid. On the first
 * request it reads the student, course and rule from the query string and checks that the teacher
 * may see the course. It then loads the records, captions the grid from the first row, logs a
 * history entry and binds. Every request also sends no-cache headers and a self-targeting base
 * tag.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Behavior;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.WebBase;


public partial class TeacherCenter_behavior_StudentCoursePointsDetail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the query and the binding.
        if (!IsPostBack)
        {
            PointsDetail();
        }
        Response.AppendHeader("Pragma", "No-Cache");
        Response.AppendHeader("Cache-Control", "No-Cache");
        Response.AppendHeader("Expires", "0");
        //弹出框中刷新时需加<base target='_self'/>，否则会打开新窗口
        Header.Controls.Add(new LiteralControl( "<base target='_self'/>"));
    }

    /// <summary>
    ///学员积分详细数据
    /// </summary>
    private void PointsDetail()
    {
        String StudentCode = Request.QueryString["StudentCode"];
        // A missing value becomes 0, and non-numeric text throws FormatException.
        int CourseID =Convert.ToInt32(Request.QueryString["CourseID"]);
        int PointsRuleID = Convert.ToInt32(Request.QueryString["PointsRuleID"]);
        //只能查看本人所教课程的学员积分
        SecurityUtility.TeacherCourseAuthenticate(CourseID);

        BehaviorLogic bev = new BehaviorLogic();
        DataTable dt= bev.GetStudentCoursePointsDetail(StudentCode, CourseID, PointsRuleID).Tables[0];

        // Name and login come from the first row, so the result needs at least one row.
        gw_StudentCoursePointsDetail.Caption = string.Format("<b>姓名：{0}&nbsp&nbsp&nbsp&nbsp&nbsp&nbsp 用户名：{1}&nbsp&nbsp&nbsp&nbsp&nbsp&nbsp 课程：{2}</b>", HttpUtility.HtmlEncode(dt.Rows[0]["RealName"].ToString()), HttpUtility.HtmlEncode(dt.Rows[0]["LoginName"].ToString()), new Tb_e_CourseLogic().GetCourseNameByCourseID(CourseID));

        // The current query string is stored so the history entry reopens this same student,
        // course and rule.
        torveza.Web.Platform.Tools.WebHistory.Add(new WebHistoryEntity(
"学员积分详细",
"学员积分详细",
"TeacherCenter/behavior/StudentCoursePointsDetail.aspx",
"_self",
Request.Url.Query));
        gw_StudentCoursePointsDetail.DataSource =  dt;
        gw_StudentCoursePointsDetail.DataBind();
    }
}
