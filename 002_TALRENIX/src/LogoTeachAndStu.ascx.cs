/*
 * Logo user control shared by teachers and students that chooses strLogo by user type on every
 * load. Teachers get whatever TeacherLogic.getUniversityCssByTeacherID returns for their user ID.
 * Everyone else gets "systemlogoSt" plus the session student's university code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teacher;

public class Ascx_LogoTeachAndStu : System.Web.UI.UserControl
{
    protected string strLogo = "systemlogoSt999999";
    protected void Page_Load(object sender, EventArgs e)
    {
         
        // Any user type other than Teacher takes the student branch, which reads
        // StudentSchoolInfomation.
        if (WebSession.User.UserType == UserTypeEnum.Teacher)
        {
            TeacherLogic LogoBLl = new TeacherLogic();
            strLogo = LogoBLl.getUniversityCssByTeacherID(WebSession.User.UserID);
        }
        else {
           string universityCode = WebSession.StudentSchoolInfomation.UniversityCode;
           strLogo = "systemlogoSt" + universityCode; 
        }
       
    }
}
