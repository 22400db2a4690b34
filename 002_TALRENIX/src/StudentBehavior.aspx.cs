/*
 * On first load, binds the gwBeHavior grid to the behaviour records that
 * StudentCourseLogic.GetStudentBehavior returns for the session user's ID and student code.
 * Postbacks do not rebind the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StudentCourse;
using TALRENIX.LMS.BusinessEntities.User;

public partial class StudentCenter_StudentInfo_StudentBehavior : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int UserID =WebSession.User.UserID;
            string StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            StudentCourseLogic StudentCourseLogic = new StudentCourseLogic();
            gwBeHavior.DataSource = StudentCourseLogic.GetStudentBehavior(UserID, StudentCode);
            gwBeHavior.DataBind();

        }
    }
}
