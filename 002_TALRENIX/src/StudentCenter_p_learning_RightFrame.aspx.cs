/*
 * Builds the right frame as HTML text: one table per course class of the student's learning
 * center, each listing all of that class's open courses with name links and remarks. ShowCourse
 * fetches the classes. ShowTable writes each class's header, column heads, rows and footer link
 * into one shared StringBuilder, and ShowOpenCourse adds a single course row. The finished text
 * goes into liCourseList, built only on the first request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessEntities.OpenCourse;
using System.Text;

public partial class StudentCenter_p_learning_RightFrame : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ShowCourse();
        }
    }

    private void ShowCourse()
    {
        string sCenterCode = string.Empty;

        sCenterCode = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.LcenterCode;
        // Without a center code the method throws, so the request fails instead of rendering an
        // empty frame.
        if (sCenterCode == null || sCenterCode == "")
        {
            throw new Exception("学习中心信息不详，请稍候再试或与管理员联系！");
        }

        DataTable dt = new DataTable();
        OpenCourseLogic ocl = new OpenCourseLogic();
        // This is the same call, with 2 and the center code, that CourseClassList uses, so both
        // pages show the same classes.
        dt = ocl.GetOpenCourseClassList(2, sCenterCode);
        if (dt.Rows.Count > 0)
        {
            StringBuilder sbOpencourse = new StringBuilder();
            string strClassName = string.Empty;
            string strClassCode = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strClassCode = dt.Rows[i]["ClassCode"].ToString();
                strClassName = dt.Rows[i]["ClassName"].ToString();
                ShowTable(sbOpencourse, strClassCode, strClassName, "listTab1");
            }
            liCourseList.Text = sbOpencourse.ToString();
        }
    }

    /// <summary>
    /// Appends one complete table for a class; the shared StringBuilder collects the tables in
    /// class order. The header link URL-encodes the name for the query string and HTML-encodes it
    /// for display. Each call runs its own course query, so N classes take N+1 queries in total.
    /// </summary>
    private void ShowTable(StringBuilder sbOpencourse, string strClassCode, string strClassName, string strStyle)
    {
        sbOpencourse.Append(string.Format("<table cellspacing=\"0\" cellpadding=\"0\" class=\"{0}\" align=\"center\">",strStyle));
        sbOpencourse.Append("<thead>");
        sbOpencourse.Append("<tr>");
        sbOpencourse.Append(string.Format("<th colspan=\"2\" align=\"left\">&nbsp;&nbsp;<a href=\"OpenCourseList.aspx?CourseClassCode={1}&CourseClassName={0}\" target=\"mainFrame\">专题：{2}</a></th>",Server.UrlEncode(strClassName),strClassCode,Server.HtmlEncode(strClassName)));
        sbOpencourse.Append("</tr>");
        sbOpencourse.Append("</thead>");
        sbOpencourse.Append("<tbody>");
        sbOpencourse.Append("<tr class=\"courseHead\">");
        sbOpencourse.Append("<td class=\"courseTit\">课程名称</td>");
        sbOpencourse.Append("<td class=\"courseView\">内容简介</td>");
        sbOpencourse.Append("</tr>");



        DataTable dtCourse = new DataTable();
        OpenCourseLogic ocl = new OpenCourseLogic();
        dtCourse = ocl.GetOpenCourseListByOpenCourseClassCode(strClassCode);
        string strCourseName = string.Empty;
        string strCourseID = string.Empty;
        string strUniversityName = string.Empty;
        string strRemark = string.Empty;
        int dCount = dtCourse.Rows.Count;

        for (int i = 0; i < dCount; i++)
        {
            // UPBUILDCOURSEID becomes the CourseID in the courseware link.
            strCourseID = dtCourse.Rows[i]["UPBUILDCOURSEID"].ToString();
            strCourseName = dtCourse.Rows[i]["CourseName"].ToString();
            strRemark = dtCourse.Rows[i]["REMARK"].ToString();
            ShowOpenCourse(sbOpencourse, strCourseID, strCourseName, strUniversityName, strRemark,strClassName);
        }

        sbOpencourse.Append("</tbody>");
        sbOpencourse.Append("<tfoot>");
        sbOpencourse.Append("<tr>");
        // This footer link is written for every class whatever its course count, whereas
        // CourseClass adds it only above five courses.
        sbOpencourse.Append(string.Format("<td colspan=\"2\"><a href=\"OpenCourseList.aspx?CourseClassCode={0}&CourseClassName={1}\" target=\"mainFrame\">更多...</a></td>",strClassCode,Server.UrlEncode(strClassName)));
        sbOpencourse.Append("</tr>");
        sbOpencourse.Append("</tfoot>");
        sbOpencourse.Append("</table>");
    }


    /// <summary>
    /// Writes one two-cell row: the HTML-encoded course name, linking to the courseware page with
    /// the course ID and URL-encoded class name, and the HTML-encoded remark.
    /// </summary>
    private void ShowOpenCourse(StringBuilder sbOpencourse, string strCourseID, string strCourseName, string strUniversityName, string strRemark, string strClassName)
    {
        sbOpencourse.Append("<tr>");
        sbOpencourse.Append(string.Format("<td><a href=\"OpenCourseWareListPLearning.aspx?CourseID={1}&CourseClassName={2}\" target=\"mainFrame\">{0}</a></td>", Server.HtmlEncode(strCourseName), strCourseID,Server.UrlEncode(strClassName)));
        sbOpencourse.Append(string.Format("<td>{0}</td>", Server.HtmlEncode(strRemark)));
        sbOpencourse.Append("</tr>");
    }
}
