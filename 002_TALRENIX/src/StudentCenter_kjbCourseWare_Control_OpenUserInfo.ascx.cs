/*
 * On first load, fills two labels with the current student's real name and open student card
 * number. A logout link hands control to SecurityUtility.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_kjbCourseWare_Control_OpenUserInfo : System.Web.UI.UserControl
{
    protected string strWebRoot = "";
    protected string strEmail = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo currentstudent = WebSession.Student;
            this.lblRealName.Text=currentstudent.RealName;
            lblOpenStuNo.Text = currentstudent.OpenStudentCardNo;
        }
    }
    /// <summary>
    /// Logout is left entirely to SecurityUtility.LogoutToLogin; this control clears nothing itself
    /// first.
    /// </summary>
    protected void LinkButtonLogout_Click(object sender, EventArgs e)
    {
        SecurityUtility.LogoutToLogin();
    }
}
