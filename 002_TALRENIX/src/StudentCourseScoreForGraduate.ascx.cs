/*
 * Shows the logged-in student's selected courses for graduation review: on the first request it
 * reads the student code from the session, asks StudentGraduateLogic for a course table and binds
 * that table to the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.StudentGraduate;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.StudentCourse;
using TALRENIX.LMS.BusinessLogic.Teaching;

public class StudentCenter_Controls_StudentCourseScoreForGraduate : System.Web.UI.UserControl
{
    protected GridView gvCourseList;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string studentCode = WebSession.StudentSchoolInfomation.StudentCode;
            StudentGraduateLogic SGLogic = new StudentGraduateLogic();
            DataTable dt = SGLogic.GetSelectCourseByStuCode(studentCode);
            // A null table leaves the grid unbound, and postbacks skip this lookup entirely.
            if (dt != null)
            {
                gvCourseList.DataSource = dt;
                gvCourseList.DataBind();
            }
            
        }
    }
}
