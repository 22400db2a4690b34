/*
 * Shows one student's details as a vertical HTML table. On the first request it looks the student
 * up by the OpenStudentCardNo query value and writes one header/value row per result column into
 * lblStudentInfo.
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

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;

public partial class TeacherCenter_StudentInfo_StudentInfo : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["OpenStudentCardNo"] != null)
            {
                string strOpenStudentCardNo = Request.QueryString["OpenStudentCardNo"];

                StringBuilder sb = new StringBuilder();
                TeacherCourseLogic objTeacherCourseLogic = new TeacherCourseLogic();
                DataTable dt = objTeacherCourseLogic.GetStudentByOpenStudentCardNo(strOpenStudentCardNo);
                // Only a result with exactly one row is rendered; zero or several matches leave
                // the label untouched.
                if (dt.Rows.Count == 1)
                {
                    sb.Append("<table class='tabStyleLeftTit2'>");
                    for (int i = 0; i <= dt.Columns.Count - 1; i++)
                    {
                        sb.Append("<tr>");
                        sb.Append("<th>");
                        // Caption falls back to the column name when none is set, and it is
                        // appended as is. Cell values are HTML-encoded, and DBNull becomes an
                        // empty string.
                        sb.Append(dt.Columns[i].Caption).Append("：");
                        sb.Append("</th>");
                        sb.Append("<td>");
                        sb.Append(HttpUtility.HtmlEncode(dt.Rows[0][i].ToString()));
                        sb.Append("</td>");
                        sb.Append("</tr>");
                    }
                    sb.Append("</table>");
                    lblStudentInfo.Text = sb.ToString();
                }
            }
        }
    }
}
