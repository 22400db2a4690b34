/*
 * Parses the CourseId query string and passes it to SecurityUtility.TeacherCourseAuthenticate on
 * every request; the homework list itself is the page's user control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_OfflineHw_HwList : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        int courseId = int.Parse(Request.QueryString["CourseId"]);
        SecurityUtility.TeacherCourseAuthenticate(courseId);
    }
}
