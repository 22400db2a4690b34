/*
 * On first load, renders every open-course class as its own HTML table in liCourseList. ShowCourse
 * iterates the classes and alternates two styles. ShowTable writes a header link to the class's
 * course list, a fixed number of course rows and a footer "more" link, and ShowOpenCourse writes
 * one course row. All three share one StringBuilder and must nest in that order for each table's
 * tags to close. Postbacks skip the rebuild.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessEntities.OpenCourse;


public partial class StudentCenter_kjbCourseWare_RightFrame : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ShowCourse(); 
        }
    }

    #region 页面加载,绑定课程列表
    private void ShowCourse()
    {
        DataTable dtOpenCourseClassList = new DataTable();
        OpenCourseLogic openLogic = new OpenCourseLogic();
        // Fixed arguments 1 and an empty string select the class list. An empty result leaves
        // liCourseList unassigned.
        dtOpenCourseClassList = openLogic.GetOpenCourseClassList(1, "");

        if (dtOpenCourseClassList.Rows.Count > 0)
        {
            StringBuilder sbCourseListCoutent = new StringBuilder();
            string classCode = string.Empty;
            string strClassName = string.Empty;

            int temp = 0; int remainder = 0;
            for (int i = 0; i < dtOpenCourseClassList.Rows.Count; i++)
            {
                classCode = dtOpenCourseClassList.Rows[i]["ClassCode"].ToString();
                strClassName = dtOpenCourseClassList.Rows[i]["ClassName"].ToString();

                // For example, index 3 gives remainder 1 and so the listTab2 style, while index 4
                // gives remainder 0 and listTab1.
                temp = Math.DivRem(i, 2, out remainder);
                if (remainder == 0)
                {
                    ShowTable(sbCourseListCoutent, classCode, strClassName, "listTab1");
                }
                else
                {
                    ShowTable(sbCourseListCoutent, classCode, strClassName, "listTab2");
                }
            }
            liCourseList.Text = sbCourseListCoutent.ToString();
        }
    }
    private void ShowTable(StringBuilder sbOpencourse,string strClassCode,string strClassName ,string strStyle)
    {
        sbOpencourse.Append(string.Format("<table cellspacing=\"0\" cellpadding=\"0\" class=\"{0}\">",strStyle));
        sbOpencourse.Append("<thead>");
        sbOpencourse.Append("<tr>");
        // The class name appears URL-encoded in the query string and HTML-encoded as the link
        // text, while the class code is inserted as is.
        sbOpencourse.Append(string.Format("<th colspan=\"2\"><a href=\"..\\CourseWare/OpenCourseList.aspx?CourseClassCode={1}&CourseClassName={0}\" target=\"mainFrame\">{2}</a></th>",Server.UrlEncode(strClassName),strClassCode, Server.HtmlEncode(strClassName)));
        sbOpencourse.Append("</tr>");
        sbOpencourse.Append("</thead>");
        sbOpencourse.Append("<tbody>");
        sbOpencourse.Append("<tr class=\"courseHead\">");
        sbOpencourse.Append("<td class=\"courseTit\">课程名称</td>");
        sbOpencourse.Append("<td class=\"courseView\">课程来源</td>");
        sbOpencourse.Append("</tr>");

        DataTable dtOpenCourseList = new DataTable();
        OpenCourseLogic openLogic = new OpenCourseLogic();
        dtOpenCourseList= openLogic.GetOpenCourseListByOpenCourseClassCode(strClassCode);

        string strCourseName = string.Empty;
        string strCourseID = string.Empty;
        string strUniversityName = string.Empty;
        int courseRow = dtOpenCourseList.Rows.Count;
        // Pads every table to exactly WebUtility.OpenCourseNum rows. With a limit of 6 and 2
        // courses, four empty rows follow the real ones. Courses past the limit are reached only
        // through the footer link.
        for (int i = 0; i < WebUtility.OpenCourseNum; i++)
        {
            if (i < courseRow)
            {
                strCourseID = dtOpenCourseList.Rows[i]["UPBUILDCOURSEID"].ToString();
                strCourseName = dtOpenCourseList.Rows[i]["CourseName"].ToString();
                strUniversityName = dtOpenCourseList.Rows[i]["UniversityName"].ToString();
            }
            else
            {
                strCourseID = string.Empty;
                strCourseName = string.Empty;
                strUniversityName = string.Empty;
            }
            ShowOpenCourse(sbOpencourse, strCourseID, strCourseName, strUniversityName);
        }

        sbOpencourse.Append("</tbody>");
        sbOpencourse.Append("<tfoot>");
        sbOpencourse.Append("<tr>");
        // The footer link opens the same list page with the same query keys as the header link;
        // only the format placeholders are in swapped order.
        sbOpencourse.Append(string.Format("<td colspan=\"2\"><a href=\"..\\CourseWare/OpenCourseList.aspx?CourseClassCode={0}&CourseClassName={1}\" target=\"mainFrame\">更多...</a></td>", strClassCode,Server.UrlEncode(strClassName)));
        sbOpencourse.Append("</tr>");
        sbOpencourse.Append("</tfoot>");
        sbOpencourse.Append("</table>");
    }
    /// <summary>
    /// Writes one course row with the name and university HTML-encoded and the id URL-encoded. The
    /// empty padding values give an empty row.
    /// </summary>
    private void ShowOpenCourse(StringBuilder sbOpencourse, string strCourseID, string strCourseName, string strUniversityName)
    {
        sbOpencourse.Append("<tr>");
        sbOpencourse.Append(string.Format("<th><a href=\"..\\CourseWare/OpenCourseWareList.aspx?CourseID={1}\" target=\"mainFrame\">{0}</a></th>", Server.HtmlEncode(strCourseName), Server.UrlEncode(strCourseID)));
        sbOpencourse.Append(string.Format("<td>{0}</td>", Server.HtmlEncode(strUniversityName)));
        sbOpencourse.Append("</tr>");
    }
    #endregion
}
