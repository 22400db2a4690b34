/*
 * Builds the open-course panel of the right frame as one HTML string. ShowCourse fetches the
 * course classes and calls ShowTable for each, alternating the listTab1 and listTab2 styles.
 * ShowTable writes a table with a header link to the class, a fixed number of course rows filled
 * by ShowOpenCourse, and a footer link to the full list. The result goes into a literal on first
 * load only.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using System.Text;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessEntities.OpenCourse;

public partial class StudentCenter_E_Learning_Hub_RightFrame  : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //加载公开课
            ShowCourse();            
        }
    }

    #region 加载公开课
    /// <summary>
    /// 加载公开课
    /// </summary>
    private void ShowCourse()
    {

        System.Data.DataTable dtOpenCourseClass = new System.Data.DataTable();
        OpenCourseLogic openCourseObj = new OpenCourseLogic();
        // An empty class list leaves the literal untouched.
        dtOpenCourseClass = openCourseObj.GetOpenCourseClassList(1, "");
        if (dtOpenCourseClass.Rows.Count > 0)
        {
            StringBuilder sbOpenCourse = new StringBuilder();
            string strOpenCourseClassCode = string.Empty;
            string strOpenCourseClassName = string.Empty;
            int remainder;
            for (int i = 0; i < dtOpenCourseClass.Rows.Count; i++)
            {
                strOpenCourseClassCode = dtOpenCourseClass.Rows[i]["ClassCode"].ToString();
                strOpenCourseClassName = dtOpenCourseClass.Rows[i]["ClassName"].ToString();

                // Even indexes get listTab1 and odd ones listTab2, so classes 0, 1, 2 use
                // listTab1, listTab2, listTab1.
                Math.DivRem(i, 2, out remainder);
                if (remainder == 0)
                {
                    //生成一个课程分类模板
                    ShowTable(sbOpenCourse, strOpenCourseClassCode, strOpenCourseClassName, "listTab1");
                }
                else
                {
                    //生成一个课程分类模板
                    ShowTable(sbOpenCourse, strOpenCourseClassCode, strOpenCourseClassName, "listTab2");
                }
            }
            //加载公开课程
            this.liCourseList.Text = sbOpenCourse.ToString();
        }
    }
    /// <summary>
    /// 生成一个课程分类模板
    /// </summary>
    /// <param name="strClassName"></param>
    /// <param name="strStyle"></param>
    private void ShowTable(StringBuilder sbOpencourse, string strClassCode, string strClassName, string strStyle)
    {

        // Each call appends one complete table for a class and queries that class's courses
        // itself, giving one query per class.
        sbOpencourse.Append(string.Format("<table cellspacing=\"0\" cellpadding=\"0\" class=\"{0}\">", strStyle));
        sbOpencourse.Append("<thead>");
        sbOpencourse.Append("<tr>");
        // Code and name are URL-encoded for the query string and the name is HTML-encoded for the
        // link text; the format places the code at {1} and the name at {0}.
        sbOpencourse.Append(string.Format("<th colspan=\"2\"><a href=\"..\\CourseWare/OpenCourseList.aspx?CourseClassCode={1}&CourseClassName={0}\" target=\"mainFrame\">{2}</a></th>", HttpUtility.UrlEncode(strClassName), HttpUtility.UrlEncode(strClassCode), HttpUtility.HtmlEncode(strClassName)));
        sbOpencourse.Append("</tr>");
        sbOpencourse.Append("</thead>");
        sbOpencourse.Append("<tbody>");
        sbOpencourse.Append("<tr class=\"courseHead\">");
        sbOpencourse.Append("<td class=\"courseTit\">课程名称</td>");
        sbOpencourse.Append("<td class=\"courseView\">课程来源</td>");
        sbOpencourse.Append("</tr>");
        //加载课程信息     

        System.Data.DataTable dtOpenCourse = new System.Data.DataTable();
        OpenCourseLogic openCourseObj = new OpenCourseLogic();
        dtOpenCourse = openCourseObj.GetOpenCourseListByOpenCourseClassCode(strClassCode);
        //课程ID
        string strCourseID = string.Empty;
        //课程名称
        string strCourseName = string.Empty;
        //学校
        string strUniversityName = string.Empty;
        //课程数
        int rows = dtOpenCourse.Rows.Count;
        //预留的 同门类别课程个数
        for (int i = 0; i < WebUtility.OpenCourseNum; i++)
        {
            // The loop always writes WebUtility.OpenCourseNum rows: courses beyond that count are
            // not shown, and missing ones become rows with empty values. With a limit of 5 and 3
            // courses, rows 4 and 5 are blank.
            if (i < rows)
            {
                strCourseID = dtOpenCourse.Rows[i]["UPBUILDCOURSEID"].ToString();
                strCourseName = dtOpenCourse.Rows[i]["CourseName"].ToString();
                strUniversityName = dtOpenCourse.Rows[i]["UniversityName"].ToString();
            }
            else
            {
                strCourseID = string.Empty;
                strCourseName = string.Empty;
                strUniversityName = string.Empty;

            }

            // Blank rows still go through ShowOpenCourse, so they carry a link with an empty
            // CourseID.
            ShowOpenCourse(sbOpencourse, strCourseID, strCourseName, strUniversityName);

        }

        sbOpencourse.Append("</tbody>");
        sbOpencourse.Append("<tfoot>");
        sbOpencourse.Append("<tr>");
        // The footer repeats the class link with the parameters in code, name order.
        sbOpencourse.Append(string.Format("<td colspan=\"2\"><a href=\"..\\CourseWare/OpenCourseList.aspx?CourseClassCode={0}&CourseClassName={1}\" target=\"mainFrame\">更多...</a></td>", HttpUtility.UrlEncode(strClassCode), HttpUtility.UrlEncode(strClassName)));
        sbOpencourse.Append("</tr>");
        sbOpencourse.Append("</tfoot>");
        sbOpencourse.Append("</table>");
    }
    /// <summary>
    /// 生成一个课程
    /// </summary>
    /// <param name="strCourseName"></param>
    /// <param name="strUniversityName"></param>
    private void ShowOpenCourse(StringBuilder sbOpencourse, string strCourseID, string strCourseName, string strUniversityName)
    {

        // Writes one row: the encoded course name linking to the courseware list page in the main
        // frame, with UPBUILDCOURSEID as CourseID, and the encoded university name.
        sbOpencourse.Append("<tr>");
        sbOpencourse.Append(string.Format("<th><a href=\"..\\CourseWare/OpenCourseWareList.aspx?CourseID={1}\" target=\"mainFrame\">{0}</a></th>", HttpUtility.HtmlEncode(strCourseName), HttpUtility.UrlEncode(strCourseID)));
        sbOpencourse.Append(string.Format("<td>{0}</td>", HttpUtility.HtmlEncode(strUniversityName)));
        sbOpencourse.Append("</tr>");
    }
    #endregion
}
