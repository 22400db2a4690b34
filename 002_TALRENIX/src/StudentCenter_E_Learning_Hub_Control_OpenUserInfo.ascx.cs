/*
 * Shows the session student's real name and open student card number on first load, and logs the
 * user out to the login page when the logout link is clicked.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;

public partial class StudentCenter_E_Learning_Hub_Control_OpenUserInfo : System.Web.UI.UserControl
{
    protected string strWebRoot = "";
    protected string strEmail = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentBaseInfo studentObj = WebSession.Student;
            this.lblRealName.Text = studentObj.RealName;
            lblOpenStuNo.Text = studentObj.OpenStudentCardNo;
        }
    }

    protected void LinkButtonLogout_Click(object sender, EventArgs e)
    {
        SecurityUtility.LogoutToLogin();
    }
}
