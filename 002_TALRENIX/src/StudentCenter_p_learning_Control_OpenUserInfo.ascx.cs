/*
 * Shows the signed-in student's real name and open student card number, filled only on the first
 * request, and offers a logout button that hands off to SecurityUtility.LogoutToLogin. This code
 * leaves strWebRoot and strEmail empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;




public partial class StudentCenter_p_learning_Control_OpenUserInfo : System.Web.UI.UserControl
{

    protected string strWebRoot = "";
    protected string strEmail = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentBaseInfo vStudent = WebSession.Student;

            lblRealName.Text = vStudent.RealName;
            lblOpenStuNo.Text = vStudent.OpenStudentCardNo;
        }
    }

    protected void LinkButtonLogout_Click(object sender, EventArgs e)
    {
       
            SecurityUtility.LogoutToLogin();
       
    }
}
