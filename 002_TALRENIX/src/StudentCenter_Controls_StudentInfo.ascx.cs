/*
 * Shows the signed-in student's name, open student card number and unread message count, read from
 * WebSession on the first request only. Unless the study type is "08", it also shows a
 * total-points link, and the logout button passes control to SecurityUtility.
 */
using System;
using System.Web.Security;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Message;

public class StudentCenter_Controls_StudentInfo : System.Web.UI.UserControl
{
    protected Literal lblRealName;
    protected Literal lblOpenStuNo;
    protected Literal lblMessage;
    protected LinkButton LinkButtonLogout;
    protected Literal MyPoints;

    protected void Page_Load(object sender, EventArgs e)
    {
        // This block runs only on the first request, so a postback such as the logout click does
        // none of these lookups.
        if (!IsPostBack)
        {
            TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo baseInfo = TALRENIX.LMS.WebBase.WebSession.Student;
            lblRealName.Text = baseInfo.RealName;
            lblOpenStuNo.Text = baseInfo.OpenStudentCardNo;
            TALRENIX.LMS.BusinessLogic.Message.WebSiteMessageLogic l = new TALRENIX.LMS.BusinessLogic.Message.WebSiteMessageLogic();
            lblMessage.Text = l.GetUserUnReadMessageCount(baseInfo.UserID).ToString();

            TALRENIX.LMS.BusinessLogic.Behavior.BehaviorLogic btl = new TALRENIX.LMS.BusinessLogic.Behavior.BehaviorLogic();
            //获取学生积分-函授站除外
            if (TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudyType != "08")
            {
                // The literal writes a raw list item whose link opens MyPoints.aspx under AppPath
                // in the frame named mainFrame. When StudyType is "08", MyPoints keeps whatever
                // text it already had.
                MyPoints.Text = string.Format("<li>您的总积分：<a href='{0}/StudentCenter/Behavior/Mall/MyPoints.aspx' target='mainFrame'>[<font color='red'>{1}</font>]</a>分</li>", TALRENIX.LMS.WebBase.WebUtility.AppPath, btl.GetMyTotalPoints(TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode).ToString());
            }
        }
    }
    protected void LinkButtonLogout_Click(object sender, EventArgs e)
    {
        SecurityUtility.LogoutToLogin();
    }
}
